/*
 * Registers functions by first setting module codes on the items through the proxy, then handing
 * that same array to the registering action.
 */
using VALRELIO.Auth.Entity;
using VALRELIO.Auth.Action.Service;
using VALRELIO.Auth.Service;
namespace VALRELIO.Auth.Web.Service
{
    public class RegService : IRegService
    {
        public void RegAuthItem(FunctionInfo[] infos)
        {
            RegAuthItemServiceProxy.SetAuthDataItemModuleCodes(infos);
            RegServiceAction action = new RegServiceAction();
            action.RegFunction(infos);
        }
    }
}
