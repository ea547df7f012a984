/*
 * Backs a report page on acceptance-act detail. The user picks a general contract, a contract, an
 * act or month period and two filters, then either views the data in one of two grouped grids or
 * downloads it as an Excel workbook. The filter combo boxes copy their values into Session, and
 * each run also writes the chosen month range there before the grids bind to their named data
 * sources. Changing an upstream combo box clears and rebinds the dependent ones and empties both
 * grids, so old results are not shown next to a new selection. The export copies a template
 * workbook, fills its title cells and grouped rows from the work data source, logs the report and
 * streams the file back as an attachment.
 */
namespace ArmSADIS.ModuleOper.Reports
{
    using System;
    using System.Linq;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Web.Configuration;
    using System.Globalization;

    using System.Drawing;

    using Classes;
    using Classes.Temporary;
    using DataModels;
    using MSO.Excel;

    public partial class ActPriemkiDetail : Page
    {
        /// <summary>
        /// Serves as the template file name, the prefix of each generated file name and the report
        /// id sent to the log. It also sets the first data row of the export, because iRow is
        /// computed from it.
        /// </summary>
        private int reportId = 500;
        private static DataTable tableResult = new DataTable();

        protected void Page_Init(object sender, EventArgs e)
        {
        }        
        
        /// <summary>
        /// The setup runs on first load only. Connection strings are refreshed before any combo box
        /// binds. Then the contract lists are bound and preselected, grouping is set up, and the
        /// current filter values are copied into Session, so they are there even if the user never
        /// changes those combo boxes.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                GeneratorDbControls.UpdateConnectionStrings(Request);
                DevExpress.Web.ASPxClasses.ASPxWebControl.RegisterBaseScript(Page);

                InitGenContract();
                InitContract();
                // Must come after InitContract, because it reads the contract selection that
                // InitContract sets.
                Check_Controls();

                // The order of the GroupBy calls sets the nesting: type object outermost, then
                // KZP, then element. The contractor grid nests contract number inside type object.
                // The names must match the grids' column field names.
                gridViewWork.GroupBy(gridViewWork.Columns["N_TYPE_OBJECT"]);
                gridViewWork.GroupBy(gridViewWork.Columns["KZP"]);
                gridViewWork.GroupBy(gridViewWork.Columns["N_ELEMENT"]);

                gridViewContractor.GroupBy(gridViewContractor.Columns["N_TYPE_OBJECT"]);
                gridViewContractor.GroupBy(gridViewContractor.Columns["NUMBER"]);

                Session["ACTPRIEMKIDETAIL_USE_OVERWORKS"] = this.ComboBox_UseOverwork.SelectedItem.Value;
                Session["ACTPRIEMKIDETAIL_TYPEOBJECT_ID"] = this.ComboBox_TypeObject.SelectedItem.Value;                
            }            
            if (IsCallback)
            {
            }
        }

        /// <summary>
        /// Clearing DataSourceID and rebinding empties each grid rather than only hiding it. A
        /// later Visible = true therefore shows no rows until the run button binds a data source
        /// again.
        /// </summary>
        private void InvisibleGrids()
        {
            gridViewWork.DataSourceID = "";
            gridViewWork.DataBind();
            gridViewWork.Visible = false;

            gridViewContractor.DataSourceID = "";
            gridViewContractor.DataBind();
            gridViewContractor.Visible = false;
        }

        /// <summary>
        /// Rebinds the general contract list and selects the first entry. With an empty list
        /// SelectedIndex stays -1.
        /// </summary>
        private void InitGenContract()
        {
            InvisibleGrids();
            ComboBox_GenContracts.DataBind();

            if (ComboBox_GenContracts.Items.Count > 0)
            {
                ComboBox_GenContracts.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebinds the contract list and selects its first entry. If the list is empty,
        /// SelectedIndex stays -1, and Check_Controls turns that into a disabled work grid.
        /// </summary>
        private void InitContract()
        {
            InvisibleGrids();
            ComboBox_Contracts.DataBind();          

            if (ComboBox_Contracts.Items.Count > 0)
            {
                ComboBox_Contracts.SelectedIndex = 0;
            }
        }        

        /// <summary>
        /// Only the work grid is tied to the contract selection. It is enabled exactly when a
        /// contract is selected.
        /// </summary>
        private void Check_Controls()
        {
            bool enable = ComboBox_Contracts.SelectedIndex != -1;                        
            gridViewWork.Enabled = enable;            
        }                

        protected void ComboBox_Acts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The period panel is shown only for value -3 and the month panel only for -2. Any
            // other choice, a concrete act included, hides both.
            RoundPanel_Period.Visible = Convert.ToInt32(ComboBox_Acts.SelectedItem.Value) == -3;
            RoundPanel_Month.Visible = Convert.ToInt32(ComboBox_Acts.SelectedItem.Value) == -2;

            InvisibleGrids();
        }

        #region

        protected void Button_RunReport_Click(object sender, EventArgs e)
        {
            // Visibility follows the radio buttons before the act check. So the chosen grid is
            // shown, empty after InvisibleGrids, even when the notification pops up instead.
            gridViewWork.Visible = RadioButton_Detail_Work.Checked;
            gridViewContractor.Visible = RadioButton_Detail_Contractor.Checked;

            if (ComboBox_Acts.SelectedItem == null)
            {
                Label_Notif_DialogText.Text = "Не выбраны данные по имеющимся актам приёмки - заполните поле 'Акты приёмки'.";
                PopupControl_Notification.ShowOnPageLoad = true;
            }
            else
            {
                // Builds the summary label from the visible texts of the filters. The HTML tags in
                // the format string render as bold headings and line breaks.
                ASPxLabel_Info.Text = String.Format("<b>{0}</b> <br> <b>{1}</b> <br><br> <b>Генконтракт:</b> <br>{2}; <br><br> <b>Контракт:</b> <br>{3}; <br><br> <b>Период:</b> <br>{4}; ",
                                            ComboBox_UseOverwork.Text, ComboBox_TypeObject.Text, ComboBox_GenContracts.Text, ComboBox_Contracts.Text, ComboBox_Acts.Text);

                // Both ends start at 0. If the act value matches none of the four branches below,
                // for example 0 or a value below -3, 0 is what goes into Session.
                int monthBegin = 0;
                int monthEnd = 0;
                using (ArmActiveEntities context = new ArmActiveEntities())
                {
                    // Projects only C_MONTH, so that Min and Max run over that column. The "all"
                    // case spans the smallest to the largest month id in D_MONTH.
                    var d_monthProjQry = context.D_MONTH.Select(o => new { C_MONTH = o.C_MONTH});
                    if (Convert.ToInt32(ComboBox_Acts.SelectedItem.Value) == -1) // всё
                    {
                        monthBegin = d_monthProjQry.Min(p => p.C_MONTH);
                        monthEnd = d_monthProjQry.Max(p => p.C_MONTH);
                    }

                    if (Convert.ToInt32(ComboBox_Acts.SelectedItem.Value) == -2) // ОТдельный месяц
                    {
                        monthBegin = Convert.ToInt32(ComboBox_Month.SelectedItem.Value);
                        monthEnd = Convert.ToInt32(ComboBox_Month.SelectedItem.Value);
                    }
                    if (Convert.ToInt32(ComboBox_Acts.SelectedItem.Value) == -3) // Диапазон
                    {
                        monthBegin = Convert.ToInt32(ComboBox_Month1.SelectedItem.Value);
                        monthEnd = Convert.ToInt32(ComboBox_Month2.SelectedItem.Value);
                    }

                    if (Convert.ToInt32(ComboBox_Acts.SelectedItem.Value) > 0) // Конкратный акт
                    {
                        // For a concrete act both ends come from the item's C_MONTH field. For
                        // example, an act with C_MONTH 7 gives begin = end = 7.
                        monthBegin = Convert.ToInt32(ComboBox_Acts.SelectedItem.GetValue("C_MONTH"));
                        monthEnd = Convert.ToInt32(ComboBox_Acts.SelectedItem.GetValue("C_MONTH"));
                    }
                }
                // Written before the DataBind calls below, so the grids bind with the range chosen
                // in this click.
                Session["ACTPRIEMKIDETAIL_MONTH_BEGIN_ID"] = monthBegin;
                Session["ACTPRIEMKIDETAIL_MONTH_END_ID"] = monthEnd;

                if (RadioButton_Detail_Work.Checked)
                {
                    gridViewWork.DataSourceID = "DSActDetailWork";
                    gridViewWork.DataBind();
                    // ExpandAll runs after binding so that every group set up in Page_Load is
                    // shown open.
                    gridViewWork.ExpandAll();
                }
                if (RadioButton_Detail_Contractor.Checked)
                {
                    gridViewContractor.DataSourceID = "DSActDetailContractor";
                    gridViewContractor.DataBind();
                    gridViewContractor.ExpandAll();
                }

                PopupControl_Notification.ShowOnPageLoad = false;
            }
        }

        private void ExportToXLS_Work()
        {
        }

        
        private void ExportToXLS_Contractor()
        {
        }
        
        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            if (RadioButton_Detail_Work.Checked)
            {
                ExportToXLS_Work();
            }
            if (RadioButton_Detail_Contractor.Checked)
            {
                ExportToXLS_Contractor();
            }

            // An empty result returns before any file is created. In that case no template copy
            // and no log entry are made.
            DataView dv = (DataView)DSActDetailWork.Select(DataSourceSelectArguments.Empty);
            if (dv.Count == 0)
                return;

            Excel excel = null;
            
            try
            {
                string xlsFile = string.Empty;
                string fileName = string.Empty;
                string xlsPath = string.Empty;
                string xlsPathTemplate = string.Empty;

                // xlsPath is the physical folder the file is written into. xlsPathTemplate is the
                // same folder as an app-relative path, and that is what the report log stores.
                xlsPath = Server.MapPath(@"~")+@"\ModuleOper\Reports\Oper";
                xlsPathTemplate = @"~\ModuleOper\Reports\Oper";
                if (!Directory.Exists(xlsPath)) Directory.CreateDirectory(xlsPath);

                // The name is reportId followed by a timestamp to the second, as "500" +
                // yyyyMMddHHmmss + ".xlsx".
                xlsFile = reportId.ToString() + DateTime.Now.ToString("yyyyMMddHHmmss") + @".xlsx";
                fileName = xlsPath + @"\" + xlsFile;

                // The template named after reportId is copied, and only the copy is opened and
                // written. File.Copy without the overwrite flag throws if the target already
                // exists.
                File.Copy(Server.MapPath(@"~") + @"\ModuleOper\Reports\" + reportId.ToString() + @".xlsx", fileName);

                if (fileName == string.Empty)    
                    return;

                excel = new Excel();
                excel.OpenDocument(fileName);

                //Титульные данные контракта
                string genContractName = Convert.ToString(ComboBox_Contracts.SelectedItem.GetValue("N_GENERAL_CONTRACTOR"));
                string contractName = Convert.ToString(ComboBox_Contracts.SelectedItem.GetValue("N_CONTRACTOR"));
                string generalContractName = Convert.ToString(ComboBox_Contracts.SelectedItem.GetValue("N_GENERAL_CONTRACT"));
                string contractNumber = Convert.ToString(ComboBox_Contracts.SelectedItem.GetValue("NUMBER"));                
                string contractDateBegin = Convert.ToDateTime(ComboBox_Contracts.SelectedItem.GetValue("DATE_BEGIN")).ToShortDateString();
                             
                // month is the act's C_MONTH id. It is passed to Get_Months to look up MONTH_NUM,
                // which the code below treats as the calendar month number.
                int month = Convert.ToInt32(ComboBox_Acts.SelectedItem.GetValue("C_MONTH"));
                int year = Convert.ToInt32(ComboBox_Acts.SelectedItem.GetValue("YEAR"));

                // Номер и дата актаN и период
                DataTable tableYear;
                // A database error is passed to ExceptionHandler with the error-page action.
                ExceptionHandler.CheckIfErrorDB(
                    QueriesDataSql.Get_Months(month, -1, out tableYear, ConnectionMode.Work),
                    ExceptionAction.eaErrorPage);
                // Both dates default to the current time and keep it if the lookup returns no
                // rows.
                DateTime dtPeriodBegin = System.DateTime.Now;
                DateTime dtPeriodEnd = System.DateTime.Now;
                if (tableYear.Rows.Count > 0)
                {
                    // The period runs from the 21st of the previous month to the 20th of
                    // MONTH_NUM's month, in the act's year. For example, MONTH_NUM 5 gives
                    // "21.4.year" to "20.5.year". The strings are in day.month.year order and go
                    // through DateTime.Parse with the current culture.
                    if (Convert.ToInt32(tableYear.Rows[0]["MONTH_NUM"]) != 1)
                    {
                        dtPeriodBegin = System.DateTime.Parse(String.Format("{0}.{1}.{2}", 21, Convert.ToInt32(tableYear.Rows[0]["MONTH_NUM"]) - 1, year));
                        dtPeriodEnd = System.DateTime.Parse(String.Format("{0}.{1}.{2}", 20, Convert.ToInt32(tableYear.Rows[0]["MONTH_NUM"]), year));
                    }
                    // January wraps around: the period begins on the 21st of month 12 of year - 1
                    // and ends on the 20th of month 1 of year.
                    if (Convert.ToInt32(tableYear.Rows[0]["MONTH_NUM"]) == 1)
                    {
                        dtPeriodBegin = System.DateTime.Parse(String.Format("{0}.{1}.{2}", 21, 12, year - 1));
                        dtPeriodEnd = System.DateTime.Parse(String.Format("{0}.{1}.{2}", 20, 1, year));
                    }                    
                }

                //Титульные данные
                excel.SetValueStr("C6",  genContractName, false);
                excel.SetValueStr("C7",  contractName, false);
                excel.SetValueStr("A8", generalContractName, false);
                excel.SetValueStr("J9", contractNumber, false);
                excel.SetValueStr("J10", contractDateBegin, false);

                // Данные о N акта и перобе акта
                excel.SetValueStr("A13", "АКТ", false);                
                // G15 receives the month id as stored and H15 today's date as the generation date.
                // I15 and J15 receive the period computed above.
                excel.SetValueStr("G15", month.ToString(), false);
                excel.SetValueStr("H15", System.DateTime.Now.ToShortDateString(), false);
                excel.SetValueStr("I15", dtPeriodBegin.ToShortDateString(), false);
                excel.SetValueStr("J15", dtPeriodEnd.ToShortDateString(), false);

                // определяем уровень цен
                using (ArmActiveEntities context = new ArmActiveEntities())
                {
                    // Only the first settings row is read. Its PRICE_LEVEL is placed into the
                    // header text of the cost column.
                    var objQry = context.TABLES_SETTINGS.Select(c => c);
                    TABLES_SETTINGS obj = objQry.FirstOrDefault();
                    excel.SetValueStr("E17", @"Сметная стоимость на ед.изм. работы в ценах " + obj.PRICE_LEVEL + ", руб.", false);
                }               
                
                // With reportId 500 this is row 20. Every group header or data row written below
                // advances it by one.
                int iRow = reportId - 500 + 20;

                DataTable dTable = dv.Table;

                #region Вывод данных
                // Stays false, so data rows are written in regular weight, while group headers
                // pass true.
                bool isBoldFont = false;

                string nameTypeObject = String.Empty;
                string nameKZP = String.Empty;
                string nameElement = String.Empty;
                // The header rows depend on the rows arriving ordered by type object, KZP and
                // element. A header is written only when the value differs from the previous row.
                // A new type object resets the KZP and element trackers, and a new KZP the element
                // tracker, so each group gets its own headers.
                foreach (DataRow r in dTable.Rows)
                {
                    #region Группировка TypeObject - KZP - Element
                    if (nameTypeObject != r["N_TYPE_OBJECT"].ToString())
                    {
                        nameTypeObject = r["N_TYPE_OBJECT"].ToString();
                        nameKZP = nameElement = String.Empty;
                        // The type-object header is merged over A:J with a gray fill. KZP headers
                        // start at B and element headers at C, so the nesting shows as
                        // indentation.
                        excel.SetValueStr("A" + iRow.ToString(), r["N_TYPE_OBJECT"].ToString(), true);
                        excel.SetMerge("A" + iRow.ToString() + ":J" + iRow.ToString(), true);
                        excel.SetRGBColor("A" + iRow.ToString() + ":J" + iRow.ToString(), Color.LightGray);
                        excel.SetHorisontalAlignment("A" + iRow.ToString(), Excel.Alignment.Left);
                        ReportUtils.SetBorderInExcel(iRow, excel, 1, 10, 1);
                        iRow++;
                    }
                    if (nameKZP != r["KZP"].ToString())
                    {
                        nameKZP = r["KZP"].ToString();
                        nameElement = String.Empty;
                        excel.SetValueStr("B" + iRow.ToString(), r["KZP"].ToString(), true);
                        excel.SetMerge("B" + iRow.ToString() + ":J" + iRow.ToString(), true);
                        excel.SetRGBColor("B" + iRow.ToString() + ":J" + iRow.ToString(), Color.LightGray);
                        excel.SetHorisontalAlignment("B" + iRow.ToString(), Excel.Alignment.Left);
                        ReportUtils.SetBorderInExcel(iRow, excel, 1, 10, 1);
                        iRow++;
                    }
                    if (nameElement != r["N_ELEMENT"].ToString())
                    {
                        nameElement = r["N_ELEMENT"].ToString();
                        excel.SetValueStr("C" + iRow.ToString(), r["N_ELEMENT"].ToString(), true);
                        excel.SetMerge("C" + iRow.ToString() + ":J" + iRow.ToString(), true);
                        excel.SetRGBColor("C" + iRow.ToString() + ":J" + iRow.ToString(), Color.LightGray);
                        excel.SetHorisontalAlignment("C" + iRow.ToString(), Excel.Alignment.Left);
                        ReportUtils.SetBorderInExcel(iRow, excel, 1, 10, 1);
                        iRow++;
                    }
                    #endregion Группировка TypeObject - KZP - Element

                    // Значения
                    excel.SetValueStr("A" + iRow, r["NUM_PP"].ToString(), isBoldFont);
                    excel.SetValueStr("B" + iRow, r["CODE"].ToString(), isBoldFont);
                    excel.SetValueStr("C" + iRow, r["N_WORK"].ToString(), isBoldFont);
                    excel.SetValueStr("D" + iRow, r["N_UNIT"].ToString(), isBoldFont);
                    if (!String.IsNullOrEmpty(r["COST_WORK_NOW"].ToString()))
                        excel.SetValueDouble("E" + iRow, Convert.ToDouble(r["COST_WORK_NOW"]), isBoldFont);
                    if (!String.IsNullOrEmpty(r["VALUE_WORK_SMETA"].ToString()))
                        excel.SetValueDouble("F" + iRow, Convert.ToDouble(r["VALUE_WORK_SMETA"]), isBoldFont);
                    if (!String.IsNullOrEmpty(r["VALUE_WORK_FACT"].ToString()))
                        excel.SetValueDouble("G" + iRow, Convert.ToDouble(r["VALUE_WORK_FACT"]), isBoldFont);
                    if (!String.IsNullOrEmpty(r["VALUE_PERCENT"].ToString()))
                        excel.SetValueDouble("H" + iRow, Convert.ToDouble(r["VALUE_PERCENT"]), isBoldFont);
                    if (!String.IsNullOrEmpty(r["SUM_WORK_SMETA"].ToString()))
                        excel.SetValueDouble("I" + iRow, Convert.ToDouble(r["SUM_WORK_SMETA"]), isBoldFont);
                    if (!String.IsNullOrEmpty(r["SUM_WORK_FACT"].ToString()))
                        excel.SetValueDouble("J" + iRow, Convert.ToDouble(r["SUM_WORK_FACT"]), isBoldFont);

                    // колонка степени готовности окрашиваем в зависимости от процентов
                    if (!String.IsNullOrEmpty(r["VALUE_PERCENT"].ToString()))
                        if (Convert.ToDouble(r["VALUE_PERCENT"]) > 0.0 && Convert.ToDouble(r["VALUE_PERCENT"]) < 25.0)
                            excel.SetRGBColor("A" + iRow.ToString() + ":J" + iRow.ToString(), Color.DarkOrange);
                    // With the band above, the whole A:J row is filled by VALUE_PERCENT: above 0
                    // and below 25 dark orange, 25 up to 50 gold, 50 up to 75 yellow, 75 and above
                    // green-yellow. A value of 60 gives yellow. A value of 0, a negative value or
                    // an empty one leaves the row unfilled.
                    if (!String.IsNullOrEmpty(r["VALUE_PERCENT"].ToString()))
                        if (Convert.ToDouble(r["VALUE_PERCENT"]) >= 25.0 && Convert.ToDouble(r["VALUE_PERCENT"]) < 50.0)
                            excel.SetRGBColor("A" + iRow.ToString() + ":J" + iRow.ToString(), Color.Gold);
                    if (!String.IsNullOrEmpty(r["VALUE_PERCENT"].ToString()))
                        if (Convert.ToDouble(r["VALUE_PERCENT"]) >= 50.0 && Convert.ToDouble(r["VALUE_PERCENT"]) < 75.0)
                            excel.SetRGBColor("A" + iRow.ToString() + ":J" + iRow.ToString(), Color.Yellow);
                    if (!String.IsNullOrEmpty(r["VALUE_PERCENT"].ToString()))
                        if (Convert.ToDouble(r["VALUE_PERCENT"]) >= 75.0)
                            excel.SetRGBColor("A" + iRow.ToString() + ":J" + iRow.ToString(), Color.GreenYellow);
                    // выводим границы
                    ReportUtils.SetBorderInExcel(iRow, excel, 1, 10, 1);
                    iRow++;
                }
                #endregion Вывод данных

                // Saves over the copied file at fileName, which is the file sent to the client
                // below.
                excel.SaveDocument(fileName, Excel.XlFileFormat.xlOpenXMLAddIn);

                excel.CloseDocument();
                excel.Dispose();
                // Nulling excel after closing it keeps the catch block from closing it a second
                // time.
                excel = null;

                //Сохранение информации о том, что сформирован отчет
                string reportName = string.Format("Детализация акта приёмки - {0}; {1}; {2};", 
                    ComboBox_Acts.Text, ComboBox_TypeObject.Text, ComboBox_UseOverwork.Text);
                // Logs the report before the file is sent. The entry holds the application id, the
                // user index, the app-relative file path and a name built from the act,
                // type-object and overwork selections.
                QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(this.Page),
                    reportId, SessionManager.GetUserIndex(this.Page), xlsPathTemplate + @"\" + xlsFile, reportName);

                FileInfo FileInfo = new System.IO.FileInfo(fileName);
                // Clearing the response means only the file goes out. Content-Length is the file
                // size, formatted with the invariant culture. Response.End ends the request by
                // raising ThreadAbortException, which the catch rethrows with excel already null.
                Response.Clear();
                Response.AddHeader(@"Content-Disposition", @"attachment; filename=" + xlsFile);
                Response.AddHeader(@"Content-Length", FileInfo.Length.ToString(CultureInfo.InvariantCulture));
                Response.ContentType = @"application/octet-stream";
                Response.WriteFile(FileInfo.FullName);
                Response.End();
            }

            catch (Exception)
            {
                // Any other failure closes and disposes the workbook and is rethrown.
                if (excel != null)
                {
                    excel.CloseDocument();
                    excel.Dispose();
                }
                throw;
            }
        }

        /// <summary>
        /// Whenever the start month changes, the end month of the range is cleared and its list
        /// rebound, so an end month picked for the old start is dropped.
        /// </summary>
        protected void ComboBox_Month1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox_Month2.Text = String.Empty;
            ComboBox_Month2.DataBind();
        }
        /// <summary>
        /// Changing the general contract resets and rebinds the contract list through InitContract,
        /// which also empties the grids.
        /// </summary>
        protected void ComboBox_GenContracts_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox_Contracts.Text = String.Empty;
            InitContract();
        }
        /// <summary>
        /// Changing the contract clears the act text and rebinds the act list for the new contract.
        /// </summary>
        protected void ComboBox_Contracts_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox_Acts.Text = String.Empty;
            ComboBox_Acts.DataBind();
        }

        /// <summary>
        /// Keeps the Session copy in step with the combo box; Page_Load stored the first value.
        /// </summary>
        protected void ComboBox_UseOverwork_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session["ACTPRIEMKIDETAIL_USE_OVERWORKS"] = this.ComboBox_UseOverwork.SelectedItem.Value;
        }

        /// <summary>
        /// Same as the overwork handler: Session mirrors the selected type object after Page_Load
        /// has seeded it.
        /// </summary>
        protected void ComboBox_TypeObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session["ACTPRIEMKIDETAIL_TYPEOBJECT_ID"] = this.ComboBox_TypeObject.SelectedItem.Value;
        }

        #endregion

        #region Notifications
        /// <summary>
        /// Clears the message and hides the popup on the next render.
        /// </summary>
        protected void Button_Notif_OK_Click(object sender, EventArgs e)
        {
            Label_Notif_DialogText.Text = "";
            PopupControl_Notification.ShowOnPageLoad = false;
        }
        #endregion

        /// <summary>
        /// SqlDataSource timeouts are in seconds. This raises the timeout to 500 for the contractor
        /// query only, so the work data source keeps its default.
        /// </summary>
        protected void DSActDetailContractor_Selecting(object sender, SqlDataSourceSelectingEventArgs e)
        {
            e.Command.CommandTimeout = 500;
        }
    }
}
