/*
 * Builds the summary statement of work volumes as an Excel sheet whose right-hand columns hold one
 * work element each. It first looks up the year's first and last months and passes them to the
 * query along with the filters. A first pass over the result writes element names and units into
 * rows 4 and 5 and finds the element count. A second pass writes one sheet row per contract and
 * object, fills each element's count, and inserts subtotal rows whenever the exploitation
 * category, region or climate zone changes, using four running sum lists. A grand total row closes
 * the sheet, and the method returns the error text or the exception message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using ArmSADIS.Classes;
using ArmSADIS.DataModels;

namespace ArmSADIS.ModuleOper.Reports
{
    /// <summary>
    /// Класс создания отчёта "Сводная ведомость"
    /// </summary>
    public static class ReportSvodVed
    {
        /// <summary>
        /// Создание отчёта
        /// </summary>
        /// <param name="typeObjectId">тип объекта</param>        
        /// <param name="strFileName">имя файла отчёта</param>
        /// <param name="navigateUrl">навигационный путь</param>        
        /// <param name="userName">имя пользователя</param>
        /// <param name="generalContractId">идентификатор ОКС</param>
        /// <param name="genContractName">наименование ОКС</param>
        /// <param name="genContractorName">наименование генерального подрядчика</param>
        /// <param name="year">год</param>
        /// <param name="vedName">вид ведомости</param>
        /// <param name="useOverwork">показывает использовать ли сверхнормативные головки</param>
        /// <param name="useSelectObject">указывает использовать ли выбранный объект</param>                
        /// <returns>сообщение об ошибки (в случае успешного создания отчёта строка пустая)</returns>        
        public static string CreateReport_SvodVed(int typeObjectId, string strFileName, string navigateUrl, string userName, int generalContractId, string genContractName, string genContractorName, int year, string vedName, int useOverwork, int useSelectObject = 0)
        {
            // Excel is started before the try, and the month lookup and OpenDocument also run
            // outside it. A failure in any of these propagates as an exception rather than a
            // returned message.
            MSO.Excel.Excel exc = new MSO.Excel.Excel();

            DataModels.D_MONTH dm = new DataModels.D_MONTH();

            int beginMonth = 0;
            int endMonth = 0;
            string beginMonthStr = String.Empty;
            string endMonthStr = String.Empty;

            using (DataModels.ArmActiveEntities context = new DataModels.ArmActiveEntities())
            {
                // The first and last months are the smallest and largest C_MONTH stored for the
                // year. If the year has no months, both stay 0 and the title shows empty month
                // names.
                DataModels.D_MONTH beginM = context.D_MONTH.Where(c => c.YEAR == year).OrderBy(c => c.C_MONTH).FirstOrDefault();

                DataModels.D_MONTH endM = context.D_MONTH.Where(c => c.YEAR == year).OrderByDescending(c => c.C_MONTH).FirstOrDefault();

                if ((beginM != null) && (endM != null))
                {
                    beginMonth = beginM.C_MONTH;
                    endMonth = endM.C_MONTH;
                    beginMonthStr  = beginM.N_MONTH;                    
                    endMonthStr = endM.N_MONTH;
                }
            
            }

            exc.OpenDocument(strFileName);

            try
            {

                int numStart = 6;
                // beginColumn 17 is the last fixed column, Q. Element n is placed in column n +
                // 17, so element 1 lands in column 18, and the subtotal and total cells use the
                // same mapping.
                int beginColumn = 17;
                int contractIdOld = 0;
                int objectOld = 0;
                // Largest ELEMENT_NUMBER seen. It is the number of element columns and the size of
                // each sum list.
                int maxCountWork = 0;
                int j = 0;

                // Running sums per element: this list feeds the climate zone subtotal,
                // listSumSvodVed1 the region, listSumSvodVed2 the exploitation category and
                // listSumSvodVed3 the grand total. Each is indexed by ELEMENT_NUMBER - 1.
                List<double> listSumSvodVed = new List<double>();
                List<double> listSumSvodVed1 = new List<double>();
                List<double> listSumSvodVed2 = new List<double>();
                List<double> listSumSvodVed3 = new List<double>();

                string regionName = string.Empty;
                string explCatName = string.Empty;
                string climatZoneName = string.Empty;

                bool isBold = false;

                string  stringSelectObject = string.Empty;

                if (useSelectObject == 0) stringSelectObject = "(по произвольному набору объектов)";

                string strPaintOver = string.Empty;
                
                if (useOverwork == 1) strPaintOver = "с учётом свехнормативных работ";
                else strPaintOver = "без учёта свехнормативных работ";                

                // typeObjectId 1 selects the road wording of the title; any other value selects
                // the bridge wording.
                if (typeObjectId == 1)
                {
                    exc.SetValueStr("A2", String.Format("Сводная ведомость объемов работ по нормативному содержанию автомобильных дорог по контракту {0} с {1} в период с {2} - {3} {4} года {5} ({6})", genContractName, genContractorName,beginMonthStr.ToLower(), endMonthStr.ToLower(), year,stringSelectObject, strPaintOver), false);
                }
                else
                {
                    exc.SetValueStr("A2", String.Format("Сводная ведомость объемов работ по нормативному содержанию мостовых сооружений по контракту {0} с {1} в период с {2} - {3} {4} года {5} ({6})", genContractName, genContractorName,beginMonthStr.ToLower(), endMonthStr.ToLower(), year,stringSelectObject, strPaintOver), false);
                }
                

                DataTable result = new DataTable();

                string sError = "";

                sError =QueryesSql.Report_SvodVed(typeObjectId, generalContractId, beginMonth, endMonth, navigateUrl, userName, useOverwork, useSelectObject, out result);

                if (String.IsNullOrEmpty(sError))
                {
                    foreach (DataRow dr in result.Rows)
                    {
                        // Header pass: each result row writes its element's name and unit into
                        // rows 4 and 5 (numStart - 2 and numStart - 1). Rows that share an element
                        // overwrite the same cells.
                        exc.SetBorderStyle((ReportUtils.NumberToABC(Convert.ToInt32(dr["ELEMENT_NUMBER"]) + beginColumn)) + Convert.ToString(numStart - 2), 1);
                        exc.SetBorderStyle((ReportUtils.NumberToABC(Convert.ToInt32(dr["ELEMENT_NUMBER"]) + beginColumn)) + Convert.ToString(numStart - 1), 1);
                        exc.SetValueStr((ReportUtils.NumberToABC(Convert.ToInt32(dr["ELEMENT_NUMBER"]) + beginColumn)) + (numStart - 2), dr["N_ELEMENT"].ToString(), false);
                        exc.SetValueStr((ReportUtils.NumberToABC(Convert.ToInt32(dr["ELEMENT_NUMBER"]) + beginColumn)) + (numStart - 1), dr["N_UNIT"].ToString(), false);
                        if (maxCountWork < Convert.ToInt32(dr["ELEMENT_NUMBER"])) maxCountWork = Convert.ToInt32(dr["ELEMENT_NUMBER"]);
                    }
                    // The title is merged from A to column maxCountWork + 3; for example, with 10
                    // elements that is column 13.
                    exc.SetMerge("A2:" + ReportUtils.NumberToABC(maxCountWork + 3) + "2", true);

                    // Each sum list gets one zero slot per element, so indexes 0 to maxCountWork -
                    // 1 exist before the data pass adds to them.
                    for (j = 0; j < maxCountWork; j++)
                    {
                        listSumSvodVed.Add(0.0);
                        listSumSvodVed1.Add(0.0);
                        listSumSvodVed2.Add(0.0);
                        listSumSvodVed3.Add(0.0);
                    }

                    ReportUtils.SetBorderInExcel(4, exc, beginColumn + 1, maxCountWork, 1);
                    ReportUtils.SetBorderInExcel(5, exc, beginColumn + 1, maxCountWork, 1);
                    

                    // The group keys start from the first row, so no subtotal is emitted before
                    // any data has been written.
                    if (result.Rows.Count > 0)
                    {
                        regionName = result.Rows[0]["N_REGION"].ToString();
                        explCatName = result.Rows[0]["N_EXPL_CATEGORY"].ToString();
                        climatZoneName = result.Rows[0]["NAME_CLIMAT_ZONE"].ToString();
                    }

                    // An empty row is appended as a sentinel. Its DBNull fields read as empty
                    // strings, which differ from real group names, so the last pass closes all
                    // three open subtotals; k < result.Rows.Count keeps the sentinel itself from
                    // being written. With no data rows, the keys and the sentinel are all empty,
                    // so only the grand total row follows.
                    DataRow addDr = result.NewRow();
                    result.Rows.Add(addDr);

                    // Steps back to row 5 so that the first increment for a new object lands on
                    // row 6.
                    numStart--;

                    int k = 0;
                    foreach (DataRow dr in result.Rows)
                    {                        
                        k++;
                        // The checks run from the innermost group outward. A category change
                        // closes the category subtotal; a region change closes category then
                        // region; a zone change closes all three. Each subtotal takes its own new
                        // sheet row, in that order.
                        if ((climatZoneName != dr["NAME_CLIMAT_ZONE"].ToString()) || (regionName != dr["N_REGION"].ToString()) || (explCatName != dr["N_EXPL_CATEGORY"].ToString()))
                        {
                            numStart++;
                            // The category subtotal label goes in column M, the category column.
                            // Its values come from listSumSvodVed2, which is zeroed after writing.
                            exc.SetValueStr("M" + numStart.ToString(), String.Format("Итого по {0}", explCatName), true);
                            
                            exc.SetRGBColor("A" + numStart + ":" + ReportUtils.NumberToABC(maxCountWork + beginColumn) + numStart, Color.LightGreen);                                                            
                            for (int i = 0; i < listSumSvodVed2.Count; i++) exc.SetValueDouble(ReportUtils.NumberToABC(i + 1 + beginColumn) + numStart, listSumSvodVed2[i], true);
                            
                            ReportUtils.SetBorderInExcel(numStart, exc, 1, maxCountWork + beginColumn, 1);
                            // Only the category key advances here. The region and zone keys keep
                            // their old values so the following checks can still see their change.
                            explCatName = dr["N_EXPL_CATEGORY"].ToString();

                            for (int i = 0; i < listSumSvodVed2.Count; i++) listSumSvodVed2[i] = 0;
                        }

                        if ((climatZoneName != dr["NAME_CLIMAT_ZONE"].ToString()) || (regionName != dr["N_REGION"].ToString()))
                        {
                            numStart++;
                            // The region subtotal is labelled in K and merged to Q, and uses
                            // listSumSvodVed1. Both the region and category sums are reset, since
                            // the category sums were already written just above.
                            exc.SetValueStr("K" + numStart, String.Format("Итого по {0}", regionName), true);
                            exc.SetMerge("K" + numStart + ":Q" + numStart, true);

                            exc.SetRGBColor("A" + numStart + ":" + ReportUtils.NumberToABC(maxCountWork + beginColumn) + numStart, Color.LightGreen);
                            
                            for (int i = 0; i < listSumSvodVed1.Count; i++) exc.SetValueDouble(ReportUtils.NumberToABC(i + 1 + beginColumn) + numStart, listSumSvodVed1[i], true);
                            ReportUtils.SetBorderInExcel(numStart, exc , 1, maxCountWork + beginColumn, 1);
                            
                            explCatName = dr["N_EXPL_CATEGORY"].ToString();
                            regionName = dr["N_REGION"].ToString();                            
                            
                            for (int i = 0; i < listSumSvodVed2.Count; i++) listSumSvodVed2[i] = 0;
                            for (int i = 0; i < listSumSvodVed1.Count; i++) listSumSvodVed1[i] = 0;

                        }

                        if (climatZoneName != dr["NAME_CLIMAT_ZONE"].ToString())
                        {
                            numStart++;
                            // The zone subtotal is labelled in D and merged to F. After it, all
                            // three keys take the current row's values and all three partial sum
                            // lists restart from zero; listSumSvodVed3 keeps the grand total.
                            exc.SetValueStr("D" + numStart, String.Format("Итого по {0}", climatZoneName), true);
                            exc.SetMerge("D" + numStart + ":F" + numStart, true);
                            
                            exc.SetRGBColor("A" + numStart + ":" + ReportUtils.NumberToABC(maxCountWork + beginColumn) + numStart, Color.LightGreen);                            
                                                        
                            for (int i = 0; i < listSumSvodVed.Count; i++) exc.SetValueDouble(ReportUtils.NumberToABC(i + 1 + beginColumn) + numStart, listSumSvodVed[i], true);
                            ReportUtils.SetBorderInExcel(numStart, exc, 1, maxCountWork + beginColumn, 1);

                            explCatName = dr["N_EXPL_CATEGORY"].ToString();
                            regionName = dr["N_REGION"].ToString();                            
                            climatZoneName = dr["NAME_CLIMAT_ZONE"].ToString();                            
                            
                            for (int i = 0; i < listSumSvodVed2.Count; i++) listSumSvodVed2[i] = 0;
                            for (int i = 0; i < listSumSvodVed1.Count; i++) listSumSvodVed1[i] = 0;
                            for (int i = 0; i < listSumSvodVed.Count; i++) listSumSvodVed[i] = 0;

                        }

                        // A new sheet row starts only when the contract or object changes.
                        // Consecutive result rows for one object therefore fill different element
                        // columns of a single line: two rows for C_OBJECT 7 with elements 1 and 3
                        // share a line and fill columns 18 and 20.
                        if ((k < result.Rows.Count) && ((contractIdOld != Convert.ToInt32(dr["C_CONTRACT"])) || (objectOld != Convert.ToInt32(dr["C_OBJECT"]))))
                        {
                            numStart++;
                        }


                        if (k < result.Rows.Count)
                        {

                            // The fixed columns A to Q are rewritten from every result row of the
                            // object. Kilometre values and the four cost sums are written only
                            // when they are not DBNull.
                            exc.SetValueStr("A" + numStart, dr["NUMBER"].ToString(), isBold);
                            exc.SetValueStr("B" + numStart, dr["N_GENERAL_CONTRACTOR"].ToString(), isBold);
                            exc.SetValueStr("C" + numStart, dr["N_CONTRACTOR"].ToString(), isBold);
                            exc.SetValueStr("D" + numStart, dr["N_CLIMAT_ZONE"].ToString(), isBold);
                            exc.SetValueStr("E" + numStart, dr["CODE"].ToString(), isBold);
                            exc.SetValueStr("F" + numStart, dr["N_OBJECT"].ToString(), isBold);
                            if (!String.IsNullOrEmpty(dr["BEGKM"].ToString())) exc.SetValueDouble("G" + numStart, Convert.ToDouble(dr["BEGKM"]), isBold);
                            if (!String.IsNullOrEmpty(dr["ENDKM"].ToString())) exc.SetValueDouble("H" + numStart, Convert.ToDouble(dr["ENDKM"]), isBold);
                            exc.SetValueStr("I" + numStart, dr["BEGKM_STOLB"].ToString(), isBold);
                            exc.SetValueStr("J" + numStart, dr["ENDKM_STOLB"].ToString(), isBold);
                            exc.SetValueStr("K" + numStart, dr["N_REGION"].ToString(), isBold);
                            exc.SetValueStr("L" + numStart, dr["N_BLOCK"].ToString(), isBold);
                            exc.SetValueStr("M" + numStart, dr["N_EXPL_CATEGORY"].ToString(), isBold);
                            if (!String.IsNullOrEmpty(dr["SUM_COST_MONTH_PN"].ToString())) exc.SetValueDouble("N" + numStart, Convert.ToDouble(dr["SUM_COST_MONTH_PN"]), isBold);
                            if (!String.IsNullOrEmpty(dr["SUM_COST_MONTH_NOW_PN"].ToString())) exc.SetValueDouble("O" + numStart, Convert.ToDouble(dr["SUM_COST_MONTH_NOW_PN"]), isBold);
                            if (!String.IsNullOrEmpty(dr["SUM_COST_MONTH_PS"].ToString())) exc.SetValueDouble("P" + numStart, Convert.ToDouble(dr["SUM_COST_MONTH_PS"]), isBold);
                            if (!String.IsNullOrEmpty(dr["SUM_COST_MONTH_NOW_PS"].ToString())) exc.SetValueDouble("Q" + numStart, Convert.ToDouble(dr["SUM_COST_MONTH_NOW_PS"]), isBold);

                            // The element count is written as text into its element column, and
                            // the same value is added as a double to all four sum lists below.
                            exc.SetValueStr((ReportUtils.NumberToABC(Convert.ToInt32(dr["ELEMENT_NUMBER"]) + beginColumn)) + numStart, dr["COUNT_VALUE"].ToString(), false);

                            contractIdOld = Convert.ToInt32(dr["C_CONTRACT"]);
                            objectOld = Convert.ToInt32(dr["C_OBJECT"]);
                            // The direct (int) cast needs ELEMENT_NUMBER to come back as a boxed
                            // Int32. The index cannot exceed the lists, because maxCountWork is
                            // the maximum of this same column.
                            listSumSvodVed[(int)dr["ELEMENT_NUMBER"] - 1] = listSumSvodVed[(int)dr["ELEMENT_NUMBER"] - 1] + Convert.ToDouble(dr["COUNT_VALUE"]);
                            listSumSvodVed1[(int)dr["ELEMENT_NUMBER"] - 1] = listSumSvodVed1[(int)dr["ELEMENT_NUMBER"] - 1] + Convert.ToDouble(dr["COUNT_VALUE"]);
                            listSumSvodVed2[(int)dr["ELEMENT_NUMBER"] - 1] = listSumSvodVed2[(int)dr["ELEMENT_NUMBER"] - 1] + Convert.ToDouble(dr["COUNT_VALUE"]);
                            listSumSvodVed3[(int)dr["ELEMENT_NUMBER"] - 1] = listSumSvodVed3[(int)dr["ELEMENT_NUMBER"] - 1] + Convert.ToDouble(dr["COUNT_VALUE"]);

                            ReportUtils.SetBorderInExcel(numStart, exc, 1, maxCountWork + beginColumn, 1);
                        }
                    }

                    numStart++;

                    // The grand total row comes after the last subtotal, filled gray instead of
                    // green, from listSumSvodVed3, which is never reset.
                    exc.SetValueStr("A" + numStart, String.Format("ИТОГО:"), true);
                    
                    exc.SetRGBColor("A" + numStart + ":" + ReportUtils.NumberToABC(maxCountWork + beginColumn) + numStart, Color.LightGray);
                    
                    ReportUtils.SetBorderInExcel(numStart, exc , 1, maxCountWork + beginColumn, 1);

                    for (int i = 0; i < maxCountWork; i++) exc.SetValueDouble(ReportUtils.NumberToABC(i + 1 + beginColumn) + numStart, listSumSvodVed3[i], true);

                    // Saved to the opened file path in xlOpenXMLAddIn format, then closed and
                    // disposed.
                    exc.SaveDocument(strFileName, MSO.Excel.Excel.XlFileFormat.xlOpenXMLAddIn);

                    exc.CloseDocument();
                    exc.Dispose();
                }

                return sError;
            }
            catch (Exception e)
            {
                if (exc != null)
                {
                    exc.CloseDocument();
                    exc.Dispose();
                }

                return e.Message;
            }
        }        
    }
}
