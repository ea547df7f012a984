/*
 * Loads a user's existing contracts through QueryesSql.SelectExistContract, maps each returned row
 * to a ContractItem and keeps them in a list owned by the instance. GetExistContract and
 * DeleteExistContract search only that loaded list, so GetExistContracts must run first on the
 * same instance.
 */
using System;
using System.Collections.Generic;
using System.Data;


namespace ArmSADIS.Classes.HighLevel
{
    public class ExistContract
    {
        /// <summary>
        /// Each instance holds its own list of whatever its last call loaded.
        /// </summary>
        private List<ContractItem> _list;

        public ExistContract()
        {
            _list = new List<ContractItem>();
        }

        public List<ContractItem> GetExistContracts(int userIndex)
        {
            // Cleared before reloading so repeated calls do not append duplicates; the returned
            // reference is this instance's list.
            _list.Clear();
            DataTable table = QueryesSql.SelectExistContract(userIndex);
            if (table.Rows.Count > 0)
            {
                foreach (DataRow row in table.Rows)
                    _list.Add(Convert(row));
            }
            return _list;
        }

        private static ContractItem Convert(DataRow row)
        {
            // System.Convert is written in full because this method's own name hides it. A DBNull
            // in any of the three id columns makes ToInt32 throw, while DBNull text columns become
            // empty strings; the last ContractItem argument is always null.
            return new ContractItem(System.Convert.ToInt32(row["C_USER_JOIN_SMETA"]), System.Convert.ToInt32(row["C_CONTRACT"]),
                System.Convert.ToInt32(row["C_CONTRACTOR"]), System.Convert.ToString(row["N_BLOCK"]),
                System.Convert.ToString(row["N_CONTRACTOR"]), System.Convert.ToString(row["N_GENERAL_CONTRACT"]),
                System.Convert.ToString(row["N_GENERAL_CONTRACTOR"]),null);
        }

        /// <summary>
        /// Returns the first loaded item whose Index equals index, or the default value when none
        /// matches, which includes every call made before any load.
        /// </summary>
        public ContractItem GetExistContract(int index)
        {
            return _list.Find(contract => contract.Index == index);
        }

        /// <summary>
        /// The database call runs first and runs whether or not index is in the loaded list; the
        /// list is then updated to match.
        /// </summary>
        public void DeleteExistContract(int index)
        {
            QueryesSql.DeleteEstimateLink(index);
            _list.Remove(GetExistContract(index));
        }

        

    }
}
