namespace Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "10.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResourcePages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourcePages() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.ResourcePages", global::System.Reflection.Assembly.Load("App_GlobalResources"));
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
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
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Начальная точка участка, км .
        /// </summary>
        internal static string BEGIN_AREA {
            get {
                return ResourceManager.GetString("BEGIN_AREA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Конечная точка участка, км .
        /// </summary>
        internal static string END_AREA {
            get {
                return ResourceManager.GetString("END_AREA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на <html>
        ///<head>
        ///<link rel="stylesheet" type="text/css" href="Site.css" />
        ///<title>Руководство администратора</title>
        ///</head>
        ///<body>
        ///    <h1>
        ///    Автоматизированная система ведения ежедневника, учета и мониторинга физических объёмов работ подрядных организаций «ПК СМиС»
        ///    <span>Руководство администратора</span></h1>
        ///    <div> 
        ///    <h2>Содержание</h2>
        ///    Список объектов
        ///    <br />
        ///    Структура объекта
        ///    <br />
        ///    Структура мостового перехода</div>
        ///    <div>
        ///        Список объектов<br />
        ///    Для просмотра страницы руководства администратора по разделу «Список объектов» нажмите левую кнопку мыши на гиперссылке «Список объектов» в спис [остальной текст в файле].
        /// </summary>
        internal static string MANUAL_ADMINISTRATORS {
            get {
                return ResourceManager.GetString("MANUAL_ADMINISTRATORS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на <html>
        ///<head>
        ///<link rel="stylesheet" type="text/css" href="Site.css" />
        ///<title>Руководство оператора</title>
        ///</head>
        ///<body>
        ///    <h1>
        ///    Автоматизированная система ведения ежедневника, учета и мониторинга физических объёмов работ подрядных организаций «ПК СМиС»
        ///    <span>Руководство оператора</span></h1>
        ///    <div>
        ///    <h2>Содержание</h2>
        ///    Просмотр объектов
        ///    <br />
        ///    Просмотр конструкций объекта
        ///    <br />
        ///    Просмотр журнала папка "1" физических объёмов
        ///    <br />
        ///    Просмотр журнала папка "2" объёмов работ на рабочих чертежах проекта
        ///    <br />
        ///   [остальной текст в файле].
        /// </summary>
        internal static string MANUAL_OPERATORS {
            get {
                return ResourceManager.GetString("MANUAL_OPERATORS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выберите объект товарного участка.
        /// </summary>
        internal static string SELECT_OBJECT {
            get {
                return ResourceManager.GetString("SELECT_OBJECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выберите Дирекцию/Филиал/Регион.
        /// </summary>
        internal static string SELECT_REGION {
            get {
                return ResourceManager.GetString("SELECT_REGION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выберите группу «Дороги».
        /// </summary>
        internal static string SELECT_ROAD {
            get {
                return ResourceManager.GetString("SELECT_ROAD", resourceCulture);
            }
        }
    }
}
