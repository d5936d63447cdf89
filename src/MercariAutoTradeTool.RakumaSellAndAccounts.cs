/*
 * Lists rows of a grid as new items on fril.jp by driving Chrome through Selenium, and handles the
 * form's other controls: it builds a 24-hour schedule in another grid, picks a Chrome profile
 * folder, saves form values to application settings, starts and stops a timer for automated trade
 * processing, and opens a browser for a chosen account on jp.mercari.com. The browser is the
 * shared webDriver field. autoSellRakuma and button100_Click create it only when it is null. The
 * exit menu, the account switch and UpdateChromeDriver close it and set it back to null, so the
 * next use starts a new browser. UpdateChromeDriver reads the installed Chrome's major version
 * from the registry, asks the chromedriver storage service for the matching release, extracts its
 * executable and copies it beside the running program.
 */
using ClosedXML.Excel;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Sheets.v4;
using Google.Apis.Sheets.v4.Data;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace AllInOneAutoMationTool
{
    public partial class MercariAutoTradeTool : Form
    {
        /// <summary>
        /// Goes through dataGridView10 top to bottom in one browser session. For each row whose
        /// cell 25 is true, it makes sure the image paths in cells 14 to 23 exist on disk and then
        /// opens the new-item page. It uploads the images, fills every form field that has both a
        /// cell value and a matching element, and clicks confirm and submit. An exception marks
        /// only that row and the loop moves on. A false result from setCategory, setSize or
        /// setBrand ends the row without submitting and without marking it.
        /// </summary>
        private void autoSellRakuma()
        {
            // This flag skips the pause before the first row that passes the cell 25 check. Rows
            // that are skipped never clear it.
            bool firstExe = true;
            if (webDriver == null)
            {
                ChromeDriverService chromeService = ChromeDriverService.CreateDefaultService();
                chromeService.HideCommandPromptWindow = true; // コマンドプロンプト非表示化

                var options = new ChromeOptions();

                // This is the default Chrome user data folder of the signed-in Windows user. Any
                // non-empty text in textBox7, the folder chosen through button97_Click, replaces
                // it as it stands, without checking that it exists.
                string profilePath = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";

                if (textBox7.Text.Length > 0)
                {
                    profilePath = textBox7.Text;
                }

                // With user-data-dir, Chrome starts on the data in that folder, so its saved
                // logins and cookies are available to the automated session.
                options.AddArgument("user-data-dir=" + profilePath);
                options.AddArgument("--disable-gpu");
                options.AddArgument("--no-sandbox");
                options.AddArgument("--start-maximized");

#pragma warning disable CS0618 // 型またはメンバーが旧型式です
                // The browser is built only when none exists, so later runs reuse the same window
                // and its logged-in session.
                webDriver = new ChromeDriver(chromeService, options);
#pragma warning restore CS0618 // 型またはメンバーが旧型式です
            }

            for (int sellData = 0; sellData < dataGridView10.Rows.Count; sellData++)
            {
                DataGridViewRow sell = dataGridView10.Rows[sellData];
                // bool.Parse accepts only "True" or "False", in any case. A null cell or any other
                // text throws here, before the try below, and that ends the whole run instead of
                // marking the row.
                if (!bool.Parse(sell.Cells[25].Value.ToString()))
                    continue;

                // 商品毎の処理待機時間
                if (!firstExe)
                {
                    // The pause is textBox84 seconds plus a random whole number t with 1 ≤ t <
                    // textBox83. For example, 10 and 5 give t from 1 to 4, so the thread sleeps 11
                    // to 14 seconds. A textBox83 value of 1 always gives t = 1. A value below 1,
                    // or non-numeric text, throws outside the try.
                    int addWaitTime = int.Parse(textBox84.Text);
                    Random r2 = new Random();
                    int t = r2.Next(1, int.Parse(textBox83.Text));
                    System.Threading.Thread.Sleep(1000 * (addWaitTime + t));
                }

                // The flag is cleared before the try, so a row that fails still causes the pause
                // before the next row.
                firstExe = false;

                try
                {
                    // 画像が存在しない場合ダウンロードする
                    if (sell.Cells[14].Value != null && sell.Cells[14].Value.ToString().Length > 0)
                    {
                        // A file is fetched only when its path is missing on disk, and existing
                        // files are never fetched again. Each call also reads cell 6, so a null
                        // cell 6 throws inside the try and marks the row yellow.
                        if (!System.IO.File.Exists(sell.Cells[14].Value.ToString()))
                        {
                            downloadImgFile(sell.Cells[14], sell.Cells[6].Value.ToString());
                        }
                    }
                    if (sell.Cells[15].Value != null && sell.Cells[15].Value.ToString().Length > 0)
                    {
                        if (!System.IO.File.Exists(sell.Cells[15].Value.ToString()))
                        {
                            downloadImgFile(sell.Cells[15], sell.Cells[6].Value.ToString());
                        }
                    }
                    if (sell.Cells[16].Value != null && sell.Cells[16].Value.ToString().Length > 0)
                    {
                        if (!System.IO.File.Exists(sell.Cells[16].Value.ToString()))
                        {
                            downloadImgFile(sell.Cells[16], sell.Cells[6].Value.ToString());
                        }
                    }
                    if (sell.Cells[17].Value != null && sell.Cells[17].Value.ToString().Length > 0)
                    {
                        if (!System.IO.File.Exists(sell.Cells[17].Value.ToString()))
                        {
                            downloadImgFile(sell.Cells[17], sell.Cells[6].Value.ToString());
                        }
                    }
                    if (sell.Cells[18].Value != null && sell.Cells[18].Value.ToString().Length > 0)
                    {
                        if (!System.IO.File.Exists(sell.Cells[18].Value.ToString()))
                        {
                            downloadImgFile(sell.Cells[18], sell.Cells[6].Value.ToString());
                        }
                    }
                    if (sell.Cells[19].Value != null && sell.Cells[19].Value.ToString().Length > 0)
                    {
                        if (!System.IO.File.Exists(sell.Cells[19].Value.ToString()))
                        {
                            downloadImgFile(sell.Cells[19], sell.Cells[6].Value.ToString());
                        }
                    }
                    if (sell.Cells[20].Value != null && sell.Cells[20].Value.ToString().Length > 0)
                    {
                        if (!System.IO.File.Exists(sell.Cells[20].Value.ToString()))
                        {
                            downloadImgFile(sell.Cells[20], sell.Cells[6].Value.ToString());
                        }
                    }
                    if (sell.Cells[21].Value != null && sell.Cells[21].Value.ToString().Length > 0)
                    {
                        if (!System.IO.File.Exists(sell.Cells[21].Value.ToString()))
                        {
                            downloadImgFile(sell.Cells[21], sell.Cells[6].Value.ToString());
                        }
                    }
                    if (sell.Cells[22].Value != null && sell.Cells[22].Value.ToString().Length > 0)
                    {
                        if (!System.IO.File.Exists(sell.Cells[22].Value.ToString()))
                        {
                            downloadImgFile(sell.Cells[22], sell.Cells[6].Value.ToString());
                        }
                    }
                    if (sell.Cells[23].Value != null && sell.Cells[23].Value.ToString().Length > 0)
                    {
                        if (!System.IO.File.Exists(sell.Cells[23].Value.ToString()))
                        {
                            downloadImgFile(sell.Cells[23], sell.Cells[6].Value.ToString());
                        }
                    }


                    // 商品出品画面へ
                    webDriver.Url = "https://fril.jp/item/new";

                    // count is set back to zero for every row before any image of that row is
                    // uploaded.
                    count = 0;

                    // The Url assignment above makes Selenium navigate and wait for the page to
                    // load, so the upload control is looked for on the new-item page. Images go up
                    // in column order, 14 to 23.
                    if (sell.Cells[14].Value != null && sell.Cells[14].Value.ToString().Length > 0)
                    {
                        // The file is checked again after the download step. A path that still has
                        // no file is skipped quietly instead of being passed to uploadFileRakuma.
                        if (System.IO.File.Exists(sell.Cells[14].Value.ToString()))
                        {
                            uploadFileRakuma(sell.Cells[14].Value.ToString());
                        }
                    }
                    if (sell.Cells[15].Value != null && sell.Cells[15].Value.ToString().Length > 0)
                    {
                        if (System.IO.File.Exists(sell.Cells[15].Value.ToString()))
                        {
                            uploadFileRakuma(sell.Cells[15].Value.ToString());
                        }
                    }
                    if (sell.Cells[16].Value != null && sell.Cells[16].Value.ToString().Length > 0)
                    {
                        if (System.IO.File.Exists(sell.Cells[16].Value.ToString()))
                        {
                            uploadFileRakuma(sell.Cells[16].Value.ToString());
                        }
                    }
                    if (sell.Cells[17].Value != null && sell.Cells[17].Value.ToString().Length > 0)
                    {
                        if (System.IO.File.Exists(sell.Cells[17].Value.ToString()))
                        {
                            uploadFileRakuma(sell.Cells[17].Value.ToString());
                        }
                    }
                    if (sell.Cells[18].Value != null && sell.Cells[18].Value.ToString().Length > 0)
                    {
                        if (System.IO.File.Exists(sell.Cells[18].Value.ToString()))
                        {
                            uploadFileRakuma(sell.Cells[18].Value.ToString());
                        }
                    }
                    if (sell.Cells[19].Value != null && sell.Cells[19].Value.ToString().Length > 0)
                    {
                        if (System.IO.File.Exists(sell.Cells[19].Value.ToString()))
                        {
                            uploadFileRakuma(sell.Cells[19].Value.ToString());
                        }
                    }
                    if (sell.Cells[20].Value != null && sell.Cells[20].Value.ToString().Length > 0)
                    {
                        if (System.IO.File.Exists(sell.Cells[20].Value.ToString()))
                        {
                            uploadFileRakuma(sell.Cells[20].Value.ToString());
                        }
                    }
                    if (sell.Cells[21].Value != null && sell.Cells[21].Value.ToString().Length > 0)
                    {
                        if (System.IO.File.Exists(sell.Cells[21].Value.ToString()))
                        {
                            uploadFileRakuma(sell.Cells[21].Value.ToString());
                        }
                    }
                    if (sell.Cells[22].Value != null && sell.Cells[22].Value.ToString().Length > 0)
                    {
                        if (System.IO.File.Exists(sell.Cells[22].Value.ToString()))
                        {
                            uploadFileRakuma(sell.Cells[22].Value.ToString());
                        }
                    }
                    if (sell.Cells[23].Value != null && sell.Cells[23].Value.ToString().Length > 0)
                    {
                        if (System.IO.File.Exists(sell.Cells[23].Value.ToString()))
                        {
                            uploadFileRakuma(sell.Cells[23].Value.ToString());
                        }
                    }

                    // FindElements returns an empty collection instead of throwing, so a field
                    // that is not on the page is skipped. The Value null check comes first because
                    // ToString on a null Value would throw.
                    if (sell.Cells[0].Value != null && webDriver.FindElements(By.Id("name")).Count > 0 && sell.Cells[0].Value.ToString().Length > 0)
                    {
                        webDriver.FindElement(By.Id("name")).SendKeys(sell.Cells[0].Value.ToString());
                    }
                    if (sell.Cells[1].Value != null && webDriver.FindElements(By.Id("detail")).Count > 0 && sell.Cells[1].Value.ToString().Length > 0)
                    {
                        webDriver.FindElement(By.Id("detail")).SendKeys(sell.Cells[1].Value.ToString());
                    }

                    if (sell.Cells[2].Value != null && webDriver.FindElements(By.Id("category_name")).Count > 0 && sell.Cells[2].Value.ToString().Length > 0)
                    {
                        webDriver.FindElement(By.Id("category_name")).Click();
                        // continue goes straight to the next row. This page is left unsubmitted,
                        // and the next row's navigation replaces it. The row is not colored.
                        if (!setCategory(sell.Cells[2], sell.Cells[3], sell.Cells[4])) continue;
                    }

                    // From this point on, every FindElement and FindElements in this session waits
                    // up to one second for an element that is missing. Each later check of an
                    // absent field therefore costs about a second.
                    webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);

                    if (sell.Cells[5].Value != null && webDriver.FindElements(By.Id("size_name")).Count > 0 && sell.Cells[5].Value.ToString().Length > 0)
                    {
                        webDriver.FindElement(By.Id("size_name")).Click();
                        if (!setSize(sell.Cells[5].Value.ToString(), sell.Cells[5])) continue;
                    }

                    webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);

                    if (sell.Cells[6].Value != null && webDriver.FindElements(By.Id("brand_name")).Count > 0 && sell.Cells[6].Value.ToString().Length > 0)
                    {
                        webDriver.FindElement(By.Id("brand_name")).Click();
                        // The brand text is typed into the search box before setBrand is called,
                        // so setBrand works on a page where that text has already been entered.
                        webDriver.FindElement(By.Id("brand-search-text")).SendKeys(sell.Cells[6].Value.ToString());

                        if (!setBrand(sell.Cells[6].Value.ToString(), sell.Cells[6])) continue;
                    }

                    if (sell.Cells[7].Value != null && webDriver.FindElements(By.Id("status")).Count > 0 && sell.Cells[7].Value.ToString().Length > 0)
                    {
                        ReadOnlyCollection<IWebElement> statusElements = webDriver.FindElements(By.Id("status"));
                        SelectElement select = new SelectElement(statusElements[0]);
                        // SelectByText with partialMatch false needs the exact option text. A
                        // value that matches no option throws and abandons the row through the
                        // catch below, which marks the row yellow.
                        select.SelectByText(sell.Cells[7].Value.ToString(), false);
                    }

                    if (sell.Cells[8].Value != null && webDriver.FindElements(By.Id("carriage")).Count > 0 && sell.Cells[8].Value.ToString().Length > 0)
                    {
                        SelectElement select = new SelectElement(webDriver.FindElement(By.Id("carriage")));
                        select.SelectByText(sell.Cells[8].Value.ToString(), false);
                    }

                    if (sell.Cells[9].Value != null && webDriver.FindElements(By.Id("delivery_method")).Count > 0 && sell.Cells[9].Value.ToString().Length > 0)
                    {
                        IJavaScriptExecutor js = (IJavaScriptExecutor)webDriver;
                        // delivery_method is not chosen as an option. Its innerText is overwritten
                        // with the cell text. The text is passed as arguments[0], not spliced into
                        // the script, so quotes or other characters in it cannot change the
                        // script.
                        js.ExecuteScript("document.getElementById('delivery_method').innerText=arguments[0];", sell.Cells[9].Value.ToString());
                    }

                    if (sell.Cells[10].Value != null && webDriver.FindElements(By.Id("delivery_area")).Count > 0 && sell.Cells[10].Value.ToString().Length > 0)
                    {
                        SelectElement select = new SelectElement(webDriver.FindElement(By.Id("delivery_area")));
                        select.SelectByText(sell.Cells[10].Value.ToString(), false);
                    }

                    if (sell.Cells[11].Value != null && webDriver.FindElements(By.Id("delivery_date")).Count > 0 && sell.Cells[11].Value.ToString().Length > 0)
                    {
                        SelectElement select = new SelectElement(webDriver.FindElement(By.Id("delivery_date")));
                        select.SelectByText(sell.Cells[11].Value.ToString(), false);
                    }

                    // Only the exact text "あり" selects that option. Any other value, including an
                    // empty cell, leaves the page's own choice in place.
                    if (sell.Cells[12].Value != null && sell.Cells[12].Value.ToString() == "あり" && webDriver.FindElements(By.Id("request_required")).Count > 0)
                    {
                        SelectElement select = new SelectElement(webDriver.FindElement(By.Id("request_required")));
                        select.SelectByText("あり", false);
                    }

                    if (sell.Cells[13].Value != null && webDriver.FindElements(By.Id("sell_price")).Count > 0 && sell.Cells[13].Value.ToString().Length > 0)
                    {
                        webDriver.FindElement(By.Id("sell_price")).SendKeys(sell.Cells[13].Value.ToString());
                    }


                    // The 2-second pause after confirm gives the next page time to appear before
                    // submit is looked for. If confirm is not found, submit is still looked for.
                    // If submit is not found either, the row ends without an error and without a
                    // color.
                    if (webDriver.FindElements(By.Id("confirm")).Count > 0)
                    {
                        webDriver.FindElement(By.Id("confirm")).Click();

                        System.Threading.Thread.Sleep(2000);
                    }

                    if (webDriver.FindElements(By.Id("submit")).Count > 0)
                    {
                        webDriver.FindElement(By.Id("submit")).Click();

                        // This 5-second pause follows the submit click, before the next row's wait
                        // and navigation begin.
                        System.Threading.Thread.Sleep(5000);
                    }
                }
#pragma warning disable CS0168 // 変数 'ex' は宣言されていますが、使用されていません
                catch (Exception ex)
#pragma warning restore CS0168 // 変数 'ex' は宣言されていますが、使用されていません
                {
                    // The exception is discarded. The yellow background is the only record that
                    // the row failed, and processing continues with the next row.
                    sell.DefaultCellStyle.BackColor = System.Drawing.Color.Yellow;
                }
            }
        }

        /// <summary>
        /// Fills dataGridView1 with one row per interval across 24 hours. It starts at the date
        /// from StartDatePicker and the time from StartTimePicker. Non-numeric text in textBox62
        /// throws FormatException from int.Parse, which is not caught here.
        /// </summary>
        private void button96_Click(object sender, EventArgs e)
        {
            // Only a positive interval reaches EndTime below, so zero or less is refused like an
            // empty box.
            if (textBox62.Text == "" || int.Parse(textBox62.Text) <= 0)
            {
                MessageBox.Show("処理間隔を設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {

                string time1 = StartTimePicker.Value.ToLongTimeString();
                string hour = StartTimePicker.Value.Hour.ToString();
                string minute = StartTimePicker.Value.Minute.ToString();
                string second = StartTimePicker.Value.Second.ToString();

                // Each part is padded to two digits, so 9:5:3 becomes 09:05:03 before it is joined
                // with the date.
                if (hour.Length == 1) hour = "0" + hour;
                if (minute.Length == 1) minute = "0" + minute;
                if (second.Length == 1) second = "0" + second;

                time1 = hour + ":" + minute + ":" + second;
                // The short date and the padded time are joined into one string and parsed back
                // with the current culture. The result keeps the seconds from the picker. EndTime
                // is exactly one day later.
                DateTime dt = DateTime.Parse(StartDatePicker.Value.ToShortDateString() + " " + time1);
                DateTime EndTime = dt.AddDays(1);

                // The start time itself is always the first row. Every row holds the time, the
                // fixed texts "自動再出品" and "全て", and the current text of textBox2 and textBox14.
                dataGridView1.Rows.Add(new object[] { dt, "自動再出品", "全て", textBox2.Text, textBox14.Text });
                while (true)
                {
                    // Rows are added every textBox62 minutes for 24 hours from the start, and a
                    // time equal to or after EndTime is left out. For example, 09:00 with 180
                    // minutes gives 09:00, 12:00 … 06:00 the next day, which is 8 rows, and 09:00
                    // the next day is excluded.
                    if (dt.AddMinutes(int.Parse(textBox62.Text)) >= EndTime) { break; }
                    dt = dt.AddMinutes(int.Parse(textBox62.Text));
                    dataGridView1.Rows.Add(new object[] { dt, "自動再出品", "全て", textBox2.Text, textBox14.Text });
                }
            }
        }

        private void button97_Click(object sender, EventArgs e)
        {
            //FolderBrowserDialogクラスのインスタンスを作成
            FolderBrowserDialog fbd = new FolderBrowserDialog();

            //上部に表示する説明テキストを指定する
            fbd.Description = "フォルダを指定してください。";
            //ルートフォルダを指定する
            fbd.RootFolder = Environment.SpecialFolder.Desktop;

            //最初に選択するフォルダを指定する
            //RootFolder以下にあるフォルダである必要がある
            if (System.IO.Directory.Exists(textBox7.Text))
            {
                // The dialog opens on the current textBox7 path only when that folder exists.
                // Cancelling leaves textBox7 unchanged.
                fbd.SelectedPath = textBox7.Text;
            }

            //ユーザーが新しいフォルダを作成できるようにする
            fbd.ShowNewFolderButton = true;

            //ダイアログを表示する
            if (fbd.ShowDialog(this) == DialogResult.OK)
            {
                // textBox7 is the profile folder that autoSellRakuma passes to Chrome. It takes
                // effect only when that method creates a new browser.
                textBox7.Text = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// Saves the form's values to the same settings keys as 設定を保存する, then shuts down the
        /// browser, then closes the form. Settings are saved first, so an error while closing the
        /// browser cannot lose them.
        /// </summary>
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.profilePath = textBox7.Text;
            Properties.Settings.Default.sellListPath = textBox4.Text;

            Properties.Settings.Default.mercariStatus = label27.Text;
            Properties.Settings.Default.rakumaStatus = label28.Text;

            Properties.Settings.Default.rakumasellListPath = textBox46.Text;

            Properties.Settings.Default.mercariPricePath = textBox9.Text;
            Properties.Settings.Default.mercariPriceTime1 = textBox8.Text;
            Properties.Settings.Default.mercariPriceTime2 = textBox20.Text;
            Properties.Settings.Default.mercariPriceTime3 = textBox22.Text;
            Properties.Settings.Default.mercariPriceTime4 = textBox21.Text;

            Properties.Settings.Default.mercariRakkumaTime1 = textBox19.Text;
            Properties.Settings.Default.mercariRakkumaTime2 = textBox47.Text;

            Properties.Settings.Default.yahooExcelPath = textBox52.Text;

            Properties.Settings.Default.mercariSpreadsheetID = textBox66.Text;
            Properties.Settings.Default.mercariSheetName = textBox67.Text;
            Properties.Settings.Default.mercariMsg1 = textBox68.Text;
            Properties.Settings.Default.mercariMsg2 = textBox69.Text;
            Properties.Settings.Default.mercariMsg3 = textBox77.Text;

            Properties.Settings.Default.lastSelectedUser = comboBox28.Text;

            Properties.Settings.Default.chkTradeMsg = checkBox3.Checked;
            Properties.Settings.Default.chkNotify = checkBox4.Checked;
            Properties.Settings.Default.chkEval = checkBox5.Checked;
            Properties.Settings.Default.chkResell = checkBox6.Checked;

            Properties.Settings.Default.Save();

            try
            {
                if (webDriver != null)
                {
                    // Close shuts the current window and Quit ends the driver session. If Close
                    // throws, the empty catch skips Quit, Dispose and the reset to null, and the
                    // form still closes.
                    webDriver.Close();
                    webDriver.Quit();

                    webDriver.Dispose();
                    webDriver = null;
                }

            }
#pragma warning disable CS0168 // 変数 'ex' は宣言されていますが、使用されていません
            catch (System.Exception ex)
#pragma warning restore CS0168 // 変数 'ex' は宣言されていますが、使用されていません
            {
            }

            this.Close();
        }

        /// <summary>
        /// Picks the account according to comboBox29, checks the required fields, records the
        /// current time in runDateTimeAuto and starts timer2. The account is chosen before the
        /// checks, so a failed check still changes comboBox28 and still uses up a random entry.
        /// </summary>
        private void button98_Click(object sender, EventArgs e)
        {
            if (comboBox29.Text == "最初アカウントから")
            {
                // The account name is the text before the first comma of the first accountList
                // entry. An empty accountList throws here.
                comboBox28.Text = accountList[0].Split(',')[0];
            }
            else if (comboBox29.Text == "ランダム")
            {
                Random r = new Random();
                // Next(1, n + 1) - 1 gives an index from 0 to n - 1. For example, with 3 accounts,
                // Next(1, 4) returns 1 to 3, so the index is 0 to 2. Removing the chosen entry
                // means each account is drawn once until the list is filled again. With an empty
                // list the index is 0, and reading it throws.
                int t = r.Next(1, randomAccountList.Count + 1) - 1;
                comboBox28.Text = randomAccountList[t];
                randomAccountList.RemoveAt(t);
            }

            if (textBox67.Text == "" || textBox66.Text == "")
            {
                toolStripStatusLabel1.Text = "【" + DateTime.Now.ToString() + "】：" +
                    "出力スプレッドシートを設定してください。";
                return;
            }

            if (textBox1.Text.Length == 0 || textBox37.Text.Length == 0)
            {
                toolStripStatusLabel1.Text = "【" + DateTime.Now.ToString() + "】：" +
                    "待ち時間を設定してください。";
                return;
            }
            // textBox86 is shown only while checkBox7 is checked, as checkBox7_CheckedChanged
            // does. It is required only in that case.
            if (checkBox7.Checked && textBox86.Text.Length == 0)
            {
                toolStripStatusLabel1.Text = "【" + DateTime.Now.ToString() + "】：" +
                    "巡回実行する場合、巡回時間を設定してください。";
                return;
            }

            if (checkBox3.Checked && textBox77.Text == "")
            {
                toolStripStatusLabel1.Text = "【" + DateTime.Now.ToString() + "】：" +
                    "取引メッセージを送信する場合、取引メッセージを設定してください。";
                return;
            }
            if (checkBox5.Checked && textBox69.Text == "")
            {
                toolStripStatusLabel1.Text = "【" + DateTime.Now.ToString() + "】：" +
                    "評価内容を送信する場合、評価内容を設定してください。";
                return;
            }

            runDateTimeAuto = DateTime.Now;
            // Only the checks above stand between the click and the timer. Nothing here stops a
            // timer that is already running before it starts.
            timer2.Start();
        }

        /// <summary>
        /// Shows or hides button99, which stops the timer, together with label91 and textBox86, the
        /// field that button98_Click requires while checkBox7 is checked.
        /// </summary>
        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox7.Checked)
            {
                button99.Visible = true;
                label91.Visible = true;
                textBox86.Visible = true;
            }
            else
            {
                button99.Visible = false;
                label91.Visible = false;
                textBox86.Visible = false;
            }
        }

        /// <summary>
        /// Writes the same keys from the same controls as the exit menu handler. A setting added to
        /// one must be added to the other so both save the same values.
        /// </summary>
        private void 設定を保存するToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.profilePath = textBox7.Text;
            Properties.Settings.Default.sellListPath = textBox4.Text;

            Properties.Settings.Default.mercariStatus = label27.Text;
            Properties.Settings.Default.rakumaStatus = label28.Text;

            Properties.Settings.Default.rakumasellListPath = textBox46.Text;

            Properties.Settings.Default.mercariPricePath = textBox9.Text;
            Properties.Settings.Default.mercariPriceTime1 = textBox8.Text;
            Properties.Settings.Default.mercariPriceTime2 = textBox20.Text;
            Properties.Settings.Default.mercariPriceTime3 = textBox22.Text;
            Properties.Settings.Default.mercariPriceTime4 = textBox21.Text;

            Properties.Settings.Default.mercariRakkumaTime1 = textBox19.Text;
            Properties.Settings.Default.mercariRakkumaTime2 = textBox47.Text;

            Properties.Settings.Default.yahooExcelPath = textBox52.Text;

            Properties.Settings.Default.mercariSpreadsheetID = textBox66.Text;
            Properties.Settings.Default.mercariSheetName = textBox67.Text;
            Properties.Settings.Default.mercariMsg1 = textBox68.Text;
            Properties.Settings.Default.mercariMsg2 = textBox69.Text;
            Properties.Settings.Default.mercariMsg3 = textBox77.Text;

            Properties.Settings.Default.lastSelectedUser = comboBox28.Text;

            Properties.Settings.Default.chkTradeMsg = checkBox3.Checked;
            Properties.Settings.Default.chkNotify = checkBox4.Checked;
            Properties.Settings.Default.chkEval = checkBox5.Checked;
            Properties.Settings.Default.chkResell = checkBox6.Checked;

            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Stops timer2 and sets runDateTimeAuto to the current time. The browser is left open.
        /// </summary>
        private void button99_Click(object sender, EventArgs e)
        {
            runDateTimeAuto = DateTime.Now;
            timer2.Stop();

            toolStripStatusLabel1.Text = "【" + DateTime.Now.ToString() + "】：" +
                    "自動取引処理が停止されました。";
        }

        /// <summary>
        /// Show opens AccountAdmin without waiting, so the reload below runs at once and reads the
        /// account list as it is when that window opens. Changes made in the window are not picked
        /// up here.
        /// </summary>
        private void アカウント管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AccountAdmin accadmin = new AccountAdmin();

            accadmin.Show();

            // Both the combo box items and accountList are emptied before readAccountList, so
            // entries are not duplicated.
            comboBox28.Items.Clear();
            accountList.Clear();
            readAccountList();

            if (comboBox28.Items.Count > 0)
            {
                comboBox28.SelectedIndex = 0;
            }

            // Both buttons stay enabled only while an account is selected. An empty list disables
            // them.
            button26.Enabled = comboBox28.Text != "";
            button98.Enabled = comboBox28.Text != "";
        }

        /// <summary>
        /// Sends one GET request and returns the body as a string. UpdateChromeDriver uses it to
        /// read the release name. ResponseHeadersRead returns as soon as the headers arrive, and
        /// the body is read afterwards. Each call creates its own HttpClient and disposes it
        /// afterwards.
        /// </summary>
        private static async Task<string> GetResponseAsStringAsync(Uri uri)
        {
            using (var httpClient = new HttpClient())
            using (var request = new HttpRequestMessage(HttpMethod.Get, uri))
            using (var response = await httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead))
            using (HttpContent content = response.Content)
            {
                // An error status throws, so its body is never taken for a version.
                response.EnsureSuccessStatusCode();
                return await content.ReadAsStringAsync();
            }
        }

        /// <summary>
        /// Creates the target folder when it is missing and reads the response stream straight into
        /// a ZipArchive, so the zip itself is never written to disk. UnZip then writes the selected
        /// entries into the folder.
        /// </summary>
        private async Task DownloadAsync(Uri uri, string extractDirectory)
        {
            if (!Directory.Exists(extractDirectory))
                Directory.CreateDirectory(extractDirectory);

            using (var httpClient = new HttpClient())
            using (var request = new HttpRequestMessage(HttpMethod.Get, uri))
            using (var response = await httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead))
            using (HttpContent content = response.Content)
            using (var stream = await content.ReadAsStreamAsync())
            using (var archive = new System.IO.Compression.ZipArchive(stream))
            {
                UnZip(extractDirectory, archive);
            }
        }
        /// <summary>
        /// Writes only entries whose name ends in ".exe". The == comparison makes that check
        /// case-sensitive. Each file is copied in 2048-byte blocks until Read returns 0, and
        /// FileMode.Create overwrites any file already at the path.
        /// </summary>
        private static void UnZip(string extractDirectory, System.IO.Compression.ZipArchive archive)
        {
            string basePath = System.IO.Path.GetFullPath(extractDirectory);
            // The trailing separator keeps the prefix check below exact. Without it, a base of
            // C:\app\chromedriver_1 would also match C:\app\chromedriver_12\x.exe.
            if (!basePath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                basePath += System.IO.Path.DirectorySeparatorChar;

            foreach (var entry in archive.Entries.Where(x => System.IO.Path.GetExtension(x.Name) == ".exe"))
            {
                string destinationPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(extractDirectory, entry.FullName));
                // An entry whose name climbs out of the folder is skipped. For example, "../x.exe"
                // resolves to the folder's parent, which does not start with basePath.
                if (!destinationPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                    continue;

                using (var stream = entry.Open())
                using (var fs = new FileStream(destinationPath, FileMode.Create, FileAccess.Write))
                {
                    byte[] buffer = new byte[2048];
                    int l;
                    while ((l = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        fs.Write(buffer, 0, l);
                    }
                }
            }
        }

        public async Task UpdateChromeDriver()
        {
            // The App Paths key is read from the current user first and from the machine second.
            // If neither has a value, path stays null and ToString throws below.
            object path = Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\App Paths\chrome.exe", "", null);
            if (path == null)
                path = Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion\App Paths\chrome.exe", "", null);

            // FileMajorPart is the first of the four numbers in chrome.exe's file version. The
            // LATEST_RELEASE_ request uses it to pick the driver release for that Chrome major
            // version.
            int majorversion = System.Diagnostics.FileVersionInfo.GetVersionInfo(path.ToString()).FileMajorPart;

            var versionUri = new Uri($"https://chromedriver.storage.googleapis.com/LATEST_RELEASE_{majorversion}");
            string version = await GetResponseAsStringAsync(versionUri);

            // Each release is extracted into its own chromedriver_ folder beside the program. The
            // download is skipped when that folder already holds chromedriver.exe.
            string directory = "chromedriver_" + version;
            chromeDriverPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), directory);

            string sourcePath = System.IO.Path.GetFullPath(System.IO.Path.Combine(chromeDriverPath, "chromedriver.exe"));
            if (!Directory.Exists(chromeDriverPath) || !File.Exists(sourcePath))
            {
                var driverUri = new Uri("https://chromedriver.storage.googleapis.com/" + version + "/chromedriver_win32.zip");

                await DownloadAsync(driverUri, chromeDriverPath);
            }


            // Only chromedriver processes started from the program's own folder are killed, so the
            // copy below can overwrite that file. Reading MainModule can throw, for example for
            // processes of another user, and such processes are skipped.
            Process[] ps = Process.GetProcessesByName("chromedriver");
            foreach (Process p in ps)
            {
                try
                {
                    if (p.MainModule.FileName == System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), "chromedriver.exe"))
                    {
                        p.Kill();
                    }
                }
#pragma warning disable CS0168 // 変数 'ex' は宣言されていますが、使用されていません
                catch (Exception ex)
#pragma warning restore CS0168 // 変数 'ex' は宣言されていますが、使用されていません
                {
                }
            }

            // The current session is closed so that a later start creates a new driver. Its driver
            // may have been killed above, so Close can throw, and the dead session is dropped then
            // too.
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
#pragma warning disable CS0168 // 変数 'ex' は宣言されていますが、使用されていません
            catch (System.Exception ex)
#pragma warning restore CS0168 // 変数 'ex' は宣言されていますが、使用されていません
            {
                webDriver = null;
            }

            // The new chromedriver.exe overwrites the one beside the program. The extracted copy
            // and its folder are then deleted. Any error here is swallowed, so the caller still
            // reaches its status message.
            try
            {
                System.IO.FileInfo filex = new System.IO.FileInfo(sourcePath);
                filex.CopyTo(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), "chromedriver.exe"), true);
                filex.Delete();
                System.IO.Directory.Delete(chromeDriverPath, true);
            }
#pragma warning disable CS0168 // 変数 'ex' は宣言されていますが、使用されていません
            catch (System.Exception ex)
#pragma warning restore CS0168 // 変数 'ex' は宣言されていますが、使用されていません
            {
            }
        }

        private async void バージョンToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The status text is set only after the download and copy finish. An exception inside
            // the task is raised here instead, and the text is not set.
            await UpdateChromeDriver();

            toolStripStatusLabel1.Text = "【" + DateTime.Now.ToString() + "】：新しいバージョンのChromeDriverをダウンロードしました。";
        }

        /// <summary>
        /// Opens a browser on the profile of the account selected in comboBox28 and goes to the
        /// Mercari page. When another account was used before and the user agrees, the old browser
        /// is closed first. On No, the old browser is kept and currentAccount keeps the old name.
        /// </summary>
        private void button100_Click(object sender, EventArgs e)
        {
            if (currentAccount != "" && currentAccount != comboBox28.Text)
            {
                if (MessageBox.Show("アカウントを変更します。よろしいですか？", "確認", MessageBoxButtons.YesNo) == DialogResult.Yes)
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
#pragma warning disable CS0168 // 変数 'ex' は宣言されていますが、使用されていません
                    catch (System.Exception ex)
#pragma warning restore CS0168 // 変数 'ex' は宣言されていますが、使用されていません
                    {
                    }
                }
            }

            // A browser is created only when none exists. That is the first use, a switch that
            // closed the old browser, or after the exit, switch or update paths have set webDriver
            // to null. Otherwise the existing browser is reused.
            if (webDriver == null)
            {
                ChromeDriverService chromeService = ChromeDriverService.CreateDefaultService();
                chromeService.HideCommandPromptWindow = true; // コマンドプロンプト非表示化

                var options = new ChromeOptions();

                string profilePath = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";

                if (comboBox28.Text.Length > 0)
                {
                    // getProfilePathFromList maps the selected account name to its profile folder.
                    // The default user data folder above is used only when no account is selected.
                    profilePath = getProfilePathFromList(comboBox28.Text);
                }

                options.AddArgument("user-data-dir=" + profilePath);
                options.AddArgument("--disable-gpu");
                options.AddArgument("--no-sandbox");
                options.AddArgument("--start-maximized");

#pragma warning disable CS0618 // 型またはメンバーが旧型式です
                webDriver = new ChromeDriver(chromeService, options);
#pragma warning restore CS0618 // 型またはメンバーが旧型式です
                // The new browser runs this account's profile, and a later switch compares with it.
                currentAccount = comboBox28.Text;
            }

            try
            {
                // The 2-second pause gives the page time to load. Any navigation error is
                // swallowed.
                webDriver.Url = "https://jp.mercari.com/mypage/";

                System.Threading.Thread.Sleep(2000);
            }
#pragma warning disable CS0168 // 変数 'ex' は宣言されていますが、使用されていません
            catch (Exception ex)
#pragma warning restore CS0168 // 変数 'ex' は宣言されていますが、使用されていません
            {
            }

            // This status line is written whether or not the navigation above succeeded.
            toolStripStatusLabel1.Text = "【" + DateTime.Now.ToString() + "】：アカウント【" + comboBox28.Text + "】がメルカリへ正常にログインしました。";
        }
    }
}
