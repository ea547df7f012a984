/*
 * Static methods that run SQL texts stored in ResourceSpravQueries against one of two databases
 * and return either a filled DataTable or a command result. Every method follows the same path: it
 * takes the SQL text from the resource class, gets a connection from GeneratorDbControls
 * (GetConnectionActive or GetConnectionSmetaDBModel), wraps it in a data adapter for reads or a
 * command for writes, binds typed parameters by name, and hands off to SelectQuery,
 * SelectQueryActive or ExecuteCommand from QueryesSql. The string those helpers produce is
 * returned unchanged. The class keeps no state between calls. The user-options group has a read,
 * an existence check, an insert that fills defaults, and three single-column updates, all on the
 * SmetaDBModel connection. A nested enum holds numeric action codes.
 */
using System.Data;
using System.Data.SqlClient;
using System.Web;
using ArmSADIS.Classes;

namespace ArmSADIS.Classes
{
    /// <summary>
    /// Declares only static members and no fields. Whatever state a call depends on lives in the
    /// inherited QueryesSql helpers and in GeneratorDbControls, not here.
    /// </summary>
    public class QueriesSpravSql : QueryesSql
    {
        /// <summary>
        /// Коды действий с записями архива отчетов для журнала событий; -1 — не журналировать.
        /// </summary>
        public enum RightArrayIndex
        {
            /// <summary>
            /// The other codes are 2, 3 and 4, and no member has the value 0 or 1. So
            /// default(RightArrayIndex), which is 0, is not a named member.
            /// </summary>
            OszhDisplayContractItem = -1,
            OszhDeleteContractItem = 2,
            /// <summary>
            /// This member and OszhEditContractItemName share the value 3, so they are aliases.
            /// Comparisons cannot tell them apart. A switch cannot list both as separate cases,
            /// because that would be a duplicate case label. Enum.ToString on the value 3 returns
            /// one of the two names, and the language does not define which.
            /// </summary>
            OszhEditContractItem = 3,
            OszhEditContractItemName = 3,
            OszhAddContractItem = 4
        }

        #region CicloEditor

        /// <summary>
        /// Binds the two ints as WORKGROUPID and WORKID on the adapter's select command and returns
        /// the table through dt. View_Ciclics and Get_CiclicDetails take the same two ids and
        /// differ only in the resource query they run.
        /// </summary>
        public static string Get_Ciclics(int workGroupId, int workId, out DataTable dt)
        {
            string query = Resources.ResourceSpravQueries.CiclicsByWork;
            // Each method requests its own connection and passes it to SelectQuery together with
            // the adapter, so opening and closing it is left to that helper.
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            // Parameters are matched by name, so this string must be the placeholder name the
            // resource query uses. The size argument is 0 for every parameter in this class.
            GeneratorDbControls.SetSelectParameter(adapter, "WORKGROUPID", SqlDbType.Int, 0, workGroupId);
            GeneratorDbControls.SetSelectParameter(adapter, "WORKID", SqlDbType.Int, 0, workId);
            // The string from SelectQuery is passed back as is. dt is assigned only by that call.
            return SelectQuery(connection, adapter, out dt);
        }

        /// <summary>
        /// Same inputs and parameter names as Get_Ciclics, but it runs the ViewCiclics query, so
        /// the rows and columns can differ.
        /// </summary>
        public static string View_Ciclics(int workGroupId, int workId, out DataTable dt)
        {
            string query = Resources.ResourceSpravQueries.ViewCiclics;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            GeneratorDbControls.SetSelectParameter(adapter, "WORKGROUPID", SqlDbType.Int, 0, workGroupId);
            GeneratorDbControls.SetSelectParameter(adapter, "WORKID", SqlDbType.Int, 0, workId);
            return SelectQuery(connection, adapter, out dt);
        }

        
        /// <summary>
        /// Filters by a single cyclic id bound as CICLICID, rather than by the work group and work
        /// pair.
        /// </summary>
        public static string View_Ciclic(int ciclicId, out DataTable dt)
        {
            string query = Resources.ResourceSpravQueries.ViewCiclic;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            GeneratorDbControls.SetSelectParameter(adapter, "CICLICID", SqlDbType.Int, 0, ciclicId);
            return SelectQuery(connection, adapter, out dt);
        }

        /// <summary>
        /// Reads the month details for one cyclic id with no year filter. Get_CiclicDetailsByYear
        /// is the variant that also binds a year.
        /// </summary>
        public static string Get_CiclicDetailsMonth(int ciclicId, out DataTable dt)
        {
            string query = Resources.ResourceSpravQueries.CiclicDetailsMonth;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            GeneratorDbControls.SetSelectParameter(adapter, "CICLICID", SqlDbType.Int, 0, ciclicId);
            return SelectQuery(connection, adapter, out dt);
        }
        
        /// <summary>
        /// Adds YEAR as a plain int next to CICLICID. The year is passed to the query unchanged,
        /// with no range check here.
        /// </summary>
        public static string Get_CiclicDetailsByYear(int ciclicId, int year, out DataTable dt)
        {
            string query = Resources.ResourceSpravQueries.CiclicDetailsByYear;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            GeneratorDbControls.SetSelectParameter(adapter, "CICLICID", SqlDbType.Int, 0, ciclicId);
            GeneratorDbControls.SetSelectParameter(adapter, "YEAR", SqlDbType.Int, 0, year);
            return SelectQuery(connection, adapter, out dt);
        }

        /// <summary>
        /// The parameter names use different capitalisation from the sibling methods, but they are
        /// bound under the same WORKGROUPID and WORKID names.
        /// </summary>
        public static string Get_CiclicDetails(int WorkGroupID, int WorkID, out DataTable dt)
        {
            string query = Resources.ResourceSpravQueries.CiclicDetails;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            GeneratorDbControls.SetSelectParameter(adapter, "WORKGROUPID", SqlDbType.Int, 0, WorkGroupID);
            GeneratorDbControls.SetSelectParameter(adapter, "WORKID", SqlDbType.Int, 0, WorkID);
            return SelectQuery(connection, adapter, out dt);
        }

        /// <summary>
        /// Writes one value for a cyclic id and month id pair through ExecuteCommand. The argument
        /// mothId is bound under the name MONTHID. The double goes in as SqlDbType.Float, which is
        /// SQL Server's 8-byte float, so the full double precision reaches the database.
        /// </summary>
        public static string Insert_CiclicDetail(int ciclicId, int mothId, double ciclicValue)
        {
            string query = Resources.ResourceSpravQueries.CiclicDetailInsert;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlCommand command = GeneratorDbControls.GetCommand(connection, query);
            GeneratorDbControls.SetParameter(command, "CICLICID", SqlDbType.Int, 0, ciclicId);
            GeneratorDbControls.SetParameter(command, "MONTHID", SqlDbType.Int, 0, mothId);
            GeneratorDbControls.SetParameter(command, "CICLIC_VALUE", SqlDbType.Float, 0, ciclicValue);
            return ExecuteCommand(connection, command);
        }

        /// <summary>
        /// Takes the same three arguments, bound under the same names as Insert_CiclicDetail, so a
        /// caller can pick insert or update without reshaping its data. Which existing row changes
        /// is decided entirely by the CiclicDetailUpdate text.
        /// </summary>
        public static string Update_CiclicDetail(int ciclicId, int mothId, double ciclicValue)
        {
            string query = Resources.ResourceSpravQueries.CiclicDetailUpdate;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlCommand command = GeneratorDbControls.GetCommand(connection, query);
            GeneratorDbControls.SetParameter(command, "CICLICID", SqlDbType.Int, 0, ciclicId);
            GeneratorDbControls.SetParameter(command, "MONTHID", SqlDbType.Int, 0, mothId);
            GeneratorDbControls.SetParameter(command, "CICLIC_VALUE", SqlDbType.Float, 0, ciclicValue);
            return ExecuteCommand(connection, command);
        }

        /// <summary>
        /// Copies details from one cyclic id and year to a set of targets and another year. Source
        /// and destination years are separate ints, so a copy can move values from one year into a
        /// different one.
        /// </summary>
        public static string Copy_CiclicDetails(int sourceCiclicId, string destCiclicIds, int sourceYear, int destYear)
        {
            string query = Resources.ResourceSpravQueries.CiclicCopyDetails;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlCommand command = GeneratorDbControls.GetCommand(connection, query);
            GeneratorDbControls.SetParameter(command, "SOURCE_CICLIC_ID", SqlDbType.Int, 0, sourceCiclicId);
            // The destination ids travel as one VarChar string rather than a list. Splitting that
            // string into ids is left to the CiclicCopyDetails SQL, so its format must match what
            // that query expects.
            GeneratorDbControls.SetParameter(command, "DEST_CICLIC_IDS", SqlDbType.VarChar, 0, destCiclicIds);
            GeneratorDbControls.SetParameter(command, "SOURCE_YEAR", SqlDbType.Int, 0, sourceYear);
            GeneratorDbControls.SetParameter(command, "DEST_YEAR", SqlDbType.Int, 0, destYear);
            return ExecuteCommand(connection, command);
        }

        #endregion
        #region Contractors

        /// <summary>
        /// Unlike the cyclic methods above, this uses the SmetaDBModel connection. The guid is sent
        /// as VarChar text, not as a uniqueidentifier, so the query sees exactly the string the
        /// caller supplies.
        /// </summary>
        public static string Update_UserContractor(int userId, string guid)
        {
            string query = Resources.ResourceSpravQueries.Update_UserContractor;
            SqlConnection connection = GeneratorDbControls.GetConnectionSmetaDBModel();
            SqlCommand command = GeneratorDbControls.GetCommand(connection, query);
            GeneratorDbControls.SetParameter(command, "C_USER", SqlDbType.Int, 0, userId);
            GeneratorDbControls.SetParameter(command, "GUID", SqlDbType.VarChar, 0, guid);
            return ExecuteCommand(connection, command);
        }
        #endregion
        #region Справочники
        /// <summary>
        /// Справочник - Климатические зоны
        /// </summary>
        public static string Get_ClimatZoneKeys(out DataTable dt)
        {
            // Only the SQL text is handed to SelectQueryActive, and no parameter is bound, so the
            // whole reference list comes back.
            string query = Resources.ResourceSpravQueries.ClimatZoneKeys;
            return SelectQueryActive(query, out dt);
        }
        /// <summary>
        /// Справочник - Категории сложности
        /// </summary>
        public static string Get_ExplCatagoryKeys(out DataTable dt)
        {
            // Same shape as Get_ClimatZoneKeys, with no parameters and no filtering in C#. Only
            // the resource key differs.
            string query = Resources.ResourceSpravQueries.ExplCategoriesKeys;
            return SelectQueryActive(query, out dt);
        }

        /// <summary>
        /// Работы по группе работ
        /// </summary>
        /// <param name="workGroupId"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string Get_WorksByGroup(int workGroupId, out DataTable dt)
        {
            // Uses the WORKGROUPID spelling, the same as the cyclic readers.
            string query = Resources.ResourceSpravQueries.WorksByGroup;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            GeneratorDbControls.SetSelectParameter(adapter, "WORKGROUPID", SqlDbType.Int, 0, workGroupId);
            return SelectQuery(connection, adapter, out dt);
        }
        /// <summary>
        /// Ресурсные таблицы по работе - материалы
        /// </summary>
        /// <param name="workId"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string Get_WorkResMaterials(int workId, out DataTable dt)
        {
            // Binds WORK_ID with an underscore, whereas the cyclic readers bind WORKID. The four
            // resource-table readers (materials, machinists, mechanisms, workers) all use WORK_ID
            // and differ only in their query.
            string query = Resources.ResourceSpravQueries.WorkResMaterials;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            GeneratorDbControls.SetSelectParameter(adapter, "WORK_ID", SqlDbType.Int, 0, workId);
            return SelectQuery(connection, adapter, out dt);
        }
        /// <summary>
        /// Ресурсные таблицы по работе - машинисты
        /// </summary>
        /// <param name="workId"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string Get_WorkResMachinists(int workId, out DataTable dt)
        {
            // Same parameter and flow as Get_WorkResMaterials, running WorkResMachinists.
            string query = Resources.ResourceSpravQueries.WorkResMachinists;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            GeneratorDbControls.SetSelectParameter(adapter, "WORK_ID", SqlDbType.Int, 0, workId);
            return SelectQuery(connection, adapter, out dt);
        }
        /// <summary>
        /// Ресурсные таблицы по работе - механизмы
        /// </summary>
        /// <param name="workId"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string Get_WorkResMechanizms(int workId, out DataTable dt)
        {
            // Same parameter and flow as Get_WorkResMaterials, running WorkResMechanizms.
            string query = Resources.ResourceSpravQueries.WorkResMechanizms;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            GeneratorDbControls.SetSelectParameter(adapter, "WORK_ID", SqlDbType.Int, 0, workId);
            return SelectQuery(connection, adapter, out dt);
        }
        /// <summary>
        /// Ресурсные таблицы по работе - рабочие
        /// </summary>
        /// <param name="workId"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string Get_WorkResWorkers(int workId, out DataTable dt)
        {
            // Same parameter and flow as Get_WorkResMaterials, running WorkResWorkers.
            string query = Resources.ResourceSpravQueries.WorkResWorkers;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            GeneratorDbControls.SetSelectParameter(adapter, "WORK_ID", SqlDbType.Int, 0, workId);
            return SelectQuery(connection, adapter, out dt);
        }
        /// <summary>
        /// Справочник - Объекты для Мастера - Создание сметы - блокировка
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string Get_CreateBlockObject(out DataTable dt)
        {
            // No parameter is bound. The adapter is still built explicitly on the active
            // connection and passed to SelectQuery, instead of going through SelectQueryActive.
            string query = Resources.ResourceSpravQueries.CreateBlockObject;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            return SelectQuery(connection, adapter, out dt);
        }
        /// <summary>
        /// Справочник - Объекты по Ведомости стоимости работ
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string Get_DSObject(out DataTable dt)
        {
            // Parameterless read of the DSObjects query over the active connection.
            string query = Resources.ResourceSpravQueries.DSObjects;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            return SelectQuery(connection, adapter, out dt);
        }
        /// <summary>
        /// Справочник - Объекты - неиспользуемые
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string Get_DSNotUsedObjects(out DataTable dt)
        {
            // Parameterless read of DSNotUsedObjects. Which objects count as unused is decided by
            // that SQL, not here.
            string query = Resources.ResourceSpravQueries.DSNotUsedObjects;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            return SelectQuery(connection, adapter, out dt);
        }
        /// <summary>
        /// Справочник - Подрядчики
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string Get_Contractors(out DataTable dt)
        {
            // Parameterless read of the Contractors query.
            string query = Resources.ResourceSpravQueries.Contractors;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            return SelectQuery(connection, adapter, out dt);
        }
        /// <summary>
        /// Справочник - Объекты/Подрядчики
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string Get_PlaceObjByContractContractors(out DataTable dt)
        {
            // The first of several parameterless PlaceObjByContract readers. Each one differs only
            // in the resource key it loads, so the shape of its table is set by that query.
            string query = Resources.ResourceSpravQueries.PlaceObjByContractContractors;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            return SelectQuery(connection, adapter, out dt);
        }
        /// <summary>
        /// Справочник - Объекты/Генеральные подрядчики для построения дерева
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string Get_PlaceObjByContractGenContractors(out DataTable dt)
        {
            // Its summary matches the next method's word for word. However, this one runs
            // PlaceObjByContractGenContractors and the next runs PlaceObjByContractGenContracts.
            string query = Resources.ResourceSpravQueries.PlaceObjByContractGenContractors;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            return SelectQuery(connection, adapter, out dt);
        }
        /// <summary>
        /// Справочник - Объекты/Генеральные подрядчики для построения дерева
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string Get_PlaceObjByContractGenContracts(out DataTable dt)
        {
            // Runs PlaceObjByContractGenContracts, a separate resource key from the GenContractors
            // query above.
            string query = Resources.ResourceSpravQueries.PlaceObjByContractGenContracts;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            return SelectQuery(connection, adapter, out dt);
        }
        /// <summary>
        /// Справочник - Объекты/Подрядчики - данные для заполнения таблицы
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string Get_PlaceObjByContractListContractors(out DataTable dt)
        {
            // Table-data counterpart that runs PlaceObjByContractListContractors, again with no
            // parameters.
            string query = Resources.ResourceSpravQueries.PlaceObjByContractListContractors;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            return SelectQuery(connection, adapter, out dt);
        }
        /// <summary>
        /// Справочник - Объекты/Генеральные подрядчики - данные для заполнения таблицы
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string Get_PlaceObjByContractListGenContractors(out DataTable dt)
        {
            // Runs PlaceObjByContractListGenContractors. It shares its summary text with the next
            // method, but the query differs.
            string query = Resources.ResourceSpravQueries.PlaceObjByContractListGenContractors;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            return SelectQuery(connection, adapter, out dt);
        }
        /// <summary>
        /// Справочник - Объекты/Генеральные подрядчики - данные для заполнения таблицы
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string Get_PlaceObjByContractListGenContracts(out DataTable dt)
        {
            // Runs PlaceObjByContractListGenContracts, with no parameters.
            string query = Resources.ResourceSpravQueries.PlaceObjByContractListGenContracts;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            return SelectQuery(connection, adapter, out dt);
        }
        /// <summary>
        /// Справочник - Объекты/контрактты
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string Get_PlaceObjByContractAllObjects(out DataTable dt)
        {
            // Runs PlaceObjByContractAllObjects, with no filter bound.
            string query = Resources.ResourceSpravQueries.PlaceObjByContractAllObjects;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            return SelectQuery(connection, adapter, out dt);
        }
        /// <summary>
        /// Справочник - Генеральные подрядчики
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string Get_GenContracts(out DataTable dt)
        {
            // Runs the GenContracts query, with no parameters.
            string query = Resources.ResourceSpravQueries.GenContracts;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            return SelectQuery(connection, adapter, out dt);
        }
        /// <summary>
        /// Справочник - Дорожные объекты / Объекты по региону
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string Get_ObjectElementsRoads(out DataTable dt, int regionId)
        {
            // Unlike the other readers, the out table comes first and the id second. Positional
            // calls must follow this order. regionId is bound as REGIONID.
            string query = Resources.ResourceSpravQueries.ObjectElementsRoads;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            GeneratorDbControls.SetSelectParameter(adapter, "REGIONID", SqlDbType.Int, 0, regionId);
            return SelectQuery(connection, adapter, out dt);
        }
        /// <summary>
        /// Справочник - Объекты ДС / Объекты по объекту
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string Get_ObjectElementsElements(out DataTable dt, int objectId)
        {
            // Binds OBJECTID, the same parameter name that Get_RoadObjectsElements uses. The two
            // methods differ only in which resource query reads the elements.
            string query = Resources.ResourceSpravQueries.ObjectElementsElements;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            GeneratorDbControls.SetSelectParameter(adapter, "OBJECTID", SqlDbType.Int, 0, objectId);
            return SelectQuery(connection, adapter, out dt);
        }
        /// <summary>
        /// объекты по дорожному объекту
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string Get_RoadObjectsElements(out DataTable dt, int objectId)
        {
            // Same OBJECTID binding as Get_ObjectElementsElements, but it runs the
            // RoadObjectsElements query.
            string query = Resources.ResourceSpravQueries.RoadObjectsElements;
            SqlConnection connection = GeneratorDbControls.GetConnectionActive();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            GeneratorDbControls.SetSelectParameter(adapter, "OBJECTID", SqlDbType.Int, 0, objectId);
            return SelectQuery(connection, adapter, out dt);
        }
        /// <summary>
        /// get параметры по пользователю
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetUserOptions(out DataTable dt, int userIndex)
        {
            string query = Resources.ResourceSpravQueries.Get_UserOptions;
            // Options are read from SmetaDBModel, and the existence check below reads through the
            // same connection, so both reach the same options table and the two agree.
            SqlConnection connection = GeneratorDbControls.GetConnectionSmetaDBModel();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            // The argument is named userIndex here, but it is bound to the same lParam name that
            // GetExistUserOptions uses for its userId.
            GeneratorDbControls.SetSelectParameter(adapter, "lParam", SqlDbType.Int, 0, userIndex);
            return SelectQuery(connection, adapter, out dt);
        }
        /// <summary>
        /// проверяет существсют ли параметры для пользователя
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static bool GetExistUserOptions(int userId)
        {
            string query = Resources.ResourceSpravQueries.Get_ExistUserOptions;
            SqlConnection connection = GeneratorDbControls.GetConnectionSmetaDBModel();
            SqlDataAdapter adapter = GeneratorDbControls.GetDataAdapter(connection, query);
            // The user id is bound under the generic name lParam rather than C_USER, which the
            // insert and update methods use.
            GeneratorDbControls.SetSelectParameter(adapter, "lParam", SqlDbType.Int, 0, userId);
            DataTable dt;
            // The string SelectQuery returns is discarded. The answer depends only on how many
            // rows dt holds after the call.
            SelectQuery(connection, adapter, out dt);
            // Returns true for one or more rows and false for none. For example, two rows for the
            // same user still give true.
            return (dt.Rows.Count > 0 ? true : false);
        }
        /// <summary>
        /// добавляем параметры
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="typeObject"></param>
        /// <returns></returns>
        public static string InsertUserOptions(int userId, int typeObject, int gridRowCount)
        {
            // -1 means no choice and becomes type 1. Any other value, including 0 or -2, is stored
            // unchanged. For example, InsertUserOptions(7, -1, 25) stores TYPE_OBJECT 1 and
            // GRID_ROW_COUNT 25.
            int type = (typeObject == -1 ? 1 : typeObject);
            // The same -1 default rule applies to the row count, which becomes 10. A call with (7,
            // 3, -1) stores type 3 and 10 rows.
            int row = (gridRowCount == -1 ? 10 : gridRowCount);
            string query = Resources.ResourceSpravQueries.Insert_UserOptions;
            SqlConnection connection = GeneratorDbControls.GetConnectionSmetaDBModel();
            SqlCommand command = GeneratorDbControls.GetCommand(connection, query);
            GeneratorDbControls.SetParameter(command, "C_USER", SqlDbType.Int, 0, userId);
            GeneratorDbControls.SetParameter(command, "TYPE_OBJECT", SqlDbType.Int, 0, type);
            GeneratorDbControls.SetParameter(command, "GRID_ROW_COUNT", SqlDbType.Int, 0, row);
            return ExecuteCommand(connection, command);
        }
        /// <summary>
        /// обновляем typeObject
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="typeObject"></param>
        /// <returns></returns>
        public static string UpdateUserOptionsObjectType(int userId, int typeObject)
        {
            // No default is applied here: a typeObject of -1 is written as -1, unlike in
            // InsertUserOptions.
            string query = Resources.ResourceSpravQueries.Update_UserOptionsObjectType;
            SqlConnection connection = GeneratorDbControls.GetConnectionSmetaDBModel();
            SqlCommand command = GeneratorDbControls.GetCommand(connection, query);
            GeneratorDbControls.SetParameter(command, "C_USER", SqlDbType.Int, 0, userId);
            GeneratorDbControls.SetParameter(command, "TYPE_OBJECT", SqlDbType.Int, 0, typeObject);
            return ExecuteCommand(connection, command);
        }
        /// <summary>
        /// обновляем GridRowCount
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="gridRowCount"></param>
        /// <returns></returns>
        public static string UpdateUserOptionsGridRowCount(int userId, int gridRowCount)
        {
            // Writes gridRowCount as given. A -1 is not turned into 10 as it is on insert.
            string query = Resources.ResourceSpravQueries.Update_UserOptionsGridRowCount;
            SqlConnection connection = GeneratorDbControls.GetConnectionSmetaDBModel();
            SqlCommand command = GeneratorDbControls.GetCommand(connection, query);
            GeneratorDbControls.SetParameter(command, "C_USER", SqlDbType.Int, 0, userId);
            GeneratorDbControls.SetParameter(command, "GRID_ROW_COUNT", SqlDbType.Int, 0, gridRowCount);
            return ExecuteCommand(connection, command);
        }

        /// <summary>
        /// обновляем GridDaysCount
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="gridDaysCount"></param>
        /// <returns></returns>
        public static string UpdateUserOptionsGridDaysCount(int userId, int gridDaysCount)
        {
            // Writes only GRID_DAYS_COUNT. InsertUserOptions binds no days value, so a freshly
            // inserted row gets whatever the Insert_UserOptions SQL supplies for it.
            string query = Resources.ResourceSpravQueries.Update_UserOptionsGridDaysCount;
            SqlConnection connection = GeneratorDbControls.GetConnectionSmetaDBModel();
            SqlCommand command = GeneratorDbControls.GetCommand(connection, query);
            GeneratorDbControls.SetParameter(command, "C_USER", SqlDbType.Int, 0, userId);
            GeneratorDbControls.SetParameter(command, "GRID_DAYS_COUNT", SqlDbType.Int, 0, gridDaysCount);
            return ExecuteCommand(connection, command);
        }

        #endregion
    }
}
