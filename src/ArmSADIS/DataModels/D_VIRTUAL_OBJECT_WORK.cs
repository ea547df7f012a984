/*
 * Defines an Entity Framework entity that links one work record to one virtual object and owns a
 * collection of monthly records. Its three integer columns are stored in private fields behind
 * properties that report every change to the change tracker. The related S_WORK and
 * D_VIRTUAL_OBJECT ends, and the D_VIRTUAL_OBJECT_MONTH collection, live in the entity's
 * RelationshipManager rather than in fields. Class-level DataContract with IsReference=true
 * serializes shared or cyclic entity graphs by reference, so an entity reached twice is written
 * once.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ArmSADIS.DataModels
{
    [Serializable]
	[DataContract(IsReference=true)]
	[EdmEntityType(NamespaceName="ArmModel", Name="D_VIRTUAL_OBJECT_WORK")]
	public partial class D_VIRTUAL_OBJECT_WORK : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new D_VIRTUAL_OBJECT_WORK object.
        /// </summary>
        /// <param name="c_VIRTUAL_OBJECT_WORK">Initial value of the C_VIRTUAL_OBJECT_WORK property.</param>
        /// <param name="c_WORK">Initial value of the C_WORK property.</param>
        /// <param name="c_VIRTUAL_OBJECT">Initial value of the C_VIRTUAL_OBJECT property.</param>
        public static D_VIRTUAL_OBJECT_WORK CreateD_VIRTUAL_OBJECT_WORK(global::System.Int32 c_VIRTUAL_OBJECT_WORK, global::System.Int32 c_WORK, global::System.Int32 c_VIRTUAL_OBJECT)
        {
            // Each argument goes through its property setter, so change reporting and partial
            // hooks run. For example, (5, 2, 9) yields key 5, C_WORK 2 and C_VIRTUAL_OBJECT 9. A
            // key of 0 equals the field's default, so the key setter's guard skips it and reports
            // nothing. Navigation ends stay unset.
            D_VIRTUAL_OBJECT_WORK d_VIRTUAL_OBJECT_WORK = new D_VIRTUAL_OBJECT_WORK();
            d_VIRTUAL_OBJECT_WORK.C_VIRTUAL_OBJECT_WORK = c_VIRTUAL_OBJECT_WORK;
            d_VIRTUAL_OBJECT_WORK.C_WORK = c_WORK;
            d_VIRTUAL_OBJECT_WORK.C_VIRTUAL_OBJECT = c_VIRTUAL_OBJECT;
            return d_VIRTUAL_OBJECT_WORK;
        }

        #endregion

        #region Primitive Properties
        
		/// <summary>
		/// C_VIRTUAL_OBJECT_WORK is the sole entity key (EntityKeyProperty=true) and is
		/// non-nullable.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
		public global::System.Int32 C_VIRTUAL_OBJECT_WORK
        {
			get
			{
                return _C_VIRTUAL_OBJECT_WORK;
			}
			set
			{
				// Assigning the value the field already holds does nothing at all: no hooks and no
				// change report.
				if (_C_VIRTUAL_OBJECT_WORK != value)
				{
					this.OnC_VIRTUAL_OBJECT_WORKChanging(value);
                    // The changing report comes before the field write so the tracker can capture
                    // the old value. The changed report follows the write, and the partial hooks
                    // bracket both reports.
                    this.ReportPropertyChanging("C_VIRTUAL_OBJECT_WORK");
					_C_VIRTUAL_OBJECT_WORK = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("C_VIRTUAL_OBJECT_WORK");
					this.OnC_VIRTUAL_OBJECT_WORKChanged();
				}
			}
		}
		private global::System.Int32 _C_VIRTUAL_OBJECT_WORK;
		partial void OnC_VIRTUAL_OBJECT_WORKChanging(global::System.Int32 value);
		partial void OnC_VIRTUAL_OBJECT_WORKChanged();
    
		/// <summary>
		/// Non-key column. Unlike the key, its setter has no equality check, so assigning the
		/// current value still runs the hooks and reports a change.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Int32 C_WORK
        {
			get
			{
                return _C_WORK;
			}
			set
			{
                this.OnC_WORKChanging(value);
                this.ReportPropertyChanging("C_WORK");
                _C_WORK = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C_WORK");
                this.OnC_WORKChanged();
			}
		}
		private global::System.Int32 _C_WORK;
		partial void OnC_WORKChanging(global::System.Int32 value);
		partial void OnC_WORKChanged();
    
		/// <summary>
		/// Same unguarded pattern as C_WORK: every assignment is reported, even an unchanged value.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Int32 C_VIRTUAL_OBJECT
        {
			get
			{
                return _C_VIRTUAL_OBJECT;
			}
			set
			{
                this.OnC_VIRTUAL_OBJECTChanging(value);
                this.ReportPropertyChanging("C_VIRTUAL_OBJECT");
                _C_VIRTUAL_OBJECT = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C_VIRTUAL_OBJECT");
                this.OnC_VIRTUAL_OBJECTChanged();
			}
		}
		private global::System.Int32 _C_VIRTUAL_OBJECT;
		partial void OnC_VIRTUAL_OBJECTChanging(global::System.Int32 value);
		partial void OnC_VIRTUAL_OBJECTChanged();

        #endregion

        #region Navigation Properties
        
		/// <summary>
		/// One-to-many end of FK_D_VIRTUAL_OBJECT_MONTH_D_VIRTUAL_OBJECT_WORK. It is excluded from
		/// XML and SOAP serialization but kept as a data contract member.
		/// </summary>
		[XmlIgnore]
        [SoapIgnore]
        [DataMember()]
		[EdmRelationshipNavigationProperty("ArmModel", "FK_D_VIRTUAL_OBJECT_MONTH_D_VIRTUAL_OBJECT_WORK", "D_VIRTUAL_OBJECT_MONTH")]
		public EntityCollection<D_VIRTUAL_OBJECT_MONTH> D_VIRTUAL_OBJECT_MONTH
		{
			get
			{
				// Returns the collection that the relationship manager holds for this role, so
				// repeated reads yield that manager-owned collection.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_VIRTUAL_OBJECT_MONTH>("ArmModel.FK_D_VIRTUAL_OBJECT_MONTH_D_VIRTUAL_OBJECT_WORK", "D_VIRTUAL_OBJECT_MONTH");
			}
			set
			{
                // A null assignment is ignored, so the collection can be replaced but not cleared
                // by setting null.
                if ((value != null))
                {
				    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_VIRTUAL_OBJECT_MONTH>("ArmModel.FK_D_VIRTUAL_OBJECT_MONTH_D_VIRTUAL_OBJECT_WORK", "D_VIRTUAL_OBJECT_MONTH", value);
                }
			}
		}
		
		/// <summary>
		/// Reads the related S_WORK through its EntityReference. Value is null when no S_WORK is
		/// attached or loaded.
		/// </summary>
		[XmlIgnore]
        [SoapIgnore]
        [DataMember()]
		[EdmRelationshipNavigationProperty("ArmModel", "FK_D_VIRTUAL_OBJECT_WORK_S_WORK", "S_WORK")]
		public S_WORK S_WORK
		{
			get
			{
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK>("ArmModel.FK_D_VIRTUAL_OBJECT_WORK_S_WORK", "S_WORK").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK>("ArmModel.FK_D_VIRTUAL_OBJECT_WORK_S_WORK", "S_WORK").Value = value;
			}
		}
		
        /// <summary>
        /// Exposes the underlying EntityReference for S_WORK itself. It is hidden from designers by
        /// Browsable(false).
        /// </summary>
        [DataMember()]
        [Browsable(false)]
		public EntityReference<S_WORK> S_WORKReference
		{
			get
			{
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK>("ArmModel.FK_D_VIRTUAL_OBJECT_WORK_S_WORK", "S_WORK");
			}
			set
			{
                if ((value != null))
                {
				    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_WORK>("ArmModel.FK_D_VIRTUAL_OBJECT_WORK_S_WORK", "S_WORK", value);
                }
			}
		}
		
		/// <summary>
		/// Same reference pattern as S_WORK, for the FK_D_VIRTUAL_OBJECT_WORK_D_VIRTUAL_OBJECT
		/// relationship.
		/// </summary>
		[XmlIgnore]
        [SoapIgnore]
        [DataMember()]
		[EdmRelationshipNavigationProperty("ArmModel", "FK_D_VIRTUAL_OBJECT_WORK_D_VIRTUAL_OBJECT", "D_VIRTUAL_OBJECT")]
		public D_VIRTUAL_OBJECT D_VIRTUAL_OBJECT
		{
			get
			{
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_VIRTUAL_OBJECT>("ArmModel.FK_D_VIRTUAL_OBJECT_WORK_D_VIRTUAL_OBJECT", "D_VIRTUAL_OBJECT").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_VIRTUAL_OBJECT>("ArmModel.FK_D_VIRTUAL_OBJECT_WORK_D_VIRTUAL_OBJECT", "D_VIRTUAL_OBJECT").Value = value;
			}
		}
		
        [DataMember()]
        [Browsable(false)]
		public EntityReference<D_VIRTUAL_OBJECT> D_VIRTUAL_OBJECTReference
		{
			get
			{
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_VIRTUAL_OBJECT>("ArmModel.FK_D_VIRTUAL_OBJECT_WORK_D_VIRTUAL_OBJECT", "D_VIRTUAL_OBJECT");
			}
			set
			{
                // Null is ignored here as well, leaving the existing reference in place.
                if ((value != null))
                {
				    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_VIRTUAL_OBJECT>("ArmModel.FK_D_VIRTUAL_OBJECT_WORK_D_VIRTUAL_OBJECT", "D_VIRTUAL_OBJECT", value);
                }
			}
		}

        #endregion
    }
}
