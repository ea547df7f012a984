// The operators' directory report that SaveManager.OperatorList exports (its class was not in the tree).
using ArmSADIS.ModuleAdmin.Reports;

namespace ArmSADIS.ModuleSmeta.Reports
{
    /// <summary>Users of role 2 (operators), laid out like xrKuratorList.</summary>
    public class xrOperatorList : ListReport
    {
        public xrOperatorList() : base("Справочник \"Операторы ПК САДиС\"", "D_USER", UserAdapter(2), UserColumns) { }
    }
}
