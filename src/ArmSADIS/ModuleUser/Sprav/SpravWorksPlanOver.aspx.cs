/*
 * Code-behind for a grid page over S_WORK entries. On the first request it records the Work menu
 * tab and wraps the grid, and on every load it wraps the data source and binds the pager. New rows
 * get their key and KIND filled in before the data source inserts them.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.Entity;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxLoadingPanel;
using DevExpress.Web.ASPxGridView;
using DevExpress.Data;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.ModuleOper.Reports;
using Resources;

namespace ArmWeb.ModuleUser.Sprav
{
    public partial class SpravWorksPlanOver : System.Web.UI.Page
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                //Номер позиции открываемой страницы в главном меню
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
            if (e.Exception != null)
                e.ErrorText = "Ошибка доступа к строке данных в БД.";
        }

        /// <summary>
        /// A new row gets C_WORK as one above the current maximum, for example 57 after 56, and
        /// KIND fixed at 1. Both values go into NewValues, so the data source's insert sees them.
        /// </summary>
        protected void gridWork_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            using (var db = new ArmSADIS.DataModels.ArmActiveEntities())
            {
                int nextCode = db.S_WORK.Max(p => p.C_WORK) + 1;
                e.NewValues["C_WORK"] = nextCode;
            }
            e.NewValues["KIND"] = 1;
        }

        //Экспорт результата в MS Excel
        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            TableReports.ExportToXls(Response, Server, ReportTypesOper.ResMachinist);
        }
    }
}
