namespace Plugin_SofTail.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Plugin_SofTail.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   ツールバーのボタン画像 (読み上げ中) です。
        /// </summary>
        internal static System.Drawing.Bitmap SofTail {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SofTail", null)));
            }
        }
        
        /// <summary>
        ///   ツールバーのボタン画像 (停止中) です。
        /// </summary>
        internal static System.Drawing.Bitmap SofTail_d {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SofTail_d", null)));
            }
        }
        
        /// <summary>
        ///   読み上げ中のボタンのツールチップです。
        /// </summary>
        internal static string NowPlaying {
            get {
                return ResourceManager.GetString("NowPlaying", null);
            }
        }
        
        /// <summary>
        ///   停止中のボタンのツールチップです。
        /// </summary>
        internal static string NotPlaying {
            get {
                return ResourceManager.GetString("NotPlaying", null);
            }
        }
        
        /// <summary>
        ///   ウェブサイトのアドレスです。
        /// </summary>
        internal static string WebSite {
            get {
                return ResourceManager.GetString("WebSite", null);
            }
        }
    }
}
