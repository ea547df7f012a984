// Stand-in for SMO's SmoApplication.EnumAvailableSqlServers: lists the SQL Servers that answer on this machine's port 1433.
using System;
using System.Data;
using System.Net.Sockets;

namespace Microsoft.SqlServer.Management.Common { internal static class NamespaceMarker { } }

namespace Microsoft.SqlServer.Management.Smo
{
    public static class SmoApplication
    {
        /// <summary>A table with a "Name" column (the connectable server name) for each server found.</summary>
        public static DataTable EnumAvailableSqlServers(bool localOnly)
        {
            var table = new DataTable("SqlServers");
            table.Columns.Add("Name", typeof(string));
            try
            {
                using (var client = new TcpClient())
                    if (client.ConnectAsync("127.0.0.1", 1433).Wait(2000) && client.Connected)
                        table.Rows.Add("127.0.0.1,1433");
            }
            catch (AggregateException) { }
            return table;
        }
    }
}
