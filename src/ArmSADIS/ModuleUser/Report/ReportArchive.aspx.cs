/*
 * Code-behind of the report archive page: on the first request it stores a table index in the
 * session, and on every load it passes the detail data source to EventManager with six right
 * indexes and attaches the page sizer to the detail grid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;

namespace ArmWeb.ModuleUser.Report
{
    public partial class ReportArchive : Page
    {
        protected void Page_Init( object sender, EventArgs e )
        {
            if ( !IsPostBack )
            {
                // Runs only on the first request, not on postbacks.
                SessionManager.SetGlobalTableIndex( Page, 16 );
            }
        }

        protected void Page_Load( object sender, EventArgs e )
        {
            EventManager.wrapDataSource( Page, DSReportsDetail,
                ( int )QueriesSpravSql.RightArrayIndex.OszhAddContractItem,
                ( int )QueriesSpravSql.RightArrayIndex.OszhDeleteContractItem,
                ( int )QueriesSpravSql.RightArrayIndex.OszhDisplayContractItem,
                ( int )QueriesSpravSql.RightArrayIndex.OszhEditContractItemName,
				( int )QueriesSpravSql.RightArrayIndex.OszhEditContractItem,
                ( int )QueriesSpravSql.RightArrayIndex.OszhDisplayContractItem );

            PageSizer1.GridView = gridReportsDetail;

        }
    }
}
