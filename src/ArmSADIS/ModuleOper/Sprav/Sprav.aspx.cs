/*
 * Lists every connection string known to ConnectionManager in a list box as its name, a dash and
 * the string with passwords removed. The list is cleared and rebuilt on each load, postbacks
 * included.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ArmSADIS.Classes;
using Resources;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxGridView.Export;
using ArmSADIS.Classes.Temporary;
using DevExpress.Web.ASPxTreeList;
using System.Configuration;
using System.Web.Configuration;
using ArmSADIS.ModuleOper.Reports;
using DevExpress.Web.ASPxEditors;
using System.Data.Common;


namespace ArmSADIS.ModuleOper.Sprav
{
    public partial class Sprav : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ((ASPxListEdit)ASPxListBox1).Items.Clear();
            ConnectionManager conn = new ConnectionManager();
            foreach (ConnectionStringSettings ConStr in conn.connections)
            {
                ((ASPxListEdit)ASPxListBox1).Items.Add(ConStr.Name + " - " + WithoutPassword(ConStr.ConnectionString));
            }
        }

        /// <summary>
        /// Parses with DbConnectionStringBuilder, whose key lookup ignores case, drops Password and
        /// Pwd, and writes the string back out. Text that fails to parse yields an empty string, so
        /// its entry shows only the name and dash. A nested provider connection string is cleaned
        /// by recursion: metadata=m;provider connection string="Data Source=s;Password=p" comes
        /// back with the inner part as Data Source=s.
        /// </summary>
        private static string WithoutPassword(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            try
            {
                builder.ConnectionString = connectionString;
            }
            catch (ArgumentException)
            {
                return String.Empty;
            }
            builder.Remove("Password");
            builder.Remove("Pwd");
            object inner;
            if (builder.TryGetValue("provider connection string", out inner))
                builder["provider connection string"] = WithoutPassword(Convert.ToString(inner));
            return builder.ConnectionString;
        }
    }
}
