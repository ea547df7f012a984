namespace ArmSADIS.ModuleOper.Sprav
{
    /// <summary>
    /// Константы относящиеся к месяцам
    /// </summary>
    public static class Month
    {
        /// <summary>
        ///  Количество месяцев
        /// </summary>
        public const int MonthCount = 12;
    }
}
