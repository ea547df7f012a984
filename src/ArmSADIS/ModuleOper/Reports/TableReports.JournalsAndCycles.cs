/*
 * Builds Excel reports from database query results. Each Generate method opens the workbook at the
 * given path and fills its Лист1 sheet through a Load method. It then saves back to the same path
 * and returns an empty string on success or the exception message on failure. The Load methods
 * write rows from a fixed start row, colour heading rows with the shared level colours and turn
 * heading-plus-detail blocks into collapsible Excel row groups. The work-group reports match a
 * table of groups to a table of works on C_WORK_GROUP and query coefficients for each work while
 * writing, so database calls run inside the Excel loops.
 */
using MSO.Excel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using System.Data;
using ArmSADIS.DataModels;
using System.Drawing;

namespace ArmSADIS.ModuleOper.Reports
{
    public partial class TableReports
    {
        /// <summary>
        /// Callers tell success by the empty result and failure by a non-empty message. The path is
        /// both the opened source and the save target, so the filled workbook overwrites the file
        /// it was opened from.
        /// </summary>
        private static string GenerateJournalStatistic(string strFileName, ReportTypes reportType, int contractIndex)
        {
            Excel excel = null;
            try
            {
                excel = new Excel();

                DataTable dt;
                // The statistics rows for the given contract come back through the out parameter.
                QueriesJournalSql.Get_JornalStatistic(contractIndex, out dt);

                excel.OpenDocument(strFileName);
                excel.Caption = reportType.ToDescription();
                excel.OpenWorksheet("Лист1");

                LoadValueJournalStatisticToExcel(excel, dt);

                excel.SaveDocument(strFileName, Excel.XlFileFormat.xlOpenXMLAddIn);
                excel.CloseDocument();
                excel.Dispose();

                return "";
            }
            catch (Exception ex)
            {
                ArmSADIS.Classes.Temporary.LogManager.WriteException(ex);
                // excel stays null when the constructor itself threw, so cleanup runs only for a
                // created object. This branch closes and disposes the document left open when
                // opening, filling or saving threw.
                if (excel != null)
                {
                    excel.CloseDocument();
                    excel.Dispose();
                }
                return ex.Message;
            }
        }

        /// <summary>
        /// Writes the user journal as a tree. Rows with RECORD_TYPE 5 are detail entries. Any other
        /// type is a heading whose level is its type number, and the rows that follow a heading
        /// become one Excel row group.
        /// </summary>
        private static void LoadValueUserJournalToExcel(Excel excel, DataTable dataTable)
        {
            GroupLevel groupLevel = new GroupLevel();

            // Data starts at row 9, below the header cells filled in rows 3 to 5.
            int rowPosition = 9;

            var info = SessionManager.CurrentUserInfo;
            excel.SetValueStr("C3", info.DisplayName);

            excel.SetValueStr("C4", string.Format("с {0} по {1}",
                SessionManager.UserJournalStartDate.ToShortDateString(),
                SessionManager.UserJournalEndDate.ToShortDateString()));

            excel.SetValueStr("C5", DateTime.Now.ToString());

            // Role index 4 labels the person as curator (Куратор), any other role as user.
            excel.SetValueStr("A3", info.RoleIndex == 4 ? "Куратор:" : "Пользователь:");

            foreach (DataRow row in dataTable.Rows)
            {
                var rowType = row.Value<int>("RECORD_TYPE");

                if (rowType != 5)
                {
                    excel.SetValueStr("A" + rowPosition, row.Value<string>("NAME"), true);
                    excel.SetMerge("A" + rowPosition + ":G" + rowPosition, true);

                    Color backUpColor = Color.Empty;

                    // Types 1 to 4 pick a level colour; any other non-detail type keeps
                    // Color.Empty but is still written as a merged heading.
                    switch (rowType)
                    {
                        case 1:
                            backUpColor = FirstColor;
                            break;
                        case 2:
                            backUpColor = SecondColor;
                            break;
                        case 3:
                            backUpColor = ThirdColor;
                            break;
                        case 4:
                            backUpColor = FouthColor;
                            break;
                    }

                    excel.SetRGBColor("A" + rowPosition, backUpColor);
                    excel.SetWrapText("A" + rowPosition, true);

                    // Before a new heading opens its group, every still-open group at the same or
                    // a deeper level ends on the row above it; shallower groups stay open because
                    // the heading belongs to them. Example: a type-1 heading at row 9, a type-2
                    // heading at 10, details at 11 and 12 and another type-2 heading at 13 set the
                    // first type-2 group's Bottom to 12, while the type-1 group stays open.
                    if (groupLevel.Items.Count > 0)
                    {
                        for (int i = groupLevel.Items.Count - 1; i >= 0; i--)
                        {
                            if (groupLevel.Items[i].Level >= rowType)
                                if (!groupLevel.Items[i].IsClosed())
                                {
                                    groupLevel.Items[i].Bottom = rowPosition - 1;
                                }
                        }
                    }

                    // The row after the heading is passed as the group's start, so the heading
                    // itself stays outside its own group.
                    groupLevel.Items.Add(new GroupLevelItem(rowType, rowPosition + 1));
                }
                else
                {
                    // IS_CONTROLLED of 1 maps to да, anything else to нет; the same string decides
                    // the highlighting below.
                    string controlled = row.Value<int>("IS_CONTROLLED") == 1 ? "да" : "нет";

                    excel.SetValueDate("A" + rowPosition, row.Value<DateTime>("DATE"), false);
                    excel.SetValueStr("B" + rowPosition, row.Value<string>("N_MAKER"), false);
                    excel.SetValueStr("C" + rowPosition, row.Value<string>("N_ROAD"), false);
                    excel.SetValueStr("D" + rowPosition, row.Value<string>("N_OBJECT"), true);
                    excel.SetValueStr("E" + rowPosition, row.Value<string>("N_ELEMENT"), false);
                    excel.SetValueDouble("F" + rowPosition, row.Value<double>("BEGKM"), false);
                    excel.SetValueDouble("G" + rowPosition, row.Value<double>("ENDKM"), false);
                    excel.SetValueStr("H" + rowPosition, row.Value<string>("LOCATION"), false);
                    excel.SetValueStr("I" + rowPosition, row.Value<string>("NAME"), false);
                    excel.SetValueStr("J" + rowPosition, row.Value<string>("N_UNIT"), false);
                    excel.SetValueDouble("K" + rowPosition, row.Value<double>("VALUE"), false);
                    excel.SetValueDouble("L" + rowPosition, row.Value<double>("WORK_COST"), true);
                    excel.SetValueStr("M" + rowPosition, controlled, false);
                    // Columns N to Q repeat the selected contract's details from session state on
                    // every detail row rather than values from the row.
                    excel.SetValueStr("N" + rowPosition, SessionManager.SelectedContractInfo.ContractorName, false);
                    excel.SetValueStr("O" + rowPosition, SessionManager.SelectedContractInfo.BlockName, false);
                    excel.SetValueStr("P" + rowPosition, SessionManager.SelectedContractInfo.GeneralContractorName, false);
                    excel.SetValueStr("Q" + rowPosition, SessionManager.SelectedContractInfo.GenContractName, false);

                    if (controlled == "да")
                    {
                        excel.SetRGBColor("A" + rowPosition + ":Q" + rowPosition, ControlledColor);
                    }                                 
                }

                rowPosition++;
            }

            // Groups still open at the end close on the last written row, which is rowPosition - 1
            // because rowPosition already points one past it.
            if (groupLevel.Items.Count > 0)
            {
                for (int i = groupLevel.Items.Count - 1; i >= 0; i--)
                {
                    if (groupLevel.Items[i].Level >= 1)
                        if (!groupLevel.Items[i].IsClosed())
                        {
                            groupLevel.Items[i].Bottom = rowPosition - 1;
                        }
                }
            }

            foreach (var item in groupLevel.Items)
            {
                // The range is given bottom-right corner first (Q{Bottom}:A{Top}); Excel accepts
                // the two corners in either order.
                excel.SetRowsGroup("Q" + item.Bottom + ":A" + item.Top, true);
            }

            #region Setting Excel File

            // Centre alignment applies to columns 2, 3, 4, 5 and 7 (B to E and G) across the data
            // rows.
            ReportUtils.SetHorizontalAlignment(excel, Excel.Alignment.Center, 9, rowPosition - 1, new int[] {2,3,4,5,7});
            SetExcelSettings(excel, "A", "Q", 9, rowPosition - 1);

            excel.SetRowsGroupVisibleLevel(5);
            #endregion
        }
            
        /// <summary>
        /// Fills the same header cells as the user journal, then writes one flat row per statistic:
        /// name in A, integer VALUE in B and the COAST amount in C. With no rows, rowPosition stays
        /// 9 and the formatting ranges run from 9 to 8.
        /// </summary>
        private static void LoadValueJournalStatisticToExcel(Excel excel, DataTable dataTable)
        {
            GroupLevel groupLevel = new GroupLevel();

            int rowPosition = 9;

            var info = SessionManager.CurrentUserInfo;
            excel.SetValueStr("C3", info.DisplayName);

            excel.SetValueStr("C4", string.Format("с {0} по {1}",
                SessionManager.UserJournalStartDate.ToShortDateString(),
                SessionManager.UserJournalEndDate.ToShortDateString()));

            excel.SetValueStr("C5", DateTime.Now.ToString());

            excel.SetValueStr("A3", info.RoleIndex == 4 ? "Куратор:" : "Пользователь:");

            foreach (DataRow row in dataTable.Rows)
            {
                excel.SetValueStr("A" + rowPosition, row.Value<string>("NAME"), false);
                excel.SetValueInt("B" + rowPosition, row.Value<int>("VALUE"), false);
                excel.SetValueDouble("C" + rowPosition, row.Value<double>("COAST"), false);

                rowPosition++;
            }

            #region Setting Excel File

            ReportUtils.SetHorizontalAlignment(excel, Excel.Alignment.Center, 9, rowPosition - 1, new int[] { 2, 3, 4, 5, 7 });
            SetExcelSettings(excel, "A", "C", 9, rowPosition - 1);

            excel.SetRowsGroupVisibleLevel(5);
            #endregion
        }

        /// <summary>
        /// Lists each work group, its works and, for each work, the climate-zone and category
        /// coefficients read from the database. Each work's header row and its coefficient rows
        /// form one row group.
        /// </summary>
        private static void LoadValueWorkByElementDataToExcel(Excel excel, DataTable dataTable, DataTable dataTable2)
        {
            var startRow = 4;

            var globalRowPosition = startRow;

            IEnumerable<DataRow> detailrows = null;

            foreach (DataRow row in dataTable.Rows)
            {
                var groupWork = row.Value<int>("C_WORK_GROUP");
                // Where is deferred, so the filter runs when the inner foreach enumerates it.
                // groupWork is declared inside the loop, so each filter sees its own group's code.
                detailrows = dataTable2.AsEnumerable().Where((t) => t.Value<int>("C_WORK_GROUP") == groupWork);

                excel.SetValueStr("A" + globalRowPosition, row.Value<string>("N_WORK_GROUP"), true);
                excel.SetMerge("A" + globalRowPosition + ":C" + globalRowPosition, true);
                excel.SetRGBColor("A" + globalRowPosition, FirstColor);
                excel.SetWrapText("A" + globalRowPosition, true);

                globalRowPosition++;

                foreach (DataRow subRow in detailrows)
                {
                    var workId = Convert.ToInt32(subRow["C_WORK"]);

                    excel.SetValueStr("A" + globalRowPosition, subRow.Value<string>("N_WORK"), true);
                    excel.SetMerge("A" + globalRowPosition + ":C" + globalRowPosition, true);
                    excel.SetRGBColor("A" + globalRowPosition, SecondColor);

                    DataTable dataTable3;

                    // One database query runs per work, and its result code goes to CheckIfErrorDB
                    // with eaErrorPage.
                    ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.View_Ciclics(groupWork, workId, out dataTable3), ExceptionAction.eaErrorPage);

                    // firstRow is the work header row, so the group built below includes the
                    // header. When no coefficients come back, lastRow equals firstRow and the
                    // group is that single row.
                    int firstRow = globalRowPosition;

                    globalRowPosition++;

                    foreach (DataRow subRow2 in dataTable3.Rows)
                    {
                        excel.SetValueStr("A" + globalRowPosition, subRow2.Value<string>("NAME_CLIMAT_ZONE"));
                        excel.SetValueStr("B" + globalRowPosition, subRow2.Value<string>("NAME_EXPL_CATEGORY"));
                        excel.SetValueDouble("C" + globalRowPosition, subRow2.Value<double>("COEF_VALUE_WORK"));

                        excel.SetRGBColor("A" + globalRowPosition + ":C" + globalRowPosition, ThirdColor);
                        
                        globalRowPosition++;
                    }

                    int lastRow = globalRowPosition - 1;

                    excel.SetRowsGroup("C" + lastRow + ":A" + firstRow, true);
                    // Only column C, the coefficient, gets the number format.
                    excel.SetNumberFormat("C" + firstRow + ":C" + lastRow, "0,000", System.Globalization.CultureInfo.CurrentCulture);

                    ReportUtils.SetHorizontalAlignment(excel, Excel.Alignment.Left, firstRow, lastRow, new int[] {1,2});
                    ReportUtils.SetHorizontalAlignment(excel, Excel.Alignment.Right, firstRow, lastRow, new int[] { 3});
                 }
            }

            #region Setting Excel File

            // globalRowPosition is one past the last written row here, so the settings range
            // extends one row below the data.
            SetExcelSettings(excel, "A", "C", startRow, globalRowPosition);

            excel.SetRowsGroupVisibleLevel(1);
            #endregion
        }

        /// <summary>
        /// Follows the same open, fill and save flow as GenerateJournalStatistic. The group and
        /// work tables come from the entity context, which is disposed before the workbook is
        /// touched.
        /// </summary>
        private static string GenerateCiclicsReport(string strFileName, ReportTypesOper reportType, int year)
        {
            Excel excel = null;
            try
            {
                excel = new Excel();

                DataTable dataTable = new DataTable();
                DataTable dataTable2 = new DataTable();
                
                using (var dbEntities = new ArmActiveEntities())
                {

                    // Work groups are sorted by name and reduced to their code and name columns.
                    dataTable = dbEntities.S_WORK_GROUP.OrderBy (t=>t.N_WORK_GROUP).Select(t=> new {t.C_WORK_GROUP, t.N_WORK_GROUP}).AsDataTable();
                    
                    // Each work is joined to its detail rows on C_WORK, so a work listed under
                    // several groups appears once per group. Rows are sorted by work name and
                    // carry the group code used for filtering later.
                    dataTable2 = 
                        dbEntities.S_WORK.Join(dbEntities.S_WORK_DETAIL, 
                        t=> t.C_WORK, sw => sw.C_WORK, (t,sw) =>  new {t, sw } ).OrderBy (t=>t.t.N_WORK).Select(t=> new {t.t.C_WORK, t.sw.C_WORK_GROUP, t.t.CODE, t.t.N_WORK
                     }).AsDataTable();
                }
               

                excel.OpenDocument(strFileName);
                excel.Caption = reportType.ToDescription();
                excel.OpenWorksheet("Лист1");

                LoadCiclicsDataToExcel(excel, dataTable, dataTable2, year);

                excel.SaveDocument(strFileName, Excel.XlFileFormat.xlOpenXMLAddIn);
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

        /// <summary>
        /// Builds the cyclic-values sheet for one year. Each group heading row is followed by work
        /// heading rows, and each work heading is followed by one row per climate zone and
        /// operating category. Those rows hold the coefficient in C, that year's cyclic values from
        /// D onward and their total after them. A group with no works, or a work with no
        /// coefficient rows, still gets its heading but no row group.
        /// </summary>
        private static void LoadCiclicsDataToExcel(Excel excel, DataTable dataTable, DataTable dataTable2, int year)
        {

            var startRow = 4;

            var globalRowPosition = startRow;

            IEnumerable<DataRow> detailrows = null;

            DataTable dataTable3 = new DataTable();
            DataTable dataTable4 = new DataTable();
            
            foreach (DataRow row in dataTable.Rows)
            {
                var groupWork = row.Value<int>("C_WORK_GROUP");
                excel.SetValueStr("A" + globalRowPosition, row.Value<string>("N_WORK_GROUP"), true);
                excel.SetHorisontalAlignment(Range("A","O", globalRowPosition),Excel.Alignment.CenterSelection);
                excel.SetRGBColor(Range("A", "O", globalRowPosition), FirstColor);
                ReportUtils.SetBorderInExcel(globalRowPosition, excel, 1, 3);

                globalRowPosition++;

                detailrows = dataTable2.AsEnumerable().Where((t) => t.Value<int>("C_WORK_GROUP") == groupWork);

                // A group with no works skips its outer row group, so firstGlobalRow is set only
                // when there is something to group.
                if (detailrows.Count() == 0)
                    continue;

                var firstGlobalRow = globalRowPosition;

                foreach (DataRow subRow in detailrows)
                {
                    var workId = subRow.Value<int>("C_WORK");

                    excel.SetValueStr("A" + globalRowPosition, subRow.Value<string>("N_WORK"), true);
                    excel.SetHorisontalAlignment(Range("A", "O", globalRowPosition), Excel.Alignment.CenterSelection);
                    excel.SetRGBColor(Range("A", "O", globalRowPosition), SecondColor);

                    ReportUtils.SetBorderInExcel(globalRowPosition, excel, 1, 3);
                    // Both tables are cleared before the calls that refill them through their out
                    // parameters.
                    dataTable3.Clear();
                    dataTable4.Clear();

                    ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.View_Ciclics(groupWork, workId, out dataTable3), ExceptionAction.eaErrorPage);
                    ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.Get_CiclicDetails(groupWork, workId, out dataTable4), ExceptionAction.eaErrorPage);


                    globalRowPosition++;

                    if (dataTable3.Rows.Count == 0)
                        continue;

                    // firstRow is the first coefficient row, with the work heading on the row
                    // above, so the work's row group leaves its heading outside.
                    var firstRow = globalRowPosition;

                    foreach (DataRow subRow2 in dataTable3.Rows)
                    {
                        excel.SetValueStr("A" + globalRowPosition, subRow2.Value<string>("NAME_CLIMAT_ZONE"));
                        excel.SetValueStr("B" + globalRowPosition, subRow2.Value<string>("NAME_EXPL_CATEGORY"));
                        excel.SetValueDouble("C" + globalRowPosition, subRow2.Value<double>("COEF_VALUE_WORK"));

                        // Cyclic values match on zone, category, work and the requested year. They
                        // are written in whatever order dataTable4 holds them.
                        IEnumerable<DataRow> dataRows = dataTable4.Select().Where((t) => t.Value<int>("C_CLIMAT_ZONE") == subRow2.Value<int>("C_CLIMAT_ZONE")
                            && t.Value<int>("C_EXPL_CATEGORY") == subRow2.Value<int>("C_EXPL_CATEGORY")
                            && t.Value<int>("C_WORK") == subRow2.Value<int>("C_WORK")
                            && t.Value<int>("YEARR") == year);

                        // Column 3 is C, which holds the coefficient, so the first cyclic value
                        // goes into column 4 (D). With three values, D to F hold them and G
                        // holds their sum.
                        var j = 4;
                        double sum =0;
                        foreach (DataRow sr in dataRows)
                        {
                            excel.SetValueDouble(ReportUtils.NumberToABC(j) + globalRowPosition, sr.Value<double>("CICLIC_VALUE"));
                            sum = sum + sr.Value<double>("CICLIC_VALUE");
                            j = j + 1;
                        }

                        // The total goes in the first column after the values. With no matching
                        // values, j stays 4, so 0 is written to D and the border spans columns 1
                        // to 4.
                        excel.SetValueDouble( ReportUtils.NumberToABC(j) + globalRowPosition, sum);
                        excel.SetRGBColor(Range("A", "O", globalRowPosition), ThirdColor);
                        ReportUtils.SetBorderInExcel(globalRowPosition, excel, 1, j);

                        globalRowPosition++;
                    }

                    var lastRow = globalRowPosition - 1;

                    // Alignment and the 0,00 format start at firstRow + 1, so they cover the
                    // coefficient rows after the first one.
                    excel.SetHorisontalAlignment(Range("A", "B", firstRow + 1, lastRow), Excel.Alignment.Left);
                    excel.SetHorisontalAlignment(Range("C", "O", firstRow + 1, lastRow), Excel.Alignment.Right);
                    excel.SetNumberFormat(Range("C", "O", firstRow + 1, lastRow), "0,00", System.Globalization.CultureInfo.CurrentCulture);
                    // Each work's coefficient rows form an inner group nested inside the group's
                    // outer range set after this loop.
                    excel.SetRowsGroup(Range("A", "O", firstRow, lastRow), true);
                }

                var lastGlobalRow = globalRowPosition - 1;
                // The outer group spans from the first work heading to the last row written for
                // this group.
                excel.SetRowsGroup(Range("A", "O", firstGlobalRow, lastGlobalRow), true);               
            }

            #region Setting Excel File

            SetExcelSettings(excel, "A", "O", startRow, globalRowPosition);

            // The first sheet is renamed to the report year.
            excel.ReNamePage(1, year.ToString());
            #endregion
        }
    }
}
