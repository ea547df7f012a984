/*
 * Runs a three-step wizard that adds works to the object journal: choose one work and element,
 * choose one or more maintenance objects, then review the resulting object elements and insert
 * them. Each step is a tab of PageControl_WorksObjects. Button_Next_Click and Button_Prev_Click
 * move between tabs by switching each tab's client visibility and enabled flags and showing the
 * matching buttons. State that must outlive a postback is kept in Session: the chosen work,
 * element, maker and date, the built work-object table and the validation error table, which
 * Page_Load and the paging handler rebind. Button_Add_Click checks every selected row against the
 * AisManager held in session, then either inserts all rows and redirects to Journal.aspx, or
 * inserts none and shows the errors tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Tallaza.ArmSADIS.Core;
using ArmSADIS.Classes;
using DevExpress.Web.ASPxGridView;
using ArmSADIS.Classes.Temporary;
using DevExpress.Web.ASPxEditors;
using ArmSADIS.DataModels;
using DevExpress.Web.ASPxTabControl;
using Tallaza.ArmSADIS.Core.ModuleUser.Journal.Models;
using Tallaza.ArmSADIS.Core.ModuleUser.Journal;

namespace ArmSADIS.ModuleUser
{
    /// <summary>
    /// Страница для диалога добавления работ в журнал объектов.
    /// </summary>
    public partial class JournalAddWorks : System.Web.UI.Page
    {
        /// <summary>
        /// Session key under which an AisManager is looked up by GetAisManager; when nothing of
        /// that type is stored there, every AIS check and volume recalculation on this page is
        /// skipped.
        /// </summary>
        private const string SESSION_AIS_MANAGER_INSTANCE = "SESSION_AIS_MANAGER_INSTANCE";
        /// <summary>
        /// Protected fields for the markup controls; ASP.NET binds each one to the control with the
        /// same ID in the page markup.
        /// </summary>
        protected ScriptManager ScriptManager1;
        protected SqlDataSource DSWorksByDate;
        protected SqlDataSource DSObjectsByContract;
        protected EntityDataSource DSMakers;
        protected UpdateProgress UpdateProgress2;
        protected Table tableDateAndMaker;
        protected ASPxLabel Label_DateWork;
        protected ASPxDateEdit DateEdit_DateWork;
        protected ASPxImage Image_DateWork;
        protected ASPxLabel ASPxLabel1;
        protected ASPxLabel Label_Maker;
        protected ASPxComboBox ComboBox_Maker;
        protected ASPxImage Image_Maker;
        protected ASPxLabel Label_InfoMaker;
        protected ASPxLabel errorText;
        protected ASPxPageControl PageControl_WorksObjects;
        protected DevExpress.Web.ASPxClasses.ContentControl ContentControl1;
        protected UpdatePanel updateWorks;
        protected ASPxGridView gridWorks;
        protected UserControls.PageSizer PageSizer1;
        protected DevExpress.Web.ASPxClasses.ContentControl ContentControl2;
        protected UpdatePanel updateObjects;
        protected ASPxGridView gridObjects;
        protected UserControls.PageSizer PageSizer2;
        protected DevExpress.Web.ASPxClasses.ContentControl ContentControl3;
        protected UpdatePanel updateWorkObjects;
        protected ASPxGridView gridWorkObjects;
        protected UserControls.PageSizer PageSizer3;
        protected UpdatePanel validationErrorsUP;
        protected ASPxGridView gridValidationErrors;
        protected ASPxButton Button_Prev;
        protected ASPxButton Button_Next;
        protected ImageButton Button_Add;

        protected void Page_Load(object sender, EventArgs e)
        {
            // First-time setup only: resolve the user's contractor, set the default date and
            // maker, and show only the first wizard tab.
            if (!IsPostBack)
            {
                // Convert.ToInt32 returns 0 when the session has no user index, so the lookup then
                // runs for user 0.
                int userId = Convert.ToInt32(Session["CurrentUserIndex"]);
                int contractorId;
                // A database error sends the user to the error page; otherwise contractorId holds
                // the result and -1 means no contractor is linked to the user.
                ExceptionHandler.CheckIfErrorDB(DatabasesJoin.GetUserContractorId(userId, out contractorId), ExceptionAction.eaErrorPage);
                // Response.Redirect ends the request here, so the rest of the setup never runs for
                // a user without a contractor.
                if (contractorId == -1)
                    Response.Redirect("~/ModuleUser/ContractorUnknown.aspx");
                else
                    Session["JournalAddWorks-ContractorId"] = contractorId;

                SetEditDateValue(DateTime.Now);
                SetEditMakerValue(Convert.ToInt32(Session["JournalAddWorks-MakerId"]));

                // Read here but not used later in Page_Load; Button_Next_Click reads the contract
                // again from SessionManager when it builds the rows.
                int? contractId = SessionManager.UserContractID;

                (PageControl_WorksObjects.TabPages.FindByName("tabWorks")).ClientEnabled = true;
                (PageControl_WorksObjects.TabPages.FindByName("tabWorks")).ClientVisible = true;

                (PageControl_WorksObjects.TabPages.FindByName("tabObjects")).ClientEnabled = false;
                (PageControl_WorksObjects.TabPages.FindByName("tabObjects")).ClientVisible = false;

                (PageControl_WorksObjects.TabPages.FindByName("tabWorkObjects")).ClientVisible = false;
                (PageControl_WorksObjects.TabPages.FindByName("tabWorkObjects")).ClientEnabled = false;
            
                (PageControl_WorksObjects.TabPages.FindByName("tavValidationErrors")).ClientVisible = false;
                (PageControl_WorksObjects.TabPages.FindByName("tavValidationErrors")).ClientEnabled = false;
            }

            // Runs on every request, postbacks included, so the validation error grid keeps its
            // rows after a round trip. The table is stored by Button_Add_Click.
            if (Session["TEMP-VALIDATION-MASSAGE"] != null)
            {
                gridValidationErrors.DataSource = Session["TEMP-VALIDATION-MASSAGE"] as DataTable;
                gridValidationErrors.DataBind();
            }

            //для постраничной:
            PageSizer1.GridView = gridWorks;
            // Attaches the page-size controls to the works and objects grids on every request;
            // gridWorkObjects has its own PageSizer3, which is not attached here.
            PageSizer2.GridView = gridObjects;

            // The table built by the objects step of Button_Next_Click; it is null until that step
            // has run in this session.
            DataTable resultWorkObjects = Session["WorkObjectsTable"] != null ? Session["WorkObjectsTable"] as DataTable : null;

            // gridWorkObjects has no declarative data source, so it is rebound from the session
            // table whenever its tab is active.
            if ((gridWorkObjects != null) && (PageControl_WorksObjects.ActiveTabPage == PageControl_WorksObjects.TabPages.FindByName("tabWorkObjects")))
            {
                // An ImageButton posts its click point as "<name>.x" and "<name>.y". This key
                // assumes Button_Add sits inside a MainContent container under a master page. When
                // the key is present the request is an Add click, and the grid is not rebound
                // before Button_Add_Click reads the values typed into its row editors.
                string fromButtonAdd = Page.Request.Params.Get("ctl00$MainContent$Button_Add.x");
                if (string.IsNullOrEmpty(fromButtonAdd))
                {
                    gridWorkObjects.DataSource = resultWorkObjects;
                    gridWorkObjects.DataBind();
                }
            }
        }

        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets the date editor and also stores the date in Session as a short date string in the
        /// current culture's format.
        /// </summary>
        private void SetEditDateValue(DateTime value)
        {
            DateEdit_DateWork.Date = value;
            Session["JournalAddWorks-Date"] = value.ToShortDateString();
        }

        /// <summary>
        /// Binds the maker list first so Items.Count reflects the current data. When exactly one
        /// maker is available, it is preselected and stored in Session. With zero or several makers
        /// the selection is cleared, and Button_Add_Click then refuses to insert until the user
        /// chooses one.
        /// </summary>
        private void SetEditMakerValue(int value)
        {
            ComboBox_Maker.DataBind();

            if (ComboBox_Maker.Items.Count == 1)
            {
                ComboBox_Maker.SelectedIndex = 0;
                Session["JournalAddWorks-MakerId"] = ComboBox_Maker.Items[0].Value;
            }
            else
            {
                ComboBox_Maker.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// The maker id written here is what Button_Add_Click puts into each journal entry, so the
        /// session value and the combo box selection stay in step only through this handler.
        /// </summary>
        protected void ComboBox_Maker_ValueChanged(object sender, EventArgs e)
        {
            Session["JournalAddWorks-MakerId"] = ComboBox_Maker.Value;
            errorText.Text = null;
        }

        /// <summary>
        /// Step forward. The active tab decides what happens: on the works tab the chosen work is
        /// stored; on the objects tab the table of object elements is built.
        /// </summary>
        protected void Button_Next_Click(object sender, EventArgs e)
        {
            if (PageControl_WorksObjects.ActiveTabPage == PageControl_WorksObjects.TabPages.FindByName("tabWorks"))
            {
                // Selected values come back in selection order; only the first selected row is
                // used, so choosing several works still carries just one work and element forward.
                var workCode = gridWorks.GetSelectedFieldValues("C_WORK");
                var elementCode = gridWorks.GetSelectedFieldValues("C_ELEMENT");

                if (workCode.Count == 0)
                {
                    errorText.Text = "Необходимо выбрать элемент!";
                    return;
                }

                // Stored in Session because later steps run on separate postbacks; the objects
                // step and Button_Add_Click read these ids back.
                Session["JournalAddWorks-WorkId"] = Convert.ToInt32(workCode[0]);
                Session["JournalAddWorks-ElementId"] = Convert.ToInt32(elementCode[0]);

                (PageControl_WorksObjects.TabPages.FindByName("tabWorks")).ClientEnabled = false;
                (PageControl_WorksObjects.TabPages.FindByName("tabWorks")).ClientVisible = true;

                (PageControl_WorksObjects.TabPages.FindByName("tabObjects")).ClientEnabled = true;
                (PageControl_WorksObjects.TabPages.FindByName("tabObjects")).ClientVisible = true;

                (PageControl_WorksObjects.TabPages.FindByName("tabWorkObjects")).ClientVisible = false;
                (PageControl_WorksObjects.TabPages.FindByName("tabWorkObjects")).ClientEnabled = false;

                // The works tab stays visible but disabled, so the user can see the earlier step
                // while going back only through Button_Prev.
                PageControl_WorksObjects.ActiveTabPage = (PageControl_WorksObjects.TabPages.FindByName("tabObjects"));

                Button_Prev.Visible = true;
                Button_Next.Visible = true;
                Button_Add.Visible = false;

                errorText.Text = null;

                // Rebinds the objects grid so its data source picks up the work and element just
                // chosen.
                gridObjects.DataBind();
            }
            else if (PageControl_WorksObjects.ActiveTabPage == PageControl_WorksObjects.TabPages.FindByName("tabObjects"))
            {
                // Every selected object is used, unlike the single work above.
                var objects = gridObjects.GetSelectedFieldValues("C_OBJECT");

                if (objects.Count == 0)
                {
                    errorText.Text = "Выберите хотя бы один объект содержания!";
                    return;
                }

                // Table shown on the review tab. The column order must match the object array
                // passed to Rows.Add below, value by value; the index comments count from 0 to 15.
                DataTable result = new DataTable();
                result.Columns.AddRange(new DataColumn []{ new DataColumn("C_OBJECT_ELEMENT", typeof(int)),
            //0
                                                            new DataColumn("C_CONTRACT", typeof(int)),
            //1
                                                            new DataColumn("C_OBJECT", typeof(int)),
            //2
                                                            new DataColumn("NAME_OBJECT", typeof(string)),
            //3
                                                            new DataColumn("LOCATION", typeof(string)),
            //4
                                                            new DataColumn("BEGKM", typeof(float)),
            //5
                                                            new DataColumn("ENDKM", typeof(float)),
            //6
                                                            new DataColumn("WORK_NAME", typeof(string)),
            //7
                                                            new DataColumn("WORK_VALUE", typeof(float)),
            //8
                                                            new DataColumn("WORK_COST", typeof(float)),
            //9
                                                            new DataColumn("OBJECT_CODE", typeof(string)),
            //10
                                                            new DataColumn("AIS_WORK_GROUP", typeof(string)),
            //11
                                                            new DataColumn("MESSAGES", typeof(string)),
            //12                                              
                                                            new DataColumn("N_UNIT", typeof(string)),
            //13
                                                            new DataColumn("COSTONEWORK", typeof(float)),
            //14
                                                            new DataColumn("C_TYPE_ELEMENT", typeof(int)) });   //15

                // Requires a contract in session; Nullable.Value throws InvalidOperationException
                // when UserContractID is null.
                var contractCode = SessionManager.UserContractID.Value;
                var workCode = Convert.ToInt32(Session["JournalAddWorks-WorkId"]);
                var elementCode = Convert.ToInt32(Session["JournalAddWorks-ElementId"]);
                // The editor's current value is used, not the session date, so a date changed on
                // the page applies to this query and to the AIS checks.
                DateTime dateWork = Convert.ToDateTime(DateEdit_DateWork.Value);
                bool validationResult = false;
                string workGroup = string.Empty;
                string objectCode = string.Empty;
                string error = string.Empty;

                // One query per selected object. If the query returns an error text, that object
                // adds no rows and no message is shown, so the review table can be shorter than
                // the selection.
                foreach (var objectCode2 in objects)
                {
                    DataTable worksWhithObject = new DataTable();

                    error = QueriesJournalSql.Get_Journal_ObjectElements(contractCode, workCode, elementCode, Convert.ToInt32(objectCode2), dateWork.ToShortDateString(), out worksWhithObject, ConnectionMode.Work);

                    if (string.IsNullOrEmpty(error))
                    {
                        foreach (DataRow row in worksWhithObject.Rows)
                        {
                            string validationMessage = string.Empty;
                            // Fetched for each row; when no manager is in session,
                            // validationMessage stays empty and the row is shown as valid.
                            AisManager aisManager = GetAisManager();

                            if (aisManager != null)
                            {
                                // Validate returns false when no suitable vehicles took part in
                                // the work on that date; the out string it fills is not used
                                // afterwards.
                                validationResult = aisManager.Validate(Convert.ToString(row["OBJECT_CODE"]), Convert.ToString(row["WORK_NAME"]), dateWork, out objectCode);

                                if (!validationResult)
                                    validationMessage = "Подходящие ТС не участвовали в работах";
                            }

                            // Empty kilometre values stay DBNull so the review grid shows them as
                            // empty instead of 0.
                            result.Rows.Add(new object[] 
                            {
                                Convert.ToInt32(row["C_OBJECT_ELEMENT"]),
                                contractCode,
                                Convert.ToInt32(objectCode2),
                                Convert.ToString(row["NAME_OBJECT"]),
                                Convert.ToString(row["LOCATION"]),
                                (row["BEGKM"] is DBNull) ? DBNull.Value : row["BEGKM"],
                                (row["ENDKM"] is DBNull) ? DBNull.Value : row["ENDKM"],
                                Convert.ToString(row["WORK_NAME"]),
                                Convert.ToDouble(row["WORK_VALUE"]),
                                Convert.ToDouble(row["WORK_COST"]),                           
                                Convert.ToString(row["OBJECT_CODE"]),
                                Convert.ToString(row["AIS_WORK_GROUP"]),
                                validationMessage,
                                Convert.ToString(row["N_UNIT"]),
                                Convert.ToDouble(row["COSTONEWORK"]),
                                Convert.ToInt32(row["C_TYPE_ELEMENT"])
                            });
                        }
                    }
                }

                (PageControl_WorksObjects.TabPages.FindByName("tabWorks")).ClientEnabled = false;
                (PageControl_WorksObjects.TabPages.FindByName("tabWorks")).ClientVisible = true;

                (PageControl_WorksObjects.TabPages.FindByName("tabObjects")).ClientEnabled = false;
                (PageControl_WorksObjects.TabPages.FindByName("tabObjects")).ClientVisible = true;

                (PageControl_WorksObjects.TabPages.FindByName("tabWorkObjects")).ClientVisible = true;
                (PageControl_WorksObjects.TabPages.FindByName("tabWorkObjects")).ClientEnabled = true;

                // Both earlier tabs stay visible but disabled; only the review tab is active.
                PageControl_WorksObjects.ActiveTabPage = (PageControl_WorksObjects.TabPages.FindByName("tabWorkObjects"));

                Button_Prev.Visible = true;
                Button_Next.Visible = false;
                Button_Add.Visible = true;

                // Binds the fresh table directly; the copy stored in Session below is what later
                // postbacks rebind from.
                gridWorkObjects.DataSource = result;
                gridWorkObjects.DataBind();

                // All rows start selected, so Add inserts every built row unless the user clears
                // some of them.
                gridWorkObjects.Selection.SelectAll();

                Session["WorkObjectsTable"] = result;

                errorText.Text = null;

                // Shows the date and maker inputs that Button_Add_Click reads.
                tableDateAndMaker.Visible = true;
            }
        }

        /// <summary>
        /// Paging needs the data again because the grid only ever gets its rows from the session
        /// table.
        /// </summary>
        protected void gridWorkObjects_PageIndexChanged(object sender, EventArgs e)
        {
            gridWorkObjects.DataSource = Session["WorkObjectsTable"] as DataTable;
            gridWorkObjects.DataBind();
        }

        /// <summary>
        /// Step back one tab. Because the first branch makes tabWorks active, the checks that
        /// follow no longer match, so each click moves back only one step.
        /// </summary>
        protected void Button_Prev_Click(object sender, EventArgs e)
        {
            if (PageControl_WorksObjects.ActiveTabPage == PageControl_WorksObjects.TabPages.FindByName("tabObjects"))
            {
                (PageControl_WorksObjects.TabPages.FindByName("tabWorks")).ClientEnabled = true;

                (PageControl_WorksObjects.TabPages.FindByName("tabObjects")).ClientEnabled = false;

                (PageControl_WorksObjects.TabPages.FindByName("tabWorkObjects")).ClientVisible = false;

                // Going back to the works tab leaves the chosen work and element in Session; the
                // next Next click overwrites them.
                PageControl_WorksObjects.ActiveTabPage = (PageControl_WorksObjects.TabPages.FindByName("tabWorks"));

                Button_Prev.Visible = false;
                Button_Next.Visible = true;
                Button_Add.Visible = false;

                gridWorks.DataBind();
            }

            // From the validation errors the user returns to the review tab, where the session
            // table and the row selection are still available for another Add attempt.
            if (PageControl_WorksObjects.ActiveTabPage == PageControl_WorksObjects.TabPages.FindByName("tavValidationErrors"))
            {
                (PageControl_WorksObjects.TabPages.FindByName("tavValidationErrors")).ClientVisible = false;

                (PageControl_WorksObjects.TabPages.FindByName("tabWorkObjects")).ClientEnabled = true;

                PageControl_WorksObjects.ActiveTabPage = (PageControl_WorksObjects.TabPages.FindByName("tabWorkObjects"));

                Button_Prev.Visible = true;
                Button_Next.Visible = false;
                Button_Add.Visible = true;

                gridWorks.DataBind();
            }
            else if (PageControl_WorksObjects.ActiveTabPage == PageControl_WorksObjects.TabPages.FindByName("tabWorkObjects"))
            {
                (PageControl_WorksObjects.TabPages.FindByName("tabObjects")).ClientEnabled = true;

                (PageControl_WorksObjects.TabPages.FindByName("tabWorkObjects")).ClientVisible = false;

                // From the review tab back to the objects tab; the next Next click rebuilds the
                // review table from the objects selected at that time.
                PageControl_WorksObjects.ActiveTabPage = (PageControl_WorksObjects.TabPages.FindByName("tabObjects"));

                Button_Prev.Visible = true;
                Button_Next.Visible = true;
                Button_Add.Visible = false;

                gridWorks.DataBind();
            }

            errorText.Text = null;
        }

        /// <summary>
        /// Inserts the selected rows of the review grid into the journal. It runs in two passes:
        /// first every row is checked and turned into a pending entry with its messages, then
        /// either all entries are inserted or none are and the errors are listed.
        /// </summary>
        protected void Button_Add_Click(object sender, ImageClickEventArgs e)
        {
            // A maker is required; the id written into the entries comes from Session, filled by
            // SetEditMakerValue or ComboBox_Maker_ValueChanged.
            if (ComboBox_Maker.SelectedIndex == -1)
            {
                errorText.Text = "Выберите производителя работ!";
                return;
            }

            // C_OBJECT_ELEMENT acts as the row key; the lookups by key below depend on it.
            var workObjectCodes = gridWorkObjects.GetSelectedFieldValues("C_OBJECT_ELEMENT");

            if (workObjectCodes.Count == 0)
            {
                errorText.Text = "Выберите хотя бы один элемент объекта содержания!";
                return;
            }

            string error = string.Empty;
            List<Triplet> dataList = new List<Triplet>();
            AisManager aisMng = GetAisManager();

            foreach (var code in workObjectCodes)
            {
                var messages = new List<JournalMessage>();
                // Read to match the grid's column, but not written to the journal entry.
                int objectCode = Convert.ToInt32(gridWorkObjects.GetRowValuesByKeyValue(code, "C_OBJECT"));

                string objectCodeAnsi = (gridWorkObjects.GetRowValuesByKeyValue(code, "OBJECT_CODE")).ToString();
                var node = gridWorkObjects.GetRowValuesByKeyValue(code, "AIS_WORK_GROUP");
                string workName = (gridWorkObjects.GetRowValuesByKeyValue(code, "WORK_NAME")).ToString();
                string message = string.Empty;

                // The vehicle check runs again with the current date, so a date changed after the
                // review tab was built is taken into account. Any message it returns blocks the
                // whole batch.
                if (aisMng != null)
                    aisMng.Validate(objectCodeAnsi, workName, DateEdit_DateWork.Date, out message);

                if (!string.IsNullOrEmpty(message))
                {
                    JournalMessage message1 = new JournalMessage
                    {
                        MessageType = JournalMessageTypes.ProperVehiclesWorkingError,
                        MessageText = message
                    };
                    messages.Add(message1);
                }

                // Filled from AIS recalculation, from the typed text or from the stored volume; it
                // can remain null only when a "no volume" message has also been added.
                double? workValue = null;

                object syncNode = new object();

                // Rows without an AIS_WORK_GROUP, or with no AisManager in session, keep the volume
                // the user typed. Rows with a group get their volume recalculated from AIS data.
                if (aisMng != null && !string.IsNullOrEmpty(Convert.ToString(node)))
                {
                    lock (syncNode)
                    {
                        string errorMessage1 = string.Empty;

                        // пересчитываем объемы
                        aisMng.ValidateWorkValue(DateEdit_DateWork.Date, objectCodeAnsi, Convert.ToInt32(node), out workValue, out errorMessage1);

                        if (!string.IsNullOrEmpty(errorMessage1))
                            messages.Add(new JournalMessage { MessageType = JournalMessageTypes.CalcWorkValueError, MessageText = errorMessage1 });
                    }
                }

                // A null volume means there was no recalculation or it produced nothing. The typed
                // text must then parse as a number in the current culture; a row on another page of
                // the grid has no editor and keeps its listed volume.
                if (workValue == null)
                {
                    ASPxTextBox tbValue = gridWorkObjects.FindRowCellTemplateControl(gridWorkObjects.FindVisibleIndexByKeyValue(code),
                        (GridViewDataColumn)gridWorkObjects.Columns["colValue"], "tbValue") as ASPxTextBox;
                    double typedValue;
                    if (tbValue == null)
                        workValue = Convert.ToDouble(gridWorkObjects.GetRowValuesByKeyValue(code, "WORK_VALUE"));
                    else if (double.TryParse(tbValue.Text, out typedValue))
                        workValue = typedValue;
                    else
                        messages.Add(new JournalMessage { MessageType = JournalMessageTypes.CalcWorkValueError, MessageText = "Не указан объем работ" });
                }

                // Areas (C_TYPE_ELEMENT = 2) take kilometres from the editable spin edits. Other
                // types, and areas on another page of the grid, take the stored BEGKM and ENDKM.
                int C_TYPE = Convert.ToInt32(gridWorkObjects.GetRowValuesByKeyValue(code, "C_TYPE_ELEMENT")); // для объектов типа площадка (C_TYPE=2) километры берутся из полей ввода

                // Rows that take the stored values can bring DBNull; the checks below turn that
                // into a null kilometre.
                object begKm = 0;
                object endKm = 0;

                if (C_TYPE == 2 && gridWorkObjects.FindRowCellTemplateControl(gridWorkObjects.FindVisibleIndexByKeyValue(code), (GridViewDataColumn)gridWorkObjects.Columns["colBegKm"], "seBegKm") != null)
                {
                    // The spin edits hold what the user typed for the area. The controls are
                    // looked up by visible index, so only rows on the grid's current page have
                    // them.
                    begKm = (gridWorkObjects.FindRowCellTemplateControl(gridWorkObjects.FindVisibleIndexByKeyValue(code), (GridViewDataColumn)gridWorkObjects.Columns["colBegKm"], "seBegKm") as ASPxSpinEdit).Number;
                    endKm = (gridWorkObjects.FindRowCellTemplateControl(gridWorkObjects.FindVisibleIndexByKeyValue(code), (GridViewDataColumn)gridWorkObjects.Columns["colEndKm"], "seEndKm") as ASPxSpinEdit).Number;
                }
                else
                {
                    begKm = (gridWorkObjects.GetRowValuesByKeyValue(code, "BEGKM"));
                    endKm = (gridWorkObjects.GetRowValuesByKeyValue(code, "ENDKM"));
                }

                // Pending entry: First holds the D_JOURNAL row, Second a copy of this row's
                // messages, and Third an anonymous object with the work name and object code, read
                // back later through dynamic for the error grid.
                var metaData = new Triplet
                    (
                    new D_JOURNAL()
                    {
                        C_OBJECT_ELEMENT = Convert.ToInt32(code),
                        C_WORK = Convert.ToInt32(Session["JournalAddWorks-WorkId"]),
                        C_MAKER = Convert.ToInt32(Session["JournalAddWorks-MakerId"]),
                        DATE = Convert.ToDateTime(DateEdit_DateWork.Value),
                        VALUE = Convert.ToDouble(workValue),

                        BEGKM = (begKm is DBNull) ? (double?)null : Math.Round(Convert.ToDouble(begKm), 3),
                        ENDKM = (endKm is DBNull) ? (double?)null : Math.Round(Convert.ToDouble(endKm), 3),
                        COSTONEWORK_NOW = Math.Round(Convert.ToDouble(gridWorkObjects.GetRowValuesByKeyValue(code, "COSTONEWORK")), 2),
                        
                        FOT_VALUE_NOW = 0
                    },
                    new List<JournalMessage>(messages),
                    new { WorkName = workName, ObjectCode = objectCodeAnsi }
                    );

                // Second holds a copy of the list, so clearing messages below does not empty the
                // stored messages.
                dataList.Add(metaData);

                // очистим список сообщений
                messages.Clear();
            }

            // все записи прошли проверку на длину пути или допустимых ТС
            if (dataList.Where(x => ((List<JournalMessage>)x.Second).Count != 0).Count() == 0)
            {
                foreach (var item in dataList)
                {
                    Triplet metaData = item;
                    // Starts from the row's own messages, which are empty at this point, and adds
                    // the warnings the database reports for the entry.
                    var messages = new List<JournalMessage>((List<JournalMessage>)metaData.Second);

                    var journalEntry = metaData.First as D_JOURNAL;

                    DataTable warningMessages;
                    // The warnings query is given the entry's C_JOURNAL, which the initializer
                    // above never sets. Any database error sends the user to the error page, and
                    // that can happen after earlier entries in the loop have already been
                    // inserted.
                    ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Get_JornalWorkMessages(
                        journalEntry.C_JOURNAL, journalEntry.C_OBJECT_ELEMENT,
                        journalEntry.C_WORK, journalEntry.DATE, journalEntry.VALUE, out warningMessages), ExceptionAction.eaErrorPage);
                    foreach (DataRow dr in warningMessages.Rows)
                    {
                        // C_TYPE_MESSAGE is cast straight to JournalMessageTypes, so the stored
                        // numbers must match that enumeration.
                        messages.Add(new JournalMessage(
                            (JournalMessageTypes)dr["C_TYPE_MESSAGE"],
                            Convert.ToString(dr["MESSAGE_TEXT"])));
                    }

                    // вставляем работу в журнал
                    int result = QueriesJournalSql.Insert_JournalWork(
                        journalEntry.C_OBJECT_ELEMENT, journalEntry.C_WORK, journalEntry.C_MAKER, journalEntry.DATE, journalEntry.VALUE,
                        journalEntry.BEGKM, journalEntry.ENDKM, journalEntry.COSTONEWORK_NOW, journalEntry.FOT_VALUE_NOW);

                    // The id returned by the insert links the saved messages to the new journal
                    // row.
                    Journal.SaveTreeRowMessages(result, messages, true);
                }

                // Runs only after every entry has been inserted.
                Response.Redirect("Journal.aspx");
            }
            else
            {
                // показать ошибки проверки выбранных журналов в гриде
                var messages = new DataTable();
                // Columns get captions but no names, so DataTable gives them default names; the
                // error grid must show them in this order.
                messages.Columns.Add(new DataColumn { Caption = "Дата производства работ" });
                messages.Columns.Add(new DataColumn { Caption = "Код объекта" });
                messages.Columns.Add(new DataColumn { Caption = "Наименование работы" });
                messages.Columns.Add(new DataColumn { Caption = "Объем работ" });
                messages.Columns.Add(new DataColumn { Caption = "Ошибка" });

                // Every pending row is listed, including rows that have no messages; for those the
                // error text is an empty join.
                foreach (var item in dataList)
                {
                    Triplet metaData = item;
                    var journalEntry = metaData.First as D_JOURNAL;

                    DataRow row = messages.Rows.Add();
                    row.ItemArray = new object[] 
                        { 
                            journalEntry.DATE, 
                            ((dynamic)metaData.Third).ObjectCode,
                            ((dynamic)metaData.Third).WorkName,
                            journalEntry.VALUE,
                            string.Join("; ", ((List<JournalMessage>)metaData.Second).Select(m => m.MessageText))
                        };
                }

                // Kept in Session so that Page_Load rebinds the error grid on later postbacks.
                Session["TEMP-VALIDATION-MASSAGE"] = messages;

                gridValidationErrors.DataSource = messages;
                gridValidationErrors.DataBind();

                ShowValidationMessagesTab();
            }
        }
        /// <summary>
        /// Получить экземпляр AisManager из сессии
        /// </summary>
        public AisManager GetAisManager()
        {
            return Session[SESSION_AIS_MANAGER_INSTANCE] as AisManager;
        }

        /// <summary>
        /// Сделать вкладку с проблемами проверки активной
        /// </summary>
        private void ShowValidationMessagesTab()
        {
            (PageControl_WorksObjects.TabPages.FindByName("tabWorks")).ClientEnabled = false;
            (PageControl_WorksObjects.TabPages.FindByName("tabObjects")).ClientEnabled = false;
            (PageControl_WorksObjects.TabPages.FindByName("tabWorkObjects")).ClientEnabled = false;

            (PageControl_WorksObjects.TabPages.FindByName("tavValidationErrors")).ClientVisible = true;
            (PageControl_WorksObjects.TabPages.FindByName("tavValidationErrors")).ClientEnabled = true;

            PageControl_WorksObjects.ActiveTabPage = PageControl_WorksObjects.TabPages.FindByName("tavValidationErrors");

            Button_Prev.Visible = true;
            Button_Next.Visible = false;

            // Add is hidden so the same failing batch cannot be sent again from the error tab.
            Button_Add.Visible = false;
        }
    }
}
