/*
 * Sets up routing and reacts to application and session events. At start it registers SignalR hub
 * routes and a Web API route. Unhandled errors put the exception into the session, and when a
 * session ends it calls QueryesSql.UpdateAuthInfoForAll.
 */
using System;
using System.Web;
using System.Web.Http;
using System.Web.Routing;
using System.Web.Security;
using ArmSADIS.Classes;

namespace ArmSADIS
{
    public class Global : System.Web.HttpApplication
    {
        private void Application_Start(object sender, EventArgs e)
        {
            RouteTable.Routes.MapHubs();
            // The template api/{controller}/{id} with an optional id matches both api/objects and
            // api/objects/5.
            RouteTable.Routes.MapHttpRoute(
                          name: "DefaultApi",
                          routeTemplate: "api/{controller}/{id}",
                          defaults: new { id = RouteParameter.Optional });
        }

        private void Application_End(object sender, EventArgs e)
        {
           

        }

        private void Application_Error(object sender, EventArgs e)
        {
            // Context.Session is null for requests without session state, so this check stops the
            // error handler from throwing.
            if (Context.Session != null) Classes.Temporary.SessionManager.LastError = Server.GetLastError(); // shown by Errors/Error1.aspx
        }

        private void Session_Start(object sender, EventArgs e)
        {
            
        }

        private void Session_End(object sender, EventArgs e)
        {
            QueryesSql.UpdateAuthInfoForAll(); 
        }
    }

   
}
