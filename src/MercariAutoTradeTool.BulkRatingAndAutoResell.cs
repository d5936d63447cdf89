/*
 * Automates a Mercari seller account in a shared Chrome session (`webDriver`, created on first use
 * and reused) and records results in Google Sheets. The bulk-rating handler works in stages: it
 * opens the in-progress listing, collects items waiting for a rating, visits each one to read
 * shipping, purchase date and recipient, and fills `dataGridView9`. It then posts a rating for
 * each checked row and writes "売却済" into column G of the matching sheet row. The resell handler
 * loads sold transaction IDs from a sheet into `selledItemIdList` before calling
 * `StartAutoResell`. `timer2_Tick` reruns `StartAutoResell` at `runDateTimeAuto` and can rotate
 * through `accountList`.
 */
using AllInOneAutoMationTool;
using Google.Apis.Auth.OAuth2;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace AllInOneAutoMationTool
{
    public partial class MercariAutoTradeTool : Form
    {
        /// <summary>
        /// Runs the whole bulk-rating pass on the calling thread. Every wait is either
        /// `Thread.Sleep` or a busy poll, so the handler returns only when the pass ends or a
        /// one-minute timeout hits.
        /// </summary>
        private void button89_Click(object sender, EventArgs e)
        {
            // `textBox72` is the pause in seconds between rated rows. `textBox71` and `textBox70`
            // bound the random wait before posting. Only emptiness is checked here; the values go
            // through `int.Parse` later, which throws on non-numeric text.
            if (textBox72.Text.Length == 0 || textBox71.Text.Length == 0 || textBox70.Text.Length == 0)
            {
                MessageBox.Show("自動処理間隔時間を設定してください。", "エラー",
                     MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            // The grid holds only this run's candidates, because the rating loop and the sheet
            // update both walk every grid row.
            this.dataGridView9.Rows.Clear();
            // `ServicePointManager` is process-wide, so this protocol choice also applies to later
            // `HttpWebRequest` calls such as the one in `GetImageFromUrl`.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls;



            // The driver is built only when none exists yet. `getSelledItemIDList` has the same
            // setup, plus `--disable-gpu`, so the options in effect depend on which method created
            // the driver first.
            if (webDriver == null)
            {
                var driverService = OpenQA.Selenium.Chrome.ChromeDriverService.CreateDefaultService();
                driverService.HideCommandPromptWindow = true;
                var options = new OpenQA.Selenium.Chrome.ChromeOptions();
                // Points Chrome at the current Windows user's default profile directory unless
                // `textBox7` gives another. The browser therefore starts with that profile's
                // stored cookies and logins.
                string userData = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                if (textBox7.Text.Length > 0)
                {
                    userData = textBox7.Text;
                }
                options.AddArgument("user-data-dir=" + userData);
                options.AddArgument("--no-sandbox");
                options.AddArgument("--start-maximized");
                webDriver = new OpenQA.Selenium.Chrome.ChromeDriver(driverService, options);
            }
            List<string> itemUrlList = new List<string>();
            List<string> itemStatusList = new List<string>();
            bool reConnect = true;
            // The deadline is set once, outside the reload loop, so all reloads share the same
            // one-minute budget.
            DateTime oTime = DateTime.Now.AddMinutes(1);
            while (reConnect)
            {
                reConnect = false;
                webDriver.Url = "https://jp.mercari.com/mypage/listings/in_progress";
                // This waits until the in-progress list exists. If the error page shows instead,
                // the outer loop reloads the URL. After one minute the run ends.
                while
                    (webDriver.FindElements(OpenQA.Selenium.By.Id("inTransaction")).Count == 0)
                {
                    // The timeout returns silently, with no message box and an unchanged, empty
                    // grid.
                    if (DateTime.Now >= oTime) return;
                    //エラーページ
                    if (webDriver.FindElements(OpenQA.Selenium.By.Id("my-page-main-content")).Count > 0
                        && webDriver.FindElement(OpenQA.Selenium.By.Id("my-page-main-content")).Text.Contains("エラーが発生しました"))
                    {
                        reConnect = true;
                        break;
                    }
                }
            }
            // This element is kept and used for both the expand loop and the item scan below.
            var itemList = webDriver.FindElement(OpenQA.Selenium.By.Id("inTransaction"));
            // Every 5 seconds this sends Enter to the first button inside the div matched by that
            // exact class attribute. It stops when the div or its button is gone, or when
            // scrolling or the key press throws.
            while (true)
            {
                System.Threading.Thread.Sleep(5000);
                if (itemList.FindElements(OpenQA.Selenium.By.CssSelector("div[class='sc-bcb083e9-0 dKceNi']")).Count > 0)
                {
                    var div = itemList.FindElement(OpenQA.Selenium.By.CssSelector("div[class='sc-bcb083e9-0 dKceNi']"));
                    if (div.FindElements(OpenQA.Selenium.By.TagName("button")).Count > 0)
                    {
                        try
                        {
                            var btn = div.FindElement(OpenQA.Selenium.By.TagName("button"));
                            //指定箇所までスクロールしてクリック
                            String script = String.Format("window.scrollBy(0, {0})", btn.Location.Y);
                            OpenQA.Selenium.IJavaScriptExecutor jsexec = (OpenQA.Selenium.IJavaScriptExecutor)webDriver;
                            jsexec.ExecuteScript(script);
                            btn.SendKeys(OpenQA.Selenium.Keys.Enter);
                        }
                        catch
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

            System.Threading.Thread.Sleep(5000);
            // The count is taken once after a final 5-second pause, so items that appear later are
            // not scanned.
            int itemCount = itemList.FindElements(OpenQA.Selenium.By.TagName("mer-list-item")).Count;

            for (int i = 0; i < itemCount; i++)
            {
                // The items are looked up again on every pass and indexed by `i`, which relies on
                // the list keeping the same order and length as when it was counted.
                var item = itemList.FindElements(OpenQA.Selenium.By.TagName("mer-list-item"))[i];
                // Splitting on both characters after folding "\r\n" also breaks on a lone '\r'.
                // For text "A\nB\n評価待ち", `textLine[2]` is "評価待ち". An item with fewer than three
                // lines gets an empty status and is skipped.
                string[] textLine = item.Text.Replace("\r\n", "\n").Split('\n', '\r');
                string status = "";
                if (textLine.Length > 2)
                {
                    status = textLine[2];
                }
                if (status != "評価待ち") { continue; }
                string url = item.FindElement(OpenQA.Selenium.By.TagName("a")).GetAttribute("href");
                // The two lists grow together, so index `i` pairs each URL with its status in the
                // loop below.
                itemUrlList.Add(url);
                itemStatusList.Add(status);
            }
            for (int i = 0; i < itemUrlList.Count; i++)
            {
                webDriver.Url = itemUrlList[i];
                string url = "";
                string ShipmentMethod = "";
                string date = "";
                string sendTo = "";

                url = webDriver.Url;
                // Keeps the last path segment of the URL the browser ends up on, so
                // "…/transaction/abc" gives "abc". A URL ending in '/' would give an empty string.
                url = url.Split('/')[url.Split('/').Length - 1];

                // One minute covers the sidebar and chat waits; then the run ends.
                oTime = DateTime.Now.AddMinutes(1);
                // This is a tight poll with no sleep, and it returns from the whole handler once
                // the minute is up.
                while (webDriver.FindElements(OpenQA.Selenium.By.Id("transaction-sidebar")).Count == 0) { if (DateTime.Now >= oTime) return; }
                var transactionSideBar = webDriver.FindElement(OpenQA.Selenium.By.Id("transaction-sidebar"));
                if (transactionSideBar.FindElements(OpenQA.Selenium.By.TagName("mer-list")).Count > 0)
                {
                    ShipmentMethod = transactionSideBar.FindElement(OpenQA.Selenium.By.TagName("mer-list")).Text;
                }
                //成約日時を取得
                for (int j = 0; j < transactionSideBar.FindElements(OpenQA.Selenium.By.CssSelector("span[slot='title']")).Count; j++)
                {
                    //成約日
                    if (transactionSideBar.FindElements(OpenQA.Selenium.By.CssSelector("span[slot='title']"))[j].Text == "購入日時")
                    {
                        date = transactionSideBar.FindElements(OpenQA.Selenium.By.CssSelector("span[slot='body']"))[j].Text;
                        // Keeps only the text before the first space of the purchase timestamp.
                        date = date.Split(' ')[0];
                    }
                    //発送先
                    else if (transactionSideBar.FindElements(OpenQA.Selenium.By.CssSelector("span[slot='title']"))[j].Text == "お届け先")
                    {
                        var body = transactionSideBar.FindElements(OpenQA.Selenium.By.CssSelector("span[slot='body']"))[j];

                        // The recipient is the third or fourth line that contains " 様". If both
                        // do, the fourth line wins because it is checked last.
                        System.String[] textLine = body.Text.Replace("\r\n", "\n").Split('\n', '\r');
                        if (textLine.Length > 2)
                        {
                            if (textLine[2].Contains(" 様"))
                            {
                                sendTo = textLine[2];
                            }
                        }
                        if (textLine.Length > 3)
                        {
                            if (textLine[3].Contains(" 様"))
                            {
                                sendTo = textLine[3];
                            }
                        }
                        // The scan stops at the delivery entry, so a purchase-date entry listed
                        // after it would not be read.
                        break;
                    }
                }

                // Only the honorific suffix is removed. If no line matched, `sendTo` stays empty.
                sendTo = sendTo.Replace(" 様", "");

                // Shares the sidebar's deadline, so the sidebar and chat waits together get one
                // minute per item.
                while (webDriver.FindElements(OpenQA.Selenium.By.CssSelector("div[data-testid='transaction:chat']")).Count == 0) { if (DateTime.Now >= oTime) return; }
                int chatFlag = 0;
                for (int j = 0; j < webDriver.FindElement(OpenQA.Selenium.By.CssSelector("div[data-testid='transaction:chat']")).FindElements(OpenQA.Selenium.By.TagName("mer-text")).Count; j++)
                {
                    var item = webDriver.FindElement(OpenQA.Selenium.By.CssSelector("div[data-testid='transaction:chat']")).FindElements(OpenQA.Selenium.By.TagName("mer-text"))[j];
                    string msg = item.Text;
                    // An item whose chat already contains the rating message is left out. If the
                    // message box is empty, chatFlag stays 0 and every waiting item is listed.
                    if (textBox69.Text != "")
                    {
                        if (msg.Contains (textBox69.Text))
                        {
                            chatFlag++;
                            break;
                        }
                    }
                }
                if (chatFlag == 0)
                {
                    // Column layout: checked flag, command label, transaction ID, shipping method,
                    // status, purchase date, recipient. Cells[0] and Cells[2] drive the rating
                    // loop and the sheet matching.
                    this.dataGridView9.Rows.Add(new object[] { true, "一括評価", url, ShipmentMethod, itemStatusList[i], date, sendTo });
                }
            }

            // Skips the inter-row pause before the first rated row only.
            bool firstFlag=true;
            for (int i = 0; i < dataGridView9.Rows.Count; i++)
            {
                var currentRow = dataGridView9.Rows[i];
                string command = currentRow.Cells[1].Value.ToString();
                // Only rows whose check cell reads "True" are processed. Rows unchecked during
                // this loop are also skipped by the sheet update.
                if (bool.Parse(currentRow.Cells[0].Value.ToString()) == false) { continue; }


                if (firstFlag == false)
                {
                    int dTime = int.Parse(textBox72.Text);
                    // For example, `textBox72` = 30 waits 30 seconds before each row after the
                    // first.
                    System.Threading.Thread.Sleep(1000 * dTime);
                }
                firstFlag = false;
                webDriver.Url = "https://jp.mercari.com/transaction/" + currentRow.Cells[2].Value.ToString();
                // A row whose rating field doesn't show within a minute, or whose rating dialog
                // fails, is unchecked, so its sheet row is not marked below.
                oTime = DateTime.Now.AddMinutes(1);
                // On timeout the row is unchecked and the loop exits. The steps below still run
                // for that row, but with no textarea nothing is typed.
                while (webDriver.FindElements(OpenQA.Selenium.By.CssSelector("mer-textarea[data-testid='transaction:evaluation-textarea']")).Count == 0) { if (DateTime.Now >= oTime) { currentRow.Cells[0].Value = false; break; } }
                if (webDriver.FindElements(OpenQA.Selenium.By.CssSelector("mer-textarea[data-testid='transaction:evaluation-textarea']")).Count > 0)
                {
                    // The same text in `textBox69` is what the chat check above searches for. An
                    // item rated this way is therefore not listed again on a later run.
                    webDriver.FindElement(OpenQA.Selenium.By.CssSelector("mer-textarea[data-testid='transaction:evaluation-textarea']")).SendKeys(textBox69.Text);
                }

                Random r = new Random();
                // `Random.Next`'s upper bound is exclusive. For bounds 3 and 8 the wait is 3 to 7
                // seconds; equal bounds give that value, and a lower upper bound throws.
                int dTime2 = r.Next(int.Parse(textBox71.Text), int.Parse(textBox70.Text));
                System.Threading.Thread.Sleep(1000 * dTime2);

                // Every div on the page is looked up again per index. The first div whose full
                // text equals the post label is used, and the scan ends there.
                for (int j = 0; j < webDriver.FindElements(OpenQA.Selenium.By.TagName("div")).Count; j++)
                {
                    var div = webDriver.FindElements(OpenQA.Selenium.By.TagName("div"))[j];
                    if (div.Text == "評価を投稿する")
                    {
                        if (div.FindElements(OpenQA.Selenium.By.TagName("button")).Count > 0)
                        {
                            div.FindElement(OpenQA.Selenium.By.TagName("button")).SendKeys(OpenQA.Selenium.Keys.Enter);
                        }
                        // A fixed 2-second pause gives the confirmation dialog time to appear
                        // before it is looked up.
                        System.Threading.Thread.Sleep(2000);
                        if (webDriver.FindElements(OpenQA.Selenium.By.CssSelector("div[data-testid='dialog-action-button']")).Count > 0)
                        {
                            try
                            {
                                // The one-second implicit wait is not reset, so it stays in effect
                                // for every later element lookup on this driver.
                                webDriver.Manage().Timeouts().ImplicitWait = new System.TimeSpan(0, 0, 1);

                                if (webDriver.FindElement(OpenQA.Selenium.By.CssSelector("div[data-testid='dialog-action-button']")).FindElements(OpenQA.Selenium.By.TagName("button")).Count > 0)
                                {
                                    webDriver.FindElement(OpenQA.Selenium.By.CssSelector("div[data-testid='dialog-action-button']")).FindElement(OpenQA.Selenium.By.TagName("button")).SendKeys(OpenQA.Selenium.Keys.Enter);
                                }
                            }
                            catch
                            {
                                // A failure while confirming unchecks the row, which keeps it out
                                // of the sheet update.
                                currentRow.Cells[0].Value = false;
                            }
                        }
                        break;
                    }
                }
            }
            // The sheet is updated only when there are grid rows and both the spreadsheet URL and
            // the sheet name are filled in.
            if (dataGridView9.Rows.Count > 0 && textBox74.Text != "" && textBox73.Text != "")
            {
                UserCredential credential;

                // `client_secret.json` is opened relative to the working directory. The OAuth
                // token is cached under `.credentials` beside the executable, so only the first
                // authorization asks for consent in a browser.
                using (var stream =
                    new FileStream("client_secret.json", FileMode.Open, FileAccess.Read))
                {
                    string credPath = System.AppDomain.CurrentDomain.BaseDirectory;
                    credPath = Path.Combine(credPath, ".credentials/sheets.googleapis.com-dotnet-quickstart.json");

                    // `.Result` blocks until authorization finishes.
                    credential = GoogleWebAuthorizationBroker.AuthorizeAsync(
                        GoogleClientSecrets.Load(stream).Secrets,
                        Scopes, // google SheetsAPI
                        "user",         // IdentityName
                        CancellationToken.None,
                        new Google.Apis.Util.Store.FileDataStore(credPath, true)).Result;
                    Console.WriteLine("Credentialの保存先: " + credPath);
                }

                var service = new Google.Apis.Sheets.v4.SheetsService(new Google.Apis.Services.BaseClientService.Initializer()
                {
                    HttpClientInitializer = credential,
                    ApplicationName = "test",
                });

                // ① spreadsheetIdをURLから取得
                var spreadsheetId = textBox74.Text;
                spreadsheetId = spreadsheetId.Replace("https://docs.google.com/spreadsheets/d/", "");
                spreadsheetId = spreadsheetId.Split('/')[0];

                var sheetName = textBox73.Text;

                // ②範囲を指定
                var range = textBox73.Text + "!A2:Y";

                // ④ データ取得のリクエストを行う
                var request = service.Spreadsheets.Values.Get(spreadsheetId, range);

                // A failing request throws here and ends the handler before the completion
                // message.
                var response = request.Execute();

                // ⑤ 値はResponseのValuesに格納されている
                IList<IList<Object>> values = response.Values;
                var valuesList = new System.Collections.ArrayList();
                List<int> sheetRows = new List<int>();

                if (values != null && values.Count > 0)
                {
                    for (int n = 0; n < values.Count; n++)
                    {
                        System.Collections.ArrayList rowValues = new System.Collections.ArrayList();
                        for (int k = 0; k < values[n].Count; k++)
                        {
                            rowValues.Add(values[n][k]);
                        }
                        // Reading stops at the first row the API returns as empty, so rows after a
                        // blank row are ignored.
                        if (values[n].Count == 0)
                        {
                            break;
                        }
                        // Only rows with more than five cells and a non-empty sixth cell (column
                        // F) are kept in valuesList, each with its sheet row in sheetRows.
                        if (values[n].Count > 5)
                        {
                            if (values[n][5] != null && values[n][5].ToString() != "")
                            {
                                valuesList.Add(rowValues);
                                // Index 0 of the response is sheet row 2, so `n + 2` gives the
                                // sheet row number.
                                sheetRows.Add(n + 2);
                            }
                        }
                    }
                }

                for (int i = 0; i < dataGridView9.Rows.Count; i++)
                {
                    // Each checked row writes a single cell with "売却済".
                    IList<IList<Object>> newValues = new List<IList<Object>>
                            {
                                new List<Object> { "売却済" }
                            };

                    // k is the kept row's own sheet row (reading begins at row 2). The update then
                    // targets column G of row k.
                    int k = 1;
                    bool exitFlag = false;
                    foreach (System.Collections.ArrayList row in valuesList)
                    {
                        // `ArrayList` rows don't override `Equals`, so `IndexOf` finds this exact
                        // row object. `k` is then its sheet row.
                        k = sheetRows[valuesList.IndexOf(row)];
                        // Column A of the sheet is compared with the grid's transaction ID.
                        if (row[0].ToString() == dataGridView9.Rows[i].Cells[2].Value.ToString())
                        {
                            exitFlag = true;
                            break;
                        }
                    }

                    var valueRange = new Google.Apis.Sheets.v4.Data.ValueRange { Values = newValues };

                    // Only a grid row that both matched a sheet row and is still checked is
                    // written.
                    if (exitFlag && bool.Parse(dataGridView9.Rows[i].Cells[0].Value.ToString()))
                    {
                        var updateRequest = service.Spreadsheets.Values.Update(valueRange, spreadsheetId, sheetName + "!G" + k.ToString());
                        // `USER_ENTERED` makes Sheets parse the value as if it had been typed into
                        // the cell.
                        updateRequest.ValueInputOption = Google.Apis.Sheets.v4.SpreadsheetsResource.ValuesResource.UpdateRequest.ValueInputOptionEnum.USERENTERED;
                        var updateResponse = updateRequest.Execute();
                    }
                }
            }
            // The same message appears however many rows were actually rated.
            MessageBox.Show("一括評価処理が完了しました。", "情報",
                 MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        /// <summary>
        /// Checks that the output sheet, the listing-time fields and the patrol interval are set.
        /// It then fills `selledItemIdList` from the sheet and starts a resell run. `textBox86` is
        /// also the minutes until the next run in `timer2_Tick`.
        /// </summary>
        private void button91_Click(object sender, EventArgs e)
        {
            if (textBox67.Text == "" || textBox66.Text == "")
            {
                MessageBox.Show("出力スプレッドシートを設定してください。");
                return;
            }
            else if (textBox1.Text.Length == 0 || textBox37.Text.Length == 0)
            {
                MessageBox.Show("出品時間を設定してください。", "エラー",
                     MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            else if (textBox86.Text.Length == 0)
            {
                MessageBox.Show("巡回時間を設定してください。", "エラー",
                     MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            getSelledItemIDListFromSpreadSheet();
            StartAutoResell();

        }

        /// <summary>
        /// Adds each column-A value from row 2 down to `selledItemIdList`, skipping duplicates and
        /// stopping at the first empty row. The list is not cleared here, so IDs build up across
        /// calls. It uses the same credential cache and URL-to-ID handling as the bulk-rating
        /// handler.
        /// </summary>
        private void getSelledItemIDListFromSpreadSheet()
        {
            UserCredential credential;

            using (var stream =
                new FileStream("client_secret.json", FileMode.Open, FileAccess.Read))
            {
                string credPath = System.AppDomain.CurrentDomain.BaseDirectory;
                credPath = Path.Combine(credPath, ".credentials/sheets.googleapis.com-dotnet-quickstart.json");

                credential = GoogleWebAuthorizationBroker.AuthorizeAsync(
                    GoogleClientSecrets.Load(stream).Secrets,
                    Scopes, // google SheetsAPI
                    "user",         // IdentityName
                    CancellationToken.None,
                    new Google.Apis.Util.Store.FileDataStore(credPath, true)).Result;
                Console.WriteLine("Credentialの保存先: " + credPath);
            }

            var service = new Google.Apis.Sheets.v4.SheetsService(new Google.Apis.Services.BaseClientService.Initializer()
            {
                HttpClientInitializer = credential,
                ApplicationName = "test",
            });

            // ① spreadsheetIdをURLから取得
            var spreadsheetId = textBox66.Text;
            spreadsheetId = spreadsheetId.Replace("https://docs.google.com/spreadsheets/d/", "");
            spreadsheetId = spreadsheetId.Split('/')[0];

            var name = textBox67.Text;

            // ②範囲を指定
            var range = textBox67.Text + "!A2:R";


            // ④ データ取得のリクエストを行う
            var request = service.Spreadsheets.Values.Get(spreadsheetId, range);

            var response = request.Execute();

            // ⑤ 値はResponseのValuesに格納されている
            IList<IList<Object>> values = response.Values;
            if (values != null && values.Count > 0)
            {
                for (int i = 0; i < values.Count; i++)
                {
                    if (values[i].Count == 0)
                    {
                        break;
                    }
                    // A row that reached here is non-empty, so index 0 exists.
                    string id = values[i][0].ToString();
                    if (!selledItemIdList.Contains(id))
                    {
                        selledItemIdList.Add(id);
                    }
                }
            }
        }

        /// <summary>
        /// Collects transaction IDs into `selledItemIdList` by following the pager's next link page
        /// by page. When a page with a next link has no items, it switches once to the completed
        /// listing.
        /// </summary>
        private void getSelledItemIDList()
        {


            if (webDriver == null)
            {
                var driverService = OpenQA.Selenium.Chrome.ChromeDriverService.CreateDefaultService();
                driverService.HideCommandPromptWindow = true;
                var options = new OpenQA.Selenium.Chrome.ChromeOptions();

                string userData = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                if (textBox7.Text.Length > 0)
                {
                    userData = textBox7.Text;
                }
                options.AddArgument("user-data-dir=" + userData);
                options.AddArgument("--disable-gpu");
                options.AddArgument("--no-sandbox");
                options.AddArgument("--start-maximized");
                webDriver = new OpenQA.Selenium.Chrome.ChromeDriver(driverService, options);
            }
            // Always starts from the in-progress listing, whatever page the driver is on.
            webDriver.Url = "https://jp.mercari.com/mypage/listings/in_progress";
            while (true)
            {
                int itemCount = webDriver.FindElements(OpenQA.Selenium.By.TagName("mer-list-item")).Count;
                for (int i = 0; i < itemCount; i++)
                {
                    string id = webDriver.FindElements(OpenQA.Selenium.By.TagName("mer-list-item"))[i]
                    .FindElement(OpenQA.Selenium.By.CssSelector("a[class='mypage-item-link has-button']"))
                    .GetAttribute("href");
                    // Strips the transaction prefix and every '/', so ".../transaction/abc/" gives
                    // "abc".
                    id = id.Replace("https://jp.mercari.com/transaction/", "");
                    id = id.Replace("/", "");
                    if (!selledItemIdList.Contains(id))
                    {
                        selledItemIdList.Add(id);
                    }
                }
                if (webDriver.FindElements(OpenQA.Selenium.By.CssSelector("li[class='pager-next pager-cell']")).Count > 0)
                {
                    // A page with items and a next link moves to the next page. If no next link
                    // exists at all, the loop ends at 503 without visiting the completed listing.
                    if (itemCount > 0)
                    {
                        var li = webDriver.FindElement(OpenQA.Selenium.By.CssSelector("li[class='pager-next pager-cell']"));
                        var url = li.FindElement(OpenQA.Selenium.By.TagName("a")).GetAttribute("href");
                        webDriver.Url = url;
                    }
                    else
                    {
                        // This guard stops the loop once the switch to the completed listing has
                        // already happened, so the switch occurs at most once.
                        if (webDriver.Url.StartsWith("https://jp.mercari.com/mypage/listings/completed"))
                        {
                            break;
                        }
                        webDriver.Url = "https://jp.mercari.com/mypage/listings/completed";
                    }
                }
                else
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Each tick either shows the waiting status or, once `runDateTimeAuto` has passed, runs
        /// one resell pass. The timer is stopped first and restarted only when `checkBox7` is set,
        /// so without it there is a single run.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (DateTime.Now >= runDateTimeAuto)
            {
                toolStripStatusLabel1.Text = "【" + DateTime.Now.ToString() + "】：アカウント【" + comboBox28.Text + "】が自動取引処理開始";
                timer2.Stop();
                StartAutoResell();
                toolStripStatusLabel1.Text = "【" + DateTime.Now.ToString() + "】：アカウント【" + comboBox28.Text + "】が自動取引処理完了";

                if (checkBox7.Checked)
                {
                    // With this mode the same account is used for the next run.
                    if (comboBox29.Text == "選択アカウントのみ")
                    {
                        //何もしない
                    }
                    else if (comboBox29.Text == "選択アカウントから" || comboBox29.Text == "最初アカウントから")
                    {
                        // `accountList` entries are comma-separated with the account name first.
                        // The next entry is selected, wrapping from the last back to the first; if
                        // the current name is not found, nothing changes.
                        for (int i = 0; i < accountList.Count; i++)
                        {
                            string[] fields = accountList[i].Split(',');
                            if (fields[0] == comboBox28.Text)
                            {
                                if (i + 1 == accountList.Count)
                                {
                                    comboBox28.Text = accountList[0].Split(',')[0];
                                }
                                else
                                {
                                    comboBox28.Text = accountList[i + 1].Split(',')[0];
                                }
                                break;
                            }
                        }
                    }
                    else if (comboBox29.Text == "ランダム")
                    {
                        // `randomAccountList` is refilled from `accountList` only when empty, so
                        // each account is picked once per cycle.
                        if (randomAccountList.Count == 0)
                        {
                            for (int i = 0; i < accountList.Count; i++)
                            {
                                string[] fields = accountList[i].Split(',');
                                randomAccountList.Add(fields[0]);
                            }
                        }
                        Random r = new System.Random();
                        // Gives an index from 0 to Count-1. With 3 names, `Next(1, 4)` returns 1
                        // to 3, minus 1 gives 0 to 2. The chosen name is then removed.
                        int index = r.Next(1, randomAccountList.Count + 1) - 1;
                        comboBox28.Text = randomAccountList[index];
                        randomAccountList.RemoveAt(index);
                    }
                    // The next run is measured from the end of this run, not from its start.
                    runDateTimeAuto = DateTime.Now.AddMinutes(int.Parse(textBox86.Text));
                    timer2.Start();
                }
            }
            else
            {
                toolStripStatusLabel1.Text = "【" + DateTime.Now.ToString() + "】：待機中：" + runDateTimeAuto.ToString() + "\u3000からアカウント【" + comboBox28.Text + "】が自動取引開始";
            }
        }
        
        /// <summary>
        /// Downloads the URL with a GET and builds an `Image` from the body. The response and its
        /// stream are disposed, while the `MemoryStream` stays with the returned image for the
        /// caller to dispose with it.
        /// </summary>
        public static Image GetImageFromUrl(string url)
        {
            WebRequest request = HttpWebRequest.Create(url);
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var stream = response.GetResponseStream())
            {
                // The image reads its stream as long as it lives, so it gets a copy that stays open.
                var memory = new MemoryStream();
                stream.CopyTo(memory);
                return Image.FromStream(memory);
            }
        }
    }
}
