/*
 * Builds a 26-column relist grid (dataGridView5) from one of two sources: rows read from an Excel
 * workbook, or items scraped from the marketplace's own-listing pages through a Chrome browser
 * driven by Selenium. The Excel handler fills the grid, sets comboBox13 (the source mode) and sets
 * textBox45 from the first grid row's item ID. The scraper then uses that ID as a stop marker and
 * keeps the grid's existing rows instead of clearing them. One static browser session is created
 * on first scrape and reused by every later scrape. The last handler empties the grid after a
 * confirmation prompt.
 */
using System;
using System.IO;
using System.IO.Compression; // .NET Framework 4.5以降必要
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Management;
using System.Net.Http;
using System.Net;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Sheets.v4;
using Google.Apis.Sheets.v4.Data;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.Extensions;
using OpenQA.Selenium.Support.UI;
using System.Drawing.Printing;
using Newtonsoft.Json;
using System.Drawing.Imaging;

namespace AllInOneAutoMationTool
{
    public partial class MercariAutoTradeTool : System.Windows.Forms.Form
    {
        /// <summary>
        /// Chrome user-data directory override; when non-empty it replaces the default profile path
        /// before the browser is first launched.
        /// </summary>
        private TextBox textBox7;
        /// <summary>
        /// Shared relist grid; both the Excel loader and the scraper append 26 values per row in
        /// the same column order.
        /// </summary>
        private DataGridView dataGridView5;
        /// <summary>
        /// Path of the workbook read by the Excel loader; if no file exists there, the loader
        /// returns without doing anything.
        /// </summary>
        private TextBox textBox16;
        /// <summary>
        /// Its text goes into the second column of every row scraped from the current-listing page.
        /// </summary>
        private ComboBox comboBox4;
        private TextBox textBox33;
        /// <summary>
        /// Ordering choice for current listings: "下から" takes items from the end in reverse, and
        /// "全て" turns off the row-count limit after each item.
        /// </summary>
        private ComboBox comboBox8;
        private TextBox textBox45;
        private ComboBox comboBox13;
        /// <summary>
        /// Static, so every form instance shares one browser; it is created only when null, so
        /// later scrapes reuse the same window and profile.
        /// </summary>
        private static IWebDriver webDriver;
        private int count;
        private int currentRowIndex;
        private string currentAccount;
        private string chromeDriverPath;
        private List<string> accountList = new List<string>();
        private List<string> randomAccountList = new List<string>();
        private List<string> nameList = new List<string>();
        private List<string> rakumaNameList = new List<string>();
        private List<string> selledItemIdList = new List<string>();
        private DateTime runDateTime;
        private DateTime runDateTimeAuto;
        private DataGridView runDgv;
        private Microsoft.Office.Interop.Excel.Application mApp;
        private Microsoft.Office.Interop.Excel.Workbook mWorkBook;
        static string[] Scopes = { SheetsService.Scope.Spreadsheets };
        /// <summary>
        /// Win32 message number that sets a window's text when sent with SendMessage and a string
        /// lParam.
        /// </summary>
        private const int WM_SETTEXT = 0x000C;

        /// <summary>
        /// The user32 imports below find top-level and child windows by class or title and send or
        /// post window messages to them.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr FindWindowEx(IntPtr hWnd, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, string lParam);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool PostMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        public MercariAutoTradeTool()
        {
            // Builds the designer controls; every handler below reads them, so this must run
            // first.
            InitializeComponent();
        }
        /// <summary>
        /// Appends rows from the first worksheet of the workbook at textBox16 to the grid, starting
        /// at row 2 and copying columns 1 to 26 as text. The grid is not cleared first, so rows
        /// build up over repeated loads.
        /// </summary>
        private void button31_Click(object sender, EventArgs e)
        {
            //メルカリ 再出品一覧読込
            if (System.IO.File.Exists(textBox16.Text) == false)
                return;

            //Excel接続
            var workbook = new ClosedXML.Excel.XLWorkbook(textBox16.Text);
            // Only the first sheet is read; any other sheets in the workbook are ignored.
            var XSh = workbook.Worksheet(1);

            //最終行取得
            int Lastr = 0;
            // LastRowUsed returns null on an empty sheet, so Lastr stays 0 and the read loop below
            // never runs.
            if (XSh.LastRowUsed() != null)
            {
                // Example: a header plus three data rows gives Lastr 4, so r runs 2, 3 and 4 and
                // three grid rows are added.
                Lastr = XSh.LastRowUsed().RowNumber();
            }

            //データ読込
            for (int r = 2; r <= Lastr; r++)
            {
                // Column 2 also sets the source mode. Each row overwrites it, so the last row with
                // a recognised value wins, and other values leave the mode unchanged.
                if (XSh.Cell(r, 2).Value.ToString() == "再出品")
                {
                    comboBox13.Text = "出品中商品から再出品";
                }
                else if (XSh.Cell(r, 2).Value.ToString() == "同じ内容で出品")
                {
                    comboBox13.Text = "取引中商品から再出品";
                }
                // Cell order matches the 26-value rows the scraper adds, so loaded and scraped
                // rows share the same columns.
                dataGridView5.Rows.Add(
                    XSh.Cell(r, 1).Value.ToString(),
                    XSh.Cell(r, 2).Value.ToString(),
                    XSh.Cell(r, 3).Value.ToString(),
                    XSh.Cell(r, 4).Value.ToString(),
                    XSh.Cell(r, 5).Value.ToString(),
                    XSh.Cell(r, 6).Value.ToString(),
                    XSh.Cell(r, 7).Value.ToString(),
                    XSh.Cell(r, 8).Value.ToString(),
                    XSh.Cell(r, 9).Value.ToString(),
                    XSh.Cell(r, 10).Value.ToString(),
                    XSh.Cell(r, 11).Value.ToString(),
                    XSh.Cell(r, 12).Value.ToString(),
                    XSh.Cell(r, 13).Value.ToString(),
                    XSh.Cell(r, 14).Value.ToString(),
                    XSh.Cell(r, 15).Value.ToString(),
                    XSh.Cell(r, 16).Value.ToString(),
                    XSh.Cell(r, 17).Value.ToString(),
                    XSh.Cell(r, 18).Value.ToString(),
                    XSh.Cell(r, 19).Value.ToString(),
                    XSh.Cell(r, 20).Value.ToString(),
                    XSh.Cell(r, 21).Value.ToString(),
                    XSh.Cell(r, 22).Value.ToString(),
                    XSh.Cell(r, 23).Value.ToString(),
                    XSh.Cell(r, 24).Value.ToString(),
                    XSh.Cell(r, 25).Value.ToString(),
                    XSh.Cell(r, 26).Value.ToString());
            }

            //Excel切断
            workbook.Dispose();


            // Row 0 may be a row already in the grid before this load, because the grid was not
            // cleared.
            if(dataGridView5.Rows.Count > 0)
            {
                // Cells[2] is the ID column. A non-empty textBox45 stops the scraper from clearing
                // the grid and makes it stop at this ID.
                textBox45.Text = dataGridView5.Rows[0].Cells[2].Value.ToString();
            }


            // Shown on every path that reaches here, including a sheet with no data rows.
            MessageBox.Show("再出品データを読込みました。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        //出品者設定で、出品中商品から再出品する場合に一覧を取得
        private void GetItemListForResell()
        {
            // The grid is cleared only when no stop ID is set. After an Excel load, scraped rows
            // are appended below the loaded ones.
            if (textBox45.Text.Length == 0)
            {
                dataGridView5.Rows.Clear();
            }

            //TLS警告対策
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            //Chrome操作開始
            if (webDriver == null)
            {
                // The driver is created only once, so later changes to textBox7 have no effect
                // until webDriver is null again.
                var driverService = ChromeDriverService.CreateDefaultService();
                driverService.HideCommandPromptWindow = true; //ブラックウィンドウ非表示
                var options = new OpenQA.Selenium.Chrome.ChromeOptions();
                // Default profile path is the current Windows user's local Chrome user-data
                // folder.
                string chromeUserData = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";

                //User-Dataは固定化
                if (textBox7.Text.Length > 0)
                {
                    chromeUserData = textBox7.Text;
                }

                // Launching with an existing profile directory means the browser starts with that
                // profile's stored cookies and settings.
                options.AddArguments("user-data-dir=" + chromeUserData);
                options.AddArguments("--no-sandbox");
                options.AddArguments("--start-maximized");
                webDriver = new ChromeDriver(driverService, options);
            }

            // Any other mode text, including empty text, takes the completed or in-progress branch
            // below.
            if (comboBox13.Text == "出品中商品から再出品")
            {
                webDriver.Url = "https://jp.mercari.com/mypage";
                // Spins up to one minute until the listing block has rendered. Setting Url alone
                // does not guarantee it is present yet.
                DateTime oTime = DateTime.Now.AddMinutes(1);
                // When the timeout hits, the method returns with the grid possibly already
                // cleared, and the caller still shows its completion message.
                while (webDriver.FindElements(OpenQA.Selenium.By.Id("currentListing")).Count == 0)
                {
                    //待機
                    if (DateTime.Now >= oTime) return;
                }

                // Collects item-page links in page order across every page visited.
                List<string> sUrl = new List<string>();
                // Each pass scans one listing page, then follows the next-page link. The loop ends
                // when the stop ID is found, when there is no next link, or when a page has no
                // items.
                while (true)
                {
                    bool bFound = false;
                    int Count = 0;
                    // The container is looked up again on each pass because the previous page's
                    // elements no longer belong to the current document.
                    IWebElement webOrigin = webDriver.FindElement(OpenQA.Selenium.By.Id("currentListing"));
                    Count = webOrigin.FindElements(OpenQA.Selenium.By.TagName("mer-list-item")).Count;
                    for (int i = 0; i < Count; i++)
                    {
                        if(textBox45.Text.Length > 0)
                        {
                            // Matching is a substring test on the href. Example: items A, B, C
                            // with textBox45 = B collect only A, and neither B nor C nor later
                            // pages are read.
                            if (webOrigin.FindElements(OpenQA.Selenium.By.TagName("mer-list-item"))[i].GetAttribute("href").Contains(textBox45.Text) == true)
                            {
                                //取得済みで終了
                                bFound = true;
                                break;
                            }
                        }

                        // Any lookup failure for this item skips it without stopping the scan.
                        try
                        {
                            //要素が見つからずエラーでるから 一時的にタイムアウトを短縮する
                            webDriver.Manage().Timeouts().ImplicitWait = new TimeSpan(0, 0, 1);

                            //公開停止中商品は取らないようにする
                            IWebElement webElement = webOrigin.FindElements(OpenQA.Selenium.By.TagName("mer-list-item"))[i];
                            // The item's visible text is split into lines, and the third line,
                            // when present, is read as its status.
                            var sText = webElement.Text.Replace("\r\n", "\n").Split('\n', '\r');
                            var sReason = "";
                            // Items with fewer than three text lines have no status and are
                            // therefore collected.
                            if(sText.Length > 2)
                            {
                                sReason = sText[2];
                            }
                            
                            if(sReason != "公開停止中")
                            {
                                sUrl.Add(webOrigin.FindElements(OpenQA.Selenium.By.TagName("mer-list-item"))[i].FindElement(OpenQA.Selenium.By.TagName("a")).GetAttribute("href"));
                            }
                        }
                        catch
                        {
                            //すでになければ無視
                        }
                    }

                    if (bFound)
                    {
                        break;
                    }

                    // The CSS selector matches the class attribute exactly, so an element with
                    // extra or reordered classes is not treated as a pager.
                    if (webDriver.FindElements(OpenQA.Selenium.By.CssSelector("li[class='pager-next pager-cell']")).Count > 0)
                    {
                        // A page with no items ends paging even when a next link exists.
                        if (Count > 0)
                        {
                            webDriver.Manage().Timeouts().ImplicitWait = new TimeSpan(0, 0, 1);
                            try
                            {
                                IWebElement webNext = webDriver.FindElement(OpenQA.Selenium.By.CssSelector("li[class='pager-next pager-cell']"));
                                string sNextUrl = webNext.FindElement(OpenQA.Selenium.By.TagName("a")).GetAttribute("href");

                                webDriver.Url = sNextUrl;
                            }
                            catch
                            {
                                //Pagerで指定した部分がない場合終了
                                break;
                            }
                        }
                        else
                        {
                            //出品中商品はいない
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }

                //優先度で並び変え
                List<string> sUrl2 = new List<string>();
                if (comboBox8.Text == "下から")
                {
                    int loop = 0;
                    // int.Parse throws on a non-numeric textBox33. The same applies to the limit
                    // check after each item.
                    if (int.Parse(textBox33.Text) <= sUrl.Count)
                    {
                        // Example: 10 links and textBox33 = 3 give loop 7, so i runs 9, 8, 7 and
                        // the last three links are taken in reverse. A limit above the link count
                        // gives loop 0, so every link is taken, reversed.
                        loop = sUrl.Count - int.Parse(textBox33.Text);
                    }
                    else
                    {
                        loop = 0;
                    }

                    for (int i = sUrl.Count - 1; i >= loop; i--)
                    {
                        sUrl2.Add(sUrl[i]);
                    }
                }
                else
                {
                    // Same list instance, original page order, no count cut here; the limit check
                    // after each row applies instead.
                    sUrl2 = sUrl;
                }

                // Opens each item page in turn and builds one 26-value grid row from it.
                for (int i = 0; i < sUrl2.Count; i++)
                {
                    webDriver.Url = sUrl2[i];

                    string ID = "";
                    string ItemName = "";
                    string ItemDetail = "";
                    string CL1 = "";
                    string CL2 = "";
                    string CL3 = "";
                    string Condition = "";
                    string Shipping = "";
                    string Duration = "";
                    string Area = "";
                    string Days = "";
                    string Price = "";
                    string Pic1 = "";
                    string Pic2 = "";
                    string Pic3 = "";
                    string Pic4 = "";
                    string Pic5 = "";
                    string Pic6 = "";
                    string Pic7 = "";
                    string Pic8 = "";
                    string Pic9 = "";
                    string Pic10 = "";
                    string sSize = "";
                    string sBrand = "";

                    //IDをURLから取得 
                    ID = webDriver.Url.Replace(@"https://jp.mercari.com/item/", "");
                    ID = ID.Replace(@"/", "");

                    //商品名が商品詳細にHTMLが埋め込まれているのを取得する
                    if (webDriver.FindElements(OpenQA.Selenium.By.CssSelector("mer-heading[data-testid='name']")).Count > 0)
                    {
                        ItemName = webDriver.FindElement(OpenQA.Selenium.By.CssSelector("mer-heading[data-testid='name']")).Text;
                    }

                    // When both headings exist, the div heading's text overwrites the mer-heading
                    // text.
                    if (webDriver.FindElements(OpenQA.Selenium.By.CssSelector("div[data-testid='name']")).Count > 0)
                    {
                        ItemName = webDriver.FindElement(OpenQA.Selenium.By.CssSelector("div[data-testid='name']")).Text;
                    }

                    if (webDriver.FindElements(OpenQA.Selenium.By.CssSelector("pre[data-testid='description']")).Count > 0)
                    {
                        ItemDetail = webDriver.FindElement(OpenQA.Selenium.By.CssSelector("pre[data-testid='description']")).Text;
                    }

                    //商品情報取得
                    IWebElement webIteminfo = webDriver.FindElement(OpenQA.Selenium.By.Id("item-info"));
                    // Titles are matched by their visible text. Category reads up to three links
                    // from the body div at the same index n. The other fields read the page-wide
                    // span body at index n - 1, one position behind the title.
                    for (int n = 0; n < webIteminfo.FindElements(OpenQA.Selenium.By.CssSelector("span[slot='title']")).Count; n++)
                    {
                        if (webIteminfo.FindElements(OpenQA.Selenium.By.CssSelector("span[slot='title']"))[n].Text == "カテゴリー")
                        {
                            IWebElement webCategory = webIteminfo.FindElements(OpenQA.Selenium.By.CssSelector("div[slot='body']"))[n];
                            if (webCategory.FindElements(OpenQA.Selenium.By.TagName("a")).Count > 0)
                            {
                                CL1 = webCategory.FindElements(OpenQA.Selenium.By.TagName("a"))[0].Text;
                            }
                            if (webCategory.FindElements(OpenQA.Selenium.By.TagName("a")).Count > 1)
                            {
                                CL2 = webCategory.FindElements(OpenQA.Selenium.By.TagName("a"))[1].Text;
                            }
                            if (webCategory.FindElements(OpenQA.Selenium.By.TagName("a")).Count > 2)
                            {
                                CL3 = webCategory.FindElements(OpenQA.Selenium.By.TagName("a"))[2].Text;
                            }
                        }
                        else if (webIteminfo.FindElements(OpenQA.Selenium.By.CssSelector("span[slot='title']"))[n].Text == "商品のサイズ")
                        {
                            //サイズ情報
                            sSize = webDriver.FindElements(OpenQA.Selenium.By.CssSelector("span[slot='body']"))[n - 1].Text;
                        }
                        else if (webDriver.FindElements(OpenQA.Selenium.By.CssSelector("span[slot='title']"))[n].Text == "商品の状態")
                        {
                            //商品の状態情報
                            Condition = webDriver.FindElements(OpenQA.Selenium.By.CssSelector("span[slot='body']"))[n - 1].Text;
                        }
                        else if (webDriver.FindElements(OpenQA.Selenium.By.CssSelector("span[slot='title']"))[n].Text == "配送料の負担")
                        {
                            //配送料負担情報
                            Shipping = webDriver.FindElements(OpenQA.Selenium.By.CssSelector("span[slot='body']"))[n - 1].Text;
                        }
                        else if (webDriver.FindElements(OpenQA.Selenium.By.CssSelector("span[slot='title']"))[n].Text == "配送の方法")
                        {
                            //配送の方法情報
                            Duration = webDriver.FindElements(OpenQA.Selenium.By.CssSelector("span[slot='body']"))[n - 1].Text;
                        }
                        else if (webDriver.FindElements(OpenQA.Selenium.By.CssSelector("span[slot='title']"))[n].Text == "発送元の地域")
                        {
                            //発送元の地域情報
                            Area = webDriver.FindElements(OpenQA.Selenium.By.CssSelector("span[slot='body']"))[n - 1].Text;
                        }
                        else if (webDriver.FindElements(OpenQA.Selenium.By.CssSelector("span[slot='title']"))[n].Text == "発送までの日数")
                        {
                            //発送までの日数情報
                            Days = webDriver.FindElements(OpenQA.Selenium.By.CssSelector("span[slot='body']"))[n - 1].Text;
                        }
                        else if (webDriver.FindElements(OpenQA.Selenium.By.CssSelector("span[slot='title']"))[n].Text == "ブランド")
                        {
                            //ブランド情報
                            sBrand = webDriver.FindElements(OpenQA.Selenium.By.CssSelector("span[slot='body']"))[n - 1].Text;
                        }
                    }

                    //価格取得
                    if (webDriver.FindElements(OpenQA.Selenium.By.CssSelector("div[data-testid='price']")).Count > 0)
                    {
                        // Example: "¥1,500" becomes "1500" after removing the yen sign and commas.
                        Price = webDriver.FindElement(OpenQA.Selenium.By.CssSelector("div[data-testid='price']")).Text;
                        Price = Price.Replace("¥", "");
                        Price = Price.Replace(",", "");
                    }

                    //画像取得
                    while (webDriver.FindElements(OpenQA.Selenium.By.CssSelector("div[data-testid='vertical-thumbnail-scroll']")).Count == 0)
                    {
                        //非同期処理の中の要素はすぐ取ろうとすると、空の状態で取ろうとしてしまうので、現れるまで待機する
                    }

                    // Each thumbnail with a src is saved as img\ID\n.jpg under the current
                    // directory, with n counting from 1. Paths stored in the grid are relative,
                    // starting with a backslash.
                    using (WebClient wc = new WebClient())
                    {
                        IWebElement webThumbnail = webDriver.FindElement(OpenQA.Selenium.By.CssSelector("div[data-testid='vertical-thumbnail-scroll']"));
                        ReadOnlyCollection<IWebElement> elements = webThumbnail.FindElements(OpenQA.Selenium.By.TagName("mer-item-thumbnail"));
                        int c = 1;
                        List<string> sImgPath = new List<string>();
                        foreach (IWebElement element in elements)
                        {
                            //画像ダウンロード
                            string sSrc = element.GetAttribute("src");

                            // Thumbnails with a null or empty src are skipped and use no number,
                            // so saved files stay numbered 1, 2, 3 and so on without gaps.
                            if (sSrc != "" && sSrc != null)
                            {
                                var ImgPath = sSrc;

                                var directory = Environment.CurrentDirectory + @"\img\" + ID;

                                //imgのりにitemidのディレクトリがなければ、作成する
                                if (Directory.Exists(directory) == false)
                                {
                                    // CreateDirectory also creates a missing img folder in the
                                    // same call.
                                    System.IO.Directory.CreateDirectory(directory);
                                }

                                //保存パス ※出力先を指定
                                var filepath = directory + @"\" + c.ToString() + ".jpg";
                                sImgPath.Add(@"\" + ID + @"\" + c.ToString() + ".jpg");

                                // DownloadFile overwrites an existing file of the same name, so
                                // re-scraping an item replaces its earlier images.
                                wc.DownloadFile(
                                    //ダウンロード元URL
                                    ImgPath,

                                    //ダウンロード先
                                    filepath
                                );

                                c++;
                            }
                        }

                        // Only the first ten image paths reach the grid; any further thumbnails
                        // are downloaded but not listed.
                        if (sImgPath.Count > 0) { Pic1 = sImgPath[0]; }
                        if (sImgPath.Count > 1) { Pic2 = sImgPath[1]; }
                        if (sImgPath.Count > 2) { Pic3 = sImgPath[2]; }
                        if (sImgPath.Count > 3) { Pic4 = sImgPath[3]; }
                        if (sImgPath.Count > 4) { Pic5 = sImgPath[4]; }
                        if (sImgPath.Count > 5) { Pic6 = sImgPath[5]; }
                        if (sImgPath.Count > 6) { Pic7 = sImgPath[6]; }
                        if (sImgPath.Count > 7) { Pic8 = sImgPath[7]; }
                        if (sImgPath.Count > 8) { Pic9 = sImgPath[8]; }
                        if (sImgPath.Count > 9) { Pic10 = sImgPath[9]; }
                    }

                    // The first cell is set true and the second takes comboBox4's text, followed
                    // by the 24 scraped values, giving the same 26-column layout as the Excel
                    // rows.
                    dataGridView5.Rows.Add(true, comboBox4.Text,
                                                        ID,
                                                        ItemName,
                                                        ItemDetail,
                                                        CL1,
                                                        CL2,
                                                        CL3,
                                                        sSize,
                                                        sBrand,
                                                        Condition,
                                                        Shipping,
                                                        Duration,
                                                        Area,
                                                        Days,
                                                        Price,
                                                        Pic1,
                                                        Pic2,
                                                        Pic3,
                                                        Pic4,
                                                        Pic5,
                                                        Pic6,
                                                        Pic7,
                                                        Pic8,
                                                        Pic9,
                                                        Pic10);
                    // The count includes rows that were in the grid before scraping. Example: a
                    // limit of 5 with 2 loaded rows stops after 3 scraped items.
                    if (comboBox8.Text != "全て" && dataGridView5.Rows.Count >= int.Parse(textBox33.Text)) { break; }

                }
            }
            else
            {
                // Any mode other than the sold-items text opens the in-progress list.
                if (comboBox13.Text == "売却済商品から再出品")
                {
                    webDriver.Url = "https://jp.mercari.com/mypage/listings/completed";
                }
                else
                {
                    webDriver.Url = "https://jp.mercari.com/mypage/listings/in_progress";
                }

                while (true)
                {
                    // Items are counted across the whole page here; there is no container element
                    // in this branch.
                    int Count = webDriver.FindElements(OpenQA.Selenium.By.TagName("mer-list-item")).Count;
                    for (int i = 0; i < Count; i++)
                    {
                        try
                        {
                            //要素が見つからずエラーでるから 一時的にタイムアウトを短縮する
                            webDriver.Manage().Timeouts().ImplicitWait = new TimeSpan(0, 0, 1);

                            //公開停止中商品は取らないようにする
                            if (webDriver.FindElements(OpenQA.Selenium.By.TagName("mer-list-item"))[i].FindElements(OpenQA.Selenium.By.ClassName("mypage-relisting-button")).Count > 0)
                            {
                                // The item ID comes from the element's data-item-id attribute, not
                                // from a link.
                                string pItemID = webDriver.FindElements(OpenQA.Selenium.By.TagName("mer-list-item"))[i].GetAttribute("data-item-id");
                                string pItemCmt = webDriver.FindElements(OpenQA.Selenium.By.TagName("mer-list-item"))[i].FindElement(OpenQA.Selenium.By.ClassName("mypage-item-text")).Text;

                                // Fills only four cells. The fixed "同じ内容で出品" is the same column-2
                                // value that the Excel loader maps to the in-progress mode.
                                dataGridView5.Rows.Add(true, "同じ内容で出品", pItemID, pItemCmt);
                            }
                        }
                        catch
                        {
                            //要素見つからない→正常（公開停止中は[再出品]が押せない）
                        }
                    }

                    // Paging stops on an empty page or when there is no next link, in the same way
                    // as the current-listing branch.
                    if (Count > 0 && webDriver.FindElements(OpenQA.Selenium.By.CssSelector("li[class='pager-next pager-cell']")).Count > 0)
                    {
                        try
                        {
                            IWebElement webNext = webDriver.FindElement(OpenQA.Selenium.By.CssSelector("li[class='pager-next pager-cell']"));
                            string sNextUrl = webNext.FindElement(OpenQA.Selenium.By.TagName("a")).GetAttribute("href");

                            webDriver.Url = sNextUrl;
                        }
                        catch
                        {
                            //Pagerで指定した部分がない場合終了
                            break;
                        }
                    }
                    else
                    {
                        //取引中商品はいない
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the whole scrape on the UI thread, so the form does not respond until it returns.
        /// </summary>
        private void button30_Click(object sender, EventArgs e)
        {
            //メルカリ 再出品読み込み

            GetItemListForResell();

            // The message depends only on the mode text, not on whether anything was found or the
            // wait timed out.
            if (comboBox13.Text == "出品中商品から再出品")
            {
                MessageBox.Show("出品中商品の取得が完了しました。");
            }
            else if (comboBox13.Text == "売却済商品から再出品")
            {
                MessageBox.Show("売却済商品の取得が完了しました。");
            }
            else //取引中商品から再出品
            {
                MessageBox.Show("取引中商品の取得が完了しました。");
            }
        }

        /// <summary>
        /// Asks for confirmation, then empties the grid.
        /// </summary>
        private void button28_Click(object sender, EventArgs e)
        {
            //メルカリ再出品、CSV一覧削除

            if (MessageBox.Show("データを削除します。よろしいですか？", "確認", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // textBox45 is left as it is, so if it is non-empty the next scrape still skips
                // clearing and still stops at that ID.
                dataGridView5.Rows.Clear();
            }
        }
    }
}
