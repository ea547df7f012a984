namespace ArmSADIS.TallazaModels
{
    #region Contexts

    public class TallazaEntities : global::System.Data.Objects.ObjectContext
    {
        #region Constructors
		
        /// <summary>
        /// Initializes a new TallazaEntities object using the connection string found in the 'TallazaEntities' section of the application configuration file.
        /// </summary>
        public TallazaEntities() : base("name=TallazaEntities", "TallazaEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Initialize a new TallazaEntities object.
        /// </summary>
        public TallazaEntities(string connectionString) : base(connectionString, "TallazaEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Initialize a new TallazaEntities object.
        /// </summary>
        public TallazaEntities(global::System.Data.EntityClient.EntityConnection connection) : base(connection, "TallazaEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #endregion
		
        #region ObjectSet Properties

        public global::System.Data.Objects.ObjectSet<D_KILOMETR> D_KILOMETR
        {
            get
            {
                if ((this._D_KILOMETR == null))
                {
                    this._D_KILOMETR = base.CreateObjectSet<D_KILOMETR>("D_KILOMETR");
                }
                return this._D_KILOMETR;
            }
        }
        private global::System.Data.Objects.ObjectSet<D_KILOMETR> _D_KILOMETR;

        public global::System.Data.Objects.ObjectSet<D_ROAD> D_ROAD
        {
            get
            {
                if ((this._D_ROAD == null))
                {
                    this._D_ROAD = base.CreateObjectSet<D_ROAD>("D_ROAD");
                }
                return this._D_ROAD;
            }
        }
        private global::System.Data.Objects.ObjectSet<D_ROAD> _D_ROAD;

        #endregion

        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the D_KILOMETR EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToD_KILOMETR(D_KILOMETR d_KILOMETR)
        {
            base.AddObject("D_KILOMETR", d_KILOMETR);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the D_ROAD EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToD_ROAD(D_ROAD d_ROAD)
        {
            base.AddObject("D_ROAD", d_ROAD);
        }

        #endregion
    }

    #endregion
}
