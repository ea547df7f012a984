/*
 * Shows the acceptance-act detail grid for the contractor linked to the signed-in user and exports
 * the same data to an Excel workbook. Page_Init resolves that contractor, redirecting when there
 * is none and otherwise storing it in session. The first Page_Load binds the contract list,
 * enables the grid and export only when a contract is selected, and groups the grid by
 * N_TYPE_OBJECT, KZP and N_ELEMENT. The export copies a template, fills its header cells, writes a
 * header row whenever the type, KZP or element changes, then logs the report and streams the file.
 * Grid rows and workbook rows get the same VALUE_PERCENT colour bands.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web.ASPxGridView;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using System.Globalization;
using System.Data.SqlClient;

using DevExpress.Data.Filtering;
using System.IO;
using MSO.Excel;
using System.Drawing;
using ArmSADIS.ModuleOper.Reports;

using ArmSADIS.DataModels;

namespace ArmSADIS.ModuleUser.Reports
{
    public partial class ActPriemkiDetail : System.Web.UI.Page
    {
        /// <summary>
        /// Used three ways: as the template name (500.xlsx under ModuleUser/Reports), as the prefix
        /// of each exported file name, and as the report id in the report log.
        /// </summary>
        private int reportId = 500;

        #region Method "Page_Init"
        /// <summary>
        /// Runs before Page_Load on every request, so the contractor check also covers postbacks
        /// and callbacks.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            int contractor;
            int generalContractor;
            String result = DatabasesJoin.GetUserContractorId(SessionManager.GetUserIndex(Page), out contractor, out generalContractor);
            // The result string from the lookup goes to CheckIfErrorDB with eaErrorPage before
            // contractor is read.
            ExceptionHandler.CheckIfErrorDB(result,
            ExceptionAction.eaErrorPage);

            // Zero and negative ids both count as no contractor.
            if (contractor <= 0)
            {
                Response.Redirect("~/ModuleUser/ContractorUnknown.aspx");
            }
            else
            {
                //Панель подрядчика
                Session["ContractorId"] = contractor;
            }
        }
        #endregion

        #region Method "Page_Load"
        protected void Page_Load(object sender, EventArgs e)
        {
            // Data binding, control checks and grouping run only on the first request.
            if (!IsPostBack)
            {
                // GeneratorDbControls.UpdateConnectionStrings gets the current Request before
                // InitContract binds the contract combo.
                GeneratorDbControls.UpdateConnectionStrings(Request);
                DevExpress.Web.ASPxClasses.ASPxWebControl.RegisterBaseScript(this.Page);

                //Инициализация контрактов
                this.InitContract();

                //Проверка доступности элементов управления
                this.Check_Controls();

                //Группировка грида по следующим 3 столбцам
                gridView.GroupBy(gridView.Columns["N_TYPE_OBJECT"]);
                // The order of the GroupBy calls sets the nesting: type outermost, then KZP, then
                // element, the same order the export uses for its header rows.
                gridView.GroupBy(gridView.Columns["KZP"]);
                gridView.GroupBy(gridView.Columns["N_ELEMENT"]);
            }

            if (this.IsCallback)
            {
            }
        }
        #endregion

        #region Method "InitContract"
        /// <summary>
        /// Binds the contract combo and selects the first item when there is one; with no items
        /// SelectedIndex stays -1.
        /// </summary>
        private void InitContract()
        {
            ComboBox_Contracts.DataBind();
            if (ComboBox_Contracts.Items.Count > 0)
            {
                ComboBox_Contracts.SelectedIndex = 0;
            }
        }
        #endregion

        #region Method "Check_Controls"
        private void Check_Controls()
        {
            // SelectedIndex is -1 when the combo is empty, which disables both the grid and the
            // export button.
            bool enabled = ((ComboBox_Contracts.SelectedIndex != -1));
            this.gridView.Enabled = enabled;
            this.Button_ExportToXLS.Enabled = enabled;
        }
        #endregion

        #region Method "DatabindGrid"
        private void DatabindGrid()
        {
        }
        #endregion

        #region Events "*.SelectedIndexChanged"
        /// <summary>
        /// Choosing an act opens every group level of the grid.
        /// </summary>
        protected void ComboBox_Acts_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.gridView.ExpandAll();
        }
        #endregion

        #region Events "gridView.*"
        /// <summary>
        /// Colours each row that is neither a group row nor a footer by VALUE_PERCENT: DBNull, zero
        /// or a negative value leaves it uncoloured, 1–24 DarkOrange, 25–49 Gold, 50–74 Yellow, 75
        /// and above GreenYellow. Convert.ToInt32 rounds a fractional numeric value first, so 24.6
        /// counts as 25 and gets Gold, while the export compares the unrounded double and gives
        /// DarkOrange.
        /// </summary>
        protected void gridView_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
        {
            if (e.RowType != DevExpress.Web.ASPxGridView.GridViewRowType.Group && e.RowType != DevExpress.Web.ASPxGridView.GridViewRowType.Footer)
            {
                // Rows with no value or zero keep their default colour.
                if (e.GetValue("VALUE_PERCENT") != DBNull.Value && Convert.ToInt32(e.GetValue("VALUE_PERCENT")) != 0)
                {
                    if (Convert.ToInt32(e.GetValue("VALUE_PERCENT")) > 0 && Convert.ToInt32(e.GetValue("VALUE_PERCENT")) < 25)
                        e.Row.BackColor = System.Drawing.Color.DarkOrange;
                    if (Convert.ToInt32(e.GetValue("VALUE_PERCENT")) >= 25 && Convert.ToInt32(e.GetValue("VALUE_PERCENT")) < 50)
                        e.Row.BackColor = System.Drawing.Color.Gold;
                    if (Convert.ToInt32(e.GetValue("VALUE_PERCENT")) >= 50 && Convert.ToInt32(e.GetValue("VALUE_PERCENT")) < 75)
                        e.Row.BackColor = System.Drawing.Color.Yellow;
                    if (Convert.ToInt32(e.GetValue("VALUE_PERCENT")) >= 75)
                        e.Row.BackColor = System.Drawing.Color.GreenYellow;
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds the workbook from the same data source as the grid. With no rows the method
        /// returns and no file is made.
        /// </summary>
        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            System.Data.DataView dataRow = (System.Data.DataView)DSActDetail.Select(DataSourceSelectArguments.Empty);
            if (dataRow.Count == 0)
                return;

            // Declared outside the try so the catch can close an open workbook.
            MSO.Excel.Excel excel = null;
            try
            {
                string fileName = string.Empty;
                string filePath = string.Empty;
                string fileDir = string.Empty;
                string fileDirToReport = string.Empty;

                //файл отчета Excel
                fileDir = Server.MapPath("~") + "\\ModuleUser\\Reports\\User";
                // fileDir is the physical folder used for writing, and fileDirToReport is the
                // app-relative form stored in the report log.
                fileDirToReport = "~\\ModuleUser\\Reports\\User";

                //проверка наличия папки на сервере 
                if (!Directory.Exists(fileDir)) Directory.CreateDirectory(fileDir);

                //имя для нового отчета
                fileName = this.reportId + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                // The timestamp has one-second resolution; File.Copy with no overwrite flag throws
                // when the target already exists, and the catch rethrows it.
                filePath = fileDir + "\\" + fileName;

                //копируем шаблон
                File.Copy(Server.MapPath("~") + "\\ModuleUser\\Reports\\" + this.reportId + ".xlsx", filePath);

                if (filePath == string.Empty) return;

                //производим экспорт в Excel
                excel = new MSO.Excel.Excel();
                excel.OpenDocument(filePath);

                //объявление переменных
                string generalContractors = Convert.ToString(ComboBox_Contracts.SelectedItem.GetValue("N_GENERAL_CONTRACTOR"));
                string contractor = Convert.ToString(ComboBox_Contracts.SelectedItem.GetValue("N_CONTRACTOR"));
                string generalContract = Convert.ToString(ComboBox_Contracts.SelectedItem.GetValue("N_GENERAL_CONTRACT"));
                string contract = Convert.ToString(ComboBox_Contracts.SelectedItem.GetValue("NUMBER"));
                string contractDate = Convert.ToDateTime(ComboBox_Contracts.SelectedItem.GetValue("DATE_BEGIN")).ToShortDateString();
                int month = Convert.ToInt32(ComboBox_Acts.SelectedItem.GetValue("C_MONTH"));
                int year = Convert.ToInt32(ComboBox_Acts.SelectedItem.GetValue("YEAR"));
                System.Data.DataTable dataTablePeriod;
                // Get_Months is called with the act's C_MONTH and -1; only MONTH_NUM from its
                // first row is used below.
                ExceptionHandler.CheckIfErrorDB(QueriesDataSql.Get_Months(month, -1, out dataTablePeriod, ConnectionMode.Work), ExceptionAction.eaErrorPage);
                DateTime dateFrom = DateTime.Now;
                DateTime dateTo = DateTime.Now;
                // The period runs from the 21st of the previous month to the 20th of this one. For
                // MONTH_NUM 5 it is 21.4 to 20.5 of the act's year; for January it wraps to 21.12
                // of the year before. With no rows both dates stay at the current moment.
                // DateTime.Parse uses the current culture, so these day.month.year strings are
                // read this way only under a day-first culture.
                if (dataTablePeriod.Rows.Count > 0)
                {
                    if (Convert.ToInt32(dataTablePeriod.Rows[0]["MONTH_NUM"]) != 1)
                    {
                        dateFrom = DateTime.Parse(string.Format("{0}.{1}.{2}", 21, Convert.ToInt32(dataTablePeriod.Rows[0]["MONTH_NUM"]) - 1, year)); //дата начала
                        dateTo = DateTime.Parse(string.Format("{0}.{1}.{2}", 20, Convert.ToInt32(dataTablePeriod.Rows[0]["MONTH_NUM"]), year)); //дата окончания
                    }
                    if (Convert.ToInt32(dataTablePeriod.Rows[0]["MONTH_NUM"]) == 1)
                    {
                        dateFrom = DateTime.Parse(string.Format("{0}.{1}.{2}", 21, 12, year - 1)); //дата начала
                        dateTo = DateTime.Parse(string.Format("{0}.{1}.{2}", 20, 1, year)); //дата окончания
                    }
                }

                //выводим необходимые данные в Excel
                excel.SetValueStr("C6", generalContractors, false);
                excel.SetValueStr("C7", contractor, false);
                excel.SetValueStr("A8", generalContract, false);
                excel.SetValueStr("J9", contract, false);
                excel.SetValueStr("J10", contractDate, false);
                excel.SetValueStr("A13", "АКТ", false);
                // G15 gets the act's C_MONTH value as it is, while the period dates come from
                // MONTH_NUM.
                excel.SetValueStr("G15", month.ToString(), false);
                excel.SetValueStr("H15", DateTime.Now.ToShortDateString(), false);
                excel.SetValueStr("I15", dateFrom.ToShortDateString(), false);
                excel.SetValueStr("J15", dateTo.ToShortDateString(), false);
                using (ArmActiveEntities dbContext = new ArmActiveEntities())
                {
                    // Reads the first TABLES_SETTINGS row; that table must contain at least one
                    // row, otherwise FirstOrDefault gives null and PRICE_LEVEL throws.
                    TABLES_SETTINGS tablesSetting = dbContext.TABLES_SETTINGS.Select(c => c).FirstOrDefault();
                    excel.SetValueStr("E17", "Сметная стоимость на ед.изм. работы в ценах " + tablesSetting.PRICE_LEVEL + ", руб.", false);
                }


                // Rows above 20 belong to the template header.
                int rowNum = 20; //начальная строка для вставки
                bool SkipMerged = false; //с ячейками слияния не работаем
                string typeObject = string.Empty;
                string kzp = string.Empty;
                string element = string.Empty;
                // Walks the rows of the view's underlying table in that table's order. Headers are
                // written only when a value changes, so rows sharing a type, KZP and element must
                // sit next to each other to stay under one header.
                foreach (DataRow dataRowBody in dataRow.Table.Rows)
                {
                    #region Block where headers dataTable
                    // A header row is written only when the value differs from the one in the
                    // previous row. An empty first value therefore matches the empty start value
                    // and gets no header. A new type resets kzp and element, and a new kzp resets
                    // element, so each section gets its own headers.
                    if (typeObject != dataRowBody["N_TYPE_OBJECT"].ToString())
                    {
                        typeObject = dataRowBody["N_TYPE_OBJECT"].ToString();
                        kzp = element = string.Empty;

                        // The type header merges A to J, the KZP header B to J and the element
                        // header C to J, so the starting column shows the nesting. Each header
                        // takes one row: if the first data row has type T, KZP K and element E,
                        // headers fill rows 20, 21 and 22 and the work lands on 23.
                        excel.SetValueStr("A" + rowNum, dataRowBody["N_TYPE_OBJECT"].ToString(), true);
                        excel.SetMerge("A" + rowNum + ":J" + rowNum, true);
                        excel.SetRGBColor("A" + rowNum + ":J" + rowNum, Color.LightGray);
                        excel.SetHorisontalAlignment("A" + rowNum, Excel.Alignment.Left);

                        ReportUtils.SetBorderInExcel(rowNum, excel, 1, 10, 1);
                        rowNum++;
                    }
                    if (kzp != dataRowBody["KZP"].ToString())
                    {
                        kzp = dataRowBody["KZP"].ToString();
                        element = string.Empty;

                        excel.SetValueStr("B" + rowNum, dataRowBody["KZP"].ToString(), true);
                        excel.SetMerge("B" + rowNum + ":J" + rowNum, true);
                        excel.SetRGBColor("B" + rowNum + ":J" + rowNum, Color.LightGray);
                        excel.SetHorisontalAlignment("B" + rowNum, Excel.Alignment.Left);

                        ReportUtils.SetBorderInExcel(rowNum, excel, 1, 10, 1);
                        rowNum++;
                    }
                    if (element != dataRowBody["N_ELEMENT"].ToString())
                    {
                        element = dataRowBody["N_ELEMENT"].ToString();

                        excel.SetValueStr("C" + rowNum, dataRowBody["N_ELEMENT"].ToString(), true);
                        excel.SetMerge("C" + rowNum + ":J" + rowNum, true);
                        excel.SetRGBColor("C" + rowNum + ":J" + rowNum, Color.LightGray);
                        excel.SetHorisontalAlignment("C" + rowNum, Excel.Alignment.Left);

                        ReportUtils.SetBorderInExcel(rowNum, excel, 1, 10, 1);
                        rowNum++;
                    }
                    #endregion

                    #region Block where works dataTable
                    excel.SetValueStr("A" + rowNum, dataRowBody["NUM_PP"].ToString(), SkipMerged);
                    excel.SetValueStr("B" + rowNum, dataRowBody["CODE"].ToString(), SkipMerged);
                    excel.SetValueStr("C" + rowNum, dataRowBody["N_WORK"].ToString(), SkipMerged);
                    excel.SetValueStr("D" + rowNum, dataRowBody["N_UNIT"].ToString(), SkipMerged);
                    if (!String.IsNullOrEmpty(dataRowBody["COST_WORK_NOW"].ToString()))
                        excel.SetValueDouble("E" + rowNum, Convert.ToDouble(dataRowBody["COST_WORK_NOW"]), SkipMerged);
                    if (!String.IsNullOrEmpty(dataRowBody["VALUE_WORK_SMETA"].ToString()))
                        excel.SetValueDouble("F" + rowNum, Convert.ToDouble(dataRowBody["VALUE_WORK_SMETA"]), SkipMerged);
                    if (!String.IsNullOrEmpty(dataRowBody["VALUE_WORK_FACT"].ToString()))
                        excel.SetValueDouble("G" + rowNum, Convert.ToDouble(dataRowBody["VALUE_WORK_FACT"]), SkipMerged);
                    if (!String.IsNullOrEmpty(dataRowBody["VALUE_PERCENT"].ToString()))
                        excel.SetValueDouble("H" + rowNum, Convert.ToDouble(dataRowBody["VALUE_PERCENT"]), SkipMerged);
                    if (!String.IsNullOrEmpty(dataRowBody["SUM_WORK_SMETA"].ToString()))
                        excel.SetValueDouble("I" + rowNum, Convert.ToDouble(dataRowBody["SUM_WORK_SMETA"]), SkipMerged);
                    if (!String.IsNullOrEmpty(dataRowBody["SUM_WORK_FACT"].ToString()))
                        excel.SetValueDouble("J" + rowNum, Convert.ToDouble(dataRowBody["SUM_WORK_FACT"]), SkipMerged);
                    // Same bands as the grid, but compared as doubles: 0 or a negative value gets
                    // no colour, and 74.9 gets Yellow.
                    if (!string.IsNullOrEmpty(dataRowBody["VALUE_PERCENT"].ToString()))
                        if (Convert.ToDouble(dataRowBody["VALUE_PERCENT"]) > 0 && Convert.ToDouble(dataRowBody["VALUE_PERCENT"]) < 25)
                            excel.SetRGBColor("A" + rowNum + ":J" + rowNum, Color.DarkOrange);
                    if (!string.IsNullOrEmpty(dataRowBody["VALUE_PERCENT"].ToString()))
                        if (Convert.ToDouble(dataRowBody["VALUE_PERCENT"]) >= 25 && Convert.ToDouble(dataRowBody["VALUE_PERCENT"]) < 50)
                            excel.SetRGBColor("A" + rowNum + ":J" + rowNum, Color.Gold);
                    if (!string.IsNullOrEmpty(dataRowBody["VALUE_PERCENT"].ToString()))
                        if (Convert.ToDouble(dataRowBody["VALUE_PERCENT"]) >= 50 && Convert.ToDouble(dataRowBody["VALUE_PERCENT"]) < 75)
                            excel.SetRGBColor("A" + rowNum + ":J" + rowNum, Color.Yellow);
                    if (!string.IsNullOrEmpty(dataRowBody["VALUE_PERCENT"].ToString()))
                        if (Convert.ToDouble(dataRowBody["VALUE_PERCENT"]) >= 75)
                            excel.SetRGBColor("A" + rowNum + ":J" + rowNum, Color.GreenYellow);

                    ReportUtils.SetBorderInExcel(rowNum, excel, 1, 10, 1);

                    rowNum++;
                    #endregion
                }

                // The workbook is closed and disposed before the response is written. excel is set
                // to null so that a later exception does not make the catch close it again.
                excel.SaveDocument(filePath, Excel.XlFileFormat.xlOpenXMLAddIn);
                excel.CloseDocument();
                excel.Dispose();
                excel = null;

                // Records the act, type object and UseOverwork texts as they appear in the combos.
                string parameters = string.Format("Детализация акта приёмки - {0}; {1}; {2};", this.ComboBox_Acts.Text, this.ComboBox_TypeObject.Text, this.ComboBox_UseOverwork.Text);
                // Logs the application id, reportId, user index and the app-relative file path.
                QueriesEntities.AddReportsDetail(SessionManager.GetApplicationId(Page), this.reportId, SessionManager.GetUserIndex(Page), fileDirToReport + "\\" + fileName, parameters);

                // Streams the saved file as a download. In ASP.NET, Response.End raises
                // ThreadAbortException; it passes through the catch and is rethrown, and because
                // excel is already null nothing is closed twice.
                FileInfo FInfo = new FileInfo(filePath);
                Response.Clear();
                Response.AddHeader("Content-Disposition", "attachment; filename=" + fileName);
                Response.AddHeader("Content-Length", FInfo.Length.ToString(CultureInfo.InvariantCulture));
                Response.ContentType = "application/octet-stream";
                Response.WriteFile(FInfo.FullName);
                Response.End();
            }
            catch (Exception)
            {
                // Closes the workbook only when the failure came before it was saved and released.
                if (excel != null)
                {
                    excel.CloseDocument();
                    excel.Dispose();
                }
                throw;
            }
        }


        #region static private filed 'tableResult'
        /// <summary>
        /// Static, so one instance is shared by every request in the application domain.
        /// </summary>
        static DataTable tableResult = new DataTable();
        #endregion

        /// <summary>
        /// Clears the act text and rebinds the act combo, so the act list is reloaded and no act
        /// chosen under the previous contract stays shown.
        /// </summary>
        protected void ComboBox_Contracts_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ComboBox_Acts.Text = string.Empty;
            this.ComboBox_Acts.DataBind();
        }
    }
}
