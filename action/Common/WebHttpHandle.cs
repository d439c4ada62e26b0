/*
 * Runs a JSON direct call. The request body is read into an AuthDirectRequest, and a subclass
 * supplies the controller object through getNewInstance. The named public method is found by
 * reflection, each Data item is converted to its parameter's type, and the return value is written
 * back as JSON.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Script.Serialization;

namespace VALRELIO.Auth.Common
{
    /// <summary>
    /// 把 JSON 直接请求转给控制器的方法，结果以 JSON 返回
    /// </summary>
    public abstract class WebHttpHandle : IHttpHandler
    {
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            AuthDirectRequest dr = serializer.Deserialize<AuthDirectRequest>(
                new StreamReader(context.Request.InputStream).ReadToEnd());
            object controller = getNewInstance(dr);
            MethodInfo method = controller.GetType().GetMethod(dr.Method);
            // Arguments are matched by position, so Data needs at least as many items as the
            // method has parameters.
            object[] args = method.GetParameters()
                .Select((p, i) => serializer.ConvertToType(dr.Data[i], p.ParameterType)).ToArray();
            context.Response.ContentType = "application/json";
            context.Response.Write(serializer.Serialize(method.Invoke(controller, args)));
        }

        protected abstract object getNewInstance(AuthDirectRequest dr);
    }
}
