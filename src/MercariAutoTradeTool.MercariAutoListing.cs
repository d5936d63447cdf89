/*
 * Lists items from dataGridView2 on the Mercari sell page through a Selenium-driven Chrome, and
 * keeps a price grid, dataGridView3, that is loaded from CSV and checked against live item pages.
 * button8_Click sets the flag in column 24 from the combo box choice, then autoSellMercari works
 * through the flagged rows. For each one it fetches missing images, opens the create page, uploads
 * them, fills the form and presses the list button, pausing a fixed plus random time between rows.
 * The shared webDriver field is created by whichever method first finds it null, and later calls
 * reuse it; it opens the Chrome profile at the default user path or the one in textBox7. For
 * prices, readPriceCsv fills dataGridView3 and calls DeleteSoldItem to drop rows that are no
 * longer on sale, and button10_Click reads current prices into column 6 for checked rows.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net.Http;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using System.Collections.ObjectModel;
using Keys = OpenQA.Selenium.Keys;

namespace AllInOneAutoMationTool
{
    public partial class MercariAutoTradeTool : Form
    {
        #region 商品取得
        /// <summary>
        /// Lists each dataGridView2 row whose column 24 is true. An exception inside a row is
        /// swallowed by the empty catch and the loop moves on. A wait that passes its one-minute
        /// deadline returns from the whole method, so the remaining rows are not listed.
        /// </summary>
        private void autoSellMercari()
        {
            #region ブラウザの初期化
            // The driver is built only when none exists, so a session opened by DeleteSoldItem or
            // button10_Click is reused here, and their profile settings stay in effect.
            if (webDriver == null)
            {
                var service = ChromeDriverService.CreateDefaultService();
                service.HideCommandPromptWindow = true;
                var op = new ChromeOptions();
                // The default profile path is built from the Windows account name; for an account
                // named sample it becomes C:/Users/sample/AppData/Local/Google/Chrome/User Data/.
                // A non-empty textBox7 replaces it completely.
                string path = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                if (textBox7.Text.Length > 0)
                {
                    path = textBox7.Text;
                }
                // Pointing user-data-dir at an existing profile gives the automated browser that
                // profile's cookies and signed-in sessions.
                op.AddArgument("user-data-dir=" + path);
                op.AddArgument("--disable-gpu");
                op.AddArgument("--no-sandbox");
                op.AddArgument("--start-maximized");
                webDriver = new ChromeDriver(service, op);
            }
            #endregion

            #region 出品を生成
            bool firstFlg = true;
            foreach (DataGridViewRow r in this.dataGridView2.Rows)
            {
                #region チェックする商品取得対象のフラグ抽出
                // Column 24 is the selection flag that button8_Click writes. This parse sits
                // outside the try block, so a cell whose text is not True or False ends the run
                // with an exception.
                if (!bool.Parse(r.Cells[24].Value.ToString())) continue;
              
                // firstFlg skips the pause before the first listed row, so the delay falls only
                // between listings.
                if (!firstFlg)
                {
                    int transferInterval = int.Parse(textBox1.Text);
                    Random rnd = new Random();
                    // Random.Next excludes its upper bound. With textBox1 = 10 and textBox37 = 5
                    // the extra value is 1 to 4 and the sleep is 11 to 14 seconds. A textBox37 of
                    // 1 always gives 1, and a value below 1 throws outside the try.
                    int rndInterval = rnd.Next(1, int.Parse(textBox37.Text));
                    System.Threading.Thread.Sleep(1000 * (transferInterval + rndInterval));
                }
                firstFlg = false;
                #endregion

                #region 画像取得処理
                try
                {
                    count = 1;
                    // Columns 13 to 22 hold up to ten image paths. A path that is filled in but
                    // not found on disk is passed, together with the row's column 6 value, to
                    // downloadImgFile.
                    if (r.Cells[13].Value != null
                        && r.Cells[13].Value.ToString().Length > 0)
                    {
                        if (!System.IO.File.Exists(r.Cells[13].Value.ToString()))
                        {
                            //画像をダウンロードする
                            downloadImgFile(r.Cells[13], r.Cells[6].Value.ToString());
                        }
                    }
                    if (r.Cells[14].Value != null
                        && r.Cells[14].Value.ToString().Length > 0)
                    {
                        if (!System.IO.File.Exists(r.Cells[14].Value.ToString()))
                        {
                            //画像をダウンロードする
                            downloadImgFile(r.Cells[14], r.Cells[6].Value.ToString());
                        }
                    }
                    if (r.Cells[15].Value != null
                       && r.Cells[15].Value.ToString().Length > 0)
                    {
                        if (!System.IO.File.Exists(r.Cells[15].Value.ToString()))
                        {
                            //画像をダウンロードする
                            downloadImgFile(r.Cells[15], r.Cells[6].Value.ToString());
                        }
                    }
                    if (r.Cells[16].Value != null
                     && r.Cells[16].Value.ToString().Length > 0)
                    {
                        if (!System.IO.File.Exists(r.Cells[16].Value.ToString()))
                        {
                            //画像をダウンロードする
                            downloadImgFile(r.Cells[16], r.Cells[6].Value.ToString());
                        }
                    }
                    if (r.Cells[17].Value != null
                 && r.Cells[17].Value.ToString().Length > 0)
                    {
                        if (!System.IO.File.Exists(r.Cells[17].Value.ToString()))
                        {
                            //画像をダウンロードする
                            downloadImgFile(r.Cells[17], r.Cells[6].Value.ToString());
                        }
                    }
                    if (r.Cells[18].Value != null
                   && r.Cells[18].Value.ToString().Length > 0)
                    {
                        if (!System.IO.File.Exists(r.Cells[18].Value.ToString()))
                        {
                            //画像をダウンロードする
                            downloadImgFile(r.Cells[18], r.Cells[6].Value.ToString());
                        }
                    }
                    if (r.Cells[19].Value != null
                 && r.Cells[19].Value.ToString().Length > 0)
                    {
                        if (!System.IO.File.Exists(r.Cells[19].Value.ToString()))
                        {
                            //画像をダウンロードする
                            downloadImgFile(r.Cells[19], r.Cells[6].Value.ToString());
                        }
                    }
                    if (r.Cells[20].Value != null
                  && r.Cells[20].Value.ToString().Length > 0)
                    {
                        if (!System.IO.File.Exists(r.Cells[20].Value.ToString()))
                        {
                            //画像をダウンロードする
                            downloadImgFile(r.Cells[20], r.Cells[6].Value.ToString());
                        }
                    }
                    if (r.Cells[21].Value != null
                && r.Cells[21].Value.ToString().Length > 0)
                    {
                        if (!System.IO.File.Exists(r.Cells[21].Value.ToString()))
                        {
                            //画像をダウンロードする
                            downloadImgFile(r.Cells[21], r.Cells[6].Value.ToString());
                        }
                    }
                    if (r.Cells[22].Value != null
              && r.Cells[22].Value.ToString().Length > 0)
                    {
                        if (!System.IO.File.Exists(r.Cells[22].Value.ToString()))
                        {
                            //画像をダウンロードする
                            downloadImgFile(r.Cells[22], r.Cells[6].Value.ToString());
                        }
                    }
                    #endregion

                    #region 出品作成
                    // Loading the create page starts a fresh form for each row. The loop below
                    // joins the image paths into one quoted, space-separated string for the file
                    // dialog and counts them. For example, a.jpg and b.jpg give "a.jpg" "b.jpg"
                    // with fileCount 2.
                    webDriver.Url = "https://jp.mercari.com/sell/create";
                    string fileName = "";
                    int fileCount = 0;
                    if (r.Cells[13].Value != null
                        && r.Cells[13].Value.ToString().Length > 0)
                    {
                        fileCount += 1;
                        fileName = "\"" + r.Cells[13].Value.ToString() + "\"";
                    }
                    if (r.Cells[14].Value != null
                        && r.Cells[14].Value.ToString().Length > 0)
                    {
                        fileCount += 1;
                        fileName += " \"" + r.Cells[14].Value.ToString() + "\"";
                    }
                    if (r.Cells[15].Value != null
                       && r.Cells[15].Value.ToString().Length > 0)
                    {
                        fileCount += 1;
                        fileName += " \"" + r.Cells[15].Value.ToString() + "\"";
                    }
                    if (r.Cells[16].Value != null
                     && r.Cells[16].Value.ToString().Length > 0)
                    {
                        fileCount += 1;
                        fileName += " \"" + r.Cells[16].Value.ToString() + "\"";
                    }
                    if (r.Cells[17].Value != null
                 && r.Cells[17].Value.ToString().Length > 0)
                    {
                        fileCount += 1;
                        fileName += " \"" + r.Cells[17].Value.ToString() + "\"";
                    }
                    if (r.Cells[18].Value != null
                   && r.Cells[18].Value.ToString().Length > 0)
                    {
                        fileCount += 1;
                        fileName += " \"" + r.Cells[18].Value.ToString() + "\"";
                    }
                    if (r.Cells[19].Value != null
                 && r.Cells[19].Value.ToString().Length > 0)
                    {
                        fileCount += 1;
                        fileName += " \"" + r.Cells[19].Value.ToString() + "\"";
                    }
                    if (r.Cells[20].Value != null
                  && r.Cells[20].Value.ToString().Length > 0)
                    {
                        fileCount += 1;
                        fileName += " \"" + r.Cells[20].Value.ToString() + "\"";
                    }
                    if (r.Cells[21].Value != null
                && r.Cells[21].Value.ToString().Length > 0)
                    {
                        fileCount += 1;
                        fileName += " \"" + r.Cells[21].Value.ToString() + "\"";
                    }
                    if (r.Cells[22].Value != null
              && r.Cells[22].Value.ToString().Length > 0)
                    {
                        fileCount += 1;
                        fileName += " \"" + r.Cells[22].Value.ToString() + "\"";
                    }

                    // One deadline, one minute from now, covers both the wait for the form and the
                    // wait for the thumbnails. Both loops poll without sleeping.
                    DateTime oTime = DateTime.Now.AddMinutes(1);

                    while (webDriver.FindElements(By.TagName("form")).Count == 0)
                    {
                        if (DateTime.Now >= oTime) return;
                    }

                    // The button inside the first div with tabindex -1 in the form gets Enter, and
                    // then clickAndPost_OpenDialog receives the open label and the joined names.
                    // If that div is missing, nothing is uploaded, and with a non-zero fileCount
                    // the next wait runs until the deadline.
                    if (webDriver.FindElement(By.TagName("form")).FindElements(By.CssSelector("div[tabindex='-1']")).Count > 0)
                    {
                        IWebElement element = webDriver.FindElement(By.TagName("form")).FindElement(By.CssSelector("div[tabindex='-1']"));
                        element.FindElement(By.TagName("button")).SendKeys(Keys.Enter);
                        clickAndPost_OpenDialog("開く", fileName);
                    }

                    // This loop ends when the thumbnail count equals fileCount or when an
                    // upload-error element appears. After an error the listing goes on with
                    // whatever images did upload.
                    while (webDriver.FindElements(By.TagName("mer-item-thumbnail")).Count != fileCount
                        && webDriver.FindElements(By.CssSelector("pre[data-testid='upload-error']")).Count == 0)
                    {
                        if (DateTime.Now >= oTime) return;
                    }

                    // Every field below is touched only when its cell has text and the page has
                    // the named element, so an empty cell leaves the page default in place.
                    if (r.Cells[0].Value != null && webDriver.FindElements(By.Name("name")).Count > 0
                        && r.Cells[0].Value.ToString().Length > 0)
                    {
                        webDriver.FindElement(By.Name("name")).SendKeys(r.Cells[0].Value.ToString());
                    }
                    if (r.Cells[1].Value != null && webDriver.FindElements(By.Name("description")).Count > 0
                        && r.Cells[1].Value.ToString().Length > 0)
                    {
                        string description = r.Cells[1].Value.ToString();
                        // Replacing CR with LF turns each CRLF into two LFs; for example, a CR LF
                        // b becomes a LF LF b.
                        description = description.Replace("\r", "\n");
                        webDriver.FindElement(By.Name("description")).SendKeys(description);
                    }
                    if (r.Cells[2].Value != null && webDriver.FindElements(By.Name("category1")).Count > 0 && r.Cells[2].Value.ToString().Length > 0)
                    {
                        // SelectByText with partial matching off needs an exact option text. If
                        // nothing matches it throws, the catch swallows it, and the row is left
                        // partly filled and not listed.
                        SelectElement element = new SelectElement(webDriver.FindElement(By.Name("category1")).FindElement(By.TagName("select")));
                        element.SelectByText(r.Cells[2].Value.ToString(), false);
                    }
                    if (r.Cells[3].Value != null && webDriver.FindElements(By.Name("category2")).Count > 0 && r.Cells[3].Value.ToString().Length > 0)
                    {
                        SelectElement element = new SelectElement(webDriver.FindElement(By.Name("category2")).FindElement(By.TagName("select")));
                        element.SelectByText(r.Cells[3].Value.ToString(), false);
                    }
                    if (r.Cells[4].Value != null && webDriver.FindElements(By.Name("category3")).Count > 0 && r.Cells[4].Value.ToString().Length > 0)
                    {
                        SelectElement element = new SelectElement(webDriver.FindElement(By.Name("category3")).FindElement(By.TagName("select")));
                        element.SelectByText(r.Cells[4].Value.ToString(), false);
                    }
                    if (r.Cells[5].Value != null && r.Cells[5].Value.ToString().Length > 0
                        && webDriver.FindElements(By.Name("size")).Count > 0)
                    {
                        SelectElement element = new SelectElement(webDriver.FindElement(By.Name("size")).FindElement(By.TagName("select")));
                        element.SelectByText(r.Cells[5].Value.ToString(), false);
                    }
                    if (r.Cells[7].Value != null && webDriver.FindElements(By.Name("itemCondition")).Count > 0 && r.Cells[7].Value.ToString().Length > 0)
                    {
                        SelectElement element = new SelectElement(webDriver.FindElement(By.Name("itemCondition")).FindElement(By.TagName("select")));
                        element.SelectByText(r.Cells[7].Value.ToString(), false);
                    }
                    if (r.Cells[8].Value != null && webDriver.FindElements(By.Name("shippingPayer")).Count > 0 && r.Cells[8].Value.ToString().Length > 0)
                    {
                        SelectElement element = new SelectElement(webDriver.FindElement(By.Name("shippingPayer")).FindElement(By.TagName("select")));
                        element.SelectByText(r.Cells[8].Value.ToString(), false);
                    }
                    if (r.Cells[9].Value != null && webDriver.FindElements(By.Name("shippingMethod")).Count > 0 && r.Cells[9].Value.ToString().Length > 0)
                    {
                        SelectElement element = new SelectElement(webDriver.FindElement(By.Name("shippingMethod")).FindElement(By.TagName("select")));
                        element.SelectByText(r.Cells[9].Value.ToString(), false);
                    }
                    if (r.Cells[10].Value != null && webDriver.FindElements(By.Name("shippingFromArea")).Count > 0 && r.Cells[10].Value.ToString().Length > 0)
                    {
                        SelectElement element = new SelectElement(webDriver.FindElement(By.Name("shippingFromArea")).FindElement(By.TagName("select")));
                        element.SelectByText(r.Cells[10].Value.ToString(), false);
                    }
                    if (r.Cells[11].Value != null && webDriver.FindElements(By.Name("shippingDuration")).Count > 0 && r.Cells[11].Value.ToString().Length > 0)
                    {
                        SelectElement element = new SelectElement(webDriver.FindElement(By.Name("shippingDuration")).FindElement(By.TagName("select")));
                        element.SelectByText(r.Cells[11].Value.ToString(), false);
                    }
                    // The price is typed as the cell's text, so whatever format the cell holds is
                    // sent unchanged.
                    if (r.Cells[12].Value != null && webDriver.FindElements(By.Name("price")).Count > 0 && r.Cells[12].Value.ToString().Length > 0)
                    {
                        webDriver.FindElement(By.Name("price")).SendKeys(r.Cells[12].Value.ToString());
                    }

                    #region 出品する
                    // Enter goes to a button nested inside the element with the list-item-button
                    // test id. If no nested button exists, FindElement throws and the row ends in
                    // the catch. The two-second sleep follows the press.
                    if (webDriver.FindElements(By.CssSelector("button[data-testid='list-item-button']")).Count > 0)
                    {
                        IWebElement element = webDriver.FindElement(By.CssSelector("button[data-testid='list-item-button']"));
                        element.FindElement(By.TagName("button")).SendKeys(Keys.Enter);
                        System.Threading.Thread.Sleep(2000);
                    }
                    #endregion
                    // nameList is reduced to this row's title alone before deleteDuplicateItem
                    // runs. A null title throws here and is caught.
                    nameList.Clear();
                    nameList.Add(r.Cells[0].Value.ToString());
                    deleteDuplicateItem();
                    #endregion
                }
                catch
                {

                }
            }
            #endregion
        }

        /// <summary>
        /// Validates the interval boxes, sets column 24 from the combo box mode, then runs the
        /// listing on the UI thread, so the form is blocked until autoSellMercari returns.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            if (textBox1.Text.Length == 0 || textBox37.Text.Length == 0)
            {
                MessageBox.Show("出品間隔時間を設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The modes are all rows, the first N, the last N, or an inclusive 1-based range. Any
            // other combo text leaves the existing column 24 values as they are.
            if (comboBox25.Text == "全て")
            {
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    dataGridView2.Rows[i].Cells[24].Value = true;
                }
            }
            else if (comboBox25.Text == "上から")
            {
                if (textBox61.Text == "")
                {
                    MessageBox.Show("件数を設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    dataGridView2.Rows[i].Cells[24].Value = false;
                }

                // The count is capped at the row count. With 10 rows, 3 flags indices 0 to 2, and
                // 20 is clamped to 10 and flags every row.
                int start = int.Parse(textBox61.Text);
                if (start > dataGridView2.Rows.Count)
                {
                    start = dataGridView2.Rows.Count;
                }

                for (int i = 0; i < start; i++)
                {
                    dataGridView2.Rows[i].Cells[24].Value = true;
                }
            }
            else if (comboBox25.Text == "下から")
            {
                if (textBox61.Text == "")
                {
                    MessageBox.Show("件数を設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    dataGridView2.Rows[i].Cells[24].Value = false;
                }

                int start = int.Parse(textBox61.Text);
                if (start > dataGridView2.Rows.Count)
                {
                    start = dataGridView2.Rows.Count;
                }
                // The loop counts down from the last index. With 10 rows and a count of 3 it flags
                // indices 9, 8 and 7.
                for (int i = dataGridView2.Rows.Count - 1; i >= dataGridView2.Rows.Count - start; i--)
                {
                    dataGridView2.Rows[i].Cells[24].Value = true;
                }
            }
            else if (comboBox25.Text == "件数指定")
            {
                if (textBox60.Text == "" || textBox59.Text == "")
                {
                    MessageBox.Show("件数を設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    dataGridView2.Rows[i].Cells[24].Value = false;
                }

                // The range is 1-based and inclusive. With 10 rows, textBox60 = 2 and textBox59 =
                // 5 flag indices 1 to 4. An end past the row count keeps end at the row count, and
                // a start greater than the end flags nothing.
                int start = 1;
                int end = dataGridView2.Rows.Count;
                if (int.Parse(textBox60.Text) > dataGridView2.Rows.Count)
                {
                    MessageBox.Show("開始件数がデータ件数より大きいです。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else
                {
                    start = int.Parse(textBox60.Text);
                }

                if (int.Parse(textBox59.Text) < dataGridView2.Rows.Count)
                {
                    end = int.Parse(textBox59.Text);
                }

                for (int i = start - 1; i < end; i++)
                {
                    dataGridView2.Rows[i].Cells[24].Value = true;
                }
            }

            // The completion message is shown even when autoSellMercari returned early because a
            // wait hit its deadline.
            autoSellMercari();
            MessageBox.Show("自動出品処理が完了しました。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region 指定ブランドより出品中商品を選択する
        /// <summary>
        /// Clicks the first row with class merActionRow whose text contains brand, ignoring case
        /// through ToLower, and then stops. If no row matches, nothing is clicked. An empty brand
        /// matches the first row.
        /// </summary>
        public void clickListInBrand(string brand)
        {
            ReadOnlyCollection<IWebElement> listerRows = webDriver.FindElements(By.ClassName("merActionRow"));
            int limit = listerRows.Count - 1;
            int i = 0;
            while (i <= limit)
            {
                if (!listerRows[i].Text.ToLower().Contains(brand.ToLower()))
                {
                    i++;
                    continue;
                }

                listerRows[i].Click();
                break;
            }
        }
        #endregion

        #region 価格自動変更
        /// <summary>
        /// Only stores the chosen path in textBox9; the file is read later by button17_Click
        /// through readPriceCsv.
        /// </summary>
        private void button18_Click(object sender, EventArgs e)
        {
            //CSVファイルを開く。
            OpenFileDialog ofd = new OpenFileDialog();
            //何番目の選択肢が最初に選ばれているかを指定する
            ofd.FilterIndex = 2;
            //タイトルを設定する
            ofd.Title = "入力ファイルを選択してください";
            //ダイアログボックスを閉じる前に現在のディレクトリを復元するようにする
            ofd.RestoreDirectory = true;
            //存在しないファイルの名前が指定されたとき警告を表示する
            ofd.CheckFileExists = true;
            //存在しないパスが指定されたとき警告を表示する
            ofd.CheckPathExists = true;

            //ダイアログを表示する
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textBox9.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// Rebuilds dataGridView3 from the CSV in textBox9 and then prunes sold items. Fields are
        /// split on every comma with no quote handling, so a field holding a comma shifts every
        /// later column.
        /// </summary>
        private void readPriceCsv()
        {
            dataGridView3.Rows.Clear();

            // CSVファイルを読み込み
            StreamReader cReader = new StreamReader(textBox9.Text, Encoding.Default);
            // The first line is read and discarded as the header; each later line becomes one grid
            // row.
            bool isHeaderLine = true;
            // The reader is closed even when a line fails to parse.
            using (cReader)
            while (!cReader.EndOfStream)
            {
                if (isHeaderLine)
                {
                    cReader.ReadLine();
                    isHeaderLine = false;
                    continue;
                }
                string stBuffer = cReader.ReadLine();
                string[] stRecords = stBuffer.Split(',');
                string strItemCode = "";
                // The 13th field becomes the item code, or an empty string when the line has fewer
                // fields.
                if (stRecords.Length > 12)
                {
                    strItemCode = stRecords[12];
                }

                string strTempPrice = "";
                string strTotal = "";

                // The base price is field 4, or field 5 when field 4 is empty, and textBox5 is
                // subtracted twice. With field 4 = 3000 and textBox5 = 100, the temp price is 2900
                // and the total is 2800. A non-numeric field throws and stops the read.
                if (stRecords[4] != "")
                {
                    strTempPrice = (int.Parse(stRecords[4]) - int.Parse(textBox5.Text)).ToString();
                }
                else
                {
                    strTempPrice = (int.Parse(stRecords[5]) - int.Parse(textBox5.Text)).ToString();
                }

                strTotal = (int.Parse(strTempPrice) - int.Parse(textBox5.Text)).ToString();

                // In the grid row, column 0 is an unchecked box, columns 1 to 6 are fields 0 to 5,
                // 7 and 8 are the computed prices, 9 to 12 are fields 8 to 11, 13 is the item code
                // and 14 is field 13. Fields 6 and 7 are not kept.
                dataGridView3.Rows.Add(false, stRecords[0], stRecords[1], stRecords[2], stRecords[3], stRecords[4], stRecords[5], strTempPrice, strTotal, stRecords[8], stRecords[9], stRecords[10], stRecords[11], strItemCode, stRecords[13]);
            }

            if (dataGridView3.Rows.Count > 0)
            {
                // The first row's field 0 is shown in textBox38.
                textBox38.Text = dataGridView3.Rows[0].Cells[1].Value.ToString();
            }
            // After this, DeleteSoldItem visits every loaded item page, so reading the CSV also
            // opens the browser and takes at least one second per row.
            cReader.Close();

            // 商品確認画
            DeleteSoldItem();
        }

        /// <summary>
        /// Stops with a warning when no CSV path is set, and otherwise loads the grid and prunes
        /// sold items.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            if (textBox9.Text == "")
            {
                MessageBox.Show("CSVファイルを指定してください。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            readPriceCsv();
            for (int i = 0; i < dataGridView3.Rows.Count; i++)
            {
                // Column 14 is stored as an int instead of its CSV text. A non-numeric value
                // throws here, after the grid has already been loaded.
                dataGridView3.Rows[i].Cells[14].Value = int.Parse(dataGridView3.Rows[i].Cells[14].Value.ToString());
            }

            MessageBox.Show("入力データを読込みました。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Uses column 0 as a temporary mark. The first pass clears it and marks rows whose
        /// breadcrumb text is anything other than the on-sale listing label; the second pass
        /// removes the marked rows. A page without that breadcrumb leaves its row unmarked and
        /// kept.
        /// </summary>
        private void DeleteSoldItem()
        {
            #region ブラウザの初期化
            // This driver setup leaves out the --disable-gpu flag that autoSellMercari adds, and
            // the options of whichever method creates the driver first stay in effect for the
            // session.
            if (webDriver == null)
            {
                var service = ChromeDriverService.CreateDefaultService();
                service.HideCommandPromptWindow = true;
                var op = new ChromeOptions();
                string path = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                if (textBox7.Text.Length > 0)
                {
                    path = textBox7.Text;
                }
                op.AddArgument("user-data-dir=" + path);
                op.AddArgument("--no-sandbox");
                op.AddArgument("--start-maximized");
                webDriver = new ChromeDriver(service, op);
            }
            #endregion

            for (int i = 0; i < dataGridView3.Rows.Count; i++)
            {
                DataGridViewRow r = dataGridView3.Rows[i];
                dataGridView3.Rows[i].Cells[0].Value = false;
                // Column 1, which is CSV field 0, is appended to the item URL. The fixed
                // one-second sleep is the only wait for the page to load.
                webDriver.Url = "https://jp.mercari.com/item/" + r.Cells[1].Value.ToString();
                System.Threading.Thread.Sleep(1000);
                // The absolute XPath depends on the exact page layout. If the layout differs,
                // nothing matches and the row is kept.
                if (webDriver.FindElements(By.XPath("/html/body/div[1]/nav/ol/li[3]/a/span")).Count > 0)
                {
                    if (webDriver.FindElement(By.XPath("/html/body/div[1]/nav/ol/li[3]/a/span")).Text != "出品した商品 - 出品中")
                    {
                        r.Cells[0].Value = true;
                    }
                }
            }

            // Removal runs from the last index down so that deleting a row does not shift rows
            // still to be checked. With rows 1 and 3 marked, row 3 goes first and row 1 still has
            // index 1.
            for (int i = dataGridView3.Rows.Count - 1; i >= 0; i--)
            {
                if (bool.Parse(dataGridView3.Rows[i].Cells[0].Value.ToString()))
                {
                    dataGridView3.Rows.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Calls getItemListForChangePrice and reports completion once it returns.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            getItemListForChangePrice();
            MessageBox.Show("出品中商品の取得が完了しました。");
        }

        /// <summary>
        /// Clears dataGridView3 only after the user confirms with Yes.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("データを削除します。よろしいですか？", "確認", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                this.dataGridView3.Rows.Clear();
            }
        }

        /// <summary>
        /// The button label records the toggle state: select all checks every row and switches the
        /// label to deselect, and deselect does the reverse.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            if (button9.Text == "全選択")
            {
                for (int i = 0; i < dataGridView3.Rows.Count; i++)
                {
                    dataGridView3.Rows[i].Cells[0].Value = true;
                }
                button9.Text = "非選択";
                return;
            }
            else if (button9.Text == "非選択")
            {
                for (int i = 0; i < dataGridView3.Rows.Count; i++)
                {
                    dataGridView3.Rows[i].Cells[0].Value = false;
                }
                button9.Text = "全選択";
                return;
            }
        }
        /// <summary>
        /// For each checked row, opens the item page and copies the displayed price into column 6,
        /// which readPriceCsv filled from CSV field 5.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            #region ブラウザの初期化
            if (webDriver == null)
            {
                var service = ChromeDriverService.CreateDefaultService();
                service.HideCommandPromptWindow = true;
                var op = new ChromeOptions();
                string path = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                if (textBox7.Text.Length > 0)
                {
                    path = textBox7.Text;
                }
                op.AddArgument("user-data-dir=" + path);
                op.AddArgument("--no-sandbox");
                op.AddArgument("--start-maximized");
                webDriver = new ChromeDriver(service, op);
            }
            #endregion

            for (int i = 0; i < dataGridView3.Rows.Count; i++)
            {
                // Column 0 must parse as a bool; rows added by readPriceCsv start as false.
                if (!bool.Parse(dataGridView3.Rows[i].Cells[0].Value.ToString())) continue;
                DataGridViewRow r = dataGridView3.Rows[i];

                webDriver.Url = "https://jp.mercari.com/item/" + r.Cells[1].Value.ToString();
                System.Threading.Thread.Sleep(1000);
                if (webDriver.FindElements(By.CssSelector("span[class='item-price bold']")).Count > 0)
                {
                    string tempPriceStr = webDriver.FindElement(By.CssSelector("span[class='item-price bold']")).Text;
                    // The first character, a currency sign, is dropped and commas are removed, so
                    // ¥1,500 becomes 1500. The value is stored as a string, and rows without the
                    // price span keep their old column 6 value.
                    tempPriceStr = tempPriceStr.Substring(1).Replace(",", "");
                    r.Cells[6].Value = tempPriceStr;
                }
            }
            MessageBox.Show("商品現在の金額を取得しました。");
        }
        #endregion
    }
}
