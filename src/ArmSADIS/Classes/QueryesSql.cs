/*
 * Runs the site's SQL Server work as static helpers over several databases: a site database from
 * the SmetaDBConnectionString setting, an active and a work estimate database reached through
 * GeneratorDbControls or their own connection strings, and a support database for messages. Most
 * report and calculation methods take query text from ResourceQueryes, bind typed parameters, and
 * pass the connection to ExecuteCommand or SelectQuery. Those two open, run and close the
 * connection, and return error text instead of throwing. The administrative helpers open their own
 * using-scoped connections and let exceptions propagate. Several readers load rows from the site
 * and work databases and filter one set against the other by UNIQUE_VALUE. Contractor account
 * generation creates a synonym first, then issues logins and streams the collected secrets to the
 * browser as a download.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;
using ArmSADIS.Classes.Temporary;
using Resources;
using Tallaza.ArmSADIS.Core;
using System.Text;
using System.Configuration;
using DevExpress.Web.ASPxEditors;
using TallazaSecurity;
using System.Data.SqlTypes;

namespace ArmSADIS.Classes
{
    /// <summary>
    /// Holds no state: every member is static and each call asks for or builds its own connection.
    /// Calls are independent except where one method relies on another's effect, such as
    /// GenerateContractorsUsers needing the synonym that CreateSynonymForContractorsTable creates.
    /// </summary>
    public class QueryesSql
    {
        /// <summary>
        /// Метод вычисления имени заказчика из таблицы GLOBALS
        /// </summary> 
        /// <param name="customerName">Второй параметр содержит имя заказчика, которое сранится с сервера</param>
        public static string Get_CustomerName(out string customerName)
        {
            // The out value starts empty, so callers get a defined string on every return path,
            // including the two error returns below.
            customerName = string.Empty;
            var query = ResourceQueryes.GetGlobalCustomer;

            // Reads from the work database, not the active one that most report methods use.
            var sqlCon = GeneratorDbControls.GetConnectionWork();
            var sqlDa = GeneratorDbControls.GetDataAdapter(sqlCon, query);
            DataTable dt;
            // SelectQuery returns empty text on success and the exception message plus stack trace
            // on failure; dt is a table in both cases, empty after a failure.
            var result = SelectQuery(sqlCon, sqlDa, out dt);

            // Any non-empty text means the query failed; it is returned unchanged and customerName
            // stays empty.
            if (result != string.Empty)  return result;
            
            // A successful query with no rows is still reported as an error with a fixed message,
            // so an empty return string means that a row was found.
            if (dt.Rows.Count == 0) return "Не найдена запись с информацией о заказчике!";
             
            var row = dt.Rows[0];
            // Only the first row's INFO column is used; Convert.ToString turns a DBNull cell into
            // an empty string, so a null INFO still counts as success.
            customerName = Convert.ToString(row["INFO"]);

            // Here result is empty, which is the success signal shared by the ExecuteCommand- and
            // SelectQuery-based methods of this class.
            return result;
        }


        /// <summary>
        /// Метод расчета виртуальных объектов
        /// </summary> 
        public static string Report_CalcVurtualObject()
        {
            var query = ResourceQueryes.Report_CalcVurtualObject;

            // Runs on the active database as a command that returns no rows.
            var sqlCon = GeneratorDbControls.GetConnectionActive();
            var command = GeneratorDbControls.GetCommand(sqlCon, query);
             
            // ExecuteCommand drops the affected-row count, so callers learn only whether an error
            // message came back.
            return ExecuteCommand(sqlCon, command);
        }



        /// <summary>
        /// Метод расчета нормативной сметы
        /// </summary> 
        /// <param name="roadId">Если -1, то для всех дорог</param>
        public static string Report_CalcNormSmetaByRoad(int roadId )
        {
            var query = string.Empty;

            // The active database is used for both branches; only the query text and its
            // parameters differ.
            var sqlCon = GeneratorDbControls.GetConnectionActive();
            SqlCommand command; 

            // A roadId of -1 selects the all-roads query, which takes no C_ROAD parameter. Any
            // other value, including 0 or another negative number, goes to the per-road query as
            // C_ROAD unchanged.
            if (roadId == -1)
            {
                query=ResourceQueryes.Report_CalcNormSmetaAllRoad;
                command = GeneratorDbControls.GetCommand(sqlCon, query);
                return ExecuteCommand(sqlCon, command);
            }     
            
            query = ResourceQueryes.Report_CalcNormSmetaByRoad;
            command = GeneratorDbControls.GetCommand(sqlCon, query);
            // C_ROAD is the only parameter of the per-road query; the value is bound, not written
            // into the SQL text.
            GeneratorDbControls.SetParameter(command, "C_ROAD", SqlDbType.Int, 0, roadId);
  
            return ExecuteCommand(sqlCon, command);
        }



        /// <summary>
        /// Метод расчета нормативной сметы
        /// </summary> 
        public static string Report_CalcNormSmetaByObject(int objectId)
        {
            var query = ResourceQueryes.Report_CalcNormSmetaByObject;

            // Uses the same non-query path as the per-road calculation, on the active database.
            var sqlCon = GeneratorDbControls.GetConnectionActive();
            var command = GeneratorDbControls.GetCommand(sqlCon, query);
            // The object id is bound as C_OBJECT without a range check; an id that matches nothing
            // is left to the query to handle.
            GeneratorDbControls.SetParameter(command, "C_OBJECT", SqlDbType.Int, 0, objectId);
            return ExecuteCommand(sqlCon, command);
        }



        /// <summary>
        /// Метод выборки расширенного списка объектов
        /// </summary> 
        public static string SelectObjectExtended(int typeObjectId, int explCategoryId, int climatZoneId, int statusObjectId,
                                                      int genContractId, int contractorId, int contractId )
        { 
            var query = ResourceQueryes.Report_SelectObjectExtended;

            // Runs on the active database with one command carrying all seven filters.
            var sqlCon = GeneratorDbControls.GetConnectionActive();
            var command = GeneratorDbControls.GetCommand(sqlCon, query);
            // All seven filters are bound as Int parameters. Whatever meaning the query gives to 0
            // or -1 is applied there, because this method passes each value through unchanged.
            GeneratorDbControls.SetParameter(command, "TYPE_OBJECT_ID",      SqlDbType.Int, 0, typeObjectId);
            GeneratorDbControls.SetParameter(command, "EXPL_CATEGORY_ID",    SqlDbType.Int, 0, explCategoryId);
            GeneratorDbControls.SetParameter(command, "CLIMAT_ZONE_ID",      SqlDbType.Int, 0, climatZoneId);
            GeneratorDbControls.SetParameter(command, "STATUS_OBJECT_ID",    SqlDbType.Int, 0, statusObjectId);
            GeneratorDbControls.SetParameter(command, "GENERAL_CONTRACT_ID", SqlDbType.Int, 0, genContractId);
            GeneratorDbControls.SetParameter(command, "CONTRACTOR_ID",       SqlDbType.Int, 0, contractorId);
            GeneratorDbControls.SetParameter(command, "CONTRACT_ID",         SqlDbType.Int, 0, contractId);

            // Although it is named as a selection, it goes through ExecuteCommand, so rows the
            // query might return are not read and only error text comes back.
            return ExecuteCommand(sqlCon, command);
        }


        /// <summary>
        /// Метод создает аналитическая справку
        /// </summary> 
        public static string Report_Analisys(int levelYear, int levelMonthBeginId, int levelMonthEndId, int levelDetailing, int levelSelectData, 
                                             string reportLink, string userName, out DataTable dt )
        {
            var query = ResourceQueryes.Report_Analisys;

            // The report readers use the active database. The adapter's select command carries the
            // parameters set below, and SelectQuery opens the connection only when it fills dt.
            var sqlCon = GeneratorDbControls.GetConnectionActive();
            var sqlDa = GeneratorDbControls.GetDataAdapter(sqlCon, query);
            // The five numeric report filters come first, then USER_NAME and REPORT_LINK; all are
            // bound values, none is spliced into the SQL text.
            GeneratorDbControls.SetSelectParameter(sqlDa, "LEVEL_YEAR", SqlDbType.Int, 0, levelYear);
            GeneratorDbControls.SetSelectParameter(sqlDa, "LEVEL_MONTH_BEGIN_ID",  SqlDbType.Int,   0, levelMonthBeginId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "LEVEL_MONTH_END_ID",    SqlDbType.Float, 0, levelMonthEndId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "LEVEL_DETAILING",   SqlDbType.Int, 0, levelDetailing);
            GeneratorDbControls.SetSelectParameter(sqlDa, "LEVEL_SELECT_DATA", SqlDbType.Int, 0, levelSelectData);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USER_NAME",SqlDbType.VarChar, 0, userName);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_LINK", SqlDbType.VarChar, 0, reportLink);

            // The returned text is empty on success. On failure it holds the message followed by
            // the stack trace, and dt is an empty table rather than null.
            return SelectQuery(sqlCon, sqlDa, out dt);
        }




        /// <summary>
        /// Метод создает локальную смету
        /// </summary> 
        public static string Report_LocalSmeta(int typeObjectId, int genaralContractId, double regionCoefSalary, int useOverwork, 
                                               int useSelectObject, int monthBeginId, int monthEndId, 
                                               string reportLink, string userName, out DataTable dt)
        {
            var query = ResourceQueryes.Report_LocalSmeta;

            // Active database, same adapter-and-parameters pattern as the analytical report.
            var sqlCon = GeneratorDbControls.GetConnectionActive();
            var sqlDa = GeneratorDbControls.GetDataAdapter(sqlCon, query);
            GeneratorDbControls.SetSelectParameter(sqlDa, "TYPE_OBJECT_ID", SqlDbType.Int, 0, typeObjectId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "GENERAL_CONTRACT_ID", SqlDbType.Int, 0, genaralContractId);
            // regionCoefSalary is the only fractional input and is bound as Float; the flags
            // useOverwork and useSelectObject travel as Int values.
            GeneratorDbControls.SetSelectParameter(sqlDa, "REGION_COEF_SALARY",  SqlDbType.Float,0, regionCoefSalary);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USE_OVERWORK", SqlDbType.Int, 0, useOverwork);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USE_SELECTOBJECT", SqlDbType.Int, 0, useSelectObject );
            GeneratorDbControls.SetSelectParameter(sqlDa, "MONTH_BEGIN_ID", SqlDbType.Int, 0, monthBeginId );
            GeneratorDbControls.SetSelectParameter(sqlDa, "MONTH_END_ID", SqlDbType.Int, 0, monthEndId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USER_NAME", SqlDbType.VarChar, 0, userName);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_LINK", SqlDbType.VarChar, 0, reportLink);

            // Same contract as the other report readers: error text is returned, and the result
            // rows are in dt.
            return SelectQuery(sqlCon, sqlDa, out dt);
        }

        /// <summary>
        /// Метод расчета плановой выработки
        /// </summary> 
        public static string Report_PlanWorks(int typeObjectId, int genaralContractId, double regionCoefSalary, int useOverwork,
                                               int useSelectObject, int monthBeginId, int monthEndId, 
                                               string reportLink, string userName, out DataTable dt)
        {
            // Takes the same nine inputs, with the same names and types, as Report_LocalSmeta, and
            // binds them in the same order. Only the query text differs, so a change to that
            // shared parameter list has to be made in both methods.
            var query = ResourceQueryes.Report_PlanWorks;

            var sqlCon = GeneratorDbControls.GetConnectionActive();
            var sqlDa = GeneratorDbControls.GetDataAdapter(sqlCon, query);
            GeneratorDbControls.SetSelectParameter(sqlDa, "TYPE_OBJECT_ID", SqlDbType.Int, 0, typeObjectId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "GENERAL_CONTRACT_ID", SqlDbType.Int, 0, genaralContractId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REGION_COEF_SALARY", SqlDbType.Float,0, regionCoefSalary);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USE_OVERWORK", SqlDbType.Int, 0, useOverwork);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USE_SELECTOBJECT", SqlDbType.Int, 0, useSelectObject);
            GeneratorDbControls.SetSelectParameter(sqlDa, "MONTH_BEGIN_ID", SqlDbType.Int, 0, monthBeginId );
            GeneratorDbControls.SetSelectParameter(sqlDa, "MONTH_END_ID", SqlDbType.Int, 0, monthEndId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USER_NAME", SqlDbType.VarChar, 0, userName);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_LINK", SqlDbType.VarChar, 0, reportLink);

            return SelectQuery(sqlCon, sqlDa, out dt);
        }



        /// <summary>
        /// Метод "Техническое задание на производство работ по текущему содержанию"
        /// </summary> 
        public static string Report_TechTask(int typeObjectId, int genaralContractId, int monthBeginId, int monthEndId,
                                              string reportLink, string userName, int useOverwork, out DataTable dt)
        {
            // Uses the type, general-contract and month-range filters of the local estimate,
            // without the salary coefficient or the object-selection flag.
            var query = ResourceQueryes.Report_TechTask;

            var sqlCon = GeneratorDbControls.GetConnectionActive();
            var sqlDa = GeneratorDbControls.GetDataAdapter(sqlCon, query);
            GeneratorDbControls.SetSelectParameter(sqlDa, "TYPE_OBJECT_ID", SqlDbType.Int, 0, typeObjectId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "GENERAL_CONTRACT_ID", SqlDbType.Int, 0, genaralContractId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "MONTH_BEGIN_ID", SqlDbType.Int, 0, monthBeginId );
            GeneratorDbControls.SetSelectParameter(sqlDa, "MONTH_END_ID", SqlDbType.Int, 0, monthEndId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USER_NAME", SqlDbType.VarChar, 0, userName);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_LINK", SqlDbType.VarChar, 0, reportLink);
            // USE_OVERWORK is bound last here, matching its position as the last parameter before
            // dt.
            GeneratorDbControls.SetSelectParameter(sqlDa, "USE_OVERWORK",  SqlDbType.Int,0, useOverwork);

            return SelectQuery(sqlCon, sqlDa, out dt);
        }


        /// <summary>
        /// Метод "Сводная плановая калькуляция"
        /// </summary> 
        public static string Report_SvodCalc(int genaralContractId, string reportLink, string userName, int useOverwork, 
                                             int useSelectObject, out DataTable dt)
        {
            // Filters by general contract only, without a month range or object type; both flags
            // are bound as Int.
            var query = ResourceQueryes.Report_SvodCalc;
             
            var sqlCon = GeneratorDbControls.GetConnectionActive();
            var sqlDa = GeneratorDbControls.GetDataAdapter(sqlCon, query);
            GeneratorDbControls.SetSelectParameter(sqlDa, "GENERAL_CONTRACT_ID", SqlDbType.Int, 0, genaralContractId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USER_NAME",           SqlDbType.VarChar, 0, userName);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_LINK",         SqlDbType.VarChar, 0, reportLink);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USE_OVERWORK",        SqlDbType.Int, 0, useOverwork);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USE_SELECTOBJECT",    SqlDbType.Int, 0, useSelectObject);

            return SelectQuery(sqlCon, sqlDa, out dt);
        }



        /// <summary>
        /// Метод "График выполнения работ" 
        /// </summary> 
        public static string Report_GraphWorks(int genaralContractId, string reportLink, string userName, int useOverwork,
                                               int useSelectObject, out DataTable dt)
        {
            // Binds exactly the same five parameters as Report_SvodCalc; only the query text
            // differs.
            var query = ResourceQueryes.Report_GraphWorks;

            var sqlCon = GeneratorDbControls.GetConnectionActive();
            var sqlDa = GeneratorDbControls.GetDataAdapter(sqlCon, query);
            GeneratorDbControls.SetSelectParameter(sqlDa, "GENERAL_CONTRACT_ID", SqlDbType.Int, 0, genaralContractId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USER_NAME",           SqlDbType.VarChar, 0, userName);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_LINK",         SqlDbType.VarChar, 0, reportLink);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USE_OVERWORK",        SqlDbType.Int, 0, useOverwork);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USE_SELECTOBJECT", SqlDbType.Int, 0, useSelectObject);

            return SelectQuery(sqlCon, sqlDa, out dt);
        }



        /// <summary>
        /// Метод "Сводная ведомость"
        /// </summary> 
        public static string Report_SvodVed(int typeObjectId, int genaralContractId, int monthBeginId, int monthEndId,
                                              string reportLink, string userName, int useOverwork, int useSelectObject, out DataTable dt)
        {
            // Combines the month-range filters of the technical task with the USE_SELECTOBJECT
            // flag of the summary calculation, eight bound values in all.
            var query = ResourceQueryes.Report_SvodVed;
             
            var sqlCon = GeneratorDbControls.GetConnectionActive();
            var sqlDa = GeneratorDbControls.GetDataAdapter(sqlCon, query);
            GeneratorDbControls.SetSelectParameter(sqlDa, "TYPE_OBJECT_ID",      SqlDbType.Int, 0, typeObjectId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "GENERAL_CONTRACT_ID", SqlDbType.Int, 0, genaralContractId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "MONTH_BEGIN_ID",      SqlDbType.Int, 0, monthBeginId );
            GeneratorDbControls.SetSelectParameter(sqlDa, "MONTH_END_ID",        SqlDbType.Int, 0, monthEndId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USE_OVERWORK",        SqlDbType.Int, 0, useOverwork);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USER_NAME",           SqlDbType.VarChar, 0, userName);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_LINK",         SqlDbType.VarChar, 0, reportLink);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USE_SELECTOBJECT",    SqlDbType.Int, 0, useSelectObject);

            return SelectQuery(sqlCon, sqlDa, out dt);
        }


        /// <summary>
        /// Метод "Данные по участкам договора"
        /// </summary> 
        public static string Report_RoadsByContract(int typeObjectId, int genaralContractId, int contractId, string reportLink, 
                                                    string userName, out DataTable dt)
        {
            // Binds a general contract and a separate contract id alongside the object type.
            var query = ResourceQueryes.Report_RoadsByContract;

            var sqlCon = GeneratorDbControls.GetConnectionActive();
            var sqlDa = GeneratorDbControls.GetDataAdapter(sqlCon, query);
            GeneratorDbControls.SetSelectParameter(sqlDa, "TYPE_OBJECT_ID", SqlDbType.Int, 0, typeObjectId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "GENERAL_CONTRACT_ID", SqlDbType.Int, 0, genaralContractId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "CONTRACT_ID", SqlDbType.Int, 0, contractId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USER_NAME",   SqlDbType.VarChar, 0, userName);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_LINK", SqlDbType.VarChar, 0, reportLink);

            return SelectQuery(sqlCon, sqlDa, out dt);
        }



        /// <summary>
        /// Метод "Распределение стоимости по элементам затрат"
        /// </summary> 
        public static string Report_DistributionValueElements(int generalContractorId, int contractorId, int elementGroupId,
                                                               string reportLink, string userName, out DataTable dt)
        {
            // Filters by general contractor, contractor and element group. The first parameter is
            // GENERAL_CONTRACTOR_ID, not the GENERAL_CONTRACT_ID used by the other reports, so the
            // id passed here has a different meaning.
            var query = ResourceQueryes.Report_DistributionValueElements;

            var sqlCon = GeneratorDbControls.GetConnectionActive();
            var sqlDa = GeneratorDbControls.GetDataAdapter(sqlCon, query);
            GeneratorDbControls.SetSelectParameter(sqlDa, "GENERAL_CONTRACTOR_ID", SqlDbType.Int, 0, generalContractorId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "CONTRACTOR_ID", SqlDbType.Int, 0, contractorId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "ELEMENT_GROUP_ID", SqlDbType.Int, 0, elementGroupId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USER_NAME",   SqlDbType.VarChar, 0, userName);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_LINK", SqlDbType.VarChar, 0, reportLink);

            return SelectQuery(sqlCon, sqlDa, out dt);
        }


        /// <summary>
        /// Метод "Ведомость плановой потребности в ресурсах"
        /// </summary> 
        public static string Report_VedPlanRes(int resourceType, int typeObjectId, int contractorId, int genaralContractId, int monthBeginId, int monthEndId,
                                               string reportLink, string userName, int reportId, out DataTable dt, ConnectionMode mode = ConnectionMode.Active)
        {
            var query = ResourceQueryes.Report_VedPlanRes;

            // Unlike the earlier reports, the database is chosen by the mode argument (Active by
            // default) through GetConnectionByMode. An undefined mode throws
            // ArgumentOutOfRangeException before any query runs.
            var sqlCon = GetConnectionByMode(mode);
            var sqlDa = GeneratorDbControls.GetDataAdapter(sqlCon, query);
            GeneratorDbControls.SetSelectParameter(sqlDa, "RESOURCE_TYPE", SqlDbType.Int, 0, resourceType);
            GeneratorDbControls.SetSelectParameter(sqlDa, "TYPE_OBJECT_ID", SqlDbType.Int, 0, typeObjectId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "CONTRACTOR_ID", SqlDbType.Int, 0, contractorId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "GENERAL_CONTRACT_ID", SqlDbType.Int, 0, genaralContractId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "MONTH_BEGIN_ID", SqlDbType.Int, 0, monthBeginId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "MONTH_END_ID", SqlDbType.Int, 0, monthEndId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USER_NAME",   SqlDbType.VarChar, 0, userName);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_LINK", SqlDbType.VarChar, 0, reportLink );
            // REPORT_ID is bound in addition to REPORT_LINK and USER_NAME in this group of
            // mode-aware reports.
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_ID", SqlDbType.Int, 0,  reportId );

            return SelectQuery(sqlCon, sqlDa, out dt);
        }

        /// <summary>
        /// Метод "Ведомость фактической потребности в ресурсах"
        /// </summary> 
        public static string Report_VedFactRes(int resourceType, int typeObjectId, int contractorId, int genaralContractId, int monthBeginId, int monthEndId,
                                               string reportLink, string userName, int reportId, out DataTable dt, ConnectionMode mode = ConnectionMode.Active)
        {
            // Mirrors Report_VedPlanRes parameter for parameter, including the mode default; only
            // the query text differs.
            var query = ResourceQueryes.Report_VedFactRes;

            var sqlCon = GetConnectionByMode(mode);
            var sqlDa = GeneratorDbControls.GetDataAdapter(sqlCon, query);
            GeneratorDbControls.SetSelectParameter(sqlDa, "RESOURCE_TYPE", SqlDbType.Int, 0, resourceType);
            GeneratorDbControls.SetSelectParameter(sqlDa, "TYPE_OBJECT_ID", SqlDbType.Int, 0, typeObjectId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "CONTRACTOR_ID", SqlDbType.Int, 0, contractorId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "GENERAL_CONTRACT_ID", SqlDbType.Int, 0, genaralContractId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "MONTH_BEGIN_ID", SqlDbType.Int, 0, monthBeginId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "MONTH_END_ID", SqlDbType.Int, 0, monthEndId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USER_NAME", SqlDbType.VarChar, 0, userName);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_LINK", SqlDbType.VarChar, 0, reportLink);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_ID", SqlDbType.Int, 0, reportId);

            return SelectQuery(sqlCon, sqlDa, out dt);
        }

        /// <summary>
        /// Метод "Акт КС-2"
        /// </summary> 
        public static string Report_ActSmetaKS2 (int typeObjectId, int genaralContractId, int contractorId, int monthBeginId, int monthEndId,
                                                 string reportLink, string userName, int reportId, out DataTable dt, ConnectionMode mode = ConnectionMode.Active)
        {
            var query = ResourceQueryes.Report_ActSmetaKS2;

            // Binds object type, general contract, contractor and month range, plus the three
            // report identity values, on the database picked by mode.
            var sqlCon = GetConnectionByMode(mode);
            var sqlDa = GeneratorDbControls.GetDataAdapter(sqlCon, query);
            GeneratorDbControls.SetSelectParameter(sqlDa, "TYPE_OBJECT_ID", SqlDbType.Int, 0, typeObjectId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "GENERAL_CONTRACT_ID", SqlDbType.Int, 0, genaralContractId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "CONTRACTOR_ID", SqlDbType.Int, 0, contractorId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "MONTH_BEGIN_ID", SqlDbType.Int, 0, monthBeginId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "MONTH_END_ID", SqlDbType.Int, 0, monthEndId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USER_NAME", SqlDbType.VarChar, 0, userName);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_LINK", SqlDbType.VarChar, 0, reportLink);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_ID", SqlDbType.Int, 0, reportId);

            return SelectQuery(sqlCon, sqlDa, out dt);
        }

        /// <summary>
        /// Метод "Приемки акта" DETAIL
        /// </summary> 
        public static string Report_ActPriemkiDetail(int typeObjectId, int actId, int useOverworks,
                                                 string reportLink, string userName, int reportId, out DataTable dt, ConnectionMode mode = ConnectionMode.Work)
        {
            var query = ResourceQueryes.Report_ActPriemkiDetail;

            // This is the only report whose mode defaults to Work, so a call without a mode reads
            // the work database; it is filtered by one act rather than by a month range.
            var sqlCon = GetConnectionByMode(mode);
            var sqlDa = GeneratorDbControls.GetDataAdapter(sqlCon, query);
            GeneratorDbControls.SetSelectParameter(sqlDa, "TYPE_OBJECT_ID", SqlDbType.Int, 0, typeObjectId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "ACT_ID", SqlDbType.Int, 0, actId); 
            // The parameter is named USE_OVERWORKS with a trailing S, unlike USE_OVERWORK in the
            // planning reports; the name has to match the query text.
            GeneratorDbControls.SetSelectParameter(sqlDa, "USE_OVERWORKS", SqlDbType.Int, 0, useOverworks);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USER_NAME", SqlDbType.VarChar, 0, userName);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_LINK", SqlDbType.VarChar, 0, reportLink);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_ID", SqlDbType.Int, 0, reportId);

            return SelectQuery(sqlCon, sqlDa, out dt);
        }

        /// <summary>
        /// Метод "Акт КС-2 (факт)"
        /// </summary> 
        public static string Report_ActFactKS2(int typeObjectId, int actId, int generalContractId, int monthBeginId, int monthEndId,
                                                 string reportLink, string userName, int reportId, out DataTable dt, ConnectionMode mode = ConnectionMode.Active)
        {
            var query = ResourceQueryes.Report_ActFactKS2;

            // Takes both an act id and a month range together with the general contract, on the
            // mode-selected database.
            var sqlCon = GetConnectionByMode(mode);
            var sqlDa = GeneratorDbControls.GetDataAdapter(sqlCon, query);
            GeneratorDbControls.SetSelectParameter(sqlDa, "TYPE_OBJECT_ID", SqlDbType.Int, 0, typeObjectId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "ACT_ID", SqlDbType.Int, 0, actId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "GENERAL_CONTRACT_ID", SqlDbType.Int, 0, generalContractId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "MONTH_BEGIN_ID", SqlDbType.Int, 0, monthBeginId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "MONTH_END_ID", SqlDbType.Int, 0, monthEndId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USER_NAME", SqlDbType.VarChar, 0, userName);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_LINK", SqlDbType.VarChar, 0, reportLink);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_ID", SqlDbType.Int, 0, reportId);
             
            return SelectQuery(sqlCon, sqlDa, out dt);
        }

        /// <summary>
        /// Метод "Акт КС-3 (факт)"
        /// </summary> 
        public static string Report_ActFactKS3( int typeObjectId, int generalContractId, int monthBeginId, int monthId,
                                                int monthEndId, string reportLink, string userName, int reportId, out DataTable dt, ConnectionMode mode = ConnectionMode.Active)
        {
            var query = ResourceQueryes.Report_ActFactKS3;

            // Besides the begin and end months it binds a separate MONTH_ID. In the argument list
            // monthId sits between monthBeginId and monthEndId, so positional callers must follow
            // that order.
            var sqlCon = GetConnectionByMode(mode);
            var sqlDa = GeneratorDbControls.GetDataAdapter(sqlCon, query);
            GeneratorDbControls.SetSelectParameter(sqlDa, "TYPE_OBJECT_ID", SqlDbType.Int, 0, typeObjectId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "GENERAL_CONTRACT_ID", SqlDbType.Int, 0, generalContractId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "MONTH_BEGIN_ID", SqlDbType.Int, 0, monthBeginId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "MONTH_ID", SqlDbType.Int, 0, monthId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "MONTH_END_ID", SqlDbType.Int, 0, monthEndId); 
            GeneratorDbControls.SetSelectParameter(sqlDa, "USER_NAME", SqlDbType.VarChar, 0, userName);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_LINK", SqlDbType.VarChar, 0, reportLink);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_ID", SqlDbType.Int, 0, reportId); 

            return SelectQuery(sqlCon, sqlDa, out dt);
        }

        /// <summary>
        /// Метод "Акт санкций (факт)"
        /// </summary> 
        public static string Report_ActSanctionFact(int typeObjectId, int actSanctionId, int contractorId, int generalContractId, int monthBeginId, int monthEndId,
                                                 string reportLink, string userName, int reportId, out DataTable dt, ConnectionMode mode = ConnectionMode.Active)
        {
            var query = ResourceQueryes.Report_ActSanctionFact;

            // Selects by sanction act id, contractor, general contract and month range on the
            // mode-selected database.
            var sqlCon = GetConnectionByMode(mode);
            var sqlDa = GeneratorDbControls.GetDataAdapter(sqlCon, query);
            GeneratorDbControls.SetSelectParameter(sqlDa, "TYPE_OBJECT_ID", SqlDbType.Int, 0, typeObjectId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "ACT_SANCTION_ID", SqlDbType.Int, 0, actSanctionId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "CONTRACTOR_ID", SqlDbType.Int, 0, contractorId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "GENERAL_CONTRACT_ID", SqlDbType.Int, 0, generalContractId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "MONTH_BEGIN_ID", SqlDbType.Int, 0, monthBeginId); 
            GeneratorDbControls.SetSelectParameter(sqlDa, "MONTH_END_ID", SqlDbType.Int, 0, monthEndId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USER_NAME", SqlDbType.VarChar, 0, userName);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_LINK", SqlDbType.VarChar, 0, reportLink);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_ID", SqlDbType.Int, 0, reportId);

            return SelectQuery(sqlCon, sqlDa, out dt);
        }


        /// <summary>
        /// Метод создания ведомости объемов выполненных работ
        /// </summary> 
        public static string Report_ValueFactWorks(int typeObjectId, int contractorId, int generalContractId, int monthBeginId, int monthEndId,
                                                 string reportLink, string userName, int reportId, out DataTable dt, ConnectionMode mode = ConnectionMode.Active)
        {
            var query = ResourceQueryes.Report_ValueFactWorks;

            // Uses the same filter set as Report_ActSmetaKS2, but contractorId comes before
            // generalContractId in the argument list, so positional arguments cannot be copied
            // from one call to the other.
            var sqlCon = GetConnectionByMode(mode);
            var sqlDa = GeneratorDbControls.GetDataAdapter(sqlCon, query);
            GeneratorDbControls.SetSelectParameter(sqlDa, "TYPE_OBJECT_ID", SqlDbType.Int, 0, typeObjectId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "CONTRACTOR_ID", SqlDbType.Int, 0, contractorId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "GENERAL_CONTRACT_ID", SqlDbType.Int, 0, generalContractId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "MONTH_BEGIN_ID", SqlDbType.Int, 0, monthBeginId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "MONTH_END_ID", SqlDbType.Int, 0, monthEndId);
            GeneratorDbControls.SetSelectParameter(sqlDa, "USER_NAME", SqlDbType.VarChar, 0, userName);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_LINK", SqlDbType.VarChar, 0, reportLink);
            GeneratorDbControls.SetSelectParameter(sqlDa, "REPORT_ID", SqlDbType.Int, 0, reportId);

            return SelectQuery(sqlCon, sqlDa, out dt);
        }

        /// <summary>
        /// Активный источник данных
        /// </summary>
        /// <param name="connectionMode"></param>
        public static  SqlConnection GetConnectionByMode(  ConnectionMode connectionMode = ConnectionMode.Active)
        {
            // Maps the two defined modes to their connections. Any other value, such as an integer
            // cast to the enum, throws instead of falling back to a default.
            switch (connectionMode)
            {
                case ConnectionMode.Active:
                    return GeneratorDbControls.GetConnectionActive();

                case ConnectionMode.Work:
                    return GeneratorDbControls.GetConnectionWork();
                
                default:
                    throw new ArgumentOutOfRangeException("connectionMode");
            }
        }

        public static string ExecuteCommand(SqlConnection sqlCon, SqlCommand sqlCommand) 
        {
            // An empty result means the command ran; callers compare it with string.Empty to tell
            // success from failure.
            var result = string.Empty;

            try
            {
                // The connection has to arrive closed. Opening one that is already open raises
                // InvalidOperationException, which is caught below and returned as text.
                sqlCon.Open();
                sqlCommand.ExecuteNonQuery();
            }
            catch (InvalidOperationException e)
            {
                // All three handlers return only the exception's message, without the stack trace
                // that the out-table SelectQuery appends.
                result = e.Message;
            }
            catch (SqlException e)
            {
                result = e.Message;
            }
            catch (Exception e)
            {
                result = e.Message;
            }
            finally
            { if (sqlCon.State == ConnectionState.Open) sqlCon.Close(); }
            // By this point the connection has been closed whether Open failed, the command failed
            // or it succeeded.
            return result;
        }


        /// <summary>
        /// Fills a new table and, after the connection is closed, rethrows any failure as a plain
        /// Exception. The helpers that expect a table or an exception rely on this overload.
        /// </summary>
        protected static DataTable SelectQuery(SqlConnection sqlCon, SqlDataAdapter sqlDataAdapter)
        {
            var dt = new DataTable();
            string errMsg = "";

            try
            {
                // Opening the connection explicitly makes Fill leave it open, so the finally block
                // is what closes it.
                sqlCon.Open();
                sqlDataAdapter.Fill(dt);
            }
            catch (Exception ex)
            {  errMsg = ex.Message;}
            finally
            { sqlCon.Close(); }
            
            // The throw comes after the finally, so the close happens first. The original
            // exception type and stack trace do not reach the caller, which can only catch
            // Exception.
            if (errMsg != "")  throw new Exception(errMsg);
            return dt; 
        }


        /// <summary>
        /// Variant used by the report methods. It does not throw for query failures; it returns the
        /// message and stack trace joined with no separator, and it assigns dt on every path.
        /// </summary>
        protected static string SelectQuery(SqlConnection sqlCon, SqlDataAdapter sqlDataAdapter, out DataTable dt)
        {
            var result = new StringBuilder();
            // dt is created before the try, so callers get a non-null table even when Open or Fill
            // fails.
            dt = new DataTable();
            try
            {
                sqlCon.Open();
                sqlDataAdapter.Fill(dt);
            } 
             catch (Exception ex) 
             {  
                 result.Append(ex.Message);
                 result.Append(ex.StackTrace);
             }
            finally
            {  sqlCon.Close(); } 
            return result.ToString();
        }


        /// <summary>
        /// Runs raw query text, with no parameters, on the work database and returns the same error
        /// text as SelectQuery.
        /// </summary>
        protected static string SelectQueryWork(string strQuery, out DataTable dt)
        { 
            var sqlCon = GeneratorDbControls.GetConnectionWork();
            var sqlDa = GeneratorDbControls.GetDataAdapter(sqlCon, strQuery);
            return SelectQuery(sqlCon, sqlDa, out dt);
        }

        /// <summary>
        /// Same as SelectQueryWork, but on the active database.
        /// </summary>
        protected static string SelectQueryActive(string strQuery, out DataTable dt)
        {
            var sqlCon = GeneratorDbControls.GetConnectionActive();
            var sqlDa = GeneratorDbControls.GetDataAdapter(sqlCon, strQuery);
            return SelectQuery(sqlCon, sqlDa, out dt);
        }


        /// <summary>
        /// Метод выборки списка автоматизированных рабочих мест
        /// </summary>
        public static List<object> SelectAllApplications()
        {
            // Uses the site database from the SmetaDBConnectionString setting, not the active or
            // work estimate databases.
            DataTable dt = new DataTable();
            List<object> result = new List<object>();

            // загрузка АРМ для рассылки
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                var armQuerySelect = ResourceQueryes.SelectAllApplications;
                var da = new SqlDataAdapter(armQuerySelect, sqlCon);
                // Fill opens and closes the closed connection on its own. Failures are not caught
                // here and propagate to the caller.
                da.Fill(dt);
            }

            // Each row becomes a list-editor item with N_APPLICATION as its text and C_APPLICATION
            // as an int value; Convert.ToInt32 throws on a DBNull id. Items are cast to object to
            // fit the List<object> return.
            if (dt.Rows.Count > 0)
                result.AddRange(
                    dt.Rows.Cast<DataRow>()
                        .ToArray()
                        .Select(row => new ListEditItem(Convert.ToString(row["N_APPLICATION"]), Convert.ToInt32(row["C_APPLICATION"]))).Cast<object>());

            // An empty result gives an empty list, never null.
            return result;
        }

        public static List<int> FindNewsLink(int newsId)
        {
            DataTable dt = new DataTable();
            List<int> result = new List<int>();

            // загрузка новостей по пользователю
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                // @lParam carries the news id; the query text has to use that exact name.
                var armQuerySelect = ResourceQueryes.SelectNewsLink;
                var da = new SqlDataAdapter(armQuerySelect, sqlCon);
                da.SelectCommand.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                da.SelectCommand.Parameters["@lParam"].Value = newsId;
                da.Fill(dt);
            }

            if (dt.Rows.Count > 0)
                result.AddRange(from DataRow row in dt.Rows.Cast<DataRow>().ToArray() select Convert.ToInt32(row["C_APPLICATION"]));

            return result;
        }

        public static List<string> FindArmDatabase(string connectionString, bool checkMonth)
        {
            // выборка БД на сервере
            DataTable dtBases = new DataTable();
            // First lists the databases on the server the connection string points at. The
            // string's own catalog only decides where that listing query runs.
            using (var sqlCon = new SqlConnection(connectionString))
            using (var da = new SqlDataAdapter(ResourceQueryes.SelectAllDatabase, sqlCon))
                da.Fill(dtBases);

            // полученный список баз данных
            var names = new List<string>();

            // выборка таблицы Globals по каждой базе
            DataTable dtGlo = new DataTable();
            // Iterates a snapshot of the listed rows. For each row, a copy of the connection
            // string differs only in InitialCatalog, so the server and credentials stay the same.
            foreach (DataRow row in dtBases.Rows.Cast<DataRow>().ToArray())
            {
                // формируем новым подключением с новым названием БД
                var builder = new SqlConnectionStringBuilder(connectionString)
                {
                    InitialCatalog = Convert.ToString(row["NAME"])
                };

                // dtGlo is shared across iterations and checks. Clearing its rows before each Fill
                // stops rows left from the previous database or check from making the next test
                // pass.
                dtGlo.Clear();
                // выборка таблицы по каждой базе
                using (var sqlCon = new SqlConnection(builder.ConnectionString))
                using (var da = new SqlDataAdapter(ResourceQueryes.CheckIsARM, sqlCon))
                    da.Fill(dtGlo);

                // A database qualifies only if CheckIsARM and then CheckUniqueIdentifier each
                // return at least one row. A failure to connect to or query any listed database
                // throws and ends the whole scan.
                if (dtGlo.Rows.Count > 0)
                {
                    dtGlo.Clear();

                    using (var sqlCon = new SqlConnection(builder.ConnectionString))
                    using (var da = new SqlDataAdapter(ResourceQueryes.CheckUniqueIdentifier, sqlCon))
                        da.Fill(dtGlo);

                    if (dtGlo.Rows.Count > 0)
                    {
                        // With checkMonth set, the database is kept only when the first cell of
                        // SELECT_MONTH_EXIST is 0; without it, every database passing both checks
                        // is kept.
                        if (checkMonth)
                        {
                            DataTable dt = new DataTable();
                            using (var sqlCon = new SqlConnection(builder.ConnectionString))
                            using (var da = new SqlDataAdapter(ResourceQueryes.SELECT_MONTH_EXIST, sqlCon))
                                da.Fill(dt);

                            // Reads row 0 directly, so the month query has to return a row; an
                            // empty result throws IndexOutOfRangeException.
                            if (Convert.ToInt32(dt.Rows[0][0]) == 0)
                                names.Add(Convert.ToString(row["NAME"]));
                        }
                        else
                            names.Add(Convert.ToString(row["NAME"]));
                    }
                }
            }

            // Names appear in the order in which the server listed the databases.
            return names;
        }

        public static bool DeleteArmDatabase(string postfixName, string connectionString)
        {
            // The catalog comes from the initialCatalog app setting and is appended to the
            // caller's string. When a connection string repeats Initial Catalog, the later entry
            // is the one used.
            string initial = ConfigurationManager.AppSettings["initialCatalog"];
            var connection = connectionString + string.Format(";Initial Catalog={0};", initial);

            using (var sqlCon = new SqlConnection(connection))
            using (var sqlDa = new SqlDataAdapter(ResourceQueryes.ActionDeleteDatabase, sqlCon))
            {
                // ActionDeleteDatabase is run as a stored procedure through an adapter so that its
                // single result value can be read from a DataSet; @DBName holds the caller's name
                // as NText.
                sqlDa.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqlDa.SelectCommand.Parameters.Add(new SqlParameter("@DBName", SqlDbType.NText));
                sqlDa.SelectCommand.Parameters["@DBName"].Value = postfixName;

                var ds = new DataSet();
                // Fill sits outside the try, so connection or procedure errors propagate instead
                // of returning false.
                sqlDa.Fill(ds, "titles");

                try
                {
                    // Only a first cell equal to 1 counts as success. No table, no row, or a
                    // non-numeric value falls into the catch and yields false.
                    return Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 1;
                }
                catch
                {
                    return false;
                }
            }
        }

        public static void AddContractorLink(int userId, Guid identifier)
        {
            // Inserts one link between a user id (@lParam) and a GUID (@rParam) in the site
            // database; exceptions from the insert propagate to the caller.
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                sqlCon.Open();

                using (var sqlCom = new SqlCommand(ResourceQueryes.InsertContractorLink, sqlCon))
                {
                    sqlCom.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                    sqlCom.Parameters["@lParam"].Value = userId;

                    sqlCom.Parameters.Add(new SqlParameter("@rParam", SqlDbType.UniqueIdentifier));
                    sqlCom.Parameters["@rParam"].Value = identifier;

                    sqlCom.ExecuteNonQuery();
                }
            }
        }

        public static string GenerateContractorUser(string login, string displayName, string department, string post, string name1, string name2, string name3, string phone, Guid guid, bool isSingle = false)
        {
            string password = string.Empty;
            // The returned secret is the first 12 hex digits of a fresh GUID without dashes, so
            // each call yields a new, unrelated value.
            string secret = Guid.NewGuid().ToString("N").Substring(0, 12);
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                sqlCon.Open();

                // Despite its name, this local holds the generated login. The input is
                // transliterated by StringDecoder.ConvertToEng, then double quotes, hyphens and
                // the numero sign are removed and spaces become underscores.
                password = StringDecoder.ConvertToEng(login).Replace("\"", "").Replace(" ", "_").Replace("-", "").Replace("№", "");

                // создаем пароль для пользователя
                Guid newPassword = Authorization.MakePwd(secret, password.ToLower());

                // выполнение операции
                using (var sqlCom = new SqlCommand("PROC_GENERATE_CONTRACTOR_USER", sqlCon))
                {
                    // The procedure receives the generated login, the optional profile fields and
                    // the Guid that Authorization.MakePwd builds from the secret and the
                    // lowercased login. A null or empty text field is sent as DBNull rather than
                    // as an empty string.
                    sqlCom.CommandType = CommandType.StoredProcedure;
                    sqlCom.Parameters.AddWithValue("@LOGIN", password);
                    sqlCom.Parameters.AddWithValue("@DISPLAY_NAME", string.IsNullOrEmpty(displayName) ? DBNull.Value : displayName as object);
                    sqlCom.Parameters.AddWithValue("@DEPARTMENT", string.IsNullOrEmpty(department) ? DBNull.Value : department as object);
                    sqlCom.Parameters.AddWithValue("@POST", string.IsNullOrEmpty(post) ? DBNull.Value : post as object);
                    sqlCom.Parameters.AddWithValue("@NAME1", string.IsNullOrEmpty(name1) ? DBNull.Value : name1 as object);
                    sqlCom.Parameters.AddWithValue("@NAME2", string.IsNullOrEmpty(name2) ? DBNull.Value : name2 as object);
                    sqlCom.Parameters.AddWithValue("@NAME3", string.IsNullOrEmpty(name3) ? DBNull.Value : name3 as object);
                    sqlCom.Parameters.AddWithValue("@PWD", newPassword);
                    sqlCom.Parameters.AddWithValue("@PHONE", string.IsNullOrEmpty(phone) ? DBNull.Value : phone as object);
                    // @UNIQUE_VALUE ties the account to the caller's GUID;
                    // GenerateContractorsUsers passes the contractor row's UNIQUE_VALUE.
                    sqlCom.Parameters.AddWithValue("@UNIQUE_VALUE", guid);
                    sqlCom.ExecuteNonQuery();
                }
            }
            // The plain secret goes back only to the caller; the database receives the Guid
            // derived from it, not the secret itself.
            return secret;
        }

        public static void CreateSynonymForContractorsTable()
        {
            // Only DataSource and Database are read from the work connection. Both come from its
            // connection string, so the connection is never opened.
            var conWork = GetConnectionByMode(ConnectionMode.Work);

            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                sqlCon.Open();

                // Drops an existing D_CONTRACTOR synonym in the site database, then recreates it
                // with a four-part name pointing at the work database's dbo.D_CONTRACTOR. Both
                // names are bracket-escaped, so a database named a]b is written as [a]]b].
                string strSQL = string.Format("IF OBJECT_ID('D_CONTRACTOR') IS NOT NULL DROP SYNONYM D_CONTRACTOR " +
                                              " CREATE SYNONYM [dbo].[D_CONTRACTOR] FOR [{0}].[{1}].[dbo].[D_CONTRACTOR]", 
                                              EscapeIdentifier(conWork.DataSource), EscapeIdentifier(conWork.Database));

                // The drop and the create run as one batch; the drop is needed because CREATE
                // SYNONYM fails when the name already exists.
                using (var sqlCom = new SqlCommand(strSQL, sqlCon))
                    sqlCom.ExecuteNonQuery();
            }
        }

        public static void CreateSynonymForLogsTable()
        {
            // Pairs a synonym suffix with each estimate connection. Only their DataSource and
            // Database are read, so neither connection is opened.
            var connections = new Dictionary<string, SqlConnection>();

            connections.Add("WORK", GetConnectionByMode(ConnectionMode.Work));
            connections.Add("ACTIVE", GetConnectionByMode(ConnectionMode.Active));

            string last_db_name = string.Empty;
            string last_db_source = string.Empty;

            foreach (var entry in connections)
            {
                // Each entry is compared only with the one handled just before it. When the work
                // and active connections name the same server and database, only the first synonym
                // is recreated and the other is left as it was.
                if (entry.Value.Database == last_db_name && entry.Value.DataSource == last_db_source)
                    continue;

                last_db_name = entry.Value.Database;
                last_db_source = entry.Value.DataSource;

                using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
                {
                    // The synonym name is TABLES_LOG_WORK or TABLES_LOG_ACTIVE and comes from the
                    // fixed keys above, so it is inserted without the escaping applied to the
                    // server and database names.
                    string synonym_name = string.Format("TABLES_LOG_{0}", entry.Key);
                    sqlCon.Open();

                    string strSQL = string.Format("IF OBJECT_ID('{2}') IS NOT NULL DROP SYNONYM {2} " +
                                                  " CREATE SYNONYM [dbo].[{2}] FOR [{0}].[{1}].[dbo].[TABLES_LOG]", 
                                                  EscapeIdentifier(entry.Value.DataSource), EscapeIdentifier(entry.Value.Database), synonym_name);

                    using (var sqlCom = new SqlCommand(strSQL, sqlCon))
                        sqlCom.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Creates accounts for contractors that have none yet, collects each login and secret into
        /// a text report, and sends that report to the browser as a download.
        /// </summary>
        public static void GenerateContractorsUsers()
        {
            // считать настройки доступа к БД
            var connections = new[]
                                 {
                                     GetConnectionByMode(ConnectionMode.Active),
                                     GetConnectionByMode(ConnectionMode.Work)
                                 };
            
            // The synonym has to exist before the select below, whose FROM [D_CONTRACTOR] runs in
            // the site database and resolves through it to the work database's contractor table.
            CreateSynonymForContractorsTable();

            // временная папка вне сайта
            string pathCnt = Path.GetTempPath();

            // имя файла
            string keFileName = Guid.NewGuid().ToString() + @".passwords";

            // текст
            StringBuilder sb = new StringBuilder();

            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                // Picks contractors with a positive C_CONTRACTOR, GENERATED_USER_ID equal to 0 and
                // no D_USER_JOIN_SMETA row with their UNIQUE_VALUE, so contractors already joined
                // to a user are skipped.
                var sqlCom = new SqlCommand("SELECT * FROM [D_CONTRACTOR] C LEFT JOIN D_USER_JOIN_SMETA J ON (J.UNIQUE_VALUE=C.UNIQUE_VALUE) WHERE C.[C_CONTRACTOR] > 0 AND C.GENERATED_USER_ID=0 AND J.C_USER IS NULL", sqlCon);

                sb.AppendLine("Generate passwords start: " + DateTime.Now);
                // Requires a current HTTP request with a user; outside a request
                // HttpContext.Current is null and this line throws.
                sb.AppendLine("User login: " + HttpContext.Current.User.Identity.Name);
                sb.AppendLine("-----------------------------------------------------------------------------");

                sqlCon.Open();

                // GenerateContractorUser opens its own connection, so it can run while this reader
                // keeps the first connection busy.
                using (var sqlReader = sqlCom.ExecuteReader())
                    while (sqlReader.Read())
                    {
                        sb.AppendLine("Contractor: " + sqlReader["N_CONTRACTOR"].ToString());
                        string loginName = StringDecoder.ConvertToEng(sqlReader["N_CONTRACTOR"].ToString())
                                                        .Replace("\"", "").Replace(" ", "_").Replace("-", "").Replace("№", "");

                        sb.AppendLine(string.Format("Login: {0}", loginName));
                            
                        // N_CONTRACTOR is passed as both the login source and the display name.
                        // The login written above repeats the transliteration done inside
                        // GenerateContractorUser, so the two match only while both use the same
                        // chain of replacements.
                        string password = QueryesSql.GenerateContractorUser(sqlReader["N_CONTRACTOR"].ToString(),
                                                          sqlReader["N_CONTRACTOR"].ToString(),
                                                          sqlReader["DEPARTMENT"].ToString(),
                                                          sqlReader["POST"].ToString(),
                                                          sqlReader["SURNAME"].ToString(),
                                                          sqlReader["NAME"].ToString(),
                                                          sqlReader["PATRONYMIC"].ToString(),
                                                          sqlReader["PHONE"].ToString(),
                                                          (Guid)sqlReader["UNIQUE_VALUE"],
                                                          false);
                        sb.AppendLine(string.Format("Password: {0}", password));
                        sb.AppendLine("-----------------------------------------------------------------------------");
                    }
            }

            // The report is written to a GUID-named file in the system temp folder. AppendAllText
            // creates the file, and WritePasswords sends it and then deletes it.
            var passwordPath = Path.Combine(pathCnt, keFileName);
            File.AppendAllText(passwordPath, sb.ToString());
            WritePasswords(keFileName, passwordPath);
        }

        /// <summary>
        /// Streams a file as a download and ends the response. HttpResponse.End stops further
        /// processing of the request, so code after a call to this method does not run in the
        /// normal way.
        /// </summary>
        static void WritePasswords(string keFileName, string fullPath)
        {
            HttpContext.Current.Response.Clear();
            // The download name keeps the GUID and the .passwords extension; a GUID contains no
            // spaces, so the space replacement leaves the name unchanged.
            HttpContext.Current.Response.AddHeader("Content-Disposition", "attachment; filename=" + Path.GetFileNameWithoutExtension(keFileName).Replace(" ", HttpContext.Current.Server.HtmlDecode("&nbsp;")) + ".passwords");
            HttpContext.Current.Response.ContentType = "application/passwords";

            using (var fs = new FileStream(fullPath, FileMode.OpenOrCreate, FileAccess.Read))
            {
                int length;
                var lengthToRead = fs.Length;
                // The buffer is sized to the whole file, and the loop keeps reading until Read
                // returns 0, writing each chunk it gets to the response stream.
                var data = new byte[(int) lengthToRead];
                while ((length = fs.Read(data, 0, (int) lengthToRead)) > 0)
                    HttpContext.Current.Response.OutputStream.Write(data, 0, length);
            }

            try
            {
                // Delete failures are ignored; the finally block still ends the response.
                File.Delete(fullPath);
            }
            catch (Exception)
            { }
            finally { HttpContext.Current.Response.End(); }
        }

        /// <summary>
        /// Writes one log record. appIndex picks the database: 1 and any unlisted value use the
        /// site database, 2 the active one, and 3 or 4 the work one.
        /// </summary>
        public static void PushLogEvent(int tableIndex, int userIndex, int appIndex, int typeIndex, string url, string message)
        {
            string connection;
            switch (appIndex)
            {
                case 1:
                    connection = ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString;
                    break;
                case 2:
                    connection = ConfigurationManager.ConnectionStrings["SmetaActiveConnectionString"].ConnectionString;
                    break;
                case 3:
                    connection = ConfigurationManager.ConnectionStrings["SmetaWorkedConnectionString"].ConnectionString;
                    break;
                case 4:
                    connection = ConfigurationManager.ConnectionStrings["SmetaWorkedConnectionString"].ConnectionString;
                    break;
                default:
                    connection = ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString;
                    break;
            }

            using (var sqlCon = new SqlConnection(connection))
            {
                sqlCon.Open();
                using (var sqlCmd = new SqlCommand(SpecResSystemAction.pushLogEvent, sqlCon))
                {
                    sqlCmd.Parameters.Add(new SqlParameter("@C_APPLICATION", SqlDbType.Int));
                    // An appIndex of -1 is stored as 0. A tableIndex or userIndex of -1 becomes
                    // NULL, as does a null message or URL. For example, (-1, 7, -1, 2, null, "x")
                    // logs on the site database with C_APPLICATION 0, C_TABLE NULL, C_USER 7 and
                    // N_URL NULL.
                    sqlCmd.Parameters["@C_APPLICATION"].Value = appIndex == -1 ? 0 : appIndex;

                    sqlCmd.Parameters.Add(new SqlParameter("@C_TABLE", SqlDbType.Int));
                    sqlCmd.Parameters["@C_TABLE"].Value = tableIndex == -1 ? (object)DBNull.Value : tableIndex;

                    sqlCmd.Parameters.Add(new SqlParameter("@C_USER", SqlDbType.Int));
                    sqlCmd.Parameters["@C_USER"].Value = userIndex == -1 ? (object)DBNull.Value : userIndex;

                    sqlCmd.Parameters.Add(new SqlParameter("@C_TYPE", SqlDbType.Int));
                    // typeIndex has no sentinel and is stored as given.
                    sqlCmd.Parameters["@C_TYPE"].Value = typeIndex;

                    sqlCmd.Parameters.Add(new SqlParameter("@N_MESSAGE", SqlDbType.NText));
                    sqlCmd.Parameters["@N_MESSAGE"].Value = message ?? (object)DBNull.Value;

                    sqlCmd.Parameters.Add(new SqlParameter("@N_URL", SqlDbType.NText));
                    sqlCmd.Parameters["@N_URL"].Value = url ?? (object)DBNull.Value;

                    sqlCmd.ExecuteNonQuery();
                }
            }
        }

        public static void DeleteNewsLink(int newsId)
        {
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                sqlCon.Open();

                using (var sqlCom = new SqlCommand(ResourceQueryes.DeleteNewsLink, sqlCon))
                {
                    sqlCom.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                    sqlCom.Parameters["@lParam"].Value = newsId;

                    sqlCom.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Each call opens its own connection and inserts a single news and application pair.
        /// </summary>
        public static void AddNewsLink(int newsId, int applicationId)
        {
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                sqlCon.Open();

                using (var sqlCom = new SqlCommand(ResourceQueryes.InsertNewsLink, sqlCon))
                {
                    sqlCom.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                    sqlCom.Parameters["@lParam"].Value = newsId;

                    sqlCom.Parameters.Add(new SqlParameter("@rParam", SqlDbType.Int));
                    sqlCom.Parameters["@rParam"].Value = applicationId;

                    sqlCom.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Same shape as AddContractorLink, but it uses InsertEstimateLink to pair a user id with a
        /// GUID.
        /// </summary>
        public static void AddEstimateLink(int userId, Guid identifier)
        {
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                sqlCon.Open();

                using (var sqlCom = new SqlCommand(ResourceQueryes.InsertEstimateLink, sqlCon))
                {
                    sqlCom.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                    sqlCom.Parameters["@lParam"].Value = userId;

                    sqlCom.Parameters.Add(new SqlParameter("@rParam", SqlDbType.UniqueIdentifier));
                    sqlCom.Parameters["@rParam"].Value = identifier;

                    sqlCom.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Inserts one row per id over a single open connection, without a transaction, so a
        /// failure part-way leaves the earlier rows inserted.
        /// </summary>
        public static void AddObjectLink(int userId, List<object> identifier)
        {
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                sqlCon.Open();

                foreach (var id in identifier)
                using (var sqlCom = new SqlCommand(ResourceQueryes.InsertObjectLink, sqlCon))
                {
                    sqlCom.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                    sqlCom.Parameters["@lParam"].Value = userId;

                    sqlCom.Parameters.Add(new SqlParameter("@rParam", SqlDbType.UniqueIdentifier));
                    // Each element goes into a UniqueIdentifier parameter, so the list has to hold
                    // Guid values.
                    sqlCom.Parameters["@rParam"].Value = id;

                    sqlCom.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes one contractor link by its id through DeleteContractorLink on the site database.
        /// </summary>
        public static void DeleteContractorLink(int linkId)
        {
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                sqlCon.Open();

                using (var sqlCom = new SqlCommand(ResourceQueryes.DeleteContractorLink, sqlCon))
                {
                    sqlCom.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                    sqlCom.Parameters["@lParam"].Value = linkId;

                    sqlCom.ExecuteNonQuery();
                }
            }
        }

        public static void DeleteAllContractorLink(int userId)
        {
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                sqlCon.Open();

                using (var sqlCom = new SqlCommand(ResourceQueryes.DeleteAllContractorLink, sqlCon))
                {
                    sqlCom.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                    sqlCom.Parameters["@lParam"].Value = userId;

                    sqlCom.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes one estimate link by its id on the site database; errors propagate.
        /// </summary>
        public static void DeleteEstimateLink(int linkId)
        {
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                sqlCon.Open();

                using (var sqlCom = new SqlCommand(ResourceQueryes.DeleteEstimateLink, sqlCon))
                {
                    sqlCom.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                    sqlCom.Parameters["@lParam"].Value = linkId;

                    sqlCom.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Loads the history list, numbers its rows 1..n in read order, and uses that number as the
        /// primary key, so each row gets a key independent of the query's columns.
        /// </summary>
        public static DataTable SelectTempHistory()
        {
            DataTable dt;
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            using (var da = new SqlDataAdapter(SpecResSystemAction.selectAllHistory, sqlCon))
            {
                // Throws on query failure through the table-returning SelectQuery, carrying only
                // the message.
                dt = SelectQuery(sqlCon, da);
                // The new column is DBNull in every row until the loop fills it. It becomes the
                // key only after all rows are numbered, because a key column cannot hold nulls.
                dt.Columns.Add("INDEX", typeof(int));
            }

            int i = 1;

            foreach (DataRow row in dt.Rows)
            {
                row["INDEX"] = i++;
            }

            dt.PrimaryKey = new DataColumn[] { dt.Columns["INDEX"] };

            return dt;
        }

        /// <summary>
        /// Applies the same numbering scheme as SelectTempHistory to the news query.
        /// </summary>
        public static DataTable SelectNews()
        {
            DataTable dt;
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            using (var da = new SqlDataAdapter(ResourceQueryes.SelectNews, sqlCon))
            {
                dt = SelectQuery(sqlCon, da);
                dt.Columns.Add("INDEX", typeof(int));
            }

            int i = 1;

            foreach (DataRow row in dt.Rows)
            {
                row["INDEX"] = i++;
            }

            dt.PrimaryKey = new DataColumn[] { dt.Columns["INDEX"] };

            return dt;
        }

        /// <summary>
        /// Merges TABLES_LOG from the site and work databases into one table keyed by C_INDEX.
        /// </summary>
        public static DataTable SelectHistory()
        {
            #region Выборка данных из локальной таблицы
            DataTable local;
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            using (var da = new SqlDataAdapter("SELECT * FROM [TABLES_LOG]", sqlCon))
            {
                local = SelectQuery(sqlCon, da);
                local.Columns.Add("C_INDEX", typeof(int));
            }

            // The counter is shared with the work loop below, so the numbers run on across both
            // sources. For example, 3 local rows get 1 to 3 and 2 work rows then get 4 and 5,
            // which keeps the key unique.
            int i = 1;
 
            foreach (DataRow row in local.Rows)
            {
                row["C_INDEX"] = i++; 
            }
            #endregion

            #region Выборка данных из рабочей таблицы
            DataTable work;
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaWorkedConnectionString"].ConnectionString))
            {
                // The query text is the same as for the local read; only the connection string
                // differs.
                work = SelectQuery(sqlCon, new SqlDataAdapter("SELECT * FROM [TABLES_LOG]", sqlCon));
                work.Columns.Add("C_INDEX", typeof(int));
            }

            foreach (DataRow row in work.Rows)
            {
                row["C_INDEX"] = i++;
            }
            #endregion
           
            // Merge runs while no primary key is set, so every work row is appended; columns that
            // only the work table has are added to the local table.
            local.Merge(work);

            // The key is set only after merging, and it holds because the C_INDEX values do not
            // repeat.
            local.PrimaryKey = new DataColumn[] { local.Columns["C_INDEX"] };

            return local;
        }

        /// <summary>
        /// Returns the work database's contractors that the site database links to userId, each
        /// carrying the C_USER_JOIN_SMETA value from its site row.
        /// </summary>
        public static DataTable SelectExistContractor(int userId)
        {
            #region Выборка существующих подрядчиков из локальной БД
            DataTable getDT;
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            using (var da = new SqlDataAdapter(ResourceQueryes.SelectAllExistContractor, sqlCon))
            {
                da.SelectCommand.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                da.SelectCommand.Parameters["@lParam"].Value = userId;

                getDT = SelectQuery(sqlCon, da);
                // Keying the site rows by UNIQUE_VALUE enables Contains and Find below; duplicate
                // or null values in that column make this assignment throw.
                getDT.PrimaryKey = new DataColumn[] { getDT.Columns["UNIQUE_VALUE"] };
            }

            #endregion

            #region Выборка существующих подрядчиков из рабочей БД
            DataTable setDT;
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaWorkedConnectionString"].ConnectionString))
             setDT = SelectQuery(sqlCon, new SqlDataAdapter(ResourceQueryes.SelectAllContractor, sqlCon));

            // The new column starts empty in every work row and is filled only for the rows that
            // stay.
            setDT.Columns.Add("C_USER_JOIN_SMETA", typeof(int));
            #endregion

            // Iterates a copy of the rows because removing from a DataRowCollection while
            // enumerating it is not allowed.
            foreach (DataRow row in setDT.Rows.Cast<DataRow>().ToArray())
            {
                if (!getDT.Rows.Contains(row["UNIQUE_VALUE"]))
                {
                    setDT.Rows.Remove(row);
                    continue;
                }

                row.BeginEdit();
                // The value is read as a string and stored in an int column, so the DataRow
                // converts it back; for example, 42 becomes "42" and is stored as 42.
                row["C_USER_JOIN_SMETA"] = Convert.ToString(getDT.Rows.Find(row["UNIQUE_VALUE"])["C_USER_JOIN_SMETA"]);
                row.EndEdit();
            }

            return setDT;
        }

        /// <summary>
        /// Uses the same matching as SelectExistContractor, but against the user's linked estimates
        /// and the work database's contracts.
        /// </summary>
        public static DataTable SelectExistContract(int userId)
        {
            #region Выборка существующих договоров из локальной БД
            DataTable getDT;
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            using (var da = new SqlDataAdapter(ResourceQueryes.SelectAllExistEstimate, sqlCon))
            {
                da.SelectCommand.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                da.SelectCommand.Parameters["@lParam"].Value = userId;

                // Site rows are keyed by UNIQUE_VALUE so that each work contract can be looked up
                // with Contains and Find.
                getDT = SelectQuery(sqlCon, da);
                getDT.PrimaryKey = new DataColumn[] { getDT.Columns["UNIQUE_VALUE"] };
            }
            #endregion

            #region Выборка существующих договоров из рабочей БД
            DataTable setDT;
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaWorkedConnectionString"].ConnectionString))
            {
                setDT = SelectQuery(sqlCon, new SqlDataAdapter(ResourceQueryes.SelectAllContractEx, sqlCon));
                setDT.Columns.Add("C_USER_JOIN_SMETA", typeof(int));
            }
            #endregion

            // A snapshot of the rows again, so rows can be removed during the loop.
            foreach (DataRow row in setDT.Rows.Cast<DataRow>().ToArray())
            {
                if (!getDT.Rows.Contains(row["UNIQUE_VALUE"]))
                {
                    setDT.Rows.Remove(row);
                    continue;
                }

                row.BeginEdit();
                row["C_USER_JOIN_SMETA"] = Convert.ToString(getDT.Rows.Find(row["UNIQUE_VALUE"])["C_USER_JOIN_SMETA"]);
                row.EndEdit();
            }

            return setDT;
        }

        /// <summary>
        /// The inverse filter: returns the work database objects whose UNIQUE_VALUE does not yet
        /// appear in the site database, keyed by C_OBJECT.
        /// </summary>
        public static DataTable SelectExistObject()
        {
            #region Выборка существующих объектов из локальной БД

            DataTable getDT;
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            using (var da = new SqlDataAdapter(ResourceQueryes.SelectAllExistObject, sqlCon))
            {
                getDT = SelectQuery(sqlCon, da);
                // Uniqueness of UNIQUE_VALUE in the site result is needed for the key; duplicates
                // make this throw.
                getDT.PrimaryKey = new DataColumn[] { getDT.Columns["UNIQUE_VALUE"] };
            }

            #endregion

            #region Выборка существующих объектов из рабочей БД
            DataTable setDT;
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaWorkedConnectionString"].ConnectionString))
            setDT = SelectQuery(sqlCon, new SqlDataAdapter(ResourceQueryes.SelectAllObjectEx, sqlCon));
            #endregion

            foreach (DataRow row in setDT.Rows.Cast<DataRow>().ToArray())
            {
                if (getDT.Rows.Contains(row["UNIQUE_VALUE"])) setDT.Rows.Remove(row); // исключаем существующие
            }

            // Keying by C_OBJECT lets callers look an object up by id; the column has to be unique
            // and non-null among the remaining rows.
            setDT.PrimaryKey = new DataColumn[] { setDT.Columns["C_OBJECT"] };

            return setDT;
        }

        /// <summary>
        /// Keeps only the work database objects that the site database links to the given curator
        /// user. Unlike SelectExistContractor, it adds no column to the result.
        /// </summary>
        public static DataTable SelectKuratorObject(int userId)
        {
            #region Выборка существующих объектов по куратору из локальной БД

            DataTable getDT;
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            using (var da = new SqlDataAdapter(ResourceQueryes.SelectAllKuratorObject, sqlCon))
            {
                da.SelectCommand.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                da.SelectCommand.Parameters["@lParam"].Value = userId;

                getDT = SelectQuery(sqlCon, da);
                getDT.PrimaryKey = new DataColumn[] { getDT.Columns["UNIQUE_VALUE"] };
            }

            #endregion

            #region Выборка существующих объектов из рабочей БД
            DataTable setDT;
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaWorkedConnectionString"].ConnectionString))
                setDT = SelectQuery(sqlCon, new SqlDataAdapter(ResourceQueryes.SelectAllObjectEx, sqlCon));
            #endregion

            foreach (DataRow row in setDT.Rows.Cast<DataRow>().ToArray())
            {
                if (!getDT.Rows.Contains(row["UNIQUE_VALUE"])) setDT.Rows.Remove(row); // исключаем объекты без куратора
            }

            // Same C_OBJECT key as SelectExistObject, so callers can treat both results alike.
            setDT.PrimaryKey = new DataColumn[] { setDT.Columns["C_OBJECT"] };

            return setDT;
        }

        /// <summary>
        /// Deletes one link per GUID over a single open connection, with one command each and no
        /// transaction; a failure stops the loop and leaves earlier deletions in place.
        /// </summary>
        public static void DeleteKuratorObjectLink(List<object> guids)
        {
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                sqlCon.Open();

                foreach (var guid in guids)
                using (var sqlCmd = new SqlCommand(ResourceQueryes.DeleteKuratorObjectLink, sqlCon))
                {
                    sqlCmd.Parameters.Clear();
                    var param = sqlCmd.Parameters.Add("@lParam", SqlDbType.UniqueIdentifier);
                    param.Value = guid;
                    sqlCmd.ExecuteNonQuery();
                }
            }
        }


        /// <summary>
        /// Метод выборки отображаемого диапазона месяцев
        /// </summary>
        public static DataTable SelectMonthList(int beginMonth, int endMonth, int beginYear, int endYear)
        {
            DataTable dtSource;

            // The result is built in memory, with its own columns, rather than returned from a
            // query.
            var dtResult = new DataTable();

            string query = ResourceQueryes.SELECT_ALL_MONTH;
            // Month names come from SELECT_ALL_MONTH on the site model database, whose rows have
            // to cover the month numbers 1 to 12 in C_MONTH.
            var connection = GeneratorDbControls.GetConnectionSmetaDBModel();
            var da = GeneratorDbControls.GetDataAdapter(connection, query);

            // The returned error text is not read. After a failed query dtSource is empty, and the
            // first name lookup below throws.
            SelectQuery(connection, da, out dtSource);

            dtResult.Columns.Add("C_MONTH", typeof(int));
            dtResult.Columns.Add("N_MONTH", typeof(string));
            dtResult.Columns.Add("YEAR", typeof(int));
            dtResult.Columns.Add("MONTH_NUM", typeof(int));

            // counter becomes the C_MONTH of the result and grows only when a month is accepted,
            // so result rows are numbered 1..n without gaps whatever the source's own keys are.
            var counter = 1;
            
            // Walks every month of every year from beginYear to endYear and keeps those inside the
            // range. With beginMonth 11 and endMonth 2 over years Y and Y+1, the rows are months
            // 11 and 12 of Y, then 1 and 2 of Y+1, numbered 1 to 4.
            for (int year = beginYear; year <= endYear; year++)
            {
                for (int month = 1; month <= 12; month++)
                {
                    bool isAccept = false;

                    // First year of a multi-year range: months before beginMonth are skipped and
                    // the rest are kept.
                    if (year == beginYear && (beginYear != endYear))
                    {
                        if (month < beginMonth)
                            continue;
                        else
                        {
                            // Select returns the rows whose C_MONTH equals the month number;
                            // indexing [0] throws when none matches.
                            var monthName = dtSource.Select("C_MONTH = " + Convert.ToString(month))[0]["N_MONTH"];
                            dtResult.Rows.Add(counter, monthName, year, month);
                            isAccept = true;
                        }

                    }

                    // Years strictly between the first and last are kept whole.
                    if (year > beginYear && year < endYear)
                    {
                        var monthName = dtSource.Select("C_MONTH = " + Convert.ToString(month))[0]["N_MONTH"];
                        dtResult.Rows.Add(counter, monthName, year, month);
                        isAccept = true;
                    }

                    // Last year of a multi-year range: months after endMonth are skipped.
                    if (year == endYear && (beginYear != endYear))
                    {
                        if (month > endMonth)
                            continue;
                        else
                        {
                            var monthName = dtSource.Select("C_MONTH = " + Convert.ToString(month))[0]["N_MONTH"];
                            dtResult.Rows.Add(counter, monthName, year, month);
                            isAccept = true;
                        } 
                    }

                    // Single-year range: a month is kept only from beginMonth to endMonth
                    // inclusive, so beginMonth greater than endMonth yields no rows. A beginYear
                    // after endYear skips the loop and also yields none.
                    if (beginYear == endYear)
                    {
                        if (month >= beginMonth && month <= endMonth)
                        { 
                            var monthName = dtSource.Select("C_MONTH = " + Convert.ToString(month))[0]["N_MONTH"];
                            dtResult.Rows.Add(counter, monthName, year, month);
                            isAccept = true;
                        }
                    }
                    
                    // For any given year exactly one of the four branches can apply, so each month
                    // is added at most once and counted once.
                    if (isAccept)
                        counter++;
                }
            } 

            return dtResult;
        }

        /// <summary>
        /// Returns the work database's contractors whose UNIQUE_VALUE the site database does not
        /// list among its used contractors.
        /// </summary>
        public static DataTable SelectSuccessContractor(int userId)
        {
            DataTable getDT;
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                getDT = SelectQuery(sqlCon, new SqlDataAdapter(ResourceQueryes.SelectAllUsedContractors, sqlCon));
                getDT.PrimaryKey = new DataColumn[] { getDT.Columns["UNIQUE_VALUE"] };
            }

            DataTable setDT;
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaWorkedConnectionString"].ConnectionString))
                setDT = SelectQuery(sqlCon, new SqlDataAdapter(ResourceQueryes.SelectAllContractor, sqlCon));

            foreach (DataRow row in setDT.Rows.Cast<DataRow>().ToArray())
            {
                // Rows are removed through a snapshot, as in the other filters.
                if (getDT.Rows.Contains(row["UNIQUE_VALUE"])) setDT.Rows.Remove(row);
            }

            return setDT;
        }

        /// <summary>
        /// Writes the customer name to the active database. It returns true once the update has run
        /// and false on any exception, including a failure to open the connection.
        /// </summary>
        public static bool UpdateGlobalCustomer(string customerName)
        {
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaActiveConnectionString"].ConnectionString))
            {
                try
                {
                    sqlCon.Open();

                    using (var sqlCom = new SqlCommand(ResourceQueryes.updateGlobalCustomer, sqlCon))
                    {
                        sqlCom.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Text));
                        sqlCom.Parameters["@lParam"].Value = customerName;

                        sqlCom.ExecuteNonQuery();

                        return true;
                    }
                }
                catch (Exception) { return false; }
            }
        }

        /// <summary>
        /// Sets the active flag of one record in the site database. When newValue is 1, the erase
        /// query runs first and then the update, so the erase never runs after the record has been
        /// set.
        /// </summary>
        public static void SetSmetaActive(int index, int newValue)
        {
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                sqlCon.Open();

                using (var sqlCom = new SqlCommand(ResourceQueryes.ERASE_ALL_SMETA_ACTIVE_STATUS, sqlCon))
                {
                    if (newValue == 1) sqlCom.ExecuteNonQuery();

                    sqlCom.CommandText = ResourceQueryes.UPDATE_SMETA_ACTIVE_STATUS;
                    // Parameters are added only after the erase has run, so the erase executes
                    // with none; the same command object is then reused for the update.
                    sqlCom.Parameters.Add(new SqlParameter("@VALUE", SqlDbType.Int));
                    sqlCom.Parameters["@VALUE"].Value = newValue;
                    sqlCom.Parameters.Add(new SqlParameter("@INDEX", SqlDbType.Int));
                    sqlCom.Parameters["@INDEX"].Value = index;
                    sqlCom.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Same two-step sequence as SetSmetaActive, using the work-status queries.
        /// </summary>
        public static void SetSmetaWork(int index, int newValue)
        {
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                sqlCon.Open();

                using (var sqlCom = new SqlCommand(ResourceQueryes.ERASE_ALL_SMETA_WORK_STATUS, sqlCon))
                {
                    if (newValue == 1) sqlCom.ExecuteNonQuery();

                    sqlCom.CommandText = ResourceQueryes.UPDATE_SMETA_WORK_STATUS;
                    sqlCom.Parameters.Add(new SqlParameter("@VALUE", SqlDbType.Int));
                    sqlCom.Parameters["@VALUE"].Value = newValue;
                    sqlCom.Parameters.Add(new SqlParameter("@INDEX", SqlDbType.Int));
                    sqlCom.Parameters["@INDEX"].Value = index;
                    sqlCom.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Targets whatever database the builder names rather than a configured one. It binds
        /// C_MONTH, N_MONTH, YEAR and MONTH_NUM, the same four columns that SelectMonthList builds.
        /// </summary>
        public static void InsertMonth(SqlConnectionStringBuilder builder, int index, string title, int year, int number)
        {
            using (var sqlCon = new SqlConnection(builder.ConnectionString))
            {
                sqlCon.Open();

                using (var sqlCom = new SqlCommand(ResourceQueryes.INSERT_MONTH, sqlCon))
                {
                    sqlCom.Parameters.Add(new SqlParameter("@C_MONTH", SqlDbType.Int));
                    sqlCom.Parameters["@C_MONTH"].Value = index;
                    sqlCom.Parameters.Add(new SqlParameter("@N_MONTH", SqlDbType.VarChar));
                    sqlCom.Parameters["@N_MONTH"].Value = title;
                    sqlCom.Parameters.Add(new SqlParameter("@YEAR", SqlDbType.Int));
                    sqlCom.Parameters["@YEAR"].Value = year;
                    sqlCom.Parameters.Add(new SqlParameter("@MONTH_NUM", SqlDbType.Int));
                    sqlCom.Parameters["@MONTH_NUM"].Value = number;

                    sqlCom.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Reads the first row's first two cells as min and max. A failed query throws from
        /// SelectQuery and an empty result throws on Rows[0], so the outs are set only on success.
        /// </summary>
        public static void SelectRangeMonthIndex(SqlConnectionStringBuilder builder, out int min, out int max)
        {
            using (var sqlCon = new SqlConnection(builder.ConnectionString))
            {
                var sqlDa = GeneratorDbControls.GetDataAdapter(sqlCon, ResourceQueryes.SELECT_RANGE_MONTH_INDEX);
                var dt = SelectQuery(sqlCon, sqlDa);

                min = Convert.ToInt32(dt.Rows[0][0]);
                max = Convert.ToInt32(dt.Rows[0][1]);
            }
        }

        /// <summary>
        /// Runs INSERT_GENCONTRACT on the builder's database with a begin and an end month index.
        /// </summary>
        public static void InsertGenContract(SqlConnectionStringBuilder builder, int beginMonthIndex, int endMonthIndex)
        {
            using (var sqlCon = new SqlConnection(builder.ConnectionString))
            {
                sqlCon.Open();

                using (var sqlCom = new SqlCommand(ResourceQueryes.INSERT_GENCONTRACT, sqlCon))
                {
                    sqlCom.Parameters.Add(new SqlParameter("@C_MONTH_BEGIN", SqlDbType.Int));
                    sqlCom.Parameters["@C_MONTH_BEGIN"].Value = beginMonthIndex;
                    sqlCom.Parameters.Add(new SqlParameter("@C_MONTH_END", SqlDbType.VarChar));
                    sqlCom.Parameters["@C_MONTH_END"].Value = endMonthIndex;

                    sqlCom.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Runs INSERT_CONTRACT with no parameters on the builder's database.
        /// </summary>
        public static void InsertContract(SqlConnectionStringBuilder builder)
        {
            using (var sqlCon = new SqlConnection(builder.ConnectionString))
            {
                sqlCon.Open();

                using (var sqlCom = new SqlCommand(ResourceQueryes.INSERT_CONTRACT, sqlCon))
                {
                    sqlCom.ExecuteNonQuery();
                }
            }
            
        }

        /// <summary>
        /// Returns the users of one group from the site database; query failures throw.
        /// </summary>
        public static DataTable SelectAllUsersByGroup(int group)
        {
            DataTable dt;
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            using (var da = new SqlDataAdapter(ResourceQueryes.SelectAllUsersByGroup, sqlCon))
            {
                da.SelectCommand.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                da.SelectCommand.Parameters["@lParam"].Value = group;

                dt = SelectQuery(sqlCon, da);
            }

            return dt;
        }


        /// <summary>
        /// Метод проверки существования записи в таблице дат
        /// </summary> 
        public static bool SmetaMonthExists() 
        {
            // Defaults to true: only a first cell equal to 0 gives false, so an empty result
            // reports the months as existing.
            bool res = true;
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            using (var da = new SqlDataAdapter(ResourceQueryes.SELECT_MONTH_EXIST, sqlCon))
            {
                DataTable dt = SelectQuery(sqlCon, da);
                if (dt.Rows.Count > 0)
                    res = Convert.ToInt32(dt.Rows[0][0]) == 0 ? false : true;
            }
            return res;
        }

        /// <summary>
        /// Performs the same check against any database named by a connection string;
        /// FindArmDatabase keeps a database when the same query gives 0.
        /// </summary>
        public static bool SmetaMonthExists(string connectionString)
        {
            bool res = true;
            using (var sqlCon = new SqlConnection(connectionString))
            using (var da = new SqlDataAdapter(ResourceQueryes.SELECT_MONTH_EXIST, sqlCon))
            {
                DataTable dt = SelectQuery(sqlCon, da);
                if (dt.Rows.Count > 0)
                    res = Convert.ToInt32(dt.Rows[0][0]) == 0 ? false : true;
            }
            return res;
        }

        /// <summary>
        /// Returns -1 when the query gives no row; otherwise returns the first cell as an int, and
        /// a DBNull cell makes Convert.ToInt32 throw.
        /// </summary>
        public static int SelectNewsIdentCurrent()
        {
            // значение по умолчанию не верен
            int result = -1;

            // выборка текущего значения
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            using (var da = new SqlDataAdapter(ResourceQueryes.SelectNewsIdentCurrent, sqlCon))
            {
                DataTable dt = SelectQuery(sqlCon, da);
                if (dt.Rows.Count > 0)
                    result = Convert.ToInt32(dt.Rows[0][0]);
            }

            return result;
        }

        /// <summary>
        /// Reads from the active database through its connection string. It returns null when the
        /// region has no row and an empty string when the cell is DBNull.
        /// </summary>
        public static string SelectClimatZoneFromRegion(int regionIndex)
        {
            // значение по умолчанию не верен
            string result = null;

            // выборка текущего значения
            using (var sqlCon = new SqlConnection(GeneratorDbControls.ConnectionStringActive))
            using (var da = new SqlDataAdapter(ResourceQueryes.SelectClimatZoneFromRegion, sqlCon))
            {
                da.SelectCommand.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                da.SelectCommand.Parameters["@lParam"].Value = regionIndex;

                DataTable dt = SelectQuery(sqlCon, da);
                if (dt.Rows.Count > 0)
                    result = Convert.ToString(dt.Rows[0][0]);
            }

            return result;
        }

        /// <summary>
        /// Active database; -1 means the query returned no row.
        /// </summary>
        public static int GetMaxObjectIndex()
        {
            // значение по умолчанию не верен
            int result = -1;

            // выборка текущего значения
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaActiveConnectionString"].ConnectionString))
            using (var da = new SqlDataAdapter(ResourceQueryes.GetMaxObjectIndex, sqlCon))
            {
                DataTable dt = SelectQuery(sqlCon, da);
                if (dt.Rows.Count > 0)
                    result = Convert.ToInt32(dt.Rows[0][0]);
            }

            return result;
        }
        /// <summary>
        /// Same pattern as GetMaxObjectIndex, with the element query.
        /// </summary>
        public static int GetMaxElementIndex()
        {
            // значение по умолчанию не верен
            int result = -1;

            // выборка текущего значения
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaActiveConnectionString"].ConnectionString))
            using (var da = new SqlDataAdapter(ResourceQueryes.GetMaxElementIndex, sqlCon))
            {
                DataTable dt = SelectQuery(sqlCon, da);
                if (dt.Rows.Count > 0)
                    result = Convert.ToInt32(dt.Rows[0][0]);
            }

            return result;
        }
        /// <summary>
        /// Unlike Get_CustomerName, it reads the active database with getGlobalCustomerName and
        /// returns null instead of error text when no row exists.
        /// </summary>
        public static string GetGlobalCustomerName()
        {
            // значение по умолчанию не верен
            string result = null;

            // выборка текущего значения
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaActiveConnectionString"].ConnectionString))
            using (var da = new SqlDataAdapter(ResourceQueryes.getGlobalCustomerName, sqlCon))
            {
                DataTable dt = SelectQuery(sqlCon, da);
                if (dt.Rows.Count > 0)
                    result = Convert.ToString(dt.Rows[0][0]);
            }

            return result;
        }

        #region Методы авторизации

        /// <summary>
        /// Метод проверки существования учетной записи
        /// </summary>
        public static bool GetLoginExists(string login)
        {
            // True when SELECT_LOGIN_EXISTS returns any row for the login; query failures throw
            // rather than answer false.
            using (var connection = GeneratorDbControls.GetConnectionSmetaDBModel())
            using (var da = new SqlDataAdapter(ResourceQueryes.SELECT_LOGIN_EXISTS, connection))
            {
                da.SelectCommand.Parameters.Add(new SqlParameter("@lParam", SqlDbType.NVarChar));
                da.SelectCommand.Parameters["@lParam"].Value = login;
                DataTable dt = SelectQuery(connection, da);

                return dt.Rows.Count > 0;
            }
        }

        /// <summary>
        /// Метод проверки существования учетной записи. C недопуском пользователя по индексу.
        /// </summary>
        /// <param name="login">логин</param>
        /// <param name="userIndex">недопуск пользователя по индексу</param>
        public static bool GetLoginExistsWithOutUserIndex(string login, int userIndex)
        {
            // userIndex is passed as @rParam next to the login, and any returned row makes the
            // result true.
            using (var connection = GeneratorDbControls.GetConnectionSmetaDBModel())
            using (var da = new SqlDataAdapter(ResourceQueryes.SELECT_LOGIN_EXISTS_WITHOUT_USER_INDEX, connection))
            {
                da.SelectCommand.Parameters.Add(new SqlParameter("@lParam", SqlDbType.NVarChar));
                da.SelectCommand.Parameters["@lParam"].Value = login;

                da.SelectCommand.Parameters.Add(new SqlParameter("@rParam", SqlDbType.Int));
                da.SelectCommand.Parameters["@rParam"].Value = userIndex;
            
                DataTable dt = SelectQuery(connection, da);

                return dt.Rows.Count > 0;
            }
        }

        /// <summary>
        /// Matches the login and the password Guid in one query; a returned row means the pair
        /// matched.
        /// </summary>
        public static ArmAuthentification.AuthResult GetAccountAuth(string login, Guid password, out ArmUserInfo userInfo)
        {
            using (var connection = GeneratorDbControls.GetConnectionSmetaDBModel())
            using (var da = new SqlDataAdapter(ResourceQueryes.SELECT_ACCOUNT_AUTH, connection))
            {
                da.SelectCommand.Parameters.Add(new SqlParameter("@login", SqlDbType.NVarChar));
                da.SelectCommand.Parameters["@login"].Value = login;
            
                da.SelectCommand.Parameters.Add(new SqlParameter("@pwd", SqlDbType.UniqueIdentifier));
                da.SelectCommand.Parameters["@pwd"].Value = password;
            
                DataTable dt = SelectQuery(connection, da);
                if (dt.Rows.Count > 0)
                {
                    // User id, role and display name come from the matched row, while the login is
                    // the caller's value as given.
                    userInfo = new ArmUserInfo(
                        Convert.ToInt32(dt.Rows[0]["C_USER"]),
                        Convert.ToInt32(dt.Rows[0]["C_ROLE"]),
                        Convert.ToString(dt.Rows[0]["DISPLAY_NAME"]),
                        login);

                    // Auth info is updated for every matched account, disabled ones included,
                    // before ENABLED is checked.
                    QueryesSql.UpdateAuthInfo(login, true);

                    // ENABLED equal to 0 gives DisableAccount while userInfo is still filled, so
                    // callers have to check the result before using userInfo.
                    return Convert.ToInt32(dt.Rows[0]["ENABLED"]) == 0
                        ? ArmAuthentification.AuthResult.DisableAccount
                        : ArmAuthentification.AuthResult.Success;
                }

                // No match leaves userInfo null and returns AuthDeny without touching the auth
                // info.
                userInfo = null;
                return ArmAuthentification.AuthResult.AuthDeny;
            }
        }

        /// <summary>
        /// Метод обновления признаков пользователя - Дата последней авторизации и признак в сети
        /// </summary> 
        public static void UpdateAuthInfo(object login, bool isOnline)
        {
            // The connection is disposed at the end of the using block, which also closes it after
            // the procedure call.
            using(var sqlCon = GeneratorDbControls.GetConnectionSmetaDBModel())
            {
                var sqlCmd = new SqlCommand("PROC_UPDATE_AUTH_INFO", sqlCon)
                                 {
                                     CommandType = CommandType.StoredProcedure
                                 };
                // AddWithValue infers each parameter's type from the runtime value, so login is
                // sent as whatever type the caller passes.
                sqlCmd.Parameters.AddWithValue("@LOGIN", login);
                sqlCmd.Parameters.AddWithValue("@IS_ONLINE", isOnline);
                sqlCon.Open();
                sqlCmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Метод обновления отметки - Обработано/Не обработано
        /// </summary> 
        public static void UpdateMessageControl(Guid messageId, bool isOnControl)
        {
            // Works on the support database; the flag and the id are bound, and errors propagate.
            using (var sqlCon = GeneratorDbControls.GetConnectionSupport())
            {
                var sqlCmd = new SqlCommand("UPDATE D_MESSAGES SET IS_ON_CONTROL=@IS_ON_CONTROL WHERE MESSAGE_ID=@MESSAGE_ID", sqlCon);  
                sqlCmd.Parameters.AddWithValue("@IS_ON_CONTROL", isOnControl);
                sqlCmd.Parameters.AddWithValue("@MESSAGE_ID", messageId);
                sqlCon.Open();
                sqlCmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Метод обновления отметки - Проблема решена/Вопрос не решен
        /// </summary> 
        public static void UpdateMessageComplite(Guid messageId, bool isComplete)
        {
            // Same pattern as UpdateMessageControl, setting IS_COMPLETE instead of IS_ON_CONTROL.
            using (var sqlCon = GeneratorDbControls.GetConnectionSupport())
            {
                var sqlCmd = new SqlCommand("UPDATE D_MESSAGES SET IS_COMPLETE=@IS_COMPLETE WHERE MESSAGE_ID=@MESSAGE_ID", sqlCon);
                sqlCmd.Parameters.AddWithValue("@IS_COMPLETE", isComplete);
                sqlCmd.Parameters.AddWithValue("@MESSAGE_ID", messageId);
                sqlCon.Open();
                sqlCmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Метод обновления признаков для всех пользователей
        /// </summary> 
        public static void UpdateAuthInfoForAll()
        {
            // сбросить всем пользователям признак в сети
            using (var sqlCon = GeneratorDbControls.GetConnectionSmetaDBModel())
            {
                var sqlCmd = new SqlCommand("PROC_CLEAR_ALL_AUTH_INFO", sqlCon)
                                 {
                                     CommandType = CommandType.StoredProcedure
                                 };
                // The session time comes from the UpdateAuthInfoForAllTimeout app setting and is
                // passed to the procedure as a string.
                var param = ConfigurationManager.AppSettings["UpdateAuthInfoForAllTimeout"];
                sqlCmd.Parameters.AddWithValue("@sessionTime", param);
                sqlCon.Open();
                sqlCmd.ExecuteNonQuery();
            }
        }
        #endregion

        /// <summary>
        /// Метод вычисления максимального значения в поле с именем fieldName и таблицей tableName  
        /// </summary> 
        public static int GetMaxFieldValue(string fieldName, string tableName)
        {
            // -1 remains only if the query returns no row.
            int result = -1;

            // Only positive values count toward MAX, and ISNULL turns "none" into 1. For example,
            // values 0, 5 and 9 give 9; values 0 and -3 give 1; an empty table gives 1. Both names
            // are escaped before being bracketed.
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaActiveConnectionString"].ConnectionString))
            using (var da = new SqlDataAdapter("SELECT ISNULL((SELECT MAX([" + EscapeIdentifier(fieldName) + "]) FROM [" + EscapeIdentifier(tableName) + "] WHERE [" + EscapeIdentifier(fieldName) + "] > 0), 1)", sqlCon))
            {
                DataTable dt = SelectQuery(sqlCon, da);
                if (dt.Rows.Count > 0)
                    result = Convert.ToInt32(dt.Rows[0][0]);
            }
            return result;
        }

        /// <summary>
        /// Экранирование имени объекта БД для подстановки в квадратные скобки
        /// </summary>
        private static string EscapeIdentifier(string name)
        {
            // Doubling ']' keeps the name inside its brackets; for example, a]b becomes a]]b and
            // is written as [a]]b]. A null name becomes empty.
            return (name ?? string.Empty).Replace("]", "]]");
        }

        /// <summary>
        /// Returns the work database's contracts whose UNIQUE_VALUE is not listed among the site
        /// database's used estimates.
        /// </summary>
        public static DataTable SelectSuccessContract(int userId)
        {
            DataTable getDT;
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            {
                getDT = SelectQuery(sqlCon, new SqlDataAdapter(ResourceQueryes.SelectAllUsedEstimate, sqlCon));
                getDT.PrimaryKey = new DataColumn[] { getDT.Columns["UNIQUE_VALUE"] };
            }

            DataTable setDT;
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaWorkedConnectionString"].ConnectionString))
                setDT = SelectQuery(sqlCon, new SqlDataAdapter(ResourceQueryes.SelectAllContractEx, sqlCon));

            foreach (DataRow row in setDT.Rows.Cast<DataRow>().ToArray())
            {
                if (getDT.Rows.Contains(row["UNIQUE_VALUE"])) setDT.Rows.Remove(row);
            }

            return setDT;
        }

        public static bool ActionCreateNewDatabase(string templateFilename, string postfixName, string connectionString)
        {
            // указан путь до шаблона в параметрах приложения - этот вариант возможен, когда используется гипер-ссылка
            string templateName = ConfigurationManager.AppSettings["TemplateArmWebURL_ONLY_TEST"];

            // указан путь для восстановления из архива
            if (string.IsNullOrEmpty(templateName)) templateName = templateFilename;

            string initial = ConfigurationManager.AppSettings["initialCatalog"];
            // The catalog from initialCatalog is appended to the caller's string, as in
            // DeleteArmDatabase.
            var connection = connectionString + string.Format(";Initial Catalog={0};", initial);

            using (var sqlCon = new SqlConnection(connection))
            using (var sqlDa = new SqlDataAdapter(ResourceQueryes.ActionCreateNewDatabase, sqlCon))
            {
                // The procedure receives the database name and the chosen template, both as NText.
                sqlDa.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqlDa.SelectCommand.Parameters.Add(new SqlParameter("@DBName", SqlDbType.NText));
                sqlDa.SelectCommand.Parameters["@DBName"].Value = postfixName;

                sqlDa.SelectCommand.Parameters.Add(new SqlParameter("@DBtemplate", SqlDbType.NText));
                sqlDa.SelectCommand.Parameters["@DBtemplate"].Value = templateName;

                var ds = new DataSet();

                try
                {
                    // Fill is inside the try here, so connection or procedure errors also yield
                    // false; only a first cell equal to 1 gives true.
                    sqlDa.Fill(ds, "titles");

                    return Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 1;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Reads the CODE of one object from the active database. It returns null when no row
        /// matches and an empty string when CODE is DBNull.
        /// </summary>
        public static string GetObjectCode(int objectIndex)
        {
            using (var sqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaActiveConnectionString"].ConnectionString))
            using (var da = new SqlDataAdapter("SELECT [CODE] FROM [D_OBJECT] WHERE [C_OBJECT] = " + Convert.ToString(objectIndex), sqlCon))
            {
                DataTable dt = SelectQuery(sqlCon, da);
                if (dt.Rows.Count > 0)
                    return Convert.ToString(dt.Rows[0][0]);
            }
            return null;
        }

        /// <summary>
        /// Очищаем автомобили по журналу
        /// </summary>
        /// <param name="journalIndex"> ключ журнала</param>
        public static string ClearJournalVehicle (int journalIndex)
        {
            var query = ResourceQueryes.CLEAR_JOURNAL_VEHICLE;

            // Work database; returns empty text when the command ran and the exception message
            // otherwise.
            var sqlCon = GeneratorDbControls.GetConnectionWork();
            var command = GeneratorDbControls.GetCommand(sqlCon, query);
            GeneratorDbControls.SetParameter(command, "lParam", SqlDbType.Int, 0, journalIndex);

            return ExecuteCommand(sqlCon, command); 
        }

        /// <summary>
        /// Вставляем автомобили по журналу
        /// </summary>
        /// <param name="journalIndex"> ключ журнала</param>
        /// <param name="vehicleId"> ключ автомобиля</param>
        /// <param name="vehicleName"> наименование автомобиля</param>
        /// <param name="vehicleType"> тип автомобиля</param>
        public static string InsertJournalVehicle (int journalIndex, int vehicleId, string vehicleName, string vehicleType)
        {
            var query = ResourceQueryes.INSERT_JOURNAL_VEHICLE;

            // Same work-database command path as ClearJournalVehicle, with four bound values.
            var sqlCon = GeneratorDbControls.GetConnectionWork();
            var command = GeneratorDbControls.GetCommand(sqlCon, query);
            GeneratorDbControls.SetParameter(command, "C_JOURNAL",  SqlDbType.Int, 0, journalIndex);
            GeneratorDbControls.SetParameter(command, "VEHICLE_ID",  SqlDbType.Int, 0, vehicleId);
            GeneratorDbControls.SetParameter(command, "VEHICLE_NAME",  SqlDbType.NVarChar, 0, vehicleName);
            GeneratorDbControls.SetParameter(command, "VEHICLE_TYPE",  SqlDbType.NVarChar, 0, vehicleType);
            return   ExecuteCommand (sqlCon, command);
        }

        /// <summary>
        /// Выбираем автомобили по журналу
        /// </summary>
        /// <param name="journalIndex"> ключ журнала</param>
        /// <param name="dt"> запись автомобиля</param>
        public static string SelectJournalVehicle (out DataTable dt, int journalIndex)
        {
            var query = ResourceQueryes.SELECT_JOURNAL_VEHICLE;

            var sqlCon = GeneratorDbControls.GetConnectionWork();
            var sqlDa = GeneratorDbControls.GetDataAdapter(sqlCon, query);
            // Returns SelectQuery's error text, while dt holds the vehicle rows or an empty table.
            GeneratorDbControls.SetSelectParameter(sqlDa, "lParam", SqlDbType.Int, 0, journalIndex);
            return   SelectQuery(sqlCon, sqlDa, out dt);
        }
         
        /// <summary>
        /// Метод для удаления выбранных сообщений
        /// </summary>
        /// <param name="messagesIds">Строка с идентификаторами сообщений</param>
        public static string DeleteSelectedMessages(string messagesIds)
        {
            var query = ResourceQueryes.DeleteSelectedMessages;

            // Support database; the whole id list goes as one VarChar value, so splitting it is
            // left to the query text.
            var sqlCon = GeneratorDbControls.GetConnectionSupport();
            var command = GeneratorDbControls.GetCommand(sqlCon, query);
            GeneratorDbControls.SetParameter(command, "selectIds", SqlDbType.VarChar, 0, messagesIds);
            return ExecuteCommand(sqlCon, command);
        }


        /// <summary>
        /// Метод для изменения статуса "on_control"
        /// </summary>
        /// <param name="messagesIds">Строка с идентификаторами сообщений</param>
        public static string ControlSelectedMessages(string messagesIds)
        {
            var query = ResourceQueryes.ControlSelectedMessages;

            // Same single-string id list on the support database as DeleteSelectedMessages.
            var sqlCon = GeneratorDbControls.GetConnectionSupport();
            var command = GeneratorDbControls.GetCommand(sqlCon, query);
            GeneratorDbControls.SetParameter(command, "selectIds", SqlDbType.VarChar, 0, messagesIds);
            return ExecuteCommand(sqlCon, command);
        }

        /// <summary>
        /// Метод для изменения статуса "complete"
        /// </summary>
        /// <param name="messagesIds">Строка с идентификаторами сообщений</param>
        public static string CompleteSelectedMessages(string messagesIds)
        {
            var query = ResourceQueryes.CompleteSelectedMessages;

            // Same single-string id list on the support database as DeleteSelectedMessages.
            var sqlCon = GeneratorDbControls.GetConnectionSupport();
            var command = GeneratorDbControls.GetCommand(sqlCon, query);
            GeneratorDbControls.SetParameter(command, "selectIds", SqlDbType.VarChar, 0, messagesIds);
            return ExecuteCommand(sqlCon, command);
        }


        /// <summary>
        /// Метод привязки Объекта к Договору
        /// </summary>
        /// <param name="contractId">Код Договора</param>
        /// <param name="objectId">Код объекта</param>
        public static string BindObjectInContract(int contractId, int objectId)
        {
            var query = ResourceQueryes.BindObjectInContract;

            // Active database; binds CONTRACT_ID and OBJECT_ID and returns ExecuteCommand's error
            // text, which is empty on success.
            var sqlCon = GeneratorDbControls.GetConnectionActive();
            var command = GeneratorDbControls.GetCommand(sqlCon, query);
            GeneratorDbControls.SetParameter(command, "CONTRACT_ID", SqlDbType.Int, 0, contractId);
            GeneratorDbControls.SetParameter(command, "OBJECT_ID", SqlDbType.Int, 0, objectId);
            return ExecuteCommand(sqlCon, command);
        }
    }
}
