using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ArmSADIS.DataModels
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityType(NamespaceName="ArmModel", Name="S_ELEMENT")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class S_ELEMENT : EntityObject
    {
        #region Фабричный метод
        /// <summary>
        /// Создание нового объекта S_ELEMENT.
        /// </summary>
        /// <param name="c_ELEMENT">Исходное значение свойства C_ELEMENT.</param>
        /// <param name="n_ELEMENT">Исходное значение свойства N_ELEMENT.</param>
        /// <param name="c_TYPE_OBJECT">Исходное значение свойства C_TYPE_OBJECT.</param>
        /// <param name="c_UNIT">Исходное значение свойства C_UNIT.</param>
        /// <param name="c_TYPE_ELEMENT">Исходное значение свойства C_TYPE_ELEMENT.</param>
        public static S_ELEMENT CreateS_ELEMENT(global::System.Int32 c_ELEMENT, global::System.String n_ELEMENT, global::System.Int32 c_TYPE_OBJECT, global::System.Int32 c_UNIT, global::System.Int32 c_TYPE_ELEMENT)
        {
            S_ELEMENT s_ELEMENT = new S_ELEMENT();
            s_ELEMENT.C_ELEMENT = c_ELEMENT;
            s_ELEMENT.N_ELEMENT = n_ELEMENT;
            s_ELEMENT.C_TYPE_OBJECT = c_TYPE_OBJECT;
            s_ELEMENT.C_UNIT = c_UNIT;
            s_ELEMENT.C_TYPE_ELEMENT = c_TYPE_ELEMENT;
            return s_ELEMENT;
        }
        #endregion
        #region Свойства примитивов
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 C_ELEMENT
        {
            get
            {
                return _C_ELEMENT;
            }
            set
            {
                if (_C_ELEMENT != value)
                {
                    ReportPropertyChanging("C_ELEMENT");
                    _C_ELEMENT = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_ELEMENT");
                }
            }
        }
        private global::System.Int32 _C_ELEMENT;
        private global::System.String _N_ELEMENT;
        private global::System.Int32 _C_TYPE_OBJECT;
        private global::System.Int32 _C_UNIT;
        private global::System.Int32 _C_TYPE_ELEMENT;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String N_ELEMENT
        {
            get
            {
                return _N_ELEMENT;
            }
            set
            {
                ReportPropertyChanging("N_ELEMENT");
                _N_ELEMENT = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_ELEMENT");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 C_TYPE_OBJECT
        {
            get
            {
                return _C_TYPE_OBJECT;
            }
            set
            {
                ReportPropertyChanging("C_TYPE_OBJECT");
                _C_TYPE_OBJECT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_TYPE_OBJECT");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 C_UNIT
        {
            get
            {
                return _C_UNIT;
            }
            set
            {
                ReportPropertyChanging("C_UNIT");
                _C_UNIT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_UNIT");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 C_TYPE_ELEMENT
        {
            get
            {
                return _C_TYPE_ELEMENT;
            }
            set
            {
                ReportPropertyChanging("C_TYPE_ELEMENT");
                _C_TYPE_ELEMENT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_TYPE_ELEMENT");
            }
        }
        #endregion
        #region Сопутствующие свойства
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_ELEMENT_S_ELEMENT", "D_OBJECT_ELEMENT")]
        public EntityCollection<D_OBJECT_ELEMENT> D_OBJECT_ELEMENT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_OBJECT_ELEMENT>("ArmModel.FK_D_OBJECT_ELEMENT_S_ELEMENT", "D_OBJECT_ELEMENT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_OBJECT_ELEMENT>("ArmModel.FK_D_OBJECT_ELEMENT_S_ELEMENT", "D_OBJECT_ELEMENT", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_ELEMENT_S_TYPE_OBJECT", "S_TYPE_OBJECT")]
        public S_TYPE_OBJECT S_TYPE_OBJECT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_TYPE_OBJECT>("ArmModel.FK_S_ELEMENT_S_TYPE_OBJECT", "S_TYPE_OBJECT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_TYPE_OBJECT>("ArmModel.FK_S_ELEMENT_S_TYPE_OBJECT", "S_TYPE_OBJECT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<S_TYPE_OBJECT> S_TYPE_OBJECTReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_TYPE_OBJECT>("ArmModel.FK_S_ELEMENT_S_TYPE_OBJECT", "S_TYPE_OBJECT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_TYPE_OBJECT>("ArmModel.FK_S_ELEMENT_S_TYPE_OBJECT", "S_TYPE_OBJECT", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_ELEMENT_S_UNIT", "S_UNIT")]
        public S_UNIT S_UNIT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_UNIT>("ArmModel.FK_S_ELEMENT_S_UNIT", "S_UNIT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_UNIT>("ArmModel.FK_S_ELEMENT_S_UNIT", "S_UNIT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<S_UNIT> S_UNITReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_UNIT>("ArmModel.FK_S_ELEMENT_S_UNIT", "S_UNIT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_UNIT>("ArmModel.FK_S_ELEMENT_S_UNIT", "S_UNIT", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_ELEMENT_S_TYPE_ELEMENT", "S_TYPE_ELEMENT")]
        public S_TYPE_ELEMENT S_TYPE_ELEMENT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_TYPE_ELEMENT>("ArmModel.FK_S_ELEMENT_S_TYPE_ELEMENT", "S_TYPE_ELEMENT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_TYPE_ELEMENT>("ArmModel.FK_S_ELEMENT_S_TYPE_ELEMENT", "S_TYPE_ELEMENT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<S_TYPE_ELEMENT> S_TYPE_ELEMENTReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_TYPE_ELEMENT>("ArmModel.FK_S_ELEMENT_S_TYPE_ELEMENT", "S_TYPE_ELEMENT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_TYPE_ELEMENT>("ArmModel.FK_S_ELEMENT_S_TYPE_ELEMENT", "S_TYPE_ELEMENT", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_ELEMENT_D_WORK_ELEMENT", "D_WORK_ELEMENT")]
        public EntityCollection<D_WORK_ELEMENT> D_WORK_ELEMENT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_WORK_ELEMENT>("ArmModel.FK_S_ELEMENT_D_WORK_ELEMENT", "D_WORK_ELEMENT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_WORK_ELEMENT>("ArmModel.FK_S_ELEMENT_D_WORK_ELEMENT", "D_WORK_ELEMENT", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SMETA_S_ELEMENT", "TEMP_SMETA")]
        public EntityCollection<TEMP_SMETA> TEMP_SMETA
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_S_ELEMENT", "TEMP_SMETA");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_S_ELEMENT", "TEMP_SMETA", value);
                }
            }
        }
        #endregion
    }

    #endregion

}
