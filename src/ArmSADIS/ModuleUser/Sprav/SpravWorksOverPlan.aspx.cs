/*
 * Edits a grid of work entries through a wrapped data source and can export a report to Excel. On
 * the first request it records the work table index in session and wraps the grid; the data source
 * is wrapped and the pager attached on every request. New rows get the next work number and a
 * fixed kind before they are inserted.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ArmSADIS.DataModels;
using ArmSADIS.ModuleOper.Reports;
using ArmSADIS.Classes.Temporary;
using Resources;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;


namespace ArmWeb.ModuleUser.Sprav
{
    public partial class SpravWorksOverPlan : System.Web.UI.Page
    {
        protected void Page_Init(Object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SessionManager.SetGlobalTableIndex(this.Page, (int)TabIndexSD.Work);
                WrapManager.wrapGridView(this.Page, gridWork);
            }
        }

        protected void Page_Load(Object sender, EventArgs e)
        {
            // Runs on every request, postbacks included, unlike the first-request setup in
            // Page_Init.
            EventManager.wrapDataSource(this.Page, WorksDS);
            PageSizer1.GridView = gridWork;
            
        }

        protected void gridWork_CustomErrorText(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewCustomErrorTextEventArgs e)
        {
            // Any grid exception is shown as one fixed message instead of its own text.
            if (e.Exception != null)
                e.ErrorText = "Ошибка доступа к строке данных в БД.";
        }

        /// <summary>
        /// Computes the new key as the current maximum plus one, for example a highest C_WORK of 41
        /// gives 42.
        /// </summary>
        protected void gridWork_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            using (var ent = new ArmActiveEntities())
            {
                var max = ent.S_WORK.Max(p => p.C_WORK);
                e.NewValues["C_WORK"] = max + 1;
            }
            // Every row added from this page gets KIND 2, whatever the user entered.
            e.NewValues["KIND"] = 2;
        }

        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            // Exports the ResMachinist report with 0 as its final argument, writing straight to
            // this response.
            TableReports.ExportToXls(Response, Server, ReportTypesOper.ResMachinist, 0);
        }
    }
}
