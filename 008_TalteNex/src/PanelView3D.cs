/*
 * Hosts one 3D engine view in the panel. Once the window handle exists, it asks the bridge for the
 * view matching the panel's kind, then sizes it, activates it and zooms to fit. Paint, resize,
 * mouse, wheel and key-down events are passed to the bridge with the view reference, and the panel
 * repaints when the bridge reports a change. Each handler first checks that the reference is
 * nonzero, so events that arrive before the handle exists, or after DetruireVue, do nothing. A
 * double click sets a flag that turns the next left release into a double-click release.
 */
using System;
using System.Windows.Forms;
using VizaLien;

namespace TalteNex
{
	/// <summary>
	/// Classe heritée de PanelView : vue 3D d'un item, d'une zone, des pièces sans zone ou d'une facade
	/// </summary>
	public class PanelView3D : TalteNex.PanelView
	{
		/// <summary>
		/// Set by DoubleClick and consumed by the next left release.
		/// </summary>
		private bool m_bFireDoubleClick = false;

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="data">donnée associée</param>
		/// <param name="siTypeData">type de la donnée (0 item, 1 zone, 2 sans zone, 4 facade)</param>
		public PanelView3D(IntPtr data, short siTypeData)
			: base(data, siTypeData)
		{
			HandleCreated += new EventHandler(PanelView3D_HandleCreated);
			Paint += new PaintEventHandler(PanelView3D_Paint);
			Resize += new EventHandler(PanelView3D_Resize);
			MouseDown += new MouseEventHandler(PanelView3D_MouseDown);
			MouseMove += new MouseEventHandler(PanelView3D_MouseMove);
			MouseUp += new MouseEventHandler(PanelView3D_MouseUp);
			DoubleClick += new EventHandler(PanelView3D_DoubleClick);
			MouseWheel += new MouseEventHandler(PanelView3D_MouseWheel);
		}

		// The engine view is bound to the window handle, so it is built once the handle exists.
		private void PanelView3D_HandleCreated(object sender, EventArgs e)
		{
			// Canevas and wall elevation kinds fall into the last branch and get a data view, like
			// items.
			if (EstVueZone())
				m_RefVue = FormPrincipale.PontTalteNex.NouvelleZoneVue(Handle, m_refObj);
			else if (EstVueSansZone())
				m_RefVue = FormPrincipale.PontTalteNex.NouvelleSansZoneVue(Handle, m_refObj);
			else if (EstVueFacade())
				m_RefVue = FormPrincipale.PontTalteNex.NouvelleFacadeVue(Handle, m_refObj, false);
			else
				m_RefVue = FormPrincipale.PontTalteNex.NouvelleDataVue(Handle, m_refObj, false);

			// If the bridge returns zero, the panel keeps no view, and every handler then ignores
			// its events.
			if (m_RefVue != IntPtr.Zero)
			{
				FormPrincipale.PontTalteNex.Dimensionner(m_RefVue, Width, Height, false);
				FormPrincipale.PontTalteNex.ActiverVue(m_RefVue);
				FormPrincipale.PontTalteNex.ZoomTout(m_RefVue);
			}
			Invalidate();
		}

		private void PanelView3D_Paint(object sender, PaintEventArgs e)
		{
			if (m_RefVue != IntPtr.Zero)
				FormPrincipale.PontTalteNex.Dessiner(m_RefVue);
		}

		private void PanelView3D_Resize(object sender, EventArgs e)
		{
			if (m_RefVue != IntPtr.Zero)
			{
				FormPrincipale.PontTalteNex.Dimensionner(m_RefVue, Width, Height, true);
				Invalidate();
			}
		}

		private void PanelView3D_MouseDown(object sender, MouseEventArgs e)
		{
			if (m_RefVue != IntPtr.Zero && (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right))
			{
				if (FormPrincipale.PontTalteNex.ToucheSouris(m_RefVue, e.Button == MouseButtons.Left, VizaPont.enumMouseButton.DOWN, e.X, e.Y))
					Invalidate();
			}
		}

		private void PanelView3D_MouseMove(object sender, MouseEventArgs e)
		{
			if (m_RefVue != IntPtr.Zero)
			{
				// 1: camera moved, 2: objects dragged
				int iMoveMouse = FormPrincipale.PontTalteNex.MouvementSouris(m_RefVue, e.X, e.Y);
				// The cursor changes only for camera moves made with the left button held. For
				// example, mode 1 loads Zoom.cur, and mode 3 (rotation) reuses the pan cursor.
				if (iMoveMouse == 1)
				{
					Invalidate();
					if (e.Button == MouseButtons.Left)
					{
						// Mouse modes of the display toolbar: 0 pan, 1 zoom, 2 zoom rectangle, 3 rotation
						short s = FormPrincipale.PontTalteNex.GetModeSouris();
						if (s == 0 || s == 3)
						{
							// Each cursor is loaded from the embedded resources on first use and
							// then kept in the base field.
							if (m_CursorPan == null)
								m_CursorPan = new Cursor(GetType(), @"Resource_Files.Curseurs.Pan.cur");
							Cursor = m_CursorPan;
						}
						else if (s == 1)
						{
							if (m_CursorZoom == null)
								m_CursorZoom = new Cursor(GetType(), @"Resource_Files.Curseurs.Zoom.cur");
							Cursor = m_CursorZoom;
						}
						else if (s == 2)
						{
							if (m_CursorZoomRect == null)
								m_CursorZoomRect = new Cursor(GetType(), @"Resource_Files.Curseurs.ZoomRect.cur");
							Cursor = m_CursorZoomRect;
						}
					}
				}
				else if (iMoveMouse == 2)
				{
					Invalidate();
				}
			}
		}

		private void PanelView3D_MouseUp(object sender, MouseEventArgs e)
		{
			if (m_RefVue != IntPtr.Zero && (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right))
			{
				VizaPont.enumMouseButton bouton = VizaPont.enumMouseButton.UP;
				// WinForms raises DoubleClick after the second press, so the flag is already set
				// when that press's release arrives here.
				if (e.Button == MouseButtons.Left && m_bFireDoubleClick)
					bouton = VizaPont.enumMouseButton.UP_DOUBLE_CLICK;
				if (FormPrincipale.PontTalteNex.ToucheSouris(m_RefVue, e.Button == MouseButtons.Left, bouton, e.X, e.Y))
					Invalidate();
			}
			// The flag and cursor are reset on every release, even with no view or another button,
			// so a drag cursor never lasts past the release.
			m_bFireDoubleClick = false;
			Cursor = Cursors.Default;
		}

		private void PanelView3D_DoubleClick(object sender, EventArgs e)
		{
			m_bFireDoubleClick = true;
		}

		private void PanelView3D_MouseWheel(object sender, MouseEventArgs e)
		{
			Action_MouseWheel(e.Delta, e.Location);
		}

		/// <summary>
		/// Transmet les touches clavier à la vue
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Only key-down messages reach the view. The base call still runs, so the key goes on
			// to normal processing whatever the bridge returns.
			if ((msg.Msg == 0x0100 || msg.Msg == 0x0104) && m_RefVue != IntPtr.Zero)   // WM_KEYDOWN || WM_SYSKEYDOWN
			{
				// keyData carries the modifier flags along with the key code in the int passed.
				if (FormPrincipale.PontTalteNex.ToucheClavier(m_RefVue, (int)keyData))
					Invalidate();
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
