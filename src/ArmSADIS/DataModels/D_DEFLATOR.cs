/*
 * Maps one row of the ArmModel entity D_DEFLATOR onto an Entity Framework EntityObject: the int
 * key C_DEFLATOR, the int columns YEAR and C_CONTRACT, the double DEFLATOR, and a link to one
 * D_CONTRACT. Each scalar setter runs a Changing hook, warns the change tracker, stores the value,
 * reports the change and then runs a Changed hook, so an attached context can record the edit. The
 * D_CONTRACT link has no field of its own. It lives in the relationship manager under the
 * association FK_D_DEFLATOR_D_CONTRACT, which both D_CONTRACT and D_CONTRACTReference reach.
 */
namespace ArmSADIS.DataModels
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_DEFLATOR")]
    public partial class D_DEFLATOR : EntityObject
    {
        /// <summary>
        /// Builds a detached entity with every non-nullable scalar set through the normal setters,
        /// so the hooks and notifications run here as well.
        /// </summary>
        public static D_DEFLATOR CreateD_DEFLATOR(int c_DEFLATOR, int yEAR, int c_CONTRACT, double dEFLATOR)
        {
            return new D_DEFLATOR {C_DEFLATOR = c_DEFLATOR, YEAR = yEAR, C_CONTRACT = c_CONTRACT, DEFLATOR = dEFLATOR};
        }

        private int _C_DEFLATOR;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int C_DEFLATOR
        {
            get
            {
                return _C_DEFLATOR;
            }
            set
            {
                // Only the key setter skips equal values. CreateD_DEFLATOR(0, …) leaves the field
                // at its default 0 and calls no hook at all. On an entity a context already
                // tracks, the change tracker refuses a key change.
                if (_C_DEFLATOR != value)
                {
                    OnC_DEFLATORChanging(value);
                    ReportPropertyChanging("C_DEFLATOR");
                    _C_DEFLATOR = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_DEFLATOR");
                    OnC_DEFLATORChanged();
                }
            }
        }
        private int _YEAR;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int YEAR
        {
            get
            {
                return _YEAR;
            }
            set
            {
                // No equality check here, so assigning the current value still runs both hooks and
                // reports a change.
                OnYEARChanging(value);
                ReportPropertyChanging("YEAR");
                _YEAR = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("YEAR");
                OnYEARChanged();
            }
        }
        private int _C_CONTRACT;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_CONTRACT
        {
            get
            {
                return _C_CONTRACT;
            }
            set
            {
                OnC_CONTRACTChanging(value);
                ReportPropertyChanging("C_CONTRACT");
                _C_CONTRACT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_CONTRACT");
                OnC_CONTRACTChanged();
            }
        }
        private double _DEFLATOR;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public double DEFLATOR
        {
            get
            {
                return _DEFLATOR;
            }
            set
            {
                OnDEFLATORChanging(value);
                ReportPropertyChanging("DEFLATOR");
                _DEFLATOR = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DEFLATOR");
                OnDEFLATORChanged();
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_DEFLATOR_D_CONTRACT", "D_CONTRACT")]
        public D_CONTRACT D_CONTRACT
        {
            get
            {
                // Returns null when no contract is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_CONTRACT>("ArmModel.FK_D_DEFLATOR_D_CONTRACT", "D_CONTRACT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_CONTRACT>("ArmModel.FK_D_DEFLATOR_D_CONTRACT", "D_CONTRACT").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_CONTRACT> D_CONTRACTReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_CONTRACT>("ArmModel.FK_D_DEFLATOR_D_CONTRACT", "D_CONTRACT");
            }
            set
            {
                // A null assignment is ignored and the existing reference stays.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_CONTRACT>("ArmModel.FK_D_DEFLATOR_D_CONTRACT", "D_CONTRACT", value);
                }
            }
        }

        #region Primitive Properties
    
        /// <summary>
        /// Without an implementation elsewhere in the partial class these hooks do nothing.
        /// </summary>
        partial void OnC_DEFLATORChanging(int value);
        partial void OnC_DEFLATORChanged();
        partial void OnYEARChanging(int value);
        partial void OnYEARChanged();
        partial void OnC_CONTRACTChanging(int value);
        partial void OnC_CONTRACTChanged();
        partial void OnDEFLATORChanging(double value);
        partial void OnDEFLATORChanged();

        #endregion

    }
}
