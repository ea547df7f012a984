/*
 * Defines Entity Framework classes for the ArmModel conceptual model. These are the
 * VIEW_OBJECT_ELEMENT_GROUP entity, keyed by C_ELEMENT and C_OBJECT together, and the complex
 * types ComplexType1 and ROLE. Every property setter runs the same sequence: a partial Changing
 * hook, ReportPropertyChanging, validation through StructuralObject.SetValidValue,
 * ReportPropertyChanged and a partial Changed hook. This way an ObjectContext tracking the object
 * learns of each change. The Create methods set the non-nullable members, and every other member
 * starts as null.
 */
using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace ArmSADIS.DataModels
{
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="VIEW_OBJECT_ELEMENT_GROUP")]
    public partial class VIEW_OBJECT_ELEMENT_GROUP : EntityObject
    {
        /// <summary>
        /// Sets only the two key columns. SUM_COUNT, SUM_LENGTH, N_UNIT, C_ROAD, C_CONTRACT and
        /// N_ELEMENT stay null until assigned.
        /// </summary>
        public static VIEW_OBJECT_ELEMENT_GROUP CreateVIEW_OBJECT_ELEMENT_GROUP(global::System.Int32 c_ELEMENT, global::System.Int32 c_OBJECT)
        {
            VIEW_OBJECT_ELEMENT_GROUP vIEW_OBJECT_ELEMENT_GROUP = new VIEW_OBJECT_ELEMENT_GROUP();
            vIEW_OBJECT_ELEMENT_GROUP.C_ELEMENT = c_ELEMENT;
            vIEW_OBJECT_ELEMENT_GROUP.C_OBJECT = c_OBJECT;
            return vIEW_OBJECT_ELEMENT_GROUP;
        }
        /// <summary>
        /// One half of the composite entity key, together with C_OBJECT. IsNullable=false matches
        /// its non-nullable int type.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 C_ELEMENT
        {
            get
            {
                return _C_ELEMENT;
            }
            set
            {
                // Key setters run the notification sequence only when the value differs. Assigning
                // the current key again reports nothing to the tracking context.
                if (_C_ELEMENT != value)
                {
                    OnC_ELEMENTChanging(value);
                    ReportPropertyChanging("C_ELEMENT");
                    _C_ELEMENT = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_ELEMENT");
                    OnC_ELEMENTChanged();
                }
            }
        }
        private global::System.Int32 _C_ELEMENT;
        /// <summary>
        /// Another part of this partial class may give these hooks bodies that inspect or react to
        /// the new value. Without a body, the calls do nothing.
        /// </summary>
        partial void OnC_ELEMENTChanging(global::System.Int32 value);
        partial void OnC_ELEMENTChanged();
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 C_OBJECT
        {
            get
            {
                return _C_OBJECT;
            }
            set
            {
                // The same equality guard as C_ELEMENT, applied to the second key column.
                if (_C_OBJECT != value)
                {
                    OnC_OBJECTChanging(value);
                    // The name passed here must match the mapped property name exactly for change
                    // tracking to find the property.
                    ReportPropertyChanging("C_OBJECT");
                    _C_OBJECT = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_OBJECT");
                    OnC_OBJECTChanged();
                }
            }
        }
        private global::System.Int32 _C_OBJECT;
        partial void OnC_OBJECTChanging(global::System.Int32 value);
        partial void OnC_OBJECTChanged();
        /// <summary>
        /// A nullable measure. Unlike the key setters, this one reports a change even when the same
        /// value is assigned again.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Double> SUM_COUNT
        {
            get
            {
                return _SUM_COUNT;
            }
            set
            {
                OnSUM_COUNTChanging(value);
                ReportPropertyChanging("SUM_COUNT");
                // For a nullable double, SetValidValue keeps null as null.
                _SUM_COUNT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SUM_COUNT");
                OnSUM_COUNTChanged();
            }
        }
        private Nullable<global::System.Double> _SUM_COUNT;
        partial void OnSUM_COUNTChanging(Nullable<global::System.Double> value);
        /// <summary>
        /// The Changed hook runs last, after the new value is stored and reported, so a body here
        /// sees the final state.
        /// </summary>
        partial void OnSUM_COUNTChanged();
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Double> SUM_LENGTH
        {
            get
            {
                return _SUM_LENGTH;
            }
            set
            {
                OnSUM_LENGTHChanging(value);
                ReportPropertyChanging("SUM_LENGTH");
                _SUM_LENGTH = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SUM_LENGTH");
                OnSUM_LENGTHChanged();
            }
        }
        private Nullable<global::System.Double> _SUM_LENGTH;
        partial void OnSUM_LENGTHChanging(Nullable<global::System.Double> value);
        partial void OnSUM_LENGTHChanged();
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String N_UNIT
        {
            get
            {
                return _N_UNIT;
            }
            set
            {
                OnN_UNITChanging(value);
                ReportPropertyChanging("N_UNIT");
                // The second argument, true, lets N_UNIT be set to null without a constraint
                // error, matching IsNullable=true.
                _N_UNIT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("N_UNIT");
                OnN_UNITChanged();
            }
        }
        private global::System.String _N_UNIT;
        partial void OnN_UNITChanging(global::System.String value);
        partial void OnN_UNITChanged();
        /// <summary>
        /// A nullable reference number. The attributes are listed in a different order than on the
        /// other properties, which has no effect on mapping.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C_ROAD
        {
            get
            {
                return _C_ROAD;
            }
            set
            {
                OnC_ROADChanging(value);
                ReportPropertyChanging("C_ROAD");
                _C_ROAD = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("C_ROAD");
                OnC_ROADChanged();
            }
        }
        private Nullable<global::System.Int32> _C_ROAD;
        partial void OnC_ROADChanging(Nullable<global::System.Int32> value);
        partial void OnC_ROADChanged();
        /// <summary>
        /// Nullable like C_ROAD, so an instance can exist without this value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> C_CONTRACT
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
        private Nullable<global::System.Int32> _C_CONTRACT;
        partial void OnC_CONTRACTChanging(Nullable<global::System.Int32> value);
        partial void OnC_CONTRACTChanged();
        
        /// <summary>
        /// A nullable text column, validated with the same null-allowing flag as N_UNIT.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String N_ELEMENT
        {
            get
            {
                return _N_ELEMENT;
            }
            set
            {
                OnN_ELEMENTChanging(value);
                ReportPropertyChanging("N_ELEMENT");
                _N_ELEMENT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("N_ELEMENT");
                OnN_ELEMENTChanged();
            }
        }
        private global::System.String _N_ELEMENT;
        partial void OnN_ELEMENTChanging(global::System.String value);
        partial void OnN_ELEMENTChanged();
    
    }
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmComplexTypeAttribute(NamespaceName="ArmModel", Name="ComplexType1")]
    public partial class ComplexType1 : ComplexObject
    {
        /// <summary>
        /// The single nullable cost value. As a ComplexObject it has no key of its own and is
        /// stored as part of the object that holds it.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Double> CUSTOM_BASE_COST
        {
            get
            {
                return _CUSTOM_BASE_COST;
            }
            set
            {
                OnCUSTOM_BASE_COSTChanging(value);
                ReportPropertyChanging("CUSTOM_BASE_COST");
                _CUSTOM_BASE_COST = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CUSTOM_BASE_COST");
                OnCUSTOM_BASE_COSTChanged();
            }
        }
        /// <summary>
        /// Backing field, which stays null until a value is assigned through the setter.
        /// </summary>
        private Nullable<global::System.Double> _CUSTOM_BASE_COST;
        partial void OnCUSTOM_BASE_COSTChanging(Nullable<global::System.Double> value);
        partial void OnCUSTOM_BASE_COSTChanged();
    }
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmComplexTypeAttribute(NamespaceName="ArmModel", Name="ROLE")]
    public partial class ROLE : ComplexObject
    {
        /// <summary>
        /// Passing null throws, because the N_ROLE setter validates with null not allowed.
        /// </summary>
        public static ROLE CreateROLE(global::System.String n_ROLE)
        {
            ROLE rOLE = new ROLE();
            rOLE.N_ROLE = n_ROLE;
            return rOLE;
        }
        /// <summary>
        /// The only required member of ROLE. IsNullable=false here and the false flag passed to
        /// SetValidValue below reject null with a constraint error.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String N_ROLE
        {
            get
            {
                return _N_ROLE;
            }
            set
            {
                OnN_ROLEChanging(value);
                ReportPropertyChanging("N_ROLE");
                _N_ROLE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_ROLE");
                OnN_ROLEChanged();
            }
        }
        private global::System.String _N_ROLE;
        partial void OnN_ROLEChanging(global::System.String value);
        partial void OnN_ROLEChanged();
        /// <summary>
        /// An optional one-byte value. Null is allowed and kept as null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Byte> BLOCK
        {
            get
            {
                return _BLOCK;
            }
            // There is no equality guard, so every assignment reports a change, even when the
            // value is unchanged.
            set
            {
                OnBLOCKChanging(value);
                ReportPropertyChanging("BLOCK");
                _BLOCK = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BLOCK");
                OnBLOCKChanged();
            }
        }
        private Nullable<global::System.Byte> _BLOCK;
        partial void OnBLOCKChanging(Nullable<global::System.Byte> value);
        partial void OnBLOCKChanged();
    }
}
