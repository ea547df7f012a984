/*
 * Defines Entity Framework entity classes for the ArmModel conceptual model: news items, report
 * requests and their per-request details, roles, application settings and typed field values. Each
 * class derives from EntityObject and keeps its data in private fields behind properties. Each
 * setter calls ReportPropertyChanging before the write and ReportPropertyChanged after it, which
 * is how the owning ObjectContext learns about edits. Entity-key setters skip both calls when the
 * value is unchanged, while every other setter reports on each assignment. Non-nullable strings
 * and byte arrays go through StructuralObject.SetValidValue with false, so null is rejected. Each
 * static Create method fills the required members of a new, detached instance, and two classes
 * also expose relationship navigation through the RelationshipManager.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace ArmSADIS.DataModels {
    /// <summary>
    /// ClassInformation
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="TABLES_NEWS")]
    public class TABLES_NEWS : EntityObject {
        
        /// <summary>
        /// Создать новый объект TABLES_NEWS.
        /// </summary>
        /// <param name="c_NEWS">Исходное значение свойства C_NEWS.</param>
        /// <param name="n_NEWS">Исходное значение свойства N_NEWS.</param>
        /// <param name="iMAGE">Исходное значение свойства IMAGE.</param>
        /// <param name="tEXT">Исходное значение свойства TEXT.</param>
        /// <param name="eNABLED">Исходное значение свойства ENABLED.</param>
        /// <param name="dATE_BEGIN">Исходное значение свойства DATE_BEGIN.</param>
        /// <param name="dATE_END">Исходное значение свойства DATE_END.</param>
        public static TABLES_NEWS CreateTABLES_NEWS(int c_NEWS, string n_NEWS, byte[] iMAGE, string tEXT, byte eNABLED, global::System.DateTime dATE_BEGIN, global::System.DateTime dATE_END) {
            // The factory assigns every property through its public setter rather than the backing
            // fields, so the same null checks and change notifications apply as for later edits.
            // The order matters for failures: with a null iMAGE, C_NEWS and N_NEWS are already set
            // when the IMAGE setter throws, and the half-built object is never returned.
            TABLES_NEWS tABLES_NEWS = new TABLES_NEWS();
            tABLES_NEWS.C_NEWS = c_NEWS;
            tABLES_NEWS.N_NEWS = n_NEWS;
            tABLES_NEWS.IMAGE = iMAGE;
            tABLES_NEWS.TEXT = tEXT;
            tABLES_NEWS.ENABLED = eNABLED;
            tABLES_NEWS.DATE_BEGIN = dATE_BEGIN;
            tABLES_NEWS.DATE_END = dATE_END;
            return tABLES_NEWS;
        }
        /// <summary>
        /// Код новости
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_NEWS {
            // Every scalar property of TABLES_NEWS, this one included, is marked
            // EntityKeyProperty=true, so the entity key is made of all seven values together and
            // not of C_NEWS alone.
            get {
                return _C_NEWS;
            }
            set {
                // The guard makes reassigning the current key value a no-op, so no change events
                // reach the context for an unchanged key.
                if ((_C_NEWS != value)) {
                    this.ReportPropertyChanging("C_NEWS");
                    // The int is stored as is; a value type has no null for SetValidValue to
                    // reject, so the call is not needed here.
                    _C_NEWS = value;
                    this.ReportPropertyChanged("C_NEWS");
                }
            }
        }
        /// <summary>
        /// Backing field for C_NEWS, written only through the property so that change reporting
        /// always surrounds the write.
        /// </summary>
        private int _C_NEWS;
        
        /// <summary>
        /// Заголовок новости
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string N_NEWS {
            get {
                return _N_NEWS;
            }
            set {
                // String != compares contents, not references, so assigning an equal string built
                // elsewhere raises no events.
                if ((_N_NEWS != value)) {
                    this.ReportPropertyChanging("N_NEWS");
                    // Passing false tells SetValidValue the member is not nullable, so a null
                    // title throws here. An empty string is not null and is accepted.
                    _N_NEWS = StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("N_NEWS");
                }
            }
        }
        private string _N_NEWS;
        
        /// <summary>
        /// Картинка к новости
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public byte[] IMAGE {
            get {
                // The getter hands the array out through StructuralObject.GetValidValue instead of
                // returning the field directly.
                return StructuralObject.GetValidValue(_IMAGE);
            }
            set {
                // BinaryEquals compares the two arrays byte by byte, so a new array with the same
                // contents counts as unchanged. For example, replacing {1,2,3} with a fresh
                // {1,2,3} raises no events, while {1,2,4} does.
                if ((StructuralObject.BinaryEquals(_IMAGE, value) != true)) {
                    this.ReportPropertyChanging("IMAGE");
                    // Null is rejected for IMAGE just as for the strings, so clearing the picture
                    // means assigning an empty array rather than null.
                    _IMAGE = StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("IMAGE");
                }
            }
        }
        private byte[] _IMAGE;
        
        /// <summary>
        /// Текст новости
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string TEXT {
            get {
                return _TEXT;
            }
            set {
                // Same content comparison as N_NEWS: only a different text, or a switch between
                // null and non-null, counts as a change.
                if ((_TEXT != value)) {
                    this.ReportPropertyChanging("TEXT");
                    // Non-nullable: a null body text throws, and the field keeps its previous
                    // value.
                    _TEXT = StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("TEXT");
                }
            }
        }
        private string _TEXT;
        
        /// <summary>
        /// Показывать ли новость
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public byte ENABLED {
            get {
                return _ENABLED;
            }
            set {
                // ENABLED is a raw byte. The code attaches no meaning to particular values, so any
                // value from 0 to 255 is stored.
                if ((_ENABLED != value)) {
                    this.ReportPropertyChanging("ENABLED");
                    _ENABLED = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ENABLED");
                }
            }
        }
        private byte _ENABLED;
        
        /// <summary>
        /// Дата документа
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime DATE_BEGIN {
            get {
                return _DATE_BEGIN;
            }
            set {
                // DateTime != compares ticks, so two values on the same day that differ only by
                // one second count as a change and raise events.
                if ((_DATE_BEGIN != value)) {
                    this.ReportPropertyChanging("DATE_BEGIN");
                    // SetValidValue on a non-nullable DateTime has no null to reject;
                    // DateTime.MinValue is still a legal value at this level.
                    _DATE_BEGIN = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("DATE_BEGIN");
                }
            }
        }
        private global::System.DateTime _DATE_BEGIN;
        
        /// <summary>
        /// По какое число будет отображаться новость
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime DATE_END {
            get {
                return _DATE_END;
            }
            set {
                // Nothing here checks DATE_END against DATE_BEGIN, so an end earlier than the
                // start is stored as given.
                if ((_DATE_END != value)) {
                    this.ReportPropertyChanging("DATE_END");
                    _DATE_END = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("DATE_END");
                }
            }
        }
        /// <summary>
        /// Backing field for DATE_END, keyed together with the other six TABLES_NEWS fields.
        /// </summary>
        private global::System.DateTime _DATE_END;
    }
    
    /// <summary>
    /// ClassInformation
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="TABLES_REPORTS")]
    public class TABLES_REPORTS : EntityObject {
        
        /// <summary>
        /// Создать новый объект TABLES_REPORTS.
        /// </summary>
        /// <param name="c_REPORT">Исходное значение свойства C_REPORT.</param>
        /// <param name="n_REPORT">Исходное значение свойства N_REPORT.</param>
        public static TABLES_REPORTS CreateTABLES_REPORTS(int c_REPORT, string n_REPORT) {
            // Only the two non-nullable members are set. DATE_BEG, DATE_END, IS_FORMED, USER_NAME
            // and REPORT_LINK start as null on the returned object.
            TABLES_REPORTS tABLES_REPORTS = new TABLES_REPORTS();
            tABLES_REPORTS.C_REPORT = c_REPORT;
            tABLES_REPORTS.N_REPORT = n_REPORT;
            return tABLES_REPORTS;
        }
        /// <summary>
        /// Код отчёта
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_REPORT {
            get {
                return _C_REPORT;
            }
            set {
                // C_REPORT is the only key member of TABLES_REPORTS, and the equality guard
                // applies to it alone.
                if ((_C_REPORT != value)) {
                    this.ReportPropertyChanging("C_REPORT");
                    _C_REPORT = value;
                    this.ReportPropertyChanged("C_REPORT");
                }
            }
        }
        private int _C_REPORT;
        
        /// <summary>
        /// Наименование отчёта
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string N_REPORT {
            get {
                return _N_REPORT;
            }
            set {
                // Non-key setters have no equality guard, so assigning the current value again
                // still reports a change for N_REPORT.
                this.ReportPropertyChanging("N_REPORT");
                // False marks the name as required, so a null name throws; the factory relies on
                // the same check.
                _N_REPORT = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("N_REPORT");
            }
        }
        private string _N_REPORT;
        
        /// <summary>
        /// Дата начала зоны требований формирования отчёта
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DATE_BEG {
            get {
                return _DATE_BEG;
            }
            set {
                // The nullable DateTime passes through unchecked, so null clears the start of the
                // period. No ordering against DATE_END is enforced.
                this.ReportPropertyChanging("DATE_BEG");
                _DATE_BEG = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DATE_BEG");
            }
        }
        private Nullable<global::System.DateTime> _DATE_BEG;
        
        /// <summary>
        /// Дата конца зоны требований формирования отчёта
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DATE_END {
            get {
                return _DATE_END;
            }
            set {
                // DATE_END here is the report period end, separate from TABLES_NEWS.DATE_END; the
                // two classes share the name but no code.
                this.ReportPropertyChanging("DATE_END");
                _DATE_END = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DATE_END");
            }
        }
        private Nullable<global::System.DateTime> _DATE_END;
        
        /// <summary>
        /// Признак формирования отчётов
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> IS_FORMED {
            get {
                return _IS_FORMED;
            }
            set {
                // IS_FORMED is a nullable int, giving three states: null, zero and any other
                // number. The class itself reads none of them.
                this.ReportPropertyChanging("IS_FORMED");
                _IS_FORMED = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IS_FORMED");
            }
        }
        private Nullable<int> _IS_FORMED;
        
        /// <summary>
        /// Пользователь, который отправил на формирование
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string USER_NAME {
            get {
                return _USER_NAME;
            }
            set {
                // Passing true allows null, so the requesting user may be left empty.
                this.ReportPropertyChanging("USER_NAME");
                _USER_NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("USER_NAME");
            }
        }
        private string _USER_NAME;
        
        /// <summary>
        /// Ссылка на файл
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string REPORT_LINK {
            get {
                return _REPORT_LINK;
            }
            set {
                // REPORT_LINK is stored verbatim; nothing here checks that it points to an
                // existing file.
                this.ReportPropertyChanging("REPORT_LINK");
                _REPORT_LINK = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("REPORT_LINK");
            }
        }
        private string _REPORT_LINK;
    }
    
    /// <summary>
    /// ClassInformation
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="TABLES_REPORTS_DETAIL")]
    public class TABLES_REPORTS_DETAIL : EntityObject {
        
        /// <summary>
        /// Создать новый объект TABLES_REPORTS_DETAIL.
        /// </summary>
        /// <param name="c_REPORT_DETAIL">Исходное значение свойства C_REPORT_DETAIL.</param>
        /// <param name="c_REPORT">Исходное значение свойства C_REPORT.</param>
        /// <param name="c_APPLICATION">Исходное значение свойства C_APPLICATION.</param>
        /// <param name="c_USER">Исходное значение свойства C_USER.</param>
        public static TABLES_REPORTS_DETAIL CreateTABLES_REPORTS_DETAIL(int c_REPORT_DETAIL, int c_REPORT, int c_APPLICATION, int c_USER) {
            // All four parameters are non-nullable ints. DATE_REPORT, REPORT_LINK and
            // PARAMS_REPORT are left null until assigned.
            TABLES_REPORTS_DETAIL tABLES_REPORTS_DETAIL = new TABLES_REPORTS_DETAIL();
            tABLES_REPORTS_DETAIL.C_REPORT_DETAIL = c_REPORT_DETAIL;
            tABLES_REPORTS_DETAIL.C_REPORT = c_REPORT;
            tABLES_REPORTS_DETAIL.C_APPLICATION = c_APPLICATION;
            tABLES_REPORTS_DETAIL.C_USER = c_USER;
            return tABLES_REPORTS_DETAIL;
        }
        /// <summary>
        /// Код детальной информации
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_REPORT_DETAIL {
            get {
                return _C_REPORT_DETAIL;
            }
            set {
                // C_REPORT_DETAIL is the sole key member of this class, so only its setter skips
                // unchanged values.
                if ((_C_REPORT_DETAIL != value)) {
                    this.ReportPropertyChanging("C_REPORT_DETAIL");
                    _C_REPORT_DETAIL = value;
                    this.ReportPropertyChanged("C_REPORT_DETAIL");
                }
            }
        }
        private int _C_REPORT_DETAIL;
        
        /// <summary>
        /// Код отчёта
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_REPORT {
            get {
                return _C_REPORT;
            }
            set {
                // C_REPORT is a plain int here. This class declares no navigation property to
                // TABLES_REPORTS, so the connection exists only as this number.
                this.ReportPropertyChanging("C_REPORT");
                _C_REPORT = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C_REPORT");
            }
        }
        private int _C_REPORT;
        
        /// <summary>
        /// Дата формирования отчёта
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DATE_REPORT {
            get {
                return _DATE_REPORT;
            }
            set {
                this.ReportPropertyChanging("DATE_REPORT");
                // A null DATE_REPORT is accepted and stays null until a value is assigned.
                _DATE_REPORT = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DATE_REPORT");
            }
        }
        private Nullable<global::System.DateTime> _DATE_REPORT;
        
        /// <summary>
        /// Код приложения
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_APPLICATION {
            get {
                return _C_APPLICATION;
            }
            set {
                // C_APPLICATION is required but unvalidated: zero and negative values are stored
                // like any other int.
                this.ReportPropertyChanging("C_APPLICATION");
                _C_APPLICATION = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C_APPLICATION");
            }
        }
        private int _C_APPLICATION;
        
        /// <summary>
        /// Код пользователя
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_USER {
            get {
                return _C_USER;
            }
            set {
                // C_USER is an int, unlike TABLES_REPORTS.USER_NAME, which holds a string; the two
                // are not linked by any code here.
                this.ReportPropertyChanging("C_USER");
                _C_USER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C_USER");
            }
        }
        private int _C_USER;
        
        /// <summary>
        /// Ссылка на формирование файла
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string REPORT_LINK {
            get {
                return _REPORT_LINK;
            }
            set {
                this.ReportPropertyChanging("REPORT_LINK");
                // Null is allowed, so a detail row can exist before a link has been produced for
                // it.
                _REPORT_LINK = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("REPORT_LINK");
            }
        }
        private string _REPORT_LINK;
        
        /// <summary>
        /// Параметры отчёта
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PARAMS_REPORT {
            get {
                return _PARAMS_REPORT;
            }
            set {
                // PARAMS_REPORT is kept as an opaque string. Nothing in this class parses it or
                // checks its format.
                this.ReportPropertyChanging("PARAMS_REPORT");
                _PARAMS_REPORT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PARAMS_REPORT");
            }
        }
        private string _PARAMS_REPORT;
    }
    
    /// <summary>
    /// ClassInformation
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="TABLES_ROLES")]
    public class TABLES_ROLES : EntityObject {
        
        /// <summary>
        /// Создать новый объект TABLES_ROLES.
        /// </summary>
        /// <param name="c_ROLE">Исходное значение свойства C_ROLE.</param>
        /// <param name="n_ROLE">Исходное значение свойства N_ROLE.</param>
        public static TABLES_ROLES CreateTABLES_ROLES(int c_ROLE, string n_ROLE) {
            // Only the key and the required name are set; BLOCK stays null and the TABLES_USERS
            // collection is reached through the relationship manager.
            TABLES_ROLES tABLES_ROLES = new TABLES_ROLES();
            tABLES_ROLES.C_ROLE = c_ROLE;
            tABLES_ROLES.N_ROLE = n_ROLE;
            return tABLES_ROLES;
        }
        /// <summary>
        /// Код должности
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_ROLE {
            get {
                return _C_ROLE;
            }
            set {
                // C_ROLE is the key of TABLES_ROLES, so unchanged assignments are skipped here.
                if ((_C_ROLE != value)) {
                    this.ReportPropertyChanging("C_ROLE");
                    _C_ROLE = value;
                    this.ReportPropertyChanged("C_ROLE");
                }
            }
        }
        private int _C_ROLE;
        
        /// <summary>
        /// Наименование должности
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string N_ROLE {
            get {
                return _N_ROLE;
            }
            set {
                // Non-nullable: null throws, and because there is no guard, assigning the same
                // name again still reports a change.
                this.ReportPropertyChanging("N_ROLE");
                _N_ROLE = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("N_ROLE");
            }
        }
        private string _N_ROLE;
        
        /// <summary>
        /// Блокировка дополнительных настроек у данной должности
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<byte> BLOCK {
            get {
                return _BLOCK;
            }
            set {
                // BLOCK is a nullable byte, so null, 0 and other values stay distinct. The class
                // gives no meaning to any of them.
                this.ReportPropertyChanging("BLOCK");
                _BLOCK = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BLOCK");
            }
        }
        private Nullable<byte> _BLOCK;
        
        /// <summary>
        /// Пользователи
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TABLES_USERS_TABLES_ROLES", "TABLES_USERS")]
        [DataMemberAttribute()]
        public EntityCollection<TABLES_USERS> TABLES_USERS {
            get {
                // The collection is fetched from the relationship manager by relationship name and
                // role name. Both strings must match the ArmModel metadata exactly, or the lookup
                // fails at run time.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<TABLES_USERS>("ArmModel.FK_TABLES_USERS_TABLES_ROLES", "TABLES_USERS");
            }
            set {
                // A null assignment is ignored and leaves the current collection in place. A
                // non-null collection is handed to InitializeRelatedCollection under the same
                // relationship and role names as the getter.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<TABLES_USERS>("ArmModel.FK_TABLES_USERS_TABLES_ROLES", "TABLES_USERS", value);
                }
            }
        }
    }
    
    /// <summary>
    /// ClassInformation
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="TABLES_SETTINGS")]
    public class TABLES_SETTINGS : EntityObject {
        
        /// <summary>
        /// Создать новый объект TABLES_SETTINGS.
        /// </summary>
        /// <param name="c_SETTINGS">Исходное значение свойства C_SETTINGS.</param>
        public static TABLES_SETTINGS CreateTABLES_SETTINGS(int c_SETTINGS) {
            // Only the key is required; every other setting starts as null.
            TABLES_SETTINGS tABLES_SETTINGS = new TABLES_SETTINGS();
            tABLES_SETTINGS.C_SETTINGS = c_SETTINGS;
            return tABLES_SETTINGS;
        }
        /// <summary>
        /// Код записи
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_SETTINGS {
            get {
                return _C_SETTINGS;
            }
            set {
                // C_SETTINGS is the sole key member, so only this setter skips unchanged values.
                if ((_C_SETTINGS != value)) {
                    this.ReportPropertyChanging("C_SETTINGS");
                    _C_SETTINGS = value;
                    this.ReportPropertyChanged("C_SETTINGS");
                }
            }
        }
        private int _C_SETTINGS;
        
        /// <summary>
        /// Уровень цен 
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PRICE_LEVEL {
            get {
                return _PRICE_LEVEL;
            }
            set {
                // PRICE_LEVEL is a nullable string stored as given, with no format check.
                this.ReportPropertyChanging("PRICE_LEVEL");
                _PRICE_LEVEL = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PRICE_LEVEL");
            }
        }
        private string _PRICE_LEVEL;
        
        /// <summary>
        /// Дата актуального отчёта
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ACTUAL_REPORT {
            get {
                return _ACTUAL_REPORT;
            }
            set {
                this.ReportPropertyChanging("ACTUAL_REPORT");
                // ACTUAL_REPORT accepts null to mean no date has been set.
                _ACTUAL_REPORT = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ACTUAL_REPORT");
            }
        }
        private Nullable<global::System.DateTime> _ACTUAL_REPORT;
        
        /// <summary>
        /// Название смет
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SMETA_NAME {
            get {
                return _SMETA_NAME;
            }
            set {
                this.ReportPropertyChanging("SMETA_NAME");
                // Null is allowed for SMETA_NAME, like the other string settings.
                _SMETA_NAME = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SMETA_NAME");
            }
        }
        private string _SMETA_NAME;
        
        /// <summary>
        /// Утвержденная дата "СМЕТА В ЦЕНАХ"
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> SMETA_DATE_BEGIN {
            get {
                return _SMETA_DATE_BEGIN;
            }
            set {
                this.ReportPropertyChanging("SMETA_DATE_BEGIN");
                // SMETA_DATE_BEGIN and SMETA_DATE_END are independent nullable dates; neither
                // setter compares one with the other.
                _SMETA_DATE_BEGIN = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SMETA_DATE_BEGIN");
            }
        }
        private Nullable<global::System.DateTime> _SMETA_DATE_BEGIN;
        
        /// <summary>
        /// Утвержденная дата "СМЕТА В ТЕКУЩИХ ЦЕНАХ"
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> SMETA_DATE_END {
            get {
                return _SMETA_DATE_END;
            }
            set {
                this.ReportPropertyChanging("SMETA_DATE_END");
                _SMETA_DATE_END = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SMETA_DATE_END");
            }
        }
        private Nullable<global::System.DateTime> _SMETA_DATE_END;
        
        /// <summary>
        /// Актуальная дата отчёта для Объекта учёта
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> ACTUAL_OBJECT {
            get {
                return _ACTUAL_OBJECT;
            }
            set {
                this.ReportPropertyChanging("ACTUAL_OBJECT");
                // ACTUAL_OBJECT is declared as Nullable<int>, not as a DateTime, so it holds an
                // integer or null.
                _ACTUAL_OBJECT = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ACTUAL_OBJECT");
            }
        }
        private Nullable<int> _ACTUAL_OBJECT;
        
        /// <summary>
        /// Актуальная дата отчёта для Моста
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> ACTUAL_BRIDGE {
            get {
                return _ACTUAL_BRIDGE;
            }
            set {
                this.ReportPropertyChanging("ACTUAL_BRIDGE");
                // ACTUAL_BRIDGE is also a Nullable<int>, stored without any range check.
                _ACTUAL_BRIDGE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ACTUAL_BRIDGE");
            }
        }
        private Nullable<int> _ACTUAL_BRIDGE;
        
        /// <summary>
        /// Актуальная дата отчёта для Эталонной актуализации
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ACTUAL_VIRTUAL_REPORT {
            get {
                return _ACTUAL_VIRTUAL_REPORT;
            }
            set {
                this.ReportPropertyChanging("ACTUAL_VIRTUAL_REPORT");
                // ACTUAL_VIRTUAL_REPORT is a nullable DateTime, unlike the two integer settings
                // above it.
                _ACTUAL_VIRTUAL_REPORT = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ACTUAL_VIRTUAL_REPORT");
            }
        }
        private Nullable<global::System.DateTime> _ACTUAL_VIRTUAL_REPORT;
        
        /// <summary>
        /// Актуальный комментарий отчётов
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ACTUAL_REPORT_COMMENT {
            get {
                return _ACTUAL_REPORT_COMMENT;
            }
            set {
                this.ReportPropertyChanging("ACTUAL_REPORT_COMMENT");
                // Null is accepted, so clearing the comment is an ordinary assignment.
                _ACTUAL_REPORT_COMMENT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ACTUAL_REPORT_COMMENT");
            }
        }
        private string _ACTUAL_REPORT_COMMENT;
    }
    
    /// <summary>
    /// ClassInformation
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="TABLES_TYPE")]
    public class TABLES_TYPE : EntityObject {
        
        /// <summary>
        /// Создать новый объект TABLES_TYPE.
        /// </summary>
        /// <param name="c_TYPE">Исходное значение свойства C_TYPE.</param>
        /// <param name="c_FIELD_TYPE">Исходное значение свойства C_FIELD_TYPE.</param>
        /// <param name="t_VALUE">Исходное значение свойства T_VALUE.</param>
        /// <param name="t_NAME">Исходное значение свойства T_NAME.</param>
        public static TABLES_TYPE CreateTABLES_TYPE(int c_TYPE, int c_FIELD_TYPE, int t_VALUE, string t_NAME) {
            // All four parameters feed non-nullable members. A null t_NAME makes the T_NAME setter
            // throw after the three int members are already set.
            TABLES_TYPE tABLES_TYPE = new TABLES_TYPE();
            tABLES_TYPE.C_TYPE = c_TYPE;
            tABLES_TYPE.C_FIELD_TYPE = c_FIELD_TYPE;
            tABLES_TYPE.T_VALUE = t_VALUE;
            tABLES_TYPE.T_NAME = t_NAME;
            return tABLES_TYPE;
        }
        /// <summary>
        /// Код записи
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_TYPE {
            get {
                return _C_TYPE;
            }
            set {
                // C_TYPE is the key of TABLES_TYPE and the only guarded setter in the class.
                if ((_C_TYPE != value)) {
                    this.ReportPropertyChanging("C_TYPE");
                    _C_TYPE = value;
                    this.ReportPropertyChanged("C_TYPE");
                }
            }
        }
        private int _C_TYPE;
        
        /// <summary>
        /// Тип поля
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_FIELD_TYPE {
            get {
                return _C_FIELD_TYPE;
            }
            set {
                // C_FIELD_TYPE is required and set by the factory. Its setter does not touch the
                // TABLES_FIELD_TYPE navigation property below.
                this.ReportPropertyChanging("C_FIELD_TYPE");
                _C_FIELD_TYPE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C_FIELD_TYPE");
            }
        }
        private int _C_FIELD_TYPE;
        
        /// <summary>
        /// Значение типа поля
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int T_VALUE {
            get {
                return _T_VALUE;
            }
            set {
                // T_VALUE is an unchecked int; zero and negative values are stored.
                this.ReportPropertyChanging("T_VALUE");
                _T_VALUE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("T_VALUE");
            }
        }
        private int _T_VALUE;
        
        /// <summary>
        /// Наименование типа поля
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string T_NAME {
            get {
                return _T_NAME;
            }
            set {
                this.ReportPropertyChanging("T_NAME");
                // False makes T_NAME required, so null throws.
                _T_NAME = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("T_NAME");
            }
        }
        private string _T_NAME;
        
        /// <summary>
        /// Условное обозначение
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string N_SHORT {
            get {
                return _N_SHORT;
            }
            set {
                this.ReportPropertyChanging("N_SHORT");
                // N_SHORT is optional; null leaves the type without a short label.
                _N_SHORT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("N_SHORT");
            }
        }
        private string _N_SHORT;
        
        /// <summary>
        /// Цвет выделения ячейки
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> COLOR {
            get {
                return _COLOR;
            }
            set {
                this.ReportPropertyChanging("COLOR");
                // COLOR is a nullable int. The class does not interpret the number, so how it maps
                // to a colour is not set here.
                _COLOR = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("COLOR");
            }
        }
        private Nullable<int> _COLOR;
        
        /// <summary>
        /// Тип поля
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TABLES_TYPE_TABLES_FIELD_TYPE", "TABLES_FIELD_TYPE")]
        [DataMemberAttribute()]
        public TABLES_FIELD_TYPE TABLES_FIELD_TYPE {
            get {
                // Returns the Value of the related EntityReference, which is null when no related
                // TABLES_FIELD_TYPE is attached or loaded.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<TABLES_FIELD_TYPE>("ArmModel.FK_TABLES_TYPE_TABLES_FIELD_TYPE", "TABLES_FIELD_TYPE").Value;
            }
            // Assigning Value replaces the related entity through the relationship manager. Null
            // is passed on as is rather than ignored.
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<TABLES_FIELD_TYPE>("ArmModel.FK_TABLES_TYPE_TABLES_FIELD_TYPE", "TABLES_FIELD_TYPE").Value = value;
            }
        }
        /// <summary>
        /// BrowsableAttribute(false) hides this member from designers and property grids. It
        /// exposes the EntityReference itself rather than the related object, for code that works
        /// with the reference directly.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TABLES_FIELD_TYPE> TABLES_FIELD_TYPEReference {
            get {
                // Uses the same relationship and role names as TABLES_FIELD_TYPE above, so both
                // properties act on one relationship end.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<TABLES_FIELD_TYPE>("ArmModel.FK_TABLES_TYPE_TABLES_FIELD_TYPE", "TABLES_FIELD_TYPE");
            }
            set {
                // A null assignment is ignored; only a non-null reference is passed to
                // InitializeRelatedReference.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<TABLES_FIELD_TYPE>("ArmModel.FK_TABLES_TYPE_TABLES_FIELD_TYPE", "TABLES_FIELD_TYPE", value);
                }
            }
        }
    }
}
