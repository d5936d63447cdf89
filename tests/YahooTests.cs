/*
 * Drives the app's Yahoo listing screen end to end through AppHost. Each test resets the market
 * state, opens the app and points textBox7 at a fresh temp folder. It then fills controls and
 * clicks buttons, and checks dataGridView12, the message log and the state the market records. The
 * helpers read grid cells as strings so whole rows compare with plain arrays, and Yrow builds rows
 * in the grid's column order. The import test clicks button82 several times on one app, so each
 * step depends on the grid and the textBox50 marker left by the step before.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AllInOneAutoMationTool.Tests
{
    /// <summary>Yahoo jobs against the marketplace stand-in: Mercari import and category combos (J25, site parts), listing (J26).</summary>
    public class YahooTests
    {
        // The end date and time as button82 / button83 write them (10.cs:387-389).
        static string End(int days, string time)
        {
            // The date comes from DateTime.Now when the assertion runs, so it matches the app's
            // value only if both fall on the same day. Month and day come first, then the day name
            // in the current culture in parentheses, a slash and the time text.
            var d = DateTime.Now.AddDays(days);
            return d.ToString("M月dd日") + " (" + d.ToString("ddd") + ")/" + time;
        }

        /// <summary>
        /// A new GUID per test gives each run its own folder under the temp path.
        /// </summary>
        static void Start(AppHost app) => app.Set("textBox7", Path.Combine(Path.GetTempPath(), "yahoo-tests-" + Guid.NewGuid().ToString("N")));

        /// <summary>
        /// Convert.ToString turns a null cell into an empty string, which is why unused photo cells
        /// compare equal to "".
        /// </summary>
        static string[] Row(AppHost app, int i) =>
            app.Get(() => app.C<DataGridView>("dataGridView12").Rows[i].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray());

        /// <summary>
        /// Returns the chosen columns in the order the indexes are given, not in column order.
        /// </summary>
        static string[] Cells(AppHost app, int row, params int[] cols)
        {
            var r = Row(app, row);
            return cols.Select(c => r[c]).ToArray();
        }

        /// <summary>
        /// Column 1 holds the ID, so this checks both which items are in the grid and their
        /// top-to-bottom order.
        /// </summary>
        static string[] Ids(AppHost app) =>
            app.Get(() => app.C<DataGridView>("dataGridView12").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)).ToArray());

        // A grid row: check, ID, title, description, category, brand, size, condition, prefecture, payer, method, days, end, kind, price, buy-now price, photos.
        static object[] Yrow(bool check, string id, string title, string descp, string category, string brand, string size, string state, string pref,
            string payer, string method, string days, string end, string kind, string price1, string price2, params string[] photos) =>
            new object[] { check, id, title, descp, category, brand, size, state, pref, payer, method, days, end, kind, price1, price2 }
                .Concat(Enumerable.Range(0, 10).Select(n => n < photos.Length ? photos[n] : "")).ToArray();

        /// <summary>
        /// A key the token lacks gives null in the result, so a missing field fails the comparison
        /// instead of throwing.
        /// </summary>
        static string[] Fields(JToken t, params string[] keys) => keys.Select(k => (string)t[k]).ToArray();

        static void Pick(AppHost app, string combo, string item) => app.Run(() => app.C<ComboBox>(combo).SelectedItem = item);

        /// <summary>
        /// Cast&lt;string&gt; assumes every combo item is a string.
        /// </summary>
        static string[] Items(AppHost app, string combo) => app.Get(() => app.C<ComboBox>(combo).Items.Cast<string>().ToArray());

        [Fact]
        public void Button82ImportsProfileOrAwaitingListingsWithMappedValuesAndASecondRunOnlyNewerOnes()
        {
            // Resetting before the app starts gives every test the same seeded market.
            AppHost.ResetMarket();
            using (var app = new AppHost())
            {
                // An empty textBox50 means no stop ID, so this first run imports every on-sale
                // item. The 1 in textBox56 is the days-ahead value that End(1, ...) mirrors.
                Start(app);
                app.Set("textBox50", "");
                app.Set("textBox56", "1");
                // By the expected rows, comboBox14 index 20 with radioButton1 gives the 8 to 9 PM
                // slot and the auction kind.
                app.Run(() => { app.C<ComboBox>("comboBox14").SelectedIndex = 20; app.C<RadioButton>("radioButton1").Checked = true; });
                // A profile: its items on sale, not the sold one.
                app.Set("textBox57", "https://jp.mercari.com/u/123456789");
                app.Click("button82");
                Assert.Equal(new[] { "m40000000001", "m40000000002" }, Ids(app));
                // Both price columns carry the item price. Photo cells hold paths relative to the
                // img folder, padded with empty cells up to ten.
                Assert.Equal(new[] { "True", "m40000000001", "デニムジャケット C-33", "デニムジャケットです。\nジャケット", "", "", "XL", "目立った傷や汚れなし", "千葉県",
                    "出品者", "未定", "1〜2日", End(1, "午後8時から午後9時"), "オークション", "4200", "4200",
                    @"\m40000000001\m40000000001_1.jpg", @"\m40000000001\m40000000001_2.jpg", "", "", "", "", "", "", "", "" }, Row(app, 0));
                // Importing also saves each photo under img in the working directory, in a folder
                // named after the item ID.
                Assert.True(File.Exists(Environment.CurrentDirectory + @"\img\m40000000001\m40000000001_2.jpg"));
                // The second item's payer maps to the buyer value.
                Assert.Equal("落札者", Row(app, 1)[9]);

                // Own listings with the awaiting label (the suspended one is left out), as fixed-price rows.
                app.Set("textBox57", "");
                app.Set("textBox50", "");
                app.Set("textBox56", "3");
                // Index 0 with radioButton2 gives the midnight slot and the fixed-price kind seen
                // in row 1.
                app.Run(() => { app.C<ComboBox>("comboBox14").SelectedIndex = 0; app.C<RadioButton>("radioButton2").Checked = true; });
                app.Click("button82");
                Assert.Equal(new[] { "m10000000001", "m10000000002", "m10000000003", "m10000000004" }, Ids(app));
                Assert.Equal(new[] { "ロングワンピース 花柄 B-7", "FREE / ONESIZE", "未使用", "大阪府", "出品者", "ゆうパケット（おてがる版）", "2〜3日",
                    End(3, "午前0時から午前1時"), "フリマ（定額）", "3500", @"\m10000000002\m10000000002_1.jpg" },
                    Cells(app, 1, 2, 6, 7, 8, 9, 10, 11, 12, 13, 14, 16));
                // Brand and size for the first own listing come through into columns 5 and 6.
                Assert.Equal(new[] { "ユニクロ", "M" }, Cells(app, 0, 5, 6));
                // The fourth listing has no photos, so its first photo cell stays empty.
                Assert.Equal(new[] { "落札者", "ゆうパック", "3〜7日", "" }, Cells(app, 3, 9, 10, 11, 16));
                // After a run, textBox50 holds the top imported ID, which the next run treats as
                // where to stop.
                Assert.Equal("m10000000001", app.Get(() => app.C<TextBox>("textBox50").Text));

                // A newer listing: the next run stops at textBox50's ID and puts only the new item on top.
                var seed = AppHost.MarketState();
                ((JArray)seed["mercari"]["items"]).Add(JObject.Parse("{ id: 'm10000000009', name: '麦わら帽子', description: '夏用の帽子です。', category: ['レディース', '小物', 'ハンカチ']," +
                    " condition: '未使用に近い', payer: '送料込み(出品者負担)', method: 'クロネコヤマト', area: '静岡県', days: '1~2日で発送', price: 1500," +
                    " photos: [], status: 'on_sale', created: '2030-01-01T00:00:00' }"));
                // The new item's created date is later than every seeded item's, so it is the
                // newest listing.
                AppHost.ResetMarket(seed.ToString());
                app.Click("button82");
                Assert.Equal(new[] { "m10000000009", "m10000000001", "m10000000002", "m10000000003", "m10000000004" }, Ids(app));
                // The item's shipping method text is mapped to the grid's method wording, not
                // copied.
                Assert.Equal("宅急便（ヤマト）", Row(app, 0)[10]);
                Assert.Equal("m10000000009", app.Get(() => app.C<TextBox>("textBox50").Text));

                // Two newer listings keep the page's order on top, and the newest becomes the marker.
                foreach (var n in new[] { "10", "11" })
                    ((JArray)seed["mercari"]["items"]).Add(JObject.Parse("{ id: 'm100000000" + n + "', name: '帽子" + n + "', description: '', condition: '未使用に近い'," +
                        " payer: '送料込み(出品者負担)', method: 'ゆうパケット', area: '静岡県', days: '1~2日で発送', price: 1500, photos: [], status: 'on_sale', created: '2030-01-" + n + "T00:00:00' }"));
                AppHost.ResetMarket(seed.ToString());
                app.Click("button82");
                // Newer items go above the previous top row in the page's order, newest first.
                Assert.Equal(new[] { "m10000000011", "m10000000010", "m10000000009", "m10000000001" }, Ids(app).Take(4).ToArray());
                Assert.Equal("m10000000011", app.Get(() => app.C<TextBox>("textBox50").Text));

                // Days that are not a number: the message before anything is fetched.
                app.Set("textBox56", "abc");
                app.Click("button82");
                // The days check runs before any fetch.
                Assert.Contains("終了日(日後)を数字で設定してください。", app.Messages);
                // The count is still seven from the previous run, so the failed click left the
                // grid as it was.
                Assert.Equal(7, Ids(app).Length);
            }
        }

        [Fact]
        public void CategoryCombosListEachNextLevelFromTheSiteAndButton83WritesThePathIntoCheckedRows()
        {
            AppHost.ResetMarket();
            using (var app = new AppHost())
            {
                Start(app);
                app.Run(() =>
                {
                    var g = app.C<DataGridView>("dataGridView12");
                    // Only the first row is checked, so only it should receive the category.
                    g.Rows.Add(Yrow(true, "m1", "シャツ", "", "", "", "", "", "", "", "", "", "", "", "", ""));
                    g.Rows.Add(Yrow(false, "m2", "帽子", "", "", "", "", "", "", "", "", "", "", "", "", ""));
                });
                // Picking an item at each level fills the next combo with that level's children.
                Pick(app, "comboBox16", "ファッション");
                Assert.Equal(new[] { "レディースファッション", "メンズファッション", "ファッション小物" }, Items(app, "comboBox17"));
                Pick(app, "comboBox17", "レディースファッション");
                Assert.Equal(new[] { "トップス", "ワンピース" }, Items(app, "comboBox18"));
                Pick(app, "comboBox18", "トップス");
                Assert.Equal(new[] { "Tシャツ", "ニット、セーター" }, Items(app, "comboBox19"));
                Pick(app, "comboBox19", "Tシャツ");
                Assert.Equal(new[] { "半袖", "長袖" }, Items(app, "comboBox20"));
                Pick(app, "comboBox20", "半袖");
                // The sixth level is read from comboBox22.
                Assert.Equal(new[] { "Sサイズ", "Mサイズ", "Lサイズ" }, Items(app, "comboBox22"));
                Pick(app, "comboBox22", "Mサイズ");
                app.Click("button83");
                Assert.Contains("内容変更が完了しました。", app.Messages);
                // The six picked levels are joined with slashes into the category cell of checked
                // rows only.
                Assert.Equal("ファッション/レディースファッション/トップス/Tシャツ/半袖/Mサイズ", Row(app, 0)[4]);
                Assert.Equal("", Row(app, 1)[4]);
            }
        }

        [Fact]
        public void Button80ListsCheckedRowsWithTheirFieldsAndMarksRowsWithoutCategory()
        {
            AppHost.ResetMarket();
            using (var app = new AppHost())
            {
                Start(app);
                // Photo cells are relative to <working dir>\img, with backslashes kept in the file name here.
                File.WriteAllBytes(Environment.CurrentDirectory + @"\img\y1\y1_1.jpg", new byte[] { 1, 2, 3 });
                File.WriteAllBytes(Environment.CurrentDirectory + @"\img\y1\y1_2.jpg", new byte[] { 4, 5, 6, 7 });
                app.Run(() =>
                {
                    var g = app.C<DataGridView>("dataGridView12");
                    g.Rows.Add(Yrow(true, "y1", "Tシャツ 半袖 M", "綿100%です。\n一度着用しました。", "ファッション/レディースファッション/トップス/Tシャツ/半袖/Mサイズ",
                        "ユニクロ", "M", "目立った傷や汚れなし", "東京都", "出品者", "ヤフネコ!宅急便コンパクト", "2〜3日", End(1, "午後9時から午後10時"), "オークション", "1000", "3000",
                        "/y1/y1_1.jpg", "/y1/y1_2.jpg"));
                    // Unchecked, so it must not be listed even though its fields are complete.
                    g.Rows.Add(Yrow(false, "y2", "選ばない行", "", "その他/その他", "", "", "未使用", "東京都", "出品者", "ヤフネコ!ネコポス", "1〜2日", End(1, "午前1時から午前2時"), "オークション", "500", ""));
                    // Checked but with an empty category cell, so it is skipped and marked.
                    g.Rows.Add(Yrow(true, "y3", "カテゴリなし", "", "", "", "", "未使用", "東京都", "出品者", "ヤフネコ!ネコポス", "1〜2日", End(1, "午前1時から午前2時"), "オークション", "500", ""));
                    g.Rows.Add(Yrow(true, "y4", "iPhoneケース", "", "家電、AV、カメラ/携帯電話、スマートフォン/スマートフォンアクセサリー/ケース、カバー/iPhone用ケース",
                        "", "", "未使用", "北海道", "落札者", "クリックポスト", "3〜7日", End(3, "午前0時から午前1時"), "フリマ（定額）", "800", "800"));
                });
                // Either interval box empty: the message, nothing listed.
                app.Set("textBox55", "");
                app.Set("textBox51", "1");
                app.Click("button80");
                app.Set("textBox55", "0");
                app.Set("textBox51", "");
                app.Click("button80");
                Assert.Equal(2, app.Messages.Count(m => m == "出品間隔時間を設定してください。"));

                app.Set("textBox51", "1");
                app.Click("button80");
                Assert.Contains("出品処理が完了しました。", app.Messages);
                // The market records each submitted listing in order.
                var listed = (JArray)AppHost.MarketState()["yahoo"]["submitted"];
                // Only y1 and y4 are submitted; y2 is unchecked and y3 has no category.
                Assert.Equal(2, listed.Count);
                var a = listed[0];
                // The slash-separated category cell is sent as an array of levels.
                Assert.Equal(new[] { "ファッション", "レディースファッション", "トップス", "Tシャツ", "半袖", "Mサイズ" }, a["category"].ToObject<string[]>());
                Assert.Equal(new[] { "Tシャツ 半袖 M", "綿100%です。\n一度着用しました。", "ユニクロ", "M", "目立った傷や汚れなし", "東京都", "出品者", "2〜3日", "オークション", "1000", "3000" },
                    Fields(a, "title", "description", "brand", "size", "istatus", "locCd", "payer", "schedule", "salesmode", "startPrice", "bidOrBuyPrice"));
                // The end cell is split at the slash into a closing date and a closing time,
                // rejoined here for comparison.
                Assert.Equal(End(1, "午後9時から午後10時"), a["closingYMD"] + "/" + a["closingTime"]);
                Assert.Contains("ヤフネコ!宅急便コンパクト", a["ship"].ToObject<string[]>());
                using (var wc = new WebClient())
                    Assert.Equal(new byte[] { 4, 5, 6, 7 }, wc.DownloadData((string)a["photos"][1]));
                var b = listed[1];
                Assert.Equal(new[] { "iPhoneケース", "未使用", "北海道", "落札者", "3〜7日", "フリマ（定額）", "800" },
                    Fields(b, "title", "istatus", "locCd", "payer", "schedule", "salesmode", "buynowPrice"));
                Assert.Equal(End(3, "午前0時から午前1時"), b["closingYMD"] + "/" + b["closingTime"]);
                Assert.Contains("クリックポスト", b["ship"].ToObject<string[]>());
                // A row with no photo cells is sent with an empty photos array.
                Assert.Empty(b["photos"]);
                // Row 2 is y3, whose empty category cell is coloured yellow.
                Assert.Equal(Color.Yellow, app.Get(() => app.C<DataGridView>("dataGridView12").Rows[2].Cells[4].Style.BackColor));
            }
        }
    }
}
