/*
 * Fills an Excel worksheet with a nested report and saves a workbook, returning any error as text.
 * LoadObjectElementsDataToExcel walks four levels: regions, then each region's roads, then that
 * road's repair objects, then each object's elements and their kilometre segments. Each level
 * writes a coloured header row, then its children, and groups the child rows so they fold under
 * the header. A single running row counter is shared by every loop, so the order of writes fixes
 * the sheet layout. GenerateRoadObjectsReport opens the workbook, calls LoadRoadObjectsDataToExcel
 * with the object type id, then saves and closes it.
 */
using System;
using System.Data;
using System.Linq;
using System.Globalization;
using System.Web;
using ArmSADIS.DataModels;
using ArmSADIS.Classes;


namespace ArmSADIS.ModuleOper.Reports
{
    /// <summary>
    /// Табличные отчеты
    /// </summary>
    public partial class TableReports
    {
        #region Printable report

        #region Вспомогательные методы

        /// <summary>
        /// Загрузка данных по объектам и элементам объектов
        /// </summary>
        /// <param name="excel">объект Excel</param>
        private static void LoadObjectElementsDataToExcel(MSO.Excel.Excel excel)
        {
            #region Регионы
            // Regions are read once, ordered by name, and turned into a DataTable inside the using
            // block, so the rows are still usable after the context is disposed.
            DataTable dtRegion = new DataTable();
						using (ArmActiveEntities armEnt = new ArmActiveEntities())
						{dtRegion = (from it in armEnt.S_REGION.OrderBy(it => it.N_REGION)
												 select new
												 {
													 C_REGION = it.C_REGION,
													 N_REGION = it.N_REGION,
												 }).AsDataTable();}
            #endregion

            // Every write below targets the sheet named "Лист1", so that sheet must be opened
            // before any range is set.
            excel.OpenWorksheet("Лист1");

            // Rows 1–3 are left for the report heading; data starts at row 4, and row is the next
            // free row for every nested loop.
            int firstRow = 4;
            int row = firstRow;
            foreach (DataRow reg in dtRegion.Rows)
            {
                // The region row is written before its roads are fetched, so a region with no
                // roads still keeps its header row.
                excel.SetHorisontalAlignment(TableReports.Range("A", "F", row), MSO.Excel.Excel.Alignment.CenterSelection);
                excel.SetValueStr(TableReports.Range("A", row), reg.Value<string>("N_REGION"), false);
                excel.SetRGBColor(TableReports.Range("A", "F", row), TableReports.FirstColor);
                row++;

                #region Объекты дороги
                DataTable dtRoadObject = new DataTable();
                int C_REGION_ID = reg.Value<int>("C_REGION");
                // The query result is passed to ExceptionHandler.CheckIfErrorDB with eaErrorPage
                // before dtRoadObject is read.
                ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.Get_ObjectElementsRoads(out dtRoadObject, C_REGION_ID), ExceptionAction.eaErrorPage);
                if (dtRoadObject.Rows.Count == 0)
                    continue;

                // Kept so the roads and everything under them can be grouped once the inner loops
                // finish.
                int firstRoadRow = row;
                foreach (DataRow roadObject in dtRoadObject.Rows)
                {
                    excel.SetHorisontalAlignment(TableReports.Range("A", "F", row), MSO.Excel.Excel.Alignment.CenterSelection);
                    excel.SetValueStr(TableReports.Range("A", row), roadObject.Value<string>("NAME_ROAD"), false);
                    excel.SetRGBColor(TableReports.Range("A", "F", row), TableReports.SecondColor);
                    row++;

                   #region Объекты ремонта
                    DataTable dtObject = new DataTable();
                    int C_ROAD_ID = roadObject.Value<int>("C_ROAD");
										// A new context is created for each road and disposed once
										// its objects are read, so no context stays open while
										// Excel is being written.
										using (ArmActiveEntities armEnt = new ArmActiveEntities())
										{dtObject = (from it in armEnt.D_OBJECT.Where(it => it.C_REGION == C_REGION_ID && it.C_ROAD == C_ROAD_ID).OrderBy(it => it.N_OBJECT)
																 select new
																 {
																	 C_OBJECT = it.C_OBJECT,
																	 N_OBJECT = it.N_OBJECT
																 }).AsDataTable();}
                    if (dtObject.Rows.Count == 0)
                        continue;

                    int firstObjRow = row;
                    foreach (DataRow obj in dtObject.Rows)
                    {
                        excel.SetHorisontalAlignment(TableReports.Range("A", "F", row), MSO.Excel.Excel.Alignment.CenterSelection);
                        excel.SetValueStr(TableReports.Range("A", row), obj.Value<string>("N_OBJECT"), false);
                        excel.SetRGBColor(TableReports.Range("A", "F", row), TableReports.ThirdColor);
                        row++;

                        #region Элементы объекта ремонта
                        // The object id is also used by the segment query below, which filters on
                        // both element and object.
                        int C_OBJECT_ID = obj.Value<int>("C_OBJECT");
                        DataTable dtObjectElem = new DataTable();
                        ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.Get_ObjectElementsElements(out dtObjectElem, C_OBJECT_ID), ExceptionAction.eaErrorPage);
                        if (dtObjectElem.Rows.Count == 0)
                            continue;

                        // The element block begins with a caption row (name in A–E, count in F),
                        // and that caption is included in the element group.
                        int firstObjElemRow = row;
                        excel.SetHorisontalAlignment(TableReports.Range("A", "E", row), MSO.Excel.Excel.Alignment.CenterSelection);
                        excel.SetHorisontalAlignment(TableReports.Range("F", row), MSO.Excel.Excel.Alignment.Right);
                        excel.SetValueStr(TableReports.Range("A", row), "Наименование элемента", false);
                        excel.SetValueStr(TableReports.Range("F", row), "Количество элементов", false);
                        row++;
                        foreach (DataRow objElem in dtObjectElem.Rows)
                        {
                            excel.SetHorisontalAlignment(TableReports.Range("A", "E", row), MSO.Excel.Excel.Alignment.Left);
                            excel.SetHorisontalAlignment(TableReports.Range("F", row), MSO.Excel.Excel.Alignment.Right);
                            // Columns A–E are merged on each element row so a long element name
                            // can span them, while F holds the count.
                            excel.SetMerge(TableReports.Range("A", "E", row), true);
                            excel.SetValueStr(TableReports.Range("A", row), objElem.Value<string>("NAME_ELEMENT"), false);
                            excel.SetValueInt(TableReports.Range("F", row), objElem.Value<int>("ELEMENT_COUNT"), false);
                            row++;


                            #region Элементы объекта ремонта-координаты
                            DataTable dtObjElemKM = new DataTable();
                            int C_ELEMENT_ID = objElem.Value<int>("C_ELEMENT");

                            using (ArmActiveEntities armEnt = new ArmActiveEntities())
                            {
                                // Segments are matched on both the element id and the current
                                // object id and are ordered by start kilometre.
                                dtObjElemKM = (from it in armEnt.D_OBJECT_ELEMENT.Where(it => it.C_ELEMENT == C_ELEMENT_ID && it.C_OBJECT == C_OBJECT_ID).OrderBy(it => it.BEGKM)
                                               select new
                                               {
                                                   C_OBJECT = it.C_OBJECT,
                                                   C_ELEMENT = it.C_ELEMENT,
                                                   BEGKM = it.BEGKM,
                                                   ENDKM = it.ENDKM,
                                                   COUNT = it.COUNT,
                                                   LENGTH = it.LENGTH,
                                                   LOCATION = it.LOCATION,
                                                   NOTES = it.NOTES
                                               }).AsDataTable();
                            }
                            if (dtObjElemKM.Rows.Count == 0)
                                continue;

                            // For example, if this header lands on row 9 and two segments follow
                            // on rows 10–11, then lastObjElemKMRow is 11.
                            int firstObjElemKMRow = row;
                            excel.SetHorisontalAlignment(TableReports.Range("A", "D", row), MSO.Excel.Excel.Alignment.Center);
                            excel.SetHorisontalAlignment(TableReports.Range("E", "F", row), MSO.Excel.Excel.Alignment.Center);
                            excel.SetValueStr(TableReports.Range("A", row), "Начало элемента, км", false);
                            excel.SetValueStr(TableReports.Range("B", row), "Конец элемента, км", false);
                            excel.SetValueStr(TableReports.Range("C", row), "Объем работ на элементе", false);
                            excel.SetValueStr(TableReports.Range("D", row), "Протяженность элемента", false);
                            excel.SetValueStr(TableReports.Range("E", row), "Расположение", false);
                            excel.SetValueStr(TableReports.Range("F", row), "Примечание", false);
                            row++;
                            foreach (DataRow objElemKM in dtObjElemKM.Rows)
                            {
                                excel.SetValueDouble(TableReports.Range("A", row), objElemKM.Value<double>("BEGKM"), false);
                                excel.SetValueDouble(TableReports.Range("B", row), objElemKM.Value<double>("ENDKM"), false);
                                excel.SetValueDouble(TableReports.Range("C", row), objElemKM.Value<double>("COUNT"), false);
                                excel.SetValueDouble(TableReports.Range("D", row), objElemKM.Value<double>("LENGTH"), false);
                                excel.SetValueStr(TableReports.Range("E", row), objElemKM.Value<string>("LOCATION"), false);
                                excel.SetValueStr(TableReports.Range("F", row), objElemKM.Value<string>("NOTES"), false);
                                row++;
                            }
                            // row already points past the last segment, hence the minus one.
                            int lastObjElemKMRow = row - 1;
                            // Alignment and number format start at firstObjElemKMRow + 1, so the
                            // caption row stays centred and is not formatted as a number.
                            excel.SetHorisontalAlignment(TableReports.Range("A", "D", firstObjElemKMRow + 1, lastObjElemKMRow), MSO.Excel.Excel.Alignment.Right);
                            excel.SetHorisontalAlignment(TableReports.Range("E", "E", firstObjElemKMRow + 1, lastObjElemKMRow), MSO.Excel.Excel.Alignment.Left);
                            // The "0,00" pattern is applied under the current culture to the four
                            // numeric columns A–D of the segment rows.
                            excel.SetNumberFormat(TableReports.Range("A", "D", firstObjElemKMRow + 1, lastObjElemKMRow), "0,00", CultureInfo.CurrentCulture);

                            // The group covers the caption row and all segment rows, in the
                            // example rows 9–11, in columns A–E.
                            excel.SetRowsGroup(TableReports.Range("A", "E", firstObjElemKMRow, lastObjElemKMRow), true);
                            #endregion
                        }

                        // In the example, the element block runs from its caption on row 7 to row
                        // 11, so rows 7–11 are grouped under object row 6.
                        int lastObjElemRow = row - 1;
                        excel.SetRowsGroup(TableReports.Range("A", "E", firstObjElemRow, lastObjElemRow), true);
                        #endregion
                    }


                    int lastObjRow = row - 1;
                    // Groups every element block of this road's objects, starting at the first
                    // object row, under the road row above it.
                    excel.SetRowsGroup(TableReports.Range("A", "E", firstObjRow, lastObjRow), true);
                    #endregion
                }

                int lastRoadRow = row - 1;
                // Groups all roads of the region under its header row; a region whose road list
                // was empty never reaches this line.
                excel.SetRowsGroup(TableReports.Range("A", "E", firstRoadRow, lastRoadRow), true);
                #endregion
            }

            // row is one past the last written row at this point and is passed as-is to
            // SetExcelSettings.
            SetExcelSettings(excel, "A", "F", firstRow, row);

            // The visible outline level is set only after every group exists, so it must stay the
            // last step.
            excel.SetRowsGroupVisibleLevel(1);
        }

        /// <summary>
        /// Генерация  Excel-файла
        /// </summary>
        /// <param name="strFileName">имя файла</param>
        /// <param name="reportType">тип отчета</param>
        /// <param name="typeObjectId">тип объекта</param>
        /// <returns>ошибки</returns>
        private static string GenerateRoadObjectsReport(string strFileName, ReportTypesOper reportType, int typeObjectId)
        {
            // Declared outside the try so the catch block can close a document that was opened
            // before a failure.
            MSO.Excel.Excel excel = null;
            try
            {

                excel = new MSO.Excel.Excel();
                excel.OpenDocument(strFileName);
                // The window caption is taken from the report type's description.
                excel.Caption = reportType.ToDescription();

                // Отчет "Ведомость объектов и элементов организаций"
                LoadRoadObjectsDataToExcel(excel, typeObjectId);

                // The workbook is saved back to the same path it was opened from, in the
                // xlOpenXMLAddIn format.
                excel.SaveDocument(strFileName, MSO.Excel.Excel.XlFileFormat.xlOpenXMLAddIn);
                excel.CloseDocument();
                excel.Dispose();

                // An empty string means success, and callers tell success from failure by it.
                return "";
            }
            catch (Exception ex)
            {
                // excel is still null if the constructor itself threw, so close and dispose run
                // only for an instance that was created.
                if (excel != null)
                {
                    excel.CloseDocument();
                    excel.Dispose();
                }
                // Only the exception message is returned; the exception itself is not rethrown.
                return ex.Message;
            }
        }


        #endregion

        #endregion

    }
}
