// Stand-in for the maker's JSON helper: hands on to JavaScriptSerializer.
using System.Web.Script.Serialization;

namespace VALRELIO.Runtime.Serialization.Json
{
    public static class JSONHelper
    {
        public static string SerializeToJsonString(object obj)
        {
            return new JavaScriptSerializer().Serialize(obj);
        }
    }
}
