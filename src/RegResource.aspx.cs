/*
 * Resource registration page; each load adds the dispense-admin flag through the shared page
 * helper.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using VALRELIO.Auth.Service;

namespace VALRELIO.Auth.Web
{
    public partial class RegResource : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            PageAuthHelper.Instance.AddDispenseAdminScript(this);
        }
    }
}
