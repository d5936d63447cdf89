/*
 * Reads spreadsheet rows through a hidden Excel instance, saves the form's settings when it
 * closes, and deletes Mercari listings whose titles appear in nameList. ExcelRead calls ExcelOpen,
 * which starts Excel and stores it in the shared mApp and mWorkBook fields, then calls ExcelClose
 * before it returns. deleteDuplicateItem creates or reuses the Chrome driver held in webDriver.
 * Mercari_FormClosing saves the settings first and then shuts that driver down.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Linq;
using Microsoft.VisualBasic;
using System.Runtime.InteropServices;
using ClosedXML.Excel;
using System.Data.OleDb;
using Newtonsoft.Json;

namespace AllInOneAutoMationTool
{
    public partial class MercariAutoTradeTool : Form
    {
        /// <summary>
        /// Reads rows from the sheet at sheetIndex and returns one ArrayList per row holding the
        /// cells startColumn through lastColumn. For example, columns 2 to 5 give four values per
        /// row. Returns null when the file is missing or cannot be opened.
        /// </summary>
        public ArrayList ExcelRead(string filePath, int sheetIndex, int startRow, int startColumn, int lastColumn)
        {

            //ファイルを開く
            if (!(this.ExcelOpen(filePath)))
            {
                // ExcelOpen already cleans up after its own failures, so nothing is left open when
                // this returns null.
                return null;
            }

            //シート取得
            var aSheet = (Microsoft.Office.Interop.Excel.Worksheet)this.mWorkBook.Sheets[sheetIndex];
            //シートをアクティブにする
            aSheet.Select(Type.Missing);
            //使用されている領域取得
            var aRange = aSheet.UsedRange;


            // The last row is found by jumping down, like Ctrl+Down, from the second row and first
            // column of the used range, which is A2 when the used range starts at A1. It does not
            // depend on startRow. If that column has data in rows 2 to 40, rows startRow to 40 are
            // read. If the cells below are empty, the jump can reach the sheet's last row, and the
            // empty-row check below then ends the loop.
            int rowCount = aRange.Cells[2, 1].End(Microsoft.Office.Interop.Excel.XlDirection.xlDown).Row;

            var children = new ArrayList();

            //読込
            for (var rowIndex = startRow; rowIndex <= rowCount; rowIndex++)
            {
                // Holds one list per row in column order, so index 0 holds the cell in
                // startColumn.
                var rows = new ArrayList();
                for (var colIndex = startColumn; colIndex <= lastColumn; colIndex++)
                {
                    var data = aSheet.Cells[rowIndex, colIndex];
                    // Value gives the raw cell value, such as a string, a number or a date, and
                    // null for an empty cell, not the text shown on screen.
                    rows.Add(data.Value);
                }


                // Reading stops at the first row whose columns A and B are both empty, whatever
                // startColumn is. That row is dropped, and any rows after a blank row are not
                // read.
                if (aSheet.Cells[rowIndex, 1].Value == null && aSheet.Cells[rowIndex, 2].Value == null)
                {
                    break;
                }

                children.Add(rows);

            }

            // The workbook is closed and Excel quits before the list is returned, but the values
            // were copied out during the loop and stay usable.
            this.ExcelClose();

            return children;
        }

        protected bool ExcelOpen(string filePath)
        {
            bool result = true;

            // A missing file returns false before Excel is started, so mApp and mWorkBook are not
            // touched.
            if (!System.IO.File.Exists(filePath))
            {
                return false;
            }

            //Excelを開く
            try
            {
                // Each call starts a new Excel process, and ExcelClose has to run afterwards to
                // end it.
                mApp = new Microsoft.Office.Interop.Excel.Application();
                //非表示
                this.mApp.Visible = false;
                // Passing the full path means the file is found no matter which folder Excel
                // treats as its working folder.
                mWorkBook = mApp.Workbooks.Open(System.IO.Path.GetFullPath(filePath), Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            catch
            {
                // Closes any workbook that was opened before the failure and quits Excel, so
                // mWorkBook and mApp are null again.
                ExcelClose();
                return false;
            }

            return result;
        }

        protected void ExcelClose()
        {
            //終了処理
            if (this.mWorkBook != null)
            {
                this.mWorkBook.Close(Type.Missing, Type.Missing, Type.Missing);
                // Clearing the field lets ExcelClose run again, for example from ExcelOpen's
                // catch, without closing the same workbook twice.
                this.mWorkBook = null;
            }
            // Quits and releases the hidden Excel that ExcelOpen started.
            if (this.mApp != null)
            {
                this.mApp.Quit();
                // Releasing the runtime's COM reference lets the Excel process exit after Quit.
                if (Marshal.IsComObject(this.mApp)) Marshal.ReleaseComObject(this.mApp);
                this.mApp = null;
            }
        }

        /// <summary>
        /// Copies each path, schedule time, message text, status label and checkbox into user
        /// settings, writes the schedule CSV, and then shuts down the browser.
        /// </summary>
        private void Mercari_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.profilePath = this.textBox7.Text;
            Properties.Settings.Default.sellListPath = this.textBox4.Text;
            Properties.Settings.Default.mercariStatus = this.label27.Text;
            Properties.Settings.Default.rakumaStatus = this.label28.Text;
            Properties.Settings.Default.rakumasellListPath = this.textBox46.Text;
            Properties.Settings.Default.mercariPricePath = this.textBox9.Text;
            Properties.Settings.Default.mercariPriceTime1 = this.textBox8.Text;
            Properties.Settings.Default.mercariPriceTime2 = this.textBox20.Text;
            Properties.Settings.Default.mercariPriceTime3 = this.textBox22.Text;
            Properties.Settings.Default.mercariPriceTime4 = this.textBox21.Text;
            Properties.Settings.Default.mercariRakkumaTime1 = this.textBox19.Text;
            Properties.Settings.Default.mercariRakkumaTime2 = this.textBox47.Text;
            Properties.Settings.Default.yahooExcelPath = this.textBox52.Text;
            Properties.Settings.Default.mercariSpreadsheetID = this.textBox66.Text;
            Properties.Settings.Default.mercariSheetName = this.textBox67.Text;
            Properties.Settings.Default.mercariMsg1 = this.textBox68.Text;
            Properties.Settings.Default.mercariMsg2 = this.textBox69.Text;
            Properties.Settings.Default.mercariMsg3 = this.textBox77.Text;

            Properties.Settings.Default.lastSelectedUser = this.comboBox28.Text;
            Properties.Settings.Default.chkTradeMsg = this.checkBox3.Checked;
            Properties.Settings.Default.chkNotify = this.checkBox4.Checked;
            Properties.Settings.Default.chkEval = this.checkBox5.Checked;
            Properties.Settings.Default.chkResell = this.checkBox6.Checked;
            // The assignments above change the settings only in memory, and this call writes them
            // all to storage.
            Properties.Settings.Default.Save();
            writeScheduleCsv();

            try
            {
                // Close ends the browser window and Quit ends the driver session. Clearing the
                // field means a later run starts a new driver. Errors are caught here so that a
                // browser that has already died cannot stop the form from closing.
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
        }

        private void button7_Click(object sender, EventArgs e)
        {
            //テーブル初期化
            this.dataGridView2.Rows.Clear();
        }

        /// <summary>
        /// Opens the listings page and expands it fully. It collects the edit page of each listing
        /// whose first text line matches a title in nameList, then deletes those listings one by
        /// one using the delete button and its confirmation dialog.
        /// </summary>
        private void deleteDuplicateItem()
        {
            // The browser is created only when none exists yet, and it is kept in webDriver for
            // later calls and for shutdown on close.
            if (webDriver == null)
            {
                var service = OpenQA.Selenium.Chrome.ChromeDriverService.CreateDefaultService();
                service.HideCommandPromptWindow = true;

                var driverOptions = new OpenQA.Selenium.Chrome.ChromeOptions();
                // This is the current Windows user's default Chrome profile folder, and a path
                // typed in textBox7 replaces it. Running on an existing profile lets the browser
                // reuse the cookies and logins saved there.
                var profilePath = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
                if (this.textBox7.Text.Length > 0)
                {
                    profilePath = this.textBox7.Text;
                }

                driverOptions.AddArgument("user-data-dir=" + profilePath);
                driverOptions.AddArgument("--disable-gpu");
                driverOptions.AddArgument("--no-sandbox");
                driverOptions.AddArgument("--start-maximized");

                webDriver = new OpenQA.Selenium.Chrome.ChromeDriver(service, driverOptions);
            }


            // An empty nameList returns here, after the browser has been started, so the browser
            // stays open.
            if(this.nameList.Count == 0)
            {
                return;

            }


            var count = 0;

            // Retries navigation once a second and gives up after the 51st failure. Execution then
            // continues with whatever page is loaded.
            while (true)
            {
                try
                {
                    // With a one-second implicit wait, each FindElement or FindElements call waits
                    // up to a second before failing or returning nothing. This also paces the
                    // polling loops below.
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
                webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                // Polls up to one minute until the listing area exists. The deadline, like the
                // error text in the main content, ends the whole run.
                DateTime oTime = DateTime.Now.AddMinutes(1);
                while (webDriver.FindElements(OpenQA.Selenium.By.Id("currentListing")).Count == 0)
                {
                    if (DateTime.Now >= oTime) return;
                    if(webDriver.FindElements(OpenQA.Selenium.By.Id("my-page-main-content")).Count > 0)
                    {
                        if(webDriver.FindElement(OpenQA.Selenium.By.Id("my-page-main-content")).Text.Contains("エラーが発生しました"))
                        {
                            return;
                        }
                    }
                }

                var listArea = webDriver.FindElement(OpenQA.Selenium.By.Id("currentListing"));
                // Presses the load-more button every five seconds until its container or the
                // button is gone, or pressing it throws. This way every listing is on the page
                // before titles are read.
                while (true)
                {
                    Thread.Sleep(5000);
                    if(listArea.FindElements(OpenQA.Selenium.By.CssSelector("div[class='sc-bcb083e9-0 dKceNi']")).Count > 0)
                    {
                        var divArea = listArea.FindElement(OpenQA.Selenium.By.CssSelector("div[class='sc-bcb083e9-0 dKceNi']"));
                        if (divArea.FindElements(OpenQA.Selenium.By.TagName("button")).Count > 0)
                        {
                            try
                            {
                                var loadMoreButton = divArea.FindElement(OpenQA.Selenium.By.TagName("button"));
                                // Scrolls down by the button's vertical position so that it is in
                                // view before Enter is sent to it.
                                string sScript = string.Format("window.scrollBy(0, {0})", loadMoreButton.Location.Y);
                                OpenQA.Selenium.IJavaScriptExecutor js = (OpenQA.Selenium.IJavaScriptExecutor)webDriver;
                                js.ExecuteScript(sScript);
                                loadMoreButton.SendKeys(OpenQA.Selenium.Keys.Enter);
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

                var itemUrlList = new List<string>();

                var count2 = listArea.FindElements(OpenQA.Selenium.By.TagName("mer-list-item")).Count;


                for (var i = 1; i < count2; i++)
                {
                    try
                    {
                        var mers = listArea.FindElements(OpenQA.Selenium.By.TagName("mer-list-item"))[i];
                        // Line endings are normalised first, so CRLF and LF text split into the
                        // same pieces. The listing title is taken to be the first line.
                        var tmps = mers.Text.Replace("\r\n", "\n").Split(new char[] { '\n', '\r' });

                        var name = tmps[0];

                        // The title must match exactly. An item that throws, for example one
                        // without a link, is skipped by the empty catch below.
                        if (nameList.Contains(name))
                        {
                            // Only the item ID is kept by removing the item page prefix from the
                            // link. That ID is then appended to the edit page prefix.
                            var tmpUrl = mers.FindElement(OpenQA.Selenium.By.TagName("a")).GetAttribute("href").Replace("https://jp.mercari.com/item/", "");
                            itemUrlList.Add("https://jp.mercari.com/sell/edit/" + tmpUrl);

                        }

                    }
                    catch
                    {

                    }



                }

                for (var i = 0; i < itemUrlList.Count; i++)
                {
                    webDriver.Url = itemUrlList[i];

                    // Waits up to one minute for the delete control on each edit page. The error
                    // text or the deadline ends the run, and listings not yet visited stay undeleted.
                    oTime = DateTime.Now.AddMinutes(1);
                    while (webDriver.FindElements(OpenQA.Selenium.By.CssSelector("div[testid='delete-button']")).Count == 0)
                    {
                        if (DateTime.Now >= oTime) return;
                        if (webDriver.FindElements(OpenQA.Selenium.By.Id("my-page-main-content")).Count > 0)
                        {
                            if (webDriver.FindElement(OpenQA.Selenium.By.Id("my-page-main-content")).Text.Contains("エラーが発生しました"))
                            {
                                return;
                            }
                        }
                    }

                    if (webDriver.FindElements(OpenQA.Selenium.By.CssSelector("div[testid='delete-button']")).Count > 0)
                    {
                        if (webDriver.FindElement(OpenQA.Selenium.By.CssSelector("div[testid='delete-button']")).FindElements(OpenQA.Selenium.By.TagName("button")).Count > 0)
                        {
                            webDriver.FindElement(OpenQA.Selenium.By.CssSelector("div[testid='delete-button']")).FindElement(OpenQA.Selenium.By.TagName("button")).SendKeys(OpenQA.Selenium.Keys.Enter);
                        }
                        // The three-second pause gives the confirmation dialog time to appear. If
                        // it has not appeared, no confirmation is sent and the loop moves on to
                        // the next listing.
                        Thread.Sleep(3000);
                        if (webDriver.FindElements(OpenQA.Selenium.By.CssSelector("div[data-testid='dialog-action-button']")).Count > 0)
                        {
                            try
                            {
                                webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1);
                                if (webDriver.FindElement(OpenQA.Selenium.By.CssSelector("div[data-testid='dialog-action-button']")).FindElements(OpenQA.Selenium.By.TagName("button")).Count > 0)
                                {
                                    // Sends Enter to the first button in the dialog's action area,
                                    // which the code treats as the delete confirmation.
                                    webDriver.FindElement(OpenQA.Selenium.By.CssSelector("div[data-testid='dialog-action-button']")).FindElement(OpenQA.Selenium.By.TagName("button")).SendKeys(OpenQA.Selenium.Keys.Enter);
                                }

                            }
                            catch
                            {

                            }
                        }
                    }
                }

            }
            catch
            {
            }




        }
    }
}
