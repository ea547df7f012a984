/*
 * Lets an administrator view and change the global customer name. The text box is filled from
 * QueryesSql.GetGlobalCustomerName when it initializes, and again whenever the "Names" tab becomes
 * active. The save button writes the name back through UpdateGlobalCustomer. Each save attempt
 * reports its outcome in the pcNotification popup, which stays open until btnOkClick hides it.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridLookup;
using DevExpress.Web.ASPxGridView;

using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.DataModels;
using DevExpress.Web.ASPxPopupControl;
using DevExpress.Web.ASPxTabControl;


namespace ArmSADIS.ModuleAdmin
{
    public partial class Options : System.Web.UI.Page
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            // Only the first request forces the "View" tab; on postbacks the page control keeps
            // whichever tab the user chose.
            if (!IsPostBack)
            {
                var tabPage = PageControl_Options.TabPages.FindByName("View");
                PageControl_Options.ActiveTabPage = tabPage;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                
            }
        }

        protected void btnNameTool_Click(object sender, EventArgs e)
        {
            var customerName = tbCustomer.Text;

            // The trim is used only for the check, so a name of spaces alone is refused, but a
            // valid name is saved as typed, surrounding spaces included.
            if (string.IsNullOrEmpty(customerName.Trim()))
            {
                DialogText.Text = "Имя заказчика не может быть пустым.";
            }
            else DialogText.Text = QueryesSql.UpdateGlobalCustomer(tbCustomer.Text)
                        ? "Изменения успешно сохранены."
                        : "Не удалось сохранить изменения.";

            pcNotification.ShowOnPageLoad = true;

        }


        protected void btnOkClick(object sender, EventArgs e)
        {
            pcNotification.ShowOnPageLoad = false;
        }

        protected void tbCustomer_Init(object sender, EventArgs e)
        {
            var name = QueryesSql.GetGlobalCustomerName();
            tbCustomer.Text = name;
        }

        protected void PageControl_Options_ActiveTabChanged(object source, TabControlEventArgs e)
        {
            // Switching to this tab reloads the stored name and discards any unsaved edit in the
            // box.
            if (e.Tab.Name == "Names")
                tbCustomer.Text = QueryesSql.GetGlobalCustomerName();
        }
    }
}
