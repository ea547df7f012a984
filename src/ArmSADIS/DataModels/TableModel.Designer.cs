using System;

namespace ArmSADIS.DataModels
{
    #region Базовый класс для объекта TABLES_UPDATES
    /// <summary>
    /// Нет документации по XML для данного типа.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="TABLES_UPDATES")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class TABLES_UPDATES : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Фабричный метод
    
        /// <summary>
        /// Создание нового объекта TABLES_UPDATES.
        /// </summary>
        /// <param name="c_UPDATE">Исходное значение свойства C_UPDATE.</param>
        /// <param name="cODE">Исходное значение свойства CODE.</param>
        /// <param name="dATE_PASP">Исходное значение свойства DATE_PASP.</param>
        public static TABLES_UPDATES CreateTABLES_UPDATES(global::System.Int32 c_UPDATE, global::System.Int32 cODE, global::System.String dATE_PASP)
        {
            TABLES_UPDATES tABLES_UPDATES = new TABLES_UPDATES();
            tABLES_UPDATES.C_UPDATE = c_UPDATE;
            tABLES_UPDATES.CODE = cODE;
            tABLES_UPDATES.DATE_PASP = dATE_PASP;
            return tABLES_UPDATES;
        }

        #endregion

        #region Простые свойства
    
        /// <summary>
        /// Нет документации по XML для данного свойства.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 C_UPDATE
        {
            get
            {
                return _C_UPDATE;
            }
            set
            {
                if (_C_UPDATE != value)
                {
                    C_UPDATEChanging(value);
                    ReportPropertyChanging("C_UPDATE");
                    _C_UPDATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_UPDATE");
                    C_UPDATEChanged();
                }
            }
        }
        private global::System.Int32 _C_UPDATE;
        partial void C_UPDATEChanging(global::System.Int32 value);
        partial void C_UPDATEChanged();
    
        /// <summary>
        /// Нет документации по XML для данного свойства.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CODE
        {
            get
            {
                return _CODE;
            }
            set
            {
                CODEChanging(value);
                ReportPropertyChanging("CODE");
                _CODE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CODE");
                CODEChanged();
            }
        }
        private global::System.Int32 _CODE;
        partial void CODEChanging(global::System.Int32 value);
        partial void CODEChanged();
    
        /// <summary>
        /// Нет документации по XML для данного свойства.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DESCRIPTION
        {
            get
            {
                return _DESCRIPTION;
            }
            set
            {
                DESCRIPTIONChanging(value);
                ReportPropertyChanging("DESCRIPTION");
                _DESCRIPTION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DESCRIPTION");
                DESCRIPTIONChanged();
            }
        }
        private global::System.String _DESCRIPTION;
        partial void DESCRIPTIONChanging(global::System.String value);
        partial void DESCRIPTIONChanged();
    
        /// <summary>
        /// Нет документации по XML для данного свойства.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DATE_PASP
        {
            get
            {
                return _DATE_PASP;
            }
            set
            {
                DATE_PASPChanging(value);
                ReportPropertyChanging("DATE_PASP");
                _DATE_PASP = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("DATE_PASP");
                DATE_PASPChanged();
            }
        }
        private global::System.String _DATE_PASP;
        partial void DATE_PASPChanging(global::System.String value);
        partial void DATE_PASPChanged();
    
        /// <summary>
        /// Нет документации по XML для данного свойства.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> BUILD
        {
            get
            {
                return _BUILD;
            }
            set
            {
                BUILDChanging(value);
                ReportPropertyChanging("BUILD");
                _BUILD = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BUILD");
                BUILDChanged();
            }
        }
        private Nullable<global::System.Int32> _BUILD;
        partial void BUILDChanging(Nullable<global::System.Int32> value);
        partial void BUILDChanged();

        #endregion

    
    }

    #endregion
    
    #region Базовый класс для объекта TABLES_USERS
    /// <summary>
    /// Нет документации по XML для данного типа.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="TABLES_USERS")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class TABLES_USERS : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Фабричный метод
    
        /// <summary>
        /// Создание нового объекта TABLES_USERS.
        /// </summary>
        /// <param name="c_USER">Исходное значение свойства C_USER.</param>
        /// <param name="lOGIN">Исходное значение свойства LOGIN.</param>
        /// <param name="pASSWORD">Исходное значение свойства PASSWORD.</param>
        /// <param name="dISPLAY_NAME">Исходное значение свойства DISPLAY_NAME.</param>
        /// <param name="c_ROLE">Исходное значение свойства C_ROLE.</param>
        public static TABLES_USERS CreateTABLES_USERS(global::System.Int32 c_USER, global::System.String lOGIN, global::System.String pASSWORD, global::System.String dISPLAY_NAME, global::System.Int32 c_ROLE)
        {
            TABLES_USERS tABLES_USERS = new TABLES_USERS();
            tABLES_USERS.C_USER = c_USER;
            tABLES_USERS.LOGIN = lOGIN;
            tABLES_USERS.PASSWORD = pASSWORD;
            tABLES_USERS.DISPLAY_NAME = dISPLAY_NAME;
            tABLES_USERS.C_ROLE = c_ROLE;
            return tABLES_USERS;
        }

        #endregion

        #region Простые свойства
    
        /// <summary>
        /// Нет документации по XML для данного свойства.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 C_USER
        {
            get
            {
                return _C_USER;
            }
            set
            {
                if (_C_USER != value)
                {
                    C_USERChanging(value);
                    ReportPropertyChanging("C_USER");
                    _C_USER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_USER");
                    C_USERChanged();
                }
            }
        }
        private global::System.Int32 _C_USER;
        partial void C_USERChanging(global::System.Int32 value);
        partial void C_USERChanged();
    
        /// <summary>
        /// Нет документации по XML для данного свойства.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LOGIN
        {
            get
            {
                return _LOGIN;
            }
            set
            {
                LOGINChanging(value);
                ReportPropertyChanging("LOGIN");
                _LOGIN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("LOGIN");
                LOGINChanged();
            }
        }
        private global::System.String _LOGIN;
        partial void LOGINChanging(global::System.String value);
        partial void LOGINChanged();
    
        /// <summary>
        /// Нет документации по XML для данного свойства.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PASSWORD
        {
            get
            {
                return _PASSWORD;
            }
            set
            {
                PASSWORDChanging(value);
                ReportPropertyChanging("PASSWORD");
                _PASSWORD = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PASSWORD");
                PASSWORDChanged();
            }
        }
        private global::System.String _PASSWORD;
        partial void PASSWORDChanging(global::System.String value);
        partial void PASSWORDChanged();
    
        /// <summary>
        /// Нет документации по XML для данного свойства.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> C_CONTRACTOR
        {
            get
            {
                return _C_CONTRACTOR;
            }
            set
            {
                C_CONTRACTORChanging(value);
                ReportPropertyChanging("C_CONTRACTOR");
                _C_CONTRACTOR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_CONTRACTOR");
                C_CONTRACTORChanged();
            }
        }
        private Nullable<global::System.Int32> _C_CONTRACTOR;
        partial void C_CONTRACTORChanging(Nullable<global::System.Int32> value);
        partial void C_CONTRACTORChanged();
    
        /// <summary>
        /// Нет документации по XML для данного свойства.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> C_GENERAL_CONTRACTOR
        {
            get
            {
                return _C_GENERAL_CONTRACTOR;
            }
            set
            {
                C_GENERAL_CONTRACTORChanging(value);
                ReportPropertyChanging("C_GENERAL_CONTRACTOR");
                _C_GENERAL_CONTRACTOR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_GENERAL_CONTRACTOR");
                C_GENERAL_CONTRACTORChanged();
            }
        }
        private Nullable<global::System.Int32> _C_GENERAL_CONTRACTOR;
        partial void C_GENERAL_CONTRACTORChanging(Nullable<global::System.Int32> value);
        partial void C_GENERAL_CONTRACTORChanged();
    
        /// <summary>
        /// Нет документации по XML для данного свойства.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DISPLAY_NAME
        {
            get
            {
                return _DISPLAY_NAME;
            }
            set
            {
                DISPLAY_NAMEChanging(value);
                ReportPropertyChanging("DISPLAY_NAME");
                _DISPLAY_NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("DISPLAY_NAME");
                DISPLAY_NAMEChanged();
            }
        }
        private global::System.String _DISPLAY_NAME;
        partial void DISPLAY_NAMEChanging(global::System.String value);
        partial void DISPLAY_NAMEChanged();
    
        /// <summary>
        /// Нет документации по XML для данного свойства.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Byte> ENABLED
        {
            get
            {
                return _ENABLED;
            }
            set
            {
                ENABLEDChanging(value);
                ReportPropertyChanging("ENABLED");
                _ENABLED = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ENABLED");
                ENABLEDChanged();
            }
        }
        private Nullable<global::System.Byte> _ENABLED;
        partial void ENABLEDChanging(Nullable<global::System.Byte> value);
        partial void ENABLEDChanged();
    
        /// <summary>
        /// Нет документации по XML для данного свойства.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> DATE_PASP
        {
            get
            {
                return _DATE_PASP;
            }
            set
            {
                DATE_PASPChanging(value);
                ReportPropertyChanging("DATE_PASP");
                _DATE_PASP = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_PASP");
                DATE_PASPChanged();
            }
        }
        private Nullable<global::System.DateTime> _DATE_PASP;
        partial void DATE_PASPChanging(Nullable<global::System.DateTime> value);
        partial void DATE_PASPChanged();
    
        /// <summary>
        /// Нет документации по XML для данного свойства.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 C_ROLE
        {
            get
            {
                return _C_ROLE;
            }
            set
            {
                C_ROLEChanging(value);
                ReportPropertyChanging("C_ROLE");
                _C_ROLE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_ROLE");
                C_ROLEChanged();
            }
        }
        private global::System.Int32 _C_ROLE;
        partial void C_ROLEChanging(global::System.Int32 value);
        partial void C_ROLEChanged();

        #endregion

        #region Навигационные свойства
    
        /// <summary>
        /// Нет документации по XML для данного свойства.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TABLES_USERS_D_CONTRACTOR", "D_CONTRACTOR")]
        public D_CONTRACTOR D_CONTRACTOR
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_CONTRACTOR>("ArmModel.FK_TABLES_USERS_D_CONTRACTOR", "D_CONTRACTOR").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_CONTRACTOR>("ArmModel.FK_TABLES_USERS_D_CONTRACTOR", "D_CONTRACTOR").Value = value;
            }
        }
        /// <summary>
        /// Вернуть ссылку EntityReference (но не сам объект) для этой ссылки.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<D_CONTRACTOR> D_CONTRACTORReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_CONTRACTOR>("ArmModel.FK_TABLES_USERS_D_CONTRACTOR", "D_CONTRACTOR");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_CONTRACTOR>("ArmModel.FK_TABLES_USERS_D_CONTRACTOR", "D_CONTRACTOR", value);
                }
            }
        }
    
        /// <summary>
        /// Нет документации по XML для данного свойства.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TABLES_USERS_D_GENERAL_CONTRACTOR", "D_GENERAL_CONTRACTOR")]
        public D_GENERAL_CONTRACTOR D_GENERAL_CONTRACTOR
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_GENERAL_CONTRACTOR>("ArmModel.FK_TABLES_USERS_D_GENERAL_CONTRACTOR", "D_GENERAL_CONTRACTOR").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_GENERAL_CONTRACTOR>("ArmModel.FK_TABLES_USERS_D_GENERAL_CONTRACTOR", "D_GENERAL_CONTRACTOR").Value = value;
            }
        }
        /// <summary>
        /// Вернуть ссылку EntityReference (но не сам объект) для этой ссылки.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<D_GENERAL_CONTRACTOR> D_GENERAL_CONTRACTORReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_GENERAL_CONTRACTOR>("ArmModel.FK_TABLES_USERS_D_GENERAL_CONTRACTOR", "D_GENERAL_CONTRACTOR");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_GENERAL_CONTRACTOR>("ArmModel.FK_TABLES_USERS_D_GENERAL_CONTRACTOR", "D_GENERAL_CONTRACTOR", value);
                }
            }
        }
    
        /// <summary>
        /// Нет документации по XML для данного свойства.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TABLES_USERS_TABLES_ROLES", "TABLES_ROLES")]
        public TABLES_ROLES TABLES_ROLES
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TABLES_ROLES>("ArmModel.FK_TABLES_USERS_TABLES_ROLES", "TABLES_ROLES").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TABLES_ROLES>("ArmModel.FK_TABLES_USERS_TABLES_ROLES", "TABLES_ROLES").Value = value;
            }
        }
        /// <summary>
        /// Вернуть ссылку EntityReference (но не сам объект) для этой ссылки.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<TABLES_ROLES> TABLES_ROLESReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TABLES_ROLES>("ArmModel.FK_TABLES_USERS_TABLES_ROLES", "TABLES_ROLES");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TABLES_ROLES>("ArmModel.FK_TABLES_USERS_TABLES_ROLES", "TABLES_ROLES", value);
                }
            }
        }

        #endregion
    
    }

    #endregion
}
