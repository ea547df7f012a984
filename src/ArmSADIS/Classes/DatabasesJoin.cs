using System;
using System.Collections.Generic;
using System.Data;
using ArmSADIS.Classes.HighLevel;

namespace ArmSADIS.Classes
{
    /// <summary>
    /// Выборки, которые соединяют привязки пользователя (база модели) с подрядчиками, договорами и объектами
    /// отработанной сметы. Каждый метод возвращает текст ошибки или пустую строку.
    /// </summary>
    public static class DatabasesJoin
    {
        /// <summary>
        /// Подрядчик, к которому привязан пользователь; -1, если привязки нет.
        /// </summary>
        public static string GetUserContractorId(int userIndex, out int contractorId)
        {
            int aisId;
            return GetUserContractorId(userIndex, out contractorId, out aisId);
        }

        /// <summary>
        /// Подрядчик пользователя и его код в АИС (AIC_CONTRACTOR, -1 если не задан).
        /// </summary>
        public static string GetUserContractorId(int userIndex, out int contractorId, out int aisId)
        {
            contractorId = -1;
            aisId = -1;
            try
            {
                DataTable contractors = QueryesSql.SelectExistContractor(userIndex);
                if (contractors.Rows.Count == 0) return string.Empty;
                DataRow row = contractors.Rows[0];
                contractorId = Convert.ToInt32(row["C_CONTRACTOR"]);
                if (row["AIC_CONTRACTOR"] != DBNull.Value) aisId = Convert.ToInt32(row["AIC_CONTRACTOR"]);
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public static string GetKuratorObjects(int userIndex, out List<ObjectItem> objects)
        {
            objects = new List<ObjectItem>();
            try
            {
                objects = new KuratorObject().GetKuratorObjects(userIndex);
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Договоры, до которых доходят привязки пользователя: договоры его объектов, каждый один раз.
        /// </summary>
        public static string GetUserContracts(int userIndex, out List<ContractItem> contracts)
        {
            contracts = new List<ContractItem>();
            try
            {
                foreach (ObjectItem obj in new KuratorObject().GetKuratorObjects(userIndex))
                    if (!contracts.Exists(contract => contract.ContractId == obj.ContractId))
                        contracts.Add(new ContractItem(0, obj.ContractId, obj.ContractorId, obj.BlockName, obj.ContractorName,
                            obj.GeneralContractName, obj.GeneralContractorName, null));
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
