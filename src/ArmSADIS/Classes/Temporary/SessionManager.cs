/*
 * Stores and reads per-user state in the ASP.NET session under the string keys declared below.
 * This covers the signed-in user and role, the super-admin flag, contractor, Kurator and contract
 * choices, the journal period, grid options and Smeta settings. Methods that take a Page use that
 * page's session, and the static properties use HttpContext.Current.Session, so both forms share
 * the same values within a request. SetUserInfo fills the user, index, super-admin and application
 * keys that later getters read. ApplicationOptions.Import and SmetaOptions.Import preload their
 * groups from the database.
 */
using ArmSADIS.Classes.Temporary;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using Tallaza.ArmSADIS.Core;

namespace ArmSADIS.Classes.Temporary
{
    public static class SessionManager
    {
        /// <summary>
        /// Each getter and setter pair must use the same constant. The stored string is the real
        /// key, not the constant's name: USER_JOURNAL_BEG_DATE, for example, is stored as
        /// "USER_JOURNAL_START_DATE".
        /// </summary>
        public const string CURRENT_USER_INDEX = "CurrentUserIndex";
        public const string USER_IS_SUPER_ADMIN = "USER_IS_SUPER_ADMIN";
        public const string GLOBAL_TABLE_INDEX = "GlobalTableIndex";
        public const string CURRENT_APP_INDEX = "ApplicationId";
        public const string CURRENT_USER_INFO = "CURRENT_USER_INFO";


        public const string USER_CONTRACTOR_ID = "USER_CONTRACTOR_ID";
        public const string USER_CONTRACTOR_NAME = "USER_CONTRACTOR_NAME";
        public const string USER_GENERAL_CONTRACTOR_ID = "USER_GENERAL_CONTRACTOR_ID";
        public const string USER_GENERAL_CONTRACTOR_NAME = "USER_GENERAL_CONTRACTOR_NAME";
        public const string KURATOR_ID = "KURATOR_ID";
        public const string KURATOR_EXPRESSION = "KURATOR_EXPRESSION";
        public const string KURATOR_NAME = "KURATOR_NAME";
        public const string SELECTED_CONTRACT_INFO = "SELECTED_CONTRACT_INFO";
        public const string CONTRACT_ID = "CONTRACT_ID";

        public const string JOURNAL_ID = "JOURNAL_ID";
        public const string USER_COMMENT_JOURNAL_ID = "USER_COMMENT_JOURNAL_ID";
        public const string USER_JOURNAL_BEG_DATE = "USER_JOURNAL_START_DATE";
        public const string USER_JOURNAL_END_DATE = "USER_JOURNAL_END_DATE";

        public const string USER_JOURNAL_SELECT_PERIOD = "USER_JOURNAL_SELECT_PERIOD";

        /// <summary>
        /// Holds the display texts of the chosen contract, stored as one object under
        /// SELECTED_CONTRACT_INFO through the SelectedContractInfo property.
        /// </summary>
        public class SelectedContractInfoModel
        {
            public string ContractorName { get; set; }
            public string BlockName { get; set; }
            public string GeneralContractorName { get; set; }
            public string GenContractName { get; set; }
        }

        /// <summary>
        /// Returns the index saved by SetUserInfo, or -1 when none is stored. Because it reads
        /// through SessionOf, it still works for a page whose session was read once during its
        /// request.
        /// </summary>
        public static int GetUserIndex( Page page )
        {
            var session = SessionOf( page );
            return session[CURRENT_USER_INDEX] != null ? Convert.ToInt32( session[CURRENT_USER_INDEX] ) : -1;
        }

        // Report threads keep reading the page's session after the request has ended; Mono's Page.Session
        // throws then, so the session seen during the request is remembered per page.
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Page, System.Web.SessionState.HttpSessionState> pageSessions =
            new System.Runtime.CompilerServices.ConditionalWeakTable<Page, System.Web.SessionState.HttpSessionState>();

        /// <summary>
        /// Returns page.Session and records it for the page. If reading page.Session throws
        /// HttpException, it returns the recorded session instead, and it rethrows when the page
        /// was never read successfully. At least one call must therefore happen while the request
        /// is live.
        /// </summary>
        private static System.Web.SessionState.HttpSessionState SessionOf( Page page )
        {
            System.Web.SessionState.HttpSessionState session;
            try
            {
                session = page.Session;
            }
            catch ( HttpException )
            {
                if ( pageSessions.TryGetValue( page, out session ) ) return session;
                throw;
            }
            // ConditionalWeakTable.Add throws on an existing key, so the old entry is removed
            // first, and the lock keeps that remove-and-add pair from interleaving between
            // threads. The entry lives only as long as the page object does.
            lock ( pageSessions ) { pageSessions.Remove( page ); pageSessions.Add( page, session ); }
            return session;
        }

        /// <summary>
        /// Reports a conflict when no user is signed in or when the user's RoleIndex differs from
        /// the application's description converted to an int. For example, RoleIndex 2 with a
        /// description of "2" gives false, and RoleIndex 3 with that description gives true.
        /// </summary>
        public static bool IsConflict( Page page, ArmAuthentification.Application application )
        {
            var result = false;

            // Reads page.Session directly rather than through SessionOf, so this check needs the
            // live request.
            if ( page.Session[CURRENT_USER_INFO] == null )
            {
                result = true;
            }
            else
            {
                var user = (ArmUserInfo)page.Session[CURRENT_USER_INFO];

                if ( user.RoleIndex != Convert.ToInt32( application.ToDescription() ) ) result = true;
            }

            return result;
        }

        /// <summary>
        /// The value must not be null: it is stored first and then dereferenced, so a null user
        /// throws after CURRENT_USER_INFO has already been overwritten.
        /// </summary>
        public static void SetUserInfo( Page page, ArmUserInfo value )
        {
            page.Session[CURRENT_USER_INFO] = value;
            page.Session[CURRENT_USER_INDEX] = value.UserIndex;
            // Only SUPER_USER_KEY stores 1. Any other user stores null, which the super-admin
            // checks read as false.
            page.Session[USER_IS_SUPER_ADMIN] = ( value.UserIndex == ArmAuthentification.SUPER_USER_KEY ? 1 : (int?)null );
            // The role index doubles as the application id that ApplicationId and GetApplicationId
            // read back.
            page.Session[CURRENT_APP_INDEX] = value.RoleIndex;
        }

        /// <summary>
        /// Не обязательно выводить данный параметр как функцию Page.
        /// </summary>
        [Obsolete("Не обязательно выводить данный параметр как функцию Page. Орлов")]
        public static ArmUserInfo GetUserInfo( Page page )
        {
            // Returns null when nothing is stored; a non-null value of another type throws
            // InvalidCastException.
            return (ArmUserInfo)page.Session[CURRENT_USER_INFO];

        }

        /// <summary>
        /// Не обязательно выводить данный параметр как функцию Page.
        /// </summary>
        [Obsolete("Не обязательно выводить данный параметр как функцию Page. Орлов")]
        public static int GetApplicationId( Page page )
        {
            // Reads through SessionOf like GetUserIndex. A missing value converts to 0 here,
            // whereas the ApplicationId property gives -1.
            return Convert.ToInt32( SessionOf( page )[CURRENT_APP_INDEX] );
        }

        public static int ApplicationId
        {
            get
            {
                var result = HttpContext.Current.Session[CURRENT_APP_INDEX];

                // Returns -1 when nothing is stored. The setter writes the same key that
                // SetUserInfo fills from RoleIndex.
                return result != null ? Convert.ToInt32( result ) : -1;
            }
            set { HttpContext.Current.Session[CURRENT_APP_INDEX] = value; }
        }

        public static string GetUserName()
        {
            // Checks HttpContext.Current first, so this returns an empty string outside a request
            // as well as when nobody is signed in.
            if(HttpContext.Current != null && HttpContext.Current.Session[CURRENT_USER_INFO] != null)
                return ((ArmUserInfo) HttpContext.Current.Session[CURRENT_USER_INFO]).DisplayName;
            
            return string.Empty;
        }

        /// <summary>
        /// Не обязательно выводить данный параметр как функцию Page.
        /// </summary>
        [Obsolete("Не обязательно выводить данный параметр как функцию Page. Орлов")]
        public static bool UserIsSuperAdmin( Page page )
        {
            // True whenever the key holds any non-null value; the shown writers store only 1 or
            // null.
            return ( page.Session[USER_IS_SUPER_ADMIN] != null ? ( 1 == 1 ) : ( 1 == 0 ) );
        }

        public static bool UserIsSuperAdminProp
        {
            get { return ( HttpContext.Current.Session[USER_IS_SUPER_ADMIN] != null ? ( 1 == 1 ) : ( 1 == 0 ) ); }
            // false stores null rather than 0, because the getters test only for presence, and a
            // stored 0 would read as true.
            set { HttpContext.Current.Session[USER_IS_SUPER_ADMIN] = ( value ? 1 : (int?)null ); }
        }

        public static void SetGlobalTableIndex( Page page, int value )
        {
            page.Session[GLOBAL_TABLE_INDEX] = value;
        }

        public static int GetGlobalTableIndex( Page page )
        {
            // -1 marks an absent value so callers can tell "unset" from a real id. The contractor,
            // general contractor and Kurator id getters below follow the same rule.
            return page.Session[GLOBAL_TABLE_INDEX] != null ? Convert.ToInt32( page.Session[GLOBAL_TABLE_INDEX] ) : -1;
        }

        public static void SetUserContractorId( Page page, int value )
        {
            page.Session[USER_CONTRACTOR_ID] = value;
        }

        public static int GetUserContractorId( Page page )
        {
            return page.Session[USER_CONTRACTOR_ID] != null ? Convert.ToInt32( page.Session[USER_CONTRACTOR_ID] ) : -1;
        }

        public static void SetUserGeneralContractorId( Page page, int value )
        {
            page.Session[USER_GENERAL_CONTRACTOR_ID] = value;
        }

        public static int GetUserGeneralContractorId( Page page )
        {
            return page.Session[USER_GENERAL_CONTRACTOR_ID] != null
                ? Convert.ToInt32( page.Session[USER_GENERAL_CONTRACTOR_ID] )
                : -1;
        }
        public static void SetUserContractorName( Page page, string value )
        {
            page.Session[USER_CONTRACTOR_NAME] = value;
        }

        public static string GetUserContractorName( Page page )
        {
            // A missing name reads as the placeholder "(Не определено)" rather than null, and so
            // does the general contractor name below.
            return page.Session[USER_CONTRACTOR_NAME] != null
                ? Convert.ToString( page.Session[USER_CONTRACTOR_NAME] )
                : "(Не определено)";
        }

        public static void SetUserGeneralContractorName( Page page, string value )
        {
            page.Session[USER_GENERAL_CONTRACTOR_NAME] = value;
        }

        public static string GetUserGeneralContractorName( Page page )
        {
            return page.Session[USER_GENERAL_CONTRACTOR_NAME] != null
                ? Convert.ToString( page.Session[USER_GENERAL_CONTRACTOR_NAME] )
                : "(Не определено)";
        }

        public static void SetKuratorId( Page page, int value )
        {
            page.Session[KURATOR_ID] = value;
        }

        public static int GetKuratorId( Page page )
        {
            return page.Session[KURATOR_ID] != null ? Convert.ToInt32( page.Session[KURATOR_ID] ) : -1;
        }

        public static Exception LastError
        {
            get
            {
                var result = HttpContext.Current.Session["LastError"];

                // The as operator yields null, instead of throwing, when the stored object is not
                // an Exception.
                return result != null ? result as Exception : null;
            }

            set { HttpContext.Current.Session["LastError"] = value; }
        }

        /// <summary>
        /// Не обязательно выводить данный параметр как функцию Page.
        /// </summary>
        [Obsolete("Не обязательно выводить данный параметр как функцию Page. Орлов")]
        public static void SetKuratorName( Page page, string value )
        {
            // Writes the same KURATOR_NAME key as the KuratorName property.
            page.Session[KURATOR_NAME] = value;
        }

        /// <summary>
        /// Не обязательно выводить данный параметр как функцию Page.
        /// </summary>
        [Obsolete("Не обязательно выводить данный параметр как функцию Page. Орлов")]
        public static string GetKuratorName( Page page )
        {
            // Returns the placeholder when the key is empty, while the KuratorName property
            // returns null for the same key.
            return page.Session[KURATOR_NAME] != null ? Convert.ToString( page.Session[KURATOR_NAME] ) : "(Не определено)";
        }

        public static int? UserContractID
        {
            get
            {
                var result = HttpContext.Current.Session[CONTRACT_ID];

                // Unboxing to int? works only for a stored int or null. Any other boxed type, such
                // as a long, throws InvalidCastException, and the two journal id properties below
                // behave the same way.
                return result != null ? (int?)result : ( int? )null;
            }

            // Assigning null stores null, which the getter reads back as null.
            set { HttpContext.Current.Session[CONTRACT_ID] = value; }
        }

        public static int? UserJournalID
        {
            get
            {
                var result = HttpContext.Current.Session[JOURNAL_ID];

                return result != null ? (int?)result : ( int? )null;
            }

            set
            {
                HttpContext.Current.Session[JOURNAL_ID] = value;
            }
        }

        public static int? UserCommentJournalID
        {
            get
            {
                var result = HttpContext.Current.Session[USER_COMMENT_JOURNAL_ID];

                return result != null ? ( int? ) result : ( int? ) null;
            }

            set
            {
                HttpContext.Current.Session[USER_COMMENT_JOURNAL_ID] = value;
            }
        }

        public static DateTime UserJournalStartDate
        {
            get
            {
                // On the first read with nothing stored, today's midnight is saved, so later reads
                // in the session return the same start even after the clock passes midnight.
                var currentDate = DateTime.Now;
                var result = HttpContext.Current.Session[USER_JOURNAL_BEG_DATE];

                if (result == null)
                {
                    HttpContext.Current.Session[USER_JOURNAL_BEG_DATE] = currentDate.Date;
                    return currentDate.Date;
                }

                return (DateTime)result;
            }

            set
            {
                HttpContext.Current.Session[USER_JOURNAL_BEG_DATE] = value;
            }
        }

        public static DateTime UserJournalEndDate
        {
            get
            {
                // устанавливаем время конца дня
                var currentDate = DateTime.Now;
                var result = HttpContext.Current.Session[USER_JOURNAL_END_DATE];

                if (result == null)
                {
                    // This is the last second of the current day: midnight of the next day minus
                    // one second, so any time on a day gives that day at 23:59:59. It is stored so
                    // that later reads stay fixed.
                    var endOfDay = currentDate.Date.AddDays(1).AddSeconds(-1);
                    HttpContext.Current.Session[USER_JOURNAL_END_DATE] = endOfDay;
                    return endOfDay;
                }
                return (DateTime)result;
            }

            set
            {
                HttpContext.Current.Session[USER_JOURNAL_END_DATE] = value;
            }
        }

        public static SelectedContractInfoModel SelectedContractInfo
        {
            get
            {
                var result = HttpContext.Current.Session[SELECTED_CONTRACT_INFO];

                // A value of any other type under this key throws InvalidCastException.
                return result != null ? (SelectedContractInfoModel)result : null;
            }

            set { HttpContext.Current.Session[SELECTED_CONTRACT_INFO] = value; }
        }
        public static string KuratorName
        {
            get
            {
                var result = HttpContext.Current.Session[KURATOR_NAME];

                // Returns null when missing, unlike GetKuratorName, which returns the placeholder
                // for the same key.
                return result != null ? (string)result : null;
            }
            set
            {
                HttpContext.Current.Session[KURATOR_NAME] = value;
            }
        }
        /// <summary>
        /// Read-only here; the shown code writes this key only in SetUserInfo.
        /// </summary>
        public static ArmUserInfo CurrentUserInfo
        {
            get
            {
                var result = HttpContext.Current.Session[CURRENT_USER_INFO];

                return result != null ? (ArmUserInfo) result : null;
            }
        }
        public static string KuratorExpression
        {
            get
            {
                var result = HttpContext.Current.Session[KURATOR_EXPRESSION];

                return result != null ? (string)result : null;
            }
            set
            {
                HttpContext.Current.Session[KURATOR_EXPRESSION] = value;
            }
        }
        public static SelectedPeriod SelectedPeriod
        {
            get
            {
                var result = HttpContext.Current.Session[USER_JOURNAL_SELECT_PERIOD];

                // Falls back to default(SelectedPeriod) when nothing has been stored.
                return result != null ? (SelectedPeriod)result : default(SelectedPeriod);
            }
            set
            {
                HttpContext.Current.Session[USER_JOURNAL_SELECT_PERIOD] = value;
            }
        }

        /// <summary>
        /// Holds per-user display options in the session under private keys. Without a prior Import
        /// or setter call, the getters return the defaults.
        /// </summary>
        public static class ApplicationOptions
        {
            private const string ObjectType = "TypeObjectId";
            private const string GridRowCount = "GridRowCount";
            private const string GridDaysCount = "GridDaysCount";

            /// <summary>
            /// The implicit values are ObjectTypeBridge = 0 and ObjectTypeRoad = 1; the int is what
            /// goes to the session and to InsertUserOptions.
            /// </summary>
            public enum ObjectTypes
            {
                /// <summary>
                /// Мостовой переход
                /// </summary>
                ObjectTypeBridge,
                /// <summary>
                /// Автодорога
                /// </summary>
                ObjectTypeRoad
            };

            public const int DEFAULT_GRID_ROW_COUNT = 10;
            public const int DEFAULT_GRID_DAYS_COUNT = 1;

            #region Методы

            /// <summary>
            /// Loads the options row for userIndex. When the user has no row, a row with the
            /// defaults (road, 10 grid rows) is inserted and the same defaults go to the session.
            /// </summary>
            public static void Import( Page page, int userIndex )
            {
                DataTable table;

                QueriesSpravSql.GetUserOptions( out table, userIndex );

                if ( table.Rows.Count > 0 )
                {
                    // Only the first row is used. A null or DBNull column becomes its default; any
                    // other value is stored as the raw database object and converted with
                    // Convert.ToInt32 on read.
                    var o = table.Rows[0]["TYPE_OBJECT"];
                    page.Session[ObjectType] = o == null || o is DBNull ? (int)ObjectTypes.ObjectTypeRoad : o;

                    o = table.Rows[0]["GRID_ROW_COUNT"];
                    page.Session[GridRowCount] = o == null || o is DBNull ? DEFAULT_GRID_ROW_COUNT : o;
                }
                else
                {
                    QueriesSpravSql.InsertUserOptions( userIndex, (int)ObjectTypes.ObjectTypeRoad, DEFAULT_GRID_ROW_COUNT );
                    page.Session[ObjectType] = (int)ObjectTypes.ObjectTypeRoad;
                    page.Session[GridRowCount] = DEFAULT_GRID_ROW_COUNT;
                }
            }

            public static void SetGridRowCount( Page page, int gridRowCount )
            {
                page.Session[GridRowCount] = gridRowCount;
            }

            public static int GetGridRowCount( Page page )
            {
                // Returns DEFAULT_GRID_ROW_COUNT, 10, when neither Import nor SetGridRowCount has
                // stored a value.
                return page.Session[GridRowCount] != null ? Convert.ToInt32( page.Session[GridRowCount] ) : DEFAULT_GRID_ROW_COUNT;
            }

            public static int GetObjectType( Page page )
            {
                // Defaults to ObjectTypeRoad, as 1, matching the default that Import writes.
                return page.Session[ObjectType] != null ? Convert.ToInt32( page.Session[ObjectType] ) : (int)ObjectTypes.ObjectTypeRoad;
            }

            public static void SetObjectType( Page page, int value )
            {
                page.Session[ObjectType] = value;
            }


            #endregion
        }

        /// <summary>
        /// Copies the Smeta settings record into session keys as display strings, using "(не
        /// определено)" when no record is found.
        /// </summary>
        public static class SmetaOptions
        {

            #region Методы

            public static void Import( Page page )
            {
                DataModels.TABLES_SETTINGS table;

                // Always requests settings record 1, whichever user is signed in.
                QueriesEntities.GetSmetaSettings(1, out table);

                if ( table != null )
                {
                    page.Session["PriceLevel"] = Convert.ToString( table.PRICE_LEVEL );
                    page.Session["ActualReport"] = Convert.ToString( table.ACTUAL_REPORT );
                    // A null ACTUAL_BRIDGE or ACTUAL_OBJECT becomes "0", which GetActualBridge and
                    // GetActualObject parse as 0.
                    page.Session["ActualBridge"] = Convert.ToString( table.ACTUAL_BRIDGE ?? 0 );
                    page.Session["ActualObject"] = Convert.ToString( table.ACTUAL_OBJECT ?? 0 );
                    page.Session["SmetaName"] = Convert.ToString( table.SMETA_NAME );
                    // Dates are written only when present, so an absent date leaves whatever an
                    // earlier Import or setter stored. ToLongDateString follows the current
                    // culture.
                    if (table.SMETA_DATE_BEGIN.HasValue) page.Session["SmetaDateBegin"] = table.SMETA_DATE_BEGIN.Value.ToLongDateString();
                    if (table.SMETA_DATE_END.HasValue) page.Session["SmetaDateEnd"] = table.SMETA_DATE_END.Value.ToLongDateString();
                }
                else
                {
                    // With no record, every key gets the placeholder, which GetActualBridge and
                    // GetActualObject then parse as 0.
                    page.Session["PriceLevel"] = "(не определено)";
                    page.Session["ActualReport"] = "(не определено)";
                    page.Session["ActualBridge"] = "(не определено)";
                    page.Session["ActualObject"] = "(не определено)";
                    page.Session["SmetaName"] = "(не определено)";
                    page.Session["SmetaDateBegin"] = "(не определено)";
                    page.Session["SmetaDateEnd"] = "(не определено)";
                }
            }

            public static void SetPriceLevel( Page page, string priceLevel )
            {
                page.Session["PriceLevel"] = priceLevel;
            }

            public static string GetPriceLevel( Page page )
            {
                return page.Session["PriceLevel"] != null ? Convert.ToString( page.Session["PriceLevel"] ) : "(не определено)";
            }

            public static void SetActualReport( Page page, DateTime actualReport )
            {
                // Stores a DateTime under a key that Import fills with a string; GetActualReport
                // turns either one into text with Convert.ToString.
                page.Session["ActualReport"] = actualReport;
            }

            public static string GetActualReport( Page page )
            {
                return page.Session["ActualReport"] != null ? Convert.ToString( page.Session["ActualReport"] ) : "(не определено)";
            }

            public static void SetSmetaName( Page page, string smetaName )
            {
                page.Session["SmetaName"] = smetaName;
            }

            public static string GetSmetaName( Page page )
            {
                return page.Session["SmetaName"] != null ? Convert.ToString( page.Session["SmetaName"] ) : "(не определено)";
            }

            public static void SetActualBridge( Page page, int actualBridge )
            {
                page.Session["ActualBridge"] = actualBridge;
            }

            public static int GetActualBridge( Page page )
            {
                int value;
                // Parses the string form, so it accepts both the int from SetActualBridge and the
                // string from Import. For example, "3" gives 3, while the placeholder fails to
                // parse and gives 0, and GetActualObject works the same way.
                return page.Session["ActualBridge"] != null && int.TryParse( Convert.ToString( page.Session["ActualBridge"] ), out value ) ? value : 0;
            }

            public static void SetActualObject( Page page, int actualObject )
            {
                page.Session["ActualObject"] = actualObject;
            }

            public static int GetActualObject( Page page )
            {
                int value;
                return page.Session["ActualObject"] != null && int.TryParse( Convert.ToString( page.Session["ActualObject"] ), out value ) ? value : 0;
            }

            public static void SetSmetaDateBegin(Page page, DateTime smetaDateBegin)
            {
                // A DateTime stored here comes back from GetSmetaDateBegin in Convert.ToString's
                // default format, whereas Import stores the long date text. SetSmetaDateEnd
                // behaves the same way.
                page.Session["SmetaDateBegin"] = smetaDateBegin;
            }

            public static string GetSmetaDateBegin(Page page)
            {
                return page.Session["SmetaDateBegin"] != null ? Convert.ToString(page.Session["SmetaDateBegin"]) : "(не определено)";
            }
            public static void SetSmetaDateEnd(Page page, DateTime smetaDateEnd)
            {
                page.Session["SmetaDateEnd"] = smetaDateEnd;
            }

            public static string GetSmetaDateEnd(Page page)
            {
                return page.Session["SmetaDateEnd"] != null ? Convert.ToString(page.Session["SmetaDateEnd"]) : "(не определено)";
            }
            #endregion
        }
    }
}
