namespace ArmSADIS.DataModels {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_MONTH")]
    public partial class D_MONTH : EntityObject {
        /// <summary>
        /// Create a new D_MONTH object.
        /// </summary>
        /// <param name="c_MONTH">Initial value of the C_MONTH property.</param>
        /// <param name="n_MONTH">Initial value of the N_MONTH property.</param>
        /// <param name="yEAR">Initial value of the YEAR property.</param>
        /// <param name="mONTH_NUM">Initial value of the MONTH_NUM property.</param>
        public static D_MONTH CreateD_MONTH(int c_MONTH, string n_MONTH, int yEAR, int mONTH_NUM) {
            D_MONTH d_MONTH = new D_MONTH();
            d_MONTH.C_MONTH = c_MONTH;
            d_MONTH.N_MONTH = n_MONTH;
            d_MONTH.YEAR = yEAR;
            d_MONTH.MONTH_NUM = mONTH_NUM;
            return d_MONTH;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int C_MONTH {
            get {
                return _C_MONTH;
            }
            set {
                if ((_C_MONTH != value)) {
                    this.OnC_MONTHChanging(value);
                    this.ReportPropertyChanging("C_MONTH");
                    _C_MONTH = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("C_MONTH");
                    this.OnC_MONTHChanged();
                }
            }
        }
        private int _C_MONTH;
        partial void OnC_MONTHChanging(int value);
        partial void OnC_MONTHChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string N_MONTH {
            get {
                return _N_MONTH;
            }
            set {
                this.OnN_MONTHChanging(value);
                this.ReportPropertyChanging("N_MONTH");
                _N_MONTH = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("N_MONTH");
                this.OnN_MONTHChanged();
            }
        }
        private string _N_MONTH;
        partial void OnN_MONTHChanging(string value);
        partial void OnN_MONTHChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int YEAR {
            get {
                return _YEAR;
            }
            set {
                this.OnYEARChanging(value);
                this.ReportPropertyChanging("YEAR");
                _YEAR = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("YEAR");
                this.OnYEARChanged();
            }
        }
        private int _YEAR;
        partial void OnYEARChanging(int value);
        partial void OnYEARChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int MONTH_NUM {
            get {
                return _MONTH_NUM;
            }
            set {
                this.OnMONTH_NUMChanging(value);
                this.ReportPropertyChanging("MONTH_NUM");
                _MONTH_NUM = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MONTH_NUM");
                this.OnMONTH_NUMChanged();
            }
        }
        private int _MONTH_NUM;
        partial void OnMONTH_NUMChanging(int value);
        partial void OnMONTH_NUMChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_CICLIC_DETAIL_D_MONTH", "S_CICLIC_DETAIL")]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<S_CICLIC_DETAIL> S_CICLIC_DETAIL {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<S_CICLIC_DETAIL>("ArmModel.FK_D_CICLIC_DETAIL_D_MONTH", "S_CICLIC_DETAIL");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<S_CICLIC_DETAIL>("ArmModel.FK_D_CICLIC_DETAIL_D_MONTH", "S_CICLIC_DETAIL", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_CONTRACT_D_MONTH_BEG", "D_OBJECT_CONTRACT")]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<D_OBJECT_CONTRACT> D_OBJECT_CONTRACT {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<D_OBJECT_CONTRACT>("ArmModel.FK_D_OBJECT_CONTRACT_D_MONTH_BEG", "D_OBJECT_CONTRACT");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<D_OBJECT_CONTRACT>("ArmModel.FK_D_OBJECT_CONTRACT_D_MONTH_BEG", "D_OBJECT_CONTRACT", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_CONTRACT_D_MONTH_END", "D_OBJECT_CONTRACT")]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<D_OBJECT_CONTRACT> D_OBJECT_CONTRACT1 {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<D_OBJECT_CONTRACT>("ArmModel.FK_D_OBJECT_CONTRACT_D_MONTH_END", "D_OBJECT_CONTRACT");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<D_OBJECT_CONTRACT>("ArmModel.FK_D_OBJECT_CONTRACT_D_MONTH_END", "D_OBJECT_CONTRACT", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_ACT_D_MONTH", "D_ACT")]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<D_ACT> D_ACT {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<D_ACT>("ArmModel.FK_D_ACT_D_MONTH", "D_ACT");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<D_ACT>("ArmModel.FK_D_ACT_D_MONTH", "D_ACT", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SMETA_BOTH_D_MONTH_BEGIN", "TEMP_SMETA")]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<TEMP_SMETA> TEMP_SMETA {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_BOTH_D_MONTH_BEGIN", "TEMP_SMETA");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_BOTH_D_MONTH_BEGIN", "TEMP_SMETA", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SMETA_D_MONTH_END", "TEMP_SMETA")]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<TEMP_SMETA> TEMP_SMETA1 {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_D_MONTH_END", "TEMP_SMETA");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_D_MONTH_END", "TEMP_SMETA", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_GENERAL_CONTRACT_D_MONTH_BEGIN", "D_GENERAL_CONTRACT")]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<D_GENERAL_CONTRACT> D_GENERAL_CONTRACT {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<D_GENERAL_CONTRACT>("ArmModel.FK_D_GENERAL_CONTRACT_D_MONTH_BEGIN", "D_GENERAL_CONTRACT");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<D_GENERAL_CONTRACT>("ArmModel.FK_D_GENERAL_CONTRACT_D_MONTH_BEGIN", "D_GENERAL_CONTRACT", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_GENERAL_CONTRACT_D_MONTH_END", "D_GENERAL_CONTRACT")]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<D_GENERAL_CONTRACT> D_GENERAL_CONTRACT1 {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<D_GENERAL_CONTRACT>("ArmModel.FK_D_GENERAL_CONTRACT_D_MONTH_END", "D_GENERAL_CONTRACT");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<D_GENERAL_CONTRACT>("ArmModel.FK_D_GENERAL_CONTRACT_D_MONTH_END", "D_GENERAL_CONTRACT", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SELECTED_OBJECTS_D_MONTH_BEGIN", "TEMP_SELECTED_OBJECTS")]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<TEMP_SELECTED_OBJECTS> TEMP_SELECTED_OBJECTS {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<TEMP_SELECTED_OBJECTS>("ArmModel.FK_TEMP_SELECTED_OBJECTS_D_MONTH_BEGIN", "TEMP_SELECTED_OBJECTS");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<TEMP_SELECTED_OBJECTS>("ArmModel.FK_TEMP_SELECTED_OBJECTS_D_MONTH_BEGIN", "TEMP_SELECTED_OBJECTS", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SELECTED_OBJECTS_D_MONTH_END", "TEMP_SELECTED_OBJECTS")]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<TEMP_SELECTED_OBJECTS> TEMP_SELECTED_OBJECTS1 {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<TEMP_SELECTED_OBJECTS>("ArmModel.FK_TEMP_SELECTED_OBJECTS_D_MONTH_END", "TEMP_SELECTED_OBJECTS");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<TEMP_SELECTED_OBJECTS>("ArmModel.FK_TEMP_SELECTED_OBJECTS_D_MONTH_END", "TEMP_SELECTED_OBJECTS", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_DOP_CONTRACT_D_MONTH", "D_DOP_CONTRACT")]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<D_DOP_CONTRACT> D_DOP_CONTRACT {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<D_DOP_CONTRACT>("ArmModel.FK_D_DOP_CONTRACT_D_MONTH", "D_DOP_CONTRACT");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<D_DOP_CONTRACT>("ArmModel.FK_D_DOP_CONTRACT_D_MONTH", "D_DOP_CONTRACT", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_DOP_CONTRACT_D_MONTH1", "D_DOP_CONTRACT")]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<D_DOP_CONTRACT> D_DOP_CONTRACT1 {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<D_DOP_CONTRACT>("ArmModel.FK_D_DOP_CONTRACT_D_MONTH1", "D_DOP_CONTRACT");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<D_DOP_CONTRACT>("ArmModel.FK_D_DOP_CONTRACT_D_MONTH1", "D_DOP_CONTRACT", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_VIRTUAL_OBJECT_MONTH_D_MONTH", "D_VIRTUAL_OBJECT_MONTH")]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<D_VIRTUAL_OBJECT_MONTH> D_VIRTUAL_OBJECT_MONTH {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<D_VIRTUAL_OBJECT_MONTH>("ArmModel.FK_D_VIRTUAL_OBJECT_MONTH_D_MONTH", "D_VIRTUAL_OBJECT_MONTH");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<D_VIRTUAL_OBJECT_MONTH>("ArmModel.FK_D_VIRTUAL_OBJECT_MONTH_D_MONTH", "D_VIRTUAL_OBJECT_MONTH", value);
                }
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_NAKRUTKI")]
    public partial class D_NAKRUTKI : EntityObject {
        /// <summary>
        /// Create a new D_NAKRUTKI object.
        /// </summary>
        /// <param name="c_NAKRUTKI">Initial value of the C_NAKRUTKI property.</param>
        /// <param name="n_NAKRUTKI">Initial value of the N_NAKRUTKI property.</param>
        /// <param name="pERCENT_VALUE">Initial value of the PERCENT_VALUE property.</param>
        /// <param name="sORT">Initial value of the SORT property.</param>
        public static D_NAKRUTKI CreateD_NAKRUTKI(int c_NAKRUTKI, string n_NAKRUTKI, double pERCENT_VALUE, int sORT) {
            D_NAKRUTKI d_NAKRUTKI = new D_NAKRUTKI();
            d_NAKRUTKI.C_NAKRUTKI = c_NAKRUTKI;
            d_NAKRUTKI.N_NAKRUTKI = n_NAKRUTKI;
            d_NAKRUTKI.PERCENT_VALUE = pERCENT_VALUE;
            d_NAKRUTKI.SORT = sORT;
            return d_NAKRUTKI;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int C_NAKRUTKI {
            get {
                return _C_NAKRUTKI;
            }
            set {
                if ((_C_NAKRUTKI != value)) {
                    this.OnC_NAKRUTKIChanging(value);
                    this.ReportPropertyChanging("C_NAKRUTKI");
                    _C_NAKRUTKI = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("C_NAKRUTKI");
                    this.OnC_NAKRUTKIChanged();
                }
            }
        }
        private int _C_NAKRUTKI;
        partial void OnC_NAKRUTKIChanging(int value);
        partial void OnC_NAKRUTKIChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string N_NAKRUTKI {
            get {
                return _N_NAKRUTKI;
            }
            set {
                this.OnN_NAKRUTKIChanging(value);
                this.ReportPropertyChanging("N_NAKRUTKI");
                _N_NAKRUTKI = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("N_NAKRUTKI");
                this.OnN_NAKRUTKIChanged();
            }
        }
        private string _N_NAKRUTKI;
        partial void OnN_NAKRUTKIChanging(string value);
        partial void OnN_NAKRUTKIChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public double PERCENT_VALUE {
            get {
                return _PERCENT_VALUE;
            }
            set {
                this.OnPERCENT_VALUEChanging(value);
                this.ReportPropertyChanging("PERCENT_VALUE");
                _PERCENT_VALUE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PERCENT_VALUE");
                this.OnPERCENT_VALUEChanged();
            }
        }
        private double _PERCENT_VALUE;
        partial void OnPERCENT_VALUEChanging(double value);
        partial void OnPERCENT_VALUEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int SORT {
            get {
                return _SORT;
            }
            set {
                this.OnSORTChanging(value);
                this.ReportPropertyChanging("SORT");
                _SORT = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SORT");
                this.OnSORTChanged();
            }
        }
        private int _SORT;
        partial void OnSORTChanging(int value);
        partial void OnSORTChanged();
    }
}
