using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ArmSADIS.DataModels {
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_EXPL_CATEGORY")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class S_EXPL_CATEGORY : EntityObject {
        #region Фабричный метод
        /// <summary>
        /// Создание нового объекта S_EXPL_CATEGORY.
        /// </summary>
        /// <param name="c_EXPL_CATEGORY">Исходное значение свойства C_EXPL_CATEGORY.</param>
        /// <param name="n_EXPL_CATEGORY">Исходное значение свойства N_EXPL_CATEGORY.</param>
        /// <param name="nAME_EXPL_CATEGORY">Исходное значение свойства NAME_EXPL_CATEGORY.</param>
        public static S_EXPL_CATEGORY CreateS_EXPL_CATEGORY(global::System.Int32 c_EXPL_CATEGORY, global::System.String n_EXPL_CATEGORY, global::System.String nAME_EXPL_CATEGORY) {
            S_EXPL_CATEGORY s_EXPL_CATEGORY = new S_EXPL_CATEGORY();
            s_EXPL_CATEGORY.C_EXPL_CATEGORY = c_EXPL_CATEGORY;
            s_EXPL_CATEGORY.N_EXPL_CATEGORY = n_EXPL_CATEGORY;
            s_EXPL_CATEGORY.NAME_EXPL_CATEGORY = nAME_EXPL_CATEGORY;
            return s_EXPL_CATEGORY;
        }
        #endregion
        #region Свойства примитивов
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_EXPL_CATEGORY {
            get {
                return _C_EXPL_CATEGORY;
            }
            set {
                if (_C_EXPL_CATEGORY != value) {
                    ReportPropertyChanging("C_EXPL_CATEGORY");
                    _C_EXPL_CATEGORY = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_EXPL_CATEGORY");
                }
            }
        }
        private global::System.Int32 _C_EXPL_CATEGORY;
        private global::System.String _N_EXPL_CATEGORY;
        private global::System.String _NAME_EXPL_CATEGORY;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String N_EXPL_CATEGORY {
            get {
                return _N_EXPL_CATEGORY;
            }
            set {
                ReportPropertyChanging("N_EXPL_CATEGORY");
                _N_EXPL_CATEGORY = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_EXPL_CATEGORY");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String NAME_EXPL_CATEGORY {
            get {
                return _NAME_EXPL_CATEGORY;
            }
            set {
                ReportPropertyChanging("NAME_EXPL_CATEGORY");
                _NAME_EXPL_CATEGORY = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("NAME_EXPL_CATEGORY");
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
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_CICLIC_S_EXPL_CATEGORY", "S_CICLIC")]
        public EntityCollection<S_CICLIC> S_CICLIC {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_CICLIC>("ArmModel.FK_S_CICLIC_S_EXPL_CATEGORY", "S_CICLIC");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_CICLIC>("ArmModel.FK_S_CICLIC_S_EXPL_CATEGORY", "S_CICLIC", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SMETA_BOTH_S_EXPL_CATEGORY", "TEMP_SMETA")]
        public EntityCollection<TEMP_SMETA> TEMP_SMETA {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_BOTH_S_EXPL_CATEGORY", "TEMP_SMETA");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_BOTH_S_EXPL_CATEGORY", "TEMP_SMETA", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SELECTED_OBJECTS_S_EXPL_CATEGORY", "TEMP_SELECTED_OBJECTS")]
        public EntityCollection<TEMP_SELECTED_OBJECTS> TEMP_SELECTED_OBJECTS {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TEMP_SELECTED_OBJECTS>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_EXPL_CATEGORY", "TEMP_SELECTED_OBJECTS");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TEMP_SELECTED_OBJECTS>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_EXPL_CATEGORY", "TEMP_SELECTED_OBJECTS", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_S_EXPL_CATEGORY", "D_OBJECT")]
        public EntityCollection<D_OBJECT> D_OBJECT {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_OBJECT>("ArmModel.FK_D_OBJECT_S_EXPL_CATEGORY", "D_OBJECT");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_OBJECT>("ArmModel.FK_D_OBJECT_S_EXPL_CATEGORY", "D_OBJECT", value);
                }
            }
        }
        #endregion
    }
    #endregion
    
}
