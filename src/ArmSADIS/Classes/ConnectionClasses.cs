/*
 * Holds the application's database connection settings in two independent ways. ConnectionList is
 * a single shared instance that reads a JSON file, located by mapping a resource path through the
 * current page's server, into a list of ConnectionItem name/connection-string pairs. When that
 * file is missing, it writes a template file with two entries instead. ConnectionManager, on
 * construction, copies the connection strings from the root web configuration and exposes them
 * through ConnectTo. The two classes share no state, and ConnectionList needs a live Page for
 * every call because the file path is resolved per request.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web.Security;


namespace ArmSADIS.Classes
{
	using System;
	using System.Web.Configuration;
	using System.Configuration;
    using Newtonsoft.Json;

    #region "Classes"

	public class ConnectionItem
	{

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "connectionstring")]
		public string ConnectionString {get; set; }

		/// <summary>
		/// Json.NET can build items through this constructor, since it is the only one: it matches
		/// the parameters name and connectionString to the JSON keys "name" and "connectionstring"
		/// by name, ignoring case.
		/// </summary>
		public ConnectionItem (string name, string connectionString) {
			this.Name = name;
			this.ConnectionString = connectionString;
		}
	}

	public class ConnectionList
	{
		
        /// <summary>
        /// Set once by the static constructor and never replaced inside this class, so every caller
        /// that reads Instance works on the same list.
        /// </summary>
        public static ConnectionList Instance;

        static ConnectionList()
        {
            Instance = new ConnectionList();
        }

        private IList<ConnectionItem> _connectionList = new List<ConnectionItem>();

        /// <summary>
        /// The private constructor leaves the static constructor as the only place in this class
        /// that creates an instance.
        /// </summary>
        private ConnectionList()
        {
        }



        #region "Load methods"

        /// <summary>
        /// Returns an empty string on success or the exception message on failure.
        /// </summary>
        public string InitNewConfig(System.Web.UI.Page page)
        {
            string result = string.Empty;

            var pathFile = page.Server.MapPath(Resources.ResourcePath.CONNECT_LIST_FULLPATH);
            // The delete runs outside the try block, so an I/O error here reaches the caller as an
            // exception rather than as the returned message.
            if (System.IO.File.Exists(pathFile)) System.IO.File.Delete(pathFile);

            try
            {
                IList<ConnectionItem> list = new List<ConnectionItem>();

                // Both connection formats are filled with the literal tokens <HOSTNAME>,
                // <INSTANCE>, <LOGIN> and <PASSWORD>, so the file written here holds no usable
                // connection until those tokens are edited.
                list.Add(new ConnectionItem("SmetaDBConnectionString", string.Format(Resources.ResourcePath.CONNECT_SQL_MODEL, 
                    "<HOSTNAME>", "<INSTANCE>", "<LOGIN>", "<PASSWORD>")));

                  list.Add(new ConnectionItem("SmetaDBEntities", string.Format(Resources.ResourcePath.CONNECT_ENTITY_MODEL,
                      "<HOSTNAME>", "<INSTANCE>", "<LOGIN>", "<PASSWORD>")));

                var jsonData = JsonConvert.SerializeObject(list, Newtonsoft.Json.Formatting.Indented);
                System.IO.StreamWriter SW;
                SW = new System.IO.StreamWriter(pathFile);
                SW.WriteLine (jsonData);
                SW.Close();
            }
            catch (Exception errInit)
            {
                result = errInit.Message;
            }

            return result;
        }

        public Foundation.ErrorCode LoadOnDemand(System.Web.UI.Page page)
        {
            Foundation.ErrorCode result = new Foundation.ErrorCode();

            var pathFile = page.Server.MapPath(Resources.ResourcePath.CONNECT_LIST_FULLPATH);

            if (System.IO.File.Exists(pathFile))
            {
                try
                {
                    System.IO.StreamReader SR;
                    string content;
                    SR = new System.IO.StreamReader(pathFile);
                    content = SR.ReadToEnd();
                    SR.Close();
                    // An empty file leaves the previously loaded list in place. Any non-empty
                    // content replaces the whole list.
                    if (!string.IsNullOrEmpty(content))
                    {
                        _connectionList = JsonConvert.DeserializeObject<List<ConnectionItem>>(content);
                    }

                }
                catch (Exception errLoad)
                {
                    result.Message = errLoad.Message;
                }

            } //если нет файла создаем
            else 
            {
                // When the file is missing, the list is not loaded at all. Code becomes 100 only
                // if the template was written without error, and Fill receives the same message
                // whether or not writing succeeded.
                var resInit = InitNewConfig(page);

                if (string.IsNullOrEmpty(resInit))
                    result.Code = 100;

                result.Fill("Авторизация невозможна. Обратитесь к администратору.");
            }


            return result;
        }
        #endregion

	}

    public class ConnectionManager
    {
        //ActiveConnectionString
        public const string SQL_CONNECTION_ACTIVE = "SmetaActiveConnectionString";
        //WorkedConnectionString
        public const string SQL_CONNECTION_WORK = "SmetaWorkedConnectionString";
        //FullDBConnectionString
        public const string SQL_CONNECTION_MODEL = "SmetaDBConnectionString";

        public const string ENTITY_CONNECTION_ACTIVE = "ArmActiveEntities";
        public const string ENTITY_CONNECTION_WORK   = "ArmWorkedEntities";   
        public const string ENTITY_CONNECTION_MODEL  = "SmetaDBEntities";

        public const string ERROR_CONNECTION_MODEL = "SmetaDBEntities";

        //объекты подключения
        internal ConnectionStringSettingsCollection connections;
        public ConnectionStringSettingsCollection ConnectTo{
            get{ return connections; }
        }

        //подключения из пользовательских секций
        #region "Конфигурация пользовательская"
        internal System.Configuration.Configuration rootWebConfig = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~");
        #endregion

        /// <summary>
        /// Field initializers run before the constructor body, so rootWebConfig is already open
        /// when GetConnections reads it.
        /// </summary>
        public ConnectionManager (){
          connections = GetConnections();
        }

        private ConnectionStringSettingsCollection GetConnections () {
          ConnectionStringSettingsCollection cscs = new ConnectionStringSettingsCollection ();
          foreach (ConnectionStringSettings cssItem in rootWebConfig.ConnectionStrings.ConnectionStrings){
            // Every entry except the one named LocalSqlServer is copied, in the order the
            // configuration section enumerates them.
            if (cssItem.Name != "LocalSqlServer")
              cscs.Add (cssItem);
          }
          return cscs;
        }
	}

    #endregion
}
