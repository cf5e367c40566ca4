/*
 * Wraps MessageBox.Show with the title ahead of the text, which is the reverse of MessageBox's own
 * order, and adds a fixed Information or Error icon.
 */
using System.Windows.Forms;

namespace Yaulw.WinForms
{
    public static class MsgBox
    {
        public static DialogResult ShowInfo(IWin32Window owner, string title, string text, MessageBoxButtons buttons)
        {
            return MessageBox.Show(owner, text, title, buttons, MessageBoxIcon.Information);
        }

        public static DialogResult ShowError(IWin32Window owner, string title, string text, MessageBoxButtons buttons)
        {
            return MessageBox.Show(owner, text, title, buttons, MessageBoxIcon.Error);
        }
    }
}
