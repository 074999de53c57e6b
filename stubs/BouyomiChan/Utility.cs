// Stand-in for the BouyomiChan host's FNF.Utility types, with only the members that this project
// calls. BouyomiChanClient does not reach a speech host: each talk task is written as one line on
// standard output.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace FNF.Utility
{
    public static class Base
    {
        /// <summary>
        /// The folder of the calling assembly, ending with a separator. Not inlined, so the
        /// calling assembly is the one that reads the property.
        /// </summary>
        public static string CallAsmPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Path.GetDirectoryName(Assembly.GetCallingAssembly().Location) + Path.DirectorySeparatorChar; }
        }

        public static string CallAsmName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Assembly.GetCallingAssembly().GetName().Name; }
        }
    }

    public class BouyomiChanClient : IDisposable
    {
        /// <summary>
        /// Tasks are written at once, so none is ever waiting.
        /// </summary>
        public int TalkTaskCount { get { return 0; } }

        public void AddTalkTask(string text)
        {
            Console.WriteLine(text);
        }

        public void Dispose()
        {
        }
    }
}
