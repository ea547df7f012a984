namespace ArmSADIS.DataModels
{
    #region Contexts
    
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    /// <remarks>
    /// No Metadata Documentation available.
    /// </remarks>
    public partial class SmetaDBEntities : ObjectContext
    {
        #region Private Fields
    
        /// <summary>
        /// Each field caches one ObjectSet and stays null until its property is first read. The
        /// string names passed to CreateObjectSet and AddObject must match the entity set names in
        /// the model, not the class names, if either is ever renamed.
        /// </summary>
        private ObjectSet<D_NEWS> _D_NEWS;
        private ObjectSet<D_APPLICATION> _D_APPLICATION;
        private ObjectSet<D_ROLE> _D_ROLE;
        private ObjectSet<D_USER> _D_USER;
        private ObjectSet<D_SMETA> _D_SMETA;
        private ObjectSet<D_MONTHS> _D_MONTHS;
        private ObjectSet<D_YEARS> _D_YEARS;
        private ObjectSet<D_SPRAV> _D_SPRAV;
        private ObjectSet<D_ELEMENT> _D_ELEMENT;
        private ObjectSet<D_USER_OPTIONS> _D_USER_OPTIONS;
        private ObjectSet<D_USER_JOIN_SMETA> _D_USER_JOIN_SMETA;

        #endregion

        #region Constructors
    
        /// <summary>
        /// Initializes a new SmetaDBEntities object using the connection string found in the 'SmetaDBEntities' section of the application configuration file.
        /// </summary>
        public SmetaDBEntities() : base("name=SmetaDBEntities", "SmetaDBEntities")
        {
            // Lazy loading is on for every constructor, so reading a navigation property such as
            // D_NEWS.D_APPLICATION or D_ROLE.D_USER issues a database query on first access while
            // the context is still open. After the context is disposed, such an access fails
            // instead of returning data.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new SmetaDBEntities object.
        /// </summary>
        public SmetaDBEntities(string connectionString) : base(connectionString, "SmetaDBEntities")
        {
            // Same lazy loading setting as the parameterless constructor; it must be kept in step
            // across all three constructors, otherwise entities behave differently depending on
            // how the context was built.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new SmetaDBEntities object.
        /// </summary>
        public SmetaDBEntities(EntityConnection connection) : base(connection, "SmetaDBEntities")
        {
            // The container name "SmetaDBEntities" is passed with the connection, so the
            // connection's metadata must define that container or construction fails.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #endregion

        #region ObjectSet Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<D_NEWS> D_NEWS
        {
            get
            {
                // The null check makes creation lazy and one-time per context instance. It is not
                // synchronized, so a context shared across threads could build two sets; contexts
                // are normally used by one request at a time.
                if ((this._D_NEWS == null))
                {
                    // The entity set name given here has to match the model exactly; a mismatch is
                    // only detected at run time on the first read of this property.
                    this._D_NEWS = base.CreateObjectSet<D_NEWS>("D_NEWS");
                }
                return this._D_NEWS;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<D_APPLICATION> D_APPLICATION
        {
            get
            {
                if ((this._D_APPLICATION == null))
                {
                    // The set name "D_APPLICATION" must stay equal to the model's entity set; the
                    // D_NEWS navigation property depends on the same model association
                    // FK_D_NEWS_D_APPLICATION.
                    this._D_APPLICATION = base.CreateObjectSet<D_APPLICATION>("D_APPLICATION");
                }
                return this._D_APPLICATION;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<D_ROLE> D_ROLE
        {
            get
            {
                if ((this._D_ROLE == null))
                {
                    this._D_ROLE = base.CreateObjectSet<D_ROLE>("D_ROLE");
                }
                return this._D_ROLE;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<D_USER> D_USER
        {
            get
            {
                if ((this._D_USER == null))
                {
                    this._D_USER = base.CreateObjectSet<D_USER>("D_USER");
                }
                return this._D_USER;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<D_SMETA> D_SMETA
        {
            get
            {
                if ((this._D_SMETA == null))
                {
                    // D_MONTHS exposes two collections over this set, D_SMETA for the begin month
                    // and D_SMETA1 for the end month, so one month row can appear in both.
                    this._D_SMETA = base.CreateObjectSet<D_SMETA>("D_SMETA");
                }
                return this._D_SMETA;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<D_MONTHS> D_MONTHS
        {
            get
            {
                if ((this._D_MONTHS == null))
                {
                    this._D_MONTHS = base.CreateObjectSet<D_MONTHS>("D_MONTHS");
                }
                return this._D_MONTHS;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<D_YEARS> D_YEARS
        {
            get
            {
                if ((this._D_YEARS == null))
                {
                    this._D_YEARS = base.CreateObjectSet<D_YEARS>("D_YEARS");
                }
                return this._D_YEARS;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<D_SPRAV> D_SPRAV
        {
            get
            {
                if ((this._D_SPRAV == null))
                {
                    this._D_SPRAV = base.CreateObjectSet<D_SPRAV>("D_SPRAV");
                }
                return this._D_SPRAV;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<D_ELEMENT> D_ELEMENT
        {
            get
            {
                if ((this._D_ELEMENT == null))
                {
                    this._D_ELEMENT = base.CreateObjectSet<D_ELEMENT>("D_ELEMENT");
                }
                return this._D_ELEMENT;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<D_USER_OPTIONS> D_USER_OPTIONS
        {
            get
            {
                if ((this._D_USER_OPTIONS == null))
                {
                    this._D_USER_OPTIONS = base.CreateObjectSet<D_USER_OPTIONS>("D_USER_OPTIONS");
                }
                return this._D_USER_OPTIONS;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<D_USER_JOIN_SMETA> D_USER_JOIN_SMETA
        {
            get
            {
                if ((this._D_USER_JOIN_SMETA == null))
                {
                    // This set is created on first access like the others; its name must match the
                    // model's entity set.
                    this._D_USER_JOIN_SMETA = base.CreateObjectSet<D_USER_JOIN_SMETA>("D_USER_JOIN_SMETA");
                }
                return this._D_USER_JOIN_SMETA;
            }
        }

        #endregion
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the D_NEWS EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToD_NEWS(D_NEWS d_NEWS)
        {
            // AddObject marks the entity as Added; nothing reaches the database until SaveChanges
            // is called on this context. Adding an object already attached to another context
            // throws.
            base.AddObject("D_NEWS", d_NEWS);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the D_APPLICATION EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToD_APPLICATION(D_APPLICATION d_APPLICATION)
        {
            // Same as D_NEWS.Add; the key C_APPLICATION must be unique among tracked and stored
            // rows or the insert fails on save.
            base.AddObject("D_APPLICATION", d_APPLICATION);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the D_ROLE EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToD_ROLE(D_ROLE d_ROLE)
        {
            base.AddObject("D_ROLE", d_ROLE);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the D_USER EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToD_USER(D_USER d_USER)
        {
            // A new user added here is only inserted on SaveChanges; its role link through
            // FK_D_USER_D_ROLE must point to an existing role for the save to succeed.
            base.AddObject("D_USER", d_USER);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the D_SMETA EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToD_SMETA(D_SMETA d_SMETA)
        {
            // A new estimate references months through both FK_D_SMETA_D_MONTH_BEG and
            // FK_D_SMETA_D_MONTH_END, so both month rows must exist before saving.
            base.AddObject("D_SMETA", d_SMETA);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the D_MONTHS EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToD_MONTHS(D_MONTHS d_MONTHS)
        {
            base.AddObject("D_MONTHS", d_MONTHS);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the D_YEARS EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToD_YEARS(D_YEARS d_YEARS)
        {
            base.AddObject("D_YEARS", d_YEARS);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the D_SPRAV EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToD_SPRAV(D_SPRAV d_SPRAV)
        {
            base.AddObject("D_SPRAV", d_SPRAV);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the D_ELEMENT EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToD_ELEMENT(D_ELEMENT d_ELEMENT)
        {
            base.AddObject("D_ELEMENT", d_ELEMENT);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the D_USER_OPTIONS EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToD_USER_OPTIONS(D_USER_OPTIONS d_USER_OPTIONS)
        {
            base.AddObject("D_USER_OPTIONS", d_USER_OPTIONS);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the D_USER_JOIN_SMETA EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToD_USER_JOIN_SMETA(D_USER_JOIN_SMETA d_USER_JOIN_SMETA)
        {
            // Rows of this set are added the same way; their keys are defined by the model and
            // must not collide with existing rows.
            base.AddObject("D_USER_JOIN_SMETA", d_USER_JOIN_SMETA);
        }

        #endregion
    }

    #endregion

}
