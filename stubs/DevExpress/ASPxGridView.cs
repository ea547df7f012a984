// Replacement for DevExpress.Web.ASPxGridView.ASPxGridView (DevExpress ASP.NET 11.2): a data grid rendering an HTML table, editing through its data source.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Data;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.Data;

namespace DevExpress.Web.ASPxGridView
{
    /// <summary>A row of the grid: a data row or a group row, with its fields.</summary>
    internal class GridRow
    {
        public int VisibleIndex, Level, Count;
        public bool IsGroup;
        public object Key, DataItem;
        public OrderedDictionary Fields;
        public GridViewDataColumn GroupColumn;
        public string Path;
    }

    /// <summary>The grid. Its state (page, focus, selection, editing, detail rows, groups, filter, the rows of the page) travels in a hidden field,
    /// so that postbacks and ASP.NET callbacks both find it.</summary>
    [ParseChildren(true), PersistChildren(false)]
    public class ASPxGridView : ASPxWebControl, IPostBackEventHandler, INamingContainer
    {
        const string NewRowKey = "\u0001new";
        readonly GridViewColumnCollection columns = new GridViewColumnCollection();
        readonly ASPxSummaryItemCollection totalSummary = new ASPxSummaryItemCollection(), groupSummary = new ASPxSummaryItemCollection();
        readonly GridViewClientSideEvents clientSideEvents = new GridViewClientSideEvents();

        // state
        int pageIndex, focusedRowIndex = -2, rowCount; // focused row -2: none yet, the first row takes the focus; -1: none (FocusedRowIndex = -1)
        bool editing, isNewRow, groupsExpanded;
        object editingKey;
        string filterExpression = "", errorText;
        internal readonly List<string> SelectedKeys = new List<string>(), ExpandedDetailKeys = new List<string>();
        readonly List<string> groupToggles = new List<string>(), groupFields = new List<string>();
        readonly Dictionary<string, string> autoFilter = new Dictionary<string, string>();
        string sortField; bool sortDesc;
        List<GridRow> cache = new List<GridRow>();

        // data of this request
        List<GridRow> dataRows, visibleRows;
        bool bound, stateLoaded;
        object dataSource;
        string dataSourceId = "";
        OrderedDictionary editValues;
        readonly Dictionary<GridViewDataColumn, ASPxEditBase> editors = new Dictionary<GridViewDataColumn, ASPxEditBase>();
        Dictionary<GridViewColumn, string> columnErrors;

        // child controls
        Table table;
        List<GridRow> laidOut; // the rows that the table was built with
        GridViewEditFormTemplateContainer editForm;
        readonly Dictionary<int, GridViewDetailRowTemplateContainer> details = new Dictionary<int, GridViewDetailRowTemplateContainer>();
        readonly Dictionary<string, GridViewDataItemTemplateContainer> cells = new Dictionary<string, GridViewDataItemTemplateContainer>();
        readonly Dictionary<GridViewColumn, GridViewHeaderTemplateContainer> headers = new Dictionary<GridViewColumn, GridViewHeaderTemplateContainer>();

        public ASPxGridView()
        {
            columns.Grid = this;
            Selection = new GridViewSelection(this);
            DetailRows = new GridViewDetailRows(this);
        }

        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewColumnCollection Columns { get { return columns; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ASPxSummaryItemCollection TotalSummary { get { return totalSummary; } }
        /// <summary>
        /// The group summary items are never read here, so a group row shows only its caption,
        /// value and row count. DevExpress appends the group summary texts to the group row.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)] public ASPxSummaryItemCollection GroupSummary { get { return groupSummary; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ASPxGridViewPagerSettings SettingsPager { get; } = new ASPxGridViewPagerSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)] public ASPxGridViewSettings Settings { get; } = new ASPxGridViewSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)] public ASPxGridViewBehaviorSettings SettingsBehavior { get; } = new ASPxGridViewBehaviorSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)] public ASPxGridViewEditingSettings SettingsEditing { get; } = new ASPxGridViewEditingSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)] public ASPxGridViewTextSettings SettingsText { get; } = new ASPxGridViewTextSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)] public ASPxGridViewDetailSettings SettingsDetail { get; } = new ASPxGridViewDetailSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)] public ASPxGridViewLoadingPanelSettings SettingsLoadingPanel { get; } = new ASPxGridViewLoadingPanelSettings();
        /// <summary>
        /// No cookies are written or read here, so these settings have no effect; DevExpress can
        /// keep the grid's layout in cookies.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)] public ASPxGridViewCookiesSettings SettingsCookies { get; } = new ASPxGridViewCookiesSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)] public ASPxGridViewCustomizationWindowSettings SettingsCustomizationWindow { get; } = new ASPxGridViewCustomizationWindowSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewStyles Styles { get; } = new GridViewStyles();
        /// <summary>
        /// Images is never read: the sort, expand, detail and pager glyphs are plain text
        /// characters here, unlike DevExpress, which draws them from these images.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewImages Images { get; } = new GridViewImages();
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewStyles StylesEditors { get; } = new GridViewStyles();
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewStyles StylesPager { get; } = new GridViewStyles();
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewTemplates Templates { get; } = new GridViewTemplates();
        public GridViewSelection Selection { get; private set; }
        public GridViewDetailRows DetailRows { get; private set; }
        public string KeyFieldName { get; set; }
        public string DataMember { get; set; }
        public string Caption { get; set; }
        /// <summary>
        /// No preview row is drawn here, unlike DevExpress, which shows this field's text in a
        /// preview row under each data row when previews are turned on.
        /// </summary>
        public string PreviewFieldName { get; set; }
        /// <summary>
        /// AutoGenerateColumns is false unless set, and columns are generated only while the
        /// Columns collection is empty; in DevExpress it defaults to true.
        /// </summary>
        public bool AutoGenerateColumns { get; set; }
        /// <summary>
        /// EnableRowsCache is never read here: the rows of the current page always travel in the
        /// hidden state field. DevExpress instead uses this property to decide whether rows are
        /// cached between requests or the data is selected again.
        /// </summary>
        public bool EnableRowsCache { get; set; } = true;
        /// <summary>
        /// SummaryText is never rendered here, whereas DevExpress writes it as the table's summary
        /// attribute.
        /// </summary>
        public string SummaryText { get; set; }
        public string DataSourceID { get { return dataSourceId; } set { dataSourceId = value ?? ""; if (stateLoaded) bound = false; } }
        [Browsable(false)] public object DataSource { get { return dataSource; } set { dataSource = value; } }
        protected override ClientSideEvents ClientEvents { get { return clientSideEvents; } }
        protected override string ClientType { get { return "Grid"; } }

        public List<GridViewColumn> AllColumns
        {
            get { var r = new List<GridViewColumn>(); Flatten(columns, r); return r; }
        }

        static void Flatten(GridViewColumnCollection cols, List<GridViewColumn> into)
        {
            foreach (var c in cols) { into.Add(c); Flatten(c.Columns, into); }
        }

        List<GridViewColumn> VisibleColumns
        {
            get
            {
                var r = AllColumns.Where(c => c.Visible && !(c is GridViewBandColumn) && !(c is GridViewDataColumn && !Settings.ShowGroupedColumns && groupFields.Contains(((GridViewDataColumn)c).FieldName))).ToList();
                return r.Select((c, i) => new { c, i }).OrderBy(x => x.c.VisibleIndex < 0 ? int.MaxValue : x.c.VisibleIndex).ThenBy(x => x.i).Select(x => x.c).ToList();
            }
        }

        IEnumerable<GridViewDataColumn> DataColumns { get { return AllColumns.OfType<GridViewDataColumn>(); } }

        #region events
        public event ASPxDataInsertingEventHandler RowInserting;
        public event ASPxDataUpdatingEventHandler RowUpdating;
        public event ASPxDataDeletingEventHandler RowDeleting;
        public event ASPxDataInsertedEventHandler RowInserted;
        public event ASPxDataUpdatedEventHandler RowUpdated;
        public event ASPxDataDeletedEventHandler RowDeleted;
        public event ASPxDataValidationEventHandler RowValidating;
        public event ASPxDataInitNewRowEventHandler InitNewRow;
        public event ASPxStartRowEditingEventHandler StartRowEditing;
        public event ASPxStartRowEditingEventHandler CancelRowEditing;
        public event ASPxParseValueEventHandler ParseValue;
        public event ASPxGridViewCustomErrorTextEventHandler CustomErrorText;
        public event ASPxGridViewTableRowEventHandler HtmlRowPrepared;
        public event ASPxGridViewTableRowEventHandler HtmlRowCreated;
        public event ASPxGridViewTableDataCellEventHandler HtmlDataCellPrepared;
        public event ASPxGridViewEditFormEventHandler HtmlEditFormCreated;
        public event ASPxGridViewEditorEventHandler CellEditorInitialize;
        public event ASPxGridViewEditorCreateEventHandler AutoFilterCellEditorCreate;
        public event ASPxGridViewEditorEventHandler AutoFilterCellEditorInitialize;
        public event ASPxGridViewColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event ASPxGridViewColumnDataEventHandler CustomUnboundColumnData;
        public event CustomSummaryEventHandler CustomSummaryCalculate;
        public event ASPxGridViewSummaryDisplayTextEventHandler SummaryDisplayText;
        public event ASPxGridViewDetailRowEventHandler DetailRowExpandedChanged;
        public event ASPxGridViewDetailRowButtonEventHandler DetailRowGetButtonVisibility;
        public event ASPxGridViewCustomCallbackEventHandler CustomCallback;
        public event ASPxGridViewAfterPerformCallbackEventHandler AfterPerformCallback;
        public event EventHandler BeforeGetCallbackResult;
        public event ASPxGridViewCustomButtonCallbackEventHandler CustomButtonCallback;
        public event ASPxGridViewCustomButtonEventHandler CustomButtonInitialize;
        public event EventHandler FocusedRowChanged;
        public event EventHandler SelectionChanged;
        public event EventHandler PageIndexChanged;
        public event EventHandler BeforePerformDataSelect;
        public event EventHandler DataBound;
        #endregion

        #region state
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            LoadState();
        }

        void LoadState()
        {
            if (stateLoaded || Page == null) return;
            stateLoaded = true;
            var form = Page.Request.Form;
            var raw = form[UniqueID + "$ST"];
            if (string.IsNullOrEmpty(raw)) return;
            var s = (object[])new ObjectStateFormatter().Deserialize(raw);
            int i = 0;
            pageIndex = (int)s[i++]; focusedRowIndex = (int)s[i++]; rowCount = (int)s[i++];
            editing = (bool)s[i++]; isNewRow = (bool)s[i++]; groupsExpanded = (bool)s[i++];
            editingKey = s[i++]; filterExpression = (string)s[i++];
            LoadList((string[])s[i++], SelectedKeys); LoadList((string[])s[i++], ExpandedDetailKeys);
            LoadList((string[])s[i++], groupToggles); LoadList((string[])s[i++], groupFields);
            var af = (string[])s[i++];
            for (int j = 0; j + 1 < af.Length; j += 2) autoFilter[af[j]] = af[j + 1];
            sortField = (string)s[i++]; sortDesc = (bool)s[i++];
            SettingsPager.PageSize = (int)s[i++]; SettingsPager.Mode = (GridViewPagerMode)s[i++];
            dataSourceId = (string)s[i++]; KeyFieldName = (string)s[i++]; Settings.ShowFilterRow = (bool)s[i++];
            cache = new List<GridRow>();
            foreach (object[] r in (object[])s[i++])
            {
                var row = new GridRow { VisibleIndex = (int)r[0], IsGroup = (bool)r[1], Level = (int)r[2], Key = r[3], Path = (string)r[4], Fields = new OrderedDictionary(StringComparer.OrdinalIgnoreCase) };
                var names = (string[])r[5]; var values = (object[])r[6];
                for (int j = 0; j < names.Length; j++) row.Fields[names[j]] = values[j] ?? DBNull.Value;
                if (row.IsGroup) row.GroupColumn = DataColumns.FirstOrDefault(c => c.FieldName == (string)r[7]);
                cache.Add(row);
            }
            if (AutoGenerateColumns && columns.Count == 0 && cache.Count > 0) AutoColumns(cache[0].Fields.Keys.Cast<string>());
            // what the browser changed: focused row and selection
            int fr;
            if (int.TryParse(form[UniqueID + "$FR"], out fr)) focusedRowIndex = fr;
            var sel = form[UniqueID + "$SEL"];
            if (sel != null) { SelectedKeys.Clear(); SelectedKeys.AddRange(sel.Split(new[] { '\u001f' }, StringSplitOptions.RemoveEmptyEntries)); }
        }

        static void LoadList(string[] from, List<string> into) { into.Clear(); into.AddRange(from); }

        static bool Plain(object v)
        {
            return v == null || v is DBNull || v is string || v is DateTime || v is decimal || v is Guid || v is byte[] || v.GetType().IsPrimitive;
        }

        string SaveState()
        {
            // only plain values are kept: an entity's navigation properties would carry whole object graphs
            var rows = PageRows.Select(r => { var f = r.Fields.Cast<DictionaryEntry>().Where(e => Plain(e.Value)).ToArray(); return (object)new object[] {
                r.VisibleIndex, r.IsGroup, r.Level, r.Key, r.Path, f.Select(e => (string)e.Key).ToArray(),
                f.Select(e => e.Value is DBNull ? null : e.Value).ToArray(), r.GroupColumn == null ? null : r.GroupColumn.FieldName }; }).ToArray();
            var af = autoFilter.SelectMany(p => new[] { p.Key, p.Value }).ToArray();
            var s = new object[] { pageIndex, focusedRowIndex, VisibleRowCount, editing, isNewRow, groupsExpanded, editingKey, filterExpression ?? "",
                SelectedKeys.ToArray(), ExpandedDetailKeys.ToArray(), groupToggles.ToArray(), groupFields.ToArray(), af, sortField, sortDesc,
                SettingsPager.PageSize, SettingsPager.Mode, dataSourceId, KeyFieldName, Settings.ShowFilterRow, rows };
            return new ObjectStateFormatter().Serialize(s);
        }
        #endregion

        #region data
        public override void DataBind()
        {
            LoadState();
            OnDataBinding(EventArgs.Empty);
            PerformSelect();
            CreateRows(true);
            if (DataBound != null) DataBound(this, EventArgs.Empty);
        }

        void PerformSelect()
        {
            if (BeforePerformDataSelect != null) BeforePerformDataSelect(this, EventArgs.Empty);
            var data = DataHelper.Select(this, dataSource, dataSourceId, DataMember);
            var list = new List<GridRow>();
            if (data != null)
            {
                var dv = data as DataView;
                // FilterExpression is applied only when the selected data is a DataView, and then
                // as a DataView RowFilter; for any other data it is ignored. DevExpress evaluates
                // its own criteria syntax against any data source.
                string filter = Combine(FilterExpression, AutoFilterExpression(dv));
                if (dv != null && filter.Length > 0)
                    data = new DataView(dv.Table, Combine(dv.RowFilter, filter), dv.Sort, dv.RowStateFilter);
                int index = 0;
                foreach (var item in data)
                {
                    var row = new GridRow { DataItem = item, Fields = DataHelper.ToFields(item) };
                    foreach (var c in DataColumns.Where(c => c.IsUnbound && !string.IsNullOrEmpty(c.FieldName)))
                    {
                        var a = new ASPxGridViewColumnDataEventArgs(c, index, row.Fields);
                        if (CustomUnboundColumnData != null) CustomUnboundColumnData(this, a);
                        row.Fields[c.FieldName] = a.Value ?? DBNull.Value;
                    }
                    row.Key = KeyOf(row.Fields);
                    if (dv != null || PassesAutoFilter(row)) list.Add(row);
                    index++;
                }
                if (AutoGenerateColumns && columns.Count == 0)
                    AutoColumns(dv != null && dv.Table != null ? dv.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName) : list.Count > 0 ? list[0].Fields.Keys.Cast<string>() : new string[0]);
            }
            dataRows = list;
            bound = true;
            BuildVisibleRows();
        }

        /// <summary>AutoGenerateColumns: a text column for each field of the data, when the markup gives none.</summary>
        void AutoColumns(IEnumerable<string> fields)
        {
            foreach (var f in fields) columns.Add(new GridViewDataTextColumn { FieldName = f });
        }

        static string Combine(string a, string b)
        {
            if (string.IsNullOrEmpty(a)) return b ?? "";
            if (string.IsNullOrEmpty(b)) return a;
            return "(" + a + ") AND (" + b + ")";
        }

        object KeyOf(IDictionary fields)
        {
            if (string.IsNullOrEmpty(KeyFieldName)) return null;
            // Only the first name of a semicolon-separated KeyFieldName forms the row key here,
            // while DevExpress builds a composite key from every listed field.
            var k = DataHelper.Field(fields, KeyFieldName.Split(';')[0]);
            return k is DBNull ? null : k;
        }

        /// <summary>The filter row's values as a DataView filter (text: begins with; others: equals).</summary>
        string AutoFilterExpression(DataView dv)
        {
            if (dv == null) return "";
            var parts = new List<string>();
            foreach (var f in autoFilter.Where(p => p.Value.Length > 0))
            {
                var col = dv.Table.Columns[f.Key];
                if (col == null) continue;
                string v = f.Value.Replace("'", "''");
                if (col.DataType == typeof(string)) parts.Add("[" + f.Key + "] LIKE '" + v.Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]") + "*'");
                else if (col.DataType == typeof(DateTime)) { var d = DataHelper.ParseDate(f.Value); if (d != null) parts.Add("[" + f.Key + "] >= #" + ((DateTime)d).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "# AND [" + f.Key + "] < #" + ((DateTime)d).AddDays(1).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "#"); }
                else if (col.DataType == typeof(bool)) parts.Add("[" + f.Key + "] = " + (f.Value == "1" || f.Value.ToLower() == "true" ? "true" : "false"));
                else { try { parts.Add("[" + f.Key + "] = " + DataHelper.ParseNumber(f.Value).ToString(CultureInfo.InvariantCulture)); } catch (FormatException) { parts.Add("1 = 0"); } }
            }
            return string.Join(" AND ", parts);
        }

        bool PassesAutoFilter(GridRow row)
        {
            foreach (var f in autoFilter.Where(p => p.Value.Length > 0))
            {
                var text = DisplayText(row, DataColumns.FirstOrDefault(c => c.FieldName == f.Key));
                if (!text.StartsWith(f.Value, StringComparison.CurrentCultureIgnoreCase)) return false;
            }
            return true;
        }

        /// <summary>Sorts and groups the data rows and lays out the visible rows (group rows and the data rows of expanded groups).</summary>
        void BuildVisibleRows()
        {
            IEnumerable<GridRow> sorted = dataRows;
            var keys = groupFields.ToList();
            if (!string.IsNullOrEmpty(sortField)) keys.Add(sortField);
            if (keys.Count > 0)
            {
                IOrderedEnumerable<GridRow> o = null;
                for (int i = 0; i < keys.Count; i++)
                {
                    string f = keys[i];
                    bool desc = i == keys.Count - 1 && f == sortField && sortDesc;
                    Func<GridRow, object> sel = r => { var v = DataHelper.Field(r.Fields, f); return v is DBNull ? null : v; };
                    o = o == null ? (desc ? sorted.OrderByDescending(sel, ValueComparer.Instance) : sorted.OrderBy(sel, ValueComparer.Instance))
                                  : (desc ? o.ThenByDescending(sel, ValueComparer.Instance) : o.ThenBy(sel, ValueComparer.Instance));
                }
                sorted = o;
            }
            var rows = new List<GridRow>();
            AddLevel(sorted.ToList(), 0, "", rows);
            for (int i = 0; i < rows.Count; i++) rows[i].VisibleIndex = i;
            visibleRows = rows;
            rowCount = rows.Count;
            int pages = PageCount;
            if (pageIndex >= pages) pageIndex = Math.Max(0, pages - 1);
            if (focusedRowIndex >= rows.Count) focusedRowIndex = rows.Count > 0 ? rows.Count - 1 : -2;
            if (SettingsBehavior.AllowFocusedRow && focusedRowIndex == -2 && rows.Count > 0) focusedRowIndex = 0;
        }

        void AddLevel(List<GridRow> rows, int level, string path, List<GridRow> into)
        {
            if (level >= groupFields.Count) { into.AddRange(rows); return; }
            string f = groupFields[level];
            var col = DataColumns.FirstOrDefault(c => c.FieldName == f);
            foreach (var g in rows.GroupBy(r => DataHelper.Text(DataHelper.Field(r.Fields, f))))
            {
                var first = g.First();
                string p = path + "/" + g.Key;
                var fields = new OrderedDictionary(StringComparer.OrdinalIgnoreCase);
                foreach (DictionaryEntry e in first.Fields) fields[e.Key] = e.Value;
                into.Add(new GridRow { IsGroup = true, Level = level, Path = p, GroupColumn = col, Count = g.Count(), Fields = fields });
                if (IsGroupExpanded(p)) AddLevel(g.ToList(), level + 1, p, into);
            }
        }

        bool IsGroupExpanded(string path) { return (groupsExpanded || SettingsBehavior.AutoExpandAllGroups) != groupToggles.Contains(path); }

        sealed class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();
            public int Compare(object a, object b)
            {
                if (a == null) return b == null ? 0 : -1;
                if (b == null) return 1;
                if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
                return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCultureIgnoreCase);
            }
        }

        /// <summary>The rows shown on the current page (from this request's data, or from the state the browser sent back).</summary>
        List<GridRow> PageRows
        {
            get
            {
                if (visibleRows == null) return cache;
                if (SettingsPager.Mode == GridViewPagerMode.ShowAllRecords || SettingsPager.PageSize <= 0) return visibleRows;
                return visibleRows.Skip(pageIndex * SettingsPager.PageSize).Take(SettingsPager.PageSize).ToList();
            }
        }

        GridRow FindRow(int visibleIndex)
        {
            if (visibleIndex < 0) return null;
            if (visibleRows != null) return visibleIndex < visibleRows.Count ? visibleRows[visibleIndex] : null;
            var r = cache.FirstOrDefault(c => c.VisibleIndex == visibleIndex);
            if (r == null && dataSourceId.Length > 0 && Page != null) { PerformSelect(); return FindRow(visibleIndex); }
            return r;
        }

        IEnumerable<GridRow> AllDataRows()
        {
            if (dataRows == null && dataSourceId.Length > 0 && Page != null) PerformSelect();
            return dataRows ?? cache.Where(r => !r.IsGroup);
        }

        GridRow FindRowByKey(object key)
        {
            return AllDataRows().FirstOrDefault(r => DataHelper.SameValue(r.Key, key));
        }

        static object Values(GridRow row, string[] fieldNames)
        {
            if (row == null) return null;
            if (fieldNames.Length == 1) return DataHelper.Field(row.Fields, fieldNames[0]);
            return fieldNames.Select(f => DataHelper.Field(row.Fields, f)).ToArray();
        }
        #endregion

        #region public API
        public int VisibleRowCount { get { return visibleRows != null ? visibleRows.Count : rowCount; } }
        public int PageCount { get { return SettingsPager.Mode == GridViewPagerMode.ShowAllRecords || SettingsPager.PageSize <= 0 ? 1 : Math.Max(1, (VisibleRowCount + SettingsPager.PageSize - 1) / SettingsPager.PageSize); } }
        public int PageIndex { get { return pageIndex; } set { pageIndex = Math.Max(0, value); if (visibleRows != null) CreateRows(false); } }
        public int VisibleStartIndex { get { return SettingsPager.Mode == GridViewPagerMode.ShowAllRecords ? 0 : pageIndex * SettingsPager.PageSize; } }
        public int FocusedRowIndex { get { LoadState(); return Math.Max(-1, focusedRowIndex); } set { focusedRowIndex = value; } }
        public bool IsEditing { get { LoadState(); return editing; } }
        public bool IsNewRowEditing { get { LoadState(); return editing && isNewRow; } }
        public int EditingRowVisibleIndex { get { if (!IsEditing) return -1; if (isNewRow) return int.MinValue + 1; return FindVisibleIndexByKeyValue(editingKey); } }
        public string FilterExpression { get { return filterExpression; } set { filterExpression = value ?? ""; if (bound) bound = false; } }
        public int GroupCount { get { return groupFields.Count; } }

        /// <summary>One field's value (scalar), or object[] for several fields; null for a missing row.</summary>
        public object GetRowValues(int visibleIndex, params string[] fieldNames) { return Values(FindRow(visibleIndex), fieldNames); }
        public object GetRowValuesByKeyValue(object keyValue, params string[] fieldNames) { return Values(FindRowByKey(keyValue), fieldNames); }
        public object GetRowKey(int visibleIndex) { var r = FindRow(visibleIndex); return r == null ? null : r.Key; }
        public object GetDataRow2(int visibleIndex) { var r = FindRow(visibleIndex); return r == null ? null : r.DataItem; }

        public int FindVisibleIndexByKeyValue(object keyValue)
        {
            if (visibleRows == null && dataSourceId.Length > 0 && Page != null && !cache.Any(c => DataHelper.SameValue(c.Key, keyValue))) PerformSelect();
            var rows = visibleRows ?? cache;
            var r = rows.FirstOrDefault(c => !c.IsGroup && DataHelper.SameValue(c.Key, keyValue));
            return r == null ? -1 : r.VisibleIndex;
        }

        /// <summary>The data row of a visible row (a DataRow of the bound table, or one rebuilt from the kept fields).</summary>
        public DataRow GetDataRow(int visibleIndex)
        {
            var r = FindRow(visibleIndex);
            if (r == null) return null;
            var drv = r.DataItem as DataRowView;
            if (drv != null) return drv.Row;
            // When the data item is not a DataRowView, the result is a new one-row DataTable
            // rebuilt from the kept fields. Changes to it reach no data source. DevExpress returns
            // null when the grid is not bound to a DataTable.
            return RowOf(r.Fields).Row;
        }

        static DataRowView RowOf(OrderedDictionary fields)
        {
            var t = new DataTable();
            foreach (DictionaryEntry e in fields) t.Columns.Add((string)e.Key, e.Value == null || e.Value is DBNull ? typeof(object) : e.Value.GetType());
            var row = t.NewRow();
            foreach (DictionaryEntry e in fields) row[(string)e.Key] = e.Value ?? DBNull.Value;
            t.Rows.Add(row);
            return t.DefaultView[0];
        }

        public List<object> GetSelectedFieldValues(params string[] fieldNames)
        {
            return AllDataRows().Where(r => r.Key != null && SelectedKeys.Contains(DataHelper.Text(r.Key))).Select(r => Values(r, fieldNames)).ToList();
        }

        internal void SelectAllRows(bool selected)
        {
            SelectedKeys.Clear();
            if (selected) SelectedKeys.AddRange(AllDataRows().Where(r => r.Key != null).Select(r => DataHelper.Text(r.Key)));
        }

        public int GetRowLevel(int visibleIndex) { var r = FindRow(visibleIndex); return r == null ? -1 : (r.IsGroup ? r.Level : groupFields.Count); }
        public bool IsGroupRow(int visibleIndex) { var r = FindRow(visibleIndex); return r != null && r.IsGroup; }
        public bool IsRowExpanded(int visibleIndex) { var r = FindRow(visibleIndex); return r != null && r.IsGroup && IsGroupExpanded(r.Path); }

        public int GroupBy(GridViewColumn column) { return GroupBy(column, groupFields.Count); }

        public int GroupBy(GridViewColumn column, int value)
        {
            var d = column as GridViewDataColumn;
            if (d == null) return -1;
            groupFields.Remove(d.FieldName);
            if (value >= 0) groupFields.Insert(Math.Min(value, groupFields.Count), d.FieldName);
            Relayout();
            return groupFields.IndexOf(d.FieldName);
        }

        public void UnGroup(GridViewColumn column) { GroupBy(column, -1); }
        public void ClearSort() { sortField = null; Relayout(); }
        /// <summary>
        /// A single sort field is kept, so sorting by one column replaces any earlier sort.
        /// DevExpress can sort by several columns at once.
        /// </summary>
        public void SortBy(GridViewColumn column, ColumnSortOrder order) { var d = column as GridViewDataColumn; sortField = order == ColumnSortOrder.None || d == null ? null : d.FieldName; sortDesc = order == ColumnSortOrder.Descending; Relayout(); }
        public void ExpandAll() { groupsExpanded = true; groupToggles.Clear(); Relayout(); }
        public void CollapseAll() { groupsExpanded = false; groupToggles.Clear(); Relayout(); }
        public void ExpandRow(int visibleIndex) { SetGroupExpanded(visibleIndex, true); }
        public void CollapseRow(int visibleIndex) { SetGroupExpanded(visibleIndex, false); }

        void SetGroupExpanded(int visibleIndex, bool expanded)
        {
            var r = FindRow(visibleIndex);
            if (r == null) return;
            // Here a data row's index expands or collapses its detail row. DevExpress's ExpandRow
            // and CollapseRow act only on group rows, and detail rows go through DetailRows.
            if (!r.IsGroup) { SetDetailExpanded(visibleIndex, expanded); return; }
            if (IsGroupExpanded(r.Path) != expanded) { if (groupToggles.Contains(r.Path)) groupToggles.Remove(r.Path); else groupToggles.Add(r.Path); }
            Relayout();
        }

        internal void SetDetailExpanded(int visibleIndex, bool expanded)
        {
            var key = GetRowKey(visibleIndex);
            if (key == null) return;
            string k = DataHelper.Text(key);
            if (expanded == ExpandedDetailKeys.Contains(k)) return;
            if (expanded) { if (SettingsDetail.AllowOnlyOneMasterRowExpanded) ExpandedDetailKeys.Clear(); ExpandedDetailKeys.Add(k); }
            else ExpandedDetailKeys.Remove(k);
            if (DetailRowExpandedChanged != null) DetailRowExpandedChanged(this, new ASPxGridViewDetailRowEventArgs(visibleIndex, expanded));
            Relayout();
        }

        void Relayout()
        {
            if (dataRows != null) { BuildVisibleRows(); CreateRows(false); }
        }

        /// <summary>The key of the master row when this grid sits in another grid's detail row.</summary>
        public object GetMasterRowKeyValue()
        {
            for (Control c = NamingContainer; c != null; c = c.NamingContainer)
            {
                var d = c as GridViewDetailRowTemplateContainer;
                if (d != null) return d.KeyValue;
            }
            return null;
        }

        public object GetMasterRowFieldValues(params string[] fieldNames)
        {
            for (Control c = NamingContainer; c != null; c = c.NamingContainer)
            {
                var d = c as GridViewDetailRowTemplateContainer;
                if (d != null) return d.Grid.GetRowValuesByKeyValue(d.KeyValue, fieldNames);
            }
            return null;
        }

        public object GetTotalSummaryValue(ASPxSummaryItem item)
        {
            if (item == null) return null;
            var rows = AllDataRows().ToList();
            var values = rows.Select(r => DataHelper.Field(r.Fields, item.FieldName)).Where(v => v != null && !(v is DBNull)).ToList();
            switch (item.SummaryType)
            {
                case SummaryItemType.Count: return rows.Count;
                case SummaryItemType.Sum: return values.Sum(v => Convert.ToDecimal(v));
                case SummaryItemType.Min: return values.OrderBy(v => v, ValueComparer.Instance).FirstOrDefault();
                case SummaryItemType.Max: return values.OrderBy(v => v, ValueComparer.Instance).LastOrDefault();
                case SummaryItemType.Average: return values.Count == 0 ? null : (object)values.Average(v => Convert.ToDecimal(v));
                case SummaryItemType.Custom:
                    var e = new CustomSummaryEventArgs { Item = item, SummaryProcess = CustomSummaryProcess.Start };
                    if (CustomSummaryCalculate == null) return null;
                    CustomSummaryCalculate(this, e);
                    e.SummaryProcess = CustomSummaryProcess.Calculate;
                    // Calculate runs only over the non-null values, and RowHandle is the position
                    // in that list rather than a row's handle. DevExpress raises Calculate once
                    // for each data row, with that row's handle.
                    for (int i = 0; i < values.Count && !e.TotalValueReady; i++) { e.FieldValue = values[i]; e.RowHandle = i; CustomSummaryCalculate(this, e); }
                    e.SummaryProcess = CustomSummaryProcess.Finalize;
                    CustomSummaryCalculate(this, e);
                    return e.TotalValue;
            }
            return null;
        }

        public Control FindEditFormTemplateControl(string id)
        {
            EnsureChildControls();
            if (editing && editForm == null) CreateRows(false); // InitNewRow/StartRowEditing handlers look for the form before it is laid out
            return editForm == null ? null : editForm.FindControl(id);
        }

        public Control FindDetailRowTemplateControl(int visibleIndex, string id)
        {
            EnsureChildControls();
            GridViewDetailRowTemplateContainer c;
            return details.TryGetValue(visibleIndex, out c) ? c.FindControl(id) : null;
        }

        public Control FindRowCellTemplateControl(int visibleIndex, GridViewDataColumn column, string id)
        {
            EnsureChildControls();
            GridViewDataItemTemplateContainer c;
            if (column == null) return cells.Where(p => p.Key.StartsWith(visibleIndex + ":")).Select(p => p.Value.FindControl(id)).FirstOrDefault(x => x != null);
            return cells.TryGetValue(visibleIndex + ":" + AllColumns.IndexOf(column), out c) ? c.FindControl(id) : null;
        }

        public Control FindRowCellTemplateControlByKey(object key, GridViewDataColumn column, string id)
        {
            return FindRowCellTemplateControl(FindVisibleIndexByKeyValue(key), column, id);
        }

        public Control FindHeaderTemplateControl(GridViewColumn column, string id)
        {
            EnsureChildControls();
            GridViewHeaderTemplateContainer c;
            return headers.TryGetValue(column, out c) ? c.FindControl(id) : null;
        }

        /// <summary>
        /// The column argument is ignored, and the control is looked up in the whole edit form.
        /// DevExpress looks in that column's edit cell template.
        /// </summary>
        public Control FindEditRowCellTemplateControl(GridViewDataColumn column, string id) { return FindEditFormTemplateControl(id); }

        /// <summary>Puts the row in edit mode, focused, then raises StartRowEditing (whose handler finds the grid so) and lays out its edit form.</summary>
        public void StartEdit(int visibleIndex)
        {
            var key = GetRowKey(visibleIndex);
            bool wasEditing = editing, wasNew = isNewRow; object wasKey = editingKey; int wasFocused = focusedRowIndex;
            editing = true; isNewRow = false; editingKey = key; errorText = null; editValues = null; columnErrors = null;
            if (SettingsBehavior.AllowFocusedRow) focusedRowIndex = visibleIndex;
            var e = new ASPxStartRowEditingEventArgs(key);
            if (StartRowEditing != null) StartRowEditing(this, e);
            if (e.Cancel) { editing = wasEditing; isNewRow = wasNew; editingKey = wasKey; focusedRowIndex = wasFocused; return; }
            CreateRows(false);
        }

        public void AddNewRow()
        {
            editing = true; isNewRow = true; editingKey = null; errorText = null;
            var e = new ASPxDataInitNewRowEventArgs();
            if (InitNewRow != null) InitNewRow(this, e);
            editValues = e.NewValues;
            CreateRows(false);
        }

        public void CancelEdit()
        {
            if (editing && CancelRowEditing != null) CancelRowEditing(this, new ASPxStartRowEditingEventArgs(editingKey));
            editing = false; isNewRow = false; editingKey = null; errorText = null; editValues = null;
            CreateRows(false);
        }

        /// <summary>Validates the edit form (its editors' rules, then RowValidating); true when there were no errors.</summary>
        public bool DoRowValidation()
        {
            var e = new ASPxDataValidationEventArgs(isNewRow, EditingRowVisibleIndex);
            FillValues(e.Keys, e.OldValues, e.NewValues);
            foreach (var p in editors)
            {
                var edit = p.Value as ASPxEdit;
                if (edit == null) continue;
                edit.Validate(); // the column's RequiredField, which the editor carries
                if (!edit.IsValid) e.Errors[p.Key] = edit.ErrorText;
            }
            if (RowValidating != null) RowValidating(this, e);
            columnErrors = e.Errors;
            errorText = e.RowError;
            if (string.IsNullOrEmpty(errorText) && e.Errors.Count > 0) errorText = string.Join("; ", e.Errors.Values);
            return !e.HasErrors;
        }

        /// <summary>Saves the edit form through the data source (Insert or Update), raising the Row* events.</summary>
        public void UpdateEdit()
        {
            if (!editing) return;
            try
            {
                if (!DoRowValidation()) { CreateRows(false); return; } // shows the validation errors
                var view = DataHelper.GetView(this, dataSourceId, DataMember);
                if (isNewRow)
                {
                    var e = new ASPxDataInsertingEventArgs();
                    FillValues(null, null, e.NewValues);
                    if (RowInserting != null) RowInserting(this, e);
                    if (e.Cancel) return;
                    if (view == null) throw new NotSupportedException("The grid has no data source control to insert into.");
                    view.Insert(e.NewValues, (n, ex) => Done(new ASPxDataInsertedEventArgs(n, ex) { NewValues = e.NewValues }, a => { if (RowInserted != null) RowInserted(this, a); }));
                }
                else
                {
                    var e = new ASPxDataUpdatingEventArgs();
                    FillValues(e.Keys, e.OldValues, e.NewValues);
                    if (RowUpdating != null) RowUpdating(this, e);
                    if (e.Cancel) return;
                    if (view == null) throw new NotSupportedException("The grid has no data source control to update.");
                    view.Update(e.Keys, e.NewValues, e.OldValues, (n, ex) => Done(new ASPxDataUpdatedEventArgs(n, ex) { Keys = e.Keys, NewValues = e.NewValues, OldValues = e.OldValues }, a => { if (RowUpdated != null) RowUpdated(this, a); }));
                }
                if (errorText == null) { editing = false; isNewRow = false; editingKey = null; editValues = null; Rebind(); }
                else CreateRows(false); // shows the data source's error under the edit form
            }
            catch (Exception ex) { ShowError(ex); CreateRows(false); }
        }

        bool Done<T>(T e, Action<T> raise) where T : ASPxDataBaseUpdatedEventArgs
        {
            raise(e);
            if (e.Exception != null && !e.ExceptionHandled) ShowError(e.Exception);
            return true;
        }

        void ShowError(Exception ex)
        {
            while ((ex is System.Reflection.TargetInvocationException || ex is HttpUnhandledException) && ex.InnerException != null) ex = ex.InnerException;
            var e = new ASPxGridViewCustomErrorTextEventArgs(ex, ex.Message);
            if (CustomErrorText != null) CustomErrorText(this, e);
            errorText = e.ErrorText;
        }

        /// <summary>Deletes a row through the data source, raising RowDeleting/RowDeleted.</summary>
        public void DeleteRow(int visibleIndex)
        {
            var row = FindRow(visibleIndex);
            if (row == null || row.IsGroup) return;
            try
            {
                var e = new ASPxDataDeletingEventArgs();
                if (!string.IsNullOrEmpty(KeyFieldName)) e.Keys[KeyFieldName] = row.Key;
                foreach (var c in DataColumns.Where(c => !string.IsNullOrEmpty(c.FieldName) && !c.IsUnbound)) e.Values[c.FieldName] = Db(DataHelper.Field(row.Fields, c.FieldName));
                if (RowDeleting != null) RowDeleting(this, e);
                if (e.Cancel) return;
                var view = DataHelper.GetView(this, dataSourceId, DataMember);
                if (view == null) throw new NotSupportedException("The grid has no data source control to delete from.");
                view.Delete(e.Keys, e.Values, (n, ex) => Done(new ASPxDataDeletedEventArgs(n, ex) { Keys = e.Keys, Values = e.Values }, a => { if (RowDeleted != null) RowDeleted(this, a); }));
                Rebind();
            }
            catch (Exception ex) { ShowError(ex); CreateRows(false); }
        }

        static object Db(object v) { return v is DBNull ? null : v; }

        /// <summary>Keys, old values (the row) and new values (the editors, or the EditForm template's Bind() fields).</summary>
        void FillValues(IDictionary keys, IDictionary oldValues, IDictionary newValues)
        {
            EnsureChildControls();
            var row = isNewRow ? null : FindRowByKey(editingKey);
            if (keys != null && !string.IsNullOrEmpty(KeyFieldName)) keys[KeyFieldName] = editingKey;
            if (row != null && (editForm == null || !DataHelper.SameValue(editForm.KeyValue, editingKey)))
            {
                // the row's edit form is not laid out yet (StartRowEditing): its editors would show the row's values
                foreach (var c in DataColumns.Where(c => !c.IsUnbound && !string.IsNullOrEmpty(c.FieldName))) newValues[c.FieldName] = Db(DataHelper.Field(row.Fields, c.FieldName));
                return;
            }
            foreach (var p in editors)
            {
                var edit = p.Value as ASPxEdit;
                if (edit == null || p.Key.ReadOnly) continue;
                // an editor made read-only or disabled (which the browser does not post) keeps the row's value
                object v = row != null && (edit.ReadOnly || !edit.ClientEnabled || !edit.Enabled) ? Db(DataHelper.Field(row.Fields, p.Key.FieldName)) : edit.Value;
                if (ParseValue != null) { var a = new ASPxParseValueEventArgs(p.Key.FieldName, v); ParseValue(this, a); v = a.Value; }
                newValues[p.Key.FieldName] = v;
            }
            if (row != null) // read-only columns send the row's values back
                foreach (var c in DataColumns.Where(c => c.ReadOnly && !c.IsUnbound && !string.IsNullOrEmpty(c.FieldName))) newValues[c.FieldName] = Db(DataHelper.Field(row.Fields, c.FieldName));
            var bindable = Templates.EditForm as IBindableTemplate;
            if (bindable != null && editForm != null)
                foreach (DictionaryEntry e in bindable.ExtractValues(editForm)) newValues[e.Key] = e.Value is string && ((string)e.Value).Length == 0 ? null : e.Value;
            if (oldValues != null && row != null)
                foreach (DictionaryEntry e in row.Fields) if (newValues.Contains(e.Key) || keys == null) oldValues[e.Key] = Db(e.Value);
        }

        void Rebind()
        {
            if (dataSourceId.Length > 0) DataBind();
            else CreateRows(false);
        }
        #endregion

        #region commands
        internal string CommandScript(string argument)
        {
            return "dx.cmd(" + Js(ClientID) + "," + Js(argument) + ")";
        }

        internal string CommandText(string command)
        {
            var cmd = AllColumns.OfType<GridViewCommandColumn>().FirstOrDefault();
            switch (command)
            {
                case "UPDATE": return HttpUtility.HtmlEncode(SettingsText.CommandUpdate ?? (cmd != null ? cmd.UpdateButton.Text : "Сохранить"));
                case "CANCEL": return HttpUtility.HtmlEncode(SettingsText.CommandCancel ?? (cmd != null ? cmd.CancelButton.Text : "Отмена"));
            }
            return command;
        }

        /// <summary>A command posted back; the edit commands, which DevExpress runs as callbacks, also raise BeforeGetCallbackResult.</summary>
        public void RaisePostBackEvent(string eventArgument)
        {
            string name = Execute(eventArgument);
            if ((name == "STARTEDIT" || name == "ADDNEWROW") && BeforeGetCallbackResult != null) BeforeGetCallbackResult(this, EventArgs.Empty);
        }

        /// <summary>Runs a command sent by the browser ("PAGE|2", "STARTEDIT|5", "UPDATE", "CUSTOMCALLBACK|arg"...); returns its callback name.</summary>
        string Execute(string argument)
        {
            LoadState();
            argument = argument ?? "";
            int bar = argument.IndexOf('|');
            string cmd = bar < 0 ? argument : argument.Substring(0, bar), arg = bar < 0 ? "" : argument.Substring(bar + 1);
            int n; int.TryParse(arg, out n);
            switch (cmd)
            {
                case "PAGE":
                    pageIndex = arg == "ALL" ? 0 : n;
                    if (arg == "ALL") SettingsPager.Mode = GridViewPagerMode.ShowAllRecords;
                    if (SettingsBehavior.AllowFocusedRow) focusedRowIndex = VisibleStartIndex;
                    if (PageIndexChanged != null) PageIndexChanged(this, EventArgs.Empty);
                    Relayout(); CreateRows(false);
                    return "PAGERONCLICK";
                case "SORT":
                    var col = AllColumns[n] as GridViewDataColumn;
                    if (col != null) { sortDesc = sortField == col.FieldName && !sortDesc; sortField = col.FieldName; }
                    Relayout(); return "SORT";
                case "GROUP": SetGroupExpanded(n, !IsRowExpanded(n)); return "EXPANDROW";
                case "DETAIL": SetDetailExpanded(n, !DetailRows.IsVisible(n)); return "SHOWDETAILROW";
                case "FOCUS":
                    focusedRowIndex = n;
                    if (FocusedRowChanged != null) FocusedRowChanged(this, EventArgs.Empty);
                    CreateRows(false);
                    return "FOCUSEDROW";
                case "SELECT":
                    if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
                    return "SELECTROWS";
                case "STARTEDIT": StartEdit(n); return "STARTEDIT";
                case "ADDNEW": AddNewRow(); return "ADDNEWROW";
                case "UPDATE": UpdateEdit(); return "UPDATEEDIT";
                case "CANCEL": CancelEdit(); return "CANCELEDIT";
                case "DELETE": DeleteRow(n); return "DELETEROW";
                case "CUSTOMBUTTON":
                    var parts = arg.Split('|');
                    if (CustomButtonCallback != null) CustomButtonCallback(this, new ASPxGridViewCustomButtonCallbackEventArgs(parts[0], int.Parse(parts[1])));
                    return "CUSTOMBUTTON";
                case "APPLYFILTER":
                    foreach (var c in DataColumns.Where(c => !string.IsNullOrEmpty(c.FieldName)))
                    {
                        var v = Page.Request.Form[UniqueID + "$F" + AllColumns.IndexOf(c)];
                        if (v != null) autoFilter[c.FieldName] = v.Trim();
                    }
                    pageIndex = 0; bound = false;
                    if (dataSourceId.Length > 0) DataBind();
                    return "APPLYFILTER";
                case "CUSTOMCALLBACK":
                    if (CustomCallback != null) CustomCallback(this, new ASPxGridViewCustomCallbackEventArgs(arg));
                    return "CUSTOMCALLBACK";
            }
            return cmd;
        }

        protected override string OnCallback(string argument)
        {
            string name = Execute(argument);
            // The argument list passed here is always empty, whereas DevExpress passes the
            // arguments of the command that ran.
            if (AfterPerformCallback != null) AfterPerformCallback(this, new ASPxGridViewAfterPerformCallbackEventArgs(name, new string[0]));
            if (BeforeGetCallbackResult != null) BeforeGetCallbackResult(this, EventArgs.Empty);
            return RenderToString();
        }

        protected override void PrepareForCallbackRender()
        {
            if (!bound && (dataSourceId.Length > 0 || dataSource != null)) DataBind(); // e.g. a custom callback set FilterExpression
        }
        #endregion

        #region child controls
        protected override void CreateChildControls() { CreateRows(false); }

        protected override void OnPreRender(EventArgs e)
        {
            if (!bound && dataSourceId.Length > 0) DataBind();
            else EnsureChildControls();
            // the paging or the filter row changed after the rows were laid out (e.g. PageSize set on Load, ShowFilterRow set by a click)
            if (!PageRows.SequenceEqual(laidOut) || Settings.ShowFilterRow != table.Rows.Cast<TableRow>().Any(r => r.CssClass == "dxgvFilterRow")) CreateRows(false);
            base.OnPreRender(e);
        }

        /// <summary>Builds the table of the current page as child controls, keeping the edit form and the template containers
        /// of rows that stay (so their posted values survive a rebind).</summary>
        void CreateRows(bool dataBinding)
        {
            LoadState();
            ChildControlsCreated = true;
            var oldEdit = editForm;
            var oldDetails = details.Values.ToList();
            var oldCells = cells.Values.ToList();
            Controls.Clear();
            details.Clear(); cells.Clear(); headers.Clear();
            editForm = null;
            table = new Table { ID = "DXMainTable", CellSpacing = 0, CellPadding = 3, GridLines = System.Web.UI.WebControls.GridLines.Both, Width = Unit.Percentage(100) };
            table.CssClass = "dxgvTable";
            Controls.Add(table);
            var cols = VisibleColumns;
            int span = Math.Max(1, cols.Count + (SettingsDetail.ShowDetailRow ? 1 : 0) + groupFields.Count);

            if (Settings.ShowColumnHeaders) table.Rows.Add(HeaderRow(cols));
            if (Settings.ShowFilterRow) table.Rows.Add(FilterRow(cols));
            if (editing && isNewRow) AddEditForm(table, -1, null, span, oldEdit);

            var rows = laidOut = PageRows;
            if (rows.Count == 0)
            {
                var tr = new TableRow { CssClass = "dxgvEmptyDataRow" };
                tr.Cells.Add(new TableCell { ColumnSpan = span, Text = HttpUtility.HtmlEncode(SettingsText.EmptyDataRow ?? "Нет данных для отображения") });
                table.Rows.Add(tr);
            }
            foreach (var row in rows)
            {
                if (row.IsGroup) { table.Rows.Add(GroupRow(row, span)); continue; }
                bool isEditRow = editing && !isNewRow && DataHelper.SameValue(row.Key, editingKey);
                // Only EditFormAndDisplayRow is told apart. Inline and PopupEditForm both get an
                // edit form row in place of the data row, unlike DevExpress, which edits inline in
                // the row's cells or in a popup window.
                if (!isEditRow || SettingsEditing.Mode == GridViewEditingMode.EditFormAndDisplayRow)
                    table.Rows.Add(DataRow(row, cols, oldCells, dataBinding));
                if (isEditRow) AddEditForm(table, row.VisibleIndex, row, span, oldEdit);
                if (row.Key != null && ExpandedDetailKeys.Contains(DataHelper.Text(row.Key)) && Templates.DetailRow != null)
                {
                    var old = oldDetails.FirstOrDefault(d => DataHelper.SameValue(d.KeyValue, row.Key));
                    var c = old ?? new GridViewDetailRowTemplateContainer(this, row.VisibleIndex, row.Key, ItemOf(row)) { ID = "DXDR" + row.VisibleIndex };
                    if (old == null) { Templates.DetailRow.InstantiateIn(c); c.EnableViewState = false; }
                    details[row.VisibleIndex] = c;
                    var tr = new TableRow { CssClass = "dxgvDetailRow" };
                    var td = new TableCell { ColumnSpan = span };
                    td.Controls.Add(c);
                    tr.Cells.Add(td);
                    table.Rows.Add(tr);
                    if (old == null || dataBinding) { c.Page = Page; c.DataBind(); } // a rebind of the master refreshes its open detail rows
                }
            }
            if (Settings.ShowFooter && totalSummary.Count > 0) table.Rows.Add(FooterRow(cols));
        }

        object ItemOf(GridRow row) { return row.DataItem ?? RowOf(row.Fields); }

        /// <summary>The data item of a new row's edit form: every data column (null), with the InitNewRow values, so that Bind() in the template finds its fields.</summary>
        object NewRowItem()
        {
            var fields = new OrderedDictionary(StringComparer.OrdinalIgnoreCase);
            foreach (var c in DataColumns.Where(c => !string.IsNullOrEmpty(c.FieldName))) fields[c.FieldName] = DBNull.Value;
            if (editValues != null) foreach (DictionaryEntry e in editValues) fields[e.Key] = e.Value ?? DBNull.Value;
            return RowOf(fields);
        }

        TableRow HeaderRow(List<GridViewColumn> cols)
        {
            var tr = new TableRow { TableSection = TableRowSection.TableHeader, CssClass = "dxgvHeader" };
            for (int i = 0; i < groupFields.Count; i++) tr.Cells.Add(new TableHeaderCell());
            if (SettingsDetail.ShowDetailRow) tr.Cells.Add(new TableHeaderCell());
            foreach (var c in cols)
            {
                var th = new TableHeaderCell();
                if (!c.Width.IsEmpty) th.Width = c.Width;
                if (c.HeaderTemplate != null)
                {
                    var hc = new GridViewHeaderTemplateContainer(this, c) { ID = "DXH" + AllColumns.IndexOf(c) };
                    c.HeaderTemplate.InstantiateIn(hc);
                    headers[c] = hc;
                    th.Controls.Add(hc);
                    hc.Page = Page; hc.DataBind();
                }
                else
                {
                    var d = c as GridViewDataColumn;
                    string text = HttpUtility.HtmlEncode(c.DisplayName);
                    var cmd = c as GridViewCommandColumn;
                    if (cmd != null && cmd.NewButton.Visible) text = Link(cmd.NewButton.Text, "ADDNEW");
                    else if (cmd != null && cmd.ShowSelectCheckbox && SettingsBehavior.AllowMultiSelection && !SettingsBehavior.AllowSelectSingleRowOnly)
                        text = "<input type=\"checkbox\" onclick=\"dx.selectAll(" + HttpUtility.HtmlAttributeEncode(Js(ClientID)) + ",this.checked)\"/>";
                    else if (d != null && SettingsBehavior.AllowSort && d.Settings.AllowSort != Utils.DefaultBoolean.False && !string.IsNullOrEmpty(d.FieldName))
                        text = Link(c.DisplayName, "SORT|" + AllColumns.IndexOf(c)) + (sortField == d.FieldName ? (sortDesc ? " \u25bc" : " \u25b2") : "");
                    th.Text = text;
                }
                tr.Cells.Add(th);
            }
            return tr;
        }

        TableRow FilterRow(List<GridViewColumn> cols)
        {
            var tr = new TableRow { CssClass = "dxgvFilterRow" };
            for (int i = 0; i < groupFields.Count + (SettingsDetail.ShowDetailRow ? 1 : 0); i++) tr.Cells.Add(new TableCell());
            foreach (var c in cols)
            {
                var td = new TableCell();
                var d = c as GridViewDataColumn;
                if (d != null && !string.IsNullOrEmpty(d.FieldName) && d.Settings.AllowAutoFilter != Utils.DefaultBoolean.False)
                {
                    string v; autoFilter.TryGetValue(d.FieldName, out v);
                    var ce = new ASPxGridViewEditorCreateEventArgs(d, -1, d.PropertiesEdit, null, v);
                    if (AutoFilterCellEditorCreate != null) AutoFilterCellEditorCreate(this, ce);
                    // Only drop-down editor properties get a real editor in the filter row; every
                    // other column gets a plain text input. DevExpress creates the filter cell
                    // editor that fits each column's type, such as a date edit or a check box.
                    if (ce.EditorProperties is DropDownEditProperties)
                    {
                        var editor = FilterEditor(d, ce.EditorProperties, v);
                        td.Controls.Add(editor);
                        if (editor is ASPxComboBox) td.Attributes["onchange"] = CommandScript("APPLYFILTER");
                    }
                    else td.Text = "<input type=\"text\" style=\"width:95%\" name=\"" + UniqueID + "$F" + AllColumns.IndexOf(c) + "\" value=\"" + HttpUtility.HtmlAttributeEncode(v ?? "")
                        + "\" onkeydown=\"if(event.keyCode==13){" + HttpUtility.HtmlAttributeEncode(CommandScript("APPLYFILTER")) + ";return false;}\" onchange=\"" + HttpUtility.HtmlAttributeEncode(CommandScript("APPLYFILTER")) + "\"/>";
                }
                tr.Cells.Add(td);
            }
            return tr;
        }

        /// <summary>A drop-down filter editor: a combo box of the column's items and an empty item (no filter), or a drop-down edit whose
        /// window the page fills (its text is no filter value: it is posted under another name).</summary>
        ASPxEditBase FilterEditor(GridViewDataColumn d, EditPropertiesBase properties, string value)
        {
            var items = properties as ComboBoxProperties;
            if (items != null) items.TextOf(null, this); // binds its items
            var editor = properties.CreateEditor();
            properties.Apply(editor);
            var combo = editor as ASPxComboBox;
            editor.ID = (combo != null ? "F" : "FD") + AllColumns.IndexOf(d);
            if (AutoFilterCellEditorInitialize != null) AutoFilterCellEditorInitialize(this, new ASPxGridViewEditorEventArgs(d, -1, editor, null, value));
            if (combo != null) { combo.DataSourceID = ""; combo.Items.Insert(0, new ListEditItem("", null)); combo.Value = value; }
            return editor;
        }

        TableRow GroupRow(GridRow row, int span)
        {
            var tr = new TableRow { CssClass = "dxgvGroupRow" };
            for (int i = 0; i < row.Level; i++) tr.Cells.Add(new TableCell());
            bool expanded = IsGroupExpanded(row.Path);
            string caption = row.GroupColumn != null ? row.GroupColumn.DisplayName : "";
            var td = new TableCell { ColumnSpan = span - row.Level };
            td.Text = Link(expanded ? "\u25bc" : "\u25ba", "GROUP|" + row.VisibleIndex) + " " + HttpUtility.HtmlEncode(caption + ": " + DisplayText(row, row.GroupColumn) + " (" + row.Count + ")");
            tr.Cells.Add(td);
            return tr;
        }

        TableRow DataRow(GridRow row, List<GridViewColumn> cols, List<GridViewDataItemTemplateContainer> oldCells, bool dataBinding)
        {
            var tr = new TableRow { CssClass = "dxgvDataRow" + (row.VisibleIndex % 2 == 1 && Styles.AlternatingRow.Enabled == Utils.DefaultBoolean.True ? " dxgvAltRow" : "") };
            if (row.VisibleIndex == focusedRowIndex && SettingsBehavior.AllowFocusedRow) tr.CssClass += " dxgvFocusedRow";
            if (row.Key != null && SelectedKeys.Contains(DataHelper.Text(row.Key))) tr.CssClass += " dxgvSelectedRow";
            tr.Attributes["data-vi"] = row.VisibleIndex.ToString();
            tr.Attributes["onclick"] = "dx.rowClick(" + Js(ClientID) + "," + row.VisibleIndex + ",event)";
            for (int i = 0; i < groupFields.Count; i++) tr.Cells.Add(new TableCell());
            if (SettingsDetail.ShowDetailRow)
            {
                var b = new ASPxGridViewDetailRowButtonEventArgs(row.VisibleIndex, row.Key);
                if (DetailRowGetButtonVisibility != null) DetailRowGetButtonVisibility(this, b);
                bool open = row.Key != null && ExpandedDetailKeys.Contains(DataHelper.Text(row.Key));
                tr.Cells.Add(new TableCell { Text = b.ButtonState == GridViewDetailRowButtonState.Hidden || !SettingsDetail.ShowDetailButtons ? "" : Link(open ? "\u2212" : "+", "DETAIL|" + row.VisibleIndex) });
            }
            foreach (var c in cols)
            {
                var td = new TableCell();
                var d = c as GridViewDataColumn;
                var cmd = c as GridViewCommandColumn;
                if (cmd != null)
                {
                    if (cmd.ShowSelectCheckbox && row.Key != null) td.Controls.Add(new SelectBox(this, DataHelper.Text(row.Key)));
                    td.Controls.Add(new LiteralControl(CommandCell(cmd, row)));
                }
                else if (d != null && (d.DataItemTemplate != null || Templates.DataItem != null))
                {
                    string key = row.VisibleIndex + ":" + AllColumns.IndexOf(c);
                    // a rebind rebuilds a cell whose value changed (as DevExpress re-creates it), else the cell keeps its posted values
                    var old = oldCells.FirstOrDefault(x => x.VisibleIndex == row.VisibleIndex && x.Column == d && DataHelper.SameValue(x.KeyValue, row.Key)
                        && (!dataBinding || DataHelper.SameValue(DataHelper.Field(DataHelper.ToFields(x.DataItem), d.FieldName), DataHelper.Field(row.Fields, d.FieldName))));
                    var container = old ?? new GridViewDataItemTemplateContainer(this, row.VisibleIndex, row.Key, ItemOf(row), d) { ID = "DXC" + key.Replace(':', '_') };
                    if (old == null) { (d.DataItemTemplate ?? Templates.DataItem).InstantiateIn(container); container.EnableViewState = false; }
                    cells[key] = container;
                    td.Controls.Add(container);
                    if (old == null) { container.Page = Page; container.DataBind(); }
                }
                else if (d != null)
                {
                    var h = d.PropertiesEdit as HyperLinkProperties;
                    var check = d.PropertiesEdit as CheckBoxProperties;
                    string text = DisplayText(row, d);
                    if (check != null) // a check box, checked for true or ValueChecked
                    {
                        object v = Db(DataHelper.Field(row.Fields, d.FieldName));
                        td.Text = "<span class=\"dxgvCheck\">" + ((v is bool ? (bool)v : v != null && DataHelper.SameValue(v, check.ValueChecked)) ? "\u2611" : "\u2610") + "</span>";
                    }
                    else if (h != null && !string.IsNullOrEmpty(h.NavigateUrlFormatString))
                        td.Text = "<a href=\"" + HttpUtility.HtmlAttributeEncode(ResolveUrl(string.Format(h.NavigateUrlFormatString, Db(DataHelper.Field(row.Fields, d.FieldName))))) + "\"" + (h.Target != null ? " target=\"" + h.Target + "\"" : "") + ">"
                            + HttpUtility.HtmlEncode(h.Text ?? (h.TextField != null ? Convert.ToString(DataHelper.Field(row.Fields, h.TextField)) : text)) + "</a>";
                    else td.Text = d.PropertiesEdit.EncodeHtml ? HttpUtility.HtmlEncode(text) : text;
                }
                tr.Cells.Add(td);
            }
            return tr;
        }

        string CommandCell(GridViewCommandColumn cmd, GridRow row)
        {
            var parts = new List<string>();
            if (cmd.SelectButton.Visible) parts.Add(Link(cmd.SelectButton.Text, "FOCUS|" + row.VisibleIndex));
            if (cmd.EditButton.Visible) parts.Add(Link(SettingsText.CommandEdit ?? cmd.EditButton.Text, "STARTEDIT|" + row.VisibleIndex));
            if (cmd.NewButton.Visible && !Settings.ShowColumnHeaders) parts.Add(Link(SettingsText.CommandNew ?? cmd.NewButton.Text, "ADDNEW"));
            if (cmd.DeleteButton.Visible) parts.Add(Link(SettingsText.CommandDelete ?? cmd.DeleteButton.Text, "DELETE|" + row.VisibleIndex, SettingsBehavior.ConfirmDelete ? SettingsText.ConfirmDelete ?? "Удалить запись?" : null));
            foreach (var b in cmd.CustomButtons)
            {
                var e = new ASPxGridViewCustomButtonEventArgs(b, row.VisibleIndex) { Visible = b.Visible };
                if (CustomButtonInitialize != null) CustomButtonInitialize(this, e);
                if (e.Visible == Utils.DefaultBoolean.False) continue;
                string text = !string.IsNullOrEmpty(b.Image.Url) ? "<img src=\"" + HttpUtility.HtmlAttributeEncode(ResolveUrl(b.Image.Url)) + "\" alt=\"" + HttpUtility.HtmlAttributeEncode(b.Text ?? "") + "\"/>" : HttpUtility.HtmlEncode(b.Text ?? b.ID);
                parts.Add("<a href=\"javascript:void(0)\" onclick=\"dx.customButton(" + HttpUtility.HtmlAttributeEncode(Js(ClientID) + "," + Js(b.ID) + "," + row.VisibleIndex) + ");event.cancelBubble=true;return false\">" + text + "</a>");
            }
            return string.Join(" ", parts);
        }

        /// <summary>A row's selection check box, drawn as the selection stands when the grid renders (a handler may change it after the rows are laid out).</summary>
        sealed class SelectBox : Control
        {
            readonly ASPxGridView grid;
            readonly string key;
            public SelectBox(ASPxGridView grid, string key) { this.grid = grid; this.key = key; }
            protected override void Render(HtmlTextWriter writer)
            {
                writer.Write("<input type=\"checkbox\" value=\"" + HttpUtility.HtmlAttributeEncode(key) + "\"" + (grid.SelectedKeys.Contains(key) ? " checked=\"checked\"" : "")
                    + " onclick=\"dx.selectRow(" + HttpUtility.HtmlAttributeEncode(Js(grid.ClientID)) + ",this);event.cancelBubble=true\"/> ");
            }
        }

        string Link(string text, string command, string confirm = null)
        {
            string script = CommandScript(command);
            if (confirm != null) script = "if(confirm(" + Js(confirm) + "))" + script;
            return "<a href=\"javascript:void(0)\" onclick=\"" + HttpUtility.HtmlAttributeEncode(script) + ";event.cancelBubble=true;return false\">" + HttpUtility.HtmlEncode(text) + "</a>";
        }

        TableRow FooterRow(List<GridViewColumn> cols)
        {
            var tr = new TableRow { TableSection = TableRowSection.TableFooter, CssClass = "dxgvFooter" };
            for (int i = 0; i < groupFields.Count + (SettingsDetail.ShowDetailRow ? 1 : 0); i++) tr.Cells.Add(new TableCell());
            foreach (var c in cols)
            {
                var d = c as GridViewDataColumn;
                var texts = new List<string>();
                foreach (var s in totalSummary.Where(s => s.Visible && d != null && (s.ShowInColumn ?? s.FieldName) == d.FieldName || s.ShowInColumn == c.Name && c.Name != null))
                {
                    var value = GetTotalSummaryValue(s);
                    var e = new ASPxGridViewSummaryDisplayTextEventArgs(s, value, s.Format(value));
                    if (SummaryDisplayText != null) SummaryDisplayText(this, e);
                    texts.Add(HttpUtility.HtmlEncode(e.Text));
                }
                tr.Cells.Add(new TableCell { Text = string.Join("<br/>", texts) });
            }
            return tr;
        }

        /// <summary>The edit form row: the EditForm template, or a table of editors of the visible data columns.</summary>
        void AddEditForm(Table t, int visibleIndex, GridRow row, int span, GridViewEditFormTemplateContainer old)
        {
            var tr = new TableRow { CssClass = "dxgvEditForm" };
            var td = new TableCell { ColumnSpan = span };
            tr.Cells.Add(td);
            t.Rows.Add(tr);
            object key = row == null ? null : row.Key;
            bool reuse = old != null && old.VisibleIndex == visibleIndex && DataHelper.SameValue(old.KeyValue, key);
            editForm = reuse ? old : new GridViewEditFormTemplateContainer(this, visibleIndex, key, row == null ? NewRowItem() : ItemOf(row)) { ID = "DXEditForm" };
            td.Controls.Add(editForm);
            if (!reuse)
            {
                editors.Clear();
                editForm.EnableViewState = false;
                if (Templates.EditForm != null) Templates.EditForm.InstantiateIn(editForm);
                else CreateEditors(editForm, true);
                editForm.Page = Page;
                if (row != null || editValues != null) editForm.DataBind();
                else BindLiterals(editForm); // a new row's form made again keeps what was posted; its markup's <%# %> (Container.UpdateAction...) is evaluated
                if (HtmlEditFormCreated != null) HtmlEditFormCreated(this, new ASPxGridViewEditFormEventArgs(editForm));
            }
            if (!string.IsNullOrEmpty(errorText))
            {
                var err = new TableRow { CssClass = "dxgvEditingErrorRow" };
                err.Cells.Add(new TableCell { ColumnSpan = span, Text = HttpUtility.HtmlEncode(errorText), ForeColor = System.Drawing.Color.Red });
                t.Rows.Add(err);
            }
        }

        static void BindLiterals(Control parent)
        {
            foreach (Control c in parent.Controls)
                if (c is DataBoundLiteralControl) c.DataBind();
                else if (!(c is ASPxGridView)) BindLiterals(c);
        }

        /// <summary>Creates one editor per editable data column (with captions and the Update/Cancel links when withButtons).</summary>
        internal void CreateEditors(Control parent, bool withButtons)
        {
            var row = isNewRow ? null : FindRowByKey(editingKey);
            int vi = row == null ? -1 : row.VisibleIndex;
            var sb = new Table { CssClass = "dxgvEditFormTable" };
            foreach (var c in DataColumns.Where(c => !string.IsNullOrEmpty(c.FieldName) && c.EditFormSettings.Visible != Utils.DefaultBoolean.False
                && (c.Visible || c.EditFormSettings.Visible == Utils.DefaultBoolean.True)))
            {
                var editor = c.PropertiesEdit.CreateEditor();
                c.PropertiesEdit.Apply(editor);
                editor.ID = "DXEditor" + AllColumns.IndexOf(c);
                if (c.ReadOnly) editor.ReadOnly = true;
                object value = row != null ? Db(DataHelper.Field(row.Fields, c.FieldName)) : (editValues != null && editValues.Contains(c.FieldName) ? editValues[c.FieldName] : null);
                var tr = new TableRow();
                tr.Cells.Add(new TableCell { Text = HttpUtility.HtmlEncode((c.EditFormSettings.Caption ?? c.DisplayName) + ":"), CssClass = "dxgvEditFormCaption" });
                var td = new TableCell();
                td.Controls.Add(editor);
                tr.Cells.Add(td);
                sb.Rows.Add(tr);
                editors[c] = editor;
                var edit = editor as ASPxEdit;
                if (edit != null && value != null) edit.Value = value;
                if (CellEditorInitialize != null) CellEditorInitialize(this, new ASPxGridViewEditorEventArgs(c, vi, editor, row == null ? null : row.Key, value));
                if (edit != null && columnErrors != null && columnErrors.ContainsKey(c)) { edit.IsValid = false; edit.ErrorText = columnErrors[c]; }
            }
            parent.Controls.Add(sb);
            if (withButtons)
                parent.Controls.Add(new LiteralControl("<div class=\"dxgvEditFormButtons\">" + "<a href=\"javascript:void(0)\" onclick=\"" + HttpUtility.HtmlAttributeEncode(CommandScript("UPDATE")) + "\">" + CommandText("UPDATE")
                    + "</a> <a href=\"javascript:void(0)\" onclick=\"" + HttpUtility.HtmlAttributeEncode(CommandScript("CANCEL")) + "\">" + CommandText("CANCEL") + "</a></div>"));
        }

        string DisplayText(GridRow row, GridViewDataColumn d)
        {
            if (d == null || row == null) return "";
            object value = DataHelper.Field(row.Fields, d.FieldName);
            var combo = d.PropertiesEdit as ComboBoxProperties;
            string text = combo != null ? combo.TextOf(Db(value), this) : d.PropertiesEdit.FormatValue(value);
            if (CustomColumnDisplayText != null)
            {
                var e = new ASPxGridViewColumnDisplayTextEventArgs(d, row.VisibleIndex, value, row.Fields) { DisplayText = text };
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text ?? "";
        }

        /// <summary>Header captions and the display texts of every data row, for the exporter.</summary>
        internal List<string[]> ExportTable()
        {
            if (dataRows == null) { if (dataSourceId.Length > 0) PerformSelect(); }
            var cols = VisibleColumns.OfType<GridViewDataColumn>().ToList();
            var result = new List<string[]> { cols.Select(c => c.DisplayName).ToArray() };
            foreach (var row in AllDataRows()) result.Add(cols.Select(c => DisplayText(row, c)).ToArray());
            return result;
        }

        internal string DisplayText(int visibleIndex, GridViewDataColumn column) { return DisplayText(FindRow(visibleIndex), column); }
        #endregion

        #region render
        protected override void GetClientProperties(List<string> props)
        {
            props.Add("focused:" + focusedRowIndex);
            props.Add("pageIndex:" + pageIndex);
            props.Add("visibleRowCount:" + VisibleRowCount);
            props.Add("editing:" + (editing ? "true" : "false"));
            props.Add("cb:" + (EnableCallBacks ? "true" : "false"));
            props.Add("focusPost:" + (SettingsBehavior.ProcessFocusedRowChangedOnServer || FocusedRowChanged != null ? "true" : "false"));
            props.Add("selPost:" + (SettingsBehavior.ProcessSelectionChangedOnServer ? "true" : "false"));
            props.Add("allowFocus:" + (SettingsBehavior.AllowFocusedRow ? "true" : "false"));
            props.Add("selectByClick:" + (SettingsBehavior.AllowSelectByRowClick ? "true" : "false"));
            props.Add("single:" + (SettingsBehavior.AllowSelectSingleRowOnly ? "true" : "false"));
            props.Add("keys:" + JsValue(PageRows.Select(r => r.Key == null ? null : DataHelper.Text(r.Key)).ToList()));
            props.Add("start:" + (PageRows.Count > 0 ? PageRows[0].VisibleIndex : 0));
        }

        protected override void Render(HtmlTextWriter writer)
        {
            EnsureChildControls();
            RaiseRowEvents();
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxgvControl" + (string.IsNullOrEmpty(CssClass) ? "" : " " + CssClass));
            if (!Width.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.Width, Width.ToString());
            AddStyleAttributes(writer);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.Write("<input type=\"hidden\" name=\"" + UniqueID + "$ST\" value=\"" + SaveState() + "\"/>");
            writer.Write("<input type=\"hidden\" id=\"" + ClientID + "_FR\" name=\"" + UniqueID + "$FR\" value=\"" + focusedRowIndex + "\"/>");
            writer.Write("<input type=\"hidden\" id=\"" + ClientID + "_SEL\" name=\"" + UniqueID + "$SEL\" value=\"" + HttpUtility.HtmlAttributeEncode(string.Join("\u001f", SelectedKeys)) + "\"/>");
            string title = SettingsText.Title ?? Caption;
            if (!string.IsNullOrEmpty(title) && (Settings.ShowTitlePanel || Caption != null)) writer.Write("<div class=\"dxgvTitlePanel\">" + HttpUtility.HtmlEncode(title) + "</div>");
            if (!Enabled) table.Enabled = false;
            RenderChildren(writer);
            RenderPager(writer);
            RenderClientObject(writer);
            writer.RenderEndTag();
        }

        void RaiseRowEvents()
        {
            if (HtmlRowPrepared == null && HtmlDataCellPrepared == null && HtmlRowCreated == null) return;
            var cols = VisibleColumns;
            int lead = groupFields.Count + (SettingsDetail.ShowDetailRow ? 1 : 0);
            var byIndex = PageRows.ToDictionary(r => r.VisibleIndex);
            foreach (TableRow tr in table.Rows)
            {
                GridViewRowType type;
                GridRow row = null;
                string vi = tr.Attributes["data-vi"];
                if (vi != null) { row = byIndex[int.Parse(vi)]; type = GridViewRowType.Data; }
                else if (tr.CssClass == "dxgvGroupRow") type = GridViewRowType.Group;
                else if (tr.CssClass == "dxgvFooter") type = GridViewRowType.Footer;
                else if (tr.CssClass == "dxgvFilterRow") type = GridViewRowType.Filter;
                else if (tr.CssClass == "dxgvHeader") type = GridViewRowType.Header;
                else if (tr.CssClass == "dxgvEditForm") type = GridViewRowType.EditForm;
                else if (tr.CssClass == "dxgvDetailRow") type = GridViewRowType.Detail;
                else continue;
                var fields = row != null ? row.Fields : null;
                // the row first, then its cells (a row's handler may keep what its cells' handler reads)
                var e = new ASPxGridViewTableRowEventArgs(tr, type, row != null ? row.VisibleIndex : -1, row != null ? row.Key : null, fields);
                // HtmlRowCreated and HtmlRowPrepared are raised together, once per row, just
                // before rendering. In DevExpress, HtmlRowCreated fires when the row's controls
                // are created, and HtmlRowPrepared fires before rendering.
                if (HtmlRowCreated != null) HtmlRowCreated(this, e);
                if (HtmlRowPrepared != null) HtmlRowPrepared(this, e);
                if (type == GridViewRowType.Data && HtmlDataCellPrepared != null)
                    for (int i = 0; i < cols.Count && lead + i < tr.Cells.Count; i++)
                        if (cols[i] is GridViewDataColumn)
                            HtmlDataCellPrepared(this, new ASPxGridViewTableDataCellEventArgs(tr.Cells[lead + i], (GridViewDataColumn)cols[i], row.VisibleIndex, row.Key, fields));
            }
        }

        void RenderPager(HtmlTextWriter writer)
        {
            int pages = PageCount;
            if (SettingsPager.Mode == GridViewPagerMode.ShowAllRecords || !SettingsPager.Visible || (pages <= 1 && !SettingsPager.AlwaysShowPager)) return;
            writer.Write("<div class=\"dxgvPager\">");
            if (pageIndex > 0) writer.Write(Link("\u00ab", "PAGE|" + (pageIndex - 1)) + " ");
            int count = Math.Max(1, SettingsPager.NumericButtonCount);
            int first = Math.Max(0, Math.Min(pageIndex - count / 2, pages - count));
            for (int i = first; i < Math.Min(pages, first + count); i++)
                writer.Write(i == pageIndex ? "<b class=\"dxgvPagerCurrent\">" + (i + 1) + "</b> " : Link((i + 1).ToString(), "PAGE|" + i) + " ");
            if (pageIndex < pages - 1) writer.Write(Link("\u00bb", "PAGE|" + (pageIndex + 1)));
            if (SettingsPager.AllButton.Visible) writer.Write(" " + Link(SettingsPager.AllButton.Text ?? "Все", "PAGE|ALL"));
            writer.Write("</div>");
        }
        #endregion
    }
}
