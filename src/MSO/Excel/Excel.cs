// Stands in for the in-house Excel automation wrapper MSO.Excel.Excel: the same calls, done on the .xlsx file through EPPlus.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace MSO.Excel
{
    /// <summary>
    /// One workbook opened from a file. Cells and ranges are A1 addresses ("B4", "A4:C9", corners in
    /// any order) on the active worksheet: the workbook's active tab until OpenWorksheet picks another.
    /// </summary>
    public class Excel : IDisposable
    {
        public enum Alignment { Left, Center, Right, CenterSelection, xlLeft, xlCenter, xlRight }

        /// <summary>Excel's codes; the file is always written as an .xlsx package.</summary>
        public enum XlFileFormat { xlOpenXMLAddIn = 55, xlAddIn8 = 18 }

        private const string NotOpen = "Документ Excel не открыт";
        private ExcelPackage _package;
        private ExcelWorksheet _sheet;

        /// <summary>The window title of the automation wrapper; kept as the workbook's title.</summary>
        public string Caption
        {
            set { Book.Properties.Title = value; }
        }

        private ExcelPackage Package
        {
            get
            {
                if (_package == null)
                    throw new InvalidOperationException(NotOpen);
                return _package;
            }
        }

        private ExcelWorkbook Book
        {
            get { return Package.Workbook; }
        }

        /// <summary>Opens an existing workbook; the file is read into memory and not held open.</summary>
        public void OpenDocument(string path)
        {
            CloseDocument();
            _package = new ExcelPackage(new MemoryStream(File.ReadAllBytes(path)));
            _sheet = Book.Worksheets[Book.View.ActiveTab + 1];
        }

        public void OpenWorksheet(string name)
        {
            var sheet = Book.Worksheets[name];
            if (sheet == null)
                throw new ArgumentException("Лист не найден: " + name);
            // Unselects every tab (this one too, in EPPlus 4.5) and makes it the active tab; then selects it.
            sheet.View.TabSelected = true;
            sheet.View.TabSelectedMulti = true;
            _sheet = sheet;
        }

        /// <summary>Renames the worksheet at a 1-based index.</summary>
        public void ReNamePage(int index, string name)
        {
            Book.Worksheets[index].Name = name;
        }

        public void SaveDocument(string path)
        {
            SaveDocument(path, XlFileFormat.xlOpenXMLAddIn);
        }

        /// <summary>Writes the workbook to path (the opened file itself may be overwritten).</summary>
        public void SaveDocument(string path, XlFileFormat format)
        {
            byte[] data = Package.GetAsByteArray();
            int index = _sheet.Index;
            File.WriteAllBytes(path, data);
            // EPPlus closes the package once it has written it; reopen what was written to go on with it.
            CloseDocument();
            _package = new ExcelPackage(new MemoryStream(data));
            _sheet = Book.Worksheets[index];
        }

        /// <summary>Closes the workbook without saving; may be called again.</summary>
        public void CloseDocument()
        {
            if (_package != null)
                _package.Dispose();
            _package = null;
            _sheet = null;
        }

        public void Dispose()
        {
            CloseDocument();
        }

        // The last argument of the SetValue* methods: true writes the value in bold, false in regular
        // type; without it the cell's font is left as it is.
        public void SetValueStr(string cell, string value) { Put(cell, TextValue(cell, value), null); }
        public void SetValueStr(string cell, string value, bool bold) { Put(cell, TextValue(cell, value), bold); }
        public void SetValueDouble(string cell, double value) { Put(cell, value, null); }
        public void SetValueDouble(string cell, double value, bool bold) { Put(cell, value, bold); }
        public void SetValueInt(string cell, int value, bool bold) { Put(cell, value, bold); }
        public void SetValueDate(string cell, DateTime value) { PutDate(cell, value, null); }
        public void SetValueDate(string cell, DateTime value, bool bold) { PutDate(cell, value, bold); }

        private void PutDate(string cell, DateTime value, bool? bold)
        {
            var range = Cells(cell);
            // As Excel does for a date put into a General cell: the system's short date format.
            if (range.Style.Numberformat.NumFmtID == 0)
                range.Style.Numberformat.Format = "mm-dd-yy";
            Put(cell, value, bold);
        }

        private void Put(string cell, object value, bool? bold)
        {
            var range = Cells(cell);
            range.Value = value;
            if (bold.HasValue)
                range.Style.Font.Bold = bold.Value;
        }

        /// <summary>
        /// As when Excel takes a string: a plain number in the current culture ("12", "-3,5" under
        /// ru-RU) becomes a number unless the cell has the text format "@"; anything else stays text.
        /// </summary>
        private object TextValue(string cell, string value)
        {
            double number;
            if (!string.IsNullOrEmpty(value) && Cells(cell).Style.Numberformat.Format != "@"
                && double.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out number))
                return number;
            return value;
        }

        /// <summary>Fills the range with the colour; Color.Empty removes the fill.</summary>
        public void SetRGBColor(string range, Color color)
        {
            var fill = Cells(range).Style.Fill;
            if (color.IsEmpty)
            {
                fill.PatternType = ExcelFillStyle.None;
                return;
            }
            fill.PatternType = ExcelFillStyle.Solid;
            fill.BackgroundColor.SetColor(Color.FromArgb(color.R, color.G, color.B));
        }

        public void SetHorisontalAlignment(string range, Alignment alignment = Alignment.Left)
        {
            ExcelHorizontalAlignment value;
            switch (alignment)
            {
                case Alignment.Center:
                case Alignment.xlCenter: value = ExcelHorizontalAlignment.Center; break;
                case Alignment.Right:
                case Alignment.xlRight: value = ExcelHorizontalAlignment.Right; break;
                case Alignment.CenterSelection: value = ExcelHorizontalAlignment.CenterContinuous; break;
                default: value = ExcelHorizontalAlignment.Left; break;
            }
            Cells(range).Style.HorizontalAlignment = value;
        }

        /// <summary>Left stands for the top, Center for the middle, Right for the bottom.</summary>
        public void SetVerticalAlignment(string range, Alignment alignment)
        {
            ExcelVerticalAlignment value;
            switch (alignment)
            {
                case Alignment.Left:
                case Alignment.xlLeft: value = ExcelVerticalAlignment.Top; break;
                case Alignment.Right:
                case Alignment.xlRight: value = ExcelVerticalAlignment.Bottom; break;
                default: value = ExcelVerticalAlignment.Center; break;
            }
            Cells(range).Style.VerticalAlignment = value;
        }

        /// <summary>Merges (or unmerges) the range; merged areas that overlap it are unmerged first.</summary>
        public void SetMerge(string range, bool merge = true)
        {
            var cells = Cells(range);
            foreach (var merged in _sheet.MergedCells.Where(a => a != null).ToList())
            {
                var area = new ExcelAddress(merged);
                if (area.Start.Row <= cells.End.Row && area.End.Row >= cells.Start.Row
                    && area.Start.Column <= cells.End.Column && area.End.Column >= cells.Start.Column)
                    _sheet.Cells[merged].Merge = false;
            }
            if (merge)
                cells.Merge = true;
        }

        /// <summary>The format is written in the culture's notation, as Excel's NumberFormatLocal.</summary>
        public void SetNumberFormat(string range, string format, CultureInfo culture)
        {
            Cells(range).Style.Numberformat.Format = InvariantFormat(format, culture);
        }

        public void SetFormatValue(string cell, string value, string format, CultureInfo culture)
        {
            SetNumberFormat(cell, format, culture);
            double number;
            if (format != "@" && double.TryParse(value, NumberStyles.Float, culture, out number))
                Cells(cell).Value = number;
            else
                Cells(cell).Value = value;
        }

        private static string InvariantFormat(string format, CultureInfo culture)
        {
            string dec = culture.NumberFormat.NumberDecimalSeparator;
            string group = culture.NumberFormat.NumberGroupSeparator;
            if (dec == "." || dec.Length != 1 || group.Length != 1)
                return format;
            var result = new StringBuilder();
            foreach (char c in format)
            {
                if (c == dec[0])
                    result.Append('.');
                else if (c == group[0] || (c == ' ' && char.IsWhiteSpace(group[0])))
                    result.Append(',');
                else
                    result.Append(c);
            }
            return result.ToString();
        }

        /// <summary>
        /// Draws every edge of every cell in the range with Excel's line style code: 1 continuous
        /// (thin), -4115 dash, -4118 dot, -4119 double, 4 dash-dot, 5 dash-dot-dot, -4142 or 0 none.
        /// </summary>
        public void SetBorderStyle(string range, int style)
        {
            ExcelBorderStyle value;
            switch (style)
            {
                case -4142:
                case 0: value = ExcelBorderStyle.None; break;
                case -4115: value = ExcelBorderStyle.Dashed; break;
                case -4118: value = ExcelBorderStyle.Dotted; break;
                case -4119: value = ExcelBorderStyle.Double; break;
                case 4: value = ExcelBorderStyle.DashDot; break;
                case 5: value = ExcelBorderStyle.DashDotDot; break;
                default: value = ExcelBorderStyle.Thin; break;
            }
            var border = Cells(range).Style.Border;
            border.Top.Style = border.Bottom.Style = border.Left.Style = border.Right.Style = value;
        }

        public void SetWrapText(string range, bool wrap)
        {
            Cells(range).Style.WrapText = wrap;
        }

        /// <summary>Drops any fixed height of the range's rows, so that they take the height of their text.</summary>
        public void RowsAutoFit(string range)
        {
            var cells = Cells(range);
            for (int row = cells.Start.Row; row <= cells.End.Row; row++)
                _sheet.Row(row).CustomHeight = false;
        }

        /// <summary>Groups the whole rows of the range one outline level deeper (false: one level up).</summary>
        public void SetRowsGroup(string range, bool group)
        {
            var cells = Cells(range);
            for (int i = cells.Start.Row; i <= cells.End.Row; i++)
            {
                var row = _sheet.Row(i);
                row.OutlineLevel = Math.Max(0, Math.Min(7, row.OutlineLevel + (group ? 1 : -1)));
            }
        }

        /// <summary>As Excel's Outline.ShowLevels(level): rows grouped level times or deeper are hidden, the rest shown.</summary>
        public void SetRowsGroupVisibleLevel(int level)
        {
            if (_sheet.Dimension == null)
                return;
            for (int i = 1; i <= _sheet.Dimension.End.Row; i++)
            {
                var row = _sheet.Row(i);
                bool hidden = row.OutlineLevel >= level;
                if (row.Hidden != hidden)
                    row.Hidden = hidden;
            }
        }

        private ExcelRange Cells(string range)
        {
            if (_sheet == null)
                throw new InvalidOperationException(NotOpen);
            // Excel takes the two corners in any order ("Q10:A5"); EPPlus wants the top left first.
            string[] corners = range.Split(':');
            var a = new ExcelAddress(corners[0]);
            var b = new ExcelAddress(corners[corners.Length - 1]);
            return _sheet.Cells[Math.Min(a.Start.Row, b.Start.Row), Math.Min(a.Start.Column, b.Start.Column),
                Math.Max(a.Start.Row, b.Start.Row), Math.Max(a.Start.Column, b.Start.Column)];
        }
    }
}
