/*
 * Defines an Entity Framework entity for ArmModel's D_MAKER type: a person record with name parts,
 * contact and job fields, two timestamps, a display name and an active marker, linked to one
 * D_CONTRACTOR and to many D_JOURNAL rows. Scalar setters wrap each write in
 * ReportPropertyChanging and ReportPropertyChanged so an ObjectContext sees the change, and pass
 * the value through StructuralObject.SetValidValue, which for strings enforces the column's
 * nullability. Relationships go through the RelationshipManager, with FK_D_MAKER_D_CONTRACTOR as a
 * single reference and FK_D_JOURNAL_D_MAKER as a collection. CreateD_MAKER supplies all
 * non-nullable members in one call.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ArmSADIS.DataModels
{
  [DataContract(IsReference = true)]
  [EdmEntityType(NamespaceName = "ArmModel", Name = "D_MAKER")]
  [Serializable]
  public class D_MAKER : EntityObject
  {
    private int _C_MAKER;
    private int _C_CONTRACTOR;
    private string _SURNAME;
    private string _NAME;
    private string _PATRONYMIC;
    private string _PHONE;
    private string _DEPARTMENT;
    private string _POST;
    private DateTime _DATE_UPDATE;
    private DateTime _DATE_CREATE;
    private string _DISPLAY_NAME;
    private byte _IS_ACTIVE;

    [DataMember]
    [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
    public int C_MAKER
    {
      get
      {
        return this._C_MAKER;
      }
      set
      {
        // Only the key setter checks for an unchanged value: assigning the same C_MAKER raises no
        // notifications, while a different one goes through the full change-tracking sequence.
        if (this._C_MAKER == value)
          return;
        this.ReportPropertyChanging("C_MAKER");
        this._C_MAKER = StructuralObject.SetValidValue(value);
        this.ReportPropertyChanged("C_MAKER");
      }
    }

    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
    [DataMember]
    public int C_CONTRACTOR
    {
      get
      {
        return this._C_CONTRACTOR;
      }
      set
      {
        // Non-key setters have no equality check, so assigning the value already held still raises
        // both notifications. Nothing in this class ties C_CONTRACTOR to the D_CONTRACTOR
        // navigation property.
        this.ReportPropertyChanging("C_CONTRACTOR");
        this._C_CONTRACTOR = StructuralObject.SetValidValue(value);
        this.ReportPropertyChanged("C_CONTRACTOR");
      }
    }

    [DataMember]
    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
    public string SURNAME
    {
      get
      {
        return this._SURNAME;
      }
      set
      {
        this.ReportPropertyChanging("SURNAME");
        // The true argument lets SetValidValue accept null, matching IsNullable = true; the name
        // parts, phone, department and post all follow this pattern.
        this._SURNAME = StructuralObject.SetValidValue(value, true);
        this.ReportPropertyChanged("SURNAME");
      }
    }

    [DataMember]
    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
    public string NAME
    {
      get
      {
        return this._NAME;
      }
      set
      {
        this.ReportPropertyChanging("NAME");
        this._NAME = StructuralObject.SetValidValue(value, true);
        this.ReportPropertyChanged("NAME");
      }
    }

    [DataMember]
    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
    public string PATRONYMIC
    {
      get
      {
        return this._PATRONYMIC;
      }
      set
      {
        this.ReportPropertyChanging("PATRONYMIC");
        this._PATRONYMIC = StructuralObject.SetValidValue(value, true);
        this.ReportPropertyChanged("PATRONYMIC");
      }
    }

    [DataMember]
    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
    public string PHONE
    {
      get
      {
        return this._PHONE;
      }
      set
      {
        this.ReportPropertyChanging("PHONE");
        this._PHONE = StructuralObject.SetValidValue(value, true);
        this.ReportPropertyChanged("PHONE");
      }
    }

    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
    [DataMember]
    public string DEPARTMENT
    {
      get
      {
        return this._DEPARTMENT;
      }
      set
      {
        this.ReportPropertyChanging("DEPARTMENT");
        this._DEPARTMENT = StructuralObject.SetValidValue(value, true);
        this.ReportPropertyChanged("DEPARTMENT");
      }
    }

    [DataMember]
    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
    public string POST
    {
      get
      {
        return this._POST;
      }
      set
      {
        this.ReportPropertyChanging("POST");
        this._POST = StructuralObject.SetValidValue(value, true);
        this.ReportPropertyChanged("POST");
      }
    }

    [DataMember]
    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
    public DateTime DATE_UPDATE
    {
      get
      {
        return this._DATE_UPDATE;
      }
      set
      {
        this.ReportPropertyChanging("DATE_UPDATE");
        // The DateTime is stored as given. Neither timestamp is set automatically, and one that is
        // never assigned keeps default(DateTime), which is DateTime.MinValue.
        this._DATE_UPDATE = StructuralObject.SetValidValue(value);
        this.ReportPropertyChanged("DATE_UPDATE");
      }
    }

    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
    [DataMember]
    public DateTime DATE_CREATE
    {
      get
      {
        return this._DATE_CREATE;
      }
      set
      {
        this.ReportPropertyChanging("DATE_CREATE");
        this._DATE_CREATE = StructuralObject.SetValidValue(value);
        this.ReportPropertyChanged("DATE_CREATE");
      }
    }

    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
    [DataMember]
    public string DISPLAY_NAME
    {
      get
      {
        return this._DISPLAY_NAME;
      }
      set
      {
        this.ReportPropertyChanging("DISPLAY_NAME");
        // DISPLAY_NAME is the only non-nullable string here; false makes SetValidValue throw on
        // null, so a missing display name fails at assignment rather than being stored.
        this._DISPLAY_NAME = StructuralObject.SetValidValue(value, false);
        this.ReportPropertyChanged("DISPLAY_NAME");
      }
    }

    [DataMember]
    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
    public byte IS_ACTIVE
    {
      get
      {
        return this._IS_ACTIVE;
      }
      set
      {
        this.ReportPropertyChanging("IS_ACTIVE");
        // Any byte is accepted; nothing limits it to particular values.
        this._IS_ACTIVE = StructuralObject.SetValidValue(value);
        this.ReportPropertyChanged("IS_ACTIVE");
      }
    }

    /// <summary>
    /// The contractor is left out of XML and SOAP serialization but kept for DataContract
    /// serialization, where IsReference = true on the class keeps shared and back-pointing objects
    /// as references.
    /// </summary>
    [XmlIgnore]
    [DataMember]
    [EdmRelationshipNavigationProperty("ArmModel", "FK_D_MAKER_D_CONTRACTOR", "D_CONTRACTOR")]
    [SoapIgnore]
    public D_CONTRACTOR D_CONTRACTOR
    {
      get
      {
        return ((IEntityWithRelationships) this).RelationshipManager.GetRelatedReference<D_CONTRACTOR>("ArmModel.FK_D_MAKER_D_CONTRACTOR", "D_CONTRACTOR").Value;
      }
      set
      {
        ((IEntityWithRelationships) this).RelationshipManager.GetRelatedReference<D_CONTRACTOR>("ArmModel.FK_D_MAKER_D_CONTRACTOR", "D_CONTRACTOR").Value = value;
      }
    }

    [Browsable(false)]
    [DataMember]
    public EntityReference<D_CONTRACTOR> D_CONTRACTORReference
    {
      get
      {
        return ((IEntityWithRelationships) this).RelationshipManager.GetRelatedReference<D_CONTRACTOR>("ArmModel.FK_D_MAKER_D_CONTRACTOR", "D_CONTRACTOR");
      }
      set
      {
        // Setting null is ignored and the current reference stays; a non-null reference goes to
        // InitializeRelatedReference.
        if (value == null)
          return;
        ((IEntityWithRelationships) this).RelationshipManager.InitializeRelatedReference<D_CONTRACTOR>("ArmModel.FK_D_MAKER_D_CONTRACTOR", "D_CONTRACTOR", value);
      }
    }

    [SoapIgnore]
    [XmlIgnore]
    [DataMember]
    [EdmRelationshipNavigationProperty("ArmModel", "FK_D_JOURNAL_D_MAKER", "D_JOURNAL")]
    public EntityCollection<D_JOURNAL> D_JOURNAL
    {
      // This is the many side of FK_D_JOURNAL_D_MAKER: the getter returns the EntityCollection the
      // relationship manager holds for this end. The setter ignores null and passes a non-null
      // collection to InitializeRelatedCollection.
      get
      {
        return ((IEntityWithRelationships) this).RelationshipManager.GetRelatedCollection<D_JOURNAL>("ArmModel.FK_D_JOURNAL_D_MAKER", "D_JOURNAL");
      }
      set
      {
        if (value == null)
          return;
        ((IEntityWithRelationships) this).RelationshipManager.InitializeRelatedCollection<D_JOURNAL>("ArmModel.FK_D_JOURNAL_D_MAKER", "D_JOURNAL", value);
      }
    }

    /// <summary>
    /// Sets every non-nullable member and leaves the six nullable strings and both navigation
    /// properties unset; since each assignment runs its setter, a null dISPLAY_NAME throws.
    /// </summary>
    public static D_MAKER CreateD_MAKER(int c_MAKER, int c_CONTRACTOR, DateTime dATE_UPDATE, DateTime dATE_CREATE, string dISPLAY_NAME, byte iS_ACTIVE)
    {
      return new D_MAKER()
      {
        C_MAKER = c_MAKER,
        C_CONTRACTOR = c_CONTRACTOR,
        DATE_UPDATE = dATE_UPDATE,
        DATE_CREATE = dATE_CREATE,
        DISPLAY_NAME = dISPLAY_NAME,
        IS_ACTIVE = iS_ACTIVE
      };
    }
  }
}
