/*
 * Builds a startup script of JavaScript globals that tell the client four things: whether the user
 * may dispense, which operation and organization ranges limit them, and whether they count as
 * admin. The values come from the dispense rule service's current range and the session user ID,
 * and the script is registered once per load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Serialization.Json;
using VALRELIO.Services.Identification;
using VALRELIO.Auth.Biz.Services;
using System.Text;
using VALRELIO.Auth.Biz.Entities;

namespace VALRELIO.Auth.Web
{
    public partial class DispenseAccredit : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            IDispenseRuleService dispSer = ServiceFactory.GetService<IDispenseRuleService>();
            DispenseRange dispenseRange = dispSer.GetCurrentDispense();
            // A session user ID of "0" counts as not logged in; short-circuiting then grants
            // dispense permission without calling IsDispenseAdmin.
            bool IsLogin = SessionContext.Current.UserID != "0";
            bool isDispensePermission = !IsLogin || dispSer.IsDispenseAdmin();
            sb.AppendFormat("var VALRELIO_Auth_HasDispensePermission={0};", isDispensePermission
                ? "true" : "false");
            // A range list is sent only for a logged-in user whose range is not marked as covering
            // all; otherwise the client gets an empty string literal, e.g. DisOptAll true yields
            // VALRELIO_Auth_DispenseOptRange='';
            bool optDis = IsLogin && !dispenseRange.DisOptAll;
            bool orgDis = IsLogin && !dispenseRange.DisObjectAll;
            sb.AppendFormat("var VALRELIO_Auth_DispenseOptRange={0};", optDis
                ? JSONHelper.SerializeToJsonString(dispenseRange.OptRangeList) : "''");
            sb.AppendFormat("var VALRELIO_Auth_DispenseOrgRange={0};", orgDis
                ? JSONHelper.SerializeToJsonString(dispenseRange.OrgRangeList) : "''");
            // The admin flag is simply the inverse of the login test, so only the "0" user gets
            // true.
            sb.AppendFormat("var VALRELIO_Auth_IsAdmin = {0};", IsLogin ? "false" : "true");

            // The final true makes ASP.NET wrap the text in script tags; a second registration
            // with the same type and key authKey on this page would be ignored.
            ClientScript.RegisterStartupScript(this.GetType(), "authKey",
                sb.ToString(), true);
        }
    }
}
