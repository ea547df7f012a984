/*
 * Code-behind for the admin options page; its load handler is empty, so nothing runs on the server
 * when the page loads.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ArmSADIS.Classes;

namespace ArmSADIS.ModuleAdmin
{
    public partial class AdminOptions : System.Web.UI.Page
    {
        #region Обработка событий страницы
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
