/*
 * Checks a user name and password through ArmAuthentification.Authentificate and returns the
 * filled ArmUserInfo only when the check passes. Requests that have no credentials go to the other
 * actions, and those only return fixed values or nothing.
 */
using System.Web;
using ArmSADIS.Classes;
using ArmSADIS.Classes.Temporary;

namespace ArmSADIS.api
{
    using System.Net.Http;

    public class UserController : System.Web.Http.ApiController
    {
        // GET api/user
        public ArmUserInfo Get( string userName, string userPassword )
        {
            // Sets the CORS header to "*", so browser script from any origin may read this reply.
            HttpContext.Current.Response.AppendHeader("Access-Control-Allow-Origin", "*");
            ArmUserInfo armUserInfo;

            var result = ArmAuthentification.Authentificate(userName, userPassword, out armUserInfo);
            // Any result other than AuthPass yields null, even if armUserInfo was filled.
            return result == ArmAuthentification.AuthResult.AuthPass ? armUserInfo : null;
        }

        // GET api/user/5
        public string Get( int id )
        {
            return "value";
        }

        // POST api/user
        public void Post( [System.Web.Http.FromBodyAttribute] string value )
        {
        }

        // PUT api/user/5
        public void Put( int id, [System.Web.Http.FromBodyAttribute] string value )
        {
        }

        // DELETE api/user/5
        public void Delete( int id )
        {
        }
    }
}
