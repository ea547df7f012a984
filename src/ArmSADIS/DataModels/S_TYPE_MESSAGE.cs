/*
 * Maps the ArmModel entity S_TYPE_MESSAGE onto an EntityObject with an integer key C_TYPE_MESSAGE,
 * a required string N_TYPE_MESSAGE and a D_JOURNAL_MESSAGE collection. The scalar setters report
 * changes around each store so the base class tracks edits. The navigation property defers
 * entirely to the RelationshipManager. The factory yields a detached entity with both required
 * scalars set.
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
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_TYPE_MESSAGE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class S_TYPE_MESSAGE : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new S_TYPE_MESSAGE object.
        /// </summary>
        /// <param name="c_TYPE_MESSAGE">Initial value of the C_TYPE_MESSAGE property.</param>
        /// <param name="n_TYPE_MESSAGE">Initial value of the N_TYPE_MESSAGE property.</param>
        public static S_TYPE_MESSAGE CreateS_TYPE_MESSAGE(global::System.Int32 c_TYPE_MESSAGE, global::System.String n_TYPE_MESSAGE)
        {
            // Both arguments pass through the setters, so a null n_TYPE_MESSAGE fails here rather
            // than later when the entity is saved.
            S_TYPE_MESSAGE s_TYPE_MESSAGE = new S_TYPE_MESSAGE();
            s_TYPE_MESSAGE.C_TYPE_MESSAGE = c_TYPE_MESSAGE;
            s_TYPE_MESSAGE.N_TYPE_MESSAGE = n_TYPE_MESSAGE;
            return s_TYPE_MESSAGE;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_TYPE_MESSAGE
        {
            get
            {
                return _C_TYPE_MESSAGE;
            }
            set
            {
                // The equality check makes repeated assignment of the same key, for example 2 then
                // 2, raise no events. Assigning 5 would raise both.
                if (_C_TYPE_MESSAGE != value)
                {
                    ReportPropertyChanging("C_TYPE_MESSAGE");
                    // SetValidValue returns the Int32 unchanged. The call sits between the two
                    // reports so observers see the old value on Changing and the new value on
                    // Changed.
                    _C_TYPE_MESSAGE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_TYPE_MESSAGE");
                }
            }
        }
        private global::System.Int32 _C_TYPE_MESSAGE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String N_TYPE_MESSAGE
        {
            get
            {
                return _N_TYPE_MESSAGE;
            }
            set
            {
                // This setter always reports, even when the new name equals the stored one.
                ReportPropertyChanging("N_TYPE_MESSAGE");
                // Passing false makes SetValidValue throw on null, which keeps the non-nullable
                // column filled.
                _N_TYPE_MESSAGE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_TYPE_MESSAGE");
            }
        }
        private global::System.String _N_TYPE_MESSAGE;

        #endregion
        #region Association Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_JOURNAL_MESSAGE_S_TYPE_MESSAGE", "D_JOURNAL_MESSAGE")]
        public EntityCollection<D_JOURNAL_MESSAGE> D_JOURNAL_MESSAGE
        {
            get
            {
                // Looks up the D_JOURNAL_MESSAGE collection by relationship
                // "ArmModel.FK_D_JOURNAL_MESSAGE_S_TYPE_MESSAGE" and role name. No backing field
                // exists, so every read goes through the RelationshipManager.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_JOURNAL_MESSAGE>("ArmModel.FK_D_JOURNAL_MESSAGE_S_TYPE_MESSAGE", "D_JOURNAL_MESSAGE");
            }
            set
            {
                // Only a non-null collection is installed. Null leaves whatever collection the
                // manager already holds.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_JOURNAL_MESSAGE>("ArmModel.FK_D_JOURNAL_MESSAGE_S_TYPE_MESSAGE", "D_JOURNAL_MESSAGE", value);
                }
            }
        }

        #endregion
    
    }
    
}
