/*
 * Defines an Entity Framework entity for a bridge-material lookup row with an integer key, a
 * required name and an optional short name. Setters report each change to the change tracker
 * between partial hooks. The material's D_OBJECT rows are reached as a collection held by the
 * RelationshipManager over FK_D_OBJECT_S_BRIDGE_MATERIAL.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ArmSADIS.DataModels
{
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "ArmModel", Name = "S_BRIDGE_MATERIAL")]
    public partial class S_BRIDGE_MATERIAL : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new S_BRIDGE_MATERIAL object.
        /// </summary>
        /// <param name="c_BRIDGE_MATERIAL">Initial value of the C_BRIDGE_MATERIAL property.</param>
        /// <param name="n_BRIDGE_MATERIAL">Initial value of the N_BRIDGE_MATERIAL property.</param>
        public static S_BRIDGE_MATERIAL CreateS_BRIDGE_MATERIAL(global::System.Int32 c_BRIDGE_MATERIAL, global::System.String n_BRIDGE_MATERIAL)
        {
            // Sets the key and required name through their setters. SHORT_BRIDGE_MATERIAL stays
            // null. For example, (4, "X") yields key 4 with name "X", and a null name is rejected
            // by that property's validation.
            S_BRIDGE_MATERIAL s_BRIDGE_MATERIAL = new S_BRIDGE_MATERIAL();
            s_BRIDGE_MATERIAL.C_BRIDGE_MATERIAL = c_BRIDGE_MATERIAL;
            s_BRIDGE_MATERIAL.N_BRIDGE_MATERIAL = n_BRIDGE_MATERIAL;
            return s_BRIDGE_MATERIAL;
        }

        #endregion
        #region Primitive Properties
        
		/// <summary>
		/// Sole entity key. Assigning the value it already holds is skipped without any report.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
		public global::System.Int32 C_BRIDGE_MATERIAL
        {
			get
			{
                return _C_BRIDGE_MATERIAL;
			}
			set
			{
				if (_C_BRIDGE_MATERIAL != value)
				{
					this.OnC_BRIDGE_MATERIALChanging(value);
                    this.ReportPropertyChanging("C_BRIDGE_MATERIAL");
					_C_BRIDGE_MATERIAL = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("C_BRIDGE_MATERIAL");
					this.OnC_BRIDGE_MATERIALChanged();
				}
			}
		}
		private global::System.Int32 _C_BRIDGE_MATERIAL;
		partial void OnC_BRIDGE_MATERIALChanging(global::System.Int32 value);
		partial void OnC_BRIDGE_MATERIALChanged();
    
		/// <summary>
		/// Required column: SetValidValue is called with nullability false, so a null value is
		/// rejected before the field changes. Every assignment is reported, even an unchanged one.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.String N_BRIDGE_MATERIAL
        {
			get
			{
                return _N_BRIDGE_MATERIAL;
			}
			set
			{
                this.OnN_BRIDGE_MATERIALChanging(value);
                this.ReportPropertyChanging("N_BRIDGE_MATERIAL");
                _N_BRIDGE_MATERIAL = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("N_BRIDGE_MATERIAL");
                this.OnN_BRIDGE_MATERIALChanged();
			}
		}
		private global::System.String _N_BRIDGE_MATERIAL;
		partial void OnN_BRIDGE_MATERIALChanging(global::System.String value);
		partial void OnN_BRIDGE_MATERIALChanged();
    
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String SHORT_BRIDGE_MATERIAL
        {
			get
			{
                return _SHORT_BRIDGE_MATERIAL;
			}
			set
			{
                this.OnSHORT_BRIDGE_MATERIALChanging(value);
                this.ReportPropertyChanging("SHORT_BRIDGE_MATERIAL");
                // Nullable column, validated with nullability true, so null is stored as-is.
                _SHORT_BRIDGE_MATERIAL = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SHORT_BRIDGE_MATERIAL");
                this.OnSHORT_BRIDGE_MATERIALChanged();
			}
		}
		private global::System.String _SHORT_BRIDGE_MATERIAL;
		partial void OnSHORT_BRIDGE_MATERIALChanging(global::System.String value);
		partial void OnSHORT_BRIDGE_MATERIALChanged();

        #endregion

        #region Navigation Properties
        
		/// <summary>
		/// One-to-many end listing D_OBJECT rows that point at this material. It is excluded from
		/// XML and SOAP serialization but kept in the data contract.
		/// </summary>
		[XmlIgnore]
        [SoapIgnore]
        [DataMember()]
		[EdmRelationshipNavigationProperty("ArmModel", "FK_D_OBJECT_S_BRIDGE_MATERIAL", "D_OBJECT")]
		public EntityCollection<D_OBJECT> D_OBJECT
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_OBJECT>("ArmModel.FK_D_OBJECT_S_BRIDGE_MATERIAL", "D_OBJECT");
			}
			set
			{
                // Null assignments are ignored, so the collection is only replaced when a non-null
                // one is given.
                if ((value != null))
                {
				    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_OBJECT>("ArmModel.FK_D_OBJECT_S_BRIDGE_MATERIAL", "D_OBJECT", value);
                }
			}
		}

        #endregion
    }
}
