/*
 * Runs the app's automatic trade, relist and schedule features end to end against a seeded market
 * state and an output workbook, then checks both. Each test first writes accountList.csv through
 * Accounts, replaces the seller's items through Seed and writes the 売上 tab through Sheet. It then
 * drives the form through AppHost by setting text boxes, ticking check boxes and clicking buttons.
 * Results are read back from the market state (Item, Named, Chat), the workbook (SheetRows), the
 * status strip or CountLabel, and whether timer1 or timer2 is still enabled. Profile folders show
 * which accounts a run actually opened, because Accounts deletes them all beforehand.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AllInOneAutoMationTool.Tests
{
    /// <summary>Automatic and scheduled runs: auto trade (J17), auto relist (J18), schedule run (J12).</summary>
    public class AutoTradeTests
    {
        /// <summary>
        /// Sheet writes and SheetRows reads &lt;SheetId&gt;.xlsx in this one folder, so a test's
        /// setup and its checks see the same file.
        /// </summary>
        static readonly string SheetsDir = Environment.GetEnvironmentVariable("SHEETS_STANDIN_DIR") ?? Path.Combine(AppHost.Dir, "sheets");
        /// <summary>
        /// Root of every per-account profile folder; since Accounts wipes it, a folder found later
        /// was made during the current test.
        /// </summary>
        static readonly string Profiles = Path.Combine(Path.GetTempPath(), "auto-trade-tests");
        /// <summary>
        /// The URL carries the same SheetId that names the workbook file, which ties textBox66 to
        /// the file SheetRows reads.
        /// </summary>
        const string SheetId = "auto-trade-out", SheetUrl = "https://docs.google.com/spreadsheets/d/" + SheetId + "/edit";
        /// <summary>
        /// Options puts these into textBox77, textBox68 and textBox69, and the tests look for the
        /// exact same strings in chats and ratings.
        /// </summary>
        const string Message = "ご購入ありがとうございます。", Notice = "本日発送しました。", Rating = "ありがとうございました。";

        // A trade of the signed-in seller in the given state, with one photo and an empty chat.
        static JObject Trade(string id, string name, string state, string created = "2024-02-20T10:00:00") => JObject.FromObject(new
        {
            id, name, description = name + "です。\n" + name, category = new[] { "レディース", "トップス", "ニット/セーター" }, size = "L",
            condition = "目立った傷や汚れなし", payer = "送料込み(出品者負担)", method = "らくらくメルカリ便", area = "東京都", days = "1~2日で発送",
            price = 2500, photos = new[] { "https://static.mercdn.net/item/detail/orig/photos/" + id + "_1.jpg?1700000000" },
            status = state == null ? "on_sale" : "trading", created, updated = created,
            transaction = state == null ? null : new
            {
                state, purchased = "2024/03/10 12:34",
                buyer = new { zip = "〒530-0001", address = new[] { "大阪府大阪市北区梅田1-1-1", "梅田マンション101" }, name = "佐藤 花子" },
                chat = new object[0]
            }
        });

        // The default seed with the seller's items replaced by these.
        static void Seed(params JObject[] items)
        {
            // The first reset restores the default seed so MarketState returns it unchanged by
            // earlier tests, and only the items list is edited before the second reset loads it.
            AppHost.ResetMarket();
            var seed = AppHost.MarketState();
            // Called with no items, this leaves the seller with an empty item list, as the
            // scheduling tests need.
            seed["mercari"]["items"] = new JArray(items);
            AppHost.ResetMarket(seed.ToString());
        }

        /// <summary>
        /// Gives null when no item has this id, so indexing the result then throws instead of
        /// failing an assertion.
        /// </summary>
        static JObject Item(string id) => (JObject)AppHost.MarketState()["mercari"]["items"].FirstOrDefault(i => (string)i["id"] == id);
        /// <summary>
        /// A relist is checked as an extra item with the same name, so the count is the original
        /// plus its copies.
        /// </summary>
        static JObject[] Named(string name) => AppHost.MarketState()["mercari"]["items"].Where(i => (string)i["name"] == name).Cast<JObject>().ToArray();
        /// <summary>
        /// Message texts in chat order. This only works for an item made with a state, because a
        /// null state leaves no transaction to index.
        /// </summary>
        static string[] Chat(string id) => Item(id)["transaction"]["chat"].Select(m => (string)m["text"]).ToArray();

        // The output sheet (tab 売上): a header, then the given rows from column A.
        static void Sheet(params object[][] rows) => AppHost.WriteBook(Path.Combine(SheetsDir, SheetId + ".xlsx"), "売上",
            new[] { new object[] { "ID", null, null, null, null, "購入日", "状態", "氏名", "郵便番号", "住所", null, null, null, null, "内容品" } }.Concat(rows).ToArray());

        // Sheet rows below the header, columns A to O as text.
        static string[][] SheetRows()
        {
            // The workbook is reopened on every call, so it reflects the last saved file, and the
            // using block closes it again before the next step.
            using (var wb = new XLWorkbook(Path.Combine(SheetsDir, SheetId + ".xlsx")))
            {
                var ws = wb.Worksheet("売上");
                // Row 1 is the header, so rows 2 to LastRowUsed are taken. For example, a last
                // used row of 3 gives Range(2, 2), which is rows 2 and 3. GetString returns "" for
                // empty cells, which the expected arrays rely on for the unused columns.
                return Enumerable.Range(2, ws.LastRowUsed().RowNumber() - 1)
                    .Select(r => Enumerable.Range(1, 15).Select(c => ws.Cell(r, c).GetString()).ToArray()).ToArray();
            }
        }

        // accountList.csv with a fresh profile folder per account.
        static void Accounts(params string[] names)
        {
            // Removing the whole profile root first is what makes the later Directory.Exists
            // checks prove that a given account was used.
            if (Directory.Exists(Profiles)) Directory.Delete(Profiles, true);
            // One line per account, holding the name, a comma and its profile path under Profiles.
            // The file is written into AppHost.Dir.
            File.WriteAllLines(Path.Combine(AppHost.Dir, "accountList.csv"), names.Select(n => n + "," + Profile(n)));
        }

        static string Profile(string account) => Path.Combine(Profiles, account);

        /// <summary>
        /// Settings shared by every test: the default profile, the output sheet URL and tab,
        /// textBox1 and textBox37, and the three texts. The check boxes then switch the message,
        /// notice, rating, relist and patrol steps on or off.
        /// </summary>
        static void Options(AppHost app, bool message, bool notice, bool rate, bool resell, bool patrol = false)
        {
            app.Set("textBox7", Profile("default"));
            app.Set("textBox66", SheetUrl); app.Set("textBox67", "売上");
            app.Set("textBox1", "0"); app.Set("textBox37", "1");
            app.Set("textBox77", Message); app.Set("textBox68", Notice); app.Set("textBox69", Rating);
            // The check boxes are set inside app.Run, while the text fields go through Set.
            app.Run(() =>
            {
                app.C<CheckBox>("checkBox3").Checked = message; app.C<CheckBox>("checkBox4").Checked = notice;
                app.C<CheckBox>("checkBox5").Checked = rate; app.C<CheckBox>("checkBox6").Checked = resell;
                app.C<CheckBox>("checkBox7").Checked = patrol;
            });
        }

        /// <summary>
        /// Both read the control through app.Get. Running is how the tests tell whether a repeating
        /// run is still armed.
        /// </summary>
        static string Status(AppHost app) => app.Get(() => app.C<ToolStripStatusLabel>("toolStripStatusLabel1").Text);
        static bool Running(AppHost app, string name) => app.Get(() => app.C<Timer>(name).Enabled);

        // button98, then the wait for the run timer2 starts.
        static void AutoTrade(AppHost app)
        {
            // Clearing the status first means the wait below can only end on a completion message
            // from this click, not one left from an earlier run.
            app.Run(() => app.C<ToolStripStatusLabel>("toolStripStatusLabel1").Text = "");
            app.Click("button98");
            // The lambda gives null until the status contains 自動取引処理完了, and "" once it does.
            AppHost.WaitFor(() => Status(app).Contains("自動取引処理完了") ? "" : null);
        }

        [Fact]
        public void Button98RecordsANewSaleOnceWithMessageAndRelistThenRatesAndGivesShippingNotice()
        {
            // Two accounts let the test show that only the one chosen in comboBox28 gets a profile
            // folder.
            Accounts("shopA", "shopB");
            // Two trades in 発送待ち, one in 評価待ち and one in 受取評価待ち. Of these, only 102 starts out in
            // the sheet.
            Seed(Trade("m20000000101", "ニット セーター", "発送待ち"), Trade("m20000000102", "デニム パンツ", "発送待ち"),
                Trade("m20000000103", "革 ベルト", "評価待ち"), Trade("m20000000104", "麦わら帽子", "受取評価待ち"));
            // 102 was recorded before, and has since been shipped.
            Sheet(new object[] { "m20000000102", null, null, null, null, "2024/03/09", "発送連絡待ち" });
            AppHost.AsExe(AutoTradeRuns);
        }

        static void AutoTradeRuns(AppHost app)
        {
            // Every step is on: message, notice, rating and relist.
            Options(app, true, true, true, true);
            // Each missing setting stops button98 with its own status text.
            app.Set("textBox66", "");
            app.Click("button98");
            // The message text is required here only because message sending is checked.
            Assert.EndsWith("出力スプレッドシートを設定してください。", Status(app));
            app.Set("textBox66", SheetUrl);
            app.Set("textBox77", "");
            app.Click("button98");
            Assert.EndsWith("取引メッセージを送信する場合、取引メッセージを設定してください。", Status(app));
            // Neither refused click left timer2 running.
            Assert.False(Running(app, "timer2"));

            app.Set("textBox77", Message);
            // The account run is the one named in comboBox28, as the profile checks below confirm.
            app.Run(() => app.C<ComboBox>("comboBox28").Text = "shopB");
            AutoTrade(app);
            Assert.Contains("アカウント【shopB】", Status(app));
            // Only shopB's folder exists, so the single run touched no other account.
            Assert.True(Directory.Exists(Profile("shopB")));
            Assert.False(Directory.Exists(Profile("shopA")));
            var rows = SheetRows();
            // The two rows are the existing row for 102 plus one appended for 101. 103 and 104 add
            // no row.
            Assert.Equal(2, rows.Length);
            // 102's existing row has its 状態 cell (index 6, column G) changed in place from 発送連絡待ち
            // to 発送連絡済み, rather than gaining a second row.
            Assert.Equal("発送連絡済み", rows[0][6]);
            // The new row for 101 has the purchase date without the time, and the postcode in
            // column I. Column J holds the two address lines joined with no separator, and column
            // O under 内容品 holds the item name.
            Assert.Equal(new[] { "m20000000101", "", "", "", "", "2024/03/10", "発送待ち", "佐藤 花子", "〒530-0001",
                "大阪府大阪市北区梅田1-1-1梅田マンション101", "", "", "", "", "ニット セーター" }, rows[1]);
            // Exactly one message, equal to textBox77.
            Assert.Equal(new[] { Message }, Chat("m20000000101"));
            // The relist is a new on_sale item copying the description, the price of 2500 and the
            // single photo, while 101 itself stays trading.
            var relisted = Named("ニット セーター").Single(i => (string)i["status"] == "on_sale");
            Assert.Equal("ニット セーターです。\nニット セーター", (string)relisted["description"]);
            Assert.Equal(2500, (int)relisted["price"]);
            Assert.Single(relisted["photos"]);
            Assert.Equal("trading", (string)Item("m20000000101")["status"]);
            // 103 receives the configured rating text and moves to 取引完了.
            Assert.Equal("取引完了", (string)Item("m20000000103")["transaction"]["state"]);
            Assert.Equal(Rating, (string)Item("m20000000103")["transaction"]["rating"]);
            // 102 gets the shipping notice and moves to 受取評価待ち. 104, already in that state, gets
            // no message.
            Assert.Equal("受取評価待ち", (string)Item("m20000000102")["transaction"]["state"]);
            Assert.Equal(new[] { Notice }, Chat("m20000000102"));
            Assert.Equal("受取評価待ち", (string)Item("m20000000104")["transaction"]["state"]);
            Assert.Empty(Chat("m20000000104"));

            // A second run finds nothing new.
            AutoTrade(app);
            // The second run adds no row, no further knit copy and no second message, so every
            // trade counts as already handled.
            Assert.Equal(2, SheetRows().Length);
            Assert.Equal(2, Named("ニット セーター").Length);
            Assert.Equal(new[] { Message }, Chat("m20000000101"));
        }

        [Fact]
        public void Button98WithCheckBox7RunsAgainAfterTextBox86MinutesWithTheNextAccountUntilButton99()
        {
            // There are no items and an empty sheet, so only account rotation and the timers are
            // exercised.
            Seed();
            Sheet();
            Accounts("shopA", "shopB");
            using (var app = new AppHost())
            {
                Options(app, false, false, false, false, true);
                // With 選択アカウントから and shopB selected, the rotation starts at shopB.
                app.Run(() => { app.C<ComboBox>("comboBox29").Text = "選択アカウントから"; app.C<ComboBox>("comboBox28").Text = "shopB"; });
                // A zero-minute interval makes the next run follow at once, so the rotation
                // reaches shopA quickly.
                app.Set("textBox86", "0");
                app.Click("button98");
                // shopB runs first, then the rotation wraps to shopA with its own profile.
                AppHost.WaitFor(() => Directory.Exists(Profile("shopA")) ? "" : null);
                // button99 ends the repetition, which the status text and the disabled timer2
                // confirm.
                app.Click("button99");
                // shopB's folder already exists when shopA's appears, so both accounts ran in
                // turn.
                Assert.True(Directory.Exists(Profile("shopB")));
                Assert.EndsWith("自動取引処理が停止されました。", Status(app));
                Assert.False(Running(app, "timer2"));

                // A two-minute interval keeps the next run pending long enough to read the 待機中
                // status.
                app.Set("textBox86", "2");
                // The run ends after this instant, so the scheduled time can be no earlier than it
                // plus two minutes, less the one second of slack.
                var before = DateTime.Now;
                app.Click("button98");
                var waiting = AppHost.WaitFor(() => Status(app).Contains("待機中") ? Status(app) : null);
                // The next time is the text after the second full-width colon, up to the first
                // ideographic space.
                var next = DateTime.Parse(waiting.Split('：')[2].Split('\u3000')[0]);
                // textBox86 minutes after the run ended, which was after the click and before now.
                Assert.InRange(next, before.AddMinutes(2).AddSeconds(-1), DateTime.Now.AddMinutes(2));
                // The stop is needed here, or the host would be disposed while a run is still
                // scheduled.
                app.Click("button99");
            }
            // ランダム uses each account once before picking again.
            Accounts("shopC", "shopD");
            using (var app = new AppHost())
            {
                Options(app, false, false, false, false, true);
                // ランダム ignores the selected account.
                app.Run(() => app.C<ComboBox>("comboBox29").Text = "ランダム");
                app.Set("textBox86", "0");
                app.Click("button98");
                // The wait ends only when both shopC and shopD have profile folders, meaning each
                // was picked at least once.
                AppHost.WaitFor(() => Directory.Exists(Profile("shopC")) && Directory.Exists(Profile("shopD")) ? "" : null);
                app.Click("button99");
            }
        }

        [Fact]
        public void Button91RecordsAndRelistsOnlySalesNotYetInTheSheetAndButton90Stops()
        {
            // A single account makes this test about which sales get recorded and relisted, not
            // about rotation.
            Accounts("shopA");
            Seed(Trade("m20000000201", "ウール コート", "発送待ち"), Trade("m20000000202", "綿 シャツ", "発送待ち"));
            // 202 is already recorded and 201 is not.
            Sheet(new object[] { "m20000000202", null, null, null, null, "2024/03/09", "発送待ち" });
            AppHost.AsExe(AutoRelist);
        }

        static void AutoRelist(AppHost app)
        {
            // Only relisting is on.
            Options(app, false, false, false, true);
            app.Set("textBox86", "");
            app.Click("button91");
            // This refusal arrives as a message box text in app.Messages, not on the status strip.
            Assert.Contains("巡回時間を設定してください。", app.Messages);

            app.Set("textBox86", "10");
            app.Click("button91");
            // The existing 202 row stays first and 201 is appended. Only 201 is relisted, which
            // gives two coats and one shirt.
            Assert.Equal(new[] { "m20000000202", "m20000000201" }, SheetRows().Select(r => r[0]));
            Assert.Equal(2, Named("ウール コート").Length);
            Assert.Single(Named("綿 シャツ"));

            app.Click("button90");
            // button90 reports on CountLabel rather than the status strip, and it also leaves
            // timer2 disabled.
            Assert.Equal("自動再出品が停止しました。", app.Get(() => app.C<Label>("CountLabel").Text));
            Assert.False(Running(app, "timer2"));
        }

        // A schedule row through AddButton: time, job, selection (全て or 上からN) and the job's fields.
        static void Row(AppHost app, DateTime at, string job, string select)
        {
            app.Run(() =>
            {
                app.C<DateTimePicker>("StartDatePicker").Value = at.Date;
                app.C<DateTimePicker>("StartTimePicker").Value = at;
                app.C<ComboBox>("comboBox3").Text = job;
                // Any selection other than 全て is split in two. For example, 上から1 puts 上から in
                // comboBox9 and 1 in textBox34, while 全て leaves textBox34 empty.
                app.C<ComboBox>("comboBox9").Text = select == "全て" ? "全て" : "上から";
                app.C<TextBox>("textBox34").Text = select.Replace("上から", "").Replace("全て", "");
            });
            // Each call adds one row to dataGridView1, in call order, which is the order Statuses
            // returns.
            app.Click("AddButton");
        }

        /// <summary>
        /// This reads the status in column index 7. Convert.ToString turns an empty cell into "",
        /// which the expected arrays use for rows that record nothing.
        /// </summary>
        static string[] Statuses(AppHost app) => app.Get(() => app.C<DataGridView>("dataGridView1").Rows.Cast<DataGridViewRow>()
            .Select(r => Convert.ToString(r.Cells[7].Value)).ToArray());

        [Fact]
        public void Button5RunsEachDueScheduleRowWithItsParametersAndStopsAfterTheLast()
        {
            Accounts("shopA");
            Seed(Trade("m10000000301", "花柄 ワンピース", null, "2024-03-05T10:00:00"), Trade("m10000000302", "白 スニーカー", null, "2024-03-01T10:00:00"),
                Trade("m20000000303", "黒 ブーツ", "発送待ち"));
            Sheet();
            // Two listings at 2500, numbered 1 and 2 in the last column, which the range 2～2 later
            // selects by.
            var priceCsv = Path.Combine(AppHost.Dir, "auto-price.csv");
            File.WriteAllLines(priceCsv, new[] { "商品ID,商品名,完了数,最終更新日,前回変更後の金額,現在の金額,更新金額１,更新金額２,元の価格に戻す,実行結果,いいね数,コメント数,出品日付,番号",
                "m10000000301,花柄 ワンピース,,,,2500,,,False,,0,0,,1", "m10000000302,白 スニーカー,,,,2500,,,False,,0,0,,2" });
            var listing = Path.Combine(AppHost.Dir, "auto-sell.xlsx");
            // The listing row is 25 columns wide. Columns A to N hold the listing fields, and the
            // columns between N and Y stay empty.
            var row = new object[25];
            new object[] { "k", "青い Tシャツ", "青いTシャツです。", "メンズ", "トップス", "Tシャツ/カットソー(半袖/袖なし)", "M", null,
                "目立った傷や汚れなし", "送料込み(出品者負担)", "らくらくメルカリ便", "東京都", "1~2日で発送", 1800 }.CopyTo(row, 0);
            // Column Y (index 24) gets 3.
            row[24] = 3;
            AppHost.WriteBook(listing, "Sheet1", new object[] { "キー" }, row);
            using (var app = new AppHost())
            {
                Options(app, false, false, false, false);
                // button40 is clicked again at the end, so it brackets the whole schedule run.
                app.Click("button40");
                app.Set("textBox4", listing); app.Set("textBox9", priceCsv); app.Set("textBox5", "100"); app.Set("textBox38", "");
                app.Set("textBox45", "");
                app.Set("textBox2", "0"); app.Set("textBox14", "1"); app.Set("textBox42", "0");
                // The rows and button5 in one UI action, so that the first due row is still ahead when button5 looks.
                app.Run(() =>
                {
                    // All times count from two seconds ahead, so the second row is due just after
                    // button5 starts, and each later row one second after the one before.
                    var t = DateTime.Now.AddSeconds(2);
                    // A past row is passed over; the others are due one after another.
                    Row(app, t.AddHours(-1), "自動出品", "全て");
                    Row(app, t, "価格改定", "上から1");
                    Row(app, t.AddSeconds(1), "自動出品", "全て");
                    Row(app, t.AddSeconds(2), "出品中商品から再出品", "上から1");
                    Row(app, t.AddSeconds(3), "自動再出品", "全て");
                    // A range starting at the last row ticks only that row; a last N above the row count ticks every row.
                    var rows = app.C<DataGridView>("dataGridView1").Rows;
                    // The price revision row gets the range 2～2, so only CSV number 2,
                    // m10000000302, is repriced: 2500 becomes 2400, while 301 keeps 2500.
                    rows[1].Cells[2].Value = "2～2";
                    // The listing sheet has one data row, so 下から3 still lists it, creating the
                    // shirt that the next row relists.
                    rows[2].Cells[2].Value = "下から3";
                    app.Click("button5");
                });
                // While the schedule is armed, timer1 is enabled and AddButton is disabled.
                Assert.True(Running(app, "timer1"));
                Assert.False(app.Get(() => app.C<Button>("AddButton").Enabled));
                // The wait watches for the fifth row's job, 自動再出品, to report its end on
                // CountLabel.
                AppHost.WaitFor(() => app.Get(() => app.C<Label>("CountLabel").Text).StartsWith("自動再出品終了") ? "" : null);

                // The past row and the last row record no status, while the three middle rows each
                // record their own job's status in order.
                Assert.Equal(new[] { "", "価格改定済み", "自動出品完了", "再出品済み", "" }, Statuses(app));
                Assert.False(Running(app, "timer1"));
                // Prices are read in the order 301 then 302.
                Assert.Equal(new[] { 2500, 2400 }, new[] { "m10000000301", "m10000000302" }.Select(id => (int)Item(id)["price"]));
                // Line index 2 is 302's line, read with Encoding.Default, and it now carries
                // 価格改定済み.
                Assert.Contains("価格改定済み", File.ReadAllLines(priceCsv, System.Text.Encoding.Default)[2]);
                // The third row lists m20000000304, the newest listing, which the fourth row relists as …305.
                var shirt = Named("青い Tシャツ").Single();
                // Single shows that only one shirt remains, so relisting from 出品中商品 left no copy
                // under the earlier ID.
                Assert.Equal("m20000000305", (string)shirt["id"]);
                Assert.Equal(1800, (int)shirt["price"]);
                // The sheet, empty at the start, ends with only 303, the one trade in 発送待ち.
                Assert.Equal(new[] { "m20000000303" }, SheetRows().Select(r => r[0]));
                app.Click("button40");
            }
        }

        [Fact]
        public void CheckBox2RepeatsTradingRelistEveryTextBox53MinutesUntilButton1()
        {
            Accounts("shopA");
            // The only item is a trade in 発送待ち, and each repetition copies it.
            Seed(Trade("m20000000401", "赤い マフラー", "発送待ち"));
            using (var app = new AppHost())
            {
                Options(app, false, false, false, false);
                app.Click("button40");
                app.Set("textBox2", "0"); app.Set("textBox14", "1"); app.Set("textBox45", "");
                // checkBox2 makes the row repeat instead of ending the schedule after it.
                app.Run(() => app.C<CheckBox>("checkBox2").Checked = true);
                // 0.05 minutes is 3 seconds, so three copies arrive within seconds.
                app.Set("textBox53", "0.05");
                app.Run(() => { Row(app, DateTime.Now.AddSeconds(2), "取引中商品を再出品", "全て"); app.Click("button5"); });
                // Each run lists a copy of the trading item; the row runs again 3 seconds later.
                AppHost.WaitFor(() => Named("赤い マフラー").Length >= 3 ? "" : null);
                // button1 stops the repeating schedule. It reports on CountLabel, turns timer1 off
                // and enables AddButton again.
                app.Click("button1");
                Assert.Equal("自動処理が停止しました。", app.Get(() => app.C<Label>("CountLabel").Text));
                Assert.False(Running(app, "timer1"));
                Assert.True(app.Get(() => app.C<Button>("AddButton").Enabled));
                // The single row keeps the status from its last completed run.
                Assert.Equal(new[] { "再出品済み" }, Statuses(app));
                app.Click("button40");
            }
        }
    }
}
