namespace ArmSADIS.Classes
{
    /// <summary>
    /// Тип подключения к базе данных
    /// </summary>
    public enum ConnectionMode
    {
        /// <summary>
        /// Активная версия
        /// </summary>
        Active,
        /// <summary>
        /// Версия выбранная по умолчанию
        /// </summary>
        Work
    }
}
