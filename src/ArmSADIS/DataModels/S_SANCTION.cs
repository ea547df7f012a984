/*
 * Defines an Entity Framework entity for a sanction: an int key, a group id, a code, a name and a
 * non-nullable PENALTY value. It links upward to one S_SANCTION_GROUP and downward to a collection
 * of D_ACT_SANCTION_DETAIL rows. Scalar setters bracket each store with change notifications.
 * Navigation properties resolve through the RelationshipManager by association name. Those names
 * must match what S_SANCTION_GROUP and D_ACT_SANCTION_DETAIL use for the same associations, or the
 * two ends will not pair.
 */
namespace ArmSADIS.DataModels
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_SANCTION")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class S_SANCTION : EntityObject
    {
        /// <summary>
        /// All five parameters are required because none of these columns is nullable. PENALTY,
        /// being a plain double, defaults to 0 if set any other way.
        /// </summary>
        public static S_SANCTION CreateS_SANCTION(int c_SANCTION, int c_SANCTION_GROUP, string cODE, string n_SANCTION, double pENALTY)
        {
            return new S_SANCTION
            {
                C_SANCTION = c_SANCTION,
                C_SANCTION_GROUP = c_SANCTION_GROUP,
                CODE = cODE,
                N_SANCTION = n_SANCTION,
                PENALTY = pENALTY
            };
        }
        private int _C_SANCTION;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        public int C_SANCTION
        {
            get
            {
                return _C_SANCTION;
            }
            set
            {
                // No events fire when the key is unchanged. For example, a factory call with
                // c_SANCTION 0 leaves the default 0 and reports nothing.
                if (_C_SANCTION != value)
                {
                    ReportPropertyChanging("C_SANCTION");
                    _C_SANCTION = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_SANCTION");
                }
            }
        }
    
        private int _C_SANCTION_GROUP;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public int C_SANCTION_GROUP
        {
            get
            {
                return _C_SANCTION_GROUP;
            }
            set
            {
                // A plain int, so it is 0 until set. Like the other non-key setters, it reports a
                // change even when the value is unchanged.
                ReportPropertyChanging("C_SANCTION_GROUP");
                _C_SANCTION_GROUP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_SANCTION_GROUP");
            }
        }
    
        private string _CODE;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public string CODE
        {
            get
            {
                return _CODE;
            }
            set
            {
                ReportPropertyChanging("CODE");
                _CODE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CODE");
            }
        }
    
        private string _N_SANCTION;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public string N_SANCTION
        {
            get
            {
                return _N_SANCTION;
            }
            set
            {
                ReportPropertyChanging("N_SANCTION");
                _N_SANCTION = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_SANCTION");
            }
        }
    
        private double _PENALTY;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public double PENALTY
        {
            get
            {
                return _PENALTY;
            }
            set
            {
                ReportPropertyChanging("PENALTY");
                _PENALTY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PENALTY");
            }
        }
    
        /// <summary>
        /// Uses the association name FK_S_SANCTION_S_SANCTION_GROUP, which
        /// S_SANCTION_GROUP.S_SANCTION also uses for the many side. Both strings must stay
        /// identical.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_SANCTION_S_SANCTION_GROUP", "S_SANCTION_GROUP")]
        public S_SANCTION_GROUP S_SANCTION_GROUP
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_SANCTION_GROUP>("ArmModel.FK_S_SANCTION_S_SANCTION_GROUP", "S_SANCTION_GROUP").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_SANCTION_GROUP>("ArmModel.FK_S_SANCTION_S_SANCTION_GROUP", "S_SANCTION_GROUP").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<S_SANCTION_GROUP> S_SANCTION_GROUPReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_SANCTION_GROUP>("ArmModel.FK_S_SANCTION_S_SANCTION_GROUP", "S_SANCTION_GROUP");
            }
            set
            {
                // A null assignment is silently dropped, so the current reference object stays
                // attached.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_SANCTION_GROUP>("ArmModel.FK_S_SANCTION_S_SANCTION_GROUP", "S_SANCTION_GROUP", value);
                }
            }
        }
    
        /// <summary>
        /// The one-to-many side toward detail rows. It is excluded from XML and SOAP output but
        /// kept for data contracts, as with the group link above.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_ACT_SANCTION_DETAIL_S_SANCTION", "D_ACT_SANCTION_DETAIL")]
        public EntityCollection<D_ACT_SANCTION_DETAIL> D_ACT_SANCTION_DETAIL
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_ACT_SANCTION_DETAIL>("ArmModel.FK_D_ACT_SANCTION_DETAIL_S_SANCTION", "D_ACT_SANCTION_DETAIL");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_ACT_SANCTION_DETAIL>("ArmModel.FK_D_ACT_SANCTION_DETAIL_S_SANCTION", "D_ACT_SANCTION_DETAIL", value);
                }
            }
        }
    }
}
