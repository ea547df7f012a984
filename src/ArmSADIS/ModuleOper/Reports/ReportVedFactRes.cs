/*
 * Builds a resource-consumption workbook from an existing Excel file. It looks up the months of
 * calcYear and takes the first and last as the period bounds. It then fills four worksheets in
 * turn with per-month rows from QueryesSql.Report_VedFactRes and saves the file over itself. The
 * connection mode picked from reportId goes to every query, so all data comes from one source.
 * Problems come back as a returned string rather than an exception: an empty string means no error
 * text was produced, and any other text is an error message.
 */
using System;
using System.Web;
using ArmSADIS.Classes;
using System.Data.SqlClient;
using System.Data;
using System.Data.EntityClient;
using MSO.Excel;


namespace ArmSADIS.ModuleOper.Reports
{
    /// <summary>
    /// Stateless holder; the single method creates and releases its own Excel instance on each
    /// call.
    /// </summary>
    public static class ReportVedFactRes
    { 
        /// <summary>
        /// strFileName must point to an existing workbook, since it is opened rather than created;
        /// navigateUrl, userName and reportId are only forwarded to the data query.
        /// </summary>
        public static String CreateReport_VedFactRes(String strFileName, String navigateUrl, String userName, int contractorId, String contractorName, int genContractId, String genContractName, int calcYear, int calcTypeObject, int reportId)
        {
            // Declared outside the try so the catch block can close a document that was opened
            // before the failure.
            MSO.Excel.Excel oExcel = null;
            string result = string.Empty;
            try
            {
                // A reportId of 99 gives DefaultConnection and 100 gives AdapterConnection; the
                // same mode is reused for the month list and all four sheet queries.
                ConnectionMode connectionMode = reportId < 100 ? ConnectionMode.DefaultConnection : ConnectionMode.AdapterConnection;
                DataTable dtMonth;
                // The status from Get_Months goes to CheckIfErrorDB with eaErrorPage before
                // dtMonth is read.
                ExceptionHandler.CheckIfErrorDB(QueriesDataSql.Get_Months(-1, calcYear, out dtMonth, connectionMode), ExceptionAction.eaErrorPage);
                // With no months for the year, no workbook is opened and the method returns the
                // empty initial result.
                if(dtMonth.Rows.Count > 0)
                {
                    // The period comes from row order: the first row is the start and the last row
                    // the end, so with a single row both bounds are the same month.
                    int iMonthBegin = Convert.ToInt32(dtMonth.Rows[0]["C_MONTH"]);
                    int iMonthEnd = Convert.ToInt32(dtMonth.Rows[dtMonth.Rows.Count - 1]["C_MONTH"]);
                    // The N_MONTH texts appear lowercased inside the sheet title.
                    string strMonthBegin = Convert.ToString(dtMonth.Rows[0]["N_MONTH"]);
                    string strMonthEnd = Convert.ToString(dtMonth.Rows[dtMonth.Rows.Count - 1]["N_MONTH"]);
                    
                    DataTable dtRes = new DataTable();

                    oExcel = new MSO.Excel.Excel();
                    oExcel.OpenDocument(strFileName);
                    oExcel.Caption = "Ведомость фактического расходования ресурсов";

                    // The pass number i both selects the worksheet by name and is the first
                    // argument of the query, so sheet 1 gets query kind 1 and so on. Reordering
                    // the names without the kinds would put data on the wrong sheet.
                    for (int i = 1; i <= 4; i++)
                    {
                        if (i == 1) oExcel.OpenWorksheet("Материалы");
                        if (i == 2) oExcel.OpenWorksheet("Механизмы");
                        if (i == 3) oExcel.OpenWorksheet("Рабочие");
                        if (i == 4) oExcel.OpenWorksheet("Машинисты");
                        //получим данные для отчета
                        result = QueryesSql.Report_VedFactRes(i, calcTypeObject, contractorId, genContractId, iMonthBegin, iMonthEnd,
                          navigateUrl, userName, reportId, out dtRes, connectionMode);
                        // result is overwritten on each pass, so a failed query only leaves its
                        // own sheet unfilled, and the value returned is the one from the fourth
                        // pass.
                        if (String.IsNullOrEmpty(result))
                        {
                            //формируем шапку для листа
                            oExcel.SetValueStr("A1", String.Format("Ведомость фактического расходования ресурсов по контракту {0} с подрядчиком {1} в период {2} - {3} {4} года", genContractName, contractorName, strMonthBegin.ToLower(), strMonthEnd.ToLower(), calcYear), true);
                            // Data starts at row 4; rows 2 and 3 keep whatever the opened file
                            // already holds there.
                            int iRow = 4;

                            // Never set to true, so every data cell is written non-bold.
                            bool bold = false;
                            foreach (DataRow dr in dtRes.Rows)
                            {
                                oExcel.SetValueStr("A" + iRow, dr["NAME_RES"].ToString(), bold);
                                oExcel.SetValueStr("B" + iRow, dr["NAME_UNIT"].ToString(), bold);
                                // MONTH_n goes to the column n+2 letters along (MONTH_1 to C,
                                // MONTH_12 to N) and SUM_MONTH to O. An empty or DBNull value,
                                // whose ToString() is "", leaves the cell untouched instead of
                                // writing 0.
                                if (!String.IsNullOrEmpty(dr["MONTH_1"].ToString())) oExcel.SetValueDouble("C" + iRow, Convert.ToDouble(dr["MONTH_1"]), bold);
                                if (!String.IsNullOrEmpty(dr["MONTH_2"].ToString())) oExcel.SetValueDouble("D" + iRow, Convert.ToDouble(dr["MONTH_2"]), bold);
                                if (!String.IsNullOrEmpty(dr["MONTH_3"].ToString())) oExcel.SetValueDouble("E" + iRow, Convert.ToDouble(dr["MONTH_3"]), bold);
                                if (!String.IsNullOrEmpty(dr["MONTH_4"].ToString())) oExcel.SetValueDouble("F" + iRow, Convert.ToDouble(dr["MONTH_4"]), bold);
                                if (!String.IsNullOrEmpty(dr["MONTH_5"].ToString())) oExcel.SetValueDouble("G" + iRow, Convert.ToDouble(dr["MONTH_5"]), bold);
                                if (!String.IsNullOrEmpty(dr["MONTH_6"].ToString())) oExcel.SetValueDouble("H" + iRow, Convert.ToDouble(dr["MONTH_6"]), bold);
                                if (!String.IsNullOrEmpty(dr["MONTH_7"].ToString())) oExcel.SetValueDouble("I" + iRow, Convert.ToDouble(dr["MONTH_7"]), bold);
                                if (!String.IsNullOrEmpty(dr["MONTH_8"].ToString())) oExcel.SetValueDouble("J" + iRow, Convert.ToDouble(dr["MONTH_8"]), bold);
                                if (!String.IsNullOrEmpty(dr["MONTH_9"].ToString())) oExcel.SetValueDouble("K" + iRow, Convert.ToDouble(dr["MONTH_9"]), bold);
                                if (!String.IsNullOrEmpty(dr["MONTH_10"].ToString())) oExcel.SetValueDouble("L" + iRow, Convert.ToDouble(dr["MONTH_10"]), bold);
                                if (!String.IsNullOrEmpty(dr["MONTH_11"].ToString())) oExcel.SetValueDouble("M" + iRow, Convert.ToDouble(dr["MONTH_11"]), bold);
                                if (!String.IsNullOrEmpty(dr["MONTH_12"].ToString())) oExcel.SetValueDouble("N" + iRow, Convert.ToDouble(dr["MONTH_12"]), bold);
                                if (!String.IsNullOrEmpty(dr["SUM_MONTH"].ToString())) oExcel.SetValueDouble("O" + iRow, Convert.ToDouble(dr["SUM_MONTH"]), bold);

                                // The border is drawn for each written row, so the bordered block
                                // grows with the row count of dtRes.
                                ReportUtils.SetBorderInExcel(iRow, oExcel, 1, 15, 1);
                                iRow++;
                            }
                        }
                    }

                    // Saved back to the same path in the xlOpenXMLAddIn format, then closed and
                    // disposed, all inside the success branch.
                    oExcel.SaveDocument(strFileName, Excel.XlFileFormat.xlOpenXMLAddIn);
                    oExcel.CloseDocument();
                    oExcel.Dispose();
                }

                return result;
            }
            catch (Exception ex)
            {
                if (oExcel != null)
                {
                    oExcel.CloseDocument();
                    oExcel.Dispose();
                }
                
                // The exception is swallowed and its message returned, so callers can tell failure
                // from success only by checking for a non-empty string.
                return ex.Message;
            }
        }
    }
}
