/*
 * Template management page; each load adds the dispense-admin flag as a client variable through
 * the shared page helper.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using VALRELIO.Auth.Biz.Services;
using VALRELIO.Runtime.Biz.Service;

namespace VALRELIO.Auth.Web
{
    public partial class TemplateMgr : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            PageAuthHelper.Instance.AddDispenseAdminScript(this);
        }
    }
}
