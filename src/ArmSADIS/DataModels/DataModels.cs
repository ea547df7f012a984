/*
 * Entity classes for the SmetaDBModel conceptual model, used through the ObjectContext
 * change-tracking API. Each scalar property stores its value in a private field and wraps the
 * store between ReportPropertyChanging and ReportPropertyChanged, so the context learns of every
 * write. The store is also wrapped between a pair of partial On…Changing/On…Changed hooks that
 * other partial parts of the class may implement. Key properties skip everything when the new
 * value equals the current one, while other properties always notify. Navigation properties hold
 * no fields: they go through the RelationshipManager, keyed by an association name and a role
 * name. Static Create… factories set the non-nullable scalars.
 */
namespace ArmSADIS.DataModels {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SmetaDBModel", Name="D_USER_JOIN_SMETA")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class D_USER_JOIN_SMETA : EntityObject {
        /// <summary>
        /// Create a new D_USER_JOIN_SMETA object.
        /// </summary>
        /// <param name="c_USER_JOIN_SMETA">Initial value of the C_USER_JOIN_SMETA property.</param>
        /// <param name="c_USER">Initial value of the C_USER property.</param>
        /// <param name="kIND">Initial value of the KIND property.</param>
        /// <param name="uNIQUE_VALUE">Initial value of the UNIQUE_VALUE property.</param>
        public static D_USER_JOIN_SMETA CreateD_USER_JOIN_SMETA(int c_USER_JOIN_SMETA, int c_USER, int kIND, System.Guid uNIQUE_VALUE) {
            // Only the non-nullable columns are parameters. DATABASE_NAME, DATABASE_INFO,
            // DATABASE_NOTES and both dates stay null, and D_USER stays unset until assigned.
            D_USER_JOIN_SMETA d_USER_JOIN_SMETA = new D_USER_JOIN_SMETA();
            // Assigning through the property rather than the field runs the same hooks and
            // notifications as any later write.
            d_USER_JOIN_SMETA.C_USER_JOIN_SMETA = c_USER_JOIN_SMETA;
            d_USER_JOIN_SMETA.C_USER = c_USER;
            d_USER_JOIN_SMETA.KIND = kIND;
            d_USER_JOIN_SMETA.UNIQUE_VALUE = uNIQUE_VALUE;
            return d_USER_JOIN_SMETA;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_USER_JOIN_SMETA {
            get {
                return this._C_USER_JOIN_SMETA;
            }
            set {
                // The equality guard makes re-assigning the current key a no-op. For example, a
                // new object holds 0, so CreateD_USER_JOIN_SMETA(0, …) raises nothing for the key,
                // while passing 5 raises both notifications and both hooks once.
                if ((this._C_USER_JOIN_SMETA != value)) {
                    this.OnC_USER_JOIN_SMETAChanging(value);
                    // Changing is reported before the field changes and Changed after it. Swapping
                    // or dropping either call would break the pair the change tracker expects
                    // around a write.
                    this.ReportPropertyChanging("C_USER_JOIN_SMETA");
                    // For a non-nullable value type such as int, SetValidValue returns the value
                    // as given, so any int, including 0 and negatives, is stored.
                    this._C_USER_JOIN_SMETA = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("C_USER_JOIN_SMETA");
                    this.OnC_USER_JOIN_SMETAChanged();
                }
            }
        }
        private int _C_USER_JOIN_SMETA;
        /// <summary>
        /// These are partial method declarations. If no other part of the class implements them,
        /// the compiler removes the calls along with the evaluation of their arguments.
        /// </summary>
        partial void OnC_USER_JOIN_SMETAChanging(int value);
        partial void OnC_USER_JOIN_SMETAChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_USER {
            get {
                return this._C_USER;
            }
            set {
                // Unlike the key, this setter has no equality check, so writing the current value
                // again still runs both hooks and both notifications.
                this.OnC_USERChanging(value);
                this.ReportPropertyChanging("C_USER");
                this._C_USER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C_USER");
                this.OnC_USERChanged();
            }
        }
        private int _C_USER;
        partial void OnC_USERChanging(int value);
        partial void OnC_USERChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int KIND {
            get {
                return this._KIND;
            }
            set {
                this.OnKINDChanging(value);
                this.ReportPropertyChanging("KIND");
                // Any int is accepted. The model marks this column non-nullable, and the factory
                // sets it.
                this._KIND = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("KIND");
                this.OnKINDChanged();
            }
        }
        private int _KIND;
        partial void OnKINDChanging(int value);
        partial void OnKINDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid UNIQUE_VALUE {
            get {
                return this._UNIQUE_VALUE;
            }
            set {
                this.OnUNIQUE_VALUEChanging(value);
                this.ReportPropertyChanging("UNIQUE_VALUE");
                // Guid is a value type, so it is stored as given, and Guid.Empty is accepted like
                // any other value.
                this._UNIQUE_VALUE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UNIQUE_VALUE");
                this.OnUNIQUE_VALUEChanged();
            }
        }
        private global::System.Guid _UNIQUE_VALUE;
        partial void OnUNIQUE_VALUEChanging(global::System.Guid value);
        partial void OnUNIQUE_VALUEChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DATABASE_NAME {
            get {
                return this._DATABASE_NAME;
            }
            set {
                this.OnDATABASE_NAMEChanging(value);
                this.ReportPropertyChanging("DATABASE_NAME");
                // The second argument true lets SetValidValue accept null, which matches
                // IsNullable=true on this property. Assigning null stores null and still reports
                // the change.
                this._DATABASE_NAME = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DATABASE_NAME");
                this.OnDATABASE_NAMEChanged();
            }
        }
        private string _DATABASE_NAME;
        partial void OnDATABASE_NAMEChanging(string value);
        partial void OnDATABASE_NAMEChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DATABASE_INFO {
            get {
                return this._DATABASE_INFO;
            }
            set {
                this.OnDATABASE_INFOChanging(value);
                this.ReportPropertyChanging("DATABASE_INFO");
                // Same nullable handling as DATABASE_NAME: a null or empty string is stored as
                // given.
                this._DATABASE_INFO = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DATABASE_INFO");
                this.OnDATABASE_INFOChanged();
            }
        }
        private string _DATABASE_INFO;
        partial void OnDATABASE_INFOChanging(string value);
        partial void OnDATABASE_INFOChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DATABASE_NOTES {
            get {
                return this._DATABASE_NOTES;
            }
            set {
                this.OnDATABASE_NOTESChanging(value);
                this.ReportPropertyChanging("DATABASE_NOTES");
                this._DATABASE_NOTES = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DATABASE_NOTES");
                this.OnDATABASE_NOTESChanged();
            }
        }
        private string _DATABASE_NOTES;
        partial void OnDATABASE_NOTESChanging(string value);
        partial void OnDATABASE_NOTESChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DATE_UPDATE {
            get {
                return this._DATE_UPDATE;
            }
            set {
                this.OnDATE_UPDATEChanging(value);
                this.ReportPropertyChanging("DATE_UPDATE");
                // Nullable DateTime goes through the nullable overload, so both null and any
                // DateTime value are accepted.
                this._DATE_UPDATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DATE_UPDATE");
                this.OnDATE_UPDATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _DATE_UPDATE;
        partial void OnDATE_UPDATEChanging(Nullable<global::System.DateTime> value);
        partial void OnDATE_UPDATEChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DATE_CREATE {
            get {
                return this._DATE_CREATE;
            }
            set {
                this.OnDATE_CREATEChanging(value);
                this.ReportPropertyChanging("DATE_CREATE");
                this._DATE_CREATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DATE_CREATE");
                this.OnDATE_CREATEChanged();
            }
        }
        private Nullable<global::System.DateTime> _DATE_CREATE;
        partial void OnDATE_CREATEChanging(Nullable<global::System.DateTime> value);
        partial void OnDATE_CREATEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SmetaDBModel", "FK_USER_JOIN_SMETA_D_USER", "D_USER")]
        public D_USER D_USER {
            get {
                // Reads the single related D_USER through the FK_USER_JOIN_SMETA_D_USER
                // association. Value is null when no user is related or the reference has not been
                // loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_USER>("SmetaDBModel.FK_USER_JOIN_SMETA_D_USER", "D_USER").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_USER>("SmetaDBModel.FK_USER_JOIN_SMETA_D_USER", "D_USER").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_USER> D_USERReference {
            get {
                // Returns the reference object itself, which lets callers load it or inspect it,
                // where the D_USER property exposes only its Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_USER>("SmetaDBModel.FK_USER_JOIN_SMETA_D_USER", "D_USER");
            }
            set {
                // A null assignment is ignored and leaves the existing reference in place. A
                // non-null one is passed to InitializeRelatedReference for this association.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_USER>("SmetaDBModel.FK_USER_JOIN_SMETA_D_USER", "D_USER", value);
                }
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SmetaDBModel", Name="D_USER_OPTIONS")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class D_USER_OPTIONS : EntityObject {
        /// <summary>
        /// Create a new D_USER_OPTIONS object.
        /// </summary>
        /// <param name="c_USER_OPTIONS">Initial value of the C_USER_OPTIONS property.</param>
        /// <param name="c_USER">Initial value of the C_USER property.</param>
        /// <param name="gRID_ROW_COUNT">Initial value of the GRID_ROW_COUNT property.</param>
        public static D_USER_OPTIONS CreateD_USER_OPTIONS(int c_USER_OPTIONS, int c_USER, int gRID_ROW_COUNT) {
            // TYPE_OBJECT is not a parameter, so a new options row keeps the field initializer's
            // value 1 without any notification for it.
            D_USER_OPTIONS d_USER_OPTIONS = new D_USER_OPTIONS();
            d_USER_OPTIONS.C_USER_OPTIONS = c_USER_OPTIONS;
            d_USER_OPTIONS.C_USER = c_USER;
            d_USER_OPTIONS.GRID_ROW_COUNT = gRID_ROW_COUNT;
            return d_USER_OPTIONS;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_USER_OPTIONS {
            get {
                return this._C_USER_OPTIONS;
            }
            set {
                // Same key guard as C_USER_JOIN_SMETA: only a different value reaches the hooks
                // and the change tracker.
                if ((this._C_USER_OPTIONS != value)) {
                    this.OnC_USER_OPTIONSChanging(value);
                    this.ReportPropertyChanging("C_USER_OPTIONS");
                    this._C_USER_OPTIONS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("C_USER_OPTIONS");
                    this.OnC_USER_OPTIONSChanged();
                }
            }
        }
        private int _C_USER_OPTIONS;
        partial void OnC_USER_OPTIONSChanging(int value);
        partial void OnC_USER_OPTIONSChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_USER {
            get {
                return this._C_USER;
            }
            set {
                // Writes always notify, even when the value is unchanged, because non-key
                // properties have no equality guard.
                this.OnC_USERChanging(value);
                this.ReportPropertyChanging("C_USER");
                this._C_USER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C_USER");
                this.OnC_USERChanged();
            }
        }
        private int _C_USER;
        partial void OnC_USERChanging(int value);
        partial void OnC_USERChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int TYPE_OBJECT {
            get {
                return this._TYPE_OBJECT;
            }
            set {
                this.OnTYPE_OBJECTChanging(value);
                this.ReportPropertyChanging("TYPE_OBJECT");
                this._TYPE_OBJECT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TYPE_OBJECT");
                this.OnTYPE_OBJECTChanged();
            }
        }
        /// <summary>
        /// Starts at 1 rather than 0, so an object created by the factory or by new reports
        /// TYPE_OBJECT as 1 until it is assigned.
        /// </summary>
        private int _TYPE_OBJECT = 1;
        partial void OnTYPE_OBJECTChanging(int value);
        partial void OnTYPE_OBJECTChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int GRID_ROW_COUNT {
            get {
                return this._GRID_ROW_COUNT;
            }
            set {
                this.OnGRID_ROW_COUNTChanging(value);
                this.ReportPropertyChanging("GRID_ROW_COUNT");
                // Any int passes SetValidValue unchanged. This setter enforces no lower bound,
                // including 0.
                this._GRID_ROW_COUNT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("GRID_ROW_COUNT");
                this.OnGRID_ROW_COUNTChanged();
            }
        }
        private int _GRID_ROW_COUNT;
        partial void OnGRID_ROW_COUNTChanging(int value);
        partial void OnGRID_ROW_COUNTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SmetaDBModel", "FK_D_USER_OPTIONS_D_USER", "D_USER")]
        public D_USER D_USER {
            get {
                // Uses the FK_D_USER_OPTIONS_D_USER association. It is separate from the one
                // D_USER_JOIN_SMETA uses, though both target the same D_USER role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_USER>("SmetaDBModel.FK_D_USER_OPTIONS_D_USER", "D_USER").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_USER>("SmetaDBModel.FK_D_USER_OPTIONS_D_USER", "D_USER").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_USER> D_USERReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_USER>("SmetaDBModel.FK_D_USER_OPTIONS_D_USER", "D_USER");
            }
            set {
                // As with the other reference setters, null is ignored and only a non-null
                // EntityReference initializes the relationship.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_USER>("SmetaDBModel.FK_D_USER_OPTIONS_D_USER", "D_USER", value);
                }
            }
        }
    }
    
    /// <summary>
    /// Для расчета сроков ПИР
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SmetaDBModel", Name="D_YEARS")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class D_YEARS : EntityObject {
        /// <summary>
        /// Create a new D_YEARS object.
        /// </summary>
        /// <param name="c_YEAR">Initial value of the C_YEAR property.</param>
        public static D_YEARS CreateD_YEARS(int c_YEAR) {
            // The key is the only column, so the factory sets nothing else. Both D_SMETA
            // collections start empty and are reached through the RelationshipManager.
            D_YEARS d_YEARS = new D_YEARS();
            d_YEARS.C_YEAR = c_YEAR;
            return d_YEARS;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_YEAR {
            get {
                return this._C_YEAR;
            }
            set {
                // Key guard: assigning the current C_YEAR again does nothing, while a new year
                // value raises both hooks and notifications.
                if ((this._C_YEAR != value)) {
                    this.OnC_YEARChanging(value);
                    this.ReportPropertyChanging("C_YEAR");
                    this._C_YEAR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("C_YEAR");
                    this.OnC_YEARChanged();
                }
            }
        }
        private int _C_YEAR;
        partial void OnC_YEARChanging(int value);
        partial void OnC_YEARChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SmetaDBModel", "FK_D_SMETA_D_YEAR_BEG", "D_SMETA")]
        public EntityCollection<D_SMETA> D_SMETA {
            get {
                // Rows of D_SMETA linked to this year through the FK_D_SMETA_D_YEAR_BEG
                // association. The collection is lazily created by the RelationshipManager and is
                // never null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_SMETA>("SmetaDBModel.FK_D_SMETA_D_YEAR_BEG", "D_SMETA");
            }
            set {
                // A null collection assignment is ignored. A non-null one is handed to
                // InitializeRelatedCollection under the same association and role names the getter
                // uses.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_SMETA>("SmetaDBModel.FK_D_SMETA_D_YEAR_BEG", "D_SMETA", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SmetaDBModel", "FK_D_SMETA_D_YEAR_END", "D_SMETA")]
        public EntityCollection<D_SMETA> D_SMETA1 {
            get {
                // The second collection of the same entity type, reached through
                // FK_D_SMETA_D_YEAR_END. A D_SMETA whose begin-year and end-year keys both equal
                // this C_YEAR appears in both D_SMETA and D_SMETA1.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_SMETA>("SmetaDBModel.FK_D_SMETA_D_YEAR_END", "D_SMETA");
            }
            set {
                // Mirrors the D_SMETA setter, but for the end-year association, so the two
                // collections never share initialization.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_SMETA>("SmetaDBModel.FK_D_SMETA_D_YEAR_END", "D_SMETA", value);
                }
            }
        }
    }
}
