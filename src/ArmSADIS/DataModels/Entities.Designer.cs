using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ArmSADIS.DataModels
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_REGION")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class S_REGION : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new S_REGION object.
        /// </summary>
        /// <param name="c_REGION">Initial value of the C_REGION property.</param>
        /// <param name="n_REGION">Initial value of the N_REGION property.</param>
        /// <param name="cOEF_SALARY">Initial value of the COEF_SALARY property.</param>
        /// <param name="cOEF_REGION">Initial value of the COEF_REGION property.</param>
        /// <param name="cOEF_AREA">Initial value of the COEF_AREA property.</param>
        /// <param name="c_OKRUG">Initial value of the C_OKRUG property.</param>
        /// <param name="c_CLIMAT_ZONE">Initial value of the C_CLIMAT_ZONE property.</param>
        public static S_REGION CreateS_REGION(global::System.Int32 c_REGION, global::System.String n_REGION, global::System.Double cOEF_SALARY, global::System.Double cOEF_REGION, global::System.Double cOEF_AREA, global::System.Int32 c_OKRUG, global::System.Int32 c_CLIMAT_ZONE)
        {
            S_REGION s_REGION = new S_REGION();
            s_REGION.C_REGION = c_REGION;
            s_REGION.N_REGION = n_REGION;
            s_REGION.COEF_SALARY = cOEF_SALARY;
            s_REGION.COEF_REGION = cOEF_REGION;
            s_REGION.COEF_AREA = cOEF_AREA;
            s_REGION.C_OKRUG = c_OKRUG;
            s_REGION.C_CLIMAT_ZONE = c_CLIMAT_ZONE;
            return s_REGION;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_REGION
        {
            get
            {
                return _C_REGION;
            }
            set
            {
                if (_C_REGION != value)
                {
                    OnC_REGIONChanging(value);
                    ReportPropertyChanging("C_REGION");
                    _C_REGION = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_REGION");
                    OnC_REGIONChanged();
                }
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
        public global::System.String N_REGION
        {
            get
            {
                return _N_REGION;
            }
            set
            {
                OnN_REGIONChanging(value);
                ReportPropertyChanging("N_REGION");
                _N_REGION = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_REGION");
                OnN_REGIONChanged();
            }
        }
        private global::System.String _N_REGION;
        partial void OnN_REGIONChanging(global::System.String value);
        partial void OnN_REGIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double COEF_SALARY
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
        private global::System.Double _COEF_SALARY;
        partial void OnCOEF_SALARYChanging(global::System.Double value);
        partial void OnCOEF_SALARYChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double COEF_REGION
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
        private global::System.Double _COEF_REGION;
        partial void OnCOEF_REGIONChanging(global::System.Double value);
        partial void OnCOEF_REGIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double COEF_AREA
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
        private global::System.Double _COEF_AREA;
        partial void OnCOEF_AREAChanging(global::System.Double value);
        partial void OnCOEF_AREAChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_OKRUG
        {
            get
            {
                return _C_OKRUG;
            }
            set
            {
                OnC_OKRUGChanging(value);
                ReportPropertyChanging("C_OKRUG");
                _C_OKRUG = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_OKRUG");
                OnC_OKRUGChanged();
            }
        }
        private global::System.Int32 _C_OKRUG;
        partial void OnC_OKRUGChanging(global::System.Int32 value);
        partial void OnC_OKRUGChanged();
    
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

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_REGION_S_CLIMAT_ZONE", "S_CLIMAT_ZONE")]
        public S_CLIMAT_ZONE S_CLIMAT_ZONE
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_CLIMAT_ZONE>("ArmModel.FK_S_REGION_S_CLIMAT_ZONE", "S_CLIMAT_ZONE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_CLIMAT_ZONE>("ArmModel.FK_S_REGION_S_CLIMAT_ZONE", "S_CLIMAT_ZONE").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_CLIMAT_ZONE>("ArmModel.FK_S_REGION_S_CLIMAT_ZONE", "S_CLIMAT_ZONE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_CLIMAT_ZONE>("ArmModel.FK_S_REGION_S_CLIMAT_ZONE", "S_CLIMAT_ZONE", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_REGION_S_OKRUG", "S_OKRUG")]
        public S_OKRUG S_OKRUG
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_OKRUG>("ArmModel.FK_S_REGION_S_OKRUG", "S_OKRUG").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_OKRUG>("ArmModel.FK_S_REGION_S_OKRUG", "S_OKRUG").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<S_OKRUG> S_OKRUGReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_OKRUG>("ArmModel.FK_S_REGION_S_OKRUG", "S_OKRUG");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_OKRUG>("ArmModel.FK_S_REGION_S_OKRUG", "S_OKRUG", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SELECTED_OBJECTS_S_REGION", "TEMP_SELECTED_OBJECTS")]
        public EntityCollection<TEMP_SELECTED_OBJECTS> TEMP_SELECTED_OBJECTS
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TEMP_SELECTED_OBJECTS>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_REGION", "TEMP_SELECTED_OBJECTS");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TEMP_SELECTED_OBJECTS>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_REGION", "TEMP_SELECTED_OBJECTS", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_S_REGION", "D_OBJECT")]
        public EntityCollection<D_OBJECT> D_OBJECT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_OBJECT>("ArmModel.FK_D_OBJECT_S_REGION", "D_OBJECT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_OBJECT>("ArmModel.FK_D_OBJECT_S_REGION", "D_OBJECT", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_RES_MACHINIST")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class S_RES_MACHINIST : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new S_RES_MACHINIST object.
        /// </summary>
        /// <param name="c_RES_MACHINIST">Initial value of the C_RES_MACHINIST property.</param>
        /// <param name="n_RES_MACHINIST">Initial value of the N_RES_MACHINIST property.</param>
        /// <param name="cODE">Initial value of the CODE property.</param>
        public static S_RES_MACHINIST CreateS_RES_MACHINIST(global::System.Int32 c_RES_MACHINIST, global::System.String n_RES_MACHINIST, global::System.String cODE)
        {
            S_RES_MACHINIST s_RES_MACHINIST = new S_RES_MACHINIST();
            s_RES_MACHINIST.C_RES_MACHINIST = c_RES_MACHINIST;
            s_RES_MACHINIST.N_RES_MACHINIST = n_RES_MACHINIST;
            s_RES_MACHINIST.CODE = cODE;
            return s_RES_MACHINIST;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_RES_MACHINIST
        {
            get
            {
                return _C_RES_MACHINIST;
            }
            set
            {
                if (_C_RES_MACHINIST != value)
                {
                    OnC_RES_MACHINISTChanging(value);
                    ReportPropertyChanging("C_RES_MACHINIST");
                    _C_RES_MACHINIST = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_RES_MACHINIST");
                    OnC_RES_MACHINISTChanged();
                }
            }
        }
        private global::System.Int32 _C_RES_MACHINIST;
        partial void OnC_RES_MACHINISTChanging(global::System.Int32 value);
        partial void OnC_RES_MACHINISTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String N_RES_MACHINIST
        {
            get
            {
                return _N_RES_MACHINIST;
            }
            set
            {
                OnN_RES_MACHINISTChanging(value);
                ReportPropertyChanging("N_RES_MACHINIST");
                _N_RES_MACHINIST = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_RES_MACHINIST");
                OnN_RES_MACHINISTChanged();
            }
        }
        private global::System.String _N_RES_MACHINIST;
        partial void OnN_RES_MACHINISTChanging(global::System.String value);
        partial void OnN_RES_MACHINISTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CODE
        {
            get
            {
                return _CODE;
            }
            set
            {
                OnCODEChanging(value);
                ReportPropertyChanging("CODE");
                _CODE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CODE");
                OnCODEChanged();
            }
        }
        private global::System.String _CODE;
        partial void OnCODEChanging(global::System.String value);
        partial void OnCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> COST_BASE
        {
            get
            {
                return _COST_BASE;
            }
            set
            {
                OnCOST_BASEChanging(value);
                ReportPropertyChanging("COST_BASE");
                _COST_BASE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COST_BASE");
                OnCOST_BASEChanged();
            }
        }
        private Nullable<global::System.Double> _COST_BASE;
        partial void OnCOST_BASEChanging(Nullable<global::System.Double> value);
        partial void OnCOST_BASEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> COST_CALC
        {
            get
            {
                return _COST_CALC;
            }
            set
            {
                OnCOST_CALCChanging(value);
                ReportPropertyChanging("COST_CALC");
                _COST_CALC = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COST_CALC");
                OnCOST_CALCChanged();
            }
        }
        private Nullable<global::System.Double> _COST_CALC;
        partial void OnCOST_CALCChanging(Nullable<global::System.Double> value);
        partial void OnCOST_CALCChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C_UNIT
        {
            get
            {
                return _C_UNIT;
            }
            set
            {
                OnC_UNITChanging(value);
                ReportPropertyChanging("C_UNIT");
                _C_UNIT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_UNIT");
                OnC_UNITChanged();
            }
        }
        private Nullable<global::System.Int32> _C_UNIT;
        partial void OnC_UNITChanging(Nullable<global::System.Int32> value);
        partial void OnC_UNITChanged();

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_WORK_RES_MACHINIST_S_RES_MACHINIST", "S_WORK_RES_MACHINIST")]
        public EntityCollection<S_WORK_RES_MACHINIST> S_WORK_RES_MACHINIST
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_WORK_RES_MACHINIST>("ArmModel.FK_S_WORK_RES_MACHINIST_S_RES_MACHINIST", "S_WORK_RES_MACHINIST");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_WORK_RES_MACHINIST>("ArmModel.FK_S_WORK_RES_MACHINIST_S_RES_MACHINIST", "S_WORK_RES_MACHINIST", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_RES_MACHINIST_S_UNIT", "S_UNIT")]
        public S_UNIT S_UNIT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_UNIT>("ArmModel.FK_S_RES_MACHINIST_S_UNIT", "S_UNIT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_UNIT>("ArmModel.FK_S_RES_MACHINIST_S_UNIT", "S_UNIT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<S_UNIT> S_UNITReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_UNIT>("ArmModel.FK_S_RES_MACHINIST_S_UNIT", "S_UNIT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_UNIT>("ArmModel.FK_S_RES_MACHINIST_S_UNIT", "S_UNIT", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_RES_MATERIAL")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class S_RES_MATERIAL : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new S_RES_MATERIAL object.
        /// </summary>
        /// <param name="c_RES_MATERIAL">Initial value of the C_RES_MATERIAL property.</param>
        /// <param name="n_RES_MATERIAL">Initial value of the N_RES_MATERIAL property.</param>
        /// <param name="cODE">Initial value of the CODE property.</param>
        public static S_RES_MATERIAL CreateS_RES_MATERIAL(global::System.Int32 c_RES_MATERIAL, global::System.String n_RES_MATERIAL, global::System.String cODE)
        {
            S_RES_MATERIAL s_RES_MATERIAL = new S_RES_MATERIAL();
            s_RES_MATERIAL.C_RES_MATERIAL = c_RES_MATERIAL;
            s_RES_MATERIAL.N_RES_MATERIAL = n_RES_MATERIAL;
            s_RES_MATERIAL.CODE = cODE;
            return s_RES_MATERIAL;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_RES_MATERIAL
        {
            get
            {
                return _C_RES_MATERIAL;
            }
            set
            {
                if (_C_RES_MATERIAL != value)
                {
                    OnC_RES_MATERIALChanging(value);
                    ReportPropertyChanging("C_RES_MATERIAL");
                    _C_RES_MATERIAL = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_RES_MATERIAL");
                    OnC_RES_MATERIALChanged();
                }
            }
        }
        private global::System.Int32 _C_RES_MATERIAL;
        partial void OnC_RES_MATERIALChanging(global::System.Int32 value);
        partial void OnC_RES_MATERIALChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String N_RES_MATERIAL
        {
            get
            {
                return _N_RES_MATERIAL;
            }
            set
            {
                OnN_RES_MATERIALChanging(value);
                ReportPropertyChanging("N_RES_MATERIAL");
                _N_RES_MATERIAL = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_RES_MATERIAL");
                OnN_RES_MATERIALChanged();
            }
        }
        private global::System.String _N_RES_MATERIAL;
        partial void OnN_RES_MATERIALChanging(global::System.String value);
        partial void OnN_RES_MATERIALChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C_UNIT
        {
            get
            {
                return _C_UNIT;
            }
            set
            {
                OnC_UNITChanging(value);
                ReportPropertyChanging("C_UNIT");
                _C_UNIT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_UNIT");
                OnC_UNITChanged();
            }
        }
        private Nullable<global::System.Int32> _C_UNIT;
        partial void OnC_UNITChanging(Nullable<global::System.Int32> value);
        partial void OnC_UNITChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CODE
        {
            get
            {
                return _CODE;
            }
            set
            {
                OnCODEChanging(value);
                ReportPropertyChanging("CODE");
                _CODE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CODE");
                OnCODEChanged();
            }
        }
        private global::System.String _CODE;
        partial void OnCODEChanging(global::System.String value);
        partial void OnCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> COST_BASE
        {
            get
            {
                return _COST_BASE;
            }
            set
            {
                OnCOST_BASEChanging(value);
                ReportPropertyChanging("COST_BASE");
                _COST_BASE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COST_BASE");
                OnCOST_BASEChanged();
            }
        }
        private Nullable<global::System.Double> _COST_BASE;
        partial void OnCOST_BASEChanging(Nullable<global::System.Double> value);
        partial void OnCOST_BASEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> COST_CALC
        {
            get
            {
                return _COST_CALC;
            }
            set
            {
                OnCOST_CALCChanging(value);
                ReportPropertyChanging("COST_CALC");
                _COST_CALC = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COST_CALC");
                OnCOST_CALCChanged();
            }
        }
        private Nullable<global::System.Double> _COST_CALC;
        partial void OnCOST_CALCChanging(Nullable<global::System.Double> value);
        partial void OnCOST_CALCChanged();

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_RES_MATERIAL_S_UNIT", "S_UNIT")]
        public S_UNIT S_UNIT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_UNIT>("ArmModel.FK_S_RES_MATERIAL_S_UNIT", "S_UNIT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_UNIT>("ArmModel.FK_S_RES_MATERIAL_S_UNIT", "S_UNIT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<S_UNIT> S_UNITReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_UNIT>("ArmModel.FK_S_RES_MATERIAL_S_UNIT", "S_UNIT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_UNIT>("ArmModel.FK_S_RES_MATERIAL_S_UNIT", "S_UNIT", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_WORK_RES_MATERIAL_S_RES_MATERIAL", "S_WORK_RES_MATERIAL")]
        public EntityCollection<S_WORK_RES_MATERIAL> S_WORK_RES_MATERIAL
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_WORK_RES_MATERIAL>("ArmModel.FK_S_WORK_RES_MATERIAL_S_RES_MATERIAL", "S_WORK_RES_MATERIAL");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_WORK_RES_MATERIAL>("ArmModel.FK_S_WORK_RES_MATERIAL_S_RES_MATERIAL", "S_WORK_RES_MATERIAL", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_RES_MECHANISM")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class S_RES_MECHANISM : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new S_RES_MECHANISM object.
        /// </summary>
        /// <param name="c_RES_MECHANISM">Initial value of the C_RES_MECHANISM property.</param>
        /// <param name="n_RES_MECHANISM">Initial value of the N_RES_MECHANISM property.</param>
        /// <param name="cODE">Initial value of the CODE property.</param>
        public static S_RES_MECHANISM CreateS_RES_MECHANISM(global::System.Int32 c_RES_MECHANISM, global::System.String n_RES_MECHANISM, global::System.String cODE)
        {
            S_RES_MECHANISM s_RES_MECHANISM = new S_RES_MECHANISM();
            s_RES_MECHANISM.C_RES_MECHANISM = c_RES_MECHANISM;
            s_RES_MECHANISM.N_RES_MECHANISM = n_RES_MECHANISM;
            s_RES_MECHANISM.CODE = cODE;
            return s_RES_MECHANISM;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_RES_MECHANISM
        {
            get
            {
                return _C_RES_MECHANISM;
            }
            set
            {
                if (_C_RES_MECHANISM != value)
                {
                    OnC_RES_MECHANISMChanging(value);
                    ReportPropertyChanging("C_RES_MECHANISM");
                    _C_RES_MECHANISM = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_RES_MECHANISM");
                    OnC_RES_MECHANISMChanged();
                }
            }
        }
        private global::System.Int32 _C_RES_MECHANISM;
        partial void OnC_RES_MECHANISMChanging(global::System.Int32 value);
        partial void OnC_RES_MECHANISMChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String N_RES_MECHANISM
        {
            get
            {
                return _N_RES_MECHANISM;
            }
            set
            {
                OnN_RES_MECHANISMChanging(value);
                ReportPropertyChanging("N_RES_MECHANISM");
                _N_RES_MECHANISM = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_RES_MECHANISM");
                OnN_RES_MECHANISMChanged();
            }
        }
        private global::System.String _N_RES_MECHANISM;
        partial void OnN_RES_MECHANISMChanging(global::System.String value);
        partial void OnN_RES_MECHANISMChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CODE
        {
            get
            {
                return _CODE;
            }
            set
            {
                OnCODEChanging(value);
                ReportPropertyChanging("CODE");
                _CODE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CODE");
                OnCODEChanged();
            }
        }
        private global::System.String _CODE;
        partial void OnCODEChanging(global::System.String value);
        partial void OnCODEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> COST_BASE
        {
            get
            {
                return _COST_BASE;
            }
            set
            {
                OnCOST_BASEChanging(value);
                ReportPropertyChanging("COST_BASE");
                _COST_BASE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COST_BASE");
                OnCOST_BASEChanged();
            }
        }
        private Nullable<global::System.Double> _COST_BASE;
        partial void OnCOST_BASEChanging(Nullable<global::System.Double> value);
        partial void OnCOST_BASEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> COST_CALC
        {
            get
            {
                return _COST_CALC;
            }
            set
            {
                OnCOST_CALCChanging(value);
                ReportPropertyChanging("COST_CALC");
                _COST_CALC = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COST_CALC");
                OnCOST_CALCChanged();
            }
        }
        private Nullable<global::System.Double> _COST_CALC;
        partial void OnCOST_CALCChanging(Nullable<global::System.Double> value);
        partial void OnCOST_CALCChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C_UNIT
        {
            get
            {
                return _C_UNIT;
            }
            set
            {
                OnC_UNITChanging(value);
                ReportPropertyChanging("C_UNIT");
                _C_UNIT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_UNIT");
                OnC_UNITChanged();
            }
        }
        private Nullable<global::System.Int32> _C_UNIT;
        partial void OnC_UNITChanging(Nullable<global::System.Int32> value);
        partial void OnC_UNITChanged();

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_WORK_RES_MECHANISM_S_RES_MECHANISM", "S_WORK_RES_MECHANISM")]
        public EntityCollection<S_WORK_RES_MECHANISM> S_WORK_RES_MECHANISM
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_WORK_RES_MECHANISM>("ArmModel.FK_S_WORK_RES_MECHANISM_S_RES_MECHANISM", "S_WORK_RES_MECHANISM");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_WORK_RES_MECHANISM>("ArmModel.FK_S_WORK_RES_MECHANISM_S_RES_MECHANISM", "S_WORK_RES_MECHANISM", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_RES_MECHANISM_S_UNIT", "S_UNIT")]
        public S_UNIT S_UNIT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_UNIT>("ArmModel.FK_S_RES_MECHANISM_S_UNIT", "S_UNIT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_UNIT>("ArmModel.FK_S_RES_MECHANISM_S_UNIT", "S_UNIT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<S_UNIT> S_UNITReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_UNIT>("ArmModel.FK_S_RES_MECHANISM_S_UNIT", "S_UNIT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_UNIT>("ArmModel.FK_S_RES_MECHANISM_S_UNIT", "S_UNIT", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
