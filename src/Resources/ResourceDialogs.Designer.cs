#pragma warning disable 1591

namespace Resources {
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс был автоматически создан встроенным классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Для добавления или удаления члена измените файл .ResX и перезапустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "10.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    // Reason for suppression: pubic type in secondary assembly (so it can’t be correctly instantiated using Activator.CreateInstance)
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    internal class ResourceDialogs
    {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceDialogs()
        {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.ResourceDialogs", global::System.Reflection.Assembly.Load("App_GlobalResources"));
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
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Документ найден
        ///   в архиве. 
        ///.
        /// </summary>
        internal static string complete_caption {
            get {
                return ResourceManager.GetString("complete_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отмена.
        /// </summary>
        internal static string DialogManager_MakeConformationDialog_Cancel {
            get {
                return ResourceManager.GetString("DialogManager_MakeConformationDialog_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подтверждение.
        /// </summary>
        internal static string DialogManager_MakeNotificationDialog_Conformation {
            get {
                return ResourceManager.GetString("DialogManager_MakeNotificationDialog_Conformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уведомление.
        /// </summary>
        internal static string DialogManager_MakeNotificationDialog_Notification {
            get {
                return ResourceManager.GetString("DialogManager_MakeNotificationDialog_Notification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ОК.
        /// </summary>
        internal static string DialogManager_MakeNotificationDialog_ОК {
            get {
                return ResourceManager.GetString("DialogManager_MakeNotificationDialog_ОК", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отмена добавления подрядчика.
        /// </summary>
        internal static string discard_add_contractor_link {
            get {
                return ResourceManager.GetString("discard_add_contractor_link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отмена создания базы данных
        /// с именем [{0}].
        ///.
        /// </summary>
        internal static string discard_create_database {
            get {
                return ResourceManager.GetString("discard_create_database", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отмена создания базы данных
        /// с неизвестным именем.
        ///.
        /// </summary>
        internal static string discard_create_database_unknown {
            get {
                return ResourceManager.GetString("discard_create_database_unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отмена удаления базы данных
        /// с именем [{0}].
        ///.
        /// </summary>
        internal static string discard_delete_database {
            get {
                return ResourceManager.GetString("discard_delete_database", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибки при работе с базой данных
        ///.
        /// </summary>
        internal static string err_db_caption {
            get {
                return ResourceManager.GetString("err_db_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка при работе с Excel.
        /// </summary>
        internal static string err_excel_caption {
            get {
                return ResourceManager.GetString("err_excel_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибки при работе системы
        ///.
        /// </summary>
        internal static string err_other_caption {
            get {
                return ResourceManager.GetString("err_other_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибки при работе с данными
        ///.
        /// </summary>
        internal static string err_prefix_caption {
            get {
                return ResourceManager.GetString("err_prefix_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Доступ запрещён
        /// Обратитесь к системному администратору для предоставления доступа
        /// или проверьте корректность ввода логина и пароля..
        /// </summary>
        internal static string LOGIN_AUTH_DENY {
            get {
                return ResourceManager.GetString("LOGIN_AUTH_DENY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пожалуйста, подождите...
        ///.
        /// </summary>
        internal static string OperReport_Please_wait_report_procecc {
            get {
                return ResourceManager.GetString("OperReport_Please_wait_report_procecc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выполнен вход в базу данных. 
        ///.
        /// </summary>
        internal static string success_connect {
            get {
                return ResourceManager.GetString("success_connect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Создана база данных
        /// с именем [{0}].
        ///.
        /// </summary>
        internal static string success_create_database {
            get {
                return ResourceManager.GetString("success_create_database", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на База данных успешно удалена
        ///.
        /// </summary>
        internal static string success_delete_database {
            get {
                return ResourceManager.GetString("success_delete_database", resourceCulture);
            }
        }
    }
}
