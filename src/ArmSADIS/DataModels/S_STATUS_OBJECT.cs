/*
 * Defines an Entity Framework lookup entity for an object status, with an int key and a required
 * name. It exposes every D_OBJECT row linked to it through FK_D_OBJECT_S_STATUS_OBJECT. Setters
 * notify the change tracker around each store. The collection is resolved by the
 * RelationshipManager rather than kept in a field.
 */
namespace ArmSADIS.DataModels
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_STATUS_OBJECT")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class S_STATUS_OBJECT : EntityObject
    {
        public static S_STATUS_OBJECT CreateS_STATUS_OBJECT(int c_STATUS_OBJECT, string n_STATUS_OBJECT)
        {
            return new S_STATUS_OBJECT
            {
                C_STATUS_OBJECT = c_STATUS_OBJECT,
                N_STATUS_OBJECT = n_STATUS_OBJECT
            };
        }
        private int _C_STATUS_OBJECT;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        public int C_STATUS_OBJECT
        {
            get
            {
                return _C_STATUS_OBJECT;
            }
            set
            {
                // Guarding on equality means re-setting the same key raises no changing or changed
                // events.
                if (_C_STATUS_OBJECT != value)
                {
                    ReportPropertyChanging("C_STATUS_OBJECT");
                    _C_STATUS_OBJECT = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_STATUS_OBJECT");
                }
            }
        }
    
        private string _N_STATUS_OBJECT;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public string N_STATUS_OBJECT
        {
            get
            {
                return _N_STATUS_OBJECT;
            }
            set
            {
                ReportPropertyChanging("N_STATUS_OBJECT");
                // A null name throws here because the column is marked non-nullable.
                _N_STATUS_OBJECT = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_STATUS_OBJECT");
            }
        }
    
        /// <summary>
        /// The D_OBJECT end of this association must use the same association name, or the rows
        /// will not appear here. The collection is excluded from XML and SOAP serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_S_STATUS_OBJECT", "D_OBJECT")]
        public EntityCollection<D_OBJECT> D_OBJECT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_OBJECT>("ArmModel.FK_D_OBJECT_S_STATUS_OBJECT", "D_OBJECT");
            }
            set
            {
                // Null assignments are ignored, keeping the current collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_OBJECT>("ArmModel.FK_D_OBJECT_S_STATUS_OBJECT", "D_OBJECT", value);
                }
            }
        }
    }
}
