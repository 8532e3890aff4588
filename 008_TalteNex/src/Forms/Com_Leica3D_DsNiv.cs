/*
 * A side panel drives a command that creates a room from points measured by a 3D instrument,
 * passing every user choice to FormPrincipale.PontTalteNex as actions and indexed values. After
 * each change, virtualModificationCommande reads state back from PontTalteNex to enable and check
 * the controls, and on clicks in the view it can send an aiming command to
 * FormPrincipale.LeDisto3D. Measured points arrive through ReceptionLeica3D, which writes them
 * into double slots 10 to 12 and triggers the VALEUR_3D action. Two flags split the positioning
 * phase: one set when the instrument is being positioned, one set when the first valid point
 * arrives. Validation hands the piece over to the CREER_PIECE_LEICA3D command and then cancels
 * this one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Globalization;

using static VizaLien.VizaPont;

using Commun.Various.AppSettings.Profile;
using Commun.XD2Components.Controls;
using Crownwood.DotNetMagic.Controls;
using ResourceLoader = Commun.ResourceLoader;

namespace TalteNex.Forms
{
	/// <summary>
	/// Description résumée de Com_Leica3D_DsNiv.
	/// </summary>
	public class Com_Leica3D_DsNiv : Com_Generic
	{
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripAutrePiece;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripCanevas;
		private System.Windows.Forms.GroupBox groupBoxAppui;
		private System.Windows.Forms.Label label1;
		private Commun.XD2Components.Controls.ValidatedNumericComboBox cbEpaisseur;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnInverserLiaison;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnParoiValider;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnParoiOpp;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnParoiProlongement;
		private System.Windows.Forms.GroupBox groupBoxLiaison;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAutreBlocPiece;
		private System.Windows.Forms.CheckBox checkBoxPiecesAppui;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAutreCanevas;
		private System.Windows.Forms.CheckBox checkBoxCanevasAppui;
		private System.Windows.Forms.Label labelTitre;
		private System.Windows.Forms.Button btnAnnulerTout;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnParoiReelle;
		private System.Windows.Forms.GroupBox groupBoxPosition;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnOptionsImplantation;
		
		/// <summary>
		/// Owns the two context menus, so Dispose releases them with the container.
		/// </summary>
		private IContainer components;

		// Variables
		private bool m_bInMAJModificationCommande;
		/// <summary>
		/// View panel of the tab page given to the constructor; stays null when the page is null or
		/// its control is not a PanelView.
		/// </summary>
		private PanelView m_panelCourant = null;
		/// <summary>
		/// Piece handle received at construction; AfterAnnuler uses it to find the tree node and
		/// btnValider_Click passes it to the next command.
		/// </summary>
		private IntPtr m_dataPiece = IntPtr.Zero;
		/// <summary>
		/// Set only by btnOptionsImplantation_Click; once true, the refresh locks the wall group,
		/// undo and the positioning button, ReceptionLeica3D ignores measurements, and validation
		/// skips its confirmation.
		/// </summary>
		private bool m_bDeplacementLeicaCommencer;
		/// <summary>
		/// Set on the first measurement with valid XY and Z; from then on the positioning button
		/// restarts a DEPLACER action instead of starting instrument positioning.
		/// </summary>
		private bool m_bDeplacementTalteNexCommencer;
		/// <summary>
		/// True only when the ini value AppareilMesure equals 2; with the default of 1 it is false.
		/// </summary>
		private bool m_bAppareilEstTelemetre3D;

		public Com_Leica3D_DsNiv(IntPtr dataPiece, Crownwood.DotNetMagic.Controls.TabPage page) : base()
		{
			InitializeComponent();

			// Initialise variables
			m_bInMAJModificationCommande = false;

			m_dataPiece = dataPiece;
			if (page != null)
				m_panelCourant = page.Control as PanelView;
			// Read once here, so a later ini change takes effect only for a new panel.
			m_bAppareilEstTelemetre3D = FormPrincipale.M_iniParam.GetValue("General", "AppareilMesure", 1) == 2;
			
			// Rendre les bmp transparents.
			Bitmap bmp;
			bmp = btnUndo.Image as Bitmap;
			if (bmp != null) bmp.MakeTransparent(Color.Magenta);
			bmp = btnValider.Image as Bitmap;
			if (bmp != null) bmp.MakeTransparent(Color.Magenta);
			bmp = btnAnnulerTout.Image as Bitmap;
			if (bmp != null) bmp.MakeTransparent(Color.Magenta);
			bmp = btnParoiOpp.Image as Bitmap;
			if (bmp != null) bmp.MakeTransparent(Color.Magenta);
			bmp = btnParoiProlongement.Image as Bitmap;
			if (bmp != null) bmp.MakeTransparent(Color.Magenta);
			bmp = btnParoiReelle.Image as Bitmap;
			if (bmp != null) bmp.MakeTransparent(Color.Magenta);
			
			#region Remplir contexMenu des blocs
			// The int read with index 2 sets how many block items are built and index 1 marks the
			// current one; e.g. 3 blocks with current 1 give items 0, 1, 2 with only item 1
			// checked.
			int nbBlocsPiece = FormPrincipale.PontTalteNex.GetIntCommande(2);
			int iBlocCourant = FormPrincipale.PontTalteNex.GetIntCommande(1);
			ToolStripMenuItem menu;
			for (int i = 0; i < nbBlocsPiece; ++i)
			{
				// Créer un item avec le nom du bloc
				menu = new ToolStripMenuItem(
					FormPrincipale.PontTalteNex.GetTabStringCommande(0, i));
				// Stocker l'index du bloc dans le tag
				menu.Tag = i;
				// Cocher si c'est le courant
				menu.Checked = (i == iBlocCourant);
				// Affecter un gestionnaire d'événement
				menu.Click += new EventHandler(menuItemAutreBloc_Click);
				// Ajouter à la liste
				contextMenuStripAutrePiece.Items.Add(menu);
			}
			#endregion

			
			#region Remplir contexMenu des canevas
			// Same scheme for the canevas menu, with count at index 5, current at index 4 and
			// names from string table 1.
			int nbCanevas = FormPrincipale.PontTalteNex.GetIntCommande(5);
			int iCanevasCourant = FormPrincipale.PontTalteNex.GetIntCommande(4);
			for (int i = 0; i < nbCanevas; ++i)
			{
				// Créer un item avec le nom du canevas
				menu = new ToolStripMenuItem(
					FormPrincipale.PontTalteNex.GetTabStringCommande(1, i));
				// Stocker l'index du canevas dans le tag
				menu.Tag = i;
				// Cocher si c'est le courant
				menu.Checked = (iCanevasCourant == i);
				// Affecter un gestionnaire d'événement
				menu.Click += new EventHandler(menuItemAutreCanevas_Click);
				// Ajouter à la liste
				contextMenuStripCanevas.Items.Add(menu);
			}
			#endregion


			// Prendre en compte si option clavier numérique actif ou non
			bool checkKeyboard;
			// Any nonzero ini value turns on the numeric keyboard for the thickness box.
			checkKeyboard = FormPrincipale.M_iniParam.GetValue("Interface", "AfficherClavierNumerique", 0) != 0 ? true : false;
			
			// Configurer le contrôle pour les valeurs numériques.
			cbEpaisseur.SetChiffresApresVirgule(3);
			// The thickness box accepts positive doubles with three decimals.
			cbEpaisseur.SetInputType(NumericComboBox.NumericEditType.Double);
			cbEpaisseur.SetIntervalValue(NumericComboBox.IntervalEditType.Positive);
			cbEpaisseur.SetNumericKeyboard(checkKeyboard);
			
			// Lire la taille du texte dans le .ini pour les menu contextuels.
			int lTailleTexte = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
			// Menu icons are square and grow with the text size: the default size of 8 gives 17 by
			// 17.
			Size menuImageSize = new Size(2*lTailleTexte+1, 2*lTailleTexte+1);
			ChangerTailleMenus(lTailleTexte, menuImageSize);

			// La position des boutons Suivant et Annuler dépend de la largeur de la fenêtre
			int iDiff;
			// Leftover width beside the two bottom buttons; e.g. a width of 214 with two 96-pixel
			// buttons gives 22, so each button gets an offset of -11.
			iDiff = this.Width - (btnValider.Width + btnAnnulerTout.Width);
			// Ajouter les bouton Valider
			AddCtrlDynamicWidth(btnValider, 0.5, -0.5 * iDiff);
			AddCtrlDynamicWidth(btnAnnulerTout, 0.5, -0.5 * iDiff);

			// Désactiver les boutons en fonction du code actions suivantes.
			MAJModificationCommande(false);

			// Configurer pour CommandeCourte
			SetLabelForTooltips(labelAction);
		}

		/// <summary>
		/// When the instrument is a 3D telemeter, the positioning group is hidden, so the aiming
		/// flow is never offered.
		/// </summary>
		private void Com_Leica3D_DsNiv_Load(object sender, EventArgs e)
		{
			// Cacher les boutons Leica si appareil de mesure est un télémètre 3D.
			if (true == m_bAppareilEstTelemetre3D)
			{
				groupBoxPosition.Visible = false;
			}

			// Zoomer toute sur pièce courante
			ZoomToutMAJVue();
		}

		/// <summary>
		/// Returns 1 whether the dialog is validated or not.
		/// </summary>
		public override Int16 FinDialog(System.Boolean bValider)
		{
			return 1;
		}

		public override void RetourCommandeSuperposee()
		{
			// Re-runs the size handler so the layout is recomputed when an overlaid command
			// returns.
			Com_Generic_SizeChanged(null, null);
		}
		
		public override void ChangerTailleMenus(int iTexte, Size sizeIconeMenu)
		{
			// Only the text size changes; the font family of each menu is kept.
			contextMenuStripAutrePiece.Font = new Font(contextMenuStripAutrePiece.Font.Name,iTexte);
			contextMenuStripCanevas.Font = new Font(contextMenuStripCanevas.Font.Name,iTexte);
			contextMenuStripAutrePiece.ImageScalingSize = sizeIconeMenu;
			contextMenuStripCanevas.ImageScalingSize = sizeIconeMenu;
		}

		/// <summary>
		/// Gestion du Reset. Effectué même si le Reset vient de la souris.
		/// </summary>
		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			// Reentrancy guard: EnableAndCheck changes Checked, which fires the CheckedChanged
			// handlers; they test this flag so the refresh does not send actions back to
			// PontTalteNex.
			if (m_bInMAJModificationCommande)
				return false;
			m_bInMAJModificationCommande = true;

			// Mise à jour des bouton radio des blocs
			EnableAndCheck(checkBoxPiecesAppui, enumAction.VOIR_PIECES_APPUI);
			// The other-blocks button works only while support pieces are shown and more than one
			// block exists.
			if (checkBoxPiecesAppui.Checked)
				btnAutreBlocPiece.Enabled = FormPrincipale.PontTalteNex.GetIntCommande(2) > 1;
			else
				btnAutreBlocPiece.Enabled = false;
			// Activer édition des canevases
			EnableAndCheck(checkBoxCanevasAppui, enumAction.VOIR_CANEVAS_APPUI);
			if (checkBoxCanevasAppui.Checked)
				btnAutreCanevas.Enabled = FormPrincipale.PontTalteNex.GetIntCommande(5) > 1;
			else
				btnAutreCanevas.Enabled = false;


			// While the instrument is being positioned, only Valider and Annuler stay usable.
			if (m_bDeplacementLeicaCommencer)
			{
				btnValider.Enabled = true;
				btnAnnulerTout.Enabled = true;
				btnUndo.Enabled = false;
				groupBoxAppui.Enabled = false;
				btnOptionsImplantation.Enabled = false;
			}
			else
			{
				// Boutons communs Validet et Undo
				MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);


				// Groupe appui
				// Boutons radios pour les pièces actives
				EnableAndCheck(btnParoiProlongement, enumAction.PROLONGEMENT_PAROI);
				EnableAndCheck(btnParoiOpp, enumAction.PAROI_MITOYENNE);
				EnableAndCheck(btnParoiReelle, enumAction.PAROI_REELLE);
				EnableAndCheck(btnInverserLiaison, enumAction.INVERSER_LIAISON);
				// Valider appui en cours si appui est possible
				EnableAndCheck(btnParoiValider, enumAction.FIN_MUR);
				// Affichage épaisseur actuelle. Vide si aucun appui n'est en cours
				EnableAndCheck(cbEpaisseur, enumAction.CHANGE_EPAISSEUR);
				// A negative thickness means no support is in progress and leaves the box empty;
				// cbEpaisseur_Leave writes -1 to the same slot for invalid input.
				double dEpaisseur = FormPrincipale.PontTalteNex.GetDoubleCommande(3);
				if (dEpaisseur >= 0)
					SetNumeric(cbEpaisseur, enumTypeUnite.LONGUEUR, dEpaisseur);
				else
					cbEpaisseur.Text = "";


                // Gestion de l'implantation
                if (true == m_bDeplacementTalteNexCommencer)
                {
                    EnableAndCheck(btnOptionsImplantation, enumAction.DEPLACER);
                }
                else
                {
                    // Outside a TalteNex move, the int at index 8 alone decides whether the
                    // positioning button is enabled.
                    int bouttonLeicaActif = FormPrincipale.PontTalteNex.GetIntCommande(8);
                    if (0 == bouttonLeicaActif)
                    {
                        btnOptionsImplantation.Enabled = false;
                    }
                    else
                    {
                        btnOptionsImplantation.Enabled = true;
                    }
                }
			}
			// Aiming is sent only for a non-telemeter instrument that is connected, while
			// positioning or when DEPLACER is allowed, and only for refreshes caused by a click in
			// the view.
			if ((false == m_bAppareilEstTelemetre3D) 
				&& (FormPrincipale.LeDisto3D != null) 
				&& ((true == m_bDeplacementLeicaCommencer) || (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.DEPLACER) > 0)) 
				&& (true == bClicDansVue))
			{
				// Doubles 0 and 1 give the planar target; the horizontal angle is computed from
				// them.
				double dx = FormPrincipale.PontTalteNex.GetDoubleCommande(0);
				double dy = FormPrincipale.PontTalteNex.GetDoubleCommande(1);

				double hz;
				InfosLeica3D.CalculerAngleHorizontalSuivantPosition2D_Disto3D(dx, dy, out hz);

				double v;
				// When int 7 is positive the vertical angle aims at height Z from double 2;
				// otherwise it is 90 degrees converted to the instrument's angle unit, which aims
				// along the plane.
				if (FormPrincipale.PontTalteNex.GetIntCommande(7) > 0)
				{
					double Z = FormPrincipale.PontTalteNex.GetDoubleCommande(2);
					InfosLeica3D.CalculerAngleVerticalPourAtteindrePoint_Disto3D(dx, dy, Z, out v);
				}
				else
				{
					// On veut mesurer suivant le plan, Zcible = 90
					v = Unites.Convertir(90, enumTypeUnite.ANGLE, enumUnite.DEGRE, InfosLeica3D.UniteAngle);
				}

				// Formatted with the en-US culture so the decimal separator is always a dot, with
				// three decimals; e.g. hz 123.45678 and v 90 in degrees give
				// "POSIT/A/123.457/90.000".
				string cmd = string.Format("POSIT/A/{0}/{1}", hz.ToString("F3", new CultureInfo("en-US")), v.ToString("F3", new CultureInfo("en-US")));

				FormPrincipale.LeDisto3D.ExecuterCommande(cmd, false);
			}

			// Kept in m_strAction so all_MouseLeave can restore it after a hover hint.
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;

			m_bInMAJModificationCommande = false;

			return true;
		}

		/// <summary>
		/// Does nothing without a view panel; otherwise zooms to the whole piece and repaints.
		/// </summary>
		private void ZoomToutMAJVue()
		{
			if (m_panelCourant != null)
			{
				FormPrincipale.PontTalteNex.ZoomTout(m_panelCourant.RefVue);
				m_panelCourant.Invalidate();
			}
		}
#region Gestion AideCourte
		/// <summary>
		/// Each MouseEnter handler below shows a resource hint in labelAction, and this shared
		/// MouseLeave handler puts back the command text.
		/// </summary>
		private void all_MouseLeave(object sender, System.EventArgs e)
		{
			labelAction.Text = m_strAction;
		}
		private void btnParoiProlongement_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_TYPE_APPUI_PROLONG");
		}
		private void btnParoiOpp_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_TYPE_APPUI_OPP");
		}
		private void btnParoiReelle_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_TYPE_APPUI_REELLE");
		}
		private void btnParoiValider_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_VALIDE_APPUI_EN_COURS");
		}
		private void checkBoxPiecesAppui_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_CACHER_PIECE_APPUI");
		}
		private void btnAutreBlocPiece_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_AFFICHER_AUTRES_BLOCS");
		}
		private void checkBoxCanevasAppui_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_CACHER_CANEVAS_APPUI");
		}
		private void btnAutreCanevas_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_AFFICHER_AUTRES_CANEVAS");
		}
		private void btnInverserLiaison_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_BTN_INVERSER_LIAIS");
		}
		private void cbEpaisseur_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_EDIT_MESURE_DISTANCE");
		}
#endregion



		// Communication avec le disto 3d


		public override bool EstUneCommandePourAppareil3D()
		{
			// Marks this command as one that talks to the 3D instrument.
			return true;
		}

		public override bool EnableMesureAppareil3D()
		{
			// Measurement from the instrument is enabled only while PontTalteNex allows VALUE_3D.
			if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALEUR_3D) > 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Always false: moving the instrument from the software is refused for this command.
		/// </summary>
		public override bool EnableDeplaceAppareil3D()
		{
			// La commande pièce par appareil 3D n'accepte pas le deplacement depuis le logiciel
			return false;
		}


		public override void ReceptionLeica3D(InfosLeica3D infosLeica3D)
		{
			// A null result means the measurement failed; the measure loop is stopped and nothing
			// is sent.
			if (null == infosLeica3D)
			{
				// La mesure n'a pas pu être effectuée correctement. Arrêter les boucles de mesures.
				InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
				return;
			}

			// During instrument positioning, received points are ignored and the measure loop is
			// not stopped here.
			if (false == m_bDeplacementLeicaCommencer)
			{
				if ((true == infosLeica3D.XyCibleValide) && (true == infosLeica3D.ZCibleValide))
				{
					// The button is relabelled only on the first valid point, when the flag set
					// just below is still false.
					if (false == m_bDeplacementTalteNexCommencer)
					{
						btnOptionsImplantation.Text = ResourceLoader.LoadString("IDS_RECOMMENCER");
					}
					
					m_bDeplacementTalteNexCommencer = true;
					// When DEPLACER is not allowed, the point is already in the current command's
					// coordinates and is sent as is.
					if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.DEPLACER) < 1)
					{
						// Coordonnées sont dans les coordonnées de la commande courante
						cbEpaisseur_Leave(null, null);

						FormPrincipale.PontTalteNex.SetDoubleCommande(10, infosLeica3D.XCible);
						FormPrincipale.PontTalteNex.SetDoubleCommande(11, infosLeica3D.YCible);
						FormPrincipale.PontTalteNex.SetDoubleCommande(12, infosLeica3D.ZCible);
					}
					else
					{
						// La valeur d'élévation doit être redonnée dans les coordonnées TalteNex pour commencer la commande.
						double x, y, z;
						// When DEPLACER is allowed, the instrument coordinates are first converted
						// to TalteNex coordinates.
						InfosLeica3D.PasserCoordLeicaEnCoordonneesTalteNex(infosLeica3D.XCible, infosLeica3D.YCible, infosLeica3D.ZCible, out x, out y, out z);
						FormPrincipale.PontTalteNex.SetDoubleCommande(10, x);
						FormPrincipale.PontTalteNex.SetDoubleCommande(11, y);
						FormPrincipale.PontTalteNex.SetDoubleCommande(12, z);
					}
					// Slots 10 to 12 must be written before this action, which consumes them.
					FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALEUR_3D);
				}
				else
				{
					// A point without valid XY or Z shows an error and does not set the move flag.
					FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ERREUR_MESURE_DISTO"));
				}
				
				// Arrêter les boucles de mesures.
				InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
			}
		}

		public override void ReceptionMesure(double dValeur)
		{
			// A measurement is applied only when the thickness box can take focus, so it is
			// ignored while the box is hidden or disabled.
			if (cbEpaisseur.CanFocus)
				base.AffecterValeur(dValeur, enumTypeUnite.LONGUEUR, cbEpaisseur);
		}


		public override void ConvertirUnite(enumTypeUnite eType, enumUnite eOldUnite, enumUnite eUnite)
		{
			// Only length conversions concern this panel, since the thickness box is its only
			// length field.
			if (eType == enumTypeUnite.LONGUEUR)
			{
				Convertir(cbEpaisseur, eType, eOldUnite, eUnite);
			}
		}




		// Evenement
		#region Gestion choix d'appuis
		private void checkBoxPiecesAppui_CheckedChanged(object sender, EventArgs e)
		{
			// Ignored during a refresh; a user toggle sends the action and zooms when support
			// pieces become visible.
			if (false == m_bInMAJModificationCommande)
			{
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VOIR_PIECES_APPUI);
				if (true == checkBoxPiecesAppui.Checked)
					ZoomToutMAJVue();
			}
		}

		private void btnAutreBlocPiece_Click(object sender, EventArgs e)
		{
			// With one block or none the menu is not shown; check marks are re-synced from index 1
			// because the current block may have changed since construction.
			if (contextMenuStripAutrePiece.Items.Count > 1)
			{
				int iBlocCourant = FormPrincipale.PontTalteNex.GetIntCommande(1);
				for (int i = 0; i < contextMenuStripAutrePiece.Items.Count; ++i)
				{
					(contextMenuStripAutrePiece.Items[i] as ToolStripMenuItem).Checked = i == iBlocCourant;
				}
				// Opens the menu to the right of the button.
				contextMenuStripAutrePiece.Show(btnAutreBlocPiece,
					new Point(btnAutreBlocPiece.Width, 0));
			}
		}

		private void menuItemAutreBloc_Click(object sender, System.EventArgs e)
		{
			// Changer le bloc piece courant
			ToolStripMenuItem item = sender as ToolStripMenuItem;
			// Clicking the already current block does nothing.
			if ((item != null) && (false == item.Checked))
			{
				// Lire l'index du bloc
				int iBloc = (int)item.Tag;
				if ((iBloc >= 0) && (contextMenuStripAutrePiece.Items.Count > 1))
				{
					// The block index stored in Tag goes to int slot 1, followed by a zoom and a
					// full refresh of the controls.
					FormPrincipale.PontTalteNex.SetIntCommande(1, iBloc);
					ZoomToutMAJVue();
					// Recocher le bouton
					MAJModificationCommande(false);
				}
			}
		}

		private void checkBoxCanevasAppui_CheckedChanged(object sender, EventArgs e)
		{
			// Same guard and behaviour as the support pieces box, for canevas.
			if (false == m_bInMAJModificationCommande)
			{
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VOIR_CANEVAS_APPUI);
				if (checkBoxCanevasAppui.Checked)
					ZoomToutMAJVue();
			}
		}

		private void btnAutreCanevas_Click(object sender, System.EventArgs e)
		{
			// Shown only with at least two canevas, checks re-synced from int index 4.
			if (contextMenuStripCanevas.Items.Count > 1)
			{
				// on affiche les menus avec les canevás.
				int iCanevasCourant = FormPrincipale.PontTalteNex.GetIntCommande(4);
				for (int i = 0; i < contextMenuStripCanevas.Items.Count; ++i)
				{
					(contextMenuStripCanevas.Items[i] as ToolStripMenuItem).Checked = i == iCanevasCourant;
				}
				contextMenuStripCanevas.Show(btnAutreCanevas,
					new Point(btnAutreCanevas.Width, 0));
			}
		}

		private void menuItemAutreCanevas_Click(object sender, System.EventArgs e)
		{
			ToolStripMenuItem item = sender as ToolStripMenuItem;
			// The current canevas is ignored; another one writes its Tag index to int slot 4, then
			// zooms and refreshes.
			if ((item != null) && (false == item.Checked))
			{
				// Lire l'index du canevas
				int iCanevasSelect = (int)item.Tag;
				if ((iCanevasSelect >= 0) && (contextMenuStripCanevas.Items.Count > 0))
				{
					FormPrincipale.PontTalteNex.SetIntCommande(4, iCanevasSelect);
					ZoomToutMAJVue();
					MAJModificationCommande(false);
				}
			}
		}

		/// <summary>
		/// Each of these four buttons only sends its action; their checked state comes back through
		/// the refresh.
		/// </summary>
		private void btnParoiProlongement_Click(object sender, EventArgs e)
		{
			// Saisie plan d'appui avec largeur
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PROLONGEMENT_PAROI);
		}

		private void btnParoiOpp_Click(object sender, EventArgs e)
		{
			// Saisie plan d'appui en opposition à largeur
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PAROI_MITOYENNE);
		}

		private void btnParoiReelle_Click(object sender, EventArgs e)
		{
			// Saisie plan d'appui réel (sans largeur)
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PAROI_REELLE);
		}

		private void btnInverserLiaison_Click(object sender, EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.INVERSER_LIAISON);
		}
		#endregion

		#region Gestion épaisseur paroi
		private void cbEpaisseur_DropDown(object sender, EventArgs e)
		{
			// The list is rebuilt on each opening from the semicolon-separated string at index 1;
			// empty pieces are skipped, so "0.2;0.3;" gives two items.
			cbEpaisseur.Items.Clear();
			string sEpaisseurs = FormPrincipale.PontTalteNex.GetStringCommande(1);
			string[] listeEpaisseurs = sEpaisseurs.Split(';');
			if (null != listeEpaisseurs)
			{
				for (int i = 0; i < listeEpaisseurs.Length; ++i)
				{
					if (listeEpaisseurs[i].Length > 0)
						cbEpaisseur.Items.Add(listeEpaisseurs[i]);
				}
			}
		}


		/// <summary>
		/// Takes unused arguments so it can be called directly with nulls before an action that
		/// needs the thickness.
		/// </summary>
		private void cbEpaisseur_Leave(object bidon1, EventArgs bidon2)
		{
			//tester le texte entré dans epaisseur
			double valeur;

			// A readable value of zero or more is converted from the current unit to the default
			// unit and stored in slot 3; e.g. 0 is kept as a valid thickness.
			if (cbEpaisseur.GetValue(out valeur) && valeur >= 0)
			{
				#region VALIDER EPAISSEUR
				valeur = Unites.UniteCouranteVersDefaut(valeur, enumTypeUnite.LONGUEUR);
				FormPrincipale.PontTalteNex.SetDoubleCommande(3, valeur);
				#endregion
			}
			else
			{
				// Anything else clears the box and stores -1, which the refresh shows as an empty
				// box.
				cbEpaisseur.Text = "";
				FormPrincipale.PontTalteNex.SetDoubleCommande(3, -1);
			}
		}

		private void btnParoiValider_Click(object sender, EventArgs e)
		{
			// The thickness is committed before FIN_MUR so the wall is closed with the value
			// shown.
			cbEpaisseur_Leave(null, null);
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.FIN_MUR);

			// si la commande est finie on zoome toute la pièce sur laquelle on a travaillé.
			if ( FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.DEPLACER) > 0)
			{
				// Zooms only when DEPLACER became allowed after the wall was closed.
				ZoomToutMAJVue();
			}
		}
		#endregion

		private void btnOptionsImplantation_Click(object sender, EventArgs e)
		{
			// Does nothing for a telemeter or when no instrument is connected.
			if ((false == m_bAppareilEstTelemetre3D) 
				&& (FormPrincipale.LeDisto3D != null))
			{
				// After a point has been received, the button restarts: the instrument position is
				// reset and a DEPLACER action begins.
				if (true == m_bDeplacementTalteNexCommencer)
				{
					FormPrincipale.THIS.InitialisationPositionAppareil3D();
					FormPrincipale.PontTalteNex.SetActionCommande(enumAction.DEPLACER);
				}
				else
				{
					// Before any point, instrument positioning starts: the flag locks the panel, a
					// query is sent to the instrument and ACTIVE_3D is set.
					m_bDeplacementLeicaCommencer = true;
					FormPrincipale.LeDisto3D.ExecuterCommande("GET/I/WI84/WI85/WI86", false);
					FormPrincipale.PontTalteNex.SetActionCommande(enumAction.ACTIVE_3D);
				}
			}
		}

		private void btnUndo_Click(object sender, EventArgs e)
		{
			// Undo goes through PontTalteNex like every other action.
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
		}

		/// <summary>
		/// Removes the first tree node that refers to this piece, if the project tree and the node
		/// exist.
		/// </summary>
		public override void AfterAnnuler()
		{
			TreeProjet projet = FormPrincipale.THIS.GetTreeProjet();
			if (projet != null)
			{
				Node node = projet.RechercheFirstNodeItemDansProjet(m_dataPiece);
				if (node != null)
					projet.SupprimerLeNoeud(node, false);
			}
		}

		private void btnAnnulerTout_Click(object sender, EventArgs e)
		{
			// The piece node is removed only when FinCommandeOuUndo returns true.
			if (FinCommandeOuUndo(btnUndo_Click, btnUndo.Text))
			{
				AfterAnnuler();
			}
		}

		/// <summary>
		/// Asks for confirmation only outside instrument positioning and when ORIENTER is not
		/// allowed; answering No, the default button, leaves the command running.
		/// </summary>
		private void btnValider_Click(object sender, EventArgs e)
		{
			// Si l'estime n'a pas été obtenu, faire un message.
			if ((false == m_bDeplacementLeicaCommencer)
				&& FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.ORIENTER) < 1
				&& FormPrincipale.ShowMessage(
				ResourceLoader.LoadString("IDS_CONFIRME_ANNULE_POS_LEICA3D"),
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2) == DialogResult.No)
				return;

			// The next command gets the same view and piece; this one is cancelled only after the
			// handover.
			FormPrincipale.THIS.PasserDuneCommandeAUneAutre(
				m_panelCourant.RefVue,
				enumCommande.CREER_PIECE_LEICA3D,
				m_dataPiece);

			// annuler cette commande de transition.
			FormPrincipale.THIS.AnnulerPremiereCommande();
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne pas modifier
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the container, and with it the context menus, only when called from Dispose
			// rather than from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer code that builds the controls and wires every Click, MouseEnter, MouseLeave,
		/// CheckedChanged, DropDown and Leave handler used above.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_Leica3D_DsNiv));
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.labelAction = new System.Windows.Forms.Label();
			this.btnValider = new System.Windows.Forms.Button();
			this.groupBoxAppui = new System.Windows.Forms.GroupBox();
			this.btnParoiReelle = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.label1 = new System.Windows.Forms.Label();
			this.cbEpaisseur = new Commun.XD2Components.Controls.ValidatedNumericComboBox();
			this.btnInverserLiaison = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.btnParoiValider = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.btnParoiOpp = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.btnParoiProlongement = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.groupBoxLiaison = new System.Windows.Forms.GroupBox();
			this.btnAutreBlocPiece = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.checkBoxPiecesAppui = new System.Windows.Forms.CheckBox();
			this.btnAutreCanevas = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.checkBoxCanevasAppui = new System.Windows.Forms.CheckBox();
			this.btnUndo = new System.Windows.Forms.Button();
			this.contextMenuStripAutrePiece = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextMenuStripCanevas = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.labelTitre = new System.Windows.Forms.Label();
			this.btnAnnulerTout = new System.Windows.Forms.Button();
			this.btnOptionsImplantation = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.groupBoxPosition = new System.Windows.Forms.GroupBox();
			this.groupBoxAppui.SuspendLayout();
			this.groupBoxLiaison.SuspendLayout();
			this.groupBoxPosition.SuspendLayout();
			this.SuspendLayout();
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// labelAction
			// 
			this.labelAction.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAction.Location = new System.Drawing.Point(6, 300);
			this.labelAction.Name = "labelAction";
			this.helpProvider1.SetShowHelp(this.labelAction, false);
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 6;
			// 
			// btnValider
			// 
			this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
			this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnValider.Location = new System.Drawing.Point(6, 387);
			this.btnValider.Name = "btnValider";
			this.helpProvider1.SetShowHelp(this.btnValider, false);
			this.btnValider.Size = new System.Drawing.Size(96, 32);
			this.btnValider.TabIndex = 3;
			this.btnValider.Text = "   Suivant";
			this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
			// 
			// groupBoxAppui
			// 
			this.groupBoxAppui.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxAppui.Controls.Add(this.btnParoiReelle);
			this.groupBoxAppui.Controls.Add(this.label1);
			this.groupBoxAppui.Controls.Add(this.cbEpaisseur);
			this.groupBoxAppui.Controls.Add(this.btnInverserLiaison);
			this.groupBoxAppui.Controls.Add(this.btnParoiValider);
			this.groupBoxAppui.Controls.Add(this.btnParoiOpp);
			this.groupBoxAppui.Controls.Add(this.btnParoiProlongement);
			this.groupBoxAppui.Location = new System.Drawing.Point(6, 113);
			this.groupBoxAppui.Name = "groupBoxAppui";
			this.helpProvider1.SetShowHelp(this.groupBoxAppui, false);
			this.groupBoxAppui.Size = new System.Drawing.Size(200, 120);
			this.groupBoxAppui.TabIndex = 1;
			this.groupBoxAppui.TabStop = false;
			this.groupBoxAppui.Text = "Paroi d\'appui";
			// 
			// btnParoiReelle
			// 
			this.btnParoiReelle.BackColor = System.Drawing.Color.Transparent;
			this.btnParoiReelle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnParoiReelle.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Toggle;
			this.btnParoiReelle.Image = ((System.Drawing.Image)(resources.GetObject("btnParoiReelle.Image")));
			this.btnParoiReelle.Location = new System.Drawing.Point(81, 17);
			this.btnParoiReelle.Name = "btnParoiReelle";
			this.btnParoiReelle.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnParoiReelle, true);
			this.btnParoiReelle.Size = new System.Drawing.Size(32, 32);
			this.btnParoiReelle.TabIndex = 2;
			this.btnParoiReelle.Click += new System.EventHandler(this.btnParoiReelle_Click);
			this.btnParoiReelle.MouseEnter += new System.EventHandler(this.btnParoiReelle_MouseEnter);
			this.btnParoiReelle.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// label1
			// 
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(7, 95);
			this.label1.Name = "label1";
			this.helpProvider1.SetShowHelp(this.label1, false);
			this.label1.Size = new System.Drawing.Size(59, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Epaisseur :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbEpaisseur
			// 
			this.cbEpaisseur.FormattingEnabled = true;
			this.cbEpaisseur.Location = new System.Drawing.Point(73, 92);
			this.cbEpaisseur.Name = "cbEpaisseur";
			this.helpProvider1.SetShowHelp(this.cbEpaisseur, true);
			this.cbEpaisseur.Size = new System.Drawing.Size(60, 21);
			this.cbEpaisseur.TabIndex = 5;
			this.cbEpaisseur.DropDown += new System.EventHandler(this.cbEpaisseur_DropDown);
			this.cbEpaisseur.Leave += new System.EventHandler(this.cbEpaisseur_Leave);
			this.cbEpaisseur.MouseEnter += new System.EventHandler(this.cbEpaisseur_MouseEnter);
			this.cbEpaisseur.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// btnInverserLiaison
			// 
			this.btnInverserLiaison.AlwaysDrawBorder = true;
			this.btnInverserLiaison.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btnInverserLiaison.Location = new System.Drawing.Point(7, 57);
			this.btnInverserLiaison.Name = "btnInverserLiaison";
			this.btnInverserLiaison.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnInverserLiaison, false);
			this.btnInverserLiaison.Size = new System.Drawing.Size(185, 27);
			this.btnInverserLiaison.TabIndex = 4;
			this.btnInverserLiaison.Text = "Inverser sens";
			this.btnInverserLiaison.Click += new System.EventHandler(this.btnInverserLiaison_Click);
			this.btnInverserLiaison.MouseEnter += new System.EventHandler(this.btnInverserLiaison_MouseEnter);
			this.btnInverserLiaison.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// btnParoiValider
			// 
			this.btnParoiValider.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnParoiValider.BackColor = System.Drawing.Color.Transparent;
			this.btnParoiValider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnParoiValider.Location = new System.Drawing.Point(160, 18);
			this.btnParoiValider.Name = "btnParoiValider";
			this.btnParoiValider.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnParoiValider, true);
			this.btnParoiValider.Size = new System.Drawing.Size(32, 32);
			this.btnParoiValider.TabIndex = 3;
			this.btnParoiValider.Text = "Fin";
			this.btnParoiValider.Click += new System.EventHandler(this.btnParoiValider_Click);
			this.btnParoiValider.MouseEnter += new System.EventHandler(this.btnParoiValider_MouseEnter);
			this.btnParoiValider.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// btnParoiOpp
			// 
			this.btnParoiOpp.BackColor = System.Drawing.Color.Transparent;
			this.btnParoiOpp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnParoiOpp.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Toggle;
			this.btnParoiOpp.Image = ((System.Drawing.Image)(resources.GetObject("btnParoiOpp.Image")));
			this.btnParoiOpp.Location = new System.Drawing.Point(44, 18);
			this.btnParoiOpp.Name = "btnParoiOpp";
			this.btnParoiOpp.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnParoiOpp, true);
			this.btnParoiOpp.Size = new System.Drawing.Size(32, 32);
			this.btnParoiOpp.TabIndex = 1;
			this.btnParoiOpp.Click += new System.EventHandler(this.btnParoiOpp_Click);
			this.btnParoiOpp.MouseEnter += new System.EventHandler(this.btnParoiOpp_MouseEnter);
			this.btnParoiOpp.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// btnParoiProlongement
			// 
			this.btnParoiProlongement.BackColor = System.Drawing.Color.Transparent;
			this.btnParoiProlongement.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnParoiProlongement.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Toggle;
			this.btnParoiProlongement.Image = ((System.Drawing.Image)(resources.GetObject("btnParoiProlongement.Image")));
			this.btnParoiProlongement.Location = new System.Drawing.Point(7, 18);
			this.btnParoiProlongement.Name = "btnParoiProlongement";
			this.btnParoiProlongement.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnParoiProlongement, true);
			this.btnParoiProlongement.Size = new System.Drawing.Size(32, 32);
			this.btnParoiProlongement.TabIndex = 0;
			this.btnParoiProlongement.Click += new System.EventHandler(this.btnParoiProlongement_Click);
			this.btnParoiProlongement.MouseEnter += new System.EventHandler(this.btnParoiProlongement_MouseEnter);
			this.btnParoiProlongement.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// groupBoxLiaison
			// 
			this.groupBoxLiaison.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxLiaison.Controls.Add(this.btnAutreBlocPiece);
			this.groupBoxLiaison.Controls.Add(this.checkBoxPiecesAppui);
			this.groupBoxLiaison.Controls.Add(this.btnAutreCanevas);
			this.groupBoxLiaison.Controls.Add(this.checkBoxCanevasAppui);
			this.groupBoxLiaison.Location = new System.Drawing.Point(6, 25);
			this.groupBoxLiaison.Name = "groupBoxLiaison";
			this.helpProvider1.SetShowHelp(this.groupBoxLiaison, true);
			this.groupBoxLiaison.Size = new System.Drawing.Size(200, 85);
			this.groupBoxLiaison.TabIndex = 0;
			this.groupBoxLiaison.TabStop = false;
			this.groupBoxLiaison.Text = "Voir";
			// 
			// btnAutreBlocPiece
			// 
			this.btnAutreBlocPiece.AlwaysDrawBorder = true;
			this.btnAutreBlocPiece.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btnAutreBlocPiece.Location = new System.Drawing.Point(32, 15);
			this.btnAutreBlocPiece.Name = "btnAutreBlocPiece";
			this.btnAutreBlocPiece.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnAutreBlocPiece, false);
			this.btnAutreBlocPiece.Size = new System.Drawing.Size(160, 27);
			this.btnAutreBlocPiece.TabIndex = 1;
			this.btnAutreBlocPiece.Text = "Les autres blocs   >>";
			this.btnAutreBlocPiece.Click += new System.EventHandler(this.btnAutreBlocPiece_Click);
			this.btnAutreBlocPiece.MouseEnter += new System.EventHandler(this.btnAutreBlocPiece_MouseEnter);
			this.btnAutreBlocPiece.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// checkBoxPiecesAppui
			// 
			this.checkBoxPiecesAppui.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxPiecesAppui.Location = new System.Drawing.Point(12, 15);
			this.checkBoxPiecesAppui.Name = "checkBoxPiecesAppui";
			this.helpProvider1.SetShowHelp(this.checkBoxPiecesAppui, true);
			this.checkBoxPiecesAppui.Size = new System.Drawing.Size(16, 27);
			this.checkBoxPiecesAppui.TabIndex = 0;
			this.checkBoxPiecesAppui.UseVisualStyleBackColor = true;
			this.checkBoxPiecesAppui.CheckedChanged += new System.EventHandler(this.checkBoxPiecesAppui_CheckedChanged);
			this.checkBoxPiecesAppui.MouseEnter += new System.EventHandler(this.checkBoxPiecesAppui_MouseEnter);
			this.checkBoxPiecesAppui.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// btnAutreCanevas
			// 
			this.btnAutreCanevas.AlwaysDrawBorder = true;
			this.btnAutreCanevas.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btnAutreCanevas.Location = new System.Drawing.Point(32, 48);
			this.btnAutreCanevas.Name = "btnAutreCanevas";
			this.btnAutreCanevas.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnAutreCanevas, false);
			this.btnAutreCanevas.Size = new System.Drawing.Size(160, 27);
			this.btnAutreCanevas.TabIndex = 3;
			this.btnAutreCanevas.Text = "Les canevas  >>";
			this.btnAutreCanevas.Click += new System.EventHandler(this.btnAutreCanevas_Click);
			this.btnAutreCanevas.MouseEnter += new System.EventHandler(this.btnAutreCanevas_MouseEnter);
			this.btnAutreCanevas.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// checkBoxCanevasAppui
			// 
			this.checkBoxCanevasAppui.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxCanevasAppui.Location = new System.Drawing.Point(12, 48);
			this.checkBoxCanevasAppui.Name = "checkBoxCanevasAppui";
			this.helpProvider1.SetShowHelp(this.checkBoxCanevasAppui, true);
			this.checkBoxCanevasAppui.Size = new System.Drawing.Size(16, 27);
			this.checkBoxCanevasAppui.TabIndex = 2;
			this.checkBoxCanevasAppui.UseVisualStyleBackColor = true;
			this.checkBoxCanevasAppui.CheckedChanged += new System.EventHandler(this.checkBoxCanevasAppui_CheckedChanged);
			this.checkBoxCanevasAppui.MouseEnter += new System.EventHandler(this.checkBoxCanevasAppui_MouseEnter);
			this.checkBoxCanevasAppui.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnUndo.Location = new System.Drawing.Point(6, 348);
			this.btnUndo.Name = "btnUndo";
			this.helpProvider1.SetShowHelp(this.btnUndo, false);
			this.btnUndo.Size = new System.Drawing.Size(200, 32);
			this.btnUndo.TabIndex = 5;
			this.btnUndo.Text = "Annuler dernière action";
			this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// contextMenuStripAutrePiece
			// 
			this.contextMenuStripAutrePiece.Name = "contextMenuStripAutrePiece";
			this.helpProvider1.SetShowHelp(this.contextMenuStripAutrePiece, true);
			this.contextMenuStripAutrePiece.Size = new System.Drawing.Size(61, 4);
			// 
			// contextMenuStripCanevas
			// 
			this.contextMenuStripCanevas.Name = "contextMenuStripCanevas";
			this.helpProvider1.SetShowHelp(this.contextMenuStripCanevas, true);
			this.contextMenuStripCanevas.Size = new System.Drawing.Size(61, 4);
			// 
			// labelTitre
			// 
			this.labelTitre.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.labelTitre.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelTitre.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelTitre.Location = new System.Drawing.Point(3, 4);
			this.labelTitre.Name = "labelTitre";
			this.helpProvider1.SetShowHelp(this.labelTitre, true);
			this.labelTitre.Size = new System.Drawing.Size(203, 18);
			this.labelTitre.TabIndex = 7;
			this.labelTitre.Text = "A - Position du Leica 3D";
			this.labelTitre.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnAnnulerTout
			// 
			this.btnAnnulerTout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
			this.btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAnnulerTout.Location = new System.Drawing.Point(110, 387);
			this.btnAnnulerTout.Name = "btnAnnulerTout";
			this.helpProvider1.SetShowHelp(this.btnAnnulerTout, false);
			this.btnAnnulerTout.Size = new System.Drawing.Size(96, 32);
			this.btnAnnulerTout.TabIndex = 4;
			this.btnAnnulerTout.Text = "   Annuler";
			this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
			// 
			// btnOptionsImplantation
			// 
			this.btnOptionsImplantation.AlwaysDrawBorder = true;
			this.btnOptionsImplantation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btnOptionsImplantation.Location = new System.Drawing.Point(8, 19);
			this.btnOptionsImplantation.Name = "btnOptionsImplantation";
			this.btnOptionsImplantation.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnOptionsImplantation, false);
            this.btnOptionsImplantation.Size = new System.Drawing.Size(185, 27);
			this.btnOptionsImplantation.TabIndex = 0;
			this.btnOptionsImplantation.Text = "Implantation par LEICA effectuée";
			this.btnOptionsImplantation.Click += new System.EventHandler(this.btnOptionsImplantation_Click);
			// 
			// groupBoxPosition
			// 
			this.groupBoxPosition.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxPosition.Controls.Add(this.btnOptionsImplantation);
			this.groupBoxPosition.Location = new System.Drawing.Point(6, 236);
			this.groupBoxPosition.Name = "groupBoxPosition";
			this.groupBoxPosition.Size = new System.Drawing.Size(200, 54);
			this.groupBoxPosition.TabIndex = 2;
			this.groupBoxPosition.TabStop = false;
			this.groupBoxPosition.Text = "Positionnement";
			// 
			// Com_Leica3D_DsNiv
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 527);
			this.ControlBox = false;
			this.Controls.Add(this.groupBoxPosition);
			this.Controls.Add(this.btnAnnulerTout);
			this.Controls.Add(this.labelTitre);
			this.Controls.Add(this.groupBoxLiaison);
			this.Controls.Add(this.groupBoxAppui);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnValider);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.helpProvider1.SetHelpKeyword(this, "Web_DistoCreerPiece.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_Leica3D_DsNiv";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Pièce par appareil 3D";
			this.Load += new System.EventHandler(this.Com_Leica3D_DsNiv_Load);
			this.groupBoxAppui.ResumeLayout(false);
			this.groupBoxLiaison.ResumeLayout(false);
			this.groupBoxPosition.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
