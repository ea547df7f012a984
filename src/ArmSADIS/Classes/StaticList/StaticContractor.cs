/*
 * Builds one StaticSimpleItem per row of QueriesStaticSql.GetContractorList, from the C_CONTRACTOR
 * key and N_CONTRACTOR title. It keeps the latest list in a static field that every instance
 * shares and that each constructor call resets.
 */
using System.Collections.Generic;
using System.Data;

namespace ArmSADIS.Classes.StaticList
{
    public class StaticContractor
    {
        private const string FIELD_KEY = "C_CONTRACTOR";
        private const string FIELD_TITLE = "N_CONTRACTOR";

        public StaticContractor()
        {
            _list = new List<StaticSimpleItem>();
        }

        public IList<StaticSimpleItem> GetContractorList()
        {
            IList<StaticSimpleItem> list = new List<StaticSimpleItem>();

            DataTable table;

            QueriesStaticSql.GetContractorList( out table );

            // An empty table yields an empty list, not null.
            if ( table.Rows.Count > 0 )
            {
                foreach ( DataRow row in table.Rows )
                    list.Add( new StaticSimpleItem( System.Convert.ToInt32( row[FIELD_KEY] ), System.Convert.ToString( row[FIELD_TITLE] ) ) );
            }

            _list = list;
            return list;
        }

        private static IList<StaticSimpleItem> _list;
    }
}
