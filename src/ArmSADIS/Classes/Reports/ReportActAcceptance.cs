/*
 * Builds the act-of-acceptance spreadsheet for one act. Three database reads supply the customer
 * name, the act header and the table rows, which are written into an Excel document at a given
 * path before it is saved and closed. Every method reports failure as a non-empty string and
 * success as an empty one. This lets the HttpResponse overload chain creating the file, filling it
 * and sending it, stopping at the first error. The nested ActAcceptanceExcel class holds the fixed
 * cell addresses of the template layout and maps each row's RECORD_TYPE to its background colour
 * and bold flag.
 */
using System.Data;
using System.Web;
using MSO.Excel;

namespace ArmSADIS.Classes.Reports
{
    public static class ReportActAcceptance
    {
        /// <summary>
        /// Fills the document already at fileName and returns "" on success, or else a database
        /// error text or an exception message. Each query is checked in turn, and the first
        /// non-empty error is returned before Excel is opened, so no document is touched when the
        /// data cannot be loaded.
        /// </summary>
        public static string CreateReport(int actID, string fileName)
        {
            Excel excel = null;
            try
            {
                string error;
                string customer;

                error = QueryesSql.Get_CustomerName( out customer);
                ExceptionHandler.CheckIfErrorDB(error, ExceptionAction.eaErrorPage);
                if (error != string.Empty) return error;

                HighLevel.Act act;
                error = QueriesJournalSql.Load_Act(actID, out act);
                ExceptionHandler.CheckIfErrorDB(error, ExceptionAction.eaErrorPage);
                if (error != string.Empty) return error;

                DataTable tableData;
                error = QueriesJournalSql.Report_ActAcceptance(actID, out tableData);
                ExceptionHandler.CheckIfErrorDB(error, ExceptionAction.eaErrorPage);
                if (error != string.Empty) return error;


                // Excel is created only after all data has loaded. From here on, the catch block
                // closes and disposes it on any exception.
                excel = new Excel();
                excel.OpenDocument(fileName);
               

                var excelViev = new ActAcceptanceExcel();

                excel.SetValueStr(excelViev.CellCustomer, customer, false);
                excel.SetValueStr(excelViev.CellGenContractor, act.GenContractorName, false);
                excel.SetValueStr(excelViev.CellContractor, act.ContractorName, false);
                // The third argument is the same flag that the table loop fills from GetBold. In
                // the header, only the general contract name sets it.
                excel.SetValueStr(excelViev.CellGenContractName, act.GenContractName, true);
                excel.SetValueStr(excelViev.CellGenContractNumber, act.GenContractNumber, false);
                // Convert.ToDateTime accepts the value whatever its runtime type. In these custom
                // formats '/' is replaced by the current culture's date separator, so the output
                // follows the server culture.
                excel.SetValueStr(excelViev.CellGenContractDate, System.Convert.ToDateTime(act.GenContractDate).ToString("dd/MM/yyyy"), false);
                excel.SetValueStr(excelViev.CellActNumber, act.Number.ToString(), false);
                excel.SetValueStr(excelViev.CellActDate, string.Format("{0:dd/MM/yyyy}", act.Date), false);
                excel.SetValueStr(excelViev.CellActDateBegin, string.Format("{0:dd/MM/yyyy}", act.DateBegin), false);
                excel.SetValueStr(excelViev.CellActDateEnd, string.Format("{0:dd/MM/yyyy}", act.DateEnd), false);
                
                // Table rows are written from row 24 downward, one sheet row per DataRow, in the
                // order the query returns them.
                int row = excelViev.RowTableBegin;
                string cell;
                string cellBegin = "";
                string cellEnd = "";

                foreach (DataRow dataRow in tableData.Rows)
                {

		    // RECORD_TYPE is cast to RowType without a range check. A value outside 0 to 10 makes
		    // GetBold or GetBGColor throw ArgumentOutOfRangeException, and the catch turns that
		    // into the returned message.
		    var rowType =
                        (ActAcceptanceExcel.RowType)
                        System.Convert.ToInt32(dataRow["RECORD_TYPE"]);
                    // Columns 1 to ColumnsCount (12) become letters A to L, and column i takes the
                    // DataRow value at position i - 1. So the query's first twelve columns fill
                    // the sheet by position, not by name.
                    for (int i = 1; i <= excelViev.ColumnsCount; i++)
                    {
                        cell = GetExcelColumnName(i);
                       
                        if (i == 1)
                            cellBegin = cell;
                        if (i == excelViev.ColumnsCount) 
                            cellEnd = cell;

                        excel.SetValueStr(cell + row.ToString(), dataRow[i-1].ToString(), excelViev.GetBold(rowType));
                    }

                    // cellBegin and cellEnd end up as A and L, so for row 24 the coloured range is
                    // "A24:L24".
                    string color = cellBegin + row.ToString() + ":" + cellEnd + row.ToString();
                    excel.SetRGBColor(color, excelViev.GetBGColor(rowType));
                    row++;
                }
                   

                // The document is saved to the same path it was opened from, then closed and
                // disposed before success is returned.
                excel.SaveDocument(fileName, Excel.XlFileFormat.xlAddIn8);
                excel.CloseDocument();
                excel.Dispose();
                return "";

            }
            catch (System.Exception e)
            {
                // excel is null when the failure happened before it was created, so only an opened
                // instance is closed.
                if (excel != null)
                {
                    excel.CloseDocument();
                    excel.Dispose();
                }
                return e.Message;
            }

        }


        
        /// <summary>
        /// Converts a 1-based column number to its letter name in bijective base 26. For 28, modulo
        /// (27 % 26) = 1 gives 'B' and dividend becomes (28 - 1) / 26 = 1. The next pass has modulo
        /// 0, giving 'A', so the result is "AB". For 12, the first pass gives 'L' and dividend 0,
        /// so the result is "L". Zero or a negative number returns an empty string.
        /// </summary>
        private static string GetExcelColumnName(int columnNumber)
        {
            int dividend = columnNumber;
            string columnName = string.Empty;
            while (dividend > 0)
            {
                int modulo = (dividend - 1) % 26;
                columnName = System.Convert.ToChar(65 + modulo).ToString() + columnName;
                dividend = (dividend - modulo) / 26;
            }
            return columnName;
        }



        /// <summary>
        /// Runs three steps in order. Reports.CreateReportFile picks the full output path,
        /// CreateReport fills it, and Reports.SaveReportFile writes it to the response. A non-empty
        /// result from either of the first two steps is returned at once, and the later steps are
        /// skipped.
        /// </summary>
        public static string CreateReport(int actID, HttpResponse responce, HttpServerUtility server, string reportFilesDir)
        {
            // получить файл для сохранения отчета с полным путем
            string fileName;
            string result = Reports.CreateReportFile(server, reportFilesDir, DirectoryHelper.ReportFileActAcceptance, "Акт приемки работ ПК САДиС", out fileName);
            if (result != "") return result;

            // сохдать отчет в файле
            result = ReportActAcceptance.CreateReport(actID, fileName);
            if (result != "") return result;

            // открыть файл отчета для просмотра
            return Reports.SaveReportFile(responce, fileName);
        }

        /// <summary>
        /// Describes the report template layout: header cell addresses, the first table row and the
        /// twelve column letters, plus formatting for each RowType. The constructor fixes the
        /// values, and the setters only allow changing them per instance.
        /// </summary>
        private class ActAcceptanceExcel
        {
            public string CellCustomer
            {
                get { return this.cellCustomer; }
                set { this.cellCustomer = value; }
            }
            public string CellGenContractor
            {
                get { return this.cellGenContractor; }
                set { this.cellGenContractor = value; }
            }
            public string CellContractor
            {
                get { return this.cellContractor; }
                set { this.cellContractor = value; }
            }
            public string CellGenContractName
            {
                get { return this.cellGenContractName; }
                set { this.cellGenContractName = value; }
            }
            public string CellGenContractNumber
            {
                get { return this.cellGenContractNumber; }
                set { this.cellGenContractNumber = value; }
            }
            public string CellGenContractDate
            {
                get { return this.cellGenContractDate; }
                set { this.cellGenContractDate = value; }
            }
            public string CellActNumber
            {
                get { return this.cellActNumber; }
                set { this.cellActNumber = value; }
            }
            public string CellActDate
            {
                get { return this.cellActDate; }
                set { this.cellActDate = value; }
            }
            public string CellActDateBegin
            {
                get { return this.cellActDateBegin; }
                set { this.cellActDateBegin = value; }
            }
            public string CellActDateEnd
            {
                get { return this.cellActDateEnd; }
                set { this.cellActDateEnd = value; }
            }
            public int RowTableBegin
            {
                get { return this.rowTableBegin; }
                set { this.rowTableBegin = value; }
            }


             /// <summary>
             /// The Col letters follow table column order, from ColNumber as column 1 (A) to
             /// ColCostFull as column 12 (L). These are the same letters GetExcelColumnName yields
             /// for 1 to 12.
             /// </summary>
             public string ColNumber
            {
                get { return this.colNumber; }
                set { this.colNumber = value; }
            }
          

            public string ColCode
            {
                get { return this.colCode; }
                set { this.colCode = value; }
            }
          

            public string ColName
            {
                get { return this.colName; }
                set { this.colName = value; }
            }
           

            public string ColUnit
            {
                get { return this.colUnit; }
                set { this.colUnit = value; }
            }
          

            public string ColCost4
            {
                get { return this.colCost4; }
                set { this.colCost4 = value; }
            }
           

            public string ColCost5
            {
                get { return this.colCost5; }
                set { this.colCost5 = value; }
            }
         

            public string ColCount4
            {
                get { return this.colCount4; }
                set { this.colCount4 = value; }
            }
            

            public string ColValue4
            {
                get { return this.colValue4; }
                set { this.colValue4 = value; }
            }
            

            public string ColCount5
            {
                get { return this.colCount5; }
                set { this.colCount5 = value; }
            }
            

            public string ColValue5
            {
                get { return this.colValue5; }
                set { this.colValue5 = value; }
            }
            

            public string ColValueFull
            {
                get { return this.colValueFull; }
                set { this.colValueFull = value; }
            }
            

            public string ColCostFull
            {
                get { return this.colCostFull; }
                set { this.colCostFull = value; }
            }
           

            /// <summary>
            /// Bounds the row-writing loop and fixes the last letter of each coloured range.
            /// </summary>
            public int ColumnsCount
            {
                get { return this.columnsCount; }
                set { this.columnsCount = value; }
            }
            
            
           

            /// <summary>
            /// Groups row types into four opaque fills. Plain rows are white, object rows and the
            /// object and works totals share one fill, element rows and their totals share another,
            /// and the act total has a fourth. Any value that is not a named RowType throws.
            /// </summary>
            public System.Drawing.Color GetBGColor(RowType rowType)
            {
                switch (rowType)
                {
                    case RowType.None:
                    case RowType.ClimateZone:
                    case RowType.Work:
                    case RowType.ActLevel:
                    case RowType.TotalObjectAdd:
                        return System.Drawing.Color.White;
                    case RowType.Object:
                    case RowType.TotalObject:
                    case RowType.TotalWorks:
                        return System.Drawing.Color.FromArgb(255, 204, 153, 255);
                    case RowType.Element:
                    case RowType.TotalElement:
                         return System.Drawing.Color.FromArgb(255, 192, 192, 192);
                    case RowType.TotalAct:
                        return System.Drawing.Color.FromArgb(255, 204, 255, 255);
                    default:
                        {
                            throw new System.ArgumentOutOfRangeException("rowType");
                        }

                }
            }

            /// <summary>
            /// Returns 2 for plain rows and 3 for object, element and total rows. Any unnamed value
            /// throws.
            /// </summary>
            public int GetBorder(RowType rowType)
            {
                switch (rowType)
                {
                    case RowType.None:
                    case RowType.ClimateZone:
                    case RowType.Work:
                    case RowType.ActLevel:
                    case RowType.TotalObjectAdd:
                        return 2;
                    case RowType.Object:
                    case RowType.Element:
                    case RowType.TotalElement:
                    case RowType.TotalObject:
                    case RowType.TotalWorks:
                    case RowType.TotalAct:
                        return 3;
                    default:
                        {
                            throw new System.ArgumentOutOfRangeException("rowType");
                        }
                }
            }

            /// <summary>
            /// Bold rows are exactly the ones with a non-white fill in GetBGColor. TotalObjectAdd
            /// is the only total row kept plain.
            /// </summary>
            public bool GetBold(RowType rowType)
            {
                switch (rowType)
                {
                    case RowType.None:
                    case RowType.ClimateZone:
                    case RowType.Work:
                    case RowType.ActLevel:
                    case RowType.TotalObjectAdd:
                        return false;
                    case RowType.Object:
                    case RowType.Element:
                    case RowType.TotalElement:
                    case RowType.TotalObject:
                    case RowType.TotalWorks:
                    case RowType.TotalAct:
                        return true;
                    default:
                        {
                            throw new System.ArgumentOutOfRangeException("rowType");
                        }
                }
            }



          
            /// <summary>
            /// The values match the integers 0 to 10 in the RECORD_TYPE column of the report query.
            /// The numbers must stay as they are, because rows are cast straight from those
            /// integers.
            /// </summary>
            public enum RowType
            {
                None = 0,
                Object = 1,
                ClimateZone = 2,
                Element = 3,
                Work = 4,                
                TotalElement = 5,
                TotalObject = 6,
                TotalWorks = 7,
                ActLevel = 8,
                TotalAct = 9,
                TotalObjectAdd = 10                               
            }
                   
            /// <summary>
            /// The addresses point to fixed positions in the template document. Moving a field in
            /// the template requires changing the matching address here.
            /// </summary>
            public ActAcceptanceExcel()
            {
                this.CellCustomer = "C7";
                this.CellGenContractor = "C8";
                this.CellContractor = "C9";
                this.CellGenContractName = "A10";
                this.CellGenContractNumber = "L11";
                this.CellGenContractDate = "L12";
                this.CellActNumber = "K16";
                this.CellActDate = "L16";
                this.CellActDateBegin = "K20";
                this.CellActDateEnd = "L20";
                this.RowTableBegin = 24;
                this.ColNumber = "A";
                this.ColCode = "B";
                this.ColName = "C";
                this.ColUnit = "D";
                this.ColCost4 = "E";
                this.ColCost5 = "F";
                this.ColCount4 = "G";
                this.ColValue4 = "H";
                this.ColCount5 = "I";
                this.ColValue5 = "J";
                this.ColValueFull = "K";
                this.ColCostFull = "L";
                this.ColumnsCount = 12;

            }
            /// <summary>
            /// Backing fields for the properties above, filled only through the constructor's
            /// property assignments.
            /// </summary>
            private string cellCustomer;
            private string cellGenContractor;
            private string cellContractor;
            private string cellGenContractName;
            private string cellGenContractNumber;
            private string cellGenContractDate;
            private string cellActNumber;
            private string cellActDate;
            private string cellActDateBegin;
            private string cellActDateEnd;
            private int rowTableBegin;
            private string colNumber;
            private string colCode;
            private string colName;
            private string colUnit;
            private string colCost4;
            private string colCost5;
            private string colCount4;
            private string colValue4;
            private string colCount5;
            private string colValue5;
            private string colValueFull;
            private string colCostFull;
            private int columnsCount;
        }
    }
}
