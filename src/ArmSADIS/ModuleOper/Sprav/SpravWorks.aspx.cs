/*
 * Runs a DevExpress grid page for the list of works (S_WORK rows), where each work carries four
 * resource cost groups: materials, mechanisms, machinists and workers. Each group holds detail
 * rows and a base and current total. State lives in Session: the shared WorkResourceCosts
 * collection, the edited work id, the focused group id and a separate edit copy of that group.
 * Starting to edit a work loads its groups from the database. Editing a group happens on the edit
 * copy, through the gridDetail data-source methods, and is assigned back when the group row is
 * updated. Updating the work then writes the group totals into the work row and synchronises the
 * detail tables.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using ArmSADIS.ModuleOper.Reports;
using static ArmSADIS.Classes.CheckWorkManager;

using System.ComponentModel;
using ArmSADIS.DataModels;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxPopupControl;
using DevExpress.Web.Data;
using DevExpress.Data;
using System.Data.Objects;
using Tallaza.Core;

namespace ArmWeb.ModuleOper.Sprav
{
    public partial class SpravWorks : System.Web.UI.Page
    {
        private const String extention_xlsx = "xlsx";

        /// <summary>
        /// Returns the collection stored under "WorkResourceCosts", which Page_Load puts there on
        /// the first request. Every Load, Save and Get method reads through it, and the `as` cast
        /// yields null when the key is empty.
        /// </summary>
        private WorkResourceCosts CurrentWorkResourceCosts()
        {
            return (Session["WorkResourceCosts"] as WorkResourceCosts);
        }

        /// <summary>
        /// Finds the group whose Id equals the "SparvWorkCostId" value set by
        /// gridCost_CustomButtonCallback, using a linear search that stops at the first match. It
        /// returns null when no group matches. A cleared (null) session value converts to 0, so the
        /// search then looks for Id 0.
        /// </summary>
        private WorkResourceCost GetCurrentCost()
        {
            int CostId = Convert.ToInt32(Session["SparvWorkCostId"]);
            List<WorkResourceCost> costs = CurrentWorkResourceCosts().Items;

            WorkResourceCost cost = null;
            foreach (WorkResourceCost item in costs)
            {
                if (item.Id == CostId)
                {
                    cost = item;
                    break;
                }
            }

            return cost;
        }

        /// <summary>
        /// The edit copy of one group, made in gridCost_CustomButtonCallback. The detail
        /// data-source methods change only this copy until UpdateWorkResourceCost assigns it back
        /// to the shared group.
        /// </summary>
        private WorkResourceCost GetEditCost()
        {
            return (Session["SpravWorkEditCost"] as WorkResourceCost);
        }

        /// <summary>
        /// Returns the first detail in the edit copy with the given Id, or null if none has it. New
        /// details get their Id from GetNewId in InsertWorkResourceDetail.
        /// </summary>
        private WorkResourceDetail GetEditDetail(int id)
        {
            var details = GetEditCost().Items;

            foreach (WorkResourceDetail detail in details)
            {
                if (detail.Id == id)
                {
                    return detail;
                }
            }

            return null;
        }

        /// <summary>
        /// Appends one detail per database row to cost.Items, and the caller clears the list first.
        /// A failed query is passed to ExceptionHandler with the error-page action. The direct
        /// casts need non-null columns of exactly int, double and string, or they throw
        /// InvalidCastException. Only materials carry a unit name.
        /// </summary>
        private void LoadMaterials(int workId, WorkResourceCost cost)
        {
            DataTable values;
            ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.Get_WorkResMaterials(workId, out values), ExceptionAction.eaErrorPage);

            WorkResourceDetail detail;
            foreach (DataRow row in values.Rows)
            {
                detail = new WorkResourceDetail(
                    (int)row["C_WORK_RES_MATERIAL"],
                    (int)row["C_RES_MATERIAL"],
                    (double)row["VALUE"],
                    (double)row["COST_BASE"],
                    (double)row["COST_CALC"],
                    (String)row["CODE"],
                    (String)row["N_RES_MATERIAL"],
                    (String)row["N_UNIT"]);
                cost.Items.Add(detail);
            }

            // Fills the material reference list only when it is still empty, so a filled list is
            // not read again. SetResMaterial appends without clearing, so this check is what keeps
            // entries from being duplicated.
            var spravMaterials = CurrentWorkResourceCosts().Sprav(WorkResourceKind.Material).SpravValues;
            if (spravMaterials.Count > 0) return;
            SetResMaterial(CurrentWorkResourceCosts());
        }

        /// <summary>
        /// Same pattern as LoadMaterials for mechanism rows; the unit is passed as an empty string.
        /// </summary>
        private void LoadMechanizms(int workId, WorkResourceCost cost)
        {
            DataTable values;
            ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.Get_WorkResMechanizms(workId, out values), ExceptionAction.eaErrorPage);

            WorkResourceDetail detail;
            foreach (DataRow row in values.Rows)
            {
                detail = new WorkResourceDetail(
                    (int)row["C_WORK_RES_MECHANISM"],
                    (int)row["C_RES_MECHANISM"],
                    (double)row["VALUE"],
                    (double)row["COST_BASE"],
                    (double)row["COST_CALC"],
                    (String)row["CODE"],
                    (String)row["N_RES_MECHANISM"],
                    "");
                cost.Items.Add(detail);
            }

            // Reads the mechanism reference list from the database only when it has no entries
            // yet.
            var spravMechanizms = CurrentWorkResourceCosts().Sprav(WorkResourceKind.Mechanizm).SpravValues;
            if (spravMechanizms.Count > 0) return;
            SetResMechanism(CurrentWorkResourceCosts());
        }

        /// <summary>
        /// Same pattern as LoadMaterials for machinist rows, with an empty unit.
        /// </summary>
        private void LoadMachinists(int workId, WorkResourceCost cost)
        {
            DataTable values;
            ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.Get_WorkResMachinists(workId, out values), ExceptionAction.eaErrorPage);

            WorkResourceDetail detail;
            foreach (DataRow row in values.Rows)
            {
                detail = new WorkResourceDetail(
                    (int)row["C_WORK_RES_MACHINIST"],
                    (int)row["C_RES_MACHINIST"],
                    (double)row["VALUE"],
                    (double)row["COST_BASE"],
                    (double)row["COST_CALC"],
                    (String)row["CODE"],
                    (String)row["N_RES_MACHINIST"],
                    "");
                cost.Items.Add(detail);
            }

            // Reads the machinist reference list only when it is empty.
            var spravMachinists = CurrentWorkResourceCosts().Sprav(WorkResourceKind.Machinist).SpravValues;
            if (spravMachinists.Count > 0) return;
            SetResMachinist(CurrentWorkResourceCosts());
        }

        /// <summary>
        /// Same pattern as LoadMaterials for worker rows, with an empty unit.
        /// </summary>
        private void LoadWorkers(int workId, WorkResourceCost cost)
        {
            DataTable values;
            ExceptionHandler.CheckIfErrorDB(QueriesSpravSql.Get_WorkResWorkers(workId, out values), ExceptionAction.eaErrorPage);

            WorkResourceDetail detail;
            foreach (DataRow row in values.Rows)
            {
                detail = new WorkResourceDetail(
                    (int)row["C_WORK_RES_WORKER"],
                    (int)row["C_RES_WORKER"],
                    (double)row["VALUE"],
                    (double)row["COST_BASE"],
                    (double)row["COST_CALC"],
                    (String)row["CODE"],
                    (String)row["N_RES_WORKER"],
                    "");
                cost.Items.Add(detail);
            }

            // Reads the worker reference list only when it is empty.
            var spravWorkers = CurrentWorkResourceCosts().Sprav(WorkResourceKind.Worker).SpravValues;
            if (spravWorkers.Count > 0) return;
            SetResWorker(CurrentWorkResourceCosts());
        }

        /// <summary>
        /// Rebuilds every group in the shared collection for one work. It reads the S_WORK row,
        /// sets each group's base and current totals from that row's columns, and reloads its
        /// detail rows. The kind-to-column mapping is the same one GetWorkValues uses when writing
        /// back: Material to COST_MATERIAL, Mechanizm to COST_EXPL, Machinist to SALARY_MACHINE,
        /// and Worker to GENERAL_SALARY, each with a _NOW twin.
        /// </summary>
        private void LoadResources(int workId)
        {
            using (ArmActiveEntities ctx = new ArmActiveEntities())
            {
                List<WorkResourceCost> costs = CurrentWorkResourceCosts().Items;
                var segs = (from seg in ctx.S_WORK where seg.C_WORK == workId select seg);
                S_WORK work = null;
                // Keeps the last row the query returns; if none match, work stays null.
                foreach (var seg in segs)
                {
                    work = seg;
                }

                foreach (WorkResourceCost cost in costs)
                {
                    // Both resets run before reloading, so details from a previously edited work
                    // do not stay in the shared groups.
                    cost.Clear();
                    cost.Items.Clear();
                    switch (cost.Kind)
                    {
                        // Groups of kind None keep no totals and no details.
                        case WorkResourceKind.None:
                            break;
                        case WorkResourceKind.Material:
                            cost.Cost = Convert.ToDouble(work.COST_MATERIAL);
                            cost.CostNow = Convert.ToDouble(work.COST_MATERIAL_NOW);
                            LoadMaterials(workId, cost);
                            break;
                        case WorkResourceKind.Mechanizm:
                            cost.Cost = Convert.ToDouble(work.COST_EXPL);
                            cost.CostNow = Convert.ToDouble(work.COST_EXPL_NOW);
                            LoadMechanizms(workId, cost);
                            break;
                        case WorkResourceKind.Machinist:
                            cost.Cost = Convert.ToDouble(work.SALARY_MACHINE);
                            cost.CostNow = Convert.ToDouble(work.SALARY_MACHINE_NOW);
                            LoadMachinists(workId, cost);
                            break;
                        case WorkResourceKind.Worker:
                            cost.Cost = Convert.ToDouble(work.GENERAL_SALARY);
                            cost.CostNow = Convert.ToDouble(work.GENERAL_SALARY_NOW);
                            LoadWorkers(workId, cost);
                            break;
                        // A kind outside the five handled values throws instead of being skipped.
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
        }

        /// <summary>
        /// Synchronises S_WORK_RES_MATERIAL for one work with cost.Items in a single context, with
        /// one SaveChanges at the end. Details flagged isInserting become new rows, and those
        /// flagged isUpdating overwrite the row with the same key. Database rows whose key matches
        /// no detail Id are deleted, and unflagged details are left as they are. Example: the
        /// database holds keys 10, 11 and 12, and the details are 10 (updating), 12 (unflagged) and
        /// one new item. The save updates 10, deletes 11, leaves 12 alone and inserts one row.
        /// </summary>
        private void SaveMaterials(int workId, WorkResourceCost cost)
        {
            using (var ctx = new ArmActiveEntities())
            {
                S_WORK_RES_MATERIAL seg;
                foreach (var detail in cost.Items)
                {
                    // isInserting is tested first, so a detail with both flags set is only
                    // inserted.
                    if (detail.isInserting)
                    {
                        seg = new S_WORK_RES_MATERIAL();
                        seg.C_WORK = workId;
                        seg.C_RES_MATERIAL = detail.ResourceId;
                        seg.VALUE = detail.Value;
                        ctx.AddToS_WORK_RES_MATERIAL(seg);
                    }
                    else
                        if (detail.isUpdating)
                        {
                            // Looks the row up by its key; if no row has that key, nothing is
                            // updated.
                            var segs = (from item in ctx.S_WORK_RES_MATERIAL where item.C_WORK_RES_MATERIAL == detail.Id select item);
                            foreach (var item in segs)
                            {
                                seg = item;
                                seg.C_RES_MATERIAL = detail.ResourceId;
                                seg.VALUE = detail.Value;
                            }
                        }
                }

                // Deletion pass: any stored row of this work whose key is absent from cost.Items
                // was removed in the detail grid (DeleteWorkResourceDetail) and is deleted here.
                var total = (from s in ctx.S_WORK_RES_MATERIAL where s.C_WORK == workId select s);
                foreach (var item in total)
                {
                    seg = item;
                    bool ok = false;
                    foreach (var detail in cost.Items)
                    {
                        if (seg.C_WORK_RES_MATERIAL == detail.Id)
                        {
                            ok = true;
                            break;
                        }
                    }
                    if (!ok)
                    {
                        ctx.DeleteObject(seg);
                    }
                }

                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// Same insert, update and delete synchronisation as SaveMaterials, applied to
        /// S_WORK_RES_MECHANISM.
        /// </summary>
        private void SaveMechanizms(int workId, WorkResourceCost cost)
        {
            using (var ctx = new ArmActiveEntities())
            {
                S_WORK_RES_MECHANISM seg;
                foreach (var detail in cost.Items)
                {
                    if (detail.isInserting)
                    {
                        seg = new S_WORK_RES_MECHANISM();
                        seg.C_WORK = workId;
                        seg.C_RES_MECHANISM = detail.ResourceId;
                        seg.VALUE = detail.Value;
                        ctx.AddToS_WORK_RES_MECHANISM(seg);
                    }
                    else
                        if (detail.isUpdating)
                        {
                            var segs = (from item in ctx.S_WORK_RES_MECHANISM where item.C_WORK_RES_MECHANISM == detail.Id select item);
                            foreach (var item in segs)
                            {
                                seg = item;
                                seg.C_RES_MECHANISM = detail.ResourceId;
                                seg.VALUE = detail.Value;
                            }
                        }
                }

                // Deletes mechanism rows of this work whose key is no longer among the detail Ids.
                var total = (from s in ctx.S_WORK_RES_MECHANISM where s.C_WORK == workId select s);
                foreach (var item in total)
                {
                    seg = item;
                    bool ok = false;
                    foreach (var detail in cost.Items)
                    {
                        if (seg.C_WORK_RES_MECHANISM == detail.Id)
                        {
                            ok = true;
                            break;
                        }
                    }
                    if (!ok)
                    {
                        ctx.DeleteObject(seg);
                    }
                }

                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// Same synchronisation as SaveMaterials, applied to S_WORK_RES_MACHINIST.
        /// </summary>
        private void SaveMachinists(int workId, WorkResourceCost cost)
        {
            using (var ctx = new ArmActiveEntities())
            {
                S_WORK_RES_MACHINIST seg;
                foreach (var detail in cost.Items)
                {
                    if (detail.isInserting)
                    {
                        seg = new S_WORK_RES_MACHINIST();
                        seg.C_WORK = workId;
                        seg.C_RES_MACHINIST = detail.ResourceId;
                        seg.VALUE = detail.Value;
                        ctx.AddToS_WORK_RES_MACHINIST(seg);
                    }
                    else
                        if (detail.isUpdating)
                        {
                            var segs = (from item in ctx.S_WORK_RES_MACHINIST where item.C_WORK_RES_MACHINIST == detail.Id select item);
                            foreach (var item in segs)
                            {
                                seg = item;
                                seg.C_RES_MACHINIST = detail.ResourceId;
                                seg.VALUE = detail.Value;
                            }
                        }
                }

                // Deletes machinist rows of this work whose key is no longer among the detail Ids.
                var total = (from s in ctx.S_WORK_RES_MACHINIST where s.C_WORK == workId select s);
                foreach (var item in total)
                {
                    seg = item;
                    bool ok = false;
                    foreach (var detail in cost.Items)
                    {
                        if (seg.C_WORK_RES_MACHINIST == detail.Id)
                        {
                            ok = true;
                            break;
                        }
                    }
                    if (!ok)
                    {
                        ctx.DeleteObject(seg);
                    }
                }

                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// Same synchronisation as SaveMaterials, applied to S_WORK_RES_WORKER.
        /// </summary>
        private void SaveWorkers(int workId, WorkResourceCost cost)
        {
            using (var ctx = new ArmActiveEntities())
            {
                S_WORK_RES_WORKER seg;
                foreach (var detail in cost.Items)
                {
                    if (detail.isInserting)
                    {
                        seg = new S_WORK_RES_WORKER();
                        seg.C_WORK = workId;
                        seg.C_RES_WORKER = detail.ResourceId;
                        seg.VALUE = detail.Value;
                        ctx.AddToS_WORK_RES_WORKER(seg);
                    }
                    else
                        if (detail.isUpdating)
                        {
                            var segs = (from item in ctx.S_WORK_RES_WORKER where item.C_WORK_RES_WORKER == detail.Id select item);
                            foreach (var item in segs)
                            {
                                seg = item;
                                seg.C_RES_WORKER = detail.ResourceId;
                                seg.VALUE = detail.Value;
                            }
                        }
                }

                // Deletes worker rows of this work whose key is no longer among the detail Ids.
                var total = (from s in ctx.S_WORK_RES_WORKER where s.C_WORK == workId select s);
                foreach (var item in total)
                {
                    seg = item;
                    bool ok = false;
                    foreach (var detail in cost.Items)
                    {
                        if (seg.C_WORK_RES_WORKER == detail.Id)
                        {
                            ok = true;
                            break;
                        }
                    }
                    if (!ok)
                    {
                        ctx.DeleteObject(seg);
                    }
                }

                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// Sends each group of the shared collection to the save method for its kind. Each kind is
        /// written in its own context with its own SaveChanges call, in the order the groups appear
        /// in Items.
        /// </summary>
        private void SaveResources(int workId)
        {
            foreach (var cost in CurrentWorkResourceCosts().Items)
            {
                switch (cost.Kind)
                {
                    case WorkResourceKind.None:
                        break;
                    case WorkResourceKind.Material:
                        SaveMaterials(workId, cost);
                        break;
                    case WorkResourceKind.Mechanizm:
                        SaveMechanizms(workId, cost);
                        break;
                    case WorkResourceKind.Machinist:
                        SaveMachinists(workId, cost);
                        break;
                    case WorkResourceKind.Worker:
                        SaveWorkers(workId, cost);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// This getter and the ones after it read the detail grid's edit-form template controls by
        /// ID. For cbDetailName, Text is the shown resource name and Value is the resource id. A
        /// control that is not found makes the `as` cast null.
        /// </summary>
        private String GetDetailName(ASPxGridView grid)
        {
            var c = grid.FindEditFormTemplateControl("cbDetailName") as ASPxComboBox;
            return c.Text;
        }

        /// <summary>
        /// Convert.ToInt32 gives 0 when the combo has no value selected.
        /// </summary>
        private int GetDetailResourceId(ASPxGridView grid)
        {
            var c = grid.FindEditFormTemplateControl("cbDetailName") as ASPxComboBox;
            return Convert.ToInt32(c.Value);
        }


        private String GetDetailCode(ASPxGridView grid)
        {
            var t = grid.FindEditFormTemplateControl("tbDetailCode") as ASPxTextBox;
            return t.Text;
        }

        private String GetDetailUnit(ASPxGridView grid)
        {
            var t = grid.FindEditFormTemplateControl("tbDetailUnit") as ASPxTextBox;
            return t.Text;
        }

        private String GetDetailValueText(ASPxGridView grid)
        {
            var t = grid.FindEditFormTemplateControl("tbDetailValue") as ASPxTextBox;
            return t.Text;
        }

        private double GetDetailValue(ASPxGridView grid)
        {
            return Convert.ToDouble(GetDetailValueText(grid));
        }

        private String GetDetailCostText(ASPxGridView grid)
        {
            var t = grid.FindEditFormTemplateControl("tbDetailCost") as ASPxTextBox;
            return t.Text;
        }

        /// <summary>
        /// Parses the cost text with the current culture; ComboBoxDetailName_SelectedIndexChanged
        /// fills this text from the reference list.
        /// </summary>
        private double GetDetailCost(ASPxGridView grid)
        {
            return Convert.ToDouble(GetDetailCostText(grid));
        }

        private String GetDetailCostNowText(ASPxGridView grid)
        {
            var c = grid.FindEditFormTemplateControl("tbDetailCostNow") as ASPxTextBox;
            return c.Text;
        }

        private double GetDetailCostNow(ASPxGridView grid)
        {
            return Convert.ToDouble(GetDetailCostNowText(grid));
        }

        /// <summary>
        /// Replaces the grid's new values with the template editor contents, keyed by
        /// WorkResourceDetail property names. The data source builds the detail object passed to
        /// InsertWorkResourceDetail or UpdateWorkResourceDetail from these keys.
        /// </summary>
        private void SetDetailValues(ASPxGridView grid, System.Collections.Specialized.OrderedDictionary newValues)
        {
            newValues["Name"] = GetDetailName(grid);
            newValues["ResourceId"] = GetDetailResourceId(grid);
            newValues["Code"] = GetDetailCode(grid);
            newValues["Value"] = GetDetailValue(grid);
            newValues["Unit"] = GetDetailUnit(grid);
            newValues["Cost"] = GetDetailCost(grid);
            newValues["CostNow"] = GetDetailCostNow(grid);
        }

        /// <summary>
        /// Reads the work name from the work edit form; gridWork_RowValidating rejects an empty
        /// result.
        /// </summary>
        private String GetWorkName()
        {
            var t = gridWork.FindEditFormTemplateControl("tbName") as ASPxTextBox;
            return t.Text;
        }

        /// <summary>
        /// Returns the base total of the first group of the given kind, or 0.0 when no group has
        /// that kind. The value comes from LoadResources or from an assigned-back edit copy.
        /// </summary>
        private double GetWorkCost(WorkResourceKind kind)
        {
            var costs = CurrentWorkResourceCosts().Items;
            foreach (var cost in costs)
            {
                if (cost.Kind == kind)
                {
                    return cost.Cost;
                }
            }

            return 0.0;
        }

        /// <summary>
        /// Same as GetWorkCost, but for the current total.
        /// </summary>
        private double GetWorkCostNow(WorkResourceKind kind)
        {
            var costs = CurrentWorkResourceCosts().Items;
            foreach (var cost in costs)
            {
                if (cost.Kind == kind)
                {
                    return cost.CostNow;
                }
            }

            return 0.0;
        }

        private String GetWorkCode()
        {
            var t = gridWork.FindEditFormTemplateControl("tbCode") as ASPxTextBox;
            return t.Text;
        }

        /// <summary>
        /// An empty spin editor value converts to 0.0.
        /// </summary>
        private double GetWorkPeriod()
        {
            var c = gridWork.FindEditFormTemplateControl("sePeriod") as ASPxSpinEdit;
            return Convert.ToDouble(c.Value);
        }

        /// <summary>
        /// An unselected unit converts to 0.
        /// </summary>
        private int GetWorkUnitId()
        {
            var c = gridWork.FindEditFormTemplateControl("cbUnit") as ASPxComboBox;
            return Convert.ToInt32(c.Value);
        }

        /// <summary>
        /// Select method for the groups grid. It returns the session list itself rather than a new
        /// list.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public List<WorkResourceCost> GetWorkResourceCosts()
        {
            return CurrentWorkResourceCosts().Items;
        }

        /// <summary>
        /// Assigns the edit copy back onto the group focused when editing began (located by
        /// "SparvWorkCostId"). That puts the detail changes and the totals from
        /// gridCost_RowUpdating into the shared collection that SaveResources writes.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public void UpdateWorkResourceCost(WorkResourceCost cost)
        {
            var curCost = GetCurrentCost();
            var editCost = GetEditCost();
            curCost.Assign(editCost);
        }

        /// <summary>
        /// Select method for the detail grid, which reads the edit copy rather than the shared
        /// group.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public List<WorkResourceDetail> GetWorkResourceDetails()
        {
            return GetEditCost().Items;
        }

        /// <summary>
        /// Overwrites the stored detail with the grid's values. It then sets isUpdating so that the
        /// matching Save method issues an update for this row.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public void UpdateWorkResourceDetail(WorkResourceDetail detail)
        {
            var oldDetail = GetEditDetail(detail.Id);
            oldDetail.Assign(detail);
            oldDetail.isUpdating = true;

        }

        /// <summary>
        /// Adds a new detail to the edit copy. The Id from GetNewId is set after Assign, so it
        /// replaces whatever Id the grid supplied. The isInserting flag makes the Save method
        /// create a row for it.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Insert)]
        public void InsertWorkResourceDetail(WorkResourceDetail detail)
        {
            var cost = GetEditCost();

            var newDetail = new WorkResourceDetail();
            newDetail.Assign(detail);
            newDetail.Id = cost.GetNewId();
            newDetail.isInserting = true;
            cost.Items.Add(newDetail);
        }

        /// <summary>
        /// Removes the detail only from the edit copy; the database row is deleted later by the
        /// Save method's deletion pass.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Delete)]
        public void DeleteWorkResourceDetail(WorkResourceDetail detail)
        {
            var cost = GetEditCost();

            cost.Delete(detail.Id);
        }

        /// <summary>
        /// Select method for the detail name combo. It lists the reference values for the kind of
        /// the group being edited.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public List<WorkResourceSpravValue> GetWorkResourceSpravValues()
        {
            var cost = GetEditCost();
            return CurrentWorkResourceCosts().Sprav(cost.Kind).SpravValues;
        }

        /// <summary>
        /// Runs only on the first request: sets global table index 3 and wraps gridWork through
        /// WrapManager.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SessionManager.SetGlobalTableIndex(this.Page, 3);
                WrapManager.wrapGridView(this.Page, this.gridWork);
            }
        }

        /// <summary>
        /// Wraps the WorksDS data source and registers the delete dialog on every request,
        /// postbacks included.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //поддержка виртуализации отображения данных
            EventManager.wrapDataSource(this.Page, WorksDS);

            // динамические элементы вывода информации
            DialogManager.LoadDeleteHandler(this, this.phTallaza, gridWork);

            // On the first request this refreshes connection strings and builds the shared
            // collection. The reference lists are filled before the session check.
            if (!IsPostBack)
            {
                GeneratorDbControls.UpdateConnectionStrings(Request);

                var workRes = new WorkResourceCosts();
                SetResWorker(workRes);
                SetResMaterial(workRes);
                SetResMechanism(workRes);
                SetResMachinist(workRes);
                // An existing session collection is kept, so the one just built is stored only
                // when the key is empty.
                if (Session["WorkResourceCosts"] == null) Session["WorkResourceCosts"] = workRes;
            }

            // Binds the page-size control to gridWork on every request.
            PageSizer1.GridView = this.gridWork;
        }

        /// <summary>
        /// Appends every S_RES_WORKER row, ordered by name, to the worker reference list. The unit
        /// is empty with unit id -1, and null costs become 0.0. It does not clear the list first.
        /// </summary>
        private static void SetResWorker(WorkResourceCosts data)
        {
            using (var ctx = new ArmActiveEntities())
            {
                var query = from seg in ctx.S_RES_WORKER
                            orderby seg.N_RES_WORKER
                            select seg;
                foreach (var item in query)
                {
                    data.Sprav(WorkResourceKind.Worker).SpravValues.Add(
                        new WorkResourceSpravValue(item.C_RES_WORKER, item.CODE, item.N_RES_WORKER, "", -1,
                            Convert.ToDouble(item.COST_BASE),
                            Convert.ToDouble(item.COST_CALC)));
                }
            }
        }

        /// <summary>
        /// Appends materials with their unit name and id. The inner join leaves out any material
        /// whose C_UNIT matches no S_UNIT row.
        /// </summary>
        private static void SetResMaterial(WorkResourceCosts data)
        {
            using (var ctx = new ArmActiveEntities())
            {

                var query = from seg in ctx.S_RES_MATERIAL
                            join unit in ctx.S_UNIT
                                on seg.C_UNIT equals unit.C_UNIT
                            orderby seg.N_RES_MATERIAL
                            select new { seg, unit };

                foreach (var item in query)
                {
                    data.Sprav(WorkResourceKind.Material).SpravValues.Add(
                        new WorkResourceSpravValue(item.seg.C_RES_MATERIAL, item.seg.CODE, item.seg.N_RES_MATERIAL, item.unit.N_UNIT, item.unit.C_UNIT, Convert.ToDouble(item.seg.COST_BASE),
                            Convert.ToDouble(item.seg.COST_CALC)));
                }
            }
        }

        /// <summary>
        /// Appends every S_RES_MECHANISM row, ordered by name, with an empty unit and unit id -1.
        /// </summary>
        private static void SetResMechanism(WorkResourceCosts data)
        {
            using (var ctx = new ArmActiveEntities())
            {
                var query = from seg in ctx.S_RES_MECHANISM
                            orderby seg.N_RES_MECHANISM
                            select seg;
                foreach (var item in query)
                {
                    data.Sprav(WorkResourceKind.Mechanizm).SpravValues.Add(
                        new WorkResourceSpravValue(item.C_RES_MECHANISM, item.CODE, item.N_RES_MECHANISM, "", -1,
                            Convert.ToDouble(item.COST_BASE),
                            Convert.ToDouble(item.COST_CALC)));
                }
            }
        }

        /// <summary>
        /// Appends every S_RES_MACHINIST row, ordered by name, with an empty unit and unit id -1.
        /// </summary>
        private static void SetResMachinist(WorkResourceCosts data)
        {
            using (var ctx = new ArmActiveEntities())
            {
                var query = from seg in ctx.S_RES_MACHINIST
                            orderby seg.N_RES_MACHINIST
                            select seg;
                foreach (var item in query)
                {
                    data.Sprav(WorkResourceKind.Machinist).SpravValues.Add(
                        new WorkResourceSpravValue(item.C_RES_MACHINIST, item.CODE, item.N_RES_MACHINIST, "", -1,
                            Convert.ToDouble(item.COST_BASE),
                            Convert.ToDouble(item.COST_CALC)));
                }
            }
        }

        /// <summary>
        /// Код по кнопке экспорта в Excel
        /// </summary>
        protected void Button_ExportToXLS_Click(object sender, EventArgs e)
        {
            // Writes the works report of type ReportTypesOper.Works to the response through
            // TableReports.
            TableReports.ExportToXls(Response, Server, ReportTypesOper.Works, 0);
        }

        protected void CheckBox_ShowFilter_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills the work row's new values from the edit form and from the four group totals in the
        /// shared collection, using S_WORK column names. The totals therefore reflect group edits
        /// made on this page, not the grid row.
        /// </summary>
        private void GetWorkValues(System.Collections.Specialized.OrderedDictionary NewValues)
        {
            NewValues["N_WORK"] = GetWorkName();
            NewValues["CODE"] = GetWorkCode();
            NewValues["C_UNIT"] = GetWorkUnitId();
            NewValues["PERIOD_REPEAT"] = GetWorkPeriod();
            NewValues["CODE"] = GetWorkCode();

            NewValues["COST_MATERIAL"] = GetWorkCost(WorkResourceKind.Material);
            NewValues["COST_MATERIAL_NOW"] = GetWorkCostNow(WorkResourceKind.Material);

            NewValues["COST_EXPL"] = GetWorkCost(WorkResourceKind.Mechanizm);
            NewValues["COST_EXPL_NOW"] = GetWorkCostNow(WorkResourceKind.Mechanizm);

            NewValues["SALARY_MACHINE"] = GetWorkCost(WorkResourceKind.Machinist);
            NewValues["SALARY_MACHINE_NOW"] = GetWorkCostNow(WorkResourceKind.Machinist);

            NewValues["GENERAL_SALARY"] = GetWorkCost(WorkResourceKind.Worker);
            NewValues["GENERAL_SALARY_NOW"] = GetWorkCostNow(WorkResourceKind.Worker);
        }

        /// <summary>
        /// Saves the detail tables for the work stored in "SpravWorkId" by
        /// gridWork_StartRowEditing. The work row itself is written by the data source after this
        /// handler returns.
        /// </summary>
        protected void gridWork_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            GetWorkValues(e.NewValues);

            int workId = Convert.ToInt32(Session["SpravWorkId"]);
            // Материалы, Механизмы, Людей,  Работников

            SaveResources(workId);
        }

        /// <summary>
        /// Takes the totals from the collection cleared by gridWork_InitNewRow and sets KIND to 0
        /// for every new work.
        /// </summary>
        protected void gridWork_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            GetWorkValues(e.NewValues);
            e.NewValues["KIND"] = 0;
        }

        /// <summary>
        /// Remembers which work is being edited and reloads its four groups, so the nested grids
        /// show that work's data.
        /// </summary>
        protected void gridWork_StartRowEditing(object sender, DevExpress.Web.Data.ASPxStartRowEditingEventArgs e)
        {
            int WorkId = Convert.ToInt32(e.EditingKeyValue);
            Session["SpravWorkId"] = WorkId;

            // Материалы, Механизмы, Людей,  Работников
            LoadResources(WorkId);
        }

        /// <summary>
        /// Resets the shared groups so that a new work does not start with the values of the last
        /// edited one.
        /// </summary>
        protected void gridWork_InitNewRow(object sender, DevExpress.Web.Data.ASPxDataInitNewRowEventArgs e)
        {
            CurrentWorkResourceCosts().ClearValues();
        }

        /// <summary>
        /// A row error stops the update or insert when the name is empty.
        /// </summary>
        protected void gridWork_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
        {
            if (GetWorkName() == String.Empty)
                e.RowError = "Необходимо ввести наименование!";
        }

        /// <summary>
        /// Handles the custom button in the groups grid. It records the focused group's Id, or null
        /// when no row is focused (FocusedRowIndex -1). It then stores a new copy of that group as
        /// the edit copy and opens its edit form.
        /// </summary>
        protected void gridCost_CustomButtonCallback(object sender, ASPxGridViewCustomButtonCallbackEventArgs e)
        {
            ASPxGridView gridCost = gridWork.FindEditFormTemplateControl("gridCost") as DevExpress.Web.ASPxGridView.ASPxGridView;
            if (gridCost.FocusedRowIndex == -1)
                Session["SparvWorkCostId"] = null; // FocusedRowIndex = -1 значит отсутствует строка фокуса
            else
                Session["SparvWorkCostId"] = gridCost.GetRowValues(gridCost.FocusedRowIndex, new String[] { "Id" });

            // With a null id GetCurrentCost searches for Id 0, and the result is passed straight
            // to Assign.
            var curCost = GetCurrentCost();
            var editCost = new WorkResourceCost();
            editCost.Assign(curCost);
            Session["SpravWorkEditCost"] = editCost; 

            gridCost.StartEdit(gridCost.FocusedRowIndex);
        }

        /// <summary>
        /// Lets the edit copy recompute its totals from its details, then passes them as the row's
        /// new values. UpdateWorkResourceCost runs after this and assigns the whole copy back.
        /// </summary>
        protected void gridCost_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        {
            WorkResourceCost cost = Session["SpravWorkEditCost"] as WorkResourceCost;
            cost.UpdateCosts();

            e.NewValues["Cost"] = cost.Cost;
            e.NewValues["CostNow"] = cost.CostNow; // the names of WorkResourceCost's properties (CostsDS builds one from them)
        }

        /// <summary>
        /// The Unit column of the nested detail grid is shown only when a material group is being
        /// edited.
        /// </summary>
        protected void gridCost_HtmlEditFormCreated(object sender, ASPxGridViewEditFormEventArgs e)
        {
            ASPxGridView grid = (ASPxGridView)sender;
            grid = grid.FindEditFormTemplateControl("gridDetail") as ASPxGridView;
            WorkResourceCost cost = Session["SpravWorkEditCost"] as WorkResourceCost;
            grid.Columns["Unit"].Visible = (cost.Kind == WorkResourceKind.Material);
        }

        /// <summary>
        /// Sets the text of two footer cells. The Name column shows "Всего:", and Coeff shows the
        /// current-cost sum divided by the base-cost sum. Example: Cost sums to 200 and CostNow to
        /// 300, giving "1.50" (two decimals, invariant culture). When the current sum is 0 the cell
        /// shows "(Не определен)".
        /// </summary>
        protected void gridCost_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            ASPxSummaryItem item = e.Item as ASPxSummaryItem;
            if (item.FieldName == "Name")
            {
                e.TotalValue = "Всего:";
            };

            if (item.FieldName == "Coeff")
            {
                var ItemCost = (sender as ASPxGridView).TotalSummary["Cost"];
                var ItemCostNow = (sender as ASPxGridView).TotalSummary["CostNow"];
                Double classicCost = Convert.ToDouble(((ASPxGridView)sender).GetTotalSummaryValue(ItemCost));
                Double currentCost = Convert.ToDouble(((ASPxGridView)sender).GetTotalSummaryValue(ItemCostNow));

                if (currentCost == 0.0)
                    e.TotalValue = "(Не определен)";
                else
                    e.TotalValue = Convert.ToDouble(currentCost / classicCost).ToString("0.00", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Shows the unit panel in the detail edit form only for material groups; a missing edit
        /// copy or panel leaves it unchanged.
        /// </summary>
        protected void gridDetail_HtmlEditFormCreated(object sender, ASPxGridViewEditFormEventArgs e)
        {
            ASPxGridView grid = (ASPxGridView)sender;

            WorkResourceCost cost = Session["SpravWorkEditCost"] as WorkResourceCost;
            if (cost != null)
            {
                Panel pDetail = grid.FindEditFormTemplateControl("panelDetailUnit") as Panel;
                if (pDetail != null)
                    pDetail.Visible = (cost.Kind == WorkResourceKind.Material);
            }
        }

        /// <summary>
        /// Puts the label "Всего:" in the Name footer of the detail grid.
        /// </summary>
        protected void gridDetail_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            ASPxSummaryItem item = e.Item as ASPxSummaryItem;
            if (item.FieldName == "Name")
            {
                e.TotalValue = "Всего:";
            };
        }

        /// <summary>
        /// Formats every Sum footer with two decimals in invariant culture; for example, 1234.5
        /// becomes "1234.50".
        /// </summary>
        protected void gridCost_SummaryDisplayText(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewSummaryDisplayTextEventArgs e)
        {
            if (e.Item.SummaryType == SummaryItemType.Sum)
            {
                e.Text = Convert.ToDouble(e.Value).ToString("0.00", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Same Sum footer formatting for the detail grid.
        /// </summary>
        protected void gridDetail_SummaryDisplayText(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewSummaryDisplayTextEventArgs e)
        {
            if (e.Item.SummaryType == SummaryItemType.Sum)
            {
                e.Text = Convert.ToDouble(e.Value).ToString("0.00", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Supplies template editor values before the data source calls UpdateWorkResourceDetail.
        /// </summary>
        protected void gridDetail_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            SetDetailValues(sender as ASPxGridView, e.NewValues);
        }

        /// <summary>
        /// Supplies template editor values before the data source calls InsertWorkResourceDetail.
        /// </summary>
        protected void gridDetail_RowInserting(object sender, ASPxDataInsertingEventArgs e)
        {
            SetDetailValues(sender as ASPxGridView, e.NewValues);
        }

        /// <summary>
        /// Runs when a resource is picked in the detail form. It finds the detail grid nested in
        /// gridCost nested in gridWork, looks the chosen id up in the reference list of the focused
        /// group's kind, and copies that entry's code, unit and both costs into the form. The costs
        /// are written with the current culture.
        /// </summary>
        protected void ComboBoxDetailName_SelectedIndexChanged(object sender, EventArgs e)
        {
            ASPxGridView grid = gridWork.FindEditFormTemplateControl("gridCost") as DevExpress.Web.ASPxGridView.ASPxGridView;
            grid = grid.FindEditFormTemplateControl("gridDetail") as DevExpress.Web.ASPxGridView.ASPxGridView;

            var control = grid.FindEditFormTemplateControl("cbDetailName");
            ASPxComboBox cb = control as ASPxComboBox;
            WorkResourceCost cost = GetCurrentCost();

            List<WorkResourceSpravValue> spravValues = CurrentWorkResourceCosts().Sprav(cost.Kind).SpravValues;
            foreach(var spravValue in spravValues)
            {
                if (spravValue.Id == Convert.ToInt32(cb.Value))
                {
                    ASPxTextBox t = grid.FindEditFormTemplateControl("tbDetailCode") as ASPxTextBox;
                    t.Text = spravValue.Code;
                    t = grid.FindEditFormTemplateControl("tbDetailUnit") as ASPxTextBox;
                    t.Text = spravValue.Unit;
                    t = grid.FindEditFormTemplateControl("tbDetailCost") as ASPxTextBox;
                    t.Text = spravValue.Cost.ToString();
                    t = grid.FindEditFormTemplateControl("tbDetailCostNow") as ASPxTextBox;
                    t.Text = spravValue.CostNow.ToString();
                    break;
                }
            }
        }

        /// <summary>
        /// The checks run in order: name present, quantity text present, then quantity above zero.
        /// Text that TryParse cannot read leaves value at 0, so "abc" gets the "greater than zero"
        /// message, as do "0" and "-1".
        /// </summary>
        protected void gridDetail_RowValidating(object sender, DevExpress.Web.Data.ASPxDataValidationEventArgs e)
        {
            ASPxGridView gridDetail = sender as ASPxGridView;
            if (GetDetailName(gridDetail) == String.Empty)
                e.RowError = "Необходимо ввести наименование!";
            else if (GetDetailValueText(gridDetail).Length == 0)
                e.RowError = "Необходимо ввести количество!";
            else
            {
                double value;
                double.TryParse(GetDetailValueText(gridDetail), out value);
                if (value <= 0.0)
                {
                    e.RowError = "Количество должно быть больше нуля!";
                }
            }
        }

        /// <summary>
        /// Throws when the Value field is null or not a number in the current culture, so
        /// non-numeric quantities are rejected before they reach the data source.
        /// </summary>
        protected void gridDetail_ParseValue(object sender, DevExpress.Web.Data.ASPxParseValueEventArgs e)
        {
            if (e.FieldName.Equals("Value"))
            {
                double val = 0.0;
                if (e.Value == null || !Double.TryParse(e.Value.ToString(), out val))
                    throw new Exception("Количество должно быть вещественным числом!");
            }
        }

        protected void gridWork_RowInserted(object sender, DevExpress.Web.Data.ASPxDataInsertedEventArgs e)
        {

        }

        /// <summary>
        /// Replaces the text of every exception the work grid reports with the fixed "record is in
        /// use" message, whatever the operation.
        /// </summary>
        protected void gridWork_CustomErrorText(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewCustomErrorTextEventArgs e)
        {
            if (e.Exception != null)
                e.ErrorText = "Запись используется в расчетах и не может быть удалена.";
        }

        /// <summary>
        /// Computes the unbound total columns from each work row. calcBaseCost sums the four base
        /// columns and calcCurrentCost sums the four _NOW columns. calcFactor divides the current
        /// sum by the base sum and shows 0.00 when the current sum is 0. Example: bases 100, 50, 30
        /// and 20 give 200, and a current sum of 300 gives "1.50". Results are strings formatted
        /// with two decimals in invariant culture.
        /// </summary>
        protected void gvWorkOnCustomUnboundColumnData(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewColumnDataEventArgs e)
        {
            double TotalSum = 0.0;
            switch (e.Column.FieldName)
            {
                case "calcBaseCost":
                    TotalSum += Convert.ToDouble(e.GetListSourceFieldValue("COST_MATERIAL"));
                    TotalSum += Convert.ToDouble(e.GetListSourceFieldValue("COST_EXPL"));
                    TotalSum += Convert.ToDouble(e.GetListSourceFieldValue("SALARY_MACHINE"));
                    TotalSum += Convert.ToDouble(e.GetListSourceFieldValue("GENERAL_SALARY"));
                    e.Value = Convert.ToDouble( TotalSum).ToString("0.00", CultureInfo.InvariantCulture);
                    break;
                case "calcCurrentCost":
                    TotalSum += Convert.ToDouble(e.GetListSourceFieldValue("COST_MATERIAL_NOW"));
                    TotalSum += Convert.ToDouble(e.GetListSourceFieldValue("COST_EXPL_NOW"));
                    TotalSum += Convert.ToDouble(e.GetListSourceFieldValue("SALARY_MACHINE_NOW"));
                    TotalSum += Convert.ToDouble(e.GetListSourceFieldValue("GENERAL_SALARY_NOW"));
                    e.Value = Convert.ToDouble(TotalSum).ToString("0.00", CultureInfo.InvariantCulture);
                    break;
                case "calcFactor":
                    double totalSumBase = 0.0;
                    totalSumBase += Convert.ToDouble(e.GetListSourceFieldValue("COST_MATERIAL"));
                    totalSumBase += Convert.ToDouble(e.GetListSourceFieldValue("COST_EXPL"));
                    totalSumBase += Convert.ToDouble(e.GetListSourceFieldValue("SALARY_MACHINE"));
                    totalSumBase += Convert.ToDouble(e.GetListSourceFieldValue("GENERAL_SALARY"));

                    double totalSumNow = 0.0;
                    totalSumNow += Convert.ToDouble(e.GetListSourceFieldValue("COST_MATERIAL_NOW"));
                    totalSumNow += Convert.ToDouble(e.GetListSourceFieldValue("COST_EXPL_NOW"));
                    totalSumNow += Convert.ToDouble(e.GetListSourceFieldValue("SALARY_MACHINE_NOW"));
                    totalSumNow += Convert.ToDouble(e.GetListSourceFieldValue("GENERAL_SALARY_NOW"));

                    e.Value = (totalSumNow != 0) ? Convert.ToDouble(totalSumNow / totalSumBase).ToString("0.00", CultureInfo.InvariantCulture) : Convert.ToDouble(0).ToString("0.00", CultureInfo.InvariantCulture);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Copies the text of the containing template cell into the label, which shows the computed
        /// column value.
        /// </summary>
        protected void lCalculateFieldOnInit(object sender, EventArgs e)
        {
            DevExpress.Web.ASPxEditors.ASPxLabel lbl = sender as DevExpress.Web.ASPxEditors.ASPxLabel;

            if (lbl != null)
            {
                DevExpress.Web.ASPxGridView.GridViewDataItemTemplateContainer gcell = lbl.NamingContainer as DevExpress.Web.ASPxGridView.GridViewDataItemTemplateContainer;
                if (gcell != null)
                    lbl.Text = gcell.Text;
            }
        }

        /// <summary>
        /// Treats the groups grid's editing key as the work id, reloads all four groups for that
        /// id, and then passes them straight to SaveResources.
        /// </summary>
        protected void gridCost_StartRowEditing(object sender, DevExpress.Web.Data.ASPxStartRowEditingEventArgs e)
        {
            int WorkId = Convert.ToInt32(e.EditingKeyValue);
            Session["SpravWorkId"] = WorkId;

            // Материалы, Механизмы, Людей,  Работников
            LoadResources(WorkId);
            SaveResources(Convert.ToInt32(Session["SpravWorkId"]));
        }

        /// <summary>
        /// Fills a combo with a first item whose value is DBNull and whose text is empty, followed
        /// by one item per CheckGroup enum value with the value's name as its text.
        /// </summary>
        protected void cbCheckGroupInit(object sender, EventArgs e)
        {
            ASPxComboBox combo = sender as ASPxComboBox;
            combo.Items.Add(new ListEditItem { Value = System.DBNull.Value, Text = String.Empty });
            foreach (var value in Enum.GetValues(typeof(CheckGroup)))
            {                
                combo.Items.Add(new ListEditItem { Value = value, Text = value.ToString() });
            }
        }
    }
}
