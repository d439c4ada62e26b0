// Stand-in for the maker's Ext.NET resource manager: a plain control, its Ext.NET UI isn't served.
using System.Web.UI;

namespace VALRELIO.Services.Lang.ExtNet
{
    public class VALRELIOResourceManager : Control
    {
    }
}
