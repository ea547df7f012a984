/*
 * Backs a page showing road objects in a DevExpress grid, with nested detail grids going from
 * object to element to object-element record. Expanding a detail row stores that row's key and
 * visible index in session. The add and navigation buttons later read those session values to find
 * controls inside the detail templates, then either save a new D_OBJECT_ELEMENT or redirect to
 * RoadOverObjects.aspx with the ids in the query string. The edit-form region and road combo boxes
 * are filled from the filter lists for new rows and from the grid row for existing ones, and their
 * selections are copied into NewValues on insert and update. New keys are taken as the current
 * maximum plus one, so both expansion handlers must run before the buttons.
 */
using System;
using System.Linq;
using System.Web.UI.WebControls;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.DataModels;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.Data;
using ArmSADIS.ModuleOper.Reports;
using System.Data.Objects;

namespace ArmSADIS.ModuleOper.RoadObject
{
    public partial class RoadObjects : System.Web.UI.Page
    {
        /// <summary>
        /// Field names used by insert, update, edit-form filling and the redirects; they must match
        /// the grid's data fields.
        /// </summary>
        private const string FIELD_C_ROAD = "C_ROAD";
        private const string FIELD_C_REGION = "C_REGION";

        protected void Page_Init(object sender, EventArgs e)
        {
            // The grid is wrapped only on the first request; postbacks skip this step.
            if (!IsPostBack)
            {
                this.Page.wrapGridView(gridRoadObject);
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every load, postbacks included, unlike the grid wrapping in Page_Init.
            EventManager.wrapDataSource(this.Page, DSRoadObject); // костыль для фильтрации по полям в иерархии
            // Attaches the page-size control to the main grid again on each load.
            PageSizer1.GridView = gridRoadObject;
        }

        /// <summary>
        /// Получить индекс раскрытой строки для объекта дорог
        /// </summary>
        /// <returns>индекс сгруппированной записи</returns>
        int GetGridObjectVisibleIndex()
        {
            // Gives -1 when no object row has been expanded in this session; otherwise it unboxes
            // the int stored by the expansion handler.
            return Convert.ToInt32(Session["SessionObjectID_VisibleIndex"] ?? -1);
        }

        /// <summary>
        /// Получить индекс раскрытой строки для объекта
        /// </summary>
        /// <returns>индекс сгруппированной записи</returns>
        int GetGridObjectElementVisibleIndex()
        {
            // Same as above for the element level: -1 until an element row has been expanded.
            return Convert.ToInt32(Session["SessionElementID_VisibleIndex"] ?? -1);
        }

        #region Обработка событий раскрытия детальных записей

        /// <summary>
        /// Раскрытие детальной записи для объекта дорог
        /// </summary>
        protected void gridRoadObject_DetailRowExpandedChanged(object sender, ASPxGridViewDetailRowEventArgs e)
        {
            // Collapsing a row keeps the stored values, so the session still describes the most
            // recently expanded row after it is collapsed.
            if (!e.Expanded) return;
            // This key is later read by Button_Add_Click, gridObjectElement_RowInserting and both
            // redirect buttons.
            Session["SessionObjectID"] = (sender as ASPxGridView).GetRowValues(e.VisibleIndex, "C_OBJECT");
            // Visible index is a position in the grid's current view, so it locates the detail
            // template only while row order and paging stay the same.
            Session["SessionObjectID_VisibleIndex"] = e.VisibleIndex;
        }

        /// <summary>
        /// Раскрытие детальной записи для объекта
        /// </summary>
        protected void gridViewElemObject_DetailRowExpandedChanged(object sender, ASPxGridViewDetailRowEventArgs e)
        {
            if (!e.Expanded) return;
            // Element key for the nested grid; gridObjectElement_RowInserting and
            // Button_ObjElementOverwork_Click read it.
            Session["SessionElementID"] = (sender as ASPxGridView).GetRowValues(e.VisibleIndex, "C_ELEMENT");
            // Used with FindDetailRowTemplateControl on the element grid to reach the
            // object-element grid inside it.
            Session["SessionElementID_VisibleIndex"] = e.VisibleIndex;
        }

        #endregion

        /// <summary>
        /// Fills the keys of a row added through the innermost grid; the parent keys come from
        /// session, so an object row and an element row must both have been expanded first.
        /// </summary>
        protected void gridObjectElement_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            D_OBJECT_ELEMENT d_object_element = new D_OBJECT_ELEMENT();
            using (ArmActiveEntities ctx_armNew = new ArmActiveEntities())
            {
                //Получаем максимальный id Объекта
                int MaxC_OBJECT_ELEMENT = (int)ctx_armNew.D_OBJECT_ELEMENT.Select(c => c.C_OBJECT_ELEMENT).Max();
                // The key is the table-wide maximum plus one: with existing keys 3, 10 and 57 the
                // new row gets 58.
                int MaxC_OBJECT_ELEMENT_1 = Convert.ToInt32(MaxC_OBJECT_ELEMENT) + 1;
                // Parent object and element come from the last expanded rows, not from the grid
                // being edited.
                e.NewValues["C_OBJECT"] = Session["SessionObjectID"];
                e.NewValues["C_ELEMENT"] = Session["SessionElementID"];
                e.NewValues["C_OBJECT_ELEMENT"] = MaxC_OBJECT_ELEMENT_1;
            }
        }

        /// <summary>
        /// Кнопка - выполняет добавление записи объекта по элементу
        /// </summary>
        protected void Button_Add_Click(object sender, EventArgs e)
        {
            try
            {
                // Object key and visible index come from the last object row expanded in
                // gridRoadObject_DetailRowExpandedChanged.
                int C_OBJECT = Convert.ToInt32(Session["SessionObjectID"]);
                int visIndex = Convert.ToInt32(Session["SessionObjectID_VisibleIndex"]);

                //Запись объекта по элементу
                var ComboBox_Elements = gridRoadObject.FindDetailRowTemplateControl(visIndex, "ComboBox_Elements") as ASPxComboBox;
                // All of these controls are looked up in the detail template of that expanded
                // object row.
                var ComboBox_Location = gridRoadObject.FindDetailRowTemplateControl(visIndex, "ComboBox_Location") as ASPxComboBox;
                var TextBox_Count = gridRoadObject.FindDetailRowTemplateControl(visIndex, "TextBox_Count") as ASPxTextBox;
                var TextBox_Length = gridRoadObject.FindDetailRowTemplateControl(visIndex, "TextBox_Length") as ASPxTextBox;
                var TextBox_Beg = gridRoadObject.FindDetailRowTemplateControl(visIndex, "TextBox_Beg") as ASPxTextBox;
                var TextBox_End = gridRoadObject.FindDetailRowTemplateControl(visIndex, "TextBox_End") as ASPxTextBox;
                Label Label_Error = gridRoadObject.FindDetailRowTemplateControl(visIndex, "Label_Error") as Label;

                // Convert.ToInt32 turns a null value into 0, so an empty element combo fails this
                // check and nothing is saved.
                if (Convert.ToInt32(ComboBox_Elements.Value) <= 0)
                {
                    Label_Error.Text = "Обязательно выберите тип элемента!";
                    return;
                }

                // The entity is built field by field from the detail-template controls and saved
                // in its own context.
                D_OBJECT_ELEMENT d_object_element = new D_OBJECT_ELEMENT();
                using (ArmActiveEntities ctx_armNew = new ArmActiveEntities())
                {
                    //Получаем максимальный id Объекта
                    int MaxC_OBJECT_ELEMENT = (int)ctx_armNew.D_OBJECT_ELEMENT.Select(c => c.C_OBJECT_ELEMENT).Max();
                    // Same max-plus-one key as gridObjectElement_RowInserting: with 57 as the
                    // maximum the record gets 58.
                    int MaxC_OBJECT_ELEMENT_1 = Convert.ToInt32(MaxC_OBJECT_ELEMENT) + 1;

                    d_object_element.C_OBJECT_ELEMENT = MaxC_OBJECT_ELEMENT_1;
                    if (ComboBox_Elements != null) d_object_element.C_ELEMENT = Convert.ToInt32(ComboBox_Elements.Value);
                    d_object_element.C_OBJECT = Convert.ToInt32(Session["SessionObjectID"]);
                    // Each optional field is copied only when its control is found. A null Value
                    // converts to 0, and non-numeric text throws, which the catch block shows in
                    // the label.
                    if (TextBox_Beg != null) d_object_element.BEGKM = Convert.ToDouble(TextBox_Beg.Value);
                    if (TextBox_End != null) d_object_element.ENDKM = Convert.ToDouble(TextBox_End.Value);
                    if (TextBox_Count != null) d_object_element.COUNT = Convert.ToInt32(TextBox_Count.Value);
                    if (TextBox_Length != null) d_object_element.LENGTH = Convert.ToDouble(TextBox_Length.Value);
                    // LOCATION stores the combo's displayed text rather than its Value.
                    if (ComboBox_Location != null) d_object_element.LOCATION = ComboBox_Location.Text;

                    ctx_armNew.AddToD_OBJECT_ELEMENT(d_object_element);
                    // SaveChanges writes the record before the grid is rebound, so the rebinding
                    // can show it.
                    ctx_armNew.SaveChanges();

                    // Rebinding refreshes the grid so the new record appears in the detail grids.
                    gridRoadObject.DataBind();
                }
            }
            catch (Exception ex)
            {
                // The try block's locals are out of scope here, so the visible index is read again
                // from session to find the same detail row's label.
                Label Label_Error = gridRoadObject.FindDetailRowTemplateControl(Convert.ToInt32(Session["SessionObjectID_VisibleIndex"]), "Label_Error") as Label;
                if (Label_Error != null) Label_Error.Text = ex.Message;
            }
        }
        /// <summary>
        /// Проверка введенных данных
        /// </summary>
        protected void gridRoadObject_RowValidating(object sender, ASPxDataValidationEventArgs e)
        {
            // The region and road combos sit in the edit-form template, not in grid columns, so
            // they are validated here separately.
            var region = (ASPxComboBox)GetEditorRegionList();
            region.Validate();
            var road = (ASPxComboBox)GetEditorRoadList();
            road.Validate();

            // Fields that must not be null in NewValues; any other column may be left empty.
            string[] mandatoryColumns = { "C_EXPL_CATEGORY", "N_OBJECT", "CODE" };
            foreach (GridViewColumn column in gridRoadObject.Columns)
            {
                GridViewDataColumn dataColumn = column as GridViewDataColumn;
                // Only data columns carry a FieldName, so command and other columns are skipped.
                if (dataColumn == null)
                    continue;
                if (e.NewValues[dataColumn.FieldName] == null && mandatoryColumns.Contains(dataColumn.FieldName))
                {
                    e.Errors[dataColumn] = "Поле обязательно для заполнения.";
                }
                // Type -1 means the object type is not preset, so the user must pick
                // C_TYPE_OBJECT; RowInserting fills the type only when it is not -1.
                if (SessionManager.ApplicationOptions.GetObjectType(Page) == -1) // пользователь выбирает тип объекта при добавлении
                    if (e.NewValues[dataColumn.FieldName] == null && "C_TYPE_OBJECT" == dataColumn.FieldName)
                        e.Errors[dataColumn] = "Поле обязательно для заполнения.";
            }
            // A summary row message is added only when field errors exist and no row error has
            // been set already.
            if (string.IsNullOrEmpty(e.RowError) && e.Errors.Count > 0) e.RowError = "Пожалуйста исправьте ошибки.";
        }

        protected void gridRoadObject_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            // New object key is the maximum from QueryesSql plus one.
            e.NewValues["C_OBJECT"] = QueryesSql.GetMaxObjectIndex() + 1;
            int objectType = SessionManager.ApplicationOptions.GetObjectType(Page);
            if (objectType != -1) // Обычный режим добавления объекта из Объектов Дорог (Тип объекта = Дорога)
                e.NewValues["C_TYPE_OBJECT"] = objectType;
            // Region and road come from the edit-form combos, which have already passed
            // RowValidating.
            e.NewValues[FIELD_C_REGION] = GetEditorRegionList().SelectedItem.Value;
            e.NewValues[FIELD_C_ROAD] = GetEditorRoadList().SelectedItem.Value;
        }

        /// <summary>
        /// Кнопка - выполняет переход к редактированию "объекта по элементу"
        /// </summary>
        protected void Button_ObjElementOverwork_Click(object sender, EventArgs e)
        {
            // Reads the element key from session as well as the object key, so both levels must
            // have been expanded before this button is used.
            try
            {
                //== пробуем перевести страницу в режим редактирования объекта по элементу
                int C_OBJECT = Convert.ToInt32(Session["SessionObjectID"]);
                int objVisibleIndex = Convert.ToInt32(Session["SessionObjectID_VisibleIndex"]);

                // Получаем регион и дорогу
                var C_REGION = Convert.ToInt32(GetRoadObjectExpandValue(FIELD_C_REGION));
                // Region and road are read from the expanded object row through its stored visible
                // index.
                var C_ROAD = Convert.ToInt32(GetRoadObjectExpandValue(FIELD_C_ROAD));

                // The element grid lives inside the expanded object's detail template.
                var GridViewObjectElements = gridRoadObject.FindDetailRowTemplateControl(objVisibleIndex, "gridViewElemObject") as ASPxGridView;
                int C_ELEMENT = Convert.ToInt32(Session["SessionElementID"]);
                int elemVisibleIndex = Convert.ToInt32(Session["SessionElementID_VisibleIndex"]);

                //Запись объекта по элементу
                var GridViewObjectElement = GridViewObjectElements.FindDetailRowTemplateControl(elemVisibleIndex, "gridObjectElement") as ASPxGridView;
                // The object-element record is the focused row of the innermost grid, found
                // through the stored element visible index.
                int C_OBJECT_ELEMENT = Convert.ToInt32(GridViewObjectElement.GetRowValues(GridViewObjectElement.FocusedRowIndex, "C_OBJECT_ELEMENT"));

                // The five ids go to RoadOverObjects.aspx as query-string values.
                Response.Redirect("RoadOverObjects.aspx?REGION_ID=" + C_REGION +
                                                  "&ROAD_ID=" + C_ROAD +
                                                  "&OBJECT_ID=" + C_OBJECT +
                                                  "&ELEMENT_ID=" + C_ELEMENT +
                                                  "&OBJECT_ELEMENT_ID=" + C_OBJECT_ELEMENT);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Кнопка - выполняет переход к редактированию "элемента"
        /// </summary>
        protected void Button_ElementOverwork_Click(object sender, EventArgs e)
        {
            // Unlike the object-element button, the element here comes from the focused row, not
            // from session.
            try
            {
                //== пробуем перевести страницу в режим редактирования элемента
                int C_OBJECT = Convert.ToInt32(Session["SessionObjectID"]);
                int objVisibleIndex = Convert.ToInt32(Session["SessionObjectID_VisibleIndex"]);

                // Получаем регион и дорогу
                var C_REGION = Convert.ToInt32(GetRoadObjectExpandValue(FIELD_C_REGION));
                var C_ROAD = Convert.ToInt32(GetRoadObjectExpandValue(FIELD_C_ROAD));

                var GridViewObjectElements = gridRoadObject.FindDetailRowTemplateControl(objVisibleIndex, "gridViewElemObject") as ASPxGridView;
                // FocusedRowIndex of the element grid picks the element, so focusing a row is
                // enough without expanding it.
                int C_ELEMENT = Convert.ToInt32(GridViewObjectElements.GetRowValues(GridViewObjectElements.FocusedRowIndex, "C_ELEMENT"));

                // OBJECT_ELEMENT_ID is set to -1 because no object-element row is chosen on this
                // path.
                Response.Redirect("RoadOverObjects.aspx?REGION_ID=" + C_REGION +
                                                  "&ROAD_ID=" + C_ROAD +
                                                  "&OBJECT_ID=" + C_OBJECT +
                                                  "&ELEMENT_ID=" + C_ELEMENT +
                                                "&OBJECT_ELEMENT_ID=-1");
            }
            catch (Exception)
            {
            }
        }

        protected void RunReport()
        {
            // The session entry is unboxed directly, so it must hold an int before the export
            // runs.
            int id_type_object = (int)(Session["TypeObjectId"]);
            TableReports.ExportToXls(Response, Server, ReportTypesOper.RoadObjects, id_type_object);
        }

        /// <summary>
        /// Export reuses RunReport, which reads the object type from session.
        /// </summary>
        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            // The export runs on the request thread and writes to this request's Response.
            RunReport();
        }

        /// <summary>
        /// Подготовить данные для создания новой записи
        /// </summary>
        protected void gridRoadObject_InitNewRow(object sender, ASPxDataInitNewRowEventArgs e)
        {
            // A new row is preset from the page's filter lists; a filter value of -1 leaves the
            // matching editor empty.
            if (RegionList.SelectedItem != null)
            {
                int regionId = Convert.ToInt32(RegionList.SelectedItem.Value);
                if (regionId != -1)
                {
                    SetValueToEditorRegionList(regionId);
                    // Climate zone text is looked up from the chosen region, the same way the
                    // region combo's change handler does it.
                    SetValueToEditorClimatZone(QueryesSql.SelectClimatZoneFromRegion(regionId));
                }
            }
            if (RoadList.SelectedItem != null)
            {
                int roadId = Convert.ToInt32(RoadList.SelectedItem.Value);
                if (roadId != -1)
                    SetValueToEditorRoadList(roadId);
            }
                
        }

        /// <summary>
        /// FindEditFormTemplateControl finds these editors only while the edit form exists; the
        /// setter helpers below skip a null result.
        /// </summary>
        private ASPxComboBox GetEditorRegionList()
        {
            return (ASPxComboBox)gridRoadObject.FindEditFormTemplateControl("cbEditorRegionList");
        }

        private ASPxComboBox GetEditorRoadList()
        {
            return (ASPxComboBox)gridRoadObject.FindEditFormTemplateControl("cbEditorRoadList");
        }

        private ASPxTextBox GetEditorClimatZone()
        {
            return (ASPxTextBox)gridRoadObject.FindEditFormTemplateControl("TbClimatZone");
        }

        /// <summary>
        /// Получить значение для редактируемой записи дорожного объекта
        /// </summary>
        private object GetRoadObjectEditValue(string fieldName)
        {
            // EditingRowVisibleIndex identifies the row currently open in the edit form.
            return gridRoadObject.GetRowValues(gridRoadObject.EditingRowVisibleIndex, fieldName);
        }

        private object GetRoadObjectExpandValue(string fieldName)
        {
            // Unboxes the index stored on expansion, so an object row must have been expanded
            // before this is called.
            return gridRoadObject.GetRowValues((int)Session["SessionObjectID_VisibleIndex"], fieldName);
        }

        private void SetValueToEditorRegionList(int value)
        {
            ASPxComboBox region = GetEditorRegionList();
            if (region != null)
                region.Value = value;
        }

        private void SetValueToEditorRoadList(int value)
        {
            ASPxComboBox road = GetEditorRoadList();
            if (road != null)
                road.Value = value;
        }

        private void SetValueToEditorClimatZone(string value)
        {
            ASPxTextBox climatZone = GetEditorClimatZone();
            if (climatZone != null)
                climatZone.Text = value;
        }

        /// <summary>
        /// Changing the region only refreshes the climate zone; the road selection is left as it
        /// is.
        /// </summary>
        protected void cbEditorRegionList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ASPxComboBox region = (ASPxComboBox)sender;
            if (region.SelectedItem != null)
                SetValueToEditorClimatZone(QueryesSql.SelectClimatZoneFromRegion(Convert.ToInt32(region.SelectedItem.Value)));
        }

        /// <summary>
        /// Установка необходимых параметров редактирования для записи дорожного объекта
        /// </summary>
        protected void gridRoadObject_HtmlEditFormCreated(object sender, ASPxGridViewEditFormEventArgs e)
        {
            // For existing rows the combos are filled from the stored C_REGION and C_ROAD each
            // time the form is created; new rows are preset in InitNewRow instead.
            if (!gridRoadObject.IsNewRowEditing)
            {
                //получаем значения из грида и выставляем в комбики
                int regionId = Convert.ToInt32(GetRoadObjectEditValue(FIELD_C_REGION));
                ASPxComboBox region = GetEditorRegionList();
                if (region != null)
                {
                    region.Value = regionId;
                    // Climate zone is filled only when the region combo is found, so it matches
                    // the region shown.
                    SetValueToEditorClimatZone(QueryesSql.SelectClimatZoneFromRegion(regionId));
                }

                int roadId = Convert.ToInt32(GetRoadObjectEditValue(FIELD_C_ROAD));
                ASPxComboBox road = GetEditorRoadList();
                if (road != null)
                    road.Value = roadId;
            }
        }

        /// <summary>
        /// Обновление записи дорожного объекта
        /// </summary>
        protected void gridRoadObject_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            // As in RowInserting, the combos are not bound to columns, so their selections must be
            // copied into NewValues for the update to save them.
            e.NewValues[FIELD_C_REGION] = GetEditorRegionList().SelectedItem.Value;
            e.NewValues[FIELD_C_ROAD] = GetEditorRoadList().SelectedItem.Value;
        }

    }
}
