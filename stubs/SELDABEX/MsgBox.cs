// Replacement of the SELDABEX skin library's message box, written from its callers.
using System.Windows.Forms;

namespace SELDABEX;

public static class MsgBox
{
    public static void ShowOk(string title, string text, IWin32Window owner)
    {
        MessageBox.Show(owner, text, title, MessageBoxButtons.OK);
    }
}
