/*
 * Defines the Entity Framework entity for table D_ACT_SANCTION in the ArmModel namespace, keyed by
 * C_ACT_SANCTION. It belongs to one act through the association FK_D_ACT_SANCTION_D_ACT, the same
 * association D_ACT exposes as its D_ACT_SANCTION collection. Scalar setters wrap each write in
 * ReportPropertyChanging and ReportPropertyChanged for change tracking. Navigation state is kept
 * by the RelationshipManager, not in fields. CreateD_ACT_SANCTION fills the required columns,
 * including two non-nullable strings.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Web;
using System.Data.Metadata.Edm;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace ArmSADIS.DataModels
{
    /// <summary>
    /// IsReference=true lets the act-to-sanction cycle serialize without endless recursion.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_ACT_SANCTION")]
    public class D_ACT_SANCTION : EntityObject
    {
        /// <summary>
        /// Sets the required scalars through their setters. A null n_ACT_SANCTION or
        /// uSER_DISPLAY_NAME throws from the setter. DATE_UPDATE and DATE_CREATE stay null.
        /// </summary>
        public static D_ACT_SANCTION CreateD_ACT_SANCTION(global::System.Int32 c_ACT_SANCTION, global::System.Int32 c_ACT, global::System.String n_ACT_SANCTION, global::System.Int32 c_USER, global::System.String uSER_DISPLAY_NAME)
        {
            D_ACT_SANCTION d_ACT_SANCTION = new D_ACT_SANCTION();
            d_ACT_SANCTION.C_ACT_SANCTION = c_ACT_SANCTION;
            d_ACT_SANCTION.C_ACT = c_ACT;
            d_ACT_SANCTION.N_ACT_SANCTION = n_ACT_SANCTION;
            d_ACT_SANCTION.C_USER = c_USER;
            d_ACT_SANCTION.USER_DISPLAY_NAME = uSER_DISPLAY_NAME;
            return d_ACT_SANCTION;
        }
        #region Properties
    
        /// <summary>
        /// Entity key, 0 until assigned.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 C_ACT_SANCTION
        {
            get
            {
                return _C_ACT_SANCTION;
            }
            set
            {
                // Only a changed value is reported, so reassigning the current key does not
                // register as a key modification.
                if (_C_ACT_SANCTION != value)
                {
                    ReportPropertyChanging("C_ACT_SANCTION");
                    _C_ACT_SANCTION = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_ACT_SANCTION");
                }
            }
        }
        private global::System.Int32 _C_ACT_SANCTION;
    
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 C_ACT
        {
            get
            {
                return _C_ACT;
            }
            // No equality guard, so setting the current value still raises both notifications.
            set
            {
                ReportPropertyChanging("C_ACT");
                _C_ACT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_ACT");
            }
        }
        private global::System.Int32 _C_ACT;
    
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String N_ACT_SANCTION
        {
            get
            {
                return _N_ACT_SANCTION;
            }
            set
            {
                // Changing precedes the write so the old value can be captured. SetValidValue with
                // false then rejects null before the field changes.
                ReportPropertyChanging("N_ACT_SANCTION");
                _N_ACT_SANCTION = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_ACT_SANCTION");
            }
        }
        private global::System.String _N_ACT_SANCTION;
    
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 C_USER
        {
            get
            {
                return _C_USER;
            }
            set
            {
                ReportPropertyChanging("C_USER");
                _C_USER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_USER");
            }
        }
        private global::System.Int32 _C_USER;
    
        /// <summary>
        /// Nullable and not set by the factory.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> DATE_UPDATE
        {
            get
            {
                return _DATE_UPDATE;
            }
            set
            {
                ReportPropertyChanging("DATE_UPDATE");
                _DATE_UPDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_UPDATE");
            }
        }
        private Nullable<global::System.DateTime> _DATE_UPDATE;
    
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> DATE_CREATE
        {
            get
            {
                return _DATE_CREATE;
            }
            set
            {
                ReportPropertyChanging("DATE_CREATE");
                _DATE_CREATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_CREATE");
            }
        }
        private Nullable<global::System.DateTime> _DATE_CREATE;
    
        /// <summary>
        /// Required text column held directly on the sanction row. Null is rejected by
        /// SetValidValue.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String USER_DISPLAY_NAME
        {
            get
            {
                return _USER_DISPLAY_NAME;
            }
            set
            {
                ReportPropertyChanging("USER_DISPLAY_NAME");
                _USER_DISPLAY_NAME = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("USER_DISPLAY_NAME");
            }
        }
        private global::System.String _USER_DISPLAY_NAME;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Single-valued end of FK_D_ACT_SANCTION_D_ACT. Setting it links this sanction to that act
        /// through the shared association, so the sanction also appears in that act's
        /// D_ACT_SANCTION collection.
        /// </summary>
        [DataMember()]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_ACT_SANCTION_D_ACT", "D_ACT")]
        public D_ACT D_ACT
        {
            get
            {
                // Null when no act is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_ACT>("ArmModel.FK_D_ACT_SANCTION_D_ACT", "D_ACT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_ACT>("ArmModel.FK_D_ACT_SANCTION_D_ACT", "D_ACT").Value = value;
            }
        }
        /// <summary>
        /// The underlying EntityReference, useful for Load or for setting the key without fetching
        /// the act. It is hidden from designers.
        /// </summary>
        [DataMember()]
        [BrowsableAttribute(false)]
        public EntityReference<D_ACT> D_ACTReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_ACT>("ArmModel.FK_D_ACT_SANCTION_D_ACT", "D_ACT");
            }
            set
            {
                // Null is ignored. A non-null reference, as produced during deserialization, is
                // attached to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_ACT>("ArmModel.FK_D_ACT_SANCTION_D_ACT", "D_ACT", value);
                }
            }
        }

        #endregion
    }
}
