/*
 * Fills Excel report templates from reference-table queries. Each Generate* method gives
 * GenerateReport a filler delegate. GenerateReport opens the file at strFileName, selects sheet
 * "Лист1", runs the filler and saves the workbook back to the same path. It returns "" on success
 * or the exception's message. Most fillers run one LINQ query on ArmActiveEntities, turn it into a
 * DataTable and pass it to LoadTableToExcel, which writes one record a row from row 4 and then
 * formats that block. GenerateUserJournal instead regroups the journal grid under road and object
 * header rows, and LoadWorksDataToExcel rewrites column A after the generic write.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using ArmSADIS.Classes;
using ArmSADIS.DataModels;
using MSO.Excel;

namespace ArmSADIS.ModuleOper.Reports
{
    /// <summary>
    /// The reports of the reference pages that had no generator of their own: each fills the copied
    /// template from the page's data, as the other Generate*/Load* pairs do.
    /// </summary>
    public partial class TableReports
    {
        /// <summary>
        /// Opens the copied template, lets load fill sheet "Лист1", saves it over itself. Returns ""
        /// or the error text.
        /// </summary>
        private static string GenerateReport(string strFileName, Enum reportType, Action<Excel> load)
        {
            // Declared outside the try so the catch can still close a document that was opened
            // before the failure.
            Excel excel = null;
            try
            {
                excel = new Excel();
                excel.OpenDocument(strFileName);
                // The window caption is the report type's description, so any Enum with
                // descriptions (ReportTypesOper, ReportTypesUser) can be passed.
                excel.Caption = reportType.ToDescription();
                excel.OpenWorksheet("Лист1");
                // The filler runs inside the try, so a failing query or cell write lands in the
                // catch: the document is closed without saving and the message goes back to the
                // caller.
                load(excel);
                // Saving to the same path it was opened from replaces the template copy with the
                // filled report.
                excel.SaveDocument(strFileName, Excel.XlFileFormat.xlOpenXMLAddIn);
                excel.CloseDocument();
                excel.Dispose();
                // An empty string is the success signal; a non-empty result is the error text.
                return "";
            }
            catch (Exception ex)
            {
                // excel is still null only when the Excel constructor itself threw, so there is
                // nothing to close.
                if (excel != null)
                {
                    excel.CloseDocument();
                    excel.Dispose();
                }
                return ex.Message;
            }
        }

        /// <summary>
        /// Writes the table's columns in order from column A, one record a row from row 4 (the
        /// template's captions are above); numbers as numbers, empty values as empty cells.
        /// </summary>
        private static void LoadTableToExcel(Excel excel, DataTable dataTable)
        {
            // A query without rows gives a table without columns: only the template is left.
            if (dataTable.Columns.Count == 0)
                return;
            // Row 4 is the first data row; rows 1 to 3 are left to the template's captions.
            int row = 4;
            foreach (DataRow r in dataTable.Rows)
            {
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    // The column number is 1-based for NumberToABC: field index 0 in row 4 gives
                    // NumberToABC(1) + "4", the first cell of the block.
                    string cell = ReportUtils.NumberToABC(i + 1) + row;
                    // Null fields are skipped, so the cell keeps whatever the template has there
                    // (normally empty).
                    if (r[i] is DBNull)
                        continue;
                    // Only DateTime, double, int and byte are written as typed values; every other
                    // type, such as decimal, long or bool, goes in as text through
                    // Convert.ToString.
                    if (r[i] is DateTime)
                        excel.SetValueDate(cell, (DateTime)r[i], false);
                    else if (r[i] is double || r[i] is int || r[i] is byte)
                        excel.SetValueDouble(cell, Convert.ToDouble(r[i]), false);
                    else
                        excel.SetValueStr(cell, Convert.ToString(r[i]), false);
                }
                // After the last record, row points one past it; the decrement below brings it
                // back to the last written row.
                row++;
            }
            // With three records, rows 4, 5 and 6 are written, row ends at 7 and drops back to 6.
            row--;
            string lastColumn = ReportUtils.NumberToABC(dataTable.Columns.Count);
            // Every column of the block is left-aligned first; the double columns are then
            // re-aligned to the right below, so this call must come before that loop.
            ReportUtils.SetHorizontalAlignment(excel, Excel.Alignment.Left, 4, row, Enumerable.Range(1, dataTable.Columns.Count).ToArray());
            // Only columns typed double get the number format and right alignment; int and byte
            // columns keep the left alignment set above.
            foreach (DataColumn column in dataTable.Columns)
                if (column.DataType == typeof(double))
                {
                    string c = ReportUtils.NumberToABC(column.Ordinal + 1);
                    excel.SetNumberFormat(Range(c, c, 4, row), "0,00", CultureInfo.CurrentCulture);
                    excel.SetHorisontalAlignment(Range(c, c, 4, row), Excel.Alignment.Right);
                }
            // The shared sheet settings are applied to the whole written block, from A4 to the
            // last column in the last written row.
            SetExcelSettings(excel, "A", lastColumn, 4, row);
        }

        private static string GenerateValueWorkByElementReport(string strFileName, ReportTypesOper reportType)
        {
            return GenerateReport(strFileName, reportType, excel =>
            {
                DataTable groups, works;
                // Both queries are materialised by AsDataTable inside the using block, so the
                // context is disposed before any cell is written.
                using (var db = new ArmActiveEntities())
                {
                    groups = db.S_WORK_GROUP.OrderBy(t => t.N_WORK_GROUP).Select(t => new {t.C_WORK_GROUP, t.N_WORK_GROUP}).AsDataTable();
                    // The inner join with S_WORK_DETAIL gives one row per work and group it
                    // belongs to. A work in two groups appears twice, and a work without details
                    // is left out.
                    works = db.S_WORK.Join(db.S_WORK_DETAIL, t => t.C_WORK, d => d.C_WORK, (t, d) => new {t, d}).OrderBy(t => t.t.N_WORK)
                        .Select(t => new {t.t.C_WORK, t.d.C_WORK_GROUP, t.t.CODE, t.t.N_WORK}).AsDataTable();
                }
                LoadValueWorkByElementDataToExcel(excel, groups, works);
            });
        }

        // Группы нормативных работ и работы каждой группы
        private static string GenerateWorkGroupsReport(string strFileName, ReportTypesOper reportType)
        {
            // The anonymous type's property order is the column order: group name in A, code in B,
            // work name in C, unit in D.
            return GenerateReport(strFileName, reportType, excel =>
            {
                // All joins are inner joins, so works without a group detail or unit are not
                // listed.
                using (var db = new ArmActiveEntities())
                    LoadTableToExcel(excel, (from g in db.S_WORK_GROUP
                                             join d in db.S_WORK_DETAIL on g.C_WORK_GROUP equals d.C_WORK_GROUP
                                             join w in db.S_WORK on d.C_WORK equals w.C_WORK
                                             join u in db.S_UNIT on w.C_UNIT equals u.C_UNIT
                                             orderby g.N_WORK_GROUP, w.CODE, w.N_WORK
                                             select new {g.N_WORK_GROUP, w.CODE, w.N_WORK, u.N_UNIT}).AsDataTable());
            });
        }

        // Типы элементов объектов содержания выбранного типа объекта
        private static string GenerateElementsReport(string strFileName, ReportTypesOper reportType, int typeObjectId)
        {
            // Only elements of the given object type are listed. An element without a matching
            // unit or element type is dropped by the inner joins.
            return GenerateReport(strFileName, reportType, excel =>
            {
                using (var db = new ArmActiveEntities())
                    LoadTableToExcel(excel, (from e in db.S_ELEMENT
                                             join u in db.S_UNIT on e.C_UNIT equals u.C_UNIT
                                             join t in db.S_TYPE_ELEMENT on e.C_TYPE_ELEMENT equals t.C_TYPE_ELEMENT
                                             where e.C_TYPE_OBJECT == typeObjectId
                                             orderby e.N_ELEMENT
                                             select new {e.N_ELEMENT, u.N_UNIT, t.N_TYPE_ELEMENT}).AsDataTable());
            });
        }

        private static string GenerateGenContractorsReport(string strFileName, ReportTypesOper reportType)
        {
            return GenerateReport(strFileName, reportType, excel =>
            {
                using (var db = new ArmActiveEntities())
                    LoadTableToExcel(excel, (from g in db.D_GENERAL_CONTRACTOR
                                             join c in db.D_CONTRACTOR on g.C_CONTRACTOR equals c.C_CONTRACTOR into contractors
                                             from c in contractors.DefaultIfEmpty()
                                             orderby g.N_GENERAL_CONTRACTOR
                                             select new {g.N_GENERAL_CONTRACTOR, g.NDS, g.SURNAME, g.NAME, g.PATRONYMIC, g.PHONE, g.DEPARTMENT, g.POST, c.N_CONTRACTOR}).AsDataTable());
            });
        }

        // Блоки (контракты подрядчиков) и объекты содержания в них
        private static string GenerateCreateBlockObjectReport(string strFileName, ReportTypesOper reportType)
        {
            // One row per contract and object pair, ordered by block and then by object code. A
            // contract without objects, or without a contractor, does not appear.
            return GenerateReport(strFileName, reportType, excel =>
            {
                using (var db = new ArmActiveEntities())
                    LoadTableToExcel(excel, (from c in db.D_CONTRACT
                                             join cr in db.D_CONTRACTOR on c.C_CONTRACTOR equals cr.C_CONTRACTOR
                                             join oc in db.D_OBJECT_CONTRACT on c.C_CONTRACT equals oc.C_CONTRACT
                                             join o in db.D_OBJECT on oc.C_OBJECT equals o.C_OBJECT
                                             orderby c.N_BLOCK, o.CODE
                                             select new {c.N_BLOCK, cr.N_CONTRACTOR, o.CODE, o.N_OBJECT}).AsDataTable());
            });
        }

        // Объекты содержания и контракты, по которым они распределены
        private static string GeneratePlaceObjByContractReport(string strFileName, ReportTypesOper reportType)
        {
            // One row per object-to-contract link, so an object placed in two contracts gets two
            // rows. Links whose contract lacks a contractor or general contract are dropped by the
            // inner joins.
            return GenerateReport(strFileName, reportType, excel =>
            {
                using (var db = new ArmActiveEntities())
                    LoadTableToExcel(excel, (from oc in db.D_OBJECT_CONTRACT
                                             join o in db.D_OBJECT on oc.C_OBJECT equals o.C_OBJECT
                                             join c in db.D_CONTRACT on oc.C_CONTRACT equals c.C_CONTRACT
                                             join cr in db.D_CONTRACTOR on c.C_CONTRACTOR equals cr.C_CONTRACTOR
                                             join gc in db.D_GENERAL_CONTRACT on c.C_GENERAL_CONTRACT equals gc.C_GENERAL_CONTRACT
                                             orderby o.CODE
                                             select new {o.CODE, o.N_OBJECT, gc.N_GENERAL_CONTRACT, cr.N_CONTRACTOR, c.N_BLOCK}).AsDataTable());
            });
        }

        /// <summary>
        /// Journal of the contract for the session's period: the journal grid's rows under a header
        /// for each road (level 1) and object (level 2), in the layout LoadValueUserJournalToExcel writes.
        /// </summary>
        private static string GenerateUserJournal(string strFileName, ReportTypesUser reportType, int contractIndex)
        {
            return GenerateReport(strFileName, reportType, excel =>
            {
                DataTable dt;
                // The query's result is passed to CheckIfErrorDB before dt is used.
                ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Get_JornalGrid(contractIndex, out dt), ExceptionAction.eaErrorPage);
                // Clone copies only the schema, so journal starts empty and can take the
                // re-ordered rows.
                var journal = dt.Clone();
                // The loader reads the flag as int; the column holds a tinyint.
                journal.Columns["IS_CONTROLLED"].DataType = typeof(int);
                // The column type change above must happen while journal still has no rows, since
                // a DataColumn's DataType cannot change once the table holds data.
                foreach (var road in dt.AsEnumerable().GroupBy(r => r.Value<string>("N_ROAD")).OrderBy(g => g.Key))
                {
                    // Each road opens with a level-1 header. Its objects follow in name order,
                    // each with a level-2 header and then its records by date. For road R1 with
                    // object O1 holding two records, the rows are: 1 R1, 2 O1, 5, 5.
                    AddJournalHeader(journal, 1, road.Key);
                    foreach (var obj in road.GroupBy(r => r.Value<string>("N_OBJECT")).OrderBy(g => g.Key))
                    {
                        AddJournalHeader(journal, 2, obj.Key);
                        foreach (var r in obj.OrderBy(r => r.Value<DateTime>("DATE")))
                            journal.Rows.Add(r.ItemArray)["RECORD_TYPE"] = 5;
                    }
                }
                LoadValueUserJournalToExcel(excel, journal);
            });
        }

        /// <summary>
        /// A header row sets only RECORD_TYPE and NAME; every other column stays DBNull. The
        /// journal grid must therefore have both columns, or the indexers throw ArgumentException.
        /// </summary>
        private static void AddJournalHeader(DataTable journal, int recordType, string name)
        {
            var header = journal.NewRow();
            header["RECORD_TYPE"] = recordType;
            header["NAME"] = name;
            journal.Rows.Add(header);
        }

        /// <summary>
        /// Генконтракты, контракты подрядчиков по ним и объекты содержания заданного типа.
        /// </summary>
        private static void LoadContractWithGenDataToExcel(Excel excel, int typeObjectId)
        {
            // Selects "Лист1" itself rather than relying on the caller having done so.
            excel.OpenWorksheet("Лист1");
            // Only objects of the given type are listed: one row per general contract, contractor
            // contract and object, in columns A to F.
            using (var db = new ArmActiveEntities())
                LoadTableToExcel(excel, (from gc in db.D_GENERAL_CONTRACT
                                         join c in db.D_CONTRACT on gc.C_GENERAL_CONTRACT equals c.C_GENERAL_CONTRACT
                                         join cr in db.D_CONTRACTOR on c.C_CONTRACTOR equals cr.C_CONTRACTOR
                                         join oc in db.D_OBJECT_CONTRACT on c.C_CONTRACT equals oc.C_CONTRACT
                                         join o in db.D_OBJECT on oc.C_OBJECT equals o.C_OBJECT
                                         where o.C_TYPE_OBJECT == typeObjectId
                                         orderby gc.N_GENERAL_CONTRACT, cr.N_CONTRACTOR, o.CODE
                                         select new {gc.N_GENERAL_CONTRACT, gc.NUMBER, cr.N_CONTRACTOR, c.N_BLOCK, o.CODE, o.N_OBJECT}).AsDataTable());
        }

        /// <summary>
        /// Нормативные работы: the columns of GenerateWorksReport's query, with the kind's name in A.
        /// </summary>
        private static void LoadWorksDataToExcel(Excel excel, DataTable dataTable)
        {
            // The generic write runs first and fills every column, including whatever the query
            // put in column A.
            LoadTableToExcel(excel, dataTable);
            // The counter restarts at 4 and walks the same rows in the same order, so each
            // overwrite lands on its own record's row.
            int row = 4;
            foreach (DataRow r in dataTable.Rows)
                excel.SetValueStr("A" + row++, ((Works_KIND)r.Value<int>("KIND")).ToDescription(), false);
        }
    }
}
