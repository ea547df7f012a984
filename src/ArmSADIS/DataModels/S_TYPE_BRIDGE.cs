/*
 * Defines an Entity Framework lookup entity with an int key and a required name. It exposes the
 * D_OBJECT rows that refer to it through FK_D_OBJECT_S_TYPE_BRIDGE. Setters notify the change
 * tracker around each store. The collection is resolved by the RelationshipManager.
 */
namespace ArmSADIS.DataModels
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_TYPE_BRIDGE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class S_TYPE_BRIDGE : EntityObject
    {
        public static S_TYPE_BRIDGE CreateS_TYPE_BRIDGE(int c_TYPE_BRIDGE, string n_TYPE_BRIDGE)
        {
            return new S_TYPE_BRIDGE
            {
                C_TYPE_BRIDGE = c_TYPE_BRIDGE,
                N_TYPE_BRIDGE = n_TYPE_BRIDGE
            };
        }
        private int _C_TYPE_BRIDGE;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        public int C_TYPE_BRIDGE
        {
            get
            {
                return _C_TYPE_BRIDGE;
            }
            set
            {
                // Equal values return without firing change events for the key.
                if (_C_TYPE_BRIDGE != value)
                {
                    ReportPropertyChanging("C_TYPE_BRIDGE");
                    _C_TYPE_BRIDGE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_TYPE_BRIDGE");
                }
            }
        }
    
        private string _N_TYPE_BRIDGE;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public string N_TYPE_BRIDGE
        {
            get
            {
                return _N_TYPE_BRIDGE;
            }
            set
            {
                ReportPropertyChanging("N_TYPE_BRIDGE");
                // The false flag makes a null name throw a ConstraintException instead of being
                // stored.
                _N_TYPE_BRIDGE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_TYPE_BRIDGE");
            }
        }
    
        /// <summary>
        /// Paired with the D_OBJECT side of FK_D_OBJECT_S_TYPE_BRIDGE by association name. It is
        /// skipped by XML and SOAP serializers but kept for data contracts.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_S_TYPE_BRIDGE", "D_OBJECT")]
        public EntityCollection<D_OBJECT> D_OBJECT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_OBJECT>("ArmModel.FK_D_OBJECT_S_TYPE_BRIDGE", "D_OBJECT");
            }
            set
            {
                // Null is ignored, so the existing related collection stays.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_OBJECT>("ArmModel.FK_D_OBJECT_S_TYPE_BRIDGE", "D_OBJECT", value);
                }
            }
        }
    }
}
