/*
 * Maps the ArmModel entity S_TYPE_CONTRACT onto an Entity Framework EntityObject with an integer
 * key C_TYPE_CONTRACT, a required string N_TYPE_CONTRACT and two related collections,
 * D_GENERAL_CONTRACT and TEMP_SELECTED_OBJECTS. The scalar setters wrap each store in
 * ReportPropertyChanging and ReportPropertyChanged so that the base class's change tracking sees
 * edits. The navigation properties hold no fields of their own and delegate to the entity's
 * RelationshipManager. The static factory builds a detached instance with both non-nullable
 * scalars filled in.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ArmSADIS.DataModels
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_TYPE_CONTRACT")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class S_TYPE_CONTRACT : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new S_TYPE_CONTRACT object.
        /// </summary>
        /// <param name="c_TYPE_CONTRACT">Initial value of the C_TYPE_CONTRACT property.</param>
        /// <param name="n_TYPE_CONTRACT">Initial value of the N_TYPE_CONTRACT property.</param>
        public static S_TYPE_CONTRACT CreateS_TYPE_CONTRACT(global::System.Int32 c_TYPE_CONTRACT, global::System.String n_TYPE_CONTRACT)
        {
            // The key and name are set through the property setters rather than the fields, so the
            // null check on the name runs here too: passing null for n_TYPE_CONTRACT throws before
            // any object is returned.
            S_TYPE_CONTRACT s_TYPE_CONTRACT = new S_TYPE_CONTRACT();
            s_TYPE_CONTRACT.C_TYPE_CONTRACT = c_TYPE_CONTRACT;
            s_TYPE_CONTRACT.N_TYPE_CONTRACT = n_TYPE_CONTRACT;
            return s_TYPE_CONTRACT;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_TYPE_CONTRACT
        {
            get
            {
                return _C_TYPE_CONTRACT;
            }
            set
            {
                // Re-assigning the current key, for example 3 to an entity already holding 3,
                // raises no notifications and leaves the object unmarked. Only a different value,
                // such as 4, goes through the Changing, store, Changed sequence.
                if (_C_TYPE_CONTRACT != value)
                {
                    // Changing is reported before the field is written and Changed after it, so
                    // the tracker can capture the old value before it is overwritten.
                    ReportPropertyChanging("C_TYPE_CONTRACT");
                    _C_TYPE_CONTRACT = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_TYPE_CONTRACT");
                }
            }
        }
        private global::System.Int32 _C_TYPE_CONTRACT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String N_TYPE_CONTRACT
        {
            get
            {
                return _N_TYPE_CONTRACT;
            }
            set
            {
                // Unlike the key, this setter has no equality guard, so assigning the same name
                // again still raises both notifications.
                ReportPropertyChanging("N_TYPE_CONTRACT");
                // With isNullable false, SetValidValue throws on null, so the field never holds
                // null after a successful set.
                _N_TYPE_CONTRACT = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_TYPE_CONTRACT");
            }
        }
        private global::System.String _N_TYPE_CONTRACT;

        #endregion
        #region Association Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_GENERAL_CONTRACT_S_TYPE_CONTRACT", "D_GENERAL_CONTRACT")]
        public EntityCollection<D_GENERAL_CONTRACT> D_GENERAL_CONTRACT
        {
            get
            {
                // Returns the collection the RelationshipManager keeps for relationship
                // "ArmModel.FK_D_GENERAL_CONTRACT_S_TYPE_CONTRACT" and target role
                // D_GENERAL_CONTRACT. These strings must match the attribute and the model. The
                // property is excluded from XML and SOAP serialization but kept as a data contract
                // member.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_GENERAL_CONTRACT>("ArmModel.FK_D_GENERAL_CONTRACT_S_TYPE_CONTRACT", "D_GENERAL_CONTRACT");
            }
            set
            {
                // Assigning null is ignored and leaves the existing collection in place. A
                // non-null collection is installed as this end of the relationship through
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_GENERAL_CONTRACT>("ArmModel.FK_D_GENERAL_CONTRACT_S_TYPE_CONTRACT", "D_GENERAL_CONTRACT", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SELECTED_OBJECTS_S_TYPE_CONTRACT", "TEMP_SELECTED_OBJECTS")]
        public EntityCollection<TEMP_SELECTED_OBJECTS> TEMP_SELECTED_OBJECTS
        {
            get
            {
                // Same lookup, but for relationship
                // "ArmModel.FK_TEMP_SELECTED_OBJECTS_S_TYPE_CONTRACT". The getter and setter must
                // name the same relationship and role, or they address different collections.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TEMP_SELECTED_OBJECTS>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_TYPE_CONTRACT", "TEMP_SELECTED_OBJECTS");
            }
            set
            {
                // A null assignment is skipped here as well, so this setter never clears the
                // collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TEMP_SELECTED_OBJECTS>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_TYPE_CONTRACT", "TEMP_SELECTED_OBJECTS", value);
                }
            }
        }

        #endregion
    
    }
    
}
