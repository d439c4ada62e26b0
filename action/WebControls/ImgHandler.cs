/*
 * Serves images embedded in the assembly under ResPrefix and lists them. ProcessRequest turns a
 * path such as blank.png.auth.axd into a resource name by dropping UrlSuffix and adding ResPrefix.
 * GetImgList builds the same URL form from each resource name, so listed URLs lead back to this
 * handler.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;

namespace VALRELIO.Auth.WebControls
{
    public class ImgItem
    {
        public string ImgResName { get; set; }
        public string ImgUrl { get; set; }
    }

    /// <summary>
    /// 输出嵌入的图片：&lt;name&gt;.auth.axd 对应资源 VALRELIO.Auth.WebControls.images.&lt;name&gt;
    /// </summary>
    public class ImgHandler : IHttpHandler
    {
        const string ResPrefix = "VALRELIO.Auth.WebControls.images.";
        const string UrlSuffix = ".auth.axd";

        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            string name = VirtualPathUtility.GetFileName(context.Request.Path);
            // The last nine characters are cut without checking that they are .auth.axd.
            name = name.Substring(0, name.Length - UrlSuffix.Length);
            using (Stream img = typeof(ImgHandler).Assembly.GetManifestResourceStream(ResPrefix + name))
            {
                // An unknown name gives a 404 with an empty body.
                if (img == null)
                {
                    context.Response.StatusCode = 404;
                    return;
                }
                // The MIME type comes from the extension left in name, so blank.png is sent as
                // image/png.
                context.Response.ContentType = MimeMapping.GetMimeMapping(name);
                img.CopyTo(context.Response.OutputStream);
            }
        }

        public List<ImgItem> GetImgList(string exts)
        {
            // exts is a '|'-separated list of extensions with their dots, such as ".png|.gif",
            // compared exactly and case-sensitively with Path.GetExtension.
            string[] extList = exts.Split('|');
            return typeof(ImgHandler).Assembly.GetManifestResourceNames()
                .Where(n => n.StartsWith(ResPrefix) && extList.Contains(Path.GetExtension(n)))
                .Select(n => new ImgItem { ImgResName = n, ImgUrl = n.Substring(ResPrefix.Length) + UrlSuffix })
                .ToList();
        }
    }
}
