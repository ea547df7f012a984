/*
 * SignalR hub whose one method makes every connected client call ShowUnhookMessage.
 */
using Microsoft.AspNet.SignalR;

namespace ArmSADIS.Classes.Hubs
{
    public class Unhook : Hub
    {
        public void SendMessageForAll()
        {
            Clients.All.ShowUnhookMessage();
        }
    }
}
