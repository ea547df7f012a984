/*
 * Maps the ArmModel entity S_UNIT onto an EntityObject with four scalars: an integer key C_UNIT, a
 * required string N_UNIT, an optional string NAME_UNIT and a required integer COMMA. It also has
 * six related collections: S_WORK, S_ELEMENT, S_RES_MACHINIST, S_RES_MECHANISM, S_RES_WORKER and
 * S_RES_MATERIAL, plus D_VIRTUAL_OBJECT. Every scalar setter reports Changing before its store and
 * Changed after, so the base class tracks edits. Only the key setter skips unchanged values. Each
 * collection is looked up and installed through the RelationshipManager under one relationship
 * name, and null assignments are ignored. The factory fills the three non-nullable scalars and
 * leaves NAME_UNIT null.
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
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_UNIT")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class S_UNIT : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new S_UNIT object.
        /// </summary>
        /// <param name="c_UNIT">Initial value of the C_UNIT property.</param>
        /// <param name="n_UNIT">Initial value of the N_UNIT property.</param>
        /// <param name="cOMMA">Initial value of the COMMA property.</param>
        public static S_UNIT CreateS_UNIT(global::System.Int32 c_UNIT, global::System.String n_UNIT, global::System.Int32 cOMMA)
        {
            // NAME_UNIT is absent from the factory because it is nullable. A null n_UNIT makes
            // this call throw inside the N_UNIT setter.
            S_UNIT s_UNIT = new S_UNIT();
            s_UNIT.C_UNIT = c_UNIT;
            s_UNIT.N_UNIT = n_UNIT;
            s_UNIT.COMMA = cOMMA;
            return s_UNIT;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_UNIT
        {
            get
            {
                return _C_UNIT;
            }
            set
            {
                // If C_UNIT is 4 and 4 is assigned, nothing is reported. Assigning 6 triggers
                // Changing, the store and Changed in that order.
                if (_C_UNIT != value)
                {
                    // Reporting before the write lets the tracker keep the original key value.
                    ReportPropertyChanging("C_UNIT");
                    _C_UNIT = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_UNIT");
                }
            }
        }
        private global::System.Int32 _C_UNIT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String N_UNIT
        {
            get
            {
                return _N_UNIT;
            }
            set
            {
                // N_UNIT has no equality guard, so even an unchanged name is reported as modified.
                ReportPropertyChanging("N_UNIT");
                // isNullable false makes SetValidValue throw on null, keeping this required column
                // filled.
                _N_UNIT = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_UNIT");
            }
        }
        private global::System.String _N_UNIT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String NAME_UNIT
        {
            get
            {
                return _NAME_UNIT;
            }
            set
            {
                // NAME_UNIT also reports on every assignment, with or without a change of value.
                ReportPropertyChanging("NAME_UNIT");
                // isNullable true lets null through, so clearing NAME_UNIT is allowed, unlike
                // clearing N_UNIT.
                _NAME_UNIT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME_UNIT");
            }
        }
        private global::System.String _NAME_UNIT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 COMMA
        {
            get
            {
                return _COMMA;
            }
            set
            {
                // COMMA is required but unguarded, so each assignment raises both notifications.
                ReportPropertyChanging("COMMA");
                // For an Int32, SetValidValue returns the value as given. The setter does not
                // restrict COMMA to any range.
                _COMMA = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COMMA");
            }
        }
        private global::System.Int32 _COMMA;

        #endregion
        #region Association Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_WORK_S_UNIT", "S_WORK")]
        public EntityCollection<S_WORK> S_WORK
        {
            get
            {
                // Returns the S_WORK collection for relationship "ArmModel.FK_S_WORK_S_UNIT". The
                // relationship and role strings must match the attribute and the model.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_WORK>("ArmModel.FK_S_WORK_S_UNIT", "S_WORK");
            }
            set
            {
                // Null is skipped. A non-null collection is installed as this end of the
                // relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_WORK>("ArmModel.FK_S_WORK_S_UNIT", "S_WORK", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_ELEMENT_S_UNIT", "S_ELEMENT")]
        public EntityCollection<S_ELEMENT> S_ELEMENT
        {
            get
            {
                // Uses relationship "ArmModel.FK_S_ELEMENT_S_UNIT", which is separate from the
                // S_ELEMENT relationships on S_TYPE_ELEMENT and S_TYPE_OBJECT even though the role
                // name is the same.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_ELEMENT>("ArmModel.FK_S_ELEMENT_S_UNIT", "S_ELEMENT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_ELEMENT>("ArmModel.FK_S_ELEMENT_S_UNIT", "S_ELEMENT", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_RES_MACHINIST_S_UNIT", "S_RES_MACHINIST")]
        public EntityCollection<S_RES_MACHINIST> S_RES_MACHINIST
        {
            get
            {
                // Returns the S_RES_MACHINIST collection for relationship
                // "ArmModel.FK_S_RES_MACHINIST_S_UNIT". No field backs it, so each read goes
                // through the manager.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_RES_MACHINIST>("ArmModel.FK_S_RES_MACHINIST_S_UNIT", "S_RES_MACHINIST");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_RES_MACHINIST>("ArmModel.FK_S_RES_MACHINIST_S_UNIT", "S_RES_MACHINIST", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_RES_MECHANISM_S_UNIT", "S_RES_MECHANISM")]
        public EntityCollection<S_RES_MECHANISM> S_RES_MECHANISM
        {
            get
            {
                // Returns the S_RES_MECHANISM collection for relationship
                // "ArmModel.FK_S_RES_MECHANISM_S_UNIT". The getter and setter must keep the same
                // relationship and role strings.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_RES_MECHANISM>("ArmModel.FK_S_RES_MECHANISM_S_UNIT", "S_RES_MECHANISM");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_RES_MECHANISM>("ArmModel.FK_S_RES_MECHANISM_S_UNIT", "S_RES_MECHANISM", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_RES_WORKER_S_UNIT", "S_RES_WORKER")]
        public EntityCollection<S_RES_WORKER> S_RES_WORKER
        {
            get
            {
                // Returns the S_RES_WORKER collection for relationship
                // "ArmModel.FK_S_RES_WORKER_S_UNIT". The returned object is the manager's own
                // collection, so edits to it change the relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_RES_WORKER>("ArmModel.FK_S_RES_WORKER_S_UNIT", "S_RES_WORKER");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_RES_WORKER>("ArmModel.FK_S_RES_WORKER_S_UNIT", "S_RES_WORKER", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_RES_MATERIAL_S_UNIT", "S_RES_MATERIAL")]
        public EntityCollection<S_RES_MATERIAL> S_RES_MATERIAL
        {
            get
            {
                // Returns the S_RES_MATERIAL collection for relationship
                // "ArmModel.FK_S_RES_MATERIAL_S_UNIT". Like the other collections, it is left out
                // of XML and SOAP serialization but kept as a data contract member.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_RES_MATERIAL>("ArmModel.FK_S_RES_MATERIAL_S_UNIT", "S_RES_MATERIAL");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_RES_MATERIAL>("ArmModel.FK_S_RES_MATERIAL_S_UNIT", "S_RES_MATERIAL", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_VIRTUAL_OBJECT_S_UNIT", "D_VIRTUAL_OBJECT")]
        public EntityCollection<D_VIRTUAL_OBJECT> D_VIRTUAL_OBJECT
        {
            get
            {
                // Returns the D_VIRTUAL_OBJECT collection for relationship
                // "ArmModel.FK_D_VIRTUAL_OBJECT_S_UNIT", the last of this entity's collections.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_VIRTUAL_OBJECT>("ArmModel.FK_D_VIRTUAL_OBJECT_S_UNIT", "D_VIRTUAL_OBJECT");
            }
            set
            {
                // Assigning null is ignored here as in the other setters, so no setter on this
                // class can clear a relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_VIRTUAL_OBJECT>("ArmModel.FK_D_VIRTUAL_OBJECT_S_UNIT", "D_VIRTUAL_OBJECT", value);
                }
            }
        }

        #endregion
    
    }
    
}
