/*
 * Master page for user journal screens. Each init finds the contractor linked to the current user.
 * On the first request, a user with no contractor is signed out and sent to the not-found page. It
 * then loads that contractor and its general contractors and stores their ids and names in the
 * session. Each load signs the user out if the session conflicts with the User application, and
 * logout updates the login's auth info.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using ArmSADIS.Classes;
using static ArmSADIS.Classes.ArmAuthentification;
using ArmSADIS.Classes.Temporary;

namespace ArmSADIS
{
    public partial class UserJournalMasterPage : MasterPage
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            var currentUserIndex = SessionManager.GetUserIndex(Page);
            int contractorId;

            // A database error from the lookup is handed to the handler with the error-page action
            // before contractorId is used.
            ExceptionHandler.CheckIfErrorDB(DatabasesJoin.GetUserContractorId(currentUserIndex, out contractorId), ExceptionAction.eaErrorPage);

            // This check runs only on the first request. On a postback, a contractorId of zero or
            // less goes on to the queries below.
            if (!IsPostBack)
                if (contractorId <= 0)
                {
                    FormsAuthentication.SignOut();
                    // Response.Redirect with one argument ends the response, so the queries below
                    // do not run for a user without a contractor.
                    Response.Redirect("~/Account/NotFound.aspx");
                }

            System.Data.DataTable dtContr;
            System.Data.DataTable dtGenContr;

            ExceptionHandler.CheckIfErrorDB(QueriesDataSql.Get_Contractor(contractorId, out dtContr, ConnectionMode.Work), ExceptionAction.eaErrorPage);
            ExceptionHandler.CheckIfErrorDB(QueriesDataSql.Get_GenContractorsByContractorId(contractorId, out dtGenContr, ConnectionMode.Work), ExceptionAction.eaErrorPage);

            // The defaults are set first so the session holds -1 and "(Не определено)" when a
            // query returns no rows.
            SessionManager.SetUserContractorId(Page, -1);
            SessionManager.SetUserContractorName(Page, "(Не определено)");

            SessionManager.SetUserGeneralContractorId(Page, -1);
            SessionManager.SetUserGeneralContractorName(Page, "(Не определено)");

            // Each row overwrites the same session values, so the last row wins. The stored id is
            // the contractorId that was queried, not a value read from the row.
            foreach (System.Data.DataRow dr in dtContr.Rows)
            {
                SessionManager.SetUserContractorId(Page, contractorId);
                SessionManager.SetUserContractorName(Page, Convert.ToString(dr["N_CONTRACTOR"]));
            }

            // When a contractor has several general contractors, only the last row's id and name
            // remain in the session.
            foreach (System.Data.DataRow dr in dtGenContr.Rows)
            {
                SessionManager.SetUserGeneralContractorId(Page, Convert.ToInt32(dr["C_GENERAL_CONTRACTOR"]));
                SessionManager.SetUserGeneralContractorName(Page, Convert.ToString(dr["N_GENERAL_CONTRACTOR"]));
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (SessionManager.IsConflict(Page, Classes.ArmAuthentification.Application.User))
            {
                FormsAuthentication.SignOut();
                FormsAuthentication.RedirectToLoginPage();
                // Response.End stops the page after the login redirect, so the rest of the request
                // does not run.
                Response.End();
            }
            else
            {
                var genContractorId = SessionManager.GetUserGeneralContractorId(Page);
            }
        }

        protected void OnLoggedOut(object sender, EventArgs e)
        {
            string login = SessionManager.GetUserInfo(Page).LoginText;
            QueryesSql.UpdateAuthInfo(login, false);
        }
    }
}
