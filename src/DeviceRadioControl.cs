using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Evritra.Modern.Utilities.Services.Logging;

namespace Evritra.Modern.Plugins.Core.NetworkWirelessPlugin
{
    public class DeviceRadioControl
    {
        private const int WiGiGInitFailed = 2;

        /// <summary>
        /// Get NFC Device Radio state.
        /// </summary>
        /// <returns>NFC Radio State.</returns>
        public int SysGetNFCDeviceRadio()
        {
            // 999 stays as the result when the native call throws or never writes the out value,
            // and callers read it as an unknown status.
            int intRadioStatus = 999;

            try
            {
                // The return code of the native call is ignored, so only the out value decides
                // what the caller sees.
                NativeMethods.GetNFCRadioStatus(out intRadioStatus);
            }
            catch (Exception)
            {
            }

            return intRadioStatus;
        }

        /// <summary>
        /// Set NFC Device Radio state.
        /// </summary>
        /// <param name="Command">true to turn radio on, false to turn radio off.</param>
        /// <returns>Result value from the radio manager; 0 if failed.</returns>
        public int SysSetNFCDeviceRadio(bool Command)
        {
            // Exceptions from the native call are not caught here, so they reach the caller,
            // unlike the getter.
            return NativeMethods.SetNFCRadioStatus(Command);
        }

        /// <summary>
        ///     Get Network WiGiG Device Radio state.
        /// </summary>
        /// <returns>WiGiG Radio State.</returns>
        public int SysGetWiGiGDeviceRadio()
        {
            int intRadioStatus = 999;

            try
            {

                // Init failure returns early and skips the uninitialize call, so uninitialize only
                // runs after a successful init.
                if (!SysInitializeWiGiG())
                {
                    return WiGiGInitFailed;
                }

                NativeMethods.GetWigigRadioStatus(out intRadioStatus);
            }
            catch (Exception)
            {

            }

            // Runs even when the status read threw, so every successful init is paired with one
            // uninitialize.
            SysUnitializeWiGiG();

            return intRadioStatus;
        }

        /// <summary>
        ///     Set WiGiG Device Radio state.
        /// </summary>
        /// <param name="Command">true to turn radio on, false to turn radio off.</param>
        /// <returns>Result value from the radio manager; 0 if failed, 2 if WiGiG could not be initialized.</returns>
        public int SysSetWiGiGDeviceRadio(bool Command)
        {
            // Stays 0 when the native set call throws, which callers read as a failed set.
            int iretval = 0;

            try
            {

                if (!SysInitializeWiGiG())
                {
                    return WiGiGInitFailed;
                }

                iretval = NativeMethods.SetWigigRadioStatus(Command);
            }
            catch (Exception)
            {

            }

            // Paired with the successful init above; the early return on init failure never
            // reaches this.
            SysUnitializeWiGiG();

            return iretval;
        }

        /// <summary>
        ///     Initialize WiGiG settings
        /// </summary>
        /// <returns></returns>
        public bool SysInitializeWiGiG()
        {
            // The native init reports failure as 0; any other value counts as success.
            if (NativeMethods.InitializeWigig() == 0)
            {
               return false;
            }

            return true;
        }

        /// <summary>
        ///     Uninitialize WiGiG settings
        /// </summary>
        public void SysUnitializeWiGiG()
        {
            NativeMethods.UnInitializeWigig();
        }

        /// <summary>
        /// Never throws: a failed launch or an exception from the worker task both give false.
        /// </summary>
        public bool SysOpenWinNetworkSharingCenter()
        {
            bool retResult = false;

            try
            {
                retResult = this.LaunchWinNetworkSharingCenter(string.Empty);
            }
            catch(Exception)
            {

            }
            return retResult;
        }

        /// <summary>
        /// Launches Network and Sharing Center WinUI page
        /// </summary>
        /// <param name="cmdline">Command line (not used)</param>
        /// <returns>true if the page was launched, false otherwise</returns>
        private bool LaunchWinNetworkSharingCenter(string cmdline)
        {

            bool retresult = false;

            // The lock serializes launches, so two requests at once never wait on two tasks
            // together.
            lock (_lockobj)
            {
                const string filename = "control";

                // Runs "control /name Microsoft.NetworkAndSharingCenter", the Control Panel
                // canonical name for that page.
                const string launchparams = @" /name Microsoft.NetworkAndSharingCenter";

                Task<bool> task = Task<bool>.Factory.StartNew(() =>
                {
                    bool result = false;

                    try
                    {
                        // UseShellExecute lets the shell resolve "control"; Process.Start can
                        // return null when no new process is started, and that counts as failure
                        // here.
                        Process proc = Process.Start(new ProcessStartInfo(filename) { Arguments = launchparams,UseShellExecute = true});

                        if (proc != null)
                        {
                            result = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(ex, "Failed to Launch Network And Sharing Center.");
                    }

                    return result;

                });

                // Blocks the calling thread, while holding the lock, until the worker task
                // finishes.
                retresult = task.Result;

            }

            return retresult;
        }

        private object _lockobj = new object();


    }
}
