/*
 * An ASP.NET admin page that finds SQL Server instances, tests a login to one of them, and then
 * creates or deletes application databases on that server. A successful connect stores its
 * connection string in session under "valideCSCD". The create, delete and database-list steps all
 * read it from there, so a connect must succeed before any of them can run. Results are shown
 * through DialogText in ASPxPopupControl1, and create and delete outcomes are also logged with
 * EventManager.pushEvent.
 */
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace ArmSADIS.ModuleAdmin {
    public partial class DbManagement : System.Web.UI.Page {
        protected void Page_Load(object sender, EventArgs e) {
            // Index 0 of rblAuthType means integrated security (see ConnectOnClick), so the
            // credentials panel is hidden only for that choice; this runs on every load, postbacks
            // included.
            Panel2.Visible = (rblAuthType.SelectedIndex != 0);
        }

        private void GetServerList() {
            // Passing false asks SMO to search beyond the local machine rather than only local
            // instances.
            var _DataTable = SmoApplication.EnumAvailableSqlServers(false);

            // When no servers are found, the current contents of cbServerList are left as they
            // were.
            if (_DataTable.Rows.Count > 0) {
                var _DataView = _DataTable.DefaultView;
                // Sorting the view and copying it back with ToTable gives rows ordered by name.
                _DataView.Sort = "Name";
                _DataTable = _DataView.ToTable();

                cbServerList.Items.Clear();

                foreach (DataRow _DataRow in _DataTable.Rows) {
                    cbServerList.Items.Add(Convert.ToString(_DataRow["Name"]));
                }

                cbServerList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Yields true only when Open succeeds; any exception, such as an unknown server or a
        /// refused login, is caught and yields false, and the using block closes the connection.
        /// </summary>
        public bool AccessExist(string connectionString) {
            var result = false;

            try {
                using (var _SqlConnection = new SqlConnection(connectionString)) {
                    _SqlConnection.Open();
                    result = (_SqlConnection.State == System.Data.ConnectionState.Open);
                }
            } catch {}

            return result;
        }

        protected void ConnectOnClick(object sender, EventArgs e) {
            var _ServerPath = cbServerList.Text;

            // Empty server text ends the handler without any message or popup.
            if (_ServerPath != string.Empty) {
                var _Builder = new SqlConnectionStringBuilder { DataSource = _ServerPath, PersistSecurityInfo = true };

                // Index 0 uses Windows integrated login; any other choice sends the login and
                // password typed into the text boxes.
                if (rblAuthType.SelectedIndex == 0) {
                    _Builder.IntegratedSecurity = true;
                } else {
                    _Builder.IntegratedSecurity = false;
                    _Builder.UserID = tbLogin.Text ?? string.Empty;
                    _Builder.Password = tbPassword.Text ?? string.Empty;
                }

                var _ConnectionString = _Builder.ConnectionString;

                // On failure the stored string is cleared, so create and delete refuse to run
                // until a new connect succeeds.
                if (!AccessExist(_ConnectionString)) {
                    CustomValidator1.IsValid = false;
                    Panel3.Visible = false;
                    Panel4.Visible = false;
                    Session["valideCSCD"] = null;
                }
                else {
                    Panel3.Visible = true;
                    Panel4.Visible = true;
                    // This string is what UpdateValideDbList, btnNewdatabase_Click and
                    // ConfirmAcceptOnClick read back from session.
                    Session["valideCSCD"] = _ConnectionString;

                    DialogText.Text = Resources.ResourceDialogs.success_connect;

                    ASPxPopupControl1.ShowOnPageLoad = true;

                    UpdateValideDbList();
                }
            }
        }

        protected void btnUpdate_Click(object sender, EventArgs e) {
            GetServerList();
        }

        protected void btnNewdatabase_Click(object sender, EventArgs e) {
                // Without a successful connect there is no server to create the database on.
                if (Session["valideCSCD"] == null) {
                    DialogText.Text = Resources.ResourceDialogs.discard_create_database_unknown;
                    EventManager.pushEvent(Page, -1, (int)EventManager.EventType.DateBaseNotCreated, Resources.ResourceDialogs.discard_create_database_unknown);
                    ASPxPopupControl1.ShowOnPageLoad = true;
                    return;
                }

                // An empty name postfix is rejected before any call to the server.
                if (tbPostfixName.Text == string.Empty) {
                    DialogText.Text = Resources.ResourceDialogs.discard_create_database;
                    EventManager.pushEvent(Page, -1, (int)EventManager.EventType.DateBaseNotCreated, Resources.ResourceDialogs.discard_create_database);
                    ASPxPopupControl1.ShowOnPageLoad = true;
                    return;
                }

                // The app setting TemplateArmWebURL is mapped to a physical path and passed with
                // the postfix and the stored connection string.
                if (QueryesSql.ActionCreateNewDatabase(Server.MapPath(ConfigurationManager.AppSettings["TemplateArmWebURL"]), tbPostfixName.Text, Session["valideCSCD"].ToString())) {
                    // The postfix box is cleared only on success, so a failed attempt keeps what
                    // was typed.
                    tbPostfixName.Text = string.Empty;

                    DialogText.Text = Resources.ResourceDialogs.success_create_database;
                    EventManager.pushEvent(Page, -1, (int)EventManager.EventType.DateBaseNewCreated, Resources.ResourceDialogs.success_create_database);
                    ASPxPopupControl1.ShowOnPageLoad = true;

                    UpdateValideDbList();
                } else {
                    DialogText.Text = Resources.ResourceDialogs.discard_create_database;
                    EventManager.pushEvent(Page, -1, (int)EventManager.EventType.DateBaseNotCreated, Resources.ResourceDialogs.discard_create_database);
                    ASPxPopupControl1.ShowOnPageLoad = true;
                }
        }

        protected void BtnDeleteDatabaseClick(object sender, EventArgs e) {
            // Only opens the confirmation popup; the database is removed in ConfirmAcceptOnClick.
            ASPxPopupControl2.ShowOnPageLoad = true;
        }

        protected void rblAuthType_SelectedIndexChanged(object sender, EventArgs e) {
            // Reads the item's Value rather than its index, so that Value must be integer text.
            Panel2.Visible = Convert.ToInt32(rblAuthType.SelectedItem.Value) != 0;
        }

        private void UpdateValideDbList() {
            cbDatabases.Items.Clear();
            // Convert.ToString turns a missing session entry into an empty string before the
            // lookup.
            cbDatabases.Items.AddRange(QueryesSql.FindArmDatabase(Convert.ToString(Session["valideCSCD"]), false));
            if (cbDatabases.Items.Count != 0) {
                cbDatabases.SelectedIndex = 0;
            }
        }

        protected void UpdateValideList(object sender, EventArgs e) {
            UpdateValideDbList();
        }

        protected void ConfirmAcceptOnClick(object sender, EventArgs e) {
            // The confirmation popup is closed first so that only the result popup is shown.
            ASPxPopupControl2.ShowOnPageLoad = false;

            // Both a selected database and a stored connection are needed before deleting.
            if (cbDatabases.SelectedItem == null || Session["valideCSCD"] == null) {
                DialogText.Text = Resources.ResourceDialogs.discard_delete_database;
                EventManager.pushEvent(Page, -1, (int)EventManager.EventType.DateBaseNotDeleted, Resources.ResourceDialogs.discard_delete_database);
                ASPxPopupControl1.ShowOnPageLoad = true;
                return;
            }

            if (QueryesSql.DeleteArmDatabase(cbDatabases.SelectedItem.Text, Session["valideCSCD"].ToString())) {
                DialogText.Text = Resources.ResourceDialogs.success_delete_database;
                EventManager.pushEvent(Page, -1, (int)EventManager.EventType.DateBaseDeleted, Resources.ResourceDialogs.success_delete_database);
                ASPxPopupControl1.ShowOnPageLoad = true;

                // Refreshing the list removes the deleted database from cbDatabases.
                UpdateValideDbList();
            } else {
                DialogText.Text = Resources.ResourceDialogs.discard_delete_database;
                EventManager.pushEvent(Page, -1, (int)EventManager.EventType.DateBaseNotDeleted, Resources.ResourceDialogs.discard_delete_database);
                ASPxPopupControl1.ShowOnPageLoad = true;
            }
        }
    }
}
