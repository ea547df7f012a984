/*
 * Defines an Entity Framework entity for ArmModel's D_JOURNAL_VEHICLE type, holding a vehicle id,
 * name and type tied to one D_JOURNAL row. Every scalar setter wraps its write in
 * ReportPropertyChanging and ReportPropertyChanged so the owning ObjectContext can track the
 * change. The navigation properties go through the RelationshipManager on the
 * FK_D_JOURNAL_VEHICLE_D_JOURNAL association.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ArmSADIS.DataModels
{
  [EdmEntityType(NamespaceName = "ArmModel", Name = "D_JOURNAL_VEHICLE")]
  [DataContract(IsReference = true)]
  [Serializable]
  public class D_JOURNAL_VEHICLE : EntityObject
  {
    private int _C_JOURNAL_VEHICLE;
    private int _C_JOURNAL;
    private int? _VEHICLE_ID;
    private string _VEHICLE_NAME;
    private string _VEHICLE_TYPE;

    [DataMember]
    [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
    public int C_JOURNAL_VEHICLE
    {
      get
      {
        return this._C_JOURNAL_VEHICLE;
      }
      set
      {
        // On the key, assigning the current value returns before any notification, so re-setting
        // the same key reports no change; a different value still goes through
        // ReportPropertyChanging.
        if (this._C_JOURNAL_VEHICLE == value)
          return;
        this.ReportPropertyChanging("C_JOURNAL_VEHICLE");
        this._C_JOURNAL_VEHICLE = StructuralObject.SetValidValue(value);
        this.ReportPropertyChanged("C_JOURNAL_VEHICLE");
      }
    }

    [DataMember]
    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
    public int C_JOURNAL
    {
      get
      {
        return this._C_JOURNAL;
      }
      set
      {
        this.ReportPropertyChanging("C_JOURNAL");
        this._C_JOURNAL = StructuralObject.SetValidValue(value);
        this.ReportPropertyChanged("C_JOURNAL");
      }
    }

    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
    [DataMember]
    public int? VEHICLE_ID
    {
      get
      {
        return this._VEHICLE_ID;
      }
      set
      {
        this.ReportPropertyChanging("VEHICLE_ID");
        this._VEHICLE_ID = StructuralObject.SetValidValue(value);
        this.ReportPropertyChanged("VEHICLE_ID");
      }
    }

    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
    [DataMember]
    public string VEHICLE_NAME
    {
      get
      {
        return this._VEHICLE_NAME;
      }
      set
      {
        this.ReportPropertyChanging("VEHICLE_NAME");
        // The false argument makes SetValidValue reject null, matching IsNullable = false, so a
        // null name throws here instead of being stored; VEHICLE_TYPE below works the same way.
        this._VEHICLE_NAME = StructuralObject.SetValidValue(value, false);
        this.ReportPropertyChanged("VEHICLE_NAME");
      }
    }

    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
    [DataMember]
    public string VEHICLE_TYPE
    {
      get
      {
        return this._VEHICLE_TYPE;
      }
      set
      {
        this.ReportPropertyChanging("VEHICLE_TYPE");
        this._VEHICLE_TYPE = StructuralObject.SetValidValue(value, false);
        this.ReportPropertyChanged("VEHICLE_TYPE");
      }
    }

    /// <summary>
    /// The related journal is left out of XML and SOAP serialization but kept as a DataMember, so
    /// only DataContract serialization carries it; IsReference = true on the class keeps such
    /// back-references as references.
    /// </summary>
    [SoapIgnore]
    [XmlIgnore]
    [EdmRelationshipNavigationProperty("ArmModel", "FK_D_JOURNAL_VEHICLE_D_JOURNAL", "D_JOURNAL")]
    [DataMember]
    public D_JOURNAL D_JOURNAL
    {
      get
      {
        return ((IEntityWithRelationships) this).RelationshipManager.GetRelatedReference<D_JOURNAL>("ArmModel.FK_D_JOURNAL_VEHICLE_D_JOURNAL", "D_JOURNAL").Value;
      }
      set
      {
        ((IEntityWithRelationships) this).RelationshipManager.GetRelatedReference<D_JOURNAL>("ArmModel.FK_D_JOURNAL_VEHICLE_D_JOURNAL", "D_JOURNAL").Value = value;
      }
    }

    [Browsable(false)]
    [DataMember]
    public EntityReference<D_JOURNAL> D_JOURNALReference
    {
      get
      {
        return ((IEntityWithRelationships) this).RelationshipManager.GetRelatedReference<D_JOURNAL>("ArmModel.FK_D_JOURNAL_VEHICLE_D_JOURNAL", "D_JOURNAL");
      }
      set
      {
        // A null reference is ignored and the existing relationship is left untouched; only a
        // non-null one is handed to InitializeRelatedReference.
        if (value == null)
          return;
        ((IEntityWithRelationships) this).RelationshipManager.InitializeRelatedReference<D_JOURNAL>("ArmModel.FK_D_JOURNAL_VEHICLE_D_JOURNAL", "D_JOURNAL", value);
      }
    }

    /// <summary>
    /// Sets every non-nullable scalar and leaves VEHICLE_ID null; each assignment runs its setter,
    /// so a null name or type throws here.
    /// </summary>
    public static D_JOURNAL_VEHICLE CreateD_JOURNAL_VEHICLE(int c_JOURNAL_VEHICLE, int c_JOURNAL, string vEHICLE_NAME, string vEHICLE_TYPE)
    {
      return new D_JOURNAL_VEHICLE()
      {
        C_JOURNAL_VEHICLE = c_JOURNAL_VEHICLE,
        C_JOURNAL = c_JOURNAL,
        VEHICLE_NAME = vEHICLE_NAME,
        VEHICLE_TYPE = vEHICLE_TYPE
      };
    }
  }
}
