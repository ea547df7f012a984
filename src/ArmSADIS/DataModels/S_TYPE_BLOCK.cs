/*
 * Defines a two-column Entity Framework lookup entity, with an int key and a required name, and no
 * navigation properties. Both setters notify the change tracker before and after storing.
 */
namespace ArmSADIS.DataModels
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="S_TYPE_BLOCK")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class S_TYPE_BLOCK : EntityObject
    {
        public static S_TYPE_BLOCK CreateS_TYPE_BLOCK(int c_TYPE_BLOCK, string n_TYPE_BLOCK)
        {
            return new S_TYPE_BLOCK
            {
                C_TYPE_BLOCK = c_TYPE_BLOCK,
                N_TYPE_BLOCK = n_TYPE_BLOCK
            };
        }
        private int _C_TYPE_BLOCK;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        public int C_TYPE_BLOCK
        {
            get
            {
                return _C_TYPE_BLOCK;
            }
            set
            {
                // Skips notifications when the key is unchanged, for example when the factory
                // passes 0 over the default 0.
                if (_C_TYPE_BLOCK != value)
                {
                    ReportPropertyChanging("C_TYPE_BLOCK");
                    _C_TYPE_BLOCK = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("C_TYPE_BLOCK");
                }
            }
        }
    
        private string _N_TYPE_BLOCK;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public string N_TYPE_BLOCK
        {
            get
            {
                return _N_TYPE_BLOCK;
            }
            set
            {
                // Always reports, even for an unchanged name, and null throws in SetValidValue.
                ReportPropertyChanging("N_TYPE_BLOCK");
                _N_TYPE_BLOCK = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("N_TYPE_BLOCK");
            }
        }
    }
}
