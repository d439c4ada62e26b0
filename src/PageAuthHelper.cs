/*
 * Shared helper that lets management pages emit the dispense-admin flag as a client script
 * variable. It asks the dispense rule service, and callers may prepend their own script so that
 * everything goes into one registered block.
 */
using VALRELIO.Auth.Biz.Services;
using VALRELIO.Runtime.Biz.Service;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;

namespace VALRELIO.Auth.Web
{
    /// <summary>
    /// 页面权限辅助
    /// </summary>
    internal sealed class PageAuthHelper
    {
        static PageAuthHelper _instance = null;
        private PageAuthHelper() { }
        internal static PageAuthHelper Instance
        {
            get
            {
                // Created on first use and reused afterwards; the class carries no instance state.
                return _instance ?? (_instance = new PageAuthHelper());
            }
        }

        /// <summary>
        /// 添加运维管理员权限标识
        /// </summary>
        internal void AddDispenseAdminScript(System.Web.UI.Page p, string perScript = "")
        {
            IDispenseRuleService dispSer = ServiceFactory.GetService<IDispenseRuleService>();
            bool isAdmin = dispSer.IsDispenseAdmin();
            StringBuilder sb = new StringBuilder();
            // An optional caller script comes first, so its declarations precede the admin flag in
            // the same block.
            if (!string.IsNullOrEmpty(perScript))
                sb.Append(perScript);
            sb.AppendFormat("var VALRELIO_Auth_IsDispenseAdmin={0};", isAdmin ? "true" : "false");

            // Registered under PageAuthHelper's type with key authKey, so a page holds this script
            // only once per request.
            p.ClientScript.RegisterStartupScript(this.GetType(), "authKey",
                sb.ToString(), true);
        }
    }
}
