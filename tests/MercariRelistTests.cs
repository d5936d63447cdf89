/*
 * Drives the relist window end to end through AppHost and checks messages, grid cells and the
 * items in AppHost.MarketState() after each button click. Every test begins with Start, because it
 * resets the market to its seed and sets textBox7 before anything is clicked. Column, Row and Item
 * read results back, and Mode sets a combo box's text. Photo builds the path that photos are saved
 * under and uploaded from. The tests share one market, so each one relies on that reset and does
 * not rely on what another test left behind.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AllInOneAutoMationTool.Tests
{
    /// <summary>Mercari price change (J8), relist fetch (J9) and relist run (J10) against the marketplace stand-in's seed.</summary>
    public class MercariRelistTests
    {
        /// <summary>
        /// Resets the market before the host is built, so the seed items are all present when the
        /// window first reads them. The caller owns the returned host and disposes it with using.
        /// </summary>
        static AppHost Start()
        {
            AppHost.ResetMarket();
            var app = new AppHost();
            app.Set("textBox7", "/tmp/mercari-relist-profile");
            return app;
        }

        /// <summary>
        /// Reads one grid column top to bottom inside app.Get, so the controls are read on their
        /// own thread. Convert.ToString turns null cells into empty strings, so an unset cell
        /// compares equal to "".
        /// </summary>
        static string[] Column(AppHost app, string grid, int col) =>
            app.Get(() => app.C<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[col].Value)).ToArray());

        /// <summary>
        /// Returns every cell of one row as text, in column order. A row index past the end throws
        /// rather than returning an empty array.
        /// </summary>
        static string[] Row(AppHost app, string grid, int row) =>
            app.Get(() => app.C<DataGridView>(grid).Rows[row].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray());

        /// <summary>
        /// Returns null when no item has the id, which is how the tests see that an item was
        /// deleted or relisted. The lookup reads the market's current state each time it is called.
        /// </summary>
        static JObject Item(string id) =>
            (JObject)AppHost.MarketState()["mercari"]["items"].FirstOrDefault(i => (string)i["id"] == id);

        /// <summary>
        /// Runs inside app.Run because the combo box may only be touched on the UI thread. The mode
        /// is set through Text, so the string must match one of the box's entries.
        /// </summary>
        static void Mode(AppHost app, string combo, string text) => app.Run(() => app.C<ComboBox>(combo).Text = text);

        // Where button30 saves a photo and button15 uploads it from: the program's own path text (under Mono a file name with backslashes).
        static string Photo(string cell) => Environment.CurrentDirectory + @"\img" + cell;

        /// <summary>
        /// Button19 validates in a fixed order. An empty interval is refused first. A checked row
        /// with no new price then stops the whole run before anything is submitted, which is why
        /// item 4 still costs 1200 afterwards.
        /// </summary>
        [Fact]
        public void Button19ChangesCheckedPricesAndRestoresFlaggedOnes()
        {
            using (var app = Start())
            {
                // Rows as button16 leaves them: check, ID, name, runs, date, last, current, new1, new2, restore, result, likes, comments, listed, no.
                app.Run(() =>
                {
                    var g = app.C<DataGridView>("dataGridView3");
                    // Row 1 has restore set, so it should end with two edits: 3400 first, then
                    // 3500 back. Row 2 is unchecked and row 3 has no new price.
                    g.Rows.Add(true, "m10000000001", "Tシャツ A-102", "", "", "", "1980", "1880", "1880", false, "", "3", "1", "", 1);
                    g.Rows.Add(true, "m10000000002", "ロングワンピース 花柄 B-7", "", "", "", "3500", "3400", "3400", true, "", "5", "0", "", 2);
                    g.Rows.Add(false, "m10000000003", "iPhoneケース クリア", "", "", "", "800", "700", "700", false, "", "0", "2", "", 3);
                    g.Rows.Add(true, "m10000000004", "コンディショナー 500ml", "", "", "", "1200", null, null, false, "", "1", "0", "", 4);
                });
                // An empty interval is refused before any row is looked at.
                app.Set("textBox8", "");
                app.Click("button19");
                Assert.Contains("出品間隔時間を設定してください。", app.Messages);
                // A user's interval between rows: with 0 the next row's page could be opened before the click's form post starts, and that post would replace it.
                app.Set("textBox8", "2");
                app.Click("button19");
                Assert.Contains("変更後金額が未設定の商品があります。", app.Messages);
                // Only the missing new-price cell (column 7 of row 3) is marked yellow.
                Assert.Equal(System.Drawing.Color.Yellow, app.Get(() => app.C<DataGridView>("dataGridView3").Rows[3].Cells[7].Style.BackColor));
                Assert.Equal(1200, (int)Item("m10000000004")["price"]);

                // Unchecking the row with no price is enough for the next click to get past
                // validation.
                app.Run(() => app.C<DataGridView>("dataGridView3").Rows[3].Cells[0].Value = false);
                app.Click("button19");
                Assert.Contains("価格変更処理が完了しました。", app.Messages);
                // The flagged item's price was changed on the site, then restored.
                Assert.Equal(new[] { 1880 }, Item("m10000000001")["priceEdits"].Select(p => (int)p));
                Assert.Equal(new[] { 3400, 3500 }, Item("m10000000002")["priceEdits"].Select(p => (int)p));
                Assert.Equal(800, (int)Item("m10000000003")["price"]);
                // The two unchecked rows keep an empty result.
                Assert.Equal(new[] { "価格改定済み", "元の価格に戻す済み", "", "" }, Column(app, "dataGridView3", 10));
                // Column 5 takes the last submitted price, including the new price of a restored
                // row, and column 3 counts one run per processed row.
                Assert.Equal(new[] { "1880", "3400", "", "" }, Column(app, "dataGridView3", 5));
                Assert.Equal(new[] { "1", "1", "", "" }, Column(app, "dataGridView3", 3));

                // A new price of 0 is not submitted; a flagged sold item, which has no edit page, does not keep the run going.
                app.Run(() =>
                {
                    var g = app.C<DataGridView>("dataGridView3");
                    // A new price of "0" must fail on its own row and must not be submitted to the
                    // site.
                    g.Rows[0].Cells[7].Value = "0";
                    g.Rows[1].Cells[0].Value = false;
                    // The sold item m30000000001 is checked with restore set, but it has no edit
                    // page to open.
                    g.Rows.Add(true, "m30000000001", "長襦袢 白", "", "", "", "2000", "1900", "1900", true, "", "0", "0", "", 5);
                });
                app.Click("button19");
                // Item 1 still shows only its first edit, so the 0 was never sent.
                Assert.Equal(new[] { 1880 }, Item("m10000000001")["priceEdits"].Select(p => (int)p));
                // Row 1 is now unchecked, so it keeps its earlier result; the sold row's result
                // stays empty.
                Assert.Equal(new[] { "変更後の金額不正", "元の価格に戻す済み", "", "", "" }, Column(app, "dataGridView3", 10));
                Assert.Equal(new[] { "1880", "3400", "", "", "" }, Column(app, "dataGridView3", 5));
            }
        }

        /// <summary>
        /// Button30's comboBox8 and textBox45 decide which listings come in and whether the grid is
        /// replaced; comboBox13 decides the source list and the default action.
        /// </summary>
        [Fact]
        public void Button30FetchesOnSaleItemsWithPhotosAndTradesPerComboBox13Mode()
        {
            using (var app = Start())
            {
                // With the stop ID empty, each fetch replaces the grid's rows.
                app.Set("textBox45", "");
                Mode(app, "comboBox4", "再出品");
                Mode(app, "comboBox8", "全て");
                Mode(app, "comboBox13", "出品中商品から再出品");
                app.Click("button30");
                Assert.Contains("出品中商品の取得が完了しました。", app.Messages);
                // The suspended m10000000005 is left out.
                Assert.Equal(new[] { "m10000000001", "m10000000002", "m10000000003", "m10000000004" }, Column(app, "dataGridView5", 2));
                // Column layout: check, action, ID, name, description, three category levels,
                // size, brand, condition, payer, method, area, days, price, then ten photo cells
                // from index 16 that hold relative paths.
                Assert.Equal(new[] { "True", "再出品", "m10000000001", "Tシャツ A-102", "ユニクロのTシャツです。\n数回着用しました。\nTシャツ",
                    "レディース", "トップス", "Tシャツ/カットソー(半袖/袖なし)", "M", "ユニクロ", "目立った傷や汚れなし", "送料込み(出品者負担)",
                    "らくらくメルカリ便", "東京都", "1~2日で発送", "1980", @"\m10000000001\1.jpg", @"\m10000000001\2.jpg", "", "", "", "", "", "", "", "" },
                    Row(app, "dataGridView5", 0));
                // The relative path in the grid only resolves through Photo's prefix.
                Assert.True(File.Exists(Photo(@"\m10000000001\2.jpg")));
                Assert.Equal("", Row(app, "dataGridView5", 3)[16]);   // no photos

                // 下から takes the last textBox33 items, last first.
                Mode(app, "comboBox8", "下から");
                // With 下から and a count of 2, the last two of the four listings come back in
                // reverse: 4 then 3.
                app.Set("textBox33", "2");
                app.Click("button30");
                Assert.Equal(new[] { "m10000000004", "m10000000003" }, Column(app, "dataGridView5", 2));

                // A stop ID keeps the grid and adds the listings above it.
                Mode(app, "comboBox8", "全て");
                // The grid from the previous run ([4, 3]) is kept. The listings that come before
                // m10000000003 on the site (1 and 2) are appended below it, giving 4, 3, 1, 2.
                app.Set("textBox45", "m10000000003");
                app.Click("button30");
                Assert.Equal(new[] { "m10000000004", "m10000000003", "m10000000001", "m10000000002" }, Column(app, "dataGridView5", 2));

                app.Set("textBox45", "");
                // Traded items get the action 同じ内容で出品 instead of 再出品.
                Mode(app, "comboBox13", "取引中商品から再出品");
                app.Click("button30");
                Assert.Contains("取引中商品の取得が完了しました。", app.Messages);
                Assert.Equal(new[] { "m20000000001", "m20000000002", "m20000000003", "m20000000004" }, Column(app, "dataGridView5", 2));
                Assert.Equal(new[] { "True", "同じ内容で出品", "m20000000001", "ニット セーター" }, Row(app, "dataGridView5", 0).Take(4));

                // Sold mode also replaces the grid, because the stop ID is empty again.
                Mode(app, "comboBox13", "売却済商品から再出品");
                app.Click("button30");
                Assert.Contains("売却済商品の取得が完了しました。", app.Messages);
                Assert.Equal(new[] { "m30000000001", "m30000000002" }, Column(app, "dataGridView5", 2));
            }
        }

        // A dataGridView5 row as button30 leaves it, with its first photo only (photos 2-10 go through the Windows file dialog).
        static object[] Relist(string action, string id, string photo = "") => new object[] { true, action, id, "Tシャツ A-102",
            "ユニクロのTシャツです。\n数回着用しました。\nTシャツ", "レディース", "トップス", "Tシャツ/カットソー(半袖/袖なし)", "M", "ユニクロ",
            "目立った傷や汚れなし", "送料込み(出品者負担)", "らくらくメルカリ便", "東京都", "1~2日で発送", "1980", photo, "", "", "", "", "", "", "", "", "" };

        /// <summary>
        /// Button15 checks the interval first, then handles each checked row by its action column.
        /// Rows that are done leave the grid; unchecked rows and 処理なし rows stay.
        /// </summary>
        [Fact]
        public void Button15RelistsDeletesAndSuspendsOnSaleItemsAndDropsDoneRows()
        {
            // These bytes are written to the first photo's path so the relisted copy's photo can
            // be compared byte for byte.
            var photo = new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3, 4, 0xFF, 0xD9 };
            File.WriteAllBytes(Photo(@"\m10000000001\1.jpg"), photo);
            using (var app = Start())
            {
                app.Run(() =>
                {
                    var g = app.C<DataGridView>("dataGridView5");
                    g.Rows.Add(Relist("再出品", "m10000000001", @"\m10000000001\1.jpg"));
                    g.Rows.Add(Relist("削除", "m10000000003"));
                    g.Rows.Add(Relist("公開停止", "m10000000002"));
                    g.Rows.Add(Relist("処理なし", "m10000000004"));
                    // Row 4 is unchecked, so its 削除 must not run.
                    g.Rows.Add(Relist("削除", "m10000000005"));
                    g.Rows[4].Cells[0].Value = false;
                });
                Mode(app, "comboBox13", "出品中商品から再出品");
                // An empty relist interval stops the run with a message before any row is touched.
                app.Set("textBox6", "");
                app.Click("button15");
                Assert.Contains("再出品間隔時間を設定してください。", app.Messages);
                // With both boxes filled, the second click runs through.
                app.Set("textBox6", "0");
                app.Set("textBox15", "1");
                app.Click("button15");
                Assert.Contains("再出品処理が完了しました。", app.Messages);
                // Only the 処理なし row and the unchecked row are left in the grid.
                Assert.Equal(new[] { "m10000000004", "m10000000005" }, Column(app, "dataGridView5", 2));
            }
            // Relisting removes the original item, and 削除 removes item 3.
            Assert.Null(Item("m10000000001"));
            Assert.Null(Item("m10000000003"));
            Assert.Equal("suspended", (string)Item("m10000000002")["status"]);
            Assert.Equal("on_sale", (string)Item("m10000000004")["status"]);
            // The unchecked row's item is still on the market.
            Assert.NotNull(Item("m10000000005"));
            // New items go to the front of the item list, so index 0 is the relisted copy.
            var copy = (JObject)AppHost.MarketState()["mercari"]["items"][0];   // the newest item
            Assert.Equal(new[] { "Tシャツ A-102", "ユニクロのTシャツです。\n数回着用しました。\nTシャツ", "ユニクロ", "M", "目立った傷や汚れなし",
                "送料込み(出品者負担)", "らくらくメルカリ便", "東京都", "1~2日で発送", "1980", "on_sale" },
                new[] { "name", "description", "brand", "size", "condition", "payer", "method", "area", "days", "price", "status" }.Select(k => (string)copy[k]));
            Assert.Equal(new[] { "レディース", "トップス", "Tシャツ/カットソー(半袖/袖なし)" }, copy["category"].Select(c => (string)c));
            // The copy's single photo URL must serve exactly the bytes written earlier.
            using (var wc = new WebClient())
                Assert.Equal(photo, wc.DownloadData((string)copy["photos"].Single()));
        }

        /// <summary>
        /// In the traded and sold modes, 同じ内容で出品 creates a new on-sale copy and leaves the
        /// original's status unchanged.
        /// </summary>
        [Fact]
        public void Button15RelistsTradedAndSoldItemsThroughTheRelistingButton()
        {
            using (var app = Start())
            {
                // A relist interval of 0 avoids waiting between rows.
                app.Set("textBox6", "0");
                app.Set("textBox15", "1");
                app.Run(() =>
                {
                    var g = app.C<DataGridView>("dataGridView5");
                    g.Rows.Add(true, "同じ内容で出品", "m20000000002", "スカートスーツ 上下");
                    g.Rows.Add(true, "削除", "m20000000001", "ニット セーター");   // other actions wait in these modes
                });
                Mode(app, "comboBox13", "取引中商品から再出品");
                app.Click("button15");
                // The 削除 row stays because this mode does not act on it.
                Assert.Equal(new[] { "m20000000001" }, Column(app, "dataGridView5", 2));
                var copy = (JObject)AppHost.MarketState()["mercari"]["items"][0];
                // Name, price, size and the one photo come from the site's item, since the grid
                // row only gave the name.
                Assert.Equal(new[] { "スカートスーツ 上下", "6000", "S", "on_sale", "1" },
                    new[] { (string)copy["name"], (string)copy["price"], (string)copy["size"], (string)copy["status"], copy["photos"].Count().ToString() });
                // The traded original keeps its status after its copy is listed.
                Assert.Equal("trading", (string)Item("m20000000002")["status"]);
                Assert.Equal("trading", (string)Item("m20000000001")["status"]);

                app.Run(() => app.C<DataGridView>("dataGridView5").Rows.Add(true, "同じ内容で出品", "m30000000001", "長襦袢 白"));
                Mode(app, "comboBox13", "売却済商品から再出品");
                app.Click("button15");
                // The waiting 削除 row is still the only row left after the sold-mode run.
                Assert.Equal(new[] { "m20000000001" }, Column(app, "dataGridView5", 2));
                copy = (JObject)AppHost.MarketState()["mercari"]["items"][0];
                Assert.Equal(new[] { "長襦袢 白", "2000", "on_sale" }, new[] { (string)copy["name"], (string)copy["price"], (string)copy["status"] });
                Assert.Equal("sold", (string)Item("m30000000001")["status"]);
            }
        }
    }
}
