/*
 * User control that shows one kind of AIS work result in a grid bound to a DataTable held in
 * session under a key chosen by AisWorkType. SetTabContent fills two status labels from session
 * values and binds the table. On callbacks Page_Load rebinds from session according to a numeric
 * pageIndex. In edit mode each row has a combo box of works read from ComparisonWorkForAis.xml;
 * choosing one writes the work's ID, name, unit and value back into the session table and rebinds
 * the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxGridView;
using System.Xml.Linq;
using DevExpress.Web.ASPxEditors;
using Tallaza.ArmSADIS.Core;
using System.Data;
using System.Web.UI;
using System.Drawing;
using ArmSADIS.ModuleOper;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.DataModels;

namespace ArmSADIS.UserControls
{
    public partial class AisWorkGrid : System.Web.UI.UserControl
    {
        public ASPxGridView GridView
        {
            get
            {
                return grid;
            }
        }

        /// <summary>
        /// Selects the session table, the XML entries and which columns are visible.
        /// </summary>
        public AisWorkType AisWorkType { get; set; }

        public bool ShowHeader { get; set; }

        /// <summary>
        /// When true the control is in edit mode: the select checkboxes are hidden and, for Placer,
        /// the work combo column is shown.
        /// </summary>
        public bool IsRedact { get; set; }

        #region TabContent
        public void SetTabContent()
        {
            object res = Session["AisResultStatus"];
            // Any status object is shown through its ToString; only the exact text OK turns the
            // label green, anything else, including no status, turns it red.
            lbAisStatus.Text = res != null ? res.ToString() : null;
            lbAisStatus.ForeColor = lbAisStatus.Text == "OK" ? Color.Green : Color.Red;

            // An absent AisResultList counts as an empty result list.
            var dat = Session["AisResultList"] != null ? Session["AisResultList"] as OBJ_JOURNAL_OF_WORK_IntType[] : new OBJ_JOURNAL_OF_WORK_IntType[0];
            // Results present give OK; no results with status OK give a message that this work
            // type has no results; no results otherwise give null, leaving the label empty and
            // red.
            string aisResultMessage = dat.Count() == 0 ? lbAisStatus.Text == "OK" ? "Отсутствуют результаты для данного вида работ" : null : "OK";
            lbAisResultStatus.Text = aisResultMessage;
            lbAisResultStatus.ForeColor = lbAisResultStatus.Text == "OK" ? Color.Green : Color.Red;

            // An AisWorkType outside the four mapped cases yields an empty session key.
            var ds = (Session[GetTableName(AisWorkType)] as DataTable);
            grid.DataSource = ds;
            grid.DataBind();
        }
        #endregion

        #region Работы Прирельсовый склад
        public XDocument WorkXml
        {
            get
            {
                // The file is loaded from disk each time the property is read.
                return XDocument.Load(Page.Server.MapPath(@"~/Offline/ComparisonWorkForAis.xml"));
            }
        }

        protected void cbWorksSelectedIndexChanged(object sender, EventArgs e)
        {
            var editor = sender as ASPxComboBox;
            var container = editor.NamingContainer as GridViewDataItemTemplateContainer;
            SetNewValues(editor, container);
        }

        protected void cbWorksOnInit(object sender, EventArgs e)
        {
            // Runs for each row's combo box: fills the list for the current work type, then
            // preselects the row's stored C_WORK.
            var editor = sender as ASPxComboBox;
            var container = editor.NamingContainer as GridViewDataItemTemplateContainer;
            var oldValue = grid.GetRowValues(container.VisibleIndex, "C_WORK");
            var oldWorkType = grid.GetRowValues(container.VisibleIndex, "WORK_TYPE");
            var oldElementType = grid.GetRowValues(container.VisibleIndex, "ELEMENT_TYPE");
            CreatePlacerWorkList(ref editor, AisWorkType);
            // DBNull means no work is chosen yet for the row, so the combo box stays unselected.
            if (!(oldValue is DBNull))
                editor.Value = oldValue;
        }

        private void CreatePlacerWorkList(ref ASPxComboBox cb, AisWorkType aisWorkType)
        {
            cb.Items.Clear();
            // Matches XML work elements whose aisWorkType attribute equals the enum name.
            var aisWorkTypeWorks = WorkXml.Descendants("work").Where(x => x.Attribute("aisWorkType").Value == aisWorkType.ToString());
            if (aisWorkTypeWorks.Count() != 0)
            {
                // Keeps the first element for each workId, so a work listed for several element
                // types appears once; two entries with workId 5 give one item.
                var elements = new List<XElement>();
                foreach (var el in aisWorkTypeWorks)
                    if (elements.FirstOrDefault(x => x.Attribute("workId").Value == el.Attribute("workId").Value) == null)
                        elements.Add(el);
                // Item text comes from workName and item value from the workId attribute string.
                foreach (var el in elements)
                    cb.Items.Add(new ListEditItem
                    {
                        Text = el.Attribute("workName").Value,
                        Value = el.Attribute("workId").Value
                    });
            }
        }

        private void SetNewValues(ASPxComboBox cb, GridViewDataItemTemplateContainer container)
        {
            object workId = cb.Value;
            // The unit comes from the nUnit attribute of the XML entry matched for this row's
            // element type and chosen work.
            string workName = cb.SelectedItem.Text;
            string elementType = grid.GetRowValues(container.VisibleIndex, "ELEMENT_TYPE").ToString();
            string vehicleType = grid.GetRowValues(container.VisibleIndex, "VEHICLE_TYPE").ToString();
            var xelement = GetWorkXmlElement(elementType, workId.ToString());
            var w_unit = xelement.Attribute("nUnit").Value;
            // The ID value is the key passed to Rows.Find, so the session table needs a primary
            // key on that column.
            int keyValue = Convert.ToInt32(grid.GetRowValues(container.VisibleIndex, "ID"));
            var dt = Session[GetTableName(AisWorkType)] as DataTable;
            var row = dt.Rows.Find(keyValue);
            row["C_WORK"] = workId;
            row["N_WORK"] = workName;
            row["N_UNIT"] = w_unit;
            var value = Convert.ToDouble(grid.GetRowValues(container.VisibleIndex, "WORK_VALUE"));
            // The row's tbValue box wins when it has a value; otherwise WORK_VALUE is used, so an
            // empty box and WORK_VALUE 12.5 give VALUE 12.5.
            var tbValue = (grid.FindRowCellTemplateControlByKey(container.KeyValue, grid.Columns["VALUE"] as GridViewDataColumn, "tbValue") as ASPxTextBox).Value;
            row["VALUE"] = tbValue == null ? value : Convert.ToDouble(tbValue.ToString());
            // The changed table goes back under the same key and is rebound so the grid shows the
            // new work, unit and value.
            Session[GetTableName(AisWorkType)] = dt;
            grid.DataSource = dt;
            grid.DataBind();
        }

        private XElement GetWorkXmlElement(string elementType, string workId = null)
        {
            XElement xele = null;
            // Cleaning matches on aisWorkType and aisElementType, Placer on aisWorkType and
            // workId; Stonecrop and SnowBank return null.
            switch (AisWorkType)
            {
                case AisWorkType.Cleaning:
                    xele = WorkXml.Descendants("work").FirstOrDefault(x =>
                        x.Attribute("aisWorkType").Value == AisWorkType.ToString() &&
                        x.Attribute("aisElementType").Value == elementType.ToString());
                    break;
                case AisWorkType.Placer:
                    xele = WorkXml.Descendants("work").FirstOrDefault(x =>
                        x.Attribute("aisWorkType").Value == AisWorkType.ToString() &&
                        x.Attribute("workId").Value == workId);
                    break;
                case AisWorkType.Stonecrop:
                case AisWorkType.SnowBank:
                    break;
            }
            return xele;
        }

        /// <summary>
        /// The same session keys are read directly by Page_Load on callbacks.
        /// </summary>
        private static string GetTableName(AisWorkType aisWorkType)
        {
            string tableName = string.Empty;
            switch (aisWorkType)
            {
                case AisWorkType.Cleaning:
                    tableName = "tableCleaning";
                    break;
                case AisWorkType.Placer:
                    tableName = "tablePlacer";
                    break;

                case AisWorkType.Stonecrop:
                    tableName = "tableStonecropVerge";
                    break;

                case AisWorkType.SnowBank:
                    tableName = "tableCleaningSnowBanks";
                    break;
            }
            return tableName;
        }
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // pageIndex picks the table rebound on a callback: 1 tablePlacer, 2 tableCleaning, 3
            // tableStonecropVerge, 4 tableCleaningSnowBanks, 6 tableAll; an absent value gives 0
            // and binds nothing.
            var index = Convert.ToInt32(Session["pageIndex"]);
            // In edit mode Cleaning, SnowBank and Stonecrop show NAME and hide the work combo
            // column, while Placer shows the combo column instead of NAME; outside edit mode NAME
            // shows and the combo column is hidden.
            bool forHideElementColumn = AisWorkType == AisWorkType.Cleaning || AisWorkType == AisWorkType.SnowBank
                || AisWorkType == AisWorkType.Stonecrop;
            grid.Columns["C_WORK_COL"].Visible = IsRedact && !forHideElementColumn;
            grid.Columns["NAME"].Visible = IsRedact ? forHideElementColumn : true;
            (grid.Columns["cmdCol"] as GridViewCommandColumn).ShowSelectCheckbox = !IsRedact;
            // On requests that are not callbacks Page_Load binds nothing.
            if (Page.IsCallback)
            {
                if (Session["tablePlacer"] != null && (byte)index == 1)
                {
                    grid.DataSource = Session["tablePlacer"] as DataTable;
                    grid.DataBind();
                }
                if (Session["tableCleaning"] != null && (byte)index == 2)
                {
                    grid.DataSource = Session["tableCleaning"] as DataTable;
                    grid.DataBind();
                }
                if (Session["tableStonecropVerge"] != null && (byte)index == 3)
                {
                    grid.DataSource = Session["tableStonecropVerge"] as DataTable;
                    grid.DataBind();
                }
                if (Session["tableCleaningSnowBanks"] != null && (byte)index == 4)
                {
                    grid.DataSource = Session["tableCleaningSnowBanks"] as DataTable;
                    grid.DataBind();
                }
                if (Session["tableAll"] != null && (byte)index == 6)
                {
                    var ds = Session["tableAll"] as DataTable;
                    grid.DataSource = ds;
                    grid.DataBind();
                }
            }
        }
    }
}
