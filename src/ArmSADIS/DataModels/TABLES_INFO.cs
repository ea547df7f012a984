/*
 * Maps the ArmModel TABLES_INFO entity onto an Entity Framework EntityObject. It holds an integer
 * key C_TABLES_INFO, a required integer KIND, an optional Guid UNIQUE_VALUE, two optional strings
 * INFO and NOTES, and optional create and update timestamps. CreateTABLES_INFO sets only the two
 * required integers and leaves each nullable column null until a caller assigns it. Each setter
 * wraps its field write in ReportPropertyChanging and ReportPropertyChanged so the change tracker
 * records the edit; only the key setter skips the pair when the value is unchanged.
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
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="TABLES_INFO")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class TABLES_INFO : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TABLES_INFO object.
        /// </summary>
        /// <param name="c_TABLES_INFO">Initial value of the C_TABLES_INFO property.</param>
        /// <param name="kIND">Initial value of the KIND property.</param>
        public static TABLES_INFO CreateTABLES_INFO(global::System.Int32 c_TABLES_INFO, global::System.Int32 kIND)
        {
            // With c_TABLES_INFO = 0 and kIND = 3, the key setter finds 0 already stored and
            // raises nothing, while KIND reports its move from 0 to 3. A KIND of 0 would be
            // reported too, since non-key setters have no equality guard.
            TABLES_INFO tABLES_INFO = new TABLES_INFO();
            tABLES_INFO.C_TABLES_INFO = c_TABLES_INFO;
            tABLES_INFO.KIND = kIND;
            return tABLES_INFO;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 C_TABLES_INFO
        {
            get
            {
                return _C_TABLES_INFO;
            }
            set
            {
                // The guard makes reassigning the current key value a no-op, so it is never seen
                // as a key change.
                if (_C_TABLES_INFO != value)
                {
                    ReportPropertyChanging("C_TABLES_INFO");
                    _C_TABLES_INFO = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_TABLES_INFO");
                }
            }
        }
        /// <summary>
        /// Backing fields for the seven scalar properties. C_TABLES_INFO and KIND are plain ints
        /// that default to 0; the others are nullable or reference types that default to null.
        /// </summary>
        private global::System.Int32 _C_TABLES_INFO;
        private global::System.Nullable<global::System.Guid> _UNIQUE_VALUE;
        private global::System.Int32 _KIND;
        private global::System.String _INFO;
        private global::System.String _NOTES;
        private global::System.Nullable<global::System.DateTime> _DATE_UPDATE;
        private global::System.Nullable<global::System.DateTime> _DATE_CREATE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> UNIQUE_VALUE
        {
            get
            {
                return _UNIQUE_VALUE;
            }
            set
            {
                // UNIQUE_VALUE is not generated here; a new object holds null until a caller
                // assigns a Guid.
                ReportPropertyChanging("UNIQUE_VALUE");
                _UNIQUE_VALUE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UNIQUE_VALUE");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 KIND
        {
            get
            {
                return _KIND;
            }
            set
            {
                // KIND is required but has no range check in this class; any Int32 is accepted.
                ReportPropertyChanging("KIND");
                _KIND = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KIND");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String INFO
        {
            get
            {
                return _INFO;
            }
            set
            {
                ReportPropertyChanging("INFO");
                // The true argument marks INFO as nullable for the validation call, matching
                // IsNullable=true on the attribute.
                _INFO = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("INFO");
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
                // NOTES is handled the same way as INFO. The two strings are independent, and this
                // class checks the length of neither.
                _NOTES = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NOTES");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DATE_UPDATE
        {
            get
            {
                return _DATE_UPDATE;
            }
            set
            {
                // The timestamps are plain nullable values: this class never stamps DATE_UPDATE or
                // DATE_CREATE, so each holds whatever the caller last assigned.
                ReportPropertyChanging("DATE_UPDATE");
                _DATE_UPDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_UPDATE");
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DATE_CREATE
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

        #endregion
    }
}
