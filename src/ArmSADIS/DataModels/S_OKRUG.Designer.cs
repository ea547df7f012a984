using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ArmSADIS.DataModels {
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_OKRUG")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class S_OKRUG : EntityObject {
        #region Фабричный метод
        /// <summary>
        /// Создание нового объекта S_OKRUG.
        /// </summary>
        /// <param name="c_OKRUG">Исходное значение свойства C_OKRUG.</param>
        /// <param name="n_OKRUG">Исходное значение свойства N_OKRUG.</param>
        public static S_OKRUG CreateS_OKRUG(global::System.Int32 c_OKRUG, global::System.String n_OKRUG) {
            S_OKRUG s_OKRUG = new S_OKRUG();
            s_OKRUG.C_OKRUG = c_OKRUG;
            s_OKRUG.N_OKRUG = n_OKRUG;
            return s_OKRUG;
        }
        #endregion
        #region Свойства примитивов
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_OKRUG {
            get {
                return _C_OKRUG;
            }
            set {
                if (_C_OKRUG != value) {
                    ReportPropertyChanging("C_OKRUG");
                    _C_OKRUG = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_OKRUG");
                }
            }
        }
        private global::System.Int32 _C_OKRUG;
        private global::System.String _N_OKRUG;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String N_OKRUG {
            get {
                return _N_OKRUG;
            }
            set {
                ReportPropertyChanging("N_OKRUG");
                _N_OKRUG = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_OKRUG");
            }
        }
        #endregion
        #region Сопутствующие свойства
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_REGION_S_OKRUG", "S_REGION")]
        public EntityCollection<S_REGION> S_REGION {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_REGION>("ArmModel.FK_S_REGION_S_OKRUG", "S_REGION");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_REGION>("ArmModel.FK_S_REGION_S_OKRUG", "S_REGION", value);
                }
            }
        }
        #endregion
    }
    #endregion
    
}
