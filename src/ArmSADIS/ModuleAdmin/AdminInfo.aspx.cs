/*
 * Builds the admin information page. On the first request it fills labels with today's date and
 * the current estimate's name and dates, counts objects, contracts and acts in the database, and
 * shows which month is being closed against the highest month key. RoleName turns a role index
 * into a Russian display name. The two news handlers rebind the news control, the second one after
 * emptying the filter text box.
 */
using System;
using System.Linq;
using System.Web.UI.WebControls;
using ArmSADIS.Classes;
using static ArmSADIS.Classes.ArmAuthentification;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.DataModels;
using ArmSADIS.UserControls;
using DevExpress.Web.ASPxEditors;

namespace ArmSADIS.ModuleAdmin
{
    public partial class AdminInfo : System.Web.UI.Page
    {
        private const string INFO_NEWS_FILTER_TEXT = "INFO_NEWS_FILTER_TEXT";

        public bool IsSuperAdmin
        {
            get
            {
                // True only when the user index stored in the session equals the SUPER_USER_KEY
                // constant.
                return SessionManager.CurrentUserInfo.UserIndex == SUPER_USER_KEY;
            }
        }

        /// <summary>
        /// Возвращает название текущей роли
        /// </summary>
        public string RoleName(int roleIndex)
        {
            // roleIndex is one-based while the Application enum values start lower by one, so
            // roleIndex 1 names the member with value 0. Enum.GetName gives null when no member
            // has that value, and null falls to the default branch.
            var appForDb = Enum.GetName(typeof(Application), roleIndex - 1);
            switch (appForDb)
            {
                case "Administrator":
                    return "Администратор";
                case "Operator":
                    return "Оператор";
                case "User":
                    return "Пользователь";
                case "Kurator":
                    return "Куратор";
                case "ContentAnalysis":
                    return "Аналитик";
                // Any other name, including null, returns null.
                default:
                    return null;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The counts and labels are computed only on the first request; postbacks skip all of
            // this.
            if (!IsPostBack)
            {
                var countWorkingobject = 0;
                var countBridgeobject = 0;
                double countSquareobject = 0;
                var countContracts = 0;
                var countActs = 0;
                var countActsInDeactivation = 0;
                var closeMonthstr = 0;
                var maxmonth = 0;

                // ToLongDateString formats with the current thread culture.
                Label_Today2.Text = DateTime.Now.ToLongDateString();
                Label_SmetaName2.Text = SessionManager.SmetaOptions.GetSmetaName(Page);
                Label_SmetaDateBegin2.Text = SessionManager.SmetaOptions.GetSmetaDateBegin(Page);
                Label_SmetaDateEnd2.Text = SessionManager.SmetaOptions.GetSmetaDateEnd(Page);

                using (var db = new ArmActiveEntities())
                {
                    // Objects without a bridge reference are counted as working objects, and those
                    // with one as bridge objects.
                    countWorkingobject = db.D_OBJECT.Count(c => c.C_BRIDGE_OBJECT == null);
                    countBridgeobject = db.D_OBJECT.Count(c => c.C_BRIDGE_OBJECT != null);
                    // Sum over the nullable LENGTH column is null when there is nothing to add,
                    // and the total then stays 0. Otherwise the same sum is queried again to read
                    // its value.
                    if (db.D_OBJECT.Sum(c => c.LENGTH) != null) countSquareobject = db.D_OBJECT.Sum(c => c.LENGTH).Value;
                    countContracts = db.D_CONTRACT.Count();
                    countActs = db.D_ACT.Count();
                    countActsInDeactivation = db.D_ACT_SANCTION.Count();

                    // The month lookup runs only if D_MONTH has rows for the current year. Without
                    // them both values stay 0, and the label reads "0 из 0".
                    if (db.D_MONTH.Count(c => c.YEAR == DateTime.Now.Year) > 0)
                    {
                        // From the 1st to the 20th the current month is being closed. From the
                        // 21st on it is the next month, and from 21 December it is January of the
                        // next year. Single throws if that month row is missing or appears twice;
                        // a missing January row of the next year leaves the value 0.
                        if (DateTime.Now.Day >= 1 && DateTime.Now.Day <= 20)
                            closeMonthstr =
                                db.D_MONTH.Single(
                                    c =>
                                    c.YEAR == DateTime.Now.Year && c.MONTH_NUM == DateTime.Now.Month).C_MONTH;
                        else if (DateTime.Now.Day >= 21 && DateTime.Now.Month != 12)
                            closeMonthstr =
                                db.D_MONTH.Single(
                                    c =>
                                    c.YEAR == DateTime.Now.Year && c.MONTH_NUM == DateTime.Now.Month + 1).C_MONTH;
                        else if (DateTime.Now.Day >= 21 && DateTime.Now.Month == 12)
                            closeMonthstr =
                                db.D_MONTH.Where(
                                    c => c.YEAR == DateTime.Now.Year + 1 && c.MONTH_NUM == 1)
                                    .Select(c => c.C_MONTH).SingleOrDefault();

                        // maxmonth is the largest C_MONTH key over all years, not a count of
                        // months.
                        maxmonth = db.D_MONTH.Max(c => c.C_MONTH);
                    }
                }

                // Shows the closing month key beside the highest key, for example "37 из 48".
                Label_Months2.Text = string.Format("{0} из {1}", closeMonthstr, maxmonth);
            }
        }

        #region Новости

        protected void btnNewsSearchOnClick(object sender, EventArgs e)
        {
            NewsControlOperator.DataBind();
        }

        protected void btnNewsClearFilterOnClick(object sender, EventArgs e)
        {
            // The filter is emptied before the rebind, so the rebind runs with no filter text.
            tbNewsFilter.Text = string.Empty;
            NewsControlOperator.DataBind();
        }

        #endregion
    }
}
