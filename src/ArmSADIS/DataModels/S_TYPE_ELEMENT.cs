/*
 * Maps the ArmModel entity S_TYPE_ELEMENT onto an EntityObject with an integer key C_TYPE_ELEMENT,
 * an optional string N_TYPE_ELEMENT and a related S_ELEMENT collection reached through the
 * RelationshipManager. Each scalar write is bracketed by change notifications for the base class's
 * tracking.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ArmSADIS.DataModels
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_TYPE_ELEMENT")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class S_TYPE_ELEMENT : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new S_TYPE_ELEMENT object.
        /// </summary>
        /// <param name="c_TYPE_ELEMENT">Initial value of the C_TYPE_ELEMENT property.</param>
        public static S_TYPE_ELEMENT CreateS_TYPE_ELEMENT(global::System.Int32 c_TYPE_ELEMENT)
        {
            // Only the key is a factory parameter, because N_TYPE_ELEMENT is nullable. The
            // returned entity still has a null name and is not attached to any context.
            S_TYPE_ELEMENT s_TYPE_ELEMENT = new S_TYPE_ELEMENT();
            s_TYPE_ELEMENT.C_TYPE_ELEMENT = c_TYPE_ELEMENT;
            return s_TYPE_ELEMENT;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_TYPE_ELEMENT
        {
            get
            {
                return _C_TYPE_ELEMENT;
            }
            set
            {
                // If the key is already 10, setting it to 10 skips both notifications. Only a real
                // change is reported to the tracker.
                if (_C_TYPE_ELEMENT != value)
                {
                    ReportPropertyChanging("C_TYPE_ELEMENT");
                    // For an Int32, SetValidValue passes the value through unchanged, so this
                    // assignment stores the value as given.
                    _C_TYPE_ELEMENT = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_TYPE_ELEMENT");
                }
            }
        }
        private global::System.Int32 _C_TYPE_ELEMENT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String N_TYPE_ELEMENT
        {
            get
            {
                return _N_TYPE_ELEMENT;
            }
            set
            {
                // There is no guard here, so every assignment reports a change, even one that
                // repeats the stored value.
                ReportPropertyChanging("N_TYPE_ELEMENT");
                // isNullable is true, so null is stored as is. This differs from the required name
                // properties of the other type entities shown.
                _N_TYPE_ELEMENT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("N_TYPE_ELEMENT");
            }
        }
        private global::System.String _N_TYPE_ELEMENT;

        #endregion
        #region Association Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_ELEMENT_S_TYPE_ELEMENT", "S_ELEMENT")]
        public EntityCollection<S_ELEMENT> S_ELEMENT
        {
            get
            {
                // Returns the tracked S_ELEMENT collection for relationship
                // "ArmModel.FK_S_ELEMENT_S_TYPE_ELEMENT". S_TYPE_OBJECT and S_UNIT also expose
                // S_ELEMENT collections under other relationship names, and these strings keep the
                // three apart.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_ELEMENT>("ArmModel.FK_S_ELEMENT_S_TYPE_ELEMENT", "S_ELEMENT");
            }
            set
            {
                // A null value is ignored, so assigning null never detaches the related S_ELEMENT
                // rows.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_ELEMENT>("ArmModel.FK_S_ELEMENT_S_TYPE_ELEMENT", "S_ELEMENT", value);
                }
            }
        }

        #endregion
    
    }
    
}
