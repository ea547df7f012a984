/*
 * Maps one ArmModel entity row onto an Entity Framework EntityObject: an S_WORK record linked to
 * an S_RES_WORKER record, with a double VALUE and optional create and update timestamps. Callers
 * build a new instance through CreateS_WORK_RES_WORKER, which pushes each non-nullable column
 * through the public setters, and then add or attach it to an object context. Each scalar setter
 * brackets its field write with ReportPropertyChanging and ReportPropertyChanged, so the change
 * tracker and any property-change listeners see the change in order. The two navigation pairs read
 * and write through the entity's RelationshipManager, using fixed relationship and role names that
 * must match the ArmModel metadata.
 */
namespace ArmSADIS.DataModels
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_WORK_RES_WORKER")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class S_WORK_RES_WORKER : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new S_WORK_RES_WORKER object.
        /// </summary>
        /// <param name="c_WORK_RES_WORKER">Initial value of the C_WORK_RES_WORKER property.</param>
        /// <param name="c_WORK">Initial value of the C_WORK property.</param>
        /// <param name="c_RES_WORKER">Initial value of the C_RES_WORKER property.</param>
        /// <param name="vALUE">Initial value of the VALUE property.</param>
        public static S_WORK_RES_WORKER CreateS_WORK_RES_WORKER(global::System.Int32 c_WORK_RES_WORKER, global::System.Int32 c_WORK, global::System.Int32 c_RES_WORKER, global::System.Double vALUE)
        {
            // Assigning through the properties rather than the fields means each value goes
            // through the change notifications. With c_WORK_RES_WORKER = 0, the key setter's guard
            // skips the assignment because the field already holds 0; with 7 it reports the change
            // from 0 to 7. DATE_UPDATE and DATE_CREATE are not parameters and stay null.
            S_WORK_RES_WORKER s_WORK_RES_WORKER = new S_WORK_RES_WORKER();
            s_WORK_RES_WORKER.C_WORK_RES_WORKER = c_WORK_RES_WORKER;
            s_WORK_RES_WORKER.C_WORK = c_WORK;
            s_WORK_RES_WORKER.C_RES_WORKER = c_RES_WORKER;
            s_WORK_RES_WORKER.VALUE = vALUE;
            return s_WORK_RES_WORKER;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_WORK_RES_WORKER
        {
            get
            {
                return _C_WORK_RES_WORKER;
            }
            set
            {
                // Only the key setter compares before reporting, so assigning the value it already
                // holds raises no notification. This keeps a redundant key assignment from looking
                // like a key change, which the Entity Framework refuses on entities it is
                // tracking.
                if (_C_WORK_RES_WORKER != value)
                {
                    // Changing must come before the write so the tracker can capture the original
                    // value, and Changed follows once the field holds the new one; swapping the
                    // two would misreport the edit.
                    ReportPropertyChanging("C_WORK_RES_WORKER");
                    _C_WORK_RES_WORKER = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_WORK_RES_WORKER");
                }
            }
        }
        /// <summary>
        /// Backing fields for the six scalar properties, which the getters return directly. The two
        /// DateTime fields are nullable to match IsNullable=true on their properties, while the
        /// other four always hold a value and start at 0.
        /// </summary>
        private global::System.Int32 _C_WORK_RES_WORKER;
        private global::System.Int32 _C_WORK;
        private global::System.Int32 _C_RES_WORKER;
        private global::System.Double _VALUE;
        private global::System.Nullable<global::System.DateTime> _DATE_UPDATE;
        private global::System.Nullable<global::System.DateTime> _DATE_CREATE;
        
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
                // Unlike the key, non-key setters have no equality guard, so assigning an
                // identical value still fires both notifications.
                ReportPropertyChanging("C_WORK");
                _C_WORK = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_WORK");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_RES_WORKER
        {
            get
            {
                return _C_RES_WORKER;
            }
            set
            {
                ReportPropertyChanging("C_RES_WORKER");
                _C_RES_WORKER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_RES_WORKER");
            }
        }
        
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
                // VALUE is a double and gets no rounding or range check in this setter beyond the
                // SetValidValue call.
                ReportPropertyChanging("VALUE");
                _VALUE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VALUE");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DATE_UPDATE
        {
            get
            {
                return _DATE_UPDATE;
            }
            set
            {
                // Null is accepted here, matching IsNullable=true; the factory does not set this
                // property, so callers must fill it if the row needs a date.
                ReportPropertyChanging("DATE_UPDATE");
                _DATE_UPDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_UPDATE");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DATE_CREATE
        {
            get
            {
                return _DATE_CREATE;
            }
            set
            {
                // Neither timestamp is stamped by this class; each holds whatever value a caller
                // last assigned.
                ReportPropertyChanging("DATE_CREATE");
                _DATE_CREATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_CREATE");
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
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_WORK_RES_WORKER_S_RES_WORKER", "S_RES_WORKER")]
        public S_RES_WORKER S_RES_WORKER
        {
            get
            {
                // Reads through the same EntityReference that S_RES_WORKERReference returns, so
                // both members see the same related object; loading that object is left to the
                // reference and its context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_RES_WORKER>("ArmModel.FK_S_WORK_RES_WORKER_S_RES_WORKER", "S_RES_WORKER").Value;
            }
            // Setting null here clears the related object on the shared reference, unlike the
            // Reference setter below, which ignores null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_RES_WORKER>("ArmModel.FK_S_WORK_RES_WORKER_S_RES_WORKER", "S_RES_WORKER").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<S_RES_WORKER> S_RES_WORKERReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_RES_WORKER>("ArmModel.FK_S_WORK_RES_WORKER_S_RES_WORKER", "S_RES_WORKER");
            }
            set
            {
                // A null EntityReference is ignored rather than clearing the relationship, so this
                // setter can only install a reference, never remove one.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_RES_WORKER>("ArmModel.FK_S_WORK_RES_WORKER_S_RES_WORKER", "S_RES_WORKER", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_WORK_RES_WORKER_S_WORK", "S_WORK")]
        public S_WORK S_WORK
        {
            get
            {
                // Works like S_RES_WORKER above, but over the FK_S_WORK_RES_WORKER_S_WORK
                // relationship with role S_WORK; it shares its EntityReference with
                // S_WORKReference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK>("ArmModel.FK_S_WORK_RES_WORKER_S_WORK", "S_WORK").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK>("ArmModel.FK_S_WORK_RES_WORKER_S_WORK", "S_WORK").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK>("ArmModel.FK_S_WORK_RES_WORKER_S_WORK", "S_WORK");
            }
            set
            {
                // As with S_RES_WORKERReference, null is ignored; only a non-null reference is
                // installed, through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_WORK>("ArmModel.FK_S_WORK_RES_WORKER_S_WORK", "S_WORK", value);
                }
            }
        }

        #endregion
    }
}
