namespace ArmSADIS.DataModels {
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_OBJECT_ELEMENT")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class D_OBJECT_ELEMENT : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new D_OBJECT_ELEMENT object.
        /// </summary>
        /// <param name="c_OBJECT_ELEMENT">Initial value of the C_OBJECT_ELEMENT property.</param>
        /// <param name="c_ELEMENT">Initial value of the C_ELEMENT property.</param>
        /// <param name="c_OBJECT">Initial value of the C_OBJECT property.</param>
        public static D_OBJECT_ELEMENT CreateD_OBJECT_ELEMENT(int c_OBJECT_ELEMENT, int c_ELEMENT, int c_OBJECT) {
            D_OBJECT_ELEMENT d_OBJECT_ELEMENT = new D_OBJECT_ELEMENT();
            d_OBJECT_ELEMENT.C_OBJECT_ELEMENT = c_OBJECT_ELEMENT;
            d_OBJECT_ELEMENT.C_ELEMENT = c_ELEMENT;
            d_OBJECT_ELEMENT.C_OBJECT = c_OBJECT;
            return d_OBJECT_ELEMENT;
        }
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int C_OBJECT_ELEMENT {
            get {
                return _C_OBJECT_ELEMENT;
            }
            set {
                if (_C_OBJECT_ELEMENT != value) {
                    OnC_OBJECT_ELEMENTChanging(value);
                    ReportPropertyChanging("C_OBJECT_ELEMENT");
                    _C_OBJECT_ELEMENT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_OBJECT_ELEMENT");
                    OnC_OBJECT_ELEMENTChanged();
                }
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
        public int C_ELEMENT {
            get {
                return _C_ELEMENT;
            }
            set {
                OnC_ELEMENTChanging(value);
                ReportPropertyChanging("C_ELEMENT");
                _C_ELEMENT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_ELEMENT");
                OnC_ELEMENTChanged();
            }
        }
        private int _C_ELEMENT;
        partial void OnC_ELEMENTChanging(int value);
        partial void OnC_ELEMENTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int C_OBJECT {
            get {
                return _C_OBJECT;
            }
            set {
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> BEGKM {
            get {
                return _BEGKM;
            }
            set {
                OnBEGKMChanging(value);
                ReportPropertyChanging("BEGKM");
                _BEGKM = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BEGKM");
                OnBEGKMChanged();
            }
        }
        private global::System.Nullable<double> _BEGKM;
        partial void OnBEGKMChanging(global::System.Nullable<double> value);
        partial void OnBEGKMChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> ENDKM {
            get {
                return _ENDKM;
            }
            set {
                OnENDKMChanging(value);
                ReportPropertyChanging("ENDKM");
                _ENDKM = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ENDKM");
                OnENDKMChanged();
            }
        }
        private global::System.Nullable<double> _ENDKM;
        partial void OnENDKMChanging(global::System.Nullable<double> value);
        partial void OnENDKMChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BEGKM_STOLB {
            get {
                return _BEGKM_STOLB;
            }
            set {
                OnBEGKM_STOLBChanging(value);
                ReportPropertyChanging("BEGKM_STOLB");
                _BEGKM_STOLB = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BEGKM_STOLB");
                OnBEGKM_STOLBChanged();
            }
        }
        private string _BEGKM_STOLB;
        partial void OnBEGKM_STOLBChanging(string value);
        partial void OnBEGKM_STOLBChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ENDKM_STOLB {
            get {
                return _ENDKM_STOLB;
            }
            set {
                OnENDKM_STOLBChanging(value);
                ReportPropertyChanging("ENDKM_STOLB");
                _ENDKM_STOLB = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ENDKM_STOLB");
                OnENDKM_STOLBChanged();
            }
        }
        private string _ENDKM_STOLB;
        partial void OnENDKM_STOLBChanging(string value);
        partial void OnENDKM_STOLBChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> COUNT {
            get {
                return _COUNT;
            }
            set {
                OnCOUNTChanging(value);
                ReportPropertyChanging("COUNT");
                _COUNT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COUNT");
                OnCOUNTChanged();
            }
        }
        private global::System.Nullable<double> _COUNT;
        partial void OnCOUNTChanging(global::System.Nullable<double> value);
        partial void OnCOUNTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> LENGTH {
            get {
                return _LENGTH;
            }
            set {
                OnLENGTHChanging(value);
                ReportPropertyChanging("LENGTH");
                _LENGTH = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LENGTH");
                OnLENGTHChanged();
            }
        }
        private global::System.Nullable<double> _LENGTH;
        partial void OnLENGTHChanging(global::System.Nullable<double> value);
        partial void OnLENGTHChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LOCATION {
            get {
                return _LOCATION;
            }
            set {
                OnLOCATIONChanging(value);
                ReportPropertyChanging("LOCATION");
                _LOCATION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LOCATION");
                OnLOCATIONChanged();
            }
        }
        private string _LOCATION;
        partial void OnLOCATIONChanging(string value);
        partial void OnLOCATIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NOTES {
            get {
                return _NOTES;
            }
            set {
                OnNOTESChanging(value);
                ReportPropertyChanging("NOTES");
                _NOTES = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NOTES");
                OnNOTESChanged();
            }
        }
        private string _NOTES;
        partial void OnNOTESChanging(string value);
        partial void OnNOTESChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> WIDTH {
            get {
                return _WIDTH;
            }
            set {
                OnWIDTHChanging(value);
                ReportPropertyChanging("WIDTH");
                _WIDTH = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WIDTH");
                OnWIDTHChanged();
            }
        }
        private global::System.Nullable<double> _WIDTH;
        partial void OnWIDTHChanging(global::System.Nullable<double> value);
        partial void OnWIDTHChanged();

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_ELEMENT_S_ELEMENT", "S_ELEMENT")]
        public S_ELEMENT S_ELEMENT {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_ELEMENT>("ArmModel.FK_D_OBJECT_ELEMENT_S_ELEMENT", "S_ELEMENT").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_ELEMENT>("ArmModel.FK_D_OBJECT_ELEMENT_S_ELEMENT", "S_ELEMENT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<S_ELEMENT> S_ELEMENTReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_ELEMENT>("ArmModel.FK_D_OBJECT_ELEMENT_S_ELEMENT", "S_ELEMENT");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_ELEMENT>("ArmModel.FK_D_OBJECT_ELEMENT_S_ELEMENT", "S_ELEMENT", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SMETA_D_OBJECT_ELEMENT", "TEMP_SMETA")]
        public global::System.Data.Objects.DataClasses.EntityCollection<TEMP_SMETA> TEMP_SMETA {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_D_OBJECT_ELEMENT", "TEMP_SMETA");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_D_OBJECT_ELEMENT", "TEMP_SMETA", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OVERWORK_D_OBJECT_ELEMENT", "D_OVERWORK")]
        public global::System.Data.Objects.DataClasses.EntityCollection<D_OVERWORK> D_OVERWORK {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_OVERWORK>("ArmModel.FK_D_OVERWORK_D_OBJECT_ELEMENT", "D_OVERWORK");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_OVERWORK>("ArmModel.FK_D_OVERWORK_D_OBJECT_ELEMENT", "D_OVERWORK", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_DOP_CONTRACT_CHANGE_D_OBJECT_ELEMENT", "D_DOP_CONTRACT_CHANGE")]
        public global::System.Data.Objects.DataClasses.EntityCollection<D_DOP_CONTRACT_CHANGE> D_DOP_CONTRACT_CHANGE {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_DOP_CONTRACT_CHANGE>("ArmModel.FK_D_DOP_CONTRACT_CHANGE_D_OBJECT_ELEMENT", "D_DOP_CONTRACT_CHANGE");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_DOP_CONTRACT_CHANGE>("ArmModel.FK_D_DOP_CONTRACT_CHANGE_D_OBJECT_ELEMENT", "D_DOP_CONTRACT_CHANGE", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_ACT_SANCTION_DETAIL_D_OBJECT_ELEMENT", "D_ACT_SANCTION_DETAIL")]
        public global::System.Data.Objects.DataClasses.EntityCollection<D_ACT_SANCTION_DETAIL> D_ACT_SANCTION_DETAIL {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_ACT_SANCTION_DETAIL>("ArmModel.FK_D_ACT_SANCTION_DETAIL_D_OBJECT_ELEMENT", "D_ACT_SANCTION_DETAIL");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_ACT_SANCTION_DETAIL>("ArmModel.FK_D_ACT_SANCTION_DETAIL_D_OBJECT_ELEMENT", "D_ACT_SANCTION_DETAIL", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_ELEMENT_D_OBJECT", "D_OBJECT")]
        public D_OBJECT D_OBJECT {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_OBJECT>("ArmModel.FK_D_OBJECT_ELEMENT_D_OBJECT", "D_OBJECT").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_OBJECT>("ArmModel.FK_D_OBJECT_ELEMENT_D_OBJECT", "D_OBJECT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<D_OBJECT> D_OBJECTReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_OBJECT>("ArmModel.FK_D_OBJECT_ELEMENT_D_OBJECT", "D_OBJECT");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_OBJECT>("ArmModel.FK_D_OBJECT_ELEMENT_D_OBJECT", "D_OBJECT", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_JOURNAL_D_OBJECT_ELEMENT", "D_JOURNAL")]
        public global::System.Data.Objects.DataClasses.EntityCollection<D_JOURNAL> D_JOURNAL {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_JOURNAL>("ArmModel.FK_D_JOURNAL_D_OBJECT_ELEMENT", "D_JOURNAL");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_JOURNAL>("ArmModel.FK_D_JOURNAL_D_OBJECT_ELEMENT", "D_JOURNAL", value);
                }
            }
        }

        #endregion

    }
}
