/*
 * Defines D_VIRTUAL_OBJECT_CONTRACT, an Entity Framework entity keyed by C_VIRTUAL_OBJECT_CONTRACT
 * that ties one D_VIRTUAL_OBJECT to one D_CONTRACT and carries MONTH_BEG and MONTH_END. Scalars
 * follow the same write path as D_VIRTUAL_OBJECT: a private field, partial hooks around the
 * tracker's change notifications, and SetValidValue on the write. Both references are resolved by
 * the RelationshipManager. The D_VIRTUAL_OBJECT end uses the same relationship name as
 * D_VIRTUAL_OBJECT.D_VIRTUAL_OBJECT_CONTRACT, so the two properties are the two sides of one
 * association.
 */
namespace ArmSADIS.DataModels
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_VIRTUAL_OBJECT_CONTRACT")]
    [DataContractAttribute(IsReference=true)]
    public partial class D_VIRTUAL_OBJECT_CONTRACT : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new D_VIRTUAL_OBJECT_CONTRACT object.
        /// </summary>
        /// <param name="c_VIRTUAL_OBJECT_CONTRACT">Initial value of the C_VIRTUAL_OBJECT_CONTRACT property.</param>
        /// <param name="c_CONTRACT">Initial value of the C_CONTRACT property.</param>
        /// <param name="c_VIRTUAL_OBJECT">Initial value of the C_VIRTUAL_OBJECT property.</param>
        /// <param name="mONTH_BEG">Initial value of the MONTH_BEG property.</param>
        /// <param name="mONTH_END">Initial value of the MONTH_END property.</param>
        public static D_VIRTUAL_OBJECT_CONTRACT CreateD_VIRTUAL_OBJECT_CONTRACT(int c_VIRTUAL_OBJECT_CONTRACT, int c_CONTRACT, int c_VIRTUAL_OBJECT, int mONTH_BEG, int mONTH_END)
        {
            // All five arguments are ints with no null to reject, so nothing in the setters
            // refuses them. The factory leaves D_CONTRACT and D_VIRTUAL_OBJECT null and sets only
            // the scalar columns.
            D_VIRTUAL_OBJECT_CONTRACT d_VIRTUAL_OBJECT_CONTRACT = new D_VIRTUAL_OBJECT_CONTRACT();
            d_VIRTUAL_OBJECT_CONTRACT.C_VIRTUAL_OBJECT_CONTRACT = c_VIRTUAL_OBJECT_CONTRACT;
            d_VIRTUAL_OBJECT_CONTRACT.C_CONTRACT = c_CONTRACT;
            d_VIRTUAL_OBJECT_CONTRACT.C_VIRTUAL_OBJECT = c_VIRTUAL_OBJECT;
            d_VIRTUAL_OBJECT_CONTRACT.MONTH_BEG = mONTH_BEG;
            d_VIRTUAL_OBJECT_CONTRACT.MONTH_END = mONTH_END;
            return d_VIRTUAL_OBJECT_CONTRACT;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Entity key of this type; the context identifies contract rows by it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_VIRTUAL_OBJECT_CONTRACT
        {
            get
            {
                return _C_VIRTUAL_OBJECT_CONTRACT;
            }
            set
            {
                // Equal values are skipped, so reassigning the current key never reaches the
                // change tracker. A fresh instance starts at 0, so passing 0 to the factory leaves
                // the key unreported.
                if (_C_VIRTUAL_OBJECT_CONTRACT != value)
                {
                    OnC_VIRTUAL_OBJECT_CONTRACTChanging(value);
                    ReportPropertyChanging("C_VIRTUAL_OBJECT_CONTRACT");
                    _C_VIRTUAL_OBJECT_CONTRACT = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_VIRTUAL_OBJECT_CONTRACT");
                    OnC_VIRTUAL_OBJECT_CONTRACTChanged();
                }
            }
        }
        private int _C_VIRTUAL_OBJECT_CONTRACT;
        partial void OnC_VIRTUAL_OBJECT_CONTRACTChanging(int value);
        partial void OnC_VIRTUAL_OBJECT_CONTRACTChanged();
    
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
                // Non-key scalar: every assignment, even of the current value, runs both hooks and
                // both notifications, which can mark an attached entity as modified.
                OnC_CONTRACTChanging(value);
                ReportPropertyChanging("C_CONTRACT");
                _C_CONTRACT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_CONTRACT");
                OnC_CONTRACTChanged();
            }
        }
        private int _C_CONTRACT;
        partial void OnC_CONTRACTChanging(int value);
        partial void OnC_CONTRACTChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_VIRTUAL_OBJECT
        {
            get
            {
                return _C_VIRTUAL_OBJECT;
            }
            set
            {
                // Plain int column beside the D_VIRTUAL_OBJECT navigation property; this setter
                // writes only the field and does not touch the reference.
                OnC_VIRTUAL_OBJECTChanging(value);
                ReportPropertyChanging("C_VIRTUAL_OBJECT");
                _C_VIRTUAL_OBJECT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_VIRTUAL_OBJECT");
                OnC_VIRTUAL_OBJECTChanged();
            }
        }
        private int _C_VIRTUAL_OBJECT;
        partial void OnC_VIRTUAL_OBJECTChanging(int value);
        partial void OnC_VIRTUAL_OBJECTChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int MONTH_BEG
        {
            get
            {
                return _MONTH_BEG;
            }
            set
            {
                // MONTH_BEG and MONTH_END are stored independently as given; neither setter reads
                // the other, so how they relate is left to callers.
                OnMONTH_BEGChanging(value);
                ReportPropertyChanging("MONTH_BEG");
                _MONTH_BEG = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MONTH_BEG");
                OnMONTH_BEGChanged();
            }
        }
        private int _MONTH_BEG;
        partial void OnMONTH_BEGChanging(int value);
        partial void OnMONTH_BEGChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int MONTH_END
        {
            get
            {
                return _MONTH_END;
            }
            set
            {
                OnMONTH_ENDChanging(value);
                ReportPropertyChanging("MONTH_END");
                _MONTH_END = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MONTH_END");
                OnMONTH_ENDChanged();
            }
        }
        private int _MONTH_END;
        partial void OnMONTH_ENDChanging(int value);
        partial void OnMONTH_ENDChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Reference to the contract through FK_D_VIRTUAL_OBJECT_CONTRACT_D_CONTRACT; reading Value
        /// gives null when no contract is linked or it has not been loaded.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_VIRTUAL_OBJECT_CONTRACT_D_CONTRACT", "D_CONTRACT")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public D_CONTRACT D_CONTRACT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_CONTRACT>("ArmModel.FK_D_VIRTUAL_OBJECT_CONTRACT_D_CONTRACT", "D_CONTRACT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_CONTRACT>("ArmModel.FK_D_VIRTUAL_OBJECT_CONTRACT_D_CONTRACT", "D_CONTRACT").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for D_CONTRACT in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_CONTRACT> D_CONTRACTReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_CONTRACT>("ArmModel.FK_D_VIRTUAL_OBJECT_CONTRACT_D_CONTRACT", "D_CONTRACT");
            }
            set
            {
                // Null is ignored and the current EntityReference is kept; only a non-null one is
                // passed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_CONTRACT>("ArmModel.FK_D_VIRTUAL_OBJECT_CONTRACT_D_CONTRACT", "D_CONTRACT", value);
                }
            }
        }
    
        /// <summary>
        /// Uses the relationship name shared with D_VIRTUAL_OBJECT.D_VIRTUAL_OBJECT_CONTRACT, with
        /// role D_VIRTUAL_OBJECT for this end. Setting Value moves this row into the target
        /// object's collection and out of the previous object's collection through relationship
        /// fix-up.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_VIRTUAL_OBJECT_CONTRACT_D_VIRTUAL_OBJECT_CONTRACT", "D_VIRTUAL_OBJECT")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public D_VIRTUAL_OBJECT D_VIRTUAL_OBJECT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_VIRTUAL_OBJECT>("ArmModel.FK_D_VIRTUAL_OBJECT_CONTRACT_D_VIRTUAL_OBJECT_CONTRACT", "D_VIRTUAL_OBJECT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_VIRTUAL_OBJECT>("ArmModel.FK_D_VIRTUAL_OBJECT_CONTRACT_D_VIRTUAL_OBJECT_CONTRACT", "D_VIRTUAL_OBJECT").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for D_VIRTUAL_OBJECT in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_VIRTUAL_OBJECT> D_VIRTUAL_OBJECTReference
        {
            // Direct access to the EntityReference, for example for Load or its EntityKey;
            // Browsable(false) hides it from designers.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_VIRTUAL_OBJECT>("ArmModel.FK_D_VIRTUAL_OBJECT_CONTRACT_D_VIRTUAL_OBJECT_CONTRACT", "D_VIRTUAL_OBJECT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_VIRTUAL_OBJECT>("ArmModel.FK_D_VIRTUAL_OBJECT_CONTRACT_D_VIRTUAL_OBJECT_CONTRACT", "D_VIRTUAL_OBJECT", value);
                }
            }
        }

        #endregion

    }
}
