/*
 * Flat data holder for one maintenance object together with its contract, contractor, general
 * contract and general contractor. DatabasesJoin.GetKuratorObjects returns a list of these for a
 * curator. The constructor maps the short c/n-style arguments onto readable property names without
 * validation.
 */
using System;

namespace ArmSADIS.Classes.HighLevel
{
    /// <summary>
    /// Объект содержания с договором, в который он входит, подрядчиком, генеральным договором и генподрядчиком.
    /// </summary>
    public class ObjectItem
    {
        public int ObjectId { get; set; }
        public string ObjectName { get; set; }
        public int ObjectType { get; set; }
        public string Code { get; set; }
        /// <summary>
        /// Not nullable, unlike ContractItem.UniqueValue.
        /// </summary>
        public Guid ObjectGuid { get; set; }
        public int ContractId { get; set; }
        public string ContractName { get; set; }
        public string BlockName { get; set; }
        public int ContractorId { get; set; }
        public string ContractorName { get; set; }
        public int GeneralContractId { get; set; }
        public string GeneralContractName { get; set; }
        public int GeneralContractorId { get; set; }
        public string GeneralContractorName { get; set; }
        /// <summary>
        /// Null when the object has no length value.
        /// </summary>
        public double? Length { get; set; }

        /// <summary>
        /// Ids and names alternate in the argument list (cContract, nContract, …). Swapping two
        /// neighbours of the same type still compiles but fills the wrong property.
        /// </summary>
        public ObjectItem(int cObject, string nObject, int cTypeObject, string code, Guid uniqueValue,
                          int cContract, string nContract, string nBlock, int cContractor, string nContractor,
                          int cGenContract, string nGenContract, int cGenContractor, string nGenContractor, double? length)
        {
            ObjectId = cObject;
            ObjectName = nObject;
            ObjectType = cTypeObject;
            Code = code;
            ObjectGuid = uniqueValue;
            ContractId = cContract;
            ContractName = nContract;
            BlockName = nBlock;
            ContractorId = cContractor;
            ContractorName = nContractor;
            GeneralContractId = cGenContract;
            GeneralContractName = nGenContract;
            GeneralContractorId = cGenContractor;
            GeneralContractorName = nGenContractor;
            Length = length;
        }
    }
}
