/*
 * Runs one of two table queries through QueryesSql, turns each returned row into an item, and
 * hands back the instance's matching list. getHistory pairs SelectTempHistory with tempConvert and
 * TempHistoryItem, while getHistory2 pairs SelectHistory with convert and HistoryItem. The two
 * paths share no state beyond the History instance, so calls can come in any order, but each call
 * replaces what its own list held before.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace ArmSADIS.Classes.HighLevel
{
    /// <summary>
    /// Loads activity history rows as typed items. Both lists belong to the instance, and the
    /// constructor creates them empty.
    /// </summary>
    public class History
    {
        List<TempHistoryItem> _list;
        List<HistoryItem> _list2;
        public History()
        {
            _list = new List<TempHistoryItem>();
            _list2 = new List<HistoryItem>();
        }
        public List<TempHistoryItem> getHistory()
        {
            // Cleared and refilled on each call; callers get this instance's list back, not a copy.
            _list.Clear();
            DataTable dt = QueryesSql.SelectTempHistory();
            // With zero rows the list stays empty after the Clear, so callers get an empty list
            // rather than null.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                    _list.Add(tempConvert(row));
            }
            return _list;
        }
        /// <summary>
        /// Follows the same clear-and-refill cycle as getHistory on its own list, so a list
        /// returned by an earlier getHistory2 call is emptied and refilled by the next one.
        /// </summary>
        public List<HistoryItem> getHistory2()
        {
            _list2.Clear();
            DataTable dt = QueryesSql.SelectHistory();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                    _list2.Add(convert(row));
            }
            return _list2;
        }
        /// <summary>
        /// Application, user and type arrive as integers here; Convert.ToInt32 and
        /// Convert.ToDateTime throw on a DBNull cell, whereas Convert.ToString turns one into an
        /// empty string, so only the message and URL columns tolerate nulls. A missing column name
        /// throws as well.
        /// </summary>
        private static HistoryItem convert(DataRow row)
        {
            return new HistoryItem(
                Convert.ToInt32(row["C_INDEX"]),
                Convert.ToInt32(row["C_APPLICATION"]), 
                Convert.ToInt32(row["C_USER"]),
                Convert.ToInt32(row["C_TYPE"]), 
                Convert.ToString(row["N_MESSAGE"]),
                Convert.ToString(row["N_URL"]), 
                Convert.ToDateTime(row["DATE_CREATE"]));
        }

        private static TempHistoryItem tempConvert(DataRow row)
        {
            // Only INDEX and DATE are parsed; every other column is kept as text, with EVENT
            // passed into the type parameter, so argument order must match the TempHistoryItem
            // constructor.
            return new TempHistoryItem(
                Convert.ToInt32(row["INDEX"]),
                Convert.ToString(row["APPLICATION"]),
                Convert.ToString(row["USERNAME"]),
                Convert.ToString(row["ROLE"]),
                Convert.ToString(row["EVENT"]),
                Convert.ToString(row["MESSAGE"]),
                Convert.ToString(row["URL"]),
                Convert.ToDateTime(row["DATE"]));
        }
    }

    public class HistoryItem
    {
        public HistoryItem(int index, int applicationIndex, int userIndex, int typeIndex, string message, string url, DateTime dateCreate)
        {
            this.index = index;
            this.applicationIndex = applicationIndex;
            this.userIndex = userIndex;
            this.typeIndex = typeIndex;
            this.message = message;
            this.url = url;
            this.dateCreate = dateCreate;
        }

        public int index { get; set; }

        public int applicationIndex { get; set; }

        public int userIndex { get; set; }

        public int typeIndex { get; set; }

        public string message { get; set; }

        public string url { get; set; }

        public DateTime dateCreate { get; set; }

    }

    public class TempHistoryItem
    {
        public TempHistoryItem(int index, string application, string user, string role, string type, string message, string url, DateTime dateCreate)
        {
            this.index = index;
            this.application = application;
            this.user = user;
            this.role = role;
            this.type = type;
            this.message = message;
            this.url = url;
            this.dateCreate = dateCreate;
        }




        public int index { get; set; }

        public string application { get; set; }

        public string user { get; set; }

        public string role { get; set; }

        public string type { get; set; }

        public string message { get; set; }

        public string url { get; set; }

        public DateTime dateCreate { get; set; }
    }
}
