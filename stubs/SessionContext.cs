// Stand-in for the maker's sign-in session: the user is the request's cookie UserID, "0" when there is none.
using System.Web;

namespace VALRELIO.Services.Identification
{
    public class SessionContext
    {
        public static SessionContext Current
        {
            get { return new SessionContext(); }
        }

        public string UserID
        {
            get
            {
                HttpCookie cookie = HttpContext.Current.Request.Cookies["UserID"];
                return cookie == null ? "0" : cookie.Value;
            }
        }
    }
}
