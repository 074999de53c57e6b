// Stand-in for the BouyomiChan host's FNF.XmlSerializerSetting types, with only the members that
// this project calls. Settings are kept as an XML file written by XmlSerializer.
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace FNF.XmlSerializerSetting
{
    public interface ISettingBase
    {
    }

    public interface ISettingPropertyGrid
    {
        string GetName();
    }

    public interface ISettingFormData
    {
        string Title { get; }
        bool ExpandAll { get; }
        SettingsBase Setting { get; }
    }

    public abstract class SettingsBase
    {
        /// <summary>
        /// A missing file leaves the defaults; otherwise its values replace the public fields.
        /// </summary>
        public void Load(string path)
        {
            if (!File.Exists(path))
                return;
            XmlSerializer serializer = new XmlSerializer(GetType());
            object loaded;
            using (FileStream fs = File.OpenRead(path))
            {
                loaded = serializer.Deserialize(fs);
            }
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                field.SetValue(this, field.GetValue(loaded));
            }
            ReadSettings();
        }

        public void Save(string path)
        {
            XmlSerializer serializer = new XmlSerializer(GetType());
            using (FileStream fs = File.Create(path))
            {
                serializer.Serialize(fs, this);
            }
        }

        public abstract void ReadSettings();
        public abstract void WriteSettings();
    }
}
