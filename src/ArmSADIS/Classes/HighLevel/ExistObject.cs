/*
 * Reads every existing object through QueryesSql.SelectExistObject and maps each row to an
 * ObjectItem carrying the ids and names of the object, its contract, contractor, general contract
 * and general contractor, plus an optional length. The results live in a list owned by the
 * instance, which GetExistObjects clears and refills on each call.
 */
using System;
using System.Collections.Generic;

using System.Data;


namespace ArmSADIS.Classes.HighLevel
{
    public class ExistObject


    {

        /// <summary>
        /// The list belongs to this instance, and the constructor
        /// creates it empty.
        /// </summary>
        private List<ObjectItem> _listObjects;

        public ExistObject()
        {
            _listObjects = new List<ObjectItem>();
        }


        public List<ObjectItem> GetExistObjects()
        {
            // The caller receives this same list object, so a later call on the same instance
            // empties and refills a list the caller may still hold.
            _listObjects.Clear();
            DataTable table = QueryesSql.SelectExistObject();
            if (table.Rows.Count > 0)
            {
                foreach (DataRow row in table.Rows)
             
                    _listObjects.Add(Convert(row));
            }
            return _listObjects;
        }




        /// <summary>
        /// This method's name hides System.Convert, so every conversion below names System.Convert
        /// in full; a DBNull in any integer column makes ToInt32 throw.
        /// </summary>
        private static ObjectItem Convert(DataRow row)
        {
            //  C_OBJECT,N_OBJECT,C_TYPE_OBJECT,CODE,UNIQUE_VALUE,C_CONTRACT, N_CONTRACT,N_BLOCK
            // ,C_CONTRACTOR,N_CONTRACTOR, C_GENERAL_CONTRACT,N_GENERAL_CONTRACT, C_GENERAL_CONTRACTOR,N_GENERAL_CONTRACTOR, LENGTH

            var cObject = System.Convert.ToInt32(row["C_OBJECT"]);

            var nObject = row["N_OBJECT"].ToString();

            var cTypeObject = System.Convert.ToInt32(row["C_TYPE_OBJECT"]);

            var code = row["CODE"].ToString();

            // UNIQUE_VALUE must hold GUID text; a DBNull becomes an empty string, and Guid.Parse
            // then throws FormatException.
            var uniqueValue =  Guid.Parse(row["UNIQUE_VALUE"].ToString());

            var cContract= System.Convert.ToInt32(row["C_CONTRACT"]);

            var nContract = row["N_CONTRACT"].ToString();

            var nBlock = row["N_BLOCK"].ToString();

            var cMejor = System.Convert.ToInt32(row["C_CONTRACTOR"]);

            var nMejor = row["N_CONTRACTOR"].ToString();

            var cGenContract = System.Convert.ToInt32(row["C_GENERAL_CONTRACT"]);

            var nGenContract = row["N_GENERAL_CONTRACT"].ToString();

            var cGenMejor = System.Convert.ToInt32(row["C_GENERAL_CONTRACTOR"]);

            var nGenMejor = row["N_GENERAL_CONTRACTOR"].ToString();

            // LENGTH is the only column that maps DBNull to null instead of failing: a missing
            // length gives ObjectItem null, while a stored 12.5 passes through as 12.5.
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
