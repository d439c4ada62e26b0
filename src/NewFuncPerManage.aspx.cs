/*
 * Prepares client state for the function-permission management page as JavaScript globals. These
 * cover dispense-admin status, whether accreditation is needed, the audit and module-accredit
 * permissions, and the operation and organization ranges. Page_Load gathers these from the auth
 * API and dispense rule services, then ProcessDialogReq appends query-string flags to the same
 * builder. Registration must stay last so that those flags are included.
 */
using VALRELIO.Auth.Biz.Entities;
using VALRELIO.Auth.Biz.Services;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Serialization.Json;
using VALRELIO.Services;
using VALRELIO.Services.Identification;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;

namespace VALRELIO.Auth.Web
{
    public partial class NewFuncPerManage : System.Web.UI.Page
    {
        /// <summary>
        /// Permission codes passed to HasPermission.
        /// </summary>
        private readonly string auditPer = "VALRELIO.Auth.Biz.NewFuncPerManage.AuditPermit";
        private readonly string listPer = "VALRELIO.Auth.Biz.NewFuncPerManage.List";
        private readonly string moduleAccreditPer = "VALRELIO.Auth.Biz.NewFuncPerManage.ModuleAccredit";
        private readonly string needAccredit = "NeedAccredit";
        protected void Page_Load(object sender, EventArgs e)
        {
            IAuthAPIService instance = ServiceFactory.GetService<IAuthAPIService>();
            IDispenseRuleService dispSer = ServiceFactory.GetService<IDispenseRuleService>();
            StringBuilder sb = new StringBuilder();

            bool isDispenseAdmin = dispSer.IsDispenseAdmin();
            sb.AppendFormat("var VALRELIO_Auth_IsDispenseAdmin={0};", isDispenseAdmin ? "true" : "false");

            bool isNeedAccredit = AuthServiceUtil.NeedAccredit();
            sb.AppendFormat("var VALRELIO_Auth_NeedAccredit={0};", isNeedAccredit ? "true" : "false");

            bool isCommitPermit = instance.HasPermission(this.auditPer);
            // Audit permission is reported only when accreditation is needed; otherwise it is
            // forced to false even if the user holds it.
            if (!isNeedAccredit)
            {
                isCommitPermit = false;
            }
            sb.AppendFormat("var VALRELIO_Auth_FuncPerManager_auditPermission={0};", isCommitPermit ? "true" : "false");

            bool isModuleAccredit = instance.HasPermission(this.moduleAccreditPer);
            sb.AppendFormat("var VALRELIO_Auth_FuncPerManager_isModuleAccredit={0};", isModuleAccredit ? "true" : "false");

            DispenseRange dispenseRange = ServiceFactory.GetService<IDispenseRuleService>().GetCurrentDispense();
            // A user ID of "0" is treated as not logged in, so both ranges are sent as ''.
            bool IsLogin = SessionContext.Current.UserID != "0";
            bool optDis = IsLogin && !dispenseRange.DisOptAll;
            bool orgDis = IsLogin && !dispenseRange.DisObjectAll;
            sb.AppendFormat("var VALRELIO_Auth_DispenseOptRange={0};", optDis
                ? JSONHelper.SerializeToJsonString(dispenseRange.OptRangeList) : "''");
            sb.AppendFormat("var VALRELIO_Auth_DispenseOrgRange={0};", orgDis
                ? JSONHelper.SerializeToJsonString(dispenseRange.OrgRangeList) : "''");
            ProcessDialogReq(sb);
            ClientScript.RegisterStartupScript(this.GetType(), "authKey",
                sb.ToString(), true);
        }

        private static string JSTrue = "true";
        private static string JSFalse = "false";
        /// <summary>
        /// Appends the dialog-mode flag and the FullCode value read from the query string.
        /// </summary>
        private void ProcessDialogReq(StringBuilder script)
        {
            //运营平台授权树对话框模式支持
            string DialogModeStr = this.Request.QueryString["DialogMode"];
            bool DialogMode = false;
            // TryParse accepts only true or false in any letter case; a missing or other value
            // leaves DialogMode false, e.g. DialogMode=True gives true and DialogMode=1 gives
            // false.
            bool.TryParse(DialogModeStr, out DialogMode);
            script.AppendFormat("var VALRELIO_Auth_DialogMode = {0};",
                DialogMode ? JSTrue : JSFalse);
            //组织模式兼容
            string FullCode = this.Request.QueryString["FullCode"] ?? string.Empty;
            // A missing FullCode becomes empty, and the value is JavaScript-string-encoded before
            // being placed between single quotes.
            script.AppendFormat("var VALRELIO_Auth_FullCode = '{0}';", HttpUtility.JavaScriptStringEncode(FullCode));
        }
    }
}
