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
        Work,
        // Имена тех же двух источников, под которыми их выбирают генераторы отчетов
        // (номер отчета меньше 100 — активная смета, иначе — отработанная).
        Default = Work,
        DefaultConnection = Active,
        AdapterConnection = Work,
        demo = Active,
        work = Work,
        ReadWriteStatic = Active,
        ReadWriteDynamic = Work,
        Present = Active,
        Archive = Work
    }
}
