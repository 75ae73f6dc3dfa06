namespace Evritra.Modern.Plugins.Core.NetworkWirelessPlugin
{
    public sealed class RadioPanelContractConstants
    {
        private static RadioPanelContractConstants _contractConstants;

        public static RadioPanelContractConstants Get
        {
            get
            {
                // Lazy singleton without locking; two threads racing here can each build an
                // instance, both with the same values.
                return _contractConstants ?? (_contractConstants = new RadioPanelContractConstants
                {
                    ContractName = "GenericNetworkPlugin.RadioControl",
                    ContractVersion = "1.0.0.0",
                    CommandNameGetBluetoothRadioStatus = "Get-BluetoothRadioStatus",
                    CommandNameSetBluetoothRadioStatus = "Set-BluetoothRadioStatus",
                    CommandNameGetAirplaneRadioStatus = "Get-BluetoothRadioStatus",
                    CommandNameSetAirplaneRadioStatus = "Set-BluetoothRadioStatus",
                    CommandNameGetWiFiRadioStatus = "Get-BluetoothRadioStatus",
                    CommandNameSetWiFiRadioStatus = "Set-BluetoothRadioStatus",
                    DataTypeRadioStatusDictionary = "RadioStatusDictionary",
                    FileNameRadioStatusDictionary = "RadioStatusDictionary.xml",
                });
            }
        }

        public string ContractName
        {
            get;
            private set;
        }

        public string ContractVersion
        {
            get;
            private set;
        }

        public string CommandNameGetBluetoothRadioStatus
        {
            get;
            private set;

        }

        public string CommandNameSetBluetoothRadioStatus
        {
            get;
            private set;
        }

        public string CommandNameGetAirplaneRadioStatus
        {
            get;
            private set;

        }

        public string CommandNameSetAirplaneRadioStatus
        {
            get;
            private set;
        }

        public string CommandNameGetWiFiRadioStatus
        {
            get;
            private set;

        }

        public string CommandNameSetWiFiRadioStatus
        {
            get;
            private set;
        }

        public string DataTypeRadioStatusDictionary
        {
            get;
            private set;
        }

        public string FileNameRadioStatusDictionary
        {
            get;
            private set;
        }
    }
}
