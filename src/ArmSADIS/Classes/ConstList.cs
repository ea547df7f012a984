/*
 * Groups contract type values whose Description text repeats the numeric value.
 */
using System.ComponentModel;

namespace ArmSADIS.Classes
{
    public static class ConstList
    {
        public enum TypeContractEnum
        {
            [Description("1 - Генеральный контракт")]
            GeneralContract = 1,
            /// <summary>
            /// The next member takes value 2 implicitly, as its description states.
            /// </summary>
            [Description("2 - Дополнительное соглашение")]
            DopContract
        };
    }
}
