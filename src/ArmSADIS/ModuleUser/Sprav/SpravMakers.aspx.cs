using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxLoadingPanel;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxEditors;
using DevExpress.Data;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.ModuleOper.Reports;
using Resources;

namespace ArmSADIS.ModuleUser.Sprav
{
    public partial class SpravMaker : System.Web.UI.Page
    {
        /// <summary>
        /// The contractor lookup runs only on the first request; on postbacks ContractorId already
        /// sits in the session.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
			//Это первый вызов страницы
            if (!IsPostBack)
            {
				//Id пользователя
                int userId = Convert.ToInt32(Session["CurrentUserIndex"]);
                // A missing or zero user index in the session ends the request as unauthorized.
                if (userId == 0)
                {
                    Response.StatusCode = 401;
                    Response.End();
                }

				//Id контрактора в БД КС-3
                int contractorId;
                // A database error sends the user to the error page, so contractorId is only read
                // after a successful lookup.
                ExceptionHandler.CheckIfErrorDB(DatabasesJoin.GetUserContractorId(userId, out contractorId), ExceptionAction.eaErrorPage);
                
                //Проверка контрактора на наличие в БД КС-3
                if (contractorId == -1)
                    Response.Redirect("~/ModuleUser/ContractorUnknown.aspx");
                else
                    Session["ContractorId"] = contractorId;
            }

            // Set on every request so the pager stays bound to the grid after postbacks.
            PageSizer1.GridView = gridMaker;
        }

        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
        }

        //Свойство Актуальность
        protected void cbMakerActive_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox sits inside a grid row template; its naming container gives the row
            // key, which is the maker id.
            ASPxCheckBox check = sender as ASPxCheckBox;
            GridViewDataItemTemplateContainer container = check.NamingContainer as GridViewDataItemTemplateContainer;
            bool state = check.Checked;
            int makerId = Convert.ToInt32(container.KeyValue);

            ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Set_Maker_Active(makerId, state), ExceptionAction.eaErrorPage);
            // The grid is rebound so the row shows the stored active flag.
            gridMaker.DataBind();
        }

        //Action при удалении данных, если нет связанных записей, то запись удаляется, иначе реквизит "Актуальность" изменяется на "Устаревший"
        protected void gridMakerOnRowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
            // A maker with linked journals is not deleted: it is marked inactive and the grid
            // delete is cancelled. With no links the delete goes ahead.
            int countLinked = QueriesJournalSql.GetMakerJournalsCount((int)e.Keys["C_MAKER"]);
            if (countLinked > 0)
            {
                QueriesJournalSql.Set_Maker_Active((int)e.Keys["C_MAKER"], false);
                e.Cancel = true;
            }
        }
    }
}
