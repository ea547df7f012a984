using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ArmSADIS.DataModels {
    /// <summary>
    /// Класс объекта: Запись справочника "Мероприятия(журнал)"
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_JOURNAL")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class D_JOURNAL : EntityObject {
        private int _C_JOURNAL;
        private int _C_OBJECT_ELEMENT;
        private int _C_WORK;
        private int _C_MAKER;
        private Nullable<int> _C_ACT;
        private int _C_WORK_TYPE;
        private global::System.DateTime _DATE;
        private double _VALUE;
        private Nullable<double> _BEGKM;
        private Nullable<double> _ENDKM;
        private byte _IS_CONTROLLED;
        private Nullable<double> _COSTONEWORK_NOW;
        private Nullable<double> _FOT_VALUE_NOW;
        private Nullable<global::System.DateTime> _DATE_UPDATE;
        private Nullable<global::System.DateTime> _DATE_CREATE;
        /// <summary>
        /// Создать новый объект "D_JOURNAL".
        /// </summary>
        public static D_JOURNAL CreateD_JOURNAL(int c_JOURNAL, int c_OBJECT_ELEMENT, int c_WORK, int c_MAKER, int c_WORK_TYPE, global::System.DateTime dATE, double vALUE, byte iS_CONTROLLED) {
            D_JOURNAL d_JOURNAL = new D_JOURNAL();
            d_JOURNAL.C_JOURNAL = c_JOURNAL;
            d_JOURNAL.C_OBJECT_ELEMENT = c_OBJECT_ELEMENT;
            d_JOURNAL.C_WORK = c_WORK;
            d_JOURNAL.C_MAKER = c_MAKER;
            d_JOURNAL.C_WORK_TYPE = c_WORK_TYPE;
            d_JOURNAL.DATE = dATE;
            d_JOURNAL.VALUE = vALUE;
            d_JOURNAL.IS_CONTROLLED = iS_CONTROLLED;
            return d_JOURNAL;
        }
        /// <summary>
        /// Code
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int C_JOURNAL {
            get {
                return _C_JOURNAL;
            }
            set {
                if (_C_JOURNAL != value) {
                    ReportPropertyChanging("C_JOURNAL");
                    _C_JOURNAL = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_JOURNAL");
                }
            }
        }
        /// <summary>
        /// Code из справочника элемента объекта
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int C_OBJECT_ELEMENT {
            get {
                return _C_OBJECT_ELEMENT;
            }
            set {
                ReportPropertyChanging("C_OBJECT_ELEMENT");
                _C_OBJECT_ELEMENT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_OBJECT_ELEMENT");
            }
        }
        /// <summary>
        /// Code из справочника работ
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int C_WORK {
            get {
                return _C_WORK;
            }
            set {
                ReportPropertyChanging("C_WORK");
                _C_WORK = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_WORK");
            }
        }
        /// <summary>
        /// Code из справочника исполнителей
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int C_MAKER {
            get {
                return _C_MAKER;
            }
            set {
                ReportPropertyChanging("C_MAKER");
                _C_MAKER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_MAKER");
            }
        }
        /// <summary>
        /// Code из справочника актов
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> C_ACT {
            get {
                return _C_ACT;
            }
            set {
                ReportPropertyChanging("C_ACT");
                _C_ACT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_ACT");
            }
        }
        /// <summary>
        /// Code из справочника типов работ
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int C_WORK_TYPE {
            get {
                return _C_WORK_TYPE;
            }
            set {
                ReportPropertyChanging("C_WORK_TYPE");
                _C_WORK_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_WORK_TYPE");
            }
        }
        /// <summary>
        /// Дата исполнения работ
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime DATE {
            get {
                return _DATE;
            }
            set {
                ReportPropertyChanging("DATE");
                _DATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE");
            }
        }
        /// <summary>
        /// Объем работ
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public double VALUE {
            get {
                return _VALUE;
            }
            set {
                ReportPropertyChanging("VALUE");
                _VALUE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VALUE");
            }
        }
        /// <summary>
        /// Начальный километр
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> BEGKM {
            get {
                return _BEGKM;
            }
            set {
                ReportPropertyChanging("BEGKM");
                _BEGKM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BEGKM");
            }
        }
        /// <summary>
        /// Конечный километр
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> ENDKM {
            get {
                return _ENDKM;
            }
            set {
                ReportPropertyChanging("ENDKM");
                _ENDKM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ENDKM");
            }
        }
        /// <summary>
        /// Контроль мероприятий
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte IS_CONTROLLED {
            get {
                return _IS_CONTROLLED;
            }
            set {
                ReportPropertyChanging("IS_CONTROLLED");
                _IS_CONTROLLED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IS_CONTROLLED");
            }
        }
        /// <summary>
        /// Стоимость работ
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> COSTONEWORK_NOW {
            get {
                return _COSTONEWORK_NOW;
            }
            set {
                ReportPropertyChanging("COSTONEWORK_NOW");
                _COSTONEWORK_NOW = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COSTONEWORK_NOW");
            }
        }
        /// <summary>
        /// ФОТ 1
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> FOT_VALUE_NOW {
            get {
                return _FOT_VALUE_NOW;
            }
            set {
                ReportPropertyChanging("FOT_VALUE_NOW");
                _FOT_VALUE_NOW = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FOT_VALUE_NOW");
            }
        }
        /// <summary>
        /// Дата последнего обновления
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> DATE_UPDATE {
            get {
                return _DATE_UPDATE;
            }
            set {
                ReportPropertyChanging("DATE_UPDATE");
                _DATE_UPDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_UPDATE");
            }
        }
        /// <summary>
        /// Дата создания
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> DATE_CREATE {
            get {
                return _DATE_CREATE;
            }
            set {
                ReportPropertyChanging("DATE_CREATE");
                _DATE_CREATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_CREATE");
            }
        }
        /// <summary>
        /// Акты, в которых учтен данный вид работ
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_JOURNAL_D_ACT", "D_ACT")]
        public D_ACT D_ACT {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_ACT>("ArmModel.FK_D_JOURNAL_D_ACT", "D_ACT").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_ACT>("ArmModel.FK_D_JOURNAL_D_ACT", "D_ACT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_ACT> D_ACTReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_ACT>("ArmModel.FK_D_JOURNAL_D_ACT", "D_ACT");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_ACT>("ArmModel.FK_D_JOURNAL_D_ACT", "D_ACT", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_COMMENT_D_JOURNAL", "D_COMMENT")]
        public EntityCollection<D_COMMENT> D_COMMENT {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_COMMENT>("ArmModel.FK_D_COMMENT_D_JOURNAL", "D_COMMENT");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_COMMENT>("ArmModel.FK_D_COMMENT_D_JOURNAL", "D_COMMENT", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_JOURNAL_D_MAKER", "D_MAKER")]
        public D_MAKER D_MAKER {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MAKER>("ArmModel.FK_D_JOURNAL_D_MAKER", "D_MAKER").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MAKER>("ArmModel.FK_D_JOURNAL_D_MAKER", "D_MAKER").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_MAKER> D_MAKERReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MAKER>("ArmModel.FK_D_JOURNAL_D_MAKER", "D_MAKER");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_MAKER>("ArmModel.FK_D_JOURNAL_D_MAKER", "D_MAKER", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_JOURNAL_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT")]
        public D_OBJECT_ELEMENT D_OBJECT_ELEMENT {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_OBJECT_ELEMENT>("ArmModel.FK_D_JOURNAL_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_OBJECT_ELEMENT>("ArmModel.FK_D_JOURNAL_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_OBJECT_ELEMENT> D_OBJECT_ELEMENTReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_OBJECT_ELEMENT>("ArmModel.FK_D_JOURNAL_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_OBJECT_ELEMENT>("ArmModel.FK_D_JOURNAL_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_JOURNAL_MESSAGE_D_JOURNAL", "D_JOURNAL_MESSAGE")]
        public EntityCollection<D_JOURNAL_MESSAGE> D_JOURNAL_MESSAGE {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_JOURNAL_MESSAGE>("ArmModel.FK_D_JOURNAL_MESSAGE_D_JOURNAL", "D_JOURNAL_MESSAGE");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_JOURNAL_MESSAGE>("ArmModel.FK_D_JOURNAL_MESSAGE_D_JOURNAL", "D_JOURNAL_MESSAGE", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_JOURNAL_S_WORK", "S_WORK")]
        public S_WORK S_WORK {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK>("ArmModel.FK_D_JOURNAL_S_WORK", "S_WORK").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK>("ArmModel.FK_D_JOURNAL_S_WORK", "S_WORK").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<S_WORK> S_WORKReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK>("ArmModel.FK_D_JOURNAL_S_WORK", "S_WORK");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_WORK>("ArmModel.FK_D_JOURNAL_S_WORK", "S_WORK", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_JOURNAL_VEHICLE_D_JOURNAL", "D_JOURNAL_VEHICLE")]
        public EntityCollection<D_JOURNAL_VEHICLE> D_JOURNAL_VEHICLE {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_JOURNAL_VEHICLE>("ArmModel.FK_D_JOURNAL_VEHICLE_D_JOURNAL", "D_JOURNAL_VEHICLE");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_JOURNAL_VEHICLE>("ArmModel.FK_D_JOURNAL_VEHICLE_D_JOURNAL", "D_JOURNAL_VEHICLE", value);
                }
            }
        }
    }
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_JOURNAL_MESSAGE")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class D_JOURNAL_MESSAGE : EntityObject {
        private int _C_JOURNAL_MESSAGE;
        private int _C_JOURNAL;
        private int _C_TYPE_MESSAGE;
        private string _MESSAGE_TEXT;
        private Nullable<global::System.DateTime> _DATE_UPDATE;
        private Nullable<global::System.DateTime> _DATE_CREATE;
        /// <summary>
        /// Создать новый объект "D_JOURNAL_MESSAGE".
        /// </summary>
        public static D_JOURNAL_MESSAGE CreateD_JOURNAL_MESSAGE(int c_JOURNAL_MESSAGE, int c_JOURNAL, int c_TYPE_MESSAGE, string mESSAGE_TEXT) {
            D_JOURNAL_MESSAGE d_JOURNAL_MESSAGE = new D_JOURNAL_MESSAGE();
            d_JOURNAL_MESSAGE.C_JOURNAL_MESSAGE = c_JOURNAL_MESSAGE;
            d_JOURNAL_MESSAGE.C_JOURNAL = c_JOURNAL;
            d_JOURNAL_MESSAGE.C_TYPE_MESSAGE = c_TYPE_MESSAGE;
            d_JOURNAL_MESSAGE.MESSAGE_TEXT = mESSAGE_TEXT;
            return d_JOURNAL_MESSAGE;
        }
        /// <summary>
        /// Уникальный идентификатор таблицы
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int C_JOURNAL_MESSAGE {
            get {
                return _C_JOURNAL_MESSAGE;
            }
            set {
                if (_C_JOURNAL_MESSAGE != value) {
                    ReportPropertyChanging("C_JOURNAL_MESSAGE");
                    _C_JOURNAL_MESSAGE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_JOURNAL_MESSAGE");
                }
            }
        }
        /// <summary>
        /// Code из справочника мероприятий
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int C_JOURNAL {
            get {
                return _C_JOURNAL;
            }
            set {
                ReportPropertyChanging("C_JOURNAL");
                _C_JOURNAL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_JOURNAL");
            }
        }
        /// <summary>
        /// Code из справочника типов сообщений
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int C_TYPE_MESSAGE {
            get {
                return _C_TYPE_MESSAGE;
            }
            set {
                ReportPropertyChanging("C_TYPE_MESSAGE");
                _C_TYPE_MESSAGE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_TYPE_MESSAGE");
            }
        }
        /// <summary>
        /// Текст сообщения
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string MESSAGE_TEXT {
            get {
                return _MESSAGE_TEXT;
            }
            set {
                ReportPropertyChanging("MESSAGE_TEXT");
                _MESSAGE_TEXT = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MESSAGE_TEXT");
            }
        }
        /// <summary>
        /// Дата последнего обновления
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> DATE_UPDATE {
            get {
                return _DATE_UPDATE;
            }
            set {
                ReportPropertyChanging("DATE_UPDATE");
                _DATE_UPDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_UPDATE");
            }
        }
        /// <summary>
        /// Дата создания
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> DATE_CREATE {
            get {
                return _DATE_CREATE;
            }
            set {
                ReportPropertyChanging("DATE_CREATE");
                _DATE_CREATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_CREATE");
            }
        }
        /// <summary>
        /// Тип сообщения
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_JOURNAL_MESSAGE_S_TYPE_MESSAGE", "S_TYPE_MESSAGE")]
        public S_TYPE_MESSAGE S_TYPE_MESSAGE {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_TYPE_MESSAGE>("ArmModel.FK_D_JOURNAL_MESSAGE_S_TYPE_MESSAGE", "S_TYPE_MESSAGE").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_TYPE_MESSAGE>("ArmModel.FK_D_JOURNAL_MESSAGE_S_TYPE_MESSAGE", "S_TYPE_MESSAGE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<S_TYPE_MESSAGE> S_TYPE_MESSAGEReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_TYPE_MESSAGE>("ArmModel.FK_D_JOURNAL_MESSAGE_S_TYPE_MESSAGE", "S_TYPE_MESSAGE");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_TYPE_MESSAGE>("ArmModel.FK_D_JOURNAL_MESSAGE_S_TYPE_MESSAGE", "S_TYPE_MESSAGE", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_JOURNAL_MESSAGE_D_JOURNAL", "D_JOURNAL")]
        [XmlIgnore()]
        public D_JOURNAL D_JOURNAL {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_JOURNAL>("ArmModel.FK_D_JOURNAL_MESSAGE_D_JOURNAL", "D_JOURNAL").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_JOURNAL>("ArmModel.FK_D_JOURNAL_MESSAGE_D_JOURNAL", "D_JOURNAL").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<D_JOURNAL> D_JOURNALReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_JOURNAL>("ArmModel.FK_D_JOURNAL_MESSAGE_D_JOURNAL", "D_JOURNAL");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_JOURNAL>("ArmModel.FK_D_JOURNAL_MESSAGE_D_JOURNAL", "D_JOURNAL", value);
                }
            }
        }
    }
}
