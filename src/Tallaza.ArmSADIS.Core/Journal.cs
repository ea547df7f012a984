using System.Collections.Generic;

namespace Tallaza.ArmSADIS.Core
{
    /// <summary>
    /// Тип сообщения о записи журнала (C_TYPE_MESSAGE).
    /// </summary>
    public enum JournalMessageTypes
    {
        Information = 0,
        CalcWorkValueError = 1,
        ProperVehiclesWorkingError = 2
    }

    /// <summary>
    /// Тип строки журнала и дерева актов (RECORD_TYPE).
    /// </summary>
    public enum JournalRecordTypes
    {
        /// <summary>Запись о выполненной работе.</summary>
        Default = 0,
        jtWork = Default,
        jrtAct = Default,
        /// <summary>Акт (период работ).</summary>
        jtAct = 1,
        jrtPeriod = jtAct,
        jrtRoad = 2,
        jrtObject = 3,
        jrtElement = 4
    }

    /// <summary>
    /// Состояние проверки работы куратором (WORK_STATUS).
    /// </summary>
    public enum WorkStatus
    {
        Undefined = 0,
        NotChecked = Undefined,
        IsInAct = 1,
        Accepted = 2,
        Refused = 3,
        Commented = 4
    }

    /// <summary>
    /// Период отбора записей журнала.
    /// </summary>
    public enum SelectedPeriod
    {
        Today,
        Week,
        Month,
        Quartal
    }

    public static class Computing
    {
        /// <summary>
        /// Списки содержат одни и те же значения (без учета порядка и повторов).
        /// </summary>
        public static bool IsListEquals(List<int> a, List<int> b)
        {
            return new HashSet<int>(a).SetEquals(b);
        }
    }
}
