/*
 * Lets the user pick a document report (list codes 7 to 17), fill the filters it needs, and get an
 * Excel file built in the background. Choosing a report sets which filter controls are shown. The
 * run button checks the visible filters, starts RunReport on a new thread and redirects back with
 * the run's GUID. RunReport copies an .xlsx template, calls the matching CreateReport_ method and
 * stores a status text under that GUID through CheckedSql. Page_Load reloads the page every few
 * seconds until that status reads "Завершено" or starts with ErrorCaption.
 */
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using DevExpress.Web.ASPxEditors;
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Web.UI.WebControls;


namespace ArmSADIS.ModuleOper.Reports
{
    public partial class OperReportDocs : System.Web.UI.Page
    {
        /// <summary>
        /// Prefix that marks a failed run in the status text. RunReport writes "Ошибка: " plus a
        /// message. Page_Load compares only the first ErrorCaption.Length characters (six) of the
        /// status with this value, so any status that starts with it ends polling as an error.
        /// </summary>
        private const string ErrorCaption = "Ошибка";

        /// <summary>
        /// Key of the current run's status entry. btnRunReport_Click assigns it before starting the
        /// worker thread, and RunReport reads it on that thread for each CheckedSql call. The
        /// status written there therefore sits under the same GUID that the redirect URL carries
        /// back to Page_Load.
        /// </summary>
        protected System.Guid GuidId;

        #region Инициализация страницы

        /// <summary>
        /// Polls the status of a background run. All the work is inside the non-postback branch, so
        /// postbacks raised by the filter controls never reach the polling code and never reset the
        /// report list selection from the URL.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Without an ID parameter the request is a plain first visit and the controls keep
                // their initial state; only the redirect issued after a run carries ID.
                if (Request.Params["ID"] != null)
                {
                    // ID is the GUID that btnRunReport_Click put into the redirect URL, the same
                    // key under which RunReport records its progress and final result.
                    Guid ID = new Guid(Request.Params["ID"]);
                    // dataState is the text RunReport last recorded for this run: the wait message
                    // while building, then either "Завершено" or an "Ошибка: " message.
                    string dataState = CheckedSql.GetResult(ID);
                    // The empty check comes first so Substring is not taken on an empty status.
                    // For example, "Ошибка: для выбранного временного периода не создан акт
                    // приёмки" has "Ошибка" as its first six characters, equal to ErrorCaption, so
                    // isError is true; "Завершено" gives false.
                    bool isError = dataState != string.Empty && dataState.Substring(0, ErrorCaption.Length) == ErrorCaption;

                    // A finished run, whether it succeeded or failed, ends polling: no Refresh
                    // header is sent, the session marker is cleared and the status entry is
                    // removed. Only the failure case writes into Label_Process; on success the
                    // label is left untouched by this method.
                    if (dataState == "Завершено" || isError )
                    {
                        if (isError)
                        {
                            // The whole status, prefix included, is shown as the error text, e.g.
                            // "Ошибка: " followed by the builder's message or an exception
                            // message.
                            Label_Process.Text = dataState;
                            // When a DebugValue session entry exists it is appended in brackets
                            // after the error text; nothing on this page writes that entry.
                            if (Session["DebugValue"] != null)
                                Label_Process.Text += " (" + Session["DebugValue"] + ")";
                        }
                        // Clearing the marker lets the next run's first poll again reload at once
                        // rather than after three seconds.
                        Session["ReportRunStart"] = null;
                        // Drops this run's status entry once its final state has been read here.
                        CheckedSql.Remove(ID);
                    }
                    else
                    {
                        // While the run is still going, the report list, the grid and the run
                        // button are disabled so the user cannot start a second run from this
                        // view. The load that finally sees a finished status does not run this
                        // branch, so it leaves them as they are.
                        ListBox_Reports.Enabled = false;
                        gridReportInfo.Enabled = false;
                        btnRunReport.Enabled = false;

                        // Shows the status text current at this load, for example the wait message
                        // RunReport records once the template has been copied.
                        Label_Process.Text = CheckedSql.GetResult(ID);
                        Label_Process.Visible = true;

                        // The session marker tells the first poll from later ones. The load that
                        // follows the redirect finds it null, sets it to 1 and asks for an
                        // immediate reload with a Refresh header of 0 seconds. Every later load
                        // finds it set and reloads after 3 seconds, until a finished status clears
                        // it.
                        if (Session["ReportRunStart"] == null)
                        {
                            Session["ReportRunStart"] = 1;
                            // The Refresh response header makes the browser request the same URL
                            // again after the given number of seconds, so the ID and REP_IND
                            // parameters are sent on every poll.
                            Response.AddHeader("Refresh", "0");
                        }
                        else
                            Response.AddHeader("Refresh", "3");
                    }

                    // REP_IND is the list index saved when the run was started. It is restored
                    // both while polling and after completion, so the list shows which report was
                    // built.
                    if (Request.Params["REP_IND"] != null)
                    {
                        ListBox_Reports.SelectedIndex = Convert.ToInt32(Request.Params["REP_IND"]);
                    }
                }
            }
        }

        /// <summary>
        /// Sets up the filter panel for the chosen report code, taken from the list item's Value.
        /// Each case sets six filter pairs: year, Contractor, GenContract, acceptance act, sanction
        /// act and month. For each it sets visibility, a starting selection, and either a
        /// LightYellow background or Color.Empty. A code outside 7 to 17 matches no case, so the
        /// filters keep their previous state but the run button is still enabled.
        /// </summary>
        protected void ReportListSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (ListBox_Reports.SelectedItem != null)
                {
                    // Every selection first shows and enables the all-contracts checkbox and puts
                    // Contractor back on its first item. The code 13 branch then overrides the
                    // checkbox.
                    CheckBox_CalcAllContractAllPodr.Visible = true;

                    ComboBox_Contractor.SelectedIndex = 0;
                    CheckBox_CalcAllContractAllPodr.Enabled = true;

                    switch (Convert.ToInt32(ListBox_Reports.SelectedItem.Value))
                    {
                        // Code 7 shows year, Contractor and GenContract, all enabled and
                        // highlighted, with both contract combos on index 0. The two act pickers
                        // and the month are hidden. Code 8 uses exactly the same layout.
                        case 7: //Сметно-финансовый расчет. Обложка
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

                            // Hidden pickers are reset as well: the act pickers to -1 (no act
                            // selected) and the month to its first item. A value picked for an
                            // earlier report is therefore not left behind in a control that is now
                            // hidden.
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
                            break;//Сметно-финансовый расчет. Обложка

                        // Code 8 repeats the code 7 layout; only the builder called later differs.
                        case 8: //Ведомость объёмов выполненных работ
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

                            Label_CalcMonth.Visible = false;
                            ComboBox_CalcMonth.Visible = false;
                            ComboBox_CalcMonth.SelectedIndex = 0;
                            ComboBox_CalcMonth.BackColor = System.Drawing.Color.Empty;
                            break;//Ведомость объёмов выполненных работ

                        // Code 9 adds the month picker to the code 7 layout, visible on its first
                        // item and highlighted.
                        case 9: //Акт выполненных работ по смете КС-2 (по подрядчику)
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

                            // The month is the only difference from codes 7 and 8;
                            // CreateReport_ActSmetaKS2 reads its Value and Text.
                            Label_CalcMonth.Visible = true;
                            ComboBox_CalcMonth.Visible = true;
                            ComboBox_CalcMonth.SelectedIndex = 0;
                            ComboBox_CalcMonth.BackColor = System.Drawing.Color.LightYellow;
                            break;//Акт выполненных работ по смете КС-2 (по подрядчику)

                        // Code 10 makes the acceptance-act picker the highlighted filter.
                        // Contractor and GenContract stay visible and enabled but lose the
                        // highlight. CreateReport_ActFactKS2 does not read those two combos; it
                        // takes contractor, contract, dates and month from the chosen act's row.
                        case 10: //Акт выполненных работ по смете КС-2 (приёмка)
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

                            Label_ActPriemki.Visible = true;
                            ComboBox_ActPriemki.Visible = true;
                            // Starting at -1 leaves no act selected. btnRunReport_Click reports
                            // 'Акты приёмки' as required while SelectedItem is null, provided the
                            // picker is visible and enabled.
                            ComboBox_ActPriemki.SelectedIndex = -1;
                            ComboBox_ActPriemki.BackColor = System.Drawing.Color.LightYellow;

                            Label_ActSanction.Visible = false;
                            ComboBox_ActSanction.Visible = false;
                            ComboBox_ActSanction.SelectedIndex = -1;
                            ComboBox_ActSanction.BackColor = System.Drawing.Color.Empty;

                            // The month is shown but not highlighted; for code 10 the month passed
                            // to the builder comes from the act's C_MONTH column, not from this
                            // combo.
                            Label_CalcMonth.Visible = true;
                            ComboBox_CalcMonth.Visible = true;
                            ComboBox_CalcMonth.SelectedIndex = 0;
                            ComboBox_CalcMonth.BackColor = System.Drawing.Color.Empty;
                            break;//Акт выполненных работ по смете КС-2 (приёмка)

                        // Code 11 shows Contractor but disables it, leaving it on index 0.
                        // GenContract, year and month are highlighted. Because the run-button
                        // check skips disabled combos, Contractor is never validated for this
                        // code.
                        case 11: //Акт выполненных работ по смете КС-2 (сводный)
                            Label_CalcPeriod.Visible = true;
                            ComboBox_CalcPeriod.Visible = true;
                            ComboBox_CalcPeriod.SelectedIndex = 0;
                            ComboBox_CalcPeriod.BackColor = System.Drawing.Color.LightYellow;

                            // Disabling Contractor here is undone if the user toggles the
                            // all-contracts checkbox later, because its handler sets
                            // Contractor.Enabled from the checkbox state.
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
                            break;//Акт выполненных работ по смете КС-2 (сводный)

                        // Code 12 sets the same layout as code 11. Its builder call reads only the
                        // Contractor text, not its id.
                        case 12: //Акт выполненных работ по смете КС-2 (приёмка) (сводный)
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
                            break;//Акт выполненных работ по смете КС-2 (приёмка) (сводный)

                        // Code 13 forces the checkbox off and disabled, then calls its handler
                        // directly so GenContract and Contractor are enabled and reset as for an
                        // unchecked box. The Contractor assignments below must stay after that
                        // call. The handler sets Contractor.Enabled to true, and only the later
                        // assignments turn it off again, leaving GenContract enabled and
                        // Contractor disabled.
                        case 13: //Акт о стоимости выполненных работ и затрат КС-3
                            CheckBox_CalcAllContractAllPodr.Enabled = false;
                            CheckBox_CalcAllContractAllPodr.Checked = false;
                            // The handler reads neither argument, so passing null for sender and
                            // event args is enough.
                            CheckBox_CalcAllContractAllPodr_CheckedChanged(null, null);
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
                            break;//Акт о стоимости выполненных работ и затрат КС-3

                        // Code 14 shows the sanction-act picker, highlighted and with no act
                        // chosen, so the run check asks for 'Акты оценки' until one is picked.
                        // Contractor and GenContract stay enabled but are not highlighted;
                        // CreateReport_ActSanctionFact takes contractor, contract and month from
                        // the chosen act's row.
                        case 14: //Акт оценки выполнения работ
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

                            // Code 14 is the only code that shows the sanction-act picker; every
                            // other branch hides it and resets it to -1.
                            Label_ActSanction.Visible = true;
                            ComboBox_ActSanction.Visible = true;
                            ComboBox_ActSanction.SelectedIndex = -1;
                            ComboBox_ActSanction.BackColor = System.Drawing.Color.LightYellow;

                            Label_CalcMonth.Visible = true;
                            ComboBox_CalcMonth.Visible = true;
                            ComboBox_CalcMonth.SelectedIndex = 0;
                            ComboBox_CalcMonth.BackColor = System.Drawing.Color.Empty;
                            break;//Акт оценки выполнения работ

                        // Code 15 repeats the code 11 layout: Contractor shown but disabled, and
                        // GenContract, year and month highlighted.
                        case 15: //Акт оценки выполнения работ СВОДНЫЙ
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
                            break;//Акт оценки выполнения работ СВОДНЫЙ

                        // Code 16 repeats the code 9 layout, with year, Contractor, GenContract
                        // and month all enabled and highlighted.
                        case 16: //Объём выполненных работ (факт)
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
                            break;//Объём выполненных работ (факт)

                        // Code 17 repeats the code 11 layout. Its builder call does not read
                        // Contractor at all, so the disabled combo only shows its first item.
                        case 17: //Остаток объёма работ по контракту (генподрядчика) (сводный)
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
                            break;//Остаток объёма работ по контракту (генподрядчика) (сводный)

                    }
                    // Placed after the switch so the button is enabled only when every assignment
                    // above completed; an exception skips it.
                    btnRunReport.Enabled = true;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // If any assignment throws ArgumentOutOfRangeException, the run button is
                // disabled. The controls keep whatever state the branch had reached before the
                // throw.
                btnRunReport.Enabled = false;
            }
        }

        /// <summary>
        /// A newly chosen year puts Contractor and month back on their first items, so choices made
        /// under the previous year are dropped before the next run.
        /// </summary>
        protected void ComboBox_CalcPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox_Contractor.SelectedIndex = 0;
            ComboBox_CalcMonth.SelectedIndex = 0;
        }

        /// <summary>
        /// Validates the visible filters in a fixed order and shows only the first failure in the
        /// notification popup. The order is year, GenContract, Contractor, month, acceptance act,
        /// sanction act. Year, Contractor and month fail when the selected text is "(не выбран)";
        /// GenContract and the act pickers fail when nothing is selected. A hidden or disabled
        /// control is skipped. For example, code 10 with every combo filled but no act picked gets
        /// only the 'Акты приёмки' message.
        /// </summary>
        protected void btnRunReport_Click(object sender, EventArgs e)
        {
            // Visible and Enabled are tested before SelectedItem.Text, so the short-circuit never
            // reads the selection of a hidden or disabled year combo.
            if (ComboBox_CalcPeriod.Visible && ComboBox_CalcPeriod.Enabled && ComboBox_CalcPeriod.SelectedItem.Text == "(не выбран)")
            {
                Label_Notif_DialogText.Text = "Поле 'Период действия (год)' является обязательным для заполнения";
                // ShowOnPageLoad opens the popup in the response to this postback;
                // Button_Notif_OK_Click closes it again.
                PopupControl_Notification.ShowOnPageLoad = true;
            }
            else
                if (ComboBox_GenContract.SelectedItem == null && ComboBox_GenContract.Visible && ComboBox_GenContract.Enabled)
            {
                // GenContract is tested by a null SelectedItem rather than by placeholder text,
                // and the null test comes first in this condition.
                Label_Notif_DialogText.Text = "Поле 'Генконтракт' является обязательным для заполнения";
                PopupControl_Notification.ShowOnPageLoad = true;
            }
            else
                    if (ComboBox_Contractor.Visible && ComboBox_Contractor.Enabled && ComboBox_Contractor.SelectedItem.Text == "(не выбран)")
            {
                // Contractor is skipped for codes 11, 12, 13, 15 and 17 because their branches
                // disable it, and for any code when the all-contracts box is checked.
                Label_Notif_DialogText.Text = "Поле 'Подрядчик' является обязательным для заполнения";
                PopupControl_Notification.ShowOnPageLoad = true;
            }
            else
                        if (ComboBox_CalcMonth.Visible && ComboBox_CalcMonth.Enabled && ComboBox_CalcMonth.SelectedItem.Text == "(не выбран)")
            {
                // The month combo is hidden for codes 7 and 8, so the month is only required for
                // codes 9 to 17.
                Label_Notif_DialogText.Text = "Поле 'Период действия (месяц)' является обязательным для заполнения";
                PopupControl_Notification.ShowOnPageLoad = true;
            }
            else
                            if (ComboBox_ActPriemki.SelectedItem == null && ComboBox_ActPriemki.Visible && ComboBox_ActPriemki.Enabled)
            {
                // The acceptance-act picker is shown only for code 10, so only that report
                // requires an act here.
                Label_Notif_DialogText.Text = "Поле 'Акты приёмки' является обязательным для заполнения";
                PopupControl_Notification.ShowOnPageLoad = true;
            }
            else
                                if (ComboBox_ActSanction.SelectedItem == null && ComboBox_ActSanction.Visible && ComboBox_ActSanction.Enabled)
                {
                    // The sanction-act picker is shown only for code 14, so only that report
                    // requires an act here.
                    Label_Notif_DialogText.Text = "Поле 'Акты оценки' является обязательным для заполнения";
                    PopupControl_Notification.ShowOnPageLoad = true;
                }
                else
                {
                    // Reached only when every check has passed. The label text joins the wait
                    // resource string with the chosen list item.
                    Label_Process.Text = Resources.ResourceDialogs.OperReport_Please_wait_report_procecc + ListBox_Reports.Items[ListBox_Reports.SelectedIndex] + "…";
                    Label_Process.Visible = true;

                    // A fresh GUID per run keeps the status entries of separate runs apart. It is
                    // assigned before Start, so RunReport, which reads the field on the new
                    // thread, uses the same value as the redirect URL below.
                    GuidId = Guid.NewGuid();
                    var ts = new ThreadStart(RunReport);
                    // The worker thread is started and never joined. The click returns at once,
                    // and the outcome is learned only through Page_Load reading the status under
                    // GuidId. RunReport reads this page's controls from that thread.
                    var t = new Thread(ts);
                    t.Start();

                    // The redirect carries the GUID and the list index. The GET that follows has
                    // IsPostBack false, so Page_Load starts polling and restores the selection
                    // from REP_IND.
                    Response.Redirect(string.Format("OperReportDocs.aspx?ID={0}&REP_IND={1}", GuidId, ListBox_Reports.SelectedIndex));
                }
        }


        /// <summary>
        /// Builds the chosen report on the worker thread. It copies the template named after the
        /// selected item's Value into the Oper output folder under a timestamped name, then calls
        /// the CreateReport_ method for that code. The outcome is recorded under GuidId: "Ошибка: "
        /// plus the returned text when that text is non-empty, "Завершено" otherwise. DSReports and
        /// gridReportInfo are rebound afterwards.
        /// </summary>
        protected void RunReport()
        {
            try
            {
            // Копируем шаблон документа
            string fileName = string.Empty;
            string strFileName = string.Empty;
            string outputFileName = string.Empty;
            string navigateUrl = string.Empty;

            // Physical folder for generated files, under the application root. navigateUrl is the
            // matching app-relative path, which is passed to the builders and logged.
            outputFileName = Server.MapPath("~") + "\\ModuleOper\\Reports\\Oper";
            navigateUrl = "~\\ModuleOper\\Reports\\Oper";
            // The folder is created on the first run if it does not exist yet, so File.Copy below
            // has a target directory.
            if (!Directory.Exists(outputFileName))
                Directory.CreateDirectory(outputFileName);

            // The output name is the item's Value, then the current local time formatted as
            // yyyyMMddHHmmss, then .xlsx. For code 9 that is "9" followed by fourteen timestamp
            // digits.
            fileName = ListBox_Reports.SelectedItem.Value + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
            strFileName = outputFileName + "\\" + fileName;

            // The template is ModuleOper\Reports\<Value>.xlsx under the application root. The
            // builders receive the copy's path, not the template's.
            File.Copy(Server.MapPath("~") + "\\ModuleOper\\Reports\\" + ListBox_Reports.SelectedItem.Value + ".xlsx", strFileName);

            // Заполяем его данными

            if (strFileName != string.Empty)
            {
                // The status entry is created only here, after the template copy. If File.Copy
                // throws, the handler at the end of this method records the error for this GuidId.
                CheckedSql.Add(GuidId, Resources.ResourceDialogs.OperReport_Please_wait_report_procecc + ListBox_Reports.Items[ListBox_Reports.SelectedIndex] + "...");
                // An empty Result means success. The default branch sets a message for a code that
                // has no builder here, and that message is then recorded as an error.
                string Result = string.Empty;
                // The codes match the list item values handled in ReportListSelectedIndexChanged.
                // Codes 9 and 11, 10 and 12, 14 and 15, and 16 and 17 each share one builder
                // class; the code is passed to the builder as its last argument.
                switch (Convert.ToInt32(ListBox_Reports.SelectedItem.Value))
                {
                    case 7://Сметно-финансовый расчет. Обложка
                        Result = CreateReport_VedPlanRes(strFileName, navigateUrl + "\\" + fileName);
                        break;

                    case 8://Ведомость объёмов выполненных работ
                        Result = CreateReport_VedFactRes(strFileName, navigateUrl + "\\" + fileName);
                        break;

                    case 9://Акт выполненных работ по смете КС-2
                        Result = CreateReport_ActSmetaKS2(strFileName, navigateUrl + "\\" + fileName);
                        break;

                    case 10://Акт выполненных работ по смете КС-2 (сдача)
                        Result = CreateReport_ActFactKS2(strFileName, navigateUrl + "\\" + fileName);
                        break;

                    case 11://Акт выполненных работ по смете КС-2 (сводный)
                        Result = CreateReport_ActSmetaKS2Svod(strFileName, navigateUrl + "\\" + fileName);
                        break;

                    case 12://Акт выполненных работ по смете КС-2 (сдача) (сводный)
                        Result = CreateReport_ActFactKS2Svod(strFileName, navigateUrl + "\\" + fileName);
                        break;

                    case 13://Акт о стоимости выполненных работ и затрат КС-3
                        Result = CreateReport_ActFactKS3(strFileName, navigateUrl + "\\" + fileName);
                        break;

                    case 14://Акт оценки выполнения работ
                        Result = CreateReport_ActSanctionFact(strFileName, navigateUrl + "\\" + fileName);
                        break;

                    case 15://Акт оценки выполнения работ СВОДНЫЙ
                        Result = CreateReport_ActSanctionFactSvod(strFileName, navigateUrl + "\\" + fileName);
                        break;

                    case 16://Объём выполненных работ (факт)
                        Result = CreateReport_ValueFactWorks(strFileName, navigateUrl + "\\" + fileName);
                        break;

                    case 17://Остаток объёма работ по контракту (генподрядчика) (сводный)
                        Result = CreateReport_ValueFactWorksSvod(strFileName, navigateUrl + "\\" + fileName);
                        break;

                    default:
                        Result = "Ведомость не доступна в данной версии";
                        break;
                }

                // "Ошибка: " starts with ErrorCaption, which is how Page_Load recognises the
                // failure and stops polling.
                if (Result != string.Empty)
                    CheckedSql.Add(GuidId, "Ошибка: " + Result);
                else
                    CheckedSql.Add(GuidId, "Завершено");

                // Rebinding refreshes the report data source and the grid on this page instance,
                // from the worker thread.
                DSReports.DataBind();
                gridReportInfo.DataBind();
            }
            }
            catch (Exception ex)
            {
                // The GetResult check stops an exception raised after "Завершено" was recorded,
                // e.g. from the DataBind calls, from turning a finished run into a failure. An
                // earlier failure, such as File.Copy or a builder throwing, is stored as "Ошибка:
                // " plus the exception message.
                if (CheckedSql.GetResult(GuidId) != "Завершено")
                    CheckedSql.Add(GuidId, "Ошибка: " + ex.Message);
            }
        }

        #endregion

        #region Обработка событий

        /// <summary>
        /// Switches between filtering by one contract and contractor and running over all of them.
        /// When the box is checked, GenContract and Contractor and their labels are disabled and
        /// both combos reset to index 0. The CreateReport_ methods that test the box then keep
        /// their -1 ids and "(все ...)" captions. It is also called directly from the code 13
        /// branch of the report list handler.
        /// </summary>
        protected void CheckBox_CalcAllContractAllPodr_CheckedChanged(object sender, EventArgs e)
        {
            // Checked gives newEnabled = false, which disables the contract filters; unchecked
            // gives true and enables them.
            bool newEnabled = !CheckBox_CalcAllContractAllPodr.Checked;

            Label_GenContract.Enabled = newEnabled;
            ComboBox_GenContract.Enabled = newEnabled;
            // The reset happens in both states, so toggling the box always drops the current
            // GenContract and Contractor choice.
            ComboBox_GenContract.SelectedIndex = 0;
            Label_Contractor.Enabled = newEnabled;
            ComboBox_Contractor.Enabled = newEnabled;
            ComboBox_Contractor.SelectedIndex = 0;

            // Year, month and the acceptance-act picker are enabled in both states; their
            // visibility is still set by the report list handler.
            Label_CalcPeriod.Enabled = true;
            ComboBox_CalcPeriod.Enabled = true;
            Label_CalcMonth.Enabled = true;
            ComboBox_CalcMonth.Enabled = true;

            Label_ActPriemki.Enabled = true;
            ComboBox_ActPriemki.Enabled = true;

        }

        #endregion  

        #region Обработка кнопок уведомлений

        /// <summary>
        /// Closes the validation popup and clears its text, so the response to this click does not
        /// open the popup again.
        /// </summary>
        protected void Button_Notif_OK_Click(object sender, EventArgs e)
        {
            Label_Notif_DialogText.Text = "";
            PopupControl_Notification.ShowOnPageLoad = false;
        }

        #endregion

        #region Ведомости

        #region Сметно-финансовый расчет. Обложка

        /// <summary>
        /// Collects the filters for code 7, logs the print and returns the builder's result, which
        /// RunReport treats as an error when it is non-empty. Ids start at -1 and captions at "(все
        /// подрядчики)" and "(все генконтракты)". They are replaced from the selected Contractor
        /// and GenContract items only when the all-contracts box is cleared. With the box checked,
        /// both ids stay -1 whatever the combos show.
        /// </summary>
        protected string CreateReport_VedPlanRes(string strFileName, string navigateUrl)
        {
            int id_contractor = -1;
            int id_general_contract = -1;
            int YEAR = -1;
            // RadioButton_TypeObject's Value is converted to the object-type number passed to the
            // builder; its selected item's text goes into the log notes.
            int TypeObject = Convert.ToInt32(RadioButton_TypeObject.Value);
            string cb_contractor = "(все подрядчики)";
            string c_general_contract = "(все генконтракты)";

            // YEAR is taken from the item's "YEAR" field rather than from its Value; it stays -1
            // when no year item is selected.
            if (ComboBox_CalcPeriod.SelectedItem != null) YEAR = Convert.ToInt32(ComboBox_CalcPeriod.SelectedItem.GetValue("YEAR"));

            if (!CheckBox_CalcAllContractAllPodr.Checked)
            {
                // Each value is guarded separately by its own null check, so a missing Contractor
                // selection leaves id and caption at their defaults while GenContract can still be
                // set.
                if (ComboBox_Contractor.SelectedItem != null) id_contractor = Convert.ToInt32(ComboBox_Contractor.SelectedItem.Value);
                if (ComboBox_Contractor.SelectedItem != null) cb_contractor = ComboBox_Contractor.SelectedItem.Text;

                if (ComboBox_GenContract.SelectedItem != null) id_general_contract = Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value);
                if (ComboBox_GenContract.SelectedItem != null) c_general_contract = ComboBox_GenContract.SelectedItem.Text;
            }

            // Логгирование печати отчета, чтобы определять какие отчеты использовались
            string notes = string.Format("Генконтракт - {0}; Подрядчик - {1}; Год - {2}; Тип объекта - {3}",
                c_general_contract, cb_contractor, YEAR, RadioButton_TypeObject.SelectedItem.Text);

            // Logs the print with report code 7, the same code passed as the builder's last
            // argument. The entry is written before the file is filled, so it exists even if the
            // builder then fails.
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(this.Page), 7, SessionManager.GetUserIndex(this.Page), navigateUrl, notes);

            // Вызов заполнения отчета
            return ReportVedPlanRes.CreateReport_VedPlanRes(strFileName, navigateUrl, this.Page.User.Identity.Name, id_contractor, cb_contractor, id_general_contract, c_general_contract, YEAR, TypeObject, 7);
        }
        #endregion

        #region Ведомость объёмов выполненных работ

        /// <summary>
        /// Same flow as CreateReport_VedPlanRes, with code 8 for the log and ReportVedFactRes as
        /// the builder.
        /// </summary>
        protected string CreateReport_VedFactRes(string strFileName, string navigateUrl)
        {
            int id_contractor = -1;
            int id_general_contract = -1;
            int YEAR = -1;
            int TypeObject = Convert.ToInt32(RadioButton_TypeObject.Value);
            string cb_contractor = "(все подрядчики)";
            string c_general_contract = "(все генконтракты)";

            // As for code 7, the year is read regardless of the checkbox, while contractor and
            // contract are read only when it is cleared.
            if (ComboBox_CalcPeriod.SelectedItem != null) YEAR = Convert.ToInt32(ComboBox_CalcPeriod.SelectedItem.GetValue("YEAR"));

            if (!CheckBox_CalcAllContractAllPodr.Checked)
            {
                if (ComboBox_Contractor.SelectedItem != null) id_contractor = Convert.ToInt32(ComboBox_Contractor.SelectedItem.Value);
                if (ComboBox_Contractor.SelectedItem != null) cb_contractor = ComboBox_Contractor.SelectedItem.Text;

                if (ComboBox_GenContract.SelectedItem != null) id_general_contract = Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value);
                if (ComboBox_GenContract.SelectedItem != null) c_general_contract = ComboBox_GenContract.SelectedItem.Text;
            }

            // Логгирование печати отчета, чтобы определять какие отчеты использовались
            string notes = string.Format("Генконтракт - {0}; Подрядчик - {1}; Год - {2}; Тип объекта - {3}",
                c_general_contract, cb_contractor, YEAR, RadioButton_TypeObject.SelectedItem.Text);

            // Report code 8, matching the builder's last argument.
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(this.Page), 8, SessionManager.GetUserIndex(this.Page), navigateUrl, notes);

            // Вызов заполнения отчета
            return ReportVedFactRes.CreateReport_VedFactRes(strFileName, navigateUrl, this.Page.User.Identity.Name.ToString(), id_contractor, cb_contractor, id_general_contract, c_general_contract, YEAR, TypeObject, 8);
        }
        #endregion

        #region Акт выполненных работ по смете КС-2 (по подрядчику)

        /// <summary>
        /// Code 9 collects the code 7 filters plus the month. The month's Value and Text are read
        /// whatever the checkbox state. Contract details come from extra fields of the GenContract
        /// item: N_GENERAL_CONTRACTOR for the general contractor name, NUMBER and DATE_BEGIN. These
        /// are read only when the box is cleared; otherwise the general contractor stays "(все
        /// генподрядчики)" and number and date stay empty.
        /// </summary>
        protected string CreateReport_ActSmetaKS2(string strFileName, string navigateUrl)
        {
            int id_contractor = -1;
            int id_general_contract = -1;
            int YEAR = -1;
            int TypeObject = Convert.ToInt32(RadioButton_TypeObject.Value);
            int id_month = -1;
            string cb_Month = string.Empty;
            string cb_contractor = "(все подрядчики)";
            string c_general_contract = "(все генконтракты)";
            string c_general_contractors = "(все генподрядчики)";
            string N_general_contract = "";
            string strDATE_BEGIN = "";

            if (ComboBox_CalcPeriod.SelectedItem != null) YEAR = Convert.ToInt32(ComboBox_CalcPeriod.SelectedItem.GetValue("YEAR"));
            // The month's Value becomes the id passed to the builder; its Text goes only into the
            // log notes.
            if (ComboBox_CalcMonth.SelectedItem != null) id_month = Convert.ToInt32(ComboBox_CalcMonth.SelectedItem.Value);
            if (ComboBox_CalcMonth.SelectedItem != null) cb_Month = Convert.ToString(ComboBox_CalcMonth.SelectedItem.Text);

            if (!CheckBox_CalcAllContractAllPodr.Checked)
            {
                if (ComboBox_Contractor.SelectedItem != null) id_contractor = Convert.ToInt32(ComboBox_Contractor.SelectedItem.Value);
                if (ComboBox_Contractor.SelectedItem != null) cb_contractor = ComboBox_Contractor.SelectedItem.Text;

                if (ComboBox_GenContract.SelectedItem != null) id_general_contract = Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value);
                if (ComboBox_GenContract.SelectedItem != null) c_general_contract = ComboBox_GenContract.SelectedItem.Text;

                // c_general_contractors is overwritten with the field's value, so it holds the
                // contractor name of the selected contract.
                if (ComboBox_GenContract.SelectedItem != null) c_general_contractors = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("N_GENERAL_CONTRACTOR"));
                if (ComboBox_GenContract.SelectedItem != null) N_general_contract = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("NUMBER"));
                // DATE_BEGIN is read only when the selected contract's Value is not -1. It is
                // formatted with ToShortDateString, which follows the current thread's culture.
                if (ComboBox_GenContract.SelectedItem != null) if (Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value) != -1)
                        strDATE_BEGIN = Convert.ToDateTime(ComboBox_GenContract.SelectedItem.GetValue("DATE_BEGIN")).ToShortDateString();
            }

            // Логгирование печати отчета, чтобы определять какие отчеты использовались
            string notes = string.Format("Генконтракт - {0}; Подрядчик - {1}; Год - {2}; Месяц - {3}; Тип объекта - {4}",
                c_general_contract, cb_contractor, YEAR, cb_Month, RadioButton_TypeObject.SelectedItem.Text);

            // Report code 9, matching the builder's last argument.
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(this.Page), 9, SessionManager.GetUserIndex(this.Page), navigateUrl, notes);

            // Вызов заполнения отчета
            return ReportActSmetaKS2.CreateReport_ActSmetaKS2(strFileName, navigateUrl, this.Page.User.Identity.Name.ToString(), id_contractor, cb_contractor, id_general_contract, c_general_contract, c_general_contractors, N_general_contract, strDATE_BEGIN, YEAR, id_month, TypeObject, 9);
        }
        #endregion

        #region Акт выполненных работ по смете КС-2 (по подрядчику) СВОДНЫЙ
        /// <summary>
        /// Code 11 calls ReportActSmetaKS2 with the same inputs as code 9. The only differences are
        /// that DATE_BEGIN is passed through Convert.ToString instead of as a short date, and that
        /// 11 is both the log code and the builder's last argument.
        /// </summary>
        protected string CreateReport_ActSmetaKS2Svod(string strFileName, string navigateUrl)
        {
            int id_contractor = -1;
            int id_general_contract = -1;
            int YEAR = -1;
            int TypeObject = Convert.ToInt32(RadioButton_TypeObject.Value);
            int id_month = -1;
            string cb_Month = string.Empty;
            string cb_contractor = "(все подрядчики)";
            string c_general_contract = "(все генконтракты)";
            string c_general_contractors = "(все генподрядчики)";
            string N_general_contract = "";
            string strDATE_BEGIN = "";

            if (ComboBox_CalcPeriod.SelectedItem != null) YEAR = Convert.ToInt32(ComboBox_CalcPeriod.SelectedItem.GetValue("YEAR"));
            // Month and year are read regardless of the checkbox, as for code 9.
            if (ComboBox_CalcMonth.SelectedItem != null) id_month = Convert.ToInt32(ComboBox_CalcMonth.SelectedItem.Value);
            if (ComboBox_CalcMonth.SelectedItem != null) cb_Month = Convert.ToString(ComboBox_CalcMonth.SelectedItem.Text);

            if (!CheckBox_CalcAllContractAllPodr.Checked)
            {
                if (ComboBox_Contractor.SelectedItem != null) id_contractor = Convert.ToInt32(ComboBox_Contractor.SelectedItem.Value);
                if (ComboBox_Contractor.SelectedItem != null) cb_contractor = ComboBox_Contractor.SelectedItem.Text;

                if (ComboBox_GenContract.SelectedItem != null) id_general_contract = Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value);
                if (ComboBox_GenContract.SelectedItem != null) c_general_contract = ComboBox_GenContract.SelectedItem.Text;

                if (ComboBox_GenContract.SelectedItem != null) c_general_contractors = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("N_GENERAL_CONTRACTOR"));
                if (ComboBox_GenContract.SelectedItem != null) N_general_contract = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("NUMBER"));
                // Here DATE_BEGIN goes through Convert.ToString, so its text form keeps the time
                // part a short date would drop.
                if (ComboBox_GenContract.SelectedItem != null) if (Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value) != -1)
                        strDATE_BEGIN = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("DATE_BEGIN"));
            }

            // Логгирование печати отчета, чтобы определять какие отчеты использовались
            string notes = string.Format("Генконтракт - {0}; Подрядчик - {1}; Год - {2}; Месяц - {3}; Тип объекта - {4}",
                c_general_contract, cb_contractor, YEAR, cb_Month, RadioButton_TypeObject.SelectedItem.Text);

            // Report code 11, matching the builder's last argument.
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(this.Page), 11, SessionManager.GetUserIndex(this.Page), navigateUrl, notes);

            // Вызов заполнения отчета
            return ReportActSmetaKS2.CreateReport_ActSmetaKS2(strFileName, navigateUrl, this.Page.User.Identity.Name.ToString(), id_contractor, cb_contractor, id_general_contract, c_general_contract, c_general_contractors, N_general_contract, strDATE_BEGIN, YEAR, id_month, TypeObject, 11);
        }
        #endregion

        #region Акт выполненных работ по смете КС-2 (приёмка)

        /// <summary>
        /// Code 10 takes nearly all its inputs from the selected acceptance act rather than the
        /// contract combos. Contractor and contract ids and names, contract number, dates and month
        /// are all columns of the ComboBox_ActPriemki item. Only the year comes from its own combo.
        /// With the box checked, or no act chosen, everything but the year keeps its default.
        /// </summary>
        protected string CreateReport_ActFactKS2(string strFileName, string navigateUrl)
        {
            int id_contractor = -1;
            int id_general_contract = -1;
            int YEAR = -1;
            int TypeObject = Convert.ToInt32(RadioButton_TypeObject.Value);
            int cb_Month = -1;

            int id_ActPriemki = -1;
            string cb_contractor = "(все подрядчики)";
            string c_general_contract = "(все генконтракты)";
            string c_general_contractors = "(все генподрядчики)";
            string N_general_contract = "";
            string StrDate_begin = "";
            string StrDate_ActBegin = "";
            string StrDate_End = "";
            string DateAct = "";
            string cb_item = string.Empty;

            if (ComboBox_CalcPeriod.SelectedItem != null) YEAR = Convert.ToInt32(ComboBox_CalcPeriod.SelectedItem.GetValue("YEAR"));

            if (!CheckBox_CalcAllContractAllPodr.Checked)
            {
                // C_CONTRACTOR, N_CONTRACTOR, C_GENERAL_CONTRACT and N_GENERAL_CONTRACT are fields
                // of the act item; Contractor and GenContract are not consulted.
                if (ComboBox_ActPriemki.SelectedItem != null) id_contractor = Convert.ToInt32(ComboBox_ActPriemki.SelectedItem.GetValue("C_CONTRACTOR"));
                if (ComboBox_ActPriemki.SelectedItem != null) cb_contractor = Convert.ToString(ComboBox_ActPriemki.SelectedItem.GetValue("N_CONTRACTOR"));
                if (ComboBox_ActPriemki.SelectedItem != null) id_general_contract = Convert.ToInt32(ComboBox_ActPriemki.SelectedItem.GetValue("C_GENERAL_CONTRACT"));
                if (ComboBox_ActPriemki.SelectedItem != null) c_general_contract = Convert.ToString(ComboBox_ActPriemki.SelectedItem.GetValue("N_GENERAL_CONTRACT"));

                if (ComboBox_ActPriemki.SelectedItem != null) c_general_contractors = Convert.ToString(ComboBox_ActPriemki.SelectedItem.GetValue("N_GENERAL_CONTRACTOR"));
                if (ComboBox_ActPriemki.SelectedItem != null) N_general_contract = Convert.ToString(ComboBox_ActPriemki.SelectedItem.GetValue("NUMBER"));
                // StrDate_begin is guarded by the act's Value not being -1. StrDate_ActBegin reads
                // the same DATE_BEGIN field without that guard, so for a real act both hold the
                // same short date.
                if (ComboBox_ActPriemki.SelectedItem != null) if (Convert.ToInt32(ComboBox_ActPriemki.SelectedItem.Value) != -1)
                        StrDate_begin = Convert.ToDateTime(ComboBox_ActPriemki.SelectedItem.GetValue("DATE_BEGIN")).ToShortDateString();
                if (ComboBox_ActPriemki.SelectedItem != null) StrDate_ActBegin = Convert.ToDateTime(ComboBox_ActPriemki.SelectedItem.GetValue("DATE_BEGIN")).ToShortDateString();
                // DATE_END and DATE_ACT are read and converted to short date text like DATE_BEGIN.
                if (ComboBox_ActPriemki.SelectedItem != null) StrDate_End = Convert.ToDateTime(ComboBox_ActPriemki.SelectedItem.GetValue("DATE_END")).ToShortDateString();
                if (ComboBox_ActPriemki.SelectedItem != null) DateAct = Convert.ToDateTime(ComboBox_ActPriemki.SelectedItem.GetValue("DATE_ACT")).ToShortDateString();

                // The month comes from the act's C_MONTH field, not from the month combo, which is
                // shown but unused for code 10.
                if (ComboBox_ActPriemki.SelectedItem != null) cb_Month = Convert.ToInt32(ComboBox_ActPriemki.SelectedItem.GetValue("C_MONTH"));
                // The act item's Value is the act id passed to the builder as id_ActPriemki; its
                // Text goes into the log notes.
                if (ComboBox_ActPriemki.SelectedItem != null) id_ActPriemki = Convert.ToInt32(ComboBox_ActPriemki.SelectedItem.Value);
                if (ComboBox_ActPriemki.SelectedItem != null) cb_item = ComboBox_ActPriemki.SelectedItem.Text;
            }

            // Логгирование печати отчета, чтобы определять какие отчеты использовались
            string notes = string.Format("Акт приёмки - {0}; Генконтракт - {1}; Подрядчик - {2}; Год - {3}; Тип объекта - {4}",
                cb_item, c_general_contract, cb_contractor, YEAR, RadioButton_TypeObject.SelectedItem.Text);

            // Report code 10, matching the builder's last argument.
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(this.Page), 10, SessionManager.GetUserIndex(this.Page), navigateUrl, notes);

            // Вызов заполнения отчета
            return ReportActFactKS2.CreateReport_ActFactKS2(strFileName, navigateUrl, this.Page.User.Identity.Name.ToString(), id_contractor, cb_contractor, id_general_contract, c_general_contract, c_general_contractors, N_general_contract, StrDate_begin, YEAR, cb_Month, TypeObject, id_ActPriemki, StrDate_ActBegin, StrDate_End, DateAct, 10);
        }

        #endregion

        #region Акт выполненных работ по смете КС-2 (приёмка) СВОДНЫЙ

        /// <summary>
        /// Code 12 calls ReportActFactKS2 without an act: id_ActPriemki stays -1 and the three act
        /// dates stay empty. id_contractor also stays -1, because only the Contractor text is read.
        /// The month comes from the month combo; contract details come from GenContract when the
        /// box is cleared.
        /// </summary>
        protected string CreateReport_ActFactKS2Svod(string strFileName, string navigateUrl)
        {
            int id_contractor = -1;
            int id_general_contract = -1;
            int YEAR = -1;
            int TypeObject = Convert.ToInt32(RadioButton_TypeObject.Value);
            int cb_Month = -1;

            int id_ActPriemki = -1;
            string StrDate_ActBegin = "";
            string StrDate_End = "";
            string DateAct = "";

            string cb_Month_Text = string.Empty;
            string cb_contractor = "(все подрядчики)";
            string c_general_contract = "(все генконтракты)";
            string N_general_contractors = "(все генподрядчики)";
            string N_general_contract = "";
            string StrDate_begin = "";

            if (ComboBox_CalcPeriod.SelectedItem != null) YEAR = Convert.ToInt32(ComboBox_CalcPeriod.SelectedItem.GetValue("YEAR"));

            // Unlike code 10, the month id and text come from the month combo and are read
            // whatever the checkbox state.
            if (ComboBox_CalcMonth.SelectedItem != null) cb_Month = Convert.ToInt32(ComboBox_CalcMonth.SelectedItem.Value);
            if (ComboBox_CalcMonth.SelectedItem != null) cb_Month_Text = Convert.ToString(ComboBox_CalcMonth.SelectedItem.Text);

            if (!CheckBox_CalcAllContractAllPodr.Checked)
            {
                if (ComboBox_Contractor.SelectedItem != null) cb_contractor = ComboBox_Contractor.SelectedItem.Text;

                if (ComboBox_GenContract.SelectedItem != null) id_general_contract = Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value);
                if (ComboBox_GenContract.SelectedItem != null) c_general_contract = ComboBox_GenContract.SelectedItem.Text;

                if (ComboBox_GenContract.SelectedItem != null) N_general_contractors = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("N_GENERAL_CONTRACTOR"));
                if (ComboBox_GenContract.SelectedItem != null) N_general_contract = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("NUMBER"));
                // DATE_BEGIN is passed through Convert.ToString, as for code 11, and only for a
                // contract whose Value is not -1.
                if (ComboBox_GenContract.SelectedItem != null) if (Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value) != -1)
                        StrDate_begin = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("DATE_BEGIN"));
            }

            // Логгирование печати отчета, чтобы определять какие отчеты использовались
            string notes = string.Format("Генконтракт - {0}; Подрядчик - {1}; Год - {2}; Месяц - {3}; Тип объекта - {4}",
                c_general_contract, cb_contractor, YEAR, cb_Month_Text, RadioButton_TypeObject.SelectedItem.Text);

            // Report code 12, matching the builder's last argument.
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(this.Page), 12, SessionManager.GetUserIndex(this.Page), navigateUrl, notes);

            // Вызов заполнения отчета
            return ReportActFactKS2.CreateReport_ActFactKS2(strFileName, navigateUrl, this.Page.User.Identity.Name.ToString(), id_contractor, cb_contractor, id_general_contract, c_general_contract, N_general_contractors, N_general_contract, StrDate_begin, YEAR, cb_Month, TypeObject, id_ActPriemki, StrDate_ActBegin, StrDate_End, DateAct, 12);
        }

        #endregion

        #region Акт о стоимости выполненных работ и затрат КС-3

        /// <summary>
        /// Code 13 ignores the checkbox, which its list branch forces off, and reads year, month
        /// and GenContract directly. Before logging, it checks that an acceptance act exists for
        /// the month and that a sanction act exists for the first such act. Either miss returns a
        /// message, which RunReport stores as an error, and no log entry is written.
        /// </summary>
        protected string CreateReport_ActFactKS3(string strFileName, string navigateUrl)
        {
            int YEAR = -1;
            int id_month = -1;
            int TypeObject = Convert.ToInt32(RadioButton_TypeObject.Value);
            int id_general_contract = -1;
            int id_ActSanction = -1;

            string contractorName = "(все генподрядчики)";
            string N_general_contract = "";
            string strDATE_BEGIN = "";
            string cb_Month = string.Empty;
            string strNGeneralContracts = string.Empty;

            if (ComboBox_CalcPeriod.SelectedItem != null) YEAR = Convert.ToInt32(ComboBox_CalcPeriod.SelectedItem.GetValue("YEAR"));
            if (ComboBox_CalcMonth.SelectedItem != null) id_month = Convert.ToInt32(ComboBox_CalcMonth.SelectedItem.Value);
            if (ComboBox_CalcMonth.SelectedItem != null) cb_Month = Convert.ToString(ComboBox_CalcMonth.SelectedItem.Text);

            // GenContract's Text goes only into the log notes; its N_GENERAL_CONTRACTOR field
            // replaces "(все генподрядчики)" as the contractor name passed to the builder.
            if (ComboBox_GenContract.SelectedItem != null) id_general_contract = Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value);
            if (ComboBox_GenContract.SelectedItem != null) strNGeneralContracts = ComboBox_GenContract.SelectedItem.Text;
            if (ComboBox_GenContract.SelectedItem != null) contractorName = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("N_GENERAL_CONTRACTOR"));
            if (ComboBox_GenContract.SelectedItem != null) N_general_contract = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("NUMBER"));
            if (ComboBox_GenContract.SelectedItem != null) if (Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value) != -1)
                    strDATE_BEGIN = Convert.ToDateTime(ComboBox_GenContract.SelectedItem.GetValue("DATE_BEGIN")).ToShortDateString();

            // Get_Acts is called with the month and -1. Its result goes through
            // ExceptionHandler.CheckIfErrorDB with eaErrorPage before dtActs is read for rows.
            DataTable dtActs;
            // Получаем информацию об Актах приёмки по выбранному исполнителю работ, договору и году формирования акта
            ExceptionHandler.CheckIfErrorDB(QueriesDataSql.Get_Acts(id_month, -1, out dtActs, ConnectionMode.Active),
                                                    ExceptionAction.eaErrorPage);
            // Проверяем существует ли акт приёмки
            if (dtActs.Rows.Count == 0)
                return "для выбранного временного периода не создан акт приёмки";

            // Only the first returned row is used. Its C_ACT goes into id_ActSanction and keys the
            // sanction-act lookup that follows; the value is not passed to the builder.
            id_ActSanction = Convert.ToInt32(dtActs.Rows[0]["C_ACT"]);

            DataTable dtActSanctions;
            // Получаем информацию об Акте оценки
            ExceptionHandler.CheckIfErrorDB(QueriesDataSql.Get_ActSanctionByActId(id_ActSanction, out dtActSanctions, ConnectionMode.Active),
                                                    ExceptionAction.eaErrorPage);
            // Проверяем существует ли акт оценки
            if (dtActSanctions.Rows.Count == 0)
                return "для выбранного временного периода не создан акт оценки";

            // Логгирование печати отчета, чтобы определять какие отчеты использовались
            string notes = string.Format("Генконтракт - {0}; Генподрядчик - {1}; Год - {2}; Месяц - {3}; Тип объекта - {4}",
                strNGeneralContracts, contractorName, YEAR, cb_Month, RadioButton_TypeObject.SelectedItem.Text);

            // Report code 13. The builder gets contract details, year and month but none of the
            // act ids.
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(this.Page), 13, SessionManager.GetUserIndex(this.Page), navigateUrl, notes);

            // Вызов заполнения отчета
            return ReportActFactKS3.CreateReport_ActFactKS3(strFileName, navigateUrl, this.Page.User.Identity.Name.ToString(), contractorName, id_general_contract, N_general_contract, strDATE_BEGIN, YEAR, id_month, TypeObject, 13);
        }

        #endregion

        #region Акт оценки выполнения работ

        /// <summary>
        /// Code 14 takes its inputs from the selected sanction act's row: act id, date, month,
        /// contractor, contract, contract number, and the display names of the customer and
        /// contractor representatives. Only the year comes from its own combo. With the box checked
        /// every other value keeps its default, including the bracketed representative
        /// placeholders.
        /// </summary>
        protected string CreateReport_ActSanctionFact(string strFileName, string navigateUrl)
        {
            int YEAR = -1;
            int TypeObject = Convert.ToInt32(RadioButton_TypeObject.Value);
            int id_month = -1;

            int id_contractor = -1;
            string cb_contractor = "(все подрядчики)";
            int id_general_contract = -1;
            string c_general_contract = "(все генконтракты)";

            int id_ActSanction = -1;
            string N_general_contract = "";
            string representCustomer = "(представитель Заказчика)";
            string representContractor = "(представитель Подрядчика)";
            string DateAct = "";
            string cb_item = string.Empty;

            if (ComboBox_CalcPeriod.SelectedItem != null) YEAR = Convert.ToInt32(ComboBox_CalcPeriod.SelectedItem.GetValue("YEAR"));

            if (!CheckBox_CalcAllContractAllPodr.Checked)
            {
                // The sanction act's Value is its id; its Text is used only in the log notes.
                if (ComboBox_ActSanction.SelectedItem != null) id_ActSanction = Convert.ToInt32(ComboBox_ActSanction.SelectedItem.Value);
                if (ComboBox_ActSanction.SelectedItem != null) cb_item = ComboBox_ActSanction.SelectedItem.Text;

                if (ComboBox_ActSanction.SelectedItem != null) DateAct = Convert.ToDateTime(ComboBox_ActSanction.SelectedItem.GetValue("DATE_ACT")).ToShortDateString();
                // The month comes from the act's C_MONTH field; the month combo shown for code 14
                // is not read.
                if (ComboBox_ActSanction.SelectedItem != null) id_month = Convert.ToInt32(ComboBox_ActSanction.SelectedItem.GetValue("C_MONTH"));
                if (ComboBox_ActSanction.SelectedItem != null) id_contractor = Convert.ToInt32(ComboBox_ActSanction.SelectedItem.GetValue("C_CONTRACTOR"));
                if (ComboBox_ActSanction.SelectedItem != null) cb_contractor = Convert.ToString(ComboBox_ActSanction.SelectedItem.GetValue("N_CONTRACTOR"));
                if (ComboBox_ActSanction.SelectedItem != null) id_general_contract = Convert.ToInt32(ComboBox_ActSanction.SelectedItem.GetValue("C_GENERAL_CONTRACT"));
                if (ComboBox_ActSanction.SelectedItem != null) c_general_contract = Convert.ToString(ComboBox_ActSanction.SelectedItem.GetValue("N_GENERAL_CONTRACT"));

                if (ComboBox_ActSanction.SelectedItem != null) N_general_contract = Convert.ToString(ComboBox_ActSanction.SelectedItem.GetValue("NUMBER"));
                // USER_DISPLAY_NAME fills the customer representative and MAKER_DISPLAY_NAME the
                // contractor representative, replacing the placeholders set above.
                if (ComboBox_ActSanction.SelectedItem != null) representCustomer = Convert.ToString(ComboBox_ActSanction.SelectedItem.GetValue("USER_DISPLAY_NAME"));
                if (ComboBox_ActSanction.SelectedItem != null) representContractor = Convert.ToString(ComboBox_ActSanction.SelectedItem.GetValue("MAKER_DISPLAY_NAME"));
            }

            // Логгирование печати отчета, чтобы определять какие отчеты использовались
            string notes = string.Format("Акт оценки - {0}; Подрядчик - {1}; Год - {2}; Тип объекта - {3}",
                cb_item, cb_contractor, YEAR, RadioButton_TypeObject.SelectedItem.Text);

            // Report code 14, matching the builder's last argument.
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(this.Page), 14, SessionManager.GetUserIndex(this.Page), navigateUrl, notes);

            // Вызов заполнения отчета
            return ReportActSanctionFact.CreateReport_ActSanctionFact(strFileName, navigateUrl, this.Page.User.Identity.Name.ToString(), id_contractor, cb_contractor, id_general_contract, c_general_contract, N_general_contract, YEAR, id_month, TypeObject, id_ActSanction, DateAct, representCustomer, representContractor, 14);
        }
        #endregion

        #region Акт оценки выполнения работ СВОДНЫЙ

        /// <summary>
        /// Code 15 calls ReportActSanctionFact without an act: id_ActSanction stays -1, DateAct
        /// stays empty and the representative placeholders are unchanged. It ignores the checkbox
        /// and reads year, month and GenContract id, text and number directly. Contractor id and
        /// name keep their defaults, since Contractor is not read.
        /// </summary>
        protected string CreateReport_ActSanctionFactSvod(string strFileName, string navigateUrl)
        {
            int YEAR = -1;
            int TypeObject = Convert.ToInt32(RadioButton_TypeObject.Value);
            int id_month = -1;
            string cb_Month = string.Empty;

            int id_contractor = -1;
            string cb_contractor = "(все подрядчики)";
            int id_general_contract = -1;
            string c_general_contract = "(все генконтракты)";

            int id_ActSanction = -1;
            string N_general_contract = "";
            string representCustomer = "(представитель Заказчика)";
            string representContractor = "(представитель Подрядчика)";
            string DateAct = "";

            if (ComboBox_CalcPeriod.SelectedItem != null) YEAR = Convert.ToInt32(ComboBox_CalcPeriod.SelectedItem.GetValue("YEAR"));
            if (ComboBox_CalcMonth.SelectedItem != null) id_month = Convert.ToInt32(ComboBox_CalcMonth.SelectedItem.Value);
            if (ComboBox_CalcMonth.SelectedItem != null) cb_Month = Convert.ToString(ComboBox_CalcMonth.SelectedItem.Text);

            // GenContract is read even when the all-contracts box is checked; that box disables
            // the combo but leaves it on index 0.
            if (ComboBox_GenContract.SelectedItem != null) id_general_contract = Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value);
            if (ComboBox_GenContract.SelectedItem != null) c_general_contract = ComboBox_GenContract.SelectedItem.Text;

            if (ComboBox_GenContract.SelectedItem != null) N_general_contract = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("NUMBER"));

            // Логгирование печати отчета, чтобы определять какие отчеты использовались
            string notes = string.Format("Подрядчик - {0}; Год - {1}; Месяц - {2}; Тип объекта - {3}",
                cb_contractor, YEAR, cb_Month, RadioButton_TypeObject.SelectedItem.Text);

            // Report code 15. The notes carry the default contractor caption and leave out the
            // contract.
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(this.Page), 15, SessionManager.GetUserIndex(this.Page), navigateUrl, notes);

            // Вызов заполнения отчета
            return ReportActSanctionFact.CreateReport_ActSanctionFact(strFileName, navigateUrl, this.Page.User.Identity.Name.ToString(), id_contractor, cb_contractor, id_general_contract, c_general_contract, N_general_contract, YEAR, id_month, TypeObject, id_ActSanction, DateAct, representCustomer, representContractor, 15);
        }
        #endregion

        #region Объём выполненных работ (факт)

        /// <summary>
        /// Code 16 reads year, month, Contractor and GenContract regardless of the checkbox. It
        /// then checks through Get_Acts that at least one acceptance act exists for the month, logs
        /// the print, and calls ReportValueFactWorks. The general contractor name comes from
        /// GenContract's N_GENERAL_CONTRACTOR field; the contract number and start date come from
        /// its NUMBER and DATE_BEGIN fields.
        /// </summary>
        protected string CreateReport_ValueFactWorks(string strFileName, string navigateUrl)
        {
            int YEAR = -1;
            int TypeObject = Convert.ToInt32(RadioButton_TypeObject.Value);
            int id_month = -1;
            string contractorName = "(все генподрядчики)";

            int id_general_contract = -1;
            int id_contractor = -1;
            string cb_contractor = "(все подрядчики)";

            string cb_Month = string.Empty;
            string strNumberContract = string.Empty;
            string strDATE_BEGIN = string.Empty;

            if (ComboBox_CalcPeriod.SelectedItem != null) YEAR = Convert.ToInt32(ComboBox_CalcPeriod.SelectedItem.GetValue("YEAR"));
            if (ComboBox_CalcMonth.SelectedItem != null) id_month = Convert.ToInt32(ComboBox_CalcMonth.SelectedItem.Value);
            if (ComboBox_CalcMonth.SelectedItem != null) cb_Month = Convert.ToString(ComboBox_CalcMonth.SelectedItem.Text);

            if (ComboBox_Contractor.SelectedItem != null) id_contractor = Convert.ToInt32(ComboBox_Contractor.SelectedItem.Value);
            if (ComboBox_Contractor.SelectedItem != null) cb_contractor = Convert.ToString(ComboBox_Contractor.SelectedItem.Text);
            if (ComboBox_GenContract.SelectedItem != null) id_general_contract = Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value);
            if (ComboBox_GenContract.SelectedItem != null) contractorName = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("N_GENERAL_CONTRACTOR"));
            if (ComboBox_GenContract.SelectedItem != null) strNumberContract = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("NUMBER"));
            // DATE_BEGIN becomes a short date only for a contract whose Value is not -1; otherwise
            // strDATE_BEGIN stays empty.
            if (ComboBox_GenContract.SelectedItem != null)
                if (Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value) != -1)
                    strDATE_BEGIN = Convert.ToDateTime(ComboBox_GenContract.SelectedItem.GetValue("DATE_BEGIN")).ToShortDateString();


            // As for code 13, an empty act table returns a message instead of building. RunReport
            // records it as an error, and no log entry is written.
            DataTable dtActs;
            // Получаем информацию об Актах приёмки по выбранному исполнителю работ, договору и году формирования акта
            ExceptionHandler.CheckIfErrorDB(QueriesDataSql.Get_Acts(id_month, -1, out dtActs, ConnectionMode.Active),
                                                    ExceptionAction.eaErrorPage);

            // Проверяем существует ли акт приёмки
            if (dtActs.Rows.Count == 0)
                return "для выбранного временного периода не создан акт приёмки";


            // Логгирование печати отчета, чтобы определять какие отчеты использовались
            string notes = string.Format("Генподрядчик - {0}; contractorName - {1}; Год - {2}; Месяц - {3}; Тип объекта - {4}",
                contractorName, contractorName, YEAR, cb_Month, RadioButton_TypeObject.SelectedItem.Text);

            // Report code 16. Both name slots in the notes carry the general contractor name.
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(this.Page), 16, SessionManager.GetUserIndex(this.Page), navigateUrl, notes);

            // Вызов заполнения отчета
            return ReportValueFactWorks.CreateReport_ValueFactWorks(strFileName, navigateUrl, this.Page.User.Identity.Name.ToString(), id_contractor, cb_contractor, contractorName, id_general_contract, strNumberContract, strDATE_BEGIN, YEAR, id_month, TypeObject, 16);
        }
        #endregion

        #region Остаток объёма работ по контракту (генподрядчика) (сводный)

        /// <summary>
        /// Code 17 does the same as code 16 except that Contractor is not read: id_contractor stays
        /// -1 and cb_contractor keeps "(все подрядчики)". 17 is both the log code and the builder's
        /// last argument.
        /// </summary>
        protected string CreateReport_ValueFactWorksSvod(string strFileName, string navigateUrl)
        {
            int YEAR = -1;
            int TypeObject = Convert.ToInt32(RadioButton_TypeObject.Value);
            int id_month = -1;
            string contractorName = "(все генподрядчики)";

            int id_general_contract = -1;
            int id_contractor = -1;
            string cb_contractor = "(все подрядчики)";

            string cb_Month = string.Empty;
            string strNumberContract = string.Empty;
            string strDATE_BEGIN = string.Empty;

            if (ComboBox_CalcPeriod.SelectedItem != null) YEAR = Convert.ToInt32(ComboBox_CalcPeriod.SelectedItem.GetValue("YEAR"));
            if (ComboBox_CalcMonth.SelectedItem != null) id_month = Convert.ToInt32(ComboBox_CalcMonth.SelectedItem.Value);
            if (ComboBox_CalcMonth.SelectedItem != null) cb_Month = Convert.ToString(ComboBox_CalcMonth.SelectedItem.Text);

            // Contract details come from GenContract whatever the checkbox state, with the same -1
            // guard on DATE_BEGIN as code 16.
            if (ComboBox_GenContract.SelectedItem != null) id_general_contract = Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value);
            if (ComboBox_GenContract.SelectedItem != null) contractorName = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("N_GENERAL_CONTRACTOR"));
            if (ComboBox_GenContract.SelectedItem != null) strNumberContract = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("NUMBER"));
            if (ComboBox_GenContract.SelectedItem != null)
                if (Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value) != -1)
                    strDATE_BEGIN = Convert.ToDateTime(ComboBox_GenContract.SelectedItem.GetValue("DATE_BEGIN")).ToShortDateString();


            // An acceptance act for the month must exist, checked the same way as for codes 13 and
            // 16.
            DataTable dtActs;
            // Получаем информацию об Актах приёмки по выбранному исполнителю работ, договору и году формирования акта
            ExceptionHandler.CheckIfErrorDB(QueriesDataSql.Get_Acts(id_month, -1, out dtActs, ConnectionMode.Active),
                                                    ExceptionAction.eaErrorPage);

            // Проверяем существует ли акт приёмки
            if (dtActs.Rows.Count == 0)
                return "для выбранного временного периода не создан акт приёмки";


            // Логгирование печати отчета, чтобы определять какие отчеты использовались
            string notes = string.Format("Генподрядчик - {0}; contractorName - {1}; Год - {2}; Месяц - {3}; Тип объекта - {4}",
                contractorName, contractorName, YEAR, cb_Month, RadioButton_TypeObject.SelectedItem.Text);

            // Report code 17, passed to the same builder class as code 16.
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(this.Page), 17, SessionManager.GetUserIndex(this.Page), navigateUrl, notes);

            // Вызов заполнения отчета
            return ReportValueFactWorks.CreateReport_ValueFactWorks(strFileName, navigateUrl, this.Page.User.Identity.Name.ToString(), id_contractor, cb_contractor, contractorName, id_general_contract, strNumberContract, strDATE_BEGIN, YEAR, id_month, TypeObject, 17);
        }
        #endregion

        #endregion
    }
}
