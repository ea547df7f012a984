/*
 * Three static lookups each take a SQL text from ResourceStaticQueries, get the active connection
 * and a data adapter built on it from GeneratorDbControls, and pass both to SelectQuery.
 * SelectQuery fills the out table and supplies the string that each method returns unchanged.
 */
#region

using System.Data;
using System.Data.SqlClient;
using Resources;

#endregion

namespace ArmSADIS.Classes
{
    internal class QueriesStaticSql : QueryesSql
    {
        /// <summary>
        /// Список сезонов;
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetSeasonList(out DataTable dt)
        {
            string sqlText = ResourceStaticQueries.SELECT_SEASON;
            // Each call gets its own connection and builds the adapter on it, so SelectQuery
            // receives an adapter bound to the connection passed alongside it.
            SqlConnection conn = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter da = GeneratorDbControls.GetDataAdapter(conn, sqlText);
            return SelectQuery(conn, da, out dt);
        }


        /// <summary>
        /// Список объектов;
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetObjectList(out DataTable dt)
        {
            string sqlText = ResourceStaticQueries.SELECT_OBJECT;
            SqlConnection conn = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter da = GeneratorDbControls.GetDataAdapter(conn, sqlText);
            return SelectQuery(conn, da, out dt);
        }


        /// <summary>
        /// Список исполнителей;
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetContractorList(out DataTable dt)
        {
            // Same steps as the other two lists, but with the SELECT_CONTRACTOR_WITHOUT_ZERO query
            // text.
            string sqlText = ResourceStaticQueries.SELECT_CONTRACTOR_WITHOUT_ZERO;
            SqlConnection conn = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter da = GeneratorDbControls.GetDataAdapter(conn, sqlText);
            return SelectQuery(conn, da, out dt);
        }
    }
}
