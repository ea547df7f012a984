using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using ArmSADIS.DataModels;

namespace ArmSADIS.Classes
{
    /// <summary>
    /// Класс для описания ошибок (возникающих в слоях, смежных с DAL)
    /// </summary>
    public class Foundation
    {
        /// <summary>
        /// Описывает ошибку: код и описание
        /// </summary>
        public class ErrorCode
        {
            /// <summary>
            /// Zero is the default system code used when no specific code is given.
            /// </summary>
            public const int CodeSystem = 0;
            /// <summary>
            /// Описание ошибки (выводится в сообщении на экран)
            /// </summary>
            public String Message { set; get; }
            /// <summary>
            /// Код ошибки
            /// </summary>
            public int Code { set; get; }

            /// <summary>
            /// Код ошибки по-умолчанию (предполагается, что если, обрабатывающий ошибку слой
            /// не сможет её обработать, то эту ошибку он определит в классе Fault и выкинет этот
            /// класс выше)
            /// </summary>
            public ErrorCode()
            {
                Message = null;
                // A default instance has no message and the system code, so a layer that cannot
                // handle the error can still pass it on.
                Code = CodeSystem;
            }

            /// <summary>
            /// Создать описатель ошибки с указанием пользовательского описания и кода
            /// </summary>
            /// <param name="code">Код ошибки</param>
            /// <param name="message">Описание</param>
            public ErrorCode(int code, String message)
            {
                Message = message;
                Code = code;
            }

            /// <summary>
            /// Заполняет поле Message: текст ошибки с суффиксом " Код ошибки:" + код ошибки
            /// </summary>
            /// <param name="message">Текст ошибки (по желанию)</param>
            public void Fill(String message)
            {
                // Fill overwrites any earlier Message; for code 5 and text "Нет данных" it gives
                // "Нет данных Код ошибки:5". A null message gives just " Код ошибки:5".
                Message = message + " Код ошибки:" + Convert.ToInt32(Code);
            }

        }
    }
}
