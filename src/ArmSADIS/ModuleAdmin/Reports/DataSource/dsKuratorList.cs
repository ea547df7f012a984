// The typed data set of xrKuratorList and its table adapter (generated from an .xsd that was not in the tree).
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace ArmSADIS.ModuleAdmin.Reports.DataSource
{
    /// <summary>The curators' list: table D_USER.</summary>
    public class dsKuratorList : DataSet
    {
        /// <summary>
        /// The data set is built in code with a single table, D_USER.
        /// </summary>
        public dsKuratorList()
        {
            DataSetName = "dsKuratorList";
            Tables.Add(new D_USERDataTable());
        }

        /// <summary>
        /// The cast holds because the constructor adds a D_USERDataTable under this name.
        /// </summary>
        public D_USERDataTable D_USER { get { return (D_USERDataTable)Tables["D_USER"]; } }

        public class D_USERDataTable : DataTable
        {
            public D_USERDataTable() : base("D_USER")
            {
                Columns.Add("C_USER", typeof(int));
                // All of these are string columns; only C_USER and ENABLED are ints.
                foreach (string name in new[] { "LOGIN", "DISPLAY_NAME", "NAME1", "NAME2", "NAME3", "DEPARTMENT", "POST", "PHONE" })
                    Columns.Add(name, typeof(string));
                Columns.Add("ENABLED", typeof(int));
                // With C_USER as primary key, a second Fill with ClearBeforeFill off merges rows
                // by key instead of duplicating them.
                PrimaryKey = new[] { Columns["C_USER"] };
            }
        }
    }
}

namespace ArmSADIS.ModuleAdmin.Reports.DataSource.dsKuratorListTableAdapters
{
    /// <summary>Fills D_USER with the curators (role 4) from SmetaDB.</summary>
    public class AdapterKurator : Component
    {
        /// <summary>
        /// Clearing is on by default, so each Fill replaces the table's previous contents.
        /// </summary>
        public AdapterKurator() { ClearBeforeFill = true; }

        public bool ClearBeforeFill { get; set; }

        public int Fill(dsKuratorList.D_USERDataTable dataTable)
        {
            using (var connection = new SqlConnection(ConfigurationManager.ConnectionStrings["SmetaDBConnectionString"].ConnectionString))
            using (var adapter = new SqlDataAdapter("SELECT C_USER, LOGIN, DISPLAY_NAME, NAME1, NAME2, NAME3, DEPARTMENT, POST, PHONE, ENABLED FROM D_USER WHERE C_ROLE = @C_ROLE ORDER BY LOGIN", connection))
            {
                // Role 4 is fixed in code, so the table receives only users of that role, sorted
                // by login.
                adapter.SelectCommand.Parameters.AddWithValue("@C_ROLE", 4);
                if (ClearBeforeFill) dataTable.Clear();
                // Returns the row count that SqlDataAdapter.Fill reports.
                return adapter.Fill(dataTable);
            }
        }
    }
}
