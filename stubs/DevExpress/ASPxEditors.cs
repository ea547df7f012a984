// Replacement for DevExpress.Web.ASPxEditors (DevExpress ASP.NET 11.2): the editors render plain HTML and post their values back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxEditors
{
    public enum ListEditSelectionMode { Single, Multiple, CheckColumn }
    public enum SpinEditNumberType { Float, Integer }
    public enum DropDownStyle { DropDownList, DropDown }
    public enum IncrementalFilteringMode { None, StartsWith, Contains }
    public enum ErrorDisplayMode { ImageWithText, ImageWithTooltip, Text, None }
    public enum ErrorTextPosition { Right, Left, Top, Bottom }
    public enum RepeatDirection { Horizontal, Vertical }

    public class ButtonClientSideEvents : ClientSideEvents { }
    public class ListEditClientSideEvents : ClientSideEvents { }
    public class ImageClientSideEvents : ClientSideEvents { }
    public class EditClientSideEvents : ClientSideEvents { }
    public class ComboBoxClientSideEvents : ListEditClientSideEvents { }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RequiredFieldValidationPattern
    {
        public bool IsRequired { get; set; }
        public string ErrorText { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RegularExpressionValidationPattern
    {
        public string ValidationExpression { get; set; }
        public string ErrorText { get; set; }
    }

    /// <summary>Validation settings of an editor (required field, regular expression).</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ValidationSettings
    {
        readonly RequiredFieldValidationPattern required = new RequiredFieldValidationPattern();
        readonly RegularExpressionValidationPattern regex = new RegularExpressionValidationPattern();
        [PersistenceMode(PersistenceMode.InnerProperty)] public RequiredFieldValidationPattern RequiredField { get { return required; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public RegularExpressionValidationPattern RegularExpression { get { return regex; } }
        public string ValidationGroup { get; set; }
        public string ErrorText { get; set; }
        public bool CausesValidation { get; set; }
        public bool SetFocusOnError { get; set; }
        public ErrorDisplayMode ErrorDisplayMode { get; set; }
        public ErrorTextPosition ErrorTextPosition { get; set; }
        public bool EnableCustomValidation { get; set; }
        public bool ValidateOnLeave { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle ErrorFrameStyle { get; } = new AppearanceStyle();
    }

    /// <summary>Base of editors and static edits.</summary>
    public abstract class ASPxEditBase : ASPxWebControl
    {
        public bool ReadOnly { get { return (bool)(ViewState["ReadOnly"] ?? false); } set { ViewState["ReadOnly"] = value; } }
        public bool AutoPostBack { get { return (bool)(ViewState["AutoPostBack"] ?? false); } set { ViewState["AutoPostBack"] = value; } }
        public bool EncodeHtml { get { return (bool)(ViewState["EncodeHtml"] ?? true); } set { ViewState["EncodeHtml"] = value; } }
        public string Caption { get; set; }
        protected override string ClientType { get { return "Edit"; } }

        protected string Encode(string text) { return EncodeHtml ? HttpUtility.HtmlEncode(text) : text; }

        /// <summary>The onchange script: raise the client event, then post back when AutoPostBack is on.</summary>
        protected string ChangeScript(string clientEvent)
        {
            return "dx.changed(this," + Js(ClientID) + "," + Js(clientEvent) + "," + (AutoPostBack ? "true" : "false") + ")";
        }
    }

    /// <summary>An editor with a value that it posts back and keeps in view state.</summary>
    public abstract class ASPxEdit : ASPxEditBase, IPostBackDataHandler, IValidator
    {
        static readonly object EventValueChanged = new object();
        readonly ValidationSettings validation = new ValidationSettings();
        bool isValid = true;

        public event EventHandler ValueChanged { add { Events.AddHandler(EventValueChanged, value); } remove { Events.RemoveHandler(EventValueChanged, value); } }

        public virtual object Value { get { return ViewState["Value"]; } set { ViewState["Value"] = value is DBNull ? null : value; } }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ValidationSettings ValidationSettings { get { return validation; } }
        public bool IsValid { get { return isValid; } set { isValid = value; } }
        public string ErrorText { get { return validation.ErrorText; } set { validation.ErrorText = value; } }
        public string NullText { get; set; }
        public int TabIndex2 { get; set; }
        string IValidator.ErrorMessage { get { return ErrorText; } set { ErrorText = value; } }

        /// <summary>Checks the required field and regular expression rules.</summary>
        public virtual void Validate()
        {
            var v = Value;
            isValid = true;
            string error = null;
            if (validation.RequiredField.IsRequired && (v == null || Convert.ToString(v).Length == 0))
                error = validation.RequiredField.ErrorText ?? "*";
            else if (!string.IsNullOrEmpty(validation.RegularExpression.ValidationExpression) && v != null
                && !System.Text.RegularExpressions.Regex.IsMatch(Convert.ToString(v), "^(?:" + validation.RegularExpression.ValidationExpression + ")$"))
                error = validation.RegularExpression.ErrorText ?? "*";
            if (error != null) { isValid = false; ErrorText = error; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (Page != null && (validation.RequiredField.IsRequired || !string.IsNullOrEmpty(validation.RegularExpression.ValidationExpression)))
                Page.Validators.Add(this);
        }

        protected override void OnUnload(EventArgs e)
        {
            if (Page != null) Page.Validators.Remove(this);
            base.OnUnload(e);
        }

        /// <summary>Applies the posted text; true when the value changed.</summary>
        protected abstract bool LoadPosted(string posted, NameValueCollection all);
        protected virtual void OnValueChanged(EventArgs e) { var h = (EventHandler)Events[EventValueChanged]; if (h != null) h(this, e); }
        /// <summary>Raises the type's own change event (TextChanged, DateChanged...) plus ValueChanged.</summary>
        protected virtual void RaiseChanged() { OnValueChanged(EventArgs.Empty); }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            if (!Enabled || ReadOnly || !ClientEnabled) return false;
            var posted = postCollection[PostName];
            if (posted == null && !PostsWhenEmpty) return false;
            return LoadPosted(posted, postCollection);
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { RaiseChanged(); }

        /// <summary>Name the value is posted under; check boxes post nothing when unchecked.</summary>
        protected virtual string PostName { get { return UniqueID; } }
        protected virtual bool PostsWhenEmpty { get { return false; } }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null) Page.RegisterRequiresPostBack(this);
        }

        protected void AddInputAttributes(HtmlTextWriter writer, string clientEvent)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_I");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, PostName);
            if (!Enabled || !ClientEnabled) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            if (ReadOnly) writer.AddAttribute(HtmlTextWriterAttribute.ReadOnly, "readonly");
            if (!string.IsNullOrEmpty(ToolTip)) writer.AddAttribute(HtmlTextWriterAttribute.Title, ToolTip);
            if (!Width.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
            writer.AddAttribute("onchange", ChangeScript(clientEvent));
        }

        /// <summary>Outer element, the editor itself, the error text and the client object.</summary>
        protected override void Render(HtmlTextWriter writer)
        {
            AddAttributesToRender(writer);
            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            RenderEditor(writer);
            if (!isValid && !string.IsNullOrEmpty(ErrorText))
                writer.Write("<span class=\"dxeErrorText\" style=\"color:red\"> " + HttpUtility.HtmlEncode(ErrorText) + "</span>");
            RenderClientObject(writer);
            writer.RenderEndTag();
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            if (!string.IsNullOrEmpty(CssClass)) writer.AddAttribute(HtmlTextWriterAttribute.Class, CssClass);
            if (!Width.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.Width, Width.ToString());
            if (!BackColor.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, System.Drawing.ColorTranslator.ToHtml(BackColor));
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, ClientVisible ? "inline-block" : "none");
        }

        protected abstract void RenderEditor(HtmlTextWriter writer);
    }

    /// <summary>Static text (label), image and hyperlink base.</summary>
    public abstract class ASPxStaticEdit : ASPxEditBase
    {
        public string NavigateUrl { get { return (string)ViewState["NavigateUrl"] ?? ""; } set { ViewState["NavigateUrl"] = value; } }
        public string Target { get; set; }
    }

    /// <summary>A text label, rendered as a span.</summary>
    public class ASPxLabel : ASPxStaticEdit
    {
        public string Text { get { return (string)ViewState["Text"] ?? ""; } set { ViewState["Text"] = value; } }
        public string AssociatedControlID { get; set; }
        public bool Wrap { get; set; }
        public object Value { get { return Text; } set { Text = Convert.ToString(value); } }
        protected override string ClientType { get { return "Label"; } }

        protected override void Render(HtmlTextWriter writer)
        {
            AddAttributesToRender(writer);
            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            writer.Write(Encode(Text));
            writer.RenderEndTag();
            if (ClientInstanceName.Length > 0) RenderClientObject(writer);
        }
    }

    /// <summary>A link.</summary>
    public class ASPxHyperLink : ASPxStaticEdit
    {
        readonly EventClientSideEvents clientSideEvents = new EventClientSideEvents();
        public string Text { get { return (string)ViewState["Text"] ?? ""; } set { ViewState["Text"] = value; } }
        public string ImageUrl { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public EventClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
        protected override ClientSideEvents ClientEvents { get { return clientSideEvents; } }
        protected override string ClientType { get { return "Label"; } }

        protected override void Render(HtmlTextWriter writer)
        {
            AddAttributesToRender(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Href, NavigateUrl.Length > 0 ? ResolveUrl(NavigateUrl) : "javascript:void(0)");
            if (!string.IsNullOrEmpty(Target)) writer.AddAttribute(HtmlTextWriterAttribute.Target, Target);
            if (clientSideEvents.Click.Length > 0) writer.AddAttribute(HtmlTextWriterAttribute.Onclick, "dx.raise(" + Js(ClientID) + ",'Click',{htmlEvent:event})");
            writer.RenderBeginTag(HtmlTextWriterTag.A);
            if (!string.IsNullOrEmpty(ImageUrl)) writer.Write("<img src=\"" + HttpUtility.HtmlAttributeEncode(ResolveUrl(ImageUrl)) + "\" alt=\"\"/>");
            writer.Write(Encode(Text));
            writer.RenderEndTag();
            RenderClientObject(writer);
        }
    }

    /// <summary>An image.</summary>
    public class ASPxImage : ASPxStaticEdit
    {
        readonly ImageClientSideEvents clientSideEvents = new ImageClientSideEvents();
        public string ImageUrl { get { return (string)ViewState["ImageUrl"] ?? ""; } set { ViewState["ImageUrl"] = value; } }
        public string AlternateText { get; set; }
        public string ImageAlign { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ImageClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
        protected override ClientSideEvents ClientEvents { get { return clientSideEvents; } }

        protected override void Render(HtmlTextWriter writer)
        {
            AddAttributesToRender(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Src, ResolveUrl(ImageUrl));
            writer.AddAttribute(HtmlTextWriterAttribute.Alt, AlternateText ?? "");
            if (!string.IsNullOrEmpty(ToolTip)) writer.AddAttribute(HtmlTextWriterAttribute.Title, ToolTip);
            // the click stays with the image: a grid or tree row around it would start its own postback (focus) and abort the image's
            if (clientSideEvents.Click.Length > 0) writer.AddAttribute(HtmlTextWriterAttribute.Onclick, "dx.raise(" + Js(ClientID) + ",'Click',{htmlEvent:event});event.cancelBubble=true");
            writer.RenderBeginTag(HtmlTextWriterTag.Img);
            writer.RenderEndTag();
            RenderClientObject(writer);
        }
    }

    /// <summary>A button: raises the client Click, then Click on the server through a postback (unless the client handler cancels it).</summary>
    public class ASPxButton : ASPxWebControl, IPostBackEventHandler, IButtonControl
    {
        static readonly object EventClick = new object();
        static readonly object EventCommand = new object();
        readonly ButtonClientSideEvents clientSideEvents = new ButtonClientSideEvents();
        readonly ImageProperties image = new ImageProperties();

        public string Text { get { return (string)ViewState["Text"] ?? ""; } set { ViewState["Text"] = value; } }
        public bool AutoPostBack { get { return (bool)(ViewState["AutoPostBack"] ?? true); } set { ViewState["AutoPostBack"] = value; } }
        public bool CausesValidation { get { return (bool)(ViewState["CausesValidation"] ?? true); } set { ViewState["CausesValidation"] = value; } }
        public string ValidationGroup { get { return (string)ViewState["ValidationGroup"] ?? ""; } set { ViewState["ValidationGroup"] = value; } }
        public string CommandName { get { return (string)ViewState["CommandName"] ?? ""; } set { ViewState["CommandName"] = value; } }
        public string CommandArgument { get { return (string)ViewState["CommandArgument"] ?? ""; } set { ViewState["CommandArgument"] = value; } }
        public string PostBackUrl { get; set; }
        public bool UseSubmitBehavior { get; set; }
        public bool EncodeHtml { get; set; }
        public bool Checked { get; set; }
        public string GroupName { get; set; }
        public bool AllowFocus { get; set; }
        public bool Wrap { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ImageProperties Image { get { return image; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ButtonClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
        protected override ClientSideEvents ClientEvents { get { return clientSideEvents; } }
        protected override string ClientType { get { return "Button"; } }

        public event EventHandler Click { add { Events.AddHandler(EventClick, value); } remove { Events.RemoveHandler(EventClick, value); } }
        public event CommandEventHandler Command { add { Events.AddHandler(EventCommand, value); } remove { Events.RemoveHandler(EventCommand, value); } }

        protected virtual void OnClick(EventArgs e) { var h = (EventHandler)Events[EventClick]; if (h != null) h(this, e); }

        protected virtual void OnCommand(CommandEventArgs e)
        {
            var h = (CommandEventHandler)Events[EventCommand];
            if (h != null) h(this, e);
            RaiseBubbleEvent(this, e);
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            if (CausesValidation && Page != null) Page.Validate(ValidationGroup);
            OnClick(EventArgs.Empty);
            OnCommand(new CommandEventArgs(CommandName, CommandArgument));
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            // In this stub the button always renders as type "button" and posts back through
            // script; UseSubmitBehavior and PostBackUrl are stored but never read. In DevExpress,
            // UseSubmitBehavior makes the button submit the form and PostBackUrl posts it to
            // another page.
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            if (!string.IsNullOrEmpty(CssClass)) writer.AddAttribute(HtmlTextWriterAttribute.Class, CssClass);
            if (!string.IsNullOrEmpty(ToolTip)) writer.AddAttribute(HtmlTextWriterAttribute.Title, ToolTip);
            if (!Enabled || !ClientEnabled) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            if (!Width.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.Width, Width.ToString());
            AddStyleAttributes(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Onclick, "dx.click(" + Js(ClientID) + "," + (AutoPostBack ? "true" : "false") + ");return false;");
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            RenderClientObject(writer);
        }

        protected override void GetClientProperties(List<string> props)
        {
            string validate = CausesValidation && Page != null && Page.GetValidators(ValidationGroup).Count > 0 ? "true" : "false";
            props.Add("validate:" + validate + ",group:" + Js(ValidationGroup));
        }
    }

    /// <summary>Base of the text editors: Text is the value.</summary>
    [ValidationProperty("Text")]
    public abstract class ASPxTextEdit : ASPxEdit
    {
        static readonly object EventTextChanged = new object();
        public event EventHandler TextChanged { add { Events.AddHandler(EventTextChanged, value); } remove { Events.RemoveHandler(EventTextChanged, value); } }
        public virtual string Text { get { return Convert.ToString(Value); } set { Value = value; } }
        public string DisplayFormatString { get; set; }
        public int MaxLength { get; set; }

        public override object Value
        {
            get { var v = base.Value; return v is string && ((string)v).Length == 0 ? null : v; }
            set { base.Value = value == null ? null : (object)Convert.ToString(value, CultureInfo.CurrentCulture); }
        }

        protected override bool LoadPosted(string posted, NameValueCollection all)
        {
            if (posted == Text) return false;
            Text = posted;
            return true;
        }

        protected override void RaiseChanged()
        {
            var h = (EventHandler)Events[EventTextChanged];
            if (h != null) h(this, EventArgs.Empty);
            base.RaiseChanged();
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MaskSettings
    {
        public string Mask { get; set; }
        public bool IncludeLiterals { get; set; }
        public string ErrorText { get; set; }
        public bool ShowHints { get; set; }
    }

    public abstract class ASPxTextBoxBase : ASPxTextEdit { }

    /// <summary>A single-line text input.</summary>
    public class ASPxTextBox : ASPxTextBoxBase
    {
        readonly EditClientSideEvents clientSideEvents = new EditClientSideEvents();
        public bool Password { get { return (bool)(ViewState["Password"] ?? false); } set { ViewState["Password"] = value; } }
        /// <summary>
        /// MaskSettings is kept here but never applied, either when rendering or when reading the
        /// posted text, unlike the DevExpress text box, which enforces the mask as the user types.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)] public MaskSettings MaskSettings { get; } = new MaskSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)] public EditClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
        protected override ClientSideEvents ClientEvents { get { return clientSideEvents; } }

        protected override void RenderEditor(HtmlTextWriter writer)
        {
            AddInputAttributes(writer, "TextChanged");
            writer.AddAttribute(HtmlTextWriterAttribute.Type, Password ? "password" : "text");
            if (!Password) writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            if (MaxLength > 0) writer.AddAttribute(HtmlTextWriterAttribute.Maxlength, MaxLength.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
        }
    }

    /// <summary>A multi-line text area.</summary>
    public class ASPxMemo : ASPxTextEdit
    {
        readonly EditClientSideEvents clientSideEvents = new EditClientSideEvents();
        public int Rows { get; set; }
        public int Columns { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public EditClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
        protected override ClientSideEvents ClientEvents { get { return clientSideEvents; } }

        protected override void RenderEditor(HtmlTextWriter writer)
        {
            AddInputAttributes(writer, "TextChanged");
            if (Rows > 0) writer.AddAttribute(HtmlTextWriterAttribute.Rows, Rows.ToString());
            if (!Height.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.Height, Height.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Textarea);
            writer.WriteEncodedText(Text);
            writer.RenderEndTag();
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SpinButtons
    {
        public bool ShowIncrementButtons { get; set; } = true;
        public bool ShowLargeIncrementButtons { get; set; }
    }

    public abstract class ASPxButtonEditBase : ASPxTextEdit { }
    public abstract class ASPxDropDownEditBase : ASPxButtonEditBase { }
    public abstract class ASPxSpinEditBase : ASPxButtonEditBase { }

    /// <summary>A number input: decimal Number, MinValue, MaxValue.</summary>
    public class ASPxSpinEdit : ASPxSpinEditBase
    {
        static readonly object EventNumberChanged = new object();
        readonly SpinButtons spinButtons = new SpinButtons();
        readonly EditClientSideEvents clientSideEvents = new EditClientSideEvents();
        public event EventHandler NumberChanged { add { Events.AddHandler(EventNumberChanged, value); } remove { Events.RemoveHandler(EventNumberChanged, value); } }

        public decimal MinValue { get { return (decimal)(ViewState["MinValue"] ?? 0m); } set { ViewState["MinValue"] = value; } }
        public decimal MaxValue { get { return (decimal)(ViewState["MaxValue"] ?? 0m); } set { ViewState["MaxValue"] = value; } }
        public SpinEditNumberType NumberType { get { return (SpinEditNumberType)(ViewState["NumberType"] ?? SpinEditNumberType.Float); } set { ViewState["NumberType"] = value; } }
        public int DecimalPlaces { get; set; }
        public decimal Increment { get; set; } = 1;
        public decimal LargeIncrement { get; set; }
        public bool AllowNull { get; set; } = true;
        public bool AllowMouseWheel { get; set; }
        public string NumberFormat { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public SpinButtons SpinButtons { get { return spinButtons; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public EditClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
        protected override ClientSideEvents ClientEvents { get { return clientSideEvents; } }

        /// <summary>The value as a decimal, or null.</summary>
        public override object Value
        {
            get { return ViewState["Value"]; }
            set
            {
                object v = value is string ? DataHelper.Convert2(value, typeof(decimal)) : (value == null || value is DBNull ? null : (object)Convert.ToDecimal(value));
                if (v != null && NumberType == SpinEditNumberType.Integer) v = decimal.Truncate((decimal)v);
                ViewState["Value"] = v;
            }
        }

        public decimal Number { get { return Value == null ? 0m : (decimal)Value; } set { Value = value; } }
        public override string Text
        {
            get { return Value == null ? "" : ((decimal)Value).ToString(CultureInfo.CurrentCulture); }
            set { Value = value; }
        }

        protected override bool LoadPosted(string posted, NameValueCollection all)
        {
            var before = Value;
            Value = posted;
            if (Value != null && MaxValue > MinValue) Value = Math.Min(MaxValue, Math.Max(MinValue, Number));
            return !Equals(before, Value);
        }

        protected override void RaiseChanged()
        {
            var h = (EventHandler)Events[EventNumberChanged];
            if (h != null) h(this, EventArgs.Empty);
            base.RaiseChanged();
        }

        protected override void RenderEditor(HtmlTextWriter writer)
        {
            // A text input: MS AJAX's partial postback sends text inputs, not number inputs; the server reads "1.5" and "1,5".
            AddInputAttributes(writer, "NumberChanged");
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
        }
    }

    /// <summary>A date input: DateTime Date, object Value (null when empty).</summary>
    public class ASPxDateEdit : ASPxDropDownEditBase
    {
        static readonly object EventDateChanged = new object();
        readonly EditClientSideEvents clientSideEvents = new EditClientSideEvents();
        public event EventHandler DateChanged { add { Events.AddHandler(EventDateChanged, value); } remove { Events.RemoveHandler(EventDateChanged, value); } }

        public DateTime MinDate { get { return (DateTime)(ViewState["MinDate"] ?? DateTime.MinValue); } set { ViewState["MinDate"] = value; } }
        public DateTime MaxDate { get { return (DateTime)(ViewState["MaxDate"] ?? DateTime.MinValue); } set { ViewState["MaxDate"] = value; } }
        public string EditFormat { get; set; }
        public string EditFormatString { get; set; }
        public bool UseMaskBehavior { get; set; }
        public bool AllowNull { get; set; } = true;
        [PersistenceMode(PersistenceMode.InnerProperty)] public EditClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
        protected override ClientSideEvents ClientEvents { get { return clientSideEvents; } }

        public override object Value
        {
            get { return ViewState["Value"]; }
            set
            {
                object v = value is string ? DataHelper.Convert2(value, typeof(DateTime)) : (value == null || value is DBNull ? null : (object)Convert.ToDateTime(value));
                ViewState["Value"] = v;
            }
        }

        public DateTime Date { get { return Value == null ? DateTime.MinValue : (DateTime)Value; } set { Value = value == DateTime.MinValue ? null : (object)value; } }
        /// <summary>
        /// In this stub the text is always the short date in the current culture, and EditFormat,
        /// EditFormatString and UseMaskBehavior are ignored. DevExpress formats the date editor's
        /// text according to EditFormat.
        /// </summary>
        public override string Text { get { return Value == null ? "" : Date.ToShortDateString(); } set { Value = value; } }

        protected override bool LoadPosted(string posted, NameValueCollection all)
        {
            var before = Value;
            // the input shows the day only: an unchanged day keeps the time of the value
            if (before != null && posted != null && Equals(DataHelper.Convert2(posted, typeof(DateTime)), ((DateTime)before).Date)) return false;
            Value = posted;
            return !Equals(before, Value);
        }

        protected override void RaiseChanged()
        {
            var h = (EventHandler)Events[EventDateChanged];
            if (h != null) h(this, EventArgs.Empty);
            base.RaiseChanged();
        }

        protected override void RenderEditor(HtmlTextWriter writer)
        {
            // A text input with the day in the page's culture (MS AJAX's partial postback does not send date inputs).
            AddInputAttributes(writer, "DateChanged");
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
        }
    }

    /// <summary>A check box; Value is the Checked flag.</summary>
    public class ASPxCheckBox : ASPxEdit
    {
        static readonly object EventCheckedChanged = new object();
        readonly EditClientSideEvents clientSideEvents = new EditClientSideEvents();
        public event EventHandler CheckedChanged { add { Events.AddHandler(EventCheckedChanged, value); } remove { Events.RemoveHandler(EventCheckedChanged, value); } }
        public string Text { get { return (string)ViewState["Text"] ?? ""; } set { ViewState["Text"] = value; } }
        public bool Checked { get { return Value is bool && (bool)Value; } set { Value = value; } }
        public string TextAlign { get; set; }
        public bool AllowGrayed { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public EditClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
        protected override ClientSideEvents ClientEvents { get { return clientSideEvents; } }
        public override object Value { get { return ViewState["Value"] ?? false; } set { ViewState["Value"] = value != null && !(value is DBNull) && Convert.ToBoolean(value); } }
        protected override bool PostsWhenEmpty { get { return Page != null && Page.Request.Form[UniqueID + "$S"] != null; } }
        protected virtual string InputType { get { return "checkbox"; } }
        protected virtual string InputValue { get { return "on"; } }
        protected virtual bool IsPostedChecked(string posted) { return posted != null; }

        protected override bool LoadPosted(string posted, NameValueCollection all)
        {
            bool now = IsPostedChecked(posted);
            if (now == Checked) return false;
            Checked = now;
            return true;
        }

        protected override void RaiseChanged()
        {
            var h = (EventHandler)Events[EventCheckedChanged];
            if (h != null) h(this, EventArgs.Empty);
            base.RaiseChanged();
        }

        protected override void RenderEditor(HtmlTextWriter writer)
        {
            // The marker field tells an unchecked box (nothing posted) from a box that was not on the form.
            writer.Write("<input type=\"hidden\" name=\"" + UniqueID + "$S\" value=\"1\"/>");
            AddInputAttributes(writer, "CheckedChanged");
            writer.AddAttribute(HtmlTextWriterAttribute.Type, InputType);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, InputValue);
            if (Checked) writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            if (Text.Length > 0) writer.Write("<label for=\"" + ClientID + "_I\">" + Encode(Text) + "</label>");
        }
    }

    /// <summary>A radio button; buttons with the same GroupName exclude each other.</summary>
    public class ASPxRadioButton : ASPxCheckBox
    {
        public string GroupName { get { return (string)ViewState["GroupName"] ?? ""; } set { ViewState["GroupName"] = value; } }
        protected override string InputType { get { return "radio"; } }
        protected override string PostName { get { return GroupName.Length > 0 ? (NamingContainer != null && NamingContainer.UniqueID != null ? NamingContainer.UniqueID + "$" : "") + GroupName : UniqueID; } }
        protected override string InputValue { get { return UniqueID; } }
        protected override bool IsPostedChecked(string posted) { return GroupName.Length > 0 ? posted == UniqueID : posted != null; }
    }
}
