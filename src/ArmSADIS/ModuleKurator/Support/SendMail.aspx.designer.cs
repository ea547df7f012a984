namespace ArmSADIS.ModuleKurator.Support
{
  public partial class SendMail
  {
    protected global::DevExpress.Web.ASPxEditors.ASPxLabel lbContactName;
    protected global::DevExpress.Web.ASPxEditors.ASPxTextBox tbContactName;
    protected global::DevExpress.Web.ASPxEditors.ASPxLabel lbContactEmail;
    protected global::DevExpress.Web.ASPxEditors.ASPxTextBox tbContactEmail;
    protected global::DevExpress.Web.ASPxEditors.ASPxLabel lbEmailText;
    protected global::DevExpress.Web.ASPxEditors.ASPxMemo tbEmailText;
    protected global::DevExpress.Web.ASPxEditors.ASPxLabel lbFilesText;
    protected global::DevExpress.Web.ASPxUploadControl.ASPxUploadControl uplFiles;
    protected global::DevExpress.Web.ASPxEditors.ASPxLabel upFilesError;
    protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel1;
    protected global::System.Web.UI.WebControls.RadioButtonList radioList;
    protected global::DevExpress.Web.ASPxEditors.ASPxButton btnSendMail;
    protected global::DevExpress.Web.ASPxEditors.ASPxButton btnClearAll;
    protected global::DevExpress.Web.ASPxEditors.ASPxLabel successLabel;
  }
}
