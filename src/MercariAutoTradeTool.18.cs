using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace AllInOneAutoMationTool
{
    public partial class MercariAutoTradeTool : Form
    {
        partial void StartAutoResell();
        partial void uploadFileYahoo(string path);
        partial void getYahooCategory(string category1, string category2, string category3, string category4, string category5, string category6);
        partial void setYahooCategory(string category1, string category2, string category3, string category4, string category5, string category6);

        /// <summary>
        /// セルのURLの画像を img\&lt;key&gt;\ にダウンロードし、セルをそのパスに置き換える。
        /// </summary>
        private void downloadImgFile(DataGridViewCell cell, string key)
        {
            string url = cell.Value.ToString();
            string savepath = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location) + "\\img\\" + key;
            if (!Directory.Exists(savepath))
            {
                Directory.CreateDirectory(savepath);
            }
            string path = savepath + "\\" + Path.GetFileName(new Uri(url).LocalPath);
            using (WebClient wc = new WebClient())
            {
                wc.DownloadFile(url, path);
            }
            cell.Value = path;
        }
    }
}
