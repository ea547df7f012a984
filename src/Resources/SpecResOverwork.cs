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
    internal class SpecResOverwork {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SpecResOverwork() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Lazy creation without locking, as in the other resource classes.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // Resolved from App_GlobalResources by the base name
                    // "Resources.SpecResOverwork".
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.SpecResOverwork", global::System.Reflection.Assembly.Load("App_GlobalResources"));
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
                // A culture set here applies to all later lookups through this class.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на SELECT D_SMETA.C_GROUP_WORK, STR(DATEPART(yyyy, D_SMETA_OVERWORK.DATE_DONE),4)+&apos;-&apos;+STR(DATEPART(mm, D_SMETA_OVERWORK.DATE_DONE),2)+&apos;-&apos;+STR(DATEPART(dd, D_SMETA_OVERWORK.DATE_DONE),2) AS DATE_WITH_INDEX INTO #SMETA_OVERWORK
        ///FROM D_SMETA INNER JOIN
        ///                  D_SMETA_TIME_NORM INNER JOIN
        ///                  D_SMETA_OVERWORK ON D_SMETA_TIME_NORM.C_SMETA_TIME_NORM = D_SMETA_OVERWORK.C_SMETA_TIME_NORM ON 
        ///                  D_SMETA.C_SMETA = D_SMETA_TIME_NORM.C_SMETA
        ///WHERE (D_SMETA.C_OBJ_ELEMENT = @C_OBJ_ELEMENT)
        ///GROUP BY D_SMETA.C_GROUP_WORK, D_SMETA_OVERWORK.DATE_DONE
        ///
        ///
        ///-- Проверка плана
        ///UPDATE         [dbo].[D_SMETA_TIME_NORM]
        ///SET                  [DONE_TIME_NORM] = 0
        /// [остаток строки не уместился]&quot;;.
        /// </summary>
        internal static string SelectOverworkOnObjectElement {
            get {
                // The text is a multi-statement batch. It fills a temporary table and updates
                // D_SMETA_TOTAL_NORM rows, so it needs @C_OBJ_ELEMENT and changes data when run.
                return ResourceManager.GetString("SelectOverworkOnObjectElement", resourceCulture);
            }
        }
    }
}
