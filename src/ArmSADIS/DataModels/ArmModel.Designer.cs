namespace ArmSADIS.DataModels
{
	#region Entities
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_ACT_SANCTION_DETAIL")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Serializable()]
	public class D_ACT_SANCTION_DETAIL : global::System.Data.Objects.DataClasses.EntityObject
	{
        /// <summary>
        /// Create a new D_ACT_SANCTION_DETAIL object.
        /// </summary>
        /// <param name="c_DETAIL">Initial value of the C_DETAIL property.</param>
        /// <param name="c_ACT_SANCTION">Initial value of the C_ACT_SANCTION property.</param>
        /// <param name="c_OBJECT">Initial value of the C_OBJECT property.</param>
        /// <param name="c_SANCTION">Initial value of the C_SANCTION property.</param>
        /// <param name="sANCTION_VALUE">Initial value of the SANCTION_VALUE property.</param>
        public static D_ACT_SANCTION_DETAIL CreateD_ACT_SANCTION_DETAIL(global::System.Int32 c_DETAIL, global::System.Int32 c_ACT_SANCTION, global::System.Int32 c_OBJECT, global::System.Int32 c_SANCTION, global::System.Double sANCTION_VALUE)
        {
            D_ACT_SANCTION_DETAIL d_ACT_SANCTION_DETAIL = new D_ACT_SANCTION_DETAIL();
            d_ACT_SANCTION_DETAIL.C_DETAIL = c_DETAIL;
            d_ACT_SANCTION_DETAIL.C_ACT_SANCTION = c_ACT_SANCTION;
            d_ACT_SANCTION_DETAIL.C_OBJECT = c_OBJECT;
            d_ACT_SANCTION_DETAIL.C_SANCTION = c_SANCTION;
            d_ACT_SANCTION_DETAIL.SANCTION_VALUE = sANCTION_VALUE;
            return d_ACT_SANCTION_DETAIL;
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int32 C_DETAIL
		{
			get
			{
				return this._C_DETAIL;
			}
			set
			{
				if (this._C_DETAIL != value)
				{
					this.ReportPropertyChanging("C_DETAIL");
					this._C_DETAIL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
					this.ReportPropertyChanged("C_DETAIL");
				}
			}
		}
		private global::System.Int32 _C_DETAIL;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int32 C_ACT_SANCTION
		{
			get
			{
				return this._C_ACT_SANCTION;
			}
			set
			{
				this.ReportPropertyChanging("C_ACT_SANCTION");
				this._C_ACT_SANCTION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("C_ACT_SANCTION");
			}
		}
		private global::System.Int32 _C_ACT_SANCTION;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int32 C_OBJECT
		{
			get
			{
				return this._C_OBJECT;
			}
			set
			{
				this.ReportPropertyChanging("C_OBJECT");
				this._C_OBJECT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("C_OBJECT");
			}
		}
		private global::System.Int32 _C_OBJECT;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int32 C_SANCTION
		{
			get
			{
				return this._C_SANCTION;
			}
			set
			{
				this.ReportPropertyChanging("C_SANCTION");
				this._C_SANCTION = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("C_SANCTION");
			}
		}
		private global::System.Int32 _C_SANCTION;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Double SANCTION_VALUE
		{
			get
			{
				return this._SANCTION_VALUE;
			}
			set
			{
				this.ReportPropertyChanging("SANCTION_VALUE");
				this._SANCTION_VALUE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("SANCTION_VALUE");
			}
		}
		private global::System.Double _SANCTION_VALUE;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<global::System.DateTime> DATE_UPDATE
		{
			get
			{
				return this._DATE_UPDATE;
			}
			set
			{
				this.ReportPropertyChanging("DATE_UPDATE");
				this._DATE_UPDATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("DATE_UPDATE");
			}
		}
		private global::System.Nullable<global::System.DateTime> _DATE_UPDATE;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<global::System.DateTime> DATE_CREATE
		{
			get
			{
				return this._DATE_CREATE;
			}
			set
			{
				this.ReportPropertyChanging("DATE_CREATE");
				this._DATE_CREATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("DATE_CREATE");
			}
		}
		private global::System.Nullable<global::System.DateTime> _DATE_CREATE;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<global::System.Int32> C_OBJECT_ELEMENT
		{
			get
			{
				return this._C_OBJECT_ELEMENT;
			}
			set
			{
				this.ReportPropertyChanging("C_OBJECT_ELEMENT");
				this._C_OBJECT_ELEMENT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("C_OBJECT_ELEMENT");
			}
		}
		private global::System.Nullable<global::System.Int32> _C_OBJECT_ELEMENT;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String SANCTION_COMMENTS
		{
			get
			{
				return this._SANCTION_COMMENTS;
			}
			set
			{
				this.ReportPropertyChanging("SANCTION_COMMENTS");
				this._SANCTION_COMMENTS = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("SANCTION_COMMENTS");
			}
		}
		private global::System.String _SANCTION_COMMENTS;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_ACT_SANCTION_DETAIL_D_ACT_SANCTION_DETAIL", "D_ACT_SANCTION_DETAIL1")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public D_ACT_SANCTION_DETAIL D_ACT_SANCTION_DETAIL1
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<D_ACT_SANCTION_DETAIL>("ArmModel.FK_D_ACT_SANCTION_DETAIL_D_ACT_SANCTION_DETAIL", "D_ACT_SANCTION_DETAIL1").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<D_ACT_SANCTION_DETAIL>("ArmModel.FK_D_ACT_SANCTION_DETAIL_D_ACT_SANCTION_DETAIL", "D_ACT_SANCTION_DETAIL1").Value = value;
			}
		}
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityReference<ArmSADIS.DataModels.D_ACT_SANCTION_DETAIL> D_ACT_SANCTION_DETAIL1Reference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<D_ACT_SANCTION_DETAIL>("ArmModel.FK_D_ACT_SANCTION_DETAIL_D_ACT_SANCTION_DETAIL", "D_ACT_SANCTION_DETAIL1");
			}
			set
			{
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<D_ACT_SANCTION_DETAIL>("ArmModel.FK_D_ACT_SANCTION_DETAIL_D_ACT_SANCTION_DETAIL", "D_ACT_SANCTION_DETAIL1", value);
                }
			}
		}

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_ACT_SANCTION_DETAIL_D_ACT_SANCTION_DETAIL", "D_ACT_SANCTION_DETAIL")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public D_ACT_SANCTION_DETAIL D_ACT_SANCTION_DETAIL2
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<D_ACT_SANCTION_DETAIL>("ArmModel.FK_D_ACT_SANCTION_DETAIL_D_ACT_SANCTION_DETAIL", "D_ACT_SANCTION_DETAIL").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<D_ACT_SANCTION_DETAIL>("ArmModel.FK_D_ACT_SANCTION_DETAIL_D_ACT_SANCTION_DETAIL", "D_ACT_SANCTION_DETAIL").Value = value;
			}
		}
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityReference<ArmSADIS.DataModels.D_ACT_SANCTION_DETAIL> D_ACT_SANCTION_DETAIL2Reference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<D_ACT_SANCTION_DETAIL>("ArmModel.FK_D_ACT_SANCTION_DETAIL_D_ACT_SANCTION_DETAIL", "D_ACT_SANCTION_DETAIL");
			}
			set
			{
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<D_ACT_SANCTION_DETAIL>("ArmModel.FK_D_ACT_SANCTION_DETAIL_D_ACT_SANCTION_DETAIL", "D_ACT_SANCTION_DETAIL", value);
                }
			}
		}

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_ACT_SANCTION_DETAIL_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public D_OBJECT_ELEMENT D_OBJECT_ELEMENT
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<D_OBJECT_ELEMENT>("ArmModel.FK_D_ACT_SANCTION_DETAIL_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<D_OBJECT_ELEMENT>("ArmModel.FK_D_ACT_SANCTION_DETAIL_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT").Value = value;
			}
		}
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityReference<ArmSADIS.DataModels.D_OBJECT_ELEMENT> D_OBJECT_ELEMENTReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<D_OBJECT_ELEMENT>("ArmModel.FK_D_ACT_SANCTION_DETAIL_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT");
			}
			set
			{
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<D_OBJECT_ELEMENT>("ArmModel.FK_D_ACT_SANCTION_DETAIL_D_OBJECT_ELEMENT", "D_OBJECT_ELEMENT", value);
                }
			}
		}

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_ACT_SANCTION_DETAIL_S_SANCTION", "S_SANCTION")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public S_SANCTION S_SANCTION
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<S_SANCTION>("ArmModel.FK_D_ACT_SANCTION_DETAIL_S_SANCTION", "S_SANCTION").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<S_SANCTION>("ArmModel.FK_D_ACT_SANCTION_DETAIL_S_SANCTION", "S_SANCTION").Value = value;
			}
		}
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityReference<ArmSADIS.DataModels.S_SANCTION> S_SANCTIONReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<S_SANCTION>("ArmModel.FK_D_ACT_SANCTION_DETAIL_S_SANCTION", "S_SANCTION");
			}
			set
			{
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<S_SANCTION>("ArmModel.FK_D_ACT_SANCTION_DETAIL_S_SANCTION", "S_SANCTION", value);
                }
			}
		}

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_ACT_SANCTION_DETAIL_D_OBJECT", "D_OBJECT")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public D_OBJECT D_OBJECT
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<D_OBJECT>("ArmModel.FK_D_ACT_SANCTION_DETAIL_D_OBJECT", "D_OBJECT").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<D_OBJECT>("ArmModel.FK_D_ACT_SANCTION_DETAIL_D_OBJECT", "D_OBJECT").Value = value;
			}
		}
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityReference<ArmSADIS.DataModels.D_OBJECT> D_OBJECTReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<D_OBJECT>("ArmModel.FK_D_ACT_SANCTION_DETAIL_D_OBJECT", "D_OBJECT");
			}
			set
			{
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<D_OBJECT>("ArmModel.FK_D_ACT_SANCTION_DETAIL_D_OBJECT", "D_OBJECT", value);
                }
			}
		}
	}
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ArmModel", Name="D_COMMENT")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Serializable()]
	public class D_COMMENT : global::System.Data.Objects.DataClasses.EntityObject
	{
        /// <summary>
        /// Create a new D_COMMENT object.
        /// </summary>
        /// <param name="c_COMMENT">Initial value of the C_COMMENT property.</param>
        /// <param name="c_JOURNAL">Initial value of the C_JOURNAL property.</param>
        public static D_COMMENT CreateD_COMMENT(global::System.Int32 c_COMMENT, global::System.Int32 c_JOURNAL)
        {
            D_COMMENT d_COMMENT = new D_COMMENT();
            d_COMMENT.C_COMMENT = c_COMMENT;
            d_COMMENT.C_JOURNAL = c_JOURNAL;
            return d_COMMENT;
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int32 C_COMMENT
		{
			get
			{
				return this._C_COMMENT;
			}
			set
			{
				if (this._C_COMMENT != value)
				{
					this.ReportPropertyChanging("C_COMMENT");
					this._C_COMMENT = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
					this.ReportPropertyChanged("C_COMMENT");
				}
			}
		}
		private global::System.Int32 _C_COMMENT;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int32 C_JOURNAL
		{
			get
			{
				return this._C_JOURNAL;
			}
			set
			{
				this.ReportPropertyChanging("C_JOURNAL");
				this._C_JOURNAL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("C_JOURNAL");
			}
		}
		private global::System.Int32 _C_JOURNAL;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String COMMENT_KURATOR
		{
			get
			{
				return this._COMMENT_KURATOR;
			}
			set
			{
				this.ReportPropertyChanging("COMMENT_KURATOR");
				this._COMMENT_KURATOR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("COMMENT_KURATOR");
			}
		}
		private global::System.String _COMMENT_KURATOR;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String COMMENT_USER
		{
			get
			{
				return this._COMMENT_USER;
			}
			set
			{
				this.ReportPropertyChanging("COMMENT_USER");
				this._COMMENT_USER = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("COMMENT_USER");
			}
		}
		private global::System.String _COMMENT_USER;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<global::System.DateTime> DATE_UPDATE
		{
			get
			{
				return this._DATE_UPDATE;
			}
			set
			{
				this.ReportPropertyChanging("DATE_UPDATE");
				this._DATE_UPDATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("DATE_UPDATE");
			}
		}
		private global::System.Nullable<global::System.DateTime> _DATE_UPDATE;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<global::System.DateTime> DATE_CREATE
		{
			get
			{
				return this._DATE_CREATE;
			}
			set
			{
				this.ReportPropertyChanging("DATE_CREATE");
				this._DATE_CREATE = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("DATE_CREATE");
			}
		}
		private global::System.Nullable<global::System.DateTime> _DATE_CREATE;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ArmModel", "FK_D_COMMENT_D_JOURNAL", "D_JOURNAL")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public D_JOURNAL D_JOURNAL
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<D_JOURNAL>("ArmModel.FK_D_COMMENT_D_JOURNAL", "D_JOURNAL").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<D_JOURNAL>("ArmModel.FK_D_COMMENT_D_JOURNAL", "D_JOURNAL").Value = value;
			}
		}
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityReference<ArmSADIS.DataModels.D_JOURNAL> D_JOURNALReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<D_JOURNAL>("ArmModel.FK_D_COMMENT_D_JOURNAL", "D_JOURNAL");
			}
			set
			{
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<D_JOURNAL>("ArmModel.FK_D_COMMENT_D_JOURNAL", "D_JOURNAL", value);
                }
			}
		}
	}
	
	#endregion
	
}
