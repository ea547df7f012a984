namespace ArmSADIS.DataModels {
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_OBJECT_CONTRACT")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class D_OBJECT_CONTRACT : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new D_OBJECT_CONTRACT object.
        /// </summary>
        /// <param name="c_OBJECT_CONTRACT">Initial value of the C_OBJECT_CONTRACT property.</param>
        /// <param name="c_CONTRACT">Initial value of the C_CONTRACT property.</param>
        /// <param name="c_OBJECT">Initial value of the C_OBJECT property.</param>
        /// <param name="mONTH_BEG">Initial value of the MONTH_BEG property.</param>
        /// <param name="mONTH_END">Initial value of the MONTH_END property.</param>
        public static D_OBJECT_CONTRACT CreateD_OBJECT_CONTRACT(int c_OBJECT_CONTRACT, int c_CONTRACT, int c_OBJECT, int mONTH_BEG, int mONTH_END) {
            D_OBJECT_CONTRACT d_OBJECT_CONTRACT = new D_OBJECT_CONTRACT();
            d_OBJECT_CONTRACT.C_OBJECT_CONTRACT = c_OBJECT_CONTRACT;
            d_OBJECT_CONTRACT.C_CONTRACT = c_CONTRACT;
            d_OBJECT_CONTRACT.C_OBJECT = c_OBJECT;
            d_OBJECT_CONTRACT.MONTH_BEG = mONTH_BEG;
            d_OBJECT_CONTRACT.MONTH_END = mONTH_END;
            return d_OBJECT_CONTRACT;
        }
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int C_OBJECT_CONTRACT {
            get {
                return _C_OBJECT_CONTRACT;
            }
            set {
                OnC_OBJECT_CONTRACTChanging(value);
                ReportPropertyChanging("C_OBJECT_CONTRACT");
                _C_OBJECT_CONTRACT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_OBJECT_CONTRACT");
                OnC_OBJECT_CONTRACTChanged();
            }
        }
        private int _C_OBJECT_CONTRACT;
        partial void OnC_OBJECT_CONTRACTChanging(int value);
        partial void OnC_OBJECT_CONTRACTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int C_CONTRACT {
            get {
                return _C_CONTRACT;
            }
            set {
                if (_C_CONTRACT != value) {
                    OnC_CONTRACTChanging(value);
                    ReportPropertyChanging("C_CONTRACT");
                    _C_CONTRACT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_CONTRACT");
                    OnC_CONTRACTChanged();
                }
            }
        }
        private int _C_CONTRACT;
        partial void OnC_CONTRACTChanging(int value);
        partial void OnC_CONTRACTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int C_OBJECT {
            get {
                return _C_OBJECT;
            }
            set {
                if (_C_OBJECT != value) {
                    OnC_OBJECTChanging(value);
                    ReportPropertyChanging("C_OBJECT");
                    _C_OBJECT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_OBJECT");
                    OnC_OBJECTChanged();
                }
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
        public int MONTH_BEG {
            get {
                return _MONTH_BEG;
            }
            set {
                OnMONTH_BEGChanging(value);
                ReportPropertyChanging("MONTH_BEG");
                _MONTH_BEG = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MONTH_BEG");
                OnMONTH_BEGChanged();
            }
        }
        private int _MONTH_BEG;
        partial void OnMONTH_BEGChanging(int value);
        partial void OnMONTH_BEGChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MONTH_END {
            get {
                return _MONTH_END;
            }
            set {
                OnMONTH_ENDChanging(value);
                ReportPropertyChanging("MONTH_END");
                _MONTH_END = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_CONTRACT_D_CONTRACT", "D_CONTRACT")]
        public D_CONTRACT D_CONTRACT {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_CONTRACT>("ArmModel.FK_D_OBJECT_CONTRACT_D_CONTRACT", "D_CONTRACT").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_CONTRACT>("ArmModel.FK_D_OBJECT_CONTRACT_D_CONTRACT", "D_CONTRACT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<D_CONTRACT> D_CONTRACTReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_CONTRACT>("ArmModel.FK_D_OBJECT_CONTRACT_D_CONTRACT", "D_CONTRACT");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_CONTRACT>("ArmModel.FK_D_OBJECT_CONTRACT_D_CONTRACT", "D_CONTRACT", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_CONTRACT_D_MONTH_BEG", "D_MONTH")]
        public D_MONTH D_MONTH {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_D_OBJECT_CONTRACT_D_MONTH_BEG", "D_MONTH").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_D_OBJECT_CONTRACT_D_MONTH_BEG", "D_MONTH").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<D_MONTH> D_MONTHReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_D_OBJECT_CONTRACT_D_MONTH_BEG", "D_MONTH");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_MONTH>("ArmModel.FK_D_OBJECT_CONTRACT_D_MONTH_BEG", "D_MONTH", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_CONTRACT_D_MONTH_END", "D_MONTH")]
        public D_MONTH D_MONTH1 {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_D_OBJECT_CONTRACT_D_MONTH_END", "D_MONTH").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_D_OBJECT_CONTRACT_D_MONTH_END", "D_MONTH").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<D_MONTH> D_MONTH1Reference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_D_OBJECT_CONTRACT_D_MONTH_END", "D_MONTH");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_MONTH>("ArmModel.FK_D_OBJECT_CONTRACT_D_MONTH_END", "D_MONTH", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_CONTRACT_D_OBJECT", "D_OBJECT")]
        public D_OBJECT D_OBJECT {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_OBJECT>("ArmModel.FK_D_OBJECT_CONTRACT_D_OBJECT", "D_OBJECT").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_OBJECT>("ArmModel.FK_D_OBJECT_CONTRACT_D_OBJECT", "D_OBJECT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<D_OBJECT> D_OBJECTReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_OBJECT>("ArmModel.FK_D_OBJECT_CONTRACT_D_OBJECT", "D_OBJECT");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_OBJECT>("ArmModel.FK_D_OBJECT_CONTRACT_D_OBJECT", "D_OBJECT", value);
                }
            }
        }

        #endregion

    }
}
