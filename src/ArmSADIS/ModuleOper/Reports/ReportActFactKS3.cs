/*
 * Builds the fact KS-3 act by filling an Excel template with contract header data and cost totals
 * from the database. First the year's reporting months are loaded to find the month range and the
 * billing period dates. Then the report query runs, and on success the template is opened and its
 * cells are set. The workbook is saved back over the same path. Errors come back as the returned
 * string, never as an exception, and an empty string means success.
 */
using System;
using System.Linq;
using System.Data;

namespace ArmSADIS.ModuleOper.Reports
{
    public static class ReportActFactKS3
    {
        /// <summary>
        /// 9. "Формирование акта факт-КС3"
        /// </summary>
        /// <param name="strFileName">имя файла с шаблоном отчета</param>
        /// <param name="navigateUrl">navigateUrl</param>
        /// <param name="userName">Имя пользователя</param>
        /// <param name="genContractorName">Название генподрядчика</param>
        /// <param name="generalContractId">ID Ген.контракта</param>
        /// <param name="numberContract">№ Контракта на СМР</param>
        /// <param name="dateContract">Дата Конракта на СМР</param>
        /// <param name="calcYear">Текущий год</param>
        /// <param name="calcMonth">Отчетный месяц</param>
        /// <param name="calcTypeObject">Код типа объекта</param>
        /// <param name="reportId">ID отчета</param>
        public static string CreateReport_ActFactKS3(string strFileName, string navigateUrl, string userName, string genContractorName, int generalContractId, string numberContract, string dateContract, int calcYear, int calcMonth, int calcTypeObject, int reportId)
        {
            MSO.Excel.Excel my_excel = null;
            string strErr = string.Empty;

            try
            {
                ArmSADIS.Classes.ConnectionMode cm;
                // Report ids below 100 read from the static data connection, all others from the
                // dynamic one.
                if (reportId < 100) // статичный отчет
                    cm = Classes.ConnectionMode.ReadWriteStatic;
                else // Динамический отчет
                    cm = Classes.ConnectionMode.ReadWriteDynamic;

                int calcMonth1 = calcMonth;
                DateTime dtBeg = DateTime.Now;
                DateTime dtEnd = DateTime.Now;

                DataTable dtMonths = new DataTable();
                // On a database error the handler is told to go to the error page; the month list
                // for the whole year is returned in order.
                ArmSADIS.Classes.ExceptionHandler.CheckIfErrorDB(ArmSADIS.Classes.QueriesDataSql.Get_Months(-1, calcYear, out dtMonths, cm), ArmSADIS.Classes.ExceptionAction.eaErrorPage);
                if (dtMonths.Rows.Count > 0)
                {
                    // The first and last rows give the month range passed to the report query.
                    int minDateMonth = Convert.ToInt32(dtMonths.Rows[0]["C_MONTH"]);
                    int maxDateMonth = Convert.ToInt32(dtMonths.Rows[dtMonths.Rows.Count - 1]["C_MONTH"]);
                    // The period runs from the 21st of the month before the first reporting month
                    // to the 20th of that month. For example, with MONTH_NUM 3 and year 2020 it is
                    // 21.2.2020 to 20.3.2020.
                    if (Convert.ToInt32(dtMonths.Rows[0]["MONTH_NUM"]) != 1)
                    {
                        dtBeg = DateTime.Parse(String.Format("{0}.{1}.{2}", 21, Convert.ToInt32(dtMonths.Rows[0]["MONTH_NUM"]) - 1, calcYear));
                        dtEnd = DateTime.Parse(String.Format("{0}.{1}.{2}", 20, Convert.ToInt32(dtMonths.Rows[0]["MONTH_NUM"]), calcYear));
                    }
                    // January wraps to the previous year: 21.12 of calcYear-1 to 20.01 of
                    // calcYear.
                    if (Convert.ToInt32(dtMonths.Rows[0]["MONTH_NUM"]) == 1)
                    {
                        dtBeg = DateTime.Parse(String.Format("{0}.{1}.{2}", 21, 12, calcYear - 1));
                        dtEnd = DateTime.Parse(String.Format("{0}.{1}.{2}", 20, 01, calcYear));
                    }


                    DataTable dtData = new DataTable();
                    // A non-empty result is an error text. In that case no workbook is opened and
                    // the text is returned.
                    strErr = ArmSADIS.Classes.QueryesSql.Report_ActFactKS3(calcTypeObject, generalContractId, minDateMonth, calcMonth, maxDateMonth, navigateUrl, userName, reportId, out dtData, cm);
                    if (String.IsNullOrEmpty(strErr))
                    {
                        my_excel = new MSO.Excel.Excel();

                        // The template is filled in place and later saved under this same name.
                        my_excel.OpenDocument(strFileName);

                        // Заполнение заголовка отчета
                        my_excel.SetValueStr("N11", genContractorName, false);
                        my_excel.SetValueStr("AP16", numberContract, false);
                        my_excel.SetValueStr("AP17", dateContract, false);
                        my_excel.SetValueStr("X22", calcMonth1.ToString(), false);
                        my_excel.SetValueStr("AG22", DateTime.Now.ToShortDateString(), false);
                        my_excel.SetValueStr("AR22", dtBeg.ToShortDateString(), false);
                        my_excel.SetValueStr("AW22", dtEnd.ToShortDateString(), false);

                        // Заполнение уровня цен
                        using (ArmSADIS.DataModels.ArmActiveEntities Context = new DataModels.ArmActiveEntities())
                        {
                            // Only the first settings row is read, and its price level goes into
                            // the price-level label.
                            ArmSADIS.DataModels.TABLES_SETTINGS TabSet = Context.TABLES_SETTINGS.Select(c => c).FirstOrDefault();
                            my_excel.SetValueStr("D32", "СМР в ценах " + TabSet.PRICE_LEVEL, false);
                        }


                        // Only the first data row is used. With no rows, the cost cells keep
                        // whatever the template holds.
                        if (dtData.Rows.Count > 0)
                        {
                            DataRow dr = dtData.Rows[0];

                            // Заполняем поправочный коэффициент на неопределенный срок
                            double dPZ = Convert.ToDouble(dr["COEF_PZ"]);
                            my_excel.SetValueDouble("AU24", dPZ, false);

                            // Amounts are shown in thousands to three decimals, e.g. 1234567
                            // becomes 1234.567.
                            double dSmr1 = Math.Round(Convert.ToDouble(dr["COST_SMR_1"]) / 1000, 3);
                            double dSmr2 = Math.Round(Convert.ToDouble(dr["COST_SMR_2"]) / 1000, 3);
                            double dSmr3 = Math.Round(Convert.ToDouble(dr["COST_SMR_3"]) / 1000, 3);
                            double dRabot1 = Math.Round(Convert.ToDouble(dr["COST_WORK_1"]) / 1000, 3);
                            double dRabot2 = Math.Round(Convert.ToDouble(dr["COST_WORK_2"]) / 1000, 3);
                            double dRabot3 = Math.Round(Convert.ToDouble(dr["COST_WORK_3"]) / 1000, 3);

                            // ОБЪЕМ ВЫПОЛНЕННЫХ СТРОИТЕЛЬНО - МОНТАЖНЫХ РАБОТ
                            my_excel.SetValueDouble("AE32", dSmr1, false);
                            my_excel.SetValueDouble("AL32", dSmr2, false);
                            my_excel.SetValueDouble("AT32", dSmr3, false);

                            // В ТОМ ЧИСЛЕ ПРАВОЛВЕННЫЕ РАБОТЫ
                            my_excel.SetValueDouble("AE30", dRabot1, false);
                            my_excel.SetValueDouble("AL30", dRabot2, false);
                            my_excel.SetValueDouble("AT30", dRabot3, false);

                            // ВСЕГО ПО КОМПЛЕКСУ РАБОТ БЕЗ НАЛОГОВ
                            my_excel.SetValueDouble("AE34", dRabot1, false);
                            my_excel.SetValueDouble("AL34", dRabot2, false);
                            my_excel.SetValueDouble("AT34", dRabot3, false);

                            // НАЛОГ НА ДОБАВЛЕННУЮ СТОИМОСТЬ
                            my_excel.SetValueDouble("AE35", Math.Round(dRabot1 * 0.18, 3), false);
                            my_excel.SetValueDouble("AL35", Math.Round(dRabot2 * 0.18, 3), false);
                            my_excel.SetValueDouble("AT35", Math.Round(dRabot3 * 0.18, 3), false);

                            // ВСЕГО ПО КОМПЛЕКСУ РАБОТ С НАЛОГАМИ
                            my_excel.SetValueDouble("AE36", Math.Round(dRabot1 * 1.18, 3), false);
                            my_excel.SetValueDouble("AL36", Math.Round(dRabot2 * 1.18, 3), false);
                            my_excel.SetValueDouble("AT36", Math.Round(dRabot3 * 1.18, 3), false);
                        }


                        my_excel.SaveDocument(strFileName, MSO.Excel.Excel.XlFileFormat.xlOpenXMLAddIn);
                        my_excel.CloseDocument();
                        my_excel.Dispose();
                    }
                }
                // This is also reached with an empty string when the month list is empty, and then
                // no file is produced.
                return strErr;
            }
            catch (Exception e)
            {
                // The workbook is closed only if it was created before the failure, and the
                // exception message becomes the result.
                if (my_excel != null)
                {
                    my_excel.CloseDocument();
                    my_excel.Dispose();
                }
                return e.Message;
            }
        }
    }
}
