/*
 * Maps the ArmModel entity D_DOP_CONTRACT onto an Entity Framework EntityObject. It holds the int
 * key C_DOP_CONTRACT, two required strings N_DOP_CONTRACT and NUMBER, the DateTime DATE_BEGIN, and
 * the int columns C_MONTH_BEGIN, C_MONTH_END and C_CONTRACT. Scalar setters follow the hook,
 * notify, store, notify, hook order, which keeps an attached context informed. Its relationships
 * live in the relationship manager rather than in fields: one D_CONTRACT, two separate references
 * to D_MONTH, and collections of D_DOP_CONTRACT_ADD, D_DOP_CONTRACT_CHANGE and D_DOP_CONTRACT_DEL.
 * The collections are the other end of associations whose child types point back here.
 */
namespace ArmSADIS.DataModels
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_DOP_CONTRACT")]
    public partial class D_DOP_CONTRACT : EntityObject
    {
        /// <summary>
        /// Sets all seven non-nullable scalars through their setters on a new detached entity.
        /// Passing null for n_DOP_CONTRACT or nUMBER fails inside the string setters, because those
        /// columns are declared non-nullable.
        /// </summary>
        public static D_DOP_CONTRACT CreateD_DOP_CONTRACT(int c_DOP_CONTRACT, string n_DOP_CONTRACT, string nUMBER, global::System.DateTime dATE_BEGIN, int c_MONTH_BEGIN, int c_MONTH_END, int c_CONTRACT)
        {
            return new D_DOP_CONTRACT {C_DOP_CONTRACT = c_DOP_CONTRACT, N_DOP_CONTRACT = n_DOP_CONTRACT, NUMBER = nUMBER, DATE_BEGIN = dATE_BEGIN, C_MONTH_BEGIN = c_MONTH_BEGIN, C_MONTH_END = c_MONTH_END, C_CONTRACT = c_CONTRACT};
        }

        private int _C_DOP_CONTRACT;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int C_DOP_CONTRACT
        {
            get
            {
                return _C_DOP_CONTRACT;
            }
            set
            {
                // Assigning the same key skips the whole block and runs no hooks. A new entity
                // created with key 0 therefore never calls OnC_DOP_CONTRACTChanging, since the
                // field already holds 0.
                if (_C_DOP_CONTRACT != value)
                {
                    OnC_DOP_CONTRACTChanging(value);
                    ReportPropertyChanging("C_DOP_CONTRACT");
                    _C_DOP_CONTRACT = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_DOP_CONTRACT");
                    OnC_DOP_CONTRACTChanged();
                }
            }
        }
        private string _N_DOP_CONTRACT;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string N_DOP_CONTRACT
        {
            get
            {
                return _N_DOP_CONTRACT;
            }
            set
            {
                OnN_DOP_CONTRACTChanging(value);
                ReportPropertyChanging("N_DOP_CONTRACT");
                // The false argument tells SetValidValue that null is not allowed, so a null name
                // throws before the field is touched. The Changing hook and ReportPropertyChanging
                // have already run by that point. NUMBER below uses the same check.
                _N_DOP_CONTRACT = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_DOP_CONTRACT");
                OnN_DOP_CONTRACTChanged();
            }
        }
        private string _NUMBER;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string NUMBER
        {
            get
            {
                return _NUMBER;
            }
            set
            {
                OnNUMBERChanging(value);
                ReportPropertyChanging("NUMBER");
                _NUMBER = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("NUMBER");
                OnNUMBERChanged();
            }
        }
        private global::System.DateTime _DATE_BEGIN;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime DATE_BEGIN
        {
            get
            {
                return _DATE_BEGIN;
            }
            set
            {
                // DateTime is a value type, so no null check applies. The stored value is not
                // range-checked here against the month columns.
                OnDATE_BEGINChanging(value);
                ReportPropertyChanging("DATE_BEGIN");
                _DATE_BEGIN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_BEGIN");
                OnDATE_BEGINChanged();
            }
        }
        private int _C_MONTH_BEGIN;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_MONTH_BEGIN
        {
            get
            {
                return _C_MONTH_BEGIN;
            }
            set
            {
                OnC_MONTH_BEGINChanging(value);
                ReportPropertyChanging("C_MONTH_BEGIN");
                _C_MONTH_BEGIN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_MONTH_BEGIN");
                OnC_MONTH_BEGINChanged();
            }
        }
        private int _C_MONTH_END;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int C_MONTH_END
        {
            get
            {
                return _C_MONTH_END;
            }
            set
            {
                OnC_MONTH_ENDChanging(value);
                ReportPropertyChanging("C_MONTH_END");
                _C_MONTH_END = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_MONTH_END");
                OnC_MONTH_ENDChanged();
            }
        }
        private int _C_CONTRACT;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_CONTRACT
        {
            get
            {
                return _C_CONTRACT;
            }
            set
            {
                OnC_CONTRACTChanging(value);
                ReportPropertyChanging("C_CONTRACT");
                _C_CONTRACT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_CONTRACT");
                OnC_CONTRACTChanged();
            }
        }
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep navigation properties out of XML and SOAP output, while
        /// DataMember keeps them in data-contract output. IsReference on the class lets the
        /// contract and child cycles serialize without looping.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_DOP_CONTRACT_D_CONTRACT", "D_CONTRACT")]
        public D_CONTRACT D_CONTRACT
        {
            get
            {
                // The association name carries the ArmModel namespace prefix. The attribute above
                // gives the namespace and the name separately. Both must match the model, or the
                // lookup fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_CONTRACT>("ArmModel.FK_D_DOP_CONTRACT_D_CONTRACT", "D_CONTRACT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_CONTRACT>("ArmModel.FK_D_DOP_CONTRACT_D_CONTRACT", "D_CONTRACT").Value = value;
            }
        }
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<D_CONTRACT> D_CONTRACTReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_CONTRACT>("ArmModel.FK_D_DOP_CONTRACT_D_CONTRACT", "D_CONTRACT");
            }
            set
            {
                // Null is ignored. InitializeRelatedReference attaches a ready-made
                // EntityReference, for example one rebuilt by deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_CONTRACT>("ArmModel.FK_D_DOP_CONTRACT_D_CONTRACT", "D_CONTRACT", value);
                }
            }
        }
        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_DOP_CONTRACT_ADD_D_DOP_CONTRACT", "D_DOP_CONTRACT_ADD")]
        public EntityCollection<D_DOP_CONTRACT_ADD> D_DOP_CONTRACT_ADD
        {
            get
            {
                // The getter always returns the same manager-owned collection, which is empty
                // until items are added or loaded. The setter only installs a non-null collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_DOP_CONTRACT_ADD>("ArmModel.FK_D_DOP_CONTRACT_ADD_D_DOP_CONTRACT", "D_DOP_CONTRACT_ADD");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_DOP_CONTRACT_ADD>("ArmModel.FK_D_DOP_CONTRACT_ADD_D_DOP_CONTRACT", "D_DOP_CONTRACT_ADD", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_DOP_CONTRACT_CHANGE_D_DOP_CONTRACT", "D_DOP_CONTRACT_CHANGE")]
        public EntityCollection<D_DOP_CONTRACT_CHANGE> D_DOP_CONTRACT_CHANGE
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_DOP_CONTRACT_CHANGE>("ArmModel.FK_D_DOP_CONTRACT_CHANGE_D_DOP_CONTRACT", "D_DOP_CONTRACT_CHANGE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_DOP_CONTRACT_CHANGE>("ArmModel.FK_D_DOP_CONTRACT_CHANGE_D_DOP_CONTRACT", "D_DOP_CONTRACT_CHANGE", value);
                }
            }
        }
        /// <summary>
        /// D_MONTH and D_MONTH1 both target D_MONTH but use two different associations,
        /// FK_D_DOP_CONTRACT_D_MONTH and FK_D_DOP_CONTRACT_D_MONTH1. Setting one never changes the
        /// other.
        /// </summary>
        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_DOP_CONTRACT_D_MONTH", "D_MONTH")]
        public D_MONTH D_MONTH
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_D_DOP_CONTRACT_D_MONTH", "D_MONTH").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_D_DOP_CONTRACT_D_MONTH", "D_MONTH").Value = value;
            }
        }
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<D_MONTH> D_MONTHReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_D_DOP_CONTRACT_D_MONTH", "D_MONTH");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_MONTH>("ArmModel.FK_D_DOP_CONTRACT_D_MONTH", "D_MONTH", value);
                }
            }
        }
        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_DOP_CONTRACT_D_MONTH1", "D_MONTH")]
        public D_MONTH D_MONTH1
        {
            get
            {
                // Only the association name ending in 1 tells this reference apart from D_MONTH,
                // because the role name is the same.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_D_DOP_CONTRACT_D_MONTH1", "D_MONTH").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_D_DOP_CONTRACT_D_MONTH1", "D_MONTH").Value = value;
            }
        }
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<D_MONTH> D_MONTH1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_D_DOP_CONTRACT_D_MONTH1", "D_MONTH");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_MONTH>("ArmModel.FK_D_DOP_CONTRACT_D_MONTH1", "D_MONTH", value);
                }
            }
        }
        /// <summary>
        /// Works the same way as the ADD and CHANGE collections, through its own association
        /// FK_D_DOP_CONTRACT_DEL_D_DOP_CONTRACT.
        /// </summary>
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_DOP_CONTRACT_DEL_D_DOP_CONTRACT", "D_DOP_CONTRACT_DEL")]
        public EntityCollection<D_DOP_CONTRACT_DEL> D_DOP_CONTRACT_DEL
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_DOP_CONTRACT_DEL>("ArmModel.FK_D_DOP_CONTRACT_DEL_D_DOP_CONTRACT", "D_DOP_CONTRACT_DEL");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_DOP_CONTRACT_DEL>("ArmModel.FK_D_DOP_CONTRACT_DEL_D_DOP_CONTRACT", "D_DOP_CONTRACT_DEL", value);
                }
            }
        }

        #region Primitive Properties
    
        /// <summary>
        /// Each Changing hook gets the incoming value while the field still holds the old one. Each
        /// Changed hook runs after ReportPropertyChanged.
        /// </summary>
        partial void OnC_DOP_CONTRACTChanging(int value);
        partial void OnC_DOP_CONTRACTChanged();
        partial void OnN_DOP_CONTRACTChanging(string value);
        partial void OnN_DOP_CONTRACTChanged();
        partial void OnNUMBERChanging(string value);
        partial void OnNUMBERChanged();
        partial void OnDATE_BEGINChanging(global::System.DateTime value);
        partial void OnDATE_BEGINChanged();
        partial void OnC_MONTH_BEGINChanging(int value);
        partial void OnC_MONTH_BEGINChanged();
        partial void OnC_MONTH_ENDChanging(int value);
        partial void OnC_MONTH_ENDChanged();
        partial void OnC_CONTRACTChanging(int value);
        partial void OnC_CONTRACTChanged();

        #endregion

    }
}
