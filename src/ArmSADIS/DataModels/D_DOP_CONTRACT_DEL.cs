/*
 * Maps one row of the ArmModel entity D_DOP_CONTRACT_DEL onto an Entity Framework EntityObject
 * with four non-nullable ints, one of them the key. It has three navigation references, to
 * D_CONTRACTOR, D_DOP_CONTRACT and D_OBJECT. Scalar setters notify the change tracker around each
 * write and call partial hooks before and after it; the key setter additionally skips unchanged
 * values. Navigation properties store nothing locally and go through the RelationshipManager by
 * relationship name. DataContract(IsReference=true) makes the DataContract serializer keep object
 * identity, so an entity reached twice through these references is written once.
 */
namespace ArmSADIS.DataModels
{
    #region Сущности
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_DOP_CONTRACT_DEL")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class D_DOP_CONTRACT_DEL : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Фабричный метод
    
        /// <summary>
        /// Создание нового объекта D_DOP_CONTRACT_DEL.
        /// </summary>
        /// <param name="c_DOP_CONTRACT_DEL">Исходное значение свойства C_DOP_CONTRACT_DEL.</param>
        /// <param name="c_DOP_CONTRACT">Исходное значение свойства C_DOP_CONTRACT.</param>
        /// <param name="c_OBJECT">Исходное значение свойства C_OBJECT.</param>
        /// <param name="c_CONTRACTOR">Исходное значение свойства C_CONTRACTOR.</param>
        public static D_DOP_CONTRACT_DEL CreateD_DOP_CONTRACT_DEL(int c_DOP_CONTRACT_DEL, int c_DOP_CONTRACT, int c_OBJECT, int c_CONTRACTOR)
        {
            // A new instance is detached from any context, and none of its three references is set
            // by the factory.
            D_DOP_CONTRACT_DEL d_DOP_CONTRACT_DEL = new D_DOP_CONTRACT_DEL();
            // The key field starts at 0, so a key argument of 0 fails the equality check in the
            // setter and fires no hooks or reports. Any other value runs the full sequence.
            d_DOP_CONTRACT_DEL.C_DOP_CONTRACT_DEL = c_DOP_CONTRACT_DEL;
            d_DOP_CONTRACT_DEL.C_DOP_CONTRACT = c_DOP_CONTRACT;
            d_DOP_CONTRACT_DEL.C_OBJECT = c_OBJECT;
            // Example: CreateD_DOP_CONTRACT_DEL(3, 12, 7, 21) sets key 3, C_DOP_CONTRACT 12,
            // C_OBJECT 7 and C_CONTRACTOR 21. The three non-key setters always report, even for
            // values equal to the defaults.
            d_DOP_CONTRACT_DEL.C_CONTRACTOR = c_CONTRACTOR;
            // The caller must add the instance to a context before it is tracked or saved.
            return d_DOP_CONTRACT_DEL;
        }

        #endregion

        #region Примитивные свойства

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int C_DOP_CONTRACT_DEL
        {
            get
            {
                return _C_DOP_CONTRACT_DEL;
            }
            set
            {
                // An identical key value is ignored outright: no Changing hook, no tracker
                // notification and no Changed hook.
                if (_C_DOP_CONTRACT_DEL != value)
                {
                    // The hook sees the new value while _C_DOP_CONTRACT_DEL still holds the old
                    // one, since the write comes two steps later.
                    OnC_DOP_CONTRACT_DELChanging(value);
                    ReportPropertyChanging("C_DOP_CONTRACT_DEL");
                    // SetValidValue is the Entity Framework scalar check, and a plain int has no
                    // null to reject. ReportPropertyChanging has already run by this point.
                    _C_DOP_CONTRACT_DEL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_DOP_CONTRACT_DEL");
                    OnC_DOP_CONTRACT_DELChanged();
                }
            }
        }
        /// <summary>
        /// The key is kept in a plain int field that is 0 until assigned.
        /// </summary>
        private int _C_DOP_CONTRACT_DEL;
        /// <summary>
        /// This partial method is declared without a body. Calls to it disappear if no other part
        /// of the class supplies one.
        /// </summary>
        partial void OnC_DOP_CONTRACT_DELChanging(int value);
        partial void OnC_DOP_CONTRACT_DELChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int C_DOP_CONTRACT
        {
            get
            {
                return _C_DOP_CONTRACT;
            }
            set
            {
                // This setter has no equality guard, so re-assigning the current C_DOP_CONTRACT
                // still runs both hooks and both reports.
                OnC_DOP_CONTRACTChanging(value);
                ReportPropertyChanging("C_DOP_CONTRACT");
                _C_DOP_CONTRACT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_DOP_CONTRACT");
                OnC_DOP_CONTRACTChanged();
            }
        }
        private int _C_DOP_CONTRACT;
        partial void OnC_DOP_CONTRACTChanging(int value);
        partial void OnC_DOP_CONTRACTChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int C_OBJECT
        {
            get
            {
                return _C_OBJECT;
            }
            set
            {
                // This follows the same unconditional order: hook, changing report, write, changed
                // report, hook.
                OnC_OBJECTChanging(value);
                ReportPropertyChanging("C_OBJECT");
                _C_OBJECT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_OBJECT");
                OnC_OBJECTChanged();
            }
        }
        private int _C_OBJECT;
        partial void OnC_OBJECTChanging(int value);
        partial void OnC_OBJECTChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int C_CONTRACTOR
        {
            get
            {
                return _C_CONTRACTOR;
            }
            set
            {
                // C_CONTRACTOR follows the identical sequence. Assigning 21 over 21 still marks
                // the property as changing and changed.
                OnC_CONTRACTORChanging(value);
                ReportPropertyChanging("C_CONTRACTOR");
                _C_CONTRACTOR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_CONTRACTOR");
                OnC_CONTRACTORChanged();
            }
        }
        /// <summary>
        /// The backing int is 0 until the factory or a caller sets it.
        /// </summary>
        private int _C_CONTRACTOR;
        partial void OnC_CONTRACTORChanging(int value);
        partial void OnC_CONTRACTORChanged();

        #endregion


        #region Навигационные свойства

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_DOP_CONTRACT_DEL_D_CONTRACTOR", "D_CONTRACTOR")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ArmSADIS.DataModels.D_CONTRACTOR D_CONTRACTOR
        {
            get
            {
                // This resolves FK_D_DOP_CONTRACT_DEL_D_CONTRACTOR by name on each call and
                // returns the reference's Value. That is null while no related contractor is
                // loaded or attached.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_CONTRACTOR>("ArmModel.FK_D_DOP_CONTRACT_DEL_D_CONTRACTOR", "D_CONTRACTOR").Value;
            }
            // The assignment goes through the same reference so the relationship manager updates
            // the association. Null removes it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_CONTRACTOR>("ArmModel.FK_D_DOP_CONTRACT_DEL_D_CONTRACTOR", "D_CONTRACTOR").Value = value;
            }
        }


        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ArmSADIS.DataModels.D_CONTRACTOR> D_CONTRACTORReference
        {
            get
            {
                // This exposes the EntityReference for loading or checking load state.
                // Browsable(false) hides it from designers.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_CONTRACTOR>("ArmModel.FK_D_DOP_CONTRACT_DEL_D_CONTRACTOR", "D_CONTRACTOR");
            }
            set
            {
                // Null is discarded silently. A non-null reference is attached through
                // InitializeRelatedReference, as when the DataContract serializer sets this
                // DataMember during deserialization.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ArmSADIS.DataModels.D_CONTRACTOR>("ArmModel.FK_D_DOP_CONTRACT_DEL_D_CONTRACTOR", "D_CONTRACTOR", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_DOP_CONTRACT_DEL_D_DOP_CONTRACT", "D_DOP_CONTRACT")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ArmSADIS.DataModels.D_DOP_CONTRACT D_DOP_CONTRACT
        {
            get
            {
                // This uses the FK_D_DOP_CONTRACT_DEL_D_DOP_CONTRACT relationship. XmlIgnore and
                // SoapIgnore stop XML and SOAP serializers from walking into the related object,
                // while DataMember keeps it for DataContract serialization.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_DOP_CONTRACT>("ArmModel.FK_D_DOP_CONTRACT_DEL_D_DOP_CONTRACT", "D_DOP_CONTRACT").Value;
            }
            // This writes through the relationship manager only; it does not store the related
            // object locally.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_DOP_CONTRACT>("ArmModel.FK_D_DOP_CONTRACT_DEL_D_DOP_CONTRACT", "D_DOP_CONTRACT").Value = value;
            }
        }


        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ArmSADIS.DataModels.D_DOP_CONTRACT> D_DOP_CONTRACTReference
        {
            get
            {
                // This returns the reference object itself, so callers can load or inspect the
                // relationship without touching Value.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_DOP_CONTRACT>("ArmModel.FK_D_DOP_CONTRACT_DEL_D_DOP_CONTRACT", "D_DOP_CONTRACT");
            }
            set
            {
                // As with the contractor reference, assigning null here has no effect.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ArmSADIS.DataModels.D_DOP_CONTRACT>("ArmModel.FK_D_DOP_CONTRACT_DEL_D_DOP_CONTRACT", "D_DOP_CONTRACT", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_DOP_CONTRACT_DEL_D_OBJECT", "D_OBJECT")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ArmSADIS.DataModels.D_OBJECT D_OBJECT
        {
            get
            {
                // This is the same lookup-by-name pattern for FK_D_DOP_CONTRACT_DEL_D_OBJECT. The
                // result may be null when the related D_OBJECT isn't loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_OBJECT>("ArmModel.FK_D_DOP_CONTRACT_DEL_D_OBJECT", "D_OBJECT").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_OBJECT>("ArmModel.FK_D_DOP_CONTRACT_DEL_D_OBJECT", "D_OBJECT").Value = value;
            }
        }


        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ArmSADIS.DataModels.D_OBJECT> D_OBJECTReference
        {
            get
            {
                // The reference object is exposed for loading the related D_OBJECT or checking
                // whether it is loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_OBJECT>("ArmModel.FK_D_DOP_CONTRACT_DEL_D_OBJECT", "D_OBJECT");
            }
            set
            {
                // A null value is dropped. Anything else is handed to InitializeRelatedReference
                // under the D_OBJECT role.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ArmSADIS.DataModels.D_OBJECT>("ArmModel.FK_D_DOP_CONTRACT_DEL_D_OBJECT", "D_OBJECT", value);
                }
            }
        }

        #endregion

    }

    #endregion
}
