/*
 * Drives the watcher directly through its fields and Play and Stop. A line present before Play is
 * skipped. A line appended while playing is spoken with its bracketed date and time prefix and its
 * quotes removed. A line appended after Stop is not spoken.
 */
using System.IO;
using System.Threading;
using Xunit;

namespace SofTail.Tests
{
    public class StkTests
    {
        [Fact]
        public void BouyomichanEngineSpeaksCleanedAppendedLinesUntilStop()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "old line\n");
            SofTailCore.Stk stk = new SofTailCore.Stk { textfile = file, cultureName = "en-US", interval = 100 };
            stk.setTalkEngine(SofTailNet.Types.TalkEngine.Bouyomichan);
            using (Spoken spoken = new Spoken())
            {
                stk.Play();
                Thread.Sleep(300);
                File.AppendAllText(file, "[12/31/24][23:59:59]say \"hi\" 'there'\n");
                Spoken.WaitUntil(() => spoken.Lines.Length > 0);
                stk.Stop();
                File.AppendAllText(file, "after stop\n");
                Thread.Sleep(300);
                Assert.Equal(new[] { "say hi there" }, spoken.Lines);
            }
            File.Delete(file);
        }
    }
}
