/*
 * Defines the Entity Framework entity for table D_ACT_DOCUMENT in the ArmModel namespace, keyed by
 * C_ACT_DOCUMENT. It links to an act only through the plain integer C_ACT, since this class
 * declares no navigation property. Setters raise ReportPropertyChanging and ReportPropertyChanged
 * around each write so an ObjectContext can track changes. CreateD_ACT_DOCUMENT fills the required
 * columns.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Web;
using System.Data.Metadata.Edm;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace ArmSADIS.DataModels
{
    /// <summary>
    /// DataContract with IsReference=true preserves object identity when this entity is serialized.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_ACT_DOCUMENT")]
    public class D_ACT_DOCUMENT : EntityObject
    {
        /// <summary>
        /// Sets the non-nullable columns through their setters. NAME and ACT_SUM are nullable and
        /// stay null.
        /// </summary>
        public static D_ACT_DOCUMENT CreateD_ACT_DOCUMENT(global::System.Int32 c_ACT_DOCUMENT, global::System.Int32 c_ACT, global::System.DateTime dATE_CREATE, global::System.DateTime dATE_UPDATE, global::System.Int32 c_USER)
        {
            D_ACT_DOCUMENT d_ACT_DOCUMENT = new D_ACT_DOCUMENT();
            d_ACT_DOCUMENT.C_ACT_DOCUMENT = c_ACT_DOCUMENT;
            d_ACT_DOCUMENT.C_ACT = c_ACT;
            d_ACT_DOCUMENT.DATE_CREATE = dATE_CREATE;
            d_ACT_DOCUMENT.DATE_UPDATE = dATE_UPDATE;
            d_ACT_DOCUMENT.C_USER = c_USER;
            return d_ACT_DOCUMENT;
        }
        #region Properties
    
        /// <summary>
        /// Entity key, guarded so that assigning the same value raises no change notification.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 C_ACT_DOCUMENT
        {
            get
            {
                return _C_ACT_DOCUMENT;
            }
            set
            {
                // Raising Changing and Changed only for a real change keeps a same-value
                // reassignment from being treated as a key change by the tracking context.
                if (_C_ACT_DOCUMENT != value)
                {
                    ReportPropertyChanging("C_ACT_DOCUMENT");
                    _C_ACT_DOCUMENT = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_ACT_DOCUMENT");
                }
            }
        }
        private global::System.Int32 _C_ACT_DOCUMENT;
    
        /// <summary>
        /// Stored as a bare id. There is no navigation property here, so loading the matching D_ACT
        /// has to go through a query.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 C_ACT
        {
            get
            {
                return _C_ACT;
            }
            set
            {
                ReportPropertyChanging("C_ACT");
                _C_ACT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_ACT");
            }
        }
        private global::System.Int32 _C_ACT;
    
        /// <summary>
        /// Optional column. Null is accepted.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                ReportPropertyChanging("NAME");
                // True marks the column nullable, so SetValidValue passes null through instead of
                // throwing.
                _NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NAME");
            }
        }
        private global::System.String _NAME;
    
        /// <summary>
        /// Unlike D_ACT and D_ACT_SANCTION, the create and update dates here are non-nullable
        /// DateTime. A new instance built without the factory holds DateTime.MinValue until set.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime DATE_CREATE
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
        private global::System.DateTime _DATE_CREATE;
    
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime DATE_UPDATE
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
        private global::System.DateTime _DATE_UPDATE;
    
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
        /// Optional double. Null means no sum has been recorded.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Double> ACT_SUM
        {
            get
            {
                return _ACT_SUM;
            }
            set
            {
                ReportPropertyChanging("ACT_SUM");
                _ACT_SUM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ACT_SUM");
            }
        }
        private Nullable<global::System.Double> _ACT_SUM;

        #endregion
    }
}
