/*
 * Runs MercariAutoTradeTool's Mercari jobs through AppHost: login, the ChromeDriver download, the
 * stock check, listing, and the price list. Each test sets the market's items with Seed before
 * building the host, fills text boxes or a spreadsheet, clicks, and then checks messages, grids,
 * the status bar, the browser URL and the market's items. Row and WriteBook build sheet rows under
 * a header row, and Load writes them to an xlsx file and loads it through button4. Several tests
 * empty text boxes before the host closes, because a later host starts with the values an earlier
 * one closed with.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ClosedXML.Excel;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AllInOneAutoMationTool.Tests
{
    /// <summary>Mercari jobs against the marketplace stand-in: login (J2), ChromeDriver update (J3), stock check (J4),
    /// listing (J5), price list (J6).</summary>
    public class MercariSiteTests
    {
        /// <summary>
        /// Temporary folder for the profile, the sell workbook and the price CSV.
        /// </summary>
        static readonly string Tmp = Path.Combine(Path.GetTempPath(), "mercari-site-tests");
        static readonly string Profile = Path.Combine(Tmp, "profile");
        /// <summary>
        /// Workbooks opened by spreadsheet URL are read from here, named by the sheet ID. The URL
        /// …/d/stock-sheet/edit reads stock-sheet.xlsx.
        /// </summary>
        static readonly string SheetsDir = Environment.GetEnvironmentVariable("SHEETS_STANDIN_DIR") ?? Path.Combine(AppHost.Dir, "sheets");

        // The stand-in as its seed file has it, but with these Mercari items.
        static void Seed(params object[] items)
        {
            // First resets to the seed so the rest of the state is the default. It then swaps in
            // the given items and resets again from that JSON. With no arguments, the item list is
            // empty.
            AppHost.ResetMarket();
            var state = AppHost.MarketState();
            state["mercari"]["items"] = JArray.FromObject(items);
            AppHost.ResetMarket(state.ToString());
        }

        /// <summary>
        /// Likes are price / 1000 using integer division: 2000 gives 2 and 1000 gives 1, which is
        /// what button16's likes column shows.
        /// </summary>
        static object Item(string id, string name, int price, string created, string status = "on_sale") =>
            new { id, name, price, created, status, likes = price / 1000, comments = 1, description = name, condition = "目立った傷や汚れなし" };

        static JObject[] Items() => AppHost.MarketState()["mercari"]["items"].Cast<JObject>().ToArray();

        /// <summary>
        /// Throws unless exactly one item has the id.
        /// </summary>
        static string Status(string id) => (string)Items().Single(i => (string)i["id"] == id)["status"];

        // A sell-sheet row, columns A (key) to Y (stock); B is the name, N the price, O the first photo.
        static object[] Row(string key, string name, int stock, string photo = null)
        {
            // Twenty-five cells for columns A to Y. Cells that are not set stay null, so those
            // sheet columns are empty.
            var r = new object[25];
            r[0] = key; r[1] = name; r[2] = name + "の説明\n春物"; r[3] = "レディース"; r[4] = "ワンピース"; r[5] = "ロングワンピース";
            r[6] = "M"; r[7] = "ブランドX"; r[8] = "目立った傷や汚れなし"; r[9] = "送料込み(出品者負担)"; r[10] = "らくらくメルカリ便";
            r[11] = "東京都"; r[12] = "1~2日で発送"; r[13] = 3200; r[14] = photo; r[24] = stock;
            return r;
        }

        /// <summary>
        /// The header row goes first, so data starts on the sheet's second row.
        /// </summary>
        static void WriteBook(string path, string tab, params object[][] rows) =>
            AppHost.WriteBook(path, tab, new[] { new object[] { "キー", "商品名" } }.Concat(rows).ToArray());

        // Loads the rows into dataGridView2 through button4 from an xlsx file.
        static void Load(AppHost app, params object[][] rows)
        {
            // The same file is overwritten on every call.
            var xlsx = Path.Combine(Tmp, "sell.xlsx");
            WriteBook(xlsx, "Sheet1", rows);
            app.Set("textBox4", xlsx);
            app.Click("button4");
        }

        static string[] Column(AppHost app, string grid, int col) =>
            app.Get(() => app.C<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[col].Value)).ToArray());

        /// <summary>
        /// Reads the tool's private static webDriver field by reflection and returns its Url. A
        /// browser must already be open, because a null field makes GetType throw.
        /// </summary>
        static string BrowserUrl()
        {
            var driver = typeof(MercariAutoTradeTool).GetField("webDriver", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            return (string)driver.GetType().GetProperty("Url").GetValue(driver);
        }

        static string StatusBar(AppHost app) => app.Get(() => app.C<ToolStripStatusLabel>("toolStripStatusLabel1").Text);

        [Fact]
        public void LoginButtonsOpenMypageWithTheAccountsProfileAndSwitchingAsksFirst()
        {
            string p1 = Path.Combine(Tmp, "shop1"), p2 = Path.Combine(Tmp, "shop2");
            // The profile folders are removed first, so their creation shows which account's
            // profile was opened.
            foreach (var p in new[] { p1, p2 }) if (Directory.Exists(p)) Directory.Delete(p, true);
            // Each line of accountList.csv holds an account name and its profile path; comboBox28
            // indexes these accounts in file order.
            File.WriteAllText(Path.Combine(AppHost.Dir, "accountList.csv"), "shop1," + p1 + "\nshop2," + p2 + "\n");
            AppHost.ResetMarket();
            using (var app = new AppHost())
            {
                app.Run(() => app.C<ComboBox>("comboBox28").SelectedIndex = 0);   // not the account another test closed with
                app.Click("button26");
                Assert.True(Directory.Exists(p1));
                Assert.Equal("https://jp.mercari.com/mypage/", BrowserUrl());
                Assert.EndsWith("アカウント【shop1】がメルカリへ正常にログインしました。", StatusBar(app));

                app.Click("button100");   // same account: no question, same browser
                Assert.Empty(app.Messages);

                app.Run(() => app.C<ComboBox>("comboBox28").SelectedIndex = 1);
                // Answering No must keep the open browser and skip creating the second profile.
                app.Answer = DialogResult.No;
                app.Click("button100");
                Assert.Contains("アカウントを変更します。よろしいですか？", app.Messages);
                Assert.False(Directory.Exists(p2));   // the open browser is kept

                app.Answer = DialogResult.Yes;
                app.Click("button100");
                Assert.True(Directory.Exists(p2));
                Assert.Equal("https://jp.mercari.com/mypage/", BrowserUrl());
                Assert.EndsWith("アカウント【shop2】がメルカリへ正常にログインしました。", StatusBar(app));

                app.Run(() => app.C<ComboBox>("comboBox28").SelectedIndex = 0);   // back from the shop2 browser button100 opened
                app.Click("button100");
                // Three questions were asked: the one answered No, the one answered Yes, and this
                // switch back to shop1.
                Assert.Equal(3, app.Messages.Count(m => m == "アカウントを変更します。よろしいですか？"));
            }
        }

        /// <summary>
        /// Runs through AppHost.AsExe.
        /// </summary>
        [Fact]
        public void VersionMenuPutsTheDriverOfChromesMajorBesideTheProgram() => AppHost.AsExe(VersionMenu);

        static void VersionMenu(AppHost app)
        {
            var driver = Path.Combine(AppHost.Dir, "chromedriver.exe");
            File.Delete(driver);   // Chrome's path is the one the install registers
            app.Click("バージョンToolStripMenuItem");
            // Waits until chromedriver.exe exists and no chromedriver_* folder is left beside it.
            AppHost.WaitFor(() => File.Exists(driver) && !Directory.GetDirectories(AppHost.Dir, "chromedriver_*").Any() ? driver : null);
            Assert.EndsWith("新しいバージョンのChromeDriverをダウンロードしました。", StatusBar(app));
            Assert.Equal(File.ReadAllBytes("/usr/bin/chromedriver"), File.ReadAllBytes(driver));   // what the stand-in zips
            // Deleted again so no later test starts with this driver in place.
            File.Delete(driver);
        }

        /// <summary>
        /// Button4 reads the workbook named by the spreadsheet URL and suspends every out-of-stock
        /// row's listing, whatever its key. It shows only the in-stock rows whose key matches
        /// textBox75.
        /// </summary>
        [Fact]
        public void Button4SuspendsOutOfStockListingsAndDropsTheirRows()
        {
            Seed(Item("m91000000001", "シャツA", 1000, "2024-01-01T10:00:00"), Item("m91000000002", "シャツB", 1000, "2024-01-02T10:00:00"),
                Item("m91000000003", "シャツC", 1000, "2024-01-03T10:00:00"), Item("m91000000004", "シャツD", 1000, "2024-01-04T10:00:00"));
            // Key A rows are shown; the key B row out of stock is suspended although the filter hides it.
            WriteBook(Path.Combine(SheetsDir, "stock-sheet.xlsx"), "出品リスト",
                Row("A", "シャツA", 0), Row("B", "シャツB", 0), Row("B", "シャツC", 3), Row("A", "シャツD", 2));
            using (var app = new AppHost())
            {
                app.Set("textBox7", Profile);
                app.Set("textBox4", "https://docs.google.com/spreadsheets/d/stock-sheet/edit");
                app.Set("textBox76", "出品リスト");
                app.Set("textBox75", "A");
                app.Click("button4");
                // Column 0 is the name. シャツA is out of stock and dropped, and the B rows are
                // filtered out.
                Assert.Equal(new[] { "シャツD" }, Column(app, "dataGridView2", 0));
                Assert.Contains("出品データを読込みました。", app.Messages);
                // Emptied so later hosts do not load this sheet.
                app.Set("textBox4", ""); app.Set("textBox75", "");
            }
            Assert.Equal(new[] { "suspended", "suspended", "on_sale", "on_sale" },
                new[] { "m91000000001", "m91000000002", "m91000000003", "m91000000004" }.Select(Status).ToArray());
        }

        /// <summary>
        /// Listing creates new items, and an older on-sale item with the same name as a new listing
        /// is deleted.
        /// </summary>
        [Fact]
        public void Button8ListsTheChosenRowsWithTheirFieldsAndDeletesTheOlderDuplicate()
        {
            Seed(Item("m92000000001", "ワンピースB", 2000, "2024-01-01T10:00:00"), Item("m92000000002", "帽子", 1500, "2024-01-02T10:00:00"));
            using (var app = new AppHost())
            {
                app.Set("textBox7", Profile);
                // All three rows share the key "k", and the names differ.
                Load(app, Row("k", "ワンピースA", 1), Row("k", "ワンピースB", 1), Row("k", "ワンピースC", 1));
                app.Set("textBox1", "0"); app.Set("textBox37", "1");
                // 件数指定 with start 2 and end 3 (textBox60 and textBox59) selects rows 2 and 3, so
                // ワンピースA is never listed.
                app.Run(() => app.C<ComboBox>("comboBox25").Text = "件数指定");
                app.Set("textBox60", "2"); app.Set("textBox59", "3");
                app.Click("button8");
                Assert.Contains("自動出品処理が完了しました。", app.Messages);
                app.Set("textBox4", "");
            }
            var items = Items();
            // Ordinal sort keeps the comparison independent of culture.
            Assert.Equal(new[] { "ワンピースB", "ワンピースC", "帽子" }, items.Select(i => (string)i["name"]).OrderBy(n => n, StringComparer.Ordinal));
            Assert.DoesNotContain(items, i => (string)i["id"] == "m92000000001");   // the older ワンピースB
            var b = items.Single(i => (string)i["name"] == "ワンピースB");
            // The price is compared as a long because Json.NET reads integers as Int64. The
            // category is the three levels joined.
            Assert.Equal(new object[] { "ワンピースBの説明\n春物", "レディース,ワンピース,ロングワンピース", "M", "目立った傷や汚れなし", "送料込み(出品者負担)", "らくらくメルカリ便", "東京都", "1~2日で発送", 3200L, "on_sale" },
                new object[] { (string)b["description"], string.Join(",", b["category"]), (string)b["size"], (string)b["condition"], (string)b["payer"], (string)b["method"], (string)b["area"], (string)b["days"], (long)b["price"], (string)b["status"] });
        }

        [Fact]
        public void Button8ModesFlagTheirRowsAndAPhotoUrlIsDownloadedBesideTheProgram() => AppHost.AsExe(Button8Modes);

        /// <summary>
        /// Every run sets flags in column 24 for the rows it selected. The first three checks are
        /// refused before any row is selected.
        /// </summary>
        static void Button8Modes(AppHost app)
        {
            Seed();
            const string photo = "https://static.mercdn.net/item/detail/orig/photos/m93000000001_1.jpg?1700000000";
            var img = AppHost.Dir.TrimEnd('/') + @"\img\ブランドX";   // the program's Windows path, one folder name here
            if (Directory.Exists(img)) Directory.Delete(img, true);
            app.Set("textBox7", Profile);
            // Rows other than the second have a missing photo file that is no URL: they fail at once and list nothing.
            Load(app, Row("k", "品1", 1, "/tmp/none/1.jpg"), Row("k", "品2", 1, photo), Row("k", "品3", 1, "/tmp/none/3.jpg"), Row("k", "品4", 1, "/tmp/none/4.jpg"));
            // Sets the mode text on the UI thread and the count in textBox61.
            Action<string, string> mode = (text, count) => { app.Run(() => app.C<ComboBox>("comboBox25").Text = text); app.Set("textBox61", count); };
            // Turns the flag column into a string such as "TFFF", one letter per row.
            Func<string> flags = () => string.Concat(Column(app, "dataGridView2", 24).Select(f => f == "True" ? "T" : "F"));

            app.Set("textBox1", "");
            app.Click("button8");
            Assert.Contains("出品間隔時間を設定してください。", app.Messages);
            app.Set("textBox1", "0"); app.Set("textBox37", "1");
            // 上から with an empty count is refused.
            mode("上から", "");
            app.Click("button8");
            Assert.Contains("件数を設定してください。", app.Messages);
            mode("上から", "1");
            app.Click("button8");
            Assert.Equal("TFFF", flags());
            // 下から with 2 flags the last two rows.
            mode("下から", "2");
            app.Click("button8");
            Assert.Equal("FFTT", flags());
            mode("件数指定", "");
            // A start of 5 is past the 4 rows, so it is refused.
            app.Set("textBox60", "5"); app.Set("textBox59", "5");
            app.Click("button8");
            Assert.Contains("開始件数がデータ件数より大きいです。", app.Messages);
            // Start and end of 3 flag only the third row.
            app.Set("textBox60", "3"); app.Set("textBox59", "3");
            app.Click("button8");
            Assert.Equal("FFTF", flags());
            // 全て reaches the photo row: downloaded, then the sell form shows no thumbnail for it and the run ends
            // after its 1-minute wait (no photo dialog here), so nothing is listed.
            mode("全て", "");
            app.Click("button8");
            Assert.Equal("TTTT", flags());
            // The grid has no key column, so sheet column O appears as grid column 13. After the
            // download it holds the local file path.
            var cell = Column(app, "dataGridView2", 13)[1];
            // The file name is the URL's last path segment without its query string.
            Assert.Equal(img + @"\m93000000001_1.jpg", cell);
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(cell).Take(2).ToArray());
            Assert.Empty(Items());
            // One message per run that went through: 上から, 下から, 件数指定 3-3 and 全て. The refusals add
            // none.
            Assert.Equal(4, app.Messages.Count(m => m == "自動出品処理が完了しました。"));
            app.Set("textBox4", "");
            Directory.Delete(img, true);
        }

        /// <summary>
        /// Button16 fetches on-sale listings newest first and leaves out the suspended one. New
        /// price 1 and new price 2 are the current price minus textBox5.
        /// </summary>
        [Fact]
        public void Button16ListsAwaitingListingsAndWithAStopMarkerAddsOnlyNewerOnes()
        {
            object p1 = Item("m94000000001", "靴1", 1000, "2024-01-01T10:00:00"), p2 = Item("m94000000002", "靴2", 2000, "2024-01-02T10:00:00"),
                s = Item("m94000000003", "靴3", 3000, "2024-01-03T10:00:00", "suspended"), p4 = Item("m94000000004", "靴4", 4000, "2024-01-04T10:00:00");
            Seed(p1, p2, s);
            // Picks ID, name, current, new 1, new 2, restore, likes, comments and number.
            Func<AppHost, string[][]> rows = app => app.Get(() => app.C<DataGridView>("dataGridView3").Rows.Cast<DataGridViewRow>()
                .Select(r => new[] { 1, 2, 6, 7, 8, 9, 11, 12, 14 }.Select(c => Convert.ToString(r.Cells[c].Value)).ToArray()).ToArray());
            using (var app = new AppHost())
            {
                app.Set("textBox7", Profile);
                app.Set("textBox38", "");
                app.Set("textBox5", "100");
                app.Click("button16");
                Assert.Contains("出品中商品の取得が完了しました。", app.Messages);
                // Worked example: 靴2 at 2000 with a step of 100 gives 1900 in both new-price
                // columns. Numbers run 1, 2 from the top.
                var first = new[]
                {
                    new[] { "m94000000002", "靴2", "2000", "1900", "1900", "True", "2", "1", "1" },
                    new[] { "m94000000001", "靴1", "1000", "900", "900", "True", "1", "1", "2" },
                };
                Assert.Equal(first, rows(app));

                // 靴4 is added as the newest item.
                Seed(p1, p2, s, p4);
                // Only listings newer than the stop marker are fetched. They go above the kept
                // rows and take the next number, 3.
                app.Set("textBox38", "m94000000002");
                app.Click("button16");
                Assert.Equal(new[] { new[] { "m94000000004", "靴4", "4000", "3900", "3900", "True", "4", "1", "3" } }.Concat(first).ToArray(), rows(app));
                app.Set("textBox38", "");

                // A price step that is no number stops the fetch with a message.
                app.Set("textBox5", "");
                app.Click("button16");
                Assert.Contains("出品中商品の取得中にエラーが発生しました。", app.Messages);
            }
        }

        /// <summary>
        /// Button17 loads the CSV and leaves out the trading and sold rows. Button10 reads the
        /// site's current price only for checked rows.
        /// </summary>
        [Fact]
        public void Button17LoadsThePriceCsvWithoutSoldItemsAndButton10ReadsCurrentPrices()
        {
            Seed(Item("m95000000001", "鞄1", 1500, "2024-01-01T10:00:00"), Item("m95000000002", "鞄2", 1800, "2024-01-02T10:00:00", "trading"),
                Item("m95000000003", "鞄3", 2000, "2024-01-03T10:00:00", "sold"), Item("m95000000004", "鞄4", 2600, "2024-01-04T10:00:00"));
            var csv = Path.Combine(Tmp, "price.csv");
            Directory.CreateDirectory(Tmp);
            // Encoding.Default is used for the CSV text.
            File.WriteAllLines(csv, new[]
            {
                "商品ID,商品名,完了数,最終更新日,前回変更後の金額,現在の金額,更新金額１,更新金額２,元の価格に戻す,実行結果,いいね数,コメント数,出品日付,番号",
                "m95000000001,鞄1,1,2024/02/01,1400,1450,,,False,,1,0,2024/01/01,1",
                "m95000000002,鞄2,0,2024/02/01,,1800,,,False,,1,0,2024/01/02,2",
                "m95000000003,鞄3,0,2024/02/01,,2000,,,False,,1,0,2024/01/03,3",
                "m95000000004,鞄4,0,2024/02/01,,2500,,,True,,2,1,2024/01/04,4",
            }, Encoding.Default);
            using (var app = new AppHost())
            {
                app.Set("textBox7", Profile);
                app.Set("textBox5", "100");
                // An empty CSV path is refused before anything is read.
                app.Set("textBox9", "");
                app.Click("button17");
                Assert.Contains("CSVファイルを指定してください。", app.Messages);

                app.Set("textBox9", csv);
                app.Click("button17");
                Assert.Contains("入力データを読込みました。", app.Messages);
                // m95000000002 (trading) and m95000000003 (sold) are dropped.
                Assert.Equal(new[] { "m95000000001", "m95000000004" }, Column(app, "dataGridView3", 1));
                Assert.Equal(new[] { "1300", "2400" }, Column(app, "dataGridView3", 7));   // last price, else current, less 100
                // Second new price is 100 lower again: 1300 gives 1200, and 2400 gives 2300.
                Assert.Equal(new[] { "1200", "2300" }, Column(app, "dataGridView3", 8));
                // The number column keeps the CSV's values, 1 and 4.
                Assert.Equal(new[] { "1", "4" }, Column(app, "dataGridView3", 14));
                // The stop marker is set to the first loaded row's ID.
                Assert.Equal("m95000000001", app.Get(() => app.C<TextBox>("textBox38").Text));

                // Only row 1 is checked before button10, so only its price is read from the site.
                app.Run(() => app.C<DataGridView>("dataGridView3").Rows[1].Cells[0].Value = true);
                app.Click("button10");
                Assert.Contains("商品現在の金額を取得しました。", app.Messages);
                Assert.Equal(new[] { "1450", "2600" }, Column(app, "dataGridView3", 6));   // only the checked row is read
                app.Set("textBox9", ""); app.Set("textBox38", "");
            }
        }
    }
}
