/*
 * Runs the program's Rakuma jobs end to end through AppHost. Each test calls AppHost.ResetMarket,
 * starts the program with a fixed browser profile, fills text and combo boxes, and clicks buttons.
 * It then checks two things: the form's grids, read as strings through Column and Cells, and the
 * site's item JSON, read back through Items and Item. Listing and WriteBook build the workbook
 * rows that the listing job reads. The sheet folder and profile path are shared by every test, so
 * each test starts by resetting the market to the five seed listings whose ids are in Selling.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AllInOneAutoMationTool.Tests
{
    /// <summary>Rakuma jobs against the marketplace stand-in: listing (J19), Mercari → Rakuma (J20), price list (J21),
    /// price change (J22), relist (J23), status (J24).</summary>
    public class RakumaTests
    {
        /// <summary>
        /// Workbooks are written here under a spreadsheet id. The listing test writes
        /// rakuma-sheet-1.xlsx and then gives the program a Google Sheets address with the id
        /// rakuma-sheet-1, and it expects that file's rows back.
        /// </summary>
        static readonly string SheetsDir = Environment.GetEnvironmentVariable("SHEETS_STANDIN_DIR") ?? Path.Combine(AppHost.Dir, "sheets");
        /// <summary>
        /// Start puts this path into textBox7, so every test in the class uses the same profile
        /// folder.
        /// </summary>
        const string Profile = "/tmp/rakuma-tests-profile";
        // Seed listings on fril.jp, newest first: ニット カーディガン, スニーカー 25cm, ヘアオイル 100ml, iPhoneケース 手帳型, ロングワンピース 黒.
        static readonly string[] Selling = Enumerable.Range(1, 5).Select(n => "f1a2b3c4d5e6f7a8b9c0d1e2f3a4b50" + n).ToArray();

        /// <summary>
        /// Sets only the profile box. Any other setting a test relies on is set by that test after
        /// Start, and the instance is disposed by the test's using block.
        /// </summary>
        static AppHost Start()
        {
            // Starts a fresh program instance through AppHost.
            var app = new AppHost();
            app.Set("textBox7", Profile);
            return app;
        }

        /// <summary>
        /// Reads the market state again on every call, so a call made after a click sees what the
        /// job changed. Item uses Single, so it throws when the name is missing or appears twice,
        /// which makes it an existence check as well.
        /// </summary>
        static JToken[] Items() => AppHost.MarketState()["rakuma"]["items"].ToArray();
        static JToken Item(string name) => Items().Single(i => (string)i["name"] == name);

        /// <summary>
        /// Reads cell col of every row on the UI thread through app.Get. Convert.ToString turns a
        /// null cell into "", which is why blank cells are compared against "".
        /// </summary>
        static string[] Column(AppHost app, string grid, int col) =>
            app.Get(() => app.C<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[col].Value)).ToArray());

        /// <summary>
        /// Returns one row's cells from index from to index to, both included. For example, from 4
        /// to 17 gives 14 strings, one per column.
        /// </summary>
        static string[] Cells(AppHost app, string grid, int row, int from, int to) =>
            app.Get(() => Enumerable.Range(from, to - from + 1).Select(c => Convert.ToString(app.C<DataGridView>(grid).Rows[row].Cells[c].Value)).ToArray());

        /// <summary>
        /// Chooses a combo entry by its text, run on the UI thread.
        /// </summary>
        static void Select(AppHost app, string combo, string text) => app.Run(() => app.C<ComboBox>(combo).SelectedItem = text);

        // A Rakuma listing row from column A (filter key) to Z (stock): name … request, price, photo 1 in P.
        static object[] Listing(string key, string name, int stock, string photo = null) => new object[]
        {
            key, name, name + "です。\n" + name, "レディース", "トップス", "ニット/セーター", "M", "ユニクロ", "目立った傷や汚れなし",
            "送料込み（出品者が負担）", "ゆうメール元払い", "東京都", "支払い後、2～3日で発送", "あり", 1500, photo,
            null, null, null, null, null, null, null, null, null, stock
        };

        /// <summary>
        /// Puts a header row of key and name first, so the listing rows begin on the second sheet
        /// row under the given tab name.
        /// </summary>
        static void WriteBook(string path, string tab, params object[][] rows) =>
            AppHost.WriteBook(path, tab, new[] { new object[] { "キー", "商品名" } }.Concat(rows).ToArray());

        /// <summary>
        /// Loading keeps only rows whose key matches textBox79 and whose stock is above zero. It
        /// also deletes from the site every listing named by an out-of-stock row, including rows
        /// the key filter drops. Posting then lists grid rows with the chosen settings, and
        /// button92 empties the grid.
        /// </summary>
        [Fact]
        public void Button94DeletesOutOfStockListingsAndButton93ListsSelectedRows()
        {
            // Brings back the five seed listings, so deletions made by another test do not change
            // what this one sees.
            AppHost.ResetMarket();
            Directory.CreateDirectory(SheetsDir);
            // スニーカー is out of stock in the grid, ヘアオイル among the rows the filter leaves out.
            WriteBook(Path.Combine(SheetsDir, "rakuma-sheet-1.xlsx"), "ラクマ",
                Listing("A", "ニット ベスト", 2, "https://img.fril.jp/img/sheet/l/1.jpg"), Listing("A", "スニーカー 25cm", 0),
                Listing("B", "ヘアオイル 100ml", 0), Listing("B", "iPhoneケース 手帳型", 3), Listing("A", "ニット 帽子", 1));
            using (var app = Start())
            {
                // The id in this address matches the workbook written to SheetsDir above.
                app.Set("textBox85", "https://docs.google.com/spreadsheets/d/rakuma-sheet-1/edit#gid=0");
                app.Set("textBox78", "ラクマ");
                // Only rows with key A stay in the grid.
                app.Set("textBox79", "A");
                app.Click("button94");
                // スニーカー 25cm has key A but stock 0, so it is left out of the grid. iPhoneケース 手帳型
                // has stock 3 and so stays on the site.
                Assert.Equal(new[] { "ニット ベスト", "ニット 帽子" }, Column(app, "dataGridView10", 0));
                var names = Items().Select(i => (string)i["name"]).ToList();
                Assert.DoesNotContain("スニーカー 25cm", names);
                Assert.DoesNotContain("ヘアオイル 100ml", names);
                Assert.Contains("iPhoneケース 手帳型", names);

                // An empty interval is rejected with a message before anything is posted.
                app.Set("textBox84", "");
                app.Click("button93");
                Assert.Contains("出品間隔時間を設定してください。", app.Messages);
                // With these settings only the top grid row is posted. ニット ベスト appears on the
                // site, and a later assertion checks that ニット 帽子 never does.
                app.Set("textBox84", "0");
                app.Set("textBox83", "2");
                Select(app, "comboBox27", "上から");
                app.Set("textBox82", "1");
                app.Click("button93");
                Assert.Contains("ラクマ出品処理が完了しました。", app.Messages);
                var item = Item("ニット ベスト");
                Assert.Equal("ニット ベストです。\nニット ベスト", (string)item["detail"]);
                Assert.Equal(new[] { "レディース", "トップス", "ニット/セーター" }, item["category"].ToObject<string[]>());
                // The sheet's carriage text 送料込み（出品者が負担） arrives on the site as 送料込, and a new
                // listing has the state selling.
                Assert.Equal(new[] { "M", "ユニクロ", "目立った傷や汚れなし", "送料込", "ゆうメール元払い", "東京都", "支払い後、2～3日で発送", "あり", "selling" },
                    new[] { "size", "brand", "status", "carriage", "deliveryMethod", "deliveryArea", "deliveryDate", "requestRequired", "state" }.Select(k => (string)item[k]));
                Assert.Equal(1500, (int)item["price"]);
                // Column P holds one image address, so exactly one photo is posted.
                Assert.Single(item["photos"]);
                Assert.DoesNotContain(Items(), i => (string)i["name"] == "ニット 帽子");

                app.Click("button92");
                // button92 leaves dataGridView10 with no rows.
                Assert.Empty(Column(app, "dataGridView10", 0));

                // A workbook load deletes its own out-of-stock listings, none named by the load above.
                AppHost.ResetMarket();
                // A local file path in textBox85 is loaded as a workbook in the same way as a
                // sheet address.
                var book = Path.Combine(AppHost.Dir, "rakuma-book.xlsx");
                WriteBook(book, "ラクマ", Listing("A", "スニーカー 25cm", 0), Listing("A", "ニット 帽子", 1));
                app.Set("textBox85", book);
                app.Click("button94");
                // This workbook names only スニーカー 25cm as out of stock, so ヘアオイル 100ml, restored by
                // the reset, stays on the site.
                names = Items().Select(i => (string)i["name"]).ToList();
                Assert.DoesNotContain("スニーカー 25cm", names);
                Assert.Contains("ヘアオイル 100ml", names);
            }
        }

        /// <summary>
        /// button38 fills dataGridView6 with Mercari listings converted to Rakuma values. textBox48
        /// is a stop id: fetching stops when it reaches that id, and afterwards the box holds the
        /// newest id fetched. button36 then posts the checked rows and marks any cell the site does
        /// not accept.
        /// </summary>
        [Fact]
        public void Button38FetchesMercariListingsAsRakumaValuesAndButton36PostsCheckedRows()
        {
            AppHost.ResetMarket();
            using (var app = Start())
            {
                // An incremental run adds the listings newer than the stop id at the top, in the site's order.
                app.Set("textBox48", "m10000000003");
                // With stop id m10000000003, only m10000000001 and m10000000002 are fetched, and
                // they are added at the top.
                app.Click("button38");
                Assert.Equal(new[] { "m10000000001", "m10000000002" }, Column(app, "dataGridView6", 1).Take(2));
                Assert.Equal("m10000000001", app.Get(() => app.C<TextBox>("textBox48").Text));
                app.Set("textBox48", "");
                // With no stop id every listing is fetched, and the grid ends with exactly the
                // four ids and no duplicates.
                app.Click("button38");
                Assert.Equal(new[] { "m10000000001", "m10000000002", "m10000000003", "m10000000004" }, Column(app, "dataGridView6", 1));
                // Cells 4 to 17 of the first row are three category levels, size, brand,
                // condition, shipping payer, method, area, days to ship, price, and then the photo
                // paths under the img folder. The last cell is "" because this listing has only
                // two photos.
                Assert.Equal(new[] { "レディース", "トップス", "Tシャツ/カットソー(半袖/袖なし)", "M", "ユニクロ", "目立った傷や汚れなし", "送料込み（出品者が負担）",
                    "かんたんラクマパック(ヤマト運輸)", "東京都", "支払い後、1～2日で発送", "1980", @"\A-102\A-102_1.jpg", @"\A-102\A-102_2.jpg", "" },
                    Cells(app, "dataGridView6", 0, 4, 17));
                Assert.Equal(new[] { "ロングワンピース/マキシワンピース", "FREE / ONESIZE" }, Cells(app, "dataGridView6", 1, 6, 7));
                Assert.Equal(new[] { "スマホ/家電/カメラ", "スマホアクセサリー", "iPhoneケース" }, Cells(app, "dataGridView6", 2, 4, 6));
                // The fourth listing has no size or brand, so those cells are "". Its payer text
                // 着払い（購入者が負担） is kept in full in the grid.
                Assert.Equal(new[] { "コスメ/美容", "ヘアケア/スタイリング", "コンディショナー/リンス", "", "", "未使用に近い", "着払い（購入者が負担）",
                    "ゆうパック元払い", "北海道", "支払い後、4～7日で発送", "1200", "" }, Cells(app, "dataGridView6", 3, 4, 15));
                // Each photo is saved under img in the current directory, at the same relative
                // path the grid cell shows.
                Assert.True(File.Exists(Environment.CurrentDirectory + @"\img\A-102\A-102_2.jpg"));
                Assert.Equal("m10000000001", app.Get(() => app.C<TextBox>("textBox48").Text));

                // Row 1's category is not on Rakuma; row 2 is unchecked.
                var grid = app.C<DataGridView>("dataGridView6");
                // Row 1 gets a middle category the site does not have, and row 2 is unchecked.
                // Neither row may reach the site.
                app.Run(() => { grid.Rows[1].Cells[5].Value = "存在しない"; grid.Rows[2].Cells[0].Value = false; });
                app.Set("textBox19", "0");
                app.Set("textBox47", "2");
                app.Click("button36");
                Assert.Contains("ラクマ出品処理が完了しました。", app.Messages);
                // The rejected category cell is painted yellow, and the run still ends with the
                // completion message.
                Assert.Equal(Color.Yellow, app.Get(() => grid.Rows[1].Cells[5].Style.BackColor));
                var names = Items().Select(i => (string)i["name"]).ToList();
                Assert.DoesNotContain("ロングワンピース 花柄 B-7", names);
                Assert.DoesNotContain("iPhoneケース クリア", names);
                var shirt = Item("Tシャツ A-102");
                Assert.Equal("ユニクロのTシャツです。\n数回着用しました。\nTシャツ", (string)shirt["detail"]);
                Assert.Equal(new[] { "レディース", "トップス", "Tシャツ/カットソー(半袖/袖なし)" }, shirt["category"].ToObject<string[]>());
                Assert.Equal(new[] { "M", "ユニクロ", "送料込", "かんたんラクマパック(ヤマト運輸)", "東京都" },
                    new[] { "size", "brand", "carriage", "deliveryMethod", "deliveryArea" }.Select(k => (string)shirt[k]));
                Assert.Equal(2, shirt["photos"].Count());
                var conditioner = Item("コンディショナー 500ml");
                Assert.Equal(new[] { "コスメ/美容", "ヘアケア/スタイリング", "コンディショナー/リンス" }, conditioner["category"].ToObject<string[]>());
                // The grid's 着払い（購入者が負担） is posted as 着払い, and an empty brand is posted as "".
                Assert.Equal(new[] { "着払い", "ゆうパック元払い", "支払い後、4～7日で発送", "" },
                    new[] { "carriage", "deliveryMethod", "deliveryDate", "brand" }.Select(k => (string)conditioner[k]));
                Assert.Equal(1200, (int)conditioner["price"]);
            }
        }

        /// <summary>
        /// button49 reads the seller's listings into dataGridView7. textBox23 is a stop id,
        /// textBox24 names a file of item URLs that limits which listings are read, and textBox28
        /// is subtracted from each price. button84 and button86 write every listing's URL to the
        /// files named in textBox24 and textBox58.
        /// </summary>
        [Fact]
        public void Button49ImportsListedItemsAndTheUrlFilesOfButton84And86()
        {
            AppHost.ResetMarket();
            string prices = Path.Combine(AppHost.Dir, "rakuma-price-urls.csv"), relist = Path.Combine(AppHost.Dir, "rakuma-relist-urls.csv");
            var urls = Selling.Select(id => "https://item.fril.jp/" + id).ToArray();
            using (var app = Start())
            {
                app.Set("textBox23", "");
                app.Set("textBox24", "");
                // Column 7 is column 6 minus this amount, so 2500 becomes 2400 and 800 becomes
                // 700.
                app.Set("textBox28", "100");
                app.Run(() => app.C<CheckBox>("checkBox15").Checked = false);
                app.Click("button49");
                Assert.Equal(Selling, Column(app, "dataGridView7", 1));
                Assert.Equal(new[] { "2500", "4800", "1200", "800", "3200" }, Column(app, "dataGridView7", 6));
                Assert.Equal(new[] { "2400", "4700", "1100", "700", "3100" }, Column(app, "dataGridView7", 7));
                Assert.Equal(new[] { "カーディガン", "スニーカー", "ヘアオイル", "ケース", "ワンピース" }, Column(app, "dataGridView7", 10));
                // These are row 1's name and cells 11 to 13, checked as they stand.
                Assert.Equal(new[] { "スニーカー 25cm", "25", "5", "1" }, Cells(app, "dataGridView7", 1, 2, 2).Concat(Cells(app, "dataGridView7", 1, 11, 13)));

                // A stop id keeps the grid and adds the listings before it.
                app.Set("textBox23", Selling[2]);
                app.Click("button49");
                // The stop id Selling[2] adds only Selling[0] and Selling[1], after the five rows
                // already there, for seven rows in all.
                Assert.Equal(Selling.Concat(Selling.Take(2)), Column(app, "dataGridView7", 1));

                app.Set("textBox23", "");
                app.Set("textBox24", prices);
                app.Click("button84");
                // Every seed listing's URL is written, one per line, in listing order.
                Assert.Equal(urls, File.ReadAllLines(prices));
                // Cuts the file down to two URLs. The next load then reads only those two
                // listings, replaces the grid and reports completion of the per-item fetch.
                File.WriteAllLines(prices, new[] { urls[1], urls[3] });
                app.Click("button49");
                Assert.Equal(new[] { Selling[1], Selling[3] }, Column(app, "dataGridView7", 1));
                Assert.Equal(new[] { "iPhoneケース 手帳型", "800", "700", "ケース" }, Cells(app, "dataGridView7", 1, 2, 2).Concat(Cells(app, "dataGridView7", 1, 6, 7)).Concat(Cells(app, "dataGridView7", 1, 10, 10)));
                Assert.Contains("個別商品の取得が完了しました。", app.Messages);

                app.Set("textBox58", relist);
                app.Click("button86");
                Assert.Equal(urls, File.ReadAllLines(relist));
            }
        }

        /// <summary>
        /// Rows are added straight into dataGridView7. Column 0 is the check, 6 the current price,
        /// 7 the new price, 8 the result and 9 a flag. button52 posts new prices for checked rows
        /// and puts the result text in column 8.
        /// </summary>
        [Fact]
        public void Button52ChangesPricesOfCheckedRowsAndRestoresFlaggedOnes()
        {
            AppHost.ResetMarket();
            using (var app = Start())
            {
                var grid = app.C<DataGridView>("dataGridView7");
                app.Run(() =>
                {
                    // A checked, unflagged row is changed to 2300. Afterwards its column 3 counts
                    // from empty to "1", column 5 holds 2300 and the site price is 2300.
                    grid.Rows.Add(true, Selling[0], "ニット カーディガン", "", "", "", "2500", "2300", "", false, "カーディガン", "10", "2", "0");
                    // This row is unchecked, so its result stays "" and the site keeps 4800.
                    grid.Rows.Add(false, Selling[1], "スニーカー 25cm", "", "", "", "4800", "4500", "", false, "スニーカー", "25", "5", "1");
                    // This checked row has the flag set. Column 3 goes from "2" to "3" and the row
                    // is reported as 元の価格に戻済み. The site price stays 1200, but the item's updated
                    // value still changes from its seed value.
                    grid.Rows.Add(true, Selling[2], "ヘアオイル 100ml", "2", "", "", "1200", "1000", "", true, "ヘアオイル", "3", "0", "0");
                });
                // An empty interval stops the run with a message.
                app.Set("textBox29", "");
                app.Click("button52");
                Assert.Contains("出品間隔時間を設定してください。", app.Messages);
                app.Set("textBox29", "0");
                app.Click("button52");
                Assert.Contains("価格変更処理が完了しました。", app.Messages);
                Assert.Equal(new[] { "1", "2300", "2500", "2300", "価格変更済み" }, Cells(app, "dataGridView7", 0, 3, 8).Where((c, i) => i != 1));
                Assert.Equal(new[] { "3", "1000", "元の価格に戻済み" }, new[] { 3, 5, 8 }.Select(c => Cells(app, "dataGridView7", 2, c, c)[0]));
                Assert.Equal("", Cells(app, "dataGridView7", 1, 8, 8)[0]);
                var items = Items().ToDictionary(i => (string)i["id"]);
                Assert.Equal(new[] { 2300, 4800, 1200 }, Selling.Take(3).Select(id => (int)items[id]["price"]));
                Assert.NotEqual("2024-03-03T10:00:00", (string)items[Selling[2]]["updated"]);

                // A new price of 0 is flagged and not posted; a new price that always throws ends as an error.
                app.Run(() => { grid.Rows.Clear(); grid.Rows.Add(true, Selling[3], "iPhoneケース 手帳型", "", "", "", "800", "0", "", false, "ケース", "0", "0", "0"); });
                app.Click("button52");
                // With a new price of 0, column 5 stays "", the result is 変更後の金額不正 and the site
                // price stays 800.
                Assert.Equal(new[] { "", "800", "0", "変更後の金額不正" }, Cells(app, "dataGridView7", 0, 5, 8));
                Assert.Equal(800, (int)Item("iPhoneケース 手帳型")["price"]);
                // A new price that is not a number ends with the result エラー.
                app.Run(() => grid.Rows[0].Cells[7].Value = "abc");
                app.Click("button52");
                Assert.Equal("エラー", Cells(app, "dataGridView7", 0, 8, 8)[0]);
            }
        }

        /// <summary>
        /// button59 collects listings into dataGridView8 with the action 再出品 in column 1 and the id
        /// in column 2. button55 and button54 set every check box, and comboBox7 sets the action of
        /// the rows that are checked. button56 relists or deletes the checked rows and removes them
        /// from the grid.
        /// </summary>
        [Fact]
        public void Button59CollectsListingsAndButton56RelistsAndDeletesCheckedRows()
        {
            AppHost.ResetMarket();
            using (var app = Start())
            {
                app.Set("textBox54", "");
                app.Set("textBox58", "");
                app.Click("button59");
                Assert.Equal(Selling, Column(app, "dataGridView8", 2));
                Assert.All(Column(app, "dataGridView8", 1), p => Assert.Equal("再出品", p));
                // Cells 3 to 18 of the first row hold the name, description, three category
                // levels, the listing details, the price and the photo paths under the listing's
                // id folder.
                Assert.Equal(new[] { "ニット カーディガン", "ユニクロのカーディガンです。\n数回着用しました。\nカーディガン", "レディース", "トップス", "ニット/セーター",
                    "M", "ユニクロ", "目立った傷や汚れなし", "送料込み（出品者が負担）", "かんたんラクマパック(ヤマト運輸)", "東京都", "支払い後、1～2日で発送", "2500",
                    $@"\{Selling[0]}\1.jpg", $@"\{Selling[0]}\2.jpg", "" }, Cells(app, "dataGridView8", 0, 3, 18));
                // The second listing has no size, so its cell is "".
                Assert.Equal(new[] { "", "ナイキ", "やや傷や汚れあり", "着払い（購入者が負担）" }, Cells(app, "dataGridView8", 1, 8, 11));
                Assert.True(File.Exists(Environment.CurrentDirectory + $@"\img\{Selling[0]}\2.jpg"));

                // After button55 every check cell reads True.
                app.Click("button55");
                Assert.All(Column(app, "dataGridView8", 0), c => Assert.Equal("True", c));
                app.Click("button54");
                var grid = app.C<DataGridView>("dataGridView8");
                // Row 1 is checked after button54, so choosing 削除 changes only row 1. Row 0 is
                // checked after the change and keeps 再出品.
                app.Run(() => grid.Rows[1].Cells[0].Value = true);
                Select(app, "comboBox7", "削除");
                app.Run(() => grid.Rows[0].Cells[0].Value = true);
                Assert.Equal(new[] { "再出品", "削除", "再出品" }, Column(app, "dataGridView8", 1).Take(3));
                // An empty relist interval stops the run with a message.
                app.Set("textBox31", "");
                app.Click("button56");
                Assert.Contains("再出品間隔時間を設定してください。", app.Messages);
                app.Set("textBox31", "0");
                app.Click("button56");
                Assert.Contains("ラクマ再出品処理が完了しました。", app.Messages);
                // Rows 0 and 1 are processed and leave the grid. The rows that were not checked,
                // Selling[2] to Selling[4], remain.
                Assert.Equal(Selling.Skip(2), Column(app, "dataGridView8", 2));
                var ids = Items().Select(i => (string)i["id"]).ToList();
                Assert.DoesNotContain(Selling[0], ids);
                Assert.DoesNotContain(Selling[1], ids);
                // Relisting removes the old id and posts a copy with the same name, text, category
                // and details, the price 2500 and both photos.
                var copy = Item("ニット カーディガン");
                Assert.Equal("ユニクロのカーディガンです。\n数回着用しました。\nカーディガン", (string)copy["detail"]);
                Assert.Equal(new[] { "レディース", "トップス", "ニット/セーター" }, copy["category"].ToObject<string[]>());
                Assert.Equal(new[] { "M", "ユニクロ", "目立った傷や汚れなし", "送料込", "東京都", "selling" },
                    new[] { "size", "brand", "status", "carriage", "deliveryArea", "state" }.Select(k => (string)copy[k]));
                Assert.Equal(2500, (int)copy["price"]);
                Assert.Equal(2, copy["photos"].Count());

                // Only the listings of the URL file are collected.
                var file = Path.Combine(AppHost.Dir, "rakuma-relist-file.csv");
                File.WriteAllLines(file, new[] { "https://item.fril.jp/" + Selling[3] });
                // button57 empties the grid before the file-limited collection.
                app.Click("button57");
                Assert.Empty(Column(app, "dataGridView8", 2));
                app.Set("textBox58", file);
                app.Click("button59");
                Assert.Equal(new[] { Selling[3] }, Column(app, "dataGridView8", 2));

                // Deleting an id that is not on the site gives up after a minute.
                app.Run(() => { grid.Rows[0].Cells[0].Value = true; grid.Rows[0].Cells[1].Value = "削除"; grid.Rows[0].Cells[2].Value = "f0000000000000000000000000000000"; });
                app.Click("button56");
                // The run still ends with the completion message, now shown a second time, and
                // Selling[3] is not touched.
                Assert.Equal(2, app.Messages.Count(m => m == "ラクマ再出品処理が完了しました。"));
                Assert.Contains(Selling[3], Items().Select(i => (string)i["id"]));
            }
        }

        /// <summary>
        /// button53 reads every status list and writes the counts into label28.
        /// </summary>
        [Fact]
        public void Button53ShowsTheCountsOfEachListAfterLoadingEveryBatch()
        {
            AppHost.ResetMarket();
            var seed = AppHost.MarketState();
            // A page size of 2 makes each list load in several batches. The label must still count
            // every item, for example 5 listings on sale.
            seed["rakuma"]["pageSize"] = 2;
            // Reloads the market from the edited JSON text.
            AppHost.ResetMarket(seed.ToString());
            using (var app = Start())
            {
                app.Click("button53");
                Assert.Contains("ラクマステータスの取得が完了しました。", app.Messages);
                Assert.EndsWith("出品中：5件　売却中：1件　売却済み：3件　購入中：1件　購入済み：2件", app.Get(() => app.C<Label>("label28").Text));
            }
        }
    }
}
