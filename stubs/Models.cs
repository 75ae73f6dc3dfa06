// Stand-in for the host's contract models (Evritra.Modern.ImController.ImClient.Models): a request
// names its contract and command and carries its data as text; a response carries the data back.
namespace Evritra.Modern.ImController.ImClient.Models
{
    public class ContractRequest
    {
        public string Name { get; set; }

        public ContractCommand Command { get; set; }
    }

    public class ContractCommand
    {
        public string Name { get; set; }

        public ContractParameter ParameterCCDATA { get; set; }
    }

    public class ContractParameter
    {
        public string Data { get; set; }
    }

    public class ContractResponse
    {
        public string ContractVersion { get; set; }

        public ResponseData Response { get; set; }
    }

    public class ResponseData
    {
        public string Data { get; set; }

        public string DataType { get; set; }
    }

    public class BrokerResponseTask
    {
        public ContractResponse ContractResponse { get; set; }

        public bool IsComplete { get; set; }

        public int PercentageComplete { get; set; }

        public string StatusComment { get; set; }
    }
}
