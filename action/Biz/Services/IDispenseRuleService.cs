/*
 * Contract for reading the current user's dispense range and admin flag.
 */
using VALRELIO.Auth.Biz.Entities;

namespace VALRELIO.Auth.Biz.Services
{
    public interface IDispenseRuleService
    {
        DispenseRange GetCurrentDispense();
        bool IsDispenseAdmin();
    }
}
