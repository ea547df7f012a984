/*
 * Defines enums that label report kinds and option values, with most members carrying a Russian
 * Description attribute as their display text. Enabled and Works_KIND set their integer values
 * explicitly, so those numbers stay fixed when they are stored or compared. The other enums take
 * their numbers from declaration order, starting at zero. ReportTypes has a single member and no
 * description. The admin, operator and user report enums are split into groups by module, and code
 * comments mark the groups.
 */
using System.ComponentModel;

namespace ArmSADIS.ModuleOper.Reports
{
    /// <summary>
    /// No is 0 and Yes is 1, so a value converts directly to or from a 0/1 integer.
    /// </summary>
    public enum Enabled
    {
        [Description("Нет")]
        No = 0,
        [Description("Есть")]
        Yes = 1
    }

    public enum ReportTypes
    {
        //статистика
        JournalStatistic
    }

    /// <summary>
    /// Members take values 0 through 5 by position, so inserting a member shifts the number of
    /// every later one.
    /// </summary>
    public enum ReportTypesAdmin
    {
        //ПМ Управление пользователями ПК САДиС
        [Description("Справочник Администраторы ПК САДиС")]
        SpravAdmin,
        [Description("Справочник Операторы ПК САДиС")]
        SpravOper,
        [Description("Справочник Пользователи ПК САДиС")]
        SpravUser,
        [Description("Справочник Кураторы ПК САДиС")]
        SpravKurator,
        //ПМ История изменений ПК САДиС
        [Description("История операций ПМ АРМ САДиС")]
        AdminSecurityHistory,
        //ПМ Новостная лента администратора
        [Description("Новостная лента")]
        AdminNews
    }

    /// <summary>
    /// Values run from 0 to 21 by position. For example, Elements is the twelfth member, so its
    /// value is 11, and Passwords is 21.
    /// </summary>
    public enum ReportTypesOper
    {
        //ПМ Справочники нормативных работ и потребляемых ресурсов
        [Description("Справочник Единицы Измерения")]
        Units,
        [Description("Справочник Статусы объектов")]
        StatusObj,
        [Description("Справочник Материалы")]
        ResMaterial,
        [Description("Справочник Машинисты")]
        ResMachinist,
        [Description("Справочник Механизмы")]
        ResMechanism,
        [Description("Справочник Дорожные рабочие")]
        ResWorker,
        [Description("Справочник Сезоны работ")]
        Season,
        [Description("Справочник Объем работ на элементе")]
        ValueWorkByElements,
        [Description("Справочник Группы нормативных работ")]
        WorkGroups,
        [Description("Справочник Нормативные работы.")]
        Works,
        [Description("Справочник Цикличность работ")]
        Ciclics,
        //ПМ Справочник Объекты содержания
        [Description("Типы элементов автомобильных дорог и мостовых сооружений")]
        Elements,
        [Description("Справочник Районы")]
        RoadObjectRegion,
        [Description("Справочник Автомобильные дороги")]
        RoadObjectRoad,
        [Description("Справочник Подрядчики")]
        Contractors,
        [Description("Справочник Генподрядчики")]
        GenContractors,
        [Description("Справочник Перечень элементов на объекте содержания")]
        ObjectElements,
        [Description("Справочник Объекты содержания")]
        RoadObjects,
        [Description("Справочник Формирование блоков объектов содержания")]
        CreateBlockObject,
        [Description("Справочник Распределение объектов по контрактам")]
        PlaceObjByContract,
        [Description("Справочник Контракты с генподрядными организациями")]
        ContractWithGen,
        [Description("Справочник Пароли подрядчиков")]
        Passwords
    }

    /// <summary>
    /// UserJournal is the only member, so its value is 0.
    /// </summary>
    public enum ReportTypesUser
    {
        [Description("Журнал производства работ")]
        UserJournal
    }

    /// <summary>
    /// Тип работы (для выпадающих списков)
    /// </summary>
    public enum Works_KIND
    {
        /// <summary>
        /// The explicit values 0, 1 and 2 keep these numbers stable even if the members are
        /// reordered.
        /// </summary>
        [Description("Нормативные работы")]
        Works = 0,
        [Description("Плановые сверхнормативные работы")]
        PlanWorks = 1,
        [Description("Сверхплановые сверхнормативные работы")]
        AbovePlanWorks = 2
    }
}
