/*
 * Maps the ArmModel entity S_TYPE_POKR onto an EntityObject with an integer key C_TYPE_POKR, a
 * required string N_TYPE_POKR, a required integer TYPE_GROUP and a D_OBJECT_TYPE_POKR collection.
 * The scalar setters wrap each store in change notifications for the base class's tracking. The
 * collection is reached only through the RelationshipManager. The factory takes all three
 * non-nullable scalars and returns a detached entity.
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
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_TYPE_POKR")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class S_TYPE_POKR : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new S_TYPE_POKR object.
        /// </summary>
        /// <param name="c_TYPE_POKR">Initial value of the C_TYPE_POKR property.</param>
        /// <param name="n_TYPE_POKR">Initial value of the N_TYPE_POKR property.</param>
        /// <param name="tYPE_GROUP">Initial value of the TYPE_GROUP property.</param>
        public static S_TYPE_POKR CreateS_TYPE_POKR(global::System.Int32 c_TYPE_POKR, global::System.String n_TYPE_POKR, global::System.Int32 tYPE_GROUP)
        {
            // TYPE_GROUP is a factory parameter because it is non-nullable. A default of 0 would
            // otherwise be stored silently, since an Int32 cannot be null.
            S_TYPE_POKR s_TYPE_POKR = new S_TYPE_POKR();
            s_TYPE_POKR.C_TYPE_POKR = c_TYPE_POKR;
            s_TYPE_POKR.N_TYPE_POKR = n_TYPE_POKR;
            s_TYPE_POKR.TYPE_GROUP = tYPE_GROUP;
            return s_TYPE_POKR;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_TYPE_POKR
        {
            get
            {
                return _C_TYPE_POKR;
            }
            set
            {
                // Only the key setter compares old and new values. Setting 12 over an existing 12
                // raises nothing.
                if (_C_TYPE_POKR != value)
                {
                    // Changing is reported before the write so the previous key is available to
                    // the tracker.
                    ReportPropertyChanging("C_TYPE_POKR");
                    _C_TYPE_POKR = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_TYPE_POKR");
                }
            }
        }
        private global::System.Int32 _C_TYPE_POKR;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String N_TYPE_POKR
        {
            get
            {
                return _N_TYPE_POKR;
            }
            set
            {
                // No equality guard here, so the same name assigned twice is reported twice.
                ReportPropertyChanging("N_TYPE_POKR");
                // SetValidValue with false throws on null, so N_TYPE_POKR always holds a string
                // once set.
                _N_TYPE_POKR = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_TYPE_POKR");
            }
        }
        private global::System.String _N_TYPE_POKR;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 TYPE_GROUP
        {
            get
            {
                return _TYPE_GROUP;
            }
            set
            {
                // TYPE_GROUP reports on every assignment, including one that repeats its current
                // value, for example 1 then 1.
                ReportPropertyChanging("TYPE_GROUP");
                // For an Int32, SetValidValue returns the value unchanged, so any integer,
                // including 0 or a negative value, is accepted.
                _TYPE_GROUP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TYPE_GROUP");
            }
        }
        private global::System.Int32 _TYPE_GROUP;

        #endregion
        #region Association Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_OBJECT_TYPE_POKR_S_TYPE_POKR", "D_OBJECT_TYPE_POKR")]
        public EntityCollection<D_OBJECT_TYPE_POKR> D_OBJECT_TYPE_POKR
        {
            get
            {
                // Returns the D_OBJECT_TYPE_POKR collection for relationship
                // "ArmModel.FK_D_OBJECT_TYPE_POKR_S_TYPE_POKR". This string must match the
                // attribute above and the model.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_OBJECT_TYPE_POKR>("ArmModel.FK_D_OBJECT_TYPE_POKR_S_TYPE_POKR", "D_OBJECT_TYPE_POKR");
            }
            set
            {
                // Null is ignored. A non-null collection is installed through
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_OBJECT_TYPE_POKR>("ArmModel.FK_D_OBJECT_TYPE_POKR_S_TYPE_POKR", "D_OBJECT_TYPE_POKR", value);
                }
            }
        }

        #endregion
    
    }
    
}
