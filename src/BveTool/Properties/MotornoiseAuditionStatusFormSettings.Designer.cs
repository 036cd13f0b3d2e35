namespace BveTool.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class MotornoiseAuditionStatusFormSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static MotornoiseAuditionStatusFormSettings defaultInstance = ((MotornoiseAuditionStatusFormSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MotornoiseAuditionStatusFormSettings())));
        
        public static MotornoiseAuditionStatusFormSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TrackColumnIndex {
            get {
                return ((int)(this["TrackColumnIndex"]));
            }
            set {
                this["TrackColumnIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int FileNameColumnIndex {
            get {
                return ((int)(this["FileNameColumnIndex"]));
            }
            set {
                this["FileNameColumnIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int FrequencyColumnIndex {
            get {
                return ((int)(this["FrequencyColumnIndex"]));
            }
            set {
                this["FrequencyColumnIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int VolumeColumnIndex {
            get {
                return ((int)(this["VolumeColumnIndex"]));
            }
            set {
                this["VolumeColumnIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("320, 320")]
        public global::System.Drawing.Point WindowSize {
            get {
                return ((global::System.Drawing.Point)(this["WindowSize"]));
            }
            set {
                this["WindowSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsUpgrade {
            get {
                return ((bool)(this["IsUpgrade"]));
            }
            set {
                this["IsUpgrade"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int TrackColumnWidth {
            get {
                return ((int)(this["TrackColumnWidth"]));
            }
            set {
                this["TrackColumnWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int FileNameColumnWidth {
            get {
                return ((int)(this["FileNameColumnWidth"]));
            }
            set {
                this["FileNameColumnWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public int FrequencyColumnWidth {
            get {
                return ((int)(this["FrequencyColumnWidth"]));
            }
            set {
                this["FrequencyColumnWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public int VolumeColumnWidth {
            get {
                return ((int)(this["VolumeColumnWidth"]));
            }
            set {
                this["VolumeColumnWidth"] = value;
            }
        }
    }
}
