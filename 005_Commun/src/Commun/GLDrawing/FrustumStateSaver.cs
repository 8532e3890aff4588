/*
 * Restores the projection and modelview matrices on Dispose by popping one entry from each OpenGL
 * matrix stack, so each stack must already hold a pushed entry. The pop runs at most once per
 * instance.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using vc.cppcli.modopts;

namespace Commun.GLDrawing
{
	public class FrustumStateSaver : IDisposable
	{
		private bool m_isDisposed = false;

		private void ReleaseState()
		{
			if (m_isDisposed != true)
			{
				restoreState();
				m_isDisposed = true;
			}
		}

		protected virtual void restoreState()
		{
			Module1.glMatrixMode(5889u);
			Module1.glPopMatrix();
			// Modelview is selected last, so later matrix calls made by the caller go to the
			// modelview stack.
			Module1.glMatrixMode(5888u);
			Module1.glPopMatrix();
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseState();
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
