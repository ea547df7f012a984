/*
 * Drives a date-period filter for a journal grid. The current period's start and end live in
 * SessionManager, and each button or date-editor handler works out a new range, writes it to
 * session, reloads the grid table through QueriesJournalSql.Get_JornalGrid and rebinds it.
 * FillPeriod copies the session range into the two date editors on first load and after code moves
 * the period; the current-date label mirrors the start. SetPeriodText and FillPeriodText keep the
 * first ASPxMenu1 item's caption and SessionManager.SelectedPeriod in step across postbacks. The
 * host must assign JournalFilters before any handler runs, because DatabindGrid dereferences it.
 */
using System;
using System.Data;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;

using Tallaza.ArmSADIS.Core;

namespace ArmSADIS.UserControls
{
    public partial class JournalDataFilter : System.Web.UI.UserControl
    {
        #region Fields

        /// <summary>
        /// Grid holder supplied by the host; DatabindGrid pushes every fetched table into it.
        /// </summary>
        private JournalFilters _journalFilters;
        /// <summary>
        /// Each period handler sets this to the start of the new period, trimmed to midnight.
        /// </summary>
        private DateTime _date;
        /// <summary>
        /// Optional hook run after every grid rebind; when null, no notification is made.
        /// </summary>
        private Action _callbackFunction;

        public JournalFilters JournalFilters
        {
            get { return this._journalFilters; }
            set { this._journalFilters = value; }
        }

        public DateTime Date
        {
            get { return this._date; }
            set { this._date = value; }
        }

        public Action CallbackFunction
        {
            get { return this._callbackFunction; }
            set { this._callbackFunction = value; }
        }

        /// <summary>
        /// Looked up from the page's session on every access; nothing is cached.
        /// </summary>
        public int ApplicationId => SessionManager.GetApplicationId(Page);

        #endregion

        #region Methods
        /// <summary>
        /// Editors are seeded from session only on the first request, so postbacks keep the posted
        /// values and handlers call FillPeriod themselves. The menu caption is restored from
        /// SelectedPeriod on every load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                FillPeriod();
            }
            FillPeriodText();
        }

        protected void NextClick(object sender, EventArgs e)
        {
            // Steps one day forward from the session start's midnight, whatever range was active
            // before. For example, a start of day D becomes D+1 00:00:00, with the end at D+1
            // 23:59:59.
            Date = SessionManager.UserJournalStartDate.Date;
            var table = new DataTable();
            // Convert.ToInt32 gives 0 for a null contract id and throws FormatException for
            // non-numeric text.
            var contractId = Convert.ToInt32(SessionManager.UserContractID);
            var updatedStart = Date.AddDays(1);
            var updatedEnd = updatedStart.AddDays(1).AddSeconds(-1);
            Date = updatedStart;
            curDate.Text = updatedStart.ToShortDateString();
            // Session is updated before the query runs. Get_JornalGrid is passed only the contract
            // id, not the new dates.
            SessionManager.UserJournalStartDate = updatedStart;
            SessionManager.UserJournalEndDate = updatedEnd;
            ExceptionHandler.CheckIfErrorDB(
                QueriesJournalSql.Get_JornalGrid(contractId, out table),
                ExceptionAction.eaErrorPage
            );
            // The editors are refreshed from session because this handler changed the range
            // without touching them.
            FillPeriod();
            DatabindGrid(table);
        }

        protected void PrevClick(object sender, EventArgs e)
        {
            // Mirrors NextClick one day back. For example, a start of day D becomes D-1 00:00:00,
            // with the end at D-1 23:59:59.
            Date = SessionManager.UserJournalStartDate.Date;
            var table = new DataTable();
            var contractId = Convert.ToInt32(SessionManager.UserContractID);
            var updatedStart = Date.AddDays(-1);
            var updatedEnd = updatedStart.AddDays(1).AddSeconds(-1);
            Date = updatedStart.Date;
            curDate.Text = updatedStart.ToShortDateString();
            SessionManager.UserJournalStartDate = updatedStart;
            SessionManager.UserJournalEndDate = updatedEnd;
            ExceptionHandler.CheckIfErrorDB(
                QueriesJournalSql.Get_JornalGrid(contractId, out table),
                ExceptionAction.eaErrorPage
            );
            FillPeriod();
            DatabindGrid(table);
        }

        /// <summary>
        /// Re-queries and rebinds for the current contract, leaving the session period, editors and
        /// label as they are.
        /// </summary>
        protected void jfOnDateChanged(object sender, EventArgs e)
        {
            var table = new DataTable();
            var contractId = Convert.ToInt32(SessionManager.UserContractID);
            ExceptionHandler.CheckIfErrorDB(
                QueriesJournalSql.Get_JornalGrid(contractId, out table),
                ExceptionAction.eaErrorPage
            );
            DatabindGrid(table);
        }

        protected void curDateOnInit(object sender, EventArgs e)
        {
            // The sender must be the ASPxLabel; any other control makes the cast null and the next
            // line throw.
            var curDateLb = sender as DevExpress.Web.ASPxEditors.ASPxLabel;
            curDateLb.Text = SessionManager.UserJournalStartDate.Date.ToShortDateString();
        }

        protected void filterDayNowOnClick(object sender, EventArgs e)
        {
            // Today runs from 00:00:00 to 23:59:59, and the clicked button's caption then updates
            // the menu and SelectedPeriod.
            Date = DateTime.Now.Date;
            var table = new DataTable();
            var contractId = Convert.ToInt32(SessionManager.UserContractID);
            var startDate = Date;
            var endDate = startDate.AddDays(1).AddSeconds(-1);
            Date = startDate.Date;
            curDate.Text = startDate.ToShortDateString();
            SessionManager.UserJournalStartDate = startDate;
            SessionManager.UserJournalEndDate = endDate;
            ExceptionHandler.CheckIfErrorDB(
                QueriesJournalSql.Get_JornalGrid(contractId, out table),
                ExceptionAction.eaErrorPage
            );
            FillPeriod();
            DatabindGrid(table);
            SetPeriodText(sender);
        }

        protected void filterWeekNowOnClick(object sender, EventArgs e)
        {
            Date = DateTime.Now.Date;
            var table = new DataTable();
            var contractId = Convert.ToInt32(SessionManager.UserContractID);
            // The start is seven days before today at midnight and the end is today at 23:59:59,
            // so the range covers eight calendar days including today.
            var tmpEnd = Date;
            var tmpStart = tmpEnd.AddDays(-7);
            tmpEnd = Date.AddDays(1);
            var updatedEnd = tmpEnd.AddSeconds(-1);
            Date = tmpStart.Date;
            curDate.Text = tmpStart.ToShortDateString();
            SessionManager.UserJournalStartDate = tmpStart;
            SessionManager.UserJournalEndDate = updatedEnd;
            ExceptionHandler.CheckIfErrorDB(
                QueriesJournalSql.Get_JornalGrid(contractId, out table),
                ExceptionAction.eaErrorPage
            );
            FillPeriod();
            DatabindGrid(table);
            SetPeriodText(sender);
        }

        protected void filterCvartalNowNowOnClick(object sender, EventArgs e)
        {
            Date = DateTime.Now.Date;
            var table = new DataTable();
            var contractId = Convert.ToInt32(SessionManager.UserContractID);
            // If today is the 15th of month M, going back three months and then 15 days lands on
            // the last day of M-4. Adding 21 days gives a start of the 21st of M-3. A clamped day
            // from AddMonths still lands on the previous month's last day.
            var tmp = Date.AddMonths(-3);
            var tmpMinus = tmp.AddDays(-tmp.Day);
            var cvartalStart = tmpMinus.AddDays(21);
            tmp = Date;
            // The same step on today gives the 21st of M; minus one second, the end is the 20th of
            // M at 23:59:59, even when today is earlier in the month.
            tmpMinus = tmp.AddDays(-tmp.Day);
            tmpMinus = tmpMinus.AddDays(21);
            var cvartalEnd = tmpMinus.AddSeconds(-1);
            Date = cvartalStart.Date;
            curDate.Text = cvartalStart.ToShortDateString();
            SessionManager.UserJournalStartDate = cvartalStart;
            SessionManager.UserJournalEndDate = cvartalEnd;
            ExceptionHandler.CheckIfErrorDB(
                QueriesJournalSql.Get_JornalGrid(contractId, out table),
                ExceptionAction.eaErrorPage
            );
            FillPeriod();
            DatabindGrid(table);
            SetPeriodText(sender);
        }

        protected void filterMonthNowOnClick(object sender, EventArgs e)
        {
            Date = DateTime.Now.Date;
            var table = new DataTable();
            var contractId = Convert.ToInt32(SessionManager.UserContractID);
            var tmpMinus = Date;
            // The start is one month back plus a day. For example, the 15th of M gives the 16th of
            // M-1. On the 31st, when M-1 has 30 days, AddMonths clamps to the 30th, so the start
            // becomes the 1st of M.
            tmpMinus = tmpMinus.AddMonths(-1);
            var tmpDate = tmpMinus.AddDays(1);
            tmpMinus = Date;
            // The end is today at 23:59:59.
            tmpMinus = tmpMinus.AddDays(1);
            var updatedEnd = tmpMinus.AddSeconds(-1);
            Date = tmpDate.Date;
            curDate.Text = tmpDate.ToShortDateString();
            SessionManager.UserJournalStartDate = tmpDate;
            SessionManager.UserJournalEndDate = updatedEnd;
            ExceptionHandler.CheckIfErrorDB(
                QueriesJournalSql.Get_JornalGrid(contractId, out table),
                ExceptionAction.eaErrorPage
            );
            FillPeriod();
            DatabindGrid(table);
            SetPeriodText(sender);
        }

        protected void dePeriodStartOnDateChanged(object sender, EventArgs e)
        {
            // The editor's Date property can carry a time part, unlike DateTime.Date.
            var dateStart = sender as DevExpress.Web.ASPxEditors.ASPxDateEdit;
            // An end earlier than the new start moves to the last second of the start's day; for
            // example, a start of D 00:00:00 gives D 23:59:59.
            if (dePeriodEnd.Date < dateStart.Date)
                dePeriodEnd.Date = dateStart.Date.AddDays(1).AddSeconds(-1);
            Date = dateStart.Date;
            var table = new DataTable();
            var contractId = Convert.ToInt32(SessionManager.UserContractID);
            var startDate = dateStart.Date;
            var endDate = dePeriodEnd.Date;
            Date = startDate.Date;
            curDate.Text = startDate.ToShortDateString();
            SessionManager.UserJournalStartDate = startDate;
            SessionManager.UserJournalEndDate = endDate;
            ExceptionHandler.CheckIfErrorDB(
                QueriesJournalSql.Get_JornalGrid(contractId, out table),
                ExceptionAction.eaErrorPage
            );
            // FillPeriod is not called here because the editors already hold the values just
            // written to session.
            DatabindGrid(table);
        }

        protected void dePeriodEndOnDateChanged(object sender, EventArgs e)
        {
            var dateEnd = sender as DevExpress.Web.ASPxEditors.ASPxDateEdit;
            // A start later than the chosen end is pulled back to the end's midnight.
            if (dePeriodStart.Date > dateEnd.Date)
                dePeriodStart.Date = dateEnd.Date.Date;
            // The picked end is widened to the last second of its day; for example, D 00:00:00
            // becomes D 23:59:59. This widened value is what goes to session.
            dateEnd.Date = dateEnd.Date.AddDays(1).AddSeconds(-1);
            Date = dePeriodStart.Date;
            var table = new DataTable();
            var contractId = Convert.ToInt32(SessionManager.UserContractID);
            var startDate = dePeriodStart.Date;
            var endDate = dateEnd.Date;
            Date = startDate.Date;
            curDate.Text = startDate.ToShortDateString();
            SessionManager.UserJournalStartDate = startDate;
            SessionManager.UserJournalEndDate = endDate;
            ExceptionHandler.CheckIfErrorDB(
                QueriesJournalSql.Get_JornalGrid(contractId, out table),
                ExceptionAction.eaErrorPage
            );
            DatabindGrid(table);
        }

        /// <summary>
        /// Copies the session range into both editors and is used after session dates change in
        /// code.
        /// </summary>
        private void FillPeriod()
        {
            dePeriodStart.Date = SessionManager.UserJournalStartDate;
            dePeriodEnd.Date = SessionManager.UserJournalEndDate;
        }

        private void SetPeriodText(object sender)
        {
            // The sender must be an ASPxButton. Its caption becomes the menu caption and selects
            // the SelectedPeriod value; a caption that matches no case leaves SelectedPeriod
            // unchanged.
            var menuButton = sender as DevExpress.Web.ASPxEditors.ASPxButton;
            ASPxMenu1.Items[0].Text = menuButton.Text;
            switch (menuButton.Text)
            {
                case "Сегодня":
                    SessionManager.SelectedPeriod = SelectedPeriod.Today;
                    break;
                case "Неделя":
                    SessionManager.SelectedPeriod = SelectedPeriod.Week;
                    break;
                case "Месяц":
                    SessionManager.SelectedPeriod = SelectedPeriod.Month;
                    break;
                case "Квартал":
                    SessionManager.SelectedPeriod = SelectedPeriod.Quartal;
                    break;
            }
        }

        private void FillPeriodText()
        {
            // Reverses SetPeriodText so the caption survives postbacks; any value not listed shows
            // the generic prompt.
            switch (SessionManager.SelectedPeriod)
            {
                case SelectedPeriod.Today:
                    ASPxMenu1.Items[0].Text = "Сегодня";
                    break;
                case SelectedPeriod.Month:
                    ASPxMenu1.Items[0].Text = "Месяц";
                    break;
                case SelectedPeriod.Week:
                    ASPxMenu1.Items[0].Text = "Неделя";
                    break;
                case SelectedPeriod.Quartal:
                    ASPxMenu1.Items[0].Text = "Квартал";
                    break;
                default:
                    ASPxMenu1.Items[0].Text = @"Выбрать период";
                    break;
            }
        }

        /// <summary>
        /// Stores the table on JournalFilters first, then cancels any open grid edit and binds the
        /// grid to JournalFilters.DataView rather than to the raw table. The callback runs only
        /// after binding completes.
        /// </summary>
        private void DatabindGrid(DataTable table)
        {
            JournalFilters.DataTable = table;
            JournalFilters.GridView.CancelEdit();
            JournalFilters.GridView.DataSource = JournalFilters.DataView;
            JournalFilters.GridView.DataBind();
            if (CallbackFunction != null) CallbackFunction();
        }
        #endregion
    }
}
