namespace ArmSADIS.DataModels
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_CONTRACT")]
    [System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class D_CONTRACT : global::System.Data.Objects.DataClasses.EntityObject
    {
        public static D_CONTRACT CreateD_CONTRACT(global::System.Int32 c_CONTRACT, global::System.Int32 c_GENERAL_CONTRACT, global::System.Int32 c_CONTRACTOR, global::System.Int32 c_TYPE_BLOCK, global::System.Guid uNIQUE_VALUE)
        {
            D_CONTRACT d_CONTRACT = new D_CONTRACT();
            d_CONTRACT.C_CONTRACT = c_CONTRACT;
            d_CONTRACT.C_GENERAL_CONTRACT = c_GENERAL_CONTRACT;
            d_CONTRACT.C_CONTRACTOR = c_CONTRACTOR;
            d_CONTRACT.C_TYPE_BLOCK = c_TYPE_BLOCK;
            d_CONTRACT.UNIQUE_VALUE = uNIQUE_VALUE;
            return d_CONTRACT;
        }

        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 C_CONTRACT
        {
            get
            {
                return _C_CONTRACT;
            }
            set
            {
                if (_C_CONTRACT != value)
                {
                    OnC_CONTRACTChanging(value);
                    ReportPropertyChanging("C_CONTRACT");
                    _C_CONTRACT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_CONTRACT");
                    OnC_CONTRACTChanged();
                }
            }
        }
        private global::System.Int32 _C_CONTRACT;
        partial void OnC_CONTRACTChanging(global::System.Int32 value);
        partial void OnC_CONTRACTChanged();

        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 C_GENERAL_CONTRACT
        {
            get
            {
                return _C_GENERAL_CONTRACT;
            }
            set
            {
                OnC_GENERAL_CONTRACTChanging(value);
                ReportPropertyChanging("C_GENERAL_CONTRACT");
                _C_GENERAL_CONTRACT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_GENERAL_CONTRACT");
                OnC_GENERAL_CONTRACTChanged();
            }
        }
        private global::System.Int32 _C_GENERAL_CONTRACT;
        partial void OnC_GENERAL_CONTRACTChanging(global::System.Int32 value);
        partial void OnC_GENERAL_CONTRACTChanged();

        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 C_CONTRACTOR
        {
            get
            {
                return _C_CONTRACTOR;
            }
            set
            {
                OnC_CONTRACTORChanging(value);
                ReportPropertyChanging("C_CONTRACTOR");
                _C_CONTRACTOR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_CONTRACTOR");
                OnC_CONTRACTORChanged();
            }
        }
        private global::System.Int32 _C_CONTRACTOR;
        partial void OnC_CONTRACTORChanging(global::System.Int32 value);
        partial void OnC_CONTRACTORChanged();

        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 C_TYPE_BLOCK
        {
            get
            {
                return _C_TYPE_BLOCK;
            }
            set
            {
                OnC_TYPE_BLOCKChanging(value);
                ReportPropertyChanging("C_TYPE_BLOCK");
                _C_TYPE_BLOCK = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_TYPE_BLOCK");
                OnC_TYPE_BLOCKChanged();
            }
        }
        private global::System.Int32 _C_TYPE_BLOCK;
        partial void OnC_TYPE_BLOCKChanging(global::System.Int32 value);
        partial void OnC_TYPE_BLOCKChanged();

        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String N_CONTRACT
        {
            get
            {
                return _N_CONTRACT;
            }
            set
            {
                OnN_CONTRACTChanging(value);
                ReportPropertyChanging("N_CONTRACT");
                _N_CONTRACT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("N_CONTRACT");
                OnN_CONTRACTChanged();
            }
        }
        private global::System.String _N_CONTRACT;
        partial void OnN_CONTRACTChanging(global::System.String value);
        partial void OnN_CONTRACTChanged();

        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String N_BLOCK
        {
            get
            {
                return _N_BLOCK;
            }
            set
            {
                OnN_BLOCKChanging(value);
                ReportPropertyChanging("N_BLOCK");
                _N_BLOCK = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("N_BLOCK");
                OnN_BLOCKChanged();
            }
        }
        private global::System.String _N_BLOCK;
        partial void OnN_BLOCKChanging(global::System.String value);
        partial void OnN_BLOCKChanged();

        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> DEFLATOR
        {
            get
            {
                return _DEFLATOR;
            }
            set
            {
                OnDEFLATORChanging(value);
                ReportPropertyChanging("DEFLATOR");
                _DEFLATOR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DEFLATOR");
                OnDEFLATORChanged();
            }
        }
        private global::System.Nullable<global::System.Double> _DEFLATOR;
        partial void OnDEFLATORChanging(global::System.Nullable<global::System.Double> value);
        partial void OnDEFLATORChanged();

        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid UNIQUE_VALUE
        {
            get
            {
                return _UNIQUE_VALUE;
            }
            set
            {
                OnUNIQUE_VALUEChanging(value);
                ReportPropertyChanging("UNIQUE_VALUE");
                _UNIQUE_VALUE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UNIQUE_VALUE");
                OnUNIQUE_VALUEChanged();
            }
        }
        private global::System.Guid _UNIQUE_VALUE;
        partial void OnUNIQUE_VALUEChanging(global::System.Guid value);
        partial void OnUNIQUE_VALUEChanged();

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_CONTRACT_D_CONTRACTOR", "D_CONTRACTOR")]
        public ArmSADIS.DataModels.D_CONTRACTOR D_CONTRACTOR
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_CONTRACTOR>("ArmModel.FK_D_CONTRACT_D_CONTRACTOR", "D_CONTRACTOR").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_CONTRACTOR>("ArmModel.FK_D_CONTRACT_D_CONTRACTOR", "D_CONTRACTOR").Value = value;
            }
        }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ArmSADIS.DataModels.D_CONTRACTOR> D_CONTRACTORReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_CONTRACTOR>("ArmModel.FK_D_CONTRACT_D_CONTRACTOR", "D_CONTRACTOR");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ArmSADIS.DataModels.D_CONTRACTOR>("ArmModel.FK_D_CONTRACT_D_CONTRACTOR", "D_CONTRACTOR", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_CONTRACT_D_CONTRACT", "D_OBJECT_CONTRACT")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ArmSADIS.DataModels.D_OBJECT_CONTRACT> D_OBJECT_CONTRACT
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ArmSADIS.DataModels.D_OBJECT_CONTRACT>("ArmModel.FK_D_OBJECT_CONTRACT_D_CONTRACT", "D_OBJECT_CONTRACT");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ArmSADIS.DataModels.D_OBJECT_CONTRACT>("ArmModel.FK_D_OBJECT_CONTRACT_D_CONTRACT", "D_OBJECT_CONTRACT", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_ACT_S_CONTRACT", "D_ACT")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ArmSADIS.DataModels.D_ACT> D_ACT
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ArmSADIS.DataModels.D_ACT>("ArmModel.FK_D_ACT_S_CONTRACT", "D_ACT");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ArmSADIS.DataModels.D_ACT>("ArmModel.FK_D_ACT_S_CONTRACT", "D_ACT", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SMETA_BOTH_D_CONTRACT", "TEMP_SMETA")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ArmSADIS.DataModels.TEMP_SMETA> TEMP_SMETA
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ArmSADIS.DataModels.TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_BOTH_D_CONTRACT", "TEMP_SMETA");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ArmSADIS.DataModels.TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_BOTH_D_CONTRACT", "TEMP_SMETA", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_CONTRACT_D_GENERAL_CONTRACT", "D_GENERAL_CONTRACT")]
        public ArmSADIS.DataModels.D_GENERAL_CONTRACT D_GENERAL_CONTRACT
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_GENERAL_CONTRACT>("ArmModel.FK_D_CONTRACT_D_GENERAL_CONTRACT", "D_GENERAL_CONTRACT").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_GENERAL_CONTRACT>("ArmModel.FK_D_CONTRACT_D_GENERAL_CONTRACT", "D_GENERAL_CONTRACT").Value = value;
            }
        }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ArmSADIS.DataModels.D_GENERAL_CONTRACT> D_GENERAL_CONTRACTReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_GENERAL_CONTRACT>("ArmModel.FK_D_CONTRACT_D_GENERAL_CONTRACT", "D_GENERAL_CONTRACT");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ArmSADIS.DataModels.D_GENERAL_CONTRACT>("ArmModel.FK_D_CONTRACT_D_GENERAL_CONTRACT", "D_GENERAL_CONTRACT", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SELECTED_OBJECTS_D_CONTRACT", "TEMP_SELECTED_OBJECTS")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ArmSADIS.DataModels.TEMP_SELECTED_OBJECTS> TEMP_SELECTED_OBJECTS
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ArmSADIS.DataModels.TEMP_SELECTED_OBJECTS>("ArmModel.FK_TEMP_SELECTED_OBJECTS_D_CONTRACT", "TEMP_SELECTED_OBJECTS");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ArmSADIS.DataModels.TEMP_SELECTED_OBJECTS>("ArmModel.FK_TEMP_SELECTED_OBJECTS_D_CONTRACT", "TEMP_SELECTED_OBJECTS", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_DOP_CONTRACT_D_CONTRACT", "D_DOP_CONTRACT")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ArmSADIS.DataModels.D_DOP_CONTRACT> D_DOP_CONTRACT
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ArmSADIS.DataModels.D_DOP_CONTRACT>("ArmModel.FK_D_DOP_CONTRACT_D_CONTRACT", "D_DOP_CONTRACT");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ArmSADIS.DataModels.D_DOP_CONTRACT>("ArmModel.FK_D_DOP_CONTRACT_D_CONTRACT", "D_DOP_CONTRACT", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_DEFLATOR_D_CONTRACT", "D_DEFLATOR")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ArmSADIS.DataModels.D_DEFLATOR> D_DEFLATOR
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ArmSADIS.DataModels.D_DEFLATOR>("ArmModel.FK_D_DEFLATOR_D_CONTRACT", "D_DEFLATOR");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ArmSADIS.DataModels.D_DEFLATOR>("ArmModel.FK_D_DEFLATOR_D_CONTRACT", "D_DEFLATOR", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_VIRTUAL_OBJECT_CONTRACT_D_CONTRACT", "D_VIRTUAL_OBJECT_CONTRACT")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ArmSADIS.DataModels.D_VIRTUAL_OBJECT_CONTRACT> D_VIRTUAL_OBJECT_CONTRACT
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ArmSADIS.DataModels.D_VIRTUAL_OBJECT_CONTRACT>("ArmModel.FK_D_VIRTUAL_OBJECT_CONTRACT_D_CONTRACT", "D_VIRTUAL_OBJECT_CONTRACT");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ArmSADIS.DataModels.D_VIRTUAL_OBJECT_CONTRACT>("ArmModel.FK_D_VIRTUAL_OBJECT_CONTRACT_D_CONTRACT", "D_VIRTUAL_OBJECT_CONTRACT", value);
                }
            }
        }
    }

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_CONTRACTOR")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class D_CONTRACTOR : global::System.Data.Objects.DataClasses.EntityObject
    {
        public static D_CONTRACTOR CreateD_CONTRACTOR(global::System.Int32 c_CONTRACTOR, global::System.String n_CONTRACTOR, global::System.Guid uNIQUE_VALUE, global::System.Int32 gENERATED_USER_ID)
        {
            D_CONTRACTOR d_CONTRACTOR = new D_CONTRACTOR();
            d_CONTRACTOR.C_CONTRACTOR = c_CONTRACTOR;
            d_CONTRACTOR.N_CONTRACTOR = n_CONTRACTOR;
            d_CONTRACTOR.UNIQUE_VALUE = uNIQUE_VALUE;
            d_CONTRACTOR.GENERATED_USER_ID = gENERATED_USER_ID;
            return d_CONTRACTOR;
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 C_CONTRACTOR
        {
            get
            {
                return _C_CONTRACTOR;
            }
            set
            {
                if (_C_CONTRACTOR != value)
                {
                    OnC_CONTRACTORChanging(value);
                    ReportPropertyChanging("C_CONTRACTOR");
                    _C_CONTRACTOR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_CONTRACTOR");
                    OnC_CONTRACTORChanged();
                }
            }
        }
        private global::System.Int32 _C_CONTRACTOR;
        partial void OnC_CONTRACTORChanging(global::System.Int32 value);
        partial void OnC_CONTRACTORChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String N_CONTRACTOR
        {
            get
            {
                return _N_CONTRACTOR;
            }
            set
            {
                OnN_CONTRACTORChanging(value);
                ReportPropertyChanging("N_CONTRACTOR");
                _N_CONTRACTOR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_CONTRACTOR");
                OnN_CONTRACTORChanged();
            }
        }
        private global::System.String _N_CONTRACTOR;
        partial void OnN_CONTRACTORChanging(global::System.String value);
        partial void OnN_CONTRACTORChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Double> COEF
        {
            get
            {
                return _COEF;
            }
            set
            {
                OnCOEFChanging(value);
                ReportPropertyChanging("COEF");
                _COEF = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COEF");
                OnCOEFChanged();
            }
        }
        private global::System.Nullable<global::System.Double> _COEF;
        partial void OnCOEFChanging(global::System.Nullable<global::System.Double> value);
        partial void OnCOEFChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Double> NDS
        {
            get
            {
                return _NDS;
            }
            set
            {
                OnNDSChanging(value);
                ReportPropertyChanging("NDS");
                _NDS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NDS");
                OnNDSChanged();
            }
        }
        private global::System.Nullable<global::System.Double> _NDS;
        partial void OnNDSChanging(global::System.Nullable<global::System.Double> value);
        partial void OnNDSChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String SURNAME
        {
            get
            {
                return _SURNAME;
            }
            set
            {
                OnSURNAMEChanging(value);
                ReportPropertyChanging("SURNAME");
                _SURNAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SURNAME");
                OnSURNAMEChanged();
            }
        }
        private global::System.String _SURNAME;
        partial void OnSURNAMEChanging(global::System.String value);
        partial void OnSURNAMEChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                OnNAMEChanging(value);
                ReportPropertyChanging("NAME");
                _NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME");
                OnNAMEChanged();
            }
        }
        private global::System.String _NAME;
        partial void OnNAMEChanging(global::System.String value);
        partial void OnNAMEChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String PATRONYMIC
        {
            get
            {
                return _PATRONYMIC;
            }
            set
            {
                OnPATRONYMICChanging(value);
                ReportPropertyChanging("PATRONYMIC");
                _PATRONYMIC = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PATRONYMIC");
                OnPATRONYMICChanged();
            }
        }
        private global::System.String _PATRONYMIC;
        partial void OnPATRONYMICChanging(global::System.String value);
        partial void OnPATRONYMICChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String PHONE
        {
            get
            {
                return _PHONE;
            }
            set
            {
                OnPHONEChanging(value);
                ReportPropertyChanging("PHONE");
                _PHONE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PHONE");
                OnPHONEChanged();
            }
        }
        private global::System.String _PHONE;
        partial void OnPHONEChanging(global::System.String value);
        partial void OnPHONEChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String DEPARTMENT
        {
            get
            {
                return _DEPARTMENT;
            }
            set
            {
                OnDEPARTMENTChanging(value);
                ReportPropertyChanging("DEPARTMENT");
                _DEPARTMENT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DEPARTMENT");
                OnDEPARTMENTChanged();
            }
        }
        private global::System.String _DEPARTMENT;
        partial void OnDEPARTMENTChanging(global::System.String value);
        partial void OnDEPARTMENTChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String POST
        {
            get
            {
                return _POST;
            }
            set
            {
                OnPOSTChanging(value);
                ReportPropertyChanging("POST");
                _POST = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("POST");
                OnPOSTChanged();
            }
        }
        private global::System.String _POST;
        partial void OnPOSTChanging(global::System.String value);
        partial void OnPOSTChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid UNIQUE_VALUE
        {
            get
            {
                return _UNIQUE_VALUE;
            }
            set
            {
                OnUNIQUE_VALUEChanging(value);
                ReportPropertyChanging("UNIQUE_VALUE");
                _UNIQUE_VALUE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UNIQUE_VALUE");
                OnUNIQUE_VALUEChanged();
            }
        }
        private global::System.Guid _UNIQUE_VALUE;
        partial void OnUNIQUE_VALUEChanging(global::System.Guid value);
        partial void OnUNIQUE_VALUEChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> AIC_CONTRACTOR
        {
            get
            {
                return _AIC_CONTRACTOR;
            }
            set
            {
                OnAIC_CONTRACTORChanging(value);
                ReportPropertyChanging("AIC_CONTRACTOR");
                _AIC_CONTRACTOR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AIC_CONTRACTOR");
                OnAIC_CONTRACTORChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _AIC_CONTRACTOR;
        partial void OnAIC_CONTRACTORChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnAIC_CONTRACTORChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 GENERATED_USER_ID
        {
            get
            {
                return _GENERATED_USER_ID;
            }
            set
            {
                OnGENERATED_USER_IDChanging(value);
                ReportPropertyChanging("GENERATED_USER_ID");
                _GENERATED_USER_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GENERATED_USER_ID");
                OnGENERATED_USER_IDChanged();
            }
        }
        private global::System.Int32 _GENERATED_USER_ID;
        partial void OnGENERATED_USER_IDChanging(global::System.Int32 value);
        partial void OnGENERATED_USER_IDChanged();

        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TABLES_USERS_D_CONTRACTOR", "TABLES_USERS")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ArmSADIS.DataModels.TABLES_USERS> TABLES_USERS
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ArmSADIS.DataModels.TABLES_USERS>("ArmModel.FK_TABLES_USERS_D_CONTRACTOR", "TABLES_USERS");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ArmSADIS.DataModels.TABLES_USERS>("ArmModel.FK_TABLES_USERS_D_CONTRACTOR", "TABLES_USERS", value);
                }
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_CONTRACT_D_CONTRACTOR", "D_CONTRACT")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ArmSADIS.DataModels.D_CONTRACT> D_CONTRACT
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ArmSADIS.DataModels.D_CONTRACT>("ArmModel.FK_D_CONTRACT_D_CONTRACTOR", "D_CONTRACT");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ArmSADIS.DataModels.D_CONTRACT>("ArmModel.FK_D_CONTRACT_D_CONTRACTOR", "D_CONTRACT", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_MAKER_D_CONTRACTOR", "D_MAKER")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ArmSADIS.DataModels.D_MAKER> D_MAKER
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ArmSADIS.DataModels.D_MAKER>("ArmModel.FK_D_MAKER_D_CONTRACTOR", "D_MAKER");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ArmSADIS.DataModels.D_MAKER>("ArmModel.FK_D_MAKER_D_CONTRACTOR", "D_MAKER", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_GENERAL_CONTRACTOR_D_CONTRACTOR", "D_GENERAL_CONTRACTOR")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ArmSADIS.DataModels.D_GENERAL_CONTRACTOR> D_GENERAL_CONTRACTOR
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ArmSADIS.DataModels.D_GENERAL_CONTRACTOR>("ArmModel.FK_D_GENERAL_CONTRACTOR_D_CONTRACTOR", "D_GENERAL_CONTRACTOR");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ArmSADIS.DataModels.D_GENERAL_CONTRACTOR>("ArmModel.FK_D_GENERAL_CONTRACTOR_D_CONTRACTOR", "D_GENERAL_CONTRACTOR", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_DOP_CONTRACT_ADD_D_CONTRACTOR", "D_DOP_CONTRACT_ADD")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ArmSADIS.DataModels.D_DOP_CONTRACT_ADD> D_DOP_CONTRACT_ADD
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ArmSADIS.DataModels.D_DOP_CONTRACT_ADD>("ArmModel.FK_D_DOP_CONTRACT_ADD_D_CONTRACTOR", "D_DOP_CONTRACT_ADD");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ArmSADIS.DataModels.D_DOP_CONTRACT_ADD>("ArmModel.FK_D_DOP_CONTRACT_ADD_D_CONTRACTOR", "D_DOP_CONTRACT_ADD", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_DOP_CONTRACT_DEL_D_CONTRACTOR", "D_DOP_CONTRACT_DEL")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ArmSADIS.DataModels.D_DOP_CONTRACT_DEL> D_DOP_CONTRACT_DEL
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ArmSADIS.DataModels.D_DOP_CONTRACT_DEL>("ArmModel.FK_D_DOP_CONTRACT_DEL_D_CONTRACTOR", "D_DOP_CONTRACT_DEL");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ArmSADIS.DataModels.D_DOP_CONTRACT_DEL>("ArmModel.FK_D_DOP_CONTRACT_DEL_D_CONTRACTOR", "D_DOP_CONTRACT_DEL", value);
                }
            }
        }
    }
}
