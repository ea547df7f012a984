namespace ArmSADIS.ModuleOper.Reports
{
    /// <summary>
    /// Тип строки отчета о фактически выполненных работах (ROW_TYPE).
    /// </summary>
    public enum RowType
    {
        rtRoadObject = 1,
        rtAddressRoadObject = 2,
        rtObject = 3,
        rtElement = 4,
        rtJournal = 5
    }
}
