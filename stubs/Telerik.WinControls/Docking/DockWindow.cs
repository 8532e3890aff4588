// Stand-in for Telerik UI for WinForms (Telerik.WinControls.UI.Docking): the windows of the
// docking control. A dock window is a panel holding the content; RadDock moves it between a side
// tab strip, the document tabs, an auto-hide strip and a floating form.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Docking
{
	/// <summary>A window managed by a RadDock.</summary>
	public class DockWindow : Panel
	{
		internal RadDock m_dock;
		internal DockState m_etat = DockState.Hidden;
		/// <summary>The state to go back to when a hidden window is shown again.</summary>
		internal DockState m_etatAvantMasque;
		internal DockPosition m_position = DockPosition.Left;

		public DockWindow()
		{
			Dock = DockStyle.Fill;
			AllowedDockState = AllowedDockState.All;
		}

		/// <summary>What Close does: hide, remove, or remove and dispose.</summary>
		public DockWindowCloseAction CloseAction { get; set; }

		public AllowedDockState AllowedDockState { get; set; }

		/// <summary>Where the window is; setting it moves the window.</summary>
		public DockState DockState
		{
			get { return m_etat; }
			set
			{
				if (m_dock != null)
					m_dock.ChangerEtat(this, value);
				else
					m_etat = value;
			}
		}

		/// <summary>Closes the window as its CloseAction says, unless DockWindowClosing cancels.</summary>
		public void Close()
		{
			if (m_dock != null)
				m_dock.FermerFenetre(this);
			else if (CloseAction == DockWindowCloseAction.CloseAndDispose)
				Dispose();
		}

		/// <summary>Shows a hidden window where it was before, and makes it active.</summary>
		public new void Show()
		{
			if (m_dock == null)
			{
				base.Show();
				return;
			}
			if (m_etat == DockState.Hidden)
				m_dock.ChangerEtat(this, m_etatAvantMasque);
			m_dock.ActiveWindow = this;
		}

		/// <summary>Hides the window; it stays in the dock.</summary>
		public new void Hide()
		{
			if (m_dock == null)
				base.Hide();
			else
				m_dock.ChangerEtat(this, DockState.Hidden);
		}

		/// <summary>
		/// A form put in the window (TopLevel false) fills it, as a docked control would, but never
		/// gets a zero width or height: under Mono such a child form that is sized up again from zero
		/// is mapped again, which makes it set its bounds again before it is marked as sized, over
		/// and over (a stack overflow), as when the dock is squeezed to nothing by a toolbar.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			Rectangle zone = DisplayRectangle;
			foreach (Control controle in Controls)
				if (controle is Form && controle.Dock == DockStyle.None)
					controle.SetBounds(zone.X, zone.Y, Math.Max(zone.Width, 1), Math.Max(zone.Height, 1));
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			m_dock?.TitreModifie(this);
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			m_dock?.Activer(this, false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_dock != null)
				m_dock.Retirer(this);
			base.Dispose(disposing);
		}
	}

	/// <summary>A tool window, docked on a side of the dock; closing it hides it.</summary>
	public class ToolWindow : DockWindow
	{
		public ToolWindow()
		{
			CloseAction = DockWindowCloseAction.Hide;
			m_etatAvantMasque = DockState.Docked;
		}
	}

	/// <summary>A document window, shown in the document tabs; closing it disposes it.</summary>
	public class DocumentWindow : DockWindow
	{
		public DocumentWindow()
		{
			CloseAction = DockWindowCloseAction.CloseAndDispose;
			m_etatAvantMasque = DockState.TabbedDocument;
		}
	}
}
