namespace GalmeTor.PelmeVik.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"C:\GBCloud\PDF")]
        public string PathFilePDF {
            get {
                return ((string)(this["PathFilePDF"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"C:\GBCloud\Telematici")]
        public string PathFileTelematici {
            get {
                return ((string)(this["PathFileTelematici"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"C:\GBCloud\Messaggi")]
        public string PathFileMessaggi {
            get {
                return ((string)(this["PathFileMessaggi"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"C:\GBCloud\FatturaElettronica")]
        public string PathFatturaElettronica {
            get {
                return ((string)(this["PathFatturaElettronica"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"C:\GBCloud\Download")]
        public string PathDownload {
            get {
                return ((string)(this["PathDownload"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"C:\GBCloud\Supporto")]
        public string PathFileSupporto {
            get {
                return ((string)(this["PathFileSupporto"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"C:\GBCloud\ServiziMassiviAde")]
        public string PathFileServiziMassiviAde {
            get {
                return ((string)(this["PathFileServiziMassiviAde"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"https://firewall1.remotedesk.example/api/firewall/apri;https://firewall2.remotedesk.example/api/firewall/apri")]
        public string IndirizziFirewall {
            get {
                return ((string)(this["IndirizziFirewall"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"198.51.100.10")]
        public string IndirizzoIpInterno {
            get {
                return ((string)(this["IndirizzoIpInterno"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"198.51.100.11")]
        public string IndirizzoIpInterno2 {
            get {
                return ((string)(this["IndirizzoIpInterno2"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"https://downloads.example/ftpnet/speedtest/speedtest.bin")]
        public string UrlSpeedTest {
            get {
                return ((string)(this["UrlSpeedTest"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"C:\GBCloud\Prog\ControlloRemoto.exe")]
        public string PathControlloRemoto {
            get {
                return ((string)(this["PathControlloRemoto"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"C:\GBCloud\Prog\GBSupporto.exe")]
        public string PathGBSupporto {
            get {
                return ((string)(this["PathGBSupporto"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"https://www.galmetor.example/cloud.asp")]
        public string LinkSito {
            get {
                return ((string)(this["LinkSito"]));
            }
        }
    }
}
