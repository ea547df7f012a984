/*
 * Entity Framework entity for one D_ROAD row of TallazaModel, derived from EntityObject. Every
 * scalar property keeps its value in a private field and sends writes through the same sequence:
 * partial Changing hook, ReportPropertyChanging, StructuralObject.SetValidValue,
 * ReportPropertyChanged, partial Changed hook. That sequence lets the context's change tracker see
 * both the old and the new value. Navigation properties hold no fields; they read and write
 * related roads and kilometre records through the RelationshipManager, over two self-referencing
 * associations and one association to D_KILOMETR. CreateD_ROAD fills only the non-nullable
 * properties, so everything nullable starts out null.
 */
namespace ArmSADIS.TallazaModels
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="TallazaModel", Name="D_ROAD")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class D_ROAD : EntityObject
    {
        /// <summary>
        /// Factory for a new, detached entity. It assigns the seven non-nullable scalars through
        /// their setters, so any implemented Changing and Changed hooks run here too. The nullable
        /// properties and the navigation collections are left untouched.
        /// </summary>
        public static D_ROAD CreateD_ROAD(int c_ROAD, int cODE, int kIND, double bEGKM, double eNDKM, int eXISTANCE, System.DateTime dATE_PASP)
        {
            // Fields not assigned below keep their type defaults: null for every Nullable and
            // string property.
            D_ROAD d_ROAD = new D_ROAD();
            d_ROAD.C_ROAD = c_ROAD;
            d_ROAD.CODE = cODE;
            d_ROAD.KIND = kIND;
            d_ROAD.BEGKM = bEGKM;
            d_ROAD.ENDKM = eNDKM;
            d_ROAD.EXISTANCE = eXISTANCE;
            d_ROAD.DATE_PASP = dATE_PASP;
            return d_ROAD;
        }

        /// <summary>
        /// Backing field for the entity key; it is 0 until assigned.
        /// </summary>
        private int _C_ROAD;
        /// <summary>
        /// EntityKeyProperty=true makes this the member the object context uses to build the
        /// entity's key, and IsNullable=false matches its non-nullable int type.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_ROAD
        {
            get
            {
                return _C_ROAD;
            }
            set
            {
                // Unlike the other setters, this one does nothing when the value is unchanged. On
                // an entity attached to a context, reporting a change to a key property raises an
                // error, so reassigning the same key stays harmless.
                if (_C_ROAD != value)
                {
                    // The Changing hook sees the incoming value while _C_ROAD still holds the old
                    // one.
                    OnC_ROADChanging(value);
                    // ReportPropertyChanging has to come before the assignment so the change
                    // tracker can capture the original value; after the field write it would
                    // record the new value as the original.
                    ReportPropertyChanging("C_ROAD");
                    // For a non-nullable int, SetValidValue hands the value back as given; no
                    // range is checked.
                    _C_ROAD = StructuralObject.SetValidValue(value);
                    // Called once the field holds the new value, so the state entry and
                    // PropertyChanged listeners read the updated value.
                    ReportPropertyChanged("C_ROAD");
                    OnC_ROADChanged();
                }
            }
        }

        #region Партиальные методы доступа

        /// <summary>
        /// Partial method declarations: if no other part of the class implements them, the compiler
        /// removes the calls, including evaluation of their arguments, so the setter pays nothing
        /// for them.
        /// </summary>
        partial void OnC_ROADChanging(int value);
        partial void OnC_ROADChanged();

        #endregion

        /// <summary>
        /// Optional and not set by the factory, so it stays null on new entities until assigned.
        /// </summary>
        private Nullable<int> _C_TOWN;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> C_TOWN
        {
            get
            {
                return _C_TOWN;
            }
            set
            {
                // From here on every setter runs the whole sequence even when the new value equals
                // the old one, so the hooks and change notifications fire on every assignment.
                OnC_TOWNChanging(value);
                ReportPropertyChanging("C_TOWN");
                _C_TOWN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_TOWN");
                OnC_TOWNChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnC_TOWNChanging(Nullable<int> value);
        partial void OnC_TOWNChanged();

        #endregion

        /// <summary>
        /// Independent of C_TOWN: either can be null without the other, and nothing here keeps the
        /// two consistent.
        /// </summary>
        private Nullable<int> _C_TOWN_END;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> C_TOWN_END
        {
            get
            {
                return _C_TOWN_END;
            }
            set
            {
                OnC_TOWN_ENDChanging(value);
                ReportPropertyChanging("C_TOWN_END");
                // SetValidValue on a Nullable<int> accepts null and passes the value through.
                _C_TOWN_END = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_TOWN_END");
                OnC_TOWN_ENDChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnC_TOWN_ENDChanging(Nullable<int> value);
        partial void OnC_TOWN_ENDChanged();

        #endregion

        /// <summary>
        /// Required (IsNullable=false) and one of the factory's parameters; a D_ROAD created with
        /// new instead keeps 0 here.
        /// </summary>
        private int _CODE;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int CODE
        {
            get
            {
                return _CODE;
            }
            set
            {
                OnCODEChanging(value);
                ReportPropertyChanging("CODE");
                _CODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CODE");
                OnCODEChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnCODEChanging(int value);
        partial void OnCODEChanged();

        #endregion

        /// <summary>
        /// Like CODE, a required int supplied by the factory; any int is accepted, and no allowed
        /// set of values is checked here.
        /// </summary>
        private int _KIND;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int KIND
        {
            get
            {
                return _KIND;
            }
            set
            {
                OnKINDChanging(value);
                // The string passed to ReportPropertyChanging and ReportPropertyChanged must match
                // the property name exactly; renaming the property without these strings breaks
                // change reporting.
                ReportPropertyChanging("KIND");
                _KIND = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KIND");
                OnKINDChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnKINDChanging(int value);
        partial void OnKINDChanged();

        #endregion

        /// <summary>
        /// Optional string; it is not among the factory's arguments, so new entities start with
        /// null.
        /// </summary>
        private string _N_ROAD;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string N_ROAD
        {
            get
            {
                return _N_ROAD;
            }
            set
            {
                OnN_ROADChanging(value);
                ReportPropertyChanging("N_ROAD");
                // The true argument tells SetValidValue the property is nullable, so null passes;
                // with false, a null string would raise a ConstraintException.
                _N_ROAD = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("N_ROAD");
                OnN_ROADChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnN_ROADChanging(string value);
        partial void OnN_ROADChanged();

        #endregion

        /// <summary>
        /// BEGKM and ENDKM are required doubles set by the factory. Neither setter compares them,
        /// so a start greater than the end is accepted here.
        /// </summary>
        private double _BEGKM;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                // For a double, SetValidValue returns the value unchanged, so whatever is assigned
                // is stored.
                _BEGKM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BEGKM");
                OnBEGKMChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnBEGKMChanging(double value);
        partial void OnBEGKMChanged();

        #endregion

        /// <summary>
        /// Required end counterpart of BEGKM, filled by the factory in the same call.
        /// </summary>
        private double _ENDKM;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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

        #region Партиальные методы доступа

        partial void OnENDKMChanging(double value);
        partial void OnENDKMChanged();

        #endregion

        /// <summary>
        /// Required int passed to the factory; the identifier is used as spelled, and the same
        /// spelling appears in both notification strings below.
        /// </summary>
        private int _EXISTANCE;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int EXISTANCE
        {
            get
            {
                return _EXISTANCE;
            }
            set
            {
                OnEXISTANCEChanging(value);
                ReportPropertyChanging("EXISTANCE");
                _EXISTANCE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EXISTANCE");
                OnEXISTANCEChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnEXISTANCEChanging(int value);
        partial void OnEXISTANCEChanged();

        #endregion

        /// <summary>
        /// Optional free text, null unless set; SetValidValue(value, true) lets null through.
        /// </summary>
        private string _NOTES;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string NOTES
        {
            get
            {
                return _NOTES;
            }
            set
            {
                OnNOTESChanging(value);
                ReportPropertyChanging("NOTES");
                _NOTES = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NOTES");
                OnNOTESChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnNOTESChanging(string value);
        partial void OnNOTESChanged();

        #endregion

        /// <summary>
        /// A non-nullable DateTime, so it can never be null; an entity built with new instead of
        /// CreateD_ROAD keeps DateTime.MinValue until this is assigned.
        /// </summary>
        private System.DateTime _DATE_PASP;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime DATE_PASP
        {
            get
            {
                return _DATE_PASP;
            }
            set
            {
                OnDATE_PASPChanging(value);
                ReportPropertyChanging("DATE_PASP");
                _DATE_PASP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_PASP");
                OnDATE_PASPChanged();
            }
        }

        #region Партиальные методы доступа

        /// <summary>
        /// The global:: prefix only forces lookup from the global namespace; the type is the same
        /// System.DateTime as the property.
        /// </summary>
        partial void OnDATE_PASPChanging(global::System.DateTime value);
        partial void OnDATE_PASPChanged();

        #endregion

        /// <summary>
        /// A nullable byte, so a stored value is limited to 0 through 255; an int must fit that
        /// range before it can be assigned.
        /// </summary>
        private Nullable<byte> _LOCATION;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<byte> LOCATION
        {
            get
            {
                return _LOCATION;
            }
            set
            {
                OnLOCATIONChanging(value);
                ReportPropertyChanging("LOCATION");
                _LOCATION = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LOCATION");
                OnLOCATIONChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnLOCATIONChanging(Nullable<byte> value);
        partial void OnLOCATIONChanged();

        #endregion

        /// <summary>
        /// ROAD_BEGKM and ROAD_ENDKM are optional doubles kept apart from the required BEGKM and
        /// ENDKM; no code in this class derives one pair from the other.
        /// </summary>
        private Nullable<double> _ROAD_BEGKM;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> ROAD_BEGKM
        {
            get
            {
                return _ROAD_BEGKM;
            }
            set
            {
                OnROAD_BEGKMChanging(value);
                ReportPropertyChanging("ROAD_BEGKM");
                _ROAD_BEGKM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ROAD_BEGKM");
                OnROAD_BEGKMChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnROAD_BEGKMChanging(Nullable<double> value);
        partial void OnROAD_BEGKMChanged();

        #endregion

        /// <summary>
        /// Null until assigned; like ROAD_BEGKM, it is not part of the factory.
        /// </summary>
        private Nullable<double> _ROAD_ENDKM;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> ROAD_ENDKM
        {
            get
            {
                return _ROAD_ENDKM;
            }
            set
            {
                OnROAD_ENDKMChanging(value);
                ReportPropertyChanging("ROAD_ENDKM");
                _ROAD_ENDKM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ROAD_ENDKM");
                OnROAD_ENDKMChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnROAD_ENDKMChanging(Nullable<double> value);
        partial void OnROAD_ENDKMChanged();

        #endregion

        /// <summary>
        /// Optional int; nothing in this class ties it to D_ROAD2 or D_ROAD3.
        /// </summary>
        private Nullable<int> _C_PARENT;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> C_PARENT
        {
            get
            {
                return _C_PARENT;
            }
            set
            {
                OnC_PARENTChanging(value);
                ReportPropertyChanging("C_PARENT");
                _C_PARENT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_PARENT");
                OnC_PARENTChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnC_PARENTChanging(Nullable<int> value);
        partial void OnC_PARENTChanged();

        #endregion

        /// <summary>
        /// Optional int that stays null unless set.
        /// </summary>
        private Nullable<int> _C_ADMINVALUE;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> C_ADMINVALUE
        {
            get
            {
                return _C_ADMINVALUE;
            }
            set
            {
                OnC_ADMINVALUEChanging(value);
                ReportPropertyChanging("C_ADMINVALUE");
                _C_ADMINVALUE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_ADMINVALUE");
                OnC_ADMINVALUEChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnC_ADMINVALUEChanging(Nullable<int> value);
        partial void OnC_ADMINVALUEChanged();

        #endregion

        /// <summary>
        /// Optional int stored separately from the required DATE_PASP; this class does not keep the
        /// two in step.
        /// </summary>
        private Nullable<int> _YEAR_PASP;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> YEAR_PASP
        {
            get
            {
                return _YEAR_PASP;
            }
            set
            {
                OnYEAR_PASPChanging(value);
                ReportPropertyChanging("YEAR_PASP");
                _YEAR_PASP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("YEAR_PASP");
                OnYEAR_PASPChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnYEAR_PASPChanging(Nullable<int> value);
        partial void OnYEAR_PASPChanged();

        #endregion

        /// <summary>
        /// Not computed from BEGKM and ENDKM here; it holds whatever value is assigned, or null.
        /// </summary>
        private Nullable<double> _LENGTH;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _LENGTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LENGTH");
                OnLENGTHChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnLENGTHChanging(Nullable<double> value);
        partial void OnLENGTHChanged();

        #endregion

        /// <summary>
        /// Optional string; null is allowed through SetValidValue(value, true).
        /// </summary>
        private string _ECONOMIC;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ECONOMIC
        {
            get
            {
                return _ECONOMIC;
            }
            set
            {
                OnECONOMICChanging(value);
                ReportPropertyChanging("ECONOMIC");
                _ECONOMIC = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ECONOMIC");
                OnECONOMICChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnECONOMICChanging(string value);
        partial void OnECONOMICChanged();

        #endregion

        /// <summary>
        /// Optional string with no length or format check in this class.
        /// </summary>
        private string _LINK_ANOTHER;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string LINK_ANOTHER
        {
            get
            {
                return _LINK_ANOTHER;
            }
            set
            {
                OnLINK_ANOTHERChanging(value);
                ReportPropertyChanging("LINK_ANOTHER");
                _LINK_ANOTHER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LINK_ANOTHER");
                OnLINK_ANOTHERChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnLINK_ANOTHERChanging(string value);
        partial void OnLINK_ANOTHERChanged();

        #endregion

        /// <summary>
        /// Optional string; assigning the same text again still runs the full notification
        /// sequence.
        /// </summary>
        private string _SEASON;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SEASON
        {
            get
            {
                return _SEASON;
            }
            set
            {
                OnSEASONChanging(value);
                ReportPropertyChanging("SEASON");
                _SEASON = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SEASON");
                OnSEASONChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnSEASONChanging(string value);
        partial void OnSEASONChanged();

        #endregion

        /// <summary>
        /// Optional string, null on a freshly created entity.
        /// </summary>
        private string _TOPOGRAPH;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string TOPOGRAPH
        {
            get
            {
                return _TOPOGRAPH;
            }
            set
            {
                OnTOPOGRAPHChanging(value);
                ReportPropertyChanging("TOPOGRAPH");
                _TOPOGRAPH = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TOPOGRAPH");
                OnTOPOGRAPHChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnTOPOGRAPHChanging(string value);
        partial void OnTOPOGRAPHChanged();

        #endregion

        /// <summary>
        /// Optional string; the Changing hook receives the new text before the field is replaced.
        /// </summary>
        private string _HISTORY;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string HISTORY
        {
            get
            {
                return _HISTORY;
            }
            set
            {
                OnHISTORYChanging(value);
                ReportPropertyChanging("HISTORY");
                _HISTORY = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HISTORY");
                OnHISTORYChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnHISTORYChanging(string value);
        partial void OnHISTORYChanged();

        #endregion

        /// <summary>
        /// Optional int that stays null unless set.
        /// </summary>
        private Nullable<int> _C_OWNER;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> C_OWNER
        {
            get
            {
                return _C_OWNER;
            }
            set
            {
                OnC_OWNERChanging(value);
                ReportPropertyChanging("C_OWNER");
                _C_OWNER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_OWNER");
                OnC_OWNERChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnC_OWNERChanging(Nullable<int> value);
        partial void OnC_OWNERChanged();

        #endregion

        /// <summary>
        /// DATE_UPDATE and DATE_CREATE are nullable and never filled automatically by this class,
        /// so whatever writes the entity has to set them.
        /// </summary>
        private Nullable<System.DateTime> _DATE_UPDATE;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> DATE_UPDATE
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

        #region Партиальные методы доступа

        partial void OnDATE_UPDATEChanging(Nullable<global::System.DateTime> value);
        partial void OnDATE_UPDATEChanged();

        #endregion

        private Nullable<System.DateTime> _DATE_CREATE;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> DATE_CREATE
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

        #region Партиальные методы доступа

        partial void OnDATE_CREATEChanging(Nullable<global::System.DateTime> value);
        partial void OnDATE_CREATEChanged();

        #endregion

        /// <summary>
        /// Optional string; no format or uniqueness check is made here.
        /// </summary>
        private string _IDENT_NUMBER;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string IDENT_NUMBER
        {
            get
            {
                return _IDENT_NUMBER;
            }
            set
            {
                OnIDENT_NUMBERChanging(value);
                ReportPropertyChanging("IDENT_NUMBER");
                _IDENT_NUMBER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IDENT_NUMBER");
                OnIDENT_NUMBERChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnIDENT_NUMBERChanging(string value);
        partial void OnIDENT_NUMBERChanged();

        #endregion

        /// <summary>
        /// Optional int; any value, including negatives, is accepted.
        /// </summary>
        private Nullable<int> _CLASS;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> CLASS
        {
            get
            {
                return _CLASS;
            }
            set
            {
                OnCLASSChanging(value);
                ReportPropertyChanging("CLASS");
                _CLASS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CLASS");
                OnCLASSChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnCLASSChanging(Nullable<int> value);
        partial void OnCLASSChanged();

        #endregion

        /// <summary>
        /// Optional int, null on new entities.
        /// </summary>
        private Nullable<int> _USE_KIND;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> USE_KIND
        {
            get
            {
                return _USE_KIND;
            }
            set
            {
                OnUSE_KINDChanging(value);
                ReportPropertyChanging("USE_KIND");
                _USE_KIND = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("USE_KIND");
                OnUSE_KINDChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnUSE_KINDChanging(Nullable<int> value);
        partial void OnUSE_KINDChanged();

        #endregion

        /// <summary>
        /// COST_BALANCE and COST_REMAINING are optional doubles, and this class enforces no
        /// relation between them.
        /// </summary>
        private Nullable<double> _COST_BALANCE;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> COST_BALANCE
        {
            get
            {
                return _COST_BALANCE;
            }
            set
            {
                OnCOST_BALANCEChanging(value);
                ReportPropertyChanging("COST_BALANCE");
                _COST_BALANCE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COST_BALANCE");
                OnCOST_BALANCEChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnCOST_BALANCEChanging(Nullable<double> value);
        partial void OnCOST_BALANCEChanged();

        #endregion

        private Nullable<double> _COST_REMAINING;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> COST_REMAINING
        {
            get
            {
                return _COST_REMAINING;
            }
            set
            {
                OnCOST_REMAININGChanging(value);
                ReportPropertyChanging("COST_REMAINING");
                _COST_REMAINING = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COST_REMAINING");
                OnCOST_REMAININGChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnCOST_REMAININGChanging(Nullable<double> value);
        partial void OnCOST_REMAININGChanged();

        #endregion

        /// <summary>
        /// A separate nullable date; it is not updated when COST_REMAINING changes.
        /// </summary>
        private Nullable<System.DateTime> _DATE_COST_REMAINING;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> DATE_COST_REMAINING
        {
            get
            {
                return _DATE_COST_REMAINING;
            }
            set
            {
                OnDATE_COST_REMAININGChanging(value);
                ReportPropertyChanging("DATE_COST_REMAINING");
                _DATE_COST_REMAINING = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_COST_REMAINING");
                OnDATE_COST_REMAININGChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnDATE_COST_REMAININGChanging(Nullable<global::System.DateTime> value);
        partial void OnDATE_COST_REMAININGChanged();

        #endregion

        /// <summary>
        /// Optional string stored as given, with no format check in this class.
        /// </summary>
        private string _REG_NUMBER;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string REG_NUMBER
        {
            get
            {
                return _REG_NUMBER;
            }
            set
            {
                OnREG_NUMBERChanging(value);
                ReportPropertyChanging("REG_NUMBER");
                _REG_NUMBER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("REG_NUMBER");
                OnREG_NUMBERChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnREG_NUMBERChanging(string value);
        partial void OnREG_NUMBERChanged();

        #endregion

        /// <summary>
        /// Optional date, null until assigned.
        /// </summary>
        private Nullable<System.DateTime> _DATE_DISLOCATION;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> DATE_DISLOCATION
        {
            get
            {
                return _DATE_DISLOCATION;
            }
            set
            {
                OnDATE_DISLOCATIONChanging(value);
                ReportPropertyChanging("DATE_DISLOCATION");
                _DATE_DISLOCATION = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_DISLOCATION");
                OnDATE_DISLOCATIONChanged();
            }
        }

        #region Партиальные методы доступа

        partial void OnDATE_DISLOCATIONChanging(Nullable<global::System.DateTime> value);
        partial void OnDATE_DISLOCATIONChanged();

        #endregion

        /// <summary>
        /// Navigation to D_KILOMETR records through FK_D_KILOME_REF_6906_D_ROAD. XmlIgnore and
        /// SoapIgnore keep it out of XML and SOAP serialization, while DataMember keeps it in
        /// data-contract serialization.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("TallazaModel", "FK_D_KILOME_REF_6906_D_ROAD", "D_KILOMETR")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<D_KILOMETR> D_KILOMETR
        {
            get
            {
                // The collection is obtained from the RelationshipManager on each get rather than
                // stored in a field, so every reader sees the same related end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_KILOMETR>("TallazaModel.FK_D_KILOME_REF_6906_D_ROAD", "D_KILOMETR");
            }
            set
            {
                // A null assignment is ignored and the current collection stays in place; only a
                // non-null collection is handed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_KILOMETR>("TallazaModel.FK_D_KILOME_REF_6906_D_ROAD", "D_KILOMETR", value);
                }
            }
        }

        /// <summary>
        /// First self-referencing association, FK_D_ROAD_REF_40639_D_ROAD. D_ROAD1 is its "D_ROAD1"
        /// role holding many roads, while D_ROAD2 is the single road at the "D_ROAD" role.
        /// DataContract IsReference=true on the class lets such cyclic road graphs serialize with
        /// shared references.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TallazaModel", "FK_D_ROAD_REF_40639_D_ROAD", "D_ROAD1")]
        public EntityCollection<D_ROAD> D_ROAD1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_ROAD>("TallazaModel.FK_D_ROAD_REF_40639_D_ROAD", "D_ROAD1");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_ROAD>("TallazaModel.FK_D_ROAD_REF_40639_D_ROAD", "D_ROAD1", value);
                }
            }
        }

        /// <summary>
        /// Single-road end of FK_D_ROAD_REF_40639_D_ROAD, read through the matching
        /// EntityReference's Value; it is null when no related road is loaded or attached.
        /// </summary>
        [XmlIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TallazaModel", "FK_D_ROAD_REF_40639_D_ROAD", "D_ROAD")]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public D_ROAD D_ROAD2
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_ROAD>("TallazaModel.FK_D_ROAD_REF_40639_D_ROAD", "D_ROAD").Value;
            }
            // No null check here: assigning null clears the reference, unlike the collection and
            // Reference setters, which ignore null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_ROAD>("TallazaModel.FK_D_ROAD_REF_40639_D_ROAD", "D_ROAD").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference itself, for example to call Load or check IsLoaded;
        /// Browsable(false) hides it from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_ROAD> D_ROAD2Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_ROAD>("TallazaModel.FK_D_ROAD_REF_40639_D_ROAD", "D_ROAD");
            }
            set
            {
                // As with the collections, a null value is ignored and the existing reference
                // object is kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_ROAD>("TallazaModel.FK_D_ROAD_REF_40639_D_ROAD", "D_ROAD", value);
                }
            }
        }

        /// <summary>
        /// Second self-referencing association, FK_D_ROAD_REF_73263_D_ROAD, with the same role
        /// names as the first. D_ROAD11 is its many end and D_ROAD3 its single end, so only the
        /// association name separates them from D_ROAD1 and D_ROAD2.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("TallazaModel", "FK_D_ROAD_REF_73263_D_ROAD", "D_ROAD1")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<D_ROAD> D_ROAD11
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_ROAD>("TallazaModel.FK_D_ROAD_REF_73263_D_ROAD", "D_ROAD1");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_ROAD>("TallazaModel.FK_D_ROAD_REF_73263_D_ROAD", "D_ROAD1", value);
                }
            }
        }

        /// <summary>
        /// Single end of FK_D_ROAD_REF_73263_D_ROAD; mixing it up with D_ROAD2 would read the other
        /// association.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("TallazaModel", "FK_D_ROAD_REF_73263_D_ROAD", "D_ROAD")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public D_ROAD D_ROAD3
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_ROAD>("TallazaModel.FK_D_ROAD_REF_73263_D_ROAD", "D_ROAD").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_ROAD>("TallazaModel.FK_D_ROAD_REF_73263_D_ROAD", "D_ROAD").Value = value;
            }
        }

        /// <summary>
        /// Uses the same association and role strings as D_ROAD3; they must stay identical, or the
        /// two properties would point at different ends.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_ROAD> D_ROAD3Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_ROAD>("TallazaModel.FK_D_ROAD_REF_73263_D_ROAD", "D_ROAD");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_ROAD>("TallazaModel.FK_D_ROAD_REF_73263_D_ROAD", "D_ROAD", value);
                }
            }
        }
    }
}
