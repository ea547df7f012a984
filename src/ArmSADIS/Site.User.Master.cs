/*
 * Master page for the user area. On every init it resolves the signed-in user's contractor and
 * general contractor and keeps them in the session, which the header labels and content pages
 * read. It first resets both to -1 and "(Не определено)", then overwrites them from database rows.
 * On load, a session conflict with the User application signs the user out. Otherwise the
 * general-contractor label is shown only for a positive id, and the first load updates connection
 * strings and refreshes notifications.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using DevExpress.Web.ASPxEditors;

namespace ArmSADIS
{
    public partial class SiteUser : System.Web.UI.MasterPage
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            //Проверяем доступ на генподрядчика
            int userIndex = SessionManager.GetUserIndex(this.Page);

            int contractorId;
            ExceptionHandler.CheckIfErrorDB(DatabasesJoin.GetUserContractorId(userIndex, out contractorId),
                ExceptionAction.eaErrorPage);

            if (!this.IsPostBack && contractorId <= 0)
            {
            }

            DataTable tableContractorInfo; //нужно получить название подрядчика
            ExceptionHandler.CheckIfErrorDB(
                QueriesDataSql.Get_Contractor(contractorId, out tableContractorInfo, ConnectionMode.Work), ExceptionAction.eaErrorPage);

            DataTable tableGenContractorInfo; //нужно получить название генподрядчика
            ExceptionHandler.CheckIfErrorDB(
                QueriesDataSql.Get_GenContractorsByContractorId(contractorId, out tableGenContractorInfo, ConnectionMode.Work), ExceptionAction.eaErrorPage);

            // Defaults are written on every init, so a contractor with no matching rows never
            // keeps values from an earlier request.
            SessionManager.SetUserContractorId(this.Page, -1);
            SessionManager.SetUserContractorName(this.Page, "(Не определено)");
            SessionManager.SetUserGeneralContractorId(this.Page, -1);
            SessionManager.SetUserGeneralContractorName(this.Page, "(Не определено)");

            // With no rows the defaults remain; with several rows the last one wins. The same
            // holds for the general-contractor loop.
            foreach (DataRow dr in tableContractorInfo.Rows)//если подрядчик был выбран
            {
                SessionManager.SetUserContractorId(this.Page, contractorId);
                SessionManager.SetUserContractorName(this.Page, Convert.ToString(dr["N_CONTRACTOR"]));
            }

            foreach (DataRow dr in tableGenContractorInfo.Rows)//если генподрядчик был выбран
            {
                SessionManager.SetUserGeneralContractorId(this.Page, Convert.ToInt32(dr["C_GENERAL_CONTRACTOR"]));
                SessionManager.SetUserGeneralContractorName(this.Page, Convert.ToString(dr["N_GENERAL_CONTRACTOR"]));
            }

            // Exceptions while filling the header labels are swallowed, so the page still renders
            // with those labels unchanged.
            try
            {
                Label_InfoContractor2.Text = SessionManager.GetUserContractorName(this.Page);
                Label_InfoActual2.Text = SessionManager.SmetaOptions.GetActualReport(this.Page);
                Label_InfoPriceLevel2.Text = SessionManager.SmetaOptions.GetPriceLevel(this.Page);
            }
            catch { }
        }

        #region ВЕСЬ КЛАСС И ЗАГЛУШКА

        protected void Page_Load(object sender, EventArgs e)
        {

            if (SessionManager.IsConflict(this.Page, Classes.ArmAuthentification.Application.User))
            {
                FormsAuthentication.SignOut();
                FormsAuthentication.RedirectToLoginPage();
                // Ends the response so the else branch and later processing do not run after the
                // redirect.
                Response.End();
            }
            else
            {
                int genId = SessionManager.GetUserGeneralContractorId(this.Page);
                // Visible only when Page_Init found a general contractor; the default -1 hides it.
                if (Label_InfoContractor3 != null) Label_InfoContractor3.Visible = (genId > 0) ? true : false;
                if (!this.IsPostBack)
                {
                    // Обновление ConnectionStrings  ==  ВРЕМЕННОЕ РЕШЕНИЕ ДЛЯ СЕРВЕРА ! (БИРКИ)
                    GeneratorDbControls.UpdateConnectionStrings(this.Request);

                    try
                    {
                        // A failure while refreshing notifications is swallowed so it cannot stop
                        // the page load.
                        DialogManager.refreshNotification(SessionManager.GetUserIndex(this.Page), lhNotifications);
                    }
                    catch { }
                }
            }
        }

        protected void OnLoggedOut(object sender, EventArgs e)
        {
            string name = SessionManager.GetUserInfo(this.Page).LoginText;
            QueryesSql.UpdateAuthInfo(name, false);
        }

        #endregion ВЕСЬ КЛАСС И ЗАГЛУШКА
    }
}
