// Stand-in for Microsoft.AspNet.SignalR: Hub, Clients.All, RouteTable.Routes.MapHubs() and a
// small long-polling client endpoint under /signalr (negotiate, poll, send, hubs).
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;

namespace Microsoft.AspNet.SignalR
{
    /// <summary>Base class of the program's hubs; its public methods are called by the clients.</summary>
    public abstract class Hub
    {
        public HubClients Clients { get; internal set; }
    }

    /// <summary>The clients a hub can reach.</summary>
    public class HubClients
    {
        private readonly string hubName;

        internal HubClients(string hubName)
        {
            this.hubName = hubName;
        }

        /// <summary>Every connected client: a call on it is sent to each of them.</summary>
        public dynamic All
        {
            get { return new AllClients(hubName); }
        }
    }

    internal class AllClients : DynamicObject
    {
        private readonly string hubName;

        public AllClients(string hubName)
        {
            this.hubName = hubName;
        }

        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            Connections.Broadcast(new Dictionary<string, object> { { "H", hubName }, { "M", binder.Name }, { "A", args } });
            result = null;
            return true;
        }
    }

    /// <summary>The open connections, each with the messages that wait for its next poll.</summary>
    internal static class Connections
    {
        private static readonly Dictionary<string, Queue<object>> queues = new Dictionary<string, Queue<object>>();

        public static string Open()
        {
            string id = Guid.NewGuid().ToString();
            lock (queues) queues[id] = new Queue<object>();
            return id;
        }

        public static void Broadcast(object message)
        {
            lock (queues)
            {
                foreach (Queue<object> queue in queues.Values) queue.Enqueue(message);
                System.Threading.Monitor.PulseAll(queues);
            }
        }

        /// <summary>Waits up to the timeout for messages of the connection and takes them; null for an unknown one.</summary>
        public static object[] Take(string id, TimeSpan timeout)
        {
            DateTime until = DateTime.UtcNow + timeout;
            lock (queues)
            {
                Queue<object> queue;
                if (id == null || !queues.TryGetValue(id, out queue)) return null;
                while (queue.Count == 0)
                {
                    TimeSpan left = until - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero || !System.Threading.Monitor.Wait(queues, left)) break;
                }
                object[] messages = queue.ToArray();
                queue.Clear();
                return messages;
            }
        }

        public static bool Exists(string id)
        {
            lock (queues) return id != null && queues.ContainsKey(id);
        }
    }
}
