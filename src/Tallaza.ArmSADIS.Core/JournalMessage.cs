/*
 * Holds one message produced for a journal record: its kind, its text and a display caption for
 * the kind.
 */
using Tallaza.ArmSADIS.Core;

namespace Tallaza.ArmSADIS.Core.ModuleUser.Journal.Models
{
    /// <summary>
    /// Сообщение о записи журнала работ.
    /// </summary>
    public class JournalMessage
    {
        /// <summary>
        /// Leaves MessageType at default(JournalMessageTypes) and MessageText null until they are
        /// set.
        /// </summary>
        public JournalMessage()
        {
        }

        public JournalMessage(JournalMessageTypes type, string text)
        {
            MessageType = type;
            MessageText = text;
        }

        public JournalMessageTypes MessageType { get; set; }
        public string MessageText { get; set; }

        /// <summary>
        /// Тип сообщения словами (столбец «Тип» окна результатов проверки работы).
        /// </summary>
        public string MessageTypeText
        {
            get
            {
                // Only CalcWorkValueError and ProperVehiclesWorkingError get their own captions;
                // any other value falls to "Информация".
                switch (MessageType)
                {
                    case JournalMessageTypes.CalcWorkValueError: return "Ошибка объёма работ";
                    case JournalMessageTypes.ProperVehiclesWorkingError: return "Ошибка работы ТС";
                    default: return "Информация";
                }
            }
        }
    }
}
