/*
 * Loads seasons from the database into a simple key/title list. The list field is static, so all
 * instances share it: each constructor replaces it with a new empty list, and each GetSeasonList
 * call clears and refills that same list and returns it. A list returned earlier therefore shows
 * the contents of the latest load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;

namespace ArmSADIS.Classes.StaticList
{
    public class StaticSeason
    {
        #region Constants

        private const string FIELD_KEY = "C_SEASON";
        private const string FIELD_TITLE = "N_SEASON";

        #endregion Constants

        private static IList<StaticSimpleItem> _list;

        public StaticSeason()
        {
            _list = new List<StaticSimpleItem>();
        }

        public IList<StaticSimpleItem> GetSeasonList()
        {
            // Clearing first keeps repeated calls from piling up rows; each row's C_SEASON becomes
            // the integer key and N_SEASON becomes the title.
            _list.Clear();
            DataTable dt;
            QueriesStaticSql.GetSeasonList(out dt);
            if (dt.Rows.Count > 0)
                foreach (DataRow dr in dt.Rows)
                    _list.Add(new StaticSimpleItem(Convert.ToInt32(dr[FIELD_KEY]), Convert.ToString(dr[FIELD_TITLE])));

            return _list;
        }
    }
}
