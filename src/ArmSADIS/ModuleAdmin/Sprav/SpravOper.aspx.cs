using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

using ArmSADIS.Classes.Temporary;

using DevExpress.Web.ASPxGridView;
using ArmSADIS.Classes;
using DevExpress.Web.Data;
using Resources;
using ArmSADIS.ModuleOper.Reports;
using TallazaSecurity;

namespace ArmSADIS.ModuleAdmin.Sprav
{
    public partial class SpravOper : System.Web.UI.Page
    {
        #region init

        #region void Page_Init(object sender, EventArgs e)
        /// <summary>
        /// Событие инициализации компонентов страницы
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SessionManager.SetGlobalTableIndex(Page, (int)Titul.ArmSADIS.Core.DataTableId.GlobalSprUser);

                WrapManager.wrapGridView(Page, GridAccount);
            }

            var pageSize = Convert.ToInt32(Session["TEMP_GridAccountSize"]);
            if (pageSize != 0)
            {
                GridAccount.SettingsPager.PageSize = pageSize;
            }

        }
        #endregion

        #region void Page_Load(object sender, EventArgs e)
        /// <summary>
        /// Событие загрузки компонентов страницы
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            DialogManager.LoadDeleteHandler(this, phTallaza, GridAccount);
            EventManager.wrapDataSource(Page, DsAccount, 22, 25, 21, 24, 20, 23);
            PageSizer1.GridView = GridAccount;
        }
        #endregion

        #endregion

        #region Методы: обработчики событий

        #region void ButtonExportToPdfClick(object sender, EventArgs e)
        /// <summary>
        /// Вызывается при нажатии кнопки получения файла формата PDF
        /// </summary>
        protected void ButtonExportToPdfClick(object sender, EventArgs e)
        {
            // получение файла формата *.pdf
            SaveManager.OperatorList(Page.Response, ExtractType.EtPdf);
        }
        #endregion

        #region void ButtonExportToRtfClick(object sender, EventArgs e)
        /// <summary>
        /// Вызывается при нажатии кнопки получения файла формата RTF
        /// </summary>
        protected void ButtonExportToRtfClick(object sender, EventArgs e)
        {
            // получение файла формата *.rtf
            SaveManager.OperatorList(Page.Response, ExtractType.EtRtf);
        }
        #endregion

        #region void ButtonExportToXlsClick(object sender, EventArgs e)
        /// <summary>
        /// Вызывается при нажатии кнопки получения файла формата XLS
        /// </summary>
        protected void ButtonExportToXlsClick(object sender, EventArgs e)
        {
            TableReports.ExportToXlsAdmin(Response, Server, ReportTypesAdmin.SpravOper, 2);
        }
        #endregion

        #region void GridAccountRowInserting(object sender, ASPxDataInsertingEventArgs e)
        /// <summary>
        /// Вызывается при добавлении записи
        /// </summary>
        protected void GridAccountRowInserting(object sender, ASPxDataInsertingEventArgs e)
        {
            //проверка на совпадение логина
            var loginNew = Convert.ToString(e.NewValues["LOGIN"]);
            if (QueryesSql.GetLoginExists(loginNew))
            {
                e.Cancel = true;
                throw new Exception(String.Format(ResourceMessages.ACCOUNT_EDIT_FAIL_LOGIN, loginNew));
            }

            if (e.NewValues["ENABLED"] == null)
            {
                e.NewValues["ENABLED"] = 0;
            }

            // генерация пароля, на основе логина в нижнем регистре и запись его в бд
            var passNew = Convert.ToString(e.NewValues["PASSWORD"]);
            var encodedPass = Authorization.MakePwd(passNew, loginNew.ToLower());
            e.NewValues["PWD"] = encodedPass;
        }
        #endregion

        #region void GridAccountOnRowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        /// <summary>
        /// Вызывается при обновлении информации о записи
        /// </summary>
        protected void GridAccountOnRowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        {
            //проверка на совпадение логина
            var loginNew = Convert.ToString(e.NewValues["LOGIN"]);
            var accountIndex = Convert.ToInt32(e.NewValues["C_USER"]);
            if (QueryesSql.GetLoginExistsWithOutUserIndex(loginNew, accountIndex))
            {
                e.Cancel = true;
                throw new Exception(String.Format(ResourceMessages.ACCOUNT_EDIT_FAIL_LOGIN, loginNew));
            }
            if (e.NewValues["ENABLED"] == null)
            {
                e.NewValues["ENABLED"] = 0;
            }

            // генерация пароля, на основе логина в нижнем регистре и запись его в бд
            var passNew = Convert.ToString(e.NewValues["PASSWORD"]);
            var encodedPass = Authorization.MakePwd(passNew, loginNew.ToLower());
            e.NewValues["PWD"] = encodedPass;
        }
        #endregion
        #endregion

    }
}
