/*
 * Defines D_SPRAV, an Entity Framework entity bound to the SmetaDBModel type D_SPRAV. Its key is
 * C_SPRAV, it has two required strings and a required int, and it has no navigation properties.
 * Each setter reports the change to the object context's change tracker around its write, and
 * CreateD_SPRAV fills all four columns.
 */
namespace ArmSADIS.DataModels
{
    #region Entities
    
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Data.EntityClient;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SmetaDBModel", Name="D_SPRAV")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class D_SPRAV : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new D_SPRAV object.
        /// </summary>
        /// <param name="c_SPRAV">Initial value of the C_SPRAV property.</param>
        /// <param name="n_SPRAV">Initial value of the N_SPRAV property.</param>
        /// <param name="dISPLAY_SPRAV">Initial value of the DISPLAY_SPRAV property.</param>
        /// <param name="eNABLED_SPRAV">Initial value of the ENABLED_SPRAV property.</param>
        public static D_SPRAV CreateD_SPRAV(global::System.Int32 c_SPRAV, global::System.String n_SPRAV, global::System.String dISPLAY_SPRAV, global::System.Int32 eNABLED_SPRAV)
        {
            // All four columns are non-nullable, so the factory sets every one of them. Passing
            // null for n_SPRAV or dISPLAY_SPRAV makes the matching setter throw, so no half-built
            // entity is returned.
            D_SPRAV d_SPRAV = new D_SPRAV();
            d_SPRAV.C_SPRAV = c_SPRAV;
            d_SPRAV.N_SPRAV = n_SPRAV;
            d_SPRAV.DISPLAY_SPRAV = dISPLAY_SPRAV;
            d_SPRAV.ENABLED_SPRAV = eNABLED_SPRAV;
            return d_SPRAV;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_SPRAV
        {
            get
            {
                return _C_SPRAV;
            }
            set
            {
                // The key setter raises notifications only when the value actually differs.
                // Reassigning the current C_SPRAV does nothing.
                if (_C_SPRAV != value)
                {
                    ReportPropertyChanging("C_SPRAV");
                    _C_SPRAV = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_SPRAV");
                }
            }
        }
        private int _C_SPRAV;
        private global::System.String _N_SPRAV;
        private global::System.String _DISPLAY_SPRAV;
        private global::System.Int32 _ENABLED_SPRAV;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String N_SPRAV
        {
            get
            {
                return _N_SPRAV;
            }
            set
            {
                ReportPropertyChanging("N_SPRAV");
                // Passing false to SetValidValue forbids null. A null N_SPRAV therefore throws a
                // ConstraintException after ReportPropertyChanging has already been raised, and
                // the field keeps its previous value.
                _N_SPRAV = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_SPRAV");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DISPLAY_SPRAV
        {
            get
            {
                return _DISPLAY_SPRAV;
            }
            set
            {
                ReportPropertyChanging("DISPLAY_SPRAV");
                // DISPLAY_SPRAV follows the same rule as N_SPRAV, so null is rejected with a
                // ConstraintException.
                _DISPLAY_SPRAV = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("DISPLAY_SPRAV");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ENABLED_SPRAV
        {
            get
            {
                return _ENABLED_SPRAV;
            }
            set
            {
                ReportPropertyChanging("ENABLED_SPRAV");
                // ENABLED_SPRAV is a plain int with no range check, so any Int32 value is stored
                // as given.
                _ENABLED_SPRAV = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ENABLED_SPRAV");
            }
        }

        #endregion

    }
    
    #endregion
    
}
