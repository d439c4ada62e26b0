/*
 * WCF contract exposing a single operation that registers an array of functions.
 */
using System.ServiceModel;
using VALRELIO.Auth.Entity;
namespace VALRELIO.Auth.Web.Service
{
    [ServiceContract]
    public interface IRegService
    {
        [OperationContract]
        void RegAuthItem(FunctionInfo[] infos);
    }
}
