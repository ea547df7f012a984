/*
 * Code-behind for an ASP.NET page that builds Excel reports from templates on a background thread
 * and then reloads itself to check on the result. Picking an item in ListBox_Reports shows the
 * MultiView panel whose ID is "View_" plus the item value; that panel holds the report's filter
 * combo boxes. The run click checks the visible panel, starts a thread that runs RunReport, and
 * redirects to this page with a new GUID and the selected indices in the query string. RunReport
 * copies the template to a timestamped file and dispatches on the item value to a CreateReport
 * method. That method reads the panel, writes a journal record and calls the report builder, and
 * RunReport then stores "Завершено" or an error text under the GUID in CheckedSql. Page_Load reads
 * that status by the GUID, keeps refreshing while the run is pending, and once it ends shows the
 * report grid and removes the entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Web.UI.WebControls;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.ModuleOper.Reports;
using ArmSADIS.DataModels;

namespace ArmSADIS.ModuleOper
{
    public partial class OperReport : System.Web.UI.Page
    {
        /// <summary>
        /// Prefix that marks a failed run in the status text. Page_Load compares the first
        /// ErrorCaption.Length characters of the status with it, and RunReport and the thread's
        /// catch both write statuses that begin with it.
        /// </summary>
        private const string ErrorCaption = "Ошибка";
        /// <summary>
        /// Prefix of the MultiView panel IDs. The panel for a report is found as this prefix plus
        /// the list item's value, so value 19 maps to View_19.
        /// </summary>
        private const string ViewName = "View_";

        /// <summary>
        /// Key of the status entry in CheckedSql for the current run. RunReportOnClick sets it
        /// before starting the thread, and both RunReport and the thread's exception handler write
        /// under it.
        /// </summary>
        protected Guid GuidId;

        /// <summary>
        /// Диалог с сообщением об ошибке
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button_Notif_OK_Click(object sender, EventArgs e)
        {
            // Clears the message and hides the popup so the dialog does not show again on the next
            // load.
            Label_Notif_DialogText.Text = "";
            PopupControl_Notification.ShowOnPageLoad = false;
            
        }

        /// <summary>
        /// Метод формирования ведомости
        /// </summary>
        protected void RunReport()
        {
            // Runs on the worker thread started by RunReportOnClick. It copies the chosen template
            // into Reports\Oper under a unique name, dispatches on the list value to the matching
            // CreateReport method, and records the outcome in CheckedSql under GuidId. Each
            // CreateReport method returns an empty string on success and error text otherwise.
            string outFileName = string.Empty;
            string res = string.Empty;
            string sPathFrom = string.Empty;
            string sPathTo = string.Empty;

            // Two forms of the same folder: sPathTo is the physical disk path the builder writes
            // to, and sPathFrom is the app-relative path that becomes the navigate URL stored in
            // the journal.
            sPathTo = Server.MapPath("~") + "\\ModuleOper\\Reports\\Oper";
            sPathFrom = "~\\ModuleOper\\Reports\\Oper";

            // Creates the output folder on first use so that File.Copy below has a destination.
            if (!Directory.Exists(sPathTo)) Directory.CreateDirectory(sPathTo);

            // The file name is the item value plus a fourteen-digit year-to-second timestamp, so
            // value 4 gives "4" followed by those digits and ".xlsx". Two runs of the same report
            // within one second would produce the same name.
            outFileName = Convert.ToString(ListBox_Reports.Value) + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
            sPathTo = sPathTo + "\\" + outFileName;

            // The template is named by the list value alone, for example Reports\4.xlsx. File.Copy
            // throws if the template is missing or the target already exists; the thread's catch
            // then records the exception message as the error.
            File.Copy(Server.MapPath("~") + "\\ModuleOper\\Reports\\" + Convert.ToString(ListBox_Reports.Value) + ".xlsx", sPathTo);

            if (sPathTo != string.Empty)
            {
                // Stores a "please wait" status naming the chosen report. Page_Load shows it on
                // each refresh until the run finishes.
                CheckedSql.Add(GuidId, Resources.ResourceDialogs.OperReport_Please_wait_report_procecc +
                    ListBox_Reports.Items[ListBox_Reports.SelectedIndex] + "...");
                res = string.Empty;
                // Dispatch is on the item value, not its position in the list. Values 0, 19 and 1
                // through 6 each have a builder, and any other value stores the "not available"
                // text, which is reported as an error.
                if ((Convert.ToInt32(ListBox_Reports.Value) == 0))
                {
                    res = CreateReportLocalSmeta(sPathTo, sPathFrom + @"\" + outFileName);
                }
                else if ((Convert.ToInt32(ListBox_Reports.Value) == 19))
                {
                    res = CreatePlanWorks(sPathTo, sPathFrom + @"\" + outFileName);
                }
                else if ((Convert.ToInt32(ListBox_Reports.Value) == 1))
                {
                    res = CreateReportTechTask(sPathTo, sPathFrom + @"\" + outFileName);
                }
                else if ((Convert.ToInt32(ListBox_Reports.Value) == 2))
                {
                    res = CreateReportSvodCalc(sPathTo, sPathFrom + @"\" + outFileName);
                }
                else if ((Convert.ToInt32(ListBox_Reports.Value) == 3))
                {
                    res = CreateReportGraphWorks(sPathTo, sPathFrom + @"\" + outFileName);
                }
                else if ((Convert.ToInt32(ListBox_Reports.Value) == 4))
                {
                    res = CreateReportSvodVed(sPathTo, sPathFrom + @"\" + outFileName);
                }
                else if ((Convert.ToInt32(ListBox_Reports.Value) == 5))
                {
                    res = CreateReportRoadsByBlock(sPathTo, sPathFrom + @"\" + outFileName);
                }
                else if ((Convert.ToInt32(ListBox_Reports.Value) == 6))
                {
                    res = CreateReportDistributionValueElements(sPathTo, sPathFrom + @"\" + outFileName);
                }
                else
                {
                    res = "Ведомость не доступна в данной версии";
                }

                // A non-empty result is stored with the "Ошибка: " prefix so Page_Load treats it
                // as a failure. An empty result stores "Завершено".
                if (res != string.Empty)
                {
                    CheckedSql.Add(GuidId, "Ошибка: " + res);
                }
                else
                {
                    CheckedSql.Add(GuidId, "Завершено");
                }

                // Rebinds the report list source and the grid so the file just built appears in
                // gridReportInfo.
                DSReports.DataBind();
                gridReportInfo.DataBind();
            }

        }

        /// <summary>
        /// Запуск потока формирования ведомости
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void RunReportOnClick(object sender, EventArgs e)
        {
            // Each check below applies only to the visible panel. A panel is visible when its
            // report is selected, and every combo box that its CreateReport method reads must have
            // a selection. One failing check is enough to block the run.
            bool nullVal = false;
            // 1
            if (View_0.Visible && (ComboBox_GenContract1.SelectedItem == null || ComboBox_LocalSmetas.SelectedItem == null || ComboBox_UseOverwork0.SelectedItem == null))
                nullVal = true;
            // 19
            if (View_19.Visible && (ComboBox_GenContract19.SelectedItem == null || ComboBox_PlanWorks.SelectedItem == null || ComboBox_UseOverwork19.SelectedItem == null))
                nullVal = true;
            // 2
            if (View_1.Visible && (ComboBox_GenContracts1.SelectedItem == null || ComboBox_TechTask1.SelectedItem == null || ComboBox_UseOverwork1.SelectedItem == null))
                nullVal = true;
            // 3
            if (View_2.Visible && (ComboBox_GenContract2.SelectedItem == null || ComboBox_UseOverwork2.SelectedItem == null)) 
                nullVal = true;
            // 4
            if (View_3.Visible && (ComboBox_GenContract3.SelectedItem == null || ComboBox_UseOverwork3.SelectedItem == null)) 
                nullVal = true;
            // 5
            if (View_4.Visible && (ComboBox_GenContract4.SelectedItem == null || ComboBox_SvodVed4.SelectedItem == null || ComboBox_UseOverwork4.SelectedItem == null)) 
                nullVal = true;
            //6
            if (View_5.Visible && (ComboBox_GenContract5.SelectedItem == null || ComboBox_Block5.SelectedItem == null))
                nullVal = true;
            //7
            if (View_6.Visible && (ComboBox_GenContractor6.SelectedItem == null || ComboBox_Contractor6.SelectedItem == null))
                nullVal = true;

            // On failure the message shows in the notification popup and no thread is started.
            if (nullVal)
            {
                Label_Notif_DialogText.Text = "Для формирования ведомости необходимо заполнение всех полей для ввода данных";
                PopupControl_Notification.ShowOnPageLoad = true;
            }
            // Окончание условий для перенесенных ведомостей
            else
            {
                // Shows the wait text at once. The redirect below replaces this response, and
                // Page_Load then shows the status from CheckedSql.
                LabelRun.Text = Resources.ResourceDialogs.OperReport_Please_wait_report_procecc +
                    ListBox_Reports.Items[ListBox_Reports.SelectedIndex] + "…";
                LabelRun.Visible = true;

                // A fresh GUID per run keeps concurrent runs apart in CheckedSql and is what
                // Page_Load receives as the ID parameter.
                GuidId = Guid.NewGuid();

                // The thread body catches every exception from RunReport and stores its message as
                // an error, unless the status already reads "Завершено". That way a failure after
                // completion, such as in the final DataBind calls, does not overwrite a finished
                // result.
                ThreadStart ThreadMeth = new ThreadStart(() =>
                {
                    try { RunReport(); }
                    catch (Exception ex) { if (CheckedSql.GetResult(GuidId) != "Завершено") CheckedSql.Add(GuidId, "Ошибка: " + ex.Message); }
                });
                // The thread is started and not joined, so the request carries on to the redirect
                // while the report builds.
                Thread ThreadObj = new Thread(ThreadMeth);
                ThreadObj.Start();

                #region Перегружает страницу с переданными параметрами отдельно для каждого ведомости
                // REP_IND carries the list position (SelectedIndex), not the item value, so
                // Page_Load can reselect the same item after the redirect. For list positions 5
                // and 6 the combo box indices are also passed so their selections survive the
                // reload.
                string _get = "&REP_IND=" + ListBox_Reports.SelectedIndex;
                switch (ListBox_Reports.SelectedIndex)
                {
                    //Ведомости №5 №(НОВОЕ) №(НОВОЕ 1)  №(НОВОЕ 2) №(НОВОЕ 3) №6
                    case 5:
                        _get += "&GENCONT_IND=" + ComboBox_GenContract5.SelectedIndex + "&BLOCK_IND=" + ComboBox_Block5.SelectedIndex;
                        break;
                    //Ведомость №5.1
                    case 6:
                        _get += "&GENCONTOR_IND=" + ComboBox_GenContractor6.SelectedIndex;
                        break;
                } 
                #endregion

                // Reloads the page with the run's GUID. Page_Load then polls CheckedSql by this ID
                // until the status is complete or an error.
                Response.Redirect("OperReport.aspx?ID=" + GuidId + _get);
            }
        }

        #region Интерфейс Параметров Ведомостей

        #region #0 Локальная смета (массовая)

        /// <summary>
        /// Метод формирования ведомости :: Локальная смета
        /// </summary>
        protected string CreateReportLocalSmeta(string strFileName, string navigateUrl)
        {
            // Defaults of -1 and the "(все …)" names stand for "nothing selected". Each is
            // replaced only when its combo box has a selection, and the remaining values come from
            // the named columns of the selected smeta row.
            int genContractId = -1;
            int typeObjectId = -1;
            double coefSalary = -1;
            string genContractName = "(все генконтракты)";
            string genContractorName = "(все генподрядчики)";
            string localSmetaName = string.Empty;
            int localSmetaYear = -1;
            // Read before the null checks: Convert.ToInt32 on the combo box value gives the report
            // level passed to the builder.
            int reportLevelId = Convert.ToInt32(ComboBox_UseOverwork0.Value);

            if (ComboBox_GenContract1.SelectedItem != null) genContractId = Convert.ToInt32(ComboBox_GenContract1.SelectedItem.Value);
            if (ComboBox_LocalSmetas.SelectedItem != null) coefSalary = Convert.ToDouble(ComboBox_LocalSmetas.SelectedItem.GetValue("COEF_SALARY"));
            if (ComboBox_LocalSmetas.SelectedItem != null) typeObjectId = Convert.ToInt32(ComboBox_LocalSmetas.SelectedItem.GetValue("C_TYPE_OBJECT"));
            if (ComboBox_LocalSmetas.SelectedItem != null) localSmetaName = Convert.ToString(ComboBox_LocalSmetas.SelectedItem.GetValue("NAME_LOCAL_SMETA"));
            if (ComboBox_GenContract1.SelectedItem != null) genContractName = Convert.ToString(ComboBox_GenContract1.SelectedItem.GetValue("GENCONTRACT_NAME"));
            if (ComboBox_GenContract1.SelectedItem != null) genContractorName = Convert.ToString(ComboBox_GenContract1.SelectedItem.GetValue("N_GENERAL_CONTRACTOR"));
            if (ComboBox_LocalSmetas.SelectedItem != null) localSmetaYear = Convert.ToInt32(ComboBox_LocalSmetas.SelectedItem.GetValue("YEAR"));

            #region Фиксирование действий в журнале

            // Journal text built from the same values sent to the builder, with the level combo
            // box's display text at the end.
            string logRecord = string.Format(@"Генконтракт - {0}; Генподрядчик - {1}; Год - {2}; Смета - {3}; {4}",
                genContractName, genContractorName, localSmetaYear, localSmetaName, ComboBox_UseOverwork0.Text);
            // Records the run under report number 0 with the application and user from the session
            // and the output URL. It runs before the build, so the record exists even if the build
            // fails.
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page), 0, SessionManager.GetUserIndex(Page),
                navigateUrl, logRecord); 

            #endregion

            // Returns the builder's result unchanged. RunReport reads an empty string as success
            // and anything else as an error message.
            return ReportLocalSmeta.CreateReport_LocalSmeta(
                strFileName,
                navigateUrl,
                this.Page.User.Identity.Name,
                typeObjectId,
                genContractId,
                coefSalary,
                genContractName,
                genContractorName,
                localSmetaYear,
                localSmetaName,
                reportLevelId,
                1);
        }

        #endregion

        #region #19 План работ (массовая)

        /// <summary>
        /// Метод формирования ведомости :: План работ
        /// </summary>
        protected string CreatePlanWorks(string strFileName, string navigateUrl)
        {
            // Follows the same pattern as CreateReportLocalSmeta, but reads the plan-works combo
            // box and its NAME_PLAN_WORKS column, and logs under report number 19.
            int genContractId = -1;
            int typeObjectId = -1;
            double coefSalary = -1;
            string genContractName = "(все генконтракты)";
            string genContractorName = "(все генподрядчики)";
            string planWorksName = string.Empty;
            int planWorksYear = -1;
            int reportLevelId = Convert.ToInt32(ComboBox_UseOverwork19.Value);

            if (ComboBox_GenContract19.SelectedItem != null) genContractId = Convert.ToInt32(ComboBox_GenContract19.SelectedItem.Value);
            if (ComboBox_PlanWorks.SelectedItem != null) coefSalary = Convert.ToDouble(ComboBox_PlanWorks.SelectedItem.GetValue("COEF_SALARY"));
            if (ComboBox_PlanWorks.SelectedItem != null) typeObjectId = Convert.ToInt32(ComboBox_PlanWorks.SelectedItem.GetValue("C_TYPE_OBJECT"));
            if (ComboBox_PlanWorks.SelectedItem != null) planWorksName = Convert.ToString(ComboBox_PlanWorks.SelectedItem.GetValue("NAME_PLAN_WORKS"));
            if (ComboBox_GenContract19.SelectedItem != null) genContractName = Convert.ToString(ComboBox_GenContract19.SelectedItem.GetValue("GENCONTRACT_NAME"));
            if (ComboBox_GenContract19.SelectedItem != null) genContractorName = Convert.ToString(ComboBox_GenContract19.SelectedItem.GetValue("N_GENERAL_CONTRACTOR"));
            if (ComboBox_PlanWorks.SelectedItem != null) planWorksYear = Convert.ToInt32(ComboBox_PlanWorks.SelectedItem.GetValue("YEAR"));

            #region Фиксирование действий в журнале

            // The journal field label reads "Ведомость" here, unlike "Смета" in the local-smeta
            // record.
            string logRecord = string.Format(@"Генконтракт - {0}; Генподрядчик - {1}; Год - {2}; Ведомость - {3}; {4}",
                genContractName, genContractorName, planWorksYear, planWorksName, ComboBox_UseOverwork19.Text);
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page), 19, SessionManager.GetUserIndex(Page),
                navigateUrl, logRecord);
            #endregion

            // Same argument order as the local-smeta builder: the type object and general contract
            // IDs, the salary coefficient, then the names, year and level.
            return ReportPlanWorks.CreateReport_PlanWorks(
                strFileName,
                navigateUrl,
                this.Page.User.Identity.Name,
                typeObjectId,
                genContractId,
                coefSalary,
                genContractName,
                genContractorName,
                planWorksYear,
                planWorksName,
                reportLevelId,
                1);
        }

        #endregion

        #region #1 Техническое задание (многолетний контракт)

        /// <summary>
        /// Builds the multi-year technical task report. The general contract comes from
        /// ComboBox_GenContracts1, while year, name and type object come from the selected
        /// technical task row. With no task selected, the fixed title in localSmetaName is used.
        /// </summary>
        public string CreateReportTechTask(string strFileName, string navigateUrl)
        {
            int genContractId = -1;
            int typeObjectId = -1;
            string genContractName = "(все генконтракты)";
            string genContractorName = "(все генподрядчики)";
            string localSmetaName = "Техническое задание (многолетний контракт)";
            int localSmetaYear = -1;
            int reportLevelId = Convert.ToInt32(ComboBox_UseOverwork1.Value);

            if (ComboBox_GenContracts1.SelectedItem != null) genContractId = Convert.ToInt32(ComboBox_GenContracts1.SelectedItem.Value);
            if (ComboBox_GenContracts1.SelectedItem != null) genContractName = Convert.ToString(ComboBox_GenContracts1.SelectedItem.GetValue("GENCONTRACT_NAME"));
            if (ComboBox_GenContracts1.SelectedItem != null) genContractorName = Convert.ToString(ComboBox_GenContracts1.SelectedItem.GetValue("N_GENERAL_CONTRACTOR"));
            if (ComboBox_TechTask1.SelectedItem != null) localSmetaYear = Convert.ToInt32(ComboBox_TechTask1.SelectedItem.GetValue("YEAR"));
            if (ComboBox_TechTask1.SelectedItem != null) localSmetaName = Convert.ToString(ComboBox_TechTask1.SelectedItem.GetValue("NAME_TECH_TASK"));
            if (ComboBox_TechTask1.SelectedItem != null) typeObjectId = Convert.ToInt32(ComboBox_TechTask1.SelectedItem.GetValue("C_TYPE_OBJECT"));

            #region Фиксирование действий в журнале

            // Logged under report number 1 with the same field layout as the local smeta record.
            string logRecord = string.Format(@"Генконтракт - {0}; Генподрядчик - {1}; Год - {2}; Смета - {3}; {4}",
                                genContractName, genContractorName, localSmetaYear, localSmetaName, ComboBox_UseOverwork1.Text);
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page), 1,
                SessionManager.GetUserIndex(Page), navigateUrl, logRecord);

            #endregion
            
            // Unlike the smeta and plan-works builders, this one takes no salary coefficient and
            // no trailing numeric argument.
            return ReportTechTask.CreateReport_TechTask(
                strFileName,
                navigateUrl,
                this.Page.User.Identity.Name.ToString(),
                typeObjectId,
                genContractId,
                genContractName,
                genContractorName,
                localSmetaYear,
                localSmetaName,
                reportLevelId);
        }

        #endregion

        #region #2 Сводно - расчетная ведомость

        /// <summary>
        /// Builds the summary calculation report from the general contract selection and the level
        /// alone, and logs it under report number 2.
        /// </summary>
        public string CreateReportSvodCalc(string strFileName, string navigateUrl)
        {
            int genContractId = -1;
            string genContractName = "(все генконтракты)";
            string genContractorName = "(все генподрядчики)";
            int reportLevelId = Convert.ToInt32(ComboBox_UseOverwork2.Value);

            if (ComboBox_GenContract2.SelectedItem != null) genContractId = Convert.ToInt32(ComboBox_GenContract2.SelectedItem.Value);
            if (ComboBox_GenContract2.SelectedItem != null) genContractName = Convert.ToString(ComboBox_GenContract2.SelectedItem.GetValue("GENCONTRACT_NAME"));
            if (ComboBox_GenContract2.SelectedItem != null) genContractorName = Convert.ToString(ComboBox_GenContract2.SelectedItem.GetValue("N_GENERAL_CONTRACTOR"));

            #region Фиксирование действий в журнале

            // Journal text has no year or document name because this report takes neither.
            string logRecord = string.Format(@"Генконтракт - {0}; Генподрядчик - {1}; {2}",
                                genContractName, genContractorName, ComboBox_UseOverwork2.Text);
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page), 2, SessionManager.GetUserIndex(Page),
                navigateUrl, logRecord);

            #endregion
            
            // Returns the builder's result to RunReport as-is, empty on success.
            return ReportSvodCalc.CreateReport_SvodCalc(
                strFileName,
                navigateUrl,
                this.Page.User.Identity.Name.ToString(),
                genContractId,
                genContractName,
                genContractorName,
                reportLevelId,
                1);
        }

        #endregion

        #region #3 График производства работ

        /// <summary>
        /// Builds the works schedule report. It reads the same fields as CreateReportSvodCalc from
        /// panel 3 and logs under report number 3.
        /// </summary>
        public string CreateReportGraphWorks(string strFileName, string navigateUrl)
        {
            int genContractId = -1;
            string genContractName = "(все генконтракты)";
            string genContractorName = "(все генподрядчики)";
            int reportLevelId = Convert.ToInt32(ComboBox_UseOverwork3.Value);

            if (ComboBox_GenContract3.SelectedItem != null) genContractId = Convert.ToInt32(ComboBox_GenContract3.SelectedItem.Value);
            if (ComboBox_GenContract3.SelectedItem != null) genContractName = Convert.ToString(ComboBox_GenContract3.SelectedItem.GetValue("GENCONTRACT_NAME"));
            if (ComboBox_GenContract3.SelectedItem != null) genContractorName = Convert.ToString(ComboBox_GenContract3.SelectedItem.GetValue("N_GENERAL_CONTRACTOR"));

            #region Фиксирование действий в журнале

            string logRecord = string.Format(@"Генконтракт - {0}; Генподрядчик - {1}; {2}",
                                genContractName, genContractorName, ComboBox_UseOverwork3.Text);
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page), 3,
                SessionManager.GetUserIndex(Page), navigateUrl, logRecord);

            #endregion
            
            // Same argument layout as the summary calculation builder.
            return ReportGraphWorks.CreateReport_GraphWorks(
                strFileName,
                navigateUrl,
                this.Page.User.Identity.Name.ToString(),
                genContractId,
                genContractName,
                genContractorName,
                reportLevelId,
                1);
        }

        #endregion

        #region #4 Сводная ведомость

        /// <summary>
        /// Builds the summary report. The general contract comes from ComboBox_GenContract4, and
        /// year, title and type object come from the selected row of ComboBox_SvodVed4. The fixed
        /// multi-year title is kept when no row is selected.
        /// </summary>
        public string CreateReportSvodVed(string strFileName, string navigateUrl)
        {
            int genContractId = -1;
            string genContractName = "(все генконтракты)";
            string genContractorName = "(все генподрядчики)";
            string reportName = "Сводная ведомость (многолетний контракт)";
            int reportLevelId = Convert.ToInt32(ComboBox_UseOverwork4.Value);
            int typeObjectId = -1;
            int svodVedYear = -1;

            if (ComboBox_GenContract4.SelectedItem != null) genContractId = Convert.ToInt32(ComboBox_GenContract4.SelectedItem.Value);
            if (ComboBox_GenContract4.SelectedItem != null) genContractName = Convert.ToString(ComboBox_GenContract4.SelectedItem.GetValue("GENCONTRACT_NAME"));
            if (ComboBox_GenContract4.SelectedItem != null) genContractorName = Convert.ToString(ComboBox_GenContract4.SelectedItem.GetValue("N_GENERAL_CONTRACTOR"));
            if (ComboBox_SvodVed4.SelectedItem != null) svodVedYear = Convert.ToInt32(ComboBox_SvodVed4.SelectedItem.GetValue("YEAR"));
            // Replaces the default title with the selected row's NAME_SVOD_VED.
            if (ComboBox_SvodVed4.SelectedItem != null) reportName = Convert.ToString(ComboBox_SvodVed4.SelectedItem.GetValue("NAME_SVOD_VED"));
            if (ComboBox_SvodVed4.SelectedItem != null) typeObjectId = Convert.ToInt32(ComboBox_SvodVed4.SelectedItem.GetValue("C_TYPE_OBJECT"));

            #region Фиксирование действий в журнале

            string logRecord = string.Format(@"Генконтракт - {0}; Генподрядчик - {1}; Год - {2}; Сводная ведомость - {3}; {4}",
                                genContractName, genContractorName, svodVedYear, reportName, ComboBox_UseOverwork4.Text);
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page), 4, SessionManager.GetUserIndex(Page),
                navigateUrl, logRecord);

            #endregion

            // This builder takes typeObjectId first, ahead of the file name and URL, unlike the
            // other builders.
            return ReportSvodVed.CreateReport_SvodVed(
                typeObjectId,
                strFileName,
                navigateUrl,
                this.Page.User.Identity.Name.ToString(),
                genContractId,
                genContractName,
                genContractorName,
                svodVedYear,
                reportName,
                reportLevelId,
                1);
        }

        #endregion

        #region #5 Перечень дорог по блокам

        /// <summary>
        /// Builds the list of roads by block. The contract and block IDs stay -1 unless the block
        /// combo box value converts to a non-negative number, and the type object comes from the
        /// session, not from a combo box.
        /// </summary>
        protected string CreateReportRoadsByBlock(string strFileName, string navigateUrl)
        {
            int contractId = -1;
            int blockId = -1;
            string genContractName = string.Empty;

            if (ComboBox_GenContract5.SelectedItem != null) genContractName = Convert.ToString(ComboBox_GenContract5.SelectedItem.GetValue("GENCONTRACT_NAME"));
            // Both IDs are set by the same block-value test, so the contract ID is passed only
            // together with a block.
            if (Convert.ToInt32(ComboBox_Block5.Value) >= 0) contractId = Convert.ToInt32(ComboBox_GenContract5.Value);
            if (Convert.ToInt32(ComboBox_Block5.Value) >= 0) blockId = Convert.ToInt32(ComboBox_Block5.Value);

            #region Фиксирование действий в журнале

            string logRecord = string.Format(@"Генконтракт - {0}; Контракт - {1}",
                                genContractName, ComboBox_Block5.Text);
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page), 5, SessionManager.GetUserIndex(Page),
                navigateUrl, logRecord);

            #endregion
            
            // The block's display text goes to the builder as its name, along with the general
            // contract name read above.
            return ReportRoadsByBlock.CreateReport_RoadsByBlock(
                strFileName,
                navigateUrl,
                this.Page.User.Identity.Name,
                Convert.ToInt32(Session["TypeObjectId"]),
                contractId,
                genContractName,
                blockId,
                ComboBox_Block5.Text);
        }

        #endregion

        #region #6 Распределение стоимости неучтенных элементов

        /// <summary>
        /// Метод формирования ведомости <#6 Распределение стоимости неучтенных элементов>
        /// </summary>
        public string CreateReportDistributionValueElements(string strFileName, string navigateUrl)
        {
            // IDs start at -1 and names empty, and each pair is filled only when its combo box has
            // a selection.
            int genContractorId = -1;
            int contractorId = -1;
            string genContractorName = string.Empty;
            string contractorName = string.Empty;
            // The type object is read from the session, as in the roads-by-block report.
            int typeObjectId = Convert.ToInt32(Session["TypeObjectId"]);

            // The general contractor ID is read from the combo box's Value and its name from its
            // Text. The contractor below uses SelectedItem.Value instead.
            if (ComboBox_GenContractor6.SelectedItem != null)
            {
                genContractorId = Convert.ToInt32(ComboBox_GenContractor6.Value);
                genContractorName = ComboBox_GenContractor6.Text;
            }

            if (ComboBox_Contractor6.SelectedItem != null)
            {
                contractorId = Convert.ToInt32(ComboBox_Contractor6.SelectedItem.Value);
                contractorName = ComboBox_Contractor6.Text;
            }

            #region Фиксирование действий в журнале

            string logRecord = string.Format(@"Генподрядчик - {0}; Подрядчик - {1}",
                                genContractorName, contractorName);
            QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page), 6, SessionManager.GetUserIndex(Page),
                navigateUrl, logRecord);

            #endregion

            // The builder gets only the type object, general contractor and contractor IDs. The
            // names go only to the journal record.
            return ReportDistributionValueElements.CreateReport_DistributionValueElements(
                strFileName,
                navigateUrl,
                this.Page.User.Identity.Name.ToString(),
                typeObjectId,
                genContractorId,
                contractorId);
        }

        #endregion

        #endregion

        #region Обновление источников данных и данных в котромах

        /// <summary>
        /// Обновление источников данных
        /// </summary>
        private void RefreshDataSource()
        {
            // Rebinds every data source on the page so the combo boxes and the report list reload
            // their items.
            dsMonthBegin.DataBind();
            dsMonthEnd.DataBind();
            DSGenContracts.DataBind();
            DSLocalSmetas.DataBind();
            DSPlanWorks.DataBind();
            DSFilterGenContracts.DataBind();
            DSBlocks.DataBind();
            DSGenContractors.DataBind();
            DSContractors.DataBind();
            dsContracts.DataBind();
            DSReports.DataBind();
            DSRoadsByBlock.DataBind();
        }

        /// <summary>
        /// Обновление элементов из баз данных, чтобы не возникали ошибки при просмотре разных ведомостей
        /// </summary>
        private void RefreshDbControls()
        {
            // Clears the selection in every filter combo box so that picks made for one report do
            // not carry over when another report's panel is shown.
            ComboBox_GenContract1.SelectedIndex = -1;
            ComboBox_LocalSmetas.SelectedIndex = -1;
            ComboBox_PlanWorks.SelectedIndex = -1;
            ComboBox_GenContracts1.SelectedIndex = -1;
            ComboBox_TechTask1.SelectedIndex = -1;
            ComboBox_GenContract1.SelectedIndex = -1;
            ComboBox_GenContract2.SelectedIndex = -1;
            ComboBox_GenContract3.SelectedIndex = -1;
            ComboBox_GenContract4.SelectedIndex = -1;
            ComboBox_GenContract5.SelectedIndex = -1;
            ComboBox_Block5.SelectedIndex = -1;
            ComboBox_GenContractor6.SelectedIndex = -1;
            ComboBox_Contractor6.SelectedIndex = -1;
        }

        #endregion

        /// <summary>
        /// Runs when the report selection changes. It switches the MultiView to the panel for the
        /// selected item value and enables the run button only when that switch succeeds.
        /// </summary>
        protected void ReportListSelectedIndexChanged(object sender, EventArgs e)
        {
            int selIndex = Convert.ToInt32(ListBox_Reports.SelectedItem.Value);
            var v = MultiView.ActiveViewIndex < 0 ? null : MultiView.GetActiveView(); // Mono throws for index -1 where .NET returns null
            // Switches only when the active panel differs from the one for the selected value, so
            // reselecting the same report keeps its current filter choices.
            if (v == null || v.ID != ViewName + Convert.ToInt32(selIndex))
            {
                // Selections are cleared before the new panel is shown, and only when the panel
                // actually changes.
                RefreshDbControls();

                try
                {
                    // Views are looked up by the ID "View_" + item value. If setting the view
                    // throws ArgumentOutOfRangeException or HttpException, no view is shown and running is
                    // disabled.
                    MultiView.SetActiveView(MultiView.FindControl(ViewName + Convert.ToString(selIndex)) as View);
                    Button_RunReport.Enabled = true;
                }
                catch (System.Web.HttpException)
                {
                    MultiView.ActiveViewIndex = -1;
                    Button_RunReport.Enabled = false;
                }
                catch (ArgumentOutOfRangeException)
                {
                    MultiView.ActiveViewIndex = -1;
                    Button_RunReport.Enabled = false;
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            #region Если пришли с основной страницы (не при обновлении)
            // On the first GET, including the redirect from RunReportOnClick and each automatic
            // refresh, the page restores run status and selections from the query string. On
            // postbacks it only hides the wait label.
            if (!IsPostBack)
            {
                #region Если отчет был сформирован, вывод информационной таблицы, выбор отчета и генконтракта
                // An ID parameter means a run was started. Its GUID is the key of the status that
                // RunReport writes into CheckedSql.
                if (Request.Params["ID"] != null)
                {
                    var reportGuid = new Guid(Request.Params["ID"]);
                    var result = CheckedSql.GetResult(reportGuid);
                    // A status counts as an error when its first characters equal ErrorCaption.
                    // For example, "Ошибка: …" written by RunReport starts with "Ошибка", so
                    // errorResult is true.
                    bool errorResult = (result != string.Empty) ? result.Substring(0, ErrorCaption.Length) == ErrorCaption : false;
                    
                    // A finished run, successful or failed, ends polling. The grid with the
                    // generated files is shown and the status entry is dropped.
                    if (result == "Завершено" || errorResult)
                    {
                        if (errorResult)
                        {
                            LabelRun.Text = result;
                            if (Session["DebugValue"] != null) LabelRun.Text += " (" + Session["DebugValue"] + ")";
                        }
                        gridReportInfo.Visible = true;
                        // Clears the polling flag so the next run starts again with an immediate
                        // refresh.
                        Session["ReportRunStart"] = null;
                        // Removes the finished run's entry from CheckedSql; later loads with the
                        // same ID no longer find a finished status.
                        CheckedSql.Remove(reportGuid);
                    }
                    else
                    {
                        // While the run is pending, selecting, running and the grid are disabled,
                        // and the current status text is shown.
                        ListBox_Reports.Enabled = false;
                        gridReportInfo.Enabled = false;
                        Button_RunReport.Enabled = false;
                        LabelRun.Text = CheckedSql.GetResult(reportGuid);
                        LabelRun.Visible = true;

                        // The first pending load refreshes after 0 seconds and sets the session
                        // flag. Every later pending load refreshes every 3 seconds until the
                        // status is complete or an error.
                        if (Session["ReportRunStart"] == null)
                        {
                            Session["ReportRunStart"] = 1;
                            Response.AddHeader("Refresh", "0");
                        }
                        else Response.AddHeader("Refresh", "3");
                    }
                }
                #endregion

                #region При обновлении страницы выбор отчета
                // Reselects the report by its list position passed in REP_IND, so the same item
                // stays chosen after the redirect and each refresh.
                if (Request.Params["REP_IND"] != null)
                {
                    ListBox_Reports.SelectedIndex = Convert.ToInt32(Request.Params["REP_IND"]);
                } 
                #endregion

                #region При обновлении страницы выбор генпдрядчика и блока (№5 и №5.1 соответственно)

                // Ведомость №5
                if (Request.Params["GENCONT_IND"] != null)
                {
                    // Restores the general contract and block selections passed by
                    // RunReportOnClick for list position 5.
                    ComboBox_GenContract5.SelectedIndex = Convert.ToInt32(Request.Params["GENCONT_IND"]);
                }
                if (Request.Params["BLOCK_IND"] != null)
                {
                    ComboBox_Block5.SelectedIndex = Convert.ToInt32(Request.Params["BLOCK_IND"]);
                }
                // Ведомость №5.1
                if (Request.Params["GENCONTOR_IND"] != null)
                {
                    // Restores the general contractor selection passed for list position 6.
                    ComboBox_GenContractor6.SelectedIndex = Convert.ToInt32(Request.Params["GENCONTOR_IND"]);
                }
                #endregion
            }
            #endregion
            else LabelRun.Visible = false;

            #region Информация на актуальности данных
            // Runs on every load: reads the settings row for key 1 and shows its ACTUAL_REPORT
            // value as the date the working smeta data was last updated.
            DataModels.TABLES_SETTINGS SmetaSettingsRow;
            QueriesEntities.GetSmetaSettings(1, out SmetaSettingsRow);
            Label_ActualReport.Text = string.Format("Дата последней актуализации данных рабочей сметы: {0}", SmetaSettingsRow.ACTUAL_REPORT);
            #endregion
        }
    }
}
