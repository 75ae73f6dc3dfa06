using System;
using System.Threading;
using System.Threading.Tasks;
using Evritra.Modern.Contracts.NetworkWirelessContracts;
using Evritra.Modern.CoreTypes.Utilities;
using Evritra.Modern.ImController.ImClient.Models;
using Evritra.Modern.Utilities.Services.Logging;

namespace Evritra.Modern.Plugins.Core.NetworkWirelessPlugin
{
    /// <summary>
    /// Handles all the incoming request over the bus and sends a response
    /// </summary>
    internal class RequestResponder
    {
        private readonly RadioPluginAgent _radioPluginAgent;

        public RequestResponder()
        {
           _radioPluginAgent = new RadioPluginAgent();
        }

        public Task<BrokerResponseTask> GetCapability(ContractRequest request, Func<string, bool> intermediateResponseFunction, CancellationToken cancellationToken)
        {
            // GetRadioCapability always returns null, so this task completes with no contract
            // response.
            return Task.FromResult(new BrokerResponseTask
            {
                ContractResponse = GetRadioCapability(request),
                IsComplete = true,
                PercentageComplete = 100,
                StatusComment = "Finished"
            });
        }

        /// <summary>
        /// All handlers do their work synchronously before returning an already completed task; the
        /// callback and cancellation token are ignored.
        /// </summary>
        public Task<BrokerResponseTask> GetNFCRadioModeStatus(ContractRequest request, Func<string, bool> intermediateResponseFunction, CancellationToken cancellationToken)
        {
            return Task.FromResult(new BrokerResponseTask
            {
                ContractResponse = GetNFCRadioStatus(request),
                IsComplete = true,
                PercentageComplete = 100,
                StatusComment = "Finished"
            });
        }

        public Task<BrokerResponseTask> SetNFCRadioModeStatus(ContractRequest request, Func<string, bool> intermediateResponseFunction, CancellationToken cancellationToken)
        {
            return Task.FromResult(new BrokerResponseTask
            {
                ContractResponse = SetNFCRadioStatus(request),
                IsComplete = true,
                PercentageComplete = 100,
                StatusComment = "Finished"
            });
        }

        public Task<BrokerResponseTask> GetWiGiGRadioModeStatus(ContractRequest request, Func<string, bool> intermediateResponseFunction, CancellationToken cancellationToken)
        {
            return Task.FromResult(new BrokerResponseTask
            {
                ContractResponse = GetWiGiGRadioStatus(request),
                IsComplete = true,
                PercentageComplete = 100,
                StatusComment = "Finished"
            });
        }

        public Task<BrokerResponseTask> SetWiGiGRadioModeStatus(ContractRequest request, Func<string, bool> intermediateResponseFunction, CancellationToken cancellationToken)
        {
            return Task.FromResult(new BrokerResponseTask
            {
                ContractResponse = SetWiGiGRadioStatus(request),
                IsComplete = true,
                PercentageComplete = 100,
                StatusComment = "Finished"
            });
        } 

        public Task<BrokerResponseTask> OpenNetworkSharingCenter(ContractRequest request, Func<string, bool> intermediateResponseFunction, CancellationToken cancellationToken)
        {
            return Task.FromResult(new BrokerResponseTask
            {
                ContractResponse = OpenWinNetworkSharingCenter(request),
                IsComplete = true,
                PercentageComplete = 100,
                StatusComment = "Finished"
            });
        }

        /// <summary>
        /// Response for get Nfc radio status
        /// </summary>
        /// <param name="request">Request used to populate the response</param>
        /// <returns>Response to NFC radio status</returns>
        private ContractResponse GetNFCRadioStatus(ContractRequest request)
        {
            // The request is not read; a get takes no parameters.
            ContractResponse contractResponse = null;
 
            /// Create Response object and serialize.
            RadioStatusDictionary _radioStatusResponse = _radioPluginAgent.GetNFCRadioStatus(null);
            // The response data is a serialized RadioStatusDictionary holding one key/value list
            // with one item, keyed by the radio type.
            string result = Serializer.Serialize(_radioStatusResponse);

            contractResponse = new ContractResponse()
            {
                ContractVersion = ContractConstants.Get.ContractVersion,
                Response = new ResponseData()
                {
                    Data = result,
                    DataType = ContractConstants.Get.DataTypeRadioStatusDictionary
                }
            };
            return contractResponse;
        }

        /// <summary>
        /// Response for set Nfc radio status
        /// </summary>
        /// <param name="request">Request used to populate the response</param>
        /// <returns>Response to NFC radio status</returns>
        private ContractResponse SetNFCRadioStatus(ContractRequest request)
        {
            // Deserializing the request data can throw on malformed XML, and it is not caught
            // here.
            ContractResponse contractResponse = null;

            /// Create by serialized request and make operation
            RadioStatusDictionary radiostatus = Serializer.Deserialize<RadioStatusDictionary>(request.Command.ParameterCCDATA.Data);

            /// Create Response object by serialized response.
            RadioStatusDictionary _radioStatusResponse = _radioPluginAgent.SetNFCRadioStatus(radiostatus);
            // For a set the item key is "Result" and the value is a numeric code as a string: 0
            // success, 100 unknown command, 110 hardware error.
            string result = Serializer.Serialize(_radioStatusResponse);

            contractResponse = new ContractResponse()
            {
                ContractVersion = ContractConstants.Get.ContractVersion,
                Response = new ResponseData()
                {
                    Data = result,
                    DataType = ContractConstants.Get.DataTypeRadioStatusDictionary
                }
            };
            return contractResponse;
        }

        /// <summary>
        /// Response for get WiGiG radio status
        /// </summary>
        /// <param name="request">Request used to populate the response</param>
        /// <returns>Response to WiGiG radio status</returns>
        private ContractResponse GetWiGiGRadioStatus(ContractRequest request)
        {
            // The WiGiG get path initializes WiGiG in the agent and again inside the radio control
            // call, so init and uninitialize are nested.
            ContractResponse contractResponse = null;

            /// Create Response object and serialize.
            RadioStatusDictionary _radioStatusResponse = _radioPluginAgent.GetWiGiGRadioStatus(null);
            // Can serialize a null dictionary when the agent caught an exception while building
            // the response.
            string result = Serializer.Serialize(_radioStatusResponse);

            contractResponse = new ContractResponse()
            {
                ContractVersion = ContractConstants.Get.ContractVersion,
                Response = new ResponseData()
                {
                    Data = result,
                    DataType = ContractConstants.Get.DataTypeRadioStatusDictionary
                }
            };
            return contractResponse;
        }

        /// <summary>
        /// Response for set WiGiG radio status
        /// </summary>
        /// <param name="request">Request used to populate the response</param>
        /// <returns>Response to WiGiG radio status</returns>
        private ContractResponse SetWiGiGRadioStatus(ContractRequest request)
        {
            ContractResponse contractResponse = null;

            /// Create by serialized request and make operation
            RadioStatusDictionary radiostatus = Serializer.Deserialize<RadioStatusDictionary>(request.Command.ParameterCCDATA.Data);

            /// Create Response object by serialized response.
            RadioStatusDictionary _radioStatusResponse = _radioPluginAgent.SetWiGiGRadioStatus(radiostatus);
            // A set that fails to initialize WiGiG gets result 2 back from the radio control,
            // which is reported as a hardware error (110), as a failed set is.
            string result = Serializer.Serialize(_radioStatusResponse);

            contractResponse = new ContractResponse()
            {
                ContractVersion = ContractConstants.Get.ContractVersion,
                Response = new ResponseData()
                {
                    Data = result,
                    DataType = ContractConstants.Get.DataTypeRadioStatusDictionary
                }
            };
            return contractResponse;
        }

        private ContractResponse GetRadioCapability(ContractRequest request)
        {
            return null;
        }

        /// <summary>
        /// Response to open windows network and sharing center
        /// </summary>
        /// <param name="request">Request</param>
        /// <returns>Response</returns>
        private ContractResponse OpenWinNetworkSharingCenter(ContractRequest request)
        {
            Logger.Log(Logger.LogSeverity.Info, "Start RequestResponder::OpenWinNetworkSharingCenter()");
            ContractResponse contractResponse = null;

            /// Create Response object and serialize.
            RadioStatusDictionary _radioStatusResponse = _radioPluginAgent.OpenWinNetworkSharingCenter(null);
            // The item key is "Result" with "0" when the page was launched and "110" otherwise.
            string result = Serializer.Serialize(_radioStatusResponse);

            contractResponse = new ContractResponse
            {
                ContractVersion = ContractConstants.Get.ContractVersion,
                Response = new ResponseData()
                {
                    Data = result,
                    DataType = ContractConstants.Get.DataTypeRadioStatusDictionary
                }
            };

            Logger.Log(Logger.LogSeverity.Info, "End RequestResponder::OpenWinNetworkSharingCenter()");

            return contractResponse;
        }
    }
}
