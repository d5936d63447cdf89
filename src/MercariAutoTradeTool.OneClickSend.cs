/*
 * Gathers this seller's Mercari sales that are awaiting shipment, lists them in dataGridView9,
 * optionally narrows them against a Google Sheet, and then, for each checked row, posts a chat
 * message and sends the shipping notice. Everything runs in one click handler on the UI thread, in
 * a fixed order: read the listings page, visit each transaction to fill the grid, filter by the
 * sheet, then act on each row. The grid carries state between these steps: column 0 is the check
 * box, 2 the transaction id, 4 the status and 7 the sheet row number. The webDriver field keeps
 * one browser open across clicks. Each one-minute wait ends the whole run by returning silently,
 * with no completion message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Google.Apis.Sheets.v4;
using Google.Apis.Sheets.v4.Data;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Util.Store;
using System.Net;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using Keys = OpenQA.Selenium.Keys;
using OpenQA.Selenium.Interactions;

namespace AllInOneAutoMationTool
{
    public partial class MercariAutoTradeTool : Form
    {
        /// <summary>
        /// Blocks the form for the whole run, because every wait uses Thread.Sleep or a busy loop
        /// on the UI thread.
        /// </summary>
        private void button88_Click(object sender, EventArgs e)
        {
            // The three interval boxes are only checked for being empty; they are parsed with
            // int.Parse later, where they are used: textBox72 is the fixed pause and
            // textBox71/textBox70 are the random range, all in seconds.
            if (textBox72.Text.Length == 0 || textBox71.Text.Length == 0 || textBox70.Text.Length == 0)
            {
                MessageBox.Show("自動処理間隔時間を設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Clears rows left from an earlier click, so the sheet matching and the send loop
                // only see this run's transactions.
                dataGridView9.Rows.Clear();
                // Enables TLS 1.0 through 1.2 for HTTP connections made through
                // ServicePointManager in this process, which includes the Sheets API calls below.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                // The driver is created only once and kept in the field, so later clicks reuse the
                // same browser window.
                if (webDriver == null)
                {
                    ChromeDriverService chromeDriverService = ChromeDriverService.CreateDefaultService();
                    chromeDriverService.HideCommandPromptWindow = true;
                    ChromeOptions chromeOptions = new ChromeOptions();
                    // Points Chrome at the current Windows user's default profile folder, so pages
                    // open with whatever session that profile holds; a non-empty textBox7 replaces
                    // this path.
                    string userData = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                    if (textBox7.Text.Length > 0)
                    {
                        userData = textBox7.Text;
                    }
                    chromeOptions.AddArgument("user-data-dir=" + userData);
                    chromeOptions.AddArgument("--no-sandbox");
                    chromeOptions.AddArgument("--start-maximized");
                    webDriver = new ChromeDriver(chromeDriverService, chromeOptions);
                }
                List<string> list = new List<string>();
                List<string> statusList = new List<string>();
                bool loaded = false;
                // One-minute deadline for the listings page to load; the same variable is set
                // again before each later wait.
                DateTime oTime = DateTime.Now.AddMinutes(1);
                while (!loaded)
                {
                    // Assigning Url navigates, and assigning it again on a later pass reloads the
                    // page after an error.
                    webDriver.Url = "https://jp.mercari.com/mypage/listings/in_progress";
                    loaded = true;
                    // Keeps reloading while the page shows エラーが発生しました. It polls with no delay
                    // until either the list or the error appears; after one minute the run ends.
                    while (webDriver.FindElements(By.Id("inTransaction")).Count == 0)
                    {
                        if (DateTime.Now >= oTime)
                        {
                            return;
                        }
                        if (webDriver.FindElements(By.Id("my-page-main-content")).Count > 0 && webDriver.FindElement(By.Id("my-page-main-content")).Text.Contains("エラーが発生しました"))
                        {
                            loaded = false;
                            break;
                        }
                    }
                }
                // Kept as the root element for both the button loop and the item scan below.
                IWebElement itemList = webDriver.FindElement(By.Id("inTransaction"));
                // Presses the button in the first block with this exact class again and again,
                // five seconds apart, until the block or its button is gone or pressing throws;
                // the items are read only after this loop ends.
                while (true)
                {
                    Thread.Sleep(5000);
                    if (itemList.FindElements(By.CssSelector("div[class='sc-bcb083e9-0 dKceNi']")).Count <= 0)
                    {
                        break;
                    }
                    IWebElement parent = itemList.FindElement(By.CssSelector("div[class='sc-bcb083e9-0 dKceNi']"));
                    if (parent.FindElements(By.TagName("button")).Count <= 0)
                    {
                        break;
                    }
                    try
                    {
                        IWebElement button = parent.FindElement(By.TagName("button"));
                        // scrollBy is relative to the current scroll position, so the window moves
                        // down by the button's page Y offset before Enter is sent to it.
                        string script = $"window.scrollBy(0, {button.Location.Y})";
                        IJavaScriptExecutor js = (IJavaScriptExecutor)webDriver;
                        js.ExecuteScript(script);
                        button.SendKeys(Keys.Enter);
                    }
                    catch
                    {
                        break;
                    }
                }
                Thread.Sleep(5000);
                // The count is taken once, but each item is looked up again by index on every pass
                // instead of being held from a single list.
                for (int i = 0, count = itemList.FindElements(By.TagName("mer-list-item")).Count; i < count; i++)
                {
                    IWebElement itemElement = itemList.FindElements(By.TagName("mer-list-item"))[i];
                    // Normalizing \r\n first and then splitting keeps CRLF from producing empty
                    // entries; the third line (index 2) is the status, and an item with fewer than
                    // three lines gets an empty status that fails the test below.
                    string[] lines = itemElement.Text.Replace("\r\n", "\n").Split('\n', '\r');
                    string status = "";
                    if (lines.Length > 2)
                    {
                        status = lines[2];
                    }
                    // list and statusList are filled together, so statusList[i] always belongs to
                    // the URL in list[i].
                    if (status.Contains("発送待ち"))
                    {
                        string url = itemElement.FindElement(By.TagName("a")).GetAttribute("href");
                        list.Add(url);
                        statusList.Add(status);
                    }
                }
                // Opens each collected transaction and turns its sidebar into one grid row.
                for (int i = 0; i < list.Count; i++)
                {
                    webDriver.Url = list[i];
                    string transactionId = "";
                    string description = "";
                    string purchaseDate = "";
                    string sendTo = "";
                    transactionId = webDriver.Url;
                    // The last path segment is the transaction id, e.g. ".../transaction/m123"
                    // gives "m123". The send loop rebuilds the URL from it.
                    transactionId = transactionId.Split('/')[transactionId.Split('/').Length - 1];
                    oTime = DateTime.Now.AddMinutes(1);
                    // Busy-waits with no delay for the sidebar; on timeout the handler returns,
                    // leaving the grid partly filled.
                    while (webDriver.FindElements(By.Id("transaction-sidebar")).Count == 0)
                    {
                        if (DateTime.Now >= oTime)
                        {
                            return;
                        }
                    }
                    IWebElement sidebar = webDriver.FindElement(By.Id("transaction-sidebar"));
                    if (sidebar.FindElements(By.TagName("mer-list")).Count > 0)
                    {
                        description = sidebar.FindElement(By.TagName("mer-list")).Text;
                    }
                    // Title and body spans are paired by index j, so the body read for a title is
                    // the one at the same position in the sidebar.
                    for (int j = 0; j < sidebar.FindElements(By.CssSelector("span[slot='title']")).Count; j++)
                    {
                        if (sidebar.FindElements(By.CssSelector("span[slot='title']"))[j].Text == "購入日時")
                        {
                            purchaseDate = sidebar.FindElements(By.CssSelector("span[slot='body']"))[j].Text;
                            // Keeps only the text before the first space of the purchase time.
                            purchaseDate = purchaseDate.Split(' ')[0];
                            continue;
                        }
                        if (sidebar.FindElements(By.CssSelector("span[slot='title']"))[j].Text != "お届け先")
                        {
                            continue;
                        }
                        // The recipient line is the one containing " 様"; line index 2 is checked
                        // first and then index 3, so a match on index 3 overwrites one on index 2.
                        IWebElement body = sidebar.FindElements(By.CssSelector("span[slot='body']"))[j];
                        string[] addressLines = body.Text.Replace("\r\n", "\n").Split('\n', '\r');
                        if (addressLines.Length > 2)
                        {
                            if (addressLines[2].Contains(" 様"))
                            {
                                sendTo = addressLines[2];
                            }
                        }
                        if (addressLines.Length > 3)
                        {
                            if (addressLines[3].Contains(" 様"))
                            {
                                sendTo = addressLines[3];
                            }
                        }
                        // Stops the scan after the delivery address entry, so no later titles are
                        // examined.
                        break;
                    }
                    // Drops the honorific, e.g. "X 様" becomes "X"; an empty sendTo stays empty.
                    sendTo = sendTo.Replace(" 様", "");
                    // Columns are: 0 check box (checked), 1 label, 2 transaction id, 3 item text,
                    // 4 page status, 5 purchase date, 6 recipient; column 7 is left empty here and
                    // only the sheet step fills it.
                    dataGridView9.Rows.Add(true, "一括送信", transactionId, description, statusList[i], purchaseDate, sendTo);
                }
                // The sheet step runs only when both the spreadsheet and the sheet name are given;
                // otherwise rows keep the status read from the page.
                if (textBox74.Text != "" && textBox73.Text != "")
                {
                    UserCredential credential;
                    using (FileStream stream = new FileStream("client_secret.json", FileMode.Open, FileAccess.Read))
                    {
                        string credPath = AppDomain.CurrentDomain.BaseDirectory;
                        credPath = Path.Combine(credPath, ".credentials/sheets.googleapis.com-dotnet-quickstart.json");
                        // The token is stored under .credentials next to the executable; the first
                        // run may ask for consent in a browser, later runs reuse the stored token,
                        // and .Result blocks the UI thread meanwhile.
                        credential = GoogleWebAuthorizationBroker.AuthorizeAsync(GoogleClientSecrets.Load(stream).Secrets, Scopes, "user", CancellationToken.None, new FileDataStore(credPath, fullPath: true)).Result;
                        Console.WriteLine("Credentialの保存先: " + credPath);
                    }
                    SheetsService service = new SheetsService(new Google.Apis.Services.BaseClientService.Initializer
                    {
                        HttpClientInitializer = credential,
                        ApplicationName = "test"
                    });
                    string spreadsheetId = textBox74.Text;
                    spreadsheetId = spreadsheetId.Replace("https://docs.google.com/spreadsheets/d/", "");
                    spreadsheetId = spreadsheetId.Split('/')[0];
                    // The range starts at row 2, so values[k] is sheet row k + 2.
                    string range = textBox73.Text + "!A2:Y";
                    Google.Apis.Sheets.v4.SpreadsheetsResource.ValuesResource.GetRequest getRequest = service.Spreadsheets.Values.Get(spreadsheetId, range);
                    ValueRange response = getRequest.Execute();
                    IList<IList<object>> values = response.Values;
                    ArrayList valuesList = new ArrayList();
                    List<int> sheetRows = new List<int>();
                    if (values != null && values.Count > 0)
                    {
                        for (int k = 0; k < values.Count; k++)
                        {
                            ArrayList rowValues = new ArrayList();
                            for (int l = 0; l < values[k].Count; l++)
                            {
                                rowValues.Add(values[k][l]);
                            }
                            // A row with no cells ends the scan, so sheet rows below the first
                            // blank row are never read.
                            if (values[k].Count == 0)
                            {
                                break;
                            }
                            // Keeps only rows whose column F (index 5) is non-empty; e.g. k = 0 is
                            // recorded as row 2 in sheetRows, at the same index the row gets in
                            // valuesList.
                            if (values[k].Count > 5 && values[k][5] != null && values[k][5].ToString() != "")
                            {
                                valuesList.Add(rowValues);
                                sheetRows.Add(k + 2);
                            }
                        }
                    }
                    // rowNum is the sheet row number written into column 7 of the grid: the kept
                    // row's own row, as the range starts at A2.
                    int rowNum = 1;
                    foreach (ArrayList item in valuesList)
                    {
                        // IndexOf finds this very ArrayList in valuesList, and sheetRows holds the
                        // row number at that same position.
                        rowNum = sheetRows[valuesList.IndexOf(item)];
                        // Only the first grid row with the same transaction id is updated.
                        for (int m = 0; m <= dataGridView9.Rows.Count - 1; m++)
                        {
                            // Column A of the sheet is matched against the transaction id. Column
                            // G (index 6, empty when the API leaves it out) replaces the grid status,
                            // so the status shown afterwards comes from the sheet and not from the page.
                            if (item[0].ToString() == dataGridView9.Rows[m].Cells[2].Value.ToString())
                            {
                                dataGridView9.Rows[m].Cells[4].Value = item.Count > 6 ? item[6] : "";
                                dataGridView9.Rows[m].Cells[7].Value = rowNum;
                                break;
                            }
                        }
                    }
                    // Walks backwards so RemoveAt does not shift rows not yet checked; rows no
                    // sheet row matched keep their page status and are removed as well, unless
                    // that status is exactly 発送連絡待ち.
                    for (int i = dataGridView9.Rows.Count - 1; i >= 0; i--)
                    {
                        if (dataGridView9.Rows[i].Cells[4].Value.ToString() != "発送連絡待ち")
                        {
                            dataGridView9.Rows.RemoveAt(i);
                        }
                    }
                }
                // firstFlag skips the fixed pause before the first checked row.
                bool firstFlag = true;
                // Acts only on rows whose check box is still ticked; the user may have unticked
                // some while the grid was shown.
                for (int i = 0; i <= dataGridView9.Rows.Count - 1; i++)
                {
                    DataGridViewRow dataGridViewRow = dataGridView9.Rows[i];
                    if (!bool.Parse(dataGridViewRow.Cells[0].Value.ToString()))
                    {
                        continue;
                    }
                    if (!firstFlag)
                    {
                        // Fixed pause in seconds between rows, skipped before the first row that
                        // is handled.
                        int fixedInterval = int.Parse(textBox72.Text);
                        Thread.Sleep(1000 * fixedInterval);
                    }
                    firstFlag = false;
                    webDriver.Url = "https://jp.mercari.com/transaction/" + dataGridViewRow.Cells[2].Value.ToString();
                    Random random = new Random();
                    // Random.Next excludes the upper bound: with 3 and 6 the wait is 3, 4 or 5
                    // seconds.
                    int interval = random.Next(int.Parse(textBox71.Text), int.Parse(textBox70.Text));
                    Thread.Sleep(1000 * interval);
                    oTime = DateTime.Now.AddMinutes(1);
                    // Busy-waits for the chat area; on timeout the handler returns and the
                    // remaining rows are not handled.
                    while (webDriver.FindElements(By.CssSelector("div[data-testid='transaction:chat']")).Count == 0)
                    {
                        if (DateTime.Now >= oTime)
                        {
                            return;
                        }
                    }
                    IWebElement chat = webDriver.FindElement(By.CssSelector("div[data-testid='transaction:chat']"));
                    int chatFlag = 0;
                    // If any message already contains the text of textBox68, the message is not
                    // sent again, so running twice does not post it twice; an empty textBox68
                    // matches any message, so nothing is sent once the chat has any message.
                    for (int j = 0; j < chat.FindElements(By.TagName("mer-text")).Count; j++)
                    {
                        IWebElement messageElement = chat.FindElements(By.TagName("mer-text"))[j];
                        string message = messageElement.Text;
                        if (message.Contains(textBox68.Text))
                        {
                            chatFlag++;
                            break;
                        }
                    }
                    if (chatFlag == 0 && chat.FindElements(By.Name("chat")).Count > 0)
                    {
                        // Types the text into the field named chat and then presses the button
                        // inside the secondary block, when one is present.
                        chat.FindElement(By.Name("chat")).SendKeys(textBox68.Text);
                        if (chat.FindElements(By.CssSelector("div[intent='secondary']")).Count > 0 && chat.FindElement(By.CssSelector("div[intent='secondary']")).FindElements(By.TagName("button")).Count > 0)
                        {
                            chat.FindElement(By.CssSelector("div[intent='secondary']")).FindElement(By.TagName("button")).SendKeys(Keys.Enter);
                        }
                    }
                    // Rows whose status is not exactly 発送連絡待ち stop after the chat step and get no
                    // shipping notice.
                    if (dataGridViewRow.Cells[4].Value.ToString() != "発送連絡待ち")
                    {
                        continue;
                    }
                    interval = random.Next(int.Parse(textBox71.Text), int.Parse(textBox70.Text));
                    Thread.Sleep(1000 * interval);
                    bool notified = false;
                    //連絡するボタンを押下
                    for (int j = 0; j < webDriver.FindElements(By.TagName("div")).Count; j++)
                    {
                        IWebElement divElement = webDriver.FindElements(By.TagName("div"))[j];
                        if (divElement.Text == "商品の発送をしたので、発送通知をする")
                        {
                            // Sends Enter to the div's button; if that throws, the div itself is
                            // clicked instead, and a div without a button gets no press at all.
                            try
                            {
                                if (divElement.FindElements(By.TagName("button")).Count > 0)
                                {
                                    divElement.FindElement(By.TagName("button")).SendKeys(Keys.Enter);
                                }
                            }
                            catch
                            {
                                Actions actions = new Actions(webDriver);
                                actions.Click(divElement).Build().Perform();
                            }
                            // Gives the confirmation dialog two seconds to appear before it is
                            // looked for.
                            Thread.Sleep(2000);
                            if (webDriver.FindElements(By.CssSelector("div[data-testid='dialog-action-button']")).Count > 0)
                            {
                                try
                                {
                                    //通知するを押下
                                    webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1.0);
                                    if (webDriver.FindElement(By.CssSelector("div[data-testid='dialog-action-button']")).FindElements(By.TagName("button")).Count > 0)
                                    {
                                        webDriver.FindElement(By.CssSelector("div[data-testid='dialog-action-button']")).FindElement(By.TagName("button")).SendKeys(Keys.Enter);
                                        notified = true;
                                    }
                                }
                                catch
                                {
                                }
                            }
                            break;
                        }
                    }
                    //ステータス書き込む
                    // Only a confirmed notice marks the sheet row.
                    if (notified && dataGridViewRow.Cells[7].Value != null && dataGridViewRow.Cells[7].Value.ToString() != "")
                    {
                        UserCredential credential2;
                        // Authorizes again for each row, reusing the token cached in the same
                        // store as the sheet read above.
                        using (FileStream stream2 = new FileStream("client_secret.json", FileMode.Open, FileAccess.Read))
                        {
                            string path = "sheets.googleapis.com-dotnet-quickstart.json";
                            path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".credentials/" + path);
                            credential2 = GoogleWebAuthorizationBroker.AuthorizeAsync(GoogleClientSecrets.Load(stream2).Secrets, Scopes, "user", CancellationToken.None, new FileDataStore(path, fullPath: true)).Result;
                            Console.WriteLine("Credentialの保存先: " + path);
                        }
                        SheetsService service2 = new SheetsService(new Google.Apis.Services.BaseClientService.Initializer
                        {
                            HttpClientInitializer = credential2,
                            ApplicationName = "test"
                        });
                        string spreadsheetId = textBox74.Text;
                        spreadsheetId = spreadsheetId.Replace("https://docs.google.com/spreadsheets/d/", "");
                        spreadsheetId = spreadsheetId.Split('/')[0];
                        string sheetName = textBox73.Text;
                        List<IList<object>> updateValues = new List<IList<object>>
                        {
                            new List<object> { "発送連絡済み" }
                        };
                        ValueRange valueRange = new ValueRange
                        {
                            Values = updateValues
                        };
                        // Writes "発送連絡済み" to column G of that row; e.g. sheet "S" and row 5 give
                        // the range "S!G5", and RAW stores the text as typed.
                        int updateRow = int.Parse(dataGridViewRow.Cells[7].Value.ToString());
                        Google.Apis.Sheets.v4.SpreadsheetsResource.ValuesResource.UpdateRequest updateRequest = service2.Spreadsheets.Values.Update(valueRange, spreadsheetId, sheetName + "!G" + updateRow.ToString());
                        updateRequest.ValueInputOption = Google.Apis.Sheets.v4.SpreadsheetsResource.ValuesResource.UpdateRequest.ValueInputOptionEnum.RAW;
                        Google.Apis.Sheets.v4.Data.UpdateValuesResponse result = updateRequest.Execute();
                    }
                }
                // Shown only when every row has been handled; any timeout return above skips it.
                MessageBox.Show("一括送信処理が完了しました。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
