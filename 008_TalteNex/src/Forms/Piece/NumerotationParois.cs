/*
 * Shows a modal form where the user picks a label style (letters, Roman numerals or digits), a
 * case toggle, a direction toggle, a position toggle and a repositioning checkbox. The caller
 * reads the choices from the public fields once the form closes. Choosing digits disables the case
 * toggle, and choosing letters or Roman re-enables it. The fields are only updated in the OK click
 * handler, so they keep their initial values if the form closes another way.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using TalteNex.Forms;
using VizaLien;

namespace TalteNex.Forms.Piece
{
	public partial class NumerotationParois : Form
	{
		#region Attributs privés
		private IContainer components;
	private RadToggleSwitch radToggleSwitchSens;
	private System.Windows.Forms.Button btnAnnuler;
	private System.Windows.Forms.Button btnOk;
		#endregion

		#region Autres variables
		/// <summary>
		/// Style code set on OK: 0 or 1 for letters, 2 or 3 for Roman, 4 for digits.
		/// </summary>
		public int Format;
		public bool SensHoraire = true;
		public bool PositionExterne = true;
		public bool ToujoursRepositionner = false;
		#endregion
		private RadLabel radLabel1;
		private RadRadioButton radRadioButtonLettres;
		private RadRadioButton radRadioButtonChiffre;
		private RadRadioButton radRadioButtonRomain;
		private RadLabel radLabel2;
		private RadToggleSwitch radToggleSwitchMaj;
		private RadLabel radLabel3;
		private RadToggleSwitch radToggleSwitchPosition;
		private System.Windows.Forms.CheckBox checkBoxRepositionner;
		#region Constructeur
		public NumerotationParois()
		{
			InitializeComponent();
		}
		#endregion

		/// <summary>
		/// Greys both labels of the toggle that raised the event while it is disabled, and restores
		/// black when it is enabled again.
		/// </summary>
		private void radToggleSwitchMaj_EnabledChanged(object sender, EventArgs e)
		{
			if (sender is RadToggleSwitch r)
			{
				r.OffElement.ForeColor = r.Enabled ? Color.Black : Color.Gray ;
				r.OnElement.ForeColor = r.Enabled ? Color.Black : Color.Gray;
			}
		}

		private void radRadioButtonLettres_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			if (args.ToggleState == ToggleState.On) {
				radToggleSwitchMaj.Enabled = true;
			}
		}

		private void radRadioButtonRomain_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
		
			if (args.ToggleState == ToggleState.On) {
				radToggleSwitchMaj.Enabled = true;
			}
		}

		private void radRadioButtonChiffre_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
	
			// Digits have no case, so the case toggle is switched off here.
			if (args.ToggleState == ToggleState.On) {
				radToggleSwitchMaj.Enabled = false;
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// Digits give 4 and ignore the case toggle. Roman gives 2 with the toggle on and 3
			// with it off. Anything else counts as letters and gives 0 or 1. For example, Roman
			// with the toggle off gives 3.
			Format = radRadioButtonChiffre.CheckState == CheckState.Checked ? 4 :
				(radRadioButtonRomain.CheckState == CheckState.Checked ? (radToggleSwitchMaj.Value ? 2 : 3) : 
				(radToggleSwitchMaj.Value ? 0 : 1));

			SensHoraire = radToggleSwitchSens.Value;
			PositionExterne = radToggleSwitchPosition.Value;
			ToujoursRepositionner = checkBoxRepositionner.Checked;
		}

		#region Nettoyage des ressources
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

	}
}
