/*
 * Code-behind with an empty load handler; the resource permission page depends only on its markup
 * and declared controls.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using VALRELIO.Auth.Service;
using System.Web.UI.HtmlControls;
using VALRELIO.Services.Lang.ExtNet;
using VALRELIO.Auth.WebControls;

namespace VALRELIO.Auth.Web
{
    public partial class NewResPerMgr : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
