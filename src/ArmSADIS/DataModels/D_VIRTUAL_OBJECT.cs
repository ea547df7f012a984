/*
 * Defines D_VIRTUAL_OBJECT as an Entity Framework ObjectContext entity, mapped to the ArmModel
 * entity type of the same name and keyed by C_VIRTUAL_OBJECT. Each scalar property keeps its value
 * in a private field. Every write goes through a partial-method hook, the change tracker's
 * ReportPropertyChanging/ReportPropertyChanged pair and StructuralObject.SetValidValue. Navigation
 * properties hold no fields of their own; they read and write through the RelationshipManager by
 * relationship and role name, linking to D_VIRTUAL_OBJECT_CONTRACT, S_UNIT, D_VIRTUAL_OBJECT_WORK
 * and TEMP_SMETA. CreateD_VIRTUAL_OBJECT fills only the non-nullable scalars, so optional values
 * and links are set afterwards.
 */
namespace ArmSADIS.DataModels
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_VIRTUAL_OBJECT")]
    [DataContractAttribute(IsReference=true)]
    public partial class D_VIRTUAL_OBJECT : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new D_VIRTUAL_OBJECT object.
        /// </summary>
        /// <param name="c_VIRTUAL_OBJECT">Initial value of the C_VIRTUAL_OBJECT property.</param>
        /// <param name="n_VIRTUAL_OBJECT">Initial value of the N_VIRTUAL_OBJECT property.</param>
        /// <param name="cODE_VIRTUAL_OBJECT">Initial value of the CODE_VIRTUAL_OBJECT property.</param>
        /// <param name="c_UNIT">Initial value of the C_UNIT property.</param>
        /// <param name="cOUNT_VALUE">Initial value of the COUNT_VALUE property.</param>
        /// <param name="uSE_PLAN">Initial value of the USE_PLAN property.</param>
        /// <param name="uSE_FACT">Initial value of the USE_FACT property.</param>
        public static D_VIRTUAL_OBJECT CreateD_VIRTUAL_OBJECT(int c_VIRTUAL_OBJECT, string n_VIRTUAL_OBJECT, string cODE_VIRTUAL_OBJECT, int c_UNIT, double cOUNT_VALUE, int uSE_PLAN, int uSE_FACT)
        {
            // Builds the entity through the public setters rather than the fields, so each value
            // passes the same validation and notifications as a later edit, and the new object is
            // not attached to any context. DATE_LEAD_IN, DATE_LEAD_OUT and UNIQUE_VALUE stay null,
            // and the navigation collections start empty. Passing null for n_VIRTUAL_OBJECT makes
            // SetValidValue throw at the N_VIRTUAL_OBJECT assignment, before CODE_VIRTUAL_OBJECT
            // and later fields are set, so no instance is returned.
            D_VIRTUAL_OBJECT d_VIRTUAL_OBJECT = new D_VIRTUAL_OBJECT();
            d_VIRTUAL_OBJECT.C_VIRTUAL_OBJECT = c_VIRTUAL_OBJECT;
            d_VIRTUAL_OBJECT.N_VIRTUAL_OBJECT = n_VIRTUAL_OBJECT;
            d_VIRTUAL_OBJECT.CODE_VIRTUAL_OBJECT = cODE_VIRTUAL_OBJECT;
            d_VIRTUAL_OBJECT.C_UNIT = c_UNIT;
            d_VIRTUAL_OBJECT.COUNT_VALUE = cOUNT_VALUE;
            d_VIRTUAL_OBJECT.USE_PLAN = uSE_PLAN;
            d_VIRTUAL_OBJECT.USE_FACT = uSE_FACT;
            return d_VIRTUAL_OBJECT;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Marked as the entity key, so the context identifies and matches D_VIRTUAL_OBJECT rows by
        /// this value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_VIRTUAL_OBJECT
        {
            get
            {
                return _C_VIRTUAL_OBJECT;
            }
            set
            {
                // Only the key setter compares before writing: assigning the value it already
                // holds does nothing, so no notification reaches the change tracker, which refuses
                // key edits on attached entities. For example, calling the factory with 0 on a
                // fresh object, whose field starts at 0, skips the hooks and notifications
                // entirely.
                if (_C_VIRTUAL_OBJECT != value)
                {
                    // The order matters: the Changing hook sees the new value while the field
                    // still holds the old one, ReportPropertyChanging runs before the write so the
                    // tracker can capture the original value, and ReportPropertyChanged with the
                    // same property name follows it.
                    OnC_VIRTUAL_OBJECTChanging(value);
                    ReportPropertyChanging("C_VIRTUAL_OBJECT");
                    _C_VIRTUAL_OBJECT = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_VIRTUAL_OBJECT");
                    OnC_VIRTUAL_OBJECTChanged();
                }
            }
        }
        private int _C_VIRTUAL_OBJECT;
        partial void OnC_VIRTUAL_OBJECTChanging(int value);
        partial void OnC_VIRTUAL_OBJECTChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string N_VIRTUAL_OBJECT
        {
            get
            {
                return _N_VIRTUAL_OBJECT;
            }
            set
            {
                // Non-key setters have no equality check, so assigning an unchanged value still
                // runs both hooks and both notifications, which marks the property as changed.
                OnN_VIRTUAL_OBJECTChanging(value);
                ReportPropertyChanging("N_VIRTUAL_OBJECT");
                // SetValidValue with false treats the column as non-nullable: a null string throws
                // a ConstraintException instead of being stored.
                _N_VIRTUAL_OBJECT = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_VIRTUAL_OBJECT");
                OnN_VIRTUAL_OBJECTChanged();
            }
        }
        private string _N_VIRTUAL_OBJECT;
        partial void OnN_VIRTUAL_OBJECTChanging(string value);
        partial void OnN_VIRTUAL_OBJECTChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string CODE_VIRTUAL_OBJECT
        {
            get
            {
                return _CODE_VIRTUAL_OBJECT;
            }
            set
            {
                OnCODE_VIRTUAL_OBJECTChanging(value);
                ReportPropertyChanging("CODE_VIRTUAL_OBJECT");
                // Same non-null rule as N_VIRTUAL_OBJECT, so the factory needs a non-null
                // cODE_VIRTUAL_OBJECT as well.
                _CODE_VIRTUAL_OBJECT = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CODE_VIRTUAL_OBJECT");
                OnCODE_VIRTUAL_OBJECTChanged();
            }
        }
        private string _CODE_VIRTUAL_OBJECT;
        partial void OnCODE_VIRTUAL_OBJECTChanging(string value);
        partial void OnCODE_VIRTUAL_OBJECTChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_UNIT
        {
            get
            {
                return _C_UNIT;
            }
            set
            {
                OnC_UNITChanging(value);
                ReportPropertyChanging("C_UNIT");
                // For value types SetValidValue has no null to reject and returns the int as
                // given, so any value, including 0 or a negative number, is stored.
                _C_UNIT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_UNIT");
                OnC_UNITChanged();
            }
        }
        private int _C_UNIT;
        partial void OnC_UNITChanging(int value);
        partial void OnC_UNITChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public double COUNT_VALUE
        {
            get
            {
                return _COUNT_VALUE;
            }
            set
            {
                OnCOUNT_VALUEChanging(value);
                ReportPropertyChanging("COUNT_VALUE");
                // Stored as given, with no range check or rounding applied.
                _COUNT_VALUE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COUNT_VALUE");
                OnCOUNT_VALUEChanged();
            }
        }
        private double _COUNT_VALUE;
        partial void OnCOUNT_VALUEChanging(double value);
        partial void OnCOUNT_VALUEChanged();
    
        /// <summary>
        /// Nullable column left out of the factory; a new entity keeps null here until it is set,
        /// and SetValidValue accepts null for Nullable&lt;T&gt;.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DATE_LEAD_IN
        {
            get
            {
                return _DATE_LEAD_IN;
            }
            set
            {
                OnDATE_LEAD_INChanging(value);
                ReportPropertyChanging("DATE_LEAD_IN");
                _DATE_LEAD_IN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_LEAD_IN");
                OnDATE_LEAD_INChanged();
            }
        }
        private Nullable<global::System.DateTime> _DATE_LEAD_IN;
        partial void OnDATE_LEAD_INChanging(Nullable<global::System.DateTime> value);
        partial void OnDATE_LEAD_INChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DATE_LEAD_OUT
        {
            get
            {
                return _DATE_LEAD_OUT;
            }
            set
            {
                OnDATE_LEAD_OUTChanging(value);
                ReportPropertyChanging("DATE_LEAD_OUT");
                _DATE_LEAD_OUT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_LEAD_OUT");
                OnDATE_LEAD_OUTChanged();
            }
        }
        private Nullable<global::System.DateTime> _DATE_LEAD_OUT;
        partial void OnDATE_LEAD_OUTChanging(Nullable<global::System.DateTime> value);
        partial void OnDATE_LEAD_OUTChanged();
    
        /// <summary>
        /// Also nullable and not set by the factory; nothing in this class produces a Guid, so it
        /// stays null unless a caller assigns one.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> UNIQUE_VALUE
        {
            get
            {
                return _UNIQUE_VALUE;
            }
            set
            {
                OnUNIQUE_VALUEChanging(value);
                ReportPropertyChanging("UNIQUE_VALUE");
                _UNIQUE_VALUE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UNIQUE_VALUE");
                OnUNIQUE_VALUEChanged();
            }
        }
        private Nullable<global::System.Guid> _UNIQUE_VALUE;
        partial void OnUNIQUE_VALUEChanging(Nullable<global::System.Guid> value);
        partial void OnUNIQUE_VALUEChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int USE_PLAN
        {
            get
            {
                return _USE_PLAN;
            }
            set
            {
                OnUSE_PLANChanging(value);
                ReportPropertyChanging("USE_PLAN");
                _USE_PLAN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("USE_PLAN");
                OnUSE_PLANChanged();
            }
        }
        private int _USE_PLAN;
        partial void OnUSE_PLANChanging(int value);
        partial void OnUSE_PLANChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int USE_FACT
        {
            get
            {
                return _USE_FACT;
            }
            set
            {
                OnUSE_FACTChanging(value);
                ReportPropertyChanging("USE_FACT");
                _USE_FACT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("USE_FACT");
                OnUSE_FACTChanged();
            }
        }
        private int _USE_FACT;
        partial void OnUSE_FACTChanging(int value);
        partial void OnUSE_FACTChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Many-side collection of contract rows. The relationship name and the role must match the
        /// strings used by D_VIRTUAL_OBJECT_CONTRACT.D_VIRTUAL_OBJECT exactly, because both ends
        /// resolve the same association through them. XmlIgnore and SoapIgnore keep XML and SOAP
        /// serializers out of the graph, while DataMember keeps it in data-contract serialization,
        /// where IsReference=true on the class lets the object-to-contract-and-back cycle
        /// round-trip.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_VIRTUAL_OBJECT_CONTRACT_D_VIRTUAL_OBJECT_CONTRACT", "D_VIRTUAL_OBJECT_CONTRACT")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<D_VIRTUAL_OBJECT_CONTRACT> D_VIRTUAL_OBJECT_CONTRACT
        {
            get
            {
                // Returns the live collection held by the RelationshipManager, so adding or
                // removing items changes the relationship itself.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_VIRTUAL_OBJECT_CONTRACT>("ArmModel.FK_D_VIRTUAL_OBJECT_CONTRACT_D_VIRTUAL_OBJECT_CONTRACT", "D_VIRTUAL_OBJECT_CONTRACT");
            }
            set
            {
                // A null assignment is ignored and the current collection stays in place; only a
                // non-null collection is handed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_VIRTUAL_OBJECT_CONTRACT>("ArmModel.FK_D_VIRTUAL_OBJECT_CONTRACT_D_VIRTUAL_OBJECT_CONTRACT", "D_VIRTUAL_OBJECT_CONTRACT", value);
                }
            }
        }
    
        /// <summary>
        /// Single-valued end of FK_D_VIRTUAL_OBJECT_S_UNIT; both accessors go through the
        /// EntityReference returned by GetRelatedReference and only read or replace its Value,
        /// which is null when no unit is linked or loaded.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_VIRTUAL_OBJECT_S_UNIT", "S_UNIT")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public S_UNIT S_UNIT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_UNIT>("ArmModel.FK_D_VIRTUAL_OBJECT_S_UNIT", "S_UNIT").Value;
            }
            // Assigning null through Value removes the link to the unit; the scalar C_UNIT is a
            // separate property and this setter does not write it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_UNIT>("ArmModel.FK_D_VIRTUAL_OBJECT_S_UNIT", "S_UNIT").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for S_UNIT in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<S_UNIT> S_UNITReference
        {
            // Exposes the EntityReference itself, for example to call Load or read the EntityKey
            // of the linked unit without loading it; Browsable(false) hides it from designers.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_UNIT>("ArmModel.FK_D_VIRTUAL_OBJECT_S_UNIT", "S_UNIT");
            }
            set
            {
                // As with the collections, null is ignored, so the existing reference object is
                // kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_UNIT>("ArmModel.FK_D_VIRTUAL_OBJECT_S_UNIT", "S_UNIT", value);
                }
            }
        }
    
        /// <summary>
        /// Collection of work rows. D_VIRTUAL_OBJECT_MONTH has no direct link to this entity, only
        /// its own D_VIRTUAL_OBJECT_WORK reference, so monthly rows are tied to an object through a
        /// work row.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_VIRTUAL_OBJECT_WORK_D_VIRTUAL_OBJECT", "D_VIRTUAL_OBJECT_WORK")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<D_VIRTUAL_OBJECT_WORK> D_VIRTUAL_OBJECT_WORK
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_VIRTUAL_OBJECT_WORK>("ArmModel.FK_D_VIRTUAL_OBJECT_WORK_D_VIRTUAL_OBJECT", "D_VIRTUAL_OBJECT_WORK");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_VIRTUAL_OBJECT_WORK>("ArmModel.FK_D_VIRTUAL_OBJECT_WORK_D_VIRTUAL_OBJECT", "D_VIRTUAL_OBJECT_WORK", value);
                }
            }
        }
    
        /// <summary>
        /// Collection of TEMP_SMETA rows under FK_TEMP_SMETA_D_VIRTUAL_OBJECT, with the same get
        /// and null-ignoring initialize pattern as the other collections.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SMETA_D_VIRTUAL_OBJECT", "TEMP_SMETA")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<TEMP_SMETA> TEMP_SMETA
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_D_VIRTUAL_OBJECT", "TEMP_SMETA");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_D_VIRTUAL_OBJECT", "TEMP_SMETA", value);
                }
            }
        }

        #endregion

    }
}
