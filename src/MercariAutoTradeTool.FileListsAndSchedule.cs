/*
 * Event handlers for one WinForms form. Grid rows can be exported to a new Excel workbook and read
 * back in, and row numbers are painted into grid headers. A shared Chrome session driven by
 * Selenium collects item links from a selling page into text files. Schedule rows are built in
 * dataGridView1 by splitting the rows in dataGridView2 into timed batches. The webDriver field is
 * created lazily by whichever link-collecting handler runs first and is reused afterwards. The
 * scheduling handler needs ReadMercariSellData to fill dataGridView2 before it counts the rows.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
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
        /// Writes every cell of dataGridView12 to the first sheet of a new one-sheet workbook,
        /// starting at A1, and saves it to the path in textBox52. An empty grid does nothing and
        /// shows no message. For example, 3 rows by 26 columns fill the range A1:Z3.
        /// </summary>
        private void button77_Click(object sender, EventArgs e)
        {
            DataGridView dataGrid = this.dataGridView12;
            if (dataGrid.RowCount == 0)
            {

            }
            else
            {
                Microsoft.Office.Interop.Excel.Application excel = null;
                Microsoft.Office.Interop.Excel.Workbook book = null;
                Microsoft.Office.Interop.Excel.Worksheet sheet = null;
                excel = new Microsoft.Office.Interop.Excel.Application();
                book = excel.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);

                // A string array lets the whole block be set with one Value2 assignment instead of
                // one interop call per cell; null cells become "".
                string[,] array = new string[dataGrid.Rows.Count, dataGrid.Columns.Count];
                for (int i = 0; i <= (dataGrid.Rows.Count) - 1; i++)
                {
                    for (int j = 0; j <= (dataGrid.Columns.Count) - 1; j++)
                    {
                        String cellText = "";
                        if (dataGrid.Rows[i].Cells[j].Value != null)
                        {
                            cellText = dataGrid.Rows[i].Cells[j].Value.ToString();
                        }
                        array[i, j] = cellText;
                    }
                }

                // Excel sheet indexes start at 1, so this is the workbook's only sheet.
                sheet = (Microsoft.Office.Interop.Excel.Worksheet)book.Sheets[1];
                sheet.Range[sheet.Cells[1, 1], sheet.Cells[dataGrid.Rows.Count, dataGrid.Columns.Count]].Value2 = array;
                // With alerts off, SaveAs does not stop to ask before replacing an existing file
                // at the same path.
                excel.DisplayAlerts = false;

                sheet.SaveAs(this.textBox52.Text,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                excel.Visible = true;
                book.Close();
                excel.Quit();

                // Releasing the interop wrappers after Quit keeps this process from holding
                // references to the Excel objects.
                if (Marshal.IsComObject(book)) Marshal.ReleaseComObject(book);
                if (Marshal.IsComObject(excel)) Marshal.ReleaseComObject(excel);
                if (Marshal.IsComObject(sheet)) Marshal.ReleaseComObject(sheet);

                sheet = null;
                book = null;
                excel = null;

                Properties.Settings.Default.rakumasellListPath = textBox46.Text;
                Properties.Settings.Default.Save();

                MessageBox.Show("ヤフオク出品用データ出力が完了しました。");
            }

        }

        /// <summary>
        /// Appends each inner list returned by ExcelRead for textBox52's file as one row of
        /// dataGridView12, keeping the rows already there. It then copies the second cell of the
        /// first row into textBox50.
        /// </summary>
        private void button78_Click(object sender, EventArgs e)
        {
            ArrayList wkArry = this.ExcelRead(this.textBox52.Text, 1, 1, 1, 26);
            foreach (ArrayList wk in wkArry)
            {
                this.dataGridView12.Rows.Add(wk.ToArray());
            }

            if (this.dataGridView12.Rows.Count > 0)
            {
                this.textBox50.Text = this.dataGridView12.Rows[0].Cells[1].Value.ToString();
            }

            MessageBox.Show("ヤフオク出品用データを読込みました。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// These selection and text handlers only set comboBox15's text to the name of the field
        /// that was just changed.
        /// </summary>
        private void comboBox21_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboBox15.Text = "配送方法";
        }

        private void textBox56_TextChanged(object sender, EventArgs e)
        {
            this.comboBox15.Text = "終了日時";
        }

        private void comboBox14_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboBox15.Text = "終了日時";
        }

        private void comboBox23_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboBox15.Text = "サイズ";
        }

        /// <summary>
        /// Paints a 1-based row number in each row header when headers are shown. It is
        /// right-aligned, vertically centred and inset 2 pixels on every side, so RowIndex 0 shows
        /// "1". Nothing is drawn while headers are hidden.
        /// </summary>
        private void dataGridView4_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dataGrid = (DataGridView)sender;
            if (dataGrid.RowHeadersVisible)
            {
                //行ヘッダーの描画範囲を決定
                Rectangle rct = new Rectangle(
                    e.RowBounds.Left, e.RowBounds.Top,
                    dataGrid.RowHeadersWidth, e.RowBounds.Height);
                //描画しやすいように、少し内側に縮める
                rct.Inflate(-2, -2);
                //行番号を描画
                TextRenderer.DrawText(e.Graphics,
                    (e.RowIndex + 1).ToString(),
                    e.InheritedRowStyle.Font, rct,
                    e.InheritedRowStyle.ForeColor,
                    TextFormatFlags.Right |
                    TextFormatFlags.VerticalCenter);
            }
        }

        private void comboBox24_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboBox15.Text = "送料負担";
        }

        /// <summary>
        /// Sets the first cell of every row in dataGridView8 to true; button54 below sets them all
        /// to false.
        /// </summary>
        private void button55_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridView8.Rows.Count; i++)
            {
                dataGridView8.Rows[i].Cells[0].Value = true;
            }
        }

        private void button54_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridView8.Rows.Count; i++)
            {
                dataGridView8.Rows[i].Cells[0].Value = false;
            }
        }

        /// <summary>
        /// Puts the chosen path in textBox24, which button84 uses as its output file; cancelling
        /// leaves the box unchanged.
        /// </summary>
        private void button41_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();

            //ダイアログを表示
            open.FilterIndex = 2;
            open.Title = "入力ファイルを選択してください";
            open.RestoreDirectory = true;
            open.CheckFileExists = true;
            open.CheckPathExists = true;

            if (open.ShowDialog() == DialogResult.OK)
            {
                this.textBox24.Text = open.FileName;
            }
        }

        /// <summary>
        /// Puts the chosen path in textBox58, the output file for button86.
        /// </summary>
        private void button85_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();

            //ダイアログを表示
            open.FilterIndex = 2;
            open.Title = "入力ファイルを選択してください";
            open.RestoreDirectory = true;
            open.CheckFileExists = true;
            open.CheckPathExists = true;

            if (open.ShowDialog() == DialogResult.OK)
            {
                this.textBox58.Text = open.FileName;
            }
        }

        /// <summary>
        /// Opens the selling page in the shared browser, keeps loading more items, and writes the
        /// link of each listed item to a text file, one per line. The driver is created only on
        /// first use, so later clicks reuse the same window and profile.
        /// </summary>
        private void button84_Click(object sender, EventArgs e)
        {
            if (webDriver == null)
            {
                ChromeDriverService chromeDriverService = ChromeDriverService.CreateDefaultService();
                chromeDriverService.HideCommandPromptWindow = true;

                ChromeOptions options = new ChromeOptions();

                // A non-empty textBox7 replaces the default per-user Chrome profile folder, so the
                // session can use cookies saved in that profile.
                string userdata = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";

                if (textBox7.Text.Length > 0)
                {
                    userdata = textBox7.Text;
                }
                options.AddArgument("user-data-dir=" + userdata);
                options.AddArgument("--no-sandbox");
                options.AddArgument("--start-maximized");

                webDriver = new ChromeDriver(chromeDriverService, options);
            }

            // Navigation is retried once a second; after the 51st failure the handler returns
            // silently without writing a file.
            int cnt = 0;
            while (true)
            {
                try
                {
                    webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                    webDriver.Url = "https://fril.jp/sell/";
                }
                catch
                {
                    cnt++;
                    Thread.Sleep(1000);
                    if (cnt > 50)
                    {
                        return;
                    }
                    continue;
                }
                break;
            }

            IWebElement resultLists = webDriver.FindElement(By.Id("selling-container"));

            // While the load-more button is present it is clicked through script and followed by a
            // 10-second wait for new items. The loop ends once the button is gone or the click
            // throws.
            while (true)
            {
                if (resultLists.FindElements(By.Id("selling-container_button")).Count > 0)
                {
                    try
                    {
                        webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                        IJavaScriptExecutor javascript = (IJavaScriptExecutor)webDriver;
                        javascript.ExecuteScript("document.getElementById('selling-container_button').click();");

                        Thread.Sleep(10000);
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

            // With no path in textBox24, the file name is relative to the working directory and is
            // written back into the box so the user can see where the output went.
            string csvPath = "rakummaPriceItem.csv";

            if (this.textBox24.Text != "")
            {
                csvPath = this.textBox24.Text;
            }
            else
            {
                this.textBox24.Text = "rakummaPriceItem.csv";
            }

            // Passing false overwrites any existing file, and Encoding.Default writes in the
            // system's ANSI code page.
            System.IO.StreamWriter writeFile = new System.IO.StreamWriter(csvPath, false, System.Text.Encoding.Default);

            // The item count is taken once, after loading has finished; each pass of the loop
            // below looks the items up again by index.
            int itemCnt = resultLists.FindElements(By.ClassName("media")).Count;

            // The writer is closed even when a lookup throws.
            using (writeFile)
            for (int k = 0; k < itemCnt; k++)
            {
                // Each line is the href of the first anchor inside the k-th element with class
                // "media".
                writeFile.Write(resultLists.FindElements(By.ClassName("media"))[k].FindElement(By.TagName("a")).GetAttribute("href"));
                writeFile.WriteLine();
            }


            writeFile.Close();

            MessageBox.Show("ラクマ価格改定用商品URLリストの取得が完了しました。");
        }

        /// <summary>
        /// Same steps as button84, except the list is written to textBox58's path or to its own
        /// default file name.
        /// </summary>
        private void button86_Click(object sender, EventArgs e)
        {
            if (webDriver == null)
            {
                ChromeDriverService chromeDriverService = ChromeDriverService.CreateDefaultService();
                chromeDriverService.HideCommandPromptWindow = true;

                ChromeOptions options = new ChromeOptions();

                string userdata = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";

                if (textBox7.Text.Length > 0)
                {
                    userdata = textBox7.Text;
                }
                options.AddArgument("user-data-dir=" + userdata);
                options.AddArgument("--no-sandbox");
                options.AddArgument("--start-maximized");

                webDriver = new ChromeDriver(chromeDriverService, options);
            }

            // Up to 51 failed navigations, about one second apart, before it returns without
            // writing a file.
            int cnt = 0;
            while (true)
            {
                try
                {
                    webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                    webDriver.Url = "https://fril.jp/sell/";
                }
                catch
                {
                    cnt++;
                    Thread.Sleep(1000);
                    if (cnt > 50)
                    {
                        return;
                    }
                    continue;
                }
                break;
            }

            IWebElement resultLists = webDriver.FindElement(By.Id("selling-container"));

            // Same load-more loop: click while the button exists, wait 10 seconds after each
            // click, and stop when it is gone or the click fails.
            while (true)
            {
                if (resultLists.FindElements(By.Id("selling-container_button")).Count > 0)
                {
                    try
                    {
                        webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                        IJavaScriptExecutor javascript = (IJavaScriptExecutor)webDriver;
                        javascript.ExecuteScript("document.getElementById('selling-container_button').click();");

                        Thread.Sleep(10000);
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

            // The default file name is echoed into textBox58 when that box is empty.
            string csvPath = "rakummaResellItem.csv";

            if (this.textBox58.Text != "")
            {
                csvPath = this.textBox58.Text;
            }
            else
            {
                this.textBox58.Text = "rakummaResellItem.csv";
            }

            System.IO.StreamWriter writeFile = new System.IO.StreamWriter(csvPath, false, System.Text.Encoding.Default);

            // Links are taken from the first anchor of each "media" element under
            // selling-container.
            int itemCnt = resultLists.FindElements(By.ClassName("media")).Count;

            // The writer is closed even when a lookup throws.
            using (writeFile)
            for (int k = 0; k < itemCnt; k++)
            {
                writeFile.Write(resultLists.FindElements(By.ClassName("media"))[k].FindElement(By.TagName("a")).GetAttribute("href"));
                writeFile.WriteLine();
            }


            writeFile.Close();

            MessageBox.Show("ラクマ再出品用商品URLリストの取得が完了しました。");
        }

        /// <summary>
        /// Row-number painting identical to dataGridView4's handler, 1-based and right-aligned in
        /// the header.
        /// </summary>
        private void dataGridView2_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dataGrid = (DataGridView)sender;
            if (dataGrid.RowHeadersVisible)
            {
                //行ヘッダーの描画範囲を決定
                Rectangle rct = new Rectangle(
                    e.RowBounds.Left, e.RowBounds.Top,
                    dataGrid.RowHeadersWidth, e.RowBounds.Height);
                //描画しやすいように、少し内側に縮める
                rct.Inflate(-2, -2);
                //行番号を描画
                TextRenderer.DrawText(e.Graphics,
                    (e.RowIndex + 1).ToString(),
                    e.InheritedRowStyle.Font, rct,
                    e.InheritedRowStyle.ForeColor,
                    TextFormatFlags.Right |
                    TextFormatFlags.VerticalCenter);
            }
        }

        /// <summary>
        /// Shows the inputs that match the range mode. "全て" hides them all, "上から" and "下から" show
        /// only textBox61, and "件数指定" shows the textBox60/textBox59 pair with their labels. Any
        /// other text leaves visibility as it was.
        /// </summary>
        private void comboBox25_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox25.Text == "全て")
            {
                textBox61.Visible = false;
                label61.Visible = false;
                textBox60.Visible = false;
                label60.Visible = false;
                textBox59.Visible = false;
            }
            else if (comboBox25.Text == "上から" || comboBox25.Text == "下から")
            {
                textBox61.Visible = true;
                label61.Visible = false;
                textBox60.Visible = false;
                label60.Visible = false;
                textBox59.Visible = false;
            }
            else if (comboBox25.Text == "件数指定")
            {
                textBox61.Visible = false;
                label61.Visible = true;
                textBox60.Visible = true;
                label60.Visible = true;
                textBox59.Visible = true;
            }
        }

        /// <summary>
        /// Same visibility rules as comboBox25, applied to textBox34 and to the textBox36/textBox35
        /// pair with their labels.
        /// </summary>
        private void comboBox9_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox9.Text == "全て")
            {
                textBox34.Visible = false;
                label35.Visible = false;
                textBox36.Visible = false;
                label36.Visible = false;
                textBox35.Visible = false;
            }
            else if (comboBox9.Text == "上から" || comboBox9.Text == "下から")
            {
                textBox34.Visible = true;
                label35.Visible = false;
                textBox36.Visible = false;
                label36.Visible = false;
                textBox35.Visible = false;
            }
            else if (comboBox9.Text == "件数指定")
            {
                textBox34.Visible = false;
                label35.Visible = true;
                textBox36.Visible = true;
                label36.Visible = true;
                textBox35.Visible = true;
            }
        }

        /// <summary>
        /// Adds one schedule row to dataGridView1 per batch of rows in dataGridView2. Each row
        /// holds a start time, a label, an index range and the values of textBox2 and textBox14.
        /// textBox63 is the first index, textBox64 the batch size, textBox62 the minutes between
        /// batches, and textBox65 the end bound. Rows are appended, so earlier schedule rows stay.
        /// </summary>
        private void button39_Click(object sender, EventArgs e)
        {
            if (textBox63.Text == "" || textBox62.Text == "" || textBox64.Text == "" || textBox65.Text == "")
            {
                MessageBox.Show("処理間隔、開始件数、終了件数および処理件数を設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A batch size below 1 would never move fromcnt on, and the loop below would not end.
            if (Int32.Parse(textBox64.Text) < 1)
            {
                MessageBox.Show("処理件数は1以上を設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The picker's hour, minute and second are zero-padded to two digits each, so 9:05:03
            // becomes "09:05:03".
            string starttime = StartTimePicker.Value.ToLongTimeString();
            string hour = StartTimePicker.Value.Hour.ToString();
            string min = StartTimePicker.Value.Minute.ToString();
            string sec = StartTimePicker.Value.Second.ToString();

            if (hour.Length == 1)
            {
                hour = "0" + hour;
            }
            if (min.Length == 1)
            {
                min = "0" + min;
            }
            if (sec.Length == 1)
            {
                sec = "0" + sec;
            }
            starttime = hour + ":" + min + ":" + sec;

            //出品可能件数数取得
            ReadMercariSellData();

            // This count is read only after ReadMercariSellData, so it reflects the freshly loaded
            // data.
            int totalCnt = dataGridView2.Rows.Count;
            // A start value equal to or greater than the row count is rejected. With 25 rows, 25
            // is refused and 24 is accepted.
            if (Int32.Parse(textBox63.Text) >= totalCnt)
            {
                MessageBox.Show("開始件数がデータ件数より大きいです。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int endcnt = 0;
            int fromcnt = Int32.Parse(textBox63.Text);
            // Joins the date picker's short date with the padded time and parses the result in the
            // current culture, giving the first batch's start time.
            DateTime wkdat = DateTime.Parse(StartDatePicker.Value.ToShortDateString() + " " + starttime);
            while (true)
            {

                // The bound from textBox65 is compared with the last batch's end index, not with a
                // number of rows. With a batch size of 10 and a bound of 15, the range 11～20 is
                // still added before the loop stops.
                if (fromcnt > totalCnt || endcnt >= Int32.Parse(textBox65.Text))
                {
                    break;
                }

                string num = "";

                // Example: start 1, batch 10, 25 rows gives 1～10, then 11～20, then 21～30 clamped
                // to 21～25; fromcnt then becomes 26, which is above 25, and the loop ends.
                endcnt = fromcnt + Int32.Parse(textBox64.Text) - 1;
                if (endcnt >= totalCnt)
                {
                    endcnt = totalCnt;
                }

                // The range text is written with a full-width tilde between the start and end
                // numbers.
                num = fromcnt.ToString() + "～" + endcnt.ToString();

                dataGridView1.Rows.Add(new object[] { wkdat, "自動出品", num, this.textBox2.Text, this.textBox14.Text });

                // Each batch starts textBox62 minutes after the one before it, so with 30 the
                // three batches above start at T, T+30 and T+60.
                wkdat = wkdat.AddMinutes(Int32.Parse(textBox62.Text));

                fromcnt = endcnt + 1;
            }
        }

        /// <summary>
        /// Removes every schedule row, including rows added by earlier runs of button39.
        /// </summary>
        private void button40_Click(object sender, EventArgs e)
        {
            dataGridView1.Rows.Clear();
        }
    }
}
