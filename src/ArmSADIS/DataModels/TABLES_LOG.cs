/*
 * Maps the ArmModel TABLES_LOG entity onto an Entity Framework EntityObject with a composite key:
 * C_LOG, C_APPLICATION, C_TYPE and DATE_CREATE together identify a row. CreateTABLES_LOG takes
 * exactly those four, so a newly created entry has its whole key set. C_USER, N_MESSAGE, N_URL,
 * C_TABLE and C_OBJECT stay null until assigned. The four key setters skip notifications when the
 * value is unchanged, while the five non-key setters always raise ReportPropertyChanging and
 * ReportPropertyChanged around the write.
 */
namespace ArmSADIS.DataModels
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="TABLES_LOG")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class TABLES_LOG : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TABLES_LOG object.
        /// </summary>
        /// <param name="c_LOG">Initial value of the C_LOG property.</param>
        /// <param name="c_APPLICATION">Initial value of the C_APPLICATION property.</param>
        /// <param name="c_TYPE">Initial value of the C_TYPE property.</param>
        /// <param name="dATE_CREATE">Initial value of the DATE_CREATE property.</param>
        public static TABLES_LOG CreateTABLES_LOG(global::System.Int32 c_LOG, global::System.Int32 c_APPLICATION, global::System.Int32 c_TYPE, global::System.DateTime dATE_CREATE)
        {
            // For example, CreateTABLES_LOG(0, 2, 5, someDate) leaves C_LOG alone because the
            // guard sees 0 already stored. It then reports C_APPLICATION moving from 0 to 2,
            // C_TYPE from 0 to 5, and DATE_CREATE from DateTime's default to someDate.
            TABLES_LOG tABLES_LOG = new TABLES_LOG();
            tABLES_LOG.C_LOG = c_LOG;
            tABLES_LOG.C_APPLICATION = c_APPLICATION;
            tABLES_LOG.C_TYPE = c_TYPE;
            tABLES_LOG.DATE_CREATE = dATE_CREATE;
            return tABLES_LOG;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_LOG
        {
            get
            {
                return _C_LOG;
            }
            set
            {
                // Each of the four key setters has this equality guard, so assigning a key member
                // its current value raises nothing and is not seen as a key change.
                if (_C_LOG != value)
                {
                    ReportPropertyChanging("C_LOG");
                    _C_LOG = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_LOG");
                }
            }
        }
        /// <summary>
        /// Backing fields. DATE_CREATE is a non-nullable DateTime because it belongs to the key,
        /// while the nullable ints C_USER, C_TABLE and C_OBJECT and both strings default to null.
        /// </summary>
        private global::System.Int32 _C_LOG;
        private global::System.Int32 _C_APPLICATION;
        private global::System.Nullable<global::System.Int32> _C_USER;
        private global::System.Int32 _C_TYPE;
        private global::System.String _N_MESSAGE;
        private global::System.String _N_URL;
        private global::System.DateTime _DATE_CREATE;
        private global::System.Nullable<global::System.Int32> _C_TABLE;
        private global::System.Nullable<global::System.Int32> _C_OBJECT;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_APPLICATION
        {
            get
            {
                return _C_APPLICATION;
            }
            set
            {
                // C_APPLICATION is part of the key, so two entries with the same C_LOG but
                // different C_APPLICATION values are distinct rows to the model.
                if (_C_APPLICATION != value)
                {
                    ReportPropertyChanging("C_APPLICATION");
                    _C_APPLICATION = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_APPLICATION");
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> C_USER
        {
            get
            {
                return _C_USER;
            }
            set
            {
                // C_USER is optional and outside the key, so null is allowed and it has no
                // equality guard.
                ReportPropertyChanging("C_USER");
                _C_USER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_USER");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_TYPE
        {
            get
            {
                return _C_TYPE;
            }
            set
            {
                // C_TYPE is another key member and is guarded the same way as C_LOG.
                if (_C_TYPE != value)
                {
                    ReportPropertyChanging("C_TYPE");
                    _C_TYPE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_TYPE");
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String N_MESSAGE
        {
            get
            {
                return _N_MESSAGE;
            }
            set
            {
                ReportPropertyChanging("N_MESSAGE");
                // The message text is optional; the true flag marks it as nullable for the
                // validation call.
                _N_MESSAGE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("N_MESSAGE");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String N_URL
        {
            get
            {
                return _N_URL;
            }
            set
            {
                ReportPropertyChanging("N_URL");
                // N_URL gets the same nullable string handling as N_MESSAGE and is not parsed or
                // checked as a URL here.
                _N_URL = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("N_URL");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime DATE_CREATE
        {
            get
            {
                return _DATE_CREATE;
            }
            set
            {
                // DATE_CREATE is a key member, so the guard compares DateTime values with !=.
                // Because that comparison ignores DateTimeKind, two times that differ only in Kind
                // compare equal and raise nothing.
                if (_DATE_CREATE != value)
                {
                    ReportPropertyChanging("DATE_CREATE");
                    _DATE_CREATE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DATE_CREATE");
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> C_TABLE
        {
            get
            {
                return _C_TABLE;
            }
            set
            {
                // C_TABLE and C_OBJECT are optional integers outside the key, and this class does
                // not link them to any other entity.
                ReportPropertyChanging("C_TABLE");
                _C_TABLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_TABLE");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> C_OBJECT
        {
            get
            {
                return _C_OBJECT;
            }
            set
            {
                ReportPropertyChanging("C_OBJECT");
                _C_OBJECT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_OBJECT");
            }
        }

        #endregion
    }
}
