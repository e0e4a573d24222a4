namespace StaticSaverNS.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        [global::System.Configuration.SettingsDescription("The size of the pixels in the static screen.")]
        public int iGranularity {
            get {
                return ((int)(this["iGranularity"]));
            }
            set {
                this["iGranularity"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        [global::System.Configuration.SettingsDescription("The framerate at which the static display optimally runs.")]
        public int iFramerate {
            get {
                return ((int)(this["iFramerate"]));
            }
            set {
                this["iFramerate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        [global::System.Configuration.SettingsDescription("The number of frames to buffer in memory. Larger values reduce the likelihood of" +
            " repeating patterns.")]
        public int iBackgroundSurfaces {
            get {
                return ((int)(this["iBackgroundSurfaces"]));
            }
            set {
                this["iBackgroundSurfaces"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        [global::System.Configuration.SettingsDescription("The number of pixels to replace in every frame, in order to break up repeating patter" +
            "ns.")]
        public int iMarkupPixels {
            get {
                return ((int)(this["iMarkupPixels"]));
            }
            set {
                this["iMarkupPixels"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strPasswordMD5 {
            get {
                return ((string)(this["strPasswordMD5"]));
            }
            set {
                this["strPasswordMD5"] = value;
            }
        }
    }
}
