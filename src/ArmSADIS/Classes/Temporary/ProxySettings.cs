/*
 * Describes the JSON shape of the proxy settings file, mapping lowercase keys to properties.
 * Enabled and Authorization are short flags that ProxyManager treats as on when nonzero.
 */
using Newtonsoft.Json;

namespace ArmSADIS.Classes.Temporary
{
    public class ProxySettings
    {
        
        [JsonProperty(PropertyName = "enabled")]
        public short Enabled { get; set; }

        [JsonProperty(PropertyName = "hostname")]
        public string Hostname { get; set; }

        [JsonProperty(PropertyName = "port")]
        public int Port { get; set; }

        [JsonProperty(PropertyName = "authorization")]
        public short Authorization { get; set; }

        [JsonProperty(PropertyName = "username")]
        public string UserName { get; set; }

        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        /// <summary>
        /// This is the only constructor, so Json.NET calls it when deserializing and matches its
        /// parameters to the JSON keys by name.
        /// </summary>
        public ProxySettings(
            short enabled,
            string hostname,
            int port,
            short authorization,
            string username,
            string password)
        {
            Enabled = enabled;
            Hostname = hostname;
            Port = port;
            Authorization = authorization;
            UserName = username;
            Password = password;
        }
    }
}
