/*
 * Drives a Chrome session through Mercari transaction and item pages to run one bulk command for
 * each checked row of dataGridView9. It also exports ship-pending orders from a Google Sheet into
 * a dated クリックポスト CSV or a dated Excel workbook. button65_Click reuses the shared webDriver if one
 * exists, walks the grid row by row with waits between rows, dispatches on the command text in
 * column 1, and then removes the rows it reached. getReadySendList fills dataGridView4 from the
 * sheet and must run before either exporter, because writeToReadySendCsvClickPost and
 * button87_Click read only that grid. Both Sheets callers authorize with client_secret.json and a
 * token cache under the program's base directory.
 */
using ClosedXML.Excel;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Sheets.v4;
using Google.Apis.Sheets.v4.Data;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Management;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Keys = OpenQA.Selenium.Keys;


namespace AllInOneAutoMationTool
{
    public partial class MercariAutoTradeTool : Form
    {
        /// <summary>
        /// Runs every checked row of dataGridView9 in order. Each row needs non-null values in
        /// column 0 (a bool), column 1 (the command) and column 2 (the transaction or item id). A
        /// command text that matches no branch only adds the row to processList. Every wait uses
        /// Thread.Sleep on the UI thread, so the form stops responding until the whole run ends.
        /// </summary>
        private void button65_Click(object sender, EventArgs e)
        {
            // Only emptiness is tested here; int.Parse below throws on a non-numeric value.
            if (textBox72.Text.Length == 0 || textBox71.Text.Length == 0 || textBox70.Text.Length == 0)
            {
                MessageBox.Show("自動処理間隔時間を設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The driver is kept in the shared webDriver field, so a second run reuses the open
            // browser and its current page instead of starting Chrome again.
            if (webDriver == null)                      //すでにブラウザが起動されているかチェック
            {
                var chromeDriverService = ChromeDriverService.CreateDefaultService();
                chromeDriverService.HideCommandPromptWindow = true;
                var chromeOptions = new ChromeOptions();
                // Pointing Chrome at a user data directory makes it load that profile's cookies
                // and settings; a non-empty textBox7 replaces the default path.
                string userData = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/"; //chromeが現在使っているprofileのパスを指定
                if (textBox7.Text.Length > 0)
                {
                    userData = textBox7.Text;
                }
                chromeOptions.AddArgument("user-data-dir=" + userData);
                chromeOptions.AddArgument("--disable-gpu");
                chromeOptions.AddArgument("--no-sandbox");
                chromeOptions.AddArgument("--start-maximized");
                webDriver = new ChromeDriver(chromeDriverService, chromeOptions);
            }
            // Collects the column-2 ids of rows that were reached; after the loop they are used to
            // drop those rows from the grid.
            List<string> processList = new List<string> { };
            // The first checked row runs at once; each later one waits first.
            bool firstFlag = true;
            for (int i = 0; i <= this.dataGridView9.Rows.Count - 1; i++)
            {
                var currentRow = this.dataGridView9.Rows[i];
                var executeCommand = currentRow.Cells[1].Value.ToString();
                // bool.Parse accepts only True or False text, ignoring case, which is what a
                // checkbox cell's bool value gives through ToString.
                bool isChecked = bool.Parse(currentRow.Cells[0].Value.ToString());
                if (!isChecked)
                {
                    continue;
                }
                if (!firstFlag)
                {
                    // The wait between rows is a fixed textBox72 seconds plus a random part.
                    // Random.Next excludes its upper bound, so with 72=5, 71=3 and 70=6 the total
                    // is 8, 9 or 10 seconds. Next throws if textBox70 is below textBox71, and
                    // returns the lower value when they are equal.
                    int interval1 = int.Parse(textBox72.Text);
                    Thread.Sleep(1000 * interval1);         //秒数待機
                    Random rand = new Random();
                    int interval2 = rand.Next(int.Parse(textBox71.Text), int.Parse(textBox70.Text));
                    Thread.Sleep(1000 * interval2);         //秒数待機
                }
                firstFlag = false;
                // Bulk rating: open the transaction, type the textBox69 rating text if the rating
                // textarea exists, wait, then press the post button and confirm its dialog.
                if (executeCommand == "一括評価")
                {
                    // The id in column 2 is appended to the transaction URL; setting Url waits for
                    // the page load before returning.
                    webDriver.Url = "https://jp.mercari.com/transaction/" + currentRow.Cells[2].Value.ToString(); //取引画面に遷移
                    if (webDriver.FindElements(By.CssSelector("mer-textarea[data-testid='transaction:evaluation-textarea']")).Count > 0)
                    {
                        // The element is fetched only after the count check, so a page without the
                        // textarea is skipped rather than throwing NoSuchElementException.
                        var textareaElement = webDriver.FindElement(By.CssSelector("mer-textarea[data-testid='transaction:evaluation-textarea']")); //取引画面に評価のテキストエリアの要素を取得
                        textareaElement.SendKeys(textBox69.Text);                                                                      //テキストエリアに対象の評価メッセージが入力
                    }
                    // A random wait of textBox71 to textBox70 seconds, upper bound excluded,
                    // separates typing from posting.
                    Random rand2 = new Random();
                    int interval3 = rand2.Next(int.Parse(textBox71.Text), int.Parse(textBox70.Text));
                    Thread.Sleep(1000 * interval3);         //秒数待機
                    // FindElements runs again on each pass, so both the bound and the indexed
                    // element reflect the page at that moment. A div's Text includes its
                    // descendants' text, so only a div whose whole visible text equals the label
                    // matches.
                    for (int j = 0; j < webDriver.FindElements(By.TagName("div")).Count; j++)                                          //divタグの要素を一つずつ繰り返し始める。無駄に長いが終了条件を満たせば最後まではforを調べないので、そこまで重くはない。
                    {
                        var divElement = webDriver.FindElements(By.TagName("div"))[j];                                                  //該当要素を取得
                        if (divElement.Text == "評価を投稿する")                                                                                    //divタグの要素が評価を投稿するのボタンだったかチェック
                        {
                            // Sending Enter to the button stands in for a click.
                            if (divElement.FindElements(By.TagName("button")).Count > 0)
                            {
                                divElement.FindElement(By.TagName("button")).SendKeys(Keys.Enter);                                //ボタンをクリック
                            }
                            // Fixed pause so the confirmation dialog can appear before it is
                            // searched for.
                            Thread.Sleep(2000);                                                                                            //2秒待機
                            if (webDriver.FindElements(By.CssSelector("div[data-testid='dialog-action-button']")).Count > 0)           //出現したモーダルのOKボタンをクリック
                            {
                                try
                                {
                                    // The one-second implicit wait stays on the shared driver
                                    // after this point. From then on, every FindElement or
                                    // FindElements that finds nothing waits up to one second, in
                                    // this run and in later runs.
                                    webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);     //dummyだとしばらく判定待ち復帰時間に時間がかかる！？p tag must containsでうまくいかなかったから、強制回避
                                    var buttonElement = webDriver.FindElement(By.CssSelector("div[data-testid='dialog-action-button']"));
                                    if (buttonElement.FindElements(By.TagName("button")).Count > 0)
                                    {
                                        buttonElement.FindElement(By.TagName("button")).SendKeys(Keys.Enter);                                //ボタンをクリック
                                    }
                                }
                                catch
                                {
                                    //dummy
                                }
                            }
                            // Leaves the div scan after the first matching label, whether or not a
                            // button was found or clicked.
                            break;                                                                                                      //divを取得するループを抜けて終了
                        }
                    }
                }
                else if (executeCommand =="一括送信")
                {
                    // Bulk message: post textBox68's text unless the chat already shows it. For
                    // rows whose column 4 reads 発送連絡待ち, it then sends the shipping notice and
                    // marks the sheet row.
                    webDriver.Url = "https://jp.mercari.com/transaction/" + currentRow.Cells[2].Value.ToString(); //取引画面に遷移
                    Random r = new Random();
                    int interval = r.Next(int.Parse(textBox71.Text), int.Parse(textBox70.Text));
                    Thread.Sleep(1000 * interval);         //秒数待機
                    // Spins on the UI thread, with no pause, until the chat block appears. The form
                    // does not respond during the wait; after one minute the run ends.
                    DateTime oTime = DateTime.Now.AddMinutes(1);
                    while (webDriver.FindElements(By.CssSelector("div[data-testid='transaction:chat']")).Count == 0 )               //チャット機能が利用できない状態なら、利用可能になるまで待機
                    {
                        // Returning here skips the row removal and the completion message, so rows
                        // already handled in this run stay in the grid.
                        if (DateTime.Now >= oTime) return;
                    }
                    var divElement = webDriver.FindElement(By.CssSelector("div[data-testid='transaction:chat']"));                        //チャットメッセージ履歴を取得
                    // Any chat text that contains the message counts as already sent. An empty
                    // textBox68 is contained in every text, so when any chat text is present
                    // nothing is sent.
                    var chatFlag = 0;
                    for (int k=0;k<divElement.FindElements(By.TagName("mer-text")).Count; k++)
                    {
                        var messageElement = divElement.FindElements(By.TagName("mer-text"))[k];
                        var message = messageElement.Text;
                        if (message.Contains(textBox68.Text))                          //送信対象の内容のメッセージが、すでに送信されているか確認
                        {
                            chatFlag++;                                                //重複判定フラグを立てる
                            break;
                        }
                    }
                    // Sending only when the message is absent lets the same row be rerun without
                    // posting it twice.
                    if (chatFlag == 0 && divElement.FindElements(By.Name("chat")).Count > 0)                                          //送信対象の内容のメッセージが、まだ送信されていない場合
                    {
                        divElement.FindElement(By.Name("chat")).SendKeys(textBox68.Text);              //チャットメッセージを送信
                        // Both the div and its button are looked up inside the chat block, not the
                        // whole page.
                        if (divElement.FindElements(By.CssSelector("div[intent='secondary']")).Count > 0)//メッセージ送信確認を行うモーダルのOKボタンをクリック
                        {
                            if (divElement.FindElement(By.CssSelector("div[intent='secondary']")).FindElements(By.TagName("button")).Count > 0)
                            {
                                divElement.FindElement(By.CssSelector("div[intent='secondary']")).FindElement(By.TagName("button")).SendKeys(Keys.Enter);                                //ボタンをクリック
                            }
                        }
                    }
                    // The status comes from the grid's column 4, not from the page, and this step
                    // runs whether or not a message was just sent.
                    if(currentRow.Cells[4].Value.ToString() == "発送連絡待ち")                    //出品者が発送連絡できる状態なら出品者が状態を更新
                    {
                        interval = r.Next(int.Parse(textBox71.Text), int.Parse(textBox70.Text));
                        Thread.Sleep(1000 * interval);         //秒数待機
                        // Set only after Enter reaches the dialog's button; it gates the sheet
                        // update below.
                        bool notified = false;
                        for (int j = 0; j < webDriver.FindElements(By.TagName("div")).Count; j++)                                     //divタグの要素を一つずつ繰り返し始める。無駄に長いが終了条件を満たせば最後まではforを調べないので、そこまで重くはない。
                        {
                            var divElement2 = webDriver.FindElements(By.TagName("div"))[j];                                             //該当要素を取得
                            if (divElement2.Text == "商品の発送をしたので、発送通知をする")                                                                                      //divタグの要素が発送通知するのボタンだったかチェック
                            {
                                if (divElement2.FindElements(By.TagName("button")).Count > 0)
                                {
                                    divElement2.FindElement(By.TagName("button")).SendKeys(Keys.Enter);                                //ボタンをクリック
                                }
                                Thread.Sleep(2000);                                                                                            //2秒待機
                                if (webDriver.FindElements(By.CssSelector("div[data-testid='dialog-action-button']")).Count > 0)           //出現したモーダルのOKボタンをクリック
                                {
                                    try
                                    {
                                        webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);     //dummyだとしばらく判定待ち復帰時間に時間がかかる！？p tag must containsでうまくいかなかったから、強制回避
                                        var buttonElement = webDriver.FindElement(By.CssSelector("div[data-testid='dialog-action-button']"));
                                        if (buttonElement.FindElements(By.TagName("button")).Count > 0)
                                        {
                                            buttonElement.FindElement(By.TagName("button")).SendKeys(Keys.Enter);                                //ボタンをクリック
                                            notified = true;
                                        }
                                    }
                                    catch
                                    {
                                        //dummy
                                    }
                                }
                                break;                                                                                                      //divを取得するループを抜けて終了
                            }
                        }
                        // The sheet is written only when the notice dialog was confirmed and column 7
                        // holds the spreadsheet row number of this order. A non-numeric value throws
                        // at int.Parse below.
                        if (notified && currentRow.Cells[7].Value != null && currentRow.Cells[7].Value.ToString() != "")
                        {
                            // The token cached at credPath is reused; without one, a browser
                            // consent flow starts. .Result blocks the UI thread until
                            // authorization finishes.
                            UserCredential credential;
                            // client_secret.json is opened relative to the working directory,
                            // while the token cache path is built from the program's base
                            // directory.
                            using (var stream = new FileStream("client_secret.json", FileMode.Open, FileAccess.Read))
                            {
                                string path = AppDomain.CurrentDomain.BaseDirectory;   //スプレッドシートの認証に必要なファイル保存場所を取得
                                string credPath = Path.Combine(path, ".credentials/sheets.googleapis.com-dotnet-quickstart.json");
                                credential = GoogleWebAuthorizationBroker.AuthorizeAsync(
                                    GoogleClientSecrets.Load(stream).Secrets,
                                    Scopes,
                                    "user",
                                    CancellationToken.None,
                                    new FileDataStore(credPath, true)).Result;
                                Console.WriteLine("Credentialの保存先: " + credPath);
                            }
                            var service = new SheetsService(new BaseClientService.Initializer()                                                              //スプレッドシートのサービス取得 
                            {
                                HttpClientInitializer = credential,
                                ApplicationName = "test",
                            });
                            // textBox74 and textBox73 name the sheet to update; they are separate
                            // from textBox66 and textBox67, which getReadySendList reads from.
                            var spreadSheetId = textBox74.Text;                                         //スプレッドシートID取得
                            spreadSheetId = spreadSheetId.Replace("https://docs.google.com/spreadsheets/d/", "");       //フルURL入力でも大丈夫
                            spreadSheetId = spreadSheetId.Split('/')[0];
                            // Used as the sheet name before '!' in the A1 range.
                            var tableId = textBox73.Text;                                               //テーブルID取得
                            var updateValue = new List<IList<object>>                                                                                        //商品を発送連絡済み状態に更新する
                            {
                                new List<object>()
                                {
                                "発送連絡済み"
                                }
                            };
                            ValueRange body = new ValueRange() { Values = updateValue };                //更新内容を設定
                            int updateRow = int.Parse(currentRow.Cells[7].Value.ToString());            //更新するスプレットシートの行を取得
                            // With row number 12 and sheet name Orders, the range is Orders!G12, a
                            // single cell. G is the column getReadySendList compares with 発送待ち, so
                            // when both point to the same sheet, this row stops being listed.
                            SpreadsheetsResource.ValuesResource.UpdateRequest request = service.Spreadsheets.Values.Update(body, spreadSheetId, tableId + "!G" + updateRow.ToString());         //発送連絡済みに更新
                            // RAW stores the text as given, without parsing it as a formula or
                            // number.
                            request.ValueInputOption = SpreadsheetsResource.ValuesResource.UpdateRequest.ValueInputOptionEnum.RAW;                   //スプレットシートオプションを設定
                            // Execute sends the request synchronously. An API error throws out of
                            // the handler, ending the run before any rows are removed from the
                            // grid.
                            UpdateValuesResponse updateResponse = request.Execute();                                                                        //スプレッドシートを更新
                        }
                    }
                }
                else if (executeCommand == "一括発送処理")
                {
                    webDriver.Url = "https://jp.mercari.com/transaction/" + currentRow.Cells[2].Value.ToString(); //取引画面に遷移
                    Random r = new Random();
                    int interval = r.Next(int.Parse(textBox26.Text), int.Parse(textBox25.Text));
                    Thread.Sleep(1000 * interval);         //秒数待機
                    // FindElement returns the first match, so only the first button with exactly
                    // this class attribute is considered. The attribute selector compares the
                    // whole class string, so a different class order or an extra class does not
                    // match.
                    if (webDriver.FindElements(By.CssSelector("button[class='btn-default btn-red']")).Count > 0 && webDriver.FindElement(By.CssSelector("button[class='btn-default btn-red']")).Text == "商品の発送をしたので、発送通知をする")                       //発送通知できるボタンが出現していたら
                    {
                        webDriver.FindElement(By.CssSelector("button[class='btn-default btn-red']")).SendKeys(Keys.Enter);                                //ボタンをクリック
                    }
                }
                else if (executeCommand == "らくらくメルカリ便処理")
                {
                    webDriver.Url = "https://jp.mercari.com/transaction/" + currentRow.Cells[2].Value.ToString(); //取引画面に遷移
                    // No random wait precedes this scan. It stops at the first link whose text
                    // contains the drop-off label, then pauses two seconds for the next page.
                    for (int l = 0; l < webDriver.FindElements(By.CssSelector("a[class='btn-default btn-red")).Count; l++)          //らくらくメルカリ便の配送コードを作成する
                    {
                        if (webDriver.FindElements(By.CssSelector("a[class='btn-default btn-red"))[l].Text.Contains("ヤマトの営業所へ持ち込んで発送"))
                        {
                            webDriver.FindElements(By.CssSelector("a[class='btn-default btn-red']"))[l].SendKeys(Keys.Enter);      //ボタンをクリック
                            Thread.Sleep(2000);                                                                                            //2秒待機
                            break;
                        }
                    }
                    if (webDriver.FindElements(By.Name("size_id")).Count > 0)                                                           //配送用の2次元コード作成画面でサイズ選択
                    {
                        // SelectByValue throws if no option has the value 1.
                        var dropDown = new SelectElement(webDriver.FindElement(By.Name("size_id")));
                        dropDown.SelectByValue("1");//ドロップダウンを選択
                    }
                    if (webDriver.FindElements(By.Name("item_name")).Count > 0)                                                         //配送用の2次元コード作成画面でテキストエリアのデータクリアして内容品記入
                    {
                        // Cleared first so the grid's column-6 text replaces any prefilled name
                        // instead of being appended to it.
                        webDriver.FindElement(By.Name("item_name")).Clear();
                        webDriver.FindElement(By.Name("item_name")).SendKeys(currentRow.Cells[6].Value.ToString());
                    }
                    Random r = new Random();
                    int interval = r.Next(int.Parse(textBox26.Text), int.Parse(textBox25.Text));
                    Thread.Sleep(1000 * interval);         //秒数待機
                    // Same first-match rule as in the shipping-notice branch: only the first
                    // button with this exact class string is checked against the label.
                    if (webDriver.FindElements(By.CssSelector("button[class='btn-default btn-red']")).Count > 0 && webDriver.FindElement(By.CssSelector("button[class='btn-default btn-red']")).Text == "配送用の2次元コードを表示する")                       //配送状態を配送用の2次元コード作成に更新
                    {
                        webDriver.FindElement(By.CssSelector("button[class='btn-default btn-red']")).SendKeys(Keys.Enter);                                //ボタンをクリック
                        Thread.Sleep(2000);                                                                                             //2秒待機
                    }

                }
                else if (executeCommand == "出品中商品の削除")
                {
                    webDriver.Url = "https://jp.mercari.com/item/" + currentRow.Cells[2].Value.ToString(); //商品ページに遷移
                    Random r = new Random();
                    int interval = r.Next(int.Parse(textBox26.Text), int.Parse(textBox25.Text));
                    Thread.Sleep(1000 * interval);         //秒数待機
                    // Both presence and the exact label are required, so a different button at the
                    // same path is not pressed.
                    if (webDriver.FindElements(By.XPath("/html/body/div[1]/div[1]/div/button")).Count > 0 && webDriver.FindElement(By.XPath("/html/body/div[1]/div[1]/div/button")).Text == "この商品を削除する")                       //商品を削除するボタンが出現したら
                    {
                        webDriver.FindElement(By.XPath("/html/body/div[1]/div[1]/div/button")).SendKeys(Keys.Enter);                                //ボタンをクリック
                        // Three seconds for the confirm form to render before its button is looked
                        // for.
                        Thread.Sleep(3000);                                                                                             //3秒待機
                        if (webDriver.FindElements(By.XPath("/html/body/div[1]/aside[1]/div/div[2]/form/button")).Count > 0)            //出現したモーダルのOKボタンをクリック
                        {
                            try
                            {
                                webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);     //dummyだとしばらく判定待ち復帰時間に時間がかかる！？p tag must containsでうまくいかなかったから、強制回避
                                webDriver.FindElement(By.XPath("/html/body/div[1]/aside[1]/div/div[2]/form/button")).SendKeys(Keys.Enter);                                //ボタンをクリック
                            }
                            catch
                            {
                                //dummy
                            }
                        }
                    }

                }
                else if (executeCommand == "売却済商品の削除")
                {
                    webDriver.Url = "https://jp.mercari.com/transaction/" + currentRow.Cells[2].Value.ToString(); //取引画面に遷移
                    Random r = new Random();
                    int interval = r.Next(int.Parse(textBox26.Text), int.Parse(textBox25.Text));
                    Thread.Sleep(1000 * interval);         //秒数待機
                    if (webDriver.FindElements(By.CssSelector("button[data-modal='delete-item']")).Count > 0)                       //取引画面の商品削除ボタンが出現していたら
                    {
                        webDriver.FindElement(By.CssSelector("button[data-modal='delete-item']")).SendKeys(Keys.Enter);                                //商品を削除するボタンをクリック
                        Thread.Sleep(3000);                                                                                             //3秒待機
                        if (webDriver.FindElements(By.XPath("/html/body/div[1]/main/div[1]/section/aside/div/div[2]/form/button")).Count > 0)            //出現したモーダルのOKボタンをクリック
                        {
                            try
                            {
                                webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);     //dummyだとしばらく判定待ち復帰時間に時間がかかる！？p tag must containsでうまくいかなかったから、強制回避
                                webDriver.FindElement(By.XPath("/html/body/div[1]/main/div[1]/section/aside/div/div[2]/form/button")).SendKeys(Keys.Enter);                                //ボタンをクリック
                            }
                            catch
                            {
                                //dummy
                            }
                        }
                    }
                }
                // Added for every checked row that gets this far, whether or not any button was
                // found. The row is dropped from the grid even when nothing happened on the page.
                processList.Add(currentRow.Cells[2].Value.ToString());
            }
            // Iterates backwards so removing a row does not shift the indexes still to visit. Rows
            // are matched by id, so an unchecked row with the same column-2 id as a processed one
            // is removed too.
            for (int i = this.dataGridView9.Rows.Count - 1; i >= 0; i--)
            {
                if (processList.Contains(dataGridView9.Rows[i].Cells[2].Value.ToString()))
                {
                    dataGridView9.Rows.Remove(dataGridView9.Rows[i]);
                }
            }
            // comboBox26's text only names the command in this message; the commands themselves
            // come from each row's column 1.
            MessageBox.Show(comboBox26.Text + "処理が完了しました。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Uses the button's own caption as the toggle state. 全選択 checks column 0 of every row and
        /// switches the caption to 非選択, and 非選択 does the reverse; any other caption does nothing.
        /// </summary>
        private void button63_Click(object sender, EventArgs e)
        {
            if (button63.Text == "全選択")
            {
                for (int i = 0; i < dataGridView9.Rows.Count; i++)
                {
                    dataGridView9.Rows[i].Cells[0].Value = true;
                }
                button63.Text = "非選択";
            }
            else if (button63.Text == "非選択")
            {
                for (int i = 0; i < dataGridView9.Rows.Count; i++)
                {
                    dataGridView9.Rows[i].Cells[0].Value =false;
                }
                button63.Text = "全選択";
            }
        }

        private void button62_Click(object sender, EventArgs e)
        {
            // Empties the command grid without touching the browser.
            this.dataGridView9.Rows.Clear();
        }

        /// <summary>
        /// Appends one line per dataGridView4 row to a file in the working directory named with
        /// today's date. The header is written only when the file does not yet exist, so several
        /// runs on the same day share one header. The grid's columns follow the sheet: 7 is the
        /// name, 8 the postal code, 9 the address and 14 the contents.
        /// </summary>
        private void writeToReadySendCsvClickPost()
        {
            DataGridView dataGridView = dataGridView4;

            if (dataGridView.RowCount == 0) return;

            // yyyyMMdd gives one file per day; a run after midnight starts a new file with its own
            // header.
            var fileName = DateTime.Now.ToString("yyyyMMdd") + "クリックポスト.csv";
            var writeHeader = true;
            if (File.Exists(fileName))
            {
                writeHeader = false;
            }
            // Append mode creates the file when it is missing. Encoding.Default is the system code
            // page on .NET Framework and UTF-8 on newer .NET.
            StreamWriter sw = new StreamWriter(fileName, true, Encoding.Default);     // 書き込んだ文字コードは{Encoding.UTF8、.UTF32、.ASCII、.Unicode} アプペンドにtrueを入れると追記モードになるぞ
            var comma = ",";
            if (writeHeader)
            {
                sw.Write("お届け先郵便番号" + comma);
                sw.Write("お届け先氏名" + comma);
                sw.Write("お届け先敬称" + comma);
                sw.Write("お届け先住所1行目" + comma);
                sw.Write("お届け先住所2行目" + comma);
                sw.Write("お届け先住所3行目" + comma);
                sw.Write("お届け先住所4行目" + comma);
                sw.Write("内容品");
                sw.WriteLine();
            }
            for (int i = 0; i < dataGridView.RowCount; i++)
            {
                // Values are written unquoted, so a comma inside a cell moves the later fields
                // into the wrong columns. A null in columns 7 to 9 gives an empty field.
                sw.Write(dataGridView[8, i].Value?.ToString().Replace("〒", "") + comma);                          //郵便番号記入
                // Only ' 様' with a leading space is removed; a name ending in 様 with no space
                // keeps it. The honorific goes into its own column next.
                sw.Write(dataGridView[7, i].Value?.ToString().Replace(" 様", "") + comma);                         //名前記入
                sw.Write("様" + comma);
                var address = dataGridView[9, i].Value?.ToString() ?? "";
                if (address.Length > 20)
                {
                    sw.Write(address.Substring(0, 20) + comma);
                }
                else
                {
                    sw.Write(address + comma);
                }
                // Each later line follows the same pattern: a full 20 characters when more text
                // follows, the remainder when the address ends inside this slice, or an empty
                // field.
                if (address.Length > 40)
                {
                    sw.Write(address.Substring(20, 20) + comma);
                }
                else if (address.Length > 20)
                {
                    sw.Write(address.Substring(20, address.Length - 20) + comma);
                }
                else
                {
                    sw.Write(comma);
                }
                if (address.Length > 60)
                {
                    sw.Write(address.Substring(40, 20) + comma);
                }
                else if (address.Length > 40)
                {
                    sw.Write(address.Substring(40, address.Length - 40) + comma);
                }
                else
                {
                    sw.Write(comma);
                }
                if (address.Length > 80)
                {
                    sw.Write(address.Substring(60, 20) + comma);
                }
                else if (address.Length > 60)
                {
                    sw.Write(address.Substring(60, address.Length - 60) + comma);
                }
                else
                {
                    sw.Write(comma);
                }

                // TextWriter.Write(object) writes nothing for null and calls ToString otherwise.
                // As the last field, it gets no trailing comma.
                sw.Write(dataGridView[14, i].Value);                                                //内容品記入
                sw.WriteLine();
            }
            // Close flushes the buffered text to the file.
            sw.Close();
        }

        /// <summary>
        /// Reloads dataGridView4 from columns A to Y of the sheet named in textBox67, keeping only
        /// rows whose column G reads 発送待ち. Cells fill the grid columns in sheet order, so grid
        /// column n holds sheet column n, counting A as 0.
        /// </summary>
        private void getReadySendList()                                                             //スプレットシートから発送待ちのやつをリストアップ
        {
            // Cleared first so the grid holds only this fetch; both exporters read nothing else.
            dataGridView4.Rows.Clear();
            UserCredential credential;
            using (var stream = new FileStream("client_secret.json", FileMode.Open, FileAccess.Read))
            {
                string path = AppDomain.CurrentDomain.BaseDirectory;   //スプレッドシートの認証に必要なファイル保存場所を取得
                string credPath = Path.Combine(path, ".credentials/sheets.googleapis.com-dotnet-quickstart.json");
                credential = GoogleWebAuthorizationBroker.AuthorizeAsync(
                    GoogleClientSecrets.Load(stream).Secrets,
                    Scopes,
                    "user",
                    CancellationToken.None,
                    new FileDataStore(credPath, true)).Result;
                Console.WriteLine("Credentialの保存先: " + credPath);
            }
            var service = new SheetsService(new BaseClientService.Initializer()                                                              //スプレッドシートのサービス取得 
            {
                HttpClientInitializer = credential,
                ApplicationName = "test",
            });
            var spreadSheetId = textBox66.Text;                                         //スプレッドシートID取得
            spreadSheetId = spreadSheetId.Replace("https://docs.google.com/spreadsheets/d/", "");       //フルURL入力でも大丈夫
            spreadSheetId = spreadSheetId.Split('/')[0];
            var tableId = textBox67.Text;                                               //テーブルID取得
            // A2 skips the header row. The API returns rows up to the last one with data and omits
            // trailing empty cells, so a row can hold fewer than 25 values.
            var range = tableId + "!A2:Y";                                              //ヘッダー有りのデータを取得するため2行目からのデータを取得する
            SpreadsheetsResource.ValuesResource.GetRequest request = service.Spreadsheets.Values.Get(spreadSheetId, range);                 //サーバーにデータリクエスト
            ValueRange response = request.Execute();
            IList<IList<Object>> values = response.Values;
            ArrayList rowArrayList = new ArrayList() { };                                                                                   //行単位の配列リストの空箱作る                       
            if (values != null && values.Count > 0)                                                                                         //データが存在していて要素数が１つ以上だったら、
            {
                for (var i = 0; i < values.Count; i++)                                                                                      //スプレッドシートのデータが存在する行で繰り返す。
                {
                    // The Count test guards index 6 on short rows; passing it also makes indexes 1
                    // and 2 valid below.
                    if (values[i].Count > 6 && values[i][6] != null && values[i][6].ToString() == "発送待ち")                                                                     //対象の行がまだ、処理未実施ならば処理待ちリストに記録する
                    {
                        ArrayList columnArrayList = new ArrayList() { };                                                                    //空の配列リストを作って、スプレットシートの行単位のデータに追加
                        for (var j = 0; j < values[i].Count; j++)
                        {
                            columnArrayList.Add(values[i][j]);     //スプレッドシートの列単位でデータを配列に追加し続ける
                        }
                        // Checked only for rows already marked 発送待ち. The first such row with null
                        // B and C ends the scan and is itself not added.
                        if (values[i][1] == null && values[i][2] == null)
                        {
                            break;                                          //B,C列が空ならばここでデータ読み取りループ終了
                        }
                        rowArrayList.Add(columnArrayList);                //rowの配列リストにcolumnの配列リストを追加
                    }
                }
            }
            foreach (ArrayList value in rowArrayList)                     //外側の配列ののrow1つ目のvalueを取得
            {
                dataGridView4.Rows.Add(value.ToArray());  //スプレットシートのデータをデータグリッドビューに記録,値がなければ列としてそもそも認識しないぞ！！
            }
        }
        private void button3_Click_1(object sender, EventArgs e)
        {
            // Fetch, then export: the CSV writer reads only what getReadySendList has just put
            // into dataGridView4.
            getReadySendList();
            writeToReadySendCsvClickPost();                                                          //処理したデータをcsv保存
            MessageBox.Show("クリックポスト出力が完了しました。");
        }

        /// <summary>
        /// Exports the same pending rows to a dated workbook. A new file gets a header and one
        /// sheet named with the date; an existing file gets rows appended below its last used row.
        /// </summary>
        private void button87_Click(object sender, EventArgs e)
        {
            getReadySendList();
            DataGridView dataGridView = dataGridView4;
            if (dataGridView.RowCount == 0) return;                                                         //データグリッドビューの発送待ち商品数が0なら処理終わり　

            var fileName = DateTime.Now.ToString("yyyyMMdd") + "定形外発送.xlsx";
            // Built from the same date as the file name, so a file this method created earlier the
            // same day contains a sheet with this name.
            var sheetName = DateTime.Now.ToString("yyyyMMdd") + "_定形外発送";             //ワークシート名の衝突で落ちるので対策

            XLWorkbook excelWorkBook = null;
            IXLWorksheet excelSheet=null;                                                           //nullを代入してIXLWorksheet型で初期化できた
            // The file name is relative to the working directory, as with the CSV.
            if (!File.Exists(fileName))                                                             //発送データの定型外表がなかったら新規に作成
            {
                excelWorkBook = new XLWorkbook();
                excelSheet = excelWorkBook.AddWorksheet();
                excelSheet.Name = sheetName;
                excelSheet.Cell(1, 1).Value = "郵便番号";
                excelSheet.Cell(1, 2).Value = "住所";
                excelSheet.Cell(1, 3).Value = "名前";
                excelSheet.Cell(1, 4).Value = "内容品";
                for (var i = 1; i <= dataGridView.Rows.Count; i++)
                {
                    // Rows[i-1] maps the 1-based sheet row below the header to the 0-based grid
                    // row: grid row 0 goes to sheet row 2.
                    excelSheet.Cell(i + 1, 1).Value = dataGridView.Rows[i-1].Cells[8].Value;                        //郵便番号記入
                    excelSheet.Cell(i + 1, 2).Value = dataGridView.Rows[i-1].Cells[9].Value;                        //住所記入
                    excelSheet.Cell(i + 1, 3).Value = dataGridView.Rows[i-1].Cells[7].Value;                        //名前　記入
                    excelSheet.Cell(i + 1, 4).Value = dataGridView.Rows[i-1].Cells[14].Value;                       //内容品記入
                }
                excelWorkBook.SaveAs(fileName);
            }
            else                                                                                                //発送データの定型外表があった場合データを追記
            {
                excelWorkBook = new XLWorkbook(fileName);
                // ワークシートを取得する
                foreach (var wrksheet in excelWorkBook.Worksheets)
                {
                    if (wrksheet.Name == sheetName)
                    {
                        excelSheet = wrksheet;
                        break;
                    }
                }
                if (excelSheet == null)
                {
                    // If no sheet carries today's name, rows go to the last sheet in the workbook.
                    excelSheet = excelWorkBook.Worksheets.Last();   //最後のワークシート
                }
                // Example: with last used row 5 and three grid rows, data goes to rows 6, 7 and 8.
                // No header is written in this branch.
                var lastRowNumber = excelSheet.LastRowUsed().RowNumber();
                for (var i = 1; i <= dataGridView.Rows.Count; i++)
                {
                    excelSheet.Cell(i + lastRowNumber, 1).Value = dataGridView.Rows[i-1].Cells[8].Value;                        //郵便番号記入
                    excelSheet.Cell(i + lastRowNumber, 2).Value = dataGridView.Rows[i-1].Cells[9].Value;                        //住所記入
                    excelSheet.Cell(i + lastRowNumber, 3).Value = dataGridView.Rows[i-1].Cells[7].Value;                        //名前　記入
                    excelSheet.Cell(i + lastRowNumber, 4).Value = dataGridView.Rows[i-1].Cells[14].Value;                         //内容品記入
                }
                excelWorkBook.SaveAs(fileName);

            }
            // Both branches have saved before this point; Dispose then releases the workbook.
            excelWorkBook.Dispose();
            MessageBox.Show("定形外出力が完了しました。");
        }
    }
}
