using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridLookup;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxPopupControl;

using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.DataModels;

namespace ArmSADIS.ModuleOper
{
    public partial class Options : System.Web.UI.Page
    {
        /// <summary>
        /// Shows and saves operator settings: the object type chosen in ListBox_TypeObject and the
        /// estimate price level. Saved values go both to the database and to the session through
        /// SessionManager, so the session matches what was stored. A popup then confirms the save.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                TextBox_PriceLevel.Text = SessionManager.SmetaOptions.GetPriceLevel(this.Page);
                TextBox_ActualReport.Text = SessionManager.SmetaOptions.GetActualReport(this.Page);
            }
        }

        protected void ListBoxOptions_DataBound(object sender, EventArgs e)
        {
            // The saved object type is applied only once items exist and nothing is selected yet,
            // so a selection the user has made survives rebinding.
            if (ListBox_TypeObject.Items.Count > 0 && ListBox_TypeObject.SelectedIndex == -1)
            {
                ListBox_TypeObject.Value = SessionManager.ApplicationOptions.GetObjectType(this.Page);
            }
        }

        protected void Button_Notif_OK_Click(object sender, EventArgs e)
        {
            Label_Notif_DialogText.Text = "";
            PopupControl_Notification.ShowOnPageLoad = false;
        }

        protected void Button_Save_Click(object sender, EventArgs e)
        {
            QueriesSpravSql.UpdateUserOptionsObjectType(SessionManager.GetUserIndex(this.Page), Convert.ToInt32(ListBox_TypeObject.Value));
            SessionManager.ApplicationOptions.SetObjectType(this.Page, Convert.ToInt32(ListBox_TypeObject.Value));
            // The report date passed here comes from the session, not from TextBox_ActualReport.
            // Convert.ToDateTime throws if that value can't be parsed.
            QueriesEntities.UpdateSmetaSettings(1, TextBox_PriceLevel.Text, Convert.ToDateTime(SessionManager.SmetaOptions.GetActualReport(this.Page)), SessionManager.SmetaOptions.GetSmetaName(this.Page));
            SessionManager.SmetaOptions.SetPriceLevel(this.Page, TextBox_PriceLevel.Text);

            Label_Notif_DialogText.Text = "Настройки успешно сохранены";
            PopupControl_Notification.ShowOnPageLoad = true;
        }
    }
}
