/*
 * Tests the main window through reflection. Private fields named after its controls are read and
 * set, and the private click handlers are invoked directly with a null sender, so the window is
 * never shown. Each test instance gets its own temporary folder and a new dialog. Dispose presses
 * Stop, disposes the dialog and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SofTailNet;
using Xunit;

namespace SofTail.Tests
{
    /// <summary>
    /// Drives the main window as its user does: fills its fields and presses its buttons.
    /// </summary>
    public class MainDlgTests : IDisposable
    {
        /// <summary>
        /// A random name under the temp path gives each test instance its own folder.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        readonly MainDlg dlg = new MainDlg();

        T Field<T>(string name)
        {
            // If no field has this name, GetField returns null and GetValue throws, failing the
            // test at once.
            return (T)typeof(MainDlg).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
        }

        void Click(string handler)
        {
            typeof(MainDlg).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Sets the watched file, the engine and the encoding, then presses Play.
        /// </summary>
        void Play(string textPath, RadioButton engine, string encoding = "utf-8", string culture = "en-US")
        {
            Field<SofTailCore.Stk>("stk").interval = 100;
            Field<TextBox>("textBox_text").Text = textPath;
            engine.Checked = true;
            Field<ComboBox>("comboBox_encoding").Text = encoding;
            Field<ComboBox>("cbCultureName").Text = culture;
            Click("button_play_Click");
            // Gives the watch time to start before the test appends, so the appended text counts
            // as new.
            Thread.Sleep(300);
        }

        public void Dispose()
        {
            // Stopping first ends the watch before the folder it reads is deleted.
            Click("button_stop_Click");
            dlg.Dispose();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SofTalkEngineStartsTheProgramOncePerAppendedLine()
        {
            string record = Path.Combine(dir, "record.txt");
            string softalk = Path.Combine(dir, "SofTalk.exe");
            // A shell script poses as SofTalk.exe and appends its first three arguments, joined by
            // '|', to the record file, so each start leaves one line. chmod makes it runnable, so
            // this test needs a Unix shell.
            File.WriteAllText(softalk, "#!/bin/sh\necho \"$1|$2|$3\" >> '" + record + "'\n");
            Process.Start("chmod", "+x " + softalk).WaitForExit();
            string file = Path.Combine(dir, "log.txt");
            File.WriteAllText(file, "");
            Field<TextBox>("textBox_stk").Text = softalk;

            Play(file, Field<RadioButton>("radioButton_stk"));
            // Two lines are appended, and the quotes are removed from the first. The expected
            // records are therefore "/X:1|/W:say one|" and "/X:1|/W:two|", with the third argument
            // empty.
            File.AppendAllText(file, "say \"one\"\ntwo\n");
            Spoken.WaitUntil(() => File.Exists(record) && File.ReadAllLines(record).Length == 2);

            // The program is started without waiting, so the two runs may finish in either order.
            Assert.Equal(new[] { "/X:1|/W:say one|", "/X:1|/W:two|" }, File.ReadAllLines(record).OrderBy(line => line));
        }

        [Fact]
        public void BouyomichanEngineSpeaksUntilStopAndTheDateCheckBoxActsWhilePlaying()
        {
            string file = Path.Combine(dir, "log.txt");
            File.WriteAllText(file, "");
            // With date removal off, the first line keeps its bracketed timestamp. Checking the
            // box while playing makes the second line lose it, so the box takes effect without a
            // restart.
            Field<CheckBox>("checkBox_abbrevDate").Checked = false;
            using (Spoken spoken = new Spoken())
            {
                Play(file, Field<RadioButton>("radioButton_bmc"));
                File.AppendAllText(file, "[12/31/24][23:59:59]kept\n");
                Spoken.WaitUntil(() => spoken.Lines.Length == 1);
                Field<CheckBox>("checkBox_abbrevDate").Checked = true;
                File.AppendAllText(file, "[12/31/24][23:59:59]dropped\n");
                Spoken.WaitUntil(() => spoken.Lines.Length == 2);
                // After Stop, the appended line must not be spoken. The sleep gives a
                // still-running poll time to show it, and Play must be enabled again.
                Click("button_stop_Click");
                File.AppendAllText(file, "after stop\n");
                Thread.Sleep(300);

                Assert.Equal(new[] { "[12/31/24][23:59:59]kept", "dropped" }, spoken.Lines);
                Assert.True(Field<Button>("button_play").Enabled);
            }
        }

        [Fact]
        public void UnknownEncodingStopsPlayBeforeWatchingAndSaving()
        {
            // An unknown encoding name ends Play before the watch starts and before settings are
            // saved, so the stored encoding keeps its earlier value.
            Play(Path.Combine(dir, "log.txt"), Field<RadioButton>("radioButton_bmc"), "no-such-encoding");

            Assert.False(Field<SofTailCore.Stk>("stk").tail_on);
            Assert.True(Field<Button>("button_play").Enabled);
            Assert.NotEqual("no-such-encoding", SofTailNet.Properties.Settings.Default.Encoding);
        }

        [Fact]
        public void SofTalkPathThatIsNoPathSavedUnderBouyomichanStillOpensTheWindowNextTime()
        {
            // A single space is no usable path, yet it is saved while Bouyomichan is selected. A
            // new MainDlg must read it back into its text box without failing.
            Field<TextBox>("textBox_stk").Text = " ";
            Play(Path.Combine(dir, "log.txt"), Field<RadioButton>("radioButton_bmc"));

            using (MainDlg next = new MainDlg())
            {
                Assert.Equal(" ", ((TextBox)next.Controls.Find("textBox_stk", true)[0]).Text);
            }
        }

        [Fact]
        public void DatePatternInThePathResolvesToTodaysFile()
        {
            using (Spoken spoken = new Spoken())
            {
                // The angle-bracketed part is a date format. Under ja-JP, MMMM yields a month name
                // such as 12月, so 31 December 2024 resolves to log202412月31.txt. The file is
                // created after Play, so its whole content counts as new.
                Play(Path.Combine(dir, "log<yyyyMMMMdd>.txt"), Field<RadioButton>("radioButton_bmc"), culture: "ja-JP");
                string today = "log" + DateTime.Now.ToString("yyyyMMMMdd", new CultureInfo("ja-JP")) + ".txt";
                File.WriteAllText(Path.Combine(dir, today), "today\n");
                Spoken.WaitUntil(() => spoken.Lines.Length == 1);

                Assert.Equal(new[] { "today" }, spoken.Lines);
            }
        }
    }
}
