/*
 * Builds two Excel reports from the database: a resource list of workers with their units, and a
 * list of works with their units and cost figures. Each generator first reads the joined rows into
 * a DataTable while the entity context is open. It then opens the workbook at strFileName, sets
 * the caption from the report type's description, selects "Лист1", writes the data, saves to the
 * same path and closes. Success returns an empty string; a failure returns the exception message
 * instead of throwing. The resource writer fills columns A–E from row 4 down, then formats that
 * block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Globalization;
using System.Data.Objects;
using System.Linq.Expressions;

using ArmSADIS.DataModels;
using ArmSADIS.Classes;

using MSO.Excel;


namespace ArmSADIS.ModuleOper.Reports
{
    /// <summary>
    /// КЛАСС РАБОТЫ С ТАБЛИЧНЫМИ ОТЧЕТАМИ
    /// </summary>
    public partial class TableReports
    {
        /// <summary>
        /// СГЕНЕРИРОВАТЬ ОТЧЕТ "СПИСОК РЕСУРСОВ"
        /// </summary>
        /// <param name="strFileName">ФАЙЛ ОТЧЕТА</param>
        /// <param name="reportType">ТИП ОТЧЕТА</param>
        /// <returns>ОШИБКА</returns>
        private static string GenerateResWorkerReport(string strFileName, ReportTypesOper reportType)
        {
            // Declared null outside the try so the catch can tell whether the Excel object was
            // created before the failure.
            Excel excel = null;
            DataTable dataTable;
            string result;

            try
            {
                excel = new Excel();
                dataTable = new DataTable();

                // загрузить данные во временную таблицу
                using (ArmActiveEntities entities = new ArmActiveEntities())
                {
                    IQueryable<S_RES_WORKER> res_worker = entities.S_RES_WORKER;
                    IEnumerable<S_UNIT> unit = entities.S_UNIT;

                    // Inner join on C_UNIT, so a worker whose unit code has no matching S_UNIT row
                    // is left out of the report; rows are sorted by worker name.
                    var commands =
                        from worker in res_worker
                        join _unit in unit on worker.C_UNIT equals _unit.C_UNIT
                        orderby worker.N_RES_WORKER
                        select new { worker, unit = _unit };

                    // These property names become the DataTable column names that
                    // LoadResWorkerDataToExcel looks up by string, so renaming one here means
                    // renaming it there as well.
                    var query = from c in commands
                                select new
                                {
                                    N_RES_WORKER = c.worker.N_RES_WORKER,
                                    CODE = c.worker.CODE,
                                    N_UNIT = c.unit.N_UNIT,
                                    COST_BASE = c.worker.COST_BASE,
                                    COST_CALC = c.worker.COST_CALC
                                };

                    // Built inside the using block because the LINQ query is deferred and needs
                    // the context open when it is enumerated into the table.
                    dataTable = query.AsDataTable();
                }
                // открыть отчет
                excel.OpenDocument(strFileName);
                // установить заголовок
                excel.Caption = reportType.ToDescription();
                // выбрать первый лист
                excel.OpenWorksheet("Лист1");
                // загрузить данные в отчет
                LoadResWorkerDataToExcel(excel, dataTable);
                // сохранить отчет
                excel.SaveDocument(strFileName, Excel.XlFileFormat.xlOpenXMLAddIn);
                // закрыть отчет
                excel.CloseDocument();
                excel.Dispose();

                // An empty string is the success signal; any non-empty result carries an error
                // message.
                result = "";

            }
            catch (Exception ex)
            {
                // закрыть отчет
                if (excel != null)
                {
                    // Closes and releases the workbook on failure so the Excel object is not left
                    // holding the file.
                    excel.CloseDocument();
                    excel.Dispose();
                }

                result = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// ЗАГРУЗИТЬ ДАННЫЕ В ОТЧЕТ
        /// </summary>
        /// <param name="excel">ОТЧЕТ</param>
        /// <param name="dataTable">ТАБЛИЦА ДАННЫХ ДЛЯ ВЫВОДА В ФАЙЛ</param>
        private static void LoadResWorkerDataToExcel(Excel excel, DataTable dataTable)
        {
            // позиция начала вывода данных по Y
            int row_pos = 4;

            // One DataRow becomes one sheet row, starting at row 4; rows 1–3 are not written here.
            foreach (DataRow dr in dataTable.Rows)
            {
                excel.SetValueStr("A" + row_pos, dr.Value<string>("N_RES_WORKER"), false);
                excel.SetValueStr("B" + row_pos, dr.Value<string>("CODE"), false);
                excel.SetValueStr("C" + row_pos, dr.Value<string>("N_UNIT"), false);
                excel.SetValueDouble("D" + row_pos, dr.Value<double>("COST_BASE"), false);
                excel.SetValueDouble("E" + row_pos, dr.Value<double>("COST_CALC"), false);

                row_pos++;
            }
            // The loop leaves row_pos one past the last written row. For two data rows it writes
            // rows 4 and 5, ends at 6, and drops back to 5, so the ranges cover rows 4 through 5.
            // With no rows it becomes 3, one below the start row.
            row_pos--;

            // формат чисел и выравнивание ячеек
            excel.SetNumberFormat(Range("D", "E", 4, row_pos), "0,00", CultureInfo.CurrentCulture);

            // Each alignment call gets the same first and last rows as the writes above, so the
            // formatting follows exactly the filled block.
            ReportUtils.SetHorizontalAlignment(excel, Excel.Alignment.xlLeft, 4, row_pos, 1, 3);

            ReportUtils.SetHorizontalAlignment(excel, Excel.Alignment.xlCenter, 4, row_pos, 2);

            ReportUtils.SetHorizontalAlignment(excel, Excel.Alignment.xlRight, 4, row_pos, 4, 5);


            // рамка на всем листе
            SetExcelSettings(excel, Range("A", "E", 4, row_pos));
        }

        /// <summary>
        /// СГЕНЕРИРОВАТЬ ОТЧЕТ "СПИСОК РАБОТ"
        /// </summary>
        /// <param name="strFileName">ФАЙЛ ОТЧЕТА</param>
        /// <param name="reportType">ТИП ОТЧЕТА</param>
        /// <returns>ОШИБКА</returns>
        private static string GenerateWorksReport(string strFileName, ReportTypesOper reportType)
        {
            Excel excel = null;
            DataTable dataTable;
            string result;

            try
            {
                excel = new Excel();
                dataTable = new DataTable();

                // загрузить данные во временную таблицу
                using (ArmActiveEntities entities = new ArmActiveEntities())
                {
                    IQueryable<S_WORK> works = entities.S_WORK;
                    IEnumerable<S_UNIT> unit = entities.S_UNIT;

                    // Sorted by KIND first and then by work name, so works of one kind sit
                    // together; works without a matching unit are dropped by the inner join.
                    var commands =
                        from works_ in works
                        join _unit in unit on works_.C_UNIT equals _unit.C_UNIT
                        orderby works_.KIND, works_.N_WORK
                        select new { works = works_, unit = _unit };

                    // Twelve columns are projected, and their names are the keys the works writer
                    // must read. The _NOW fields are separate columns alongside the base cost
                    // fields.
                    var query = from c in commands
                                select new
                                {
                                    KIND = c.works.KIND,
                                    N_WORK = c.works.N_WORK,
                                    CODE = c.works.CODE,
                                    N_UNIT = c.unit.N_UNIT,
                                    COST_MATERIAL = c.works.COST_MATERIAL,
                                    COST_EXPL = c.works.COST_EXPL,
                                    SALARY_MACHINE = c.works.SALARY_MACHINE,
                                    GENERAL_SALARY = c.works.GENERAL_SALARY,
                                    COST_MATERIAL_NOW = c.works.COST_MATERIAL_NOW,
                                    COST_EXPL_NOW = c.works.COST_EXPL_NOW,
                                    SALARY_MACHINE_NOW = c.works.SALARY_MACHINE_NOW,
                                    GENERAL_SALARY_NOW = c.works.GENERAL_SALARY_NOW
                                };

                    // As in the resource report, the table is materialized before the context is
                    // disposed.
                    dataTable = query.AsDataTable();
                }
                // открыть отчет
                excel.OpenDocument(strFileName);
                // установить заголовок
                excel.Caption = reportType.ToDescription();
                // выбрать первый лист
                excel.OpenWorksheet("Лист1");
                // загрузить данные в отчет
                LoadWorksDataToExcel(excel, dataTable);
                // сохранить отчет
                excel.SaveDocument(strFileName, Excel.XlFileFormat.xlOpenXMLAddIn);
                // закрыть отчет
                excel.CloseDocument();
                excel.Dispose();

                result = "";

            }
            catch (Exception ex)
            {
                // закрыть отчет
                if (excel != null)
                {
                    excel.CloseDocument();
                    excel.Dispose();
                }

                // Only the message is kept; the caller receives no exception object or stack.
                result = ex.Message;
            }

            return result;
        }

    }
}
