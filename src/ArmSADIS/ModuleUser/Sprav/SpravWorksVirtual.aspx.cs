/*
 * Code-behind for an editable grid of S_WORK rows: it wraps the grid and data source with the
 * shared helpers, assigns the key and KIND of each new row, replaces grid error text and exports a
 * report to Excel.
 */
using System;
using System.Linq;
using System.Web.UI;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.DataModels;
using ArmSADIS.ModuleAdmin;
using ArmSADIS.ModuleOper;
using ArmSADIS.ModuleOper.Reports;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Web.ASPxGridView;
using System.Web.UI.WebControls;

namespace ArmWeb.ModuleUser.Sprav
{
    public partial class SpravWorksVirtual : System.Web.UI.Page
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SessionManager.SetGlobalTableIndex(Page, (int)TabIndexSD.Work);
                WrapManager.wrapGridView(Page, gridWork);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            EventManager.wrapDataSource(Page, WorksDS);
            PageSizer1.GridView = gridWork;
        }

        protected void gridWork_CustomErrorText(object sender, ASPxGridViewCustomErrorTextEventArgs e)
        {
            // Any exception that reaches the grid is shown to the user as one fixed message
            // instead of the exception's own text.
            if (e.Exception != null)
                e.ErrorText = "Ошибка доступа к строке данных в БД.";
        }

        protected void gridWork_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            using (ArmActiveEntities context = new ArmActiveEntities())
            {
                // The new C_WORK is the current table maximum plus one, so a maximum of 57 gives
                // 58; Max over a non-nullable int throws InvalidOperationException if S_WORK has
                // no rows.
                int maxValue = context.S_WORK.Max(p => p.C_WORK);
                e.NewValues["C_WORK"] = maxValue + 1;
            }
            // Every row inserted from this grid gets KIND 3, whatever the user entered.
            e.NewValues["KIND"] = 3;
        }

        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            // Exports the ResMachinist report type with a fixed argument of 0; no grid state is
            // passed to the export.
            TableReports.ExportToXls(Response, Server, ReportTypesOper.ResMachinist, 0);
        }
    }
}
