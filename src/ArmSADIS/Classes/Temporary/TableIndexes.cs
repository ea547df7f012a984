namespace ArmSADIS.Classes.Temporary
{
    // Индексы справочников (C_TABLE журнала событий) и коды действий, которые страницы передают
    // в SessionManager.SetGlobalTableIndex, EventManager.pushEvent и EventManager.wrapDataSource.

    public enum TabIndexSD
    {
        Units = 1,
        Work = 6,
        ResMaterial = 7
    }

    public enum TypesGuides
    {
        oRoad = 11,
        oRegion = 12,
        oSanction = 14
    }

    public enum WrapIndex
    {
        GenPodr = 15
    }

    public enum EventID
    {
        CICLIC = 16
    }

    /// <summary>
    /// Коды действий журнала событий: вставка 4/7, изменение 3/6, удаление 2/5 (успех/отказ).
    /// </summary>
    public enum EventStatus
    {
        OK_UPDATE = 3,
        OK_INSERT = 4,
        ERROR_UPDATE = 6,
        ERROR_INSERT = 7
    }

    public static class LogManager
    {
        public static void WriteException(System.Exception ex)
        {
            System.Diagnostics.Trace.TraceError(ex.ToString());
        }
    }
}
