// Replacement for DevExpress.XtraReports.UI (XtraReports 11.2): reports of bands and XR controls, bound to a DataSource/DataMember, laid out into a printed document.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.Utils
{
    public struct PointFloat
    {
        public PointFloat(float x, float y) : this() { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }
}

namespace DevExpress.XtraReports.UI
{
    public enum VerticalAnchorStyles { None, Top, Bottom, Both }
    public enum MultiColumnMode { None, UseColumnCount, UseColumnWidth }

    /// <summary>A collection that tells its owner about each item added.</summary>
    public class XRCollection<T> : Collection<T>
    {
        private readonly Action<T> added;
        internal XRCollection(Action<T> added = null) { this.added = added; }
        public void AddRange(T[] items) { foreach (T item in items) Add(item); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); added?.Invoke(item); }
    }

    public class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UseBorders { get; set; } = true;
        public bool UseBorderWidth { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
        public bool UsePadding { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
        public bool UseBackColor { get; set; } = true;
    }

    /// <summary>Appearance shared by the controls that name it in StyleName; unset values leave the control's own.</summary>
    public class XRControlStyle
    {
        internal Font font; internal BorderSide? borders; internal TextAlignment? align; internal PaddingInfo? padding; internal Color? fore, back;
        public string Name { get; set; }
        public Font Font { get { return font; } set { font = value; } }
        public BorderSide Borders { get { return borders ?? BorderSide.None; } set { borders = value; } }
        public TextAlignment TextAlignment { get { return align ?? TextAlignment.TopLeft; } set { align = value; } }
        public PaddingInfo Padding { get { return padding ?? default(PaddingInfo); } set { padding = value; } }
        public Color ForeColor { get { return fore ?? Color.Black; } set { fore = value; } }
        public Color BackColor { get { return back ?? Color.Transparent; } set { back = value; } }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
    }

    public class XRControlStyleSheet : XRCollection<XRControlStyle>
    {
        public XRControlStyle this[string name] { get { return this.FirstOrDefault(s => s.Name == name); } }
    }

    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember) : this(propertyName, dataSource, dataMember, null) { }
        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName; DataSource = dataSource; DataMember = dataMember; FormatString = formatString;
        }
        public string PropertyName { get; set; }
        /// <summary>
        /// The binding's DataSource is never read in this stub: TextFor looks DataMember up in the
        /// row the report is printing. In XtraReports, a binding with its own DataSource takes its
        /// values from that source.
        /// </summary>
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string FormatString { get; set; }
    }

    /// <summary>A report control. Appearance comes from the control, then its style (by StylePriority), then its parent.</summary>
    public class XRControl : Component
    {
        private Font font; private BorderSide? borders; private TextAlignment? align; private PaddingInfo? padding; private Color? fore, back;
        internal XRControl Parent;

        public XRControl()
        {
            Controls = new XRCollection<XRControl>(c => c.Parent = this);
            DataBindings = new XRCollection<XRBinding>();
            StylePriority = new StylePriority();
            CanGrow = true;
        }

        public string Name { get; set; }
        public virtual string Text { get; set; }
        public string StyleName { get; set; }
        public StylePriority StylePriority { get; private set; }
        public XRCollection<XRControl> Controls { get; private set; }
        public XRCollection<XRBinding> DataBindings { get; private set; }
        public PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; }
        public float HeightF { get { return SizeF.Height; } set { SizeF = new SizeF(SizeF.Width, value); } }
        public bool CanGrow { get; set; }
        /// <summary>
        /// AnchorVertical is stored but never read by the layout in this stub. In XtraReports, a
        /// control anchored to Bottom moves down when its band grows, and one anchored to Both
        /// stretches.
        /// </summary>
        public VerticalAnchorStyles AnchorVertical { get; set; }
        /// <summary>
        /// BorderWidth and BorderColor are plain values here. They come neither from the control's
        /// style nor from its parent, and StylePriority.UseBorderWidth is never read. In
        /// XtraReports, both follow the style and the parent like the other appearance properties.
        /// </summary>
        public int BorderWidth { get; set; }
        public Color BorderColor { get; set; }

        public Font Font
        {
            get
            {
                var s = Style;
                if (s != null && s.font != null && (StylePriority.UseFont || font == null)) return s.font;
                return font ?? (Parent != null ? Parent.Font : XtraReport.DefaultFont);
            }
            set { font = value; }
        }
        public BorderSide Borders { get { return Pick(borders, Style?.borders, StylePriority.UseBorders) ?? Parent?.Borders ?? BorderSide.None; } set { borders = value; } }
        public TextAlignment TextAlignment { get { return Pick(align, Style?.align, StylePriority.UseTextAlignment) ?? Parent?.TextAlignment ?? TextAlignment.TopLeft; } set { align = value; } }
        public PaddingInfo Padding { get { return Pick(padding, Style?.padding, StylePriority.UsePadding) ?? Parent?.Padding ?? default(PaddingInfo); } set { padding = value; } }
        public Color ForeColor { get { return Pick(fore, Style?.fore, StylePriority.UseForeColor) ?? Parent?.ForeColor ?? Color.Black; } set { fore = value; } }
        public Color BackColor { get { return Pick(back, Style?.back, StylePriority.UseBackColor) ?? Parent?.BackColor ?? Color.Transparent; } set { back = value; } }

        private static T? Pick<T>(T? own, T? style, bool useStyle) where T : struct
        {
            return style.HasValue && (useStyle || !own.HasValue) ? style : own;
        }

        internal XtraReport Report { get { var c = this; while (c != null && !(c is XtraReport)) c = c.Parent; return (XtraReport)c; } }
        private XRControlStyle Style { get { var r = Report; return r == null || StyleName == null ? null : r.StyleSheet[StyleName]; } }

        /// <summary>The text to print for the data row: the Text binding's value, or Text.</summary>
        internal string TextFor(object row)
        {
            var binding = DataBindings.FirstOrDefault(b => b.PropertyName == "Text");
            if (binding == null || row == null) return Text;
            object value = Report.FieldValue(row, binding.DataMember);
            if (value == null || value is DBNull) return "";
            return string.IsNullOrEmpty(binding.FormatString) ? Convert.ToString(value) : string.Format(binding.FormatString, value);
        }
    }

    public class XRLabel : XRControl { }

    public class XRPageInfo : XRControl
    {
        public XRPageInfo() { PageInfo = DevExpress.XtraPrinting.PageInfo.NumberOfTotal; }
        public PageInfo PageInfo { get; set; }
        public string Format { get; set; }
    }

    public class XRTableCell : XRLabel
    {
        public XRTableCell() { Weight = 1; }
        public double Weight { get; set; }
    }

    public class XRTableRow : XRControl
    {
        public XRTableRow() { Weight = 1; Cells = new XRCollection<XRTableCell>(c => c.Parent = this); }
        public double Weight { get; set; }
        public XRCollection<XRTableCell> Cells { get; private set; }
    }

    public class XRTable : XRControl, ISupportInitialize
    {
        public XRTable() { Rows = new XRCollection<XRTableRow>(r => r.Parent = this); }
        public XRCollection<XRTableRow> Rows { get; private set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class Band : XRControl { }
    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }
    public class ReportHeaderBand : Band { }
    public class PageHeaderBand : Band { }
    public class PageFooterBand : Band { }

    public class MultiColumn
    {
        public int ColumnCount { get; set; }
        public MultiColumnMode Mode { get; set; }
        public float ColumnWidth { get; set; }
    }

    public class DetailBand : Band
    {
        public DetailBand() { MultiColumn = new MultiColumn(); }
        /// <summary>
        /// The MultiColumn settings are kept but never read here, so each detail row prints once,
        /// one under another. In XtraReports, a Mode other than None lays the detail rows out
        /// across several columns.
        /// </summary>
        public MultiColumn MultiColumn { get; private set; }
    }

    public class GetValueEventArgs : EventArgs
    {
        public object Row { get; internal set; }
        public object Value { get; set; }
    }

    public delegate void GetValueEventHandler(object sender, GetValueEventArgs e);

    /// <summary>A field of the report's data member whose value the GetValue handler gives for each row.</summary>
    public class CalculatedField : Component
    {
        public string Name { get; set; }
        public string DataMember { get; set; }
        public event GetValueEventHandler GetValue;

        internal object ValueOf(object row)
        {
            var e = new GetValueEventArgs { Row = row };
            GetValue?.Invoke(this, e);
            return e.Value;
        }
    }

    public class XtraReportBase : Band
    {
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public object DataAdapter { get; set; }
    }

    /// <summary>
    /// The report: CreateDocument fills DataSource through DataAdapter (an IDataAdapter, or a table adapter
    /// with Fill(table)), prints the report header, the page header, one Detail per row of DataMember and the
    /// page footer, and the ExportTo* methods write that document.
    /// </summary>
    public class XtraReport : XtraReportBase, ISupportInitialize
    {
        internal static readonly Font DefaultFont = new Font("Times New Roman", 9.75f);
        private PrintDoc document;

        public XtraReport()
        {
            Bands = new XRCollection<Band>(b => b.Parent = this);
            CalculatedFields = new XRCollection<CalculatedField>();
            StyleSheet = new XRControlStyleSheet();
            Margins = new Margins(100, 100, 100, 100);
            PageWidth = 850;
            PageHeight = 1100;
        }

        public XRCollection<Band> Bands { get; private set; }
        public XRCollection<CalculatedField> CalculatedFields { get; private set; }
        public XRControlStyleSheet StyleSheet { get; private set; }
        public bool Landscape { get; set; }
        public Margins Margins { get; set; }
        public int PageWidth { get; set; }
        public int PageHeight { get; set; }
        public string Version { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public void CreateDocument()
        {
            FillDataSource();
            var doc = new PrintDoc(PageWidth, PageHeight, Landscape, Margins);
            // Only the first band of each of these types is printed. TopMarginBand and
            // BottomMarginBand may be in Bands, but this stub never prints them, unlike
            // XtraReports, which prints them in the page's top and bottom margins.
            doc.ReportHeader = Print(Bands.OfType<ReportHeaderBand>().FirstOrDefault(), null);
            doc.PageHeader = Print(Bands.OfType<PageHeaderBand>().FirstOrDefault(), null);
            doc.PageFooter = Print(Bands.OfType<PageFooterBand>().FirstOrDefault(), null);
            var detail = Bands.OfType<DetailBand>().FirstOrDefault();
            if (detail != null)
                foreach (object row in Rows()) doc.Details.Add(Print(detail, row));
            document = doc;
        }

        private PrintDoc Document { get { if (document == null) CreateDocument(); return document; } }

        public void ExportToPdf(Stream stream) { Document.WritePdf(stream); }
        public void ExportToRtf(Stream stream) { Document.WriteRtf(stream); }
        public void ExportToXls(Stream stream) { Document.WriteXls(stream); }
        public void ExportToXlsx(Stream stream) { Document.WriteXlsx(stream); }
        public void ExportToHtml(Stream stream) { Document.WriteHtml(stream); }
        public void ExportToMht(Stream stream) { Document.WriteMht(stream); }
        public void ExportToText(Stream stream) { Document.WriteText(stream, "\t"); }
        public void ExportToCsv(Stream stream) { Document.WriteText(stream, System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator); }
        public void ExportToImage(Stream stream) { Document.WriteImage(stream); }

        private void FillDataSource()
        {
            var set = DataSource as DataSet;
            if (set == null || DataAdapter == null) return;
            var adapter = DataAdapter as IDataAdapter;
            if (adapter != null) { adapter.Fill(set); return; }
            DataTable table = set.Tables[DataMember ?? ""];
            var fill = table == null ? null : DataAdapter.GetType().GetMethod("Fill", new[] { table.GetType() });
            if (fill == null) throw new InvalidOperationException("The data adapter " + DataAdapter.GetType().Name + " cannot fill " + DataMember + ".");
            fill.Invoke(DataAdapter, new object[] { table });
        }

        private IEnumerable Rows()
        {
            object source = DataSource;
            var set = source as DataSet;
            if (set != null) source = string.IsNullOrEmpty(DataMember) ? (set.Tables.Count > 0 ? set.Tables[0] : null) : set.Tables[DataMember];
            var listSource = source as IListSource;
            if (listSource != null) source = listSource.GetList();
            return source as IEnumerable ?? new object[0];
        }

        /// <summary>The value of a binding's data member ("Table.Column" or "Column", or a calculated field) in the row.</summary>
        internal object FieldValue(object row, string member)
        {
            string name = member ?? "";
            if (!string.IsNullOrEmpty(DataMember) && name.StartsWith(DataMember + ".", StringComparison.Ordinal)) name = name.Substring(DataMember.Length + 1);
            var field = CalculatedFields.FirstOrDefault(f => f.Name == name);
            if (field != null) return field.ValueOf(row);
            var view = row as DataRowView;
            if (view != null) return view.Row.Table.Columns.Contains(name) ? view[name] : null;
            var property = TypeDescriptor.GetProperties(row)[name];
            return property == null ? null : property.GetValue(row);
        }

        /// <summary>One printed instance of the band: a brick per label, page info and table cell; rows grow with their text.</summary>
        private static PrintLine Print(Band band, object row)
        {
            if (band == null) return null;
            var line = new PrintLine { Height = band.HeightF };
            foreach (XRControl control in band.Controls)
            {
                float x = control.LocationFloat.X, y = control.LocationFloat.Y;
                var table = control as XRTable;
                if (table == null) { line.Bricks.Add(Brick(control, row, x, y, control.SizeF.Width, control.SizeF.Height)); continue; }
                double rowWeights = table.Rows.Sum(r => r.Weight);
                foreach (XRTableRow tableRow in table.Rows)
                {
                    double cellWeights = tableRow.Cells.Sum(c => c.Weight);
                    float cx = x, height = (float)(table.SizeF.Height * tableRow.Weight / rowWeights);
                    var cells = new List<Brick>();
                    foreach (XRTableCell cell in tableRow.Cells)
                    {
                        var brick = Brick(cell, row, cx, y, (float)(table.SizeF.Width * cell.Weight / cellWeights), height);
                        cells.Add(brick);
                        cx += brick.W;
                    }
                    float grown = cells.Count == 0 ? height : cells.Max(b => b.H);
                    foreach (var brick in cells) brick.H = grown;
                    line.Bricks.AddRange(cells);
                    y += grown;
                }
            }
            foreach (var brick in line.Bricks) line.Height = Math.Max(line.Height, brick.Y + brick.H);
            return line;
        }

        private static Brick Brick(XRControl control, object row, float x, float y, float w, float h)
        {
            var brick = new Brick
            {
                X = x, Y = y, W = w, H = h, Font = control.Font, Align = control.TextAlignment, Borders = control.Borders,
                Padding = control.Padding, Fore = control.ForeColor, Back = control.BackColor
            };
            var info = control as XRPageInfo;
            if (info != null) { brick.Info = info.PageInfo; brick.Format = info.Format; }
            else brick.Text = control.TextFor(row) ?? "";
            brick.Fit(control.CanGrow);
            return brick;
        }
    }
}
