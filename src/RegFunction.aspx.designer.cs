namespace VALRELIO.Auth.Web
{
    public partial class RegFunction
    {
        protected global::VALRELIO.Services.Lang.ExtNet.VALRELIOResourceManager ResourceManager1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::VALRELIO.Auth.WebControls.AuthScriptMgr AuthScriptMgr1;
    }
}
