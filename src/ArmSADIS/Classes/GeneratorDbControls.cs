/*
 * Holds the application's four connection strings (active estimate, worked estimate, model and
 * support databases) in static fields, and builds SqlConnection, SqlCommand and SqlDataAdapter
 * objects over them. Each property returns its field once it is set. Until then, every read goes
 * to web.config, so setting a property to null restores the fallback. UpdateConnectionStrings
 * overwrites all four from the configuration opened for the request's application path. The fields
 * are static, so their values are shared by every request and user of the application domain.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Configuration;

namespace ArmSADIS.Classes
{
    /// <summary>
    /// Фабрика подключений, команд и адаптеров к базам смет, модели и поддержки.
    /// Строки подключения копируются из web.config на странице входа и в UpdateConnectionStrings;
    /// до этого (после перезапуска приложения) берутся из web.config.
    /// </summary>
    public static class GeneratorDbControls
    {
        /// <summary>
        /// Null until assigned; the getters below treat null as "use web.config".
        /// </summary>
        private static string active, work, smetaDBModel, support;

        public static string ConnectionStringActive
        {
            get { return active ?? Configured("SmetaActiveConnectionString"); }
            set { active = value; }
        }

        public static string ConnectionStringWork
        {
            get { return work ?? Configured("SmetaWorkedConnectionString"); }
            set { work = value; }
        }

        public static string ConnectionStringSmetaDBModel
        {
            get { return smetaDBModel ?? Configured("SmetaDBConnectionString"); }
            set { smetaDBModel = value; }
        }

        public static string ConnectionStringSupport
        {
            get { return support ?? Configured("ArmSupportConnectionString"); }
            set { support = value; }
        }

        private static string Configured(string name)
        {
            // Reads the named entry of the connectionStrings section that the application has
            // loaded.
            return WebConfigurationManager.ConnectionStrings[name].ConnectionString;
        }

        public static SqlConnection GetConnectionActive()
        {
            return new SqlConnection(ConnectionStringActive);
        }

        public static SqlConnection GetConnectionWork()
        {
            return new SqlConnection(ConnectionStringWork);
        }

        public static SqlConnection GetConnectionSmetaDBModel()
        {
            return new SqlConnection(ConnectionStringSmetaDBModel);
        }

        public static SqlConnection GetConnectionSupport()
        {
            return new SqlConnection(ConnectionStringSupport);
        }

        public static SqlCommand GetCommand(SqlConnection con, string query)
        {
            return new SqlCommand(query, con);
        }

        public static SqlDataAdapter GetDataAdapter(SqlConnection con, string query)
        {
            return new SqlDataAdapter(query, con);
        }

        /// <summary>
        /// Параметр команды; имя передается без "@", null передается как NULL.
        /// </summary>
        public static void SetParameter(SqlCommand cmd, string name, SqlDbType type, int size, object value)
        {
            // Adds the prefix, so a caller passes "C_USER" and the command gets @C_USER. A null
            // value is stored as DBNull.Value, which ADO.NET sends as SQL NULL.
            cmd.Parameters.Add("@" + name, type, size).Value = value ?? DBNull.Value;
        }

        public static void SetSelectParameter(SqlDataAdapter da, string name, SqlDbType type, int size, object value)
        {
            // Applies the same rule to the adapter's select command, which must already exist; it
            // does for adapters made by GetDataAdapter.
            SetParameter(da.SelectCommand, name, type, size, value);
        }

        /// <summary>
        /// Перечитывает строки подключения из web.config (активная и отработанная смета меняются в нем).
        /// </summary>
        public static void UpdateConnectionStrings(HttpRequest request)
        {
            // Reads through a Configuration object opened for the application path, not through
            // the static ConnectionStrings section used by Configured.
            var connections = WebConfigurationManager.OpenWebConfiguration(request.ApplicationPath).ConnectionStrings.ConnectionStrings;
            ConnectionStringActive = connections["SmetaActiveConnectionString"].ConnectionString;
            ConnectionStringWork = connections["SmetaWorkedConnectionString"].ConnectionString;
            ConnectionStringSmetaDBModel = connections["SmetaDBConnectionString"].ConnectionString;
            ConnectionStringSupport = connections["ArmSupportConnectionString"].ConnectionString;
        }
    }
}
