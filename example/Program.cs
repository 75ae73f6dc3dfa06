// The host's part: hands each contract request, one XML request a line on standard input, to one
// plug-in, and writes each response on its own line to standard output.
using System;
using Evritra.Modern.ImController.PluginUtilities;
using Evritra.Modern.Plugins.Core.NetworkWirelessPlugin;

namespace NetworkWirelessPlugin.Example
{
    internal static class Program
    {
        private static void Main()
        {
            IPlugin plugin = new PluginEntry();
            string request;
            while ((request = Console.ReadLine()) != null)
            {
                if (request.Trim().Length > 0)
                {
                    Console.WriteLine(plugin.HandleAppRequest(request));
                }
            }
        }
    }
}
