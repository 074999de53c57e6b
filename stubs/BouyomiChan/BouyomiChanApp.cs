// Stand-in for the BouyomiChan host's FNF.BouyomiChanApp types, with only the members that this
// project calls. It does not speak: AddTalkTask writes each text as one line on standard output.
using System;
using System.Windows.Forms;
using FNF.XmlSerializerSetting;

namespace FNF.BouyomiChanApp
{
    public interface IPlugin
    {
        string Name { get; }
        string Version { get; }
        string Caption { get; }
        ISettingFormData SettingFormData { get; }
        void Begin();
        void End();
    }

    public static class Pub
    {
        /// <summary>
        /// The host window's tool strip, set by the host before any plug-in begins.
        /// </summary>
        public static ToolStrip ToolStrip { get; set; }

        public static void AddTalkTask(string text)
        {
            Console.WriteLine(text);
        }
    }
}
