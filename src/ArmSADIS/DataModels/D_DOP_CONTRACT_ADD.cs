/*
 * Maps the ArmModel entity D_DOP_CONTRACT_ADD onto an Entity Framework EntityObject. It holds the
 * int key C_DOP_CONTRACT_ADD and the int columns C_DOP_CONTRACT, C_OBJECT and C_CONTRACTOR, plus
 * references to one D_DOP_CONTRACT, one D_OBJECT and one D_CONTRACTOR. Scalar setters call their
 * Changing hook and ReportPropertyChanging before storing the value, then ReportPropertyChanged
 * and the Changed hook after it. The D_DOP_CONTRACT reference sits at the opposite end of the
 * association that D_DOP_CONTRACT exposes as its D_DOP_CONTRACT_ADD collection, so both sides
 * describe the same link.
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
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_DOP_CONTRACT_ADD")]
    public partial class D_DOP_CONTRACT_ADD : EntityObject
    {
        /// <summary>
        /// Creates a detached entity with all four non-nullable ints assigned through their
        /// setters. No related entity is attached by this call.
        /// </summary>
        public static D_DOP_CONTRACT_ADD CreateD_DOP_CONTRACT_ADD(int c_DOP_CONTRACT_ADD, int c_DOP_CONTRACT, int c_OBJECT, int c_CONTRACTOR)
        {
            return new D_DOP_CONTRACT_ADD {C_DOP_CONTRACT_ADD = c_DOP_CONTRACT_ADD, C_DOP_CONTRACT = c_DOP_CONTRACT, C_OBJECT = c_OBJECT, C_CONTRACTOR = c_CONTRACTOR};
        }

        private int _C_DOP_CONTRACT_ADD;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int C_DOP_CONTRACT_ADD
        {
            get
            {
                return _C_DOP_CONTRACT_ADD;
            }
            set
            {
                // Key assignments that repeat the current value do nothing. With key 0 on a new
                // object, no hook or notification fires.
                if (_C_DOP_CONTRACT_ADD != value)
                {
                    OnC_DOP_CONTRACT_ADDChanging(value);
                    ReportPropertyChanging("C_DOP_CONTRACT_ADD");
                    _C_DOP_CONTRACT_ADD = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_DOP_CONTRACT_ADD");
                    OnC_DOP_CONTRACT_ADDChanged();
                }
            }
        }
        private int _C_DOP_CONTRACT;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int C_DOP_CONTRACT
        {
            get
            {
                return _C_DOP_CONTRACT;
            }
            set
            {
                // Non-key setters have no equality guard, so every assignment, even of the same
                // value, reports a change.
                OnC_DOP_CONTRACTChanging(value);
                ReportPropertyChanging("C_DOP_CONTRACT");
                _C_DOP_CONTRACT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_DOP_CONTRACT");
                OnC_DOP_CONTRACTChanged();
            }
        }
        private int _C_OBJECT;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_OBJECT
        {
            get
            {
                return _C_OBJECT;
            }
            set
            {
                OnC_OBJECTChanging(value);
                ReportPropertyChanging("C_OBJECT");
                _C_OBJECT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_OBJECT");
                OnC_OBJECTChanged();
            }
        }
        private int _C_CONTRACTOR;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_CONTRACTOR
        {
            get
            {
                return _C_CONTRACTOR;
            }
            set
            {
                OnC_CONTRACTORChanging(value);
                ReportPropertyChanging("C_CONTRACTOR");
                _C_CONTRACTOR = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_CONTRACTOR");
                OnC_CONTRACTORChanged();
            }
        }
    
        /// <summary>
        /// Reads and writes the Value of the D_CONTRACTOR reference. It is null when nothing is
        /// attached or loaded.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_DOP_CONTRACT_ADD_D_CONTRACTOR", "D_CONTRACTOR")]
        public D_CONTRACTOR D_CONTRACTOR
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_CONTRACTOR>("ArmModel.FK_D_DOP_CONTRACT_ADD_D_CONTRACTOR", "D_CONTRACTOR").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_CONTRACTOR>("ArmModel.FK_D_DOP_CONTRACT_ADD_D_CONTRACTOR", "D_CONTRACTOR").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides the raw EntityReference from designers and property grids, while
        /// the plain D_CONTRACTOR property stays visible.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<D_CONTRACTOR> D_CONTRACTORReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_CONTRACTOR>("ArmModel.FK_D_DOP_CONTRACT_ADD_D_CONTRACTOR", "D_CONTRACTOR");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_CONTRACTOR>("ArmModel.FK_D_DOP_CONTRACT_ADD_D_CONTRACTOR", "D_CONTRACTOR", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_DOP_CONTRACT_ADD_D_DOP_CONTRACT", "D_DOP_CONTRACT")]
        public D_DOP_CONTRACT D_DOP_CONTRACT
        {
            get
            {
                // The association name FK_D_DOP_CONTRACT_ADD_D_DOP_CONTRACT is the same one the
                // parent's D_DOP_CONTRACT_ADD collection uses. Within a context, setting this
                // reference and adding to that collection change the same link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_DOP_CONTRACT>("ArmModel.FK_D_DOP_CONTRACT_ADD_D_DOP_CONTRACT", "D_DOP_CONTRACT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_DOP_CONTRACT>("ArmModel.FK_D_DOP_CONTRACT_ADD_D_DOP_CONTRACT", "D_DOP_CONTRACT").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_DOP_CONTRACT> D_DOP_CONTRACTReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_DOP_CONTRACT>("ArmModel.FK_D_DOP_CONTRACT_ADD_D_DOP_CONTRACT", "D_DOP_CONTRACT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_DOP_CONTRACT>("ArmModel.FK_D_DOP_CONTRACT_ADD_D_DOP_CONTRACT", "D_DOP_CONTRACT", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_DOP_CONTRACT_ADD_D_OBJECT", "D_OBJECT")]
        public D_OBJECT D_OBJECT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_OBJECT>("ArmModel.FK_D_DOP_CONTRACT_ADD_D_OBJECT", "D_OBJECT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_OBJECT>("ArmModel.FK_D_DOP_CONTRACT_ADD_D_OBJECT", "D_OBJECT").Value = value;
            }
        }
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<D_OBJECT> D_OBJECTReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_OBJECT>("ArmModel.FK_D_DOP_CONTRACT_ADD_D_OBJECT", "D_OBJECT");
            }
            set
            {
                // Only a non-null EntityReference is installed. Null leaves the current one in
                // place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_OBJECT>("ArmModel.FK_D_DOP_CONTRACT_ADD_D_OBJECT", "D_OBJECT", value);
                }
            }
        }

        #region Primitive Properties
    
        /// <summary>
        /// These hooks do nothing unless another part of the partial class implements them.
        /// </summary>
        partial void OnC_DOP_CONTRACT_ADDChanging(int value);
        partial void OnC_DOP_CONTRACT_ADDChanged();
        partial void OnC_DOP_CONTRACTChanging(int value);
        partial void OnC_DOP_CONTRACTChanged();
        partial void OnC_OBJECTChanging(int value);
        partial void OnC_OBJECTChanged();
        partial void OnC_CONTRACTORChanging(int value);
        partial void OnC_CONTRACTORChanged();

        #endregion

    }
}
