/*
 * Plain data holder for one contract row: the constructor copies its eight arguments straight into
 * settable properties, and GetUserContracts builds one per distinct contract with Index 0 and a
 * null UniqueValue.
 */
using System;

namespace ArmSADIS.Classes.HighLevel
{
    /// <summary>
    /// Договор подрядчика: позиция в списке, договор, подрядчик, блок, генеральный договор и генподрядчик.
    /// </summary>
    public class ContractItem
    {
        public int Index { get; set; }
        public int ContractId { get; set; }
        public int ContractorId { get; set; }
        public string BlockName { get; set; }
        public string ContractorName { get; set; }
        public string GenContractName { get; set; }
        public string GenContractorName { get; set; }
        public Guid? UniqueValue { get; set; }

        /// <summary>
        /// The general contract and general contractor arguments are stored in the shorter
        /// GenContractName and GenContractorName properties; every value, null strings included, is
        /// stored without checks.
        /// </summary>
        public ContractItem(int index, int contractId, int contractorId, string blockName, string contractorName,
                            string generalContractName, string generalContractorName, Guid? uniqueValue)
        {
            Index = index;
            ContractId = contractId;
            ContractorId = contractorId;
            BlockName = blockName;
            ContractorName = contractorName;
            GenContractName = generalContractName;
            GenContractorName = generalContractorName;
            UniqueValue = uniqueValue;
        }
    }
}
