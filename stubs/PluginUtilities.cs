// Stand-in for the host's plug-in library (Evritra.Modern.ImController.PluginUtilities): the
// interface the host loads a plug-in by, and the routing of a contract request to the handler
// that the plug-in registered for it.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Evritra.Modern.CoreTypes.Utilities;
using Evritra.Modern.ImController.ImClient.Models;

namespace Evritra.Modern.ImController.PluginUtilities
{
    public interface IPlugin
    {
        string HandleAppRequest(string contractRequestXml);

        string HandleAppRequest(string contractRequestXml, Func<string, bool> responseFunction, WaitHandle cancelEvent);
    }

    public class CommandMapper
    {
        private readonly Dictionary<string, Func<ContractRequest, Func<string, bool>, CancellationToken, Task<BrokerResponseTask>>> _handlers =
            new Dictionary<string, Func<ContractRequest, Func<string, bool>, CancellationToken, Task<BrokerResponseTask>>>();

        public void RegisterRequestCommandHandler(string contractName, string commandName,
            Func<ContractRequest, Func<string, bool>, CancellationToken, Task<BrokerResponseTask>> handler)
        {
            _handlers[contractName + "/" + commandName] = handler;
        }

        internal Func<ContractRequest, Func<string, bool>, CancellationToken, Task<BrokerResponseTask>> Find(ContractRequest request)
        {
            _handlers.TryGetValue(request.Name + "/" + request.Command.Name, out var handler);
            return handler;
        }
    }

    public class PluginEntryWrapper
    {
        private readonly CommandMapper _commandMapper;

        public PluginEntryWrapper(CommandMapper commandMapper)
        {
            _commandMapper = commandMapper;
        }

        /// <returns>The handler's contract response as XML, or null when no handler is registered
        /// for the request or the handler gives no response.</returns>
        public string HandleAppRequest(string contractRequestXml, Func<string, bool> responseFunction, WaitHandle cancelEvent)
        {
            ContractRequest request = Serializer.Deserialize<ContractRequest>(contractRequestXml);
            var handler = _commandMapper.Find(request);
            if (handler == null)
            {
                return null;
            }

            ContractResponse response = handler(request, responseFunction, CancellationToken.None).Result.ContractResponse;
            return response == null ? null : Serializer.Serialize(response);
        }
    }
}
