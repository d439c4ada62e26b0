// Stand-in for the script manager control: a plain control, the client scripts it would include are not in this project.
using System.Web.UI;

namespace VALRELIO.Auth.WebControls
{
    public class AuthScriptMgr : Control
    {
    }
}
