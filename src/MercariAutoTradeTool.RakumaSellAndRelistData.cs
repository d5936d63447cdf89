/*
 * Copies a Mercari item page into a grid row and saves its photos, loads listing rows into
 * dataGridView10 from a local spreadsheet file or a Google Sheet, and prepares those rows for
 * autoSellRakuma. getReSellItemData and checkNoStockItemRakuma share the Selenium webDriver.
 * checkNoStockItemRakuma creates that driver if it is still null. While loading, rows without
 * positive stock and their names are gathered in rakumaNameList. checkNoStockItemRakuma then reads
 * the fril.jp selling page, passes the matching listings to deleteRakumaProduct, and removes those
 * rows from the grid. The grid must be loaded (button94) before button93 marks rows in cell 25 and
 * starts autoSellRakuma.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using System.Threading;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Sheets.v4;
using Google.Apis.Sheets.v4.Data;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using System.Management;
using System.Net;
using System.Net.Http;
using Microsoft.VisualBasic.Devices;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ClosedXML.Excel;

namespace AllInOneAutoMationTool
{
    public partial class MercariAutoTradeTool : Form
    {
        private bool getReSellItemData(string itemID, DataGridViewRow dgvr)
        {
            // Turns on TLS 1.0, 1.1 and 1.2 for the whole process, so it also affects the
            // WebClient downloads below and any other ServicePointManager-based request.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            // Repeats until the navigation call returns without throwing. After 51 failures, 1
            // second apart, it gives up and returns false.
            int navErrCnt = 0;
            while (true)
            {
                try
                {
                    // With a 1-second implicit wait, each FindElement or FindElements call that
                    // finds nothing polls for up to a second. This bounds each pass of the wait
                    // loops below.
                    webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                    webDriver.Url = "https://jp.mercari.com/item/" + itemID;
                    // Gives the page a fixed 2 seconds to render before the item-info check
                    // starts.
                    Thread.Sleep(2000);
                    break;
                }
                catch (Exception ex)
                {
                    navErrCnt++;
                    Thread.Sleep(1000);
                    if (navErrCnt > 50)
                    {
                        return false;
                    }
                    continue;
                }
            }
            // Waits up to one minute for the item-info block, which the scraping below depends on.
            // A deleted or missing item never shows it, and the row is left as it is.
            DateTime oTime = DateTime.Now.AddMinutes(1);
            // Busy loop with no sleep; each pass is paced only by the implicit wait of the
            // FindElements call.
            while (webDriver.FindElements(By.Id("item-info")).Count == 0)
            {
                if (DateTime.Now >= oTime) return false;
            }
            // Fills cells 4 to 25 of the given row from the item page and saves up to the first 10
            // photos. Returns false when the page or its thumbnails do not appear in time, or when
            // one image download fails 21 times in a row.
            string goodsCd = itemID;

            // The description is written only when the element exists; otherwise cell 4 keeps
            // whatever it held.
            if (webDriver.FindElements(By.CssSelector("pre[data-testid='description']")).Count > 0)
            {
                string itemCommentMain = webDriver.FindElement(By.CssSelector("pre[data-testid='description']")).Text;
                dgvr.Cells[4].Value = itemCommentMain;
            }


            IWebElement productInfoDiv = webDriver.FindElement(By.Id("item-info"));
            // The title list is queried again on every pass, so the loop bound follows the page as
            // it is now.
            for (int spc = 0; spc < productInfoDiv.FindElements(By.CssSelector("span[slot='title']")).Count; spc++)
            {
                // Each title (category, item size, condition, shipping-fee payer, shipping method,
                // ship-from region, days to ship, brand) chooses the cell that receives the
                // matching body text.
                if (productInfoDiv.FindElements(By.CssSelector("span[slot='title']"))[spc].Text == "カテゴリー")
                {
                    // The category body is a div, taken from div[slot='body'] at the same index as
                    // its title.
                    IWebElement categoryBody = productInfoDiv.FindElements(By.CssSelector("div[slot='body']"))[spc];

                    // Up to three category links fill cells 5, 6 and 7 in order; a category with
                    // two links fills 5 and 6 and leaves 7 as it was.
                    if (categoryBody.FindElements(By.TagName("a")).Count > 0)
                    {
                        dgvr.Cells[5].Value = categoryBody.FindElements(By.TagName("a"))[0].Text;
                    }

                    if (categoryBody.FindElements(By.TagName("a")).Count > 1)
                    {
                        dgvr.Cells[6].Value = categoryBody.FindElements(By.TagName("a"))[1].Text;
                    }


                    if (categoryBody.FindElements(By.TagName("a")).Count > 2)
                    {
                        dgvr.Cells[7].Value = categoryBody.FindElements(By.TagName("a"))[2].Text;
                    }
                }
                else if (productInfoDiv.FindElements(By.CssSelector("span[slot='title']"))[spc].Text == "商品のサイズ")
                {
                    // Span bodies are read at index spc - 1, which lines up only when exactly one
                    // earlier title has no span body; the category's body is read from a div
                    // instead. A title at index 0 would make this index -1.
                    dgvr.Cells[8].Value = webDriver.FindElements(By.CssSelector("span[slot='body']"))[spc - 1].Text;
                }
                else if (webDriver.FindElements(By.CssSelector("span[slot='title']"))[spc].Text == "商品の状態")
                {
                    dgvr.Cells[10].Value = webDriver.FindElements(By.CssSelector("span[slot='body']"))[spc - 1].Text;
                }
                else if (webDriver.FindElements(By.CssSelector("span[slot='title']"))[spc].Text == "配送料の負担")
                {
                    dgvr.Cells[11].Value = webDriver.FindElements(By.CssSelector("span[slot='body']"))[spc - 1].Text;
                }
                else if (webDriver.FindElements(By.CssSelector("span[slot='title']"))[spc].Text == "配送の方法")
                {
                    string shippingMethod = webDriver.FindElements(By.CssSelector("span[slot='body']"))[spc - 1].Text;
                    // CRLF is turned into LF before splitting, so only the first line survives:
                    // "A\r\nB" becomes ["A", "B"], and cell 12 gets "A".
                    shippingMethod = shippingMethod.Replace("\r\n", "\n");
                    string[] shippingMethodLines = shippingMethod.Split('\n', '\r');
                    dgvr.Cells[12].Value = shippingMethodLines[0];


                }
                else if (webDriver.FindElements(By.CssSelector("span[slot='title']"))[spc].Text == "発送元の地域")
                {
                    dgvr.Cells[13].Value = webDriver.FindElements(By.CssSelector("span[slot='body']"))[spc - 1].Text;
                }
                else if (webDriver.FindElements(By.CssSelector("span[slot='title']"))[spc].Text == "発送までの日数")
                {
                    dgvr.Cells[14].Value = webDriver.FindElements(By.CssSelector("span[slot='body']"))[spc - 1].Text;
                }
                else if (webDriver.FindElements(By.CssSelector("span[slot='title']"))[spc].Text == "ブランド")
                {
                    // Brand goes to cell 9, between size and condition, even though it is checked
                    // last.
                    dgvr.Cells[9].Value = webDriver.FindElements(By.CssSelector("span[slot='body']"))[spc - 1].Text;
                }

            }
            // The price is taken only when cell 15 is empty, so a price already in the row is
            // never overwritten.
            if ((dgvr.Cells[15].Value == null || dgvr.Cells[15].Value.ToString() == "") && webDriver.FindElements(By.CssSelector("div[data-testid='price']")).Count > 0)
            {
                string purchasePrice = webDriver.FindElement(By.CssSelector("div[data-testid='price']")).Text;
                // Removes the yen sign and thousands separators: "¥1,200" becomes "1200".
                purchasePrice = purchasePrice.Replace("¥", "").Replace(",", "");
                dgvr.Cells[15].Value = purchasePrice;
            }


            //画像取得----------------------
            oTime = DateTime.Now.AddMinutes(1);
            // A second one-minute wait, this time for the thumbnail strip; a timeout returns false
            // after the text cells are already filled.
            while (webDriver.FindElements(By.CssSelector("div[data-testid='vertical-thumbnail-scroll']")).Count == 0)
            {
                if (DateTime.Now >= oTime) return false;
            }
            WebClient wc = new WebClient();
            IWebElement thumbnailContainer = webDriver.FindElement(By.CssSelector("div[data-testid='vertical-thumbnail-scroll']"));
            ReadOnlyCollection<IWebElement> thumbnails = thumbnailContainer.FindElements(By.TagName("mer-item-thumbnail"));
            int imgCount = 1;
            List<string> imagePathsList = new List<string>();
            // The client is disposed on every exit of the loop.
            using (wc)
            foreach (IWebElement thumbnail in thumbnails)
            {
                string imgMainUrl = "";
                imgMainUrl = Microsoft.VisualBasic.Strings.Trim(thumbnail.GetAttribute("src"));
                if (imgMainUrl != "")
                {
                    // Cuts the URL before its last "?", dropping the query string:
                    // ".../photo.jpg?123" becomes ".../photo.jpg".
                    imgMainUrl = Strings.Left(imgMainUrl, Strings.InStrRev(imgMainUrl, "?", -1, Microsoft.VisualBasic.CompareMethod.Binary) - 1);

                    // Images go to img\<itemID> next to the executable, one folder per item.
                    string savepath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location) + "\\img\\" + itemID;
                    if (!Directory.Exists(savepath))
                    {
                        Directory.CreateDirectory(savepath);
                    }
                    // imgCount goes up only for thumbnails with a non-empty src, so the saved
                    // names are 1.jpg, 2.jpg, … with no gaps.
                    string path = savepath + "\\" + imgCount.ToString() + ".jpg";

                    // An existing file is reused and not downloaded again, so rerunning the same
                    // item keeps the images saved earlier.
                    if (!File.Exists(path))
                    {
                        int errCnt = 0;
                        while (true)
                        {
                            try
                            {
                                wc.DownloadFile(imgMainUrl, path);
                                break;
                            }
                            catch (Exception ex)
                            {
                                errCnt++;
                                Thread.Sleep(1000);
                                if (errCnt > 20)
                                {
                                    // Giving up here leaves cells 4 to 15 written and the earlier
                                    // images on disk, while cells 16 to 25 are not updated.
                                    return false;
                                }
                                continue;
                            }
                        }
                    }
                    // Stores a path relative to the img folder, such as "\<itemID>\1.jpg".
                    imagePathsList.Add("\\" + itemID + "\\" + imgCount.ToString() + ".jpg");
                    imgCount++;
                }
            }
            // Every thumbnail with a src is downloaded, but only the first ten paths reach cells
            // 16 to 25. With fewer images, the higher cells keep their old values.
            if (imagePathsList.Count > 0)
            {
                dgvr.Cells[16].Value = imagePathsList[0];
            }
            if (imagePathsList.Count > 1)
            {
                dgvr.Cells[17].Value = imagePathsList[1];
            }

            if (imagePathsList.Count > 2)
            {
                dgvr.Cells[18].Value = imagePathsList[2];
            }
            if (imagePathsList.Count > 3)
            {
                dgvr.Cells[19].Value = imagePathsList[3];
            }
            if (imagePathsList.Count > 4)
            {
                dgvr.Cells[20].Value = imagePathsList[4];
            }
            if (imagePathsList.Count > 5)
            {
                dgvr.Cells[21].Value = imagePathsList[5];
            }
            if (imagePathsList.Count > 6)
            {
                dgvr.Cells[22].Value = imagePathsList[6];
            }
            if (imagePathsList.Count > 7)
            {
                dgvr.Cells[23].Value = imagePathsList[7];
            }
            if (imagePathsList.Count > 8)
            {
                dgvr.Cells[24].Value = imagePathsList[8];
            }
            if (imagePathsList.Count > 9)
            {
                dgvr.Cells[25].Value = imagePathsList[9];
            }

            return true;
        }


        private void button90_Click(object sender, EventArgs e)
        {
            // Records the stop time in runDateTimeAuto and stops timer2, which ends the automatic
            // relisting cycle.
            runDateTimeAuto = DateTime.Now;
            timer2.Stop();
            CountLabel.Text = "自動再出品が停止しました。";
        }

        private void comboBox27_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "全て" (all) hides every count input. "上から" and "下から" (from top and from bottom) show
            // only textBox82. "件数指定" (range) shows textBox81 and textBox80 with their labels. Any
            // other text leaves visibility unchanged.
            if (comboBox27.Text == "全て")
            {
                textBox82.Visible = false;
                label86.Visible = false;
                textBox81.Visible = false;
                label85.Visible = false;
                textBox80.Visible = false;
            }
            else if (comboBox27.Text == "上から" || comboBox27.Text == "下から")
            {
                textBox82.Visible = true;
                label86.Visible = false;
                textBox81.Visible = false;
                label85.Visible = false;
                textBox80.Visible = false;

            }
            else if (comboBox27.Text == "件数指定")
            {
                textBox82.Visible = false;
                label86.Visible = true;
                textBox81.Visible = true;
                label85.Visible = true;
                textBox80.Visible = true;

            }
        }

        private void button95_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FilterIndex = 2;
            ofd.Title = "出品ファイルを選択してください";
            ofd.RestoreDirectory = true;
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The chosen path goes into textBox85, which ReadRakumaSellData treats as a local
                // file if it exists and otherwise as a Google Sheets URL or id.
                textBox85.Text = ofd.FileName;
            }
        }

        private void button92_Click(object sender, EventArgs e)
        {
            dataGridView10.Rows.Clear();
        }

        private void ReadRakumaSellData()
        {
            dataGridView10.Rows.Clear();
            // On the local-file path rakumaNameList stays empty, so only the stock check below can
            // start the deletion step.
            if (File.Exists(textBox85.Text))
            {
                rakumaNameList = new List<string>();
                ArrayList data = ExcelRead(textBox85.Text, 1, 2, 2, 28);
                foreach (ArrayList al in data)
                {
                    // Each ArrayList returned by ExcelRead becomes one grid row, with its values
                    // placed in cell order.
                    dataGridView10.Rows.Add(al.ToArray());
                }
            }
            else
            {
                if (textBox78.Text == "")
                {
                    MessageBox.Show("シート名を設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                UserCredential credential;

                // client_secret.json is opened by a relative path, so it resolves against the
                // current working directory.
                using (var stream =
                    new FileStream("client_secret.json", FileMode.Open, FileAccess.Read))
                {
                    string credPath = System.AppDomain.CurrentDomain.BaseDirectory;
                    credPath = Path.Combine(credPath, ".credentials/sheets.googleapis.com-dotnet-quickstart.json");

                    // .Result blocks the UI thread until OAuth completes. The token is cached with
                    // FileDataStore under the application base directory, so later runs can reuse
                    // it.
                    credential = GoogleWebAuthorizationBroker.AuthorizeAsync(
                        GoogleClientSecrets.Load(stream).Secrets,
                        Scopes,
                        "user",
                        CancellationToken.None,
                        new FileDataStore(credPath, true)).Result;
                    Console.WriteLine("Credentialの保存先: " + credPath);
                }

                var service = new SheetsService(new BaseClientService.Initializer()
                {
                    HttpClientInitializer = credential,
                    ApplicationName = "test",
                });

                string spreadsheetId = textBox85.Text;
                spreadsheetId = spreadsheetId.Replace("https://docs.google.com/spreadsheets/d/", "");
                spreadsheetId = spreadsheetId.Split('/')[0];
                // Starting at A2 skips the header row; Z is the last column read.
                string range = textBox78.Text + "!A2:Z";
                SpreadsheetsResource.ValuesResource.GetRequest request =
                        service.Spreadsheets.Values.Get(spreadsheetId, range);

                ValueRange response = request.Execute();
                IList<IList<Object>> values = response.Values;

                ArrayList data = new ArrayList();
                // rakumaNameList is reset on both paths, so no name from an earlier load is
                // deleted again.
                rakumaNameList = new List<string>();
                if (values != null && values.Count > 0)
                {
                    for (int i = 0; i < values.Count; i++)
                    {
                        // Column A is a filter key matched against textBox79. An empty textBox79
                        // takes every row. The API leaves out trailing empty cells, so a blank row
                        // has no cells at all and a missing cell counts as null below.
                        if ((textBox79.Text != "" && values[i].Count > 0 && values[i][0] != null && values[i][0].ToString() == textBox79.Text) || textBox79.Text == "")
                        {
                            ArrayList rowData = new ArrayList();
                            // Column A (the filter key) is dropped, so grid cell 0 is sheet column
                            // B and grid cell 24 is column Z, the stock count.
                            for (int j = 1; j < values[i].Count; j++)
                            {
                                rowData.Add(values[i][j]);
                            }
                            // The first row whose B and C are both null ends the read, whether or
                            // not it matches the filter.
                            if ((values[i].Count > 1 ? values[i][1] : null) == null && (values[i].Count > 2 ? values[i][2] : null) == null)
                            {
                                break;
                            }
                            else
                            {
                                data.Add(rowData);
                            }
                        }
                        else if ((values[i].Count > 1 ? values[i][1] : null) == null && (values[i].Count > 2 ? values[i][2] : null) == null)
                        {
                            break;
                        }
                        else
                        {
                            // Index 25 is column Z, the stock count. Non-matching rows with no
                            // positive stock add their column B name to rakumaNameList, without
                            // duplicates.
                            if (values[i].Count > 25 && values[i][25] != null && values[i][25].ToString() != "" && values[i][25].ToString() != "0" && int.Parse(values[i][25].ToString()) > 0)
                            {
                            }
                            else
                            {
                                if (!rakumaNameList.Contains(values[i][1].ToString()))
                                {
                                    rakumaNameList.Add(values[i][1].ToString());
                                }
                            }
                        }
                    }
                }

                foreach (ArrayList al in data)
                {
                    dataGridView10.Rows.Add(al.ToArray());
                }
            }

            // Walks backwards so RemoveAt does not shift rows not yet visited; rows with an empty
            // cell 0 are dropped.
            for (int i = dataGridView10.Rows.Count - 1; i >= 0; i--)
            {
                DataGridViewRow dgvr = dataGridView10.Rows[i];
                if (dgvr.Cells[0].Value == null || dgvr.Cells[0].Value.ToString() == "")
                {
                    dataGridView10.Rows.RemoveAt(i);
                }

                // Cell 25 is the row's selection flag, set to true here so every loaded row starts
                // selected.
                dgvr.Cells[25].Value = true;
            }


            bool stockCheckFlag = false;
            for (int i = 0; i < dataGridView10.Rows.Count; i++)
            {
                DataGridViewRow dgvr = dataGridView10.Rows[i];
                // The empty and "0" tests come first, so int.Parse is reached only for other text.
                // Any row with no positive stock triggers the deletion step.
                if (dgvr.Cells[24].Value == null || dgvr.Cells[24].Value.ToString() == "" || dgvr.Cells[24].Value.ToString() == "0" || int.Parse(dgvr.Cells[24].Value.ToString()) <= 0)
                {
                    stockCheckFlag = true;
                    break;
                }
            }
            if (stockCheckFlag || rakumaNameList.Count > 0)
            {
                checkNoStockItemRakuma();
            }
        }
        private void checkNoStockItemRakuma()
        {
            // The Chrome driver is created only once and then reused by later calls, including
            // getReSellItemData.
            if (webDriver == null)
            {
                ChromeDriverService driverService = ChromeDriverService.CreateDefaultService();
                driverService.HideCommandPromptWindow = true;
                ChromeOptions options = new ChromeOptions();

                // Uses the current user's default Chrome profile unless textBox7 names another
                // folder. The browser then starts with that profile's stored cookies and logins.
                string chromeUserDataPath = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                if (textBox7.Text.Length > 0)
                {
                    chromeUserDataPath = textBox7.Text;
                }

                options.AddArgument("user-data-dir=" + chromeUserDataPath);
                options.AddArgument("--disable-gpu");
                options.AddArgument("--no-sandbox");
                options.AddArgument("--start-maximized");
                webDriver = new ChromeDriver(driverService, options);
            }

            //すでに無い商品を出品不可に-------------
            for (int i = 0; i < dataGridView10.Rows.Count; i++)
            {
                DataGridViewRow dgvr = dataGridView10.Rows[i];
                // rakumaNameList is appended to here, after the load reset it.
                if (dgvr.Cells[24].Value == null || dgvr.Cells[24].Value.ToString() == "" || dgvr.Cells[24].Value.ToString() == "0" || int.Parse(dgvr.Cells[24].Value.ToString()) <= 0)
                {
                    // The grid name (cell 0) is added without a duplicate check; List.Contains
                    // below still works with repeats.
                    rakumaNameList.Add(dgvr.Cells[0].Value.ToString());
                }
            }
            if (rakumaNameList.Count == 0)
            {
                return;
            }
            int errCnt = 0;
            while (true)
            {
                try
                {
                    webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                    webDriver.Url = "https://fril.jp/sell/";
                    // While selling-container_button exists, it is clicked by script every 5
                    // seconds. The loop ends when the button is gone.
                    while (webDriver.FindElement(By.Id("selling-container")).FindElements(By.Id("selling-container_button")).Count > 0)
                    {
                        webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);

                        IJavaScriptExecutor javaScriptExecutor = (IJavaScriptExecutor)webDriver;
                        javaScriptExecutor.ExecuteScript("document.getElementById('selling-container_button').click();");
                        Thread.Sleep(5000);
                    }
                    break;
                }
                catch (Exception ex)
                {
                    errCnt++;
                    Thread.Sleep(1000);
                    // After 51 failures, 1 second apart, it stops retrying and goes on with
                    // whatever the page holds. Each retry reloads the page, so the clicking starts
                    // over.
                    if (errCnt > 50)
                    {
                        break;
                    }
                    continue;
                }
            }

            List<string> urlList = new List<string>();

            int mediaCount = 0;
            IWebElement searchedResultListDiv = webDriver.FindElement(By.Id("selling-container"));
            mediaCount = searchedResultListDiv.FindElements(By.ClassName("media")).Count;

            for (int s = 0; s < mediaCount; s++)
            {
                // A listing matches when its heading text equals a collected name exactly; every
                // listing with that name matches.
                string itemName = searchedResultListDiv.FindElements(By.ClassName("media"))[s].FindElement(By.ClassName("media-heading")).Text;

                if (rakumaNameList.Contains(itemName))
                {
                    string productShopUrl = searchedResultListDiv.FindElements(By.ClassName("media"))[s].FindElements(By.TagName("a"))[0].GetAttribute("href");
                    productShopUrl = productShopUrl.Replace("https://item.fril.jp/", "");
                    urlList.Add(productShopUrl);
                }
            }


            // All ids are collected before the first deleteRakumaProduct call, so the listing
            // elements are read before anything that call does to the page.
            for (int s = 0; s < urlList.Count; s++)
            {
                deleteRakumaProduct(urlList[s]);
            }

            // Rows without positive stock are removed from the grid whether or not a matching
            // listing was found on the site.
            for (int i = dataGridView10.Rows.Count - 1; i >= 0; i--)
            {
                DataGridViewRow dgvr = dataGridView10.Rows[i];
                if (dgvr.Cells[24].Value == null || dgvr.Cells[24].Value.ToString() == "" || dgvr.Cells[24].Value.ToString() == "0" || int.Parse(dgvr.Cells[24].Value.ToString()) <= 0)
                {
                    dataGridView10.Rows.RemoveAt(i);
                }

            }

        }

        private void button94_Click(object sender, EventArgs e)
        {
            if (textBox85.Text == "")
            {
                MessageBox.Show("出品ファイルを設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ReadRakumaSellData();

            MessageBox.Show("出品データを読込みました。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void button93_Click(object sender, EventArgs e)
        {

            // Both interval fields must be filled; this method checks only that they are not empty
            // and does not read their values.
            if (textBox84.Text.Length == 0 || textBox83.Text == "")
            {
                MessageBox.Show("出品間隔時間を設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }



            List<DataGridViewRow> itemList = new List<DataGridViewRow>();
            if (comboBox27.Text == "全て")
            {
                // "全て" selects every row.
                for (int i = 0; i < dataGridView10.Rows.Count; i++)
                {
                    dataGridView10.Rows[i].Cells[25].Value = true;
                }
            }
            else if (comboBox27.Text == "上から")
            {
                if (textBox82.Text == "")
                {
                    MessageBox.Show("件数を設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                for (int i = 0; i < dataGridView10.Rows.Count; i++)
                {
                    dataGridView10.Rows[i].Cells[25].Value = false;
                }

                // The count is capped at the row count: with 10 rows and 3, rows 0 to 2 are
                // selected.
                int cnt = int.Parse(textBox82.Text);
                if (cnt > dataGridView10.Rows.Count)
                {
                    cnt = dataGridView10.Rows.Count;
                }

                for (int i = 0; i < cnt; i++)
                {
                    dataGridView10.Rows[i].Cells[25].Value = true;
                }

            }
            else if (comboBox27.Text == "下から")
            {
                if (textBox82.Text == "")
                {
                    MessageBox.Show("件数を設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                for (int i = 0; i < dataGridView10.Rows.Count; i++)
                {
                    dataGridView10.Rows[i].Cells[25].Value = false;
                }

                int cnt = int.Parse(textBox82.Text);
                if (cnt > dataGridView10.Rows.Count)
                {
                    cnt = dataGridView10.Rows.Count;
                }
                // Selects the last cnt rows: with 10 rows and 3, rows 9, 8 and 7.
                for (int i = dataGridView10.Rows.Count - 1; i >= dataGridView10.Rows.Count - cnt; i--)
                {
                    dataGridView10.Rows[i].Cells[25].Value = true;
                }

            }
            else if (comboBox27.Text == "件数指定")
            {
                if (textBox81.Text == "" || textBox80.Text == "")
                {
                    MessageBox.Show("件数を設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                for (int i = 0; i < dataGridView10.Rows.Count; i++)
                {
                    dataGridView10.Rows[i].Cells[25].Value = false;
                }
                int minCnt = 1;
                int maxCnt = dataGridView10.Rows.Count;

                // Start and end are 1-based and inclusive. A start beyond the row count is
                // refused, and an end at or past the row count is capped to it.
                if (int.Parse(textBox81.Text) <= dataGridView10.Rows.Count)
                {
                    minCnt = int.Parse(textBox81.Text);
                }
                else
                {
                    MessageBox.Show("開始件数がデータ件数より大きいです。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (int.Parse(textBox80.Text) < dataGridView10.Rows.Count)
                {
                    maxCnt = int.Parse(textBox80.Text);
                }

                // With 10 rows, start 3 and end 5 select indexes 2, 3 and 4.
                for (int i = minCnt - 1; i < maxCnt; i++)
                {
                    dataGridView10.Rows[i].Cells[25].Value = true;
                }
            }


            // autoSellRakuma receives the rows as flagged in cell 25. With any other combo text,
            // the flags stay as the load set them (all true).
            autoSellRakuma();

            MessageBox.Show("ラクマ出品処理が完了しました。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }


    }
}
