/*
 * Code-behind for a contract grid whose detail rows let an object be bound to the expanded
 * contract, or a binding be removed. Page_Load sets the paging of both grids from a session value.
 * Expanding a contract row saves its C_CONTRACT key and visible index in session. The add handler
 * uses these to find the detail row's combo box and bind the chosen object, and the delete handler
 * removes a D_OBJECT_CONTRACT row through an entity context. Both handlers rebind the grids
 * afterwards.
 */
using System;
using System.Linq;
using System.Web.UI;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.ModuleOper.Reports;

namespace ArmWeb.ModuleOper.PodrContr
{
    public partial class CreateBlockObject : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            EventManager.wrapDataSource(Page, DSBlockObject);
            
            try
            {
                // A GridRowCount of 999 switches both grids to show all records; any other value
                // becomes the page size of a visible pager. A failed conversion, such as a
                // non-numeric value, is caught and leaves the pager settings as they were.
                int temp = Convert.ToInt32(Session["GridRowCount"]);
                if (temp == 999)
                {
                    gridNotUsedObjects.SettingsPager.Mode = DevExpress.Web.ASPxGridView.GridViewPagerMode.ShowAllRecords;
                    gridNotUsedObjects.SettingsPager.PageSize = 10;

                    gridBlockObjects.SettingsPager.Mode = DevExpress.Web.ASPxGridView.GridViewPagerMode.ShowAllRecords;
                    gridBlockObjects.SettingsPager.PageSize = 10;
                }
                else
                {
                    gridNotUsedObjects.SettingsPager.Mode = DevExpress.Web.ASPxGridView.GridViewPagerMode.ShowPager;
                    gridNotUsedObjects.SettingsPager.PageSize = temp;

                    gridBlockObjects.SettingsPager.Mode = DevExpress.Web.ASPxGridView.GridViewPagerMode.ShowPager;
                    gridBlockObjects.SettingsPager.PageSize = temp;
                }
            }
            catch (Exception) {}
        }

        protected void gridBlockObjects_DetailRowExpandedChanged(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewDetailRowEventArgs e)
        {
            // Only expansion updates session, so after a collapse the stored contract and index
            // still belong to the last expanded row.
            if (!e.Expanded) return;
            Session["ContractID"]=
                (sender as DevExpress.Web.ASPxGridView.ASPxGridView).GetRowValues(
                e.VisibleIndex, "C_CONTRACT");
            Session["ContractID_VisibleIndex"] = e.VisibleIndex;
        }

        protected void Button_AddObject_Click(object sender, EventArgs e)
        {
            // If no row was ever expanded, both session values convert to 0 and the lookup targets
            // the detail row at index 0.
            int visibleIndex = Convert.ToInt32(Session["ContractID_VisibleIndex"]);
            int contractId = Convert.ToInt32(Session["ContractID"]);

            DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_NotUsedObjects =
                gridBlockObjects.FindDetailRowTemplateControl(visibleIndex, "ComboBox_NotUsedObjects")
                as DevExpress.Web.ASPxEditors.ASPxComboBox;

            // Nothing is bound if no detail row exists at visibleIndex or no object is selected.
            if (ComboBox_NotUsedObjects == null || ComboBox_NotUsedObjects.Value == null) return;
            int objectId = Convert.ToInt32(ComboBox_NotUsedObjects.Value);
            
            // The result of BindObjectInContract is passed to CheckIfErrorDB with eaErrorPage
            // before the grids are rebound.
            ExceptionHandler.CheckIfErrorDB(QueryesSql.BindObjectInContract(contractId, objectId), 
                ExceptionAction.eaErrorPage);

            gridNotUsedObjects.DataBind();
            gridBlockObjects.DataBind();
        }

        protected void btnDeleteObjectClick(Object sender, EventArgs e)
        {
            var btn = sender as DevExpress.Web.ASPxEditors.ASPxButton;
            // The button sits in a data item template, so its naming container supplies the key of
            // the grid row it was clicked in; that key is used as C_OBJECT_CONTRACT.
            var itemTemplateContainer = btn.NamingContainer
                as DevExpress.Web.ASPxGridView.GridViewDataItemTemplateContainer;

            int key = Convert.ToInt32(itemTemplateContainer.KeyValue);

            // The entity context is disposed when the using block ends, after SaveChanges has
            // written the deletion.
            using (ArmSADIS.DataModels.ArmActiveEntities DB = new ArmSADIS.DataModels.ArmActiveEntities())
            {
                var delItem = (from x in DB.D_OBJECT_CONTRACT
                               where x.C_OBJECT_CONTRACT == key
                               select x).FirstOrDefault();
                
                DB.D_OBJECT_CONTRACT.DeleteObject(delItem);
                DB.SaveChanges();
            }

            // The combo box in the last expanded contract's detail row is rebound only if that row
            // is still found.
            int visibleIndex = Convert.ToInt32(Session["ContractID_VisibleIndex"]);

            DevExpress.Web.ASPxEditors.ASPxComboBox ComboBox_NotUsedObjects =
                gridBlockObjects.FindDetailRowTemplateControl(visibleIndex, "ComboBox_NotUsedObjects")
                as DevExpress.Web.ASPxEditors.ASPxComboBox;
            
            if (ComboBox_NotUsedObjects != null) ComboBox_NotUsedObjects.DataBind();

            gridNotUsedObjects.DataBind();
            gridBlockObjects.DataBind();
        }

        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            TableReports.ExportToXls(Response, Server, 
                ReportTypesOper.CreateBlockObject,  
                0);
        }
    }
}
