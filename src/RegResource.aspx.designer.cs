namespace VALRELIO.Auth.Web
{
    public partial class RegResource
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead head;

        protected global::VALRELIO.Services.Lang.ExtNet.VALRELIOResourceManager ResourceManager1;

        protected global::VALRELIO.Auth.WebControls.AuthScriptMgr AuthScriptMgr1;
    }
}
