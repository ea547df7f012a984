/*
 * Maps a database onto Entity Framework's ObjectContext, so the program can query, insert and call
 * stored functions through one object. Each table-backed property hands out an ObjectSet that is
 * created on first read and then cached in a private field for the life of the context. Each AddTo
 * method puts a new entity into the context by entity set name; nothing reaches the database until
 * SaveChanges runs. The two function wrappers at the end turn nullable arguments into typed
 * ObjectParameters and run a function import at once. All three constructors turn on lazy loading,
 * so related rows load when their navigation properties are first read.
 */
namespace ArmSADIS.DataModels
{
using System;
    using System.Data.Objects;

    /// <summary>
    /// Single unit of work over the model's default container "ArmActiveEntities"; entities read or
    /// added through one instance are tracked by that instance only, so pass the same context
    /// around when rows must relate to each other before SaveChanges.
    /// </summary>
    public class ArmActiveEntities : ObjectContext
    {
        /// <summary>
        /// Resolves the connection through the "name=" form, which makes Entity Framework read the
        /// connection string named ArmActiveEntities from the application configuration; a missing
        /// entry fails here.
        /// </summary>
        public ArmActiveEntities()
            : base("name=ArmActiveEntities", "ArmActiveEntities")
        {
            // ObjectContext starts with lazy loading off, so each constructor switches it on;
            // without this, navigation properties on loaded entities would stay empty until loaded
            // explicitly.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Takes a full entity connection string (metadata, provider and store parts) instead of a
        /// config name, while keeping the same default container name.
        /// </summary>
        public ArmActiveEntities(string connectionString)
            : base(connectionString, "ArmActiveEntities")
        {
            // Set again here so that a context built from a raw connection string loads related
            // rows the same way as one built from configuration.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Wraps an EntityConnection that the caller built; the container name passed with it must
        /// still match the model for the set names below to resolve.
        /// </summary>
        public ArmActiveEntities(System.Data.EntityClient.EntityConnection connection)
            : base(connection, "ArmActiveEntities")
        {
            // Keeps all three construction paths consistent: related entities load on first access
            // no matter how the connection was supplied.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Entry point for querying TABLES_ROLES; the set is built the first time this getter runs
        /// and reused afterwards.
        /// </summary>
        public ObjectSet<TABLES_ROLES> TABLES_ROLES
        {
            get
            {
                // The null check makes creation happen once per context; every later read returns
                // the same ObjectSet instance.
                if ((_TABLES_ROLES == null))
                {
                    // The string must equal the entity set name declared in the model's container;
                    // CreateObjectSet throws if no set of that name and element type exists.
                    _TABLES_ROLES = base.CreateObjectSet<TABLES_ROLES>("TABLES_ROLES");
                }
                return _TABLES_ROLES;
            }
        }
        /// <summary>
        /// Stays null until the getter above first runs; only that getter assigns it.
        /// </summary>
        private ObjectSet<TABLES_ROLES> _TABLES_ROLES;

        /// <summary>
        /// Reading this property sends no SQL; rows are fetched only when a query built on the set
        /// is enumerated.
        /// </summary>
        public ObjectSet<D_CONTRACTOR> D_CONTRACTOR
        {
            get
            {
                if ((_D_CONTRACTOR == null))
                {
                    _D_CONTRACTOR = base.CreateObjectSet<D_CONTRACTOR>("D_CONTRACTOR");
                }
                return _D_CONTRACTOR;
            }
        }
        private ObjectSet<D_CONTRACTOR> _D_CONTRACTOR;

        /// <summary>
        /// Same create-once pattern; the cached set lives in its field until the context is
        /// disposed.
        /// </summary>
        public ObjectSet<D_GENERAL_CONTRACTOR> D_GENERAL_CONTRACTOR
        {
            get
            {
                if ((_D_GENERAL_CONTRACTOR == null))
                {
                    _D_GENERAL_CONTRACTOR = base.CreateObjectSet<D_GENERAL_CONTRACTOR>("D_GENERAL_CONTRACTOR");
                }
                return _D_GENERAL_CONTRACTOR;
            }
        }
        private ObjectSet<D_GENERAL_CONTRACTOR> _D_GENERAL_CONTRACTOR;

        /// <summary>
        /// Entities read through this set are tracked, so changes made to them are written back by
        /// SaveChanges on this same context.
        /// </summary>
        public ObjectSet<TABLES_USERS> TABLES_USERS
        {
            get
            {
                if ((_TABLES_USERS == null))
                {
                    _TABLES_USERS = base.CreateObjectSet<TABLES_USERS>("TABLES_USERS");
                }
                return _TABLES_USERS;
            }
        }
        private ObjectSet<TABLES_USERS> _TABLES_USERS;

        /// <summary>
        /// Related rows of S_WORK entities load on first access because every constructor enabled
        /// lazy loading.
        /// </summary>
        public ObjectSet<S_WORK> S_WORK
        {
            get
            {
                if ((_S_WORK == null))
                {
                    _S_WORK = base.CreateObjectSet<S_WORK>("S_WORK");
                }
                return _S_WORK;
            }
        }
        private ObjectSet<S_WORK> _S_WORK;

        /// <summary>
        /// Created on demand; a context that never reads S_UNIT never builds this set.
        /// </summary>
        public ObjectSet<S_UNIT> S_UNIT
        {
            get
            {
                if ((_S_UNIT == null))
                {
                    _S_UNIT = base.CreateObjectSet<S_UNIT>("S_UNIT");
                }
                return _S_UNIT;
            }
        }
        private ObjectSet<S_UNIT> _S_UNIT;

        /// <summary>
        /// One shared ObjectSet per context; another ArmActiveEntities instance holds its own set
        /// and its own tracked rows.
        /// </summary>
        public ObjectSet<S_WORK_GROUP> S_WORK_GROUP
        {
            get
            {
                if ((_S_WORK_GROUP == null))
                {
                    _S_WORK_GROUP = base.CreateObjectSet<S_WORK_GROUP>("S_WORK_GROUP");
                }
                return _S_WORK_GROUP;
            }
        }
        private ObjectSet<S_WORK_GROUP> _S_WORK_GROUP;

        /// <summary>
        /// The set name in CreateObjectSet must stay in step with the model; renaming only one side
        /// makes the first read of this property throw.
        /// </summary>
        public ObjectSet<S_WORK_DETAIL> S_WORK_DETAIL
        {
            get
            {
                if ((_S_WORK_DETAIL == null))
                {
                    _S_WORK_DETAIL = base.CreateObjectSet<S_WORK_DETAIL>("S_WORK_DETAIL");
                }
                return _S_WORK_DETAIL;
            }
        }
        private ObjectSet<S_WORK_DETAIL> _S_WORK_DETAIL;

        /// <summary>
        /// Lazily created and then reused by every later read on this context.
        /// </summary>
        public ObjectSet<S_TYPE_OBJECT> S_TYPE_OBJECT
        {
            get
            {
                if ((_S_TYPE_OBJECT == null))
                {
                    _S_TYPE_OBJECT = base.CreateObjectSet<S_TYPE_OBJECT>("S_TYPE_OBJECT");
                }
                return _S_TYPE_OBJECT;
            }
        }
        private ObjectSet<S_TYPE_OBJECT> _S_TYPE_OBJECT;

        /// <summary>
        /// Under the default merge option, rows already tracked keep their in-memory values when
        /// this set is queried again.
        /// </summary>
        public ObjectSet<S_STATUS_OBJECT> S_STATUS_OBJECT
        {
            get
            {
                if ((_S_STATUS_OBJECT == null))
                {
                    _S_STATUS_OBJECT = base.CreateObjectSet<S_STATUS_OBJECT>("S_STATUS_OBJECT");
                }
                return _S_STATUS_OBJECT;
            }
        }
        private ObjectSet<S_STATUS_OBJECT> _S_STATUS_OBJECT;

        /// <summary>
        /// The field below caches this set after its first read.
        /// </summary>
        public ObjectSet<S_RES_MACHINIST> S_RES_MACHINIST
        {
            get
            {
                if ((_S_RES_MACHINIST == null))
                {
                    _S_RES_MACHINIST = base.CreateObjectSet<S_RES_MACHINIST>("S_RES_MACHINIST");
                }
                return _S_RES_MACHINIST;
            }
        }
        private ObjectSet<S_RES_MACHINIST> _S_RES_MACHINIST;

        /// <summary>
        /// No set object exists until code reads this property.
        /// </summary>
        public ObjectSet<S_RES_MECHANISM> S_RES_MECHANISM
        {
            get
            {
                if ((_S_RES_MECHANISM == null))
                {
                    _S_RES_MECHANISM = base.CreateObjectSet<S_RES_MECHANISM>("S_RES_MECHANISM");
                }
                return _S_RES_MECHANISM;
            }
        }
        private ObjectSet<S_RES_MECHANISM> _S_RES_MECHANISM;

        /// <summary>
        /// Queries composed with LINQ on this set are translated to SQL when enumerated, not when
        /// composed.
        /// </summary>
        public ObjectSet<S_RES_WORKER> S_RES_WORKER
        {
            get
            {
                if ((_S_RES_WORKER == null))
                {
                    _S_RES_WORKER = base.CreateObjectSet<S_RES_WORKER>("S_RES_WORKER");
                }
                return _S_RES_WORKER;
            }
        }
        private ObjectSet<S_RES_WORKER> _S_RES_WORKER;

        /// <summary>
        /// Built once per context; later reads skip CreateObjectSet entirely.
        /// </summary>
        public ObjectSet<S_CLIMAT_ZONE> S_CLIMAT_ZONE
        {
            get
            {
                if ((_S_CLIMAT_ZONE == null))
                {
                    _S_CLIMAT_ZONE = base.CreateObjectSet<S_CLIMAT_ZONE>("S_CLIMAT_ZONE");
                }
                return _S_CLIMAT_ZONE;
            }
        }
        private ObjectSet<S_CLIMAT_ZONE> _S_CLIMAT_ZONE;

        /// <summary>
        /// Same lazily cached pattern as the sets above, keyed by the name S_EXPL_CATEGORY.
        /// </summary>
        public ObjectSet<S_EXPL_CATEGORY> S_EXPL_CATEGORY
        {
            get
            {
                if ((_S_EXPL_CATEGORY == null))
                {
                    _S_EXPL_CATEGORY = base.CreateObjectSet<S_EXPL_CATEGORY>("S_EXPL_CATEGORY");
                }
                return _S_EXPL_CATEGORY;
            }
        }
        private ObjectSet<S_EXPL_CATEGORY> _S_EXPL_CATEGORY;

        /// <summary>
        /// Set over D_ROAD; CALC_NORM_SMETA at the end of the class takes a road argument but runs
        /// through ExecuteFunction, not through this set.
        /// </summary>
        public ObjectSet<D_ROAD> D_ROAD
        {
            get
            {
                if ((_D_ROAD == null))
                {
                    _D_ROAD = base.CreateObjectSet<D_ROAD>("D_ROAD");
                }
                return _D_ROAD;
            }
        }
        private ObjectSet<D_ROAD> _D_ROAD;

        /// <summary>
        /// Created on first access and held for the remaining life of the context.
        /// </summary>
        public ObjectSet<S_OKRUG> S_OKRUG
        {
            get
            {
                if ((_S_OKRUG == null))
                {
                    _S_OKRUG = base.CreateObjectSet<S_OKRUG>("S_OKRUG");
                }
                return _S_OKRUG;
            }
        }
        private ObjectSet<S_OKRUG> _S_OKRUG;

        /// <summary>
        /// Read-once creation; the returned set is also the place to call AddObject or DeleteObject
        /// for this entity type.
        /// </summary>
        public ObjectSet<S_BRIDGE_MATERIAL> S_BRIDGE_MATERIAL
        {
            get
            {
                if ((_S_BRIDGE_MATERIAL == null))
                {
                    _S_BRIDGE_MATERIAL = base.CreateObjectSet<S_BRIDGE_MATERIAL>("S_BRIDGE_MATERIAL");
                }
                return _S_BRIDGE_MATERIAL;
            }
        }
        private ObjectSet<S_BRIDGE_MATERIAL> _S_BRIDGE_MATERIAL;

        /// <summary>
        /// Cached set for S_TYPE_BRIDGE; the field is private, so this getter is the only way to
        /// reach it.
        /// </summary>
        public ObjectSet<S_TYPE_BRIDGE> S_TYPE_BRIDGE
        {
            get
            {
                if ((_S_TYPE_BRIDGE == null))
                {
                    _S_TYPE_BRIDGE = base.CreateObjectSet<S_TYPE_BRIDGE>("S_TYPE_BRIDGE");
                }
                return _S_TYPE_BRIDGE;
            }
        }
        private ObjectSet<S_TYPE_BRIDGE> _S_TYPE_BRIDGE;

        /// <summary>
        /// Built lazily; queries on it see database rows plus nothing that is still only Added in
        /// memory.
        /// </summary>
        public ObjectSet<TABLES_NEWS> TABLES_NEWS
        {
            get
            {
                if ((_TABLES_NEWS == null))
                {
                    _TABLES_NEWS = base.CreateObjectSet<TABLES_NEWS>("TABLES_NEWS");
                }
                return _TABLES_NEWS;
            }
        }
        private ObjectSet<TABLES_NEWS> _TABLES_NEWS;

        /// <summary>
        /// Same create-once pattern; the instance is bound to this context and its connection.
        /// </summary>
        public ObjectSet<TABLES_UPDATES> TABLES_UPDATES
        {
            get
            {
                if ((_TABLES_UPDATES == null))
                {
                    _TABLES_UPDATES = base.CreateObjectSet<TABLES_UPDATES>("TABLES_UPDATES");
                }
                return _TABLES_UPDATES;
            }
        }
        private ObjectSet<TABLES_UPDATES> _TABLES_UPDATES;

        /// <summary>
        /// Lazily created set for S_TYPE_CONTRACT, reused after the first read.
        /// </summary>
        public ObjectSet<S_TYPE_CONTRACT> S_TYPE_CONTRACT
        {
            get
            {
                if ((_S_TYPE_CONTRACT == null))
                {
                    _S_TYPE_CONTRACT = base.CreateObjectSet<S_TYPE_CONTRACT>("S_TYPE_CONTRACT");
                }
                return _S_TYPE_CONTRACT;
            }
        }
        private ObjectSet<S_TYPE_CONTRACT> _S_TYPE_CONTRACT;

        /// <summary>
        /// Queries against D_CONTRACT run through this context's connection; disposing the context
        /// ends further lazy loads from its results.
        /// </summary>
        public ObjectSet<D_CONTRACT> D_CONTRACT
        {
            get
            {
                if ((_D_CONTRACT == null))
                {
                    _D_CONTRACT = base.CreateObjectSet<D_CONTRACT>("D_CONTRACT");
                }
                return _D_CONTRACT;
            }
        }
        private ObjectSet<D_CONTRACT> _D_CONTRACT;

        /// <summary>
        /// Created once; the null check is the only thing deciding whether CreateObjectSet runs.
        /// </summary>
        public ObjectSet<D_MONTH> D_MONTH
        {
            get
            {
                if ((_D_MONTH == null))
                {
                    _D_MONTH = base.CreateObjectSet<D_MONTH>("D_MONTH");
                }
                return _D_MONTH;
            }
        }
        private ObjectSet<D_MONTH> _D_MONTH;

        /// <summary>
        /// The entity set name string and the generic type must match the same model set for
        /// creation to succeed.
        /// </summary>
        public ObjectSet<D_OBJECT_ELEMENT> D_OBJECT_ELEMENT
        {
            get
            {
                if ((_D_OBJECT_ELEMENT == null))
                {
                    _D_OBJECT_ELEMENT = base.CreateObjectSet<D_OBJECT_ELEMENT>("D_OBJECT_ELEMENT");
                }
                return _D_OBJECT_ELEMENT;
            }
        }
        private ObjectSet<D_OBJECT_ELEMENT> _D_OBJECT_ELEMENT;

        /// <summary>
        /// Built on first read and cached in the field below.
        /// </summary>
        public ObjectSet<S_SEASON> S_SEASON
        {
            get
            {
                if ((_S_SEASON == null))
                {
                    _S_SEASON = base.CreateObjectSet<S_SEASON>("S_SEASON");
                }
                return _S_SEASON;
            }
        }
        private ObjectSet<S_SEASON> _S_SEASON;

        /// <summary>
        /// Cached set; reading it repeatedly costs only a null check after the first time.
        /// </summary>
        public ObjectSet<S_SANCTION_GROUP> S_SANCTION_GROUP
        {
            get
            {
                if ((_S_SANCTION_GROUP == null))
                {
                    _S_SANCTION_GROUP = base.CreateObjectSet<S_SANCTION_GROUP>("S_SANCTION_GROUP");
                }
                return _S_SANCTION_GROUP;
            }
        }
        private ObjectSet<S_SANCTION_GROUP> _S_SANCTION_GROUP;

        /// <summary>
        /// Same lazily created pattern for S_SANCTION.
        /// </summary>
        public ObjectSet<S_SANCTION> S_SANCTION
        {
            get
            {
                if ((_S_SANCTION == null))
                {
                    _S_SANCTION = base.CreateObjectSet<S_SANCTION>("S_SANCTION");
                }
                return _S_SANCTION;
            }
        }
        private ObjectSet<S_SANCTION> _S_SANCTION;

        /// <summary>
        /// Set for S_TYPE_BLOCK, made on demand and then shared by all callers of this context.
        /// </summary>
        public ObjectSet<S_TYPE_BLOCK> S_TYPE_BLOCK
        {
            get
            {
                if ((_S_TYPE_BLOCK == null))
                {
                    _S_TYPE_BLOCK = base.CreateObjectSet<S_TYPE_BLOCK>("S_TYPE_BLOCK");
                }
                return _S_TYPE_BLOCK;
            }
        }
        private ObjectSet<S_TYPE_BLOCK> _S_TYPE_BLOCK;

        /// <summary>
        /// Name kept exactly as spelled in the model, since set lookup is by string.
        /// </summary>
        public ObjectSet<S_CICLIC> S_CICLIC
        {
            get
            {
                if ((_S_CICLIC == null))
                {
                    _S_CICLIC = base.CreateObjectSet<S_CICLIC>("S_CICLIC");
                }
                return _S_CICLIC;
            }
        }
        private ObjectSet<S_CICLIC> _S_CICLIC;

        /// <summary>
        /// Created once; S_CICLIC_DETAIL and S_CICLIC are separate sets with separate caches.
        /// </summary>
        public ObjectSet<S_CICLIC_DETAIL> S_CICLIC_DETAIL
        {
            get
            {
                if ((_S_CICLIC_DETAIL == null))
                {
                    _S_CICLIC_DETAIL = base.CreateObjectSet<S_CICLIC_DETAIL>("S_CICLIC_DETAIL");
                }
                return _S_CICLIC_DETAIL;
            }
        }
        private ObjectSet<S_CICLIC_DETAIL> _S_CICLIC_DETAIL;

        /// <summary>
        /// Lazily built set; nothing is loaded until a query over it is enumerated.
        /// </summary>
        public ObjectSet<S_REGION> S_REGION
        {
            get
            {
                if ((_S_REGION == null))
                {
                    _S_REGION = base.CreateObjectSet<S_REGION>("S_REGION");
                }
                return _S_REGION;
            }
        }
        private ObjectSet<S_REGION> _S_REGION;

        /// <summary>
        /// Cached after first use, like every other set property here.
        /// </summary>
        public ObjectSet<S_ELEMENT> S_ELEMENT
        {
            get
            {
                if ((_S_ELEMENT == null))
                {
                    _S_ELEMENT = base.CreateObjectSet<S_ELEMENT>("S_ELEMENT");
                }
                return _S_ELEMENT;
            }
        }
        private ObjectSet<S_ELEMENT> _S_ELEMENT;

        /// <summary>
        /// Same create-once pattern, keyed by the set name S_WORK_RES_MACHINIST.
        /// </summary>
        public ObjectSet<S_WORK_RES_MACHINIST> S_WORK_RES_MACHINIST
        {
            get
            {
                if ((_S_WORK_RES_MACHINIST == null))
                {
                    _S_WORK_RES_MACHINIST = base.CreateObjectSet<S_WORK_RES_MACHINIST>("S_WORK_RES_MACHINIST");
                }
                return _S_WORK_RES_MACHINIST;
            }
        }
        private ObjectSet<S_WORK_RES_MACHINIST> _S_WORK_RES_MACHINIST;

        /// <summary>
        /// Set built lazily; its lifetime is tied to this context instance.
        /// </summary>
        public ObjectSet<S_WORK_RES_MATERIAL> S_WORK_RES_MATERIAL
        {
            get
            {
                if ((_S_WORK_RES_MATERIAL == null))
                {
                    _S_WORK_RES_MATERIAL = base.CreateObjectSet<S_WORK_RES_MATERIAL>("S_WORK_RES_MATERIAL");
                }
                return _S_WORK_RES_MATERIAL;
            }
        }
        private ObjectSet<S_WORK_RES_MATERIAL> _S_WORK_RES_MATERIAL;

        /// <summary>
        /// Cached set for S_WORK_RES_MECHANISM, created by the first read.
        /// </summary>
        public ObjectSet<S_WORK_RES_MECHANISM> S_WORK_RES_MECHANISM
        {
            get
            {
                if ((_S_WORK_RES_MECHANISM == null))
                {
                    _S_WORK_RES_MECHANISM = base.CreateObjectSet<S_WORK_RES_MECHANISM>("S_WORK_RES_MECHANISM");
                }
                return _S_WORK_RES_MECHANISM;
            }
        }
        private ObjectSet<S_WORK_RES_MECHANISM> _S_WORK_RES_MECHANISM;

        /// <summary>
        /// Same pattern; the field below is assigned only inside this getter.
        /// </summary>
        public ObjectSet<S_WORK_RES_WORKER> S_WORK_RES_WORKER
        {
            get
            {
                if ((_S_WORK_RES_WORKER == null))
                {
                    _S_WORK_RES_WORKER = base.CreateObjectSet<S_WORK_RES_WORKER>("S_WORK_RES_WORKER");
                }
                return _S_WORK_RES_WORKER;
            }
        }
        private ObjectSet<S_WORK_RES_WORKER> _S_WORK_RES_WORKER;

        /// <summary>
        /// Lazily created set for D_MAKER.
        /// </summary>
        public ObjectSet<D_MAKER> D_MAKER
        {
            get
            {
                if ((_D_MAKER == null))
                {
                    _D_MAKER = base.CreateObjectSet<D_MAKER>("D_MAKER");
                }
                return _D_MAKER;
            }
        }
        private ObjectSet<D_MAKER> _D_MAKER;

        /// <summary>
        /// Built once and reused; no SQL runs until a query is enumerated.
        /// </summary>
        public ObjectSet<S_TYPE_ELEMENT> S_TYPE_ELEMENT
        {
            get
            {
                if ((_S_TYPE_ELEMENT == null))
                {
                    _S_TYPE_ELEMENT = base.CreateObjectSet<S_TYPE_ELEMENT>("S_TYPE_ELEMENT");
                }
                return _S_TYPE_ELEMENT;
            }
        }
        private ObjectSet<S_TYPE_ELEMENT> _S_TYPE_ELEMENT;

        /// <summary>
        /// Created on demand, then cached for later reads.
        /// </summary>
        public ObjectSet<S_TYPE_MESSAGE> S_TYPE_MESSAGE
        {
            get
            {
                if ((_S_TYPE_MESSAGE == null))
                {
                    _S_TYPE_MESSAGE = base.CreateObjectSet<S_TYPE_MESSAGE>("S_TYPE_MESSAGE");
                }
                return _S_TYPE_MESSAGE;
            }
        }
        private ObjectSet<S_TYPE_MESSAGE> _S_TYPE_MESSAGE;

        /// <summary>
        /// Same lazily cached set pattern, keyed by D_OBJECT_CONTRACT.
        /// </summary>
        public ObjectSet<D_OBJECT_CONTRACT> D_OBJECT_CONTRACT
        {
            get
            {
                if ((_D_OBJECT_CONTRACT == null))
                {
                    _D_OBJECT_CONTRACT = base.CreateObjectSet<D_OBJECT_CONTRACT>("D_OBJECT_CONTRACT");
                }
                return _D_OBJECT_CONTRACT;
            }
        }
        private ObjectSet<D_OBJECT_CONTRACT> _D_OBJECT_CONTRACT;

        /// <summary>
        /// Created on the first read of this property and reused after that.
        /// </summary>
        public ObjectSet<D_JOURNAL_MESSAGE> D_JOURNAL_MESSAGE
        {
            get
            {
                if ((_D_JOURNAL_MESSAGE == null))
                {
                    _D_JOURNAL_MESSAGE = base.CreateObjectSet<D_JOURNAL_MESSAGE>("D_JOURNAL_MESSAGE");
                }
                return _D_JOURNAL_MESSAGE;
            }
        }
        private ObjectSet<D_JOURNAL_MESSAGE> _D_JOURNAL_MESSAGE;

        /// <summary>
        /// Exposed as an ObjectSet like the others; the model's entity set name
        /// VIEW_OBJECT_ELEMENT_GROUP is what CreateObjectSet resolves.
        /// </summary>
        public ObjectSet<VIEW_OBJECT_ELEMENT_GROUP> VIEW_OBJECT_ELEMENT_GROUP
        {
            get
            {
                if ((_VIEW_OBJECT_ELEMENT_GROUP == null))
                {
                    _VIEW_OBJECT_ELEMENT_GROUP = base.CreateObjectSet<VIEW_OBJECT_ELEMENT_GROUP>("VIEW_OBJECT_ELEMENT_GROUP");
                }
                return _VIEW_OBJECT_ELEMENT_GROUP;
            }
        }
        private ObjectSet<VIEW_OBJECT_ELEMENT_GROUP> _VIEW_OBJECT_ELEMENT_GROUP;

        /// <summary>
        /// Set over D_ACT, built once; related rows load lazily on navigation.
        /// </summary>
        public ObjectSet<D_ACT> D_ACT
        {
            get
            {
                if ((_D_ACT == null))
                {
                    _D_ACT = base.CreateObjectSet<D_ACT>("D_ACT");
                }
                return _D_ACT;
            }
        }
        private ObjectSet<D_ACT> _D_ACT;

        /// <summary>
        /// Cached after first use.
        /// </summary>
        public ObjectSet<D_WORK_ELEMENT> D_WORK_ELEMENT
        {
            get
            {
                if ((_D_WORK_ELEMENT == null))
                {
                    _D_WORK_ELEMENT = base.CreateObjectSet<D_WORK_ELEMENT>("D_WORK_ELEMENT");
                }
                return _D_WORK_ELEMENT;
            }
        }
        private ObjectSet<D_WORK_ELEMENT> _D_WORK_ELEMENT;

        /// <summary>
        /// Same create-once pattern, keyed by S_RES_MATERIAL.
        /// </summary>
        public ObjectSet<S_RES_MATERIAL> S_RES_MATERIAL
        {
            get
            {
                if ((_S_RES_MATERIAL == null))
                {
                    _S_RES_MATERIAL = base.CreateObjectSet<S_RES_MATERIAL>("S_RES_MATERIAL");
                }
                return _S_RES_MATERIAL;
            }
        }
        private ObjectSet<S_RES_MATERIAL> _S_RES_MATERIAL;

        /// <summary>
        /// Lazily created set; its companion detail set is TABLES_REPORTS_DETAIL further down.
        /// </summary>
        public ObjectSet<TABLES_REPORTS> TABLES_REPORTS
        {
            get
            {
                if ((_TABLES_REPORTS == null))
                {
                    _TABLES_REPORTS = base.CreateObjectSet<TABLES_REPORTS>("TABLES_REPORTS");
                }
                return _TABLES_REPORTS;
            }
        }
        private ObjectSet<TABLES_REPORTS> _TABLES_REPORTS;

        /// <summary>
        /// Built on demand like the permanent sets; the TEMP_ prefix changes nothing in how the
        /// context handles it.
        /// </summary>
        public ObjectSet<TEMP_SMETA> TEMP_SMETA
        {
            get
            {
                if ((_TEMP_SMETA == null))
                {
                    _TEMP_SMETA = base.CreateObjectSet<TEMP_SMETA>("TEMP_SMETA");
                }
                return _TEMP_SMETA;
            }
        }
        private ObjectSet<TEMP_SMETA> _TEMP_SMETA;

        /// <summary>
        /// Cached set for D_GENERAL_CONTRACT, created on first read.
        /// </summary>
        public ObjectSet<D_GENERAL_CONTRACT> D_GENERAL_CONTRACT
        {
            get
            {
                if ((_D_GENERAL_CONTRACT == null))
                {
                    _D_GENERAL_CONTRACT = base.CreateObjectSet<D_GENERAL_CONTRACT>("D_GENERAL_CONTRACT");
                }
                return _D_GENERAL_CONTRACT;
            }
        }
        private ObjectSet<D_GENERAL_CONTRACT> _D_GENERAL_CONTRACT;

        /// <summary>
        /// Name used exactly as declared in the model.
        /// </summary>
        public ObjectSet<D_NAKRUTKI> D_NAKRUTKI
        {
            get
            {
                if ((_D_NAKRUTKI == null))
                {
                    _D_NAKRUTKI = base.CreateObjectSet<D_NAKRUTKI>("D_NAKRUTKI");
                }
                return _D_NAKRUTKI;
            }
        }
        private ObjectSet<D_NAKRUTKI> _D_NAKRUTKI;

        /// <summary>
        /// Created once per context and then reused.
        /// </summary>
        public ObjectSet<D_OVERWORK> D_OVERWORK
        {
            get
            {
                if ((_D_OVERWORK == null))
                {
                    _D_OVERWORK = base.CreateObjectSet<D_OVERWORK>("D_OVERWORK");
                }
                return _D_OVERWORK;
            }
        }
        private ObjectSet<D_OVERWORK> _D_OVERWORK;

        /// <summary>
        /// Same lazily cached pattern for D_OVERWORK_DETAIL.
        /// </summary>
        public ObjectSet<D_OVERWORK_DETAIL> D_OVERWORK_DETAIL
        {
            get
            {
                if ((_D_OVERWORK_DETAIL == null))
                {
                    _D_OVERWORK_DETAIL = base.CreateObjectSet<D_OVERWORK_DETAIL>("D_OVERWORK_DETAIL");
                }
                return _D_OVERWORK_DETAIL;
            }
        }
        private ObjectSet<D_OVERWORK_DETAIL> _D_OVERWORK_DETAIL;

        /// <summary>
        /// Built on demand; entities added through it stay in memory until SaveChanges.
        /// </summary>
        public ObjectSet<TEMP_SELECTED_OBJECTS> TEMP_SELECTED_OBJECTS
        {
            get
            {
                if ((_TEMP_SELECTED_OBJECTS == null))
                {
                    _TEMP_SELECTED_OBJECTS = base.CreateObjectSet<TEMP_SELECTED_OBJECTS>("TEMP_SELECTED_OBJECTS");
                }
                return _TEMP_SELECTED_OBJECTS;
            }
        }
        private ObjectSet<TEMP_SELECTED_OBJECTS> _TEMP_SELECTED_OBJECTS;

        /// <summary>
        /// Cached set for D_ACT_SANCTION; its detail rows live in a separate set below.
        /// </summary>
        public ObjectSet<D_ACT_SANCTION> D_ACT_SANCTION
        {
            get
            {
                if ((_D_ACT_SANCTION == null))
                {
                    _D_ACT_SANCTION = base.CreateObjectSet<D_ACT_SANCTION>("D_ACT_SANCTION");
                }
                return _D_ACT_SANCTION;
            }
        }
        private ObjectSet<D_ACT_SANCTION> _D_ACT_SANCTION;

        /// <summary>
        /// Created on first read and held in the field below.
        /// </summary>
        public ObjectSet<TABLES_FIELD_TYPE> TABLES_FIELD_TYPE
        {
            get
            {
                if ((_TABLES_FIELD_TYPE == null))
                {
                    _TABLES_FIELD_TYPE = base.CreateObjectSet<TABLES_FIELD_TYPE>("TABLES_FIELD_TYPE");
                }
                return _TABLES_FIELD_TYPE;
            }
        }
        private ObjectSet<TABLES_FIELD_TYPE> _TABLES_FIELD_TYPE;

        /// <summary>
        /// Same create-once pattern for TABLES_INFO.
        /// </summary>
        public ObjectSet<TABLES_INFO> TABLES_INFO
        {
            get
            {
                if ((_TABLES_INFO == null))
                {
                    _TABLES_INFO = base.CreateObjectSet<TABLES_INFO>("TABLES_INFO");
                }
                return _TABLES_INFO;
            }
        }
        private ObjectSet<TABLES_INFO> _TABLES_INFO;

        /// <summary>
        /// Lazily built; reading it does not touch the database.
        /// </summary>
        public ObjectSet<TABLES_TYPE> TABLES_TYPE
        {
            get
            {
                if ((_TABLES_TYPE == null))
                {
                    _TABLES_TYPE = base.CreateObjectSet<TABLES_TYPE>("TABLES_TYPE");
                }
                return _TABLES_TYPE;
            }
        }
        private ObjectSet<TABLES_TYPE> _TABLES_TYPE;

        /// <summary>
        /// Cached set for TABLES_LOG, created the first time it is read.
        /// </summary>
        public ObjectSet<TABLES_LOG> TABLES_LOG
        {
            get
            {
                if ((_TABLES_LOG == null))
                {
                    _TABLES_LOG = base.CreateObjectSet<TABLES_LOG>("TABLES_LOG");
                }
                return _TABLES_LOG;
            }
        }
        private ObjectSet<TABLES_LOG> _TABLES_LOG;

        /// <summary>
        /// Same pattern; separate from the TABLES_REPORTS set and its cache.
        /// </summary>
        public ObjectSet<TABLES_REPORTS_DETAIL> TABLES_REPORTS_DETAIL
        {
            get
            {
                if ((_TABLES_REPORTS_DETAIL == null))
                {
                    _TABLES_REPORTS_DETAIL = base.CreateObjectSet<TABLES_REPORTS_DETAIL>("TABLES_REPORTS_DETAIL");
                }
                return _TABLES_REPORTS_DETAIL;
            }
        }
        private ObjectSet<TABLES_REPORTS_DETAIL> _TABLES_REPORTS_DETAIL;

        /// <summary>
        /// Created on demand and reused for this context's lifetime.
        /// </summary>
        public ObjectSet<TABLES_SETTINGS> TABLES_SETTINGS
        {
            get
            {
                if ((_TABLES_SETTINGS == null))
                {
                    _TABLES_SETTINGS = base.CreateObjectSet<TABLES_SETTINGS>("TABLES_SETTINGS");
                }
                return _TABLES_SETTINGS;
            }
        }
        private ObjectSet<TABLES_SETTINGS> _TABLES_SETTINGS;

        /// <summary>
        /// Lazily created set for D_ACT_DOCUMENT.
        /// </summary>
        public ObjectSet<D_ACT_DOCUMENT> D_ACT_DOCUMENT
        {
            get
            {
                if ((_D_ACT_DOCUMENT == null))
                {
                    _D_ACT_DOCUMENT = base.CreateObjectSet<D_ACT_DOCUMENT>("D_ACT_DOCUMENT");
                }
                return _D_ACT_DOCUMENT;
            }
        }
        private ObjectSet<D_ACT_DOCUMENT> _D_ACT_DOCUMENT;

        /// <summary>
        /// Cached after its first read.
        /// </summary>
        public ObjectSet<D_COMMENT> D_COMMENT
        {
            get
            {
                if ((_D_COMMENT == null))
                {
                    _D_COMMENT = base.CreateObjectSet<D_COMMENT>("D_COMMENT");
                }
                return _D_COMMENT;
            }
        }
        private ObjectSet<D_COMMENT> _D_COMMENT;

        /// <summary>
        /// Same create-once pattern, keyed by D_DEFLATOR.
        /// </summary>
        public ObjectSet<D_DEFLATOR> D_DEFLATOR
        {
            get
            {
                if ((_D_DEFLATOR == null))
                {
                    _D_DEFLATOR = base.CreateObjectSet<D_DEFLATOR>("D_DEFLATOR");
                }
                return _D_DEFLATOR;
            }
        }
        private ObjectSet<D_DEFLATOR> _D_DEFLATOR;

        /// <summary>
        /// Built lazily; the _ADD, _CHANGE and _DEL sets below each keep their own cache.
        /// </summary>
        public ObjectSet<D_DOP_CONTRACT> D_DOP_CONTRACT
        {
            get
            {
                if ((_D_DOP_CONTRACT == null))
                {
                    _D_DOP_CONTRACT = base.CreateObjectSet<D_DOP_CONTRACT>("D_DOP_CONTRACT");
                }
                return _D_DOP_CONTRACT;
            }
        }
        private ObjectSet<D_DOP_CONTRACT> _D_DOP_CONTRACT;

        /// <summary>
        /// Created once on first read.
        /// </summary>
        public ObjectSet<D_DOP_CONTRACT_ADD> D_DOP_CONTRACT_ADD
        {
            get
            {
                if ((_D_DOP_CONTRACT_ADD == null))
                {
                    _D_DOP_CONTRACT_ADD = base.CreateObjectSet<D_DOP_CONTRACT_ADD>("D_DOP_CONTRACT_ADD");
                }
                return _D_DOP_CONTRACT_ADD;
            }
        }
        private ObjectSet<D_DOP_CONTRACT_ADD> _D_DOP_CONTRACT_ADD;

        /// <summary>
        /// Same lazily cached pattern.
        /// </summary>
        public ObjectSet<D_DOP_CONTRACT_CHANGE> D_DOP_CONTRACT_CHANGE
        {
            get
            {
                if ((_D_DOP_CONTRACT_CHANGE == null))
                {
                    _D_DOP_CONTRACT_CHANGE = base.CreateObjectSet<D_DOP_CONTRACT_CHANGE>("D_DOP_CONTRACT_CHANGE");
                }
                return _D_DOP_CONTRACT_CHANGE;
            }
        }
        private ObjectSet<D_DOP_CONTRACT_CHANGE> _D_DOP_CONTRACT_CHANGE;

        /// <summary>
        /// Cached set for D_DOP_CONTRACT_DEL.
        /// </summary>
        public ObjectSet<D_DOP_CONTRACT_DEL> D_DOP_CONTRACT_DEL
        {
            get
            {
                if ((_D_DOP_CONTRACT_DEL == null))
                {
                    _D_DOP_CONTRACT_DEL = base.CreateObjectSet<D_DOP_CONTRACT_DEL>("D_DOP_CONTRACT_DEL");
                }
                return _D_DOP_CONTRACT_DEL;
            }
        }
        private ObjectSet<D_DOP_CONTRACT_DEL> _D_DOP_CONTRACT_DEL;

        /// <summary>
        /// Created on demand and then reused.
        /// </summary>
        public ObjectSet<D_JOURNAL_VEHICLE> D_JOURNAL_VEHICLE
        {
            get
            {
                if ((_D_JOURNAL_VEHICLE == null))
                {
                    _D_JOURNAL_VEHICLE = base.CreateObjectSet<D_JOURNAL_VEHICLE>("D_JOURNAL_VEHICLE");
                }
                return _D_JOURNAL_VEHICLE;
            }
        }
        private ObjectSet<D_JOURNAL_VEHICLE> _D_JOURNAL_VEHICLE;

        /// <summary>
        /// Lower-case name is kept exactly, because both CreateObjectSet and AddObject match the
        /// set by string.
        /// </summary>
        public ObjectSet<sysdiagrams> sysdiagrams
        {
            get
            {
                if ((_sysdiagrams == null))
                {
                    _sysdiagrams = base.CreateObjectSet<sysdiagrams>("sysdiagrams");
                }
                return _sysdiagrams;
            }
        }
        private ObjectSet<sysdiagrams> _sysdiagrams;

        /// <summary>
        /// Same create-once pattern for TABLES_APPLICATION.
        /// </summary>
        public ObjectSet<TABLES_APPLICATION> TABLES_APPLICATION
        {
            get
            {
                if ((_TABLES_APPLICATION == null))
                {
                    _TABLES_APPLICATION = base.CreateObjectSet<TABLES_APPLICATION>("TABLES_APPLICATION");
                }
                return _TABLES_APPLICATION;
            }
        }
        private ObjectSet<TABLES_APPLICATION> _TABLES_APPLICATION;

        /// <summary>
        /// Lazily built and cached.
        /// </summary>
        public ObjectSet<TABLES_LIST> TABLES_LIST
        {
            get
            {
                if ((_TABLES_LIST == null))
                {
                    _TABLES_LIST = base.CreateObjectSet<TABLES_LIST>("TABLES_LIST");
                }
                return _TABLES_LIST;
            }
        }
        private ObjectSet<TABLES_LIST> _TABLES_LIST;

        /// <summary>
        /// Created on first read; the name is used as it stands in the model.
        /// </summary>
        public ObjectSet<D_OBJECT_TYPE_POKR> D_OBJECT_TYPE_POKR
        {
            get
            {
                if ((_D_OBJECT_TYPE_POKR == null))
                {
                    _D_OBJECT_TYPE_POKR = base.CreateObjectSet<D_OBJECT_TYPE_POKR>("D_OBJECT_TYPE_POKR");
                }
                return _D_OBJECT_TYPE_POKR;
            }
        }
        private ObjectSet<D_OBJECT_TYPE_POKR> _D_OBJECT_TYPE_POKR;

        /// <summary>
        /// Cached set for S_TYPE_POKR.
        /// </summary>
        public ObjectSet<S_TYPE_POKR> S_TYPE_POKR
        {
            get
            {
                if ((_S_TYPE_POKR == null))
                {
                    _S_TYPE_POKR = base.CreateObjectSet<S_TYPE_POKR>("S_TYPE_POKR");
                }
                return _S_TYPE_POKR;
            }
        }
        private ObjectSet<S_TYPE_POKR> _S_TYPE_POKR;

        /// <summary>
        /// Same lazily cached pattern for D_ACT_SANCTION_DETAIL.
        /// </summary>
        public ObjectSet<D_ACT_SANCTION_DETAIL> D_ACT_SANCTION_DETAIL
        {
            get
            {
                if ((_D_ACT_SANCTION_DETAIL == null))
                {
                    _D_ACT_SANCTION_DETAIL = base.CreateObjectSet<D_ACT_SANCTION_DETAIL>("D_ACT_SANCTION_DETAIL");
                }
                return _D_ACT_SANCTION_DETAIL;
            }
        }
        private ObjectSet<D_ACT_SANCTION_DETAIL> _D_ACT_SANCTION_DETAIL;

        /// <summary>
        /// Set over D_OBJECT, built once per context.
        /// </summary>
        public ObjectSet<D_OBJECT> D_OBJECT
        {
            get
            {
                if ((_D_OBJECT == null))
                {
                    _D_OBJECT = base.CreateObjectSet<D_OBJECT>("D_OBJECT");
                }
                return _D_OBJECT;
            }
        }
        private ObjectSet<D_OBJECT> _D_OBJECT;

        /// <summary>
        /// Created on demand and then shared by later reads.
        /// </summary>
        public ObjectSet<D_VIRTUAL_OBJECT_CONTRACT> D_VIRTUAL_OBJECT_CONTRACT
        {
            get
            {
                if ((_D_VIRTUAL_OBJECT_CONTRACT == null))
                {
                    _D_VIRTUAL_OBJECT_CONTRACT = base.CreateObjectSet<D_VIRTUAL_OBJECT_CONTRACT>("D_VIRTUAL_OBJECT_CONTRACT");
                }
                return _D_VIRTUAL_OBJECT_CONTRACT;
            }
        }
        private ObjectSet<D_VIRTUAL_OBJECT_CONTRACT> _D_VIRTUAL_OBJECT_CONTRACT;

        /// <summary>
        /// Cached after first use; D_JOURNAL_MESSAGE and D_JOURNAL_VEHICLE are separate sets.
        /// </summary>
        public ObjectSet<D_JOURNAL> D_JOURNAL
        {
            get
            {
                if ((_D_JOURNAL == null))
                {
                    _D_JOURNAL = base.CreateObjectSet<D_JOURNAL>("D_JOURNAL");
                }
                return _D_JOURNAL;
            }
        }
        private ObjectSet<D_JOURNAL> _D_JOURNAL;

        /// <summary>
        /// Same create-once pattern.
        /// </summary>
        public ObjectSet<D_VIRTUAL_OBJECT_MONTH> D_VIRTUAL_OBJECT_MONTH
        {
            get
            {
                if ((_D_VIRTUAL_OBJECT_MONTH == null))
                {
                    _D_VIRTUAL_OBJECT_MONTH = base.CreateObjectSet<D_VIRTUAL_OBJECT_MONTH>("D_VIRTUAL_OBJECT_MONTH");
                }
                return _D_VIRTUAL_OBJECT_MONTH;
            }
        }
        private ObjectSet<D_VIRTUAL_OBJECT_MONTH> _D_VIRTUAL_OBJECT_MONTH;

        /// <summary>
        /// Lazily created set for D_VIRTUAL_OBJECT_WORK.
        /// </summary>
        public ObjectSet<D_VIRTUAL_OBJECT_WORK> D_VIRTUAL_OBJECT_WORK
        {
            get
            {
                if ((_D_VIRTUAL_OBJECT_WORK == null))
                {
                    _D_VIRTUAL_OBJECT_WORK = base.CreateObjectSet<D_VIRTUAL_OBJECT_WORK>("D_VIRTUAL_OBJECT_WORK");
                }
                return _D_VIRTUAL_OBJECT_WORK;
            }
        }
        private ObjectSet<D_VIRTUAL_OBJECT_WORK> _D_VIRTUAL_OBJECT_WORK;

        /// <summary>
        /// Last of the cached set properties; built the first time it is read.
        /// </summary>
        public ObjectSet<D_VIRTUAL_OBJECT> D_VIRTUAL_OBJECT
        {
            get
            {
                if ((_D_VIRTUAL_OBJECT == null))
                {
                    _D_VIRTUAL_OBJECT = base.CreateObjectSet<D_VIRTUAL_OBJECT>("D_VIRTUAL_OBJECT");
                }
                return _D_VIRTUAL_OBJECT;
            }
        }
        private ObjectSet<D_VIRTUAL_OBJECT> _D_VIRTUAL_OBJECT;

        /// <summary>
        /// Marks the entity Added in the TABLES_ROLES set; its INSERT runs only when SaveChanges is
        /// called on this context.
        /// </summary>
        public void AddToTABLES_ROLES(TABLES_ROLES tABLES_ROLES)
        {
            base.AddObject("TABLES_ROLES", tABLES_ROLES);
        }

        /// <summary>
        /// Goes through AddObject with the set name, not through the cached ObjectSet, so it works
        /// even if the D_CONTRACTOR property was never read.
        /// </summary>
        public void AddToD_CONTRACTOR(D_CONTRACTOR d_CONTRACTOR)
        {
            base.AddObject("D_CONTRACTOR", d_CONTRACTOR);
        }

        /// <summary>
        /// Detached related objects reachable from the entity are added along with it as one graph.
        /// </summary>
        public void AddToD_GENERAL_CONTRACTOR(D_GENERAL_CONTRACTOR d_GENERAL_CONTRACTOR)
        {
            base.AddObject("D_GENERAL_CONTRACTOR", d_GENERAL_CONTRACTOR);
        }

        /// <summary>
        /// An entity still attached to another context cannot be added here until it is detached
        /// there.
        /// </summary>
        public void AddToTABLES_USERS(TABLES_USERS tABLES_USERS)
        {
            base.AddObject("TABLES_USERS", tABLES_USERS);
        }

        /// <summary>
        /// A key clash with a stored row surfaces as an exception from SaveChanges, not from this
        /// call.
        /// </summary>
        public void AddToS_WORK(S_WORK s_WORK)
        {
            base.AddObject("S_WORK", s_WORK);
        }

        /// <summary>
        /// Adds to S_UNIT by set name; the entity's type must match that set.
        /// </summary>
        public void AddToS_UNIT(S_UNIT s_UNIT)
        {
            base.AddObject("S_UNIT", s_UNIT);
        }

        /// <summary>
        /// Queued as Added; queries against the database will not return it until it is saved.
        /// </summary>
        public void AddToS_WORK_GROUP(S_WORK_GROUP s_WORK_GROUP)
        {
            base.AddObject("S_WORK_GROUP", s_WORK_GROUP);
        }

        /// <summary>
        /// The set name string must match the model, as in the matching property getter.
        /// </summary>
        public void AddToS_WORK_DETAIL(S_WORK_DETAIL s_WORK_DETAIL)
        {
            base.AddObject("S_WORK_DETAIL", s_WORK_DETAIL);
        }

        /// <summary>
        /// Tracks the entity as Added in S_TYPE_OBJECT.
        /// </summary>
        public void AddToS_TYPE_OBJECT(S_TYPE_OBJECT s_TYPE_OBJECT)
        {
            base.AddObject("S_TYPE_OBJECT", s_TYPE_OBJECT);
        }

        /// <summary>
        /// Insert is deferred to SaveChanges on this context.
        /// </summary>
        public void AddToS_STATUS_OBJECT(S_STATUS_OBJECT s_STATUS_OBJECT)
        {
            base.AddObject("S_STATUS_OBJECT", s_STATUS_OBJECT);
        }

        /// <summary>
        /// Same AddObject call with the S_RES_MACHINIST set name.
        /// </summary>
        public void AddToS_RES_MACHINIST(S_RES_MACHINIST s_RES_MACHINIST)
        {
            base.AddObject("S_RES_MACHINIST", s_RES_MACHINIST);
        }

        /// <summary>
        /// Queued for insert into S_RES_MECHANISM on the next SaveChanges.
        /// </summary>
        public void AddToS_RES_MECHANISM(S_RES_MECHANISM s_RES_MECHANISM)
        {
            base.AddObject("S_RES_MECHANISM", s_RES_MECHANISM);
        }

        /// <summary>
        /// Related objects on the entity join the context with it.
        /// </summary>
        public void AddToS_RES_WORKER(S_RES_WORKER s_RES_WORKER)
        {
            base.AddObject("S_RES_WORKER", s_RES_WORKER);
        }

        /// <summary>
        /// Tracks the entity as Added; nothing is sent yet.
        /// </summary>
        public void AddToS_CLIMAT_ZONE(S_CLIMAT_ZONE s_CLIMAT_ZONE)
        {
            base.AddObject("S_CLIMAT_ZONE", s_CLIMAT_ZONE);
        }

        /// <summary>
        /// Same pattern for S_EXPL_CATEGORY.
        /// </summary>
        public void AddToS_EXPL_CATEGORY(S_EXPL_CATEGORY s_EXPL_CATEGORY)
        {
            base.AddObject("S_EXPL_CATEGORY", s_EXPL_CATEGORY);
        }

        /// <summary>
        /// Adds a D_ROAD entity; it is inserted with the other pending changes when SaveChanges
        /// runs.
        /// </summary>
        public void AddToD_ROAD(D_ROAD d_ROAD)
        {
            base.AddObject("D_ROAD", d_ROAD);
        }

        /// <summary>
        /// Queued for insert into S_OKRUG.
        /// </summary>
        public void AddToS_OKRUG(S_OKRUG s_OKRUG)
        {
            base.AddObject("S_OKRUG", s_OKRUG);
        }

        /// <summary>
        /// Same AddObject call, keyed by S_BRIDGE_MATERIAL.
        /// </summary>
        public void AddToS_BRIDGE_MATERIAL(S_BRIDGE_MATERIAL s_BRIDGE_MATERIAL)
        {
            base.AddObject("S_BRIDGE_MATERIAL", s_BRIDGE_MATERIAL);
        }

        /// <summary>
        /// Tracks the entity as Added in S_TYPE_BRIDGE.
        /// </summary>
        public void AddToS_TYPE_BRIDGE(S_TYPE_BRIDGE s_TYPE_BRIDGE)
        {
            base.AddObject("S_TYPE_BRIDGE", s_TYPE_BRIDGE);
        }

        /// <summary>
        /// Insert waits for SaveChanges.
        /// </summary>
        public void AddToTABLES_NEWS(TABLES_NEWS tABLES_NEWS)
        {
            base.AddObject("TABLES_NEWS", tABLES_NEWS);
        }

        /// <summary>
        /// Same pattern for TABLES_UPDATES.
        /// </summary>
        public void AddToTABLES_UPDATES(TABLES_UPDATES tABLES_UPDATES)
        {
            base.AddObject("TABLES_UPDATES", tABLES_UPDATES);
        }

        /// <summary>
        /// Queued as Added in S_TYPE_CONTRACT.
        /// </summary>
        public void AddToS_TYPE_CONTRACT(S_TYPE_CONTRACT s_TYPE_CONTRACT)
        {
            base.AddObject("S_TYPE_CONTRACT", s_TYPE_CONTRACT);
        }

        /// <summary>
        /// Adds a D_CONTRACT entity; related objects reachable from it are added too.
        /// </summary>
        public void AddToD_CONTRACT(D_CONTRACT d_CONTRACT)
        {
            base.AddObject("D_CONTRACT", d_CONTRACT);
        }

        /// <summary>
        /// Same AddObject call for D_MONTH.
        /// </summary>
        public void AddToD_MONTH(D_MONTH d_MONTH)
        {
            base.AddObject("D_MONTH", d_MONTH);
        }

        /// <summary>
        /// Tracks the entity as Added in D_OBJECT_ELEMENT.
        /// </summary>
        public void AddToD_OBJECT_ELEMENT(D_OBJECT_ELEMENT d_OBJECT_ELEMENT)
        {
            base.AddObject("D_OBJECT_ELEMENT", d_OBJECT_ELEMENT);
        }

        /// <summary>
        /// Insert deferred to SaveChanges.
        /// </summary>
        public void AddToS_SEASON(S_SEASON s_SEASON)
        {
            base.AddObject("S_SEASON", s_SEASON);
        }

        /// <summary>
        /// Same pattern for S_SANCTION_GROUP.
        /// </summary>
        public void AddToS_SANCTION_GROUP(S_SANCTION_GROUP s_SANCTION_GROUP)
        {
            base.AddObject("S_SANCTION_GROUP", s_SANCTION_GROUP);
        }

        /// <summary>
        /// Queued for insert into S_SANCTION.
        /// </summary>
        public void AddToS_SANCTION(S_SANCTION s_SANCTION)
        {
            base.AddObject("S_SANCTION", s_SANCTION);
        }

        /// <summary>
        /// Tracks the entity as Added.
        /// </summary>
        public void AddToS_TYPE_BLOCK(S_TYPE_BLOCK s_TYPE_BLOCK)
        {
            base.AddObject("S_TYPE_BLOCK", s_TYPE_BLOCK);
        }

        /// <summary>
        /// Same AddObject call, keyed by S_CICLIC.
        /// </summary>
        public void AddToS_CICLIC(S_CICLIC s_CICLIC)
        {
            base.AddObject("S_CICLIC", s_CICLIC);
        }

        /// <summary>
        /// Queued for insert into S_CICLIC_DETAIL.
        /// </summary>
        public void AddToS_CICLIC_DETAIL(S_CICLIC_DETAIL s_CICLIC_DETAIL)
        {
            base.AddObject("S_CICLIC_DETAIL", s_CICLIC_DETAIL);
        }

        /// <summary>
        /// Tracks the entity as Added in S_REGION.
        /// </summary>
        public void AddToS_REGION(S_REGION s_REGION)
        {
            base.AddObject("S_REGION", s_REGION);
        }

        /// <summary>
        /// Same pattern for S_ELEMENT.
        /// </summary>
        public void AddToS_ELEMENT(S_ELEMENT s_ELEMENT)
        {
            base.AddObject("S_ELEMENT", s_ELEMENT);
        }

        /// <summary>
        /// Queued as Added in S_WORK_RES_MACHINIST.
        /// </summary>
        public void AddToS_WORK_RES_MACHINIST(S_WORK_RES_MACHINIST s_WORK_RES_MACHINIST)
        {
            base.AddObject("S_WORK_RES_MACHINIST", s_WORK_RES_MACHINIST);
        }

        /// <summary>
        /// Same AddObject call for S_WORK_RES_MATERIAL.
        /// </summary>
        public void AddToS_WORK_RES_MATERIAL(S_WORK_RES_MATERIAL s_WORK_RES_MATERIAL)
        {
            base.AddObject("S_WORK_RES_MATERIAL", s_WORK_RES_MATERIAL);
        }

        /// <summary>
        /// Insert deferred until SaveChanges.
        /// </summary>
        public void AddToS_WORK_RES_MECHANISM(S_WORK_RES_MECHANISM s_WORK_RES_MECHANISM)
        {
            base.AddObject("S_WORK_RES_MECHANISM", s_WORK_RES_MECHANISM);
        }

        /// <summary>
        /// Tracks the entity as Added in S_WORK_RES_WORKER.
        /// </summary>
        public void AddToS_WORK_RES_WORKER(S_WORK_RES_WORKER s_WORK_RES_WORKER)
        {
            base.AddObject("S_WORK_RES_WORKER", s_WORK_RES_WORKER);
        }

        /// <summary>
        /// Same pattern for D_MAKER.
        /// </summary>
        public void AddToD_MAKER(D_MAKER d_MAKER)
        {
            base.AddObject("D_MAKER", d_MAKER);
        }

        /// <summary>
        /// Queued for insert into S_TYPE_ELEMENT.
        /// </summary>
        public void AddToS_TYPE_ELEMENT(S_TYPE_ELEMENT s_TYPE_ELEMENT)
        {
            base.AddObject("S_TYPE_ELEMENT", s_TYPE_ELEMENT);
        }

        /// <summary>
        /// Tracks the entity as Added in S_TYPE_MESSAGE.
        /// </summary>
        public void AddToS_TYPE_MESSAGE(S_TYPE_MESSAGE s_TYPE_MESSAGE)
        {
            base.AddObject("S_TYPE_MESSAGE", s_TYPE_MESSAGE);
        }

        /// <summary>
        /// Same AddObject call, keyed by D_OBJECT_CONTRACT.
        /// </summary>
        public void AddToD_OBJECT_CONTRACT(D_OBJECT_CONTRACT d_OBJECT_CONTRACT)
        {
            base.AddObject("D_OBJECT_CONTRACT", d_OBJECT_CONTRACT);
        }

        /// <summary>
        /// Queued as Added in D_JOURNAL_MESSAGE.
        /// </summary>
        public void AddToD_JOURNAL_MESSAGE(D_JOURNAL_MESSAGE d_JOURNAL_MESSAGE)
        {
            base.AddObject("D_JOURNAL_MESSAGE", d_JOURNAL_MESSAGE);
        }

        /// <summary>
        /// Passes the set name VIEW_OBJECT_ELEMENT_GROUP to AddObject like every other AddTo
        /// method.
        /// </summary>
        public void AddToVIEW_OBJECT_ELEMENT_GROUP(VIEW_OBJECT_ELEMENT_GROUP vIEW_OBJECT_ELEMENT_GROUP)
        {
            base.AddObject("VIEW_OBJECT_ELEMENT_GROUP", vIEW_OBJECT_ELEMENT_GROUP);
        }

        /// <summary>
        /// Adds a D_ACT entity; attached related objects join it.
        /// </summary>
        public void AddToD_ACT(D_ACT d_ACT)
        {
            base.AddObject("D_ACT", d_ACT);
        }

        /// <summary>
        /// Same pattern for D_WORK_ELEMENT.
        /// </summary>
        public void AddToD_WORK_ELEMENT(D_WORK_ELEMENT d_WORK_ELEMENT)
        {
            base.AddObject("D_WORK_ELEMENT", d_WORK_ELEMENT);
        }

        /// <summary>
        /// Queued for insert into S_RES_MATERIAL.
        /// </summary>
        public void AddToS_RES_MATERIAL(S_RES_MATERIAL s_RES_MATERIAL)
        {
            base.AddObject("S_RES_MATERIAL", s_RES_MATERIAL);
        }

        /// <summary>
        /// Tracks the entity as Added in TABLES_REPORTS.
        /// </summary>
        public void AddToTABLES_REPORTS(TABLES_REPORTS tABLES_REPORTS)
        {
            base.AddObject("TABLES_REPORTS", tABLES_REPORTS);
        }

        /// <summary>
        /// Same AddObject call for TEMP_SMETA.
        /// </summary>
        public void AddToTEMP_SMETA(TEMP_SMETA tEMP_SMETA)
        {
            base.AddObject("TEMP_SMETA", tEMP_SMETA);
        }

        /// <summary>
        /// Queued as Added in D_GENERAL_CONTRACT.
        /// </summary>
        public void AddToD_GENERAL_CONTRACT(D_GENERAL_CONTRACT d_GENERAL_CONTRACT)
        {
            base.AddObject("D_GENERAL_CONTRACT", d_GENERAL_CONTRACT);
        }

        /// <summary>
        /// Insert deferred to SaveChanges.
        /// </summary>
        public void AddToD_NAKRUTKI(D_NAKRUTKI d_NAKRUTKI)
        {
            base.AddObject("D_NAKRUTKI", d_NAKRUTKI);
        }

        /// <summary>
        /// Same pattern for D_OVERWORK.
        /// </summary>
        public void AddToD_OVERWORK(D_OVERWORK d_OVERWORK)
        {
            base.AddObject("D_OVERWORK", d_OVERWORK);
        }

        /// <summary>
        /// Tracks the entity as Added in D_OVERWORK_DETAIL.
        /// </summary>
        public void AddToD_OVERWORK_DETAIL(D_OVERWORK_DETAIL d_OVERWORK_DETAIL)
        {
            base.AddObject("D_OVERWORK_DETAIL", d_OVERWORK_DETAIL);
        }

        /// <summary>
        /// Queued for insert into TEMP_SELECTED_OBJECTS.
        /// </summary>
        public void AddToTEMP_SELECTED_OBJECTS(TEMP_SELECTED_OBJECTS tEMP_SELECTED_OBJECTS)
        {
            base.AddObject("TEMP_SELECTED_OBJECTS", tEMP_SELECTED_OBJECTS);
        }

        /// <summary>
        /// Same AddObject call, keyed by D_ACT_SANCTION.
        /// </summary>
        public void AddToD_ACT_SANCTION(D_ACT_SANCTION d_ACT_SANCTION)
        {
            base.AddObject("D_ACT_SANCTION", d_ACT_SANCTION);
        }

        /// <summary>
        /// Tracks the entity as Added in TABLES_FIELD_TYPE.
        /// </summary>
        public void AddToTABLES_FIELD_TYPE(TABLES_FIELD_TYPE tABLES_FIELD_TYPE)
        {
            base.AddObject("TABLES_FIELD_TYPE", tABLES_FIELD_TYPE);
        }

        /// <summary>
        /// Same pattern for TABLES_INFO.
        /// </summary>
        public void AddToTABLES_INFO(TABLES_INFO tABLES_INFO)
        {
            base.AddObject("TABLES_INFO", tABLES_INFO);
        }

        /// <summary>
        /// Queued as Added in TABLES_TYPE.
        /// </summary>
        public void AddToTABLES_TYPE(TABLES_TYPE tABLES_TYPE)
        {
            base.AddObject("TABLES_TYPE", tABLES_TYPE);
        }

        /// <summary>
        /// Insert deferred to SaveChanges.
        /// </summary>
        public void AddToTABLES_LOG(TABLES_LOG tABLES_LOG)
        {
            base.AddObject("TABLES_LOG", tABLES_LOG);
        }

        /// <summary>
        /// Same AddObject call for TABLES_REPORTS_DETAIL.
        /// </summary>
        public void AddToTABLES_REPORTS_DETAIL(TABLES_REPORTS_DETAIL tABLES_REPORTS_DETAIL)
        {
            base.AddObject("TABLES_REPORTS_DETAIL", tABLES_REPORTS_DETAIL);
        }

        /// <summary>
        /// Tracks the entity as Added in TABLES_SETTINGS.
        /// </summary>
        public void AddToTABLES_SETTINGS(TABLES_SETTINGS tABLES_SETTINGS)
        {
            base.AddObject("TABLES_SETTINGS", tABLES_SETTINGS);
        }

        /// <summary>
        /// Queued for insert into D_ACT_DOCUMENT.
        /// </summary>
        public void AddToD_ACT_DOCUMENT(D_ACT_DOCUMENT d_ACT_DOCUMENT)
        {
            base.AddObject("D_ACT_DOCUMENT", d_ACT_DOCUMENT);
        }

        /// <summary>
        /// Same pattern for D_COMMENT.
        /// </summary>
        public void AddToD_COMMENT(D_COMMENT d_COMMENT)
        {
            base.AddObject("D_COMMENT", d_COMMENT);
        }

        /// <summary>
        /// Tracks the entity as Added in D_DEFLATOR.
        /// </summary>
        public void AddToD_DEFLATOR(D_DEFLATOR d_DEFLATOR)
        {
            base.AddObject("D_DEFLATOR", d_DEFLATOR);
        }

        /// <summary>
        /// Same AddObject call, keyed by D_DOP_CONTRACT.
        /// </summary>
        public void AddToD_DOP_CONTRACT(D_DOP_CONTRACT d_DOP_CONTRACT)
        {
            base.AddObject("D_DOP_CONTRACT", d_DOP_CONTRACT);
        }

        /// <summary>
        /// Queued as Added in D_DOP_CONTRACT_ADD.
        /// </summary>
        public void AddToD_DOP_CONTRACT_ADD(D_DOP_CONTRACT_ADD d_DOP_CONTRACT_ADD)
        {
            base.AddObject("D_DOP_CONTRACT_ADD", d_DOP_CONTRACT_ADD);
        }

        /// <summary>
        /// Same pattern for D_DOP_CONTRACT_CHANGE.
        /// </summary>
        public void AddToD_DOP_CONTRACT_CHANGE(D_DOP_CONTRACT_CHANGE d_DOP_CONTRACT_CHANGE)
        {
            base.AddObject("D_DOP_CONTRACT_CHANGE", d_DOP_CONTRACT_CHANGE);
        }

        /// <summary>
        /// Tracks the entity as Added in D_DOP_CONTRACT_DEL.
        /// </summary>
        public void AddToD_DOP_CONTRACT_DEL(D_DOP_CONTRACT_DEL d_DOP_CONTRACT_DEL)
        {
            base.AddObject("D_DOP_CONTRACT_DEL", d_DOP_CONTRACT_DEL);
        }

        /// <summary>
        /// Queued for insert into D_JOURNAL_VEHICLE.
        /// </summary>
        public void AddToD_JOURNAL_VEHICLE(D_JOURNAL_VEHICLE d_JOURNAL_VEHICLE)
        {
            base.AddObject("D_JOURNAL_VEHICLE", d_JOURNAL_VEHICLE);
        }

        /// <summary>
        /// The parameter shares the type's name; inside the body it refers to the argument.
        /// </summary>
        public void AddTosysdiagrams(sysdiagrams sysdiagrams)
        {
            base.AddObject("sysdiagrams", sysdiagrams);
        }

        /// <summary>
        /// Tracks the entity as Added in TABLES_APPLICATION.
        /// </summary>
        public void AddToTABLES_APPLICATION(TABLES_APPLICATION tABLES_APPLICATION)
        {
            base.AddObject("TABLES_APPLICATION", tABLES_APPLICATION);
        }

        /// <summary>
        /// Same pattern for TABLES_LIST.
        /// </summary>
        public void AddToTABLES_LIST(TABLES_LIST tABLES_LIST)
        {
            base.AddObject("TABLES_LIST", tABLES_LIST);
        }

        /// <summary>
        /// Queued as Added in D_OBJECT_TYPE_POKR.
        /// </summary>
        public void AddToD_OBJECT_TYPE_POKR(D_OBJECT_TYPE_POKR d_OBJECT_TYPE_POKR)
        {
            base.AddObject("D_OBJECT_TYPE_POKR", d_OBJECT_TYPE_POKR);
        }

        /// <summary>
        /// Same AddObject call, keyed by S_TYPE_POKR.
        /// </summary>
        public void AddToS_TYPE_POKR(S_TYPE_POKR s_TYPE_POKR)
        {
            base.AddObject("S_TYPE_POKR", s_TYPE_POKR);
        }

        /// <summary>
        /// Tracks the entity as Added in D_ACT_SANCTION_DETAIL.
        /// </summary>
        public void AddToD_ACT_SANCTION_DETAIL(D_ACT_SANCTION_DETAIL d_ACT_SANCTION_DETAIL)
        {
            base.AddObject("D_ACT_SANCTION_DETAIL", d_ACT_SANCTION_DETAIL);
        }

        /// <summary>
        /// Adds a D_OBJECT entity; related objects reachable from it are added too.
        /// </summary>
        public void AddToD_OBJECT(D_OBJECT d_OBJECT)
        {
            base.AddObject("D_OBJECT", d_OBJECT);
        }

        /// <summary>
        /// Queued for insert into D_VIRTUAL_OBJECT_CONTRACT.
        /// </summary>
        public void AddToD_VIRTUAL_OBJECT_CONTRACT(D_VIRTUAL_OBJECT_CONTRACT d_VIRTUAL_OBJECT_CONTRACT)
        {
            base.AddObject("D_VIRTUAL_OBJECT_CONTRACT", d_VIRTUAL_OBJECT_CONTRACT);
        }

        /// <summary>
        /// Same pattern for D_JOURNAL.
        /// </summary>
        public void AddToD_JOURNAL(D_JOURNAL d_JOURNAL)
        {
            base.AddObject("D_JOURNAL", d_JOURNAL);
        }

        /// <summary>
        /// Tracks the entity as Added in D_VIRTUAL_OBJECT_MONTH.
        /// </summary>
        public void AddToD_VIRTUAL_OBJECT_MONTH(D_VIRTUAL_OBJECT_MONTH d_VIRTUAL_OBJECT_MONTH)
        {
            base.AddObject("D_VIRTUAL_OBJECT_MONTH", d_VIRTUAL_OBJECT_MONTH);
        }

        /// <summary>
        /// Same AddObject call for D_VIRTUAL_OBJECT_WORK.
        /// </summary>
        public void AddToD_VIRTUAL_OBJECT_WORK(D_VIRTUAL_OBJECT_WORK d_VIRTUAL_OBJECT_WORK)
        {
            base.AddObject("D_VIRTUAL_OBJECT_WORK", d_VIRTUAL_OBJECT_WORK);
        }

        /// <summary>
        /// Queued as Added in D_VIRTUAL_OBJECT; inserted with all other pending additions on
        /// SaveChanges.
        /// </summary>
        public void AddToD_VIRTUAL_OBJECT(D_VIRTUAL_OBJECT d_VIRTUAL_OBJECT)
        {
            base.AddObject("D_VIRTUAL_OBJECT", d_VIRTUAL_OBJECT);
        }

        /// <summary>
        /// Runs the CALC_NORM_SMETA function import at once, with one nullable int argument, and
        /// returns the int that ExecuteFunction reports.
        /// </summary>
        public int CALC_NORM_SMETA(Nullable<int> c_ROAD)
        {
            ObjectParameter cROADParameter;

            // Two constructors are needed: a value lets ObjectParameter infer int, but a null
            // value carries no type, so the null case must name the type itself.
            if (c_ROAD.HasValue)
            {
                // For example, c_ROAD = 12 gives a parameter named C_ROAD holding 12, typed int
                // from the value.
                cROADParameter = new ObjectParameter("C_ROAD", c_ROAD);
            }
            else
            {
                // With c_ROAD null the parameter is typed int and keeps a null value, which
                // reaches the function as a database NULL.
                cROADParameter = new ObjectParameter("C_ROAD", typeof(int));
            }

            // Executes immediately and does not call SaveChanges, so entities still pending from
            // AddTo calls are not in the database when the function runs.
            return base.ExecuteFunction("CALC_NORM_SMETA", cROADParameter);
        }

        /// <summary>
        /// Runs the ReportRoadsByContract function import with three nullable ints and two strings;
        /// each null argument becomes a typed parameter with no value.
        /// </summary>
        public int ReportRoadsByContract(Nullable<int> tYPE_OBJECT_ID, Nullable<int> gENERAL_CONTRACT_ID, Nullable<int> cONTRACT_ID, string uSER_NAME, string rEPORT_LINK)
        {
            ObjectParameter tYPE_OBJECT_IDParameter;

            // Same branching as in CALC_NORM_SMETA: a value lets the type be inferred, null needs
            // typeof(int).
            if (tYPE_OBJECT_ID.HasValue)
            {
                // Parameter names such as TYPE_OBJECT_ID must match the names declared on the
                // function import in the model.
                tYPE_OBJECT_IDParameter = new ObjectParameter("TYPE_OBJECT_ID", tYPE_OBJECT_ID);
            }
            else
            {
                tYPE_OBJECT_IDParameter = new ObjectParameter("TYPE_OBJECT_ID", typeof(int));
            }

            ObjectParameter gENERAL_CONTRACT_IDParameter;

            // For example, gENERAL_CONTRACT_ID = null gives GENERAL_CONTRACT_ID typed int with a
            // null value, while 4 gives a parameter holding 4.
            if (gENERAL_CONTRACT_ID.HasValue)
            {
                gENERAL_CONTRACT_IDParameter = new ObjectParameter("GENERAL_CONTRACT_ID", gENERAL_CONTRACT_ID);
            }
            else
            {
                gENERAL_CONTRACT_IDParameter = new ObjectParameter("GENERAL_CONTRACT_ID", typeof(int));
            }

            ObjectParameter cONTRACT_IDParameter;

            // Handled the same way as the two ids above; each argument is checked independently.
            if (cONTRACT_ID.HasValue)
            {
                cONTRACT_IDParameter = new ObjectParameter("CONTRACT_ID", cONTRACT_ID);
            }
            else
            {
                cONTRACT_IDParameter = new ObjectParameter("CONTRACT_ID", typeof(int));
            }

            ObjectParameter uSER_NAMEParameter;

            // Strings are tested only for null, so an empty string is passed as an empty value
            // rather than as NULL.
            if (uSER_NAME != null)
            {
                uSER_NAMEParameter = new ObjectParameter("USER_NAME", uSER_NAME);
            }
            else
            {
                // A null user name still needs a string-typed parameter, since a null value alone
                // gives ObjectParameter no type.
                uSER_NAMEParameter = new ObjectParameter("USER_NAME", typeof(string));
            }

            ObjectParameter rEPORT_LINKParameter;

            // Same null test as USER_NAME; an empty REPORT_LINK is sent as empty text.
            if (rEPORT_LINK != null)
            {
                rEPORT_LINKParameter = new ObjectParameter("REPORT_LINK", rEPORT_LINK);
            }
            else
            {
                rEPORT_LINKParameter = new ObjectParameter("REPORT_LINK", typeof(string));
            }

            // All five parameters are always passed, null or not; the call runs at once without
            // saving pending changes, and its int result comes from ExecuteFunction.
            return base.ExecuteFunction("ReportRoadsByContract", tYPE_OBJECT_IDParameter, gENERAL_CONTRACT_IDParameter, cONTRACT_IDParameter, uSER_NAMEParameter, rEPORT_LINKParameter);
        }
    }
}
