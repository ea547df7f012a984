// Replacement for the DevExpress ASP.NET 11.2 container controls: popup, panels, callback, callback panel, page/tab control, menu, news, hidden field, upload, loading panel, progress bar, pivot grid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxPopupControl
{
    /// <summary>
    /// Renders DevExpress-named container controls as plain HTML (divs, lists, links and tables),
    /// and each control's Render ends by handing off to the base RenderClientObject. Client state
    /// comes back through hidden inputs that LoadPostData reads: the popup's open flag, the active
    /// tab index, and the hidden field's name/value pairs. The popup, both tab controls and the
    /// hidden field call RegisterRequiresPostBack in OnPreRender, so their LoadPostData runs even
    /// when no input of theirs is named in the post. Callbacks pass through OnCallback overrides,
    /// which return either freshly rendered markup or the handler's Result string. Data-bound
    /// controls select their rows in DataBind and bind themselves in OnPreRender if only a
    /// DataSourceID is set.
    /// </summary>
    public class PopupControlContentControl : ContentControl { }
    public class PopupClientSideEvents : ClientSideEvents { }
    public enum PopupHorizontalAlign { NotSet, WindowCenter, Center, LeftSides, RightSides, OutsideLeft, OutsideRight }
    public enum PopupVerticalAlign { NotSet, WindowCenter, Middle, TopSides, BottomSides, Above, Below }
    public enum CloseAction { None, CloseButton, OuterMouseClick, MouseOut }

    /// <summary>A window (fixed div) shown on page load or by the client Show()/Hide(); its content can be re-rendered by PerformCallback.
    /// Its client visibility is posted back: a window the user closed stays closed after a postback.</summary>
    public class ASPxPopupControl : ASPxWebControl, IPostBackDataHandler
    {
        static readonly object EventWindowCallback = new object();
        readonly ContentControlCollection content;
        readonly PopupClientSideEvents clientSideEvents = new PopupClientSideEvents();
        bool open; // open on the client before this postback
        string target; // the control that raised this postback
        public ASPxPopupControl() { content = new ContentControlCollection(this); }

        [PersistenceMode(PersistenceMode.InnerProperty)] public ContentControlCollection ContentCollection { get { return content; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public PopupClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
        protected override ClientSideEvents ClientEvents { get { return clientSideEvents; } }
        protected override string ClientType { get { return "Popup"; } }
        public bool ShowOnPageLoad { get { return (bool)(ViewState["ShowOnPageLoad"] ?? false); } set { ViewState["ShowOnPageLoad"] = value; } }
        public string HeaderText { get { return (string)ViewState["HeaderText"] ?? ""; } set { ViewState["HeaderText"] = value; } }
        public string FooterText { get; set; }
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowCloseButton { get; set; } = true;
        public bool Modal { get; set; }
        /// <summary>
        /// AllowDragging, AllowResize, CloseAction, PopupElementID and the alignment and offset
        /// properties are stored but never read by Render, so the window is always fixed at the
        /// page centre and closes only through Hide. This differs from DevExpress, where these
        /// properties place the window beside an element, let the user drag or resize it, and close
        /// it on an outer click.
        /// </summary>
        public bool AllowDragging { get; set; }
        public bool AllowResize { get; set; }
        public bool ShowShadow { get; set; }
        public bool ShowPageScrollbarWhenModal { get; set; }
        public bool AutoUpdatePosition { get; set; }
        public string PopupElementID { get; set; }
        public string ContentUrl { get; set; }
        public string Text { get; set; }
        public CloseAction CloseAction { get; set; }
        public PopupHorizontalAlign PopupHorizontalAlign { get; set; }
        public PopupVerticalAlign PopupVerticalAlign { get; set; }
        public int PopupHorizontalOffset { get; set; }
        public int PopupVerticalOffset { get; set; }
        public string PopupAction { get; set; }
        public bool EnableAnimation { get; set; }
        public bool EnableHierarchyRecreation { get; set; }
        public bool RenderIFrameForPopupElements { get; set; }
        public string LoadingPanelText { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle HeaderStyle { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle ContentStyle { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle ModalBackgroundStyle { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle FooterStyle { get; } = new AppearanceStyle();
        public event CallbackEventHandlerBase WindowCallback { add { Events.AddHandler(EventWindowCallback, value); } remove { Events.RemoveHandler(EventWindowCallback, value); } }

        protected override string OnCallback(string argument)
        {
            var h = (CallbackEventHandlerBase)Events[EventWindowCallback];
            if (h != null) h(this, new CallbackEventArgsBase(argument));
            return RenderContent();
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            var posted = postCollection[UniqueID + "$V"];
            if (posted == "0") ShowOnPageLoad = false;
            open = posted == "1";
            target = postCollection["__EVENTTARGET"];
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }

        protected override void OnPreRender(EventArgs e) { base.OnPreRender(e); Page.RegisterRequiresPostBack(this); }

        string RenderContent()
        {
            var sw = new StringWriter();
            using (var w = new HtmlTextWriter(sw)) { foreach (Control c in Controls) c.RenderControl(w); }
            return sw.ToString();
        }

        // A grid's commands and its edit form's editors are callbacks in DevExpress: an open window stays open across them.
        bool RaisedByGrid(Control parent)
        {
            foreach (Control c in parent.Controls)
                if (c is ASPxGridView.ASPxGridView && (target == c.UniqueID || target.StartsWith(c.UniqueID + "$")) || RaisedByGrid(c)) return true;
            return false;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            string display = (ShowOnPageLoad || open && !string.IsNullOrEmpty(target) && RaisedByGrid(this)) && ClientVisible ? "block" : "none";
            int z = open ? 10000 : 10002; // a window shown now stands above those that were open already
            if (Modal) writer.Write("<div id=\"" + ClientID + "_MB\" class=\"dxpcModalBackground\" style=\"display:" + display + ";position:fixed;left:0;top:0;right:0;bottom:0;background:rgba(0,0,0,.3);z-index:" + (z - 1) + "\"></div>");
            writer.Write("<div id=\"" + ClientID + "\" class=\"dxpcControl" + (string.IsNullOrEmpty(CssClass) ? "" : " " + CssClass) + "\" style=\"display:" + display
                + ";position:fixed;left:50%;top:40%;transform:translate(-50%,-40%);z-index:" + z + ";background:#fff;border:1px solid #888;box-shadow:0 2px 8px #888;min-width:"
                + (Width.IsEmpty ? "200px" : Width.ToString()) + "\">");
            if (ShowHeader)
                writer.Write("<div class=\"dxpcHeader\" style=\"padding:4px 8px;background:#eee;border-bottom:1px solid #ccc\"><span>" + HttpUtility.HtmlEncode(HeaderText) + "</span>"
                    + (ShowCloseButton ? "<a href=\"javascript:void(0)\" style=\"float:right;text-decoration:none\" onclick=\"dx.objs[" + HttpUtility.HtmlAttributeEncode(Js(ClientID)) + "].Hide()\">\u00d7</a>" : "") + "</div>");
            writer.Write("<div id=\"" + ClientID + "_C\" class=\"dxpcContent\" style=\"padding:8px" + (Height.IsEmpty ? "" : ";height:" + Height) + "\">");
            if (!string.IsNullOrEmpty(ContentUrl)) writer.Write("<iframe src=\"" + HttpUtility.HtmlAttributeEncode(ResolveUrl(ContentUrl)) + "\" style=\"border:0;width:100%;height:100%\"></iframe>");
            RenderChildren(writer);
            writer.Write("</div>");
            if (ShowFooter) writer.Write("<div class=\"dxpcFooter\">" + HttpUtility.HtmlEncode(FooterText) + "</div>");
            writer.Write("<input type=\"hidden\" id=\"" + ClientID + "_V\" name=\"" + UniqueID + "$V\" value=\"" + (display == "block" ? "1" : "0") + "\"/>");
            RenderClientObject(writer);
            writer.Write("</div>");
        }
    }
}

namespace DevExpress.Web.ASPxPanel
{
    public class PanelContent : ContentControl { }

    /// <summary>A div holding its PanelCollection content.</summary>
    public class ASPxPanel : ASPxPanelBase { }

    public class ASPxPanelBase : ASPxWebControl
    {
        readonly ContentControlCollection panels;
        public ASPxPanelBase() { panels = new ContentControlCollection(this); }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ContentControlCollection PanelCollection { get { return panels; } }
        /// <summary>
        /// DefaultButton is stored but not read in this stub, so pressing Enter inside the panel
        /// does not click the named button as it does in DevExpress.
        /// </summary>
        public string DefaultButton { get; set; }
        public bool ScrollBars { get; set; }
        protected override string ClientType { get { return "Panel"; } }

        /// <summary>As in DevExpress, the panel also finds the controls of its content (panel.FindControl("editor")).</summary>
        public override Control FindControl(string id)
        {
            var found = base.FindControl(id);
            foreach (var content in panels)
                if (found == null) found = content.FindControl(id);
            return found;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            AddAttributesToRender(writer);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            RenderInner(writer);
            RenderClientObject(writer);
            writer.RenderEndTag();
        }

        protected virtual void RenderInner(HtmlTextWriter writer) { RenderChildren(writer); }
    }
}

namespace DevExpress.Web.ASPxRoundPanel
{
    /// <summary>A panel with a header line.</summary>
    public class ASPxRoundPanel : DevExpress.Web.ASPxPanel.ASPxPanelBase
    {
        public string HeaderText { get { return (string)ViewState["HeaderText"] ?? ""; } set { ViewState["HeaderText"] = value; } }
        public bool ShowHeader { get; set; } = true;
        public bool ShowCollapseButton { get; set; }
        public bool Collapsed { get; set; }
        public string View { get; set; }
        public string HeaderNavigateUrl { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle HeaderStyle { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle ContentPaddings { get; } = new AppearanceStyle();

        protected override void RenderInner(HtmlTextWriter writer)
        {
            if (ShowHeader && HeaderText.Length > 0) writer.Write("<div class=\"dxrpHeader\" style=\"font-weight:bold;padding:4px;border-bottom:1px solid #ccc\">" + HttpUtility.HtmlEncode(HeaderText) + "</div>");
            writer.Write("<div class=\"dxrpContent\" style=\"padding:4px\">");
            RenderChildren(writer);
            writer.Write("</div>");
        }
    }
}

namespace DevExpress.Web.ASPxCallback
{
    public class CallbackEventArgs : CallbackEventArgsBase
    {
        public CallbackEventArgs(string parameter) : base(parameter) { }
        public string Result { get; set; }
    }

    public delegate void CallbackEventHandler(object source, CallbackEventArgs e);
    public class CallbackClientSideEvents : ClientSideEvents { }

    /// <summary>A non-visual control: the client PerformCallback(arg) raises Callback on the server; e.Result goes back to CallbackComplete.</summary>
    public class ASPxCallback : ASPxWebControl
    {
        readonly CallbackClientSideEvents clientSideEvents = new CallbackClientSideEvents();
        [PersistenceMode(PersistenceMode.InnerProperty)] public CallbackClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
        protected override ClientSideEvents ClientEvents { get { return clientSideEvents; } }
        protected override string ClientType { get { return "Callback"; } }
        public event CallbackEventHandler Callback;

        protected override string OnCallback(string argument)
        {
            var e = new CallbackEventArgs(argument);
            if (Callback != null) Callback(this, e);
            return e.Result ?? "";
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<span id=\"" + ClientID + "\" style=\"display:none\"></span>");
            RenderClientObject(writer);
        }
    }
}

namespace DevExpress.Web.ASPxCallbackPanel
{
    /// <summary>A panel whose content the client PerformCallback(arg) re-renders after the server Callback event.</summary>
    public class ASPxCallbackPanel : DevExpress.Web.ASPxPanel.ASPxPanelBase
    {
        public event CallbackEventHandlerBase Callback;
        /// <summary>
        /// ShowLoadingPanel, HideContentOnCallback and LoadingPanelText are not read in this stub,
        /// so nothing marks the panel as loading while a callback runs, unlike DevExpress, where
        /// ShowLoadingPanel displays a loading panel over the content.
        /// </summary>
        public bool ShowLoadingPanel { get; set; }
        public bool HideContentOnCallback { get; set; }
        public string LoadingPanelText { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ClientSideEvents ClientSideEvents { get; } = new ClientSideEvents();
        protected override ClientSideEvents ClientEvents { get { return ClientSideEvents; } }

        protected override string OnCallback(string argument)
        {
            if (Callback != null) Callback(this, new CallbackEventArgsBase(argument));
            return RenderToString();
        }
    }
}

namespace DevExpress.Web.ASPxTabControl
{
    /// <summary>A tab: name, text, visibility; the base of TabPage.</summary>
    public class TabBase
    {
        internal ITabOwner Owner;
        public TabBase() { Visible = true; ClientVisible = true; ClientEnabled = true; Enabled = true; }
        public string Name { get; set; }
        public string Text { get; set; }
        public string NavigateUrl { get; set; }
        public string ToolTip { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
        public bool ClientVisible { get; set; }
        public bool ClientEnabled { get; set; }
        public int VisibleIndex { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ImageProperties TabImage { get; } = new ImageProperties();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle TabStyle { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle ActiveTabStyle { get; } = new AppearanceStyle();
        public int Index { get { return Owner == null ? -1 : Owner.IndexOf(this); } }
    }

    internal interface ITabOwner { int IndexOf(TabBase tab); }

    public class Tab : TabBase { }

    /// <summary>A page of the page control, with its content controls.</summary>
    public class TabPage : TabBase
    {
        internal readonly ContentControlCollection content;
        internal Control OwnerControl;
        public TabPage() { content = new ContentControlCollection(null); }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ContentControlCollection ContentCollection { get { return content; } }
        public Control FindControl(string id) { foreach (var c in content) { var f = c.FindControl(id); if (f != null) return f; } return null; }
    }

    public class TabCollectionBase<T> : Collection<T>, ITabOwner where T : TabBase
    {
        internal Action<T> Added;
        public T FindByName(string name) { return this.FirstOrDefault(t => t.Name == name); }
        public T FindByText(string text) { return this.FirstOrDefault(t => t.Text == text); }
        int ITabOwner.IndexOf(TabBase tab) { return IndexOf((T)tab); }
        protected override void InsertItem(int index, T item) { item.Owner = this; base.InsertItem(index, item); if (Added != null) Added(item); }
    }

    public class TabPageCollection : TabCollectionBase<TabPage> { }
    public class TabCollection : TabCollectionBase<Tab> { }

    public class TabControlEventArgs : EventArgs
    {
        public TabControlEventArgs(TabBase tab) { Tab = tab; }
        public TabBase Tab { get; private set; }
    }

    public class TabControlCancelEventArgs : TabControlEventArgs
    {
        public TabControlCancelEventArgs(TabBase tab) : base(tab) { }
        public bool Cancel { get; set; }
    }

    public delegate void TabControlEventHandler(object source, TabControlEventArgs e);
    public delegate void TabControlCancelEventHandler(object source, TabControlCancelEventArgs e);

    /// <summary>Base of the tab strip: the active tab (kept in a hidden field so the client can switch tabs) and the tab links.</summary>
    public abstract class ASPxTabControlBase : ASPxWebControl, IPostBackEventHandler, IPostBackDataHandler
    {
        [PersistenceMode(PersistenceMode.InnerProperty)] public ClientSideEvents ClientSideEvents { get; } = new ClientSideEvents();
        protected override ClientSideEvents ClientEvents { get { return ClientSideEvents; } }
        protected override string ClientType { get { return "Tabs"; } }
        public event TabControlEventHandler ActiveTabChanged;
        public event TabControlCancelEventHandler ActiveTabChanging;
        public bool AutoPostBack { get; set; }
        public bool EnableHierarchyRecreation { get; set; }
        public bool EnableTabScrolling { get; set; }
        public string TabAlign { get; set; }
        public string TabPosition { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle ContentStyle { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle TabStyle { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle ActiveTabStyle { get; } = new AppearanceStyle();
        protected abstract IList<TabBase> TabList { get; }

        public int ActiveTabIndex { get { return (int)(ViewState["ActiveTabIndex"] ?? 0); } set { ViewState["ActiveTabIndex"] = value; } }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            int i;
            if (!int.TryParse(postCollection[UniqueID + "$AT"], out i) || i == ActiveTabIndex) return false;
            ActiveTabIndex = i;
            return true;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { OnActiveTabChanged(); }

        void OnActiveTabChanged()
        {
            var tabs = TabList;
            if (ActiveTabChanged != null && ActiveTabIndex >= 0 && ActiveTabIndex < tabs.Count) ActiveTabChanged(this, new TabControlEventArgs(tabs[ActiveTabIndex]));
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            int i;
            if (!int.TryParse(eventArgument, out i)) return;
            var tabs = TabList;
            if (i < 0 || i >= tabs.Count) return;
            var e = new TabControlCancelEventArgs(tabs[i]);
            if (ActiveTabChanging != null) ActiveTabChanging(this, e);
            if (e.Cancel) return;
            ActiveTabIndex = i;
            OnActiveTabChanged();
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.RegisterRequiresPostBack(this);
        }

        protected override void GetClientProperties(List<string> props)
        {
            props.Add("post:" + (AutoPostBack || ActiveTabChanged != null ? "true" : "false"));
            props.Add("count:" + TabList.Count);
        }

        protected void RenderTabs(HtmlTextWriter writer)
        {
            var tabs = TabList;
            writer.Write("<input type=\"hidden\" id=\"" + ClientID + "_AT\" name=\"" + UniqueID + "$AT\" value=\"" + ActiveTabIndex + "\"/>");
            writer.Write("<div class=\"dxtcTabs\" style=\"border-bottom:1px solid #999\">");
            for (int i = 0; i < tabs.Count; i++)
            {
                var t = tabs[i];
                if (!t.Visible) continue;
                string style = "display:" + (t.ClientVisible ? "inline-block" : "none") + ";padding:3px 10px;margin-right:2px;border:1px solid #999;border-bottom:0;" + (i == ActiveTabIndex ? "background:#fff;font-weight:bold" : "background:#eee");
                string href = !string.IsNullOrEmpty(t.NavigateUrl) ? ResolveUrl(t.NavigateUrl) : "javascript:void(0)";
                string click = string.IsNullOrEmpty(t.NavigateUrl) && t.Enabled && t.ClientEnabled ? " onclick=\"dx.tab(" + HttpUtility.HtmlAttributeEncode(Js(ClientID)) + "," + i + ");return false\"" : "";
                writer.Write("<a id=\"" + ClientID + "_T" + i + "\" class=\"dxtcTab" + (i == ActiveTabIndex ? " dxtcActiveTab" : "") + "\" style=\"" + style + "\" href=\"" + HttpUtility.HtmlAttributeEncode(href) + "\"" + click
                    + (t.ClientEnabled && t.Enabled ? "" : " disabled=\"disabled\"") + ">" + HttpUtility.HtmlEncode(t.Text ?? t.Name) + "</a>");
            }
            writer.Write("</div>");
        }
    }

    /// <summary>A tab strip without content.</summary>
    public class ASPxTabControl : ASPxTabControlBase
    {
        readonly TabCollection tabs = new TabCollection();
        [PersistenceMode(PersistenceMode.InnerProperty)] public TabCollection Tabs { get { return tabs; } }
        protected override IList<TabBase> TabList { get { return tabs.Cast<TabBase>().ToList(); } }
        public Tab ActiveTab { get { return ActiveTabIndex >= 0 && ActiveTabIndex < tabs.Count ? tabs[ActiveTabIndex] : null; } set { ActiveTabIndex = tabs.IndexOf(value); } }

        protected override void Render(HtmlTextWriter writer)
        {
            AddAttributesToRender(writer);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            RenderTabs(writer);
            RenderClientObject(writer);
            writer.RenderEndTag();
        }
    }

    /// <summary>Tab pages, each with its content; all pages are rendered, the inactive ones hidden, so the client switches tabs.</summary>
    public class ASPxPageControl : ASPxTabControlBase
    {
        readonly TabPageCollection pages = new TabPageCollection();
        public ASPxPageControl()
        {
            pages.Added = p => { p.OwnerControl = this; foreach (var c in p.ContentCollection) Controls.Add(c); p.content.Added = c => Controls.Add(c); };
        }
        [PersistenceMode(PersistenceMode.InnerProperty)] public TabPageCollection TabPages { get { return pages; } }
        protected override IList<TabBase> TabList { get { return pages.Cast<TabBase>().ToList(); } }
        public TabPage ActiveTabPage { get { return ActiveTabIndex >= 0 && ActiveTabIndex < pages.Count ? pages[ActiveTabIndex] : null; } set { ActiveTabIndex = pages.IndexOf(value); } }

        protected override void Render(HtmlTextWriter writer)
        {
            AddAttributesToRender(writer);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            RenderTabs(writer);
            for (int i = 0; i < pages.Count; i++)
            {
                var p = pages[i];
                if (!p.Visible) continue;
                writer.Write("<div id=\"" + ClientID + "_C" + i + "\" class=\"dxtcPageContent\" style=\"padding:4px;border:1px solid #999;border-top:0;display:" + (i == ActiveTabIndex ? "block" : "none") + "\">");
                foreach (var c in p.ContentCollection) c.RenderControl(writer);
                writer.Write("</div>");
            }
            RenderClientObject(writer);
            writer.RenderEndTag();
        }
    }
}

namespace DevExpress.Web.ASPxMenu
{
    /// <summary>A menu item: link (NavigateUrl) or a postback raising ItemClick; may hold sub-items.</summary>
    public class MenuItem
    {
        internal MenuItemCollection Owner;
        public MenuItem() { Visible = true; Enabled = true; ClientVisible = true; }
        public MenuItem(string text) : this() { Text = text; }
        public MenuItem(string text, string name) : this(text) { Name = name; }
        public string Name { get; set; }
        public string Text { get; set; }
        public string NavigateUrl { get; set; }
        public string Target { get; set; }
        public string ToolTip { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
        public bool ClientVisible { get; set; }
        public bool BeginGroup { get; set; }
        public bool Selected { get; set; }
        public string GroupName { get; set; }
        public bool Checked { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ImageProperties Image { get; } = new ImageProperties();
        [PersistenceMode(PersistenceMode.InnerProperty)] public MenuItemCollection Items { get; } = new MenuItemCollection();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle ItemStyle { get; } = new AppearanceStyle();
        public int Index { get { return Owner == null ? -1 : Owner.IndexOf(this); } }
        /// <summary>Position among the visible items of its level.</summary>
        public int VisibleIndex { get { return Owner == null || !Visible ? -1 : Owner.Where(i => i.Visible).ToList().IndexOf(this); } }
    }

    public class MenuItemCollection : Collection<MenuItem>
    {
        public MenuItem Add(string text) { var i = new MenuItem(text); Add(i); return i; }
        public MenuItem Add(string text, string name) { var i = new MenuItem(text, name); Add(i); return i; }
        public MenuItem FindByName(string name)
        {
            foreach (var i in this) { if (i.Name == name) return i; var f = i.Items.FindByName(name); if (f != null) return f; }
            return null;
        }
        public MenuItem FindByText(string text) { return this.FirstOrDefault(i => i.Text == text); }
        protected override void InsertItem(int index, MenuItem item) { item.Owner = this; base.InsertItem(index, item); }

        internal IEnumerable<MenuItem> All() { foreach (var i in this) { yield return i; foreach (var s in i.Items.All()) yield return s; } }
    }

    public class MenuItemEventArgs : EventArgs
    {
        public MenuItemEventArgs(MenuItem item) { Item = item; }
        public MenuItem Item { get; private set; }
    }

    public delegate void MenuItemEventHandler(object source, MenuItemEventArgs e);
    public enum ItemLinkMode { ContentBounds, TextOnly, TextAndImage }
    public enum Orientation { Horizontal, Vertical }

    /// <summary>A menu rendered as a list of links; an item without NavigateUrl posts back and raises ItemClick with SelectedItem set.</summary>
    public class ASPxMenu : ASPxWebControl, IPostBackEventHandler
    {
        readonly MenuItemCollection items = new MenuItemCollection();
        [PersistenceMode(PersistenceMode.InnerProperty)] public MenuItemCollection Items { get { return items; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ClientSideEvents ClientSideEvents { get; } = new ClientSideEvents();
        protected override ClientSideEvents ClientEvents { get { return ClientSideEvents; } }
        public event MenuItemEventHandler ItemClick;
        public bool AutoPostBack { get; set; }
        public bool AllowSelectItem { get; set; }
        public bool ShowPopOutImages { get; set; }
        public bool EnableHotTrack { get; set; }
        public bool EnableAnimation { get; set; }
        public ItemLinkMode ItemLinkMode { get; set; }
        public Orientation Orientation { get; set; }
        public string ItemAutoWidth { get; set; }
        public string SeparatorWidth { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle ItemStyle { get; } = new AppearanceStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle SubMenuStyle { get; } = new AppearanceStyle();

        /// <summary>The selected item (index path kept in view state).</summary>
        public MenuItem SelectedItem
        {
            get { var p = (string)ViewState["Sel"]; return p == null ? null : ByPath(p); }
            set { ViewState["Sel"] = value == null ? null : PathOf(value); }
        }

        MenuItem ByPath(string path)
        {
            MenuItem item = null; var list = items;
            foreach (var s in path.Split('.')) { int i = int.Parse(s); if (i >= list.Count) return null; item = list[i]; list = item.Items; }
            return item;
        }

        string PathOf(MenuItem item)
        {
            foreach (var i in items.All()) if (i == item) return Path(items, item);
            return null;
        }

        static string Path(MenuItemCollection list, MenuItem target)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] == target) return i.ToString();
                var sub = Path(list[i].Items, target);
                if (sub != null) return i + "." + sub;
            }
            return null;
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            var item = ByPath(eventArgument);
            if (item == null) return;
            SelectedItem = item;
            if (ItemClick != null) ItemClick(this, new MenuItemEventArgs(item));
        }

        protected override void Render(HtmlTextWriter writer)
        {
            AddAttributesToRender(writer);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            RenderItems(writer, items, "");
            RenderClientObject(writer);
            writer.RenderEndTag();
        }

        void RenderItems(HtmlTextWriter writer, MenuItemCollection list, string prefix)
        {
            writer.Write("<ul class=\"dxmMenu\" style=\"list-style:none;margin:0;padding:0\">");
            var selected = SelectedItem;
            for (int i = 0; i < list.Count; i++)
            {
                var item = list[i];
                if (!item.Visible) continue;
                string path = prefix + i;
                string text = HttpUtility.HtmlEncode(item.Text ?? item.Name);
                writer.Write("<li class=\"dxmItem" + (item == selected ? " dxmSelected" : "") + "\" style=\"display:" + (Orientation == Orientation.Vertical || prefix.Length > 0 ? "block" : "inline-block") + ";margin-right:8px" + (item.ClientVisible ? "" : ";display:none") + "\">");
                if (!item.Enabled) writer.Write("<span>" + text + "</span>");
                else if (!string.IsNullOrEmpty(item.NavigateUrl))
                    writer.Write("<a href=\"" + HttpUtility.HtmlAttributeEncode(ResolveUrl(item.NavigateUrl)) + "\"" + (string.IsNullOrEmpty(item.Target) ? "" : " target=\"" + item.Target + "\"") + ">" + text + "</a>");
                else if (item.Items.Count > 0) writer.Write("<span>" + text + "</span>");
                else writer.Write("<a href=\"javascript:void(0)\" onclick=\"" + HttpUtility.HtmlAttributeEncode("dx.menuClick(" + Js(ClientID) + "," + Js(path) + "," + Js(item.Name) + ")") + ";return false\">" + text + "</a>");
                // Sub-items are rendered as a nested list inside their parent's list item and are
                // visible at once. In DevExpress they open as pop-out submenus instead.
                if (item.Items.Count > 0) RenderItems(writer, item.Items, path + ".");
                writer.Write("</li>");
            }
            writer.Write("</ul>");
        }
    }
}

namespace DevExpress.Web.ASPxNewsControl
{
    /// <summary>A list of news items bound to a data source (date, header, text fields).</summary>
    public class ASPxNewsControl : ASPxWebControl
    {
        IEnumerable data;
        public string DataSourceID { get; set; }
        public object DataSource { get; set; }
        public string DateField { get; set; }
        public string HeaderTextField { get; set; }
        public string TextField { get; set; }
        /// <summary>
        /// NavigateUrlField, NavigateUrlFormatString, NameField and ImageUrlField are not read by
        /// Render, so items get no link or image, unlike DevExpress, which uses them to build each
        /// item's header link and picture.
        /// </summary>
        public string NavigateUrlField { get; set; }
        public string NavigateUrlFormatString { get; set; }
        public string NameField { get; set; }
        public string ImageUrlField { get; set; }
        /// <summary>
        /// PagerSettings and ItemSettings are accepted but never used: every bound row is rendered
        /// on one page with its full text. DevExpress instead pages the items by ItemsPerPage and
        /// cuts long text at MaxLength, appending TailText.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)] public PagerSettingsHolder PagerSettings { get; } = new PagerSettingsHolder();
        [PersistenceMode(PersistenceMode.InnerProperty)] public ItemSettingsHolder ItemSettings { get; } = new ItemSettingsHolder();

        public override void DataBind()
        {
            base.DataBind();
            data = DataHelper.Select(this, DataSource, DataSourceID ?? "", null);
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (data == null && !string.IsNullOrEmpty(DataSourceID)) DataBind();
            base.OnPreRender(e);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            AddAttributesToRender(writer);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            if (data != null)
                foreach (var row in data)
                {
                    var f = DataHelper.ToFields(row);
                    var date = DataHelper.Field(f, DateField);
                    writer.Write("<div class=\"dxncItem\" style=\"margin-bottom:8px\">");
                    if (date is DateTime) writer.Write("<div class=\"dxncItemDate\" style=\"color:#666\">" + ((DateTime)date).ToShortDateString() + "</div>");
                    writer.Write("<div class=\"dxncItemHeader\" style=\"font-weight:bold\">" + HttpUtility.HtmlEncode(Convert.ToString(DataHelper.Field(f, HeaderTextField))) + "</div>");
                    writer.Write("<div class=\"dxncItemContent\">" + HttpUtility.HtmlEncode(Convert.ToString(DataHelper.Field(f, TextField))) + "</div></div>");
                }
            writer.RenderEndTag();
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PagerSettingsHolder { public int ItemsPerPage { get; set; } public bool ShowNumericButtons { get; set; } public string Position { get; set; } }
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ItemSettingsHolder { public int MaxLength { get; set; } public bool ShowImageAsLink { get; set; } public string DateVerticalPosition { get; set; } public string TailText { get; set; } }
}

namespace DevExpress.Web.ASPxHiddenField
{
    /// <summary>Named values kept across postbacks (and readable on the client with Get/Set).</summary>
    public class ASPxHiddenField : ASPxWebControl, IPostBackDataHandler
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public object this[string name] { get { object v; return values.TryGetValue(name, out v) ? v : null; } set { values[name] = value; } }
        public object Get(string name) { return this[name]; }
        public void Set(string name, object value) { this[name] = value; }
        public bool Contains(string name) { return values.ContainsKey(name); }
        public void Remove(string name) { values.Remove(name); }
        public void Clear() { values.Clear(); }
        public int Count { get { return values.Count; } }
        /// <summary>
        /// SyncWithServer is stored but not read, so values are posted back and restored whatever
        /// it is set to.
        /// </summary>
        public bool SyncWithServer { get; set; } = true;

        bool IPostBackDataHandler.LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            var posted = postCollection[UniqueID];
            if (posted == null) return false;
            values.Clear();
            foreach (var pair in posted.Split(new[] { '\u001e' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = pair.IndexOf('\u001f');
                // Values come back as strings, because Render writes them with Convert.ToString. A
                // number or bool set before the postback is therefore a string after it, for
                // example 5 becomes "5", unlike DevExpress, which restores the value's type. A
                // pair whose separator is the first character (i == 0) has an empty name and is
                // dropped.
                if (i > 0) values[pair.Substring(0, i)] = pair.Substring(i + 1);
            }
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }

        protected override void OnPreRender(EventArgs e) { base.OnPreRender(e); Page.RegisterRequiresPostBack(this); }

        protected override void GetClientProperties(List<string> props)
        {
            props.Add("values:{" + string.Join(",", values.Select(p => Js(p.Key) + ":" + JsValue(p.Value))) + "}");
        }

        protected override void Render(HtmlTextWriter writer)
        {
            string v = string.Join("\u001e", values.Select(p => p.Key + "\u001f" + Convert.ToString(p.Value, System.Globalization.CultureInfo.InvariantCulture)));
            writer.Write("<input type=\"hidden\" id=\"" + ClientID + "\" name=\"" + UniqueID + "\" value=\"" + HttpUtility.HtmlAttributeEncode(v) + "\"/>");
            RenderClientObject(writer);
        }
    }
}

namespace DevExpress.Web.ASPxLoadingPanel
{
    /// <summary>A "loading" message the client shows with Show()/Hide().</summary>
    public class ASPxLoadingPanel : ASPxWebControl
    {
        public string Text { get; set; }
        public bool Modal { get; set; }
        public string ContainerElementID { get; set; }
        /// <summary>
        /// Modal, ShowImage and ContainerElementID are not read: the panel is always a text-only
        /// box fixed at the page centre, unlike DevExpress, which can darken the page, show an
        /// animated image and cover a given element.
        /// </summary>
        public bool ShowImage { get; set; }
        protected override string ClientType { get { return "Popup"; } }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<div id=\"" + ClientID + "\" style=\"display:none;position:fixed;left:50%;top:40%;z-index:10001;background:#fff;border:1px solid #888;padding:8px\">" + HttpUtility.HtmlEncode(Text ?? "Загрузка…") + "</div>");
            RenderClientObject(writer);
        }
    }
}

namespace DevExpress.Web.ASPxEditors
{
    /// <summary>A progress bar (position between Minimum and Maximum).</summary>
    public class ASPxProgressBar : ASPxEditBase
    {
        public decimal Position { get; set; }
        public decimal Minimum { get; set; }
        public decimal Maximum { get; set; } = 100;
        public bool ShowPosition { get; set; } = true;
        public object Value { get { return Position; } set { Position = Convert.ToDecimal(value); } }

        protected override void Render(HtmlTextWriter writer)
        {
            decimal pct = Maximum > Minimum ? (Position - Minimum) * 100 / (Maximum - Minimum) : 0;
            writer.Write("<div id=\"" + ClientID + "\" style=\"border:1px solid #999;width:" + (Width.IsEmpty ? "200px" : Width.ToString()) + "\"><div style=\"background:#6a9;width:"
                + pct.ToString("0", System.Globalization.CultureInfo.InvariantCulture) + "%\">" + (ShowPosition ? pct.ToString("0") + "%" : "&nbsp;") + "</div></div>");
            RenderClientObject(writer);
        }
    }
}

namespace DevExpress.Web.ASPxPivotGrid
{
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }

    /// <summary>A field of the pivot grid.</summary>
    public class PivotGridField
    {
        public string ID { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public PivotArea Area { get; set; }
        public int AreaIndex { get; set; }
        public bool Visible { get; set; } = true;
        public string CellFormat { get; set; }
        public string ValueFormat { get; set; }
        /// <summary>
        /// SummaryType and ValueFormat are not read by Render, and FilterArea fields are ignored.
        /// Every data cell is therefore a plain sum, and no grand-total row or column is rendered,
        /// unlike DevExpress, which applies the field's summary type (count, average and so on) and
        /// shows grand totals.
        /// </summary>
        public string SummaryType { get; set; }
    }

    public class PivotGridFieldCollection : Collection<PivotGridField> { }

    /// <summary>A cross table: row-area fields down, column-area fields across, sums of the data-area fields.</summary>
    public class ASPxPivotGrid : ASPxWebControl
    {
        IEnumerable data;
        [PersistenceMode(PersistenceMode.InnerProperty)] public PivotGridFieldCollection Fields { get; } = new PivotGridFieldCollection();
        public string DataSourceID { get; set; }
        public object DataSource { get; set; }

        public override void DataBind() { base.DataBind(); data = DataHelper.Select(this, DataSource, DataSourceID ?? "", null); }

        protected override void OnPreRender(EventArgs e)
        {
            if (data == null && !string.IsNullOrEmpty(DataSourceID)) DataBind();
            base.OnPreRender(e);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            var rowsF = Fields.Where(f => f.Visible && f.Area == PivotArea.RowArea).OrderBy(f => f.AreaIndex).ToList();
            var colsF = Fields.Where(f => f.Visible && f.Area == PivotArea.ColumnArea).OrderBy(f => f.AreaIndex).ToList();
            var dataF = Fields.Where(f => f.Visible && f.Area == PivotArea.DataArea).OrderBy(f => f.AreaIndex).ToList();
            var rows = data == null ? new List<System.Collections.Specialized.OrderedDictionary>() : data.Cast<object>().Select(DataHelper.ToFields).ToList();
            Func<System.Collections.Specialized.OrderedDictionary, List<PivotGridField>, string> key = (r, fs) => string.Join(" / ", fs.Select(f => Convert.ToString(DataHelper.Field(r, f.FieldName))));
            var colKeys = rows.Select(r => key(r, colsF)).Distinct().OrderBy(k => k).ToList();
            writer.Write("<table id=\"" + ClientID + "\" class=\"dxpgControl\" border=\"1\" cellspacing=\"0\" cellpadding=\"3\"><tr><th>" + HttpUtility.HtmlEncode(string.Join(" / ", rowsF.Select(f => f.Caption ?? f.FieldName))) + "</th>");
            foreach (var c in colKeys) foreach (var d in dataF) writer.Write("<th>" + HttpUtility.HtmlEncode(c + (dataF.Count > 1 ? " " + (d.Caption ?? d.FieldName) : "")) + "</th>");
            writer.Write("</tr>");
            foreach (var g in rows.GroupBy(r => key(r, rowsF)).OrderBy(g => g.Key))
            {
                writer.Write("<tr><th>" + HttpUtility.HtmlEncode(g.Key) + "</th>");
                foreach (var c in colKeys)
                    foreach (var d in dataF)
                    {
                        var sum = g.Where(r => key(r, colsF) == c).Select(r => DataHelper.Field(r, d.FieldName)).Where(v => v != null && !(v is DBNull)).Sum(v => Convert.ToDecimal(v));
                        writer.Write("<td style=\"text-align:right\">" + (string.IsNullOrEmpty(d.CellFormat) ? sum.ToString() : string.Format("{0:" + d.CellFormat + "}", sum)) + "</td>");
                    }
                writer.Write("</tr>");
            }
            writer.Write("</table>");
        }
    }
}
