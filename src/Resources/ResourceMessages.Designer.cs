namespace Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс был автоматически создан при помощи такого средства, как ResGen
    // или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "10.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ResourceMessages {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceMessages() {
        }
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.ResourceMessages", global::System.Reflection.Assembly.Load("App_GlobalResources"));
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
        ///   Ищет локализованную строку, похожую на У Вас отсутствуют права на редактирование логина!.
        /// </summary>
        internal static string ACCOUNT_EDIT_FAIL_LOGIN {
            get {
                return ResourceManager.GetString("ACCOUNT_EDIT_FAIL_LOGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отказано в доступе - недостаточно прав для выполнения запрошенной операции!.
        /// </summary>
        internal static string LOGIN_AUTH_DENY {
            get {
                return ResourceManager.GetString("LOGIN_AUTH_DENY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Операция не выполнена
        ///появилась в связи с отсутствием
        ///необходимых прав у вашей группы пользователей. Если Вам
        ///необходимо разрешить потребность в доступе к данной
        ///функции, обратитесь к администраторам системы..
        /// </summary>
        internal static string LOGIN_AUTH_DENY_MASK {
            get {
                return ResourceManager.GetString("LOGIN_AUTH_DENY_MASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отказано в доступе - вы заблокированы администратором системы!.
        /// </summary>
        internal static string LOGIN_AUTH_DISABLE {
            get {
                return ResourceManager.GetString("LOGIN_AUTH_DISABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка авторизации пользователя!
        ///Ваша учетная запись была принудительно заблокирована за
        ///длительное отсутствие в системе (Более 60 рабочих дней).
        ///Обратитесь к Администраторам системы для повторного
        ///подтверждения Ваших прав на доступ к системе..
        /// </summary>
        internal static string LOGIN_AUTH_DISABLE_MASK {
            get {
                return ResourceManager.GetString("LOGIN_AUTH_DISABLE_MASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пароль администратора из файла конфигурации сайта указан неверно!
        ///Пожалуйста, обратитесь к администраторам системы за
        ///получением актуального пароля доступа..
        /// </summary>
        internal static string LOGIN_AUTH_PASS_MASK {
            get {
                return ResourceManager.GetString("LOGIN_AUTH_PASS_MASK", resourceCulture);
            }
        }
    }
}
