using System;
using System.Collections.Generic;

namespace ArmSADIS.Classes.StaticList
{
    /// <summary>
    /// Builds the object key/title list for drop-downs.
    /// </summary>
    public class StaticObject
    {
        private const string FIELD_KEY = "C_OBJECT";
        private const string FIELD_TITLE = "NAME_OBJECT";

        /// <summary>
        /// The list is static, so every instance and request shares it. The constructor clears it
        /// and each call replaces it with a newly built list.
        /// </summary>
        private static IList<StaticSimpleItem> _list;

        public StaticObject()
        {
            _list = new List<StaticSimpleItem>();
        }

        public IList<StaticSimpleItem> GetObjectList()
        {
            var list = new List<StaticSimpleItem>();

            System.Data.DataTable dt;
            QueriesStaticSql.GetObjectList(out dt);

            // The rows are added in the order the query returns them. An empty table gives an
            // empty list.
            if (dt.Rows.Count > 0)
            {
                foreach (System.Data.DataRow dr in dt.Rows)
                    list.Add(
                        new StaticSimpleItem(Convert.ToInt32(dr[FIELD_KEY]),
                                             Convert.ToString(dr[FIELD_TITLE])));
            }

            _list = list;
            return list;
        }
    }
}
