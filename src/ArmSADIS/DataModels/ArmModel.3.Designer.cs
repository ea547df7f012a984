using System;
using System.Data.Objects.DataClasses;

#pragma warning disable 1591

namespace ArmSADIS.DataModels
{

/// <summary>
/// No Metadata Documentation available.
/// </summary>
[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
[global::System.Serializable()]
[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_OBJECT_TYPE_POKR")]
public partial class D_OBJECT_TYPE_POKR : global::System.Data.Objects.DataClasses.EntityObject
{
    /// <summary>
    /// Create a new D_OBJECT_TYPE_POKR object.
    /// </summary>
    /// <param name="c_OBJECT_TYPE_POKR">Initial value of the C_OBJECT_TYPE_POKR property.</param>
    /// <param name="c_OBJECT">Initial value of the C_OBJECT property.</param>
    /// <param name="bEGKM">Initial value of the BEGKM property.</param>
    /// <param name="eNDKM">Initial value of the ENDKM property.</param>
    /// <param name="c_TYPE_POKR">Initial value of the C_TYPE_POKR property.</param>
    public static D_OBJECT_TYPE_POKR CreateD_OBJECT_TYPE_POKR(int c_OBJECT_TYPE_POKR, int c_OBJECT, double bEGKM, double eNDKM, int c_TYPE_POKR)
    {
        D_OBJECT_TYPE_POKR d_OBJECT_TYPE_POKR = new D_OBJECT_TYPE_POKR();
        d_OBJECT_TYPE_POKR.C_OBJECT_TYPE_POKR = c_OBJECT_TYPE_POKR;
        d_OBJECT_TYPE_POKR.C_OBJECT = c_OBJECT;
        d_OBJECT_TYPE_POKR.BEGKM = bEGKM;
        d_OBJECT_TYPE_POKR.ENDKM = eNDKM;
        d_OBJECT_TYPE_POKR.C_TYPE_POKR = c_TYPE_POKR;
        return d_OBJECT_TYPE_POKR;
    }
    #region Primitive Properties
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    public int C_OBJECT_TYPE_POKR
    {
        get
        {
            return _C_OBJECT_TYPE_POKR;
        }
        set
        {
            if (_C_OBJECT_TYPE_POKR != value)
            {
                OnC_OBJECT_TYPE_POKRChanging(value);
                ReportPropertyChanging("C_OBJECT_TYPE_POKR");
                _C_OBJECT_TYPE_POKR = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_OBJECT_TYPE_POKR");
                OnC_OBJECT_TYPE_POKRChanged();
            }
        }
    }
    private int _C_OBJECT_TYPE_POKR;
    partial void OnC_OBJECT_TYPE_POKRChanging(int value);
    partial void OnC_OBJECT_TYPE_POKRChanged();

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    public int C_OBJECT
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
    private int _C_OBJECT;
    partial void OnC_OBJECTChanging(int value);
    partial void OnC_OBJECTChanged();

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    public double BEGKM
    {
        get
        {
            return _BEGKM;
        }
        set
        {
            OnBEGKMChanging(value);
            ReportPropertyChanging("BEGKM");
            _BEGKM = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("BEGKM");
            OnBEGKMChanged();
        }
    }
    private double _BEGKM;
    partial void OnBEGKMChanging(double value);
    partial void OnBEGKMChanged();

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    public double ENDKM
    {
        get
        {
            return _ENDKM;
        }
        set
        {
            OnENDKMChanging(value);
            ReportPropertyChanging("ENDKM");
            _ENDKM = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("ENDKM");
            OnENDKMChanged();
        }
    }
    private double _ENDKM;
    partial void OnENDKMChanging(double value);
    partial void OnENDKMChanged();

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    public int C_TYPE_POKR
    {
        get
        {
            return _C_TYPE_POKR;
        }
        set
        {
            OnC_TYPE_POKRChanging(value);
            ReportPropertyChanging("C_TYPE_POKR");
            _C_TYPE_POKR = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("C_TYPE_POKR");
            OnC_TYPE_POKRChanged();
        }
    }
    private int _C_TYPE_POKR;
    partial void OnC_TYPE_POKRChanging(int value);
    partial void OnC_TYPE_POKRChanged();

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    public global::System.Nullable<global::System.DateTime> DATE_UPDATE
    {
        get
        {
            return _DATE_UPDATE;
        }
        set
        {
            OnDATE_UPDATEChanging(value);
            ReportPropertyChanging("DATE_UPDATE");
            _DATE_UPDATE = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("DATE_UPDATE");
            OnDATE_UPDATEChanged();
        }
    }
    private global::System.Nullable<global::System.DateTime> _DATE_UPDATE;
    partial void OnDATE_UPDATEChanging(global::System.Nullable<global::System.DateTime> value);
    partial void OnDATE_UPDATEChanged();

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    public global::System.Nullable<global::System.DateTime> DATE_CREATE
    {
        get
        {
            return _DATE_CREATE;
        }
        set
        {
            OnDATE_CREATEChanging(value);
            ReportPropertyChanging("DATE_CREATE");
            _DATE_CREATE = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("DATE_CREATE");
            OnDATE_CREATEChanged();
        }
    }
    private global::System.Nullable<global::System.DateTime> _DATE_CREATE;
    partial void OnDATE_CREATEChanging(global::System.Nullable<global::System.DateTime> value);
    partial void OnDATE_CREATEChanged();

    #endregion

    #region Navigation Properties
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_TYPE_POKR_S_TYPE_POKR", "S_TYPE_POKR")]
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.Xml.Serialization.SoapIgnoreAttribute()]
    public ArmSADIS.DataModels.S_TYPE_POKR S_TYPE_POKR
    {
        get
        {
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.S_TYPE_POKR>("ArmModel.FK_D_OBJECT_TYPE_POKR_S_TYPE_POKR", "S_TYPE_POKR").Value;
        }
        set
        {
            ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.S_TYPE_POKR>("ArmModel.FK_D_OBJECT_TYPE_POKR_S_TYPE_POKR", "S_TYPE_POKR").Value = value;
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public global::System.Data.Objects.DataClasses.EntityReference<ArmSADIS.DataModels.S_TYPE_POKR> S_TYPE_POKRReference
    {
        get
        {
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.S_TYPE_POKR>("ArmModel.FK_D_OBJECT_TYPE_POKR_S_TYPE_POKR", "S_TYPE_POKR");
        }
        set
        {
            if ((value != null))
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ArmSADIS.DataModels.S_TYPE_POKR>("ArmModel.FK_D_OBJECT_TYPE_POKR_S_TYPE_POKR", "S_TYPE_POKR", value);
            }
        }
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.Xml.Serialization.SoapIgnoreAttribute()]
    [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_TYPE_POKR_D_OBJECT", "D_OBJECT")]
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    public ArmSADIS.DataModels.D_OBJECT D_OBJECT
    {
        get
        {
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_OBJECT>("ArmModel.FK_D_OBJECT_TYPE_POKR_D_OBJECT", "D_OBJECT").Value;
        }
        set
        {
            ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_OBJECT>("ArmModel.FK_D_OBJECT_TYPE_POKR_D_OBJECT", "D_OBJECT").Value = value;
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public global::System.Data.Objects.DataClasses.EntityReference<ArmSADIS.DataModels.D_OBJECT> D_OBJECTReference
    {
        get
        {
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_OBJECT>("ArmModel.FK_D_OBJECT_TYPE_POKR_D_OBJECT", "D_OBJECT");
        }
        set
        {
            if ((value != null))
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ArmSADIS.DataModels.D_OBJECT>("ArmModel.FK_D_OBJECT_TYPE_POKR_D_OBJECT", "D_OBJECT", value);
            }
        }
    }
    #endregion

}

/// <summary>
/// No Metadata Documentation available.
/// </summary>
[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
[global::System.Serializable()]
[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_OVERWORK")]
public partial class D_OVERWORK : global::System.Data.Objects.DataClasses.EntityObject
{
    /// <summary>
    /// Create a new D_OVERWORK object.
    /// </summary>
    /// <param name="c_OVERWORK">Initial value of the C_OVERWORK property.</param>
    /// <param name="c_WORK">Initial value of the C_WORK property.</param>
    /// <param name="c_OBJECT_ELEMENT">Initial value of the C_OBJECT_ELEMENT property.</param>
    public static D_OVERWORK CreateD_OVERWORK(int c_OVERWORK, int c_WORK, int c_OBJECT_ELEMENT)
    {
        D_OVERWORK d_OVERWORK = new D_OVERWORK();
        d_OVERWORK.C_OVERWORK = c_OVERWORK;
        d_OVERWORK.C_WORK = c_WORK;
        d_OVERWORK.C_OBJECT_ELEMENT = c_OBJECT_ELEMENT;
        return d_OVERWORK;
    }
    #region Primitive Properties
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    public int C_OVERWORK
    {
        get
        {
            return _C_OVERWORK;
        }
        set
        {
            OnC_OVERWORKChanging(value);
            ReportPropertyChanging("C_OVERWORK");
            _C_OVERWORK = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("C_OVERWORK");
            OnC_OVERWORKChanged();
        }
    }
    private int _C_OVERWORK;
    partial void OnC_OVERWORKChanging(int value);
    partial void OnC_OVERWORKChanged();

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    public int C_OBJECT_ELEMENT
    {
        get
        {
            return _C_OBJECT_ELEMENT;
        }
        set
        {
            if (_C_OBJECT_ELEMENT != value)
            {
                OnC_OBJECT_ELEMENTChanging(value);
                ReportPropertyChanging("C_OBJECT_ELEMENT");
                _C_OBJECT_ELEMENT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_OBJECT_ELEMENT");
                OnC_OBJECT_ELEMENTChanged();
            }
        }
    }
    private int _C_OBJECT_ELEMENT;
    partial void OnC_OBJECT_ELEMENTChanging(int value);
    partial void OnC_OBJECT_ELEMENTChanged();
    #endregion

    #region Navigation Properties
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.Xml.Serialization.SoapIgnoreAttribute()]
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OVERWORK_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT")]
    public ArmSADIS.DataModels.D_OBJECT_ELEMENT D_OBJECT_ELEMENT
    {
        get
        {
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_OBJECT_ELEMENT>("ArmModel.FK_D_OVERWORK_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT").Value;
        }
        set
        {
            ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_OBJECT_ELEMENT>("ArmModel.FK_D_OVERWORK_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT").Value = value;
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public global::System.Data.Objects.DataClasses.EntityReference<ArmSADIS.DataModels.D_OBJECT_ELEMENT> D_OBJECT_ELEMENTReference
    {
        get
        {
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.D_OBJECT_ELEMENT>("ArmModel.FK_D_OVERWORK_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT");
        }
        set
        {
            if ((value != null))
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ArmSADIS.DataModels.D_OBJECT_ELEMENT>("ArmModel.FK_D_OVERWORK_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT", value);
            }
        }
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.Xml.Serialization.SoapIgnoreAttribute()]
    [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OVERWORK_S_WORK", "S_WORK")]
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    public ArmSADIS.DataModels.S_WORK S_WORK
    {
        get
        {
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.S_WORK>("ArmModel.FK_D_OVERWORK_S_WORK", "S_WORK").Value;
        }
        set
        {
            ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.S_WORK>("ArmModel.FK_D_OVERWORK_S_WORK", "S_WORK").Value = value;
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public global::System.Data.Objects.DataClasses.EntityReference<ArmSADIS.DataModels.S_WORK> S_WORKReference
    {
        get
        {
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ArmSADIS.DataModels.S_WORK>("ArmModel.FK_D_OVERWORK_S_WORK", "S_WORK");
        }
        set
        {
            if ((value != null))
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ArmSADIS.DataModels.S_WORK>("ArmModel.FK_D_OVERWORK_S_WORK", "S_WORK", value);
            }
        }
    }
    #endregion

}

/// <summary>
/// No Metadata Documentation available.
/// </summary>
[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
[global::System.Serializable()]
[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_OVERWORK_DETAIL")]
public partial class D_OVERWORK_DETAIL : global::System.Data.Objects.DataClasses.EntityObject
{
    /// <summary>
    /// Create a new D_OVERWORK_DETAIL object.
    /// </summary>
    /// <param name="c_OVERWORK_DETAIL">Initial value of the C_OVERWORK_DETAIL property.</param>
    /// <param name="c_OVERWORK">Initial value of the C_OVERWORK property.</param>
    /// <param name="c_MONTH">Initial value of the C_MONTH property.</param>
    public static D_OVERWORK_DETAIL CreateD_OVERWORK_DETAIL(int c_OVERWORK_DETAIL, int c_OVERWORK, int c_MONTH)
    {
        D_OVERWORK_DETAIL d_OVERWORK_DETAIL = new D_OVERWORK_DETAIL();
        d_OVERWORK_DETAIL.C_OVERWORK_DETAIL = c_OVERWORK_DETAIL;
        d_OVERWORK_DETAIL.C_OVERWORK = c_OVERWORK;
        d_OVERWORK_DETAIL.C_MONTH = c_MONTH;
        return d_OVERWORK_DETAIL;
    }
    #region Primitive Properties
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    public int C_OVERWORK_DETAIL
    {
        get
        {
            return _C_OVERWORK_DETAIL;
        }
        set
        {
            OnC_OVERWORK_DETAILChanging(value);
            ReportPropertyChanging("C_OVERWORK_DETAIL");
            _C_OVERWORK_DETAIL = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("C_OVERWORK_DETAIL");
            OnC_OVERWORK_DETAILChanged();
        }
    }
    private int _C_OVERWORK_DETAIL;
    partial void OnC_OVERWORK_DETAILChanging(int value);
    partial void OnC_OVERWORK_DETAILChanged();

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    public int C_OVERWORK
    {
        get
        {
            return _C_OVERWORK;
        }
        set
        {
            if (_C_OVERWORK != value)
            {
                OnC_OVERWORKChanging(value);
                ReportPropertyChanging("C_OVERWORK");
                _C_OVERWORK = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_OVERWORK");
                OnC_OVERWORKChanged();
            }
        }
    }
    private int _C_OVERWORK;
    partial void OnC_OVERWORKChanging(int value);
    partial void OnC_OVERWORKChanged();

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    public int C_MONTH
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
    private int _C_MONTH;
    partial void OnC_MONTHChanging(int value);
    partial void OnC_MONTHChanged();

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<double> COSTONEWORK
    {
        get
        {
            return _COSTONEWORK;
        }
        set
        {
            OnCOSTONEWORKChanging(value);
            ReportPropertyChanging("COSTONEWORK");
            _COSTONEWORK = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("COSTONEWORK");
            OnCOSTONEWORKChanged();
        }
    }
    private Nullable<double> _COSTONEWORK;
    partial void OnCOSTONEWORKChanging(Nullable<double> value);
    partial void OnCOSTONEWORKChanged();

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<double> COSTONEWORK_NOW
    {
        get
        {
            return _COSTONEWORK_NOW;
        }
        set
        {
            OnCOSTONEWORK_NOWChanging(value);
            ReportPropertyChanging("COSTONEWORK_NOW");
            _COSTONEWORK_NOW = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("COSTONEWORK_NOW");
            OnCOSTONEWORK_NOWChanged();
        }
    }
    private Nullable<double> _COSTONEWORK_NOW;
    partial void OnCOSTONEWORK_NOWChanging(Nullable<double> value);
    partial void OnCOSTONEWORK_NOWChanged();
    #endregion

}

/// <summary>
/// No Metadata Documentation available.
/// </summary>
[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
[global::System.Serializable()]
[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_ROAD")]
public partial class D_ROAD : global::System.Data.Objects.DataClasses.EntityObject
{
    /// <summary>
    /// Create a new D_ROAD object.
    /// </summary>
    /// <param name="c_ROAD">Initial value of the C_ROAD property.</param>
    /// <param name="n_ROAD">Initial value of the N_ROAD property.</param>
    public static D_ROAD CreateD_ROAD(int c_ROAD, global::System.String n_ROAD)
    {
        D_ROAD d_ROAD = new D_ROAD();
        d_ROAD.C_ROAD = c_ROAD;
        d_ROAD.N_ROAD = n_ROAD;
        return d_ROAD;
    }
    #region Primitive Properties
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    public int C_ROAD
    {
        get
        {
            return _C_ROAD;
        }
        set
        {
            if (_C_ROAD != value)
            {
                OnC_ROADChanging(value);
                ReportPropertyChanging("C_ROAD");
                _C_ROAD = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_ROAD");
                OnC_ROADChanged();
            }
        }
    }
    private int _C_ROAD;
    partial void OnC_ROADChanging(int value);
    partial void OnC_ROADChanged();

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    public global::System.String N_ROAD
    {
        get
        {
            return _N_ROAD;
        }
        set
        {
            OnN_ROADChanging(value);
            ReportPropertyChanging("N_ROAD");
            _N_ROAD = StructuralObject.SetValidValue(value, false);
            ReportPropertyChanged("N_ROAD");
            OnN_ROADChanged();
        }
    }
    private global::System.String _N_ROAD;
    partial void OnN_ROADChanging(global::System.String value);
    partial void OnN_ROADChanged();

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            _CODE = StructuralObject.SetValidValue(value, true);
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
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    public Nullable<double> BEGKM
    {
        get
        {
            return _BEGKM;
        }
        set
        {
            OnBEGKMChanging(value);
            ReportPropertyChanging("BEGKM");
            _BEGKM = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("BEGKM");
            OnBEGKMChanged();
        }
    }
    private Nullable<double> _BEGKM;
    partial void OnBEGKMChanging(Nullable<double> value);
    partial void OnBEGKMChanged();

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<double> ENDKM
    {
        get
        {
            return _ENDKM;
        }
        set
        {
            OnENDKMChanging(value);
            ReportPropertyChanging("ENDKM");
            _ENDKM = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("ENDKM");
            OnENDKMChanged();
        }
    }
    private Nullable<double> _ENDKM;
    partial void OnENDKMChanging(Nullable<double> value);
    partial void OnENDKMChanged();
    #endregion

    #region Navigation Properties
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.Xml.Serialization.SoapIgnoreAttribute()]
    [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SMETA_D_ROAD", "TEMP_SMETA")]
    public global::System.Data.Objects.DataClasses.EntityCollection<ArmSADIS.DataModels.TEMP_SMETA> TEMP_SMETA
    {
        get
        {
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ArmSADIS.DataModels.TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_D_ROAD", "TEMP_SMETA");
        }
        set
        {
            if ((value != null))
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ArmSADIS.DataModels.TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_D_ROAD", "TEMP_SMETA", value);
            }
        }
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.Xml.Serialization.SoapIgnoreAttribute()]
    [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_D_ROAD", "D_OBJECT")]
    [global::System.Runtime.Serialization.DataMemberAttribute()]
    public global::System.Data.Objects.DataClasses.EntityCollection<ArmSADIS.DataModels.D_OBJECT> D_OBJECT
    {
        get
        {
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ArmSADIS.DataModels.D_OBJECT>("ArmModel.FK_D_OBJECT_D_ROAD", "D_OBJECT");
        }
        set
        {
            if ((value != null))
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ArmSADIS.DataModels.D_OBJECT>("ArmModel.FK_D_OBJECT_D_ROAD", "D_OBJECT", value);
            }
        }
    }
    #endregion

}

}

#pragma warning restore 1591
