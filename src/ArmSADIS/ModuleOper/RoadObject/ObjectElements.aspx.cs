/*
 * Code-behind for a page that narrows a grid of object elements through region, road and object
 * combo boxes and exports the list to Excel. On the first request it binds the region data source
 * and combo, then the road data source and combo, and selects the first item of each when the list
 * is not empty. Later postbacks only reattach the page sizer. Changing the region moves the road
 * back to its first item and clears the object; changing the road clears only the object.
 * Expanding a detail row stores that row's C_ELEMENT value in session.
 */
using System;
using System.Data.SqlClient;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.ModuleOper.Reports;
using DevExpress.Web.ASPxGridView;

namespace ArmSADIS.ModuleOper.RoadObject
{
    public partial class ObjectElements : System.Web.UI.Page
    {
        #region Значения состояния
        /// <summary>
        /// Session key under which the C_ELEMENT value of the last expanded grid row is stored.
        /// </summary>
        private const string CURRENT_ELEMENT = "CURRENT_ELEMENT";
        private const string FIELD_C_ELEMENT = "C_ELEMENT";
        #endregion Значения состояния

        #region Обработчики событий страницы
        protected void Page_Init(object sender, EventArgs e)
        {
            ArmSADIS.Classes.Temporary.WrapManager.wrapGridView(Page, gridElements);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Each data source is bound before its combo, and the region before the road. The
                // road list is bound after a region is selected, so it can reflect that region.
                dsRegion.DataBind();
                ComboBox_Regions.DataBind();
                if (ComboBox_Regions.Items.Count > 0) ComboBox_Regions.SelectedIndex = 0;
                dsRoad.DataBind();
                ComboBox_Roads.DataBind();
                if (ComboBox_Roads.Items.Count > 0) ComboBox_Roads.SelectedIndex = 0;
            }

            // Runs on every request, postbacks included, so the sizer stays attached to
            // gridElements.
            PageSizer1.GridView = gridElements;
        }
        #endregion Обработчики событий страницы

        #region Обработчики событий контролов
        protected void GridElementsDetailRowExpandedChanged(object sender, ASPxGridViewDetailRowEventArgs e)
        {
            // The key is taken by visible index at the moment of expansion. It is overwritten each
            // time any row is expanded or collapsed.
            Session[CURRENT_ELEMENT] = ((ASPxGridView)sender)
                .GetRowValues(e.VisibleIndex, FIELD_C_ELEMENT);
        }

        protected void ButtonExportToXlsClick(object sender, EventArgs e)
        {
            TableReports.ExportToXls(Response, Server, ReportTypesOper.ObjectElements, 0);
        }

        protected void ComboBox_RegionsSelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 rather than -1 keeps a road selected after a region change, while the object
            // is cleared.
            ComboBox_Roads.SelectedIndex = 0;
            ComboBox_Objects.SelectedIndex = -1;
        }

        protected void ComboBox_RoadsSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox_Objects.SelectedIndex = -1;
        }
        #endregion Обработчики событий контролов


    }
}
