namespace Resources
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "10.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ResourceDataQueries
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal ResourceDataQueries()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Resources.ResourceDataQueries", global::System.Reflection.Assembly.Load("App_GlobalResources"));
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string ContractorsByUniqueValue
        {
            get { return ResourceManager.GetString("ContractorsByUniqueValue", resourceCulture); }
        }

        internal static string GetActs
        {
            get { return ResourceManager.GetString("GetActs", resourceCulture); }
        }

        internal static string GetActSanctionByActId
        {
            get { return ResourceManager.GetString("GetActSanctionByActId", resourceCulture); }
        }

        internal static string GetContractor
        {
            get { return ResourceManager.GetString("GetContractor", resourceCulture); }
        }

        internal static string GetContractorsByKuratorId
        {
            get { return ResourceManager.GetString("GetContractorsByKuratorId", resourceCulture); }
        }

        internal static string GetContractsByContractorId
        {
            get { return ResourceManager.GetString("GetContractsByContractorId", resourceCulture); }
        }

        internal static string GetDopContractDelInfo
        {
            get { return ResourceManager.GetString("GetDopContractDelInfo", resourceCulture); }
        }

        internal static string GetDopContractsInMonths
        {
            get { return ResourceManager.GetString("GetDopContractsInMonths", resourceCulture); }
        }

        internal static string GetGenContractorsByContractorId
        {
            get { return ResourceManager.GetString("GetGenContractorsByContractorId", resourceCulture); }
        }

        internal static string GetMonths
        {
            get { return ResourceManager.GetString("GetMonths", resourceCulture); }
        }

        internal static string GetObjectElement
        {
            get { return ResourceManager.GetString("GetObjectElement", resourceCulture); }
        }

        internal static string SetChangingObjects
        {
            get { return ResourceManager.GetString("SetChangingObjects", resourceCulture); }
        }
    }
}
