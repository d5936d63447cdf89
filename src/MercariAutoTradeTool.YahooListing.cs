/*
 * Lists the ticked rows of a grid on Yahoo Auctions by driving a Chrome browser through Selenium,
 * one row at a time, from a button click on the form. The browser is created once, kept in the
 * shared webDriver field and reused by later clicks. For each row it opens a new listing form,
 * uploads up to ten images through uploadFileYahoo, sets the category through setYahooCategory,
 * and fills the remaining fields from fixed grid columns. It then presses the confirm button and
 * the final submit button. Everything runs on the UI thread, including the sleeps between rows, so
 * the form does not respond until the loop ends.
 */
using ClosedXML.Excel;
using System;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;

namespace AllInOneAutoMationTool
{
    public partial class MercariAutoTradeTool : Form
    {
        /// <summary>
        /// Each grid column has a fixed role: 0 is the tick box, 2 the title, 3 the description, 4
        /// the category path, 5 to 15 brand, size, condition, prefecture, shipping payer, shipping
        /// method, ship days, closing time, price type and two prices, and 16 to 25 the image
        /// paths. Rows are listed in grid order.
        /// </summary>
        private void button80_Click(object sender, EventArgs e)
        {
            // Both interval boxes must be filled before anything starts. Only emptiness is checked
            // here, so non-numeric text passes this check and throws later at int.Parse, before
            // the second ticked row is listed.
            if (textBox55.Text.Length == 0 || textBox51.Text.Length == 0)
            {
                MessageBox.Show("出品間隔時間を設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The driver is created only when no session exists yet, so a second click reuses the
            // open browser and ignores any change to textBox7 in the meantime.
            if (webDriver == null)
            {
                var chromeDriverService = ChromeDriverService.CreateDefaultService();
                chromeDriverService.HideCommandPromptWindow = true;
                var chromeOptions = new ChromeOptions();
                // The default is the current Windows user's standard Chrome data folder. A
                // non-empty textBox7 replaces it, so Chrome loads that profile with its cookies
                // and sign-ins.
                string path = @"C:/Users/" + Environment.UserName + @"/AppData/Local/Google/Chrome/User Data/";
                if (textBox7.Text.Length > 0)
                {
                    path = textBox7.Text;
                }
                chromeOptions.AddArgument(@"user-data-dir=" + path); //Chromeプロファイルを読み込み
                chromeOptions.AddArgument(@"--disable-gpu");  //GPU機能を無効にする
                chromeOptions.AddArgument("--no-sandbox"); // Disable Sandbox
                chromeOptions.AddArgument("--start-maximized");
                webDriver = new ChromeDriver(chromeDriverService, chromeOptions);
            }

            bool first = true;
            // With this implicit wait, FindElement and FindElements poll up to 200 seconds for an
            // element that is absent. Each FindElements(...).Count > 0 test below can therefore
            // block that long when a field is missing from the page.
            webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(200);
            var js = (IJavaScriptExecutor)webDriver;
            for (var index = 0; index < dataGridView12.Rows.Count; index++)
            {
                var dgvr = dataGridView12.Rows[index];
                // The first cell's text must parse as a boolean; rows that parse to false are
                // skipped without any wait.
                if (!Boolean.Parse(dgvr.Cells[0].Value.ToString()))
                {
                    continue;
                }
                // A category is required. An empty category cell is marked yellow and the row is
                // skipped. A filled one is reset to white, which clears a mark left by an earlier
                // run.
                if (dgvr.Cells[4].Value.ToString() == "")
                {
                    dgvr.Cells[4].Style.BackColor = System.Drawing.Color.Yellow;
                    continue;
                }
                else
                {
                    dgvr.Cells[4].Style.BackColor = System.Drawing.Color.White;
                }
                // The pause comes before every listed row except the first, and skipped rows do
                // not trigger it. Random.Next(1, n) returns 1 to n-1, or 1 when n is 1, and throws
                // when n is below 1. Example: textBox55 = 30 and textBox51 = 10 give a pause of 31
                // to 39 seconds.
                if (!first)
                {
                    int limit1 = int.Parse(textBox55.Text);
                    Random r = new Random();
                    int limit2 = r.Next(1, int.Parse(textBox51.Text));
                    System.Threading.Thread.Sleep(1000 * (limit1 + limit2));
                }
                first = false;
                // Loading this URL opens a fresh listing form for every row, so nothing typed for
                // the previous row carries over.
                webDriver.Url = "https://auctions.yahoo.co.jp/jp/show/submit?category=0";

                // count is a field of the form and is reset here, before this row's image uploads
                // run.
                count = 0;

                if (dgvr.Cells[16].Value != null && dgvr.Cells[16].Value.ToString().Length > 0)
                {
                    // No separator is added after "img", so the cell value must start with "/" or
                    // "\". Example: "/shoes/1.jpg" becomes "<current directory>\img\shoes\1.jpg".
                    // Columns 16 to 25 are uploaded in that order, and empty cells are passed
                    // over.
                    uploadFileYahoo(Environment.CurrentDirectory + @"\img" + dgvr.Cells[16].Value.ToString().Replace(@"/", @"\"));
                }
                if (dgvr.Cells[17].Value != null && dgvr.Cells[17].Value.ToString().Length > 0)
                {
                    uploadFileYahoo(Environment.CurrentDirectory + @"\img" + dgvr.Cells[17].Value.ToString().Replace(@"/", @"\"));
                }

                if (dgvr.Cells[18].Value != null && dgvr.Cells[18].Value.ToString().Length > 0)
                {
                    uploadFileYahoo(Environment.CurrentDirectory + @"\img" + dgvr.Cells[18].Value.ToString().Replace(@"/", @"\"));
                }

                if (dgvr.Cells[19].Value != null && dgvr.Cells[19].Value.ToString().Length > 0)
                {
                    uploadFileYahoo(Environment.CurrentDirectory + @"\img" + dgvr.Cells[19].Value.ToString().Replace(@"/", @"\"));
                }

                if (dgvr.Cells[20].Value != null && dgvr.Cells[20].Value.ToString().Length > 0)
                {
                    uploadFileYahoo(Environment.CurrentDirectory + @"\img" + dgvr.Cells[20].Value.ToString().Replace(@"/", @"\"));
                }

                if (dgvr.Cells[21].Value != null && dgvr.Cells[21].Value.ToString().Length > 0)
                {
                    uploadFileYahoo(Environment.CurrentDirectory + @"\img" + dgvr.Cells[21].Value.ToString().Replace(@"/", @"\"));
                }

                if (dgvr.Cells[22].Value != null && dgvr.Cells[22].Value.ToString().Length > 0)
                {
                    uploadFileYahoo(Environment.CurrentDirectory + @"\img" + dgvr.Cells[22].Value.ToString().Replace(@"/", @"\"));
                }

                if (dgvr.Cells[23].Value != null && dgvr.Cells[23].Value.ToString().Length > 0)
                {
                    uploadFileYahoo(Environment.CurrentDirectory + @"\img" + dgvr.Cells[23].Value.ToString().Replace(@"/", @"\"));
                }

                if (dgvr.Cells[24].Value != null && dgvr.Cells[24].Value.ToString().Length > 0)
                {
                    uploadFileYahoo(Environment.CurrentDirectory + @"\img" + dgvr.Cells[24].Value.ToString().Replace(@"/", @"\"));
                }

                if (dgvr.Cells[25].Value != null && dgvr.Cells[25].Value.ToString().Length > 0)
                {
                    uploadFileYahoo(Environment.CurrentDirectory + @"\img" + dgvr.Cells[25].Value.ToString().Replace(@"/", @"\"));
                }

                //カテゴリ
                if (dgvr.Cells[4].Value != null && webDriver.FindElements(By.Id("acMdCateChange")).Count > 0 && dgvr.Cells[4].Value.ToString().Length > 0)
                {
                    // The category cell is split on "/" into at most six levels. Missing levels
                    // stay empty and anything after the sixth is dropped. Example: "A/B/C" gives
                    // category1 = "A", category2 = "B", category3 = "C" and three empty strings.
                    string[] categories = dgvr.Cells[4].Value.ToString().Split('/');
                    string category1 = categories[0];
                    string category2 = "";
                    string category3 = "";
                    string category4 = "";
                    string category5 = "";
                    string category6 = "";
                    if (categories.Length > 1)
                    {
                        category2 = categories[1];
                    }
                    if (categories.Length > 2)
                    {
                        category3 = categories[2];
                    }

                    if (categories.Length > 3)
                    {
                        category4 = categories[3];
                    }

                    if (categories.Length > 4)
                    {
                        category5 = categories[4];
                    }
                    if (categories.Length > 5)
                    {
                        category6 = categories[5];
                    }
                    // The change-category control is clicked through JavaScript rather than
                    // WebElement.Click. The two-second sleep gives the picker time to appear
                    // before setYahooCategory works on it.
                    js.ExecuteScript("document.getElementById('acMdCateChange').click();");
                    System.Threading.Thread.Sleep(2000);
                    setYahooCategory(category1, category2, category3, category4, category5, category6);
                }
                //商品名
                if (dgvr.Cells[2].Value != null && webDriver.FindElements(By.Id("fleaTitleForm")).Count > 0 && dgvr.Cells[2].Value.ToString().Length > 0)
                {
                    // The title is typed only when the title field is on the page; otherwise it is
                    // left out without an error.
                    webDriver.FindElement(By.Id("fleaTitleForm")).SendKeys(dgvr.Cells[2].Value.ToString());
                }
                //商品説明
                if (dgvr.Cells[3].Value != null && dgvr.Cells[3].Value.ToString().Length > 0)
                {
                    // The description editor sits inside an iframe, so the driver has to switch
                    // into it to reach the element with id "0". The switch back to DefaultContent
                    // is needed because every later lookup searches the main page. Unlike the
                    // title, there is no check that the iframe exists.
                    webDriver.SwitchTo().Frame(webDriver.FindElement(By.Id("rteEditorComposition0")));
                    webDriver.FindElement(By.Id("0")).SendKeys(dgvr.Cells[3].Value.ToString());
                    webDriver.SwitchTo().DefaultContent();
                }

                //ブランド
                if (dgvr.Cells[5].Value != null && dgvr.Cells[5].Value.ToString().Length > 0 && webDriver.FindElements(By.Id("brand_line_text")).Count > 0)
                {
                    // Any exception from typing the brand is swallowed, so a brand failure never
                    // stops the row.
                    try
                    {
                        webDriver.FindElement(By.Id("brand_line_text")).SendKeys(dgvr.Cells[5].Value.ToString());
                    }
                    catch { }
                }
                //サイズ
                if (dgvr.Cells[6].Value != null && dgvr.Cells[6].Value.ToString().Length > 0 && webDriver.FindElements(By.Id("item_spec_size_selected")).Count > 0)
                {
                    try
                    {
                        // Lowering the implicit wait to one second makes a failed lookup here
                        // return quickly. It is not raised again, so the rest of this row and
                        // every later row in this run keep the one-second wait. Only the next
                        // button click restores 200 seconds.
                        webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                        SelectElement select = new SelectElement(webDriver.FindElement(By.Id("item_spec_size_selected")));
                        // Passing false to SelectByText means the option text must match the cell
                        // exactly. A mismatch throws and is swallowed here.
                        select.SelectByText(dgvr.Cells[6].Value.ToString(), false);
                    }
                    catch { }
                }
                //状態
                if (dgvr.Cells[7].Value != null && webDriver.FindElements(By.Name("istatus")).Count > 0 && dgvr.Cells[7].Value.ToString().Length > 0)
                {
                    // Unlike size, the condition select has no try block. A cell text that matches
                    // no option throws out of the handler and stops the remaining rows.
                    SelectElement select = new SelectElement(webDriver.FindElement(By.Name("istatus")));
                    select.SelectByText(dgvr.Cells[7].Value.ToString(), false);
                }
                //配送都道府県
                if (dgvr.Cells[8].Value != null && webDriver.FindElements(By.Name("loc_cd")).Count > 0 && dgvr.Cells[8].Value.ToString().Length > 0)
                {
                    // The prefecture select behaves the same way: an exact text match is required,
                    // and a mismatch ends the whole run.
                    SelectElement select = new SelectElement(webDriver.FindElement(By.Name("loc_cd")));
                    select.SelectByText(dgvr.Cells[8].Value.ToString(), false);
                }

                if (dgvr.Cells[9].Value != null && dgvr.Cells[9].Value.ToString().Length > 0)
                {
                    //送料負担
                    if (dgvr.Cells[9].Value.ToString() == "出品者")
                    {
                        // Each payer value is confirmed by looking for a matching input, but the
                        // click goes to a label at a fixed XPath. Label 1 is the seller choice and
                        // label 2 is the buyer choice. Any other cell text leaves the page's
                        // default choice.
                        if (webDriver.FindElements(By.CssSelector("input[value='seller']")).Count > 0)
                        {
                            webDriver.FindElement(By.XPath("/html/body/form/div/section[2]/div[6]/label[1]")).Click();
                        }
                    }
                    else if (dgvr.Cells[9].Value.ToString() == "落札者")
                    {
                        if (webDriver.FindElements(By.CssSelector("input[data-rapid_p='126']")).Count > 0)
                        {
                            webDriver.FindElement(By.XPath("/html/body/form/div/section[2]/div[6]/label[2]")).Click();
                        }
                    }
                }

                //配送方法
                if (dgvr.Cells[10].Value != null && dgvr.Cells[10].Value.ToString().Length > 0)
                {
                    string value = dgvr.Cells[10].Value.ToString();
                    if (value == "ヤフネコ!ネコポス")
                    {

                    }
                    else if (value == "ヤフネコ!宅急便コンパクト")
                    {
                        // Each of these four choices checks for its radio input by
                        // data-delivery-id (113 to 116). It then clicks the label at the matching
                        // list position (li[2] to li[5]). The div[*] step in the XPath matches any
                        // div child at that level.
                        if (webDriver.FindElements(By.CssSelector("input[data-delivery-id='113']")).Count > 0)
                        {
                            webDriver.FindElement(By.XPath("/html/body/form/div/div[*]/div/section[1]/div[2]/ul/li[2]/label")).Click();
                        }
                    }
                    else if (value == "ヤフネコ!宅急便")
                    {
                        if (webDriver.FindElements(By.CssSelector("input[data-delivery-id='114']")).Count > 0)
                        {
                            webDriver.FindElement(By.XPath("/html/body/form/div/div[*]/div/section[1]/div[2]/ul/li[3]/label")).Click();
                        }
                    }
                    else if (value == "ゆうパケット（おてがる版）")
                    {
                        if (webDriver.FindElements(By.CssSelector("input[data-delivery-id='115']")).Count > 0)
                        {
                            webDriver.FindElement(By.XPath("/html/body/form/div/div[*]/div/section[1]/div[2]/ul/li[4]/label")).Click();
                        }
                    }
                    else if (value == "ゆうパック（おてがる版）")
                    {
                        if (webDriver.FindElements(By.CssSelector("input[data-delivery-id='116']")).Count > 0)
                        {
                            webDriver.FindElement(By.XPath("/html/body/form/div/div[*]/div/section[1]/div[2]/ul/li[5]/label")).Click();
                        }
                    }
                    else
                    {
                        // The remaining methods sit in a collapsed section, and the wait is cut to
                        // one second so the checks below fail fast when an option is absent. The
                        // first collapsed section is clicked open only when more than one such
                        // section is present. The two-second sleep lets it expand before the
                        // option labels are searched.
                        webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                        if (webDriver.FindElements(By.CssSelector("dl[class='Overhead__body js-expand-body is-close']")).Count > 1)
                        {
                            webDriver.FindElement(By.CssSelector("dl[class='Overhead__body js-expand-body is-close']")).Click();
                            System.Threading.Thread.Sleep(2000);
                        }
                        if (value == "クリックポスト")
                        {
                            // These methods are matched by position in the expanded section. Click
                            // Post, 定形郵便, 定形外郵便 and the letter pack plus option are items 1 to 4
                            // of the first list. The letter pack light option, ゆうメール, ゆうパック and
                            // Yamato are items 1 to 4 of the second. Sagawa is the single item of
                            // the third. A value matching none of these selects nothing.
                            if (webDriver.FindElements(By.XPath("/html/body/form/div/div[*]/section/div/div/dl/dd/div/ul[1]/li[1]/label")).Count > 0)
                            {

                                webDriver.FindElement(By.XPath("/html/body/form/div/div[*]/section/div/div/dl/dd/div/ul[1]/li[1]/label")).Click();
                            }
                        }
                        else if (value == "定形郵便")
                        {
                            if (webDriver.FindElements(By.XPath("/html/body/form/div/div[*]/section/div/div/dl/dd/div/ul[1]/li[2]/label")).Count > 0)
                            {

                                webDriver.FindElement(By.XPath("/html/body/form/div/div[*]/section/div/div/dl/dd/div/ul[1]/li[2]/label")).Click();
                            }
                        }
                        else if (value == "定形外郵便")
                        {
                            if (webDriver.FindElements(By.XPath("/html/body/form/div/div[*]/section/div/div/dl/dd/div/ul[1]/li[3]/label")).Count > 0)
                            {

                                webDriver.FindElement(By.XPath("/html/body/form/div/div[*]/section/div/div/dl/dd/div/ul[1]/li[3]/label")).Click();
                            }
                        }
                        else if (value == "レターパックプラス")
                        {
                            if (webDriver.FindElements(By.XPath("/html/body/form/div/div[*]/section/div/div/dl/dd/div/ul[1]/li[4]/label")).Count > 0)
                            {

                                webDriver.FindElement(By.XPath("/html/body/form/div/div[*]/section/div/div/dl/dd/div/ul[1]/li[4]/label")).Click();
                            }
                        }
                        else if (value == "レターパックライト")
                        {
                            if (webDriver.FindElements(By.XPath("/html/body/form/div/div[*]/section/div/div/dl/dd/div/ul[2]/li[1]/label")).Count > 0)
                            {

                                webDriver.FindElement(By.XPath("/html/body/form/div/div[*]/section/div/div/dl/dd/div/ul[2]/li[1]/label")).Click();
                            }
                        }
                        else if (value == "ゆうメール")
                        {
                            if (webDriver.FindElements(By.XPath("/html/body/form/div/div[*]/section/div/div/dl/dd/div/ul[2]/li[2]/label")).Count > 0)
                            {

                                webDriver.FindElement(By.XPath("/html/body/form/div/div[*]/section/div/div/dl/dd/div/ul[2]/li[2]/label")).Click();
                            }
                        }
                        else if (value == "ゆうパック")
                        {
                            if (webDriver.FindElements(By.XPath("/html/body/form/div/div[*]/section/div/div/dl/dd/div/ul[2]/li[3]/label")).Count > 0)
                            {

                                webDriver.FindElement(By.XPath("/html/body/form/div/div[*]/section/div/div/dl/dd/div/ul[2]/li[3]/label")).Click();
                            }
                        }
                        else if (value == "宅急便（ヤマト）")
                        {
                            if (webDriver.FindElements(By.XPath("/html/body/form/div/div[*]/section/div/div/dl/dd/div/ul[2]/li[4]/label")).Count > 0)
                            {

                                webDriver.FindElement(By.XPath("/html/body/form/div/div[*]/section/div/div/dl/dd/div/ul[2]/li[4]/label")).Click();
                            }
                        }
                        else if (value == "飛脚宅配便（佐川）")
                        {
                            if (webDriver.FindElements(By.XPath("/html/body/form/div/div[*]/section/div/div/dl/dd/div/ul[3]/li/label")).Count > 0)
                            {

                                webDriver.FindElement(By.XPath("/html/body/form/div/div[*]/section/div/div/dl/dd/div/ul[3]/li/label")).Click();
                            }
                        }
                    }
                }

                //発送日目安
                if (dgvr.Cells[11].Value != null && dgvr.Cells[11].Value.ToString().Length > 0)
                {
                    // "1〜2日" clicks nothing, while "2〜3日" and "3〜7日" click the second and third
                    // labels at this XPath. Any other text leaves the page as it is.
                    if (dgvr.Cells[11].Value.ToString() == "1〜2日")
                    {

                    }
                    else if (dgvr.Cells[11].Value.ToString() == "2〜3日")
                    {
                        if (webDriver.FindElements(By.XPath("/html/body/form/div/div[*]/div[2]/label[2]")).Count > 0)
                        {
                            webDriver.FindElement(By.XPath("/html/body/form/div/div[*]/div[2]/label[2]")).Click();
                        }
                    }
                    else if (dgvr.Cells[11].Value.ToString() == "3〜7日")
                    {
                        if (webDriver.FindElements(By.XPath("/html/body/form/div/div[*]/div[2]/label[3]")).Count > 0)
                        {
                            webDriver.FindElement(By.XPath("/html/body/form/div/div[*]/div[2]/label[3]")).Click();
                        }
                    }

                }

                //オークション終了日
                if (dgvr.Cells[12].Value != null && dgvr.Cells[12].Value.ToString().Length > 0)
                {
                    // The cell must contain at least one "/": the part before it is matched
                    // against the ClosingYMD options and the part after it against ClosingTime.
                    // Example: "X/Y" selects "X" and then "Y", and any further parts are ignored.
                    // Neither select is checked for presence, so a missing select waits out the
                    // implicit wait and throws.
                    string[] tmp = dgvr.Cells[12].Value.ToString().Split('/');
                    SelectElement select = new SelectElement(webDriver.FindElement(By.Id("ClosingYMD")));
                    select.SelectByText(tmp[0], false);
                    select = new SelectElement(webDriver.FindElement(By.Id("ClosingTime")));
                    select.SelectByText(tmp[1], false);
                }

                //価格
                if (dgvr.Cells[13].Value != null && dgvr.Cells[13].Value.ToString().Length > 0)
                {
                    // For "オークション", the first price-type label is clicked and column 14 goes into
                    // the start price field. When column 15 is filled, the buy-now header is
                    // clicked to open its field before that price is typed.
                    if (dgvr.Cells[13].Value.ToString() == "オークション")
                    {
                        if (webDriver.FindElements(By.XPath("/html/body/form/div/section[4]/div[3]/div[2]/label[1]")).Count > 0)
                        {
                            webDriver.FindElement(By.XPath("/html/body/form/div/section[4]/div[3]/div[2]/label[1]")).Click();
                        }
                        if (dgvr.Cells[14].Value != null && dgvr.Cells[14].Value.ToString().Length > 0)
                        {
                            if (webDriver.FindElements(By.Id("auc_StartPrice")).Count > 0)
                            {
                                webDriver.FindElement(By.Id("auc_StartPrice")).SendKeys(dgvr.Cells[14].Value.ToString());
                            }
                        }
                        if (dgvr.Cells[15].Value != null && dgvr.Cells[15].Value.ToString().Length > 0)
                        {
                            if (webDriver.FindElements(By.XPath("/html/body/form/div/section[4]/div[4]/div[3]/dl/dt")).Count > 0)
                            {
                                webDriver.FindElement(By.XPath("/html/body/form/div/section[4]/div[4]/div[3]/dl/dt")).Click();
                            }
                            if (webDriver.FindElements(By.Id("auc_BidOrBuyPrice")).Count > 0)
                            {
                                webDriver.FindElement(By.Id("auc_BidOrBuyPrice")).SendKeys(dgvr.Cells[15].Value.ToString());
                            }
                        }

                    }
                    else if (dgvr.Cells[13].Value.ToString() == "フリマ（定額）")
                    {
                        // For "フリマ（定額）", the second price-type label is clicked and column 14 goes
                        // into the fixed-price field. Column 15 is not used in this branch, and
                        // any other price-type text leaves the price section untouched.
                        if (webDriver.FindElements(By.XPath("/html/body/form/div/section[4]/div[3]/div[2]/label[2]")).Count > 0)
                        {
                            webDriver.FindElement(By.XPath("/html/body/form/div/section[4]/div[3]/div[2]/label[2]")).Click();
                        }
                        if (dgvr.Cells[14].Value != null && dgvr.Cells[14].Value.ToString().Length > 0)
                        {
                            if (webDriver.FindElements(By.Id("auc_BidOrBuyPrice_buynow")).Count > 0)
                            {
                                webDriver.FindElement(By.Id("auc_BidOrBuyPrice_buynow")).SendKeys(dgvr.Cells[14].Value.ToString());
                            }
                        }

                    }
                }

                // Confirming moves to a preview page, and the sleep gives it time to load before
                // the submit button is searched. If no confirm button is found, the submit search
                // still runs on the current page.
                if (webDriver.FindElements(By.CssSelector("input[value='確認する']")).Count > 0)
                {
                    webDriver.FindElement(By.CssSelector("input[value='確認する']")).Click();
                    System.Threading.Thread.Sleep(2000);
                }

                // Clicking this button completes the listing for the row. The loop then moves to
                // the next row, whose URL load leaves this page.
                if (webDriver.FindElements(By.Id("auc_preview_submit_up")).Count > 0)
                {
                    webDriver.FindElement(By.Id("auc_preview_submit_up")).Click();
                    System.Threading.Thread.Sleep(2000);
                }
            }
            // The message is shown once after all rows, whether or not any row was listed or
            // highlighted as skipped.
            MessageBox.Show("出品処理が完了しました。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
