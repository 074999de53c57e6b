namespace SofTailNet.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Bouyomichan")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::SofTailNet.Types.TalkEngine TalkEngine {
            get {
                return ((global::SofTailNet.Types.TalkEngine)(this["TalkEngine"]));
            }
            set {
                this["TalkEngine"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool AbbrevDate {
            get {
                return ((bool)(this["AbbrevDate"]));
            }
            set {
                this["AbbrevDate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string StkPath {
            get {
                return ((string)(this["StkPath"]));
            }
            set {
                this["StkPath"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string TextPath {
            get {
                return ((string)(this["TextPath"]));
            }
            set {
                this["TextPath"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("utf-8")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Encoding {
            get {
                return ((string)(this["Encoding"]));
            }
            set {
                this["Encoding"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org" +
            "/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>ut" +
            "f-8</string>\r\n  <string>shift_jis</string>\r\n  <string>euc-jp</string>\r\n  <string>iso-" +
            "2022-jp</string>\r\n  <string>utf-16</string>\r\n</ArrayOfString>")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection Encodings {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["Encodings"]));
            }
            set {
                this["Encodings"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool ConfExists {
            get {
                return ((bool)(this["ConfExists"]));
            }
            set {
                this["ConfExists"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Version {
            get {
                return ((string)(this["Version"]));
            }
            set {
                this["Version"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("en-US")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string cultureName {
            get {
                return ((string)(this["cultureName"]));
            }
            set {
                this["cultureName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org" +
            "/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>en" +
            "-US</string>\r\n  <string>ja-JP</string>\r\n</ArrayOfString>")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection cultureNames {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["cultureNames"]));
            }
            set {
                this["cultureNames"] = value;
            }
        }
    }
}
