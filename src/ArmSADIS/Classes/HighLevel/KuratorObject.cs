/*
 * Loads the objects tied to one user through QueryesSql.SelectKuratorObject and maps each row to
 * an ObjectItem, using the same column mapping as ExistObject. Unlike ExistObject,
 * GetKuratorObjects builds and returns a fresh list on each call, so the instance keeps no loaded
 * rows for later lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace ArmSADIS.Classes.HighLevel
{
    public class KuratorObject
    {
        /// <summary>
        /// Static and shared by all instances; each new instance replaces it.
        /// </summary>
        private static List<ObjectItem> _listObjects;

        public KuratorObject()
        {
            _listObjects = new List<ObjectItem>();
        }


        public List<ObjectItem> GetKuratorObjects(int userIndex)
        {
            // A new list per call so repeated or concurrent calls for different users do not mix rows.
            var listObjects = new List<ObjectItem>();
            DataTable table = QueryesSql.SelectKuratorObject(userIndex);
            // An empty result table skips the loop and yields an empty list, never null.
            if (table.Rows.Count > 0)
            {
                foreach (DataRow row in table.Rows)
                    listObjects.Add(Convert(row));
            }

            return listObjects;
        }




        /// <summary>
        /// Any conversion failure here, such as a DBNull id column or a non-GUID UNIQUE_VALUE,
        /// propagates out of GetKuratorObjects, and the rows already mapped are discarded with the
        /// local list.
        /// </summary>
        private static ObjectItem Convert(DataRow row)
        {
            //  C_OBJECT,N_OBJECT,C_TYPE_OBJECT,CODE,UNIQUE_VALUE,C_CONTRACT, N_CONTRACT,N_BLOCK
            // ,C_CONTRACTOR,N_CONTRACTOR, C_GENERAL_CONTRACT,N_GENERAL_CONTRACT, C_GENERAL_CONTRACTOR,N_GENERAL_CONTRACTOR, LENGTH

            var cObject = System.Convert.ToInt32(row["C_OBJECT"]);

            var nObject = row["N_OBJECT"].ToString();

            var cTypeObject = System.Convert.ToInt32(row["C_TYPE_OBJECT"]);

            var code = row["CODE"].ToString();

            // Guid.Parse accepts the standard GUID text forms; empty or malformed text throws
            // FormatException.
            var uniqueValue = Guid.Parse(row["UNIQUE_VALUE"].ToString());

            var cContract = System.Convert.ToInt32(row["C_CONTRACT"]);

            var nContract = row["N_CONTRACT"].ToString();

            var nBlock = row["N_BLOCK"].ToString();

            var cMejor = System.Convert.ToInt32(row["C_CONTRACTOR"]);

            var nMejor = row["N_CONTRACTOR"].ToString();

            var cGenContract = System.Convert.ToInt32(row["C_GENERAL_CONTRACT"]);

            var nGenContract = row["N_GENERAL_CONTRACT"].ToString();

            var cGenMejor = System.Convert.ToInt32(row["C_GENERAL_CONTRACTOR"]);

            var nGenMejor = row["N_GENERAL_CONTRACTOR"].ToString();

            var length = row["LENGTH"] is DBNull ? (double?)null : System.Convert.ToDouble(row["LENGTH"]);

            return new ObjectItem(
                 cObject, nObject,
                 cTypeObject, code, uniqueValue,
                 cContract, nContract, nBlock,
                 cMejor, nMejor, cGenContract,
                 nGenContract, cGenMejor, nGenMejor,
                 length);
        }
    }
}
