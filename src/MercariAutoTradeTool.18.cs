using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using OpenQA.Selenium;

namespace AllInOneAutoMationTool
{
    public partial class MercariAutoTradeTool : Form
    {
        partial void StartAutoResell();

        /// <summary>
        /// ヤフオク出品フォームの count 番目の画像入力にファイルを添付する。
        /// </summary>
        private void uploadFileYahoo(string path)
        {
            webDriver.FindElements(By.Name("ImageFile"))[count].SendKeys(path);
            count++;
        }

        /// <summary>
        /// カテゴリ選択を開き、空でない階層を順に選ぶ。#acMdCateList に次の階層の一覧が表示される。
        /// </summary>
        private void getYahooCategory(string category1, string category2, string category3, string category4, string category5, string category6)
        {
            ((IJavaScriptExecutor)webDriver).ExecuteScript("document.getElementById('acMdCateChange').click();");
            foreach (string category in new string[] { category1, category2, category3, category4, category5, category6 })
            {
                if (category == "")
                {
                    break;
                }
                foreach (IWebElement li in webDriver.FindElement(By.Id("acMdCateList")).FindElements(By.TagName("li")))
                {
                    if (li.Text == category)
                    {
                        li.Click();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// カテゴリの階層を順に選び、最後に選んだカテゴリに決定する。
        /// </summary>
        private void setYahooCategory(string category1, string category2, string category3, string category4, string category5, string category6)
        {
            getYahooCategory(category1, category2, category3, category4, category5, category6);
            webDriver.FindElement(By.Id("acMdCateDecide")).Click();
        }

        /// <summary>
        /// セルのURLの画像を img\&lt;key&gt;\ にダウンロードし、セルをそのパスに置き換える。
        /// </summary>
        private void downloadImgFile(DataGridViewCell cell, string key)
        {
            string url = cell.Value.ToString();
            string savepath = AppDomain.CurrentDomain.BaseDirectory + "\\img\\" + key;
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
