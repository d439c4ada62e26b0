namespace VALRELIO.Auth.Web
{
    public partial class ImageShower
    {
        protected global::VALRELIO.Services.Lang.ExtNet.VALRELIOResourceManager ResourceManager1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Repeater Repeater1;

        protected global::System.Web.UI.WebControls.ObjectDataSource ObjectDataSource1;
    }
}
