namespace ArmSADIS.Classes
{
    /// <summary>
    /// Уровень исключения для управления логикой вывода сообщения
    /// </summary>
    public enum ExceptionLevel
    {
        /// <summary>
        /// Ошибка в БД
        /// </summary>
        elDataBase,
        /// <summary>
        /// Ошибка формирования выгрузки в EXCEL
        /// </summary>
        elExcel,
        /// <summary>
        /// Остальные
        /// </summary>
        elOther
    }
}
