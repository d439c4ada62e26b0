/*
 * Shape of the JSON body WebHttpHandle reads: controller, method name and positional arguments.
 */
namespace VALRELIO.Auth.Common
{
    /// <summary>
    /// 直接请求：控制器类名、方法名和参数
    /// </summary>
    public class AuthDirectRequest
    {
        public string Controller { get; set; }
        public string Method { get; set; }
        public object[] Data { get; set; }
    }
}
