/*
 * Pulls listings from Mercari into dataGridView12 through one Chrome session, and uses the Yahoo
 * Auctions sell page to pick categories. The session is kept in webDriver and created on first use
 * with the user's Chrome profile. button82_Click walks the listing pages and collects item links.
 * It then opens each item, rewrites several attribute values into different wording, downloads its
 * photos under the img folder and adds one grid row per item. It stores the newest listing ID in
 * textBox50, so the next run stops there and inserts only newer items on top. The
 * comboBox16–comboBox22 handlers read category levels one by one, button83_Click writes one chosen
 * field into every checked row, and the remaining buttons toggle checks, delete rows or pick a
 * file path.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Net;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;

namespace AllInOneAutoMationTool
{
    public partial class MercariAutoTradeTool : Form
    {
        /// <summary>
        /// Fills the grid with listings. If textBox50 is empty, this is a full fetch: the grid is
        /// cleared and rows are appended in page order. If textBox50 is filled, it holds the newest
        /// listing ID from the previous run; scanning stops at that ID and the new rows are
        /// inserted above the old ones. The handler ends by storing row 0's ID back into textBox50.
        /// </summary>
        private void button82_Click(object sender, EventArgs e)
        {
            // An empty end-day field is allowed and later means one day ahead. Any other text must
            // parse as an int, because the end-date step further down calls int.Parse and depends
            // on this check.
            if (textBox56.Text != "" && !int.TryParse(textBox56.Text, out _))
            {
                MessageBox.Show("終了日(日後)を数字で設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (textBox50.Text.Length == 0)
            {
                // A full fetch replaces whatever the grid held before.
                dataGridView12.Rows.Clear();
            }
            // Enables TLS 1.0, 1.1 and 1.2 for the whole process, which covers the WebClient image
            // downloads below.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            //ブラウザのユーザープロファイルを使用
            //使用時にブラウザを立ち上げていると、セッション競合でエラーになるため注意
            //自分のプロフィールを使用したい場合、フルパスで指定してください。例：C:/Users/プロフィール名/AppData/Local/Google/Chrome/User Data/
            //ドライバーにオプションを設定
            if (webDriver == null)
            {
                // The driver is created once and then reused by every handler in the form. This
                // same creation block is repeated in each category handler, so a change to the
                // profile or options must be made in all of them.
                ChromeDriverService service = ChromeDriverService.CreateDefaultService();
                //コマンドプロンプト非表示
                service.HideCommandPromptWindow = true;
                ChromeOptions options = new ChromeOptions();
                // When textBox7 is filled, its text replaces this default profile path under the
                // current Windows user.
                string strProfile = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                if (textBox7.Text.Length > 0)
                {
                    strProfile = textBox7.Text;
                }
                options.AddArgument("user-data-dir=" + strProfile);
                options.AddArgument("--no-sandbox");
                options.AddArgument("--start-maximized");
                //ドライバーをオプション付きで実体化
                webDriver = new ChromeDriver(service, options);
            }
            // Opens the account's own listings page. It is replaced just below when textBox57
            // holds a seller page address.
            webDriver.Url = "https://jp.mercari.com/mypage/listings";
            List<string> lsResult = new List<string>();
            // A seller page address takes this branch, which collects every item link with no
            // status filter and never checks the stop ID. Any other value, including one with a
            // different prefix, falls back to the account's own listings.
            if (textBox57.Text != "" && textBox57.Text.StartsWith("https://jp.mercari.com/u/"))
            {
                webDriver.Url = textBox57.Text;
                while (true)
                {
                    // The count is taken once per page. Each element is then found again by index
                    // from a fresh FindElements call, and its first link's href is kept.
                    int count = webDriver.FindElements(By.ClassName("items-box")).Count;
                    for (int i = 0; i < count; i++)
                    {
                        lsResult.Add(webDriver.FindElements(By.ClassName("items-box"))[i].FindElement(By.TagName("a")).GetAttribute("href"));
                    }
                    //次のページがあれば
                    if (webDriver.FindElements(By.CssSelector("li[class='pager-next']")).Count > 0)
                    {
                        // A page that has a next link but no items ends the scan. A failure to
                        // read the next link's href also ends it.
                        if (count > 0)
                        {
                            try
                            {
                                IWebElement divNext = webDriver.FindElement(By.CssSelector("li[class='pager-next']"));
                                string strUrl = divNext.FindElement(By.TagName("a")).GetAttribute("href");
                                webDriver.Url = strUrl;
                            }
                            catch (Exception)
                            {

                                break;
                            }
                        }
                        else
                        {
                            break;
                        }

                    }
                    else
                    {
                        break;
                    }
                }
            }
            else
            {
                //出品中一覧取得
                while (true)
                {
                    // Set when a listing matches the stored ID. It ends the item loop and then the
                    // page loop, so items at or after the previous run's newest are never
                    // collected.
                    bool reachedLast = false;
                    int count = webDriver.FindElements(By.TagName("mer-list-item")).Count;
                    for (int i = 0; i < count; i++)
                    {
                        // The match is a substring test of the item's href against the stored
                        // listing ID.
                        if (textBox50.Text.Length > 0 && webDriver.FindElements(By.TagName("mer-list-item"))[i].GetAttribute("href").Contains(textBox50.Text))
                        {
                            reachedLast = true;
                            break;
                        }
                        try
                        {
                            // The implicit wait is a driver setting that stays in effect. At one
                            // second, each item without the label can take up to a second before
                            // its empty result comes back. The item pages below set it to zero.
                            webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                            // Only items containing a div whose class attribute is exactly
                            // "item-label awaiting" are collected. The attribute selector compares
                            // the whole string, so a div with extra classes would not match. An
                            // exception while checking an item is swallowed and that item is left
                            // out.
                            if (webDriver.FindElements(By.TagName("mer-list-item"))[i].FindElements(By.CssSelector("div[class='item-label awaiting']")).Count > 0)
                            {
                                lsResult.Add(webDriver.FindElements(By.TagName("mer-list-item"))[i].GetAttribute("href"));
                            }
                        }
                        catch
                        {

                        }

                    }
                    if (reachedLast)
                    {
                        break;
                    }
                    //次のページがあれば
                    if (webDriver.FindElements(By.CssSelector("li[class='pager-next pager-cell']")).Count > 0)
                    {
                        if (count > 0)
                        {
                            try
                            {
                                IWebElement divNext = webDriver.FindElement(By.CssSelector("li[class='pager-next pager-cell']"));
                                string strUrl = divNext.FindElement(By.TagName("a")).GetAttribute("href");
                                webDriver.Url = strUrl;
                            }
                            catch (Exception)
                            {

                                break;
                            }
                        }
                        else
                        {
                            break;
                        }

                    }
                    else
                    {
                        break;
                    }
                }
            }

            // New items go on top in the page's order (newest first), so row 0 stays the newest.
            int insertAt = 0;
            // insertAt counts the rows inserted in this run. With three new items, they go to rows
            // 0, 1 and 2 in page order, above the rows from earlier runs.
            for (int i = 0; i < lsResult.Count; i++)
            {
                webDriver.Url = lsResult[i];
                string listingId = "";
                string title = "";
                string descp = "";
                string state = "";
                string shiping = "";
                string shipingMethod = "";
                string placeOfOrigin = "";
                string shipingDay = "";
                string img1 = "";
                string img2 = "";
                string img3 = "";
                string img4 = "";
                string img5 = "";
                string img6 = "";
                string img7 = "";
                string img8 = "";
                string img9 = "";
                string img10 = "";
                string size = "";
                string brand = "";
                string price = "";
                string kind = "";
                string imageId = "";
                // If neither radio button is checked, kind stays empty in the row.
                if (radioButton1.Checked)
                {
                    kind = "オークション";
                }
                else if (radioButton2.Checked)
                {
                    kind = "フリマ（定額）";
                }
                try
                {
                    // A zero implicit wait makes the badge lookup return at once when the badge is
                    // absent, instead of waiting.
                    webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(0);
                    //取引中or売却済みは除く
                    if (webDriver.FindElements(By.ClassName("item-stop-badge")).Count > 0)
                    {
                        // An item with a stop badge gets no row and no images, and it does not
                        // advance insertAt.
                        continue;
                    }
                }
                catch { }

                // Turns the item address into an ID by removing the fixed prefix and every slash,
                // so ".../item/m123/" becomes "m123". The same ID names the image folder and the
                // image files.
                listingId = webDriver.Url.Replace("https://jp.mercari.com/item/", "");
                listingId = listingId.Replace("/", "");
                if (webDriver.FindElements(By.ClassName("item-name")).Count > 0)
                {
                    title = webDriver.FindElement(By.ClassName("item-name")).Text;
                }
                if (webDriver.FindElements(By.ClassName("item-description-inner")).Count > 0)
                {
                    descp = webDriver.FindElement(By.ClassName("item-description-inner")).Text;
                }
                // Detail rows come in pairs: the label is in span[slot='body'] and its value is in
                // span[slot='title'] at the same index, so the value is read from the title list
                // at position j. Labels that match no branch are ignored, and a field whose label
                // is missing stays empty.
                for (var j = 0; j < webDriver.FindElements(By.CssSelector("span[slot='body']")).Count; j++)
                {
                    if (webDriver.FindElements(By.CssSelector("span[slot='body']"))[j].Text == "商品のサイズ")
                    {
                        size = webDriver.FindElements(By.CssSelector("span[slot='title']"))[j].Text;
                        // Only these four sizes are renamed. Any other size text, such as "M", is
                        // kept as shown.
                        if (size == "3XL(4L)" || size == "4XL(5L)以上")
                        {
                            size = "XXL~";
                        }
                        else if (size == "FREE SIZE")
                        {
                            size = "FREE / ONESIZE";
                        }
                        else if (size == "XL(LL)")
                        {
                            size = "XL";
                        }
                        else if (size == "XS(SS)")
                        {
                            size = "~XS";
                        }
                    }
                    else if (webDriver.FindElements(By.CssSelector("span[slot='body']"))[j].Text == "商品の状態")
                    {
                        state = webDriver.FindElements(By.CssSelector("span[slot='title']"))[j].Text;
                        if (state == "新品、未使用")
                        {
                            state = "未使用";
                        }
                    }
                    else if (webDriver.FindElements(By.CssSelector("span[slot='body']"))[j].Text == "配送料の負担")
                    {
                        shiping = webDriver.FindElements(By.CssSelector("span[slot='title']"))[j].Text;
                        // Only two charge values are mapped: seller-paid becomes 出品者 and
                        // buyer-paid becomes 落札者. Any other value is copied unchanged.
                        if (shiping == "送料込み(出品者負担)")
                        {
                            shiping = "出品者";
                        }
                        else if (shiping == "着払い(購入者負担)")
                        {
                            shiping = "落札者";
                        }
                    }
                    else if (webDriver.FindElements(By.CssSelector("span[slot='body']"))[j].Text == "配送の方法")
                    {
                        shipingMethod = webDriver.FindElements(By.CssSelector("span[slot='title']"))[j].Text;
                        // Any method containing メルカリ便 becomes 未定, and so does plain mail. The
                        // branches are tested in order and the first match wins.
                        if (shipingMethod.Contains("メルカリ便"))
                        {
                            shipingMethod = "未定";
                        }
                        else if (shipingMethod == "クロネコヤマト")
                        {
                            shipingMethod = "宅急便（ヤマト）";
                        }
                        else if (shipingMethod == "レターパック")
                        {
                            shipingMethod = "レターパックライト";
                        }
                        else if (shipingMethod == "普通郵便(定形、定形外)")
                        {
                            shipingMethod = "未定";
                        }
                        else if (shipingMethod == "クロネコヤマト")
                        {
                            shipingMethod = "ヤマト宅急便";
                        }
                        else if (shipingMethod == "ゆうパケット")
                        {
                            shipingMethod = "ゆうパケット（おてがる版）";
                        }
                    }
                    else if (webDriver.FindElements(By.CssSelector("span[slot='body']"))[j].Text == "発送元の地域")
                    {
                        placeOfOrigin = webDriver.FindElements(By.CssSelector("span[slot='title']"))[j].Text;

                    }
                    else if (webDriver.FindElements(By.CssSelector("span[slot='body']"))[j].Text == "発送までの日数")
                    {
                        shipingDay = webDriver.FindElements(By.CssSelector("span[slot='title']"))[j].Text;
                        // The source text uses a tilde and the result uses a wave dash. The 4~7
                        // day option maps to 3〜7日, and any other value is kept unchanged.
                        if (shipingDay == "1~2日で発送")
                        {
                            shipingDay = "1〜2日";
                        }
                        else if (shipingDay == "2~3日で発送")
                        {
                            shipingDay = "2〜3日";
                        }
                        else if (shipingDay == "4~7日で発送")
                        {
                            shipingDay = "3〜7日";
                        }
                    }
                    else if (webDriver.FindElements(By.CssSelector("span[slot='body']"))[j].Text == "ブランド")
                    {
                        brand = webDriver.FindElements(By.CssSelector("span[slot='title']"))[j].Text;
                    }
                }
                if (webDriver.FindElements(By.CssSelector("span[class='item-price bold']")).Count > 0)
                {
                    // Waits two seconds after the price element is found, then reads its text.
                    Thread.Sleep(2000);
                    price = webDriver.FindElement(By.CssSelector("span[class='item-price bold']")).Text;
                    if (price != "")
                    {
                        // Removes the first character and all commas, so "¥1,200" becomes "1200".
                        // The same value fills both price columns of the row.
                        price = price.Substring(1).Replace(",", "");
                    }

                }
                // Polls for the thumbnail strip, with no pause between checks, until it appears or
                // one minute has passed.
                DateTime oTime = DateTime.Now.AddMinutes(1);
                while (webDriver.FindElements(By.CssSelector("div[data-testid='vertical-thumbnail-scroll']")).Count == 0)
                {
                    if (DateTime.Now >= oTime) break;
                }
                // A page that never shows its photos is skipped, like a stopped item.
                if (webDriver.FindElements(By.CssSelector("div[data-testid='vertical-thumbnail-scroll']")).Count == 0)
                {
                    continue;
                }
                WebClient wc = new WebClient();
                IWebElement divVThumbnailScroll = webDriver.FindElement(By.CssSelector("div[data-testid='vertical-thumbnail-scroll']"));
                // The thumbnails are taken in page order, and that order sets each file's number.
                ReadOnlyCollection<IWebElement> liThumbnails = divVThumbnailScroll.FindElements(By.TagName("mer-item-thumbnail"));
                int imgNum = 1;
                List<string> lsImages = new List<string>();
                // The client is disposed even when a download throws.
                using (wc)
                foreach (IWebElement liThumbnail in liThumbnails)
                {
                    // A thumbnail with an empty or null src is skipped and does not use up a
                    // number, so files are numbered 1, 2, 3 without gaps.
                    string imgUrl = liThumbnail.GetAttribute("src");
                    if (imgUrl != "" && imgUrl != null)
                    {
                        if (imageId == "")
                        {
                            imageId = listingId;
                        }
                        // Files go into the img folder under the working directory, with one
                        // subfolder per listing ID.
                        string imageFolder = Environment.CurrentDirectory + "\\img\\" + imageId;
                        if (!Directory.Exists(imageFolder))
                        {
                            Directory.CreateDirectory(imageFolder);
                        }
                        string imagePath = imageFolder + "\\" + imageId + "_" + imgNum.ToString() + ".jpg";
                        // The grid stores the path relative to the img folder, for example
                        // "\m123\m123_1.jpg".
                        lsImages.Add("\\" + imageId + "\\" + imageId + "_" + imgNum.ToString() + ".jpg");
                        // A failed download throws out of the handler. The rows added so far stay
                        // in the grid and textBox50 is not updated.
                        wc.DownloadFile(imgUrl, imagePath);
                        imgNum += 1;
                    }
                }
                // Only the first ten images reach the grid, but any further thumbnails are still
                // downloaded to disk.
                if (lsImages.Count > 0)
                {
                    img1 = lsImages[0];
                }
                if (lsImages.Count > 1)
                {
                    img2 = lsImages[1];
                }
                if (lsImages.Count > 2)
                {
                    img3 = lsImages[2];
                }
                if (lsImages.Count > 3)
                {
                    img4 = lsImages[3];
                }
                if (lsImages.Count > 4)
                {
                    img5 = lsImages[4];
                }
                if (lsImages.Count > 5)
                {
                    img6 = lsImages[5];
                }
                if (lsImages.Count > 6)
                {
                    img7 = lsImages[6];
                }
                if (lsImages.Count > 7)
                {
                    img8 = lsImages[7];
                }
                if (lsImages.Count > 8)
                {
                    img9 = lsImages[8];
                }
                if (lsImages.Count > 9)
                {
                    img10 = lsImages[9];
                }

                // Defaults to one day ahead when textBox56 is empty; the earlier check ensures
                // int.Parse gets a valid number.
                int sDay = 1;
                if(textBox56.Text != "")
                {
                    sDay = int.Parse(textBox56.Text);
                }
                // The closing date has the month without padding and a two-digit day. These are
                // followed by the weekday abbreviation for the current culture in parentheses, a
                // slash and the time text from comboBox14. button83_Click builds the same format.
                DateTime dtSDay = DateTime.Now.AddDays(sDay);
                string strDayW = " (" + dtSDay.ToString("ddd") + ")/";
                string closingDate = dtSDay.ToString("M月dd日") + strDayW + comboBox14.Text;
                // A first run appends rows; a follow-up run inserts them so the newest items stay
                // on top.
                if (textBox50.Text.Length > 0)
                {
                    // Column order matters. button83_Click writes cells 4, 6, 9, 10 and 12 by
                    // index, and cell 1 is read back as the stop ID. Cell 4 is left empty here for
                    // the category.
                    dataGridView12.Rows.Insert(insertAt++, true, listingId, title, descp, "", brand, size, state, placeOfOrigin, shiping, shipingMethod, shipingDay, closingDate, kind, price, price, img1, img2, img3, img4, img5, img6, img7, img8, img9, img10);
                }
                else
                {
                    dataGridView12.Rows.Add(true, listingId, title, descp, "", brand, size, state, placeOfOrigin, shiping, shipingMethod, shipingDay, closingDate, kind, price, price, img1, img2, img3, img4, img5, img6, img7, img8, img9, img10);
                }

            }
            // Row 0 holds the newest listing in both modes, so its ID becomes the stop point for
            // the next run. If every new item was skipped, the existing first row's ID is stored
            // again.
            if (dataGridView12.Rows.Count > 0)
            {
                textBox50.Text = dataGridView12.Rows[0].Cells[1].Value.ToString();
            }
            MessageBox.Show("出品中商品の取得が完了しました。");
        }
        /// <summary>
        /// First level of the category cascade. It resets the bulk-edit mode in comboBox15 to
        /// category and opens the Yahoo Auctions sell page. It then passes the chosen top level to
        /// getYahooCategory and fills comboBox17 from the page's acMdCateList items.
        /// </summary>
        private void comboBox16_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox15.Text = "カテゴリ";
            // Clearing the top level only resets the mode; the lower combo boxes keep their items.
            if (comboBox16.Text == "")
            {
                return;
            }
            if (webDriver == null)
            {
                ChromeDriverService service = ChromeDriverService.CreateDefaultService();
                //コマンドプロンプト非表示
                service.HideCommandPromptWindow = true;
                ChromeOptions options = new ChromeOptions();
                string strProfile = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                if (textBox7.Text.Length > 0)
                {
                    strProfile = textBox7.Text;
                }
                options.AddArgument("user-data-dir=" + strProfile);
                options.AddArgument("--no-sandbox");
                options.AddArgument("--start-maximized");
                //ドライバーをオプション付きで実体化
                webDriver = new ChromeDriver(service, options);
            }
            // This level always reloads the sell page, even when the driver already exists, before
            // asking for the first level.
            webDriver.Url = "https://auctions.yahoo.co.jp/sell/jp/show/topsubmit";
            //カテゴリ
            getYahooCategory(comboBox16.Text, "", "", "", "", "");
            comboBox17.Items.Clear();
            comboBox17.Enabled = true;
            if (webDriver.FindElements(By.Id("acMdCateList")).Count > 0)
            {
                for (var i = 0; i < webDriver.FindElement(By.Id("acMdCateList")).FindElements(By.TagName("li")).Count; i++)
                {
                    // Entries whose text contains "@" are left out of the next level's list. If
                    // acMdCateList is absent, the next combo box stays empty but is still enabled.
                    if (!webDriver.FindElement(By.Id("acMdCateList")).FindElements(By.TagName("li"))[i].Text.Contains("@"))
                    {
                        comboBox17.Items.Add(webDriver.FindElement(By.Id("acMdCateList")).FindElements(By.TagName("li"))[i].Text);
                    }
                }
            }
        }

        /// <summary>
        /// Second level. Unlike the first, it navigates to the sell page only when it has just
        /// created the driver; otherwise it uses the page already open from the previous level. It
        /// passes the first two levels to getYahooCategory and fills comboBox18.
        /// </summary>
        private void comboBox17_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Here the empty check comes before the mode reset, unlike in comboBox16's handler.
            if (comboBox17.Text == "")
            {
                return;
            }
            comboBox15.Text = "カテゴリ";
            if (webDriver == null)
            {
                ChromeDriverService service = ChromeDriverService.CreateDefaultService();
                //コマンドプロンプト非表示
                service.HideCommandPromptWindow = true;
                ChromeOptions options = new ChromeOptions();
                string strProfile = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                if (textBox7.Text.Length > 0)
                {
                    strProfile = textBox7.Text;
                }
                options.AddArgument("user-data-dir=" + strProfile);
                options.AddArgument("--no-sandbox");
                options.AddArgument("--start-maximized");
                //ドライバーをオプション付きで実体化
                webDriver = new ChromeDriver(service, options);
                webDriver.Url = "https://auctions.yahoo.co.jp/sell/jp/show/topsubmit";
            }
            //カテゴリ
            getYahooCategory(comboBox16.Text, comboBox17.Text, "", "", "", "");
            comboBox18.Items.Clear();
            comboBox18.Enabled = true;
            if (webDriver.FindElements(By.Id("acMdCateList")).Count > 0)
            {
                for (var i = 0; i < webDriver.FindElement(By.Id("acMdCateList")).FindElements(By.TagName("li")).Count; i++)
                {
                    if (!webDriver.FindElement(By.Id("acMdCateList")).FindElements(By.TagName("li"))[i].Text.Contains("@"))
                    {
                        comboBox18.Items.Add(webDriver.FindElement(By.Id("acMdCateList")).FindElements(By.TagName("li"))[i].Text);
                    }
                }
            }
        }

        /// <summary>
        /// Third level: the same steps with three levels passed, filling comboBox19.
        /// </summary>
        private void comboBox18_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox18.Text == "")
            {
                return;
            }
            comboBox15.Text = "カテゴリ";
            if (webDriver == null)
            {
                ChromeDriverService service = ChromeDriverService.CreateDefaultService();
                //コマンドプロンプト非表示
                service.HideCommandPromptWindow = true;
                ChromeOptions options = new ChromeOptions();
                string strProfile = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                if (textBox7.Text.Length > 0)
                {
                    strProfile = textBox7.Text;
                }
                options.AddArgument("user-data-dir=" + strProfile);
                options.AddArgument("--no-sandbox");
                options.AddArgument("--start-maximized");
                //ドライバーをオプション付きで実体化
                webDriver = new ChromeDriver(service, options);
                webDriver.Url = "https://auctions.yahoo.co.jp/sell/jp/show/topsubmit";
            }
            //カテゴリ
            getYahooCategory(comboBox16.Text, comboBox17.Text, comboBox18.Text, "", "", "");
            comboBox19.Items.Clear();
            comboBox19.Enabled = true;
            if (webDriver.FindElements(By.Id("acMdCateList")).Count > 0)
            {
                for (var i = 0; i < webDriver.FindElement(By.Id("acMdCateList")).FindElements(By.TagName("li")).Count; i++)
                {
                    if (!webDriver.FindElement(By.Id("acMdCateList")).FindElements(By.TagName("li"))[i].Text.Contains("@"))
                    {
                        comboBox19.Items.Add(webDriver.FindElement(By.Id("acMdCateList")).FindElements(By.TagName("li"))[i].Text);
                    }
                }
            }
        }

        /// <summary>
        /// Fourth level: the same steps with four levels passed, filling comboBox20.
        /// </summary>
        private void comboBox19_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox19.Text == "")
            {
                return;
            }
            comboBox15.Text = "カテゴリ";
            if (webDriver == null)
            {
                ChromeDriverService service = ChromeDriverService.CreateDefaultService();
                //コマンドプロンプト非表示
                service.HideCommandPromptWindow = true;
                ChromeOptions options = new ChromeOptions();
                string strProfile = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                if (textBox7.Text.Length > 0)
                {
                    strProfile = textBox7.Text;
                }
                options.AddArgument("user-data-dir=" + strProfile);
                options.AddArgument("--no-sandbox");
                options.AddArgument("--start-maximized");
                //ドライバーをオプション付きで実体化
                webDriver = new ChromeDriver(service, options);
                webDriver.Url = "https://auctions.yahoo.co.jp/sell/jp/show/topsubmit";
            }
            //カテゴリ
            getYahooCategory(comboBox16.Text, comboBox17.Text, comboBox18.Text, comboBox19.Text, "", "");
            comboBox20.Items.Clear();
            comboBox20.Enabled = true;
            if (webDriver.FindElements(By.Id("acMdCateList")).Count > 0)
            {
                for (var i = 0; i < webDriver.FindElement(By.Id("acMdCateList")).FindElements(By.TagName("li")).Count; i++)
                {
                    if (!webDriver.FindElement(By.Id("acMdCateList")).FindElements(By.TagName("li"))[i].Text.Contains("@"))
                    {
                        comboBox20.Items.Add(webDriver.FindElement(By.Id("acMdCateList")).FindElements(By.TagName("li"))[i].Text);
                    }
                }
            }
        }

        /// <summary>
        /// Fifth level. Its list goes to comboBox22, which button83_Click treats as the sixth and
        /// last level.
        /// </summary>
        private void comboBox20_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox20.Text == "")
            {
                return;
            }
            comboBox15.Text = "カテゴリ";
            if (webDriver == null)
            {
                ChromeDriverService service = ChromeDriverService.CreateDefaultService();
                //コマンドプロンプト非表示
                service.HideCommandPromptWindow = true;
                ChromeOptions options = new ChromeOptions();
                string strProfile = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                if (textBox7.Text.Length > 0)
                {
                    strProfile = textBox7.Text;
                }
                options.AddArgument("user-data-dir=" + strProfile);
                options.AddArgument("--no-sandbox");
                options.AddArgument("--start-maximized");
                //ドライバーをオプション付きで実体化
                webDriver = new ChromeDriver(service, options);
                webDriver.Url = "https://auctions.yahoo.co.jp/sell/jp/show/topsubmit";
            }
            //カテゴリ
            getYahooCategory(comboBox16.Text, comboBox17.Text, comboBox18.Text, comboBox19.Text, comboBox20.Text, "");
            comboBox22.Items.Clear();
            comboBox22.Enabled = true;
            if (webDriver.FindElements(By.Id("acMdCateList")).Count > 0)
            {
                for (var i = 0; i < webDriver.FindElement(By.Id("acMdCateList")).FindElements(By.TagName("li")).Count; i++)
                {
                    if (!webDriver.FindElement(By.Id("acMdCateList")).FindElements(By.TagName("li"))[i].Text.Contains("@"))
                    {
                        comboBox22.Items.Add(webDriver.FindElement(By.Id("acMdCateList")).FindElements(By.TagName("li"))[i].Text);
                    }
                }
            }
        }

        /// <summary>
        /// Writes one field, chosen by comboBox15, into every row whose check cell is true. Each
        /// check cell must hold a value whose text parses as a bool, or bool.Parse throws.
        /// </summary>
        private void button83_Click(object sender, EventArgs e)
        {
            for (var i = 0; i < dataGridView12.Rows.Count; i++)
            {
                if (!bool.Parse(dataGridView12.Rows[i].Cells[0].Value.ToString()))
                {
                    continue;
                }
                DataGridViewRow row = dataGridView12.Rows[i];
                if (comboBox15.Text == "カテゴリ")
                {
                    // The check runs at the first checked row, before any row changes, so a
                    // missing level leaves the grid untouched. With no checked rows, no check runs
                    // and the completion message still appears.
                    if (comboBox16.Text == "" || comboBox17.Text == "")
                    {
                        MessageBox.Show("カテゴリを選択してください。", "エラー",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        return;
                    }
                    // Levels are joined with slashes and empty lower levels are skipped, so A, B
                    // and C give "A/B/C". An empty third level with a filled fourth still appends
                    // the fourth.
                    string categoryUrl = comboBox16.Text + "/" + comboBox17.Text;
                    if (comboBox18.Text != "")
                    {
                        categoryUrl += "/" + comboBox18.Text;
                    }
                    if (comboBox19.Text != "")
                    {
                        categoryUrl += "/" + comboBox19.Text;
                    }
                    if (comboBox20.Text != "")
                    {
                        categoryUrl += "/" + comboBox20.Text;
                    }
                    if (comboBox22.Text != "")
                    {
                        categoryUrl += "/" + comboBox22.Text;
                    }
                    row.Cells[4].Value = categoryUrl;
                }
                else if (comboBox15.Text == "配送方法")
                {
                    row.Cells[10].Value = comboBox21.Text;
                }
                else if (comboBox15.Text == "終了日時")
                {
                    int sDay = 1;
                    // An empty field keeps the default of one day. A parsed value replaces it.
                    if (textBox56.Text != "" && !int.TryParse(textBox56.Text, out sDay))
                    {
                        MessageBox.Show("終了日(日後)を数字で設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    DateTime dtSDay = DateTime.Now.AddDays(sDay);
                    string strDayW = " (" + dtSDay.ToString("ddd") + ")/";
                    string closingDate = dtSDay.ToString("M月dd日") + strDayW + comboBox14.Text;
                    row.Cells[12].Value = closingDate;
                }
                else if (comboBox15.Text == "サイズ")
                {
                    row.Cells[6].Value = comboBox23.Text;
                }
                else if (comboBox15.Text == "送料負担")
                {
                    row.Cells[9].Value = comboBox24.Text;
                }
            }
            MessageBox.Show("内容変更が完了しました。", "情報",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
        }
        /// <summary>
        /// Toggles every row's check cell and uses the button's own text as the state. Any text
        /// other than these two makes the click do nothing.
        /// </summary>
        private void button75_Click(object sender, EventArgs e)
        {
            if (button75.Text == "全選択")
            {
                for (var i = 0; i < dataGridView12.Rows.Count; i++)
                {
                    dataGridView12.Rows[i].Cells[0].Value = true;
                }
                button75.Text = "非選択";
            }
            else if (button75.Text == "非選択")
            {
                for (var i = 0; i < dataGridView12.Rows.Count; i++)
                {
                    dataGridView12.Rows[i].Cells[0].Value = false;
                }
                button75.Text = "全選択";
            }
        }
        /// <summary>
        /// Clears all rows after confirmation. textBox50 is left as it is, so the next fetch still
        /// stops at the stored ID and inserts only newer items into the empty grid.
        /// </summary>
        private void button81_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("データを削除します。よろしいですか？", "確認", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                dataGridView12.Rows.Clear();
            }
        }
        /// <summary>
        /// Removes the selected rows, which need not be the checked ones, since the check column is
        /// separate from row selection.
        /// </summary>
        private void button76_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("選択した行を削除します。よろしいですか？", "確認", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                foreach (DataGridViewRow row in dataGridView12.SelectedRows)
                {
                    dataGridView12.Rows.Remove(row);
                }
                dataGridView12.ClearSelection();
            }
        }
        /// <summary>
        /// Only stores the chosen file's path in textBox52; no file is read here.
        /// </summary>
        private void button79_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.Title = "ファイルを選択してください";
            openFileDialog1.RestoreDirectory = true;

            openFileDialog1.CheckFileExists = true;
            openFileDialog1.CheckPathExists = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox52.Text = openFileDialog1.FileName;
            }
        }
    }
}
