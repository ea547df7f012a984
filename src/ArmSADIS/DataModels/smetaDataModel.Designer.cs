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
    [EdmEntityTypeAttribute(NamespaceName="SmetaDBModel", Name="D_APPLICATION")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class D_APPLICATION : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new D_APPLICATION object.
        /// </summary>
        /// <param name="c_APPLICATION">Initial value of the C_APPLICATION property.</param>
        /// <param name="n_APPLICATION">Initial value of the N_APPLICATION property.</param>
        public static D_APPLICATION CreateD_APPLICATION(global::System.Int32 c_APPLICATION, global::System.String n_APPLICATION)
        {
            D_APPLICATION d_APPLICATION = new D_APPLICATION();
            d_APPLICATION.C_APPLICATION = c_APPLICATION;
            d_APPLICATION.N_APPLICATION = n_APPLICATION;
            return d_APPLICATION;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_APPLICATION
        {
            get
            {
                return _C_APPLICATION;
            }
            set
            {
                if (_C_APPLICATION != value)
                {
                    OnC_APPLICATIONChanging(value);
                    ReportPropertyChanging("C_APPLICATION");
                    _C_APPLICATION = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_APPLICATION");
                    OnC_APPLICATIONChanged();
                }
            }
        }
        private global::System.Int32 _C_APPLICATION;
        partial void OnC_APPLICATIONChanging(global::System.Int32 value);
        partial void OnC_APPLICATIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String N_APPLICATION
        {
            get
            {
                return _N_APPLICATION;
            }
            set
            {
                OnN_APPLICATIONChanging(value);
                ReportPropertyChanging("N_APPLICATION");
                _N_APPLICATION = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_APPLICATION");
                OnN_APPLICATIONChanged();
            }
        }
        private global::System.String _N_APPLICATION;
        partial void OnN_APPLICATIONChanging(global::System.String value);
        partial void OnN_APPLICATIONChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SmetaDBModel", "FK_D_NEWS_D_APPLICATION", "D_NEWS")]
        public EntityCollection<D_NEWS> D_NEWS
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_NEWS>("SmetaDBModel.FK_D_NEWS_D_APPLICATION", "D_NEWS");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_NEWS>("SmetaDBModel.FK_D_NEWS_D_APPLICATION", "D_NEWS", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SmetaDBModel", Name="D_ELEMENT")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class D_ELEMENT : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new D_ELEMENT object.
        /// </summary>
        /// <param name="c_ELEMENT">Initial value of the C_ELEMENT property.</param>
        /// <param name="n_ELEMENT">Initial value of the N_ELEMENT property.</param>
        /// <param name="dISPLAY_ELEMENT">Initial value of the DISPLAY_ELEMENT property.</param>
        /// <param name="eNABLED_ELEMENT">Initial value of the ENABLED_ELEMENT property.</param>
        public static D_ELEMENT CreateD_ELEMENT(global::System.Int32 c_ELEMENT, global::System.String n_ELEMENT, global::System.String dISPLAY_ELEMENT, global::System.Int32 eNABLED_ELEMENT)
        {
            D_ELEMENT d_ELEMENT = new D_ELEMENT();
            d_ELEMENT.C_ELEMENT = c_ELEMENT;
            d_ELEMENT.N_ELEMENT = n_ELEMENT;
            d_ELEMENT.DISPLAY_ELEMENT = dISPLAY_ELEMENT;
            d_ELEMENT.ENABLED_ELEMENT = eNABLED_ELEMENT;
            return d_ELEMENT;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_ELEMENT
        {
            get
            {
                return _C_ELEMENT;
            }
            set
            {
                if (_C_ELEMENT != value)
                {
                    OnC_ELEMENTChanging(value);
                    ReportPropertyChanging("C_ELEMENT");
                    _C_ELEMENT = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_ELEMENT");
                    OnC_ELEMENTChanged();
                }
            }
        }
        private global::System.Int32 _C_ELEMENT;
        partial void OnC_ELEMENTChanging(global::System.Int32 value);
        partial void OnC_ELEMENTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String N_ELEMENT
        {
            get
            {
                return _N_ELEMENT;
            }
            set
            {
                OnN_ELEMENTChanging(value);
                ReportPropertyChanging("N_ELEMENT");
                _N_ELEMENT = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_ELEMENT");
                OnN_ELEMENTChanged();
            }
        }
        private global::System.String _N_ELEMENT;
        partial void OnN_ELEMENTChanging(global::System.String value);
        partial void OnN_ELEMENTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DISPLAY_ELEMENT
        {
            get
            {
                return _DISPLAY_ELEMENT;
            }
            set
            {
                OnDISPLAY_ELEMENTChanging(value);
                ReportPropertyChanging("DISPLAY_ELEMENT");
                _DISPLAY_ELEMENT = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("DISPLAY_ELEMENT");
                OnDISPLAY_ELEMENTChanged();
            }
        }
        private global::System.String _DISPLAY_ELEMENT;
        partial void OnDISPLAY_ELEMENTChanging(global::System.String value);
        partial void OnDISPLAY_ELEMENTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ENABLED_ELEMENT
        {
            get
            {
                return _ENABLED_ELEMENT;
            }
            set
            {
                OnENABLED_ELEMENTChanging(value);
                ReportPropertyChanging("ENABLED_ELEMENT");
                _ENABLED_ELEMENT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ENABLED_ELEMENT");
                OnENABLED_ELEMENTChanged();
            }
        }
        private global::System.Int32 _ENABLED_ELEMENT;
        partial void OnENABLED_ELEMENTChanging(global::System.Int32 value);
        partial void OnENABLED_ELEMENTChanged();

        #endregion

    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SmetaDBModel", Name="D_MONTHS")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class D_MONTHS : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new D_MONTHS object.
        /// </summary>
        /// <param name="c_MONTH">Initial value of the C_MONTH property.</param>
        /// <param name="n_MONTH">Initial value of the N_MONTH property.</param>
        public static D_MONTHS CreateD_MONTHS(global::System.Int32 c_MONTH, global::System.String n_MONTH)
        {
            D_MONTHS d_MONTHS = new D_MONTHS();
            d_MONTHS.C_MONTH = c_MONTH;
            d_MONTHS.N_MONTH = n_MONTH;
            return d_MONTHS;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_MONTH
        {
            get
            {
                return _C_MONTH;
            }
            set
            {
                if (_C_MONTH != value)
                {
                    OnC_MONTHChanging(value);
                    ReportPropertyChanging("C_MONTH");
                    _C_MONTH = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_MONTH");
                    OnC_MONTHChanged();
                }
            }
        }
        private global::System.Int32 _C_MONTH;
        partial void OnC_MONTHChanging(global::System.Int32 value);
        partial void OnC_MONTHChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String N_MONTH
        {
            get
            {
                return _N_MONTH;
            }
            set
            {
                OnN_MONTHChanging(value);
                ReportPropertyChanging("N_MONTH");
                _N_MONTH = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_MONTH");
                OnN_MONTHChanged();
            }
        }
        private global::System.String _N_MONTH;
        partial void OnN_MONTHChanging(global::System.String value);
        partial void OnN_MONTHChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SmetaDBModel", "FK_D_SMETA_D_MONTH_BEG", "D_SMETA")]
        public EntityCollection<D_SMETA> D_SMETA
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_SMETA>("SmetaDBModel.FK_D_SMETA_D_MONTH_BEG", "D_SMETA");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_SMETA>("SmetaDBModel.FK_D_SMETA_D_MONTH_BEG", "D_SMETA", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SmetaDBModel", "FK_D_SMETA_D_MONTH_END", "D_SMETA")]
        public EntityCollection<D_SMETA> D_SMETA1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_SMETA>("SmetaDBModel.FK_D_SMETA_D_MONTH_END", "D_SMETA");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_SMETA>("SmetaDBModel.FK_D_SMETA_D_MONTH_END", "D_SMETA", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SmetaDBModel", Name="D_NEWS")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class D_NEWS : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new D_NEWS object.
        /// </summary>
        /// <param name="c_NEWS">Initial value of the C_NEWS property.</param>
        /// <param name="c_APPLICATION">Initial value of the C_APPLICATION property.</param>
        /// <param name="dATE_BEGIN">Initial value of the DATE_BEGIN property.</param>
        /// <param name="dATE_END">Initial value of the DATE_END property.</param>
        public static D_NEWS CreateD_NEWS(global::System.Int32 c_NEWS, global::System.Int32 c_APPLICATION, global::System.DateTime dATE_BEGIN, global::System.DateTime dATE_END)
        {
            D_NEWS d_NEWS = new D_NEWS();
            d_NEWS.C_NEWS = c_NEWS;
            d_NEWS.C_APPLICATION = c_APPLICATION;
            d_NEWS.DATE_BEGIN = dATE_BEGIN;
            d_NEWS.DATE_END = dATE_END;
            return d_NEWS;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_NEWS
        {
            get
            {
                return _C_NEWS;
            }
            set
            {
                if (_C_NEWS != value)
                {
                    OnC_NEWSChanging(value);
                    ReportPropertyChanging("C_NEWS");
                    _C_NEWS = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_NEWS");
                    OnC_NEWSChanged();
                }
            }
        }
        private global::System.Int32 _C_NEWS;
        partial void OnC_NEWSChanging(global::System.Int32 value);
        partial void OnC_NEWSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String N_NEWS
        {
            get
            {
                return _N_NEWS;
            }
            set
            {
                OnN_NEWSChanging(value);
                ReportPropertyChanging("N_NEWS");
                _N_NEWS = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("N_NEWS");
                OnN_NEWSChanged();
            }
        }
        private global::System.String _N_NEWS;
        partial void OnN_NEWSChanging(global::System.String value);
        partial void OnN_NEWSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TEXT_NEWS
        {
            get
            {
                return _TEXT_NEWS;
            }
            set
            {
                OnTEXT_NEWSChanging(value);
                ReportPropertyChanging("TEXT_NEWS");
                _TEXT_NEWS = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TEXT_NEWS");
                OnTEXT_NEWSChanged();
            }
        }
        private global::System.String _TEXT_NEWS;
        partial void OnTEXT_NEWSChanging(global::System.String value);
        partial void OnTEXT_NEWSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Byte[] IMAGE
        {
            get
            {
                return StructuralObject.GetValidValue(_IMAGE);
            }
            set
            {
                OnIMAGEChanging(value);
                ReportPropertyChanging("IMAGE");
                _IMAGE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IMAGE");
                OnIMAGEChanged();
            }
        }
        private global::System.Byte[] _IMAGE;
        partial void OnIMAGEChanging(global::System.Byte[] value);
        partial void OnIMAGEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_APPLICATION
        {
            get
            {
                return _C_APPLICATION;
            }
            set
            {
                OnC_APPLICATIONChanging(value);
                ReportPropertyChanging("C_APPLICATION");
                _C_APPLICATION = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_APPLICATION");
                OnC_APPLICATIONChanged();
            }
        }
        private global::System.Int32 _C_APPLICATION;
        partial void OnC_APPLICATIONChanging(global::System.Int32 value);
        partial void OnC_APPLICATIONChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime DATE_BEGIN
        {
            get
            {
                return _DATE_BEGIN;
            }
            set
            {
                OnDATE_BEGINChanging(value);
                ReportPropertyChanging("DATE_BEGIN");
                _DATE_BEGIN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_BEGIN");
                OnDATE_BEGINChanged();
            }
        }
        private global::System.DateTime _DATE_BEGIN;
        partial void OnDATE_BEGINChanging(global::System.DateTime value);
        partial void OnDATE_BEGINChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime DATE_END
        {
            get
            {
                return _DATE_END;
            }
            set
            {
                OnDATE_ENDChanging(value);
                ReportPropertyChanging("DATE_END");
                _DATE_END = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_END");
                OnDATE_ENDChanged();
            }
        }
        private global::System.DateTime _DATE_END;
        partial void OnDATE_ENDChanging(global::System.DateTime value);
        partial void OnDATE_ENDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ENABLED
        {
            get
            {
                return _ENABLED;
            }
            set
            {
                OnENABLEDChanging(value);
                ReportPropertyChanging("ENABLED");
                _ENABLED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ENABLED");
                OnENABLEDChanged();
            }
        }
        private global::System.Boolean _ENABLED = false;
        partial void OnENABLEDChanging(global::System.Boolean value);
        partial void OnENABLEDChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SmetaDBModel", "FK_D_NEWS_D_APPLICATION", "D_APPLICATION")]
        public D_APPLICATION D_APPLICATION
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_APPLICATION>("SmetaDBModel.FK_D_NEWS_D_APPLICATION", "D_APPLICATION").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_APPLICATION>("SmetaDBModel.FK_D_NEWS_D_APPLICATION", "D_APPLICATION").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_APPLICATION> D_APPLICATIONReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_APPLICATION>("SmetaDBModel.FK_D_NEWS_D_APPLICATION", "D_APPLICATION");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_APPLICATION>("SmetaDBModel.FK_D_NEWS_D_APPLICATION", "D_APPLICATION", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SmetaDBModel", Name="D_ROLE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class D_ROLE : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new D_ROLE object.
        /// </summary>
        /// <param name="c_ROLE">Initial value of the C_ROLE property.</param>
        /// <param name="n_ROLE">Initial value of the N_ROLE property.</param>
        /// <param name="eNABLED">Initial value of the ENABLED property.</param>
        public static D_ROLE CreateD_ROLE(global::System.Int32 c_ROLE, global::System.String n_ROLE, global::System.Int32 eNABLED)
        {
            D_ROLE d_ROLE = new D_ROLE();
            d_ROLE.C_ROLE = c_ROLE;
            d_ROLE.N_ROLE = n_ROLE;
            d_ROLE.ENABLED = eNABLED;
            return d_ROLE;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_ROLE
        {
            get
            {
                return _C_ROLE;
            }
            set
            {
                if (_C_ROLE != value)
                {
                    OnC_ROLEChanging(value);
                    ReportPropertyChanging("C_ROLE");
                    _C_ROLE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_ROLE");
                    OnC_ROLEChanged();
                }
            }
        }
        private global::System.Int32 _C_ROLE;
        partial void OnC_ROLEChanging(global::System.Int32 value);
        partial void OnC_ROLEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String N_ROLE
        {
            get
            {
                return _N_ROLE;
            }
            set
            {
                OnN_ROLEChanging(value);
                ReportPropertyChanging("N_ROLE");
                _N_ROLE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_ROLE");
                OnN_ROLEChanged();
            }
        }
        private global::System.String _N_ROLE;
        partial void OnN_ROLEChanging(global::System.String value);
        partial void OnN_ROLEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ENABLED
        {
            get
            {
                return _ENABLED;
            }
            set
            {
                OnENABLEDChanging(value);
                ReportPropertyChanging("ENABLED");
                _ENABLED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ENABLED");
                OnENABLEDChanged();
            }
        }
        private global::System.Int32 _ENABLED;
        partial void OnENABLEDChanging(global::System.Int32 value);
        partial void OnENABLEDChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SmetaDBModel", "FK_D_USER_D_ROLE", "D_USER")]
        public EntityCollection<D_USER> D_USER
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_USER>("SmetaDBModel.FK_D_USER_D_ROLE", "D_USER");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_USER>("SmetaDBModel.FK_D_USER_D_ROLE", "D_USER", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
