using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using TabPage = Crownwood.DotNetMagic.Controls.TabPage;

namespace TalteNex
{
	/// <summary>
	/// The views' tab that holds the window of the Leica 3D Disto PC program: the program's main
	/// window is made a child of the tab and follows its size.
	/// </summary>
	public class TagPageDisto3D
	{
		[DllImport("user32.dll", SetLastError = true)]
		private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

		[DllImport("user32.dll", SetLastError = true)]
		private static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);

		/// <summary>
		/// Process names of the Leica program start with this text.
		/// </summary>
		private const string NOM_PROCESSUS_LEICA = "Leica3DD";

		private readonly TabPage m_tab;
		private IntPtr m_handleExe = IntPtr.Zero;

		public TagPageDisto3D(TabPage tab)
		{
			m_tab = tab;
			m_tab.Resize += new EventHandler(Tab_Resize);
		}

		public TabPage GetTab()
		{
			return m_tab;
		}

		/// <summary>
		/// Window of the program held by the tab, zero when none.
		/// </summary>
		public IntPtr ProcessIntegre()
		{
			return m_handleExe;
		}

		/// <summary>
		/// Makes the program's window a child of the tab. False when the system refuses it.
		/// </summary>
		public bool CreerLienHandle(IntPtr handleExe)
		{
			try
			{
				if (SetParent(handleExe, m_tab.Handle) == IntPtr.Zero)
					return false;
				m_handleExe = handleExe;
				Tab_Resize(m_tab, EventArgs.Empty);
				return true;
			}
			catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
			{
				// No Win32 windows here: the program can't be embedded.
				return false;
			}
		}

		/// <summary>
		/// Gives the program's window back to the desktop, or closes the program with bFermerProcessus.
		/// </summary>
		public void DetruireLienHandle(bool bFermerProcessus)
		{
			if (m_handleExe == IntPtr.Zero)
				return;
			try
			{
				SetParent(m_handleExe, IntPtr.Zero);
			}
			catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
			{
			}
			if (bFermerProcessus)
			{
				foreach (Process p in Process.GetProcesses())
				{
					try
					{
						if (p.MainWindowHandle == m_handleExe)
							p.CloseMainWindow();
					}
					catch (InvalidOperationException)
					{
					}
				}
			}
			m_handleExe = IntPtr.Zero;
		}

		private void Tab_Resize(object sender, EventArgs e)
		{
			if (m_handleExe == IntPtr.Zero)
				return;
			try
			{
				MoveWindow(m_handleExe, 0, 0, m_tab.ClientSize.Width, m_tab.ClientSize.Height, true);
			}
			catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
			{
			}
		}

		/// <summary>
		/// Main window of a Leica program already running, zero when none. bCertitude is true
		/// when such a program runs, even if its window is not shown yet.
		/// </summary>
		public static IntPtr RetrouverFenetreLeica(out bool bCertitude)
		{
			bCertitude = false;
			foreach (Process p in Process.GetProcesses())
			{
				try
				{
					if (p.ProcessName.StartsWith(NOM_PROCESSUS_LEICA, StringComparison.OrdinalIgnoreCase))
					{
						bCertitude = true;
						if (p.MainWindowHandle != IntPtr.Zero)
							return p.MainWindowHandle;
					}
				}
				catch (InvalidOperationException)
				{
					// process ended meanwhile
				}
			}
			return IntPtr.Zero;
		}
	}
}
