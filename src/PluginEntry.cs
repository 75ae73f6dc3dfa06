/*
 * Serves as the plugin's entry point for the host. The constructor binds five request command
 * names under one contract name to RequestResponder handlers through a CommandMapper. Requests are
 * then passed to a PluginEntryWrapper that holds that mapper. Both HandleAppRequest overloads
 * delegate to the wrapper, and the event overloads do nothing and return null.
 */
using System;
using System.Threading;
using Evritra.Modern.Contracts.NetworkWirelessContracts;
using Evritra.Modern.ImController.PluginUtilities;

namespace Evritra.Modern.Plugins.Core.NetworkWirelessPlugin
{
    public class PluginEntry : IPlugin
    {
        private readonly RequestResponder _requestResponder;
        private readonly CommandMapper _commandMapper;
        private readonly PluginEntryWrapper _pluginEntryWrapper;

        public PluginEntry()
        {
            _requestResponder = new RequestResponder();
            _commandMapper = new CommandMapper();
            _pluginEntryWrapper = new PluginEntryWrapper(_commandMapper);

            // Only the NFC, WiGig and sharing-center commands are bound here. The Bluetooth,
            // airplane and WiFi names in ContractConstants get no handler, and neither does
            // RequestResponder.GetCapability.
            _commandMapper.RegisterRequestCommandHandler(ContractConstants.Get.ContractName, 
                ContractConstants.Get.CommandNameGetNFCRadioStatus, _requestResponder.GetNFCRadioModeStatus);
            _commandMapper.RegisterRequestCommandHandler(ContractConstants.Get.ContractName,
                ContractConstants.Get.CommandNameSetNFCRadioStatus, _requestResponder.SetNFCRadioModeStatus);
            _commandMapper.RegisterRequestCommandHandler(ContractConstants.Get.ContractName, 
                ContractConstants.Get.CommandNameGetWiGiGRadioStatus, _requestResponder.GetWiGiGRadioModeStatus);
            _commandMapper.RegisterRequestCommandHandler(ContractConstants.Get.ContractName,
                ContractConstants.Get.CommandNameSetWiGiGRadioStatus, _requestResponder.SetWiGiGRadioModeStatus);
             _commandMapper.RegisterRequestCommandHandler(ContractConstants.Get.ContractName,
                ContractConstants.Get.CommandNameOpenNetworkSharingCenter, _requestResponder.OpenNetworkSharingCenter);
        }

        public string HandleAppRequest(string contractRequestXml)
        {
            // This synchronous form passes no callback and no cancel handle. It returns the
            // wrapper's response string to the caller.
            return _pluginEntryWrapper.HandleAppRequest(contractRequestXml, null, null);
        }

        public string HandleEvent(string contractRequestXml, string eventXml)
        {
            return null;
        }

        public string HandleEvent(string eventXml)
        {
            return null;
        }

        /// <summary>
        /// The response is given to responseFunction when one is supplied. The return value is null
        /// in every case, so a caller without a callback gets no response.
        /// </summary>
        public string HandleAppRequest(string contractRequestXml, Func<string, bool> responseFunction, WaitHandle cancelEvent)
        {
            string response = _pluginEntryWrapper.HandleAppRequest(contractRequestXml, responseFunction, cancelEvent);
            if (responseFunction != null)
                responseFunction(response);
            return null;
        }
    }
}
