/*
 * One registered function: its code, display name and owning module code.
 */
namespace VALRELIO.Auth.Entity
{
    public class FunctionInfo
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string ModuleCode { get; set; }
    }
}
