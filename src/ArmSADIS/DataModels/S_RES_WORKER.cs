/*
 * Defines a lookup entity for Entity Framework's ObjectContext. It holds an int key, two required
 * strings, two optional doubles and an optional unit id. It also navigates to a collection of
 * S_WORK_RES_WORKER rows and to one S_UNIT. Every scalar setter reports the change to the change
 * tracker before and after the store, so the context can record the old value. The relationship
 * properties keep no data of their own. They go through the RelationshipManager, using association
 * names that must match the ArmModel model and the matching property on the other entity.
 */
namespace ArmSADIS.DataModels
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    /// <summary>
    /// With IsReference=true, the data-contract serializer writes each object once and refers to it
    /// after that. This lets worker, unit and join rows that point back at each other serialize
    /// without looping.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_RES_WORKER")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class S_RES_WORKER : EntityObject
    {
        /// <summary>
        /// Sets only the three non-nullable columns; COST_BASE, COST_CALC and C_UNIT start as null.
        /// Each value passes through its property setter, so a null name or code throws here rather
        /// than at save time. For example, CreateS_RES_WORKER(7, "a", "b") stores key 7 because 7
        /// differs from the default 0.
        /// </summary>
        public static S_RES_WORKER CreateS_RES_WORKER(int c_RES_WORKER, string n_RES_WORKER, string cODE)
        {
            return new S_RES_WORKER
            {
                C_RES_WORKER = c_RES_WORKER,
                N_RES_WORKER = n_RES_WORKER,
                CODE = cODE
            };
        }
        private int _C_RES_WORKER;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        public int C_RES_WORKER
        {
            get
            {
                return _C_RES_WORKER;
            }
            set
            {
                // The equality guard makes re-assigning the same key a no-op that raises no
                // events. Entity Framework refuses a real key change on an entity a context is
                // tracking.
                if (_C_RES_WORKER != value)
                {
                    ReportPropertyChanging("C_RES_WORKER");
                    _C_RES_WORKER = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_RES_WORKER");
                }
            }
        }
    
        private string _N_RES_WORKER;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public string N_RES_WORKER
        {
            get
            {
                return _N_RES_WORKER;
            }
            set
            {
                // Unlike the key, this setter has no guard, so assigning the current value still
                // fires both notifications.
                ReportPropertyChanging("N_RES_WORKER");
                // The false argument marks the column as non-nullable, so SetValidValue throws a
                // ConstraintException for null instead of storing it.
                _N_RES_WORKER = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_RES_WORKER");
            }
        }
    
        private string _CODE;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public string CODE
        {
            get
            {
                return _CODE;
            }
            set
            {
                ReportPropertyChanging("CODE");
                _CODE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CODE");
            }
        }
    
        /// <summary>
        /// Nullable, so the factory leaves it unset and null is a valid stored value.
        /// </summary>
        private Nullable<double> _COST_BASE;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<double> COST_BASE
        {
            get
            {
                return _COST_BASE;
            }
            set
            {
                ReportPropertyChanging("COST_BASE");
                _COST_BASE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COST_BASE");
            }
        }
    
        private Nullable<double> _COST_CALC;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<double> COST_CALC
        {
            get
            {
                return _COST_CALC;
            }
            set
            {
                ReportPropertyChanging("COST_CALC");
                _COST_CALC = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COST_CALC");
            }
        }
    
        private Nullable<int> _C_UNIT;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<int> C_UNIT
        {
            get
            {
                return _C_UNIT;
            }
            set
            {
                ReportPropertyChanging("C_UNIT");
                _C_UNIT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_UNIT");
            }
        }
    
        /// <summary>
        /// XML and SOAP serializers skip this collection, while the data-contract serializer
        /// includes it. This keeps the cyclic worker-to-row links out of XmlSerializer output.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_WORK_RES_WORKER_S_RES_WORKER", "S_WORK_RES_WORKER")]
        public EntityCollection<S_WORK_RES_WORKER> S_WORK_RES_WORKER
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_WORK_RES_WORKER>("ArmModel.FK_S_WORK_RES_WORKER_S_RES_WORKER", "S_WORK_RES_WORKER");
            }
            set
            {
                // Null is ignored, leaving the existing related collection in place rather than
                // clearing it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_WORK_RES_WORKER>("ArmModel.FK_S_WORK_RES_WORKER_S_RES_WORKER", "S_WORK_RES_WORKER", value);
                }
            }
        }
    
        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_RES_WORKER_S_UNIT", "S_UNIT")]
        public S_UNIT S_UNIT
        {
            get
            {
                // Returns the reference's Value, which is null when no S_UNIT is related or the
                // reference has not been loaded. Assigning goes through the same reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_UNIT>("ArmModel.FK_S_RES_WORKER_S_UNIT", "S_UNIT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_UNIT>("ArmModel.FK_S_RES_WORKER_S_UNIT", "S_UNIT").Value = value;
            }
        }
        /// <summary>
        /// Exposes the underlying EntityReference so callers can Load it or read its EntityKey. It
        /// is hidden from property-browsing designers.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<S_UNIT> S_UNITReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_UNIT>("ArmModel.FK_S_RES_WORKER_S_UNIT", "S_UNIT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_UNIT>("ArmModel.FK_S_RES_WORKER_S_UNIT", "S_UNIT", value);
                }
            }
        }
    }
}
