/*
 * Declares the entry points in RadioManager.dll, using the C calling convention and Unicode
 * strings, that read and set the NFC and WiGig radio states. DeviceRadioControl wraps each WiGig
 * read or write between InitializeWigig and UnInitializeWigig, and treats a return of 0 from
 * InitializeWigig as a failed start.
 */
using System;
using System.Runtime.InteropServices;

namespace Evritra.Modern.Plugins.Core.NetworkWirelessPlugin
{
    internal class NativeMethods
    {

        /// <summary>
        /// The radio state comes back through the out parameter. DeviceRadioControl reads only that
        /// value and leaves it at 999 if the call throws.
        /// </summary>
        [DllImport("RadioManager.dll", CallingConvention = CallingConvention.Cdecl,
            CharSet = CharSet.Unicode)]
        [MTAThread]
        public static extern int GetNFCRadioStatus(out int radiostatus);

        [DllImport("RadioManager.dll", CallingConvention = CallingConvention.Cdecl,
            CharSet = CharSet.Unicode)]
        [MTAThread]
        public static extern int SetNFCRadioStatus(bool radiostatus);

        [DllImport("RadioManager.dll", CallingConvention = CallingConvention.Cdecl,
            CharSet = CharSet.Unicode)]
        [MTAThread]
        public static extern int InitializeWigig();

        [DllImport("RadioManager.dll", CallingConvention = CallingConvention.Cdecl,
            CharSet = CharSet.Unicode)]
        [MTAThread]
        public static extern void UnInitializeWigig();

        /// <summary>
        /// RadioPluginAgent reports a return of 0 as a hardware error (110).
        /// </summary>
        [DllImport("RadioManager.dll", CallingConvention = CallingConvention.Cdecl,
            CharSet = CharSet.Unicode)]
        [MTAThread]
        public static extern int SetWigigRadioStatus(bool radiostatus);

        [DllImport("RadioManager.dll", CallingConvention = CallingConvention.Cdecl, 
            CharSet = CharSet.Unicode)]
        [MTAThread]
        public static extern int GetWigigRadioStatus(out int radiostatus);

    }
}
