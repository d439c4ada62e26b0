/*
 * Reads dispense settings from the current user's Auth.xml entry. Missing DisOptAll, DisObjectAll
 * or DispenseAdmin attributes read as false, and missing Opt or Org elements give empty lists, so
 * an unknown user gets nothing granted.
 */
using System.Linq;
using System.Xml.Linq;
using VALRELIO.Auth.Biz.Entities;

namespace VALRELIO.Auth.Biz.Services
{
    public class DispenseRuleService : IDispenseRuleService
    {
        public DispenseRange GetCurrentDispense()
        {
            XElement user = AuthServiceUtil.CurrentUser();
            return new DispenseRange
            {
                DisOptAll = (bool?)user.Attribute("DisOptAll") ?? false,
                DisObjectAll = (bool?)user.Attribute("DisObjectAll") ?? false,
                OptRangeList = user.Elements("Opt").Select(e => e.Value).ToList(),
                OrgRangeList = user.Elements("Org").Select(e => e.Value).ToList()
            };
        }

        public bool IsDispenseAdmin()
        {
            return (bool?)AuthServiceUtil.CurrentUser().Attribute("DispenseAdmin") ?? false;
        }
    }
}
