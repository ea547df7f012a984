/*
 * Holds one message about a journal work record, its type and text, set by the two-argument
 * constructor or, after the empty constructor, through the properties.
 */
using Tallaza.ArmSADIS.Core;

namespace Tallaza.ArmSADIS.Core.ModuleUser.Journal.Models
{
    /// <summary>
    /// Сообщение о записи журнала работ.
    /// </summary>
    public class JournalMessage
    {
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
    }
}
