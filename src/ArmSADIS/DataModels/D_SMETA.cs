/*
 * Defines D_SMETA, an Entity Framework entity bound to the SmetaDBModel type D_SMETA, with C_SMETA
 * as its key, a set of nullable string columns, one nullable date, and non-nullable ints that
 * include ENABLED, WORKED and the begin and end pairs C_MONTH_BEG/C_YEAR_BEG and
 * C_MONTH_END/C_YEAR_END. Every scalar setter wraps its write in ReportPropertyChanging and
 * ReportPropertyChanged, so the object context's change tracker and any PropertyChanged listeners
 * see the edit. Four navigation properties reach D_MONTHS and D_YEARS through the entity's
 * RelationshipManager, using two relationships per target type: one named for the begin side and
 * one for the end side. CreateD_SMETA sets every non-nullable scalar in one call.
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
    [EdmEntityTypeAttribute(NamespaceName="SmetaDBModel", Name="D_SMETA")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class D_SMETA : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new D_SMETA object.
        /// </summary>
        /// <param name="c_SMETA">Initial value of the C_SMETA property.</param>
        /// <param name="eNABLED">Initial value of the ENABLED property.</param>
        /// <param name="wORKED">Initial value of the WORKED property.</param>
        /// <param name="c_MONTH_BEG">Initial value of the C_MONTH_BEG property.</param>
        /// <param name="c_YEAR_BEG">Initial value of the C_YEAR_BEG property.</param>
        /// <param name="c_MONTH_END">Initial value of the C_MONTH_END property.</param>
        /// <param name="c_YEAR_END">Initial value of the C_YEAR_END property.</param>
        public static D_SMETA CreateD_SMETA(global::System.Int32 c_SMETA, global::System.Int32 eNABLED, global::System.Int32 wORKED, global::System.Int32 c_MONTH_BEG, global::System.Int32 c_YEAR_BEG, global::System.Int32 c_MONTH_END, global::System.Int32 c_YEAR_END)
        {
            // The factory assigns only the seven non-nullable columns, and it does so through the
            // public setters, so each assignment raises the usual change notifications. The
            // nullable strings and DATE_ENABLED stay null, and no navigation reference is set. As
            // a result, a caller gets an entity whose required columns are filled but whose
            // D_MONTHS and D_YEARS links are still empty.
            D_SMETA d_SMETA = new D_SMETA();
            d_SMETA.C_SMETA = c_SMETA;
            d_SMETA.ENABLED = eNABLED;
            d_SMETA.WORKED = wORKED;
            // The begin pair is set before the end pair, but nothing here checks that the end pair
            // is the same as or later than the begin pair. For example, passing (5, 2020) for the
            // begin and (3, 2019) for the end is accepted unchanged.
            d_SMETA.C_MONTH_BEG = c_MONTH_BEG;
            d_SMETA.C_YEAR_BEG = c_YEAR_BEG;
            d_SMETA.C_MONTH_END = c_MONTH_END;
            d_SMETA.C_YEAR_END = c_YEAR_END;
            return d_SMETA;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_SMETA
        {
            get
            {
                return _C_SMETA;
            }
            set
            {
                // The equality guard makes assigning the current key a no-op, so no change
                // notification is raised for an unchanged key. Only a real change reaches
                // ReportPropertyChanging, which is where the Entity Framework sees that key data
                // is being edited.
                if (_C_SMETA != value)
                {
                    // ReportPropertyChanging must run before the field is overwritten, because the
                    // tracker reads the old value at that point. ReportPropertyChanged runs after
                    // the write so that the property is recorded as modified with its new value.
                    ReportPropertyChanging("C_SMETA");
                    // For an int, SetValidValue returns the value unchanged. It is called here so
                    // that every setter follows the same validation path.
                    _C_SMETA = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_SMETA");
                }
            }
        }
        /// <summary>
        /// These backing fields hold the column values. They are written only through the property
        /// setters, so direct writes to them would bypass change tracking. The key field comes
        /// first, and the remaining fields follow in the order of the properties below.
        /// </summary>
        private int _C_SMETA;
        private global::System.String _N_SMETA;
        private global::System.String _N_CONNSTR;
        private global::System.String _VALUE_CONNSTR;
        private global::System.String _NOTES;
        private global::System.Int32 _ENABLED;
        /// <summary>
        /// This field is nullable, matching IsNullable=true on DATE_ENABLED. It stays null until a
        /// value is assigned.
        /// </summary>
        private Nullable<global::System.DateTime> _DATE_ENABLED;
        private global::System.String _USERNAME_ENABLED;
        private global::System.String _FILENAME;
        private global::System.Int32 _WORKED;
        private global::System.Int32 _C_MONTH_BEG;
        private global::System.Int32 _C_YEAR_BEG;
        private global::System.Int32 _C_MONTH_END;
        private global::System.Int32 _C_YEAR_END;
        private global::System.String _SERVERNAME;
        private global::System.String _DBNAME;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String N_SMETA
        {
            get
            {
                return _N_SMETA;
            }
            set
            {
                // Unlike the key setter, the non-key setters have no equality check. Assigning the
                // same string again still raises both notifications around the write.
                ReportPropertyChanging("N_SMETA");
                // The second argument, true, allows null, so clearing this column by assigning
                // null is accepted without an exception.
                _N_SMETA = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("N_SMETA");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String N_CONNSTR
        {
            get
            {
                return _N_CONNSTR;
            }
            set
            {
                ReportPropertyChanging("N_CONNSTR");
                _N_CONNSTR = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("N_CONNSTR");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String VALUE_CONNSTR
        {
            get
            {
                return _VALUE_CONNSTR;
            }
            set
            {
                ReportPropertyChanging("VALUE_CONNSTR");
                _VALUE_CONNSTR = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VALUE_CONNSTR");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String NOTES
        {
            get
            {
                return _NOTES;
            }
            set
            {
                ReportPropertyChanging("NOTES");
                _NOTES = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NOTES");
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
                // ENABLED is a non-nullable int, so a new entity starts at 0 until the factory or
                // a caller assigns a value.
                _ENABLED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ENABLED");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DATE_ENABLED
        {
            get
            {
                return _DATE_ENABLED;
            }
            set
            {
                ReportPropertyChanging("DATE_ENABLED");
                // The Nullable<DateTime> overload of SetValidValue accepts null, which leaves the
                // column empty in the same way the nullable string setters do.
                _DATE_ENABLED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_ENABLED");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String USERNAME_ENABLED
        {
            get
            {
                return _USERNAME_ENABLED;
            }
            set
            {
                ReportPropertyChanging("USERNAME_ENABLED");
                _USERNAME_ENABLED = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("USERNAME_ENABLED");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FILENAME
        {
            get
            {
                return _FILENAME;
            }
            set
            {
                ReportPropertyChanging("FILENAME");
                _FILENAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FILENAME");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 WORKED
        {
            get
            {
                return _WORKED;
            }
            set
            {
                ReportPropertyChanging("WORKED");
                _WORKED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WORKED");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_MONTH_BEG
        {
            get
            {
                return _C_MONTH_BEG;
            }
            set
            {
                ReportPropertyChanging("C_MONTH_BEG");
                // This setter only writes the scalar column. It does not touch the D_MONTHS
                // navigation property or its EntityReference.
                _C_MONTH_BEG = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_MONTH_BEG");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_YEAR_BEG
        {
            get
            {
                return _C_YEAR_BEG;
            }
            set
            {
                ReportPropertyChanging("C_YEAR_BEG");
                _C_YEAR_BEG = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_YEAR_BEG");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_MONTH_END
        {
            get
            {
                return _C_MONTH_END;
            }
            set
            {
                ReportPropertyChanging("C_MONTH_END");
                _C_MONTH_END = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_MONTH_END");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_YEAR_END
        {
            get
            {
                return _C_YEAR_END;
            }
            set
            {
                ReportPropertyChanging("C_YEAR_END");
                _C_YEAR_END = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_YEAR_END");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SERVERNAME
        {
            get
            {
                return _SERVERNAME;
            }
            set
            {
                ReportPropertyChanging("SERVERNAME");
                _SERVERNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SERVERNAME");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DBNAME
        {
            get
            {
                return _DBNAME;
            }
            set
            {
                ReportPropertyChanging("DBNAME");
                _DBNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DBNAME");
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
        [EdmRelationshipNavigationPropertyAttribute("SmetaDBModel", "FK_D_SMETA_D_MONTH_BEG", "D_MONTHS")]
        public D_MONTHS D_MONTHS
        {
            // The getter asks the RelationshipManager for the reference under the relationship
            // FK_D_SMETA_D_MONTH_BEG, with target role D_MONTHS, and returns its Value. The result
            // is the related D_MONTHS entity, or null when no related entity is attached. This
            // property is marked XmlIgnore and SoapIgnore, so XML and SOAP serialization skip the
            // full related object.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTHS>("SmetaDBModel.FK_D_SMETA_D_MONTH_BEG", "D_MONTHS").Value;
            }
            // Assigning to Value replaces the related entity on the begin relationship within the
            // object context. Assigning null removes the link on that side.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTHS>("SmetaDBModel.FK_D_SMETA_D_MONTH_BEG", "D_MONTHS").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_MONTHS> D_MONTHSReference
        {
            get
            {
                // This property returns the EntityReference object itself rather than the related
                // entity, which gives callers access to Load, IsLoaded and EntityKey. It is not
                // marked XmlIgnore, so XML serialization carries this reference even though it
                // leaves out the D_MONTHS object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTHS>("SmetaDBModel.FK_D_SMETA_D_MONTH_BEG", "D_MONTHS");
            }
            set
            {
                // A null assignment is ignored, so the existing reference stays in place. A
                // non-null EntityReference is attached to this entity's RelationshipManager
                // through InitializeRelatedReference, which is the path used when a serializer
                // rebuilds the entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_MONTHS>("SmetaDBModel.FK_D_SMETA_D_MONTH_BEG", "D_MONTHS", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SmetaDBModel", "FK_D_SMETA_D_MONTH_END", "D_MONTHS")]
        public D_MONTHS D_MONTHS1
        {
            // D_MONTHS1 uses FK_D_SMETA_D_MONTH_END, so it is the end-side month. It has the same
            // target type as D_MONTHS, and only the relationship name distinguishes the two.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTHS>("SmetaDBModel.FK_D_SMETA_D_MONTH_END", "D_MONTHS").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTHS>("SmetaDBModel.FK_D_SMETA_D_MONTH_END", "D_MONTHS").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_MONTHS> D_MONTHS1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_MONTHS>("SmetaDBModel.FK_D_SMETA_D_MONTH_END", "D_MONTHS");
            }
            set
            {
                // This setter follows the same rule as the begin-side setter: null is ignored, and
                // a non-null reference is attached through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_MONTHS>("SmetaDBModel.FK_D_SMETA_D_MONTH_END", "D_MONTHS", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SmetaDBModel", "FK_D_SMETA_D_YEAR_BEG", "D_YEARS")]
        public D_YEARS D_YEARS
        {
            get
            {
                // D_YEARS uses FK_D_SMETA_D_YEAR_BEG, so it is the begin-side year, in the same
                // way that D_MONTHS is the begin-side month.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_YEARS>("SmetaDBModel.FK_D_SMETA_D_YEAR_BEG", "D_YEARS").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_YEARS>("SmetaDBModel.FK_D_SMETA_D_YEAR_BEG", "D_YEARS").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_YEARS> D_YEARSReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_YEARS>("SmetaDBModel.FK_D_SMETA_D_YEAR_BEG", "D_YEARS");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_YEARS>("SmetaDBModel.FK_D_SMETA_D_YEAR_BEG", "D_YEARS", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("SmetaDBModel", "FK_D_SMETA_D_YEAR_END", "D_YEARS")]
        public D_YEARS D_YEARS1
        {
            get
            {
                // D_YEARS1 uses FK_D_SMETA_D_YEAR_END, so the suffix 1 marks the end side here,
                // just as it does for D_MONTHS1.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_YEARS>("SmetaDBModel.FK_D_SMETA_D_YEAR_END", "D_YEARS").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_YEARS>("SmetaDBModel.FK_D_SMETA_D_YEAR_END", "D_YEARS").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_YEARS> D_YEARS1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_YEARS>("SmetaDBModel.FK_D_SMETA_D_YEAR_END", "D_YEARS");
            }
            set
            {
                // This is the last of the four reference setters, and it follows the same pattern.
                // Assigning null leaves the end-year reference untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_YEARS>("SmetaDBModel.FK_D_SMETA_D_YEAR_END", "D_YEARS", value);
                }
            }
        }

        #endregion

    }
    
    #endregion

    
}
