/*
 * Code-behind for the journal details control; Page_Load is empty, so the grid and its data source
 * depend only on their markup.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using ArmSADIS.Classes.Temporary;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxTreeList;

namespace ArmSADIS.UserControls
{
    public partial class JournalDetails : System.Web.UI.UserControl
    {

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
