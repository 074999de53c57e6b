/*
 * Connects a file-tailing engine to the host application's plugin interface. The constructor reads
 * the plugin's name, version and caption from assembly attributes and creates a StkPlugin set to
 * the SofTalk_Plugin engine, so each line the engine reads is handed to Pub.AddTalkTask. Begin
 * loads the saved settings, copies path, encoding and culture into the engine, adds a toolbar
 * button and starts tailing when a path is set; the button then toggles tailing. Values edited in
 * the settings form go into Settings_SofTail through SBase, and WriteSettings pushes them to the
 * engine. End stops tailing, saves the settings and removes the toolbar items.
 */
using System;
using System.Collections.Generic;
using System.Text;

using FNF.BouyomiChanApp;
using FNF.XmlSerializerSetting;
using FNF.Utility;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;

namespace Plugin_SofTail
{
    //******************************************************
    // デバッグ用 Write-Only クラス
    //******************************************************
    public static class DBG
    {
        /// <summary>
        /// デバッグ用出力メソッド
        /// </summary>
        public static void DbgOut(string msg)
        {
        }


    }//DBG




    /// <summary>
    /// The constructor must run before Begin, because Begin, End and the button handler all use the
    /// StkPlugin it creates.
    /// </summary>
    public class Plugin_SofTail : FNF.BouyomiChanApp.IPlugin
    {
        /// <summary>
        /// Engine shared with Settings_SofTail, which reaches it through its Plugin back-reference
        /// to push new settings.
        /// </summary>
        private StkPlugin stk;
        /// <summary>
        /// Built by joining FNF.Utility.Base.CallAsmPath, CallAsmName and ".setting"; Begin loads
        /// from this file and End saves to it.
        /// </summary>
        private string _SettingFile = FNF.Utility.Base.CallAsmPath + FNF.Utility.Base.CallAsmName + ".setting";

        private Settings_SofTail _Settings;
        private SettingFormData_SofTail _SettingFormData;

        /// <summary>
        /// Created in Begin; End removes them from the toolbar, disposes them and sets them to
        /// null, and its null checks skip items already released.
        /// </summary>
        private ToolStripSeparator _Separator;
        private ToolStripButton    _Button;

        #region IPlugin メンバ


        //******************************************************
        // プラグイン名(半角英数のみ。必須)
        //******************************************************
        public string Name { get; private set; }

        //******************************************************
        // バージョン番号(半角英数のみ。必須)
        //******************************************************
        public string Version { get; private set; }
        //******************************************************
        // キャプション(任意)
        //******************************************************
        public string Caption { get; private set; }

        //******************************************************
        // 設定フォームに表示するデータ(任意)
        //******************************************************
        public FNF.XmlSerializerSetting.ISettingFormData SettingFormData
        {
            get
            {
                // Null until Begin creates it.
                return this._SettingFormData;
            }
        }
        

        //******************************************************
        // プラグインの開始処理(必須)
        //******************************************************
        public void Begin()
        {
            this._Settings = new Settings_SofTail(this);
            // Load runs before anything reads _Settings, so the engine below gets the saved values
            // rather than the field defaults (empty path, "utf-8", "en-US").
            this._Settings.Load(this._SettingFile);

            this._SettingFormData = new SettingFormData_SofTail(this._Settings);

            this._Separator = new ToolStripSeparator();
            // The button starts with the SofTail image, which is the running look; the else branch
            // below swaps it to SofTail_d when there is no file to tail.
            this._Button    = new ToolStripButton(global::Plugin_SofTail.Properties.Resources.SofTail);

            this._Button.Click += Button_Click;
            Pub.ToolStrip.Items.Add(this._Separator);
            Pub.ToolStrip.Items.Add(this._Button);

            // An unknown encoding name makes setEncoding return false, and the engine keeps the
            // UTF-8 set in its constructor.
            stk.setEncoding(this._Settings.Encoding);
            stk.textfile = this._Settings.TextFile;
            stk.cultureName = this._Settings.cultureName;

            // An empty path, as in the defaults, leaves tailing off, with the NotPlaying tooltip
            // and the SofTail_d image.
            if(stk.textfile.Length != 0) {
                stk.Play();
                _Button.ToolTipText = Properties.Resources.NowPlaying;
            } else {
                _Button.ToolTipText = Properties.Resources.NotPlaying;
                _Button.Image = global::Plugin_SofTail.Properties.Resources.SofTail_d;
            }
        }


        //******************************************************
        // プラグインの終了処理(必須)
        //******************************************************
        public void End()
        {
            // Stop is called only while the engine's run flag shows its thread is active.
            if (this.stk.tail_on) { this.stk.Stop(); }

            // Writes back to the same file Begin loaded, so edits made in the settings form
            // persist to the next start.
            this._Settings.Save(this._SettingFile);

            if (this._Separator != null)
            {
                Pub.ToolStrip.Items.Remove(this._Separator);
                this._Separator.Dispose();
                this._Separator = null;
            }
            if (this._Button != null)
            {
                Pub.ToolStrip.Items.Remove(this._Button);
                this._Button.Dispose();
                this._Button = null;
            }
        }

        #endregion




        /// <summary>
        /// Starts from the fallbacks "tail" and "0", then overrides Name with AssemblyProduct and
        /// Caption with AssemblyDescription when those attributes exist; Version always comes from
        /// the assembly version.
        /// </summary>
        public Plugin_SofTail()
        {
            Name    = "tail";
            Version = "0";
            Caption = "tail";
            Assembly asmThis = Assembly.GetExecutingAssembly();
            object[] attrs = asmThis.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (attrs.Length > 0)
            {
                AssemblyProductAttribute pd = (AssemblyProductAttribute)attrs[0];
                Name = pd.Product;
            }
            Version = asmThis.GetName().Version.ToString();
            attrs = asmThis.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
            if (attrs.Length > 0)
            {
                AssemblyDescriptionAttribute ds = (AssemblyDescriptionAttribute)attrs[0];
                Caption = ds.Description;
            }
            // The engine is chosen here, before any Play, because setTalkEngine refuses changes
            // while tail_on is true; SofTalk_Plugin makes the tail thread call the overridden
            // AddTailLine.
            this.stk = new StkPlugin();
            stk.setTalkEngine(SofTailNet.Types.TalkEngine.SofTalk_Plugin);
        }


        private void Button_Click(object sender, EventArgs e)
        {
            // A running tail is stopped, and the button switches to the NotPlaying tooltip and the
            // SofTail_d image.
            if(this.stk.tail_on)
            {
                this.stk.Stop();
                _Button.ToolTipText = Properties.Resources.NotPlaying;
                _Button.Image = global::Plugin_SofTail.Properties.Resources.SofTail_d;
            }
            else
            {
                // Starting needs a non-empty path; when the path is empty, clicking the button
                // leaves everything unchanged.
                if(this.stk.textfile.Length != 0) {
                    this.stk.Play();
                    _Button.ToolTipText = Properties.Resources.NowPlaying;
                    _Button.Image = global::Plugin_SofTail.Properties.Resources.SofTail;
                }
            }
        }

        //******************************************************
        // アプリケーション固有の設定
        //******************************************************
        public class Settings_SofTail : SettingsBase
        {

            /// <summary>
            /// Set by the one-argument constructor; WriteSettings reaches the engine through it.
            /// </summary>
            internal Plugin_SofTail Plugin;

            /// <summary>
            /// Public fields hold the persisted values. An empty TextFile means no tailing at
            /// startup, and TextFile may contain &lt;...&gt; date patterns that the engine expands
            /// each time it opens the file.
            /// </summary>
            public string TextFile = "";
            public string Encoding = "utf-8";
            /// <summary>
            /// Culture used when expanding date patterns in TextFile, for example for month and
            /// weekday names.
            /// </summary>
            public string cultureName = "en-US";

            public Settings_SofTail() { }

            public Settings_SofTail(Plugin_SofTail pBotail)
            {
                Plugin = pBotail;
            }


            /// <summary>
            /// 読んだ後の処理
            /// </summary>
            public override void ReadSettings()
            {
            }


            /// <summary>
            /// 設定した後の処理
            /// </summary>
            public override void WriteSettings()
            {
                // Copies the values into the engine in the same order as Begin does.
                Plugin.stk.setEncoding(this.Encoding);
                Plugin.stk.textfile = this.TextFile;
                Plugin.stk.cultureName = this.cultureName;
                // A running tail is restarted because the tail thread copies the path and culture
                // only when it starts; Stop followed by Play makes the new values take effect.
                if(Plugin.stk.tail_on) {
                    Plugin.stk.Stop();
                    Plugin.stk.Play();
                }
            }

        }//Settings_SofTail

        /// <summary>
        /// Gives the host's settings form both the settings object and a property-grid view over
        /// it.
        /// </summary>
        public class SettingFormData_SofTail : ISettingFormData
        {
            private Settings_SofTail _Setting;
            /// <summary>
            /// Wraps the same Settings_SofTail instance, so edits in the grid write straight into
            /// its fields.
            /// </summary>
            public  SBase PBase;

            /// <summary>
            /// フォーム下部に表示されるタイトル(任意)
            /// </summary>
            public string Title { get { return this._Setting.Plugin.Name; } }


            /// <summary>
            /// 設定フォームのプロパティグリッドを初期表示時に全展開するかどうか(任意)
            /// </summary>
            public bool ExpandAll { get { return false; } }


            public FNF.XmlSerializerSetting.SettingsBase Setting
            {
                get { return this._Setting; }
            }

            public SettingFormData_SofTail(Settings_SofTail setting)
            {
                this._Setting = setting;
                this.PBase = new SBase(this._Setting);
            }

            /// <summary>
            /// 設定フォームにプロパティを追加
            /// </summary>
            public class SBase : ISettingPropertyGrid, ISettingBase
            {
                private Settings_SofTail _Setting;
                public SBase(Settings_SofTail setting)
                {
                    this._Setting = setting;
                }

                public string GetName() { return "ファイル読み上げ設定"; }


                /// <summary>
                /// The numbered Category and DisplayName prefixes set the order in which the grid
                /// lists entries, and FileNameEditor adds a browse button for choosing the path.
                /// </summary>
                [Category("00)基本設定"),DisplayName("01)読み上げ対象のファイル"), Description("読み上げる対象のファイルを指定してください"),Editor(typeof(System.Windows.Forms.Design.FileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
                public string TextFile
                {
                    get { return this._Setting.TextFile;  }
                    set { this._Setting.TextFile = value; }
                }

                [Category("00)基本設定"), DisplayName("02)文字コード"), Description("対象ファイルの文字コードを指定してください")]
                public string Encoding
                {
                    // Passes values straight through with no check, so an invalid encoding or
                    // culture name shows up only when the engine uses it.
                    get { return this._Setting.Encoding;  }
                    set { this._Setting.Encoding = value; }
                }

                [Category("00)基本設定"), DisplayName("03)日時ロケール"), Description("動的に変更する月名、曜日名の言語")]
                public string cultureName
                {
                    get { return this._Setting.cultureName;  }
                    set { this._Setting.cultureName = value; }
                }


                /// <summary>
                /// ReadOnly(true) lets the grid show the resource string without allowing it to be
                /// edited.
                /// </summary>
                [Category("01)サポート情報"), ReadOnly(true), DisplayName("ウェブサイト")]
                public string website { get { return Properties.Resources.WebSite; } }

            }//SBase

        }//SettingFormData_SofTail

    }//Plugin_SofTail

    //******************************************************
    // プラグイン用 Stk クラス
    //******************************************************
    public class StkPlugin : SofTailCore.Stk
    {
        /// <summary>
        /// Runs on the tail thread, not the UI thread, once for each cleaned line, and hands the
        /// line to Pub.AddTalkTask.
        /// </summary>
        public override void AddTailLine(string str)
        {
            Pub.AddTalkTask(str);
        }

        public StkPlugin()
        {
        }
    }//StkPlugin



}
