using System.ComponentModel;

namespace Tallaza.ArmSADIS.Core
{
    /// <summary>
    /// Вид работ АИС ЦУП (TYPE_OF_WORK / NAME_OF_WORK); номер совпадает с номером вкладки мастера импорта.
    /// </summary>
    public enum AisWorkType : byte
    {
        [Description("Распределение ПСМ")]
        Placer = 1,
        [Description("Механизированная уборка")]
        Cleaning = 2,
        [Description("Очистка обочин")]
        Stonecrop = 3,
        [Description("Очистка обочин")]
        StonecropVerge = Stonecrop,
        [Description("Уборка снежных валов")]
        SnowBank = 4,
        [Description("Уборка снежных валов")]
        Snowplow = SnowBank
    }

    /// <summary>
    /// Элемент участка дороги в АИС ЦУП (ELEMENT_AREAS).
    /// </summary>
    public enum ElementArea
    {
        [Description("Проезжая часть")]
        Roadway = 1,
        [Description("Обочина")]
        Roadside = 2,
        [Description("Тротуар")]
        Sidewalk = 3,
        [Description("Остановочный пункт")]
        BusStop = 4
    }

    /// <summary>
    /// Тип транспортного средства в АИС ЦУП (TYPE_OF_VEHICLE).
    /// </summary>
    public enum VehicleType
    {
        [Description("Комбинированная дорожная машина")]
        Combined = 1,
        [Description("Подметально-уборочная машина")]
        Sweeper = 2,
        [Description("Автогрейдер")]
        Grader = 3,
        [Description("Шнекороторный снегоочиститель")]
        Rotary = 4
    }
}
