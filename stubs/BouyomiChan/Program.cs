// Stand-in for the BouyomiChan host program: the shortest start that loads this project's plug-in.
// It opens a window with a tool strip, begins each IPlugin found in the Plugin_*.dll files beside
// it, offers a button that opens the plug-in's settings and ends the plug-ins when it closes.
// It does not speak: Pub.AddTalkTask writes each text on standard output.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FNF.XmlSerializerSetting;

namespace FNF.BouyomiChanApp
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form main = new Form();
            main.Text = "BouyomiChan (stand-in)";
            Pub.ToolStrip = new ToolStrip();
            main.Controls.Add(Pub.ToolStrip);

            List<IPlugin> plugins = new List<IPlugin>();
            string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            foreach (string dll in Directory.GetFiles(dir, "Plugin_*.dll"))
            {
                foreach (Type type in Assembly.LoadFrom(dll).GetTypes())
                {
                    if (typeof(IPlugin).IsAssignableFrom(type) && !type.IsAbstract)
                        plugins.Add((IPlugin)Activator.CreateInstance(type));
                }
            }
            foreach (IPlugin plugin in plugins)
            {
                Pub.ToolStrip.Items.Add(plugin.Name + " 設定", null, delegate { ShowSettings(plugin.SettingFormData); });
                plugin.Begin();
            }
            main.FormClosed += delegate { plugins.ForEach(p => p.End()); };
            Application.Run(main);
        }

        /// <summary>
        /// Shows the property grids that the form data holds in its public fields; closing the
        /// window applies the edits.
        /// </summary>
        static void ShowSettings(ISettingFormData data)
        {
            List<object> grids = new List<object>();
            string names = "";
            foreach (FieldInfo field in data.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                ISettingPropertyGrid grid = field.GetValue(data) as ISettingPropertyGrid;
                if (grid != null)
                {
                    grids.Add(grid);
                    names += " - " + grid.GetName();
                }
            }
            Form form = new Form();
            form.Text = data.Title + names;
            PropertyGrid propertyGrid = new PropertyGrid();
            propertyGrid.Dock = DockStyle.Fill;
            propertyGrid.SelectedObjects = grids.ToArray();
            form.Controls.Add(propertyGrid);
            if (data.ExpandAll)
                form.Shown += delegate { propertyGrid.ExpandAllGridItems(); };
            form.FormClosed += delegate { data.Setting.WriteSettings(); };
            form.ShowDialog();
        }
    }
}
