/*
 * Captures console output so tests can read the lines the talk methods wrote. Test parallelization
 * is turned off because the capture replaces the process-wide Console.Out.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SofTail.Tests
{
    /// <summary>
    /// Standard output captured while a test runs, where the stand-ins write what they speak.
    /// </summary>
    sealed class Spoken : IDisposable
    {
        readonly TextWriter original = Console.Out;
        readonly StringWriter writer = new StringWriter();

        public Spoken()
        {
            Console.SetOut(TextWriter.Synchronized(writer));
        }

        public string[] Lines
        {
            // Splits on the platform newline and drops empty entries, so a trailing newline adds
            // no extra line.
            get { lock (writer) return writer.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries); }
        }

        public void Dispose()
        {
            Console.SetOut(original);
        }

        public static void WaitUntil(Func<bool> done)
        {
            // Polls every 100 ms for at most 100 tries, about ten seconds. It returns silently on
            // timeout, so the assertion that follows reports the failure.
            for (int i = 0; i < 100 && !done(); i++)
                Thread.Sleep(100);
        }
    }
}
