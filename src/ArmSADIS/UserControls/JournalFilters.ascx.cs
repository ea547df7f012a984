/*
 * Filters a journal DataTable held in session through DevExpress combo boxes and date editors, and
 * binds the result to a grid supplied by the host. The table and every filter choice live in
 * session state, keyed by each control's ID with the cbFilter prefix removed, so selections
 * survive postbacks. A postback from any filter stores its value and rebuilds a DataView row
 * filter. It then refills the dependent lists from the rows that remain, enables or disables
 * filters by their parents, and rebinds the grid. GridView must be assigned before Load, since the
 * first request already binds it.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;

#endregion

namespace ArmSADIS.UserControls
{
    public class JournalFilters : System.Web.UI.UserControl
    {
        /// <summary>
        /// Selects which group of combos AddFiltersFirstValue resets: the general ones, the
        /// dependent ones, or all of them.
        /// </summary>
        private enum JournalFilterType
        {
            All = 0,
            General = 1,
            Children = 2
        }

        #region Константы

        /// <summary>
        /// Caption of the placeholder item that every combo list starts with. Its value is -1,
        /// which the filter code reads as no restriction.
        /// </summary>
        private const string __defNullCbText = "(не использовать)";

        /// <summary>
        /// Session keys for the filter values must equal a control ID minus its cbFilter prefix,
        /// because Filter_SelectedChange, CheckFilter and FillChildrenFiltersValues build keys that
        /// way: cbFilterJFRoad maps to JFRoad.
        /// </summary>
        private const string __sessionDataTable = "JFDataTable";
        private const string __sessionYear = "JFYear";
        private const string __sessionMonth = "JFMonth";
        private const string __sessionBegDate = "JFBegDate";
        private const string __sessionEndDate = "JFEndDate";
        private const string __sessionRoad = "JFRoad";
        private const string __sessionObject = "JFObject";
        private const string __sessionType = "JFType";
        private const string __sessionElement = "JFElement";
        private const string __sessionWork = "JFWork";
        private const string __sessionKurator = "JFKurator";
        private const string __sessionFilterString = "JFFilterString";

        #endregion

        #region Элементы управления

        protected ASPxComboBox cbFilterJFYear;
        protected ASPxComboBox cbFilterJFRoad;
        protected ASPxComboBox cbFilterJFElement;
        protected ASPxComboBox cbFilterJFMonth;
        protected ASPxComboBox cbFilterJFObject;
        protected ASPxComboBox cbFilterJFWork;
        protected ASPxDateEdit cbFilterJFBegDate;
        protected ASPxDateEdit cbFilterJFEndDate;
        protected ASPxComboBox cbFilterJFType;
        protected ASPxComboBox cbFilterJFKurator;

        #endregion

        #region Свойства

        /// <summary>
        /// Grid that DatabindGrid fills and Filter_SelectedChange calls CancelEdit on; the host
        /// page must set it.
        /// </summary>
        public ASPxGridView GridView { get; set; }

        public DataTable DataTable
        {
            get
            {
                // The primary key is reassigned to the ID column on every read, so the stored
                // table is expected to have an ID column.
                var dt = Session[__sessionDataTable] as DataTable;
                if (dt != null)
                    dt.PrimaryKey = new[] {dt.Columns["ID"]};
                return dt;
            }
            set { Session[__sessionDataTable] = value; }
        }

        public DataView DataView
        {
            get
            {
                // Built anew on each read, so it always reflects the current FilterString; a null
                // or empty filter leaves every row visible.
                DataView dv = new DataView(DataTable);
                dv.RowFilter = FilterString;
                return dv;
            }
        }

        public string FilterString
        {
            // Convert.ToString turns a missing or null entry into an empty string, so this never
            // returns null even after GetFilterString stores null.
            get { return Convert.ToString(Session[__sessionFilterString]); }
            set { Session[__sessionFilterString] = value; }
        }

        public int Year
        {
            // An unset session entry reads as 0 through Convert.ToInt32; the date properties below
            // read DateTime.MinValue the same way.
            get { return Convert.ToInt32(Session[__sessionYear]); }
            set { Session[__sessionYear] = value; }
        }

        public int Month
        {
            get { return Convert.ToInt32(Session[__sessionMonth]); }
            set { Session[__sessionMonth] = value; }
        }

        public DateTime BegDate
        {
            get { return Convert.ToDateTime(Session[__sessionBegDate]); }
            set { Session[__sessionBegDate] = value; }
        }

        public DateTime EndDate
        {
            get { return Convert.ToDateTime(Session[__sessionEndDate]); }
            set { Session[__sessionEndDate] = value; }
        }

        public int Road
        {
            get { return Convert.ToInt32(Session[__sessionRoad]); }
            set { Session[__sessionRoad] = value; }
        }

        public int Object
        {
            get { return Convert.ToInt32(Session[__sessionObject]); }
            set { Session[__sessionObject] = value; }
        }

        public int Type
        {
            get { return Convert.ToInt32(Session[__sessionType]); }
            set { Session[__sessionType] = value; }
        }

        public int Element
        {
            get { return Convert.ToInt32(Session[__sessionElement]); }
            set { Session[__sessionElement] = value; }
        }

        public int Work
        {
            get { return Convert.ToInt32(Session[__sessionWork]); }
            set { Session[__sessionWork] = value; }
        }

        public int Kurator
        {
            get { return Convert.ToInt32(Session[__sessionKurator]); }
            set { Session[__sessionKurator] = value; }
        }

        private List<ASPxWebControl> AllFilters
        {
            get
            {
                // Takes only direct child controls whose runtime type is exactly ASPxComboBox or
                // ASPxDateEdit, so nested editors or derived types are not included. The list is
                // rebuilt on every access.
                return
                    Controls.Cast<Control>()
                        .Where(c => c.GetType() == typeof (ASPxComboBox) || c.GetType() == typeof (ASPxDateEdit))
                        .Select(c => c as ASPxWebControl).ToList();
            }
        }

        private List<ASPxWebControl> GeneralFilters
        {
            get
            {
                // Year, month, road and the two dates, matched by ID; renaming a control in the
                // markup drops it from this group.
                return
                    AllFilters.Where(
                        c =>
                            c.ID == "cbFilterJFRoad" || c.ID == "cbFilterJFYear" || c.ID == "cbFilterJFBegDate"
                            || c.ID == "cbFilterJFEndDate" || c.ID == "cbFilterJFMonth").ToList();
            }
        }

        private List<ASPxWebControl> ChildrenFilters
        {
            get
            {
                // Filters refilled from the already filtered rows, so their lists depend on the
                // general choices.
                return
                    AllFilters.Where(
                        c =>
                            c.ID == "cbFilterJFObject" || c.ID == "cbFilterJFType" || c.ID == "cbFilterJFElement" ||
                            c.ID == "cbFilterJFWork" || c.ID == "cbFilterJFKurator").ToList();
            }
        }

        #endregion


        protected void Page_Init(object sender, EventArgs e)
        {
            // Wires AutoPostBack and the change handler during Init, so the events are attached
            // before postback data raises them.
            FiltersPrepared(FilterInit);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // On the first request the lists come from whatever table is already in session;
                // if it is null, only the general placeholders are set.
                FillGeneralFiltersValues();
                CheckFilters();
                // The grid is first shown unfiltered, even when filter values are stored in
                // session.
                FilterString = string.Empty;
                DatabindGrid();
            }
        }

        protected void Filter_SelectedChange(object sender, EventArgs e)
        {
            // Session key derived from the sender, e.g. cbFilterJFYear gives JFYear.
            string sessionFilter = (sender as ASPxWebControl).ID.Substring("cbFilter".Length);

            if (sender.GetType().Equals(typeof (ASPxComboBox)))
            {
                var filter = sender as ASPxComboBox;
                // Combos are typed as int (see FilterInit), so choosing the placeholder stores -1.
                Session[sessionFilter] = Convert.ToInt32(filter.Value);
            }
            else if (sender.GetType().Equals(typeof (ASPxDateEdit)))
            {
                var filter = sender as ASPxDateEdit;
                Session[sessionFilter] = Convert.ToDateTime(filter.Date);
                var contract = Convert.ToInt32(SessionManager.UserContractID);
                DataTable dt;
                // A date change reads the contract's journal anew, and the general and child lists
                // are rebuilt from it.
                ExceptionHandler.CheckIfErrorDB(QueriesJournalSql.Get_JornalGrid(contract, out dt), ExceptionAction.eaErrorPage);
                // Replacing the session table changes what DataView reads from here on.
                DataTable = dt;
                FillGeneralFiltersValues();
            }
            // FilterString must be set before FillChildrenFiltersValues, because that method reads
            // rows through DataView, which applies it.
            FilterString = GetFilterString();
            FillChildrenFiltersValues();
            // Leaves any open edit row, since the bound rows are about to change.
            GridView.CancelEdit();
            CheckFilters();

            // The review-status and element filters are not part of GetFilterString; they are
            // appended after it. The status condition applies on every postback except the element
            // one, and the element condition only on the postback raised by its own control.
            var tempFilter = string.Empty;
            if (sessionFilter != __sessionElement)
            {
                // Values 1, 2 and 3 are the items FillKuratorFilter adds; -1 or any other value
                // adds no condition.
                switch (Convert.ToInt32(cbFilterJFKurator.Value))
                {
                    case 1:
                        tempFilter += " AND IS_CONTROLLED=1";
                        break;
                    case 2:
                        tempFilter += " AND IS_CONTROLLED=0 AND COMMENT_KURATOR IS NULL";
                        break;
                    case 3:
                        tempFilter += " AND COMMENT_KURATOR IS NOT NULL";
                        break;
                }
                // Appended to what GetFilterString stored; if that was empty, the leading AND is
                // cut off.
                RefreshFilterString(tempFilter);

                // The element list is rebuilt after the status condition, so it offers only
                // elements of the remaining rows.
                FillElementFilter();
            }

            if (sessionFilter == __sessionElement)
            {
                if (cbFilterJFElement.Value != null && !cbFilterJFElement.Value.Equals(-1))
                    tempFilter += " AND C_ELEMENT=" + cbFilterJFElement.Value;
                RefreshFilterString(tempFilter);

                // Status counts are recomputed on the rows left after the element condition.
                FillKuratorFilter();
            }

            DatabindGrid();
        }


        private void DatabindGrid()
        {
            // The grid receives a fresh DataView, so it shows exactly the rows matching
            // FilterString at this moment.
            GridView.DataSource = DataView;
            GridView.DataBind();
        }

        private void FiltersPrepared(Action<ASPxWebControl> func)
        {
            // Applies the action to each editor in AllFilters, in control-tree order.
            foreach (var filter in AllFilters)
            {
                func(filter);
            }
        }


        /// <summary>
        /// Заполнение основных фильтров;
        /// </summary>
        private void FillGeneralFiltersValues()
        {
            // Resets the general combos to their placeholder before refilling;
            // AddFiltersFirstValue leaves the date editors alone.
            AddFiltersFirstValue(JournalFilterType.General);

            if (DataTable != null)
            {
                foreach (DataRow row in DataTable.Rows)
                {
                    // Years and roads come from the whole table, not the filtered view, so every
                    // year and road stays selectable.
                    AddFilterValue(row, cbFilterJFYear, "WORK_YEAR", "WORK_YEAR");
                    AddFilterValue(row, cbFilterJFRoad, "C_ROAD", "N_ROAD");
                }
                FillChildrenFiltersValues();
            }
        }

        /// <summary>
        /// Заполнение фильтра куратора;
        /// </summary>
        private void FillKuratorFilter()
        {
            cbFilterJFKurator.Items.Clear();
            cbFilterJFKurator.Items.Add(new ListEditItem
            {
                Text = __defNullCbText,
                Value = -1
            });
            cbFilterJFKurator.SelectedIndex = 0;

            // Значения
            int isIsControlled = 0, isNControlled = 0, isNotCommentKurator = 0;
            // Counts rows in the current filtered view, and a row can count twice. Rows (checked,
            // no comment), (unchecked, no comment) and (unchecked, comment) give counts 1, 1 and
            // 1, while a checked row with a comment counts under both value 1 and value 3.
            foreach (DataRow row in DataView.ToTable().Rows)
            {
                if (Convert.ToBoolean(row["IS_CONTROLLED"]))
                    isIsControlled++;
                if (!Convert.ToBoolean(row["IS_CONTROLLED"]) && row["COMMENT_KURATOR"] is DBNull)
                    isNControlled++;
                if (!(row["COMMENT_KURATOR"] is DBNull))
                    isNotCommentKurator++;
            }
            // An option with a count of zero is left out, so the list may hold only the
            // placeholder.
            if (isIsControlled != 0)
                cbFilterJFKurator.Items.Add(new ListEditItem
                {
                    Text = string.Format("Проверено - {0}", isIsControlled),
                    Value = 1
                });

            if (isNControlled != 0)
                cbFilterJFKurator.Items.Add(new ListEditItem
                {
                    Text = string.Format("Не проверено - {0}", isNControlled),
                    Value = 2
                });

            if (isNotCommentKurator != 0)
                cbFilterJFKurator.Items.Add(new ListEditItem
                {
                    Text = string.Format("Не подтверждено - {0}", isNotCommentKurator),
                    Value = 3
                });
        }

        /// <summary>
        /// Заполнение фильтра элементов;
        /// </summary>
        private void FillElementFilter()
        {
            cbFilterJFElement.Items.Clear();
            cbFilterJFElement.Items.Add(new ListEditItem
            {
                Text = __defNullCbText,
                Value = -1
            });
            cbFilterJFElement.SelectedIndex = 0;

            // Значения
            foreach (DataRow row in DataView.ToTable().Rows)
            {
                // Built from the filtered rows, with one item per C_ELEMENT.
                AddFilterValue(row, cbFilterJFElement, "C_ELEMENT", "N_ELEMENT");
            }
        }

        /// <summary>
        /// Заполнение зависимых фильтров;
        /// </summary>
        private void FillChildrenFiltersValues()
        {
            // Clears the dependent combos to their placeholder; the month combo belongs to the
            // general group, so it is not cleared here.
            AddFiltersFirstValue(JournalFilterType.Children);

            foreach (DataRow row in DataView.ToTable().Rows)
            {
                AddFilterValue(row, cbFilterJFMonth, "WORK_C_MONTH", "WORK_N_MONTH");
                AddFilterValue(row, cbFilterJFObject, "C_OBJECT", "N_OBJECT");
                AddFilterValue(row, cbFilterJFType, "C_TYPE_OBJECT", "N_TYPE_OBJECT");
                AddFilterValue(row, cbFilterJFWork, "C_WORK", "NAME");
            }

            // Both of these reset themselves to the placeholder; the loop below then restores them
            // and the other dependent filters from session.
            FillElementFilter();
            FillKuratorFilter();
            foreach (ASPxWebControl filter in ChildrenFilters)
            {
                if (filter.GetType().Equals(typeof (ASPxComboBox)))
                {
                    var comboFilter = filter as ASPxComboBox;
                    var sessionFilter = comboFilter.ID.Substring("cbFilter".Length);
                    var sessionValue = Convert.ToInt32(Session[sessionFilter]);
                    // Restores the stored choice only if it appears after the placeholder at index
                    // 0. A stored value no longer among the rows leaves the placeholder selected,
                    // while the session entry is kept.
                    if (comboFilter.Items.IndexOfValue(sessionValue) > 0)
                    {
                        comboFilter.Value = sessionValue == 0 ? -1 : sessionValue;
                    }
                }
            }
        }

        /// <summary>
        /// Добавление первого пункта фильтра;
        /// </summary>
        /// <param name="jft"></param>
        private void AddFiltersFirstValue(JournalFilterType jft)
        {
            IEnumerable<ASPxWebControl> filtersCollection = null;
            if (jft == JournalFilterType.General)
            {
                filtersCollection = GeneralFilters;
            }
            if (jft == JournalFilterType.Children)
            {
                filtersCollection = ChildrenFilters;
            }
            if (jft == JournalFilterType.All)
            {
                filtersCollection = AllFilters;
            }
            // Only combo boxes are reset; date editors keep their dates.
            foreach (var f in filtersCollection)
            {
                if (f.GetType() == typeof (ASPxComboBox))
                {
                    var cb = f as ASPxComboBox;
                    cb.Items.Clear();
                    cb.Items.Add(new ListEditItem
                    {
                        Text = __defNullCbText,
                        Value = -1
                    });
                    cb.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Добавление значений в фильтр;
        /// </summary>
        /// <param name="row"></param>
        /// <param name="cb"></param>
        /// <param name="keyField"></param>
        /// <param name="textField"></param>
        private void AddFilterValue(DataRow row, ASPxComboBox cb, string keyField, string textField)
        {
            // Keeps one item per key, and its text comes from the first row with that key; two
            // rows with C_ROAD 3 add a single item.
            if (cb.Items.FindByValue(row[keyField]) == null)
                cb.Items.Add(new ListEditItem
                {
                    Text = row[textField].ToString(),
                    Value = row[keyField]
                });
        }

        /// <summary>
        /// Инициализация фильтра;
        /// </summary>
        /// <param name="filter"></param>
        private void FilterInit(ASPxWebControl filter)
        {
            // Every editor is stretched to the full width of its container.
            filter.Width = new Unit(100, UnitType.Percentage);
            if (filter.GetType() == typeof (ASPxComboBox))
            {
                var comboFilter = filter as ASPxComboBox;
                comboFilter.AutoPostBack = true;
                comboFilter.SelectedIndexChanged += Filter_SelectedChange;
                // Typed as int, so posted values come back as Int32, which the Equals(-1) checks
                // and the Convert.ToInt32 calls work with.
                comboFilter.ValueType = typeof (int);
            }
            else if (filter.GetType() == typeof (ASPxDateEdit))
            {
                var dateFilter = filter as ASPxDateEdit;
                dateFilter.AutoPostBack = true;
                dateFilter.DateChanged += Filter_SelectedChange;
            }
        }

        /// <summary>
        /// Одиночная проверка фильтров;
        /// </summary>
        private void CheckFilters()
        {
            // Month needs a year, object needs a road, type needs a chosen and enabled object, and
            // work follows the element choice.
            cbFilterJFMonth.Enabled = !cbFilterJFYear.Value.Equals(-1);
            cbFilterJFObject.Enabled = !cbFilterJFRoad.Value.Equals(-1);
            cbFilterJFType.Enabled = cbFilterJFObject.Value != null && !cbFilterJFObject.Value.Equals(-1) &&
                                     cbFilterJFObject.Enabled;
            // When the element combo has no value, the work combo keeps its current enabled state.
            if (cbFilterJFElement.Value != null)
                cbFilterJFWork.Enabled = !cbFilterJFElement.Value.Equals(-1);
            // Road reads 0 when no road is stored; the stored status and element choices are then
            // dropped.
            if (Road == 0)
            {
                Kurator = 0;
                Element = 0;
            }

            // Runs after the enabled flags are set, so CheckFilter clears exactly the filters that
            // are now disabled.
            FiltersPrepared(CheckFilter);
        }

        /// <summary>
        /// Проверка доступности фильтра;
        /// </summary>
        /// <param name="filter"></param>
        private void CheckFilter(ASPxWebControl filter)
        {
            if (filter.GetType() == typeof (ASPxComboBox))
            {
                var cb = filter as ASPxComboBox;
                // The tooltip repeats the selected text.
                cb.ToolTip = cb.Text;
                if (!cb.Enabled)
                {
                    var sessionFilter = cb.ID.Substring("cbFilter".Length);
                    // A disabled filter loses its stored choice and returns to the placeholder, so
                    // it adds no condition on later postbacks.
                    Session[sessionFilter] = null;
                    cb.Value = -1;
                }
            }
        }

        /// <summary>
        /// Обновление строки фильтра;
        /// </summary>
        /// <param name="temp"></param>
        private void RefreshFilterString(string temp)
        {
            // Each condition starts with " AND ", which is five characters. When the stored filter
            // is empty this prefix is cut off, so " AND IS_CONTROLLED=1" becomes
            // "IS_CONTROLLED=1".
            if (!string.IsNullOrEmpty(temp))
                FilterString = string.IsNullOrEmpty(FilterString) ? temp.Substring(5) : FilterString + temp;
        }

        /// <summary>
        /// Получение строки фильтра;
        /// </summary>
        /// <returns></returns>
        private string GetFilterString()
        {
            // Reads the current control values, not session, and a null or -1 value adds no
            // condition. Year 2015 with road 3 gives " AND WORK_YEAR=2015 AND C_ROAD=3", which is
            // stored without the leading AND.
            var filter = string.Empty;
            if (cbFilterJFYear.Value != null && !cbFilterJFYear.Value.Equals(-1))
                filter += " AND WORK_YEAR=" + cbFilterJFYear.Value;
            if (cbFilterJFMonth.Value != null && !cbFilterJFMonth.Value.Equals(-1))
                filter += " AND WORK_C_MONTH=" + cbFilterJFMonth.Value;
            if (cbFilterJFRoad.Value != null && !cbFilterJFRoad.Value.Equals(-1))
                filter += " AND C_ROAD=" + cbFilterJFRoad.Value;
            if (cbFilterJFObject.Value != null && !cbFilterJFObject.Value.Equals(-1))
                filter += " AND C_OBJECT=" + cbFilterJFObject.Value;
            if (cbFilterJFType.Value != null && !cbFilterJFType.Value.Equals(-1))
                filter += " AND C_TYPE_OBJECT=" + cbFilterJFType.Value;
            if (cbFilterJFWork.Value != null && !cbFilterJFWork.Value.Equals(-1))
                filter += " AND C_WORK=" + cbFilterJFWork.Value;
            // An empty date editor reports DateTime.MinValue. One date gives an open range and
            // both give a closed one, with each date written in DateTime's default string form
            // inside quotes.
            if (cbFilterJFBegDate.Date != DateTime.MinValue && cbFilterJFEndDate.Date == DateTime.MinValue)
                filter += " AND DATE>='" + cbFilterJFBegDate.Date + "'";
            if (cbFilterJFEndDate.Date != DateTime.MinValue && cbFilterJFBegDate.Date == DateTime.MinValue)
                filter += " AND DATE<='" + cbFilterJFEndDate.Date + "'";
            if (cbFilterJFEndDate.Date != DateTime.MinValue && cbFilterJFBegDate.Date != DateTime.MinValue)
                filter += " AND DATE<='" + cbFilterJFEndDate.Date + "' AND DATE >='" + cbFilterJFBegDate.Date + "'";
            // Stores null when no condition applies, which the FilterString getter turns into an
            // empty string.
            FilterString = string.IsNullOrEmpty(filter) ? null : filter.Substring(5);
            return FilterString;
        }
    }
}
