/*
 * Builds a KS-2 acceptance act workbook. It looks up the month row for calcMonth, derives a
 * reporting period from its MONTH_NUM and fetches the report rows. It then opens the template at
 * strFileName, fills the header cells, writes one styled row per data row from row 20 down,
 * appends a fixed attachments and signatures block and saves over the same path. A reportId below
 * 100 reads the present database, otherwise the archive. Errors come back as text rather than as
 * exceptions: either the query's own error string or the message of a caught exception, and an
 * empty string means success.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using MSO;
using System.Drawing;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.DataModels;
using Resources;

namespace ArmSADIS.ModuleOper.Reports
{
    /// <summary>
    /// Класс формирует Акт о приемке выполненных работ КС-2.
    /// </summary>
    public static class ReportActSmetaKS2
    {
        /// <summary>
        /// Метод формирует Акт о приемке выполненных работ КС-2.
        /// </summary>
        /// <param name="strFileName">Имя файла в формате MSXLS.</param>
        /// <param name="navigateUrl">Ссылка на проект</param>
        /// <param name="userName">Имя пользователя</param>
        /// <param name="contractorId">Код подрядчика</param>
        /// <param name="contractorName">Имя подрядчика</param>
        /// <param name="genContractId">Код ген.контракта</param>
        /// <param name="genContractName">Имя ген.контракта</param>
        /// <param name="genContractorName">Имя ген.подрядчика</param>
        /// <param name="numberContract">Номер ген.контракта</param>
        /// <param name="dateContract">Дата ген.контракта</param>
        /// <param name="calcYear">Год планового расчета</param>
        /// <param name="calcMonth">Месяц планового расчета</param>
        /// <param name="calcTypeObject">Вид объекта</param>
        /// <param name="reportId">Код выбранного отчета</param>
        /// <returns>Пустая строка, если все OK и текст при ошибках</returns>
        public static string CreateReport_ActSmetaKS2(string strFileName, string navigateUrl, string userName, int contractorId, string contractorName, int genContractId,
                                        string genContractName, string genContractorName, string numberContract, string dateContract, 
                                        int calcYear, int calcMonth, int calcTypeObject, int reportId)
        {
            // Stays null until the report data has loaded, so the catch block can tell whether a
            // workbook is open and must be closed.
            MSO.Excel.Excel excel = null;
            string strResult = string.Empty;
            try
            {
                // For example, reportId 99 uses ConnectionMode.Present and 100 uses
                // ConnectionMode.Archive; the same mode is passed to both queries below.
                var connMode = reportId < 100 ? ConnectionMode.Present : ConnectionMode.Archive;

                DataTable searchedSeasonTable;
                ExceptionHandler.CheckIfErrorDB(QueriesDataSql.Get_Months(calcMonth, -1, out searchedSeasonTable, connMode), ExceptionAction.eaErrorPage);
                // The month number written to D15 is the caller's calcMonth as given, not the
                // MONTH_NUM of the looked-up row.
                int calcSeasonId = calcMonth;
                DateTime dateFrom = DateTime.Now;
                DateTime dateTo = DateTime.Now;

                // When no month row is found, no report query runs, no workbook is opened and the
                // still-empty strResult is returned.
                if (searchedSeasonTable.Rows.Count > 0)
                {
                    // The period runs from the 21st of the previous month to the 20th of
                    // MONTH_NUM, both in calcYear; for MONTH_NUM 5 that is 21.4 to 20.5. The
                    // strings are built as day.month.year, so DateTime.Parse has to read them
                    // under a culture with that order.
                    if (Convert.ToInt32(searchedSeasonTable.Rows[0]["MONTH_NUM"]) != 1)
                    {
                        dateFrom = DateTime.Parse(string.Format("{0}.{1}.{2}", 21, Convert.ToInt32(searchedSeasonTable.Rows[0]["MONTH_NUM"]) - 1, calcYear));
                        dateTo = DateTime.Parse(string.Format("{0}.{1}.{2}", 20, Convert.ToInt32(searchedSeasonTable.Rows[0]["MONTH_NUM"]), calcYear));
                    }
                    // January wraps into the previous year: MONTH_NUM 1 gives 21.12 of calcYear -
                    // 1 to 20.1 of calcYear. The two conditions exclude each other, so exactly one
                    // branch sets the dates.
                    if (Convert.ToInt32(searchedSeasonTable.Rows[0]["MONTH_NUM"]) == 1)
                    {
                        dateFrom = DateTime.Parse(string.Format("{0}.{1}.{2}", 21, 12, calcYear - 1));
                        dateTo = DateTime.Parse(string.Format("{0}.{1}.{2}", 20, 1, calcYear));
                    }
                    DataTable reportTable = new DataTable();
                    // calcMonth is passed for both month arguments, so the query covers a single
                    // month. A non-empty result is an error text, and in that case the workbook is
                    // never built.
                    strResult = QueryesSql.Report_ActSmetaKS2(calcTypeObject, genContractId, contractorId, calcMonth, calcMonth, 
                                                                navigateUrl, userName, reportId, out reportTable, connMode);
                    if (string.IsNullOrEmpty(strResult))
                    {
                        excel = new MSO.Excel.Excel();
                        excel.OpenDocument(strFileName);
                        excel.SetValueStr("C6", genContractorName);         // Подрядчик
                        excel.SetValueStr("C7", contractorName);            // Заказчик
                        excel.SetValueStr("A8", genContractName);           // Объект
                        excel.SetValueStr("G9", numberContract);            // Номер ген.контракта
                        excel.SetValueStr("G10", dateContract);             // Дата ген.контракта

                        // A contractorId of -1 selects the consolidated act title instead of the
                        // single-contractor one.
                        if (contractorId == -1)
                            excel.SetValueStr("A13", "СВОДНЫЙ АКТ");
                        else
                            excel.SetValueStr("A13", "АКТ");

                        excel.SetValueStr("D15", calcSeasonId.ToString());                              // Отчетный месяц (номер)
                        excel.SetValueStr("E15", DateTime.Now.ToShortDateString());                     // Дата составления

                        excel.SetValueStr("F15", dateFrom.ToShortDateString());                 // Дата начала периода
                        excel.SetValueStr("G15", dateTo.ToShortDateString());                   // Дата окончания периода

                        using (ArmActiveEntities db = new ArmActiveEntities())
                        {
                            // Only the first settings row is read, and its PRICE_LEVEL fills both
                            // price column headers.
                            TABLES_SETTINGS tableSettings = db.TABLES_SETTINGS.Select(c => c).FirstOrDefault();
                            excel.SetValueStr("E17", "Сметная стоимость на ед.изм. работы в ценах " + tableSettings.PRICE_LEVEL + ", руб.");
                            excel.SetValueStr("G17", "Итого стоимость в ценах  " + tableSettings.PRICE_LEVEL);
                        }
                        // Строки с данными
                        int indexRow = 20;          
                        // Data starts at row 20, just below the header rows. Row types 0, 1, 2, 4,
                        // 6 and 7 set the flag that is passed with every cell write of the row;
                        // for types 3 and 5 it is written as false.
                        bool isCPP = false;
                        foreach (DataRow row in reportTable.Rows)
                        {
                            isCPP = Convert.ToInt32(row["ROW_TYPE"]) == 0 ||
                                    Convert.ToInt32(row["ROW_TYPE"]) == 1 ||
                                    Convert.ToInt32(row["ROW_TYPE"]) == 2 ||
                                    Convert.ToInt32(row["ROW_TYPE"]) == 4 ||
                                    Convert.ToInt32(row["ROW_TYPE"]) == 6 ||
                                    Convert.ToInt32(row["ROW_TYPE"]) == 7;

                            // Fills A:G by type. Types 1 and 7 share light green, and any type
                            // outside 0, 1, 2, 4, 5, 6 and 7, such as 3, gets no fill.
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 0)
                                excel.SetRGBColor(string.Concat("A", indexRow, ":G", indexRow), Color.LightYellow);
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 1)  
                                excel.SetRGBColor(string.Concat("A", indexRow, ":G", indexRow), Color.LightGreen);
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 2)
                                excel.SetRGBColor(string.Concat("A", indexRow, ":G", indexRow), Color.LightGray);
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 4)
                                excel.SetRGBColor(string.Concat("A", indexRow, ":G", indexRow), Color.LightSalmon);
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 5)
                                excel.SetRGBColor(string.Concat("A", indexRow, ":G", indexRow), Color.LightSkyBlue);
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 6)
                                excel.SetRGBColor(string.Concat("A", indexRow, ":G", indexRow), Color.Yellow);
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 7)
                                excel.SetRGBColor(string.Concat("A", indexRow, ":G", indexRow), Color.LightGreen);

                            // Merging depends on type: 0 joins B:G, 1 joins A:G, 2 joins C:G, 4, 5
                            // and 7 join B:F, and 6 joins A:F. The B:F and A:F merges keep G
                            // separate, where SUM_WORK is written. Other types stay unmerged, and
                            // alignment is always set on the first cell of the merged range.
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 0)
                            {
                                excel.SetMerge(string.Concat("B", indexRow, ":G", indexRow));
                                excel.SetHorisontalAlignment(string.Concat("B", indexRow));
                            }
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 1)
                            {
                                excel.SetMerge(string.Concat("A", indexRow, ":G", indexRow));
                                excel.SetHorisontalAlignment(string.Concat("A", indexRow));
                            }
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 2)
                            {
                                excel.SetMerge(string.Concat("C", indexRow, ":G", indexRow));
                                excel.SetHorisontalAlignment(string.Concat("C", indexRow));
                            }
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 4 || 
                                Convert.ToInt32(row["ROW_TYPE"]) == 5 ||
                                Convert.ToInt32(row["ROW_TYPE"]) == 7)
                            {
                                excel.SetMerge(string.Concat("B", indexRow, ":F", indexRow));
                                excel.SetHorisontalAlignment(string.Concat("B", indexRow));
                            }
                            if (Convert.ToInt32(row["ROW_TYPE"]) == 6)
                            {
                                excel.SetMerge(string.Concat("A", indexRow, ":F", indexRow));
                                excel.SetHorisontalAlignment(string.Concat("A", indexRow));
                            }

                            excel.SetValueStr(string.Concat("A", indexRow), row["NUM_PP"].ToString(), isCPP);
                            excel.SetValueStr(string.Concat("B", indexRow), row["CODE"].ToString(), isCPP);
                            excel.SetValueStr(string.Concat("C", indexRow), row["NAME_WORK"].ToString(), isCPP);
                            excel.SetValueStr(string.Concat("D", indexRow), row["NAME_UNIT"].ToString(), isCPP);

                            if (!string.IsNullOrEmpty(row["COST_WORK_NOW"].ToString()))
                                excel.SetValueDouble(string.Concat("E", indexRow), Convert.ToDouble(row["COST_WORK_NOW"]), isCPP);

                            if (!string.IsNullOrEmpty(row["VALUE_WORK"].ToString()))
                                excel.SetValueDouble(string.Concat("F", indexRow), Convert.ToDouble(row["VALUE_WORK"]), isCPP);

                            if (!string.IsNullOrEmpty(row["SUM_WORK"].ToString()))
                                excel.SetValueDouble(string.Concat("G", indexRow), Convert.ToDouble(row["SUM_WORK"]), isCPP);
                            

                            // Borders span columns 1 to 7, that is A to G, on the current row.
                            ReportUtils.SetBorderInExcel(indexRow, excel, 1, 7);

                            indexRow += 1;
                        }
                        // After the loop, indexRow already points one past the last data row.
                        // Adding 2 and starting the block at indexRow + 1 leaves three blank rows:
                        // with three data rows in 20 to 22, rows 23 to 25 stay empty and the block
                        // fills rows 26 to 34.
                        indexRow += 2;
                        excel.SetValueStr(string.Format("B{0}", indexRow + 1), "Прилагается:");
                        excel.SetValueStr(string.Format("B{0}", indexRow + 2), "1. Ведомость объемов и адресов фактически выполненных работ");
                        excel.SetValueStr(string.Format("B{0}", indexRow + 3), "2. Акт оценки уровня содержания");
                        excel.SetValueStr(string.Format("B{0}", indexRow + 4), "3. Расчет стоимости плановых сверхнормативных работ (при наличии их выполнения)");
                        excel.SetValueStr(string.Format("B{0}", indexRow + 5), "4. Расчет стоимости сверхплановых сверхнормативных работ (при наличии их выполнения)");
                        excel.SetValueStr(string.Format("B{0}", indexRow + 6), "");
                        excel.SetValueStr(string.Format("B{0}", indexRow + 7), "Представитель Подрядчика: __________________________");
                        excel.SetValueStr(string.Format("B{0}", indexRow + 8), "");
                        excel.SetValueStr(string.Format("B{0}", indexRow + 9), "Представитель Заказчика: __________________________");

                        // Each of the nine block rows, blank ones included, is merged across B:F
                        // and aligned.
                        for (int ir = indexRow + 1; ir <= indexRow + 9; ir++)
                        {
                            excel.SetMerge(string.Format("B{0}:F{0}", ir));
                            excel.SetHorisontalAlignment(string.Format("B{0}", ir));
                        }
                        // сохранение
                        excel.SaveDocument(strFileName, MSO.Excel.Excel.XlFileFormat.xlOpenXMLAddIn);
                        // On success the document is closed and disposed.
                        excel.CloseDocument();
                        excel.Dispose();
                    }
                }
                // Holds an empty string after a saved workbook or when no month row was found, and
                // the report query's error text otherwise.
                return strResult;
            }
            catch (Exception ex)
            {
                // Any exception, including a failed date parse, is turned into its message. The
                // workbook is closed and disposed only if it was created.
                if (excel != null) 
                {
                    excel.CloseDocument();
                    excel.Dispose();
                }
                return ex.Message;
            }            
        }
    }
}
