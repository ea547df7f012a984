#pragma warning disable 1591

using System;

namespace ArmSADIS.DataModels
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityType(NamespaceName="ArmModel", Name="D_GENERAL_CONTRACTOR")]
    [global::System.Runtime.Serialization.DataContract(IsReference=true)]
    [global::System.Serializable()]
    public partial class D_GENERAL_CONTRACTOR : global::System.Data.Objects.DataClasses.EntityObject
    {
    #region Фабричный метод
    
    /// <summary>
    /// Create a new D_GENERAL_CONTRACTOR object.
    /// </summary>
    public static D_GENERAL_CONTRACTOR CreateD_GENERAL_CONTRACTOR(global::System.Int32 c_GENERAL_CONTRACTOR, global::System.String n_GENERAL_CONTRACTOR)
    {
        // Sets only the key and the required name. NDS, C_CONTRACTOR and the six text columns
        // start as null. A null n_GENERAL_CONTRACTOR makes the name setter throw, so no object is
        // returned.
        D_GENERAL_CONTRACTOR d_GENERAL_CONTRACTOR = new D_GENERAL_CONTRACTOR();
        // Example: CreateD_GENERAL_CONTRACTOR(0, name) leaves the key at its default 0 and fires
        // no key notifications, because the guarded setter sees no change. Any nonzero id goes
        // through the full sequence.
        d_GENERAL_CONTRACTOR.C_GENERAL_CONTRACTOR = c_GENERAL_CONTRACTOR;
        d_GENERAL_CONTRACTOR.N_GENERAL_CONTRACTOR = n_GENERAL_CONTRACTOR;
        return d_GENERAL_CONTRACTOR;
    }

    #endregion

    #region Простые свойства
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
    [global::System.Runtime.Serialization.DataMember()]
    public global::System.Int32 C_GENERAL_CONTRACTOR
    {
        get
        {
            return _C_GENERAL_CONTRACTOR;
        }
        set
        {
            // The guard makes re-assigning the same key harmless. A different key on an attached
            // entity is refused by Entity Framework when ReportPropertyChanging runs, because key
            // members of a tracked entity cannot be modified.
            if (_C_GENERAL_CONTRACTOR != value)
            {
                // The hook sees the new value before the tracker is told and can throw to stop the
                // assignment. With no implementation, the call is compiled away.
                OnC_GENERAL_CONTRACTORChanging(value);
                ReportPropertyChanging("C_GENERAL_CONTRACTOR");
                _C_GENERAL_CONTRACTOR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_GENERAL_CONTRACTOR");
                OnC_GENERAL_CONTRACTORChanged();
            }
        }
    }
    /// <summary>
    /// Holds the key; it is 0 until something assigns it.
    /// </summary>
    private global::System.Int32 _C_GENERAL_CONTRACTOR;
    partial void OnC_GENERAL_CONTRACTORChanging(global::System.Int32 value);
    partial void OnC_GENERAL_CONTRACTORChanged();
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
    [global::System.Runtime.Serialization.DataMember()]
    public global::System.String N_GENERAL_CONTRACTOR
    {
        get
        {
            return _N_GENERAL_CONTRACTOR;
        }
        set
        {
            // There is no equality guard, so assigning the current name still reports the property
            // as changing and changed.
            OnN_GENERAL_CONTRACTORChanging(value);
            ReportPropertyChanging("N_GENERAL_CONTRACTOR");
            // The false argument makes null invalid: SetValidValue throws a ConstraintException
            // and the old name stays in the field.
            _N_GENERAL_CONTRACTOR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
            ReportPropertyChanged("N_GENERAL_CONTRACTOR");
            OnN_GENERAL_CONTRACTORChanged();
        }
    }
    private global::System.String _N_GENERAL_CONTRACTOR;
    partial void OnN_GENERAL_CONTRACTORChanging(global::System.String value);
    partial void OnN_GENERAL_CONTRACTORChanged();
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [global::System.Runtime.Serialization.DataMember()]
    public Nullable<global::System.Double> NDS
    {
        get
        {
            return _NDS;
        }
        set
        {
            OnNDSChanging(value);
            ReportPropertyChanging("NDS");
            // Any double or null is stored as given; this setter has no range check.
            _NDS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            ReportPropertyChanged("NDS");
            OnNDSChanged();
        }
    }
    private Nullable<global::System.Double> _NDS;
    partial void OnNDSChanging(Nullable<global::System.Double> value);
    partial void OnNDSChanged();
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [global::System.Runtime.Serialization.DataMember()]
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
            // The true argument allows null. Null and non-null strings of any length are stored as
            // given.
            _SURNAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
            ReportPropertyChanged("SURNAME");
            OnSURNAMEChanged();
        }
    }
    private global::System.String _SURNAME;
    partial void OnSURNAMEChanging(global::System.String value);
    partial void OnSURNAMEChanged();
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [global::System.Runtime.Serialization.DataMember()]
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
            // Same nullable string rule as SURNAME: null is accepted.
            _NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
            ReportPropertyChanged("NAME");
            OnNAMEChanged();
        }
    }
    private global::System.String _NAME;
    partial void OnNAMEChanging(global::System.String value);
    partial void OnNAMEChanged();
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [global::System.Runtime.Serialization.DataMember()]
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
            // Nullable like SURNAME and NAME; nothing here checks that the three name parts are
            // filled together.
            _PATRONYMIC = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
            ReportPropertyChanged("PATRONYMIC");
            OnPATRONYMICChanged();
        }
    }
    private global::System.String _PATRONYMIC;
    partial void OnPATRONYMICChanging(global::System.String value);
    partial void OnPATRONYMICChanged();
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [global::System.Runtime.Serialization.DataMember()]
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
            // Free text with no format check; null is allowed.
            _PHONE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
            ReportPropertyChanged("PHONE");
            OnPHONEChanged();
        }
    }
    private global::System.String _PHONE;
    partial void OnPHONEChanging(global::System.String value);
    partial void OnPHONEChanged();
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [global::System.Runtime.Serialization.DataMember()]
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
            // Nullable text with no lookup against any department table.
            _DEPARTMENT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
            ReportPropertyChanged("DEPARTMENT");
            OnDEPARTMENTChanged();
        }
    }
    private global::System.String _DEPARTMENT;
    partial void OnDEPARTMENTChanging(global::System.String value);
    partial void OnDEPARTMENTChanged();
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [global::System.Runtime.Serialization.DataMember()]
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
            // Nullable text; stored as given.
            _POST = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
            ReportPropertyChanged("POST");
            OnPOSTChanged();
        }
    }
    private global::System.String _POST;
    partial void OnPOSTChanging(global::System.String value);
    partial void OnPOSTChanged();
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [global::System.Runtime.Serialization.DataMember()]
    public Nullable<global::System.Int32> C_CONTRACTOR
    {
        get
        {
            return _C_CONTRACTOR;
        }
        set
        {
            OnC_CONTRACTORChanging(value);
            ReportPropertyChanging("C_CONTRACTOR");
            // A nullable code that this class never copies to or from the D_CONTRACTOR navigation
            // below.
            _C_CONTRACTOR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            ReportPropertyChanged("C_CONTRACTOR");
            OnC_CONTRACTORChanged();
        }
    }
    private Nullable<global::System.Int32> _C_CONTRACTOR;
    partial void OnC_CONTRACTORChanging(Nullable<global::System.Int32> value);
    partial void OnC_CONTRACTORChanged();

    #endregion

    #region Навигационные свойства
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("ArmModel", "FK_TABLES_USERS_D_GENERAL_CONTRACTOR", "TABLES_USERS")]
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.Xml.Serialization.SoapIgnoreAttribute()]
    [global::System.Runtime.Serialization.DataMember()]
    public global::System.Data.Objects.DataClasses.EntityCollection<global::ArmSADIS.DataModels.TABLES_USERS> TABLES_USERS
    {
        // These navigations are ignored by the XML and SOAP serializers but serialized as data
        // members. IsReference=true on the class lets cycles such as contractor, contracts,
        // contractor be written as references.
        get
        {
            // Returns the manager's collection for FK_TABLES_USERS_D_GENERAL_CONTRACTOR. It stays
            // empty until the related rows are loaded or attached.
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::ArmSADIS.DataModels.TABLES_USERS>("ArmModel.FK_TABLES_USERS_D_GENERAL_CONTRACTOR", "TABLES_USERS");
        }
        set
        {
            // Null is ignored, so this setter never clears the collection.
            if ((value != null))
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::ArmSADIS.DataModels.TABLES_USERS>("ArmModel.FK_TABLES_USERS_D_GENERAL_CONTRACTOR", "TABLES_USERS", value);
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("ArmModel", "FK_D_GENERAL_CONTRACT_D_GENERAL_CONTRACTOR", "D_GENERAL_CONTRACT")]
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.Xml.Serialization.SoapIgnoreAttribute()]
    [global::System.Runtime.Serialization.DataMember()]
    public global::System.Data.Objects.DataClasses.EntityCollection<global::ArmSADIS.DataModels.D_GENERAL_CONTRACT> D_GENERAL_CONTRACT
    {
        get
        {
            // This is the inverse of D_GENERAL_CONTRACT.D_GENERAL_CONTRACTOR: both use
            // FK_D_GENERAL_CONTRACT_D_GENERAL_CONTRACTOR. Adding a contract here sets that
            // contract's reference, and Entity Framework keeps the two ends in step.
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::ArmSADIS.DataModels.D_GENERAL_CONTRACT>("ArmModel.FK_D_GENERAL_CONTRACT_D_GENERAL_CONTRACTOR", "D_GENERAL_CONTRACT");
        }
        set
        {
            // A null assignment leaves the current collection untouched rather than removing all
            // contracts.
            if ((value != null))
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::ArmSADIS.DataModels.D_GENERAL_CONTRACT>("ArmModel.FK_D_GENERAL_CONTRACT_D_GENERAL_CONTRACTOR", "D_GENERAL_CONTRACT", value);
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("ArmModel", "FK_D_GENERAL_CONTRACTOR_D_CONTRACTOR", "D_CONTRACTOR")]
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.Xml.Serialization.SoapIgnoreAttribute()]
    [global::System.Runtime.Serialization.DataMember()]
    public global::ArmSADIS.DataModels.D_CONTRACTOR D_CONTRACTOR
    {
        get
        {
            // Returns the related D_CONTRACTOR. It is null when none is related or the reference
            // has not been loaded.
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ArmSADIS.DataModels.D_CONTRACTOR>("ArmModel.FK_D_GENERAL_CONTRACTOR_D_CONTRACTOR", "D_CONTRACTOR").Value;
        }
        // Assigning null breaks the relationship; assigning an entity replaces the current one.
        set
        {
            ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ArmSADIS.DataModels.D_CONTRACTOR>("ArmModel.FK_D_GENERAL_CONTRACTOR_D_CONTRACTOR", "D_CONTRACTOR").Value = value;
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataMember()]
    [global::System.ComponentModel.Browsable(false)]
    public global::System.Data.Objects.DataClasses.EntityReference<global::ArmSADIS.DataModels.D_CONTRACTOR> D_CONTRACTORReference
    {
        get
        {
            // Gives access to the EntityReference for Load, IsLoaded or EntityKey.
            // Browsable(false) keeps it out of property grids.
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ArmSADIS.DataModels.D_CONTRACTOR>("ArmModel.FK_D_GENERAL_CONTRACTOR_D_CONTRACTOR", "D_CONTRACTOR");
        }
        set
        {
            // Null is ignored, as in the other Reference setters.
            if ((value != null))
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::ArmSADIS.DataModels.D_CONTRACTOR>("ArmModel.FK_D_GENERAL_CONTRACTOR_D_CONTRACTOR", "D_CONTRACTOR", value);
            }
        }
    }

    #endregion
    }
}
