namespace ArmWeb.ModuleOper.Sprav
{
    /// <summary>
    /// Константы для определения видов потребляемых ресурсов при выполнении нормативных работ
    /// </summary>
    public enum WorkResourceKind
    {
        /// <summary>
        /// Zero means no resource kind; real kinds start at 1.
        /// </summary>
        None = 0,
        /// <summary>
        ///  Материал
        /// </summary>
        Material = 1,
        /// <summary>
        ///  Механизм
        /// </summary>
        Mechanizm = 2,
        /// <summary>
        /// Машинист
        /// </summary>
        Machinist = 3,
        /// <summary>
        /// Рабочий
        /// </summary>
        Worker = 4
    }
}
