/*
 * Fills a four-sheet workbook with the planned monthly need for resources under one contract. It
 * first reads the months of calcYear and passes the first and last month codes as a range to the
 * resource query. Each sheet is then opened by name and filled from its own query: the resource
 * name and unit, up to twelve monthly amounts in columns C to N, and the total in column O. The
 * method returns the last query message, an exception message, or an empty string.
 */
namespace ArmSADIS.ModuleOper.Reports {
    using System;
    using System.Data;
    using ArmSADIS.Classes;
    using MSO.Excel;
    using Tallaza.ArmSADIS.Core;

    public static class ReportVedPlanRes {
        public static string CreateReport_VedPlanRes(string strFileName, string navigateUrl, string userName, int contractorId, string contractorName, int genContractId, string genContractName, int calcYear, int calcTypeObject, int reportId) {
            Excel excel = null;
            string strMessage = string.Empty;
            try {
                // A reportId below 100 selects connection mode 0 and any other value selects mode
                // 1; for example, 99 gives 0 and 100 gives 1.
                ArmSADIS.Classes.ConnectionMode mode = (ArmSADIS.Classes.ConnectionMode) (reportId < 100 ? 0 : 1);
                DataTable dtMonths = null;
                ExceptionHandler.CheckIfErrorDB(ArmSADIS.Classes.QueriesDataSql.Get_Months(-1, calcYear, out dtMonths, mode), ExceptionAction.eaErrorPage);
                // With no months the workbook is never opened and the method returns an empty
                // string.
                if (dtMonths.Rows.Count > 0) {
                    // The first and last rows give the month range, which assumes the query
                    // returns months in order.
                    int firstMonth = Convert.ToInt32(dtMonths.Rows[0]["C_MONTH"]);
                    int lastMonth = Convert.ToInt32(dtMonths.Rows[dtMonths.Rows.Count - 1]["C_MONTH"]);
                    string firstMonthName = Convert.ToString(dtMonths.Rows[0]["N_MONTH"]);
                    string lastMonthName = Convert.ToString(dtMonths.Rows[dtMonths.Rows.Count - 1]["N_MONTH"]);
                    DataTable dtResources = new DataTable();
                    excel = new Excel();
                    excel.OpenDocument(strFileName);
                    excel.Caption = "Ведомость плановой потребности ресурсов";
                    string[] sheetNames = { "Материалы", "Механизмы", "Рабочие", "Машинисты" };
                    string[] monthColumns = { "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N" };
                    // The sheet index (1 to 4) is passed to the query and must match the order of
                    // sheetNames.
                    for (int sheetIndex = 1; sheetIndex <= sheetNames.Length; sheetIndex++) {
                        excel.OpenWorksheet(sheetNames[sheetIndex - 1]);
                        strMessage = QueryesSql.Report_VedPlanRes(sheetIndex, calcTypeObject, contractorId, genContractId, firstMonth, lastMonth, navigateUrl, userName, reportId, out dtResources, mode);
                        // strMessage is overwritten for each sheet, so a failed sheet is left
                        // blank, the loop goes on, and the returned value comes from the last
                        // sheet's query.
                        if (string.IsNullOrEmpty(strMessage)) {
                            excel.SetValueStr("A1", string.Format("Ведомость плановой потребности ресурсов по контракту {0} с подрядчиком {1} в период {2} - {3} {4} года", new object[] { genContractName, contractorName, firstMonthName.ToLower(), lastMonthName.ToLower(), calcYear }), true);
                            // Data starts on row 4, below the title in A1 and the template's
                            // header rows.
                            int rowIndex = 4;
                            bool bBold = false;
                            foreach (DataRow row in dtResources.Rows) {
                                excel.SetValueStr("A" + rowIndex, row["NAME_RES"].ToString(), bBold);
                                excel.SetValueStr("B" + rowIndex, row["NAME_UNIT"].ToString(), bBold);
                                for (int month = 1; month <= monthColumns.Length; month++) {
                                    string monthField = "MONTH_" + month;
                                    if (!string.IsNullOrEmpty(row[monthField].ToString())) {
                                        excel.SetValueDouble(monthColumns[month - 1] + rowIndex, Convert.ToDouble(row[monthField]), bBold);
                                    }
                                }
                                if (!string.IsNullOrEmpty(row["SUM_MONTH"].ToString())) {
                                    excel.SetValueDouble("O" + rowIndex, Convert.ToDouble(row["SUM_MONTH"]), bBold);
                                }
                                // Borders columns 1 to 15, which is A to O, on each written row.
                                ReportUtils.SetBorderInExcel(rowIndex, excel, 1, 15, 1);
                                rowIndex++;
                            }
                        }
                    }
                    excel.SaveDocument(strFileName, Excel.XlFileFormat.xlOpenXMLAddIn);
                    excel.CloseDocument();
                    excel.Dispose();
                }
                return strMessage;
            } catch (Exception exception) {
                // Closes the workbook if it was opened, then returns the exception text.
                if (excel != null) {
                    excel.CloseDocument();
                    excel.Dispose();
                }
                return exception.Message;
            }
        }
    }
}
