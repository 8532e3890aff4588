/*
 * A single dock position stored in a byte, using sequential values rather than flags.
 */
using System.Windows.Forms;

namespace Commun.XD2Components.ToolBars
{
    public enum DockLocation : byte
    {
        Top = 0x01,
        Left = 0x02,
        Bottom = 0x03,
        Right = 0x04,
        Floating = 0x05
    }
}
