/*
 * Automates price changes on Mercari listings through one Selenium Chrome driver kept in the
 * form's webDriver field, using dataGridView3 as the working table. getItemListForChangePrice
 * pages through the listings, opens each collected item and adds a row with its ID, title, current
 * price and proposed prices. button12 recomputes the proposed prices in bulk, and button19
 * validates the rows and then calls changePrice, which submits new prices, can put the current
 * price back, and ends with changePriceCheck to verify and retry those restores.
 * getItemListForChangePrice, changePrice and button26_Click create the driver when the field is
 * null, and button27_Click disposes it. The other handlers export to CSV or Excel, select or
 * filter rows, and draw row numbers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Remote;
using OpenQA.Selenium.Support.UI;

namespace AllInOneAutoMationTool
{
    public partial class MercariAutoTradeTool : Form
    {
        /// <summary>
        /// Fills dataGridView3 with the listings that carry the awaiting label. textBox38 switches
        /// between two modes. When it is empty, the grid is cleared and every listings page is
        /// read, and rows are appended. When it holds text, the grid is kept, the scan stops at the
        /// first listing whose link contains that text, and only the listings before it are
        /// inserted at the top.
        /// </summary>
        private void getItemListForChangePrice()
        {

            if (textBox38.Text.Length == 0)
            {
                // The grid is cleared only for a full fetch. A partial fetch keeps the existing
                // rows so new ones can go above them.
                this.dataGridView3.Rows.Clear();
            }

            if (webDriver == null)
            {
                // Opens Chrome with a persistent user data directory, so the browser keeps the
                // profile's saved session. textBox7 overrides the default directory under the
                // current Windows user's Chrome data folder.
                ChromeDriverService ds = ChromeDriverService.CreateDefaultService();
                ds.HideCommandPromptWindow = true;
                ChromeOptions myChromeOptions = new ChromeOptions();

                string userDataDir = "C:/Users/" + System.Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                if (textBox7.Text.Length > 0)
                {
                    userDataDir = textBox7.Text;
                }

                myChromeOptions.AddArgument("user-data-dir=" + userDataDir);
                myChromeOptions.AddArgument("--no-sandbox");
                myChromeOptions.AddArgument("--start-maximized");

                webDriver = new ChromeDriver(ds, myChromeOptions);
            }
            // Retry loop for a lost browser. Each pass starts again from the first listings page
            // with empty lists. Rows already added to the grid by an interrupted pass stay there.
            while (true)
            {
                try
                {
                    webDriver.Url = "https://jp.mercari.com/mypage/listings";

                    // Three parallel lists, filled together for each matching listing and later
                    // read back by the same index i.
                    List<String> items = new List<String>();
                    List<String> likeCounts = new List<String>();
                    List<String> commentCounts = new List<String>();

                    while (true)
                    {
                        bool isStopped = false;
                        int elementCount = 0;
                        // The count is taken once per page. Each later access queries the list
                        // again and indexes it by i, so the page's items are assumed to keep their
                        // count and order while it is scanned.
                        elementCount = webDriver.FindElements(By.TagName("mer-list-item")).Count;

                        for (int i = 0; i < elementCount; i++)
                        {
                            if (textBox38.Text.Length > 0)
                            {
                                // Stop marker found. The collected items are reversed so that
                                // inserting each at row 0 keeps page order. For example, [A, B, C]
                                // becomes [C, B, A], and inserting C, then B, then A at the top
                                // leaves A, B, C above the old rows.
                                if (webDriver.FindElements(By.TagName("mer-list-item"))[i].GetAttribute("href").Contains(textBox38.Text))
                                {
                                    List<String> tempItem = new List<String>();
                                    for (int c = items.Count - 1; c >= 0; c--)
                                    {
                                        tempItem.Add(items[c]);
                                    }
                                    items = tempItem;
                                    likeCounts.Reverse();
                                    commentCounts.Reverse();
                                    isStopped = true;
                                    break;
                                }
                            }

                            try
                            {
                                // A one-second implicit wait caps how long FindElements waits on a
                                // listing that lacks the label, which is the usual case for most
                                // rows.
                                webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);

                                // The attribute selector compares the whole class attribute as one
                                // string, so it matches only an element whose class is exactly
                                // "item-label awaiting".
                                if (webDriver.FindElements(By.TagName("mer-list-item"))[i].FindElements(By.CssSelector("div[class='item-label awaiting']")).Count > 0)
                                {
                                    items.Add(webDriver.FindElements(By.TagName("mer-list-item"))[i].GetAttribute("href"));
                                    // The first listing-item-count element is taken as the like
                                    // count and the second as the comment count. Any lookup
                                    // failure in this block is swallowed and the listing is
                                    // skipped.
                                    likeCounts.Add(webDriver.FindElements(By.TagName("mer-list-item"))[i].FindElements(By.ClassName("listing-item-count"))[0].Text);
                                    commentCounts.Add(webDriver.FindElements(By.TagName("mer-list-item"))[i].FindElements(By.ClassName("listing-item-count"))[1].Text);
                                }
                            }
                            catch
                            {

                            }
                        }

                        if (isStopped)
                        {
                            break;
                        }

                        // Moves to the next page only when the next-page cell exists and the
                        // current page had items. It navigates to that cell's link href instead of
                        // clicking it. A missing link, an empty page or no next cell ends the
                        // scan.
                        if (webDriver.FindElements(By.CssSelector("li[class='pager-next pager-cell']")).Count > 0)
                        {
                            if (elementCount > 0)
                            {
                                webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                                try
                                {
                                    IWebElement nextButton = webDriver.FindElement(By.CssSelector("li[class='pager-next pager-cell']"));
                                    String nextUrl = nextButton.FindElement(By.TagName("a")).GetAttribute("href");

                                    webDriver.Url = nextUrl;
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

                    // Second phase: each collected listing URL is opened in turn to read its title
                    // and price.
                    for (int i = 0; i < items.Count; i++)
                    {
                        webDriver.Url = items[i];

                        String itemId = "";
                        String itemTitle = "";
                        String itemPrice = "";
                        String itemClosingPrice = "";

                        // The item ID is the URL with its prefix and any slashes removed. For
                        // example, ".../item/m123/" gives "m123".
                        itemId = webDriver.Url.Replace("https://jp.mercari.com/item/", "");
                        itemId = itemId.Replace("/", "");
                        if (webDriver.FindElements(By.ClassName("item-name")).Count > 0)
                        {
                            itemTitle = webDriver.FindElement(By.ClassName("item-name")).Text;
                        }
                        if (webDriver.FindElements(By.CssSelector("span[class='item-price bold']")).Count > 0)
                        {
                            itemPrice = webDriver.FindElement(By.CssSelector("span[class='item-price bold']")).Text;
                            // Substring(1) drops the leading currency sign and the commas are
                            // removed. For example, "¥1,500" becomes "1500". With textBox5 at 100,
                            // the proposed price is 1400. If textBox5 is empty or not numeric,
                            // int.Parse throws, and the outer catch ends the fetch with the error
                            // message.
                            itemPrice = itemPrice.Substring(1).Replace(",", "");
                            itemClosingPrice = (int.Parse(itemPrice) - int.Parse(textBox5.Text)).ToString();
                        }

                        if (textBox38.Text.Length > 0)
                        {
                            // Column layout: 0 check box (unchecked), 1 ID, 2 title, 3 run count,
                            // 4 last run, 5 previous new price (all three empty), 6 current price,
                            // 7 and 8 both set to the proposed price, 9 restore flag (on), 10
                            // result, 11 likes, 12 comments, 13 empty, 14 a sequence number taken
                            // from the row count at insert time.
                            dataGridView3.Rows.Insert(0, new object[] { false, itemId, itemTitle, "", "", "", itemPrice, itemClosingPrice, itemClosingPrice, true, "", likeCounts[i], commentCounts[i], "", (dataGridView3.Rows.Count + 1) });
                        }
                        else
                        {
                            dataGridView3.Rows.Add(new object[] { false, itemId, itemTitle, "", "", "", itemPrice, itemClosingPrice, itemClosingPrice, true, "", likeCounts[i], commentCounts[i], "", (dataGridView3.Rows.Count + 1) });
                        }

                    }
                }
                catch (Exception error)
                {
                    //データを取得している途中でブラウザを閉じた時に発生
                    if (error.Message.Contains("chrome not reachable") || error.Message.Contains("no such window"))
                    {
                        // Only these two driver messages count as a closed browser. The driver is
                        // then rebuilt with the same options and the whole fetch starts again.
                        ChromeDriverService ds = ChromeDriverService.CreateDefaultService();
                        ds.HideCommandPromptWindow = true;
                        ChromeOptions myChromeOptions = new ChromeOptions();

                        string userDataDir = "C:/Users/" + System.Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                        if (textBox7.Text.Length > 0)
                        {
                            userDataDir = textBox7.Text;
                        }

                        myChromeOptions.AddArgument("user-data-dir=" + userDataDir);
                        myChromeOptions.AddArgument("--no-sandbox");
                        myChromeOptions.AddArgument("--start-maximized");

                        webDriver.Dispose();
                        webDriver = new ChromeDriver(ds, myChromeOptions);

                        continue;
                    }
                    MessageBox.Show("出品中商品の取得中にエラーが発生しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Reached on success and on any error other than a lost browser. Those other
                // errors are shown in a message first.
                break;

            }
        }

        /// <summary>
        /// Handles every checked row in grid order: it enters the cell 7 price on the item's edit
        /// page and submits it. When the restore flag in cell 9 is set, it waits a random time and
        /// submits the cell 6 price again. It then updates the run count and timestamp and hands
        /// over to changePriceCheck.
        /// </summary>
        private void changePrice()
        {
            if (webDriver == null)
            {
                ChromeDriverService ds = ChromeDriverService.CreateDefaultService();
                ds.HideCommandPromptWindow = true;
                ChromeOptions myChromeOptions = new ChromeOptions();

                string userDataDir = "C:/Users/" + System.Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                if (textBox7.Text.Length > 0)
                {
                    userDataDir = textBox7.Text;
                }

                myChromeOptions.AddArgument("user-data-dir=" + userDataDir);
                myChromeOptions.AddArgument("--no-sandbox");
                myChromeOptions.AddArgument("--start-maximized");

                webDriver = new ChromeDriver(ds, myChromeOptions);
                // A new driver lands on the listings page first. Each row then navigates to its
                // own edit URL anyway.
                webDriver.Url = "https://jp.mercari.com/mypage/listings";
            }
            bool isFirstData = true;
            for (int i = 0; i < dataGridView3.Rows.Count; i++)
            {
                if (!bool.Parse(dataGridView3.Rows[i].Cells[0].Value.ToString()))
                {
                    continue;
                }
                // The textBox8 interval, in seconds, is slept between checked rows only, never
                // before the first one. A non-numeric value throws here.
                if (!isFirstData)
                {
                    int intervalSec = int.Parse(textBox8.Text);
                    System.Threading.Thread.Sleep(1000 * intervalSec);
                }

                isFirstData = false;

                DataGridViewRow r = this.dataGridView3.Rows[i];

                webDriver.Url = "https://jp.mercari.com/sell/edit/" + r.Cells[1].Value.ToString();
                // A fixed two-second pause lets the edit form load before the price input is
                // searched for.
                System.Threading.Thread.Sleep(2000);

                // Cell 7 holds the new price. Zero or less marks the row as invalid and leaves the
                // price field as it is, unsubmitted.
                int updatePrice1 = int.Parse(r.Cells[7].Value.ToString());

                // The price input is located by an absolute XPath into the edit form, so the
                // typing is skipped without error when the form layout differs and nothing
                // matches.
                if (updatePrice1 > 0)
                {
                    if (webDriver.FindElements(By.XPath("//*[@id='sell-container']/div/div/form[1]/div[5]/div/ul/li[1]/div/div/div/input")).Count > 0)
                    {
                        // Clears and retypes the price until the input reads back exactly the cell
                        // text. Only that match ends the loop.
                        while (true)
                        {
                            webDriver.FindElement(By.XPath("//*[@id='sell-container']/div/div/form[1]/div[5]/div/ul/li[1]/div/div/div/input")).Clear();
                            webDriver.FindElement(By.XPath("//*[@id='sell-container']/div/div/form[1]/div[5]/div/ul/li[1]/div/div/div/input")).SendKeys(r.Cells[7].Value.ToString());

                            if (webDriver.FindElement(By.XPath("//*[@id='sell-container']/div/div/form[1]/div[5]/div/ul/li[1]/div/div/div/input")).GetAttribute("value") == r.Cells[7].Value.ToString())
                            {
                                break;
                            }
                        }

                    }
                }
                else
                {
                    r.Cells[10].Value = "変更後の金額不正";
                }


                // The submit button is clicked only for a positive price. After it is clicked,
                // cell 5 keeps the submitted price, and button12's previous-price modes use that
                // as their base.
                if (updatePrice1 > 0 && webDriver.FindElements(By.XPath("//*[@id='sell-container']/div/div/form[2]/div/button")).Count > 0)
                {
                    webDriver.FindElement(By.XPath("//*[@id='sell-container']/div/div/form[2]/div/button")).Click();
                    r.Cells[10].Value = "価格改定済み";
                    r.Cells[5].Value = r.Cells[7].Value;
                }

                // Restore step: after a random pause of 13 to 19 seconds (Next excludes its upper
                // bound), the edit page is reopened and the current price from cell 6 is
                // submitted. The result text is overwritten only if the submit button is found.
                if (bool.Parse(r.Cells[9].Value.ToString()))
                {
                    Random rand = new Random();
                    int val = rand.Next(13, 20);
                    System.Threading.Thread.Sleep(1000 * val);

                    webDriver.Url = "https://jp.mercari.com/sell/edit/" + r.Cells[1].Value.ToString();
                    System.Threading.Thread.Sleep(2000);




                    if (webDriver.FindElements(By.XPath("//*[@id='sell-container']/div/div/form[1]/div[5]/div/ul/li[1]/div/div/div/input")).Count > 0)
                    {
                        while (true)
                        {
                            webDriver.FindElement(By.XPath("//*[@id='sell-container']/div/div/form[1]/div[5]/div/ul/li[1]/div/div/div/input")).Clear();
                            webDriver.FindElement(By.XPath("//*[@id='sell-container']/div/div/form[1]/div[5]/div/ul/li[1]/div/div/div/input")).SendKeys(r.Cells[6].Value.ToString()); //現在価格に戻す

                            if (webDriver.FindElement(By.XPath("//*[@id='sell-container']/div/div/form[1]/div[5]/div/ul/li[1]/div/div/div/input")).GetAttribute("value") == r.Cells[6].Value.ToString())
                            {
                                break;
                            }
                        }

                    }

                    if (webDriver.FindElements(By.XPath("//*[@id='sell-container']/div/div/form[2]/div/button")).Count > 0)
                    {
                        webDriver.FindElement(By.XPath("//*[@id='sell-container']/div/div/form[2]/div/button")).Click();
                        r.Cells[10].Value = "元の価格に戻す済み";
                    }
                }

                // Cell 3 counts runs, starting at 1 from the empty string set when the row was
                // created. Cell 4 records when this row was last processed.
                if (r.Cells[3].Value.ToString() == "")
                {
                    r.Cells[3].Value = 1;
                }
                else
                {
                    r.Cells[3].Value = int.Parse(r.Cells[3].Value.ToString()) + 1;
                }
                
                r.Cells[4].Value = DateTime.Now;

            }

            // Runs unconditionally after all rows, so the verification pass follows even when no
            // checked row had the restore flag.
            changePriceCheck();
        }

        /// <summary>
        /// Verifies the restores. For each checked row with the restore flag, it reads the live
        /// price on the item page and, if it differs from cell 6, submits cell 6 again through the
        /// edit page. Any exception in a row turns that row yellow and sets its result to the error
        /// text. The driver is expected to exist already.
        /// </summary>
        private void changePriceCheck()
        {
            bool retryNeeded;
            int errCnt = 0;

            do
            {
                for (int i = 0; i < dataGridView3.Rows.Count; i++)
                {
                    if (!bool.Parse(dataGridView3.Rows[i].Cells[0].Value.ToString()))
                    {
                        continue;
                    }

                    DataGridViewRow r = this.dataGridView3.Rows[i];
                    if (bool.Parse(r.Cells[9].Value.ToString()))
                    {
                        try
                        {
                            webDriver.Url = "https://jp.mercari.com/item/" + r.Cells[1].Value.ToString();

                            if (webDriver.FindElements(By.CssSelector("span[class='item-price bold']")).Count > 0)
                            {
                                String temp = webDriver.FindElement(By.CssSelector("span[class='item-price bold']")).Text;
                                // The page price is normalized the same way as during the fetch
                                // and compared as text with cell 6. For example, "¥1,500" gives
                                // "1500".
                                temp = temp.Substring(1).Replace(",", "");

                                if (temp != r.Cells[6].Value.ToString())
                                {
                                    webDriver.Url = "https://jp.mercari.com/sell/edit/" + r.Cells[1].Value.ToString();
                                    System.Threading.Thread.Sleep(2000);
                                    if (webDriver.FindElements(By.XPath("//*[@id='sell-container']/div/div/form[1]/div[5]/div/ul/li[1]/div/div/div/input")).Count > 0)
                                    {
                                        while (true)
                                        {
                                            webDriver.FindElement(By.XPath("//*[@id='sell-container']/div/div/form[1]/div[5]/div/ul/li[1]/div/div/div/input")).Clear();
                                            webDriver.FindElement(By.XPath("//*[@id='sell-container']/div/div/form[1]/div[5]/div/ul/li[1]/div/div/div/input")).SendKeys(r.Cells[6].Value.ToString());

                                            if (webDriver.FindElement(By.XPath("//*[@id='sell-container']/div/div/form[1]/div[5]/div/ul/li[1]/div/div/div/input")).GetAttribute("value") == r.Cells[6].Value.ToString())
                                            {
                                                break;
                                            }
                                        }

                                    }

                                    if (webDriver.FindElements(By.XPath("//*[@id='sell-container']/div/div/form[2]/div/button")).Count > 0)
                                    {
                                        webDriver.FindElement(By.XPath("//*[@id='sell-container']/div/div/form[2]/div/button")).Click();
                                        r.Cells[10].Value = "元の価格に戻す済み";
                                    }
                                }
                            }
                        }
                        catch
                        {
                            this.dataGridView3.Rows[i].DefaultCellStyle.BackColor = Color.Yellow;
                            r.Cells[10].Value = "エラー";
                        }
                    }
                }

                // The whole pass repeats while any checked row with the restore flag has a result
                // other than the restored text, at most 51 times.
                retryNeeded = false;

                for (int i = 0; i < dataGridView3.Rows.Count; i++)
                {
                    if (!bool.Parse(dataGridView3.Rows[i].Cells[0].Value.ToString()))
                    {
                        continue;
                    }

                    DataGridViewRow r = this.dataGridView3.Rows[i];
                    if (bool.Parse(r.Cells[9].Value.ToString()))
                    {
                        if (r.Cells[10].Value.ToString() != "元の価格に戻す済み")
                        {
                            retryNeeded = true;
                        }
                    }

                }

                // errCnt counts whole passes. The loop stops after the 51st pass even if some rows
                // still lack the restored text.
                errCnt++;
                if (errCnt > 50)
                {
                    break;
                }
            } while (retryNeeded);
        }

        /// <summary>
        /// Start button for price changes. It needs a non-empty interval in textBox8 and a value in
        /// cell 7 of every checked row. Rows that fail are marked yellow, passing cells are reset
        /// to white, and nothing is submitted until all checked rows pass.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            // 出品間隔
            if (textBox8.Text.Length == 0)
            {
                MessageBox.Show("出品間隔時間を設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            bool isEmptyNewPrice = false;

            for (int i = 0; i < dataGridView3.Rows.Count; i++)
            {
                if (!bool.Parse(dataGridView3.Rows[i].Cells[0].Value.ToString()))
                {
                    continue;
                }

                DataGridViewRow r = this.dataGridView3.Rows[i];
                // Only null is rejected here. An empty string or a value of zero or less in cell 7
                // still reaches changePrice, which marks rows with a value of zero or less as
                // invalid.
                if (r.Cells[7].Value == null)
                {
                    r.Cells[7].Style.BackColor = Color.Yellow;
                    isEmptyNewPrice = true;
                }
                else
                {
                    r.Cells[7].Style.BackColor = Color.White;
                }
            }

            if (isEmptyNewPrice)
            {
                MessageBox.Show("変更後金額が未設定の商品があります。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            changePrice();
            MessageBox.Show("価格変更処理が完了しました。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Writes the whole of dataGridView3, checked or not and visible or not, to the textBox9
        /// path in the system default encoding. The existing file is overwritten, and the path is
        /// saved to application settings. An empty grid writes no file and leaves the setting
        /// unchanged.
        /// </summary>
        private void writeToPriceCsv()
        {
            DataGridView dgv = this.dataGridView3;
            if (dgv.RowCount == 0)
            {
                return;
            }

            System.IO.StreamWriter sw = new StreamWriter(textBox9.Text, false, Encoding.Default);
            // The header names grid columns 1 to 14. The check box column 0 is not exported.
            sw.Write("商品ID,");
            sw.Write("商品名,");
            sw.Write("完了数,");
            sw.Write("最終更新日,");
            sw.Write("前回変更後の金額,");
            sw.Write("現在の金額,");
            sw.Write("更新金額１,");
            sw.Write("更新金額２,");
            sw.Write("元の価格に戻す,");
            sw.Write("実行結果,");
            sw.Write("いいね数,");
            sw.Write("コメント数,");
            sw.Write("出品日付,");
            sw.Write("番号");
            sw.WriteLine();
            for (int i = 0; i < dgv.RowCount; i++)
            {
                sw.Write(dgv[1, i].Value?.ToString() + ",");
                // Fields are joined with bare commas and no quoting. Commas are stripped from the
                // title so that titles containing them do not add extra columns. Unlike the other
                // cells, the title is read without a null check.
                sw.Write(dgv[2, i].Value.ToString().Replace(",", "") + ",");
                sw.Write(dgv[3, i].Value?.ToString() + ",");
                sw.Write(dgv[4, i].Value?.ToString() + ",");
                sw.Write(dgv[5, i].Value?.ToString() + ",");
                sw.Write(dgv[6, i].Value?.ToString() + ",");
                sw.Write(dgv[7, i].Value?.ToString() + ",");
                sw.Write(dgv[8, i].Value?.ToString() + ",");
                sw.Write(dgv[9, i].Value?.ToString() + ",");
                sw.Write(dgv[10, i].Value?.ToString() + ",");
                sw.Write(dgv[11, i].Value?.ToString() + ",");
                sw.Write(dgv[12, i].Value?.ToString() + ",");
                sw.Write(dgv[13, i].Value?.ToString() + ",");
                sw.Write(dgv[14, i].Value);
                sw.WriteLine();
            }

            sw.Close();

            //Settingsに保存
            Properties.Settings.Default.mercariPricePath = textBox9.Text;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Requires a CSV path before exporting. A grid with no rows still shows the completion
        /// message although nothing was written.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            if (textBox9.Text == "")
            {
                MessageBox.Show("CSVファイルを指定してください。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            writeToPriceCsv();

            MessageBox.Show("CSV出力が完了しました。");
        }

        /// <summary>
        /// Bulk-sets the two proposed prices for checked rows from the textBox5 step and the
        /// comboBox2 mode. "Current" modes start from cell 6 and "previous" modes start from cell
        /// 5. Cell 8 moves one more step in the same direction. For example, current 1500, step
        /// 100, lowering gives cell 7 = 1400 and cell 8 = 1300.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            if (textBox5.Text.Length == 0)
            {
                MessageBox.Show("変更する金額を設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            for (int i = 0; i < dataGridView3.Rows.Count; i++)
            {

                if (!bool.Parse(dataGridView3.Rows[i].Cells[0].Value.ToString()))
                {
                    continue;
                }

                DataGridViewRow r = this.dataGridView3.Rows[i];

                if (comboBox2.Text == "現在金額値下げ")
                {
                    r.Cells[7].Value = int.Parse(r.Cells[6].Value.ToString()) - int.Parse(textBox5.Text);
                    r.Cells[8].Value = int.Parse(r.Cells[7].Value.ToString()) - int.Parse(textBox5.Text);
                }
                else if (comboBox2.Text == "現在金額値上げ")
                {
                    r.Cells[7].Value = int.Parse(r.Cells[6].Value.ToString()) + int.Parse(textBox5.Text);
                    r.Cells[8].Value = int.Parse(r.Cells[7].Value.ToString()) + int.Parse(textBox5.Text);
                }
                else if (comboBox2.Text == "前回金額値下げ")
                {
                    // The previous-price modes skip rows with no earlier submitted price (cell 5
                    // empty), so those rows keep their old cell 7 and cell 8.
                    if (r.Cells[5].Value.ToString() != "")
                    {
                        r.Cells[7].Value = int.Parse(r.Cells[5].Value.ToString()) - int.Parse(textBox5.Text);
                        r.Cells[8].Value = int.Parse(r.Cells[7].Value.ToString()) - int.Parse(textBox5.Text);
                    }
                }
                else if (comboBox2.Text == "前回金額値上げ")
                {
                    if (r.Cells[5].Value.ToString() != "")
                    {
                        r.Cells[7].Value = int.Parse(r.Cells[5].Value.ToString()) + int.Parse(textBox5.Text);
                        r.Cells[8].Value = int.Parse(r.Cells[7].Value.ToString()) + int.Parse(textBox5.Text);
                    }
                }
                // Prices of 300 or less only get the invalid text in the result cell. changePrice
                // still submits any positive cell 7 value and overwrites that text. Any other
                // comboBox2 text leaves the prices as they were, and this check still runs.
                if (int.Parse(r.Cells[7].Value.ToString()) <= 300)
                {
                    r.Cells[10].Value = "変更後の金額不正";
                }
            }
            MessageBox.Show("一括価格変更が完了しました。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Unchecks every row, then checks the 1-based inclusive range textBox11 to textBox10. A
        /// bound equal to or above the row count falls back to the first or last row. For example,
        /// with 10 rows, 3 to 5 checks indices 2 to 4, and 3 to 12 checks rows 3 to 10.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridView3.Rows.Count; i++)
            {
                dataGridView3.Rows[i].Cells[0].Value = false;
            }

            int from = 1;
            int to = dataGridView3.Rows.Count;
            if (int.Parse(textBox11.Text) < dataGridView3.Rows.Count)
            {
                from = int.Parse(textBox11.Text);
            }
            if (int.Parse(textBox10.Text) < dataGridView3.Rows.Count)
            {
                to = int.Parse(textBox10.Text);
            }
            for (int i = from - 1; i < to; i++)
            {
                dataGridView3.Rows[i].Cells[0].Value = true;
            }
        }

        /// <summary>
        /// Mirror of button20_Click: checks every row, then unchecks the same 1-based range, with
        /// the same fallback for bounds at or above the row count.
        /// </summary>
        private void button11_Click_1(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridView3.Rows.Count; i++)
            {
                dataGridView3.Rows[i].Cells[0].Value = true;
            }

            int from = 1;
            int to = dataGridView3.Rows.Count;
            if (int.Parse(textBox11.Text) < dataGridView3.Rows.Count)
            {
                from = int.Parse(textBox11.Text);
            }
            if (int.Parse(textBox10.Text) < dataGridView3.Rows.Count)
            {
                to = int.Parse(textBox10.Text);
            }
            for (int i = from - 1; i < to; i++)
            {
                dataGridView3.Rows[i].Cells[0].Value = false;
            }
        }

        /// <summary>
        /// Draws the 1-based row number right-aligned in the row header, inset by 2 pixels, using
        /// the row's inherited font and color. Nothing is drawn when headers are hidden.
        /// </summary>
        private void dataGridView3_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (dgv.RowHeadersVisible)
            {
                Rectangle rect = new Rectangle(e.RowBounds.Left, e.RowBounds.Top,
                    dgv.RowHeadersWidth, e.RowBounds.Height);
                rect.Inflate(-2, -2);
                TextRenderer.DrawText(e.Graphics,
                    (e.RowIndex + 1).ToString(),
                    e.InheritedRowStyle.Font, rect,
                    e.InheritedRowStyle.ForeColor,
                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            }
        }

        /// <summary>
        /// Shows only rows whose title (cell 2) or ID (cell 1) contains the textBox12 text,
        /// depending on comboBox10. An empty search text matches every row, and any other combo
        /// value leaves visibility unchanged.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridView3.Rows.Count; i++)
            {
                DataGridViewRow r = this.dataGridView3.Rows[i];
                if (comboBox10.Text == "商品名")
                {
                    if (r.Cells[2].Value.ToString().Contains(textBox12.Text))
                    {
                        dataGridView3.Rows[i].Visible = true;
                    }
                    else
                    {
                        dataGridView3.Rows[i].Visible = false;
                    }
                }
                else if (comboBox10.Text == "商品ID")
                {
                    if (r.Cells[1].Value.ToString().Contains(textBox12.Text))
                    {
                        dataGridView3.Rows[i].Visible = true;
                    }
                    else
                    {
                        dataGridView3.Rows[i].Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Same row-number drawing as dataGridView3_RowPostPaint, used for another grid.
        /// </summary>
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (dgv.RowHeadersVisible)
            {
                Rectangle rect = new Rectangle(e.RowBounds.Left, e.RowBounds.Top,
                    dgv.RowHeadersWidth, e.RowBounds.Height);
                rect.Inflate(-2, -2);
                TextRenderer.DrawText(e.Graphics,
                    (e.RowIndex + 1).ToString(),
                    e.InheritedRowStyle.Font, rect,
                    e.InheritedRowStyle.ForeColor,
                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            }
        }

        /// <summary>
        /// Copies the saved last-number setting for the chosen category into textBox17. Selections
        /// not listed leave the text box unchanged.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.Text == "出品した商品 - 出品中")
            {
                textBox17.Text = Properties.Settings.Default.listingLastNo;
            } else if (comboBox1.Text == "出品した商品 - 取引中")
            {
                textBox17.Text = Properties.Settings.Default.inprogressLastNo;
            }
            else if (comboBox1.Text == "出品した商品 - 売却済み")
            {
                textBox17.Text = Properties.Settings.Default.completedLastNo;
            }
            else if (comboBox1.Text == "購入した商品 - 取引中")
            {
                textBox17.Text = Properties.Settings.Default.purchaseLastNo;
            }
            else if (comboBox1.Text == "購入した商品 - 過去の取引")
            {
                textBox17.Text = Properties.Settings.Default.purchasedLastNo;
            }
        }

        /// <summary>
        /// accountList entries are split on commas: field 0 is the account name and field 1 the
        /// profile path. The first exact name match wins, and no match returns an empty string.
        /// </summary>
        private String getProfilePathFromList(String accountName)
        {
            for (int i = 0; i < accountList.Count; i++)
            {
                String[] temp = accountList[i].Split(',');
                if (temp[0] == accountName)
                {
                    return temp[1];
                }
            }
            return "";
        }
        /// <summary>
        /// This default points at the User Data root, as the price functions' does.
        /// </summary>
        private void button26_Click(object sender, EventArgs e)
        {
            // A running driver is reused as it is, so the account chosen in comboBox28 affects the
            // profile only when no browser exists yet. An unknown account name gives an empty
            // user-data-dir argument.
            if (webDriver == null)
            {
                ChromeDriverService ds = ChromeDriverService.CreateDefaultService();
                ds.HideCommandPromptWindow = true;
                ChromeOptions myChromeOptions = new ChromeOptions();

                string userDataDir = "C:/Users/" + System.Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                if (this.comboBox28.Text.Length > 0)
                {
                    userDataDir = getProfilePathFromList(this.comboBox28.Text);
                }

                myChromeOptions.AddArgument("user-data-dir=" + userDataDir);
                myChromeOptions.AddArgument("--disable-gpu");
                myChromeOptions.AddArgument("--no-sandbox");
                myChromeOptions.AddArgument("--start-maximized");

                webDriver = new ChromeDriver(ds, myChromeOptions);
            }

            currentAccount = this.comboBox28.Text;
            webDriver.Url = "https://jp.mercari.com/mypage/";
            // The status text is set right after navigation. The page is not read to confirm the
            // login.
            this.toolStripStatusLabel1.Text = "【" + DateTime.Now.ToString() + "】：アカウント【" + this.comboBox28.Text + "】がメルカリへ正常にログインしました。";

        }

        /// <summary>
        /// Shuts down the browser before closing the form. Any driver exception is swallowed so the
        /// form closes anyway, and the field is cleared so later calls would create a new driver.
        /// </summary>
        private void button27_Click(object sender, EventArgs e)
        {
            try
            {
                if (webDriver != null)
                {
                    webDriver.Close();
                    webDriver.Quit();
                    webDriver.Dispose();
                    webDriver = null;
                }
            }
            catch (Exception)
            {

            }

            this.Close();

        }

        private void button32_Click(object sender, EventArgs e)
        {

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FilterIndex = 2;
            ofd.Title = "ファイルを選択してください";
            ofd.RestoreDirectory = true;
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;

            // Choosing a file enables the two buttons that depend on it. button29_Click writes to
            // this same path.
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textBox16.Text = ofd.FileName;
                this.button31.Enabled = true;
                this.button29.Enabled = true;
            }
        }

        /// <summary>
        /// Exports dataGridView5 to a new workbook saved over the file in textBox16. Row 1 holds 26
        /// fixed headers, and grid row r, column c goes to sheet row r+2, column c+1. An empty grid
        /// returns before any file is written.
        /// </summary>
        private void button29_Click(object sender, EventArgs e)
        {
            DataGridView dgv = this.dataGridView5;
            if (dgv.RowCount == 0)
            {
                return;
            }


            var workbook = new ClosedXML.Excel.XLWorkbook();
            var worksheet = workbook.AddWorksheet();

            worksheet.Cell(1, 1).Value = "対象";
            worksheet.Cell(1, 2).Value = "処理";
            worksheet.Cell(1, 3).Value = "商品ID";
            worksheet.Cell(1, 4).Value = "商品名";
            worksheet.Cell(1, 5).Value = "商品説明";
            worksheet.Cell(1, 6).Value = "カテゴリー１";
            worksheet.Cell(1, 7).Value = "カテゴリー２";
            worksheet.Cell(1, 8).Value = "カテゴリー３";
            worksheet.Cell(1, 9).Value = "サイズ";
            worksheet.Cell(1, 10).Value = "ブランド";
            worksheet.Cell(1, 11).Value = "商品の状態";
            worksheet.Cell(1, 12).Value = "配送料の負担";
            worksheet.Cell(1, 13).Value = "配送の方法";
            worksheet.Cell(1, 14).Value = "発送元の地域";
            worksheet.Cell(1, 15).Value = "発送までの日数";
            worksheet.Cell(1, 16).Value = "販売価格";
            worksheet.Cell(1, 17).Value = "画像１";
            worksheet.Cell(1, 18).Value = "画像２";
            worksheet.Cell(1, 19).Value = "画像３";
            worksheet.Cell(1, 20).Value = "画像４";
            worksheet.Cell(1, 21).Value = "画像５";
            worksheet.Cell(1, 22).Value = "画像６";
            worksheet.Cell(1, 23).Value = "画像７";
            worksheet.Cell(1, 24).Value = "画像８";
            worksheet.Cell(1, 25).Value = "画像９";
            worksheet.Cell(1, 26).Value = "画像１０";

            for (int i = 1; i <= dgv.Rows.Count; ++i)
                for (int j = 0; j < dgv.Columns.Count; ++j)
                    worksheet.Cell(i + 1, j + 1).Value = dgv.Rows[i - 1].Cells[j].Value;

            // SaveAs replaces the selected file's contents with the new workbook instead of
            // editing the existing sheet.
            workbook.SaveAs(this.textBox16.Text);
            workbook.Dispose();

            MessageBox.Show("再出品データ出力が完了しました。");

        }

    }
}
