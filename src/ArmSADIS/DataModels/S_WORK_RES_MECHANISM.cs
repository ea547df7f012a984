/*
 * Maps one S_WORK_RES_MECHANISM row onto an Entity Framework EntityObject that holds a double
 * VALUE and references to one S_RES_MECHANISM and one S_WORK. CreateS_WORK_RES_MECHANISM sets the
 * key and the three other required columns through the setters, so their change reports fire, and
 * leaves DATE_UPDATE and DATE_CREATE null. Every scalar setter wraps the store between
 * ReportPropertyChanging and ReportPropertyChanged, with partial hooks on either side, so the
 * tracking context records old and new values. The links are not stored in fields but come from
 * the RelationshipManager by association and role name.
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
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_WORK_RES_MECHANISM")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class S_WORK_RES_MECHANISM : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new S_WORK_RES_MECHANISM object.
        /// </summary>
        /// <param name="c_WORK_RES_MECHANISM">Initial value of the C_WORK_RES_MECHANISM property.</param>
        /// <param name="c_WORK">Initial value of the C_WORK property.</param>
        /// <param name="c_RES_MECHANISM">Initial value of the C_RES_MECHANISM property.</param>
        /// <param name="vALUE">Initial value of the VALUE property.</param>
        public static S_WORK_RES_MECHANISM CreateS_WORK_RES_MECHANISM(global::System.Int32 c_WORK_RES_MECHANISM, global::System.Int32 c_WORK, global::System.Int32 c_RES_MECHANISM, global::System.Double vALUE)
        {
            // Every property starts at its default (0, 0.0 or null) before the factory assigns the
            // four required values.
            S_WORK_RES_MECHANISM s_WORK_RES_MECHANISM = new S_WORK_RES_MECHANISM();
            // With the key guard, CreateS_WORK_RES_MECHANISM(0, 2, 4, 3.0) leaves the key
            // unreported, while the other three assignments are each reported.
            s_WORK_RES_MECHANISM.C_WORK_RES_MECHANISM = c_WORK_RES_MECHANISM;
            // The factory does not set S_WORK or S_RES_MECHANISM, and this class does not connect
            // the int columns to those references.
            s_WORK_RES_MECHANISM.C_WORK = c_WORK;
            s_WORK_RES_MECHANISM.C_RES_MECHANISM = c_RES_MECHANISM;
            s_WORK_RES_MECHANISM.VALUE = vALUE;
            return s_WORK_RES_MECHANISM;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_WORK_RES_MECHANISM
        {
            get
            {
                return _C_WORK_RES_MECHANISM;
            }
            set
            {
                // Comparing first means assigning the same key is silent, which avoids the
                // ReportPropertyChanging call that Entity Framework rejects for a tracked entity's
                // key.
                if (_C_WORK_RES_MECHANISM != value)
                {
                    // Partial hook that is removed when no other part of the class implements it.
                    OnC_WORK_RES_MECHANISMChanging(value);
                    // Before the store, so the tracker still sees the old key.
                    ReportPropertyChanging("C_WORK_RES_MECHANISM");
                    _C_WORK_RES_MECHANISM = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_WORK_RES_MECHANISM");
                    OnC_WORK_RES_MECHANISMChanged();
                }
            }
        }
        /// <summary>
        /// 0 until a different key is assigned.
        /// </summary>
        private global::System.Int32 _C_WORK_RES_MECHANISM;
        partial void OnC_WORK_RES_MECHANISMChanging(global::System.Int32 value);
        partial void OnC_WORK_RES_MECHANISMChanged();
    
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
                // No guard on this setter: repeating the current value still notifies and marks
                // the property changed.
                OnC_WORKChanging(value);
                ReportPropertyChanging("C_WORK");
                // Stored as given, with no range check.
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
        public global::System.Int32 C_RES_MECHANISM
        {
            get
            {
                return _C_RES_MECHANISM;
            }
            set
            {
                // Same unguarded sequence as C_WORK. Any int, including 0, is accepted.
                OnC_RES_MECHANISMChanging(value);
                ReportPropertyChanging("C_RES_MECHANISM");
                _C_RES_MECHANISM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_RES_MECHANISM");
                OnC_RES_MECHANISMChanged();
            }
        }
        /// <summary>
        /// Initially 0.
        /// </summary>
        private global::System.Int32 _C_RES_MECHANISM;
        partial void OnC_RES_MECHANISMChanging(global::System.Int32 value);
        partial void OnC_RES_MECHANISMChanged();
    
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
                // Like the other non-key setters, a repeat of the same VALUE is still reported.
                OnVALUEChanging(value);
                ReportPropertyChanging("VALUE");
                // SetValidValue returns any double unchanged, NaN and infinities included.
                _VALUE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VALUE");
                OnVALUEChanged();
            }
        }
        /// <summary>
        /// 0.0 on an object created with new.
        /// </summary>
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
                // The hooks fire even when the date is unchanged.
                OnDATE_UPDATEChanging(value);
                ReportPropertyChanging("DATE_UPDATE");
                // Null is accepted and stored, which clears the date.
                _DATE_UPDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_UPDATE");
                OnDATE_UPDATEChanged();
            }
        }
        /// <summary>
        /// Nothing in this class writes it, so it remains null until DATE_UPDATE is set.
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
                // Accepts null or any DateTime as is.
                _DATE_CREATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_CREATE");
                OnDATE_CREATEChanged();
            }
        }
        /// <summary>
        /// Null on creation; the factory does not take a creation date.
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
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_WORK_RES_MECHANISM_S_RES_MECHANISM", "S_RES_MECHANISM")]
        public S_RES_MECHANISM S_RES_MECHANISM
        {
            get
            {
                // Association FK_S_WORK_RES_MECHANISM_S_RES_MECHANISM with role S_RES_MECHANISM.
                // Value is null when nothing is attached to that end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_RES_MECHANISM>("ArmModel.FK_S_WORK_RES_MECHANISM_S_RES_MECHANISM", "S_RES_MECHANISM").Value;
            }
            // Setting Value relinks this entity to the given S_RES_MECHANISM; null removes the
            // link on this side.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_RES_MECHANISM>("ArmModel.FK_S_WORK_RES_MECHANISM_S_RES_MECHANISM", "S_RES_MECHANISM").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<S_RES_MECHANISM> S_RES_MECHANISMReference
        {
            get
            {
                // Returns the EntityReference rather than the entity, for Load and IsLoaded. It is
                // hidden from designers by Browsable(false).
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_RES_MECHANISM>("ArmModel.FK_S_WORK_RES_MECHANISM_S_RES_MECHANISM", "S_RES_MECHANISM");
            }
            set
            {
                // Null is ignored; a non-null reference goes to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_RES_MECHANISM>("ArmModel.FK_S_WORK_RES_MECHANISM_S_RES_MECHANISM", "S_RES_MECHANISM", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_WORK_RES_MECHANISM_S_WORK", "S_WORK")]
        public S_WORK S_WORK
        {
            get
            {
                // Association FK_S_WORK_RES_MECHANISM_S_WORK with role S_WORK. A name that does
                // not match the model fails when this getter runs.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK>("ArmModel.FK_S_WORK_RES_MECHANISM_S_WORK", "S_WORK").Value;
            }
            // Writes through the same reference that S_WORKReference returns.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK>("ArmModel.FK_S_WORK_RES_MECHANISM_S_WORK", "S_WORK").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<S_WORK> S_WORKReference
        {
            get
            {
                // The returned reference exists even when no S_WORK is attached, so check its
                // Value for null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK>("ArmModel.FK_S_WORK_RES_MECHANISM_S_WORK", "S_WORK");
            }
            set
            {
                // A null assignment leaves the current reference untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_WORK>("ArmModel.FK_S_WORK_RES_MECHANISM_S_WORK", "S_WORK", value);
                }
            }
        }

        #endregion
    }
    
}
