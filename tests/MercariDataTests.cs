/*
 * Covers the jobs that work from files and grids alone: loading listing rows from a workbook or a
 * sheet into dataGridView2, the price tools on dataGridView3, the relist grid's export and load,
 * and the schedule grid. Each test builds its input with WriteBook or a grid fill helper, selects
 * the tab page the buttons sit on, sets text boxes and combos, clicks, and reads columns back as
 * strings. The schedule tests delete schedule.csv under AppHost.Dir before and after, and the
 * restart test shows that a new AppHost brings back the rows an earlier one saved.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace AllInOneAutoMationTool.Tests
{
    /// <summary>Jobs that need no marketplace page: listing data load (J4), price tools (J7), relist file (J9), schedule (J11).</summary>
    public class MercariDataTests
    {
        /// <summary>
        /// Read once at class load; only a missing variable falls back to AppHost.Dir/sheets, and
        /// the sheet test creates the directory before writing into it.
        /// </summary>
        static readonly string SheetsDir = Environment.GetEnvironmentVariable("SHEETS_STANDIN_DIR") ?? Path.Combine(AppHost.Dir, "sheets");
        static readonly string Schedule = Path.Combine(AppHost.Dir, "schedule.csv");

        // A listing row from column A (key) to Y (stock): name, description, categories …, price in N, stock in Y.
        static object[] Listing(string key, string name, int price, int stock)
        {
            // Twenty-five cells, A to Y, with P to X left null. The loads drop the key in A, so
            // the name lands in grid column 0, the description in 1, the price from N in 12, the
            // image path from O in 13 and the stock from Y in 23.
            var row = new object[25];
            row[0] = key; row[1] = name; row[2] = name + "の説明"; row[3] = "メンズ"; row[4] = "トップス"; row[5] = "Tシャツ";
            row[6] = "M"; row[7] = "ブランドX"; row[8] = "目立った傷や汚れなし"; row[9] = "送料込み(出品者負担)";
            row[10] = "らくらくメルカリ便"; row[11] = "東京都"; row[12] = "1~2日で発送"; row[13] = price; row[14] = "/tmp/" + name + ".jpg";
            row[24] = stock;
            return row;
        }

        /// <summary>
        /// Prepends a two-cell header row, which the loads skip.
        /// </summary>
        static void WriteBook(string path, string tab, params object[][] rows) =>
            AppHost.WriteBook(path, tab, new[] { new object[] { "キー", "商品名" } }.Concat(rows).ToArray());

        // A button only clicks on the page the user has open.
        static void Page(AppHost app, string page) => app.Run(() =>
        {
            // The tab page is looked up by its control name.
            var tabs = app.C<TabControl>("tabControl1");
            tabs.SelectedTab = tabs.TabPages[page];
        });

        /// <summary>
        /// One grid column as strings, null cells as empty, one entry per row including hidden
        /// rows.
        /// </summary>
        static string[] Column(AppHost app, string grid, int col) =>
            app.Get(() => app.C<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[col].Value)).ToArray());

        // Price-list rows as button16 / readPriceCsv leave them: check, ID, name, done, date, last, current, new1, new2, restore, result, likes, comments, listed, no.
        static void FillPriceGrid(AppHost app) => app.Run(() =>
        {
            var g = app.C<DataGridView>("dataGridView3");
            // m1 has both prices, m2 has no last price, and m3's current price of 300 serves the
            // flag case at the end.
            g.Rows.Add(false, "m1", "青いシャツ", "0", "2024/01/05", "1500", "2000", "", "", false, "", "3", "1", "2024/01/01", 1);
            g.Rows.Add(false, "m2", "赤い帽子", "0", "2024/01/06", "", "1000", "", "", false, "", "0", "0", "2024/01/02", 2);
            g.Rows.Add(false, "m3", "青い靴", "0", "2024/01/07", "900", "300", "", "", false, "", "5", "2", "2024/01/03", 3);
        });

        static void Check(AppHost app, string grid, params bool[] on) => app.Run(() =>
        {
            var g = app.C<DataGridView>(grid);
            // Sets the tick column of the first on.Length rows; later rows keep their value.
            for (int i = 0; i < on.Length; i++) g.Rows[i].Cells[0].Value = on[i];
        });

        [Fact]
        public void Button4LoadsInStockRowsFromXlsxAndEmptyPathLoadsNothing()
        {
            var xlsx = Path.Combine(AppHost.Dir, "sell-list.xlsx");
            // The middle row has no name and is dropped.
            WriteBook(xlsx, "Sheet1", Listing("k", "シャツA", 1800, 2), Listing("k", null, 100, 1), Listing("k", "シャツB", 2500, 1));
            using (var app = new AppHost())
            {
                app.Set("textBox4", xlsx);
                // From a workbook every named row loads in sheet order, and column 24 marks each
                // as True.
                app.Click("button4");
                Assert.Equal(new[] { "シャツA", "シャツB" }, Column(app, "dataGridView2", 0));
                Assert.Equal(new[] { "1800", "2500" }, Column(app, "dataGridView2", 12));
                Assert.Equal(new[] { "/tmp/シャツA.jpg", "/tmp/シャツB.jpg" }, Column(app, "dataGridView2", 13));
                Assert.Equal(new[] { "2", "1" }, Column(app, "dataGridView2", 23));
                Assert.Equal(new[] { "True", "True" }, Column(app, "dataGridView2", 24));
                Assert.Contains("出品データを読込みました。", app.Messages);
                // A successful load enables button8.
                Assert.True(app.Get(() => app.C<Button>("button8").Enabled));

                // Messages is cleared so the empty-path run can be shown to add none.
                app.Messages.Clear();
                app.Set("textBox4", "");
                // An empty path does nothing: no message, and the two loaded rows stay.
                app.Click("button4");
                Assert.Empty(app.Messages);
                Assert.Equal(2, Column(app, "dataGridView2", 0).Length);

                // A file that is no workbook loads nothing.
                var txt = Path.Combine(AppHost.Dir, "sell-list.txt");
                File.WriteAllText(txt, "x");
                app.Set("textBox4", txt);
                app.Click("button4");
                // The failed load empties the grid, the two earlier rows included.
                Assert.Empty(Column(app, "dataGridView2", 0));
                app.Set("textBox4", "");
            }
        }

        [Fact]
        public void Button4LoadsSheetTabRowsFilteredOnColumnA()
        {
            // The sheet loads read from this directory, so it must exist before WriteBook saves
            // into it.
            Directory.CreateDirectory(SheetsDir);
            WriteBook(Path.Combine(SheetsDir, "sell-sheet-1.xlsx"), "出品リスト",
                Listing("A", "帽子1", 1200, 3), Listing("B", "帽子2", 1300, 1), Listing("A", "帽子3", 1400, 5));
            using (var app = new AppHost())
            {
                // The id between /d/ and /edit selects sell-sheet-1.xlsx; textBox76 names the tab.
                app.Set("textBox4", "https://docs.google.com/spreadsheets/d/sell-sheet-1/edit#gid=0");
                app.Set("textBox76", "出品リスト");
                app.Click("button4");
                // With no key filter all three rows load, the B row included.
                Assert.Equal(new[] { "帽子1", "帽子2", "帽子3" }, Column(app, "dataGridView2", 0));
                Assert.Equal(new[] { "帽子1の説明", "帽子2の説明", "帽子3の説明" }, Column(app, "dataGridView2", 1));
                Assert.Equal(new[] { "1200", "1300", "1400" }, Column(app, "dataGridView2", 12));
                Assert.Equal(new[] { "3", "1", "5" }, Column(app, "dataGridView2", 23));

                // textBox75 keeps only rows whose column A key is A.
                app.Set("textBox75", "A");
                app.Click("button4");
                Assert.Equal(new[] { "帽子1", "帽子3" }, Column(app, "dataGridView2", 0));
                Assert.Equal(new[] { "True", "True" }, Column(app, "dataGridView2", 24));

                // A row holding only its key comes back one cell long and ends the data.
                WriteBook(Path.Combine(SheetsDir, "sell-sheet-2.xlsx"), "出品リスト",
                    Listing("A", "帽子1", 1200, 3), new object[] { "A" }, Listing("A", "帽子3", 1400, 5));
                app.Set("textBox4", "https://docs.google.com/spreadsheets/d/sell-sheet-2/edit#gid=0");
                app.Click("button4");
                // Only 帽子1 loads; 帽子3, after the short row, is never read.
                Assert.Equal(new[] { "帽子1" }, Column(app, "dataGridView2", 0));
                app.Set("textBox4", "");
            }
        }

        [Fact]
        public void Button12SetsNewPricesPerComboBox2Mode()
        {
            using (var app = new AppHost())
            {
                Page(app, "tabPage2");
                FillPriceGrid(app);
                // An empty amount stops button12 with the message.
                app.Set("textBox5", "");
                app.Click("button12");
                Assert.Contains("変更する金額を設定してください。", app.Messages);

                app.Set("textBox5", "100");
                // m1 and m2 ticked, m3 not.
                Check(app, "dataGridView3", true, true, false);
                // Traced with 100: mode 0 from current 2000 gives 1900, and the second new price
                // steps once more to 1800; mode 2 from last 1500 gives 1400 and 1300. m2 has no
                // last price, so modes 2 and 3 leave the 1100 and 1200 that mode 1 wrote.
                var expected = new[]
                {
                    new[] { "1900", "1800", "900", "800" },   // 現在金額値下げ: from the current price
                    new[] { "2100", "2200", "1100", "1200" }, // 現在金額値上げ
                    new[] { "1400", "1300", "1100", "1200" }, // 前回金額値下げ: from the last price; m2 has none and keeps its values
                    new[] { "1600", "1700", "1100", "1200" }, // 前回金額値上げ
                };
                for (int mode = 0; mode < 4; mode++)
                {
                    app.Run(() => app.C<ComboBox>("comboBox2").SelectedIndex = mode);
                    app.Click("button12");
                    // Columns 7 and 8 hold 更新金額１ and 更新金額２.
                    var n1 = Column(app, "dataGridView3", 7); var n2 = Column(app, "dataGridView3", 8);
                    Assert.Equal(expected[mode], new[] { n1[0], n2[0], n1[1], n2[1] });
                    Assert.Equal("", n1[2]);   // unchecked row left alone
                }
                Assert.Contains("一括価格変更が完了しました。", app.Messages);

                // A new price of 300 or less is flagged.
                Check(app, "dataGridView3", false, false, true);
                app.Run(() => app.C<ComboBox>("comboBox2").SelectedIndex = 0);
                // m3's 300 lowered by 100 is 200 in column 7 and its result in column 10 is
                // flagged; the unticked rows' results stay empty.
                app.Click("button12");
                Assert.Equal(new[] { "", "", "変更後の金額不正" }, Column(app, "dataGridView3", 10));
                Assert.Equal("200", Column(app, "dataGridView3", 7)[2]);
            }
        }

        [Fact]
        public void PriceGridSelectionFilterOrderAndClearTools()
        {
            using (var app = new AppHost())
            {
                Page(app, "tabPage2");
                FillPriceGrid(app);
                // button9 ticks all and changes its text to 非選択; the next click unticks all.
                app.Click("button9");
                Assert.Equal(new[] { "True", "True", "True" }, Column(app, "dataGridView3", 0));
                Assert.Equal("非選択", app.Get(() => app.C<Button>("button9").Text));
                app.Click("button9");
                Assert.Equal(new[] { "False", "False", "False" }, Column(app, "dataGridView3", 0));

                // textBox11 and textBox10 are the 1-based start and end rows, both inclusive, for
                // button20's tick.
                app.Set("textBox11", "1");
                app.Set("textBox10", "2");
                app.Click("button20");
                Assert.Equal(new[] { "True", "True", "False" }, Column(app, "dataGridView3", 0));
                // button11 inverts every tick, so the range 1 to 2 becomes row 3 only.
                app.Click("button11");
                Assert.Equal(new[] { "False", "False", "True" }, Column(app, "dataGridView3", 0));

                // checkBox1 copies its state into 元の価格に戻す of the checked rows only.
                app.Run(() => app.C<CheckBox>("checkBox1").Checked = true);
                Assert.Equal(new[] { "False", "False", "True" }, Column(app, "dataGridView3", 9));

                Func<bool[]> visible = () => app.Get(() => app.C<DataGridView>("dataGridView3").Rows.Cast<DataGridViewRow>().Select(r => r.Visible).ToArray());
                // button21 hides the rows whose comboBox10 field does not contain the text: 青
                // keeps m1 and m3.
                app.Set("textBox12", "青");
                app.Click("button21");   // comboBox10 starts on 商品名
                Assert.Equal(new[] { true, false, true }, visible());
                // Index 1 filters on the ID column, so m2 alone stays visible.
                app.Run(() => app.C<ComboBox>("comboBox10").SelectedIndex = 1);
                app.Set("textBox12", "m2");
                app.Click("button21");
                Assert.Equal(new[] { false, true, false }, visible());
                app.Set("textBox12", "");
                app.Click("button21");

                // m2 alone is selected; button25 moves the selected row up and button24 moves it
                // down.
                app.Run(() => { var g = app.C<DataGridView>("dataGridView3"); g.ClearSelection(); g.Rows[1].Selected = true; });
                app.Click("button25");
                Assert.Equal(new[] { "m2", "m1", "m3" }, Column(app, "dataGridView3", 1));
                app.Click("button24");
                // Two downs take m2 from the top to the bottom, and the selection follows it to
                // index 2.
                app.Click("button24");
                Assert.Equal(new[] { "m1", "m3", "m2" }, Column(app, "dataGridView3", 1));
                Assert.Equal(2, app.Get(() => app.C<DataGridView>("dataGridView3").SelectedRows[0].Index));

                // button13 clears every row only after a Yes to its confirmation.
                app.Answer = DialogResult.No;
                app.Click("button13");
                Assert.Equal(3, Column(app, "dataGridView3", 1).Length);
                app.Answer = DialogResult.Yes;
                app.Click("button13");
                Assert.Empty(Column(app, "dataGridView3", 1));
                Assert.Contains("データを削除します。よろしいですか？", app.Messages);
            }
        }

        [Fact]
        public void Button14WritesPriceCsvInTheLayoutReadPriceCsvReads()
        {
            var csv = Path.Combine(AppHost.Dir, "price-list.csv");
            // Deleted so the file read below comes only from this export.
            File.Delete(csv);
            using (var app = new AppHost())
            {
                Page(app, "tabPage2");
                app.Set("textBox9", "");
                // With no path the export stops with the message.
                app.Click("button14");
                Assert.Contains("CSVファイルを指定してください。", app.Messages);

                FillPriceGrid(app);
                // A comma inside the name must not add a field: the export drops it, giving 青いシャツ.
                app.Run(() => app.C<DataGridView>("dataGridView3").Rows[0].Cells[2].Value = "青い,シャツ");
                app.Set("textBox9", csv);
                app.Click("button14");
                Assert.Contains("CSV出力が完了しました。", app.Messages);
                app.Set("textBox9", "");
            }
            var lines = File.ReadAllLines(csv, Encoding.Default);
            // Fourteen header fields; the tick column is left out and the rest follow the grid's
            // column order.
            Assert.Equal("商品ID,商品名,完了数,最終更新日,前回変更後の金額,現在の金額,更新金額１,更新金額２,元の価格に戻す,実行結果,いいね数,コメント数,出品日付,番号", lines[0]);
            // The header plus the three grid rows.
            Assert.Equal(4, lines.Length);
            Assert.Equal("m1,青いシャツ,0,2024/01/05,1500,2000,,,False,,3,1,2024/01/01,1", lines[1]);
            Assert.Equal("m2,赤い帽子,0,2024/01/06,,1000,,,False,,0,0,2024/01/02,2", lines[2]);
            // readPriceCsv splits on commas and reads fields 4/5 as prices and field 13 as the number.
            Assert.All(lines.Skip(1), l => Assert.Equal(14, l.Split(',').Length));
        }

        [Fact]
        public void RelistGridExportsToXlsxAndLoadsBackWithItsTools()
        {
            var xlsx = Path.Combine(AppHost.Dir, "relist.xlsx");
            File.Delete(xlsx);
            // A 26-cell dataGridView5 row: tick, action, ID, the listing fields, the price 2500,
            // one image path and nine empty image cells.
            Func<string, string, object[]> row = (action, id) =>
                new object[] { true, action, id, "名" + id, "説明" + id, "メンズ", "トップス", "Tシャツ", "M", "ブランドX", "新品、未使用",
                    "送料込み(出品者負担)", "らくらくメルカリ便", "東京都", "1~2日で発送", "2500", "/tmp/" + id + ".jpg", "", "", "", "", "", "", "", "", "" };
            var rows = new[] { row("同じ内容で出品", "m100"), row("再出品", "m200"), row("削除", "m300") };
            using (var app = new AppHost())
            {
                Page(app, "tabPage4");
                app.Run(() => { foreach (var r in rows) app.C<DataGridView>("dataGridView5").Rows.Add(r); });
                app.Set("textBox16", xlsx);
                // button32's file dialog fills textBox16 and enables both buttons.
                app.Run(() => { app.C<Button>("button29").Enabled = true; app.C<Button>("button31").Enabled = true; });
                // button29 writes the grid to the workbook named in textBox16.
                app.Click("button29");
                Assert.Contains("再出品データ出力が完了しました。", app.Messages);

                app.Answer = DialogResult.Yes;
                // With Yes answered, button28 clears the grid so the load below starts empty.
                app.Click("button28");
                Assert.Empty(Column(app, "dataGridView5", 2));

                app.Click("button31");
                Assert.Contains("再出品データを読込みました。", app.Messages);
                // Each of the 26 columns reads back as its source value's string, the tick as
                // True.
                for (int c = 0; c < 26; c++)
                    Assert.Equal(rows.Select(r => Convert.ToString(r[c])).ToArray(), Column(app, "dataGridView5", c));
                // The load puts the first row's ID into textBox45.
                Assert.Equal("m100", app.Get(() => app.C<TextBox>("textBox45").Text));
                Assert.Equal("出品中商品から再出品", app.Get(() => app.C<ComboBox>("comboBox13").Text));   // the last 再出品/同じ内容で出品 row decides

                Check(app, "dataGridView5", true, false, true);
                // comboBox4 index 4 writes 処理なし into the action column of the ticked rows; the
                // unticked m200 keeps 再出品.
                app.Run(() => app.C<ComboBox>("comboBox4").SelectedIndex = 4);
                Assert.Equal(new[] { "処理なし", "再出品", "処理なし" }, Column(app, "dataGridView5", 1));

                app.Click("button35");   // first row ticked: untick all
                Assert.Equal(new[] { "False", "False", "False" }, Column(app, "dataGridView5", 0));
                app.Click("button35");
                Assert.Equal(new[] { "True", "True", "True" }, Column(app, "dataGridView5", 0));
                // button33 unticks all rows.
                app.Click("button33");
                Assert.Equal(new[] { "False", "False", "False" }, Column(app, "dataGridView5", 0));

                app.Run(() => { var g = app.C<DataGridView>("dataGridView5"); g.ClearSelection(); g.Rows[1].Selected = true; });
                // Moving m200 up from index 1 puts it first; the selection follows it, so three
                // downs take it to the bottom and the third changes nothing.
                app.Click("UpButton");
                Assert.Equal(new[] { "m200", "m100", "m300" }, Column(app, "dataGridView5", 2));
                app.Click("DownButton");
                app.Click("DownButton");
                app.Click("DownButton");   // already last: stays
                Assert.Equal(new[] { "m100", "m300", "m200" }, Column(app, "dataGridView5", 2));

                // A one-row file loads too.
                app.Click("button28");
                app.Run(() => app.C<DataGridView>("dataGridView5").Rows.Add(rows[0]));
                app.Click("button29");
                // button28 still gets Yes from app.Answer, so the grid is empty before the one-row
                // load.
                app.Click("button28");
                app.Click("button31");
                Assert.Equal(new[] { "m100" }, Column(app, "dataGridView5", 2));
                // A lone 同じ内容で出品 row sets comboBox13 to 取引中商品から再出品, where the three-row load,
                // whose last such row was m200's 再出品, set 出品中商品から再出品.
                Assert.Equal("取引中商品から再出品", app.Get(() => app.C<ComboBox>("comboBox13").Text));
            }
        }

        /// <summary>
        /// Both pickers are set to 2 January 2030, and the time picker supplies the hour, minute
        /// and second of each added row's start.
        /// </summary>
        static void SetStart(AppHost app, int hour, int minute, int second) => app.Run(() =>
        {
            app.C<DateTimePicker>("StartDatePicker").Value = new DateTime(2030, 1, 2);
            app.C<DateTimePicker>("StartTimePicker").Value = new DateTime(2030, 1, 2, hour, minute, second);
        });

        /// <summary>
        /// Each schedule row as its first eight cells, as strings.
        /// </summary>
        static string[][] Schedule8(AppHost app) => app.Get(() => app.C<DataGridView>("dataGridView1").Rows.Cast<DataGridViewRow>()
            .Select(r => Enumerable.Range(0, 8).Select(c => Convert.ToString(r.Cells[c].Value)).ToArray()).ToArray());

        [Fact]
        public void AddButtonRowsAndDeletionsSurviveARestart()
        {
            File.Delete(Schedule);
            // The expected first column is this short date plus the time as HH:mm:ss.
            var day = new DateTime(2030, 1, 2).ToShortDateString();
            string[][] added;
            using (var app = new AppHost())
            {
                Page(app, "tabPage10");
                SetStart(app, 9, 5, 3);
                // comboBox3 picks the job and comboBox9 its item scope; the cells each pair writes
                // are asserted below.
                app.Run(() => { app.C<ComboBox>("comboBox3").SelectedIndex = 0; app.C<ComboBox>("comboBox9").SelectedIndex = 1; });
                app.Set("textBox34", "5"); app.Set("textBox2", "60"); app.Set("textBox14", "10");
                app.Click("AddButton");

                app.Run(() => { app.C<ComboBox>("comboBox3").SelectedIndex = 5; app.C<ComboBox>("comboBox9").SelectedIndex = 3; });
                app.Set("textBox36", "3"); app.Set("textBox35", "8");
                app.Set("textBox42", "30"); app.Set("textBox41", "10:00"); app.Set("textBox40", "14:00"); app.Set("textBox39", "18:00");
                SetStart(app, 21, 0, 0);
                app.Click("AddButton");

                app.Run(() => { app.C<ComboBox>("comboBox3").SelectedIndex = 1; app.C<ComboBox>("comboBox9").SelectedIndex = 0; });
                app.Click("AddButton");

                added = Schedule8(app);
                // Row 0: 自動出品 with 上から5 from textBox34, and the 60 and 10 from textBox2 and
                // textBox14.
                Assert.Equal(new[] { day + " 09:05:03", "自動出品", "上から5", "60", "10", "", "", "" }, added[0]);
                // Row 1: 価格改定 over items 3～8 from textBox36 and textBox35, with textBox42's 30 and
                // the three times from textBox41, textBox40 and textBox39.
                Assert.Equal(new[] { day + " 21:00:00", "価格改定", "3～8", "30", "10:00", "14:00", "18:00", "" }, added[1]);
                // Row 2: 自動再出品 over 全て keeps the 21:00 start and the 60 and 10 set for the first
                // row.
                Assert.Equal(new[] { day + " 21:00:00", "自動再出品", "全て", "60", "10", "", "", "" }, added[2]);

                app.Run(() => { var g = app.C<DataGridView>("dataGridView1"); g.ClearSelection(); g.Rows[2].Selected = true; });
                // Deleting the selected third row leaves two.
                app.Click("DeleteButton");
                Assert.Equal(2, Schedule8(app).Length);
            }
            using (var app = new AppHost())
            {
                // A new AppHost reloads exactly the two remaining rows, so both the additions and
                // the deletion were saved.
                Assert.Equal(added.Take(2).ToArray(), Schedule8(app));
                Page(app, "tabPage10");
                // button40 clears the schedule, and the third AppHost shows the empty state was
                // saved too.
                app.Click("button40");
                Assert.Empty(Schedule8(app));
            }
            using (var app = new AppHost())
                Assert.Empty(Schedule8(app));
            File.Delete(Schedule);
        }

        [Fact]
        public void Button39AddsListingBatchesAndButton96AddsRelistsFor24Hours()
        {
            File.Delete(Schedule);
            var xlsx = Path.Combine(AppHost.Dir, "batch-list.xlsx");
            // Five named rows, so button39 sees five items.
            WriteBook(xlsx, "Sheet1", Enumerable.Range(1, 5).Select(i => Listing("k", "品" + i, 1000, 1)).ToArray());
            var start = new DateTime(2030, 1, 2, 9, 0, 0);
            using (var app = new AppHost())
            {
                Page(app, "tabPage10");
                SetStart(app, 9, 0, 0);
                // textBox2 and textBox14 feed columns 3 and 4 of every added row.
                app.Set("textBox2", "60"); app.Set("textBox14", "10");
                app.Set("textBox62", "");
                // An empty interval stops button96 with the message and adds nothing.
                app.Click("button96");
                Assert.Contains("処理間隔を設定してください。", app.Messages);
                app.Set("textBox62", "0");   // would never reach the end of the 24 hours
                app.Click("button96");
                Assert.Equal(2, app.Messages.Count(m => m == "処理間隔を設定してください。"));
                // button39 also needs textBox63, textBox64 and textBox65, so it stops with its own
                // message.
                app.Click("button39");
                Assert.Contains("処理間隔、開始件数、終了件数および処理件数を設定してください。", app.Messages);
                Assert.Empty(Schedule8(app));

                // 180 minutes across 24 hours gives 8 relist rows starting at 9:00, three hours
                // apart.
                app.Set("textBox62", "180");
                app.Click("button96");
                var rows = Schedule8(app);
                Assert.Equal(Enumerable.Range(0, 8).Select(i => start.AddHours(3 * i).ToString()).ToArray(), rows.Select(r => r[0]).ToArray());
                Assert.All(rows, r => Assert.Equal(new[] { "自動再出品", "全て", "60", "10" }, r.Skip(1).Take(4).ToArray()));
                app.Click("button40");

                app.Set("textBox4", xlsx);
                // textBox63 is the start item, textBox64 the batch size and textBox65 the end
                // item; a start of 5 is refused with the message.
                app.Set("textBox62", "30"); app.Set("textBox63", "5"); app.Set("textBox64", "2"); app.Set("textBox65", "5");
                app.Click("button39");
                Assert.Contains("開始件数がデータ件数より大きいです。", app.Messages);
                // From 1 to 5 in batches of 2: 1～2, 3～4 and a short last batch 5～5, each 30
                // minutes after the one before, from 9:00.
                app.Set("textBox63", "1");
                app.Click("button39");
                rows = Schedule8(app);
                Assert.Equal(new[] { start, start.AddMinutes(30), start.AddMinutes(60) }.Select(d => d.ToString()).ToArray(), rows.Select(r => r[0]).ToArray());
                Assert.Equal(new[] { "1～2", "3～4", "5～5" }, rows.Select(r => r[2]).ToArray());
                Assert.All(rows, r => Assert.Equal(new[] { "自動出品", "60", "10" }, new[] { r[1], r[3], r[4] }));
                // Cleared so the zero-batch case can be shown to add no rows.
                app.Click("button40");

                // A batch size of 0: the message, no rows.
                app.Set("textBox64", "0");
                app.Click("button39");
                Assert.Contains("処理件数は1以上を設定してください。", app.Messages);
                Assert.Empty(Schedule8(app));
                app.Set("textBox4", "");
            }
            File.Delete(Schedule);
        }
    }
}
