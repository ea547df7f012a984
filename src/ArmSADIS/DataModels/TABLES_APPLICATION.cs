/*
 * Maps the ArmModel TABLES_APPLICATION entity onto an Entity Framework EntityObject: a row with an
 * integer key C_APPLICATION and a required string N_APPLICATION. New instances come from
 * CreateTABLES_APPLICATION, and both setters raise the change-tracking notifications around each
 * field write.
 */
namespace ArmSADIS.DataModels
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="TABLES_APPLICATION")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class TABLES_APPLICATION : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TABLES_APPLICATION object.
        /// </summary>
        /// <param name="c_APPLICATION">Initial value of the C_APPLICATION property.</param>
        /// <param name="n_APPLICATION">Initial value of the N_APPLICATION property.</param>
        public static TABLES_APPLICATION CreateTABLES_APPLICATION(global::System.Int32 c_APPLICATION, global::System.String n_APPLICATION)
        {
            // Both columns are required, so the factory takes both. Passing 0 as the key leaves
            // the field untouched, because the key setter's guard sees no change.
            TABLES_APPLICATION tABLES_APPLICATION = new TABLES_APPLICATION();
            tABLES_APPLICATION.C_APPLICATION = c_APPLICATION;
            tABLES_APPLICATION.N_APPLICATION = n_APPLICATION;
            return tABLES_APPLICATION;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_APPLICATION
        {
            get
            {
                return _C_APPLICATION;
            }
            set
            {
                // The guard makes reassigning the current key a no-op with no notifications, so a
                // redundant assignment is never reported as a key change.
                if (_C_APPLICATION != value)
                {
                    ReportPropertyChanging("C_APPLICATION");
                    _C_APPLICATION = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_APPLICATION");
                }
            }
        }
        private global::System.Int32 _C_APPLICATION;
        private global::System.String _N_APPLICATION;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String N_APPLICATION
        {
            get
            {
                return _N_APPLICATION;
            }
            set
            {
                ReportPropertyChanging("N_APPLICATION");
                // The false argument tells the validation call that this string is non-nullable,
                // matching IsNullable=false on the attribute. An object built with new instead of
                // the factory holds null here until N_APPLICATION is assigned.
                _N_APPLICATION = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_APPLICATION");
            }
        }

        #endregion
    }
}
