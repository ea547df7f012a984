/*
 * Builds Excel reports for administrators and operators: lists of users of a given role with the
 * contractors or contracts linked to each, the event history, the news list, and two contract and
 * object-element reports whose filling is delegated to loader methods. Each Generate method opens
 * the given file through the Excel wrapper, sets the window caption from the report type's
 * description, fills the sheet through its paired Load method, then saves and closes. Success
 * returns an empty string. Any exception closes the workbook and returns the exception message, so
 * callers must check the returned string rather than catch. The Load methods write from row 4
 * downward and color rows with the class-level FirstColor, SecondColor and ThirdColor.
 */
using System;
using System.Data;
using System.Linq;
using ArmSADIS.Classes;
using ArmSADIS.DataModels;
using MSO.Excel;


namespace ArmSADIS.ModuleOper.Reports
{
    public partial class TableReports
    {
        // Создать файл отчета о пользователе заказчика
        private static string GenerateSpravUserReport(string strFileName, ReportTypesAdmin reportType, int userIndex)
        {
            // Declared outside the try so the catch block can still close and dispose a workbook
            // that was opened before the failure.
            Excel excel = null;

            try
            {
                excel = new Excel();

                // Загружаем необходимые данные
                var dataTable = new DataTable();
                // Only users whose C_ROLE equals userIndex are selected, so the caller chooses
                // which role this list covers.
                using (var model = new SmetaDBEntities())
                {
                    var users = from user in model.D_USER
                                where user.C_ROLE == userIndex
                                select new
                                {
                                    C_USER = user.C_USER,
                                    C_ROLE = user.C_ROLE,
                                    LOGIN = user.LOGIN,
                                    DISPLAY_NAME = user.DISPLAY_NAME,
                                    DEPARTMENT = user.DEPARTMENT,
                                    POST = user.POST,
                                    NAME1 = user.NAME1,
                                    NAME2 = user.NAME2,
                                    NAME3 = user.NAME3,
                                    PHONE = user.PHONE,
                                    ENABLED = user.ENABLED,
                                };
                    // The LINQ query is deferred and needs the open context, so the conversion to
                    // a DataTable is done inside the using block.
                    dataTable = users.AsDataTable();
                }

                // Формирование экселевского файла
                excel.OpenDocument(strFileName);
                // The caption is the description text attached to the report type, not the enum
                // name.
                excel.Caption = reportType.ToDescription();

                excel.OpenWorksheet("Лист1");
                LoadSpravUserDataToExcel(excel, dataTable);
                
                // Saves back to the same path that was opened, overwriting it with the filled
                // sheet.
                excel.SaveDocument(strFileName);
                excel.CloseDocument();
                excel.Dispose();

                // An empty string is the success signal; the catch branch returns the exception
                // text instead.
                return "";
            }
            catch (Exception ex)
            {
                // excel is still null only if the Excel constructor itself threw, in which case
                // there is nothing to close.
                if (excel != null)
                {
                    excel.CloseDocument();
                    excel.Dispose();
                }
                return ex.Message;
            }
        }

        // Загрузить данные о пользователях заказчика и их подрядчиках
        private static void LoadSpravUserDataToExcel(Excel excel, DataTable dataTable)
        {
            // Writing starts at row 4, so rows 1 to 3 of the opened sheet are left as they were.
            var rowNumber = 4;

            var subquery = new DataTable();
            // Each user is followed by an optional block of their contractors. For example, a user
            // on row 4 with two contractors gets the header on row 5, the contractors on rows 6
            // and 7, and the next user starts on row 8.
            foreach (DataRow row in dataTable.Rows)
            {
                excel.SetValueStr("A" + rowNumber, row.Value<string>("LOGIN"));
                excel.SetValueStr("B" + rowNumber, row.Value<string>("DISPLAY_NAME"));
                excel.SetValueStr("C" + rowNumber, row.Value<string>("DEPARTMENT"));
                excel.SetValueStr("D" + rowNumber, row.Value<string>("POST"));
                excel.SetValueStr("E" + rowNumber, row.Value<string>("NAME1"));
                excel.SetValueStr("F" + rowNumber, row.Value<string>("NAME2"));
                excel.SetValueStr("G" + rowNumber, row.Value<string>("NAME3"));
                excel.SetValueStr("H" + rowNumber, row.Value<string>("PHONE"));
                // ENABLED is stored as an int; casting it to the Enabled enum lets the cell show
                // that value's description instead of a number.
                excel.SetValueStr("I" + rowNumber, ((Enabled)row.Value<int>("ENABLED")).ToDescription());
                // FirstColor marks user rows so they stand apart from the contractor rows below
                // them.
                excel.SetRGBColor("A" + rowNumber + ":I" + rowNumber, FirstColor);
                rowNumber++;

                subquery.Clear();
                // Contractors are looked up by the user's C_USER key, with one query per user.
                subquery = QueryesSql.SelectExistContractor(row.Value<int>("C_USER"));
                // The header row is written only when the user has at least one contractor, so
                // users without contractors are followed directly by the next user.
                if (subquery.Rows.Count != 0)
                {
                    excel.SetValueStr("A" + rowNumber, "Наименование подрядчика");
                    excel.SetMerge("A" + rowNumber + ":I" + rowNumber, true);
                    excel.SetRGBColor("A" + rowNumber + ":I" + rowNumber, SecondColor);
                    rowNumber++;

                    foreach (DataRow subrow in subquery.Rows)
                    {
                        excel.SetValueStr("A" + rowNumber, subrow.Value<string>("N_CONTRACTOR"));
                        excel.SetMerge("A" + rowNumber + ":I" + rowNumber, true);
                        ReportUtils.SetBorderInExcel(rowNumber, excel, 1, 9, 1);
                        excel.SetRGBColor("A" + rowNumber + ":I" + rowNumber, ThirdColor);
                        rowNumber++;
                    }
                }
            }

            // The loop leaves rowNumber one past the last written row; decrementing makes it the
            // last row. For two users without contractors, rows 4 and 5 are written and rowNumber
            // goes from 6 back to 5.
            rowNumber--;
            // Left alignment and the final settings cover rows 4 through the last written row
            // across all nine columns.
            ReportUtils.SetHorizontalAlignment(excel, Excel.Alignment.Left, 4, rowNumber, new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 });
            SetExcelSettings(excel, "A", "I", 4, rowNumber);
        }

        // Создать файл отчета о пользователе куратора
        private static string GenerateSpravKuratorReport(string strFileName, ReportTypesAdmin reportType, int userIndex)
        {
            Excel excel = null;

            try
            {
                excel = new Excel();

                // Загружаем необходимые данные
                var dataTable = new DataTable();
                using (var model = new SmetaDBEntities())
                {
                    // Same role-filtered user query as the customer-user report; only the loader
                    // called afterwards differs.
                    var users = from user in model.D_USER
                                where user.C_ROLE == userIndex
                                select new
                                {
                                    C_USER = user.C_USER,
                                    C_ROLE = user.C_ROLE,
                                    LOGIN = user.LOGIN,
                                    DISPLAY_NAME = user.DISPLAY_NAME,
                                    DEPARTMENT = user.DEPARTMENT,
                                    POST = user.POST,
                                    NAME1 = user.NAME1,
                                    NAME2 = user.NAME2,
                                    NAME3 = user.NAME3,
                                    PHONE = user.PHONE,
                                    ENABLED = user.ENABLED,
                                };
                    dataTable = users.AsDataTable();
                }

                // Формирование экселевского файла
                excel.OpenDocument(strFileName);
                excel.Caption = reportType.ToDescription();

                excel.OpenWorksheet("Лист1");
                LoadSpravKuratorDataToExcel(excel, dataTable);

                excel.SaveDocument(strFileName);
                excel.CloseDocument();
                excel.Dispose();

                return "";
            }
            catch (Exception ex)
            {
                if (excel != null)
                {
                    excel.CloseDocument();
                    excel.Dispose();
                }
                return ex.Message;
            }
        }

        // Загрузить данные о кураторах и их контрактах
        private static void LoadSpravKuratorDataToExcel(Excel excel, DataTable dataTable)
        {
            // Same layout as the customer-user list, but the block under each user lists contracts
            // in three merged column groups instead of a single merged contractor column.
            var rowNumber = 4;

            var subquery = new DataTable();
            foreach (DataRow row in dataTable.Rows)
            {
                excel.SetValueStr("A" + rowNumber, row.Value<string>("LOGIN"));
                excel.SetValueStr("B" + rowNumber, row.Value<string>("DISPLAY_NAME"));
                excel.SetValueStr("C" + rowNumber, row.Value<string>("DEPARTMENT"));
                excel.SetValueStr("D" + rowNumber, row.Value<string>("POST"));
                excel.SetValueStr("E" + rowNumber, row.Value<string>("NAME1"));
                excel.SetValueStr("F" + rowNumber, row.Value<string>("NAME2"));
                excel.SetValueStr("G" + rowNumber, row.Value<string>("NAME3"));
                excel.SetValueStr("H" + rowNumber, row.Value<string>("PHONE"));
                excel.SetValueStr("I" + rowNumber, ((Enabled)row.Value<int>("ENABLED")).ToDescription());
                excel.SetRGBColor("A" + rowNumber + ":I" + rowNumber, FirstColor);
                // Unlike the contractor report, settings are applied to each user row as it is
                // written, as well as to the whole range at the end.
                SetExcelSettings(excel, "A", "I", rowNumber, rowNumber);
                rowNumber++;

                subquery.Clear();
                // Contracts are fetched per user by C_USER; each returned row supplies N_BLOCK,
                // N_CONTRACTOR and N_GENERAL_CONTRACT.
                subquery = QueryesSql.SelectExistContract(row.Value<int>("C_USER"));
                if (subquery.Rows.Count != 0)
                {
                    excel.SetValueStr("A" + rowNumber, "Наименование блока");
                    excel.SetMerge("A" + rowNumber + ":C" + rowNumber, true);
                    ReportUtils.SetBorderInExcel(rowNumber, excel, 1, 3, 1);
                    excel.SetValueStr("D" + rowNumber, "Подрядчик");
                    excel.SetMerge("D" + rowNumber + ":F" + rowNumber, true);
                    ReportUtils.SetBorderInExcel(rowNumber, excel, 4, 6, 1);
                    excel.SetValueStr("G" + rowNumber, "Номер генконтракта");
                    excel.SetMerge("G" + rowNumber + ":I" + rowNumber, true);
                    ReportUtils.SetBorderInExcel(rowNumber, excel, 7, 9, 1);
                    excel.SetRGBColor("A" + rowNumber + ":I" + rowNumber, SecondColor);
                    rowNumber++;

                    // Data rows repeat the header's three merged groups so each value lines up
                    // under its heading.
                    foreach (DataRow subrow in subquery.Rows)
                    {
                        excel.SetValueStr("A" + rowNumber, subrow.Value<string>("N_BLOCK"));
                        excel.SetMerge("A" + rowNumber + ":C" + rowNumber, true);
                        ReportUtils.SetBorderInExcel(rowNumber, excel, 1, 3, 1);
                        excel.SetValueStr("D" + rowNumber, subrow.Value<string>("N_CONTRACTOR"));
                        excel.SetMerge("D" + rowNumber + ":F" + rowNumber, true);
                        ReportUtils.SetBorderInExcel(rowNumber, excel, 4, 6, 1);
                        excel.SetValueStr("G" + rowNumber, subrow.Value<string>("N_GENERAL_CONTRACT"));
                        excel.SetMerge("G" + rowNumber + ":I" + rowNumber, true);
                        ReportUtils.SetBorderInExcel(rowNumber, excel, 7, 9, 1);
                        excel.SetRGBColor("A" + rowNumber + ":I" + rowNumber, ThirdColor);
                        SetExcelSettings(excel, "A", "I", rowNumber, rowNumber);
                        rowNumber++;
                    }
                }
            }

            // Turns rowNumber back into the last row actually written before the whole-range
            // formatting below.
            rowNumber--;
            ReportUtils.SetHorizontalAlignment(excel, Excel.Alignment.Left, 4, rowNumber, new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 });
            SetExcelSettings(excel, "A", "I", 4, rowNumber);
        }

        // Создать файл отчета об истории событий
        private static string GenerateAdminSecurityHistoryReport(string strFileName, ReportTypesAdmin reportType)
        {
            Excel excel = null;

            try
            {
                excel = new Excel();

                // Формирование экселевского файла
                excel.OpenDocument(strFileName);
                excel.Caption = reportType.ToDescription();

                excel.OpenWorksheet("Лист1");
                // The history loader reads its own data, so nothing is queried in this method
                // before the sheet is filled.
                LoadAdminSecurityHistoryDataToExcel(excel);

                excel.SaveDocument(strFileName);
                excel.CloseDocument();
                excel.Dispose();

                return "";
            }
            catch (Exception ex)
            {
                if (excel != null)
                {
                    excel.CloseDocument();
                    excel.Dispose();
                }
                return ex.Message;
            }
        }

        // Загрузить данные о истории событий
        private static void LoadAdminSecurityHistoryDataToExcel(Excel excel)
        {
            var rowNumber = 4;
            // The history rows come from SelectTempHistory; one sheet row is written per returned
            // row, in the order returned.
            var dataTable = QueryesSql.SelectTempHistory();

            foreach (DataRow row in dataTable.Rows)
            {
                excel.SetValueStr("A" + rowNumber, row.Value<string>("APPLICATION"));
                excel.SetValueStr("B" + rowNumber, row.Value<string>("USERNAME"));
                excel.SetValueStr("C" + rowNumber, row.Value<string>("ROLE"));
                excel.SetValueStr("D" + rowNumber, row.Value<string>("EVENT"));
                excel.SetValueStr("E" + rowNumber, row.Value<string>("MESSAGE"));
                excel.SetValueStr("F" + rowNumber, row.Value<string>("URL"));
                // Only the date part is written; .Date drops the time of day from the event
                // timestamp.
                excel.SetValueDate("G" + rowNumber, row.Value<DateTime>("DATE").Date);
                rowNumber++;
            }
            // After the decrement, rowNumber is the last filled row. For example, three events
            // fill rows 4 to 6 and leave rowNumber at 6.
            rowNumber--;

            ReportUtils.SetBorderInExcel(rowNumber, excel, 1, 7, 1);
            ReportUtils.SetHorizontalAlignment(excel, Excel.Alignment.Left, 4, rowNumber, new[] { 1, 2, 3, 4, 5, 6, 7 });
            // The final formatting spans columns A to G, matching the seven fields written per
            // event.
            SetExcelSettings(excel, "A", "G", 4, rowNumber);
        }

        // Создать файл отчета о новостях
        private static string GenerateAdminNewsReport(string strFileName, ReportTypesAdmin reportType)
        {
            Excel excel = null;

            try
            {
                excel = new Excel();

                // Формирование экселевского файла
                excel.OpenDocument(strFileName);
                excel.Caption = reportType.ToDescription();

                excel.OpenWorksheet("Лист1");
                // The news loader reads its own data, so nothing is queried in this method before
                // the sheet is filled.
                LoadAdminNewsDataToExcel(excel);

                excel.SaveDocument(strFileName);
                excel.CloseDocument();
                excel.Dispose();

                return "";
            }
            catch (Exception ex)
            {
                if (excel != null)
                {
                    excel.CloseDocument();
                    excel.Dispose();
                }
                return ex.Message;
            }
        }

        // Загрузить данные о новостях
        private static void LoadAdminNewsDataToExcel(Excel excel)
        {
            // Each news item takes two rows: item k, counting from 0, uses rows 4+2k for its title
            // and dates and 5+2k for its text.
            var rowNumber = 4;
            var dataTable = QueryesSql.SelectNews();

            foreach (DataRow row in dataTable.Rows)
            {
                excel.SetValueStr("A" + rowNumber, row.Value<string>("N_NEWS"));
                // Begin and end dates are written as dates with the time of day removed.
                excel.SetValueDate("B" + rowNumber, row.Value<DateTime>("DATE_BEGIN").Date);
                excel.SetValueDate("C" + rowNumber, row.Value<DateTime>("DATE_END").Date);
                excel.SetHorisontalAlignment(Range("A", rowNumber), Excel.Alignment.Left);
                // The title is left-aligned and the two date cells are centered.
                excel.SetHorisontalAlignment(Range("B", "C", rowNumber), Excel.Alignment.Center);
                excel.SetVerticalAlignment(Range("A", "C", rowNumber), Excel.Alignment.Right);
                SetExcelSettings(excel, "A", "C", rowNumber, rowNumber);
                ReportUtils.SetBorderInExcel(rowNumber, excel, 1, 3, 1);
                // SecondColor marks the title row of each news item; ThirdColor marks the text row
                // below it.
                excel.SetRGBColor("A" + rowNumber + ":C" + rowNumber, SecondColor);
                rowNumber++;

                ReportUtils.SetBorderInExcel(rowNumber, excel, 1, 3, 1);
                // The text row is not merged; CenterSelection centers the text in column A across
                // A:C.
                excel.SetHorisontalAlignment(Range("A", "C", rowNumber), Excel.Alignment.CenterSelection);
                SetExcelSettings(excel, "A", "C", rowNumber, rowNumber);
                // The text is written after the row's borders, alignment and settings are applied,
                // so it only fills the cell, while color and vertical alignment follow.
                excel.SetValueStr("A" + rowNumber, row.Value<string>("TEXT_NEWS"));
                excel.SetRGBColor("A" + rowNumber + ":C" + rowNumber, ThirdColor);
                excel.SetVerticalAlignment(Range("A", "C", rowNumber), Excel.Alignment.Right);
                // No trailing range formatting follows this loop; every row is formatted as it is
                // written.
                rowNumber++;
            }
        }

        // Создать файл отчета о списке контрактов с ген. контрактом
        private static string GenerateContractWithGenReport(string strFileName, ReportTypesOper reportType, int typeObjectId)
        {
            Excel excel = null;

            try
            {
                excel = new Excel();

                // No worksheet is opened here before the loader is called, unlike the user,
                // history and news reports.
                excel.OpenDocument(strFileName);
                excel.Caption = reportType.ToDescription();

                // typeObjectId is passed straight to the loader, which takes it as the object type
                // filter for the contract list.
                LoadContractWithGenDataToExcel(excel, typeObjectId);

                // The save, close and return-value handling are the same as in the other Generate
                // methods.
                excel.SaveDocument(strFileName);
                excel.CloseDocument();
                excel.Dispose();

                return "";
            }
            catch (Exception ex)
            {
                if (excel != null)
                {
                    excel.CloseDocument();
                    excel.Dispose();
                }
                return ex.Message;
            }
        }

        // Создать файл отчета о списке объектов и типовых конструктивных элементов
        private static string GenerateObjectElementsReport(string strFileName, ReportTypesOper reportType)
        {
            Excel excel = null;

            try
            {
                excel = new Excel();

                excel.OpenDocument(strFileName);
                excel.Caption = reportType.ToDescription();

                // As with the contract report, the loader is called on the workbook without a
                // worksheet being opened here, and it takes no filter.
                LoadObjectElementsDataToExcel(excel);

                excel.SaveDocument(strFileName);
                excel.CloseDocument();
                excel.Dispose();

                return "";
            }
            catch (Exception ex)
            {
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
