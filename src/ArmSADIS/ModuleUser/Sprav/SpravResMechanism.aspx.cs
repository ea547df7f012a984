/*
 * Code-behind for a single-grid mechanism page. On the first request it registers table index 8
 * and wraps the grid, and it wraps the data source and links the page sizer on every request.
 * Export to PDF and RTF goes through the grid exporter, and XLS export goes through TableReports.
 */
using System;
using ArmSADIS.ModuleOper.Reports;
using ArmSADIS.Classes;
using DevExpress.Web.ASPxGridView;
using ArmSADIS.Classes.Temporary;
using DevExpress.Web.ASPxGridView.Rendering;
using ArmSADIS.DataModels;
using System.Web.UI.HtmlControls;
using DevExpress.Web.ASPxHtmlEditor;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Transactions;

namespace ArmWeb.ModuleUser.Sprav
{
    public partial class SpravResMechanism : System.Web.UI.Page
    {
        #region Page events

        protected void Page_Init(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SessionManager.SetGlobalTableIndex(this.Page, 8);
                WrapManager.wrapGridView(this.Page, gridMechanism);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on postbacks too, while the grid wrapping in Page_Init happens only on the
            // first request.
            EventManager.wrapDataSource(this.Page, MechanismDS);
            PageSizer1.GridView = gridMechanism;
        }

        #endregion

        #region Events
        
        protected void Button_ExportToPDF_Click(object sender, EventArgs e)
        {
            gridExport.WritePdfToResponse();
        }

        protected void Button_ExportToRTF_Click(object sender, EventArgs e)
        {
            gridExport.WriteRtfToResponse();
        }

        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            // Passes 0 as the type object id, where the elements page reads it from the session.
            TableReports.ExportToXls(Response, Server, ReportTypesOper.ResMechanism, 0);
        }

        #endregion

    }
}
