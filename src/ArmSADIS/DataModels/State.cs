namespace ArmSADIS.DataModels
{
    /// <summary>
    /// Состояние сметы в реестре D_SMETA (ENABLED).
    /// </summary>
    public enum State
    {
        Activated = 1
    }
}
