/*
 * Code-behind for an account grid whose detail rows link objects to an account and unlink them.
 * Page_Init and Page_Load wire up the grid, its data source, the delete dialog and the page-size
 * control on each request. Expanding a detail row saves that account's key and row position in
 * session. The link and unlink handlers read these values to find the detail row's two inner
 * grids, call QueryesSql and rebind both grids. The insert and update handlers reject a login that
 * another account already holds and store a password hash in PWD before the row is written.
 */
using System;
using System.Web.UI;
using System.Collections.Generic;
using System.Linq;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.UserControls;
using ArmSADIS.ModuleOper.Reports;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.Data;
using Resources;
using TallazaSecurity;

namespace ArmSADIS.ModuleAdmin.Sprav
{
    public partial class SpravKurator : Page
    {
        /// <summary>
        /// Session keys under which the expand handler saves the account key and visible row index
        /// of the last expanded detail row.
        /// </summary>
        public const string TempVariableUserIndex = "tvUserIndex";
        public const string TempVariableVisibleIndex = "tvVisibleIndex";
        public const string FieldNameGUID = "Identifier";

        protected void Page_Init(object sender, EventArgs e)
        {
            // The table index and the grid wrapping are applied only on the first request, not on
            // postbacks.
            if (!IsPostBack)
            {
                SessionManager.SetGlobalTableIndex(Page, (int)Titul.ArmSADIS.Core.DataTableId.GlobalSprUser);
                WrapManager.wrapGridView(Page, GridAccount);
            }

            // A missing session value converts to 0, which keeps the page size from the markup;
            // any other number overrides it, e.g. 50 gives 50 rows per page.
            int tempGridSize = Convert.ToInt32(Session["TEMP_GridAccountSize"]);
            if (tempGridSize != 0)
            {
                GridAccount.SettingsPager.PageSize = tempGridSize;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            DialogManager.LoadDeleteHandler(this, phTallaza, GridAccount);
            EventManager.wrapDataSource(Page, DsAccount, 10, 13, 9, 12, 8, 11);

            PageSizer1.GridView = GridAccount;
        }

        protected void AddLinkObjectsOnClick(Object sender, EventArgs e)
        {
            // Both values come from the detail row that holds the clicked button; outside a detail
            // row they come from the last expanded account row, and with none expanded they are 0.
            var container = sender as Control;
            // Climbs the NamingContainer chain from the button until it reaches the detail row
            // template or runs out of parents.
            while (container != null && !(container is GridViewDetailRowTemplateContainer))
                container = container.NamingContainer;
            var detailRow = container as GridViewDetailRowTemplateContainer;
            int userIndex = detailRow != null ? Convert.ToInt32(detailRow.KeyValue) : Convert.ToInt32(Session[TempVariableUserIndex]);
            int visibleIndex = detailRow != null ? detailRow.VisibleIndex : Convert.ToInt32(Session[TempVariableVisibleIndex]);

            var gridExistObjects = GridAccount.FindDetailRowTemplateControl(visibleIndex, "gridExistObjects") as ASPxGridView;
            var gridKuratorObjects = GridAccount.FindDetailRowTemplateControl(visibleIndex, "gridKuratorObjects") as ASPxGridView;

            // Collects the ObjectGuid of each checked row in the available-objects grid; with
            // nothing checked the handler returns before any database call.
            List<object> selectedRows = (List<object>)gridExistObjects.GetSelectedFieldValues(new string[1] { "ObjectGuid" }).ToList();

            if (selectedRows.Count == 0) return;

            // Links each selected object to the account given by userIndex; both grids are then
            // rebound so they reread their data.
            QueryesSql.AddObjectLink(userIndex, selectedRows);

            gridExistObjects.DataBind();
            gridKuratorObjects.DataBind();
        }

        protected void GridUserDetailRowExpandedChanged(object sender, ASPxGridViewDetailRowEventArgs e)
        {
            // Collapsing a row leaves the stored values untouched, so they keep pointing at the
            // last row that was expanded.
            if (!e.Expanded) return;
            // The key is read through KeyFieldName rather than a fixed column name, so it follows
            // whatever key field the grid is configured with.
            Session[TempVariableUserIndex] = Convert.ToInt32(((ASPxGridView)sender).GetRowValues(e.VisibleIndex, ((ASPxGridView)sender).KeyFieldName));
            Session[TempVariableVisibleIndex] = e.VisibleIndex;
        }

        protected void ButtonExportToPdfClick(object sender, EventArgs e)
        {
            SaveManager.KuratorList(Page.Response, ExtractType.EtPdf);
        }

        protected void ButtonExportToRtfClick(object sender, EventArgs e)
        {
            SaveManager.KuratorList(Page.Response, ExtractType.EtRtf);
        }

        protected void ButtonExportToXlsClick(object sender, EventArgs e)
        {
            TableReports.ExportToXlsAdmin(Response, Server, ReportTypesAdmin.SpravKurator, 
                4);
        }

        protected void DeleteLinkObjectOnClick(Object sender, EventArgs e)
        {
            // Unlike adding, removal always takes the account and row from session, that is, from
            // the last expanded detail row; with nothing expanded both are 0.
            int userIndex = Convert.ToInt32(Session[TempVariableUserIndex]);
            int visibleIndex = Convert.ToInt32(Session[TempVariableVisibleIndex]);

            var gridExistObjects = GridAccount.FindDetailRowTemplateControl(visibleIndex, "gridExistObjects") as ASPxGridView;
            var gridKuratorObjects = GridAccount.FindDetailRowTemplateControl(visibleIndex, "gridKuratorObjects") as ASPxGridView;

            // Only the checked ObjectGuid values go to DeleteKuratorObjectLink; the account key is
            // not passed, and the call is made even when the list is empty.
            List<object> selectedRows = (List<object>)gridKuratorObjects.GetSelectedFieldValues(new string[1] { "ObjectGuid" }).ToList();

            QueryesSql.DeleteKuratorObjectLink(selectedRows);

            gridKuratorObjects.DataBind();
            gridExistObjects.DataBind();
        }

        protected void GridAccountRowInserting(object sender, ASPxDataInsertingEventArgs e)
        {
            string login = Convert.ToString(e.NewValues["LOGIN"]);
            
            // Rejects a login that already exists; setting Cancel and throwing stops the insert
            // and carries the formatted ACCOUNT_EDIT_FAIL_LOGIN message.
            if (QueryesSql.GetLoginExists(login))
            {
                e.Cancel = true;
                throw new Exception(String.Format(ResourceMessages.ACCOUNT_EDIT_FAIL_LOGIN, login));
            }

            // A null ENABLED value is stored as 0.
            e.NewValues["ENABLED"] = e.NewValues["ENABLED"] ?? 0;
            
            var pass = System.Convert.ToString(e.NewValues["PASSWORD"]);
            // PASSWORD is hashed together with the lower-cased login, e.g. login "UserA" gives
            // MakePwd(pass, "usera"); the resulting Guid goes into the PWD column.
            System.Guid epass = Authorization.MakePwd(pass, login.ToLower());
            e.NewValues["PWD"] = epass;
        }

        protected void GridAccountOnRowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        {
            string login = Convert.ToString(e.NewValues["LOGIN"]);
            int userIndex = Convert.ToInt32(e.NewValues["C_USER"]);

            // The row being edited (C_USER) is excluded from the check, so saving an account with
            // its own unchanged login passes.
            if (QueryesSql.GetLoginExistsWithOutUserIndex(login, userIndex))
            {
                e.Cancel = true;
                throw new Exception(String.Format(ResourceMessages.ACCOUNT_EDIT_FAIL_LOGIN, login));
            }

            e.NewValues["ENABLED"] = e.NewValues["ENABLED"] ?? 0;

            // PWD is recomputed from PASSWORD on every update, so a change of login also changes
            // the hash input.
            var pass = System.Convert.ToString(e.NewValues["PASSWORD"]);
            System.Guid epass = Authorization.MakePwd(pass, login.ToLower());
            e.NewValues["PWD"] = epass;
        }
    }
}
