/*
 * Drives a Chrome browser through Selenium to post listings from one grid to the fril.jp
 * marketplace, and manages a second grid of the account's current listings for price changes. The
 * posting handler walks the ticked rows, uploads images, fills form fields found by element id and
 * presses the confirm and submit buttons. The import handler reads item URLs from a text file or
 * expands the selling list, then opens each item to scrape its name, the last line of its
 * description and its price, and derives a new price from the amount box. The remaining handlers
 * tick, filter and reprice rows, and move the listing grid to and from a comma-separated file,
 * matching rows by item number. Both browser handlers share the webDriver field and create it only
 * while it is null, so one browser session serves every later click.
 */
using AllInOneAutoMationTool.Properties;
using ClosedXML.Excel;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace AllInOneAutoMationTool
{
    public partial class MercariAutoTradeTool : Form
    {
        //メルカリ商品仕入れ処理
        private void button36_Click(object sender, EventArgs e)
        {

            // The driver is built only on the first browser action. Later clicks reuse the same
            // window and whatever page it was left on.
            if (webDriver == null)
            {
                ChromeDriverService chromeDriverService = ChromeDriverService.CreateDefaultService();
                chromeDriverService.HideCommandPromptWindow = true;
                ChromeOptions chromeOptions = new ChromeOptions();
                // The default profile is the current Windows user's local Chrome data folder. A
                // non-empty textBox7 replaces it, so the automation runs with that profile's
                // cookies and saved logins.
                string userDir = "C:/Users/" + System.Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";

                if (textBox7.Text.Length > 0)
                {
                    userDir = textBox7.Text;
                }
                chromeOptions.AddArgument("user-data-dir=" + userDir);
                chromeOptions.AddArgument("--disable-gpu");
                chromeOptions.AddArgument("--no-sandbox");
                chromeOptions.AddArgument("--start-maximized");
                webDriver = new ChromeDriver(chromeDriverService, chromeOptions);
            }


            // Only the first ticked row skips the pause between listings. Unticked rows never
            // clear this flag.
            bool first = true;
            for (int i = 0; i < dataGridView6.Rows.Count; i++)
            {
                DataGridViewRow dataGridViewRow = this.dataGridView6.Rows[i];

                // Column 0 is the tick box and must hold a value that parses as a bool. Unticked
                // rows are skipped without any wait.
                if (!bool.Parse(dataGridViewRow.Cells[0].Value.ToString()))
                {
                    continue;
                }

                //2件目以降の処理でインターバル処理
                if (!first)
                {
                    // The pause is textBox19 seconds plus a random extra from 1 up to one less
                    // than textBox47. Example: base 10 and textBox47 of 5 give 11 to 14 seconds.
                    // textBox47 must be at least 1, or Random.Next throws.
                    int baseInterval = int.Parse(textBox19.Text);
                    System.Random r = new System.Random();
                    int plusInterval = r.Next(1, int.Parse(this.textBox47.Text));
                    int interval = baseInterval + plusInterval;
                    Thread.Sleep(1000 * interval);
                }
                first = false;

                //Rakumaの入力画面に遷移
                webDriver.Url = "https://fril.jp/item/new";
                // Resets the count field before this row's image uploads.
                this.count = 0;
                //画像ファイルをアップロード
                if (dataGridViewRow.Cells[15].Value != null && dataGridViewRow.Cells[15].Value.ToString().Length > 0) {
                    // Columns 15 to 24 hold up to ten image names. Each is appended straight after
                    // the working directory plus "\img" with no separator added, so a cell such as
                    // "\a.jpg" yields a path ending in "\img\a.jpg". Null or empty cells are
                    // skipped.
                    uploadFileRakuma(System.Environment.CurrentDirectory + "\\img" + dataGridViewRow.Cells[15].Value.ToString());
                }
                if (dataGridViewRow.Cells[16].Value != null && dataGridViewRow.Cells[16].Value.ToString().Length > 0) {
                    uploadFileRakuma(System.Environment.CurrentDirectory + "\\img" + dataGridViewRow.Cells[16].Value.ToString());
                }
                if (dataGridViewRow.Cells[17].Value != null && dataGridViewRow.Cells[17].Value.ToString().Length > 0) {
                    uploadFileRakuma(System.Environment.CurrentDirectory + "\\img" + dataGridViewRow.Cells[17].Value.ToString());
                }
                if (dataGridViewRow.Cells[18].Value != null && dataGridViewRow.Cells[18].Value.ToString().Length > 0) {
                    uploadFileRakuma(System.Environment.CurrentDirectory + "\\img" + dataGridViewRow.Cells[18].Value.ToString());
                }
                if (dataGridViewRow.Cells[19].Value != null && dataGridViewRow.Cells[19].Value.ToString().Length > 0) {
                    uploadFileRakuma(System.Environment.CurrentDirectory + "\\img" + dataGridViewRow.Cells[19].Value.ToString());
                }
                if (dataGridViewRow.Cells[20].Value != null && dataGridViewRow.Cells[20].Value.ToString().Length > 0) {
                    uploadFileRakuma(System.Environment.CurrentDirectory + "\\img" + dataGridViewRow.Cells[20].Value.ToString());
                }
                if (dataGridViewRow.Cells[21].Value != null && dataGridViewRow.Cells[21].Value.ToString().Length > 0) {
                    uploadFileRakuma(System.Environment.CurrentDirectory + "\\img" + dataGridViewRow.Cells[21].Value.ToString());
                }
                if (dataGridViewRow.Cells[22].Value != null && dataGridViewRow.Cells[22].Value.ToString().Length > 0) {
                    uploadFileRakuma(System.Environment.CurrentDirectory + "\\img" + dataGridViewRow.Cells[22].Value.ToString());
                }
                if (dataGridViewRow.Cells[23].Value != null && dataGridViewRow.Cells[23].Value.ToString().Length > 0) {
                    uploadFileRakuma(System.Environment.CurrentDirectory + "\\img" + dataGridViewRow.Cells[23].Value.ToString());
                }
                if (dataGridViewRow.Cells[24].Value != null && dataGridViewRow.Cells[24].Value.ToString().Length > 0) {
                    uploadFileRakuma(System.Environment.CurrentDirectory + "\\img" + dataGridViewRow.Cells[24].Value.ToString());
                }

                //商品名を入力
                if (dataGridViewRow.Cells[2].Value != null && webDriver.FindElements(By.Id("name")).Count > 0 && dataGridViewRow.Cells[2].Value.ToString().Length > 0)
                {
                // Each field is filled only when its cell is non-empty and FindElements finds the
                // element, which returns an empty collection instead of throwing. This lets a form
                // that lacks a field be processed without failing.
                webDriver.FindElement(By.Id("name")).SendKeys(dataGridViewRow.Cells[2].Value.ToString());
                }

                //商品説明を入力
                if (dataGridViewRow.Cells[3].Value != null && webDriver.FindElements(By.Id("detail")).Count > 0 && dataGridViewRow.Cells[3].Value.ToString().Length > 0)
                {
                webDriver.FindElement(By.Id("detail")).SendKeys(dataGridViewRow.Cells[3].Value.ToString());
                }

                //カテゴリー
                if (dataGridViewRow.Cells[4].Value != null && webDriver.FindElements(By.Id("category_name")).Count > 0 && dataGridViewRow.Cells[4].Value.ToString().Length > 0)
                {
                // Opens the category picker, and setCategory works with columns 4 to 6. When it
                // returns false, continue abandons this row before confirm and submit, and the
                // next row navigates away from the unsent form.
                webDriver.FindElement(By.Id("category_name")).Click();
                if (!setCategory(dataGridViewRow.Cells[4], dataGridViewRow.Cells[5], dataGridViewRow.Cells[6]))
                {
                        continue;
                    }
                }

                // Shortens the implicit wait to one second, so the FindElements checks for absent
                // fields give up quickly instead of waiting out a longer timeout.
                webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                //サイズ
                if (dataGridViewRow.Cells[7].Value != null && webDriver.FindElements(By.Id("size_name")).Count > 0 && dataGridViewRow.Cells[7].Value.ToString().Length > 0)
                {
                webDriver.FindElement(By.Id("size_name")).Click();
                // A false result from setSize drops the row unsent, in the same way as the
                // category step.
                if (!setSize(dataGridViewRow.Cells[7].Value.ToString(), dataGridViewRow.Cells[7]))
                {
                        continue;
                    }
                }

                webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                //ブランド
                if (dataGridViewRow.Cells[8].Value != null && webDriver.FindElements(By.Id("brand_name")).Count > 0 && dataGridViewRow.Cells[8].Value.ToString().Length > 0)
                {
                webDriver.FindElement(By.Id("brand_name")).Click();
                // The brand text is typed into the picker's search box first, and setBrand then
                // works with the filtered list.
                webDriver.FindElement(By.Id("brand-search-text")).SendKeys(dataGridViewRow.Cells[8].Value.ToString());
                if (!setBrand(dataGridViewRow.Cells[8].Value.ToString(), dataGridViewRow.Cells[8]))
                {
                        continue;
                    }
                }

                //状態
                if (dataGridViewRow.Cells[9].Value != null && webDriver.FindElements(By.Id("status")).Count > 0 && dataGridViewRow.Cells[9].Value.ToString().Length > 0)
                {
                ReadOnlyCollection<IWebElement> statusCollection = webDriver.FindElements(By.Id("status"));
                SelectElement statusSelector = new SelectElement(statusCollection[0]);
                // SelectByText needs an option whose visible text equals the cell exactly. No
                // match throws, and nothing in this handler catches it, so the whole run stops
                // there.
                statusSelector.SelectByText(dataGridViewRow.Cells[9].Value.ToString());
                }

                //配送料負担
                if (dataGridViewRow.Cells[10].Value != null && webDriver.FindElements(By.Id("carriage")).Count > 0 && dataGridViewRow.Cells[10].Value.ToString().Length > 0)
                {
                    SelectElement chargeSelector = new SelectElement(webDriver.FindElement(By.Id("carriage")));
                    chargeSelector.SelectByText(dataGridViewRow.Cells[10].Value.ToString());
                }

                //配送方法
                if (dataGridViewRow.Cells[11].Value != null && webDriver.FindElements(By.Id("delivery_method")).Count > 0 && dataGridViewRow.Cells[11].Value.ToString().Length > 0)
                {
                    IJavaScriptExecutor exec = (IJavaScriptExecutor)webDriver;
                    // The delivery method is set by a script that writes the cell text into the
                    // element's innerText. Passing the text as arguments[0] means quotes inside it
                    // need no escaping.
                    exec.ExecuteScript("document.getElementById('delivery_method').innerText=arguments[0];", dataGridViewRow.Cells[11].Value.ToString());
                }

                //発送元地域
                if (dataGridViewRow.Cells[12].Value != null && webDriver.FindElements(By.Id("delivery_area")).Count > 0 && dataGridViewRow.Cells[12].Value.ToString().Length > 0)
                {
                    SelectElement areaSelector = new SelectElement(webDriver.FindElement(By.Id("delivery_area")));
                    areaSelector.SelectByText(dataGridViewRow.Cells[12].Value.ToString());
                }

                //発送日数
                if (dataGridViewRow.Cells[13].Value != null && webDriver.FindElements(By.Id("delivery_date")).Count > 0 && dataGridViewRow.Cells[13].Value.ToString().Length > 0)
                {
                    SelectElement dateSelector = new SelectElement(webDriver.FindElement(By.Id("delivery_date")));
                    dateSelector.SelectByText(dataGridViewRow.Cells[13].Value.ToString());
                }

                //販売価格
                if (dataGridViewRow.Cells[14].Value != null && webDriver.FindElements(By.Id("sell_price")).Count > 0 && dataGridViewRow.Cells[14].Value.ToString().Length > 0)
                {
                // The price is typed exactly as stored in column 14.
                webDriver.FindElement(By.Id("sell_price")).SendKeys(dataGridViewRow.Cells[14].Value.ToString());
                }

                //処理種別 ボタン2種類
                if (webDriver.FindElements(By.Id("confirm")).Count > 0)
                {
                    // Confirm is pressed first. After its two-second pause, the submit check runs
                    // against the page as it then stands, so a confirmation step that shows a
                    // submit button gets submitted in the same pass.
                    webDriver.FindElement(By.Id("confirm")).Click();
                    Thread.Sleep(2000);
                }
                if (webDriver.FindElements(By.Id("submit")).Count > 0)
                {
                    webDriver.FindElement(By.Id("submit")).Click();
                    Thread.Sleep(2000);
                }

            }
            // Shown once after the loop, including when rows were abandoned by a failed category,
            // size or brand step.
            System.Windows.Forms.MessageBox.Show("ラクマ出品処理が完了しました。", "情報", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Scans every div on the page for the one with id select-delivery-method, then clicks the
        /// first inner div that passes the class-and-text test. It pauses one second and returns
        /// true; it returns false when no div qualifies. An element with class brand-all-list must
        /// exist, or FindElement throws before the scan starts.
        /// </summary>
        private bool SetDeliveryMethod(string deliveryMethod)
        {
            bool selected = false;
            IWebElement brandGroup = webDriver.FindElement(By.ClassName("brand-all-list"));
            ReadOnlyCollection<IWebElement> methodDivs = null;
            ReadOnlyCollection<IWebElement> divCollection = webDriver.FindElements(By.TagName("div"));
            for (int i = 0; i <= divCollection.Count - 1; i++)
            {
                // The id must match exactly; a div whose id only contains this text does not
                // count.
                if (divCollection[i].GetAttribute("id") == "select-delivery-method")
                {
                    // Once the container is found, methodDivs stays set, so the inner scan
                    // repeats for every later outer div until a match or the end.
                    methodDivs = divCollection[i].FindElements(By.TagName("div"));
                }
                if (methodDivs != null)
                {
                    int lastMethodDiv = methodDivs.Count - 1;
                    for (int j = 0; j <= lastMethodDiv; j++)
                    {
                        // The negation passes a div only when its class is not exactly
                        // "list-group-item" and its text contains deliveryMethod. For example,
                        // class "list-group-item active" with matching text is clicked, while
                        // plain "list-group-item" is always skipped.
                        if (!(methodDivs[j].GetAttribute("class") == "list-group-item" || !methodDivs[j].Text.Contains(deliveryMethod)))
                        {
                            methodDivs[j].Click();
                            Thread.Sleep(1000);
                            selected = true;
                            break;
                        }
                    }
                }
                // Stops the outer scan after the first click, so at most one option is clicked.
                if (selected)
                {
                    break;
                }
            }
            return selected;
        }

        //注文取込タブ
        //一括設定
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridView5.Rows.Count; i++)
            {
                DataGridViewRow dataGridViewRow = this.dataGridView5.Rows[i];
                // Copies the combo text into column 1 of each ticked row in dataGridView5. Every
                // row needs a bool in column 0.
                if (bool.Parse(dataGridViewRow.Cells[0].Value.ToString()))
                {
                    dataGridViewRow.Cells[1].Value = comboBox4.Text;
                }
            }
        }

        //ラクマ値下げ
        //出品中取込
        private void button49_Click(object sender, EventArgs e)
        {
            //取込中止URLが設定された時だけ、リストをクリアしない。
            if (textBox23.Text == "")
            {
                // Newly imported rows are appended after any rows kept here.
                dataGridView7.Rows.Clear();
            }

            // Same lazy driver creation as the posting handler, without the GPU flag.
            if (webDriver == null)
            {
                ChromeDriverService chromeDriverService = ChromeDriverService.CreateDefaultService();
                chromeDriverService.HideCommandPromptWindow = true;
                ChromeOptions chromeOptions = new ChromeOptions();
                string userDir = "C:/Users/" + System.Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                if (textBox7.Text.Length > 0)
                {
                    userDir = textBox7.Text;
                }
                chromeOptions.AddArgument("user-data-dir=" + userDir);
                chromeOptions.AddArgument("--no-sandbox");
                chromeOptions.AddArgument("--start-maximized");
                webDriver = new ChromeDriver(chromeDriverService, chromeOptions);
            }

            //個別商品URLが入れられている時は、個別商品を取込
            if (textBox24.Text != "")
            {
                // textBox24 holds the path of a text file with one item URL per line. StreamReader
                // with only a path reads it as UTF-8 by default, unlike the CSV handlers, which
                // use the system code page.
                StreamReader reader = new StreamReader(textBox24.Text);
                while (!reader.EndOfStream)
                {
                  string itemURL = reader.ReadLine();
                  // This ID is the URL with the site prefix removed. It is used only to label the
                  // error row if this item fails.
                  string itemID = itemURL.Replace("https://item.fril.jp/", "");
                  try
                  {
                          webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                          webDriver.Url = itemURL;
                          System.Threading.Thread.Sleep(2000);
                          string itemNoTmp = "";
                          string name = "";
                          string caption = "";
                          string productNo = "";
                          string price = "";
                          string newPrice = "";

                          //商品管理番号取得
                          itemNoTmp = webDriver.Url.Replace("https://item.fril.jp/", "");

                          //商品名取得
                          if (webDriver.FindElements(By.ClassName("item__name")).Count > 0)
                          {
                            name = webDriver.FindElement(By.ClassName("item__name")).Text;
                          }

                          //商品説明取得
                          if (webDriver.FindElements(By.ClassName("item__description")).Count > 0)
                          {
                            caption = webDriver.FindElement(By.ClassName("item__description")).Text;
                            // Only the last line of the description is kept. "A\nB\nC" gives "C".
                            // A one-line description gives "", and a description ending in a
                            // newline also gives "".
                            string[] productDescriptionCRLF = caption.Replace("\r\n", "\n").Split('\n', '\r');
                            if (productDescriptionCRLF.Length > 1)
                            {
                              caption = productDescriptionCRLF[productDescriptionCRLF.Length - 1];
                            }
                            else
                            {
                              caption = "";
                            }
                          }

                          //価格取得
                          if (webDriver.FindElements(By.ClassName("item__value")).Count > 0)
                          {
                            price = webDriver.FindElement(By.ClassName("item__value")).Text;
                            if(price != ""){
                              // The first character (the currency sign) and any commas are
                              // removed, so "¥1,200" becomes "1200". With 100 in textBox28 the new
                              // price is 1100. An empty or non-numeric textBox28 throws here, and
                              // this item becomes an error row.
                              price = price.Substring(1).Replace(",", "");
                              newPrice = (int.Parse(price) - int.Parse(textBox28.Text)).ToString();
                            }
                          }

                          //Grid情報に転記
                          dataGridView7.Rows.Add(false, itemNoTmp, name, productNo, "", "", price, newPrice,"",
                              checkBox15.Checked, caption);
                  }
                  catch
                  {
                    // Any failure on one item adds a row holding only the tick, the ID and an
                    // error label, coloured yellow. The loop then continues with the next URL.
                    dataGridView7.Rows.Add(new object[]
                    {
                                  false,itemID,"取得エラー"
                    });
                    dataGridView7.Rows[dataGridView7.Rows.Count - 1].DefaultCellStyle.BackColor = System.Drawing.Color.Yellow;
                  }
                }
                reader.Close();
                MessageBox.Show("個別商品の取得が完了しました。");
            }
            else
            {
                // Retries loading the selling page one second apart and gives up after the 51st
                // failure. After giving up, the code still goes on, and the container lookup below
                // throws if the page never loaded.
                int errNum = 0;
                do
                {
                    try
                    {
                        webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                        webDriver.Url = "https://fril.jp/sell/";
                        break;
                    }
                    catch
                    {
                        errNum++;
                        Thread.Sleep(1000);
                        if (errNum > 50)
                        {
                            break;
                        }
                    }
                }
                while (true);
                List<string> itemURLList = new List<string>();
                List<string> openCountList = new List<string>();
                List<string> likeCountList = new List<string>();
                List<string> nuisanceCountList = new List<string>();

                // Every later lookup is scoped to this container, which is kept while more items
                // are loaded into it.
                IWebElement loadItemElm = webDriver.FindElement(By.Id("selling-container"));

                //一覧で表示されている商品を全て読込
                while (true)
                {
                    // Keeps pressing the "more" button while it exists inside the container,
                    // waiting ten seconds after each press for items to load. The loop ends when
                    // the button disappears or the script call throws.
                    if (loadItemElm.FindElements(By.Id("selling-container_button")).Count < 1)
                    {
                        break;
                    }

                    //もっと見るボタン押下
                    try
                    {
                        webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                        IJavaScriptExecutor exec = (IJavaScriptExecutor)webDriver;
                        exec.ExecuteScript("document.getElementById('selling-container_button').click();");
                        Thread.Sleep(10000);
                    }
                    catch
                    {
                        break;
                    }
                }
                int itemNumber = 0;
                // The item count is read once, after every "more" press has finished.
                itemNumber = loadItemElm.FindElements(By.ClassName("media")).Count;

                //URL取得対象ならURL文字列を格納
                for (int i = 0; i < itemNumber; i++)
                {
                    //取込中止URLが渡された場合は、ループを抜ける
                    if (textBox23.Text.Length > 0
                        && loadItemElm.FindElements(By.ClassName("media"))[i].FindElements(By.TagName("a"))[0].GetAttribute("href").Contains(textBox23.Text))
                    {
                        break;
                    }
                    // The link and the first three action counts go into four lists at the same
                    // index, which the second pass uses to pair them. Every item needs a link and
                    // at least three counts, because an indexing failure here is outside any try
                    // and ends the handler.
                    itemURLList.Add(loadItemElm.FindElements(By.ClassName("media"))[i].FindElements(By.TagName("a"))[0].GetAttribute("href"));
                    openCountList.Add(loadItemElm.FindElements(By.ClassName("media"))[i].FindElements(By.ClassName("item-action-count"))[0].Text);
                    likeCountList.Add(loadItemElm.FindElements(By.ClassName("media"))[i].FindElements(By.ClassName("item-action-count"))[1].Text);
                    nuisanceCountList.Add(loadItemElm.FindElements(By.ClassName("media"))[i].FindElements(By.ClassName("item-action-count"))[2].Text);
                }

                // The second pass opens each collected URL and scrapes it the same way as the file
                // import. It also adds the three counts as columns 11 to 13.
                for (int i = 0; i < itemURLList.Count; i++)
                {
                    string itemID = itemURLList[i].Replace("https://item.fril.jp/", "");
                    try
                    {
                        webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                        webDriver.Url = itemURLList[i];
                        System.Threading.Thread.Sleep(2000);
                        string itemNoTmp = "";
                        string name = "";
                        string caption = "";
                        string productNo = "";
                        string price = "";
                        string newPrice = "";

                        //商品管理番号取得
                        itemNoTmp = webDriver.Url.Replace("https://item.fril.jp/", "");

                        //商品名取得
                        if (webDriver.FindElements(By.ClassName("item__name")).Count > 0)
                        {
                            name = webDriver.FindElement(By.ClassName("item__name")).Text;
                        }

                        //商品説明取得
                        if (webDriver.FindElements(By.ClassName("item__description")).Count > 0)
                        {
                            caption = webDriver.FindElement(By.ClassName("item__description")).Text;
                            string[] productDescriptionCRLF = caption.Replace("\r\n", "\n").Split('\n', '\r');
                            if (productDescriptionCRLF.Length > 1)
                            {
                                caption = productDescriptionCRLF[productDescriptionCRLF.Length - 1];
                            }
                            else
                            {
                                caption = "";
                            }
                        }

                        //価格取得
                        if (webDriver.FindElements(By.ClassName("item__value")).Count > 0)
                        {
                            price = webDriver.FindElement(By.ClassName("item__value")).Text;
                            if (price != "") {
                              price = price.Substring(1).Replace(",", "");
                              // Same price cleanup and reduction as the file import: "¥1,200" with
                              // 100 gives 1100.
                              newPrice = (int.Parse(price) - int.Parse(textBox28.Text)).ToString();
                            }
                        }

                        //Grid情報に転記
                        dataGridView7.Rows.Add(
                          false,
                          itemNoTmp,
                          name,
                          productNo,
                          "",
                          "",
                          price,
                          newPrice,
                          "",
                          this.checkBox15.Checked,
                          caption,
                          openCountList[i],
                          likeCountList[i],
                          nuisanceCountList[i]
                          );
                    }
                    catch
                    {
                        dataGridView7.Rows.Add(new object[]
                        {
                                  false,itemID,"取得エラー"
                        });
                        // A failed item is marked yellow like in the file import. Its counts are
                        // not stored.
                        dataGridView7.Rows[dataGridView7.Rows.Count - 1].DefaultCellStyle.BackColor = System.Drawing.Color.Yellow;
                    }

                }
                MessageBox.Show("出品中商品の取得が完了しました。");
            }
        }


        private void button46_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridView7.Rows.Count; i++)
            {
                // Ticks every row, including rows hidden by the keyword filter.
                dataGridView7.Rows[i].Cells[0].Value = true;
            }
        }

        private void checkBox15_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridView7.Rows.Count; i++)
            {
                // Only ticked rows take the checkBox15 value into column 9. Every row needs a bool
                // in column 0.
                if (!bool.Parse(dataGridView7.Rows[i].Cells[0].Value.ToString()))
                {
                    continue;
                }
                DataGridViewRow dataGridViewRow = this.dataGridView7.Rows[i];
                dataGridViewRow.Cells[9].Value = this.checkBox15.Checked;
            }
        }

        //行に行番号を表示する
        private void dataGridView7_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView grd = (DataGridView)sender;
            if (grd.RowHeadersVisible)
            {
            Rectangle rc = new Rectangle(e.RowBounds.Left, e.RowBounds.Top,
                grd.RowHeadersWidth, e.RowBounds.Height);
            // Shrinks the header cell by two pixels on each side, so the number does not touch the
            // borders.
            rc.Inflate(-2, -2);
            // Draws the 1-based row index right-aligned in the row header, in the row's own font
            // and colour.
            TextRenderer.DrawText(
                e.Graphics,(e.RowIndex + 1).ToString(),
                e.InheritedRowStyle.Font, rc,
                e.InheritedRowStyle.ForeColor,
                    TextFormatFlags.Right
                    | TextFormatFlags.VerticalCenter);
            }
        }

        //一括設定ボタン
        private void button45_Click(object sender, EventArgs e)
        {
            if (textBox28.Text.Length == 0)
            {
                // Stops before touching any row, so no ticked row is repriced without an amount.
                System.Windows.Forms.MessageBox.Show("変更する金額を設定してください。", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            for (int i = 0; i < dataGridView7.Rows.Count; i++)
            {
                // Only ticked rows are repriced. Each of them needs a numeric current price in
                // column 6 for the current-price modes.
                if (!bool.Parse(dataGridView7.Rows[i].Cells[0].Value.ToString()))
                {
                    continue;
                }
                DataGridViewRow dataGridViewRow = this.dataGridView7.Rows[i];
                //現在金額値下げ
                if (comboBox6.Text == "現在金額値下げ") {
                  // The combo text picks the base and the direction. Example: with 1200 in column
                  // 6 and 100 in textBox28, lowering gives 1100 and raising gives 1300. The
                  // previous-price modes use column 5 and run only when it is non-empty; otherwise
                  // column 7 keeps its old value.
                  dataGridViewRow.Cells[7].Value = int.Parse(dataGridViewRow.Cells[6].Value.ToString()) - int.Parse(this.textBox28.Text);
                }
                //現在金額値上げ
                else if (comboBox6.Text == "現在金額値上げ") {
                  dataGridViewRow.Cells[7].Value = int.Parse(dataGridViewRow.Cells[6].Value.ToString()) + int.Parse(this.textBox28.Text);
                }
                //前回金額値下げ
                else if (comboBox6.Text == "前回金額値下げ"
                  && dataGridViewRow.Cells[5].Value.ToString() != "") {
                  dataGridViewRow.Cells[7].Value = int.Parse(dataGridViewRow.Cells[5].Value.ToString()) - int.Parse(this.textBox28.Text);
                }
                //前回金額値上げ
                else if (comboBox6.Text == "前回金額値上げ"
                  && dataGridViewRow.Cells[5].Value.ToString() != "") {
                  dataGridViewRow.Cells[7].Value = int.Parse(dataGridViewRow.Cells[5].Value.ToString()) + int.Parse(this.textBox28.Text);
                }
                // A resulting price of 300 or less writes a warning into column 8, so 300 is
                // flagged and 301 is not. The warning stays until something else overwrites column
                // 8.
                if (dataGridViewRow.Cells[7].Value.ToString() != "" && int.Parse(dataGridViewRow.Cells[7].Value.ToString()) <= 300) {
                  dataGridViewRow.Cells[8].Value = "変更後の金額不正";
                }
            }
            // Shown even when no row was ticked.
            System.Windows.Forms.MessageBox.Show("一括価格変更が完了しました。", "情報", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        //全削除
        private void button47_Click(object sender, EventArgs e)
        {
            dataGridView7.Rows.Clear();
        }

        //指定行までチェックを入れる
        private void button44_Click(object sender, EventArgs e)
        {
            int start = 1;
            int end = dataGridView7.Rows.Count;

            // Row numbers are 1-based and the end is inclusive. With 10 rows, start 3 and end 5
            // tick rows 3–5. A start above the row count falls back to the first row, and an end
            // at or above it to the last row. Start must be at least 1.
            if (int.Parse(this.textBox27.Text) <= dataGridView7.Rows.Count)
            {
                start = int.Parse(this.textBox27.Text);
            }
            if (int.Parse(this.textBox26.Text) < dataGridView7.Rows.Count)
            {
                end = int.Parse(this.textBox26.Text);
            }

            // Converts the 1-based start to a 0-based index. An end below the start ticks nothing.
            for (int i = start - 1; i < end; i++)
            {
                dataGridView7.Rows[i].Cells[0].Value = true;
            }
        }

        //指定行からチェックを解除する
        private void button43_Click(object sender, EventArgs e)
        {
            int start = 1;
            int end = dataGridView7.Rows.Count;

            // Same range rules as the tick handler, but clears the ticks instead.
            if (int.Parse(this.textBox27.Text) <= dataGridView7.Rows.Count)
            {
                start = int.Parse(this.textBox27.Text);
            }
            if (int.Parse(this.textBox26.Text) < dataGridView7.Rows.Count)
            {
                end = int.Parse(this.textBox26.Text);
            }

            for (int i = start - 1; i < end; i++)
            {
                dataGridView7.Rows[i].Cells[0].Value = false;
            }
        }

        //キーワード抽出
        private void button42_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridView7.Rows.Count; i++)
            {
                DataGridViewRow dataGridViewRow = this.dataGridView7.Rows[i];

                //キーワードは0件の場合全件対象
                if (dataGridViewRow.Cells[2].Value.ToString().Contains(this.textBox25.Text))
                {
                    // String.Contains is ordinal and case-sensitive. Matching rows are ticked and
                    // shown; all others are unticked and hidden. Hidden rows stay in the grid, and
                    // the CSV export still writes them.
                    dataGridView7.Rows[i].Cells[0].Value = true;
                    dataGridView7.Rows[i].Visible = true;
                }
                else
                {
                    dataGridView7.Rows[i].Cells[0].Value = false;
                    dataGridView7.Rows[i].Visible = false;
                }
            }
        }

        //ファイル選択ボタン
        private void button51_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            // The dialog accepts only an existing file. Its path goes into textBox30, which both
            // the import and the export use.
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.Title = "入力ファイルを選択してください";
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.CheckPathExists = true;

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textBox30.Text = openFileDialog1.FileName;
            }
        }

        //CSV出力
        private void button48_Click(object sender, EventArgs e)
        {
            if (textBox30.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("出力ファイルを指定してください。", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
            else
            {
                DataGridView dv = dataGridView7;
                // An empty grid returns here without a message and without creating or truncating
                // the file.
                if (dv.RowCount == 0)
                {
                    return;
                }
                // Overwrites the file using the system's default code page. The using statement's
                // body is the for loop, so the writer is closed once every row has been written.
                using (StreamWriter sw = new StreamWriter(textBox30.Text, false, System.Text.Encoding.Default))
                for (int i = 0; i < dv.RowCount; i++)
                {
                    // Grid columns 1 to 13 become fields 0 to 12; the tick column is not exported.
                    // Fields are not quoted, so a comma inside any value except the name shifts
                    // the later fields.
                    sw.Write(dv[1, i].Value?.ToString() + ",");
                    // Commas are stripped from the name. It is converted without a null check, so
                    // every row must have a value in column 2.
                    sw.Write(dv[2, i].Value.ToString().Replace(",", "") + ",");
                    sw.Write(dv[3, i].Value?.ToString() + ",");
                    sw.Write(dv[4, i].Value?.ToString() + ",");
                    sw.Write(dv[5, i].Value?.ToString() + ",");
                    sw.Write(dv[6, i].Value?.ToString() + ",");
                    sw.Write(dv[7, i].Value?.ToString() + ",");
                    sw.Write(dv[8, i].Value?.ToString() + ",");
                    sw.Write(dv[9, i].Value?.ToString() + ",");
                    sw.Write(dv[10, i].Value?.ToString() + ",");
                    sw.Write(dv[11, i].Value?.ToString() + ",");
                    sw.Write(dv[12, i].Value?.ToString() + ",");
                    // The last field has no trailing comma, and a null value writes nothing.
                    sw.Write(dv[13, i].Value);
                    sw.WriteLine();
                }

                // Confirms the export once the writer has been closed.
                System.Windows.Forms.MessageBox.Show("CSV出力が完了しました。");
            }
        }

        //CSV入力
        private void button50_Click(object sender, EventArgs e)
        {
            if (textBox30.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("CSVファイルを指定してください。", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
            else
            {
                // addFlg decides whether each file line is also added as a new row. It is set when
                // the grid is empty, when textBox24 is set, or when textBox23 is set.
                bool addFlg = false;
                //一覧が空の時、個別URLでの取込の時、または中止URLが入力されている時は、CSV取込で追加を行う
                if (!(dataGridView7.Rows.Count != 0 && textBox24.Text == "") || textBox23.Text != "")
                {
                    addFlg = true;
                }

                // Reads with the system default code page, matching the encoding used by the
                // export.
                using (StreamReader sr = new StreamReader(textBox30.Text, System.Text.Encoding.Default))
                {
                    string[] data;
                    while (!sr.EndOfStream)
                    {
                        // A plain split on commas, so the fields follow the export layout: data[0]
                        // is the item number and data[12] is the last count. Every line needs at
                        // least 13 fields for the add step.
                        data = sr.ReadLine().Split(',');
                        for (int i = 0; i < dataGridView7.Rows.Count; i++)
                        {
                            DataGridViewRow dataGridViewRow = dataGridView7.Rows[i];

                            // Matching uses column 1, so every grid row needs a value there. Only
                            // the first row with that item number is updated.
                            if (dataGridViewRow.Cells[1].Value.ToString() == data[0])
                            {
                                dataGridViewRow.Cells[3].Value = data[2];
                                dataGridViewRow.Cells[4].Value = data[3];
                                dataGridViewRow.Cells[5].Value = data[4];
                                if (data[6] != "")
                                {
                                    // A non-empty new price from the file (field 6) becomes this
                                    // row's previous price, replacing field 4. This lets a later
                                    // "previous price" adjustment start from the last price that
                                    // was set.
                                    dataGridViewRow.Cells[5].Value = data[6];
                                }
                                // Column 9 receives the file's text for that flag, such as "True"
                                // or "False".
                                dataGridViewRow.Cells[9].Value = data[8];
                                break;
                            }
                        }
                        //追加フラグがONの場合は追加処理
                        if (addFlg)
                        {
                            // When addFlg is set, each line is appended whether or not a row was
                            // updated above. The file's new price fills both column 5 and column
                            // 7, and its price fills column 6.
                            dataGridView7.Rows.Add(
                                   false,
                                   data[0],
                                   data[1],
                                   data[2],
                                   data[3],
                                   data[6],
                                   data[5],
                                   data[6],
                                   data[7],
                                   data[8],
                                   data[9],
                                   data[10],
                                   data[11],
                                   data[12]
                                 );
                       }
                    }
                }

                // Shown after the whole file has been read.
                System.Windows.Forms.MessageBox.Show("入力データを読込みました。", "情報", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

            }
        }
    }
}
