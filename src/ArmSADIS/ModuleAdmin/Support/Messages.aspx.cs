/*
 * Support messages page for admins. Only super admins see the action table and the "#" column. The
 * delete, put-on-control and complete buttons send the selected MESSAGE_ID values as a
 * comma-separated string to the matching query, then rebind the grid. Rows are styled from their
 * type and status flags as they render.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using DevExpress.Web.ASPxGridView;

namespace ArmSADIS.ModuleAdmin.Support
{
    public partial class Messages : Page
    {
        public bool IsSuperAdmin
        {
            get { return SessionManager.UserIsSuperAdminProp; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CheckControls();
            }
        }

        protected void btnDeleteClick(object sender, EventArgs e)
        {
            // Ids are joined as ",a,b", and Substring(1) drops the leading comma; for selected ids
            // 3 and 7 the query receives "3,7".
            List<object> selectedFieldValues = gridView.GetSelectedFieldValues("MESSAGE_ID");
            // Returning on an empty selection avoids calling Substring(1) on an empty string,
            // which would throw.
            if (selectedFieldValues.Count == 0) return;

            string ids = string.Empty;
            foreach (object o in selectedFieldValues)
            {
                ids += "," + o;
            }

            QueryesSql.DeleteSelectedMessages(ids.Substring(1));
            gridView.DataBind();
        }
        protected void btnOnControlClick(object sender, EventArgs e)
        {
            List<object> selectedFieldValues = gridView.GetSelectedFieldValues("MESSAGE_ID");
            // The selection count goes into session, and SetMessageText reads it from there to
            // show or hide the warning.
            Session["selectedMesagesIdsAdmin"] = selectedFieldValues.Count();
            SetMessageText();
            if (selectedFieldValues.Count == 0) return;
            string ids = string.Empty;
            foreach (object o in selectedFieldValues)
            {
                ids += "," + o;
            }

            QueryesSql.ControlSelectedMessages(ids.Substring(1));
            // Clearing the selection keeps the next button press from acting on the same messages
            // again.
            gridView.Selection.UnselectAll();
            gridView.DataBind();
        }
        protected void btnCompleteClick(object sender, EventArgs e)
        {
            List<object> selectedFieldValues = gridView.GetSelectedFieldValues("MESSAGE_ID");
            Session["selectedMesagesIdsAdmin"] = selectedFieldValues.Count();
            SetMessageText();
            if (selectedFieldValues.Count == 0) return;
            string ids = string.Empty;
            foreach (object o in selectedFieldValues)
            {
                ids += "," + o;
            }

            QueryesSql.CompleteSelectedMessages(ids.Substring(1));
            gridView.Selection.UnselectAll();
            gridView.DataBind();
        }

        private void SetMessageText()
        {
            // A missing session value counts as zero selected messages.
            int i = Convert.ToInt32(Session["selectedMesagesIdsAdmin"] == null ? 0 : Session["selectedMesagesIdsAdmin"]);
            var mLabel = tdMessages.FindControl("mLabel") as DevExpress.Web.ASPxEditors.ASPxLabel;
            // The warning label is visible only when nothing was selected.
            mLabel.Visible = i == 0;
            if (i == 0)
            {
                mLabel.Text = "Не выбрано ни одного сообщения!";
            }
        }

        protected void gridView_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
        {
            if (e.RowType == GridViewRowType.Data)
            {
                if (Equals(gridView.GetRowValues(e.VisibleIndex, "MESSAGE_TYPE"), 0))
                {
                    e.Row.CssClass = "comment-row";
                }

                // A DBNull status counts as false.
                var isOnControl = (gridView.GetRowValues(e.VisibleIndex, "IS_ON_CONTROL") is System.DBNull)
                    ? false : Convert.ToBoolean(gridView.GetRowValues(e.VisibleIndex, "IS_ON_CONTROL"));

                var isComplete = (gridView.GetRowValues(e.VisibleIndex, "IS_COMPLETE") is System.DBNull)
                    ? false : Convert.ToBoolean(gridView.GetRowValues(e.VisibleIndex, "IS_COMPLETE"));

                // These checks run after the comment-row class is set, so an on-control row gets
                // the control class instead. A row that is neither on control nor complete is
                // bold. A row that is complete but not on control is left unchanged.
                if (!isOnControl && !isComplete) e.Row.Font.Bold = true;
                if (isOnControl && !isComplete) e.Row.CssClass = "on-control-message-row";
                if (isOnControl && isComplete) e.Row.CssClass = "on-complete-message-row";
            }
        }

        private void CheckControls()
        {
            instrumentTable.Visible = IsSuperAdmin;
            gridView.Columns["#"].Visible = IsSuperAdmin;
        }
    }
}
