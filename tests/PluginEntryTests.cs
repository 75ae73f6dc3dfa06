using System.Linq;
using System.Xml.Linq;
using Evritra.Modern.Plugins.Core.NetworkWirelessPlugin;
using Xunit;

namespace NetworkWirelessPlugin.Tests
{
    /// <summary>
    /// Each request goes through PluginEntry as the host sends it. The tests share the radio
    /// stand-in's state, PATH and the environment, so they do not run in parallel
    /// (xunit.runner.json) and each puts back what it changes.
    /// </summary>
    public class PluginEntryTests
    {
        private readonly PluginEntry _plugin = new PluginEntry();

        private static string Request(string command, string key = null, string value = null)
        {
            string data = key == null ? string.Empty
                : "<RadioStatusDictionary><KeyValueList><Item Key=\"" + key + "\" Value=\"" + value + "\" /></KeyValueList></RadioStatusDictionary>";
            return "<ContractRequest><Name>GenericNetworkPlugin.RadioControl</Name><Command><Name>" + command
                + "</Name><ParameterCCDATA><Data><![CDATA[" + data + "]]></Data></ParameterCCDATA></Command></ContractRequest>";
        }

        /// <returns>"Key=Value" of the one item in the response's RadioStatusDictionary.</returns>
        private static string Item(string responseXml)
        {
            string data = XDocument.Parse(responseXml).Descendants("Data").Single().Value;
            XElement item = XDocument.Parse(data).Descendants("Item").Single();
            return item.Attribute("Key").Value + "=" + item.Attribute("Value").Value;
        }

        private string Send(string command, string key = null, string value = null)
        {
            return Item(_plugin.HandleAppRequest(Request(command, key, value)));
        }

        [Fact]
        public void SetNFCWithUnknownValueAnswersUnknownCommand()
        {
            Assert.Equal("Result=100", Send("Set-NFCRadioStatus", "NFC-Radio-Status", "BLAH"));
        }
    }
}

