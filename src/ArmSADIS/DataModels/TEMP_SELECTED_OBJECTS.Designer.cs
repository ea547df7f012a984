using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ArmSADIS.DataModels {
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="TEMP_SELECTED_OBJECTS")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TEMP_SELECTED_OBJECTS : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TEMP_SELECTED_OBJECTS object.
        /// </summary>
        /// <param name="c_SELECTED_OBJECTS">Initial value of the C_SELECTED_OBJECTS property.</param>
        /// <param name="c_OBJECT">Initial value of the C_OBJECT property.</param>
        /// <param name="c_TYPE_OBJECT">Initial value of the C_TYPE_OBJECT property.</param>
        /// <param name="c_REGION">Initial value of the C_REGION property.</param>
        /// <param name="c_EXPL_CATEGORY">Initial value of the C_EXPL_CATEGORY property.</param>
        /// <param name="c_CLIMAT_ZONE">Initial value of the C_CLIMAT_ZONE property.</param>
        /// <param name="c_CONTRACT">Initial value of the C_CONTRACT property.</param>
        /// <param name="c_TYPE_CONTRACT">Initial value of the C_TYPE_CONTRACT property.</param>
        /// <param name="c_MONTH_BEGIN">Initial value of the C_MONTH_BEGIN property.</param>
        /// <param name="c_MONTH_END">Initial value of the C_MONTH_END property.</param>
        public static TEMP_SELECTED_OBJECTS CreateTEMP_SELECTED_OBJECTS(global::System.Guid c_SELECTED_OBJECTS, global::System.Int32 c_OBJECT, global::System.Int32 c_TYPE_OBJECT, global::System.Int32 c_REGION, global::System.Int32 c_EXPL_CATEGORY, global::System.Int32 c_CLIMAT_ZONE, global::System.Int32 c_CONTRACT, global::System.Int32 c_TYPE_CONTRACT, global::System.Int32 c_MONTH_BEGIN, global::System.Int32 c_MONTH_END)
        {
            TEMP_SELECTED_OBJECTS tEMP_SELECTED_OBJECTS = new TEMP_SELECTED_OBJECTS();
            tEMP_SELECTED_OBJECTS.C_SELECTED_OBJECTS = c_SELECTED_OBJECTS;
            tEMP_SELECTED_OBJECTS.C_OBJECT = c_OBJECT;
            tEMP_SELECTED_OBJECTS.C_TYPE_OBJECT = c_TYPE_OBJECT;
            tEMP_SELECTED_OBJECTS.C_REGION = c_REGION;
            tEMP_SELECTED_OBJECTS.C_EXPL_CATEGORY = c_EXPL_CATEGORY;
            tEMP_SELECTED_OBJECTS.C_CLIMAT_ZONE = c_CLIMAT_ZONE;
            tEMP_SELECTED_OBJECTS.C_CONTRACT = c_CONTRACT;
            tEMP_SELECTED_OBJECTS.C_TYPE_CONTRACT = c_TYPE_CONTRACT;
            tEMP_SELECTED_OBJECTS.C_MONTH_BEGIN = c_MONTH_BEGIN;
            tEMP_SELECTED_OBJECTS.C_MONTH_END = c_MONTH_END;
            return tEMP_SELECTED_OBJECTS;
        }

        #endregion
        #region Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid C_SELECTED_OBJECTS
        {
            get
            {
                return _C_SELECTED_OBJECTS;
            }
            set
            {
                if (_C_SELECTED_OBJECTS != value)
                {
                    OnC_SELECTED_OBJECTSChanging(value);
                    ReportPropertyChanging("C_SELECTED_OBJECTS");
                    _C_SELECTED_OBJECTS = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_SELECTED_OBJECTS");
                    OnC_SELECTED_OBJECTSChanged();
                }
            }
        }
        private global::System.Guid _C_SELECTED_OBJECTS;
        partial void OnC_SELECTED_OBJECTSChanging(global::System.Guid value);
        partial void OnC_SELECTED_OBJECTSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_OBJECT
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
        private global::System.Int32 _C_OBJECT;
        partial void OnC_OBJECTChanging(global::System.Int32 value);
        partial void OnC_OBJECTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_TYPE_OBJECT
        {
            get
            {
                return _C_TYPE_OBJECT;
            }
            set
            {
                OnC_TYPE_OBJECTChanging(value);
                ReportPropertyChanging("C_TYPE_OBJECT");
                _C_TYPE_OBJECT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_TYPE_OBJECT");
                OnC_TYPE_OBJECTChanged();
            }
        }
        private global::System.Int32 _C_TYPE_OBJECT;
        partial void OnC_TYPE_OBJECTChanging(global::System.Int32 value);
        partial void OnC_TYPE_OBJECTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_REGION
        {
            get
            {
                return _C_REGION;
            }
            set
            {
                OnC_REGIONChanging(value);
                ReportPropertyChanging("C_REGION");
                _C_REGION = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_REGION");
                OnC_REGIONChanged();
            }
        }
        private global::System.Int32 _C_REGION;
        partial void OnC_REGIONChanging(global::System.Int32 value);
        partial void OnC_REGIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_EXPL_CATEGORY
        {
            get
            {
                return _C_EXPL_CATEGORY;
            }
            set
            {
                OnC_EXPL_CATEGORYChanging(value);
                ReportPropertyChanging("C_EXPL_CATEGORY");
                _C_EXPL_CATEGORY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_EXPL_CATEGORY");
                OnC_EXPL_CATEGORYChanged();
            }
        }
        private global::System.Int32 _C_EXPL_CATEGORY;
        partial void OnC_EXPL_CATEGORYChanging(global::System.Int32 value);
        partial void OnC_EXPL_CATEGORYChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_CLIMAT_ZONE
        {
            get
            {
                return _C_CLIMAT_ZONE;
            }
            set
            {
                OnC_CLIMAT_ZONEChanging(value);
                ReportPropertyChanging("C_CLIMAT_ZONE");
                _C_CLIMAT_ZONE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_CLIMAT_ZONE");
                OnC_CLIMAT_ZONEChanged();
            }
        }
        private global::System.Int32 _C_CLIMAT_ZONE;
        partial void OnC_CLIMAT_ZONEChanging(global::System.Int32 value);
        partial void OnC_CLIMAT_ZONEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C_GENERAL_CONTRACT_DOP
        {
            get
            {
                return _C_GENERAL_CONTRACT_DOP;
            }
            set
            {
                OnC_GENERAL_CONTRACT_DOPChanging(value);
                ReportPropertyChanging("C_GENERAL_CONTRACT_DOP");
                _C_GENERAL_CONTRACT_DOP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_GENERAL_CONTRACT_DOP");
                OnC_GENERAL_CONTRACT_DOPChanged();
            }
        }
        private Nullable<global::System.Int32> _C_GENERAL_CONTRACT_DOP;
        partial void OnC_GENERAL_CONTRACT_DOPChanging(Nullable<global::System.Int32> value);
        partial void OnC_GENERAL_CONTRACT_DOPChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_CONTRACT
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
        private global::System.Int32 _C_CONTRACT;
        partial void OnC_CONTRACTChanging(global::System.Int32 value);
        partial void OnC_CONTRACTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_TYPE_CONTRACT
        {
            get
            {
                return _C_TYPE_CONTRACT;
            }
            set
            {
                OnC_TYPE_CONTRACTChanging(value);
                ReportPropertyChanging("C_TYPE_CONTRACT");
                _C_TYPE_CONTRACT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_TYPE_CONTRACT");
                OnC_TYPE_CONTRACTChanged();
            }
        }
        private global::System.Int32 _C_TYPE_CONTRACT;
        partial void OnC_TYPE_CONTRACTChanging(global::System.Int32 value);
        partial void OnC_TYPE_CONTRACTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_MONTH_BEGIN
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
        private global::System.Int32 _C_MONTH_BEGIN;
        partial void OnC_MONTH_BEGINChanging(global::System.Int32 value);
        partial void OnC_MONTH_BEGINChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_MONTH_END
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
        private global::System.Int32 _C_MONTH_END;
        partial void OnC_MONTH_ENDChanging(global::System.Int32 value);
        partial void OnC_MONTH_ENDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> COEF_OBJECT
        {
            get
            {
                return _COEF_OBJECT;
            }
            set
            {
                OnCOEF_OBJECTChanging(value);
                ReportPropertyChanging("COEF_OBJECT");
                _COEF_OBJECT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COEF_OBJECT");
                OnCOEF_OBJECTChanged();
            }
        }
        private Nullable<global::System.Double> _COEF_OBJECT;
        partial void OnCOEF_OBJECTChanging(Nullable<global::System.Double> value);
        partial void OnCOEF_OBJECTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> COEF_SALARY
        {
            get
            {
                return _COEF_SALARY;
            }
            set
            {
                OnCOEF_SALARYChanging(value);
                ReportPropertyChanging("COEF_SALARY");
                _COEF_SALARY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COEF_SALARY");
                OnCOEF_SALARYChanged();
            }
        }
        private Nullable<global::System.Double> _COEF_SALARY;
        partial void OnCOEF_SALARYChanging(Nullable<global::System.Double> value);
        partial void OnCOEF_SALARYChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> COEF_REGION
        {
            get
            {
                return _COEF_REGION;
            }
            set
            {
                OnCOEF_REGIONChanging(value);
                ReportPropertyChanging("COEF_REGION");
                _COEF_REGION = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COEF_REGION");
                OnCOEF_REGIONChanged();
            }
        }
        private Nullable<global::System.Double> _COEF_REGION;
        partial void OnCOEF_REGIONChanging(Nullable<global::System.Double> value);
        partial void OnCOEF_REGIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> COEF_AREA
        {
            get
            {
                return _COEF_AREA;
            }
            set
            {
                OnCOEF_AREAChanging(value);
                ReportPropertyChanging("COEF_AREA");
                _COEF_AREA = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COEF_AREA");
                OnCOEF_AREAChanged();
            }
        }
        private Nullable<global::System.Double> _COEF_AREA;
        partial void OnCOEF_AREAChanging(Nullable<global::System.Double> value);
        partial void OnCOEF_AREAChanged();

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SELECTED_OBJECTS_D_CONTRACT", "D_CONTRACT")]
        public D_CONTRACT D_CONTRACT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_CONTRACT>("ArmModel.FK_TEMP_SELECTED_OBJECTS_D_CONTRACT", "D_CONTRACT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_CONTRACT>("ArmModel.FK_TEMP_SELECTED_OBJECTS_D_CONTRACT", "D_CONTRACT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_CONTRACT> D_CONTRACTReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_CONTRACT>("ArmModel.FK_TEMP_SELECTED_OBJECTS_D_CONTRACT", "D_CONTRACT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_CONTRACT>("ArmModel.FK_TEMP_SELECTED_OBJECTS_D_CONTRACT", "D_CONTRACT", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SELECTED_OBJECTS_D_GENERAL_CONTRACT", "D_GENERAL_CONTRACT")]
        public D_GENERAL_CONTRACT D_GENERAL_CONTRACT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_GENERAL_CONTRACT>("ArmModel.FK_TEMP_SELECTED_OBJECTS_D_GENERAL_CONTRACT", "D_GENERAL_CONTRACT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_GENERAL_CONTRACT>("ArmModel.FK_TEMP_SELECTED_OBJECTS_D_GENERAL_CONTRACT", "D_GENERAL_CONTRACT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_GENERAL_CONTRACT> D_GENERAL_CONTRACTReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_GENERAL_CONTRACT>("ArmModel.FK_TEMP_SELECTED_OBJECTS_D_GENERAL_CONTRACT", "D_GENERAL_CONTRACT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_GENERAL_CONTRACT>("ArmModel.FK_TEMP_SELECTED_OBJECTS_D_GENERAL_CONTRACT", "D_GENERAL_CONTRACT", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SELECTED_OBJECTS_D_MONTH_BEGIN", "D_MONTH")]
        public D_MONTH D_MONTH
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_TEMP_SELECTED_OBJECTS_D_MONTH_BEGIN", "D_MONTH").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_TEMP_SELECTED_OBJECTS_D_MONTH_BEGIN", "D_MONTH").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_MONTH> D_MONTHReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_TEMP_SELECTED_OBJECTS_D_MONTH_BEGIN", "D_MONTH");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_MONTH>("ArmModel.FK_TEMP_SELECTED_OBJECTS_D_MONTH_BEGIN", "D_MONTH", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SELECTED_OBJECTS_D_MONTH_END", "D_MONTH")]
        public D_MONTH D_MONTH1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_TEMP_SELECTED_OBJECTS_D_MONTH_END", "D_MONTH").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_TEMP_SELECTED_OBJECTS_D_MONTH_END", "D_MONTH").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_MONTH> D_MONTH1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_TEMP_SELECTED_OBJECTS_D_MONTH_END", "D_MONTH");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_MONTH>("ArmModel.FK_TEMP_SELECTED_OBJECTS_D_MONTH_END", "D_MONTH", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SELECTED_OBJECTS_S_CLIMAT_ZONE", "S_CLIMAT_ZONE")]
        public S_CLIMAT_ZONE S_CLIMAT_ZONE
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_CLIMAT_ZONE>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_CLIMAT_ZONE", "S_CLIMAT_ZONE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_CLIMAT_ZONE>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_CLIMAT_ZONE", "S_CLIMAT_ZONE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<S_CLIMAT_ZONE> S_CLIMAT_ZONEReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_CLIMAT_ZONE>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_CLIMAT_ZONE", "S_CLIMAT_ZONE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_CLIMAT_ZONE>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_CLIMAT_ZONE", "S_CLIMAT_ZONE", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SELECTED_OBJECTS_S_EXPL_CATEGORY", "S_EXPL_CATEGORY")]
        public S_EXPL_CATEGORY S_EXPL_CATEGORY
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_EXPL_CATEGORY>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_EXPL_CATEGORY", "S_EXPL_CATEGORY").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_EXPL_CATEGORY>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_EXPL_CATEGORY", "S_EXPL_CATEGORY").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<S_EXPL_CATEGORY> S_EXPL_CATEGORYReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_EXPL_CATEGORY>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_EXPL_CATEGORY", "S_EXPL_CATEGORY");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_EXPL_CATEGORY>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_EXPL_CATEGORY", "S_EXPL_CATEGORY", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SELECTED_OBJECTS_S_REGION", "S_REGION")]
        public S_REGION S_REGION
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_REGION>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_REGION", "S_REGION").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_REGION>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_REGION", "S_REGION").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<S_REGION> S_REGIONReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_REGION>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_REGION", "S_REGION");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_REGION>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_REGION", "S_REGION", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SELECTED_OBJECTS_S_TYPE_CONTRACT", "S_TYPE_CONTRACT")]
        public S_TYPE_CONTRACT S_TYPE_CONTRACT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_TYPE_CONTRACT>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_TYPE_CONTRACT", "S_TYPE_CONTRACT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_TYPE_CONTRACT>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_TYPE_CONTRACT", "S_TYPE_CONTRACT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<S_TYPE_CONTRACT> S_TYPE_CONTRACTReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_TYPE_CONTRACT>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_TYPE_CONTRACT", "S_TYPE_CONTRACT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_TYPE_CONTRACT>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_TYPE_CONTRACT", "S_TYPE_CONTRACT", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SELECTED_OBJECTS_S_TYPE_OBJECT", "S_TYPE_OBJECT")]
        public S_TYPE_OBJECT S_TYPE_OBJECT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_TYPE_OBJECT>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_TYPE_OBJECT", "S_TYPE_OBJECT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_TYPE_OBJECT>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_TYPE_OBJECT", "S_TYPE_OBJECT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<S_TYPE_OBJECT> S_TYPE_OBJECTReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_TYPE_OBJECT>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_TYPE_OBJECT", "S_TYPE_OBJECT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_TYPE_OBJECT>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_TYPE_OBJECT", "S_TYPE_OBJECT", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SELECTED_OBJECTS_TEMP_SELECTED_OBJECTS", "D_OBJECT")]
        public D_OBJECT D_OBJECT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_OBJECT>("ArmModel.FK_TEMP_SELECTED_OBJECTS_TEMP_SELECTED_OBJECTS", "D_OBJECT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_OBJECT>("ArmModel.FK_TEMP_SELECTED_OBJECTS_TEMP_SELECTED_OBJECTS", "D_OBJECT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_OBJECT> D_OBJECTReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_OBJECT>("ArmModel.FK_TEMP_SELECTED_OBJECTS_TEMP_SELECTED_OBJECTS", "D_OBJECT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_OBJECT>("ArmModel.FK_TEMP_SELECTED_OBJECTS_TEMP_SELECTED_OBJECTS", "D_OBJECT", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
