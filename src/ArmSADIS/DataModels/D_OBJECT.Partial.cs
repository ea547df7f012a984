/*
 * Defines the ArmModel entity D_OBJECT as an Entity Framework EntityObject: scalar columns live in
 * private backing fields, and related entities are reached through the relationship manager it
 * inherits. Every scalar setter follows the same order: a partial Changing hook,
 * ReportPropertyChanging, the assignment through StructuralObject.SetValidValue,
 * ReportPropertyChanged, then a partial Changed hook. This order lets the change tracker and any
 * bound listeners see each write. CreateD_OBJECT fills the seven non-nullable scalars, and the
 * nullable ones start as null. Navigation properties keep no fields of their own. Each access
 * looks up the related collection or reference by relationship name and role, so those strings
 * must match the model.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace ArmSADIS.DataModels
{
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_OBJECT")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class D_OBJECT : EntityObject
    {        /// <summary>
        /// Create a new D_OBJECT object.
        /// </summary>
        /// <param name="c_OBJECT">Initial value of the C_OBJECT property.</param>
        /// <param name="c_TYPE_OBJECT">Initial value of the C_TYPE_OBJECT property.</param>
        /// <param name="c_REGION">Initial value of the C_REGION property.</param>
        /// <param name="c_ROAD">Initial value of the C_ROAD property.</param>
        /// <param name="c_EXPL_CATEGORY">Initial value of the C_EXPL_CATEGORY property.</param>
        /// <param name="n_OBJECT">Initial value of the N_OBJECT property.</param>
        /// <param name="cODE">Initial value of the CODE property.</param>
        public static D_OBJECT CreateD_OBJECT(int c_OBJECT, int c_TYPE_OBJECT, int c_REGION, int c_ROAD, int c_EXPL_CATEGORY, string n_OBJECT, string cODE)
        {
            // Builds a detached entity. Each value below goes through its public setter, so hooks
            // and notifications run during construction too. For example, CreateD_OBJECT(5, 1, 2,
            // 3, 4, "A", "B") yields C_OBJECT 5, C_TYPE_OBJECT 1, C_REGION 2, C_ROAD 3,
            // C_EXPL_CATEGORY 4, N_OBJECT "A" and CODE "B", with LENGTH, dates and the GUID all
            // null.
            D_OBJECT d_OBJECT = new D_OBJECT();
            // Sets the entity key first; the new object holds 0 here, so any nonzero key passes
            // the setter's equality check and raises notifications.
            d_OBJECT.C_OBJECT = c_OBJECT;
            d_OBJECT.C_TYPE_OBJECT = c_TYPE_OBJECT;
            d_OBJECT.C_REGION = c_REGION;
            d_OBJECT.C_ROAD = c_ROAD;
            d_OBJECT.C_EXPL_CATEGORY = c_EXPL_CATEGORY;
            // N_OBJECT and CODE are stored with SetValidValue(value, false), which throws on null,
            // so a null argument for either ends the factory with an exception and no object is
            // returned.
            d_OBJECT.N_OBJECT = n_OBJECT;
            d_OBJECT.CODE = cODE;
            // Nothing here attaches the entity to a context, so it is only inserted once the
            // caller adds it to one and saves.
            return d_OBJECT;
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int C_OBJECT
        {
            get
            {
                // Returns the stored key; reading raises no notification.
                return _C_OBJECT;
            }
            set
            {
                // Only the key setter compares first: assigning the value it already holds skips
                // both hooks and both reports, so re-assigning the same key leaves the tracked
                // state alone. Every other setter in this class reports a change even when the
                // value is equal.
                if (_C_OBJECT != value)
                {
                    // The Changing hook receives the incoming value while the field still holds
                    // the old one, so an implementation can compare both or throw to stop the
                    // write before the tracker hears of it.
                    OnC_OBJECTChanging(value);
                    // Reporting before the assignment lets the tracker see the value that is about
                    // to be replaced; the string must name this property exactly, as the tracker
                    // looks the member up by it.
                    ReportPropertyChanging("C_OBJECT");
                    // For an int, SetValidValue returns the value as is; the call only keeps every
                    // setter in one shape.
                    _C_OBJECT = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_OBJECT");
                    // Runs after listeners have been told of the change, so the Changed hook reads
                    // the new key.
                    OnC_OBJECTChanged();
                }
            }
        }
        /// <summary>
        /// Holds 0 on a new instance until CreateD_OBJECT or the setter assigns a key.
        /// </summary>
        private int _C_OBJECT;
        /// <summary>
        /// Partial declaration: if no other part of this partial class implements it, the call in
        /// the setter does nothing.
        /// </summary>
        partial void OnC_OBJECTChanging(int value);
        partial void OnC_OBJECTChanged();

        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> C_BRIDGE_OBJECT
        {
            get
            {
                return _C_BRIDGE_OBJECT;
            }
            set
            {
                // No equality check: assigning the current value, including null, still runs both
                // hooks and reports the property as changed.
                OnC_BRIDGE_OBJECTChanging(value);
                ReportPropertyChanging("C_BRIDGE_OBJECT");
                // Null is accepted, matching IsNullable=true; SetValidValue passes the nullable
                // int through.
                _C_BRIDGE_OBJECT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_BRIDGE_OBJECT");
                OnC_BRIDGE_OBJECTChanged();
            }
        }
        /// <summary>
        /// Starts null on a new instance; CreateD_OBJECT does not set it.
        /// </summary>
        private Nullable<int> _C_BRIDGE_OBJECT;
        partial void OnC_BRIDGE_OBJECTChanging(Nullable<int> value);
        partial void OnC_BRIDGE_OBJECTChanged();

        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int C_TYPE_OBJECT
        {
            get
            {
                return _C_TYPE_OBJECT;
            }
            set
            {
                // An int cannot be null, so the IsNullable=false flag needs no runtime check in
                // this setter.
                OnC_TYPE_OBJECTChanging(value);
                ReportPropertyChanging("C_TYPE_OBJECT");
                _C_TYPE_OBJECT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_TYPE_OBJECT");
                OnC_TYPE_OBJECTChanged();
            }
        }
        /// <summary>
        /// Defaults to 0 until assigned; CreateD_OBJECT always sets it from its c_TYPE_OBJECT
        /// argument.
        /// </summary>
        private int _C_TYPE_OBJECT;
        partial void OnC_TYPE_OBJECTChanging(int value);
        partial void OnC_TYPE_OBJECTChanged();

        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int C_REGION
        {
            get
            {
                return _C_REGION;
            }
            set
            {
                // If an implementation of this Changing hook throws, neither the field nor the
                // tracker changes, because both come after it.
                OnC_REGIONChanging(value);
                ReportPropertyChanging("C_REGION");
                _C_REGION = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_REGION");
                OnC_REGIONChanged();
            }
        }
        /// <summary>
        /// Set by CreateD_OBJECT; holds 0 on an instance built with the parameterless constructor.
        /// </summary>
        private int _C_REGION;
        partial void OnC_REGIONChanging(int value);
        partial void OnC_REGIONChanged();

        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int C_ROAD
        {
            get
            {
                return _C_ROAD;
            }
            set
            {
                // ReportPropertyChanging must precede the assignment below and
                // ReportPropertyChanged must follow it; swapping them would make the tracker take
                // the new value as the original.
                OnC_ROADChanging(value);
                ReportPropertyChanging("C_ROAD");
                _C_ROAD = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_ROAD");
                OnC_ROADChanged();
            }
        }
        /// <summary>
        /// Scalar road identifier, set by CreateD_OBJECT; nothing in this class ties it to the
        /// D_ROAD navigation property.
        /// </summary>
        private int _C_ROAD;
        partial void OnC_ROADChanging(int value);
        partial void OnC_ROADChanged();

        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> C_STATUS_OBJECT
        {
            get
            {
                return _C_STATUS_OBJECT;
            }
            set
            {
                // Null clears the status; the write is reported even if the status was already
                // null.
                OnC_STATUS_OBJECTChanging(value);
                ReportPropertyChanging("C_STATUS_OBJECT");
                _C_STATUS_OBJECT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_STATUS_OBJECT");
                OnC_STATUS_OBJECTChanged();
            }
        }
        /// <summary>
        /// Starts null; a new object has no status until one is assigned.
        /// </summary>
        private Nullable<int> _C_STATUS_OBJECT;
        partial void OnC_STATUS_OBJECTChanging(Nullable<int> value);
        partial void OnC_STATUS_OBJECTChanged();

        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int C_EXPL_CATEGORY
        {
            get
            {
                return _C_EXPL_CATEGORY;
            }
            set
            {
                // The Changed hook runs last, after ReportPropertyChanged, so it sees the stored
                // value and follows any listener reactions.
                OnC_EXPL_CATEGORYChanging(value);
                ReportPropertyChanging("C_EXPL_CATEGORY");
                _C_EXPL_CATEGORY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_EXPL_CATEGORY");
                OnC_EXPL_CATEGORYChanged();
            }
        }
        /// <summary>
        /// Set by CreateD_OBJECT from c_EXPL_CATEGORY; otherwise 0.
        /// </summary>
        private int _C_EXPL_CATEGORY;
        partial void OnC_EXPL_CATEGORYChanging(int value);
        partial void OnC_EXPL_CATEGORYChanged();

        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> C_TYPE_BRIDGE
        {
            get
            {
                return _C_TYPE_BRIDGE;
            }
            set
            {
                // Accepts null; nothing here checks it against the S_TYPE_BRIDGE reference.
                OnC_TYPE_BRIDGEChanging(value);
                ReportPropertyChanging("C_TYPE_BRIDGE");
                _C_TYPE_BRIDGE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_TYPE_BRIDGE");
                OnC_TYPE_BRIDGEChanged();
            }
        }
        /// <summary>
        /// Starts null on a new instance.
        /// </summary>
        private Nullable<int> _C_TYPE_BRIDGE;
        partial void OnC_TYPE_BRIDGEChanging(Nullable<int> value);
        partial void OnC_TYPE_BRIDGEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> C_BRIDGE_MATERIAL
        {
            get
            {
                return _C_BRIDGE_MATERIAL;
            }
            set
            {
                // Like the other nullable ints, the value is passed through unchanged and the
                // change is reported even when equal.
                OnC_BRIDGE_MATERIALChanging(value);
                ReportPropertyChanging("C_BRIDGE_MATERIAL");
                _C_BRIDGE_MATERIAL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_BRIDGE_MATERIAL");
                OnC_BRIDGE_MATERIALChanged();
            }
        }
        /// <summary>
        /// Starts null on a new instance.
        /// </summary>
        private Nullable<int> _C_BRIDGE_MATERIAL;
        partial void OnC_BRIDGE_MATERIALChanging(Nullable<int> value);
        partial void OnC_BRIDGE_MATERIALChanged();

        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string N_OBJECT
        {
            get
            {
                return _N_OBJECT;
            }
            set
            {
                // The hook can see a null value here, because the null check happens later inside
                // SetValidValue.
                OnN_OBJECTChanging(value);
                ReportPropertyChanging("N_OBJECT");
                // The false argument makes SetValidValue throw on null; since
                // ReportPropertyChanging has already run at that point, a Changing notice can go
                // out without a matching Changed.
                _N_OBJECT = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_OBJECT");
                OnN_OBJECTChanged();
            }
        }
        /// <summary>
        /// Null only on an instance built without CreateD_OBJECT and never assigned.
        /// </summary>
        private string _N_OBJECT;
        partial void OnN_OBJECTChanging(string value);
        partial void OnN_OBJECTChanged();

        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string CODE
        {
            get
            {
                return _CODE;
            }
            set
            {
                // Same shape as N_OBJECT: the hook and ReportPropertyChanging run before the null
                // test inside SetValidValue.
                OnCODEChanging(value);
                ReportPropertyChanging("CODE");
                // Rejects null through SetValidValue(value, false); any non-null string is stored
                // as given.
                _CODE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CODE");
                OnCODEChanged();
            }
        }
        /// <summary>
        /// Set by CreateD_OBJECT from its cODE argument.
        /// </summary>
        private string _CODE;
        partial void OnCODEChanging(string value);
        partial void OnCODEChanged();

        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string BARRIER
        {
            get
            {
                return _BARRIER;
            }
            set
            {
                OnBARRIERChanging(value);
                ReportPropertyChanging("BARRIER");
                // The true argument lets SetValidValue accept null, so this string column may be
                // cleared.
                _BARRIER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BARRIER");
                OnBARRIERChanged();
            }
        }
        /// <summary>
        /// Starts null on a new instance.
        /// </summary>
        private string _BARRIER;
        partial void OnBARRIERChanging(string value);
        partial void OnBARRIERChanged();

        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> GABARIT
        {
            get
            {
                return _GABARIT;
            }
            set
            {
                OnGABARITChanging(value);
                ReportPropertyChanging("GABARIT");
                // Any double or null is stored; no range is checked here.
                _GABARIT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GABARIT");
                OnGABARITChanged();
            }
        }
        /// <summary>
        /// Starts null on a new instance.
        /// </summary>
        private Nullable<double> _GABARIT;
        partial void OnGABARITChanging(Nullable<double> value);
        partial void OnGABARITChanged();

        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> DATE_LEAD_IN
        {
            get
            {
                return _DATE_LEAD_IN;
            }
            set
            {
                OnDATE_LEAD_INChanging(value);
                ReportPropertyChanging("DATE_LEAD_IN");
                // No check ties this date to DATE_LEAD_OUT; either may be null or later than the
                // other.
                _DATE_LEAD_IN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_LEAD_IN");
                OnDATE_LEAD_INChanged();
            }
        }
        /// <summary>
        /// Starts null on a new instance.
        /// </summary>
        private Nullable<global::System.DateTime> _DATE_LEAD_IN;
        partial void OnDATE_LEAD_INChanging(Nullable<global::System.DateTime> value);
        partial void OnDATE_LEAD_INChanged();

        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> DATE_LEAD_OUT
        {
            get
            {
                return _DATE_LEAD_OUT;
            }
            set
            {
                OnDATE_LEAD_OUTChanging(value);
                ReportPropertyChanging("DATE_LEAD_OUT");
                // Stored as given, with no comparison to DATE_LEAD_IN.
                _DATE_LEAD_OUT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_LEAD_OUT");
                OnDATE_LEAD_OUTChanged();
            }
        }
        /// <summary>
        /// Starts null on a new instance.
        /// </summary>
        private Nullable<global::System.DateTime> _DATE_LEAD_OUT;
        partial void OnDATE_LEAD_OUTChanging(Nullable<global::System.DateTime> value);
        partial void OnDATE_LEAD_OUTChanged();

        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> LENGTH
        {
            get
            {
                return _LENGTH;
            }
            set
            {
                OnLENGTHChanging(value);
                ReportPropertyChanging("LENGTH");
                // Any double or null is stored; nothing here relates it to BEGKM or ENDKM.
                _LENGTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LENGTH");
                OnLENGTHChanged();
            }
        }
        /// <summary>
        /// Starts null on a new instance.
        /// </summary>
        private Nullable<double> _LENGTH;
        partial void OnLENGTHChanging(Nullable<double> value);
        partial void OnLENGTHChanged();

        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> MP
        {
            get
            {
                return _MP;
            }
            set
            {
                OnMPChanging(value);
                ReportPropertyChanging("MP");
                // Stored as given; the setter applies no range or rounding.
                _MP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MP");
                OnMPChanged();
            }
        }
        /// <summary>
        /// Starts null on a new instance.
        /// </summary>
        private Nullable<double> _MP;
        partial void OnMPChanging(Nullable<double> value);
        partial void OnMPChanged();

        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> COEF
        {
            get
            {
                return _COEF;
            }
            set
            {
                OnCOEFChanging(value);
                ReportPropertyChanging("COEF");
                // Stored as given; null is allowed.
                _COEF = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COEF");
                OnCOEFChanged();
            }
        }
        /// <summary>
        /// Starts null on a new instance.
        /// </summary>
        private Nullable<double> _COEF;
        partial void OnCOEFChanging(Nullable<double> value);
        partial void OnCOEFChanged();

        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                // No check keeps BEGKM at or below ENDKM; each bound is set on its own.
                _BEGKM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BEGKM");
                OnBEGKMChanged();
            }
        }
        /// <summary>
        /// Starts null on a new instance.
        /// </summary>
        private Nullable<double> _BEGKM;
        partial void OnBEGKMChanging(Nullable<double> value);
        partial void OnBEGKMChanged();

        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                // Stored independently of BEGKM; callers that need an ordered range must check it
                // themselves.
                _ENDKM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ENDKM");
                OnENDKMChanged();
            }
        }
        /// <summary>
        /// Starts null on a new instance.
        /// </summary>
        private Nullable<double> _ENDKM;
        partial void OnENDKMChanging(Nullable<double> value);
        partial void OnENDKMChanged();

        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string BEGKM_STOLB
        {
            get
            {
                return _BEGKM_STOLB;
            }
            set
            {
                OnBEGKM_STOLBChanging(value);
                ReportPropertyChanging("BEGKM_STOLB");
                // Nullable string, stored as given or null via SetValidValue(value, true).
                _BEGKM_STOLB = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BEGKM_STOLB");
                OnBEGKM_STOLBChanged();
            }
        }
        /// <summary>
        /// Starts null on a new instance.
        /// </summary>
        private string _BEGKM_STOLB;
        partial void OnBEGKM_STOLBChanging(string value);
        partial void OnBEGKM_STOLBChanged();

        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ENDKM_STOLB
        {
            get
            {
                return _ENDKM_STOLB;
            }
            set
            {
                OnENDKM_STOLBChanging(value);
                ReportPropertyChanging("ENDKM_STOLB");
                // Same rule as BEGKM_STOLB: null allowed, no format check.
                _ENDKM_STOLB = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ENDKM_STOLB");
                OnENDKM_STOLBChanged();
            }
        }
        /// <summary>
        /// Starts null on a new instance.
        /// </summary>
        private string _ENDKM_STOLB;
        partial void OnENDKM_STOLBChanging(string value);
        partial void OnENDKM_STOLBChanged();

        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Guid> UNIQUE_VALUE
        {
            get
            {
                return _UNIQUE_VALUE;
            }
            set
            {
                // Nothing in this class generates the GUID; it stays null until assigned or
                // loaded.
                OnUNIQUE_VALUEChanging(value);
                ReportPropertyChanging("UNIQUE_VALUE");
                _UNIQUE_VALUE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UNIQUE_VALUE");
                OnUNIQUE_VALUEChanged();
            }
        }
        /// <summary>
        /// Starts null on a new instance.
        /// </summary>
        private Nullable<global::System.Guid> _UNIQUE_VALUE;
        partial void OnUNIQUE_VALUEChanging(Nullable<global::System.Guid> value);
        partial void OnUNIQUE_VALUEChanged();
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_ACT_SANCTION_DETAIL_D_OBJECT", "D_ACT_SANCTION_DETAIL")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public EntityCollection<D_ACT_SANCTION_DETAIL> D_ACT_SANCTION_DETAIL
        {
            // The collection is a data-contract member but XmlIgnore and SoapIgnore keep it out of
            // XML and SOAP serialization. IsReference=true on the class lets shared and cyclic
            // references survive data-contract serialization.
            get
            {
                // Returns the collection the relationship manager holds for the
                // D_ACT_SANCTION_DETAIL role. It contains only entities loaded or added so far, so
                // it can be empty even when rows exist.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_ACT_SANCTION_DETAIL>("ArmModel.FK_D_ACT_SANCTION_DETAIL_D_OBJECT", "D_ACT_SANCTION_DETAIL");
            }
            // Used to hand the relationship manager an existing collection, for example one
            // produced by deserialization.
            set
            {
                // A null assignment is ignored, so the collection can never be replaced by null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_ACT_SANCTION_DETAIL>("ArmModel.FK_D_ACT_SANCTION_DETAIL_D_OBJECT", "D_ACT_SANCTION_DETAIL", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_DOP_CONTRACT_ADD_D_OBJECT", "D_DOP_CONTRACT_ADD")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public EntityCollection<D_DOP_CONTRACT_ADD> D_DOP_CONTRACT_ADD
        {
            get
            {
                // Looks up the D_DOP_CONTRACT_ADD end of FK_D_DOP_CONTRACT_ADD_D_OBJECT each time;
                // the relationship name and role strings must match the model exactly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_DOP_CONTRACT_ADD>("ArmModel.FK_D_DOP_CONTRACT_ADD_D_OBJECT", "D_DOP_CONTRACT_ADD");
            }
            set
            {
                // Only a non-null collection is passed on for initialization; null leaves the
                // current one in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_DOP_CONTRACT_ADD>("ArmModel.FK_D_DOP_CONTRACT_ADD_D_OBJECT", "D_DOP_CONTRACT_ADD", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_DOP_CONTRACT_DEL_D_OBJECT", "D_DOP_CONTRACT_DEL")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public EntityCollection<D_DOP_CONTRACT_DEL> D_DOP_CONTRACT_DEL
        {
            get
            {
                // Same lookup for the D_DOP_CONTRACT_DEL role; items appear once loaded or added
                // through the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_DOP_CONTRACT_DEL>("ArmModel.FK_D_DOP_CONTRACT_DEL_D_OBJECT", "D_DOP_CONTRACT_DEL");
            }
            set
            {
                // Ignores null, like the other collection setters.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_DOP_CONTRACT_DEL>("ArmModel.FK_D_DOP_CONTRACT_DEL_D_OBJECT", "D_DOP_CONTRACT_DEL", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_CONTRACT_D_OBJECT", "D_OBJECT_CONTRACT")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public EntityCollection<D_OBJECT_CONTRACT> D_OBJECT_CONTRACT
        {
            get
            {
                // Returns this object's D_OBJECT_CONTRACT items; adding to the collection links
                // the item to this entity in the tracker.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_OBJECT_CONTRACT>("ArmModel.FK_D_OBJECT_CONTRACT_D_OBJECT", "D_OBJECT_CONTRACT");
            }
            set
            {
                // Null is skipped; a non-null value is handed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_OBJECT_CONTRACT>("ArmModel.FK_D_OBJECT_CONTRACT_D_OBJECT", "D_OBJECT_CONTRACT", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_D_OBJECT", "D_OBJECT1")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public EntityCollection<D_OBJECT> D_OBJECT1
        {
            // D_OBJECT1 and D_OBJECT2 are the two ends of the self-relationship
            // FK_D_OBJECT_D_OBJECT. D_OBJECT1 is the many end: the objects whose single reference
            // points back to this one.
            get
            {
                // Uses role D_OBJECT1, while D_OBJECT2 uses role D_OBJECT on the same
                // relationship; mixing up the two roles would swap the two directions.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_OBJECT>("ArmModel.FK_D_OBJECT_D_OBJECT", "D_OBJECT1");
            }
            set
            {
                // Null is ignored, so a deserialized graph without this collection keeps whatever
                // the relationship manager already holds.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_OBJECT>("ArmModel.FK_D_OBJECT_D_OBJECT", "D_OBJECT1", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_D_OBJECT", "D_OBJECT")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public D_OBJECT D_OBJECT2
        {
            // The single end of FK_D_OBJECT_D_OBJECT: the one D_OBJECT this instance refers to, or
            // null.
            get
            {
                // Value is null when no related object is linked or none has been loaded.
                // D_OBJECT2Reference can load it explicitly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_OBJECT>("ArmModel.FK_D_OBJECT_D_OBJECT", "D_OBJECT").Value;
            }
            // Setting Value relinks this object; assigning null removes the link, since no null
            // guard is applied here.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_OBJECT>("ArmModel.FK_D_OBJECT_D_OBJECT", "D_OBJECT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<D_OBJECT> D_OBJECT2Reference
        {
            // Exposes the EntityReference behind D_OBJECT2, for loading the related object or
            // reading its key without touching Value. BrowsableAttribute(false) hides it from
            // property grids.
            get
            {
                // Returns the same reference object that D_OBJECT2 reads and writes, so both views
                // stay in step.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_OBJECT>("ArmModel.FK_D_OBJECT_D_OBJECT", "D_OBJECT");
            }
            set
            {
                // Only a non-null reference is passed to InitializeRelatedReference; null is
                // ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_OBJECT>("ArmModel.FK_D_OBJECT_D_OBJECT", "D_OBJECT", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_D_ROAD", "D_ROAD")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public D_ROAD D_ROAD
        {
            // Navigation to the road row through FK_D_OBJECT_D_ROAD.
            get
            {
                // Null until a D_ROAD is linked or loaded through D_ROADReference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_ROAD>("ArmModel.FK_D_OBJECT_D_ROAD", "D_ROAD").Value;
            }
            // Assigning replaces the linked road, and null unlinks it; the scalar C_ROAD is not
            // changed by this setter.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_ROAD>("ArmModel.FK_D_OBJECT_D_ROAD", "D_ROAD").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<D_ROAD> D_ROADReference
        {
            get
            {
                // Use this reference to load the road or read its EntityKey; D_ROAD reads Value
                // from the same object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_ROAD>("ArmModel.FK_D_OBJECT_D_ROAD", "D_ROAD");
            }
            set
            {
                // Null is ignored, so the reference can only be initialized with a real instance.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_ROAD>("ArmModel.FK_D_OBJECT_D_ROAD", "D_ROAD", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_ELEMENT_D_OBJECT", "D_OBJECT_ELEMENT")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public EntityCollection<D_OBJECT_ELEMENT> D_OBJECT_ELEMENT
        {
            // Many end of FK_D_OBJECT_ELEMENT_D_OBJECT: the elements that belong to this object.
            get
            {
                // Holds loaded or added elements only; check IsLoaded or call Load before relying
                // on its count.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_OBJECT_ELEMENT>("ArmModel.FK_D_OBJECT_ELEMENT_D_OBJECT", "D_OBJECT_ELEMENT");
            }
            set
            {
                // Ignores null, like the other collection setters.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_OBJECT_ELEMENT>("ArmModel.FK_D_OBJECT_ELEMENT_D_OBJECT", "D_OBJECT_ELEMENT", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_S_BRIDGE_MATERIAL", "S_BRIDGE_MATERIAL")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public S_BRIDGE_MATERIAL S_BRIDGE_MATERIAL
        {
            // Single reference to the bridge material through FK_D_OBJECT_S_BRIDGE_MATERIAL.
            get
            {
                // Null when no material is linked or loaded; C_BRIDGE_MATERIAL is kept separately
                // and is not read here.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_BRIDGE_MATERIAL>("ArmModel.FK_D_OBJECT_S_BRIDGE_MATERIAL", "S_BRIDGE_MATERIAL").Value;
            }
            // Setting Value changes the relationship only; the scalar C_BRIDGE_MATERIAL field is
            // not touched by this setter.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_BRIDGE_MATERIAL>("ArmModel.FK_D_OBJECT_S_BRIDGE_MATERIAL", "S_BRIDGE_MATERIAL").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<S_BRIDGE_MATERIAL> S_BRIDGE_MATERIALReference
        {
            get
            {
                // Returns the EntityReference that S_BRIDGE_MATERIAL reads from, so loading it
                // fills that property.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_BRIDGE_MATERIAL>("ArmModel.FK_D_OBJECT_S_BRIDGE_MATERIAL", "S_BRIDGE_MATERIAL");
            }
            set
            {
                // Null is skipped; only a real reference is initialized.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_BRIDGE_MATERIAL>("ArmModel.FK_D_OBJECT_S_BRIDGE_MATERIAL", "S_BRIDGE_MATERIAL", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_S_EXPL_CATEGORY", "S_EXPL_CATEGORY")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public S_EXPL_CATEGORY S_EXPL_CATEGORY
        {
            // Single reference to the exploitation category row through
            // FK_D_OBJECT_S_EXPL_CATEGORY.
            get
            {
                // Null until linked or loaded, even though C_EXPL_CATEGORY always holds an int.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_EXPL_CATEGORY>("ArmModel.FK_D_OBJECT_S_EXPL_CATEGORY", "S_EXPL_CATEGORY").Value;
            }
            // Relinks the category in the tracker; null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_EXPL_CATEGORY>("ArmModel.FK_D_OBJECT_S_EXPL_CATEGORY", "S_EXPL_CATEGORY").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<S_EXPL_CATEGORY> S_EXPL_CATEGORYReference
        {
            get
            {
                // Backing reference for S_EXPL_CATEGORY; hidden from designers by
                // BrowsableAttribute(false).
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_EXPL_CATEGORY>("ArmModel.FK_D_OBJECT_S_EXPL_CATEGORY", "S_EXPL_CATEGORY");
            }
            set
            {
                // A null assignment is ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_EXPL_CATEGORY>("ArmModel.FK_D_OBJECT_S_EXPL_CATEGORY", "S_EXPL_CATEGORY", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_S_REGION", "S_REGION")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public S_REGION S_REGION
        {
            // Single reference to the region row through FK_D_OBJECT_S_REGION.
            get
            {
                // Returns the linked region or null when nothing is loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_REGION>("ArmModel.FK_D_OBJECT_S_REGION", "S_REGION").Value;
            }
            // Assigning relinks the region; the scalar C_REGION is not written here.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_REGION>("ArmModel.FK_D_OBJECT_S_REGION", "S_REGION").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<S_REGION> S_REGIONReference
        {
            get
            {
                // Reference object for S_REGION; use it to load the region on demand.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_REGION>("ArmModel.FK_D_OBJECT_S_REGION", "S_REGION");
            }
            set
            {
                // Only a non-null reference reaches InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_REGION>("ArmModel.FK_D_OBJECT_S_REGION", "S_REGION", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_S_STATUS_OBJECT", "S_STATUS_OBJECT")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public S_STATUS_OBJECT S_STATUS_OBJECT
        {
            // Single reference to the status row through FK_D_OBJECT_S_STATUS_OBJECT.
            get
            {
                // Null when no status is linked, which also fits C_STATUS_OBJECT being nullable.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_STATUS_OBJECT>("ArmModel.FK_D_OBJECT_S_STATUS_OBJECT", "S_STATUS_OBJECT").Value;
            }
            // Assigning null clears the relationship; any other value relinks it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_STATUS_OBJECT>("ArmModel.FK_D_OBJECT_S_STATUS_OBJECT", "S_STATUS_OBJECT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<S_STATUS_OBJECT> S_STATUS_OBJECTReference
        {
            get
            {
                // Backing reference for S_STATUS_OBJECT.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_STATUS_OBJECT>("ArmModel.FK_D_OBJECT_S_STATUS_OBJECT", "S_STATUS_OBJECT");
            }
            set
            {
                // Ignores null, as every reference setter in this class does.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_STATUS_OBJECT>("ArmModel.FK_D_OBJECT_S_STATUS_OBJECT", "S_STATUS_OBJECT", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_S_TYPE_BRIDGE", "S_TYPE_BRIDGE")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public S_TYPE_BRIDGE S_TYPE_BRIDGE
        {
            // Single reference to the bridge type row through FK_D_OBJECT_S_TYPE_BRIDGE.
            get
            {
                // Returns the linked bridge type or null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_TYPE_BRIDGE>("ArmModel.FK_D_OBJECT_S_TYPE_BRIDGE", "S_TYPE_BRIDGE").Value;
            }
            // Relinks or, with null, unlinks the bridge type; C_TYPE_BRIDGE is left as it is.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_TYPE_BRIDGE>("ArmModel.FK_D_OBJECT_S_TYPE_BRIDGE", "S_TYPE_BRIDGE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<S_TYPE_BRIDGE> S_TYPE_BRIDGEReference
        {
            get
            {
                // Reference object behind S_TYPE_BRIDGE, used to load it or read its key.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_TYPE_BRIDGE>("ArmModel.FK_D_OBJECT_S_TYPE_BRIDGE", "S_TYPE_BRIDGE");
            }
            set
            {
                // Null is skipped.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_TYPE_BRIDGE>("ArmModel.FK_D_OBJECT_S_TYPE_BRIDGE", "S_TYPE_BRIDGE", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_S_TYPE_OBJECT", "S_TYPE_OBJECT")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public S_TYPE_OBJECT S_TYPE_OBJECT
        {
            // Single reference to the object type row through FK_D_OBJECT_S_TYPE_OBJECT.
            get
            {
                // Null until linked or loaded, although C_TYPE_OBJECT is never null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_TYPE_OBJECT>("ArmModel.FK_D_OBJECT_S_TYPE_OBJECT", "S_TYPE_OBJECT").Value;
            }
            // Assigning relinks the type in the tracker without writing C_TYPE_OBJECT.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_TYPE_OBJECT>("ArmModel.FK_D_OBJECT_S_TYPE_OBJECT", "S_TYPE_OBJECT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<S_TYPE_OBJECT> S_TYPE_OBJECTReference
        {
            get
            {
                // Backing reference for S_TYPE_OBJECT; both read the same object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_TYPE_OBJECT>("ArmModel.FK_D_OBJECT_S_TYPE_OBJECT", "S_TYPE_OBJECT");
            }
            set
            {
                // Only a non-null reference is initialized.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_TYPE_OBJECT>("ArmModel.FK_D_OBJECT_S_TYPE_OBJECT", "S_TYPE_OBJECT", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_TYPE_POKR_D_OBJECT", "D_OBJECT_TYPE_POKR")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public EntityCollection<D_OBJECT_TYPE_POKR> D_OBJECT_TYPE_POKR
        {
            // Many end of FK_D_OBJECT_TYPE_POKR_D_OBJECT: the D_OBJECT_TYPE_POKR rows linked to
            // this object.
            get
            {
                // Contains only loaded or added rows, so it may be empty before a load.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_OBJECT_TYPE_POKR>("ArmModel.FK_D_OBJECT_TYPE_POKR_D_OBJECT", "D_OBJECT_TYPE_POKR");
            }
            set
            {
                // Null is ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_OBJECT_TYPE_POKR>("ArmModel.FK_D_OBJECT_TYPE_POKR_D_OBJECT", "D_OBJECT_TYPE_POKR", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SELECTED_OBJECTS_TEMP_SELECTED_OBJECTS", "TEMP_SELECTED_OBJECTS")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public EntityCollection<TEMP_SELECTED_OBJECTS> TEMP_SELECTED_OBJECTS
        {
            // Collection for relationship FK_TEMP_SELECTED_OBJECTS_TEMP_SELECTED_OBJECTS with role
            // TEMP_SELECTED_OBJECTS; the strings are used exactly as the model names them.
            get
            {
                // Looked up by name on each access; a mismatch with the model would make this
                // lookup fail.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TEMP_SELECTED_OBJECTS>("ArmModel.FK_TEMP_SELECTED_OBJECTS_TEMP_SELECTED_OBJECTS", "TEMP_SELECTED_OBJECTS");
            }
            set
            {
                // Ignores null, like every collection setter here.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TEMP_SELECTED_OBJECTS>("ArmModel.FK_TEMP_SELECTED_OBJECTS_TEMP_SELECTED_OBJECTS", "TEMP_SELECTED_OBJECTS", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        ///         </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SMETA_BOTH_D_OBJECT", "TEMP_SMETA")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public EntityCollection<TEMP_SMETA> TEMP_SMETA
        {
            // Collection of TEMP_SMETA rows through relationship FK_TEMP_SMETA_BOTH_D_OBJECT.
            get
            {
                // Returns the tracked TEMP_SMETA items for this object, which may be empty until
                // loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_BOTH_D_OBJECT", "TEMP_SMETA");
            }
            set
            {
                // Only a non-null collection is initialized; null leaves the current one in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_BOTH_D_OBJECT", "TEMP_SMETA", value);
                }
            }
        }
    }
}
