// Stand-in for Skybound.VisualStyles.VisualStyleProvider (Skybound VisualStyles), as called by
// 011 FormVisualStyle: it turns the system look on or off for the controls it is given.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Skybound.VisualStyles
{
	/// <summary>
	/// Gives controls the system (themed) look: buttons, check boxes, radio buttons, group boxes
	/// and labels drawn with FlatStyle.Standard switch to FlatStyle.System, and back when support
	/// is removed or the provider is disposed.
	/// </summary>
	public class VisualStyleProvider : IDisposable
	{
		private readonly Dictionary<Control, FlatStyle> m_dicStyleOrigine = new Dictionary<Control, FlatStyle>();

		public VisualStyleProvider()
		{
		}

		public bool GetVisualStyleSupport(Control control)
		{
			return m_dicStyleOrigine.ContainsKey(control);
		}

		public void SetVisualStyleSupport(Control control, bool value)
		{
			if (control == null)
				throw new ArgumentNullException("control");
			if (value)
			{
				if (m_dicStyleOrigine.ContainsKey(control))
					return;
				FlatStyle? style = GetFlatStyle(control);
				// Only controls left in the standard look take the system one.
				if (style == FlatStyle.Standard)
				{
					m_dicStyleOrigine[control] = style.Value;
					SetFlatStyle(control, FlatStyle.System);
					control.Disposed += Control_Disposed;
				}
			}
			else
			{
				FlatStyle style;
				if (m_dicStyleOrigine.TryGetValue(control, out style))
				{
					m_dicStyleOrigine.Remove(control);
					control.Disposed -= Control_Disposed;
					if (!control.IsDisposed)
						SetFlatStyle(control, style);
				}
			}
		}

		private static FlatStyle? GetFlatStyle(Control control)
		{
			if (control is ButtonBase)
				return ((ButtonBase)control).FlatStyle;
			if (control is GroupBox)
				return ((GroupBox)control).FlatStyle;
			if (control is Label)
				return ((Label)control).FlatStyle;
			return null;
		}

		private static void SetFlatStyle(Control control, FlatStyle style)
		{
			if (control is ButtonBase)
				((ButtonBase)control).FlatStyle = style;
			else if (control is GroupBox)
				((GroupBox)control).FlatStyle = style;
			else if (control is Label)
				((Label)control).FlatStyle = style;
		}

		private void Control_Disposed(object sender, EventArgs e)
		{
			m_dicStyleOrigine.Remove((Control)sender);
		}

		public void Dispose()
		{
			foreach (Control control in new List<Control>(m_dicStyleOrigine.Keys))
				SetVisualStyleSupport(control, false);
		}
	}
}
