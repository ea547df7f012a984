/*
 * Holds one contractor entry: a position index, a name and an optional GUID identifier, all set by
 * the constructor and writable afterwards.
 */
using System;

namespace ArmSADIS.Classes.HighLevel {
  public class ContractorItem {
    public int Index { get; set; }

    public string ContractorName { get; set; }

    public Guid? Identifier { get; set; }

    public ContractorItem(int index, string contractorName, Guid? identifier) {
      Index = index;
      ContractorName = contractorName;
      Identifier = identifier;
    }

  }
}
