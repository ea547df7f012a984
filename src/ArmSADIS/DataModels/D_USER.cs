/*
 * Defines D_USER, an Entity Framework entity bound to the SmetaDBModel type D_USER. Its key is
 * C_USER; LOGIN and DISPLAY_NAME are required strings, several other strings are nullable, and it
 * has the ints ENABLED and C_ROLE and the Guid PWD. Every scalar setter wraps its write in
 * ReportPropertyChanging and ReportPropertyChanged so the change tracker records the edit. Through
 * its RelationshipManager, the entity reaches one D_ROLE via FK_D_USER_D_ROLE and two collections,
 * D_USER_OPTIONS and D_USER_JOIN_SMETA. CreateD_USER sets all the non-nullable scalars.
 */
namespace ArmSADIS.DataModels
{
    #region Entities
    
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Data.EntityClient;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SmetaDBModel", Name="D_USER")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class D_USER : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new D_USER object.
        /// </summary>
        /// <param name="c_USER">Initial value of the C_USER property.</param>
        /// <param name="lOGIN">Initial value of the LOGIN property.</param>
        /// <param name="dISPLAY_NAME">Initial value of the DISPLAY_NAME property.</param>
        /// <param name="eNABLED">Initial value of the ENABLED property.</param>
        /// <param name="c_ROLE">Initial value of the C_ROLE property.</param>
        /// <param name="pWD">Initial value of the PWD property.</param>
        public static D_USER CreateD_USER(global::System.Int32 c_USER, global::System.String lOGIN, global::System.String dISPLAY_NAME, global::System.Int32 eNABLED, global::System.Int32 c_ROLE, global::System.Guid pWD)
        {
            // The factory sets the six non-nullable columns and leaves DEPARTMENT, POST, NAME1,
            // NAME2, NAME3 and PHONE null. A null lOGIN or dISPLAY_NAME throws from its setter
            // before the factory returns.
            D_USER d_USER = new D_USER();
            d_USER.C_USER = c_USER;
            d_USER.LOGIN = lOGIN;
            d_USER.DISPLAY_NAME = dISPLAY_NAME;
            d_USER.ENABLED = eNABLED;
            d_USER.C_ROLE = c_ROLE;
            d_USER.PWD = pWD;
            return d_USER;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_USER
        {
            get
            {
                return _C_USER;
            }
            set
            {
                // As in the other entities, only a C_USER value that differs from the current one
                // raises notifications. Writing the same key again does nothing.
                if (_C_USER != value)
                {
                    ReportPropertyChanging("C_USER");
                    _C_USER = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_USER");
                }
            }
        }
        private int _C_USER;
        /// <summary>
        /// These backing fields are written only through their setters. The nullable string fields
        /// start as null, and _PWD starts as Guid.Empty until it is assigned.
        /// </summary>
        private global::System.String _LOGIN;
        private global::System.String _DISPLAY_NAME;
        private global::System.String _DEPARTMENT;
        private global::System.String _POST;
        private global::System.String _NAME1;
        private global::System.String _NAME2;
        private global::System.String _NAME3;
        private global::System.String _PHONE;
        private global::System.Int32 _ENABLED;
        private global::System.Int32 _C_ROLE;
        /// <summary>
        /// PWD is held as a Guid value, not as a string, so it can never be null.
        /// </summary>
        private global::System.Guid _PWD;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String LOGIN
        {
            get
            {
                return _LOGIN;
            }
            set
            {
                ReportPropertyChanging("LOGIN");
                // Because false is passed to SetValidValue, a null LOGIN throws a
                // ConstraintException. An empty string is still accepted, since only null is
                // checked here.
                _LOGIN = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("LOGIN");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DISPLAY_NAME
        {
            get
            {
                return _DISPLAY_NAME;
            }
            set
            {
                ReportPropertyChanging("DISPLAY_NAME");
                _DISPLAY_NAME = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("DISPLAY_NAME");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DEPARTMENT
        {
            get
            {
                return _DEPARTMENT;
            }
            set
            {
                ReportPropertyChanging("DEPARTMENT");
                // DEPARTMENT and the other optional strings that follow pass true to
                // SetValidValue, so null is stored without error.
                _DEPARTMENT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DEPARTMENT");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String POST
        {
            get
            {
                return _POST;
            }
            set
            {
                ReportPropertyChanging("POST");
                _POST = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("POST");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String NAME1
        {
            get
            {
                return _NAME1;
            }
            set
            {
                ReportPropertyChanging("NAME1");
                _NAME1 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME1");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String NAME2
        {
            get
            {
                return _NAME2;
            }
            set
            {
                ReportPropertyChanging("NAME2");
                _NAME2 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME2");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String NAME3
        {
            get
            {
                return _NAME3;
            }
            set
            {
                ReportPropertyChanging("NAME3");
                _NAME3 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME3");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PHONE
        {
            get
            {
                return _PHONE;
            }
            set
            {
                ReportPropertyChanging("PHONE");
                _PHONE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PHONE");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ENABLED
        {
            get
            {
                return _ENABLED;
            }
            set
            {
                ReportPropertyChanging("ENABLED");
                // ENABLED is stored as an int with no range check, so any Int32 value is kept.
                _ENABLED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ENABLED");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_ROLE
        {
            get
            {
                return _C_ROLE;
            }
            set
            {
                ReportPropertyChanging("C_ROLE");
                // C_ROLE is written here as a plain column. This setter does not change the D_ROLE
                // navigation property or its EntityReference.
                _C_ROLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_ROLE");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid PWD
        {
            get
            {
                return _PWD;
            }
            set
            {
                ReportPropertyChanging("PWD");
                // For a Guid, SetValidValue returns the value unchanged. Guid.Empty is accepted
                // like any other value.
                _PWD = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PWD");
            }
        }

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SmetaDBModel", "FK_D_USER_D_ROLE", "D_ROLE")]
        public D_ROLE D_ROLE
        {
            get
            {
                // The getter returns the Value of the reference under FK_D_USER_D_ROLE, which is
                // the related D_ROLE or null when none is attached. This property is marked
                // XmlIgnore and SoapIgnore, so XML and SOAP serialization leave the role object
                // out.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_ROLE>("SmetaDBModel.FK_D_USER_D_ROLE", "D_ROLE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_ROLE>("SmetaDBModel.FK_D_USER_D_ROLE", "D_ROLE").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_ROLE> D_ROLEReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_ROLE>("SmetaDBModel.FK_D_USER_D_ROLE", "D_ROLE");
            }
            set
            {
                // A null assignment is ignored, so the existing reference stays in place. A
                // non-null EntityReference<D_ROLE> is attached through InitializeRelatedReference,
                // which is how a deserialized reference gets bound back to this user.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_ROLE>("SmetaDBModel.FK_D_USER_D_ROLE", "D_ROLE", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SmetaDBModel", "FK_D_USER_OPTIONS_D_USER", "D_USER_OPTIONS")]
        public EntityCollection<D_USER_OPTIONS> D_USER_OPTIONS
        {
            get
            {
                // The getter returns the EntityCollection that the RelationshipManager keeps for
                // FK_D_USER_OPTIONS_D_USER. Adding to or removing from this collection changes the
                // relationship in the context, rather than changing a copy.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_USER_OPTIONS>("SmetaDBModel.FK_D_USER_OPTIONS_D_USER", "D_USER_OPTIONS");
            }
            set
            {
                // Assigning null is ignored, so the existing collection stays in place. A non-null
                // collection is handed to InitializeRelatedCollection, which binds it to this user
                // under FK_D_USER_OPTIONS_D_USER.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_USER_OPTIONS>("SmetaDBModel.FK_D_USER_OPTIONS_D_USER", "D_USER_OPTIONS", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SmetaDBModel", "FK_USER_JOIN_SMETA_D_USER", "D_USER_JOIN_SMETA")]
        public EntityCollection<D_USER_JOIN_SMETA> D_USER_JOIN_SMETA
        {
            get
            {
                // This getter works like D_USER_OPTIONS but uses the relationship
                // FK_USER_JOIN_SMETA_D_USER. It returns the D_USER_JOIN_SMETA rows related to this
                // user.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<D_USER_JOIN_SMETA>("SmetaDBModel.FK_USER_JOIN_SMETA_D_USER", "D_USER_JOIN_SMETA");
            }
            set
            {
                // As with the other collection setter, null is ignored, and a non-null collection
                // is bound to FK_USER_JOIN_SMETA_D_USER through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<D_USER_JOIN_SMETA>("SmetaDBModel.FK_USER_JOIN_SMETA_D_USER", "D_USER_JOIN_SMETA", value);
                }
            }
        }

        #endregion

    }
    
    #endregion
    
}
