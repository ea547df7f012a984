namespace ArmSADIS.ModuleOper
{
    using System;
    using System.Collections;

    public static class CheckedSql
    {
        /// <summary>
        /// Shared by all callers for the life of the process; entries stay until Remove is called.
        /// Writes go through a synchronized Hashtable wrapper.
        /// </summary>
        private static Hashtable _sqlProcess = Hashtable.Synchronized(new Hashtable());

        public static string GetResult(Guid id)
        {
            if (_sqlProcess.Contains(id))
            {
                return Convert.ToString(_sqlProcess[id]);                
            }
            else
            {
                // An unknown id gives an empty string, not null.
                return "";
            }
        }

        public static void Add(Guid id, string value)
        {
            // Adding an id that already exists replaces its earlier value.
            _sqlProcess[id] = value;
        }
        public static void Remove(Guid id)
        {
            _sqlProcess.Remove(id);
        }
    }
}
