/*
 * Keeps registered functions in App_Data/Functions.xml under the application's physical path,
 * keyed by function code. The file is loaded whole, edited in memory and saved once at the end,
 * and a missing file starts as an empty Functions root.
 */
using System.IO;
using System.Linq;
using System.Web.Hosting;
using System.Xml.Linq;
using VALRELIO.Auth.Entity;

namespace VALRELIO.Auth.Action.Service
{
    public class RegServiceAction
    {
        /// <summary>
        /// 注册功能：按编码新增或替换 App_Data/Functions.xml 中的功能
        /// </summary>
        public void RegFunction(FunctionInfo[] infos)
        {
            string path = Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "App_Data", "Functions.xml");
            XElement functions = File.Exists(path) ? XElement.Load(path) : new XElement("Functions");
            foreach (FunctionInfo info in infos)
            {
                // Removing before adding means a code already stored, or repeated later in infos,
                // ends with one entry holding the last values.
                functions.Elements("Function").Where(f => (string)f.Element("Code") == info.Code).Remove();
                functions.Add(new XElement("Function", new XElement("Code", info.Code),
                    new XElement("Name", info.Name), new XElement("ModuleCode", info.ModuleCode)));
            }
            functions.Save(path);
        }
    }
}
