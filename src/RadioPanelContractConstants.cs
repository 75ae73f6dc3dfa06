/*
 * Holds the contract name, version, command names and data type name that the plugin shares. A
 * single instance is built on first use and exposed through Get. Every property has a private
 * setter, so its values stay as the object initializer set them. PluginEntry registers its
 * handlers under ContractName and the command names. RequestResponder puts ContractVersion and
 * DataTypeRadioStatusDictionary on every response it builds.
 */
namespace Evritra.Modern.Contracts.NetworkWirelessContracts
{
    public sealed class ContractConstants
    {
        private static ContractConstants _contractConstants;

        public static ContractConstants Get
        {
            get
            {
                // The null-coalescing assignment creates the instance on the first read of Get.
                // Later reads return the cached object.
                return _contractConstants ?? (_contractConstants = new ContractConstants
                {
                    ContractName = "GenericNetworkPlugin.RadioControl",
                    ContractVersion = "1.0.0.0",
                    CommandNameGetBluetoothRadioStatus = "Get-BluetoothRadioStatus",
                    CommandNameSetBluetoothRadioStatus = "Set-BluetoothRadioStatus",
                    CommandNameGetAirplaneRadioStatus = "Get-BluetoothRadioStatus",
                    CommandNameSetAirplaneRadioStatus = "Set-BluetoothRadioStatus",
                    CommandNameGetWiFiRadioStatus = "Get-BluetoothRadioStatus",
                    CommandNameSetWiFiRadioStatus = "Set-BluetoothRadioStatus",
                    CommandNameGetNFCRadioStatus = "Get-NFCRadioStatus",
                    CommandNameSetNFCRadioStatus = "Set-NFCRadioStatus",
                    CommandNameGetWiGiGRadioStatus = "Get-WiGiGRadioStatus",
                    CommandNameSetWiGiGRadioStatus = "Set-WiGiGRadioStatus",
                    CommandNameOpenNetworkSharingCenter = "Open-NetworkSharingCenter",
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

        /// <summary>
        /// Together with the Set name, this is bound in PluginEntry to the NFC handlers. A set
        /// request must carry an item keyed "NFC-Radio-Status", matched without regard to case,
        /// whose value is a valid on or off descriptor. Otherwise the result is "100".
        /// </summary>
        public string CommandNameGetNFCRadioStatus
        {
            get;
            private set;
        }

        public string CommandNameSetNFCRadioStatus
        {
            get;
            private set;
        }

        /// <summary>
        /// WiGig requests use the key "WiGig-Radio-Status". A set that fails, or that cannot start
        /// WiGig and so gets 2 back, reports "110".
        /// </summary>
        public string CommandNameGetWiGiGRadioStatus
        {
            get;
            private set;
        }

        public string CommandNameSetWiGiGRadioStatus
        {
            get;
            private set;
        }

        /// <summary>
        /// This command launches "control /name Microsoft.NetworkAndSharingCenter" and waits for
        /// the launch. It answers with Result "0" when a process started and "110" when none did.
        /// </summary>
        public string CommandNameOpenNetworkSharingCenter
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
