/*
 * Maps the ArmModel sysdiagrams entity onto an Entity Framework EntityObject: a diagram_id key, a
 * required name and principal_id, an optional version number and an optional byte array
 * definition. Createsysdiagrams sets the three required columns. Each setter raises
 * ReportPropertyChanging and ReportPropertyChanged around its write. Unlike the other getters, the
 * definition getter returns its field through StructuralObject.GetValidValue rather than directly.
 */
namespace ArmSADIS.DataModels
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="sysdiagrams")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class sysdiagrams : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new sysdiagrams object.
        /// </summary>
        /// <param name="name">Initial value of the name property.</param>
        /// <param name="principal_id">Initial value of the principal_id property.</param>
        /// <param name="diagram_id">Initial value of the diagram_id property.</param>
        public static sysdiagrams Createsysdiagrams(global::System.String name, global::System.Int32 principal_id, global::System.Int32 diagram_id)
        {
            // Mind the parameter order: name comes first even though diagram_id is the key. With
            // diagram_id = 0, the key setter's guard leaves the field as it is and raises nothing.
            sysdiagrams sysdiagrams = new sysdiagrams();
            sysdiagrams.name = name;
            sysdiagrams.principal_id = principal_id;
            sysdiagrams.diagram_id = diagram_id;
            return sysdiagrams;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String name
        {
            get
            {
                return _name;
            }
            set
            {
                ReportPropertyChanging("name");
                // name is required but is not the key, so as far as this class is concerned two
                // rows may share a name. The false flag marks it as non-nullable.
                _name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("name");
            }
        }
        /// <summary>
        /// Backing fields: _version and _definition may be null, and the two ints default to 0.
        /// </summary>
        private global::System.String _name;
        private global::System.Int32 _principal_id;
        private global::System.Int32 _diagram_id;
        private global::System.Nullable<global::System.Int32> _version;
        private global::System.Byte[] _definition;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 principal_id
        {
            get
            {
                return _principal_id;
            }
            set
            {
                ReportPropertyChanging("principal_id");
                _principal_id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("principal_id");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 diagram_id
        {
            get
            {
                return _diagram_id;
            }
            set
            {
                // The guard makes reassigning the current diagram_id a no-op, so it is never
                // reported as a key change.
                if (_diagram_id != value)
                {
                    ReportPropertyChanging("diagram_id");
                    _diagram_id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("diagram_id");
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> version
        {
            get
            {
                return _version;
            }
            set
            {
                // version is a nullable int stored as given; nothing here increments it when other
                // columns change.
                ReportPropertyChanging("version");
                _version = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("version");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Byte[] definition
        {
            get
            {
                // The getter passes the field through GetValidValue instead of returning it
                // directly, so callers should not rely on getting back the same array instance
                // that was assigned.
                return StructuralObject.GetValidValue(_definition);
            }
            set
            {
                ReportPropertyChanging("definition");
                // The true flag marks definition as nullable, matching IsNullable=true on the
                // attribute, so assigning null is accepted.
                _definition = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("definition");
            }
        }

        #endregion
    }
}
