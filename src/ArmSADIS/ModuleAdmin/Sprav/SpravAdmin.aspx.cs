/*
 * Code-behind for an administrator-only page that edits user accounts in a grid. On first load it
 * redirects users who are not super-admins and registers the grid, and on every request it
 * restores the pager size from session and wires the delete dialogs and data source. The insert
 * and update handlers reject logins that are already taken and store, in PWD, a value built from
 * the submitted password and the lowercased login before the row is saved.
 */
using System;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.ModuleOper.Reports;
using DevExpress.Web.Data;
using Resources;

namespace ArmSADIS.ModuleAdmin.Sprav
{
    public partial class SpravAdmin : System.Web.UI.Page
    {
        #region Page Events

        protected void Page_Init(object sender, EventArgs e)
        {
            // Стартовые операции - выполняются только при первом запуске
            if (!IsPostBack)
            {
                // Страница доступна только для "Администратора"
                if (!SessionManager.UserIsSuperAdmin(Page))
                    Response.Redirect("~/Account/NotFound.aspx");

                SessionManager.SetGlobalTableIndex(Page, (int)Titul.ArmSADIS.Core.DataTableId.GlobalSprUser);
                WrapManager.wrapGridView(Page, GridAccount);
            }

            // Установка размера страницы
            int gridSize = Convert.ToInt32(Session["TEMP_GridAccountSize"]);
            // A missing session value converts to 0, which leaves the grid's default page size in
            // place.
            if (gridSize != 0)
            {
                GridAccount.SettingsPager.PageSize = gridSize;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            #region Если была нажата кнопка "Удалить доступ", отображаем и обрабатываем диалоги
            DialogManager.LoadDeleteHandler(this, phTallaza, GridAccount);
            #endregion

            EventManager.wrapDataSource(Page, DsAccount, 22, 25, 21, 24, 20, 23);

            PageSizer1.GridView = GridAccount;
        }

        protected void GridAccountRowInserting(object sender, ASPxDataInsertingEventArgs e)
        {
            var login = Convert.ToString(e.NewValues["LOGIN"]);

            if (QueryesSql.GetLoginExists(login))
            {
                // Cancel stops the insert, and the exception carries the formatted message naming
                // the taken login.
                e.Cancel = true;
                throw new Exception(String.Format(ResourceMessages.ACCOUNT_EDIT_FAIL_LOGIN, login));
            }

            e.NewValues["ENABLED"] = e.NewValues["ENABLED"] ?? 0;

            var password = Convert.ToString(e.NewValues["PASSWORD"]);
            // The login is lowercased, so the stored value for a password does not depend on the
            // letter case of the login.
            var pwd = TallazaSecurity.Authorization.MakePwd(password, login.ToLower());

            e.NewValues["PWD"] = pwd;
        }

        protected void GridAccountOnRowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        {
            var login = Convert.ToString(e.NewValues["LOGIN"]);
            var index = Convert.ToInt32(e.NewValues["C_USER"]);

            // Проверка - использование Login обычным пользователем
            if (QueryesSql.GetLoginExistsWithOutUserIndex(login, index))
            {
                e.Cancel = true;
                throw new Exception(String.Format(ResourceMessages.ACCOUNT_EDIT_FAIL_LOGIN, login));
            }

            e.NewValues["ENABLED"] = e.NewValues["ENABLED"] ?? 0;

            var password = Convert.ToString(e.NewValues["PASSWORD"]);
            var pwd = TallazaSecurity.Authorization.MakePwd(password, login.ToLower());

            e.NewValues["PWD"] = pwd;
        }

        protected void ButtonExportToXlsClick(object sender, EventArgs e)
        {
            TableReports.ExportToXlsAdmin(Response, Server, ReportTypesAdmin.SpravAdmin, 1);
        }

        #endregion
    }
}
