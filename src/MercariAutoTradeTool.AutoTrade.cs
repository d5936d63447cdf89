using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Sheets.v4;
using Google.Apis.Sheets.v4.Data;
using Google.Apis.Util.Store;
using OpenQA.Selenium;
using Keys = OpenQA.Selenium.Keys;

namespace AllInOneAutoMationTool
{
    public partial class MercariAutoTradeTool : Form
    {
        /// <summary>
        /// 自動取引の1回分（comboBox28のアカウント）。取引中の発送待ちで出力シート（textBox66/67）に未記録の取引を
        /// シートの最後の行の次に記録し、取引メッセージ（checkBox3）と再出品（checkBox6）を行う。続けて評価待ちを評価し
        /// （checkBox5）、シートが発送連絡待ちの取引に発送通知をして発送連絡済みにする（checkBox4）。
        /// </summary>
        private void StartAutoResell()
        {
            // アカウントが変わったらブラウザを閉じ、button26でそのアカウントのプロファイルで開き直す
            if (webDriver != null && currentAccount != comboBox28.Text)
            {
                try { webDriver.Quit(); } catch { }
                webDriver = null;
            }
            button26_Click(null, null);
            getSelledItemIDListFromSpreadSheet();

            UserCredential credential;
            using (var stream = new FileStream("client_secret.json", FileMode.Open, FileAccess.Read))
            {
                credential = GoogleWebAuthorizationBroker.AuthorizeAsync(GoogleClientSecrets.Load(stream).Secrets, Scopes, "user", CancellationToken.None,
                    new FileDataStore(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".credentials/sheets.googleapis.com-dotnet-quickstart.json"), true)).Result;
            }
            var service = new SheetsService(new BaseClientService.Initializer { HttpClientInitializer = credential, ApplicationName = "test" });
            string sheetId = textBox66.Text.Replace("https://docs.google.com/spreadsheets/d/", "").Split('/')[0];
            IList<IList<object>> rows = service.Spreadsheets.Values.Get(sheetId, textBox67.Text + "!A:O").Execute().Values ?? new List<IList<object>>();
            int nextRow = rows.Count + 1;
            void Write(string cell, params object[] values)
            {
                var update = service.Spreadsheets.Values.Update(new ValueRange { Values = new List<IList<object>> { values } }, sheetId, textBox67.Text + "!" + cell);
                update.ValueInputOption = SpreadsheetsResource.ValuesResource.UpdateRequest.ValueInputOptionEnum.RAW;
                update.Execute();
            }

            // 取引中の一覧（button88と同じ。もっと見るを押し切り、各取引の3行目が状態）
            webDriver.Url = "https://jp.mercari.com/mypage/listings/in_progress";
            while (webDriver.FindElements(By.Id("inTransaction")).Count == 0) { }
            IWebElement list = webDriver.FindElement(By.Id("inTransaction"));
            while (list.FindElements(By.CssSelector("div[class='sc-bcb083e9-0 dKceNi'] button")).Count > 0)
            {
                list.FindElement(By.CssSelector("div[class='sc-bcb083e9-0 dKceNi'] button")).SendKeys(Keys.Enter);
                Thread.Sleep(5000);
            }
            var waiting = new List<string>();
            var rating = new List<string>();
            foreach (IWebElement item in list.FindElements(By.TagName("mer-list-item")))
            {
                string[] lines = item.Text.Replace("\r\n", "\n").Split('\n');
                string id = item.FindElement(By.TagName("a")).GetAttribute("href").Split('/').Last();
                if (lines.Length > 2 && lines[2].Contains("発送待ち")) waiting.Add(id);
                if (lines.Length > 2 && lines[2] == "評価待ち") rating.Add(id);
            }

            // 取引画面を開く。2件目からはautoSellMercariと同じくtextBox1秒＋1～textBox37秒待つ
            bool first = true;
            void Open(string id)
            {
                if (!first) Thread.Sleep(1000 * (int.Parse(textBox1.Text) + new Random().Next(1, int.Parse(textBox37.Text))));
                first = false;
                webDriver.Url = "https://jp.mercari.com/transaction/" + id;
                while (webDriver.FindElements(By.Id("transaction-sidebar")).Count == 0) { }
            }
            // 同じメッセージがまだなければチャットで送る（一括送信と同じ）
            void Chat(string message)
            {
                IWebElement chat = webDriver.FindElement(By.CssSelector("div[data-testid='transaction:chat']"));
                if (chat.FindElements(By.TagName("mer-text")).Any(m => m.Text.Contains(message))) return;
                chat.FindElement(By.Name("chat")).SendKeys(message);
                chat.FindElement(By.CssSelector("div[intent='secondary'] button")).SendKeys(Keys.Enter);
            }
            // 文字がlabelのdivのボタンを押し、2秒後に確認ダイアログのボタンを押す（button88/89と同じ）
            void Press(string label)
            {
                IWebElement div = webDriver.FindElements(By.TagName("div")).FirstOrDefault(d => d.Text == label);
                if (div == null) return;
                div.FindElement(By.TagName("button")).SendKeys(Keys.Enter);
                Thread.Sleep(2000);
                webDriver.FindElement(By.CssSelector("div[data-testid='dialog-action-button'] button")).SendKeys(Keys.Enter);
            }

            foreach (string id in waiting.Where(w => !selledItemIdList.Contains(w)))
            {
                Open(id);
                IWebElement side = webDriver.FindElement(By.Id("transaction-sidebar"));
                string name = side.FindElement(By.TagName("mer-list")).Text.Replace("\r\n", "\n").Split('\n')[0];
                string date = "";
                string[] to = { "", "", "" };
                var titles = side.FindElements(By.CssSelector("span[slot='title']"));
                for (int j = 0; j < titles.Count; j++)
                {
                    if (titles[j].Text == "購入日時") date = side.FindElements(By.CssSelector("span[slot='body']"))[j].Text.Split(' ')[0];
                    if (titles[j].Text == "お届け先") to = side.FindElements(By.CssSelector("span[slot='body']"))[j].Text.Replace("\r\n", "\n").Split('\n');
                }
                // お届け先は郵便番号、住所、「氏名 様」の行。氏名は3行目か4行目（button64と同じ）
                int n = to.Length > 3 && to[3].Contains(" 様") ? 3 : 2;
                if (checkBox3.Checked) Chat(textBox77.Text);
                // A ID、F 購入日、G 状態、H 氏名、I 郵便番号、J 住所、O 内容品（getReadySendListが読む列）
                Write("A" + nextRow++, id, null, null, null, null, date, "発送待ち", to[n].Replace(" 様", ""), to[0], string.Concat(to.Skip(1).Take(n - 1)), null, null, null, null, name);
                selledItemIdList.Add(id);
                toolStripStatusLabel1.Text = "【" + DateTime.Now.ToString() + "】：アカウント【" + comboBox28.Text + "】の取引【" + id + "】を記録しました。";
                if (checkBox6.Checked)
                {
                    // 売れた商品をDoReSellの再出品で出品し直す（売れた商品には削除の手順で消すものがない）
                    comboBox13.Text = "出品中商品から再出品";
                    DataGridViewRow row = dataGridView5.Rows[dataGridView5.Rows.Add(true, "再出品", id, name)];
                    getReSellItemData(id, row);
                    DoReSell();
                }
            }
            if (checkBox5.Checked)
            {
                foreach (string id in rating)
                {
                    Open(id);
                    webDriver.FindElement(By.CssSelector("mer-textarea[data-testid='transaction:evaluation-textarea']")).SendKeys(textBox69.Text);
                    Press("評価を投稿する");
                }
            }
            if (checkBox4.Checked)
            {
                // シートで発送連絡待ちの取引に発送連絡メッセージと発送通知を送り、発送連絡済みにする（button88と同じ）
                for (int k = 0; k < rows.Count; k++)
                {
                    if (rows[k].Count < 7 || rows[k][6].ToString() != "発送連絡待ち" || !waiting.Contains(rows[k][0].ToString())) continue;
                    Open(rows[k][0].ToString());
                    Chat(textBox68.Text);
                    Press("商品の発送をしたので、発送通知をする");
                    Write("G" + (k + 1), "発送連絡済み");
                }
            }
        }

        /// <summary>
        /// ヤフオク出品フォームの count 番目の画像入力にファイルを添付する。
        /// </summary>
        private void uploadFileYahoo(string path)
        {
            webDriver.FindElements(By.Name("ImageFile"))[count].SendKeys(path);
            count++;
        }

        /// <summary>
        /// カテゴリ選択を開き、空でない階層を順に選ぶ。#acMdCateList に次の階層の一覧が表示される。
        /// </summary>
        private void getYahooCategory(string category1, string category2, string category3, string category4, string category5, string category6)
        {
            ((IJavaScriptExecutor)webDriver).ExecuteScript("document.getElementById('acMdCateChange').click();");
            foreach (string category in new string[] { category1, category2, category3, category4, category5, category6 })
            {
                if (category == "")
                {
                    break;
                }
                foreach (IWebElement li in webDriver.FindElement(By.Id("acMdCateList")).FindElements(By.TagName("li")))
                {
                    if (li.Text == category)
                    {
                        li.Click();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// カテゴリの階層を順に選び、最後に選んだカテゴリに決定する。
        /// </summary>
        private void setYahooCategory(string category1, string category2, string category3, string category4, string category5, string category6)
        {
            getYahooCategory(category1, category2, category3, category4, category5, category6);
            webDriver.FindElement(By.Id("acMdCateDecide")).Click();
        }

        /// <summary>
        /// セルのURLの画像を img\&lt;key&gt;\ にダウンロードし、セルをそのパスに置き換える。
        /// </summary>
        private void downloadImgFile(DataGridViewCell cell, string key)
        {
            string url = cell.Value.ToString();
            string savepath = AppDomain.CurrentDomain.BaseDirectory + "\\img\\" + key;
            if (!Directory.Exists(savepath))
            {
                Directory.CreateDirectory(savepath);
            }
            string path = savepath + "\\" + Path.GetFileName(new Uri(url).LocalPath);
            using (WebClient wc = new WebClient())
            {
                wc.DownloadFile(url, path);
            }
            cell.Value = path;
        }
    }
}
