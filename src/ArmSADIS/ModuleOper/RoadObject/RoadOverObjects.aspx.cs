/*
 * Lets the user narrow object elements by region, object and element, select rows in the
 * gvObjectElement grid, and assign one chosen work to every selected element by inserting rows
 * into D_OVERWORK. On first load the filters and row selection are restored from request
 * parameters. A successful assignment stores the new keys in session, as a comma-separated list
 * plus the last key, and switches the pcOverwork popup to view 1. Each master row has a detail
 * grid of assigned works. Session keeps the visible index and key of the master row whose detail
 * row is open, so the remove, edit and close handlers can reach that detail grid through
 * getDetailGrid.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ArmSADIS.Classes;
using ArmSADIS.ModuleOper.Reports;
using DevExpress.Web.ASPxGridView;

namespace ArmSADIS.ModuleOper.RoadObject
{
    public partial class RoadOverObjects : System.Web.UI.Page
    {
        #region Значения состояния
        /// <summary>
        /// Session key for the visible index of the master row whose detail row is open;
        /// getGridDetailIndex reads it and getDetailGrid uses it to find the detail grid.
        /// </summary>
        private const string GRID_DETAIL_INDEX = "GRID_DETAIL_INDEX";
        /// <summary>
        /// Session key for the key field value of that same master row.
        /// </summary>
        private const string GRID_KEY_VALUE = "GRID_KEY_VALUE";
        #endregion Значения состояния

        #region Обработчики событий страницы
        protected void Page_Load(object sender, EventArgs e)
        {
            // Restoring from request parameters happens only on the first request, so later
            // postbacks do not overwrite the user's choices.
            if (!IsPostBack) 
            {
                // A non-numeric parameter makes Convert.ToInt32 throw; the empty catch then skips
                // every restore step after it.
                try
                {
                    dsObject.DataBind();
                    ComboBox_Object.DataBind();
                    dsRegion.DataBind();
                    ComboBox_Region.DataBind();
                    ComboBox_Region.SelectedIndex = 0;
                    ComboBox_Region.DataBind();

                    string temp = null;
                    temp = Request.Params["REGION_ID"];
                    if (temp != null) ComboBox_Region.SelectedItem = ComboBox_Region.Items.FindByValue(Convert.ToInt32(temp));

                    temp = Request.Params["OBJECT_ID"];
                    if (temp != null)
                    {
                        ComboBox_Object.SelectedItem = ComboBox_Object.Items.FindByValue(Convert.ToInt32(temp));
                        // The element list is bound only after an object is chosen, so the
                        // FindByValue lookup below runs against freshly bound items.
                        ComboBox_Element.DataBind();
                    }
                    temp = Request.Params["ELEMENT_ID"];
                    if (temp != null)
                    {
                        ComboBox_Element.SelectedItem = ComboBox_Element.Items.FindByValue(Convert.ToInt32(temp));
                        gvObjectElement.DataBind();
                    }
                    
                    temp = Request.Params["OBJECT_ELEMENT_ID"];
                    if (temp != null)
                    {
                        int t = Convert.ToInt32(temp);
                        // A value of -1 selects every row; any other value selects the row with
                        // that key, e.g. OBJECT_ELEMENT_ID=42 selects the row keyed 42.
                        if (t == -1)
                            gvObjectElement.Selection.SelectAll();
                        else
                            gvObjectElement.Selection.SelectRowByKey(t);
                    }
                }
                catch
                {
                }
            }
        }

        private void showNotification(string text)
        {
            DialogText.Text = text;
            pcNotification.ShowOnPageLoad = true;
        }

        private void showEditor(bool withStart)
        {
            // withStart true opens the popup on view 0, false opens it directly on view 1.
            MultiView.ActiveViewIndex = withStart ? 0 : 1;

            // Collapsing first leaves row 0 as the only expanded row.
            gvEditor.CollapseAll();
            gvEditor.ExpandRow(0);

            pcOverwork.ShowOnPageLoad = true;
        }
        #endregion Обработчики событий страницы

        #region Обработчики событий контролов
        protected void ComboBox_Region_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Object and element selections are cleared so nothing chosen under the previous
            // region stays selected.
            ComboBox_Object.SelectedIndex = -1;
            ComboBox_Element.SelectedIndex = -1;
        }

        protected void cbRoad_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox_Object.SelectedIndex = -1;
            ComboBox_Element.SelectedIndex = -1;
        }

        protected void ComboBox_Object_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox_Element.SelectedIndex = -1;
        }

        protected void Button_RunOverwork_Click(object sender, EventArgs e)
        {
            // At least one element must be selected; otherwise the notification is shown and the
            // popup stays hidden.
            if (gvObjectElement.Selection.Count != 0)
            {
                showEditor(true);
            }
            else
            {
                showNotification("Для назначения дополнительной работы, необходимо выбрать элемент из списка!");
                pcOverwork.ShowOnPageLoad = false;
            }
        }
        protected void ComboBox_Element_SelectedIndexChanged(object sender, EventArgs e)
        {
            gvObjectElement.DataBind();
            // Picking an element rebinds the grid and preselects all of its rows.
            gvObjectElement.Selection.SelectAll();
        }
        #endregion Обработчики событий контролов

        /// <summary>
        /// Returns the new C_OVERWORK key, or -1 when the insert raises a SqlException or yields no
        /// value; btnPrepare_Click treats -1 as failure. Other exception types are not caught here.
        /// </summary>
        private static int insertOverwork(int workIndex, int objectElementIndex)
        {
            try
            {
                // The new row's key is returned by the insert statement itself.
                using (var conn = new SqlConnection(ConfigurationManager.ConnectionStrings
                    ["SmetaActiveConnectionString"].ConnectionString))
                {
                    conn.Open();
                    using (var cmd = new SqlCommand("INSERT INTO [D_OVERWORK] " +
                                                    "([C_WORK], [C_OBJECT_ELEMENT]) " +
                                                    "OUTPUT INSERTED.[C_OVERWORK] " +
                                                    "VALUES (@WorkIndex, @ObjectElementIndex)", conn))
                    {
                        cmd.Parameters.Add(new SqlParameter("@WorkIndex", SqlDbType.Int));
                        cmd.Parameters["@WorkIndex"].Value = workIndex;
                        cmd.Parameters.Add(new SqlParameter("@ObjectElementIndex", SqlDbType.Int));
                        cmd.Parameters["@ObjectElementIndex"].Value = objectElementIndex;
                        var inserted = cmd.ExecuteScalar();
                        return inserted != null && inserted != DBNull.Value ? Convert.ToInt32(inserted) : -1;
                    }
                }
            }
            catch (SqlException)
            {
                return -1;
            }
        }

        #region Обработчики событий окна назначения работ

        /// <summary>
        /// Inserts one D_OVERWORK row per selected element. For example, selected keys 5 and 7 with
        /// work 3, producing keys 101 and 102, give node ",101,102", session ARRAY "101,102" and
        /// LAST 102. On the first failed insert it returns without writing ARRAY, and rows inserted
        /// earlier in the loop stay in the table.
        /// </summary>
        protected void btnPrepare_Click(object sender, EventArgs e)
        {
            string node = string.Empty;
            IEnumerator ienum = gvObjectElement.GetSelectedFieldValues(gvObjectElement.KeyFieldName).GetEnumerator();
            while (ienum.MoveNext())
            {
                // The work check sits inside the loop, so it only runs when at least one row is
                // selected.
                if (cbWork.SelectedItem != null)
                {
                    var objectElementIndex = Convert.ToInt32(ienum.Current);
                    var workIndex = Convert.ToInt32(cbWork.SelectedItem.Value);
                    var insertedIndex = insertOverwork(workIndex, objectElementIndex);
                    if (insertedIndex != -1)
                    {
                        node += "," + Convert.ToString(insertedIndex); 
                        // Overwritten on each pass, so it ends up holding the last inserted key.
                        Session["LOCAL_VALUE_OBJECT_ELEMENT_LAST"] = insertedIndex;
                    }
                    else
                    {
                        Classes.Temporary.EventManager.pushEvent(Page, 6, 17, "Невозможно добавить выбранную работу на выбранные элементы объекта.");
 
                        showNotification("Невозможно добавить выбранную работу на выбранные" +
                                         " элементы объекта.\nВозможно такая работа уже назначена на " +
                                         "один и более выбранных элементов объекта.");
                        return;
                    }
                }
                else
                {
                    showNotification("Заполните поле выбора работ.");
                    Classes.Temporary.EventManager.pushEvent(Page, 6, 17, "Заполните поле выбора работ.");
                    return;
                }
            }

            Classes.Temporary.EventManager.pushEvent(Page, 3, 17, "Заполните поле выбора работ.");

            // Substring(1) drops the leading comma that the loop adds before every key.
            Session["LOCAL_VALUE_OBJECT_ELEMENT_ARRAY"] = node.Substring(1);
            gvEditor.CollapseAll();
            gvEditor.ExpandRow(0);
            MultiView.ActiveViewIndex = 1;
        }
        #endregion Обработчики событий окна назначения работ

        #region Обработчики событий списка назначенных работ

        private int getGridDetailIndex()
        {
            // Returns -1 when no detail row has been recorded yet.
            return Session[GRID_DETAIL_INDEX] != null ? Convert.ToInt32(Session[GRID_DETAIL_INDEX]) : -1;
        }

        /// <summary>
        /// On expand, records that row. On collapse of the recorded row, scans from 0 for the first
        /// row whose detail is still visible and records it. If none is visible, the old values
        /// stay. E.g. rows 2 and 5 are open and 5 is recorded: collapsing 5 records 2.
        /// </summary>
        protected void gvObjectElementDetailRowExpandedChanged(object sender, ASPxGridViewDetailRowEventArgs e)
        {
            var gvMain = (ASPxGridView)sender;
            var index = e.VisibleIndex;
            if (!e.Expanded)
            {
                // Collapsing a row other than the recorded one changes nothing.
                if (getGridDetailIndex() != index) return;
                for (index = 0; index < gvMain.VisibleRowCount && !gvMain.DetailRows.IsVisible(index); index++) { }
                if (index == gvMain.VisibleRowCount) return;
            }
            Session[GRID_DETAIL_INDEX] = Convert.ToInt32(index);
            Session[GRID_KEY_VALUE] = Convert.ToInt32(gvMain.GetRowValues(index, gvMain.KeyFieldName));
        }

        #endregion Обработчики событий списка назначенных работ

        #region Обработчики событий детализации окна списка работ на объектах

        private ASPxGridView getDetailGrid()
        {
            return (ASPxGridView)gvObjectElement.FindDetailRowTemplateControl(getGridDetailIndex(), "gvSelectOverwork");
        }

        protected void btnRemoveOverworkOnClick(object sender, EventArgs e)
        {
            
            // Takes the key of the focused row in the open detail grid as the D_OVERWORK key to
            // delete.
            var index = Convert.ToInt32(getDetailGrid().GetRowValues(getDetailGrid().FocusedRowIndex, getDetailGrid().KeyFieldName));
            if (!removeOverwork(index))
                showNotification("Не удалось удалить работу.");
            else
                showNotification("Работа успешно удалена.");

            // Rebinding shows the list after the delete.
            getDetailGrid().DataBind();
        }

        /// <summary>
        /// Returns true whenever no exception occurs, even if no row matched the key, because the
        /// affected-row count is not checked. Any exception gives false.
        /// </summary>
        private static bool removeOverwork(int overworkIndex)
        {
            try
            {
                using (var conn = new SqlConnection(ConfigurationManager.ConnectionStrings
                    ["SmetaActiveConnectionString"].ConnectionString))
                {
                    conn.Open();
                    using (var cmd = new SqlCommand("DELETE [D_OVERWORK] WHERE [C_OVERWORK] = @lParam", conn))
                    {
                        cmd.Parameters.Add(new SqlParameter("@lParam", SqlDbType.Int));
                        cmd.Parameters["@lParam"].Value = overworkIndex;
                        cmd.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the same session slots as btnPrepare_Click, but with a single key, then opens the
        /// editor directly on view 1.
        /// </summary>
        protected void btnEditOverworkOnClick(object sender, EventArgs e)
        {
            var index = Convert.ToInt32(getDetailGrid().GetRowValues(getDetailGrid().FocusedRowIndex, getDetailGrid().KeyFieldName));
            Session["LOCAL_VALUE_OBJECT_ELEMENT_LAST"] = index;
            Session["LOCAL_VALUE_OBJECT_ELEMENT_ARRAY"] = Convert.ToString(index);
            showEditor(false);
        }
        #endregion Обработчики событий детализации окна списка работ на объектах

        #region Обработчики событий активного номера работы
        protected void gvEditor_CustomCallback(object sender, ASPxGridViewCustomCallbackEventArgs e)
        {
            // e.Parameters carries a visible row index as text.
            var lVisibleIndex = Convert.ToInt32(e.Parameters);
            var lIndex = 0;
            // Counts child rows (level above 0) before that index and subtracts them. E.g. index 4
            // with rows 1 and 2 at level 1 gives lIndex 2, so row 2 is expanded.
            for (var i = 0; i < lVisibleIndex; i++)
                if (gvEditor.GetRowLevel(i) > 0) lIndex++;
            gvEditor.CollapseAll();
            gvEditor.ExpandRow(lVisibleIndex - lIndex);
        }
        #endregion Обработчики событий активного номера работы

        protected void bntCloseEditor_Click(object sender, EventArgs e)
        {
            pcOverwork.ShowOnPageLoad = false;
            var detailGrid = getDetailGrid();
            // getDetailGrid is null when no detail row is open, so the rebind is skipped.
            if (detailGrid != null) getDetailGrid().DataBind();
        }

        protected void Button_SelectAll_Click(object sender, EventArgs e)
        {
            gvObjectElement.Selection.SelectAll();
        }

        protected void Button_Unselect_Click(object sender, EventArgs e)
        {
            gvObjectElement.Selection.UnselectAll();
        }
    }
}
