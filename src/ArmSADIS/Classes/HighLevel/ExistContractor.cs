using System.Collections.Generic;
using System.Data;

namespace ArmSADIS.Classes.HighLevel
{
    /// <summary>
    /// Contractors linked to a user (ObjectDataSource dsExistContractor of ModuleAdmin/Sprav/SpravUser):
    /// Index is the link's C_USER_JOIN_SMETA, which DeleteContractorLink removes.
    /// </summary>
    public class ExistContractor
    {
        public List<ContractorItem> GetExistContractors(int userIndex)
        {
            var list = new List<ContractorItem>();
            foreach (DataRow row in QueryesSql.SelectExistContractor(userIndex).Rows)
                list.Add(new ContractorItem(System.Convert.ToInt32(row["C_USER_JOIN_SMETA"]), System.Convert.ToString(row["N_CONTRACTOR"]),
                    new System.Guid(System.Convert.ToString(row["UNIQUE_VALUE"]))));
            return list;
        }
    }
}
