/*
 * Builds an Excel sheet of planned work volumes for one year from a template file. The first and
 * last D_MONTH rows for the year give the month range and the month names for the title. The query
 * fills a DataTable, and the sheet is written, saved and closed only when the query returns no
 * error text. The method always returns a string: empty on success, otherwise the query's error
 * text or the exception message. It never throws to the caller.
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
    public static class ReportPlanWorks
    {
        /// <summary>
        /// Opens strFileName as a template, writes it and saves it back to the same path. A
        /// regionCoefSalary of -1 skips all work and returns "", so no file is written.
        /// useSelectObject and useOverwork are compared with 1 to choose the header text, and they
        /// are also passed to the query.
        /// </summary>
        public static string CreateReport_PlanWorks(string strFileName, string navigateUrl, string userName, int typeObjectId, int generalContractId, double regionCoefSalary,
                                                string genContractName, string genContractorName, int year, string smetaName, int useOverwork, int useSelectObject)
        {
            // Declared outside the try so the catch can close and dispose a document that was
            // opened before a failure.
            Excel document = null;

            try
            {
                int beginMonth = 0;
                int endMonth = 0;
                string nameBeginMonth = string.Empty;
                string nameEndMonth = string.Empty;

                // The lowest and highest C_MONTH stored for the year become the range. For
                // example, rows for months 1 to 12 give beginMonth 1 and endMonth 12. If the year
                // has no rows, both stay 0 and the names stay empty, and those values still go to
                // the query and the title.
                using (ArmActiveEntities db = new ArmActiveEntities())
                {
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
                if (regionCoefSalary != -1)
                {
                    dt = new DataTable();
                    // The query returns an empty string on success and fills dt through the out
                    // parameter. Any non-empty text is passed straight back to the caller, and no
                    // workbook is opened.
                    sResult = QueryesSql.Report_PlanWorks(typeObjectId, generalContractId, regionCoefSalary, useOverwork, useSelectObject, beginMonth, endMonth,
                                                          navigateUrl, userName, out dt);
                    if (string.IsNullOrEmpty(sResult))
                    {
                        document = new Excel();
                        document.OpenDocument(strFileName);
                        // A typeObjectId of 1 selects the title for roads, and any other value
                        // selects the title for bridge structures.
                        if (typeObjectId == 1)
                            document.SetValueStr("A2", "Ведомость плановых объемов работ по нормативному содержанию автомобильных дорог на период " + nameBeginMonth.ToLower()
                                                     + " - " + nameEndMonth.ToLower() + " " + year + " года", true);
                        else
                            document.SetValueStr("A2", "Ведомость плановых объемов работ по нормативному содержанию мостовых сооружений на период " + nameBeginMonth.ToLower()
                                                     + " - " + nameEndMonth.ToLower() + " " + year + " года", true);

                        if (useSelectObject == 1)
                            document.SetValueStr("A3", "по контракту (блоку) - " + genContractName + "; c генподрядчиком - " + genContractorName, true);
                        else
                            document.SetValueStr("A3", "(по произвольному набору объектов)", true);

                        string strAddString = string.Empty;
                        if (useOverwork == 1) strAddString = "с учётом свехнормативных работ"; else strAddString = "без учёта свехнормативных работ";

                        // The value shown is the passed coefficient plus one, so a
                        // regionCoefSalary of 0.3 prints as 1.3.
                        document.SetValueStr("A5", "(для объектов в районах с коэффициентом надбавки к зарплате Кзп - " + Convert.ToDouble(regionCoefSalary + 1) + "; " + strAddString + ")", true);

                        // Data starts at row 11, below the template's header rows, and each
                        // DataRow takes one sheet row.
                        int rowNum = 11;
                        bool flagBorder = false;
                        foreach (DataRow r in dt.Rows)
                        {
                            // Only ROW_TYPE 0 rows get the true flag on every value and a light
                            // green fill across A:AO.
                            flagBorder = Convert.ToInt32(r["ROW_TYPE"]) == 0 ? true : false;
                            if (Convert.ToInt32(r["ROW_TYPE"]) == 0)
                                document.SetRGBColor("A"+ rowNum + ":AO"+ rowNum, Color.LightGreen);
                            document.SetValueStr("A" + rowNum, r["NUM_PP"].ToString(), flagBorder);
                            document.SetValueStr("B" + rowNum, r["NAME_WORK"].ToString(), flagBorder);
                            document.SetValueStr("C" + rowNum, r["NAME_UNIT"].ToString(), flagBorder);
                            if (!string.IsNullOrEmpty(r["COEF_VALUE_WORK"].ToString())) document.SetValueDouble("D" + rowNum, Convert.ToDouble(r["COEF_VALUE_WORK"]), flagBorder);
                            // Columns E through AN hold 18 pairs of CICLIC_MONTH and COUNT_VALUE.
                            // The suffixes follow the order written here, not numeric order, so
                            // any change must match the template's column headings.
                            if (!string.IsNullOrEmpty(r["CICLIC_MONTH16"].ToString())) document.SetValueDouble("E" + rowNum, Convert.ToDouble(r["CICLIC_MONTH16"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["COUNT_VALUE16"].ToString())) document.SetValueDouble("F" + rowNum, Convert.ToDouble(r["COUNT_VALUE16"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["CICLIC_MONTH11"].ToString())) document.SetValueDouble("G" + rowNum, Convert.ToDouble(r["CICLIC_MONTH11"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["COUNT_VALUE11"].ToString())) document.SetValueDouble("H" + rowNum, Convert.ToDouble(r["COUNT_VALUE11"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["CICLIC_MONTH12"].ToString())) document.SetValueDouble("I" + rowNum, Convert.ToDouble(r["CICLIC_MONTH12"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["COUNT_VALUE12"].ToString())) document.SetValueDouble("J" + rowNum, Convert.ToDouble(r["COUNT_VALUE12"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["CICLIC_MONTH13"].ToString())) document.SetValueDouble("K" + rowNum, Convert.ToDouble(r["CICLIC_MONTH13"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["COUNT_VALUE13"].ToString())) document.SetValueDouble("L" + rowNum, Convert.ToDouble(r["COUNT_VALUE13"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["CICLIC_MONTH14"].ToString())) document.SetValueDouble("M" + rowNum, Convert.ToDouble(r["CICLIC_MONTH14"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["COUNT_VALUE14"].ToString())) document.SetValueDouble("N" + rowNum, Convert.ToDouble(r["COUNT_VALUE14"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["CICLIC_MONTH15"].ToString())) document.SetValueDouble("O" + rowNum, Convert.ToDouble(r["CICLIC_MONTH15"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["COUNT_VALUE15"].ToString())) document.SetValueDouble("P" + rowNum, Convert.ToDouble(r["COUNT_VALUE15"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["CICLIC_MONTH26"].ToString())) document.SetValueDouble("Q" + rowNum, Convert.ToDouble(r["CICLIC_MONTH26"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["COUNT_VALUE26"].ToString())) document.SetValueDouble("R" + rowNum, Convert.ToDouble(r["COUNT_VALUE26"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["CICLIC_MONTH21"].ToString())) document.SetValueDouble("S" + rowNum, Convert.ToDouble(r["CICLIC_MONTH21"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["COUNT_VALUE21"].ToString())) document.SetValueDouble("T" + rowNum, Convert.ToDouble(r["COUNT_VALUE21"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["CICLIC_MONTH22"].ToString())) document.SetValueDouble("U" + rowNum, Convert.ToDouble(r["CICLIC_MONTH22"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["COUNT_VALUE22"].ToString())) document.SetValueDouble("V" + rowNum, Convert.ToDouble(r["COUNT_VALUE22"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["CICLIC_MONTH23"].ToString())) document.SetValueDouble("W" + rowNum, Convert.ToDouble(r["CICLIC_MONTH23"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["COUNT_VALUE23"].ToString())) document.SetValueDouble("X" + rowNum, Convert.ToDouble(r["COUNT_VALUE23"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["CICLIC_MONTH24"].ToString())) document.SetValueDouble("Y" + rowNum, Convert.ToDouble(r["CICLIC_MONTH24"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["COUNT_VALUE24"].ToString())) document.SetValueDouble("Z" + rowNum, Convert.ToDouble(r["COUNT_VALUE24"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["CICLIC_MONTH25"].ToString())) document.SetValueDouble("AA" + rowNum, Convert.ToDouble(r["CICLIC_MONTH25"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["COUNT_VALUE25"].ToString())) document.SetValueDouble("AB" + rowNum, Convert.ToDouble(r["COUNT_VALUE25"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["CICLIC_MONTH36"].ToString())) document.SetValueDouble("AC" + rowNum, Convert.ToDouble(r["CICLIC_MONTH36"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["COUNT_VALUE36"].ToString())) document.SetValueDouble("AD" + rowNum, Convert.ToDouble(r["COUNT_VALUE36"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["CICLIC_MONTH31"].ToString())) document.SetValueDouble("AE" + rowNum, Convert.ToDouble(r["CICLIC_MONTH31"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["COUNT_VALUE31"].ToString())) document.SetValueDouble("AF" + rowNum, Convert.ToDouble(r["COUNT_VALUE31"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["CICLIC_MONTH32"].ToString())) document.SetValueDouble("AG" + rowNum, Convert.ToDouble(r["CICLIC_MONTH32"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["COUNT_VALUE32"].ToString())) document.SetValueDouble("AH" + rowNum, Convert.ToDouble(r["COUNT_VALUE32"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["CICLIC_MONTH33"].ToString())) document.SetValueDouble("AI" + rowNum, Convert.ToDouble(r["CICLIC_MONTH33"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["COUNT_VALUE33"].ToString())) document.SetValueDouble("AJ" + rowNum, Convert.ToDouble(r["COUNT_VALUE33"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["CICLIC_MONTH34"].ToString())) document.SetValueDouble("AK" + rowNum, Convert.ToDouble(r["CICLIC_MONTH34"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["COUNT_VALUE34"].ToString())) document.SetValueDouble("AL" + rowNum, Convert.ToDouble(r["COUNT_VALUE34"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["CICLIC_MONTH35"].ToString())) document.SetValueDouble("AM" + rowNum, Convert.ToDouble(r["CICLIC_MONTH35"]), flagBorder);
                            if (!string.IsNullOrEmpty(r["COUNT_VALUE35"].ToString())) document.SetValueDouble("AN" + rowNum, Convert.ToDouble(r["COUNT_VALUE35"]), flagBorder);
                            // AO is column 41, the last column of the fill range and of the border
                            // call below.
                            if (!string.IsNullOrEmpty(r["ITOGO_COUNT_VALUE"].ToString())) document.SetValueDouble("AO" + rowNum, Convert.ToDouble(r["ITOGO_COUNT_VALUE"]), flagBorder);
                            // Borders cover columns 1 to 41 of the current row, matching A through
                            // AO.
                            ReportUtils.SetBorderInExcel(rowNum, document, 1, 41, 1);
                            rowNum++;
                        }

                        // The document is saved over the template path before it is closed and
                        // disposed.
                        document.SaveDocument(strFileName, Excel.XlFileFormat.xlOpenXMLAddIn);
                        document.CloseDocument();
                        document.Dispose();
                    }
                }

                return sResult;
            }
            catch (Exception ex)
            {
                // Closes and disposes the workbook only if it was created, then turns the
                // exception into the returned text.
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
