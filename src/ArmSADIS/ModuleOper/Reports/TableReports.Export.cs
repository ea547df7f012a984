/*
 * Writes a nested region, road, object, element and element-detail listing into an Excel worksheet
 * with outline groups, and serves report workbooks as downloads. Each export method follows the
 * same steps: it copies a template workbook to a timestamped file under the web root, passes that
 * path to a report-specific generator chosen by a switch, and streams the filled file back as an
 * attachment. It then deletes the copy and ends the response. The listing method reads a fresh
 * database query at every nesting level and keeps one running row counter, which every level
 * advances and reads to open and close its outline group.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using ArmSADIS.Classes;
using ArmSADIS.DataModels;
using MSO.Excel;

namespace ArmSADIS.ModuleOper.Reports
{
    public partial class TableReports
    {
        /// <summary>
        /// Fills the sheet "Лист1" of an already opened workbook starting at row 4, walking
        /// regions, then roads, objects, elements and element detail rows in that order. Each level
        /// writes a header or title row, then its children, then groups the children's rows so they
        /// can be collapsed under that title. Example: region at row 4, road at 5, object header 6,
        /// object 7, element header 8, element 9, detail header 10, details 11–12.
        /// </summary>
        private static void LoadRoadObjectsDataToExcel(Excel excel, int typeObjectId)
        {
            var dt = new DataTable();
            // The query result becomes a DataTable inside the using block, so the region rows
            // remain usable after the context is disposed.
            using (var db = new ArmActiveEntities())
                dt = db.S_REGION.OrderBy(it => it.N_REGION).Select(it => new {it.C_REGION, it.N_REGION}).AsDataTable();

            excel.OpenWorksheet("Лист1");
            int startRow = 4;

            // Single cursor shared by all nested loops; every written row increments it, so after
            // any loop `row - 1` is the last row that loop wrote.
            int row = startRow;

            foreach (DataRow drRegions in dt.Rows)
            {
                // The region title row is written even when the region has no roads, in which case
                // no group is created for it.
                excel.SetHorisontalAlignment((Range("A", "E", row)), Excel.Alignment.CenterSelection);
                excel.SetValueStr(Range("A", row), drRegions.Value<string>("N_REGION"), false);
                excel.SetRGBColor(Range("A", "E", row), FirstColor);
                row++;
                var dtRoads = new DataTable();
                int regionId = drRegions.Value<int>("C_REGION");
                // Roads of the current region come from a separate query object rather than the
                // entity context.
                ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.Get_ObjectElementsRoads(out dtRoads, regionId), ExceptionAction.eaErrorPage);
                if (dtRoads.Rows.Count == 0)
                    continue;
                // The group starts after the region title, so the title stays visible when its
                // roads are collapsed.
                int roadGroup = row;
                foreach (DataRow drRoads in dtRoads.Rows)
                {
                    excel.SetHorisontalAlignment((Range("A", "E", row)), Excel.Alignment.CenterSelection);
                    excel.SetValueStr(Range("A", row), drRoads.Value<string>("NAME_ROAD"), false);
                    excel.SetRGBColor(Range("A", "E", row), SecondColor);
                    row++;

                    var dtRoadObject = new DataTable();
                    int roadId = drRoads.Value<int>("C_ROAD");
                    // A new context is opened per road, so objects are fetched with one query for
                    // each road.
                    using (var db = new ArmActiveEntities())
                        dtRoadObject = db.D_OBJECT.Where(it => it.C_REGION == regionId && it.C_ROAD == roadId)
                            .OrderBy(it => it.N_OBJECT).Select(it => new {it.C_OBJECT, it.N_OBJECT, it.CODE}).AsDataTable();

                    // Roads without objects keep their title row but get no column header and no
                    // group.
                    if (dtRoadObject.Rows.Count == 0)
                        continue;
                    // Unlike the road and region levels, this group includes the column header row
                    // written just below.
                    int objectGroup = row;
                    excel.SetHorisontalAlignment((Range("A", "D", row)), Excel.Alignment.CenterSelection);
                    excel.SetHorisontalAlignment((Range("E", row)), Excel.Alignment.Center);
                    excel.SetValueStr(Range("A", row), "Наименование объекта содержания", false);
                    excel.SetValueStr(Range("E", row), "Код объекта", false);
                    excel.SetRGBColor(Range("A", "E", row), ThirdColor);
                    row++;
                    foreach (DataRow drRoadObject in dtRoadObject.Rows)
                    {
                        excel.SetHorisontalAlignment((Range("A", "D", row)), Excel.Alignment.CenterSelection);
                        excel.SetHorisontalAlignment((Range("E", row)), Excel.Alignment.Center);
                        excel.SetValueStr(Range("A", row), drRoadObject.Value<string>("N_OBJECT"), false);
                        excel.SetValueStr(Range("E", row), drRoadObject.Value<string>("CODE"), false);
                        excel.SetRGBColor(Range("A", "E", row), FouthColor);
                        row++;

                        // Kept outside the element loop because the detail query below filters on
                        // both this object and each element.
                        int objectId = drRoadObject.Value<int>("C_OBJECT");
                        var dtRoadObjectElement = new DataTable();
                        ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.Get_RoadObjectsElements(out dtRoadObjectElement, objectId), ExceptionAction.eaErrorPage);
                        // Objects without elements keep their own row but get no element header or
                        // group.
                        if (dtRoadObjectElement.Rows.Count == 0)
                            continue;
                        int elementGroup = row;
                        excel.SetHorisontalAlignment((Range("A", "C", row)), Excel.Alignment.CenterSelection);
                        excel.SetHorisontalAlignment((Range("D", row)), Excel.Alignment.Right);
                        excel.SetHorisontalAlignment((Range("E", row)), Excel.Alignment.Left);
                        excel.SetValueStr(Range("A", row), "Элемент объекта содержания", false);
                        excel.SetValueStr(Range("D", row), "Объем на элементе", false);
                        excel.SetValueStr(Range("E", row), "Единица измерения", false);
                        excel.SetRGBColor(Range("A", "E", row), FifthColor);
                        row++;
                        foreach (DataRow drRoadObjectElement in dtRoadObjectElement.Rows)
                        {
                            excel.SetHorisontalAlignment((Range("A", "C", row)), Excel.Alignment.Left);
                            excel.SetHorisontalAlignment((Range("D", row)), Excel.Alignment.Right);
                            excel.SetHorisontalAlignment((Range("E", row)), Excel.Alignment.Left);
                            // The element name spans columns A to C, leaving D for the volume and
                            // E for the unit.
                            excel.SetMerge((Range("A", "C", row)), true);
                            excel.SetValueStr(Range("A", row), drRoadObjectElement.Value<string>("N_ELEMENT"), false);
                            excel.SetValueDouble(Range("D", row), drRoadObjectElement.Value<double>("SUM_COUNT"), false);
                            excel.SetValueStr(Range("E", row), drRoadObjectElement.Value<string>("N_UNIT"), false);
                            // The format string is passed with the current culture, so how it
                            // renders depends on the server's culture settings.
                            excel.SetNumberFormat(Range("D", row), "0,000", CultureInfo.CurrentCulture);
                            excel.SetRGBColor(Range("A", "E", row), SixColor);
                            row++;
                            var dtObjectElement = new DataTable();
                            int elementId = drRoadObjectElement.Value<int>("C_ELEMENT");
                            // One query per element, filtered by both element and object and
                            // ordered by starting kilometre.
                            using (var db = new ArmActiveEntities())
                                dtObjectElement = db.D_OBJECT_ELEMENT.Where(it => it.C_ELEMENT == elementId && it.C_OBJECT == objectId)
                                    .OrderBy(it => it.BEGKM)
                                    .Select(it => new {it.C_OBJECT, it.C_ELEMENT, it.BEGKM, it.ENDKM, it.COUNT, it.LENGTH, it.LOCATION}).AsDataTable();
                            if (dtObjectElement.Rows.Count == 0)
                                continue;
                            // The detail group starts at its header row, so the header and its
                            // rows collapse together under the element row.
                            int detailElementGroup = row;
                            excel.SetHorisontalAlignment((Range("A", "E", row)), Excel.Alignment.Center);
                            excel.SetValueStr(Range("A", row), "Начало элемента, км", false);
                            excel.SetValueStr(Range("B", row), "Конец элемента, км", false);
                            excel.SetValueStr(Range("C", row), "Объем работ на элементе", false);
                            excel.SetValueStr(Range("D", row), "Протяженность элемента", false);
                            excel.SetValueStr(Range("E", row), "Расположение", false);
                            row++;
                            foreach (DataRow drObjectElement in dtObjectElement.Rows)
                            {
                                excel.SetValueDouble(Range("A", row), drObjectElement.Value<double>("BEGKM"), false);
                                excel.SetValueDouble(Range("B", row), drObjectElement.Value<double>("ENDKM"), false);
                                excel.SetValueDouble(Range("C", row), drObjectElement.Value<double>("COUNT"), false);
                                excel.SetValueDouble(Range("D", row), drObjectElement.Value<double>("LENGTH"), false);
                                excel.SetValueStr(Range("E", row), drObjectElement.Value<string>("LOCATION"), false);
                                row++;
                            }
                            // Alignment and number format are applied after the loop to the data
                            // rows only, from one below the header to the last detail row.
                            int lastRow = row - 1;
                            excel.SetHorisontalAlignment((Range("A", "D", detailElementGroup + 1, lastRow)), Excel.Alignment.Right);
                            excel.SetHorisontalAlignment((Range("E", "E", detailElementGroup + 1, lastRow)), Excel.Alignment.Left);
                            excel.SetNumberFormat(Range("A", "D", detailElementGroup + 1, lastRow), "0,00", CultureInfo.CurrentCulture);
                            // Groups are created innermost first; each outer group added later
                            // spans these rows too, giving nested outline levels.
                            excel.SetRowsGroup(Range("A", "E", detailElementGroup, lastRow), true);
                        }
                        int lastElementRow = row - 1;
                        excel.SetRowsGroup(Range("A", "E", elementGroup, lastElementRow), true);
                    }
                    int lastObjectRow = row - 1;
                    excel.SetRowsGroup(Range("A", "E", objectGroup, lastObjectRow), true);
                }
                int lastRegionRow = row - 1;
                excel.SetRowsGroup(Range("A", "E", roadGroup, lastRegionRow), true);
            }

            // `row` is now one past the last written row, not the last row itself.
            SetExcelSettings(excel, "A", "E", startRow, row);
            // Collapses the outline so only level 1 stays expanded when the file is opened.
            excel.SetRowsGroupVisibleLevel(1);

        }

        /// <summary>
        /// Builds an operational report for download. A type missing from the switch still gets the
        /// template copied and sent, just without generated content. `typeObjectId` reaches only
        /// the Ciclics, Elements, RoadObjects and ContractWithGen generators.
        /// </summary>
        public static void ExportToXls(HttpResponse responce, HttpServerUtility server, ReportTypesOper reportType, int typeObjectId = 0)
        {
            var path = server.MapPath("~") + DirectoryHelper.ReportOperFilesDir;
            // Creates the output folder on first use so the copy below has a destination.
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            // The name has one-second resolution; two exports of the same type within one second
            // get the same path, and File.Copy then throws because it does not overwrite an
            // existing file.
            var fileName = ManualReportsName(reportType) + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
            var file = Path.Combine(path, fileName);

            // Generators receive only the path and work on this copy, leaving the template itself
            // unchanged.
            File.Copy(server.MapPath("~") + DirectoryHelper.ReportOperDir(reportType), file);

            switch (reportType)
            {
                case ReportTypesOper.Units: GenerateUnitReport(file, reportType); break;
                case ReportTypesOper.StatusObj: GenerateStatusObjReport(file, reportType); break;
                case ReportTypesOper.ResMaterial: GenerateResMaterialReport(file, reportType); break;
                case ReportTypesOper.ResMachinist: GenerateResMachinistReport(file, reportType); break;
                case ReportTypesOper.ResMechanism: GenerateResMechanismReport(file, reportType); break;
                case ReportTypesOper.ResWorker: GenerateResWorkerReport(file, reportType); break;
                case ReportTypesOper.Season: GenerateSeasonReport(file, reportType); break;
                case ReportTypesOper.ValueWorkByElements: GenerateValueWorkByElementReport(file, reportType); break;
                case ReportTypesOper.WorkGroups: GenerateWorkGroupsReport(file, reportType); break;
                case ReportTypesOper.Works: GenerateWorksReport(file, reportType); break;
                case ReportTypesOper.Ciclics: GenerateCiclicsReport(file, reportType, typeObjectId); break;
                case ReportTypesOper.Elements: GenerateElementsReport(file, reportType, typeObjectId); break;
                case ReportTypesOper.RoadObjectRegion: GenerateRoadObjectRegionReport(file, reportType); break;
                case ReportTypesOper.RoadObjectRoad: GenerateRoadObjectRoadReport(file, reportType); break;
                case ReportTypesOper.RoadObjects: GenerateRoadObjectsReport(file, reportType, typeObjectId); break;
                case ReportTypesOper.Contractors: GenerateContractorsReport(file, reportType); break;
                case ReportTypesOper.GenContractors: GenerateGenContractorsReport(file, reportType); break;
                case ReportTypesOper.CreateBlockObject: GenerateCreateBlockObjectReport(file, reportType); break;
                case ReportTypesOper.PlaceObjByContract: GeneratePlaceObjByContractReport(file, reportType); break;
                case ReportTypesOper.ContractWithGen: GenerateContractWithGenReport(file, reportType, typeObjectId); break;
                case ReportTypesOper.ObjectElements: GenerateObjectElementsReport(file, reportType); break;
            }

            // Clears anything already buffered so the response body holds only the workbook bytes.
            responce.Clear();
            // Spaces are replaced with the character decoded from &nbsp;, a no-break space, so the
            // download name in the header stays a single unquoted token.
            responce.AddHeader("Content-Disposition", "attachment; filename=" + reportType.ToDescription().Replace(" ", server.HtmlDecode("&nbsp;")) + ".xlsx");
            responce.ContentType = "application/xlsx";

            // The buffer holds the whole file, so each Read asks for the full length; the loop
            // writes whatever each call returns and stops when Read reports 0 at end of file.
            using (var fs = new FileStream(file, FileMode.OpenOrCreate, FileAccess.Read))
            {
                int bytesRead;
                long fileLenght = fs.Length;
                byte[] docData = new byte[(int)fileLenght];
                while ((bytesRead = fs.Read(docData, 0, (int)fileLenght)) > 0)
                {
                    responce.OutputStream.Write(docData, 0, bytesRead);
                }
            }
            // Runs after the using block has closed the stream, since the open handle would
            // otherwise block deletion; a failed delete is ignored and leaves the copy in the
            // folder.
            try
            {
                File.Delete(file);
            }
            catch (Exception) {
            }
            // In ASP.NET, End stops processing of the request after flushing, so nothing after
            // this call in the request pipeline runs.
            responce.End();
        }

        /// <summary>
        /// Same copy, fill, stream and delete sequence as the operational export, for user reports;
        /// only UserJournal has a generator, and `contractIndex` is passed to it.
        /// </summary>
        public static void ExportToXlsUser(HttpResponse responce, HttpServerUtility server, ReportTypesUser reportType, int contractIndex)
        {
            var path = server.MapPath("~") + DirectoryHelper.ReportUserFilesDir;
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            var fileName = ReportTypesUserName(reportType) + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
            // Joined by hand with a backslash instead of Path.Combine, so `path` is expected to
            // lack a trailing separator.
            var file = path + "\\" + fileName;

            File.Copy(server.MapPath("~") + DirectoryHelper.ReportUserDir(reportType), file);

            switch (reportType)
            {
                case ReportTypesUser.UserJournal: GenerateUserJournal(file, reportType, contractIndex); break;
            }

            responce.Clear();
            // The download name comes from the report type's description, with spaces turned into
            // no-break spaces as in the operational export.
            responce.AddHeader("Content-Disposition", "attachment; filename=" + reportType.ToDescription().Replace(" ", server.HtmlDecode("&nbsp;")) + ".xlsx");
            responce.ContentType = "application/xlsx";

            // Reads the finished workbook in full and copies it to the output stream, as in the
            // operational export.
            using (var fs = new FileStream(file, FileMode.OpenOrCreate, FileAccess.Read))
            {
                int bytesRead;
                long fileLenght = fs.Length;
                byte[] docData = new byte[(int)fileLenght];
                while ((bytesRead = fs.Read(docData, 0, (int)fileLenght)) > 0)
                {
                    responce.OutputStream.Write(docData, 0, bytesRead);
                }
            }
            // Deletion failures are swallowed so the download still completes; the temporary copy
            // then remains on disk.
            try
            {
                File.Delete(file);
            }
            catch (Exception)
            {
            }
            responce.End();
        }

        /// <summary>
        /// Journal statistics variant that takes the server and response from the current
        /// HttpContext, so it works only while a request is being handled.
        /// </summary>
        public static void ExportToXls(ReportTypes reportType, int contractIndex)
        {
            var server = HttpContext.Current.Server;
            var responce = HttpContext.Current.Response;
            // Uses its own output folder, separate from the operational and user report folders.
            var path = server.MapPath("~") + DirectoryHelper.ReportJournalStatistic;
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            var fileName = ReportTypesName(reportType) + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
            var file = path + "\\" + fileName;

            // The template is chosen by report type; as in the other exports, a timestamp
            // collision makes this copy throw.
            File.Copy(server.MapPath("~") + DirectoryHelper.ReportDir(reportType), file);

            switch (reportType)
            {
                // JournalStatistic is the only case, and `contractIndex` is passed to its
                // generator.
                case ReportTypes.JournalStatistic: GenerateJournalStatistic(file, reportType, contractIndex); break;	
            }

            responce.Clear();
            responce.AddHeader("Content-Disposition", "attachment; filename=" + reportType.ToDescription().Replace(" ", server.HtmlDecode("&nbsp;")) + ".xlsx");
            responce.ContentType = "application/xlsx";
            // Streams the finished workbook back; the loop ends when Read returns 0.
            using (var fs = new FileStream(file, FileMode.OpenOrCreate, FileAccess.Read))
            {
                int bytesRead;
                long fileLenght = fs.Length;
                byte[] docData = new byte[(int)fileLenght];
                while ((bytesRead = fs.Read(docData, 0, (int)fileLenght)) > 0)
                {
                    responce.OutputStream.Write(docData, 0, bytesRead);
                }
            }
            try
            {
                // The file is closed by now, since the using block above has ended.
                File.Delete(file);
            }
            catch(Exception)
            {

            }
            finally
            {
                // Placed in finally, so the response is ended even when the delete step throws.
                responce.End();
            }
        }
    }
}
