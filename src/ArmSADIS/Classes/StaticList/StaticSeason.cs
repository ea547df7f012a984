using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;

namespace ArmSADIS.Classes.StaticList
{
    /// <summary>
    /// Loads season keys and titles from C_SEASON and N_SEASON.
    /// </summary>
    public class StaticSeason
    {
        #region Constants

        private const string FIELD_KEY = "C_SEASON";
        private const string FIELD_TITLE = "N_SEASON";

        #endregion Constants

        /// <summary>
        /// The list is static, so creating any instance replaces it for all callers; each call to
        /// GetSeasonList builds a new list and stores it here.
        /// </summary>
        private static IList<StaticSimpleItem> _list;

        public StaticSeason()
        {
            _list = new List<StaticSimpleItem>();
        }

        public IList<StaticSimpleItem> GetSeasonList()
        {
            var list = new List<StaticSimpleItem>();
            DataTable dt;
            QueriesStaticSql.GetSeasonList(out dt);
            if (dt.Rows.Count > 0)
                foreach (DataRow dr in dt.Rows)
                    list.Add(new StaticSimpleItem(Convert.ToInt32(dr[FIELD_KEY]), Convert.ToString(dr[FIELD_TITLE])));

            // A new list object is returned each time, so a list kept from an earlier call
            // does not change on the next call.
            _list = list;
            return list;
        }
    }
}
