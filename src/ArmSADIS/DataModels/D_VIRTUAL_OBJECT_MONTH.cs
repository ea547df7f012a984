/*
 * Defines D_VIRTUAL_OBJECT_MONTH, an Entity Framework entity keyed by C_VIRTUAL_OBJECT_MONTH that
 * carries a double VIRTUAL_COST and references one D_MONTH and one D_VIRTUAL_OBJECT_WORK. Each
 * scalar write passes through a partial Changing hook, ReportPropertyChanging, SetValidValue,
 * ReportPropertyChanged and a partial Changed hook, in that order. The references are resolved by
 * relationship name through the RelationshipManager, and this type has no direct link to
 * D_VIRTUAL_OBJECT, only the one through its work row.
 */
namespace ArmSADIS.DataModels
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_VIRTUAL_OBJECT_MONTH")]
    [DataContractAttribute(IsReference=true)]
    public partial class D_VIRTUAL_OBJECT_MONTH : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new D_VIRTUAL_OBJECT_MONTH object.
        /// </summary>
        /// <param name="c_VIRTUAL_OBJECT_MONTH">Initial value of the C_VIRTUAL_OBJECT_MONTH property.</param>
        /// <param name="c_MONTH">Initial value of the C_MONTH property.</param>
        /// <param name="c_VIRTUAL_OBJECT_WORK">Initial value of the C_VIRTUAL_OBJECT_WORK property.</param>
        /// <param name="vIRTUAL_COST">Initial value of the VIRTUAL_COST property.</param>
        public static D_VIRTUAL_OBJECT_MONTH CreateD_VIRTUAL_OBJECT_MONTH(int c_VIRTUAL_OBJECT_MONTH, int c_MONTH, int c_VIRTUAL_OBJECT_WORK, double vIRTUAL_COST)
        {
            // Sets the four non-nullable columns through their setters, and both references stay
            // null; since every argument is a value type, none makes the setters throw. For
            // example, CreateD_VIRTUAL_OBJECT_MONTH(0, 3, 7, 12.5) leaves the key at its default 0
            // without any notification, then reports C_MONTH, C_VIRTUAL_OBJECT_WORK and
            // VIRTUAL_COST as changes.
            D_VIRTUAL_OBJECT_MONTH d_VIRTUAL_OBJECT_MONTH = new D_VIRTUAL_OBJECT_MONTH();
            d_VIRTUAL_OBJECT_MONTH.C_VIRTUAL_OBJECT_MONTH = c_VIRTUAL_OBJECT_MONTH;
            d_VIRTUAL_OBJECT_MONTH.C_MONTH = c_MONTH;
            d_VIRTUAL_OBJECT_MONTH.C_VIRTUAL_OBJECT_WORK = c_VIRTUAL_OBJECT_WORK;
            d_VIRTUAL_OBJECT_MONTH.VIRTUAL_COST = vIRTUAL_COST;
            return d_VIRTUAL_OBJECT_MONTH;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Entity key; the context identifies monthly rows by this value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_VIRTUAL_OBJECT_MONTH
        {
            get
            {
                return _C_VIRTUAL_OBJECT_MONTH;
            }
            set
            {
                // Only the key setter compares first, so assigning the key it already holds is a
                // no-op and never reaches the change tracker.
                if (_C_VIRTUAL_OBJECT_MONTH != value)
                {
                    OnC_VIRTUAL_OBJECT_MONTHChanging(value);
                    ReportPropertyChanging("C_VIRTUAL_OBJECT_MONTH");
                    _C_VIRTUAL_OBJECT_MONTH = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_VIRTUAL_OBJECT_MONTH");
                    OnC_VIRTUAL_OBJECT_MONTHChanged();
                }
            }
        }
        private int _C_VIRTUAL_OBJECT_MONTH;
        partial void OnC_VIRTUAL_OBJECT_MONTHChanging(int value);
        partial void OnC_VIRTUAL_OBJECT_MONTHChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_MONTH
        {
            get
            {
                return _C_MONTH;
            }
            set
            {
                // Plain int column stored as given; it is separate from the D_MONTH navigation
                // property, and this setter does not change that reference.
                OnC_MONTHChanging(value);
                ReportPropertyChanging("C_MONTH");
                _C_MONTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_MONTH");
                OnC_MONTHChanged();
            }
        }
        private int _C_MONTH;
        partial void OnC_MONTHChanging(int value);
        partial void OnC_MONTHChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_VIRTUAL_OBJECT_WORK
        {
            get
            {
                return _C_VIRTUAL_OBJECT_WORK;
            }
            set
            {
                // Like C_MONTH, this int is written on its own and does not update the
                // D_VIRTUAL_OBJECT_WORK reference.
                OnC_VIRTUAL_OBJECT_WORKChanging(value);
                ReportPropertyChanging("C_VIRTUAL_OBJECT_WORK");
                _C_VIRTUAL_OBJECT_WORK = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_VIRTUAL_OBJECT_WORK");
                OnC_VIRTUAL_OBJECT_WORKChanged();
            }
        }
        private int _C_VIRTUAL_OBJECT_WORK;
        partial void OnC_VIRTUAL_OBJECT_WORKChanging(int value);
        partial void OnC_VIRTUAL_OBJECT_WORKChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public double VIRTUAL_COST
        {
            get
            {
                return _VIRTUAL_COST;
            }
            set
            {
                // VIRTUAL_COST is stored as given, with no rounding or sign check, and each
                // assignment is reported even when the value is unchanged.
                OnVIRTUAL_COSTChanging(value);
                ReportPropertyChanging("VIRTUAL_COST");
                _VIRTUAL_COST = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VIRTUAL_COST");
                OnVIRTUAL_COSTChanged();
            }
        }
        private double _VIRTUAL_COST;
        partial void OnVIRTUAL_COSTChanging(double value);
        partial void OnVIRTUAL_COSTChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Reference to the month through FK_D_VIRTUAL_OBJECT_MONTH_D_MONTH; Value is null when no
        /// month is linked or it has not been loaded.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_VIRTUAL_OBJECT_MONTH_D_MONTH", "D_MONTH")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public D_MONTH D_MONTH
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_D_VIRTUAL_OBJECT_MONTH_D_MONTH", "D_MONTH").Value;
            }
            // Assigning null through Value removes the month link; the scalar C_MONTH keeps
            // whatever it held.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_D_VIRTUAL_OBJECT_MONTH_D_MONTH", "D_MONTH").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for D_MONTH in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_MONTH> D_MONTHReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTH>("ArmModel.FK_D_VIRTUAL_OBJECT_MONTH_D_MONTH", "D_MONTH");
            }
            set
            {
                // Null is ignored and the current EntityReference is kept; only a non-null one is
                // passed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_MONTH>("ArmModel.FK_D_VIRTUAL_OBJECT_MONTH_D_MONTH", "D_MONTH", value);
                }
            }
        }
    
        /// <summary>
        /// Reference to the owning work row through
        /// FK_D_VIRTUAL_OBJECT_MONTH_D_VIRTUAL_OBJECT_WORK; this is the only navigation path from a
        /// monthly row toward a D_VIRTUAL_OBJECT.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_VIRTUAL_OBJECT_MONTH_D_VIRTUAL_OBJECT_WORK", "D_VIRTUAL_OBJECT_WORK")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public D_VIRTUAL_OBJECT_WORK D_VIRTUAL_OBJECT_WORK
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_VIRTUAL_OBJECT_WORK>("ArmModel.FK_D_VIRTUAL_OBJECT_MONTH_D_VIRTUAL_OBJECT_WORK", "D_VIRTUAL_OBJECT_WORK").Value;
            }
            // Replacing Value relinks this row to another work row and clears the old link; null
            // removes it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_VIRTUAL_OBJECT_WORK>("ArmModel.FK_D_VIRTUAL_OBJECT_MONTH_D_VIRTUAL_OBJECT_WORK", "D_VIRTUAL_OBJECT_WORK").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for D_VIRTUAL_OBJECT_WORK in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_VIRTUAL_OBJECT_WORK> D_VIRTUAL_OBJECT_WORKReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_VIRTUAL_OBJECT_WORK>("ArmModel.FK_D_VIRTUAL_OBJECT_MONTH_D_VIRTUAL_OBJECT_WORK", "D_VIRTUAL_OBJECT_WORK");
            }
            set
            {
                // As with D_MONTHReference, null leaves the existing reference in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_VIRTUAL_OBJECT_WORK>("ArmModel.FK_D_VIRTUAL_OBJECT_MONTH_D_VIRTUAL_OBJECT_WORK", "D_VIRTUAL_OBJECT_WORK", value);
                }
            }
        }

        #endregion

    }
}
