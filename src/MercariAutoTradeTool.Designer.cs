namespace AllInOneAutoMationTool
{
    partial class MercariAutoTradeTool
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.設定を保存するToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.アカウント管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョンToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ライセンスキーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.tabPage16 = new System.Windows.Forms.TabPage();
            this.tabPage17 = new System.Windows.Forms.TabPage();
            this.tabPage18 = new System.Windows.Forms.TabPage();
            this.tabPage19 = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label101 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.button6 = new System.Windows.Forms.Button();
            this.label102 = new System.Windows.Forms.Label();
            this.textBox76 = new System.Windows.Forms.TextBox();
            this.label103 = new System.Windows.Forms.Label();
            this.textBox75 = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.label104 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label105 = new System.Windows.Forms.Label();
            this.textBox37 = new System.Windows.Forms.TextBox();
            this.label106 = new System.Windows.Forms.Label();
            this.comboBox25 = new System.Windows.Forms.ComboBox();
            this.textBox61 = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.textBox60 = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.textBox59 = new System.Windows.Forms.TextBox();
            this.button8 = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.dgv2c00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2c01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2c02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2c03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2c04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2c05 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2c06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2c07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2c08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2c09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2c10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2c11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2c12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2c13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2c14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2c15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2c16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2c17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2c18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2c19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2c20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2c21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2c22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2c23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2c24 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgv2c25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label107 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.button18 = new System.Windows.Forms.Button();
            this.button17 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.label108 = new System.Windows.Forms.Label();
            this.textBox38 = new System.Windows.Forms.TextBox();
            this.button10 = new System.Windows.Forms.Button();
            this.label109 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label110 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.button12 = new System.Windows.Forms.Button();
            this.label111 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.label112 = new System.Windows.Forms.Label();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.button20 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label113 = new System.Windows.Forms.Label();
            this.comboBox10 = new System.Windows.Forms.ComboBox();
            this.label114 = new System.Windows.Forms.Label();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.button21 = new System.Windows.Forms.Button();
            this.button25 = new System.Windows.Forms.Button();
            this.button24 = new System.Windows.Forms.Button();
            this.label115 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.label116 = new System.Windows.Forms.Label();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.label117 = new System.Windows.Forms.Label();
            this.textBox22 = new System.Windows.Forms.TextBox();
            this.label118 = new System.Windows.Forms.Label();
            this.textBox21 = new System.Windows.Forms.TextBox();
            this.label119 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label120 = new System.Windows.Forms.Label();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.button19 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.dgv3c00 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgv3c01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv3c02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv3c03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv3c04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv3c05 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv3c06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv3c07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv3c08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv3c09 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgv3c10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv3c11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv3c12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv3c13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv3c14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.label121 = new System.Windows.Forms.Label();
            this.comboBox13 = new System.Windows.Forms.ComboBox();
            this.label122 = new System.Windows.Forms.Label();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.label123 = new System.Windows.Forms.Label();
            this.textBox33 = new System.Windows.Forms.TextBox();
            this.label124 = new System.Windows.Forms.Label();
            this.textBox45 = new System.Windows.Forms.TextBox();
            this.button30 = new System.Windows.Forms.Button();
            this.label125 = new System.Windows.Forms.Label();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.button35 = new System.Windows.Forms.Button();
            this.button33 = new System.Windows.Forms.Button();
            this.UpButton = new System.Windows.Forms.Button();
            this.DownButton = new System.Windows.Forms.Button();
            this.label126 = new System.Windows.Forms.Label();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.button32 = new System.Windows.Forms.Button();
            this.button31 = new System.Windows.Forms.Button();
            this.button29 = new System.Windows.Forms.Button();
            this.label127 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label128 = new System.Windows.Forms.Label();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.button15 = new System.Windows.Forms.Button();
            this.button28 = new System.Windows.Forms.Button();
            this.dataGridView5 = new System.Windows.Forms.DataGridView();
            this.dgv5c00 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgv5c01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5c02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5c03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5c04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5c05 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5c06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5c07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5c08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5c09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5c10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5c11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5c12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5c13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5c14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5c15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5c16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5c17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5c18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5c19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5c20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5c21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5c22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5c23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5c24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5c25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comboBox11 = new System.Windows.Forms.ComboBox();
            this.comboBox12 = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.label129 = new System.Windows.Forms.Label();
            this.StartDatePicker = new System.Windows.Forms.DateTimePicker();
            this.label130 = new System.Windows.Forms.Label();
            this.StartTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label131 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label132 = new System.Windows.Forms.Label();
            this.comboBox9 = new System.Windows.Forms.ComboBox();
            this.textBox34 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.textBox36 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.textBox35 = new System.Windows.Forms.TextBox();
            this.AddButton = new System.Windows.Forms.Button();
            this.DeleteButton = new System.Windows.Forms.Button();
            this.label133 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label134 = new System.Windows.Forms.Label();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.label135 = new System.Windows.Forms.Label();
            this.textBox42 = new System.Windows.Forms.TextBox();
            this.label136 = new System.Windows.Forms.Label();
            this.textBox41 = new System.Windows.Forms.TextBox();
            this.label137 = new System.Windows.Forms.Label();
            this.textBox40 = new System.Windows.Forms.TextBox();
            this.label138 = new System.Windows.Forms.Label();
            this.textBox39 = new System.Windows.Forms.TextBox();
            this.label139 = new System.Windows.Forms.Label();
            this.textBox62 = new System.Windows.Forms.TextBox();
            this.label140 = new System.Windows.Forms.Label();
            this.textBox63 = new System.Windows.Forms.TextBox();
            this.label141 = new System.Windows.Forms.Label();
            this.textBox64 = new System.Windows.Forms.TextBox();
            this.label142 = new System.Windows.Forms.Label();
            this.textBox65 = new System.Windows.Forms.TextBox();
            this.button39 = new System.Windows.Forms.Button();
            this.button96 = new System.Windows.Forms.Button();
            this.button40 = new System.Windows.Forms.Button();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.label143 = new System.Windows.Forms.Label();
            this.textBox53 = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.CountLabel = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dgv1c00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1c01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1c02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1c03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1c04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1c05 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1c06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1c07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.label144 = new System.Windows.Forms.Label();
            this.comboBox26 = new System.Windows.Forms.ComboBox();
            this.button64 = new System.Windows.Forms.Button();
            this.button65 = new System.Windows.Forms.Button();
            this.button63 = new System.Windows.Forms.Button();
            this.button62 = new System.Windows.Forms.Button();
            this.button88 = new System.Windows.Forms.Button();
            this.button89 = new System.Windows.Forms.Button();
            this.label145 = new System.Windows.Forms.Label();
            this.textBox72 = new System.Windows.Forms.TextBox();
            this.label146 = new System.Windows.Forms.Label();
            this.textBox71 = new System.Windows.Forms.TextBox();
            this.label147 = new System.Windows.Forms.Label();
            this.textBox70 = new System.Windows.Forms.TextBox();
            this.label148 = new System.Windows.Forms.Label();
            this.textBox74 = new System.Windows.Forms.TextBox();
            this.label149 = new System.Windows.Forms.Label();
            this.textBox73 = new System.Windows.Forms.TextBox();
            this.dataGridView9 = new System.Windows.Forms.DataGridView();
            this.dgv9c00 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgv9c01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv9c02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv9c03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv9c04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv9c05 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv9c06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv9c07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.button3 = new System.Windows.Forms.Button();
            this.button87 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.dataGridView4 = new System.Windows.Forms.DataGridView();
            this.dgv4c00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4c01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4c02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4c03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4c04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4c05 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4c06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4c07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4c08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4c09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4c10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4c11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4c12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4c13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4c14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4c15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4c16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4c17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4c18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4c19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4c20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4c21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4c22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4c23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4c24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.label150 = new System.Windows.Forms.Label();
            this.comboBox28 = new System.Windows.Forms.ComboBox();
            this.label151 = new System.Windows.Forms.Label();
            this.comboBox29 = new System.Windows.Forms.ComboBox();
            this.label152 = new System.Windows.Forms.Label();
            this.textBox66 = new System.Windows.Forms.TextBox();
            this.label153 = new System.Windows.Forms.Label();
            this.textBox67 = new System.Windows.Forms.TextBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.label154 = new System.Windows.Forms.Label();
            this.textBox77 = new System.Windows.Forms.TextBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.label155 = new System.Windows.Forms.Label();
            this.textBox68 = new System.Windows.Forms.TextBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.label156 = new System.Windows.Forms.Label();
            this.textBox69 = new System.Windows.Forms.TextBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.label91 = new System.Windows.Forms.Label();
            this.textBox86 = new System.Windows.Forms.TextBox();
            this.button98 = new System.Windows.Forms.Button();
            this.button99 = new System.Windows.Forms.Button();
            this.button91 = new System.Windows.Forms.Button();
            this.button90 = new System.Windows.Forms.Button();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.label157 = new System.Windows.Forms.Label();
            this.textBox85 = new System.Windows.Forms.TextBox();
            this.button95 = new System.Windows.Forms.Button();
            this.label158 = new System.Windows.Forms.Label();
            this.textBox78 = new System.Windows.Forms.TextBox();
            this.label159 = new System.Windows.Forms.Label();
            this.textBox79 = new System.Windows.Forms.TextBox();
            this.button94 = new System.Windows.Forms.Button();
            this.button92 = new System.Windows.Forms.Button();
            this.label160 = new System.Windows.Forms.Label();
            this.textBox84 = new System.Windows.Forms.TextBox();
            this.label161 = new System.Windows.Forms.Label();
            this.textBox83 = new System.Windows.Forms.TextBox();
            this.label162 = new System.Windows.Forms.Label();
            this.comboBox27 = new System.Windows.Forms.ComboBox();
            this.textBox82 = new System.Windows.Forms.TextBox();
            this.label86 = new System.Windows.Forms.Label();
            this.textBox81 = new System.Windows.Forms.TextBox();
            this.label85 = new System.Windows.Forms.Label();
            this.textBox80 = new System.Windows.Forms.TextBox();
            this.button93 = new System.Windows.Forms.Button();
            this.dataGridView10 = new System.Windows.Forms.DataGridView();
            this.dgv10c00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c05 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv10c25 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgv10c26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            this.label163 = new System.Windows.Forms.Label();
            this.textBox48 = new System.Windows.Forms.TextBox();
            this.button38 = new System.Windows.Forms.Button();
            this.label164 = new System.Windows.Forms.Label();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.label165 = new System.Windows.Forms.Label();
            this.textBox47 = new System.Windows.Forms.TextBox();
            this.button36 = new System.Windows.Forms.Button();
            this.label166 = new System.Windows.Forms.Label();
            this.textBox46 = new System.Windows.Forms.TextBox();
            this.dataGridView6 = new System.Windows.Forms.DataGridView();
            this.dgv6c00 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgv6c01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6c02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6c03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6c04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6c05 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6c06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6c07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6c08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6c09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6c10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6c11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6c12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6c13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6c14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6c15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6c16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6c17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6c18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6c19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6c20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6c21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6c22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6c23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6c24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv6c25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
            this.label167 = new System.Windows.Forms.Label();
            this.textBox23 = new System.Windows.Forms.TextBox();
            this.label168 = new System.Windows.Forms.Label();
            this.textBox24 = new System.Windows.Forms.TextBox();
            this.button41 = new System.Windows.Forms.Button();
            this.button84 = new System.Windows.Forms.Button();
            this.button49 = new System.Windows.Forms.Button();
            this.label169 = new System.Windows.Forms.Label();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.label170 = new System.Windows.Forms.Label();
            this.textBox28 = new System.Windows.Forms.TextBox();
            this.button45 = new System.Windows.Forms.Button();
            this.label171 = new System.Windows.Forms.Label();
            this.textBox27 = new System.Windows.Forms.TextBox();
            this.label172 = new System.Windows.Forms.Label();
            this.textBox26 = new System.Windows.Forms.TextBox();
            this.button44 = new System.Windows.Forms.Button();
            this.button43 = new System.Windows.Forms.Button();
            this.label173 = new System.Windows.Forms.Label();
            this.textBox25 = new System.Windows.Forms.TextBox();
            this.button42 = new System.Windows.Forms.Button();
            this.button46 = new System.Windows.Forms.Button();
            this.button47 = new System.Windows.Forms.Button();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.label174 = new System.Windows.Forms.Label();
            this.textBox30 = new System.Windows.Forms.TextBox();
            this.button51 = new System.Windows.Forms.Button();
            this.button48 = new System.Windows.Forms.Button();
            this.button50 = new System.Windows.Forms.Button();
            this.label175 = new System.Windows.Forms.Label();
            this.textBox29 = new System.Windows.Forms.TextBox();
            this.button52 = new System.Windows.Forms.Button();
            this.dataGridView7 = new System.Windows.Forms.DataGridView();
            this.dgv7c00 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgv7c01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv7c02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv7c03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv7c04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv7c05 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv7c06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv7c07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv7c08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv7c09 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgv7c10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv7c11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv7c12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv7c13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
            this.label176 = new System.Windows.Forms.Label();
            this.textBox54 = new System.Windows.Forms.TextBox();
            this.label177 = new System.Windows.Forms.Label();
            this.textBox58 = new System.Windows.Forms.TextBox();
            this.button85 = new System.Windows.Forms.Button();
            this.button86 = new System.Windows.Forms.Button();
            this.button59 = new System.Windows.Forms.Button();
            this.label178 = new System.Windows.Forms.Label();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.button55 = new System.Windows.Forms.Button();
            this.button54 = new System.Windows.Forms.Button();
            this.button57 = new System.Windows.Forms.Button();
            this.label179 = new System.Windows.Forms.Label();
            this.textBox31 = new System.Windows.Forms.TextBox();
            this.button56 = new System.Windows.Forms.Button();
            this.dataGridView8 = new System.Windows.Forms.DataGridView();
            this.dgv8c00 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgv8c01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8c02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8c03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8c04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8c05 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8c06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8c07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8c08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8c09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8c10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8c11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8c12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8c13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8c14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8c15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8c16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8c17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8c18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8c19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8c20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8c21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8c22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8c23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8c24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv8c25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel12 = new System.Windows.Forms.FlowLayoutPanel();
            this.label180 = new System.Windows.Forms.Label();
            this.textBox57 = new System.Windows.Forms.TextBox();
            this.label181 = new System.Windows.Forms.Label();
            this.textBox50 = new System.Windows.Forms.TextBox();
            this.button82 = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.label182 = new System.Windows.Forms.Label();
            this.textBox56 = new System.Windows.Forms.TextBox();
            this.label183 = new System.Windows.Forms.Label();
            this.comboBox14 = new System.Windows.Forms.ComboBox();
            this.label184 = new System.Windows.Forms.Label();
            this.comboBox15 = new System.Windows.Forms.ComboBox();
            this.label185 = new System.Windows.Forms.Label();
            this.comboBox16 = new System.Windows.Forms.ComboBox();
            this.label186 = new System.Windows.Forms.Label();
            this.comboBox17 = new System.Windows.Forms.ComboBox();
            this.label187 = new System.Windows.Forms.Label();
            this.comboBox18 = new System.Windows.Forms.ComboBox();
            this.label188 = new System.Windows.Forms.Label();
            this.comboBox19 = new System.Windows.Forms.ComboBox();
            this.label189 = new System.Windows.Forms.Label();
            this.comboBox20 = new System.Windows.Forms.ComboBox();
            this.label190 = new System.Windows.Forms.Label();
            this.comboBox22 = new System.Windows.Forms.ComboBox();
            this.label191 = new System.Windows.Forms.Label();
            this.comboBox21 = new System.Windows.Forms.ComboBox();
            this.label192 = new System.Windows.Forms.Label();
            this.comboBox23 = new System.Windows.Forms.ComboBox();
            this.label193 = new System.Windows.Forms.Label();
            this.comboBox24 = new System.Windows.Forms.ComboBox();
            this.button83 = new System.Windows.Forms.Button();
            this.button75 = new System.Windows.Forms.Button();
            this.button76 = new System.Windows.Forms.Button();
            this.button81 = new System.Windows.Forms.Button();
            this.label194 = new System.Windows.Forms.Label();
            this.textBox52 = new System.Windows.Forms.TextBox();
            this.button79 = new System.Windows.Forms.Button();
            this.button77 = new System.Windows.Forms.Button();
            this.button78 = new System.Windows.Forms.Button();
            this.label195 = new System.Windows.Forms.Label();
            this.textBox55 = new System.Windows.Forms.TextBox();
            this.label196 = new System.Windows.Forms.Label();
            this.textBox51 = new System.Windows.Forms.TextBox();
            this.button80 = new System.Windows.Forms.Button();
            this.dataGridView12 = new System.Windows.Forms.DataGridView();
            this.dgv12c00 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgv12c01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12c02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12c03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12c04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12c05 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12c06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12c07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12c08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12c09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12c10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12c11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12c12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12c13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12c14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12c15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12c16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12c17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12c18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12c19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12c20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12c21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12c22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12c23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12c24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv12c25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel13 = new System.Windows.Forms.FlowLayoutPanel();
            this.label197 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.button97 = new System.Windows.Forms.Button();
            this.button26 = new System.Windows.Forms.Button();
            this.button100 = new System.Windows.Forms.Button();
            this.label198 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label199 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.button53 = new System.Windows.Forms.Button();
            this.button27 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.tabPage14.SuspendLayout();
            this.tabPage15.SuspendLayout();
            this.tabPage16.SuspendLayout();
            this.tabPage17.SuspendLayout();
            this.tabPage18.SuspendLayout();
            this.tabPage19.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.flowLayoutPanel9.SuspendLayout();
            this.flowLayoutPanel10.SuspendLayout();
            this.flowLayoutPanel11.SuspendLayout();
            this.flowLayoutPanel12.SuspendLayout();
            this.flowLayoutPanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView12)).BeginInit();
            this.SuspendLayout();
            //
            // menuStrip1
            //
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.ファイルToolStripMenuItem,
                this.管理ToolStripMenuItem,
                this.ヘルプToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1280, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            //
            // ファイルToolStripMenuItem
            //
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.設定を保存するToolStripMenuItem,
                this.終了ToolStripMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(60, 22);
            this.ファイルToolStripMenuItem.Text = "ファイル";
            //
            // 設定を保存するToolStripMenuItem
            //
            this.設定を保存するToolStripMenuItem.Name = "設定を保存するToolStripMenuItem";
            this.設定を保存するToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.設定を保存するToolStripMenuItem.Text = "設定を保存する";
            this.設定を保存するToolStripMenuItem.Click += new System.EventHandler(this.設定を保存するToolStripMenuItem_Click);
            //
            // 終了ToolStripMenuItem
            //
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            this.終了ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.終了ToolStripMenuItem.Text = "終了";
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            //
            // 管理ToolStripMenuItem
            //
            this.管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.アカウント管理ToolStripMenuItem});
            this.管理ToolStripMenuItem.Name = "管理ToolStripMenuItem";
            this.管理ToolStripMenuItem.Size = new System.Drawing.Size(60, 22);
            this.管理ToolStripMenuItem.Text = "管理";
            //
            // アカウント管理ToolStripMenuItem
            //
            this.アカウント管理ToolStripMenuItem.Name = "アカウント管理ToolStripMenuItem";
            this.アカウント管理ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.アカウント管理ToolStripMenuItem.Text = "アカウント管理";
            this.アカウント管理ToolStripMenuItem.Click += new System.EventHandler(this.アカウント管理ToolStripMenuItem_Click);
            //
            // ヘルプToolStripMenuItem
            //
            this.ヘルプToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.バージョンToolStripMenuItem,
                this.ライセンスキーToolStripMenuItem});
            this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
            this.ヘルプToolStripMenuItem.Size = new System.Drawing.Size(60, 22);
            this.ヘルプToolStripMenuItem.Text = "ヘルプ";
            //
            // バージョンToolStripMenuItem
            //
            this.バージョンToolStripMenuItem.Name = "バージョンToolStripMenuItem";
            this.バージョンToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.バージョンToolStripMenuItem.Text = "バージョン";
            this.バージョンToolStripMenuItem.Click += new System.EventHandler(this.バージョンToolStripMenuItem_Click);
            //
            // ライセンスキーToolStripMenuItem
            //
            this.ライセンスキーToolStripMenuItem.Name = "ライセンスキーToolStripMenuItem";
            this.ライセンスキーToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ライセンスキーToolStripMenuItem.Text = "ライセンスキー";
            //
            // statusStrip1
            //
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 778);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1280, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            //
            // toolStripStatusLabel1
            //
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatusLabel1.Text = "";
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Controls.Add(this.tabPage12);
            this.tabControl1.Controls.Add(this.tabPage13);
            this.tabControl1.Controls.Add(this.tabPage14);
            this.tabControl1.Controls.Add(this.tabPage15);
            this.tabControl1.Controls.Add(this.tabPage16);
            this.tabControl1.Controls.Add(this.tabPage17);
            this.tabControl1.Controls.Add(this.tabPage18);
            this.tabControl1.Controls.Add(this.tabPage19);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1280, 754);
            this.tabControl1.TabIndex = 0;
            //
            // tabPage1
            //
            this.tabPage1.Controls.Add(this.dataGridView2);
            this.tabPage1.Controls.Add(this.flowLayoutPanel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1272, 728);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "メルカリ出品";
            this.tabPage1.UseVisualStyleBackColor = true;
            //
            // flowLayoutPanel1
            //
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.label101);
            this.flowLayoutPanel1.Controls.Add(this.textBox4);
            this.flowLayoutPanel1.Controls.Add(this.button6);
            this.flowLayoutPanel1.Controls.Add(this.label102);
            this.flowLayoutPanel1.Controls.Add(this.textBox76);
            this.flowLayoutPanel1.Controls.Add(this.label103);
            this.flowLayoutPanel1.Controls.Add(this.textBox75);
            this.flowLayoutPanel1.Controls.Add(this.button4);
            this.flowLayoutPanel1.Controls.Add(this.button7);
            this.flowLayoutPanel1.Controls.Add(this.label104);
            this.flowLayoutPanel1.Controls.Add(this.textBox1);
            this.flowLayoutPanel1.Controls.Add(this.label105);
            this.flowLayoutPanel1.Controls.Add(this.textBox37);
            this.flowLayoutPanel1.Controls.Add(this.label106);
            this.flowLayoutPanel1.Controls.Add(this.comboBox25);
            this.flowLayoutPanel1.Controls.Add(this.textBox61);
            this.flowLayoutPanel1.Controls.Add(this.label61);
            this.flowLayoutPanel1.Controls.Add(this.textBox60);
            this.flowLayoutPanel1.Controls.Add(this.label60);
            this.flowLayoutPanel1.Controls.Add(this.textBox59);
            this.flowLayoutPanel1.Controls.Add(this.button8);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1266, 120);
            this.flowLayoutPanel1.TabIndex = 1;
            this.flowLayoutPanel1.SetFlowBreak(this.button7, true);
            //
            // label101
            //
            this.label101.AutoSize = true;
            this.label101.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label101.Name = "label101";
            this.label101.Text = "出品ファイル／シートURL";
            this.label101.TabIndex = 0;
            //
            // textBox4
            //
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(320, 19);
            this.textBox4.TabIndex = 1;
            //
            // button6
            //
            this.button6.Name = "button6";
            this.button6.AutoSize = true;
            this.button6.Size = new System.Drawing.Size(75, 25);
            this.button6.Text = "参照...";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.TabIndex = 2;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            //
            // label102
            //
            this.label102.AutoSize = true;
            this.label102.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label102.Name = "label102";
            this.label102.Text = "シート名";
            this.label102.TabIndex = 3;
            //
            // textBox76
            //
            this.textBox76.Name = "textBox76";
            this.textBox76.Size = new System.Drawing.Size(130, 19);
            this.textBox76.TabIndex = 4;
            //
            // label103
            //
            this.label103.AutoSize = true;
            this.label103.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label103.Name = "label103";
            this.label103.Text = "絞込キー(A列)";
            this.label103.TabIndex = 5;
            //
            // textBox75
            //
            this.textBox75.Name = "textBox75";
            this.textBox75.Size = new System.Drawing.Size(100, 19);
            this.textBox75.TabIndex = 6;
            //
            // button4
            //
            this.button4.Name = "button4";
            this.button4.AutoSize = true;
            this.button4.Size = new System.Drawing.Size(75, 25);
            this.button4.Text = "出品データ読込";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.TabIndex = 7;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            //
            // button7
            //
            this.button7.Name = "button7";
            this.button7.AutoSize = true;
            this.button7.Size = new System.Drawing.Size(75, 25);
            this.button7.Text = "クリア";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.TabIndex = 8;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            //
            // label104
            //
            this.label104.AutoSize = true;
            this.label104.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label104.Name = "label104";
            this.label104.Text = "出品間隔(秒)";
            this.label104.TabIndex = 9;
            //
            // textBox1
            //
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(60, 19);
            this.textBox1.TabIndex = 10;
            //
            // label105
            //
            this.label105.AutoSize = true;
            this.label105.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label105.Name = "label105";
            this.label105.Text = "ランダム加算(秒)";
            this.label105.TabIndex = 11;
            //
            // textBox37
            //
            this.textBox37.Name = "textBox37";
            this.textBox37.Size = new System.Drawing.Size(60, 19);
            this.textBox37.TabIndex = 12;
            //
            // label106
            //
            this.label106.AutoSize = true;
            this.label106.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label106.Name = "label106";
            this.label106.Text = "出品対象";
            this.label106.TabIndex = 13;
            //
            // comboBox25
            //
            this.comboBox25.Name = "comboBox25";
            this.comboBox25.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox25.FormattingEnabled = true;
            this.comboBox25.Items.AddRange(new object[] {
                "全て",
                "上から",
                "下から",
                "件数指定"});
            this.comboBox25.Size = new System.Drawing.Size(90, 20);
            this.comboBox25.TabIndex = 14;
            this.comboBox25.SelectedIndexChanged += new System.EventHandler(this.comboBox25_SelectedIndexChanged);
            //
            // textBox61
            //
            this.textBox61.Name = "textBox61";
            this.textBox61.Size = new System.Drawing.Size(60, 19);
            this.textBox61.Visible = false;
            this.textBox61.TabIndex = 15;
            //
            // label61
            //
            this.label61.Name = "label61";
            this.label61.AutoSize = true;
            this.label61.Margin = new System.Windows.Forms.Padding(3, 6, 0, 3);
            this.label61.Text = "開始件数";
            this.label61.Visible = false;
            this.label61.TabIndex = 16;
            //
            // textBox60
            //
            this.textBox60.Name = "textBox60";
            this.textBox60.Size = new System.Drawing.Size(60, 19);
            this.textBox60.Visible = false;
            this.textBox60.TabIndex = 17;
            //
            // label60
            //
            this.label60.Name = "label60";
            this.label60.AutoSize = true;
            this.label60.Margin = new System.Windows.Forms.Padding(3, 6, 0, 3);
            this.label60.Text = "終了件数";
            this.label60.Visible = false;
            this.label60.TabIndex = 18;
            //
            // textBox59
            //
            this.textBox59.Name = "textBox59";
            this.textBox59.Size = new System.Drawing.Size(60, 19);
            this.textBox59.Visible = false;
            this.textBox59.TabIndex = 19;
            //
            // button8
            //
            this.button8.Name = "button8";
            this.button8.AutoSize = true;
            this.button8.Size = new System.Drawing.Size(75, 25);
            this.button8.Text = "自動出品開始";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Enabled = false;
            this.button8.TabIndex = 20;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            //
            // dataGridView2
            //
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dgv2c00,
                this.dgv2c01,
                this.dgv2c02,
                this.dgv2c03,
                this.dgv2c04,
                this.dgv2c05,
                this.dgv2c06,
                this.dgv2c07,
                this.dgv2c08,
                this.dgv2c09,
                this.dgv2c10,
                this.dgv2c11,
                this.dgv2c12,
                this.dgv2c13,
                this.dgv2c14,
                this.dgv2c15,
                this.dgv2c16,
                this.dgv2c17,
                this.dgv2c18,
                this.dgv2c19,
                this.dgv2c20,
                this.dgv2c21,
                this.dgv2c22,
                this.dgv2c23,
                this.dgv2c24,
                this.dgv2c25});
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.Location = new System.Drawing.Point(3, 123);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersWidth = 60;
            this.dataGridView2.RowTemplate.Height = 21;
            this.dataGridView2.RowTemplate.DefaultCellStyle.Font = this.dataGridView2.Font;
            this.dataGridView2.Size = new System.Drawing.Size(1266, 600);
            this.dataGridView2.TabIndex = 0;
            this.dataGridView2.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView2_RowPostPaint);
            //
            // dgv2c00
            //
            this.dgv2c00.HeaderText = "商品名";
            this.dgv2c00.Name = "dgv2c00";
            //
            // dgv2c01
            //
            this.dgv2c01.HeaderText = "商品説明";
            this.dgv2c01.Name = "dgv2c01";
            //
            // dgv2c02
            //
            this.dgv2c02.HeaderText = "カテゴリー１";
            this.dgv2c02.Name = "dgv2c02";
            //
            // dgv2c03
            //
            this.dgv2c03.HeaderText = "カテゴリー２";
            this.dgv2c03.Name = "dgv2c03";
            //
            // dgv2c04
            //
            this.dgv2c04.HeaderText = "カテゴリー３";
            this.dgv2c04.Name = "dgv2c04";
            //
            // dgv2c05
            //
            this.dgv2c05.HeaderText = "サイズ";
            this.dgv2c05.Name = "dgv2c05";
            //
            // dgv2c06
            //
            this.dgv2c06.HeaderText = "ブランド";
            this.dgv2c06.Name = "dgv2c06";
            //
            // dgv2c07
            //
            this.dgv2c07.HeaderText = "商品の状態";
            this.dgv2c07.Name = "dgv2c07";
            //
            // dgv2c08
            //
            this.dgv2c08.HeaderText = "配送料の負担";
            this.dgv2c08.Name = "dgv2c08";
            //
            // dgv2c09
            //
            this.dgv2c09.HeaderText = "配送の方法";
            this.dgv2c09.Name = "dgv2c09";
            //
            // dgv2c10
            //
            this.dgv2c10.HeaderText = "発送元の地域";
            this.dgv2c10.Name = "dgv2c10";
            //
            // dgv2c11
            //
            this.dgv2c11.HeaderText = "発送までの日数";
            this.dgv2c11.Name = "dgv2c11";
            //
            // dgv2c12
            //
            this.dgv2c12.HeaderText = "販売価格";
            this.dgv2c12.Name = "dgv2c12";
            //
            // dgv2c13
            //
            this.dgv2c13.HeaderText = "画像１";
            this.dgv2c13.Name = "dgv2c13";
            //
            // dgv2c14
            //
            this.dgv2c14.HeaderText = "画像２";
            this.dgv2c14.Name = "dgv2c14";
            //
            // dgv2c15
            //
            this.dgv2c15.HeaderText = "画像３";
            this.dgv2c15.Name = "dgv2c15";
            //
            // dgv2c16
            //
            this.dgv2c16.HeaderText = "画像４";
            this.dgv2c16.Name = "dgv2c16";
            //
            // dgv2c17
            //
            this.dgv2c17.HeaderText = "画像５";
            this.dgv2c17.Name = "dgv2c17";
            //
            // dgv2c18
            //
            this.dgv2c18.HeaderText = "画像６";
            this.dgv2c18.Name = "dgv2c18";
            //
            // dgv2c19
            //
            this.dgv2c19.HeaderText = "画像７";
            this.dgv2c19.Name = "dgv2c19";
            //
            // dgv2c20
            //
            this.dgv2c20.HeaderText = "画像８";
            this.dgv2c20.Name = "dgv2c20";
            //
            // dgv2c21
            //
            this.dgv2c21.HeaderText = "画像９";
            this.dgv2c21.Name = "dgv2c21";
            //
            // dgv2c22
            //
            this.dgv2c22.HeaderText = "画像１０";
            this.dgv2c22.Name = "dgv2c22";
            //
            // dgv2c23
            //
            this.dgv2c23.HeaderText = "在庫数";
            this.dgv2c23.Name = "dgv2c23";
            //
            // dgv2c24
            //
            this.dgv2c24.HeaderText = "対象";
            this.dgv2c24.Name = "dgv2c24";
            this.dgv2c24.Width = 50;
            //
            // dgv2c25
            //
            this.dgv2c25.HeaderText = "予備";
            this.dgv2c25.Name = "dgv2c25";
            //
            // tabPage2
            //
            this.tabPage2.Controls.Add(this.dataGridView3);
            this.tabPage2.Controls.Add(this.flowLayoutPanel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1272, 728);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "メルカリ価格改定";
            this.tabPage2.UseVisualStyleBackColor = true;
            //
            // flowLayoutPanel2
            //
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.label107);
            this.flowLayoutPanel2.Controls.Add(this.textBox9);
            this.flowLayoutPanel2.Controls.Add(this.button18);
            this.flowLayoutPanel2.Controls.Add(this.button17);
            this.flowLayoutPanel2.Controls.Add(this.button14);
            this.flowLayoutPanel2.Controls.Add(this.button16);
            this.flowLayoutPanel2.Controls.Add(this.label108);
            this.flowLayoutPanel2.Controls.Add(this.textBox38);
            this.flowLayoutPanel2.Controls.Add(this.button10);
            this.flowLayoutPanel2.Controls.Add(this.label109);
            this.flowLayoutPanel2.Controls.Add(this.comboBox2);
            this.flowLayoutPanel2.Controls.Add(this.label110);
            this.flowLayoutPanel2.Controls.Add(this.textBox5);
            this.flowLayoutPanel2.Controls.Add(this.button12);
            this.flowLayoutPanel2.Controls.Add(this.label111);
            this.flowLayoutPanel2.Controls.Add(this.textBox11);
            this.flowLayoutPanel2.Controls.Add(this.label112);
            this.flowLayoutPanel2.Controls.Add(this.textBox10);
            this.flowLayoutPanel2.Controls.Add(this.button20);
            this.flowLayoutPanel2.Controls.Add(this.button11);
            this.flowLayoutPanel2.Controls.Add(this.button9);
            this.flowLayoutPanel2.Controls.Add(this.checkBox1);
            this.flowLayoutPanel2.Controls.Add(this.label113);
            this.flowLayoutPanel2.Controls.Add(this.comboBox10);
            this.flowLayoutPanel2.Controls.Add(this.label114);
            this.flowLayoutPanel2.Controls.Add(this.textBox12);
            this.flowLayoutPanel2.Controls.Add(this.button21);
            this.flowLayoutPanel2.Controls.Add(this.button25);
            this.flowLayoutPanel2.Controls.Add(this.button24);
            this.flowLayoutPanel2.Controls.Add(this.label115);
            this.flowLayoutPanel2.Controls.Add(this.textBox8);
            this.flowLayoutPanel2.Controls.Add(this.label116);
            this.flowLayoutPanel2.Controls.Add(this.textBox20);
            this.flowLayoutPanel2.Controls.Add(this.label117);
            this.flowLayoutPanel2.Controls.Add(this.textBox22);
            this.flowLayoutPanel2.Controls.Add(this.label118);
            this.flowLayoutPanel2.Controls.Add(this.textBox21);
            this.flowLayoutPanel2.Controls.Add(this.label119);
            this.flowLayoutPanel2.Controls.Add(this.comboBox1);
            this.flowLayoutPanel2.Controls.Add(this.label120);
            this.flowLayoutPanel2.Controls.Add(this.textBox17);
            this.flowLayoutPanel2.Controls.Add(this.button19);
            this.flowLayoutPanel2.Controls.Add(this.button13);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanel2.Size = new System.Drawing.Size(1266, 120);
            this.flowLayoutPanel2.TabIndex = 1;
            this.flowLayoutPanel2.SetFlowBreak(this.button14, true);
            this.flowLayoutPanel2.SetFlowBreak(this.button10, true);
            this.flowLayoutPanel2.SetFlowBreak(this.checkBox1, true);
            this.flowLayoutPanel2.SetFlowBreak(this.button24, true);
            //
            // label107
            //
            this.label107.AutoSize = true;
            this.label107.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label107.Name = "label107";
            this.label107.Text = "価格CSVファイル";
            this.label107.TabIndex = 0;
            //
            // textBox9
            //
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(320, 19);
            this.textBox9.TabIndex = 1;
            //
            // button18
            //
            this.button18.Name = "button18";
            this.button18.AutoSize = true;
            this.button18.Size = new System.Drawing.Size(75, 25);
            this.button18.Text = "参照...";
            this.button18.UseVisualStyleBackColor = true;
            this.button18.TabIndex = 2;
            this.button18.Click += new System.EventHandler(this.button18_Click);
            //
            // button17
            //
            this.button17.Name = "button17";
            this.button17.AutoSize = true;
            this.button17.Size = new System.Drawing.Size(75, 25);
            this.button17.Text = "CSV読込";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.TabIndex = 3;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            //
            // button14
            //
            this.button14.Name = "button14";
            this.button14.AutoSize = true;
            this.button14.Size = new System.Drawing.Size(75, 25);
            this.button14.Text = "CSV出力";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.TabIndex = 4;
            this.button14.Click += new System.EventHandler(this.button14_Click);
            //
            // button16
            //
            this.button16.Name = "button16";
            this.button16.AutoSize = true;
            this.button16.Size = new System.Drawing.Size(75, 25);
            this.button16.Text = "出品中商品取得";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.TabIndex = 5;
            this.button16.Click += new System.EventHandler(this.button16_Click);
            //
            // label108
            //
            this.label108.AutoSize = true;
            this.label108.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label108.Name = "label108";
            this.label108.Text = "取得停止ID";
            this.label108.TabIndex = 6;
            //
            // textBox38
            //
            this.textBox38.Name = "textBox38";
            this.textBox38.Size = new System.Drawing.Size(160, 19);
            this.textBox38.TabIndex = 7;
            //
            // button10
            //
            this.button10.Name = "button10";
            this.button10.AutoSize = true;
            this.button10.Size = new System.Drawing.Size(75, 25);
            this.button10.Text = "現在価格取得";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.TabIndex = 8;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            //
            // label109
            //
            this.label109.AutoSize = true;
            this.label109.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label109.Name = "label109";
            this.label109.Text = "変更方法";
            this.label109.TabIndex = 9;
            //
            // comboBox2
            //
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
                "現在金額値下げ",
                "現在金額値上げ",
                "前回金額値下げ",
                "前回金額値上げ"});
            this.comboBox2.Size = new System.Drawing.Size(150, 20);
            this.comboBox2.TabIndex = 10;
            //
            // label110
            //
            this.label110.AutoSize = true;
            this.label110.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label110.Name = "label110";
            this.label110.Text = "変更金額(円)";
            this.label110.TabIndex = 11;
            //
            // textBox5
            //
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(60, 19);
            this.textBox5.TabIndex = 12;
            //
            // button12
            //
            this.button12.Name = "button12";
            this.button12.AutoSize = true;
            this.button12.Size = new System.Drawing.Size(75, 25);
            this.button12.Text = "一括金額設定";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.TabIndex = 13;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            //
            // label111
            //
            this.label111.AutoSize = true;
            this.label111.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label111.Name = "label111";
            this.label111.Text = "開始行";
            this.label111.TabIndex = 14;
            //
            // textBox11
            //
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(60, 19);
            this.textBox11.TabIndex = 15;
            //
            // label112
            //
            this.label112.AutoSize = true;
            this.label112.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label112.Name = "label112";
            this.label112.Text = "終了行";
            this.label112.TabIndex = 16;
            //
            // textBox10
            //
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(60, 19);
            this.textBox10.TabIndex = 17;
            //
            // button20
            //
            this.button20.Name = "button20";
            this.button20.AutoSize = true;
            this.button20.Size = new System.Drawing.Size(75, 25);
            this.button20.Text = "範囲選択";
            this.button20.UseVisualStyleBackColor = true;
            this.button20.TabIndex = 18;
            this.button20.Click += new System.EventHandler(this.button20_Click);
            //
            // button11
            //
            this.button11.Name = "button11";
            this.button11.AutoSize = true;
            this.button11.Size = new System.Drawing.Size(75, 25);
            this.button11.Text = "範囲外選択";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.TabIndex = 19;
            this.button11.Click += new System.EventHandler(this.button11_Click_1);
            //
            // button9
            //
            this.button9.Name = "button9";
            this.button9.AutoSize = true;
            this.button9.Size = new System.Drawing.Size(75, 25);
            this.button9.Text = "全選択";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.TabIndex = 20;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            //
            // checkBox1
            //
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.AutoSize = true;
            this.checkBox1.Text = "元の価格に戻す";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.TabIndex = 21;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            //
            // label113
            //
            this.label113.AutoSize = true;
            this.label113.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label113.Name = "label113";
            this.label113.Text = "絞込項目";
            this.label113.TabIndex = 22;
            //
            // comboBox10
            //
            this.comboBox10.Name = "comboBox10";
            this.comboBox10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox10.FormattingEnabled = true;
            this.comboBox10.Items.AddRange(new object[] {
                "商品名",
                "商品ID"});
            this.comboBox10.Size = new System.Drawing.Size(150, 20);
            this.comboBox10.TabIndex = 23;
            //
            // label114
            //
            this.label114.AutoSize = true;
            this.label114.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label114.Name = "label114";
            this.label114.Text = "絞込文字";
            this.label114.TabIndex = 24;
            //
            // textBox12
            //
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(130, 19);
            this.textBox12.TabIndex = 25;
            //
            // button21
            //
            this.button21.Name = "button21";
            this.button21.AutoSize = true;
            this.button21.Size = new System.Drawing.Size(75, 25);
            this.button21.Text = "絞込";
            this.button21.UseVisualStyleBackColor = true;
            this.button21.TabIndex = 26;
            this.button21.Click += new System.EventHandler(this.button21_Click);
            //
            // button25
            //
            this.button25.Name = "button25";
            this.button25.AutoSize = true;
            this.button25.Size = new System.Drawing.Size(75, 25);
            this.button25.Text = "▲";
            this.button25.UseVisualStyleBackColor = true;
            this.button25.TabIndex = 27;
            this.button25.Click += new System.EventHandler(this.button25_Click);
            //
            // button24
            //
            this.button24.Name = "button24";
            this.button24.AutoSize = true;
            this.button24.Size = new System.Drawing.Size(75, 25);
            this.button24.Text = "▼";
            this.button24.UseVisualStyleBackColor = true;
            this.button24.TabIndex = 28;
            this.button24.Click += new System.EventHandler(this.button24_Click);
            //
            // label115
            //
            this.label115.AutoSize = true;
            this.label115.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label115.Name = "label115";
            this.label115.Text = "改定間隔(秒)";
            this.label115.TabIndex = 29;
            //
            // textBox8
            //
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(60, 19);
            this.textBox8.TabIndex = 30;
            //
            // label116
            //
            this.label116.AutoSize = true;
            this.label116.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label116.Name = "label116";
            this.label116.Text = "改定時間2";
            this.label116.TabIndex = 31;
            //
            // textBox20
            //
            this.textBox20.Name = "textBox20";
            this.textBox20.Size = new System.Drawing.Size(60, 19);
            this.textBox20.TabIndex = 32;
            //
            // label117
            //
            this.label117.AutoSize = true;
            this.label117.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label117.Name = "label117";
            this.label117.Text = "改定時間3";
            this.label117.TabIndex = 33;
            //
            // textBox22
            //
            this.textBox22.Name = "textBox22";
            this.textBox22.Size = new System.Drawing.Size(60, 19);
            this.textBox22.TabIndex = 34;
            //
            // label118
            //
            this.label118.AutoSize = true;
            this.label118.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label118.Name = "label118";
            this.label118.Text = "改定時間4";
            this.label118.TabIndex = 35;
            //
            // textBox21
            //
            this.textBox21.Name = "textBox21";
            this.textBox21.Size = new System.Drawing.Size(60, 19);
            this.textBox21.TabIndex = 36;
            //
            // label119
            //
            this.label119.AutoSize = true;
            this.label119.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label119.Name = "label119";
            this.label119.Text = "一覧区分";
            this.label119.TabIndex = 37;
            //
            // comboBox1
            //
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
                "出品した商品 - 出品中",
                "出品した商品 - 取引中",
                "出品した商品 - 売却済み",
                "購入した商品 - 取引中",
                "購入した商品 - 過去の取引"});
            this.comboBox1.Size = new System.Drawing.Size(200, 20);
            this.comboBox1.TabIndex = 38;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            //
            // label120
            //
            this.label120.AutoSize = true;
            this.label120.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label120.Name = "label120";
            this.label120.Text = "前回最終番号";
            this.label120.TabIndex = 39;
            //
            // textBox17
            //
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new System.Drawing.Size(100, 19);
            this.textBox17.ReadOnly = true;
            this.textBox17.TabIndex = 40;
            //
            // button19
            //
            this.button19.Name = "button19";
            this.button19.AutoSize = true;
            this.button19.Size = new System.Drawing.Size(75, 25);
            this.button19.Text = "価格改定開始";
            this.button19.UseVisualStyleBackColor = true;
            this.button19.TabIndex = 41;
            this.button19.Click += new System.EventHandler(this.button19_Click);
            //
            // button13
            //
            this.button13.Name = "button13";
            this.button13.AutoSize = true;
            this.button13.Size = new System.Drawing.Size(75, 25);
            this.button13.Text = "クリア";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.TabIndex = 42;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            //
            // dataGridView3
            //
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dgv3c00,
                this.dgv3c01,
                this.dgv3c02,
                this.dgv3c03,
                this.dgv3c04,
                this.dgv3c05,
                this.dgv3c06,
                this.dgv3c07,
                this.dgv3c08,
                this.dgv3c09,
                this.dgv3c10,
                this.dgv3c11,
                this.dgv3c12,
                this.dgv3c13,
                this.dgv3c14});
            this.dataGridView3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView3.Location = new System.Drawing.Point(3, 123);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.MultiSelect = false;
            this.dataGridView3.RowHeadersWidth = 60;
            this.dataGridView3.RowTemplate.Height = 21;
            this.dataGridView3.RowTemplate.DefaultCellStyle.Font = this.dataGridView3.Font;
            this.dataGridView3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView3.Size = new System.Drawing.Size(1266, 600);
            this.dataGridView3.TabIndex = 0;
            this.dataGridView3.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView3_RowPostPaint);
            //
            // dgv3c00
            //
            this.dgv3c00.HeaderText = "選択";
            this.dgv3c00.Name = "dgv3c00";
            this.dgv3c00.Width = 50;
            //
            // dgv3c01
            //
            this.dgv3c01.HeaderText = "商品ID";
            this.dgv3c01.Name = "dgv3c01";
            //
            // dgv3c02
            //
            this.dgv3c02.HeaderText = "商品名";
            this.dgv3c02.Name = "dgv3c02";
            //
            // dgv3c03
            //
            this.dgv3c03.HeaderText = "完了数";
            this.dgv3c03.Name = "dgv3c03";
            //
            // dgv3c04
            //
            this.dgv3c04.HeaderText = "最終更新日";
            this.dgv3c04.Name = "dgv3c04";
            //
            // dgv3c05
            //
            this.dgv3c05.HeaderText = "前回変更後の金額";
            this.dgv3c05.Name = "dgv3c05";
            //
            // dgv3c06
            //
            this.dgv3c06.HeaderText = "現在の金額";
            this.dgv3c06.Name = "dgv3c06";
            //
            // dgv3c07
            //
            this.dgv3c07.HeaderText = "更新金額１";
            this.dgv3c07.Name = "dgv3c07";
            //
            // dgv3c08
            //
            this.dgv3c08.HeaderText = "更新金額２";
            this.dgv3c08.Name = "dgv3c08";
            //
            // dgv3c09
            //
            this.dgv3c09.HeaderText = "元の価格に戻す";
            this.dgv3c09.Name = "dgv3c09";
            this.dgv3c09.Width = 50;
            //
            // dgv3c10
            //
            this.dgv3c10.HeaderText = "実行結果";
            this.dgv3c10.Name = "dgv3c10";
            //
            // dgv3c11
            //
            this.dgv3c11.HeaderText = "いいね数";
            this.dgv3c11.Name = "dgv3c11";
            //
            // dgv3c12
            //
            this.dgv3c12.HeaderText = "コメント数";
            this.dgv3c12.Name = "dgv3c12";
            //
            // dgv3c13
            //
            this.dgv3c13.HeaderText = "出品日付";
            this.dgv3c13.Name = "dgv3c13";
            //
            // dgv3c14
            //
            this.dgv3c14.HeaderText = "番号";
            this.dgv3c14.Name = "dgv3c14";
            //
            // tabPage3
            //
            this.tabPage3.Controls.Add(this.comboBox5);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1272, 728);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "（予備3）";
            this.tabPage3.UseVisualStyleBackColor = true;
            //
            // comboBox5
            //
            this.comboBox5.Location = new System.Drawing.Point(8, 8);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Items.AddRange(new object[] {
                "（未使用）"});
            this.comboBox5.Size = new System.Drawing.Size(150, 20);
            this.comboBox5.TabIndex = 0;
            //
            // tabPage4
            //
            this.tabPage4.Controls.Add(this.dataGridView5);
            this.tabPage4.Controls.Add(this.flowLayoutPanel3);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1272, 728);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "メルカリ再出品";
            this.tabPage4.UseVisualStyleBackColor = true;
            //
            // flowLayoutPanel3
            //
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel3.Controls.Add(this.label121);
            this.flowLayoutPanel3.Controls.Add(this.comboBox13);
            this.flowLayoutPanel3.Controls.Add(this.label122);
            this.flowLayoutPanel3.Controls.Add(this.comboBox8);
            this.flowLayoutPanel3.Controls.Add(this.label123);
            this.flowLayoutPanel3.Controls.Add(this.textBox33);
            this.flowLayoutPanel3.Controls.Add(this.label124);
            this.flowLayoutPanel3.Controls.Add(this.textBox45);
            this.flowLayoutPanel3.Controls.Add(this.button30);
            this.flowLayoutPanel3.Controls.Add(this.label125);
            this.flowLayoutPanel3.Controls.Add(this.comboBox4);
            this.flowLayoutPanel3.Controls.Add(this.button35);
            this.flowLayoutPanel3.Controls.Add(this.button33);
            this.flowLayoutPanel3.Controls.Add(this.UpButton);
            this.flowLayoutPanel3.Controls.Add(this.DownButton);
            this.flowLayoutPanel3.Controls.Add(this.label126);
            this.flowLayoutPanel3.Controls.Add(this.textBox16);
            this.flowLayoutPanel3.Controls.Add(this.button32);
            this.flowLayoutPanel3.Controls.Add(this.button31);
            this.flowLayoutPanel3.Controls.Add(this.button29);
            this.flowLayoutPanel3.Controls.Add(this.label127);
            this.flowLayoutPanel3.Controls.Add(this.textBox6);
            this.flowLayoutPanel3.Controls.Add(this.label128);
            this.flowLayoutPanel3.Controls.Add(this.textBox15);
            this.flowLayoutPanel3.Controls.Add(this.button15);
            this.flowLayoutPanel3.Controls.Add(this.button28);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanel3.Size = new System.Drawing.Size(1266, 120);
            this.flowLayoutPanel3.TabIndex = 1;
            this.flowLayoutPanel3.SetFlowBreak(this.button30, true);
            this.flowLayoutPanel3.SetFlowBreak(this.DownButton, true);
            this.flowLayoutPanel3.SetFlowBreak(this.button29, true);
            //
            // label121
            //
            this.label121.AutoSize = true;
            this.label121.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label121.Name = "label121";
            this.label121.Text = "再出品方法";
            this.label121.TabIndex = 0;
            //
            // comboBox13
            //
            this.comboBox13.Name = "comboBox13";
            this.comboBox13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBox13.FormattingEnabled = true;
            this.comboBox13.Items.AddRange(new object[] {
                "出品中商品から再出品",
                "取引中商品から再出品",
                "売却済商品から再出品"});
            this.comboBox13.Size = new System.Drawing.Size(180, 20);
            this.comboBox13.TabIndex = 1;
            //
            // label122
            //
            this.label122.AutoSize = true;
            this.label122.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label122.Name = "label122";
            this.label122.Text = "取得順";
            this.label122.TabIndex = 2;
            //
            // comboBox8
            //
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox8.FormattingEnabled = true;
            this.comboBox8.Items.AddRange(new object[] {
                "上から",
                "下から",
                "全て"});
            this.comboBox8.Size = new System.Drawing.Size(90, 20);
            this.comboBox8.TabIndex = 3;
            //
            // label123
            //
            this.label123.AutoSize = true;
            this.label123.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label123.Name = "label123";
            this.label123.Text = "取得件数";
            this.label123.TabIndex = 4;
            //
            // textBox33
            //
            this.textBox33.Name = "textBox33";
            this.textBox33.Size = new System.Drawing.Size(60, 19);
            this.textBox33.TabIndex = 5;
            //
            // label124
            //
            this.label124.AutoSize = true;
            this.label124.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label124.Name = "label124";
            this.label124.Text = "取得停止ID";
            this.label124.TabIndex = 6;
            //
            // textBox45
            //
            this.textBox45.Name = "textBox45";
            this.textBox45.Size = new System.Drawing.Size(160, 19);
            this.textBox45.TabIndex = 7;
            //
            // button30
            //
            this.button30.Name = "button30";
            this.button30.AutoSize = true;
            this.button30.Size = new System.Drawing.Size(75, 25);
            this.button30.Text = "商品取得";
            this.button30.UseVisualStyleBackColor = true;
            this.button30.TabIndex = 8;
            this.button30.Click += new System.EventHandler(this.button30_Click);
            //
            // label125
            //
            this.label125.AutoSize = true;
            this.label125.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label125.Name = "label125";
            this.label125.Text = "処理一括設定";
            this.label125.TabIndex = 9;
            //
            // comboBox4
            //
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Items.AddRange(new object[] {
                "再出品",
                "公開停止",
                "削除",
                "同じ内容で出品",
                "処理なし"});
            this.comboBox4.Size = new System.Drawing.Size(150, 20);
            this.comboBox4.TabIndex = 10;
            this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);
            //
            // button35
            //
            this.button35.Name = "button35";
            this.button35.AutoSize = true;
            this.button35.Size = new System.Drawing.Size(75, 25);
            this.button35.Text = "全選択/解除";
            this.button35.UseVisualStyleBackColor = true;
            this.button35.TabIndex = 11;
            this.button35.Click += new System.EventHandler(this.button35_Click);
            //
            // button33
            //
            this.button33.Name = "button33";
            this.button33.AutoSize = true;
            this.button33.Size = new System.Drawing.Size(75, 25);
            this.button33.Text = "全解除";
            this.button33.UseVisualStyleBackColor = true;
            this.button33.TabIndex = 12;
            this.button33.Click += new System.EventHandler(this.button33_Click);
            //
            // UpButton
            //
            this.UpButton.Name = "UpButton";
            this.UpButton.AutoSize = true;
            this.UpButton.Size = new System.Drawing.Size(75, 25);
            this.UpButton.Text = "▲";
            this.UpButton.UseVisualStyleBackColor = true;
            this.UpButton.TabIndex = 13;
            this.UpButton.Click += new System.EventHandler(this.UpButton_Click);
            //
            // DownButton
            //
            this.DownButton.Name = "DownButton";
            this.DownButton.AutoSize = true;
            this.DownButton.Size = new System.Drawing.Size(75, 25);
            this.DownButton.Text = "▼";
            this.DownButton.UseVisualStyleBackColor = true;
            this.DownButton.TabIndex = 14;
            this.DownButton.Click += new System.EventHandler(this.DownButton_Click);
            //
            // label126
            //
            this.label126.AutoSize = true;
            this.label126.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label126.Name = "label126";
            this.label126.Text = "再出品ファイル(xlsx)";
            this.label126.TabIndex = 15;
            //
            // textBox16
            //
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new System.Drawing.Size(320, 19);
            this.textBox16.TabIndex = 16;
            //
            // button32
            //
            this.button32.Name = "button32";
            this.button32.AutoSize = true;
            this.button32.Size = new System.Drawing.Size(75, 25);
            this.button32.Text = "参照...";
            this.button32.UseVisualStyleBackColor = true;
            this.button32.TabIndex = 17;
            this.button32.Click += new System.EventHandler(this.button32_Click);
            //
            // button31
            //
            this.button31.Name = "button31";
            this.button31.AutoSize = true;
            this.button31.Size = new System.Drawing.Size(75, 25);
            this.button31.Text = "ファイル読込";
            this.button31.UseVisualStyleBackColor = true;
            this.button31.Enabled = false;
            this.button31.TabIndex = 18;
            this.button31.Click += new System.EventHandler(this.button31_Click);
            //
            // button29
            //
            this.button29.Name = "button29";
            this.button29.AutoSize = true;
            this.button29.Size = new System.Drawing.Size(75, 25);
            this.button29.Text = "ファイル出力";
            this.button29.UseVisualStyleBackColor = true;
            this.button29.Enabled = false;
            this.button29.TabIndex = 19;
            this.button29.Click += new System.EventHandler(this.button29_Click);
            //
            // label127
            //
            this.label127.AutoSize = true;
            this.label127.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label127.Name = "label127";
            this.label127.Text = "再出品間隔(秒)";
            this.label127.TabIndex = 20;
            //
            // textBox6
            //
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(60, 19);
            this.textBox6.TabIndex = 21;
            //
            // label128
            //
            this.label128.AutoSize = true;
            this.label128.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label128.Name = "label128";
            this.label128.Text = "ランダム加算(秒)";
            this.label128.TabIndex = 22;
            //
            // textBox15
            //
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(60, 19);
            this.textBox15.TabIndex = 23;
            //
            // button15
            //
            this.button15.Name = "button15";
            this.button15.AutoSize = true;
            this.button15.Size = new System.Drawing.Size(75, 25);
            this.button15.Text = "再出品開始";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.TabIndex = 24;
            this.button15.Click += new System.EventHandler(this.button15_Click);
            //
            // button28
            //
            this.button28.Name = "button28";
            this.button28.AutoSize = true;
            this.button28.Size = new System.Drawing.Size(75, 25);
            this.button28.Text = "クリア";
            this.button28.UseVisualStyleBackColor = true;
            this.button28.TabIndex = 25;
            this.button28.Click += new System.EventHandler(this.button28_Click);
            //
            // dataGridView5
            //
            this.dataGridView5.AllowUserToAddRows = false;
            this.dataGridView5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView5.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dgv5c00,
                this.dgv5c01,
                this.dgv5c02,
                this.dgv5c03,
                this.dgv5c04,
                this.dgv5c05,
                this.dgv5c06,
                this.dgv5c07,
                this.dgv5c08,
                this.dgv5c09,
                this.dgv5c10,
                this.dgv5c11,
                this.dgv5c12,
                this.dgv5c13,
                this.dgv5c14,
                this.dgv5c15,
                this.dgv5c16,
                this.dgv5c17,
                this.dgv5c18,
                this.dgv5c19,
                this.dgv5c20,
                this.dgv5c21,
                this.dgv5c22,
                this.dgv5c23,
                this.dgv5c24,
                this.dgv5c25});
            this.dataGridView5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView5.Location = new System.Drawing.Point(3, 123);
            this.dataGridView5.Name = "dataGridView5";
            this.dataGridView5.MultiSelect = false;
            this.dataGridView5.RowHeadersWidth = 60;
            this.dataGridView5.RowTemplate.Height = 21;
            this.dataGridView5.RowTemplate.DefaultCellStyle.Font = this.dataGridView5.Font;
            this.dataGridView5.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView5.Size = new System.Drawing.Size(1266, 600);
            this.dataGridView5.TabIndex = 0;
            this.dataGridView5.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView5_RowPostPaint);
            //
            // dgv5c00
            //
            this.dgv5c00.HeaderText = "対象";
            this.dgv5c00.Name = "dgv5c00";
            this.dgv5c00.Width = 50;
            //
            // dgv5c01
            //
            this.dgv5c01.HeaderText = "処理";
            this.dgv5c01.Name = "dgv5c01";
            //
            // dgv5c02
            //
            this.dgv5c02.HeaderText = "商品ID";
            this.dgv5c02.Name = "dgv5c02";
            //
            // dgv5c03
            //
            this.dgv5c03.HeaderText = "商品名";
            this.dgv5c03.Name = "dgv5c03";
            //
            // dgv5c04
            //
            this.dgv5c04.HeaderText = "商品説明";
            this.dgv5c04.Name = "dgv5c04";
            //
            // dgv5c05
            //
            this.dgv5c05.HeaderText = "カテゴリー１";
            this.dgv5c05.Name = "dgv5c05";
            //
            // dgv5c06
            //
            this.dgv5c06.HeaderText = "カテゴリー２";
            this.dgv5c06.Name = "dgv5c06";
            //
            // dgv5c07
            //
            this.dgv5c07.HeaderText = "カテゴリー３";
            this.dgv5c07.Name = "dgv5c07";
            //
            // dgv5c08
            //
            this.dgv5c08.HeaderText = "サイズ";
            this.dgv5c08.Name = "dgv5c08";
            //
            // dgv5c09
            //
            this.dgv5c09.HeaderText = "ブランド";
            this.dgv5c09.Name = "dgv5c09";
            //
            // dgv5c10
            //
            this.dgv5c10.HeaderText = "商品の状態";
            this.dgv5c10.Name = "dgv5c10";
            //
            // dgv5c11
            //
            this.dgv5c11.HeaderText = "配送料の負担";
            this.dgv5c11.Name = "dgv5c11";
            //
            // dgv5c12
            //
            this.dgv5c12.HeaderText = "配送の方法";
            this.dgv5c12.Name = "dgv5c12";
            //
            // dgv5c13
            //
            this.dgv5c13.HeaderText = "発送元の地域";
            this.dgv5c13.Name = "dgv5c13";
            //
            // dgv5c14
            //
            this.dgv5c14.HeaderText = "発送までの日数";
            this.dgv5c14.Name = "dgv5c14";
            //
            // dgv5c15
            //
            this.dgv5c15.HeaderText = "販売価格";
            this.dgv5c15.Name = "dgv5c15";
            //
            // dgv5c16
            //
            this.dgv5c16.HeaderText = "画像１";
            this.dgv5c16.Name = "dgv5c16";
            //
            // dgv5c17
            //
            this.dgv5c17.HeaderText = "画像２";
            this.dgv5c17.Name = "dgv5c17";
            //
            // dgv5c18
            //
            this.dgv5c18.HeaderText = "画像３";
            this.dgv5c18.Name = "dgv5c18";
            //
            // dgv5c19
            //
            this.dgv5c19.HeaderText = "画像４";
            this.dgv5c19.Name = "dgv5c19";
            //
            // dgv5c20
            //
            this.dgv5c20.HeaderText = "画像５";
            this.dgv5c20.Name = "dgv5c20";
            //
            // dgv5c21
            //
            this.dgv5c21.HeaderText = "画像６";
            this.dgv5c21.Name = "dgv5c21";
            //
            // dgv5c22
            //
            this.dgv5c22.HeaderText = "画像７";
            this.dgv5c22.Name = "dgv5c22";
            //
            // dgv5c23
            //
            this.dgv5c23.HeaderText = "画像８";
            this.dgv5c23.Name = "dgv5c23";
            //
            // dgv5c24
            //
            this.dgv5c24.HeaderText = "画像９";
            this.dgv5c24.Name = "dgv5c24";
            //
            // dgv5c25
            //
            this.dgv5c25.HeaderText = "画像１０";
            this.dgv5c25.Name = "dgv5c25";
            //
            // tabPage5
            //
            this.tabPage5.Controls.Add(this.comboBox11);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(1272, 728);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "（予備5）";
            this.tabPage5.UseVisualStyleBackColor = true;
            //
            // comboBox11
            //
            this.comboBox11.Location = new System.Drawing.Point(8, 8);
            this.comboBox11.Name = "comboBox11";
            this.comboBox11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox11.FormattingEnabled = true;
            this.comboBox11.Items.AddRange(new object[] {
                "（未使用）"});
            this.comboBox11.Size = new System.Drawing.Size(150, 20);
            this.comboBox11.TabIndex = 0;
            //
            // tabPage6
            //
            this.tabPage6.Controls.Add(this.comboBox12);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(1272, 728);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "（予備6）";
            this.tabPage6.UseVisualStyleBackColor = true;
            //
            // comboBox12
            //
            this.comboBox12.Location = new System.Drawing.Point(8, 8);
            this.comboBox12.Name = "comboBox12";
            this.comboBox12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox12.FormattingEnabled = true;
            this.comboBox12.Items.AddRange(new object[] {
                "1",
                "2",
                "3",
                "4",
                "5",
                "6",
                "7",
                "8",
                "9",
                "10"});
            this.comboBox12.Size = new System.Drawing.Size(150, 20);
            this.comboBox12.TabIndex = 0;
            //
            // tabPage7
            //
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(1272, 728);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "（予備7）";
            this.tabPage7.UseVisualStyleBackColor = true;
            //
            // tabPage8
            //
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(1272, 728);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "（予備8）";
            this.tabPage8.UseVisualStyleBackColor = true;
            //
            // tabPage9
            //
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(1272, 728);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "（予備9）";
            this.tabPage9.UseVisualStyleBackColor = true;
            //
            // tabPage10
            //
            this.tabPage10.Controls.Add(this.dataGridView1);
            this.tabPage10.Controls.Add(this.flowLayoutPanel4);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(1272, 728);
            this.tabPage10.TabIndex = 9;
            this.tabPage10.Text = "スケジュール";
            this.tabPage10.UseVisualStyleBackColor = true;
            //
            // flowLayoutPanel4
            //
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel4.Controls.Add(this.label129);
            this.flowLayoutPanel4.Controls.Add(this.StartDatePicker);
            this.flowLayoutPanel4.Controls.Add(this.label130);
            this.flowLayoutPanel4.Controls.Add(this.StartTimePicker);
            this.flowLayoutPanel4.Controls.Add(this.label131);
            this.flowLayoutPanel4.Controls.Add(this.comboBox3);
            this.flowLayoutPanel4.Controls.Add(this.label132);
            this.flowLayoutPanel4.Controls.Add(this.comboBox9);
            this.flowLayoutPanel4.Controls.Add(this.textBox34);
            this.flowLayoutPanel4.Controls.Add(this.label35);
            this.flowLayoutPanel4.Controls.Add(this.textBox36);
            this.flowLayoutPanel4.Controls.Add(this.label36);
            this.flowLayoutPanel4.Controls.Add(this.textBox35);
            this.flowLayoutPanel4.Controls.Add(this.AddButton);
            this.flowLayoutPanel4.Controls.Add(this.DeleteButton);
            this.flowLayoutPanel4.Controls.Add(this.label133);
            this.flowLayoutPanel4.Controls.Add(this.textBox2);
            this.flowLayoutPanel4.Controls.Add(this.label134);
            this.flowLayoutPanel4.Controls.Add(this.textBox14);
            this.flowLayoutPanel4.Controls.Add(this.label135);
            this.flowLayoutPanel4.Controls.Add(this.textBox42);
            this.flowLayoutPanel4.Controls.Add(this.label136);
            this.flowLayoutPanel4.Controls.Add(this.textBox41);
            this.flowLayoutPanel4.Controls.Add(this.label137);
            this.flowLayoutPanel4.Controls.Add(this.textBox40);
            this.flowLayoutPanel4.Controls.Add(this.label138);
            this.flowLayoutPanel4.Controls.Add(this.textBox39);
            this.flowLayoutPanel4.Controls.Add(this.label139);
            this.flowLayoutPanel4.Controls.Add(this.textBox62);
            this.flowLayoutPanel4.Controls.Add(this.label140);
            this.flowLayoutPanel4.Controls.Add(this.textBox63);
            this.flowLayoutPanel4.Controls.Add(this.label141);
            this.flowLayoutPanel4.Controls.Add(this.textBox64);
            this.flowLayoutPanel4.Controls.Add(this.label142);
            this.flowLayoutPanel4.Controls.Add(this.textBox65);
            this.flowLayoutPanel4.Controls.Add(this.button39);
            this.flowLayoutPanel4.Controls.Add(this.button96);
            this.flowLayoutPanel4.Controls.Add(this.button40);
            this.flowLayoutPanel4.Controls.Add(this.checkBox2);
            this.flowLayoutPanel4.Controls.Add(this.label143);
            this.flowLayoutPanel4.Controls.Add(this.textBox53);
            this.flowLayoutPanel4.Controls.Add(this.button5);
            this.flowLayoutPanel4.Controls.Add(this.button1);
            this.flowLayoutPanel4.Controls.Add(this.CountLabel);
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanel4.Size = new System.Drawing.Size(1266, 120);
            this.flowLayoutPanel4.TabIndex = 1;
            this.flowLayoutPanel4.SetFlowBreak(this.DeleteButton, true);
            this.flowLayoutPanel4.SetFlowBreak(this.textBox39, true);
            this.flowLayoutPanel4.SetFlowBreak(this.button40, true);
            //
            // label129
            //
            this.label129.AutoSize = true;
            this.label129.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label129.Name = "label129";
            this.label129.Text = "開始日";
            this.label129.TabIndex = 0;
            //
            // StartDatePicker
            //
            this.StartDatePicker.Name = "StartDatePicker";
            this.StartDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.StartDatePicker.Size = new System.Drawing.Size(110, 19);
            this.StartDatePicker.TabIndex = 1;
            //
            // label130
            //
            this.label130.AutoSize = true;
            this.label130.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label130.Name = "label130";
            this.label130.Text = "開始時刻";
            this.label130.TabIndex = 2;
            //
            // StartTimePicker
            //
            this.StartTimePicker.Name = "StartTimePicker";
            this.StartTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.StartTimePicker.ShowUpDown = true;
            this.StartTimePicker.Size = new System.Drawing.Size(90, 19);
            this.StartTimePicker.TabIndex = 3;
            //
            // label131
            //
            this.label131.AutoSize = true;
            this.label131.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label131.Name = "label131";
            this.label131.Text = "処理";
            this.label131.TabIndex = 4;
            //
            // comboBox3
            //
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] {
                "自動出品",
                "自動再出品",
                "出品中商品から再出品",
                "取引中商品を再出品",
                "売却済商品から再出品",
                "価格改定"});
            this.comboBox3.Size = new System.Drawing.Size(170, 20);
            this.comboBox3.TabIndex = 5;
            //
            // label132
            //
            this.label132.AutoSize = true;
            this.label132.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label132.Name = "label132";
            this.label132.Text = "対象";
            this.label132.TabIndex = 6;
            //
            // comboBox9
            //
            this.comboBox9.Name = "comboBox9";
            this.comboBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox9.FormattingEnabled = true;
            this.comboBox9.Items.AddRange(new object[] {
                "全て",
                "上から",
                "下から",
                "件数指定"});
            this.comboBox9.Size = new System.Drawing.Size(90, 20);
            this.comboBox9.TabIndex = 7;
            this.comboBox9.SelectedIndexChanged += new System.EventHandler(this.comboBox9_SelectedIndexChanged);
            //
            // textBox34
            //
            this.textBox34.Name = "textBox34";
            this.textBox34.Size = new System.Drawing.Size(60, 19);
            this.textBox34.Visible = false;
            this.textBox34.TabIndex = 8;
            //
            // label35
            //
            this.label35.Name = "label35";
            this.label35.AutoSize = true;
            this.label35.Margin = new System.Windows.Forms.Padding(3, 6, 0, 3);
            this.label35.Text = "開始件数";
            this.label35.Visible = false;
            this.label35.TabIndex = 9;
            //
            // textBox36
            //
            this.textBox36.Name = "textBox36";
            this.textBox36.Size = new System.Drawing.Size(60, 19);
            this.textBox36.Visible = false;
            this.textBox36.TabIndex = 10;
            //
            // label36
            //
            this.label36.Name = "label36";
            this.label36.AutoSize = true;
            this.label36.Margin = new System.Windows.Forms.Padding(3, 6, 0, 3);
            this.label36.Text = "終了件数";
            this.label36.Visible = false;
            this.label36.TabIndex = 11;
            //
            // textBox35
            //
            this.textBox35.Name = "textBox35";
            this.textBox35.Size = new System.Drawing.Size(60, 19);
            this.textBox35.Visible = false;
            this.textBox35.TabIndex = 12;
            //
            // AddButton
            //
            this.AddButton.Name = "AddButton";
            this.AddButton.AutoSize = true;
            this.AddButton.Size = new System.Drawing.Size(75, 25);
            this.AddButton.Text = "追加";
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.TabIndex = 13;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            //
            // DeleteButton
            //
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.AutoSize = true;
            this.DeleteButton.Size = new System.Drawing.Size(75, 25);
            this.DeleteButton.Text = "削除";
            this.DeleteButton.UseVisualStyleBackColor = true;
            this.DeleteButton.TabIndex = 14;
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            //
            // label133
            //
            this.label133.AutoSize = true;
            this.label133.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label133.Name = "label133";
            this.label133.Text = "出品間隔(秒)";
            this.label133.TabIndex = 15;
            //
            // textBox2
            //
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(60, 19);
            this.textBox2.TabIndex = 16;
            //
            // label134
            //
            this.label134.AutoSize = true;
            this.label134.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label134.Name = "label134";
            this.label134.Text = "ランダム加算(秒)";
            this.label134.TabIndex = 17;
            //
            // textBox14
            //
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(60, 19);
            this.textBox14.TabIndex = 18;
            //
            // label135
            //
            this.label135.AutoSize = true;
            this.label135.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label135.Name = "label135";
            this.label135.Text = "価格改定間隔(秒)";
            this.label135.TabIndex = 19;
            //
            // textBox42
            //
            this.textBox42.Name = "textBox42";
            this.textBox42.Size = new System.Drawing.Size(60, 19);
            this.textBox42.TabIndex = 20;
            //
            // label136
            //
            this.label136.AutoSize = true;
            this.label136.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label136.Name = "label136";
            this.label136.Text = "改定時間2";
            this.label136.TabIndex = 21;
            //
            // textBox41
            //
            this.textBox41.Name = "textBox41";
            this.textBox41.Size = new System.Drawing.Size(60, 19);
            this.textBox41.TabIndex = 22;
            //
            // label137
            //
            this.label137.AutoSize = true;
            this.label137.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label137.Name = "label137";
            this.label137.Text = "改定時間3";
            this.label137.TabIndex = 23;
            //
            // textBox40
            //
            this.textBox40.Name = "textBox40";
            this.textBox40.Size = new System.Drawing.Size(60, 19);
            this.textBox40.TabIndex = 24;
            //
            // label138
            //
            this.label138.AutoSize = true;
            this.label138.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label138.Name = "label138";
            this.label138.Text = "改定時間4";
            this.label138.TabIndex = 25;
            //
            // textBox39
            //
            this.textBox39.Name = "textBox39";
            this.textBox39.Size = new System.Drawing.Size(60, 19);
            this.textBox39.TabIndex = 26;
            //
            // label139
            //
            this.label139.AutoSize = true;
            this.label139.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label139.Name = "label139";
            this.label139.Text = "処理間隔(分)";
            this.label139.TabIndex = 27;
            //
            // textBox62
            //
            this.textBox62.Name = "textBox62";
            this.textBox62.Size = new System.Drawing.Size(60, 19);
            this.textBox62.TabIndex = 28;
            //
            // label140
            //
            this.label140.AutoSize = true;
            this.label140.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label140.Name = "label140";
            this.label140.Text = "開始件数";
            this.label140.TabIndex = 29;
            //
            // textBox63
            //
            this.textBox63.Name = "textBox63";
            this.textBox63.Size = new System.Drawing.Size(60, 19);
            this.textBox63.TabIndex = 30;
            //
            // label141
            //
            this.label141.AutoSize = true;
            this.label141.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label141.Name = "label141";
            this.label141.Text = "処理件数";
            this.label141.TabIndex = 31;
            //
            // textBox64
            //
            this.textBox64.Name = "textBox64";
            this.textBox64.Size = new System.Drawing.Size(60, 19);
            this.textBox64.TabIndex = 32;
            //
            // label142
            //
            this.label142.AutoSize = true;
            this.label142.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label142.Name = "label142";
            this.label142.Text = "終了件数";
            this.label142.TabIndex = 33;
            //
            // textBox65
            //
            this.textBox65.Name = "textBox65";
            this.textBox65.Size = new System.Drawing.Size(60, 19);
            this.textBox65.TabIndex = 34;
            //
            // button39
            //
            this.button39.Name = "button39";
            this.button39.AutoSize = true;
            this.button39.Size = new System.Drawing.Size(75, 25);
            this.button39.Text = "自動出品一括登録";
            this.button39.UseVisualStyleBackColor = true;
            this.button39.TabIndex = 35;
            this.button39.Click += new System.EventHandler(this.button39_Click);
            //
            // button96
            //
            this.button96.Name = "button96";
            this.button96.AutoSize = true;
            this.button96.Size = new System.Drawing.Size(75, 25);
            this.button96.Text = "自動再出品登録(24時間)";
            this.button96.UseVisualStyleBackColor = true;
            this.button96.TabIndex = 36;
            this.button96.Click += new System.EventHandler(this.button96_Click);
            //
            // button40
            //
            this.button40.Name = "button40";
            this.button40.AutoSize = true;
            this.button40.Size = new System.Drawing.Size(75, 25);
            this.button40.Text = "全削除";
            this.button40.UseVisualStyleBackColor = true;
            this.button40.TabIndex = 37;
            this.button40.Click += new System.EventHandler(this.button40_Click);
            //
            // checkBox2
            //
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.AutoSize = true;
            this.checkBox2.Text = "取引中商品を再出品を繰り返す";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.TabIndex = 38;
            //
            // label143
            //
            this.label143.AutoSize = true;
            this.label143.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label143.Name = "label143";
            this.label143.Text = "繰返し間隔(分)";
            this.label143.TabIndex = 39;
            //
            // textBox53
            //
            this.textBox53.Name = "textBox53";
            this.textBox53.Size = new System.Drawing.Size(60, 19);
            this.textBox53.TabIndex = 40;
            //
            // button5
            //
            this.button5.Name = "button5";
            this.button5.AutoSize = true;
            this.button5.Size = new System.Drawing.Size(75, 25);
            this.button5.Text = "スケジュール開始";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.TabIndex = 41;
            this.button5.Click += new System.EventHandler(this.button5_Click_1);
            //
            // button1
            //
            this.button1.Name = "button1";
            this.button1.AutoSize = true;
            this.button1.Size = new System.Drawing.Size(75, 25);
            this.button1.Text = "停止";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.TabIndex = 42;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            //
            // CountLabel
            //
            this.CountLabel.Name = "CountLabel";
            this.CountLabel.AutoSize = true;
            this.CountLabel.Margin = new System.Windows.Forms.Padding(3, 6, 0, 3);
            this.CountLabel.Text = "停止中";
            this.CountLabel.TabIndex = 43;
            //
            // dataGridView1
            //
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dgv1c00,
                this.dgv1c01,
                this.dgv1c02,
                this.dgv1c03,
                this.dgv1c04,
                this.dgv1c05,
                this.dgv1c06,
                this.dgv1c07});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(3, 123);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 60;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Font = this.dataGridView1.Font;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1266, 600);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            //
            // dgv1c00
            //
            this.dgv1c00.HeaderText = "実行日時";
            this.dgv1c00.Name = "dgv1c00";
            //
            // dgv1c01
            //
            this.dgv1c01.HeaderText = "処理";
            this.dgv1c01.Name = "dgv1c01";
            //
            // dgv1c02
            //
            this.dgv1c02.HeaderText = "対象件数";
            this.dgv1c02.Name = "dgv1c02";
            //
            // dgv1c03
            //
            this.dgv1c03.HeaderText = "設定1";
            this.dgv1c03.Name = "dgv1c03";
            //
            // dgv1c04
            //
            this.dgv1c04.HeaderText = "設定2";
            this.dgv1c04.Name = "dgv1c04";
            //
            // dgv1c05
            //
            this.dgv1c05.HeaderText = "設定3";
            this.dgv1c05.Name = "dgv1c05";
            //
            // dgv1c06
            //
            this.dgv1c06.HeaderText = "設定4";
            this.dgv1c06.Name = "dgv1c06";
            //
            // dgv1c07
            //
            this.dgv1c07.HeaderText = "状態";
            this.dgv1c07.Name = "dgv1c07";
            //
            // tabPage11
            //
            this.tabPage11.Controls.Add(this.dataGridView9);
            this.tabPage11.Controls.Add(this.flowLayoutPanel5);
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(1272, 728);
            this.tabPage11.TabIndex = 10;
            this.tabPage11.Text = "取引";
            this.tabPage11.UseVisualStyleBackColor = true;
            //
            // flowLayoutPanel5
            //
            this.flowLayoutPanel5.AutoSize = true;
            this.flowLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel5.Controls.Add(this.label144);
            this.flowLayoutPanel5.Controls.Add(this.comboBox26);
            this.flowLayoutPanel5.Controls.Add(this.button64);
            this.flowLayoutPanel5.Controls.Add(this.button65);
            this.flowLayoutPanel5.Controls.Add(this.button63);
            this.flowLayoutPanel5.Controls.Add(this.button62);
            this.flowLayoutPanel5.Controls.Add(this.button88);
            this.flowLayoutPanel5.Controls.Add(this.button89);
            this.flowLayoutPanel5.Controls.Add(this.label145);
            this.flowLayoutPanel5.Controls.Add(this.textBox72);
            this.flowLayoutPanel5.Controls.Add(this.label146);
            this.flowLayoutPanel5.Controls.Add(this.textBox71);
            this.flowLayoutPanel5.Controls.Add(this.label147);
            this.flowLayoutPanel5.Controls.Add(this.textBox70);
            this.flowLayoutPanel5.Controls.Add(this.label148);
            this.flowLayoutPanel5.Controls.Add(this.textBox74);
            this.flowLayoutPanel5.Controls.Add(this.label149);
            this.flowLayoutPanel5.Controls.Add(this.textBox73);
            this.flowLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel5.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanel5.Size = new System.Drawing.Size(1266, 120);
            this.flowLayoutPanel5.TabIndex = 1;
            this.flowLayoutPanel5.SetFlowBreak(this.button89, true);
            this.flowLayoutPanel5.SetFlowBreak(this.textBox70, true);
            //
            // label144
            //
            this.label144.AutoSize = true;
            this.label144.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label144.Name = "label144";
            this.label144.Text = "処理";
            this.label144.TabIndex = 0;
            //
            // comboBox26
            //
            this.comboBox26.Name = "comboBox26";
            this.comboBox26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox26.FormattingEnabled = true;
            this.comboBox26.Items.AddRange(new object[] {
                "一括送信",
                "一括評価",
                "一括発送処理",
                "らくらくメルカリ便処理",
                "出品中商品の削除",
                "売却済商品の削除"});
            this.comboBox26.Size = new System.Drawing.Size(180, 20);
            this.comboBox26.TabIndex = 1;
            //
            // button64
            //
            this.button64.Name = "button64";
            this.button64.AutoSize = true;
            this.button64.Size = new System.Drawing.Size(75, 25);
            this.button64.Text = "商品リスト取得";
            this.button64.UseVisualStyleBackColor = true;
            this.button64.TabIndex = 2;
            this.button64.Click += new System.EventHandler(this.button64_Click);
            //
            // button65
            //
            this.button65.Name = "button65";
            this.button65.AutoSize = true;
            this.button65.Size = new System.Drawing.Size(75, 25);
            this.button65.Text = "一括処理実行";
            this.button65.UseVisualStyleBackColor = true;
            this.button65.TabIndex = 3;
            this.button65.Click += new System.EventHandler(this.button65_Click);
            //
            // button63
            //
            this.button63.Name = "button63";
            this.button63.AutoSize = true;
            this.button63.Size = new System.Drawing.Size(75, 25);
            this.button63.Text = "全選択";
            this.button63.UseVisualStyleBackColor = true;
            this.button63.TabIndex = 4;
            this.button63.Click += new System.EventHandler(this.button63_Click);
            //
            // button62
            //
            this.button62.Name = "button62";
            this.button62.AutoSize = true;
            this.button62.Size = new System.Drawing.Size(75, 25);
            this.button62.Text = "クリア";
            this.button62.UseVisualStyleBackColor = true;
            this.button62.TabIndex = 5;
            this.button62.Click += new System.EventHandler(this.button62_Click);
            //
            // button88
            //
            this.button88.Name = "button88";
            this.button88.AutoSize = true;
            this.button88.Size = new System.Drawing.Size(75, 25);
            this.button88.Text = "一括送信(取得＋送信)";
            this.button88.UseVisualStyleBackColor = true;
            this.button88.TabIndex = 6;
            this.button88.Click += new System.EventHandler(this.button88_Click);
            //
            // button89
            //
            this.button89.Name = "button89";
            this.button89.AutoSize = true;
            this.button89.Size = new System.Drawing.Size(75, 25);
            this.button89.Text = "一括評価(取得＋評価)";
            this.button89.UseVisualStyleBackColor = true;
            this.button89.TabIndex = 7;
            this.button89.Click += new System.EventHandler(this.button89_Click);
            //
            // label145
            //
            this.label145.AutoSize = true;
            this.label145.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label145.Name = "label145";
            this.label145.Text = "処理間隔(秒)";
            this.label145.TabIndex = 8;
            //
            // textBox72
            //
            this.textBox72.Name = "textBox72";
            this.textBox72.Size = new System.Drawing.Size(60, 19);
            this.textBox72.TabIndex = 9;
            //
            // label146
            //
            this.label146.AutoSize = true;
            this.label146.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label146.Name = "label146";
            this.label146.Text = "ランダム最小(秒)";
            this.label146.TabIndex = 10;
            //
            // textBox71
            //
            this.textBox71.Name = "textBox71";
            this.textBox71.Size = new System.Drawing.Size(60, 19);
            this.textBox71.TabIndex = 11;
            //
            // label147
            //
            this.label147.AutoSize = true;
            this.label147.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label147.Name = "label147";
            this.label147.Text = "ランダム最大(秒)";
            this.label147.TabIndex = 12;
            //
            // textBox70
            //
            this.textBox70.Name = "textBox70";
            this.textBox70.Size = new System.Drawing.Size(60, 19);
            this.textBox70.TabIndex = 13;
            //
            // label148
            //
            this.label148.AutoSize = true;
            this.label148.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label148.Name = "label148";
            this.label148.Text = "ステータスシートURL";
            this.label148.TabIndex = 14;
            //
            // textBox74
            //
            this.textBox74.Name = "textBox74";
            this.textBox74.Size = new System.Drawing.Size(320, 19);
            this.textBox74.TabIndex = 15;
            //
            // label149
            //
            this.label149.AutoSize = true;
            this.label149.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label149.Name = "label149";
            this.label149.Text = "ステータスシート名";
            this.label149.TabIndex = 16;
            //
            // textBox73
            //
            this.textBox73.Name = "textBox73";
            this.textBox73.Size = new System.Drawing.Size(130, 19);
            this.textBox73.TabIndex = 17;
            //
            // dataGridView9
            //
            this.dataGridView9.AllowUserToAddRows = false;
            this.dataGridView9.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView9.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dgv9c00,
                this.dgv9c01,
                this.dgv9c02,
                this.dgv9c03,
                this.dgv9c04,
                this.dgv9c05,
                this.dgv9c06,
                this.dgv9c07});
            this.dataGridView9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView9.Location = new System.Drawing.Point(3, 123);
            this.dataGridView9.Name = "dataGridView9";
            this.dataGridView9.RowTemplate.Height = 21;
            this.dataGridView9.Size = new System.Drawing.Size(1266, 600);
            this.dataGridView9.TabIndex = 0;
            //
            // dgv9c00
            //
            this.dgv9c00.HeaderText = "選択";
            this.dgv9c00.Name = "dgv9c00";
            this.dgv9c00.Width = 50;
            //
            // dgv9c01
            //
            this.dgv9c01.HeaderText = "処理";
            this.dgv9c01.Name = "dgv9c01";
            //
            // dgv9c02
            //
            this.dgv9c02.HeaderText = "取引ID";
            this.dgv9c02.Name = "dgv9c02";
            //
            // dgv9c03
            //
            this.dgv9c03.HeaderText = "内容";
            this.dgv9c03.Name = "dgv9c03";
            //
            // dgv9c04
            //
            this.dgv9c04.HeaderText = "ステータス/購入日";
            this.dgv9c04.Name = "dgv9c04";
            //
            // dgv9c05
            //
            this.dgv9c05.HeaderText = "購入日/配送方法";
            this.dgv9c05.Name = "dgv9c05";
            //
            // dgv9c06
            //
            this.dgv9c06.HeaderText = "氏名/内容品";
            this.dgv9c06.Name = "dgv9c06";
            //
            // dgv9c07
            //
            this.dgv9c07.HeaderText = "シート行";
            this.dgv9c07.Name = "dgv9c07";
            //
            // tabPage12
            //
            this.tabPage12.Controls.Add(this.dataGridView4);
            this.tabPage12.Controls.Add(this.flowLayoutPanel6);
            this.tabPage12.Location = new System.Drawing.Point(4, 22);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.Size = new System.Drawing.Size(1272, 728);
            this.tabPage12.TabIndex = 11;
            this.tabPage12.Text = "発送";
            this.tabPage12.UseVisualStyleBackColor = true;
            //
            // flowLayoutPanel6
            //
            this.flowLayoutPanel6.AutoSize = true;
            this.flowLayoutPanel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel6.Controls.Add(this.button3);
            this.flowLayoutPanel6.Controls.Add(this.button87);
            this.flowLayoutPanel6.Controls.Add(this.button2);
            this.flowLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel6.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanel6.Size = new System.Drawing.Size(1266, 120);
            this.flowLayoutPanel6.TabIndex = 1;
            //
            // button3
            //
            this.button3.Name = "button3";
            this.button3.AutoSize = true;
            this.button3.Size = new System.Drawing.Size(75, 25);
            this.button3.Text = "クリックポストCSV出力";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.TabIndex = 0;
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            //
            // button87
            //
            this.button87.Name = "button87";
            this.button87.AutoSize = true;
            this.button87.Size = new System.Drawing.Size(75, 25);
            this.button87.Text = "定形外発送xlsx出力";
            this.button87.UseVisualStyleBackColor = true;
            this.button87.TabIndex = 1;
            this.button87.Click += new System.EventHandler(this.button87_Click);
            //
            // button2
            //
            this.button2.Name = "button2";
            this.button2.AutoSize = true;
            this.button2.Size = new System.Drawing.Size(75, 25);
            this.button2.Text = "Excel出力";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.TabIndex = 2;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            //
            // dataGridView4
            //
            this.dataGridView4.AllowUserToAddRows = false;
            this.dataGridView4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dgv4c00,
                this.dgv4c01,
                this.dgv4c02,
                this.dgv4c03,
                this.dgv4c04,
                this.dgv4c05,
                this.dgv4c06,
                this.dgv4c07,
                this.dgv4c08,
                this.dgv4c09,
                this.dgv4c10,
                this.dgv4c11,
                this.dgv4c12,
                this.dgv4c13,
                this.dgv4c14,
                this.dgv4c15,
                this.dgv4c16,
                this.dgv4c17,
                this.dgv4c18,
                this.dgv4c19,
                this.dgv4c20,
                this.dgv4c21,
                this.dgv4c22,
                this.dgv4c23,
                this.dgv4c24});
            this.dataGridView4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView4.Location = new System.Drawing.Point(3, 123);
            this.dataGridView4.Name = "dataGridView4";
            this.dataGridView4.RowHeadersWidth = 60;
            this.dataGridView4.RowTemplate.Height = 21;
            this.dataGridView4.RowTemplate.DefaultCellStyle.Font = this.dataGridView4.Font;
            this.dataGridView4.Size = new System.Drawing.Size(1266, 600);
            this.dataGridView4.TabIndex = 0;
            this.dataGridView4.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView4_RowPostPaint);
            //
            // dgv4c00
            //
            this.dgv4c00.HeaderText = "商品ID";
            this.dgv4c00.Name = "dgv4c00";
            //
            // dgv4c01
            //
            this.dgv4c01.HeaderText = "B列";
            this.dgv4c01.Name = "dgv4c01";
            //
            // dgv4c02
            //
            this.dgv4c02.HeaderText = "C列";
            this.dgv4c02.Name = "dgv4c02";
            //
            // dgv4c03
            //
            this.dgv4c03.HeaderText = "D列";
            this.dgv4c03.Name = "dgv4c03";
            //
            // dgv4c04
            //
            this.dgv4c04.HeaderText = "E列";
            this.dgv4c04.Name = "dgv4c04";
            //
            // dgv4c05
            //
            this.dgv4c05.HeaderText = "F列";
            this.dgv4c05.Name = "dgv4c05";
            //
            // dgv4c06
            //
            this.dgv4c06.HeaderText = "ステータス";
            this.dgv4c06.Name = "dgv4c06";
            //
            // dgv4c07
            //
            this.dgv4c07.HeaderText = "お届け先氏名";
            this.dgv4c07.Name = "dgv4c07";
            //
            // dgv4c08
            //
            this.dgv4c08.HeaderText = "お届け先郵便番号";
            this.dgv4c08.Name = "dgv4c08";
            //
            // dgv4c09
            //
            this.dgv4c09.HeaderText = "お届け先住所";
            this.dgv4c09.Name = "dgv4c09";
            //
            // dgv4c10
            //
            this.dgv4c10.HeaderText = "K列";
            this.dgv4c10.Name = "dgv4c10";
            //
            // dgv4c11
            //
            this.dgv4c11.HeaderText = "L列";
            this.dgv4c11.Name = "dgv4c11";
            //
            // dgv4c12
            //
            this.dgv4c12.HeaderText = "M列";
            this.dgv4c12.Name = "dgv4c12";
            //
            // dgv4c13
            //
            this.dgv4c13.HeaderText = "N列";
            this.dgv4c13.Name = "dgv4c13";
            //
            // dgv4c14
            //
            this.dgv4c14.HeaderText = "内容品";
            this.dgv4c14.Name = "dgv4c14";
            //
            // dgv4c15
            //
            this.dgv4c15.HeaderText = "P列";
            this.dgv4c15.Name = "dgv4c15";
            //
            // dgv4c16
            //
            this.dgv4c16.HeaderText = "Q列";
            this.dgv4c16.Name = "dgv4c16";
            //
            // dgv4c17
            //
            this.dgv4c17.HeaderText = "R列";
            this.dgv4c17.Name = "dgv4c17";
            //
            // dgv4c18
            //
            this.dgv4c18.HeaderText = "S列";
            this.dgv4c18.Name = "dgv4c18";
            //
            // dgv4c19
            //
            this.dgv4c19.HeaderText = "T列";
            this.dgv4c19.Name = "dgv4c19";
            //
            // dgv4c20
            //
            this.dgv4c20.HeaderText = "U列";
            this.dgv4c20.Name = "dgv4c20";
            //
            // dgv4c21
            //
            this.dgv4c21.HeaderText = "V列";
            this.dgv4c21.Name = "dgv4c21";
            //
            // dgv4c22
            //
            this.dgv4c22.HeaderText = "W列";
            this.dgv4c22.Name = "dgv4c22";
            //
            // dgv4c23
            //
            this.dgv4c23.HeaderText = "X列";
            this.dgv4c23.Name = "dgv4c23";
            //
            // dgv4c24
            //
            this.dgv4c24.HeaderText = "Y列";
            this.dgv4c24.Name = "dgv4c24";
            //
            // tabPage13
            //
            this.tabPage13.Controls.Add(this.flowLayoutPanel7);
            this.tabPage13.Location = new System.Drawing.Point(4, 22);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage13.Size = new System.Drawing.Size(1272, 728);
            this.tabPage13.TabIndex = 12;
            this.tabPage13.Text = "自動取引";
            this.tabPage13.UseVisualStyleBackColor = true;
            //
            // flowLayoutPanel7
            //
            this.flowLayoutPanel7.AutoSize = true;
            this.flowLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel7.Controls.Add(this.label150);
            this.flowLayoutPanel7.Controls.Add(this.comboBox28);
            this.flowLayoutPanel7.Controls.Add(this.label151);
            this.flowLayoutPanel7.Controls.Add(this.comboBox29);
            this.flowLayoutPanel7.Controls.Add(this.label152);
            this.flowLayoutPanel7.Controls.Add(this.textBox66);
            this.flowLayoutPanel7.Controls.Add(this.label153);
            this.flowLayoutPanel7.Controls.Add(this.textBox67);
            this.flowLayoutPanel7.Controls.Add(this.checkBox3);
            this.flowLayoutPanel7.Controls.Add(this.label154);
            this.flowLayoutPanel7.Controls.Add(this.textBox77);
            this.flowLayoutPanel7.Controls.Add(this.checkBox4);
            this.flowLayoutPanel7.Controls.Add(this.label155);
            this.flowLayoutPanel7.Controls.Add(this.textBox68);
            this.flowLayoutPanel7.Controls.Add(this.checkBox5);
            this.flowLayoutPanel7.Controls.Add(this.label156);
            this.flowLayoutPanel7.Controls.Add(this.textBox69);
            this.flowLayoutPanel7.Controls.Add(this.checkBox6);
            this.flowLayoutPanel7.Controls.Add(this.checkBox7);
            this.flowLayoutPanel7.Controls.Add(this.label91);
            this.flowLayoutPanel7.Controls.Add(this.textBox86);
            this.flowLayoutPanel7.Controls.Add(this.button98);
            this.flowLayoutPanel7.Controls.Add(this.button99);
            this.flowLayoutPanel7.Controls.Add(this.button91);
            this.flowLayoutPanel7.Controls.Add(this.button90);
            this.flowLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel7.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanel7.Size = new System.Drawing.Size(1266, 120);
            this.flowLayoutPanel7.TabIndex = 0;
            this.flowLayoutPanel7.SetFlowBreak(this.comboBox29, true);
            this.flowLayoutPanel7.SetFlowBreak(this.textBox67, true);
            this.flowLayoutPanel7.SetFlowBreak(this.textBox77, true);
            this.flowLayoutPanel7.SetFlowBreak(this.textBox68, true);
            this.flowLayoutPanel7.SetFlowBreak(this.textBox69, true);
            this.flowLayoutPanel7.SetFlowBreak(this.textBox86, true);
            //
            // label150
            //
            this.label150.AutoSize = true;
            this.label150.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label150.Name = "label150";
            this.label150.Text = "アカウント";
            this.label150.TabIndex = 0;
            //
            // comboBox28
            //
            this.comboBox28.Name = "comboBox28";
            this.comboBox28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBox28.FormattingEnabled = true;
            this.comboBox28.Size = new System.Drawing.Size(150, 20);
            this.comboBox28.TabIndex = 1;
            //
            // label151
            //
            this.label151.AutoSize = true;
            this.label151.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label151.Name = "label151";
            this.label151.Text = "アカウント切替";
            this.label151.TabIndex = 2;
            //
            // comboBox29
            //
            this.comboBox29.Name = "comboBox29";
            this.comboBox29.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox29.FormattingEnabled = true;
            this.comboBox29.Items.AddRange(new object[] {
                "選択アカウントのみ",
                "選択アカウントから",
                "最初アカウントから",
                "ランダム"});
            this.comboBox29.Size = new System.Drawing.Size(150, 20);
            this.comboBox29.TabIndex = 3;
            //
            // label152
            //
            this.label152.AutoSize = true;
            this.label152.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label152.Name = "label152";
            this.label152.Text = "出力スプレッドシートURL";
            this.label152.TabIndex = 4;
            //
            // textBox66
            //
            this.textBox66.Name = "textBox66";
            this.textBox66.Size = new System.Drawing.Size(320, 19);
            this.textBox66.TabIndex = 5;
            //
            // label153
            //
            this.label153.AutoSize = true;
            this.label153.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label153.Name = "label153";
            this.label153.Text = "シート名";
            this.label153.TabIndex = 6;
            //
            // textBox67
            //
            this.textBox67.Name = "textBox67";
            this.textBox67.Size = new System.Drawing.Size(130, 19);
            this.textBox67.TabIndex = 7;
            //
            // checkBox3
            //
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.AutoSize = true;
            this.checkBox3.Text = "取引メッセージを送信";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.TabIndex = 8;
            //
            // label154
            //
            this.label154.AutoSize = true;
            this.label154.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label154.Name = "label154";
            this.label154.Text = "取引メッセージ";
            this.label154.TabIndex = 9;
            //
            // textBox77
            //
            this.textBox77.Name = "textBox77";
            this.textBox77.Size = new System.Drawing.Size(420, 60);
            this.textBox77.Multiline = true;
            this.textBox77.TabIndex = 10;
            //
            // checkBox4
            //
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.AutoSize = true;
            this.checkBox4.Text = "発送通知";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.TabIndex = 11;
            //
            // label155
            //
            this.label155.AutoSize = true;
            this.label155.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label155.Name = "label155";
            this.label155.Text = "発送連絡メッセージ";
            this.label155.TabIndex = 12;
            //
            // textBox68
            //
            this.textBox68.Name = "textBox68";
            this.textBox68.Size = new System.Drawing.Size(420, 60);
            this.textBox68.Multiline = true;
            this.textBox68.TabIndex = 13;
            //
            // checkBox5
            //
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.AutoSize = true;
            this.checkBox5.Text = "評価を送信";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.TabIndex = 14;
            //
            // label156
            //
            this.label156.AutoSize = true;
            this.label156.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label156.Name = "label156";
            this.label156.Text = "評価メッセージ";
            this.label156.TabIndex = 15;
            //
            // textBox69
            //
            this.textBox69.Name = "textBox69";
            this.textBox69.Size = new System.Drawing.Size(420, 60);
            this.textBox69.Multiline = true;
            this.textBox69.TabIndex = 16;
            //
            // checkBox6
            //
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.AutoSize = true;
            this.checkBox6.Text = "自動再出品";
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.TabIndex = 17;
            //
            // checkBox7
            //
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.AutoSize = true;
            this.checkBox7.Text = "巡回実行";
            this.checkBox7.UseVisualStyleBackColor = true;
            this.checkBox7.TabIndex = 18;
            this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
            //
            // label91
            //
            this.label91.Name = "label91";
            this.label91.AutoSize = true;
            this.label91.Margin = new System.Windows.Forms.Padding(3, 6, 0, 3);
            this.label91.Text = "巡回間隔(分)";
            this.label91.Visible = false;
            this.label91.TabIndex = 19;
            //
            // textBox86
            //
            this.textBox86.Name = "textBox86";
            this.textBox86.Size = new System.Drawing.Size(60, 19);
            this.textBox86.Visible = false;
            this.textBox86.TabIndex = 20;
            //
            // button98
            //
            this.button98.Name = "button98";
            this.button98.AutoSize = true;
            this.button98.Size = new System.Drawing.Size(75, 25);
            this.button98.Text = "自動取引開始";
            this.button98.UseVisualStyleBackColor = true;
            this.button98.Enabled = false;
            this.button98.TabIndex = 21;
            this.button98.Click += new System.EventHandler(this.button98_Click);
            //
            // button99
            //
            this.button99.Name = "button99";
            this.button99.AutoSize = true;
            this.button99.Size = new System.Drawing.Size(75, 25);
            this.button99.Text = "自動取引停止";
            this.button99.UseVisualStyleBackColor = true;
            this.button99.Visible = false;
            this.button99.TabIndex = 22;
            this.button99.Click += new System.EventHandler(this.button99_Click);
            //
            // button91
            //
            this.button91.Name = "button91";
            this.button91.AutoSize = true;
            this.button91.Size = new System.Drawing.Size(75, 25);
            this.button91.Text = "自動再出品開始";
            this.button91.UseVisualStyleBackColor = true;
            this.button91.TabIndex = 23;
            this.button91.Click += new System.EventHandler(this.button91_Click);
            //
            // button90
            //
            this.button90.Name = "button90";
            this.button90.AutoSize = true;
            this.button90.Size = new System.Drawing.Size(75, 25);
            this.button90.Text = "自動再出品停止";
            this.button90.UseVisualStyleBackColor = true;
            this.button90.TabIndex = 24;
            this.button90.Click += new System.EventHandler(this.button90_Click);
            //
            // tabPage14
            //
            this.tabPage14.Controls.Add(this.dataGridView10);
            this.tabPage14.Controls.Add(this.flowLayoutPanel8);
            this.tabPage14.Location = new System.Drawing.Point(4, 22);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage14.Size = new System.Drawing.Size(1272, 728);
            this.tabPage14.TabIndex = 13;
            this.tabPage14.Text = "ラクマ出品";
            this.tabPage14.UseVisualStyleBackColor = true;
            //
            // flowLayoutPanel8
            //
            this.flowLayoutPanel8.AutoSize = true;
            this.flowLayoutPanel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel8.Controls.Add(this.label157);
            this.flowLayoutPanel8.Controls.Add(this.textBox85);
            this.flowLayoutPanel8.Controls.Add(this.button95);
            this.flowLayoutPanel8.Controls.Add(this.label158);
            this.flowLayoutPanel8.Controls.Add(this.textBox78);
            this.flowLayoutPanel8.Controls.Add(this.label159);
            this.flowLayoutPanel8.Controls.Add(this.textBox79);
            this.flowLayoutPanel8.Controls.Add(this.button94);
            this.flowLayoutPanel8.Controls.Add(this.button92);
            this.flowLayoutPanel8.Controls.Add(this.label160);
            this.flowLayoutPanel8.Controls.Add(this.textBox84);
            this.flowLayoutPanel8.Controls.Add(this.label161);
            this.flowLayoutPanel8.Controls.Add(this.textBox83);
            this.flowLayoutPanel8.Controls.Add(this.label162);
            this.flowLayoutPanel8.Controls.Add(this.comboBox27);
            this.flowLayoutPanel8.Controls.Add(this.textBox82);
            this.flowLayoutPanel8.Controls.Add(this.label86);
            this.flowLayoutPanel8.Controls.Add(this.textBox81);
            this.flowLayoutPanel8.Controls.Add(this.label85);
            this.flowLayoutPanel8.Controls.Add(this.textBox80);
            this.flowLayoutPanel8.Controls.Add(this.button93);
            this.flowLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel8.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanel8.Size = new System.Drawing.Size(1266, 120);
            this.flowLayoutPanel8.TabIndex = 1;
            this.flowLayoutPanel8.SetFlowBreak(this.button92, true);
            //
            // label157
            //
            this.label157.AutoSize = true;
            this.label157.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label157.Name = "label157";
            this.label157.Text = "出品ファイル／シートURL";
            this.label157.TabIndex = 0;
            //
            // textBox85
            //
            this.textBox85.Name = "textBox85";
            this.textBox85.Size = new System.Drawing.Size(320, 19);
            this.textBox85.TabIndex = 1;
            //
            // button95
            //
            this.button95.Name = "button95";
            this.button95.AutoSize = true;
            this.button95.Size = new System.Drawing.Size(75, 25);
            this.button95.Text = "参照...";
            this.button95.UseVisualStyleBackColor = true;
            this.button95.TabIndex = 2;
            this.button95.Click += new System.EventHandler(this.button95_Click);
            //
            // label158
            //
            this.label158.AutoSize = true;
            this.label158.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label158.Name = "label158";
            this.label158.Text = "シート名";
            this.label158.TabIndex = 3;
            //
            // textBox78
            //
            this.textBox78.Name = "textBox78";
            this.textBox78.Size = new System.Drawing.Size(130, 19);
            this.textBox78.TabIndex = 4;
            //
            // label159
            //
            this.label159.AutoSize = true;
            this.label159.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label159.Name = "label159";
            this.label159.Text = "絞込キー(A列)";
            this.label159.TabIndex = 5;
            //
            // textBox79
            //
            this.textBox79.Name = "textBox79";
            this.textBox79.Size = new System.Drawing.Size(100, 19);
            this.textBox79.TabIndex = 6;
            //
            // button94
            //
            this.button94.Name = "button94";
            this.button94.AutoSize = true;
            this.button94.Size = new System.Drawing.Size(75, 25);
            this.button94.Text = "出品データ読込";
            this.button94.UseVisualStyleBackColor = true;
            this.button94.TabIndex = 7;
            this.button94.Click += new System.EventHandler(this.button94_Click);
            //
            // button92
            //
            this.button92.Name = "button92";
            this.button92.AutoSize = true;
            this.button92.Size = new System.Drawing.Size(75, 25);
            this.button92.Text = "クリア";
            this.button92.UseVisualStyleBackColor = true;
            this.button92.TabIndex = 8;
            this.button92.Click += new System.EventHandler(this.button92_Click);
            //
            // label160
            //
            this.label160.AutoSize = true;
            this.label160.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label160.Name = "label160";
            this.label160.Text = "出品間隔(秒)";
            this.label160.TabIndex = 9;
            //
            // textBox84
            //
            this.textBox84.Name = "textBox84";
            this.textBox84.Size = new System.Drawing.Size(60, 19);
            this.textBox84.TabIndex = 10;
            //
            // label161
            //
            this.label161.AutoSize = true;
            this.label161.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label161.Name = "label161";
            this.label161.Text = "ランダム加算(秒)";
            this.label161.TabIndex = 11;
            //
            // textBox83
            //
            this.textBox83.Name = "textBox83";
            this.textBox83.Size = new System.Drawing.Size(60, 19);
            this.textBox83.TabIndex = 12;
            //
            // label162
            //
            this.label162.AutoSize = true;
            this.label162.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label162.Name = "label162";
            this.label162.Text = "出品対象";
            this.label162.TabIndex = 13;
            //
            // comboBox27
            //
            this.comboBox27.Name = "comboBox27";
            this.comboBox27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox27.FormattingEnabled = true;
            this.comboBox27.Items.AddRange(new object[] {
                "全て",
                "上から",
                "下から",
                "件数指定"});
            this.comboBox27.Size = new System.Drawing.Size(90, 20);
            this.comboBox27.TabIndex = 14;
            this.comboBox27.SelectedIndexChanged += new System.EventHandler(this.comboBox27_SelectedIndexChanged);
            //
            // textBox82
            //
            this.textBox82.Name = "textBox82";
            this.textBox82.Size = new System.Drawing.Size(60, 19);
            this.textBox82.Visible = false;
            this.textBox82.TabIndex = 15;
            //
            // label86
            //
            this.label86.Name = "label86";
            this.label86.AutoSize = true;
            this.label86.Margin = new System.Windows.Forms.Padding(3, 6, 0, 3);
            this.label86.Text = "開始件数";
            this.label86.Visible = false;
            this.label86.TabIndex = 16;
            //
            // textBox81
            //
            this.textBox81.Name = "textBox81";
            this.textBox81.Size = new System.Drawing.Size(60, 19);
            this.textBox81.Visible = false;
            this.textBox81.TabIndex = 17;
            //
            // label85
            //
            this.label85.Name = "label85";
            this.label85.AutoSize = true;
            this.label85.Margin = new System.Windows.Forms.Padding(3, 6, 0, 3);
            this.label85.Text = "終了件数";
            this.label85.Visible = false;
            this.label85.TabIndex = 18;
            //
            // textBox80
            //
            this.textBox80.Name = "textBox80";
            this.textBox80.Size = new System.Drawing.Size(60, 19);
            this.textBox80.Visible = false;
            this.textBox80.TabIndex = 19;
            //
            // button93
            //
            this.button93.Name = "button93";
            this.button93.AutoSize = true;
            this.button93.Size = new System.Drawing.Size(75, 25);
            this.button93.Text = "ラクマ出品開始";
            this.button93.UseVisualStyleBackColor = true;
            this.button93.TabIndex = 20;
            this.button93.Click += new System.EventHandler(this.button93_Click);
            //
            // dataGridView10
            //
            this.dataGridView10.AllowUserToAddRows = false;
            this.dataGridView10.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView10.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dgv10c00,
                this.dgv10c01,
                this.dgv10c02,
                this.dgv10c03,
                this.dgv10c04,
                this.dgv10c05,
                this.dgv10c06,
                this.dgv10c07,
                this.dgv10c08,
                this.dgv10c09,
                this.dgv10c10,
                this.dgv10c11,
                this.dgv10c12,
                this.dgv10c13,
                this.dgv10c14,
                this.dgv10c15,
                this.dgv10c16,
                this.dgv10c17,
                this.dgv10c18,
                this.dgv10c19,
                this.dgv10c20,
                this.dgv10c21,
                this.dgv10c22,
                this.dgv10c23,
                this.dgv10c24,
                this.dgv10c25,
                this.dgv10c26});
            this.dataGridView10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView10.Location = new System.Drawing.Point(3, 123);
            this.dataGridView10.Name = "dataGridView10";
            this.dataGridView10.RowTemplate.Height = 21;
            this.dataGridView10.Size = new System.Drawing.Size(1266, 600);
            this.dataGridView10.TabIndex = 0;
            //
            // dgv10c00
            //
            this.dgv10c00.HeaderText = "商品名";
            this.dgv10c00.Name = "dgv10c00";
            //
            // dgv10c01
            //
            this.dgv10c01.HeaderText = "商品説明";
            this.dgv10c01.Name = "dgv10c01";
            //
            // dgv10c02
            //
            this.dgv10c02.HeaderText = "カテゴリー１";
            this.dgv10c02.Name = "dgv10c02";
            //
            // dgv10c03
            //
            this.dgv10c03.HeaderText = "カテゴリー２";
            this.dgv10c03.Name = "dgv10c03";
            //
            // dgv10c04
            //
            this.dgv10c04.HeaderText = "カテゴリー３";
            this.dgv10c04.Name = "dgv10c04";
            //
            // dgv10c05
            //
            this.dgv10c05.HeaderText = "サイズ";
            this.dgv10c05.Name = "dgv10c05";
            //
            // dgv10c06
            //
            this.dgv10c06.HeaderText = "ブランド";
            this.dgv10c06.Name = "dgv10c06";
            //
            // dgv10c07
            //
            this.dgv10c07.HeaderText = "商品の状態";
            this.dgv10c07.Name = "dgv10c07";
            //
            // dgv10c08
            //
            this.dgv10c08.HeaderText = "配送料の負担";
            this.dgv10c08.Name = "dgv10c08";
            //
            // dgv10c09
            //
            this.dgv10c09.HeaderText = "配送の方法";
            this.dgv10c09.Name = "dgv10c09";
            //
            // dgv10c10
            //
            this.dgv10c10.HeaderText = "発送元の地域";
            this.dgv10c10.Name = "dgv10c10";
            //
            // dgv10c11
            //
            this.dgv10c11.HeaderText = "発送までの日数";
            this.dgv10c11.Name = "dgv10c11";
            //
            // dgv10c12
            //
            this.dgv10c12.HeaderText = "購入申請";
            this.dgv10c12.Name = "dgv10c12";
            //
            // dgv10c13
            //
            this.dgv10c13.HeaderText = "販売価格";
            this.dgv10c13.Name = "dgv10c13";
            //
            // dgv10c14
            //
            this.dgv10c14.HeaderText = "画像１";
            this.dgv10c14.Name = "dgv10c14";
            //
            // dgv10c15
            //
            this.dgv10c15.HeaderText = "画像２";
            this.dgv10c15.Name = "dgv10c15";
            //
            // dgv10c16
            //
            this.dgv10c16.HeaderText = "画像３";
            this.dgv10c16.Name = "dgv10c16";
            //
            // dgv10c17
            //
            this.dgv10c17.HeaderText = "画像４";
            this.dgv10c17.Name = "dgv10c17";
            //
            // dgv10c18
            //
            this.dgv10c18.HeaderText = "画像５";
            this.dgv10c18.Name = "dgv10c18";
            //
            // dgv10c19
            //
            this.dgv10c19.HeaderText = "画像６";
            this.dgv10c19.Name = "dgv10c19";
            //
            // dgv10c20
            //
            this.dgv10c20.HeaderText = "画像７";
            this.dgv10c20.Name = "dgv10c20";
            //
            // dgv10c21
            //
            this.dgv10c21.HeaderText = "画像８";
            this.dgv10c21.Name = "dgv10c21";
            //
            // dgv10c22
            //
            this.dgv10c22.HeaderText = "画像９";
            this.dgv10c22.Name = "dgv10c22";
            //
            // dgv10c23
            //
            this.dgv10c23.HeaderText = "画像１０";
            this.dgv10c23.Name = "dgv10c23";
            //
            // dgv10c24
            //
            this.dgv10c24.HeaderText = "在庫数";
            this.dgv10c24.Name = "dgv10c24";
            //
            // dgv10c25
            //
            this.dgv10c25.HeaderText = "対象";
            this.dgv10c25.Name = "dgv10c25";
            this.dgv10c25.Width = 50;
            //
            // dgv10c26
            //
            this.dgv10c26.HeaderText = "予備";
            this.dgv10c26.Name = "dgv10c26";
            //
            // tabPage15
            //
            this.tabPage15.Controls.Add(this.dataGridView6);
            this.tabPage15.Controls.Add(this.flowLayoutPanel9);
            this.tabPage15.Location = new System.Drawing.Point(4, 22);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage15.Size = new System.Drawing.Size(1272, 728);
            this.tabPage15.TabIndex = 14;
            this.tabPage15.Text = "メルカリ→ラクマ";
            this.tabPage15.UseVisualStyleBackColor = true;
            //
            // flowLayoutPanel9
            //
            this.flowLayoutPanel9.AutoSize = true;
            this.flowLayoutPanel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel9.Controls.Add(this.label163);
            this.flowLayoutPanel9.Controls.Add(this.textBox48);
            this.flowLayoutPanel9.Controls.Add(this.button38);
            this.flowLayoutPanel9.Controls.Add(this.label164);
            this.flowLayoutPanel9.Controls.Add(this.textBox19);
            this.flowLayoutPanel9.Controls.Add(this.label165);
            this.flowLayoutPanel9.Controls.Add(this.textBox47);
            this.flowLayoutPanel9.Controls.Add(this.button36);
            this.flowLayoutPanel9.Controls.Add(this.label166);
            this.flowLayoutPanel9.Controls.Add(this.textBox46);
            this.flowLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel9.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            this.flowLayoutPanel9.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanel9.Size = new System.Drawing.Size(1266, 120);
            this.flowLayoutPanel9.TabIndex = 1;
            this.flowLayoutPanel9.SetFlowBreak(this.button38, true);
            this.flowLayoutPanel9.SetFlowBreak(this.button36, true);
            //
            // label163
            //
            this.label163.AutoSize = true;
            this.label163.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label163.Name = "label163";
            this.label163.Text = "取得停止ID";
            this.label163.TabIndex = 0;
            //
            // textBox48
            //
            this.textBox48.Name = "textBox48";
            this.textBox48.Size = new System.Drawing.Size(160, 19);
            this.textBox48.TabIndex = 1;
            //
            // button38
            //
            this.button38.Name = "button38";
            this.button38.AutoSize = true;
            this.button38.Size = new System.Drawing.Size(75, 25);
            this.button38.Text = "メルカリ出品中商品取得";
            this.button38.UseVisualStyleBackColor = true;
            this.button38.TabIndex = 2;
            this.button38.Click += new System.EventHandler(this.button38_Click);
            //
            // label164
            //
            this.label164.AutoSize = true;
            this.label164.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label164.Name = "label164";
            this.label164.Text = "出品間隔(秒)";
            this.label164.TabIndex = 3;
            //
            // textBox19
            //
            this.textBox19.Name = "textBox19";
            this.textBox19.Size = new System.Drawing.Size(60, 19);
            this.textBox19.TabIndex = 4;
            //
            // label165
            //
            this.label165.AutoSize = true;
            this.label165.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label165.Name = "label165";
            this.label165.Text = "ランダム加算(秒)";
            this.label165.TabIndex = 5;
            //
            // textBox47
            //
            this.textBox47.Name = "textBox47";
            this.textBox47.Size = new System.Drawing.Size(60, 19);
            this.textBox47.TabIndex = 6;
            //
            // button36
            //
            this.button36.Name = "button36";
            this.button36.AutoSize = true;
            this.button36.Size = new System.Drawing.Size(75, 25);
            this.button36.Text = "ラクマへ出品";
            this.button36.UseVisualStyleBackColor = true;
            this.button36.TabIndex = 7;
            this.button36.Click += new System.EventHandler(this.button36_Click);
            //
            // label166
            //
            this.label166.AutoSize = true;
            this.label166.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label166.Name = "label166";
            this.label166.Text = "ラクマ出品リスト";
            this.label166.TabIndex = 8;
            //
            // textBox46
            //
            this.textBox46.Name = "textBox46";
            this.textBox46.Size = new System.Drawing.Size(320, 19);
            this.textBox46.TabIndex = 9;
            //
            // dataGridView6
            //
            this.dataGridView6.AllowUserToAddRows = false;
            this.dataGridView6.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView6.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dgv6c00,
                this.dgv6c01,
                this.dgv6c02,
                this.dgv6c03,
                this.dgv6c04,
                this.dgv6c05,
                this.dgv6c06,
                this.dgv6c07,
                this.dgv6c08,
                this.dgv6c09,
                this.dgv6c10,
                this.dgv6c11,
                this.dgv6c12,
                this.dgv6c13,
                this.dgv6c14,
                this.dgv6c15,
                this.dgv6c16,
                this.dgv6c17,
                this.dgv6c18,
                this.dgv6c19,
                this.dgv6c20,
                this.dgv6c21,
                this.dgv6c22,
                this.dgv6c23,
                this.dgv6c24,
                this.dgv6c25});
            this.dataGridView6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView6.Location = new System.Drawing.Point(3, 123);
            this.dataGridView6.Name = "dataGridView6";
            this.dataGridView6.RowTemplate.Height = 21;
            this.dataGridView6.Size = new System.Drawing.Size(1266, 600);
            this.dataGridView6.TabIndex = 0;
            //
            // dgv6c00
            //
            this.dgv6c00.HeaderText = "対象";
            this.dgv6c00.Name = "dgv6c00";
            this.dgv6c00.Width = 50;
            //
            // dgv6c01
            //
            this.dgv6c01.HeaderText = "商品ID";
            this.dgv6c01.Name = "dgv6c01";
            //
            // dgv6c02
            //
            this.dgv6c02.HeaderText = "商品名";
            this.dgv6c02.Name = "dgv6c02";
            //
            // dgv6c03
            //
            this.dgv6c03.HeaderText = "商品説明";
            this.dgv6c03.Name = "dgv6c03";
            //
            // dgv6c04
            //
            this.dgv6c04.HeaderText = "カテゴリー１";
            this.dgv6c04.Name = "dgv6c04";
            //
            // dgv6c05
            //
            this.dgv6c05.HeaderText = "カテゴリー２";
            this.dgv6c05.Name = "dgv6c05";
            //
            // dgv6c06
            //
            this.dgv6c06.HeaderText = "カテゴリー３";
            this.dgv6c06.Name = "dgv6c06";
            //
            // dgv6c07
            //
            this.dgv6c07.HeaderText = "サイズ";
            this.dgv6c07.Name = "dgv6c07";
            //
            // dgv6c08
            //
            this.dgv6c08.HeaderText = "ブランド";
            this.dgv6c08.Name = "dgv6c08";
            //
            // dgv6c09
            //
            this.dgv6c09.HeaderText = "商品の状態";
            this.dgv6c09.Name = "dgv6c09";
            //
            // dgv6c10
            //
            this.dgv6c10.HeaderText = "配送料の負担";
            this.dgv6c10.Name = "dgv6c10";
            //
            // dgv6c11
            //
            this.dgv6c11.HeaderText = "配送の方法";
            this.dgv6c11.Name = "dgv6c11";
            //
            // dgv6c12
            //
            this.dgv6c12.HeaderText = "発送元の地域";
            this.dgv6c12.Name = "dgv6c12";
            //
            // dgv6c13
            //
            this.dgv6c13.HeaderText = "発送までの日数";
            this.dgv6c13.Name = "dgv6c13";
            //
            // dgv6c14
            //
            this.dgv6c14.HeaderText = "販売価格";
            this.dgv6c14.Name = "dgv6c14";
            //
            // dgv6c15
            //
            this.dgv6c15.HeaderText = "画像１";
            this.dgv6c15.Name = "dgv6c15";
            //
            // dgv6c16
            //
            this.dgv6c16.HeaderText = "画像２";
            this.dgv6c16.Name = "dgv6c16";
            //
            // dgv6c17
            //
            this.dgv6c17.HeaderText = "画像３";
            this.dgv6c17.Name = "dgv6c17";
            //
            // dgv6c18
            //
            this.dgv6c18.HeaderText = "画像４";
            this.dgv6c18.Name = "dgv6c18";
            //
            // dgv6c19
            //
            this.dgv6c19.HeaderText = "画像５";
            this.dgv6c19.Name = "dgv6c19";
            //
            // dgv6c20
            //
            this.dgv6c20.HeaderText = "画像６";
            this.dgv6c20.Name = "dgv6c20";
            //
            // dgv6c21
            //
            this.dgv6c21.HeaderText = "画像７";
            this.dgv6c21.Name = "dgv6c21";
            //
            // dgv6c22
            //
            this.dgv6c22.HeaderText = "画像８";
            this.dgv6c22.Name = "dgv6c22";
            //
            // dgv6c23
            //
            this.dgv6c23.HeaderText = "画像９";
            this.dgv6c23.Name = "dgv6c23";
            //
            // dgv6c24
            //
            this.dgv6c24.HeaderText = "画像１０";
            this.dgv6c24.Name = "dgv6c24";
            //
            // dgv6c25
            //
            this.dgv6c25.HeaderText = "番号";
            this.dgv6c25.Name = "dgv6c25";
            //
            // tabPage16
            //
            this.tabPage16.Controls.Add(this.dataGridView7);
            this.tabPage16.Controls.Add(this.flowLayoutPanel10);
            this.tabPage16.Location = new System.Drawing.Point(4, 22);
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage16.Size = new System.Drawing.Size(1272, 728);
            this.tabPage16.TabIndex = 15;
            this.tabPage16.Text = "ラクマ価格改定";
            this.tabPage16.UseVisualStyleBackColor = true;
            //
            // flowLayoutPanel10
            //
            this.flowLayoutPanel10.AutoSize = true;
            this.flowLayoutPanel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel10.Controls.Add(this.label167);
            this.flowLayoutPanel10.Controls.Add(this.textBox23);
            this.flowLayoutPanel10.Controls.Add(this.label168);
            this.flowLayoutPanel10.Controls.Add(this.textBox24);
            this.flowLayoutPanel10.Controls.Add(this.button41);
            this.flowLayoutPanel10.Controls.Add(this.button84);
            this.flowLayoutPanel10.Controls.Add(this.button49);
            this.flowLayoutPanel10.Controls.Add(this.label169);
            this.flowLayoutPanel10.Controls.Add(this.comboBox6);
            this.flowLayoutPanel10.Controls.Add(this.label170);
            this.flowLayoutPanel10.Controls.Add(this.textBox28);
            this.flowLayoutPanel10.Controls.Add(this.button45);
            this.flowLayoutPanel10.Controls.Add(this.label171);
            this.flowLayoutPanel10.Controls.Add(this.textBox27);
            this.flowLayoutPanel10.Controls.Add(this.label172);
            this.flowLayoutPanel10.Controls.Add(this.textBox26);
            this.flowLayoutPanel10.Controls.Add(this.button44);
            this.flowLayoutPanel10.Controls.Add(this.button43);
            this.flowLayoutPanel10.Controls.Add(this.label173);
            this.flowLayoutPanel10.Controls.Add(this.textBox25);
            this.flowLayoutPanel10.Controls.Add(this.button42);
            this.flowLayoutPanel10.Controls.Add(this.button46);
            this.flowLayoutPanel10.Controls.Add(this.button47);
            this.flowLayoutPanel10.Controls.Add(this.checkBox15);
            this.flowLayoutPanel10.Controls.Add(this.label174);
            this.flowLayoutPanel10.Controls.Add(this.textBox30);
            this.flowLayoutPanel10.Controls.Add(this.button51);
            this.flowLayoutPanel10.Controls.Add(this.button48);
            this.flowLayoutPanel10.Controls.Add(this.button50);
            this.flowLayoutPanel10.Controls.Add(this.label175);
            this.flowLayoutPanel10.Controls.Add(this.textBox29);
            this.flowLayoutPanel10.Controls.Add(this.button52);
            this.flowLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel10.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel10.Name = "flowLayoutPanel10";
            this.flowLayoutPanel10.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanel10.Size = new System.Drawing.Size(1266, 120);
            this.flowLayoutPanel10.TabIndex = 1;
            this.flowLayoutPanel10.SetFlowBreak(this.textBox23, true);
            this.flowLayoutPanel10.SetFlowBreak(this.button49, true);
            this.flowLayoutPanel10.SetFlowBreak(this.button43, true);
            this.flowLayoutPanel10.SetFlowBreak(this.checkBox15, true);
            //
            // label167
            //
            this.label167.AutoSize = true;
            this.label167.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label167.Name = "label167";
            this.label167.Text = "取込中止URL";
            this.label167.TabIndex = 0;
            //
            // textBox23
            //
            this.textBox23.Name = "textBox23";
            this.textBox23.Size = new System.Drawing.Size(320, 19);
            this.textBox23.TabIndex = 1;
            //
            // label168
            //
            this.label168.AutoSize = true;
            this.label168.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label168.Name = "label168";
            this.label168.Text = "商品URLリスト";
            this.label168.TabIndex = 2;
            //
            // textBox24
            //
            this.textBox24.Name = "textBox24";
            this.textBox24.Size = new System.Drawing.Size(320, 19);
            this.textBox24.TabIndex = 3;
            //
            // button41
            //
            this.button41.Name = "button41";
            this.button41.AutoSize = true;
            this.button41.Size = new System.Drawing.Size(75, 25);
            this.button41.Text = "参照...";
            this.button41.UseVisualStyleBackColor = true;
            this.button41.TabIndex = 4;
            this.button41.Click += new System.EventHandler(this.button41_Click);
            //
            // button84
            //
            this.button84.Name = "button84";
            this.button84.AutoSize = true;
            this.button84.Size = new System.Drawing.Size(75, 25);
            this.button84.Text = "URLリスト作成";
            this.button84.UseVisualStyleBackColor = true;
            this.button84.TabIndex = 5;
            this.button84.Click += new System.EventHandler(this.button84_Click);
            //
            // button49
            //
            this.button49.Name = "button49";
            this.button49.AutoSize = true;
            this.button49.Size = new System.Drawing.Size(75, 25);
            this.button49.Text = "出品中商品取得";
            this.button49.UseVisualStyleBackColor = true;
            this.button49.TabIndex = 6;
            this.button49.Click += new System.EventHandler(this.button49_Click);
            //
            // label169
            //
            this.label169.AutoSize = true;
            this.label169.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label169.Name = "label169";
            this.label169.Text = "変更方法";
            this.label169.TabIndex = 7;
            //
            // comboBox6
            //
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Items.AddRange(new object[] {
                "現在金額値下げ",
                "現在金額値上げ",
                "前回金額値下げ",
                "前回金額値上げ"});
            this.comboBox6.Size = new System.Drawing.Size(150, 20);
            this.comboBox6.TabIndex = 8;
            //
            // label170
            //
            this.label170.AutoSize = true;
            this.label170.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label170.Name = "label170";
            this.label170.Text = "変更金額(円)";
            this.label170.TabIndex = 9;
            //
            // textBox28
            //
            this.textBox28.Name = "textBox28";
            this.textBox28.Size = new System.Drawing.Size(60, 19);
            this.textBox28.TabIndex = 10;
            //
            // button45
            //
            this.button45.Name = "button45";
            this.button45.AutoSize = true;
            this.button45.Size = new System.Drawing.Size(75, 25);
            this.button45.Text = "一括設定";
            this.button45.UseVisualStyleBackColor = true;
            this.button45.TabIndex = 11;
            this.button45.Click += new System.EventHandler(this.button45_Click);
            //
            // label171
            //
            this.label171.AutoSize = true;
            this.label171.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label171.Name = "label171";
            this.label171.Text = "開始行";
            this.label171.TabIndex = 12;
            //
            // textBox27
            //
            this.textBox27.Name = "textBox27";
            this.textBox27.Size = new System.Drawing.Size(60, 19);
            this.textBox27.TabIndex = 13;
            //
            // label172
            //
            this.label172.AutoSize = true;
            this.label172.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label172.Name = "label172";
            this.label172.Text = "終了行";
            this.label172.TabIndex = 14;
            //
            // textBox26
            //
            this.textBox26.Name = "textBox26";
            this.textBox26.Size = new System.Drawing.Size(60, 19);
            this.textBox26.TabIndex = 15;
            //
            // button44
            //
            this.button44.Name = "button44";
            this.button44.AutoSize = true;
            this.button44.Size = new System.Drawing.Size(75, 25);
            this.button44.Text = "範囲選択";
            this.button44.UseVisualStyleBackColor = true;
            this.button44.TabIndex = 16;
            this.button44.Click += new System.EventHandler(this.button44_Click);
            //
            // button43
            //
            this.button43.Name = "button43";
            this.button43.AutoSize = true;
            this.button43.Size = new System.Drawing.Size(75, 25);
            this.button43.Text = "範囲解除";
            this.button43.UseVisualStyleBackColor = true;
            this.button43.TabIndex = 17;
            this.button43.Click += new System.EventHandler(this.button43_Click);
            //
            // label173
            //
            this.label173.AutoSize = true;
            this.label173.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label173.Name = "label173";
            this.label173.Text = "キーワード";
            this.label173.TabIndex = 18;
            //
            // textBox25
            //
            this.textBox25.Name = "textBox25";
            this.textBox25.Size = new System.Drawing.Size(130, 19);
            this.textBox25.TabIndex = 19;
            //
            // button42
            //
            this.button42.Name = "button42";
            this.button42.AutoSize = true;
            this.button42.Size = new System.Drawing.Size(75, 25);
            this.button42.Text = "キーワード抽出";
            this.button42.UseVisualStyleBackColor = true;
            this.button42.TabIndex = 20;
            this.button42.Click += new System.EventHandler(this.button42_Click);
            //
            // button46
            //
            this.button46.Name = "button46";
            this.button46.AutoSize = true;
            this.button46.Size = new System.Drawing.Size(75, 25);
            this.button46.Text = "全選択";
            this.button46.UseVisualStyleBackColor = true;
            this.button46.TabIndex = 21;
            this.button46.Click += new System.EventHandler(this.button46_Click);
            //
            // button47
            //
            this.button47.Name = "button47";
            this.button47.AutoSize = true;
            this.button47.Size = new System.Drawing.Size(75, 25);
            this.button47.Text = "全削除";
            this.button47.UseVisualStyleBackColor = true;
            this.button47.TabIndex = 22;
            this.button47.Click += new System.EventHandler(this.button47_Click);
            //
            // checkBox15
            //
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.AutoSize = true;
            this.checkBox15.Text = "元の価格に戻す";
            this.checkBox15.UseVisualStyleBackColor = true;
            this.checkBox15.TabIndex = 23;
            this.checkBox15.CheckedChanged += new System.EventHandler(this.checkBox15_CheckedChanged);
            //
            // label174
            //
            this.label174.AutoSize = true;
            this.label174.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label174.Name = "label174";
            this.label174.Text = "CSVファイル";
            this.label174.TabIndex = 24;
            //
            // textBox30
            //
            this.textBox30.Name = "textBox30";
            this.textBox30.Size = new System.Drawing.Size(320, 19);
            this.textBox30.TabIndex = 25;
            //
            // button51
            //
            this.button51.Name = "button51";
            this.button51.AutoSize = true;
            this.button51.Size = new System.Drawing.Size(75, 25);
            this.button51.Text = "参照...";
            this.button51.UseVisualStyleBackColor = true;
            this.button51.TabIndex = 26;
            this.button51.Click += new System.EventHandler(this.button51_Click);
            //
            // button48
            //
            this.button48.Name = "button48";
            this.button48.AutoSize = true;
            this.button48.Size = new System.Drawing.Size(75, 25);
            this.button48.Text = "CSV出力";
            this.button48.UseVisualStyleBackColor = true;
            this.button48.TabIndex = 27;
            this.button48.Click += new System.EventHandler(this.button48_Click);
            //
            // button50
            //
            this.button50.Name = "button50";
            this.button50.AutoSize = true;
            this.button50.Size = new System.Drawing.Size(75, 25);
            this.button50.Text = "CSV入力";
            this.button50.UseVisualStyleBackColor = true;
            this.button50.TabIndex = 28;
            this.button50.Click += new System.EventHandler(this.button50_Click);
            //
            // label175
            //
            this.label175.AutoSize = true;
            this.label175.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label175.Name = "label175";
            this.label175.Text = "改定間隔(秒)";
            this.label175.TabIndex = 29;
            //
            // textBox29
            //
            this.textBox29.Name = "textBox29";
            this.textBox29.Size = new System.Drawing.Size(60, 19);
            this.textBox29.TabIndex = 30;
            //
            // button52
            //
            this.button52.Name = "button52";
            this.button52.AutoSize = true;
            this.button52.Size = new System.Drawing.Size(75, 25);
            this.button52.Text = "価格改定開始";
            this.button52.UseVisualStyleBackColor = true;
            this.button52.TabIndex = 31;
            this.button52.Click += new System.EventHandler(this.button52_Click);
            //
            // dataGridView7
            //
            this.dataGridView7.AllowUserToAddRows = false;
            this.dataGridView7.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView7.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dgv7c00,
                this.dgv7c01,
                this.dgv7c02,
                this.dgv7c03,
                this.dgv7c04,
                this.dgv7c05,
                this.dgv7c06,
                this.dgv7c07,
                this.dgv7c08,
                this.dgv7c09,
                this.dgv7c10,
                this.dgv7c11,
                this.dgv7c12,
                this.dgv7c13});
            this.dataGridView7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView7.Location = new System.Drawing.Point(3, 123);
            this.dataGridView7.Name = "dataGridView7";
            this.dataGridView7.RowHeadersWidth = 60;
            this.dataGridView7.RowTemplate.Height = 21;
            this.dataGridView7.RowTemplate.DefaultCellStyle.Font = this.dataGridView7.Font;
            this.dataGridView7.Size = new System.Drawing.Size(1266, 600);
            this.dataGridView7.TabIndex = 0;
            this.dataGridView7.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView7_RowPostPaint);
            //
            // dgv7c00
            //
            this.dgv7c00.HeaderText = "選択";
            this.dgv7c00.Name = "dgv7c00";
            this.dgv7c00.Width = 50;
            //
            // dgv7c01
            //
            this.dgv7c01.HeaderText = "商品ID";
            this.dgv7c01.Name = "dgv7c01";
            //
            // dgv7c02
            //
            this.dgv7c02.HeaderText = "商品名";
            this.dgv7c02.Name = "dgv7c02";
            //
            // dgv7c03
            //
            this.dgv7c03.HeaderText = "完了数";
            this.dgv7c03.Name = "dgv7c03";
            //
            // dgv7c04
            //
            this.dgv7c04.HeaderText = "最終更新日";
            this.dgv7c04.Name = "dgv7c04";
            //
            // dgv7c05
            //
            this.dgv7c05.HeaderText = "前回変更後の金額";
            this.dgv7c05.Name = "dgv7c05";
            //
            // dgv7c06
            //
            this.dgv7c06.HeaderText = "現在の金額";
            this.dgv7c06.Name = "dgv7c06";
            //
            // dgv7c07
            //
            this.dgv7c07.HeaderText = "変更後の金額";
            this.dgv7c07.Name = "dgv7c07";
            //
            // dgv7c08
            //
            this.dgv7c08.HeaderText = "実行結果";
            this.dgv7c08.Name = "dgv7c08";
            //
            // dgv7c09
            //
            this.dgv7c09.HeaderText = "元の価格に戻す";
            this.dgv7c09.Name = "dgv7c09";
            this.dgv7c09.Width = 50;
            //
            // dgv7c10
            //
            this.dgv7c10.HeaderText = "商品説明(最終行)";
            this.dgv7c10.Name = "dgv7c10";
            //
            // dgv7c11
            //
            this.dgv7c11.HeaderText = "閲覧数";
            this.dgv7c11.Name = "dgv7c11";
            //
            // dgv7c12
            //
            this.dgv7c12.HeaderText = "いいね数";
            this.dgv7c12.Name = "dgv7c12";
            //
            // dgv7c13
            //
            this.dgv7c13.HeaderText = "コメント数";
            this.dgv7c13.Name = "dgv7c13";
            //
            // tabPage17
            //
            this.tabPage17.Controls.Add(this.dataGridView8);
            this.tabPage17.Controls.Add(this.flowLayoutPanel11);
            this.tabPage17.Location = new System.Drawing.Point(4, 22);
            this.tabPage17.Name = "tabPage17";
            this.tabPage17.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage17.Size = new System.Drawing.Size(1272, 728);
            this.tabPage17.TabIndex = 16;
            this.tabPage17.Text = "ラクマ再出品";
            this.tabPage17.UseVisualStyleBackColor = true;
            //
            // flowLayoutPanel11
            //
            this.flowLayoutPanel11.AutoSize = true;
            this.flowLayoutPanel11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel11.Controls.Add(this.label176);
            this.flowLayoutPanel11.Controls.Add(this.textBox54);
            this.flowLayoutPanel11.Controls.Add(this.label177);
            this.flowLayoutPanel11.Controls.Add(this.textBox58);
            this.flowLayoutPanel11.Controls.Add(this.button85);
            this.flowLayoutPanel11.Controls.Add(this.button86);
            this.flowLayoutPanel11.Controls.Add(this.button59);
            this.flowLayoutPanel11.Controls.Add(this.label178);
            this.flowLayoutPanel11.Controls.Add(this.comboBox7);
            this.flowLayoutPanel11.Controls.Add(this.button55);
            this.flowLayoutPanel11.Controls.Add(this.button54);
            this.flowLayoutPanel11.Controls.Add(this.button57);
            this.flowLayoutPanel11.Controls.Add(this.label179);
            this.flowLayoutPanel11.Controls.Add(this.textBox31);
            this.flowLayoutPanel11.Controls.Add(this.button56);
            this.flowLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel11.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel11.Name = "flowLayoutPanel11";
            this.flowLayoutPanel11.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanel11.Size = new System.Drawing.Size(1266, 120);
            this.flowLayoutPanel11.TabIndex = 1;
            this.flowLayoutPanel11.SetFlowBreak(this.textBox54, true);
            this.flowLayoutPanel11.SetFlowBreak(this.button59, true);
            //
            // label176
            //
            this.label176.AutoSize = true;
            this.label176.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label176.Name = "label176";
            this.label176.Text = "取得停止ID";
            this.label176.TabIndex = 0;
            //
            // textBox54
            //
            this.textBox54.Name = "textBox54";
            this.textBox54.Size = new System.Drawing.Size(160, 19);
            this.textBox54.TabIndex = 1;
            //
            // label177
            //
            this.label177.AutoSize = true;
            this.label177.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label177.Name = "label177";
            this.label177.Text = "商品URLリスト";
            this.label177.TabIndex = 2;
            //
            // textBox58
            //
            this.textBox58.Name = "textBox58";
            this.textBox58.Size = new System.Drawing.Size(320, 19);
            this.textBox58.TabIndex = 3;
            //
            // button85
            //
            this.button85.Name = "button85";
            this.button85.AutoSize = true;
            this.button85.Size = new System.Drawing.Size(75, 25);
            this.button85.Text = "参照...";
            this.button85.UseVisualStyleBackColor = true;
            this.button85.TabIndex = 4;
            this.button85.Click += new System.EventHandler(this.button85_Click);
            //
            // button86
            //
            this.button86.Name = "button86";
            this.button86.AutoSize = true;
            this.button86.Size = new System.Drawing.Size(75, 25);
            this.button86.Text = "URLリスト作成";
            this.button86.UseVisualStyleBackColor = true;
            this.button86.TabIndex = 5;
            this.button86.Click += new System.EventHandler(this.button86_Click);
            //
            // button59
            //
            this.button59.Name = "button59";
            this.button59.AutoSize = true;
            this.button59.Size = new System.Drawing.Size(75, 25);
            this.button59.Text = "出品中商品取得";
            this.button59.UseVisualStyleBackColor = true;
            this.button59.TabIndex = 6;
            this.button59.Click += new System.EventHandler(this.button59_Click);
            //
            // label178
            //
            this.label178.AutoSize = true;
            this.label178.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label178.Name = "label178";
            this.label178.Text = "処理一括設定";
            this.label178.TabIndex = 7;
            //
            // comboBox7
            //
            this.comboBox7.Name = "comboBox7";
            this.comboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox7.FormattingEnabled = true;
            this.comboBox7.Items.AddRange(new object[] {
                "再出品",
                "削除",
                "処理なし"});
            this.comboBox7.Size = new System.Drawing.Size(150, 20);
            this.comboBox7.TabIndex = 8;
            this.comboBox7.SelectedIndexChanged += new System.EventHandler(this.comboBox7_SelectedIndexChanged);
            //
            // button55
            //
            this.button55.Name = "button55";
            this.button55.AutoSize = true;
            this.button55.Size = new System.Drawing.Size(75, 25);
            this.button55.Text = "全選択";
            this.button55.UseVisualStyleBackColor = true;
            this.button55.TabIndex = 9;
            this.button55.Click += new System.EventHandler(this.button55_Click);
            //
            // button54
            //
            this.button54.Name = "button54";
            this.button54.AutoSize = true;
            this.button54.Size = new System.Drawing.Size(75, 25);
            this.button54.Text = "全解除";
            this.button54.UseVisualStyleBackColor = true;
            this.button54.TabIndex = 10;
            this.button54.Click += new System.EventHandler(this.button54_Click);
            //
            // button57
            //
            this.button57.Name = "button57";
            this.button57.AutoSize = true;
            this.button57.Size = new System.Drawing.Size(75, 25);
            this.button57.Text = "クリア";
            this.button57.UseVisualStyleBackColor = true;
            this.button57.TabIndex = 11;
            this.button57.Click += new System.EventHandler(this.button57_Click);
            //
            // label179
            //
            this.label179.AutoSize = true;
            this.label179.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label179.Name = "label179";
            this.label179.Text = "再出品間隔(秒)";
            this.label179.TabIndex = 12;
            //
            // textBox31
            //
            this.textBox31.Name = "textBox31";
            this.textBox31.Size = new System.Drawing.Size(60, 19);
            this.textBox31.TabIndex = 13;
            //
            // button56
            //
            this.button56.Name = "button56";
            this.button56.AutoSize = true;
            this.button56.Size = new System.Drawing.Size(75, 25);
            this.button56.Text = "再出品開始";
            this.button56.UseVisualStyleBackColor = true;
            this.button56.TabIndex = 14;
            this.button56.Click += new System.EventHandler(this.button56_Click);
            //
            // dataGridView8
            //
            this.dataGridView8.AllowUserToAddRows = false;
            this.dataGridView8.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView8.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dgv8c00,
                this.dgv8c01,
                this.dgv8c02,
                this.dgv8c03,
                this.dgv8c04,
                this.dgv8c05,
                this.dgv8c06,
                this.dgv8c07,
                this.dgv8c08,
                this.dgv8c09,
                this.dgv8c10,
                this.dgv8c11,
                this.dgv8c12,
                this.dgv8c13,
                this.dgv8c14,
                this.dgv8c15,
                this.dgv8c16,
                this.dgv8c17,
                this.dgv8c18,
                this.dgv8c19,
                this.dgv8c20,
                this.dgv8c21,
                this.dgv8c22,
                this.dgv8c23,
                this.dgv8c24,
                this.dgv8c25});
            this.dataGridView8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView8.Location = new System.Drawing.Point(3, 123);
            this.dataGridView8.Name = "dataGridView8";
            this.dataGridView8.RowTemplate.Height = 21;
            this.dataGridView8.Size = new System.Drawing.Size(1266, 600);
            this.dataGridView8.TabIndex = 0;
            //
            // dgv8c00
            //
            this.dgv8c00.HeaderText = "選択";
            this.dgv8c00.Name = "dgv8c00";
            this.dgv8c00.Width = 50;
            //
            // dgv8c01
            //
            this.dgv8c01.HeaderText = "処理";
            this.dgv8c01.Name = "dgv8c01";
            //
            // dgv8c02
            //
            this.dgv8c02.HeaderText = "商品ID";
            this.dgv8c02.Name = "dgv8c02";
            //
            // dgv8c03
            //
            this.dgv8c03.HeaderText = "商品名";
            this.dgv8c03.Name = "dgv8c03";
            //
            // dgv8c04
            //
            this.dgv8c04.HeaderText = "商品説明";
            this.dgv8c04.Name = "dgv8c04";
            //
            // dgv8c05
            //
            this.dgv8c05.HeaderText = "カテゴリー１";
            this.dgv8c05.Name = "dgv8c05";
            //
            // dgv8c06
            //
            this.dgv8c06.HeaderText = "カテゴリー２";
            this.dgv8c06.Name = "dgv8c06";
            //
            // dgv8c07
            //
            this.dgv8c07.HeaderText = "カテゴリー３";
            this.dgv8c07.Name = "dgv8c07";
            //
            // dgv8c08
            //
            this.dgv8c08.HeaderText = "サイズ";
            this.dgv8c08.Name = "dgv8c08";
            //
            // dgv8c09
            //
            this.dgv8c09.HeaderText = "ブランド";
            this.dgv8c09.Name = "dgv8c09";
            //
            // dgv8c10
            //
            this.dgv8c10.HeaderText = "商品の状態";
            this.dgv8c10.Name = "dgv8c10";
            //
            // dgv8c11
            //
            this.dgv8c11.HeaderText = "配送料の負担";
            this.dgv8c11.Name = "dgv8c11";
            //
            // dgv8c12
            //
            this.dgv8c12.HeaderText = "配送の方法";
            this.dgv8c12.Name = "dgv8c12";
            //
            // dgv8c13
            //
            this.dgv8c13.HeaderText = "発送元の地域";
            this.dgv8c13.Name = "dgv8c13";
            //
            // dgv8c14
            //
            this.dgv8c14.HeaderText = "発送までの日数";
            this.dgv8c14.Name = "dgv8c14";
            //
            // dgv8c15
            //
            this.dgv8c15.HeaderText = "販売価格";
            this.dgv8c15.Name = "dgv8c15";
            //
            // dgv8c16
            //
            this.dgv8c16.HeaderText = "画像１";
            this.dgv8c16.Name = "dgv8c16";
            //
            // dgv8c17
            //
            this.dgv8c17.HeaderText = "画像２";
            this.dgv8c17.Name = "dgv8c17";
            //
            // dgv8c18
            //
            this.dgv8c18.HeaderText = "画像３";
            this.dgv8c18.Name = "dgv8c18";
            //
            // dgv8c19
            //
            this.dgv8c19.HeaderText = "画像４";
            this.dgv8c19.Name = "dgv8c19";
            //
            // dgv8c20
            //
            this.dgv8c20.HeaderText = "画像５";
            this.dgv8c20.Name = "dgv8c20";
            //
            // dgv8c21
            //
            this.dgv8c21.HeaderText = "画像６";
            this.dgv8c21.Name = "dgv8c21";
            //
            // dgv8c22
            //
            this.dgv8c22.HeaderText = "画像７";
            this.dgv8c22.Name = "dgv8c22";
            //
            // dgv8c23
            //
            this.dgv8c23.HeaderText = "画像８";
            this.dgv8c23.Name = "dgv8c23";
            //
            // dgv8c24
            //
            this.dgv8c24.HeaderText = "画像９";
            this.dgv8c24.Name = "dgv8c24";
            //
            // dgv8c25
            //
            this.dgv8c25.HeaderText = "画像１０";
            this.dgv8c25.Name = "dgv8c25";
            //
            // tabPage18
            //
            this.tabPage18.Controls.Add(this.dataGridView12);
            this.tabPage18.Controls.Add(this.flowLayoutPanel12);
            this.tabPage18.Location = new System.Drawing.Point(4, 22);
            this.tabPage18.Name = "tabPage18";
            this.tabPage18.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage18.Size = new System.Drawing.Size(1272, 728);
            this.tabPage18.TabIndex = 17;
            this.tabPage18.Text = "ヤフオク";
            this.tabPage18.UseVisualStyleBackColor = true;
            //
            // flowLayoutPanel12
            //
            this.flowLayoutPanel12.AutoSize = true;
            this.flowLayoutPanel12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel12.Controls.Add(this.label180);
            this.flowLayoutPanel12.Controls.Add(this.textBox57);
            this.flowLayoutPanel12.Controls.Add(this.label181);
            this.flowLayoutPanel12.Controls.Add(this.textBox50);
            this.flowLayoutPanel12.Controls.Add(this.button82);
            this.flowLayoutPanel12.Controls.Add(this.radioButton1);
            this.flowLayoutPanel12.Controls.Add(this.radioButton2);
            this.flowLayoutPanel12.Controls.Add(this.label182);
            this.flowLayoutPanel12.Controls.Add(this.textBox56);
            this.flowLayoutPanel12.Controls.Add(this.label183);
            this.flowLayoutPanel12.Controls.Add(this.comboBox14);
            this.flowLayoutPanel12.Controls.Add(this.label184);
            this.flowLayoutPanel12.Controls.Add(this.comboBox15);
            this.flowLayoutPanel12.Controls.Add(this.label185);
            this.flowLayoutPanel12.Controls.Add(this.comboBox16);
            this.flowLayoutPanel12.Controls.Add(this.label186);
            this.flowLayoutPanel12.Controls.Add(this.comboBox17);
            this.flowLayoutPanel12.Controls.Add(this.label187);
            this.flowLayoutPanel12.Controls.Add(this.comboBox18);
            this.flowLayoutPanel12.Controls.Add(this.label188);
            this.flowLayoutPanel12.Controls.Add(this.comboBox19);
            this.flowLayoutPanel12.Controls.Add(this.label189);
            this.flowLayoutPanel12.Controls.Add(this.comboBox20);
            this.flowLayoutPanel12.Controls.Add(this.label190);
            this.flowLayoutPanel12.Controls.Add(this.comboBox22);
            this.flowLayoutPanel12.Controls.Add(this.label191);
            this.flowLayoutPanel12.Controls.Add(this.comboBox21);
            this.flowLayoutPanel12.Controls.Add(this.label192);
            this.flowLayoutPanel12.Controls.Add(this.comboBox23);
            this.flowLayoutPanel12.Controls.Add(this.label193);
            this.flowLayoutPanel12.Controls.Add(this.comboBox24);
            this.flowLayoutPanel12.Controls.Add(this.button83);
            this.flowLayoutPanel12.Controls.Add(this.button75);
            this.flowLayoutPanel12.Controls.Add(this.button76);
            this.flowLayoutPanel12.Controls.Add(this.button81);
            this.flowLayoutPanel12.Controls.Add(this.label194);
            this.flowLayoutPanel12.Controls.Add(this.textBox52);
            this.flowLayoutPanel12.Controls.Add(this.button79);
            this.flowLayoutPanel12.Controls.Add(this.button77);
            this.flowLayoutPanel12.Controls.Add(this.button78);
            this.flowLayoutPanel12.Controls.Add(this.label195);
            this.flowLayoutPanel12.Controls.Add(this.textBox55);
            this.flowLayoutPanel12.Controls.Add(this.label196);
            this.flowLayoutPanel12.Controls.Add(this.textBox51);
            this.flowLayoutPanel12.Controls.Add(this.button80);
            this.flowLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel12.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel12.Name = "flowLayoutPanel12";
            this.flowLayoutPanel12.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanel12.Size = new System.Drawing.Size(1266, 120);
            this.flowLayoutPanel12.TabIndex = 1;
            this.flowLayoutPanel12.SetFlowBreak(this.button82, true);
            this.flowLayoutPanel12.SetFlowBreak(this.comboBox14, true);
            this.flowLayoutPanel12.SetFlowBreak(this.comboBox18, true);
            this.flowLayoutPanel12.SetFlowBreak(this.comboBox21, true);
            this.flowLayoutPanel12.SetFlowBreak(this.button81, true);
            //
            // label180
            //
            this.label180.AutoSize = true;
            this.label180.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label180.Name = "label180";
            this.label180.Text = "メルカリユーザーURL";
            this.label180.TabIndex = 0;
            //
            // textBox57
            //
            this.textBox57.Name = "textBox57";
            this.textBox57.Size = new System.Drawing.Size(320, 19);
            this.textBox57.TabIndex = 1;
            //
            // label181
            //
            this.label181.AutoSize = true;
            this.label181.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label181.Name = "label181";
            this.label181.Text = "取得停止ID";
            this.label181.TabIndex = 2;
            //
            // textBox50
            //
            this.textBox50.Name = "textBox50";
            this.textBox50.Size = new System.Drawing.Size(160, 19);
            this.textBox50.TabIndex = 3;
            //
            // button82
            //
            this.button82.Name = "button82";
            this.button82.AutoSize = true;
            this.button82.Size = new System.Drawing.Size(75, 25);
            this.button82.Text = "メルカリ商品取得";
            this.button82.UseVisualStyleBackColor = true;
            this.button82.TabIndex = 4;
            this.button82.Click += new System.EventHandler(this.button82_Click);
            //
            // radioButton1
            //
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.AutoSize = true;
            this.radioButton1.Text = "オークション";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Checked = true;
            this.radioButton1.TabIndex = 5;
            //
            // radioButton2
            //
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.AutoSize = true;
            this.radioButton2.Text = "フリマ（定額）";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.TabIndex = 6;
            //
            // label182
            //
            this.label182.AutoSize = true;
            this.label182.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label182.Name = "label182";
            this.label182.Text = "終了日(日後)";
            this.label182.TabIndex = 7;
            //
            // textBox56
            //
            this.textBox56.Name = "textBox56";
            this.textBox56.Size = new System.Drawing.Size(60, 19);
            this.textBox56.TabIndex = 8;
            this.textBox56.TextChanged += new System.EventHandler(this.textBox56_TextChanged);
            //
            // label183
            //
            this.label183.AutoSize = true;
            this.label183.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label183.Name = "label183";
            this.label183.Text = "終了時間";
            this.label183.TabIndex = 9;
            //
            // comboBox14
            //
            this.comboBox14.Name = "comboBox14";
            this.comboBox14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox14.FormattingEnabled = true;
            this.comboBox14.Items.AddRange(new object[] {
                "午前0時から午前1時",
                "午前1時から午前2時",
                "午前2時から午前3時",
                "午前3時から午前4時",
                "午前4時から午前5時",
                "午前5時から午前6時",
                "午前6時から午前7時",
                "午前7時から午前8時",
                "午前8時から午前9時",
                "午前9時から午前10時",
                "午前10時から午前11時",
                "午前11時から午後0時",
                "午後0時から午後1時",
                "午後1時から午後2時",
                "午後2時から午後3時",
                "午後3時から午後4時",
                "午後4時から午後5時",
                "午後5時から午後6時",
                "午後6時から午後7時",
                "午後7時から午後8時",
                "午後8時から午後9時",
                "午後9時から午後10時",
                "午後10時から午後11時",
                "午後11時から午前0時"});
            this.comboBox14.Size = new System.Drawing.Size(170, 20);
            this.comboBox14.TabIndex = 10;
            this.comboBox14.SelectedIndexChanged += new System.EventHandler(this.comboBox14_SelectedIndexChanged);
            //
            // label184
            //
            this.label184.AutoSize = true;
            this.label184.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label184.Name = "label184";
            this.label184.Text = "一括変更項目";
            this.label184.TabIndex = 11;
            //
            // comboBox15
            //
            this.comboBox15.Name = "comboBox15";
            this.comboBox15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox15.FormattingEnabled = true;
            this.comboBox15.Items.AddRange(new object[] {
                "カテゴリ",
                "配送方法",
                "終了日時",
                "サイズ",
                "送料負担"});
            this.comboBox15.Size = new System.Drawing.Size(120, 20);
            this.comboBox15.TabIndex = 12;
            //
            // label185
            //
            this.label185.AutoSize = true;
            this.label185.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label185.Name = "label185";
            this.label185.Text = "カテゴリ1";
            this.label185.TabIndex = 13;
            //
            // comboBox16
            //
            this.comboBox16.Name = "comboBox16";
            this.comboBox16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox16.FormattingEnabled = true;
            this.comboBox16.Items.AddRange(new object[] {
                "ファッション",
                "アクセサリー、時計",
                "スポーツ、レジャー",
                "家電、AV、カメラ",
                "音楽",
                "本、雑誌",
                "映画、ビデオ",
                "おもちゃ、ゲーム",
                "ホビー、カルチャー",
                "アンティーク、コレクション",
                "コンピュータ",
                "住まい、インテリア",
                "事務、店舗用品",
                "自動車、オートバイ",
                "ビューティー、ヘルスケア",
                "食品、飲料",
                "ベビー用品",
                "タレントグッズ",
                "コミック、アニメグッズ",
                "チケット、金券、宿泊予約",
                "花、園芸",
                "ペット、生き物",
                "チャリティー",
                "その他"});
            this.comboBox16.Size = new System.Drawing.Size(200, 20);
            this.comboBox16.TabIndex = 14;
            this.comboBox16.SelectedIndexChanged += new System.EventHandler(this.comboBox16_SelectedIndexChanged);
            //
            // label186
            //
            this.label186.AutoSize = true;
            this.label186.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label186.Name = "label186";
            this.label186.Text = "カテゴリ2";
            this.label186.TabIndex = 15;
            //
            // comboBox17
            //
            this.comboBox17.Name = "comboBox17";
            this.comboBox17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox17.FormattingEnabled = true;
            this.comboBox17.Size = new System.Drawing.Size(150, 20);
            this.comboBox17.Enabled = false;
            this.comboBox17.TabIndex = 16;
            this.comboBox17.SelectedIndexChanged += new System.EventHandler(this.comboBox17_SelectedIndexChanged);
            //
            // label187
            //
            this.label187.AutoSize = true;
            this.label187.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label187.Name = "label187";
            this.label187.Text = "カテゴリ3";
            this.label187.TabIndex = 17;
            //
            // comboBox18
            //
            this.comboBox18.Name = "comboBox18";
            this.comboBox18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox18.FormattingEnabled = true;
            this.comboBox18.Size = new System.Drawing.Size(150, 20);
            this.comboBox18.Enabled = false;
            this.comboBox18.TabIndex = 18;
            this.comboBox18.SelectedIndexChanged += new System.EventHandler(this.comboBox18_SelectedIndexChanged);
            //
            // label188
            //
            this.label188.AutoSize = true;
            this.label188.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label188.Name = "label188";
            this.label188.Text = "カテゴリ4";
            this.label188.TabIndex = 19;
            //
            // comboBox19
            //
            this.comboBox19.Name = "comboBox19";
            this.comboBox19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox19.FormattingEnabled = true;
            this.comboBox19.Size = new System.Drawing.Size(150, 20);
            this.comboBox19.Enabled = false;
            this.comboBox19.TabIndex = 20;
            this.comboBox19.SelectedIndexChanged += new System.EventHandler(this.comboBox19_SelectedIndexChanged);
            //
            // label189
            //
            this.label189.AutoSize = true;
            this.label189.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label189.Name = "label189";
            this.label189.Text = "カテゴリ5";
            this.label189.TabIndex = 21;
            //
            // comboBox20
            //
            this.comboBox20.Name = "comboBox20";
            this.comboBox20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox20.FormattingEnabled = true;
            this.comboBox20.Size = new System.Drawing.Size(150, 20);
            this.comboBox20.Enabled = false;
            this.comboBox20.TabIndex = 22;
            this.comboBox20.SelectedIndexChanged += new System.EventHandler(this.comboBox20_SelectedIndexChanged);
            //
            // label190
            //
            this.label190.AutoSize = true;
            this.label190.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label190.Name = "label190";
            this.label190.Text = "カテゴリ6";
            this.label190.TabIndex = 23;
            //
            // comboBox22
            //
            this.comboBox22.Name = "comboBox22";
            this.comboBox22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox22.FormattingEnabled = true;
            this.comboBox22.Size = new System.Drawing.Size(150, 20);
            this.comboBox22.Enabled = false;
            this.comboBox22.TabIndex = 24;
            //
            // label191
            //
            this.label191.AutoSize = true;
            this.label191.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label191.Name = "label191";
            this.label191.Text = "配送方法";
            this.label191.TabIndex = 25;
            //
            // comboBox21
            //
            this.comboBox21.Name = "comboBox21";
            this.comboBox21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox21.FormattingEnabled = true;
            this.comboBox21.Items.AddRange(new object[] {
                "ヤフネコ!ネコポス",
                "ヤフネコ!宅急便コンパクト",
                "ヤフネコ!宅急便",
                "ゆうパケット（おてがる版）",
                "ゆうパック（おてがる版）",
                "クリックポスト",
                "定形郵便",
                "定形外郵便",
                "レターパックプラス",
                "レターパックライト",
                "ゆうメール",
                "ゆうパック",
                "宅急便（ヤマト）",
                "飛脚宅配便（佐川）"});
            this.comboBox21.Size = new System.Drawing.Size(200, 20);
            this.comboBox21.TabIndex = 26;
            this.comboBox21.SelectedIndexChanged += new System.EventHandler(this.comboBox21_SelectedIndexChanged);
            //
            // label192
            //
            this.label192.AutoSize = true;
            this.label192.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label192.Name = "label192";
            this.label192.Text = "サイズ";
            this.label192.TabIndex = 27;
            //
            // comboBox23
            //
            this.comboBox23.Name = "comboBox23";
            this.comboBox23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox23.FormattingEnabled = true;
            this.comboBox23.Items.AddRange(new object[] {
                "~XS",
                "S",
                "M",
                "L",
                "XL",
                "XXL~",
                "FREE / ONESIZE"});
            this.comboBox23.Size = new System.Drawing.Size(130, 20);
            this.comboBox23.TabIndex = 28;
            this.comboBox23.SelectedIndexChanged += new System.EventHandler(this.comboBox23_SelectedIndexChanged);
            //
            // label193
            //
            this.label193.AutoSize = true;
            this.label193.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label193.Name = "label193";
            this.label193.Text = "送料負担";
            this.label193.TabIndex = 29;
            //
            // comboBox24
            //
            this.comboBox24.Name = "comboBox24";
            this.comboBox24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox24.FormattingEnabled = true;
            this.comboBox24.Items.AddRange(new object[] {
                "落札者",
                "出品者"});
            this.comboBox24.Size = new System.Drawing.Size(90, 20);
            this.comboBox24.TabIndex = 30;
            this.comboBox24.SelectedIndexChanged += new System.EventHandler(this.comboBox24_SelectedIndexChanged);
            //
            // button83
            //
            this.button83.Name = "button83";
            this.button83.AutoSize = true;
            this.button83.Size = new System.Drawing.Size(75, 25);
            this.button83.Text = "一括変更";
            this.button83.UseVisualStyleBackColor = true;
            this.button83.TabIndex = 31;
            this.button83.Click += new System.EventHandler(this.button83_Click);
            //
            // button75
            //
            this.button75.Name = "button75";
            this.button75.AutoSize = true;
            this.button75.Size = new System.Drawing.Size(75, 25);
            this.button75.Text = "全選択";
            this.button75.UseVisualStyleBackColor = true;
            this.button75.TabIndex = 32;
            this.button75.Click += new System.EventHandler(this.button75_Click);
            //
            // button76
            //
            this.button76.Name = "button76";
            this.button76.AutoSize = true;
            this.button76.Size = new System.Drawing.Size(75, 25);
            this.button76.Text = "選択行削除";
            this.button76.UseVisualStyleBackColor = true;
            this.button76.TabIndex = 33;
            this.button76.Click += new System.EventHandler(this.button76_Click);
            //
            // button81
            //
            this.button81.Name = "button81";
            this.button81.AutoSize = true;
            this.button81.Size = new System.Drawing.Size(75, 25);
            this.button81.Text = "クリア";
            this.button81.UseVisualStyleBackColor = true;
            this.button81.TabIndex = 34;
            this.button81.Click += new System.EventHandler(this.button81_Click);
            //
            // label194
            //
            this.label194.AutoSize = true;
            this.label194.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label194.Name = "label194";
            this.label194.Text = "出品データファイル(xlsx)";
            this.label194.TabIndex = 35;
            //
            // textBox52
            //
            this.textBox52.Name = "textBox52";
            this.textBox52.Size = new System.Drawing.Size(320, 19);
            this.textBox52.TabIndex = 36;
            //
            // button79
            //
            this.button79.Name = "button79";
            this.button79.AutoSize = true;
            this.button79.Size = new System.Drawing.Size(75, 25);
            this.button79.Text = "参照...";
            this.button79.UseVisualStyleBackColor = true;
            this.button79.TabIndex = 37;
            this.button79.Click += new System.EventHandler(this.button79_Click);
            //
            // button77
            //
            this.button77.Name = "button77";
            this.button77.AutoSize = true;
            this.button77.Size = new System.Drawing.Size(75, 25);
            this.button77.Text = "Excel出力";
            this.button77.UseVisualStyleBackColor = true;
            this.button77.TabIndex = 38;
            this.button77.Click += new System.EventHandler(this.button77_Click);
            //
            // button78
            //
            this.button78.Name = "button78";
            this.button78.AutoSize = true;
            this.button78.Size = new System.Drawing.Size(75, 25);
            this.button78.Text = "Excel読込";
            this.button78.UseVisualStyleBackColor = true;
            this.button78.TabIndex = 39;
            this.button78.Click += new System.EventHandler(this.button78_Click);
            //
            // label195
            //
            this.label195.AutoSize = true;
            this.label195.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label195.Name = "label195";
            this.label195.Text = "出品間隔(秒)";
            this.label195.TabIndex = 40;
            //
            // textBox55
            //
            this.textBox55.Name = "textBox55";
            this.textBox55.Size = new System.Drawing.Size(60, 19);
            this.textBox55.TabIndex = 41;
            //
            // label196
            //
            this.label196.AutoSize = true;
            this.label196.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label196.Name = "label196";
            this.label196.Text = "ランダム加算(秒)";
            this.label196.TabIndex = 42;
            //
            // textBox51
            //
            this.textBox51.Name = "textBox51";
            this.textBox51.Size = new System.Drawing.Size(60, 19);
            this.textBox51.TabIndex = 43;
            //
            // button80
            //
            this.button80.Name = "button80";
            this.button80.AutoSize = true;
            this.button80.Size = new System.Drawing.Size(75, 25);
            this.button80.Text = "ヤフオク出品開始";
            this.button80.UseVisualStyleBackColor = true;
            this.button80.TabIndex = 44;
            this.button80.Click += new System.EventHandler(this.button80_Click);
            //
            // dataGridView12
            //
            this.dataGridView12.AllowUserToAddRows = false;
            this.dataGridView12.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView12.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dgv12c00,
                this.dgv12c01,
                this.dgv12c02,
                this.dgv12c03,
                this.dgv12c04,
                this.dgv12c05,
                this.dgv12c06,
                this.dgv12c07,
                this.dgv12c08,
                this.dgv12c09,
                this.dgv12c10,
                this.dgv12c11,
                this.dgv12c12,
                this.dgv12c13,
                this.dgv12c14,
                this.dgv12c15,
                this.dgv12c16,
                this.dgv12c17,
                this.dgv12c18,
                this.dgv12c19,
                this.dgv12c20,
                this.dgv12c21,
                this.dgv12c22,
                this.dgv12c23,
                this.dgv12c24,
                this.dgv12c25});
            this.dataGridView12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView12.Location = new System.Drawing.Point(3, 123);
            this.dataGridView12.Name = "dataGridView12";
            this.dataGridView12.RowTemplate.Height = 21;
            this.dataGridView12.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView12.Size = new System.Drawing.Size(1266, 600);
            this.dataGridView12.TabIndex = 0;
            //
            // dgv12c00
            //
            this.dgv12c00.HeaderText = "対象";
            this.dgv12c00.Name = "dgv12c00";
            this.dgv12c00.Width = 50;
            //
            // dgv12c01
            //
            this.dgv12c01.HeaderText = "商品ID";
            this.dgv12c01.Name = "dgv12c01";
            //
            // dgv12c02
            //
            this.dgv12c02.HeaderText = "商品名";
            this.dgv12c02.Name = "dgv12c02";
            //
            // dgv12c03
            //
            this.dgv12c03.HeaderText = "商品説明";
            this.dgv12c03.Name = "dgv12c03";
            //
            // dgv12c04
            //
            this.dgv12c04.HeaderText = "カテゴリ";
            this.dgv12c04.Name = "dgv12c04";
            //
            // dgv12c05
            //
            this.dgv12c05.HeaderText = "ブランド";
            this.dgv12c05.Name = "dgv12c05";
            //
            // dgv12c06
            //
            this.dgv12c06.HeaderText = "サイズ";
            this.dgv12c06.Name = "dgv12c06";
            //
            // dgv12c07
            //
            this.dgv12c07.HeaderText = "商品の状態";
            this.dgv12c07.Name = "dgv12c07";
            //
            // dgv12c08
            //
            this.dgv12c08.HeaderText = "発送元の地域";
            this.dgv12c08.Name = "dgv12c08";
            //
            // dgv12c09
            //
            this.dgv12c09.HeaderText = "送料負担";
            this.dgv12c09.Name = "dgv12c09";
            //
            // dgv12c10
            //
            this.dgv12c10.HeaderText = "配送方法";
            this.dgv12c10.Name = "dgv12c10";
            //
            // dgv12c11
            //
            this.dgv12c11.HeaderText = "発送日数";
            this.dgv12c11.Name = "dgv12c11";
            //
            // dgv12c12
            //
            this.dgv12c12.HeaderText = "終了日時";
            this.dgv12c12.Name = "dgv12c12";
            //
            // dgv12c13
            //
            this.dgv12c13.HeaderText = "販売形式";
            this.dgv12c13.Name = "dgv12c13";
            //
            // dgv12c14
            //
            this.dgv12c14.HeaderText = "価格";
            this.dgv12c14.Name = "dgv12c14";
            //
            // dgv12c15
            //
            this.dgv12c15.HeaderText = "即決価格";
            this.dgv12c15.Name = "dgv12c15";
            //
            // dgv12c16
            //
            this.dgv12c16.HeaderText = "画像１";
            this.dgv12c16.Name = "dgv12c16";
            //
            // dgv12c17
            //
            this.dgv12c17.HeaderText = "画像２";
            this.dgv12c17.Name = "dgv12c17";
            //
            // dgv12c18
            //
            this.dgv12c18.HeaderText = "画像３";
            this.dgv12c18.Name = "dgv12c18";
            //
            // dgv12c19
            //
            this.dgv12c19.HeaderText = "画像４";
            this.dgv12c19.Name = "dgv12c19";
            //
            // dgv12c20
            //
            this.dgv12c20.HeaderText = "画像５";
            this.dgv12c20.Name = "dgv12c20";
            //
            // dgv12c21
            //
            this.dgv12c21.HeaderText = "画像６";
            this.dgv12c21.Name = "dgv12c21";
            //
            // dgv12c22
            //
            this.dgv12c22.HeaderText = "画像７";
            this.dgv12c22.Name = "dgv12c22";
            //
            // dgv12c23
            //
            this.dgv12c23.HeaderText = "画像８";
            this.dgv12c23.Name = "dgv12c23";
            //
            // dgv12c24
            //
            this.dgv12c24.HeaderText = "画像９";
            this.dgv12c24.Name = "dgv12c24";
            //
            // dgv12c25
            //
            this.dgv12c25.HeaderText = "画像１０";
            this.dgv12c25.Name = "dgv12c25";
            //
            // tabPage19
            //
            this.tabPage19.Controls.Add(this.flowLayoutPanel13);
            this.tabPage19.Location = new System.Drawing.Point(4, 22);
            this.tabPage19.Name = "tabPage19";
            this.tabPage19.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage19.Size = new System.Drawing.Size(1272, 728);
            this.tabPage19.TabIndex = 18;
            this.tabPage19.Text = "設定";
            this.tabPage19.UseVisualStyleBackColor = true;
            //
            // flowLayoutPanel13
            //
            this.flowLayoutPanel13.AutoSize = true;
            this.flowLayoutPanel13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel13.Controls.Add(this.label197);
            this.flowLayoutPanel13.Controls.Add(this.textBox7);
            this.flowLayoutPanel13.Controls.Add(this.button97);
            this.flowLayoutPanel13.Controls.Add(this.button26);
            this.flowLayoutPanel13.Controls.Add(this.button100);
            this.flowLayoutPanel13.Controls.Add(this.label198);
            this.flowLayoutPanel13.Controls.Add(this.label27);
            this.flowLayoutPanel13.Controls.Add(this.label199);
            this.flowLayoutPanel13.Controls.Add(this.label28);
            this.flowLayoutPanel13.Controls.Add(this.button53);
            this.flowLayoutPanel13.Controls.Add(this.button27);
            this.flowLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel13.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel13.Name = "flowLayoutPanel13";
            this.flowLayoutPanel13.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanel13.Size = new System.Drawing.Size(1266, 120);
            this.flowLayoutPanel13.TabIndex = 0;
            this.flowLayoutPanel13.SetFlowBreak(this.button97, true);
            this.flowLayoutPanel13.SetFlowBreak(this.button100, true);
            this.flowLayoutPanel13.SetFlowBreak(this.button53, true);
            //
            // label197
            //
            this.label197.AutoSize = true;
            this.label197.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label197.Name = "label197";
            this.label197.Text = "Chromeプロファイルフォルダ";
            this.label197.TabIndex = 0;
            //
            // textBox7
            //
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(320, 19);
            this.textBox7.TabIndex = 1;
            //
            // button97
            //
            this.button97.Name = "button97";
            this.button97.AutoSize = true;
            this.button97.Size = new System.Drawing.Size(75, 25);
            this.button97.Text = "参照...";
            this.button97.UseVisualStyleBackColor = true;
            this.button97.TabIndex = 2;
            this.button97.Click += new System.EventHandler(this.button97_Click);
            //
            // button26
            //
            this.button26.Name = "button26";
            this.button26.AutoSize = true;
            this.button26.Size = new System.Drawing.Size(75, 25);
            this.button26.Text = "メルカリを開く";
            this.button26.UseVisualStyleBackColor = true;
            this.button26.Enabled = false;
            this.button26.TabIndex = 3;
            this.button26.Click += new System.EventHandler(this.button26_Click);
            //
            // button100
            //
            this.button100.Name = "button100";
            this.button100.AutoSize = true;
            this.button100.Size = new System.Drawing.Size(75, 25);
            this.button100.Text = "アカウント切替ログイン";
            this.button100.UseVisualStyleBackColor = true;
            this.button100.TabIndex = 4;
            this.button100.Click += new System.EventHandler(this.button100_Click);
            //
            // label198
            //
            this.label198.AutoSize = true;
            this.label198.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label198.Name = "label198";
            this.label198.Text = "メルカリ状態";
            this.label198.TabIndex = 5;
            //
            // label27
            //
            this.label27.Name = "label27";
            this.label27.AutoSize = true;
            this.label27.Margin = new System.Windows.Forms.Padding(3, 6, 0, 3);
            this.label27.Text = "";
            this.label27.TabIndex = 6;
            //
            // label199
            //
            this.label199.AutoSize = true;
            this.label199.Margin = new System.Windows.Forms.Padding(6, 6, 0, 3);
            this.label199.Name = "label199";
            this.label199.Text = "ラクマ状態";
            this.label199.TabIndex = 7;
            //
            // label28
            //
            this.label28.Name = "label28";
            this.label28.AutoSize = true;
            this.label28.Margin = new System.Windows.Forms.Padding(3, 6, 0, 3);
            this.label28.Text = "";
            this.label28.TabIndex = 8;
            //
            // button53
            //
            this.button53.Name = "button53";
            this.button53.AutoSize = true;
            this.button53.Size = new System.Drawing.Size(75, 25);
            this.button53.Text = "ラクマ状態取得";
            this.button53.UseVisualStyleBackColor = true;
            this.button53.TabIndex = 9;
            this.button53.Click += new System.EventHandler(this.button53_Click);
            //
            // button27
            //
            this.button27.Name = "button27";
            this.button27.AutoSize = true;
            this.button27.Size = new System.Drawing.Size(75, 25);
            this.button27.Text = "終了";
            this.button27.UseVisualStyleBackColor = true;
            this.button27.TabIndex = 10;
            this.button27.Click += new System.EventHandler(this.button27_Click);
            //
            // timer1
            //
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // timer2
            //
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            //
            // MercariAutoTradeTool
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MercariAutoTradeTool";
            this.Text = "メルカリ自動取引ツール";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Mercari_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            this.tabPage13.ResumeLayout(false);
            this.tabPage13.PerformLayout();
            this.tabPage14.ResumeLayout(false);
            this.tabPage14.PerformLayout();
            this.tabPage15.ResumeLayout(false);
            this.tabPage15.PerformLayout();
            this.tabPage16.ResumeLayout(false);
            this.tabPage16.PerformLayout();
            this.tabPage17.ResumeLayout(false);
            this.tabPage17.PerformLayout();
            this.tabPage18.ResumeLayout(false);
            this.tabPage18.PerformLayout();
            this.tabPage19.ResumeLayout(false);
            this.tabPage19.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel7.PerformLayout();
            this.flowLayoutPanel8.ResumeLayout(false);
            this.flowLayoutPanel8.PerformLayout();
            this.flowLayoutPanel9.ResumeLayout(false);
            this.flowLayoutPanel9.PerformLayout();
            this.flowLayoutPanel10.ResumeLayout(false);
            this.flowLayoutPanel10.PerformLayout();
            this.flowLayoutPanel11.ResumeLayout(false);
            this.flowLayoutPanel11.PerformLayout();
            this.flowLayoutPanel12.ResumeLayout(false);
            this.flowLayoutPanel12.PerformLayout();
            this.flowLayoutPanel13.ResumeLayout(false);
            this.flowLayoutPanel13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView12)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 設定を保存するToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem アカウント管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem バージョンToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ライセンスキーToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.TabPage tabPage13;
        private System.Windows.Forms.TabPage tabPage14;
        private System.Windows.Forms.TabPage tabPage15;
        private System.Windows.Forms.TabPage tabPage16;
        private System.Windows.Forms.TabPage tabPage17;
        private System.Windows.Forms.TabPage tabPage18;
        private System.Windows.Forms.TabPage tabPage19;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.TextBox textBox76;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.TextBox textBox75;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.TextBox textBox37;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.ComboBox comboBox25;
        private System.Windows.Forms.TextBox textBox61;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox textBox60;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox textBox59;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c00;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c01;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c02;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c03;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c04;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c05;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c06;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c07;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c08;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c09;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c23;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgv2c24;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2c25;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.TextBox textBox38;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.ComboBox comboBox10;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.Button button25;
        private System.Windows.Forms.Button button24;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.TextBox textBox22;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.TextBox textBox21;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgv3c00;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv3c01;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv3c02;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv3c03;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv3c04;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv3c05;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv3c06;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv3c07;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv3c08;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgv3c09;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv3c10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv3c11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv3c12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv3c13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv3c14;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.Button button30;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Button button35;
        private System.Windows.Forms.Button button33;
        private System.Windows.Forms.Button UpButton;
        private System.Windows.Forms.Button DownButton;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.Button button32;
        private System.Windows.Forms.Button button31;
        private System.Windows.Forms.Button button29;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Button button28;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgv5c00;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c01;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c02;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c03;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c04;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c05;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c06;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c07;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c08;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c09;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c24;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv5c25;
        private System.Windows.Forms.ComboBox comboBox11;
        private System.Windows.Forms.ComboBox comboBox12;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.DateTimePicker StartDatePicker;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.DateTimePicker StartTimePicker;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.ComboBox comboBox9;
        private System.Windows.Forms.TextBox textBox34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox textBox36;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox textBox35;
        private System.Windows.Forms.Button AddButton;
        private System.Windows.Forms.Button DeleteButton;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.TextBox textBox42;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.TextBox textBox41;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.TextBox textBox40;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.TextBox textBox39;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.TextBox textBox62;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.TextBox textBox63;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.TextBox textBox64;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.TextBox textBox65;
        private System.Windows.Forms.Button button39;
        private System.Windows.Forms.Button button96;
        private System.Windows.Forms.Button button40;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.TextBox textBox53;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label CountLabel;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1c00;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1c01;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1c02;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1c03;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1c04;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1c05;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1c06;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1c07;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.ComboBox comboBox26;
        private System.Windows.Forms.Button button64;
        private System.Windows.Forms.Button button65;
        private System.Windows.Forms.Button button63;
        private System.Windows.Forms.Button button62;
        private System.Windows.Forms.Button button88;
        private System.Windows.Forms.Button button89;
        private System.Windows.Forms.Label label145;
        private System.Windows.Forms.TextBox textBox72;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.TextBox textBox71;
        private System.Windows.Forms.Label label147;
        private System.Windows.Forms.TextBox textBox70;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.TextBox textBox74;
        private System.Windows.Forms.Label label149;
        private System.Windows.Forms.TextBox textBox73;
        private System.Windows.Forms.DataGridView dataGridView9;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgv9c00;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv9c01;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv9c02;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv9c03;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv9c04;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv9c05;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv9c06;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv9c07;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button87;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.DataGridView dataGridView4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c00;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c01;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c02;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c03;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c04;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c05;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c06;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c07;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c08;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c09;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv4c24;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.ComboBox comboBox28;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.ComboBox comboBox29;
        private System.Windows.Forms.Label label152;
        private System.Windows.Forms.TextBox textBox66;
        private System.Windows.Forms.Label label153;
        private System.Windows.Forms.TextBox textBox67;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.Label label154;
        private System.Windows.Forms.TextBox textBox77;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.TextBox textBox68;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.Label label156;
        private System.Windows.Forms.TextBox textBox69;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.TextBox textBox86;
        private System.Windows.Forms.Button button98;
        private System.Windows.Forms.Button button99;
        private System.Windows.Forms.Button button91;
        private System.Windows.Forms.Button button90;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.TextBox textBox85;
        private System.Windows.Forms.Button button95;
        private System.Windows.Forms.Label label158;
        private System.Windows.Forms.TextBox textBox78;
        private System.Windows.Forms.Label label159;
        private System.Windows.Forms.TextBox textBox79;
        private System.Windows.Forms.Button button94;
        private System.Windows.Forms.Button button92;
        private System.Windows.Forms.Label label160;
        private System.Windows.Forms.TextBox textBox84;
        private System.Windows.Forms.Label label161;
        private System.Windows.Forms.TextBox textBox83;
        private System.Windows.Forms.Label label162;
        private System.Windows.Forms.ComboBox comboBox27;
        private System.Windows.Forms.TextBox textBox82;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.TextBox textBox81;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.TextBox textBox80;
        private System.Windows.Forms.Button button93;
        private System.Windows.Forms.DataGridView dataGridView10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c00;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c01;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c02;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c03;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c04;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c05;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c06;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c07;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c08;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c09;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c24;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgv10c25;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv10c26;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
        private System.Windows.Forms.Label label163;
        private System.Windows.Forms.TextBox textBox48;
        private System.Windows.Forms.Button button38;
        private System.Windows.Forms.Label label164;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.Label label165;
        private System.Windows.Forms.TextBox textBox47;
        private System.Windows.Forms.Button button36;
        private System.Windows.Forms.Label label166;
        private System.Windows.Forms.TextBox textBox46;
        private System.Windows.Forms.DataGridView dataGridView6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgv6c00;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c01;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c02;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c03;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c04;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c05;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c06;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c07;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c08;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c09;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c24;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv6c25;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel10;
        private System.Windows.Forms.Label label167;
        private System.Windows.Forms.TextBox textBox23;
        private System.Windows.Forms.Label label168;
        private System.Windows.Forms.TextBox textBox24;
        private System.Windows.Forms.Button button41;
        private System.Windows.Forms.Button button84;
        private System.Windows.Forms.Button button49;
        private System.Windows.Forms.Label label169;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.Label label170;
        private System.Windows.Forms.TextBox textBox28;
        private System.Windows.Forms.Button button45;
        private System.Windows.Forms.Label label171;
        private System.Windows.Forms.TextBox textBox27;
        private System.Windows.Forms.Label label172;
        private System.Windows.Forms.TextBox textBox26;
        private System.Windows.Forms.Button button44;
        private System.Windows.Forms.Button button43;
        private System.Windows.Forms.Label label173;
        private System.Windows.Forms.TextBox textBox25;
        private System.Windows.Forms.Button button42;
        private System.Windows.Forms.Button button46;
        private System.Windows.Forms.Button button47;
        private System.Windows.Forms.CheckBox checkBox15;
        private System.Windows.Forms.Label label174;
        private System.Windows.Forms.TextBox textBox30;
        private System.Windows.Forms.Button button51;
        private System.Windows.Forms.Button button48;
        private System.Windows.Forms.Button button50;
        private System.Windows.Forms.Label label175;
        private System.Windows.Forms.TextBox textBox29;
        private System.Windows.Forms.Button button52;
        private System.Windows.Forms.DataGridView dataGridView7;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgv7c00;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv7c01;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv7c02;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv7c03;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv7c04;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv7c05;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv7c06;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv7c07;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv7c08;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgv7c09;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv7c10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv7c11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv7c12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv7c13;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel11;
        private System.Windows.Forms.Label label176;
        private System.Windows.Forms.TextBox textBox54;
        private System.Windows.Forms.Label label177;
        private System.Windows.Forms.TextBox textBox58;
        private System.Windows.Forms.Button button85;
        private System.Windows.Forms.Button button86;
        private System.Windows.Forms.Button button59;
        private System.Windows.Forms.Label label178;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.Button button55;
        private System.Windows.Forms.Button button54;
        private System.Windows.Forms.Button button57;
        private System.Windows.Forms.Label label179;
        private System.Windows.Forms.TextBox textBox31;
        private System.Windows.Forms.Button button56;
        private System.Windows.Forms.DataGridView dataGridView8;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgv8c00;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c01;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c02;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c03;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c04;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c05;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c06;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c07;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c08;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c09;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c24;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv8c25;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel12;
        private System.Windows.Forms.Label label180;
        private System.Windows.Forms.TextBox textBox57;
        private System.Windows.Forms.Label label181;
        private System.Windows.Forms.TextBox textBox50;
        private System.Windows.Forms.Button button82;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Label label182;
        private System.Windows.Forms.TextBox textBox56;
        private System.Windows.Forms.Label label183;
        private System.Windows.Forms.ComboBox comboBox14;
        private System.Windows.Forms.Label label184;
        private System.Windows.Forms.ComboBox comboBox15;
        private System.Windows.Forms.Label label185;
        private System.Windows.Forms.ComboBox comboBox16;
        private System.Windows.Forms.Label label186;
        private System.Windows.Forms.ComboBox comboBox17;
        private System.Windows.Forms.Label label187;
        private System.Windows.Forms.ComboBox comboBox18;
        private System.Windows.Forms.Label label188;
        private System.Windows.Forms.ComboBox comboBox19;
        private System.Windows.Forms.Label label189;
        private System.Windows.Forms.ComboBox comboBox20;
        private System.Windows.Forms.Label label190;
        private System.Windows.Forms.ComboBox comboBox22;
        private System.Windows.Forms.Label label191;
        private System.Windows.Forms.ComboBox comboBox21;
        private System.Windows.Forms.Label label192;
        private System.Windows.Forms.ComboBox comboBox23;
        private System.Windows.Forms.Label label193;
        private System.Windows.Forms.ComboBox comboBox24;
        private System.Windows.Forms.Button button83;
        private System.Windows.Forms.Button button75;
        private System.Windows.Forms.Button button76;
        private System.Windows.Forms.Button button81;
        private System.Windows.Forms.Label label194;
        private System.Windows.Forms.TextBox textBox52;
        private System.Windows.Forms.Button button79;
        private System.Windows.Forms.Button button77;
        private System.Windows.Forms.Button button78;
        private System.Windows.Forms.Label label195;
        private System.Windows.Forms.TextBox textBox55;
        private System.Windows.Forms.Label label196;
        private System.Windows.Forms.TextBox textBox51;
        private System.Windows.Forms.Button button80;
        private System.Windows.Forms.DataGridView dataGridView12;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgv12c00;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c01;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c02;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c03;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c04;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c05;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c06;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c07;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c08;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c09;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c24;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv12c25;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel13;
        private System.Windows.Forms.Label label197;
        private System.Windows.Forms.Button button97;
        private System.Windows.Forms.Button button26;
        private System.Windows.Forms.Button button100;
        private System.Windows.Forms.Label label198;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label199;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button button53;
        private System.Windows.Forms.Button button27;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
    }
}
