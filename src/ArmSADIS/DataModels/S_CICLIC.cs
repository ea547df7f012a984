/*
 * Maps one S_CICLIC row of the ArmModel entity model onto an Entity Framework EntityObject. It
 * holds an int key C_CICLIC, four required int columns and an optional double COEF_VALUE_WORK,
 * plus navigation properties to S_CLIMAT_ZONE, S_EXPL_CATEGORY, S_WORK and S_WORK_GROUP and to
 * collections of S_CICLIC_DETAIL and TEMP_SMETA. Every scalar setter runs the same sequence:
 * partial Changing hook, ReportPropertyChanging, SetValidValue, ReportPropertyChanged, partial
 * Changed hook, so the context's change tracker records the edit. Navigation properties keep no
 * fields of their own; each reads and writes through the RelationshipManager by relationship name,
 * so both ends of an association stay in step.
 */
using System;

namespace ArmSADIS.DataModels
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_CICLIC")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class S_CICLIC : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new S_CICLIC object.
        /// </summary>
        /// <param name="c_CICLIC">Initial value of the C_CICLIC property.</param>
        /// <param name="c_WORK_GROUP">Initial value of the C_WORK_GROUP property.</param>
        /// <param name="c_WORK">Initial value of the C_WORK property.</param>
        /// <param name="c_EXPL_CATEGORY">Initial value of the C_EXPL_CATEGORY property.</param>
        /// <param name="c_CLIMAT_ZONE">Initial value of the C_CLIMAT_ZONE property.</param>
        public static S_CICLIC CreateS_CICLIC(global::System.Int32 c_CICLIC, global::System.Int32 c_WORK_GROUP, global::System.Int32 c_WORK, global::System.Int32 c_EXPL_CATEGORY, global::System.Int32 c_CLIMAT_ZONE)
        {
            // Builds a detached entity with only the non-nullable scalars filled. It is not added
            // to any context and no navigation property is set, so the caller must add or attach
            // it before SaveChanges will see it.
            S_CICLIC s_CICLIC = new S_CICLIC();
            // Goes through the key setter's equality check. The field starts at 0, so
            // CreateS_CICLIC(0, ...) skips the hooks and change notifications for the key
            // entirely, while CreateS_CICLIC(7, ...) fires them once.
            s_CICLIC.C_CICLIC = c_CICLIC;
            s_CICLIC.C_WORK_GROUP = c_WORK_GROUP;
            s_CICLIC.C_WORK = c_WORK;
            s_CICLIC.C_EXPL_CATEGORY = c_EXPL_CATEGORY;
            // The four ints are plain column values here; assigning them does not load or set
            // S_WORK_GROUP, S_WORK, S_EXPL_CATEGORY or S_CLIMAT_ZONE.
            s_CICLIC.C_CLIMAT_ZONE = c_CLIMAT_ZONE;
            // COEF_VALUE_WORK is not a factory parameter, so the returned object holds null there
            // until it is set.
            return s_CICLIC;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 C_CICLIC
        {
            get
            {
                return _C_CICLIC;
            }
            set
            {
                // Only the key setter compares before writing, so reassigning the current key
                // reports nothing. When the value differs, Entity Framework rejects the change
                // with an exception once the entity is tracked in a state other than Added, so set
                // the key before attaching.
                if (_C_CICLIC != value)
                {
                    // The order matters. The partial hook sees the incoming value while the old
                    // one is still stored, and ReportPropertyChanging must come before the write
                    // so the tracker can capture the original value before it is overwritten.
                    OnC_CICLICChanging(value);
                    ReportPropertyChanging("C_CICLIC");
                    // For an Int32, SetValidValue hands the value back unchanged; it goes through
                    // here like every other scalar.
                    _C_CICLIC = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_CICLIC");
                    OnC_CICLICChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for the key. It is 0 on a new instance and is read and written only
        /// through C_CICLIC.
        /// </summary>
        private global::System.Int32 _C_CICLIC;
        /// <summary>
        /// Partial hooks: if no other part of the partial class gives them a body, the language
        /// drops the declarations and every call to them.
        /// </summary>
        partial void OnC_CICLICChanging(global::System.Int32 value);
        partial void OnC_CICLICChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 C_WORK_GROUP
        {
            get
            {
                return _C_WORK_GROUP;
            }
            set
            {
                // Unlike the key, non-key setters have no equality check. Assigning the same value
                // again still calls both hooks and both Report methods.
                OnC_WORK_GROUPChanging(value);
                ReportPropertyChanging("C_WORK_GROUP");
                _C_WORK_GROUP = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_WORK_GROUP");
                OnC_WORK_GROUPChanged();
            }
        }
        private global::System.Int32 _C_WORK_GROUP;
        partial void OnC_WORK_GROUPChanging(global::System.Int32 value);
        partial void OnC_WORK_GROUPChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 C_WORK
        {
            get
            {
                return _C_WORK;
            }
            set
            {
                OnC_WORKChanging(value);
                ReportPropertyChanging("C_WORK");
                // Writing C_WORK only stores the integer; this setter does not read or change
                // S_WORK or S_WORKReference.
                _C_WORK = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_WORK");
                OnC_WORKChanged();
            }
        }
        private global::System.Int32 _C_WORK;
        partial void OnC_WORKChanging(global::System.Int32 value);
        partial void OnC_WORKChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 C_EXPL_CATEGORY
        {
            get
            {
                return _C_EXPL_CATEGORY;
            }
            set
            {
                OnC_EXPL_CATEGORYChanging(value);
                ReportPropertyChanging("C_EXPL_CATEGORY");
                _C_EXPL_CATEGORY = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_EXPL_CATEGORY");
                OnC_EXPL_CATEGORYChanged();
            }
        }
        private global::System.Int32 _C_EXPL_CATEGORY;
        partial void OnC_EXPL_CATEGORYChanging(global::System.Int32 value);
        partial void OnC_EXPL_CATEGORYChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 C_CLIMAT_ZONE
        {
            get
            {
                return _C_CLIMAT_ZONE;
            }
            set
            {
                // The column is a required, non-nullable int, so an S_CICLIC cannot be left
                // without a C_CLIMAT_ZONE value. A fresh instance simply holds 0 until it is set.
                OnC_CLIMAT_ZONEChanging(value);
                ReportPropertyChanging("C_CLIMAT_ZONE");
                _C_CLIMAT_ZONE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_CLIMAT_ZONE");
                OnC_CLIMAT_ZONEChanged();
            }
        }
        private global::System.Int32 _C_CLIMAT_ZONE;
        partial void OnC_CLIMAT_ZONEChanging(global::System.Int32 value);
        partial void OnC_CLIMAT_ZONEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Double> COEF_VALUE_WORK
        {
            // This is the only nullable scalar on the entity. Null is a valid value here, while
            // the other five scalars can never hold null.
            get
            {
                return _COEF_VALUE_WORK;
            }
            set
            {
                OnCOEF_VALUE_WORKChanging(value);
                ReportPropertyChanging("COEF_VALUE_WORK");
                // SetValidValue for Nullable<Double> accepts null, so clearing the value stores
                // null rather than 0.
                _COEF_VALUE_WORK = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("COEF_VALUE_WORK");
                OnCOEF_VALUE_WORKChanged();
            }
        }
        private Nullable<global::System.Double> _COEF_VALUE_WORK;
        partial void OnCOEF_VALUE_WORKChanging(Nullable<global::System.Double> value);
        partial void OnCOEF_VALUE_WORKChanged();

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_CICLIC_DETAIL_S_CICLIC", "S_CICLIC_DETAIL")]
        public global::System.Data.Objects.DataClasses.EntityCollection<S_CICLIC_DETAIL> S_CICLIC_DETAIL
        {
            get
            {
                // Returns the EntityCollection for this end of FK_D_CICLIC_DETAIL_S_CICLIC. The
                // same relationship backs S_CICLIC_DETAIL.S_CICLIC, so adding a detail here sets
                // that detail's S_CICLIC, and the reverse also holds. The collection holds only
                // rows that are attached or loaded through Load or lazy loading, so an empty
                // result alone does not show the database has none.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<S_CICLIC_DETAIL>("ArmModel.FK_D_CICLIC_DETAIL_S_CICLIC", "S_CICLIC_DETAIL");
            }
            set
            {
                // Assigning null is silently ignored, so setting the property cannot clear or
                // detach the collection. A non-null collection is passed to
                // InitializeRelatedCollection, which binds a collection built elsewhere, such as
                // by deserialization, to this owner.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<S_CICLIC_DETAIL>("ArmModel.FK_D_CICLIC_DETAIL_S_CICLIC", "S_CICLIC_DETAIL", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_CICLIC_S_CLIMAT_ZONE", "S_CLIMAT_ZONE")]
        public S_CLIMAT_ZONE S_CLIMAT_ZONE
        {
            get
            {
                // Reads the related S_CLIMAT_ZONE through its EntityReference. The result is null
                // both when the reference has not been loaded and when no zone is related, so this
                // getter alone cannot tell the two apart.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_CLIMAT_ZONE>("ArmModel.FK_S_CICLIC_S_CLIMAT_ZONE", "S_CLIMAT_ZONE").Value;
            }
            // Assigning through Value changes the relationship itself, and assigning null removes
            // it. The guarded setters of the Reference properties behave differently.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_CLIMAT_ZONE>("ArmModel.FK_S_CICLIC_S_CLIMAT_ZONE", "S_CLIMAT_ZONE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<S_CLIMAT_ZONE> S_CLIMAT_ZONEReference
        {
            // Exposes the EntityReference that S_CLIMAT_ZONE wraps, for Load, IsLoaded or
            // EntityKey. Browsable(false) keeps it out of property grids, while DataMember still
            // serializes it.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_CLIMAT_ZONE>("ArmModel.FK_S_CICLIC_S_CLIMAT_ZONE", "S_CLIMAT_ZONE");
            }
            set
            {
                // As with the collections, a null assignment does nothing; only a non-null
                // reference is initialized onto this entity.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_CLIMAT_ZONE>("ArmModel.FK_S_CICLIC_S_CLIMAT_ZONE", "S_CLIMAT_ZONE", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_CICLIC_S_EXPL_CATEGORY", "S_EXPL_CATEGORY")]
        public S_EXPL_CATEGORY S_EXPL_CATEGORY
        {
            // Same pattern as S_CLIMAT_ZONE, over FK_S_CICLIC_S_EXPL_CATEGORY: null means either
            // not loaded or not related.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_EXPL_CATEGORY>("ArmModel.FK_S_CICLIC_S_EXPL_CATEGORY", "S_EXPL_CATEGORY").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_EXPL_CATEGORY>("ArmModel.FK_S_CICLIC_S_EXPL_CATEGORY", "S_EXPL_CATEGORY").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<S_EXPL_CATEGORY> S_EXPL_CATEGORYReference
        {
            // The RelationshipManager hands back one EntityReference per relationship name.
            // Loading through this reference therefore makes the S_EXPL_CATEGORY getter return the
            // loaded entity.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_EXPL_CATEGORY>("ArmModel.FK_S_CICLIC_S_EXPL_CATEGORY", "S_EXPL_CATEGORY");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_EXPL_CATEGORY>("ArmModel.FK_S_CICLIC_S_EXPL_CATEGORY", "S_EXPL_CATEGORY", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_CICLIC_S_WORK", "S_WORK")]
        public S_WORK S_WORK
        {
            // Resolves S_WORK over FK_S_CICLIC_S_WORK; the separate C_WORK int is not read here.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK>("ArmModel.FK_S_CICLIC_S_WORK", "S_WORK").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK>("ArmModel.FK_S_CICLIC_S_WORK", "S_WORK").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<S_WORK> S_WORKReference
        {
            // Use this reference's IsLoaded or Load when S_WORK must be known to be loaded rather
            // than just null.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK>("ArmModel.FK_S_CICLIC_S_WORK", "S_WORK");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_WORK>("ArmModel.FK_S_CICLIC_S_WORK", "S_WORK", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_S_CICLIC_S_WORK_GROUP", "S_WORK_GROUP")]
        public S_WORK_GROUP S_WORK_GROUP
        {
            // S_WORK_GROUP and its Reference below both resolve FK_S_CICLIC_S_WORK_GROUP by
            // string. A name that does not match the model fails only at run time.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK_GROUP>("ArmModel.FK_S_CICLIC_S_WORK_GROUP", "S_WORK_GROUP").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK_GROUP>("ArmModel.FK_S_CICLIC_S_WORK_GROUP", "S_WORK_GROUP").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<S_WORK_GROUP> S_WORK_GROUPReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK_GROUP>("ArmModel.FK_S_CICLIC_S_WORK_GROUP", "S_WORK_GROUP");
            }
            set
            {
                // Null is ignored here too; assigning null to S_WORK_GROUP is the way to drop the
                // relationship.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_WORK_GROUP>("ArmModel.FK_S_CICLIC_S_WORK_GROUP", "S_WORK_GROUP", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_TEMP_SMETA_S_CICLIC", "TEMP_SMETA")]
        public global::System.Data.Objects.DataClasses.EntityCollection<TEMP_SMETA> TEMP_SMETA
        {
            // Collection side of FK_TEMP_SMETA_S_CICLIC. S_CLIMAT_ZONE.TEMP_SMETA uses a different
            // relationship, FK_TEMP_SMETA_BOTH_S_CLIMAT_ZONE, so the two collections are tracked
            // independently.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_S_CICLIC", "TEMP_SMETA");
            }
            set
            {
                // A null assignment is dropped, so a deserialized graph that carries no collection
                // leaves the existing one in place.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TEMP_SMETA>("ArmModel.FK_TEMP_SMETA_S_CICLIC", "TEMP_SMETA", value);
                }
            }
        }

        #endregion
    }
}
