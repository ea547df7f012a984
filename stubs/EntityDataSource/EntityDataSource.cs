// Stands in for System.Web.UI.WebControls.EntityDataSource (System.Web.Entity), which Mono does not ship.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Data.Metadata.Edm;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Web.Compilation;
using System.Web.Hosting;

namespace System.Web.UI.WebControls
{
    /// <summary>
    /// Data source control over an EF4 ObjectContext: the context is the ContextTypeName type, or the
    /// ObjectContext class named after DefaultContainerName, or a plain ObjectContext on ConnectionString.
    /// Where, OrderBy, Select and Include are Entity SQL fragments handed to the ObjectQuery builder methods.
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class EntityDataSource : DataSourceControl
    {
        private EntityDataSourceView view;
        private ParameterCollection whereParameters, selectParameters, insertParameters, updateParameters, deleteParameters;
        private string where, orderBy, select, include, entitySetName, entityTypeFilter;
        private bool autoGenerateWhereClause;
        private ObjectContext context;
        private SetInfo set;

        public EntityDataSource()
        {
            // EnableFlattening defaults to true as in System.Web.Entity, but the results here are
            // never wrapped. The real control, with flattening on, hands out wrapper objects that
            // expose complex-type members and related keys as extra properties. Here the query
            // results themselves reach the bound control, so field names of such sub-properties do
            // not resolve.
            AutoPage = AutoSort = EnableFlattening = StoreOriginalValuesInViewState = true;
        }

        public string ConnectionString { get; set; }
        public string DefaultContainerName { get; set; }
        public string ContextTypeName { get; set; }
        public string EntitySetName { get { return entitySetName; } set { entitySetName = value; Changed(); } }
        public string EntityTypeFilter { get { return entityTypeFilter; } set { entityTypeFilter = value; Changed(); } }
        public string Where { get { return where; } set { where = value; Changed(); } }
        public string OrderBy { get { return orderBy; } set { orderBy = value; Changed(); } }
        public string Select { get { return select; } set { select = value; Changed(); } }
        public string Include { get { return include; } set { include = value; Changed(); } }
        public bool AutoGenerateWhereClause { get { return autoGenerateWhereClause; } set { autoGenerateWhereClause = value; Changed(); } }
        public bool AutoPage { get; set; }
        public bool AutoSort { get; set; }
        public bool EnableInsert { get; set; }
        public bool EnableUpdate { get; set; }
        public bool EnableDelete { get; set; }
        /// <summary>Accepted for the markup; entities are handed out as they are.</summary>
        public bool EnableFlattening { get; set; }
        /// <summary>Accepted for the markup; updates and deletes find the entity by its keys.</summary>
        public bool StoreOriginalValuesInViewState { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty), MergableProperty(false), DefaultValue(null)]
        public ParameterCollection WhereParameters { get { return Params(ref whereParameters, true); } }
        [PersistenceMode(PersistenceMode.InnerProperty), MergableProperty(false), DefaultValue(null)]
        public ParameterCollection SelectParameters { get { return Params(ref selectParameters, true); } }
        [PersistenceMode(PersistenceMode.InnerProperty), MergableProperty(false), DefaultValue(null)]
        public ParameterCollection InsertParameters { get { return Params(ref insertParameters, false); } }
        [PersistenceMode(PersistenceMode.InnerProperty), MergableProperty(false), DefaultValue(null)]
        public ParameterCollection UpdateParameters { get { return Params(ref updateParameters, false); } }
        [PersistenceMode(PersistenceMode.InnerProperty), MergableProperty(false), DefaultValue(null)]
        public ParameterCollection DeleteParameters { get { return Params(ref deleteParameters, false); } }

        public event EventHandler<EntityDataSourceContextCreatingEventArgs> ContextCreating;
        public event EventHandler<EntityDataSourceContextCreatedEventArgs> ContextCreated;
        public event EventHandler<EntityDataSourceSelectingEventArgs> Selecting;
        public event EventHandler<EntityDataSourceSelectedEventArgs> Selected;
        public event EventHandler<EntityDataSourceChangingEventArgs> Inserting;
        public event EventHandler<EntityDataSourceChangedEventArgs> Inserted;
        public event EventHandler<EntityDataSourceChangingEventArgs> Updating;
        public event EventHandler<EntityDataSourceChangedEventArgs> Updated;
        public event EventHandler<EntityDataSourceChangingEventArgs> Deleting;
        public event EventHandler<EntityDataSourceChangedEventArgs> Deleted;

        internal void Raise<T>(EventHandler<T> handler, T args) where T : EventArgs { if (handler != null) handler(this, args); }
        internal void OnSelecting(EntityDataSourceSelectingEventArgs e) { Raise(Selecting, e); }
        internal void OnSelected(EntityDataSourceSelectedEventArgs e) { Raise(Selected, e); }
        internal void OnChanging(DataSourceOperation op, EntityDataSourceChangingEventArgs e)
        {
            Raise(op == DataSourceOperation.Insert ? Inserting : op == DataSourceOperation.Update ? Updating : Deleting, e);
        }
        internal void OnChanged(DataSourceOperation op, EntityDataSourceChangedEventArgs e)
        {
            Raise(op == DataSourceOperation.Insert ? Inserted : op == DataSourceOperation.Update ? Updated : Deleted, e);
        }

        private ParameterCollection Params(ref ParameterCollection field, bool query)
        {
            if (field != null) return field;
            field = new ParameterCollection();
            if (query)
            {
                field.ParametersChanged += (s, e) => Changed();
                if (IsTrackingViewState) ((IStateManager)field).TrackViewState();
            }
            return field;
        }

        private void Changed()
        {
            set = null;
            if (view != null) view.RaiseChanged();
        }

        protected override DataSourceView GetView(string viewName)
        {
            return view ?? (view = new EntityDataSourceView(this, "DefaultView"));
        }

        protected override ICollection GetViewNames()
        {
            return new[] { "DefaultView" };
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (Page != null) Page.LoadComplete += (s, a) =>
            {
                // Compares the parameters with their values of the last request and raises DataSourceChanged.
                if (whereParameters != null) whereParameters.UpdateValues(Context, this);
                if (selectParameters != null) selectParameters.UpdateValues(Context, this);
            };
        }

        protected override void OnUnload(EventArgs e)
        {
            // The context is disposed only here at Unload, and no ContextDisposing event exists or
            // is raised. The System.Web.Entity control raises a cancelable ContextDisposing and
            // disposes its context after each select or change, whereas here one context serves
            // every operation of the request.
            if (context != null) context.Dispose();
            context = null;
            set = null;
            base.OnUnload(e);
        }

        protected override void TrackViewState()
        {
            base.TrackViewState();
            if (whereParameters != null) ((IStateManager)whereParameters).TrackViewState();
            if (selectParameters != null) ((IStateManager)selectParameters).TrackViewState();
        }

        protected override object SaveViewState()
        {
            var state = new[] { base.SaveViewState(), whereParameters == null ? null : ((IStateManager)whereParameters).SaveViewState(),
                selectParameters == null ? null : ((IStateManager)selectParameters).SaveViewState() };
            return state.All(x => x == null) ? null : state;
        }

        protected override void LoadViewState(object savedState)
        {
            var state = savedState as object[];
            if (state == null) { base.LoadViewState(savedState); return; }
            base.LoadViewState(state[0]);
            if (state[1] != null) ((IStateManager)WhereParameters).LoadViewState(state[1]);
            if (state[2] != null) ((IStateManager)SelectParameters).LoadViewState(state[2]);
        }

        /// <summary>The context of this request (kept until Unload, so that lazy loading works while the grid renders).</summary>
        internal ObjectContext GetContext()
        {
            if (context != null) return context;
            var creating = new EntityDataSourceContextCreatingEventArgs();
            Raise(ContextCreating, creating);
            var ctx = creating.Context;
            if (ctx == null)
            {
                EdmOnMono.EdmResources.Register();
                var type = ContextType();
                if (type != null)
                    ctx = (ObjectContext)(string.IsNullOrEmpty(ConnectionString) ? Activator.CreateInstance(type) : Activator.CreateInstance(type, ConnectionString));
                else
                {
                    if (string.IsNullOrEmpty(ConnectionString)) throw new InvalidOperationException("EntityDataSource '" + ID + "': ConnectionString or ContextTypeName is required.");
                    ctx = new ObjectContext(ConnectionString) { DefaultContainerName = ContainerName() };
                    ctx.ContextOptions.LazyLoadingEnabled = true;
                }
            }
            Raise(ContextCreated, new EntityDataSourceContextCreatedEventArgs(ctx));
            return context = ctx;
        }

        private string ContainerName()
        {
            if (!string.IsNullOrEmpty(DefaultContainerName)) return DefaultContainerName;
            var m = Regex.Match(ConnectionString ?? "", @"^\s*name\s*=\s*(.+?)\s*$", RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[1].Value : null;
        }

        private static IEnumerable<Assembly> Assemblies()
        {
            var all = AppDomain.CurrentDomain.GetAssemblies().AsEnumerable();
            if (HostingEnvironment.IsHosted) all = BuildManager.GetReferencedAssemblies().Cast<Assembly>().Concat(all);
            return all.Where(a => !a.IsDynamic).Distinct();
        }

        private static IEnumerable<Type> Types(Assembly a)
        {
            try { return a.GetTypes(); }
            catch (ReflectionTypeLoadException ex) { return ex.Types.Where(t => t != null); }
        }

        /// <summary>ContextTypeName's type, or the ObjectContext class named after the default container (as EF's generator names it).</summary>
        private Type ContextType()
        {
            if (!string.IsNullOrEmpty(ContextTypeName))
            {
                var t = HostingEnvironment.IsHosted ? BuildManager.GetType(ContextTypeName, false, true) : Type.GetType(ContextTypeName);
                t = t ?? Assemblies().SelectMany(Types).FirstOrDefault(x => x.FullName == ContextTypeName);
                if (t == null) throw new InvalidOperationException("EntityDataSource '" + ID + "': type '" + ContextTypeName + "' not found.");
                return t;
            }
            var name = ContainerName() ?? "";
            lock (ContextTypes)
            {
                Type found;
                if (ContextTypes.TryGetValue(name, out found)) return found;
                found = Assemblies().Where(a => a.IsDefined(typeof(EdmSchemaAttribute), false)).SelectMany(Types)
                    .FirstOrDefault(t => t.Name == name && t.IsSubclassOf(typeof(ObjectContext)) && !t.IsAbstract);
                if (found != null) ContextTypes[name] = found;
                return found;
            }
        }

        private static readonly Dictionary<string, Type> ContextTypes = new Dictionary<string, Type>();

        /// <summary>The entity set, its CLR type and the Entity SQL name of the set.</summary>
        internal SetInfo GetSet()
        {
            if (set != null) return set;
            var ctx = GetContext();
            var mw = ctx.MetadataWorkspace;
            string containerName = ctx.DefaultContainerName, setName = EntitySetName ?? "";
            int dot = setName.LastIndexOf('.');
            if (dot > 0) { containerName = setName.Substring(0, dot); setName = setName.Substring(dot + 1); }
            var container = mw.GetEntityContainer(containerName, DataSpace.CSpace);
            var es = container.BaseEntitySets.OfType<EntitySet>().FirstOrDefault(s => string.Equals(s.Name, setName, StringComparison.OrdinalIgnoreCase));
            if (es == null) throw new InvalidOperationException("EntityDataSource '" + ID + "': entity set '" + EntitySetName + "' not found in container '" + containerName + "'.");
            var type = es.ElementType;
            if (!string.IsNullOrEmpty(EntityTypeFilter))
                type = mw.GetItems<EntityType>(DataSpace.CSpace).First(t => t.Name == EntityTypeFilter || t.FullName == EntityTypeFilter);
            foreach (var a in new[] { ctx.GetType().Assembly }.Concat(Assemblies().Where(a => a.IsDefined(typeof(EdmSchemaAttribute), false))).Distinct())
                mw.LoadFromAssembly(a);
            var clr = ((ObjectItemCollection)mw.GetItemCollection(DataSpace.OSpace)).GetClrType(mw.GetObjectSpaceType(type));
            var setText = "[" + container.Name + "].[" + es.Name + "]";
            return set = new SetInfo
            {
                Context = ctx, Set = es, ClrType = clr, QualifiedName = container.Name + "." + es.Name,
                QueryText = type == es.ElementType ? setText : "OFTYPE(" + setText + ", [" + type.NamespaceName + "].[" + type.Name + "])"
            };
        }

        /// <summary>The Where predicate (given, or made from WhereParameters) with its parameters.</summary>
        internal string WhereClause(SetInfo info, out ObjectParameter[] parameters)
        {
            var list = new List<ObjectParameter>();
            var text = Where;
            if (AutoGenerateWhereClause && whereParameters != null)
            {
                var parts = new List<string>();
                if (!string.IsNullOrEmpty(text)) parts.Add("(" + text + ")");
                foreach (DictionaryEntry e in whereParameters.GetValues(Context, this))
                {
                    if (e.Value == null || e.Value is DBNull) continue;
                    var name = (string)e.Key;
                    var p = info.Property(name);
                    parts.Add("it.[" + (p == null ? name : p.Name) + "] = @" + name);
                    list.Add(MakeParameter(name, e.Value, p == null ? null : p.PropertyType));
                }
                text = string.Join(" AND ", parts);
            }
            else list.AddRange(QueryParameters(whereParameters, text, info));
            parameters = list.ToArray();
            return string.IsNullOrEmpty(text) ? null : text;
        }

        /// <summary>The parameters of the collection that the Entity SQL text names, typed after the property each one is compared with.</summary>
        internal IEnumerable<ObjectParameter> QueryParameters(ParameterCollection collection, string text, SetInfo info)
        {
            if (collection == null || collection.Count == 0 || string.IsNullOrEmpty(text)) yield break;
            foreach (DictionaryEntry e in collection.GetValues(Context, this))
            {
                var name = (string)e.Key;
                var n = Regex.Escape(name);
                if (!Regex.IsMatch(text, "@" + n + @"\b", RegexOptions.IgnoreCase)) continue;
                var m = Regex.Match(text, @"it\s*\.\s*\[?(\w+)\]?\s*(?:=|<>|!=|<=|>=|<|>|\bLIKE\b)\s*@" + n + @"\b", RegexOptions.IgnoreCase);
                if (!m.Success) m = Regex.Match(text, "@" + n + @"\s*(?:=|<>|!=|<=|>=|<|>)\s*it\s*\.\s*\[?(\w+)\]?", RegexOptions.IgnoreCase);
                var p = m.Success ? info.Property(m.Groups[1].Value) : null;
                Type type = p != null ? p.PropertyType : null;
                var declared = collection[name];
                if (type == null && declared.Type != TypeCode.Empty) type = Type.GetType("System." + declared.Type);
                else if (type == null && declared.DbType != DbType.Object) type = Type.GetType("System." + Parameter.ConvertDbTypeToTypeCode(declared.DbType));
                yield return MakeParameter(name, e.Value, type);
            }
        }

        private static ObjectParameter MakeParameter(string name, object value, Type type)
        {
            if (type != null) value = EntityDataSourceView.ConvertValue(value, type);
            if (value is DBNull) value = null;
            type = value != null ? value.GetType() : type == null ? typeof(string) : Nullable.GetUnderlyingType(type) ?? type;
            return new ObjectParameter(name, type) { Value = value };
        }

        internal sealed class SetInfo
        {
            public ObjectContext Context;
            public EntitySet Set;
            public Type ClrType;
            public string QualifiedName, QueryText;

            /// <summary>A scalar property of the entity class, by name in any case.</summary>
            public PropertyInfo Property(string name)
            {
                var p = ClrType.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                return p != null && p.IsDefined(typeof(EdmScalarPropertyAttribute), true) ? p : null;
            }
        }
    }

    /// <summary>The view that the bound controls select, insert, update and delete through.</summary>
    public class EntityDataSourceView : DataSourceView
    {
        private readonly EntityDataSource owner;

        public EntityDataSourceView(EntityDataSource owner, string viewName) : base(owner, viewName)
        {
            this.owner = owner;
        }

        public override bool CanInsert { get { return owner.EnableInsert; } }
        public override bool CanUpdate { get { return owner.EnableUpdate; } }
        public override bool CanDelete { get { return owner.EnableDelete; } }
        public override bool CanSort { get { return owner.AutoSort; } }
        public override bool CanPage { get { return owner.AutoPage; } }
        public override bool CanRetrieveTotalRowCount { get { return owner.AutoPage; } }

        internal void RaiseChanged() { OnDataSourceViewChanged(EventArgs.Empty); }

        protected override IEnumerable ExecuteSelect(DataSourceSelectArguments arguments)
        {
            arguments.RaiseUnsupportedCapabilitiesError(this);
            var selecting = new EntityDataSourceSelectingEventArgs(owner, arguments);
            owner.OnSelecting(selecting);
            if (selecting.Cancel) return null;
            ObjectContext ctx = null;
            IList results = null;
            Exception error = null;
            int total = -1;
            try
            {
                ctx = owner.GetContext();
                var query = (IQueryable)BuildQuery(arguments, out total);
                results = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(query.ElementType));
                foreach (var item in query) results.Add(item);
            }
            catch (Exception ex) { error = ex; }
            var selected = new EntityDataSourceSelectedEventArgs(ctx, results, total, arguments, error);
            owner.OnSelected(selected);
            if (error != null && !selected.ExceptionHandled) ExceptionDispatchInfo.Capture(error).Throw();
            if (arguments.RetrieveTotalRowCount) arguments.TotalRowCount = total;
            return results;
        }

        /// <summary>The ObjectQuery for the arguments: Where, Include, Select, then order and page; total is the row count before paging when asked for.</summary>
        internal ObjectQuery BuildQuery(DataSourceSelectArguments arguments, out int total)
        {
            var info = owner.GetSet();
            var query = CreateQuery(info);
            ObjectParameter[] ps;
            var where = owner.WhereClause(info, out ps);
            if (where != null) query = Call(query, "Where", where, ps);
            if (string.IsNullOrEmpty(owner.Select))
                foreach (var path in (owner.Include ?? "").Split(',').Select(s => s.Trim()).Where(s => s.Length > 0)) query = Call(query, "Include", path);
            else query = Call(query, "Select", owner.Select, owner.QueryParameters(owner.SelectParameters, owner.Select, info).ToArray());
            total = -1;
            if (arguments.RetrieveTotalRowCount)
            {
                var q = (IQueryable)query;
                total = q.Provider.Execute<int>(Expression.Call(typeof(Queryable), "Count", new[] { q.ElementType }, q.Expression));
            }
            var order = !string.IsNullOrEmpty(arguments.SortExpression) ? SortToOrder(arguments.SortExpression) : owner.OrderBy;
            bool paged = arguments.StartRowIndex > 0 || arguments.MaximumRows > 0;
            if (paged && string.IsNullOrEmpty(order)) order = DefaultOrder(info);
            if (arguments.StartRowIndex > 0)
                query = Call(query, "Skip", order, "@EdsSkip", new[] { new ObjectParameter("EdsSkip", arguments.StartRowIndex) });
            else if (!string.IsNullOrEmpty(order))
                query = Call(query, "OrderBy", order, new ObjectParameter[0]);
            if (arguments.MaximumRows > 0)
                query = Call(query, "Top", "@EdsTop", new[] { new ObjectParameter("EdsTop", arguments.MaximumRows) });
            return (ObjectQuery)query;
        }

        /// <summary>"N_REGION DESC, CODE" (a bound control's sort expression) as Entity SQL keys.</summary>
        private static string SortToOrder(string sort)
        {
            return string.Join(", ", sort.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0)
                .Select(s => s.StartsWith("it.", StringComparison.OrdinalIgnoreCase) ? s : "it." + s));
        }

        /// <summary>Paging needs an order: the entity keys, or the first column of the projection.</summary>
        private string DefaultOrder(EntityDataSource.SetInfo info)
        {
            if (string.IsNullOrEmpty(owner.Select)) return string.Join(", ", info.Set.ElementType.KeyMembers.Select(k => "it.[" + k.Name + "]"));
            var first = owner.Select.Split(',')[0].Trim();
            var alias = Regex.Match(first, @"\bAS\s+\[?(\w+)\]?\s*$", RegexOptions.IgnoreCase);
            return "it.[" + (alias.Success ? alias.Groups[1].Value : first.Substring(first.LastIndexOf('.') + 1).Trim('[', ']', ' ')) + "]";
        }

        private static object CreateQuery(EntityDataSource.SetInfo info)
        {
            return typeof(ObjectContext).GetMethod("CreateQuery").MakeGenericMethod(info.ClrType)
                .Invoke(info.Context, new object[] { info.QueryText, new ObjectParameter[0] });
        }

        /// <summary>Calls an ObjectQuery&lt;T&gt; builder method (Where, OrderBy, Select, Include, Skip, Top) on a query of any T.</summary>
        private static object Call(object target, string name, params object[] args)
        {
            var method = target.GetType().GetMethods().First(m => m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length == args.Length);
            try { return method.Invoke(target, args); }
            catch (TargetInvocationException ex) { ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); throw; }
        }

        protected override int ExecuteInsert(IDictionary values)
        {
            if (!CanInsert) throw new NotSupportedException("EntityDataSource '" + owner.ID + "' has EnableInsert=false.");
            return Change(DataSourceOperation.Insert, null, Merge(values, owner.InsertParameters), null);
        }

        protected override int ExecuteUpdate(IDictionary keys, IDictionary values, IDictionary oldValues)
        {
            if (!CanUpdate) throw new NotSupportedException("EntityDataSource '" + owner.ID + "' has EnableUpdate=false.");
            return Change(DataSourceOperation.Update, keys, Merge(values, owner.UpdateParameters), oldValues);
        }

        protected override int ExecuteDelete(IDictionary keys, IDictionary oldValues)
        {
            if (!CanDelete) throw new NotSupportedException("EntityDataSource '" + owner.ID + "' has EnableDelete=false.");
            return Change(DataSourceOperation.Delete, keys, null, Merge(oldValues, owner.DeleteParameters));
        }

        /// <summary>Values of the bound control, completed by the operation's parameters that it does not name.</summary>
        private IDictionary Merge(IDictionary values, ParameterCollection parameters)
        {
            var result = new OrderedDictionary(StringComparer.OrdinalIgnoreCase);
            if (values != null) foreach (DictionaryEntry e in values) result[Convert.ToString(e.Key)] = e.Value;
            if (parameters.Count > 0)
                foreach (DictionaryEntry e in parameters.GetValues(HttpContext.Current, owner))
                    if (!result.Contains(e.Key)) result[e.Key] = e.Value;
            return result;
        }

        /// <summary>Builds or finds the entity, raises the …ing event, saves, raises the …ed event; returns the rows saved.</summary>
        private int Change(DataSourceOperation op, IDictionary keys, IDictionary values, IDictionary oldValues)
        {
            ObjectContext ctx = null;
            object entity = null;
            Exception error = null;
            EntityDataSource.SetInfo info = null;
            try
            {
                info = owner.GetSet();
                ctx = info.Context;
                if (op == DataSourceOperation.Insert)
                {
                    entity = Activator.CreateInstance(info.ClrType);
                    Assign(info, entity, values);
                }
                else
                {
                    // Update and delete load the current entity through the context, from its
                    // cache or with a store query. The real control instead rebuilds the entity
                    // from the original values and attaches it without a read. A save's
                    // concurrency checks here therefore compare against the values read now, not
                    // the ones the page showed.
                    entity = Find(info, keys, oldValues);
                    if (op == DataSourceOperation.Update) Assign(info, entity, values);
                }
            }
            catch (Exception ex) { error = ex; }
            var changing = new EntityDataSourceChangingEventArgs(ctx, entity, error);
            owner.OnChanging(op, changing);
            if (error != null)
            {
                if (entity != null && op == DataSourceOperation.Update) ctx.Detach(entity);
                if (!changing.ExceptionHandled) ExceptionDispatchInfo.Capture(error).Throw();
                return 0;
            }
            if (changing.Cancel)
            {
                if (op == DataSourceOperation.Update) ctx.Detach(entity);
                return 0;
            }
            int count = 0;
            try
            {
                if (op == DataSourceOperation.Insert) ctx.AddObject(info.QualifiedName, entity);
                else if (op == DataSourceOperation.Delete) ctx.DeleteObject(entity);
                count = ctx.SaveChanges();
            }
            catch (Exception ex)
            {
                error = ex;
                ObjectStateEntry state;
                if (ctx.ObjectStateManager.TryGetObjectStateEntry(entity, out state)) ctx.Detach(entity);
            }
            var changed = new EntityDataSourceChangedEventArgs(ctx, entity, error);
            owner.OnChanged(op, changed);
            if (error != null && !changed.ExceptionHandled) ExceptionDispatchInfo.Capture(error).Throw();
            if (error == null) RaiseChanged();
            return count;
        }

        /// <summary>The entity whose keys the control sends: by EntityKey when all key members are given, else by the given columns.</summary>
        private static object Find(EntityDataSource.SetInfo info, IDictionary keys, IDictionary fallback)
        {
            var source = keys != null && keys.Count > 0 ? keys : fallback;
            if (source == null || source.Count == 0) throw new InvalidOperationException("No key values were given for entity set '" + info.Set.Name + "'.");
            var members = info.Set.ElementType.KeyMembers.Select(k => k.Name).ToList();
            object value;
            if (members.All(k => TryGet(source, k, out value)))
            {
                var pairs = members.Select(k => { TryGet(source, k, out value); return new KeyValuePair<string, object>(k, ConvertValue(value, info.Property(k).PropertyType)); });
                return info.Context.GetObjectByKey(new EntityKey(info.QualifiedName, pairs));
            }
            var parts = new List<string>();
            var ps = new List<ObjectParameter>();
            foreach (DictionaryEntry e in source)
            {
                var p = info.Property(Convert.ToString(e.Key));
                if (p == null) continue;
                var v = ConvertValue(e.Value, p.PropertyType);
                if (v == null) { parts.Add("it.[" + p.Name + "] IS NULL"); continue; }
                parts.Add("it.[" + p.Name + "] = @k" + ps.Count);
                ps.Add(new ObjectParameter("k" + ps.Count, v));
            }
            foreach (var found in (IEnumerable)Call(CreateQuery(info), "Where", string.Join(" AND ", parts), ps.ToArray())) return found;
            throw new ObjectNotFoundException("No entity of set '" + info.Set.Name + "' matches the given keys.");
        }

        private static bool TryGet(IDictionary source, string name, out object value)
        {
            foreach (DictionaryEntry e in source)
                if (string.Equals(Convert.ToString(e.Key), name, StringComparison.OrdinalIgnoreCase)) { value = e.Value; return true; }
            value = null;
            return false;
        }

        /// <summary>Sets the scalar properties named in values (others are ignored); an empty string is null for a nullable property.</summary>
        private static void Assign(EntityDataSource.SetInfo info, object entity, IDictionary values)
        {
            foreach (DictionaryEntry e in values)
            {
                var p = info.Property(Convert.ToString(e.Key));
                if (p == null || !p.CanWrite) continue;
                var nullable = p.GetCustomAttributes(typeof(EdmScalarPropertyAttribute), true).Cast<EdmScalarPropertyAttribute>().First().IsNullable;
                var s = e.Value as string;
                var v = s != null && s.Length == 0 && nullable ? null : ConvertValue(e.Value, p.PropertyType);
                if (v == null && p.PropertyType.IsValueType && Nullable.GetUnderlyingType(p.PropertyType) == null)
                    throw new InvalidOperationException("A null value is not allowed for property '" + p.Name + "' of entity set '" + info.Set.Name + "'.");
                if (!Equals(p.GetValue(entity, null), v)) p.SetValue(entity, v, null);
            }
        }

        /// <summary>A value from a control (often text in the page's culture) as the given property type.</summary>
        internal static object ConvertValue(object value, Type type)
        {
            if (value == null || value is DBNull) return null;
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(value)) return value;
            var s = value as string;
            if (s != null)
            {
                if (s.Length == 0) return null;
                if (t == typeof(Guid)) return new Guid(s);
                if (t == typeof(byte[])) return Convert.FromBase64String(s);
                var converter = TypeDescriptor.GetConverter(t);
                try { return converter.ConvertFromString(null, CultureInfo.CurrentCulture, s); }
                catch (Exception) { return converter.ConvertFromInvariantString(s); }
            }
            if (t == typeof(string)) return Convert.ToString(value, CultureInfo.CurrentCulture);
            if (t.IsEnum) return Enum.ToObject(t, value);
            return Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
        }
    }

    public class EntityDataSourceContextCreatingEventArgs : EventArgs
    {
        /// <summary>A context that the handler supplies instead of the one the control would create.</summary>
        public ObjectContext Context { get; set; }
    }

    public class EntityDataSourceContextCreatedEventArgs : EventArgs
    {
        internal EntityDataSourceContextCreatedEventArgs(ObjectContext context) { Context = context; }
        public ObjectContext Context { get; private set; }
    }

    public class EntityDataSourceSelectingEventArgs : CancelEventArgs
    {
        internal EntityDataSourceSelectingEventArgs(EntityDataSource dataSource, DataSourceSelectArguments arguments)
        {
            DataSource = dataSource;
            SelectArguments = arguments;
        }
        public EntityDataSource DataSource { get; private set; }
        public DataSourceSelectArguments SelectArguments { get; private set; }
    }

    public class EntityDataSourceSelectedEventArgs : EventArgs
    {
        internal EntityDataSourceSelectedEventArgs(ObjectContext context, IEnumerable results, int totalRowCount, DataSourceSelectArguments arguments, Exception exception)
        {
            Context = context;
            Results = results;
            TotalRowCount = totalRowCount;
            SelectArguments = arguments;
            Exception = exception;
        }
        public ObjectContext Context { get; private set; }
        public IEnumerable Results { get; private set; }
        public int TotalRowCount { get; private set; }
        public DataSourceSelectArguments SelectArguments { get; private set; }
        public Exception Exception { get; private set; }
        public bool ExceptionHandled { get; set; }
    }

    public class EntityDataSourceChangingEventArgs : CancelEventArgs
    {
        internal EntityDataSourceChangingEventArgs(ObjectContext context, object entity, Exception exception)
        {
            Context = context;
            Entity = entity;
            Exception = exception;
        }
        public ObjectContext Context { get; private set; }
        public object Entity { get; private set; }
        public Exception Exception { get; private set; }
        public bool ExceptionHandled { get; set; }
    }

    public class EntityDataSourceChangedEventArgs : EventArgs
    {
        internal EntityDataSourceChangedEventArgs(ObjectContext context, object entity, Exception exception)
        {
            Context = context;
            Entity = entity;
            Exception = exception;
        }
        public ObjectContext Context { get; private set; }
        public object Entity { get; private set; }
        public Exception Exception { get; private set; }
        public bool ExceptionHandled { get; set; }
    }
}
