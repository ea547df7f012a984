/*
 * Maps one S_WORK_RES_MACHINIST row onto an Entity Framework EntityObject that holds a double
 * VALUE and references to one S_WORK and one S_RES_MACHINIST. CreateS_WORK_RES_MACHINIST sets the
 * key and the three other non-nullable columns through the setters. DATE_UPDATE and DATE_CREATE
 * stay null until a caller assigns them. Every setter reports the change to the tracking context
 * around the store. Each link is read from the RelationshipManager by association and role name
 * and is exposed twice: once as the related object and once as its EntityReference.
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
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_WORK_RES_MACHINIST")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class S_WORK_RES_MACHINIST : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new S_WORK_RES_MACHINIST object.
        /// </summary>
        /// <param name="c_WORK_RES_MACHINIST">Initial value of the C_WORK_RES_MACHINIST property.</param>
        /// <param name="c_WORK">Initial value of the C_WORK property.</param>
        /// <param name="c_RES_MACHINIST">Initial value of the C_RES_MACHINIST property.</param>
        /// <param name="vALUE">Initial value of the VALUE property.</param>
        public static S_WORK_RES_MACHINIST CreateS_WORK_RES_MACHINIST(global::System.Int32 c_WORK_RES_MACHINIST, global::System.Int32 c_WORK, global::System.Int32 c_RES_MACHINIST, global::System.Double vALUE)
        {
            // The factory takes no dates and sets no references. C_WORK and C_RES_MACHINIST are
            // written as plain int columns, and nothing in this class ties them to the S_WORK and
            // S_RES_MACHINIST properties.
            S_WORK_RES_MACHINIST s_WORK_RES_MACHINIST = new S_WORK_RES_MACHINIST();
            // The key setter is guarded, so CreateS_WORK_RES_MACHINIST(0, 3, 7, 1.5) reports
            // changes for C_WORK, C_RES_MACHINIST and VALUE but none for the key, which is already
            // 0.
            s_WORK_RES_MACHINIST.C_WORK_RES_MACHINIST = c_WORK_RES_MACHINIST;
            s_WORK_RES_MACHINIST.C_WORK = c_WORK;
            s_WORK_RES_MACHINIST.C_RES_MACHINIST = c_RES_MACHINIST;
            s_WORK_RES_MACHINIST.VALUE = vALUE;
            return s_WORK_RES_MACHINIST;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_WORK_RES_MACHINIST
        {
            get
            {
                return _C_WORK_RES_MACHINIST;
            }
            set
            {
                // The comparison keeps a reassignment of the same key from calling
                // ReportPropertyChanging, which Entity Framework refuses for the key of a tracked
                // entity.
                if (_C_WORK_RES_MACHINIST != value)
                {
                    // Partial hook that is removed when no other part of the class implements it.
                    OnC_WORK_RES_MACHINISTChanging(value);
                    // Called before the store so the tracker can capture the original value.
                    ReportPropertyChanging("C_WORK_RES_MACHINIST");
                    // For an int, SetValidValue returns the value unchanged.
                    _C_WORK_RES_MACHINIST = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_WORK_RES_MACHINIST");
                    OnC_WORK_RES_MACHINISTChanged();
                }
            }
        }
        /// <summary>
        /// Starts at 0 on a new object.
        /// </summary>
        private global::System.Int32 _C_WORK_RES_MACHINIST;
        partial void OnC_WORK_RES_MACHINISTChanging(global::System.Int32 value);
        partial void OnC_WORK_RES_MACHINISTChanged();
    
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
                // No equality guard: writing the current C_WORK again still fires both reports and
                // both hooks.
                OnC_WORKChanging(value);
                ReportPropertyChanging("C_WORK");
                // There is no range check, so 0 or a negative number is stored as given.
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
        public global::System.Int32 C_RES_MACHINIST
        {
            get
            {
                return _C_RES_MACHINIST;
            }
            set
            {
                // Behaves like C_WORK. Any int is accepted, and every assignment is reported as a
                // change.
                OnC_RES_MACHINISTChanging(value);
                ReportPropertyChanging("C_RES_MACHINIST");
                _C_RES_MACHINIST = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_RES_MACHINIST");
                OnC_RES_MACHINISTChanged();
            }
        }
        private global::System.Int32 _C_RES_MACHINIST;
        partial void OnC_RES_MACHINISTChanging(global::System.Int32 value);
        partial void OnC_RES_MACHINISTChanged();
    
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
                // VALUE accepts any double, including 0, negatives, NaN and infinities, because
                // SetValidValue passes it through.
                OnVALUEChanging(value);
                ReportPropertyChanging("VALUE");
                _VALUE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VALUE");
                OnVALUEChanged();
            }
        }
        /// <summary>
        /// 0.0 until set, so an object made with new rather than the factory reads 0.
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
                // Hooks run even when the new date equals the stored one.
                OnDATE_UPDATEChanging(value);
                ReportPropertyChanging("DATE_UPDATE");
                // Nullable DateTime passes through as is, so assigning null clears the date.
                _DATE_UPDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_UPDATE");
                OnDATE_UPDATEChanged();
            }
        }
        /// <summary>
        /// Neither the factory nor any other member here writes this field, so it stays null until
        /// DATE_UPDATE is assigned.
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
                // As with DATE_UPDATE, null is allowed and stored.
                _DATE_CREATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_CREATE");
                OnDATE_CREATEChanged();
            }
        }
        /// <summary>
        /// Null on creation; the factory leaves it unset.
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
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_WORK_RES_MACHINIST_S_RES_MACHINIST", "S_RES_MACHINIST")]
        public S_RES_MACHINIST S_RES_MACHINIST
        {
            get
            {
                // Reads the related S_RES_MACHINIST through the EntityReference's Value, which is
                // null when no entity is attached to this end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_RES_MACHINIST>("ArmModel.FK_S_WORK_RES_MACHINIST_S_RES_MACHINIST", "S_RES_MACHINIST").Value;
            }
            // Assigning Value replaces the link on this side, and assigning null removes it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_RES_MACHINIST>("ArmModel.FK_S_WORK_RES_MACHINIST_S_RES_MACHINIST", "S_RES_MACHINIST").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<S_RES_MACHINIST> S_RES_MACHINISTReference
        {
            // Returns the EntityReference itself, for callers that need Load or IsLoaded.
            // Browsable(false) hides it from property grids and designers.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_RES_MACHINIST>("ArmModel.FK_S_WORK_RES_MACHINIST_S_RES_MACHINIST", "S_RES_MACHINIST");
            }
            set
            {
                // Null is ignored. A non-null reference is passed to InitializeRelatedReference,
                // which is what a data-contract deserializer reaches when it sets this DataMember.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_RES_MACHINIST>("ArmModel.FK_S_WORK_RES_MACHINIST_S_RES_MACHINIST", "S_RES_MACHINIST", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_WORK_RES_MACHINIST_S_WORK", "S_WORK")]
        public S_WORK S_WORK
        {
            get
            {
                // Association FK_S_WORK_RES_MACHINIST_S_WORK and role S_WORK must match the model,
                // or this lookup fails when it runs.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK>("ArmModel.FK_S_WORK_RES_MACHINIST_S_WORK", "S_WORK").Value;
            }
            // Writes through the same EntityReference that S_WORKReference returns, so both
            // properties always see one link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK>("ArmModel.FK_S_WORK_RES_MACHINIST_S_WORK", "S_WORK").Value = value;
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
                // Returns the reference object, not the S_WORK, so its Value may be null while the
                // reference itself is not.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK>("ArmModel.FK_S_WORK_RES_MACHINIST_S_WORK", "S_WORK");
            }
            set
            {
                // A null assignment leaves the existing reference in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_WORK>("ArmModel.FK_S_WORK_RES_MACHINIST_S_WORK", "S_WORK", value);
                }
            }
        }

        #endregion
    }
    
}
