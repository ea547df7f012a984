/*
 * Defines an Entity Framework entity for the ArmModel TEMP_SMETA table. It holds a Guid key,
 * integer lookup codes, double coefficients and cost values, and a required date. Every scalar
 * setter reports the change to the change tracker before and after it writes the backing field.
 * Navigation properties resolve related entities through the entity's RelationshipManager, using
 * association and role names that must match the model exactly. The only ordering the code needs
 * is that the change tracker is notified in Changing, assign, Changed order. The attributes let
 * the same object be sent through DataContract serialization while XML and SOAP serializers skip
 * the object graph.
 */
namespace ArmSADIS.DataModels
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// EdmEntityType ties this CLR class to the TEMP_SMETA entity in the ArmModel namespace, so
    /// renaming either breaks the mapping at runtime rather than at compile time. IsReference =
    /// true makes the DataContract serializer keep object identity. That matters here because the
    /// two TEMP_SMETA navigation properties can form cycles back to entities of this same type.
    /// </summary>
    [EdmEntityType(NamespaceName = "ArmModel", Name = "TEMP_SMETA")]
    [Serializable]
    [DataContract(IsReference = true)]
    public class TEMP_SMETA : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Sets only the non-nullable members and leaves every Nullable field null and every
        /// navigation reference empty. The caller supplies the key; nothing here generates a Guid.
        /// Objects built with plain new instead of this method start with C_CICLIC and C_ROAD at 0
        /// and DATE_ACTUAL at DateTime.MinValue, and those defaults would be written unless set.
        /// </summary>
        public static TEMP_SMETA CreateTEMP_SMETA(global::System.Guid c_SMETA, int c_CICLIC, int c_ROAD, global::System.DateTime dATE_ACTUAL)
        {
            TEMP_SMETA tEMP_SMETA = new TEMP_SMETA();
            // Each assignment goes through the public setter rather than the field, so the
            // change-tracking notifications fire even on a detached, newly created object.
            tEMP_SMETA.C_SMETA = c_SMETA;
            tEMP_SMETA.C_CICLIC = c_CICLIC;
            tEMP_SMETA.C_ROAD = c_ROAD;
            tEMP_SMETA.DATE_ACTUAL = dATE_ACTUAL;
            return tEMP_SMETA;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// Backing fields are read and written only through the properties below. Writing a field
        /// directly bypasses ReportPropertyChanging/ReportPropertyChanged, so the change tracker
        /// would not see the change and it would not be saved.
        /// </summary>
        private Guid _C_SMETA;
        private Nullable<int> _C_CONTRACT;
        private Nullable<int> _C_OBJECT;
        private Nullable<int> _C_ELEMENT;
        private Nullable<int> _C_REGION;
        private Nullable<int> _C_WORK_GROUP;
        private Nullable<int> _KIND_WORK_GROUP;
        private Nullable<int> _C_WORK;
        private Nullable<int> _C_OBJECT_ELEMENT;
        /// <summary>
        /// Quantity, coefficient and cost values are stored as nullable doubles. null means no
        /// value and is distinct from 0.0. Nothing in this class computes one from another.
        /// </summary>
        private Nullable<double> _COUNT_VALUE;
        private Nullable<int> _C_EXPL_CATEGORY;
        private Nullable<int> _C_CLIMAT_ZONE;
        private Nullable<double> _COEF_VALUE_WORK;
        private Nullable<double> _COEF_CONTRACTOR;
        private Nullable<double> _COEF_REGION;
        private Nullable<double> _COEF_OBJECT;
        private Nullable<double> _COEF_SALARY;
        private Nullable<double> _COSTONEWORK;
        private Nullable<double> _COSTONEWORK_NOW;
        private Nullable<double> _FOT_VALUE;
        private Nullable<double> _FOT_VALUE_NOW;
        private Nullable<int> _C_MONTH_BEGIN;
        private Nullable<int> _C_MONTH_END;
        /// <summary>
        /// These three fields are non-nullable, matching IsNullable = false on their properties, so
        /// an unset value is the CLR default rather than a database NULL.
        /// </summary>
        private int _C_CICLIC;
        private int _C_ROAD;
        private DateTime _DATE_ACTUAL;
        private Nullable<int> _C_TYPE_OBJECT;
        private Nullable<int> _C_VIRTUAL_OBJECT;

        /// <summary>
        /// EntityKeyProperty = true marks C_SMETA as the entity key. Once the entity is attached to
        /// a context, changing the key through this setter is rejected by the change tracker when
        /// ReportPropertyChanging runs.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public Guid C_SMETA
        {
            get { return _C_SMETA; }
            set
            {
                // Only this setter skips the notifications when the new value equals the current
                // one. Re-assigning the same key on an attached entity therefore does not trip the
                // key-change check. Every other setter in the class reports a change on every
                // assignment, even an identical one.
                if (_C_SMETA != value)
                {
                    // The order of the three steps matters. ReportPropertyChanging lets the
                    // tracker record the original value before the field is overwritten, and
                    // ReportPropertyChanged marks the property modified afterwards. Swapping or
                    // skipping either would lose the original value or the modified state.
                    ReportPropertyChanging("C_SMETA");
                    // SetValidValue is the base library's validation hook for scalar values. Every
                    // setter here routes its value through it before storing.
                    _C_SMETA = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_SMETA");
                }
            }
        }

        /// <summary>
        /// A nullable, non-key scalar. Assigning null clears the stored value; nothing in the class
        /// links this number to the D_CONTRACT navigation property.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> C_CONTRACT
        {
            get { return _C_CONTRACT; }
            set
            {
                // Assigning the current value again still raises both notifications, so the
                // tracker may mark the property modified even though its value did not change.
                ReportPropertyChanging("C_CONTRACT");
                _C_CONTRACT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_CONTRACT");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> C_OBJECT
        {
            get { return _C_OBJECT; }
            set
            {
                ReportPropertyChanging("C_OBJECT");
                _C_OBJECT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_OBJECT");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> C_ELEMENT
        {
            get { return _C_ELEMENT; }
            set
            {
                ReportPropertyChanging("C_ELEMENT");
                _C_ELEMENT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_ELEMENT");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> C_REGION
        {
            get { return _C_REGION; }
            set
            {
                ReportPropertyChanging("C_REGION");
                _C_REGION = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_REGION");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> C_WORK_GROUP
        {
            get { return _C_WORK_GROUP; }
            set
            {
                ReportPropertyChanging("C_WORK_GROUP");
                _C_WORK_GROUP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_WORK_GROUP");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> KIND_WORK_GROUP
        {
            get { return _KIND_WORK_GROUP; }
            set
            {
                ReportPropertyChanging("KIND_WORK_GROUP");
                _KIND_WORK_GROUP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KIND_WORK_GROUP");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> C_WORK
        {
            get { return _C_WORK; }
            set
            {
                ReportPropertyChanging("C_WORK");
                _C_WORK = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_WORK");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> C_OBJECT_ELEMENT
        {
            get { return _C_OBJECT_ELEMENT; }
            set
            {
                ReportPropertyChanging("C_OBJECT_ELEMENT");
                _C_OBJECT_ELEMENT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_OBJECT_ELEMENT");
            }
        }

        /// <summary>
        /// COUNT_VALUE is stored exactly as given. The setter does no range or sign check, so
        /// negative values and fractional counts are accepted.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<double> COUNT_VALUE
        {
            get { return _COUNT_VALUE; }
            set
            {
                ReportPropertyChanging("COUNT_VALUE");
                _COUNT_VALUE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COUNT_VALUE");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> C_EXPL_CATEGORY
        {
            get { return _C_EXPL_CATEGORY; }
            set
            {
                ReportPropertyChanging("C_EXPL_CATEGORY");
                _C_EXPL_CATEGORY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_EXPL_CATEGORY");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> C_CLIMAT_ZONE
        {
            get { return _C_CLIMAT_ZONE; }
            set
            {
                ReportPropertyChanging("C_CLIMAT_ZONE");
                _C_CLIMAT_ZONE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_CLIMAT_ZONE");
            }
        }

        /// <summary>
        /// The coefficient properties share the same pattern, with no bounds. A coefficient of
        /// null, 0 or 1 is stored as given, and nothing here multiplies it into a cost.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<double> COEF_VALUE_WORK
        {
            get { return _COEF_VALUE_WORK; }
            set
            {
                ReportPropertyChanging("COEF_VALUE_WORK");
                _COEF_VALUE_WORK = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COEF_VALUE_WORK");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<double> COEF_CONTRACTOR
        {
            get { return _COEF_CONTRACTOR; }
            set
            {
                ReportPropertyChanging("COEF_CONTRACTOR");
                _COEF_CONTRACTOR = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COEF_CONTRACTOR");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<double> COEF_REGION
        {
            get { return _COEF_REGION; }
            set
            {
                ReportPropertyChanging("COEF_REGION");
                _COEF_REGION = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COEF_REGION");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<double> COEF_OBJECT
        {
            get { return _COEF_OBJECT; }
            set
            {
                ReportPropertyChanging("COEF_OBJECT");
                _COEF_OBJECT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COEF_OBJECT");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<double> COEF_SALARY
        {
            get { return _COEF_SALARY; }
            set
            {
                ReportPropertyChanging("COEF_SALARY");
                _COEF_SALARY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COEF_SALARY");
            }
        }

        /// <summary>
        /// COSTONEWORK and COSTONEWORK_NOW are independent stored values. Changing a coefficient or
        /// COUNT_VALUE does not update them, so a caller that changes inputs must set these
        /// separately if they are meant to agree.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<double> COSTONEWORK
        {
            get { return _COSTONEWORK; }
            set
            {
                ReportPropertyChanging("COSTONEWORK");
                _COSTONEWORK = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COSTONEWORK");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<double> COSTONEWORK_NOW
        {
            get { return _COSTONEWORK_NOW; }
            set
            {
                ReportPropertyChanging("COSTONEWORK_NOW");
                _COSTONEWORK_NOW = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COSTONEWORK_NOW");
            }
        }

        /// <summary>
        /// FOT_VALUE and FOT_VALUE_NOW follow the same rule as the cost fields: each is stored as
        /// assigned and none is derived here.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<double> FOT_VALUE
        {
            get { return _FOT_VALUE; }
            set
            {
                ReportPropertyChanging("FOT_VALUE");
                _FOT_VALUE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOT_VALUE");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<double> FOT_VALUE_NOW
        {
            get { return _FOT_VALUE_NOW; }
            set
            {
                ReportPropertyChanging("FOT_VALUE_NOW");
                _FOT_VALUE_NOW = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOT_VALUE_NOW");
            }
        }

        /// <summary>
        /// No check here keeps C_MONTH_BEGIN at or below C_MONTH_END; both accept any int or null
        /// independently.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> C_MONTH_BEGIN
        {
            get { return _C_MONTH_BEGIN; }
            set
            {
                ReportPropertyChanging("C_MONTH_BEGIN");
                _C_MONTH_BEGIN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_MONTH_BEGIN");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> C_MONTH_END
        {
            get { return _C_MONTH_END; }
            set
            {
                ReportPropertyChanging("C_MONTH_END");
                _C_MONTH_END = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_MONTH_END");
            }
        }

        /// <summary>
        /// Required int with no null option. An entity saved without setting it stores 0, so
        /// callers relying on a lookup must set it explicitly, as the factory method does.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public int C_CICLIC
        {
            get { return _C_CICLIC; }
            set
            {
                ReportPropertyChanging("C_CICLIC");
                _C_CICLIC = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_CICLIC");
            }
        }

        /// <summary>
        /// Required like C_CICLIC: not nullable, so an unset value is 0, not NULL.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public int C_ROAD
        {
            get { return _C_ROAD; }
            set
            {
                ReportPropertyChanging("C_ROAD");
                _C_ROAD = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_ROAD");
            }
        }

        /// <summary>
        /// Stored as given. The setter does not convert time zones or normalize DateTimeKind, so
        /// Local and Utc values are kept with whatever Kind the caller used.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public DateTime DATE_ACTUAL
        {
            get { return _DATE_ACTUAL; }
            set
            {
                ReportPropertyChanging("DATE_ACTUAL");
                _DATE_ACTUAL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_ACTUAL");
            }
        }

        /// <summary>
        /// Nullable like the other lookup codes. It is set independently of the S_TYPE_OBJECT
        /// navigation property below.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> C_TYPE_OBJECT
        {
            get { return _C_TYPE_OBJECT; }
            set
            {
                ReportPropertyChanging("C_TYPE_OBJECT");
                _C_TYPE_OBJECT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_TYPE_OBJECT");
            }
        }

        /// <summary>
        /// Nullable code stored as given. Nothing in this class keeps it in step with
        /// D_VIRTUAL_OBJECT.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> C_VIRTUAL_OBJECT
        {
            get { return _C_VIRTUAL_OBJECT; }
            set
            {
                ReportPropertyChanging("C_VIRTUAL_OBJECT");
                _C_VIRTUAL_OBJECT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_VIRTUAL_OBJECT");
            }
        }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// EntityObject implements IEntityWithRelationships explicitly, so the cast is needed to
        /// reach its RelationshipManager. Every navigation property below goes through this one
        /// manager, which owns the references for this entity.
        /// </summary>
        private RelationshipManager Relationships
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager; }
        }

        /// <summary>
        /// XmlIgnore and SoapIgnore keep XML and SOAP serializers from following related entities,
        /// while DataMember still includes them in DataContract serialization. The
        /// EdmRelationshipNavigationProperty arguments must match the association and role used in
        /// the getter and setter.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_TEMP_SMETA_BOTH_D_CONTRACT", "D_CONTRACT")]
        public D_CONTRACT D_CONTRACT
        {
            // GetRelatedReference looks up the reference by the fully qualified association name
            // and the target role. Value is the related entity if it is loaded or attached,
            // otherwise null. A typo in either string fails only at runtime.
            get { return Relationships.GetRelatedReference<D_CONTRACT>("ArmModel.FK_TEMP_SMETA_BOTH_D_CONTRACT", "D_CONTRACT").Value; }
            // Assigning an entity sets the relationship in the manager, and assigning null removes
            // it. No scalar field in this class is changed by this setter.
            set { Relationships.GetRelatedReference<D_CONTRACT>("ArmModel.FK_TEMP_SMETA_BOTH_D_CONTRACT", "D_CONTRACT").Value = value; }
        }

        /// <summary>
        /// Browsable(false) hides the reference object from property grids and designers. It stays
        /// a DataMember so the reference and its key travel with the entity in DataContract
        /// serialization.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<D_CONTRACT> D_CONTRACTReference
        {
            get { return Relationships.GetRelatedReference<D_CONTRACT>("ArmModel.FK_TEMP_SMETA_BOTH_D_CONTRACT", "D_CONTRACT"); }
            set
            {
                // A null assignment is silently ignored, so the existing reference stays in place.
                // Assigning null here does not clear the relationship; use D_CONTRACT = null for
                // that.
                if (value != null)
                {
                    // InitializeRelatedReference binds a reference object supplied from outside,
                    // such as one produced by deserialization, to this entity's relationship
                    // manager instead of creating a new one.
                    Relationships.InitializeRelatedReference<D_CONTRACT>("ArmModel.FK_TEMP_SMETA_BOTH_D_CONTRACT", "D_CONTRACT", value);
                }
            }
        }

        /// <summary>
        /// Uses the association whose name ends in MONTH_BEGIN. D_MONTH1 below targets the same
        /// entity type through a different association, so the two properties must not be swapped.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_TEMP_SMETA_BOTH_D_MONTH_BEGIN", "D_MONTH")]
        public D_MONTH D_MONTH
        {
            get { return Relationships.GetRelatedReference<D_MONTH>("ArmModel.FK_TEMP_SMETA_BOTH_D_MONTH_BEGIN", "D_MONTH").Value; }
            set { Relationships.GetRelatedReference<D_MONTH>("ArmModel.FK_TEMP_SMETA_BOTH_D_MONTH_BEGIN", "D_MONTH").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<D_MONTH> D_MONTHReference
        {
            get { return Relationships.GetRelatedReference<D_MONTH>("ArmModel.FK_TEMP_SMETA_BOTH_D_MONTH_BEGIN", "D_MONTH"); }
            set
            {
                if (value != null)
                {
                    Relationships.InitializeRelatedReference<D_MONTH>("ArmModel.FK_TEMP_SMETA_BOTH_D_MONTH_BEGIN", "D_MONTH", value);
                }
            }
        }

        /// <summary>
        /// Second link to D_MONTH, through the association whose name ends in MONTH_END. It shares
        /// the "D_MONTH" role name with D_MONTH but is a separate relationship, so setting one does
        /// not affect the other.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_TEMP_SMETA_D_MONTH_END", "D_MONTH")]
        public D_MONTH D_MONTH1
        {
            get { return Relationships.GetRelatedReference<D_MONTH>("ArmModel.FK_TEMP_SMETA_D_MONTH_END", "D_MONTH").Value; }
            set { Relationships.GetRelatedReference<D_MONTH>("ArmModel.FK_TEMP_SMETA_D_MONTH_END", "D_MONTH").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<D_MONTH> D_MONTH1Reference
        {
            get { return Relationships.GetRelatedReference<D_MONTH>("ArmModel.FK_TEMP_SMETA_D_MONTH_END", "D_MONTH"); }
            set
            {
                if (value != null)
                {
                    Relationships.InitializeRelatedReference<D_MONTH>("ArmModel.FK_TEMP_SMETA_D_MONTH_END", "D_MONTH", value);
                }
            }
        }

        /// <summary>
        /// Same reference pattern as above: the property's Value reads and writes the relationship,
        /// and the Reference property exposes or rebinds the EntityReference.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_TEMP_SMETA_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT")]
        public D_OBJECT_ELEMENT D_OBJECT_ELEMENT
        {
            get { return Relationships.GetRelatedReference<D_OBJECT_ELEMENT>("ArmModel.FK_TEMP_SMETA_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT").Value; }
            set { Relationships.GetRelatedReference<D_OBJECT_ELEMENT>("ArmModel.FK_TEMP_SMETA_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<D_OBJECT_ELEMENT> D_OBJECT_ELEMENTReference
        {
            get { return Relationships.GetRelatedReference<D_OBJECT_ELEMENT>("ArmModel.FK_TEMP_SMETA_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT"); }
            set
            {
                if (value != null)
                {
                    Relationships.InitializeRelatedReference<D_OBJECT_ELEMENT>("ArmModel.FK_TEMP_SMETA_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT", value);
                }
            }
        }

        /// <summary>
        /// Links through FK_TEMP_SMETA_S_CICLIC. The required C_CICLIC scalar above is set
        /// separately, so assigning S_CICLIC does not change it here.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_TEMP_SMETA_S_CICLIC", "S_CICLIC")]
        public S_CICLIC S_CICLIC
        {
            get { return Relationships.GetRelatedReference<S_CICLIC>("ArmModel.FK_TEMP_SMETA_S_CICLIC", "S_CICLIC").Value; }
            set { Relationships.GetRelatedReference<S_CICLIC>("ArmModel.FK_TEMP_SMETA_S_CICLIC", "S_CICLIC").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<S_CICLIC> S_CICLICReference
        {
            get { return Relationships.GetRelatedReference<S_CICLIC>("ArmModel.FK_TEMP_SMETA_S_CICLIC", "S_CICLIC"); }
            set
            {
                if (value != null)
                {
                    Relationships.InitializeRelatedReference<S_CICLIC>("ArmModel.FK_TEMP_SMETA_S_CICLIC", "S_CICLIC", value);
                }
            }
        }

        /// <summary>
        /// Same pattern as the other navigation pairs. The association and role strings repeated
        /// across the four accessors must stay identical.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_TEMP_SMETA_BOTH_S_CLIMAT_ZONE", "S_CLIMAT_ZONE")]
        public S_CLIMAT_ZONE S_CLIMAT_ZONE
        {
            get { return Relationships.GetRelatedReference<S_CLIMAT_ZONE>("ArmModel.FK_TEMP_SMETA_BOTH_S_CLIMAT_ZONE", "S_CLIMAT_ZONE").Value; }
            set { Relationships.GetRelatedReference<S_CLIMAT_ZONE>("ArmModel.FK_TEMP_SMETA_BOTH_S_CLIMAT_ZONE", "S_CLIMAT_ZONE").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<S_CLIMAT_ZONE> S_CLIMAT_ZONEReference
        {
            get { return Relationships.GetRelatedReference<S_CLIMAT_ZONE>("ArmModel.FK_TEMP_SMETA_BOTH_S_CLIMAT_ZONE", "S_CLIMAT_ZONE"); }
            set
            {
                if (value != null)
                {
                    Relationships.InitializeRelatedReference<S_CLIMAT_ZONE>("ArmModel.FK_TEMP_SMETA_BOTH_S_CLIMAT_ZONE", "S_CLIMAT_ZONE", value);
                }
            }
        }

        /// <summary>
        /// Reference to S_ELEMENT, with lookup and assignment following the same rules as
        /// D_CONTRACT.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_TEMP_SMETA_S_ELEMENT", "S_ELEMENT")]
        public S_ELEMENT S_ELEMENT
        {
            get { return Relationships.GetRelatedReference<S_ELEMENT>("ArmModel.FK_TEMP_SMETA_S_ELEMENT", "S_ELEMENT").Value; }
            set { Relationships.GetRelatedReference<S_ELEMENT>("ArmModel.FK_TEMP_SMETA_S_ELEMENT", "S_ELEMENT").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<S_ELEMENT> S_ELEMENTReference
        {
            get { return Relationships.GetRelatedReference<S_ELEMENT>("ArmModel.FK_TEMP_SMETA_S_ELEMENT", "S_ELEMENT"); }
            set
            {
                if (value != null)
                {
                    Relationships.InitializeRelatedReference<S_ELEMENT>("ArmModel.FK_TEMP_SMETA_S_ELEMENT", "S_ELEMENT", value);
                }
            }
        }

        /// <summary>
        /// Reference to S_EXPL_CATEGORY. A null assigned to the Reference property is ignored, just
        /// as for the other pairs.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_TEMP_SMETA_BOTH_S_EXPL_CATEGORY", "S_EXPL_CATEGORY")]
        public S_EXPL_CATEGORY S_EXPL_CATEGORY
        {
            get { return Relationships.GetRelatedReference<S_EXPL_CATEGORY>("ArmModel.FK_TEMP_SMETA_BOTH_S_EXPL_CATEGORY", "S_EXPL_CATEGORY").Value; }
            set { Relationships.GetRelatedReference<S_EXPL_CATEGORY>("ArmModel.FK_TEMP_SMETA_BOTH_S_EXPL_CATEGORY", "S_EXPL_CATEGORY").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<S_EXPL_CATEGORY> S_EXPL_CATEGORYReference
        {
            get { return Relationships.GetRelatedReference<S_EXPL_CATEGORY>("ArmModel.FK_TEMP_SMETA_BOTH_S_EXPL_CATEGORY", "S_EXPL_CATEGORY"); }
            set
            {
                if (value != null)
                {
                    Relationships.InitializeRelatedReference<S_EXPL_CATEGORY>("ArmModel.FK_TEMP_SMETA_BOTH_S_EXPL_CATEGORY", "S_EXPL_CATEGORY", value);
                }
            }
        }

        /// <summary>
        /// Reference to S_WORK through its own association. It is independent of S_WORK_GROUP
        /// below.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_TEMP_SMETA_BOTH_S_WORK", "S_WORK")]
        public S_WORK S_WORK
        {
            get { return Relationships.GetRelatedReference<S_WORK>("ArmModel.FK_TEMP_SMETA_BOTH_S_WORK", "S_WORK").Value; }
            set { Relationships.GetRelatedReference<S_WORK>("ArmModel.FK_TEMP_SMETA_BOTH_S_WORK", "S_WORK").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<S_WORK> S_WORKReference
        {
            get { return Relationships.GetRelatedReference<S_WORK>("ArmModel.FK_TEMP_SMETA_BOTH_S_WORK", "S_WORK"); }
            set
            {
                if (value != null)
                {
                    Relationships.InitializeRelatedReference<S_WORK>("ArmModel.FK_TEMP_SMETA_BOTH_S_WORK", "S_WORK", value);
                }
            }
        }

        /// <summary>
        /// Reference to S_WORK_GROUP. Its value is not checked against KIND_WORK_GROUP or any other
        /// scalar here.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_TEMP_SMETA_BOTH_S_WORK_GROUP", "S_WORK_GROUP")]
        public S_WORK_GROUP S_WORK_GROUP
        {
            get { return Relationships.GetRelatedReference<S_WORK_GROUP>("ArmModel.FK_TEMP_SMETA_BOTH_S_WORK_GROUP", "S_WORK_GROUP").Value; }
            set { Relationships.GetRelatedReference<S_WORK_GROUP>("ArmModel.FK_TEMP_SMETA_BOTH_S_WORK_GROUP", "S_WORK_GROUP").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<S_WORK_GROUP> S_WORK_GROUPReference
        {
            get { return Relationships.GetRelatedReference<S_WORK_GROUP>("ArmModel.FK_TEMP_SMETA_BOTH_S_WORK_GROUP", "S_WORK_GROUP"); }
            set
            {
                if (value != null)
                {
                    Relationships.InitializeRelatedReference<S_WORK_GROUP>("ArmModel.FK_TEMP_SMETA_BOTH_S_WORK_GROUP", "S_WORK_GROUP", value);
                }
            }
        }

        /// <summary>
        /// Self-relationship: both this property and TEMP_SMETA2 use the same association but
        /// opposite roles, TEMP_SMETA1 and TEMP_SMETA. Each entity of this type can therefore point
        /// to another, and serialized graphs can contain cycles that IsReference on the class
        /// handles.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_TEMP_SMETA_BOTH_TEMP_SMETA_DETAIL", "TEMP_SMETA1")]
        public TEMP_SMETA TEMP_SMETA1
        {
            get { return Relationships.GetRelatedReference<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_BOTH_TEMP_SMETA_DETAIL", "TEMP_SMETA1").Value; }
            set { Relationships.GetRelatedReference<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_BOTH_TEMP_SMETA_DETAIL", "TEMP_SMETA1").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<TEMP_SMETA> TEMP_SMETA1Reference
        {
            get { return Relationships.GetRelatedReference<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_BOTH_TEMP_SMETA_DETAIL", "TEMP_SMETA1"); }
            set
            {
                if (value != null)
                {
                    Relationships.InitializeRelatedReference<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_BOTH_TEMP_SMETA_DETAIL", "TEMP_SMETA1", value);
                }
            }
        }

        /// <summary>
        /// Opposite end of the same self-relationship as TEMP_SMETA1. The role string here is
        /// "TEMP_SMETA" even though the property is named TEMP_SMETA2, so renaming the property
        /// must not touch the role name.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_TEMP_SMETA_BOTH_TEMP_SMETA_DETAIL", "TEMP_SMETA")]
        public TEMP_SMETA TEMP_SMETA2
        {
            get { return Relationships.GetRelatedReference<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_BOTH_TEMP_SMETA_DETAIL", "TEMP_SMETA").Value; }
            set { Relationships.GetRelatedReference<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_BOTH_TEMP_SMETA_DETAIL", "TEMP_SMETA").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<TEMP_SMETA> TEMP_SMETA2Reference
        {
            get { return Relationships.GetRelatedReference<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_BOTH_TEMP_SMETA_DETAIL", "TEMP_SMETA"); }
            set
            {
                if (value != null)
                {
                    Relationships.InitializeRelatedReference<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_BOTH_TEMP_SMETA_DETAIL", "TEMP_SMETA", value);
                }
            }
        }

        /// <summary>
        /// Reference to D_ROAD. The required C_ROAD scalar is set on its own, and nothing here
        /// keeps the two in agreement.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_TEMP_SMETA_D_ROAD", "D_ROAD")]
        public D_ROAD D_ROAD
        {
            get { return Relationships.GetRelatedReference<D_ROAD>("ArmModel.FK_TEMP_SMETA_D_ROAD", "D_ROAD").Value; }
            set { Relationships.GetRelatedReference<D_ROAD>("ArmModel.FK_TEMP_SMETA_D_ROAD", "D_ROAD").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<D_ROAD> D_ROADReference
        {
            get { return Relationships.GetRelatedReference<D_ROAD>("ArmModel.FK_TEMP_SMETA_D_ROAD", "D_ROAD"); }
            set
            {
                if (value != null)
                {
                    Relationships.InitializeRelatedReference<D_ROAD>("ArmModel.FK_TEMP_SMETA_D_ROAD", "D_ROAD", value);
                }
            }
        }

        /// <summary>
        /// Reference to S_TYPE_OBJECT, following the same Value/Reference pattern as the others.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_TEMP_SMETA_S_TYPE_OBJECT", "S_TYPE_OBJECT")]
        public S_TYPE_OBJECT S_TYPE_OBJECT
        {
            get { return Relationships.GetRelatedReference<S_TYPE_OBJECT>("ArmModel.FK_TEMP_SMETA_S_TYPE_OBJECT", "S_TYPE_OBJECT").Value; }
            set { Relationships.GetRelatedReference<S_TYPE_OBJECT>("ArmModel.FK_TEMP_SMETA_S_TYPE_OBJECT", "S_TYPE_OBJECT").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<S_TYPE_OBJECT> S_TYPE_OBJECTReference
        {
            get { return Relationships.GetRelatedReference<S_TYPE_OBJECT>("ArmModel.FK_TEMP_SMETA_S_TYPE_OBJECT", "S_TYPE_OBJECT"); }
            set
            {
                if (value != null)
                {
                    Relationships.InitializeRelatedReference<S_TYPE_OBJECT>("ArmModel.FK_TEMP_SMETA_S_TYPE_OBJECT", "S_TYPE_OBJECT", value);
                }
            }
        }

        /// <summary>
        /// Reference to D_OBJECT. Like the other pairs, reading Value gives null when the related
        /// entity is not available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_TEMP_SMETA_BOTH_D_OBJECT", "D_OBJECT")]
        public D_OBJECT D_OBJECT
        {
            get { return Relationships.GetRelatedReference<D_OBJECT>("ArmModel.FK_TEMP_SMETA_BOTH_D_OBJECT", "D_OBJECT").Value; }
            set { Relationships.GetRelatedReference<D_OBJECT>("ArmModel.FK_TEMP_SMETA_BOTH_D_OBJECT", "D_OBJECT").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<D_OBJECT> D_OBJECTReference
        {
            get { return Relationships.GetRelatedReference<D_OBJECT>("ArmModel.FK_TEMP_SMETA_BOTH_D_OBJECT", "D_OBJECT"); }
            set
            {
                if (value != null)
                {
                    Relationships.InitializeRelatedReference<D_OBJECT>("ArmModel.FK_TEMP_SMETA_BOTH_D_OBJECT", "D_OBJECT", value);
                }
            }
        }

        /// <summary>
        /// Last navigation pair. It resolves D_VIRTUAL_OBJECT through its own association, separate
        /// from D_OBJECT.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_TEMP_SMETA_D_VIRTUAL_OBJECT", "D_VIRTUAL_OBJECT")]
        public D_VIRTUAL_OBJECT D_VIRTUAL_OBJECT
        {
            get { return Relationships.GetRelatedReference<D_VIRTUAL_OBJECT>("ArmModel.FK_TEMP_SMETA_D_VIRTUAL_OBJECT", "D_VIRTUAL_OBJECT").Value; }
            set { Relationships.GetRelatedReference<D_VIRTUAL_OBJECT>("ArmModel.FK_TEMP_SMETA_D_VIRTUAL_OBJECT", "D_VIRTUAL_OBJECT").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<D_VIRTUAL_OBJECT> D_VIRTUAL_OBJECTReference
        {
            get { return Relationships.GetRelatedReference<D_VIRTUAL_OBJECT>("ArmModel.FK_TEMP_SMETA_D_VIRTUAL_OBJECT", "D_VIRTUAL_OBJECT"); }
            set
            {
                if (value != null)
                {
                    // Rebinds the supplied reference object to this entity, as in the other
                    // Reference setters. Null is skipped by the check above.
                    Relationships.InitializeRelatedReference<D_VIRTUAL_OBJECT>("ArmModel.FK_TEMP_SMETA_D_VIRTUAL_OBJECT", "D_VIRTUAL_OBJECT", value);
                }
            }
        }

        #endregion
    }
}
