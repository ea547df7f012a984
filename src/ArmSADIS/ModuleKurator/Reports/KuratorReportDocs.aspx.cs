/*
 * Lets a curator build Excel reports. The curator picks one of seven report codes, sets filter
 * combo boxes, and the report runs on a background thread while the browser polls the same page.
 * Selecting a report fills the contractor list, stores the curator's object GUIDs in session, and
 * shows or hides the filter rows that report uses. Clicking the run button checks the visible
 * filters, starts RunReport on a new thread and redirects to this page with ID and REP_IND.
 * RunReport copies an .xlsx template, hands it to the matching report builder and writes its
 * status to CheckedSql under GuidId. Page_Load reads that status on each reload until the run
 * ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Data;
using ArmSADIS.Classes;
using ArmSADIS.Classes.HighLevel;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.ModuleOper;
using ArmSADIS.ModuleOper.Reports;
using DevExpress.Web.ASPxEditors;


namespace ArmSADIS.ModuleKurator.Reports
{
    /// <summary>
    /// Класс, отвечающий за создание документов отчётности
    /// </summary>
    public partial class KuratorReportDocs : System.Web.UI.Page
    {
        /// <summary>
        /// Prefix that marks a failed run. RunReport and the thread's catch block write statuses
        /// that begin with "Ошибка: ", so Page_Load tests the first ErrorCaption.Length characters
        /// of the status against this value to tell a failure from a run still in progress.
        /// </summary>
        private const string ErrorCaption = "Ошибка";

        /// <summary>
        /// Key of the current run's status in CheckedSql. btnRunReport_Click sets it before
        /// starting the thread, so the thread and the redirect URL carry the same value. Later
        /// requests get a new page instance and read the key from the ID query parameter, not from
        /// this field.
        /// </summary>
        protected Guid GuidId;
         
        /// <summary>
        /// Событие, возникающее при загрузке страницы.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first GET of a page view polls. Postbacks from the report list, the combo
            // boxes or the run button skip this block, so their own handlers run without a refresh
            // header.
            if (!IsPostBack)
            {
                if (Request.Params["ID"] != null)
                {
                    // The ID comes from the redirect URL built in btnRunReport_Click. new Guid
                    // throws FormatException if the parameter is not a GUID string.
                    Guid processGuid = new Guid(Request.Params["ID"]);
                  
                    string testStr = CheckedSql.GetResult(processGuid); 
                    bool IsCompleteWithError = false;

                    // There are three outcomes. A status beginning "Ошибка", for example "Ошибка:
                    // " followed by a builder's message, means finished with error. Exactly
                    // "Завершено" means finished successfully. Anything else, such as the
                    // please-wait text RunReport writes, means the report is still running.
                    if (testStr != string.Empty && testStr.Substring(0, ErrorCaption.Length) == ErrorCaption)
                        IsCompleteWithError = true;
                    if (testStr == "Завершено" || IsCompleteWithError)
                    {
                        // Only a failure writes the label here; a successful run leaves
                        // Label_Process as it is.
                        if (IsCompleteWithError)
                        {
                             Label_Process.Text = testStr;
                            // If the session holds a DebugValue, it is appended in parentheses
                            // after the error text.
                            if (Session["DebugValue"] != null)
                                Label_Process.Text += " (" + Session["DebugValue"] + ")";
                        }
                        // Once a run has ended, clearing ReportRunStart makes the next run start
                        // with an immediate refresh again. The status entry for this key is then
                        // removed from CheckedSql.
                        Session["ReportRunStart"] = null;
                        CheckedSql.Remove(processGuid);
                    }
                    else
                    {
                        // While the run is in progress, the report list, grid and run button are
                        // disabled, so this page view cannot start a second run.
                        ListBox_Reports.Enabled = false;
                        gridReportInfo.Enabled = false;
                        btnRunReport.Enabled = false;

                        Label_Process.Text = CheckedSql.GetResult(processGuid);
                        Label_Process.Visible = true;
                        // The Refresh header reloads the same URL with ID and REP_IND, so every
                        // reload passes through this method again. The first poll after the
                        // redirect reloads at once ("0") and sets the ReportRunStart marker. Every
                        // later poll waits 3 seconds.
                        if (Session["ReportRunStart"] == null)
                        {
                            Session["ReportRunStart"] = 1;
                            Response.AddHeader("Refresh", "0");
                        }
                        else
                            Response.AddHeader("Refresh", "3");
                    }

                    // Each poll is a fresh page, so the report the user chose is restored from the
                    // list index carried in the URL. Convert.ToInt32 throws if REP_IND is not
                    // numeric.
                    if (Request.Params["REP_IND"] != null)
                    {
                        ListBox_Reports.SelectedIndex = Convert.ToInt32(Request.Params["REP_IND"]);
                    }


                }
            }
        }

        /// <summary>
        /// Событие, вызываемое при изменении выбранного элемента формы.
        /// </summary>
        protected void ReportListSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Nothing is configured while no report is selected. The run button then keeps
                // whatever state it had.
                if (ListBox_Reports.SelectedItem != null)
                {
                    var userIndex = SessionManager.GetUserIndex(Page);

                    int applicationId = SessionManager.GetApplicationId(Page);


                    int reportCode = Convert.ToInt32(ListBox_Reports.Value);

                    List<ObjectItem> objectItem;
                    var contractItemItems = new List<ContractItem>();
                    var expression = string.Empty;

                   // Loads the objects assigned to the current user into objectItem. The database
                   // result goes through ExceptionHandler.CheckIfErrorDB with eaErrorPage before
                   // the list is used.
                   ExceptionHandler.CheckIfErrorDB(DatabasesJoin.GetKuratorObjects(SessionManager.GetUserIndex(Page), out objectItem), ExceptionAction.eaErrorPage);
                    
                    // This single pass builds two things. One is a comma-led GUID list: objects a
                    // and b give ",A,B", because each GUID is upper-cased. The other is a list of
                    // contracts with no repeats. Two objects on contract 5 yield one ContractItem,
                    // because FirstOrDefault finds the one already added.
                    foreach (var obj in objectItem)
                    {
                        expression += string.Format(",{0}", obj.ObjectGuid.ToString().ToUpper());
                        var cont = contractItemItems.FirstOrDefault(x => x.ContractId == obj.ContractId);

                        if (cont == null)
                            contractItemItems.Add(new ContractItem(0, obj.ContractId, obj.ContractorId, obj.BlockName, obj.ContractorName, obj.GeneralContractName, obj.GeneralContractorName, Guid.Empty));
                    }
                    // The acts lists (DSActPriemki, DSActSanction) take the curator's objects from here.
                    SessionManager.KuratorExpression = expression.Length > 0 ? expression.Substring(1) : string.Empty;

                    // Adds one contractor entry per collected contract whose ContractorId is above
                    // zero; contracts with zero or a negative id add nothing. Items are appended
                    // to whatever the combo already holds. The combo is then left at index 0 and
                    // disabled. Most switch cases below enable it again, 213 keeps it disabled,
                    // and a code with no case leaves it disabled.
                    foreach (var contr in contractItemItems)
                    {
                        if (contr.ContractorId > 0) 
                        {
                            ComboBox_Contractor.Items.Add(contr.ContractorName, contr.ContractorId);
                            ComboBox_Contractor.SelectedIndex = 0;
                            ComboBox_Contractor.Enabled = false;
                        }
                    }

                    // Sets the filter layout per report code. The year row is shown and
                    // highlighted for every case. Highlighted fields get LightYellow, and the rest
                    // are reset to Color.Empty. The choice of which optional rows are visible
                    // decides which checks btnRunReport_Click applies.
                    switch (Convert.ToInt32(ListBox_Reports.SelectedItem.Value))
                    {
                        //0. Ведомость объёмов строительно-монтажных работ по РЕСУРСНОЙ СМЕТЕ
                        case 207:

                            // Code 207 shows year, contractor and general contract, all
                            // highlighted, and hides both act combos and the month.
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
                            break;
                        //1. Ведомость фактически выполненных объёмов строительно-монмтажных работ по РЕСУРСНОЙ СМЕТЕ
                        case 208:

                            // Code 208 uses exactly the same layout as 207.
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
                            break;
                        //2. Акт приемки выполненных работ – Ф.КС-2
                        case 209:

                            // Code 209 is the 207 layout plus a visible, highlighted month
                            // selector.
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
                            break;
                        //3. Акт приемки выполненных работ – Ф.КС-2
                        case 210:

                            // For code 210, the acceptance-act combo is the highlighted field.
                            // Contractor, general contract and month stay visible with the default
                            // colour. CreateReport_ActFactKS2 takes contractor, contract and month
                            // from the chosen act, not from those combos.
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
                            // Setting index -1 leaves no act selected. btnRunReport_Click
                            // therefore stops with the 'Акты приёмки' message until the user picks
                            // one.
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
                            break;
                        //4. Ведомость сравнения стоимости генподрядчика
                        case 213:

                            Label_CalcPeriod.Visible = true;
                            ComboBox_CalcPeriod.Visible = true;
                            ComboBox_CalcPeriod.SelectedIndex = 0;
                            ComboBox_CalcPeriod.BackColor = System.Drawing.Color.LightYellow;

                            // For code 213, the contractor row is shown but disabled. The
                            // validation skips disabled controls, and CreateReport_ActFactKS3 does
                            // not read the contractor.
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
                            break;
                        //5. Акт сравнения согласованной договорной цены согласно Ф.КС-2 и выполненной  
                        case 214:

                            // For code 214, the evaluation-act combo is the highlighted field and
                            // starts with no selection. CreateReport_ActSanctionFact reads
                            // contractor, contract and month from the chosen act.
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
                            break;
                        //6. Ведомость выполненных работ по видам затрат
                        case 216:

                            // Code 216 uses the same layout as 209: year, contractor, general
                            // contract and month, all highlighted.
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
                            break;

                    }
                    // The button is enabled only after the layout code above has finished without
                    // throwing.
                    btnRunReport.Enabled = true;

                }

            }
            catch (ArgumentOutOfRangeException)
            {
                // Any ArgumentOutOfRangeException raised while filling or configuring the controls
                // disables the run button, so a half-configured form cannot start a report.
                btnRunReport.Enabled = false;
            }
        }

        protected void ComboBox_CalcPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the year resets the contractor and month selectors to their first items.
            ComboBox_Contractor.SelectedIndex = 0;
            ComboBox_CalcMonth.SelectedIndex = 0;
        }

        /// <summary>
        /// Событие, вызываемое при нажатии кнопки "Сформировать отчёт"
        /// </summary>
        protected void btnRunReport_Click(object sender, EventArgs e)
        {
            // The checks run in a fixed order (year, general contract, contractor, month,
            // acceptance act, evaluation act), and only the first failing one is reported in the
            // popup. Each check applies only to a control that is both visible and enabled, so
            // rows hidden for the current report never block a run. Year and month count as unset
            // when their selected text is "(не выбран)". The other combos count as unset when
            // nothing is selected.
            if (ComboBox_CalcPeriod.SelectedItem.Text == "(не выбран)" && ComboBox_CalcPeriod.Visible && ComboBox_CalcPeriod.Enabled)
            {
                Label_Notif_DialogText.Text = "Поле 'Период действия (год)' является обязательным для заполнения";
                PopupControl_Notification.ShowOnPageLoad = true;
            }
            else if (ComboBox_GenContract.SelectedItem == null && ComboBox_GenContract.Visible && ComboBox_GenContract.Enabled)
            {
                Label_Notif_DialogText.Text = "Поле 'Генконтракт' является обязательным для заполнения";
                PopupControl_Notification.ShowOnPageLoad = true;
            }
            else if (ComboBox_Contractor.SelectedItem == null && ComboBox_Contractor.Visible && ComboBox_Contractor.Enabled)
            {
                Label_Notif_DialogText.Text = "Поле 'Подрядчик' является обязательным для заполнения";
                PopupControl_Notification.ShowOnPageLoad = true;
            }
            else if (ComboBox_CalcMonth.SelectedItem.Text == "(не выбран)" && ComboBox_CalcMonth.Visible && ComboBox_CalcMonth.Enabled)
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
                // The label text is built from the selected list item's string form, followed by
                // an ellipsis.
                Label_Process.Text = Resources.ResourceDialogs.OperReport_Please_wait_report_procecc + ListBox_Reports.Items[ListBox_Reports.SelectedIndex] + "…";
                Label_Process.Visible = true;

                // Each run gets a fresh key, so the statuses of separate runs stay apart in
                // CheckedSql.
                GuidId = Guid.NewGuid();

                // The report is built on a separate thread so that this request can return at once
                // and the browser can poll. RunReport reads control values from this page instance
                // after the redirect has ended the request; its failure is reported to the polling
                // page, not left to end the process.
                ThreadStart ts = () =>
                {
                    try { RunReport(); }
                    catch (Exception ex) { if (CheckedSql.GetResult(GuidId) != "Завершено") CheckedSql.Add(GuidId, "Ошибка: " + ex.Message); }
                };
                Thread t = new Thread(ts);
                t.Start();
            
                // The list index travels with the key, so each polling request can restore the
                // selected report in Page_Load.
                Response.Redirect(string.Format("KuratorReportDocs.aspx?ID={0}&REP_IND={1}", GuidId, ListBox_Reports.SelectedIndex));
            }
        }

        /// <summary>
        /// Вызов необходимого отчёта.
        /// </summary>
        protected void RunReport()
        {
            var destinationFile = string.Empty;
            var newFile = string.Empty;
            var anchorPath = string.Empty;
            var navigateUrl = string.Empty;

            // The physical output folder is Kurator under ModuleKurator\Reports, and it is created
            // on first use. navigateUrl below is the matching application-relative path. The
            // builders receive it and it is stored with the report record.
            anchorPath = Server.MapPath("~") + "\\ModuleKurator\\Reports\\" + "Kurator";

            navigateUrl = "~\\ModuleKurator\\Reports\\" + "Kurator";
            
            if (!Directory.Exists(anchorPath))
                Directory.CreateDirectory(anchorPath);

            // The file name is the report code followed by a 14-digit local timestamp, for example
            // "207" + yyyyMMddHHmmss + ".xlsx". Two runs of the same report within one second
            // produce the same name, and the copy below then throws.
            destinationFile = ListBox_Reports.SelectedItem.Value + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";

            newFile = anchorPath + "\\" + destinationFile;
         
            // The template file is named by the report code, for example "207.xlsx" under
            // ModuleKurator\Reports. File.Copy without overwrite throws if the target already
            // exists or the template is missing. When it throws, an error status is written for
            // this GuidId and the run ends.
            try
            {
                File.Copy(Server.MapPath("~") + "\\ModuleKurator\\Reports\\" + ListBox_Reports.SelectedItem.Value + ".xlsx", newFile);
            }
            catch (Exception ex)
            {
                CheckedSql.Add(GuidId, "Ошибка: " + ex.Message);
                return;
            }
            if (newFile != string.Empty)
            {
                    
                // This is the in-progress status that Page_Load shows while it polls.
                CheckedSql.Add(GuidId, Resources.ResourceDialogs.OperReport_Please_wait_report_procecc + ListBox_Reports.Items[ListBox_Reports.SelectedIndex] + "...");
                var testStr = string.Empty;
                // Dispatches on the report code. Each builder returns an empty string on success
                // or a message describing why the report was not produced.
                switch (Convert.ToInt32(ListBox_Reports.SelectedItem.Value))
                {
                    //Ведомость объёмов строительно-монтажных работ по РЕСУРСНОЙ СМЕТЕ
                    case 207:
                        testStr = CreateReport_VedPlanRes(newFile, string.Format(navigateUrl + "\\" + destinationFile));
                        break;
                    case 208:
                        testStr = CreateReport_VedFactRes(newFile, string.Format(navigateUrl + "\\" + destinationFile));
                        break;
                    case 209:
                        testStr = CreateReport_ActSmetaKS2(newFile, string.Format(navigateUrl + "\\" + destinationFile));
                        break;
                    case 210:
                        testStr = CreateReport_ActFactKS2(newFile, string.Format(navigateUrl + "\\" + destinationFile));
                        break;
                    case 213:
                        testStr = CreateReport_ActFactKS3(newFile, string.Format(navigateUrl + "\\" + destinationFile));
                        break;
                    case 214:
                        testStr = CreateReport_ActSanctionFact(newFile, string.Format(navigateUrl + "\\" + destinationFile));
                        break;
                    case 216:
                        testStr = CreateReport_ValueFactWorks(newFile, string.Format(navigateUrl + "\\" + destinationFile));
                        break;
                    default:
                        // A code with no builder is turned into an error status through the same
                        // path as a builder message.
                        testStr = "Ведомость не доступна в данной версии";
                        break;
                }

                // A non-empty result becomes "Ошибка: " plus the message. An empty result becomes
                // "Завершено". These are the two endings Page_Load looks for.
                if (testStr != string.Empty)
                    CheckedSql.Add(GuidId, "Ошибка: " + testStr);
                else
                CheckedSql.Add(GuidId, "Завершено");

                // Rebinds the report list data source and grid on this page instance after the
                // status has been written.
                DSReports.DataBind();
                gridReportInfo.DataBind();
            }
        }

        /// <summary>
        /// Событие, возникающее при закрытии всплывающего окна извещений - нажатие кнопки "OK" / закрытие окна (крестик).
        /// </summary>
        protected void Button_Notif_OK_Click(object sender, EventArgs e)
        {
            Label_Notif_DialogText.Text = "";
            PopupControl_Notification.ShowOnPageLoad = false;
        }

        /// <summary>
        /// Вызов отчёта "Ведомость объёмов строительно-монтажных работ по РЕСУРСНОЙ СМЕТЕ"
        /// </summary>
        /// <param name="strFileName">Полное имя файла, куда будет экспортирован отчёт</param>
        protected string CreateReport_VedPlanRes(string strFileName, string navigateUrl)
        {
            // Every filter starts at -1 or an "(все …)" label. An unselected combo therefore
            // reaches the builder and the log as "all" rather than as a missing value.
            int contractorId = -1;
            int genContractId = -1;
            int calcYear = -1;
            int objectType = Convert.ToInt32(RadioButton_TypeObject.Value);
            string cbxContractor = "(все подрядчики)";
            string cbxGenContract = "(все генконтракты)";

            // The year comes from the YEAR field of the selected item, not from its Value.
            if (ComboBox_CalcPeriod.SelectedItem != null)
                calcYear = Convert.ToInt32(((ListEditItem)ComboBox_CalcPeriod.SelectedItem).GetValue("YEAR"));
            if (ComboBox_Contractor.SelectedItem != null)
                contractorId = Convert.ToInt32(ComboBox_Contractor.SelectedItem.Value);
            if (ComboBox_Contractor.SelectedItem != null)
                cbxContractor = Convert.ToString(ComboBox_Contractor.SelectedItem.Text);
            if (ComboBox_GenContract.SelectedItem != null)
                genContractId = Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value);
            if (ComboBox_GenContract.SelectedItem != null)
                cbxGenContract = Convert.ToString(ComboBox_GenContract.SelectedItem.Text);
            
			// This text summarises the chosen filters. It is stored together with the report URL
			// by AddReportsDetail.
			var strComment = string.Format("Генконтракт - {0}; Подрядчик - {1}; Год - {2}; Тип объекта - {3}",
                            cbxGenContract, 
                            cbxContractor, 
                            calcYear, 
                            RadioButton_TypeObject.SelectedItem.Text);

            // The report is recorded under code 207 for the current application and user before
            // the workbook is built. A builder failure afterwards still leaves the record in
            // place.
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page),
                207,
                SessionManager.GetUserIndex(Page),
                navigateUrl,
                strComment);

            // The builder fills the copied template at strFileName and returns the status text
            // that RunReport turns into the final result.
            return ReportVedPlanRes.CreateReport_VedPlanRes(strFileName, navigateUrl, Page.User.Identity.Name, contractorId, cbxContractor, genContractId, cbxGenContract, 
                                                            calcYear, objectType, 207);
        }

        /// <summary>
        /// Вызов отчёта "Ведомость объёмов строительно-монтажных работ по РЕСУРСНОЙ СМЕТЕ"
        /// </summary>
        /// <param name="strFileName">Полное имя файла, куда будет экспортирован отчёт</param>
        protected string CreateReport_VedFactRes(string strFileName, string navigateUrl)
        {
            int contractorId = -1;
            int genContractId = -1;
            int calcYear = -1;
            int objectType = Convert.ToInt32(RadioButton_TypeObject.Value);
            string cbxContractor = "(все подрядчики)";
            string cbxGenContract = "(все генконтракты)";

            if (ComboBox_CalcPeriod.SelectedItem != null)
                calcYear = Convert.ToInt32(((ListEditItem)ComboBox_CalcPeriod.SelectedItem).GetValue("YEAR"));
            if (ComboBox_Contractor.SelectedItem != null)
                contractorId = Convert.ToInt32(ComboBox_Contractor.SelectedItem.Value);
            if (ComboBox_Contractor.SelectedItem != null)
                cbxContractor = Convert.ToString(ComboBox_Contractor.SelectedItem.Text);
            if (ComboBox_GenContract.SelectedItem != null)
                genContractId = Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value);
            if (ComboBox_GenContract.SelectedItem != null)
                cbxGenContract = Convert.ToString(ComboBox_GenContract.SelectedItem.Text);

            DataTable dtAct;
            // Looks up acceptance acts for the chosen year (month argument -1). The DB result is
            // checked through ExceptionHandler before dtAct is read.
            ExceptionHandler.CheckIfErrorDB(QueriesDataSql.Get_Acts(-1, calcYear, out dtAct, ConnectionMode.Work), ExceptionAction.eaErrorPage);

            // With no acceptance act for the year, the method returns before logging or building.
            // RunReport turns the returned text into an error status.
            if (dtAct.Rows.Count == 0)
                return "для выбранного временного периода не создан акт приёмки";

			var strComment = string.Format("Генконтракт - {0}; Подрядчик - {1}; Год - {2}; Тип объекта - {3}",
                            cbxGenContract,
                            cbxContractor,
                            calcYear,
                            RadioButton_TypeObject.SelectedItem.Text);

            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page),
                208,
                SessionManager.GetUserIndex(Page),
                navigateUrl,
                strComment);

            return ReportVedFactRes.CreateReport_VedFactRes(strFileName, navigateUrl, Page.User.Identity.Name.ToString(), contractorId, cbxContractor, genContractId,
                cbxGenContract, calcYear, objectType, 208);
        }

        /// <summary>
        /// Вызов отчёта "АКТ ПРИЕМКИ ВЫПОЛНЕННЫХ РАБОТ - Ф.КС-2 по СМЕТЕ"
        /// </summary>
        /// <param name="strFileName">Полное имя файла, куда будет экспортирован отчёт</param>
        protected string CreateReport_ActSmetaKS2(string strFileName, string navigateUrl)
        {
            int contractorId = -1;
            int genContractId = -1;
            int calcYear = -1;
            int objectType = Convert.ToInt32(RadioButton_TypeObject.Value);
            var calcMonth = -1;
            string calcMonthName = string.Empty;
            string cbxContractor = "(все подрядчики)";
            string cbxGenContract = "(все генконтракты)";
            string cbxGeneralContractor = "(все генподрядчики)";
            string strContractName = "";
            string strDate = "";

            if (ComboBox_CalcPeriod.SelectedItem != null)
                calcYear = Convert.ToInt32(((ListEditItem)ComboBox_CalcPeriod.SelectedItem).GetValue("YEAR"));
            // Month id and name come from the month combo's Value and Text. They stay -1 and empty
            // when nothing is selected.
            if (ComboBox_CalcMonth.SelectedItem != null)
                calcMonth = Convert.ToInt32(((ListEditItem)ComboBox_CalcMonth.SelectedItem).Value);
            if (ComboBox_CalcMonth.SelectedItem != null)
                calcMonthName = Convert.ToString(((ListEditItem)ComboBox_CalcMonth.SelectedItem).Text);
            if (ComboBox_Contractor.SelectedItem != null)
                contractorId = Convert.ToInt32(ComboBox_Contractor.SelectedItem.Value);
            if (ComboBox_Contractor.SelectedItem != null)
                cbxContractor = Convert.ToString(ComboBox_Contractor.SelectedItem.Text);
            if (ComboBox_GenContract.SelectedItem != null)
                genContractId = Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value);
            if (ComboBox_GenContract.SelectedItem != null)
                cbxGenContract = Convert.ToString(ComboBox_GenContract.SelectedItem.Text);
            // Contractor name, contract number and start date are extra fields carried by the
            // selected general-contract item.
            if (ComboBox_GenContract.SelectedItem != null)
                cbxGeneralContractor = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("N_GENERAL_CONTRACTOR"));
            if (ComboBox_GenContract.SelectedItem != null)
                strContractName = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("NUMBER"));
            // DATE_BEGIN is read only when the selected contract's Value is not -1. For the -1
            // item, strDate stays empty.
            if (ComboBox_GenContract.SelectedItem != null && Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value)!=-1)
                strDate = Convert.ToDateTime(ComboBox_GenContract.SelectedItem.GetValue("DATE_BEGIN")).ToShortDateString();

            var strComment = string.Format("Генконтракт - {0}; Подрядчик - {1}; Год - {2}; Месяц - {3}; Тип объекта - {4}",
                            cbxGenContract, cbxContractor, calcYear, calcMonthName,
                RadioButton_TypeObject.SelectedItem.Text);

            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page),
                209,
                SessionManager.GetUserIndex(Page),
                navigateUrl,
                strComment);

            return ReportActSmetaKS2.CreateReport_ActSmetaKS2(strFileName, navigateUrl, Page.User.Identity.Name.ToString(), contractorId, cbxContractor, genContractId,
                                                              cbxGenContract, cbxGeneralContractor, strContractName, strDate, calcYear, calcMonth, objectType, 209);
        }
        
        /// <summary>
        /// Вызов отчёта "АКТ ПРИЕМКИ ВЫПОЛНЕННЫХ РАБОТ - Ф.КС-2 по ФАКТИЧЕСКИ ВЫПОЛНЕННОМУ"
        /// </summary>
        /// <param name="strFileName">Полное имя файла, куда будет экспортирован отчёт</param>
        protected string CreateReport_ActFactKS2(string strFileName, string navigateUrl)
        {
            int contractorId = -1;
            int genContractId = -1;
            int calcYear = -1;
            int objectType = Convert.ToInt32(RadioButton_TypeObject.Value);
            var calcMonth = -1;
            int actId = -1;
            string cbxContractor = "(все подрядчики)";
            string cbxGenContract = "(все генконтракты)";
            string cbxGeneralContractor = "(все генподрядчики)";
            string strContractName = "";
            string strDate = "";
            string strDateBeg = "";
            string strDateEnd = "";
            string strDateAct = "";
            string cbxActName = string.Empty;

            if (ComboBox_CalcPeriod.SelectedItem != null)
                calcYear = Convert.ToInt32(((ListEditItem)ComboBox_CalcPeriod.SelectedItem).GetValue("YEAR"));
            // All of this report's inputs come from fields of the selected acceptance act:
            // contractor, general contract, contract number, period dates, act date, month and the
            // act id. The contractor, contract and month combos are not read here.
            if (ComboBox_ActPriemki.SelectedItem != null)
                contractorId = Convert.ToInt32(((ListEditItem)ComboBox_ActPriemki.SelectedItem).GetValue("C_CONTRACTOR"));
            if (ComboBox_ActPriemki.SelectedItem != null)
                cbxContractor = Convert.ToString(((ListEditItem)ComboBox_ActPriemki.SelectedItem).GetValue("N_CONTRACTOR"));
            if (ComboBox_ActPriemki.SelectedItem != null)
                genContractId = Convert.ToInt32(((ListEditItem)ComboBox_ActPriemki.SelectedItem).GetValue("C_GENERAL_CONTRACT"));
            if (ComboBox_ActPriemki.SelectedItem != null)
                cbxGenContract = Convert.ToString(((ListEditItem)ComboBox_ActPriemki.SelectedItem).GetValue("N_GENERAL_CONTRACT"));
            if (ComboBox_ActPriemki.SelectedItem != null)
                cbxGeneralContractor = Convert.ToString(((ListEditItem)ComboBox_ActPriemki.SelectedItem).GetValue("N_GENERAL_CONTRACTOR"));
            if (ComboBox_ActPriemki.SelectedItem != null)
                strContractName = Convert.ToString(((ListEditItem)ComboBox_ActPriemki.SelectedItem).GetValue("NUMBER"));
            // strDate and strDateBeg both come from DATE_BEGIN. Only strDate is skipped when the
            // act's Value is -1, while strDateBeg is read whenever an act is selected.
            if (ComboBox_ActPriemki.SelectedItem != null && Convert.ToInt32(ComboBox_ActPriemki.SelectedItem.Value) != -1)
                strDate = Convert.ToDateTime(((ListEditItem)ComboBox_ActPriemki.SelectedItem).GetValue("DATE_BEGIN")).ToShortDateString();
            if (ComboBox_ActPriemki.SelectedItem != null)
                strDateBeg = Convert.ToDateTime(((ListEditItem)ComboBox_ActPriemki.SelectedItem).GetValue("DATE_BEGIN")).ToShortDateString();
            if (ComboBox_ActPriemki.SelectedItem != null)
                strDateEnd = Convert.ToDateTime(((ListEditItem)ComboBox_ActPriemki.SelectedItem).GetValue("DATE_END")).ToShortDateString();
            if (ComboBox_ActPriemki.SelectedItem != null)
                strDateAct = Convert.ToDateTime(((ListEditItem)ComboBox_ActPriemki.SelectedItem).GetValue("DATE_ACT")).ToShortDateString();
            if (ComboBox_ActPriemki.SelectedItem != null)
                calcMonth = Convert.ToInt32(((ListEditItem)ComboBox_ActPriemki.SelectedItem).GetValue("C_MONTH"));
            if (ComboBox_ActPriemki.SelectedItem != null)
                actId = Convert.ToInt32(((ListEditItem)ComboBox_ActPriemki.SelectedItem).Value);
            if (ComboBox_ActPriemki.SelectedItem != null)
                cbxActName = ((ListEditItem)ComboBox_ActPriemki.SelectedItem).Text;

            // Rows are logged under code 210, with the act's display text first in the comment.
            var strComment = string.Format("Акт приёмки - {0}; Генконтракт - {1}; Подрядчик - {2}; Год - {3}; Тип объекта - {4}",
                cbxActName,
                            cbxGenContract, cbxContractor, calcYear,
                RadioButton_TypeObject.SelectedItem.Text);

            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page),
                210,
                SessionManager.GetUserIndex(Page),
                navigateUrl,
                strComment);

            return ReportActFactKS2.CreateReport_ActFactKS2(strFileName, navigateUrl, Page.User.Identity.Name.ToString(), contractorId, cbxContractor, genContractId,
                                                            cbxGenContract, cbxGeneralContractor, strContractName, strDate, calcYear, calcMonth, objectType, actId, strDateBeg, strDateEnd, strDateAct, 210);
        }

        /// <summary>
        /// Вызов отчёта "Акт о приемке выполненных работ по форме Кс-3"
        /// </summary>
        /// <param name="strFileName">Полное имя файла, куда будет экспортирован отчёт</param>
        protected string CreateReport_ActFactKS3(string strFileName, string navigateUrl)
        {
            int calcYear = -1;
            var calcMonth = -1;
            int objectType = Convert.ToInt32(RadioButton_TypeObject.Value);
            var genContractId = -1;
            var actSanctionId = -1;
            var cbxGeneralContractor = "(все генподрядчики)";
            string strContractName = "";
            string strDate = "";
            var calcMonthName = string.Empty;
            var cbxGenContract = string.Empty;

            if (ComboBox_CalcPeriod.SelectedItem != null)
                calcYear = Convert.ToInt32(((ListEditItem)ComboBox_CalcPeriod.SelectedItem).GetValue("YEAR"));
            if (ComboBox_CalcMonth.SelectedItem != null)
                calcMonth = Convert.ToInt32(((ListEditItem)ComboBox_CalcMonth.SelectedItem).Value);
            if (ComboBox_CalcMonth.SelectedItem != null)
                calcMonthName = Convert.ToString(((ListEditItem)ComboBox_CalcMonth.SelectedItem).Text);
            if (ComboBox_GenContract.SelectedItem != null)
                genContractId = Convert.ToInt32(((ListEditItem)ComboBox_GenContract.SelectedItem).Value);
            if (ComboBox_GenContract.SelectedItem != null)
                cbxGenContract = ((ListEditItem)ComboBox_GenContract.SelectedItem).Text;
            if (ComboBox_GenContract.SelectedItem != null)
                cbxGeneralContractor = Convert.ToString((ComboBox_GenContract.SelectedItem).GetValue("N_GENERAL_CONTRACTOR"));
            if (ComboBox_GenContract.SelectedItem != null)
                strContractName = Convert.ToString((ComboBox_GenContract.SelectedItem).GetValue("NUMBER"));
            if (ComboBox_GenContract.SelectedItem != null && Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value) != -1)
                strDate = Convert.ToDateTime((ComboBox_GenContract.SelectedItem).GetValue("DATE_BEGIN")).ToShortDateString();

            DataTable dtActs;
            // Looks up acceptance acts for the chosen month (year argument -1). If there are none,
            // the method returns a message and nothing is logged or built.
            ExceptionHandler.CheckIfErrorDB(QueriesDataSql.Get_Acts(calcMonth, -1, out dtActs, ConnectionMode.Work), ExceptionAction.eaErrorPage);

            if (dtActs.Rows.Count == 0)
                return "для выбранного временного периода не создан акт приёмки";

            // Only the first row's C_ACT is used. It serves to check that an evaluation act exists
            // for that acceptance act and is not passed on to the builder.
            actSanctionId = Convert.ToInt32(dtActs.Rows[0]["C_ACT"]);

            //получение информации об акте
            DataTable dtActsSanction;
            ExceptionHandler.CheckIfErrorDB(QueriesDataSql.Get_ActSanctionByActId(actSanctionId, out dtActsSanction, ConnectionMode.Work),
                                            ExceptionAction.eaErrorPage);

            // If no evaluation act is linked to the acceptance act, the method returns this
            // message, which RunReport turns into an error status.
            if (dtActsSanction.Rows.Count == 0)
                return "для выбранного временного периода не создан акт оценки";

            var strComment = string.Format("Генконтракт - {0}; Генподрядчик - {1}; Год - {2}; Месяц - {3}; Тип объекта - {4}",
                            cbxGenContract, cbxGeneralContractor , calcYear,
                            calcMonthName,
                            RadioButton_TypeObject.SelectedItem.Text);

            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page),
                213,
                SessionManager.GetUserIndex(Page),
                navigateUrl,
                strComment);

            // This builder receives the general contractor and contract data but no contractor id
            // or name.
            return ReportActFactKS3.CreateReport_ActFactKS3(strFileName, navigateUrl, Page.User.Identity.Name.ToString(), cbxGeneralContractor, genContractId,
                                                            strContractName, strDate, calcYear, calcMonth, objectType, 213);
        }

        /// <summary>
        /// Вызов отчёта "ОЦЕНКА ФАКТИЧЕСКИ ВЫПОЛНЕННЫХ РАБОТ"
        /// </summary>
        /// <param name="strFileName">Полное имя файла, куда будет экспортирован отчёт</param>
        protected string CreateReport_ActSanctionFact(string strFileName, string navigateUrl)
        {
            int calcYear = -1;
            int objectType = Convert.ToInt32(RadioButton_TypeObject.Value);
            int calcMonthId = -1;
            int actSanctionId = -1;
            string cbxContractor = "(все подрядчики)";
            int contractorId = -1;
            string cbxGenContract = "(все генконтракты)";
            int cbxGenContractId = -1;
            string cbxSignInMaxName = "(представитель Заказчика)"; //пользователь, который подписал акт (заказчик)
            string cbxSignOrgName = "(представитель Подрядчика)"; //пользователь, который подписал акт (организация)
            string strVedomModelNumber = "";
            string strCreatedDate = "";
            string actSanctionName = string.Empty;

            // Apart from the year and object type, every input comes from fields of the selected
            // evaluation act, including its signatories (USER_DISPLAY_NAME and
            // MAKER_DISPLAY_NAME). With no act selected, the signature fields keep their bracketed
            // placeholder labels.
            if (ComboBox_CalcPeriod.SelectedItem != null)
                calcYear = Convert.ToInt32(((ListEditItem)ComboBox_CalcPeriod.SelectedItem).GetValue("YEAR"));
            if (ComboBox_ActSanction.SelectedItem != null)
                actSanctionId = Convert.ToInt32(((ListEditItem)ComboBox_ActSanction.SelectedItem).Value);
            if (ComboBox_ActSanction.SelectedItem != null)
                actSanctionName = ((ListEditItem) ComboBox_ActSanction.SelectedItem).Text;
            if (ComboBox_ActSanction.SelectedItem != null)
                strCreatedDate = Convert.ToDateTime(((ListEditItem)ComboBox_ActSanction.SelectedItem).GetValue("DATE_ACT")).ToShortDateString();
            if (ComboBox_ActSanction.SelectedItem != null)
                calcMonthId = Convert.ToInt32(((ListEditItem)ComboBox_ActSanction.SelectedItem).GetValue("C_MONTH"));
            if (ComboBox_ActSanction.SelectedItem != null)
                contractorId = Convert.ToInt32(((ListEditItem)ComboBox_ActSanction.SelectedItem).GetValue("C_CONTRACTOR"));
            if (ComboBox_ActSanction.SelectedItem != null)
                cbxContractor = Convert.ToString(((ListEditItem)ComboBox_ActSanction.SelectedItem).GetValue("N_CONTRACTOR"));
            if (ComboBox_ActSanction.SelectedItem != null)
                cbxGenContractId = Convert.ToInt32(((ListEditItem)ComboBox_ActSanction.SelectedItem).GetValue("C_GENERAL_CONTRACT"));
            if (ComboBox_ActSanction.SelectedItem != null)
                cbxGenContract = Convert.ToString(((ListEditItem)ComboBox_ActSanction.SelectedItem).GetValue("N_GENERAL_CONTRACT"));
            if (ComboBox_ActSanction.SelectedItem != null)
                strVedomModelNumber = Convert.ToString(((ListEditItem)ComboBox_ActSanction.SelectedItem).GetValue("NUMBER"));
            if (ComboBox_ActSanction.SelectedItem != null)
                cbxSignInMaxName = Convert.ToString(((ListEditItem)ComboBox_ActSanction.SelectedItem).GetValue("USER_DISPLAY_NAME"));
            if (ComboBox_ActSanction.SelectedItem != null)
                cbxSignOrgName = Convert.ToString(((ListEditItem)ComboBox_ActSanction.SelectedItem).GetValue("MAKER_DISPLAY_NAME"));

            // The comment names the act, the contractor and the year. It is logged under code 214
            // before the builder runs.
            var strComment = string.Format("Акт оценки - {0}; Подрядчик - {1}; Год - {2}; Тип объекта - {3}",
                actSanctionName, cbxContractor, calcYear,
                RadioButton_TypeObject.SelectedItem.Text);

            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page),
                214,
                SessionManager.GetUserIndex(Page),
                navigateUrl,
                strComment);

            return ReportActSanctionFact.CreateReport_ActSanctionFact(strFileName, navigateUrl, Page.User.Identity.Name.ToString(), contractorId, cbxContractor, cbxGenContractId,
                                                                      cbxGenContract, strVedomModelNumber, calcYear, calcMonthId, objectType, actSanctionId, strCreatedDate, cbxSignInMaxName, cbxSignOrgName, 214);
        }

        /// <summary>
        /// Вызов отчёта "Ведомость выполненных работ по видам затрат"
        /// </summary>
        /// <param name="strFileName">Полное имя файла, куда будет экспортирован отчёт</param>
        protected string CreateReport_ValueFactWorks(string strFileName, string navigateUrl)
        {
            int calcYear = -1;
            int calcMonth = -1;
            int objectType = Convert.ToInt32(RadioButton_TypeObject.Value);
            int genContractId = -1;
            int contractorId = -1;
            string cbxGeneralContractor = "(все генподрядчики)";
            string cbxContractor = "(все подрядчики)";
            var calcMonthName = string.Empty;
            string strContractName = "";
            string strDate = "";

            // This report combines the year, month, contractor and general-contract selections.
            // The general contractor name, contract number and start date come from fields of the
            // contract item.
            if (ComboBox_CalcPeriod.SelectedItem != null)
                calcYear = Convert.ToInt32(((ListEditItem)ComboBox_CalcPeriod.SelectedItem).GetValue("YEAR"));
            if (ComboBox_CalcMonth.SelectedItem != null)
                calcMonth = Convert.ToInt32(((ListEditItem)ComboBox_CalcMonth.SelectedItem).Value);
            if (ComboBox_CalcMonth.SelectedItem != null)
                calcMonthName =  Convert.ToString(((ListEditItem)ComboBox_CalcMonth.SelectedItem).Text);
            if (ComboBox_Contractor.SelectedItem != null)
                contractorId = Convert.ToInt32(ComboBox_Contractor.SelectedItem.Value);
            if (ComboBox_Contractor.SelectedItem != null)
                cbxContractor = Convert.ToString(ComboBox_Contractor.SelectedItem.Text);
            if (ComboBox_GenContract.SelectedItem != null)
                genContractId = Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value);
            if (ComboBox_GenContract.SelectedItem != null)
                cbxGeneralContractor = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("N_GENERAL_CONTRACTOR"));
            if (ComboBox_GenContract.SelectedItem != null)
                strContractName = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("NUMBER"));
            if (ComboBox_GenContract.SelectedItem != null && Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value) != -1)
                strDate = Convert.ToDateTime(((ListEditItem)ComboBox_GenContract.SelectedItem).GetValue("DATE_BEGIN")).ToShortDateString();

            DataTable dtAct;
            // Requires at least one acceptance act for the chosen month (year argument -1).
            // Otherwise the method returns the message without logging or building.
            ExceptionHandler.CheckIfErrorDB(QueriesDataSql.Get_Acts(calcMonth, -1, out dtAct, ConnectionMode.Work), ExceptionAction.eaErrorPage);

            if (dtAct.Rows.Count == 0)
                return "для выбранного временного периода не создан акт приёмки";

            var strComment = string.Format("Генподрядчик - {0}; contractorName - {1}; Год - {2}; Месяц - {3}; Тип объекта - {4}",
                            cbxGeneralContractor, cbxContractor, calcYear, calcMonthName,
                            RadioButton_TypeObject.SelectedItem.Text);

            // The report is recorded under code 216 before the builder is called. The builder's
            // return value is passed straight back to RunReport as the run's status text.
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page),
                216,
                SessionManager.GetUserIndex(Page),
                navigateUrl,
                strComment);

            return ReportValueFactWorks.CreateReport_ValueFactWorks(strFileName, navigateUrl, Page.User.Identity.Name.ToString(), contractorId, cbxContractor, cbxGeneralContractor,
                                                                    genContractId, strContractName, strDate, calcYear, calcMonth, objectType, 216);
        }  
    }
}
