// Replacement for DevExpress.Web.ASPxClasses (DevExpress ASP.NET 11.2): the control base, content holders, client events and callbacks.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web.ASPxClasses
{
    /// <summary>Base of every control: client object name, client visibility, JS properties, callbacks and the client script.</summary>
    [ParseChildren(true), PersistChildren(false)]
    public abstract class ASPxWebControl : WebControl, ICallbackEventHandler
    {
        const string RedirectMark = "\u0001R";
        string callbackArgument;
        Dictionary<string, object> jsProperties;

        protected ASPxWebControl() : base(HtmlTextWriterTag.Div) { }

        public string ClientInstanceName { get { return (string)ViewState["ClientInstanceName"] ?? ""; } set { ViewState["ClientInstanceName"] = value; } }
        public bool ClientVisible { get { return (bool)(ViewState["ClientVisible"] ?? true); } set { ViewState["ClientVisible"] = value; } }
        public bool ClientEnabled { get { return (bool)(ViewState["ClientEnabled"] ?? true); } set { ViewState["ClientEnabled"] = value; } }
        public string Cursor { get { return (string)ViewState["Cursor"] ?? ""; } set { ViewState["Cursor"] = value; } }
        public bool EnableCallBacks { get { return (bool)(ViewState["EnableCallBacks"] ?? true); } set { ViewState["EnableCallBacks"] = value; } }
        /// <summary>
        /// In this stub these six properties are plain auto-properties with no effect of their own,
        /// whereas in DevExpress they drive the client-side API and the styling.
        /// </summary>
        public bool EnableClientSideAPI { get; set; }
        public string CssFilePath { get; set; }
        public string CssPostfix { get; set; }
        public string SpriteCssFilePath { get; set; }
        public string Theme { get; set; }
        public string ImageFolder { get; set; }
        [Browsable(false)]
        public Dictionary<string, object> JSProperties { get { return jsProperties ?? (jsProperties = new Dictionary<string, object>()); } }

        /// <summary>True while this control is the target of the current ASP.NET callback.</summary>
        public bool IsCallback
        {
            get { return Page != null && Page.IsCallback && Page.Request.Form["__CALLBACKID"] == UniqueID; }
        }

        protected string ClientName { get { return ClientInstanceName.Length > 0 ? ClientInstanceName : ClientID; } }

        /// <summary>Emits the client script once per page.</summary>
        public static void RegisterBaseScript(Page page)
        {
            if (page == null || page.ClientScript.IsClientScriptBlockRegistered(typeof(ASPxWebControl), "dx")) return;
            page.ClientScript.RegisterClientScriptBlock(typeof(ASPxWebControl), "dx", Script, true);
        }

        static string script;
        internal static string Script
        {
            get
            {
                if (script == null)
                    using (var r = new StreamReader(typeof(ASPxWebControl).Assembly.GetManifestResourceStream("DevExpress.Web.dx.js")))
                        script = r.ReadToEnd();
                return script;
            }
        }

        /// <summary>Sends the browser to url: inside a callback the client script navigates, otherwise a plain redirect.</summary>
        public static void RedirectOnCallback(string url)
        {
            var context = HttpContext.Current;
            var page = context.Handler as Page;
            url = page != null ? page.ResolveUrl(url) : url;
            // Inside a callback the answer carries the URL (GetCallbackResult): ending the response here would let
            // Mono's Page append the ThreadAbortException to the answer.
            if (page != null && page.IsCallback) context.Items[RedirectMark] = url;
            else context.Response.Redirect(url, true);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            RegisterBaseScript(Page);
            if (Page != null) Page.ClientScript.GetPostBackEventReference(this, "");
        }

        /// <summary>What the client object is called in script: "Grid", "Popup", "Edit"...</summary>
        protected virtual string ClientType { get { return "Control"; } }
        protected virtual ClientSideEvents ClientEvents { get { return null; } }
        /// <summary>Extra client properties, as "name:jsValue" pairs.</summary>
        protected virtual void GetClientProperties(List<string> props) { }

        protected void AddStyleAttributes(HtmlTextWriter writer)
        {
            if (!ClientVisible) writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            if (Cursor.Length > 0) writer.AddStyleAttribute("cursor", Cursor);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            AddStyleAttributes(writer);
        }

        /// <summary>Writes the script that creates the client object under ClientInstanceName (or the client ID).</summary>
        protected void RenderClientObject(HtmlTextWriter writer)
        {
            var props = new List<string>();
            GetClientProperties(props);
            if (jsProperties != null)
                foreach (var p in jsProperties) props.Add(Js(p.Key) + ":" + JsValue(p.Value));
            var ev = ClientEvents;
            writer.Write("<script type=\"text/javascript\">dx.init(" + Js(ClientName) + "," + Js(ClientID) + "," + Js(ClientType) + ","
                + Js(UniqueID) + ",{" + string.Join(",", props) + "}," + (ev != null ? ev.ToJs() : "{}") + ");</script>");
        }

        internal static string Js(string s)
        {
            if (s == null) return "null";
            var b = new StringBuilder("\"");
            foreach (char c in s)
            {
                if (c == '"' || c == '\\') b.Append('\\').Append(c);
                else if (c < ' ' || c == '<' || c == '>' || c == '\u2028' || c == '\u2029') b.AppendFormat("\\u{0:x4}", (int)c);
                else b.Append(c);
            }
            return b.Append('"').ToString();
        }

        internal static string JsValue(object v)
        {
            if (v == null || v is DBNull) return "null";
            if (v is bool) return (bool)v ? "true" : "false";
            if (v is int || v is long || v is short || v is decimal || v is double || v is float)
                return Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
            if (v is System.Collections.IEnumerable && !(v is string))
            {
                var items = new List<string>();
                foreach (var i in (System.Collections.IEnumerable)v) items.Add(JsValue(i));
                return "[" + string.Join(",", items) + "]";
            }
            return Js(Convert.ToString(v));
        }

        /// <summary>Builds the "javascript:..." a link uses to post a command back to this control.</summary>
        protected string PostBackScript(string argument)
        {
            return Page.ClientScript.GetPostBackEventReference(this, argument);
        }

        // ASP.NET callbacks: RaiseCallbackEvent stores the argument, GetCallbackResult does the work and answers.
        void ICallbackEventHandler.RaiseCallbackEvent(string eventArgument) { callbackArgument = eventArgument; }

        string ICallbackEventHandler.GetCallbackResult()
        {
            // The mark tells the client script a result from an error page (.NET prefixes "s", Mono does not).
            string result = OnCallback(callbackArgument);
            return "\u0002" + (Context.Items[RedirectMark] != null ? RedirectMark + Context.Items[RedirectMark] : result);
        }

        /// <summary>Handles a callback and returns what the client receives (for panels and grids: their new HTML).</summary>
        protected virtual string OnCallback(string argument) { return ""; }

        /// <summary>Renders the control as it stands, for a callback answer (PreRender does not run in callbacks).</summary>
        protected string RenderToString()
        {
            PrepareTree(this);
            var sw = new StringWriter();
            using (var w = new HtmlTextWriter(sw)) RenderControl(w);
            return sw.ToString();
        }

        static void PrepareTree(Control c)
        {
            var dx = c as ASPxWebControl;
            if (dx != null) dx.PrepareForCallbackRender();
            foreach (Control child in c.Controls) PrepareTree(child);
        }

        /// <summary>The PreRender work (data binding through DataSourceID) done before a callback render.</summary>
        protected virtual void PrepareForCallbackRender() { }
    }

    /// <summary>Holder of the child controls of a panel, popup window or tab page.</summary>
    [ToolboxItem(false)]
    public class ContentControl : Control, INamingContainer
    {
    }

    /// <summary>Content controls of a container; adding one adds it to the owner's child controls.</summary>
    public class ContentControlCollection : System.Collections.ObjectModel.Collection<ContentControl>
    {
        readonly Control owner;
        internal Action<ContentControl> Added;
        public ContentControlCollection(Control owner) { this.owner = owner; }
        protected override void InsertItem(int index, ContentControl item)
        {
            base.InsertItem(index, item);
            if (owner != null) owner.Controls.Add(item);
            if (Added != null) Added(item);
        }
    }

    public class CallbackEventArgsBase : EventArgs
    {
        public CallbackEventArgsBase(string parameter) { Parameter = parameter; }
        public string Parameter { get; private set; }
    }

    public delegate void CallbackEventHandlerBase(object source, CallbackEventArgsBase e);

    /// <summary>Client event handlers (JavaScript function text) set in markup or code.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ClientSideEvents
    {
        readonly Dictionary<string, string> handlers = new Dictionary<string, string>();
        string Get(string name) { string v; return handlers.TryGetValue(name, out v) ? v : ""; }
        void Set(string name, string value) { handlers[name] = value; }

        public string Init { get { return Get("Init"); } set { Set("Init", value); } }
        public string Click { get { return Get("Click"); } set { Set("Click", value); } }
        public string ValueChanged { get { return Get("ValueChanged"); } set { Set("ValueChanged", value); } }
        public string SelectedIndexChanged { get { return Get("SelectedIndexChanged"); } set { Set("SelectedIndexChanged", value); } }
        public string TextChanged { get { return Get("TextChanged"); } set { Set("TextChanged", value); } }
        public string CheckedChanged { get { return Get("CheckedChanged"); } set { Set("CheckedChanged", value); } }
        public string DateChanged { get { return Get("DateChanged"); } set { Set("DateChanged", value); } }
        public string NumberChanged { get { return Get("NumberChanged"); } set { Set("NumberChanged", value); } }
        public string GotFocus { get { return Get("GotFocus"); } set { Set("GotFocus", value); } }
        public string LostFocus { get { return Get("LostFocus"); } set { Set("LostFocus", value); } }
        public string KeyPress { get { return Get("KeyPress"); } set { Set("KeyPress", value); } }
        public string KeyDown { get { return Get("KeyDown"); } set { Set("KeyDown", value); } }
        public string KeyUp { get { return Get("KeyUp"); } set { Set("KeyUp", value); } }
        public string Validation { get { return Get("Validation"); } set { Set("Validation", value); } }
        public string BeginCallback { get { return Get("BeginCallback"); } set { Set("BeginCallback", value); } }
        public string EndCallback { get { return Get("EndCallback"); } set { Set("EndCallback", value); } }
        public string CallbackComplete { get { return Get("CallbackComplete"); } set { Set("CallbackComplete", value); } }
        public string CallbackError { get { return Get("CallbackError"); } set { Set("CallbackError", value); } }
        public string Shown { get { return Get("Shown"); } set { Set("Shown", value); } }
        public string PopUp { get { return Get("PopUp"); } set { Set("PopUp", value); } }
        public string CloseUp { get { return Get("CloseUp"); } set { Set("CloseUp", value); } }
        public string Closing { get { return Get("Closing"); } set { Set("Closing", value); } }
        public string ItemClick { get { return Get("ItemClick"); } set { Set("ItemClick", value); } }
        public string ActiveTabChanged { get { return Get("ActiveTabChanged"); } set { Set("ActiveTabChanged", value); } }
        public string ActiveTabChanging { get { return Get("ActiveTabChanging"); } set { Set("ActiveTabChanging", value); } }
        public string TabClick { get { return Get("TabClick"); } set { Set("TabClick", value); } }
        public string RowClick { get { return Get("RowClick"); } set { Set("RowClick", value); } }
        public string RowDblClick { get { return Get("RowDblClick"); } set { Set("RowDblClick", value); } }
        public string FocusedRowChanged { get { return Get("FocusedRowChanged"); } set { Set("FocusedRowChanged", value); } }
        public string SelectionChanged { get { return Get("SelectionChanged"); } set { Set("SelectionChanged", value); } }
        public string CustomButtonClick { get { return Get("CustomButtonClick"); } set { Set("CustomButtonClick", value); } }
        public string DetailRowExpanding { get { return Get("DetailRowExpanding"); } set { Set("DetailRowExpanding", value); } }
        public string FocusedNodeChanged { get { return Get("FocusedNodeChanged"); } set { Set("FocusedNodeChanged", value); } }
        public string NodeClick { get { return Get("NodeClick"); } set { Set("NodeClick", value); } }
        public string FileUploadComplete { get { return Get("FileUploadComplete"); } set { Set("FileUploadComplete", value); } }
        public string FilesUploadComplete { get { return Get("FilesUploadComplete"); } set { Set("FilesUploadComplete", value); } }
        public string FileUploadStart { get { return Get("FileUploadStart"); } set { Set("FileUploadStart", value); } }
        public string TextChanging { get { return Get("TextChanging"); } set { Set("TextChanging", value); } }
        public string ButtonClick { get { return Get("ButtonClick"); } set { Set("ButtonClick", value); } }
        public string DropDown { get { return Get("DropDown"); } set { Set("DropDown", value); } }

        internal string ToJs()
        {
            var parts = new List<string>();
            foreach (var h in handlers)
                if (!string.IsNullOrEmpty(h.Value)) parts.Add(ASPxWebControl.Js(h.Key) + ":" + ASPxWebControl.Js(h.Value));
            return "{" + string.Join(",", parts) + "}";
        }
    }

    public class EventClientSideEvents : ClientSideEvents { }
    public class CallbackClientSideEventsBase : ClientSideEvents { }

    /// <summary>Style settings that markup sets; accepted and ignored.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AppearanceStyle : Style
    {
        public DevExpress.Utils.DefaultBoolean Enabled { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
        public string HorizontalAlign { get; set; }
        public string VerticalAlign { get; set; }
        public string Wrap { get; set; }
        public Unit Spacing { get; set; }
        public Unit Paddings { get; set; }
    }

    /// <summary>Image settings in markup (Url, Width, Height); accepted and ignored except Url where noted.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ImageProperties
    {
        public string Url { get; set; }
        public Unit Width { get; set; }
        public Unit Height { get; set; }
        public string AlternateText { get; set; }
        public string ToolTip { get; set; }
    }

    public enum AutoBoolean { Auto, True, False }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum CustomSummaryProcess { Start, Calculate, Finalize }

    public class CustomSummaryEventArgs : EventArgs
    {
        public object Item { get; set; }
        public object TotalValue { get; set; }
        public bool TotalValueReady { get; set; }
        public object FieldValue { get; set; }
        public int RowHandle { get; set; }
        public CustomSummaryProcess SummaryProcess { get; set; }
        /// <summary>
        /// Always true in this stub; in DevExpress it is false while a group summary is being
        /// calculated.
        /// </summary>
        public bool IsTotalSummary { get { return true; } }
    }

    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);
}

// Namespaces the code imports without using a type; a namespace exists in metadata only through a type.
namespace DevExpress { internal static class NamespaceMarker { } }
namespace DevExpress.Web { internal static class NamespaceMarker { } }
namespace DevExpress.Data.Filtering { internal static class NamespaceMarker { } }
namespace DevExpress.Data.Linq { internal static class NamespaceMarker { } }
namespace DevExpress.Data.Linq.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.Data.PivotGrid { internal static class NamespaceMarker { } }
namespace DevExpress.Web.ASPxGridView.Rendering { internal static class NamespaceMarker { } }
namespace DevExpress.Web.ASPxHtmlEditor { internal static class NamespaceMarker { } }
namespace DevExpress.Web.ASPxGridLookup { internal static class NamespaceMarker { } }
namespace DevExpress.Web.ASPxNavBar { internal static class NamespaceMarker { } }
