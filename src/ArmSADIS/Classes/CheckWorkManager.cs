/*
 * Holds an empty CheckWork method and a check-group enum whose display names read Volume and
 * Periodicity.
 */
using System.ComponentModel.DataAnnotations;

namespace ArmSADIS.Classes
{
    public static class CheckWorkManager
    {
        public static void CheckWork()
        {
        }

        public enum CheckGroup
        {
            [Display(Name = "Объем")]
            Value,

            [Display(Name = "Периодичность")]
            Periodicity,            
        }
    }
}
