/*
 * Attaches listing images through a Selenium Chrome session and the Windows Open dialog, and loads
 * listing rows from an Excel file or a Google Sheet into dataGridView2. uploadFile and
 * uploadFileRakuma share the count field as the next image slot. For slots after the first,
 * uploadFile clicks the slot and relies on clickAndPost_OpenDialog to fill the dialog and advance
 * count. button4_Click runs ReadMercariSellData, which calls checkNoStockItem when some item lacks
 * positive stock; that method suspends matching listings on the site and then drops unstocked rows
 * from the grid. Form1_Load restores saved settings and accounts, and button2_Click copies
 * dataGridView4 into a new Excel workbook.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using AllInOneAutoMationTool.Properties;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Sheets.v4;
using Google.Apis.Sheets.v4.Data;
using Google.Apis.Util.Store;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using Excel = Microsoft.Office.Interop.Excel;
using Keys = OpenQA.Selenium.Keys;

namespace AllInOneAutoMationTool
{
    public partial class MercariAutoTradeTool : Form
    {
        /// <summary>
        /// The count field picks the image slot. At 0 the path goes straight into the file input.
        /// At 1 to 9 the (count+1)th slot div is clicked and the native Open dialog is filled, e.g.
        /// count 3 clicks div[4]. At 10 or more nothing happens. The wait loops give up after one
        /// minute and leave the slot empty.
        /// </summary>
        public void uploadFile(string filePath)
        {
            // The deadline is set once per call, so every click and dialog attempt in the chosen
            // case shares the same one-minute budget.
            DateTime oTime = DateTime.Now.AddMinutes(1);
            switch (count)
            {
                case 0:
                    // Case 0 has no dialog to confirm success, so it advances count itself.
                    webDriver.FindElement(By.XPath("//input[@type='file']")).SendKeys(filePath);
                    count++;
                    break;

                case 1:
                    // When the slot exists, a failed dialog attempt continues straight to another
                    // click with no sleep. The one-second pause only applies while the slot div is
                    // absent. Cases 2 to 9 repeat this loop and change only the div index.
                    while (true)
                    {
                        if (DateTime.Now >= oTime) break;
                        if (webDriver.FindElements(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[2]/div/div/div[2]/div/div[2]/div")).Count > 0)
                        {
                            webDriver.FindElement(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[2]/div/div/div[2]/div/div[2]/div")).Click();
                            if (!clickAndPost_OpenDialog("開く", filePath))
                            {
                                continue;
                            }
                            break;
                        }
                        Thread.Sleep(1000);
                    }
                    break;

                case 2:
                    while (true)
                    {
                        if (DateTime.Now >= oTime) break;
                        if (webDriver.FindElements(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[2]/div/div/div[2]/div/div[3]/div")).Count > 0)
                        {
                            webDriver.FindElement(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[2]/div/div/div[2]/div/div[3]/div")).Click();
                            if (!clickAndPost_OpenDialog("開く", filePath))
                            {
                                continue;
                            }
                            break;
                        }
                        Thread.Sleep(1000);
                    }
                    break;

                case 3:
                    while (true)
                    {
                        if (DateTime.Now >= oTime) break;
                        if (webDriver.FindElements(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[2]/div/div/div[2]/div/div[4]/div")).Count > 0)
                        {
                            webDriver.FindElement(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[2]/div/div/div[2]/div/div[4]/div")).Click();
                            if (!clickAndPost_OpenDialog("開く", filePath))
                            {
                                continue;
                            }
                            break;
                        }
                        Thread.Sleep(1000);
                    }
                    break;

                case 4:
                    while (true)
                    {
                        if (DateTime.Now >= oTime) break;
                        if (webDriver.FindElements(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[2]/div/div/div[2]/div/div[5]/div")).Count > 0)
                        {
                            webDriver.FindElement(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[2]/div/div/div[2]/div/div[5]/div")).Click();
                            if (!clickAndPost_OpenDialog("開く", filePath))
                            {
                                continue;
                            }
                            break;
                        }
                        Thread.Sleep(1000);
                    }
                    break;
                case 5:
                    while (true)
                    {
                        if (DateTime.Now >= oTime) break;
                        if (webDriver.FindElements(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[2]/div/div/div[2]/div/div[6]/div")).Count > 0)
                        {
                            webDriver.FindElement(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[2]/div/div/div[2]/div/div[6]/div")).Click();
                            if (!clickAndPost_OpenDialog("開く", filePath))
                            {
                                continue;
                            }
                            break;
                        }
                        Thread.Sleep(1000);
                    }
                    break;

                case 6:
                    while (true)
                    {
                        if (DateTime.Now >= oTime) break;
                        if (webDriver.FindElements(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[2]/div/div/div[2]/div/div[7]/div")).Count > 0)
                        {
                            webDriver.FindElement(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[2]/div/div/div[2]/div/div[7]/div")).Click();
                            if (!clickAndPost_OpenDialog("開く", filePath))
                            {
                                continue;
                            }
                            break;
                        }
                        Thread.Sleep(1000);
                    }
                    break;

                case 7:
                    while (true)
                    {
                        if (DateTime.Now >= oTime) break;
                        if (webDriver.FindElements(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[2]/div/div/div[2]/div/div[8]/div")).Count > 0)
                        {
                            webDriver.FindElement(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[2]/div/div/div[2]/div/div[8]/div")).Click();
                            if (!clickAndPost_OpenDialog("開く", filePath))
                            {
                                continue;
                            }
                            break;
                        }
                        Thread.Sleep(1000);
                    }
                    break;

                case 8:
                    while (true)
                    {
                        if (DateTime.Now >= oTime) break;
                        if (webDriver.FindElements(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[2]/div/div/div[2]/div/div[9]/div")).Count > 0)
                        {
                            webDriver.FindElement(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[2]/div/div/div[2]/div/div[9]/div")).Click();
                            if (!clickAndPost_OpenDialog("開く", filePath))
                            {
                                continue;
                            }
                            break;
                        }
                        Thread.Sleep(1000);
                    }
                    break;

                case 9:
                    while (true)
                    {
                        if (DateTime.Now >= oTime) break;
                        if (webDriver.FindElements(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[2]/div/div/div[2]/div/div[10]/div")).Count > 0)
                        {
                            webDriver.FindElement(By.XPath("//*[@id='__next']/div/div[2]/div/form/div[2]/div/div/div[2]/div/div[10]/div")).Click();
                            if (!clickAndPost_OpenDialog("開く", filePath))
                            {
                                continue;
                            }
                            break;
                        }
                        Thread.Sleep(1000);
                    }
                    break;
            }
        }

        /// <summary>
        /// Uses count as an index into every element with id image_tmp, so count 0 fills the first
        /// one. The ReadOnlyCollection indexer throws ArgumentOutOfRangeException when count
        /// reaches the number of such inputs.
        /// </summary>
        public void uploadFileRakuma(string filePath)
        {
            webDriver.FindElements(By.Id("image_tmp"))[count].SendKeys(filePath);
            count++;
        }

        /// <summary>
        /// Fills the native Open dialog found by window class #32770 and the given title, then
        /// presses its Open button. It returns true only after the dialog has closed. Finding the
        /// dialog, finding its edit box or finding the button can each time out and return false.
        /// </summary>
        public bool clickAndPost_OpenDialog(string title, string path)
        {
            int counter = 0;

            IntPtr hWndOpen = IntPtr.Zero;
            // With counter <= 50 the search runs up to 51 times at 200 ms, about ten seconds.
            // DoEvents keeps the form's message pump running while the browser opens the dialog.
            while (hWndOpen == IntPtr.Zero && counter <= 50)
            {
                counter++;
                hWndOpen = FindWindow("#32770", title);
                Application.DoEvents();
                Thread.Sleep(200);
            }

            if (hWndOpen != IntPtr.Zero)
            {
                IntPtr hWndComboBox = IntPtr.Zero;
                IntPtr hWndEdit = IntPtr.Zero;
                IntPtr hwndOpenBtn = IntPtr.Zero;
                counter = 0;
                // The file name edit is reached through ComboBoxEx32, then ComboBox, then Edit.
                // Each try sleeps 1.5 s, so the up to 21 tries take about 31 seconds.
                while (hWndEdit == IntPtr.Zero && counter <= 20)
                {
                    hWndComboBox = FindWindowEx(hWndOpen, IntPtr.Zero, "ComboBoxEx32", null);
                    hWndComboBox = FindWindowEx(hWndComboBox, IntPtr.Zero, "ComboBox", null);
                    hWndEdit = FindWindowEx(hWndComboBox, IntPtr.Zero, "Edit", null);
                    Thread.Sleep(1500);
                    counter++;
                }

                if (hWndEdit != IntPtr.Zero)
                {
                    // Waits before typing so the dialog can finish building its controls.
                    Thread.Sleep(3000);
                    // Each pass sets the text and presses Open again, until the dialog closes or
                    // five minutes pass.
                    DateTime maxTime = DateTime.Now.AddMinutes(5);
                    while (true)
                    {
                        if (DateTime.Now >= maxTime)
                        {
                            return false;
                        }

                        // WM_SETTEXT replaces the whole edit text with the path, so a repeated
                        // pass does not append to the earlier text.
                        SendMessage(hWndEdit, WM_SETTEXT, IntPtr.Zero, path);
                        counter = 0;

                        // hwndOpenBtn is kept across passes, so once found the button search is
                        // skipped. The lookup matches the button caption including its &O
                        // accelerator marker.
                        while (hwndOpenBtn == IntPtr.Zero && counter <= 50)
                        {
                            counter++;
                            hwndOpenBtn = FindWindowEx(hWndOpen, IntPtr.Zero, "Button", "開く(&O)");
                            Thread.Sleep(200);
                        }

                        if (hwndOpenBtn == IntPtr.Zero)
                        {
                            return false;
                        }

                        // 0x0100 and 0x0101 are WM_KEYDOWN and WM_KEYUP, and 13 is the Return key
                        // code. Posting both presses the Open button without moving the mouse or
                        // focus.
                        PostMessage(hwndOpenBtn, 0x0100, new IntPtr(13), new IntPtr(0));
                        PostMessage(hwndOpenBtn, 0x0101, new IntPtr(13), new IntPtr(0));

                        // A dialog with the same title still open means the path was not accepted
                        // yet. The loop then retries at once without any sleep.
                        if (FindWindow("#32770", title) != IntPtr.Zero)
                        {
                            continue;
                        }

                        // Success advances the shared upload counter. In uploadFile, cases 1 to 9
                        // move to the next slot only through this line. A false return leaves
                        // count unchanged, and the caller clicks the same slot again until its
                        // one-minute deadline.
                        count++;
                        return true;
                    }
                }
            }
            // Reached when the dialog or its edit box was never found, so count is left unchanged.
            return false;
        }

        /// <summary>
        /// Copies every cell of dataGridView4 into a new one-sheet workbook and shows Excel to the
        /// user. Null cells become empty strings.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Excel.Application app = null;
            Excel.Workbook oBook = null;
            Excel.Worksheet oSheet = null;
            app = new Excel.Application();
            oBook = app.Workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
            // Building a string array and assigning it to the Range in one step writes all cells
            // in a single COM call instead of one call per cell.
            String[,] cellData = new string[dataGridView4.Rows.Count, dataGridView4.Columns.Count];
            for (int i = 0; i <= dataGridView4.Rows.Count - 1; i++)
            {
                for (int j = 0; j <= dataGridView4.Columns.Count - 1; j++)
                {
                    string value = "";
                    if (dataGridView4.Rows[i].Cells[j].Value != null)
                    {
                        value = dataGridView4.Rows[i].Cells[j].Value.ToString();
                    }
                    cellData[i, j] = value;
                }
            }
            oSheet = (Excel.Worksheet)oBook.Sheets[1];
            // The target range runs from A1 to the cell at (row count, column count), so the array
            // exactly fills it.
            oSheet.Range[oSheet.Cells[1, 1], oSheet.Cells[dataGridView4.Rows.Count, dataGridView4.Columns.Count]].Value2 = cellData;
            // Excel is made visible and the COM references are released without closing the
            // workbook, so the Excel window stays open for the user.
            app.Visible = true;
            if (Marshal.IsComObject(oBook)) Marshal.ReleaseComObject(oBook);
            if (Marshal.IsComObject(app)) Marshal.ReleaseComObject(app);
            if (Marshal.IsComObject(oSheet)) Marshal.ReleaseComObject(oSheet);
            oSheet = null;
            oBook = null;
            app = null;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Six tab pages are removed from the tab control at startup, so they are not shown.
            tabControl1.TabPages.Remove(tabPage3);
            tabControl1.TabPages.Remove(tabPage5);
            tabControl1.TabPages.Remove(tabPage6);
            tabControl1.TabPages.Remove(tabPage7);
            tabControl1.TabPages.Remove(tabPage8);
            tabControl1.TabPages.Remove(tabPage9);
            // Each index must exist in that combo box's item list, or setting SelectedIndex throws
            // ArgumentOutOfRangeException.
            comboBox1.SelectedIndex = 0;
            comboBox2.SelectedIndex = 0;
            comboBox4.SelectedIndex = 0;
            comboBox5.SelectedIndex = 0;
            comboBox6.SelectedIndex = 0;
            comboBox7.SelectedIndex = 0;
            comboBox8.SelectedIndex = 2;
            comboBox3.SelectedIndex = 0;
            comboBox9.SelectedIndex = 0;
            comboBox10.SelectedIndex = 0;
            comboBox11.SelectedIndex = 0;
            comboBox12.SelectedIndex = 9;
            comboBox13.SelectedIndex = 1;
            comboBox14.SelectedIndex = 1;
            comboBox15.SelectedIndex = 0;
            comboBox21.SelectedIndex = 0;
            comboBox23.SelectedIndex = 0;
            comboBox24.SelectedIndex = 1;
            comboBox25.SelectedIndex = 0;
            comboBox26.SelectedIndex = 0;
            comboBox27.SelectedIndex = 0;
            comboBox29.SelectedIndex = 0;
            // Restores saved paths, schedule times, sheet settings and message texts from user
            // settings into their boxes.
            textBox7.Text = Settings.Default.profilePath;
            textBox4.Text = Settings.Default.sellListPath;
            label27.Text = Settings.Default.mercariStatus;
            label28.Text = Settings.Default.rakumaStatus;
            textBox9.Text = Settings.Default.mercariPricePath;
            textBox46.Text = Settings.Default.rakumasellListPath;
            textBox8.Text = Settings.Default.mercariPriceTime1;
            textBox20.Text = Settings.Default.mercariPriceTime2;
            textBox22.Text = Settings.Default.mercariPriceTime3;
            textBox21.Text = Settings.Default.mercariPriceTime4;
            textBox19.Text = Settings.Default.mercariRakkumaTime1;
            textBox47.Text = Settings.Default.mercariRakkumaTime2;
            textBox52.Text = Settings.Default.yahooExcelPath;
            textBox66.Text = Settings.Default.mercariSpreadsheetID;
            textBox67.Text = Settings.Default.mercariSheetName;
            textBox68.Text = Settings.Default.mercariMsg1;
            textBox69.Text = Settings.Default.mercariMsg2;
            textBox77.Text = Settings.Default.mercariMsg3;
            ライセンスキーToolStripMenuItem.Text = "ライセンスキー【" + Settings.Default.licenseKey + "】";
            // Accounts are loaded before an account is selected. With no accounts, currentAccount
            // stays empty and buttons 26 and 98 stay disabled. The last selected account is
            // selected again while it is still listed, else the first one.
            readAccountList();
            if (comboBox28.Items.Count > 0)
            {
                // IndexOf returns -1 for a name no longer listed, and Math.Max turns that into 0,
                // the first account.
                comboBox28.SelectedIndex = Math.Max(0, comboBox28.Items.IndexOf(Settings.Default.lastSelectedUser));
            }
            currentAccount = comboBox28.Text;
            checkBox3.Checked = Settings.Default.chkTradeMsg;
            checkBox4.Checked = Settings.Default.chkNotify;
            checkBox5.Checked = Settings.Default.chkEval;
            checkBox6.Checked = Settings.Default.chkResell;
            readScheduleCsv();
            button26.Enabled = false;
            button98.Enabled = false;
            if (comboBox28.Text != "")
            {
                button26.Enabled = true;
                button98.Enabled = true;
            }
        }

        /// <summary>
        /// Reads accountList.csv next to the executable, one account per line, using the system
        /// default encoding. The first comma field goes to comboBox28 and randomAccountList, and
        /// the full line goes to accountList. For example, the line "a1,x,y" adds "a1" and
        /// "a1,x,y". Entries are appended, so a second call duplicates them. A missing file adds
        /// nothing.
        /// </summary>
        private void readAccountList()
        {
            String accountPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accountList.csv");
            if (File.Exists(accountPath))
            {
                StreamReader sr = new StreamReader(accountPath, System.Text.Encoding.Default);
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    string[] values = line.Split(',');
                    comboBox28.Items.Add(values[0]);
                    accountList.Add(line);
                    randomAccountList.Add(values[0]);
                }
                sr.Close();
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            dataGridView4.Rows.Clear();
        }

        /// <summary>
        /// Lets the user choose a listing file. Only a confirmed choice stores the path in textBox4
        /// and enables the load button.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.Title = "出品ファイルを選択してください";
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.CheckPathExists = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox4.Text = openFileDialog1.FileName;
                button4.Enabled = true;
            }
        }
        /// <summary>
        /// textBox4 is read as a local workbook path when such a file exists. Otherwise it is read
        /// as a Google Sheets URL or ID. Either way, the rows end up in dataGridView2, followed by
        /// pruning and the stock check.
        /// </summary>
        private void ReadMercariSellData()
        {
            dataGridView2.Rows.Clear();
            if (File.Exists(textBox4.Text))
            {
                nameList.Clear();
                ArrayList alItems = ExcelRead(textBox4.Text, 1, 2, 2, 27);
                // ExcelRead gives null for a file that cannot be opened as a workbook.
                foreach (ArrayList alItem in alItems ?? new ArrayList())
                {
                    dataGridView2.Rows.Add(alItem.ToArray());
                }
            }
            else
            {
                try
                {
                    UserCredential credential;
                    // client_secret.json is opened relative to the current directory. The OAuth
                    // token is cached under .credentials in the application directory, so later
                    // runs skip the browser consent. Result blocks the UI thread until
                    // authorization finishes.
                    using (var stream = new FileStream("client_secret.json", FileMode.Open, FileAccess.Read))
                    {
                        String tokenPath = AppDomain.CurrentDomain.BaseDirectory;
                        tokenPath = Path.Combine(tokenPath, ".credentials/sheets.googleapis.com-dotnet-quickstart.json");
                        credential = GoogleWebAuthorizationBroker.AuthorizeAsync(
                            GoogleClientSecrets.Load(stream).Secrets,
                            Scopes,
                            "user",
                            CancellationToken.None,
                            new FileDataStore(tokenPath, true)).Result;
                        Console.WriteLine("Credentialの保存先: " + tokenPath);
                    }
                    var service = new SheetsService(new BaseClientService.Initializer()
                    {
                        HttpClientInitializer = credential,
                        ApplicationName = "test",
                    });

                    String spreadsheetId = textBox4.Text;
                    spreadsheetId = spreadsheetId.Replace("https://docs.google.com/spreadsheets/d/", "");
                    spreadsheetId = spreadsheetId.Split('/')[0];
                    // Reads columns A to Y of the sheet named in textBox76 from row 2 down. Any
                    // exception up to the grid fill, including a non-numeric Y value in int.Parse,
                    // lands in the empty catch and leaves the grid empty.
                    String range = textBox76.Text + "!A2:Y";
                    SpreadsheetsResource.ValuesResource.GetRequest request =
                            service.Spreadsheets.Values.Get(spreadsheetId, range);

                    ValueRange response = request.Execute();
                    IList<IList<Object>> values = response.Values;
                    ArrayList alItems = new ArrayList();
                    nameList = new List<string>();

                    if (values != null && values.Count > 0)
                    {
                        for (int i = 0; i < values.Count; i++)
                        {
                            // With textBox75 empty every row is taken. Otherwise only rows whose
                            // column A equals its text are taken.
                            if ((textBox75.Text != "" && values[i].Count > 0 && values[i][0] != null && values[i][0].ToString() == textBox75.Text) || textBox75.Text == "")
                            {
                                // The first row with both B and C empty ends the data; later rows
                                // are ignored even if filled. The Sheets API leaves out trailing
                                // empty cells, so a missing cell counts as empty.
                                if ((values[i].Count < 2 || values[i][1] == null) && (values[i].Count < 3 || values[i][2] == null))
                                {
                                    break;
                                }

                                ArrayList alRow = new ArrayList();

                                // Copying starts at column B, so grid column 0 is sheet column B
                                // and grid column 23 is sheet column Y.
                                for (int j = 1; j < values[i].Count; j++)
                                {
                                    alRow.Add(values[i][j]);
                                }
                                alItems.Add(alRow);
                            }
                            else
                            {
                                // Rows that fail the filter still end the read at the first row
                                // with B and C empty.
                                if ((values[i].Count < 2 || values[i][1] == null) && (values[i].Count < 3 || values[i][2] == null))
                                {
                                    break;
                                }
                                // A non-matching row whose Y value is missing, empty, 0 or not
                                // positive adds its column B name to nameList once. For example, B
                                // "Shirt" with Y "0" adds "Shirt".
                                if (!(values[i].Count > 24 && values[i][24] != null && values[i][24].ToString() != "" && values[i][24].ToString() != "0" && int.Parse(values[i][24].ToString()) > 0))
                                {
                                    if (!nameList.Contains(values[i][1].ToString()))
                                    {
                                        nameList.Add(values[i][1].ToString());
                                    }
                                }
                            }
                        }
                    }
                    foreach (ArrayList alItem in alItems)
                    {
                        dataGridView2.Rows.Add(alItem.ToArray());
                    }
                }
                catch
                {

                }
            }  
            // Walks backwards so that RemoveAt does not shift rows not yet visited. Rows with an
            // empty first cell are dropped.
            for (int i = dataGridView2.Rows.Count - 1; i >= 0; i--)
            {
                var row = dataGridView2.Rows[i];
                if (row.Cells[0].Value == null || row.Cells[0].Value.ToString() == "")
                {
                    dataGridView2.Rows.RemoveAt(i);
                }
                row.Cells[24].Value = true;
            }

            // empFlg is set when any remaining row has no positive stock value in column 23.
            bool empFlg = false;
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                var row = dataGridView2.Rows[i];
                if (!(row.Cells[23].Value != null && row.Cells[23].Value.ToString() != "" && row.Cells[23].Value.ToString() != "0" && int.Parse(row.Cells[23].Value.ToString()) > 0))
                {
                    empFlg = true;
                    break;
                }
            }

            // The site check runs when the grid has an unstocked row or the sheet produced
            // out-of-stock names from filtered-out rows.
            if (empFlg || nameList.Count > 0)
            {
                checkNoStockItem();
            }
        }

        /// <summary>
        /// Suspends site listings whose names are in nameList, then removes unstocked rows from
        /// dataGridView2. The browser is created only on first use. The user-data-dir profile, from
        /// textBox7 or the current user's default Chrome profile, carries the existing login.
        /// </summary>
        private void checkNoStockItem()
        {
            if (webDriver == null)
            {
                var chromeService = ChromeDriverService.CreateDefaultService();
                chromeService.HideCommandPromptWindow = true;
                var options = new ChromeOptions();
                var profilePath = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                if (textBox7.Text.Length > 0)
                {
                    profilePath = textBox7.Text;
                }
                options.AddArgument(@"user-data-dir=" + profilePath);//デフォルトユーザのプロファイルを指定
                options.AddArgument("--disable-gpu");
                options.AddArgument("--no-sandbox");
                options.AddArgument("--start-maximized");

                webDriver = new ChromeDriver(chromeService, options);
            }

            // Adds the first-cell name of every unstocked grid row to the names gathered from the
            // sheet. Duplicates do no harm because names are only tested with Contains.
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                var row = dataGridView2.Rows[i];
                if (!(row.Cells[23].Value != null && row.Cells[23].Value.ToString() != "" && row.Cells[23].Value.ToString() != "0" && int.Parse(row.Cells[23].Value.ToString()) > 0))
                {
                    nameList.Add(row.Cells[0].Value.ToString());
                }
            }

            if (nameList.Count == 0)
            {
                return;
            }
            // This local count shadows the image slot field, so listing suspension never changes
            // the upload slot.
            int count = 0;
            // Navigation is retried once a second. After 51 failures the loop gives up and the
            // code carries on against whatever page is loaded.
            while (true)
            {
                try
                {
                    webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                    webDriver.Url = "https://jp.mercari.com/mypage/listings";
                }
                catch
                {
                    count++;
                    Thread.Sleep(1000);
                    if (count > 50)
                    {
                        break;
                    }
                    continue;
                }

                break;
            }
            try
            {
                // The one-second implicit wait makes each empty FindElements pause about a second,
                // which paces the polling loop below.
                webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                // Waits up to one minute for the listings container. It leaves early on the
                // site's error text; either exit skips the grid pruning at the end.
                DateTime oTime = DateTime.Now.AddMinutes(1);
                while (true)
                {
                    if (webDriver.FindElements(By.Id("currentListing")).Count == 0)
                    {
                        if (DateTime.Now >= oTime) return;
                        if (webDriver.FindElements(By.Id("my-page-main-content")).Count > 0)
                        {
                            if (webDriver.FindElement(By.Id("my-page-main-content")).Text.Contains("エラーが発生しました"))
                            {
                                return;
                            }
                        }
                        continue;
                    }
                    break;
                }

                IWebElement currentListing = webDriver.FindElement(By.Id("currentListing"));

                // Every five seconds, if the load-more panel has a button, the page scrolls to it
                // and Enter presses it. The loop ends when the panel or button is gone or the
                // press fails, so all listings are loaded before they are read.
                while (true)
                {
                    Thread.Sleep(5000);
                    if (currentListing.FindElements(By.CssSelector("div[class='sc-bcb083e9-0 dKceNi']")).Count > 0)
                    {
                        IWebElement loadMorePanel = currentListing.FindElement(By.CssSelector("div[class='sc-bcb083e9-0 dKceNi']"));
                        if (loadMorePanel.FindElements(By.TagName("button")).Count > 0)
                        {
                            try
                            {
                                IWebElement loadMoreButton = loadMorePanel.FindElement(By.TagName("button"));

                                String script = string.Format("window.scrollBy(0, {0})", loadMoreButton.Location.Y);
                                IJavaScriptExecutor js = (IJavaScriptExecutor)webDriver;
                                js.ExecuteScript(script);

                                loadMoreButton.SendKeys(Keys.Enter);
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

                Thread.Sleep(5000);
                List<string> hrefList = new List<string>();
                // The item count is taken once, and each item is fetched again by index, so one
                // failing item is skipped by its catch without stopping the scan.
                int mercariCount = currentListing.FindElements(By.TagName("mer-list-item")).Count;

                for (int i = 0; i < mercariCount; i++)
                {
                    try
                    {
                        IWebElement mercariLink = currentListing.FindElements(By.TagName("mer-list-item"))[i];
                        string[] arr = mercariLink.Text.Replace("\r\n", "\n").Split('\n', '\r');
                        string status = "";
                        if(arr.Length > 2)
                        {
                            status = arr[2];
                        }
                        if (status != "公開停止中")
                        {
                            string name = arr[0];
                            
                            if (nameList.Contains(name))
                            {
                                string href = mercariLink.FindElement(By.TagName("a")).GetAttribute("href").Replace("https://jp.mercari.com/item/", "");
                                hrefList.Add("https://jp.mercari.com/sell/edit/" + href);
                            }
                        }
                    }
                    catch
                    {

                    }
                }

                for (int i = 0; i < hrefList.Count; i++)
                {
                    webDriver.Url = hrefList[i];

                    // Waits up to one minute for the suspend control. The error text or the
                    // deadline returns and leaves the remaining items and the grid pruning undone.
                    oTime = DateTime.Now.AddMinutes(1);
                    while (true)
                    {
                        if (webDriver.FindElements(By.CssSelector("div[testid='suspend-button']")).Count == 0)
                        {
                            if (DateTime.Now >= oTime) return;
                            if (webDriver.FindElements(By.Id("my-page-main-content")).Count > 0)
                            {
                                if (webDriver.FindElement(By.Id("my-page-main-content")).Text.Contains("エラーが発生しました"))
                                {
                                    return;
                                }
                            }
                            continue;
                        }

                        break;
                    }

                    // Enter is sent to the button inside the suspend-button div, then a
                    // three-second pause lets the page act before the next edit page loads.
                    if (webDriver.FindElements(By.CssSelector("div[testid='suspend-button']")).Count > 0)
                    {
                        if(webDriver.FindElement(By.CssSelector("div[testid='suspend-button']")).FindElements(By.TagName("button")).Count > 0)
                        {
                            webDriver.FindElement(By.CssSelector("div[testid='suspend-button']")).FindElement(By.TagName("button")).SendKeys(Keys.Enter);
                        }
                        
                        Thread.Sleep(3000);
                    }
                }
            }
            catch
            {

            }
            // Runs only when the method reaches its end. Backward iteration drops every row whose
            // column 23 lacks a positive stock value.
            for (int i = dataGridView2.Rows.Count - 1; i >= 0; i--)
            {
                var row = dataGridView2.Rows[i];
                if (!(row.Cells[23].Value != null && row.Cells[23].Value.ToString() != "" && row.Cells[23].Value.ToString() != "0" && int.Parse(row.Cells[23].Value.ToString()) > 0))
                {
                    dataGridView2.Rows.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// An empty path does nothing. Otherwise the success message is shown even when loading
        /// failed silently, and button8 is enabled only if rows remain after pruning.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if(textBox4.Text == "")
            {
                return;
            }
            ReadMercariSellData();
            MessageBox.Show("出品データを読込みました。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
            if (dataGridView2.Rows.Count > 0)
            {
                button8.Enabled = true;
            }
        }
    }
}
