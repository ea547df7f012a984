/*
 * Maps one S_CLIMAT_ZONE row onto an Entity Framework EntityObject. It holds an int key and two
 * required strings, N_CLIMAT_ZONE and NAME_CLIMAT_ZONE, plus four collections of rows that refer
 * to it: S_CICLIC, S_REGION, TEMP_SMETA and TEMP_SELECTED_OBJECTS. Scalar setters run the Changing
 * hook, ReportPropertyChanging, SetValidValue, ReportPropertyChanged and the Changed hook in that
 * order, and the string setters reject null inside SetValidValue. Collections live in the
 * RelationshipManager, each keyed by its relationship name; S_CICLIC here is the other end of
 * S_CICLIC.S_CLIMAT_ZONE.
 */
namespace ArmSADIS.DataModels
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_CLIMAT_ZONE")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class S_CLIMAT_ZONE : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new S_CLIMAT_ZONE object.
        /// </summary>
        /// <param name="c_CLIMAT_ZONE">Initial value of the C_CLIMAT_ZONE property.</param>
        /// <param name="n_CLIMAT_ZONE">Initial value of the N_CLIMAT_ZONE property.</param>
        /// <param name="nAME_CLIMAT_ZONE">Initial value of the NAME_CLIMAT_ZONE property.</param>
        public static S_CLIMAT_ZONE CreateS_CLIMAT_ZONE(global::System.Int32 c_CLIMAT_ZONE, global::System.String n_CLIMAT_ZONE, global::System.String nAME_CLIMAT_ZONE)
        {
            // Both strings are required, so passing null for either makes this factory throw from
            // the property setter before any object is returned.
            S_CLIMAT_ZONE s_CLIMAT_ZONE = new S_CLIMAT_ZONE();
            // The key goes through the guarded setter, so a value of 0 leaves the default in place
            // without any hook or notification.
            s_CLIMAT_ZONE.C_CLIMAT_ZONE = c_CLIMAT_ZONE;
            s_CLIMAT_ZONE.N_CLIMAT_ZONE = n_CLIMAT_ZONE;
            s_CLIMAT_ZONE.NAME_CLIMAT_ZONE = nAME_CLIMAT_ZONE;
            return s_CLIMAT_ZONE;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 C_CLIMAT_ZONE
        {
            get
            {
                return _C_CLIMAT_ZONE;
            }
            set
            {
                // Compares first, so equal keys are ignored. A changed key on an entity tracked in
                // a state other than Added makes Entity Framework throw.
                if (_C_CLIMAT_ZONE != value)
                {
                    OnC_CLIMAT_ZONEChanging(value);
                    ReportPropertyChanging("C_CLIMAT_ZONE");
                    _C_CLIMAT_ZONE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_CLIMAT_ZONE");
                    OnC_CLIMAT_ZONEChanged();
                }
            }
        }
        private global::System.Int32 _C_CLIMAT_ZONE;
        partial void OnC_CLIMAT_ZONEChanging(global::System.Int32 value);
        partial void OnC_CLIMAT_ZONEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String N_CLIMAT_ZONE
        {
            get
            {
                return _N_CLIMAT_ZONE;
            }
            // No equality check, so the same string assigned again still reports a change.
            set
            {
                OnN_CLIMAT_ZONEChanging(value);
                ReportPropertyChanging("N_CLIMAT_ZONE");
                // The false argument marks the value non-nullable, so SetValidValue throws a
                // ConstraintException on null. The Changing hook and ReportPropertyChanging have
                // already run by then, so a Changing hook can see a null that is then rejected.
                _N_CLIMAT_ZONE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_CLIMAT_ZONE");
                OnN_CLIMAT_ZONEChanged();
            }
        }
        /// <summary>
        /// Null on a fresh instance until the factory or a setter assigns it, even though the
        /// property rejects null on assignment.
        /// </summary>
        private global::System.String _N_CLIMAT_ZONE;
        partial void OnN_CLIMAT_ZONEChanging(global::System.String value);
        partial void OnN_CLIMAT_ZONEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String NAME_CLIMAT_ZONE
        {
            get
            {
                return _NAME_CLIMAT_ZONE;
            }
            set
            {
                OnNAME_CLIMAT_ZONEChanging(value);
                ReportPropertyChanging("NAME_CLIMAT_ZONE");
                // Same non-null rule as N_CLIMAT_ZONE; each string is validated on its own.
                _NAME_CLIMAT_ZONE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("NAME_CLIMAT_ZONE");
                OnNAME_CLIMAT_ZONEChanged();
            }
        }
        private global::System.String _NAME_CLIMAT_ZONE;
        partial void OnNAME_CLIMAT_ZONEChanging(global::System.String value);
        partial void OnNAME_CLIMAT_ZONEChanged();

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_CICLIC_S_CLIMAT_ZONE", "S_CICLIC")]
        public global::System.Data.Objects.DataClasses.EntityCollection<S_CICLIC> S_CICLIC
        {
            // Every S_CICLIC related over FK_S_CICLIC_S_CLIMAT_ZONE. Adding an S_CICLIC to this
            // collection sets that S_CICLIC's S_CLIMAT_ZONE. The collection shows only rows that
            // are attached or loaded.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_CICLIC>("ArmModel.FK_S_CICLIC_S_CLIMAT_ZONE", "S_CICLIC");
            }
            set
            {
                // Null is ignored; a supplied collection is bound to this zone by
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_CICLIC>("ArmModel.FK_S_CICLIC_S_CLIMAT_ZONE", "S_CICLIC", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_REGION_S_CLIMAT_ZONE", "S_REGION")]
        public global::System.Data.Objects.DataClasses.EntityCollection<S_REGION> S_REGION
        {
            get
            {
                // Rows of S_REGION related through FK_S_REGION_S_CLIMAT_ZONE, read from the same
                // RelationshipManager as the other collections.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_REGION>("ArmModel.FK_S_REGION_S_CLIMAT_ZONE", "S_REGION");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_REGION>("ArmModel.FK_S_REGION_S_CLIMAT_ZONE", "S_REGION", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SMETA_BOTH_S_CLIMAT_ZONE", "TEMP_SMETA")]
        public global::System.Data.Objects.DataClasses.EntityCollection<TEMP_SMETA> TEMP_SMETA
        {
            get
            {
                // TEMP_SMETA rows linked by FK_TEMP_SMETA_BOTH_S_CLIMAT_ZONE. This is a separate
                // association from FK_TEMP_SMETA_S_CICLIC, so the two TEMP_SMETA collections are
                // filled independently.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_BOTH_S_CLIMAT_ZONE", "TEMP_SMETA");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_BOTH_S_CLIMAT_ZONE", "TEMP_SMETA", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SELECTED_OBJECTS_S_CLIMAT_ZONE", "TEMP_SELECTED_OBJECTS")]
        public global::System.Data.Objects.DataClasses.EntityCollection<TEMP_SELECTED_OBJECTS> TEMP_SELECTED_OBJECTS
        {
            get
            {
                // TEMP_SELECTED_OBJECTS rows over FK_TEMP_SELECTED_OBJECTS_S_CLIMAT_ZONE. Like the
                // other collections, it holds only rows already attached or loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TEMP_SELECTED_OBJECTS>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_CLIMAT_ZONE", "TEMP_SELECTED_OBJECTS");
            }
            set
            {
                // As with every collection setter here, null leaves the current collection
                // untouched.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TEMP_SELECTED_OBJECTS>("ArmModel.FK_TEMP_SELECTED_OBJECTS_S_CLIMAT_ZONE", "TEMP_SELECTED_OBJECTS", value);
                }
            }
        }

        #endregion
    }
}
