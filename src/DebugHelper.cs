/*
 * Shows a modal Windows Forms message box titled "Debug Message" with only an OK button.
 */
using System.Windows.Forms;

namespace Evritra.Modern.Plugins.Core.NetworkWirelessPlugin
{
    public class DebugHelper
    {
        public static void ShowDebugMsgBox(string message)
        {
            MessageBox.Show(message, "Debug Message", MessageBoxButtons.OK);
        }
    }
}
