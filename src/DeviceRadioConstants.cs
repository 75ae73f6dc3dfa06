using System;

namespace Evritra.Modern.Plugins.Core.NetworkWirelessPlugin
{
    /// <summary>
    /// The radio status values that the radio manager reports and their descriptors: the status is
    /// the index of its descriptor, 0 OFF and 1 ON. Descriptors match whatever their case.
    /// </summary>
    public sealed class DeviceRadioConstants
    {
        private static DeviceRadioConstants _deviceRadioConstants;

        private readonly string[] _radioStatusDescriptors = { "OFF", "ON" };

        public static DeviceRadioConstants Instance
        {
            get
            {
                return _deviceRadioConstants ?? (_deviceRadioConstants = new DeviceRadioConstants());
            }
        }

        public bool IsValidRadioStatus(int radioStatus)
        {
            return radioStatus >= 0 && radioStatus < _radioStatusDescriptors.Length;
        }

        /// <returns>The descriptor, or an empty string for a status that is not valid.</returns>
        public string GetRadioStatusDescriptor(int radioStatus)
        {
            return IsValidRadioStatus(radioStatus) ? _radioStatusDescriptors[radioStatus] : string.Empty;
        }

        public bool IsValidRadioDescriptor(string radioDescriptor)
        {
            return GetRadioCommandFromDescriptor(radioDescriptor) >= 0;
        }

        /// <returns>The radio command (0 off, 1 on), or -1 for a descriptor that is not valid.</returns>
        public int GetRadioCommandFromDescriptor(string radioDescriptor)
        {
            return Array.FindIndex(_radioStatusDescriptors,
                descriptor => descriptor.Equals(radioDescriptor, StringComparison.OrdinalIgnoreCase));
        }
    }
}
