/*
 * Runs spreadsheet reports for selected objects in the background and lets the browser poll for
 * their progress. Button_SelectObject_Click filters objects and reveals the report list, and
 * picking a report toggles the extra selectors that report needs. Button_RunReport_Click starts
 * RunReport on a new thread under a fresh GuidId and redirects to this page with that id. On each
 * reload, Page_Load reads the status text stored in CheckedSql under the id until it finds the
 * completion text or an error. RunReport copies a template workbook, dispatches to one of the
 * CreateReport methods by the selected report value, and records the outcome under the same id.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;

namespace ArmSADIS.ModuleOper.Reports
{
    public partial class OperReportByObjects : Page
    {
        /// <summary>
        /// Page_Load treats any status beginning with this caption as an error; RunReport and the
        /// worker thread's catch write errors as "Ошибка: " plus a message, so those entries match.
        /// </summary>
        private const string ErrorCaption = "Ошибка"; //Константа - заголовок сообщения об ошибке

        /// <summary>
        /// Key of the current run's status entry in CheckedSql; it is set in Button_RunReport_Click
        /// before the thread starts and read on that thread by RunReport and the catch.
        /// </summary>
        protected Guid GuidId;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only a first GET carrying ID acts as a status poll; postbacks and plain visits leave
            // the controls as the markup and event handlers set them.
            if (!IsPostBack)
            {
                if (Request.Params["ID"] != null)
                {
                    Guid guidId = new Guid(Request.Params["ID"]);
                    string result = CheckedSql.GetResult(guidId);
                    // For example, "Ошибка: " followed by an exception message, as written by
                    // RunReport, begins with ErrorCaption and counts as an error.
                    bool isError = result != string.Empty && result.Substring(0, ErrorCaption.Length) == ErrorCaption;
                    // Completion or error ends the poll: no Refresh header is added, so the
                    // browser stops reloading.
                    if (result == "Завершено" || isError)
                    {
                        if (isError)
                        {
                            Label_Process.Text = result;
                            if (Session["DebugValue"] != null)//Если в сессии что-то хранится - отобразить
                                Label_Process.Text = Label_Process.Text + " (" + Session["DebugValue"] + ")";
                        }

                        gridReportInfo.Visible = true;
                        // Clearing the flag lets the next run's first poll refresh immediately
                        // again, and removing the entry drops this id's finished status.
                        Session["ReportRunStart"] = null;
                        CheckedSql.Remove(guidId);
                    }
                    else
                    {
                        // While the run is unfinished, the list, grid and run button are disabled
                        // and the current status text is shown.
                        ListBox_Reports.Enabled = false;
                        gridReportInfo.Enabled = false;
                        Button_RunReport.Enabled = false;
                        Label_Process.Text = CheckedSql.GetResult(guidId);
                        Label_Process.Visible = true;

                        // The first poll of a run asks the browser to reload at once and later
                        // polls every three seconds; the session flag records that the first poll
                        // has happened.
                        if (Session["ReportRunStart"] == null)
                        {
                            Session["ReportRunStart"] = 1;
                            Response.AddHeader("Refresh", "0");
                        }
                        else
                            Response.AddHeader("Refresh", "3");
                    }

                    // REP_IND carries the report index from the redirect, so the list shows the
                    // same report after each reload.
                    if (Request.Params["REP_IND"] != null)
                    {
                        ListBox_Reports.SelectedIndex = Convert.ToInt32(Request.Params["REP_IND"]);
                    }
                }
            }
        }       

        /// <summary>
        /// Shows the ComboBox_LocalSmetas pair only for report value 0 and the ComboBox_SvodVed
        /// pair only for value 4, rebinds both lists and enables the run button. Sender and
        /// arguments are not read, which is why Button_SelectObject_Click can call it with nulls.
        /// </summary>
        protected void ReportListSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (ListBox_Reports.SelectedItem != null)
                {
                    Label_LocalSmetas.Visible = Convert.ToInt32(ListBox_Reports.SelectedItem.Value) == 0;
                    ComboBox_LocalSmetas.Visible = Convert.ToInt32(ListBox_Reports.SelectedItem.Value) == 0;
                    Label_SvodVed.Visible = Convert.ToInt32(ListBox_Reports.SelectedItem.Value) == 4;
                    ComboBox_SvodVed.Visible = Convert.ToInt32(ListBox_Reports.SelectedItem.Value) == 4;

                    ComboBox_LocalSmetas.DataBind();
                    ComboBox_SvodVed.DataBind();

                    Button_RunReport.Enabled = true;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // A selection that cannot be read leaves the run button disabled instead of
                // failing the request.
                Button_RunReport.Enabled = false;
            }
        }

        protected void Button_RunReport_Click(object sender, EventArgs e)
        {
            Label_Process.Text = Resources.ResourceDialogs.OperReport_Please_wait_report_procecc + ListBox_Reports.Items[ListBox_Reports.SelectedIndex] + "…";
            Label_Process.Visible = true;

            // A fresh id per run keeps each run's status separate; it serves as both the
            // CheckedSql key and the ID in the redirect URL.
            GuidId = Guid.NewGuid();
            // RunReport runs on a separate thread and still reads this page's controls and Server
            // after Response.Redirect ends the request, so it depends on the page object staying
            // usable after the response. Its failure is reported to the polling page, not left to
            // end the process.
            ThreadStart job = new ThreadStart(() =>
            {
                try { RunReport(); }
                catch (Exception ex) { if (CheckedSql.GetResult(GuidId) != "Завершено") CheckedSql.Add(GuidId, "Ошибка: " + ex.Message); }
            });
            Thread thread = new Thread(job);
            thread.Start();

            // Redirecting with ID turns the browser into a poller handled by Page_Load, and
            // REP_IND restores the selected report there.
            Response.Redirect(string.Format("OperReportByObjects.aspx?ID={0}&REP_IND={1}", GuidId, ListBox_Reports.SelectedIndex));
        }

        protected void RunReport()
        {
            string strFileName = string.Empty;
            string strFileName2 = string.Empty;
            string strReportFolder = string.Empty;
            string serverReportFolder = string.Empty;

            // Generated files go into the Oper subfolder under the application root, which is
            // created on first use; the ~ form builds the link registered for the report.
            strReportFolder = Server.MapPath("~") + "\\ModuleOper\\Reports\\Oper";
            serverReportFolder = "~\\ModuleOper\\Reports\\Oper";
            if (!System.IO.Directory.Exists(strReportFolder))
                System.IO.Directory.CreateDirectory(strReportFolder);

            // The copy is named after the selected report value plus a 14-digit local timestamp.
            // File.Copy does not overwrite, so two runs of one report within the same second would
            // collide, and the catch below records the second as an error.
            strFileName = ListBox_Reports.SelectedItem.Value + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
            strFileName2 = strReportFolder + "\\" + strFileName;
            try
            {
                // The template is the workbook named after the report value in the Reports folder;
                // the builder later receives the copy's full path.
                System.IO.File.Copy((Server.MapPath("~") + "\\ModuleOper\\Reports\\" + ListBox_Reports.SelectedItem.Value + ".xlsx"), strFileName2);
            }
            catch (Exception ex)
            {
                // A failed copy records an error status and stops the run, so Page_Load shows the
                // error on its next poll.
                CheckedSql.Add(GuidId, "Ошибка: " + ex.Message);
                return;
            }

            if (strFileName2 != String.Empty)
            {
                // The progress entry is created only after the copy succeeds; if the copy throws,
                // an error entry is recorded instead.
                CheckedSql.Add(GuidId, Resources.ResourceDialogs.OperReport_Please_wait_report_procecc + ListBox_Reports.Items[ListBox_Reports.SelectedIndex] + "...");
                
                string result = string.Empty;
                // Values 0, 2, 3 and 4 have builders; any other value, such as 1, yields a
                // not-available message that is recorded as an error below.
                switch (Convert.ToInt32(ListBox_Reports.SelectedItem.Value))//Выбираем форму свода
                {
                    case 0: result = CreateReportLocalSmeta(strFileName2, serverReportFolder + "\\" + strFileName); break;
                    case 2: result = CreateReportSvodCalc(strFileName2, serverReportFolder + "\\" + strFileName); break;
                    case 3: result = CreateReportGraphWorks(strFileName2, serverReportFolder + "\\" + strFileName); break;
                    case 4:
                        result = CreateReportSvodVed(strFileName2, serverReportFolder + "\\" + strFileName);
                    break;
                    default: result = "Ведомость не доступна в данной версии"; break;
                }

                // An empty result is recorded as the completion text Page_Load waits for; any
                // other text is recorded with the error prefix.
                if (result != string.Empty)
						CheckedSql.Add(GuidId, "Ошибка: " + result);
                else
						CheckedSql.Add(GuidId, "Завершено");

                // The report data source and grid are rebound on the worker thread after the final
                // status is written.
                DSReports.DataBind();
                gridReportInfo.DataBind();
            }
        }
//Формирование отчета ЛИМС
        protected string CreateReportLocalSmeta(string strFileName, string navigateUrl)
        {
            // Unselected filters keep -1 or the "all" captions, so the builder gets unfiltered
            // defaults. Contract fields come from ComboBox_GenContract's selected row, and the
            // coefficient, year and estimate name come from ComboBox_LocalSmetas's selected row.
            int typeObject = -1;
            int genContract = -1;
			double kSalary = -1;
			string general_contract_name = "(все генконтракты)";
			string general_contractor = "(все генподрядчики)";
			string local_smeta = "";
			int year = -1;
			int isAllSheets = 1;
            if (ComboBox_TypeObject.SelectedItem != null)
                typeObject = Convert.ToInt32(ComboBox_TypeObject.SelectedItem.Value);
            if (ComboBox_GenContract.SelectedItem != null)
                genContract = Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value);
            if (ComboBox_GenContract.SelectedItem != null)
                general_contract_name = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("GENCONTRACT_NAME"));
            if (ComboBox_GenContract.SelectedItem != null)
                general_contractor = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("N_GENERAL_CONTRACTOR"));
			if (ComboBox_LocalSmetas.SelectedItem != null)
                local_smeta = Convert.ToString(ComboBox_LocalSmetas.SelectedItem.GetValue("NAME_LOCAL_SMETA"));
			if (ComboBox_LocalSmetas.SelectedItem != null)
                kSalary = Convert.ToDouble(ComboBox_LocalSmetas.SelectedItem.GetValue("COEF_SALARY"));
			if (ComboBox_LocalSmetas.SelectedItem != null)
                year = Convert.ToInt32(ComboBox_LocalSmetas.SelectedItem.GetValue("YEAR"));

			// With nothing selected, the detail line reads the two "all" captions, year -1 and an
			// empty estimate name.
			string sDetails = string.Format("Генконтракт - {0}; Генподрядчик - {1}; Год - {2}; Смета - {3}", general_contract_name, general_contractor, year, local_smeta);
			// The link and details are registered under code 0, the same value that routed
			// RunReport here, before the builder runs; the builder's string is returned to
			// RunReport unchanged.
			Classes.QueriesEntities.AddReportsDetail(Classes.Temporary.SessionManager.GetApplicationId(Page), 0, Classes.Temporary.SessionManager.GetUserIndex(Page), navigateUrl, sDetails);
			return ReportLocalSmeta.CreateReport_LocalSmeta(strFileName, navigateUrl, Page.User.Identity.Name, typeObject, genContract, kSalary,
				general_contract_name, general_contractor, year,
				local_smeta,
				isAllSheets, 0);
		}
//Формирование отчета ССР
		public string CreateReportSvodCalc(string strFileName, string navigateUrl)
		{
			// Uses the same contract defaults and lookups as CreateReportLocalSmeta, without the
			// object type or estimate fields.
			int genContract = -1;
			string general_contract_name = "(все генконтракты)";
			string general_contractor = "(все генподрядчики)";
			int isAllSheets = 1;

			if (ComboBox_GenContract.SelectedItem != null)
				genContract = Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value);
			if (ComboBox_GenContract.SelectedItem != null)
				general_contract_name = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("GENCONTRACT_NAME"));
			if (ComboBox_GenContract.SelectedItem != null)
				general_contractor = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("N_GENERAL_CONTRACTOR"));

			string sDetails = string.Format("Генконтракт - {0}; Генподрядчик - {1}", general_contract_name, general_contractor);
			// Registered under code 2, matching the RunReport case that calls this method.
			Classes.QueriesEntities.AddReportsDetail(Classes.Temporary.SessionManager.GetApplicationId(Page), 2, Classes.Temporary.SessionManager.GetUserIndex(Page), navigateUrl, sDetails);
			return ReportSvodCalc.CreateReport_SvodCalc(strFileName, navigateUrl, Page.User.Identity.Name.ToString(), genContract, 
				general_contract_name, general_contractor, isAllSheets, 0);
		}

		//Формирование отчета График поступления работ
		public string CreateReportGraphWorks(string strFileName, string navigateUrl)
		{
			// Uses the same contract defaults and lookups as CreateReportSvodCalc, with the
			// details registered under code 3.
			int genContract = -1;
			string general_contract_name = "(все генконтракты)";
			string general_contractor = "(все генподрядчики)";
			int isAllSheets = 1;

			if (ComboBox_GenContract.SelectedItem != null)
				genContract = Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value);
			if (ComboBox_GenContract.SelectedItem != null)
				general_contract_name = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("GENCONTRACT_NAME"));
			if (ComboBox_GenContract.SelectedItem != null)
				general_contractor = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("N_GENERAL_CONTRACTOR"));

			string sDetails = string.Format("Генконтракт - {0}; Генподрядчик - {1}", general_contract_name, general_contractor);
			Classes.QueriesEntities.AddReportsDetail(Classes.Temporary.SessionManager.GetApplicationId(Page), 3, Classes.Temporary.SessionManager.GetUserIndex(Page), navigateUrl, sDetails);
			return ReportGraphWorks.CreateReport_GraphWorks(strFileName, navigateUrl, Page.User.Identity.Name.ToString(), genContract,
				general_contract_name, general_contractor, isAllSheets, 0);
		}
		
		//Формирование отчета Сводная ведомость
		public string CreateReportSvodVed(string strFileName, string navigateUrl)
		{
			int genContract = -1;
			string general_contract_name = "(все генконтракты)";
			string general_contractor = "(все генподрядчики)";
			// This title and year -1 are used when ComboBox_SvodVed has no selection; otherwise
			// both come from its selected row.
			string name_svod = "Сводная ведомость (многолетний контракт)";
			int isAllSheets = 1;

			int typeObject = -1;
			int year = -1;
			if (ComboBox_TypeObject.SelectedItem != null)
				typeObject = Convert.ToInt32(ComboBox_TypeObject.SelectedItem.Value);
			if (ComboBox_GenContract.SelectedItem != null)
				genContract = Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value);
			if (ComboBox_GenContract.SelectedItem != null)
				general_contract_name = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("GENCONTRACT_NAME"));
			if (ComboBox_GenContract.SelectedItem != null)
				general_contractor = Convert.ToString(ComboBox_GenContract.SelectedItem.GetValue("N_GENERAL_CONTRACTOR"));
			if (ComboBox_SvodVed.SelectedItem != null)
				year = Convert.ToInt32(ComboBox_SvodVed.SelectedItem.GetValue("YEAR"));
			if (ComboBox_SvodVed.SelectedItem != null)
				name_svod = Convert.ToString(ComboBox_SvodVed.SelectedItem.GetValue("NAME_SVOD_VED"));


			string sDetails = string.Format("Генконтракт - {0}; Генподрядчик - {1}; Год - {2}; Сводная ведомость - {3}", general_contract_name, general_contractor, year, name_svod);
			// Registered under code 4. Unlike the other builders, this one takes the object type
			// filter as its first argument, ahead of the file name.
			Classes.QueriesEntities.AddReportsDetail(Classes.Temporary.SessionManager.GetApplicationId(Page), 4, Classes.Temporary.SessionManager.GetUserIndex(Page), navigateUrl, sDetails);
			return ReportSvodVed.CreateReport_SvodVed(typeObject, strFileName, navigateUrl, Page.User.Identity.Name.ToString(), genContract, general_contract_name,
				general_contractor, year, name_svod, isAllSheets, 0);
		}

		protected void Button_SelectObject_Click(object sender, EventArgs e)
        {
            // aDepartment and appId stay -1, the same value an empty selection gives the other
            // filters, since no control here sets them.
            int expl_category = -1;
            int aDepartment = -1;      
			int typeObject = -1;
			int statusObject = -1;
			int genContract = -1;
			int contractor = -1;
			int appId = -1;
           
            string strConnect = "";

            if (ComboBox_ExplCategory.SelectedItem != null)
                expl_category = Convert.ToInt32(ComboBox_ExplCategory.SelectedItem.Value);
            
            if (ComboBox_TypeObject.SelectedItem != null)
				typeObject = Convert.ToInt32(ComboBox_TypeObject.SelectedItem.Value);
            
            if (ComboBox_StatusObject.SelectedItem != null)
				statusObject = Convert.ToInt32(ComboBox_StatusObject.SelectedItem.Value);

			if (ComboBox_GenContract.SelectedItem != null)
				genContract = Convert.ToInt32(ComboBox_GenContract.SelectedItem.Value);

			if (ComboBox_Contractor.SelectedItem != null)
				contractor = Convert.ToInt32(ComboBox_Contractor.SelectedItem.Value);

            // Only an empty or null result reveals the object grid and the report controls; any
            // other returned text leaves the page as it was.
            strConnect = Classes.QueryesSql.SelectObjectExtended(typeObject, expl_category, aDepartment, statusObject, genContract, contractor, appId);

            if (string.IsNullOrEmpty(strConnect))
            {
                GridView_SelectedObject.Visible = true;

                DSSelectedObject.DataBind();
                GridView_SelectedObject.DataBind();

                Label_SelectReport.Visible = true;
                ListBox_Reports.Visible = true;
                // Selecting the first report and calling the change handler directly sets up the
                // extra selectors and the run button as if the user had picked that report.
                ListBox_Reports.SelectedIndex = 0;
                ReportListSelectedIndexChanged(null, null);                    
                Button_RunReport.Visible = true;

                gridReportInfo.Visible = true;
            }
        }

    }
}
