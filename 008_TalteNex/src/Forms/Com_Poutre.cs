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
		private IntPtr m_dataPiece;

		private bool m_bPositionAppareil3DTestee;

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
			Bitmap bitmap = btnUndo.Image as Bitmap;
			// Magenta pixels in the button images are made transparent.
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
			// A missing setting reads as 0, which turns the on-screen numeric keyboard off.
			bool value = FormPrincipale.M_iniParam.GetValue("Interface", "AfficherClavierNumerique", 0) != 0;
			tbHauteur.SetChiffresApresVirgule(3);
			tbHauteur.SetInputType(NumericEdit.NumericEditType.
				Double);
			tbHauteur.SetIntervalValue(NumericEdit.IntervalEditType.
				Positive);
			tbHauteur.SetNumericKeyboard(value);
			((Control)tbHauteur).Text = "";
			MAJModificationCommande(false);
			// num is the form width not used by the two buttons. With the designer sizes, 214 -
			// (96 + 96) = 22, so each button gets 0.5 of the width with an offset of -11.
			int num = ((Control)this).Width - (btnValider.Width + btnAnnulerTout.Width);
			AddCtrlDynamicWidth(btnValider, 0.5, -0.5 * num);
			AddCtrlDynamicWidth(btnAnnulerTout, 0.5, -0.5 * num);
			// With the designer sizes, 214 - (56 + 60) = 98, giving an offset of -49 for each
			// control.
			num = ((Control)this).Width - (((Control)btnHauteur).Width + ((Control)tbHauteur).Width);
			AddCtrlDynamicWidth((Control)btnHauteur, 0.5, -0.5 * num);
			AddCtrlDynamicWidth((Control)tbHauteur, 0.5, -0.5 * num);
			SetLabelForTooltips(labelAction);
		}

		public override bool FermerAussiLaVue()
		{
			return FormPrincipale.THIS.CommandeSuperposeeEncours();
		}

		public override short FinDialog(bool bValider)
		{
			// Returns -1 only when continuing is allowed and the action fails; if continuing is
			// not allowed, the dialog still ends with 1.
			if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.SUIVANT) > 0 && !FormPrincipale.PontTalteNex.SetActionCommande(enumAction.SUIVANT))
			{
				return -1;
			}
			return 1;
		}

		public override void RetourCommandeSuperposee()
		{
			Com_Generic_SizeChanged(null, null);
		}

		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			if (m_bInMAJModificationCommande)
			{
				return false;
			}
			// Setting Checked below raises CheckedChanged; the handlers test this flag so that
			// refreshing the panel never writes values back. A nested call returns false and does
			// nothing.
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
				// Value 1 makes every option editable. Any other positive value locks all options
				// and releases both toggle buttons. Zero or below leaves only the type choice
				// open.
				if (intCommande == 1)
				{
					((Control)radioButtonBois).Enabled = true;
					((Control)radioButtonBeton).Enabled = true;
					((Control)radioButtonAcier).Enabled = true;
					int intCommande2 = FormPrincipale.PontTalteNex.GetIntCommande(2);
					// Type codes: anything below 2, including 0, selects Bois, 2 selects Beton and
					// 3 selects Acier.
					radioButtonBois.Checked = ( (int)intCommande2 < 2 ); 
					radioButtonBeton.Checked = ( (int)intCommande2 == 2 ); 
					radioButtonAcier.Checked = ( (int)intCommande2 == 3 );
					((Control)radioButtonHauteurPlafond).Enabled = true;
					((Control)radioButtonHauteurMesuree).Enabled = true;
					int intCommande3 = FormPrincipale.PontTalteNex.GetIntCommande(3);
					// Only 2 means a measured height; every other value, including 0, means up to
					// the ceiling.
					radioButtonHauteurPlafond.Checked = !( (int)intCommande3 == 2 ); 
					radioButtonHauteurMesuree.Checked = ( (int)intCommande3 == 2 );
					EnableAndCheck(btnHauteur, enumAction.CHANGE_HAUTEUR);
					if (((Control)btnHauteur).Enabled)
					{
						((Control)tbHauteur).Enabled = true;
						Com_Generic.SetNumeric(tbHauteur, enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(1));
						((Control)labelHauteur).Enabled = true;
					}
					else
					{
						((Control)tbHauteur).Enabled = false;
						((Control)tbHauteur).Text = "";
						((Control)labelHauteur).Enabled = false;
					}
					((Control)radioButtonLongueurAParoi).Enabled = true;
					((Control)radioButtonLongueurMesuree).Enabled = true;
					int intCommande4 = FormPrincipale.PontTalteNex.GetIntCommande(4);
					// As for height, only 2 means a measured length; every other value means up to
					// the walls.
					radioButtonLongueurAParoi.Checked = !( (int)intCommande4 == 2 ); 
					radioButtonLongueurMesuree.Checked = ( (int)intCommande4 == 2 );
					EnableAndCheck(btnLongueur, enumAction.CHANGE_LONGUEUR);
				}
				else if (intCommande > 0)
				{
					((Control)radioButtonBois).Enabled = false;
					((Control)radioButtonBeton).Enabled = false;
					((Control)radioButtonAcier).Enabled = false;
					((Control)radioButtonHauteurPlafond).Enabled = false;
					((Control)radioButtonHauteurMesuree).Enabled = false;
					((Control)btnHauteur).Enabled = false;
					btnHauteur.Pushed = false;
					((Control)labelHauteur).Enabled = false;
					((Control)tbHauteur).Enabled = false;
					((Control)tbHauteur).Text = "";
					((Control)radioButtonLongueurAParoi).Enabled = false;
					((Control)radioButtonLongueurMesuree).Enabled = false;
					((Control)btnLongueur).Enabled = false;
					btnLongueur.Pushed = false;
				}
				else
				{
					((Control)radioButtonBois).Enabled = true;
					((Control)radioButtonBeton).Enabled = true;
					((Control)radioButtonAcier).Enabled = true;
					((Control)radioButtonHauteurPlafond).Enabled = false;
					((Control)radioButtonHauteurMesuree).Enabled = false;
					((Control)btnHauteur).Enabled = false;
					btnHauteur.Pushed = false;
					((Control)labelHauteur).Enabled = false;
					((Control)tbHauteur).Enabled = false;
					((Control)tbHauteur).Text = "";
					((Control)radioButtonLongueurAParoi).Enabled = false;
					((Control)radioButtonLongueurMesuree).Enabled = false;
					((Control)btnLongueur).Enabled = false;
					btnLongueur.Pushed = false;
				}
			}
			else
			{
				groupBoxType.Enabled = false;
				groupBoxHauteur.Enabled = false;
				groupBoxLongueur.Enabled = false;
			}
			// Saved so that all_MouseLeave can restore this text after a hover hint.
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			((Control)labelAction).Text = m_strAction;
			m_bInMAJModificationCommande = false;
			return true;
		}

		public override ContextMenuStrip ObtenirLeMenuContextuel()
		{
			ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
			float value = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
			contextMenuStrip.Font = new System.Drawing.Font(contextMenuStrip.Font.Name, value);
			// With no menu entry added, null is returned and no menu is shown.
			if (RemplirMenuContextuel(ref contextMenuStrip, ResourceLoader.LoadString("IDS_SUPPRIMER"), ResourceLoader.LoadString("IDS_BTN_SUPPRIMER_SELECT"), btnSupprimer_Click, enumAction.SUPPRIMER) > 0)
			{
				return contextMenuStrip;
			}
			return null;
		}

		public override void ReceptionMesure(double dValeur)
		{
			// The height is pushed to the command only when AffecterValeur reports a value was
			// set; it then takes the same path as leaving the box.
			if (AffecterValeur(dValeur, enumTypeUnite.LONGUEUR, tbHauteur, null, null, null, null, null, null) > 0)
			{
				tbHauteur_Leave(null, null);
			}
		}

		public override void ConvertirUnite(enumTypeUnite eType, enumUnite eOldUnite, enumUnite eUnite)
		{
			if (eType == enumTypeUnite.LONGUEUR)
			{
				Com_Generic.Convertir(tbHauteur, enumTypeUnite.LONGUEUR, eOldUnite, eUnite);
			}
		}

		private void Com_Poutre_SizeChanged(object sender, EventArgs e)
		{
			Com_Generic_SizeChanged(sender, e);
			// The "ou" label starts 1 pixel right of btnHauteur and fills the gap up to tbHauteur.
			// With the designer layout: 31 + 56 + 1 = 88, and a width of 112 - 88 - 1 = 23.
			int num = ((Control)btnHauteur).Location.X + ((Control)btnHauteur).Size.Width + 1;
			((Control)labelHauteur).Location = new System.Drawing.Point(num, ((Control)btnHauteur).Location.Y - 2);
			((Control)labelHauteur).Size = new Size(((Control)tbHauteur).Location.X - num - 1, ((Control)btnHauteur).Size.Height - 2);
			((Control)btnLongueur).Size = new Size(((Control)btnHauteur).Size.Width, ((Control)btnHauteur).Size.Height);
		}

		private void all_MouseLeave(object sender, EventArgs e)
		{
			((Control)labelAction).Text = m_strAction;
		}

		private void mode_MouseEnter(object sender, EventArgs e)
		{
			((Control)labelAction).Text = ResourceLoader.LoadString("IDS_RADIO_MODE_POUTRE");
		}

		private void radioType_Enter(object sender, EventArgs e)
		{
			((Control)labelAction).Text = ResourceLoader.LoadString("IDS_RADIO_TYPE_POUTRE");
		}

		private void hauteur_MouseEnter(object sender, EventArgs e)
		{
			((Control)labelAction).Text = ResourceLoader.LoadString("IDS_RADIO_HAUTEUR_POUTRE");
		}

		private void longueur_MouseEnter(object sender, EventArgs e)
		{
			((Control)labelAction).Text = ResourceLoader.LoadString("IDS_RADIO_LONGUEUR_POUTRE");
		}

		public override bool EstUneCommandePourAppareil3D()
		{
			return true;
		}

		public override bool EnableMesureAppareil3D()
		{
			// Device measurement follows the permission for the length measure action.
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
			// A null reading only re-arms the next measurement request.
			if (infosLeica3D == null)
			{
				InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
				return;
			}
			// Both the XY and the Z target must be valid; otherwise nothing is sent.
			if (!infosLeica3D.XyCibleValide || !infosLeica3D.ZCibleValide)
			{
				FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ERREUR_MESURE_DISTO"));
			}
			else
			{
				InfosLeica3D.PasserCoordLeicaEnCoordonneesTalteNex(infosLeica3D.XCible, infosLeica3D.YCible, infosLeica3D.ZCible, out double pX, out double pY, out double pZ);
				// Slots 10, 11 and 12 receive X, Y and Z before the measure action reads them.
				FormPrincipale.PontTalteNex.SetDoubleCommande(10, pX);
				FormPrincipale.PontTalteNex.SetDoubleCommande(11, pY);
				FormPrincipale.PontTalteNex.SetDoubleCommande(12, pZ);
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALEUR_3D);
			}
			// Runs after both a rejected and an accepted reading, so the device is always asked
			// for the next measurement.
			InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
		}

		public override IntPtr PositionAppareil3DDoitEtreDansLaPiece()
		{
			// Returns the room only on the first call; every later call returns IntPtr.Zero.
			if (!m_bPositionAppareil3DTestee)
			{
				m_bPositionAppareil3DTestee = true;
				return m_dataPiece;
			}
			return IntPtr.Zero;
		}

		private void radioButtonModeCreation_CheckedChanged(object sender, EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MODE_CREATION);
		}

		private void radioButtonModeCopie_CheckedChanged(object sender, EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MODE_INSER);
		}

		private void radioButtonBois_CheckedChanged(object sender, EventArgs e)
		{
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
				// The ceiling option needs no measurement, so the panel is only refreshed.
				FormPrincipale.PontTalteNex.SetIntCommande(3, 1);
				MAJModificationCommande(false);
			}
		}

		private void radioButtonHauteurMesuree_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_bInMAJModificationCommande && ((RadioButton)sender).Checked)
			{
				// Choosing a measured height starts the measurement action directly instead of
				// refreshing the panel.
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
			// Empty, unparsable, zero or negative input clears the box and sends -1.0 instead of a
			// height. A valid value is converted from the current unit to the default unit before
			// it is sent.
			if (tbHauteur.GetValue(out double dValeur) && dValeur > 0.0)
			{
				dValeur = Unites.UniteCouranteVersDefaut(dValeur, enumTypeUnite.LONGUEUR);
				FormPrincipale.PontTalteNex.SetDoubleCommande(1, dValeur);
			}
			else
			{
				((Control)tbHauteur).Text = "";
				FormPrincipale.PontTalteNex.SetDoubleCommande(1, -1.0);
			}
			// Refresh runs on both paths so the box shows the value the command now holds.
			MAJModificationCommande(false);
		}

		private void radioButtonLongueurAParoi_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_bInMAJModificationCommande && ((RadioButton)sender).Checked)
			{
				FormPrincipale.PontTalteNex.SetIntCommande(4, 1);
				MAJModificationCommande(false);
			}
		}

		private void radioButtonLongueurMesuree_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_bInMAJModificationCommande && ((RadioButton)sender).Checked)
			{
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
				// Delete goes through the same permission check as the context menu entry.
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
			if (radioButtonModeCreation.Checked)
			{
				// These Checked setters run outside the refresh guard, so the type button that
				// becomes checked also writes its code back into int slot 2.
				int intCommande = FormPrincipale.PontTalteNex.GetIntCommande(2);
				radioButtonBois.Checked = ( (int)intCommande < 2 ); 
				radioButtonBeton.Checked = ( (int)intCommande == 2 ); 
				radioButtonAcier.Checked = ( (int)intCommande == 3 );
			}
		}

		private void btnAnnulerTout_Click(object sender, EventArgs e)
		{
			FinCommandeOuUndo(btnUndo_Click, btnUndo.Text);
		}

		private void btnValider_Click(object sender, EventArgs e)
		{
			FormPrincipale.THIS.FinCommande(true, false);
		}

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
			((Control)this).SuspendLayout();
			((Control)labelAction).Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			((Control)labelAction).BackColor = Color.DodgerBlue;
			((Control)labelAction).ForeColor = Color.White;
			labelAction.BorderStyle = BorderStyle.Fixed3D;
			((Control)labelAction).Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			((Control)labelAction).ImeMode = ImeMode.NoControl;
			((Control)labelAction).Location = new System.Drawing.Point(6, 283);
			((Control)labelAction).Name = "labelAction";
			helpProvider1.SetShowHelp((Control)labelAction, value: false);
			((Control)labelAction).Size = new Size(200, 42);
			((Control)labelAction).TabIndex = 7;
			((Control)btnUndo).Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			((ButtonBase)btnUndo).Image = (System.Drawing.Image)componentResourceManager.GetObject("btnUndo.Image");
			((Control)btnUndo).ImeMode = ImeMode.NoControl;
			((Control)btnUndo).Location = new System.Drawing.Point(6, 333);
			((Control)btnUndo).Name = "btnUndo";
			helpProvider1.SetShowHelp((Control)btnUndo, value: false);
			((Control)btnUndo).Size = new Size(200, 32);
			((Control)btnUndo).TabIndex = 6;
			((Control)btnUndo).Text = "Annuler dernière action";
			((ButtonBase)btnUndo).TextImageRelation = TextImageRelation.ImageBeforeText;
			((Control)btnUndo).Click += new EventHandler(btnUndo_Click);
			((Control)btnAnnulerTout).Anchor = AnchorStyles.Top | AnchorStyles.Right;
			((ButtonBase)btnAnnulerTout).Image = (System.Drawing.Image)componentResourceManager.GetObject("btnAnnulerTout.Image");
			((Control)btnAnnulerTout).ImeMode = ImeMode.NoControl;
			((Control)btnAnnulerTout).Location = new System.Drawing.Point(110, 372);
			((Control)btnAnnulerTout).Name = "btnAnnulerTout";
			helpProvider1.SetShowHelp((Control)btnAnnulerTout, value: false);
			((Control)btnAnnulerTout).Size = new Size(96, 32);
			((Control)btnAnnulerTout).TabIndex = 5;
			((Control)btnAnnulerTout).Text = "   Annuler";
			((ButtonBase)btnAnnulerTout).TextImageRelation = TextImageRelation.ImageBeforeText;
			((Control)btnAnnulerTout).Click += new EventHandler(btnAnnulerTout_Click);
			((ButtonBase)btnValider).Image = (System.Drawing.Image)componentResourceManager.GetObject("btnValider.Image");
			((Control)btnValider).ImeMode = ImeMode.NoControl;
			((Control)btnValider).Location = new System.Drawing.Point(6, 372);
			((Control)btnValider).Name = "btnValider";
			helpProvider1.SetShowHelp((Control)btnValider, value: false);
			((Control)btnValider).Size = new Size(96, 32);
			((Control)btnValider).TabIndex = 4;
			((Control)btnValider).Text = "   Valider";
			((ButtonBase)btnValider).TextImageRelation = TextImageRelation.ImageBeforeText;
			((Control)btnValider).Click += new EventHandler(btnValider_Click);
			helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			((Control)groupBoxType).Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			((Control)groupBoxType).Controls.Add((Control)(object)radioButtonAcier);
			((Control)groupBoxType).Controls.Add((Control)(object)radioButtonBeton);
			((Control)groupBoxType).Controls.Add((Control)(object)radioButtonBois);
			((Control)groupBoxType).Location = new System.Drawing.Point(6, 63);
			((Control)groupBoxType).Name = "groupBoxType";
			helpProvider1.SetShowHelp((Control)groupBoxType, value: false);
			((Control)groupBoxType).Size = new Size(200, 80);
			((Control)groupBoxType).TabIndex = 1;
			groupBoxType.TabStop = false;
			((Control)groupBoxType).Text = "Type ";
			((Control)groupBoxType).Leave += new EventHandler(all_MouseLeave);
			((Control)radioButtonAcier).Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			((Control)radioButtonAcier).ImeMode = ImeMode.NoControl;
			((Control)radioButtonAcier).Location = new System.Drawing.Point(11, 56);
			((Control)radioButtonAcier).Name = "radioButtonAcier";
			helpProvider1.SetShowHelp((Control)radioButtonAcier, value: true);
			((Control)radioButtonAcier).Size = new Size(183, 18);
			((Control)radioButtonAcier).TabIndex = 2;
			((Control)radioButtonAcier).Text = "Acier - Section IPN";
			radioButtonAcier.UseVisualStyleBackColor = true;
			radioButtonAcier.CheckedChanged += new EventHandler(radioButtonAcier_CheckedChanged);
			((Control)radioButtonAcier).MouseEnter += new EventHandler(radioType_Enter);
			((Control)radioButtonAcier).MouseLeave += new EventHandler(all_MouseLeave);
			((Control)radioButtonBeton).Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			((Control)radioButtonBeton).ImeMode = ImeMode.NoControl;
			((Control)radioButtonBeton).Location = new System.Drawing.Point(11, 36);
			((Control)radioButtonBeton).Name = "radioButtonBeton";
			helpProvider1.SetShowHelp((Control)radioButtonBeton, value: true);
			((Control)radioButtonBeton).Size = new Size(183, 18);
			((Control)radioButtonBeton).TabIndex = 1;
			((Control)radioButtonBeton).Text = "Béton - Section rectangulaire";
			radioButtonBeton.UseVisualStyleBackColor = true;
			radioButtonBeton.CheckedChanged += new EventHandler(radioButtonBeton_CheckedChanged);
			((Control)radioButtonBeton).MouseEnter += new EventHandler(radioType_Enter);
			((Control)radioButtonBeton).MouseLeave += new EventHandler(all_MouseLeave);
			((Control)radioButtonBois).Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			radioButtonBois.Checked = true;
			((Control)radioButtonBois).Location = new System.Drawing.Point(11, 16);
			((Control)radioButtonBois).Name = "radioButtonBois";
			((Control)radioButtonBois).Size = new Size(183, 18);
			((Control)radioButtonBois).TabIndex = 0;
			radioButtonBois.TabStop = true;
			((Control)radioButtonBois).Text = "Bois - Section rectangulaire";
			radioButtonBois.UseVisualStyleBackColor = true;
			radioButtonBois.CheckedChanged += new EventHandler(radioButtonBois_CheckedChanged);
			((Control)radioButtonBois).MouseEnter += new EventHandler(radioType_Enter);
			((Control)radioButtonBois).MouseLeave += new EventHandler(all_MouseLeave);
			((Control)radioButtonHauteurMesuree).ImeMode = ImeMode.NoControl;
			((Control)radioButtonHauteurMesuree).Location = new System.Drawing.Point(11, 36);
			((Control)radioButtonHauteurMesuree).Name = "radioButtonHauteurMesuree";
			helpProvider1.SetShowHelp((Control)radioButtonHauteurMesuree, value: true);
			((Control)radioButtonHauteurMesuree).Size = new Size(15, 18);
			((Control)radioButtonHauteurMesuree).TabIndex = 1;
			radioButtonHauteurMesuree.UseVisualStyleBackColor = true;
			radioButtonHauteurMesuree.CheckedChanged += new EventHandler(radioButtonHauteurMesuree_CheckedChanged);
			((Control)radioButtonHauteurMesuree).MouseEnter += new EventHandler(hauteur_MouseEnter);
			((Control)radioButtonHauteurMesuree).MouseLeave += new EventHandler(all_MouseLeave);
			((Control)tbHauteur).Anchor = AnchorStyles.Top | AnchorStyles.Right;
			((Control)tbHauteur).Location = new System.Drawing.Point(112, 35);
			((Control)tbHauteur).Name = "tbHauteur";
			helpProvider1.SetShowHelp((Control)tbHauteur, value: false);
			((Control)tbHauteur).Size = new Size(60, 20);
			((Control)tbHauteur).TabIndex = 3;
			((Control)tbHauteur).Leave += new EventHandler(tbHauteur_Leave);
			((Control)tbHauteur).MouseEnter += new EventHandler(hauteur_MouseEnter);
			((Control)tbHauteur).MouseLeave += new EventHandler(all_MouseLeave);
			((Control)groupBoxLongueur).Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			((Control)groupBoxLongueur).Controls.Add((Control)(object)btnLongueur);
			((Control)groupBoxLongueur).Controls.Add((Control)(object)radioButtonLongueurMesuree);
			((Control)groupBoxLongueur).Controls.Add((Control)(object)radioButtonLongueurAParoi);
			((Control)groupBoxLongueur).Location = new System.Drawing.Point(6, 211);
			((Control)groupBoxLongueur).Name = "groupBoxLongueur";
			helpProvider1.SetShowHelp((Control)groupBoxLongueur, value: true);
			((Control)groupBoxLongueur).Size = new Size(200, 62);
			((Control)groupBoxLongueur).TabIndex = 3;
			groupBoxLongueur.TabStop = false;
			((Control)groupBoxLongueur).Text = "Longueur ";
			((ButtonWithStyle)btnLongueur).AlwaysDrawBorder = true;
			((Control)btnLongueur).Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			btnLongueur.ButtonStyle = ButtonStyle.ToggleButton;
			((Control)btnLongueur).Location = new System.Drawing.Point(30, 35);
			((Control)btnLongueur).Name = "btnLongueur";
			((ButtonWithStyle)btnLongueur).Selectable = false;
			helpProvider1.SetShowHelp((Control)btnLongueur, value: false);
			((Control)btnLongueur).Size = new Size(56, 20);
			((Control)btnLongueur).TabIndex = 2;
			((Control)btnLongueur).Text = "Mesurer";
			((Control)btnLongueur).Click += new EventHandler(btnLongueur_Click);
			((Control)btnLongueur).MouseEnter += new EventHandler(longueur_MouseEnter);
			((Control)btnLongueur).MouseLeave += new EventHandler(all_MouseLeave);
			((Control)radioButtonLongueurMesuree).ImeMode = ImeMode.NoControl;
			((Control)radioButtonLongueurMesuree).Location = new System.Drawing.Point(11, 36);
			((Control)radioButtonLongueurMesuree).Name = "radioButtonLongueurMesuree";
			helpProvider1.SetShowHelp((Control)radioButtonLongueurMesuree, value: true);
			((Control)radioButtonLongueurMesuree).Size = new Size(76, 18);
			((Control)radioButtonLongueurMesuree).TabIndex = 1;
			radioButtonLongueurMesuree.UseVisualStyleBackColor = true;
			radioButtonLongueurMesuree.CheckedChanged += new EventHandler(radioButtonLongueurMesuree_CheckedChanged);
			((Control)radioButtonLongueurMesuree).MouseEnter += new EventHandler(longueur_MouseEnter);
			((Control)radioButtonLongueurMesuree).MouseLeave += new EventHandler(all_MouseLeave);
			((Control)radioButtonLongueurAParoi).Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			radioButtonLongueurAParoi.Checked = true;
			((Control)radioButtonLongueurAParoi).ImeMode = ImeMode.NoControl;
			((Control)radioButtonLongueurAParoi).Location = new System.Drawing.Point(11, 16);
			((Control)radioButtonLongueurAParoi).Name = "radioButtonLongueurAParoi";
			helpProvider1.SetShowHelp((Control)radioButtonLongueurAParoi, value: true);
			((Control)radioButtonLongueurAParoi).Size = new Size(183, 18);
			((Control)radioButtonLongueurAParoi).TabIndex = 0;
			radioButtonLongueurAParoi.TabStop = true;
			((Control)radioButtonLongueurAParoi).Text = "Jusqu'aux parois de la pièce";
			radioButtonLongueurAParoi.UseVisualStyleBackColor = true;
			radioButtonLongueurAParoi.CheckedChanged += new EventHandler(radioButtonLongueurAParoi_CheckedChanged);
			((Control)radioButtonLongueurAParoi).MouseEnter += new EventHandler(longueur_MouseEnter);
			((Control)radioButtonLongueurAParoi).MouseLeave += new EventHandler(all_MouseLeave);
			((ButtonWithStyle)btnHauteur).AlwaysDrawBorder = true;
			btnHauteur.ButtonStyle = ButtonStyle.ToggleButton;
			((Control)btnHauteur).Location = new System.Drawing.Point(31, 35);
			((Control)btnHauteur).Name = "btnHauteur";
			((ButtonWithStyle)btnHauteur).Selectable = false;
			helpProvider1.SetShowHelp((Control)btnHauteur, value: false);
			((Control)btnHauteur).Size = new Size(56, 20);
			((Control)btnHauteur).TabIndex = 2;
			((Control)btnHauteur).Text = "Mesurer";
			((Control)btnHauteur).Click += new EventHandler(btnHauteur_Click);
			((Control)btnHauteur).MouseEnter += new EventHandler(hauteur_MouseEnter);
			((Control)btnHauteur).MouseLeave += new EventHandler(all_MouseLeave);
			((Control)groupBoxMode).Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			((Control)groupBoxMode).Controls.Add((Control)(object)radioButtonModeCopie);
			((Control)groupBoxMode).Controls.Add((Control)(object)radioButtonModeCreation);
			((Control)groupBoxMode).Location = new System.Drawing.Point(6, 0);
			((Control)groupBoxMode).Name = "groupBoxMode";
			helpProvider1.SetShowHelp((Control)groupBoxMode, value: false);
			((Control)groupBoxMode).Size = new Size(200, 60);
			((Control)groupBoxMode).TabIndex = 0;
			groupBoxMode.TabStop = false;
			((Control)groupBoxMode).Text = "Mode ";
			((Control)radioButtonModeCopie).Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			((Control)radioButtonModeCopie).ImeMode = ImeMode.NoControl;
			((Control)radioButtonModeCopie).Location = new System.Drawing.Point(11, 36);
			((Control)radioButtonModeCopie).Name = "radioButtonModeCopie";
			helpProvider1.SetShowHelp((Control)radioButtonModeCopie, value: true);
			((Control)radioButtonModeCopie).Size = new Size(183, 18);
			((Control)radioButtonModeCopie).TabIndex = 1;
			((Control)radioButtonModeCopie).Text = "Copie de la sélection";
			radioButtonModeCopie.UseVisualStyleBackColor = true;
			radioButtonModeCopie.CheckedChanged += new EventHandler(radioButtonModeCopie_CheckedChanged);
			((Control)radioButtonModeCopie).MouseEnter += new EventHandler(mode_MouseEnter);
			((Control)radioButtonModeCopie).MouseLeave += new EventHandler(all_MouseLeave);
			((Control)radioButtonModeCreation).Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			radioButtonModeCreation.Checked = true;
			((Control)radioButtonModeCreation).ImeMode = ImeMode.NoControl;
			((Control)radioButtonModeCreation).Location = new System.Drawing.Point(11, 16);
			((Control)radioButtonModeCreation).Name = "radioButtonModeCreation";
			helpProvider1.SetShowHelp((Control)radioButtonModeCreation, value: true);
			((Control)radioButtonModeCreation).Size = new Size(183, 18);
			((Control)radioButtonModeCreation).TabIndex = 0;
			radioButtonModeCreation.TabStop = true;
			((Control)radioButtonModeCreation).Text = "Création / Modification";
			radioButtonModeCreation.UseVisualStyleBackColor = true;
			radioButtonModeCreation.CheckedChanged += new EventHandler(radioButtonModeCreation_CheckedChanged);
			((Control)radioButtonModeCreation).MouseEnter += new EventHandler(mode_MouseEnter);
			((Control)radioButtonModeCreation).MouseLeave += new EventHandler(all_MouseLeave);
			((Control)groupBoxHauteur).Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			((Control)groupBoxHauteur).Controls.Add((Control)(object)btnHauteur);
			((Control)groupBoxHauteur).Controls.Add((Control)(object)labelHauteur);
			((Control)groupBoxHauteur).Controls.Add((Control)(object)tbHauteur);
			((Control)groupBoxHauteur).Controls.Add((Control)(object)radioButtonHauteurMesuree);
			((Control)groupBoxHauteur).Controls.Add((Control)(object)radioButtonHauteurPlafond);
			((Control)groupBoxHauteur).Location = new System.Drawing.Point(6, 146);
			((Control)groupBoxHauteur).Name = "groupBoxHauteur";
			((Control)groupBoxHauteur).Size = new Size(200, 62);
			((Control)groupBoxHauteur).TabIndex = 2;
			groupBoxHauteur.TabStop = false;
			((Control)groupBoxHauteur).Text = "Hauteur ";
			((Control)labelHauteur).Location = new System.Drawing.Point(90, 39);
			((Control)labelHauteur).Name = "labelHauteur";
			((Control)labelHauteur).Size = new Size(20, 18);
			((Control)labelHauteur).TabIndex = 4;
			((Control)labelHauteur).Text = "ou";
			labelHauteur.TextAlign = ContentAlignment.TopCenter;
			((Control)labelHauteur).MouseEnter += new EventHandler(hauteur_MouseEnter);
			((Control)labelHauteur).MouseLeave += new EventHandler(all_MouseLeave);
			((Control)radioButtonHauteurPlafond).Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			radioButtonHauteurPlafond.Checked = true;
			((Control)radioButtonHauteurPlafond).Location = new System.Drawing.Point(11, 16);
			((Control)radioButtonHauteurPlafond).Name = "radioButtonHauteurPlafond";
			((Control)radioButtonHauteurPlafond).Size = new Size(183, 18);
			((Control)radioButtonHauteurPlafond).TabIndex = 0;
			radioButtonHauteurPlafond.TabStop = true;
			((Control)radioButtonHauteurPlafond).Text = "Jusqu'au plafond";
			radioButtonHauteurPlafond.UseVisualStyleBackColor = true;
			radioButtonHauteurPlafond.CheckedChanged += new EventHandler(radioButtonHauteurPlafond_CheckedChanged);
			((Control)radioButtonHauteurPlafond).MouseEnter += new EventHandler(hauteur_MouseEnter);
			((Control)radioButtonHauteurPlafond).MouseLeave += new EventHandler(all_MouseLeave);
			((Form)this).AutoScaleBaseSize = new Size(5, 13);
			((ScrollableControl)this).AutoScroll = true;
			((Form)this).ClientSize = new Size(214, 540);
			((Form)this).ControlBox = false;
			((Control)this).Controls.Add((Control)(object)groupBoxMode);
			((Control)this).Controls.Add((Control)(object)groupBoxLongueur);
			((Control)this).Controls.Add((Control)(object)groupBoxHauteur);
			((Control)this).Controls.Add((Control)(object)groupBoxType);
			((Control)this).Controls.Add((Control)labelAction);
			((Control)this).Controls.Add((Control)btnUndo);
			((Control)this).Controls.Add((Control)btnAnnulerTout);
			((Control)this).Controls.Add((Control)btnValider);
			((Form)this).FormBorderStyle = FormBorderStyle.None;
			helpProvider1.SetHelpKeyword((Control)this, "Web_Poutre.htm");
			helpProvider1.SetHelpNavigator((Control)this, HelpNavigator.Topic);
			((Form)this).MaximizeBox = false;
			((Form)this).MinimizeBox = false;
			((Control)this).Name = "Com_Poutre";
			helpProvider1.SetShowHelp((Control)this, value: true);
			((Form)this).ShowInTaskbar = false;
			((Control)this).Text = "Les poutres";
			((Control)this).SizeChanged += new EventHandler(Com_Poutre_SizeChanged);
			((Control)this).KeyDown += new KeyEventHandler(Com_Poutre_KeyDown);
			groupBoxType.ResumeLayout(false);
			groupBoxLongueur.ResumeLayout(false);
			groupBoxMode.ResumeLayout(false);
			groupBoxHauteur.ResumeLayout(false);
			((Control)groupBoxHauteur).PerformLayout();
			((Control)this).ResumeLayout(false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
