/*
 * Function registration page; on each load the shared helper emits the dispense-admin flag for the
 * client script.
 */
using VALRELIO.Auth.Service;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using VALRELIO.Auth.Biz.Services;
using VALRELIO.Runtime.Biz.Service;

namespace VALRELIO.Auth.Web
{
    public partial class RegFunction : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            PageAuthHelper.Instance.AddDispenseAdminScript(this);
        }
    }
}
