/*
 * Writes reference lists of machinist and mechanism resources into an Excel workbook, one resource
 * per row, sorted by name, with its code, unit name, base cost and calculated cost.
 * GenerateResMechanismReport opens the workbook at the given path, has LoadResMechanismDataToExcel
 * fill its sheet, and saves over the same path. Both loaders query the database first and release
 * the context before any cell is written, then set number formats, alignment and the shared sheet
 * settings over the filled block.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Web;
using ArmSADIS.Classes;

namespace ArmSADIS.ModuleOper.Reports
{
    public partial class TableReports
    {
        /// <summary>
        /// Fills columns A to E starting at row 4, one machinist resource per row.
        /// </summary>
        private static void LoadResMachinistDataToExcel(MSO.Excel.Excel excel)
        {
            var rowIndex = 4;

            System.Data.DataTable dt = new System.Data.DataTable();
            // The query runs to completion into a DataTable inside the using block, so the context
            // is already disposed while cells are written. The empty table created above is
            // replaced by this result.
            using (var entities = new DataModels.ArmActiveEntities())
            {
                // An inner join, so a machinist whose unit code has no match in S_UNIT does not
                // appear in the list.
                dt = (from machinist in entities.S_RES_MACHINIST
                      join unit in entities.S_UNIT on machinist.C_UNIT equals unit.C_UNIT
                      orderby machinist.N_RES_MACHINIST
                      select new
                          {
                              machinist.N_RES_MACHINIST,
                              machinist.CODE,
                              unit.N_UNIT,
                              machinist.COST_BASE,
                              machinist.COST_CALC
                          }).AsDataTable();
            }

            foreach (System.Data.DataRow dr in dt.Rows)
            {
                excel.SetValueStr("A" + rowIndex, dr.Value<string>("N_RES_MACHINIST"));
                excel.SetValueStr("B" + rowIndex, dr.Value<string>("CODE"));
                excel.SetValueStr("C" + rowIndex, dr.Value<string>("N_UNIT"));
                excel.SetValueDouble("D" + rowIndex, dr.Value<double>("COST_BASE"));
                excel.SetValueDouble("E" + rowIndex, dr.Value<double>("COST_CALC"));
                rowIndex++;
            }

            // After the loop rowIndex points one past the last written row; stepping back makes it
            // the last filled row. With no rows it ends at 3, so the ranges below run from row 4
            // to row 3.
            rowIndex--;

            excel.SetNumberFormat(Range("D", "E", 4, rowIndex), "0,00", CultureInfo.CurrentCulture);

            ReportUtils.SetHorizontalAlignment(excel, MSO.Excel.Excel.Alignment.Center, 4, rowIndex, 1, 3);
            // This call comes after the one for columns 1 to 3, so if both set the same cells,
            // column 2 keeps the left alignment.
            ReportUtils.SetHorizontalAlignment(excel, MSO.Excel.Excel.Alignment.Left, 4, rowIndex, 2);
            ReportUtils.SetHorizontalAlignment(excel, MSO.Excel.Excel.Alignment.Right, 4, rowIndex, 4, 5);

            SetExcelSettings(excel, Range("A", "E", 4, rowIndex));
        }

        /// <summary>
        /// Returns an empty string on success, or the exception message on failure, rather than
        /// throwing. The file is saved back over strFileName.
        /// </summary>
        private static string GenerateResMechanismReport(string strFileName, ReportTypesOper reportType)
        {
            MSO.Excel.Excel excel = null;
            try
            {
                excel = new MSO.Excel.Excel();
                excel.OpenDocument(strFileName);
                excel.Caption = reportType.ToDescription();
                excel.OpenWorksheet("Лист1");

                LoadResMechanismDataToExcel(excel);

                excel.SaveDocument(strFileName, MSO.Excel.Excel.XlFileFormat.xlOpenXMLAddIn);
                excel.CloseDocument();
                excel.Dispose();

                return "";
            }
            catch (Exception e)
            {
                // excel is still null if the constructor threw, so there is nothing to close.
                if (excel != null)
                {
                    excel.CloseDocument();
                    excel.Dispose();
                }

                return e.Message;
            }
        }

        /// <summary>
        /// Same layout and formatting as the machinist loader, reading from S_RES_MECHANISM
        /// instead.
        /// </summary>
        private static void LoadResMechanismDataToExcel(MSO.Excel.Excel excel)
        {
            var rowIndex = 4;

            System.Data.DataTable dt = new System.Data.DataTable();
            using (var entities = new DataModels.ArmActiveEntities())
            {
                dt = (from mechanism in entities.S_RES_MECHANISM
                      join unit in entities.S_UNIT on mechanism.C_UNIT equals unit.C_UNIT
                      orderby mechanism.N_RES_MECHANISM
                      select new
                          {
                              mechanism.N_RES_MECHANISM,
                              mechanism.CODE,
                              unit.N_UNIT,
                              mechanism.COST_BASE,
                              mechanism.COST_CALC
                          }).AsDataTable();
            }

            foreach (System.Data.DataRow dr in dt.Rows)
            {
                excel.SetValueStr("A" + rowIndex, dr.Value<string>("N_RES_MECHANISM"));
                excel.SetValueStr("B" + rowIndex, dr.Value<string>("CODE"));
                excel.SetValueStr("C" + rowIndex, dr.Value<string>("N_UNIT"));
                excel.SetValueDouble("D" + rowIndex, dr.Value<double>("COST_BASE"));
                excel.SetValueDouble("E" + rowIndex, dr.Value<double>("COST_CALC"));
                rowIndex++;
            }

            // Turns the one-past value into the last filled row, e.g. 3 mechanisms fill rows 4 to
            // 6 and leave rowIndex at 6.
            rowIndex--;

            excel.SetNumberFormat(Range("D", "E", 4, rowIndex), "0,00", CultureInfo.CurrentCulture);

            ReportUtils.SetHorizontalAlignment(excel, MSO.Excel.Excel.Alignment.Center, 4, rowIndex, 1, 3);
            ReportUtils.SetHorizontalAlignment(excel, MSO.Excel.Excel.Alignment.Left, 4, rowIndex, 2);
            ReportUtils.SetHorizontalAlignment(excel, MSO.Excel.Excel.Alignment.Right, 4, rowIndex, 4, 5);

            SetExcelSettings(excel, Range("A", "E", 4, rowIndex));
        }
    }
}
