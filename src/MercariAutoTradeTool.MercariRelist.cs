/*
 * Drives a Chrome session through Selenium to act on the listings checked in the dataGridView5
 * grid, and then removes the handled rows from that grid. DoReSell does the work. It opens the
 * browser on first use. In the in-progress mode it either fills a new sell form from the row's
 * cells and then opens the original item page to press its buttons, or it opens the item page to
 * delete or pause the item. In the other modes it pages through a listings page until it finds the
 * item and presses its relist button. The handled item IDs are collected and used at the end to
 * prune the grid. button15_Click checks the interval box and runs DoReSell, and
 * checkBox1_CheckedChanged copies one checkbox into the checked rows of dataGridView3.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

// 追加
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using ClosedXML.Excel;
using System.Drawing.Imaging;
using System.Collections.Concurrent;
using System.Management;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Sheets.v4;
using Google.Apis.Services;
using Google.Apis.Sheets.v4.Data;


using System.Net.Http;
using OpenQA.Selenium.Support.Extensions;
using Newtonsoft.Json;

namespace AllInOneAutoMationTool
{
    public partial class MercariAutoTradeTool : Form
    {
        /// <summary>
        /// The grid columns are used by position. Cell 0 is a bool string, cell 1 is the action,
        /// cell 2 is the item ID, cells 3 to 15 are form values and cells 16 to 25 are image paths.
        /// textBox6 gives whole seconds of waiting, and textBox15 gives the exclusive upper bound
        /// of the random extra seconds.
        /// </summary>
        private void DoReSell()
        {
            // The driver is created only when the webDriver field is null and is then reused by
            // later calls, so changing textBox7 afterwards has no effect on a browser that is
            // already open.
            if (webDriver == null)
            {
                var driverService = ChromeDriverService.CreateDefaultService();
                driverService.HideCommandPromptWindow = true;
                ChromeOptions options = new ChromeOptions();

                // The default is the current Windows user's local Chrome data folder. Any
                // non-empty textBox7 replaces the whole path rather than adding to it.
                string profilePath = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                if (textBox7.Text.Length > 0)
                {
                    profilePath = textBox7.Text;
                }

                // Pointing user-data-dir at an existing profile lets the session start with that
                // profile's cookies and sign-in.
                options.AddArgument("user-data-dir=" + profilePath);
                options.AddArgument("--disable-gpu");
                options.AddArgument("--no-sandbox");
                options.AddArgument("--start-maximized"); //最大化
                webDriver = new ChromeDriver(driverService, options);
            }

            // Holds item IDs rather than row indexes, so the pruning loop at the end can match
            // rows after earlier rows have been removed.
            var complete = new List<string>();
            // The mode is chosen by comparing the combo box's displayed text exactly. Any other
            // text goes to the else branch.
            if (comboBox13.Text == "出品中商品から再出品")
            {
                var first = true;
                for (var j = 0; j < dataGridView5.Rows.Count; j++)
                {
                    var dgvr = dataGridView5.Rows[j];
                    var check = dgvr.Cells[1].Value.ToString();
                    // bool.Parse accepts only "True" or "False" (case-insensitive), so cell 0 must
                    // hold a real bool value. Rows that are unchecked or marked 処理なし are skipped
                    // and cause no wait.
                    if (!bool.Parse(dgvr.Cells[0].Value.ToString()) || check == "処理なし")
                    {
                        continue;
                    }

                    // The wait comes before every processed row except the first, so a single row
                    // runs at once. For example, textBox6 = 10 and textBox15 = 5 give a random num
                    // from 1 to 4, which means a sleep of 11 to 14 seconds.
                    if (!first)
                    {
                        var ts = int.Parse(textBox6.Text);

                        var r = new Random();
                        // Random.Next excludes its upper bound. A textBox15 value of 1 always
                        // gives 1, and a value below 1 throws ArgumentOutOfRangeException.
                        var num = r.Next(1, int.Parse(textBox15.Text));
                        Thread.Sleep(1000 * (ts + num));
                    }

                    first = false;

                    if (check == "再出品")
                    {

                        // Each 再出品 row starts from a fresh sell form, and any image uploads for it
                        // come next.
                        webDriver.Url = "https://jp.mercari.com/sell/create";
                        // Resets the count field before this listing's image uploads.
                        count = 0;
                        if (dgvr.Cells[16].Value != null && dgvr.Cells[16].Value.ToString().Length > 0)
                        {
                            // No separator is added after "img". A cell value of "/a/b.jpg"
                            // becomes "<cwd>\img\a\b.jpg", but "b.jpg" would become
                            // "<cwd>\imgb.jpg", so paths need a leading slash. The ten cells are
                            // uploaded in column order, and empty cells are skipped.
                            uploadFile(Environment.CurrentDirectory + "\\img" + dgvr.Cells[16].Value.ToString().Replace("/", "\\"));
                        }
                        if (dgvr.Cells[17].Value != null && dgvr.Cells[17].Value.ToString().Length > 0)
                        {
                            uploadFile(Environment.CurrentDirectory + "\\img" + dgvr.Cells[17].Value.ToString().Replace("/", "\\"));
                        }
                        if (dgvr.Cells[18].Value != null && dgvr.Cells[18].Value.ToString().Length > 0)
                        {
                            uploadFile(Environment.CurrentDirectory + "\\img" + dgvr.Cells[18].Value.ToString().Replace("/", "\\"));
                        }
                        if (dgvr.Cells[19].Value != null && dgvr.Cells[19].Value.ToString().Length > 0)
                        {
                            uploadFile(Environment.CurrentDirectory + "\\img" + dgvr.Cells[19].Value.ToString().Replace("/", "\\"));
                        }
                        if (dgvr.Cells[20].Value != null && dgvr.Cells[20].Value.ToString().Length > 0)
                        {
                            uploadFile(Environment.CurrentDirectory + "\\img" + dgvr.Cells[20].Value.ToString().Replace("/", "\\"));
                        }
                        if (dgvr.Cells[21].Value != null && dgvr.Cells[21].Value.ToString().Length > 0)
                        {
                            uploadFile(Environment.CurrentDirectory + "\\img" + dgvr.Cells[21].Value.ToString().Replace("/", "\\"));
                        }
                        if (dgvr.Cells[22].Value != null && dgvr.Cells[22].Value.ToString().Length > 0)
                        {
                            uploadFile(Environment.CurrentDirectory + "\\img" + dgvr.Cells[22].Value.ToString().Replace("/", "\\"));
                        }
                        if (dgvr.Cells[23].Value != null && dgvr.Cells[23].Value.ToString().Length > 0)
                        {
                            uploadFile(Environment.CurrentDirectory + "\\img" + dgvr.Cells[23].Value.ToString().Replace("/", "\\"));
                        }
                        if (dgvr.Cells[24].Value != null && dgvr.Cells[24].Value.ToString().Length > 0)
                        {
                            uploadFile(Environment.CurrentDirectory + "\\img" + dgvr.Cells[24].Value.ToString().Replace("/", "\\"));
                        }
                        if (dgvr.Cells[25].Value != null && dgvr.Cells[25].Value.ToString().Length > 0)
                        {
                            uploadFile(Environment.CurrentDirectory + "\\img" + dgvr.Cells[25].Value.ToString().Replace("/", "\\"));
                        }

                        // Every field below is filled only when its element is on the page and its
                        // cell is non-empty. The XPaths are positional, so any change in the form
                        // layout makes a field silently skipped or mismatched. SendKeys types
                        // after any text already in the input.
                        if (webDriver.FindElements(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[3]/div[1]/div/div[2]/div/input")).Count > 0
                            && dgvr.Cells[3].Value != null && dgvr.Cells[3].Value.ToString().Length > 0)
                        {
                            webDriver.FindElement(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[3]/div[1]/div/div[2]/div/input")).SendKeys(dgvr.Cells[3].Value.ToString());
                        }
                        if (webDriver.FindElements(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[3]/div[2]/div/textarea")).Count > 0
                            && dgvr.Cells[4].Value != null && dgvr.Cells[4].Value.ToString().Length > 0)
                        {
                            webDriver.FindElement(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[3]/div[2]/div/textarea")).SendKeys(dgvr.Cells[4].Value.ToString());
                        }
                        if (webDriver.FindElements(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[4]/div[1]/div/div[2]/div/select")).Count > 0
                            && dgvr.Cells[5].Value != null && dgvr.Cells[5].Value.ToString().Length > 0)
                        {
                            // SelectByText needs an option whose visible text matches exactly. If
                            // none matches, Selenium throws NoSuchElementException, which is not
                            // caught here, so the run stops before the grid is pruned.
                            var select2 = new SelectElement(webDriver.FindElement(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[4]/div[1]/div/div[2]/div/select")));
                            select2.SelectByText(dgvr.Cells[5].Value.ToString());
                        }
                        //カテゴリが2つ以上あるときのみ実行
                        if (webDriver.FindElements(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[4]/div[1]/div/div[3]/div/select")).Count > 0
                            && dgvr.Cells[6].Value != null && dgvr.Cells[6].Value.ToString().Length > 0)
                        {
                            var select3 = new SelectElement(webDriver.FindElement(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[4]/div[1]/div/div[3]/div/select")));
                            select3.SelectByText(dgvr.Cells[6].Value.ToString());
                        }
                        if (webDriver.FindElements(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[4]/div[1]/div/div[4]/div/select")).Count > 0
                            && dgvr.Cells[7].Value != null && dgvr.Cells[7].Value.ToString().Length > 0)
                        {
                            var select4 = new SelectElement(webDriver.FindElement(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[4]/div[1]/div/div[4]/div/select")));
                            select4.SelectByText(dgvr.Cells[7].Value.ToString());
                        }

                        // The implicit wait also limits how long FindElements waits when nothing
                        // matches. Setting it to one second keeps the checks for optional fields
                        // short. The setting stays on the driver for every later lookup and later
                        // run.
                        webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                        if (webDriver.FindElements(By.CssSelector("select[name='size']")).Count > 0
                            && dgvr.Cells[8].Value != null && dgvr.Cells[8].Value.ToString().Length > 0)
                        {
                            var select5 = new SelectElement(webDriver.FindElement(By.CssSelector("select[name='size']")));
                            select5.SelectByText(dgvr.Cells[8].Value.ToString());
                        }

                        webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                        if (webDriver.FindElements(By.Name("brandName")).Count > 0
                            && dgvr.Cells[9].Value != null && dgvr.Cells[9].Value.ToString().Length > 0)
                        {
                            // After typing the brand, the same text is passed to clickListInBrand.
                            webDriver.FindElement(By.Name("brandName")).SendKeys(dgvr.Cells[9].Value.ToString());

                            clickListInBrand(dgvr.Cells[9].Value.ToString());
                        }

                        if (webDriver.FindElements(By.Name("itemCondition")).Count > 0
                            && dgvr.Cells[10].Value != null && dgvr.Cells[10].Value.ToString().Length > 0)
                        {
                            var itemConditions = webDriver.FindElements(By.Name("itemCondition"));
                            // Uses the second element named itemCondition. If the page has only
                            // one such element, the index throws ArgumentOutOfRangeException.
                            var select6 = new SelectElement(itemConditions[1]);
                            select6.SelectByText(dgvr.Cells[10].Value.ToString());
                        }

                        // Cells 11 to 14 fill the four selects of the fifth form section in order,
                        // and each follows the same present-and-non-empty rule.
                        if (webDriver.FindElements(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[5]/div[1]/div/div[2]/div/select")).Count > 0
                            && dgvr.Cells[11].Value != null && dgvr.Cells[11].Value.ToString().Length > 0)
                        {
                            var select7 = new SelectElement(webDriver.FindElement(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[5]/div[1]/div/div[2]/div/select")));
                            select7.SelectByText(dgvr.Cells[11].Value.ToString());
                        }

                        if (webDriver.FindElements(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[5]/div[2]/div/div[2]/div/select")).Count > 0
                            && dgvr.Cells[12].Value != null && dgvr.Cells[12].Value.ToString().Length > 0)
                        {
                            var select8 = new SelectElement(webDriver.FindElement(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[5]/div[2]/div/div[2]/div/select")));
                            select8.SelectByText(dgvr.Cells[12].Value.ToString());
                        }

                        if (webDriver.FindElements(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[5]/div[3]/div/div[2]/div/select")).Count > 0
                            && dgvr.Cells[13].Value != null && dgvr.Cells[13].Value.ToString().Length > 0)
                        {
                            var select9 = new SelectElement(webDriver.FindElement(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[5]/div[3]/div/div[2]/div/select")));
                            select9.SelectByText(dgvr.Cells[13].Value.ToString());
                        }

                        if (webDriver.FindElements(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[5]/div[4]/div/div[2]/div/select")).Count > 0
                            && dgvr.Cells[14].Value != null && dgvr.Cells[14].Value.ToString().Length > 0)
                        {
                            var select10 = new SelectElement(webDriver.FindElement(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[5]/div[4]/div/div[2]/div/select")));
                            select10.SelectByText(dgvr.Cells[14].Value.ToString());
                        }

                        // Cell 15 goes into the single input of the sixth form section.
                        if (webDriver.FindElements(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[6]/div/div[1]/div[2]/div/input")).Count > 0
                            && dgvr.Cells[15].Value != null && dgvr.Cells[15].Value.ToString().Length > 0)
                        {
                            webDriver.FindElement(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[6]/div/div[1]/div[2]/div/input")).SendKeys(dgvr.Cells[15].Value.ToString());
                        }

                        // 次に進む
                        if (webDriver.FindElements(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[7]/button[1]")).Count > 0)
                        {
                            // The two-second pause gives the submission time to go through before
                            // the driver navigates to the original item.
                            webDriver.FindElement(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[7]/button[1]")).Click();
                            Thread.Sleep(2000);
                        }
                        else
                        {
                            // Nothing was submitted, so the original item is kept and the row stays.
                            continue;
                        }
                        // With the new listing submitted, this opens the original item by its ID
                        // and presses the same two buttons as the 削除 branch. A failed second click
                        // is ignored here, unlike in 削除, so the row still counts as complete.
                        webDriver.Url = "https://jp.mercari.com/item/" + dgvr.Cells[2].Value.ToString();
                        if (webDriver.FindElements(By.XPath("/html/body/div[1]/div[1]/div/button")).Count > 0)
                        {
                            webDriver.FindElement(By.XPath("/html/body/div[1]/div[1]/div/button")).Click();
                        }
                        if (webDriver.FindElements(By.XPath("/html/body/div[1]/aside[1]/div/div[2]/form/button")).Count > 0)
                        {
                            try
                            {
                                webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                                webDriver.FindElement(By.XPath("/html/body/div[1]/aside[1]/div/div[2]/form/button")).Click();
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (check == "削除")
                    {
                        // Presses the top button first, then the form button in the aside. If the
                        // aside button is not found, nothing is pressed there and the row is still
                        // counted as complete.
                        webDriver.Url = "https://jp.mercari.com/item/" + dgvr.Cells[2].Value.ToString();
                        if (webDriver.FindElements(By.XPath("/html/body/div[1]/div[1]/div/button")).Count > 0)
                        {
                            webDriver.FindElement(By.XPath("/html/body/div[1]/div[1]/div/button")).Click();
                        }
                        if (webDriver.FindElements(By.XPath("/html/body/div[1]/aside[1]/div/div[2]/form/button")).Count > 0)
                        {
                            webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                            try
                            {
                                webDriver.FindElement(By.XPath("/html/body/div[1]/aside[1]/div/div[2]/form/button")).Click();
                            }
                            catch
                            {
                                // The item was not deleted, so the row stays.
                                continue;
                            }
                        }
                    }

                    if (check == "公開停止")
                    {
                        webDriver.Url = "https://jp.mercari.com/item/" + dgvr.Cells[2].Value.ToString();
                        // The button is pressed only if its text is exactly 出品を一旦停止する. When the
                        // text differs or the button is missing, the row falls through and is
                        // counted as complete.
                        if (webDriver.FindElements(By.XPath("/html/body/div[1]/div[1]/div/form/button")).Count>0
                             && webDriver.FindElement(By.XPath("/html/body/div[1]/div[1]/div/form/button")).Text == "出品を一旦停止する")
                        {
                            webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                            try
                            {
                                webDriver.FindElement(By.XPath("/html/body/div[1]/div[1]/div/form/button")).Click();
                            }
                            catch
                            {
                                // The item was not stopped, so the row stays.
                                continue;
                            }
                        }
                    }

                    // Every checked row that is not 処理なし reaches this point, including rows whose
                    // buttons were not found or whose value matched none of the branches, but not
                    // a 再出品 row with no submit button nor a 削除 or 公開停止 row whose click failed.
                    complete.Add(dgvr.Cells[2].Value.ToString());
                }
            }
            else
            {
                // In these modes there is no wait before a row. Instead, each 同じ内容で出品 row is
                // followed by a fixed wait.
                for (var j = 0; j <= dataGridView5.Rows.Count - 1; j++)
                {
                    var dgvr = dataGridView5.Rows[j];
                    var check = dgvr.Cells[1].Value.ToString();
                    if (check == "処理なし" || !bool.Parse(dgvr.Cells[0].Value.ToString()))
                    {
                        continue;
                    }

                    // Only this action does anything here. Checked rows with any other value are
                    // neither processed nor removed from the grid.
                    if (check == "同じ内容で出品")
                    {
                        if (comboBox13.Text == "売却済商品から再出品")
                        {
                            // The 売却済商品から再出品 mode searches completed listings, and every other
                            // mode text searches in-progress listings.
                            webDriver.Url = "https://jp.mercari.com/mypage/listings/completed";
                        }
                        else
                        {
                            webDriver.Url = "https://jp.mercari.com/mypage/listings/in_progress";
                        }

                        var js = (IJavaScriptExecutor)webDriver;
                        var found = false;
                        // This loop pages through the listings. It ends when the item is found,
                        // when a page has no items, when there is no next-page link, or when
                        // clicking that link fails.
                        while (true)
                        {
                            //ページ内のすべてのみんなの再出品ボタンをショーする
                            var cnt = webDriver.FindElements(By.TagName("mer-list-item")).Count;
                            // Selenium cannot click an element that is not displayed, so every
                            // relist button on the page is forced to display: block before the
                            // search.
                            js.ExecuteScript("var elements = document.getElementsByClassName('mypage-relisting-button'); elements = Array.from(elements); elements.forEach(x => x.style = 'display: block;');");

                            // The item list is fetched again for each index and for the loop
                            // bound, instead of keeping the element references from an earlier
                            // query.
                            for (var i2 = 0; i2 < webDriver.FindElements(By.TagName("mer-list-item")).Count; i2++)
                            {
                                var itemId = webDriver.FindElements(By.TagName("mer-list-item"))[i2].GetAttribute("data-item-id");
                                if (itemId == dgvr.Cells[2].Value.ToString())
                                {
                                    // found is set even when the matching item has no relist
                                    // button. Such a row is still removed from the grid even
                                    // though nothing was clicked.
                                    if (webDriver.FindElements(By.TagName("mer-list-item"))[i2].FindElements(By.ClassName("mypage-relisting-button")).Count > 0)
                                    {
                                        webDriver.FindElements(By.TagName("mer-list-item"))[i2].FindElement(By.ClassName("mypage-relisting-button")).Click();

                                        var r = new Random();
                                        // Same bound rule as above. textBox15 = 5 gives a pause of
                                        // 1 to 4 seconds before the next button is pressed.
                                        var num = r.Next(1, int.Parse(textBox15.Text));
                                        Thread.Sleep(1000 * num);

                                        // 次に進む
                                        if (webDriver.FindElements(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[7]/button[1]")).Count > 0)
                                        {
                                            webDriver.FindElement(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[7]/button[1]")).Click();
                                            Thread.Sleep(2000);
                                        }
                                    }
                                    found = true;
                                    break;
                                }
                            }

                            if (found)
                            {
                                break;
                            }

                            // The CSS selector matches the class attribute only when it is exactly
                            // "pager-next pager-cell", so extra or reordered classes hide the
                            // link. An empty page stops the search even if a next link exists.
                            if(cnt>0 && webDriver.FindElements(By.CssSelector("li[class='pager-next pager-cell']")).Count>0)
                            {
                                try
                                {
                                    webDriver.FindElement(By.CssSelector("li[class='pager-next pager-cell']")).Click();
                                    continue;
                                }catch
                                {
                                    break;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                        // The fixed textBox6 wait follows every such row, including the last one.
                        // An item never found on any page stays in the grid.
                        var t = int.Parse(textBox6.Text);
                        Thread.Sleep(1000 * t);
                        if (found)
                        {
                            complete.Add(dgvr.Cells[2].Value.ToString());
                        }
                    }
                }
            }

            // Going backward keeps the unvisited indexes stable while rows are removed. Removal is
            // by item ID, so every row with a completed ID is removed, including unchecked
            // duplicates.
            for (var j = dataGridView5.Rows.Count - 1; j >= 0; j--)
            {
                if (complete.Contains(dataGridView5.Rows[j].Cells[2].Value.ToString()))
                {
                    dataGridView5.Rows.Remove(dataGridView5.Rows[j]);
                }
            }
        }

        /// <summary>
        /// The only check is that textBox6 is non-empty. A non-numeric value, or a bad textBox15,
        /// fails later inside DoReSell with an exception.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            if (textBox6.Text.Length == 0)
            {
                MessageBox.Show("再出品間隔時間を設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // DoReSell runs on the UI thread, so the form does not respond during its sleeps and
            // page loads. The completion message appears only if DoReSell returns without
            // throwing.
            DoReSell();
            MessageBox.Show("再出品処理が完了しました。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Only rows whose cell 0 parses as true get cell 9 set to the checkbox state. Other
            // rows keep their value, and a cell 0 that is not a bool string throws.
            for (var j = 0; j < dataGridView3.Rows.Count; j++)
            {
                if (!bool.Parse(dataGridView3.Rows[j].Cells[0].Value.ToString()))
                {
                    continue;
                }

                var dgvr = dataGridView3.Rows[j];
                dgvr.Cells[9].Value = checkBox1.Checked;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }
    }
}
