/*
 * Extension helpers that turn object sequences into a DataTable, read typed values from DataRows,
 * test collections for content and get display text for enum values. AsDataTable builds its
 * columns from the first record's runtime properties and then fills one row per record. Value
 * reverses the DBNull conversion AsDataTable makes, mapping DBNull back to default(T). The methods
 * share no state and need no call order.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;

namespace ArmSADIS.Classes
{
    public static class ExtensionMethods
    {
        #region AsDataTable<T>
        public static DataTable AsDataTable<T>(this IEnumerable<T> varlist)
        {
            DataTable dtReturn = new DataTable();
            // Stays null until the first record is seen, so an empty sequence gives a table with
            // no columns and no rows.
            PropertyInfo[] oProps = null;

            if (varlist == null) return dtReturn;

            foreach (T rec in varlist)
            {
                if (oProps == null)
                {
                    // Columns come from the runtime type of the first record rather than T, so
                    // that record must not be null; its property list is then used to read every
                    // later record.
                    oProps = ((Type)rec.GetType()).GetProperties();
                    foreach (PropertyInfo pi in oProps)
                    {
                        Type colType = pi.PropertyType;

                        // DataColumn cannot take a Nullable type, so an int? property becomes an
                        // int column; null values are stored as DBNull below.
                        if ((colType.IsGenericType) && (colType.GetGenericTypeDefinition()
                        == typeof(Nullable<>)))
                        {
                            colType = colType.GetGenericArguments()[0];
                        }

                        dtReturn.Columns.Add(new DataColumn(pi.Name, colType));
                    }
                }

                DataRow dr = dtReturn.NewRow();

                foreach (PropertyInfo pi in oProps)
                {
                    // A null property value becomes DBNull.Value, e.g. a record with Name = null
                    // gives a row whose Name cell is DBNull.
                    dr[pi.Name] =
                        pi.GetValue(rec, null) == null ? DBNull.Value : pi.GetValue
                        (rec, null);
                }

                dtReturn.Rows.Add(dr);
            }

            return dtReturn;
        }
        #endregion //AsDataTable<T>

        #region Value<T>(string column)
        public static T Value<T>(this DataRow dataRow, string column)
        {
            // DBNull gives default(T): Value<int> returns 0 and Value<int?> returns null.
            // Otherwise the boxed cell is cast straight to T, so T must match the stored type; an
            // int cell read as long throws InvalidCastException.
            return (dataRow[column]) != System.DBNull.Value ? (T)dataRow[column] : default(T);
        }
        #endregion //Value<T>(string column)

        #region IsNotNullOrEmpty
        /// <summary>
        /// False for both a null collection and one with Count 0.
        /// </summary>
        public static bool IsNotNullOrEmpty<T>(this ICollection<T> collection)
        {
            return (collection != null) && (collection.Count > 0);
        }
        #endregion //IsNotNullOrEmpty

        #region ToDescription
        public static string ToDescription(this Enum value)
        {
            // Finds the enum member's field by its name, so only values that name a single
            // declared member have a field to read.
            FieldInfo fi = value.GetType().GetField(value.ToString());

            DescriptionAttribute[] attributes =
            (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

            // The first DescriptionAttribute's text is returned if present, e.g.
            // [Description("Open")] gives "Open"; a member with no attribute returns its own name.
            if (attributes.Length > 0)
            {
                return attributes[0].Description;
            }
            else
            {
                return value.ToString();
            }
        }
        #endregion //ToDescription
    }
}
