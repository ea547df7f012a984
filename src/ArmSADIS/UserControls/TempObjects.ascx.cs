/*
 * User control that binds a statistics grid to a SQL data source. On each load, the contract id,
 * curator expression, application id and journal date range are read from session values and
 * copied into the select parameters, then the grid is rebound.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ArmSADIS.DataModels;
using ArmSADIS.Classes.Temporary;

namespace ArmSADIS.UserControls
{
    public partial class JournalStatistic : System.Web.UI.UserControl
    {
        /// <summary>
        /// Caption text built from the session journal start and end dates in short date format.
        /// </summary>
        public string Period
        {
            get
            {
                return "Статистика за период " + 
                    SessionManager.UserJournalStartDate.ToShortDateString() +
                    " - " + SessionManager.UserJournalEndDate.ToShortDateString();
            }
        }

        /// <summary>
        /// Exposes the inner grid so the host page can use it, for example for a pager or an
        /// export.
        /// </summary>
        public DevExpress.Web.ASPxGridView.ASPxGridView GridView
        {
            get 
            {
                return gridStat;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            int? contractID = SessionManager.UserContractID;
            object appID = Session["ApplicationId"];

            DateTime dtBeg = SessionManager.UserJournalStartDate;
            DateTime dtEnd = SessionManager.UserJournalEndDate;

            // A null contract id becomes an empty string through Nullable.ToString.
            dsStat.SelectParameters["CONTRACT_ID"].DefaultValue = contractID.ToString();
            // A single space is used when no curator expression is set.
            dsStat.SelectParameters["EXPRESSION"].DefaultValue = SessionManager.KuratorExpression ?? " ";
            dsStat.SelectParameters["APP_ID"].DefaultValue = appID.ToString();
            dsStat.SelectParameters["DATE_BEG"].DefaultValue = dtBeg.ToString();
            dsStat.SelectParameters["DATE_END"].DefaultValue = dtEnd.ToString();

            // Parameters are set first so the bind uses the current session values.
            gridStat.DataBind();
        }

    }
}
