namespace FenraVex.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.9.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("COM1")]
        public string SelectedPort
        {
            get
            {
                return ((string)(this["SelectedPort"]));
            }
            set
            {
                this["SelectedPort"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("19200")]
        public int SelectedBaudRate
        {
            get
            {
                return ((int)(this["SelectedBaudRate"]));
            }
            set
            {
                this["SelectedBaudRate"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public int SelectedDataBits
        {
            get
            {
                return ((int)(this["SelectedDataBits"]));
            }
            set
            {
                this["SelectedDataBits"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("One")]
        public global::System.IO.Ports.StopBits SelectedStopBits
        {
            get
            {
                return ((global::System.IO.Ports.StopBits)(this["SelectedStopBits"]));
            }
            set
            {
                this["SelectedStopBits"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("None")]
        public global::System.IO.Ports.Parity SelectedParity
        {
            get
            {
                return ((global::System.IO.Ports.Parity)(this["SelectedParity"]));
            }
            set
            {
                this["SelectedParity"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("None")]
        public global::System.IO.Ports.Handshake SelectedFlowControl
        {
            get
            {
                return ((global::System.IO.Ports.Handshake)(this["SelectedFlowControl"]));
            }
            set
            {
                this["SelectedFlowControl"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SelectedApostrophe
        {
            get
            {
                return ((bool)(this["SelectedApostrophe"]));
            }
            set
            {
                this["SelectedApostrophe"] = value;
            }
        }
    }
}
