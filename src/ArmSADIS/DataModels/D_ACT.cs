/*
 * Defines the Entity Framework entity for table D_ACT, mapped to the ArmModel conceptual type of
 * the same name, keyed by C_ACT. It adds relationship navigation to a D_MONTH, a D_CONTRACT, and
 * collections of D_ACT_SANCTION and D_JOURNAL rows. Every scalar setter brackets its field write
 * with ReportPropertyChanging and ReportPropertyChanged so the owning ObjectContext can track
 * original and current values. Navigation properties hold no fields of their own: they read and
 * write through the RelationshipManager, keyed by association name and target role. New instances
 * are normally built with CreateD_ACT, which fills the non-nullable columns.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Web;
using System.Data.Metadata.Edm;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace ArmSADIS.DataModels
{
    /// <summary>
    /// DataContract with IsReference=true makes the data-contract serializer keep object identity,
    /// so a cycle such as act to sanction and back to the same act is written once and not followed
    /// endlessly.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_ACT")]
    public class D_ACT : EntityObject
    {
        /// <summary>
        /// Builds a detached entity with every non-nullable scalar set through its property setter.
        /// DATE_UPDATE and DATE_CREATE are nullable and stay null. A null n_ACT makes the N_ACT
        /// setter throw, so the factory fails instead of returning a half-filled object.
        /// </summary>
        public static D_ACT CreateD_ACT(global::System.Int32 c_ACT, global::System.Int32 c_CONTRACT, global::System.Int32 c_MONTH, global::System.String n_ACT, global::System.Int32 nUMBER, global::System.DateTime dATE_ACT, global::System.DateTime dATE_BEGIN, global::System.DateTime dATE_END)
        {
            D_ACT d_ACT = new D_ACT();
            d_ACT.C_ACT = c_ACT;
            d_ACT.C_CONTRACT = c_CONTRACT;
            d_ACT.C_MONTH = c_MONTH;
            d_ACT.N_ACT = n_ACT;
            d_ACT.NUMBER = nUMBER;
            d_ACT.DATE_ACT = dATE_ACT;
            d_ACT.DATE_BEGIN = dATE_BEGIN;
            d_ACT.DATE_END = dATE_END;
            return d_ACT;
        }
        #region Properties
    
        /// <summary>
        /// Entity key. The IsNullable=false attribute and the int type mean an unassigned key stays
        /// 0.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 C_ACT
        {
            get
            {
                return _C_ACT;
            }
            set
            {
                // Change notifications are raised only when the key really changes. Assigning the
                // same value, as the factory or a re-read may do, then does not count as a key
                // modification for the context tracking this entity.
                if (_C_ACT != value)
                {
                    // Changing must come before the field write so the tracker can capture the old
                    // value. Changed must come after so it sees the new one.
                    ReportPropertyChanging("C_ACT");
                    _C_ACT = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_ACT");
                }
            }
        }
        private global::System.Int32 _C_ACT;
    
        /// <summary>
        /// Unlike the key, this setter has no equality check. Assigning the current value still
        /// raises both notifications.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 C_CONTRACT
        {
            get
            {
                return _C_CONTRACT;
            }
            set
            {
                ReportPropertyChanging("C_CONTRACT");
                _C_CONTRACT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_CONTRACT");
            }
        }
        private global::System.Int32 _C_CONTRACT;
    
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 C_MONTH
        {
            get
            {
                return _C_MONTH;
            }
            set
            {
                ReportPropertyChanging("C_MONTH");
                _C_MONTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_MONTH");
            }
        }
        private global::System.Int32 _C_MONTH;
    
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String N_ACT
        {
            get
            {
                return _N_ACT;
            }
            set
            {
                ReportPropertyChanging("N_ACT");
                // Passing false tells SetValidValue the column is non-nullable. A null string is
                // rejected with an exception, and the field keeps its previous value.
                _N_ACT = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_ACT");
            }
        }
        private global::System.String _N_ACT;
    
        /// <summary>
        /// Nullable in the model and not set by CreateD_ACT. It stays null until code assigns it.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> DATE_UPDATE
        {
            get
            {
                return _DATE_UPDATE;
            }
            set
            {
                ReportPropertyChanging("DATE_UPDATE");
                // For a Nullable value SetValidValue accepts null, so clearing the date is
                // allowed.
                _DATE_UPDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_UPDATE");
            }
        }
        private Nullable<global::System.DateTime> _DATE_UPDATE;
    
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> DATE_CREATE
        {
            get
            {
                return _DATE_CREATE;
            }
            set
            {
                ReportPropertyChanging("DATE_CREATE");
                _DATE_CREATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_CREATE");
            }
        }
        private Nullable<global::System.DateTime> _DATE_CREATE;
    
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 NUMBER
        {
            get
            {
                return _NUMBER;
            }
            set
            {
                ReportPropertyChanging("NUMBER");
                _NUMBER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NUMBER");
            }
        }
        private global::System.Int32 _NUMBER;
    
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime DATE_ACT
        {
            get
            {
                return _DATE_ACT;
            }
            set
            {
                ReportPropertyChanging("DATE_ACT");
                _DATE_ACT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_ACT");
            }
        }
        private global::System.DateTime _DATE_ACT;
    
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime DATE_BEGIN
        {
            get
            {
                return _DATE_BEGIN;
            }
            set
            {
                ReportPropertyChanging("DATE_BEGIN");
                _DATE_BEGIN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_BEGIN");
            }
        }
        private global::System.DateTime _DATE_BEGIN;
    
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime DATE_END
        {
            get
            {
                return _DATE_END;
            }
            set
            {
                ReportPropertyChanging("DATE_END");
                _DATE_END = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_END");
            }
        }
        private global::System.DateTime _DATE_END;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Reads and writes the single related D_MONTH through the association FK_D_ACT_D_MONTH.
        /// Its state lives in the same EntityReference that D_MONTHReference exposes, so the two
        /// properties always agree.
        /// </summary>
        [DataMember()]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_ACT_D_MONTH", "D_MONTH")]
        public D_MONTH D_MONTH
        {
            get
            {
                // Value is whatever the reference currently holds. It is null when no D_MONTH has
                // been attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_D_ACT_D_MONTH", "D_MONTH").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_D_ACT_D_MONTH", "D_MONTH").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, for explicit Load calls or setting the EntityKey
        /// without fetching the related row. It is hidden from design-time property grids.
        /// </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<D_MONTH> D_MONTHReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_D_ACT_D_MONTH", "D_MONTH");
            }
            set
            {
                // A null assignment is ignored, leaving the existing reference in place. Only a
                // non-null reference, such as one produced by deserialization, is attached.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_MONTH>("ArmModel.FK_D_ACT_D_MONTH", "D_MONTH", value);
                }
            }
        }
    
        /// <summary>
        /// Same pattern as D_MONTH, over the association FK_D_ACT_S_CONTRACT with target role
        /// D_CONTRACT.
        /// </summary>
        [DataMember()]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_ACT_S_CONTRACT", "D_CONTRACT")]
        public D_CONTRACT D_CONTRACT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_CONTRACT>("ArmModel.FK_D_ACT_S_CONTRACT", "D_CONTRACT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_CONTRACT>("ArmModel.FK_D_ACT_S_CONTRACT", "D_CONTRACT").Value = value;
            }
        }
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<D_CONTRACT> D_CONTRACTReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_CONTRACT>("ArmModel.FK_D_ACT_S_CONTRACT", "D_CONTRACT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_CONTRACT>("ArmModel.FK_D_ACT_S_CONTRACT", "D_CONTRACT", value);
                }
            }
        }
    
        /// <summary>
        /// Many side of FK_D_ACT_SANCTION_D_ACT. D_ACT_SANCTION.D_ACT is the other end of the same
        /// association, so adding a sanction here and setting its D_ACT describe one link.
        /// </summary>
        [DataMember()]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_ACT_SANCTION_D_ACT", "D_ACT_SANCTION")]
        public EntityCollection<D_ACT_SANCTION> D_ACT_SANCTION
        {
            get
            {
                // Returns the live collection from the RelationshipManager. Callers add or remove
                // items on it instead of replacing the property.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_ACT_SANCTION>("ArmModel.FK_D_ACT_SANCTION_D_ACT", "D_ACT_SANCTION");
            }
            set
            {
                // Null is ignored. A non-null collection is attached as this entity's related
                // collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_ACT_SANCTION>("ArmModel.FK_D_ACT_SANCTION_D_ACT", "D_ACT_SANCTION", value);
                }
            }
        }
    
        /// <summary>
        /// Many side of FK_D_JOURNAL_D_ACT, handled the same way as the sanction collection.
        /// </summary>
        [DataMember()]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_JOURNAL_D_ACT", "D_JOURNAL")]
        public EntityCollection<D_JOURNAL> D_JOURNAL
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_JOURNAL>("ArmModel.FK_D_JOURNAL_D_ACT", "D_JOURNAL");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_JOURNAL>("ArmModel.FK_D_JOURNAL_D_ACT", "D_JOURNAL", value);
                }
            }
        }

        #endregion
    }
}
