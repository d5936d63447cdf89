using System;
using System.IO;
using System.Windows.Forms;

namespace AllInOneAutoMationTool
{
    /// <summary>
    /// accountList.csv（アカウント名,Chromeプロファイルフォルダ）を一覧で編集する画面。
    /// </summary>
    public class AccountAdmin : Form
    {
        private DataGridView dataGridView1;
        private Button button1;

        public AccountAdmin()
        {
            this.dataGridView1 = new DataGridView();
            this.button1 = new Button();
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Columns.Add("accountName", "アカウント名");
            this.dataGridView1.Columns.Add("profilePath", "プロファイルフォルダ");
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.button1.Name = "button1";
            this.button1.Text = "保存";
            this.button1.Dock = DockStyle.Bottom;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button1);
            this.Name = "AccountAdmin";
            this.Text = "アカウント管理";
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Load += new EventHandler(this.AccountAdmin_Load);
        }

        private string accountPath()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accountList.csv");
        }

        private void AccountAdmin_Load(object sender, EventArgs e)
        {
            if (File.Exists(accountPath()))
            {
                foreach (string line in File.ReadAllLines(accountPath(), System.Text.Encoding.Default))
                {
                    string[] values = line.Split(',');
                    dataGridView1.Rows.Add(values[0], values.Length > 1 ? values[1] : "");
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            using (StreamWriter sw = new StreamWriter(accountPath(), false, System.Text.Encoding.Default))
            {
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    if (row.IsNewRow || row.Cells[0].Value == null || row.Cells[0].Value.ToString() == "") continue;
                    sw.WriteLine(row.Cells[0].Value + "," + row.Cells[1].Value);
                }
            }
            MessageBox.Show("保存しました。");
        }
    }
}
