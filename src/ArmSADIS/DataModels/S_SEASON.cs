/*
 * Defines an Entity Framework entity for a season, with an int key and a required name. It exposes
 * the collection of S_SANCTION_GROUP rows tied to it. The name setter reports to the change
 * tracker around each store. The collection resolves through the RelationshipManager.
 */
namespace ArmSADIS.DataModels
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_SEASON")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class S_SEASON : EntityObject
    {
        public static S_SEASON CreateS_SEASON(int c_SEASON, string n_SEASON)
        {
            return new S_SEASON
            {
                C_SEASON = c_SEASON,
                N_SEASON = n_SEASON
            };
        }
        private int _C_SEASON;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        public int C_SEASON
        {
            get
            {
                return _C_SEASON;
            }
            set
            {
                // The key setter fires change events only when the value actually differs from the
                // current one.
                if (_C_SEASON != value)
                {
                    ReportPropertyChanging("C_SEASON");
                    _C_SEASON = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_SEASON");
                }
            }
        }
    
        private string _N_SEASON;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public string N_SEASON
        {
            get
            {
                return _N_SEASON;
            }
            set
            {
                ReportPropertyChanging("N_SEASON");
                _N_SEASON = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_SEASON");
            }
        }
    
        /// <summary>
        /// Attribute order has no effect. XML and SOAP still skip this collection while data
        /// contracts include it. The association name must equal the one used by
        /// S_SANCTION_GROUP.S_SEASON.
        /// </summary>
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_SANCTION_GROUP_S_SANCTION_GROUP", "S_SANCTION_GROUP")]
        [XmlIgnoreAttribute()]
        public EntityCollection<S_SANCTION_GROUP> S_SANCTION_GROUP
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_SANCTION_GROUP>("ArmModel.FK_S_SANCTION_GROUP_S_SANCTION_GROUP", "S_SANCTION_GROUP");
            }
            set
            {
                // Null leaves the existing collection as it is.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_SANCTION_GROUP>("ArmModel.FK_S_SANCTION_GROUP_S_SANCTION_GROUP", "S_SANCTION_GROUP", value);
                }
            }
        }
    }
}
