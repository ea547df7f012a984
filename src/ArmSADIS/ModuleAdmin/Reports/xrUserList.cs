// The contractor users' directory report that SaveManager.UserList exports (its class was not in the tree).
using ArmSADIS.ModuleAdmin.Reports;

namespace ArmSADIS.ModuleProject.Reports
{
    /// <summary>Users of role 3 (contractors), laid out like xrKuratorList.</summary>
    public class xrUserList : ListReport
    {
        public xrUserList() : base("Справочник \"Пользователи ПК САДиС\"", "D_USER", UserAdapter(3), UserColumns) { }
    }
}
