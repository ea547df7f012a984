using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.Web.ASPxEditors;

namespace Tallaza.ArmSADIS.Core
{
    /// <summary>
    /// Фильтры дерева (ID / PARENT_ID) по полям его строк: строка видна, если в ее колонке ENABLED стоит 1.
    /// Строка без значения поля (узел-группа) видна, пока видна хотя бы одна ее дочерняя строка.
    /// </summary>
    public static class TreeListFilters
    {
        private const string EnabledField = "ENABLED";

        /// <summary>Снимает все фильтры: все строки видны.</summary>
        public static void ClearFilter(DataTable table)
        {
            if (table == null) return;
            if (!table.Columns.Contains(EnabledField))
                table.Columns.Add(EnabledField, typeof(int));
            foreach (DataRow row in table.Rows)
                row[EnabledField] = 1;
        }

        /// <summary>Оставляет видимыми строки, у которых поле равно значению.</summary>
        public static void FilterField(DataTable table, string field, int value)
        {
            Filter(table, field, v => Convert.ToInt32(v) == value);
        }

        /// <summary>Оставляет видимыми строки, у которых дата поля лежит в диапазоне (по дням, включительно).</summary>
        public static void FilterFieldByRange(DataTable table, string field, DateTime from, DateTime to)
        {
            Filter(table, field, v => Convert.ToDateTime(v).Date >= from.Date && Convert.ToDateTime(v).Date <= to.Date);
        }

        /// <summary>
        /// Заполняет список значениями поля (первый элемент "Все" со значением 0): берутся строки, у которых
        /// typeField равно typeValue (если оно задано), и только видимые строки, если onlyEnabled.
        /// </summary>
        public static void UpdateFilterValues(DataTable table, string valueField, string textField, ListEditItemCollection items,
                                              string typeField, int? typeValue, bool onlyEnabled)
        {
            items.Clear();
            items.Add("(Все)", 0);
            if (table == null || !table.Columns.Contains(valueField)) return;
            var added = new HashSet<string>();
            foreach (DataRow row in Rows(table, typeField, typeValue, onlyEnabled))
            {
                object value = row[valueField];
                if (value is DBNull || !added.Add(value.ToString())) continue;
                string text = table.Columns.Contains(textField) ? Convert.ToString(row[textField]) : value.ToString();
                items.Add(text, value);
            }
        }

        /// <summary>Наименьшее и наибольшее значения поля (null, если строк нет).</summary>
        public static void GetFilterRange(DataTable table, string field, out object min, out object max,
                                          string typeField, int typeValue, bool onlyEnabled)
        {
            min = null;
            max = null;
            if (table == null || !table.Columns.Contains(field)) return;
            foreach (DataRow row in Rows(table, typeField, typeValue, onlyEnabled))
            {
                object value = row[field];
                if (value is DBNull) continue;
                if (min == null || Comparer<object>.Default.Compare(value, min) < 0) min = value;
                if (max == null || Comparer<object>.Default.Compare(value, max) > 0) max = value;
            }
        }

        private static IEnumerable<DataRow> Rows(DataTable table, string typeField, int? typeValue, bool onlyEnabled)
        {
            bool byType = typeValue.HasValue && !string.IsNullOrEmpty(typeField) && table.Columns.Contains(typeField);
            bool byEnabled = onlyEnabled && table.Columns.Contains(EnabledField);
            foreach (DataRow row in table.Rows)
            {
                if (byType && (row[typeField] is DBNull || Convert.ToInt32(row[typeField]) != typeValue.Value)) continue;
                if (byEnabled && Convert.ToInt32(row[EnabledField]) != 1) continue;
                yield return row;
            }
        }

        private static void Filter(DataTable table, string field, Func<object, bool> match)
        {
            if (table == null || !table.Columns.Contains(field)) return;
            if (!table.Columns.Contains(EnabledField)) ClearFilter(table);

            // Строки со значением поля отбираются сами, узлы без значения - по своим потомкам.
            var groups = new List<DataRow>();
            foreach (DataRow row in table.Rows)
            {
                if (row[field] is DBNull) groups.Add(row);
                else if (!match(row[field])) row[EnabledField] = 0;
            }
            if (groups.Count == 0) return;

            DataColumn key = table.PrimaryKey.Length > 0 ? table.PrimaryKey[0] : table.Columns["ID"];
            DataColumn parent = table.Columns["PARENT_ID"];
            var byKey = new Dictionary<string, DataRow>();
            if (key != null)
                foreach (DataRow row in table.Rows) byKey[row[key].ToString()] = row;
            var isGroup = new HashSet<DataRow>(groups);
            var shown = new HashSet<DataRow>();
            if (parent != null)
                foreach (DataRow row in table.Rows)
                {
                    if (isGroup.Contains(row) || Convert.ToInt32(row[EnabledField]) != 1) continue;
                    DataRow up;
                    for (object p = row[parent]; !(p is DBNull) && byKey.TryGetValue(p.ToString(), out up) && shown.Add(up); p = up[parent]) { }
                }
            foreach (DataRow row in groups)
                if (Convert.ToInt32(row[EnabledField]) == 1 && !shown.Contains(row)) row[EnabledField] = 0;
        }
    }
}
