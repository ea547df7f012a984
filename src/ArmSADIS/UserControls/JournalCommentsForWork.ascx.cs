/*
 * Exposes the comments grid and its data source to host pages, and on each Init shows one comment
 * column per application. Application 4 sees only COMMENT_KURATOR, application 3 sees only
 * COMMENT_USER, and any other id hides both.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using ArmSADIS.Classes.Temporary;
using DevExpress.Web.ASPxGridView;

namespace ArmSADIS.UserControls
{
    public partial class JournalCommentsForWork : System.Web.UI.UserControl
    {
        public ASPxGridView GridView
        {
            get { return gridViewJornalComments; }
        }

        public SqlDataSource DataSource
        {
            get { return dsJornalComments; }
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // Both flags are set again on every Init, so visibility always follows the current
            // session's application id.
            gridViewJornalComments.Columns["COMMENT_KURATOR"].Visible = (SessionManager.GetApplicationId(Page) == 4);
            gridViewJornalComments.Columns["COMMENT_USER"].Visible = (SessionManager.GetApplicationId(Page) == 3);
        }
    }
}
