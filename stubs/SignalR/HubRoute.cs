// Stand-in for Microsoft.AspNet.SignalR's route and transport: the endpoint under /signalr.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Compilation;
using System.Web.Routing;
using System.Web.Script.Serialization;
using Microsoft.AspNet.SignalR;

namespace System.Web.Routing
{
    public static class SignalRRouteExtensions
    {
        /// <summary>Serves the program's hubs under ~/signalr.</summary>
        public static void MapHubs(this RouteCollection routes)
        {
            routes.Add(new Route("signalr/{*operation}", new HubRouteHandler()));
        }
    }
}

namespace Microsoft.AspNet.SignalR
{
    internal class HubRouteHandler : IRouteHandler, IHttpHandler
    {
        private static readonly TimeSpan PollTimeout = TimeSpan.FromSeconds(10);

        public IHttpHandler GetHttpHandler(RequestContext requestContext)
        {
            return this;
        }

        public bool IsReusable
        {
            get { return true; }
        }

        /// <summary>
        /// Only long polling is served here: negotiate answers with nothing but a ConnectionId,
        /// whereas SignalR also offers other transports such as WebSockets.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            string operation = (context.Request.RequestContext.RouteData.Values["operation"] as string ?? "").ToLowerInvariant();
            string connectionId = context.Request["connectionId"];
            var json = new JavaScriptSerializer();
            context.Response.ContentType = "application/json";
            switch (operation)
            {
                case "negotiate":
                    context.Response.Write(json.Serialize(new Dictionary<string, object> { { "ConnectionId", Connections.Open() } }));
                    return;
                case "poll":
                    object[] messages = Connections.Take(connectionId, PollTimeout);
                    if (messages == null) { context.Response.StatusCode = 400; return; }
                    context.Response.Write(json.Serialize(new Dictionary<string, object> { { "M", messages } }));
                    return;
                case "send":
                    if (!Connections.Exists(connectionId)) { context.Response.StatusCode = 400; return; }
                    var call = json.Deserialize<Dictionary<string, object>>(context.Request["data"]);
                    object result = Invoke((string)call["H"], (string)call["M"], ((System.Collections.ArrayList)call["A"]).ToArray(), json);
                    context.Response.Write(json.Serialize(new Dictionary<string, object> { { "R", result } }));
                    return;
                case "hubs":
                    context.Response.ContentType = "application/javascript";
                    context.Response.Write(ClientScript());
                    return;
                default:
                    context.Response.StatusCode = 404;
                    return;
            }
        }

        private static IEnumerable<Type> HubTypes()
        {
            string hubAssembly = typeof(Hub).Assembly.GetName().Name;
            return BuildManager.GetReferencedAssemblies().Cast<Assembly>()
                .Where(a => a.GetReferencedAssemblies().Any(r => r.Name == hubAssembly))
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .Where(t => typeof(Hub).IsAssignableFrom(t) && !t.IsAbstract);
        }

        private static object Invoke(string hubName, string methodName, object[] args, JavaScriptSerializer json)
        {
            // A hub is matched by its class name only, here and in the client script below;
            // SignalR also accepts the name given by a HubName attribute on the class.
            Type type = HubTypes().First(t => string.Equals(t.Name, hubName, StringComparison.OrdinalIgnoreCase));
            MethodInfo method = type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .First(m => string.Equals(m.Name, methodName, StringComparison.OrdinalIgnoreCase) && m.GetParameters().Length == args.Length);
            var hub = (Hub)Activator.CreateInstance(type);
            // The new hub gets only a Clients whose All reaches every connection; SignalR's hubs
            // also get Context and Groups and can address the caller alone.
            hub.Clients = new HubClients(type.Name);
            ParameterInfo[] parameters = method.GetParameters();
            object[] values = args.Select((a, i) => json.ConvertToType(a, parameters[i].ParameterType)).ToArray();
            return method.Invoke(hub, values);
        }

        /// <summary>The client: $.connection.&lt;hub&gt;.client receives, .server calls, $.connection.hub.start() connects.</summary>
        private static string ClientScript()
        {
            var script = new System.Text.StringBuilder();
            script.Append(@"(function (w) {
var $ = w.jQuery || w.$ || (w.$ = {}), base = '/signalr/', id = null, c = $.connection = { hub: {} };
function post(url, body, done) { var x = new XMLHttpRequest(); x.open('POST', base + url, true);
 x.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded');
 x.onload = function () { if (x.status == 200 && done) done(JSON.parse(x.responseText)); }; x.send(body); }
function poll() { post('poll?connectionId=' + id, '', function (r) {
 for (var i = 0; i < r.M.length; i++) { var m = r.M[i], h = c[m.H.charAt(0).toLowerCase() + m.H.substr(1)];
  if (h && h.client[m.M]) h.client[m.M].apply(h, m.A); } poll(); }); }
function hub(name, methods) { var h = { client: {}, server: {} };
 methods.forEach(function (m) { h.server[m.charAt(0).toLowerCase() + m.substr(1)] = function () {
  post('send?connectionId=' + id, 'data=' + encodeURIComponent(JSON.stringify({ H: name, M: m, A: [].slice.call(arguments) }))); }; });
 return h; }
c.hub.start = function () { var cb = []; post('negotiate', '', function (r) { id = r.ConnectionId; poll(); cb.forEach(function (f) { f(); }); });
 return { done: function (f) { cb.push(f); return this; } }; };
");
            foreach (Type type in HubTypes())
            {
                string methods = string.Join(",", type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Select(m => "'" + m.Name + "'"));
                script.AppendFormat("c.{0} = hub('{1}', [{2}]);\n", char.ToLowerInvariant(type.Name[0]) + type.Name.Substring(1), type.Name, methods);
            }
            script.Append("})(window);\n");
            return script.ToString();
        }
    }
}
