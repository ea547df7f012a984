/*
 * Runs a page where a user picks one of several Excel reports, fills in the filters that report
 * needs, and starts generation in the background. Page_Init uses the session to decide whether
 * general-contractor mode applies and drops three consolidated reports when it doesn't.
 * ReportListSelectedIndexChanged shows, hides and pre-selects the filter combo boxes for each
 * report value, and btnRunReport_Click checks the visible, enabled filters, starts RunReport on a
 * new thread and redirects back here with a run GUID. RunReport copies the report's template and
 * calls one CreateReport_ method, which reads the filters, logs the request and calls a report
 * builder; progress and outcome are posted to CheckedSql under the GUID. On each reload Page_Load
 * reads that status and either keeps polling or clears it.
 */
using System;
using System.Web.UI;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.ModuleOper;
using ArmSADIS.ModuleOper.Reports;
using DevExpress.Web.ASPxEditors;
using Resources;

namespace ArmSADIS.ModuleUser.Reports
{
    public partial class UserReportDocs : Page
    {
        /// <summary>
        /// Page_Load treats a status as a failure when its first ErrorCaption.Length characters
        /// equal this constant. RunReport writes its failures as "Ошибка: " followed by a message,
        /// so a stored status such as "Ошибка: X" matches, because its first six characters are
        /// exactly this text.
        /// </summary>
        private const string ErrorCaption = "Ошибка";
        /// <summary>
        /// Key under which one run's status is stored in CheckedSql. btnRunReport_Click assigns a
        /// fresh value before it starts the worker thread, and RunReport reads this same field on
        /// that thread. Page_Load doesn't use the field; it works with a local GUID parsed from the
        /// query string.
        /// </summary>
        protected Guid GuidId;
        /// <summary>
        /// Recomputed in Page_Init on every request, because a page instance and its fields live
        /// for one request only. Page_Load reads it afterwards, so Init must keep running before
        /// Load for the general-mode label to be filled.
        /// </summary>
        private bool useGeneralMode = false;

        /// <summary>
        /// Runs on every request, postbacks included, so both the panel visibility and the removal
        /// of report items are applied again each time rather than relying on earlier requests.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            // A positive general-contractor id from the session turns general mode on; zero or a
            // negative id leaves it off, and Panel_GeneralMode is then hidden.
            useGeneralMode = SessionManager.GetUserGeneralContractorId(Page) > 0;
            Panel_GeneralMode.Visible = useGeneralMode;
            if (!useGeneralMode)
            {
                // Values 111, 112 and 115 are consolidated reports (see the matching cases below).
                // Removing them means only general-mode users can reach RunReport's cases 111, 112
                // and 115. Value 113, also consolidated, is not removed, so every user can select
                // it.
                ListBox_Reports.Items.Remove(ListBox_Reports.Items.FindByValue(111));
                ListBox_Reports.Items.Remove(ListBox_Reports.Items.FindByValue(112));
                ListBox_Reports.Items.Remove(ListBox_Reports.Items.FindByValue(115));
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only a plain GET does work here; control postbacks are handled by the event methods
            // below. The redirect after a run starts and each Refresh reload are new GETs, so the
            // polling code below runs on each of them.
            if (!IsPostBack)
            {

                if (useGeneralMode)
                {
                    // Cleared first because the loop below only appends to it.
                    Label_GeneralInfo2.Text = string.Empty;

                    // The cast assumes DSContractors returns a DataView. The loop walks
                    // dv.Table.Rows, the whole underlying table rather than the view, so a filter
                    // or sort on the view has no effect. Only rows with C_CONTRACTOR greater than
                    // zero add their N_CONTRACTOR and "; ". For rows with ids 0, 5 and 9 named A,
                    // B and C, the label reads "B; C; " with a trailing separator.
                    System.Data.DataView dv = (System.Data.DataView)DSContractors.Select(System.Web.UI.DataSourceSelectArguments.Empty);
                    foreach (System.Data.DataRow dr in dv.Table.Rows)
                    {
                        if (Convert.ToInt32(dr["C_CONTRACTOR"]) > 0)

                            Label_GeneralInfo2.Text += dr["N_CONTRACTOR"] + "; ";
                    }
                }


                // An ID parameter means the browser arrived from btnRunReport_Click's redirect or
                // from a Refresh reload while a run is tracked. The value goes straight to the
                // Guid constructor, which throws a FormatException for text that isn't a GUID.
                if (Request.Params["ID"] != null)
                {
                    var guidId = new Guid(Request.Params["ID"]);

                    // Reads the run's current status. isError is true only for a non-empty status
                    // that starts with ErrorCaption. An empty status counts as neither finished
                    // nor failed, so it falls into the waiting branch below.
                    var result = CheckedSql.GetResult(guidId);
                    var isError = result != string.Empty && result.Substring(0, ErrorCaption.Length) == ErrorCaption;

                    // A finished or failed run ends the polling: no Refresh header is added, the
                    // entry is removed from CheckedSql, and ReportRunStart is cleared. On success
                    // Label_Process is not set here; on failure it shows the stored error text.
                    if (result == "Завершено" || isError)
                    {
                        if (isError)
                        {
                            Label_Process.Text = result;
                            // A DebugValue in the session is appended in parentheses. For example,
                            // status "Ошибка: X" with DebugValue 7 shows "Ошибка: X (7)".
                            if (Session["DebugValue"] != null) Label_Process.Text += " (" + Session["DebugValue"] + ")";
                        }
                        // Clearing this flag means the next run again starts with one immediate
                        // reload before switching to 3-second intervals.
                        Session["ReportRunStart"] = null;
                        CheckedSql.Remove(guidId);
                    }
                    else
                    {
                        // While the run is pending, the report list, the history grid and the run
                        // button are disabled, so this page can't start a second run on top of the
                        // current one.
                        ListBox_Reports.Enabled = false;
                        gridReportInfo.Enabled = false;
                        btnRunReport.Enabled = false;

                        // Shows whatever CheckedSql holds for the GUID: the waiting message that
                        // RunReport posts, or an earlier value if RunReport hasn't posted yet.
                        Label_Process.Text = CheckedSql.GetResult(guidId);
                        Label_Process.Visible = true;

                        // ReportRunStart tells the first wait apart from later ones. The first
                        // poll sets it and makes the browser reload at once ("0" seconds); every
                        // later poll reloads after 3 seconds. With a run lasting 10 seconds, the
                        // page reloads immediately and then roughly every 3 seconds until a final
                        // status appears.
                        if (Session["ReportRunStart"] == null)
                        {

                            Session["ReportRunStart"] = 1;

                            Response.AddHeader("Refresh", "0");
                        }
                        else
                            Response.AddHeader("Refresh", "3");
                    }


                    // REP_IND carries the list index through the redirect. The redirect is a new
                    // GET without the earlier postback state, so without this the list would lose
                    // the selection of the report being run.
                    if (Request.Params["REP_IND"] != null)
                    {
                        ListBox_Reports.SelectedIndex = Convert.ToInt32(Request.Params["REP_IND"]);
                    }
                }
            }
        }

        /// <summary>
        /// Sets up the filter area for the report just selected. Each case sets every filter pair
        /// (label and combo box) explicitly: visibility, starting index, background and, for the
        /// contractor, enabled state. The result therefore doesn't depend on which report was shown
        /// before. A value outside 107–116 matches no case and leaves the controls as they were,
        /// yet the button is still enabled; RunReport then ends with its default message as an
        /// error status.
        /// </summary>
        protected void ReportListSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.ListBox_Reports.SelectedItem != null)
                {
                    // The contractor box is reset to its first item and disabled, but only when it
                    // has items. Every case below sets its Enabled again, so this reset only lasts
                    // for values that have no case.
                    if (this.ComboBox_Contractor.Items.Count > 0)
                    {
                        this.ComboBox_Contractor.SelectedIndex = 0;
                        this.ComboBox_Contractor.Enabled = false;
                    }

                    switch (Convert.ToInt32(this.ListBox_Reports.SelectedItem.Value))
                    {
                        // Case 107 shows and highlights the year and contractor; the general
                        // contract, ComboBox_ActPriemki, ComboBox_ActSanction and month pairs are
                        // hidden and reset. LightYellow highlights the fields this report reads,
                        // and Color.Empty returns the others to their default background.
                        case 107:
                            {

                                //Ведомость ресурсов (план)
                                Label_CalcPeriod.Visible = true;
                                ComboBox_CalcPeriod.Visible = true;
                                ComboBox_CalcPeriod.SelectedIndex = 0;
                                ComboBox_CalcPeriod.BackColor = System.Drawing.Color.LightYellow;

                                Label_Contractor.Enabled = true;
                                ComboBox_Contractor.Enabled = true;
                                Label_Contractor.Visible = true;
                                ComboBox_Contractor.Visible = true;
                                ComboBox_Contractor.SelectedIndex = 0;
                                ComboBox_Contractor.BackColor = System.Drawing.Color.LightYellow;

                                Label_GenContract.Visible = false;
                                ComboBox_GenContract.Visible = false;
                                ComboBox_GenContract.SelectedIndex = -1;
                                ComboBox_GenContract.BackColor = System.Drawing.Color.Empty;

                                Label_ActPriemki.Visible = false;
                                ComboBox_ActPriemki.Visible = false;
                                ComboBox_ActPriemki.SelectedIndex = -1;
                                ComboBox_ActPriemki.BackColor = System.Drawing.Color.Empty;

                                Label_ActSanction.Visible = false;
                                ComboBox_ActSanction.Visible = false;
                                ComboBox_ActSanction.SelectedIndex = -1;
                                ComboBox_ActSanction.BackColor = System.Drawing.Color.Empty;

                                Label_CalcMonth.Visible = false;
                                ComboBox_CalcMonth.Visible = false;
                                ComboBox_CalcMonth.SelectedIndex = 0;
                                ComboBox_CalcMonth.BackColor = System.Drawing.Color.Empty;
                            }
                            break;

                        // Case 108 uses exactly the layout of 107; the two differ only in which
                        // CreateReport_ method RunReport calls.
                        case 108:
                            {
                                //Ведомость ресурсов (факт)
                                Label_CalcPeriod.Visible = true;
                                ComboBox_CalcPeriod.Visible = true;
                                ComboBox_CalcPeriod.SelectedIndex = 0;
                                ComboBox_CalcPeriod.BackColor = System.Drawing.Color.LightYellow;

                                Label_Contractor.Enabled = true;
                                ComboBox_Contractor.Enabled = true;
                                Label_Contractor.Visible = true;
                                ComboBox_Contractor.Visible = true;
                                ComboBox_Contractor.SelectedIndex = 0;
                                ComboBox_Contractor.BackColor = System.Drawing.Color.LightYellow;

                                Label_GenContract.Visible = false;
                                ComboBox_GenContract.Visible = false;
                                ComboBox_GenContract.SelectedIndex = -1;
                                ComboBox_GenContract.BackColor = System.Drawing.Color.Empty;

                                Label_ActPriemki.Visible = false;
                                ComboBox_ActPriemki.Visible = false;
                                ComboBox_ActPriemki.SelectedIndex = -1;
                                ComboBox_ActPriemki.BackColor = System.Drawing.Color.Empty;

                                Label_ActSanction.Visible = false;
                                ComboBox_ActSanction.Visible = false;
                                ComboBox_ActSanction.SelectedIndex = -1;
                                ComboBox_ActSanction.BackColor = System.Drawing.Color.Empty;

                                Label_CalcMonth.Visible = false;
                                ComboBox_CalcMonth.Visible = false;
                                ComboBox_CalcMonth.SelectedIndex = 0;
                                ComboBox_CalcMonth.BackColor = System.Drawing.Color.Empty;
                            }
                            break;

                        // Case 109 adds the month box to the year and contractor layout of 107,
                        // visible, highlighted and starting at its first item.
                        case 109:
                            {
                                //Сметная КС-2
                                Label_CalcPeriod.Visible = true;
                                ComboBox_CalcPeriod.Visible = true;
                                ComboBox_CalcPeriod.SelectedIndex = 0;
                                ComboBox_CalcPeriod.BackColor = System.Drawing.Color.LightYellow;

                                Label_Contractor.Enabled = true;
                                ComboBox_Contractor.Enabled = true;
                                Label_Contractor.Visible = true;
                                ComboBox_Contractor.Visible = true;
                                ComboBox_Contractor.SelectedIndex = 0;
                                ComboBox_Contractor.BackColor = System.Drawing.Color.LightYellow;

                                Label_GenContract.Visible = false;
                                ComboBox_GenContract.Visible = false;
                                ComboBox_GenContract.SelectedIndex = -1;
                                ComboBox_GenContract.BackColor = System.Drawing.Color.Empty;

                                Label_ActPriemki.Visible = false;
                                ComboBox_ActPriemki.Visible = false;
                                ComboBox_ActPriemki.SelectedIndex = -1;
                                ComboBox_ActPriemki.BackColor = System.Drawing.Color.Empty;

                                Label_ActSanction.Visible = false;
                                ComboBox_ActSanction.Visible = false;
                                ComboBox_ActSanction.SelectedIndex = -1;
                                ComboBox_ActSanction.BackColor = System.Drawing.Color.Empty;

                                Label_CalcMonth.Visible = true;
                                ComboBox_CalcMonth.Visible = true;
                                ComboBox_CalcMonth.SelectedIndex = 0;
                                ComboBox_CalcMonth.BackColor = System.Drawing.Color.LightYellow;
                            }
                            break;

                        // Case 110 shows ComboBox_ActPriemki with index -1 (nothing selected), so
                        // btnRunReport_Click refuses to run until an item is picked there.
                        // Contractor and month stay visible and enabled, so their placeholder
                        // checks still apply. CreateReport_ActFactKS2, however, takes contractor,
                        // general contract and month from the ComboBox_ActPriemki item, not from
                        // those boxes.
                        case 110:
                            {
                                // Акт КС-2 (факт)
                                Label_CalcPeriod.Visible = true;
                                ComboBox_CalcPeriod.Visible = true;
                                ComboBox_CalcPeriod.SelectedIndex = 0;
                                ComboBox_CalcPeriod.BackColor = System.Drawing.Color.LightYellow;

                                Label_Contractor.Enabled = true;
                                ComboBox_Contractor.Enabled = true;
                                Label_Contractor.Visible = true;
                                ComboBox_Contractor.Visible = true;
                                ComboBox_Contractor.SelectedIndex = 0;
                                ComboBox_Contractor.BackColor = System.Drawing.Color.Empty;

                                Label_GenContract.Visible = false;
                                ComboBox_GenContract.Visible = false;
                                ComboBox_GenContract.SelectedIndex = -1;
                                ComboBox_GenContract.BackColor = System.Drawing.Color.Empty;

                                Label_ActPriemki.Visible = true;
                                ComboBox_ActPriemki.Visible = true;
                                ComboBox_ActPriemki.SelectedIndex = -1;
                                ComboBox_ActPriemki.BackColor = System.Drawing.Color.LightYellow;

                                Label_ActSanction.Visible = false;
                                ComboBox_ActSanction.Visible = false;
                                ComboBox_ActSanction.SelectedIndex = -1;
                                ComboBox_ActSanction.BackColor = System.Drawing.Color.Empty;

                                Label_CalcMonth.Visible = true;
                                ComboBox_CalcMonth.Visible = true;
                                ComboBox_CalcMonth.SelectedIndex = 0;
                                ComboBox_CalcMonth.BackColor = System.Drawing.Color.Empty;
                            }
                            break;




                        // Case 111 shows the contractor box but disables it at index 0, so
                        // btnRunReport_Click skips the contractor's "(не выбран)" check. The
                        // general contract box is shown at index 0 and highlighted, together with
                        // year and month. Its CreateReport_ method leaves the contractor at -1 and
                        // filters by the chosen general contract instead.
                        case 111:
                            {
                                //Сводная Акт КС-2 (смета)
                                Label_CalcPeriod.Visible = true;
                                ComboBox_CalcPeriod.Visible = true;
                                ComboBox_CalcPeriod.SelectedIndex = 0;
                                ComboBox_CalcPeriod.BackColor = System.Drawing.Color.LightYellow;

                                Label_Contractor.Enabled = false;
                                ComboBox_Contractor.Enabled = false;
                                Label_Contractor.Visible = true;
                                ComboBox_Contractor.Visible = true;
                                ComboBox_Contractor.SelectedIndex = 0;
                                ComboBox_Contractor.BackColor = System.Drawing.Color.Empty;

                                Label_GenContract.Visible = true;
                                ComboBox_GenContract.Visible = true;
                                ComboBox_GenContract.SelectedIndex = 0;
                                ComboBox_GenContract.BackColor = System.Drawing.Color.LightYellow;

                                Label_ActPriemki.Visible = false;
                                ComboBox_ActPriemki.Visible = false;
                                ComboBox_ActPriemki.SelectedIndex = -1;
                                ComboBox_ActPriemki.BackColor = System.Drawing.Color.Empty;

                                Label_ActSanction.Visible = false;
                                ComboBox_ActSanction.Visible = false;
                                ComboBox_ActSanction.SelectedIndex = -1;
                                ComboBox_ActSanction.BackColor = System.Drawing.Color.Empty;

                                Label_CalcMonth.Visible = true;
                                ComboBox_CalcMonth.Visible = true;
                                ComboBox_CalcMonth.SelectedIndex = 0;
                                ComboBox_CalcMonth.BackColor = System.Drawing.Color.LightYellow;
                            }
                            break;

                        // Case 112 repeats the layout of 111: disabled contractor, highlighted
                        // general contract, year and month.
                        case 112:
                            {
                                //Сводная Акт КС-2 (факт)
                                Label_CalcPeriod.Visible = true;
                                ComboBox_CalcPeriod.Visible = true;
                                ComboBox_CalcPeriod.SelectedIndex = 0;
                                ComboBox_CalcPeriod.BackColor = System.Drawing.Color.LightYellow;

                                Label_Contractor.Enabled = false;
                                ComboBox_Contractor.Enabled = false;
                                Label_Contractor.Visible = true;
                                ComboBox_Contractor.Visible = true;
                                ComboBox_Contractor.SelectedIndex = 0;
                                ComboBox_Contractor.BackColor = System.Drawing.Color.Empty;

                                Label_GenContract.Visible = true;
                                ComboBox_GenContract.Visible = true;
                                ComboBox_GenContract.SelectedIndex = 0;
                                ComboBox_GenContract.BackColor = System.Drawing.Color.LightYellow;

                                Label_ActPriemki.Visible = false;
                                ComboBox_ActPriemki.Visible = false;
                                ComboBox_ActPriemki.SelectedIndex = -1;
                                ComboBox_ActPriemki.BackColor = System.Drawing.Color.Empty;

                                Label_ActSanction.Visible = false;
                                ComboBox_ActSanction.Visible = false;
                                ComboBox_ActSanction.SelectedIndex = -1;
                                ComboBox_ActSanction.BackColor = System.Drawing.Color.Empty;

                                Label_CalcMonth.Visible = true;
                                ComboBox_CalcMonth.Visible = true;
                                ComboBox_CalcMonth.SelectedIndex = 0;
                                ComboBox_CalcMonth.BackColor = System.Drawing.Color.LightYellow;
                            }
                            break;

                        // Case 113 repeats the layout of 111. Because Page_Init doesn't remove
                        // 113, users outside general mode also reach this layout and a required
                        // general contract selection.
                        case 113:
                            {
                                //Сводная Акт КС-3
                                Label_CalcPeriod.Visible = true;
                                ComboBox_CalcPeriod.Visible = true;
                                ComboBox_CalcPeriod.SelectedIndex = 0;
                                ComboBox_CalcPeriod.BackColor = System.Drawing.Color.LightYellow;

                                Label_Contractor.Enabled = false;
                                ComboBox_Contractor.Enabled = false;
                                Label_Contractor.Visible = true;
                                ComboBox_Contractor.Visible = true;
                                ComboBox_Contractor.SelectedIndex = 0;
                                ComboBox_Contractor.BackColor = System.Drawing.Color.Empty;

                                Label_GenContract.Visible = true;
                                ComboBox_GenContract.Visible = true;
                                ComboBox_GenContract.SelectedIndex = 0;
                                ComboBox_GenContract.BackColor = System.Drawing.Color.LightYellow;

                                Label_ActPriemki.Visible = false;
                                ComboBox_ActPriemki.Visible = false;
                                ComboBox_ActPriemki.SelectedIndex = -1;
                                ComboBox_ActPriemki.BackColor = System.Drawing.Color.Empty;

                                Label_ActSanction.Visible = false;
                                ComboBox_ActSanction.Visible = false;
                                ComboBox_ActSanction.SelectedIndex = -1;
                                ComboBox_ActSanction.BackColor = System.Drawing.Color.Empty;

                                Label_CalcMonth.Visible = true;
                                ComboBox_CalcMonth.Visible = true;
                                ComboBox_CalcMonth.SelectedIndex = 0;
                                ComboBox_CalcMonth.BackColor = System.Drawing.Color.LightYellow;
                            }
                            break;

                        // Case 114 shows ComboBox_ActSanction with no selection (-1) and
                        // highlighted, so a choice there is required. Contractor, general contract
                        // and month are visible and enabled but not highlighted.
                        // CreateReport_ActSanctionFact takes everything except the year and object
                        // type from the ComboBox_ActSanction item.
                        case 114:
                            {
                                //Акт оценки (факт)
                                Label_CalcPeriod.Visible = true;
                                ComboBox_CalcPeriod.Visible = true;
                                ComboBox_CalcPeriod.SelectedIndex = 0;
                                ComboBox_CalcPeriod.BackColor = System.Drawing.Color.LightYellow;

                                Label_Contractor.Enabled = true;
                                ComboBox_Contractor.Enabled = true;
                                Label_Contractor.Visible = true;
                                ComboBox_Contractor.Visible = true;
                                ComboBox_Contractor.SelectedIndex = 0;
                                ComboBox_Contractor.BackColor = System.Drawing.Color.Empty;

                                Label_GenContract.Visible = true;
                                ComboBox_GenContract.Visible = true;
                                ComboBox_GenContract.SelectedIndex = 0;
                                ComboBox_GenContract.BackColor = System.Drawing.Color.Empty;

                                Label_ActPriemki.Visible = false;
                                ComboBox_ActPriemki.Visible = false;
                                ComboBox_ActPriemki.SelectedIndex = -1;
                                ComboBox_ActPriemki.BackColor = System.Drawing.Color.Empty;

                                Label_ActSanction.Visible = true;
                                ComboBox_ActSanction.Visible = true;
                                ComboBox_ActSanction.SelectedIndex = -1;
                                ComboBox_ActSanction.BackColor = System.Drawing.Color.LightYellow;

                                Label_CalcMonth.Visible = true;
                                ComboBox_CalcMonth.Visible = true;
                                ComboBox_CalcMonth.SelectedIndex = 0;
                                ComboBox_CalcMonth.BackColor = System.Drawing.Color.Empty;
                            }
                            break;

                        // Case 115 repeats the layout of 111 and reaches only general-mode users,
                        // since Page_Init removes 115 otherwise.
                        case 115:
                            {
                                //Сводная Акт оценки (факт)
                                Label_CalcPeriod.Visible = true;
                                ComboBox_CalcPeriod.Visible = true;
                                ComboBox_CalcPeriod.SelectedIndex = 0;
                                ComboBox_CalcPeriod.BackColor = System.Drawing.Color.LightYellow;

                                Label_Contractor.Enabled = false;
                                ComboBox_Contractor.Enabled = false;
                                Label_Contractor.Visible = true;
                                ComboBox_Contractor.Visible = true;
                                ComboBox_Contractor.SelectedIndex = 0;
                                ComboBox_Contractor.BackColor = System.Drawing.Color.Empty;

                                Label_GenContract.Visible = true;
                                ComboBox_GenContract.Visible = true;
                                ComboBox_GenContract.SelectedIndex = 0;
                                ComboBox_GenContract.BackColor = System.Drawing.Color.LightYellow;

                                Label_ActPriemki.Visible = false;
                                ComboBox_ActPriemki.Visible = false;
                                ComboBox_ActPriemki.SelectedIndex = -1;
                                ComboBox_ActPriemki.BackColor = System.Drawing.Color.Empty;

                                Label_ActSanction.Visible = false;
                                ComboBox_ActSanction.Visible = false;
                                ComboBox_ActSanction.SelectedIndex = -1;
                                ComboBox_ActSanction.BackColor = System.Drawing.Color.Empty;

                                Label_CalcMonth.Visible = true;
                                ComboBox_CalcMonth.Visible = true;
                                ComboBox_CalcMonth.SelectedIndex = 0;
                                ComboBox_CalcMonth.BackColor = System.Drawing.Color.LightYellow;
                            }
                            break;

                        // Case 116 shows year, contractor, general contract and month, all enabled
                        // and highlighted. CreateReport_ValueFactWorks reads the contractor and
                        // the general contract from their separate boxes.
                        case 116:
                            {
                                // Расчет означеня выработки за месяц
                                Label_CalcPeriod.Visible = true;
                                ComboBox_CalcPeriod.Visible = true;
                                ComboBox_CalcPeriod.SelectedIndex = 0;
                                ComboBox_CalcPeriod.BackColor = System.Drawing.Color.LightYellow;

                                Label_Contractor.Enabled = true;
                                ComboBox_Contractor.Enabled = true;
                                Label_Contractor.Visible = true;
                                ComboBox_Contractor.Visible = true;
                                ComboBox_Contractor.SelectedIndex = 0;
                                ComboBox_Contractor.BackColor = System.Drawing.Color.LightYellow;

                                Label_GenContract.Visible = true;
                                ComboBox_GenContract.Visible = true;
                                ComboBox_GenContract.SelectedIndex = 0;
                                ComboBox_GenContract.BackColor = System.Drawing.Color.LightYellow;

                                Label_ActPriemki.Visible = false;
                                ComboBox_ActPriemki.Visible = false;
                                ComboBox_ActPriemki.SelectedIndex = -1;
                                ComboBox_ActPriemki.BackColor = System.Drawing.Color.Empty;

                                Label_ActSanction.Visible = false;
                                ComboBox_ActSanction.Visible = false;
                                ComboBox_ActSanction.SelectedIndex = -1;
                                ComboBox_ActSanction.BackColor = System.Drawing.Color.Empty;

                                Label_CalcMonth.Visible = true;
                                ComboBox_CalcMonth.Visible = true;
                                ComboBox_CalcMonth.SelectedIndex = 0;
                                ComboBox_CalcMonth.BackColor = System.Drawing.Color.LightYellow;
                            }
                            break;
                    }
                    // Reached only when no assignment above threw, so the button becomes usable
                    // only after the whole layout has been applied.
                    btnRunReport.Enabled = true;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // An ArgumentOutOfRangeException from any of the index assignments above leaves
                // the form partly set up. The run button is then disabled until a later selection
                // succeeds.
                btnRunReport.Enabled = false;
            }
        }

        /// <summary>
        /// A change of year moves contractor and month back to their first items. The CreateReport_
        /// methods read these boxes, so after a year change they see index 0 until the user picks
        /// again.
        /// </summary>
        protected void ComboBox_CalcPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resets to the first item rather than clearing, so SelectedItem stays non-null
            // whenever the box has items.
            ComboBox_Contractor.SelectedIndex = 0;
            ComboBox_CalcMonth.SelectedIndex = 0;
        }

        /// <summary>
        /// Checks the filters in a fixed order and shows only the first failing rule in the
        /// notification popup: year, general contract, contractor, month, ComboBox_ActPriemki,
        /// ComboBox_ActSanction. A rule applies only to a box that is both visible and enabled, so
        /// the layout set in ReportListSelectedIndexChanged decides which filters are mandatory.
        /// Year, contractor and month fail on the placeholder text "(не выбран)"; the other three
        /// fail on having no selected item.
        /// </summary>
        protected void btnRunReport_Click(object sender, EventArgs e)
        {
            if (ComboBox_CalcPeriod.Visible && ComboBox_CalcPeriod.Enabled && ComboBox_CalcPeriod.SelectedItem.Text == "(не выбран)")
            {
                Label_Notif_DialogText.Text = "Поле 'Период действия (год)' является обязательным для заполнения";
                PopupControl_Notification.ShowOnPageLoad = true;
            }
            else if (ComboBox_GenContract.SelectedItem == null && ComboBox_GenContract.Visible && ComboBox_GenContract.Enabled)
            {
                Label_Notif_DialogText.Text = "Поле 'Генконтракт' является обязательным для заполнения";
                PopupControl_Notification.ShowOnPageLoad = true;
            }
            else if (ComboBox_Contractor.Visible && ComboBox_Contractor.Enabled && ComboBox_Contractor.SelectedItem.Text == "(не выбран)")
            {
                Label_Notif_DialogText.Text = "Поле 'Подрядчик' является обязательным для заполнения";
                PopupControl_Notification.ShowOnPageLoad = true;
            }
            else if (ComboBox_CalcMonth.Visible && ComboBox_CalcMonth.Enabled && ComboBox_CalcMonth.SelectedItem.Text == "(не выбран)")
            {
                Label_Notif_DialogText.Text = "Поле 'Период действия (месяц)' является обязательным для заполнения";
                PopupControl_Notification.ShowOnPageLoad = true;
            }
            else if (ComboBox_ActPriemki.SelectedItem == null && ComboBox_ActPriemki.Visible && ComboBox_ActPriemki.Enabled)
            {
                Label_Notif_DialogText.Text = "Поле 'Акты приёмки' является обязательным для заполнения";
                PopupControl_Notification.ShowOnPageLoad = true;
            }
            else if (ComboBox_ActSanction.SelectedItem == null && ComboBox_ActSanction.Visible && ComboBox_ActSanction.Enabled)
            {
                Label_Notif_DialogText.Text = "Поле 'Акты оценки' является обязательным для заполнения";
                PopupControl_Notification.ShowOnPageLoad = true;
            }
            else
            {
				// The waiting text is the resource message followed by the selected list item and
				// an ellipsis.
				string msg = ResourceDialogs.OperReport_Please_wait_report_procecc + ListBox_Reports.Items[ListBox_Reports.SelectedIndex] + "…";
				Label_Process.Text = msg;
                Label_Process.Visible = true;

                // A new GUID is assigned before the thread starts, because RunReport reads GuidId
                // from this page instance on the worker thread. The same value goes into the
                // redirect URL, so the next GET can look up the status RunReport posts under it.
                GuidId = Guid.NewGuid();

                // The thread isn't joined. The request goes straight on to the redirect while
                // RunReport keeps running and reads the list and combo box selections from this
                // page's controls.
                System.Threading.ThreadStart work = new System.Threading.ThreadStart(RunReport);
                System.Threading.Thread thread = new System.Threading.Thread(work);
                thread.Start();

                // Sends the browser into Page_Load's polling branch. For example, with the third
                // report selected the URL is "UserReportDocs.aspx?ID=<run guid>&REP_IND=2".
                Response.Redirect(string.Format("UserReportDocs.aspx?ID={0}&REP_IND={1}", GuidId, ListBox_Reports.SelectedIndex));
            }
        }

        /// <summary>
        /// Runs on the worker thread started by btnRunReport_Click. It makes a per-run copy of the
        /// report's template, posts a waiting status under GuidId, calls the CreateReport_ method
        /// for the selected value and turns its return value into the final status. An empty string
        /// becomes "Завершено"; any other text becomes "Ошибка: " plus that text, which Page_Load
        /// detects through ErrorCaption.
        /// </summary>
        protected void RunReport()
        {
            string sFileName = string.Empty;
            string fullSpecPath = string.Empty;
            string strPhysPath = string.Empty;
            string strKSPath = string.Empty;
            try
            {
            // strPhysPath is the physical output folder under the application root. strKSPath is
            // the same folder as an app-relative "~" path; combined with the file name it forms
            // the navigateUrl that each CreateReport_ method logs and passes to its builder.
            strPhysPath = Server.MapPath("~") + "\\ModuleUser\\Reports\\User";
            strKSPath = "~\\ModuleUser\\Reports\\User";

            // The folder is created on the first run, when it doesn't exist yet.
            if (!System.IO.Directory.Exists(strPhysPath))
                System.IO.Directory.CreateDirectory(strPhysPath);

            // The file name is the report value, then the current local time as 14 digits (year,
            // month, day, hour, minute, second), then ".xlsx". Value 109 therefore gives "109"
            // followed by 14 digits. Two runs of one report started within the same second get the
            // same name; File.Copy then throws because the target exists, and the run ends with an
            // error status.
            sFileName = ListBox_Reports.SelectedItem.Value + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
            fullSpecPath = strPhysPath + @"\" + sFileName;

            // The template must exist as <report value>.xlsx in ModuleUser\Reports, e.g. 109.xlsx;
            // if it is missing the copy throws and the run ends with an error status.
            System.IO.File.Copy(Server.MapPath("~") + "\\ModuleUser\\Reports\\" + ListBox_Reports.SelectedItem.Value + ".xlsx", fullSpecPath);

            if (fullSpecPath != string.Empty)
            {
				// The waiting status is posted only after the template copy. Until then Page_Load
				// shows whatever CheckedSql.GetResult returns for the GUID.
				string msg = ResourceDialogs.OperReport_Please_wait_report_procecc + ListBox_Reports.Items[ListBox_Reports.SelectedIndex] + "...";
				CheckedSql.Add(GuidId, msg);

                string result = string.Empty;

                // Each case passes the physical copy to write into and its app-relative URL. The
                // consolidated cases 111, 112 and 115 use methods that reuse the builders of 109,
                // 110 and 114 with their own report number. A value with no case yields a fixed
                // text, which becomes an error status.
                switch (Convert.ToInt32(ListBox_Reports.SelectedItem.Value))
                {
                    case 107: // Ведомость ресурсов (план)
                        {
                            result = CreateReport_VedPlanRes(fullSpecPath, strKSPath + @"\" + sFileName);
                            break;
                        }
                    case 108: // Ведомость ресурсов (факт)
                        {
                            result = CreateReport_VedFactRes(fullSpecPath, strKSPath + @"\" + sFileName);
                            break;
                        }
                    case 109: // Сметная КС-2
                        {
                            result = CreateReport_ActSmetaKS2(fullSpecPath, strKSPath + @"\" + sFileName);
                            break;
                        }
                    case 110: // Акт КС-2 (факт)
                        {
                            result = CreateReport_ActFactKS2(fullSpecPath, strKSPath + @"\" + sFileName);
                            break;
                        }
                    case 111: // Сводная Акт КС-2 (смета)
                        {
                            result = CreateReport_ActSmetaKS2Svod(fullSpecPath, strKSPath + @"\" + sFileName);
                            break;
                        }
                    case 112: // Сводная Акт КС-2 (факт)
                        {
                            result = CreateReport_ActFactKS2Svod(fullSpecPath, strKSPath + @"\" + sFileName);
                            break;
                        }
                    case 113: // Сводная Акт КС-3
                        {
                            result = CreateReport_ActFactKS3(fullSpecPath, strKSPath + @"\" + sFileName);
                            break;
                        }
                    case 114: // Акт оценки (факт)
                        {
                            result = CreateReport_ActSanctionFact(fullSpecPath, strKSPath + @"\" + sFileName);
                            break;
                        }
                    case 115: // Сводная Акт оценки (факт)
                        {
                            result = CreateReport_ActSanctionFactSvod(fullSpecPath, strKSPath + @"\" + sFileName);
                            break;

                        }

                    case 116: // Расчет означеня выработки за месяц
                        {
                            result = CreateReport_ValueFactWorks(fullSpecPath, strKSPath + @"\" + sFileName);
                            break;
                        }



                    default:
                        result = "Ведомость не доступна в данной версии";
                        break;

                }

                // A CreateReport_ method signals success with an empty string. Any other string,
                // such as the "для выбранного временного периода..." texts returned when no act
                // exists, is stored as "Ошибка: " plus that string.
                if (result != string.Empty)
                    CheckedSql.Add(GuidId, "Ошибка: " + result);
                else
                    CheckedSql.Add(GuidId, "Завершено");

                // Rebinding runs after the final status is posted. An exception here lands in the
                // catch below, which keeps a "Завершено" status rather than turning it into an
                // error.
                DSReports.DataBind();
                gridReportInfo.DataBind();
            }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above, including directory creation, the template
                // copy or a builder, becomes an error status holding the exception message. The
                // only exception is a run that already reached "Завершено".
                if (CheckedSql.GetResult(GuidId) != "Завершено")
                    CheckedSql.Add(GuidId, "Ошибка: " + ex.Message);
            }
        }
        /// <summary>
        /// Closes the notification popup opened by btnRunReport_Click's checks and clears its text,
        /// so the next check starts with an empty message.
        /// </summary>
        protected void Button_Notif_OK_Click(object sender, EventArgs e)
        {
            Label_Notif_DialogText.Text = "";
            PopupControl_Notification.ShowOnPageLoad = false;
        }

        /// <summary>
        /// Builds report 107. When nothing is selected the filter means "all": ids stay -1 and
        /// names keep the "(все ...)" texts. The year comes from the YEAR field of the period item;
        /// contractor and general contract both come from fields of the contractor item. The
        /// request is logged before the builder runs, so a log entry exists even when the builder
        /// fails.
        /// </summary>
        protected string CreateReport_VedPlanRes(string strFileName, string navigateUrl)
        {
            int contractorId = -1;
            int genContractId = -1;
            int iYear = -1;

            // typeObject is the numeric value of the selected object-type radio item; that item's
            // text appears in the log line.
            int typeObject = Convert.ToInt32(RadioButton_TypeObject.Value);

            string contractorName = "(все подрядчики)";
            string genContractName = "(все генконтракты)";

            if (ComboBox_CalcPeriod.SelectedItem != null)
                iYear = Convert.ToInt32(((ListEditItem)ComboBox_CalcPeriod.SelectedItem).GetValue("YEAR"));

            if (ComboBox_Contractor.SelectedItem != null)
            {
                contractorId = Convert.ToInt32(((ListEditItem)ComboBox_Contractor.SelectedItem).GetValue("C_CONTRACTOR"));
                contractorName = Convert.ToString(((ListEditItem)ComboBox_Contractor.SelectedItem).GetValue("N_CONTRACTOR"));

                genContractId = Convert.ToInt32(((ListEditItem)ComboBox_Contractor.SelectedItem).GetValue("C_GENERAL_CONTRACT"));
                genContractName = Convert.ToString(((ListEditItem)ComboBox_Contractor.SelectedItem).GetValue("N_GENERAL_CONTRACT"));
            }

            var detailInfo = string.Format("Генконтракт - {0}; Подрядчик - {1}; Год - {2}; Тип объекта - {3}",
                                        genContractName,
                                        contractorName,
                                        iYear,
                                        RadioButton_TypeObject.SelectedItem.Text);
            // Logs application id, report number 107, user index, navigateUrl and the detail text
            // through QueriesEntities.AddReportsDetail.
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page), 107, SessionManager.GetUserIndex(Page), navigateUrl, detailInfo);

            // The builder's returned string goes straight back to RunReport, where empty means
            // success.
            return ReportVedPlanRes.CreateReport_VedPlanRes(strFileName,
                                                            navigateUrl,
                                                            Page.User.Identity.Name,
                                                            contractorId,
                                                            contractorName,
                                                            genContractId,
                                                            genContractName,
                                                            iYear,
                                                            typeObject,
                                                            107);
        }

        /// <summary>
        /// Builds report 108 with the same filter reading as 107, but first requires at least one
        /// act for the chosen year. If there is none, it returns the message text, which RunReport
        /// turns into an error status. No log entry is written in that case, because logging comes
        /// after the check.
        /// </summary>
        protected string CreateReport_VedFactRes(string strFileName, string navigateUrl)
        {
            int contractorId = -1;
            int genContractId = -1;
            int iYear = -1;

            int typeObject = Convert.ToInt32(RadioButton_TypeObject.Value);

            string contractorName = "(все подрядчики)";
            string genContractName = "(все генконтракты)";

            if (ComboBox_CalcPeriod.SelectedItem != null)
                iYear = Convert.ToInt32(((ListEditItem)ComboBox_CalcPeriod.SelectedItem).GetValue("YEAR"));

            if (ComboBox_Contractor.SelectedItem != null)
            {
                contractorId = Convert.ToInt32(((ListEditItem)ComboBox_Contractor.SelectedItem).GetValue("C_CONTRACTOR"));
                contractorName = Convert.ToString(((ListEditItem)ComboBox_Contractor.SelectedItem).GetValue("N_CONTRACTOR"));

                genContractId = Convert.ToInt32(((ListEditItem)ComboBox_Contractor.SelectedItem).GetValue("C_GENERAL_CONTRACT"));
                genContractName = Convert.ToString(((ListEditItem)ComboBox_Contractor.SelectedItem).GetValue("N_GENERAL_CONTRACT"));
            }

            System.Data.DataTable dTable;
            // Get_Acts receives -1 as its first argument and the year as its second. Its outcome
            // goes through ExceptionHandler.CheckIfErrorDB with eaErrorPage before dTable is read.
            ExceptionHandler.CheckIfErrorDB(QueriesDataSql.Get_Acts(-1, iYear, out dTable, ConnectionMode.Work), ExceptionAction.eaErrorPage);

            if (dTable.Rows.Count == 0)
                return "для выбранного временного периода не создан акт приёмки";

            var detailInfo = string.Format("Генконтракт - {0}; Подрядчик - {1}; Год - {2}; Тип объекта - {3}",
                                        genContractName,
                                        contractorName,
                                        iYear,
                                        RadioButton_TypeObject.SelectedItem.Text);
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page), 108, SessionManager.GetUserIndex(Page), navigateUrl, detailInfo);

            // Same parameter order as the 107 builder, with report number 108.
            return ReportVedFactRes.CreateReport_VedFactRes(strFileName,
                                                            navigateUrl,
                                                            Page.User.Identity.Name.ToString(),
                                                            contractorId,
                                                            contractorName,
                                                            genContractId,
                                                            genContractName,
                                                            iYear,
                                                            typeObject,
                                                            108);




        }

        /// <summary>
        /// Builds report 109 from the year, the month and the contractor item. Besides the
        /// contractor and general contract ids and names, the contractor item supplies the general
        /// contractor name, NUMBER and DATE_BEGIN. The month is passed as the month item's value;
        /// its text appears only in the log line.
        /// </summary>
        protected string CreateReport_ActSmetaKS2(string strFileName, string navigateUrl)
        {
            int contractorId = -1;
            int genContractId = -1;
            int iYear = -1;
            int typeObject = Convert.ToInt32(RadioButton_TypeObject.Value);

            int calcMonth = -1;
            string calcMonthText = string.Empty;

            string contractorName = "(все подрядчики)";
            string genContractName = "(все генконтракты)";
            string gcName = "(все генподрядчики)";
            string genContractNumber = "";
            string genContractDateBegin = "";


            if (ComboBox_CalcPeriod.SelectedItem != null)
                iYear = Convert.ToInt32(((ListEditItem)ComboBox_CalcPeriod.SelectedItem).GetValue("YEAR"));

            if (ComboBox_CalcMonth.SelectedItem != null)
                calcMonth = Convert.ToInt32(((ListEditItem)ComboBox_CalcMonth.SelectedItem).Value);

            if (ComboBox_CalcMonth.SelectedItem != null)
                calcMonthText = Convert.ToString(((ListEditItem)ComboBox_CalcMonth.SelectedItem).Text);

            if (ComboBox_Contractor.SelectedItem != null)
            {
                contractorId = Convert.ToInt32(((ListEditItem)ComboBox_Contractor.SelectedItem).GetValue("C_CONTRACTOR"));
                contractorName = Convert.ToString(((ListEditItem)ComboBox_Contractor.SelectedItem).GetValue("N_CONTRACTOR"));

                genContractId = Convert.ToInt32(((ListEditItem)ComboBox_Contractor.SelectedItem).GetValue("C_GENERAL_CONTRACT"));
                genContractName = Convert.ToString(((ListEditItem)ComboBox_Contractor.SelectedItem).GetValue("N_GENERAL_CONTRACT"));

                gcName = Convert.ToString(((ListEditItem)ComboBox_Contractor.SelectedItem).GetValue("N_GENERAL_CONTRACTOR"));

                genContractNumber = Convert.ToString(((ListEditItem)ComboBox_Contractor.SelectedItem).GetValue("NUMBER"));
                // ToShortDateString formats the start date with the current culture, so the
                // builder receives culture-dependent text.
                genContractDateBegin = Convert.ToDateTime(((ListEditItem)ComboBox_Contractor.SelectedItem).GetValue("DATE_BEGIN")).ToShortDateString();


            }

            var detailInfo = string.Format("Генконтракт - {0}; Подрядчик - {1}; Год - {2}; Месяц - {3}; Тип объекта - {4}",
                                        genContractName,
                                        contractorName,
                                        iYear,
                                        calcMonthText,
                                        RadioButton_TypeObject.SelectedItem.Text);
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page), 109, SessionManager.GetUserIndex(Page), navigateUrl, detailInfo);

            return ReportActSmetaKS2.CreateReport_ActSmetaKS2(strFileName,
                                                            navigateUrl,
                                                            Page.User.Identity.Name.ToString(),
                                                            contractorId,
                                                            contractorName,
                                                            genContractId,
                                                            genContractName,
                                                            gcName,
                                                            genContractNumber,
                                                            genContractDateBegin,
                                                            iYear,
                                                            calcMonth,
                                                            typeObject,
                                                            109);

        }

        /// <summary>
        /// Builds report 110 almost entirely from the ComboBox_ActPriemki item: contractor, general
        /// contract, general contractor, NUMBER, the dates DATE_BEGIN, DATE_END and DATE_ACT, the
        /// month from C_MONTH and the act id from the item value. Only the year comes from the
        /// period box; the contractor and month boxes are not read.
        /// </summary>
        protected string CreateReport_ActFactKS2(string strFileName, string navigateUrl)
        {
            int contractorId = -1;
            int genContractId = -1;
            int iYear = -1;
            int typeObject = Convert.ToInt32(RadioButton_TypeObject.Value);

            int acPriemId = -1;
            int calcMonth = -1;

            string contractorName = "(все подрядчики)";
            string genContractName = "(все генконтракты)";
            string gcName = "(все генподрядчики)";
            string genContractNumber = "";
            string genContractDateBegin = "";
            string DateBegin = "";
            string DateEnd = "";
            string DateEndDoc = "";

            string actPriemName = string.Empty;

            if (ComboBox_CalcPeriod.SelectedItem != null)
                iYear = Convert.ToInt32(((ListEditItem)ComboBox_CalcPeriod.SelectedItem).GetValue("YEAR"));


            if (ComboBox_ActPriemki.SelectedItem != null)
            {
                contractorId = Convert.ToInt32(((ListEditItem)ComboBox_ActPriemki.SelectedItem).GetValue("C_CONTRACTOR"));
                contractorName = Convert.ToString(((ListEditItem)ComboBox_ActPriemki.SelectedItem).GetValue("N_CONTRACTOR"));

                genContractId = Convert.ToInt32(((ListEditItem)ComboBox_ActPriemki.SelectedItem).GetValue("C_GENERAL_CONTRACT"));
                genContractName = Convert.ToString(((ListEditItem)ComboBox_ActPriemki.SelectedItem).GetValue("N_GENERAL_CONTRACT"));

                gcName = Convert.ToString(((ListEditItem)ComboBox_ActPriemki.SelectedItem).GetValue("N_GENERAL_CONTRACTOR"));

                genContractNumber = Convert.ToString(((ListEditItem)ComboBox_ActPriemki.SelectedItem).GetValue("NUMBER"));

                // genContractDateBegin stays empty when the act item's value is -1. DateBegin
                // below reads the same DATE_BEGIN field without that test.
                if (Convert.ToInt32(((ListEditItem)ComboBox_ActPriemki.SelectedItem).Value) != -1)

                    genContractDateBegin = Convert.ToDateTime(((ListEditItem)ComboBox_ActPriemki.SelectedItem).GetValue("DATE_BEGIN")).ToShortDateString();

                DateBegin = Convert.ToDateTime(((ListEditItem)ComboBox_ActPriemki.SelectedItem).GetValue("DATE_BEGIN")).ToShortDateString();
                DateEnd = Convert.ToDateTime(((ListEditItem)ComboBox_ActPriemki.SelectedItem).GetValue("DATE_END")).ToShortDateString();
                DateEndDoc = Convert.ToDateTime(((ListEditItem)ComboBox_ActPriemki.SelectedItem).GetValue("DATE_ACT")).ToShortDateString();

                // The month comes from the act item's C_MONTH, not from ComboBox_CalcMonth, so it
                // always matches the chosen act.
                calcMonth = Convert.ToInt32(((ListEditItem)ComboBox_ActPriemki.SelectedItem).GetValue("C_MONTH"));
                acPriemId = Convert.ToInt32(((ListEditItem)ComboBox_ActPriemki.SelectedItem).Value);

                // The act item's text identifies the act in the log line.
                actPriemName = ((ListEditItem)ComboBox_ActPriemki.SelectedItem).Text;

            }

            var detailInfo = string.Format("Акт приёмки - {0}; Генконтракт - {1}; Подрядчик - {2}; Год - {3}; Тип объекта - {4}",
                                        actPriemName,
                                        genContractName,
                                        contractorName,
                                        iYear,
                                        RadioButton_TypeObject.SelectedItem.Text);
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page), 110, SessionManager.GetUserIndex(Page), navigateUrl, detailInfo);

            return ReportActFactKS2.CreateReport_ActFactKS2(strFileName,
                                                            navigateUrl,
                                                            Page.User.Identity.Name.ToString(),
                                                            contractorId,
                                                            contractorName,
                                                            genContractId,
                                                            genContractName,
                                                            gcName,
                                                            genContractNumber,
                                                            genContractDateBegin,
                                                            iYear,
                                                            calcMonth,
                                                            typeObject,
                                                            acPriemId,
                                                            DateBegin,
                                                            DateEnd,
                                                            DateEndDoc,
                                                            110);

        }

        /// <summary>
        /// Builds report 111, the consolidated form of 109, using the ReportActSmetaKS2 builder
        /// with report number 111. The contractor stays -1 with the "(все подрядчики)" name. The
        /// general contract id is the ComboBox_GenContract item's value and its name is that item's
        /// text.
        /// </summary>
        protected string CreateReport_ActSmetaKS2Svod(string strFileName, string navigateUrl)
        {
            int contractorId = -1;
            int genContractId = -1;
            int iYear = -1;
            int typeObject = Convert.ToInt32(RadioButton_TypeObject.Value);

            int calcMonth = -1;
            string calcMonthText = string.Empty;

            string contractorName = "(все подрядчики)";
            string genContractName = "(все генконтракты)";
            string gcName = "(все генподрядчики)";
            string genContractNumber = "";
            string genContractDateBegin = "";

            if (ComboBox_CalcPeriod.SelectedItem != null)
                iYear = Convert.ToInt32(((ListEditItem)ComboBox_CalcPeriod.SelectedItem).GetValue("YEAR"));

            if (ComboBox_CalcMonth.SelectedItem != null)
                calcMonth = Convert.ToInt32(((ListEditItem)ComboBox_CalcMonth.SelectedItem).Value);

            if (ComboBox_CalcMonth.SelectedItem != null)
                calcMonthText = Convert.ToString(((ListEditItem)ComboBox_CalcMonth.SelectedItem).Text);

            if (ComboBox_GenContract.SelectedItem != null)
                genContractId = Convert.ToInt32(((ListEditItem)ComboBox_GenContract.SelectedItem).Value);

            if (ComboBox_GenContract.SelectedItem != null)
                genContractName = ((ListEditItem)ComboBox_GenContract.SelectedItem).Text;

            if (ComboBox_GenContract.SelectedItem != null)
                gcName = Convert.ToString(((ListEditItem)ComboBox_GenContract.SelectedItem).GetValue("N_GENERAL_CONTRACTOR"));

            if (ComboBox_GenContract.SelectedItem != null)
                genContractNumber = Convert.ToString(((ListEditItem)ComboBox_GenContract.SelectedItem).GetValue("NUMBER"));

            // DATE_BEGIN is read only for a general contract item whose value isn't -1. It is
            // converted with Convert.ToString of the raw field rather than ToShortDateString as in
            // 109, so the text passed on is the field type's default string form.
            if (ComboBox_GenContract.SelectedItem != null && Convert.ToInt32(((ListEditItem)ComboBox_GenContract.SelectedItem).Value) != -1)
                genContractDateBegin = Convert.ToString(((ListEditItem)ComboBox_GenContract.SelectedItem).GetValue("DATE_BEGIN"));

            var detailInfo = string.Format("Генконтракт - {0}; Подрядчик - {1}; Год - {2}; Месяц - {3}; Тип объекта - {4}",
                                        genContractName,
                                        contractorName,
                                        iYear,
                                        calcMonthText,
                                        RadioButton_TypeObject.SelectedItem.Text);
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page), 111, SessionManager.GetUserIndex(Page), navigateUrl, detailInfo);

            // Same builder as report 109; only the contractor values (all) and the report number
            // 111 differ.
            return ReportActSmetaKS2.CreateReport_ActSmetaKS2(strFileName,
                                                            navigateUrl,
                                                            Page.User.Identity.Name.ToString(),
                                                            contractorId,
                                                            contractorName,
                                                            genContractId,
                                                            genContractName,
                                                            gcName,
                                                            genContractNumber,
                                                            genContractDateBegin,
                                                            iYear,
                                                            calcMonth,
                                                            typeObject,
                                                            111);

        }

        /// <summary>
        /// Builds report 112 through the 110 builder with report number 112. The general contract
        /// comes from ComboBox_GenContract and the month from ComboBox_CalcMonth; the contractor
        /// stays -1. No specific act is chosen, so acPriemId stays -1 and the three date strings
        /// stay empty.
        /// </summary>
        protected string CreateReport_ActFactKS2Svod(string strFileName, string navigateUrl)
        {
            int contractorId = -1;
            int genContractId = -1;
            int iYear = -1;
            int typeObject = Convert.ToInt32(RadioButton_TypeObject.Value);

            int acPriemId = -1;
            int calcMonth = -1;

            string DateBegin = "";
            string DateEnd = "";
            string DateEndDoc = "";

            string actPriemName = string.Empty;

            string contractorName = "(все подрядчики)";
            string genContractName = "(все генконтракты)";
            string gcName = "(все генподрядчики)";
            string genContractNumber = "";
            string genContractDateBegin = "";

            if (ComboBox_CalcPeriod.SelectedItem != null)
                iYear = Convert.ToInt32(((ListEditItem)ComboBox_CalcPeriod.SelectedItem).GetValue("YEAR"));

            if (ComboBox_CalcMonth.SelectedItem != null)
                calcMonth = Convert.ToInt32(((ListEditItem)ComboBox_CalcMonth.SelectedItem).Value);

            // actPriemName holds the month text here and fills the month slot of the log line.
            if (ComboBox_CalcMonth.SelectedItem != null)
                actPriemName = Convert.ToString(((ListEditItem)ComboBox_CalcMonth.SelectedItem).Text);


            if (ComboBox_GenContract.SelectedItem != null)
                genContractId = Convert.ToInt32(((ListEditItem)ComboBox_GenContract.SelectedItem).Value);

            if (ComboBox_GenContract.SelectedItem != null)
                genContractName = ((ListEditItem)ComboBox_GenContract.SelectedItem).Text;

            if (ComboBox_GenContract.SelectedItem != null)
                gcName = Convert.ToString(((ListEditItem)ComboBox_GenContract.SelectedItem).GetValue("N_GENERAL_CONTRACTOR"));

            if (ComboBox_GenContract.SelectedItem != null)
                genContractNumber = Convert.ToString(((ListEditItem)ComboBox_GenContract.SelectedItem).GetValue("NUMBER"));

            if (ComboBox_GenContract.SelectedItem != null && Convert.ToInt32(((ListEditItem)ComboBox_GenContract.SelectedItem).Value) != -1)
                genContractDateBegin = Convert.ToString(((ListEditItem)ComboBox_GenContract.SelectedItem).GetValue("DATE_BEGIN"));


            var detailInfo = string.Format("Генконтракт - {0}; Подрядчик - {1}; Год - {2}; Месяц - {3}; Тип объекта - {4}",
                                        genContractName,
                                        contractorName,
                                        iYear,
                                        actPriemName,
                                        RadioButton_TypeObject.SelectedItem.Text);
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page), 112, SessionManager.GetUserIndex(Page), navigateUrl, detailInfo);

            // The act-specific arguments go in as -1 and empty strings, so the builder works from
            // general contract, year and month.
            return ReportActFactKS2.CreateReport_ActFactKS2(strFileName,
                                                            navigateUrl,
                                                            Page.User.Identity.Name.ToString(),
                                                            contractorId,
                                                            contractorName,
                                                            genContractId,
                                                            genContractName,
                                                            gcName,
                                                            genContractNumber,
                                                            genContractDateBegin,
                                                            iYear,
                                                            calcMonth,
                                                            typeObject,
                                                            acPriemId,
                                                            DateBegin,
                                                            DateEnd,
                                                            DateEndDoc,
                                                            112);
        }


        /// <summary>
        /// Builds report 113 for a general contract and month. Before logging it runs two checks
        /// and returns the message of the first that fails. An act must exist for the month, and
        /// the first such act must have an assessment act. actPriemId is used only for this check
        /// and isn't passed to ReportActFactKS3.
        /// </summary>
        protected string CreateReport_ActFactKS3(string strFileName, string navigateUrl)
        {
            int iYear = -1;
            int calcMonth = -1;
            int typeObject = Convert.ToInt32(RadioButton_TypeObject.Value);
            int genContractId = -1;
            int actPriemId = -1;

            string gcName = "(все генподрядчики)";
            string genContractNumber = "";
            string genContractDateBegin = "";
            string calcMonthText = string.Empty;
            string genContractName = string.Empty;

            if (ComboBox_CalcPeriod.SelectedItem != null)
                iYear = Convert.ToInt32(((ListEditItem)ComboBox_CalcPeriod.SelectedItem).GetValue("YEAR"));


            if (ComboBox_CalcMonth.SelectedItem != null)
                calcMonth = Convert.ToInt32(((ListEditItem)ComboBox_CalcMonth.SelectedItem).Value);

            if (ComboBox_CalcMonth.SelectedItem != null)
                calcMonthText = Convert.ToString(((ListEditItem)ComboBox_CalcMonth.SelectedItem).Text);

            if (ComboBox_GenContract.SelectedItem != null)
                genContractId = Convert.ToInt32(((ListEditItem)ComboBox_GenContract.SelectedItem).Value);

            if (ComboBox_GenContract.SelectedItem != null)
                genContractName = ((ListEditItem)ComboBox_GenContract.SelectedItem).Text;

            if (ComboBox_GenContract.SelectedItem != null)
                gcName = Convert.ToString(((ListEditItem)ComboBox_GenContract.SelectedItem).GetValue("N_GENERAL_CONTRACTOR"));

            if (ComboBox_GenContract.SelectedItem != null)
                genContractNumber = Convert.ToString(((ListEditItem)ComboBox_GenContract.SelectedItem).GetValue("NUMBER"));

            if (ComboBox_GenContract.SelectedItem != null && Convert.ToInt32(((ListEditItem)ComboBox_GenContract.SelectedItem).Value) != -1)
                genContractDateBegin = Convert.ToDateTime(((ListEditItem)ComboBox_GenContract.SelectedItem).GetValue("DATE_BEGIN")).ToShortDateString();

            System.Data.DataTable dTable;
            // Here the month is the first argument and the second is -1, the reverse of the year
            // lookup in CreateReport_VedFactRes.
            ExceptionHandler.CheckIfErrorDB(QueriesDataSql.Get_Acts(calcMonth, -1, out dTable, ConnectionMode.Work), ExceptionAction.eaErrorPage);

            if (dTable.Rows.Count == 0)
                return "для выбранного временного периода не создан акт приёмки";

            // When several acts match, only the first row returned is checked for an assessment
            // act.
            actPriemId = Convert.ToInt32(dTable.Rows[0]["C_ACT"]);

            System.Data.DataTable dTable2;
            // Looks up assessment acts for that act; the result is passed through
            // ExceptionHandler.CheckIfErrorDB like the first query.
            ExceptionHandler.CheckIfErrorDB(QueriesDataSql.Get_ActSanctionByActId(actPriemId, out dTable2, ConnectionMode.Work), ExceptionAction.eaErrorPage);

            if (dTable2.Rows.Count == 0)
                return "для выбранного временного периода не создан акт оценки";


            var detailInfo = string.Format("Генконтракт - {0}; Генподрядчик - {1}; Год - {2}; Месяц - {3}; Тип объекта - {4}",
                                        genContractName,
                                        gcName,
                                        iYear,
                                        calcMonthText,
                                        RadioButton_TypeObject.SelectedItem.Text);

            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page), 113, SessionManager.GetUserIndex(Page), navigateUrl, detailInfo);
            // The builder receives no contractor values; the general contractor name from the
            // general contract item is its highest-level filter.
            return ReportActFactKS3.CreateReport_ActFactKS3(strFileName,
                                                            navigateUrl,
                                                            Page.User.Identity.Name.ToString(),
                                                            gcName,
                                                            genContractId,
                                                            genContractNumber,
                                                            genContractDateBegin,
                                                            iYear,
                                                            calcMonth,
                                                            typeObject,
                                                            113);
        }
        /// <summary>
        /// Builds report 114 from the selected ComboBox_ActSanction item. Its value is the
        /// assessment act id and its text labels the act in the log line. DATE_ACT becomes a short
        /// date string passed as acPriemName, and C_MONTH, contractor, general contract, NUMBER and
        /// both display names come from the same item. The "(представитель ...)" texts stay only
        /// when nothing is selected, which btnRunReport_Click rejects while the box is visible and
        /// enabled.
        /// </summary>
        protected string CreateReport_ActSanctionFact(string strFileName, string navigateUrl)
        {
            int iYear = -1;

            int typeObject = Convert.ToInt32(RadioButton_TypeObject.Value);

            int calcMonth = -1;
            int sanctionActId = -1;
            string contractorName = "(все подрядчики)";
            int contractorId = -1;

            string genContractName = "(все генконтракты)";
            int genContractId = -1;

            string genContractNumber = "";
            string chiefInspector = "(представитель Заказчика)";
            string contractorManager = "(представитель Подрядчика)";
            string acPriemName = "";
            string ActPriemNumber = string.Empty;

            if (ComboBox_CalcPeriod.SelectedItem != null)
                iYear = Convert.ToInt32(((ListEditItem)ComboBox_CalcPeriod.SelectedItem).GetValue("YEAR"));


            if (ComboBox_ActSanction.SelectedItem != null)
                sanctionActId = Convert.ToInt32(((ListEditItem)ComboBox_ActSanction.SelectedItem).Value);

            if (ComboBox_ActSanction.SelectedItem != null)
                ActPriemNumber = ((ListEditItem)ComboBox_ActSanction.SelectedItem).Text;

            // acPriemName receives the act date formatted for the current culture, not a name.
            if (ComboBox_ActSanction.SelectedItem != null)
                acPriemName = Convert.ToDateTime(((ListEditItem)ComboBox_ActSanction.SelectedItem).GetValue("DATE_ACT")).ToShortDateString();


            if (ComboBox_ActSanction.SelectedItem != null)
                calcMonth = Convert.ToInt32(((ListEditItem)ComboBox_ActSanction.SelectedItem).GetValue("C_MONTH"));
            if (ComboBox_ActSanction.SelectedItem != null)
                contractorId = Convert.ToInt32(((ListEditItem)ComboBox_ActSanction.SelectedItem).GetValue("C_CONTRACTOR"));
            if (ComboBox_ActSanction.SelectedItem != null)
                contractorName = Convert.ToString(((ListEditItem)ComboBox_ActSanction.SelectedItem).GetValue("N_CONTRACTOR"));

            if (ComboBox_ActSanction.SelectedItem != null)
                genContractId = Convert.ToInt32(((ListEditItem)ComboBox_ActSanction.SelectedItem).GetValue("C_GENERAL_CONTRACT"));
            if (ComboBox_ActSanction.SelectedItem != null)
                genContractName = Convert.ToString(((ListEditItem)ComboBox_ActSanction.SelectedItem).GetValue("N_GENERAL_CONTRACT"));



            if (ComboBox_ActSanction.SelectedItem != null)
                genContractNumber = Convert.ToString(((ListEditItem)ComboBox_ActSanction.SelectedItem).GetValue("NUMBER"));

            if (ComboBox_ActSanction.SelectedItem != null)
                chiefInspector = Convert.ToString(((ListEditItem)ComboBox_ActSanction.SelectedItem).GetValue("USER_DISPLAY_NAME"));
            if (ComboBox_ActSanction.SelectedItem != null)
                contractorManager = Convert.ToString(((ListEditItem)ComboBox_ActSanction.SelectedItem).GetValue("MAKER_DISPLAY_NAME"));



            var detailInfo = string.Format("Акт оценки - {0}; Подрядчик - {1}; Год - {2}; Тип объекта - {3}",
                                        ActPriemNumber,
                                        contractorName,
                                        iYear,
                                        RadioButton_TypeObject.SelectedItem.Text);
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page), 114, SessionManager.GetUserIndex(Page), navigateUrl, detailInfo);


            // The two display names fill the customer and contractor representative arguments;
            // report number 114.
            return ReportActSanctionFact.CreateReport_ActSanctionFact(strFileName,
                                                                    navigateUrl,
                                                                    Page.User.Identity.Name.ToString(),
                                                                    contractorId,
                                                                    contractorName,
                                                                    genContractId,
                                                                    genContractName,
                                                                    genContractNumber,
                                                                    iYear,
                                                                    calcMonth,
                                                                    typeObject,
                                                                    sanctionActId,
                                                                    acPriemName,
                                                                    chiefInspector,
                                                                    contractorManager,
                                                                    114);
        }


        /// <summary>
        /// Builds report 115 through the 114 builder with report number 115. The month comes from
        /// ComboBox_CalcMonth and the general contract id, name and number from
        /// ComboBox_GenContract. No specific assessment act (-1) and no act date are passed, and
        /// contractor and contractorManager keep their placeholder texts.
        /// </summary>
        protected string CreateReport_ActSanctionFactSvod(string strFileName, string navigateUrl)
        {
            int iYear = -1;

            int typeObject = Convert.ToInt32(RadioButton_TypeObject.Value);

            int calcMonth = -1;
            int sanctionActId = -1;
            string contractorName = "(все подрядчики)";
            int contractorId = -1;

            string genContractName = "(все генконтракты)";
            int genContractId = -1;

            string genContractNumber = "";
            // Unlike 114, the customer representative here is always this placeholder text.
            const string chiefInspector = "(представитель Заказчика)";
            string contractorManager = "(представитель Подрядчика)";
            string acPriemName = "";
            string ActPriemNumber = string.Empty;

            if (ComboBox_CalcPeriod.SelectedItem != null)
                iYear = Convert.ToInt32(((ListEditItem)ComboBox_CalcPeriod.SelectedItem).GetValue("YEAR"));


            if (ComboBox_CalcMonth.SelectedItem != null)
                calcMonth = Convert.ToInt32(((ListEditItem)ComboBox_CalcMonth.SelectedItem).Value);

            // ActPriemNumber holds the month text and fills the month slot of the log line.
            if (ComboBox_CalcMonth.SelectedItem != null)
                ActPriemNumber = Convert.ToString(((ListEditItem)ComboBox_CalcMonth.SelectedItem).Text);


            if (ComboBox_GenContract.SelectedItem != null)
                genContractId = Convert.ToInt32(((ListEditItem)ComboBox_GenContract.SelectedItem).Value);
            if (ComboBox_GenContract.SelectedItem != null)
                genContractName = ((ListEditItem)ComboBox_GenContract.SelectedItem).Text;

            if (ComboBox_GenContract.SelectedItem != null)
                genContractNumber = Convert.ToString(((ListEditItem)ComboBox_GenContract.SelectedItem).GetValue("NUMBER"));


            var detailInfo = string.Format("Подрядчик - {0}; Год - {1}; Месяц - {2}; Тип объекта - {3}",
                                        contractorName,
                                        iYear,
                                        ActPriemNumber,
                                        RadioButton_TypeObject.SelectedItem.Text);
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page), 115, SessionManager.GetUserIndex(Page), navigateUrl, detailInfo);


            return ReportActSanctionFact.CreateReport_ActSanctionFact(strFileName,
                                                                    navigateUrl,
                                                                    Page.User.Identity.Name.ToString(),
                                                                    contractorId,
                                                                    contractorName,
                                                                    genContractId,
                                                                    genContractName,
                                                                    genContractNumber,
                                                                    iYear,
                                                                    calcMonth,
                                                                    typeObject,
                                                                    sanctionActId,
                                                                    acPriemName,
                                                                    chiefInspector,
                                                                    contractorManager,
                                                                    115);
        }



        /// <summary>
        /// Builds report 116 for a month, with a contractor from ComboBox_Contractor and a general
        /// contract from ComboBox_GenContract. Like 113, it first requires an act for the month and
        /// returns the message before logging when none exists. Unlike 113, it makes no assessment
        /// act check.
        /// </summary>
        protected string CreateReport_ValueFactWorks(string strFileName, string navigateUrl)
        {
            int iYear = -1;
            int calcMonth = -1;
            int typeObject = Convert.ToInt32(RadioButton_TypeObject.Value);
            int contractorId = -1;
            int genContractId = -1;

            string gcName = "(все генподрядчики)";
            string contractorName = "(все подрядчики)";
            string calcMonthText = string.Empty;

            string genContractNumber = "";
            string genContractDateBegin = "";

            if (ComboBox_CalcPeriod.SelectedItem != null)
                iYear = Convert.ToInt32(((ListEditItem)ComboBox_CalcPeriod.SelectedItem).GetValue("YEAR"));


            if (ComboBox_CalcMonth.SelectedItem != null)
                calcMonth = Convert.ToInt32(((ListEditItem)ComboBox_CalcMonth.SelectedItem).Value);

            if (ComboBox_CalcMonth.SelectedItem != null)
                calcMonthText = Convert.ToString(((ListEditItem)ComboBox_CalcMonth.SelectedItem).Text);

            if (ComboBox_Contractor.SelectedItem != null)
                contractorId = Convert.ToInt32(((ListEditItem)ComboBox_Contractor.SelectedItem).GetValue("C_CONTRACTOR"));

            if (ComboBox_Contractor.SelectedItem != null)
                contractorName = Convert.ToString(((ListEditItem)ComboBox_Contractor.SelectedItem).GetValue("N_CONTRACTOR"));


            if (ComboBox_GenContract.SelectedItem != null)
                genContractId = Convert.ToInt32(((ListEditItem)ComboBox_GenContract.SelectedItem).Value);

            if (ComboBox_GenContract.SelectedItem != null)
                gcName = Convert.ToString(((ListEditItem)ComboBox_GenContract.SelectedItem).GetValue("N_GENERAL_CONTRACTOR"));

            if (ComboBox_GenContract.SelectedItem != null)
                genContractNumber = Convert.ToString(((ListEditItem)ComboBox_GenContract.SelectedItem).GetValue("NUMBER"));

            // DATE_BEGIN is formatted with ToShortDateString, as in 113, and only for general
            // contract items whose value isn't -1.
            if (ComboBox_GenContract.SelectedItem != null && Convert.ToInt32(((ListEditItem)ComboBox_GenContract.SelectedItem).Value) != -1)
                genContractDateBegin = Convert.ToDateTime(((ListEditItem)ComboBox_GenContract.SelectedItem).GetValue("DATE_BEGIN")).ToShortDateString();



            System.Data.DataTable dTable;
            // The same month-first lookup as in CreateReport_ActFactKS3; only the presence of a
            // row matters here.
            ExceptionHandler.CheckIfErrorDB(QueriesDataSql.Get_Acts(calcMonth, -1, out dTable, ConnectionMode.Work), ExceptionAction.eaErrorPage);

            if (dTable.Rows.Count == 0)
                return "для выбранного временного периода не создан акт приёмки";


            var detailInfo = string.Format("Генподрядчик - {0}; contractorName - {1}; Год - {2}; Месяц - {3}; Тип объекта - {4}",
                                        gcName,
                                        contractorName,
                                        iYear,
                                        calcMonthText,
                                        RadioButton_TypeObject.SelectedItem.Text);

            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page), 116, SessionManager.GetUserIndex(Page), navigateUrl, detailInfo);
            return ReportValueFactWorks.CreateReport_ValueFactWorks(strFileName,
                                                                    navigateUrl,
                                                                    Page.User.Identity.Name.ToString(),
                                                                    contractorId,
                                                                    contractorName,
                                                                    gcName,
                                                                    genContractId,
                                                                    genContractNumber,
                                                                    genContractDateBegin,
                                                                    iYear,
                                                                    calcMonth,
                                                                    typeObject,
                                                                    116);
        }


        /// <summary>
        /// A change of month moves ComboBox_ActPriemki back to its first item, so an act chosen for
        /// another month doesn't stay selected.
        /// </summary>
        protected void ComboBox_CalcMonth_ValueChanged(object sender, EventArgs e)
        {
            ComboBox_ActPriemki.SelectedIndex = 0;
        }


        /// <summary>
        /// Stores the chosen contractor's C_CONTRACTOR and C_GENERAL_CONTRACT in the session under
        /// CONTRACTOR_ID and GENERAL_CONTRACT_ID, where they outlast this request. With no
        /// selection, the session values are left unchanged.
        /// </summary>
        protected void ComboBox_Contractor_ValueChanged(object sender, EventArgs e)
        {
            if (ComboBox_Contractor.SelectedItem != null)
            {
                Session["CONTRACTOR_ID"] = ComboBox_Contractor.SelectedItem.GetValue("C_CONTRACTOR");
                Session["GENERAL_CONTRACT_ID"] = ComboBox_Contractor.SelectedItem.GetValue("C_GENERAL_CONTRACT");
            }
        }




    }
}
