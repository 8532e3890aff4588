/*
 * A command side panel edits one opening through FormPrincipale.PontTalteNex, using numbered int
 * and double slots and enumAction values. Each control handler writes its slot, sends the matching
 * action, and usually calls MAJModificationCommande(false). virtualModificationCommande goes the
 * other way: it copies the allowed actions, slot values and prompt text back into the controls.
 * m_bInMAJModificationCommande keeps those writes from being sent back to the command. Measures
 * from a distance meter or a 3D device reach the same slots through ReceptionMesure and
 * ReceptionLeica3D.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static VizaLien.VizaPont;
using Commun;
using Commun.Various.AppSettings.Profile;

namespace TalteNex.Forms
{
	/// <summary>
	/// Side panel of the simple openings (enumCommande.DESSIN_OUVERTURES_SIMPLES, room view): a
	/// door or a window (PORTE / FENETRE, int slot 1 is 1 for a door), its opening leaf (int slot
	/// 2), its width, height and sill (double slots 1 to 3, PLACE_EDIT1 to 3). The opening is
	/// placed on a wall of the room in the view. Built on the opening tab of
	/// Com_DessinOuvertureEmbrasure, without the reveal.
	/// </summary>
	public class Com_DessinOuverture : Com_Generic
	{
		/// <summary>
		/// True only while virtualModificationCommande is filling the controls; the switch and
		/// combo handlers return at once while it is set.
		/// </summary>
		private bool m_bInMAJModificationCommande;
		/// <summary>
		/// Room handle given by the creator. It is returned once to the 3D device logic and used
		/// after validation to refresh the room image; IntPtr.Zero skips that refresh.
		/// </summary>
		private IntPtr m_dataPiece;
		/// <summary>
		/// One-shot flag: false until PositionAppareil3DDoitEtreDansLaPiece has handed out the room
		/// once.
		/// </summary>
		private bool m_bPositionAppareil3DTestee;

		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnAnnulerTout;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.GroupBox groupBoxType;
		private Telerik.WinControls.UI.RadToggleSwitch radSwitchPorteFen;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBoxOuvrant;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnSens;
		private System.Windows.Forms.GroupBox groupBoxDim;
		private System.Windows.Forms.Label label2;
		private Commun.XD2Components.Controls.ValidatedNumericEdit tbLargeur;
		private System.Windows.Forms.Label label3;
		private Commun.XD2Components.Controls.ValidatedNumericEdit tbHauteur;
		private System.Windows.Forms.Label label4;
		private Commun.XD2Components.Controls.ValidatedNumericEdit tbAllege;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.ComponentModel.IContainer components;

		public Com_DessinOuverture(IntPtr dataPiece)
		{
			InitializeComponent();
			m_dataPiece = dataPiece;
			m_bInMAJModificationCommande = false;
			m_bPositionAppareil3DTestee = false;

			// Only images that are Bitmaps get magenta made transparent; a null or non-bitmap
			// image is left as designed.
			Bitmap bmp = btnUndo.Image as Bitmap;
			if (bmp != null)
				bmp.MakeTransparent(Color.Magenta);
			bmp = btnValider.Image as Bitmap;
			if (bmp != null)
				bmp.MakeTransparent(Color.Magenta);
			bmp = btnAnnulerTout.Image as Bitmap;
			if (bmp != null)
				bmp.MakeTransparent(Color.Magenta);

			// Width and height must be > 0; the sill may be 0.
			bool bNumerique = FormPrincipale.M_iniParam.GetValue("Interface", "AfficherClavierNumerique", 0) != 0;
			// All three fields get 3 decimals, double input and the same keyboard setting: a
			// nonzero ini value shows the numeric keyboard, and the default 0 hides it.
			tbLargeur.SetChiffresApresVirgule(3);
			tbLargeur.SetNumericKeyboard(bNumerique);
			tbLargeur.SetInputType(Commun.XD2Components.Controls.NumericEdit.NumericEditType.Double);
			tbLargeur.SetIntervalValue(Commun.XD2Components.Controls.NumericEdit.IntervalEditType.Positive);
			tbHauteur.SetChiffresApresVirgule(3);
			tbHauteur.SetNumericKeyboard(bNumerique);
			tbHauteur.SetInputType(Commun.XD2Components.Controls.NumericEdit.NumericEditType.Double);
			tbHauteur.SetIntervalValue(Commun.XD2Components.Controls.NumericEdit.IntervalEditType.Positive);
			tbAllege.SetChiffresApresVirgule(3);
			tbAllege.SetNumericKeyboard(bNumerique);
			tbAllege.SetInputType(Commun.XD2Components.Controls.NumericEdit.NumericEditType.Double);
			tbAllege.SetIntervalValue(Commun.XD2Components.Controls.NumericEdit.IntervalEditType.PositiveOrNull);

			// The first fill of the controls comes from the command. It runs after the guard flag
			// is cleared above, since a true flag would make it return false at once.
			MAJModificationCommande(false);

			//On regarde si on peut ouvrir la fenetre de mesure 3D
			if (FormPrincipale.THIS.UnAppareil3DEstActifEtConnecte(0))
				ActivationAppareil3D();

			//On réajuste les boutons
			int nVolume = Width - (this.btnValider.Width + this.btnAnnulerTout.Width);
			// nVolume is the width left over beside the two buttons. If Width is 214 and both
			// buttons are 96 wide, nVolume is 22, so each button is registered with factor 0.5 and
			// offset -11.
			AddCtrlDynamicWidth(btnValider, 0.5, -0.5 * nVolume);
			AddCtrlDynamicWidth(btnAnnulerTout, 0.5, -0.5 * nVolume);

			SetLabelForTooltips(labelAction);
		}

		/// <summary>
		/// Returns 0 to keep the panel open while a measure is still being entered: the pending
		/// value is completed through the measure-completion command. Returns 1 otherwise.
		/// </summary>
		public override short FinDialog(bool bValider)
		{
			// The measure-completion path applies only to a validation while no overlaid command
			// is running; an unset EntreeAutoMesure counts as on (default 1).
			if (bValider && FormPrincipale.THIS.CommandeSuperposeeEncours() == false)
			{
				if (FormPrincipale.PontTalteNex.EntreeMesureCommandeEnCours() &&
					FormPrincipale.M_iniParam.GetValue("General", "EntreeAutoMesure", 1) != 0)
				{
					FormPrincipale.THIS.DebutCommande(enumCommande.COMPLETER_MESURES, IntPtr.Zero, 0);
					return 0;
				}
			}
			return 1;
		}

		public override void RetourCommandeSuperposee()
		{
			// Once an overlaid command ends, the size-changed layout handler is run again with
			// null arguments to lay the panel out afresh.
			Com_Generic_SizeChanged(null, null);
		}

		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			// Re-entrancy guard: the writes below raise the controls' change handlers, which
			// return early while it is set.
			if (m_bInMAJModificationCommande) return false;
			m_bInMAJModificationCommande = true;

			MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);

			// Porte ou fenêtre
			EnableAndCheck(radSwitchPorteFen, enumAction.PORTE);
			// A state of 2 means the door action is the active one. Setting the switch raises
			// ValueChanged, which returns early because the guard is set.
			bool bPorte = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.PORTE) == 2;
			radSwitchPorteFen.Value = bPorte;

			// The door list has 3 leaves and the window list adds the fixed one. The list is
			// rebuilt only when the wrong one is loaded, so the selection survives a refresh.
			if ((bPorte && comboBoxOuvrant.Items.Count != 3) || (!bPorte && comboBoxOuvrant.Items.Count != 4))
			{
				comboBoxOuvrant.Items.Clear();
				comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_SIMPLE_GOND_GAUCHE"));
				comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_SIMPLE_GOND_DROITE"));
				comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_OUVRANT_DOUBLE"));
				if (!bPorte)
					comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_FIXE"));
			}
			// A negative leaf disables the combo.
			int iOuvrant = FormPrincipale.PontTalteNex.GetIntCommande(2);
			// A leaf index at or past the list length leaves the selection alone. For example,
			// leaf 3 is valid in the four-item window list but not in the three-item door list.
			// Comparing with SelectedIndex avoids re-raising SelectedIndexChanged for the same
			// value.
			comboBoxOuvrant.Enabled = iOuvrant >= 0;
			if (iOuvrant >= 0 && iOuvrant < comboBoxOuvrant.Items.Count && iOuvrant != comboBoxOuvrant.SelectedIndex)
				comboBoxOuvrant.SelectedIndex = iOuvrant;

			EnableAndCheck(btnSens, enumAction.INVERSER_SENS);

			// Dimensions
			EnableAndCheck(tbLargeur, enumAction.PLACE_EDIT1);
			// Double slots 1, 2 and 3 map to width, height and sill in that order.
			// EnvoyerDimension and ReceptionMesure use the same mapping, so changing one requires
			// changing the others.
			SetNumeric(tbLargeur, enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(1));
			EnableAndCheck(tbHauteur, enumAction.PLACE_EDIT2);
			SetNumeric(tbHauteur, enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(2));
			EnableAndCheck(tbAllege, enumAction.PLACE_EDIT3);
			SetNumeric(tbAllege, enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(3));

			// Stored so that all_MouseLeave can put the command prompt back after a hover hint has
			// replaced it.
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;
			m_bInMAJModificationCommande = false;
			return true;
		}

		public override void ReceptionMesure(double dValeur)
		{
			// The measure goes to the focused field, or the first one; that field is then sent.
			switch (AffecterValeur(dValeur, enumTypeUnite.LONGUEUR, tbLargeur, tbHauteur, tbAllege))
			{
				case 1:
					tbLargeur_Leave(null, null);
					break;
				case 2:
					tbHauteur_Leave(null, null);
					break;
				case 3:
					tbAllege_Leave(null, null);
					break;
			}
		}

		public override void ConvertirUnite(enumTypeUnite eType, enumUnite eOldUnite, enumUnite eUnite)
		{
			// All three fields hold lengths, so a change of any other unit type leaves them
			// untouched.
			if (eType == enumTypeUnite.LONGUEUR)
			{
				Convertir(tbLargeur, eType, eOldUnite, eUnite);
				Convertir(tbHauteur, eType, eOldUnite, eUnite);
				Convertir(tbAllege, eType, eOldUnite, eUnite);
			}
		}

		public override ContextMenuStrip ObtenirLeMenuContextuel()
		{
			ContextMenuStrip cms = new ContextMenuStrip();
			// The menu font size comes from the ini, with 8 as the default.
			int nTailleRef = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
			cms.Font = new Font(cms.Font.Name, nTailleRef);

			// Bouton 1: Sens d'ouverture
			int nb1 = this.RemplirMenuContextuel(ref cms,
				ResourceLoader.LoadString("IDS_SENS_OUVERTURE"),
				ResourceLoader.LoadString("IDS_BTN_SENS_OUV"),
				btnSens_Click, enumAction.INVERSER_SENS);

			cms.Items.Add(new ToolStripSeparator());

			// Bouton 2: Supprimer
			int nb2 = this.RemplirMenuContextuel(ref cms,
				ResourceLoader.LoadString("IDS_SUPPRIMER"),
				ResourceLoader.LoadString("IDS_BTN_SUPP_OBJET"),
				btnSupprimer_Click, enumAction.SUPPRIMER);
			// No menu when neither entry is usable.
			if (nb1 + nb2 <= 0)
				cms = null;
			return cms;
		}

		#region Appareil 3D
		public override bool EstUneCommandePourAppareil3D()
		{ return true; }

		public override bool EnableMesureAppareil3D()
		{
			// A VALEUR_3D state above 0 means the command currently accepts a 3D point.
			return FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALEUR_3D) > 0;
		}

		public override bool EnableDeplaceAppareil3D()
		{ return true; }

		public override void ActivationAppareil3D()
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.ACTIVE_3D);
		}

		public override IntPtr PositionAppareil3DDoitEtreDansLaPiece()
		{
			// Only the first call returns the room.
			if (m_bPositionAppareil3DTestee == false)
			{
				m_bPositionAppareil3DTestee = true;
				return m_dataPiece;
			}
			return IntPtr.Zero;
		}

		public override void ReceptionLeica3D(InfosLeica3D infosLeica3D)
		{
			if (infosLeica3D != null)
			{
				// Both the horizontal and the vertical parts of the target must be valid;
				// otherwise no slot is written and an error message is shown.
				if (infosLeica3D.XyCibleValide && infosLeica3D.ZCibleValide)
				{
					double x, y, z;
					// Double slots 10 to 12 take the point in the plan's frame before the action
					// that reads them.
					InfosLeica3D.PasserCoordLeicaEnCoordonneesTalteNex(infosLeica3D.XCible, infosLeica3D.YCible, infosLeica3D.ZCible, out x, out y, out z);
					FormPrincipale.PontTalteNex.SetDoubleCommande(10, x);
					FormPrincipale.PontTalteNex.SetDoubleCommande(11, y);
					FormPrincipale.PontTalteNex.SetDoubleCommande(12, z);
					FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALEUR_3D);
				}
				else
					FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ERREUR_MESURE_DISTO"));
			}
			// The device is re-armed on every path.
			InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
		}
		#endregion

		#region Evenements
		void all_MouseLeave(object sender, EventArgs e)
		{
			// Undoes every MouseEnter hint by showing the prompt saved by the last refresh.
			labelAction.Text = m_strAction;
		}

		void radSwitchPorteFen_MouseEnter(object sender, EventArgs e)
		{ labelAction.Text = ResourceLoader.LoadString("IDS_PORTE_OU_FENETRE"); }
		void comboBoxOuvrant_MouseEnter(object sender, EventArgs e)
		{ labelAction.Text = ResourceLoader.LoadString("IDS_COMBO_OUVRANT_OUV"); }
		void btnSens_MouseEnter(object sender, EventArgs e)
		{ labelAction.Text = ResourceLoader.LoadString("IDS_BTN_SENS_OUV"); }
		void tbLargeur_MouseEnter(object sender, EventArgs e)
		{ labelAction.Text = ResourceLoader.LoadString("IDS_EDIT_LARGEUR_OUV"); }
		void tbHauteur_MouseEnter(object sender, EventArgs e)
		{ labelAction.Text = ResourceLoader.LoadString("IDS_EDIT_HAUTEUR_OUV"); }
		void tbAllege_MouseEnter(object sender, EventArgs e)
		{ labelAction.Text = ResourceLoader.LoadString("IDS_ALLEGE"); }

		void radSwitchPorteFen_ValueChanged(object sender, EventArgs e)
		{
			if (m_bInMAJModificationCommande) return;
			// On means door, off means window.
			FormPrincipale.PontTalteNex.SetActionCommande(radSwitchPorteFen.Value ? enumAction.PORTE : enumAction.FENETRE);
		}

		void comboBoxOuvrant_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bInMAJModificationCommande) return;
			// The selected index is written as the leaf value, the same index the refresh reads
			// back from int slot 2. The refresh then re-syncs the list, which may change type.
			FormPrincipale.PontTalteNex.SetIntCommande(2, comboBoxOuvrant.SelectedIndex);
			MAJModificationCommande(false);
		}

		void btnSens_Click(object sender, EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.INVERSER_SENS);
		}

		/// <summary>
		/// Each field sends its value in the default unit before its action; a value that does not
		/// parse sends -1, and the refresh shows what the command kept.
		/// </summary>
		void EnvoyerDimension(Commun.XD2Components.Controls.NumericEdit tb, int iSlot, enumAction eAction)
		{
			double dValeur;
			if (tb.GetValue(out dValeur))
				FormPrincipale.PontTalteNex.SetDoubleCommande(iSlot, Unites.UniteCouranteVersDefaut(dValeur, enumTypeUnite.LONGUEUR));
			else
				FormPrincipale.PontTalteNex.SetDoubleCommande(iSlot, -1);
			// The slot is written before the action is sent, so the command reads the new value.
			// The refresh then shows what the command accepted.
			FormPrincipale.PontTalteNex.SetActionCommande(eAction);
			MAJModificationCommande(false);
		}

		/// <summary>
		/// These handlers ignore both arguments, which lets ReceptionMesure call them with nulls to
		/// send a measured value.
		/// </summary>
		void tbLargeur_Leave(object bidon1, EventArgs bidon2)
		{ EnvoyerDimension(tbLargeur, 1, enumAction.PLACE_EDIT1); }
		void tbHauteur_Leave(object bidon1, EventArgs bidon2)
		{ EnvoyerDimension(tbHauteur, 2, enumAction.PLACE_EDIT2); }
		void tbAllege_Leave(object bidon1, EventArgs bidon2)
		{ EnvoyerDimension(tbAllege, 3, enumAction.PLACE_EDIT3); }

		void Com_DessinOuverture_KeyDown(object sender, KeyEventArgs e)
		{
			// Only the Delete key is handled here; other keys pass through unchanged.
			if (e.KeyCode == Keys.Delete)
			{
				bool bEnabled, bChecked;
				this.GetEnableAndCheck(enumAction.SUPPRIMER, out bEnabled, out bChecked);
				// Delete acts only when the delete action is enabled, as the menu entry.
				if (bEnabled)
					btnSupprimer_Click(sender, e);
			}
		}

		void btnSupprimer_Click(object sender, EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.SUPPRIMER);
		}

		void btnUndo_Click(object sender, EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
		}

		void btnAnnulerTout_Click(object sender, EventArgs e)
		{
			FinCommandeOuUndo(btnUndo_Click, btnUndo.Text);
		}

		void btnValider_Click(object sender, EventArgs e)
		{
			// The room image in the project tree is refreshed once the command is validated.
			if (FormPrincipale.THIS.FinCommande(true, false) > -1 && m_dataPiece != IntPtr.Zero)
			{
				// The room's image is updated only when the PIECE list holds a non-null first
				// entry; a null, empty or zeroed list skips the tree refresh. A FinCommande result
				// below 0 skips everything.
				IntPtr[] pListe = FormPrincipale.PontTalteNex.GetListeItems(enumTypeObjet.PIECE, m_dataPiece);
				if (pListe != null && pListe.Length > 0 && pListe[0] != IntPtr.Zero)
				{
					TreeProjet tp = FormPrincipale.THIS.GetTreeProjet();
					if (tp != null)
						tp.MajImagesPieces(pListe[0]);
				}
			}
		}
		#endregion

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// The event wiring here links every control to its handler. Leave on each numeric field
		/// sends its value, MouseEnter shows a hint and MouseLeave restores the prompt, and the
		/// form's KeyDown handles Delete.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_DessinOuverture));
			this.labelAction = new System.Windows.Forms.Label();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnAnnulerTout = new System.Windows.Forms.Button();
			this.btnValider = new System.Windows.Forms.Button();
			this.groupBoxType = new System.Windows.Forms.GroupBox();
			this.radSwitchPorteFen = new Telerik.WinControls.UI.RadToggleSwitch();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBoxOuvrant = new System.Windows.Forms.ComboBox();
			this.btnSens = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.groupBoxDim = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tbLargeur = new Commun.XD2Components.Controls.ValidatedNumericEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.tbHauteur = new Commun.XD2Components.Controls.ValidatedNumericEdit();
			this.label4 = new System.Windows.Forms.Label();
			this.tbAllege = new Commun.XD2Components.Controls.ValidatedNumericEdit();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBoxType.SuspendLayout();
			this.groupBoxDim.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxType
			// 
			this.groupBoxType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxType.Location = new System.Drawing.Point(6, 0);
			this.groupBoxType.Name = "groupBoxType";
			this.helpProvider1.SetShowHelp(this.groupBoxType, false);
			this.groupBoxType.Size = new System.Drawing.Size(200, 112);
			this.groupBoxType.TabIndex = 0;
			this.groupBoxType.Text = "Type d'ouverture";
			this.groupBoxType.TabStop = false;
			this.groupBoxType.Controls.Add(this.radSwitchPorteFen);
			this.groupBoxType.Controls.Add(this.label1);
			this.groupBoxType.Controls.Add(this.comboBoxOuvrant);
			this.groupBoxType.Controls.Add(this.btnSens);
			// 
			// radSwitchPorteFen
			// 
			this.radSwitchPorteFen.Location = new System.Drawing.Point(12, 18);
			this.radSwitchPorteFen.Name = "radSwitchPorteFen";
			this.helpProvider1.SetShowHelp(this.radSwitchPorteFen, false);
			this.radSwitchPorteFen.Size = new System.Drawing.Size(100, 24);
			this.radSwitchPorteFen.TabIndex = 1;
			this.radSwitchPorteFen.ValueChanged += new System.EventHandler(this.radSwitchPorteFen_ValueChanged);
			this.radSwitchPorteFen.MouseEnter += new System.EventHandler(this.radSwitchPorteFen_MouseEnter);
			this.radSwitchPorteFen.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 50);
			this.label1.Name = "label1";
			this.helpProvider1.SetShowHelp(this.label1, false);
			this.label1.Size = new System.Drawing.Size(60, 20);
			this.label1.TabIndex = 2;
			this.label1.Text = "Ouvrant :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxOuvrant
			// 
			this.comboBoxOuvrant.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.comboBoxOuvrant.Location = new System.Drawing.Point(70, 50);
			this.comboBoxOuvrant.Name = "comboBoxOuvrant";
			this.helpProvider1.SetShowHelp(this.comboBoxOuvrant, false);
			this.comboBoxOuvrant.Size = new System.Drawing.Size(118, 21);
			this.comboBoxOuvrant.TabIndex = 3;
			this.comboBoxOuvrant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxOuvrant.SelectedIndexChanged += new System.EventHandler(this.comboBoxOuvrant_SelectedIndexChanged);
			this.comboBoxOuvrant.MouseEnter += new System.EventHandler(this.comboBoxOuvrant_MouseEnter);
			this.comboBoxOuvrant.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// btnSens
			// 
			this.btnSens.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btnSens.Location = new System.Drawing.Point(16, 78);
			this.btnSens.Name = "btnSens";
			this.helpProvider1.SetShowHelp(this.btnSens, false);
			this.btnSens.Size = new System.Drawing.Size(169, 27);
			this.btnSens.TabIndex = 4;
			this.btnSens.Text = "Sens d'ouverture";
			this.btnSens.AlwaysDrawBorder = true;
			this.btnSens.Selectable = false;
			this.btnSens.Click += new System.EventHandler(this.btnSens_Click);
			this.btnSens.MouseEnter += new System.EventHandler(this.btnSens_MouseEnter);
			this.btnSens.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// groupBoxDim
			// 
			this.groupBoxDim.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxDim.Location = new System.Drawing.Point(6, 112);
			this.groupBoxDim.Name = "groupBoxDim";
			this.helpProvider1.SetShowHelp(this.groupBoxDim, false);
			this.groupBoxDim.Size = new System.Drawing.Size(200, 96);
			this.groupBoxDim.TabIndex = 5;
			this.groupBoxDim.Text = "Dimensions";
			this.groupBoxDim.TabStop = false;
			this.groupBoxDim.Controls.Add(this.label2);
			this.groupBoxDim.Controls.Add(this.tbLargeur);
			this.groupBoxDim.Controls.Add(this.label3);
			this.groupBoxDim.Controls.Add(this.tbHauteur);
			this.groupBoxDim.Controls.Add(this.label4);
			this.groupBoxDim.Controls.Add(this.tbAllege);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 18);
			this.label2.Name = "label2";
			this.helpProvider1.SetShowHelp(this.label2, false);
			this.label2.Size = new System.Drawing.Size(96, 20);
			this.label2.TabIndex = 6;
			this.label2.Text = "Largeur =";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbLargeur
			// 
			this.tbLargeur.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tbLargeur.Location = new System.Drawing.Point(120, 18);
			this.tbLargeur.Name = "tbLargeur";
			this.helpProvider1.SetShowHelp(this.tbLargeur, false);
			this.tbLargeur.Size = new System.Drawing.Size(60, 20);
			this.tbLargeur.TabIndex = 7;
			this.tbLargeur.Leave += new System.EventHandler(this.tbLargeur_Leave);
			this.tbLargeur.MouseEnter += new System.EventHandler(this.tbLargeur_MouseEnter);
			this.tbLargeur.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 44);
			this.label3.Name = "label3";
			this.helpProvider1.SetShowHelp(this.label3, false);
			this.label3.Size = new System.Drawing.Size(96, 20);
			this.label3.TabIndex = 8;
			this.label3.Text = "Hauteur =";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbHauteur
			// 
			this.tbHauteur.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tbHauteur.Location = new System.Drawing.Point(120, 44);
			this.tbHauteur.Name = "tbHauteur";
			this.helpProvider1.SetShowHelp(this.tbHauteur, false);
			this.tbHauteur.Size = new System.Drawing.Size(60, 20);
			this.tbHauteur.TabIndex = 9;
			this.tbHauteur.Leave += new System.EventHandler(this.tbHauteur_Leave);
			this.tbHauteur.MouseEnter += new System.EventHandler(this.tbHauteur_MouseEnter);
			this.tbHauteur.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 70);
			this.label4.Name = "label4";
			this.helpProvider1.SetShowHelp(this.label4, false);
			this.label4.Size = new System.Drawing.Size(96, 20);
			this.label4.TabIndex = 10;
			this.label4.Text = "Allège =";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbAllege
			// 
			this.tbAllege.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tbAllege.Location = new System.Drawing.Point(120, 70);
			this.tbAllege.Name = "tbAllege";
			this.helpProvider1.SetShowHelp(this.tbAllege, false);
			this.tbAllege.Size = new System.Drawing.Size(60, 20);
			this.tbAllege.TabIndex = 11;
			this.tbAllege.Leave += new System.EventHandler(this.tbAllege_Leave);
			this.tbAllege.MouseEnter += new System.EventHandler(this.tbAllege_MouseEnter);
			this.tbAllege.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// labelAction
			// 
			this.labelAction.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.labelAction.Location = new System.Drawing.Point(6, 214);
			this.labelAction.Name = "labelAction";
			this.helpProvider1.SetShowHelp(this.labelAction, false);
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 12;
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btnUndo.Location = new System.Drawing.Point(6, 262);
			this.btnUndo.Name = "btnUndo";
			this.helpProvider1.SetShowHelp(this.btnUndo, false);
			this.btnUndo.Size = new System.Drawing.Size(200, 32);
			this.btnUndo.TabIndex = 13;
			this.btnUndo.Text = "Annuler dernière action";
			this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnValider
			// 
			this.btnValider.Location = new System.Drawing.Point(6, 301);
			this.btnValider.Name = "btnValider";
			this.helpProvider1.SetShowHelp(this.btnValider, false);
			this.btnValider.Size = new System.Drawing.Size(96, 32);
			this.btnValider.TabIndex = 14;
			this.btnValider.Text = "   Valider";
			this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
			this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
			// 
			// btnAnnulerTout
			// 
			this.btnAnnulerTout.Location = new System.Drawing.Point(110, 301);
			this.btnAnnulerTout.Name = "btnAnnulerTout";
			this.helpProvider1.SetShowHelp(this.btnAnnulerTout, false);
			this.btnAnnulerTout.Size = new System.Drawing.Size(96, 32);
			this.btnAnnulerTout.TabIndex = 15;
			this.btnAnnulerTout.Text = "   Annuler";
			this.btnAnnulerTout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
			this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// Com_DessinOuverture
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 540);
			this.ControlBox = false;
			this.Controls.Add(this.groupBoxType);
			this.Controls.Add(this.groupBoxDim);
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnAnnulerTout);
			this.Controls.Add(this.btnValider);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.helpProvider1.SetHelpKeyword(this, "Web_Ouvertures.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_DessinOuverture";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Les ouvertures";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Com_DessinOuverture_KeyDown);
			this.groupBoxType.ResumeLayout(false);
			this.groupBoxDim.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The components container is disposed only on an explicit Dispose, not from a finalizer,
		/// before the base class releases its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
	}
}
