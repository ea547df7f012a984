/*
 * Error page that shows the last exception kept in the session. Page_Load appends the exception
 * message, a newline and the inner exception text to the label.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Tallaza.Core;
using DevExpress.Web.ASPxGridView;
using ArmSADIS.Classes.Temporary;

namespace ArmSADIS.Errors
{
    public class Error1 : System.Web.UI.Page
    {
        protected Label lbInnerException;

        public Exception LastError
        {
            get { return SessionManager.LastError; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            Exception error = SessionManager.LastError;
            if (error == null) return; // no error kept (e.g. it came from a request without session)
            // Text is appended to whatever the label already holds from markup.
            lbInnerException.Text += error.Message + '\n';
            // Convert.ToString gives an empty string when there is no inner exception, otherwise
            // the inner exception's full ToString text.
            lbInnerException.Text += Convert.ToString(error.InnerException);
        }
    }
}
