/*
 * On the first request, shows the name and month.year period of an activated estimate from
 * D_SMETA, along with the two configured connection strings with their passwords masked by
 * SmetaManagement.MaskPassword.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;

using ArmSADIS.DataModels;

namespace ArmSADIS.ModuleAdmin
{
    public partial class SmetaImport : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Configuration rootWebConfig1 = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration(Request.ApplicationPath);
                using (SmetaDBEntities db = new SmetaDBEntities())
                {
                    var activeSmeta = db.D_SMETA.Where(smeta => smeta.ENABLED == (int)State.Activated);
                    // When no estimate is activated, the label keeps its markup text. Otherwise
                    // the first matching row is shown, formatted as name (month.year -
                    // month.year).
                    if (activeSmeta.Count()>0)
                    {
                        Label_ActiveSmetaName.Text = 
                            activeSmeta.First().N_SMETA + 
                            " (" + activeSmeta.First().C_MONTH_BEG + "." + activeSmeta.First().C_YEAR_BEG + 
                            " - " + activeSmeta.First().C_MONTH_END + "." + activeSmeta.First().C_YEAR_END + ")";
                    }
                }
                // Both names must exist in the connection strings section: a missing name gives
                // null, and reading ConnectionString from it then throws.
                Label_ActiveEntities.Text = SmetaManagement.MaskPassword(rootWebConfig1.ConnectionStrings.ConnectionStrings["ArmActiveEntities"].ConnectionString);
                Label_ActiveConnection.Text = SmetaManagement.MaskPassword(rootWebConfig1.ConnectionStrings.ConnectionStrings["SmetaActiveConnectionString"].ConnectionString);
                
            }
        }
    }
}
