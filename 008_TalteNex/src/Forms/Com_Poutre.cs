/*
 * Shows the state of a beam command and lets the user edit it. The command's state lives in
 * FormPrincipale.PontTalteNex as numbered slots: integer slots 1–4, double slot 1, and double
 * slots 10–12 for 3D coordinates. virtualModificationCommande reads those slots into the radio
 * buttons and the height field. The event handlers write the user's choices back with
 * SetIntCommande, SetDoubleCommande or SetActionCommande. While a refresh is running,
 * m_bInMAJModificationCommande is set so that the radio handlers triggered by programmatic Checked
 * changes do not write back. Points measured by the 3D device arrive through ReceptionLeica3D and
 * are stored as coordinates before VALEUR_3D is sent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Commun;
using Commun.Various.AppSettings.Profile;
using Commun.XD2Components.Controls;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using static VizaLien.VizaPont;

namespace TalteNex.Forms
{
	public class Com_Poutre : Com_Generic
	{
		/// <summary>
		/// Handle received at construction; PositionAppareil3DDoitEtreDansLaPiece hands it out
		/// once.
		/// </summary>
		private IntPtr m_dataPiece;

		/// <summary>
		/// Set by the first call to PositionAppareil3DDoitEtreDansLaPiece, so every later call
		/// returns IntPtr.Zero.
		/// </summary>
		private bool m_bPositionAppareil3DTestee;

		/// <summary>
		/// Re-entrancy guard, true while virtualModificationCommande is pushing command values into
		/// the controls; the radio handlers test it so that showing a value does not send that
		/// value back.
		/// </summary>
		private bool m_bInMAJModificationCommande;

		private Label labelAction;

		private Button btnUndo;

		private Button btnAnnulerTout;

		private Button btnValider;

		private HelpProvider helpProvider1;

		private GroupBox groupBoxType;

		private IContainer components;

		private RadioButton radioButtonBois;

		private RadioButton radioButtonAcier;

		private RadioButton radioButtonBeton;

		private GroupBox groupBoxHauteur;

		private RadioButton radioButtonHauteurPlafond;

		private RadioButton radioButtonHauteurMesuree;

		private ValidatedNumericEdit tbHauteur;

		private GroupBox groupBoxLongueur;

		private RadioButton radioButtonLongueurMesuree;

		private RadioButton radioButtonLongueurAParoi;

		private Label labelHauteur;

		private ButtonWithStyle btnHauteur;

		private ButtonWithStyle btnLongueur;

		private GroupBox groupBoxMode;

		private RadioButton radioButtonModeCopie;

		private RadioButton radioButtonModeCreation;

		public Com_Poutre(IntPtr dataPiece)
		{
			InitializeComponent();
			m_dataPiece = dataPiece;
			m_bInMAJModificationCommande = false;
			// Magenta pixels in the three button images are made transparent; a button whose image
			// is not a Bitmap is skipped.
			Bitmap bitmap = btnUndo.Image as Bitmap;
			if (bitmap != null)
			{
				bitmap.MakeTransparent(Color.Magenta);
			}
			Bitmap bitmap2 = btnValider.Image as Bitmap;
			if (bitmap2 != null)
			{
				bitmap2.MakeTransparent(Color.Magenta);
			}
			Bitmap bitmap3 = btnAnnulerTout.Image as Bitmap;
			if (bitmap3 != null)
			{
				bitmap3.MakeTransparent(Color.Magenta);
			}
			// A nonzero ini value turns on the on-screen numeric keyboard; a missing key defaults
			// to 0, meaning off.
			bool value = FormPrincipale.M_iniParam.GetValue("Interface", "AfficherClavierNumerique", 0) != 0;
			// The height field accepts only positive doubles with three decimals and starts empty.
			tbHauteur.SetChiffresApresVirgule(3);
			tbHauteur.SetInputType(NumericEdit.NumericEditType.
				Double);
			tbHauteur.SetIntervalValue(NumericEdit.IntervalEditType.
				Positive);
			tbHauteur.SetNumericKeyboard(value);
			tbHauteur.Text = "";
			MAJModificationCommande(false);
			// num is the width left beside the two buttons; each gets factor 0.5 and offset
			// -num/2, e.g. width 214 with two 96-pixel buttons gives num 22 and offset -11.
			int num = Width - (btnValider.Width + btnAnnulerTout.Width);
			AddCtrlDynamicWidth(btnValider, 0.5, -0.5 * num);
			AddCtrlDynamicWidth(btnAnnulerTout, 0.5, -0.5 * num);
			num = Width - (btnHauteur.Width + tbHauteur.Width);
			AddCtrlDynamicWidth(btnHauteur, 0.5, -0.5 * num);
			AddCtrlDynamicWidth(tbHauteur, 0.5, -0.5 * num);
			SetLabelForTooltips(labelAction);
		}

		/// <summary>
		/// Returns whatever FormPrincipale reports about a superposed command being in progress.
		/// </summary>
		public override bool FermerAussiLaVue()
		{
			return FormPrincipale.THIS.CommandeSuperposeeEncours();
		}

		/// <summary>
		/// Returns -1 only when SUIVANT is allowed and sending it fails; when SUIVANT is not
		/// allowed the result is still 1.
		/// </summary>
		public override short FinDialog(bool bValider)
		{
			if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.SUIVANT) > 0 && !FormPrincipale.PontTalteNex.SetActionCommande(enumAction.SUIVANT))
			{
				return -1;
			}
			return 1;
		}

		/// <summary>
		/// Re-runs the base layout when an overlaid command hands control back.
		/// </summary>
		public override void RetourCommandeSuperposee()
		{
			Com_Generic_SizeChanged(null, null);
		}

		/// <summary>
		/// Returns false without doing anything if a refresh is already running. In creation mode,
		/// integer slot 1 picks the layout: 1 enables everything and loads slots 2–4 and double
		/// slot 1; any other positive value disables every detail control; 0 or a negative value
		/// enables only the type radios.
		/// </summary>
		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			if (m_bInMAJModificationCommande)
			{
				return false;
			}
			m_bInMAJModificationCommande = true;
			MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);
			EnableAndCheck(radioButtonModeCreation, enumAction.MODE_CREATION);
			EnableAndCheck(radioButtonModeCopie, enumAction.MODE_INSER);
			if (radioButtonModeCreation.Checked)
			{
				groupBoxType.Enabled = true;
				groupBoxHauteur.Enabled = true;
				groupBoxLongueur.Enabled = true;
				int intCommande = FormPrincipale.PontTalteNex.GetIntCommande(1);
				if (intCommande == 1)
				{
					radioButtonBois.Enabled = true;
					radioButtonBeton.Enabled = true;
					radioButtonAcier.Enabled = true;
					int intCommande2 = FormPrincipale.PontTalteNex.GetIntCommande(2);
					// Slot 2 maps to the material: values below 2 (including 0) check Bois, 2
					// checks Beton, 3 checks Acier.
					radioButtonBois.Checked = ( (int)intCommande2 < 2 ); 
					radioButtonBeton.Checked = ( (int)intCommande2 == 2 ); 
					radioButtonAcier.Checked = ( (int)intCommande2 == 3 );
					radioButtonHauteurPlafond.Enabled = true;
					radioButtonHauteurMesuree.Enabled = true;
					int intCommande3 = FormPrincipale.PontTalteNex.GetIntCommande(3);
					// Slot 3 equal to 2 means a measured height; any other value selects the
					// ceiling option.
					radioButtonHauteurPlafond.Checked = !( (int)intCommande3 == 2 ); 
					radioButtonHauteurMesuree.Checked = ( (int)intCommande3 == 2 );
					EnableAndCheck(btnHauteur, enumAction.CHANGE_HAUTEUR);
					// The height text box is editable only when the height-measuring action is
					// enabled; otherwise it is emptied so no stale value shows.
					if (btnHauteur.Enabled)
					{
						tbHauteur.Enabled = true;
						// Double slot 1 is displayed in the current length unit.
						Com_Generic.SetNumeric(tbHauteur, enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(1));
						labelHauteur.Enabled = true;
					}
					else
					{
						tbHauteur.Enabled = false;
						tbHauteur.Text = "";
						labelHauteur.Enabled = false;
					}
					radioButtonLongueurAParoi.Enabled = true;
					radioButtonLongueurMesuree.Enabled = true;
					// Slot 4 equal to 2 means a measured length; any other value selects the
					// to-the-walls option.
					int intCommande4 = FormPrincipale.PontTalteNex.GetIntCommande(4);
					radioButtonLongueurAParoi.Checked = !( (int)intCommande4 == 2 ); 
					radioButtonLongueurMesuree.Checked = ( (int)intCommande4 == 2 );
					EnableAndCheck(btnLongueur, enumAction.CHANGE_LONGUEUR);
				}
				else if (intCommande > 0)
				{
					radioButtonBois.Enabled = false;
					radioButtonBeton.Enabled = false;
					radioButtonAcier.Enabled = false;
					radioButtonHauteurPlafond.Enabled = false;
					radioButtonHauteurMesuree.Enabled = false;
					btnHauteur.Enabled = false;
					btnHauteur.Pushed = false;
					labelHauteur.Enabled = false;
					tbHauteur.Enabled = false;
					tbHauteur.Text = "";
					radioButtonLongueurAParoi.Enabled = false;
					radioButtonLongueurMesuree.Enabled = false;
					btnLongueur.Enabled = false;
					btnLongueur.Pushed = false;
				}
				else
				{
					radioButtonBois.Enabled = true;
					radioButtonBeton.Enabled = true;
					radioButtonAcier.Enabled = true;
					radioButtonHauteurPlafond.Enabled = false;
					radioButtonHauteurMesuree.Enabled = false;
					btnHauteur.Enabled = false;
					btnHauteur.Pushed = false;
					labelHauteur.Enabled = false;
					tbHauteur.Enabled = false;
					tbHauteur.Text = "";
					radioButtonLongueurAParoi.Enabled = false;
					radioButtonLongueurMesuree.Enabled = false;
					btnLongueur.Enabled = false;
					btnLongueur.Pushed = false;
				}
			}
			else
			{
				groupBoxType.Enabled = false;
				groupBoxHauteur.Enabled = false;
				groupBoxLongueur.Enabled = false;
			}
			// Stored in m_strAction so that all_MouseLeave can restore it after a hover hint.
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;
			m_bInMAJModificationCommande = false;
			return true;
		}

		public override ContextMenuStrip ObtenirLeMenuContextuel()
		{
			ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
			// The menu font size comes from the ini file, defaulting to 8.
			float value = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
			contextMenuStrip.Font = new System.Drawing.Font(contextMenuStrip.Font.Name, value);
			// Returns null when RemplirMenuContextuel adds nothing, that is, when it returns zero
			// or less.
			if (RemplirMenuContextuel(ref contextMenuStrip, ResourceLoader.LoadString("IDS_SUPPRIMER"), ResourceLoader.LoadString("IDS_BTN_SUPPRIMER_SELECT"), btnSupprimer_Click, enumAction.SUPPRIMER) > 0)
			{
				return contextMenuStrip;
			}
			return null;
		}

		public override void ReceptionMesure(double dValeur)
		{
			// A measured value is written into the height field as a length; on success,
			// tbHauteur_Leave runs so it is stored exactly as typed input would be.
			if (AffecterValeur(dValeur, enumTypeUnite.LONGUEUR, tbHauteur, null, null, null, null, null, null) > 0)
			{
				tbHauteur_Leave(null, null);
			}
		}

		public override void ConvertirUnite(enumTypeUnite eType, enumUnite eOldUnite, enumUnite eUnite)
		{
			// Only length-unit changes matter, since the height field is the only numeric field.
			if (eType == enumTypeUnite.LONGUEUR)
			{
				Com_Generic.Convertir(tbHauteur, enumTypeUnite.LONGUEUR, eOldUnite, eUnite);
			}
		}

		private void Com_Poutre_SizeChanged(object sender, EventArgs e)
		{
			Com_Generic_SizeChanged(sender, e);
			// Places the "ou" label between the height button and the text box, leaving 1 pixel on
			// each side. For example, a button at X 31 with width 56 gives num 88, and a text box
			// at X 112 then gives a label width of 23.
			int num = btnHauteur.Location.X + btnHauteur.Size.Width + 1;
			labelHauteur.Location = new System.Drawing.Point(num, btnHauteur.Location.Y - 2);
			labelHauteur.Size = new Size(tbHauteur.Location.X - num - 1, btnHauteur.Size.Height - 2);
			// The length button copies the height button's size so the two rows stay aligned.
			btnLongueur.Size = new Size(btnHauteur.Size.Width, btnHauteur.Size.Height);
		}

		private void all_MouseLeave(object sender, EventArgs e)
		{
			labelAction.Text = m_strAction;
		}

		private void mode_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_RADIO_MODE_POUTRE");
		}

		private void radioType_Enter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_RADIO_TYPE_POUTRE");
		}

		private void hauteur_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_RADIO_HAUTEUR_POUTRE");
		}

		private void longueur_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_RADIO_LONGUEUR_POUTRE");
		}

		public override bool EstUneCommandePourAppareil3D()
		{
			return true;
		}

		public override bool EnableMesureAppareil3D()
		{
			// The 3D measure is offered only when VALEUR_3D is allowed, meaning ActionAutorisee
			// returns a value greater than 0.
			if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALEUR_3D) > 0)
			{
				return true;
			}
			return false;
		}

		public override bool EnableDeplaceAppareil3D()
		{
			return true;
		}

		public override void ActivationAppareil3D()
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.ACTIVE_3D);
		}

		public override void ReceptionLeica3D(InfosLeica3D infosLeica3D)
		{
			// A null argument means no data; the next measurement request is simply re-armed.
			if (infosLeica3D == null)
			{
				InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
				return;
			}
			// Both the XY and the Z target must be valid; otherwise an error is shown and nothing
			// is stored.
			if (!infosLeica3D.XyCibleValide || !infosLeica3D.ZCibleValide)
			{
				FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ERREUR_MESURE_DISTO"));
			}
			else
			{
				// The converted coordinates go into double slots 10, 11 and 12 before VALEUR_3D is
				// sent, so they are in place when the action runs.
				InfosLeica3D.PasserCoordLeicaEnCoordonneesTalteNex(infosLeica3D.XCible, infosLeica3D.YCible, infosLeica3D.ZCible, out double pX, out double pY, out double pZ);
				FormPrincipale.PontTalteNex.SetDoubleCommande(10, pX);
				FormPrincipale.PontTalteNex.SetDoubleCommande(11, pY);
				FormPrincipale.PontTalteNex.SetDoubleCommande(12, pZ);
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALEUR_3D);
			}
			// Re-arms the measurement request after both the error path and the success path.
			InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
		}

		public override IntPtr PositionAppareil3DDoitEtreDansLaPiece()
		{
			// Only the first call gets the piece handle.
			if (!m_bPositionAppareil3DTestee)
			{
				m_bPositionAppareil3DTestee = true;
				return m_dataPiece;
			}
			return IntPtr.Zero;
		}

		private void radioButtonModeCreation_CheckedChanged(object sender, EventArgs e)
		{
			// Sent on every CheckedChanged of this button, whether it became checked or unchecked,
			// and without testing the refresh guard.
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MODE_CREATION);
		}

		private void radioButtonModeCopie_CheckedChanged(object sender, EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MODE_INSER);
		}

		private void radioButtonBois_CheckedChanged(object sender, EventArgs e)
		{
			// Unchecking the previous radio also raises CheckedChanged, so only the newly checked
			// one writes slot 2 (1 Bois, 2 Beton, 3 Acier).
			if (!m_bInMAJModificationCommande && ((RadioButton)sender).Checked)
			{
				FormPrincipale.PontTalteNex.SetIntCommande(2, 1);
			}
		}

		private void radioButtonBeton_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_bInMAJModificationCommande && ((RadioButton)sender).Checked)
			{
				FormPrincipale.PontTalteNex.SetIntCommande(2, 2);
			}
		}

		private void radioButtonAcier_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_bInMAJModificationCommande && ((RadioButton)sender).Checked)
			{
				FormPrincipale.PontTalteNex.SetIntCommande(2, 3);
			}
		}

		private void radioButtonHauteurPlafond_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_bInMAJModificationCommande && ((RadioButton)sender).Checked)
			{
				// The ceiling option stores 1 in slot 3, then refreshes the panel.
				FormPrincipale.PontTalteNex.SetIntCommande(3, 1);
				MAJModificationCommande(false);
			}
		}

		private void radioButtonHauteurMesuree_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_bInMAJModificationCommande && ((RadioButton)sender).Checked)
			{
				// The measured option stores 2 in slot 3 and starts the height measurement
				// directly instead of refreshing.
				FormPrincipale.PontTalteNex.SetIntCommande(3, 2);
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.CHANGE_HAUTEUR);
			}
		}

		private void btnHauteur_Click(object sender, EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.CHANGE_HAUTEUR);
		}

		private void tbHauteur_Leave(object sender, EventArgs e)
		{
			// A positive entry is converted from the current unit to the default unit and stored
			// in double slot 1. Zero, a negative value or unparseable text clears the field and
			// stores -1.
			if (tbHauteur.GetValue(out double dValeur) && dValeur > 0.0)
			{
				dValeur = Unites.UniteCouranteVersDefaut(dValeur, enumTypeUnite.LONGUEUR);
				FormPrincipale.PontTalteNex.SetDoubleCommande(1, dValeur);
			}
			else
			{
				tbHauteur.Text = "";
				FormPrincipale.PontTalteNex.SetDoubleCommande(1, -1.0);
			}
			MAJModificationCommande(false);
		}

		private void radioButtonLongueurAParoi_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_bInMAJModificationCommande && ((RadioButton)sender).Checked)
			{
				// The to-the-walls option stores 1 in slot 4, then refreshes the panel.
				FormPrincipale.PontTalteNex.SetIntCommande(4, 1);
				MAJModificationCommande(false);
			}
		}

		private void radioButtonLongueurMesuree_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_bInMAJModificationCommande && ((RadioButton)sender).Checked)
			{
				// The measured option stores 2 in slot 4 and starts the length measurement.
				FormPrincipale.PontTalteNex.SetIntCommande(4, 2);
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.CHANGE_LONGUEUR);
			}
		}

		private void btnLongueur_Click(object sender, EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.CHANGE_LONGUEUR);
		}

		private void Com_Poutre_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				// The Delete key deletes only when the SUPPRIMER action is currently enabled.
				GetEnableAndCheck(enumAction.SUPPRIMER, out var bEnable, out var _);
				if (bEnable)
				{
					btnSupprimer_Click(sender, e);
				}
			}
		}

		private void btnSupprimer_Click(object sender, EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.SUPPRIMER);
		}

		private void btnUndo_Click(object sender, EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
			// After an undo, the type radios are re-synced from slot 2. The guard is off here, so
			// the radio that becomes checked writes its value back; for example, slot 2 equal to 3
			// checks Acier, which stores 3 again.
			if (radioButtonModeCreation.Checked)
			{
				int intCommande = FormPrincipale.PontTalteNex.GetIntCommande(2);
				radioButtonBois.Checked = ( (int)intCommande < 2 ); 
				radioButtonBeton.Checked = ( (int)intCommande == 2 ); 
				radioButtonAcier.Checked = ( (int)intCommande == 3 );
			}
		}

		private void btnAnnulerTout_Click(object sender, EventArgs e)
		{
			// Passes the undo handler and the undo button's caption to the base FinCommandeOuUndo.
			FinCommandeOuUndo(btnUndo_Click, btnUndo.Text);
		}

		private void btnValider_Click(object sender, EventArgs e)
		{
			FormPrincipale.THIS.FinCommande(true, false);
		}

		/// <summary>
		/// Creates and places the controls. Bois, ceiling height, to-the-walls length and creation
		/// mode start checked. Each control's MouseEnter shows a hint in labelAction, and
		/// MouseLeave (plus groupBoxType's Leave) restores the action text.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Com_Poutre));
			labelAction = new Label();
			btnUndo = new Button();
			btnAnnulerTout = new Button();
			btnValider = new Button();
			helpProvider1 = new HelpProvider();
			groupBoxType = new GroupBox();
			radioButtonAcier = new RadioButton();
			radioButtonBeton = new RadioButton();
			radioButtonBois = new RadioButton();
			radioButtonHauteurMesuree = new RadioButton();
			tbHauteur = new ValidatedNumericEdit();
			groupBoxLongueur = new GroupBox();
			btnLongueur = new ButtonWithStyle();
			radioButtonLongueurMesuree = new RadioButton();
			radioButtonLongueurAParoi = new RadioButton();
			btnHauteur = new ButtonWithStyle();
			groupBoxMode = new GroupBox();
			radioButtonModeCopie = new RadioButton();
			radioButtonModeCreation = new RadioButton();
			groupBoxHauteur = new GroupBox();
			labelHauteur = new Label();
			radioButtonHauteurPlafond = new RadioButton();
			groupBoxType.SuspendLayout();
			groupBoxLongueur.SuspendLayout();
			groupBoxMode.SuspendLayout();
			groupBoxHauteur.SuspendLayout();
			SuspendLayout();
			labelAction.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			labelAction.BackColor = Color.DodgerBlue;
			labelAction.ForeColor = Color.White;
			labelAction.BorderStyle = BorderStyle.Fixed3D;
			labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			((Control)labelAction).ImeMode = ImeMode.NoControl;
			labelAction.Location = new System.Drawing.Point(6, 283);
			labelAction.Name = "labelAction";
			helpProvider1.SetShowHelp(labelAction, value: false);
			labelAction.Size = new Size(200, 42);
			labelAction.TabIndex = 7;
			btnUndo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			((ButtonBase)btnUndo).Image = (System.Drawing.Image)componentResourceManager.GetObject("btnUndo.Image");
			((Control)btnUndo).ImeMode = ImeMode.NoControl;
			btnUndo.Location = new System.Drawing.Point(6, 333);
			btnUndo.Name = "btnUndo";
			helpProvider1.SetShowHelp(btnUndo, value: false);
			btnUndo.Size = new Size(200, 32);
			btnUndo.TabIndex = 6;
			btnUndo.Text = "Annuler dernière action";
			((ButtonBase)btnUndo).TextImageRelation = TextImageRelation.ImageBeforeText;
			btnUndo.Click += new EventHandler(btnUndo_Click);
			btnAnnulerTout.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			((ButtonBase)btnAnnulerTout).Image = (System.Drawing.Image)componentResourceManager.GetObject("btnAnnulerTout.Image");
			((Control)btnAnnulerTout).ImeMode = ImeMode.NoControl;
			btnAnnulerTout.Location = new System.Drawing.Point(110, 372);
			btnAnnulerTout.Name = "btnAnnulerTout";
			helpProvider1.SetShowHelp(btnAnnulerTout, value: false);
			btnAnnulerTout.Size = new Size(96, 32);
			btnAnnulerTout.TabIndex = 5;
			btnAnnulerTout.Text = "   Annuler";
			((ButtonBase)btnAnnulerTout).TextImageRelation = TextImageRelation.ImageBeforeText;
			btnAnnulerTout.Click += new EventHandler(btnAnnulerTout_Click);
			((ButtonBase)btnValider).Image = (System.Drawing.Image)componentResourceManager.GetObject("btnValider.Image");
			((Control)btnValider).ImeMode = ImeMode.NoControl;
			btnValider.Location = new System.Drawing.Point(6, 372);
			btnValider.Name = "btnValider";
			helpProvider1.SetShowHelp(btnValider, value: false);
			btnValider.Size = new Size(96, 32);
			btnValider.TabIndex = 4;
			btnValider.Text = "   Valider";
			((ButtonBase)btnValider).TextImageRelation = TextImageRelation.ImageBeforeText;
			btnValider.Click += new EventHandler(btnValider_Click);
			helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			groupBoxType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			groupBoxType.Controls.Add(radioButtonAcier);
			groupBoxType.Controls.Add(radioButtonBeton);
			groupBoxType.Controls.Add(radioButtonBois);
			groupBoxType.Location = new System.Drawing.Point(6, 63);
			groupBoxType.Name = "groupBoxType";
			helpProvider1.SetShowHelp(groupBoxType, value: false);
			groupBoxType.Size = new Size(200, 80);
			groupBoxType.TabIndex = 1;
			groupBoxType.TabStop = false;
			groupBoxType.Text = "Type ";
			groupBoxType.Leave += new EventHandler(all_MouseLeave);
			radioButtonAcier.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			((Control)radioButtonAcier).ImeMode = ImeMode.NoControl;
			radioButtonAcier.Location = new System.Drawing.Point(11, 56);
			radioButtonAcier.Name = "radioButtonAcier";
			helpProvider1.SetShowHelp(radioButtonAcier, value: true);
			radioButtonAcier.Size = new Size(183, 18);
			radioButtonAcier.TabIndex = 2;
			radioButtonAcier.Text = "Acier - Section IPN";
			radioButtonAcier.UseVisualStyleBackColor = true;
			radioButtonAcier.CheckedChanged += new EventHandler(radioButtonAcier_CheckedChanged);
			radioButtonAcier.MouseEnter += new EventHandler(radioType_Enter);
			radioButtonAcier.MouseLeave += new EventHandler(all_MouseLeave);
			radioButtonBeton.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			((Control)radioButtonBeton).ImeMode = ImeMode.NoControl;
			radioButtonBeton.Location = new System.Drawing.Point(11, 36);
			radioButtonBeton.Name = "radioButtonBeton";
			helpProvider1.SetShowHelp(radioButtonBeton, value: true);
			radioButtonBeton.Size = new Size(183, 18);
			radioButtonBeton.TabIndex = 1;
			radioButtonBeton.Text = "Béton - Section rectangulaire";
			radioButtonBeton.UseVisualStyleBackColor = true;
			radioButtonBeton.CheckedChanged += new EventHandler(radioButtonBeton_CheckedChanged);
			radioButtonBeton.MouseEnter += new EventHandler(radioType_Enter);
			radioButtonBeton.MouseLeave += new EventHandler(all_MouseLeave);
			radioButtonBois.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			radioButtonBois.Checked = true;
			radioButtonBois.Location = new System.Drawing.Point(11, 16);
			radioButtonBois.Name = "radioButtonBois";
			radioButtonBois.Size = new Size(183, 18);
			radioButtonBois.TabIndex = 0;
			radioButtonBois.TabStop = true;
			radioButtonBois.Text = "Bois - Section rectangulaire";
			radioButtonBois.UseVisualStyleBackColor = true;
			radioButtonBois.CheckedChanged += new EventHandler(radioButtonBois_CheckedChanged);
			radioButtonBois.MouseEnter += new EventHandler(radioType_Enter);
			radioButtonBois.MouseLeave += new EventHandler(all_MouseLeave);
			((Control)radioButtonHauteurMesuree).ImeMode = ImeMode.NoControl;
			radioButtonHauteurMesuree.Location = new System.Drawing.Point(11, 36);
			radioButtonHauteurMesuree.Name = "radioButtonHauteurMesuree";
			helpProvider1.SetShowHelp(radioButtonHauteurMesuree, value: true);
			radioButtonHauteurMesuree.Size = new Size(15, 18);
			radioButtonHauteurMesuree.TabIndex = 1;
			radioButtonHauteurMesuree.UseVisualStyleBackColor = true;
			radioButtonHauteurMesuree.CheckedChanged += new EventHandler(radioButtonHauteurMesuree_CheckedChanged);
			radioButtonHauteurMesuree.MouseEnter += new EventHandler(hauteur_MouseEnter);
			radioButtonHauteurMesuree.MouseLeave += new EventHandler(all_MouseLeave);
			tbHauteur.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			tbHauteur.Location = new System.Drawing.Point(112, 35);
			tbHauteur.Name = "tbHauteur";
			helpProvider1.SetShowHelp(tbHauteur, value: false);
			tbHauteur.Size = new Size(60, 20);
			tbHauteur.TabIndex = 3;
			tbHauteur.Leave += new EventHandler(tbHauteur_Leave);
			tbHauteur.MouseEnter += new EventHandler(hauteur_MouseEnter);
			tbHauteur.MouseLeave += new EventHandler(all_MouseLeave);
			groupBoxLongueur.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			groupBoxLongueur.Controls.Add(btnLongueur);
			groupBoxLongueur.Controls.Add(radioButtonLongueurMesuree);
			groupBoxLongueur.Controls.Add(radioButtonLongueurAParoi);
			groupBoxLongueur.Location = new System.Drawing.Point(6, 211);
			groupBoxLongueur.Name = "groupBoxLongueur";
			helpProvider1.SetShowHelp(groupBoxLongueur, value: true);
			groupBoxLongueur.Size = new Size(200, 62);
			groupBoxLongueur.TabIndex = 3;
			groupBoxLongueur.TabStop = false;
			groupBoxLongueur.Text = "Longueur ";
			((ButtonWithStyle)btnLongueur).AlwaysDrawBorder = true;
			btnLongueur.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			btnLongueur.ButtonStyle = ButtonStyle.ToggleButton;
			btnLongueur.Location = new System.Drawing.Point(30, 35);
			btnLongueur.Name = "btnLongueur";
			((ButtonWithStyle)btnLongueur).Selectable = false;
			helpProvider1.SetShowHelp(btnLongueur, value: false);
			btnLongueur.Size = new Size(56, 20);
			btnLongueur.TabIndex = 2;
			btnLongueur.Text = "Mesurer";
			btnLongueur.Click += new EventHandler(btnLongueur_Click);
			btnLongueur.MouseEnter += new EventHandler(longueur_MouseEnter);
			btnLongueur.MouseLeave += new EventHandler(all_MouseLeave);
			((Control)radioButtonLongueurMesuree).ImeMode = ImeMode.NoControl;
			radioButtonLongueurMesuree.Location = new System.Drawing.Point(11, 36);
			radioButtonLongueurMesuree.Name = "radioButtonLongueurMesuree";
			helpProvider1.SetShowHelp(radioButtonLongueurMesuree, value: true);
			radioButtonLongueurMesuree.Size = new Size(76, 18);
			radioButtonLongueurMesuree.TabIndex = 1;
			radioButtonLongueurMesuree.UseVisualStyleBackColor = true;
			radioButtonLongueurMesuree.CheckedChanged += new EventHandler(radioButtonLongueurMesuree_CheckedChanged);
			radioButtonLongueurMesuree.MouseEnter += new EventHandler(longueur_MouseEnter);
			radioButtonLongueurMesuree.MouseLeave += new EventHandler(all_MouseLeave);
			radioButtonLongueurAParoi.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			radioButtonLongueurAParoi.Checked = true;
			((Control)radioButtonLongueurAParoi).ImeMode = ImeMode.NoControl;
			radioButtonLongueurAParoi.Location = new System.Drawing.Point(11, 16);
			radioButtonLongueurAParoi.Name = "radioButtonLongueurAParoi";
			helpProvider1.SetShowHelp(radioButtonLongueurAParoi, value: true);
			radioButtonLongueurAParoi.Size = new Size(183, 18);
			radioButtonLongueurAParoi.TabIndex = 0;
			radioButtonLongueurAParoi.TabStop = true;
			radioButtonLongueurAParoi.Text = "Jusqu'aux parois de la pièce";
			radioButtonLongueurAParoi.UseVisualStyleBackColor = true;
			radioButtonLongueurAParoi.CheckedChanged += new EventHandler(radioButtonLongueurAParoi_CheckedChanged);
			radioButtonLongueurAParoi.MouseEnter += new EventHandler(longueur_MouseEnter);
			radioButtonLongueurAParoi.MouseLeave += new EventHandler(all_MouseLeave);
			((ButtonWithStyle)btnHauteur).AlwaysDrawBorder = true;
			btnHauteur.ButtonStyle = ButtonStyle.ToggleButton;
			btnHauteur.Location = new System.Drawing.Point(31, 35);
			btnHauteur.Name = "btnHauteur";
			((ButtonWithStyle)btnHauteur).Selectable = false;
			helpProvider1.SetShowHelp(btnHauteur, value: false);
			btnHauteur.Size = new Size(56, 20);
			btnHauteur.TabIndex = 2;
			btnHauteur.Text = "Mesurer";
			btnHauteur.Click += new EventHandler(btnHauteur_Click);
			btnHauteur.MouseEnter += new EventHandler(hauteur_MouseEnter);
			btnHauteur.MouseLeave += new EventHandler(all_MouseLeave);
			groupBoxMode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			groupBoxMode.Controls.Add(radioButtonModeCopie);
			groupBoxMode.Controls.Add(radioButtonModeCreation);
			groupBoxMode.Location = new System.Drawing.Point(6, 0);
			groupBoxMode.Name = "groupBoxMode";
			helpProvider1.SetShowHelp(groupBoxMode, value: false);
			groupBoxMode.Size = new Size(200, 60);
			groupBoxMode.TabIndex = 0;
			groupBoxMode.TabStop = false;
			groupBoxMode.Text = "Mode ";
			radioButtonModeCopie.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			((Control)radioButtonModeCopie).ImeMode = ImeMode.NoControl;
			radioButtonModeCopie.Location = new System.Drawing.Point(11, 36);
			radioButtonModeCopie.Name = "radioButtonModeCopie";
			helpProvider1.SetShowHelp(radioButtonModeCopie, value: true);
			radioButtonModeCopie.Size = new Size(183, 18);
			radioButtonModeCopie.TabIndex = 1;
			radioButtonModeCopie.Text = "Copie de la sélection";
			radioButtonModeCopie.UseVisualStyleBackColor = true;
			radioButtonModeCopie.CheckedChanged += new EventHandler(radioButtonModeCopie_CheckedChanged);
			radioButtonModeCopie.MouseEnter += new EventHandler(mode_MouseEnter);
			radioButtonModeCopie.MouseLeave += new EventHandler(all_MouseLeave);
			radioButtonModeCreation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			radioButtonModeCreation.Checked = true;
			((Control)radioButtonModeCreation).ImeMode = ImeMode.NoControl;
			radioButtonModeCreation.Location = new System.Drawing.Point(11, 16);
			radioButtonModeCreation.Name = "radioButtonModeCreation";
			helpProvider1.SetShowHelp(radioButtonModeCreation, value: true);
			radioButtonModeCreation.Size = new Size(183, 18);
			radioButtonModeCreation.TabIndex = 0;
			radioButtonModeCreation.TabStop = true;
			radioButtonModeCreation.Text = "Création / Modification";
			radioButtonModeCreation.UseVisualStyleBackColor = true;
			radioButtonModeCreation.CheckedChanged += new EventHandler(radioButtonModeCreation_CheckedChanged);
			radioButtonModeCreation.MouseEnter += new EventHandler(mode_MouseEnter);
			radioButtonModeCreation.MouseLeave += new EventHandler(all_MouseLeave);
			groupBoxHauteur.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			groupBoxHauteur.Controls.Add(btnHauteur);
			groupBoxHauteur.Controls.Add(labelHauteur);
			groupBoxHauteur.Controls.Add(tbHauteur);
			groupBoxHauteur.Controls.Add(radioButtonHauteurMesuree);
			groupBoxHauteur.Controls.Add(radioButtonHauteurPlafond);
			groupBoxHauteur.Location = new System.Drawing.Point(6, 146);
			groupBoxHauteur.Name = "groupBoxHauteur";
			groupBoxHauteur.Size = new Size(200, 62);
			groupBoxHauteur.TabIndex = 2;
			groupBoxHauteur.TabStop = false;
			groupBoxHauteur.Text = "Hauteur ";
			labelHauteur.Location = new System.Drawing.Point(90, 39);
			labelHauteur.Name = "labelHauteur";
			labelHauteur.Size = new Size(20, 18);
			labelHauteur.TabIndex = 4;
			labelHauteur.Text = "ou";
			labelHauteur.TextAlign = ContentAlignment.TopCenter;
			labelHauteur.MouseEnter += new EventHandler(hauteur_MouseEnter);
			labelHauteur.MouseLeave += new EventHandler(all_MouseLeave);
			radioButtonHauteurPlafond.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			radioButtonHauteurPlafond.Checked = true;
			radioButtonHauteurPlafond.Location = new System.Drawing.Point(11, 16);
			radioButtonHauteurPlafond.Name = "radioButtonHauteurPlafond";
			radioButtonHauteurPlafond.Size = new Size(183, 18);
			radioButtonHauteurPlafond.TabIndex = 0;
			radioButtonHauteurPlafond.TabStop = true;
			radioButtonHauteurPlafond.Text = "Jusqu'au plafond";
			radioButtonHauteurPlafond.UseVisualStyleBackColor = true;
			radioButtonHauteurPlafond.CheckedChanged += new EventHandler(radioButtonHauteurPlafond_CheckedChanged);
			radioButtonHauteurPlafond.MouseEnter += new EventHandler(hauteur_MouseEnter);
			radioButtonHauteurPlafond.MouseLeave += new EventHandler(all_MouseLeave);
			((Form)this).AutoScaleBaseSize = new Size(5, 13);
			((ScrollableControl)this).AutoScroll = true;
			((Form)this).ClientSize = new Size(214, 540);
			((Form)this).ControlBox = false;
			Controls.Add(groupBoxMode);
			Controls.Add(groupBoxLongueur);
			Controls.Add(groupBoxHauteur);
			Controls.Add(groupBoxType);
			Controls.Add(labelAction);
			Controls.Add(btnUndo);
			Controls.Add(btnAnnulerTout);
			Controls.Add(btnValider);
			((Form)this).FormBorderStyle = FormBorderStyle.None;
			helpProvider1.SetHelpKeyword(this, "Web_Poutre.htm");
			helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
			((Form)this).MaximizeBox = false;
			((Form)this).MinimizeBox = false;
			Name = "Com_Poutre";
			helpProvider1.SetShowHelp(this, value: true);
			((Form)this).ShowInTaskbar = false;
			Text = "Les poutres";
			SizeChanged += new EventHandler(Com_Poutre_SizeChanged);
			KeyDown += new KeyEventHandler(Com_Poutre_KeyDown);
			groupBoxType.ResumeLayout(false);
			groupBoxLongueur.ResumeLayout(false);
			groupBoxMode.ResumeLayout(false);
			groupBoxHauteur.ResumeLayout(false);
			groupBoxHauteur.PerformLayout();
			ResumeLayout(false);
		}

		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on an explicit dispose, not during
			// finalization.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
