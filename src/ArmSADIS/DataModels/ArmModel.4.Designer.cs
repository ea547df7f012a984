using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ArmSADIS.DataModels
{
    #region Сущности

    [EdmEntityType(NamespaceName="ArmModel", Name="S_WORK")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public partial class S_WORK : EntityObject
    {
        #region Фабричный метод

        /// <summary>
        /// Создание нового объекта S_WORK.
        /// </summary>
        /// <param name="c_WORK">Начальное значение свойства C_WORK.</param>
        /// <param name="n_WORK">Начальное значение свойства N_WORK.</param>
        /// <param name="c_UNIT">Начальное значение свойства C_UNIT.</param>
        public static S_WORK CreateS_WORK(int c_WORK, string n_WORK, int c_UNIT)
        {
            return new S_WORK
            {
                C_WORK = c_WORK,
                N_WORK = n_WORK,
                C_UNIT = c_UNIT
            };
        }

        #endregion
        #region Простые свойства

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int C_WORK
        {
            get
            {
                return _C_WORK;
            }
            set
            {
                if (_C_WORK != value)
                {
                    OnC_WORKChanging(value);
                    ReportPropertyChanging("C_WORK");
                    _C_WORK = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_WORK");
                    OnC_WORKChanged();
                }
            }
        }
        private int _C_WORK;
        partial void OnC_WORKChanging(int value);
        partial void OnC_WORKChanged();

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string N_WORK
        {
            get
            {
                return _N_WORK;
            }
            set
            {
                OnN_WORKChanging(value);
                ReportPropertyChanging("N_WORK");
                _N_WORK = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_WORK");
                OnN_WORKChanged();
            }
        }
        private string _N_WORK;
        partial void OnN_WORKChanging(string value);
        partial void OnN_WORKChanged();

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int C_UNIT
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
        private int _C_UNIT;
        partial void OnC_UNITChanging(int value);
        partial void OnC_UNITChanged();

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string CODE
        {
            get
            {
                return _CODE;
            }
            set
            {
                OnCODEChanging(value);
                ReportPropertyChanging("CODE");
                _CODE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CODE");
                OnCODEChanged();
            }
        }
        private string _CODE;
        partial void OnCODEChanging(string value);
        partial void OnCODEChanged();

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<double> COST_MATERIAL
        {
            get
            {
                return _COST_MATERIAL;
            }
            set
            {
                OnCOST_MATERIALChanging(value);
                ReportPropertyChanging("COST_MATERIAL");
                _COST_MATERIAL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COST_MATERIAL");
                OnCOST_MATERIALChanged();
            }
        }
        private Nullable<double> _COST_MATERIAL;
        partial void OnCOST_MATERIALChanging(Nullable<double> value);
        partial void OnCOST_MATERIALChanged();

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<double> COST_MATERIAL_NOW
        {
            get
            {
                return _COST_MATERIAL_NOW;
            }
            set
            {
                OnCOST_MATERIAL_NOWChanging(value);
                ReportPropertyChanging("COST_MATERIAL_NOW");
                _COST_MATERIAL_NOW = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COST_MATERIAL_NOW");
                OnCOST_MATERIAL_NOWChanged();
            }
        }
        private Nullable<double> _COST_MATERIAL_NOW;
        partial void OnCOST_MATERIAL_NOWChanging(Nullable<double> value);
        partial void OnCOST_MATERIAL_NOWChanged();

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<double> COST_EXPL
        {
            get
            {
                return _COST_EXPL;
            }
            set
            {
                OnCOST_EXPLChanging(value);
                ReportPropertyChanging("COST_EXPL");
                _COST_EXPL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COST_EXPL");
                OnCOST_EXPLChanged();
            }
        }
        private Nullable<double> _COST_EXPL;
        partial void OnCOST_EXPLChanging(Nullable<double> value);
        partial void OnCOST_EXPLChanged();

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<double> COST_EXPL_NOW
        {
            get
            {
                return _COST_EXPL_NOW;
            }
            set
            {
                OnCOST_EXPL_NOWChanging(value);
                ReportPropertyChanging("COST_EXPL_NOW");
                _COST_EXPL_NOW = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COST_EXPL_NOW");
                OnCOST_EXPL_NOWChanged();
            }
        }
        private Nullable<double> _COST_EXPL_NOW;
        partial void OnCOST_EXPL_NOWChanging(Nullable<double> value);
        partial void OnCOST_EXPL_NOWChanged();

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<double> SALARY_MACHINE
        {
            get
            {
                return _SALARY_MACHINE;
            }
            set
            {
                OnSALARY_MACHINEChanging(value);
                ReportPropertyChanging("SALARY_MACHINE");
                _SALARY_MACHINE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SALARY_MACHINE");
                OnSALARY_MACHINEChanged();
            }
        }
        private Nullable<double> _SALARY_MACHINE;
        partial void OnSALARY_MACHINEChanging(Nullable<double> value);
        partial void OnSALARY_MACHINEChanged();

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<double> SALARY_MACHINE_NOW
        {
            get
            {
                return _SALARY_MACHINE_NOW;
            }
            set
            {
                OnSALARY_MACHINE_NOWChanging(value);
                ReportPropertyChanging("SALARY_MACHINE_NOW");
                _SALARY_MACHINE_NOW = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SALARY_MACHINE_NOW");
                OnSALARY_MACHINE_NOWChanged();
            }
        }
        private Nullable<double> _SALARY_MACHINE_NOW;
        partial void OnSALARY_MACHINE_NOWChanging(Nullable<double> value);
        partial void OnSALARY_MACHINE_NOWChanged();

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<double> GENERAL_SALARY
        {
            get
            {
                return _GENERAL_SALARY;
            }
            set
            {
                OnGENERAL_SALARYChanging(value);
                ReportPropertyChanging("GENERAL_SALARY");
                _GENERAL_SALARY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GENERAL_SALARY");
                OnGENERAL_SALARYChanged();
            }
        }
        private Nullable<double> _GENERAL_SALARY;
        partial void OnGENERAL_SALARYChanging(Nullable<double> value);
        partial void OnGENERAL_SALARYChanged();

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<double> GENERAL_SALARY_NOW
        {
            get
            {
                return _GENERAL_SALARY_NOW;
            }
            set
            {
                OnGENERAL_SALARY_NOWChanging(value);
                ReportPropertyChanging("GENERAL_SALARY_NOW");
                _GENERAL_SALARY_NOW = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GENERAL_SALARY_NOW");
                OnGENERAL_SALARY_NOWChanged();
            }
        }
        private Nullable<double> _GENERAL_SALARY_NOW;
        partial void OnGENERAL_SALARY_NOWChanging(Nullable<double> value);
        partial void OnGENERAL_SALARY_NOWChanged();

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> KIND
        {
            get
            {
                return _KIND;
            }
            set
            {
                OnKINDChanging(value);
                ReportPropertyChanging("KIND");
                _KIND = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KIND");
                OnKINDChanged();
            }
        }
        private Nullable<int> _KIND;
        partial void OnKINDChanging(Nullable<int> value);
        partial void OnKINDChanged();

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double PERIOD_REPEAT
        {
            get
            {
                return _PERIOD_REPEAT;
            }
            set
            {
                OnPERIOD_REPEATChanging(value);
                ReportPropertyChanging("PERIOD_REPEAT");
                _PERIOD_REPEAT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PERIOD_REPEAT");
                OnPERIOD_REPEATChanged();
            }
        }
        private double _PERIOD_REPEAT = 0D;
        partial void OnPERIOD_REPEATChanging(double value);
        partial void OnPERIOD_REPEATChanged();

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> AIS_WORK_GROUP
        {
            get
            {
                return _AIS_WORK_GROUP;
            }
            set
            {
                OnAIS_WORK_GROUPChanging(value);
                ReportPropertyChanging("AIS_WORK_GROUP");
                _AIS_WORK_GROUP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AIS_WORK_GROUP");
                OnAIS_WORK_GROUPChanged();
            }
        }
        private Nullable<int> _AIS_WORK_GROUP;
        partial void OnAIS_WORK_GROUPChanging(Nullable<int> value);
        partial void OnAIS_WORK_GROUPChanged();

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> CHECK_GROUP
        {
            get
            {
                return _CHECK_GROUP;
            }
            set
            {
                OnCHECK_GROUPChanging(value);
                ReportPropertyChanging("CHECK_GROUP");
                _CHECK_GROUP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CHECK_GROUP");
                OnCHECK_GROUPChanged();
            }
        }
        private Nullable<int> _CHECK_GROUP;
        partial void OnCHECK_GROUPChanging(Nullable<int> value);
        partial void OnCHECK_GROUPChanged();

        #endregion
        #region Навигационные свойства
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_S_WORK_S_UNIT", "S_UNIT")]
        public S_UNIT S_UNIT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_UNIT>("ArmModel.FK_S_WORK_S_UNIT", "S_UNIT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_UNIT>("ArmModel.FK_S_WORK_S_UNIT", "S_UNIT").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<S_UNIT> S_UNITReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_UNIT>("ArmModel.FK_S_WORK_S_UNIT", "S_UNIT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_UNIT>("ArmModel.FK_S_WORK_S_UNIT", "S_UNIT", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ArmModel", "S_WORKS_WORK_DETAIL", "S_WORK_DETAIL")]
        public EntityCollection<S_WORK_DETAIL> S_WORK_DETAIL
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_WORK_DETAIL>("ArmModel.S_WORKS_WORK_DETAIL", "S_WORK_DETAIL");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_WORK_DETAIL>("ArmModel.S_WORKS_WORK_DETAIL", "S_WORK_DETAIL", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_S_CICLIC_S_WORK", "S_CICLIC")]
        public EntityCollection<S_CICLIC> S_CICLIC
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_CICLIC>("ArmModel.FK_S_CICLIC_S_WORK", "S_CICLIC");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_CICLIC>("ArmModel.FK_S_CICLIC_S_WORK", "S_CICLIC", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_S_WORK_RES_MACHINIST_S_WORK", "S_WORK_RES_MACHINIST")]
        public EntityCollection<S_WORK_RES_MACHINIST> S_WORK_RES_MACHINIST
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_WORK_RES_MACHINIST>("ArmModel.FK_S_WORK_RES_MACHINIST_S_WORK", "S_WORK_RES_MACHINIST");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_WORK_RES_MACHINIST>("ArmModel.FK_S_WORK_RES_MACHINIST_S_WORK", "S_WORK_RES_MACHINIST", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_S_WORK_RES_MATERIAL_S_WORK", "S_WORK_RES_MATERIAL")]
        public EntityCollection<S_WORK_RES_MATERIAL> S_WORK_RES_MATERIAL
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_WORK_RES_MATERIAL>("ArmModel.FK_S_WORK_RES_MATERIAL_S_WORK", "S_WORK_RES_MATERIAL");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_WORK_RES_MATERIAL>("ArmModel.FK_S_WORK_RES_MATERIAL_S_WORK", "S_WORK_RES_MATERIAL", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_S_WORK_RES_MECHANISM_S_WORK", "S_WORK_RES_MECHANISM")]
        public EntityCollection<S_WORK_RES_MECHANISM> S_WORK_RES_MECHANISM
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_WORK_RES_MECHANISM>("ArmModel.FK_S_WORK_RES_MECHANISM_S_WORK", "S_WORK_RES_MECHANISM");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_WORK_RES_MECHANISM>("ArmModel.FK_S_WORK_RES_MECHANISM_S_WORK", "S_WORK_RES_MECHANISM", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_S_WORK_RES_WORKER_S_WORK", "S_WORK_RES_WORKER")]
        public EntityCollection<S_WORK_RES_WORKER> S_WORK_RES_WORKER
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_WORK_RES_WORKER>("ArmModel.FK_S_WORK_RES_WORKER_S_WORK", "S_WORK_RES_WORKER");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_WORK_RES_WORKER>("ArmModel.FK_S_WORK_RES_WORKER_S_WORK", "S_WORK_RES_WORKER", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_TEMP_SMETA_BOTH_S_WORK", "TEMP_SMETA")]
        public EntityCollection<TEMP_SMETA> TEMP_SMETA
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_BOTH_S_WORK", "TEMP_SMETA");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_BOTH_S_WORK", "TEMP_SMETA", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_D_OVERWORK_S_WORK", "D_OVERWORK")]
        public EntityCollection<D_OVERWORK> D_OVERWORK
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_OVERWORK>("ArmModel.FK_D_OVERWORK_S_WORK", "D_OVERWORK");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_OVERWORK>("ArmModel.FK_D_OVERWORK_S_WORK", "D_OVERWORK", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_D_JOURNAL_S_WORK", "D_JOURNAL")]
        public EntityCollection<D_JOURNAL> D_JOURNAL
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_JOURNAL>("ArmModel.FK_D_JOURNAL_S_WORK", "D_JOURNAL");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_JOURNAL>("ArmModel.FK_D_JOURNAL_S_WORK", "D_JOURNAL", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ArmModel", "FK_D_VIRTUAL_OBJECT_WORK_S_WORK", "D_VIRTUAL_OBJECT_WORK")]
        public EntityCollection<D_VIRTUAL_OBJECT_WORK> D_VIRTUAL_OBJECT_WORK
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_VIRTUAL_OBJECT_WORK>("ArmModel.FK_D_VIRTUAL_OBJECT_WORK_S_WORK", "D_VIRTUAL_OBJECT_WORK");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_VIRTUAL_OBJECT_WORK>("ArmModel.FK_D_VIRTUAL_OBJECT_WORK_S_WORK", "D_VIRTUAL_OBJECT_WORK", value);
                }
            }
        }

        #endregion
    }
    
    [EdmEntityType(NamespaceName="ArmModel", Name="S_WORK_DETAIL")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public partial class S_WORK_DETAIL : EntityObject
    {
        #region Фабричный метод

        /// <summary>
        /// Создание нового объекта S_WORK_DETAIL.
        /// </summary>
        /// <param name="c_WORK_GROUP">Начальное значение свойства C_WORK_GROUP.</param>
        /// <param name="c_WORK">Начальное значение свойства C_WORK.</param>
        /// <param name="c_WORK_DETAIL">Начальное значение свойства C_WORK_DETAIL.</param>
        public static S_WORK_DETAIL CreateS_WORK_DETAIL(int c_WORK_GROUP, int c_WORK, int c_WORK_DETAIL)
        {
            return new S_WORK_DETAIL
            {
                C_WORK_GROUP = c_WORK_GROUP,
                C_WORK = c_WORK,
                C_WORK_DETAIL = c_WORK_DETAIL
            };
        }

        #endregion
        #region Простые свойства
    
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int C_WORK_GROUP
        {
            get
            {
                return _C_WORK_GROUP;
            }
            set
            {
                if (_C_WORK_GROUP != value)
                {
                    OnC_WORK_GROUPChanging(value);
                    ReportPropertyChanging("C_WORK_GROUP");
                    _C_WORK_GROUP = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_WORK_GROUP");
                    OnC_WORK_GROUPChanged();
                }
            }
        }
        private int _C_WORK_GROUP;
        partial void OnC_WORK_GROUPChanging(int value);
        partial void OnC_WORK_GROUPChanged();
    
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int C_WORK
        {
            get
            {
                return _C_WORK;
            }
            set
            {
                if (_C_WORK != value)
                {
                    OnC_WORKChanging(value);
                    ReportPropertyChanging("C_WORK");
                    _C_WORK = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_WORK");
                    OnC_WORKChanged();
                }
            }
        }
        private int _C_WORK;
        partial void OnC_WORKChanging(int value);
        partial void OnC_WORKChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int C_WORK_DETAIL
        {
            get
            {
                return _C_WORK_DETAIL;
            }
            set
            {
                OnC_WORK_DETAILChanging(value);
                ReportPropertyChanging("C_WORK_DETAIL");
                _C_WORK_DETAIL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_WORK_DETAIL");
                OnC_WORK_DETAILChanged();
            }
        }
        private int _C_WORK_DETAIL;
        partial void OnC_WORK_DETAILChanging(int value);
        partial void OnC_WORK_DETAILChanged();

        #endregion
        #region Навигационные свойства
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ArmModel", "S_WORK_GROUPS_WORK_DETAIL", "S_WORK_GROUP")]
        public S_WORK_GROUP S_WORK_GROUP
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK_GROUP>("ArmModel.S_WORK_GROUPS_WORK_DETAIL", "S_WORK_GROUP").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK_GROUP>("ArmModel.S_WORK_GROUPS_WORK_DETAIL", "S_WORK_GROUP").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<S_WORK_GROUP> S_WORK_GROUPReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK_GROUP>("ArmModel.S_WORK_GROUPS_WORK_DETAIL", "S_WORK_GROUP");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_WORK_GROUP>("ArmModel.S_WORK_GROUPS_WORK_DETAIL", "S_WORK_GROUP", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("ArmModel", "S_WORKS_WORK_DETAIL", "S_WORK")]
        public S_WORK S_WORK
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK>("ArmModel.S_WORKS_WORK_DETAIL", "S_WORK").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK>("ArmModel.S_WORKS_WORK_DETAIL", "S_WORK").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<S_WORK> S_WORKReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK>("ArmModel.S_WORKS_WORK_DETAIL", "S_WORK");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_WORK>("ArmModel.S_WORKS_WORK_DETAIL", "S_WORK", value);
                }
            }
        }

        #endregion
    }

    #endregion
}
