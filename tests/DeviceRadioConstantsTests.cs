/*
 * Checks the radio status table through its single shared instance. Statuses 0 and 1 map to OFF
 * and ON, and other statuses are rejected. Descriptors map back to commands whatever their case,
 * while unknown, empty and null text is invalid.
 */
using Evritra.Modern.Plugins.Core.NetworkWirelessPlugin;
using Xunit;

namespace NetworkWirelessPlugin.Tests
{
    public class DeviceRadioConstantsTests
    {
        [Fact]
        public void StatusAndDescriptorRules()
        {
            DeviceRadioConstants constants = DeviceRadioConstants.Instance;

            Assert.Equal("OFF", constants.GetRadioStatusDescriptor(0));
            Assert.Equal("ON", constants.GetRadioStatusDescriptor(1));
            Assert.False(constants.IsValidRadioStatus(2));
            Assert.False(constants.IsValidRadioStatus(999));
            Assert.False(constants.IsValidRadioStatus(-1));

            Assert.Equal(0, constants.GetRadioCommandFromDescriptor("off"));
            Assert.Equal(1, constants.GetRadioCommandFromDescriptor("On"));
            Assert.False(constants.IsValidRadioDescriptor("BLAH"));
            Assert.False(constants.IsValidRadioDescriptor(string.Empty));
            // Null fails because FindIndex compares each descriptor with Equals, which gives false
            // for null, so the index is -1.
            Assert.False(constants.IsValidRadioDescriptor(null));
        }
    }
}
