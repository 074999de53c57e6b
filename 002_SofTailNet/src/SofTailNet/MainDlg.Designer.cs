namespace SofTailNet
{
    partial class MainDlg
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.button_text = new System.Windows.Forms.Button();
            this.button_stk = new System.Windows.Forms.Button();
            this.button_play = new System.Windows.Forms.Button();
            this.button_stop = new System.Windows.Forms.Button();
            this.textBox_stk = new System.Windows.Forms.TextBox();
            this.openFileDialog_text = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog_stk = new System.Windows.Forms.OpenFileDialog();
            this.groupBox_text = new System.Windows.Forms.GroupBox();
            this.cbCultureName = new System.Windows.Forms.ComboBox();
            this.cultureName = new System.Windows.Forms.Label();
            this.comboBox_encoding = new System.Windows.Forms.ComboBox();
            this.label_encode = new System.Windows.Forms.Label();
            this.textBox_text = new System.Windows.Forms.TextBox();
            this.groupBox_stk = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButton_bmc = new System.Windows.Forms.RadioButton();
            this.radioButton_stk = new System.Windows.Forms.RadioButton();
            this.checkBox_abbrevDate = new System.Windows.Forms.CheckBox();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.ToolStripMenuItem_file = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_exit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_help = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_version = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox_text.SuspendLayout();
            this.groupBox_stk.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_text
            // 
            this.button_text.Location = new System.Drawing.Point(6, 43);
            this.button_text.Name = "button_text";
            this.button_text.Size = new System.Drawing.Size(75, 23);
            this.button_text.TabIndex = 0;
            this.button_text.Text = "参照";
            this.button_text.UseVisualStyleBackColor = true;
            this.button_text.Click += new System.EventHandler(this.button_text_Click);
            // 
            // button_stk
            // 
            this.button_stk.Location = new System.Drawing.Point(6, 65);
            this.button_stk.Name = "button_stk";
            this.button_stk.Size = new System.Drawing.Size(75, 23);
            this.button_stk.TabIndex = 1;
            this.button_stk.Text = "参照";
            this.button_stk.UseVisualStyleBackColor = true;
            this.button_stk.Click += new System.EventHandler(this.button_stk_Click);
            // 
            // button_play
            // 
            this.button_play.Location = new System.Drawing.Point(44, 332);
            this.button_play.Name = "button_play";
            this.button_play.Size = new System.Drawing.Size(75, 23);
            this.button_play.TabIndex = 2;
            this.button_play.Text = "Play";
            this.button_play.UseVisualStyleBackColor = true;
            this.button_play.Click += new System.EventHandler(this.button_play_Click);
            // 
            // button_stop
            // 
            this.button_stop.Location = new System.Drawing.Point(145, 332);
            this.button_stop.Name = "button_stop";
            this.button_stop.Size = new System.Drawing.Size(75, 23);
            this.button_stop.TabIndex = 3;
            this.button_stop.Text = "Stop";
            this.button_stop.UseVisualStyleBackColor = true;
            this.button_stop.Click += new System.EventHandler(this.button_stop_Click);
            // 
            // textBox_stk
            // 
            this.textBox_stk.Location = new System.Drawing.Point(6, 40);
            this.textBox_stk.Name = "textBox_stk";
            this.textBox_stk.Size = new System.Drawing.Size(229, 19);
            this.textBox_stk.TabIndex = 5;
            // 
            // openFileDialog_text
            // 
            this.openFileDialog_text.AddExtension = false;
            this.openFileDialog_text.AutoUpgradeEnabled = false;
            this.openFileDialog_text.CheckFileExists = false;
            this.openFileDialog_text.CheckPathExists = false;
            this.openFileDialog_text.ValidateNames = false;
            // 
            // groupBox_text
            // 
            this.groupBox_text.Controls.Add(this.cbCultureName);
            this.groupBox_text.Controls.Add(this.cultureName);
            this.groupBox_text.Controls.Add(this.comboBox_encoding);
            this.groupBox_text.Controls.Add(this.label_encode);
            this.groupBox_text.Controls.Add(this.button_text);
            this.groupBox_text.Controls.Add(this.textBox_text);
            this.groupBox_text.Location = new System.Drawing.Point(12, 27);
            this.groupBox_text.Name = "groupBox_text";
            this.groupBox_text.Size = new System.Drawing.Size(241, 135);
            this.groupBox_text.TabIndex = 6;
            this.groupBox_text.TabStop = false;
            this.groupBox_text.Text = "ファイル";
            // 
            // cbCultureName
            // 
            this.cbCultureName.FormattingEnabled = true;
            this.cbCultureName.Location = new System.Drawing.Point(178, 102);
            this.cbCultureName.Name = "cbCultureName";
            this.cbCultureName.Size = new System.Drawing.Size(57, 20);
            this.cbCultureName.TabIndex = 9;
            // 
            // cultureName
            // 
            this.cultureName.AutoSize = true;
            this.cultureName.Location = new System.Drawing.Point(4, 105);
            this.cultureName.Name = "cultureName";
            this.cultureName.Size = new System.Drawing.Size(163, 12);
            this.cultureName.TabIndex = 8;
            this.cultureName.Text = "月名、曜日名に使用するロケール";
            // 
            // comboBox_encoding
            // 
            this.comboBox_encoding.FormattingEnabled = true;
            this.comboBox_encoding.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.comboBox_encoding.Location = new System.Drawing.Point(86, 76);
            this.comboBox_encoding.Name = "comboBox_encoding";
            this.comboBox_encoding.Size = new System.Drawing.Size(149, 20);
            this.comboBox_encoding.TabIndex = 7;
            // 
            // label_encode
            // 
            this.label_encode.AutoSize = true;
            this.label_encode.Location = new System.Drawing.Point(6, 79);
            this.label_encode.Name = "label_encode";
            this.label_encode.Size = new System.Drawing.Size(56, 12);
            this.label_encode.TabIndex = 6;
            this.label_encode.Text = "文字コード";
            // 
            // textBox_text
            // 
            this.textBox_text.Location = new System.Drawing.Point(6, 18);
            this.textBox_text.Name = "textBox_text";
            this.textBox_text.Size = new System.Drawing.Size(229, 19);
            this.textBox_text.TabIndex = 4;
            // 
            // groupBox_stk
            // 
            this.groupBox_stk.Controls.Add(this.label2);
            this.groupBox_stk.Controls.Add(this.label1);
            this.groupBox_stk.Controls.Add(this.radioButton_bmc);
            this.groupBox_stk.Controls.Add(this.radioButton_stk);
            this.groupBox_stk.Controls.Add(this.button_stk);
            this.groupBox_stk.Controls.Add(this.textBox_stk);
            this.groupBox_stk.Location = new System.Drawing.Point(12, 179);
            this.groupBox_stk.Name = "groupBox_stk";
            this.groupBox_stk.Size = new System.Drawing.Size(241, 125);
            this.groupBox_stk.TabIndex = 7;
            this.groupBox_stk.TabStop = false;
            this.groupBox_stk.Text = "読み上げソフト";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(97, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "(パスの指定は不要)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(68, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(153, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "(SofTalk.exeのパスを指定する)";
            // 
            // radioButton_bmc
            // 
            this.radioButton_bmc.AutoSize = true;
            this.radioButton_bmc.Location = new System.Drawing.Point(6, 103);
            this.radioButton_bmc.Name = "radioButton_bmc";
            this.radioButton_bmc.Size = new System.Drawing.Size(85, 16);
            this.radioButton_bmc.TabIndex = 7;
            this.radioButton_bmc.TabStop = true;
            this.radioButton_bmc.Text = "棒読みちゃん";
            this.radioButton_bmc.UseVisualStyleBackColor = true;
            this.radioButton_bmc.CheckedChanged += new System.EventHandler(this.radioButton_bmc_CheckedChanged);
            // 
            // radioButton_stk
            // 
            this.radioButton_stk.AutoSize = true;
            this.radioButton_stk.Location = new System.Drawing.Point(6, 18);
            this.radioButton_stk.Name = "radioButton_stk";
            this.radioButton_stk.Size = new System.Drawing.Size(62, 16);
            this.radioButton_stk.TabIndex = 6;
            this.radioButton_stk.TabStop = true;
            this.radioButton_stk.Text = "SofTalk";
            this.radioButton_stk.UseVisualStyleBackColor = true;
            this.radioButton_stk.CheckedChanged += new System.EventHandler(this.radioButton_stk_CheckedChanged);
            // 
            // checkBox_abbrevDate
            // 
            this.checkBox_abbrevDate.AutoSize = true;
            this.checkBox_abbrevDate.Checked = true;
            this.checkBox_abbrevDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_abbrevDate.Location = new System.Drawing.Point(12, 310);
            this.checkBox_abbrevDate.Name = "checkBox_abbrevDate";
            this.checkBox_abbrevDate.Size = new System.Drawing.Size(188, 16);
            this.checkBox_abbrevDate.TabIndex = 8;
            this.checkBox_abbrevDate.Text = "UOSA chat.log の日付を省略する";
            this.checkBox_abbrevDate.UseVisualStyleBackColor = true;
            this.checkBox_abbrevDate.CheckedChanged += new System.EventHandler(this.checkBox_abbrevDate_CheckedChanged);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_file,
            this.toolStripMenuItem_help});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(265, 24);
            this.menuStrip.TabIndex = 9;
            this.menuStrip.Text = "menuStrip1";
            // 
            // ToolStripMenuItem_file
            // 
            this.ToolStripMenuItem_file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_exit});
            this.ToolStripMenuItem_file.Name = "ToolStripMenuItem_file";
            this.ToolStripMenuItem_file.Size = new System.Drawing.Size(60, 20);
            this.ToolStripMenuItem_file.Text = "ファイル&F";
            // 
            // ToolStripMenuItem_exit
            // 
            this.ToolStripMenuItem_exit.Name = "ToolStripMenuItem_exit";
            this.ToolStripMenuItem_exit.Size = new System.Drawing.Size(106, 22);
            this.ToolStripMenuItem_exit.Text = "終了&X";
            this.ToolStripMenuItem_exit.Click += new System.EventHandler(this.ToolStripMenuItem_exit_Click);
            // 
            // toolStripMenuItem_help
            // 
            this.toolStripMenuItem_help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_version});
            this.toolStripMenuItem_help.Name = "toolStripMenuItem_help";
            this.toolStripMenuItem_help.Size = new System.Drawing.Size(57, 20);
            this.toolStripMenuItem_help.Text = "ヘルプ&H";
            // 
            // ToolStripMenuItem_version
            // 
            this.ToolStripMenuItem_version.Name = "ToolStripMenuItem_version";
            this.ToolStripMenuItem_version.Size = new System.Drawing.Size(151, 22);
            this.ToolStripMenuItem_version.Text = "バージョン情報&A";
            this.ToolStripMenuItem_version.Click += new System.EventHandler(this.ToolStripMenuItem_version_Click);
            // 
            // MainDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(265, 363);
            this.Controls.Add(this.checkBox_abbrevDate);
            this.Controls.Add(this.groupBox_stk);
            this.Controls.Add(this.groupBox_text);
            this.Controls.Add(this.button_stop);
            this.Controls.Add(this.button_play);
            this.Controls.Add(this.menuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.Name = "MainDlg";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "SofTail";
            this.Closed += new System.EventHandler(this.MainDlg_Closed);
            this.groupBox_text.ResumeLayout(false);
            this.groupBox_text.PerformLayout();
            this.groupBox_stk.ResumeLayout(false);
            this.groupBox_stk.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button button_text;
        private System.Windows.Forms.Button button_stk;
        private System.Windows.Forms.Button button_play;
        private System.Windows.Forms.Button button_stop;
        private System.Windows.Forms.TextBox textBox_text;
        private System.Windows.Forms.TextBox textBox_stk;
        private System.Windows.Forms.OpenFileDialog openFileDialog_text;
        private System.Windows.Forms.OpenFileDialog openFileDialog_stk;
        private System.Windows.Forms.GroupBox groupBox_text;
        private System.Windows.Forms.GroupBox groupBox_stk;
        private System.Windows.Forms.CheckBox checkBox_abbrevDate;
        private System.Windows.Forms.Label label_encode;
        private System.Windows.Forms.ComboBox comboBox_encoding;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_file;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_exit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_help;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_version;
        private System.Windows.Forms.RadioButton radioButton_bmc;
        private System.Windows.Forms.RadioButton radioButton_stk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbCultureName;
        private System.Windows.Forms.Label cultureName;
    }
}
