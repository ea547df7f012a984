/*
 * Maps one row of the ArmModel entity D_DOP_CONTRACT_CHANGE onto an Entity Framework EntityObject:
 * an int key, two int columns, a double COUNT_NEW, and navigation references to D_DOP_CONTRACT and
 * D_OBJECT_ELEMENT. Every scalar setter runs the same sequence: a partial Changing hook,
 * ReportPropertyChanging, the field write, ReportPropertyChanged, then a partial Changed hook. The
 * navigation properties hold no fields of their own. They read and write through the
 * RelationshipManager, looking relationships up by name strings that have to match the EDM
 * relationship named in their attributes. The factory method fills every non-nullable scalar on a
 * fresh instance.
 */
namespace ArmSADIS.DataModels
{
    #region Сущности
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_DOP_CONTRACT_CHANGE")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class D_DOP_CONTRACT_CHANGE : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Фабричный метод
    
        /// <summary>
        /// Создание нового объекта D_DOP_CONTRACT_CHANGE.
        /// </summary>
        /// <param name="c_DOP_CONTRACT_CHANGE">Исходное значение свойства C_DOP_CONTRACT_CHANGE.</param>
        /// <param name="c_DOP_CONTRACT">Исходное значение свойства C_DOP_CONTRACT.</param>
        /// <param name="c_OBJECT_ELEMENT">Исходное значение свойства C_OBJECT_ELEMENT.</param>
        /// <param name="cOUNT_NEW">Исходное значение свойства COUNT_NEW.</param>
        public static D_DOP_CONTRACT_CHANGE CreateD_DOP_CONTRACT_CHANGE(int c_DOP_CONTRACT_CHANGE, int c_DOP_CONTRACT, int c_OBJECT_ELEMENT, double cOUNT_NEW)
        {
            // Built with new rather than through a context, so the result is detached until it is
            // added to an ObjectContext, and both navigation references start unset.
            D_DOP_CONTRACT_CHANGE d_DOP_CONTRACT_CHANGE = new D_DOP_CONTRACT_CHANGE();
            // Each assignment goes through the public setter, so hooks and change reports run even
            // on this fresh object. Because the key setter compares first and the field starts at
            // 0, passing 0 as the key fires nothing for it.
            d_DOP_CONTRACT_CHANGE.C_DOP_CONTRACT_CHANGE = c_DOP_CONTRACT_CHANGE;
            d_DOP_CONTRACT_CHANGE.C_DOP_CONTRACT = c_DOP_CONTRACT;
            d_DOP_CONTRACT_CHANGE.C_OBJECT_ELEMENT = c_OBJECT_ELEMENT;
            // Example: CreateD_DOP_CONTRACT_CHANGE(5, 12, 40, 3.5) yields key 5, C_DOP_CONTRACT
            // 12, C_OBJECT_ELEMENT 40 and COUNT_NEW 3.5.
            d_DOP_CONTRACT_CHANGE.COUNT_NEW = cOUNT_NEW;
            return d_DOP_CONTRACT_CHANGE;
        }

        #endregion

        #region Примитивные свойства

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int C_DOP_CONTRACT_CHANGE
        {
            get
            {
                return _C_DOP_CONTRACT_CHANGE;
            }
            set
            {
                // Only the key setter compares before acting: assigning the value it already holds
                // skips the hooks and the change report entirely.
                if (_C_DOP_CONTRACT_CHANGE != value)
                {
                    // The Changing hook runs before the write, so an implementation elsewhere in
                    // the partial class can compare the incoming value with the old one still in
                    // the field.
                    OnC_DOP_CONTRACT_CHANGEChanging(value);
                    // This must come before the field write, so the change tracker and
                    // PropertyChanging listeners are told the member name while the old value is
                    // still in place.
                    ReportPropertyChanging("C_DOP_CONTRACT_CHANGE");
                    // SetValidValue is the Entity Framework check for scalar values, and a
                    // non-nullable int has no null to reject.
                    _C_DOP_CONTRACT_CHANGE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // The Changed report and then the Changed hook run only once the field holds
                    // the new value.
                    ReportPropertyChanged("C_DOP_CONTRACT_CHANGE");
                    OnC_DOP_CONTRACT_CHANGEChanged();
                }
            }
        }
        /// <summary>
        /// The backing field defaults to 0 on a new instance, which decides whether the equality
        /// check above lets a first assignment through.
        /// </summary>
        private int _C_DOP_CONTRACT_CHANGE;
        /// <summary>
        /// This partial method has no body here. If no other part of the class implements it, calls
        /// to it are dropped.
        /// </summary>
        partial void OnC_DOP_CONTRACT_CHANGEChanging(int value);
        partial void OnC_DOP_CONTRACT_CHANGEChanged();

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
                // There is no equality check on this non-key setter. Setting C_DOP_CONTRACT to 12
                // when it already holds 12 still runs both hooks and reports a change.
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
        public int C_OBJECT_ELEMENT
        {
            get
            {
                return _C_OBJECT_ELEMENT;
            }
            set
            {
                // This uses the same unconditional sequence as C_DOP_CONTRACT, so an unchanged
                // value is still reported.
                OnC_OBJECT_ELEMENTChanging(value);
                ReportPropertyChanging("C_OBJECT_ELEMENT");
                _C_OBJECT_ELEMENT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_OBJECT_ELEMENT");
                OnC_OBJECT_ELEMENTChanged();
            }
        }
        private int _C_OBJECT_ELEMENT;
        partial void OnC_OBJECT_ELEMENTChanging(int value);
        partial void OnC_OBJECT_ELEMENTChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double COUNT_NEW
        {
            get
            {
                return _COUNT_NEW;
            }
            set
            {
                // COUNT_NEW is a double and follows the same unconditional path: writing 3.5 over
                // 3.5 still reports a change.
                OnCOUNT_NEWChanging(value);
                ReportPropertyChanging("COUNT_NEW");
                _COUNT_NEW = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COUNT_NEW");
                OnCOUNT_NEWChanged();
            }
        }
        /// <summary>
        /// This starts at 0.0 on a new instance, and the factory always overwrites it.
        /// </summary>
        private double _COUNT_NEW;
        partial void OnCOUNT_NEWChanging(double value);
        partial void OnCOUNT_NEWChanged();

        #endregion


        #region Навигационные свойства

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_DOP_CONTRACT_CHANGE_D_DOP_CONTRACT", "D_DOP_CONTRACT")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ArmSADIS.DataModels.D_DOP_CONTRACT D_DOP_CONTRACT
        {
            get
            {
                // The EntityReference is looked up by relationship name and role on every call.
                // Its Value is null when no related D_DOP_CONTRACT is loaded or attached.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_DOP_CONTRACT>("ArmModel.FK_D_DOP_CONTRACT_CHANGE_D_DOP_CONTRACT", "D_DOP_CONTRACT").Value;
            }
            // This writes through the same reference so the relationship manager records the new
            // association. Assigning null removes it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_DOP_CONTRACT>("ArmModel.FK_D_DOP_CONTRACT_CHANGE_D_DOP_CONTRACT", "D_DOP_CONTRACT").Value = value;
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
                // This returns the EntityReference itself rather than the related object, giving
                // callers members such as Load and IsLoaded. Browsable(false) keeps it out of
                // designer property lists.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_DOP_CONTRACT>("ArmModel.FK_D_DOP_CONTRACT_CHANGE_D_DOP_CONTRACT", "D_DOP_CONTRACT");
            }
            set
            {
                // A null assignment is ignored, so the reference cannot be cleared here. A
                // non-null reference is passed to InitializeRelatedReference, which is how a
                // DataContract deserializer, enabled by DataMember, hands one back.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ArmSADIS.DataModels.D_DOP_CONTRACT>("ArmModel.FK_D_DOP_CONTRACT_CHANGE_D_DOP_CONTRACT", "D_DOP_CONTRACT", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_DOP_CONTRACT_CHANGE_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ArmSADIS.DataModels.D_OBJECT_ELEMENT D_OBJECT_ELEMENT
        {
            get
            {
                // This follows the same pattern against FK_D_DOP_CONTRACT_CHANGE_D_OBJECT_ELEMENT.
                // XmlIgnore and SoapIgnore keep XML and SOAP serializers off this object, while
                // DataMember still includes it for DataContract serialization.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_OBJECT_ELEMENT>("ArmModel.FK_D_DOP_CONTRACT_CHANGE_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_OBJECT_ELEMENT>("ArmModel.FK_D_DOP_CONTRACT_CHANGE_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT").Value = value;
            }
        }


        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ArmSADIS.DataModels.D_OBJECT_ELEMENT> D_OBJECT_ELEMENTReference
        {
            get
            {
                // This gives access to the reference object for the D_OBJECT_ELEMENT relationship,
                // for loading or checking load state.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_OBJECT_ELEMENT>("ArmModel.FK_D_DOP_CONTRACT_CHANGE_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT");
            }
            set
            {
                // As with D_DOP_CONTRACTReference, a null assignment is dropped without error.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ArmSADIS.DataModels.D_OBJECT_ELEMENT>("ArmModel.FK_D_DOP_CONTRACT_CHANGE_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
