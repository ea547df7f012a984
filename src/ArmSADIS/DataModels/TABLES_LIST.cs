/*
 * Maps the ArmModel TABLES_LIST entity onto an Entity Framework EntityObject. Its columns are an
 * integer key C_TABLE, two optional integers C_PARENT and C_GROUP, required strings N_TABLE and
 * DESCRIPTION, three required byte columns IS_SPRAV, USE_IMAGES and USE_SCHEME, an optional NOTES
 * string and an optional byte SPRAV_TYPE. CreateTABLES_LIST takes exactly the six non-nullable
 * columns, so every required column is assigned on the instance it returns. The entity declares no
 * navigation properties, so C_PARENT and C_GROUP are only stored numbers here and are not resolved
 * to objects. Every setter raises ReportPropertyChanging before its field write and
 * ReportPropertyChanged after it.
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
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="TABLES_LIST")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class TABLES_LIST : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TABLES_LIST object.
        /// </summary>
        /// <param name="c_TABLE">Initial value of the C_TABLE property.</param>
        /// <param name="n_TABLE">Initial value of the N_TABLE property.</param>
        /// <param name="dESCRIPTION">Initial value of the DESCRIPTION property.</param>
        /// <param name="iS_SPRAV">Initial value of the IS_SPRAV property.</param>
        /// <param name="uSE_IMAGES">Initial value of the USE_IMAGES property.</param>
        /// <param name="uSE_SCHEME">Initial value of the USE_SCHEME property.</param>
        public static TABLES_LIST CreateTABLES_LIST(global::System.Int32 c_TABLE, global::System.String n_TABLE, global::System.String dESCRIPTION, global::System.Byte iS_SPRAV, global::System.Byte uSE_IMAGES, global::System.Byte uSE_SCHEME)
        {
            // The three bytes are stored as raw Byte values with no conversion, so iS_SPRAV = 1 is
            // stored as 1. C_PARENT, C_GROUP, NOTES and SPRAV_TYPE are not parameters and stay
            // null.
            TABLES_LIST tABLES_LIST = new TABLES_LIST();
            tABLES_LIST.C_TABLE = c_TABLE;
            tABLES_LIST.N_TABLE = n_TABLE;
            tABLES_LIST.DESCRIPTION = dESCRIPTION;
            tABLES_LIST.IS_SPRAV = iS_SPRAV;
            tABLES_LIST.USE_IMAGES = uSE_IMAGES;
            tABLES_LIST.USE_SCHEME = uSE_SCHEME;
            return tABLES_LIST;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_TABLE
        {
            get
            {
                return _C_TABLE;
            }
            set
            {
                // Reassigning the current key value skips both notifications, so a redundant
                // assignment is not reported as a key change.
                if (_C_TABLE != value)
                {
                    ReportPropertyChanging("C_TABLE");
                    _C_TABLE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_TABLE");
                }
            }
        }
        /// <summary>
        /// Backing fields: C_TABLE and the three required Byte fields default to 0 on a new object,
        /// while the strings and nullable fields default to null.
        /// </summary>
        private global::System.Int32 _C_TABLE;
        private global::System.Nullable<global::System.Int32> _C_PARENT;
        private global::System.Nullable<global::System.Int32> _C_GROUP;
        private global::System.String _N_TABLE;
        private global::System.String _DESCRIPTION;
        private global::System.Byte _IS_SPRAV;
        private global::System.Byte _USE_IMAGES;
        private global::System.Byte _USE_SCHEME;
        private global::System.String _NOTES;
        private global::System.Nullable<global::System.Byte> _SPRAV_TYPE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> C_PARENT
        {
            get
            {
                return _C_PARENT;
            }
            set
            {
                // C_PARENT is stored as given, with no check against C_TABLE in this class, so a
                // value equal to the row's own key is accepted.
                ReportPropertyChanging("C_PARENT");
                _C_PARENT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_PARENT");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> C_GROUP
        {
            get
            {
                return _C_GROUP;
            }
            set
            {
                // C_GROUP, like C_PARENT, is stored as given, with null meaning no value; nothing
                // here checks that a matching row exists.
                ReportPropertyChanging("C_GROUP");
                _C_GROUP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_GROUP");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String N_TABLE
        {
            get
            {
                return _N_TABLE;
            }
            set
            {
                // The false flag marks N_TABLE as non-nullable for the validation call, matching
                // IsNullable=false on the attribute.
                ReportPropertyChanging("N_TABLE");
                _N_TABLE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_TABLE");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DESCRIPTION
        {
            get
            {
                return _DESCRIPTION;
            }
            set
            {
                ReportPropertyChanging("DESCRIPTION");
                // DESCRIPTION is required like N_TABLE, which is why the factory demands it; the
                // false flag mirrors IsNullable=false.
                _DESCRIPTION = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("DESCRIPTION");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte IS_SPRAV
        {
            get
            {
                return _IS_SPRAV;
            }
            set
            {
                // IS_SPRAV is stored as a Byte rather than a bool, so any value from 0 to 255 is
                // accepted; this class gives no meaning to particular values.
                ReportPropertyChanging("IS_SPRAV");
                _IS_SPRAV = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IS_SPRAV");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte USE_IMAGES
        {
            get
            {
                return _USE_IMAGES;
            }
            set
            {
                // USE_IMAGES gets the same plain Byte handling as IS_SPRAV.
                ReportPropertyChanging("USE_IMAGES");
                _USE_IMAGES = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("USE_IMAGES");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte USE_SCHEME
        {
            get
            {
                return _USE_SCHEME;
            }
            set
            {
                // USE_SCHEME also gets the same plain Byte handling, with no range check.
                ReportPropertyChanging("USE_SCHEME");
                _USE_SCHEME = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("USE_SCHEME");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String NOTES
        {
            get
            {
                return _NOTES;
            }
            set
            {
                ReportPropertyChanging("NOTES");
                // The true flag marks NOTES as nullable, matching IsNullable=true; it is the only
                // optional string on this entity.
                _NOTES = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NOTES");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> SPRAV_TYPE
        {
            get
            {
                return _SPRAV_TYPE;
            }
            set
            {
                // SPRAV_TYPE is the only nullable byte here, so unlike the three required Byte
                // columns it can tell null apart from 0.
                ReportPropertyChanging("SPRAV_TYPE");
                _SPRAV_TYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SPRAV_TYPE");
            }
        }

        #endregion
    }
}
