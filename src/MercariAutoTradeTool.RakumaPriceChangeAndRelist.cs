/*
 * Handlers on a WinForms form drive one shared Selenium Chrome session, the webDriver field, to
 * work with listings on a marketplace site. Whichever handler runs first while webDriver is null
 * creates it with the user's Chrome profile, and later handlers reuse it. One handler walks the
 * ticked rows of dataGridView7, types a new price on each item's edit page, submits it, and can
 * put the original price back, logging status, a counter and a time in the row. Another expands
 * the selling, trading and sold lists and the buy pages, then writes item counts into label28. A
 * third collects item URLs from a file or from the selling list, scrapes each item page, downloads
 * its images and adds one row per item to dataGridView8; the rest toggle or clear ticks, clear a
 * grid, paint row numbers and start a timed run.
 */
using System;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Drawing;
using System.Net;
using OpenQA.Selenium.Interactions;

namespace AllInOneAutoMationTool
{
    public partial class MercariAutoTradeTool : Form
    {
        //------------標準機能----------
        //ラクマ_価格自動変更処理
        private void button52_Click(object sender, EventArgs e)
        {
            // Only emptiness is checked here. The value is read later as whole seconds by
            // int.Parse inside the row loop's try, so text that is not a number makes the affected
            // attempts fail with the error status instead of stopping the run.
            if (textBox29.Text.Length == 0)
            {
                MessageBox.Show("出品間隔時間を設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //---------------------初期設定---------------------
            if (webDriver == null)
            {
                // The driver is built only while webDriver is null, so every handler in this form
                // shares one browser. The service's console window is hidden.
                var chromeDriverService = ChromeDriverService.CreateDefaultService();
                chromeDriverService.HideCommandPromptWindow = true;
                var option = new ChromeOptions();
                //デフォルトのChromeユーザーデータ
                string UserDataFolder = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                //Userdata指定がある場合
                if (textBox7.Text.Length > 0)
                {
                    // A path in textBox7 replaces the default profile folder built from the
                    // Windows user name.
                    UserDataFolder = textBox7.Text;
                }

                // Pointing Chrome at an existing profile lets the automated browser use the
                // sessions and cookies already stored in it.
                option.AddArgument("user-data-dir=" + UserDataFolder);
                option.AddArgument("--no-sandbox");
                option.AddArgument("--start-maximized");

                webDriver = new ChromeDriver(chromeDriverService, option);
                // This page is opened only when the driver is first created. Each row below
                // navigates to its own edit page.
                webDriver.Url = "https://jp.mercari.com/mypage/listings";
            }

            //-------------開始メイン---------------------

            bool NoWait = true;

            // Rows are handled strictly in grid order, one at a time, on the UI thread, so the
            // form does not respond until the whole loop ends.
            for (int i = 0; i < dataGridView7.Rows.Count; i++)
            {
                // Column 0 is the tick box. Its value must be non-null text that bool.Parse reads
                // as True or False, because this line is outside the try.
                if (bool.Parse(dataGridView7.Rows[i].Cells[0].Value.ToString()) == false) continue;
                DataGridViewRow row = dataGridView7.Rows[i];

                #region 

                // Each ticked row is retried until one pass finishes without an exception; the
                // catch below resets the page and the loop starts the same row again, and only the
                // break after the counter update moves on to the next row. After 3 failed
                // retries the row keeps its error status and the next row follows.
                int errCnt = 0;
                while (true)
                {
                    try
                    {
                        // NoWait skips the pause only before the first attempt of the run. Every
                        // later attempt, including a retry of the same row, waits textBox29
                        // seconds first; for example, 30 becomes Thread.Sleep(30000).
                        if (NoWait == false)
                        {
                            int StopTime = int.Parse(textBox29.Text);
                            Thread.Sleep(1000 * StopTime);
                        }
                        NoWait = false;
                        // Column 1 holds the item id that forms the edit page address. The fixed 2
                        // second sleep is the only wait for the page to load.
                        webDriver.Url = "https://fril.jp/item/" + row.Cells[1].Value.ToString() + "/edit";
                        Thread.Sleep(2000);
                     


                        //変更後金額が存在する場合
                        int newPrice = int.Parse(row.Cells[7].Value.ToString());
                        // Only a positive new price is typed in. Zero or less sets the status
                        // text and leaves the row without confirming or submitting it.
                        if (newPrice > 0)
                        {

                            // When the price field is missing, no price is typed, but the confirm
                            // and submit steps below still run.
                            if (webDriver.FindElements(By.Id("sell_price")).Count > 0)
                            {
                                //価格自動反映バグ対応
                                do
                                {
                                    // The loop ends only when the field's value attribute reads
                                    // back exactly the text of column 7. For example, typing 1500
                                    // must read back 1500; any other reading clears the field and
                                    // types the price again.
                                    webDriver.FindElement(By.Id("sell_price")).Clear();
                                    webDriver.FindElement(By.Id("sell_price")).SendKeys(row.Cells[7].Value.ToString());
                                }
                                while (webDriver.FindElement(By.Id("sell_price")).GetAttribute("value") != row.Cells[7].Value.ToString());
                            }

                        }
                        else
                        {
                            // This break leaves the retry loop at once, so the counter and time
                            // columns are not updated and no retry happens. A column 7 value that
                            // is not a number throws in int.Parse instead and goes to the catch.
                            row.Cells[8].Value= "変更後の金額不正";
                            break;
                        }

                        ////確認画面に進む
                        if (webDriver.FindElements(By.Id("confirm")).Count > 0)
                        {
                            // The 5 second sleep gives the confirmation page time to appear before
                            // the submit button is looked up.
                            webDriver.FindElement(By.Id("confirm")).Click();
                            Thread.Sleep(5000);
                        }

                        //商品の出品を行う
                        if (webDriver.FindElements(By.Id("submit")).Count > 0)
                        {
                            // The status and the current-price column 5 are set as soon as the
                            // click is sent, before the 5 second wait for the listing to finish.
                            webDriver.FindElement(By.Id("submit")).Click();
                            row.Cells[8].Value = "価格変更済み" ;
                            row.Cells[5].Value = row.Cells[7].Value;
                            //出品完了待ち
                            Thread.Sleep(5000);
                        }

                        //元の価格に戻す場合
                        if (bool.Parse(row.Cells[9].Value.ToString()) == true)
                        {
                            // Column 9 asks for the price to be put back. After one more interval,
                            // the edit page is reloaded and the column 6 price is typed and read
                            // back the same way, with shorter 2 second waits.
                            int StopTime = int.Parse(textBox29.Text);
                            Thread.Sleep(1000 * StopTime);
                            webDriver.Url = "https://fril.jp/item/" + row.Cells[1].Value.ToString() + "/edit";
                            Thread.Sleep(2000);

                            if (webDriver.FindElements(By.Id("sell_price")).Count > 0)
                            {
                                //価格自動反映バグ対応
                                do
                                {
                                    webDriver.FindElement(By.Id("sell_price")).Clear();
                                    webDriver.FindElement(By.Id("sell_price")).SendKeys(row.Cells[6].Value.ToString());
                                }
                                while (webDriver.FindElement(By.Id("sell_price")).GetAttribute("value") != row.Cells[6].Value.ToString());
                            }

                            ////確認画面に進む
                            if (webDriver.FindElements(By.Id("confirm")).Count > 0)
                            {
                                webDriver.FindElement(By.Id("confirm")).Click();
                                Thread.Sleep(2000);
                            }

                            //商品の出品を行う
                            if (webDriver.FindElements(By.Id("submit")).Count > 0)
                            {
                                // The status is overwritten, so a row that was put back shows only
                                // this text and not the price-changed status.
                                webDriver.FindElement(By.Id("submit")).Click();
                                row.Cells[8].Value = "元の価格に戻済み";
                                //出品完了待ち
                                Thread.Sleep(2000);
                            }

                        }


                        // Column 3 counts finished runs. An empty cell becomes 1; otherwise the
                        // number is raised by one, for example 4 becomes 5.
                        if (row.Cells[3].Value.ToString() == "")
                        {
                            row.Cells[3].Value = 1;
                        }
                        else
                        {
                            row.Cells[3].Value = int.Parse(row.Cells[3].Value.ToString()) + 1;
                        }
                        // Column 4 keeps the local time of the last pass that reached this point.
                        row.Cells[4].Value = DateTime.Now;

                        // This break is the only successful way out of the retry loop.
                        break;
                    }
                    catch
                    {
                        // The background stays yellow even if a later retry succeeds and replaces
                        // the status text.
                        row.Cells[8].Value = "エラー";
                        row.DefaultCellStyle.BackColor = Color.Yellow;
                        //////価格変更画面をリセット
                        try
                        {
                            // Leaving the edit page may raise a browser dialog. WaitGetAlert waits
                            // up to 5 seconds for one and accepts it, and the empty catch ignores
                            // any failure during this reset.
                            webDriver.Url = "https://fril.jp/sell?is_new=0";
                            IAlert alert = WaitGetAlert(webDriver, 5);
                            if (alert != null)
                            {
                                alert.Accept();
                            }
                        }
                        catch
                        {
                        }
                        // With a limit of 3, the fourth failure brings errCnt to 4 and ends the
                        // row. The row is therefore tried at most four times.
                        errCnt++;
                        if (errCnt > 3)
                        {
                            break;
                        }
                    }
                };
            }
            #endregion 

            // This message is shown even when rows ended with errors. The grid's status column is
            // where failures show.
            MessageBox.Show("価格変更処理が完了しました。","情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Until keeps polling while the lambda returns null, and returning null is how a missing
        /// alert is reported. A WebDriverTimeoutException after waitTimeInSeconds is turned into a
        /// null result, so callers never see the timeout.
        /// </summary>
        private IAlert WaitGetAlert(IWebDriver driver, int waitTimeInSeconds = 5)
        {
            IAlert alert = null;
            WebDriverWait wait = new WebDriverWait(driver, TimeSpan.FromSeconds(waitTimeInSeconds));
            try
            {
                alert = wait.Until(d =>
                {
                    try
                    {
                        return driver.SwitchTo().Alert();
                    }
                    catch (NoAlertPresentException)
                    {
                        return null;
                    }
                });
            }
            catch (WebDriverTimeoutException)
            {
                alert = null;
            }
            return alert;
        }

        private void button35_Click(object sender, EventArgs e)
        {
            // The first row decides the direction: if it is ticked, every row is unticked;
            // otherwise every row is ticked. With an empty grid firstChecked is false and the loop
            // does nothing.
            bool firstChecked = dataGridView5.Rows.Count > 0 && bool.Parse(dataGridView5.Rows[0].Cells[0].Value.ToString());
            for (int i = 0; i < dataGridView5.Rows.Count; i++)
            {
                if (firstChecked == true)
                {
                    dataGridView5.Rows[i].Cells[0].Value = false;
                }
                else
                {
                    dataGridView5.Rows[i].Cells[0].Value = true;
                }

            }
        }

        private void button33_Click(object sender, EventArgs e)
        {
            // Unticks every row in dataGridView5 whatever its current state.
            for (int i = 0; i < dataGridView5.Rows.Count; i++)
            {
                dataGridView5.Rows[i].Cells[0].Value = false;
            }
        }

        private void button53_Click(object sender, EventArgs e)
        {
            //-----------初期設定-------------------------
            //アプリケーションを生成
            if (webDriver == null)
            {
                //Chromedriver起動用のサービスを作成
                var chromeDriverService = ChromeDriverService.CreateDefaultService();
                // This setup matches the other handlers, except that it also passes --disable-gpu.
                chromeDriverService.HideCommandPromptWindow = true;
                ChromeOptions option = new ChromeOptions();
                string UserDataFolder = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                //Userdata指定がある場合
                if (textBox7.Text.Length > 0)
                {
                    UserDataFolder = textBox7.Text;
                }
                option.AddArgument("user-data-dir=" + UserDataFolder);
                option.AddArgument("--disable-gpu");
                option.AddArgument("--no-sandbox");
                option.AddArgument("--start-maximized");
                //ドライバーの生成
                webDriver = new ChromeDriver(chromeDriverService, option);
            }
            // The status text starts with the current local time, and each section below appends
            // its label and count.
            webDriver.Url = "https://fril.jp/mypage/";
            //--メイン処理---------------------
            string status;
            int count;
            status = DateTime.Now.ToString();
            count = 0;

            //出品中
            webDriver.Url = "https://fril.jp/sell";
            // The "show more" button is clicked until it disappears or a click throws. There is no
            // pause between clicks.
            while (true)
            {
                //出品中商品すべて取得するためのボタンがなくなれば終了
                if (webDriver.FindElements(By.Id("selling-container_button")).Count > 0)
                {
                    // The 1 second implicit wait stays set on the shared driver for every later
                    // element lookup, here and in other handlers.
                    webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                    try
                    {
                        webDriver.FindElement(By.Id("selling-container_button")).Click();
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
            int mediaCount = 0;
            // The counting loop only copies mediaCount into count. For example, 12 media blocks
            // give 出品中：12件.
            mediaCount = webDriver.FindElement(By.Id("selling-container")).FindElements(By.ClassName("media")).Count;
            for (int i = 0; i < mediaCount; i++)
            {
                count++;
            }
            status = status +"　出品中："+count.ToString()+"件";
            count = 0;
            //売却中
            var action = new Actions(webDriver);
            // The second tab of the list is reached through an absolute XPath, so it depends on
            // the page layout staying exactly the same.
            action.Click(webDriver.FindElement(By.XPath(@"/html/body/div[2]/div/div/div/div/ul/li[2]/a"))).Build().Perform();

            while (true)
            {
                //取引中商品すべて取得するためのボタンがなくなれば終了
                if (webDriver.FindElements(By.Id("trading-container_button")).Count > 0)
                {
                    webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                    try
                    {
                        webDriver.FindElement(By.Id("trading-container_button")).Click();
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
            // The trading list is expanded the same way as the selling list before its media
            // blocks are counted.
            mediaCount = webDriver.FindElement(By.Id("trading-container")).FindElements(By.ClassName("media")).Count;
            for (int i = 0; i < mediaCount; i++)
            {
                count++;
            }
            status = status + "　売却中：" + count.ToString() + "件";
            count = 0;

            //売却済み
            action.Click(webDriver.FindElement(By.XPath(@"/html/body/div[2]/div/div/div/div/ul/li[3]/a"))).Build().Perform();
            while (true)
            {
                //売却済み商品すべて取得するためのボタンがなくなれば終了
                if (webDriver.FindElements(By.Id("sold-container_button")).Count > 0)
                {
                    webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                    try
                    {
                        webDriver.FindElement(By.Id("sold-container_button")).Click();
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
            // The sold list uses the third tab and its own container and button ids.
            mediaCount = webDriver.FindElement(By.Id("sold-container")).FindElements(By.ClassName("media")).Count;
            for (int i = 0; i < mediaCount; i++)
            {
                count++;
            }
            status = status + "　売却済み：" + count.ToString() + "件";
            count = 0;

            //購入中
            webDriver.Url = "https://fril.jp/buy";
            // The buy page has no container id, so every media block on the whole page is counted.
            mediaCount = webDriver.FindElements(By.ClassName("media")).Count;
            for (int i = 0; i < mediaCount; i++)
            {
                count++;
            }
            status = status + "　購入中：" + count.ToString() + "件";
            count = 0;

            //購入済み
            action.MoveToElement(webDriver.FindElement(By.XPath(@"/html/body/div[2]/div/div/div/div/ul/li[2]/a")));
            // The second tab on the buy page is clicked directly, and the media blocks are counted
            // again on the new view.
            webDriver.FindElement(By.XPath(@"/html/body/div[2]/div/div/div/div/ul/li[2]/a")).Click();
            mediaCount = webDriver.FindElements(By.ClassName("media")).Count;
            for (int i = 0; i < mediaCount; i++)
            {
                count++;
            }
            status = status + "　購入済み：" + count.ToString() + "件";

            // All five counts appear together only after every section has finished. An exception
            // in any section ends the handler before this line.
            label28.Text = status;

            MessageBox.Show("ラクマステータスの取得が完了しました。");

        }

        private void button57_Click(object sender, EventArgs e)
        {
            // Removes every row from dataGridView8.
            dataGridView8.Rows.Clear();
        }

        private void button59_Click(object sender, EventArgs e)
        {
            // The grid is emptied only when no stop marker is set in textBox54. With a marker, new
            // rows are added after the existing ones.
            if (textBox54.Text == "")
            {
                dataGridView8.Rows.Clear();
            }
            // This widens the TLS versions allowed for the WebClient image downloads made later in
            // this handler.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            //-------------------初期設定---------------------
            if (webDriver == null)
            {
                var chromeDriverService = ChromeDriverService.CreateDefaultService();
                chromeDriverService.HideCommandPromptWindow = true;
                var option = new ChromeOptions();
                //デフォルトのChromeユーザーデータ
                string UserDataFolder = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                //Userdata指定がある場合
                if (textBox7.Text.Length > 0)
                {
                    UserDataFolder = textBox7.Text;
                }

                option.AddArgument("user-data-dir=" + UserDataFolder);
                option.AddArgument("--no-sandbox");
                option.AddArgument("--start-maximized");

                webDriver = new ChromeDriver(chromeDriverService, option);
            }

            //---------------メイン処理----------------
            List<string> targetUrls = new List<string>();
            // Each line of the file in textBox58 is taken as one item address, including empty
            // lines.
            if (textBox58.Text != "" && File.Exists(textBox58.Text))
            {
                StreamReader sr = new StreamReader(textBox58.Text);
                while (sr.EndOfStream == false)
                {
                    targetUrls.Add(sr.ReadLine());
                }
                sr.Close();

            }
            else
            {
                // Navigation is tried up to 11 times, 1 second apart: the eleventh failure makes
                // webErrorCount 11, which exceeds 10. After that the handler goes on anyway.
                int webErrorCount = 0;
                while (true)
                {
                    try
                    {
                        webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                        webDriver.Url = "https://fril.jp/sell/";
                        break;
                    }
                    catch
                    {
                        webErrorCount++;
                        System.Threading.Thread.Sleep(1000);
                        if (webErrorCount > 10)
                        {
                            break;
                        }
                    }
                }


                // The container is found once, and both the button search and the item search
                // below run inside it.
                var table = webDriver.FindElement(By.Id("selling-container"));

                while (true)
                {
                    //商品表示ボタンがあるとき
                    if (table.FindElements(By.Id("selling-container_button")).Count > 0)
                    {
                        //商品すべて取得するためのボタンがなくなるかエラー発生になるまで取得
                        try
                        {
                            webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                            IJavaScriptExecutor js = (IJavaScriptExecutor)webDriver;//JavaScriptオブジェクトを取得
                            // The button is clicked through JavaScript, followed by a 10 second
                            // wait for the next batch of items to load.
                            js.ExecuteScript("document.getElementById('selling-container_button').click();");
                            System.Threading.Thread.Sleep(10000);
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

                int count1 = 0;
                // The item count is taken only after the list has been fully expanded.
                count1 = table.FindElements(By.ClassName("media")).Count;
                for (var i = 0; i < count1; i++)
                {

                    // When an item link contains the textBox54 marker, the loop stops, so that
                    // item and every item after it in page order are left out.
                    if (textBox54.Text != "")
                    {
                        if (table.FindElements(By.ClassName("media"))[i].FindElement(By.TagName("a")).GetAttribute("href").Contains(textBox54.Text) == true)
                        {
                            break;
                        }
                    }

                    // The media list is looked up again for each index, and the href of its first
                    // link is kept.
                    targetUrls.Add(table.FindElements(By.ClassName("media"))[i].FindElement(By.TagName("a")).GetAttribute("href"));

                }
            }

            for (int i = 0; i < targetUrls.Count; i++)
            {
                // targetId is used only when the item fails, to label the error row.
                string targetId = targetUrls[i].Replace("https://item.fril.jp/", "");

                try
                {
                    #region 
                    webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                    webDriver.Url = targetUrls[i];
                    System.Threading.Thread.Sleep(2000);
                    string itemId="";
                    string 商品名 = "";
                    string 商品説明 = "";
                    string 販売価格 = "";
                    string 商品のカテゴリー1 = "";
                    string 商品のカテゴリー2 = "";
                    string 商品のカテゴリー3 = "";
                    string サイズ = "";
                    string ブランド = "";
                    string 状態 = "";
                    string 配送料の負担 = "";
                    string 配送の方法 = "";
                    string 発送元の地域 = "";
                    string 発送までの日数 = "";
                    string 画像1 = "";
                    string 画像2 = "";
                    string 画像3 = "";
                    string 画像4 = "";
                    string 画像5 = "";
                    string 画像6 = "";
                    string 画像7 = "";
                    string 画像8 = "";
                    string 画像9 = "";
                    string 画像10 = "";

                    // The id is read from the address after loading, so any redirect is reflected
                    // in it.
                    itemId = webDriver.Url.Replace("https://item.fril.jp/", "");

                    if (webDriver.FindElements(By.ClassName("item__name")).Count > 0) { 商品名 = webDriver.FindElement(By.ClassName("item__name")).Text; }
                    // The first 6 characters of the description text are dropped. A description
                    // shorter than 6 characters throws here, and the item becomes an error row.
                    if (webDriver.FindElements(By.ClassName("item__description")).Count > 0) { 商品説明 = webDriver.FindElement(By.ClassName("item__description")).GetAttribute("innerText").Substring(6); }
                    // The three category links come from the first row of the detail table and are
                    // found through absolute XPaths.
                    if (webDriver.FindElements(By.XPath(@"/html/body/div[2]/div[1]/div/div[2]/div[2]/div/article/div/div[2]/section/div[5]/div/div/table/tbody/tr[1]/td/a[1]")).Count > 0) { 商品のカテゴリー1 = webDriver.FindElement(By.XPath(@"/html/body/div[2]/div[1]/div/div[2]/div[2]/div/article/div/div[2]/section/div[5]/div/div/table/tbody/tr[1]/td/a[1]")).Text; }
                    if (webDriver.FindElements(By.XPath(@"/html/body/div[2]/div[1]/div/div[2]/div[2]/div/article/div/div[2]/section/div[5]/div/div/table/tbody/tr[1]/td/a[2]")).Count > 0) { 商品のカテゴリー2 = webDriver.FindElement(By.XPath(@"/html/body/div[2]/div[1]/div/div[2]/div[2]/div/article/div/div[2]/section/div[5]/div/div/table/tbody/tr[1]/td/a[2]")).Text; }
                    if (webDriver.FindElements(By.XPath(@"/html/body/div[2]/div[1]/div/div[2]/div[2]/div/article/div/div[2]/section/div[5]/div/div/table/tbody/tr[1]/td/a[3]")).Count > 0) { 商品のカテゴリー3 = webDriver.FindElement(By.XPath(@"/html/body/div[2]/div[1]/div/div[2]/div[2]/div/article/div/div[2]/section/div[5]/div/div/table/tbody/tr[1]/td/a[3]")).Text; }

                    // Index k pairs the k-th header cell with the k-th data cell, which assumes
                    // every table row has exactly one header cell and one data cell. The header
                    // text decides which field gets the value.
                    for (int k = 0; k < webDriver.FindElements(By.XPath(@"/html/body/div[2]/div[1]/div/div[2]/div[2]/div/article/div/div[2]/section/div[5]/div/div/table/tbody/tr[*]/th")).Count; k++)
                    {
                        if (webDriver.FindElements(By.XPath(@"/html/body/div[2]/div[1]/div/div[2]/div[2]/div/article/div/div[2]/section/div[5]/div/div/table/tbody/tr[*]/th"))[k].Text == "サイズ")
                        {
                            サイズ = webDriver.FindElements(By.XPath(@"/html/body/div[2]/div[1]/div/div[2]/div[2]/div/article/div/div[2]/section/div[5]/div/div/table/tbody/tr[*]/td"))[k].Text;
                            // A size of なし is stored as empty.
                            if (サイズ == "なし") サイズ = "";
                        }
                        else if (webDriver.FindElements(By.XPath(@"/html/body/div[2]/div[1]/div/div[2]/div[2]/div/article/div/div[2]/section/div[5]/div/div/table/tbody/tr[*]/th"))[k].Text == "ブランド")
                        {
ブランド = webDriver.FindElements(By.XPath(@"/html/body/div[2]/div[1]/div/div[2]/div[2]/div/article/div/div[2]/section/div[5]/div/div/table/tbody/tr[*]/td"))[k].Text;
                        }
                        else if (webDriver.FindElements(By.XPath(@"/html/body/div[2]/div[1]/div/div[2]/div[2]/div/article/div/div[2]/section/div[5]/div/div/table/tbody/tr[*]/th"))[k].Text == "商品の状態")
                        {
状態 = webDriver.FindElements(By.XPath(@"/html/body/div[2]/div[1]/div/div[2]/div[2]/div/article/div/div[2]/section/div[5]/div/div/table/tbody/tr[*]/td"))[k].Text;
                        }
                        else if (webDriver.FindElements(By.XPath(@"/html/body/div[2]/div[1]/div/div[2]/div[2]/div/article/div/div[2]/section/div[5]/div/div/table/tbody/tr[*]/th"))[k].Text == "配送料の負担")
                        {
配送料の負担 = webDriver.FindElements(By.XPath(@"/html/body/div[2]/div[1]/div/div[2]/div[2]/div/article/div/div[2]/section/div[5]/div/div/table/tbody/tr[*]/td"))[k].Text;
                            // The two short shipping labels are expanded into longer forms. Any
                            // other label is kept as it is.
                            if (配送料の負担 == "送料込") { 配送料の負担 = "送料込み（出品者が負担）"; } else if (配送料の負担 == "着払い") { 配送料の負担 = "着払い（購入者が負担）"; }
                        }
                        else if (webDriver.FindElements(By.XPath(@"/html/body/div[2]/div[1]/div/div[2]/div[2]/div/article/div/div[2]/section/div[5]/div/div/table/tbody/tr[*]/th"))[k].Text == "配送方法")
                        {
配送の方法 = webDriver.FindElements(By.XPath(@"/html/body/div[2]/div[1]/div/div[2]/div[2]/div/article/div/div[2]/section/div[5]/div/div/table/tbody/tr[*]/td"))[k].Text;
                        }
                        else if (webDriver.FindElements(By.XPath(@"/html/body/div[2]/div[1]/div/div[2]/div[2]/div/article/div/div[2]/section/div[5]/div/div/table/tbody/tr[*]/th"))[k].Text == "発送元の地域")
                        {
発送元の地域 = webDriver.FindElements(By.XPath(@"/html/body/div[2]/div[1]/div/div[2]/div[2]/div/article/div/div[2]/section/div[5]/div/div/table/tbody/tr[*]/td"))[k].Text;
                        }
                        else if (webDriver.FindElements(By.XPath(@"/html/body/div[2]/div[1]/div/div[2]/div[2]/div/article/div/div[2]/section/div[5]/div/div/table/tbody/tr[*]/th"))[k].Text == "発送までの日数")
                        {
発送までの日数 = webDriver.FindElements(By.XPath(@"/html/body/div[2]/div[1]/div/div[2]/div[2]/div/article/div/div[2]/section/div[5]/div/div/table/tbody/tr[*]/td"))[k].Text;
                        }

                    }

                    if (webDriver.FindElements(By.ClassName("item__value")).Count > 0)
                    {
                        販売価格 = webDriver.FindElement(By.ClassName("item__value")).Text;
                        // The first character is dropped and commas are removed. For example, a
                        // leading symbol followed by 1,500 becomes 1500.
                        販売価格 = 販売価格.Substring(1).Replace(",", "");
                    }


                    WebClient wc = new WebClient();
                    var photoFrame = webDriver.FindElement(By.Id("photoFrame"));
                    var listItems = photoFrame.FindElements(By.TagName("img"));
                    int shotNo = 1;
                    List<string> imgPath = new List<string>();
                    // Every img with a non-empty src is downloaded into img\<item id>\1.jpg, 2.jpg
                    // and so on. The number advances only for downloaded images, and files from an
                    // earlier run are overwritten.
                    // The client is disposed even when a download throws.
                    using (wc)
                    foreach (IWebElement web in listItems)
                    {
                        string url = web.GetAttribute("src");

                        // Images with an empty or missing src are skipped and do not use up a
                        // number.
                        if (url != "" && url != null)
                        {
                            string FolderPath = Environment.CurrentDirectory + "\\img\\" + itemId;

                            if (!Directory.Exists(FolderPath))
                            {
                                System.IO.Directory.CreateDirectory(FolderPath);
                            }
                            string FilePath = FolderPath + "\\" + shotNo.ToString() + ".jpg";
                            // The stored path starts with a backslash and is relative to the img
                            // folder, not the full file path.
                            imgPath.Add("\\"+itemId + "\\" + shotNo.ToString()+".jpg");
                            wc.DownloadFile(url, FilePath);
                            shotNo++;
                        }
                    }

                    // Only the first ten image paths are put into the grid. Any extra images are
                    // still downloaded.
                    if (imgPath.Count > 0) { 画像1 = imgPath[0]; }
                    if (imgPath.Count > 1) { 画像2 = imgPath[1]; }
                    if (imgPath.Count > 2) { 画像3 = imgPath[2]; }
                    if (imgPath.Count > 3) { 画像4 = imgPath[3]; }
                    if (imgPath.Count > 4) { 画像5 = imgPath[4]; }
                    if (imgPath.Count > 5) { 画像6 = imgPath[5]; }
                    if (imgPath.Count > 6) { 画像7 = imgPath[6]; }
                    if (imgPath.Count > 7) { 画像8 = imgPath[7]; }
                    if (imgPath.Count > 8) { 画像9 = imgPath[8]; }
                    if (imgPath.Count > 9) { 画像10 = imgPath[9]; }

                    // The new row starts unticked and takes the text of comboBox7, then the id,
                    // the scraped fields, the price and ten image cells.
                    dataGridView8.Rows.Add(false, this.comboBox7.Text,itemId,商品名, 商品説明, 商品のカテゴリー1, 商品のカテゴリー2, 商品のカテゴリー3, サイズ, ブランド, 状態, 配送料の負担, 配送の方法, 発送元の地域, 発送までの日数, 販売価格, 画像1, 画像2, 画像3, 画像4, 画像5,画像6,画像7,画像8,画像9,画像10);
                    #endregion
                }
                catch
                {
                    // A failed item still gets a row, marked 処理なし and 取得エラー, with a yellow
                    // background.
                    dataGridView8.Rows.Add(false, "処理なし", targetId,"取得エラー");
                    dataGridView8.Rows[dataGridView8.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Yellow;
                }

            }//繰り返しのための}
            ////////////////////////////////////
            MessageBox.Show("出品中商品の取得が完了しました。");
        }

        /// <summary>
        /// Draws the 1-based row number, right-aligned, in the row header, set in by 2 pixels on
        /// each side. Nothing is drawn when row headers are hidden.
        /// </summary>
        private void dataGridView5_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView grd = (DataGridView)sender;

            //行のヘッダーセルに行番号を表示する
            if (grd.RowHeadersVisible)
            {
                //行ヘッダーセルに行番号を表示
                Rectangle rect = new Rectangle(
                    e.RowBounds.Left,
                    e.RowBounds.Top,
                    grd.RowHeadersWidth,
                    e.RowBounds.Height);
                rect.Inflate(-2, -2);

                TextRenderer.DrawText(e.Graphics,
                    (e.RowIndex + 1).ToString(),
                    e.InheritedRowStyle.Font,
                    rect,
                    e.InheritedRowStyle.ForeColor,
                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Once runDateTime is reached, the timer is stopped before StartSyncProc is called, so
            // later ticks cannot start it again. Until then, each tick only refreshes the waiting
            // text.
            if (DateTime.Now >= runDateTime)
            {
                CountLabel.Refresh();
                timer1.Stop();
                StartSyncProc();
            }
            else
            {
                CountLabel.Text = "待機中：" + runDateTime.ToString() + "　開始";
            }

        }
    }
}
