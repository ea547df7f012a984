/*
 * Runs a contractor's journal of completed works: it resolves the user's contractor, loads journal
 * rows for the chosen contract into a DevExpress grid, and lets the user filter, add, edit, delete
 * and comment on works, and move controlled works into acts. Page_Init puts an AisManager into
 * Session, and Page_Load on the first request binds the contract combo, whose change handler loads
 * the rows through SetContractData and DatabindGrid. Editing goes through cascading combos (road,
 * object, element, location, work) that share their selections through Session keys such as
 * RoadId, ObjectId, ElementId, ObjectElementId, WorkId and tempElementType. btnUpdate_Click
 * validates the form and stores the row in Session["EditRow"], and TreeValidateNodeData then
 * collects warnings. If there are warnings, a popup waits for btnContinue_Click; otherwise
 * EndEditTreeList saves the row at once. Selected journal ids for acts and exports live in
 * Session["SelectedKeys"] across requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxGridView;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.ModuleOper.Reports;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxPopupControl;
using DevExpress.Web.ASPxTabControl;
using Tallaza.ArmSADIS.Core;
using Tallaza.ArmSADIS.Core.ModuleUser.Journal;
using Tallaza.ArmSADIS.Core.ModuleUser.Journal.Models;
using System.Web.UI.WebControls;
using Tallaza.Core;
using ArmSADIS.DataModels;
using ArmSADIS.Abstract;
using StatusWork = Tallaza.ArmSADIS.Core.WorkStatus;

namespace ArmSADIS.ModuleUser
{
    /// <summary>
    /// Страница журнала выполненных работ.
    /// </summary>
    public partial class Journal : System.Web.UI.Page, IMostJournalReportHtml
    {
        #region Свойства

        /// <summary>
        /// Session key for the AisManager created in Page_Init. GetAisManager reads it back, and
        /// btnUpdate_Click uses that instance for its AIS checks.
        /// </summary>
        private const string SESSION_AIS_MANAGER_INSTANCE = "SESSION_AIS_MANAGER_INSTANCE";

        /// <summary>
        /// Список идентфикаторов отчетных документов для экспорта в Excel.
        /// </summary>
        public List<int> SelectedRowsList
        {
            set { Session["SelectedKeys"] = value; }
            // When the Session slot is empty the getter returns a new empty list without storing
            // it, so callers that change the list must assign it back through the setter, as the
            // selection handlers do.
            get
            {
                return
                    Session["SelectedKeys"] != null
                        ? Session["SelectedKeys"] as List<int>
                        : new List<int>();
            }
        }

        /// <summary>
        /// Отредактированная запись
        /// </summary>
        public DataRow EditDataRow
        {
            // Set by FillTreeListEditForm when an existing row enters edit mode. btnUpdate_Click
            // copies its C_JOURNAL key into the row it builds, so the update targets the same
            // journal record.
            set { Session["JEditDataRow"] = value; }
            get { return Session["JEditDataRow"] as DataRow; }
        }

        /// <summary>
        /// Набор столбцов для вывода в html-отчет.
        /// </summary>
        public string[] HtmlReportColumns
        {
            get
            {
                // Returns a new array on each call, so callers can't change the column set shared
                // by other callers.
                return new[] { "DATE", "N_MAKER", "N_ROAD", "N_OBJECT", "N_ELEMENT"
                    , "N_LOCATION", "NAME", "N_UNIT", "VALUE","COSTONEWORK_NOW" ,"WORK_COST" ,"IS_CONTROLLED"};
            }
        }

        /// <summary>
        /// Отчет "Выполненные работы".
        /// </summary>
        public ASPxGridView GridView { get { return gridView; } }

        /// <summary>
        /// Источник данных журнала.
        /// </summary>
        public object Data
        {
            // Exposes the same filtered DataView that DatabindGrid binds to the grid, so the HTML
            // report shows the rows the user currently sees.
            get { return JournalFilters1.DataView; }
        }

        #endregion Свойства

        /// <summary>
        /// Maps a comment status to an icon: 1 (curator only), 2 (contractor only) and 3 (dialog)
        /// each have their own image, and every other value, including 0 (no comments), gets the
        /// add-comment image. The COMMENT_STATUS filter items use it.
        /// </summary>
        public string CommentImageSrc(int commentStatus)
        {
            if(commentStatus == 1)
                return "~/Images/Buttons/comment-only-kurator.png";
            if(commentStatus == 2)
                return "~/Images/Buttons/comment.png";
            if (commentStatus == 3)
                return "~/Images/Buttons/comments.png";
            return "~/Images/Buttons/comment_add.png";
        }

        #region Методы

        /// <summary>
        /// Загрузка страницы.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            // GetUserContractorId returns the contractor id, with -1 when the user has no
            // contractor, and the AIS id used to pick the AisManager.
            int contractorId, aisId;
            // The result of the database call goes to ExceptionHandler with the error-page action,
            // so a database failure leads away from this page instead of continuing with unset
            // ids.
            ExceptionHandler.CheckIfErrorDB(
                DatabasesJoin.GetUserContractorId(SessionManager.GetUserIndex(Page), out contractorId, out aisId),
                ExceptionAction.eaErrorPage);

            // Users without a contractor are redirected before any Session state for this page is
            // written.
            if (contractorId == -1)
                Response.Redirect("~/ModuleUser/ContractorUnknown.aspx");
            else
            {
                // The manager is built from the user's AIS id and the mapped path of the work
                // references connection. Storing it in Session lets later postbacks validate works
                // without creating it again.
                var aisManager = AisManager.GetInstance(aisId,
                    Server.MapPath(Resources.ResourcePath.CONNECT_WORK_REFERENCES));

                Session["ContractorId"] = contractorId;
                Session[SESSION_AIS_MANAGER_INSTANCE] = aisManager;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // This must run on every request and before InitContract, because SetContractData
            // binds through JournalFilters1.GridView, which would otherwise not be set yet.
            JournalFilters1.GridView = gridView;
            if (!IsPostBack)
            {
                // Clears the work-status filter selection that WorkStatusTemplate uses to
                // pre-check its list items.
                Session["selectedWorkStatus"]= null;

                GeneratorDbControls.UpdateConnectionStrings(Request);
                ASPxWebControl.RegisterBaseScript(Page);

                // Both filter dates start at DateTime.MinValue before the contract's rows are
                // loaded by InitContract.
                JournalFilters1.BegDate = DateTime.MinValue;
                JournalFilters1.EndDate = DateTime.MinValue;
                InitContract();
                Check_Controls();
            }

            // The grid's DataSource is not kept between requests, so every callback sets it again
            // from the filtered view before DevExpress renders the result.
            if (IsCallback)
            {
                DatabindGrid();
            }

            // Passing DatabindGrid as the callback lets the page-size control rebind the grid with
            // the current filtered data after the size changes.
            PageSizer1.CallbackFunction = DatabindGrid;
            PageSizer1.GridView = gridView;

            JournalDataFilters1.JournalFilters = JournalFilters1;
        }

        /// <summary>
        /// Установка контракта пользователя.
        /// </summary>
        private void SetContractData(int contractId)
        {
            // The contract id is stored even when it is 0. In that case the method returns without
            // loading, and JournalFilters1 keeps whatever table it held before.
            SessionManager.UserContractID = contractId;

            if (contractId == 0)
                return;

            DataTable data;
            // Loads every journal row of the contract. JournalFilters1 then filters them into the
            // DataView that the grid shows.
            ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Get_JornalGrid(contractId, out data),
                ExceptionAction.eaErrorPage);
            JournalFilters1.DataTable = data;
            JournalFilters1.GridView.DataBind();
        }

        /// <summary>
        /// Обновление данных в таблице.
        /// </summary>
        private void DatabindGrid()
        {
            // With no contract selected, the first item is selected and the change handler runs.
            // That handler calls SetContractData and then this method again, which now takes the
            // binding branch because the index is 0.
            if (ComboBox_Contract.SelectedIndex != -1)
            {
                gridView.DataSource = JournalFilters1.DataView;
                gridView.DataBind();
                // Records when the grid was last bound. SetEditDateValue writes the same Session
                // key with the edit date.
                Session["Date"] = DateTime.Now;
            }
            else
            {
                ComboBox_Contract.SelectedIndex = 0;
                ComboBox_Contract_SelectedIndexChanged(ComboBox_Contract, new EventArgs());
                return;
            }
        }

        /// <summary>
        /// Обновление сетки отчета.
        /// </summary>
        private void RefreshGrid()
        {
            // Without a contract id in Session there is nothing to reload. Otherwise the rows are
            // read again from the database before rebinding, so saved, deleted or moved works show
            // up.
            if (!SessionManager.UserContractID.HasValue)
                return;

            SetContractData(Convert.ToInt32(SessionManager.UserContractID));
            DatabindGrid();
        }

        /// <summary>
        /// Проверка элементов управления.
        /// </summary>
        private void Check_Controls()
        {
            int selectedCount = Session["SelectedKeys"] != null
                ? (Session["SelectedKeys"] as List<int>).Count
                : 0;

            int ugcId = SessionManager.GetUserGeneralContractorId(Page);
            int cId = SessionManager.GetUserContractorId(Page);

            int? contractId = SessionManager.UserContractID;

            // The act popup's OK button is enabled only when the acts grid has rows and one is
            // focused, which matches the guard at the start of btnActOK_Click.
            btnActOK.Enabled = gridActs.VisibleRowCount > 0 && gridActs.FocusedRowIndex != -1;
            // The journal grid stays disabled until a contract is chosen in ComboBox_Contract.
            bool dataGridEnable = ComboBox_Contract.SelectedIndex != -1;
            gridView.Enabled = dataGridEnable;
        }

        protected void gridView_HtmlDataCellPrepared(object sender,
            ASPxGridViewTableDataCellEventArgs e)
        {
            // The colour comes from the message type that gridView_HtmlRowPrepared last wrote to
            // Session, not from this cell's value. Type 0 also blanks the cell text.
            if (e.DataColumn.FieldName == "C_MESSAGE_TYPE" && e.CellValue != DBNull.Value)
            {
                int typeId = Convert.ToInt32(Session["TreeListMessageTypeId"]);
                if (typeId == 0)
                    e.Cell.Text = null;
                e.Cell.BackColor = ArmSADIS.Core.ModuleUser.Journal
                    .Additioanal.GetMessageColor((JournalMessageTypes)typeId);
            }

            // Numeric work-status codes are shown as Russian labels. A code with no case keeps the
            // text DevExpress rendered.
            if (e.DataColumn.FieldName == "WORK_STATUS")
            {
                int ws = Convert.ToInt32(e.CellValue);
                switch (ws)
                {
                    case (int)StatusWork.NotChecked:
                        e.Cell.Text = "Не проверена";
                        break;
                    case (int)StatusWork.IsInAct:
                        e.Cell.Text = "Перемещена в акт";
                        break;
                    case (int) StatusWork.Accepted:
                        e.Cell.Text = "Принята";
                        break;
                    case (int)StatusWork.Refused:
                        e.Cell.Text = "Отказана";
                        break;
                }
            }
        }

        protected void gridView_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
        {
            // Stores the row's message type for the cell handler. This runs for every row type,
            // not only data rows.
            Session["TreeListMessageTypeId"] = e.GetValue("C_MESSAGE_TYPE");

            if (e.RowType == GridViewRowType.Data)
            {
                // A null status converts to 0. Statuses without a case, 0 among them, get the
                // plain row style.
                var val = e.GetValue("WORK_STATUS") != null ? e.GetValue("WORK_STATUS") : null;
                var ws = Convert.ToInt32(val);
                
                switch (ws)
                {
                    default:
                        e.Row.CssClass = "simple-row";
                        break;
                    case (int)StatusWork.Refused:
                        e.Row.CssClass = "comment-row";
                        break;
                    case (int)StatusWork.Accepted:
                        e.Row.CssClass = "controlled-row";
                        break;
                    case (int) StatusWork.IsInAct:
                        e.Row.CssClass = "is-in-act-row";
                        break;
                }

                // A controlled row that is being edited is shown with the plain style. This
                // matches gridView_BeforeGetCallbackResult, which cancels the controlled flag once
                // editing starts.
                if (e.VisibleIndex == gridView.EditingRowVisibleIndex
                    && Convert.ToBoolean(e.GetValue("IS_CONTROLLED")))
                {
                    e.Row.CssClass = "simple-row";
                }
            }
        }

        /// <summary>
        /// Установка заголовочных значений комбинированного контрола.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gridViewOnAutoFilterCellEditorCreate(object sender, ASPxGridViewEditorCreateEventArgs e)
        {
            // Replaces the WORK_STATUS filter editor with an empty drop-down edit. Its drop-down
            // content is attached later in gridViewAutoFilterCellEditorInitialize.
            if (e.Column.FieldName == "WORK_STATUS")
            {
                var combo = new DropDownEditProperties
                {
                    
                };
                e.EditorProperties = combo;
            }
        }

        protected void gridViewAutoFilterCellEditorInitialize(object sender, ASPxGridViewEditorEventArgs e)
        {
            // The drop-down gets the client name "checkComboBox" and a WorkStatusTemplate, which
            // builds the check list of statuses inside it.
            if (e.Column.FieldName == "WORK_STATUS")
            {
                var checkComboBox = (e.Editor as ASPxDropDownEdit);
                checkComboBox.ClientInstanceName = "checkComboBox";
                checkComboBox.DropDownWindowTemplate = new WorkStatusTemplate();
            }

            // Each COMMENT_STATUS filter item is relabeled by its code, 0 to 3, and gets the icon
            // from CommentImageSrc. Other codes keep their text but get the add-comment icon.
            if (e.Column.FieldName == "COMMENT_STATUS")
            {
                var combo = (e.Editor as ASPxComboBox);
                foreach (ListEditItem item in combo.Items)
                {
                    int ws = Convert.ToInt32(item.Value);
                    switch (ws)
                    {
                        case 0:
                            item.Text = "Без комментариев";
                            break;
                        case 1:
                            item.Text = "Только куратор";
                            break;
                        case 2:
                            item.Text = "Только подрядчик";
                            break;
                        case 3:
                            item.Text = "Диалог";
                            break;
                    }
                    item.ImageUrl = CommentImageSrc(ws);
                }
            }
        }

        /// <summary>
        /// Обработка кастомной коллбэк-функции.
        /// </summary>
        protected void gridViewCustomCallback(object sender, ASPxGridViewCustomCallbackEventArgs e)
        {
            // The parameter is a semicolon-separated list of status codes. For example "0;2;"
            // gives ids [0, 2] and the filter "[WORK_STATUS] IN (0,2)". Empty tokens are skipped,
            // and a non-numeric token makes Convert.ToInt32 throw.
            var parameter = e.Parameters;
            var keys = e.Parameters.Split(';');
            List<int> ids = new List<int>();
            foreach (var item in keys)
            {
                if (!string.IsNullOrEmpty((item)))
                    ids.Add(Convert.ToInt32(item));
            }
            string filter = string.Empty;
            foreach (int id in ids)
            {
                // Every id is followed by a comma. The Substring below drops the last one, so
                // "0,2," becomes "0,2".
                filter = filter + id + ",";
            }
            if (!string.IsNullOrEmpty(filter))
            {
                gridView.FilterExpression = String.Format("[WORK_STATUS] IN ({0})", filter.Substring(0, filter.Length - 1));
                
            }
            else
            {
                // With no ids the filter is cleared, so all statuses show.
                gridView.FilterExpression = null;
            }
            // The selection is kept in Session so WorkStatusTemplate can pre-check the same items
            // the next time the drop-down is built. No selection is stored as null rather than as
            // an empty list.
            Session["selectedWorkStatus"] = (ids.Count == 0) ? null : ids;
        }

        protected void gridViewAfterPerformCallback(object sender, ASPxGridViewAfterPerformCallbackEventArgs e)
        {
            // When the grid's APPLYFILTER callback finishes, the stored status selection is
            // dropped, so the drop-down shows nothing pre-checked afterwards.
            if (e.CallbackName == "APPLYFILTER" )
            {
                Session["selectedWorkStatus"] = null;
            }
        }

        /// <summary>
        /// Инициализация контракта.
        /// </summary>
        private void InitContract()
        {
            // Selects the item whose value equals the contract id in Session. If no item matches,
            // the index is -1, the handler's value converts to 0, SetContractData returns early,
            // and DatabindGrid then picks item 0 and runs the handler again.
            ComboBox_Contract.DataBind();
            if (ComboBox_Contract.Items.Count > 0)
            {
                ComboBox_Contract.SelectedIndex = ComboBox_Contract.Items.IndexOfValue(SessionManager.UserContractID);
                ComboBox_Contract_SelectedIndexChanged(ComboBox_Contract, new EventArgs());
            }
        }

        /// <summary>
        /// Событие наступает когда сетка меняет состояние с просмотра на редактирование.
        /// </summary>
        protected void gridView_BeforeGetCallbackResult(object sender, EventArgs e)
        {
            // Runs on every grid callback while a row or a new row is in edit mode, and fills the
            // edit form from the row each time.
            if (gridView.IsEditing || gridView.IsNewRowEditing)
            {
                if (gridView.IsEditing)
                {
                    //Если контроллируемое, снимаем контроль
                    bool isControled =
                        Convert.ToBoolean(gridView.GetRowValues(gridView.EditingRowVisibleIndex, new[] { "IS_CONTROLLED" }));
                    // An existing controlled record loses its controlled flag in the database as
                    // soon as it enters edit mode, before the user saves anything.
                    if (isControled)
                    {
                        int journalId =
                            Convert.ToInt32(gridView.GetRowValues(gridView.EditingRowVisibleIndex, new[] { "C_JOURNAL" }));
                        ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.CancelJournalWorkControlled(journalId), ExceptionAction.eaErrorPage);
                    }
                }
                FillTreeListEditForm();
            }
        }

        /// <summary>
        /// Заполнение edit-формы.
        /// </summary>
        private void FillTreeListEditForm()
        {
            // Returns unless the grid is in edit mode. A new row only gets today's date, and the
            // other fields stay empty.
            if (!gridView.IsEditing)
                return;

            //Если новая запись, то ставим дату редактирования - текущую, все остальные поля - пустые
            if (gridView.IsNewRowEditing)
            {
                SetEditDateValue(DateTime.Now);
            }
            //Если редактирование, то выбираем данные указанной записи
            else
            {
                // The row is kept in EditDataRow and its id in Session["UpdateJournalId"]. The
                // setters below pass updateDetail false, so they don't clear the dependent combos.
                // They run from parent to child, and each writes its id to Session before the next
                // one rebinds its combo.
                DataRow row = gridView.GetDataRow(gridView.EditingRowVisibleIndex);
                EditDataRow = row;
                Session["UpdateJournalId"] = Convert.ToInt32(row["C_JOURNAL"]);
                //Дата
                SetEditDateValue(Convert.ToDateTime(row["DATE"]));
                //Подрядчик
                var contractor = gridView.FindEditFormTemplateControl("cbMaker") as ASPxComboBox;
                contractor.Value = Convert.ToInt32(row["C_MAKER"]);
                //Дорога
                SetEditRoadValue(Convert.ToInt32(row["C_ROAD"]), false);
                //Объект
                SetEditObjectValue(Convert.ToInt32(row["C_OBJECT"]), false);
                //Сооружение
                var element = gridView.FindEditFormTemplateControl("cbElement") as ASPxComboBox;
                if (element != null)
                    element.DataBind();
                // This also records the element's C_TYPE_ELEMENT in Session["tempElementType"],
                // which decides whether the address rows are shown and saved.
                SetEditElementValue(Convert.ToInt32(row["C_ELEMENT"]), false);

                //Расположение
                SetEditObjectElementValue(Convert.ToInt32(row["C_OBJECT_ELEMENT"]), false);

                //Работа
                SetEditWorkValue(Convert.ToInt32(row["C_WORK"]), false);

                //Адрес
                if (Get_AddressVisible())
                {
                    if (row["BEGKM"] != DBNull.Value && row["ENDKM"] != DBNull.Value)
                        Set_AddressValues(Convert.ToDouble(row["BEGKM"]), Convert.ToDouble(row["ENDKM"]));
                }

                //Объем работ
                var control = gridView.FindEditFormTemplateControl("tbValue") as ASPxTextBox;
                control.Value = Convert.ToDouble(row["VALUE"]);

                //Единица измерения объема работ
                var valueParameter = gridView.FindEditFormTemplateControl("tbValueUnitName") as ASPxLabel;
                valueParameter.Text = row["N_UNIT"].ToString();

                //Проверка элементов
                Check_EditControls();
            }
        }

        /// <summary>
        /// Получение признака отображения поля adress для элемента журнала.
        /// </summary>
        /// <returns> истина</returns>
        private bool Get_AddressVisible()
        {
            // Reads the element id from Session, with -1 when none is set. It returns true only
            // when the first S_ELEMENT row with that id has C_TYPE_ELEMENT 2, and false when no
            // row matches.
            bool addressVisible = false;
            int elementId = Session["ElementId"] == null ? -1 : Convert.ToInt32(Session["ElementId"]);

            if (elementId != -1)
            {
                using (var context = new ArmActiveEntities())
                {
                    var adr = from element in context.S_ELEMENT
                              where (element.C_ELEMENT == elementId)
                              select new
                              {
                                  element
                              };

                    foreach (var n in adr)
                    {
                        addressVisible = n.element.C_TYPE_ELEMENT == 2;
                        break;
                    }
                }
            }
            return addressVisible;
        }

        /// <summary>
        /// Сохранение строки на TreeList.
        /// </summary>
        private void TreeValidateNodeData()
        {
            // Uses the row that btnUpdate_Click stored just before it called this method.
            DataRow row = Session["EditRow"] as DataRow;

            // The Session list is created once and cleared on each validation, so messages from a
            // previous save don't carry over.
            if (Session["EditMessages"] == null)
            {
                Session["EditMessages"] = new List<JournalMessage>();
            }

            var messages = Session["EditMessages"] as List<JournalMessage>;
            messages.Clear();

            // A new row has no C_JOURNAL yet, so 0 is sent and the database checks only the
            // location, work, date and volume.
            int journalId = Convert.ToInt32(row["C_JOURNAL"] is DBNull ? 0 : row["C_JOURNAL"]);
            DataTable dt;
            ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Get_JornalWorkMessages(journalId
                , Convert.ToInt32(row["C_OBJECT_ELEMENT"])
                , Convert.ToInt32(row["C_WORK"])
                , Convert.ToDateTime(row["DATE"])
                , Convert.ToDouble(row["VALUE"])
                , out dt), ExceptionAction.eaErrorPage);


            // Each row becomes a JournalMessage with its type code cast to JournalMessageTypes.
            foreach (DataRow dataRow in dt.Rows)
            {
                messages.Add(new JournalMessage((JournalMessageTypes)dataRow["C_TYPE_MESSAGE"],
                    Convert.ToString(dataRow["MESSAGE_TEXT"])));
            }

            // FoundVehicles holds what AisManager.Validate returned. False adds an information
            // message that no matching vehicles took part. Null, meaning Validate didn't finish,
            // adds nothing.
            if (Session["FoundVehicles"] != null)
            {
                var @value = Convert.ToBoolean(Session["FoundVehicles"]);
                if (!@value)
                    messages.Add(new JournalMessage(JournalMessageTypes.Information,
                        "Подходящие ТС не участвовали в работах."));
            }

            Session["EditMessages"] = messages;
            // Reset to false once it has been read, so a later validation sees a value only if it
            // sets a new one.
            Session["FoundVehicles"] = false;

            // With any message, the popup grid is bound and the popup is shown on the client. The
            // row is then saved only when the user presses continue (btnContinue_Click). With no
            // messages it is saved at once.
            if (messages.Count > 0)
            {
                gridEditMessages.DataBind();
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "PopupWindow", "popupEdit.Show();", true);
            }
            else
                EndEditTreeList();
        }

        /// <summary>
        /// Сохранение записи и обновление обновление отображения.
        /// </summary>
        private void EndEditTreeList()
        {
            // SaveTreeRow must run before CancelEdit, because it reads gridView.IsNewRowEditing to
            // choose between insert and update. The rows are then reloaded so the grid shows the
            // saved values.
            SaveTreeRow();
            SetContractData(Convert.ToInt32(SessionManager.UserContractID));
            gridView.CancelEdit();
            DatabindGrid();
        }

        /// <summary>
        /// Сохранение изменений в таблице на странице.
        /// </summary>
        private void SaveTreeRow()
        {
            DataRow row = Session["EditRow"] as DataRow;
            // Stays 0 for a new row until Insert_JournalWork returns the new id.
            var journalId = 0;
            if (!gridView.IsNewRowEditing)
                journalId = Convert.ToInt32(row["C_JOURNAL"]);

            var objSegmentId = Convert.ToInt32(row["C_OBJECT_ELEMENT"]);
            var workId = Convert.ToInt32(row["C_WORK"]);
            var contractorId = Convert.ToInt32(row["C_MAKER"]);
            var value = Convert.ToDouble(row["VALUE"]);
            double? pnBegKM = null;
            double? pnEndKM = null;

            //Адрес
            if ((Convert.ToInt32(Session["tempElementType"]) == 2))
            {
                var tbBegKM = gridView.FindEditFormTemplateControl("tbBegKM") as ASPxTextBox;
                var tbEndKM = gridView.FindEditFormTemplateControl("tbEndKM") as ASPxTextBox;
                pnBegKM = Math.Round(Convert.ToDouble(tbBegKM.Value.ToString().Replace(".", ",")), 3);
                pnEndKM = Math.Round(Convert.ToDouble(tbEndKM.Value.ToString().Replace(".", ",")), 3);
            }
            else
            {
                // For other element types the bounds copied from the selected location are used. A
                // DBNull bound stays null.
                if (!(row["BEGKM"] is DBNull))
                    pnBegKM = Math.Round(Convert.ToDouble(row["BEGKM"]), 3);
                if (!(row["ENDKM"] is DBNull))
                    pnEndKM = Math.Round(Convert.ToDouble(row["ENDKM"]), 3);
            }

            double costForecast = Convert.ToDouble(row["COSTONEWORK_NOW"]);
            double costFotForecast = Convert.ToDouble(row["FOT_VALUE_NOW"].ToString());
            DateTime date = Convert.ToDateTime(row["DATE"]);

            // A new row is inserted and the returned id replaces 0, so the messages below attach
            // to the new record.
            if (gridView.IsNewRowEditing)
                journalId = QueriesJournalSql.Insert_JournalWork(objSegmentId, workId,
                    contractorId, date, value, pnBegKM, pnEndKM, costForecast,
                    costFotForecast);
            else
            {
                // The work status is passed only when the cbWorkStatus combo exists and is
                // visible. Otherwise an empty string is sent.
                var cbWorkStatus = gridView.FindEditFormTemplateControl("cbWorkStatus") as ASPxComboBox;
                string workStatus = cbWorkStatus != null
                    ? (cbWorkStatus.Visible ? cbWorkStatus.Value.ToString() : string.Empty)
                    : string.Empty;
                QueriesJournalSql.Update_JournalWork(journalId, objSegmentId,
                    workId, contractorId, date, value, pnBegKM, pnEndKM, costForecast, costFotForecast, workStatus);
            }

            // Replaces every stored message of this journal with the messages gathered by
            // TreeValidateNodeData.
            SaveTreeRowMessages(journalId, Session["EditMessages"] as List<JournalMessage>, true);
        }

        /// <summary>
        /// With deleteOldMessage set, all D_JOURNAL_MESSAGE rows of the journal are marked for
        /// deletion before the new ones are added. A single SaveChanges call then writes both.
        /// editMessages must not be null, because it is enumerated directly.
        /// </summary>
        public static void SaveTreeRowMessages(int journalId, List<JournalMessage> editMessages,
            bool deleteOldMessage)
        {
            using (var context = new ArmActiveEntities("name=" + ConnectionManager.ENTITY_CONNECTION_WORK))
            {
                var segments = from seg in
                                   context.D_JOURNAL_MESSAGE
                               where
                                   seg.C_JOURNAL == journalId
                               select seg;

                if (deleteOldMessage)
                    foreach (var seg in segments)
                    {
                        context.DeleteObject(seg);
                    }


                foreach (var m in editMessages)
                {
                    var message = new D_JOURNAL_MESSAGE();
                    message.C_JOURNAL = journalId;
                    message.C_TYPE_MESSAGE = (int)m.MessageType;
                    message.MESSAGE_TEXT = m.MessageText;
                    context.AddToD_JOURNAL_MESSAGE(message);
                }
                // Deletions and insertions are written together here. If nothing was deleted and
                // the list is empty, no rows change.
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Вывод ошибки проверки записи таблицы на странице.
        /// </summary>
        /// <param name="errorText"></param>
        private void TreeSetValidateError(string errorText)
        {
            // An empty text hides the error row. Any other text shows it in lblValidate. The edit
            // controls are refreshed either way, so the form stays usable after an error.
            var rowError = gridView.FindEditFormTemplateControl("RowEditValidateError") as TableRow;
            rowError.Visible = errorText != string.Empty;
            if (rowError.Visible)
            {
                var validate = gridView.FindEditFormTemplateControl("lblValidate") as ASPxLabel;
                validate.Text = errorText;
            }
            Check_EditControls();
        }

        /// <summary>
        /// Окончание редактирования записи таблицы на странице.
        /// </summary>
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // Returns when the grid isn't editing, for example after an earlier callback ended the
            // edit.
            if (!gridView.IsEditing)
                return;

            // The row only takes its column layout from the journal table. It is never added to
            // that table, and it only carries values to validation and saving through Session.
            DataRow row = JournalFilters1.DataTable.NewRow();

            if (!gridView.IsNewRowEditing)
            {
                row["C_JOURNAL"] = EditDataRow["C_JOURNAL"];
            }

            //Дата
            var de = gridView.FindEditFormTemplateControl("dateEdit") as ASPxDateEdit;
            DateTime date = de.Date;
            // A date that was never chosen (DateTime.MinValue or earlier) and a date later than
            // now are both rejected.
            if (date <= DateTime.MinValue)
            {
                TreeSetValidateError("Необходимо ввести дату работ!");
            }
            else if (date > DateTime.Now)
            {
                TreeSetValidateError("Дата работ не должна превышать текущую дату!");
            }
            else
            {
                // Each nested step checks one field and shows its error if the field is empty. The
                // else branch carries on, so the first missing field stops the save. The variable
                // cbMaker is reused for several different combos.
                row["DATE"] = date;
                //Подрядчик
                var cbMaker = gridView.FindEditFormTemplateControl("cbMaker") as ASPxComboBox;
                if (cbMaker.Value == null)
                {
                    TreeSetValidateError("Необходимо ввести производителя работ!");
                }
                else
                {
                    row["C_MAKER"] = cbMaker.Value;
                    //Дорога
                    cbMaker = gridView.FindEditFormTemplateControl("cbRoad") as ASPxComboBox;
                    if (cbMaker.Value == null)
                    {
                        TreeSetValidateError("Необходимо выбрать дорогу!");
                    }
                    else
                    {
                        row["C_ROAD"] = cbMaker.Value;
                        //Тип элемента
                        cbMaker = gridView.FindEditFormTemplateControl("cbElement") as ASPxComboBox;
                        if (cbMaker.SelectedItem == null)
                        {
                            TreeSetValidateError("Необходимо выбрать сооружение!");
                            return;
                        }
                        // The element type comes from the selected element item and is stored in
                        // the row with the other values.
                        int itemType = Convert.ToInt32(cbMaker.SelectedItem.GetValue("C_TYPE_ELEMENT"));
                        row["C_TYPE_ELEMENT"] = itemType;
                        //Расположение
                        cbMaker = gridView.FindEditFormTemplateControl("cbObjectElement") as ASPxComboBox;
                        if (cbMaker.Value == null)
                        {
                            TreeSetValidateError("Необходимо ввести местоположение элемента!");
                        }
                        else
                        {
                            var objSegmentId = cbMaker.Value;
                            row["C_OBJECT_ELEMENT"] = objSegmentId;

                            //Работа
                            var cbWorkType = gridView.FindEditFormTemplateControl("cbWork") as ASPxComboBox;
                            if (cbWorkType.SelectedItem == null)
                            {
                                TreeSetValidateError("Необходимо ввести наименование работ!");
                            }
                            else
                            {
                                // The work id, its kind (in Session["tempWorkKind"]), its current
                                // unit cost and its FOT value are taken from the selected work
                                // item. costForecast is reused to read the FOT value.
                                int workId = Convert.ToInt32(cbWorkType.SelectedItem.Value);
                                row["C_WORK"] = workId;
                                int workKind =
                                    Convert.ToInt32(cbWorkType.SelectedItem.GetValue("KIND"));
                                Session["tempWorkKind"] = workKind;
                                double costForecast =
                                    Convert.ToDouble(cbWorkType.SelectedItem.GetValue("COSTONEWORK_NOW"));
                                row["COSTONEWORK_NOW"] = costForecast;
                                costForecast =
                                    Convert.ToDouble(
                                        cbWorkType.SelectedItem.GetValue("FOT_VALUE_NOW"));
                                row["FOT_VALUE_NOW"] = costForecast;

                                //Объем работ
                                double val = -1;
                                var control = gridView.FindEditFormTemplateControl("tbValue") as ASPxTextBox;
                                double.TryParse(Convert.ToString(control.Value).Replace(".", ","), out val);
                                if (val <= 0)
                                {
                                    TreeSetValidateError(
                                        "Значение объема работ должно быть вещественным числом!");
                                }
                                else
                                {
                                    row["VALUE"] = val;

                                    //Адрес
                                    cbMaker = gridView.FindEditFormTemplateControl("cbObjectElement") as ASPxComboBox;
                                    // The selected location's kilometre bounds go into the row
                                    // when present. EditTreeListGetAddress may later overwrite
                                    // them with the typed values.
                                    object addrBeg = cbMaker.SelectedItem.GetValue("BEGKM");
                                    object addrEnd = cbMaker.SelectedItem.GetValue("ENDKM");
                                    if (!(addrBeg is DBNull))
                                        row["BEGKM"] = Convert.ToDouble(addrBeg);
                                    if (!(addrEnd is DBNull))
                                        row["ENDKM"] = Convert.ToDouble(addrEnd);

                                    //контрольная группа работ в АИС
                                    object checkGroup =
                                        cbWorkType.SelectedItem.GetValue("CHECK_GROUP");
                                    row["CHECK_GROUP"] = checkGroup;

                                    //Проверка по нормативке
                                    if (Session["ObjectId"] == null)
                                    {
                                        TreeSetValidateError("Ошибка определения индекса объекта содержания.");
                                    }
                                    else
                                    {
                                        var objectCode = QueryesSql.GetObjectCode((int)Session["ObjectId"]);
                                        if (objectCode == null)
                                        {
                                            TreeSetValidateError(@"Ошибка определения кода объекта содержания.");
                                        }
                                        else
                                        {
                                            string workName = cbWorkType.SelectedItem.Text;
                                            
                                            // The AIS work group is optional. Without it, the
                                            // volume ceiling check below is skipped.
                                            int? aisGroupId = null;
                                            var cbAisType = gridView.FindEditFormTemplateControl("cbWork") as ASPxComboBox;
                                            object aisWorkGroup = cbAisType.SelectedItem.GetValue("AIS_WORK_GROUP");
                                            if (!(aisWorkGroup is DBNull))
                                                aisGroupId = Convert.ToInt32(aisWorkGroup);

                                            string validMessage;
                                            try
                                            {
                                                double? aisWorkValue;
                                                string aisMessage;

                                                // Cleared first, so if Validate throws the value
                                                // stays null and TreeValidateNodeData adds no
                                                // vehicle message.
                                                Session["FoundVehicles"] = null;
                                                Session["FoundVehicles"] = GetAisManager().Validate(objectCode, workName, date, out validMessage);

                                                aisWorkValue = null;
                                                aisMessage = string.Empty;
                                                if (aisGroupId.HasValue)
                                                {
                                                    // Asks the AIS for the volume recorded for this
                                                    // date, object and work group, together with any
                                                    // message it returns.
                                                    GetAisManager().ValidateWorkValue(date, objectCode,
                                                        Convert.ToInt32(aisGroupId), out aisWorkValue, out aisMessage);
                                                }

                                                // A message from either AIS call is shown as the
                                                // validation error and ends the save.
                                                if (!string.IsNullOrEmpty(validMessage))
                                                {
                                                    TreeSetValidateError(validMessage);
                                                    return;
                                                }

                                                if (!string.IsNullOrEmpty(aisMessage))
                                                {
                                                    TreeSetValidateError(aisMessage);
                                                    return;
                                                }

                                                // The entered volume may not exceed the AIS volume.
                                                // For example, an AIS value of 10 rejects 12 and
                                                // accepts 10. A null AIS value skips the check.
                                                if ((aisWorkValue.HasValue) && (aisWorkValue < val))
                                                {
                                                    TreeSetValidateError(
                                                        "Значение объема не должно превышать значения объема с АИС ЦУП!");
                                                    return;
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }


                                            // Exceptions from the AIS block above are caught, and
                                            // execution continues here. The typed address is then
                                            // checked against the location's bounds.
                                            if (!EditTreeListGetAddress(row))
                                                return;

                                            // The validated row goes to Session for
                                            // TreeValidateNodeData and then for SaveTreeRow.
                                            Session["EditRow"] = row;
                                            TreeValidateNodeData();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Отмена редактирования записи таблицы на странице.
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves edit mode and reloads the rows from the database. This also shows the
            // controlled flag that was cleared when editing began.
            gridView.CancelEdit();
            RefreshGrid();
        }

        protected void checkboxSelect_CheckedChanged(object sender, EventArgs e)
        {
            // The row is found by the grid key of the checkbox's template container. Checking adds
            // the journal id to the selection, and unchecking removes it.
            var checkBox = sender as ASPxCheckBox;
            var container = checkBox.NamingContainer as GridViewDataItemTemplateContainer;
            DataRow row = JournalFilters1.DataTable.Rows.Find(container.KeyValue);

            int journalId = Convert.ToInt32(row["C_JOURNAL"]);

            List<int> ids = SelectedRowsList;
            if (checkBox.Checked && !ids.Contains(journalId))
                ids.Add(journalId);
            else ids.Remove(journalId);
            // The list is written back because the getter may have returned a new list that isn't
            // yet in Session.
            SelectedRowsList = ids;
            DatabindGrid();
            Check_Controls();
        }

        /// <summary>
        /// Установка значения DataEdit дата на странице.
        /// </summary>
        /// <param name="value">Дата</param>
        private void SetEditDateValue(DateTime value)
        {
            // Does nothing when the edit form has no date control, so it can be called before the
            // form exists.
            var tb = gridView.FindEditFormTemplateControl("dateEdit") as ASPxDateEdit;
            if (tb == null)
                return;

            tb.Date = value;
            Session["Date"] = value;
        }

        /// <summary>
        /// Установка значения ComboBox "Дорога" на странице.
        /// </summary>
        /// <param name="value">Значение</param>
        /// <param name="updateDetail">Обновлять ли данные справочников отчета</param>
        private void SetEditRoadValue(int value, bool updateDetail)
        {
            var tb = gridView.FindEditFormTemplateControl("cbRoad") as ASPxComboBox;
            // -1 clears the selection, and any other value selects that road. Session["RoadId"] is
            // what Check_EditControls and cbRoad_SelectedIndexChanged compare against.
            if (value == -1)
                tb.SelectedIndex = -1;
            else
                tb.Value = value;

            Session["RoadId"] = value;

            // With updateDetail, the object is reset, and that reset goes on to the element.
            if (updateDetail)
                SetEditObjectValue(-1, updateDetail);
        }

        /// <summary>
        /// Установка значения ComboBox "Объект" на странице.
        /// </summary>
        /// <param name="value">Значение</param>
        /// <param name="updateDetail">Обновлять ли данные справочников отчета</param>
        private void SetEditObjectValue(int value, bool updateDetail)
        {
            // The combo is rebound before its value is set, so the value is matched against
            // freshly bound items.
            var tb = gridView.FindEditFormTemplateControl("cbObject") as ASPxComboBox;
            tb.DataBind();
            if (value == -1)
                tb.SelectedIndex = -1;
            else
                tb.Value = value;

            Session["ObjectId"] = value;

            if (updateDetail)
                SetEditElementValue(-1, updateDetail);
        }

        /// <summary>
        /// Установка значения ComboBox "Сооружение" на странице.
        /// </summary>
        /// <param name="value">Значение</param>
        /// <param name="updateDetail">Обновлять ли данные справочников отчета</param>
        private void SetEditElementValue(int value, bool updateDetail)
        {
            // The updateDetail flag is not used here, so a cascade from road or object stops at
            // the element and doesn't reset location or work.
            var element = gridView.FindEditFormTemplateControl("cbElement") as ASPxComboBox;
            if (value == -1)
            {
                element.SelectedIndex = -1;
            }
            else
            {
                // The element's type is read from the item with this value, so the value must be
                // in the combo's items. Clearing with -1 leaves the previous tempElementType in
                // place.
                element.Value = value;
                Session["tempElementType"] =
                    Convert.ToInt32(
                        element.Items[element.Items.IndexOfValue(value)].GetValue("C_TYPE_ELEMENT"));
            }
            Session["ElementId"] = value;
        }

        /// <summary>
        /// Установка значения ComboBox "Месторасположение" на странице.
        /// </summary>
        /// <param name="value">Значение</param>
        /// <param name="updateDetail">Обновлять ли данные справочников отчета</param>
        private void SetEditObjectElementValue(int value, bool updateDetail)
        {
            // Rebinds the location combo, sets or clears it, records ObjectElementId, and with
            // updateDetail resets the work as well.
            var tb = gridView.FindEditFormTemplateControl("cbObjectElement") as ASPxComboBox;
            tb.DataBind();
            if (value == -1)
                tb.SelectedIndex = -1;
            else
                tb.Value = value;

            Session["ObjectElementId"] = value;

            if (updateDetail)
                SetEditWorkValue(-1, updateDetail);
        }

        /// <summary>
        /// Установка значения ComboBox "Работа" на странице.
        /// </summary>
        /// <param name="value">Значение</param>
        /// <param name="updateDetail">Обновлять ли данные справочников отчета</param>
        private void SetEditWorkValue(int value, bool updateDetail)
        {
            // Rebinds the work combo before setting it. WorkId is what cbWork_SelectedIndexChanged
            // compares against.
            var tb = gridView.FindEditFormTemplateControl("cbWork") as ASPxComboBox;
            tb.DataBind();
            if (value == -1)
                tb.SelectedIndex = -1;
            else
                tb.Value = value;

            Session["WorkId"] = value;
        }

        /// <summary>
        /// Занесение адреса с учетом границ элемента на страницу(для объекта).
        /// </summary>
        protected void SetEditDefaultAddress()
        {
            // Fills default kilometre bounds only for elements of type 2, read from the location
            // in Session["ObjectElementId"], which must hold an int.
            bool elemIsObject = Convert.ToInt32(Session["tempElementType"]) == 2;

            if (!elemIsObject)
                return;

            //Определяем, в какой части объекта работы и в какой части объекта выполнялись

            var objectElementId = (int)Session["ObjectElementId"];

            DataTable data;
            ExceptionHandler.CheckIfErrorDB(
                QueriesDataSql.Get_ObjectElement(objectElementId, out data, ConnectionMode.Work), ExceptionAction.eaErrorPage);
            // Each row with both bounds overwrites the text boxes, so the last such row wins.
            foreach (DataRow row in data.Rows)
            {
                if (row["BEGKM"] != DBNull.Value && row["ENDKM"] != DBNull.Value)
                    Set_AddressValues(Convert.ToDouble(row["BEGKM"]),
                        Convert.ToDouble(row["ENDKM"]));
            }

        }

        /// <summary>
        /// Установка значения полей адреса учетом границ элемента на странице.
        /// </summary>
        /// <param name="begKM">Начало адреса</param>
        /// <param name="endKm">Окончание адреса</param>
        protected void Set_AddressValues(double begKM, double endKm)
        {
            // Writes the bounds straight into the begin and end text boxes of the edit form.
            var control = gridView.FindEditFormTemplateControl("tbBegKM") as ASPxTextBox;
            control.Value = begKM;
            control = gridView.FindEditFormTemplateControl("tbEndKM") as ASPxTextBox;
            control.Value = endKm;

        }

        /// <summary>
        /// Изменение дороги на странице.
        /// </summary>
        protected void cbRoad_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Change handlers act only while the grid is editing. A value equal to the one in
            // Session is ignored, and a null value converts to 0.
            if (!gridView.IsEditing)
                return;
            var cb = gridView.FindEditFormTemplateControl("cbRoad") as ASPxComboBox;
            if (Convert.ToInt32(Session["RoadId"]) == Convert.ToInt32(cb.Value))
                return;

            Session["RoadId"] = Convert.ToInt32(cb.Value);
            // A new road clears the object and the element. The buttons below are then enabled or
            // disabled to match.
            SetEditObjectValue(-1, true);
            Check_EditControls();
        }

        /// <summary>
        /// Изменение объекта на странице.
        /// </summary>
        protected void cbObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!gridView.IsEditing)
                return;
            var cb = gridView.FindEditFormTemplateControl("cbObject") as ASPxComboBox;
            if (Convert.ToInt32(Session["ObjectId"]) == Convert.ToInt32(cb.Value))
                return;

            Session["ObjectId"] = Convert.ToInt32(cb.Value);
            // A new object clears the element. The same-value check keeps a repeated callback from
            // clearing it again.
            SetEditElementValue(-1, true);
            Check_EditControls();
        }

        /// <summary>
        /// Изменение сооружения на странице.
        /// </summary>
        protected void cbElement_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!gridView.IsEditing)
                return;
            var cb = gridView.FindEditFormTemplateControl("cbElement") as ASPxComboBox;
            // Reselecting the same element only refreshes the controls.
            if (Convert.ToInt32(Session["ElementId"]) == Convert.ToInt32(cb.Value))
            {
                Check_EditControls();
            }
            else
            {
                // A new element records its type, refreshes the controls and clears the location,
                // which also clears the work.
                Session["ElementId"] = Convert.ToInt32(cb.Value);
                Session["tempElementType"] =
                    Convert.ToInt32(cb.SelectedItem.GetValue("C_TYPE_ELEMENT"));

                Check_EditControls();

                SetEditObjectElementValue(-1, true);
            }
        }

        /// <summary>
        /// Изменение месторасположения(ОС) на странице.
        /// </summary>
        protected void cbObjectElement_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!gridView.IsEditing)
                return;
            var cb = gridView.FindEditFormTemplateControl("cbObjectElement") as ASPxComboBox;
            if (Convert.ToInt32(Session["ObjectElementId"]) == Convert.ToInt32(cb.Value))
            {
                Check_EditControls();
                // Reselecting the same location refills the default address only for a new row, so
                // the bounds of an edited row are kept.
                if (gridView.IsNewRowEditing)
                {
                    SetEditDefaultAddress();
                }
            }
            else
            {
                // A new location gets its default address and clears the work.
                Session["ObjectElementId"] = Convert.ToInt32(cb.Value);
                Check_EditControls();
                SetEditDefaultAddress();
                SetEditWorkValue(-1, true);
            }
        }

        /// <summary>
        /// Изменение работы на странице.
        /// </summary>
        protected void cbWork_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!gridView.IsEditing)
                return;
            var cb = gridView.FindEditFormTemplateControl("cbWork") as ASPxComboBox;
            if (Convert.ToInt32(Session["WorkId"]) == Convert.ToInt32(cb.Value))
            {
                // For a new row, reselecting the same work fills the volume box with the work's
                // FOT_VALUE_NOW and shows its unit. For an existing row, the typed volume is kept.
                if (gridView.IsNewRowEditing)
                {
                    var tb = gridView.FindEditFormTemplateControl("tbValue") as ASPxTextBox;
                    string fotValue = cb.SelectedItem != null
                        ? cb.SelectedItem.GetValue("FOT_VALUE_NOW").ToString()
                        : null;
                    tb.Value = fotValue;
                    var lb = gridView.FindEditFormTemplateControl("tbValueUnitName") as ASPxLabel;
                    cb = gridView.FindEditFormTemplateControl("cbWork") as ASPxComboBox;
                    lb.Text = cb.SelectedItem != null
                        ? cb.SelectedItem.GetValue("N_UNIT").ToString()
                        : null;
                }
                Check_EditControls();
            }
            else
            {
                // A changed work is stored, with -1 when nothing is selected. The volume box is
                // then filled with FOT_VALUE_NOW and the unit label with N_UNIT.
                Session["WorkId"] = cb.Value != null ? Convert.ToInt32(cb.Value) : -1;
                var tb = gridView.FindEditFormTemplateControl("tbValue") as ASPxTextBox;
                string fotValue = cb.SelectedItem != null
                    ? cb.SelectedItem.GetValue("FOT_VALUE_NOW").ToString()
                    : null;
                tb.Value = fotValue;
                var lb = gridView.FindEditFormTemplateControl("tbValueUnitName") as ASPxLabel;
                cb = gridView.FindEditFormTemplateControl("cbWork") as ASPxComboBox;
                lb.Text = cb.SelectedItem != null
                    ? cb.SelectedItem.GetValue("N_UNIT").ToString()
                    : null;
                Check_EditControls();
            }
        }

        /// <summary>
        /// Получение адреса для процедуры обновления TreeList.
        /// </summary>
        private bool EditTreeListGetAddress(DataRow row)
        {
            //Если нужно, то считаем адрес
            if (Convert.ToBoolean(Session["AddressVisible"]) && Convert.ToInt32(Session["tempElementType"]) == 2)
            {
                double km;
                var tbBegKM = gridView.FindEditFormTemplateControl("tbBegKM") as ASPxTextBox;
                // Each bound must parse as a non-negative number after the dot-to-comma
                // replacement, or the save stops with an error.
                if (!double.TryParse(Convert.ToString(tbBegKM.Value).Replace(".", ","), out km) || km < 0)
                {
                    TreeSetValidateError("Значение адреса участка должно быть целым неотрицательным числом!");
                    return false;
                }
                row["BEGKM"] = km;
                var tbEndKM = gridView.FindEditFormTemplateControl("tbEndKM") as ASPxTextBox;
                if (!double.TryParse(Convert.ToString(tbEndKM.Value).Replace(".", ","), out km) || km < 0)
                {
                    TreeSetValidateError("Значение адреса участка должно быть целым неотрицательным числом!");
                    return false;
                }
                row["ENDKM"] = km;

                //Для проверки указанного адреса, сначала считываем адреса сооружения
                DataTable objectElementData;
                ExceptionHandler.CheckIfErrorDB(
                    QueriesJournalSql.Get_ObjectElementInfo(Convert.ToInt32(row["C_OBJECT_ELEMENT"])
                    , out objectElementData), ExceptionAction.eaErrorPage);
                // The location's bounds start at -1. When several rows come back, the last one
                // wins.
                double begKM = -1, endKM = -1;
                foreach (DataRow dataRow in objectElementData.Rows)
                {
                    begKM = Convert.ToDouble((dataRow["BEGKM"] == null) ? 0 : dataRow["BEGKM"]);
                    endKM = Convert.ToDouble((dataRow["ENDKM"] == null) ? 0 : dataRow["ENDKM"]);
                }



                // For example, with location bounds 10 to 20, the entries 12 to 25 and 9 to 15 are
                // both rejected, and 12 to 18 passes.
                if ((row["BEGKM"] != DBNull.Value) && ((Convert.ToDouble(row["BEGKM"]) < begKM) ||
                    (Convert.ToDouble(row["ENDKM"]) > endKM)))
                {
                    TreeSetValidateError("Адрес участка выходит за пределы элемента!");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Управление сборкой страницы.
        /// </summary>
        private void Check_EditControls()
        {
            // Works only while the edit form exists. Each combo is enabled only when its parent's
            // Session id is above 0, so the cleared value -1 disables the whole chain below it.
            if (!gridView.IsEditing && !gridView.IsNewRowEditing)
                return;

            //Объект
            var comboBox = gridView.FindEditFormTemplateControl("cbObject") as ASPxComboBox;
            comboBox.Enabled = Convert.ToInt32(Session["RoadId"]) > 0;

            //Сооружение
            var element = gridView.FindEditFormTemplateControl("cbElement") as ASPxComboBox;
            element.Enabled = Convert.ToInt32(Session["ObjectId"]) > 0;

            //Месторасположение
            comboBox = gridView.FindEditFormTemplateControl("cbObjectElement") as ASPxComboBox;
            comboBox.Enabled = Convert.ToInt32(Session["ElementId"]) > 0;

            //Работа
            comboBox = gridView.FindEditFormTemplateControl("cbWork") as ASPxComboBox;
            comboBox.Enabled = Convert.ToInt32(Session["ObjectElementId"]) > 0;

            // The kilometre boxes are enabled together with the work combo, once a location is
            // chosen.
            bool workVisible = Convert.ToInt32(Session["ObjectElementId"]) > 0;
            //Адрес с
            var tb = gridView.FindEditFormTemplateControl("tbBegKM") as ASPxTextBox;
            tb.Enabled = workVisible;
            //Адрес по
            tb = gridView.FindEditFormTemplateControl("tbEndKM") as ASPxTextBox;
            tb.Enabled = workVisible;

            var btn = gridView.FindEditFormTemplateControl("btnJournalDetails") as ASPxButton;
            // The details button is hidden for new rows, which have no journal record yet.
            btn.Visible = !gridView.IsNewRowEditing;

            //Адресная строка(отображать или не отображать)
            bool addressVisible = Convert.ToInt32(Session["tempElementType"]) == 2;
            // The address rows are shown for elements of type 2 once an element is selected. The
            // flag is saved in Session for EditTreeListGetAddress, so address validation depends
            // on this method having run.
            Session["ObjectElementVisible"] = addressVisible;

            var rowerrBeg = gridView.FindEditFormTemplateControl("RowEditAddressBeg") as TableRow;
            rowerrBeg.Visible = addressVisible && element.Value != null;

            var rowerr = gridView.FindEditFormTemplateControl("RowEditAddressEnd") as TableRow;
            rowerr.Visible = addressVisible && (element.Value != null);
            Session["AddressVisible"] = addressVisible;
        }

        /// <summary>
        /// Добавление работ на контракт.
        /// </summary>
        protected void btnAddWorks_Click(object sender, EventArgs e)
        {
            // The add-works page opens only when a contract with a positive id is selected.
            if (Convert.ToInt32(ComboBox_Contract.Value) > 0)
            {
                Response.Redirect("~/ModuleUser/JournalAddWorks.aspx");
            }
        }

        protected void gridWorks_FocusedRowChanged(object sender, EventArgs e)
        {
            // The works grid sits inside a page control in the edit form. Focusing a work stores
            // its id in Session["WorkId"] and rebinds the objects grid.
            var apcTemp = gridView.FindEditFormTemplateControl("PageControl_WorksObjects") as ASPxPageControl;
            var gridWorks = apcTemp.FindControl("gridWorks") as ASPxGridView;
            if (gridWorks.FocusedRowIndex >= 0)
            {
                Session["WorkId"] = gridWorks.GetRowValues(gridWorks.FocusedRowIndex, new[] { "C_WORK" });

                var gridObjects = apcTemp.FindControl("gridObjects") as ASPxGridView;
                gridObjects.DataBind();
            }
        }

        protected void gridMessages_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
        {
            // Colours the message-type cell from the type that gridMessages_HtmlRowPrepared last
            // wrote to Session, and makes the cell bold.
            if ((e.DataColumn.FieldName == "N_TYPE_MESSAGE"
                || e.DataColumn.FieldName == "MessageTypeText") && (e.CellValue != DBNull.Value))
            {
                int typeId = Convert.ToInt32(Session["GridViewMessageTypeId"]);
                e.Cell.BackColor = ArmSADIS.Core.ModuleUser.Journal
                    .Additioanal.GetMessageColor((JournalMessageTypes)typeId);
                e.Cell.Font.Bold = true;
            }
        }

        protected void gridMessages_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
        {
            // Rows of gridMessages carry C_TYPE_MESSAGE. Any other grid using this handler is read
            // through the MessageType property.
            if ((sender as ASPxGridView).ClientInstanceName == "gridMessages")
                Session["GridViewMessageTypeId"] = e.GetValue("C_TYPE_MESSAGE");
            else
                Session["GridViewMessageTypeId"] = e.GetValue("MessageType");
        }

        protected void btnContinue_Click(object sender, EventArgs e)
        {
            // Hides the warning popup and saves the row, accepting the messages that
            // TreeValidateNodeData found.
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "PopupWindow", "popupEdit.Hide();", true);
            EndEditTreeList();
        }

        #region Дополнительный акт

        protected void cbActYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A repeated year is ignored. A new year reloads the month list and enables the month
            // combo.
            var cb = gridActs.FindEditFormTemplateControl("cbActYear") as ASPxComboBox;
            if (Convert.ToInt32(Session["ActEditYear"]) == Convert.ToInt32(cb.Value))
                return;

            Session["ActEditYear"] = cb.Value;
            ActMonthDataBind();
            Check_ActControls();
        }

        private void ActMonthDataBind()
        {
            // Months are loaded only while an act is edited and a year is chosen. The table is
            // kept in Session so SetActValues can map the month name back to C_MONTH.
            if (!gridActs.IsEditing) return;

            var cb = gridActs.FindEditFormTemplateControl("cbActYear") as ASPxComboBox;
            if (cb.Value == null) return;

            DataTable data;
            ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Get_YearMonth(Convert.ToInt32(cb.Value), 0, out data),
                ExceptionAction.eaErrorPage);
            Session["ActEditMonthDataTable"] = data;
            cb = gridActs.FindEditFormTemplateControl("cbActMonth") as ASPxComboBox;
            cb.DataSource = data;
            cb.DataBind();
        }

        private void Check_ActControls()
        {
            // The month combo is enabled only after a year is chosen.
            if (!gridActs.IsEditing) return;

            //Год
            var cb = gridActs.FindEditFormTemplateControl("cbActYear") as ASPxComboBox;
            bool dateEnable = cb.Value != null;

            //Месяц
            cb = gridActs.FindEditFormTemplateControl("cbActMonth") as ASPxComboBox;
            cb.Enabled = dateEnable;
        }

        /// <summary>
        /// Акт оценки к новому акту, как у акта из JournalAct; в новый акт можно перемещать работы.
        /// </summary>
        protected void dsActs_Inserted(object sender, SqlDataSourceStatusEventArgs e)
        {
            // After an act is inserted without error, a sanction record is created for the act
            // returned by GetLastActIndex, using the current user's id and name. The OK button is
            // then enabled.
            if (e.Exception != null) return;
            ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Insert_ActSanction(QueriesJournalSql.GetLastActIndex(),
                SessionManager.GetUserIndex(Page), SessionManager.GetUserName()), ExceptionAction.eaErrorPage);
            btnActOK.Enabled = true;
        }

        protected void gridActs_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            SetActValues(sender as ASPxGridView, e.NewValues);
        }

        /// <summary>
        /// Copies the act name, then looks up the month whose NAME equals the combo's text in the
        /// table saved by ActMonthDataBind. The first match sets C_MONTH, and with no match the
        /// submitted value stays.
        /// </summary>
        private void SetActValues(ASPxGridView grid, System.Collections.Specialized.OrderedDictionary newValues)
        {
            //Наименование
            var actNameBox = grid.FindEditFormTemplateControl("tbActName") as ASPxTextBox;
            newValues["N_ACT"] = actNameBox.Text;

            //Месяц
            var cb = grid.FindEditFormTemplateControl("cbActMonth") as ASPxComboBox;
            var actMonths = Session["ActEditMonthDataTable"] as DataTable;
            foreach (DataRow dr in actMonths.Rows)
            {
                if (Convert.ToString(dr["NAME"]) == cb.Text)
                {
                    newValues["C_MONTH"] = dr["C_MONTH"];
                    break;
                }
            }
        }

        protected void gridActs_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            SetActValues(sender as ASPxGridView, e.NewValues);
            // A newly inserted act becomes focused when no row had focus, so btnActOK_Click has an
            // act to use.
            if (gridActs.VisibleRowCount > 0 && gridActs.FocusedRowIndex == -1)
                gridActs.FocusedRowIndex = 0;
        }

        protected void gridActs_StartRowEditing(object sender, DevExpress.Web.Data.ASPxStartRowEditingEventArgs e)
        {
            FillActEditForm();
        }

        protected void gridActs_InitNewRow(object sender, DevExpress.Web.Data.ASPxDataInitNewRowEventArgs e)
        {
            FillActEditForm();
        }

        private void FillActEditForm()
        {
            if (!gridActs.IsEditing)
                return;

            ASPxComboBox cb;
            // For a new act the first year is preselected, then the months are bound. For an
            // existing act the month is taken from the row if the combo has none.
            if (gridActs.IsNewRowEditing)
            {
                cb = gridActs.FindEditFormTemplateControl("cbActYear") as ASPxComboBox;
                if (cb.Items.Count > 0) cb.SelectedIndex = 0;
            }

            ActMonthDataBind();
            if (!gridActs.IsNewRowEditing)
            {
                cb = gridActs.FindEditFormTemplateControl("cbActMonth") as ASPxComboBox;
                int pcMonth =
                    Convert.ToInt32(gridActs.GetRowValues(gridActs.EditingRowVisibleIndex, new[] { "C_MONTH" }));
                if (cb.Value == null)
                    cb.Value = pcMonth;
            }

            Check_ActControls();
        }

        protected void gridActs_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
        {
            //Наименование акта
            var actNameBox = gridActs.FindEditFormTemplateControl("tbActName") as ASPxTextBox;
            // The name is checked first, then the year, then the month. The first empty field sets
            // RowError and ends validation.
            if (actNameBox.Text == string.Empty)
            {
                e.RowError = "Необходимо ввести наименование!";
                return;
            }

            //Год
            var cb = gridActs.FindEditFormTemplateControl("cbActYear") as ASPxComboBox;
            if (cb.Value == null)
            {
                e.RowError = "Необходимо ввести год!";
                return;
            }

            //Месяц
            cb = gridActs.FindEditFormTemplateControl("cbActMonth") as ASPxComboBox;
            if (cb.Value == null)
            {
                e.RowError = "Необходимо ввести месяц!";
                return;
            }
        }

        protected void btnActOK_Click(object sender, EventArgs e)
        {
            // Every selected journal is assigned to the focused act, one update per id. The
            // selection list is kept afterwards.
            if (gridActs.FocusedRowIndex == -1)
                return;

            int actId =
                Convert.ToInt32((gridActs.GetRowValues(gridActs.FocusedRowIndex, new[] {"C_ACT"})));

            var journalIds = SelectedRowsList;
            for (int i = 0; i < journalIds.Count; i++)
            {
                ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Update_JornalActId(journalIds[i], actId),
                    ExceptionAction.eaErrorPage);
            }
            RefreshGrid();
        }

        #endregion Дополнительный акт

        /// <summary>
        /// Альтернативное выбор ДРСУ.
        /// </summary>
        protected void ComboBox_Contract_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null value converts to 0, which SetContractData stores without loading. The roads
            // source is rebound before the grid is reloaded.
            int contractId = Convert.ToInt32(ComboBox_Contract.Value);
            DSRoads.DataBind();
            SetContractData(contractId);
            DatabindGrid();
            Check_Controls();

            // The selected item's contractor, block, contract number and general contractor are
            // kept in SessionManager for other pages.
            var contractBox = sender as ASPxComboBox;
            SessionManager.SelectedContractInfo = new SessionManager.SelectedContractInfoModel()
            {
                ContractorName = (string)contractBox.SelectedItem.GetValue("N_CONTRACTOR"),
                BlockName = (string)contractBox.SelectedItem.GetValue("N_BLOCK"),
                GenContractName = (string)contractBox.SelectedItem.GetValue("NUMBER"),
                GeneralContractorName = (string)contractBox.SelectedItem.GetValue("N_GENERAL_CONTRACTOR")
            };
        }

        /// <summary>
        /// Обновляет Datasource для редактируемых сообщений.
        /// </summary>
        protected void callbackPanel_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
        {
            // The parameter is parsed as the journal id and stored before gridMessages is rebound.
            // A non-numeric parameter makes int.Parse throw.
            SessionManager.UserJournalID = int.Parse(e.Parameter);
            gridMessages.DataBind();
        }

        /// <summary>
        /// Обновляет Datasource для статистики.
        /// </summary>
        protected void staticPanell_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
        {
            // The statistics grid is rebound on each callback of its panel.
            JournalStatistic1.GridView.DataBind();
        }

        /// <summary>
        /// Автокликабельность колонки дейсвия.
        /// </summary>
        protected void imageEdit_Init(object sender, EventArgs e)
        {
            var image = sender as ASPxImage;
            var templateContainer = image.NamingContainer as GridViewDataItemTemplateContainer;
            // Builds the client click handler. For a grid named grid at visible index 3 it gives
            // "function(s, e) { grid.StartEditRow(3); }". The doubled braces escape literal braces
            // in String.Format.
            image.ClientSideEvents.Click = String.Format("function(s, e) {{ {0}.StartEditRow({1}); }}"
                , templateContainer.Grid.ClientInstanceName, templateContainer.VisibleIndex);
        }

        /// <summary>
        /// Автокликабельность колонки удаления.
        /// </summary>
        protected void imageDelete_Init(object sender, EventArgs e)
        {
            var image = sender as ASPxImage;
            var templateContainer = image.NamingContainer as GridViewDataItemTemplateContainer;
            DataRow row = JournalFilters1.DataTable.Rows.Find(templateContainer.KeyValue);

            // Only rows of the default record type get a delete icon, and deleting asks for
            // confirmation on the client.
            image.Visible = row != null && (Convert.ToInt32(row["RECORD_TYPE"]) ==
                                            (Convert.ToInt32(JournalRecordTypes.Default)));

            image.ClientSideEvents.Click = String.Format("function(s, e) {{ if(confirm('Удалить работу?')){{{0}.DeleteRow({1});}} }}"
                , templateContainer.Grid.ClientInstanceName, templateContainer.VisibleIndex);
        }

        /// <summary>
        /// Удаление работы иконкой строки, как удаление выбранных.
        /// </summary>
        protected void gridView_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
            // Deletes through the same query as the bulk delete. It then cancels the grid's own
            // delete and reloads the rows.
            QueriesJournalSql.DeleteSelectedJournals(Convert.ToString(e.Keys["C_JOURNAL"]));
            e.Cancel = true;
            RefreshGrid();
        }

        /// <summary>
        /// Чекбокс на превью для колонки контроля
        /// </summary>
        protected void checkboxControlled_Init(object sender, EventArgs e)
        {
            var cb = sender as ASPxWebControl;
            var templateContainer = cb.NamingContainer as GridViewDataItemTemplateContainer;
            DataRow row = JournalFilters1.DataTable.Rows.Find(templateContainer.KeyValue);

            // Shown only for default records, checked when IS_CONTROLLED is 1, and always
            // disabled, so it only displays the flag.
            cb.Visible = (row != null) &&
                         (Convert.ToInt32(row["RECORD_TYPE"]) ==
                          (Convert.ToInt32(JournalRecordTypes.Default)));
            if (cb.Visible)
            {
                if (row["IS_CONTROLLED"] != DBNull.Value &&
                    Convert.ToInt32(row["IS_CONTROLLED"]) == 1)
                    ((ASPxEditBase)cb as ASPxEdit).Value = true;
                
            }
            cb.Enabled = false;
        }

        /// <summary>
        /// Чекбокс на превью для колонки выбора
        /// </summary>
        protected void checkboxSelect_Init(object sender, EventArgs e)
        {
            var cb = sender as ASPxCheckBox;
            var templateContainer = cb.NamingContainer as GridViewDataItemTemplateContainer;
            DataRow row = JournalFilters1.DataTable.Rows.Find(templateContainer.KeyValue);

            if (row != null)
            {
                // Only controlled rows can be selected. Rows with status 1 (moved to an act) are
                // disabled and shown checked whether or not they are in the selection.
                cb.Visible = Convert.ToBoolean(row["IS_CONTROLLED"]);
                cb.Enabled = Convert.ToInt32(row["WORK_STATUS"]) != 1;// not is in act

                if (cb.Visible)
                    cb.Checked = SelectedRowsList.Contains(Convert.ToInt32(row["C_JOURNAL"]))
                                 || !cb.Enabled;
            }
        }

        public AisManager GetAisManager()
        {
            // Returns null when Page_Init stored no manager, as for a user without a contractor.
            return Session[SESSION_AIS_MANAGER_INSTANCE] != null
                ? Session[SESSION_AIS_MANAGER_INSTANCE] as AisManager
                : null;
        }

        public List<JournalMessage> GetEditMessages()
        {
            // Returns the messages gathered by the last TreeValidateNodeData, or null before the
            // first validation.
            return Session["EditMessages"] as List<JournalMessage>;
        }

        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            // Export needs a selected contract and sends the user journal report for it in the
            // response.
            if (ComboBox_Contract.SelectedItem == null)
                return;

            int contractId = Convert.ToInt32(ComboBox_Contract.SelectedItem.Value);

            TableReports.ExportToXlsUser(Response, Server, ReportTypesUser.UserJournal
                    , contractId);
        }

        protected void btnExportJStatToXlsClick(object sender, EventArgs e)
        {
            // Exports the journal statistics for the contract id held in SessionManager.
            TableReports.ExportToXls(ReportTypes.JournalStatistic
                , (int)SessionManager.UserContractID);
        }

        protected void IsSelected_OnInit(object sender, EventArgs e)
        {
            var cb = sender as ASPxCheckBox;
            // Without a loaded table there are no controlled rows, so the select-all box is
            // hidden.
            if (JournalFilters1.DataTable == null) { cb.Visible = false; return; } // no contract: no journal table yet
            var list = JournalFilters1.DataTable.AsEnumerable()
                .Where(r => Convert.ToBoolean(r["IS_CONTROLLED"])).Select(r => Convert.ToInt32(r["C_JOURNAL"])).ToList();

            cb.Visible = list.Count > 0;
            // The box is checked only when the selection holds exactly the controlled journal ids:
            // the counts must match and Computing.IsListEquals must agree.
            if (cb.Visible)
                cb.Checked = list.Count == SelectedRowsList.Count && Computing.IsListEquals(list, SelectedRowsList);
        }

        protected void IsSelected_CheckedChanged(object sender, EventArgs e)
        {
            var cb = sender as ASPxCheckBox;
            var list = new List<int>();

            // Checking selects every controlled journal, including those already in an act.
            // Unchecking empties the selection.
            foreach (var row in JournalFilters1.DataTable.AsEnumerable()
                .Where(r => Convert.ToBoolean(r["IS_CONTROLLED"])))
            {
                if (cb.Checked)
                {
                    list.Add(Convert.ToInt32(row["C_JOURNAL"]));
                }
            }

            SelectedRowsList = list;

            DatabindGrid();
            Check_Controls();
        }

        protected void btnSaveCommentClick(object sender, EventArgs e)
        {
            // Saves the contractor comment for the journal id stored by
            // popupCommentCallbackPanelCallback, reloads the rows and clears both comment labels.
            int comentId=Convert.ToInt32(SessionManager.UserCommentJournalID);
            string body = lbCommentUser.Text;
            QueriesJournalSql.Update_Comment(comentId, body, false);
            RefreshGrid();
            lbCommentUser.Text=null;
            lbCommentKurator.Text=null;
        }

        protected void popupCommentCallbackPanelCallback(object sender, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
        {
            string contractorComment;
            string kuratorComment;
            // Loads both the curator and contractor comments for the journal in the parameter, and
            // remembers its id for btnSaveCommentClick.
            QueriesJournalSql.Get_Comment(Convert.ToInt32(e.Parameter),out kuratorComment,out contractorComment);
            lbCommentUser.Text = contractorComment;
            lbCommentKurator.Text = kuratorComment;
            SessionManager.UserCommentJournalID = int.Parse(e.Parameter);
        }

        protected void popupActCallbackPanelCallback(object sender, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
        {
            // Focuses the first act when none is focused, then Check_Controls enables the OK
            // button.
            if (gridActs.VisibleRowCount > 0 && gridActs.FocusedRowIndex == -1)
                gridActs.FocusedRowIndex = 0;
            Check_Controls();
        }

        protected void btnPopupDelWorksClick(object sender, EventArgs e)
        {
            // Joins the selected ids with leading commas and drops the first one, so ids 5 and 8
            // give ",5,8" and then "5,8". Nothing is deleted when no row is selected.
            var list = gridView.GetSelectedFieldValues(new[] { "C_JOURNAL" });
            if (list.Count == 0)
                return;
            string temp = string.Empty;
            foreach (var item in list)
            {
                temp=temp+","+item.ToString();
            }
            QueriesJournalSql.DeleteSelectedJournals(temp.Substring(1));
            RefreshGrid();
            gridView.Selection.UnselectAll();

        }

        #endregion Методы

        /// <summary>
        /// Builds the status filter drop-down: an "all" link, a check list with codes 0 to 3
        /// pre-checked from Session["selectedWorkStatus"], and an apply button. The button is
        /// enabled on the client only when something was already selected.
        /// </summary>
        private class WorkStatusTemplate : ITemplate
        {
            public void InstantiateIn(Control container)
            {
                // The nested class has no page Session property, so it reads the selection through
                // HttpContext.Current.
                object obj = HttpContext.Current.Session["selectedWorkStatus"];
                var ids = obj != null ? obj as List<int> : new List<int>();

                var hlAll = new ASPxHyperLink { Text = "(Все)", Cursor = "pointer", CssClass = "filter-hlink-all" };
                hlAll.ClientSideEvents.Click = "hlSetAllWorkStatus";

                var listBox = new ASPxListBox()
                {
                    SelectionMode = ListEditSelectionMode.CheckColumn
                    ,ClientInstanceName = "checkListBox"
                };
                listBox.ClientSideEvents.SelectedIndexChanged = "OnListBoxSelectionChanged";
                listBox.Items.Add(new ListEditItem { Text = "Не проверена", Value = 0, Selected = ids.Contains(0)});
                listBox.Items.Add(new ListEditItem { Text = "Перемещено в акт", Value = 1, Selected = ids.Contains(1) });
                listBox.Items.Add(new ListEditItem { Text = "Принято", Value = 2, Selected = ids.Contains(2) });
                listBox.Items.Add(new ListEditItem { Text = "Отказано", Value = 3, Selected = ids.Contains(3) });

                var button = new ASPxButton()
                {
                    Text = "Применить",
                    CssClass = "filter-button",
                    AutoPostBack = false,
                    ClientEnabled = ids.Count > 0,
                    ClientInstanceName = "btnSetWorkStatusFilter"
                };
                button.ClientSideEvents.Click = "function(s,e){setWorkStatusFilters();}";


                container.Controls.Add(hlAll);
                container.Controls.Add(listBox);
                container.Controls.Add(button);
            }
        }

        /// <summary>
        /// Rebinds the journal details control each time its popup panel's callback runs.
        /// </summary>
        protected void popupJournalDetailsCallbackPanel_Callback(object source, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
        {
            JournalDetails1.DataBind();
        }
    }
}
