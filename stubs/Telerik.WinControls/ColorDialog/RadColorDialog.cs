// Stand-in for Telerik UI for WinForms (Telerik.WinControls.UI): the colour dialog RadColorDialog
// and its form. The form holds a RadColorSelector; its Show*/Allow* settings, mode and colours are
// the selector's, and its texts come from the current ColorDialogLocalizationProvider when shown.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
	/// <summary>The settings of a colour dialog's form.</summary>
	public interface IRadColorDialog
	{
		Color SelectedColor { get; set; }
		Color OldColor { get; set; }
		ColorPickerActiveMode ActiveMode { get; set; }
		bool ShowBasicColors { get; set; }
		bool ShowSystemColors { get; set; }
		bool ShowWebColors { get; set; }
		bool ShowProfessionalColors { get; set; }
		bool ShowHEXColorValue { get; set; }
		bool ShowCustomColors { get; set; }
		bool AllowColorSaving { get; set; }
		bool AllowEditHEXValue { get; set; }
		bool AllowColorPickFromScreen { get; set; }
	}

	/// <summary>The form of the colour dialog.</summary>
	public class RadColorDialogForm : Form, IRadColorDialog
	{
		private readonly Telerik.WinControls.UI.RadColorSelector m_selecteur;
		private ColorPickerActiveMode m_mode = ColorPickerActiveMode.Basic;

		public RadColorDialogForm()
		{
			m_selecteur = new Telerik.WinControls.UI.RadColorSelector();
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ClientSize = m_selecteur.Size;
			m_selecteur.Dock = DockStyle.Fill;
			Controls.Add(m_selecteur);
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			AcceptButton = m_selecteur.m_boutonOK;
			CancelButton = m_selecteur.m_boutonAnnuler;
		}

		/// <summary>The selector the form holds.</summary>
		public Control RadColorSelector
		{
			get { return m_selecteur; }
		}

		public Color SelectedColor
		{
			get { return m_selecteur.SelectedColor; }
			set { m_selecteur.SelectedColor = value; }
		}

		public Color OldColor
		{
			get { return m_selecteur.OldColor; }
			set { m_selecteur.OldColor = value; }
		}

		/// <summary>The page the dialog opens on.</summary>
		public ColorPickerActiveMode ActiveMode
		{
			get { return m_mode; }
			set
			{
				m_mode = value;
				if (Visible)
					m_selecteur.Preparer(value);
			}
		}

		public bool ShowBasicColors { get => m_selecteur.ShowBasicColors; set => m_selecteur.ShowBasicColors = value; }
		public bool ShowSystemColors { get => m_selecteur.ShowSystemColors; set => m_selecteur.ShowSystemColors = value; }
		public bool ShowWebColors { get => m_selecteur.ShowWebColors; set => m_selecteur.ShowWebColors = value; }
		public bool ShowProfessionalColors { get => m_selecteur.ShowProfessionalColors; set => m_selecteur.ShowProfessionalColors = value; }
		public bool ShowHEXColorValue { get => m_selecteur.ShowHEXColorValue; set => m_selecteur.ShowHEXColorValue = value; }
		public bool ShowCustomColors { get => m_selecteur.ShowCustomColors; set => m_selecteur.ShowCustomColors = value; }
		public bool AllowColorSaving { get => m_selecteur.AllowColorSaving; set => m_selecteur.AllowColorSaving = value; }
		public bool AllowEditHEXValue { get => m_selecteur.AllowEditHEXValue; set => m_selecteur.AllowEditHEXValue = value; }
		public bool AllowColorPickFromScreen { get => m_selecteur.AllowColorPickFromScreen; set => m_selecteur.AllowColorPickFromScreen = value; }

		/// <summary>When shown: texts of the current provider, hidden pages out, the mode's page selected.</summary>
		protected override void OnLoad(EventArgs e)
		{
			ColorDialogLocalizationProvider textes = ColorDialogLocalizationProvider.CurrentProvider;
			Text = textes.GetLocalizedString(ColorDialogStringId.ColorDialogCaption);
			m_selecteur.Traduire(textes);
			m_selecteur.Preparer(m_mode);
			base.OnLoad(e);
		}
	}

	/// <summary>The colour dialog: shows its form and gives the colour chosen.</summary>
	public class RadColorDialog : Component
	{
		private readonly RadColorDialogForm m_forme = new RadColorDialogForm();

		/// <summary>The dialog's form, to set it up before it is shown.</summary>
		public IRadColorDialog ColorDialogForm
		{
			get { return m_forme; }
		}

		/// <summary>The colour chosen.</summary>
		public Color SelectedColor
		{
			get { return m_forme.SelectedColor; }
		}

		public DialogResult ShowDialog()
		{
			return m_forme.ShowDialog();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				m_forme.Dispose();
			base.Dispose(disposing);
		}
	}
}
