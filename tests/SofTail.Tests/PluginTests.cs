/*
 * Tests the plug-in the way the host uses it. Each test writes a settings file beside the plug-in
 * assembly, sets a fresh Pub.ToolStrip and calls Begin, then reads spoken lines from the captured
 * console. The plug-in assembly is referenced through an extern alias, and its class is reached as
 * Plugin. Dispose ends the plug-in unless a test already did, restores the console and removes the
 * settings file and the temp folder.
 */
extern alias plugin;
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FNF.BouyomiChanApp;
using Xunit;
using Plugin = plugin::Plugin_SofTail.Plugin_SofTail;

namespace SofTail.Tests
{
    /// <summary>
    /// Plays the host: sets its tool strip, creates the plug-in and begins and ends it.
    /// </summary>
    public class PluginTests : IDisposable
    {
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        /// <summary>
        /// The tests expect Begin to read this file, and End to save it, beside the plug-in
        /// assembly rather than in the temp folder.
        /// </summary>
        readonly string settingFile = Path.Combine(Path.GetDirectoryName(typeof(Plugin).Assembly.Location), "Plugin_SofTail.setting");
        readonly Spoken spoken = new Spoken();
        readonly Plugin plugin = new Plugin();
        /// <summary>
        /// Set when a test calls End itself, so Dispose does not end the plug-in a second time.
        /// </summary>
        bool ended;

        /// <summary>
        /// Begins the plug-in with a settings file naming a new, empty watched file, or none.
        /// </summary>
        string Begin(bool withFile = true)
        {
            string file = Path.Combine(dir, "log.txt");
            // Removing any earlier file means that with withFile false the plug-in begins with no
            // watched file set.
            File.Delete(settingFile);
            if (withFile)
            {
                File.WriteAllText(file, "");
                // Saving through the plug-in's own settings class writes the XML layout that its
                // loading expects.
                new Plugin.Settings_SofTail { TextFile = file }.Save(settingFile);
            }
            Pub.ToolStrip = new ToolStrip();
            plugin.Begin();
            Thread.Sleep(300);
            return file;
        }

        /// <summary>
        /// Begin is expected to add two items, and item 1 is the play and stop button.
        /// </summary>
        ToolStripButton Button { get { return (ToolStripButton)Pub.ToolStrip.Items[1]; } }

        void AppendAndWait(string file, string line, int spokenLines)
        {
            File.AppendAllText(file, line + "\n");
            Spoken.WaitUntil(() => spoken.Lines.Length == spokenLines);
        }

        public void Dispose()
        {
            if (!ended)
                plugin.End();
            spoken.Dispose();
            File.Delete(settingFile);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void BeginWatchesTheSetFileAndEndRemovesItsItemsAndSavesSettings()
        {
            string file = Begin();
            Assert.Equal(2, Pub.ToolStrip.Items.Count);
            // Deleted after Begin, so a settings file found at the end can only come from End's
            // save.
            File.Delete(settingFile);

            // The bracketed date and time prefix and the quotes are removed, so the spoken text is
            // say this.
            AppendAndWait(file, "[01/02/03][04:05:06]say \"this\"", 1);
            plugin.End();
            ended = true;

            Assert.Equal(new[] { "say this" }, spoken.Lines);
            Assert.Empty(Pub.ToolStrip.Items);
            Assert.Contains(file, File.ReadAllText(settingFile));
        }

        [Fact]
        public void ButtonStopsAndRestartsWatching()
        {
            string file = Begin();
            System.Drawing.Image playing = Button.Image;

            Button.PerformClick();
            File.AppendAllText(file, "while stopped\n");
            // The long wait gives a still-running watch ample time to speak the line, and none
            // must appear.
            Thread.Sleep(1500);
            Assert.Empty(spoken.Lines);
            Assert.Equal("停止中", Button.ToolTipText);
            Assert.NotSame(playing, Button.Image);

            Button.PerformClick();
            // The line appended while stopped was there before the restart, so it is not spoken.
            // Only the line appended afterwards is expected.
            Thread.Sleep(300);
            AppendAndWait(file, "restarted", 1);
            Assert.Equal("読み上げ中", Button.ToolTipText);
            Assert.Equal(new[] { "restarted" }, spoken.Lines);
        }

        [Fact]
        public void ButtonWithNoFileSetStaysStopped()
        {
            Begin(false);

            Button.PerformClick();

            // With no file set, the click leaves the button showing its stopped tooltip.
            Assert.Equal("停止中", Button.ToolTipText);
        }

        [Fact]
        public void WriteSettingsMovesARunningWatchToTheNewFile()
        {
            string file = Begin();
            string other = Path.Combine(dir, "other.txt");
            File.WriteAllText(other, "");

            ((Plugin.SettingFormData_SofTail)plugin.SettingFormData).PBase.TextFile = other;
            // WriteSettings applies the edited form data. With a watch running, it switches to the
            // new file, so the line appended to the old file is not spoken.
            plugin.SettingFormData.Setting.WriteSettings();
            Thread.Sleep(300);
            File.AppendAllText(file, "old file\n");
            AppendAndWait(other, "new file", 1);

            Assert.Equal(new[] { "new file" }, spoken.Lines);
        }
    }
}
