/*
 * Maps one S_CICLIC_DETAIL row onto an Entity Framework EntityObject. It holds an int key, the
 * required ints C_CICLIC and C_MONTH and a required double CICLIC_VALUE, plus single-valued
 * navigation properties to D_MONTH and to the owning S_CICLIC. Scalars follow the same order as
 * the other entities: Changing hook, ReportPropertyChanging, SetValidValue, ReportPropertyChanged,
 * Changed hook. Navigation goes through the RelationshipManager by relationship name.
 * S_CICLIC.S_CICLIC_DETAIL shares FK_D_CICLIC_DETAIL_S_CICLIC, so the detail's reference and its
 * owner's collection are two views of one association.
 */
namespace ArmSADIS.DataModels
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_CICLIC_DETAIL")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class S_CICLIC_DETAIL : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new S_CICLIC_DETAIL object.
        /// </summary>
        /// <param name="c_CICLIC_DETAIL">Initial value of the C_CICLIC_DETAIL property.</param>
        /// <param name="c_CICLIC">Initial value of the C_CICLIC property.</param>
        /// <param name="c_MONTH">Initial value of the C_MONTH property.</param>
        /// <param name="cICLIC_VALUE">Initial value of the CICLIC_VALUE property.</param>
        public static S_CICLIC_DETAIL CreateS_CICLIC_DETAIL(global::System.Int32 c_CICLIC_DETAIL, global::System.Int32 c_CICLIC, global::System.Int32 c_MONTH, global::System.Double cICLIC_VALUE)
        {
            // Fills all four required scalars and nothing else. D_MONTH and S_CICLIC stay unset
            // until a caller assigns them, or until the entity is attached and the references are
            // loaded.
            S_CICLIC_DETAIL s_CICLIC_DETAIL = new S_CICLIC_DETAIL();
            // A key of 0 equals the field's default, so the key setter's equality check skips its
            // hooks and notifications for that value.
            s_CICLIC_DETAIL.C_CICLIC_DETAIL = c_CICLIC_DETAIL;
            s_CICLIC_DETAIL.C_CICLIC = c_CICLIC;
            // C_MONTH is stored as a plain int without a range check, so any Int32 is accepted.
            // Assigning it does not set D_MONTH.
            s_CICLIC_DETAIL.C_MONTH = c_MONTH;
            s_CICLIC_DETAIL.CICLIC_VALUE = cICLIC_VALUE;
            return s_CICLIC_DETAIL;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 C_CICLIC_DETAIL
        {
            get
            {
                return _C_CICLIC_DETAIL;
            }
            set
            {
                // Equal values return without reporting. A different key on a tracked entity whose
                // state is not Added is rejected by Entity Framework.
                if (_C_CICLIC_DETAIL != value)
                {
                    OnC_CICLIC_DETAILChanging(value);
                    ReportPropertyChanging("C_CICLIC_DETAIL");
                    _C_CICLIC_DETAIL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_CICLIC_DETAIL");
                    OnC_CICLIC_DETAILChanged();
                }
            }
        }
        private global::System.Int32 _C_CICLIC_DETAIL;
        partial void OnC_CICLIC_DETAILChanging(global::System.Int32 value);
        partial void OnC_CICLIC_DETAILChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 C_CICLIC
        {
            get
            {
                return _C_CICLIC;
            }
            set
            {
                // Stores the owner's id as an int without reading or changing the S_CICLIC
                // navigation property.
                OnC_CICLICChanging(value);
                ReportPropertyChanging("C_CICLIC");
                _C_CICLIC = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_CICLIC");
                OnC_CICLICChanged();
            }
        }
        private global::System.Int32 _C_CICLIC;
        partial void OnC_CICLICChanging(global::System.Int32 value);
        partial void OnC_CICLICChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 C_MONTH
        {
            get
            {
                return _C_MONTH;
            }
            set
            {
                // No equality check, so reassigning the same month still runs both hooks and both
                // Report calls.
                OnC_MONTHChanging(value);
                ReportPropertyChanging("C_MONTH");
                _C_MONTH = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_MONTH");
                OnC_MONTHChanged();
            }
        }
        private global::System.Int32 _C_MONTH;
        partial void OnC_MONTHChanging(global::System.Int32 value);
        partial void OnC_MONTHChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Double CICLIC_VALUE
        {
            get
            {
                return _CICLIC_VALUE;
            }
            set
            {
                OnCICLIC_VALUEChanging(value);
                ReportPropertyChanging("CICLIC_VALUE");
                // CICLIC_VALUE is a non-nullable double, so a new detail holds 0.0 until set.
                // SetValidValue returns the double as given.
                _CICLIC_VALUE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CICLIC_VALUE");
                OnCICLIC_VALUEChanged();
            }
        }
        private global::System.Double _CICLIC_VALUE;
        partial void OnCICLIC_VALUEChanging(global::System.Double value);
        partial void OnCICLIC_VALUEChanged();

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_CICLIC_DETAIL_D_MONTH", "D_MONTH")]
        public D_MONTH D_MONTH
        {
            // Returns the related D_MONTH or null. Null covers both a reference that has not been
            // loaded and a detail with no related month row.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_D_CICLIC_DETAIL_D_MONTH", "D_MONTH").Value;
            }
            // Setting Value rewires FK_D_CICLIC_DETAIL_D_MONTH, and null removes the relationship.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_D_CICLIC_DETAIL_D_MONTH", "D_MONTH").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<D_MONTH> D_MONTHReference
        {
            // The EntityReference behind D_MONTH, for Load, IsLoaded and EntityKey;
            // Browsable(false) hides it from designers.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_D_CICLIC_DETAIL_D_MONTH", "D_MONTH");
            }
            set
            {
                // Null assignments are ignored, so this setter only binds a supplied reference, as
                // happens during deserialization.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_MONTH>("ArmModel.FK_D_CICLIC_DETAIL_D_MONTH", "D_MONTH", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_CICLIC_DETAIL_S_CICLIC", "S_CICLIC")]
        public S_CICLIC S_CICLIC
        {
            // Reverse end of S_CICLIC.S_CICLIC_DETAIL. Because the relationship is shared, setting
            // this moves the detail into the new owner's collection and out of the old owner's.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_CICLIC>("ArmModel.FK_D_CICLIC_DETAIL_S_CICLIC", "S_CICLIC").Value;
            }
            // Assigning null here breaks the link to the owner, which also removes the detail from
            // that owner's S_CICLIC_DETAIL collection.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_CICLIC>("ArmModel.FK_D_CICLIC_DETAIL_S_CICLIC", "S_CICLIC").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<S_CICLIC> S_CICLICReference
        {
            // Returns the same EntityReference the S_CICLIC property reads, so Load on it fills
            // S_CICLIC.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_CICLIC>("ArmModel.FK_D_CICLIC_DETAIL_S_CICLIC", "S_CICLIC");
            }
            set
            {
                // Only a non-null reference is initialized; null is ignored.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_CICLIC>("ArmModel.FK_D_CICLIC_DETAIL_S_CICLIC", "S_CICLIC", value);
                }
            }
        }

        #endregion
    }
}
