namespace Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "10.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class SpecResSystemAction {
        
        /// <summary>
        /// Created lazily on first access. There is no lock, so two threads may each create one,
        /// and the last assignment wins.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// A null culture makes lookups use the current thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SpecResSystemAction() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the resource file name in App_GlobalResources. A
                    // mismatch fails only at the first string lookup.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.SpecResSystemAction", global::System.Reflection.Assembly.Load("App_GlobalResources"));
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                // Setting the culture affects every later lookup through this class, on all
                // threads.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DECLARE @error int;
        ///            EXECUTE @error = push_log_event
        ///                @c_module=7,
        ///                @c_level_event=3,
        ///                @c_login=%5BLogin%5D,
        ///                @c_caption=%22%5BCaption%5D%22,
        ///                @message=&apos;%5BMessage%5D&apos;;
        ///            IF (@error!=0) SELECT 99; ELSE SELECT 0;.
        /// </summary>
        internal static string pushLogEvent {
            get {
                // Returns null if the key is absent from the resource file.
                return ResourceManager.GetString("pushLogEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на select
        /// [C_MODULE]
        /// ,[C_LEVEL_EVENT]
        /// ,[C_LOGIN]
        /// ,[CAPTION]
        /// ,[DATE_WORK]
        /// ,[MESSAGE]
        ///  from D_SYSTEM_ACTION
        /// ORDER BY DATE_WORK DESC.
        /// </summary>
        internal static string selectAllHistory {
            get {
                // The text orders by DATE_WORK descending, so the newest entries come first.
                return ResourceManager.GetString("selectAllHistory", resourceCulture);
            }
        }
    }
}
