/*
 * Checks startup and settings. The first test writes the account list, checks the combos filled at
 * load, saves settings through the menu, and then makes a second instance restore those settings
 * and the chosen account. The second test adds an account in the AccountAdmin form and expects the
 * main combo to offer it after the account menu is opened again.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AllInOneAutoMationTool.Tests
{
    public class StartTests
    {
        [Fact]
        public void FormLoadSetsCombosLoadsAccountsAndRestoresSavedSettings()
        {
            // Each line is an account name and a profile path separated by a comma. These two
            // lines give the two combo entries.
            File.WriteAllText(Path.Combine(AppHost.Dir, "accountList.csv"), "shop1,/tmp/profile1\nshop2,/tmp/profile2\n");
            using (var app = new AppHost())
            {
                Assert.Equal(2, app.Get(() => app.C<ComboBox>("comboBox8").SelectedIndex));
                Assert.Equal(9, app.Get(() => app.C<ComboBox>("comboBox12").SelectedIndex));
                Assert.Equal(new object[] { "shop1", "shop2" }, app.Get(() => { var l = new object[2]; app.C<ComboBox>("comboBox28").Items.CopyTo(l, 0); return l; }));
                Assert.True(app.Get(() => app.C<Button>("button26").Enabled));
                // tabPage3 is not among the tabs after load.
                Assert.Equal(-1, app.Get(() => app.C<TabControl>("tabControl1").TabPages.IndexOfKey("tabPage3")));
                app.Set("textBox66", "sheet-id-1");
                app.Set("textBox77", "ご購入ありがとうございます");
                app.Set("textBox4", "/tmp/list.xlsx");
                app.Click("設定を保存するToolStripMenuItem");
                app.Run(() => app.C<ComboBox>("comboBox28").SelectedIndex = 1);   // saved by closing
            }
            // Settings are reloaded between the two instances, and the second instance must then
            // show what the first one saved.
            AppHost.ReloadSettings();
            using (var app = new AppHost())
            {
                Assert.Equal("shop2", app.Get(() => app.C<ComboBox>("comboBox28").Text));
                // currentAccount reads the selected account's name, shop2 here.
                Assert.Equal("shop2", app.C<string>("currentAccount"));
                Assert.Equal("sheet-id-1", app.Get(() => app.C<TextBox>("textBox66").Text));
                Assert.Equal("ご購入ありがとうございます", app.Get(() => app.C<TextBox>("textBox77").Text));
                Assert.Equal("/tmp/list.xlsx", app.Get(() => app.C<TextBox>("textBox4").Text));
            }
        }

        [Fact]
        public void AccountSavedInAccountAdminIsOfferedAfterAccountMenuIsUsedAgain()
        {
            File.WriteAllText(Path.Combine(AppHost.Dir, "accountList.csv"), "shop1,/tmp/profile1\n");
            using (var app = new AppHost())
            {
                app.Click("アカウント管理ToolStripMenuItem");
                // Waits until a form named AccountAdmin is open. Its grid lists the accounts from
                // the CSV.
                var admin = AppHost.WaitFor(() => Application.OpenForms["AccountAdmin"] ?? (Form)null);
                app.Run(() =>
                {
                    var grid = (DataGridView)admin.Controls["dataGridView1"];
                    Assert.Equal("shop1", grid.Rows[0].Cells[0].Value);
                    grid.Rows.Add("shop2", "/tmp/profile2");
                    ((Button)admin.Controls["button1"]).PerformClick();
                    admin.Close();
                });
                Assert.Contains("保存しました。", app.Messages);
                app.Click("アカウント管理ToolStripMenuItem");
                // Opening the account menu again reloads comboBox28 from the saved list.
                Assert.Contains("shop2", app.Get(() => app.C<ComboBox>("comboBox28").Items.Cast<string>().ToList()));
                app.Run(() => Application.OpenForms["AccountAdmin"].Close());
            }
            // The file on disk keeps the new account line after the program closes.
            Assert.Contains("shop2,/tmp/profile2", File.ReadAllLines(Path.Combine(AppHost.Dir, "accountList.csv")));
        }
    }
}
