/*
 * Keeps grid paging settings in browser cookies: PushValue writes a value under the cookie name
 * for a Destination with a one-day expiry, and PullValue reads it back from the request cookies.
 */
using System;
using System.Web;

namespace ArmSADIS.Classes.Temporary
{
    public class CookieManager
    {
        public enum Destination
        {
            GridItemCountIntoPage,
            GridPager
        }

        /// <summary>
        /// Gives each Destination its own cookie name; any other enum value throws rather than
        /// falling back to a shared name.
        /// </summary>
        private static string ReturnKey(Destination key)
        {
            switch (key)
            {
                case Destination.GridItemCountIntoPage:
                    return "ItemCountIntoPage";
                case Destination.GridPager:
                    return "GridPaging";
                default:
                    throw new ArgumentOutOfRangeException("key");
            }
        }

        public static void PushValue(Destination key, string value)
        {
            // Expiry is one day from the server's local time.
            var cookie = new HttpCookie(ReturnKey(key))
            {
                Value = value,
                Expires = DateTime.Now.AddDays(1)
            };
            var context = HttpContext.Current.Response;
            context.Cookies.Set(cookie);
        }

        public static string PullValue(Destination key, string defaultValue)
        {
            var context = HttpContext.Current.Request;
            var cookie = context.Cookies[ReturnKey(key)];
            // A cookie that is absent returns defaultValue.
            return cookie != null ? Convert.ToString(cookie.Value) : defaultValue;
        }
    }
}
