/*
 * Builds an Excel ledger of the works actually performed for one contractor and calculation year.
 * It reads the year's months to get the first and last month ids and a reporting period, then runs
 * the report query for those ids. It fills a workbook template row by row and saves the result
 * back to the same path. The returned string carries the outcome: empty when the workbook was
 * written or no months were found, otherwise the query's error text or an exception message.
 */
#region Directives

using System;
using System.Data;
using System.Drawing;

using ArmSADIS.Classes;

#endregion

namespace ArmSADIS.ModuleOper.Reports
{
    public static class ReportValueFactWorks
    {
        /// <summary>
        /// strFileName is both the template that is opened and the file the finished report is
        /// saved over; contractorId -1 switches to the summary title and calcTypeObject picks the
        /// object wording in the title.
        /// </summary>
        public static string CreateReport_ValueFactWorks(
                string strFileName,
                string navigateUrl, string userName,
                int contractorId, string contractorName,
                string genContractorName, int generalContractId, string numberContract, string dateContract,
                int calcYear, int calcMonth,
                int calcTypeObject, int reportId)
        {

            MSO.Excel.Excel excel = null;
            string result = string.Empty;
            try
            {
                // Report ids below 100 use ConnectionMode.Default and ids of 100 and above use
                // ConnectionMode.Active; the same mode is passed to both queries, so months and
                // report rows come from one source.
                ConnectionMode mode = (reportId < 100) ? ConnectionMode.Default : ConnectionMode.Active;
                int month = calcMonth;
                DateTime pStartDate = DateTime.Now;
                DateTime pEndDate = DateTime.Now;
                System.Data.DataTable dtMonth;
                // Get_Months is asked for all months (-1) of calcYear; a database error here goes
                // to CheckIfErrorDB with eaErrorPage instead of being returned in result.
                ExceptionHandler.CheckIfErrorDB(QueriesDataSql.Get_Months(-1, calcYear, out dtMonth, mode), ExceptionAction.eaErrorPage);
                // With no month rows nothing is queried or written, and the method returns the
                // still empty result, which looks the same as success to the caller.
                if (dtMonth.Rows.Count > 0)
                {
                    // The first and last rows give the month id range for the report query, so the
                    // month table is expected to come back in month order.
                    int iMonthIdStart = Convert.ToInt32(dtMonth.Rows[0]["C_MONTH"]);
                    int iMonthIdEnd = Convert.ToInt32(dtMonth.Rows[dtMonth.Rows.Count - 1]["C_MONTH"]);
                    // The period runs from the 21st of the previous month to the 20th of the first
                    // row's MONTH_NUM: for example, MONTH_NUM 3 gives 21.2.calcYear to
                    // 20.3.calcYear. The strings are day.month.year and DateTime.Parse reads them
                    // with the current culture.
                    if (Convert.ToInt32(dtMonth.Rows[0]["MONTH_NUM"]) != 1)
                    {
                        pStartDate = DateTime.Parse(String.Format("{0}.{1}.{2}", 21, Convert.ToInt32(dtMonth.Rows[0]["MONTH_NUM"]) - 1, calcYear));
                        pEndDate = DateTime.Parse(String.Format("{0}.{1}.{2}", 20, Convert.ToInt32(dtMonth.Rows[0]["MONTH_NUM"]), calcYear));
                    }
                    // January needs its own branch because month 0 does not exist: MONTH_NUM 1
                    // gives 21.12 of calcYear - 1 to 20.1 of calcYear.
                    if (Convert.ToInt32(dtMonth.Rows[0]["MONTH_NUM"]) == 1)
                    {
                        pStartDate = DateTime.Parse(String.Format("{0}.{1}.{2}", 21, 12, calcYear - 1));
                        pEndDate = DateTime.Parse(String.Format("{0}.{1}.{2}", 20, 1, calcYear));
                    }
                    
                    DataTable dt = new DataTable();
                    // An empty string from the report query means success and fills dt; any other
                    // text is returned unchanged and no workbook is opened.
                    result = QueryesSql.Report_ValueFactWorks(calcTypeObject, contractorId, generalContractId, iMonthIdStart, iMonthIdEnd,
                        navigateUrl, userName, reportId, out dt, mode);

                    if (string.IsNullOrEmpty(result))
                    {
                        excel = new MSO.Excel.Excel();                        // Явл. объектом взаимодействия с Excel

                        excel.OpenDocument(strFileName);                                    // Открываем шаблон

                        //Если это сводная ведомость
                        string typeContract = string.Empty;
                        // Values of calcTypeObject other than -1, 1 and 2 leave the wording empty,
                        // so the A2 title ends right after "по содержанию".
                        if (calcTypeObject == -1) typeContract = "автодорог и мостовых сооружений";
                        if (calcTypeObject == 1) typeContract = "автомобильных дорог";
                        if (calcTypeObject == 2) typeContract = "мостовых сооружений";

                        // contractorId -1 marks the summary over all contractors and changes only
                        // the A2 title; A3 and A4 are written the same way in both cases.
                        if (contractorId == -1)
                            excel.SetValueStr("A2", "Сводная ведомость объемов и адресов фактически выполненных работ по содержанию " + typeContract, false);
                        else excel.SetValueStr("A2", "Ведомость объемов и адресов фактически выполненных работ по содержанию " + typeContract, false);
                        excel.SetValueStr("A3", string.Format("по контракту №{0} от {1} с генподрядчиком {2}", numberContract, dateContract, genContractorName), false);
                        // The period dates are printed with ToShortDateString, so their format
                        // follows the current culture.
                        excel.SetValueStr("A4", string.Format("по подрядчику {0} за отчетный период с {1} по {2}", contractorName, pStartDate.ToShortDateString(), pEndDate.ToShortDateString()), false);
                        
                        // Data rows start at sheet row 8 and iRow advances once per DataRow, so
                        // the zero-based row n of dt lands on sheet row 8 + n.
                        int iRow = 8;
                        bool isItalic = false;
                        foreach (System.Data.DataRow dr in dt.Rows)
                        {
                            // Rows of these five types are written in italics; rows of any other
                            // ROW_TYPE stay upright and get no fill or merge.
                            isItalic = (Convert.ToInt32(dr["ROW_TYPE"]) == (int)RowType.rtElement || Convert.ToInt32(dr["ROW_TYPE"]) == (int)RowType.rtJournal
                                    || Convert.ToInt32(dr["ROW_TYPE"]) == (int)RowType.rtRoadObject || Convert.ToInt32(dr["ROW_TYPE"]) == (int)RowType.rtObject)
                                    || Convert.ToInt32(dr["ROW_TYPE"]) == (int)RowType.rtAddressRoadObject;
                            //раскрашиваем строки в разные цвета, как интерфейс
                            if (Convert.ToInt32(dr["ROW_TYPE"]) == (int)RowType.rtRoadObject)   //АД
                                excel.SetRGBColor("A" + iRow + ":U" + iRow, Color.LightYellow);
                            if (Convert.ToInt32(dr["ROW_TYPE"]) == (int)RowType.rtObject)       //МС
                                excel.SetRGBColor("A" + iRow + ":U" + iRow, Color.LightGreen);
                            if (Convert.ToInt32(dr["ROW_TYPE"]) == (int)RowType.rtElement)      //Конструктивный элемент
                                excel.SetRGBColor("A" + iRow + ":U" + iRow, Color.LightGray);
                            if (Convert.ToInt32(dr["ROW_TYPE"]) == (int)RowType.rtJournal)      //Журнал работ
                                excel.SetRGBColor("A" + iRow + ":U" + iRow, Color.LightCoral);
                            if (Convert.ToInt32(dr["ROW_TYPE"]) == (int)RowType.rtAddressRoadObject)
                                excel.SetRGBColor("A" + iRow + ":U" + iRow, Color.LightSalmon);
                            // Merges depend on the row type: road object rows merge B:F, object
                            // rows merge A:F, and journal and address rows merge C:H. The
                            // left-alignment call targets column B for road objects and column A
                            // for the other three types.
                            if (Convert.ToInt32(dr["ROW_TYPE"]) == (int)RowType.rtRoadObject) //Объекты АД - Адреса
                            {
                                excel.SetMerge("B" + iRow + ":F" + iRow, true);
                                excel.SetHorisontalAlignment("B" + iRow, MSO.Excel.Excel.Alignment.Left);
                            }
                            if (Convert.ToInt32(dr["ROW_TYPE"]) == (int)RowType.rtObject) //МС
                            {
                                excel.SetMerge("A" + iRow + ":F" + iRow, true);
                                excel.SetHorisontalAlignment("A" + iRow, MSO.Excel.Excel.Alignment.Left);
                            }
                            if (Convert.ToInt32(dr["ROW_TYPE"]) == (int)RowType.rtJournal) //Журнал работ в Excel - Диапазоны работ
                            {
                                excel.SetMerge("C" + iRow + ":H" + iRow, true);
                                excel.SetHorisontalAlignment("A" + iRow, MSO.Excel.Excel.Alignment.Left);
                            }
                            if (Convert.ToInt32(dr["ROW_TYPE"]) == (int)RowType.rtAddressRoadObject)
                            {
                                excel.SetMerge("C" + iRow + ":H" + iRow, true);
                                excel.SetHorisontalAlignment("A" + iRow, MSO.Excel.Excel.Alignment.Left);
                            }
                            excel.SetValueStr("A" + iRow, dr["NUM_PP"].ToString(), isItalic);
                            excel.SetValueStr("B" + iRow, dr["CODE_OBJECT"].ToString(), isItalic);
                            excel.SetValueStr("C" + iRow, dr["NAME_OBJECT"].ToString(), isItalic);
                            if (!string.IsNullOrEmpty(dr["BEGKM_OBJECT"].ToString()))
                                excel.SetValueDouble("D" + iRow, Convert.ToDouble(dr["BEGKM_OBJECT"]), isItalic);
                            if (!string.IsNullOrEmpty(dr["ENDKM_OBJECT"].ToString()))
                                excel.SetValueDouble("E" + iRow, Convert.ToDouble(dr["ENDKM_OBJECT"]), isItalic);
                            excel.SetValueStr("F" + iRow, dr["NAME_REGION"].ToString(), isItalic);
                            excel.SetValueStr("G" + iRow, dr["NAME_EXPL_CATEGORY"].ToString(), isItalic);
                            excel.SetValueStr("H" + iRow, dr["NAME_CLIMAT_ZONE"].ToString(), isItalic);
                            if (!string.IsNullOrEmpty(dr["COEF_SALARY"].ToString()))
                                excel.SetValueDouble("I" + iRow, Convert.ToDouble(dr["COEF_SALARY"]), isItalic);
                            excel.SetValueStr("J" + iRow, dr["NAME_TYPE_OBJECT"].ToString(), isItalic);
                            excel.SetValueStr("K" + iRow, dr["NAME_ELEMENT"].ToString(), isItalic);
                            excel.SetValueStr("L" + iRow, dr["NAME_UNIT_ELEMENT"].ToString(), isItalic);
                            if (!string.IsNullOrEmpty(dr["VALUE_OBJECT"].ToString()))
                                excel.SetValueDouble("M" + iRow, Convert.ToDouble(dr["VALUE_OBJECT"]), isItalic);
                            excel.SetValueStr("N" + iRow, dr["NAME_KIND_WORK"].ToString(), isItalic);
                            excel.SetValueStr("O" + iRow, dr["NAME_WORK"].ToString(), isItalic);
                            if (!string.IsNullOrEmpty(dr["BEGKM_JOURNAL"].ToString()))
                                excel.SetValueDouble("P" + iRow, Convert.ToDouble(dr["BEGKM_JOURNAL"]), isItalic);
                            if (!string.IsNullOrEmpty(dr["ENDKM_JOURNAL"].ToString()))
                                excel.SetValueDouble("Q" + iRow, Convert.ToDouble(dr["ENDKM_JOURNAL"]), isItalic);
                            excel.SetValueStr("R" + iRow, dr["NAME_UNIT_WORK"].ToString(), isItalic);
                            if (!string.IsNullOrEmpty(dr["VALUE_JOURNAL"].ToString()))
                                excel.SetValueDouble("S" + iRow, Convert.ToDouble(dr["VALUE_JOURNAL"]), isItalic);
                            if (!string.IsNullOrEmpty(dr["VALUE_JOURNAL_UNIT"].ToString()))
                                excel.SetValueDouble("T" + iRow, Convert.ToDouble(dr["VALUE_JOURNAL_UNIT"]), isItalic);
                            if (!string.IsNullOrEmpty(dr["CICLIC_JOURNAL"].ToString()))
                                excel.SetValueDouble("U" + iRow, Convert.ToDouble(dr["CICLIC_JOURNAL"]), isItalic);
                            // Each finished row gets its borders before iRow moves on to the next
                            // DataRow.
                            ReportUtils.SetBorderInExcel(iRow,excel,1,21,1);
                            iRow++;
                        }
                        // The workbook is saved over strFileName, the same path the template was
                        // opened from, in the xlOpenXMLAddIn format.
                        excel.SaveDocument(strFileName, MSO.Excel.Excel.XlFileFormat.xlOpenXMLAddIn);
                        excel.CloseDocument();
                        excel.Dispose();
                    }
                }
                // On the normal path result is the empty string from the report query, or the
                // initial empty value when no months were found.
                return result;
            }
            catch (Exception ex)
            {
                // On error the document is closed and the Excel object disposed. On the normal
                // path it is closed and disposed as well.
                if (excel != null) excel.CloseDocument();
                if (excel != null) excel.Dispose();
                // The exception message is returned rather than rethrown, so the caller can tell a
                // failure from success only by a non-empty string.
                return ex.Message;
            }
        }
    }
}
