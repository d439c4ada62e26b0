/*
 * Carries the current user's dispense range as two all-flags plus lists of Opt and Org values.
 */
using System.Collections.Generic;

namespace VALRELIO.Auth.Biz.Entities
{
    /// <summary>
    /// 分配范围
    /// </summary>
    public class DispenseRange
    {
        public bool DisOptAll { get; set; }
        public bool DisObjectAll { get; set; }
        public List<string> OptRangeList { get; set; }
        public List<string> OrgRangeList { get; set; }
    }
}
