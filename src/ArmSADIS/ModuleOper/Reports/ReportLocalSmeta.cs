/*
 * Builds the local estimate workbook. It looks up the first and last month recorded for the
 * requested year and asks QueryesSql.Report_LocalSmeta for the estimate rows over that month
 * range. When the query returns no error text, it opens the Excel template at strFileName, fills
 * the header cells A1–A4 and H5, writes one sheet row per data row starting at row 10, and saves
 * over the same file. Errors come back as strings rather than exceptions: an empty result means
 * success, otherwise the query message or the caught exception message is returned.
 */
using MSO.Excel;
using ArmSADIS.Classes;
using ArmSADIS.DataModels;
using System;
using System.Data;
using System.Linq;

namespace ArmSADIS.ModuleOper.Reports
{
    public static class ReportLocalSmeta
    {

        //Локальная смета
        public static string CreateReport_LocalSmeta(string strFileName, string navigateUrl, string userName, int typeObjectId, int generalContractId,
                                                     double regionCoefSalary, string genContractName, string genContractorName, int year, string smetaName,
                                                     int useOverwork, int useSelectObject)
        {
            // Declared outside the try so the catch block can close and release the workbook if
            // anything fails after it is opened.
            Excel workSheet = null;

            try
            {
                D_MONTH start_month = new D_MONTH();
                // Month codes stay 0 and month names stay empty when the year has no D_MONTH rows,
                // so the query then runs with a 0–0 range and the A2 period text has blank month
                // names.
                int startCondition = 0;
                int endCondition = 0;
                string start_monthText = string.Empty;
                string end_monthText = string.Empty;

                using (ArmActiveEntities dbm = new ArmActiveEntities())
                {
                    // The lowest and highest C_MONTH for the year give the period bounds, and
                    // N_MONTH supplies their display names.
                    D_MONTH startMonthIdQ = dbm.D_MONTH.Where(c => c.YEAR == year).OrderBy(c => c.C_MONTH).FirstOrDefault();
                    D_MONTH endMonthIdQ = dbm.D_MONTH.Where(c => c.YEAR == year).OrderByDescending(c => c.C_MONTH).FirstOrDefault();

                    if (startMonthIdQ != null && endMonthIdQ != null)
                    {
                        startCondition = startMonthIdQ.C_MONTH;
                        endCondition   = endMonthIdQ.C_MONTH;
                        start_monthText = startMonthIdQ.N_MONTH;
                        end_monthText = endMonthIdQ.N_MONTH;
                    }
                }

                string strResult = "";
                DataTable dt = new DataTable();
                // A coefficient of -1 returns the empty strResult without running the query or
                // opening or writing the file.
                if (regionCoefSalary != -1)
                {
                    // The query reports failure through its return string and fills dt through the
                    // out parameter; only an empty string lets the sheet be built.
                    strResult = QueryesSql.Report_LocalSmeta(typeObjectId, generalContractId, regionCoefSalary, useOverwork, useSelectObject,
                                                             startCondition, endCondition, navigateUrl, userName, out dt);
                    if (string.IsNullOrEmpty(strResult))
                    {
                        workSheet = new Excel();
                        workSheet.OpenDocument(strFileName);
                        workSheet.SetValueStr("A1", smetaName, true);
                        // typeObjectId 1 selects the roads wording for the period line, and any
                        // other value selects the bridges wording. Month names are lower-cased, so
                        // N_MONTH values "Январь" and "Декабрь" give "январь - декабрь", followed
                        // by the year and "года".
                        if (typeObjectId == 1)
                            workSheet.SetValueStr("A2", "на выполнение нормативных работ по содержанию автомобильных дорог в период " + start_monthText.ToLower() + " - " + end_monthText.ToLower() + " " + year + " года", true);
                        else
                            workSheet.SetValueStr("A2", "на выполнение нормативных работ по содержанию мостовых сооружений в период " + start_monthText.ToLower() + " - " + end_monthText.ToLower() + " " + year + " года", true);
                        if (useSelectObject == 0) // 0 = the objects chosen on OperReportByObjects, as in the other statements
                        {
                            workSheet.SetValueStr("A3", "(по произвольному набору объектов)", true);
                        }
                        else
                        {
                            workSheet.SetValueStr("A3", "по контракту (блоку) - " + genContractName + "; c генподрядчиком - " + genContractorName, true);
                        }
                        string useOverworkText = string.Empty;
                        if (useOverwork == 1) useOverworkText = "с учётом свехнормативных работ"; else useOverworkText = "без учёта свехнормативных работ";
                        workSheet.SetValueStr("A4", "(для объектов в районах с коэффициентом надбавки к зарплате Кзп - " +
                                              regionCoefSalary + "; " + useOverworkText + ")", true);

                        // Вывод уровеня цен
                        TABLES_SETTINGS set = new TABLES_SETTINGS();
                        using (ArmActiveEntities dbm = new ArmActiveEntities())
                        {
                            // Only the first TABLES_SETTINGS row is read, and its PRICE_LEVEL is
                            // shown in H5.
                            set = dbm.TABLES_SETTINGS.Select(c => c).FirstOrDefault();
                            workSheet.SetValueStr("H5", "В ценах - " + set.PRICE_LEVEL, true);
                        }

                        // Data rows start at sheet row 10, below the template header block; each
                        // DataRow advances iRow by one.
                        int iRow = 10;
                        bool is_bold = false;
                        foreach (DataRow row in dt.Rows)
                        {
                            // ROW_TYPE codes 1, 2, 4 and 5 are written in bold. Codes 1, 5 and 6
                            // get a light-green fill across A:H. Codes 5 and 6 also merge B:D and
                            // align it left, so their code text spans the code, name and unit
                            // columns.
                            is_bold = (Convert.ToInt32(row["ROW_TYPE"]) == 1 || Convert.ToInt32(row["ROW_TYPE"]) == 2 || Convert.ToInt32(row["ROW_TYPE"]) == 4 || Convert.ToInt32(row["ROW_TYPE"]) == 5) ? true : false;
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 1)
                                workSheet.SetRGBColor("A" + iRow + ":H" + iRow, System.Drawing.Color.LightGreen);
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 5 || Convert.ToInt32(row["ROW_TYPE"]) == 6)
                            {
                                workSheet.SetMerge("B" + iRow + ":D" + iRow, true);
                                workSheet.SetRGBColor("A" + iRow + ":H" + iRow, System.Drawing.Color.LightGreen);
                                workSheet.SetHorisontalAlignment("B" + iRow, Excel.Alignment.Left);
                            }
                            workSheet.SetValueStr("A" + iRow, row["NUM_PP"].ToString(), is_bold);
                            workSheet.SetValueStr("B" + iRow, row["CODE"].ToString(), is_bold);
                            workSheet.SetValueStr("C" + iRow, row["NAME_RES"].ToString(), is_bold);
                            workSheet.SetValueStr("D" + iRow, row["NAME_UNIT"].ToString(), is_bold);
                            if (!string.IsNullOrEmpty(row["COUNT_RES"].ToString()))
                                workSheet.SetValueDouble("E" + iRow, Convert.ToDouble(row["COUNT_RES"]), is_bold);
                            if (!string.IsNullOrEmpty(row["COST_RES"].ToString()))
                                workSheet.SetValueDouble("F" + iRow, Convert.ToDouble(row["COST_RES"]), is_bold);
                            if (!string.IsNullOrEmpty(row["VALUE_RES"].ToString()))
                                workSheet.SetValueDouble("G" + iRow, Convert.ToDouble(row["VALUE_RES"]), is_bold);
                            if (!string.IsNullOrEmpty(row["COSTALL_RES"].ToString()))
                                workSheet.SetValueDouble("H" + iRow, Convert.ToDouble(row["COSTALL_RES"]), is_bold);
                            // Borders are drawn on each row as it is written, so the bordered area
                            // grows with the number of rows in dt.
                            ReportUtils.SetBorderInExcel(iRow, workSheet, 1, 8, 1);
                            iRow++;
                        }
                        // The filled workbook is saved back to strFileName, replacing the template
                        // file opened above, and is then closed and disposed.
                        workSheet.SaveDocument(strFileName, Excel.XlFileFormat.xlOpenXMLAddIn);
                        workSheet.CloseDocument();
                        workSheet.Dispose();
                    }
                }
                return strResult;
            }
            catch (Exception exp)
            {
                // workSheet is still null when the failure happens before the template is opened,
                // so only an opened workbook is closed.
                if (workSheet != null)
                {
                    workSheet.CloseDocument();
                    workSheet.Dispose();
                }
                // The exception message comes back through the same string return as query errors,
                // so both arrive as plain non-empty strings.
                return exp.Message;
            }
        }
    }
}
