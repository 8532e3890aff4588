/*
 * Builds and drives the side panel used to place, modify or delete equipment. Each user choice
 * goes to FormPrincipale.PontTalteNex as an action code or as a write to a numbered int, double or
 * string slot, and the panel reads its state back from that same engine. The constructor fills a
 * two-level equipment tree from the engine's folder strings and a four-item placement-mode list.
 * virtualModificationCommande then copies the engine's current equipment, mode and action states
 * into the controls. The m_bUserClickOnMode flag stops mode-list changes made by code from being
 * echoed back to the engine. 3D device callbacks write measured coordinates into slots 10 to 12,
 * and validating can chain into a measurement-completion command.
 */
namespace TalteNex.Forms
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	using Commun.XD2Components.Controls;
	using Commun;
	using Crownwood.DotNetMagic.Common;
	using static VizaLien.VizaPont;

	using TalteNex.Forms;

	#region Delegates
	/// <summary>
	/// Same signature as EventHandler; used to wrap the click handlers passed to
	/// RemplirMenuContextuel when building the context menu.
	/// </summary>
	public delegate void onclick_delegate(object sender, EventArgs e);
	#endregion

	#region Com_DessinEquipements
	/// <summary>
	/// Panneau de controle des outils d'images.
	/// </summary>
	public class Com_DessinEquipements : Com_Generic
	{
		#region Fields
		/// <summary>
		/// True while a mode-list change comes from the user, so listBoxMode_SelectedIndexChanged
		/// forwards it to engine slot 2. It is set to false only around SelectedIndex writes made
		/// by code, and set back to true right after each one.
		/// </summary>
		bool m_bUserClickOnMode = true;
		/// <summary>
		/// Room pointer received at construction. This class only passes it on, to
		/// PositionAppareil3DDoitEtreDansLaPiece and to MajImagesPieces after validation.
		/// </summary>
		IntPtr m_dataPiece = IntPtr.Zero;
		/// <summary>
		/// One-shot flag: once set by PositionAppareil3DDoitEtreDansLaPiece, nothing in this class
		/// clears it.
		/// </summary>
		bool m_bPositionAppareil3DTestee = false;

		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnAnnulerTout;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.RadioButton radioCreation;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioSupp;

		private System.Windows.Forms.GroupBox groupBoxEquip;
		private System.Windows.Forms.GroupBox groupBoxMode;
		private System.Windows.Forms.RadioButton radioPoint1;
		/// <summary>
		/// Holds four fixed entries whose index is the engine's mode value in int slot 2. Index 0
		/// shows no extra options, 1 and 2 show the direction radios, and 3 shows the two point
		/// radios plus the line checkbox.
		/// </summary>
		private System.Windows.Forms.ListBox listBoxMode;
		private System.Windows.Forms.CheckBox checkBoxLigne;
		private System.Windows.Forms.RadioButton radioPoint2;
		private System.Windows.Forms.PictureBox pictureBoxMode;
		private System.Windows.Forms.CheckBox checkBoxPositionAuto;
		private HelpProvider helpProvider1;
		private Button buttonApercu;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Two-level tree: category nodes carry Tag -1, and leaves carry the zero-based equipment
		/// index that is written to engine int slot 1.
		/// </summary>
		private ComboBoxTree comboBoxTree;
		#endregion

		#region Constructors
		/// <summary>
		/// Constructeur.
		/// </summary>
		public Com_DessinEquipements(IntPtr dataPiece)
		{
			// Controls must exist before anything below touches them.
			InitializeComponent();

			// Subscribed before the tree is filled, so the handler is already attached when the
			// first leaf is selected further down.
			comboBoxTree.TreeView.AfterSelect += new TreeViewEventHandler(TreeView_AfterSelect);

			m_dataPiece = dataPiece;

			// Les footions transparantes
			Bitmap theBitmap;
			// Magenta pixels in the three button images become transparent; a button without a
			// Bitmap image is skipped.
			theBitmap = btnUndo.Image as Bitmap;
			if (theBitmap != null)
			{
				theBitmap.MakeTransparent(Color.Magenta);
			}
			theBitmap = btnValider.Image as Bitmap;
			if (theBitmap != null)
			{
				theBitmap.MakeTransparent(Color.Magenta);
			}
			theBitmap = btnAnnulerTout.Image as Bitmap;
			if (theBitmap != null)
			{
				theBitmap.MakeTransparent(Color.Magenta);
			}

			// les boutons
			radioCreation.Checked = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.MODE_CREATION) == 2;
			// Creation is checked only when the engine reports 2 (allowed and current). Changing
			// Checked raises radioMode_CheckedChanged, which also enables or disables the tree and
			// the mode list.
			radioSupp.Checked = !radioCreation.Checked;

			// la liste
			listBoxMode.Items.Add(ResourceLoader.LoadString("IDS_UNPOINT"));
			// The order of these four items must match the engine's mode numbering, because
			// SelectedIndex is exchanged directly with int slot 2.
			listBoxMode.Items.Add(ResourceLoader.LoadString("IDS_UNPT_SUR_MUR"));
			listBoxMode.Items.Add(ResourceLoader.LoadString("IDS_UNMUR_ET_PT"));
			listBoxMode.Items.Add(ResourceLoader.LoadString("IDS_DEUXPTS"));

			// les dossiers d'equipements
			int nbDossier = FormPrincipale.PontTalteNex.GetIntCommande(3);
			// The count comes from int slot 3. Strings are fetched with a 1-based index (1 to
			// nbDossier inclusive), while each leaf Tag stores cpt - 1. A count of zero or less
			// adds nothing and ends in the disabled-tree branch.
			for (int cpt = 1; cpt < nbDossier + 1; cpt++)
			{
				String dossier = FormPrincipale.PontTalteNex.GetStringCommande(cpt);
				String nodeName = null;
				// The string splits at the first slash only if that slash is not the last
				// character. "A / B" gives category "A" and leaf "B". "B/" is not split, so the
				// leaf is "B/" under the default category. "/B" gives an empty category, which
				// also falls back to the default.
				int iSlash = dossier.IndexOf(@"/");
				if (iSlash > -1 && iSlash < dossier.Length - 1)
				{
					nodeName = dossier.Substring(0, iSlash);
					nodeName = nodeName.Trim();
					dossier = dossier.Substring(iSlash + 1, dossier.Length - iSlash - 1);
					dossier = dossier.Trim();
				}
				if (nodeName == null || nodeName.Length == 0)
				{
					// A missing or empty category name groups the entry under the IDS_DIVERS
					// resource label.
					nodeName = ResourceLoader.LoadString("IDS_DIVERS");
				}

				TreeNode parentNode = null;
				// Categories are matched case-insensitively, so "Kitchen/x" and "kitchen/y" share
				// one node, whose text is whichever spelling came first.
				foreach (TreeNode treeNode in comboBoxTree.Nodes)
				{
					if (string.Compare(treeNode.Text, nodeName, true) == 0)
					{
						parentNode = treeNode;
						break;
					}
				}
				if (parentNode == null)
				{
					parentNode = comboBoxTree.Nodes.Add(nodeName);
					// Tag -1 marks a category node; TreeView_AfterSelect ignores any node whose
					// Tag is below zero.
					parentNode.Tag = -1;
				}
				parentNode.Nodes.Add(dossier).Tag = cpt - 1;
			}
			if (comboBoxTree.Nodes.Count > 0)
			{
				// The first category is expanded and its first leaf selected, which pushes that
				// equipment index to the engine through the AfterSelect handler.
				comboBoxTree.Nodes[0].Expand();
				if (comboBoxTree.Nodes[0].Nodes.Count > 0)
				{
					comboBoxTree.SelectedNode = comboBoxTree.Nodes[0].Nodes[0];
				}
			}
			else
			{
				// With no folders there is nothing to choose, so the tree is disabled.
				comboBoxTree.Enabled = false;
			}

			// positionnement autrement que par les regles du WM
			int width = this.Width - (btnValider.Width + btnAnnulerTout.Width);
			// width is what is left of the panel after both buttons. With a 214-pixel panel and
			// two 96-pixel buttons, width is 22 and each button gets factor 0.5 with offset -11.
			AddCtrlDynamicWidth(btnValider, 0.5, -0.5 * width);
			AddCtrlDynamicWidth(btnAnnulerTout, 0.5, -0.5 * width);

			// Runs only after the list and tree are filled, so the refresh finds the items and
			// nodes it selects.
			MAJModificationCommande(false);

			// les tooltips pour les controles
			SetLabelForTooltips(this.labelAction);
		}
		#endregion

		/// <summary>
		/// Fin du panel une fois "ValiderCommande" appelee.
		/// </summary>
		/// <returns>eFinCommande</returns>
		public override short FinDialog(bool bValider)
		{
			// Commande superpos enc ?
			if (bValider && !FormPrincipale.THIS.CommandeSuperposeeEncours() && FormPrincipale.PontTalteNex.EntreeMesureCommandeEnCours() &&
				FormPrincipale.M_iniParam.GetValue("General", "EntreeAutoMesure", 1) != 0)
			{
				// This branch is taken only when validating, no superposed command is running, the
				// engine reports a measurement entry in progress, and the ini key EntreeAutoMesure
				// (default 1) is nonzero. It starts COMPLETER_MESURES and keeps this dialog open.
				FormPrincipale.THIS.DebutCommande(enumCommande.COMPLETER_MESURES, IntPtr.Zero, 0);
				return (short)eFinCommande.PAS_FERMER_DIALOGUE;
			}

			// In every other case the dialog closes.
			return (short)eFinCommande.FERMER_DIALOGUE;
		}

		/// <summary>
		/// Retour de commande superposee
		/// </summary>
		public override void RetourCommandeSuperposee()
		{
			// Re-runs the base size handler with null arguments to lay the panel out again once
			// the superposed command returns.
			Com_Generic_SizeChanged(null, null);
		}

		/// <summary>
		/// Faut il fermer aussi la vue pendant le fin dialog.
		/// </summary>
		/// <returns></returns>
		public override bool FermerAussiLaVue()
		{
			// The view is closed along with the dialog only while a superposed command is in
			// progress.
			return FormPrincipale.THIS.CommandeSuperposeeEncours();
		}

		/// <summary>
		/// Traitement a appliquer apres la modification d'un valeur dans le pont pour mettre a jour l'interface graphique.
		/// </summary>
		/// <param name="bClicDansVue"><c>true</c> Si la modification est du a un clic dans la vue</param>
		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			// Refreshes the enabled state of the validate, cancel-all and undo buttons.
			MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);

			// dossier d'equipements
			int iIndexEquipement = FormPrincipale.PontTalteNex.GetIntCommande(1);
			// Engine slot 1 holds the current equipment index. When it differs from the selected
			// leaf's Tag, for example after a click in the view, the matching leaf is searched in
			// every category. If nothing is selected, or no leaf matches, the selection stays as
			// it is.
			if (comboBoxTree.SelectedNode != null && comboBoxTree.SelectedNode.Tag != null && iIndexEquipement != (int)comboBoxTree.SelectedNode.Tag)
			{
				// Un clic dans la vue a dr dans l'arbre
				foreach (TreeNode dossierNode in comboBoxTree.Nodes)
				{
					foreach (TreeNode treeNode in dossierNode.Nodes)
					{
						if (treeNode.Tag != null && (int)treeNode.Tag == iIndexEquipement)
						{
							comboBoxTree.SelectedNode = treeNode;
							break;
						}
					}
					// Stops scanning categories once the inner loop has found the leaf; category
					// Tags (-1) never equal a valid index.
					if (iIndexEquipement == (int)comboBoxTree.SelectedNode.Tag)
					{
						break;
					}
				}
			}

			// les valeurs du mode
			int iIndexMode = FormPrincipale.PontTalteNex.GetIntCommande(2); 
			// The flag is cleared around the write so the resulting SelectedIndexChanged does not
			// send the same mode back to the engine.
			if (iIndexMode != listBoxMode.SelectedIndex)
			{
				m_bUserClickOnMode = false;
				listBoxMode.SelectedIndex = iIndexMode;
				m_bUserClickOnMode = true;
			}
			// Mode 3 takes the point-1, point-2 and line states from the engine, while modes 1 and
			// 2 take the parallel and perpendicular direction states. Every branch then redraws
			// the mode picture from the updated checks.
			if (listBoxMode.SelectedIndex == 3)
			{
				EnableAndCheck(radioPoint1, enumAction.SUR_1);
				EnableAndCheck(radioPoint2, enumAction.SUR_2);
				EnableAndCheck(checkBoxLigne, enumAction.LIGNE);
				ModifImageMode();
			}
			else if (listBoxMode.SelectedIndex != 0)
			{
				EnableAndCheck(radioPoint1, enumAction.DIR_PARAL);
				EnableAndCheck(radioPoint2, enumAction.DIR_PERPEN);
				ModifImageMode();
			}
			else
			{
				ModifImageMode();
			}

			// Non mesure
			EnableAndCheck(checkBoxPositionAuto, enumAction.POINT_NON_MESURABLE);

			// Kept in m_strAction so all_MouseLeave can restore this text after a hover hint
			// replaced it.
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;
			return true;
		}
		#region Gestion des messages

		/// <summary>
		/// Shared MouseLeave handler: puts back the engine's action text that the MouseEnter
		/// handlers below overwrite.
		/// </summary>
		private void all_MouseLeave(object sender, EventArgs e)
		{
			labelAction.Text = m_strAction;
		}

		private void checkBoxPositionAuto_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_EQUIP_NON_MESURE");
		}

		private void listBoxMode_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_LISTE_MODE_EQUIP");
		}

		/// <summary>
		/// The same radio stands for "point 1" in mode 3 and for the parallel direction in modes 1
		/// and 2, so the hint follows the current mode.
		/// </summary>
		private void radioPoint1_MouseEnter(object sender, EventArgs e)
		{
			if (listBoxMode.SelectedIndex == 3)
			{
				labelAction.Text = ResourceLoader.LoadString("IDS_EQUIP_PT1");
			}
			else
			{
				labelAction.Text = ResourceLoader.LoadString("IDS_RADIO_DIR_PARAL_EQUIP");
			}
		}

		/// <summary>
		/// Mirrors radioPoint1_MouseEnter: "point 2" in mode 3, the perpendicular direction
		/// otherwise.
		/// </summary>
		private void radioPoint2_MouseEnter(object sender, EventArgs e)
		{
			if (listBoxMode.SelectedIndex == 3)
			{
				labelAction.Text = ResourceLoader.LoadString("IDS_EQUIP_PT2");
			}
			else
			{
				labelAction.Text = ResourceLoader.LoadString("IDS_RADIO_DIR_PERP_EQUIP");
			}
		}

		private void checkBoxLigne_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_EQUIP_LIGNE");
		}

		private void panelEquip_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_PANEL_EQUIP");
		}

		private void pictureBoxMode_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_PANEL_MODE_EQUIP");
		}
		#endregion

		#region Remplissage automatique des dimensions ou LEICA
		/// <summary>
		/// Lors de la validation, remplissage des dimensions ou LEICA
		/// </summary>
		/// <returns></returns>
		public override bool EstUneCommandePourAppareil3D()
		{
			// Always true, so validation of this command goes through the 3D-device fill path.
			return true;
		}
		/// <summary>
		/// Le LEICA peut mesurer
		/// </summary>
		/// <returns></returns>
		public override bool EnableMesureAppareil3D()
		{
			// Pont a t'il dit oui ?
			if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALEUR_3D) > 0)
			{
				// Measuring is enabled for any positive status the engine reports for VALEUR_3D;
				// zero or negative disables it.
				return true;
			}
			return false;
		}

		/// <summary>
		/// Le LEICA peut deplacer la case laser
		/// </summary>
		/// <returns></returns>
		public override bool EnableDeplaceAppareil3D()
		{
			// Moving the laser is always allowed for this command.
			return true;
		}

		/// <summary>
		/// L'appareil 3D vient d'etre active alors que cette commande etait selectionnee.
		/// </summary>
		public override void ActivationAppareil3D()
		{
			// Tells the engine the device was activated, then shows the instruction text the
			// engine returns.
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.ACTIVE_3D);
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;
		}

		/// <summary>
		/// Lecture d'un point dans la vue.
		/// </summary>
		/// <param name="infosLeica3D"></param>
		public override void ReceptionLeica3D(InfosLeica3D infosLeica3D)
		{
			// A null argument means the device link changed and the command is interrupted. The
			// measurement request is reset and nothing is sent to the engine.
			if (infosLeica3D == null)
			{
				// Modif de la liaison de TP, la commande est interrompue
				InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
				return;
			}

			// mise a jour
			if (infosLeica3D.XyCibleValide && infosLeica3D.ZCibleValide)
			{
				double x, y, z;
				// Device coordinates are converted to the application's frame before being stored.
				InfosLeica3D.PasserCoordLeicaEnCoordonneesTalteNex(infosLeica3D.XCible, infosLeica3D.YCible, infosLeica3D.ZCible,
																out x, out y, out z);

				// x, y and z go into double slots 10, 11 and 12 before VALEUR_3D is sent, so the
				// values are in place when the engine handles the action.
				FormPrincipale.PontTalteNex.SetDoubleCommande(10, x);
				FormPrincipale.PontTalteNex.SetDoubleCommande(11, y);
				FormPrincipale.PontTalteNex.SetDoubleCommande(12, z);

				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALEUR_3D);
			}
			else
			{
				// If either the XY or the Z target is invalid, the engine receives nothing and
				// only an error message is shown; the request state is still reset afterwards.
				FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ERREUR_MESURE_DISTO"));
			}

			// la mesure est faite
			InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
		}

		/// <summary>
		/// Point devant se trouver dans la piece.
		/// </summary>
		/// <returns></returns>
		public override IntPtr PositionAppareil3DDoitEtreDansLaPiece()
		{
			// Returns the room pointer on the first call only; every later call returns
			// IntPtr.Zero because the flag is never cleared here.
			if (!m_bPositionAppareil3DTestee)
			{
				m_bPositionAppareil3DTestee = true;
				return this.m_dataPiece;
			}
			return IntPtr.Zero;
		}


		/// <summary>
		/// Le menu contextuel.
		/// </summary>
		/// <returns></returns>
		public override ContextMenuStrip ObtenirLeMenuContextuel()
		{
			// le menu contextuel
			ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
			// Menu text size comes from the ini key Interface/TailleTexte, default 8.
			int iTailleTexte = FormPrincipale.M_iniParam.GetValue("Interface",
				"TailleTexte", 8);
			contextMenuStrip.Font = new Font(contextMenuStrip.Font.Name, iTailleTexte);

			int iNbItems = 0;

			// Item changer dimension
			iNbItems = RemplirMenuContextuel(ref contextMenuStrip, ResourceLoader.LoadString("IDS_CHANGER_DIM"), ResourceLoader.LoadString("IDS_BTN_DIM_EQUIP"), new onclick_delegate(btnDimension_Click),
										enumAction.SUPPRIMER);

			// Item un separateur
			contextMenuStrip.Items.Add(new ToolStripSeparator());

			// Item deplacer
			iNbItems += RemplirMenuContextuel(ref contextMenuStrip, ResourceLoader.LoadString("IDS_DEPLACER"), ResourceLoader.LoadString("IDS_BTN_DEPLACER"), new onclick_delegate(btnDeplacer_Click),
										enumAction.DEPLACER);

			// Item changer le sens
			iNbItems += RemplirMenuContextuel(ref contextMenuStrip, ResourceLoader.LoadString("IDS_INVERSER_DIR"), ResourceLoader.LoadString("IDS_BTN_INVERSER_EQUIP"), new onclick_delegate(btnInverser_Click),
										enumAction.INVERSER_SENS);

			// Item un separateur
			contextMenuStrip.Items.Add(new ToolStripSeparator());

			// Item supprimer
			iNbItems += RemplirMenuContextuel(ref contextMenuStrip, ResourceLoader.LoadString("IDS_SUPPRIMER"), ResourceLoader.LoadString("IDS_BTN_SUPP_OBJET"), new onclick_delegate(btnSupprimer_Click),
										enumAction.SUPPRIMER);
			// Only the counts from RemplirMenuContextuel are summed, not the separators. If those
			// calls report no items, null is returned and the separators are dropped with the
			// menu.
			if (iNbItems > 0)
			{
				return contextMenuStrip;
			}
			return null;
		}
		#endregion

		#region Gestion des event du formulaire
		/// <summary>
		/// Both mode radios share this handler, so one switch raises it twice, once for the radio
		/// being unchecked and once for the one being checked. Only the checked radio sends an
		/// action.
		/// </summary>
		private void radioMode_CheckedChanged(object sender, System.EventArgs e)
		{
			RadioButton radioButton = sender as RadioButton;
			if (radioButton.Checked)
			{
				if (radioButton == radioCreation)
				{
					// The action is sent only when the engine reports exactly 1 (allowed). Any other
					// state, including 2, sends nothing.
					if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.MODE_CREATION) == 1)
					{
						FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MODE_CREATION);
					}
				}
				else if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.MODE_SUPP) == 1)
				{
					// Modify/delete mode is sent only when the engine reports exactly 1 for
					// MODE_SUPP.
					FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MODE_SUPP);
				}
			}
			// Runs on both calls, including the unchecked one: the equipment tree and the mode
			// list are usable only in creation mode.
			comboBoxTree.Enabled = radioCreation.Checked;
			listBoxMode.Enabled = radioCreation.Checked;
		}

		private void TreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Category nodes (Tag -1) and nodes without a Tag change nothing.
			if (comboBoxTree.SelectedNode != null && comboBoxTree.SelectedNode.Tag != null)
			{
				int index = (int)comboBoxTree.SelectedNode.Tag;
				if (index > -1)
				{
					// Writes the chosen equipment to slot 1, then reads the mode the engine now
					// reports in slot 2. The flag is cleared so that write is not sent back.
					FormPrincipale.PontTalteNex.SetIntCommande(1, index);
					m_bUserClickOnMode = false;
					listBoxMode.SelectedIndex = FormPrincipale.PontTalteNex.GetIntCommande(2);
					m_bUserClickOnMode = true;
					MAJModificationCommande(false);

					// The main window is activated only when the tree reports its initialization
					// finished and a 3D device is active and connected.
					if (comboBoxTree.InitializeTerminate() && FormPrincipale.THIS.UnAppareil3DEstActifEtConnecte(0))
					{
						FormPrincipale.THIS.ActivatePrincipale();
					}
				}
			}
		}

		/// <summary>
		/// Aperçu de l'equipement.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonApercu_Click(object sender, System.EventArgs e)
		{
			VoirEquipement voirEquipement = null;
			if (this.comboBoxTree.SelectedNode != null)
			{
				voirEquipement = new VoirEquipement(this.comboBoxTree.SelectedNode.Text);
			}
			else
			{
				voirEquipement = new VoirEquipement("");
			}
			// The size comes from the ini keys Equipement/Cx and Cy, defaults 465 by 425. Each
			// side is clamped between 10 and the primary screen size: a stored Cx of 5 becomes 10,
			// and 3000 on a 1920-wide screen becomes 1920.
			int width = FormPrincipale.M_iniParam.GetValue("Equipement", "Cx", 465);
			int height = FormPrincipale.M_iniParam.GetValue("Equipement", "Cy", 425);
			if(width < 10)
			{
				width = 10;
			}
			else if(width > Screen.PrimaryScreen.Bounds.Width)
			{
				width = Screen.PrimaryScreen.Bounds.Width;
			}
			if(height < 10)
			{
				height = 10;
			}
			else if(height > Screen.PrimaryScreen.Bounds.Height)
			{
				height = Screen.PrimaryScreen.Bounds.Height;
			}
			voirEquipement.Size = new Size(width, height);
			// The window opens just right of this panel, with its top at the screen Y of the
			// preview button. Both are converted to screen coordinates from their own parents.
			Point pointGroupBox = this.groupBoxEquip.PointToScreen(new Point(0, this.buttonApercu.Location.Y));
			Point pointInGlobal = this.PointToScreen(new Point(this.Width, 0));
			Point pointLocation = new Point(pointInGlobal.X, pointGroupBox.Y);
			// Kept on screen: with a 1920-wide screen, a panel right edge at 1700 and width 465, X
			// becomes 1455. The bottom keeps a 15-pixel margin, and negative X or Y become 0.
			if(pointLocation.X + voirEquipement.Width > Screen.PrimaryScreen.Bounds.Width)
			{
				pointLocation.X = Screen.PrimaryScreen.Bounds.Width - voirEquipement.Width;
			}
			if(pointLocation.X < 0)
			{
				pointLocation.X = 0;
			}
			if(pointLocation.Y + voirEquipement.Height + 15 > Screen.PrimaryScreen.Bounds.Height)
			{
				pointLocation.Y = Screen.PrimaryScreen.Bounds.Height - voirEquipement.Height - 15;
			}
			if(pointLocation.Y < 0)
			{
				pointLocation.Y = 0;
			}
			voirEquipement.Location = pointLocation;
			voirEquipement.ShowDialog();
			// The size is saved after the modal dialog closes, so a resize by the user is reused
			// next time.
			FormPrincipale.M_iniParam.SetValue("Equipement", "Cx", voirEquipement.Size.Width);
			FormPrincipale.M_iniParam.SetValue("Equipement", "Cy", voirEquipement.Size.Height);
			voirEquipement.Dispose();
		}

		private void checkBoxPositionAuto_Click(object sender, System.EventArgs e)
		{
			// Sends the toggle action; the checkbox's own checked state is not read here.
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.POINT_NON_MESURABLE);
		}

		/// <summary>
		/// Picks the picture from the mode index and the current checks. Mode 0 uses Equip1, mode 1
		/// uses Equip2 or Equip4, and mode 2 uses Equip3 or Equip5 depending on radioPoint1. Any
		/// other index, including -1 when nothing is selected, falls into the point-mode images 6
		/// to 9.
		/// </summary>
		private void ModifImageMode()
		{
			int iIndexMode = listBoxMode.SelectedIndex;
			switch(iIndexMode)
			{
				case 0:
					pictureBoxMode.Image = ResourceHelper.LoadBitmap(this.GetType(), @"TalteNex.Resource_Files.Bitmaps.Equip1.bmp");
					break;
				case 1:
					if(radioPoint1.Checked)
					{
						pictureBoxMode.Image = ResourceHelper.LoadBitmap(this.GetType(), @"TalteNex.Resource_Files.Bitmaps.Equip2.bmp");
					}
					else
					{
						pictureBoxMode.Image = ResourceHelper.LoadBitmap(this.GetType(), @"TalteNex.Resource_Files.Bitmaps.Equip4.bmp");
					}
					break;
				case 2: 
					if(radioPoint1.Checked)
					{
						pictureBoxMode.Image = ResourceHelper.LoadBitmap(this.GetType(), @"TalteNex.Resource_Files.Bitmaps.Equip3.bmp");
					}
					else
					{
						pictureBoxMode.Image = ResourceHelper.LoadBitmap(this.GetType(), @"TalteNex.Resource_Files.Bitmaps.Equip5.bmp");
					}
					break;
				default:
					if(radioPoint1.Checked)
					{
						if(checkBoxLigne.Checked)
						{
							pictureBoxMode.Image = ResourceHelper.LoadBitmap(this.GetType(), @"TalteNex.Resource_Files.Bitmaps.Equip9.bmp");
						}
						else
						{
							pictureBoxMode.Image = ResourceHelper.LoadBitmap(this.GetType(), @"TalteNex.Resource_Files.Bitmaps.Equip8.bmp");
						}
					}
					else
					{
						if(checkBoxLigne.Checked)
						{
							pictureBoxMode.Image = ResourceHelper.LoadBitmap(this.GetType(), @"TalteNex.Resource_Files.Bitmaps.Equip7.bmp");
						}
						else
						{
							pictureBoxMode.Image = ResourceHelper.LoadBitmap(this.GetType(), @"TalteNex.Resource_Files.Bitmaps.Equip6.bmp");
						}
					}
					break;
			}
		}

		/// <summary>
		/// Shows and relabels the option controls for the new mode. Any index other than 0, 1 or 2,
		/// including -1, shows the point-mode set with the line checkbox.
		/// </summary>
		private void listBoxMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ListBox listBox = sender as ListBox;
			int iIndexMode = listBox.SelectedIndex;
			switch(iIndexMode)
			{
				case 0:
					radioPoint1.Hide();
					radioPoint2.Hide();
					checkBoxLigne.Hide();
					break;
				case 1:
					radioPoint1.Show();
					radioPoint1.Text = ResourceLoader.LoadString("IDS_DIR_PARAL");
					radioPoint2.Show();
					radioPoint2.Text = ResourceLoader.LoadString("IDS_DIR_PERP");
					checkBoxLigne.Hide();
					break;
				case 2:
					radioPoint1.Show();
					radioPoint1.Text = ResourceLoader.LoadString("IDS_DIR_PARAL");
					radioPoint2.Show();
					radioPoint2.Text = ResourceLoader.LoadString("IDS_DIR_PERP");
					checkBoxLigne.Hide();
					break;
				default:
					radioPoint1.Show();
					radioPoint1.Text = ResourceLoader.LoadString("IDS_DESSIN_PT1");
					radioPoint2.Show();
					radioPoint2.Text = ResourceLoader.LoadString("IDS_DESSIN_PT2");
					checkBoxLigne.Show();
					break;
			}
			// A user change writes the mode to slot 2 and refreshes, then returns early, so
			// ModifImageMode is not called from this branch.
			if (m_bUserClickOnMode)
			{
				// action
				FormPrincipale.PontTalteNex.SetIntCommande(2, iIndexMode);
				MAJModificationCommande(false);
				return;
			}
			else
			{
				// A change made by code only takes the radio and checkbox states from the engine,
				// then redraws the picture.
				if (iIndexMode == 3)
				{
					EnableAndCheck(radioPoint1, enumAction.SUR_1);
					EnableAndCheck(radioPoint2, enumAction.SUR_2);
					EnableAndCheck(checkBoxLigne, enumAction.LIGNE);
				}
				else if (iIndexMode != 0)
				{
					EnableAndCheck(radioPoint1, enumAction.DIR_PARAL);
					EnableAndCheck(radioPoint2, enumAction.DIR_PERPEN);
				}
			}
			ModifImageMode();
		}

		private void radioPoint1_Click(object sender, System.EventArgs e)
		{
			RadioButton radioButton = sender as RadioButton;
			// Acts only when the radio ends up checked. Mode 3 sends SUR_1, modes 1 and 2 send
			// DIR_PARAL, and mode 0 sends nothing but still redraws the picture.
			if (radioButton.Checked)
			{
				if (listBoxMode.SelectedIndex == 3)
				{
					FormPrincipale.PontTalteNex.SetActionCommande(enumAction.SUR_1);
				}
				else if (listBoxMode.SelectedIndex != 0)
				{
					FormPrincipale.PontTalteNex.SetActionCommande(enumAction.DIR_PARAL);
				}
				ModifImageMode();
			}
		}


		private void radioPoint2_Click(object sender, System.EventArgs e)
		{
			RadioButton radioButton = sender as RadioButton;
			// Same rule as radioPoint1_Click, sending SUR_2 or DIR_PERPEN.
			if (radioButton.Checked)
			{
				if (listBoxMode.SelectedIndex == 3)
				{
					FormPrincipale.PontTalteNex.SetActionCommande(enumAction.SUR_2);
				}
				else if (listBoxMode.SelectedIndex != 0)
				{
					FormPrincipale.PontTalteNex.SetActionCommande(enumAction.DIR_PERPEN);
				}
				ModifImageMode();
			}
		}

		private void checkBoxLigne_Click(object sender, System.EventArgs e)
		{
			// LIGNE is sent on every click whatever the new state; the picture then follows the
			// checkbox's local Checked value.
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.LIGNE);
			ModifImageMode();
		}

		private void btnInverser_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.INVERSER_SENS);
		}

		private void btnDeplacer_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.DEPLACER);
		}

		private void Com_DessinEquipements_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Delete works like the delete menu item, but only while the engine reports SUPPRIMER
			// as enabled.
			if (e.KeyCode == Keys.Delete)
			{
				bool enabled;
				bool check;
				GetEnableAndCheck(enumAction.SUPPRIMER, out enabled, out check);
				if (enabled)
				{
					btnSupprimer_Click(sender, e);
				}
			}
		}

		private void btnSupprimer_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.SUPPRIMER);
		}

		private void btnDimension_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The VALIDER_LES_2C status and double slots 1 and 2 are read before the dialog
				// opens, because the cancel path restores them.
				bool bValiderLes2c = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALIDER_LES_2C) > 0;

				double dX = FormPrincipale.PontTalteNex.GetDoubleCommande(1);
				double dY = FormPrincipale.PontTalteNex.GetDoubleCommande(2);

				DimEquipement dimEquipement = new DimEquipement();
				if (dimEquipement.ShowDialog() == DialogResult.OK)
				{
					// On OK, MODIFIER is sent first, then the three surfaces go to double slots 5,
					// 6 and 7, and the panel refreshes.
					FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MODIFIER);
					FormPrincipale.PontTalteNex.SetDoubleCommande(5, dimEquipement.m_dSurfaceSup180m);
					FormPrincipale.PontTalteNex.SetDoubleCommande(6, dimEquipement.m_dSurfaceInf180m);
					FormPrincipale.PontTalteNex.SetDoubleCommande(7, dimEquipement.m_dSurfaceTransferer);
					MAJModificationCommande(false);
				}
				else
				{
					// annulation dessin des 2 c ?
					if (bValiderLes2c)
					{
						// On cancel, the 2C status saved earlier decides which action is sent.
						// Slots 1 and 2 are then written back with the values read before the
						// dialog.
						FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALIDER_LES_2C);
					}
					else
					{
						FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PAS_VALIDER_LES_2C);
					}
					FormPrincipale.PontTalteNex.SetDoubleCommande(1, dX);
					FormPrincipale.PontTalteNex.SetDoubleCommande(2, dY);
				}
				dimEquipement.Dispose();
			}
			catch (Exception ex)
			{
				// Any exception here is passed to the application's central handler instead of
				// leaving this click handler.
				FormPrincipale.GererException(ex);
			}
		}

		private void btnUndo_Click(object sender, EventArgs e)
		{
			// Undoes only the last action, through the engine.
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
		}

		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
			// Passes the undo handler and the undo button's text to the base class method
			// FinCommandeOuUndo.
			FinCommandeOuUndo(new EventHandler(btnUndo_Click), this.btnUndo.Text);
		}

		private void btnValider_Click(object sender, System.EventArgs e)
		{
			// A negative result skips the refresh. Otherwise the room images in the project tree
			// are refreshed for m_dataPiece, when that tree exists.
			int nResultFinCommande = FormPrincipale.THIS.FinCommande(true, false);
			if (nResultFinCommande > -1)
			{
				// Les images des pieces
				TreeProjet treeProjet = FormPrincipale.THIS.GetTreeProjet();
				if (treeProjet != null)
				{
					treeProjet.MajImagesPieces(m_dataPiece);
				}
			}
		}
		#endregion

		#region Code genere par le Concepteur Windows Form
		/// <summary>
		/// Code genere par le Concepteur Windows Form.

		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_DessinEquipements));
			this.labelAction = new System.Windows.Forms.Label();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnAnnulerTout = new System.Windows.Forms.Button();
			this.btnValider = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioSupp = new System.Windows.Forms.RadioButton();
			this.radioCreation = new System.Windows.Forms.RadioButton();
			this.groupBoxEquip = new System.Windows.Forms.GroupBox();
			this.comboBoxTree = new Commun.XD2Components.Controls.ComboBoxTree();
			this.buttonApercu = new System.Windows.Forms.Button();
			this.checkBoxPositionAuto = new System.Windows.Forms.CheckBox();
			this.groupBoxMode = new System.Windows.Forms.GroupBox();
			this.pictureBoxMode = new System.Windows.Forms.PictureBox();
			this.checkBoxLigne = new System.Windows.Forms.CheckBox();
			this.radioPoint2 = new System.Windows.Forms.RadioButton();
			this.radioPoint1 = new System.Windows.Forms.RadioButton();
			this.listBoxMode = new System.Windows.Forms.ListBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.groupBoxEquip.SuspendLayout();
			this.groupBoxMode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMode)).BeginInit();
			this.SuspendLayout();
			// 
			// labelAction
			// 
			this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAction.Location = new System.Drawing.Point(6, 265);
			this.labelAction.Name = "labelAction";
			this.helpProvider1.SetShowHelp(this.labelAction, false);
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 4;
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnUndo.Location = new System.Drawing.Point(6, 313);
			this.btnUndo.Name = "btnUndo";
			this.helpProvider1.SetShowHelp(this.btnUndo, false);
			this.btnUndo.Size = new System.Drawing.Size(200, 32);
			this.btnUndo.TabIndex = 7;
			this.btnUndo.Text = "Annuler dernière action";
			this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnAnnulerTout
			// 
			this.btnAnnulerTout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
			this.btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAnnulerTout.Location = new System.Drawing.Point(110, 349);
			this.btnAnnulerTout.Name = "btnAnnulerTout";
			this.helpProvider1.SetShowHelp(this.btnAnnulerTout, false);
			this.btnAnnulerTout.Size = new System.Drawing.Size(96, 32);
			this.btnAnnulerTout.TabIndex = 6;
			this.btnAnnulerTout.Text = "   Annuler";
			this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
			// 
			// btnValider
			// 
			this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
			this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnValider.Location = new System.Drawing.Point(6, 349);
			this.btnValider.Name = "btnValider";
			this.helpProvider1.SetShowHelp(this.btnValider, false);
			this.btnValider.Size = new System.Drawing.Size(96, 32);
			this.btnValider.TabIndex = 5;
			this.btnValider.Text = "   Valider";
			this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.radioSupp);
			this.groupBox1.Controls.Add(this.radioCreation);
			this.groupBox1.Location = new System.Drawing.Point(6, 0);
			this.groupBox1.Name = "groupBox1";
			this.helpProvider1.SetShowHelp(this.groupBox1, false);
			this.groupBox1.Size = new System.Drawing.Size(200, 54);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Mode";
			// 
			// radioSupp
			// 
			this.radioSupp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.radioSupp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioSupp.Location = new System.Drawing.Point(18, 32);
			this.radioSupp.Name = "radioSupp";
			this.helpProvider1.SetShowHelp(this.radioSupp, false);
			this.radioSupp.Size = new System.Drawing.Size(174, 18);
			this.radioSupp.TabIndex = 1;
			this.radioSupp.Text = "Modifier ou supprimer";
			this.radioSupp.CheckedChanged += new System.EventHandler(this.radioMode_CheckedChanged);
			// 
			// radioCreation
			// 
			this.radioCreation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.radioCreation.Checked = true;
			this.radioCreation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioCreation.Location = new System.Drawing.Point(18, 14);
			this.radioCreation.Name = "radioCreation";
			this.helpProvider1.SetShowHelp(this.radioCreation, false);
			this.radioCreation.Size = new System.Drawing.Size(174, 18);
			this.radioCreation.TabIndex = 0;
			this.radioCreation.TabStop = true;
			this.radioCreation.Text = "Implanter un équipement";
			this.radioCreation.CheckedChanged += new System.EventHandler(this.radioMode_CheckedChanged);
			// 
			// groupBoxEquip
			// 
			this.groupBoxEquip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxEquip.Controls.Add(this.comboBoxTree);
			this.groupBoxEquip.Controls.Add(this.buttonApercu);
			this.groupBoxEquip.Controls.Add(this.checkBoxPositionAuto);
			this.groupBoxEquip.Location = new System.Drawing.Point(6, 54);
			this.groupBoxEquip.Name = "groupBoxEquip";
			this.helpProvider1.SetShowHelp(this.groupBoxEquip, false);
			this.groupBoxEquip.Size = new System.Drawing.Size(200, 64);
			this.groupBoxEquip.TabIndex = 1;
			this.groupBoxEquip.TabStop = false;
			this.groupBoxEquip.Text = "Equipement";
			// 
			// comboBoxTree
			// 
			this.comboBoxTree.AbsoluteChildrenSelectableOnly = true;
			this.comboBoxTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxTree.BranchSeparator = "/";
			this.comboBoxTree.ComboBoxList = true;
			this.comboBoxTree.DropDownHeight = 300;
			this.comboBoxTree.ExpandOnClick = true;
			this.comboBoxTree.Imagelist = null;
			this.comboBoxTree.Location = new System.Drawing.Point(10, 14);
			this.comboBoxTree.Name = "comboBoxTree";
			this.comboBoxTree.SelectedNode = null;
			this.comboBoxTree.Size = new System.Drawing.Size(180, 23);
			this.comboBoxTree.TabIndex = 0;
			// 
			// buttonApercu
			// 
			this.buttonApercu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonApercu.Location = new System.Drawing.Point(138, 38);
			this.buttonApercu.Name = "buttonApercu";
			this.helpProvider1.SetShowHelp(this.buttonApercu, true);
			this.buttonApercu.Size = new System.Drawing.Size(55, 22);
			this.buttonApercu.TabIndex = 2;
			this.buttonApercu.Text = "Aperçu";
			this.buttonApercu.UseVisualStyleBackColor = true;
			this.buttonApercu.Click += new System.EventHandler(this.buttonApercu_Click);
			// 
			// checkBoxPositionAuto
			// 
			this.checkBoxPositionAuto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxPositionAuto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxPositionAuto.Location = new System.Drawing.Point(12, 38);
			this.checkBoxPositionAuto.Name = "checkBoxPositionAuto";
			this.helpProvider1.SetShowHelp(this.checkBoxPositionAuto, false);
			this.checkBoxPositionAuto.Size = new System.Drawing.Size(120, 18);
			this.checkBoxPositionAuto.TabIndex = 1;
			this.checkBoxPositionAuto.Text = "Non mesuré";
			this.checkBoxPositionAuto.Click += new System.EventHandler(this.checkBoxPositionAuto_Click);
			this.checkBoxPositionAuto.MouseEnter += new System.EventHandler(this.checkBoxPositionAuto_MouseEnter);
			this.checkBoxPositionAuto.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// groupBoxMode
			// 
			this.groupBoxMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxMode.Controls.Add(this.pictureBoxMode);
			this.groupBoxMode.Controls.Add(this.checkBoxLigne);
			this.groupBoxMode.Controls.Add(this.radioPoint2);
			this.groupBoxMode.Controls.Add(this.radioPoint1);
			this.groupBoxMode.Controls.Add(this.listBoxMode);
			this.groupBoxMode.Location = new System.Drawing.Point(6, 121);
			this.groupBoxMode.Name = "groupBoxMode";
			this.helpProvider1.SetShowHelp(this.groupBoxMode, false);
			this.groupBoxMode.Size = new System.Drawing.Size(200, 136);
			this.groupBoxMode.TabIndex = 2;
			this.groupBoxMode.TabStop = false;
			this.groupBoxMode.Text = "Mode d\'implantation";
			// 
			// pictureBoxMode
			// 
			this.pictureBoxMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxMode.BackColor = System.Drawing.Color.White;
			this.pictureBoxMode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBoxMode.Location = new System.Drawing.Point(138, 18);
			this.pictureBoxMode.Name = "pictureBoxMode";
			this.helpProvider1.SetShowHelp(this.pictureBoxMode, false);
			this.pictureBoxMode.Size = new System.Drawing.Size(54, 56);
			this.pictureBoxMode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxMode.TabIndex = 4;
			this.pictureBoxMode.TabStop = false;
			this.pictureBoxMode.MouseEnter += new System.EventHandler(this.pictureBoxMode_MouseEnter);
			this.pictureBoxMode.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// checkBoxLigne
			// 
			this.checkBoxLigne.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxLigne.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxLigne.Location = new System.Drawing.Point(12, 112);
			this.checkBoxLigne.Name = "checkBoxLigne";
			this.helpProvider1.SetShowHelp(this.checkBoxLigne, false);
			this.checkBoxLigne.Size = new System.Drawing.Size(174, 18);
			this.checkBoxLigne.TabIndex = 3;
			this.checkBoxLigne.Text = "Ligne entre les 2 points";
			this.checkBoxLigne.Click += new System.EventHandler(this.checkBoxLigne_Click);
			this.checkBoxLigne.MouseEnter += new System.EventHandler(this.checkBoxLigne_MouseEnter);
			this.checkBoxLigne.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// radioPoint2
			// 
			this.radioPoint2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.radioPoint2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioPoint2.Location = new System.Drawing.Point(6, 93);
			this.radioPoint2.Name = "radioPoint2";
			this.helpProvider1.SetShowHelp(this.radioPoint2, false);
			this.radioPoint2.Size = new System.Drawing.Size(190, 18);
			this.radioPoint2.TabIndex = 2;
			this.radioPoint2.Text = "Radio2";
			this.radioPoint2.Click += new System.EventHandler(this.radioPoint2_Click);
			this.radioPoint2.MouseEnter += new System.EventHandler(this.radioPoint2_MouseEnter);
			this.radioPoint2.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// radioPoint1
			// 
			this.radioPoint1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.radioPoint1.Checked = true;
			this.radioPoint1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioPoint1.Location = new System.Drawing.Point(6, 75);
			this.radioPoint1.Name = "radioPoint1";
			this.helpProvider1.SetShowHelp(this.radioPoint1, false);
			this.radioPoint1.Size = new System.Drawing.Size(190, 18);
			this.radioPoint1.TabIndex = 1;
			this.radioPoint1.TabStop = true;
			this.radioPoint1.Text = "Radio1";
			this.radioPoint1.Click += new System.EventHandler(this.radioPoint1_Click);
			this.radioPoint1.MouseEnter += new System.EventHandler(this.radioPoint1_MouseEnter);
			this.radioPoint1.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// listBoxMode
			// 
			this.listBoxMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listBoxMode.Location = new System.Drawing.Point(12, 18);
			this.listBoxMode.Name = "listBoxMode";
			this.helpProvider1.SetShowHelp(this.listBoxMode, false);
			this.listBoxMode.Size = new System.Drawing.Size(120, 56);
			this.listBoxMode.TabIndex = 0;
			this.listBoxMode.SelectedIndexChanged += new System.EventHandler(this.listBoxMode_SelectedIndexChanged);
			this.listBoxMode.MouseEnter += new System.EventHandler(this.listBoxMode_MouseEnter);
			this.listBoxMode.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// Com_DessinEquipements
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 527);
			this.ControlBox = false;
			this.Controls.Add(this.groupBoxMode);
			this.Controls.Add(this.groupBoxEquip);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnAnnulerTout);
			this.Controls.Add(this.btnValider);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.helpProvider1.SetHelpKeyword(this, "Web_Equipements.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_DessinEquipements";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Les équipements";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Com_DessinEquipements_KeyDown);
			this.groupBox1.ResumeLayout(false);
			this.groupBoxEquip.ResumeLayout(false);
			this.groupBoxMode.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMode)).EndInit();
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The base class is disposed on both paths, whether or not disposing is true.
			base.Dispose(disposing);
		}
		#endregion
	}
	#endregion
}
