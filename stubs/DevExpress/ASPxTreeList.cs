// Replacement for DevExpress.Web.ASPxTreeList and DevExpress.Web.ASPxUploadControl (DevExpress ASP.NET 11.2): a tree table from key/parent-key rows, and a file upload.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.Data;

namespace DevExpress.Web.ASPxTreeList
{
    public enum TreeListRowKind { Data, EditForm, Header, Footer, GroupFooter, Preview, Error }

    public class TreeListColumn
    {
        public TreeListColumn() { Visible = true; VisibleIndex = -1; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        /// <summary>
        /// Width, CellStyle and HeaderStyle are read nowhere in this stub, so rendered cells and
        /// headers get none of them, unlike DevExpress, which applies a column's width and styles
        /// to its cells.
        /// </summary>
        public Unit Width { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle CellStyle { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle HeaderStyle { get; } = new AppearanceStyle();
    }

    public class TreeListDataColumn : TreeListColumn
    {
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public bool ReadOnly { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(TreeListDataCellTemplateContainer))]
        public ITemplate DataCellTemplate { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public DevExpress.Web.ASPxEditors.TextBoxProperties PropertiesTextEdit { get; } = new DevExpress.Web.ASPxEditors.TextBoxProperties();
    }

    public class TreeListTextColumn : TreeListDataColumn { }
    public class TreeListDateTimeColumn : TreeListDataColumn { }
    public class TreeListSpinEditColumn : TreeListDataColumn { }
    public class TreeListCheckColumn : TreeListDataColumn { }
    public class TreeListComboBoxColumn : TreeListDataColumn { }
    public class TreeListCommandColumnButton { public bool Visible { get; set; } public string Text { get; set; } }

    public class TreeListCommandColumn : TreeListColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty)] public TreeListCommandColumnButton EditButton { get; } = new TreeListCommandColumnButton { Text = "Изменить" };
        [PersistenceMode(PersistenceMode.InnerProperty)] public TreeListCommandColumnButton NewButton { get; } = new TreeListCommandColumnButton { Text = "Новый" };
        [PersistenceMode(PersistenceMode.InnerProperty)] public TreeListCommandColumnButton DeleteButton { get; } = new TreeListCommandColumnButton { Text = "Удалить" };
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        public TreeListColumn this[string name] { get { return this.FirstOrDefault(c => c.Name == name) ?? this.OfType<TreeListDataColumn>().FirstOrDefault(c => c.FieldName == name) ?? this.FirstOrDefault(c => c.Caption == name); } }
    }

    /// <summary>A node: key, parent, level and the fields of its row.</summary>
    public class TreeListNode
    {
        internal OrderedDictionary Fields;
        internal ASPxTreeList Owner;
        public string Key { get; internal set; }
        public string ParentKey { get; internal set; }
        public int Level { get; internal set; }
        public object DataItem { get; internal set; }
        public bool Expanded { get { return Owner.IsExpanded(Key); } set { Owner.SetExpanded(Key, value); } }
        public bool Focused { get { return Owner.FocusedNode == this; } }
        public TreeListNode ParentNode { get { return Owner.FindNodeByKeyValue(ParentKey); } }
        public bool HasChildren { get { return Owner.Nodes.Any(n => n.ParentKey == Key); } }
        public object GetValue(string fieldName) { return DataHelper.Field(Fields, fieldName); }
        public object this[string fieldName] { get { return GetValue(fieldName); } }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TreeListSettingsBehavior
    {
        public bool AllowFocusedNode { get; set; }
        public bool AutoExpandAllNodes { get; set; }
        /// <summary>
        /// ProcessFocusedNodeChangedOnServer is ignored in this stub: a FOCUS postback always
        /// raises FocusedNodeChanged. AllowSort, AllowDragDrop, ExpandCollapseAction,
        /// FocusNodeOnLoad and ProcessSelectionChangedOnServer are read nowhere. In DevExpress, the
        /// server focus event follows that setting, and AllowSort makes column headers sort the
        /// nodes.
        /// </summary>
        public bool ProcessFocusedNodeChangedOnServer { get; set; }
        public bool AllowSort { get; set; }
        public bool AllowDragDrop { get; set; }
        public bool FocusNodeOnLoad { get; set; }
        public string ExpandCollapseAction { get; set; }
        public bool ProcessSelectionChangedOnServer { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TreeListSettings
    {
        /// <summary>
        /// ShowTreeLines, ShowFooter, ShowPreview, GridLines, ShowRoot and SuppressOuterGridLines
        /// are read nowhere in this stub. The table always gets GridLines.Both and has no footer or
        /// preview rows, whereas DevExpress draws tree lines, a footer and preview rows when these
        /// are set.
        /// </summary>
        public bool ShowTreeLines { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowPreview { get; set; }
        public string GridLines { get; set; }
        public bool ShowRoot { get; set; }
        public bool SuppressOuterGridLines { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TreeListSettingsEditing { public string Mode { get; set; } public bool AllowNodeDragDrop { get; set; } public bool ConfirmDelete { get; set; } }
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TreeListSettingsSelection { public bool Enabled { get; set; } public bool AllowSelectAll { get; set; } public bool Recursive { get; set; } }
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TreeListSettingsPager { public int PageSize { get; set; } public string Mode { get; set; } public bool AlwaysShowPager { get; set; } }
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TreeListSettingsText { public string ConfirmDelete { get; set; } public string CommandUpdate { get; set; } public string CommandCancel { get; set; } }
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TreeListStyles
    {
        /// <summary>
        /// No style here is applied when rendering. Rows only get the fixed classes dxtlNode,
        /// dxtlFocusedNode and dxtlEditForm, while DevExpress applies these styles to the matching
        /// elements.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle Header { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle Node { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle FocusedNode { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle AlternatingNode { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle Cell { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle EditFormDisplayNode { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle EditForm { get; } = new AppearanceStyle();
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TreeListTemplates
    {
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(TreeListEditFormTemplateContainer), BindingDirection.TwoWay)]
        public ITemplate EditForm { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(TreeListDataCellTemplateContainer))]
        public ITemplate DataCell { get; set; }
    }

    [ToolboxItem(false)]
    public class TreeListTemplateContainerBase : Control, INamingContainer, IDataItemContainer
    {
        internal TreeListTemplateContainerBase(ASPxTreeList tree, TreeListNode node) { TreeList = tree; Node = node; }
        public ASPxTreeList TreeList { get; private set; }
        internal TreeListNode Node;
        public string NodeKey { get { return Node == null ? null : Node.Key; } }
        public object DataItem { get { return Node == null ? null : Node.DataItem; } }
        public int Level { get { return Node == null ? 0 : Node.Level; } }
        int IDataItemContainer.DataItemIndex { get { return 0; } }
        int IDataItemContainer.DisplayIndex { get { return 0; } }
        public object GetValue(string fieldName) { return Node == null ? null : Node.GetValue(fieldName); }
    }

    public class TreeListEditFormTemplateContainer : TreeListTemplateContainerBase
    {
        internal TreeListEditFormTemplateContainer(ASPxTreeList t, TreeListNode n) : base(t, n) { }
    }

    public class TreeListDataCellTemplateContainer : TreeListTemplateContainerBase
    {
        internal TreeListDataCellTemplateContainer(ASPxTreeList t, TreeListNode n, TreeListDataColumn c) : base(t, n) { Column = c; }
        public TreeListDataColumn Column { get; private set; }
        public object Value { get { return Column == null ? null : GetValue(Column.FieldName); } }
        public string Text { get { return Convert.ToString(Value); } }
    }

    public class TreeListHtmlRowEventArgs : EventArgs
    {
        readonly TreeListNode node;
        internal TreeListHtmlRowEventArgs(TableRow row, TreeListNode node, TreeListRowKind kind) { Row = row; this.node = node; RowKind = kind; }
        public TableRow Row { get; private set; }
        public TreeListRowKind RowKind { get; private set; }
        public string NodeKey { get { return node == null ? null : node.Key; } }
        public int Level { get { return node == null ? 0 : node.Level; } }
        public object GetValue(string fieldName) { return node == null ? null : node.GetValue(fieldName); }
    }

    public class TreeListHtmlDataCellEventArgs : EventArgs
    {
        readonly TreeListNode node;
        internal TreeListHtmlDataCellEventArgs(TableCell cell, TreeListNode node, TreeListDataColumn column) { Cell = cell; this.node = node; Column = column; }
        public TableCell Cell { get; private set; }
        public TreeListDataColumn Column { get; private set; }
        public string NodeKey { get { return node.Key; } }
        public int Level { get { return node.Level; } }
        public object CellValue { get { return node.GetValue(Column.FieldName); } }
        public object GetValue(string fieldName) { return node.GetValue(fieldName); }
    }

    public class TreeListCustomCallbackEventArgs : EventArgs
    {
        public TreeListCustomCallbackEventArgs(string argument) { Argument = argument; }
        public string Argument { get; private set; }
    }

    public class TreeListNodeEditingEventArgs : CancelEventArgs
    {
        public TreeListNodeEditingEventArgs(string key) { NodeKey = key; }
        public string NodeKey { get; private set; }
    }

    public delegate void TreeListHtmlRowEventHandler(object sender, TreeListHtmlRowEventArgs e);
    public delegate void TreeListHtmlDataCellEventHandler(object sender, TreeListHtmlDataCellEventArgs e);
    public delegate void TreeListCustomCallbackEventHandler(object sender, TreeListCustomCallbackEventArgs e);
    public delegate void TreeListNodeEditingEventHandler(object sender, TreeListNodeEditingEventArgs e);

    /// <summary>A tree table built from rows with KeyFieldName/ParentFieldName. The nodes are kept in view state; commands are postbacks
    /// (StartEdit, StartEditNewNode, DeleteNode, expand, focus), PerformCallback is an ASP.NET callback.</summary>
    [ParseChildren(true), PersistChildren(false)]
    public class ASPxTreeList : ASPxWebControl, IPostBackEventHandler, INamingContainer
    {
        List<TreeListNode> nodes = new List<TreeListNode>();
        List<string> expanded = new List<string>();
        string focusedKey, editingKey, newParentKey;
        bool editing, isNew, expandAll;
        TreeListEditFormTemplateContainer editForm;
        Table table;

        [PersistenceMode(PersistenceMode.InnerProperty)] public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        [PersistenceMode(PersistenceMode.InnerProperty)] public TreeListSettingsBehavior SettingsBehavior { get; } = new TreeListSettingsBehavior();
        [PersistenceMode(PersistenceMode.InnerProperty)] public TreeListSettings Settings { get; } = new TreeListSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)] public TreeListSettingsEditing SettingsEditing { get; } = new TreeListSettingsEditing();
        [PersistenceMode(PersistenceMode.InnerProperty)] public TreeListSettingsSelection SettingsSelection { get; } = new TreeListSettingsSelection();
        [PersistenceMode(PersistenceMode.InnerProperty)] public TreeListSettingsPager SettingsPager { get; } = new TreeListSettingsPager();
        [PersistenceMode(PersistenceMode.InnerProperty)] public TreeListSettingsText SettingsText { get; } = new TreeListSettingsText();
        [PersistenceMode(PersistenceMode.InnerProperty)] public TreeListStyles Styles { get; } = new TreeListStyles();
        [PersistenceMode(PersistenceMode.InnerProperty)] public TreeListTemplates Templates { get; } = new TreeListTemplates();
        [PersistenceMode(PersistenceMode.InnerProperty)] public ClientSideEvents ClientSideEvents { get; } = new ClientSideEvents();
        protected override ClientSideEvents ClientEvents { get { return ClientSideEvents; } }
        protected override string ClientType { get { return "Tree"; } }
        public string KeyFieldName { get; set; }
        public string ParentFieldName { get; set; }
        public string RootValue { get; set; }
        public string DataSourceID { get; set; }
        public string PreviewFieldName { get; set; }
        [Browsable(false)] public object DataSource { get; set; }

        public event TreeListHtmlRowEventHandler HtmlRowPrepared;
        public event TreeListHtmlDataCellEventHandler HtmlDataCellPrepared;
        public event EventHandler FocusedNodeChanged;
        public event EventHandler BeforeGetCallbackResult;
        public event TreeListCustomCallbackEventHandler CustomCallback;
        public event ASPxDataDeletingEventHandler NodeDeleting;
        public event ASPxDataDeletedEventHandler NodeDeleted;
        public event TreeListNodeEditingEventHandler StartNodeEditing;
        public event EventHandler DataBound;

        internal List<TreeListNode> Nodes { get { return nodes; } }
        public bool IsEditing { get { return editing; } }
        public bool IsNewNodeEditing { get { return editing && isNew; } }
        public string EditingNodeKey { get { return editing && !isNew ? editingKey : null; } }
        public string NewNodeParentKey { get { return isNew ? newParentKey : null; } }
        public TreeListNode FocusedNode { get { return FindNodeByKeyValue(focusedKey); } }
        public TreeListNode FindNodeByKeyValue(string key) { return key == null ? null : nodes.FirstOrDefault(n => n.Key == key); }
        public List<TreeListNode> GetVisibleNodes() { return VisibleNodes().ToList(); }

        internal bool IsExpanded(string key) { return expandAll != expanded.Contains(key); }
        internal void SetExpanded(string key, bool value) { if (IsExpanded(key) != value) { if (expanded.Contains(key)) expanded.Remove(key); else expanded.Add(key); } ChildControlsCreated = false; }
        public void ExpandAll() { expandAll = true; expanded.Clear(); ChildControlsCreated = false; }
        public void CollapseAll() { expandAll = false; expanded.Clear(); ChildControlsCreated = false; }

        public override void DataBind()
        {
            base.OnDataBinding(EventArgs.Empty);
            nodes = new List<TreeListNode>();
            var data = DataHelper.Select(this, DataSource, DataSourceID ?? "", null);
            if (data != null)
                foreach (var row in data)
                {
                    var f = DataHelper.ToFields(row);
                    nodes.Add(new TreeListNode { Owner = this, Fields = f, DataItem = row, Key = DataHelper.Text(DataHelper.Field(f, KeyFieldName)), ParentKey = DataHelper.Text(DataHelper.Field(f, ParentFieldName)) });
                }
            foreach (var n in nodes) n.Level = LevelOf(n, 0);
            if (SettingsBehavior.AutoExpandAllNodes) expandAll = true;
            if (SettingsBehavior.AllowFocusedNode && FocusedNode == null) focusedKey = nodes.Count > 0 ? nodes[0].Key : null;
            ChildControlsCreated = false;
            if (DataBound != null) DataBound(this, EventArgs.Empty);
        }

        int LevelOf(TreeListNode n, int depth)
        {
            var p = nodes.FirstOrDefault(x => x.Key == n.ParentKey && x != n);
            return p == null || depth > 100 ? 0 : LevelOf(p, depth + 1) + 1;
        }

        IEnumerable<TreeListNode> VisibleNodes()
        {
            var roots = nodes.Where(n => n.Level == 0);
            return roots.SelectMany(Walk);
        }

        IEnumerable<TreeListNode> Walk(TreeListNode n)
        {
            yield return n;
            if (IsExpanded(n.Key))
                foreach (var c in nodes.Where(c => c.ParentKey == n.Key && c != n).SelectMany(Walk)) yield return c;
        }

        public Control FindEditFormTemplateControl(string id) { EnsureChildControls(); return editForm == null ? null : editForm.FindControl(id); }

        public void StartEdit(string key) { var e = new TreeListNodeEditingEventArgs(key); if (StartNodeEditing != null) StartNodeEditing(this, e); if (e.Cancel) return; editing = true; isNew = false; editingKey = key; ChildControlsCreated = false; }
        public void StartEditNewNode(string parentKey) { editing = true; isNew = true; newParentKey = string.IsNullOrEmpty(parentKey) ? null : parentKey; editingKey = null; ChildControlsCreated = false; }
        public void CancelEdit() { editing = false; isNew = false; editingKey = null; ChildControlsCreated = false; }

        public void DeleteNode(string key)
        {
            var e = new ASPxDataDeletingEventArgs();
            e.Keys[KeyFieldName ?? "Key"] = key;
            if (NodeDeleting != null) NodeDeleting(this, e);
            if (e.Cancel) return;
            var view = DataHelper.GetView(this, DataSourceID, null);
            if (view == null) throw new NotSupportedException("The tree list has no data source control to delete from.");
            view.Delete(e.Keys, e.Values, (n, ex) => { if (NodeDeleted != null) NodeDeleted(this, new ASPxDataDeletedEventArgs(n, ex)); return ex == null; });
            DataBind();
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            int bar = eventArgument.IndexOf('|');
            string cmd = bar < 0 ? eventArgument : eventArgument.Substring(0, bar), arg = bar < 0 ? null : eventArgument.Substring(bar + 1);
            switch (cmd)
            {
                case "STARTEDIT": StartEdit(arg); break;
                case "NEW": StartEditNewNode(arg); break;
                case "DELETE": DeleteNode(arg); break;
                case "CANCEL": CancelEdit(); break;
                case "EXPAND": SetExpanded(arg, !IsExpanded(arg)); break;
                case "FOCUS": focusedKey = arg; ChildControlsCreated = false; if (FocusedNodeChanged != null) FocusedNodeChanged(this, EventArgs.Empty); break;
                case "CUSTOMCALLBACK": if (CustomCallback != null) CustomCallback(this, new TreeListCustomCallbackEventArgs(arg)); break;
            }
            // the edit commands, which DevExpress runs as callbacks, also raise BeforeGetCallbackResult when posted back
            if ((cmd == "STARTEDIT" || cmd == "NEW") && !IsCallback && BeforeGetCallbackResult != null) BeforeGetCallbackResult(this, EventArgs.Empty);
        }

        protected override string OnCallback(string argument)
        {
            RaisePostBackEvent(argument);
            if (BeforeGetCallbackResult != null) BeforeGetCallbackResult(this, EventArgs.Empty);
            return RenderToString();
        }

        protected override object SaveViewState()
        {
            var rows = nodes.Select(n => (object)new object[] { n.Key, n.ParentKey, n.Fields.Keys.Cast<string>().ToArray(), n.Fields.Values.Cast<object>().Select(v => v is DBNull ? null : v).ToArray() }).ToArray();
            return new object[] { base.SaveViewState(), rows, expanded.ToArray(), focusedKey, editingKey, newParentKey, editing, isNew, expandAll };
        }

        protected override void LoadViewState(object savedState)
        {
            var s = (object[])savedState;
            base.LoadViewState(s[0]);
            nodes = new List<TreeListNode>();
            foreach (object[] r in (object[])s[1])
            {
                var f = new OrderedDictionary(StringComparer.OrdinalIgnoreCase);
                var names = (string[])r[2]; var values = (object[])r[3];
                for (int i = 0; i < names.Length; i++) f[names[i]] = values[i] ?? DBNull.Value;
                nodes.Add(new TreeListNode { Owner = this, Key = (string)r[0], ParentKey = (string)r[1], Fields = f });
            }
            foreach (var n in nodes) n.Level = LevelOf(n, 0);
            expanded = ((string[])s[2]).ToList();
            focusedKey = (string)s[3]; editingKey = (string)s[4]; newParentKey = (string)s[5];
            editing = (bool)s[6]; isNew = (bool)s[7]; expandAll = (bool)s[8];
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (nodes.Count == 0 && !string.IsNullOrEmpty(DataSourceID)) DataBind();
            EnsureChildControls();
            base.OnPreRender(e);
        }

        string Cmd(string command) { return "dx.cmd(" + Js(ClientID) + "," + Js(command) + ")"; }

        /// <summary>Builds the table: one row per visible node (data cells or DataCell templates), the edit form under the editing node.</summary>
        protected override void CreateChildControls()
        {
            var oldEdit = editForm;
            Controls.Clear();
            editForm = null;
            table = new Table { ID = "DXTable", CssClass = "dxtlTable", CellPadding = 3, CellSpacing = 0, GridLines = System.Web.UI.WebControls.GridLines.Both, Width = Unit.Percentage(100) };
            Controls.Add(table);
            var cols = Columns.Where(c => c.Visible).Select((c, i) => new { c, i }).OrderBy(x => x.c.VisibleIndex < 0 ? int.MaxValue : x.c.VisibleIndex).ThenBy(x => x.i).Select(x => x.c).ToList();
            if (Settings.ShowColumnHeaders)
            {
                var h = new TableRow { TableSection = TableRowSection.TableHeader };
                foreach (var c in cols) h.Cells.Add(new TableHeaderCell { Text = HttpUtility.HtmlEncode(c.Caption ?? (c as TreeListDataColumn)?.FieldName ?? c.Name) });
                table.Rows.Add(h);
            }
            if (editing && isNew && newParentKey == null) AddEditForm(null, cols.Count, oldEdit);
            foreach (var n in VisibleNodes())
            {
                var tr = new TableRow { CssClass = "dxtlNode" + (n.Key == focusedKey ? " dxtlFocusedNode" : "") };
                tr.Attributes["data-key"] = n.Key;
                if (SettingsBehavior.AllowFocusedNode) tr.Attributes["onclick"] = "if(!dx.inEditor(event))" + Cmd("FOCUS|" + n.Key);
                bool first = true;
                foreach (var c in cols)
                {
                    var td = new TableCell();
                    var d = c as TreeListDataColumn;
                    string prefix = "";
                    if (first)
                    {
                        prefix = "<span style=\"display:inline-block;width:" + (n.Level * 16) + "px\"></span>"
                            + (n.HasChildren ? "<a href=\"javascript:void(0)\" onclick=\"" + HttpUtility.HtmlAttributeEncode(Cmd("EXPAND|" + n.Key)) + ";event.cancelBubble=true;return false\">" + (IsExpanded(n.Key) ? "\u25bc" : "\u25ba") + "</a> " : "<span style=\"display:inline-block;width:1em\"></span> ");
                        first = false;
                    }
                    var template = d == null ? null : d.DataCellTemplate ?? Templates.DataCell;
                    if (template != null)
                    {
                        if (prefix.Length > 0) td.Controls.Add(new LiteralControl(prefix));
                        var container = new TreeListDataCellTemplateContainer(this, n, d) { ID = "DXC" + nodes.IndexOf(n) + "_" + Columns.IndexOf(c), EnableViewState = false };
                        template.InstantiateIn(container);
                        td.Controls.Add(container);
                        container.Page = Page; container.DataBind();
                    }
                    else if (d != null)
                    {
                        var v = n.GetValue(d.FieldName);
                        string text = v == null || v is DBNull ? "" : (!string.IsNullOrEmpty(d.DisplayFormat) ? string.Format("{0:" + d.DisplayFormat + "}", v) : (v is DateTime && ((DateTime)v).TimeOfDay == TimeSpan.Zero ? ((DateTime)v).ToShortDateString() : Convert.ToString(v)));
                        td.Text = prefix + HttpUtility.HtmlEncode(text);
                    }
                    else
                    {
                        var cmd = c as TreeListCommandColumn;
                        var links = new List<string>();
                        if (cmd != null && cmd.EditButton.Visible) links.Add(Link(cmd.EditButton.Text, "STARTEDIT|" + n.Key));
                        if (cmd != null && cmd.NewButton.Visible) links.Add(Link(cmd.NewButton.Text, "NEW|" + n.Key));
                        if (cmd != null && cmd.DeleteButton.Visible) links.Add(Link(cmd.DeleteButton.Text, "DELETE|" + n.Key));
                        td.Text = prefix + string.Join(" ", links);
                    }
                    tr.Cells.Add(td);
                }
                table.Rows.Add(tr);
                if (editing && (!isNew && editingKey == n.Key || isNew && newParentKey == n.Key)) AddEditForm(isNew ? null : n, cols.Count, oldEdit);
            }
            ChildControlsCreated = true;
        }

        string Link(string text, string command) { return "<a href=\"javascript:void(0)\" onclick=\"" + HttpUtility.HtmlAttributeEncode(Cmd(command)) + ";event.cancelBubble=true;return false\">" + HttpUtility.HtmlEncode(text) + "</a>"; }

        void AddEditForm(TreeListNode node, int span, TreeListEditFormTemplateContainer old)
        {
            var tr = new TableRow { CssClass = "dxtlEditForm" };
            var td = new TableCell { ColumnSpan = Math.Max(1, span) };
            bool reuse = old != null && old.NodeKey == (node == null ? null : node.Key); // DataBind makes new nodes: the same node is the same key
            editForm = reuse ? old : new TreeListEditFormTemplateContainer(this, node) { ID = "DXEditForm", EnableViewState = false };
            // in the control tree before binding, so that the template's data sources are found through the naming containers
            tr.Cells.Add(td);
            table.Rows.Add(tr);
            td.Controls.Add(editForm);
            if (!reuse && Templates.EditForm != null) { Templates.EditForm.InstantiateIn(editForm); editForm.Page = Page; editForm.DataBind(); }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            EnsureChildControls();
            foreach (TableRow tr in table.Rows)
            {
                var key = tr.Attributes["data-key"];
                if (key == null) continue;
                var n = FindNodeByKeyValue(key);
                // Only rows carrying a data-key are passed, so the header and edit form rows never
                // raise HtmlRowPrepared, and RowKind is always Data. DevExpress also raises the
                // event for its header and other row kinds.
                if (HtmlRowPrepared != null) HtmlRowPrepared(this, new TreeListHtmlRowEventArgs(tr, n, TreeListRowKind.Data));
                if (HtmlDataCellPrepared != null)
                {
                    var cols = Columns.Where(c => c.Visible).Select((c, i) => new { c, i }).OrderBy(x => x.c.VisibleIndex < 0 ? int.MaxValue : x.c.VisibleIndex).ThenBy(x => x.i).Select(x => x.c).ToList();
                    for (int i = 0; i < cols.Count && i < tr.Cells.Count; i++)
                        if (cols[i] is TreeListDataColumn) HtmlDataCellPrepared(this, new TreeListHtmlDataCellEventArgs(tr.Cells[i], n, (TreeListDataColumn)cols[i]));
                }
            }
            AddAttributesToRender(writer);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            RenderChildren(writer);
            RenderClientObject(writer);
            writer.RenderEndTag();
        }

        protected override void GetClientProperties(List<string> props)
        {
            props.Add("focusedKey:" + Js(focusedKey));
            props.Add("cb:false");
        }
    }
}

namespace DevExpress.Web.ASPxUploadControl
{
    /// <summary>A posted file.</summary>
    public class UploadedFile
    {
        readonly HttpPostedFile file;
        internal UploadedFile(HttpPostedFile file, bool valid) { this.file = file; IsValid = valid; }
        public HttpPostedFile PostedFile { get { return file; } }
        public string FileName { get { return file == null ? "" : Path.GetFileName(file.FileName); } }
        public int ContentLength { get { return file == null ? 0 : file.ContentLength; } }
        public string ContentType { get { return file == null ? "" : file.ContentType; } }
        public Stream FileContent { get { return file == null ? Stream.Null : file.InputStream; } }
        public bool IsValid { get; private set; }

        public byte[] FileBytes
        {
            get
            {
                if (file == null) return new byte[0];
                var s = file.InputStream;
                s.Position = 0;
                var bytes = new byte[file.ContentLength];
                int read = 0;
                while (read < bytes.Length) { int n = s.Read(bytes, read, bytes.Length - read); if (n <= 0) break; read += n; }
                return bytes;
            }
        }

        public void SaveAs(string fileName) { SaveAs(fileName, true); }

        public void SaveAs(string fileName, bool allowOverwrite)
        {
            if (!allowOverwrite && File.Exists(fileName)) throw new IOException("The file '" + fileName + "' already exists.");
            file.SaveAs(fileName);
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UploadControlValidationSettings
    {
        public string[] AllowedFileExtensions { get; set; }
        public int MaxFileSize { get; set; }
        /// <summary>
        /// The error texts and ShowErrors are read nowhere in this stub. A file that fails Valid
        /// only gets IsValid false and shows no message, whereas DevExpress displays these texts
        /// next to the control.
        /// </summary>
        public string MaxFileSizeErrorText { get; set; }
        public string NotAllowedFileExtensionErrorText { get; set; }
        public string GeneralErrorText { get; set; }
        public bool ShowErrors { get; set; }
    }

    public class FileUploadCompleteEventArgs : EventArgs
    {
        public FileUploadCompleteEventArgs(UploadedFile file) { UploadedFile = file; IsValid = file.IsValid; }
        public UploadedFile UploadedFile { get; private set; }
        public string CallbackData { get; set; }
        public string ErrorText { get; set; }
        public bool IsValid { get; set; }
    }

    public class FilesUploadCompleteEventArgs : EventArgs
    {
        public string CallbackData { get; set; }
        public string ErrorText { get; set; }
    }

    public delegate void FileUploadCompleteEventHandler(object sender, FileUploadCompleteEventArgs e);
    public delegate void FilesUploadCompleteEventHandler(object sender, FilesUploadCompleteEventArgs e);

    /// <summary>File inputs; the client Upload() (or the upload button) posts the form with its files itself, as a multipart request outside
    /// any update panel, which raises FileUploadComplete/FilesUploadComplete and answers only their CallbackData/ErrorText to the client
    /// FileUploadComplete/FilesUploadComplete handlers; the page stays as it is.</summary>
    public class ASPxUploadControl : ASPxWebControl, IPostBackEventHandler
    {
        [PersistenceMode(PersistenceMode.InnerProperty)] public UploadControlValidationSettings ValidationSettings { get; } = new UploadControlValidationSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)] public ClientSideEvents ClientSideEvents { get; } = new ClientSideEvents();
        [PersistenceMode(PersistenceMode.InnerProperty)] public ImageProperties BrowseButton { get; } = new ImageProperties();
        protected override ClientSideEvents ClientEvents { get { return ClientSideEvents; } }
        protected override string ClientType { get { return "Upload"; } }
        public int FileInputCount { get; set; } = 1;
        public bool ShowUploadButton { get; set; }
        public bool ShowAddRemoveButtons { get; set; }
        /// <summary>
        /// ShowProgressPanel, ShowAddRemoveButtons, UploadMode, AutoStartUpload and FileUploadMode
        /// are read nowhere here. Render draws only the file inputs and the optional upload link,
        /// so choosing a file never starts an upload by itself, unlike DevExpress with
        /// AutoStartUpload set.
        /// </summary>
        public bool ShowProgressPanel { get; set; }
        public string UploadButtonText { get; set; }
        public string UploadMode { get; set; }
        public bool AutoStartUpload { get; set; }
        public string FileUploadMode { get; set; }
        public event FileUploadCompleteEventHandler FileUploadComplete;
        public event FilesUploadCompleteEventHandler FilesUploadComplete;

        /// <summary>The files posted under this control (empty inputs included, as invalid files).</summary>
        public UploadedFile[] UploadedFiles
        {
            get
            {
                var files = Page.Request.Files;
                var list = new List<UploadedFile>();
                for (int i = 0; i < files.Count; i++)
                    if (files.AllKeys[i] == UniqueID) list.Add(new UploadedFile(files[i], Valid(files[i])));
                if (list.Count == 0) list.Add(new UploadedFile(null, false));
                return list.ToArray();
            }
        }

        public bool IsValid { get { return UploadedFiles.All(f => f.IsValid || f.ContentLength == 0); } }
        public bool HasFile { get { return UploadedFiles.Any(f => f.ContentLength > 0); } }

        bool Valid(HttpPostedFile f)
        {
            if (f == null || f.ContentLength == 0 || string.IsNullOrEmpty(f.FileName)) return false;
            if (ValidationSettings.MaxFileSize > 0 && f.ContentLength > ValidationSettings.MaxFileSize) return false;
            var ext = ValidationSettings.AllowedFileExtensions;
            return ext == null || ext.Length == 0 || ext.Any(x => f.FileName.EndsWith(x, StringComparison.OrdinalIgnoreCase));
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            string resultData = null, resultError = null;
            var files = UploadedFiles;
            foreach (var f in files)
            {
                var e = new FileUploadCompleteEventArgs(f);
                if (FileUploadComplete != null) { FileUploadComplete(this, e); resultData = e.CallbackData; resultError = e.ErrorText; }
            }
            var all = new FilesUploadCompleteEventArgs();
            if (FilesUploadComplete != null) { FilesUploadComplete(this, all); resultData = all.CallbackData ?? resultData; resultError = all.ErrorText ?? resultError; }
            // The upload's own request (dx.js Upload) gets the result only, not the page.
            var response = Page.Response;
            response.Clear();
            response.ContentType = "application/json";
            response.Write("{\"callbackData\":" + Js(resultData ?? "") + ",\"errorText\":" + Js(resultError ?? "") + ",\"isValid\":" + (string.IsNullOrEmpty(resultError) ? "true" : "false") + "}");
            response.End();
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page.Form != null) Page.Form.Enctype = "multipart/form-data";
        }

        protected override void Render(HtmlTextWriter writer)
        {
            AddAttributesToRender(writer);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            for (int i = 0; i < Math.Max(1, FileInputCount); i++)
                writer.Write("<div><input type=\"file\" id=\"" + ClientID + "_I" + i + "\" name=\"" + UniqueID + "\"" + (Enabled ? "" : " disabled=\"disabled\"") + "/></div>");
            if (ShowUploadButton)
                writer.Write("<a href=\"javascript:void(0)\" onclick=\"dx.objs[" + HttpUtility.HtmlAttributeEncode(Js(ClientID)) + "].Upload();return false\">" + HttpUtility.HtmlEncode(UploadButtonText ?? "Загрузить") + "</a>");
            RenderClientObject(writer);
            writer.RenderEndTag();
        }
    }
}
