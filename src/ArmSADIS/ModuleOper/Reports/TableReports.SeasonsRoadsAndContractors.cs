/*
 * Exports four reference lists (seasons, regions with their climate zones, roads, and contractors)
 * into Excel workbooks. Each Generate method first loads its data into a DataTable. It then opens
 * the workbook at strFileName, sets the caption from the report type, opens the first sheet and
 * hands off to its Load method. Last, it saves, closes and disposes the workbook. Each Load method
 * writes one record per sheet row starting at row 4, then formats the written block from row 4 to
 * the last row and finishes with SetExcelSettings. Failures are not thrown: every Generate method
 * returns an empty string on success and the exception message otherwise.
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
        /// <summary>
        /// Seasons are read ordered by name. Callers must check the returned string, because any
        /// exception inside the try comes back as its message instead of propagating.
        /// </summary>
        private static string GenerateSeasonReport(string strFileName, ReportTypesOper reportType)
        {
            Excel excel = null;
            try
            {
                excel = new Excel();
                DataTable tableData = new DataTable();

                // The entity context is disposed before any Excel work starts, so AsDataTable must
                // fill the table while the context is still open.
                using (var ent = new ArmActiveEntities())
                {
                    tableData =
                        (from season in ent.S_SEASON
                         orderby season.N_SEASON
                         select
                             new
                             {
                                 season.C_SEASON,
                                 season.N_SEASON
                             }).AsDataTable();
                }

                // The document, caption and worksheet are set up before the Load call, so all cell
                // writes happen after the sheet is open.
                excel.OpenDocument(strFileName);
                excel.Caption = reportType.ToDescription();
                excel.OpenWorksheet(@"Лист1");

                LoadSeasonDataToExcel(excel, tableData);
                excel.SaveDocument(strFileName, Excel.XlFileFormat.xlOpenXMLAddIn);
                excel.CloseDocument();
                excel.Dispose();
                return String.Empty;
            }
            catch (Exception e)
            {
                // The workbook is null only if the Excel constructor itself threw; otherwise it is
                // closed and disposed here so a failed report does not leave it open.
                if (excel != null)
                {
                    excel.CloseDocument();
                    excel.Dispose();
                }
                return e.Message;
            }
        }

        /// <summary>
        /// Writes season names down column A from row 4. With three records, rows 4, 5 and 6 are
        /// filled and row ends at 7; decrementing it gives 6, the last written row. With no
        /// records, row ends at 3, so the range passed on is 4 to 3.
        /// </summary>
        private static void LoadSeasonDataToExcel(Excel excel, DataTable dataTable)
        {
            int row = 4;
            foreach (DataRow dataRow in dataTable.Rows)
            {
                excel.SetValueStr("A" + row, dataRow.Value<string>("N_SEASON"));
                row++;
            }
            row--;
            ReportUtils.SetHorizontalAlignment(excel, Excel.Alignment.Left, 4, row, 1);
            SetExcelSettings(excel, "A", "A", 4, row);
        }


        private static string GenerateRoadObjectRegionReport(string strFileName, ReportTypesOper reportType)
        {
            Excel excel = null;
            try
            {
                excel = new Excel();
                DataTable tableData = new DataTable();

                using (var ent = new ArmActiveEntities())
                {
                    // This is an inner join, so a region whose C_CLIMAT_ZONE has no match in
                    // S_CLIMAT_ZONE is left out of the report. Rows are sorted by region name.
                    tableData = (from item in ent.S_REGION
                                 join joinItem in ent.S_CLIMAT_ZONE
                                 on item.C_CLIMAT_ZONE equals joinItem.C_CLIMAT_ZONE
                                 orderby item.N_REGION
                                 select new
                                {
                                    item.C_REGION, //1
                                    item.N_REGION, //2
                                    item.COEF_SALARY,//3
                                    item.C_CLIMAT_ZONE, //4
                                    joinItem.N_CLIMAT_ZONE //5
                                }).AsDataTable();
                }

                //Выводим в Excel
                excel.OpenDocument(strFileName);
                excel.Caption = reportType.ToDescription();
                excel.OpenWorksheet(@"Лист1");

                LoadRoadObjectRegionDataToExcel(excel, tableData);
                excel.SaveDocument(strFileName, Excel.XlFileFormat.xlOpenXMLAddIn);
                excel.CloseDocument();
                excel.Dispose();
                return String.Empty;
            }
            catch (Exception e)
            {
                if (excel != null)
                {
                    excel.CloseDocument();
                    excel.Dispose();
                }
                return e.Message;
            }
        }

        /// <summary>
        /// Writes the region name to A, the salary coefficient to B as a double, and the climate
        /// zone name to C, one region per row from row 4.
        /// </summary>
        private static void LoadRoadObjectRegionDataToExcel(Excel excel, DataTable dataTable)
        {
            int row = 4;
            foreach (DataRow dataRow in dataTable.Rows)
            {
                excel.SetValueStr("A" + row, dataRow.Value<string>("N_REGION"));
                excel.SetValueDouble("B" + row, dataRow.Value<double>("COEF_SALARY"));
                excel.SetValueStr("C" + row, dataRow.Value<string>("N_CLIMAT_ZONE"));
                row++;
            }

            row--;

            // Only column B holds numbers, so the number format covers B4 to B of the last row.
            excel.SetNumberFormat("B" + 4 + ":B" + row, "0,00", System.Globalization.CultureInfo.CurrentCulture);
            // The trailing arguments line up with the written columns: 1 and 3 (the text columns A
            // and C) are centered, and 2 (the coefficient in B) is right-aligned.
            ReportUtils.SetHorizontalAlignment(excel,Excel.Alignment.Center, 4, row, 1, 3);
            ReportUtils.SetHorizontalAlignment(excel, Excel.Alignment.Right, 4, row, 2);
            SetExcelSettings(excel, "A", "C", 4, row);
        }


        private static string GenerateRoadObjectRoadReport(string strFileName, ReportTypesOper reportType)
        {
            Excel excel = null;
            try
            {
                excel = new Excel();
                DataTable tableData = new DataTable();
                using (var ent = new ArmActiveEntities())
                {
                    // Roads are ordered by CODE, which is also the first column written.
                    tableData = (from item in ent.D_ROAD
                                 orderby item.CODE
                                 select new
                                 {
                                     item.C_ROAD, //1
                                     item.CODE, //2
                                     item.N_ROAD, //3
                                     item.BEGKM, //4
                                     item.ENDKM //5
                                 }).AsDataTable();
                }

                excel.OpenDocument(strFileName);
                excel.Caption = reportType.ToDescription();
                excel.OpenWorksheet(@"Лист1");

                LoadRoadObjectRoadDataToExcel(excel, tableData);
                excel.SaveDocument(strFileName, Excel.XlFileFormat.xlOpenXMLAddIn);
                excel.CloseDocument();
                excel.Dispose();
                return String.Empty;
            }
            catch (Exception e)
            {
                if (excel != null)
                {
                    excel.CloseDocument();
                    excel.Dispose();
                }
                return e.Message;
            }
        }

        /// <summary>
        /// Writes the road code to A, the name to B, and the begin and end kilometre values as
        /// doubles to C and D.
        /// </summary>
        private static void LoadRoadObjectRoadDataToExcel(Excel excel, DataTable dataTable)
        {
            int row = 4;
            foreach (DataRow dataRow in dataTable.Rows)
            {
                excel.SetValueStr("A" + row, dataRow.Value<string>("CODE"));
                excel.SetValueStr("B" + row, dataRow.Value<string>("N_ROAD"));
                excel.SetValueDouble("C" + row, dataRow.Value<double>("BEGKM"));
                excel.SetValueDouble("D" + row, dataRow.Value<double>("ENDKM"));
                row++;
            }

            row--;

            // A single range from C4 to D of the last row applies the three-decimal pattern to
            // both kilometre columns.
            excel.SetNumberFormat("C" + 4 + ":D" + row, "0,000", System.Globalization.CultureInfo.CurrentCulture);
            // Column 1 (code) is left-aligned, column 2 (name) is centered, and columns 3 and 4
            // (the kilometre values) are right-aligned.
            ReportUtils.SetHorizontalAlignment(excel, Excel.Alignment.Left, 4, row,1);
            ReportUtils.SetHorizontalAlignment(excel, Excel.Alignment.Center, 4, row, 2);
            ReportUtils.SetHorizontalAlignment(excel, Excel.Alignment.Right, 4, row, 3, 4);
            SetExcelSettings(excel, "A", "D", 4, row);
        }


        private static string GenerateContractorsReport(string strFileName, ReportTypesOper reportType)
        {
            Excel excel = null;
            try
            {
                excel = new Excel();
                DataTable tableData;

                // Contractors come from a SQL helper that fills tableData through an out
                // parameter. Its result is passed to ExceptionHandler.CheckIfErrorDB before the
                // table is used.
                ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.Get_Contractors(out tableData), ExceptionAction.eaErrorPage);

                excel.OpenDocument(strFileName);
                excel.Caption = reportType.ToDescription();
                excel.OpenWorksheet(@"Лист1");

                LoadContractorsDataToExcel(excel, tableData);
                excel.SaveDocument(strFileName, Excel.XlFileFormat.xlOpenXMLAddIn);
                excel.CloseDocument();
                excel.Dispose();
                return String.Empty;
            }
            catch (Exception e)
            {
                if (excel != null)
                {
                    excel.CloseDocument();
                    excel.Dispose();
                }
                return e.Message;
            }
        }

        /// <summary>
        /// Writes nine columns, A to I, per contractor: name, the COEF and NDS values as doubles in
        /// B and C, then the contact person's surname, name, patronymic, phone, department and post
        /// as text.
        /// </summary>
        private static void LoadContractorsDataToExcel(Excel excel, DataTable dataTable)
        {
            int row = 4;
            foreach (DataRow dataRow in dataTable.Rows)
            {
                excel.SetValueStr("A" + row, dataRow.Value<string>("N_CONTRACTOR"));
                excel.SetValueDouble("B" + row, dataRow.Value<double>("COEF"));
                excel.SetValueDouble("C" + row, dataRow.Value<double>("NDS"));
                excel.SetValueStr("D" + row, dataRow.Value<string>("SURNAME"));
                excel.SetValueStr("E" + row, dataRow.Value<string>("NAME"));
                excel.SetValueStr("F" + row, dataRow.Value<string>("PATRONYMIC"));
                excel.SetValueStr("G" + row, dataRow.Value<string>("PHONE"));
                excel.SetValueStr("H" + row, dataRow.Value<string>("DEPARTMENT"));
                excel.SetValueStr("I" + row, dataRow.Value<string>("POST"));
                row++;
            }

            row--;

            // B and C get the same pattern through two separate ranges, one per numeric column.
            excel.SetNumberFormat("B" + 4 + ":B" + row, "0,00", System.Globalization.CultureInfo.CurrentCulture);
            excel.SetNumberFormat("C" + 4 + ":C" + row, "0,00", System.Globalization.CultureInfo.CurrentCulture);

            // Columns 1 and 4 to 9 are the text columns and are centered. The numeric columns 2
            // and 3 are right-aligned on the next line.
            ReportUtils.SetHorizontalAlignment(excel, Excel.Alignment.Center, 4, row, 1,4,5,6,7,8,9);
            ReportUtils.SetHorizontalAlignment(excel, Excel.Alignment.Right, 4, row, 2, 3);
            SetExcelSettings(excel, "A", "I", 4, row);
        }
    }
}
