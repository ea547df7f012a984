/*
 * Loads the contractors available to a user index through a SQL query and turns each returned row
 * into a ContractorItem, reusing one list held by the instance.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace ArmSADIS.Classes.HighLevel
{
    /// <summary>
    /// Доступные подрядчики
    /// </summary>
    public class AvailableContractor
    {
        private List<ContractorItem> _list;

        public AvailableContractor()
        {
            _list = new List<ContractorItem>();
        }

        /// <summary>
        /// Clears and refills the shared list, so a list returned earlier by the same instance
        /// changes on the next call.
        /// </summary>
        public List<ContractorItem> GetAvailableContractors(int userIndex)
        {
            _list.Clear();

            DataTable table = QueryesSql.SelectSuccessContractor(userIndex);
            
            if (table.Rows.Count > 0)
            {
                foreach (DataRow row in table.Rows)
                    _list.Add(Convert(row));
            }

            return _list;
        }

        /// <summary>
        /// The Guid constructor throws a FormatException when UNIQUE_VALUE is not GUID text.
        /// </summary>
        private static ContractorItem Convert(DataRow row)
        {
            return new ContractorItem(
                System.Convert.ToInt32(row["C_CONTRACTOR"]),
                System.Convert.ToString(row["N_CONTRACTOR"]),
                new Guid(System.Convert.ToString(row["UNIQUE_VALUE"])));
        }
    }
}
