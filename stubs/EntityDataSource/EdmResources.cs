// Stands in for the XML schemas and the SqlClient provider manifest that Mono's System.Data.Entity.dll does not embed.
using System;
using System.IO;
using System.Reflection;
using System.Text;

[assembly: System.Web.PreApplicationStartMethod(typeof(EdmOnMono.EdmResources), "Register")]

namespace EdmOnMono
{
    /// <summary>
    /// EF4 reads its CSDL/SSDL/MSL schemas and the SqlClient provider manifest from resources of
    /// System.Data.Entity. Mono's build has none, so every metadata load fails. Register() answers
    /// AppDomain.ResourceResolve for those names: the schemas accept any content of their namespace
    /// (EF checks the documents itself while parsing), the manifest lists the SQL Server types.
    /// </summary>
    public static class EdmResources
    {
        private const string Prefix = "System.Data.Resources.";
        private static bool registered;

        // resource name, target namespace, root element (null: attributes only)
        private static readonly string[,] Schemas =
        {
            { "CSDLSchema_1.xsd", "http://schemas.microsoft.com/ado/2006/04/edm", "Schema" },
            { "CSDLSchema_1_1.xsd", "http://schemas.microsoft.com/ado/2007/05/edm", "Schema" },
            { "CSDLSchema_2.xsd", "http://schemas.microsoft.com/ado/2008/09/edm", "Schema" },
            { "CSDLSchema_3.xsd", "http://schemas.microsoft.com/ado/2009/11/edm", "Schema" },
            { "SSDLSchema.xsd", "http://schemas.microsoft.com/ado/2006/04/edm/ssdl", "Schema" },
            { "SSDLSchema_2.xsd", "http://schemas.microsoft.com/ado/2009/02/edm/ssdl", "Schema" },
            { "SSDLSchema_3.xsd", "http://schemas.microsoft.com/ado/2009/11/edm/ssdl", "Schema" },
            { "CSMSL_1.xsd", "urn:schemas-microsoft-com:windows:storage:mapping:CS", "Mapping" },
            { "CSMSL_2.xsd", "http://schemas.microsoft.com/ado/2008/09/mapping/cs", "Mapping" },
            { "CSMSL_3.xsd", "http://schemas.microsoft.com/ado/2009/11/mapping/cs", "Mapping" },
            { "ProviderServices.ProviderManifest.xsd", "http://schemas.microsoft.com/ado/2006/04/edm/providermanifest", "ProviderManifest" },
            { "CodeGenerationSchema.xsd", "http://schemas.microsoft.com/ado/2006/04/codegeneration", null },
            { "AnnotationSchema.xsd", "http://schemas.microsoft.com/ado/2009/02/edm/annotation", null },
            { "EntityStoreSchemaGenerator.xsd", "http://schemas.microsoft.com/ado/2007/12/edm/EntityStoreSchemaGenerator", null },
        };

        // name, primitive kind, facets
        private static readonly string[,] SqlTypes =
        {
            { "tinyint", "Byte", "" }, { "smallint", "Int16", "" }, { "int", "Int32", "" }, { "bigint", "Int64", "" },
            { "bit", "Boolean", "" }, { "uniqueidentifier", "Guid", "" }, { "float", "Double", "" }, { "real", "Single", "" },
            { "decimal", "Decimal", "<Precision Minimum='1' Maximum='38' DefaultValue='18' Constant='false'/><Scale Minimum='0' Maximum='38' DefaultValue='0' Constant='false'/>" },
            { "numeric", "Decimal", "<Precision Minimum='1' Maximum='38' DefaultValue='18' Constant='false'/><Scale Minimum='0' Maximum='38' DefaultValue='0' Constant='false'/>" },
            { "money", "Decimal", "<Precision DefaultValue='19' Constant='true'/><Scale DefaultValue='4' Constant='true'/>" },
            { "smallmoney", "Decimal", "<Precision DefaultValue='10' Constant='true'/><Scale DefaultValue='4' Constant='true'/>" },
            { "datetime", "DateTime", "<Precision DefaultValue='3' Constant='true'/>" },
            { "smalldatetime", "DateTime", "<Precision DefaultValue='0' Constant='true'/>" },
            { "date", "DateTime", "<Precision DefaultValue='0' Constant='true'/>" },
            { "datetime2", "DateTime", "<Precision Minimum='0' Maximum='7' DefaultValue='7' Constant='false'/>" },
            { "time", "Time", "<Precision Minimum='0' Maximum='7' DefaultValue='7' Constant='false'/>" },
            { "datetimeoffset", "DateTimeOffset", "<Precision Minimum='0' Maximum='7' DefaultValue='7' Constant='false'/>" },
            { "char", "String", Str("Minimum='1' Maximum='8000' DefaultValue='8000' Constant='false'", false, true) },
            { "varchar", "String", Str("Minimum='1' Maximum='8000' DefaultValue='8000' Constant='false'", false, false) },
            { "varchar(max)", "String", Str("DefaultValue='2147483647' Constant='true'", false, false) },
            { "text", "String", Str("DefaultValue='2147483647' Constant='true'", false, false) },
            { "nchar", "String", Str("Minimum='1' Maximum='4000' DefaultValue='4000' Constant='false'", true, true) },
            { "nvarchar", "String", Str("Minimum='1' Maximum='4000' DefaultValue='4000' Constant='false'", true, false) },
            { "nvarchar(max)", "String", Str("DefaultValue='1073741823' Constant='true'", true, false) },
            { "ntext", "String", Str("DefaultValue='1073741823' Constant='true'", true, false) },
            { "xml", "String", Str("DefaultValue='1073741823' Constant='true'", true, false) },
            { "binary", "Binary", Bin("Minimum='1' Maximum='8000' DefaultValue='8000' Constant='false'", true) },
            { "varbinary", "Binary", Bin("Minimum='1' Maximum='8000' DefaultValue='8000' Constant='false'", false) },
            { "varbinary(max)", "Binary", Bin("DefaultValue='2147483647' Constant='true'", false) },
            { "image", "Binary", Bin("DefaultValue='2147483647' Constant='true'", false) },
            { "timestamp", "Binary", Bin("DefaultValue='8' Constant='true'", true) },
            { "rowversion", "Binary", Bin("DefaultValue='8' Constant='true'", true) },
        };

        private static string Str(string maxLength, bool unicode, bool fixedLength)
        {
            return "<MaxLength " + maxLength + "/><Unicode DefaultValue='" + (unicode ? "true" : "false") + "' Constant='true'/><FixedLength DefaultValue='"
                + (fixedLength ? "true" : "false") + "' Constant='true'/>";
        }

        private static string Bin(string maxLength, bool fixedLength)
        {
            return "<MaxLength " + maxLength + "/><FixedLength DefaultValue='" + (fixedLength ? "true" : "false") + "' Constant='true'/>";
        }

        public static void Register()
        {
            lock (Schemas)
            {
                if (registered) return;
                AppDomain.CurrentDomain.ResourceResolve += (sender, args) => Text(args.Name) != null ? ResourceAssembly.Instance : null;
                registered = true;
            }
        }

        private static string Text(string name)
        {
            if (name == null || !name.StartsWith(Prefix, StringComparison.Ordinal)) return null;
            name = name.Substring(Prefix.Length);
            if (name == "SqlClient.SqlProviderServices.ProviderManifest.xml")
            {
                // The manifest text built here has only a Types list and no Functions section,
                // unlike the SqlClient provider manifest in System.Data.Entity, which also
                // declares the SQL Server store functions. No store function is described by this
                // text.
                var s = new StringBuilder("<ProviderManifest Namespace='SqlServer' xmlns='http://schemas.microsoft.com/ado/2006/04/edm/providermanifest'><Types>");
                for (int i = 0; i < SqlTypes.GetLength(0); i++)
                    s.Append("<Type Name='" + SqlTypes[i, 0] + "' PrimitiveTypeKind='" + SqlTypes[i, 1] + "'>"
                        + (SqlTypes[i, 2].Length > 0 ? "<FacetDescriptions>" + SqlTypes[i, 2] + "</FacetDescriptions>" : "") + "</Type>");
                return s.Append("</Types></ProviderManifest>").ToString();
            }
            for (int i = 0; i < Schemas.GetLength(0); i++)
            {
                if (Schemas[i, 0] != name) continue;
                // Each declared root element gets this open content type, which admits any child
                // element or attribute without checking it. The schema files in System.Data.Entity
                // instead describe every element and attribute, so a model file that breaks their
                // structure still passes validation against these texts.
                var any = "<xs:complexType><xs:sequence><xs:any minOccurs='0' maxOccurs='unbounded' processContents='skip'/></xs:sequence>"
                    + "<xs:anyAttribute processContents='skip'/></xs:complexType>";
                return "<xs:schema targetNamespace='" + Schemas[i, 1] + "' elementFormDefault='qualified' xmlns:xs='http://www.w3.org/2001/XMLSchema'>"
                    + (Schemas[i, 2] == null ? "" : "<xs:element name='" + Schemas[i, 2] + "'>" + any + "</xs:element>") + "</xs:schema>";
            }
            return null;
        }

        /// <summary>The assembly handed back to ResourceResolve; it only serves the texts above.</summary>
        private sealed class ResourceAssembly : Assembly
        {
            public static readonly ResourceAssembly Instance = new ResourceAssembly();

            public override Stream GetManifestResourceStream(string name)
            {
                var text = Text(name);
                return text == null ? null : new MemoryStream(Encoding.UTF8.GetBytes(text));
            }
        }
    }
}
