// Replacement for the DevExpress.Web.ASPxGridView columns, settings, templates and event arguments (DevExpress ASP.NET 11.2).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;

namespace DevExpress.Web.ASPxGridView
{
    public enum GridViewRowType { Data, Group, Detail, Preview, EmptyDataRow, InlineEdit, EditForm, EditingErrorRow, Footer, GroupFooter, Filter, Header, Title, PagerBar }
    public enum GridViewPagerMode { ShowPager, ShowAllRecords }
    public enum GridViewDetailRowButtonState { Default, Visible, Hidden }
    public enum GridViewDetailExportMode { None, Expanded, All }
    public enum GridViewEditingMode { EditForm, EditFormAndDisplayRow, Inline, PopupEditForm }
    public enum GridViewNewItemRowPosition { Top, Bottom }
    public enum GridViewSelectedRowMode { Single, Multiple }
    public enum ColumnCommandButtonType { Link, Button, Image }
    public enum GridViewCustomButtonVisibility { AllDataRows, BrowsableRow, EditableRow, FilterRow }
    public enum AutoFilterCondition { Default, BeginsWith, Contains, Equals, Greater, Less, GreaterOrEqual, LessOrEqual, NotEqual, Like }
    public enum GridViewEditFormTemplateReplacementType { EditFormEditors, EditFormUpdateButton, EditFormCancelButton, EditFormContent }
    public enum PagerPosition { Bottom, Top, TopAndBottom }
    public enum GridLines { Both, Horizontal, Vertical, None }

    /// <summary>A column of the grid.</summary>
    public class GridViewColumn
    {
        internal ASPxGridView Grid;
        public GridViewColumn() { Visible = true; VisibleIndex = -1; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public Unit Width { get; set; }
        public string ToolTip { get; set; }
        public bool ShowInCustomizationForm { get; set; }
        public FixedStyle FixedStyle { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle HeaderStyle { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle CellStyle { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle FooterCellStyle { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle GroupFooterCellStyle { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle EditCellStyle { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle EditFormCaptionStyle { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewHeaderTemplateContainer))]
        public ITemplate HeaderTemplate { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewColumnCollection Columns { get; } = new GridViewColumnCollection();
        public virtual string DisplayName { get { return Caption ?? Name ?? ""; } }
        public override string ToString() { return DisplayName; }
    }

    public enum FixedStyle { None, Left }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridViewColumnEditFormSettings
    {
        public DefaultBoolean Visible { get; set; } = DefaultBoolean.Default;
        public int VisibleIndex { get; set; }
        public int ColumnSpan { get; set; }
        public int RowSpan { get; set; }
        public string Caption { get; set; }
        public DefaultBoolean CaptionLocation { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridViewDataColumnSettings
    {
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowAutoFilter { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowHeaderFilter { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDragDrop { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean ShowFilterRowMenu { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean ShowInFilterControl { get; set; } = DefaultBoolean.Default;
        public AutoFilterCondition AutoFilterCondition { get; set; }
        public string FilterMode { get; set; }
        public string SortMode { get; set; }
    }

    /// <summary>A column bound to a data field.</summary>
    public class GridViewDataColumn : GridViewColumn
    {
        public GridViewDataColumn() { }
        public GridViewDataColumn(string fieldName) { FieldName = fieldName; }
        public GridViewDataColumn(string fieldName, string caption) : this(fieldName) { Caption = caption; }
        public string FieldName { get; set; }
        public bool ReadOnly { get; set; }
        public int GroupIndex { get; set; } = -1;
        public ColumnSortOrder SortOrder { get; set; }
        public int SortIndex { get; set; } = -1;
        public UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; }
        public string PropertiesEditType { get; set; }
        public override string DisplayName { get { return Caption ?? FieldName ?? Name ?? ""; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewColumnEditFormSettings EditFormSettings { get; } = new GridViewColumnEditFormSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewDataColumnSettings Settings { get; } = new GridViewDataColumnSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle FilterCellStyle { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewDataItemTemplateContainer))]
        public ITemplate DataItemTemplate { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewEditItemTemplateContainer), BindingDirection.TwoWay)]
        public ITemplate EditItemTemplate { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewGroupRowTemplateContainer))]
        public ITemplate GroupRowTemplate { get; set; }
        protected EditPropertiesBase properties;
        /// <summary>The editor settings (display format, combo items...).</summary>
        public EditPropertiesBase PropertiesEdit { get { return properties ?? (properties = CreateProperties()); } }
        protected virtual EditPropertiesBase CreateProperties() { return new TextBoxProperties(); }
        public bool IsUnbound { get { return UnboundType != UnboundColumnType.Bound; } }
    }

    public class GridViewDataTextColumn : GridViewDataColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty)] public TextBoxProperties PropertiesTextEdit { get { return (TextBoxProperties)PropertiesEdit; } }
    }

    public class GridViewDataMemoColumn : GridViewDataColumn
    {
        protected override EditPropertiesBase CreateProperties() { return new MemoProperties(); }
        [PersistenceMode(PersistenceMode.InnerProperty)] public MemoProperties PropertiesMemoEdit { get { return (MemoProperties)PropertiesEdit; } }
    }

    public class GridViewDataSpinEditColumn : GridViewDataColumn
    {
        protected override EditPropertiesBase CreateProperties() { return new SpinEditProperties(); }
        [PersistenceMode(PersistenceMode.InnerProperty)] public SpinEditProperties PropertiesSpinEdit { get { return (SpinEditProperties)PropertiesEdit; } }
    }

    public class GridViewDataDateColumn : GridViewDataColumn
    {
        protected override EditPropertiesBase CreateProperties() { return new DateEditProperties(); }
        [PersistenceMode(PersistenceMode.InnerProperty)] public DateEditProperties PropertiesDateEdit { get { return (DateEditProperties)PropertiesEdit; } }
    }

    public class GridViewDataCheckColumn : GridViewDataColumn
    {
        protected override EditPropertiesBase CreateProperties() { return new CheckBoxProperties(); }
        [PersistenceMode(PersistenceMode.InnerProperty)] public CheckBoxProperties PropertiesCheckEdit { get { return (CheckBoxProperties)PropertiesEdit; } }
    }

    public class GridViewDataComboBoxColumn : GridViewDataColumn
    {
        protected override EditPropertiesBase CreateProperties() { return new ComboBoxProperties(); }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ComboBoxProperties PropertiesComboBox { get { return (ComboBoxProperties)PropertiesEdit; } }
    }

    public class GridViewDataHyperLinkColumn : GridViewDataColumn
    {
        protected override EditPropertiesBase CreateProperties() { return new HyperLinkProperties(); }
        [PersistenceMode(PersistenceMode.InnerProperty)] public HyperLinkProperties PropertiesHyperLinkEdit { get { return (HyperLinkProperties)PropertiesEdit; } }
    }

    public class GridViewDataImageColumn : GridViewDataColumn
    {
        protected override EditPropertiesBase CreateProperties() { return new ImageEditProperties(); }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ImageEditProperties PropertiesImage { get { return (ImageEditProperties)PropertiesEdit; } }
    }

    public class GridViewDataDropDownEditColumn : GridViewDataColumn
    {
        protected override EditPropertiesBase CreateProperties() { return new DropDownEditProperties(); }
        [PersistenceMode(PersistenceMode.InnerProperty)] public DropDownEditProperties PropertiesDropDownEdit { get { return (DropDownEditProperties)PropertiesEdit; } }
    }

    /// <summary>A header over several columns.</summary>
    public class GridViewBandColumn : GridViewColumn { }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridViewCommandColumnButton
    {
        public bool Visible { get; set; }
        public string Text { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ImageProperties Image { get; } = new ImageProperties();
    }

    /// <summary>A custom command button; its clicks raise CustomButtonCallback/CustomButtonClick.</summary>
    public class GridViewCommandColumnCustomButton
    {
        public GridViewCommandColumnCustomButton() { Visibility = GridViewCustomButtonVisibility.BrowsableRow; Visible = DefaultBoolean.Default; }
        public string ID { get; set; }
        public string Text { get; set; }
        public DefaultBoolean Visible { get; set; }
        public GridViewCustomButtonVisibility Visibility { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ImageProperties Image { get; } = new ImageProperties();
    }

    public class GridViewCommandColumnCustomButtonCollection : Collection<GridViewCommandColumnCustomButton> { }

    /// <summary>The column of edit/new/delete/select buttons and the selection check box.</summary>
    public class GridViewCommandColumn : GridViewColumn
    {
        readonly GridViewCommandColumnButton edit = new GridViewCommandColumnButton { Text = "Изменить" }, neu = new GridViewCommandColumnButton { Text = "Новая" },
            delete = new GridViewCommandColumnButton { Text = "Удалить" }, select = new GridViewCommandColumnButton { Text = "Выбрать" },
            update = new GridViewCommandColumnButton { Text = "Сохранить", Visible = true }, cancel = new GridViewCommandColumnButton { Text = "Отмена", Visible = true },
            clear = new GridViewCommandColumnButton { Text = "Очистить" };
        readonly GridViewCommandColumnCustomButtonCollection customButtons = new GridViewCommandColumnCustomButtonCollection();
        public bool ShowSelectCheckbox { get; set; }
        public ColumnCommandButtonType ButtonType { get; set; }
        public bool AllowDragDrop { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewCommandColumnButton EditButton { get { return edit; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewCommandColumnButton NewButton { get { return neu; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewCommandColumnButton DeleteButton { get { return delete; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewCommandColumnButton SelectButton { get { return select; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewCommandColumnButton UpdateButton { get { return update; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewCommandColumnButton CancelButton { get { return cancel; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewCommandColumnButton ClearFilterButton { get { return clear; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewCommandColumnCustomButtonCollection CustomButtons { get { return customButtons; } }
    }

    /// <summary>The columns; this[string] matches Name, then FieldName, then Caption.</summary>
    public class GridViewColumnCollection : Collection<GridViewColumn>
    {
        internal ASPxGridView Grid;

        public GridViewColumn this[string name]
        {
            get
            {
                foreach (var c in this) if (c.Name == name) return c;
                foreach (var c in this) { var d = c as GridViewDataColumn; if (d != null && d.FieldName == name) return c; }
                foreach (var c in this) if (c.Caption == name) return c;
                return null;
            }
        }

        public void AddRange(params GridViewColumn[] columns) { foreach (var c in columns) Add(c); }
        protected override void InsertItem(int index, GridViewColumn item) { item.Grid = Grid; base.InsertItem(index, item); }
    }

    public class ASPxSummaryItem
    {
        public ASPxSummaryItem() { }
        public ASPxSummaryItem(string fieldName, SummaryItemType summaryType) { FieldName = fieldName; SummaryType = summaryType; }
        public string FieldName { get; set; }
        public string ShowInColumn { get; set; }
        public string ShowInGroupFooterColumn { get; set; }
        public SummaryItemType SummaryType { get; set; }
        public string DisplayFormat { get; set; }
        public string Tag { get; set; }
        public bool Visible { get; set; } = true;

        internal string Format(object value)
        {
            if (!string.IsNullOrEmpty(DisplayFormat)) return DisplayFormat.Contains("{") ? string.Format(DisplayFormat, value) : string.Format("{0:" + DisplayFormat + "}", value);
            if (SummaryType == SummaryItemType.Count) return "Count=" + value;
            return SummaryType == SummaryItemType.Custom ? Convert.ToString(value) : SummaryType + "=" + value;
        }
    }

    public class ASPxSummaryItemCollection : Collection<ASPxSummaryItem>
    {
        public ASPxSummaryItem this[string fieldName]
        {
            get { foreach (var s in this) if (s.FieldName == fieldName || s.ShowInColumn == fieldName) return s; return null; }
        }
        public ASPxSummaryItem Add(SummaryItemType type, string fieldName) { var s = new ASPxSummaryItem(fieldName, type); Add(s); return s; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ASPxGridViewPagerSettings
    {
        public int PageSize { get; set; } = 10;
        public GridViewPagerMode Mode { get; set; }
        public bool AlwaysShowPager { get; set; }
        public int NumericButtonCount { get; set; } = 10;
        public PagerPosition Position { get; set; }
        public bool ShowDefaultImages { get; set; }
        public bool ShowDisabledButtons { get; set; }
        public bool ShowSeparators { get; set; }
        public bool EllipsisMode { get; set; }
        public bool Visible { get; set; } = true;
        [PersistenceMode(PersistenceMode.InnerProperty)] public PagerSummary Summary { get; } = new PagerSummary();
        [PersistenceMode(PersistenceMode.InnerProperty)] public PagerButton FirstPageButton { get; } = new PagerButton();
        [PersistenceMode(PersistenceMode.InnerProperty)] public PagerButton LastPageButton { get; } = new PagerButton();
        [PersistenceMode(PersistenceMode.InnerProperty)] public PagerButton PrevPageButton { get; } = new PagerButton();
        [PersistenceMode(PersistenceMode.InnerProperty)] public PagerButton NextPageButton { get; } = new PagerButton();
        [PersistenceMode(PersistenceMode.InnerProperty)] public PagerButton AllButton { get; } = new PagerButton();
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PagerSummary { public bool Visible { get; set; } = true; public string Text { get; set; } public string AllPagesText { get; set; } public string Position { get; set; } }
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PagerButton { public bool Visible { get; set; } public string Text { get; set; } }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ASPxGridViewSettings
    {
        public bool ShowFilterRow { get; set; }
        public bool ShowFilterRowMenu { get; set; }
        public bool ShowFilterBar { get; set; }
        public string ShowFilterBar2 { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowGroupFooter2 { get; set; }
        public string ShowGroupFooter { get; set; }
        public bool ShowGroupedColumns { get; set; }
        public bool ShowGroupButtons { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowTitlePanel { get; set; }
        public string ShowStatusBar { get; set; }
        public bool ShowHeaderFilterButton { get; set; }
        public bool ShowHorizontalScrollBar { get; set; }
        public bool ShowVerticalScrollBar { get; set; }
        public int VerticalScrollableHeight { get; set; }
        public bool ShowPreview { get; set; }
        public bool UseFixedTableLayout { get; set; }
        public GridLines GridLines { get; set; }
        public bool ShowHeaderFilterBlankItems { get; set; }
        public bool EnableFilterControlPopupMenuScrolling { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ASPxGridViewBehaviorSettings
    {
        public bool AllowFocusedRow { get; set; }
        public bool AllowSort { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowDragDrop { get; set; } = true;
        public bool AllowSelectByRowClick { get; set; }
        public bool AllowSelectSingleRowOnly { get; set; }
        public bool AllowMultiSelection { get; set; } = true;
        public bool ConfirmDelete { get; set; }
        public bool ProcessFocusedRowChangedOnServer { get; set; }
        public bool ProcessSelectionChangedOnServer { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public bool EnableRowHotTrack { get; set; }
        public bool EnableCustomizationWindow { get; set; }
        public bool AutoFilterRowInputDelay2 { get; set; }
        public int AutoFilterRowInputDelay { get; set; }
        public string ColumnResizeMode { get; set; }
        public bool AllowClientEventsOnLoad { get; set; }
        public string SortMode { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ASPxGridViewEditingSettings
    {
        public GridViewEditingMode Mode { get; set; }
        public GridViewNewItemRowPosition NewItemRowPosition { get; set; }
        public int EditFormColumnCount { get; set; } = 2;
        public Unit PopupEditFormWidth { get; set; }
        public Unit PopupEditFormHeight { get; set; }
        public bool PopupEditFormModal { get; set; }
        public string PopupEditFormHorizontalAlign { get; set; }
        public string PopupEditFormVerticalAlign { get; set; }
        public bool PopupEditFormShowHeader { get; set; }
        public string PopupEditFormCaption { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ASPxGridViewTextSettings
    {
        public string Title { get; set; }
        public string EmptyDataRow { get; set; }
        public string ConfirmDelete { get; set; }
        public string GroupPanel { get; set; }
        public string CommandEdit { get; set; }
        public string CommandNew { get; set; }
        public string CommandDelete { get; set; }
        public string CommandUpdate { get; set; }
        public string CommandCancel { get; set; }
        public string CommandSelect { get; set; }
        public string PopupEditFormCaption { get; set; }
        public string EmptyHeaders { get; set; }
        public string FilterBarClear { get; set; }
        public string CommandClearFilter { get; set; }
        public string GroupContinuedOnNextPage { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ASPxGridViewDetailSettings
    {
        public bool ShowDetailRow { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public bool AllowOnlyOneMasterRowExpanded { get; set; }
        public bool IsDetailGrid { get; set; }
        public GridViewDetailExportMode ExportMode { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ASPxGridViewLoadingPanelSettings { public string Mode { get; set; } public string Text { get; set; } public bool ShowImage { get; set; } public int Delay { get; set; } }
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ASPxGridViewCookiesSettings { public bool Enabled { get; set; } public string CookiesID { get; set; } public bool StorePaging { get; set; } public bool StoreFiltering { get; set; } }
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ASPxGridViewCustomizationWindowSettings { public bool Enabled { get; set; } public string PopupHorizontalAlign { get; set; } public string PopupVerticalAlign { get; set; } }

    public class GridViewAlternatingRowStyle : AppearanceStyle { }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridViewStyles
    {
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridViewAlternatingRowStyle AlternatingRow { get; } = new GridViewAlternatingRowStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle Header { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle Row { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle Cell { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle FocusedRow { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle SelectedRow { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle GroupRow { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle FocusedGroupRow { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle Footer { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle GroupFooter { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle DetailRow { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle DetailCell { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle EditForm { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle EditFormDisplayRow { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle FilterRow { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle CommandColumn { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle TitlePanel { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle Table { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle PreviewRow { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle EmptyDataRow { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle LoadingPanel { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle StatusBar { get; } = new AppearanceStyle();
        public string CssFilePath { get; set; }
        public string CssPostfix { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridViewImages { public string SpriteCssFilePath { get; set; } public string ImageFolder { get; set; } }

    /// <summary>Templates of the grid; EditForm supports two-way Bind().</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridViewTemplates
    {
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewEditFormTemplateContainer), BindingDirection.TwoWay)]
        public ITemplate EditForm { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewDetailRowTemplateContainer))]
        public ITemplate DetailRow { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewDataItemTemplateContainer))]
        public ITemplate DataItem { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewDataRowTemplateContainer))]
        public ITemplate DataRow { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewTemplateContainer))]
        public ITemplate TitlePanel { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewTemplateContainer))]
        public ITemplate StatusBar { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewTemplateContainer))]
        public ITemplate EmptyDataRow { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewTemplateContainer))]
        public ITemplate PagerBar { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewTemplateContainer))]
        public ITemplate FooterRow { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewGroupRowTemplateContainer))]
        public ITemplate GroupRowContent { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewHeaderTemplateContainer))]
        public ITemplate Header { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridViewClientSideEvents : ClientSideEvents { }

    /// <summary>Base of the template containers: the grid, the row's visible index, key and data item.</summary>
    [ToolboxItem(false)]
    public class GridViewTemplateContainer : Control, INamingContainer, IDataItemContainer
    {
        internal GridViewTemplateContainer(ASPxGridView grid, int visibleIndex, object keyValue, object dataItem)
        {
            Grid = grid; VisibleIndex = visibleIndex; KeyValue = keyValue; DataItem = dataItem;
        }
        public ASPxGridView Grid { get; private set; }
        public int VisibleIndex { get; private set; }
        public object KeyValue { get; internal set; }
        public object DataItem { get; internal set; }
        int IDataItemContainer.DataItemIndex { get { return VisibleIndex; } }
        int IDataItemContainer.DisplayIndex { get { return VisibleIndex; } }
        /// <summary>A field of the row (for Eval-like calls from markup).</summary>
        public object GetValue(string fieldName) { return Grid.GetRowValues(VisibleIndex, fieldName); }
    }

    public class GridViewEditFormTemplateContainer : GridViewTemplateContainer
    {
        internal GridViewEditFormTemplateContainer(ASPxGridView g, int i, object k, object d) : base(g, i, k, d) { }
        // written raw into onclick="..." of the template's markup: no double quotes
        public string CancelAction { get { return Grid.CommandScript("CANCEL").Replace('"', '\''); } }
        public string UpdateAction { get { return Grid.CommandScript("UPDATE").Replace('"', '\''); } }
    }

    public class GridViewDetailRowTemplateContainer : GridViewTemplateContainer
    {
        internal GridViewDetailRowTemplateContainer(ASPxGridView g, int i, object k, object d) : base(g, i, k, d) { }
    }

    public class GridViewDataRowTemplateContainer : GridViewTemplateContainer
    {
        internal GridViewDataRowTemplateContainer(ASPxGridView g, int i, object k, object d) : base(g, i, k, d) { }
    }

    public class GridViewGroupRowTemplateContainer : GridViewTemplateContainer
    {
        internal GridViewGroupRowTemplateContainer(ASPxGridView g, int i, object k, object d) : base(g, i, k, d) { }
        public string GroupText { get; internal set; }
        public GridViewDataColumn Column { get; internal set; }
    }

    public class GridViewHeaderTemplateContainer : GridViewTemplateContainer
    {
        internal GridViewHeaderTemplateContainer(ASPxGridView g, GridViewColumn c) : base(g, -1, null, null) { Column = c; }
        public GridViewColumn Column { get; private set; }
    }

    /// <summary>Container of a column's DataItemTemplate in one cell.</summary>
    public class GridViewDataItemTemplateContainer : GridViewTemplateContainer
    {
        internal GridViewDataItemTemplateContainer(ASPxGridView g, int i, object k, object d, GridViewDataColumn c) : base(g, i, k, d) { Column = c; }
        public GridViewDataColumn Column { get; private set; }
        /// <summary>The cell's display text.</summary>
        public string Text { get { return Grid.DisplayText(VisibleIndex, Column); } }
    }

    public class GridViewEditItemTemplateContainer : GridViewDataItemTemplateContainer
    {
        internal GridViewEditItemTemplateContainer(ASPxGridView g, int i, object k, object d, GridViewDataColumn c) : base(g, i, k, d, c) { }
    }

    /// <summary>Markup placeholder in an EditForm template for the generated editors or the Update/Cancel links.</summary>
    public class ASPxGridViewTemplateReplacement : Control
    {
        public GridViewEditFormTemplateReplacementType ReplacementType { get; set; }
        public string ColumnID { get; set; }

        ASPxGridView Grid
        {
            get { for (Control c = NamingContainer; c != null; c = c.NamingContainer) { var t = c as GridViewTemplateContainer; if (t != null) return t.Grid; } return null; }
        }

        protected override void CreateChildControls()
        {
            if (ReplacementType == GridViewEditFormTemplateReplacementType.EditFormEditors || ReplacementType == GridViewEditFormTemplateReplacementType.EditFormContent)
                if (Grid != null) Grid.CreateEditors(this, ReplacementType == GridViewEditFormTemplateReplacementType.EditFormContent);
        }

        protected override void OnInit(EventArgs e) { base.OnInit(e); EnsureChildControls(); }

        protected override void Render(HtmlTextWriter writer)
        {
            var grid = Grid;
            if (grid == null) return;
            if (ReplacementType == GridViewEditFormTemplateReplacementType.EditFormUpdateButton)
                writer.Write("<a href=\"javascript:void(0)\" onclick=\"" + System.Web.HttpUtility.HtmlAttributeEncode(grid.CommandScript("UPDATE")) + "\">" + grid.CommandText("UPDATE") + "</a>");
            else if (ReplacementType == GridViewEditFormTemplateReplacementType.EditFormCancelButton)
                writer.Write("<a href=\"javascript:void(0)\" onclick=\"" + System.Web.HttpUtility.HtmlAttributeEncode(grid.CommandScript("CANCEL")) + "\">" + grid.CommandText("CANCEL") + "</a>");
            else RenderChildren(writer);
        }
    }

    public class GridViewSelection
    {
        readonly ASPxGridView grid;
        internal GridViewSelection(ASPxGridView grid) { this.grid = grid; }
        public int Count { get { return grid.SelectedKeys.Count; } }
        public void SelectAll() { grid.SelectAllRows(true); }
        public void UnselectAll() { grid.SelectedKeys.Clear(); }
        public void SelectRow(int visibleIndex) { SetSelection(visibleIndex, true); }
        public void UnselectRow(int visibleIndex) { SetSelection(visibleIndex, false); }
        public void SelectRowByKey(object key) { SetSelectionByKey(key, true); }
        public void UnselectRowByKey(object key) { SetSelectionByKey(key, false); }
        public bool IsRowSelected(int visibleIndex) { var k = grid.GetRowKey(visibleIndex); return k != null && grid.SelectedKeys.Contains(DataHelper.Text(k)); }
        public bool IsRowSelectedByKey(object key) { return grid.SelectedKeys.Contains(DataHelper.Text(key)); }
        public void SetSelection(int visibleIndex, bool selected) { SetSelectionByKey(grid.GetRowKey(visibleIndex), selected); }

        public void SetSelectionByKey(object key, bool selected)
        {
            if (key == null) return;
            string k = DataHelper.Text(key);
            if (!selected) grid.SelectedKeys.Remove(k);
            else if (!grid.SelectedKeys.Contains(k)) grid.SelectedKeys.Add(k);
        }
    }

    public class GridViewDetailRows
    {
        readonly ASPxGridView grid;
        internal GridViewDetailRows(ASPxGridView grid) { this.grid = grid; }
        public void ExpandRow(int visibleIndex) { grid.SetDetailExpanded(visibleIndex, true); }
        public void CollapseRow(int visibleIndex) { grid.SetDetailExpanded(visibleIndex, false); }
        public void CollapseAllRows() { grid.ExpandedDetailKeys.Clear(); }
        public bool IsVisible(int visibleIndex) { var k = grid.GetRowKey(visibleIndex); return k != null && grid.ExpandedDetailKeys.Contains(DataHelper.Text(k)); }
        public int VisibleCount { get { return grid.ExpandedDetailKeys.Count; } }
    }

    // ---- event arguments ----

    public class ASPxGridViewTableRowEventArgs : EventArgs
    {
        readonly IDictionary fields;
        internal ASPxGridViewTableRowEventArgs(TableRow row, GridViewRowType type, int visibleIndex, object key, IDictionary fields)
        { Row = row; RowType = type; VisibleIndex = visibleIndex; KeyValue = key; this.fields = fields; }
        public TableRow Row { get; private set; }
        public GridViewRowType RowType { get; private set; }
        public int VisibleIndex { get; private set; }
        public object KeyValue { get; private set; }
        public object GetValue(string fieldName) { return DataHelper.Field(fields, fieldName); }
    }

    public class ASPxGridViewTableDataCellEventArgs : EventArgs
    {
        readonly IDictionary fields;
        internal ASPxGridViewTableDataCellEventArgs(TableCell cell, GridViewDataColumn column, int visibleIndex, object key, IDictionary fields)
        { Cell = cell; DataColumn = column; VisibleIndex = visibleIndex; KeyValue = key; this.fields = fields; }
        public TableCell Cell { get; private set; }
        public GridViewDataColumn DataColumn { get; private set; }
        public int VisibleIndex { get; private set; }
        public object KeyValue { get; private set; }
        public object CellValue { get { return DataColumn == null ? null : DataHelper.Field(fields, DataColumn.FieldName); } }
        public object GetValue(string fieldName) { return DataHelper.Field(fields, fieldName); }
    }

    public class ASPxGridViewColumnDisplayTextEventArgs : EventArgs
    {
        readonly IDictionary fields;
        internal ASPxGridViewColumnDisplayTextEventArgs(GridViewDataColumn column, int visibleIndex, object value, IDictionary fields)
        { Column = column; VisibleIndex = visibleIndex; Value = value; this.fields = fields; }
        public GridViewDataColumn Column { get; private set; }
        public int VisibleIndex { get; private set; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
        public bool EncodeHtml { get; set; } = true;
        public object GetFieldValue(string fieldName) { return DataHelper.Field(fields, fieldName); }
    }

    public class ASPxGridViewColumnDataEventArgs : EventArgs
    {
        readonly IDictionary fields;
        internal ASPxGridViewColumnDataEventArgs(GridViewDataColumn column, int listSourceRowIndex, IDictionary fields)
        { Column = column; ListSourceRowIndex = listSourceRowIndex; this.fields = fields; }
        public GridViewDataColumn Column { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        /// <summary>
        /// IsGetData is fixed at true and IsSetData at false in this stub, so a handler's branch
        /// for storing a value never runs. In DevExpress the two flags change with the operation:
        /// one is set when the grid asks for an unbound cell's value, the other when it passes an
        /// edited value back.
        /// </summary>
        public bool IsGetData { get { return true; } }
        public bool IsSetData { get { return false; } }
        public object Value { get; set; }
        public object GetListSourceFieldValue(string fieldName) { return DataHelper.Field(fields, fieldName); }
    }

    public class ASPxGridViewDetailRowEventArgs : EventArgs
    {
        public ASPxGridViewDetailRowEventArgs(int visibleIndex, bool expanded) { VisibleIndex = visibleIndex; Expanded = expanded; }
        public int VisibleIndex { get; private set; }
        public bool Expanded { get; private set; }
    }

    public class ASPxGridViewDetailRowButtonEventArgs : EventArgs
    {
        internal ASPxGridViewDetailRowButtonEventArgs(int visibleIndex, object key) { VisibleIndex = visibleIndex; KeyValue = key; }
        public int VisibleIndex { get; private set; }
        public object KeyValue { get; private set; }
        public GridViewDetailRowButtonState ButtonState { get; set; }
    }

    public class ASPxGridViewEditFormEventArgs : EventArgs
    {
        internal ASPxGridViewEditFormEventArgs(Control editForm) { EditForm = editForm; }
        public Control EditForm { get; private set; }
    }

    public class ASPxGridViewEditorEventArgs : EventArgs
    {
        internal ASPxGridViewEditorEventArgs(GridViewDataColumn column, int visibleIndex, ASPxEditBase editor, object key, object value)
        { Column = column; VisibleIndex = visibleIndex; Editor = editor; KeyValue = key; Value = value; }
        public GridViewDataColumn Column { get; private set; }
        public int VisibleIndex { get; private set; }
        public ASPxEditBase Editor { get; private set; }
        public object KeyValue { get; private set; }
        public object Value { get; set; }
    }

    public class ASPxGridViewEditorCreateEventArgs : EventArgs
    {
        internal ASPxGridViewEditorCreateEventArgs(GridViewDataColumn column, int visibleIndex, EditPropertiesBase properties, object key, object value)
        { Column = column; VisibleIndex = visibleIndex; EditorProperties = properties; KeyValue = key; Value = value; }
        public GridViewDataColumn Column { get; private set; }
        public int VisibleIndex { get; private set; }
        public EditPropertiesBase EditorProperties { get; set; }
        public object KeyValue { get; private set; }
        public object Value { get; set; }
    }

    public class ASPxGridViewCustomCallbackEventArgs : EventArgs
    {
        public ASPxGridViewCustomCallbackEventArgs(string parameters) { Parameters = parameters; }
        public string Parameters { get; private set; }
    }

    public class ASPxGridViewAfterPerformCallbackEventArgs : EventArgs
    {
        public ASPxGridViewAfterPerformCallbackEventArgs(string callbackName, string[] args) { CallbackName = callbackName; Args = args; }
        public string CallbackName { get; private set; }
        public string[] Args { get; private set; }
    }

    public class ASPxGridViewCustomButtonCallbackEventArgs : EventArgs
    {
        public ASPxGridViewCustomButtonCallbackEventArgs(string buttonID, int visibleIndex) { ButtonID = buttonID; VisibleIndex = visibleIndex; }
        public string ButtonID { get; private set; }
        public int VisibleIndex { get; private set; }
    }

    public class ASPxGridViewCustomButtonEventArgs : EventArgs
    {
        internal ASPxGridViewCustomButtonEventArgs(GridViewCommandColumnCustomButton button, int visibleIndex) { Button = button; ButtonID = button.ID; VisibleIndex = visibleIndex; }
        public GridViewCommandColumnCustomButton Button { get; private set; }
        public string ButtonID { get; private set; }
        public int VisibleIndex { get; private set; }
        public DefaultBoolean Visible { get; set; }
    }

    public class ASPxGridViewCustomErrorTextEventArgs : EventArgs
    {
        public ASPxGridViewCustomErrorTextEventArgs(Exception exception, string errorText) { Exception = exception; ErrorText = errorText; }
        public Exception Exception { get; private set; }
        public string ErrorText { get; set; }
    }

    public class ASPxGridViewSummaryDisplayTextEventArgs : EventArgs
    {
        internal ASPxGridViewSummaryDisplayTextEventArgs(ASPxSummaryItem item, object value, string text) { Item = item; Value = value; Text = text; }
        public ASPxSummaryItem Item { get; private set; }
        public object Value { get; private set; }
        public string Text { get; set; }
        /// <summary>
        /// This is always false in this stub. In DevExpress it is true when the text being built
        /// belongs to a group summary item rather than a total summary.
        /// </summary>
        public bool IsGroupSummary { get { return false; } }
    }

    public class ASPxGridViewPageSizeEventArgs : EventArgs { }
    /// <summary>
    /// This stub's arguments carry no members, unlike DevExpress, whose arguments name the column
    /// being sorted or grouped.
    /// </summary>
    public class ASPxGridViewBeforeColumnGroupingSortingEventArgs : EventArgs { }

    public delegate void ASPxGridViewTableRowEventHandler(object sender, ASPxGridViewTableRowEventArgs e);
    public delegate void ASPxGridViewTableDataCellEventHandler(object sender, ASPxGridViewTableDataCellEventArgs e);
    public delegate void ASPxGridViewColumnDisplayTextEventHandler(object sender, ASPxGridViewColumnDisplayTextEventArgs e);
    public delegate void ASPxGridViewColumnDataEventHandler(object sender, ASPxGridViewColumnDataEventArgs e);
    public delegate void ASPxGridViewDetailRowEventHandler(object sender, ASPxGridViewDetailRowEventArgs e);
    public delegate void ASPxGridViewDetailRowButtonEventHandler(object sender, ASPxGridViewDetailRowButtonEventArgs e);
    public delegate void ASPxGridViewEditFormEventHandler(object sender, ASPxGridViewEditFormEventArgs e);
    public delegate void ASPxGridViewEditorEventHandler(object sender, ASPxGridViewEditorEventArgs e);
    public delegate void ASPxGridViewEditorCreateEventHandler(object sender, ASPxGridViewEditorCreateEventArgs e);
    public delegate void ASPxGridViewCustomCallbackEventHandler(object sender, ASPxGridViewCustomCallbackEventArgs e);
    public delegate void ASPxGridViewAfterPerformCallbackEventHandler(object sender, ASPxGridViewAfterPerformCallbackEventArgs e);
    public delegate void ASPxGridViewCustomButtonCallbackEventHandler(object sender, ASPxGridViewCustomButtonCallbackEventArgs e);
    public delegate void ASPxGridViewCustomButtonEventHandler(object sender, ASPxGridViewCustomButtonEventArgs e);
    public delegate void ASPxGridViewCustomErrorTextEventHandler(object sender, ASPxGridViewCustomErrorTextEventArgs e);
    public delegate void ASPxGridViewSummaryDisplayTextEventHandler(object sender, ASPxGridViewSummaryDisplayTextEventArgs e);
}

namespace DevExpress.Web.Data
{
    public class ASPxDataBaseUpdatingEventArgs : CancelEventArgs
    {
        readonly OrderedDictionary keys = new OrderedDictionary(), oldValues = new OrderedDictionary(), newValues = new OrderedDictionary();
        public OrderedDictionary Keys { get { return keys; } }
        public OrderedDictionary OldValues { get { return oldValues; } }
        public OrderedDictionary NewValues { get { return newValues; } }
    }

    public class ASPxDataInsertingEventArgs : ASPxDataBaseUpdatingEventArgs { }
    public class ASPxDataUpdatingEventArgs : ASPxDataBaseUpdatingEventArgs { }

    public class ASPxDataDeletingEventArgs : CancelEventArgs
    {
        readonly OrderedDictionary keys = new OrderedDictionary(), values = new OrderedDictionary();
        public OrderedDictionary Keys { get { return keys; } }
        public OrderedDictionary Values { get { return values; } }
    }

    public class ASPxDataBaseUpdatedEventArgs : EventArgs
    {
        internal ASPxDataBaseUpdatedEventArgs(int affected, Exception exception) { AffectedRecords = affected; Exception = exception; }
        public int AffectedRecords { get; private set; }
        public Exception Exception { get; private set; }
        public bool ExceptionHandled { get; set; }
        public OrderedDictionary Keys { get; internal set; }
        public OrderedDictionary NewValues { get; internal set; }
        public OrderedDictionary OldValues { get; internal set; }
        public OrderedDictionary Values { get; internal set; }
    }

    public class ASPxDataInsertedEventArgs : ASPxDataBaseUpdatedEventArgs { internal ASPxDataInsertedEventArgs(int a, Exception e) : base(a, e) { } }
    public class ASPxDataUpdatedEventArgs : ASPxDataBaseUpdatedEventArgs { internal ASPxDataUpdatedEventArgs(int a, Exception e) : base(a, e) { } }
    public class ASPxDataDeletedEventArgs : ASPxDataBaseUpdatedEventArgs { internal ASPxDataDeletedEventArgs(int a, Exception e) : base(a, e) { } }

    public class ASPxDataValidationEventArgs : EventArgs
    {
        readonly Dictionary<DevExpress.Web.ASPxGridView.GridViewColumn, string> errors = new Dictionary<DevExpress.Web.ASPxGridView.GridViewColumn, string>();
        internal ASPxDataValidationEventArgs(bool isNew, int visibleIndex) { IsNewRow = isNew; VisibleIndex = visibleIndex; }
        public bool IsNewRow { get; private set; }
        public int VisibleIndex { get; private set; }
        public OrderedDictionary Keys { get; } = new OrderedDictionary();
        public OrderedDictionary OldValues { get; } = new OrderedDictionary();
        public OrderedDictionary NewValues { get; } = new OrderedDictionary();
        public Dictionary<DevExpress.Web.ASPxGridView.GridViewColumn, string> Errors { get { return errors; } }
        public string RowError { get; set; }
        public bool HasErrors { get { return errors.Count > 0 || !string.IsNullOrEmpty(RowError); } }
    }

    public class ASPxDataInitNewRowEventArgs : EventArgs
    {
        public OrderedDictionary NewValues { get; } = new OrderedDictionary();
    }

    public class ASPxStartRowEditingEventArgs : CancelEventArgs
    {
        public ASPxStartRowEditingEventArgs(object key) { EditingKeyValue = key; }
        public object EditingKeyValue { get; private set; }
    }

    public class ASPxParseValueEventArgs : EventArgs
    {
        internal ASPxParseValueEventArgs(string fieldName, object value) { FieldName = fieldName; Value = value; }
        public string FieldName { get; private set; }
        public object Value { get; set; }
    }

    public delegate void ASPxDataInsertingEventHandler(object sender, ASPxDataInsertingEventArgs e);
    public delegate void ASPxDataUpdatingEventHandler(object sender, ASPxDataUpdatingEventArgs e);
    public delegate void ASPxDataDeletingEventHandler(object sender, ASPxDataDeletingEventArgs e);
    public delegate void ASPxDataInsertedEventHandler(object sender, ASPxDataInsertedEventArgs e);
    public delegate void ASPxDataUpdatedEventHandler(object sender, ASPxDataUpdatedEventArgs e);
    public delegate void ASPxDataDeletedEventHandler(object sender, ASPxDataDeletedEventArgs e);
    public delegate void ASPxDataValidationEventHandler(object sender, ASPxDataValidationEventArgs e);
    public delegate void ASPxDataInitNewRowEventHandler(object sender, ASPxDataInitNewRowEventArgs e);
    public delegate void ASPxStartRowEditingEventHandler(object sender, ASPxStartRowEditingEventArgs e);
    public delegate void ASPxParseValueEventHandler(object sender, ASPxParseValueEventArgs e);
}
