#pragma warning disable 1591

using System;

namespace ArmSADIS.DataModels
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityType(NamespaceName="ArmModel", Name="D_GENERAL_CONTRACT")]
    [global::System.Runtime.Serialization.DataContract(IsReference=true)]
    [global::System.Serializable()]
    public partial class D_GENERAL_CONTRACT : global::System.Data.Objects.DataClasses.EntityObject
    {
    #region Фабричный метод
    
    /// <summary>
    /// Create a new D_GENERAL_CONTRACT object.
    /// </summary>
    public static D_GENERAL_CONTRACT CreateD_GENERAL_CONTRACT(global::System.Int32 c_GENERAL_CONTRACT, global::System.String n_GENERAL_CONTRACT, global::System.String nUMBER, global::System.Int32 c_MONTH_BEGIN, global::System.Int32 c_MONTH_END)
    {
        // Only the key, the two required strings and both month codes are set.
        // C_GENERAL_CONTRACTOR, C_TYPE_CONTRACT and DATE_BEGIN stay null, and no navigation is
        // attached. A null n_GENERAL_CONTRACT or nUMBER makes SetValidValue in those setters
        // throw, so a half-filled object is never returned.
        D_GENERAL_CONTRACT d_GENERAL_CONTRACT = new D_GENERAL_CONTRACT();
        // The values go through the properties rather than the fields, so the change notifications
        // fire. Example: CreateD_GENERAL_CONTRACT(7, ...) passes the guard because 7 differs from
        // the default 0, and the key is stored. Passing 0 leaves the field at 0 and runs no key
        // hooks at all.
        d_GENERAL_CONTRACT.C_GENERAL_CONTRACT = c_GENERAL_CONTRACT;
        d_GENERAL_CONTRACT.N_GENERAL_CONTRACT = n_GENERAL_CONTRACT;
        d_GENERAL_CONTRACT.NUMBER = nUMBER;
        d_GENERAL_CONTRACT.C_MONTH_BEGIN = c_MONTH_BEGIN;
        d_GENERAL_CONTRACT.C_MONTH_END = c_MONTH_END;
        return d_GENERAL_CONTRACT;
    }

    #endregion

    #region Простые свойства
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
    [global::System.Runtime.Serialization.DataMember()]
    public global::System.Int32 C_GENERAL_CONTRACT
    {
        get
        {
            return _C_GENERAL_CONTRACT;
        }
        set
        {
            // Only the key setter has this equality guard, so assigning the current key does
            // nothing. A real change goes through ReportPropertyChanging, which Entity Framework
            // rejects with an InvalidOperationException once the entity is attached, because key
            // members of a tracked entity cannot be modified. Assign a different key only before
            // the object is added to a context.
            if (_C_GENERAL_CONTRACT != value)
            {
                // The hook runs while the field still holds the old value and receives the new
                // one. It can inspect the new value or throw, but it returns void and cannot
                // replace it. If no partial class supplies a body, the compiler removes the call.
                OnC_GENERAL_CONTRACTChanging(value);
                ReportPropertyChanging("C_GENERAL_CONTRACT");
                // For Int32, SetValidValue hands the value back unchanged; the call keeps every
                // setter in the same shape.
                _C_GENERAL_CONTRACT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_GENERAL_CONTRACT");
                OnC_GENERAL_CONTRACTChanged();
            }
        }
    }
    /// <summary>
    /// Backing field for the key. It is 0 until the factory or the setter assigns a different
    /// value.
    /// </summary>
    private global::System.Int32 _C_GENERAL_CONTRACT;
    /// <summary>
    /// These are declarations only; a partial class may implement them to validate or react to
    /// changes of the key.
    /// </summary>
    partial void OnC_GENERAL_CONTRACTChanging(global::System.Int32 value);
    partial void OnC_GENERAL_CONTRACTChanged();
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
    [global::System.Runtime.Serialization.DataMember()]
    public global::System.String N_GENERAL_CONTRACT
    {
        get
        {
            return _N_GENERAL_CONTRACT;
        }
        set
        {
            // Unlike the key, there is no equality guard here. Assigning the same string still
            // raises both notifications and reports the property to the change tracker.
            OnN_GENERAL_CONTRACTChanging(value);
            ReportPropertyChanging("N_GENERAL_CONTRACT");
            // The false argument marks the column as non-nullable. A null makes SetValidValue
            // throw a ConstraintException after ReportPropertyChanging has already fired. The
            // field keeps its old value and ReportPropertyChanged is never raised.
            _N_GENERAL_CONTRACT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
            ReportPropertyChanged("N_GENERAL_CONTRACT");
            OnN_GENERAL_CONTRACTChanged();
        }
    }
    private global::System.String _N_GENERAL_CONTRACT;
    partial void OnN_GENERAL_CONTRACTChanging(global::System.String value);
    partial void OnN_GENERAL_CONTRACTChanged();
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [global::System.Runtime.Serialization.DataMember()]
    public Nullable<global::System.Int32> C_GENERAL_CONTRACTOR
    {
        get
        {
            return _C_GENERAL_CONTRACTOR;
        }
        set
        {
            // The column is nullable, so null is accepted and stored as given; no lookup checks
            // that a contractor with this code exists.
            OnC_GENERAL_CONTRACTORChanging(value);
            ReportPropertyChanging("C_GENERAL_CONTRACTOR");
            _C_GENERAL_CONTRACTOR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            ReportPropertyChanged("C_GENERAL_CONTRACTOR");
            OnC_GENERAL_CONTRACTORChanged();
        }
    }
    private Nullable<global::System.Int32> _C_GENERAL_CONTRACTOR;
    partial void OnC_GENERAL_CONTRACTORChanging(Nullable<global::System.Int32> value);
    partial void OnC_GENERAL_CONTRACTORChanged();
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [global::System.Runtime.Serialization.DataMember()]
    public Nullable<global::System.Int32> C_TYPE_CONTRACT
    {
        get
        {
            return _C_TYPE_CONTRACT;
        }
        set
        {
            // Nullable code column; any Int32 or null passes SetValidValue unchanged.
            OnC_TYPE_CONTRACTChanging(value);
            ReportPropertyChanging("C_TYPE_CONTRACT");
            _C_TYPE_CONTRACT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            ReportPropertyChanged("C_TYPE_CONTRACT");
            OnC_TYPE_CONTRACTChanged();
        }
    }
    private Nullable<global::System.Int32> _C_TYPE_CONTRACT;
    partial void OnC_TYPE_CONTRACTChanging(Nullable<global::System.Int32> value);
    partial void OnC_TYPE_CONTRACTChanged();
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
    [global::System.Runtime.Serialization.DataMember()]
    public global::System.String NUMBER
    {
        get
        {
            return _NUMBER;
        }
        set
        {
            OnNUMBERChanging(value);
            ReportPropertyChanging("NUMBER");
            // NUMBER is required like N_GENERAL_CONTRACT: null throws from SetValidValue, while
            // any non-null string, of any length, is stored.
            _NUMBER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
            ReportPropertyChanged("NUMBER");
            OnNUMBERChanged();
        }
    }
    private global::System.String _NUMBER;
    partial void OnNUMBERChanging(global::System.String value);
    partial void OnNUMBERChanged();
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    [global::System.Runtime.Serialization.DataMember()]
    public Nullable<global::System.DateTime> DATE_BEGIN
    {
        get
        {
            return _DATE_BEGIN;
        }
        set
        {
            OnDATE_BEGINChanging(value);
            ReportPropertyChanging("DATE_BEGIN");
            // Nullable date; no range or ordering check is done here.
            _DATE_BEGIN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            ReportPropertyChanged("DATE_BEGIN");
            OnDATE_BEGINChanged();
        }
    }
    private Nullable<global::System.DateTime> _DATE_BEGIN;
    partial void OnDATE_BEGINChanging(Nullable<global::System.DateTime> value);
    partial void OnDATE_BEGINChanged();
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
    [global::System.Runtime.Serialization.DataMember()]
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
            // Any Int32 is accepted, including 0 and negative values. Nothing in this setter
            // checks that it names an existing D_MONTH row.
            _C_MONTH_BEGIN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
    [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
    [global::System.Runtime.Serialization.DataMember()]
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
            // Nothing relates this value to C_MONTH_BEGIN, so this class accepts an end month that
            // comes before the begin month.
            _C_MONTH_END = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            ReportPropertyChanged("C_MONTH_END");
            OnC_MONTH_ENDChanged();
        }
    }
    private global::System.Int32 _C_MONTH_END;
    partial void OnC_MONTH_ENDChanging(global::System.Int32 value);
    partial void OnC_MONTH_ENDChanged();

    #endregion

    #region Навигационные свойства
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("ArmModel", "FK_D_CONTRACT_D_GENERAL_CONTRACT", "D_CONTRACT")]
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.Xml.Serialization.SoapIgnoreAttribute()]
    [global::System.Runtime.Serialization.DataMember()]
    public global::System.Data.Objects.DataClasses.EntityCollection<global::ArmSADIS.DataModels.D_CONTRACT> D_CONTRACT
    {
        // The navigation properties are skipped by the XML and SOAP serializers but kept by
        // DataContractSerializer. DataContract(IsReference=true) lets that serializer write the
        // cycle contract, contractor, contract collection as object references instead of
        // recursing without end.
        get
        {
            // Returns the collection the RelationshipManager holds for this relationship and role.
            // An empty collection can mean there are no related rows or that they have not been
            // loaded.
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::ArmSADIS.DataModels.D_CONTRACT>("ArmModel.FK_D_CONTRACT_D_GENERAL_CONTRACT", "D_CONTRACT");
        }
        set
        {
            // A null assignment is ignored rather than clearing the relationship. A non-null
            // collection is handed to the manager as this end's collection.
            if ((value != null))
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::ArmSADIS.DataModels.D_CONTRACT>("ArmModel.FK_D_CONTRACT_D_GENERAL_CONTRACT", "D_CONTRACT", value);
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("ArmModel", "FK_D_GENERAL_CONTRACT_D_GENERAL_CONTRACTOR", "D_GENERAL_CONTRACTOR")]
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.Xml.Serialization.SoapIgnoreAttribute()]
    [global::System.Runtime.Serialization.DataMember()]
    public global::ArmSADIS.DataModels.D_GENERAL_CONTRACTOR D_GENERAL_CONTRACTOR
    {
        get
        {
            // Returns the reference's current Value. It is null when no contractor is related or
            // the reference has not been loaded.
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ArmSADIS.DataModels.D_GENERAL_CONTRACTOR>("ArmModel.FK_D_GENERAL_CONTRACT_D_GENERAL_CONTRACTOR", "D_GENERAL_CONTRACTOR").Value;
        }
        // Assigning null removes the relationship; assigning an entity replaces the current one.
        // D_GENERAL_CONTRACTOR.D_GENERAL_CONTRACT uses the same relationship name, and Entity
        // Framework keeps both ends in step.
        set
        {
            ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ArmSADIS.DataModels.D_GENERAL_CONTRACTOR>("ArmModel.FK_D_GENERAL_CONTRACT_D_GENERAL_CONTRACTOR", "D_GENERAL_CONTRACTOR").Value = value;
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataMember()]
    [global::System.ComponentModel.Browsable(false)]
    public global::System.Data.Objects.DataClasses.EntityReference<global::ArmSADIS.DataModels.D_GENERAL_CONTRACTOR> D_GENERAL_CONTRACTORReference
    {
        get
        {
            // Exposes the EntityReference itself, so callers can call Load, read IsLoaded or set
            // EntityKey without fetching the entity. Browsable(false) hides it from property
            // grids.
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ArmSADIS.DataModels.D_GENERAL_CONTRACTOR>("ArmModel.FK_D_GENERAL_CONTRACT_D_GENERAL_CONTRACTOR", "D_GENERAL_CONTRACTOR");
        }
        set
        {
            // Null is ignored here too, so this property cannot detach the reference object.
            if ((value != null))
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::ArmSADIS.DataModels.D_GENERAL_CONTRACTOR>("ArmModel.FK_D_GENERAL_CONTRACT_D_GENERAL_CONTRACTOR", "D_GENERAL_CONTRACTOR", value);
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("ArmModel", "FK_D_GENERAL_CONTRACT_D_MONTH_BEGIN", "D_MONTH")]
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.Xml.Serialization.SoapIgnoreAttribute()]
    [global::System.Runtime.Serialization.DataMember()]
    public global::ArmSADIS.DataModels.D_MONTH D_MONTH
    {
        get
        {
            // Despite its plain name, this navigation follows FK_D_GENERAL_CONTRACT_D_MONTH_BEGIN,
            // the begin-month relationship. Both it and D_MONTH1 target D_MONTH, so the
            // relationship name, not the type, decides which month row is returned.
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ArmSADIS.DataModels.D_MONTH>("ArmModel.FK_D_GENERAL_CONTRACT_D_MONTH_BEGIN", "D_MONTH").Value;
        }
        set
        {
            ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ArmSADIS.DataModels.D_MONTH>("ArmModel.FK_D_GENERAL_CONTRACT_D_MONTH_BEGIN", "D_MONTH").Value = value;
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataMember()]
    [global::System.ComponentModel.Browsable(false)]
    public global::System.Data.Objects.DataClasses.EntityReference<global::ArmSADIS.DataModels.D_MONTH> D_MONTHReference
    {
        get
        {
            // Reference object for the begin-month relationship; use it to Load or inspect that
            // month without going through D_MONTH.
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ArmSADIS.DataModels.D_MONTH>("ArmModel.FK_D_GENERAL_CONTRACT_D_MONTH_BEGIN", "D_MONTH");
        }
        set
        {
            if ((value != null))
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::ArmSADIS.DataModels.D_MONTH>("ArmModel.FK_D_GENERAL_CONTRACT_D_MONTH_BEGIN", "D_MONTH", value);
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("ArmModel", "FK_D_GENERAL_CONTRACT_D_MONTH_END", "D_MONTH")]
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.Xml.Serialization.SoapIgnoreAttribute()]
    [global::System.Runtime.Serialization.DataMember()]
    public global::ArmSADIS.DataModels.D_MONTH D_MONTH1
    {
        get
        {
            // This is the end-month counterpart of D_MONTH: same target type, different
            // relationship string. Exchanging the two strings would swap begin and end months
            // without any error.
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ArmSADIS.DataModels.D_MONTH>("ArmModel.FK_D_GENERAL_CONTRACT_D_MONTH_END", "D_MONTH").Value;
        }
        set
        {
            ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ArmSADIS.DataModels.D_MONTH>("ArmModel.FK_D_GENERAL_CONTRACT_D_MONTH_END", "D_MONTH").Value = value;
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataMember()]
    [global::System.ComponentModel.Browsable(false)]
    public global::System.Data.Objects.DataClasses.EntityReference<global::ArmSADIS.DataModels.D_MONTH> D_MONTH1Reference
    {
        get
        {
            // Must use the same relationship name as D_MONTH1, or the reference and the entity it
            // returns would describe different months.
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ArmSADIS.DataModels.D_MONTH>("ArmModel.FK_D_GENERAL_CONTRACT_D_MONTH_END", "D_MONTH");
        }
        set
        {
            if ((value != null))
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::ArmSADIS.DataModels.D_MONTH>("ArmModel.FK_D_GENERAL_CONTRACT_D_MONTH_END", "D_MONTH", value);
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("ArmModel", "FK_D_GENERAL_CONTRACT_S_TYPE_CONTRACT", "S_TYPE_CONTRACT")]
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.Xml.Serialization.SoapIgnoreAttribute()]
    [global::System.Runtime.Serialization.DataMember()]
    public global::ArmSADIS.DataModels.S_TYPE_CONTRACT S_TYPE_CONTRACT
    {
        get
        {
            // Related contract type through FK_D_GENERAL_CONTRACT_S_TYPE_CONTRACT. It is null when
            // no type is related or the reference has not been loaded.
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ArmSADIS.DataModels.S_TYPE_CONTRACT>("ArmModel.FK_D_GENERAL_CONTRACT_S_TYPE_CONTRACT", "S_TYPE_CONTRACT").Value;
        }
        set
        {
            ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ArmSADIS.DataModels.S_TYPE_CONTRACT>("ArmModel.FK_D_GENERAL_CONTRACT_S_TYPE_CONTRACT", "S_TYPE_CONTRACT").Value = value;
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataMember()]
    [global::System.ComponentModel.Browsable(false)]
    public global::System.Data.Objects.DataClasses.EntityReference<global::ArmSADIS.DataModels.S_TYPE_CONTRACT> S_TYPE_CONTRACTReference
    {
        get
        {
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ArmSADIS.DataModels.S_TYPE_CONTRACT>("ArmModel.FK_D_GENERAL_CONTRACT_S_TYPE_CONTRACT", "S_TYPE_CONTRACT");
        }
        set
        {
            if ((value != null))
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::ArmSADIS.DataModels.S_TYPE_CONTRACT>("ArmModel.FK_D_GENERAL_CONTRACT_S_TYPE_CONTRACT", "S_TYPE_CONTRACT", value);
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("ArmModel", "FK_TEMP_SELECTED_OBJECTS_D_GENERAL_CONTRACT", "TEMP_SELECTED_OBJECTS")]
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.Xml.Serialization.SoapIgnoreAttribute()]
    [global::System.Runtime.Serialization.DataMember()]
    public global::System.Data.Objects.DataClasses.EntityCollection<global::ArmSADIS.DataModels.TEMP_SELECTED_OBJECTS> TEMP_SELECTED_OBJECTS
    {
        get
        {
            // Collection end of FK_TEMP_SELECTED_OBJECTS_D_GENERAL_CONTRACT; rows only appear here
            // once loaded or attached.
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::ArmSADIS.DataModels.TEMP_SELECTED_OBJECTS>("ArmModel.FK_TEMP_SELECTED_OBJECTS_D_GENERAL_CONTRACT", "TEMP_SELECTED_OBJECTS");
        }
        set
        {
            // As with D_CONTRACT, a null value leaves the existing collection in place.
            if ((value != null))
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::ArmSADIS.DataModels.TEMP_SELECTED_OBJECTS>("ArmModel.FK_TEMP_SELECTED_OBJECTS_D_GENERAL_CONTRACT", "TEMP_SELECTED_OBJECTS", value);
            }
        }
    }

    #endregion
    }
}
