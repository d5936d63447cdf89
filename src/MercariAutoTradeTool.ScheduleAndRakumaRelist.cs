/*
 * Runs a list of timed jobs and a separate relist-or-delete pass, both through grids on the form
 * and a shared Chrome WebDriver. button5_Click_1 picks the first schedule row in dataGridView1
 * whose time is not yet past, stores it in runDgv, currentRowIndex and runDateTime, and starts
 * timer1. StartSyncProc runs the job at currentRowIndex, writes a status into column 7, then moves
 * currentRowIndex and runDateTime to the next row and restarts timer1, or stops timer1 after the
 * last row. button1_Click_1 resets that state. Schedule rows are kept in schedule.csv, and
 * button56_Click drives the new-listing and delete pages row by row from dataGridView8.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ClosedXML.Excel;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using Keys = OpenQA.Selenium.Keys;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Sheets.v4;
using Google.Apis.Sheets.v4.Data;
using Google.Apis.Services;
using System.Threading;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;


namespace AllInOneAutoMationTool
{
    public partial class MercariAutoTradeTool : Form
    {


        /// <summary>
        /// Runs the schedule row at currentRowIndex. Column 1 holds the job type, column 2 the
        /// row-selection spec and columns 3 to 6 the job parameters. Each branch fills form
        /// controls from the row, calls the matching job method and then advances the schedule.
        /// </summary>
        private void StartSyncProc()
        {

            // Any index outside 0..Count-1, including -1, restarts at row 0. If the grid is empty,
            // the Rows[0] access that follows throws.
            if (!(currentRowIndex >= 0 && currentRowIndex < runDgv.Rows.Count)) currentRowIndex = 0;
            if (runDgv.Rows[currentRowIndex].Cells[1].Value.ToString() == "自動出品")
            {
                CountLabel.Text = "自動出品データ読込開始：" + DateTime.Now.ToString();
                // Cells 3 and 4 are copied into textBox1 and textBox37 before ReadMercariSellData
                // is called.
                textBox1.Text = runDgv.Rows[currentRowIndex].Cells[3].Value.ToString();
                textBox37.Text = runDgv.Rows[currentRowIndex].Cells[4].Value.ToString();
                // The test is on textBox4, which this branch does not fill from the row. When
                // textBox4 is empty, only the status cell changes, and the schedule still advances
                // below.
                if (textBox4.Text == "")
                {
                    runDgv.Rows[currentRowIndex].Cells[7].Value = "自動出品データ未設定";
                }
                else
                {
                    ReadMercariSellData();
                    runDgv.Rows[currentRowIndex].Cells[7].Value="自動出品データ読込完了";

                    // The spec is tested in this order: exactly "全て", then containing "上から", then
                    // containing "下から". Anything else is treated as an "a～b" range. The ticks go
                    // into column 24 of dataGridView2.
                    string sellNo = runDgv.Rows[currentRowIndex].Cells[2].Value.ToString();
                    if (sellNo == "全て")
                    {
                        for(int i = 0; i< dataGridView2.Rows.Count; i++)
                        {
                            dataGridView2.Rows[i].Cells[24].Value = true;
                        }
                    }
                    else if(sellNo.Contains("上から"))
                    {
                        // Clearing every tick first means that only the rows chosen by this spec
                        // end up ticked.
                        for (int i = 0; i < dataGridView2.Rows.Count; i++)
                        {
                            dataGridView2.Rows[i].Cells[24].Value = false;
                        }
                        // The prefix is stripped and the rest parsed, so "上から5" gives 5.
                        // Non-numeric text throws a FormatException, which is not caught in this
                        // method. A value of 0 or less ticks nothing.
                        int num = int.Parse(sellNo.Replace("上から", ""));
                        if(num> dataGridView2.Rows.Count)
                        {
                            num = dataGridView2.Rows.Count;
                        }
                        for (int i = 0; i < num; i++)
                        {
                            dataGridView2.Rows[i].Cells[24].Value = true;
                        }
                    }
                    else if(sellNo.Contains("下から"))
                    {
                        for (int i = 0; i < dataGridView2.Rows.Count; i++)
                        {
                            dataGridView2.Rows[i].Cells[24].Value = false;
                        }
                        int num = int.Parse(sellNo.Replace("下から", ""));
                        // Clamps N to the row count as above, so "下から50" on 30 rows ticks all 30.
                        if (num > dataGridView2.Rows.Count)
                        {
                            num = dataGridView2.Rows.Count;
                        }
                        // Walks up from the last row. With 10 rows and "下から3", i runs 9, 8, 7,
                        // which ticks rows 8 to 10.
                        for (int i = dataGridView2.Rows.Count-1; i >= dataGridView2.Rows.Count-num; i--)
                        {
                            dataGridView2.Rows[i].Cells[24].Value = true;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < dataGridView2.Rows.Count; i++)
                        {
                            dataGridView2.Rows[i].Cells[24].Value = false;
                        }
                        // The range is 1-based and inclusive, split on the full-width "～". Text
                        // without "～" gives a single element, and sellNos[1] then throws
                        // IndexOutOfRangeException.
                        string[] sellNos = sellNo.Split('～');
                        int sn1 = 1;
                        int sn2 = dataGridView2.Rows.Count;
                        // The two bounds are clamped differently. A start beyond the row count
                        // falls back to 1, and an end at or beyond the count becomes the count. On
                        // 10 rows, "3～20" ticks rows 3 to 10, and "15～20" ticks all 10 rows.
                        if (int.Parse(sellNos[0]) <= dataGridView2.Rows.Count)
                        {
                            sn1 = int.Parse(sellNos[0]);
                        }
                        if (int.Parse(sellNos[1]) < dataGridView2.Rows.Count)
                        {
                            sn2 = int.Parse(sellNos[1]);
                        }
                        // The loop converts to 0-based indices, so "3～5" sets indices 2, 3 and 4.
                        // A start greater than the end ticks nothing. A start of 0 gives index -1
                        // and throws.
                        for (int i = sn1-1;i<sn2;i++)
                        {
                            dataGridView2.Rows[i].Cells[24].Value = true;
                        }
                    }
                    CountLabel.Text = "自動出品開始：" + DateTime.Now.ToString();
                    // Called only after the ticks are set, and the status cell becomes "自動出品完了"
                    // only once this call returns.
                    autoSellMercari();
                    runDgv.Rows[currentRowIndex].Cells[7].Value="自動出品完了";
                    CountLabel.Text = "自動出品完了：" + DateTime.Now.ToString();

                }
                
                // Reached whether or not data was read. The next row's column 0 is parsed with
                // DateTime.Parse, so it must be in the date-and-time text form that
                // AddButton_Click writes.
                if (currentRowIndex < runDgv.Rows.Count - 1)
                {
                    currentRowIndex++;
                    runDateTime = DateTime.Parse(runDgv.Rows[currentRowIndex].Cells[0].Value.ToString());
                    timer1.Start();
                }
                else
                {
                    timer1.Stop();
                }
            }
            else if (runDgv.Rows[currentRowIndex].Cells[1].Value.ToString() == "自動再出品")
            {
                // This exact-match test must come before the Contains("再出品") branch below, because
                // "自動再出品" also contains "再出品".
                CountLabel.Text = "自動再出品開始：" + DateTime.Now.ToString();
                // The spreadsheet is read only while selledItemIdList is empty, so a list that is
                // already filled is reused by later schedule rows.
                if (selledItemIdList.Count==0)
                {
                    getSelledItemIDListFromSpreadSheet();

                }
                StartAutoResell();
                CountLabel.Text = "自動再出品終了：" + DateTime.Now.ToString();
                if (currentRowIndex < runDgv.Rows.Count - 1)
                {
                    currentRowIndex++; 
                    runDateTime = DateTime.Parse(runDgv.Rows[currentRowIndex].Cells[0].Value.ToString());
                    timer1.Start();
                }
                else
                {
                    timer1.Stop();
                }

            }
            else if (runDgv.Rows[currentRowIndex].Cells[1].Value.ToString().Contains("再出品"))
            {
                // Catches every remaining type that contains "再出品", such as "取引中商品を再出品". The full
                // type text is copied into comboBox13.
                CountLabel.Text = "再出品データ取得開始：" + DateTime.Now.ToString();
                comboBox13.Text = runDgv.Rows[currentRowIndex].Cells[1].Value.ToString();
                textBox6.Text = runDgv.Rows[currentRowIndex].Cells[3].Value.ToString();
                textBox15.Text = runDgv.Rows[currentRowIndex].Cells[4].Value.ToString();
                

                // Only "全て", "上からN" and "下からN" are mapped onto comboBox8 and textBox33. An "a～b"
                // range leaves both controls at whatever they already held.
                string sellNo = runDgv.Rows[currentRowIndex].Cells[2].Value.ToString();
                if (sellNo == "全て")
                {
                    comboBox8.Text = "全て";

                }
                else if (sellNo.Contains("上から"))
                {
                    comboBox8.Text = "上から";
                    textBox33.Text = sellNo.Replace("上から", "");
                }
                else if (sellNo.Contains("下から"))
                {
                    comboBox8.Text = "下から";
                    textBox33.Text = sellNo.Replace("下から", "");
                }


                GetItemListForResell();
                // Every row in dataGridView5 is ticked after GetItemListForResell, whatever the
                // spec. Any narrowing happens only through comboBox8 and textBox33.
                for (int i = 0; i < dataGridView5.Rows.Count; i++)
                {
                    dataGridView5.Rows[i].Cells[0].Value = true;
                }
                runDgv.Rows[currentRowIndex].Cells[7].Value = "再出品データ取得済み";


                // Busy-waits with no sleep until runDateTime, rewriting CountLabel on each pass.
                // The calling thread is blocked for the whole wait.
                while (true)
                {
                    if (DateTime.Now >= runDateTime)
                    {
                        CountLabel.Text = "再出品開始：" + DateTime.Now.ToString();
                        DoReSell();
                        runDgv.Rows[currentRowIndex].Cells[7].Value = "再出品済み";
                        CountLabel.Text = "再出品済み：" + DateTime.Now.ToString();
 
                        // Repeat mode applies only to "取引中商品を再出品" rows while checkBox2 is ticked.
                        // runDateTime moves forward by textBox53 minutes and currentRowIndex stays
                        // put, so the same row runs again. With "30", it reruns every 30 minutes
                        // and the schedule never passes this row.
                        if (checkBox2.Checked && runDgv.Rows[currentRowIndex].Cells[1].Value.ToString()=="取引中商品を再出品")
                        {
                            // textBox53 is parsed as a Double, so "1.5" means 90 seconds. Empty or
                            // non-numeric text throws.
                            runDateTime = DateTime.Now.AddMinutes(Double.Parse(textBox53.Text));
                            timer1.Start();
                        }
                        else
                        {
                            if (currentRowIndex < runDgv.Rows.Count - 1)
                            {
                                currentRowIndex++; runDateTime = DateTime.Parse(runDgv.Rows[currentRowIndex].Cells[0].Value.ToString());
                                timer1.Start();
                            }
                            else
                            {
                                timer1.Stop();
                            }
                        }
                        break;
                    }
                    else
                    {
                        CountLabel.Text = "待機中：" + runDateTime.ToString() + "　開始";
                       
                    }
                }
               

                
            }
            else if (runDgv.Rows[currentRowIndex].Cells[1].Value.ToString() == "価格改定")
            {
                // Cells 3 to 6 go into textBox8, textBox20, textBox22 and textBox21 in that order,
                // before readPriceCsv is called.
                CountLabel.Text = "価格改定データ取得開始：" + DateTime.Now.ToString();
                textBox8.Text = runDgv.Rows[currentRowIndex].Cells[3].Value.ToString();
                textBox20.Text = runDgv.Rows[currentRowIndex].Cells[4].Value.ToString();
                textBox22.Text = runDgv.Rows[currentRowIndex].Cells[5].Value.ToString();
                textBox21.Text = runDgv.Rows[currentRowIndex].Cells[6].Value.ToString();

                readPriceCsv();
                // textBox38 takes column 1 of the first dataGridView3 row as it stands after
                // readPriceCsv, before getItemListForChangePrice is called.
                if (dataGridView3.Rows.Count > 0)
                {
                    textBox38.Text = dataGridView3.Rows[0].Cells[1].Value.ToString();

                }
                getItemListForChangePrice();
                // Same spec formats and bounds as the auto-sell branch. This branch clears no
                // ticks first, so any tick already in column 0 of dataGridView3 stays set
                // alongside the chosen rows.
                string rowNo = runDgv.Rows[currentRowIndex].Cells[2].Value.ToString();
                if (rowNo == "全て")
                {
                    for(int i = 0; i < dataGridView3.Rows.Count; i++)
                    {
                        dataGridView3.Rows[i].Cells[0].Value = true;
                    }

                }
                else if (rowNo.Contains("上から"))
                {
                    int num = int.Parse(rowNo.Replace("上から", ""));
                    if (num > dataGridView3.Rows.Count)
                    {
                        num = dataGridView3.Rows.Count;
                    }
                    for (int i = 0; i < num; i++)
                    {
                        dataGridView3.Rows[i].Cells[0].Value = true;
                    }

                }
                else if (rowNo.Contains("下から"))
                {
                    int num = int.Parse(rowNo.Replace("下から", ""));
                    if (num > dataGridView3.Rows.Count)
                    {
                        num = dataGridView3.Rows.Count;
                    }
                    // With 8 rows and "下から2", i runs 7 and 6, which ticks rows 7 and 8.
                    for (int i = dataGridView3.Rows.Count-1; i >= dataGridView3.Rows.Count-num; i--)
                    {
                        dataGridView3.Rows[i].Cells[0].Value = true;
                    }

                }
                else
                {
                    string[] rowNos = rowNo.Split('～');
                    int rn1 = 1;
                    int rn2 = dataGridView3.Rows.Count;
                    if (int.Parse(rowNos[0]) <= dataGridView3.Rows.Count)
                    {
                        rn1 = int.Parse(rowNos[0]);
                    }
                    if (int.Parse(rowNos[1]) < dataGridView3.Rows.Count)
                    {
                        rn2 = int.Parse(rowNos[1]);
                    }
                    for(int i =rn1-1;i<rn2;i++)
                    {
                        dataGridView3.Rows[i].Cells[0].Value = true;
                    }

                }
                runDgv.Rows[currentRowIndex].Cells[7].Value = "価格改定データ取得済み";
                // Same busy-wait as the relist branch. changePrice runs first, and writeToPriceCsv
                // is called after it returns.
                while (true)
                {
                    if (DateTime.Now >= runDateTime)
                    {
                        CountLabel.Text = "価格改定開始：" + DateTime.Now.ToString();
                        changePrice();
                        writeToPriceCsv();
                        runDgv.Rows[currentRowIndex].Cells[7].Value = "価格改定済み";
                        CountLabel.Text = "価格改定済み：" + DateTime.Now.ToString();
                        if (currentRowIndex < runDgv.Rows.Count - 1)
                        {
                            currentRowIndex++; runDateTime = DateTime.Parse(runDgv.Rows[currentRowIndex].Cells[0].Value.ToString());
                            timer1.Start();
                        }
                        else
                        {
                            timer1.Stop();
                        }
                        break;
                    }
                    else
                    {
                        CountLabel.Text = "待機中：" + runDateTime.ToString() + "　開始";

                    }
                }

            }

            
         
            
        }


        /// <summary>
        /// Starts the schedule. It picks the first row in grid order whose time is now or later,
        /// which need not be the earliest such time if the rows are out of order.
        /// </summary>
        private void button5_Click_1(object sender, EventArgs e)
        {
            runDgv = dataGridView1;
            for (int i = 0; i < runDgv.Rows.Count; i++)
            {
                DataGridViewRow row = runDgv.Rows[i];
                DateTime targetDateTime = DateTime.Parse(row.Cells[0].Value.ToString());
                // Example: at 10:00, rows of 09:00, 11:00 and 12:00 select index 1 and run at
                // 11:00. If every row is past, timer1 is not started.
                if (targetDateTime >= DateTime.Now)
                {
                    runDateTime = targetDateTime;
                    currentRowIndex = i;
                    timer1.Start();
                    break;
                }
            }

            // Add and delete stay disabled even when no row was started. button1_Click_1 is what
            // re-enables them.
            AddButton.Enabled = false; DeleteButton.Enabled = false;
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            // Builds the column-2 spec. For example, "上から" with textBox34 "5" gives "上から5", "全て"
            // stands alone, and "件数指定" with 3 and 8 gives "3～8".
            string sellNo = comboBox9.Text + textBox34.Text;
            if (comboBox9.Text == "全て") sellNo = comboBox9.Text;
            else if (comboBox9.Text == "件数指定") sellNo = textBox36.Text + "～" + textBox35.Text;
            string time = StartTimePicker.Value.ToLongTimeString();
            string hour = StartTimePicker.Value.Hour.ToString();
            string min = StartTimePicker.Value.Minute.ToString();
            string sec = StartTimePicker.Value.Second.ToString();
            // Zero-pads each part, so 9:05:07 becomes "09:05:07". This overwrites the long-time
            // string assigned above.
            if (hour.Length == 1) hour = "0" + hour;
            if (min.Length == 1) min = "0" + min;
            if (sec.Length == 1) sec = "0" + sec;
            time = hour + ":" + min + ":" + sec;
            // Any type containing "出品" takes five cells, which includes the auto-sell and every
            // relist type. "価格改定" takes seven. Any other type adds no row. Cells not passed stay
            // null.
            if (comboBox3.Text.Contains("出品"))
            {
                dataGridView1.Rows.Add(StartDatePicker.Value.ToShortDateString() + " " + time, comboBox3.Text, sellNo, textBox2.Text, textBox14.Text);
            }
            else if (comboBox3.Text == "価格改定")
            {
                dataGridView1.Rows.Add(StartDatePicker.Value.ToShortDateString() + " " + time, comboBox3.Text, sellNo, textBox42.Text, textBox41.Text, textBox40.Text, textBox39.Text);
            }
        }

        /// <summary>
        /// Removes every selected schedule row. Nothing is saved to schedule.csv here.
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                dataGridView1.Rows.Remove(row);
            }
        }


        /// <summary>
        /// Handles the checked rows of dataGridView8. "再出品" posts a new listing from the row's
        /// cells and then deletes the listing whose ID is in column 2. "削除" only deletes. The
        /// handled rows are then removed from the grid.
        /// </summary>
        private void button56_Click(object sender, EventArgs e)
        {
            #region nullチェック
            if (textBox31.Text.Length == 0)
            {
                MessageBox.Show("再出品間隔時間を設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            #endregion


            // The driver is created on the first run and kept in webDriver. Later runs and the
            // other browser methods reuse the same browser window.
            if (webDriver == null)
            {
                ChromeDriverService driverService = ChromeDriverService.CreateDefaultService();
                driverService.HideCommandPromptWindow = true;
                ChromeOptions chromeOptions = new ChromeOptions();
                // By default this is the current Windows user's Chrome profile folder. A non-empty
                // textBox7 replaces it, and Chrome opens with that profile through user-data-dir.
                string profilePath = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                if (textBox7.Text.Length > 0)
                {
                    profilePath = textBox7.Text;
                }

                chromeOptions.AddArgument("user-data-dir=" + profilePath);
                chromeOptions.AddArgument("--disable-gpu");
                chromeOptions.AddArgument("--no-sandbox");
                chromeOptions.AddArgument("--start-maximized");


                webDriver = new ChromeDriver(driverService, chromeOptions);
            }

            // firstRow turns false after the first handled row, so textBox31 seconds pass before
            // every handled row but the first. For example, three rows with "10" wait 20 seconds
            // in total.
            bool firstRow = true;
            List<string> rakumaList = new List<string>();

            for (int i = 0; i < dataGridView8.Rows.Count; i++)
            {
                DataGridViewRow row = dataGridView8.Rows[i];
                string process = row.Cells[1].Value.ToString();
                // Column 0 must read "True" or "False". Any other text makes bool.Parse throw, and
                // a null cell throws at ToString.
                if (bool.Parse(row.Cells[0].Value.ToString()) == false) continue;
                if (process == "処理なし") continue;
                if (firstRow == false)
                {
                    int waitSec = int.Parse(textBox31.Text);
                    System.Threading.Thread.Sleep(1000 * waitSec);
                }
                firstRow = false;
                if (process == "再出品")
                {
                    try
                    {



                        // Each relist starts from an empty new-listing form.
                        webDriver.Url = "https://fril.jp/item/new";

                        // The count field is reset to 0 before this row's image uploads.
                        count = 0;
                        if (row.Cells[16].Value.ToString().Length>0)
                        {
                            // Columns 16 to 25 hold up to ten image paths relative to the img
                            // folder under the current directory, with "/" turned into "\".
                            // "/a/1.jpg" becomes "<current dir>\img\a\1.jpg". The value is
                            // appended directly, so it needs a leading slash to form a separator.
                            uploadFileRakuma(Environment.CurrentDirectory + @"\img" + row.Cells[16].Value.ToString().Replace("/",@"\"));
                        }
                        if (row.Cells[17].Value.ToString().Length > 0)
                        {
                            uploadFileRakuma(Environment.CurrentDirectory + @"\img" + row.Cells[17].Value.ToString().Replace("/", @"\"));
                        }
                        if (row.Cells[18].Value.ToString().Length > 0)
                        {
                            uploadFileRakuma(Environment.CurrentDirectory + @"\img" + row.Cells[18].Value.ToString().Replace("/", @"\"));
                        }
                        if (row.Cells[19].Value.ToString().Length > 0)
                        {
                            uploadFileRakuma(Environment.CurrentDirectory + @"\img" + row.Cells[19].Value.ToString().Replace("/", @"\"));
                        }
                        if (row.Cells[20].Value.ToString().Length > 0)
                        {
                            uploadFileRakuma(Environment.CurrentDirectory + @"\img" + row.Cells[20].Value.ToString().Replace("/", @"\"));
                        }
                        if (row.Cells[21].Value.ToString().Length > 0)
                        {
                            uploadFileRakuma(Environment.CurrentDirectory + @"\img" + row.Cells[21].Value.ToString().Replace("/", @"\"));
                        }
                        if (row.Cells[22].Value.ToString().Length > 0)
                        {
                            uploadFileRakuma(Environment.CurrentDirectory + @"\img" + row.Cells[22].Value.ToString().Replace("/", @"\"));
                        }
                        if (row.Cells[23].Value.ToString().Length > 0)
                        {
                            uploadFileRakuma(Environment.CurrentDirectory + @"\img" + row.Cells[23].Value.ToString().Replace("/", @"\"));
                        }
                        if (row.Cells[24].Value.ToString().Length > 0)
                        {
                            uploadFileRakuma(Environment.CurrentDirectory + @"\img" + row.Cells[24].Value.ToString().Replace("/", @"\"));
                        }
                        if (row.Cells[25].Value.ToString().Length > 0)
                        {
                            uploadFileRakuma(Environment.CurrentDirectory + @"\img" + row.Cells[25].Value.ToString().Replace("/", @"\"));
                        }

                        // Each field is filled only when its element is on the page and its cell
                        // is non-empty. A missing field or a blank cell is skipped instead of
                        // throwing.
                        if (webDriver.FindElements(By.Id("name")).Count > 0)
                        {
                            if (row.Cells[3].Value.ToString().Length > 0)
                            {
                                webDriver.FindElement(By.Id("name")).SendKeys(row.Cells[3].Value.ToString());
                            }

                        }
                        if (webDriver.FindElements(By.Id("detail")).Count > 0)
                        {
                            if (row.Cells[4].Value.ToString().Length > 0)
                            {
                                webDriver.FindElement(By.Id("detail")).SendKeys(row.Cells[4].Value.ToString());
                            }

                        }
                        if (webDriver.FindElements(By.Id("category_name")).Count > 0)
                        {
                            if (row.Cells[5].Value.ToString().Length > 0)
                            {
                                webDriver.FindElement(By.Id("category_name")).Click();
                                // Columns 5, 6 and 7 are passed as cells, not text, to
                                // setCategory.
                                setCategory(row.Cells[5], row.Cells[6], row.Cells[7]);
                            }

                        }

                        // FindElements waits up to the implicit wait before returning an empty
                        // list. One second bounds the delay when an optional field such as size or
                        // brand is absent.
                        webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                        if (webDriver.FindElements(By.Id("size_name")).Count > 0)
                        {
                            if (row.Cells[8].Value.ToString().Length > 0)
                            {
                                webDriver.FindElement(By.Id("size_name")).Click();
                                setSize(row.Cells[8].Value.ToString(), row.Cells[8]);
                            }

                        }
                        webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                        if (webDriver.FindElements(By.Id("brand_name")).Count > 0)
                        {
                            if (row.Cells[9].Value.ToString().Length > 0)
                            {
                                webDriver.FindElement(By.Id("brand_name")).Click();
                                // The brand text is typed into the search box before setBrand
                                // receives it.
                                webDriver.FindElement(By.Id("brand-search-text")).SendKeys(row.Cells[9].Value.ToString());
                                setBrand(row.Cells[9].Value.ToString(), row.Cells[9]);
                            }

                        }
                        if (webDriver.FindElements(By.Id("status")).Count > 0)
                        {
                            if (row.Cells[10].Value.ToString().Length > 0)
                            {
                                // SelectByText needs the option text to match exactly. A mismatch
                                // throws NoSuchElementException, the catch below swallows it, and
                                // the row is abandoned before submit.
                                var selectElement = webDriver.FindElements(By.Id("status"));
                                SelectElement select = new SelectElement(selectElement[0]);
                                select.SelectByText(row.Cells[10].Value.ToString());
                            }

                        }
                        if (webDriver.FindElements(By.Id("carriage")).Count > 0)
                        {
                            if (row.Cells[11].Value.ToString().Length > 0)
                            {
                                SelectElement select = new SelectElement(webDriver.FindElement(By.Id("carriage")));
                                select.SelectByText(row.Cells[11].Value.ToString());
                            }
                        }
                        if (webDriver.FindElements(By.Id("delivery_area")).Count > 0)
                        {
                            if (row.Cells[13].Value.ToString().Length > 0)
                            {
                                SelectElement select = new SelectElement(webDriver.FindElement(By.Id("delivery_area")));
                                select.SelectByText(row.Cells[13].Value.ToString());
                            }

                        }
                        if (webDriver.FindElements(By.Id("delivery_date")).Count > 0)
                        {
                            if (row.Cells[14].Value.ToString().Length > 0)
                            {
                                SelectElement select = new SelectElement(webDriver.FindElement(By.Id("delivery_date")));
                                select.SelectByText(row.Cells[14].Value.ToString());
                            }

                        }
                        if (webDriver.FindElements(By.Id("sell_price")).Count > 0)
                        {
                            if (row.Cells[15].Value.ToString().Length > 0)
                            {
                                webDriver.FindElement(By.Id("sell_price")).SendKeys(row.Cells[15].Value.ToString());
                            }

                        }
                        // confirm and then submit are clicked in that order, with 2 and 5 second
                        // pauses so that each page transition can finish.
                        if (webDriver.FindElements(By.Id("confirm")).Count > 0)
                        {
                            webDriver.FindElement(By.Id("confirm")).Click();
                            System.Threading.Thread.Sleep(2000);

                        }

                        if (webDriver.FindElements(By.Id("submit")).Count > 0)
                        {
                            webDriver.FindElement(By.Id("submit")).Click();
                            System.Threading.Thread.Sleep(5000);
                        }



                        // The old listing is deleted only after the new one has been submitted.
                        // Column 2 holds its ID.
                        deleteRakumaProduct(row.Cells[2].Value.ToString());
                        
                        // Only rows that reach this point are recorded. A row whose relist threw
                        // stays in the grid and can be run again.
                        rakumaList.Add(row.Cells[2].Value.ToString());
                    }
                    catch
                    {

                    }
                }
                // A delete-only row runs outside the try block. Like a relisted row, it is
                // recorded for removal from the grid.
                if (process == "削除")
                {
                    deleteRakumaProduct(row.Cells[2].Value.ToString());
                    rakumaList.Add(row.Cells[2].Value.ToString());
                }

            }
            // Removal runs from the bottom up, so each removal does not shift rows that are still
            // to be checked.
            for (int i = dataGridView8.Rows.Count - 1; i >= 0; i--)
            {
                if (rakumaList.Contains(dataGridView8.Rows[i].Cells[2].Value.ToString()))
                {
                    dataGridView8.Rows.Remove(dataGridView8.Rows[i]);
                }
            }

            MessageBox.Show("ラクマ再出品処理が完了しました。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// Clicks a link and reports whether a click happened, polling for about five seconds with
        /// no pause between tries. With no id, it clicks the first anchor whose innerText contains
        /// caption. With an id, it clicks that element directly.
        /// </summary>
        public bool clickAnchor(string caption, string id ="")
        {
            int started_tick = Environment.TickCount;
            bool rtn = false;
            do
            {
                if(id=="")
                {
                    var aList = webDriver.FindElements(By.TagName("a"));
                    // An exception while scanning, for example from a link that is no longer on
                    // the page, is swallowed, and the loop scans again until the deadline.
                    try
                    {
                        foreach (IWebElement a in aList)
                        {
                            // This is a substring match and the first match wins. Caption "出品"
                            // would also click a link whose text is "出品する".
                            if (a.GetAttribute("innerText").Contains(caption))
                            {
                                a.Click();
                                rtn = true;
                                break;
                            }
                        }

                    }
                    catch
                    {

                    }
                }
                else//idが渡された場合はIDをクリックする
                {
                    // FindElement throws when the id is missing. That exception is not caught here
                    // and propagates to the caller.
                    webDriver.FindElement(By.Id(id)).Click();
                    rtn = true;
                }

                // If no click happens within 5000 ms, the loop ends and the method returns false.
                if (Environment.TickCount - started_tick > 5000) break;

            } while (rtn == false);

            return rtn;

        }

        /// <summary>
        /// Deletes a listing by overwriting its description with "削除" and saving. It then clicks
        /// the listing's delete link on the selling list and accepts the confirm dialog. After any
        /// exception, the whole sequence restarts from the edit page, at most three times.
        /// </summary>
        private void deleteRakumaProduct(string rakumaID)
        {
            int errCnt = 0;
            for(; ; )
            { 
            
                try
                {

                    // The Actions object is built once and reused inside the delete loop below.
                    OpenQA.Selenium.Interactions.Actions action = new OpenQA.Selenium.Interactions.Actions(webDriver);

                    webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);

                    // Each attempt, including every retry, starts from the listing's edit page.
                    webDriver.Url = "https://fril.jp/item/" + rakumaID + "/edit";
                    System.Threading.Thread.Sleep(2000);


                    if (webDriver.FindElements(By.Id("detail")).Count > 0)
                    {

                        // Clears and retypes until the field reads back exactly "削除". A partial or
                        // mixed value would leave the loop running.
                        do
                        {
                            webDriver.FindElement(By.Id("detail")).Clear();
                            webDriver.FindElement(By.Id("detail")).SendKeys("削除");

                        }
                        while (webDriver.FindElement(By.Id("detail")).GetAttribute("value") != "削除");
                    }


                    if (webDriver.FindElements(By.Id("confirm")).Count > 0)
                    {
                        // Enter is sent to the button rather than a click, with a pause after each
                        // one so the next page can load.
                        webDriver.FindElement(By.Id("confirm")).SendKeys(Keys.Enter);

                        System.Threading.Thread.Sleep(2000);

                    }

                    if (webDriver.FindElements(By.Id("submit")).Count > 0)
                    {
                        webDriver.FindElement(By.Id("submit")).SendKeys(Keys.Enter);

                        System.Threading.Thread.Sleep(2000);


                    }

                    // rtn becomes true only after a matching delete link is clicked and its alert
                    // accepted.
                    bool rtn = false;

                    // Loops until the browser is on the selling list and a delete link whose href
                    // contains the ID has been clicked, or for at most one minute.
                    DateTime oTime = DateTime.Now.AddMinutes(1);
                    do
                    {
                        if (DateTime.Now >= oTime) break;

                        // Links are scanned only once the browser has reached the selling list
                        // page. Until then, the loop keeps polling the URL.
                        if (webDriver.Url == "https://fril.jp/sell?is_new=0")
                        {
                            // The container and its links are looked up again for every index, so
                            // each click works on elements freshly read from the page.
                            for (int i = 0; i < webDriver.FindElement(By.Id("selling-container")).FindElements(By.Id("ga_click_delete")).Count; i++)
                            {

                                IWebElement aButton = webDriver.FindElement(By.Id("selling-container")).FindElements(By.Id("ga_click_delete"))[i];
                                if (aButton.GetAttribute("href").Contains(rakumaID))
                                {
                                    action.MoveToElement(aButton);
                                    action.Click(aButton).Build().Perform();

                                    // If no confirm dialog appears, SwitchTo().Alert() throws and
                                    // control goes to the catch. A one-minute timeout instead
                                    // leaves the try normally, so the method returns without
                                    // retrying.
                                    webDriver.SwitchTo().Alert().Accept();
                                    System.Threading.Thread.Sleep(1000);

                                    rtn = true;
                                    break;

                                }

                            }
                        }

                    } while (rtn == false);
                }
                catch
                {

                    // Returns to the selling list and accepts any alert that WaitGetAlert returns
                    // within the 5 passed to it, so the next attempt does not start with a dialog
                    // open.
                    webDriver.Url = "https://fril.jp/sell?is_new=0";
                    var alert = WaitGetAlert(webDriver, 5);
                    if (alert != null)
                    {
                        alert.Accept();
                        
                    }
                    errCnt++;
                    // After 3 failed retries it gives up on this listing.
                    if (errCnt > 3)
                    {
                        break;
                    }
                    continue;
                }
                
                break;


            }
        }

        /// <summary>
        /// Copies the chosen process into column 1 of every ticked row in dataGridView8. Unticked
        /// rows keep their process.
        /// </summary>
        private void comboBox7_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridView8.Rows.Count; i++)
            {
                DataGridViewRow row = dataGridView8.Rows[i];
                if (bool.Parse(row.Cells[0].Value.ToString()))
                {
                    row.Cells[1].Value = comboBox7.Text;
                }
            }
        }

        /// <summary>
        /// Moves the first selected row of dataGridView5 up one place by removing it and inserting
        /// it again. Nothing happens at index 0 or when no row is selected.
        /// </summary>
        private void UpButton_Click(object sender, EventArgs e)
        {
            if (dataGridView5.SelectedRows.Count == 0) return;

            if (dataGridView5.SelectedRows[0].Index > 0)
            {
                int aindex = dataGridView5.SelectedRows[0].Index - 1;
                DataGridViewRow arow = dataGridView5.SelectedRows[0];
                dataGridView5.Rows.Remove(arow);
                // For example, a row at index 3 is removed and inserted back at index 2.
                dataGridView5.Rows.Insert(aindex, arow);
                // After the insert, the grid's selection can fall on another row, so that row is
                // deselected and the moved row is selected again.
                if (dataGridView5.SelectedRows.Count > 0)
                {
                    dataGridView5.SelectedRows[0].Selected = false;
                }

                arow.Selected = true;
            }
        }

        /// <summary>
        /// The mirror of UpButton_Click. It moves the row down one place and does nothing when the
        /// row is already last.
        /// </summary>
        private void DownButton_Click(object sender, EventArgs e)
        {
            if (dataGridView5.SelectedRows.Count == 0) return;

            if (dataGridView5.SelectedRows[0].Index != dataGridView5.Rows.Count - 1)
            {
                int selIndex = dataGridView5.SelectedRows[0].Index + 1;
                DataGridViewRow selRow = dataGridView5.SelectedRows[0];
                dataGridView5.Rows.Remove(selRow);
                dataGridView5.Rows.Insert(selIndex, selRow);
                if (dataGridView5.SelectedRows.Count > 0)
                {
                    dataGridView5.SelectedRows[0].Selected = false;
                }

                selRow.Selected = true;
            }
        }

        /// <summary>
        /// Same move-up as UpButton_Click, applied to dataGridView3.
        /// </summary>
        private void button25_Click(object sender, EventArgs e)
        {
            if (dataGridView3.SelectedRows.Count == 0) return;

            if (dataGridView3.SelectedRows[0].Index > 0)
            {
                int aindex = dataGridView3.SelectedRows[0].Index - 1;
                DataGridViewRow arow = dataGridView3.SelectedRows[0];
                dataGridView3.Rows.Remove(arow);
                dataGridView3.Rows.Insert(aindex, arow);
                if (dataGridView3.SelectedRows.Count > 0)
                {
                    dataGridView3.SelectedRows[0].Selected = false;
                }

                arow.Selected = true;
            }
        }

        /// <summary>
        /// Same move-down as DownButton_Click, applied to dataGridView3.
        /// </summary>
        private void button24_Click(object sender, EventArgs e)
        {
            if (dataGridView3.SelectedRows.Count == 0) return;

            if (dataGridView3.SelectedRows[0].Index != dataGridView3.Rows.Count - 1)
            {
                int selIndex = dataGridView3.SelectedRows[0].Index + 1;
                DataGridViewRow selRow = dataGridView3.SelectedRows[0];
                dataGridView3.Rows.Remove(selRow);
                dataGridView3.Rows.Insert(selIndex, selRow);
                if (dataGridView3.SelectedRows.Count > 0)
                {
                    dataGridView3.SelectedRows[0].Selected = false;
                }

                selRow.Selected = true;
            }
        }

        /// <summary>
        /// Stops the schedule. currentRowIndex and runDateTime are reset so the next start searches
        /// again from row 0, and adding and deleting rows are re-enabled.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            runDateTime = DateTime.Now;
            currentRowIndex = 0;
            timer1.Stop();
            CountLabel.Text = "自動処理が停止しました。";
            AddButton.Enabled = true; DeleteButton.Enabled = true;
        }

        /// <summary>
        /// Loads schedule.csv, if it exists, into dataGridView1 using Encoding.Default.
        /// </summary>
        private void readScheduleCsv()
        {
            if (File.Exists("schedule.csv"))
            {
                StreamReader stream1 = new StreamReader("schedule.csv", System.Text.Encoding.Default);
                while (!stream1.EndOfStream)
                {
                    string line = stream1.ReadLine();
                    // A plain comma split, so no value may contain a comma. A line with fewer than
                    // 7 fields makes the index access throw.
                    string[] bRet = line.Split(',');
                    // The status column is reset to "" on load, so statuses from an earlier run do
                    // not come back.
                    dataGridView1.Rows.Add(bRet[0], bRet[1], bRet[2], bRet[3],bRet[4], bRet[5], bRet[6], "");

                }
                stream1.Close();

            }
        }
        /// <summary>
        /// Overwrites schedule.csv with all eight columns of each row, status included.
        /// readScheduleCsv drops the status again on load.
        /// </summary>
        private void writeScheduleCsv()
        {
            StreamWriter stream1 = new StreamWriter("schedule.csv", false, System.Text.Encoding.Default);

            DataGridView grid1 = dataGridView1;
            for (int i = 0; i < grid1.RowCount; i++)
            {

                // A null cell is concatenated as an empty string. A five-cell auto-sell row is
                // written as "time,type,spec,a,b,,,".
                stream1.Write(grid1[0, i].Value + ",");
                stream1.Write(grid1[1, i].Value + ",");
                stream1.Write(grid1[2, i].Value + ",");
                stream1.Write(grid1[3, i].Value + ",");
                stream1.Write(grid1[4, i].Value + ",");
                stream1.Write(grid1[5, i].Value + ",");
                stream1.Write(grid1[6, i].Value + ",");
                stream1.Write(grid1[7, i].Value);

                stream1.WriteLine();
            }
            stream1.Close();

        }

    }
}
