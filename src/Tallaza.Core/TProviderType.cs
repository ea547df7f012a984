namespace Tallaza.Core.Enums
{
    /// <summary>
    /// Поставщик, для которого записан текст команды в файле команд.
    /// </summary>
    public enum TProviderType
    {
        ProviderSql
    }
}
