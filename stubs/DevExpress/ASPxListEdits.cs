// Replacement for the DevExpress.Web.ASPxEditors list editors (DevExpress ASP.NET 11.2): combo box, list box, radio button list with data-bound items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxEditors
{
    /// <summary>An item of a combo box or list box: text, value and the data fields it was bound with.</summary>
    public class ListEditItem
    {
        internal OrderedDictionary Fields;
        internal ListEditItemCollection Owner;

        public ListEditItem() { }
        public ListEditItem(string text) : this(text, text) { }
        public ListEditItem(string text, object value) { Text = text; Value = value; }
        public ListEditItem(string text, object value, string imageUrl) : this(text, value) { ImageUrl = imageUrl; }

        public string Text { get; set; }
        public object Value { get; set; }
        public string ImageUrl { get; set; }
        public bool Selected { get; set; }
        public int Index { get { return Owner == null ? -1 : Owner.IndexOf(this); } }

        /// <summary>A data field of the row the item was bound from (Text/Value for plain items).</summary>
        public object GetValue(string fieldName)
        {
            if (Fields != null && Fields.Contains(fieldName)) return Fields[fieldName];
            if (fieldName == "Text") return Text;
            if (fieldName == "Value") return Value;
            return null;
        }

        public override string ToString() { return Text; }
    }

    /// <summary>The items of a list editor.</summary>
    public class ListEditItemCollection : Collection<ListEditItem>
    {
        public ListEditItem Add(string text) { var i = new ListEditItem(text); Add(i); return i; }
        public ListEditItem Add(string text, object value) { var i = new ListEditItem(text, value); Add(i); return i; }
        public ListEditItem Add(string text, object value, string imageUrl) { var i = new ListEditItem(text, value, imageUrl); Add(i); return i; }

        public void AddRange(IEnumerable items)
        {
            foreach (var o in items)
            {
                var item = o as ListEditItem;
                Add(item ?? new ListEditItem(Convert.ToString(o), o));
            }
        }

        public ListEditItem FindByValue(object value) { int i = IndexOfValue(value); return i < 0 ? null : this[i]; }
        public ListEditItem FindByText(string text) { int i = IndexOfText(text); return i < 0 ? null : this[i]; }

        public int IndexOfValue(object value)
        {
            for (int i = 0; i < Count; i++) if (DataHelper.SameValue(this[i].Value, value)) return i;
            return -1;
        }

        public int IndexOfText(string text)
        {
            for (int i = 0; i < Count; i++) if (this[i].Text == text) return i;
            return -1;
        }

        public void RemoveAt2(int index) { RemoveAt(index); }

        protected override void InsertItem(int index, ListEditItem item) { item.Owner = this; base.InsertItem(index, item); }
        protected override void SetItem(int index, ListEditItem item) { item.Owner = this; base.SetItem(index, item); }
    }

    /// <summary>A column of a multi-column combo box; its field is kept in each item.</summary>
    public class ListBoxColumn
    {
        public ListBoxColumn() { Visible = true; }
        public ListBoxColumn(string fieldName) : this() { FieldName = fieldName; }
        public ListBoxColumn(string fieldName, string caption) : this(fieldName) { Caption = caption; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public string Name { get; set; }
        public Unit Width { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
    }

    public class ListBoxColumnCollection : Collection<ListBoxColumn>
    {
        public ListBoxColumn Add(string fieldName) { var c = new ListBoxColumn(fieldName); Add(c); return c; }
        public ListBoxColumn Add(string fieldName, string caption) { var c = new ListBoxColumn(fieldName, caption); Add(c); return c; }
    }

    /// <summary>The list behaviour shared by combo box and list editors: items, selection, data binding, view state.</summary>
    internal sealed class ListCore
    {
        public readonly ListEditItemCollection Items = new ListEditItemCollection();
        public readonly ListBoxColumnCollection Columns = new ListBoxColumnCollection();
        public string TextField, ValueField, ImageUrlField, TextFormatString, DataSourceID = "", DataMember;
        public object DataSource;
        public Type ValueType;
        public bool Bound;
        // A value set (by Bind/Eval or code) that no item holds yet: it is selected once the items are bound.
        object pending;
        // An index set (in the markup, before its <Items>) that no item has yet: it is selected once the items exist.
        int pendingIndex = -1;

        public int SelectedIndex
        {
            get { for (int i = 0; i < Items.Count; i++) if (Items[i].Selected) return i; return -1; }
            set { for (int i = 0; i < Items.Count; i++) Items[i].Selected = i == value; pending = null; pendingIndex = value < Items.Count ? -1 : value; }
        }

        public ListEditItem SelectedItem
        {
            get { int i = SelectedIndex; return i < 0 ? null : Items[i]; }
            set { SelectedIndex = value == null ? -1 : Items.IndexOf(value); }
        }

        public object Value
        {
            get { var i = SelectedItem; return i == null ? null : i.Value; }
            set { int i = Items.IndexOfValue(Convert(value)); SelectedIndex = i; if (i < 0) pending = value; }
        }

        public object Convert(object value) { return ValueType == null ? value : DataHelper.Convert2(value, ValueType); }

        /// <summary>Gives the items written in the markup values of ValueType, and selects the markup's SelectedIndex among them.</summary>
        public void ConvertItems()
        {
            foreach (var it in Items) it.Value = Convert(it.Value);
            if (pendingIndex >= 0) SelectedIndex = pendingIndex;
        }

        /// <summary>Replaces the items with the rows of the data source, keeping every field of each row.</summary>
        public void Bind(Control owner)
        {
            var data = DataHelper.Select(owner, DataSource, DataSourceID, DataMember);
            if (data == null) return;
            object keep = Value ?? pending;
            Items.Clear();
            foreach (var row in data)
            {
                var fields = DataHelper.ToFields(row);
                var item = new ListEditItem { Fields = fields };
                string valueField = !string.IsNullOrEmpty(ValueField) ? ValueField : (fields.Count > 0 && string.IsNullOrEmpty(TextField) ? null : TextField);
                item.Value = Convert(valueField != null ? DataHelper.Field(fields, valueField) : (fields.Count > 0 ? fields[0] : null));
                if (item.Value is DBNull) item.Value = null;
                item.Text = ItemText(fields);
                if (!string.IsNullOrEmpty(ImageUrlField)) item.ImageUrl = System.Convert.ToString(DataHelper.Field(fields, ImageUrlField));
                Items.Add(item);
            }
            Bound = true;
            if (keep != null) Value = keep;
            else if (pendingIndex >= 0) SelectedIndex = pendingIndex;
        }

        string ItemText(OrderedDictionary fields)
        {
            if (!string.IsNullOrEmpty(TextFormatString) && Columns.Count > 0)
            {
                var args = new object[Columns.Count];
                for (int i = 0; i < Columns.Count; i++) args[i] = DataHelper.Field(fields, Columns[i].FieldName);
                return string.Format(TextFormatString, args);
            }
            if (!string.IsNullOrEmpty(TextField)) return System.Convert.ToString(DataHelper.Field(fields, TextField));
            if (Columns.Count > 0) return System.Convert.ToString(DataHelper.Field(fields, Columns[0].FieldName));
            return fields.Count > 0 ? System.Convert.ToString(fields[0]) : "";
        }

        public object Save()
        {
            var list = new object[Items.Count];
            for (int i = 0; i < Items.Count; i++)
            {
                var it = Items[i];
                object[] names = null, values = null;
                if (it.Fields != null)
                {
                    names = new object[it.Fields.Count];
                    values = new object[it.Fields.Count];
                    int j = 0;
                    foreach (DictionaryEntry e in it.Fields)
                    {
                        names[j] = e.Key;
                        // plain values only: an entity's navigation properties would carry its related rows into view state
                        values[j++] = e.Value is IConvertible && !(e.Value is DBNull) || e.Value is Guid || e.Value is byte[] ? e.Value : null;
                    }
                }
                list[i] = new object[] { it.Text, it.Value, it.ImageUrl, it.Selected, names, values };
            }
            return new object[] { list, Bound };
        }

        public void Load(object state)
        {
            var s = (object[])state;
            Items.Clear();
            pendingIndex = -1; // the selection comes with the items
            foreach (object[] o in (object[])s[0])
            {
                var it = new ListEditItem((string)o[0], o[1], (string)o[2]) { Selected = (bool)o[3] };
                if (o[4] != null)
                {
                    it.Fields = new OrderedDictionary(StringComparer.OrdinalIgnoreCase);
                    var names = (object[])o[4];
                    var values = (object[])o[5];
                    for (int j = 0; j < names.Length; j++) it.Fields[(string)names[j]] = values[j] ?? DBNull.Value;
                }
                Items.Add(it);
            }
            Bound = (bool)s[1];
        }

        /// <summary>Selects the posted values (item values as text); true when the selection changed.</summary>
        public bool LoadPosted(string[] posted)
        {
            var before = new List<int>();
            for (int i = 0; i < Items.Count; i++) if (Items[i].Selected) before.Add(i);
            var now = new List<int>();
            if (posted != null)
                foreach (var p in posted)
                    for (int i = 0; i < Items.Count; i++)
                        if (!now.Contains(i) && DataHelper.Text(Items[i].Value) == p) { now.Add(i); break; }
            for (int i = 0; i < Items.Count; i++) Items[i].Selected = now.Contains(i);
            return before.Count != now.Count || !before.TrueForAll(now.Contains);
        }

        public void RenderOptions(HtmlTextWriter writer, bool emptyOption)
        {
            if (emptyOption) writer.Write("<option value=\"\"></option>");
            foreach (var it in Items)
                writer.Write("<option value=\"" + HttpUtility.HtmlAttributeEncode(DataHelper.Text(it.Value)) + "\"" + (it.Selected ? " selected=\"selected\"" : "") + ">"
                    + HttpUtility.HtmlEncode(it.Text) + "</option>");
        }
    }

    /// <summary>A drop-down list of items (select element).</summary>
    public class ASPxComboBox : ASPxDropDownEditBase
    {
        static readonly object EventSelectedIndexChanged = new object();
        readonly ListCore list = new ListCore();
        readonly ComboBoxClientSideEvents clientSideEvents = new ComboBoxClientSideEvents();
        bool requiresBinding;

        public event EventHandler SelectedIndexChanged { add { Events.AddHandler(EventSelectedIndexChanged, value); } remove { Events.RemoveHandler(EventSelectedIndexChanged, value); } }
        public event EventHandler DataBound;

        [PersistenceMode(PersistenceMode.InnerProperty)] public ListEditItemCollection Items { get { return list.Items; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ListBoxColumnCollection Columns { get { return list.Columns; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ComboBoxClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
        protected override ClientSideEvents ClientEvents { get { return clientSideEvents; } }
        protected override string ClientType { get { return "List"; } }
        public string TextField { get { return list.TextField; } set { list.TextField = value; } }
        public string ValueField { get { return list.ValueField; } set { list.ValueField = value; } }
        public string ImageUrlField { get { return list.ImageUrlField; } set { list.ImageUrlField = value; } }
        public string TextFormatString { get { return list.TextFormatString; } set { list.TextFormatString = value; } }
        [TypeConverter(typeof(TypeNameConverter))]
        public Type ValueType { get { return list.ValueType; } set { list.ValueType = value; } }
        public string DataSourceID { get { return list.DataSourceID; } set { list.DataSourceID = value ?? ""; requiresBinding = true; } }
        public string DataMember { get { return list.DataMember; } set { list.DataMember = value; } }
        [Browsable(false)] public object DataSource { get { return list.DataSource; } set { list.DataSource = value; } }
        /// <summary>
        /// DropDownStyle, IncrementalFilteringMode, EnableCallbackMode, CallbackPageSize,
        /// EnableIncrementalFiltering, ShowImageInEditBox, EnableSynchronization and the drop-down
        /// size settings are only stored; nothing in this stub reads them. DevExpress uses them to
        /// shape its client-side editor, for example to allow free text in the edit box, to filter
        /// items as the user types, or to load items in pages on callbacks. Here the editor is
        /// always a plain select element that offers only the existing items.
        /// </summary>
        public DropDownStyle DropDownStyle { get; set; }
        public IncrementalFilteringMode IncrementalFilteringMode { get; set; }
        public bool EnableCallbackMode { get; set; }
        public int CallbackPageSize { get; set; }
        public bool EnableIncrementalFiltering { get; set; }
        public bool ShowImageInEditBox { get; set; }
        public bool EnableSynchronization { get; set; }
        public string DropDownWidth { get; set; }
        public string DropDownHeight { get; set; }
        public int DropDownRows { get; set; }

        public int SelectedIndex { get { return list.SelectedIndex; } set { list.SelectedIndex = value; } }
        public ListEditItem SelectedItem { get { return list.SelectedItem; } set { list.SelectedItem = value; } }
        public override object Value { get { return list.Value; } set { list.Value = value is DBNull ? null : value; } }
        /// <summary>The selected item's text; setting it selects the item with that text.</summary>
        public override string Text
        {
            get { var i = SelectedItem; return i == null ? "" : i.Text; }
            set { SelectedIndex = Items.IndexOfText(value); }
        }

        public override void DataBind()
        {
            base.DataBind();
            list.Bind(this);
            requiresBinding = false;
            if (DataBound != null) DataBound(this, EventArgs.Empty);
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            list.ConvertItems();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ConnectView();
        }

        void ConnectView()
        {
            if (list.DataSourceID.Length == 0 || Page == null) return;
            var view = DataHelper.GetView(this, list.DataSourceID, list.DataMember);
            view.DataSourceViewChanged += (s, a) => requiresBinding = true;
            if (!list.Bound) requiresBinding = true;
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Only the items: a Value='<%# Bind(...) %>' of an edit form template is evaluated with the template, not here.
            if (requiresBinding && list.DataSourceID.Length > 0) { list.Bind(this); requiresBinding = false; if (DataBound != null) DataBound(this, EventArgs.Empty); }
            base.OnPreRender(e);
        }

        protected override void PrepareForCallbackRender()
        {
            if (list.DataSourceID.Length > 0 && !list.Bound) DataBind();
        }

        protected override object SaveViewState() { return new Pair(base.SaveViewState(), list.Save()); }

        protected override void LoadViewState(object savedState)
        {
            var p = savedState as Pair;
            if (p == null) { base.LoadViewState(savedState); return; }
            base.LoadViewState(p.First);
            if (p.Second != null) list.Load(p.Second);
        }

        protected override bool LoadPosted(string posted, NameValueCollection all)
        {
            // items that view state did not bring back (a template without view state) come from the data source first;
            // the value rendered last time ($V) then tells whether the selection changed
            bool rebound = !list.Bound && list.Items.Count == 0 && list.DataSourceID.Length > 0;
            if (rebound) { list.Bind(this); requiresBinding = false; if (DataBound != null) DataBound(this, EventArgs.Empty); }
            bool changed = list.LoadPosted(posted == null || posted.Length == 0 ? null : new[] { posted });
            string rendered = all[UniqueID + "$V"];
            return rebound && rendered != null ? rendered != DataHelper.Text(Value) : changed;
        }

        protected override void RaiseChanged()
        {
            var h = (EventHandler)Events[EventSelectedIndexChanged];
            if (h != null) h(this, EventArgs.Empty);
            base.RaiseChanged();
        }

        /// <summary>Checks the required-field rule (nothing selected) and shows its error text.</summary>
        public override void Validate() { base.Validate(); }

        protected override void RenderEditor(HtmlTextWriter writer)
        {
            writer.Write("<input type=\"hidden\" name=\"" + UniqueID + "$V\" value=\"" + HttpUtility.HtmlAttributeEncode(DataHelper.Text(Value)) + "\"/>");
            AddInputAttributes(writer, "SelectedIndexChanged");
            writer.RenderBeginTag(HtmlTextWriterTag.Select);
            list.RenderOptions(writer, SelectedIndex < 0);
            writer.RenderEndTag();
        }
    }

    /// <summary>Base of list box and radio button list.</summary>
    public abstract class ASPxListEdit : ASPxEdit
    {
        static readonly object EventSelectedIndexChanged = new object();
        internal readonly ListCore list = new ListCore();
        readonly ListEditClientSideEvents clientSideEvents = new ListEditClientSideEvents();
        bool requiresBinding;

        public event EventHandler SelectedIndexChanged { add { Events.AddHandler(EventSelectedIndexChanged, value); } remove { Events.RemoveHandler(EventSelectedIndexChanged, value); } }
        public event EventHandler DataBound;

        [PersistenceMode(PersistenceMode.InnerProperty)] public ListEditItemCollection Items { get { return list.Items; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ListBoxColumnCollection Columns { get { return list.Columns; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ListEditClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
        protected override ClientSideEvents ClientEvents { get { return clientSideEvents; } }
        protected override string ClientType { get { return "List"; } }
        public string TextField { get { return list.TextField; } set { list.TextField = value; } }
        public string ValueField { get { return list.ValueField; } set { list.ValueField = value; } }
        public string ImageUrlField { get { return list.ImageUrlField; } set { list.ImageUrlField = value; } }
        public string TextFormatString { get { return list.TextFormatString; } set { list.TextFormatString = value; } }
        [TypeConverter(typeof(TypeNameConverter))]
        public Type ValueType { get { return list.ValueType; } set { list.ValueType = value; } }
        public string DataSourceID { get { return list.DataSourceID; } set { list.DataSourceID = value ?? ""; requiresBinding = true; } }
        public string DataMember { get { return list.DataMember; } set { list.DataMember = value; } }
        [Browsable(false)] public object DataSource { get { return list.DataSource; } set { list.DataSource = value; } }
        public int Rows { get; set; }

        public int SelectedIndex { get { return list.SelectedIndex; } set { list.SelectedIndex = value; } }
        public ListEditItem SelectedItem { get { return list.SelectedItem; } set { list.SelectedItem = value; } }
        public override object Value { get { return list.Value; } set { list.Value = value is DBNull ? null : value; } }

        public override void DataBind()
        {
            base.DataBind();
            list.Bind(this);
            requiresBinding = false;
            if (DataBound != null) DataBound(this, EventArgs.Empty);
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            list.ConvertItems();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (list.DataSourceID.Length == 0 || Page == null) return;
            DataHelper.GetView(this, list.DataSourceID, list.DataMember).DataSourceViewChanged += (s, a) => requiresBinding = true;
            if (!list.Bound) requiresBinding = true;
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (requiresBinding && list.DataSourceID.Length > 0) DataBind();
            base.OnPreRender(e);
        }

        protected override void PrepareForCallbackRender()
        {
            if (list.DataSourceID.Length > 0 && !list.Bound) DataBind();
        }

        protected override object SaveViewState() { return new Pair(base.SaveViewState(), list.Save()); }

        protected override void LoadViewState(object savedState)
        {
            var p = savedState as Pair;
            if (p == null) { base.LoadViewState(savedState); return; }
            base.LoadViewState(p.First);
            if (p.Second != null) list.Load(p.Second);
        }

        protected override bool PostsWhenEmpty { get { return Page != null && Page.Request.Form[UniqueID + "$S"] != null; } }
        protected override bool LoadPosted(string posted, NameValueCollection all) { return list.LoadPosted(all.GetValues(UniqueID)); }

        protected override void RaiseChanged()
        {
            var h = (EventHandler)Events[EventSelectedIndexChanged];
            if (h != null) h(this, EventArgs.Empty);
            base.RaiseChanged();
        }
    }

    /// <summary>A list box (select with a size), single or multiple selection.</summary>
    public class ASPxListBox : ASPxListEdit
    {
        public ListEditSelectionMode SelectionMode { get; set; }

        public List<ListEditItem> SelectedItems
        {
            get { var r = new List<ListEditItem>(); foreach (var i in Items) if (i.Selected) r.Add(i); return r; }
        }

        public List<object> SelectedValues
        {
            get { var r = new List<object>(); foreach (var i in Items) if (i.Selected) r.Add(i.Value); return r; }
        }

        protected override void RenderEditor(HtmlTextWriter writer)
        {
            writer.Write("<input type=\"hidden\" name=\"" + UniqueID + "$S\" value=\"1\"/>");
            AddInputAttributes(writer, "SelectedIndexChanged");
            writer.AddAttribute(HtmlTextWriterAttribute.Size, (Rows > 0 ? Rows : Math.Max(2, Math.Min(Items.Count, 10))).ToString());
            if (SelectionMode != ListEditSelectionMode.Single) writer.AddAttribute("multiple", "multiple");
            if (!Height.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.Height, Height.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Select);
            list.RenderOptions(writer, false);
            writer.RenderEndTag();
        }
    }

    /// <summary>A list of radio buttons, one per item.</summary>
    public class ASPxRadioButtonList : ASPxListEdit
    {
        public RepeatDirection RepeatDirection { get; set; }
        /// <summary>
        /// RepeatColumns and RepeatLayout are only stored. The rendered items are laid out by
        /// RepeatDirection alone, one span per item, whereas the DevExpress list arranges its items
        /// into the given number of columns.
        /// </summary>
        public int RepeatColumns { get; set; }
        public string RepeatLayout { get; set; }

        protected override void RenderEditor(HtmlTextWriter writer)
        {
            writer.Write("<input type=\"hidden\" name=\"" + UniqueID + "$S\" value=\"1\"/>");
            writer.Write("<span id=\"" + ClientID + "_I\">");
            for (int i = 0; i < Items.Count; i++)
            {
                var it = Items[i];
                string id = ClientID + "_RB" + i;
                writer.Write("<span style=\"display:" + (RepeatDirection == RepeatDirection.Horizontal ? "inline-block" : "block") + "\"><input type=\"radio\" id=\"" + id + "\" name=\"" + UniqueID
                    + "\" value=\"" + HttpUtility.HtmlAttributeEncode(DataHelper.Text(it.Value)) + "\"" + (it.Selected ? " checked=\"checked\"" : "")
                    + (!Enabled || !ClientEnabled || ReadOnly ? " disabled=\"disabled\"" : "")
                    + " onclick=\"" + HttpUtility.HtmlAttributeEncode(ChangeScript("SelectedIndexChanged")) + "\"/><label for=\"" + id + "\">" + HttpUtility.HtmlEncode(it.Text) + "</label></span>");
            }
            writer.Write("</span>");
        }
    }

    /// <summary>An editor whose drop-down window is a template (used for the check-list filter).</summary>
    public class ASPxDropDownEdit : ASPxDropDownEditBase
    {
        ITemplate dropDownWindowTemplate;
        readonly EditClientSideEvents clientSideEvents = new EditClientSideEvents();
        [PersistenceMode(PersistenceMode.InnerProperty)] public EditClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
        protected override ClientSideEvents ClientEvents { get { return clientSideEvents; } }

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(ContentControl))]
        public ITemplate DropDownWindowTemplate
        {
            get { return dropDownWindowTemplate; }
            set { dropDownWindowTemplate = value; ChildControlsCreated = false; }
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();
            if (dropDownWindowTemplate == null) return;
            var c = new ContentControl { ID = "DDW" };
            dropDownWindowTemplate.InstantiateIn(c);
            Controls.Add(c);
        }

        protected override void OnPreRender(EventArgs e) { EnsureChildControls(); base.OnPreRender(e); }
        protected override void PrepareForCallbackRender() { EnsureChildControls(); }

        protected override void RenderEditor(HtmlTextWriter writer)
        {
            AddInputAttributes(writer, "TextChanged");
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            // Clicking the text box itself shows or hides the template's div. This stub renders no
            // drop-down button, unlike DevExpress, whose drop-down edit opens its window from a
            // button beside the edit box.
            writer.AddAttribute(HtmlTextWriterAttribute.Onclick, "dx.toggle(" + Js(ClientID + "_DD") + ")");
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            writer.Write("<div id=\"" + ClientID + "_DD\" class=\"dxDropDown\" style=\"display:none;position:absolute;z-index:1000;background:#fff;border:1px solid #999;padding:4px\">");
            RenderChildren(writer);
            writer.Write("</div>");
        }
    }

    /// <summary>Properties of an editor created for a grid cell (filter row, edit form).</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EditPropertiesBase
    {
        readonly ValidationSettings validation = new ValidationSettings();
        readonly ClientSideEvents clientSideEvents = new ClientSideEvents();
        public string DisplayFormatString { get; set; }
        public string NullText { get; set; }
        public bool EncodeHtml { get; set; } = true;
        public Unit Width { get; set; }
        public Unit Height { get; set; }
        public bool ReadOnly { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ValidationSettings ValidationSettings { get { return validation; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle Style { get; } = new AppearanceStyle();
        public string ClientInstanceName { get; set; }

        /// <summary>The display text of a cell value.</summary>
        public virtual string FormatValue(object value)
        {
            if (value == null || value is DBNull) return "";
            if (!string.IsNullOrEmpty(DisplayFormatString))
                return DisplayFormatString.Contains("{") ? string.Format(DisplayFormatString, value) : string.Format("{0:" + DisplayFormatString + "}", value);
            if (value is DateTime && ((DateTime)value).TimeOfDay == TimeSpan.Zero) return ((DateTime)value).ToShortDateString();
            return Convert.ToString(value);
        }

        /// <summary>Creates the editor control for a cell.</summary>
        public virtual ASPxEditBase CreateEditor() { return new ASPxTextBox(); }

        internal void Apply(ASPxEditBase editor)
        {
            if (!Width.IsEmpty) editor.Width = Width;
            editor.ReadOnly = ReadOnly;
            var edit = editor as ASPxEdit;
            if (edit != null)
            {
                edit.ValidationSettings.RequiredField.IsRequired = validation.RequiredField.IsRequired;
                edit.ValidationSettings.RequiredField.ErrorText = validation.RequiredField.ErrorText;
            }
        }
    }

    public class TextEditProperties : EditPropertiesBase
    {
        public int MaxLength { get; set; }
        /// <summary>
        /// MaskSettings is only kept. CreateEditor passes Password and MaxLength but no mask, so
        /// the created text box accepts any input, whereas a DevExpress mask limits what can be
        /// typed.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)] public MaskSettings MaskSettings { get; } = new MaskSettings();
        public bool Password { get; set; }
        public override ASPxEditBase CreateEditor() { return new ASPxTextBox { Password = Password, MaxLength = MaxLength }; }
    }

    public class TextBoxProperties : TextEditProperties { }

    public class MemoProperties : TextEditProperties
    {
        public int Rows { get; set; }
        public override ASPxEditBase CreateEditor() { return new ASPxMemo { Rows = Rows }; }
    }

    public class SpinEditProperties : TextEditProperties
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public SpinEditNumberType NumberType { get; set; }
        public int DecimalPlaces { get; set; }
        public bool AllowNull { get; set; } = true;
        public decimal Increment { get; set; }
        public bool AllowMouseWheel { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public SpinButtons SpinButtons { get; } = new SpinButtons();
        /// <summary>
        /// Only MinValue, MaxValue and NumberType reach the created spin editor. DecimalPlaces,
        /// Increment, AllowNull, AllowMouseWheel and SpinButtons are kept but have no effect here.
        /// In DevExpress they set the precision, the step of the spin buttons and whether the
        /// editor can be empty.
        /// </summary>
        public override ASPxEditBase CreateEditor() { return new ASPxSpinEdit { MinValue = MinValue, MaxValue = MaxValue, NumberType = NumberType }; }
    }

    public class DateEditProperties : TextEditProperties
    {
        public string EditFormat { get; set; }
        public string EditFormatString { get; set; }
        public DateTime MinDate { get; set; }
        public DateTime MaxDate { get; set; }
        public bool UseMaskBehavior { get; set; }
        /// <summary>
        /// Only MinDate and MaxDate reach the created date editor. EditFormat, EditFormatString and
        /// UseMaskBehavior are kept but unused, so the edit box does not follow the edit format
        /// that DevExpress would apply.
        /// </summary>
        public override ASPxEditBase CreateEditor() { return new ASPxDateEdit { MinDate = MinDate, MaxDate = MaxDate }; }
    }

    public class CheckBoxProperties : EditPropertiesBase
    {
        public object ValueChecked { get; set; }
        public object ValueUnchecked { get; set; }
        public string ValueType { get; set; }
        public override ASPxEditBase CreateEditor() { return new ASPxCheckBox(); }
        public override string FormatValue(object value) { return value is bool ? ((bool)value ? "\u2714" : "") : base.FormatValue(value); }
    }

    public class HyperLinkProperties : EditPropertiesBase
    {
        public string NavigateUrlFormatString { get; set; }
        public string TextField { get; set; }
        public string TextFormatString { get; set; }
        public string Text { get; set; }
        public string Target { get; set; }
        public string ImageUrl { get; set; }
    }

    public class ImageEditProperties : EditPropertiesBase
    {
        public string ImageUrlFormatString { get; set; }
        public Unit ImageWidth { get; set; }
        public Unit ImageHeight { get; set; }
    }

    public class DropDownEditProperties : TextEditProperties
    {
        public override ASPxEditBase CreateEditor() { return new ASPxDropDownEdit(); }
    }

    /// <summary>Combo box settings of a grid column: items from markup or from its own data source.</summary>
    public class ComboBoxProperties : DropDownEditProperties
    {
        readonly ListEditItemCollection items = new ListEditItemCollection();
        readonly ListBoxColumnCollection columns = new ListBoxColumnCollection();
        [PersistenceMode(PersistenceMode.InnerProperty)] public ListEditItemCollection Items { get { return items; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ListBoxColumnCollection Columns { get { return columns; } }
        public string DataSourceID { get; set; }
        public object DataSource { get; set; }
        public string TextField { get; set; }
        public string ValueField { get; set; }
        public string TextFormatString { get; set; }
        [TypeConverter(typeof(TypeNameConverter))] public Type ValueType { get; set; }
        public DropDownStyle DropDownStyle { get; set; }
        public IncrementalFilteringMode IncrementalFilteringMode { get; set; }
        public bool EnableCallbackMode { get; set; }

        public override ASPxEditBase CreateEditor()
        {
            // DropDownStyle, IncrementalFilteringMode and EnableCallbackMode are not copied to the
            // new combo box, and the stub's combo box would ignore them anyway. The created editor
            // behaves the same whatever these settings say.
            var c = new ASPxComboBox { TextField = TextField, ValueField = ValueField, ValueType = ValueType, TextFormatString = TextFormatString, DataSource = DataSource };
            foreach (var col in columns) c.Columns.Add(col);
            foreach (var it in items) c.Items.Add(new ListEditItem(it.Text, ValueType != null ? DataHelper.Convert2(it.Value, ValueType) : it.Value, it.ImageUrl));
            if (!string.IsNullOrEmpty(DataSourceID)) c.DataSourceID = DataSourceID;
            return c;
        }

        /// <summary>Shows the text of the item whose value the cell holds (binding its data source when needed).</summary>
        internal string TextOf(object value, Control owner)
        {
            if (items.Count == 0 && (!string.IsNullOrEmpty(DataSourceID) || DataSource != null) && owner != null)
            {
                var core = new ListCore { TextField = TextField, ValueField = ValueField, ValueType = ValueType, DataSourceID = DataSourceID ?? "", DataSource = DataSource, TextFormatString = TextFormatString };
                foreach (var col in columns) core.Columns.Add(col);
                core.Bind(owner);
                foreach (var it in core.Items) items.Add(it);
            }
            var item = items.FindByValue(value);
            return item != null ? item.Text : base.FormatValue(value);
        }
    }
}
