/*
 * Maps the ArmModel entity S_TYPE_OBJECT onto an EntityObject with an integer key C_TYPE_OBJECT, a
 * required string N_TYPE_OBJECT and four related collections: S_ELEMENT, TEMP_SMETA,
 * TEMP_SELECTED_OBJECTS and D_OBJECT. Scalar setters notify the base class before and after each
 * store. Each collection property pairs a RelationshipManager lookup in the getter with a
 * null-skipping InitializeRelatedCollection in the setter, and both use one relationship name and
 * role. The factory builds a detached instance with the two required scalars set.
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
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_TYPE_OBJECT")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class S_TYPE_OBJECT : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new S_TYPE_OBJECT object.
        /// </summary>
        /// <param name="c_TYPE_OBJECT">Initial value of the C_TYPE_OBJECT property.</param>
        /// <param name="n_TYPE_OBJECT">Initial value of the N_TYPE_OBJECT property.</param>
        public static S_TYPE_OBJECT CreateS_TYPE_OBJECT(global::System.Int32 c_TYPE_OBJECT, global::System.String n_TYPE_OBJECT)
        {
            // The key is assigned before the name. A null n_TYPE_OBJECT throws inside the name
            // setter, so no half-built object is returned.
            S_TYPE_OBJECT s_TYPE_OBJECT = new S_TYPE_OBJECT();
            s_TYPE_OBJECT.C_TYPE_OBJECT = c_TYPE_OBJECT;
            s_TYPE_OBJECT.N_TYPE_OBJECT = n_TYPE_OBJECT;
            return s_TYPE_OBJECT;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_TYPE_OBJECT
        {
            get
            {
                return _C_TYPE_OBJECT;
            }
            set
            {
                // If the stored key is 7 and 7 is assigned, the check fails and nothing is
                // reported. Assigning 8 runs the full notify, store, notify sequence.
                if (_C_TYPE_OBJECT != value)
                {
                    // The Changing report precedes the write so the tracker records the original
                    // key value.
                    ReportPropertyChanging("C_TYPE_OBJECT");
                    _C_TYPE_OBJECT = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_TYPE_OBJECT");
                }
            }
        }
        private global::System.Int32 _C_TYPE_OBJECT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String N_TYPE_OBJECT
        {
            get
            {
                return _N_TYPE_OBJECT;
            }
            set
            {
                // The name setter has no equality guard, so each assignment, even a repeated one,
                // is reported as a change.
                ReportPropertyChanging("N_TYPE_OBJECT");
                // Null is rejected with an exception because isNullable is false.
                _N_TYPE_OBJECT = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_TYPE_OBJECT");
            }
        }
        private global::System.String _N_TYPE_OBJECT;

        #endregion
        #region Association Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_ELEMENT_S_TYPE_OBJECT", "S_ELEMENT")]
        public EntityCollection<S_ELEMENT> S_ELEMENT
        {
            get
            {
                // Uses relationship "ArmModel.FK_S_ELEMENT_S_TYPE_OBJECT". It must stay distinct
                // from the S_ELEMENT relationships of S_TYPE_ELEMENT and S_UNIT, since the role
                // name S_ELEMENT is the same in all three.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_ELEMENT>("ArmModel.FK_S_ELEMENT_S_TYPE_OBJECT", "S_ELEMENT");
            }
            set
            {
                // A null assignment is ignored. Non-null collections become this entity's end of
                // the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_ELEMENT>("ArmModel.FK_S_ELEMENT_S_TYPE_OBJECT", "S_ELEMENT", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SMETA_S_TYPE_OBJECT", "TEMP_SMETA")]
        public EntityCollection<TEMP_SMETA> TEMP_SMETA
        {
            get
            {
                // Reads TEMP_SMETA through relationship "ArmModel.FK_TEMP_SMETA_S_TYPE_OBJECT".
                // The name must agree with the attribute on this property.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_S_TYPE_OBJECT", "TEMP_SMETA");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_S_TYPE_OBJECT", "TEMP_SMETA", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SELECTED_OBJECTS_S_TYPE_OBJECT", "TEMP_SELECTED_OBJECTS")]
        public EntityCollection<TEMP_SELECTED_OBJECTS> TEMP_SELECTED_OBJECTS
        {
            get
            {
                // Relationship "ArmModel.FK_TEMP_SELECTED_OBJECTS_S_TYPE_OBJECT" differs from the
                // one S_TYPE_CONTRACT uses for the same target type. A TEMP_SELECTED_OBJECTS row
                // can therefore relate to both entity types independently.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TEMP_SELECTED_OBJECTS>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_TYPE_OBJECT", "TEMP_SELECTED_OBJECTS");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TEMP_SELECTED_OBJECTS>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_TYPE_OBJECT", "TEMP_SELECTED_OBJECTS", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_S_TYPE_OBJECT", "D_OBJECT")]
        public EntityCollection<D_OBJECT> D_OBJECT
        {
            get
            {
                // Reads D_OBJECT through relationship "ArmModel.FK_D_OBJECT_S_TYPE_OBJECT". The
                // result is the manager's live collection, not a copy, so changes to it affect the
                // relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_OBJECT>("ArmModel.FK_D_OBJECT_S_TYPE_OBJECT", "D_OBJECT");
            }
            set
            {
                // As with the other three collections, null is skipped and never clears the
                // relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_OBJECT>("ArmModel.FK_D_OBJECT_S_TYPE_OBJECT", "D_OBJECT", value);
                }
            }
        }

        #endregion
    
    }
    
}
