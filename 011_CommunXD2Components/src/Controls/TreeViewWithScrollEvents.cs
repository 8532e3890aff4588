/*
 * Extends TreeView so scrolling can be observed: WndProc lets the base control handle WM_HSCROLL
 * and WM_VSCROLL first, then decodes the message's wParam into a ScrollEventArgs for the matching
 * event. The wheel event is re-exposed by forwarding the base MouseWheel through a hiding event of
 * the same name.
 */
using System;

namespace Commun.XD2Components.Controls
{
	using System.ComponentModel;
	using System.Windows.Forms;

	public class TreeViewWithScrollEvents : TreeView
	{
		[Browsable(true)]
		[Category("Scrolling")]
		[Description("Occurs when user moves the horizontal scrolling bar (if any).")]
		public event ScrollEventHandler HorzScrollValueChanged;

		[Browsable(true)]
		[Category("Scrolling")]
		[Description("Occurs when user moves the vertical scrolling bar (if any).")]
		public event ScrollEventHandler VertScrollValueChanged;

		[Browsable(true)]
		[Category("Scrolling")]
		[Description("Occurs when the mouse wheel moves while the control has focus.")]
		public event MouseEventHandler MouseWheel;

		#region Contructeur
		public TreeViewWithScrollEvents()
		{
			// The base event is forwarded so that subscribers to this class's MouseWheel, which
			// hides the base one, still receive wheel input.
			base.MouseWheel +=new MouseEventHandler(TreeViewWithScrollEvents_MouseWheel);
		}
		#endregion

		#region Méthodes privées
		private void TreeViewWithScrollEvents_MouseWheel(Object sender, MouseEventArgs e)
		{
			if (MouseWheel != null)
				MouseWheel(sender, e);
		}
		#endregion

		#region Attributs privées
		private const int WM_HSCROLL = 0x114;
		private const int WM_VSCROLL = 0x115;
		/// <summary>
		/// Order follows the Win32 scroll codes 0 to 8, so a code can be used directly as an index.
		/// </summary>
		private static ScrollEventType[] m_Events = new ScrollEventType[] { ScrollEventType.SmallDecrement, ScrollEventType.SmallIncrement, ScrollEventType.LargeDecrement, ScrollEventType.LargeIncrement, ScrollEventType.ThumbPosition, ScrollEventType.ThumbTrack, ScrollEventType.First, ScrollEventType.Last, ScrollEventType.EndScroll };
		#endregion

		#region Surcharges
		/// <summary>
		/// Here we monitor windows messages for WM_VSCROLL and WM_HSCROLL.
		/// These messages are sent from the TreeView's built in scroll bars.
		/// We parse the wParam to find what kind of scrolling occurred and then raise one of the two 
		/// custom events for horizontal or vertical scrolling.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			// The base call runs first, so the tree has already scrolled when handlers run.
			base.WndProc(ref m);

			if (m.Msg == WM_HSCROLL)
			{
				if (HorzScrollValueChanged != null)
				{
					// The low word holds the scroll code and the high word the position, which is
					// meaningful for thumb codes.
					uint wParam = (uint)m.WParam.ToInt32();
					HorzScrollValueChanged(this, new ScrollEventArgs(GetEventType(wParam & 0xFFFFU), Convert.ToInt32(wParam >> 16)));
				}
			}
			else if (m.Msg == WM_VSCROLL)
			{
				if (VertScrollValueChanged != null)
				{
					uint wParam = (uint)m.WParam.ToInt32();
					VertScrollValueChanged(this, new ScrollEventArgs(GetEventType(wParam & 0xFFFFU), Convert.ToInt32(wParam >> 16)));
				}
			}
		}
		#endregion

		#region Méthodes privées
		private ScrollEventType GetEventType(uint wParam)
		{
			// Codes outside the table, 9 or more, are reported as EndScroll.
			if (wParam <  m_Events.Length)
			{
				return m_Events[wParam];
			}
			else
			{
				return ScrollEventType.EndScroll;
			}
		}
		#endregion
	}
}
