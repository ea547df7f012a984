/*
 * Defines an Entity Framework entity for the TallazaModel type D_KILOMETR, keyed by C_KILOMETR,
 * holding scalar columns and one link to a D_ROAD. Every scalar setter wraps its store in
 * ReportPropertyChanging and ReportPropertyChanged, so the change tracker of an owning
 * ObjectContext records the edit. The road link has no backing field and is read and written
 * through the relationship manager. CreateD_KILOMETR fills only the non-nullable columns. The data
 * contract serializer includes the road link and keeps object identity, while XML and SOAP
 * serialization skip the D_ROAD property.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ArmSADIS.TallazaModels {
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="TallazaModel", Name="D_KILOMETR")]
    public class D_KILOMETR : EntityObject {
        
        #region Factory Method
        
        /// <summary>
        /// Create a new D_KILOMETR object.
        /// </summary>
        /// <param name="c_KILOMETR">Initial value of the C_KILOMETR property.</param>
        /// <param name="c_ROAD">Initial value of the C_ROAD property.</param>
        /// <param name="bEGKM">Initial value of the BEGKM property.</param>
        /// <param name="nUMBER">Initial value of the NUMBER property.</param>
        /// <param name="dATE_PASP">Initial value of the DATE_PASP property.</param>
        /// <param name="yEAR_PASP">Initial value of the YEAR_PASP property.</param>
        public static D_KILOMETR CreateD_KILOMETR(int c_KILOMETR, int c_ROAD, double bEGKM, int nUMBER, global::System.DateTime dATE_PASP, int yEAR_PASP) {
            // The object initializer runs each property setter, so a new object raises change
            // notifications for every supplied column. NUMBER_END, DISTANCE, C_PERFORMER,
            // DATE_UPDATE and DATE_CREATE keep their default of null until set separately.
            return new D_KILOMETR() {
     C_KILOMETR = c_KILOMETR, C_ROAD = c_ROAD, BEGKM = bEGKM, NUMBER = nUMBER, DATE_PASP = dATE_PASP, YEAR_PASP = yEAR_PASP
            };
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_KILOMETR {
            get {
                return _C_KILOMETR;
            }
            // Unlike the other setters, this one compares before reporting. Assigning the current
            // key, for example 0 on a fresh object, raises no change events and leaves the field
            // as it is.
            set {
                if ((_C_KILOMETR != value)) {
                    this.ReportPropertyChanging("C_KILOMETR");
                    _C_KILOMETR = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("C_KILOMETR");
                }
            }
        }
        /// <summary>
        /// Backing store for the entity key. It is written only through the property setter, so a
        /// new value always passes through the change notifications.
        /// </summary>
        private int _C_KILOMETR;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int C_ROAD {
            get {
                return _C_ROAD;
            }
            // There is no equality check here. Assigning the value C_ROAD already holds still
            // reports a change to the tracker.
            set {
                this.ReportPropertyChanging("C_ROAD");
                _C_ROAD = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C_ROAD");
            }
        }
        private int _C_ROAD;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public double BEGKM {
            get {
                return _BEGKM;
            }
            set {
                this.ReportPropertyChanging("BEGKM");
                _BEGKM = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BEGKM");
            }
        }
        /// <summary>
        /// BEGKM is a non-nullable double, so a missing value can't be stored and 0.0 is the
        /// default until the factory or setter assigns one.
        /// </summary>
        private double _BEGKM;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int NUMBER {
            get {
                return _NUMBER;
            }
            set {
                this.ReportPropertyChanging("NUMBER");
                _NUMBER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NUMBER");
            }
        }
        private int _NUMBER;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> NUMBER_END {
            // A nullable column. Null is a legal value here and is passed through SetValidValue
            // unchanged, unlike the non-nullable columns above.
            get {
                return _NUMBER_END;
            }
            set {
                this.ReportPropertyChanging("NUMBER_END");
                _NUMBER_END = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NUMBER_END");
            }
        }
        private Nullable<int> _NUMBER_END;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> DISTANCE {
            get {
                return _DISTANCE;
            }
            set {
                this.ReportPropertyChanging("DISTANCE");
                _DISTANCE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DISTANCE");
            }
        }
        /// <summary>
        /// Nullable double. Null and 0.0 are distinct states, so readers must check HasValue rather
        /// than treating null as zero.
        /// </summary>
        private Nullable<double> _DISTANCE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime DATE_PASP {
            get {
                return _DATE_PASP;
            }
            set {
                this.ReportPropertyChanging("DATE_PASP");
                _DATE_PASP = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DATE_PASP");
            }
        }
        /// <summary>
        /// DATE_PASP is non-nullable, so before assignment it holds DateTime.MinValue rather than
        /// null.
        /// </summary>
        private global::System.DateTime _DATE_PASP;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int YEAR_PASP {
            get {
                return _YEAR_PASP;
            }
            set {
                this.ReportPropertyChanging("YEAR_PASP");
                _YEAR_PASP = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("YEAR_PASP");
            }
        }
        /// <summary>
        /// YEAR_PASP is stored independently of DATE_PASP. No setter keeps the two in step, so
        /// callers that change one must set the other themselves.
        /// </summary>
        private int _YEAR_PASP;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> C_PERFORMER {
            get {
                return _C_PERFORMER;
            }
            set {
                this.ReportPropertyChanging("C_PERFORMER");
                _C_PERFORMER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("C_PERFORMER");
            }
        }
        private Nullable<int> _C_PERFORMER;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DATE_UPDATE {
            get {
                return _DATE_UPDATE;
            }
            set {
                this.ReportPropertyChanging("DATE_UPDATE");
                _DATE_UPDATE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DATE_UPDATE");
            }
        }
        private Nullable<global::System.DateTime> _DATE_UPDATE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DATE_CREATE {
            get {
                return _DATE_CREATE;
            }
            set {
                this.ReportPropertyChanging("DATE_CREATE");
                _DATE_CREATE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DATE_CREATE");
            }
        }
        /// <summary>
        /// DATE_CREATE and DATE_UPDATE are plain nullable columns. Nothing in this class stamps
        /// them automatically on insert or update.
        /// </summary>
        private Nullable<global::System.DateTime> _DATE_CREATE;
        #endregion
        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TallazaModel", "FK_D_KILOME_REF_6906_D_ROAD", "D_ROAD")]
        public D_ROAD D_ROAD {
            get {
                // Returns whatever the EntityReference currently holds. This is null when no
                // related D_ROAD has been attached or loaded, so callers must handle null even
                // when C_ROAD is set.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_ROAD>("TallazaModel.FK_D_KILOME_REF_6906_D_ROAD", "D_ROAD").Value;
            }
            // Assigning Value changes the association in the relationship manager, which the
            // tracker records. The relationship name and role string must match those in the
            // getter and in D_ROADReference, or a different end would be addressed.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_ROAD>("TallazaModel.FK_D_KILOME_REF_6906_D_ROAD", "D_ROAD").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<D_ROAD> D_ROADReference {
            // Exposes the EntityReference itself, so callers can check IsLoaded or call Load
            // before reading D_ROAD. It is hidden from designers and property grids by
            // Browsable(false).
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<D_ROAD>("TallazaModel.FK_D_KILOME_REF_6906_D_ROAD", "D_ROAD");
            }
            // Assigning a reference initializes this end of the relationship from the supplied
            // EntityReference, the path data contract deserialization uses to restore the link.
            set {
                // A null assignment is silently ignored and leaves the existing reference in
                // place, so this setter can't be used to clear the road link.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<D_ROAD>("TallazaModel.FK_D_KILOME_REF_6906_D_ROAD", "D_ROAD", value);
                }
            }
        }
        #endregion
    }
}
