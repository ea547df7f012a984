/*
 * Returns SQL command text by name from an XML file. On the first lookup the file at
 * ConfigFilePath is loaded, and the Provider element whose type attribute equals the enum name is
 * cached. Each call then searches that element's Command children by their name attribute.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Tallaza.Core.Enums;

namespace Tallaza.Core.Providers
{
    /// <summary>
    /// Тексты SQL-команд по имени из XML-файла вида
    /// &lt;Commands xmlns="..."&gt;&lt;Provider type="ProviderSql"&gt;&lt;Command name="..."&gt;SQL&lt;/Command&gt;...
    /// </summary>
    public class TSqlCommandsProvider
    {
        private readonly TProviderType providerType;
        private readonly XNamespace xmlNamespace;
        private XElement provider;

        public TSqlCommandsProvider(TProviderType type, string xmlNamespace)
        {
            providerType = type;
            this.xmlNamespace = xmlNamespace;
        }

        public string ConfigFilePath { get; set; }

        public string GetSqlCommandByName(string name)
        {
            // ConfigFilePath must be set before the first call, and changing it afterwards has no
            // effect. A file without a matching Provider makes First throw.
            if (provider == null)
                provider = XDocument.Load(ConfigFilePath).Root.Elements(xmlNamespace + "Provider")
                    .First(p => (string)p.Attribute("type") == providerType.ToString());
            XElement command = provider.Elements(xmlNamespace + "Command").FirstOrDefault(c => (string)c.Attribute("name") == name);
            if (command == null)
                throw new ArgumentException("Команда не найдена: " + name, "name");
            return command.Value;
        }
    }
}
