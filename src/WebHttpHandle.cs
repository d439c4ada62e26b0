/*
 * Creates controller objects for direct auth requests by choosing an assembly from the
 * controller's full type name and instantiating that type.
 */
using System;
using System.Linq;
using System.Reflection;
using VALRELIO.Auth.Common;
namespace VALRELIO.Auth.Web
{
    public class WebHttpHandle : VALRELIO.Auth.Common.WebHttpHandle
    {
        protected override object getNewInstance(AuthDirectRequest dr)
        {
            Assembly asm = null;
            // The Auth test runs first, so a name containing both VALRELIO.Auth and VALRELIO.Org
            // loads the Auth action assembly; names matching neither throw.
            if(dr.Controller.Contains("VALRELIO.Auth"))
            {
                asm = Assembly.Load("VALRELIO.Auth.Action");
            }
            else if (dr.Controller.Contains("VALRELIO.Org"))
            {
                asm = Assembly.Load("VALRELIO.Org.Action");
            }
            if(asm==null)
            {
                throw new NullReferenceException("未找到相应的Controller");
            }
            // Assembly.CreateInstance returns null rather than throwing when the assembly has no
            // type with this name.
            return asm.CreateInstance(dr.Controller);
        }
    }
}
