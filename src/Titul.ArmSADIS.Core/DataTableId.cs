namespace Titul.ArmSADIS.Core
{
    /// <summary>
    /// Индексы таблиц журнала событий.
    /// </summary>
    public enum DataTableId
    {
        GlobalSprUser = 10
    }

    /// <summary>
    /// Коды действий журнала событий; -1 — действие не журналируется.
    /// </summary>
    public static class StatementType
    {
        public const int stDel = 2;
        public const int stUpd = 3;
        public const int stIns = 4;
        public const int stSelTail = -1;
        public const int stSelBase = -1;
        public const int stSelCount = -1;
    }
}
