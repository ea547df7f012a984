/*
 * Code-behind for a page whose load handler is empty, so the page only renders its markup
 * controls.
 */
using System;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.Data;
using ArmSADIS.Classes;
using System.Web.UI.WebControls;
using System.Data.Entity;

namespace ArmSADIS.ModuleUser
{
    public partial class ContractorUnknown : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
