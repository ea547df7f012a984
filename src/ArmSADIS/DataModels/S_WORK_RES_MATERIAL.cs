/*
 * Maps one S_WORK_RES_MATERIAL row onto an Entity Framework EntityObject that holds a double VALUE
 * and references to one S_WORK and one S_RES_MATERIAL. The factory fills the int key, C_WORK,
 * C_RES_MATERIAL and VALUE through the setters, so their change reports run. The two nullable
 * dates are left null. Each scalar setter runs hook, ReportPropertyChanging, store,
 * ReportPropertyChanged and hook in that order. Each reference is fetched from the
 * RelationshipManager by association and role name, both as the related object and as the
 * EntityReference.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ArmSADIS.DataModels
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_WORK_RES_MATERIAL")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class S_WORK_RES_MATERIAL : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new S_WORK_RES_MATERIAL object.
        /// </summary>
        /// <param name="c_WORK_RES_MATERIAL">Initial value of the C_WORK_RES_MATERIAL property.</param>
        /// <param name="c_WORK">Initial value of the C_WORK property.</param>
        /// <param name="c_RES_MATERIAL">Initial value of the C_RES_MATERIAL property.</param>
        /// <param name="vALUE">Initial value of the VALUE property.</param>
        public static S_WORK_RES_MATERIAL CreateS_WORK_RES_MATERIAL(global::System.Int32 c_WORK_RES_MATERIAL, global::System.Int32 c_WORK, global::System.Int32 c_RES_MATERIAL, global::System.Double vALUE)
        {
            // new gives key 0, C_WORK 0, C_RES_MATERIAL 0, VALUE 0.0 and null dates before the
            // assignments below.
            S_WORK_RES_MATERIAL s_WORK_RES_MATERIAL = new S_WORK_RES_MATERIAL();
            // Because of the key guard, a key of 0 produces no change report. Any other key, for
            // example 12, goes through the full notification sequence.
            s_WORK_RES_MATERIAL.C_WORK_RES_MATERIAL = c_WORK_RES_MATERIAL;
            // Only the int is stored. The S_WORK reference is not set by the factory, and this
            // class does not connect the two.
            s_WORK_RES_MATERIAL.C_WORK = c_WORK;
            s_WORK_RES_MATERIAL.C_RES_MATERIAL = c_RES_MATERIAL;
            // Any double is stored as given, including negatives.
            s_WORK_RES_MATERIAL.VALUE = vALUE;
            return s_WORK_RES_MATERIAL;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_WORK_RES_MATERIAL
        {
            get
            {
                return _C_WORK_RES_MATERIAL;
            }
            set
            {
                // Reassigning the current key is a no-op. This keeps ReportPropertyChanging, which
                // Entity Framework rejects for keys of tracked entities, from running.
                if (_C_WORK_RES_MATERIAL != value)
                {
                    OnC_WORK_RES_MATERIALChanging(value);
                    // Must precede the store so the old value is still readable by the tracker.
                    ReportPropertyChanging("C_WORK_RES_MATERIAL");
                    _C_WORK_RES_MATERIAL = StructuralObject.SetValidValue(value);
                    // ReportPropertyChanged after the store marks the property modified and raises
                    // PropertyChanged.
                    ReportPropertyChanged("C_WORK_RES_MATERIAL");
                    OnC_WORK_RES_MATERIALChanged();
                }
            }
        }
        /// <summary>
        /// Initial value 0.
        /// </summary>
        private global::System.Int32 _C_WORK_RES_MATERIAL;
        partial void OnC_WORK_RES_MATERIALChanging(global::System.Int32 value);
        partial void OnC_WORK_RES_MATERIALChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_WORK
        {
            get
            {
                return _C_WORK;
            }
            set
            {
                // Unguarded: the hooks and reports run on every assignment, even with the same
                // value.
                OnC_WORKChanging(value);
                ReportPropertyChanging("C_WORK");
                // SetValidValue applies no range check to an int.
                _C_WORK = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_WORK");
                OnC_WORKChanged();
            }
        }
        private global::System.Int32 _C_WORK;
        partial void OnC_WORKChanging(global::System.Int32 value);
        partial void OnC_WORKChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_RES_MATERIAL
        {
            get
            {
                return _C_RES_MATERIAL;
            }
            set
            {
                // Same sequence as C_WORK. Zero and negative values are stored without complaint.
                OnC_RES_MATERIALChanging(value);
                ReportPropertyChanging("C_RES_MATERIAL");
                _C_RES_MATERIAL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_RES_MATERIAL");
                OnC_RES_MATERIALChanged();
            }
        }
        /// <summary>
        /// Defaults to 0 until assigned.
        /// </summary>
        private global::System.Int32 _C_RES_MATERIAL;
        partial void OnC_RES_MATERIALChanging(global::System.Int32 value);
        partial void OnC_RES_MATERIALChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double VALUE
        {
            get
            {
                return _VALUE;
            }
            set
            {
                // Every write to VALUE counts as a change, even one that repeats the stored
                // number.
                OnVALUEChanging(value);
                ReportPropertyChanging("VALUE");
                // NaN and infinities pass through SetValidValue unchanged.
                _VALUE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VALUE");
                OnVALUEChanged();
            }
        }
        private global::System.Double _VALUE;
        partial void OnVALUEChanging(global::System.Double value);
        partial void OnVALUEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DATE_UPDATE
        {
            get
            {
                return _DATE_UPDATE;
            }
            set
            {
                OnDATE_UPDATEChanging(value);
                ReportPropertyChanging("DATE_UPDATE");
                // null is a valid value here and is stored as given.
                _DATE_UPDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_UPDATE");
                OnDATE_UPDATEChanged();
            }
        }
        /// <summary>
        /// Stays null unless a caller sets DATE_UPDATE; nothing in this class does.
        /// </summary>
        private Nullable<global::System.DateTime> _DATE_UPDATE;
        partial void OnDATE_UPDATEChanging(Nullable<global::System.DateTime> value);
        partial void OnDATE_UPDATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DATE_CREATE
        {
            get
            {
                return _DATE_CREATE;
            }
            set
            {
                OnDATE_CREATEChanging(value);
                ReportPropertyChanging("DATE_CREATE");
                // Passes null or any DateTime through unchanged.
                _DATE_CREATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_CREATE");
                OnDATE_CREATEChanged();
            }
        }
        /// <summary>
        /// Not set by the factory, so it is null on creation.
        /// </summary>
        private Nullable<global::System.DateTime> _DATE_CREATE;
        partial void OnDATE_CREATEChanging(Nullable<global::System.DateTime> value);
        partial void OnDATE_CREATEChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_WORK_RES_MATERIAL_S_WORK", "S_WORK")]
        public S_WORK S_WORK
        {
            get
            {
                // Looks up association FK_S_WORK_RES_MATERIAL_S_WORK with role S_WORK and returns
                // its Value, which is null when no S_WORK is attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK>("ArmModel.FK_S_WORK_RES_MATERIAL_S_WORK", "S_WORK").Value;
            }
            // Setting Value links this entity to the given S_WORK; null detaches the link on this
            // side.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK>("ArmModel.FK_S_WORK_RES_MATERIAL_S_WORK", "S_WORK").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<S_WORK> S_WORKReference
        {
            // Exposes the EntityReference for Load and IsLoaded. Browsable(false) keeps it out of
            // designers.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK>("ArmModel.FK_S_WORK_RES_MATERIAL_S_WORK", "S_WORK");
            }
            set
            {
                // Null is ignored, so an existing reference survives a null assignment.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_WORK>("ArmModel.FK_S_WORK_RES_MATERIAL_S_WORK", "S_WORK", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_WORK_RES_MATERIAL_S_RES_MATERIAL", "S_RES_MATERIAL")]
        public S_RES_MATERIAL S_RES_MATERIAL
        {
            get
            {
                // Association FK_S_WORK_RES_MATERIAL_S_RES_MATERIAL with role S_RES_MATERIAL; both
                // strings must match the model.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_RES_MATERIAL>("ArmModel.FK_S_WORK_RES_MATERIAL_S_RES_MATERIAL", "S_RES_MATERIAL").Value;
            }
            // Shares the EntityReference returned by S_RES_MATERIALReference, so a change here is
            // visible there.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_RES_MATERIAL>("ArmModel.FK_S_WORK_RES_MATERIAL_S_RES_MATERIAL", "S_RES_MATERIAL").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<S_RES_MATERIAL> S_RES_MATERIALReference
        {
            get
            {
                // Returns the reference object itself, which exists even when its Value is null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_RES_MATERIAL>("ArmModel.FK_S_WORK_RES_MATERIAL_S_RES_MATERIAL", "S_RES_MATERIAL");
            }
            set
            {
                // A non-null value goes to InitializeRelatedReference, which a data-contract
                // deserializer reaches when it sets this DataMember.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_RES_MATERIAL>("ArmModel.FK_S_WORK_RES_MATERIAL_S_RES_MATERIAL", "S_RES_MATERIAL", value);
                }
            }
        }

        #endregion
    }
    
}
