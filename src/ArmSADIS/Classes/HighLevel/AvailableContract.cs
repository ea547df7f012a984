/*
 * Keeps a per-instance list of ContractItem objects built from a database query, and lets callers
 * look up, remove or add items by index. GetAvailableContracts refills the list from
 * QueryesSql.SelectSuccessContract, mapping each row through Convert. It returns the same list
 * object it keeps, so later calls on this instance change what the caller already holds.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ArmSADIS.Classes.HighLevel;
using ArmSADIS;
using System;


namespace ArmSADIS.Classes.HighLevel
{
    public class AvailableContract                 
    {
        /// <summary>
        /// The list belongs to this instance, and the constructor
        /// creates it empty.
        /// </summary>
        private List<ContractItem> _list;

        public AvailableContract()
        {
            _list = new List<ContractItem>();
        }

        public List<ContractItem> GetAvailableContracts(int userIndex)
        {
            // Clearing the shared list also empties any list returned by an earlier call.
            _list.Clear();
            DataTable table = QueryesSql.SelectSuccessContract(userIndex); //Получаем список доступных контрактов            
            if (table.Rows.Count > 0)
            {
                foreach (DataRow row in table.Rows)
                    _list.Add(Convert(row));
            }
            return _list;
        }

        private static ContractItem Convert(DataRow row)
        {
            // C_CONTRACT feeds both of the first two constructor arguments. UNIQUE_VALUE must hold
            // text that Guid can parse, or the Guid constructor throws.
            return new ContractItem(System.Convert.ToInt32(row["C_CONTRACT"]),System.Convert.ToInt32(row["C_CONTRACT"]), System.Convert.ToInt32(row["C_CONTRACTOR"]),
                System.Convert.ToString(row["N_BLOCK"]), System.Convert.ToString(row["N_CONTRACTOR"]), System.Convert.ToString(row["N_GENERAL_CONTRACT"]), System.Convert.ToString(row["N_GENERAL_CONTRACTOR"]), new Guid(System.Convert.ToString(row["UNIQUE_VALUE"])));
        }

        public ContractItem GetAvailableContract(int index)
        {
            // Returns null when no item has this index. If several items share it, the first one
            // is returned.
            return _list.Find(contract => contract.Index == index);
        }

        public void DeleteAvailableContract(int index)
        {
            // When nothing matches, null is passed to Remove and the list is left unchanged.
            _list.Remove(GetAvailableContract(index));
        }

        public void InsertAvailableContract(ContractItem contract)
        {
            _list.Add(contract);
        }
    }
}
