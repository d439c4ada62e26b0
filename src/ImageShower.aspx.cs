/*
 * Supports a page that lists images: ImageDataSource exposes a Select method for an
 * ObjectDataSource, and the page class itself has no load logic. Each image from the image handler
 * becomes a wrapper with a shortened resource name, its URL, a running number and a display name.
 */
using VALRELIO.Auth.WebControls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace VALRELIO.Auth.Web
{
    /// <summary>
    /// 用于展示图片的页面
    /// </summary>
    public partial class ImageShower : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }

    [Serializable]
    public class ImgageItemWarpper
    {
        public string ImgResName { get; set; }
        public string ImgUrl { get; set; }
        public long ID { get; set; }
        public string Name { get; set; }
    }

    [System.ComponentModel.DataObject(true)]
    public class ImageDataSource
    {
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public IEnumerable<ImgageItemWarpper> GetList()
        {
            ImgHandler imghandler = new ImgHandler();
            var imglist = imghandler.GetImgList(".png|.gif");
            // Appends .auth.axd and strips the images namespace prefix, e.g.
            // VALRELIO.Auth.WebControls.images.save.png becomes save.png.auth.axd.
            imglist.ForEach(item => item.ImgResName = string.Format("{0}.auth.axd", item.ImgResName).Replace("VALRELIO.Auth.WebControls.images.", string.Empty));
            int i = 0;
            // Select is lazy, so ++i runs as the caller enumerates; the first pass numbers items
            // 1, 2, 3 and so on, and Name takes the text before the first dot, e.g. save.
            return imglist.Select(item => new ImgageItemWarpper()
                {
                    ImgResName = item.ImgResName,
                    ImgUrl = item.ImgUrl,
                    ID = ++i,
                    Name = item.ImgResName.Split('.').First()
                });
        }
    }
}
