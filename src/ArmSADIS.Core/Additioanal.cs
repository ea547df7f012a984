/*
 * Maps a journal message type to the background colour of its grid cell: each of the two error
 * types gets its own fixed light colour.
 */
using System.Drawing;
using Tallaza.ArmSADIS.Core;

namespace ArmSADIS.Core.ModuleUser.Journal
{
    public static class Additioanal
    {
        /// <summary>
        /// Цвет ячейки сообщения журнала по типу сообщения.
        /// </summary>
        public static Color GetMessageColor(JournalMessageTypes type)
        {
            switch (type)
            {
                case JournalMessageTypes.CalcWorkValueError:
                    return Color.FromArgb(255, 199, 206);
                case JournalMessageTypes.ProperVehiclesWorkingError:
                    return Color.FromArgb(255, 235, 156);
                default:
                    // Any other type gets Color.Empty, so the cell keeps its default colour.
                    return Color.Empty;
            }
        }
    }
}
