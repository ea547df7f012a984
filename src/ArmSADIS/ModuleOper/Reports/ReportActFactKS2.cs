/*
 * Fills an Excel act template of completed works (form KS-2) for one contract and month, saves it
 * under the same file name and returns an error text, where an empty string means success. The
 * month row is looked up first and gives the reporting period; the act rows from
 * QueryesSql.Report_ActFactKS2 are then written from sheet row 20 down, each styled by its
 * ROW_TYPE, and a fixed footer follows them. The same Excel instance is used from opening to
 * saving, and the catch block closes it if any step throws.
 */
#region Using directives

using System;
using System.Data;
using System.Drawing;
using System.Linq;
using ArmSADIS.Classes;
using ArmSADIS.DataModels;
using MSO.Excel;
using Tallaza.Core;


#endregion

namespace ArmSADIS.ModuleOper.Reports
{
    public static class ReportActFactKS2
    {
        public static string CreateReport_ActFactKS2(string strFileName, string navigateUrl, string userName, int contractorId, string contractorName,
           int generalContractId, string genContractName, string genContractorName,  string numberContract, string dateContract, 
            int calcYear, int calcMonth, int calcTypeObject, int actId, string periodBegin, string periodEnd, string dateAct, int reportId)
        {
            Excel xls = null;
            string strErr = string.Empty;
            try
            {               
                // Report ids below 100 read from the demo connection and all others from the work
                // connection; the same mode is passed to both queries.
                ConnectionMode reportMode = reportId < 100 ? ConnectionMode.demo : ConnectionMode.work;              
                
                DataTable table;
                // A database error here goes to ExceptionHandler with the error-page action rather
                // than into strErr.
                ExceptionHandler.CheckIfErrorDB(QueriesDataSql.Get_Months(calcMonth, -1, out table, reportMode), ExceptionAction.eaErrorPage);
                int calcMonthReport = calcMonth;
                // When the month lookup returns no rows, or actId is -1, no query runs, the
                // template is left untouched and the empty strErr is returned as success.
                if (table.Rows.Count > 0 && actId != -1)
                {
                    // The period runs from the 21st of the previous month to the 20th of the month
                    // in MONTH_NUM, so MONTH_NUM 3 in 2024 gives 21.2.2024 to 20.3.2024, and the
                    // caller's periodBegin and periodEnd are replaced.
                    if (Convert.ToInt32(table.Rows[0]["MONTH_NUM"]) != 1)
                    {
                        periodBegin = DateTime.Parse(string.Format("{0}.{1}.{2}", 21, Convert.ToInt32(table.Rows[0]["MONTH_NUM"]) - 1, calcYear))
                            .ToShortDateString();
                        periodEnd = DateTime.Parse(string.Format("{0}.{1}.{2}", 20, Convert.ToInt32(table.Rows[0]["MONTH_NUM"]), calcYear))
                            .ToShortDateString();
                    }
                    // January needs its own case because its previous month is in the previous
                    // year, so MONTH_NUM 1 in 2024 gives 21.12.2023 to 20.1.2024.
                    if (Convert.ToInt32(table.Rows[0]["MONTH_NUM"]) == 1)
                    {
                        periodBegin = DateTime.Parse(string.Format("{0}.{1}.{2}", 21, 12, calcYear - 1)).ToShortDateString();
                        periodEnd = DateTime.Parse(string.Format("{0}.{1}.{2}", 20, 1, calcYear)).ToShortDateString();
                    }
                    DataTable actTable = new DataTable();
                    // calcMonth is passed for both month arguments, so the query covers a single
                    // month.
                    strErr = QueryesSql.Report_ActFactKS2(calcTypeObject, actId, generalContractId, calcMonth, calcMonth, navigateUrl,
                                                          userName, reportId, out actTable, reportMode);

                    // The workbook is only opened and written when the act query reports no error;
                    // otherwise its error text is returned unchanged.
                    if (string.IsNullOrEmpty(strErr))
                    {
                        xls = new Excel();
                        xls.OpenDocument(strFileName);
                        // Header cells of the template get the contractor, contract and period
                        // details, while D15 takes the month number as passed in, not MONTH_NUM.
                        xls.SetValueStr("C6", genContractorName, false);
                        xls.SetValueStr("C7", contractorName, false);
                        xls.SetValueStr("A8", genContractName, false);
                        xls.SetValueStr("G9", numberContract, false);
                        xls.SetValueStr("G10", dateContract, false);
                        xls.SetValueStr("D15", calcMonthReport.ToString(), false);
                        xls.SetValueStr("E15", dateAct, false);
                        xls.SetValueStr("F15", periodBegin, false);
                        xls.SetValueStr("G15", periodEnd, false);
                        if(actId==-1)
                        xls.SetValueStr("A13", "СВОДНЫЙ АКТ", false);
                        else
                        xls.SetValueStr("A13", "АКТ", false);

                        using (var context = new ArmActiveEntities())
                        {
                            // Only the first TABLES_SETTINGS row is read for the price level; if
                            // the table is empty, setting is null, and the exception ends in the
                            // catch block, which returns its message.
                            var setting =
                                context.TABLES_SETTINGS.Select(
                                    c => c).FirstOrDefault();
                            xls.SetValueStr("E17", "Сметная стоимость на ед.изм. работы в ценах " + setting.PRICE_LEVEL + ", руб.", false);
                            xls.SetValueStr("G17", "Итого стоимость в ценах  " + setting.PRICE_LEVEL, false);
                        }

                        // Act rows start at sheet row 20, and iExRow always points at the next
                        // free row.
                        int iExRow = 20;
                        bool isNotZeroRow = false;
                        foreach (DataRow row in actTable.Rows)
                        {
                            // Types 0, 1, 2, 4, 5, 6, 7 and 9 set the flag passed to every value
                            // write of the row, while types 3, 8 and any others clear it.
                            isNotZeroRow = Convert.ToInt32(row["ROW_TYPE"]) == 0 || Convert.ToInt32(row["ROW_TYPE"]) == 1
                                || Convert.ToInt32(row["ROW_TYPE"]) == 2 || Convert.ToInt32(row["ROW_TYPE"]) == 4
                                || Convert.ToInt32(row["ROW_TYPE"]) == 5 || Convert.ToInt32(row["ROW_TYPE"]) == 6
                                || Convert.ToInt32(row["ROW_TYPE"]) == 7 || Convert.ToInt32(row["ROW_TYPE"]) == 9; 

                            // Fill colour depends on the row type across columns A to G, with
                            // types 1 and 7 sharing light green and types 3, 8 and 9 left
                            // unfilled.
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 0)
                                xls.SetRGBColor("A" + iExRow + ":G" + iExRow, Color.LightYellow);
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 1)
                                xls.SetRGBColor("A" + iExRow + ":G" + iExRow, Color.LightGreen);
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 2)
                                xls.SetRGBColor("A" + iExRow + ":G" + iExRow, Color.LightGray);
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 4)
                                xls.SetRGBColor("A" + iExRow + ":G" + iExRow, Color.LightSalmon);
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 5)
                                xls.SetRGBColor("A" + iExRow + ":G" + iExRow, Color.LightSkyBlue);
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 6)
                                xls.SetRGBColor("A" + iExRow + ":G" + iExRow, Color.Yellow);
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 7)
                                xls.SetRGBColor("A" + iExRow + ":G" + iExRow, Color.LightGreen);
                           
                            // Each row type merges a different span, leaving the cells to its left
                            // free for the number and code, and the first merged cell is
                            // left-aligned.
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 0)
                            {
                                xls.SetMerge("B" + iExRow + ":G" + iExRow, true);
                                xls.SetHorisontalAlignment("B" + iExRow, Excel.Alignment.Left);
                            }
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 1)
                            {
                                xls.SetMerge("A" + iExRow + ":G" + iExRow, true);
                                xls.SetHorisontalAlignment("A" + iExRow, Excel.Alignment.Left);
                            }
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 2)
                            {
                                xls.SetMerge("C" + iExRow + ":G" + iExRow, true);
                                xls.SetHorisontalAlignment("C" + iExRow, Excel.Alignment.Left);
                            }

                            if (Convert.ToInt32(row["ROW_TYPE"]) == 4 || Convert.ToInt32(row["ROW_TYPE"]) == 5 ||
                                Convert.ToInt32(row["ROW_TYPE"]) == 7)
                            {
                                xls.SetMerge("B" + iExRow + ":F" + iExRow, true);
                                xls.SetHorisontalAlignment("B" + iExRow, Excel.Alignment.Left);
                            }
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 6)
                            {
                                xls.SetMerge("A" + iExRow + ":F" + iExRow, true);
                                xls.SetHorisontalAlignment("A" + iExRow, Excel.Alignment.Left);
                            }
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 8)
                            {
                                xls.SetMerge("B" + iExRow + ":C" + iExRow, true);
                                xls.SetHorisontalAlignment("B" + iExRow, Excel.Alignment.Left);
                            }
                            // All seven columns are written whatever the merge, so text in a
                            // merged span lands only in the first cell that remains visible.
                            xls.SetValueStr("A" + iExRow, row["NUM_PP"].ToString(), isNotZeroRow);
                            xls.SetValueStr("B" + iExRow, row["CODE"].ToString(), isNotZeroRow);
                            xls.SetValueStr("C" + iExRow, row["NAME_WORK"].ToString(), isNotZeroRow);
                            xls.SetValueStr("D" + iExRow, row["NAME_UNIT"].ToString(), isNotZeroRow);
                            if (!string.IsNullOrEmpty(row["COST_WORK_NOW"].ToString()))
                                xls.SetValueDouble("E" + iExRow, Convert.ToDouble(row["COST_WORK_NOW"]), isNotZeroRow);
                            if (!string.IsNullOrEmpty(row["VALUE_WORK"].ToString()))
                                xls.SetValueDouble("F" + iExRow, Convert.ToDouble(row["VALUE_WORK"]), isNotZeroRow);
                            if (!string.IsNullOrEmpty(row["SUM_WORK"].ToString()))
                                xls.SetValueDouble("G" + iExRow, Convert.ToDouble(row["SUM_WORK"]), isNotZeroRow);


                            // Borders are applied row by row before the counter moves on.
                            ReportUtils.SetBorderInExcel(iExRow, xls, 1, 7, 1);
                            iExRow++;
                        }
                        // After the loop iExRow is one past the last act row, and the extra two
                        // leave a gap, so three act rows (20 to 22) give 25 here and a footer on
                        // rows 26 to 34.
                        iExRow += 2;
                        xls.SetValueStr(string.Format("B{0}", iExRow + 1), "Прилагается:", false);
                         xls.SetValueStr(string.Format("B{0}", iExRow + 2), "1. Ведомость объемов и адресов фактически выполненных работ", false);
                         xls.SetValueStr(string.Format("B{0}", iExRow + 3), "2. Акт оценки уровня содержания", false);
                         xls.SetValueStr(string.Format("B{0}", iExRow + 4), "3. Расчет стоимости плановых сверхнормативных работ (при наличии их выполнения)", false);
                         xls.SetValueStr(string.Format("B{0}", iExRow + 5), "4. Расчет стоимости сверхплановых сверхнормативных работ (при наличии их выполнения)", false);
                         xls.SetValueStr(string.Format("B{0}", iExRow + 6), "", false);
                         xls.SetValueStr(string.Format("B{0}", iExRow + 7), "Представитель Подрядчика: __________________________", false);
                         xls.SetValueStr(string.Format("B{0}", iExRow + 8), "", false);
                         xls.SetValueStr(string.Format("B{0}", iExRow + 9), "Представитель Заказчика: __________________________", false);
                        // The nine footer rows are merged from B to F and left-aligned, which
                        // matches the nine cells written above.
                        for (int i = iExRow + 1; i <= iExRow + 9; i++)
                        {
                            xls.SetMerge(string.Format("B{0}:F{0}", i),  true);
                            xls.SetHorisontalAlignment(string.Format("B{0}", i), Excel.Alignment.Left);
                        }
                        // The document is saved over the template path in the OpenXML add-in
                        // format that the Excel wrapper names.
                        xls.SaveDocument(strFileName, Excel.XlFileFormat.xlOpenXMLAddIn);
                        xls.CloseDocument();
                        xls.Dispose();
                        // Clearing xls keeps the catch block from closing a document that is
                        // already disposed.
                        xls = null;
                    }
                    
                }
                return strErr;
            }
            catch (Exception ex)
            {
                // An exception after the workbook opened leaves it open, so it is closed and
                // disposed here before the message is returned as the error text.
                if (xls != null)
                {
                    xls.CloseDocument();
                    xls.Dispose();
                }

                return ex.Message;
            }
        }

    }
}
