/*
 * Contract for permission checks, implemented by AuthAPIService.
 */
namespace VALRELIO.Auth.Biz.Services
{
    public interface IAuthAPIService
    {
        bool HasPermission(string code);
    }
}
