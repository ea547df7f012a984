/*
 * Code-behind for a page whose Page_Load handler is empty, so the page shows only what its markup
 * defines.
 */
using System;
using System.Web.UI;
using System.Configuration.Provider;
using ArmSADIS.Classes;
using static ArmSADIS.Classes.ArmAuthentification;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.DataModels;

namespace ArmSADIS
{
    public partial class About : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
