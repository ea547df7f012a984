/*
 * Shows objects in one grid whose data source is switched among several named sources: all
 * objects, objects in no contract, or objects tied to a chosen general contract, general
 * contractor or contractor. The chosen source ID is saved to ViewState in PreRender and restored
 * in Page_Load, so a selection survives later postbacks. Each combo box writes its selected key
 * into session and then reapplies the active filter tab through the tab handler.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ArmSADIS.ModuleOper.Reports;
using Tallaza.ArmSADIS.Core;

namespace ArmWeb.ModuleUser.PodrContr
{
    public partial class PlaceObjByContract : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Restores the source chosen on the previous request; with nothing saved, as on the
            // first visit, it falls back to DSObjects.
            gridObjects.DataSourceID = (ViewState["GridDataSourceID"] as string) ?? "DSObjects";
            gridObjects.DataBind();
            // Status text is cleared on each request, so a message only shows on the postback
            // whose handler set it.
            Label_Status.Text = "";

            if (!IsPostBack)
            {
                PageControl_Filter.ActiveTabIndex = 0;
            }
            PageSizer1.GridView = gridObjects;
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
            // Runs after the event handlers, so whichever source a button or tab handler picked on
            // this request is the one stored for the next.
            ViewState["GridDataSourceID"] = gridObjects.DataSourceID;
        }

        protected void Button_ShowAll_Click(object sender, EventArgs e)
        {
            gridObjects.DataSourceID = "DSObjects";
            gridObjects.DataBind();
            Label_Status.Text = "";
        }
        protected void Button_Filter_Click(object sender, EventArgs e)
        {
            // Flips both filter row settings together, so pressing the button twice hides the row
            // again.
            gridObjects.Settings.ShowFilterRow = !gridObjects.Settings.ShowFilterRow;
            gridObjects.Settings.ShowFilterRowMenu = !gridObjects.Settings.ShowFilterRowMenu;
            Label_Status.Text = "Включена строка фильтрации объектов";
        }

        protected void Button_NotInclude_Click(object sender, EventArgs e)
        {
            gridObjects.DataSourceID = "DSObjectsNotInclude";
            gridObjects.DataBind();
            Label_Status.Text = "Отображаются объекты, не включенные ни в один контракт";
        }

        protected void PageControl_Filter_ActiveTabChanged(object source, DevExpress.Web.ASPxTabControl.TabControlEventArgs e)
        {
            // Chooses the source from the tab index alone; any index other than 0 to 3 leaves the
            // grid as it was. The sender and event arguments are never read, which lets the combo
            // handlers call this method with nulls.
            switch (PageControl_Filter.ActiveTabIndex)
            {
                case 0:
                    // Every tab hides the filter row, so a filter row turned on with the filter
                    // button is switched off when the tab changes.
                    gridObjects.Settings.ShowFilterRow = false;
                    gridObjects.Settings.ShowFilterRowMenu = false;
                    gridObjects.DataSourceID = "DSObjects";
                    gridObjects.DataBind();
                    Label_Status.Text = "";
                    break;
                case 1:
                    gridObjects.Settings.ShowFilterRow = false;
                    gridObjects.Settings.ShowFilterRowMenu = false;
                    gridObjects.DataSourceID = "DSObjectGenContracts";
                    gridObjects.DataBind();
                    Label_Status.Text = "Отображаются объекты выбранного генконтракта";
                    break;
                case 2:
                    gridObjects.Settings.ShowFilterRow = false;
                    gridObjects.Settings.ShowFilterRowMenu = false;
                    gridObjects.DataSourceID = "DSObjectGenContractors";
                    gridObjects.DataBind();
                    Label_Status.Text = "Отображаются объекты выбранного генподрядчика";
                    break;
                case 3:
                    gridObjects.Settings.ShowFilterRow = false;
                    gridObjects.Settings.ShowFilterRowMenu = false;
                    gridObjects.DataSourceID = "DSObjectContractors";
                    gridObjects.DataBind();
                    Label_Status.Text = "Отображаются объекты выбранного подрядчика";
                    break;
            }
        }

        protected void ComboBox_GenContracts_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session["SessionGenContracts"] = ComboBox_GenContracts.Value;
            // Rebinds through the current tab rather than a fixed one: with tab 2 active, picking
            // a general contract still binds DSObjectGenContractors.
            PageControl_Filter_ActiveTabChanged(null, null);
        }

        protected void ComboBox_GenContractors_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session["SessionGenContractors"] = ComboBox_GenContractors.Value;
            PageControl_Filter_ActiveTabChanged(null, null);
        }

        protected void ComboBox_Contractors_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session["SessionContractors"] = ComboBox_Contractors.Value;
            PageControl_Filter_ActiveTabChanged(null, null);
        }

        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            TableReports.ExportToXls(Response, Server, ReportTypesOper.PlaceObjByContract, 0);
        }
    }
}
