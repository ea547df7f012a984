/*
 * Writes audit records through QueryesSql.PushLogEvent for page actions and for data-source
 * insert, update and delete operations. The public pushEvent overloads take a Page and read the
 * current user and application ids from session, using -1 when a value is missing. They pass these
 * ids, with the request's absolute URL, to the private overloads. wrapDataSource reads the same
 * session values, plus a table index from SessionManager, once. It then subscribes lambdas to the
 * data source's events, so each later operation logs an allow or deny action code.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Tallaza.ArmSADIS.Core;

namespace ArmSADIS.Classes.Temporary
{
    public static class EventManager
    {
        #region Enums

        /// <summary>
        /// Members carry implicit values from 0 (TlModelApplication) to 12 (TlModelYears), so
        /// inserting or reordering a member shifts the numbers of every member after it.
        /// </summary>
        public enum TablesList
        {
            TlModelApplication,
            TlModelElement,
            TlModelExchange,
            TlModelMessage,
            TlModelMonths,
            TlModelNews,
            TlModelRole,
            TlModelSmeta,
            TlModelSprav,
            TlModelUser,
            TlModelUserJoinSmeta,
            TlModelUserOptions,
            TlModelYears
        }

        /// <summary>
        /// Действия с базами данных смет (ModuleAdmin/DbManagement); коды с 40, так как AdminNews пишет 31-35.
        /// </summary>
        public enum EventType
        {
            /// <summary>
            /// Later members count up implicitly: DateBaseNotCreated is 41, DateBaseDeleted 42 and
            /// DateBaseNotDeleted 43.
            /// </summary>
            DateBaseNewCreated = 40,
            DateBaseNotCreated,
            DateBaseDeleted,
            DateBaseNotDeleted
        }

        #endregion

        #region Private Methods

        #region Static Event Manager

        /// <summary>
        /// Запись в таблицу логов (полная форма)
        /// </summary>
        /// <param name="tableIndex">Индекс таблицы в списке <см. cref="TablesList"/></param>
        /// <param name="userIndex">Индекс пользователя в таблице</param>
        /// <param name="appIndex">Индекс приложения в таблице</param>
        /// <param name="typeIndex">Индекс типа действия</param>
        private static void pushEvent(int tableIndex, int userIndex, int appIndex, int typeIndex, string message)
        {
            // The URL comes from HttpContext.Current, so this must run inside an active HTTP
            // request, where that property is not null.
            var query = System.Web.HttpContext.Current.Request.Url.AbsoluteUri;
            QueryesSql.PushLogEvent(tableIndex, userIndex, appIndex, typeIndex, query, message);
        }

        /// <summary>
        /// Запись в таблицу логов (сокращённая форма)
        /// </summary>
        /// <param name="tableIndex">Индекс таблицы в списке <см. cref="TablesList"/></param>
        /// <param name="userIndex">Индекс пользователя в таблице</param>
        /// <param name="appIndex">Индекс приложения в таблице</param>
        /// <param name="typeIndex">Индекс типа действия</param>
        private static void pushEvent(int tableIndex, int userIndex, int appIndex, int typeIndex)
        {
            // The short form passes a null message to the full form.
            pushEvent(tableIndex, userIndex, appIndex, typeIndex, null);
        }

        #endregion

        #region Dynamic Event Manager

        /// <summary>
        /// Запись в таблицу логов (полная форма)
        /// </summary>
        /// <param name="tableIndex">Индекс таблицы в списке <см. cref="TablesList"/></param>
        /// <param name="typeIndex">Индекс типа действия</param>
        public static void pushEvent(Page page, int tableIndex, int typeIndex, string message)
        {
            // A missing session value becomes -1, and Convert.ToInt32 then turns a stored boxed
            // int or numeric string into the id.
            object userIndex = page.Session["CurrentUserIndex"] ?? -1;
            object appIndex = page.Session["ApplicationId"] ?? -1;
            pushEvent(tableIndex, Convert.ToInt32(userIndex), Convert.ToInt32(appIndex), typeIndex, message);
        }

        /// <summary>
        /// Запись в таблицу логов (сокращённая форма)
        /// </summary>
        /// <param name="tableIndex">Индекс таблицы в списке <см. cref="TablesList"/></param>
        /// <param name="typeIndex">Индекс типа действия</param>
        public static void pushEvent(Page page, int tableIndex, int typeIndex)
        {
            // Delegates to the full form with a null message.
            pushEvent(page, tableIndex, typeIndex, null);
        }

        #endregion

        #region Event Handler DataSource

        /// <summary>
        /// Bound to the pre-operation Inserting, Updating and Deleting events. It logs the deny
        /// code only when the event args carry an exception, and otherwise writes nothing.
        /// </summary>
        private static void EntityDataSourceChanging(object sender, EntityDataSourceChangingEventArgs e, int tableIndex, int userIndex, int appIndex, int value)
        {
            if (e.Exception != null)
                pushEvent(tableIndex, userIndex, appIndex, value);
        }

        /// <summary>
        /// Bound to the post-operation Inserted, Updated and Deleted events. It logs the allow code
        /// only when the operation finished without an exception.
        /// </summary>
        private static void EntityDataSourceChanged(object sender, EntityDataSourceChangedEventArgs e, int tableIndex, int userIndex, int appIndex, int value)
        {
            if (e.Exception == null)
                pushEvent(tableIndex, userIndex, appIndex, value);
        }

        /// <summary>
        /// One handler covers both outcomes of an operation. For example, with allowUpdate 3 and
        /// denyUpdate 6, an Updated event carrying an exception logs 6, and one without logs 3.
        /// </summary>
        private static void SqlDataSourceChanged(object sender, SqlDataSourceStatusEventArgs e, int tableIndex, int userIndex, int appIndex, int allowValue, int denyValue)
        {
            pushEvent(tableIndex, userIndex, appIndex,
                (e.Exception != null) ? denyValue : allowValue
            );
        }

        private static void SqlDataSourceChanging(object sender, SqlDataSourceCommandEventArgs e, int tableIndex, int userIndex, int appIndex, int value)
        {
            pushEvent(tableIndex, userIndex, appIndex, value);
        }

        #endregion

        #endregion

        #region Public Methods

        #region wrapDataSource

        public static void wrapDataSource(Page page, EntityDataSource dataSource,
            int allowInsert, int denyInsert, int allowUpdate, int denyUpdate, int allowDelete, int denyDelete)
        {
            // User, application and table indexes are read once here and captured by the lambdas.
            // Every later log entry therefore uses the values present at wiring time, even if the
            // session changes afterwards.
            var userIndex = page.Session["CurrentUserIndex"] != null ? Convert.ToInt32(page.Session["CurrentUserIndex"]) : -1;
            var appIndex = page.Session["ApplicationId"] != null ? Convert.ToInt32(page.Session["ApplicationId"]) : -1;
            var tableIndex = SessionManager.GetGlobalTableIndex(page);
            // A code of -1 skips the subscription for that event. Deny codes hook the
            // pre-operation events and allow codes the post-operation events, each through its own
            // handler.
            if (denyInsert != -1) dataSource.Inserting += (s, e) => EntityDataSourceChanging(s, e, tableIndex, userIndex, appIndex, denyInsert);
            if (denyUpdate != -1) dataSource.Updating += (s, e) => EntityDataSourceChanging(s, e, tableIndex, userIndex, appIndex, denyUpdate);
            if (denyDelete != -1) dataSource.Deleting += (s, e) => EntityDataSourceChanging(s, e, tableIndex, userIndex, appIndex, denyDelete);
            if (allowInsert != -1) dataSource.Inserted += (s, e) => EntityDataSourceChanged(s, e, tableIndex, userIndex, appIndex, allowInsert);
            if (allowUpdate != -1) dataSource.Updated += (s, e) => EntityDataSourceChanged(s, e, tableIndex, userIndex, appIndex, allowUpdate);
            if (allowDelete != -1) dataSource.Deleted += (s, e) => EntityDataSourceChanged(s, e, tableIndex, userIndex, appIndex, allowDelete);
        }

        #endregion

        #region wrapDataSource

        public static void wrapDataSource(Page page, SqlDataSource dataSource,
            int allowInsert, int denyInsert, int allowUpdate, int denyUpdate, int allowDelete, int denyDelete)
        {
            var userIndex = page.Session["CurrentUserIndex"] != null ? Convert.ToInt32(page.Session["CurrentUserIndex"]) : -1;
            var appIndex = page.Session["ApplicationId"] != null ? Convert.ToInt32(page.Session["ApplicationId"]) : -1;
            var tableIndex = SessionManager.GetGlobalTableIndex(page);
            // Only the allow code decides whether a handler is attached. The deny code is passed
            // along and logged when the command reports an exception, so a deny value is used only
            // if the matching allow value is not -1.
            if (allowInsert != -1) dataSource.Inserted += (s, e) => SqlDataSourceChanged(s, e, tableIndex, userIndex, appIndex, allowInsert, denyInsert);
            if (allowUpdate != -1) dataSource.Updated += (s, e) => SqlDataSourceChanged(s, e, tableIndex, userIndex, appIndex, allowUpdate, denyUpdate);
            if (allowDelete != -1) dataSource.Deleted += (s, e) => SqlDataSourceChanged(s, e, tableIndex, userIndex, appIndex, allowDelete, denyDelete);
        }
        #endregion

        /// <summary>
        /// Журналирование с обычными кодами действий: вставка 4/7, изменение 3/6, удаление 2/5.
        /// </summary>
        public static void wrapDataSource(Page page, EntityDataSource dataSource)
        {
            // Trace: a successful update fires Updated and logs 3, while an exception reported
            // during Deleting logs 5.
            wrapDataSource(page, dataSource, 4, 7, 3, 6, 2, 5);
        }

        public static void wrapDataSource(Page page, SqlDataSource dataSource)
        {
            // The SqlDataSource gets the same codes: a delete whose Deleted event carries an
            // exception logs 5, and one that succeeds logs 2.
            wrapDataSource(page, dataSource, 4, 7, 3, 6, 2, 5);
        }
        #endregion
    }
}
