/*
 * Declares the class Constains in the ArmSADIS.Classes namespace with no members, so it holds no
 * state and has no behaviour; its imports cover ASP.NET pages, the SQL client and DevExpress
 * controls.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Data.SqlClient;

using Tallaza.Core;

using DevExpress;
using DevExpress.Data;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using DevExpress.Data.Filtering;
using DevExpress.Web;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxGridView.Export;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;

namespace ArmSADIS.Classes
{
    public class Constains
    {

    }
    
}
