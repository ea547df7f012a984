/*
 * Defines an Entity Framework entity for a group of sanctions within a season. It has an int key,
 * a season id, a name and a required CLAIM string. It points to one S_SEASON and holds a
 * collection of S_SANCTION rows. The S_SANCTION rows point back through an association of the same
 * name. Scalar setters report before and after each store. Navigation properties delegate to the
 * RelationshipManager.
 */
namespace ArmSADIS.DataModels
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_SANCTION_GROUP")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class S_SANCTION_GROUP : EntityObject
    {
        /// <summary>
        /// Requires all four scalar columns, since each is declared non-nullable; passing null for
        /// either string throws in its setter.
        /// </summary>
        public static S_SANCTION_GROUP CreateS_SANCTION_GROUP(int c_SANCTION_GROUP, int c_SEASON, string n_SANCTION_GROUP, string cLAIM)
        {
            return new S_SANCTION_GROUP
            {
                C_SANCTION_GROUP = c_SANCTION_GROUP,
                C_SEASON = c_SEASON,
                N_SANCTION_GROUP = n_SANCTION_GROUP,
                CLAIM = cLAIM
            };
        }
        private int _C_SANCTION_GROUP;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        public int C_SANCTION_GROUP
        {
            get
            {
                return _C_SANCTION_GROUP;
            }
            set
            {
                // A guarded key setter: identical values skip the change notifications entirely.
                if (_C_SANCTION_GROUP != value)
                {
                    ReportPropertyChanging("C_SANCTION_GROUP");
                    _C_SANCTION_GROUP = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_SANCTION_GROUP");
                }
            }
        }
    
        private int _C_SEASON;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public int C_SEASON
        {
            get
            {
                return _C_SEASON;
            }
            set
            {
                ReportPropertyChanging("C_SEASON");
                _C_SEASON = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_SEASON");
            }
        }
    
        private string _N_SANCTION_GROUP;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public string N_SANCTION_GROUP
        {
            get
            {
                return _N_SANCTION_GROUP;
            }
            set
            {
                ReportPropertyChanging("N_SANCTION_GROUP");
                _N_SANCTION_GROUP = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_SANCTION_GROUP");
            }
        }
    
        private string _CLAIM;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public string CLAIM
        {
            get
            {
                return _CLAIM;
            }
            set
            {
                ReportPropertyChanging("CLAIM");
                // Passing false makes a null CLAIM throw rather than be stored.
                _CLAIM = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CLAIM");
            }
        }
    
        /// <summary>
        /// The association here is named FK_S_SANCTION_GROUP_S_SANCTION_GROUP, and
        /// S_SEASON.S_SANCTION_GROUP uses that same name for the other end. Renaming it on one side
        /// alone would stop the ends from pairing.
        /// </summary>
        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_SANCTION_GROUP_S_SANCTION_GROUP", "S_SEASON")]
        public S_SEASON S_SEASON
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_SEASON>("ArmModel.FK_S_SANCTION_GROUP_S_SANCTION_GROUP", "S_SEASON").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_SEASON>("ArmModel.FK_S_SANCTION_GROUP_S_SANCTION_GROUP", "S_SEASON").Value = value;
            }
        }
        /// <summary>
        /// Raw EntityReference for loading the season or reading its key. Null assignments are
        /// ignored, and it is hidden from designers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<S_SEASON> S_SEASONReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_SEASON>("ArmModel.FK_S_SANCTION_GROUP_S_SANCTION_GROUP", "S_SEASON");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_SEASON>("ArmModel.FK_S_SANCTION_GROUP_S_SANCTION_GROUP", "S_SEASON", value);
                }
            }
        }
    
        /// <summary>
        /// The many side of FK_S_SANCTION_S_SANCTION_GROUP, paired with
        /// S_SANCTION.S_SANCTION_GROUP.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_SANCTION_S_SANCTION_GROUP", "S_SANCTION")]
        public EntityCollection<S_SANCTION> S_SANCTION
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_SANCTION>("ArmModel.FK_S_SANCTION_S_SANCTION_GROUP", "S_SANCTION");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_SANCTION>("ArmModel.FK_S_SANCTION_S_SANCTION_GROUP", "S_SANCTION", value);
                }
            }
        }
    }
}
