namespace Resources {
    
    
    /// <summary>
    ///   Класс ресурса со строгим типом для поиска локализованных строк и т.д.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "10.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ResourcePath {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourcePath() {
        }
        
        /// <summary>
        ///   Возврат кэшированного экземпляра ResourceManager, используемого этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.ResourcePath", global::System.Reflection.Assembly.Load("App_GlobalResources"));
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгим типом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string CONNECT_ENTITY_ACTIVE {
            get {
                return ResourceManager.GetString("CONNECT_ENTITY_ACTIVE", resourceCulture);
            }
        }
        
        internal static string CONNECT_ENTITY_MODEL {
            get {
                return ResourceManager.GetString("CONNECT_ENTITY_MODEL", resourceCulture);
            }
        }
        
        internal static string CONNECT_ENTITY_WORK {
            get {
                return ResourceManager.GetString("CONNECT_ENTITY_WORK", resourceCulture);
            }
        }
        
        internal static string CONNECT_LIST_FULLPATH {
            get {
                return ResourceManager.GetString("CONNECT_LIST_FULLPATH", resourceCulture);
            }
        }
        
        internal static string CONNECT_PROXY_SERVER {
            get {
                return ResourceManager.GetString("CONNECT_PROXY_SERVER", resourceCulture);
            }
        }
        
        internal static string CONNECT_SQL_ACTIVE {
            get {
                return ResourceManager.GetString("CONNECT_SQL_ACTIVE", resourceCulture);
            }
        }
        
        internal static string CONNECT_SQL_MODEL {
            get {
                return ResourceManager.GetString("CONNECT_SQL_MODEL", resourceCulture);
            }
        }
        
        internal static string CONNECT_SQL_WORK {
            get {
                return ResourceManager.GetString("CONNECT_SQL_WORK", resourceCulture);
            }
        }
        
        internal static string CONNECT_WORK_REFERENCES {
            get {
                return ResourceManager.GetString("CONNECT_WORK_REFERENCES", resourceCulture);
            }
        }
    }
}
