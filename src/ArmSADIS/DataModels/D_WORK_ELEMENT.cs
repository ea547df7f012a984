/*
 * Defines an Entity Framework entity keyed by the pair C_ELEMENT and C_WORK_GROUP, carrying a
 * further integer column C_WORK_ELEMENT. It references one S_WORK_GROUP and one S_ELEMENT, and
 * takes part in a self-referencing relationship, FK_D_WORK_ELEMENT_D_WORK_ELEMENT, through two
 * navigation properties. Scalars live in private fields whose setters report changes to the change
 * tracker between partial hooks. Navigation ends are held by the RelationshipManager. Each
 * reference is offered both as the related entity and as its EntityReference, and setting either
 * one acts on the same relationship end.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ArmSADIS.DataModels
{
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "ArmModel", Name = "D_WORK_ELEMENT")]
    public partial class D_WORK_ELEMENT : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new D_WORK_ELEMENT object.
        /// </summary>
        /// <param name="c_ELEMENT">Initial value of the C_ELEMENT property.</param>
        /// <param name="c_WORK_GROUP">Initial value of the C_WORK_GROUP property.</param>
        /// <param name="c_WORK_ELEMENT">Initial value of the C_WORK_ELEMENT property.</param>
        public static D_WORK_ELEMENT CreateD_WORK_ELEMENT(global::System.Int32 c_ELEMENT, global::System.Int32 c_WORK_GROUP, global::System.Int32 c_WORK_ELEMENT)
        {
            // Values are set through the setters, so hooks and change reports run. For example,
            // (3, 7, 12) gives key (C_ELEMENT 3, C_WORK_GROUP 7) and C_WORK_ELEMENT 12. If either
            // key part is passed as 0, its guard sees no change and skips the write.
            D_WORK_ELEMENT d_WORK_ELEMENT = new D_WORK_ELEMENT();
            d_WORK_ELEMENT.C_ELEMENT = c_ELEMENT;
            d_WORK_ELEMENT.C_WORK_GROUP = c_WORK_GROUP;
            d_WORK_ELEMENT.C_WORK_ELEMENT = c_WORK_ELEMENT;
            return d_WORK_ELEMENT;
        }

        #endregion
        #region Primitive Properties
        
		/// <summary>
		/// First half of the composite entity key, so two rows may share C_ELEMENT only if their
		/// C_WORK_GROUP differs.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
		public global::System.Int32 C_ELEMENT
        {
			get
			{
                return _C_ELEMENT;
			}
			set
			{
				// Re-assigning the current key value is a silent no-op, with no hooks and no
				// tracker report.
				if (_C_ELEMENT != value)
				{
					this.OnC_ELEMENTChanging(value);
                    this.ReportPropertyChanging("C_ELEMENT");
					_C_ELEMENT = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("C_ELEMENT");
					this.OnC_ELEMENTChanged();
				}
			}
		}
		private global::System.Int32 _C_ELEMENT;
		partial void OnC_ELEMENTChanging(global::System.Int32 value);
		partial void OnC_ELEMENTChanged();
    
		/// <summary>
		/// Second half of the composite key. It is guarded the same way as C_ELEMENT.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
		public global::System.Int32 C_WORK_GROUP
        {
			get
			{
                return _C_WORK_GROUP;
			}
			set
			{
				if (_C_WORK_GROUP != value)
				{
					this.OnC_WORK_GROUPChanging(value);
                    this.ReportPropertyChanging("C_WORK_GROUP");
					_C_WORK_GROUP = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("C_WORK_GROUP");
					this.OnC_WORK_GROUPChanged();
				}
			}
		}
		private global::System.Int32 _C_WORK_GROUP;
		partial void OnC_WORK_GROUPChanging(global::System.Int32 value);
		partial void OnC_WORK_GROUPChanged();
    
		/// <summary>
		/// Not part of the key, so its setter has no equality check and reports a change on every
		/// assignment.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Int32 C_WORK_ELEMENT
        {
			get
			{
                return _C_WORK_ELEMENT;
			}
			set
			{
                this.OnC_WORK_ELEMENTChanging(value);
                this.ReportPropertyChanging("C_WORK_ELEMENT");
                // The changing report precedes this write so the tracker sees the old value. The
                // changed report follows the write.
                _C_WORK_ELEMENT = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C_WORK_ELEMENT");
                this.OnC_WORK_ELEMENTChanged();
			}
		}
		private global::System.Int32 _C_WORK_ELEMENT;
		partial void OnC_WORK_ELEMENTChanging(global::System.Int32 value);
		partial void OnC_WORK_ELEMENTChanged();

        #endregion

        #region Navigation Properties
        
		/// <summary>
		/// Navigation to S_WORK_GROUP via FK_D_WORK_ELEMENT_S_WORK_GROUP. The getter returns null
		/// until the reference is attached or loaded.
		/// </summary>
		[XmlIgnore]
        [SoapIgnore]
        [DataMember()]
		[EdmRelationshipNavigationProperty("ArmModel", "FK_D_WORK_ELEMENT_S_WORK_GROUP", "S_WORK_GROUP")]
		public S_WORK_GROUP S_WORK_GROUP
		{
			get
			{
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK_GROUP>("ArmModel.FK_D_WORK_ELEMENT_S_WORK_GROUP", "S_WORK_GROUP").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK_GROUP>("ArmModel.FK_D_WORK_ELEMENT_S_WORK_GROUP", "S_WORK_GROUP").Value = value;
			}
		}
		
        /// <summary>
        /// Raw EntityReference for S_WORK_GROUP, hidden from designers. A null assignment is
        /// ignored.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
		public EntityReference<S_WORK_GROUP> S_WORK_GROUPReference
		{
			get
			{
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_WORK_GROUP>("ArmModel.FK_D_WORK_ELEMENT_S_WORK_GROUP", "S_WORK_GROUP");
			}
			set
			{
                if ((value != null))
                {
				    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_WORK_GROUP>("ArmModel.FK_D_WORK_ELEMENT_S_WORK_GROUP", "S_WORK_GROUP", value);
                }
			}
		}
		
		/// <summary>
		/// Navigation over FK_S_ELEMENT_D_WORK_ELEMENT, whose name lists S_ELEMENT first. It still
		/// resolves to a single S_ELEMENT through the same reference-Value pattern.
		/// </summary>
		[XmlIgnore]
        [SoapIgnore]
        [DataMember()]
		[EdmRelationshipNavigationProperty("ArmModel", "FK_S_ELEMENT_D_WORK_ELEMENT", "S_ELEMENT")]
		public S_ELEMENT S_ELEMENT
		{
			get
			{
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_ELEMENT>("ArmModel.FK_S_ELEMENT_D_WORK_ELEMENT", "S_ELEMENT").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_ELEMENT>("ArmModel.FK_S_ELEMENT_D_WORK_ELEMENT", "S_ELEMENT").Value = value;
			}
		}
		
        [DataMember()]
        [Browsable(false)]
		public EntityReference<S_ELEMENT> S_ELEMENTReference
		{
			get
			{
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<S_ELEMENT>("ArmModel.FK_S_ELEMENT_D_WORK_ELEMENT", "S_ELEMENT");
			}
			set
			{
                if ((value != null))
                {
				    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<S_ELEMENT>("ArmModel.FK_S_ELEMENT_D_WORK_ELEMENT", "S_ELEMENT", value);
                }
			}
		}
		
		/// <summary>
		/// One end of the self-referencing relationship, using role "D_WORK_ELEMENT1". It links
		/// this row to another D_WORK_ELEMENT.
		/// </summary>
		[XmlIgnore]
        [SoapIgnore]
        [DataMember()]
		[EdmRelationshipNavigationProperty("ArmModel", "FK_D_WORK_ELEMENT_D_WORK_ELEMENT", "D_WORK_ELEMENT1")]
		public D_WORK_ELEMENT D_WORK_ELEMENT1
		{
			get
			{
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_WORK_ELEMENT>("ArmModel.FK_D_WORK_ELEMENT_D_WORK_ELEMENT", "D_WORK_ELEMENT1").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_WORK_ELEMENT>("ArmModel.FK_D_WORK_ELEMENT_D_WORK_ELEMENT", "D_WORK_ELEMENT1").Value = value;
			}
		}
		
        [DataMember()]
        [Browsable(false)]
		public EntityReference<D_WORK_ELEMENT> D_WORK_ELEMENT1Reference
		{
			get
			{
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_WORK_ELEMENT>("ArmModel.FK_D_WORK_ELEMENT_D_WORK_ELEMENT", "D_WORK_ELEMENT1");
			}
			set
			{
                if ((value != null))
                {
				    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_WORK_ELEMENT>("ArmModel.FK_D_WORK_ELEMENT_D_WORK_ELEMENT", "D_WORK_ELEMENT1", value);
                }
			}
		}
		
		/// <summary>
		/// The other end of the same self-relationship. The property is named D_WORK_ELEMENT2 but
		/// maps to role "D_WORK_ELEMENT", so code using role names must use that string.
		/// </summary>
		[XmlIgnore]
        [SoapIgnore]
        [DataMember()]
		[EdmRelationshipNavigationProperty("ArmModel", "FK_D_WORK_ELEMENT_D_WORK_ELEMENT", "D_WORK_ELEMENT")]
		public D_WORK_ELEMENT D_WORK_ELEMENT2
		{
			get
			{
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_WORK_ELEMENT>("ArmModel.FK_D_WORK_ELEMENT_D_WORK_ELEMENT", "D_WORK_ELEMENT").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_WORK_ELEMENT>("ArmModel.FK_D_WORK_ELEMENT_D_WORK_ELEMENT", "D_WORK_ELEMENT").Value = value;
			}
		}
		
        [DataMember()]
        [Browsable(false)]
		public EntityReference<D_WORK_ELEMENT> D_WORK_ELEMENT2Reference
		{
			get
			{
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_WORK_ELEMENT>("ArmModel.FK_D_WORK_ELEMENT_D_WORK_ELEMENT", "D_WORK_ELEMENT");
			}
			set
			{
                // Null is ignored, so the self-reference cannot be cleared through this setter.
                if ((value != null))
                {
				    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_WORK_ELEMENT>("ArmModel.FK_D_WORK_ELEMENT_D_WORK_ELEMENT", "D_WORK_ELEMENT", value);
                }
			}
		}

        #endregion
    }
}
