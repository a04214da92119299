namespace SelsaRen.Clean.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed class SpecialSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static SpecialSettings defaultInstance = ((SpecialSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SpecialSettings())));
        
        public static SpecialSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DependencyOptions {
            get {
                return ((bool)(this["DependencyOptions"]));
            }
        }
    }
}
