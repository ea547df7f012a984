/*
 * Maps one S_WORK_GROUP row of the ArmModel conceptual model onto an Entity Framework EntityObject
 * with an int key C_WORK_GROUP, a required string N_WORK_GROUP, an optional KIND and four child
 * collections. CreateS_WORK_GROUP fills the two required columns through the public setters, so
 * their checks and change reports run. Each scalar setter runs its Changing hook,
 * ReportPropertyChanging, the store, ReportPropertyChanged and its Changed hook, in that order, so
 * a tracking ObjectContext sees both the old and the new value. The collections are not held in
 * fields: each getter asks the entity's RelationshipManager for them by association and role name.
 */
using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ArmSADIS.DataModels
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_WORK_GROUP")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class S_WORK_GROUP : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new S_WORK_GROUP object.
        /// </summary>
        /// <param name="c_WORK_GROUP">Initial value of the C_WORK_GROUP property.</param>
        /// <param name="n_WORK_GROUP">Initial value of the N_WORK_GROUP property.</param>
        public static S_WORK_GROUP CreateS_WORK_GROUP(global::System.Int32 c_WORK_GROUP, global::System.String n_WORK_GROUP)
        {
            // Values go through the properties rather than the fields, so the key guard and the
            // null check on N_WORK_GROUP apply here too. For example, CreateS_WORK_GROUP(0, name)
            // leaves the key at its default 0 with no change report, while a null name throws.
            S_WORK_GROUP s_WORK_GROUP = new S_WORK_GROUP();
            s_WORK_GROUP.C_WORK_GROUP = c_WORK_GROUP;
            s_WORK_GROUP.N_WORK_GROUP = n_WORK_GROUP;
            return s_WORK_GROUP;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_WORK_GROUP
        {
            get
            {
                return _C_WORK_GROUP;
            }
            set
            {
                // Only the key setter compares before writing. Reassigning the current key skips
                // ReportPropertyChanging, which Entity Framework rejects for the key of a tracked
                // entity. A new object starts at 0, so a first assignment of 0 does nothing.
                if (_C_WORK_GROUP != value)
                {
                    // These are partial hooks. When no other part of this partial class implements
                    // them, the calls are removed and cost nothing.
                    OnC_WORK_GROUPChanging(value);
                    // ReportPropertyChanging has to come before the store so the tracker can still
                    // read the old value. ReportPropertyChanged afterwards marks the property
                    // modified and raises PropertyChanged.
                    ReportPropertyChanging("C_WORK_GROUP");
                    _C_WORK_GROUP = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_WORK_GROUP");
                    OnC_WORK_GROUPChanged();
                }
            }
        }
        /// <summary>
        /// Defaults to 0, which is why the guarded setter ignores a first assignment of 0.
        /// </summary>
        private global::System.Int32 _C_WORK_GROUP;
        partial void OnC_WORK_GROUPChanging(global::System.Int32 value);
        partial void OnC_WORK_GROUPChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String N_WORK_GROUP
        {
            get
            {
                return _N_WORK_GROUP;
            }
            set
            {
                // There is no equality check here, so assigning the same text again still runs
                // both hooks and reports a change.
                OnN_WORK_GROUPChanging(value);
                ReportPropertyChanging("N_WORK_GROUP");
                // SetValidValue with isNullable false throws a ConstraintException for null. By
                // then the Changing hook and ReportPropertyChanging have already run.
                _N_WORK_GROUP = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_WORK_GROUP");
                OnN_WORK_GROUPChanged();
            }
        }
        /// <summary>
        /// Null on an object built with new instead of the factory, so the getter can return null
        /// even though the setter refuses it.
        /// </summary>
        private global::System.String _N_WORK_GROUP;
        partial void OnN_WORK_GROUPChanging(global::System.String value);
        partial void OnN_WORK_GROUPChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> KIND
        {
            get
            {
                return _KIND;
            }
            set
            {
                OnKINDChanging(value);
                ReportPropertyChanging("KIND");
                // The nullable overload passes null and any int through unchanged, so KIND gets no
                // range check.
                _KIND = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KIND");
                OnKINDChanged();
            }
        }
        private Nullable<global::System.Int32> _KIND;
        partial void OnKINDChanging(Nullable<global::System.Int32> value);
        partial void OnKINDChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "S_WORK_GROUPS_WORK_DETAIL", "S_WORK_DETAIL")]
        public EntityCollection<S_WORK_DETAIL> S_WORK_DETAIL
        {
            get
            {
                // GetRelatedCollection creates or returns the collection for association
                // ArmModel.S_WORK_GROUPS_WORK_DETAIL and role S_WORK_DETAIL. Both strings must
                // match the model exactly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_WORK_DETAIL>("ArmModel.S_WORK_GROUPS_WORK_DETAIL", "S_WORK_DETAIL");
            }
            // The setter lets the data contract serializer assign this DataMember on
            // deserialization. XmlIgnore and SoapIgnore keep it out of XML and SOAP output, and
            // IsReference on the class lets shared related entities round-trip.
            set
            {
                // A null value is ignored, so the getter keeps returning the manager's own
                // collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_WORK_DETAIL>("ArmModel.S_WORK_GROUPS_WORK_DETAIL", "S_WORK_DETAIL", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_CICLIC_S_WORK_GROUP", "S_CICLIC")]
        public EntityCollection<S_CICLIC> S_CICLIC
        {
            get
            {
                // Association names follow no single pattern (S_WORK_GROUPS_WORK_DETAIL against
                // FK_S_CICLIC_S_WORK_GROUP), so each association and role pair is looked up
                // exactly as written.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_CICLIC>("ArmModel.FK_S_CICLIC_S_WORK_GROUP", "S_CICLIC");
            }
            set
            {
                // Null is ignored here, as in the other collection setters.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_CICLIC>("ArmModel.FK_S_CICLIC_S_WORK_GROUP", "S_CICLIC", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_WORK_ELEMENT_S_WORK_GROUP", "D_WORK_ELEMENT")]
        public EntityCollection<D_WORK_ELEMENT> D_WORK_ELEMENT
        {
            get
            {
                // Same lookup for association FK_D_WORK_ELEMENT_S_WORK_GROUP and role
                // D_WORK_ELEMENT.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_WORK_ELEMENT>("ArmModel.FK_D_WORK_ELEMENT_S_WORK_GROUP", "D_WORK_ELEMENT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_WORK_ELEMENT>("ArmModel.FK_D_WORK_ELEMENT_S_WORK_GROUP", "D_WORK_ELEMENT", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SMETA_BOTH_S_WORK_GROUP", "TEMP_SMETA")]
        public EntityCollection<TEMP_SMETA> TEMP_SMETA
        {
            get
            {
                // Association FK_TEMP_SMETA_BOTH_S_WORK_GROUP, role TEMP_SMETA.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_BOTH_S_WORK_GROUP", "TEMP_SMETA");
            }
            set
            {
                // A non-null collection is handed to InitializeRelatedCollection; null changes
                // nothing.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_BOTH_S_WORK_GROUP", "TEMP_SMETA", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
