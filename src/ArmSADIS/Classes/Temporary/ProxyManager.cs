/*
 * Holds proxy settings in one shared instance, read from a JSON settings file. LoadOnDemand must
 * run before GetWebProxy or IsEnabled, because ProxySettings stays null until then and both would
 * throw NullReferenceException. A missing file is created with default values, and those defaults
 * are used.
 */
using System;
using System.IO;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
/*
 * Нетривиальный способ програмного получения настроек proxy-сервер для выходя в интернет
 * Нет надобности проверять наличие такого файла. Если его нет, то он появится после запуска режима отладки
 * 
 */
namespace ArmSADIS.Classes.Temporary
{
    public sealed class ProxyManager
    {
        // Singleton
        private ProxySettings ProxySettings;
        private string SettingsFilename;

        private static readonly ProxyManager instance = new ProxyManager();

        public WebProxy GetWebProxy()
        {
            WebProxy webProxy = new WebProxy();

            Uri uri = new Uri(string.Format("http://{0}:{1}", ProxySettings.Hostname, ProxySettings.Port));
            webProxy.Address = uri;
            // Any nonzero Authorization value attaches the stored user name and password.
            if (ProxySettings.Authorization != 0)
                webProxy.Credentials = new NetworkCredential(ProxySettings.UserName, ProxySettings.Password);

            return webProxy;
        }

        public bool IsEnabled()
        {
            // Any nonzero Enabled value counts as enabled.
            return ProxySettings.Enabled == 0 ? false : true;
        }

        public void LoadOnDemand(string settingsFile)
        {
            SettingsFilename = settingsFile;
            if (File.Exists(settingsFile))
            {
                var reader = new StreamReader(settingsFile);
                string file = reader.ReadToEnd();
                reader.Close();
                // An empty file leaves ProxySettings as it was, which is null on the first load.
                if (file != null && file != "")
                {
                    ProxySettings = JsonConvert.DeserializeObject<ProxySettings>(file);    
                }
            }
            else
            {
                // The written defaults have Enabled set to 0, so IsEnabled returns false until the
                // file is edited.
                ProxySettings proxy = new ProxySettings(0, "XXX.XXX.XXX.XXX", 8080, 1, "login", "password");
                string file = JsonConvert.SerializeObject(proxy, Formatting.Indented);
                var writer = new StreamWriter(settingsFile);
                writer.WriteLine(file);
                writer.Close();
                ProxySettings = proxy;
            }
        }

        public static ProxyManager Instance
        {
            get
            {
                return instance;
            }
        }
        /// <summary>
        /// Private, so Instance is the only way to get a ProxyManager.
        /// </summary>
        ProxyManager() { }
    }
}
