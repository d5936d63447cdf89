/*
 * Builds a work list in dataGridView9 by driving a Chrome session through Selenium over the
 * seller's marketplace pages, with the mode set by the text of comboBox26. The click handler first
 * collects item ids or page URLs from a listings, completed or in-progress page. It follows the
 * pager, or presses an in-page button until none is left. It then opens each collected page, reads
 * the sidebar and chat, and adds one grid row per item that passes the mode's check. The driver in
 * webDriver is created on first use and kept for later clicks. In bulk-send mode, a Google Sheet
 * named by two text boxes is then read to update and filter the grid rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.Extensions;
using OpenQA.Selenium.Support.UI;
using System.Threading;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Http;           // Httpリクエスト
using System.Threading.Tasks;    // 非同期処理
using Newtonsoft.Json;           // Json解析
using System.Security.Cryptography.X509Certificates;
using static Google.Apis.Sheets.v4.SpreadsheetsResource;
using Google.Apis.Sheets.v4;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Sheets.v4.Data;
using static Google.Apis.Sheets.v4.SpreadsheetsResource.ValuesResource;
using Google.Apis.Download;

namespace AllInOneAutoMationTool
{
    public partial class MercariAutoTradeTool : Form
    {
        //-------------------------------------------------------------------------
        // クリックイベント
        //-------------------------------------------------------------------------
        // 商品リスト取得
        private void button64_Click(object sender, EventArgs args)
        {
            // Every run starts from an empty grid, so rows from the previous click are discarded
            // even if this run later ends early at a deadline.
            dataGridView9.Rows.Clear();

            // プロトコルの設定
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            // The driver lives in a field and is built only on the first click, so later clicks
            // reuse the same browser window and whatever page it has loaded.
            if (webDriver == null)
            {
                ChromeDriverService driverService = ChromeDriverService.CreateDefaultService();
                driverService.HideCommandPromptWindow = true;
                ChromeOptions options = new ChromeOptions();
                // The default profile path is the current Windows user's Chrome data folder, and a
                // non-empty textBox7 replaces it. Passing it as user-data-dir makes the automated
                // browser run with that profile's cookies and saved state.
                string path = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                if (textBox7.Text.Length > 0)
                {
                    path = textBox7.Text;
                }
                options.AddArgument("user-data-dir=" + path);
                options.AddArgument("--no-sandbox");
                options.AddArgument("--start-maximized");
                webDriver = new ChromeDriver(driverService, options);
            }


            // list gathers the page URLs visited in the second phase. status_list is filled only
            // in the in-progress branch, with one status per entry of list.
            List<string> list = new List<string>();
            List<string> status_list = new List<string>();
            if (comboBox26.Text == "出品中商品の削除")
            {
                // Holds each management text already seen during this run, across all pager pages.
                List<string> item_kanri_no_list = new List<string>();
                webDriver.Url = "https://jp.mercari.com/mypage/listings";
                while (true)
                {
                    // The count is taken once per page. Each iteration then looks the elements up
                    // again by index instead of keeping references, so every lookup runs against
                    // the current DOM.
                    int count = webDriver.FindElements(By.TagName("mer-list-item")).Count;
                    for (int i = 0; i < count; i++)
                    {
                        try
                        {
                            // The one-second implicit wait bounds every FindElement(s) call. It is
                            // a session setting, so it stays in force for all later lookups on
                            // this driver, including after this handler returns.
                            webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                            // Only items carrying the div with class 'item-label awaiting' are
                            // considered. Any lookup failure on an item is swallowed by the empty
                            // catch, and that item is skipped.
                            if (webDriver.FindElements(By.TagName("mer-list-item"))[i].FindElements(By.CssSelector("div[class='item-label awaiting']")).Count > 0)
                            {
                                string item_url = webDriver.FindElements(By.TagName("mer-list-item"))[i].GetAttribute("href");
                                string item_kanri_no = webDriver.FindElements(By.TagName("mer-list-item"))[i].FindElement(By.ClassName("mypage-item-text")).Text;
                                // The first item showing a given management text is only recorded;
                                // a row is added only for the second and later items with the same
                                // text. The id is the second-to-last '/' segment of the href:
                                // 'a/b/c/' splits into a, b, c and an empty string, which gives
                                // 'c'.
                                if (item_kanri_no_list.Contains(item_kanri_no) == false)
                                {
                                    item_kanri_no_list.Add(item_kanri_no);
                                } else
                                {
                                    dataGridView9.Rows.Add(new object[]
                                    {
                                        true,
                                        comboBox26.Text,
                                        item_url.Split('/')[item_url.Split('/').Length-2],
                                        item_kanri_no,
                                        "",
                                        "",
                                        ""
                                    });
                                }
                            }
                        }
                        catch { }
                    }

                    // When this page had items and a next-pager cell exists, its link is loaded
                    // and the loop repeats. An empty page, a missing cell or any failure reading
                    // the link ends the loop.
                    if (count > 0 && webDriver.FindElements(By.CssSelector("li[class='pager-next pager-cell']")).Count > 0)
                    {
                        try
                        {
                            IWebElement page_next_elm = webDriver.FindElement(By.CssSelector("li[class='pager-next pager-cell']"));
                            string url_b = page_next_elm.FindElement(By.TagName("a")).GetAttribute("href");
                            webDriver.Url = url_b;
                            continue;
                        }
                        catch { }
                    }
                    break;
                }
            }
            else if (comboBox26.Text == "売却済商品の削除")
            {
                // Every completed item's link is collected without filtering; whether a delete
                // button exists is checked later on each page.
                webDriver.Url = "https://jp.mercari.com/mypage/listings/completed";
                while (true)
                {
                    int count = webDriver.FindElements(By.TagName("mer-list-item")).Count;
                    for (int i = 0; i < count; i++)
                    {
                        try
                        {
                            webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                            string url_mercari = webDriver.FindElements(By.TagName("mer-list-item"))[i].FindElement(By.TagName("a")).GetAttribute("href");
                            list.Add(url_mercari);
                        }
                        catch { }
                    }

                    if (count > 0 && webDriver.FindElements(By.CssSelector("li[class='pager-next pager-cell']")).Count > 0)
                    {
                        try
                        {
                            IWebElement page_next_elm = webDriver.FindElement(By.CssSelector("li[class='pager-next pager-cell']"));
                            string url_b = page_next_elm.FindElement(By.TagName("a")).GetAttribute("href");
                            webDriver.Url = url_b;
                            continue;
                        }
                        catch { }
                    }
                    break;
                }
            }
            else
            {
                bool again = true;
                // One minute covers the reloads and the polling below; then the run ends.
                DateTime oTime = DateTime.Now.AddMinutes(1);
                while (again)
                {
                    // again is set only when the main content shows the error text, which makes
                    // the outer loop load the page again.
                    again = false;
                    webDriver.Url = "https://jp.mercari.com/mypage/listings/in_progress";
                    // Busy-polls, with no sleep, until the inTransaction element appears. The
                    // deadline is shared across reloads, so after about a minute the handler
                    // returns with an empty grid and no completion message.
                    while (webDriver.FindElements(By.Id("inTransaction")).Count == 0)
                    {
                        if (DateTime.Now >= oTime) return;
                        if (webDriver.FindElements(By.Id("my-page-main-content")).Count > 0)
                        {
                            if(webDriver.FindElement(By.Id("my-page-main-content")).Text.Contains("エラーが発生しました"))
                            {
                                again = true;
                                break;
                            }
                        }
                    }
                }
                // element is held across the loops below, and later lookups are made inside it.
                IWebElement element = webDriver.FindElement(By.Id("inTransaction"));
                
                // Every five seconds, the button inside the div with that class is scrolled to and
                // pressed with Enter. The loop ends when the div or its button is absent, or when
                // reading, scrolling or pressing throws.
                while (true)
                {
                    Thread.Sleep(5000);
                    if(element.FindElements(By.CssSelector("div[class='sc-bcb083e9-0 dKceNi']")).Count > 0)
                    {
                        IWebElement e = element.FindElement(By.CssSelector("div[class='sc-bcb083e9-0 dKceNi']"));
                        if (e.FindElements(By.TagName("button")).Count > 0)
                        {
                            try
                            {
                                IWebElement button_so = e.FindElement(By.TagName("button"));
                                // scrollBy moves by the button's page Y coordinate relative to the
                                // current scroll position, not to an absolute position.
                                string scrollElementIntoMiddle = string.Format("window.scrollBy(0, {0})", button_so.Location.Y);
                                IJavaScriptExecutor js = (IJavaScriptExecutor)webDriver;
                                js.ExecuteScript(scrollElementIntoMiddle);
                                button_so.SendKeys(OpenQA.Selenium.Keys.Enter);
                            }
                            catch { break; }
                        }
                        else { break; }
                    }
                    else
                    {
                        break;
                    }
                }
                // A further five-second pause comes before the items are counted.
                Thread.Sleep(5000);
                int count = element.FindElements(By.TagName("mer-list-item")).Count;
                for (int i = 0; i < count; i++)
                {
                    IWebElement item_elm = element.FindElements(By.TagName("mer-list-item"))[i];
                    // The item text is split into lines and the third line is taken as the status,
                    // so 'A\nB\nC' gives 'C'. With two lines or fewer the status stays empty and
                    // neither filter below matches.
                    string[] statuses = item_elm.Text.Replace("\r\n", "\n").Split('\n', '\r');
                    string status = "";
                    if (statuses.Length > 2)
                    {
                        status = statuses[2];
                    }

                    if (comboBox26.Text == "一括評価")
                    {
                        // This is an exact match, while the shipping modes below use Contains, so
                        // any status that contains that text qualifies there.
                        if (status == "評価待ち")
                        {
                            string url_mercari = item_elm.FindElement(By.TagName("a")).GetAttribute("href");
                            list.Add(url_mercari);
                            // status_list is kept index-aligned with list. The bulk-send row later
                            // reads status_list[i] for list[i].
                            status_list.Add(status);
                        }
                    }
                    // These four modes share one filter here and differ only in their per-page
                    // checks in the second phase.
                    if(comboBox26.Text == "一括送信" || comboBox26.Text == "一括発送処理" || comboBox26.Text == "発送先リスト" || comboBox26.Text == "らくらくメルカリ便処理")
                    {
                        if (status.Contains("発送待ち"))
                        {
                            string url_mercari = item_elm.FindElement(By.TagName("a")).GetAttribute("href");
                            list.Add(url_mercari);
                            status_list.Add(status);
                        }
                    }
                }
            }

            // Second phase: each collected URL is opened and read. The listed-items deletion mode
            // added nothing to list, so it skips this loop.
            for (int i = 0; i < list.Count; i++)
            {
                webDriver.Url = list[i];

                string url_mercari = "";
                string description = "";
                string shipping_method = "";
                string purchase_date = "";
                string seikyu_name = "";
                url_mercari = webDriver.Url;
                // The id is the last '/' segment of the URL after navigation; 'a/b/c' gives 'c'.
                url_mercari = url_mercari.Split('/')[url_mercari.Split('/').Length-1];

                // A single one-minute deadline covers the sidebar and chat waits; then the run ends.
                DateTime oTime = DateTime.Now.AddMinutes(1);
                // Busy-waits for the sidebar. A timeout returns from the whole handler, keeping
                // rows already added for earlier items and skipping the completion message.
                while (webDriver.FindElements(By.Id("transaction-sidebar")).Count == 0)
                {
                    if (DateTime.Now >= oTime) return;
                }

                IWebElement div = webDriver.FindElement(By.Id("transaction-sidebar"));
                if (div.FindElements(By.TagName("mer-list")).Count > 0)
                {
                    description = div.FindElement(By.TagName("mer-list")).Text;
                }
                // Title and body spans are paired by position, so title j belongs to body j. The
                // purchase-date body keeps only the text before its first space: 'X Y' becomes
                // 'X'.
                for (int j = 0; j < div.FindElements(By.CssSelector("span[slot='title']")).Count; j++)
                {
                    if(div.FindElements(By.CssSelector("span[slot='title']"))[j].Text == "購入日時")
                    {
                        purchase_date = div.FindElements(By.CssSelector("span[slot='body']"))[j].Text;
                        purchase_date = purchase_date.Split(' ')[0];
                        continue;
                    }
                    if (div.FindElements(By.CssSelector("span[slot='title']"))[j].Text == "お届け先")
                    {
                        IWebElement span_body = div.FindElements(By.CssSelector("span[slot='body']"))[j];
                        // The delivery-address body is split into lines. A third or fourth line
                        // containing ' 様' becomes the name, and the fourth wins when both match.
                        // The break means only the first delivery-address title is read.
                        string[] seikyu_name_list = span_body.Text.Replace("\r\n", "\n").Split('\n', '\r');
                        if (seikyu_name_list.Length > 2)
                        {
                            if (seikyu_name_list[2].Contains(" 様"))
                            {
                                seikyu_name = seikyu_name_list[2];
                            }
                        }
                        if (seikyu_name_list.Length > 3)
                        {
                            if (seikyu_name_list[3].Contains(" 様"))
                            {
                                seikyu_name = seikyu_name_list[3];
                            }
                        }
                        break;
                    }
                }
                // The honorific suffix is stripped, so 'N 様' becomes 'N'.
                seikyu_name = seikyu_name.Replace(" 様", "");

                // This wait uses the same deadline as the sidebar wait, so the two waits together
                // get one minute.
                while (webDriver.FindElements(By.CssSelector("div[data-testid='transaction:chat']")).Count == 0) { if (DateTime.Now >= oTime) return; }
                // hiHyouka becomes 1 when any chat message contains textBox69's text, and the
                // break stops at the first hit. It is counted only in bulk-review mode with
                // non-empty text, and stays 0 otherwise.
                int hiHyouka = 0;
                for (int j = 0; j < webDriver.FindElement(By.CssSelector("div[data-testid='transaction:chat']")).FindElements(By.TagName("mer-text")).Count; j++)
                {
                    IWebElement span_body = webDriver.FindElement(By.CssSelector("div[data-testid='transaction:chat']")).FindElements(By.TagName("mer-text"))[j];
                    string text = span_body.Text;
                    if (comboBox26.Text == "一括評価" && textBox69.Text != "")
                    {
                        if(text.Contains(textBox69.Text))
                        {
                            hiHyouka++;
                            break;
                        }
                    }
                }
                if (comboBox26.Text == "一括評価")
                {
                    // Rows are added only for transactions whose chat lacks the text, so an empty
                    // textBox69 lists every item awaiting review.
                    if (hiHyouka == 0)
                    {
                        dataGridView9.Rows.Add(new object[]
                        {
                            true,
                            comboBox26.Text,
                            url_mercari,
                            description,
                            "",
                            purchase_date,
                            seikyu_name
                        });
                    }
                }    
                else if (comboBox26.Text == "一括送信")
                {
                    // status_list[i] matches list[i] because both lists were appended together in
                    // the in-progress branch.
                    dataGridView9.Rows.Add(new object[]
                    {
                        true,
                        comboBox26.Text,
                        url_mercari,
                        description,
                        status_list[i],
                        purchase_date,
                        seikyu_name
                    });
                }
                else if (comboBox26.Text == "一括発送処理")
                {
                    // Only pages whose red button carries exactly that text are listed. The
                    // browser then moves to the item page, so the sidebar values read earlier are
                    // what go into the row.
                    if(webDriver.FindElements(By.CssSelector("button[class='btn-default btn-red']")).Count > 0 && webDriver.FindElement(By.CssSelector("button[class='btn-default btn-red']")).Text == "商品の発送をしたので、発送通知をする")
                    {
                        webDriver.Url = "https://jp.mercari.com/item/" + url_mercari;
                        // On the item page the pairing runs the other way: the body span holding
                        // the label is matched, and the title span at the same index is taken as
                        // the value. If nothing matches, shipping_method stays empty.
                        for (int j = 0; j < webDriver.FindElements(By.CssSelector("span[slot='body']")).Count; j++)
                        {
                            if (webDriver.FindElements(By.CssSelector("span[slot='body']"))[j].Text == "配送の方法")
                            {
                                shipping_method = webDriver.FindElements(By.CssSelector("span[slot='title']"))[j].Text;
                                break;
                            }
                        }
                        // The column order differs from the review and send rows: purchase date is
                        // in the fifth cell and shipping method in the sixth.
                        dataGridView9.Rows.Add(new object[]
                        {
                            true,
                            comboBox26.Text,
                            url_mercari,
                            description,
                            purchase_date,
                            shipping_method,
                            seikyu_name
                        });
                    }
                }
                else if (comboBox26.Text == "らくらくメルカリ便処理")
                {
                    // flg is set when the transaction page has a red link whose text contains the
                    // given phrase; only those items are listed.
                    bool flg = false;
                    for (int j = 0; j < webDriver.FindElements(By.CssSelector("a[class='btn-default btn-red")).Count; j++)
                    {
                        if (webDriver.FindElements(By.CssSelector("a[class='btn-default btn-red"))[j].Text.Contains("ヤマトの営業所へ持ち込んで発送"))
                        {
                            flg = true;
                            break;
                        }
                    }
                    if(flg)
                    {
                        webDriver.Url = "https://jp.mercari.com/item/" + url_mercari;

                        if (webDriver.FindElements(By.ClassName("item-description-inner")).Count > 0)
                        {
                            // The last line of the item description overrides the name read from
                            // the sidebar, and a one-line description gives an empty name. Without
                            // the description element, the sidebar name is kept.
                            seikyu_name = webDriver.FindElement(By.ClassName("item-description-inner")).Text;
                            string[] text = seikyu_name.Replace("\r\n", "\n").Split('\n', '\r');
                            if (text.Length>1)
                            {
                                seikyu_name = text[text.Length-1];
                            } else
                            {
                                seikyu_name = "";
                            }
                        }

                        for (int j = 0; j < webDriver.FindElements(By.CssSelector("span[slot='body']")).Count; j++)
                        {
                            if (webDriver.FindElements(By.CssSelector("span[slot='body']"))[j].Text == "配送の方法")
                            {
                                shipping_method = webDriver.FindElements(By.CssSelector("span[slot='title']"))[j].Text;
                                break;
                            }
                        }
                        dataGridView9.Rows.Add(new object[]
                        {
                            true,
                            comboBox26.Text,
                            url_mercari,
                            description,
                            purchase_date,
                            shipping_method,
                            seikyu_name
                        });
                    }
                }
                else if (comboBox26.Text == "売却済商品の削除")
                {
                    // A completed item is listed only when its page has the delete-item modal
                    // button.
                    if (webDriver.FindElements(By.CssSelector("button[data-modal='delete-item']")).Count > 0)
                    {
                        dataGridView9.Rows.Add(new object[]
                        {
                            true,
                            comboBox26.Text,
                            url_mercari,
                            description,
                            purchase_date,
                            "",
                            ""
                        });
                    }
                }
            }

            // 一括送信で送信先URLを入力で機能
            if (comboBox26.Text == "一括送信" && textBox74.Text != "" && textBox73.Text != "")
            {
                // OAuth client secrets are read from client_secret.json in the working directory.
                // The granted token is cached by FileDataStore under .credentials next to the
                // executable, so later runs reuse it. .Result blocks the UI thread until
                // authorization completes.
                UserCredential credential;
                // スプレッドシートから送付先情報を取得する必要がある。
                using (var stream =
                                   new FileStream("client_secret.json", FileMode.Open, FileAccess.Read))
                {
                    string credPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".credentials/sheets.googleapis.com-dotnet-quickstart.json");

                    credential = GoogleWebAuthorizationBroker.AuthorizeAsync(
                        GoogleClientSecrets.Load(stream).Secrets,
                        Scopes,
                        "user",
                        CancellationToken.None,
                        new Google.Apis.Util.Store.FileDataStore(credPath, true)).Result;
                    Console.WriteLine("Credentialの保存先: " + credPath);
                }
                // Create Google Sheets API service.
                var service = new SheetsService(new Google.Apis.Services.BaseClientService.Initializer()
                {
                    HttpClientInitializer = credential,
                    ApplicationName = "test",
                });

                // スプレッドシート取得
                string url = textBox74.Text;
                // The id is the path segment after the /d/ prefix: '.../spreadsheets/d/ABC/edit'
                // becomes 'ABC/edit', which is split to 'ABC'.
                url = url.Replace("https://docs.google.com/spreadsheets/d/", "");
                string spreadsheetId = url.Split('/')[0];
                // Reads columns A to Y from row 2 onward of the named sheet; 'Sheet1' gives
                // 'Sheet1!A2:Y'.
                string range = textBox73.Text + "!A2:Y";
                ValuesResource.GetRequest request =
                service.Spreadsheets.Values.Get(spreadsheetId, range);
                ValueRange response = request.Execute();
                var values = response.Values;
                ArrayList valuesList = new ArrayList();
                List<int> sheetRows = new List<int>();
                if (values != null && values.Count > 0)
                {
                    // The Sheets API leaves out trailing empty cells, so rows differ in length. A
                    // row is kept only when its sixth cell (column F) is non-empty, and its sheet
                    // row number (index plus 2) is stored alongside it.
                    for (int row = 0; row < values.Count; row++)
                    {
                        ArrayList array = new ArrayList();
                        for (int i = 0; i < values[row].Count; i++)
                        {
                            array.Add(values[row][i]);
                        }
                        // A fully empty row ends the scan, and any rows after it are ignored.
                        if (values[row].Count == 0) { break; }
                        if (values[row].Count > 5)
                        {
                            if (values[row][5] != null)
                            {
                                if (values[row][5].ToString() != "")
                                {
                                    valuesList.Add(array);
                                    sheetRows.Add(row + 2);
                                }
                            }
                        }
                    }
                }
                int row_num = 1;
                // row_num is the kept row's own sheet row (the range starts at row 2). It is written
                // into the eighth grid column, so the grid needs at least eight columns.
                foreach (ArrayList i in valuesList)
                {
                    // ArrayList.IndexOf uses Equals, which these ArrayList instances do not
                    // override, so the lookup is by reference and each kept row finds its own
                    // entry in sheetRows. A row at values index 3, for example, maps to sheet row
                    // 5.
                    row_num = sheetRows[valuesList.IndexOf(i)];
                    for (int j = 0; j <= dataGridView9.Rows.Count - 1; j++)
                    {
                        // Sheet column A is matched against the item id in the grid's third
                        // column. On a match, column G's value (empty when the API leaves it
                        // out) replaces the status in the fifth column.
                        if (i[0].ToString() == dataGridView9.Rows[j].Cells[2].Value.ToString())
                        {
                            dataGridView9.Rows[j].Cells[4].Value = i.Count > 6 ? i[6] : "";
                            dataGridView9.Rows[j].Cells[7].Value = row_num;
                            break;
                        }
                    }
                }
                // The loop runs backwards so RemoveAt does not shift rows still to be visited. Any
                // row whose fifth cell is not exactly '発送連絡待ち' is dropped, including rows no sheet
                // row matched, which still hold the status read from the page.
                for (int i = dataGridView9.Rows.Count - 1; i >= 0; i--)
                {
                    if (dataGridView9.Rows[i].Cells[4].Value.ToString() != "発送連絡待ち")
                    {
                        dataGridView9.Rows.RemoveAt(i);
                    }
                }
            }
            // Reached only when no wait timed out, after all the work above has run synchronously
            // on the UI thread.
            MessageBox.Show("商品リストの取得が完了しました。");
        }
    }
}
