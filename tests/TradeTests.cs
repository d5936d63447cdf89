/*
 * Tests the trade page. Start resets the Mercari market to items built by Item and sets the
 * intervals and the notice and rating texts. List picks a mode in comboBox26 and fills
 * dataGridView9 through button64, and button65 runs that mode on the checked rows. WriteSheet and
 * SheetG write the status workbook and read back its column G, which the send and rating jobs
 * change.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AllInOneAutoMationTool.Tests
{
    /// <summary>Trade jobs on the 取引 page against the Mercari stand-in: trade list and commands (J13), one-click send (J14), bulk rating (J15).</summary>
    public class TradeTests
    {
        static readonly string SheetsDir = Environment.GetEnvironmentVariable("SHEETS_STANDIN_DIR") ?? Path.Combine(AppHost.Dir, "sheets");
        const string Notice = "ご購入ありがとうございます。本日発送いたしました。", Rating = "良い取引でした。ありがとうございました。";
        const string Sheet = "https://docs.google.com/spreadsheets/d/trade-status/edit#gid=0";
        /// <summary>
        /// The path includes the process id, so each test process gets its own profile folder.
        /// </summary>
        static readonly string Profile = Path.Combine(Path.GetTempPath(), "trade-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);

        // An item of the signed-in seller, newer for a higher id; a trade state adds a transaction with its chat (seller's lines).
        static JObject Item(string id, string name, string status, string state = null, bool rakuraku = false, params string[] chat)
        {
            // The last two characters of the id become the seconds of created. For example,
            // m50000000002 is one second newer than m50000000001.
            var item = new JObject
            {
                ["id"] = id, ["name"] = name, ["description"] = name + "の説明です。\n" + name + "（内容品）", ["price"] = 1000, ["status"] = status,
                ["method"] = rakuraku ? "らくらくメルカリ便" : "ゆうパック", ["created"] = "2024-03-01T10:00:" + id.Substring(10)
            };
            // Only an item given a state gets a transaction. Its chat always starts with the
            // buyer's line, and each chat argument adds a seller line. A seller line equal to
            // Notice or Rating marks that step as already done.
            if (state != null)
                item["transaction"] = new JObject
                {
                    ["state"] = state, ["purchased"] = "2024/03/01 18:00", ["rakuraku"] = rakuraku,
                    ["buyer"] = new JObject { ["zip"] = "〒150-0001", ["address"] = new JArray("東京都渋谷区神宮前1-1-1"), ["name"] = "山田 太郎" },
                    ["chat"] = new JArray(new[] { new JObject { ["from"] = "buyer", ["text"] = "購入しました。" } }
                        .Concat(chat.Select(t => new JObject { ["from"] = "seller", ["text"] = t })))
                };
            return item;
        }

        // Resets the stand-in to these items and starts the program with short intervals and a fresh browser profile.
        static AppHost Start(params JObject[] items)
        {
            // Only the mercari part of the market state is set, with the signed-in seller's id.
            AppHost.ResetMarket(new JObject { ["mercari"] = new JObject { ["userId"] = "987654321", ["items"] = new JArray(items) } }.ToString());
            var app = new AppHost();
            // textBox70, textBox71 and textBox72 are the intervals checked by button65, button88
            // and button89. textBox68 and textBox69 hold the notice and rating texts. The two
            // sheet boxes are cleared, so no sheet is used until UseSheet is called.
            foreach (var (box, text) in new[] { ("textBox7", Profile), ("textBox72", "0"), ("textBox71", "0"), ("textBox70", "1"), ("textBox26", "0"),
                ("textBox25", "1"), ("textBox68", Notice), ("textBox69", Rating), ("textBox74", ""), ("textBox73", "") })
                app.Set(box, text);
            return app;
        }

        /// <summary>
        /// Returns null once an item has been deleted, which the delete test checks.
        /// </summary>
        static JObject Trade(string id) => (JObject)AppHost.MarketState()["mercari"]["items"].FirstOrDefault(i => (string)i["id"] == id);

        static string[] Chat(string id) => Trade(id)["transaction"]["chat"].Select(c => (string)c["text"]).ToArray();

        /// <summary>
        /// Choosing a mode and clicking button64 lists the matching trades.
        /// </summary>
        static void List(AppHost app, string mode)
        {
            app.Run(() => app.C<ComboBox>("comboBox26").SelectedItem = mode);
            app.Click("button64");
        }

        static string[] Column(AppHost app, int col) =>
            app.Get(() => app.C<DataGridView>("dataGridView9").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[col].Value)).ToArray());

        // Status sheet: row 2 has an empty column F (skipped by the jobs), then one row per id with its column G status.
        static void WriteSheet(params string[] idStatus)
        {
            Directory.CreateDirectory(SheetsDir);
            using (var wb = new XLWorkbook())
            {
                var ws = wb.AddWorksheet("取引");
                ws.Cell(1, 1).Value = "取引ID"; ws.Cell(1, 6).Value = "発送方法"; ws.Cell(1, 7).Value = "ステータス";
                // Row 2 has the status 発送連絡待ち but no column F, and the jobs skip it, so it stays
                // 発送連絡待ち in every result.
                ws.Cell(2, 1).Value = "m99999999999"; ws.Cell(2, 2).Value = "未入力"; ws.Cell(2, 7).Value = "発送連絡待ち";
                // Takes the arguments as id and status pairs, so the count must be even. Pair 0
                // goes to row 3 and pair 1 to row 4.
                for (int i = 0; i < idStatus.Length; i += 2)
                {
                    ws.Cell(3 + i / 2, 1).Value = idStatus[i]; ws.Cell(3 + i / 2, 6).Value = "ゆうパック"; ws.Cell(3 + i / 2, 7).Value = idStatus[i + 1];
                }
                wb.SaveAs(Path.Combine(SheetsDir, "trade-status.xlsx"));
            }
        }

        /// <summary>
        /// Returns column G's used cells below the header, starting with row 2's status.
        /// </summary>
        static string[] SheetG()
        {
            using (var wb = new XLWorkbook(Path.Combine(SheetsDir, "trade-status.xlsx")))
                return wb.Worksheet("取引").Column(7).CellsUsed().Skip(1).Select(c => c.GetString()).ToArray();
        }

        /// <summary>
        /// Points the program at the status workbook through its sheet address and the 取引 tab.
        /// </summary>
        static void UseSheet(AppHost app)
        {
            app.Set("textBox74", Sheet);
            app.Set("textBox73", "取引");
        }

        /// <summary>
        /// Rating mode lists 評価待ち trades only when their chat has no rating yet, so m50000000002 is
        /// left out.
        /// </summary>
        [Fact]
        public void RatingModeListsUnratedTradesAndButton65PostsTheRatingForCheckedRows()
        {
            using (var app = Start(Item("m50000000001", "浴衣", "trading", "評価待ち"),
                Item("m50000000002", "帯", "trading", "評価待ち", false, Rating),
                Item("m50000000003", "下駄", "trading", "発送待ち")))
            {
                List(app, "一括評価");
                Assert.Equal(new[] { "m50000000001" }, Column(app, 2));
                // Column 3 holds the name and the price on two lines. Carriage returns are removed
                // so the test does not depend on line-ending style.
                Assert.Equal(new[] { "浴衣\n¥1,000" }, Column(app, 3).Select(s => s.Replace("\r", "")));
                Assert.Equal(new[] { "2024/03/01" }, Column(app, 5));
                Assert.Equal(new[] { "山田 太郎" }, Column(app, 6));

                app.Set("textBox70", "");
                app.Click("button65");
                Assert.Contains("自動処理間隔時間を設定してください。", app.Messages);
                app.Set("textBox70", "1");

                // 全選択 ticks every row, 非選択 clears them; an unticked row is left alone.
                app.Click("button63");
                Assert.Equal("非選択", app.Get(() => app.C<Button>("button63").Text));
                app.Click("button63");
                Assert.Equal(new[] { "False" }, Column(app, 0));
                // With the only row unchecked, button65 leaves the trade unrated and keeps the
                // row.
                app.Click("button65");
                Assert.Equal("評価待ち", (string)Trade("m50000000001")["transaction"]["state"]);
                Assert.Single(Column(app, 2));

                app.Click("button63");
                app.Click("button65");
                var rated = Trade("m50000000001");
                // Rating ends the trade and turns the item's status to sold, and the rated row
                // leaves the grid.
                Assert.Equal("取引完了", (string)rated["transaction"]["state"]);
                Assert.Equal(Rating, (string)rated["transaction"]["rating"]);
                Assert.Equal("sold", (string)rated["status"]);
                Assert.Equal("評価待ち", (string)Trade("m50000000002")["transaction"]["state"]);
                Assert.Empty(Column(app, 2));
                Assert.Contains("一括評価処理が完了しました。", app.Messages);
            }
        }

        [Fact]
        public void SendModeKeepsRowsAwaitingNoticeInTheSheetAndButton65SendsOnceAndMarksTheirRows()
        {
            // m51000000006's sheet row has no column G, so the sheet gives it six cells.
            WriteSheet("m51000000001", "発送連絡待ち", "m51000000002", "発送連絡待ち", "m51000000003", "発送連絡済み", "m51000000006", "");
            using (var app = Start(Item("m51000000001", "浴衣", "trading", "発送待ち"),
                Item("m51000000002", "帯", "trading", "発送待ち", false, Notice),
                Item("m51000000003", "下駄", "trading", "発送待ち"),
                Item("m51000000004", "巾着", "trading", "発送待ち"),
                Item("m51000000005", "扇子", "trading", "受取評価待ち"),
                Item("m51000000006", "手拭い", "trading", "発送待ち")))
            {
                UseSheet(app);
                List(app, "一括送信");
                // Only trades awaiting shipment whose sheet status is 発送連絡待ち are listed, newest
                // first. Column 7 holds the sheet row: m51000000002 is on row 4 and m51000000001
                // on row 3. The ids ending in 3, 4 and 6 are left out.
                Assert.Equal(new[] { "m51000000002", "m51000000001" }, Column(app, 2));
                Assert.Equal(new[] { "発送連絡待ち", "発送連絡待ち" }, Column(app, 4));
                Assert.Equal(new[] { "4", "3" }, Column(app, 7));

                app.Click("button65");
                // m51000000002 already had the notice in its chat, so it is not sent again. Both
                // trades still move to 受取評価待ち.
                Assert.Equal(new[] { "購入しました。", Notice }, Chat("m51000000001"));
                Assert.Equal(new[] { "購入しました。", Notice }, Chat("m51000000002"));
                foreach (var id in new[] { "m51000000001", "m51000000002" })
                    Assert.Equal("受取評価待ち", (string)Trade(id)["transaction"]["state"]);
                Assert.Equal("発送待ち", (string)Trade("m51000000003")["transaction"]["state"]);
                // Row 2 is unchanged, and rows 3 to 5 read 発送連絡済み.
                Assert.Equal(new[] { "発送連絡待ち", "発送連絡済み", "発送連絡済み", "発送連絡済み" }, SheetG());
                Assert.Empty(Column(app, 2));
                Assert.Contains("一括送信処理が完了しました。", app.Messages);

                // A row whose trade page shows no chat (the trade is gone) ends the run after a minute; the row stays.
                app.Run(() => app.C<DataGridView>("dataGridView9").Rows.Add(true, "一括送信", "m51000000009", "", "発送連絡待ち", "", ""));
                app.Click("button65");
                // The row for an unknown id stays, and the completion message is not shown a
                // second time.
                Assert.Equal(new[] { "m51000000009" }, Column(app, 2));
                Assert.Single(app.Messages, m => m == "一括送信処理が完了しました。");
            }
        }

        [Fact]
        public void RakurakuAndShipModesListTradesAwaitingShipmentAndButton65IssuesTheQrAndGivesNotice()
        {
            using (var app = Start(Item("m52000000001", "ニット", "trading", "発送待ち", true),
                Item("m52000000002", "スーツ", "trading", "発送待ち"),
                Item("m52000000003", "ヘアオイル", "trading", "受取評価待ち", true)))
            {
                // Lists only trades that use らくらくメルカリ便 and are awaiting shipment. Column 6 shows
                // the description's second line as the content text.
                List(app, "らくらくメルカリ便処理");
                Assert.Equal(new[] { "m52000000001" }, Column(app, 2));
                Assert.Equal(new[] { "らくらくメルカリ便" }, Column(app, 5));
                Assert.Equal(new[] { "ニット（内容品）" }, Column(app, 6));
                app.Click("button65");
                var qr = Trade("m52000000001")["transaction"]["qr"];
                // Issuing the QR code records the size id 1 and the content text.
                Assert.True((bool)qr["issued"]);
                Assert.Equal("1", (string)qr["sizeId"]);
                Assert.Equal("ニット（内容品）", (string)qr["itemName"]);
                Assert.Empty(Column(app, 2));

                List(app, "一括発送処理");
                // Shipping mode lists every trade awaiting shipment, newest first, whatever the
                // method.
                Assert.Equal(new[] { "m52000000002", "m52000000001" }, Column(app, 2));
                Assert.Equal(new[] { "ゆうパック", "らくらくメルカリ便" }, Column(app, 5));
                app.Click("button65");
                foreach (var id in new[] { "m52000000001", "m52000000002" })
                    Assert.Equal("受取評価待ち", (string)Trade(id)["transaction"]["state"]);
                Assert.Empty(Column(app, 2));
                // The message text doubles 処理 because it follows the mode name.
                Assert.Contains("一括発送処理処理が完了しました。", app.Messages);
            }
        }

        [Fact]
        public void DeleteModesListOlderDuplicatesAndSoldItemsAndButton65DeletesCheckedOnes()
        {
            using (var app = Start(Item("m53000000004", "帽子", "on_sale"), Item("m53000000003", "帽子", "on_sale"),
                Item("m53000000002", "帽子", "on_sale"), Item("m53000000001", "靴", "on_sale"), Item("m53000000005", "帽子", "suspended"),
                Item("m53000000011", "長襦袢", "sold", "取引完了"), Item("m53000000012", "照明", "sold", "取引完了")))
            {
                List(app, "出品中商品の削除");
                // Among on-sale items with the same name the newest, m53000000004, is kept. Older
                // copies are listed, while suspended items and names that appear once are not.
                Assert.Equal(new[] { "m53000000003", "m53000000002" }, Column(app, 2));
                app.Click("button65");
                var left = AppHost.MarketState()["mercari"]["items"].Select(i => (string)i["id"]).ToArray();
                Assert.DoesNotContain("m53000000003", left);
                Assert.DoesNotContain("m53000000002", left);
                Assert.Contains("m53000000004", left);
                Assert.Contains("m53000000005", left);

                List(app, "売却済商品の削除");
                // Sold items are listed newest first, and unchecking row 0 keeps m53000000012.
                Assert.Equal(new[] { "m53000000012", "m53000000011" }, Column(app, 2));
                app.Run(() => app.C<DataGridView>("dataGridView9").Rows[0].Cells[0].Value = false);
                app.Click("button65");
                Assert.Null(Trade("m53000000011"));
                Assert.NotNull(Trade("m53000000012"));
                Assert.Equal(new[] { "m53000000012" }, Column(app, 2));
                // button62 empties the grid.
                app.Click("button62");
                Assert.Empty(Column(app, 2));
            }
        }

        [Fact]
        public void Button88SendsMessageAndNoticeForRowsAwaitingNoticeAndMarksTheirSheetRows()
        {
            // m54000000004 has an empty status, so button88 skips it.
            WriteSheet("m54000000001", "発送連絡待ち", "m54000000002", "発送連絡済み", "m54000000004", "");
            using (var app = Start(Item("m54000000001", "浴衣", "trading", "発送待ち"),
                Item("m54000000002", "帯", "trading", "発送待ち"), Item("m54000000004", "巾着", "trading", "発送待ち"),
                Item("m54000000003", "扇子", "trading", "評価待ち")))
            {
                UseSheet(app);
                // An empty interval stops button88 before any notice is sent.
                app.Set("textBox71", "");
                app.Click("button88");
                Assert.Contains("自動処理間隔時間を設定してください。", app.Messages);
                Assert.Equal(new[] { "購入しました。" }, Chat("m54000000001"));

                app.Set("textBox71", "0");
                app.Click("button88");
                // Only m54000000001 is both awaiting shipment and marked 発送連絡待ち in the sheet. It
                // gets the notice and its sheet row is marked, and it is the one row left in the
                // grid.
                Assert.Equal(new[] { "購入しました。", Notice }, Chat("m54000000001"));
                Assert.Equal("受取評価待ち", (string)Trade("m54000000001")["transaction"]["state"]);
                Assert.Equal(new[] { "購入しました。" }, Chat("m54000000002"));
                Assert.Equal("発送待ち", (string)Trade("m54000000002")["transaction"]["state"]);
                // No cell is returned for the empty status of m54000000004, so only three values
                // come back.
                Assert.Equal(new[] { "発送連絡待ち", "発送連絡済み", "発送連絡済み" }, SheetG());
                Assert.Equal(new[] { "m54000000001" }, Column(app, 2));
                Assert.Contains("一括送信処理が完了しました。", app.Messages);
            }
        }

        [Fact]
        public void Button89RatesUnratedTradesAwaitingRatingAndMarksTheirSheetRowsSold()
        {
            // button89 rates trades awaiting a rating. Each rated trade's sheet status becomes
            // 売却済.
            WriteSheet("m55000000001", "発送連絡済み", "m55000000002", "発送連絡済み", "m55000000003", "発送連絡待ち");
            using (var app = Start(Item("m55000000001", "浴衣", "trading", "評価待ち"),
                Item("m55000000002", "帯", "trading", "評価待ち", false, Rating),
                Item("m55000000003", "扇子", "trading", "発送待ち")))
            {
                UseSheet(app);
                app.Set("textBox72", "");
                app.Click("button89");
                Assert.Contains("自動処理間隔時間を設定してください。", app.Messages);

                app.Set("textBox72", "0");
                app.Click("button89");
                var rated = Trade("m55000000001");
                Assert.Equal("取引完了", (string)rated["transaction"]["state"]);
                Assert.Equal(Rating, (string)rated["transaction"]["rating"]);
                // This trade's chat already holds the rating, so it stays 評価待ち and its sheet row
                // stays 発送連絡済み.
                Assert.Equal("評価待ち", (string)Trade("m55000000002")["transaction"]["state"]);
                Assert.Equal(new[] { "発送連絡待ち", "売却済", "発送連絡済み", "発送連絡待ち" }, SheetG());
                Assert.Contains("一括評価処理が完了しました。", app.Messages);
            }
        }
    }
}
