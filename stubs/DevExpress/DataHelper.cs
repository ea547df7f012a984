// Replacement for the DevExpress data layer (DevExpress ASP.NET 11.2): reads rows from DataSource/DataSourceID for the controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Web.UI;

namespace DevExpress.Web.ASPxClasses
{
    /// <summary>Selects data for a control and turns each row into field/value pairs.</summary>
    internal static class DataHelper
    {
        /// <summary>The data source control named by id, searched from the owner's naming containers up to the page.</summary>
        public static IDataSource FindDataSource(Control owner, string id)
        {
            for (Control c = owner; c != null; c = c.NamingContainer)
            {
                var found = c.FindControl(id) as IDataSource;
                if (found != null) return found;
                if (c.NamingContainer == null && c.Page != null && c != c.Page)
                    return c.Page.FindControl(id) as IDataSource;
            }
            return null;
        }

        /// <summary>The control named id, searched from the owner's naming containers up to the page.</summary>
        public static Control FindDataSourceOwner(Control owner, string id)
        {
            for (Control c = owner.NamingContainer; c != null; c = c.NamingContainer)
            {
                var found = c.FindControl(id);
                if (found != null) return found;
            }
            return owner.Page == null ? null : owner.Page.FindControl(id);
        }

        public static DataSourceView GetView(Control owner, string dataSourceId, string dataMember)
        {
            if (string.IsNullOrEmpty(dataSourceId)) return null;
            var ds = FindDataSource(owner, dataSourceId);
            if (ds == null) throw new InvalidOperationException("Data source '" + dataSourceId + "' of '" + owner.ID + "' not found.");
            return ds.GetView(dataMember ?? "");
        }

        /// <summary>The rows of DataSource (DataTable, DataView, DataSet, IListSource, IEnumerable) or of the DataSourceID control.</summary>
        public static IEnumerable Select(Control owner, object dataSource, string dataSourceId, string dataMember)
        {
            var view = GetView(owner, dataSourceId, dataMember);
            if (view != null)
            {
                IEnumerable result = null;
                view.Select(DataSourceSelectArguments.Empty, data => result = data);
                return Resolve(result, null);
            }
            return Resolve(dataSource, dataMember);
        }

        public static IEnumerable Resolve(object data, string dataMember)
        {
            if (data == null) return null;
            var ds = data as DataSet;
            if (ds != null) return ds.Tables.Count == 0 ? null : (string.IsNullOrEmpty(dataMember) ? ds.Tables[0] : ds.Tables[dataMember]).DefaultView;
            var table = data as DataTable;
            if (table != null) return table.DefaultView;
            var ls = data as IListSource;
            if (ls != null) return ls.GetList();
            return data as IEnumerable;
        }

        /// <summary>Field/value pairs of one row; DB nulls stay DBNull.</summary>
        public static OrderedDictionary ToFields(object row)
        {
            var d = new OrderedDictionary(StringComparer.OrdinalIgnoreCase);
            var drv = row as DataRowView;
            if (drv != null)
            {
                foreach (DataColumn c in drv.Row.Table.Columns) d[c.ColumnName] = drv[c.ColumnName];
                return d;
            }
            var dr = row as DataRow;
            if (dr != null)
            {
                foreach (DataColumn c in dr.Table.Columns) d[c.ColumnName] = dr[c];
                return d;
            }
            var dict = row as IDictionary;
            if (dict != null)
            {
                foreach (DictionaryEntry e in dict) d[Convert.ToString(e.Key)] = e.Value;
                return d;
            }
            if (row == null || row is string || row.GetType().IsPrimitive) { d["Value"] = row; return d; }
            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(row))
            {
                try { d[p.Name] = p.GetValue(row); } catch (Exception) { }
            }
            return d;
        }

        public static object Field(IDictionary fields, string name)
        {
            if (fields == null || string.IsNullOrEmpty(name)) return null;
            return fields.Contains(name) ? fields[name] : null;
        }

        /// <summary>Loose equality used to find items and rows by value: same object, or same invariant text.</summary>
        public static bool SameValue(object a, object b)
        {
            if (a is DBNull) a = null;
            if (b is DBNull) b = null;
            if (a == null || b == null) return a == null && b == null;
            return a.Equals(b) || string.Equals(Text(a), Text(b), StringComparison.Ordinal);
        }

        public static string Text(object v)
        {
            if (v == null || v is DBNull) return "";
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        /// <summary>Converts posted text to the wanted type (null for empty text or when it does not convert).</summary>
        public static object Convert2(object value, Type type)
        {
            if (value == null || value is DBNull || type == null || type == typeof(object)) return value;
            if (type.IsInstanceOfType(value)) return value;
            var s = value as string;
            if (s != null && s.Length == 0) return type == typeof(string) ? s : null;
            type = Nullable.GetUnderlyingType(type) ?? type;
            try
            {
                if (s != null && (type == typeof(decimal) || type == typeof(double) || type == typeof(float)))
                    return Convert.ChangeType(ParseNumber(s), type, CultureInfo.InvariantCulture);
                if (s != null && type == typeof(DateTime)) return ParseDate(s);
                if (type == typeof(Guid)) return new Guid(Convert.ToString(value));
                if (type.IsEnum) return s != null ? Enum.Parse(type, s, true) : Enum.ToObject(type, value);
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            catch (Exception) { return null; }
        }

        public static decimal ParseNumber(string s)
        {
            decimal d;
            // Both "12.5" and "12,5" mean twelve and a half; spaces are group separators.
            s = s.Trim().Replace(" ", "").Replace("\u00a0", "").Replace(',', '.');
            if (decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
            return decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public static object ParseDate(string s)
        {
            DateTime d;
            string[] iso = { "yyyy-MM-dd", "yyyy-MM-ddTHH:mm", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd HH:mm:ss" };
            if (DateTime.TryParseExact(s.Trim(), iso, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
            return null;
        }
    }

    /// <summary>Converts markup text such as "System.Int32" to a Type (ValueType properties).</summary>
    public class TypeNameConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return sourceType == typeof(string); }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var s = value as string;
            return string.IsNullOrEmpty(s) ? null : Type.GetType(s, true, true);
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            var t = value as Type;
            return destinationType == typeof(string) && t != null ? t.FullName : base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
