/*
 * Pulls one day's work records from an external AIS web service for the chosen area codes, lets
 * the user edit amounts per work type tab, and adds the ticked results to the work journal. Each
 * Next step sends the edits of the tab just left back to the service, then fetches the entered
 * tab's work type and binds it to that tab's grid. Fetched tables live in Session under per-type
 * keys, and UpdateResults merges them into the final tab's grid, whose ticked rows btnAddClick
 * inserts into the journal. The wizard position, the picked date and the selected area codes are
 * also kept in Session, so Page_Load can rebuild the tab state on a fresh load. Two XML files map
 * AIS element and work codes to this program's element and work ids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using Tallaza.ArmSADIS.Core;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxTabControl;
using ArmSADIS.Classes;
using DevExpress.Web.ASPxClasses;
using ArmSADIS.Classes.Extantions;
using System.Configuration;

namespace ArmSADIS.ModuleUser
{
    public partial class AISMaster : System.Web.UI.Page
    {
        /// <summary>
        /// Maps an AIS element code, held in the aisType attribute, to this program's elementId and
        /// elementName; CreateRow reads it.
        /// </summary>
        private static XDocument elemtsXml;
        /// <summary>
        /// Holds the work mappings, matched on AIS work type, element type and, for some types,
        /// vehicle type; it is read through GetWorkXmlElement.
        /// </summary>
        private static XDocument worksXml;

        /// <summary>
        /// Both documents are static, so all page instances share them, and each construction of
        /// the page reloads them from disk before any handler runs.
        /// </summary>
        public AISMaster()
        {
            elemtsXml = XDocument.Load(Server.MapPath(@"~/Offline/ComparisonElementForAis.xml"));
            worksXml = XDocument.Load(Server.MapPath(@"~/Offline/ComparisonWorkForAis.xml"));
        }

        /// <summary>
        /// Runs before Load, so deDate shows the session's date on every request, postbacks
        /// included; the first request of a session fixes that date to the current moment.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            Session["aisMasterDate"] = Session["aisMasterDate"] ?? DateTime.Now;
            deDate.Date = Convert.ToDateTime(Session["aisMasterDate"]);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The contractor checks and the tab restore run only on a first GET; postbacks keep
            // their control state.
            if (!IsPostBack)
            {
                // A missing CurrentUserIndex converts to 0 and goes to the unknown-contractor
                // page; Response.Redirect with one argument ends the response, so the code below
                // does not run in that case.
                var userIndex = Convert.ToInt32(Session["CurrentUserIndex"]);
                if (userIndex == 0)
                    Response.Redirect("~/ModuleUser/ContractorUnknown.aspx");
                int contractorId;
                // CheckIfErrorDB with eaErrorPage handles a failing database status; a
                // contractorId of -1 sends the user to the same unknown-contractor page.
                ExceptionHandler.CheckIfErrorDB(DatabasesJoin.GetUserContractorId(userIndex, out contractorId), ExceptionAction.eaErrorPage);
                if (contractorId == -1)
                    Response.Redirect("~/ModuleUser/ContractorUnknown.aspx");
                else
                    Session["JournalAddWorks-ContractorId"] = contractorId;
                SetEditMakerValue(contractorId);
                // Rebuilds the wizard from the saved tab index: tabs before it stay shown but
                // disabled as finished steps, and later tabs are hidden. For a pageIndex of 3,
                // tabs 0 to 2 are shown disabled, and tab 3 is then shown, enabled and made
                // active.
                if (Session["pageIndex"] != null)
                {
                    int pageIndex = Convert.ToInt32(Session["pageIndex"]);
                    foreach (TabPage page in PageControl.TabPages)
                    {
                        if (page.Index < pageIndex)
                        {
                            page.ClientEnabled = false;
                            page.ClientVisible = true;
                        }
                        else
                            page.ClientVisible = false;

                        // Reaching the results tab in this loop rebuilds gvAll from the cached
                        // per-type tables, whether or not that tab ends up visible.
                        if (page.Name == "aisResultsTab")
                            UpdateResults();
                    }
                    PageControl.ActiveTabIndex = pageIndex;
                    PageControl.TabPages[pageIndex].ClientVisible = true;
                    PageControl.TabPages[pageIndex].ClientEnabled = true;
                    UpdateTabContent(pageIndex);

                    // The button state matches CheckControls: Prev shows only past tab 0, and Add
                    // shows only on the last tab, where Next is hidden.
                    btnPrev.ClientVisible = (pageIndex > 0);
                    btnNext.ClientEnabled = (pageIndex > 0);
                    btnAdd.ClientVisible = (pageIndex == PageControl.TabPages.Count - 1);
                    btnNext.ClientVisible = !(pageIndex == PageControl.TabPages.Count - 1);
                }
            }
            // Callbacks bind gvAll again from Session, because a DataSource set in code is not
            // kept between requests.
            if (IsCallback)
            {
                UpdateResults();
            }
            PageSizer1.GridView = gvObjects;
        }

        /// <summary>
        /// Stores the picked date so that the next request's Page_Init restores it; GetAisResults
        /// reads deDate itself, while CreateRow stamps its rows with this session copy.
        /// </summary>
        protected void deDateInitDateChanged(object sender, EventArgs e)
        {
            var dateEdit = sender as ASPxDateEdit;
            DateTime date = dateEdit.Date;
            Session["aisMasterDate"] = date;
        }

        protected void btnNextClick(object sender, EventArgs e)
        {
            CheckControls(true);
        }

        protected void btnPrevClick(object sender, EventArgs e)
        {
            // Going back always returns to tab 0 (see CheckControls), then ticks again the area
            // codes chosen before, so the next fetch uses the same set.
            CheckControls(false);  
            if(Session["SelectedAisCodes"] != null)
            {
                var aisCodes = Session["SelectedAisCodes"] as List<object>;
                foreach (var code in aisCodes)
                {
                    gvObjects.Selection.SelectRowByKey(code);
                }
            }
        }

        /// <summary>
        /// Inserts every row ticked in the results grid into the work journal, reading each field
        /// back from gvAll by its ID key, then leaves for the journal page.
        /// </summary>
        protected void btnAddClick(object sender, EventArgs e)
        {
            // These are the running IDs that UpdateResults gave the merged rows, used here as
            // gvAll's row keys.
            var rows = gvAll.GridView.GetSelectedFieldValues(new string[] { "ID" });
            foreach (var row in rows)
            {
                var contractorId = Convert.ToInt32(Session["CONTRACT_ID"]);
                var cWork = Convert.ToInt32(gvAll.GridView.GetRowValuesByKeyValue(row, new string[] { "C_WORK" }));
                var code = gvAll.GridView.GetRowValuesByKeyValue(row, new string[] { "CODE" }).ToString();
                var date = Convert.ToDateTime(gvAll.GridView.GetRowValuesByKeyValue(row, new string[] { "DATE" }));
                // VALUE is the AIS amount already divided by the work's bit factor in CreateRow;
                // C_WORK and C_ELEMENT are the ids taken from the XML mappings.
                var value = Convert.ToDouble(gvAll.GridView.GetRowValuesByKeyValue(row, new string[] { "VALUE" }).ToString());
                var cElement = Convert.ToInt32(gvAll.GridView.GetRowValuesByKeyValue(row, new string[] { "C_ELEMENT" }).ToString());
                // Every inserted row gets the same maker, the one picked in cbMaker.
                var cMaker = Convert.ToInt32(cbMaker.SelectedItem.Value);

                QueriesJournalSql.Insert_JournalWorkFromAis(contractorId, code, date, cWork, cElement, value, cMaker);
            }
            // The redirect comes after the loop, so all inserts run before the response ends.
            Response.Redirect("~/ModuleUser/Journal.aspx");
        }

        protected void cbMakerValueChanged(object sender, EventArgs e)
        {
            // Uses the same Session key that SetEditMakerValue fills when it picks the maker
            // itself.
            Session["JournalAddWorks-MakerId"] = cbMaker.Value;
        }

        /// <summary>
        /// Binds the maker list and picks the only entry when there is exactly one, storing it in
        /// Session as cbMakerValueChanged would; with zero or several entries nothing is selected
        /// and the user must choose.
        /// </summary>
        private void SetEditMakerValue(int value)
        {
            cbMaker.DataBind();
            if (cbMaker.Items.Count == 1)
            {
                cbMaker.SelectedIndex = 0;
                Session["JournalAddWorks-MakerId"] = cbMaker.Items[0].Value;
            }
            else
            {
                cbMaker.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Moves the wizard one tab forward, or back to tab 0, keeping Session["pageIndex"] in step
        /// with ActiveTabIndex so that Page_Load can restore the same tab.
        /// </summary>
        private void CheckControls(bool isNext)
        {
            if (isNext)
            {
                // The index is raised first, so every index below refers to the tab being entered,
                // and the tab left is ActiveTabIndex - 1.
                PageControl.ActiveTabIndex++;
                Session["pageIndex"] = PageControl.ActiveTabIndex;
                PageControl.TabPages[PageControl.ActiveTabIndex].ClientVisible = true;
                PageControl.TabPages[PageControl.ActiveTabIndex].ClientEnabled = true;
                PageControl.TabPages[PageControl.ActiveTabIndex - 1].ClientEnabled = false;
                // On the last tab, Next gives way to Add, which writes the ticked results to the
                // journal.
                if (PageControl.ActiveTabIndex == PageControl.TabPages.Count - 1)
                {
                    btnNext.ClientVisible = false;
                    btnAdd.ClientVisible = true;
                }
                if (PageControl.ActiveTabIndex > 0)
                {
                    // Tab indexes double as AisWorkType values, so moving from tab 2 to tab 3
                    // first sends the edits of type 2 back to the service and then fetches type 3.
                    // Leaving tab 0 saves nothing, and entering tab 6 skips the save.
                    if (PageControl.ActiveTabIndex > 1 && (byte)PageControl.ActiveTabIndex != 6)
                    {
                        var result = SaveModifiedDataToAis((AisWorkType)(byte)(PageControl.ActiveTabIndex - 1));
                    }
                    btnPrev.ClientVisible = true;
                    // The fetch runs for each tab entered; for a type with no grid case,
                    // UpdateDataSources binds nothing but still rebuilds the results.
                    var aisWorkType = (AisWorkType)(byte)PageControl.ActiveTabIndex;
                    GetAisResults(aisWorkType);
                    UpdateTabContent(PageControl.ActiveTabIndex);
                }
            }
            else
            {
                // Going back always lands on tab 0 with all other tabs hidden, so the user steps
                // forward again and each tab is fetched anew.
                PageControl.ActiveTabIndex = 0;
                Session["pageIndex"] = 0;
                foreach (TabPage page in PageControl.TabPages)
                {
                    page.ClientVisible = false;
                }
                PageControl.TabPages[0].ClientEnabled = true;
                PageControl.TabPages[0].ClientVisible = true;
                btnPrev.ClientVisible = false;
                btnNext.ClientVisible = true;                
            }   
        }

        /// <summary>
        /// Calls the AIS read service for the picked day, the selected area codes and one work
        /// type, then turns the returned records into a DataTable for that type's grid.
        /// </summary>
        private void GetAisResults(AisWorkType aisWorkType)
        {
            // These are cleared first, so a failed call leaves no status or list from an earlier
            // fetch in Session.
            Session["AisResultStatus"] = null;
            Session["AisResultList"] = null;
            var userName = ConfigurationManager.AppSettings["AisUserName"].ToString();
            var userPassword = ConfigurationManager.AppSettings["AisUserPassword"].ToString();
            // A non-empty selection in gvObjects replaces the saved codes, and an empty one falls
            // back to them; with neither, nothing is fetched or bound.
            var objectAreaCodes = gvObjects.GetSelectedFieldValues(new string[] { "CODE" });
            if (objectAreaCodes.Count != 0)
                Session["SelectedAisCodes"] = objectAreaCodes;
            else
                objectAreaCodes = Session["SelectedAisCodes"] as List<object>;
            if (objectAreaCodes != null && objectAreaCodes.Count != 0)
            {
                var aread_code_set = new OBJ_AREA_CODE_IntType[objectAreaCodes.Count];
                for (int i = 0; i < objectAreaCodes.Count; i++)
                {
                    aread_code_set[i] = new OBJ_AREA_CODE_IntType { AREA_CODE = objectAreaCodes[i].ToString() };
                }
                // The range covers the whole picked day: BEG_DT is midnight and END_DT is one
                // second before the next midnight, so the times read 0:00:00 and 23:59:59, because
                // the H format does not pad the hour. TYPE_OF_WORK is the enum's numeric value as
                // text.
                var paramJournalOfWork = new PARAM_JOURNAL_OF_WORKTypePARAM_JOURNAL_OF_WORK()
                {
                    BEG_DT = deDate.Date.Date.ToString("yyyy-MM-dd H:mm:ss"),
                    END_DT = deDate.Date.Date.AddDays(1).Date.AddSeconds(-1).ToString("yyyy-MM-dd H:mm:ss"),
                    AREA_CODES = aread_code_set,
                    TYPE_OF_WORK = ((int)aisWorkType).ToString()
                };
                var userWorkDescr = new PARAM_JOURNAL_OF_WORKType
                {
                    PARAM_JOURNAL_OF_WORK = paramJournalOfWork
                };
                DataTable table = CreateTable();
                DATA_JOURNAL_OF_WORKType result = null;
                OBJ_JOURNAL_OF_WORK_IntType[] works = null;
                lbError.Text = String.Empty;
                // Service errors are shown in lbError rather than thrown, and works then stays
                // null.
                using (var svc = new UAD_DATA_JOURNAL_WORK_GETService { Url = ConfigurationManager.AppSettings["AisServiceUrl"] })
                {
                    svc.Credentials = new System.Net.NetworkCredential(userName, userPassword);
                    try
                    {
                        result = svc.UAD_DATA_JOURNAL_WORK_GET(userWorkDescr);
                        var status = result.DATA_JOURNAL_OF_WORK.STATUS;
                        Session["AisResultStatus"] = status;
                        works = result.DATA_JOURNAL_OF_WORK.TDATA;
                        Session["AisResultList"] = works;
                    }
                    catch (Exception ex)
                    {
                        lbError.Text = ex.Message;
                    }
                }
                try
                {
                    if (works.Length != 0)
                    {
                        // Row numbers start at 1 and count every returned record, so a record that
                        // CreateRow skips leaves a gap in the IDs; the IDs stay unique, as the
                        // table's primary key requires.
                        int rowIndex = 0;
                        foreach (var work in works)
                        {
                            rowIndex++;
                            CreateRow(ref table, rowIndex, work);
                        }
                    }
                    // An empty result still binds an empty table, which clears that type's grid
                    // and its cached table.
                    UpdateDataSources(aisWorkType, table);
                }
                catch (Exception ex)
                {
                    lbError.Text = ex.Message;
                }
            }            
        }

        /// <summary>
        /// Binds the fetched table to the grid for its work type and caches it under that type's
        /// Session key, which SaveModifiedDataToAis and UpdateResults read back. Types without a
        /// case here are neither bound nor cached, but the results grid is rebuilt in every case.
        /// </summary>
        private void UpdateDataSources(AisWorkType aisWorkType, DataTable table)
        {
            switch (aisWorkType)
            {
                case AisWorkType.Cleaning:
                {
                    gvCleaning.GridView.DataSource = table;
                    gvCleaning.GridView.DataBind();
                    Session["tableCleaning"] = table;
                    break;
                }
                case AisWorkType.Placer:
                {
                    gvPlacer.GridView.DataSource = table;
                    gvPlacer.GridView.DataBind();
                    Session["tablePlacer"] = table;
                    break;
                }
                case AisWorkType.StonecropVerge:
                {
                    gvStonecropVerge.GridView.DataSource = table;
                    gvStonecropVerge.GridView.DataBind();
                    Session["tableStonecropVerge"] = table;
                    break;
                }
                case AisWorkType.Snowplow:
                {
                    gvCleaningSnowBanks.GridView.DataSource = table;
                    gvCleaningSnowBanks.GridView.DataBind();
                    Session["tableCleaningSnowBanks"] = table;
                    break;
                }
            }
            UpdateResults();
        }

        /// <summary>
        /// Rebuilds the final tab's grid from every cached per-type table, so it reflects the
        /// latest fetch of each type; tables not yet fetched are skipped.
        /// </summary>
        private void UpdateResults()
        {
            DataTable resTable = CreateTable();
            // count runs across all merged tables and gives each merged row a fresh, unique ID:
            // three Placer rows and two Cleaning rows become IDs 1 to 3 and 4 to 5.
            int count = 0;
            var innerTable = Session["tablePlacer"] as DataTable;
            MergeResTable(ref resTable, innerTable, ref count);
            innerTable = Session["tableCleaning"] as DataTable;
            MergeResTable(ref resTable, innerTable, ref count);
            innerTable = Session["tableStonecropVerge"] as DataTable;
            MergeResTable(ref resTable, innerTable, ref count);
            innerTable = Session["tableCleaningSnowBanks"] as DataTable;
            MergeResTable(ref resTable, innerTable, ref count);
            innerTable = Session["tablePatrols"] as DataTable;
            MergeResTable(ref resTable, innerTable, ref count);

            gvAll.GridView.DataSource = resTable;
            gvAll.DataBind();
            Session["tableAll"] = resTable;
        }

        /// <summary>
        /// Appends a copy of each row of innerTable to resTable, replacing its ID with the next
        /// running count. The values are listed in CreateTable's column order, so a column change
        /// must be made in both places. A null table adds nothing.
        /// </summary>
        private void MergeResTable(ref DataTable resTable, DataTable innerTable, ref int count)
        {
            if (innerTable != null)
            {
                foreach (DataRow row in innerTable.AsEnumerable())
                {
                    count++;
                    var newRow = resTable.Rows.Add(new object[] { count, row["DATE"], row["CODE"],
                                        row["ELEMENT_TYPE"], row["ELEMENT"], row["VEHICLE_TYPE"], 
                                        row["VEHICLE"], row["WORK_TYPE"], row["WORK_NAME"],
                                        row["WORK_VALUE"], row["WORK_BALANCE"],
                                        row["C_WORK"], row["VALUE"], row["N_WORK"],
                                        row["C_UNIT"], row["N_UNIT"],
                                        row["C_ELEMENT"], row["N_ELEMENT"], });
                }
            }
        }

        /// <summary>
        /// Builds the one schema shared by the per-type tables and the merged results table, which
        /// lets MergeResTable read rows by column name and add them by position.
        /// </summary>
        private DataTable CreateTable()
        {
            DataTable table = new DataTable();
            table.Columns.AddRange(new DataColumn[]{new DataColumn() {
                                    ColumnName = "ID",
                                    DataType = typeof(int) },
                                    new DataColumn() {
                                    ColumnName = "DATE",
                                    DataType = typeof(DateTime) },
                                    new DataColumn() {
                                    ColumnName = "CODE",
                                    DataType = typeof(string) },
                                    new DataColumn() {
                                    ColumnName = "ELEMENT_TYPE",
                                    DataType = typeof(string) },
                                    new DataColumn() {
                                    ColumnName = "ELEMENT",
                                    DataType = typeof(string) },
                                    new DataColumn() {
                                    ColumnName = "VEHICLE_TYPE",
                                    DataType = typeof(string) },
                                    new DataColumn() {
                                    ColumnName = "VEHICLE",
                                    DataType = typeof(string) },
                                    new DataColumn() {
                                    ColumnName = "WORK_TYPE",
                                    DataType = typeof(string) },
                                    new DataColumn() {
                                    ColumnName = "WORK_NAME",
                                    DataType = typeof(string) },
                                    new DataColumn() {
                                    ColumnName = "WORK_VALUE",
                                    DataType = typeof(double) },
                                    new DataColumn() {
                                    ColumnName = "WORK_BALANCE",
                                    DataType = typeof(double) },
                                    new DataColumn() {
                                    ColumnName = "C_WORK",
                                    DataType = typeof(int) },
                                    new DataColumn() {
                                    ColumnName = "VALUE",
                                    DataType = typeof(double) },
                                    new DataColumn() {
                                    ColumnName = "N_WORK",
                                    DataType = typeof(string) },
                                    new DataColumn() {
                                    ColumnName = "C_UNIT",
                                    DataType = typeof(int) },
                                    new DataColumn() {
                                    ColumnName = "N_UNIT",
                                    DataType = typeof(string) },
                                    new DataColumn() {
                                    ColumnName = "C_ELEMENT",
                                    DataType = typeof(int) },
                                    new DataColumn() {
                                    ColumnName = "N_ELEMENT",
                                    DataType = typeof(string) }, });
            // ID is the primary key, so adding a row whose ID is already present throws a
            // ConstraintException; the key lookups in btnAddClick and SaveModifiedDataToAis pass
            // this ID.
            table.PrimaryKey = new[] { table.Columns["ID"] };
            return table;
        }


        /// <summary>
        /// Adds one table row for a service record, pairing each AIS code with its enum description
        /// and with the program's own work and element ids from the XML maps.
        /// </summary>
        private void CreateRow(ref DataTable table, int rowIndex, OBJ_JOURNAL_OF_WORK_IntType work)
        {
            // A record without an element or work match has no work of this program, so it gets
            // no row, and the type's other records are still bound.
            XElement element = elemtsXml.Descendants("element").FirstOrDefault(x => x.Attribute("aisType").Value == work.ELEMENT_AREAS);
            // NAME_OF_WORK is numeric text naming the work type; together with the element and
            // vehicle type, it selects the work mapping.
            XElement workXmlElement = GetWorkXmlElement((AisWorkType)(byte)Convert.ToInt32(work.NAME_OF_WORK), work.ELEMENT_AREAS, work.TYPE_OF_VEHICLE);
            if (element == null || workXmlElement == null)
                return;

                        // DATE is the session's picked date, not a value from the record. VALUE is
                        // VALUE_OF_WORK divided by the work's bit attribute, so an amount of 150
                        // with a bit of 10 gives 15, while WORK_VALUE keeps the raw 150.
                        table.Rows.Add(new object[]{rowIndex, Convert.ToDateTime(Session["aisMasterDate"]), work.AREAS_CODE,
                                        work.ELEMENT_AREAS, ArmSADIS.Classes.Extantions.EnumExt.GetEnumItemDescription(typeof(ElementArea), work.ELEMENT_AREAS),
                                        work.TYPE_OF_VEHICLE, ArmSADIS.Classes.Extantions.EnumExt.GetEnumItemDescription(typeof(VehicleType), work.TYPE_OF_VEHICLE),
                                        work.NAME_OF_WORK, ArmSADIS.Classes.Extantions.EnumExt.GetEnumItemDescription(typeof(AisWorkType), Int32.Parse(work.NAME_OF_WORK)),
                                        work.VALUE_OF_WORK, work.BALANCE_VALUE_OF_WORK, 
                                        Convert.ToInt32(workXmlElement.Attribute("workId").Value), (work.VALUE_OF_WORK / Convert.ToInt32(workXmlElement.Attribute("bit").Value)),
                                        workXmlElement.Attribute("workName").Value, Convert.ToInt32(workXmlElement.Attribute("cUnit").Value),
                                        workXmlElement.Attribute("nUnit").Value,
                                        Convert.ToInt32(element.Attribute("elementId").Value), element.Attribute("elementName").Value});
        }

        /// <summary>
        /// Finds the work mapping for a type and element. Cleaning and Snowplow also require the
        /// vehicle type to match, while Placer and StonecropVerge ignore it; any other type returns
        /// null, which makes CreateRow skip the record.
        /// </summary>
        private XElement GetWorkXmlElement(AisWorkType workType, string elementType, string vehicleType = null)
        {
            XElement workXmlElement = null;
            switch (workType)
            {
                case AisWorkType.Placer:
                    {
                        // workType.ToString() yields the enum member name, so the aisWorkType
                        // attribute must hold that name; if the file has duplicates, the first
                        // match wins.
                        workXmlElement = worksXml.Descendants("work").FirstOrDefault(x => x.Attribute("aisWorkType").Value == workType.ToString()
                                                                            && x.Attribute("aisElementType").Value == elementType.ToString());
                        break;
                    }
                case AisWorkType.Cleaning:
                    {
                        workXmlElement = worksXml.Descendants("work").FirstOrDefault(x => x.Attribute("aisWorkType").Value == workType.ToString() 
                                                                            && x.Attribute("aisElementType").Value == elementType.ToString()
                                                                            && x.Attribute("vehicleType").Value == vehicleType);
                        break;
                    }
                case AisWorkType.StonecropVerge:
                    {
                        workXmlElement = worksXml.Descendants("work").FirstOrDefault(x => x.Attribute("aisWorkType").Value == workType.ToString()
                                                                             && x.Attribute("aisElementType").Value == elementType.ToString());
                        break;
                    }
                case AisWorkType.Snowplow:
                    {
                        workXmlElement = worksXml.Descendants("work").FirstOrDefault(x => x.Attribute("aisWorkType").Value == workType.ToString()
                                                                            && x.Attribute("aisElementType").Value == elementType.ToString()
                                                                            && x.Attribute("vehicleType").Value == vehicleType);
                        break;
                    }
            }
            return workXmlElement;
        }

        /// <summary>
        /// Lets the grid wrapper of the entered tab prepare its content; the tab index is read as
        /// an AisWorkType, so tabs whose number matches no case here get no call.
        /// </summary>
        private void UpdateTabContent(int tabIndex)
        {
            switch ((AisWorkType)(byte)tabIndex)
            {
                case AisWorkType.Cleaning:
                    {
                        gvCleaning.SetTabContent();
                        break;
                    }
                case AisWorkType.Placer:
                    {
                        gvPlacer.SetTabContent();
                        break;
                    }
                case AisWorkType.StonecropVerge:
                    {
                        gvStonecropVerge.SetTabContent();
                        break;
                    }
                case AisWorkType.Snowplow:
                    {
                        gvCleaningSnowBanks.SetTabContent();
                        break;
                    }
            }
        }

        /// <summary>
        /// Sends back to AIS the rows of one work type whose value the user changed in the grid's
        /// tbValue box, and returns the service's result, or -1 when nothing was sent.
        /// </summary>
        private double SaveModifiedDataToAis(AisWorkType aisWorkType)
        {
            // For a work type without a case below, or one whose fetch failed, resTable stays null
            // and there is nothing to send back.
            DataTable resTable = null;
            ASPxGridView grid = null;
            switch (aisWorkType)
            {
                case AisWorkType.Cleaning:
                    {
                        resTable = Session["tableCleaning"] as DataTable;
                        grid = gvCleaning.GridView;
                        break;
                    }
                case AisWorkType.Placer:
                    {
                        resTable = Session["tablePlacer"] as DataTable;
                        grid = gvPlacer.GridView;
                        break;
                    }
                case AisWorkType.StonecropVerge:
                    {
                        resTable = Session["tableStonecropVerge"] as DataTable;
                        grid = gvStonecropVerge.GridView;
                        break;
                    }
                case AisWorkType.Snowplow:
                    {
                        resTable = Session["tableCleaningSnowBanks"] as DataTable;
                        grid = gvCleaningSnowBanks.GridView;
                        break;
                    }
            }
            if (resTable == null)
                return -1;
            using (var svc = new SAVE_DATA_JOURNAL_WORKService { Url = ConfigurationManager.AppSettings["AisServiceUrl"] })
            {
                var userName = ConfigurationManager.AppSettings["AisUserName"].ToString();
                var userPassword = ConfigurationManager.AppSettings["AisUserPassword"].ToString();
                svc.Credentials = new System.Net.NetworkCredential(userName, userPassword);

                var userWorkData = new DATA_JOURNAL_OF_WORKType()
                {
                    DATA_JOURNAL_OF_WORK = new DATA_JOURNAL_OF_WORKTypeDATA_JOURNAL_OF_WORK()
                    {
                        STATUS = "OK"
                    }
                };
                // TDATA has one slot per cached row, and only changed rows fill theirs, so the
                // slots of unchanged rows stay null in the array that is sent.
                userWorkData.DATA_JOURNAL_OF_WORK.TDATA = new OBJ_JOURNAL_OF_WORK_IntType[resTable.Rows.Count];
                if (resTable.Rows.Count > 0)
                {
                    int index = -1;
                    foreach (DataRow row in resTable.Rows)
                    {
                        index++;
                        // The grid's stored WORK_VALUE is compared with the current text box
                        // value; differing numbers mark the row as edited.
                        var clientValue = grid.GetRowValuesByKeyValue(row["ID"], new string[] { "WORK_VALUE" });
                        var clientValue2 = ((ASPxTextBox)grid.FindRowCellTemplateControlByKey(row["ID"], grid.Columns["VALUE"] as GridViewDataColumn, "tbValue")).Value;
                        if (!Convert.ToDouble(clientValue2).Equals(Convert.ToDouble(clientValue)))
                        {
                            // The record carries the edited value along with the row's own codes,
                            // date and balance; BEG_DT is the date without a time.
                            userWorkData.DATA_JOURNAL_OF_WORK.TDATA[index] = new OBJ_JOURNAL_OF_WORK_IntType()
                            {
                                BEG_DT = Convert.ToDateTime(row["DATE"]).Date.ToString("yyyy-MM-dd"),
                                AREAS_CODE = row["CODE"].ToString(),
                                ELEMENT_AREAS = row["ELEMENT_TYPE"].ToString(),
                                TYPE_OF_VEHICLE = row["VEHICLE_TYPE"].ToString(),
                                NAME_OF_WORK = row["WORK_TYPE"].ToString(),
                                VALUE_OF_WORK = Convert.ToDouble(clientValue2),
                                BALANCE_VALUE_OF_WORK = Convert.ToDouble(row["WORK_BALANCE"])
                            };
                        }
                    }

                    // changed becomes 1 once any slot is filled; when every slot is null, nothing
                    // is sent and -1 is returned.
                    int changed = -1;
                    foreach (var data in userWorkData.DATA_JOURNAL_OF_WORK.TDATA)
                    {
                        if (data != null)
                            changed = 1;
                    }
                    if (userWorkData.DATA_JOURNAL_OF_WORK.TDATA.Length > 0 && changed != -1)
                    {
                        return svc.SAVE_DATA_JOURNAL_WORK(userWorkData);
                    }
                    else return changed;
                }
                // An empty cached table sends nothing.
                return -1;
            }
        }
    }
}
