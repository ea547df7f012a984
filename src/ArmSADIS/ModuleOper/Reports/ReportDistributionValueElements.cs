/*
 * Builds an Excel report of element quantities per contractor from the rows returned by
 * QueryesSql.Report_DistributionValueElements, writing into the workbook at strFileName. A first
 * pass over the rows writes one header column per element number (name and unit) and finds the
 * highest element number. A second pass writes one line per contractor and inserts subtotal lines
 * when the general contractor or object type changes. Two accumulators indexed by element number
 * minus one hold the running subtotals. The result is the query's message, or the exception text
 * on failure, so a null or empty result means the report was written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using ArmSADIS.Classes;
using MSO.Excel;
namespace ArmSADIS.ModuleOper.Reports
{
    public static class ReportDistributionValueElements
    {
        /// <summary>
        /// Распределение объема по подрядчикам 
        /// </summary>
        /// <param name="strFileName">Название файла</param>
        /// <param name="navigateUrl">Спавочник навигации</param>
        /// <param name="userName">Пользователь</param>
        /// <param name="typeElementId">Код типа элемента содержания</param>
        /// <param name="generalContractorId">Код генерального подрядчика</param>
        /// <param name="contractorId">Код подрядчика</param>
        /// <returns></returns>
        public static string CreateReport_DistributionValueElements(string strFileName, string navigateUrl, string userName,
            int typeElementId, int generalContractorId, int contractorId)
        {
            // Declared outside the try so the catch block can close and dispose a workbook that
            // was opened before the error.
            Excel excel = null;
            try
            {
                // Data lines start at row 6, and headers go to rows 4 and 5 (positionY - 2 and -
                // 1). Element number n lands in column n + positionX, so the first three columns
                // stay free for general contractor, contractor and number.
                int positionY = 6;
                int positionX = 3;
                // Id of the contractor whose line is being filled; it is reset to 0 after each
                // subtotal, so the next row opens a new line unless its C_CONTRACTOR is 0.
                int contractorIdCurrent = 0;
                // sumStr ends as the highest ELEMENT_NUMBER and sets the table width; numStr
                // counts rows in the second loop so the appended blank row can be recognised.
                int sumStr = 0, numStr = 0, quantityELements = 0;
                List<double> sumElement= new List<double>();
                List<double> sumTypeObject = new List<double>();
                string generalContractor= string.Empty;
                string typeObject= string.Empty;
                DataTable dtDistributionValueElements = new DataTable();
                string strMessage = QueryesSql.Report_DistributionValueElements(generalContractorId, contractorId,
                    typeElementId, navigateUrl, userName, out dtDistributionValueElements);
                // When the query returns a message, the workbook is never opened and that message
                // is returned.
                if (string.IsNullOrEmpty(strMessage))
                {
                    excel = new Excel();
                    excel.OpenDocument(strFileName);

                    excel.SetValueStr("A2", "Распределение объема элементов содержания по подрядным организациям", false);
                    foreach (DataRow row in dtDistributionValueElements.Rows)
                    {
                        // Rows sharing an element number rewrite the same header cells, so each
                        // element column keeps the name and unit of its last such row.
                        excel.SetBorderStyle(ReportUtils.NumberToABC(Convert.ToInt32(row["ELEMENT_NUMBER"]) + positionX) + (positionY - 2).ToString(), 1);
                        excel.SetBorderStyle(ReportUtils.NumberToABC(Convert.ToInt32(row["ELEMENT_NUMBER"]) + positionX) + (positionY - 1).ToString(), 1);
                        excel.SetValueStr(ReportUtils.NumberToABC(Convert.ToInt32(row["ELEMENT_NUMBER"]) + positionX) + (positionY - 2), 
                            row["N_ELEMENT"].ToString(), false); 
                        excel.SetValueStr(ReportUtils.NumberToABC(Convert.ToInt32(row["ELEMENT_NUMBER"]) + positionX) + (positionY - 1), 
                            row["N_UNIT"].ToString(), false);
                        if (sumStr < Convert.ToInt32(row["ELEMENT_NUMBER"]))
                            sumStr = Convert.ToInt32(row["ELEMENT_NUMBER"]);
                    }
                    // The title merge ends at column sumStr + 3, the last element column; with 5
                    // elements it ends at column 8.
                    excel.SetMerge("A2:" + ReportUtils.NumberToABC(sumStr - 1 + 2 + 1 + 1) + "2", true);

                    // Both accumulators get one slot per element number, so ELEMENT_NUMBER must
                    // lie in 1..sumStr; a value of 0 or less indexes out of range and ends in the
                    // catch.
                    for (int i = 0; i <= sumStr-1; i++)
                    {
                        sumElement.Add(0);
                        sumTypeObject.Add(0);
                    }

                    ReportUtils.SetBorderInExcel(4, excel, positionX +1 , sumStr, 1);
                    ReportUtils.SetBorderInExcel(5, excel, positionX +1, sumStr, 1);

                    // Seeding the group keys from the first row stops the loop from writing a
                    // subtotal before any data.
                    if (dtDistributionValueElements.Rows.Count > 0)
                    {
                        generalContractor = dtDistributionValueElements.Rows[0]["N_GENERAL_CONTRACTOR"].ToString();
                        typeObject = dtDistributionValueElements.Rows[0]["N_TYPE_OBJECT"].ToString();
                    }

                    // The blank row appended here is a sentinel: it lets the group checks below
                    // write the last group's subtotals, and since it is the final row, numStr
                    // reaching Rows.Count keeps it from being written as data.
                    DataRow newRow = dtDistributionValueElements.NewRow();
                    dtDistributionValueElements.Rows.Add(newRow);
                    // Stepped back one row because the first data row normally increments
                    // positionY (its contractor differs from the initial 0), which puts it on row
                    // 6.
                    positionY = positionY - 1;
                    foreach (DataRow row in dtDistributionValueElements.Rows)
                    {
                        numStr = numStr + 1;

                        // A change of either key closes the general contractor's group. A light
                        // green total line gets the per-element sums from column 4 onward, then
                        // those sums and contractorIdCurrent are reset.
                        if ((typeObject != row["N_TYPE_OBJECT"].ToString() || generalContractor != row["N_GENERAL_CONTRACTOR"].ToString()))
                        {
                            positionY = positionY + 1;
                            excel.SetValueStr("A" + positionY, string.Format("Итого по {0}", generalContractor), false);
                            excel.SetRGBColor("A" + positionY + ":" + ReportUtils.NumberToABC(sumStr + positionX - 1 + 1) + positionY, Color.LightGreen);
                            for (int i = 0; i <= sumElement.Count-1; i++)
                                excel.SetValueDouble(ReportUtils.NumberToABC(i + 1 + positionX) + positionY, sumElement[i], false);
                            ReportUtils.SetBorderInExcel(positionY, excel, 1, sumStr + positionX - 1 + 1, 1);
                            generalContractor = row["N_GENERAL_CONTRACTOR"].ToString();
                            contractorIdCurrent = 0;
                            for (int i = 0; i <= sumElement.Count - 1; i++)
                                sumElement[i] = 0;
                        }
                        
                        // A change of object type also writes a light gray total from
                        // sumTypeObject below the contractor total and resets both accumulators,
                        // so this total covers every general contractor in that type.
                        if (typeObject != row["N_TYPE_OBJECT"].ToString())
                        {
                            positionY = positionY + 1;
                            excel.SetValueStr("A" + positionY, string.Format("Итого по {0}", typeObject), false);
                            excel.SetRGBColor("A" + positionY + ":" + ReportUtils.NumberToABC(sumStr + positionX - 1 + 1) + positionY,Color.LightGray);
                            ReportUtils.SetBorderInExcel(positionY, excel, 1, sumStr + positionX - 1 + 1, 1);
                            for (int i = 0; i <= sumTypeObject.Count - 1; i++)
                                excel.SetValueDouble(ReportUtils.NumberToABC(i + 1 + positionX) + positionY, sumTypeObject[i], false);
                            generalContractor = row["N_GENERAL_CONTRACTOR"].ToString();
                            typeObject = row["N_TYPE_OBJECT"].ToString();

                            for (int i = 0; i <= sumStr - 1; i++)
                                sumElement[i] = 0;
                            for (int i = 0; i <= sumStr - 1; i++)
                                sumTypeObject[i] = 0;
                        }

                        // The && keeps Convert.ToInt32 from running on the sentinel row.
                        // Consecutive rows of one contractor share a line. For example, rows
                        // (contractor 7, element 1, 10) and (7, element 3, 4) fill one line with
                        // 10 in column 4 and 4 in column 6, and add 10 to slot 0 and 4 to slot 2
                        // of both accumulators.
                        if (numStr < dtDistributionValueElements.Rows.Count &&
                            contractorIdCurrent != Convert.ToInt32(row["C_CONTRACTOR"]))
                        {
                            positionY++;
                        }

                        if (numStr < dtDistributionValueElements.Rows.Count)
                        {
                            excel.SetValueStr("A" + positionY, row["N_GENERAL_CONTRACTOR"].ToString(), false);
                            excel.SetValueStr("B" + positionY, row["N_CONTRACTOR"].ToString(), false);
                            excel.SetValueStr("C" + positionY, row["NUMBER"].ToString(), false);
                            excel.SetValueDouble(ReportUtils.NumberToABC(Convert.ToInt32(row["ELEMENT_NUMBER"]) + positionX) + positionY, Convert.ToDouble(row["SUMCOUNT"]), false);
                           
                            contractorIdCurrent = Convert.ToInt32(row["C_CONTRACTOR"]);
                            sumElement[(int)row["ELEMENT_NUMBER"] - 1] = sumElement[(int)row["ELEMENT_NUMBER"] - 1] + Convert.ToDouble(row["SUMCOUNT"]);
                            sumTypeObject[(int)row["ELEMENT_NUMBER"] - 1] = sumTypeObject[(int)row["ELEMENT_NUMBER"] - 1] + Convert.ToDouble(row["SUMCOUNT"]);
                            ReportUtils.SetBorderInExcel(positionY, excel, 1, sumStr + positionX - 1 + 1, 1);
                        }
                    }

                    // The workbook is saved over the same path with the xlAddIn8 format constant;
                    // on errors the catch below does the closing instead.
                    excel.SaveDocument(strFileName, Excel.XlFileFormat.xlAddIn8);
                    excel.CloseDocument();
                    excel.Dispose();
                }
                return strMessage;
            }
            catch (Exception ex)
            {
                // The error text is returned, not rethrown, so callers see a failure only through
                // a non-empty result.
                if (excel != null)
                {
                    excel.CloseDocument();
                    excel.Dispose();
                };
                return ex.Message;
            }
        }
    }
}
