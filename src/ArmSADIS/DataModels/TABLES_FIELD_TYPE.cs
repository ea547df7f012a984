/*
 * Maps the ArmModel TABLES_FIELD_TYPE entity onto an Entity Framework EntityObject: an integer key
 * C_FIELD_TYPE with a required name T_NAME. It also exposes the collection side of the
 * FK_TABLES_TYPE_TABLES_FIELD_TYPE relationship as TABLES_TYPE entities. The scalar setters report
 * changes to the tracker around each write. The collection is fetched from the RelationshipManager
 * on every access rather than kept in a field.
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
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="TABLES_FIELD_TYPE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class TABLES_FIELD_TYPE : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TABLES_FIELD_TYPE object.
        /// </summary>
        /// <param name="c_FIELD_TYPE">Initial value of the C_FIELD_TYPE property.</param>
        /// <param name="t_NAME">Initial value of the T_NAME property.</param>
        public static TABLES_FIELD_TYPE CreateTABLES_FIELD_TYPE(global::System.Int32 c_FIELD_TYPE, global::System.String t_NAME)
        {
            // Only the two required columns are parameters; the factory leaves the TABLES_TYPE
            // collection alone.
            TABLES_FIELD_TYPE tABLES_FIELD_TYPE = new TABLES_FIELD_TYPE();
            tABLES_FIELD_TYPE.C_FIELD_TYPE = c_FIELD_TYPE;
            tABLES_FIELD_TYPE.T_NAME = t_NAME;
            return tABLES_FIELD_TYPE;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_FIELD_TYPE
        {
            get
            {
                return _C_FIELD_TYPE;
            }
            set
            {
                // Reassigning the current key value is a no-op with no notifications, so it cannot
                // be reported as a key change.
                if (_C_FIELD_TYPE != value)
                {
                    ReportPropertyChanging("C_FIELD_TYPE");
                    _C_FIELD_TYPE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_FIELD_TYPE");
                }
            }
        }
        private global::System.Int32 _C_FIELD_TYPE;
        private global::System.String _T_NAME;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String T_NAME
        {
            get
            {
                return _T_NAME;
            }
            set
            {
                ReportPropertyChanging("T_NAME");
                // The false flag marks T_NAME as non-nullable for the validation call, matching
                // IsNullable=false on the attribute.
                _T_NAME = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("T_NAME");
            }
        }

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TABLES_TYPE_TABLES_FIELD_TYPE", "TABLES_TYPE")]
        public EntityCollection<TABLES_TYPE> TABLES_TYPE
        {
            get
            {
                // Each access asks the RelationshipManager for the collection by fixed
                // relationship and role names. A mismatch with the model metadata shows up only at
                // run time, not at compile time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TABLES_TYPE>("ArmModel.FK_TABLES_TYPE_TABLES_FIELD_TYPE", "TABLES_TYPE");
            }
            set
            {
                // Null is ignored, so assigning null neither clears nor replaces the current
                // collection; a non-null collection is installed through
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TABLES_TYPE>("ArmModel.FK_TABLES_TYPE_TABLES_FIELD_TYPE", "TABLES_TYPE", value);
                }
            }
        }

        #endregion
    }
}
