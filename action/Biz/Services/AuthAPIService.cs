/*
 * Grants a code when the current user's Auth.xml entry has a Permission element with exactly that
 * text.
 */
using System.Linq;

namespace VALRELIO.Auth.Biz.Services
{
    public class AuthAPIService : IAuthAPIService
    {
        public bool HasPermission(string code)
        {
            return AuthServiceUtil.CurrentUser().Elements("Permission").Any(e => e.Value == code);
        }
    }
}
