/*
 * Static data-access helpers that run SQL texts from ResourceDataQueries on a connection chosen by
 * ConnectionMode. Results come back either as a DataTable or as a model object filled by
 * reflection. Table-returning methods build a data adapter, bind typed parameters and hand
 * execution to SelectQuery; the single command hands it to ExecuteCommand. Each method returns a
 * string from those helpers or from a caught exception's message, and its data goes out through
 * out parameters. The default ConnectionMode differs between methods, so a caller that omits it
 * may run against a different connection than a neighbouring call.
 */
using ArmSADIS.Classes.Temporary;
using ArmSADIS.DataModels;
using Resources;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web.SessionState;
using Tallaza.ArmSADIS;

namespace ArmSADIS.Classes
{
    /// <summary>
    /// The unqualified SelectQuery, ExecuteCommand and GetConnectionByMode calls resolve through
    /// the QueryesSql base; only static members are declared here.
    /// </summary>
    public class QueriesDataSql : QueryesSql
    {
        #region Queries

        /// <summary>
        /// Binds the lookup key as VarChar with size 255 and picks the connection with its own
        /// switch rather than GetConnectionByMode.
        /// </summary>
        public static string Get_ContractorsByUniqueValue(string uniqueValue, out DataTable dt, ConnectionMode mode = ConnectionMode.Active)
        {
            string commandText = ResourceDataQueries.ContractorsByUniqueValue;
            SqlConnection sqlConn = null;
            #region Set Connection
            switch (mode)
            {
                case ConnectionMode.Active: sqlConn = GeneratorDbControls.GetConnectionActive(); break;
                case ConnectionMode.Work: sqlConn = GeneratorDbControls.GetConnectionWork(); break;
                // Any ConnectionMode other than Active or Work throws here, before an adapter or
                // parameter is created.
                default: throw new ArgumentOutOfRangeException("mode");
            }
            #endregion
            // Execution and filling of dt happen in SelectQuery, and its string result is returned
            // unchanged.
            SqlDataAdapter sqlDA = GeneratorDbControls.GetDataAdapter(sqlConn, commandText);
            GeneratorDbControls.SetSelectParameter(sqlDA, "UNIQUE_VALUE", SqlDbType.VarChar, 255, uniqueValue);
            return SelectQuery(sqlConn, sqlDA, out dt);
        }

        /// <summary>
        /// Follows the same pattern as the lookup above, but binds the key as an integer named Id.
        /// </summary>
        public static string Get_ObjectElement(int Id, out DataTable dt, ConnectionMode mode = ConnectionMode.Active)
        {
            string commandText = ResourceDataQueries.GetObjectElement;
            SqlConnection sqlConn = null;
            #region Set Connection
            switch (mode)
            {
                case ConnectionMode.Active: sqlConn = GeneratorDbControls.GetConnectionActive(); break;
                case ConnectionMode.Work: sqlConn = GeneratorDbControls.GetConnectionWork(); break;
                default: throw new ArgumentOutOfRangeException("mode");
            }
            #endregion
            SqlDataAdapter sqlDA = GeneratorDbControls.GetDataAdapter(sqlConn, commandText);
            GeneratorDbControls.SetSelectParameter(sqlDA, "Id", SqlDbType.Int, 0, Id);
            return SelectQuery(sqlConn, sqlDA, out dt);
        }

        [Obsolete("Набор всегда возвращает одну запись. Не нужно обрабатывать его как таблицу")]
        public static string Get_Contractor(int contractorId, out DataTable dt, ConnectionMode mode = ConnectionMode.Active)
        {
            string commandText = ResourceDataQueries.GetContractor;
            // GetConnectionByMode replaces the inline switch used by the two methods above.
            SqlConnection sqlConn = GetConnectionByMode(mode);
            SqlDataAdapter sqlDA = GeneratorDbControls.GetDataAdapter(sqlConn, commandText);
            GeneratorDbControls.SetSelectParameter(sqlDA, "CONTRACTOR_ID", SqlDbType.Int, 0, contractorId);
            return SelectQuery(sqlConn, sqlDA, out dt);
        }
        /// <summary>
        /// Запрашивает данные по контрактору к бд
        /// </summary>
        /// <param name="contractorId">Идентификатор контрактора</param>
        /// <param name="contractor">Модель основного контрактора</param>
        /// <param name="mode">Подключение, по которому производится выполнение команды</param>
        /// <returns>Сообщение об ошибке. Если null - сообщения нет</returns>
        public static string Get_Contractor(int contractorId, out D_CONTRACTOR contractor, ConnectionMode mode = ConnectionMode.Active)
        {
            // The using blocks dispose the connection, the command and the reader on whichever
            // path returns.
            using (var sqlConn = GetConnectionByMode(mode))
            {
                // The out value is assigned first because Open and ExecuteReader sit outside the
                // try, so their exceptions reach the caller instead of becoming a returned
                // message.
                contractor = null;
                using (var sqlComm = new SqlCommand(ResourceDataQueries.GetContractor, sqlConn))
                {
                    // AddWithValue infers the parameter type from the boxed int, so no SqlDbType
                    // is set explicitly.
                    sqlComm.Parameters.AddWithValue("CONTRACTOR_ID", contractorId);
                    #region try GetData
                    sqlConn.Open();
                    using (var reader = sqlComm.ExecuteReader())
                    {
                        try
                        {
                            // Only the first row is read and the result of Read is not checked; if
                            // the query yields no row, the first column access throws and that
                            // exception's message is returned.
                            reader.Read();
                            // The object is created before columns are copied, so a failure
                            // partway through gives the caller a partly filled object along with
                            // the error message.
                            contractor = new D_CONTRACTOR();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                var value = reader[i];
                                // NULL columns are skipped, leaving that property at its default
                                // value.
                                if (value is DBNull) continue;
                                // Each column name must exactly match a public property of
                                // D_CONTRACTOR, case included; a column with no such property
                                // makes GetProperty return null, and the resulting exception
                                // becomes the returned message.
                                contractor.GetType().GetProperty(reader.GetName(i)).SetValue(contractor, reader[i], null);
                            }
                            return null;
                        }
                        catch (Exception ex) { return ex.Message; }
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Returns the contract rows of one contractor; unlike the contractor lookups, this method
        /// defaults to the Work connection.
        /// </summary>
        public static string Get_ContractsByContractorId(int contractorId, out DataTable dt, ConnectionMode mode = ConnectionMode.Work)
        {
            string commandText = ResourceDataQueries.GetContractsByContractorId;
            SqlConnection sqlConn = GetConnectionByMode(mode);
            SqlDataAdapter sqlDA = GeneratorDbControls.GetDataAdapter(sqlConn, commandText);
            GeneratorDbControls.SetSelectParameter(sqlDA, "CONTRACTOR_ID", SqlDbType.Int, 0, contractorId);
            return SelectQuery(sqlConn, sqlDA, out dt);
        }

        /// <summary>
        /// Returns the contractors linked to one kurator id, bound as Int, on the Work connection
        /// by default.
        /// </summary>
        public static string Get_ContractorsByKuratorId(int kuratorId, out DataTable dt, ConnectionMode mode = ConnectionMode.Work)
        {
            string commandText = ResourceDataQueries.GetContractorsByKuratorId;
            SqlConnection sqlConn = GetConnectionByMode(mode);
            SqlDataAdapter sqlDA = GeneratorDbControls.GetDataAdapter(sqlConn, commandText);
            GeneratorDbControls.SetSelectParameter(sqlDA, "KURATOR_ID", SqlDbType.Int, 0, kuratorId);
            return SelectQuery(sqlConn, sqlDA, out dt);
        }

        [Obsolete("Набор всегда возвращает одну запись. Не нужно обрабатывать его как таблицу")]
        public static string Get_GenContractorsByContractorId(int contractorId, out DataTable dt, ConnectionMode mode = ConnectionMode.Work)
        {
            string commandText = ResourceDataQueries.GetGenContractorsByContractorId;
            SqlConnection sqlConn = GetConnectionByMode(mode);
            SqlDataAdapter sqlDA = GeneratorDbControls.GetDataAdapter(sqlConn, commandText);
            GeneratorDbControls.SetSelectParameter(sqlDA, "CONTRACTOR_ID", SqlDbType.Int, 0, contractorId);
            return SelectQuery(sqlConn, sqlDA, out dt);
        }

        /// <summary>
        /// Запрашивает данные по договором генподряда к бд
        /// </summary>
        /// <param name="contractorId">Идентификатор контрактора</param>
        /// <param name="genContractor">Модель договора генподряда</param>
        /// <param name="mode">Подключение, по которому производится выполнение команды</param>
        /// <returns>Сообщение об ошибке. Если null - сообщения нет</returns>
        public static string Get_GenContractorsByContractorId(int contractorId, out D_GENERAL_CONTRACTOR genContractor, ConnectionMode mode = ConnectionMode.Work)
        {
            // Same reading flow as the contractor model overload: only the first row is used, a
            // missing row yields an error message, and Open or ExecuteReader exceptions propagate.
            using (var sqlConn = GetConnectionByMode(mode))
            {
                genContractor = null;
                using (var sqlComm = new SqlCommand(ResourceDataQueries.GetGenContractorsByContractorId, sqlConn))
                {
                    sqlComm.Parameters.AddWithValue("CONTRACTOR_ID", contractorId);
                    #region try GetData
                    sqlConn.Open();
                    using (var reader = sqlComm.ExecuteReader())
                    {
                        try
                        {
                            reader.Read();
                            genContractor = new D_GENERAL_CONTRACTOR();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                var value = reader[i];
                                if (value is DBNull) continue;
                                // Unlike the contractor overload, a column with no same-named
                                // property on D_GENERAL_CONTRACTOR is skipped rather than raising
                                // an error, so extra query columns are harmless.
                                if (genContractor.GetType().GetProperties().FirstOrDefault(x => x.Name == reader.GetName(i)) == null) continue;
                                genContractor.GetType().GetProperty(reader.GetName(i)).SetValue(genContractor, reader[i], null);
                            }
                            return null;
                        }
                        catch (Exception ex) { return ex.Message; }
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Filters acts by both a month id and a year; both are bound as Int.
        /// </summary>
        public static string Get_Acts(int monthId, int year, out DataTable dt, ConnectionMode mode = ConnectionMode.Work)
        {
            string commandText = ResourceDataQueries.GetActs;
            SqlConnection sqlConn = GetConnectionByMode(mode);
            SqlDataAdapter sqlDA = GeneratorDbControls.GetDataAdapter(sqlConn, commandText);
            GeneratorDbControls.SetSelectParameter(sqlDA, "MONTH_ID", SqlDbType.Int, 0, monthId); 
            GeneratorDbControls.SetSelectParameter(sqlDA, "YEAR", SqlDbType.Int, 0, year);
            return SelectQuery(sqlConn, sqlDA, out dt);
        }

        public static string Get_ActSanctionByActId(int actId, out DataTable dt, ConnectionMode mode = ConnectionMode.Work)
        {
            string commandText = ResourceDataQueries.GetActSanctionByActId;
            SqlConnection sqlConn = GetConnectionByMode(mode);
            SqlDataAdapter sqlDA = GeneratorDbControls.GetDataAdapter(sqlConn, commandText);
            GeneratorDbControls.SetSelectParameter(sqlDA, "ACT_ID", SqlDbType.Int, 0, actId);
            return SelectQuery(sqlConn, sqlDA, out dt);
        }

        /// <summary>
        /// Takes the same month id and year parameters as Get_Acts but runs the month query.
        /// </summary>
        public static string Get_Months(int monthId, int year, out DataTable dt, ConnectionMode mode = ConnectionMode.Work)
        {
            string commandText = ResourceDataQueries.GetMonths;
            SqlConnection sqlConn = GetConnectionByMode(mode);
            SqlDataAdapter sqlDA = GeneratorDbControls.GetDataAdapter(sqlConn, commandText);
            GeneratorDbControls.SetSelectParameter(sqlDA, "MONTH_ID", SqlDbType.Int, 0, monthId);
            GeneratorDbControls.SetSelectParameter(sqlDA, "YEAR", SqlDbType.Int, 0, year);
            return SelectQuery(sqlConn, sqlDA, out dt);
        }

        /// <summary>
        /// Selects additional contracts of one contract, with MONTH_BEGIN_ID and MONTH_END_ID
        /// bounding the months.
        /// </summary>
        public static string Get_DopContractsInMonths(int contractId, int monthBeginId, int monthEndId, out DataTable dt, ConnectionMode mode = ConnectionMode.Active)
        {
            string commandText = ResourceDataQueries.GetDopContractsInMonths;
            SqlConnection sqlConn = GetConnectionByMode(mode);
            SqlDataAdapter sqlDA = GeneratorDbControls.GetDataAdapter(sqlConn, commandText);
            GeneratorDbControls.SetSelectParameter(sqlDA, "CONTRACT_ID", SqlDbType.Int, 0, contractId);
            GeneratorDbControls.SetSelectParameter(sqlDA, "MONTH_BEGIN_ID", SqlDbType.Int, 0, monthBeginId);
            GeneratorDbControls.SetSelectParameter(sqlDA, "MONTH_END_ID", SqlDbType.Int, 0, monthEndId);
            return SelectQuery(sqlConn, sqlDA, out dt);
        }

        /// <summary>
        /// Returns three counts from the first result row through out parameters instead of a
        /// table.
        /// </summary>
        public static string Get_DopContractDelInfo(int dopContractId, out int delAll, out int delByContract, out int delAdding, ConnectionMode mode = ConnectionMode.Active)
        {
            #region default params
            // Out parameters must be assigned on every path; these zeros are what the caller sees
            // when the query returns no row.
            delAll = 0;
            delByContract = 0;
            delAdding = 0;
            #endregion
            string commandText = ResourceDataQueries.GetDopContractDelInfo;
            SqlConnection sqlConn = GetConnectionByMode(mode);
            SqlDataAdapter sqlDA = GeneratorDbControls.GetDataAdapter(sqlConn, commandText);
            GeneratorDbControls.SetSelectParameter(sqlDA, "DOP_CONTRACT_ID", SqlDbType.Int, 0, dopContractId);
            DataTable dt;
            // The status string from SelectQuery is kept and returned only after the counts have
            // been read.
            var resultStr = SelectQuery(sqlConn, sqlDA, out dt);
            // With no rows, all three counts stay 0; rows after the first are ignored.
            if (dt.Rows.Count > 0)
            {
                // Convert.ToInt32 throws on a DBNull column value, and that exception is not
                // caught here.
                delAll = Convert.ToInt32(dt.Rows[0]["COUNT_ALL"]);
                delByContract = Convert.ToInt32(dt.Rows[0]["COUNT_BYCONTRACT"]);
                delAdding = Convert.ToInt32(dt.Rows[0]["COUNT_ADDING"]);
            }
            return resultStr;
        }

        #endregion

        #region Commands

        /// <summary>
        /// Runs a non-query command that passes the new element count as a Float, which maps to the
        /// double argument; the status from ExecuteCommand is returned as is.
        /// </summary>
        public static string Set_ChangingObjects(int dopContractId, int objectElementId, double countNew, ConnectionMode mode = ConnectionMode.Active)
        {
            string commandText = ResourceDataQueries.SetChangingObjects;
            SqlConnection sqlConn = GetConnectionByMode(mode);
            SqlCommand sqlComm = GeneratorDbControls.GetCommand(sqlConn, commandText);
            GeneratorDbControls.SetParameter(sqlComm, "C_DOP_CONTRACT", SqlDbType.Int, 0, dopContractId);
            GeneratorDbControls.SetParameter(sqlComm, "C_OBJECT_ELEMENT", SqlDbType.Int, 0, objectElementId);
            GeneratorDbControls.SetParameter(sqlComm, "COUNT_NEW", SqlDbType.Float, 0, countNew);
            return ExecuteCommand(sqlConn, sqlComm);
        }

        #endregion
    }
}
