/*
 * Code-behind page class exposing one GridView; its Page_Load handler is empty.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ArmSADIS.ModuleOper.PodrContr
{
	public class AdditionalAgreements : System.Web.UI.Page
	{
		protected GridView GridView1;

		protected void Page_Load(object sender, EventArgs e)
		{

		}
	}
}
