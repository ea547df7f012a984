/*
 * Applies shared settings to DevExpress grids and spin editors. wrapGridView turns on alternating
 * rows and pager options, taking the page size from the session's application options, where -1
 * means show every record; the three-argument overload also records expanded detail rows into a
 * hidden field. wrapSpinEdit sets a spin editor to a non-negative integer, decimal or percentage
 * input. Pages call wrapGridView on first load and PageSizer calls it again after the user picks a
 * row count.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;

using DevExpress;
using DevExpress.Data;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using DevExpress.Data.Filtering;
using DevExpress.Web;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxHiddenField;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Utils;

namespace ArmSADIS.Classes.Temporary
{
    public static class WrapManager
    {
        

        #region WrapGridView

        

        /// <summary>
        /// Each call adds another DetailRowExpandedChanged handler, so calling it twice for one
        /// grid in a request writes the hidden field twice.
        /// </summary>
        public static void wrapGridView(Page page, ASPxGridView gridView, ASPxHiddenField hiddenField)
        {
            wrapGridView(page, gridView);
            gridView.DetailRowExpandedChanged += (sender, e) => CustomDetailRowExpandedChanged(sender, e, hiddenField);
        }

        public static void wrapGridView(this Page page, ASPxGridView gridView)
        {
            // Any exception, such as a null grid, is swallowed; settings applied before the
            // failure stay in place.
            try
            {
                gridView.Styles.AlternatingRow.Enabled = DefaultBoolean.True;
                

                gridView.SettingsPager.NumericButtonCount = 20;
                gridView.SettingsPager.AlwaysShowPager = true;
                // -1 from the stored options selects ShowAllRecords; any other value becomes the
                // page size, e.g. 50 gives 50 rows per page with the pager shown.
                int pageSize = SessionManager.ApplicationOptions.GetGridRowCount(page);
                if (pageSize == -1)
                {
                    gridView.SettingsPager.Mode = GridViewPagerMode.ShowAllRecords;
                }
                else
                {
                    gridView.SettingsPager.Mode = GridViewPagerMode.ShowPager;
                    gridView.SettingsPager.PageSize = pageSize;
                }
            }
            catch (Exception)
            {
            }
        }

       

        
        #endregion
       
        public enum SpinEditMode
        {
            SeDecimal,
            SeNumeric,
            SePercent
        }

        /// <summary>
        /// Every mode disallows values below 0 and hides the increment buttons; SePercent also caps
        /// the value at 100.
        /// </summary>
        public static void wrapSpinEdit(ASPxSpinEdit sender, SpinEditMode spinEditMode)
        {
            sender.AllowMouseWheel = false;
            sender.SpinButtons.ShowIncrementButtons = false;
            sender.MinValue = 0;

            switch (spinEditMode)
            {
                case SpinEditMode.SeDecimal:
                    sender.NumberType = SpinEditNumberType.Float;
                    break;
                case SpinEditMode.SeNumeric:
                    sender.NumberType = SpinEditNumberType.Integer;
                    break;
                case SpinEditMode.SePercent:
                    sender.NumberType = SpinEditNumberType.Float;
                    sender.MaxValue = 100;
                    break;
            }
        }

        #region Экспандер

        /// <summary>
        /// Saves the visible index under the grid's ID plus "_ExpandedRowIndex", e.g. grid "gvA"
        /// with row 3 gives hiddenField["gvA_ExpandedRowIndex"] = 3; it runs on both expand and
        /// collapse.
        /// </summary>
        private static void CustomDetailRowExpandedChanged(object sender, ASPxGridViewDetailRowEventArgs e, ASPxHiddenField hiddenField)
        {
            hiddenField[((ASPxGridView)sender).ID + "_ExpandedRowIndex"] = e.VisibleIndex;
        }

        #endregion
    }

}
