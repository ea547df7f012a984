/*
 * Builds an Excel technical task sheet with monthly work volumes for one year from a template
 * file. As in the plan report, the first and last D_MONTH rows for the year set the month range
 * and the title names. The query fills a DataTable, and each row goes to one sheet row with
 * monthly values and a total. The method returns an empty string on success, otherwise the query's
 * error text or the exception message.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using ArmSADIS.Classes;
using ArmSADIS.DataModels;
using System.Data.EntityClient;

using MSO.Excel;
using System.Drawing;

namespace ArmSADIS.ModuleOper.Reports
{
    public static class ReportTechTask
    {
        /// <summary>
        /// Unlike the plan report, there is no coefficient check, so the query always runs. The
        /// header always names the contract and the general contractor.
        /// </summary>
        public static string CreateReport_TechTask(string strFileName, string navigateUrl, string userName, int typeObjectId, int generalContractId,
                                                   string genContractName, string genContractorName, int year, string smetaName, int useOverwork)
        {
            Excel document = null;

            try
            {
                int beginMonth = 0;
                int endMonth = 0;
                string nameBeginMonth = string.Empty;
                string nameEndMonth = string.Empty;

                using (ArmActiveEntities db = new ArmActiveEntities())
                {
                    // With no D_MONTH rows for the year, both months stay 0 and the names stay
                    // empty.
                    D_MONTH modelMonthBegin = db.D_MONTH.Where(c => c.YEAR == year).OrderBy(c => c.C_MONTH).FirstOrDefault();
                    D_MONTH modelMonthEnd = db.D_MONTH.Where(c => c.YEAR == year).OrderByDescending(c => c.C_MONTH).FirstOrDefault();

                    if (modelMonthBegin != null && modelMonthEnd != null)
                    {
                        beginMonth = modelMonthBegin.C_MONTH;
                        endMonth = modelMonthEnd.C_MONTH;
                        nameBeginMonth = modelMonthBegin.N_MONTH;
                        nameEndMonth = modelMonthEnd.N_MONTH;
                    }
                }

                string sResult = "";
                DataTable dt = new DataTable();
                // No workbook is opened unless this returns an empty string.
                sResult = QueryesSql.Report_TechTask(typeObjectId, generalContractId, beginMonth, endMonth, navigateUrl, userName, useOverwork, out dt);
                if (string.IsNullOrEmpty(sResult))
                {
                    document = new Excel();
                    document.OpenDocument(strFileName);
                    document.SetValueStr("A1", smetaName, true);
                    if (typeObjectId == 1)
                        document.SetValueStr("A2", "на выполнение нормативных работ по содержанию автомобильных дорог в период " + nameBeginMonth.ToLower()
                                                 + " - " + nameEndMonth.ToLower() + " " + year + " года", true);
                    else
                        document.SetValueStr("A2", "на выполнение нормативных работ по содержанию мостовых сооружений в период " + nameBeginMonth.ToLower()
                                                 + " - " + nameEndMonth.ToLower() + " " + year + " года", true);
                    document.SetValueStr("A3", "по контракту (блоку) - " + genContractName + "; c генподрядчиком - " + genContractorName, true);

                    // Data starts at row 8 of the template.
                    int rowNum = 8;
                    bool flagBorder = false;
                    foreach (DataRow r in dt.Rows)
                    {
                        // ROW_TYPE 0 rows get a light gray fill and ROW_TYPE 1 rows get light
                        // green, and both get the true flag. Any other type keeps the template
                        // formatting.
                        flagBorder = Convert.ToInt32(r["ROW_TYPE"]) == 0 || Convert.ToInt32(r["ROW_TYPE"]) == 1 ? true : false;
                        if (Convert.ToInt32(r["ROW_TYPE"]) == 0)
                            document.SetRGBColor("A" + rowNum + ":P" + rowNum, Color.LightGray);
                        if (Convert.ToInt32(r["ROW_TYPE"]) == 1)
                            document.SetRGBColor("A" + rowNum + ":P" + rowNum, Color.LightGreen);
                        // For these row types, B through P is merged and left-aligned so the work
                        // name in B spans the whole row.
                        if (Convert.ToInt32(r["ROW_TYPE"]) == 0 || Convert.ToInt32(r["ROW_TYPE"]) == 1)
                        {
                            document.SetMerge("B" + rowNum + ":P" + rowNum, true);
                            document.SetHorisontalAlignment("B" + rowNum, Excel.Alignment.Left);
                        }
                        document.SetValueStr("A" + rowNum, r["NUM_PP"].ToString(), flagBorder);
                        document.SetValueStr("B" + rowNum, r["NAME_WORK"].ToString(), flagBorder);
                        document.SetValueStr("C" + rowNum, r["NAME_UNIT"].ToString(), flagBorder);
                        if (!string.IsNullOrEmpty(r["MONTH_1"].ToString()))
                            document.SetValueDouble("D" + rowNum, Convert.ToDouble(r["MONTH_1"]), flagBorder);
                        if (!string.IsNullOrEmpty(r["MONTH_2"].ToString()))
                            document.SetValueDouble("E" + rowNum, Convert.ToDouble(r["MONTH_2"]), flagBorder);
                        if (!string.IsNullOrEmpty(r["MONTH_3"].ToString()))
                            document.SetValueDouble("F" + rowNum, Convert.ToDouble(r["MONTH_3"]), flagBorder);
                        if (!string.IsNullOrEmpty(r["MONTH_4"].ToString()))
                            document.SetValueDouble("G" + rowNum, Convert.ToDouble(r["MONTH_4"]), flagBorder);
                        if (!string.IsNullOrEmpty(r["MONTH_5"].ToString()))
                            document.SetValueDouble("H" + rowNum, Convert.ToDouble(r["MONTH_5"]), flagBorder);
                        if (!string.IsNullOrEmpty(r["MONTH_6"].ToString()))
                            document.SetValueDouble("I" + rowNum, Convert.ToDouble(r["MONTH_6"]), flagBorder);
                        if (!string.IsNullOrEmpty(r["MONTH_7"].ToString()))
                            document.SetValueDouble("J" + rowNum, Convert.ToDouble(r["MONTH_7"]), flagBorder);
                        if (!string.IsNullOrEmpty(r["MONTH_8"].ToString()))
                            document.SetValueDouble("K" + rowNum, Convert.ToDouble(r["MONTH_8"]), flagBorder);
                        if (!string.IsNullOrEmpty(r["MONTH_9"].ToString()))
                            document.SetValueDouble("L" + rowNum, Convert.ToDouble(r["MONTH_9"]), flagBorder);
                        if (!string.IsNullOrEmpty(r["MONTH_10"].ToString()))
                            document.SetValueDouble("M" + rowNum, Convert.ToDouble(r["MONTH_10"]), flagBorder);
                        if (!string.IsNullOrEmpty(r["MONTH_11"].ToString()))
                            document.SetValueDouble("N" + rowNum, Convert.ToDouble(r["MONTH_11"]), flagBorder);
                        if (!string.IsNullOrEmpty(r["MONTH_12"].ToString()))
                            document.SetValueDouble("O" + rowNum, Convert.ToDouble(r["MONTH_12"]), flagBorder);
                        if (!string.IsNullOrEmpty(r["SUM_MONTH"].ToString()))
                            document.SetValueDouble("P" + rowNum, Convert.ToDouble(r["SUM_MONTH"]), flagBorder);
                        // Borders cover columns 1 to 16, which is A through P.
                        ReportUtils.SetBorderInExcel(rowNum, document, 1, 16, 1);
                        rowNum++;
                    }

                    document.SaveDocument(strFileName, Excel.XlFileFormat.xlOpenXMLAddIn);
                    document.CloseDocument();
                    document.Dispose();
                }

                return sResult;
            }
            catch (Exception ex)
            {
                // Closes and disposes the workbook only if it was created, then returns the
                // exception message.
                if (document != null)
                {
                    document.CloseDocument();
                    document.Dispose();
                }
                return ex.Message;
            }
        }
    }
}
