/*
 * Wraps three Entity Framework operations on the active estimate database so callers get an error
 * string instead of an exception. One method inserts a report-archive record, one reads a settings
 * row and one updates it. Each method opens its own ArmActiveEntities context and disposes it
 * before returning.
 */
using System;
using System.Linq;
using ArmSADIS.DataModels;

namespace ArmSADIS.Classes
{
    /// <summary>
    /// Запросы к активной смете через модель ArmActiveEntities: архив отчетов и настройки сметы.
    /// Каждый метод возвращает текст ошибки или пустую строку.
    /// </summary>
    public static class QueriesEntities
    {
        /// <summary>
        /// Запись о построенном отчете в архив отчетов (TABLES_REPORTS_DETAIL).
        /// </summary>
        public static string AddReportsDetail(int applicationId, int reportId, int userIndex, string navigateUrl, string details)
        {
            try
            {
                using (var context = new ArmActiveEntities())
                {
                    // DATE_REPORT is the web server's local time when the record is built.
                    context.TABLES_REPORTS_DETAIL.AddObject(new TABLES_REPORTS_DETAIL
                    {
                        C_REPORT = reportId,
                        C_APPLICATION = applicationId,
                        C_USER = userIndex,
                        DATE_REPORT = DateTime.Now,
                        REPORT_LINK = navigateUrl,
                        PARAMS_REPORT = details
                    });
                    // Nothing reaches the database until this call; a failure here is returned as
                    // the message.
                    context.SaveChanges();
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public static string GetSmetaSettings(int id, out TABLES_SETTINGS settings)
        {
            // Set before the try so the out value is defined even when the query throws.
            settings = null;
            try
            {
                using (var context = new ArmActiveEntities())
                    settings = context.TABLES_SETTINGS.FirstOrDefault(s => s.C_SETTINGS == id);
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public static string UpdateSmetaSettings(int id, string priceLevel, DateTime actualReportDate, string smetaName)
        {
            try
            {
                using (var context = new ArmActiveEntities())
                {
                    // Unlike the getter, First throws when no row has this id, and that message is
                    // returned instead of the call quietly doing nothing.
                    TABLES_SETTINGS settings = context.TABLES_SETTINGS.First(s => s.C_SETTINGS == id);
                    settings.PRICE_LEVEL = priceLevel;
                    settings.ACTUAL_REPORT = actualReportDate;
                    settings.SMETA_NAME = smetaName;
                    // Saves the tracked entity with the three properties changed above.
                    context.SaveChanges();
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
