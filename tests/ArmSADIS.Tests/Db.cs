using System.Configuration;
using System.Data.SqlClient;

namespace ArmSADIS.Tests
{
    /// <summary>Test data put straight into the databases of the SQL Server stand-in.</summary>
    public static class Db
    {
        /// <summary>A user in SmetaDB with the program's password hash; returns its C_USER.</summary>
        public static int AddUser(string login, string password, int role, bool enabled = true)
        {
            return System.Convert.ToInt32(Scalar("SmetaDBConnectionString",
                "INSERT INTO D_USER (LOGIN, DISPLAY_NAME, ENABLED, C_ROLE, PWD) VALUES (@p0, @p1, @p2, @p3, @p4); SELECT CAST(SCOPE_IDENTITY() AS int)",
                login, "Пользователь " + login, enabled ? 1 : 0, role, TallazaSecurity.Authorization.MakePwd(password, login.ToLower())));
        }

        public static string Connection(string name)
        {
            return ConfigurationManager.ConnectionStrings[name].ConnectionString;
        }

        /// <summary>Runs the SQL on the named connection with @p0, @p1, ... and returns the first value.</summary>
        public static object Scalar(string connection, string sql, params object[] values)
        {
            using (var con = new SqlConnection(Connection(connection)))
            using (var cmd = new SqlCommand(sql, con))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                con.Open();
                return cmd.ExecuteScalar();
            }
        }
    }
}
