/*
 * Fills in missing module codes on registered functions in place, working from their dotted codes.
 */
using VALRELIO.Auth.Entity;

namespace VALRELIO.Auth.Service
{
    public static class RegAuthItemServiceProxy
    {
        /// <summary>
        /// 未指定模块的功能，模块编码取功能编码最后一个 '.' 之前的部分
        /// </summary>
        public static void SetAuthDataItemModuleCodes(FunctionInfo[] infos)
        {
            foreach (FunctionInfo info in infos)
            {
                if (string.IsNullOrEmpty(info.ModuleCode))
                    info.ModuleCode = info.Code.Substring(0, info.Code.LastIndexOf('.'));
            }
        }
    }
}
