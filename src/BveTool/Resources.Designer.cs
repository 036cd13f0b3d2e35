namespace BveTool {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスによって使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BveTool.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   このリソース クラスを使用して、現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   {02/82777D80-5E73-11E6-88B6-00E04E3A01BB} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormAccelerationText {
            get {
                return ResourceManager.GetString("FormAccelerationText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}: {1:0.00}[km/h/s]
        ///に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormStatusAcceleration {
            get {
                return ResourceManager.GetString("FormStatusAcceleration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル名に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormStatusFilename {
            get {
                return ResourceManager.GetString("FormStatusFilename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   試聴状態に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormStatusMotornoiseTrackStatus {
            get {
                return ResourceManager.GetString("FormStatusMotornoiseTrackStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ピッチ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormStatusPitch {
            get {
                return ResourceManager.GetString("FormStatusPitch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}: {1:0.0}[km/h]
        ///に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormStatusSpeed {
            get {
                return ResourceManager.GetString("FormStatusSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   状態 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormStatusText {
            get {
                return ResourceManager.GetString("FormStatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   トラック に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormStatusTrack {
            get {
                return ResourceManager.GetString("FormStatusTrack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   音量 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormStatusVolume {
            get {
                return ResourceManager.GetString("FormStatusVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   このアプリケーションを起動し直してください。に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessegeReLaunchApp {
            get {
                return ResourceManager.GetString("MessegeReLaunchApp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   確認 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TextConfirm {
            get {
                return ResourceManager.GetString("TextConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リストを消去 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TextRecentTsmiClear {
            get {
                return ResourceManager.GetString("TextRecentTsmiClear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (なし) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TextRecentTsmiEmpty {
            get {
                return ResourceManager.GetString("TextRecentTsmiEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   加速度 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TextStatusAcceleration {
            get {
                return ResourceManager.GetString("TextStatusAcceleration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} の音を再生 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TextStatusPlayFile {
            get {
                return ResourceManager.GetString("TextStatusPlayFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} をエクスプローラーで表示 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TextStatusRevealFileInExplorer {
            get {
                return ResourceManager.GetString("TextStatusRevealFileInExplorer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   速度 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TextStatusSpeed {
            get {
                return ResourceManager.GetString("TextStatusSpeed", resourceCulture);
            }
        }
    }
}
