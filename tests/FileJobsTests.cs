/*
 * Drives the form through AppHost to check the jobs that only read and write files: the shipping
 * list exports, the price list CSV and its grid tools, the bulk edit and Excel round trip of
 * dataGridView12, and the listing loads into dataGridView10. Each test writes its input rows with
 * AppHost.WriteBook, sets text boxes and combos, clicks buttons, and then reads grid cells,
 * app.Messages or the files written under AppHost.Dir. Grid reads and writes go through app.Get
 * and app.Run throughout. Tests that count rows in an output file delete it first, because a
 * second export appends to the existing file.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace AllInOneAutoMationTool.Tests
{
    /// <summary>Jobs that work on files only: shipping exports (J16), Rakuma price list files (J21),
    /// Yahoo data (J25) and Rakuma listing loads (J19).</summary>
    public class FileJobsTests
    {
        /// <summary>
        /// Computed once when the class loads; the exports put the current date in yyyyMMdd form at
        /// the front of their file and sheet names, so this prefix must match the app's own
        /// formatting for the expected paths to exist.
        /// </summary>
        static readonly string Today = DateTime.Now.ToString("yyyyMMdd");
        /// <summary>
        /// 45 characters: twenty あ, twenty い and five う, so the click post export has to cut it
        /// into three address lines of at most 20 characters each.
        /// </summary>
        static readonly string Address = new string('あ', 20) + new string('い', 20) + "ううううう";

        /// <summary>
        /// Maps a sheet id to id.xlsx in the directory named by the environment variable, or in a
        /// sheets folder under AppHost.Dir when the variable is unset or empty. The directory is
        /// created so WriteBook can save into it. Tests then give the app a spreadsheet URL
        /// carrying the same id, and the rows it loads are the ones written here.
        /// </summary>
        static string SheetFile(string id)
        {
            var dir = Environment.GetEnvironmentVariable("SHEETS_STANDIN_DIR");
            if (string.IsNullOrEmpty(dir)) dir = Path.Combine(AppHost.Dir, "sheets");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, id + ".xlsx");
        }

        // A sheet row A..O of the shipping list: G status, H name, I postcode, J address, O contents.
        static object[] Ship(string id, string status, string name, string zip, string address, string item)
        {
            // Fifteen cells cover columns A to O; B and C get filler text and the other unset
            // columns stay null.
            var r = new object[15];
            r[0] = id; r[1] = "b"; r[2] = "c"; r[6] = status; r[7] = name; r[8] = zip; r[9] = address; r[14] = item;
            return r;
        }

        static AppHost ShippingApp()
        {
            // A header row plus three orders: m1 and m3 are 発送待ち and m2 is 発送済み, so every export
            // below holds only m1 and m3, in sheet order.
            AppHost.WriteBook(SheetFile("ship-sheet"), "取引",
                Ship("ID", "ステータス", "氏名", "郵便番号", "住所", "内容品"),
                Ship("m1", "発送待ち", "山田 太郎 様", "〒100-0001", Address, "本"),
                Ship("m2", "発送済み", "鈴木 様", "〒300-0003", "大阪府", "服"),
                Ship("m3", "発送待ち", "佐藤 花子 様", "〒200-0002", "東京都港区", "CD"));
            var app = new AppHost();
            // textBox66 carries the sheet id written above and textBox67 the tab name given to
            // WriteBook.
            app.Set("textBox66", "https://docs.google.com/spreadsheets/d/ship-sheet/edit");
            app.Set("textBox67", "取引");
            return app;
        }

        /// <summary>
        /// Convert.ToString turns a null cell into an empty string, which is why unset grid cells
        /// compare equal to "" in the assertions.
        /// </summary>
        static string Cell(DataGridView g, int row, int col) => Convert.ToString(g.Rows[row].Cells[col].Value);

        [Fact]
        public void ClickPostCsvHoldsPendingRowsSplitsAddressAndWritesHeaderOnce()
        {
            var csv = Path.Combine(AppHost.Dir, Today + "クリックポスト.csv");
            File.Delete(csv);
            using (var app = ShippingApp())
            {
                // Two runs of button3 must share one file: the header line appears once while both
                // runs append m1 and m3, and dataGridView4 still holds just the two pending rows
                // afterwards, so the grid is refilled rather than added to.
                app.Click("button3");
                app.Click("button3");
                Assert.Equal(2, app.Get(() => app.C<DataGridView>("dataGridView4").RowCount));
                Assert.Contains("クリックポスト出力が完了しました。", app.Messages);
            }
            string row1 = "100-0001,山田 太郎,様," + Address.Substring(0, 20) + "," + Address.Substring(20, 20) + ",ううううう,,本";
            string row2 = "200-0002,佐藤 花子,様,東京都港区,,,,CD";
            // Expected file: the header once, then m1 and m3 from the first run followed by m1 and
            // m3 from the second.
            Assert.Equal(new[] { "お届け先郵便番号,お届け先氏名,お届け先敬称,お届け先住所1行目,お届け先住所2行目,お届け先住所3行目,お届け先住所4行目,内容品",
                row1, row2, row1, row2 }, File.ReadAllLines(csv, Encoding.Default));
        }

        [Fact]
        public void TeikeigaiWorkbookIsCreatedThenAppendedOnASecondRun()
        {
            var file = Path.Combine(AppHost.Dir, Today + "定形外発送.xlsx");
            File.Delete(file);
            using (var app = ShippingApp())
            {
                // The first run creates the workbook with one sheet named after the date; the
                // second appends below the used rows, giving a header plus two m1/m3 pairs, five
                // rows in all.
                app.Click("button87");
                app.Click("button87");
                Assert.Contains("定形外出力が完了しました。", app.Messages);
            }
            using (var wb = new XLWorkbook(file))
            {
                var ws = wb.Worksheet(1);
                Assert.Equal(Today + "_定形外発送", ws.Name);
                Assert.Equal(5, ws.LastRowUsed().RowNumber());
                // Unlike the CSV, this sheet keeps the postcode with its 〒, the whole address and
                // the name with 様, exactly as in the source sheet.
                Assert.Equal(new[] { "郵便番号", "住所", "名前", "内容品" }, Enumerable.Range(1, 4).Select(c => ws.Cell(1, c).GetString()));
                // Rows 2 and 4 are m1 from each run; row 5 is m3 from the second run.
                foreach (var r in new[] { 2, 4 })
                    Assert.Equal(new[] { "〒100-0001", Address, "山田 太郎 様", "本" }, Enumerable.Range(1, 4).Select(c => ws.Cell(r, c).GetString()));
                Assert.Equal(new[] { "〒200-0002", "東京都港区", "佐藤 花子 様", "CD" }, Enumerable.Range(1, 4).Select(c => ws.Cell(5, c).GetString()));
            }
        }

        [Fact]
        public void ShippingGridGoesToAnExcelWorkbook()
        {
            // Earlier Book*.xlsx files are removed so Single() below finds only the workbook this
            // export writes, since its name is matched by pattern only.
            foreach (var f in Directory.GetFiles(AppHost.Dir, "Book*.xlsx")) File.Delete(f);
            using (var app = ShippingApp())
            {
                app.Click("button87");   // fills dataGridView4 from the sheet
                // button2 writes the grid with no header row and in the sheet's own column layout:
                // row 1 holds m1 with sheet columns A, G, H and O in columns 1, 7, 8 and 15.
                app.Click("button2");
            }
            using (var wb = new XLWorkbook(Directory.GetFiles(AppHost.Dir, "Book*.xlsx").Single()))
            {
                var ws = wb.Worksheet(1);
                Assert.Equal(2, ws.LastRowUsed().RowNumber());
                Assert.Equal(new[] { "m1", "発送待ち", "山田 太郎 様", "本" }, new[] { 1, 7, 8, 15 }.Select(c => ws.Cell(1, c).GetString()));
                Assert.Equal(new[] { "m3", "〒200-0002", "東京都港区" }, new[] { 1, 9, 10 }.Select(c => ws.Cell(2, c).GetString()));
            }
        }

        // A dataGridView7 row: 選択, ID, 名前, 完了数, 最終更新日, 前回, 現在, 変更後, 結果, 元に戻す, 説明, 閲覧, いいね, コメント.
        static object[] Price(bool on, string id, string name, string prev, string cur, string next = "") =>
            new object[] { on, id, name, "3", "2024/05/01", prev, cur, next, "OK", false, "d", "10", "2", "0" };

        /// <summary>
        /// Replaces a grid's rows with the given ones; each array must follow the grid's column
        /// order, as Price and Yahoo build them.
        /// </summary>
        static void Fill(AppHost app, string grid, params object[][] rows) => app.Run(() =>
        {
            var g = app.C<DataGridView>(grid);
            g.Rows.Clear();
            foreach (var r in rows) g.Rows.Add(r);
        });

        [Fact]
        public void PriceListCsvRoundTripAddsToAnEmptyListAndElseUpdatesById()
        {
            var csv = Path.Combine(AppHost.Dir, "rakuma-price.csv");
            using (var app = new AppHost())
            {
                var g = app.C<DataGridView>("dataGridView7");
                // With no file path set, button48 (export) and button50 (import) each stop with
                // their own message, and nothing else reaches Messages.
                app.Click("button48");
                app.Click("button50");
                Assert.Equal(new[] { "出力ファイルを指定してください。", "CSVファイルを指定してください。" }, app.Messages);

                Fill(app, "dataGridView7", Price(true, "m1", "帽子,赤", "1500", "1400", "1300"), Price(false, "m2", "靴", "800", "900"));
                // The same path serves as the export target of button48 and the source of
                // button50.
                app.Set("textBox30", csv);
                app.Click("button48");
                // The export leaves out the 選択 column and strips the comma from 帽子,赤, so each line
                // keeps 13 comma-separated fields; m2's empty 変更後 stays an empty field.
                Assert.Equal(new[] { "m1,帽子赤,3,2024/05/01,1500,1400,1300,OK,False,d,10,2,0", "m2,靴,3,2024/05/01,800,900,,OK,False,d,10,2,0" },
                    File.ReadAllLines(csv, Encoding.Default));

                // button47 empties the grid, which sends the next import down the add path.
                app.Click("button47");
                Assert.Equal(0, app.Get(() => g.RowCount));
                app.Click("button50");   // empty list: rows are added, 前回 and 変更後 take the last new price
                // Traced for m1: the CSV 変更後 of 1300 becomes both 前回 and 変更後 while 現在 stays 1400,
                // and the loaded row comes in unticked even though it was ticked when exported.
                Assert.Equal(new[] { "False", "m1", "帽子赤", "3", "2024/05/01", "1300", "1400", "1300", "OK", "False" },
                    app.Get(() => Enumerable.Range(0, 10).Select(c => Cell(g, 0, c)).ToArray()));
                // m2 had no 変更後 in the CSV, so its 前回 comes in empty while 現在 keeps 900.
                Assert.Equal(new[] { "", "900" }, app.Get(() => new[] { Cell(g, 1, 5), Cell(g, 1, 6) }));

                // m1's 完了数 and m2's 前回 are spoiled so the update can be seen overwriting them.
                app.Run(() => { g.Rows[0].Cells[3].Value = "x"; g.Rows[1].Cells[5].Value = "0"; });
                app.Click("button50");   // list filled, no URL list: rows matched by ID are updated
                // Matched by ID, m1 gets 完了数 3 and 前回 1300 back, and m2's 前回 becomes 800, its CSV
                // 前回 value, where the add path had left it empty.
                Assert.Equal(new[] { "3", "1300", "800" }, app.Get(() => new[] { Cell(g, 0, 3), Cell(g, 0, 5), Cell(g, 1, 5) }));
                Assert.Equal(2, app.Get(() => g.RowCount));

                app.Set("textBox24", "urls.txt");
                app.Click("button50");   // a URL list given: rows are added again
                // With a URL list both CSV rows are appended to the two already there, so IDs
                // repeat in the grid.
                Assert.Equal(4, app.Get(() => g.RowCount));
                Assert.Equal("入力データを読込みました。", app.Messages.Last());
            }
        }

        [Fact]
        public void BulkPriceChangeFollowsEachModeOnCheckedRows()
        {
            using (var app = new AppHost())
            {
                var g = app.C<DataGridView>("dataGridView7");
                // m1 has both prices, m2 is unticked and must never change, and m3 has no 前回, so
                // the 前回-based modes leave its 変更後 as the previous mode set it.
                Fill(app, "dataGridView7", Price(true, "m1", "A", "1500", "1400"), Price(false, "m2", "B", "1000", "1000"), Price(true, "m3", "C", "", "300"));
                app.Set("textBox28", "");
                app.Click("button45");
                // An empty amount stops button45 with one message before any row is touched.
                Assert.Equal("変更する金額を設定してください。", app.Messages.Single());
                app.Set("textBox28", "100");
                // Traced with 100: mode 0 lowers 現在 (1400 to 1300, 300 to 200), mode 1 raises it
                // (1500, 400), mode 2 lowers 前回 (1500 to 1400) and mode 3 raises it (1600); m3
                // keeps 400 in modes 2 and 3 and m2 stays empty throughout.
                var expected = new[] { new[] { "1300", "", "200" }, new[] { "1500", "", "400" }, new[] { "1400", "", "400" }, new[] { "1600", "", "400" } };
                for (int mode = 0; mode < 4; mode++)
                {
                    app.Run(() => app.C<ComboBox>("comboBox6").SelectedIndex = mode);
                    app.Click("button45");
                    Assert.Equal(expected[mode], app.Get(() => Enumerable.Range(0, 3).Select(r => Cell(g, r, 7)).ToArray()));
                }
                // m2 keeps the OK it started with because unticked rows are left alone.
                Assert.Equal(new[] { "OK", "OK", "変更後の金額不正" }, app.Get(() => Enumerable.Range(0, 3).Select(r => Cell(g, r, 8)).ToArray()));
                // The flag follows the new price: 300 raised to 400 passes, 350 lowered to 250 is flagged.
                Fill(app, "dataGridView7", Price(true, "m4", "D", "", "300"), Price(false, "m5", "E", "", "350"));
                // Mode 1 on m4 alone: 300 + 100 = 400.
                app.Run(() => app.C<ComboBox>("comboBox6").SelectedIndex = 1);
                app.Click("button45");
                // Now only m5 is ticked and mode 0 lowers 350 by 100 to 250; m4, unticked, keeps
                // its earlier OK.
                app.Run(() => { g.Rows[0].Cells[0].Value = false; g.Rows[1].Cells[0].Value = true; app.C<ComboBox>("comboBox6").SelectedIndex = 0; });
                app.Click("button45");
                Assert.Equal(new[] { "OK", "変更後の金額不正" }, app.Get(() => Enumerable.Range(0, 2).Select(r => Cell(g, r, 8)).ToArray()));
                Assert.Equal("一括価格変更が完了しました。", app.Messages.Last());
            }
        }

        [Fact]
        public void PriceListToolsTickRangesKeywordsAndAllAndSetRevertFlag()
        {
            using (var app = new AppHost())
            {
                var g = app.C<DataGridView>("dataGridView7");
                // Renders the tick column as one character per row in grid order, 1 for ticked.
                Func<string> ticks = () => app.Get(() => string.Concat(Enumerable.Range(0, g.RowCount).Select(r => Cell(g, r, 0) == "True" ? "1" : "0")));
                // Five rows m1 to m5, all unticked; odd-numbered rows are 赤い帽子 and even ones 靴,
                // which the keyword step relies on.
                Fill(app, "dataGridView7", Enumerable.Range(1, 5).Select(i => Price(false, "m" + i, i % 2 == 1 ? "赤い帽子" : "靴", "", "1000")).ToArray());
                // textBox27 is the 1-based start row and textBox26 the end row, both inclusive, so
                // 2 to 4 ticks the middle three rows; button43 unticks a range the same way.
                app.Set("textBox27", "2"); app.Set("textBox26", "4");
                app.Click("button44");
                Assert.Equal("01110", ticks());
                app.Set("textBox27", "3"); app.Set("textBox26", "9");   // an end past the rows runs to the last row
                app.Click("button43");
                Assert.Equal("01000", ticks());
                app.Set("textBox27", "9"); app.Set("textBox26", "2");   // a start past the rows starts at row 1
                app.Click("button44");
                Assert.Equal("11000", ticks());
                app.Set("textBox27", "5"); app.Set("textBox26", "5");   // a start at the last row unticks only that row
                app.Click("button43");
                Assert.Equal("11000", ticks());

                // Checking checkBox15 copies True into the 元に戻す column of the rows ticked at that
                // moment, the first two.
                app.Run(() => app.C<CheckBox>("checkBox15").Checked = true);
                Assert.Equal(new[] { "True", "True", "False", "False", "False" }, app.Get(() => Enumerable.Range(0, 5).Select(r => Cell(g, r, 9)).ToArray()));

                app.Set("textBox25", "帽子");
                // button42 ticks the rows whose 名前 contains the keyword and unticks and hides the
                // others, so row 2 loses its earlier tick.
                app.Click("button42");
                Assert.Equal("10101", ticks());
                Assert.Equal(new[] { true, false, true, false, true }, app.Get(() => Enumerable.Range(0, 5).Select(r => g.Rows[r].Visible).ToArray()));
                // button46 ticks every row, the hidden ones included.
                app.Click("button46");
                Assert.Equal("11111", ticks());
            }
        }

        // A dataGridView12 row: 対象, ID, 名前, 説明, カテゴリ, ブランド, サイズ, 状態, 地域, 送料負担, 配送方法, 日数, 終了日時, 形式, 価格, 即決, 画像×10.
        static object[] Yahoo(bool on, string id) =>
            new object[] { on, id, "名" + id, "説明", "", "ブランド", "M", "新品", "東京都", "出品者", "ゆうパック", "1〜2日", "", "オークション", "1000", "1500" }
                .Concat(Enumerable.Repeat<object>(null, 10)).ToArray();

        [Fact]
        public void BulkEditWritesTheFieldTheLastEditedComboSelectsOnCheckedRows()
        {
            using (var app = new AppHost())
            {
                var g = app.C<DataGridView>("dataGridView12");
                // Reads one column for both rows; row 0 is ticked and row 1 is not, so each edit
                // should reach row 0 only.
                Func<int, string[]> col = c => app.Get(() => new[] { Cell(g, 0, c), Cell(g, 1, c) });
                // comboBox15 shows which field button83 writes; choosing in a field's own combo or
                // typing in textBox56 switches it.
                Func<string> mode = () => app.Get(() => app.C<ComboBox>("comboBox15").Text);
                Fill(app, "dataGridView12", Yahoo(true, "y1"), Yahoo(false, "y2"));

                // Selecting in comboBox21 switches the mode to 配送方法, and button83 writes that
                // combo's chosen value into column 10 of the ticked row.
                app.Run(() => app.C<ComboBox>("comboBox21").SelectedIndex = 5);
                Assert.Equal("配送方法", mode());
                app.Click("button83");
                Assert.Equal(new[] { "クリックポスト", "ゆうパック" }, col(10));

                app.Run(() => app.C<ComboBox>("comboBox23").SelectedIndex = 3);
                Assert.Equal("サイズ", mode());
                app.Click("button83");
                Assert.Equal(new[] { "L", "M" }, col(6));

                app.Run(() => app.C<ComboBox>("comboBox24").SelectedIndex = 0);
                Assert.Equal("送料負担", mode());
                app.Click("button83");
                Assert.Equal(new[] { "落札者", "出品者" }, col(9));

                // Typing days into textBox56 switches the mode to 終了日時; setting comboBox15 back to
                // index 0 and then picking a comboBox14 time switches it to 終了日時 again.
                app.Set("textBox56", "3");
                Assert.Equal("終了日時", mode());
                app.Run(() => app.C<ComboBox>("comboBox15").SelectedIndex = 0);
                app.Run(() => app.C<ComboBox>("comboBox14").SelectedIndex = 22);
                Assert.Equal("終了日時", mode());
                app.Click("button83");
                // The end date is today plus the textBox56 days, written as the month without
                // padding, a two-digit day and the culture's short weekday, then the time span
                // picked in comboBox14.
                var day = DateTime.Now.AddDays(3);
                Assert.Equal(new[] { day.Month + "月" + day.ToString("dd") + "日 (" + day.ToString("ddd") + ")/午後10時から午後11時", "" }, col(12));
                // One completion message per successful edit: shipping method, size, shipping
                // payer and end date.
                Assert.Equal(4, app.Messages.Count(m => m == "内容変更が完了しました。"));

                // Days that are not a number: the message, and the end dates stay.
                app.Set("textBox56", "３日");
                // The full-width ３日 fails the number check, so row 0 keeps the end date from the
                // previous run.
                app.Click("button83");
                Assert.Contains("終了日(日後)を数字で設定してください。", app.Messages);
                Assert.Equal(day.Month + "月" + day.ToString("dd") + "日 (" + day.ToString("ddd") + ")/午後10時から午後11時", col(12)[0]);
            }
        }

        [Fact]
        public void BulkEditCategoryJoinsTheCategoryCombosAndNeedsTwoLevels()
        {
            using (var app = new AppHost())
            {
                var g = app.C<DataGridView>("dataGridView12");
                Fill(app, "dataGridView12", Yahoo(true, "y1"), Yahoo(false, "y2"));
                // The category combos' handlers start Chrome; they are taken off while the test picks values.
                var handlers = new[] { 16, 17, 18, 19, 20 }.ToDictionary(n => n, n => (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), app.Form,
                    typeof(MercariAutoTradeTool).GetMethod("comboBox" + n + "_SelectedIndexChanged", BindingFlags.Instance | BindingFlags.NonPublic)));
                app.Run(() =>
                {
                    foreach (var h in handlers) app.C<ComboBox>("comboBox" + h.Key).SelectedIndexChanged -= h.Value;
                    // Only the first category level is picked, and comboBox15 index 0 is the カテゴリ
                    // mode, as the message below shows.
                    app.C<ComboBox>("comboBox16").SelectedIndex = 0;
                    app.C<ComboBox>("comboBox15").SelectedIndex = 0;
                });
                app.Click("button83");
                // A single level is refused: one message, and the ticked row's category stays
                // empty.
                Assert.Equal("カテゴリを選択してください。", app.Messages.Single());
                Assert.Equal("", app.Get(() => Cell(g, 0, 4)));

                app.Run(() =>
                {
                    // With the handlers detached the lower levels have no items, so each gets one
                    // item L<n>; comboBox21 belongs to the shipping method and is skipped, while
                    // comboBox22 joins the path.
                    foreach (var n in new[] { 17, 18, 19, 20, 22 })
                    {
                        var c = app.C<ComboBox>("comboBox" + n);
                        c.Items.Add("L" + n);
                        c.SelectedIndex = 0;
                    }
                });
                app.Click("button83");
                // The category is comboBox16's first item followed by each picked level, joined
                // with /, and again only the ticked row changes.
                Assert.Equal(new[] { "ファッション/L17/L18/L19/L20/L22", "" }, app.Get(() => new[] { Cell(g, 0, 4), Cell(g, 1, 4) }));

                // Clearing the first level switches the bulk edit back to カテゴリ without going to the site.
                app.Run(() =>
                {
                    app.C<ComboBox>("comboBox15").SelectedIndex = 4;
                    // Only comboBox16's handler is reattached, so clearing it runs the form's
                    // handler with no selection.
                    app.C<ComboBox>("comboBox16").SelectedIndexChanged += handlers[16];
                    app.C<ComboBox>("comboBox16").SelectedIndex = -1;
                });
                Assert.Equal("カテゴリ", app.Get(() => app.C<ComboBox>("comboBox15").Text));
            }
        }

        [Fact]
        public void YahooGridSelectAllToggleAndDeletesAskFirst()
        {
            using (var app = new AppHost())
            {
                var g = app.C<DataGridView>("dataGridView12");
                // Each row as ID:tick, in grid order.
                Func<string> ids = () => app.Get(() => string.Join(",", Enumerable.Range(0, g.RowCount).Select(r => Cell(g, r, 1) + ":" + Cell(g, r, 0))));
                Fill(app, "dataGridView12", Yahoo(false, "y1"), Yahoo(true, "y2"), Yahoo(false, "y3"));
                // button75 ticks all and renames itself 非選択; the next click unticks all.
                app.Click("button75");
                Assert.Equal("y1:True,y2:True,y3:True", ids());
                Assert.Equal("非選択", app.Get(() => app.C<Button>("button75").Text));
                app.Click("button75");
                Assert.Equal("y1:False,y2:False,y3:False", ids());

                // y1 and y3 are selected rows, which is separate from the tick column that
                // button76 ignores.
                app.Run(() => { g.ClearSelection(); g.Rows[0].Selected = true; g.Rows[2].Selected = true; });
                // A No to the confirm dialog leaves the rows in place for both button76, which
                // removes the selected rows, and button81, which removes all rows.
                app.Answer = DialogResult.No;
                app.Click("button76");
                app.Click("button81");
                Assert.Equal(3, app.Get(() => g.RowCount));
                app.Answer = DialogResult.Yes;
                app.Click("button76");
                Assert.Equal("y2:False", ids());
                app.Click("button81");
                Assert.Equal(0, app.Get(() => g.RowCount));
                // Each prompt was shown twice, once per answer, so Distinct leaves the two texts
                // in click order.
                Assert.Equal(new[] { "選択した行を削除します。よろしいですか？", "データを削除します。よろしいですか？" }, app.Messages.Distinct());
            }
        }

        [Fact]
        public void YahooDataExcelRoundTrip()
        {
            var file = Path.Combine(AppHost.Dir, "yahoo-data.xlsx");
            File.Delete(file);
            using (var app = new AppHost())
            {
                var g = app.C<DataGridView>("dataGridView12");
                Fill(app, "dataGridView12", Yahoo(true, "y1"), Yahoo(false, "y2"));
                app.Set("textBox52", file);
                // button77 writes the grid to the textBox52 path with no header row, so row 1 is
                // y1 with its tick as True and the 即決 price 1500 in column 16.
                app.Click("button77");
                Assert.Contains("ヤフオク出品用データ出力が完了しました。", app.Messages);
                using (var wb = new XLWorkbook(file))
                    Assert.Equal(new[] { "True", "y1", "名y1", "1500" }, new[] { 1, 2, 3, 16 }.Select(c => wb.Worksheet(1).Cell(1, c).GetString()));

                app.Answer = DialogResult.Yes;
                // button81 with Yes empties the grid so the load can be told apart from the old
                // rows.
                app.Click("button81");
                app.Click("button78");
                // Seventeen columns are compared: the sixteen data fields plus the first image
                // column, which stays empty.
                var rows = app.Get(() => Enumerable.Range(0, g.RowCount).Select(r => string.Join(",", Enumerable.Range(0, 17).Select(c => Cell(g, r, c)))).ToArray());
                Assert.Equal(2, rows.Length);
                Assert.Equal("True,y1,名y1,説明,,ブランド,M,新品,東京都,出品者,ゆうパック,1〜2日,,オークション,1000,1500,", rows[0]);
                Assert.StartsWith("False,y2,", rows[1]);
                // The load also puts the first row's ID into textBox50.
                Assert.Equal("y1", app.Get(() => app.C<TextBox>("textBox50").Text));
                Assert.Equal("ヤフオク出品用データを読込みました。", app.Messages.Last());
            }
        }

        // A Rakuma listing row A..Z: A key, B name, C description, Z stock.
        static object[] Rakuma(string key, string name, int stock)
        {
            // Twenty-six cells, A to Z; column N holds 1200 in every row.
            var r = new object[26];
            r[0] = key; r[1] = name; r[2] = "説明"; r[13] = 1200; r[25] = stock;
            return r;
        }

        /// <summary>
        /// Reads columns 0, 24 and 25 of dataGridView10 per row: the name, the stock and a flag,
        /// since the grid starts from sheet column B.
        /// </summary>
        static string[] Names(AppHost app) => app.Get(() =>
        {
            var g = app.C<DataGridView>("dataGridView10");
            return Enumerable.Range(0, g.RowCount).Select(r => Cell(g, r, 0) + ":" + Cell(g, r, 24) + ":" + Cell(g, r, 25)).ToArray();
        });

        [Fact]
        public void RakumaListingLoadsFromWorkbookDroppingNamelessRows()
        {
            var file = Path.Combine(AppHost.Dir, "rakuma-list.xlsx");
            // A header row, two k1 rows and a k2 row with no name; the header is skipped and the
            // nameless row dropped.
            AppHost.WriteBook(file, "出品", Rakuma("キー", "商品名", 0), Rakuma("k1", "商品A", 2), Rakuma("k2", null, 1), Rakuma("k1", "商品B", 1));
            using (var app = new AppHost())
            {
                // An empty file path stops button94 with one message.
                app.Set("textBox85", "");
                app.Click("button94");
                Assert.Equal("出品ファイルを設定してください。", app.Messages.Single());
                app.Set("textBox85", file);
                app.Click("button94");
                // No key filter is set here, so both named k1 rows load in sheet order.
                Assert.Equal(new[] { "商品A:2:True", "商品B:1:True" }, Names(app));
                // Sheet column N lands in grid column 12, one left of its sheet index.
                Assert.Equal("1200", app.Get(() => Cell(app.C<DataGridView>("dataGridView10"), 0, 12)));
                Assert.Equal("出品データを読込みました。", app.Messages.Last());
            }
        }

        [Fact]
        public void RakumaListingLoadsFromSheetFilteredByKeyAndNeedsATab()
        {
            // The last row has only its key; the API returns no cells after it, and the read ends there.
            AppHost.WriteBook(SheetFile("rakuma-sheet"), "出品", Rakuma("キー", "商品名", 0), Rakuma("k1", "商品A", 2), Rakuma("k2", "商品B", 1), Rakuma("k1", "商品C", 3), new object[] { "k2" });
            using (var app = new AppHost())
            {
                // A spreadsheet URL carrying the sheet id, with the tab in textBox78 and the key
                // filter in textBox79.
                app.Set("textBox85", "https://docs.google.com/spreadsheets/d/rakuma-sheet/edit");
                app.Set("textBox78", "出品");
                app.Set("textBox79", "k1");
                app.Click("button94");
                // Only the k1 rows load, in sheet order.
                Assert.Equal(new[] { "商品A:2:True", "商品C:3:True" }, Names(app));
                app.Set("textBox79", "");
                app.Click("button94");
                // An empty key loads every named row up to the key-only row.
                Assert.Equal(new[] { "商品A:2:True", "商品B:1:True", "商品C:3:True" }, Names(app));
                app.Set("textBox78", "");
                // Without a tab the load stops with the message and the grid ends up empty.
                app.Click("button94");
                Assert.Empty(Names(app));
                Assert.Contains("シート名を設定してください。", app.Messages);
            }
        }
    }
}
