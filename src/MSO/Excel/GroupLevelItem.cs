/*
 * Records nested row-group ranges as a level, a top row and a bottom row, where a bottom of -1
 * marks a group that is still open. GroupLevel keeps the items in the order they were added. Its
 * close methods set a bottom row and also close the still-open items of the same or a deeper level
 * that come before it. GetLastGroupItem finds the most recent item at a given level.
 */
using MSO.Excel;

namespace MSO.Excel
{
    public class GroupLevelItem
    {
        private int _level;
        private int _Top;
        private int _Bottom;

        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }
        public int Top
        {
            get { return _Top; }
            set { _Top = value; }
        }
        public int Bottom
        {
            get { return _Bottom; }
            set { _Bottom = value; }
        }

        public GroupLevelItem( int level, int top, int bottom)
        {
            this.Level = level;
            this.Top = top;
            this.Bottom = bottom;
        }

        /// <summary>
        /// Creates an open group. Its bottom is set later by Close, CloseGroup or CloseLastGroup.
        /// </summary>
        public GroupLevelItem( int level, int top)
        {
            this.Level = level;
            this.Top = top;
            this.Bottom = -1;
        }
        
        public bool IsClosed()
        {
            return this.Bottom == -1 ? false : true;
        }

        /// <summary>
        /// Sets the bottom only while the group is still open, so a second call never moves an
        /// existing bottom.
        /// </summary>
        public void Close(GroupLevel sender, int bottom)
        {
            if (this.Bottom == -1)
                this.Bottom = bottom;
         }

    }

    public class GroupLevel
    {
        public System.Collections.Generic.List<GroupLevelItem> Items;

        public GroupLevel()
        {
            Items = new System.Collections.Generic.List<GroupLevelItem>();
        }

        public int Count()
        {
            return Items.Count;
        }

        /// <summary>
        /// Scans from the end, so the most recently added item at that level is returned. Returns
        /// null when no item has that level.
        /// </summary>
        public GroupLevelItem GetLastGroupItem(int level)
        {
            GroupLevelItem result = null;

            for (int i = Items.Count - 1; i >= 0; i--)
            {
                if (Items[i].Level == level)
                {
                    result = Items[i];
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Overwrites the bottom of the item at index, then closes every open item from index down
        /// to 0 whose level is at least that item's level. Lower-level items are skipped without
        /// stopping the scan. For example, with levels [2, 1, 2], CloseGroup(2, 8) closes items 2
        /// and 0 but not item 1.
        /// </summary>
        public void CloseGroup(int index, int bottom)
        {
            Items[index].Bottom = bottom;

            if (index == 0)
                return;

            for (int i = index; i >= 0; i--)
            {
                if (Items[i].Level >= Items[index].Level)
                {
                    if (!Items[i].IsClosed())
                        Items[i].Bottom = bottom;
                }
            }
        }

        /// <summary>
        /// Closes the last item, then walks backwards closing open items with a level of at least
        /// the given level, and stops at the first lower-level item. For example, with open levels
        /// [1, 2, 3], CloseLastGroup(2, 10) closes the items at levels 3 and 2, and level 1 stays
        /// open.
        /// </summary>
        public void CloseLastGroup(int level, int bottom)
        {
            Items[Items.Count - 1].Bottom = bottom;

            for (int i = Items.Count - 2; i >= 0; i--)
            {
                if (Items[i] == null)
                    return;
                else
                {
                    if (Items[i].Level >= level)
                    {
                        if (!Items[i].IsClosed())
                            Items[i].Bottom = bottom;
                    }
                    else return;
                }
            }
        }
    }
}
