/*
 * Returns the client address of the request on the current HTTP context.
 */
using System.Web;

namespace AF.Utility
{
    public class Commons
    {
        public static string GetRequestIP()
        {
            return HttpContext.Current.Request.UserHostAddress;
        }
    }
}
