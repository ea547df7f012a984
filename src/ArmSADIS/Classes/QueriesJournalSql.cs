/*
 * Reads and writes the work journal, acts, act sanctions and their detail rows through named SQL
 * commands. Each method looks up its SQL text by name from the command file loaded once in the
 * static constructor. It binds the arguments through GeneratorDbControls and passes the connection
 * and command or adapter to SelectQuery or ExecuteCommand, whose string result is returned to the
 * caller; the methods here treat an empty result as success and anything else as a message to pass
 * on. The grid and statistic queries take their period and KuratorExpression filters from
 * SessionManager, and the two journal insert methods move that period, so grid reads made after an
 * insert cover the new entry. A few methods instead open a connection and run a SqlCommand
 * themselves, reading a scalar id or count directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ArmSADIS.Classes.HighLevel;
using ArmSADIS.Classes.Temporary;
using Tallaza.Core.Enums;
using Tallaza.Core.Providers;

namespace ArmSADIS.Classes
{
    public class QueriesJournalSql : QueryesSql
    {
        /// <summary>
        /// Shared by every method in the class. It resolves a command name such as "UpdateAct" to
        /// SQL text held in the XML file configured in the static constructor, so changing a query
        /// means editing that file rather than this class.
        /// </summary>
        private static readonly TSqlCommandsProvider sqlCmdProvider;

        /// <summary>
        /// Runs once, on the first use of the class. It reads the application path from
        /// HttpContext.Current, so that first use has to happen while a web request is being
        /// handled; outside a request the current context is null and the type cannot be
        /// initialised.
        /// </summary>
        static QueriesJournalSql()
        {
            // The commands file is resolved under the Values folder of the site's physical root;
            // PhysicalApplicationPath already ends with a path separator, which is why the
            // relative part is appended without one.
            sqlCmdProvider = new TSqlCommandsProvider(TProviderType.ProviderSql, "http://tempuri.org/armsadis.xsd")
                {
                    ConfigFilePath = System.Web.HttpContext.Current.Request.PhysicalApplicationPath + @"Values/JournalSqlCommands.xml"
                };
        }

        /// <summary>
        /// The only method here whose connection is chosen by the mode argument, defaulting to the
        /// work connection; every other method asks for the work connection directly. The contract,
        /// work, element and object ids are bound as ints, and the date string is bound under a
        /// DateTime type.
        /// </summary>
        public static string Get_Journal_ObjectElements(int contractId, int workId, int elementId, int objectId, string date, out DataTable dt,
                                                        ConnectionMode mode = ConnectionMode.Work)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("FUNC_GET_JORNAL_OBJECT_ELEMENTS");
            SqlConnection conn = GetConnectionByMode(mode);
            var sqlAdapter = GeneratorDbControls.GetDataAdapter(conn, strSqlCommand);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "CONTRACT_ID", SqlDbType.Int, 0, contractId);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "WORK_ID", SqlDbType.Int, 0, workId);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "ELEMENT_ID", SqlDbType.Int, 0, elementId);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "OBJECT_ID", SqlDbType.Int, 0, objectId);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "DATE", SqlDbType.DateTime, 0, date);
            return SelectQuery(conn, sqlAdapter, out dt);
        }

        /// <summary>
        /// Loads the journal grid for one contract. Apart from the contract id, every filter comes
        /// from the session: RoleIndex as APP_ID, KuratorExpression, and the user's journal period
        /// as DATE_BEG and DATE_END. So the same call can return different rows for different
        /// sessions, or after Insert_JournalWork has moved the period.
        /// </summary>
        public static string Get_JornalGrid(int contractId, out DataTable dt)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("Get_JornalGrid");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlAdapter = GeneratorDbControls.GetDataAdapter(conn, strSqlCommand);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "CONTRACTID", SqlDbType.Int, 0, contractId);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "APP_ID", SqlDbType.Int, 0, SessionManager.CurrentUserInfo.RoleIndex);
            // A null KuratorExpression is bound explicitly as DBNull.Value, so the parameter is
            // still sent, with a SQL NULL value.
            if (SessionManager.KuratorExpression == null)
            {
                GeneratorDbControls.SetSelectParameter(sqlAdapter, "EXPRESSION", SqlDbType.VarChar, 0, DBNull.Value);
            }
            else GeneratorDbControls.SetSelectParameter(sqlAdapter, "EXPRESSION", SqlDbType.VarChar, 0, SessionManager.KuratorExpression);
            // Fixed at 0 here; Get_JornalTreeAct sends 1 under the same name.
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "USEACT", SqlDbType.Int, 0, 0);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "DATE_BEG", SqlDbType.DateTime, 0, SessionManager.UserJournalStartDate);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "DATE_END", SqlDbType.DateTime, 0, SessionManager.UserJournalEndDate);
            return SelectQuery(conn, sqlAdapter, out dt);
        }

        /// <summary>
        /// Uses the same session period as Get_JornalGrid, but APP_ID comes from
        /// SessionManager.ApplicationId rather than the role index, and KuratorExpression is passed
        /// straight through.
        /// </summary>
        public static string Get_JornalStatistic(int contractId, out DataTable dt)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("Get_JornalStatistic");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlAdapter = GeneratorDbControls.GetDataAdapter(conn, strSqlCommand);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "CONTRACT_ID", SqlDbType.Int, 0, contractId);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "EXPRESSION", SqlDbType.VarChar, 0, SessionManager.KuratorExpression);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "APP_ID", SqlDbType.Int, 0, SessionManager.ApplicationId);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "DATE_BEG", SqlDbType.DateTime, 0, SessionManager.UserJournalStartDate);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "DATE_END", SqlDbType.DateTime, 0, SessionManager.UserJournalEndDate);
            return SelectQuery(conn, sqlAdapter, out dt);
        }


        /// <summary>
        /// Takes no session filters at all: only the contract id and USEACT set to 1.
        /// </summary>
        public static string Get_JornalTreeAct(int contractId, out DataTable dt)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("Get_JornalTreeAct");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlAdapter = GeneratorDbControls.GetDataAdapter(conn, strSqlCommand);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "CONTRACTID", SqlDbType.Int, 0, contractId);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "USEACT", SqlDbType.Int, 0, 1);
            return SelectQuery(conn, sqlAdapter, out dt);
        }

        /// <summary>
        /// A single-parameter lookup; the columns of the result are set entirely by the
        /// "ObjectElementInfo" command.
        /// </summary>
        public static string Get_ObjectElementInfo(int ObjectElementId, out DataTable dt)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("ObjectElementInfo");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlAdapter = GeneratorDbControls.GetDataAdapter(conn, strSqlCommand);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "ObjectElementId", SqlDbType.Int, 0, ObjectElementId);
            return SelectQuery(conn, sqlAdapter, out dt);
        }

        /// <summary>
        /// Queries messages for one journal entry from its element, work, date and value. A
        /// cJournal of 0 is treated as "no journal" and bound as NULL; any other value, including a
        /// negative one, is bound as given.
        /// </summary>
        public static string Get_JornalWorkMessages(int cJournal, int ObjectElementId, int workId, DateTime date, double value, out DataTable dt)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("JornalWorkMessages");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlAdapter = GeneratorDbControls.GetDataAdapter(conn, strSqlCommand);
            if (cJournal == 0)
            {
                GeneratorDbControls.SetSelectParameter(sqlAdapter, "C_JOURNAL", SqlDbType.Int, 0, DBNull.Value);
            }
            else GeneratorDbControls.SetSelectParameter(sqlAdapter, "C_JOURNAL", SqlDbType.Int, 0, cJournal);

            GeneratorDbControls.SetSelectParameter(sqlAdapter, "OBJECT_ELEMENT_ID", SqlDbType.Int, 0, ObjectElementId);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "WORK_ID", SqlDbType.Int, 0, workId);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "DATE", SqlDbType.DateTime, 0, date);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "VALUE", SqlDbType.Float, 0, value);
            return SelectQuery(conn, sqlAdapter, out dt);
        }

        /// <summary>
        /// Sets the control flag of one entry. The byte is bound as an Int, so values 0 to 255 pass
        /// through unchanged, whereas UpdateJournalControlledForMany sends the same name as a Bit.
        /// </summary>
        public static string Update_JornalIsControlled(int journalId, byte isControlled)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("UpdateIsControlled");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlCommand = GeneratorDbControls.GetCommand(conn, strSqlCommand);
            GeneratorDbControls.SetParameter(sqlCommand, "JOURNAL_ID", SqlDbType.Int, 0, journalId);
            GeneratorDbControls.SetParameter(sqlCommand, "IS_CONTROLLED", SqlDbType.Int, 0, isControlled);
            return ExecuteCommand(conn, sqlCommand);
        }

        /// <summary>
        /// Bulk form of the control flag update; journalIds is a comma-separated list of integer
        /// ids, as the helper's split shows. Comment rows are first written or removed by
        /// InsertOrDeleteCommentForMany on its own connection, and only then is the main update
        /// executed.
        /// </summary>
        public static string UpdateJournalControlledForMany(string journalIds, bool isControlled, string comment = null)
        {
            string cmd = sqlCmdProvider.GetSqlCommandByName("UpdateJournalControlledForMany");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            SqlCommand sqlCommand = GeneratorDbControls.GetCommand(conn, cmd);
            GeneratorDbControls.SetParameter(sqlCommand, "JOURNAL_IDS", SqlDbType.VarChar, 0, journalIds);
            GeneratorDbControls.SetParameter(sqlCommand, "IS_CONTROLLED", SqlDbType.Bit, 0, isControlled);
            GeneratorDbControls.SetParameter(sqlCommand, "COMMENT", SqlDbType.VarChar, 0, comment);
            // When unmarking with a non-empty comment, the helper parses every id, so a malformed
            // list throws here, before the update command runs.
            InsertOrDeleteCommentForMany(journalIds, isControlled, comment);
            return ExecuteCommand(conn, sqlCommand);
        }

        /// <summary>
        /// Keeps the per-entry comment rows in step with the control flag. Unmarking with a
        /// non-empty comment inserts one row per id. Unmarking with a null or empty comment does
        /// nothing. Marking deletes the comments for the whole list in one command, whatever the
        /// comment argument holds.
        /// </summary>
        private static void InsertOrDeleteCommentForMany(string journalIds, bool isControlled, string comment = null)
        {
            if (!isControlled)
            {
                if (!string.IsNullOrEmpty(comment))
                {
                    var journals = new List<int>();
                    // For example, "12,15" gives [12, 15], and "12, 15" works too because
                    // Convert.ToInt32 accepts surrounding white space. An empty piece, as in
                    // "12,,15" or a trailing comma, throws FormatException. The whole list is
                    // parsed before the connection opens, so that exception comes before any
                    // insert.
                    foreach (string journalId in journalIds.Split(','))
                    {
                        journals.Add(Convert.ToInt32(journalId));
                    }
                    // A single connection serves all the inserts and is disposed by the using
                    // block. Each insert is its own command with no transaction, so if one fails,
                    // the rows already inserted remain.
                    using (SqlConnection conn = GeneratorDbControls.GetConnectionWork())
                    {
                        conn.Open();
                        foreach (int journal in journals)
                        {
                            // The time is read inside the loop, so each row gets its own
                            // timestamp. DATE_UPDATE and DATE_CREATE share it, so a new row starts
                            // with both values equal.
                            DateTime currentDate = DateTime.Now;
                            string cmd = sqlCmdProvider.GetSqlCommandByName("InsertCommentForMany");
                            using (var sqlCommand = new SqlCommand(cmd, conn))
                            {
                                sqlCommand.Parameters.AddWithValue("@C_JOURNAL", journal);
                                sqlCommand.Parameters.AddWithValue("@COMMENT_KURATOR", comment);
                                sqlCommand.Parameters.AddWithValue("@DATE_UPDATE", currentDate);
                                sqlCommand.Parameters.AddWithValue("@DATE_CREATE", currentDate);
                                sqlCommand.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
            else
            {
                // The raw list string goes to the delete command as one parameter, so splitting it
                // is left to the SQL; the ids are not parsed or checked on this path.
                using (SqlConnection conn = GeneratorDbControls.GetConnectionWork())
                {
                    conn.Open();
                    string cmd = sqlCmdProvider.GetSqlCommandByName("DeleteCommentForMany");
                    using (var sqlCommand = new SqlCommand(cmd, conn))
                    {
                        sqlCommand.Parameters.AddWithValue("@JOURNAL_IDS", journalIds);
                        sqlCommand.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Sets a bit on one journal entry; bool maps to a Bit parameter named VALUE.
        /// </summary>
        public static string UpdateToAct(int journalId, bool value)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("UpdateToAct");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlCommand = GeneratorDbControls.GetCommand(conn, strSqlCommand);
            GeneratorDbControls.SetParameter(sqlCommand, "JOURNAL_ID", SqlDbType.Int, 0, journalId);
            GeneratorDbControls.SetParameter(sqlCommand, "VALUE", SqlDbType.Bit, 0, value);
            return ExecuteCommand(conn, sqlCommand);
        }

        /// <summary>
        /// Writes one comment for an entry. A null or empty text is stored as NULL, so passing ""
        /// clears the comment rather than saving an empty string. IS_KURATOR is sent as a Bit
        /// alongside it.
        /// </summary>
        public static string Update_Comment(int journalId, string commentText, bool isKurator)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("UpdateComment");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlCommand = GeneratorDbControls.GetCommand(conn, strSqlCommand);
            GeneratorDbControls.SetParameter(sqlCommand, "C_JOURNAL", SqlDbType.Int, 0, journalId);
            if (string.IsNullOrEmpty(commentText))
            {
                GeneratorDbControls.SetParameter(sqlCommand, "COMMENT", SqlDbType.Text, 0, DBNull.Value);
            }
            else GeneratorDbControls.SetParameter(sqlCommand, "COMMENT", SqlDbType.Text, 0, commentText);
            GeneratorDbControls.SetParameter(sqlCommand, "IS_KURATOR", SqlDbType.Bit, 0, isKurator);
            return ExecuteCommand(conn, sqlCommand);
        }

        /// <summary>
        /// Reads both comments of one entry. The command from GetCommand is wrapped in a
        /// SqlDataAdapter so that SelectQuery can fill a table. The outputs are set to empty first,
        /// so they stay empty when the query fails or finds no row.
        /// </summary>
        public static string Get_Comment(int journalId, out string commentKurator, out string commentUser)
        {
            commentKurator = commentUser = string.Empty;
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("GetComment");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlCommand = GeneratorDbControls.GetCommand(conn, strSqlCommand);
            GeneratorDbControls.SetParameter(sqlCommand, "C_JOURNAL", SqlDbType.Int, 0, journalId);
            var sqlAdapter = new SqlDataAdapter(sqlCommand);
            DataTable dt;
            string retString = SelectQuery(conn, sqlAdapter, out dt);
            // There are three outcomes: the query's own message is returned unchanged; zero rows
            // gives a fixed not-found message; otherwise the first row is read and the empty
            // result is returned. Any extra rows are ignored.
            if (retString != string.Empty) return retString;
            else if (dt.Rows.Count == 0) return "Не найдена запись с информацией о комментарии!";
            else
            {
                // Convert.ToString turns DBNull into an empty string, so a NULL comment column
                // also comes back as "".
                DataRow dr = dt.Rows[0];
                commentKurator = Convert.ToString(dr["COMMENT_KURATOR"]);
                commentUser = Convert.ToString(dr["COMMENT_USER"]);
                return retString;
            }
        }

        /// <summary>
        /// An actId of -1 means "no act": for it the parameter value is null, and any other value
        /// is bound as the act id.
        /// </summary>
        public static string Update_JornalActId(int journalId, int actId)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("UpdateJournalActId");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlCommand = GeneratorDbControls.GetCommand(conn, strSqlCommand);
            GeneratorDbControls.SetParameter(sqlCommand, "JOURNAL_ID", SqlDbType.Int, 0, journalId);
            if (actId != -1) GeneratorDbControls.SetParameter(sqlCommand, "ACT_ID", SqlDbType.Int, 0, actId);
            else GeneratorDbControls.SetParameter(sqlCommand, "ACT_ID", SqlDbType.Int, 0, null);
            return ExecuteCommand(conn, sqlCommand);
        }

        #region Acts

        /// <summary>
        /// Задать параметры в команде SQL для обновления даты и номера акта
        /// </summary>
        private static void Set_ActSQLParams(SqlCommand sqlCommand, string name, int number, DateTime date, DateTime dateBegin, DateTime dateEnd)
        {
            // NAME is the only parameter given a size (255); the rest are bound with size 0. Both
            // Update_Act and Insert_Act fill these five names through this helper.
            GeneratorDbControls.SetParameter(sqlCommand, "NAME", SqlDbType.VarChar, 255, name);
            GeneratorDbControls.SetParameter(sqlCommand, "NUMBER", SqlDbType.Int, 0, number);
            GeneratorDbControls.SetParameter(sqlCommand, "DATEACT", SqlDbType.DateTime, 0, date);
            GeneratorDbControls.SetParameter(sqlCommand, "DATEBEGIN", SqlDbType.DateTime, 0, dateBegin);
            GeneratorDbControls.SetParameter(sqlCommand, "DATEEND", SqlDbType.DateTime, 0, dateEnd);
        }

        /// <summary>
        /// Обновить акт
        /// </summary>
        /// <param name="number">Номер</param>
        public static string Update_Act(int actId, string name, int number, DateTime date, DateTime dateBegin, DateTime dateEnd)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("UpdateAct");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlCommand = GeneratorDbControls.GetCommand(conn, strSqlCommand);
            // ACTID selects the row to change; the remaining five values come from
            // Set_ActSQLParams.
            GeneratorDbControls.SetParameter(sqlCommand, "ACTID", SqlDbType.Int, 0, actId);
            Set_ActSQLParams(sqlCommand, name, number, date, dateBegin, dateEnd);
            return ExecuteCommand(conn, sqlCommand);
        }

        /// <summary>
        /// Binds contractId and then the five shared act fields through Set_ActSQLParams; the
        /// command's SQL decides what else the new row gets.
        /// </summary>
        public static string Insert_Act(string name, int monthId, int contractId, int number, DateTime date, DateTime dateBegin, DateTime dateEnd)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("InsertAct");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlCommand = GeneratorDbControls.GetCommand(conn, strSqlCommand);
            GeneratorDbControls.SetParameter(sqlCommand, "contractId", SqlDbType.Int, 0, contractId);
            Set_ActSQLParams(sqlCommand, name, number, date, dateBegin, dateEnd);
            return ExecuteCommand(conn, sqlCommand);
        }

        #endregion

        #region Act Sanctions

        /// <summary>
        /// Removes the sanction record of an act by act id. Delete_Act is a separate command and
        /// neither method calls the other, so the order in which sanctions and the act are removed
        /// rests with the caller.
        /// </summary>
        public static string Delete_ActSanction(int actId)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("DeleteActSanction");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlCommand = GeneratorDbControls.GetCommand(conn, strSqlCommand);
            GeneratorDbControls.SetParameter(sqlCommand, "ACTID", SqlDbType.Int, 0, actId);
            return ExecuteCommand(conn, sqlCommand);
        }

        public static string Delete_Act(int actId)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("DeleteAct");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlCommand = GeneratorDbControls.GetCommand(conn, strSqlCommand);
            GeneratorDbControls.SetParameter(sqlCommand, "ACTID", SqlDbType.Int, 0, actId);
            return ExecuteCommand(conn, sqlCommand);
        }

        /// <summary>
        /// The selected ids travel as one varchar named selectIds, so parsing the list is left to
        /// the SQL.
        /// </summary>
        public static string DeleteSelectedJournals(string ids)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("DeleteSelectedJournals");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlCommand = GeneratorDbControls.GetCommand(conn, strSqlCommand);
            GeneratorDbControls.SetParameter(sqlCommand, "selectIds", SqlDbType.VarChar, 0, ids);
            return ExecuteCommand(conn, sqlCommand);
        }

        #endregion

        /// <summary>
        /// USE_EMPTY is an int flag passed through as given, alongside the year.
        /// </summary>
        public static string Get_YearMonth(int year, int useEmpty, out DataTable dt)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("GetYearMonth");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlAdapter = GeneratorDbControls.GetDataAdapter(conn, strSqlCommand);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "YEAR", SqlDbType.Int, 0, year);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "USE_EMPTY", SqlDbType.Int, 0, useEmpty);
            return SelectQuery(conn, sqlAdapter, out dt);
        }
        /// <summary>
        /// Загрузка информации об акте
        /// </summary>
        /// <param name="actId">Идентификатор акта</param>
        /// <param name="act">Акт в представлении вышкого уровня</param>
        /// <returns>Строка ошибок</returns>
        public static string Load_Act(int actId, out Act act)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("LoadAct");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlAdapter = GeneratorDbControls.GetDataAdapter(conn, strSqlCommand);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "ACT_ID", SqlDbType.Int, 0, actId);
            // The Act is created before the query runs, so the out value is never null; on an
            // error or a missing row it keeps its default field values.
            act = new Act();            
            DataTable dt;
            string retString = SelectQuery(conn, sqlAdapter, out dt);
            if (retString != string.Empty) return retString;
            else if (dt.Rows.Count == 0) return "Не найдена запись акта!";
            else
            {
                // Only the first row is read. Convert.ToInt32 and Convert.ToDateTime throw
                // InvalidCastException on DBNull, so a NULL in any id or date column raises an
                // exception instead of returning a message, while text columns give "" for NULL.
                DataRow dr = dt.Rows[0];
                act.ActId = Convert.ToInt32(dr["C_ACT"]);
                act.ContractId = Convert.ToInt32(dr["C_CONTRACT"]);
                act.MonthId = Convert.ToInt32(dr["C_MONTH"]);
                act.Name = Convert.ToString(dr["N_ACT"]);
                act.Number = Convert.ToInt32(dr["NUMBER"]);
                act.Date = Convert.ToDateTime(dr["DATE_ACT"]);
                act.DateBegin = Convert.ToDateTime(dr["DATE_BEGIN"]);
                act.DateEnd = Convert.ToDateTime(dr["DATE_END"]);
                act.ContractName = Convert.ToString(dr["N_CONTRACT"]);
                act.GenContractId = Convert.ToInt32(dr["C_GENERAL_CONTRACT"]);
                act.GenContractName = Convert.ToString(dr["N_GENERAL_CONTRACT"]);
                act.GenContractDate = Convert.ToDateTime(dr["GEN_CONTRACT_DATE_BEGIN"]);
                act.GenContractNumber = Convert.ToString(dr["GEN_CONTRACT_NUMBER"]);
                act.ContractorId = Convert.ToInt32(dr["C_CONTRACTOR"]);
                act.ContractorName = Convert.ToString(dr["N_CONTRACTOR"]);
                act.GenContractorId = Convert.ToInt32(dr["C_GENERAL_CONTRACTOR"]);
                act.GenContractorName = Convert.ToString(dr["N_GENERAL_CONTRACTOR"]);
                return retString;
            }
        }

        /// <summary>
        /// Report data for one act; the shape of the table is set by the "ReportActAcceptance"
        /// command.
        /// </summary>
        public static string Report_ActAcceptance(int actId, out DataTable dt)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("ReportActAcceptance");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlAdapter = GeneratorDbControls.GetDataAdapter(conn, strSqlCommand);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "ACT_ID", SqlDbType.Int, 0, actId);
            return SelectQuery(conn, sqlAdapter, out dt);
        }


        /// <summary>
        /// The actSanctionId argument is bound under the name ActSanctionId.
        /// </summary>
        public static string Get_SanctionsByAct(int actSanctionId, out DataTable dt)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("SanctionsByAct");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlAdapter = GeneratorDbControls.GetDataAdapter(conn, strSqlCommand);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "ActSanctionId", SqlDbType.Int, 0, actSanctionId);
            return SelectQuery(conn, sqlAdapter, out dt);
        }


        /// <summary>
        /// Looks up one sanction group by its id, bound as C_SANCTION_GROUP.
        /// </summary>
        public static string Get_SanctionGroupById(int id, out DataTable dt)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("GetSanctionGroupById");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlAdapter = GeneratorDbControls.GetDataAdapter(conn, strSqlCommand);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "C_SANCTION_GROUP", SqlDbType.Int, 0, id);
            return SelectQuery(conn, sqlAdapter, out dt);
        }

        /// <summary>
        /// Inserts a sanction record for a known act, recording the user id and display name. The
        /// overload below also sets the sanction name and can fall back to the act index from
        /// GetLastActIndex.
        /// </summary>
        public static string Insert_ActSanction(int actId, int userId, string userDisplayName)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("InsertActSanction");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlCommand = GeneratorDbControls.GetCommand(conn, strSqlCommand);
            //актИД
            GeneratorDbControls.SetParameter(sqlCommand, "C_ACT", SqlDbType.Int, 0, actId);
            GeneratorDbControls.SetParameter(sqlCommand, "C_USER", SqlDbType.Int, 0, userId);
            GeneratorDbControls.SetParameter(sqlCommand, "USER_DISPLAY_NAME", SqlDbType.VarChar, 0, userDisplayName);
            return ExecuteCommand(conn, sqlCommand);
        }

        public static string Insert_ActSanction(int? actId, int userId, string userDisplayName, string actSanctionName)
        {
            // With a value, that act is used. With null, GetLastActIndex is asked: if it reads 42,
            // C_ACT is 42; if its query fails or returns no rows, -1 is bound as C_ACT.
            int curActId = actId.HasValue ? Convert.ToInt32(actId) : GetLastActIndex();
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("InsertActSanctionEx");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlCommand = GeneratorDbControls.GetCommand(conn, strSqlCommand);
            //актИД
            GeneratorDbControls.SetParameter(sqlCommand, "C_ACT", SqlDbType.Int, 0, curActId);
            GeneratorDbControls.SetParameter(sqlCommand, "N_ACT_SANCTION", SqlDbType.VarChar, 0, actSanctionName);
            GeneratorDbControls.SetParameter(sqlCommand, "C_USER", SqlDbType.Int, 0, userId);
            GeneratorDbControls.SetParameter(sqlCommand, "USER_DISPLAY_NAME", SqlDbType.VarChar, 0, userDisplayName);
            return ExecuteCommand(conn, sqlCommand);
        }


        /// <summary>
        /// Renames an existing sanction record, selected by C_ACT_SANCTION.
        /// </summary>
        public static string Update_ActSanction(int actSanctionIndex, string actSanctionName)
        {
            string cmd = sqlCmdProvider.GetSqlCommandByName("UPDATE_ACT_SANCTION");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlCommand = GeneratorDbControls.GetCommand(conn, cmd);
            GeneratorDbControls.SetParameter(sqlCommand, "C_ACT_SANCTION", SqlDbType.Int, 0, actSanctionIndex);
            GeneratorDbControls.SetParameter(sqlCommand, "N_ACT_SANCTION", SqlDbType.VarChar, 0, actSanctionName);            
            return ExecuteCommand(conn, sqlCommand);
        }


        /// <summary>
        /// The act index is bound under the name lParam.
        /// </summary>
        public static string Get_ActSanctionNameByActIndex(int actIndex, out DataTable dt)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("SELECT_ACT_SANCTION_BY_ACT");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlAdapter = GeneratorDbControls.GetDataAdapter(conn, strSqlCommand);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "lParam", SqlDbType.Int, 0, actIndex);
            return SelectQuery(conn, sqlAdapter, out dt);
        }


        /// <summary>
        /// Returns the first cell of the first row. It returns -1 when SelectQuery reports a
        /// message or the result has no rows; because the result is an int, the message text itself
        /// is dropped.
        /// </summary>
        public static int GetLastActSanctionIndex()
        {
            int lastActSanctionIndex = -1;
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("SELECT_MAX_ACT_SANCTION_INDEX");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlAdapter = GeneratorDbControls.GetDataAdapter(conn, strSqlCommand);
            DataTable dt;
            string Message = SelectQuery(conn, sqlAdapter, out dt);

            if (Message == "")
            {
                if (dt.Rows.Count > 0)
                {
                    lastActSanctionIndex = Convert.ToInt32(dt.Rows[0][0]);
                }
            }
            return lastActSanctionIndex;
        }

        /// <summary>
        /// Same pattern as GetLastActSanctionIndex, for acts; the nullable Insert_ActSanction
        /// overload uses it when no act id is given.
        /// </summary>
        public static int GetLastActIndex()
        {
            int lastActIndex = -1;
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("SELECT_MAX_ACT_INDEX");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlAdapter = GeneratorDbControls.GetDataAdapter(conn, strSqlCommand);
            DataTable dt;
            string Message = SelectQuery(conn, sqlAdapter, out dt);

            if (Message == "")
            {
                if (dt.Rows.Count > 0)
                {
                    lastActIndex = Convert.ToInt32(dt.Rows[0][0]);
                }
            }
            return lastActIndex;
        }

        /// <summary>
        /// Like GetLastActIndex, but the message is returned and the id goes to the out parameter.
        /// An id of -1 means either no row or an error, and the caller tells them apart by whether
        /// the message is empty.
        /// </summary>
        public static string Get_ActSanctionByAct(int actId, out int actSanctionId)
        {
            actSanctionId = -1;
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("GetActSanctionId");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlAdapter = GeneratorDbControls.GetDataAdapter(conn, strSqlCommand);
            GeneratorDbControls.SetSelectParameter(sqlAdapter, "C_ACT", SqlDbType.Int, 0, actId);
            DataTable dt;
            string Message = SelectQuery(conn, sqlAdapter, out dt);

            if (Message == "")
            {
                if (dt.Rows.Count > 0)
                {
                    actSanctionId = Convert.ToInt32(dt.Rows[0][0]);
                }
            }
            return Message;
        }

        /// <summary>
        /// Adds a detail row that ties a journal entry and a sanction to a sanction record.
        /// </summary>
        public static string Insert_ActSanctionDetail(int actSanctionId, int journalId, int sanctionId)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("InsertActSanctionDetail");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlCommand = GeneratorDbControls.GetCommand(conn, strSqlCommand);            
            GeneratorDbControls.SetParameter(sqlCommand, "C_ACT_SANCTION", SqlDbType.Int, 0, actSanctionId);
            GeneratorDbControls.SetParameter(sqlCommand, "C_JOURNAL", SqlDbType.Int, 0, journalId);
            GeneratorDbControls.SetParameter(sqlCommand, "C_SANCTION", SqlDbType.Int, 0, sanctionId);
            return ExecuteCommand(conn, sqlCommand);
        }

        /// <summary>
        /// C_DETAIL selects the detail row; its journal entry and sanction are both replaced.
        /// </summary>
        public static string Update_ActSanctionDetail(int id, int journalId, int sanctionId)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("UpdateActSanctionDetail");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlCommand = GeneratorDbControls.GetCommand(conn, strSqlCommand);
            GeneratorDbControls.SetParameter(sqlCommand, "C_DETAIL", SqlDbType.Int, 0, id);
            GeneratorDbControls.SetParameter(sqlCommand, "C_JOURNAL", SqlDbType.Int, 0, journalId);
            GeneratorDbControls.SetParameter(sqlCommand, "C_SANCTION", SqlDbType.Int, 0, sanctionId);
            return ExecuteCommand(conn, sqlCommand);
        }

        /// <summary>
        /// Deletes one detail row, selected by ID.
        /// </summary>
        public static string Delete_ActSanctionDetail(int id)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("DeleteActSanctionDetail");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlCommand = GeneratorDbControls.GetCommand(conn, strSqlCommand);
            GeneratorDbControls.SetParameter(sqlCommand, "ID", SqlDbType.Int, 0, id);
            return ExecuteCommand(conn, sqlCommand);
        }
        

        /// <summary>
        /// Inserts a journal entry and returns the id read from the first column of the result, or
        /// throws on a database error. It also moves the end of the user's journal period to the
        /// last second of the entry's day, and its start to that day when the entry is earlier, so
        /// the new entry falls inside the filtered grid.
        /// </summary>
        public static int Insert_JournalWork(int cObjectElement, int cWork, int cMaker,
            DateTime date, double value, double? begkm, double? endkm, double? costoneworkNow, double? fotValueNow)
        {
            int newValue = -1;
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("INSERT_JOURNAL_WORK");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            using (var sqlCommand = new SqlCommand(strSqlCommand, conn))
            {
                GeneratorDbControls.SetParameter(sqlCommand, "C_OBJECT_ELEMENT", SqlDbType.Int, 0, cObjectElement);
                GeneratorDbControls.SetParameter(sqlCommand, "C_WORK", SqlDbType.Int, 0, cWork);
                GeneratorDbControls.SetParameter(sqlCommand, "C_MAKER", SqlDbType.Int, 0, cMaker);
                GeneratorDbControls.SetParameter(sqlCommand, "DATE", SqlDbType.DateTime, 0, date);
                GeneratorDbControls.SetParameter(sqlCommand, "VALUE", SqlDbType.Float, 0, value);
                // A missing kilometre bound is bound as DBNull.Value, so the column receives SQL
                // NULL.
                GeneratorDbControls.SetParameter(sqlCommand, "BEGKM", SqlDbType.Float, 0, begkm ?? (object)DBNull.Value);
                GeneratorDbControls.SetParameter(sqlCommand, "ENDKM", SqlDbType.Float, 0, endkm ?? (object)DBNull.Value);
                GeneratorDbControls.SetParameter(sqlCommand, "COSTONEWORK_NOW", SqlDbType.Float, 0, costoneworkNow);
                GeneratorDbControls.SetParameter(sqlCommand, "FOT_VALUE_NOW", SqlDbType.Float, 0, fotValueNow);
                // This method runs the command itself rather than through ExecuteCommand, so it
                // opens the connection just before the scalar read.
                conn.Open();
                // ExecuteScalar gives the first column of the first row. If the command yields no
                // rows it returns null, and Convert.ToInt32 turns that into 0; a DBNull value
                // would throw instead.
                newValue = Convert.ToInt32(sqlCommand.ExecuteScalar());
                DateTime tmpDate;
                // For an entry at 14:30 on some day, tmpDate becomes midnight of the next day, and
                // stepping back one second gives 23:59:59 on the entry's day. The end is
                // overwritten even when it lay later, so the period can also be pulled back to end
                // on this day.
                tmpDate = date.Date;
                tmpDate = tmpDate.AddDays(1);
                SessionManager.UserJournalEndDate = tmpDate.AddSeconds(-1);
                // The start only ever moves earlier: a date after the current start leaves it
                // unchanged. Only date parts are compared, so the time of day plays no part.
                if (date.Date < SessionManager.UserJournalStartDate)
                    SessionManager.UserJournalStartDate = date.Date;
            }
            // The using block disposes only the command, so the connection is closed here
            // explicitly.
            conn.Close(); 
            return newValue;
        }

        /// <summary>
        /// Inserts a journal entry through the import procedure, identifying it by contract and
        /// code. The id it returns and the move of the period work the same way as in
        /// Insert_JournalWork.
        /// </summary>
        public static int Insert_JournalWorkFromAis(int contractId, string code, DateTime date, int cWork, int cElement, 
            double value, int cMaker)
        {
            int newValue = -1;
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("PROC_INSERT_JOURNAL_FROM_AIS");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            using (var sqlCommand = new SqlCommand(strSqlCommand, conn))
            {
                GeneratorDbControls.SetParameter(sqlCommand, "contractId", SqlDbType.Int, 0, contractId);
                GeneratorDbControls.SetParameter(sqlCommand, "code", SqlDbType.VarChar, 0, code );
                GeneratorDbControls.SetParameter(sqlCommand, "date", SqlDbType.DateTime, 0, date);
                GeneratorDbControls.SetParameter(sqlCommand, "cWork", SqlDbType.Int, 0, cWork);
                GeneratorDbControls.SetParameter(sqlCommand, "cElement", SqlDbType.Int, 0, cElement);
                GeneratorDbControls.SetParameter(sqlCommand, "value", SqlDbType.Float, 0, value);
                GeneratorDbControls.SetParameter(sqlCommand, "cMaker", SqlDbType.Int, 0, cMaker);                                
                conn.Open();
                // The same conversion as in Insert_JournalWork applies: no result row gives 0, and
                // DBNull throws.
                newValue = Convert.ToInt32(sqlCommand.ExecuteScalar());
                DateTime tmpDate;
                tmpDate = date.Date;
                tmpDate = tmpDate.AddDays(1);
                SessionManager.UserJournalEndDate = tmpDate.AddSeconds(-1);
                if (date.Date < SessionManager.UserJournalStartDate)
                    SessionManager.UserJournalStartDate = date.Date;
            }
            conn.Close();
            return newValue;        
        }

        /// <summary>
        /// Rewrites every field of one entry, selected by C_JOURNAL. Unlike the insert, cost and
        /// FOT are required values and a STATUS string is also sent; the session period is not
        /// touched.
        /// </summary>
        public static string Update_JournalWork(int cJournal, int cObjectElement, int cWork, int cMaker, DateTime date,
            double value, double? begkm, double? endkm, double costoneworkNow, double fotValueNow, string status)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("Update_JournalWork");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlCommand = GeneratorDbControls.GetCommand(conn, strSqlCommand);
            GeneratorDbControls.SetParameter(sqlCommand, "C_JOURNAL", SqlDbType.Int, 0, cJournal);
            GeneratorDbControls.SetParameter(sqlCommand, "C_OBJECT_ELEMENT", SqlDbType.Int, 0, cObjectElement);
            GeneratorDbControls.SetParameter(sqlCommand, "C_WORK", SqlDbType.Int, 0, cWork);
            GeneratorDbControls.SetParameter(sqlCommand, "C_MAKER", SqlDbType.Int, 0, cMaker);
            GeneratorDbControls.SetParameter(sqlCommand, "DATE", SqlDbType.DateTime, 0, date);
            GeneratorDbControls.SetParameter(sqlCommand, "VALUE", SqlDbType.Float, 0, value);
            GeneratorDbControls.SetParameter(sqlCommand, "BEGKM", SqlDbType.Float, 0, begkm ?? (object)DBNull.Value);
            GeneratorDbControls.SetParameter(sqlCommand, "ENDKM", SqlDbType.Float, 0, endkm ?? (object)DBNull.Value);
            GeneratorDbControls.SetParameter(sqlCommand, "COSTONEWORK_NOW", SqlDbType.Float, 0, costoneworkNow);
            GeneratorDbControls.SetParameter(sqlCommand, "FOT_VALUE_NOW", SqlDbType.Float, 0, fotValueNow);
            GeneratorDbControls.SetParameter(sqlCommand, "STATUS", SqlDbType.VarChar, 0, status);
            return ExecuteCommand(conn, sqlCommand);
        }

        /// <summary>
        /// Acts on a single journal entry, selected by C_JOURNAL.
        /// </summary>
        public static string CancelJournalWorkControlled(int cJournal)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("CancelJournalWorkControlled");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlCommand = GeneratorDbControls.GetCommand(conn, strSqlCommand);
            GeneratorDbControls.SetParameter(sqlCommand, "C_JOURNAL", SqlDbType.Int, 0, cJournal);
            return ExecuteCommand(conn, sqlCommand);
        }

        #region Временные меры - начало

        /// <summary>
        /// Устанавливает признак доступности для прорабов.
        /// </summary>
        /// <param name="cMaker">Код учетной записи прораба.</param>
        /// <param name="mActive">Срок действия учетной записи истек (false) или нет (true).</param>
        public static string Set_Maker_Active(int cMaker, bool mActive)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("Set_MakerActive");
            SqlConnection conn = GeneratorDbControls.GetConnectionWork();
            var sqlCommand = GeneratorDbControls.GetCommand(conn, strSqlCommand);
            // The bool goes in as a Bit, so true and false reach the command as 1 and 0.
            GeneratorDbControls.SetParameter(sqlCommand, "IS_ACTIVE", SqlDbType.Bit, 0, mActive);
            GeneratorDbControls.SetParameter(sqlCommand, "C_MAKER", SqlDbType.Int, 0, cMaker);
            return ExecuteCommand(conn, sqlCommand);
        }

        /// <summary>
        /// Проверяет наличие связанных с прорабом записей в журнале и историях акта допуска.
        /// </summary>
        /// <param name="cMaker">Код прораба.</param>
        /// <returns>Количество связанных записей.</returns>
        public static int GetMakerJournalsCount(int cMaker)
        {
            string strSqlCommand = sqlCmdProvider.GetSqlCommandByName("GetMakerJournalsCount");
            using (var conn = GeneratorDbControls.GetConnectionWork())
            {
                conn.Open();
                using (var sqlCommand = GeneratorDbControls.GetCommand(conn, strSqlCommand))
                {
                    sqlCommand.Parameters.AddWithValue("C_MAKER", cMaker);
                    // The direct cast needs the command to return an int. A null result, or a
                    // result of another numeric type, makes the cast throw InvalidCastException or
                    // NullReferenceException. The command and the connection are both disposed by
                    // their using blocks.
                    return (int)sqlCommand.ExecuteScalar();
                }
            }
        }

        #endregion 
    }
}
