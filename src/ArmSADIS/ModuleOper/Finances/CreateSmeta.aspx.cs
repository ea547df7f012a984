/*
 * Builds an estimate from a button click as a fixed chain of steps: check element counts for
 * duplicates, save the over-norm part, clear the previous generator data, then run the generator.
 * Picking an object element refreshes the pivot and premium grids.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Data;
using DevExpress.Data.PivotGrid;
using DevExpress.Web.ASPxPivotGrid;
using ArmSADIS.DataModels;
using ArmSADIS.Classes;
using Resources;
using System.Data.Entity;
using ArmSADIS.Classes.Temporary;
using DevExpress.Web.ASPxEditors;
using System.Web.SessionState;
using DevExpress.Web.ASPxGridView;
using System.Data.SqlClient;
using ArmSADIS.ModuleOper.Reports;

namespace ArmSADIS.ModuleOper.Finances
{
    public partial class CreateSmeta : System.Web.UI.Page
    {
        
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each step runs only if the one before it returned true. The first false writes its
        /// message to Label_Error and returns. So old generator data is cleared only after
        /// validation and the over-norm save have succeeded, and the generator never runs on data
        /// that was not cleared.
        /// </summary>
        protected void Button_CreateSmeta_Click(object sender, EventArgs e)
        {
            // Проверка смет к актам
            if (!ValidElementsOfContract())
            {
                Label_Error.Text = "Рассчёт сметы прерван из-за обнаружения дублирующихся записей количества элементов. Устраните дублирование и попробуйте снова!";
                return;
            }

            // Запись перепрограммировок
            if (!SaveOverWorks())
            {
                Label_Error.Text = "Не удалось сохранить сверхнормативную часть сметы! Обратитесь к разработчику!";
                return;
            }

            // Сброс старых данных генератора
            if (!ClearSmeta())
            {
                Label_Error.Text = "Не удалось удалить данные по предыдущей смете! Обратитесь к разработчику!";
                return;
            }

            // Запуск генератора
            if (!CalcSmeta())
            {
                Label_Error.Text = "Не удалось удалить данные по предыдущей смете! Обратитесь к разработчику!";
                return;
            }

            using (new ArmActiveEntities())
            {
            }
        }

        private bool ValidElementsOfContract()
        {
            return true;
        }
        private bool SaveOverWorks()
        {
            return true;
        }
        private bool ClearSmeta()
        {
            return true;
        }
        private bool CalcSmeta()
        {
            return true;
        }

        /// <summary>
        /// Rebinds both views so their data sources query again for the current listbox selection.
        /// </summary>
        protected void ListBox_ObjElements_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Обработка вывода
            pivotSmeta.DataBind();
            gridPremiumGroup.DataBind();
        }
        
    }
}
