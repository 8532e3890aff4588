/*
 * Drives the form used to capture an opening (door or window) in a room. Tab 0 takes the hole in
 * the wall, tab 1 completes the opening's own dimensions, and tab 2 copies dimensions from a door
 * or window already captured. Values live in numbered int, double and string slots of
 * FormPrincipale.PontTalteNex. virtualModificationCommande reads those slots to fill the controls,
 * and the Leave, click and change handlers write them back, usually followed by SetActionCommande
 * or a MAJModificationCommande refresh. m_bInMAJModificationCommande stops handlers from writing
 * back while the refresh sets controls, and a negative int slot disables its control, with the
 * real code recovered as -n-1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static VizaLien.VizaPont;
using Commun.Various.AppSettings.Profile;
using Commun.XD2Components.Controls;
using Telerik.WinControls.UI;
using Commun;
using TalteNex.Forms;
using System.Resources;

namespace TalteNex.Forms
{
public partial class Com_DessinOuvertureEmbrasure : Com_Generic
{
	/// <summary>
	/// Reentrancy flag: it is true only while virtualModificationCommande fills the controls. The
	/// change handlers that test it return at once instead of writing the values being displayed
	/// back to the bridge.
	/// </summary>
	private bool m_bInMAJModificationCommande;
	/// <summary>
	/// Handle of the piece given to the constructor. It is used to read the piece name, for the 3D
	/// position question and for the object list read after validation.
	/// </summary>
	private IntPtr m_dataPiece;
	/// <summary>
	/// One-shot flag for PositionAppareil3DDoitEtreDansLaPiece: the piece handle is handed out on
	/// the first call only.
	/// </summary>
	private bool m_bPositionAppareil3DTestee;
	/// <summary>
	/// Door and window counts, read once in the constructor from int slots 5 and 6 and not re-read.
	/// RemplissageTree and the double-click handler use them to locate rows and to encode the
	/// chosen entry.
	/// </summary>
	private int m_iNbPorte;
	private int m_iNbFenetre;
	/// <summary>
	/// Piece name, inserted into the width label when the hole sits on an angle.
	/// </summary>
	private string m_strNomPiece;
	/// <summary>
	/// Designer text of labelLargeur, kept so the straight-wall wording can be restored after the
	/// angle wording replaced it.
	/// </summary>
	private string m_strTexteLargeurPourDroit;

	private System.Windows.Forms.Label labelAction;
	private System.Windows.Forms.Button btnUndo;
	private System.Windows.Forms.Button btnAnnulerTout;
	private System.Windows.Forms.Button btnValider;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.ComboBox comboBoxOuvrant;
	private System.Windows.Forms.HelpProvider helpProvider1;
	private System.Windows.Forms.GroupBox groupBoxDim;
	private System.Windows.Forms.GroupBox groupBoxType;
	private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnForme;
	private System.Windows.Forms.ContextMenuStrip contextMenuForme;
	private System.Windows.Forms.ToolStripMenuItem rectangulaireToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem trapèzoïdaleToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem triangulaireToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem cintréeToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem ovaleToolStripMenuItem;
	private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnInitDim;
	private Commun.XD2Components.Controls.ValidatedNumericComboBox cbLargeur;
	private Commun.XD2Components.Controls.ValidatedNumericComboBox cbFleche;
	private Commun.XD2Components.Controls.ValidatedNumericComboBox cbHauteur1;
	private Commun.XD2Components.Controls.ValidatedNumericComboBox cbHauteur2;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.ComboBox comboTexteFleche;
	private System.Windows.Forms.GroupBox groupBoxDormant;
	private Commun.XD2Components.Controls.ValidatedNumericComboBox cbEpCadre;
	private System.Windows.Forms.Label labelCadre;
	private System.Windows.Forms.TabControl tabControlOuv;
	private System.Windows.Forms.TabPage tabPageOuv;
	private System.Windows.Forms.TabPage tabPageDejaSaisie;
	private System.Windows.Forms.TreeView treeViewDejaSaisies;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.TabPage tabPageEmbrasure;
	private Commun.XD2Components.Controls.ValidatedNumericComboBox cbLargeurTrou;
	private System.Windows.Forms.Label labelLargeur;
	private Commun.XD2Components.Controls.ValidatedNumericComboBox cbEpaisseur;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.Label label7;
	private System.Windows.Forms.Label label6;
	private System.Windows.Forms.Label label8;
	private System.Windows.Forms.GroupBox groupBoxEmbrasure;
	private System.Windows.Forms.Label label9;
	private Commun.XD2Components.Controls.ValidatedNumericComboBox cbAllegeTrou;
	private Commun.XD2Components.Controls.ValidatedNumericComboBox cbHauteurTrou;
	private System.Windows.Forms.GroupBox groupBoxMur;
	private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnFormeTrou;
	private System.Windows.Forms.ComboBox comboTexteFlecheTrou;
	private Commun.XD2Components.Controls.ValidatedNumericComboBox cbFlecheTrou;
	private System.Windows.Forms.Button btnAnnulerTout2;
	private System.Windows.Forms.Button btnUndo2;
	private System.Windows.Forms.Button btnValider2;
	private System.Windows.Forms.Label labelAction2;
	private Commun.XD2Components.Controls.ValidatedNumericComboBox cbLargeurTrouAutreCote;
	private System.Windows.Forms.Label label2;
	private Commun.XD2Components.Controls.ValidatedNumericComboBox cbProfondeurTrou;
	private System.Windows.Forms.Label label10;
	private System.Windows.Forms.CheckBox checkBoxDormantInt;
	private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnEffacerTrou;
	private Telerik.WinControls.UI.RadToggleSwitch radSwitchEmbrasureAngleDroite;
	private Telerik.WinControls.UI.RadToggleSwitch radSwitchEmbrasureDroiteGauche;
	private Telerik.WinControls.UI.RadToggleSwitch radSwitchPorteFen;

	/// <summary>
	/// Builds the form for one piece. dataPiece may be IntPtr.Zero, in which case btnValider_Click
	/// skips its project tree update.
	/// </summary>
	public Com_DessinOuvertureEmbrasure(IntPtr dataPiece)
	{
		InitializeComponent();
		m_dataPiece = dataPiece;
		m_bInMAJModificationCommande = false;
		// Must come after InitializeComponent, which sets the text being cached here.
		m_strTexteLargeurPourDroit = labelLargeur.Text;
		//On charge le nom de la pièce pour l'afficher s'il est nécessairee
		m_strNomPiece = FormPrincipale.PontTalteNex.GetTexte(m_dataPiece);

		//On rend certains pictos transparent
		Bitmap bmp = btnUndo.Image as Bitmap;
		// Each button picture is made transparent where it is magenta, in place. A button whose
		// Image is not a Bitmap is left as it is.
		if (bmp != null)
			bmp.MakeTransparent(Color.Magenta);
		bmp = btnUndo2.Image as Bitmap;
		if (bmp != null)
			bmp.MakeTransparent(Color.Magenta);
		bmp = btnValider.Image as Bitmap;
		if (bmp != null)
			bmp.MakeTransparent(Color.Magenta);
		bmp = btnValider2.Image as Bitmap;
		if (bmp != null)
			bmp.MakeTransparent(Color.Magenta);
		bmp = btnAnnulerTout.Image as Bitmap;
		if (bmp != null)
			bmp.MakeTransparent(Color.Magenta);
		bmp = btnAnnulerTout2.Image as Bitmap;
		if (bmp != null)
			bmp.MakeTransparent(Color.Magenta);
		bmp = btnForme.Image as Bitmap;
		if (bmp != null)
			bmp.MakeTransparent(Color.Magenta);
		bmp = btnFormeTrou.Image as Bitmap;
		if (bmp != null)
			bmp.MakeTransparent(Color.Magenta);

		// Any non-zero value of the Interface/AfficherClavierNumerique setting turns the numeric
		// keyboard on, and the default 0 keeps it off. All twelve numeric combos below get the
		// same setup: three decimals, double input and the positive interval.
		bool bNumerique = FormPrincipale.M_iniParam.GetValue("Interface", "AfficherClavierNumerique", 0) != 0;
		cbLargeur.SetChiffresApresVirgule((short)3);
		cbLargeur.SetNumericKeyboard(bNumerique);
		cbLargeur.SetInputType(NumericComboBox.NumericEditType.Double);
		cbLargeur.SetIntervalValue(NumericComboBox.IntervalEditType.Positive);

		cbFleche.SetChiffresApresVirgule((short)3);
		cbFleche.SetNumericKeyboard(bNumerique);
		cbFleche.SetInputType(NumericComboBox.NumericEditType.Double);
		cbFleche.SetIntervalValue(NumericComboBox.IntervalEditType.Positive);

		cbHauteur1.SetChiffresApresVirgule((short)3);
		cbHauteur1.SetNumericKeyboard(bNumerique);
		cbHauteur1.SetInputType(NumericComboBox.NumericEditType.Double);
		cbHauteur1.SetIntervalValue(NumericComboBox.IntervalEditType.Positive);

		cbHauteur2.SetChiffresApresVirgule((short)3);
		cbHauteur2.SetNumericKeyboard(bNumerique);
		cbHauteur2.SetInputType(NumericComboBox.NumericEditType.Double);
		cbHauteur2.SetIntervalValue(NumericComboBox.IntervalEditType.Positive);

		cbEpaisseur.SetChiffresApresVirgule((short)3);
		cbEpaisseur.SetNumericKeyboard(bNumerique);
		cbEpaisseur.SetInputType(NumericComboBox.NumericEditType.Double);
		cbEpaisseur.SetIntervalValue(NumericComboBox.IntervalEditType.Positive);

		cbEpCadre.SetChiffresApresVirgule((short)3);
		cbEpCadre.SetNumericKeyboard(bNumerique);
		cbEpCadre.SetInputType(NumericComboBox.NumericEditType.Double);
		cbEpCadre.SetIntervalValue(NumericComboBox.IntervalEditType.Positive);

		cbLargeurTrou.SetChiffresApresVirgule((short)3);
		cbLargeurTrou.SetNumericKeyboard(bNumerique);
		cbLargeurTrou.SetInputType(NumericComboBox.NumericEditType.Double);
		cbLargeurTrou.SetIntervalValue(NumericComboBox.IntervalEditType.Positive);

		cbLargeurTrouAutreCote.SetChiffresApresVirgule((short)3);
		cbLargeurTrouAutreCote.SetNumericKeyboard(bNumerique);
		cbLargeurTrouAutreCote.SetInputType(NumericComboBox.NumericEditType.Double);
		cbLargeurTrouAutreCote.SetIntervalValue(NumericComboBox.IntervalEditType.Positive);

		cbProfondeurTrou.SetChiffresApresVirgule((short)3);
		cbProfondeurTrou.SetNumericKeyboard(bNumerique);
		cbProfondeurTrou.SetInputType(NumericComboBox.NumericEditType.Double);
		cbProfondeurTrou.SetIntervalValue(NumericComboBox.IntervalEditType.Positive);

		cbFlecheTrou.SetChiffresApresVirgule((short)3);
		cbFlecheTrou.SetNumericKeyboard(bNumerique);
		cbFlecheTrou.SetInputType(NumericComboBox.NumericEditType.Double);
		cbFlecheTrou.SetIntervalValue(NumericComboBox.IntervalEditType.Positive);

		cbHauteurTrou.SetChiffresApresVirgule((short)3);
		cbHauteurTrou.SetNumericKeyboard(bNumerique);
		cbHauteurTrou.SetInputType(NumericComboBox.NumericEditType.Double);
		cbHauteurTrou.SetIntervalValue(NumericComboBox.IntervalEditType.Positive);

		cbAllegeTrou.SetChiffresApresVirgule((short)3);
		cbAllegeTrou.SetNumericKeyboard(bNumerique);
		cbAllegeTrou.SetInputType(NumericComboBox.NumericEditType.Double);
		cbAllegeTrou.SetIntervalValue(NumericComboBox.IntervalEditType.Positive);

		// Item order matters. Index 0 is the small-height wording and index 1 the arrow wording,
		// the same 0/1 codes that virtualModificationCommande reads from int slots 8 and 12 and
		// that the SelectedIndexChanged handlers write back.
		comboTexteFleche.Items.Add(ResourceLoader.LoadString(nameof(StringsOfResources.IDS_PETITE_HAUTEUR)));
		comboTexteFleche.Items.Add(ResourceLoader.LoadString(nameof(StringsOfResources.IDS_LA_FLECHE)));
		comboTexteFlecheTrou.Items.Add(ResourceLoader.LoadString(nameof(StringsOfResources.IDS_PETITE_HAUTEUR)));
		comboTexteFlecheTrou.Items.Add(ResourceLoader.LoadString(nameof(StringsOfResources.IDS_LA_FLECHE)));

		//On selectionne les bons tabs
		FormPrincipale.PontTalteNex.SetIntCommande(4, 0);
		// Int slot 4 is set to 0 just before this, and the first refresh then fills the controls
		// of the tab currently selected.
		MAJModificationCommande(false);

		//On regarde si on peut ouvrir la fenetre de mesure 3D
		if (FormPrincipale.THIS.UnAppareil3DEstActifEtConnecte(0))
			ActivationAppareil3D();


		//Raffraichissement des données du tree view des éléments déjà saisis
		m_iNbPorte = FormPrincipale.PontTalteNex.GetIntCommande(5);
		m_iNbFenetre = FormPrincipale.PontTalteNex.GetIntCommande(6);

		int iTaille = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
		// The icon edge is twice the text size plus one: the default size 8 gives 17 by 17 pixels.
		Size sizeIcone = new Size(2*iTaille+1, 2*iTaille+1);
		ChangerTailleMenus(iTaille, sizeIcone);

		//On réajuste les boutons
		int nVolume = Width - (this.btnValider.Width + this.btnAnnulerTout.Width);
		// nVolume is the form width left over by the two buttons. A 300 wide form with buttons of
		// 100 and 80 gives 120, so each button is registered with factor 0.5 and offset -60.
		AddCtrlDynamicWidth(btnValider, 0.5, -0.5 * nVolume);
		AddCtrlDynamicWidth(btnAnnulerTout, 0.5, -0.5 * nVolume);

		// Same computation for the button pair of the wall tab.
		nVolume = Width - (this.btnValider2.Width + this.btnAnnulerTout2.Width);
		AddCtrlDynamicWidth(btnValider2, 0.5, -0.5 * nVolume);
		AddCtrlDynamicWidth(btnAnnulerTout2, 0.5, -0.5 * nVolume);

		SetLabelForTooltips(labelAction);
	}

	/// <summary>
	/// Returns 0 when it hands over to a COMPLETER_MESURES command instead of ending, and 1
	/// otherwise. The handover needs all of these: validation, no superposed command in progress, a
	/// measure entry pending in the current command, and the General/EntreeAutoMesure setting not 0
	/// (its default of 1 means on).
	/// </summary>
	public override short FinDialog(bool bValider)
	{
        if (bValider && FormPrincipale.THIS.CommandeSuperposeeEncours() == false)
		{
			//On termine une commande de mesure si la valeur de la mesure n'est pas vide vide
			if (FormPrincipale.PontTalteNex.EntreeMesureCommandeEnCours() &&
				FormPrincipale.M_iniParam.GetValue("General", "EntreeAutoMesure", 1) != 0)
			{
				FormPrincipale.THIS.DebutCommande(enumCommande.COMPLETER_MESURES, IntPtr.Zero, 0);
				return 0; //Ici pas de MAJModification il est fait pour le retour de la commande de saisie
			}
		}
		return 1;
	}


    public override void RetourCommandeSuperposee()
	{
		// After a superposed command returns, the layout is recomputed by calling the size-changed
		// handler directly with null arguments.
		Com_Generic_SizeChanged(null, null);
	}

	public override bool FermerAussiLaVue()
	{
		// The view closes with this command only while a superposed command is in progress.
		return FormPrincipale.THIS.CommandeSuperposeeEncours();
	}


	// Propriétés de la forme

	public override void ChangerTailleMenus(int iTexte, Size sizeIconeMenu)
	{
		// Keeps the font family and changes only its size; only the shape menu is resized here.
		contextMenuForme.Font = new Font(contextMenuForme.Font.Name, iTexte);
		contextMenuForme.ImageScalingSize = sizeIconeMenu;
	}

	/// <summary>
	/// Fills the controls of the selected tab from the bridge slots, or returns false without doing
	/// anything if a refresh is already running. The flag stays set for the whole body, so the
	/// ValueChanged, SelectedIndexChanged and CheckedChanged handlers fired by the assignments
	/// below return at once.
	/// </summary>
	protected override bool virtualModificationCommande(bool bClicDansVue)
	{
		if (m_bInMAJModificationCommande) return false;
		m_bInMAJModificationCommande = true;
		if (tabControlOuv.SelectedIndex == 0)
		{
			//On montre les ctrl spécif onglet 'trou dans le mur'

			//Forme du précadre
			int iTypeForme = FormPrincipale.PontTalteNex.GetIntCommande(9);
			// A negative code in int slot 9 disables the straight/angle switch, and the code
			// itself is -n-1: -4 gives 3.
			if (iTypeForme < 0)
			{
				iTypeForme = -iTypeForme - 1;
				this.radSwitchEmbrasureAngleDroite.Enabled = false;
			}
			else
				this.radSwitchEmbrasureAngleDroite.Enabled = true;

			// Code 3 is the angle case. The switch shows false for it and true for every other
			// code, matching radSwitchEmbrasureAngleDroite_ValueChanged, which writes 2 for true
			// and 3 for false. The value is assigned only when it differs from what is shown.
			bool bSurAngle = iTypeForme == 3;
			if (iTypeForme == 3)
			{
				if (radSwitchEmbrasureAngleDroite.Value)
					radSwitchEmbrasureAngleDroite.Value = false;
			}
			else
			{
				if (!radSwitchEmbrasureAngleDroite.Value)
					radSwitchEmbrasureAngleDroite.Value = true;
			}

			// On an angle, the width label is the resource text followed by the quoted piece name,
			// passed through Langue_Ajouter2Points; otherwise the cached designer text comes back.
			if (bSurAngle)
				labelLargeur.Text = FormPrincipale.Langue_Ajouter2Points(ResourceLoader.LoadString(nameof(StringsOfResources.IDS_LARGEUR_COTE))+@"'" + m_strNomPiece + @"'");
			else
				labelLargeur.Text = m_strTexteLargeurPourDroit;
			//On montre les ctrl spécifiques onglet 'trou dans le mur'
			MAJBoutonsCommuns(btnValider2, btnAnnulerTout2, btnUndo2);

			// Each EnableAndCheck call ties a control to the action that governs its state, and
			// the matching double slot is then shown in length units. The slots are 7 for width,
			// 15 and 16 for the other side and depth, 13 for height, 14 for cbAllegeTrou, 6 for
			// thickness and 8 for the arrow.
			EnableAndCheck(btnEffacerTrou, enumAction.EFFACER_1);
			EnableAndCheck(cbLargeurTrou, enumAction.PLACE_EDIT7);//largeur
			double dValeur = FormPrincipale.PontTalteNex.GetDoubleCommande(7);
			SetNumeric(cbLargeurTrou, enumTypeUnite.LONGUEUR, dValeur);

			EnableAndCheck(cbLargeurTrouAutreCote, enumAction.PLACE_EDIT11);//largeur autre côté
			EnableAndCheck(cbProfondeurTrou, enumAction.PLACE_EDIT12);//profondeur
			// Only the angle case shows double slots 15 and 16 in the extra width and depth
			// fields.
			if (bSurAngle)//Affichage de l'autre côté quand on est sur un angle
			{
				dValeur = FormPrincipale.PontTalteNex.GetDoubleCommande(15);
				SetNumeric(cbLargeurTrouAutreCote, enumTypeUnite.LONGUEUR, dValeur);
				dValeur = FormPrincipale.PontTalteNex.GetDoubleCommande(16);
				SetNumeric(cbProfondeurTrou, enumTypeUnite.LONGUEUR, dValeur);
			}
			else
			{
				//On efface les champs inutiles sinon ils restent affiché au cas d'un changement de type
				cbLargeurTrouAutreCote.Text = "";
				cbProfondeurTrou.Text = "";
			}

			EnableAndCheck(cbHauteurTrou, enumAction.PLACE_EDIT9);//hauteur
			dValeur = FormPrincipale.PontTalteNex.GetDoubleCommande(13);
			SetNumeric(cbHauteurTrou, enumTypeUnite.LONGUEUR, dValeur);

			EnableAndCheck(cbAllegeTrou, enumAction.PLACE_EDIT10);//allège
			dValeur = FormPrincipale.PontTalteNex.GetDoubleCommande(14);
			SetNumeric(cbAllegeTrou, enumTypeUnite.LONGUEUR, dValeur);

			EnableAndCheck(cbEpaisseur, enumAction.PLACE_EDIT6);
			dValeur = FormPrincipale.PontTalteNex.GetDoubleCommande(6);
			SetNumeric(cbEpaisseur, enumTypeUnite.LONGUEUR, dValeur);

			//la forme
			int nValeur = 
				FormPrincipale.PontTalteNex.GetIntCommande(11);

			// The picture is refreshed before the local decode because MiseAJourImageForme reads
			// int slot 11 itself and decodes it on its own.
			MiseAJourImageForme(true);
			// A negative code disables the shape button, and the code is then decoded as -n-1.
			btnFormeTrou.Enabled = nValeur > -1;
			if (nValeur < 0)
				nValeur = -nValeur - 1;

			//Hauteur de la flèche
			if (nValeur == 3 || nValeur == 1)
			{
				// Shapes 1 and 3 (the trapezoid and arched items of the shape menu) carry an arrow
				// value. Int slot 12 picks its wording, and only a value of 0 or 1 is applied to
				// the combo, so any other value leaves the selection unchanged. All other shapes
				// hide both arrow controls.
				int nNewVal = FormPrincipale.PontTalteNex.GetIntCommande(12);
				if (nNewVal == 0 || nNewVal == 1)
				{
					if (nNewVal != comboTexteFlecheTrou.SelectedIndex)
						comboTexteFlecheTrou.SelectedIndex = nNewVal;
				}
				EnableAndCheck(cbFlecheTrou, enumAction.PLACE_EDIT8);
				dValeur = FormPrincipale.PontTalteNex.GetDoubleCommande(8);
				SetNumeric(cbFlecheTrou, enumTypeUnite.LONGUEUR, dValeur);
				cbFlecheTrou.Show();
				comboTexteFlecheTrou.Show();
			}
			else
			{
				cbFlecheTrou.Hide();
				comboTexteFlecheTrou.Hide();
			}

			// The current action text is kept in m_strAction so all_MouseLeave can restore it
			// after a hover hint.
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction2.Text = m_strAction;
		}
		else if (tabControlOuv.SelectedIndex == 1)
		{
			//Activation des champs sur l'onglet 'Compléter dimensions'


			//Champs communs
			MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);
			//Gestion du comboTyped'ouverture
			EnableAndCheck(radSwitchPorteFen, enumAction.PORTE);
			//Modification du combo type d'ouvrant
			if (radSwitchPorteFen.Value && comboBoxOuvrant.Items.Count < 9)
			{
				// The item count tells which list is loaded: the door list has 12 entries and the
				// window list 7. A door with fewer than 9 items, such as the 7 window entries, is
				// reloaded with the door list. The index in int slot 1 always refers to whichever
				// list is loaded.
				comboBoxOuvrant.Items.Clear();
				comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_OUVRANT_SIMPLE"));
				comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_OUVRANT_DOUBLE"));
				comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_BATTANTE_SIMPLE"));
				comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_BATTANTE_DOUBLE"));
				comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_COULIS_SIMPLE"));
				comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_COULIS_DOUBLE"));
				comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_PLACARD_COULISSANT"));
				comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_PLIANTE_SIMPLE"));
				comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_PLIANTE_DOUBLE"));
				comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_BASCULANTE"));
				comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_TOURNANTE"));
				comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_BAIE"));
			}
			else if (!radSwitchPorteFen.Value)
			{
				// Window side of the same rule: the list is reloaded when it is empty or when the
				// 12-entry door list is still there.
				if (comboBoxOuvrant.Items.Count == 0 || comboBoxOuvrant.Items.Count > 9)
				{
					comboBoxOuvrant.Items.Clear();
					comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_FIXE"));
					comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_BATTANTE_SIMPLE"));
					comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_BATTANTE_DOUBLE"));
					comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_ABATTANTE"));
					comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_BASCULANTE"));
					comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_COULIS"));
					comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_OSCILLO"));
				}
			}

			int nValeur =
				FormPrincipale.PontTalteNex.GetIntCommande(1);
			// A negative int slot 1 only disables the combo and leaves its selection as it was. A
			// non-negative value must be a valid index in the loaded list, since
			// ComboBox.SelectedIndex throws ArgumentOutOfRangeException otherwise.
			if (nValeur < 0)
				comboBoxOuvrant.Enabled = false;
			else
			{
				comboBoxOuvrant.Enabled = true;
				if (nValeur != comboBoxOuvrant.SelectedIndex)
					comboBoxOuvrant.SelectedIndex = nValeur;
			}

			//Modification de la forme
			nValeur =
				FormPrincipale.PontTalteNex.GetIntCommande(2);

			// As on tab 0, the picture is refreshed from int slot 2 before the local decode.
			MiseAJourImageForme(false);
			btnForme.Enabled = nValeur > -1;
			if (nValeur < 0)
				nValeur = -nValeur - 1;
			//On met à jour la grisée/activé du bouton init dim
			EnableAndCheck(btnInitDim, enumAction.INIT);
			//Modification de la largeur
			EnableAndCheck(cbLargeur, enumAction.PLACE_EDIT1);
			double dValeur =
				FormPrincipale.PontTalteNex.GetDoubleCommande(1);
			SetNumeric(cbLargeur, enumTypeUnite.LONGUEUR, dValeur);
			//Hauteur de la flèche
			if (nValeur == 3 || nValeur == 1)
			{
				// Same arrow rule as on tab 0, with int slot 8 choosing the wording and double
				// slot 2 giving the value.
				int nNewVal = FormPrincipale.PontTalteNex.GetIntCommande(8);
                //Modification du type des dimensions de la flèche
				if (nNewVal == 0 || nNewVal == 1)
				{
					if (nNewVal != comboTexteFleche.SelectedIndex)
						comboTexteFleche.SelectedIndex = nNewVal;
				}
				EnableAndCheck(cbFleche, enumAction.PLACE_EDIT2);
				dValeur =
					FormPrincipale.PontTalteNex.GetDoubleCommande(2);
				SetNumeric(cbFleche, enumTypeUnite.LONGUEUR, dValeur);
				cbFleche.Show();
				comboTexteFleche.Show();
			}
			else
			{
				//On efface les champs inutiles sinon ils restent affiché au cas d'un changement de type
				cbFleche.Hide();
				comboTexteFleche.Hide();
			}

			//Modification de la hauteur1
			EnableAndCheck(cbHauteur1, enumAction.PLACE_EDIT3);
			dValeur =
				FormPrincipale.PontTalteNex.GetDoubleCommande(3);
			SetNumeric(cbHauteur1, enumTypeUnite.LONGUEUR, dValeur);

            //Modification de la hauteur2
            EnableAndCheck(cbHauteur2, enumAction.PLACE_EDIT4);
			dValeur = FormPrincipale.PontTalteNex.GetDoubleCommande(4);
			SetNumeric(cbHauteur2, enumTypeUnite.LONGUEUR, dValeur);

            //Modification de l'épaisseur du cadre
            EnableAndCheck(cbEpCadre, enumAction.PLACE_EDIT5);
			dValeur = FormPrincipale.PontTalteNex.GetDoubleCommande(5);
			SetNumeric(cbEpCadre, enumTypeUnite.LONGUEUR, dValeur);

			//Modification de la position du dormant
			nValeur = FormPrincipale.PontTalteNex.GetIntCommande(3);
			// Dormant position: code 0 checks the box and any other code leaves it unchecked. A
			// negative code disables the box and is decoded first, so -1 gives checked and
			// disabled, and -2 gives unchecked and disabled.
			if (nValeur < 0)
			{
				checkBoxDormantInt.Enabled = false;
				checkBoxDormantInt.Checked = (-nValeur - 1) == 0;
			}
			else
			{
				checkBoxDormantInt.Enabled = true;
				checkBoxDormantInt.Checked = nValeur == 0;
			}

			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
            labelAction.Text = m_strAction;
		}
		else if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.DEJA_MESURE) < 1 && tabControlOuv.SelectedIndex == 2)
		{
			//On sort si on a plus aucun élément de porte ou fenetre pour faire des calculs à l'identique
			//On sort cte commande par sécurité
			FormPrincipale.PontTalteNex.SetIntCommande(10, 0);
			// This is tab 2 with DEJA_MESURE not allowed: int slot 10 is cleared and the form
			// falls back to tab 1. Because the flag is still set,
			// tabControlOuv_SelectedIndexChanged ignores this change.
			tabControlOuv.SelectedIndex = 1;
		}

		m_bInMAJModificationCommande = false;

		return true;
	}


	/// <summary>
	/// Picks the drop-down picture of one tab's shape button: btnFormeTrou from int slot 11 when
	/// bEmbrasure is true, otherwise btnForme from int slot 2. The picture depends on the decoded
	/// shape code 0 to 4 and, when a 3D device is active and connected, on int slot 7.
	/// </summary>
	protected void MiseAJourImageForme(bool bEmbrasure)
	{
		Crownwood.DotNetMagic.Controls.ButtonWithStyle bbws;
		int iTypeForme;
		if (bEmbrasure)
		{
			bbws = btnFormeTrou;
			iTypeForme = FormPrincipale.PontTalteNex.GetIntCommande(11);
		}
		else
		{
			bbws = btnForme;
			iTypeForme = FormPrincipale.PontTalteNex.GetIntCommande(2);
		}
		if (iTypeForme < 0)
			iTypeForme = -iTypeForme - 1;

		// The 3D variants need int slot 7 above 0 and an active, connected device. With slot 7 = 2
		// and a device, a rectangle shows RectangulaireEt2Pts.bmp on tab 1 and
		// RectangulaireEt1PtDroite.bmp on tab 0; without a device, Rectangulaire.bmp is used
		// whatever the slot holds.
		int nSelect = FormPrincipale.PontTalteNex.GetIntCommande(7);
		bool bAvec3D = nSelect > 0 && FormPrincipale.THIS.UnAppareil3DEstActifEtConnecte(0);

		// The direction switch is visible only in that slot 7 = 2 case with a device. Its inverted
		// value is passed along with the one-point pictures of the wall tab.
		radSwitchEmbrasureDroiteGauche.Visible = bAvec3D && (nSelect == 2);
		// Code 0 is the only shape with the extra pictures for slot 7 values 3 and 4; codes 1 to 4
		// use the generic points picture for those values. A code outside 0 to 4 leaves the image
		// unchanged.
		if (iTypeForme == 0)
		{
			if (bAvec3D)
			{
				if (nSelect == 2)
				{
					if (bEmbrasure)
						bbws.Image = AddDropDownImage("RectangulaireEt1PtDroite.bmp", !radSwitchEmbrasureDroiteGauche.Value);
					else
						bbws.Image = AddDropDownImage("RectangulaireEt2Pts.bmp", false);
				}
				else if (nSelect == 3)
					bbws.Image = AddDropDownImage("MesurePartieDroite.bmp", false);
				else if (nSelect == 4)
					bbws.Image = AddDropDownImage("MesurePartieDroite2.bmp", false);
				else
					bbws.Image = AddDropDownImage("RectangulaireEtPts.bmp", false);
			}
			else
				bbws.Image = AddDropDownImage("Rectangulaire.bmp", false);
		}
		else if (iTypeForme == 1)
		{
			if (bAvec3D)
			{
				if (nSelect == 2)
				{
					if (bEmbrasure)
						bbws.Image = AddDropDownImage("TrapezeEt1PtDroite.bmp", !radSwitchEmbrasureDroiteGauche.Value);
					else
						bbws.Image = AddDropDownImage("TrapezeEt2Pts.bmp", false);
				}
				else
					bbws.Image = AddDropDownImage("TrapezeEtPts.bmp", false);
			}
			else
				bbws.Image = AddDropDownImage("Trapeze.bmp", false);
		}
		else if (iTypeForme == 2)
		{
			if (bAvec3D)
			{
				if (nSelect == 2)
				{
					if (bEmbrasure)
						bbws.Image = AddDropDownImage("TriangulaireEt1PtDroite.bmp", !radSwitchEmbrasureDroiteGauche.Value);
					else
						bbws.Image = AddDropDownImage("TriangulaireEt2Pts.bmp", false);
				}
				else
					bbws.Image = AddDropDownImage("TriangulaireEtPts.bmp", false);
			}
			else
				bbws.Image = AddDropDownImage("Triangulaire.bmp", false);
		}
		else if (iTypeForme == 3)
		{
			if (bAvec3D)
			{
				if (nSelect == 2)
				{
					if (bEmbrasure)
						bbws.Image = AddDropDownImage("CintreeEt1PtDroite.bmp", !radSwitchEmbrasureDroiteGauche.Value);
					else
						bbws.Image = AddDropDownImage("CintreeEt2Pts.bmp", false);
				}
				else
					bbws.Image = AddDropDownImage("CintreeEtPts.bmp", false);
			}
			else
				bbws.Image = AddDropDownImage("Cintree.bmp", false);
		}
		else if (iTypeForme == 4)
		{
			if (bAvec3D)
			{
				if (nSelect == 2)
				{
					if (bEmbrasure)
						bbws.Image = AddDropDownImage("OvaleEt1PtDroite.bmp", !radSwitchEmbrasureDroiteGauche.Value);
					else
						bbws.Image = AddDropDownImage("OvaleEt2Pts.bmp", false);
				}
				else
					bbws.Image = AddDropDownImage("OvaleEtPts.bmp", false);
			}
			else
				bbws.Image = AddDropDownImage("Ovale.bmp", false);
		}
	}

	/// <summary>
	/// Routes a measured length to a field, and tab 2 refuses it with a message. Otherwise
	/// AffecterValeur gets the candidate controls in a fixed order, with null padding, and each
	/// case number matches a control's position in that order. That control's Leave handler then
	/// pushes the value to the bridge, and a result with no matching case calls nothing.
	/// </summary>
	public override void ReceptionMesure(double dValeur)
	{
		if (tabControlOuv.SelectedIndex == 2)
		{
			MessageBox.Show(ResourceLoader.LoadString(nameof(StringsOfResources.IDS_MESURE_IMPOSSIBLE)));
			return;
		}
		if (tabControlOuv.SelectedIndex == 1)
		{
			switch (AffecterValeur(dValeur, enumTypeUnite.LONGUEUR, cbLargeur, cbFleche, cbHauteur1, cbHauteur2, cbEpCadre, null, null))
			{
			case 1:
				cbLargeur_Leave(null, null);
				break;
			case 2:
				cbFleche_Leave(null, null);
				break;
			case 3:
				cbHauteur1_Leave(null, null);
				break;
			case 4:
				cbHauteur2_Leave(null, null);
				break;
			case 5:
				cbEpCadre_Leave(null, null);
				break;
			}
		}
		else
		{
			if (radSwitchEmbrasureAngleDroite.Value)
			{
				// Straight case with five controls: here case 2 is the arrow.
				switch (AffecterValeur(dValeur, enumTypeUnite.LONGUEUR, cbLargeurTrou, cbFlecheTrou, cbHauteurTrou, cbAllegeTrou, cbEpaisseur, null, null))
				{
				case 1:
					cbLargeurTrou_Leave(null, null);
					break;
				case 2:
					cbFlecheTrou_Leave(null, null);
					break;
				case 3:
					cbHauteurTrou_Leave(null, null);
					break;
				case 4:
					cbAllegeTrou_Leave(null, null);
					break;
				case 5:
					cbEpaisseur_Leave(null, null);
					break;
				}
			}
			else
			{
				// Angle case with seven controls: here case 2 is the other-side width and the
				// arrow moves to case 4.
				switch (AffecterValeur(dValeur, enumTypeUnite.LONGUEUR, cbLargeurTrou, cbLargeurTrouAutreCote, cbProfondeurTrou, cbFlecheTrou, cbHauteurTrou, cbAllegeTrou, cbEpaisseur))
				{
				case 1:
					cbLargeurTrou_Leave(null, null);
					break;
				case 2:
					cbLargeurTrouAutreCote_Leave(null, null);
					break;
				case 3:
					cbProfondeurTrou_Leave(null, null);
					break;
				case 4:
					cbFlecheTrou_Leave(null, null);
					break;
				case 5:
					cbHauteurTrou_Leave(null, null);
					break;
				case 6:
					cbAllegeTrou_Leave(null, null);
					break;
				case 7:
					cbEpaisseur_Leave(null, null);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Only length conversions apply here. All twelve numeric combos are converted, including those
	/// of the tab not shown, so both tabs move to the new unit together.
	/// </summary>
	public override void ConvertirUnite(enumTypeUnite eType, enumUnite eOldUnite, enumUnite eUnite)
	{
		if (eType == enumTypeUnite.LONGUEUR)
		{
			Convertir(cbLargeur, eType, eOldUnite, eUnite);
			Convertir(cbFleche, eType, eOldUnite, eUnite);
			Convertir(cbHauteur1, eType, eOldUnite, eUnite);
			Convertir(cbHauteur2, eType, eOldUnite, eUnite);
			Convertir(cbEpCadre, eType, eOldUnite, eUnite);
								
			Convertir(cbLargeurTrou, eType, eOldUnite, eUnite);
			Convertir(cbLargeurTrouAutreCote, eType, eOldUnite, eUnite);
			Convertir(cbProfondeurTrou, eType, eOldUnite, eUnite);
			Convertir(cbFlecheTrou, eType, eOldUnite, eUnite);
			Convertir(cbHauteurTrou, eType, eOldUnite, eUnite);
			Convertir(cbAllegeTrou, eType, eOldUnite, eUnite);
			Convertir(cbEpaisseur, eType, eOldUnite, eUnite);
		}
	}


	#region Mesure à l'appareil 3D

	/// <summary>
	/// Moves to the tab that suits the 3D capture step in int slot 15: below 2 gives the wall tab,
	/// otherwise the dimensions tab, and a refresh follows. With bQueSiSaisie3DEnCours set, it acts
	/// only when slot 15 is above 0. It returns false with no device, or with slot 15 = 0 and the
	/// flag set.
	/// </summary>
	bool MettreOngletEnFonctionMesure3D(bool bQueSiSaisie3DEnCours)
	{
		//Si on n'a pas encore soit définit le point 1  de la largeur soit défini le point3 de l'encadrement+prof on n'utilise pas meubulkmesure
		if (FormPrincipale.THIS.UnAppareil3DEstActifEtConnecte(0))
		{
			int nSaisie3DPt1 = FormPrincipale.PontTalteNex.GetIntCommande(15);
			if (!bQueSiSaisie3DEnCours || nSaisie3DPt1 > 0)
			{
				//On bascule sur le bon onglet
				if (nSaisie3DPt1 < 2)
					tabControlOuv.SelectedIndex = 0;
				else
					tabControlOuv.SelectedIndex = 1;
				MAJModificationCommande(false);

				return true;
			}
		}
		return false;
	}

	public override bool EstUneCommandePourAppareil3D()
	{ return true; }
	/// <summary>
	/// Measuring is offered only while ActionAutorisee returns above 0 for VALEUR_3D.
	/// </summary>
	public override bool EnableMesureAppareil3D()
	{
		if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALEUR_3D) > 0)
			return true;
		return false;
	}
	public override bool EnableDeplaceAppareil3D()
	{ return true; }


	/// <summary>
	/// Sends ACTIVE_3D, then refreshes the shape picture of tab 0 or tab 1; tab 2 has no picture to
	/// refresh.
	/// </summary>
	public override void ActivationAppareil3D()
	{
		FormPrincipale.PontTalteNex.SetActionCommande(enumAction.ACTIVE_3D);
		if (tabControlOuv.SelectedIndex == 0)
		{
			//Onglet saisie dans mur
			MiseAJourImageForme(true);
		}
		else if (tabControlOuv.SelectedIndex == 1)
		{
			//Onglet completer dim
			MiseAJourImageForme(false);
		}
		// else pas d'affichage sur l'onglet saisie identique
	}

	/// <summary>
	/// A null reading only resets the static request mode to Mesure. A reading with valid XY and Z
	/// is converted to this program's coordinates, stored in double slots 10, 11 and 12 and
	/// announced with VALEUR_3D, while an invalid one shows an error. In every case the tab is then
	/// realigned on the capture step without the in-progress condition.
	/// </summary>
	public override void ReceptionLeica3D(InfosLeica3D infosLeica3D)
	{
		if (infosLeica3D == null)
			InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
		else
		{
			if (infosLeica3D.XyCibleValide && infosLeica3D.ZCibleValide)
			{
				double x, y, z;
				InfosLeica3D.PasserCoordLeicaEnCoordonneesTalteNex(infosLeica3D.XCible, infosLeica3D.YCible, infosLeica3D.ZCible, out x, out y, out z);
				FormPrincipale.PontTalteNex.SetDoubleCommande(10, x);
				FormPrincipale.PontTalteNex.SetDoubleCommande(11, y);
				FormPrincipale.PontTalteNex.SetDoubleCommande(12, z);
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALEUR_3D);
			}
			else
				FormPrincipale.ShowMessage(ResourceLoader.LoadString(nameof(StringsOfResources.IDS_ERREUR_MESURE_DISTO)));
			InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
		}
		MettreOngletEnFonctionMesure3D(false);
	}

	/// <summary>
	/// Follows the same path as a valid reading but writes no coordinates first.
	/// </summary>
	public override void SimulationReceptionLeica3D()
	{
		FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALEUR_3D);
		MettreOngletEnFonctionMesure3D(false);
	}

	/// <summary>
	/// Returns the piece handle on the first call and IntPtr.Zero on every later call; the flag is
	/// never reset in this form.
	/// </summary>
	public override IntPtr PositionAppareil3DDoitEtreDansLaPiece()
	{
		if (m_bPositionAppareil3DTestee == false)
		{
			m_bPositionAppareil3DTestee = true;
			return m_dataPiece;
		}
		return IntPtr.Zero;
	}
	#endregion


	#region Actions sur boutons communs

	/// <summary>
	/// The 3D condition is read before UNDO_ACTION, so the decision to realign the tab reflects the
	/// state the undo started from.
	/// </summary>
	void btnUndo_Click(object sender, EventArgs e)
	{
		bool bTestSaisie3D = FormPrincipale.THIS.UnAppareil3DEstActifEtConnecte(0) && FormPrincipale.PontTalteNex.GetIntCommande(15) > 0;
		FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
		//On teste si on a changeur d'onglet à cause de la mesure en cours
		if (bTestSaisie3D)
			MettreOngletEnFonctionMesure3D(false);
	}

	void btnAnnulerTout_Click(object sender, EventArgs e)
	{
		// Hands the single-step undo handler and the undo button caption to FinCommandeOuUndo.
		FinCommandeOuUndo(btnUndo_Click, btnUndo.Text);
	}

	/// <summary>
	/// After FinCommande returns above -1 for a known piece, the project tree updates the image of
	/// the first object listed under that piece.
	/// </summary>
	void btnValider_Click(object sender, EventArgs e)
	{
		//Validation de la commande
		if (FormPrincipale.THIS.FinCommande(true, false) > -1 && m_dataPiece != IntPtr.Zero)
		{
			//On récupère le liste des objets saisis
			IntPtr[] pListObjSaisie = FormPrincipale.PontTalteNex.GetListeItems(enumTypeObjet.PIECE, m_dataPiece);
			if (pListObjSaisie != null)
			{
				//L'objet créé est le premier
				IntPtr pOuv = pListObjSaisie[0];
				if (pOuv != IntPtr.Zero)
				{
					TreeProjet tp = FormPrincipale.THIS.GetTreeProjet();
					if (tp != null)
						tp.MajImagesPieces(pOuv);
				}
			}
		}
	}

	#endregion



	#region Control autres

	void radSwitchEmbrasureAngleDroite_ValueChanged(object sender, EventArgs e)
	{
		// The refresh sets this switch, so the flag test keeps it from echoing back. True writes 2
		// and false writes 3 to int slot 9, where 3 is the angle case read by
		// virtualModificationCommande.
		if (m_bInMAJModificationCommande)
			return;
		//Avec angle
		FormPrincipale.PontTalteNex.SetIntCommande(9, radSwitchEmbrasureAngleDroite.Value ? 2 : 3);
		MAJModificationCommande(false);
	}

	void radSwitchEmbrasureDroiteGauche_ValueChanged(object sender, EventArgs e)
	{
		// Int slot 16 gets 1 for true and 0 for false, and the refresh then redraws the one-point
		// picture that depends on this switch.
		if (m_bInMAJModificationCommande)
			return;
		//Embrasure dans le sens horaire ou anti-horaire
		FormPrincipale.PontTalteNex.SetIntCommande(16, radSwitchEmbrasureDroiteGauche.Value ? 1 : 0);
		MAJModificationCommande(false);
	}


	//avec bouton
	void btnFormeTrou_Click(object sender, EventArgs e)
	{
		// Opens the shared shape menu just under the button. contextMenuForme_Opening and the item
		// handlers choose slot 11 or slot 2 from the selected tab.
		Point pt = new Point(0, btnFormeTrou.Height);
		contextMenuForme.Show(btnFormeTrou, pt);
	}

	/// <summary>
	/// Tells whether the wall tab holds enough to leave it: hole width and height above 0 and
	/// cbAllegeTrou at 0 or more. On an angle (switch false) it also needs other-side width and
	/// depth above 0, and for shapes 1 and 3 an arrow above 0. Values are read from the controls,
	/// and an unparsable field counts as missing: width 1.2, height 2.1 and 0 in cbAllegeTrou on a
	/// straight rectangle pass.
	/// </summary>
	bool OngletEmbrasureComplet()
	{
		//LargeurTrou
		//On regarde la case '[double] largeur embrasure'
		double dLargeurTrou;
		if (!cbLargeurTrou.GetValue(out dLargeurTrou) || dLargeurTrou <= 0)
			return false;

		if (!radSwitchEmbrasureAngleDroite.Value)
		{
			//LargeurTrouAutreCote
			//on regarde la case 'largeur de l'autre côté'
			double dLargeurTrouAutreCote;
			if (!cbLargeurTrouAutreCote.GetValue(out dLargeurTrouAutreCote) || dLargeurTrouAutreCote <= 0)
				return false;

			//ProfonduerTrou
			//On regarde bien la case 'profondeur'
			double dProfondeurTrou;
			if (!cbProfondeurTrou.GetValue(out dProfondeurTrou) || dProfondeurTrou <= 0)
				return false;
		}

		//HauteurTrou
		//On regarde bien la case '[double] hauteur'
		double dHauteurTrou;
		if (!cbHauteurTrou.GetValue(out dHauteurTrou) || dHauteurTrou <= 0)
			return false;

		//AllegeTrou
		//On regarde bien la case '[double] allège'
		double dAllegeTrou;
		if (!cbAllegeTrou.GetValue(out dAllegeTrou) || dAllegeTrou < 0)
			return false;

		//Forme du percement
		int iForme = FormPrincipale.PontTalteNex.GetIntCommande(11);
		// The shape is the one value read from the bridge, decoded as -n-1 when negative.
		if (iForme < 0)
			iForme = -iForme - 1;
		//Cas d'une forme avec une fleche obligatoire
		if (iForme == 3 || iForme == 1)
		{
			//FlècheTrou
			//On regarde la case '[double] petite haut' pour les formes avec une flèche
			double dFlecheTrou;
			if (!cbFlecheTrou.GetValue(out dFlecheTrou) || dFlecheTrou <= 0)
				return false;
		}

		return true;
	}

	/// <summary>
	/// Returns at once while the refresh runs. If a 3D capture is under way, the capture step
	/// decides the tab and only the layout is redone. Otherwise tabs 1 and 2 are refused with a
	/// message until OngletEmbrasureComplet passes.
	/// </summary>
	private void tabControlOuv_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (m_bInMAJModificationCommande)
			return;

		if (MettreOngletEnFonctionMesure3D(true))
			Com_Generic_SizeChanged(null, null);
		else
		{
			//Pour les onglets '2' et '3', tests sur la saisie de l'embrasure obligatoire
			if (!OngletEmbrasureComplet())
			{
				// Tab 0 never needs the check, so an incomplete hole only blocks tabs 1 and 2.
				if (tabControlOuv.SelectedIndex == 1 ||
					tabControlOuv.SelectedIndex == 2)
				{
					//La largeur est nécessaire, pas de validation
					tabControlOuv.SelectedIndex = 0;
					MAJModificationCommande(false);
					FormPrincipale.ShowMessage(ResourceLoader.LoadString(nameof(StringsOfResources.IDS_DEFINIR_EMBRASURE)));
				}
			}
			else
			{
				if (tabControlOuv.SelectedIndex == 2)
				{
					// Tab 2 needs DEJA_MESURE allowed and at least one captured object of the kind
					// chosen by radSwitchPorteFen. Each failure clears int slot 10 and falls back
					// to tab 1. On success slot 10 is set to 1 and the tree, emptied just before,
					// is rebuilt.
					if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.DEJA_MESURE) < 1)
					{
						//On sort cte commande par sécurité
						FormPrincipale.PontTalteNex.SetIntCommande(10, 0);
						tabControlOuv.SelectedIndex = 1;
					}
					else
					{
						//Raffraichissement des données du tree view des éléments déjà saisis
						treeViewDejaSaisies.Nodes.Clear();

						//Si ce sont des fenetres ou des portes on le regarde dans quelle section du tree view regarder
						if (radSwitchPorteFen.Value && m_iNbPorte < 1) //onglet cte commande par sécurité
						{
							FormPrincipale.PontTalteNex.SetIntCommande(10, 0);
							tabControlOuv.SelectedIndex = 1;
							FormPrincipale.ShowMessage(ResourceLoader.LoadString(nameof(StringsOfResources.IDS_AUCUNE_PORTE)));
						}
						else if (!radSwitchPorteFen.Value && m_iNbFenetre < 1) //onglet cte commande par sécurité
						{
							FormPrincipale.PontTalteNex.SetIntCommande(10, 0);
							tabControlOuv.SelectedIndex = 1;
							FormPrincipale.ShowMessage(ResourceLoader.LoadString(nameof(StringsOfResources.IDS_AUCUNE_FENETRE)));
						}
						else
						{
							FormPrincipale.PontTalteNex.SetIntCommande(10, 1);
							RemplissageTree();
						}
					}
				}
				else if (tabControlOuv.SelectedIndex == 1)
				{
					// Tab 1 copies hole values into opening values that are still 0 or below.
					// Width comes from double slot 7, or on an angle from slot 15 when that is
					// positive and slot 7 is unset or larger: slot 7 = 1.20 and slot 15 = 1.10
					// give 1.10. Height goes from slot 13 to slot 3, a negative slot 4 becomes 0,
					// and each copy is announced with its PLACE_EDIT action.
					if (FormPrincipale.PontTalteNex.GetDoubleCommande(1) <= 0)
					{
						//Repercution de la valeur trou -> ouv
						double dValeur = FormPrincipale.PontTalteNex.GetDoubleCommande(7);
						if (!radSwitchEmbrasureAngleDroite.Value)
						{
							//On regarde si il y a une valeur dans l'autre champs largeur
							double dValeur2 = FormPrincipale.PontTalteNex.GetDoubleCommande(15);
							if (dValeur2 > 0)
							{
								if (dValeur <= 0 || dValeur2 < dValeur)
									dValeur = dValeur2;
							}
						}
						if (dValeur > 0)
						{
							FormPrincipale.PontTalteNex.SetDoubleCommande(1, dValeur);
							FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT1);
						}
					}
					if (FormPrincipale.PontTalteNex.GetDoubleCommande(3) <= 0)
					{
						//Repercution de la valeur trou -> ouv
						double dValeur = FormPrincipale.PontTalteNex.GetDoubleCommande(13);
						if (dValeur > 0)
						{
							FormPrincipale.PontTalteNex.SetDoubleCommande(3, dValeur);
							FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT3);
						}
					}
					if (FormPrincipale.PontTalteNex.GetDoubleCommande(4) < 0)
					{
						FormPrincipale.PontTalteNex.SetDoubleCommande(4, 0);
						FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT4);
					}
				}
				else //Cas tree pas encore définit;
					FormPrincipale.PontTalteNex.SetIntCommande(10, 0);
			}

			// Runs for every outcome, including the fallbacks, so the controls match the tab
			// finally selected.
			MAJModificationCommande(false);

			//On vérifie que le tree est visible pour l'onglet 'Embrasure identique à un objet'
			Com_Generic_SizeChanged(null, null);
		}
	}


	/// <summary>
	/// Loads a numeric combo's drop-down list from string slot siVal. The value GetValue returns in
	/// dVal is written to double slot 9 before the list is read. The list is split on '#' and empty
	/// parts are skipped, so '1.20##1.35#' gives two items.
	/// </summary>
	protected void RemplirCombo(ValidatedNumericComboBox cb, short siVal)
	{
		if (cb != null)
		{
			// On commence par concerver la valeur en cours du combo
			double dVal = -1;
			cb.GetValue(out dVal);
			FormPrincipale.PontTalteNex.SetDoubleCommande(9, dVal);
			//On efface les éléments du Combo
			cb.Items.Clear();
			string[] lEle = FormPrincipale.PontTalteNex.GetStringCommande(siVal).Split(new char[] { '#' });
			if (lEle != null)
			{
				for (int i = 0; i < lEle.Length; ++i)
				{
					if (lEle[i].Length > 0)
						cb.Items.Add(lEle[i]);
				}
			}
		}
	}

	#endregion


	#region MouseLeaves

	/// <summary>
	/// Restores the action text after a hover hint; only labelAction is written here.
	/// </summary>
	void all_MouseLeave(object sender, EventArgs e)
	{
		// On affiche l'action courante dans le label concerné
		labelAction.Text = m_strAction;
	}

	/// <summary>
	/// Hover hints: each MouseEnter shows a resource text for its control until all_MouseLeave
	/// restores the action. Tab 1 controls write labelAction, and wall-tab controls mostly write
	/// labelAction2.
	/// </summary>
	void radSwitchEmbrasureAngleDroite_MouseEnter(object sender, EventArgs e)
	{ labelAction.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_EMBRASURE_DROITE)); }
	void radSwitchEmbrasureDroiteGauche_MouseEnter(object sender, EventArgs e)
	{ labelAction.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_POINT_OUV_DROITE)); }
	//ongle 'compléter dimension'
	void comboBoxOuvrant_MouseEnter(object sender, EventArgs e)
	{ labelAction.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_COMBO_OUVRANT_OUV)); }
	void btnForme_MouseEnter(object sender, EventArgs e)
	{ labelAction.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_COMBO_FORME_OUV)); }
	void btnInitDim_MouseEnter(object sender, EventArgs e)
	{ labelAction.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_INIT_DIM_OUV)); }
	void cbLargeur_MouseEnter(object sender, EventArgs e)
	{ labelAction.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_EDIT_LARGEUR_OUV)); }
	void comboTexteFleche_MouseEnter(object sender, EventArgs e)
	{ labelAction.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_EDIT_TYPE_FLECHE_OUV)); }
	/// <summary>
	/// The hint follows comboTexteFleche: index 0 gives the small-height text, and anything else,
	/// including -1 when nothing is selected, gives the arrow text.
	/// </summary>
	void cbFleche_MouseEnter(object sender, EventArgs e)
	{
		//en fonction de la valeur sélectionnée dans count textFleche on met presenter_tips éventuellement
		if (comboTexteFleche.SelectedIndex == 0)
			labelAction.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_EDIT_PETITE_HAUT_OUV));
		else
			labelAction.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_EDIT_FLECHE_OUV));
	}
	void cbHauteur1_MouseEnter(object sender, EventArgs e)
	{ labelAction.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_EDIT_HAUTEUR_OUV)); }
	void cbHauteur2_MouseEnter(object sender, EventArgs e)
	{ labelAction.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_EDIT_ALLEGE_OUV_A_EMB)); }
	void checkBoxDormantInt_MouseEnter(object sender, EventArgs e)
	{ labelAction.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_COMBO_POS_DORMANT)); }
	void cbEpCadre_MouseEnter(object sender, EventArgs e)
	{ labelAction.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_EDIT_EP_DORMANT)); }
	//Ongle saisie dans le mur
	void btnFormeTrou_MouseEnter(object sender, EventArgs e)
	{ labelAction2.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_COMBO_FORME_TROU)); }
	void btnEffacerTrou_MouseEnter(object sender, EventArgs e)
	{ labelAction.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_INIT_DIM_OUV)); }
	/// <summary>
	/// The wording follows the straight/angle switch: false, the angle case with a second width,
	/// gives the first-width text.
	/// </summary>
	void cbLargeurTrou_MouseEnter(object sender, EventArgs e)
	{
		if (!radSwitchEmbrasureAngleDroite.Value) //sur mur droit
			labelAction2.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_EDIT_LARG1_TROU));
		else //Cas d'angle droit
			labelAction2.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_EDIT_LARG_TROU));
	}
	void cbLargeurTrouAutreCote_MouseEnter(object sender, EventArgs e)
	{ labelAction2.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_EDIT_LARG2_TROU)); }
	void cbProfondeurTrou_MouseEnter(object sender, EventArgs e)
	{ labelAction2.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_EDIT_PROF_TROU)); }
	void cbHauteurTrou_MouseEnter(object sender, EventArgs e)
	{ labelAction2.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_EDIT_HAUT_TROU)); }
	void cbAllegeTrou_MouseEnter(object sender, EventArgs e)
	{ labelAction2.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_EDIT_ALLEGE_TROU)); }
	void comboTexteFlecheTrou_MouseEnter(object sender, EventArgs e)
	{ labelAction2.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_EDIT_TYPE_FLECHE_TROU)); }
	/// <summary>
	/// Same rule as cbFleche_MouseEnter, applied to the wall tab's wording combo.
	/// </summary>
	void cbFlecheTrou_MouseEnter(object sender, EventArgs e)
	{
		//en fonction de la valeur sélectionnée dans count textFleche on met presenter_tips éventuellement
		if (comboTexteFlecheTrou.SelectedIndex == 0)
			labelAction2.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_EDIT_PETITE_HAUT_TROU));
		else
			labelAction2.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_EDIT_FLECHE_TROU));
	}
	void cbEpaisseur_MouseEnter(object sender, EventArgs e)
	{ labelAction2.Text = ResourceLoader.LoadString(nameof(StringsOfResources.IDS_EDIT_EP_OUV)); }
	#endregion

	#region MenuContextuel

	/// <summary>
	/// Ticks the menu item of the selected tab's current shape: int slot 11 on tab 0, slot 2
	/// otherwise, decoded as -n-1 when negative, so -2 ticks the trapezoid item. A code outside 0
	/// to 4 leaves every item unticked.
	/// </summary>
	void contextMenuForme_Opening(object sender, CancelEventArgs e)
	{
		//Avec ou sans encadrement selon onglet
		int iTypeForme;
		if (tabControlOuv.SelectedIndex == 0)
			iTypeForme = FormPrincipale.PontTalteNex.GetIntCommande(11);
		else
			iTypeForme = FormPrincipale.PontTalteNex.GetIntCommande(2);
		if (iTypeForme < 0)
			iTypeForme = -iTypeForme - 1;

		rectangulaireToolStripMenuItem.Checked = iTypeForme == 0;
		trapèzoïdaleToolStripMenuItem.Checked = iTypeForme == 1;
		triangulaireToolStripMenuItem.Checked = iTypeForme == 2;
		cintréeToolStripMenuItem.Checked = iTypeForme == 3;
		ovaleToolStripMenuItem.Checked = iTypeForme == 4;
	}

	/// <summary>
	/// The five item handlers write their shape code, from 0 for the rectangle to 4 for the oval,
	/// to the slot of the selected tab and then refresh. These codes are the ones tested in
	/// MiseAJourImageForme, OngletEmbrasureComplet and the arrow logic.
	/// </summary>
	void rectangulaireToolStripMenuItem_Click(object sender, EventArgs e)
	{
		if (tabControlOuv.SelectedIndex == 0)
			FormPrincipale.PontTalteNex.SetIntCommande(11, 0);
		else
			FormPrincipale.PontTalteNex.SetIntCommande(2, 0);

		MAJModificationCommande(false);
	}
	void trapèzoïdaleToolStripMenuItem_Click(object sender, EventArgs e)
	{
		if (tabControlOuv.SelectedIndex == 0)
			FormPrincipale.PontTalteNex.SetIntCommande(11, 1);
		else
			FormPrincipale.PontTalteNex.SetIntCommande(2, 1);

		MAJModificationCommande(false);
	}
	void triangulaireToolStripMenuItem_Click(object sender, EventArgs e)
	{
		if (tabControlOuv.SelectedIndex == 0)
			FormPrincipale.PontTalteNex.SetIntCommande(11, 2);
		else
			FormPrincipale.PontTalteNex.SetIntCommande(2, 2);

		MAJModificationCommande(false);
	}
	void cintréeToolStripMenuItem_Click(object sender, EventArgs e)
	{
		if (tabControlOuv.SelectedIndex == 0)
			FormPrincipale.PontTalteNex.SetIntCommande(11, 3);
		else
			FormPrincipale.PontTalteNex.SetIntCommande(2, 3);

		MAJModificationCommande(false);
	}
	void ovaleToolStripMenuItem_Click(object sender, EventArgs e)
	{
		if (tabControlOuv.SelectedIndex == 0)
			FormPrincipale.PontTalteNex.SetIntCommande(11, 4);
		else
			FormPrincipale.PontTalteNex.SetIntCommande(2, 4);

		MAJModificationCommande(false);
	}

	#endregion


	//Onglet 'Compléter dimension'
	#region Onglet compléter dimension
	void comboBoxOuvrant_SelectedIndexChanged(object sender, EventArgs e)
	{
		// The refresh sets SelectedIndex, so the flag test keeps it from echoing back. The index
		// written to int slot 1 is relative to whichever list, door or window, is loaded.
		if (m_bInMAJModificationCommande)
			return;
		ComboBox cb = sender as ComboBox;
		FormPrincipale.PontTalteNex.SetIntCommande(1, cb.SelectedIndex);
		MAJModificationCommande(false);
	}

	void btnForme_Click(object sender, EventArgs e)
	{
		// Same shared menu as btnFormeTrou_Click; it targets int slot 2 through the tab index.
		Point pt = new Point(0, btnForme.Height);
		contextMenuForme.Show(btnForme, pt);
	}

	/// <summary>
	/// Sends PORTE for true and FENETRE for false. The item list of comboBoxOuvrant is swapped on
	/// the next refresh by its item-count rule.
	/// </summary>
	void radSwitchPorteFen_ValueChanged(object sender, EventArgs e)
	{
		//Gestion du commbo type d'ouvrant
		FormPrincipale.PontTalteNex.SetActionCommande(radSwitchPorteFen.Value ? enumAction.PORTE : enumAction.FENETRE);
	}

	void btnInitDim_Click(object sender, EventArgs e)
	{
		FormPrincipale.PontTalteNex.SetActionCommande(enumAction.INIT);
	}

	/// <summary>
	/// Each dimension drop-down passes its own string slot number to RemplirCombo: 1 to 5 on this
	/// tab and 6 to 12 on the wall tab.
	/// </summary>
	void cbLargeur_DropDown(object sender, EventArgs e)
	{
		//Valeur de référence éventuelle 
		RemplirCombo(cbLargeur, 1);
	}

	/// <summary>
	/// Converts the typed value from the current unit to the default one before comparing it with
	/// bridge slots. A width above the hole width in double slot 7 is cut down to it with a
	/// message: hole 1.00 and typed 1.10 store 1.00. Empty, unparsable or non-positive input clears
	/// the field and stores -1, still announcing PLACE_EDIT1. ReceptionMesure also calls this
	/// handler, with nulls.
	/// </summary>
	void cbLargeur_Leave(object bidon1, EventArgs bidon2)
	{
		//Null matter si la largeur existe on peut envoyer la modification
		double dValeur;
		if (cbLargeur.GetValue(out dValeur) && dValeur > 0)
		{
			dValeur = Unites.UniteCouranteVersDefaut(dValeur, enumTypeUnite.LONGUEUR);

			//Message si la largeur entrée est inférieure à la largeur du pré-percement déjà saisi
			double dValeurMax = FormPrincipale.PontTalteNex.GetDoubleCommande(7);
			//Message si la valeur est supérieure au en fonction de la section du mur demandé
			if (dValeurMax > 0 && dValeur > dValeurMax)
			{
				FormPrincipale.ShowMessage(ResourceLoader.LoadString(nameof(StringsOfResources.IDS_OUV_SUP_TROU)));
				dValeur = dValeurMax;
			}

			FormPrincipale.PontTalteNex.SetDoubleCommande(1, dValeur);
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT1);
		}
		else
		{
			//Force l'arriere plan quand la valeur du controle est négative : pour l'AUTO
			cbLargeur.Text = "";
			FormPrincipale.PontTalteNex.SetDoubleCommande(1, -1);
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT1);
		}
	}

	void comboTexteFleche_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Writes the wording index, 0 or 1, to int slot 8, the same index
		// virtualModificationCommande restores.
		if (m_bInMAJModificationCommande)
			return;
		FormPrincipale.PontTalteNex.SetIntCommande(8, comboTexteFleche.SelectedIndex);
		MAJModificationCommande(false);
	}

	void cbFleche_DropDown(object sender, EventArgs e)
	{
		//Valeur de référence éventuelle 
		RemplirCombo(cbFleche, 2);
	}

	void cbFleche_Leave(object bidon1, EventArgs bidon2)
	{
		//Null matter si la largeur existe on peut envoyer la modification
		double dValeur;
		// Unlike width and heights, the arrow accepts 0; negative or unparsable input stores -1.
		if (cbFleche.GetValue(out dValeur) && dValeur >= 0)
		{
			dValeur = Unites.UniteCouranteVersDefaut(dValeur, enumTypeUnite.LONGUEUR);
			FormPrincipale.PontTalteNex.SetDoubleCommande(2, dValeur);
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT2);
		}
		else
		{
			//Force l'arriere plan quand la valeur du controle est négative : pour l'AUTO
			cbFleche.Text = "";
			FormPrincipale.PontTalteNex.SetDoubleCommande(2, -1);
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT2);
		}
	}

	void cbHauteur1_DropDown(object sender, EventArgs e)
	{
		//Valeur de référence éventuelle 
		RemplirCombo(cbHauteur1, 3);
	}

	void cbHauteur1_Leave(object bidon1, EventArgs bidon2)
	{
		//Null matter si la largeur existe on peut envoyer la modification
		double dValeur;
		// Height must be above 0, otherwise -1 is stored.
		if (cbHauteur1.GetValue(out dValeur) && dValeur > 0)
		{
			dValeur = Unites.UniteCouranteVersDefaut(dValeur, enumTypeUnite.LONGUEUR);
			FormPrincipale.PontTalteNex.SetDoubleCommande(3, dValeur);
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT3);
		}
		else
		{
			//Force l'arriere plan quand la valeur du controle est négative : pour l'AUTO
			cbHauteur1.Text = "";
			FormPrincipale.PontTalteNex.SetDoubleCommande(3, -1);
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT3);
		}
	}

	void cbHauteur2_DropDown(object sender, EventArgs e)
	{
		//Valeur de référence éventuelle 
		RemplirCombo(cbHauteur2, 4);
	}

	void cbHauteur2_Leave(object bidon1, EventArgs bidon2)
	{
		//Null matter si la largeur existe on peut envoyer la modification
		double dValeur;
		// cbHauteur2 accepts 0; anything below or unparsable stores -1.
		if (cbHauteur2.GetValue(out dValeur) && dValeur >= 0)
		{
			dValeur = Unites.UniteCouranteVersDefaut(dValeur, enumTypeUnite.LONGUEUR);
			FormPrincipale.PontTalteNex.SetDoubleCommande(4, dValeur);
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT4);
		}
		else
		{
			//Force l'arriere plan quand la valeur du controle est négative : pour l'AUTO
			cbHauteur2.Text = "";
			FormPrincipale.PontTalteNex.SetDoubleCommande(4, -1);
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT4);
		}
	}

	/// <summary>
	/// Reached from the context menu built in ObtenirLeMenuContextuel.
	/// </summary>
	void btnSens_Click(object sender, EventArgs e)
	{
		FormPrincipale.PontTalteNex.SetActionCommande(enumAction.INVERSER_SENS);
	}


	/// <summary>
	/// Tab 2 gets no menu. The menu uses the configured text size (default 8) and holds a reversal
	/// entry, a separator and a delete entry. RemplirMenuContextuel returns a count for each entry,
	/// and a total of 0 or less yields null, so a lone separator is never returned.
	/// </summary>
	public override ContextMenuStrip ObtenirLeMenuContextuel()
	{
		if (tabControlOuv.SelectedIndex == 2)
		{
			return null;
		}
		ContextMenuStrip cms = new ContextMenuStrip();

		// Mise à jour de la taille des textes et des icones
		int nTailleRef = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
		cms.Font = new Font(cms.Font.Name, nTailleRef);

		// Bouton 1: Sens d'ouverture
		int nb1 = this.RemplirMenuContextuel(ref cms,
			ResourceLoader.LoadString(nameof(StringsOfResources.IDS_SENS_OUVERTURE)),
			ResourceLoader.LoadString(nameof(StringsOfResources.IDS_BTN_SENS_OUV)),
			btnSens_Click, enumAction.INVERSER_SENS);

		cms.Items.Add(new ToolStripSeparator());

		// Bouton 2: Supprimer
		int nb2 = this.RemplirMenuContextuel(ref cms, 
			ResourceLoader.LoadString(nameof(StringsOfResources.IDS_SUPPRIMER)),
			ResourceLoader.LoadString(nameof(StringsOfResources.IDS_BTN_SUPP_OBJET)),
			btnSupprimer_Click,	enumAction.SUPPRIMER);
		if (nb1 + nb2 <= 0)
			cms = null;

		return cms;
	}

	/// <summary>
	/// The Delete key deletes only when EnableAndCheck state reports the SUPPRIMER action enabled.
	/// </summary>
	void Com_DessinOuverture_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Delete)
		{
			bool bEnabled, bChecked;
			this.GetEnableAndCheck(enumAction.SUPPRIMER, out bEnabled, out bChecked);
			if (bEnabled)
				btnSupprimer_Click(sender, e);
		}
	}

	void btnSupprimer_Click(object sender, EventArgs e)
	{
		FormPrincipale.PontTalteNex.SetActionCommande(enumAction.SUPPRIMER);
	}


	void cbEpCadre_DropDown(object sender, EventArgs e)
	{
		//Valeur de référence éventuelle 
		RemplirCombo(cbEpCadre, 5);
	}

	void cbEpCadre_Leave(object sender, EventArgs e)
	{
		double dValeur;
		// Frame thickness accepts 0; anything below or unparsable stores -1.
		if (cbEpCadre.GetValue(out dValeur) && dValeur >= 0)
		{
			dValeur = Unites.UniteCouranteVersDefaut(dValeur, enumTypeUnite.LONGUEUR);
			FormPrincipale.PontTalteNex.SetDoubleCommande(5, dValeur);
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT5);
		}
		else
		{
			//Force l'arriere plan quand la valeur du controle est négative : pour l'AUTO
			cbEpCadre.Text = "";
			FormPrincipale.PontTalteNex.SetDoubleCommande(5, -1);
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT5);
		}
	}

	/// <summary>
	/// Checked writes 0 and unchecked writes 1 to int slot 3, the same mapping
	/// virtualModificationCommande reads back.
	/// </summary>
	void checkBoxDormantInt_CheckedChanged(object sender, EventArgs e)
	{
		if (m_bInMAJModificationCommande)
			return;
		if (checkBoxDormantInt.Checked)
			FormPrincipale.PontTalteNex.SetIntCommande(3, 0);
		else
			FormPrincipale.PontTalteNex.SetIntCommande(3, 1);
		MAJModificationCommande(false);
	}

	#endregion



	//Onglet 'Saisie dans mur'
	#region Onglet saisie dans mur

	void btnEffacerTrou_Click(object sender, EventArgs e)
	{
		FormPrincipale.PontTalteNex.SetActionCommande(enumAction.EFFACER_1);
	}

	void cbLargeurTrou_DropDown(object sender, EventArgs e)
	{
		//Valeur de référence éventuelle 
		RemplirCombo(cbLargeurTrou, 7);
	}

	/// <summary>
	/// Unlike tab 1, this handler ignores invalid input instead of storing -1, then asks for a
	/// refresh through MAJModificationCommande. A hole width below the opening width in double slot
	/// 1 is raised to it with a message: opening 0.90 and typed 0.80 store 0.90.
	/// </summary>
	void cbLargeurTrou_Leave(object sender, EventArgs e)
	{
		//Null matter si la largeur existe on peut envoyer la modification
		double dValeur;
		if (cbLargeurTrou.GetValue(out dValeur) && dValeur > 0)
		{
			dValeur = Unites.UniteCouranteVersDefaut(dValeur, enumTypeUnite.LONGUEUR);

			//Message si la largeur entrée est inférieure à la largeur de l'ouverture déjà saisi
			double dValeurMin = FormPrincipale.PontTalteNex.GetDoubleCommande(1);
			if (dValeurMin > 0 && dValeurMin > dValeur)
			{
				FormPrincipale.ShowMessage(ResourceLoader.LoadString(nameof(StringsOfResources.IDS_LARG_TROU_INF_OUV)));
				dValeur = dValeurMin;
			}

			FormPrincipale.PontTalteNex.SetDoubleCommande(7, dValeur);
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT7);
		}
		MAJModificationCommande(false);
	}

	void cbLargeurTrouAutreCote_Leave(object sender, EventArgs e)
	{
		//Null matter si la largeur existe on peut envoyer la modification
		double dValeur;
		// Same lower bound from double slot 1; the result goes to slot 15 with PLACE_EDIT11.
		if (cbLargeurTrouAutreCote.GetValue(out dValeur) && dValeur > 0)
		{
			dValeur = Unites.UniteCouranteVersDefaut(dValeur, enumTypeUnite.LONGUEUR);

			//Message si la largeur entrée est inférieure à la largeur de l'ouverture déjà saisi
			double dValeurMin = FormPrincipale.PontTalteNex.GetDoubleCommande(1);
			if (dValeurMin > 0 && dValeurMin > dValeur)
			{
				FormPrincipale.ShowMessage(ResourceLoader.LoadString(nameof(StringsOfResources.IDS_LARG_TROU_INF_OUV)));
				dValeur = dValeurMin;
			}

			FormPrincipale.PontTalteNex.SetDoubleCommande(15, dValeur);
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT11);
		}
		MAJModificationCommande(false);
	}

	void cbLargeurTrouAutreCote_DropDown(object sender, EventArgs e)
	{
		//Valeur de référence éventuelle 
		RemplirCombo(cbLargeurTrouAutreCote, 11);
	}

	void cbProfondeurTrou_Leave(object sender, EventArgs e)
	{
		//Null matter si la largeur existe on peut envoyer la modification
		double dValeur;
		// Depth may not exceed the thickness in double slot 6: thickness 0.20 and typed 0.25 store
		// 0.20, in slot 16 with PLACE_EDIT12.
		if (cbProfondeurTrou.GetValue(out dValeur) && dValeur > 0)
		{
			dValeur = Unites.UniteCouranteVersDefaut(dValeur, enumTypeUnite.LONGUEUR);

			//Message si la profondeur entrée est supérieure à l'épaisseur déjà saisie
			double dValeurMin = FormPrincipale.PontTalteNex.GetDoubleCommande(6);
			if (dValeurMin > 0 && dValeurMin < dValeur)
			{
				FormPrincipale.ShowMessage(ResourceLoader.LoadString(nameof(StringsOfResources.IDS_EP_EMB_DROITE_SUP_EP_MUR)));
				dValeur = dValeurMin;
			}


			FormPrincipale.PontTalteNex.SetDoubleCommande(16, dValeur);
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT12);
		}
		MAJModificationCommande(false);
	}

	void cbProfondeurTrou_DropDown(object sender, EventArgs e)
	{
		//Valeur de référence éventuelle 
		RemplirCombo(cbProfondeurTrou, 12);
	}


	void comboTexteFlecheTrou_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Writes the wall tab's wording index to int slot 12.
		if (m_bInMAJModificationCommande)
			return;
		FormPrincipale.PontTalteNex.SetIntCommande(12, comboTexteFlecheTrou.SelectedIndex);
		MAJModificationCommande(false);
	}

	void cbFlecheTrou_Leave(object bidon1, EventArgs bidon2)
	{
		//Null matter si la largeur existe on peut envoyer la modification
		double dValeur;
		// Unlike the other wall-tab fields, the arrow uses the -1 reset of tab 1 and does not
		// refresh itself.
		if (cbFlecheTrou.GetValue(out dValeur) && dValeur >= 0)
		{
			dValeur = Unites.UniteCouranteVersDefaut(dValeur, enumTypeUnite.LONGUEUR);
			FormPrincipale.PontTalteNex.SetDoubleCommande(8, dValeur);
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT8);
		}
		else
		{
			//Force l'arriere plan quand la valeur du controle est négative : pour l'AUTO
			cbFlecheTrou.Text = "";
			FormPrincipale.PontTalteNex.SetDoubleCommande(8, -1);
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT8);
		}
	}

	void cbFlecheTrou_DropDown(object sender, EventArgs e)
	{
		//Valeur de référence éventuelle 
		RemplirCombo(cbFlecheTrou, 8);
	}


	void cbHauteurTrou_Leave(object sender, EventArgs e)
	{
		//Null matter si la largeur existe on peut envoyer la modification
		double dValeur;
		// A hole height below the opening height in double slot 3 is raised to it with a message,
		// then stored in slot 13.
		if (cbHauteurTrou.GetValue(out dValeur) && dValeur > 0)
		{
			dValeur = Unites.UniteCouranteVersDefaut(dValeur, enumTypeUnite.LONGUEUR);

			//Message si la hauteur entrée est inférieure à la hauteur de l'ouverture déjà saisie
			double dValeurMin = FormPrincipale.PontTalteNex.GetDoubleCommande(3);
			if (dValeurMin > 0 && dValeurMin > dValeur)
			{
				FormPrincipale.ShowMessage(ResourceLoader.LoadString(nameof(StringsOfResources.IDS_HAUT_TROU_INF_OUV)));
				dValeur = dValeurMin;
			}

			FormPrincipale.PontTalteNex.SetDoubleCommande(13, dValeur);
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT9);
		}
		MAJModificationCommande(false);
	}

	void cbHauteurTrou_DropDown(object sender, EventArgs e)
	{
		//Valeur de référence éventuelle 
		RemplirCombo(cbHauteurTrou, 9);
	}

	void cbAllegeTrou_Leave(object sender, EventArgs e)
	{
		//Null matter si la largeur existe on peut envoyer la modification
		double dValeur;
		// cbAllegeTrou accepts 0 and is stored in slot 14; invalid input is ignored.
		if (cbAllegeTrou.GetValue(out dValeur) && dValeur >= 0)
		{
			dValeur = Unites.UniteCouranteVersDefaut(dValeur, enumTypeUnite.LONGUEUR);
			FormPrincipale.PontTalteNex.SetDoubleCommande(14, dValeur);
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT10);
		}
		MAJModificationCommande(false);
	}

	void cbAllegeTrou_DropDown(object sender, EventArgs e)
	{
		//Valeur de référence éventuelle 
		RemplirCombo(cbAllegeTrou, 10);
	}

	void cbEpaisseur_Leave(object bidon1, EventArgs bidon2)
	{
		//Null matter si la largeur existe on peut envoyer la modification
		double dValeur;
		// On an angle (switch false), the thickness may not fall below the depth in double slot
		// 16: depth 0.15 and typed 0.10 store 0.15. This mirrors the bound in
		// cbProfondeurTrou_Leave, and invalid input stores -1.
		if (cbEpaisseur.GetValue(out dValeur) && dValeur > 0)
		{
			dValeur = Unites.UniteCouranteVersDefaut(dValeur, enumTypeUnite.LONGUEUR);

			if (!radSwitchEmbrasureAngleDroite.Value)
			{
				//Cas du mur droit => la valeur doit être supérieure à l'epaisseur du mur
				double dMin = FormPrincipale.PontTalteNex.GetDoubleCommande(16);
				if (dMin > 0 && dValeur < dMin)
				{
					FormPrincipale.ShowMessage(ResourceLoader.LoadString(nameof(StringsOfResources.IDS_EP_EMB_DROITE_SUP_EP_MUR)));
					dValeur = dMin;
				}
			}

			FormPrincipale.PontTalteNex.SetDoubleCommande(6, dValeur);
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT6);
		}
		else
		{
			//Force l'arriere plan quand la valeur du controle est négative : pour l'AUTO
			cbEpaisseur.Text = "";
			FormPrincipale.PontTalteNex.SetDoubleCommande(6, -1);
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT6);
		}
	}

	void cbEpaisseur_DropDown(object sender, EventArgs e)
	{
		//Valeur de référence éventuelle 
		RemplirCombo(cbEpaisseur, 6);
	}

	#endregion


	#region Gestion Onglet embrasure identique à un objet deja saisi

	/// <summary>
	/// Fills the tree from rows of string table 0. Doors occupy rows 1 to m_iNbPorte and windows
	/// the next m_iNbFenetre rows: with 2 doors and 3 windows, doors are rows 1 and 2 and windows
	/// rows 3 to 5. Each row is split on '#', its first part becoming a root and the rest its
	/// children; a row with fewer than two parts adds nothing.
	/// </summary>
	void RemplissageTree()
	{
		//1) remplissage du treeview des objets déjà saisis
		TreeNode tn;
		int nIndexBegin, nIndexEnd;
		if (radSwitchPorteFen.Value)
		{
			nIndexBegin = 1;
			nIndexEnd = m_iNbPorte + 1;
		}
		else
		{
			nIndexBegin = m_iNbPorte + 1;
			nIndexEnd = m_iNbFenetre + m_iNbPorte + 1;
		}
		for (int i = nIndexBegin; i < nIndexEnd; ++i)
		{
			string[] tabStr = FormPrincipale.PontTalteNex.GetTabStringCommande(0, i).Split(new char[] { '#' });
			if (tabStr != null && tabStr.Length > 1)
			{
				tn = treeViewDejaSaisies.Nodes.Add(tabStr[0]);
				for (int j = 1; j < tabStr.Length; ++j)
					tn.Nodes.Add(tabStr[j]);
			}
		}

		//2) Selection de la bonne branche du treeview PremiereDimension si trouvée sinon première
		TreeNode selTN = null;
		// The selection comes from string slot 0 as 'root#child', matched without case. A child is
		// searched only when exactly two parts are given, and when no root matches, the first root
		// is selected and expanded.
		string strSel = FormPrincipale.PontTalteNex.GetStringCommande(0);
		if (strSel != null && strSel.Length > 0)
		{
			string[] tabStr = strSel.Split(new char[] { '#' });
			if (tabStr != null && tabStr.Length > 0)
			{
				foreach (TreeNode pere in treeViewDejaSaisies.Nodes)
				{
					if (string.Compare(pere.Text, tabStr[0], true) == 0)
					{
						selTN = pere;
						break;
					}
				}
				if (selTN != null && tabStr.Length == 2)
				{
					foreach (TreeNode fils in selTN.Nodes)
					{
						if (string.Compare(fils.Text, tabStr[1], true) == 0)
						{
							selTN = fils;
							break;
						}
					}
				}
			}
		}
		if (selTN != null)
		{
			treeViewDejaSaisies.SelectedNode = selTN;
			treeViewDejaSaisies.SelectedNode.Expand();
		}
		else if (treeViewDejaSaisies.Nodes.Count > 0)
		{
			//S'il n'a rien sélectionner on selectionne le premier des arbres parent et on l'expand
			treeViewDejaSaisies.SelectedNode = treeViewDejaSaisies.Nodes[0];
			treeViewDejaSaisies.SelectedNode.Expand();
		}

		//On prend le focus
		treeViewDejaSaisies.Focus();
	}


	void treeViewDejaSaisies_KeyDown(object sender, KeyEventArgs e)
	{
		// Return acts like a double-click on the selected node.
		if (e.KeyCode == Keys.Return)
			treeViewDejaSaisies_MouseDoubleClick(null, null);
	}

	
	/// <summary>
	/// Only a selected leaf under a root is applied. It clears int slot 10, returns to tab 1 and
	/// sets int slot 5 to 7 plus the root position, adding m_iNbPorte for windows, and slot 6 to 1
	/// plus the child position, then sends DEJA_MESURE. A window with 2 doors, second root and
	/// first child gives 10 and 1. Root positions map back to rows only while each row read by
	/// RemplissageTree produced a root.
	/// </summary>
	void treeViewDejaSaisies_MouseDoubleClick(object bidon1, MouseEventArgs bidon2)
	{
		//On g_re la selection juste au claver un peu plus haut avec keyclic
		//Ce n'est pas dessin il pourrait avoir des descendants sauf les nodes root qui n'ont pas lieux d'etre clickable du fait des filtres deja dans le tree.
		if (treeViewDejaSaisies.SelectedNode != null && treeViewDejaSaisies.SelectedNode.GetNodeCount(true) == 0)
		{
			int iIndexPereSel = -1, iIndexFilsSel = -1;
			TreeNode tnSel = treeViewDejaSaisies.SelectedNode;
			if (tnSel != null)
			{
				iIndexFilsSel = tnSel.Index;
				if (tnSel.Parent != null)
				{
					iIndexPereSel = tnSel.Parent.Index;

					//On tente d'envoyer la commande de saisie d'embrasure par index
					FormPrincipale.PontTalteNex.SetIntCommande(10, 0);
					tabControlOuv.SelectedIndex = 1;
					if (radSwitchPorteFen.Value)
						FormPrincipale.PontTalteNex.SetIntCommande(5, 7 + iIndexPereSel);
					else
						FormPrincipale.PontTalteNex.SetIntCommande(5, 7 + m_iNbPorte + iIndexPereSel);
					FormPrincipale.PontTalteNex.SetIntCommande(6, 1 + iIndexFilsSel);
					FormPrincipale.PontTalteNex.SetActionCommande(enumAction.DEJA_MESURE);
				}
			}
		}
	}

	#endregion


	/// <summary>
	/// Releases the designer components, then the base form.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
}
