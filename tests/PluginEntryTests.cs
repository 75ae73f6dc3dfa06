/*
 * Builds contract requests as XML text, sends them through the one-argument HandleAppRequest, and
 * reads back the single Key=Value item of each response. The tests cover switching two radios on
 * and off, refusing an unknown value, refusing a radio that is absent, opening the sharing center
 * depending on PATH, and the callback overload.
 */
using System;
using System.IO;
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
            // Without a key, the CDATA body is empty, as the Get and Open commands send it. With a
            // key, it holds one Item, e.g. <Item Key="NFC-Radio-Status" Value="ON" />.
            string data = key == null ? string.Empty
                : "<RadioStatusDictionary><KeyValueList><Item Key=\"" + key + "\" Value=\"" + value + "\" /></KeyValueList></RadioStatusDictionary>";
            return "<ContractRequest><Name>GenericNetworkPlugin.RadioControl</Name><Command><Name>" + command
                + "</Name><ParameterCCDATA><Data><![CDATA[" + data + "]]></Data></ParameterCCDATA></Command></ContractRequest>";
        }

        /// <returns>"Key=Value" of the one item in the response's RadioStatusDictionary.</returns>
        private static string Item(string responseXml)
        {
            // The Data element holds a second XML document as text, so it is parsed again. Single
            // makes the test fail unless there is exactly one Data element and one Item.
            string data = XDocument.Parse(responseXml).Descendants("Data").Single().Value;
            XElement item = XDocument.Parse(data).Descendants("Item").Single();
            return item.Attribute("Key").Value + "=" + item.Attribute("Value").Value;
        }

        private string Send(string command, string key = null, string value = null)
        {
            return Item(_plugin.HandleAppRequest(Request(command, key, value)));
        }

        private static void WithEnvironment(string name, string value, Action action)
        {
            string before = Environment.GetEnvironmentVariable(name);
            Environment.SetEnvironmentVariable(name, value);
            try
            {
                action();
            }
            finally
            {
                // Restoring in finally puts the old value back even when an assertion throws. A
                // null old value removes the variable again.
                Environment.SetEnvironmentVariable(name, before);
            }
        }

        [Fact]
        public void SetNFCWithUnknownValueAnswersUnknownCommand()
        {
            // BLAH is neither ON nor OFF in any case, so the set is expected to answer Result=100.
            Assert.Equal("Result=100", Send("Set-NFCRadioStatus", "NFC-Radio-Status", "BLAH"));
        }

        [Theory]
        [InlineData("NFC", "NFC-Radio-Status")]
        [InlineData("WiGiG", "WiGig-Radio-Status")]
        public void RadioIsSwitchedOnAndOff(string radio, string key)
        {
            // Setting lowercase off shows the value is accepted in any case, while the get is
            // expected to report OFF in upper case.
            Assert.Equal("Result=0", Send("Set-" + radio + "RadioStatus", key, "ON"));
            Assert.Equal(key + "=ON", Send("Get-" + radio + "RadioStatus"));
            Assert.Equal("Result=0", Send("Set-" + radio + "RadioStatus", key, "off"));
            Assert.Equal(key + "=OFF", Send("Get-" + radio + "RadioStatus"));
        }

        [Fact]
        public void WiGiGWithoutDeviceHasNoCapabilityAndRefusesSet()
        {
            WithEnvironment("RADIOMANAGER_NO_WIGIG", "1", () =>
            {
                // With RADIOMANAGER_NO_WIGIG set, the get is expected to report NO_CAPABILITY in
                // place of a status, and the set to answer Result=110.
                Assert.Equal("WiGig-Radio-Status=NO_CAPABILITY", Send("Get-WiGiGRadioStatus"));
                Assert.Equal("Result=110", Send("Set-WiGiGRadioStatus", "WiGig-Radio-Status", "ON"));
            });
        }

        [Fact]
        public void NetworkSharingCenterOpensOnlyWhenControlIsFound()
        {
            // The directory four levels above the test output directory is put first in PATH, and
            // Open is then expected to give Result=0. A PATH of only the temp directory is
            // expected to give Result=110.
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
            WithEnvironment("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"),
                () => Assert.Equal("Result=0", Send("Open-NetworkSharingCenter")));
            WithEnvironment("PATH", Path.GetTempPath(),
                () => Assert.Equal("Result=110", Send("Open-NetworkSharingCenter")));
        }

        [Fact]
        public void AsynchronousRequestHandsResponseToCallback()
        {
            string response = null;
            // With the callback overload and a null cancel event, the response is expected to
            // arrive through the callback and the return value to be null.
            string returned = _plugin.HandleAppRequest(Request("Get-NFCRadioStatus"), r => { response = r; return true; }, null);

            Assert.Null(returned);
            Assert.StartsWith("NFC-Radio-Status=", Item(response));
        }
    }
}
