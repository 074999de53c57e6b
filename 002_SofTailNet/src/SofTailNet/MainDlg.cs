/*
 * Runs the main window where a user picks a text file, its encoding, a locale for month and day
 * names and a speech engine, then starts and stops reading through one shared SofTailCore.Stk. The
 * constructor loads saved user settings into the controls and offers to carry over settings from
 * an earlier version. The Play handler checks the choices, copies them into the Stk object and
 * back into the settings, saves them, then calls Play. Play and Stop switch each other's buttons
 * and lock the engine radio buttons while reading, and closing the form calls Stop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using SofTailCore;
using System.IO;

namespace SofTailNet
{
    public partial class MainDlg : Form
    {
        /// <summary>
        /// Created once in the constructor and shared by all handlers; each option is pushed into
        /// it before Play is called.
        /// </summary>
        SofTailCore.Stk stk;

        public MainDlg()
        {
            InitializeComponent();
            this.Icon = SofTailNet.Properties.Resources.SofTail;
            this.stk = new SofTailCore.Stk();
            this.button_stop.Enabled = false;

            // An empty Version means this build's settings store is still at its defaults, and a
            // non-null previous Version means an older install left settings behind, so only then
            // is the user asked whether to upgrade.
            if (Properties.Settings.Default.Version == "" &&
                Properties.Settings.Default.GetPreviousVersion("Version") !=
                null)
            {
                DialogResult result;
                result = MessageBox.Show("以前のバージョンの設定を引き継ぎますか？",
                    Application.ProductName,
                    MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    Properties.Settings.Default.Upgrade();
                }
                // Saved whether or not the user accepts, so the store for this version exists and
                // later launches see the same state.
                Properties.Settings.Default.Save();
            }
            // Only a later Save writes this to the store, and this form calls Save in
            // button_play_Click; until then the upgrade prompt can appear again on the next
            // launch.
            Properties.Settings.Default.Version = this.ProductVersion;

            //
            // Textbox初期値
            //
            this.textBox_text.Text = (Properties.Settings.Default.TextPath != "") ? Properties.Settings.Default.TextPath : System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\\x006C\x006F\x0067\x002E\x0074\x0078\x0074";
            try
            {
                // GetDirectoryName throws ArgumentException when the saved path holds invalid
                // characters, so the dialog then falls back to the Personal folder.
                this.openFileDialog_text.InitialDirectory = Path.GetDirectoryName(this.textBox_text.Text);
            }
            catch (System.ArgumentException e)
            {
                DBG.DbgOut(e.Message);
                this.openFileDialog_text.InitialDirectory =
                    System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            // With no saved StkPath, the default is a fixed path under the Program Files folder.
            this.textBox_stk.Text = (Properties.Settings.Default.StkPath != "") ? Properties.Settings.Default.StkPath : System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\x005C\x0053\x006F\x0066\x0074\x0054\x0061\x006C\x006B\x005C\x0053\x006F\x0066\x0074\x0054\x0061\x006C\x006B\x002E\x0065\x0078\x0065";
            // A StkPath saved with Bouyomichan selected is never checked, so it is guarded like the
            // log path: on invalid characters the Program Files folder is used instead.
            try
            {
                this.openFileDialog_stk.InitialDirectory = Path.GetDirectoryName(this.textBox_stk.Text);
                this.openFileDialog_stk.FileName = Path.GetFileName(this.textBox_stk.Text);
            }
            catch (System.ArgumentException e)
            {
                DBG.DbgOut(e.Message);
                this.openFileDialog_stk.InitialDirectory =
                    System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            }

            this.checkBox_abbrevDate.Checked = Properties.Settings.Default.AbbrevDate;

            // The saved StringCollection is copied into an array so AddRange can fill the combo
            // box in one BeginUpdate/EndUpdate pass.
            string[] encodings = new string[Properties.Settings.Default.Encodings.Count];
            Properties.Settings.Default.Encodings.CopyTo(encodings, 0);
            this.comboBox_encoding.BeginUpdate();
            comboBox_encoding.Items.AddRange(encodings);
            // A saved encoding missing from the list, such as "euc-kr", is inserted at index 0 so
            // the FindStringExact call below finds it and selects index 0 rather than -1.
            if (comboBox_encoding.FindStringExact(Properties.Settings.Default.Encoding) == -1)
            {
                comboBox_encoding.Items.Insert(0, Properties.Settings.Default.Encoding);
            }
            this.comboBox_encoding.EndUpdate();
            this.comboBox_encoding.SelectedIndex = comboBox_encoding.FindStringExact(Properties.Settings.Default.Encoding);

            // ---------- 日本語化対応 --------------
            string[] cultureNames = new string[Properties.Settings.Default.cultureNames.Count];
            Properties.Settings.Default.cultureNames.CopyTo(cultureNames, 0);
            this.cbCultureName.BeginUpdate();
            cbCultureName.Items.AddRange(cultureNames);
            // Same rule as the encoding list: an unknown saved culture such as "fr-FR" is put
            // first so it can be selected.
            if (cbCultureName.FindStringExact(Properties.Settings.Default.cultureName) == -1)
            {
                cbCultureName.Items.Insert(0, Properties.Settings.Default.cultureName);
            }
            this.cbCultureName.EndUpdate();
            this.cbCultureName.SelectedIndex = cbCultureName.FindStringExact(Properties.Settings.Default.cultureName);
            // -------------------------------------

            this.radioButton_stk.Checked = Properties.Settings.Default.TalkEngine != SofTailNet.Types.TalkEngine.Bouyomichan;
            // Setting Checked raises the CheckedChanged handlers below, which pass the engine to
            // stk and enable or disable the SofTalk path controls; the two buttons share a group
            // box, so only one stays checked.
            this.radioButton_bmc.Checked = Properties.Settings.Default.TalkEngine == SofTailNet.Types.TalkEngine.Bouyomichan;
        }

        ~MainDlg()
        {
            this.stk.Stop();
        }

        /// <summary>
        /// The starting folder is rebuilt from the text box on each click, so paths typed by hand
        /// are picked up.
        /// </summary>
        private void button_text_Click(object sender, EventArgs e)
        {
            try
            {
                this.openFileDialog_text.InitialDirectory = Path.GetDirectoryName(this.textBox_text.Text);
            }
            catch (System.ArgumentException ex)
            {
                DBG.DbgOut(ex.Message);
                this.openFileDialog_text.InitialDirectory =
                    System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            if (openFileDialog_text.ShowDialog() == DialogResult.OK)
            {
                this.textBox_text.Text = openFileDialog_text.FileName;
            }
        }

        private void button_stk_Click(object sender, EventArgs e)
        {
            try
            {
                this.openFileDialog_stk.InitialDirectory = Path.GetDirectoryName(this.textBox_stk.Text);
                this.openFileDialog_stk.FileName = Path.GetFileName(this.textBox_stk.Text);
            }
            catch (System.ArgumentException ex)
            {
                DBG.DbgOut(ex.Message);
                this.openFileDialog_stk.InitialDirectory =
                    System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            }

            if (openFileDialog_stk.ShowDialog() == DialogResult.OK)
            {
                this.textBox_stk.Text = openFileDialog_stk.FileName;
            }
        }

        /// <summary>
        /// Every check comes before any settings are written, so a rejected Play leaves the saved
        /// settings unchanged.
        /// </summary>
        private void button_play_Click(object sender, EventArgs e)
        {
            this.stk.textfile = this.textBox_text.Text;

            // The file is checked only when SofTalk is selected; with Bouyomichan the path is
            // still copied into stk and saved without being checked.
            bool softalk_exists = File.Exists(textBox_stk.Text);

            if (radioButton_stk.Checked && !softalk_exists)
            {
                MessageBox.Show("SofTalk.exe のパスを指定してください");
                return;
            }

            if (radioButton_stk.Checked && !softalk_exists)
            {
                MessageBox.Show("SofTalk がないよ?");
                return;
            }

            this.stk.stkPath = this.textBox_stk.Text;
            SofTailCore.DBG.DbgOut("comboBox_encoding item: ");
            SofTailCore.DBG.DbgOut(this.comboBox_encoding.Text + "\n");
            // When setEncoding returns false, Play stops here, before the encoding is stored or
            // added to the list.
            if (!this.stk.setEncoding(this.comboBox_encoding.Text))
            {
                return;
            }
            // ---------- 日本語化対応 --------------
            SofTailCore.DBG.DbgOut("cbCultureName item: ");
            SofTailCore.DBG.DbgOut(this.cbCultureName.Text + "\n");
            this.stk.cultureName = this.cbCultureName.Text;
            // -------------------------------------
            Properties.Settings.Default.Encoding = this.comboBox_encoding.Text;
            // StringCollection.Contains is case-sensitive while FindStringExact is not, so a typed
            // "UTF-8" is added as a new item next to "utf-8".
            if (!Properties.Settings.Default.Encodings.Contains(this.comboBox_encoding.Text))
            {
                Properties.Settings.Default.Encodings.Add(this.comboBox_encoding.Text);
            }
            // ---------- 日本語化対応 --------------
            Properties.Settings.Default.cultureName = this.cbCultureName.Text;
            if (!Properties.Settings.Default.cultureNames.Contains(this.cbCultureName.Text))
            {
                Properties.Settings.Default.cultureNames.Add(this.cbCultureName.Text);
            }
            // -------------------------------------

            if (radioButton_bmc.Checked)
            {
                Properties.Settings.Default.TalkEngine = SofTailNet.Types.TalkEngine.Bouyomichan;
            }
            else if (radioButton_stk.Checked)
            {
                Properties.Settings.Default.TalkEngine = SofTailNet.Types.TalkEngine.Softalk;
            }
            Properties.Settings.Default.AbbrevDate = this.checkBox_abbrevDate.Checked;
            Properties.Settings.Default.TextPath = this.textBox_text.Text;
            Properties.Settings.Default.StkPath = this.textBox_stk.Text;

            // The engine radio buttons stay disabled until Stop, so the engine cannot change while
            // reading.
            this.button_play.Enabled = false;
            this.button_stop.Enabled = true;
            radioButton_stk.Enabled = false;
            radioButton_bmc.Enabled = false;

            // Saved before Play starts, so the choices persist even if Play fails.
            Properties.Settings.Default.Save();

            this.stk.Play();
        }

        /// <summary>
        /// Reverses the control states set in button_play_Click before stopping the reader.
        /// </summary>
        private void button_stop_Click(object sender, EventArgs e)
        {
            this.button_stop.Enabled = false;
            this.button_play.Enabled = true;
            this.radioButton_stk.Enabled = true;
            this.radioButton_bmc.Enabled = true;

            this.stk.Stop();
        }

        private void checkBox_abbrevDate_CheckedChanged(object sender, EventArgs e)
        {
            // The constructor's assignment of the saved AbbrevDate also reaches stk through this
            // handler when it changes the box.
            this.stk.setAbbrevDate(checkBox_abbrevDate.Checked);
        }

        private void ToolStripMenuItem_version_Click(object sender, EventArgs e)
        {
            AboutBox1 dlg = new AboutBox1();
            dlg.ShowDialog();
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed here.
            dlg.Dispose();
        }

        private void ToolStripMenuItem_exit_Click(object sender, EventArgs e)
        {
            // Closing through this menu calls Stop twice, once here and once in MainDlg_Closed.
            this.stk.Stop();
            Close();
        }
        private void MainDlg_Closed(object sender, EventArgs e)
        {
            this.stk.Stop();
            SofTailCore.DBG.DbgOut("MainDlg_Closed() called\n");
        }
        private void radioButton_bmc_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button being unchecked, so the Checked test keeps
            // only the newly selected engine's handler active.
            if (radioButton_bmc.Checked)
            {
                this.stk.setTalkEngine(SofTailNet.Types.TalkEngine.Bouyomichan);
                textBox_stk.Enabled = false;
                button_stk.Enabled = false;
            }
        }

        private void radioButton_stk_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_stk.Checked)
            {
                this.stk.setTalkEngine(SofTailNet.Types.TalkEngine.Softalk);
                textBox_stk.Enabled = true;
                button_stk.Enabled = true;
            }
        }
    }
}
