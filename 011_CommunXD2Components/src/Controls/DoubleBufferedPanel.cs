/*
 * A Panel that paints only during WM_PAINT and through an off-screen buffer, which keeps its
 * repainting free of flicker.
 */
using System.Windows.Forms;

namespace Commun.XD2Components.Controls
{
	/// <summary>
	/// Summary description for DoubleBufferedPanel control.
	/// </summary>
	public class DoubleBufferedPanel : Panel
	{
		public DoubleBufferedPanel() 
		{
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);			
		}
	}
}
