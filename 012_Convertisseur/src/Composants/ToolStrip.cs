/*
 * Subclasses the WinForms ToolStrip to change how one window message is handled.
 */
namespace Convertisseur.Composants
{
    public class ToolStrip : System.Windows.Forms.ToolStrip
    {

        public const int WM_MOUSEACTIVATE = 0x21;
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // WM_MOUSEACTIVATE goes to the default window procedure, bypassing the base
            // ToolStrip's own handling of it; all other messages still go to the base.
            if (m.Msg == WM_MOUSEACTIVATE)
                base.DefWndProc(ref m);
            else
                base.WndProc(ref m);
        }
    }

}
