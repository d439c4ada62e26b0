/*
 * Shared helpers for the auth services: a config switch and lookup of the signed-in user's record
 * in App_Data/Auth.xml.
 */
using System.Configuration;
using System.Linq;
using System.Web.Hosting;
using System.Xml.Linq;
using VALRELIO.Services.Identification;

namespace VALRELIO.Auth.Biz.Services
{
    public static class AuthServiceUtil
    {
        public static bool NeedAccredit()
        {
            // A missing NeedAccredit setting counts as false; text bool.Parse cannot read throws
            // FormatException.
            return bool.Parse(ConfigurationManager.AppSettings["NeedAccredit"] ?? "false");
        }

        /// <summary>
        /// 当前用户在 Auth.xml 中的数据，未知用户为空元素
        /// </summary>
        internal static XElement CurrentUser()
        {
            string userID = SessionContext.Current.UserID;
            // Auth.xml is reread on every call, and an unmatched ID yields an empty User element
            // with no attributes or children.
            return XElement.Load(HostingEnvironment.MapPath("~/App_Data/Auth.xml")).Elements("User")
                .FirstOrDefault(u => (string)u.Attribute("ID") == userID) ?? new XElement("User");
        }
    }
}
