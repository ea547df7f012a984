/*
 * Maintains supplementary contracts in the main grid and, for the focused one, detail grids of
 * objects being added, deleted or changed in volume. Events pass state to later requests only
 * through Session. Focusing a main row stores the contract and month ids. Combo selections store
 * object and contractor ids, which the RowInserting handlers copy into new rows. A shared
 * SESSION_FIELDS_INIT flag resets those ids to -1 once per opened new-row form, so validation can
 * spot unchosen fields. UpdateDeletingObjectsInfo fills the object-count labels, using
 * GetNumericUnits to pick the Russian plural form.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Tallaza.Core;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxRoundPanel;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxPopupControl;
using DevExpress.Data;
using System.Data;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;

namespace ArmWeb.ModuleOper.PodrContr
{
    public partial class DopContract : System.Web.UI.Page
    {
        // ========================================================================
        #region Обработка событий страницы
        // ========================================================================
        #region Обработка событий страницы - Самой формы
        protected void Page_Init(object sender, EventArgs e)
        {
            // Runs only on the first request, so the flag reset and grid wrapping happen once per
            // visit, not on every postback or callback.
            if (IsPostBack == false)
            {
                // A value of 0 lets the next new-row edit form reset the chosen ids to -1; see the
                // HtmlEditFormCreated handlers.
                Session["SESSION_FIELDS_INIT"] = 0;
                WrapManager.wrapGridView(this.Page, gvDopContract);
                WrapManager.wrapGridView(this.Page, gvAddingObjects);
                WrapManager.wrapGridView(this.Page, gvDeletingObjects);
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack == false)
            {
                gvDopContract.Visible = true;
                gvDopContract.DataBind();

                // Index -1 is what FocusedRowChanged reads as "nothing chosen", so the detail
                // panel starts hidden.
                gvDopContract.FocusedRowIndex = -1; // Ничего не выбираем в таблице
            }

            // Called on every request, postbacks included, unlike the binding above.
            DialogManager.LoadDeleteHandler(this, phTallaza1, gvDopContract);
        }
        #endregion
        #region Обработка событий страницы - Таблицы дополнительных контрактов
        protected void gvDopContract_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            // The start date is always forced to the current moment, replacing anything entered,
            // and the label below shows it.
            e.NewValues["DATE_BEGIN"] = DateTime.Now;
            // The date here uses full DateTime formatting; FocusedRowChanged shows the same field
            // with ToShortDateString.
            Label_DopContractName.Text = String.Format("Содержание дополнительного контракта: {0} - {1} от {2}",
                Convert.ToString(e.NewValues["NUMBER"]), Convert.ToString(e.NewValues["N_DOP_CONTRACT"]), 
                Convert.ToDateTime(e.NewValues["DATE_BEGIN"]));
        }
        protected void gvDopContract_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
        {
            // Only new rows are checked for overlap; for existing rows CellEditorInitialize locks
            // the contract and month fields, so they cannot change.
            if (gvDopContract.IsNewRowEditing == true)
            {
                // Convert.ToInt32 turns an empty (null) value into 0, so blank fields are queried
                // as id 0.
                int CContract = Convert.ToInt32(e.NewValues["C_CONTRACT"]);
                int CDateBegin = Convert.ToInt32(e.NewValues["C_MONTH_BEGIN"]);
                int CDateEnd = Convert.ToInt32(e.NewValues["C_MONTH_END"]);
                DataTable tableDopContract;
                ExceptionHandler.CheckIfErrorDB(QueriesDataSql.Get_DopContractsInMonths(CContract, CDateBegin, CDateEnd, out tableDopContract, ConnectionMode.Active), ExceptionAction.eaErrorPage);
                // Any agreement already in this contract for the month range blocks the insert,
                // and a non-empty RowError makes the grid reject the row and show the text.
                if (tableDopContract.Rows.Count > 0)
                {
                    string AllCodes = string.Empty;
                    foreach (DataRow dopContractRow in tableDopContract.Rows)
                    {
                        // For two found rows this builds, for example, "Номер: 1; Наименование: A;
                        // Номер: 2; Наименование: B; ".
                        AllCodes += "Номер: " + Convert.ToString(dopContractRow["NUMBER"]) + "; " +
                            "Наименование: " + Convert.ToString(dopContractRow["N_DOP_CONTRACT"]) + "; ";
                    }

                    e.RowError = string.Format("В выбранном контракте и временном периоде уже есть дополнительное соглашение - {0}", AllCodes);
                }
            }
        }
        protected void gvDopContract_CellEditorInitialize(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewEditorEventArgs e)
        {
            // Only existing rows are handled; a new row keeps every editor as configured in
            // markup.
            if (gvDopContract.IsNewRowEditing == false)
            {
                if ((e.Column.FieldName == "C_MONTH_BEGIN") || (e.Column.FieldName == "C_MONTH_END") || 
                    (e.Column.FieldName == "C_CONTRACT"))
                {
                    // Both server-side ReadOnly and ClientEnabled are set, so the field can be
                    // edited neither on the server nor in the browser.
                    e.Editor.ReadOnly = true;
                    e.Editor.ClientEnabled = false;
                }
                else
                {
                    // All other columns are explicitly made editable again.
                    e.Editor.ReadOnly = false;
                    e.Editor.ClientEnabled = true;
                }
            }
        }
        protected void gvDopContract_CustomCallback(object sender, ASPxGridViewCustomCallbackEventArgs e)
        {
            // Rebinding both detail grids also triggers their DataBinding handlers, which refresh
            // the count labels.
            gvAddingObjects.DataBind();
            gvDeletingObjects.DataBind();
        }
        protected void gvDopContract_FocusedRowChanged(object sender, EventArgs e)
        {
            // A non-negative index means a row is focused; -1, set on first load or when focus is
            // removed, hides the details.
            if (gvDopContract.FocusedRowIndex >= 0) // Выбрали
            {
                PageControl_DetailDopContract.Visible = true;
                Label_DopContractName.Visible = true;
                Label_DopContractName.Text = string.Format("Дополнительное соглашение: {0} - {1} от {2} к контракту (блоку) {3}",
                    Convert.ToString(gvDopContract.GetRowValues(gvDopContract.FocusedRowIndex, "NUMBER")), Convert.ToString(gvDopContract.GetRowValues(gvDopContract.FocusedRowIndex, "N_DOP_CONTRACT")),
                    Convert.ToDateTime(gvDopContract.GetRowValues(gvDopContract.FocusedRowIndex, "DATE_BEGIN")).ToShortDateString(), Convert.ToString(gvDopContract.GetRowValues(gvDopContract.FocusedRowIndex, "N_CONTRACT")));
                // These ids are kept in Session so later requests can read them; the detail-grid
                // inserts and UpdateDeletingObjectsInfo use the supplementary contract id.
                Session["SESSION_DOP_CONTRACT_ID"] = gvDopContract.GetRowValues(gvDopContract.FocusedRowIndex, "C_DOP_CONTRACT");
                Session["SESSION_CONTRACT_ID"] = gvDopContract.GetRowValues(gvDopContract.FocusedRowIndex, "C_CONTRACT");
                Session["SESSION_DOP_MONTH_BEG_ID"] = gvDopContract.GetRowValues(gvDopContract.FocusedRowIndex, "C_MONTH_BEGIN");
                Session["SESSION_DOP_MONTH_END_ID"] = gvDopContract.GetRowValues(gvDopContract.FocusedRowIndex, "C_MONTH_END");
            }
            else // Ничего не выбрали или убрали выбор
            {
                // The Session ids are not cleared here, so the last focused row's values remain.
                PageControl_DetailDopContract.Visible = false;
                Label_DopContractName.Visible = false;
                Label_DopContractName.Text = string.Empty;
            }
            // Runs in both branches; with no focus it queries whatever id Session still holds, or
            // 0 if none was ever stored.
            UpdateDeletingObjectsInfo();
        }
        #endregion
        #region Обработка событий страницы - Таблица объектов для удаления
        protected void ComboBox_DelRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session["SESSION_DEL_REGION_ID"] = ((ASPxComboBox)sender).Value;
        }
        protected void ComboBox_DelObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session["SESSION_DEL_OBJECT_ID"] = ((ASPxComboBox)sender).Value;
        }
        protected void ComboBox_DelContractor_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session["SESSION_DEL_CONTRACTOR_ID"] = ((ASPxComboBox)sender).Value;
        }
        protected void gvDeletingObjects_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            // The new row's values come from Session, not from the editors: the focused main row
            // supplies the contract and the combo selections supply object and contractor.
            e.NewValues["C_DOP_CONTRACT"] = Convert.ToInt32(Session["SESSION_DOP_CONTRACT_ID"]);
            e.NewValues["C_OBJECT"] = Convert.ToInt32(Session["SESSION_DEL_OBJECT_ID"]);
            e.NewValues["C_CONTRACTOR"] = Convert.ToInt32(Session["SESSION_DEL_CONTRACTOR_ID"]);
            // Setting the flag back to 0 makes the next new-row form start with cleared ids.
            Session["SESSION_FIELDS_INIT"] = 0;
        }
        protected void gvDeletingObjects_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
        {
            // -1 means the combo was not used since the form opened, because HtmlEditFormCreated
            // sets that value.
            if (Convert.ToInt32(Session["SESSION_DEL_CONTRACTOR_ID"]) == -1) 
            {
                e.RowError = "Поле 'Подрядчик' не может быть пустым. Возможно объект содержания уже используется в других контрактах или дополнительных соглашениях и не может быть удалён из контракта."; 
            }

            // Both checks run; when both fail, this message overwrites the contractor message
            // because it is assigned last.
            if ((Convert.ToInt32(Session["SESSION_DEL_OBJECT_ID"]) == -1)) 
            {
                e.RowError = "Поле 'Объект содержания' не может быть пустым. Обязательно заполните недостающие поля. Возможно объект содержания уже используется в других контрактах или дополнительных соглашениях и не может быть удалён из контракта."; 
            }
        }
        protected void gvDeletingObjects_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
        }
        protected void gvDeletingObjects_HtmlEditFormCreated(object sender, ASPxGridViewEditFormEventArgs e)
        {
            // The edit form can be created again on each callback while it stays open, and the
            // flag limits the reset to the first creation so combo choices made later are not
            // wiped.
            if (gvDeletingObjects.IsNewRowEditing == true && Convert.ToInt32(Session["SESSION_FIELDS_INIT"]) == 0)
            {
                Session["SESSION_DEL_OBJECT_ID"] = -1;
                Session["SESSION_DEL_CONTRACTOR_ID"] = -1;
                Session["SESSION_FIELDS_INIT"] = 1;
            }
        }
        protected void gvDeletingObjects_FocusedRowChanged(object sender, EventArgs e)
        {
            // Moving focus re-arms the reset for the next new-row form.
            Session["SESSION_FIELDS_INIT"] = 0;
        }
        protected void gvDeletingObjects_DataBinding(object sender, EventArgs e)
        {
            // Each rebind of this grid refreshes the count labels.
            UpdateDeletingObjectsInfo();
        }
        #endregion
        #region Обработка событий страницы - Таблица объектов для добавления
        protected void ComboBox_AddRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session["SESSION_ADD_REGION_ID"] = ((ASPxComboBox)sender).Value;
        }
        protected void ComboBox_AddObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session["SESSION_ADD_OBJECT_ID"] = ((ASPxComboBox)sender).Value;
        }
        protected void ComboBox_AddContractor_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session["SESSION_ADD_CONTRACTOR_ID"] = ((ASPxComboBox)sender).Value;
        }
        /// <summary>
        /// Mirrors the deletion insert, but with the ADD Session keys.
        /// </summary>
        protected void gvAddingObjects_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            e.NewValues["C_DOP_CONTRACT"] = Convert.ToInt32(Session["SESSION_DOP_CONTRACT_ID"]);
            e.NewValues["C_OBJECT"] = Convert.ToInt32(Session["SESSION_ADD_OBJECT_ID"]);
            e.NewValues["C_CONTRACTOR"] = Convert.ToInt32(Session["SESSION_ADD_CONTRACTOR_ID"]);
            Session["SESSION_FIELDS_INIT"] = 0;
        }
        protected void gvAddingObjects_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
        {
            // Same -1 convention and overwrite order as the deletion validator: the object message
            // wins when both fields are missing.
            if (Convert.ToInt32(Session["SESSION_ADD_CONTRACTOR_ID"]) == -1)
            {
                e.RowError = "Поле 'Подрядчик' не может быть пустым. Возможно объект содержания ещё не был удалён из других контрактов или дополнительных соглашений и не может быть добавлен в выбранный контракт.";
            }

            if ((Convert.ToInt32(Session["SESSION_ADD_OBJECT_ID"]) == -1))
            {
                e.RowError = "Поле 'Объект содержания' не может быть пустым. Обязательно заполните недостающие поля. Возможно объект содержания ещё не был удалён из других контрактов или дополнительных соглашений и не может быть добавлен в выбранный контракт.";
            }
        }
        protected void gvAddingObjects_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
        }
        protected void gvAddingObjects_HtmlEditFormCreated(object sender, ASPxGridViewEditFormEventArgs e)
        {
            // Uses the same shared flag as the deletion grid, so inserting in either grid re-arms
            // both resets.
            if (gvAddingObjects.IsNewRowEditing == true && Convert.ToInt32(Session["SESSION_FIELDS_INIT"]) == 0)
            {
                Session["SESSION_ADD_OBJECT_ID"] = -1;
                Session["SESSION_ADD_CONTRACTOR_ID"] = -1;
                Session["SESSION_FIELDS_INIT"] = 1;
            }
        }
        protected void gvAddingObjects_FocusedRowChanged(object sender, EventArgs e)
        {
            Session["SESSION_FIELDS_INIT"] = 0;
        }
        protected void gvAddingObjects_DataBinding(object sender, EventArgs e)
        {
            // This grid's rebinds also refresh the count labels.
            UpdateDeletingObjectsInfo();
        }
        #endregion
        #region Обработка событий страницы - Таблица объектов для изменения объёмов
        protected void gvChangingObjects_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {

        }
        protected void gvChangingObjects_HtmlEditFormCreated(object sender, ASPxGridViewEditFormEventArgs e)
        {
            if (gvAddingObjects.IsNewRowEditing == true && Convert.ToInt32(Session["SESSION_FIELDS_INIT"]) == 0)
            {
                Session["SESSION_CHANGE_OBJECT_ID"] = -1;
                Session["SESSION_CHANGE_CONTRACTOR_ID"] = -1;
                Session["SESSION_FIELDS_INIT"] = 1;
            }
        }
        protected void gvChangingObjects_FocusedRowChanged(object sender, EventArgs e)
        {
            Session["SESSION_FIELDS_INIT"] = 0;
        }
        protected void gvChangingObjects_DataBinding(object sender, EventArgs e)
        {
            UpdateDeletingObjectsInfo();
        }
        protected void ComboBox_ChangingRegions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The element grid exists only while the edit form is open, hence the null check. It
            // is rebound before the new region value is written to Session.
            ASPxGridView gridElements = (ASPxGridView)gvChangingObjects.FindEditFormTemplateControl("gridElements");
            if (gridElements != null) gridElements.DataBind();
            Session["SESSION_CHANGING_REGION"] = ((ASPxComboBox)sender).Value;
        }
        protected void ComboBox_ChangingRoads_SelectedIndexChanged(object sender, EventArgs e)
        {
            ASPxGridView gridElements = (ASPxGridView)gvChangingObjects.FindEditFormTemplateControl("gridElements");
            if (gridElements != null) gridElements.DataBind();
            Session["SESSION_CHANGING_ROAD"] = ((ASPxComboBox)sender).Value;
        }
        protected void ComboBox_ChangingObjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            ASPxGridView gridElements = (ASPxGridView)gvChangingObjects.FindEditFormTemplateControl("gridElements");
            if (gridElements != null) gridElements.DataBind();
            Session["SESSION_CHANGING_OBJECT"] = ((ASPxComboBox)sender).Value;
        }
        protected void gridElements_DetailRowExpandedChanged(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewDetailRowEventArgs e)
        {
            // The visible index is saved so ImageButton_ChangingAdd_Click can find this detail
            // row's nested grid later.
            Session["CURRENT_ELEMENT"] = ((ASPxGridView)sender).GetRowValues(e.VisibleIndex, "C_ELEMENT");
            Session["SESSION_GRID_ELEMENTS_FOCUSINDEX"] = e.VisibleIndex;
            // Rebinds the edit form's element data source and the expanded row's nested grid, each
            // only if it is found.
            SqlDataSource DSChangeObjectElement = (SqlDataSource)gvChangingObjects.FindEditFormTemplateControl("DSChangeObjectElement");
            if (DSChangeObjectElement != null) DSChangeObjectElement.DataBind();
            ASPxGridView gridElementObjects = (ASPxGridView)((ASPxGridView)sender).FindDetailRowTemplateControl(e.VisibleIndex, "gridElementObjects");
            if (gridElementObjects != null) gridElementObjects.DataBind();
        }
        protected void gridElementObjects_FocusedRowChanged(object sender, EventArgs e)
        {

        }
        #endregion
        #endregion

        // ========================================================================
        #region Доп программные функции

        private void UpdateDeletingObjectsInfo()
        {
            // All three counts are for the supplementary contract id held in Session, or 0 if none
            // has been stored yet.
            int countAll, countIncludedInContract, countIncludedInThisContract;
            ExceptionHandler.CheckIfErrorDB(QueriesDataSql.Get_DopContractDelInfo(Convert.ToInt32(Session["SESSION_DOP_CONTRACT_ID"]), out countAll, out countIncludedInContract, out countIncludedInThisContract, ConnectionMode.Active), ExceptionAction.eaErrorPage);

            // The Russian forms are ordered one, few (2–4) and many, which is the order
            // GetNumericUnits indexes into.
            string[] unitsString = new string[3] { "объект", "объекта", "объектов" };
            Label_DelInfoAll2.Text = string.Format("{0} {1}", Convert.ToString(countAll), GetNumericUnits(countAll, unitsString));
            Label_DelInfoContract2.Text = string.Format("{0} {1}", Convert.ToString(countIncludedInContract), GetNumericUnits(countIncludedInContract, unitsString));
            Label_DelInfoAdding2.Text = string.Format("{0} {1}", Convert.ToString(countIncludedInThisContract), GetNumericUnits(countIncludedInThisContract, unitsString));
        }

        private string GetNumericUnits(int number, string[] strArray)
        {
            // The absolute value makes negative counts use the same rules as positive ones.
            number = Math.Abs(number);
            string curStr = string.Empty;
            if (number.ToString().IndexOf(".") > -1)
            {
                curStr = strArray[1];
            }
            else
            {
                // A last digit of 1 other than 11 gives form 0; a last digit of 2–4 outside 12–14
                // gives form 1; everything else gives form 2. So 1, 21 → объект; 3, 24 → объекта;
                // 0, 5, 11, 13, 112 → объектов.
                curStr = (number % 10 == 1 && number % 100 != 11) ?
                    strArray[0] : ((number % 10 >= 2 && number % 10 <= 4 &&
                    (number % 100 < 10 || number % 100 >= 20)) ? strArray[1] : strArray[2]);
            }
            return curStr;
        }

        #endregion

        #region Програмная обработка событий
        protected void ImageButton_ChangingAdd_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // Nothing happens unless the edit form's element grid and the nested grid at the saved
            // detail index both exist.
            ASPxGridView gridElements = (ASPxGridView)gvChangingObjects.FindEditFormTemplateControl("gridElements");
            if (gridElements != null)
            {
                ASPxGridView gridElementObjects = (ASPxGridView)gridElements.FindDetailRowTemplateControl(Convert.ToInt32(Session["SESSION_GRID_ELEMENTS_FOCUSINDEX"]), "gridElementObjects");
                if (gridElementObjects != null)
                {
                    int contractId = Convert.ToInt32(Session["SESSION_DOP_CONTRACT_ID"]);
                    // The element id comes from the focused row of the nested grid, and the
                    // contract id from Session.
                    int objElemId = Convert.ToInt32(gridElementObjects.GetRowValues(gridElementObjects.FocusedRowIndex, "C_OBJECT_ELEMENT"));
                    ASPxRoundPanel Panel_Description = (ASPxRoundPanel)gvChangingObjects.FindEditFormTemplateControl("Panel_Description");
                    ASPxSpinEdit SpinEdit_CountNew = (ASPxSpinEdit)Panel_Description.FindControl("SpinEdit_CountNew");
                    double countNew = Convert.ToDouble(SpinEdit_CountNew.Value);
                    ExceptionHandler.CheckIfErrorDB(QueriesDataSql.Set_ChangingObjects(contractId, objElemId, countNew, ConnectionMode.Active), ExceptionAction.eaErrorPage);

                    // Rebinding the panel, data source and grid reloads the change list, but it
                    // also resets the edit-form controls, so their state is restored below.
                    upDopContractDetail.DataBind();
                    DSChangingObjects.DataBind();
                    gvChangingObjects.DataBind();

                    // Повторно выполняем обработку событий изменения ComboBox'ов 
                    ASPxComboBox ComboBox_ChangingRegions = (ASPxComboBox)gvChangingObjects.FindEditFormTemplateControl("ComboBox_ChangingRegions");
                    // Each combo is rebound and then given back the value its SelectedIndexChanged
                    // handler saved in Session, in region, road, object order. A missing value
                    // becomes 0.
                    ComboBox_ChangingRegions.DataBind();
                    ComboBox_ChangingRegions.Value = Convert.ToInt32(Session["SESSION_CHANGING_REGION"]);
                    ASPxComboBox ComboBox_ChangingRoads = (ASPxComboBox)gvChangingObjects.FindEditFormTemplateControl("ComboBox_ChangingRoads");
                    ComboBox_ChangingRoads.DataBind();
                    ComboBox_ChangingRoads.Value = Convert.ToInt32(Session["SESSION_CHANGING_ROAD"]);
                    ASPxComboBox ComboBox_ChangingObjects = (ASPxComboBox)gvChangingObjects.FindEditFormTemplateControl("ComboBox_ChangingObjects");
                    ComboBox_ChangingObjects.DataBind();
                    ComboBox_ChangingObjects.Value = Convert.ToInt32(Session["SESSION_CHANGING_OBJECT"]);
                    SqlDataSource DSChangeElement = (SqlDataSource)gvChangingObjects.FindEditFormTemplateControl("DSChangeElement");
                    DSChangeElement.DataBind();
                    // Заново заполняем грид объектов, т.к. он обнулиться после изменения данных (DSChangingObjects.DataBind()), и событие не выполниться
                    if (gridElements != null) gridElements.DataBind();
                    // The handler only uses its sender, so null args are enough; it rebinds the
                    // element grid again and re-stores the object id in Session.
                    ComboBox_ChangingObjects_SelectedIndexChanged(ComboBox_ChangingObjects, null);
                }
            }
        }
        #endregion
    }
}
// ============================== END OF FILE ============================================
