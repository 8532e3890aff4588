/*
 * Builds the docked command panel for the 3D-object command and keeps it in step with a command
 * state held by FormPrincipale.PontTalteNex, which it reads and writes through numbered int,
 * string and double slots. Int slot 1 holds the projection plane, int slot 2 gates the wall-based
 * plane choices, int slot 3 changes how the surface choice behaves, and string slot 1 holds the
 * object name. User clicks become SetActionCommande calls, and virtualModificationCommande
 * repaints every control from the slots. While that refresh runs, m_bInMAJModificationCommande is
 * set so that the control events it triggers send nothing back. Measurements from the 3D device
 * arrive through ReceptionLeica3D and are written into double slots before a VALEUR_3D action.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Commun;
using Commun.Various.AppSettings.Profile;
using VizaLien;
using static VizaLien.VizaPont;

namespace TalteNex.Forms
{
	/// <summary>
	/// Description résumée de Com_Objet3D.
	/// </summary>
	public class Com_Objet3D : Com_Generic
	{
		/// <summary>
		/// Handle given to the constructor; PositionAppareil3DDoitEtreDansLaPiece hands it out on
		/// its first call only.
		/// </summary>
		private nint m_dataPiece;
		/// <summary>
		/// Set by the first call to PositionAppareil3DDoitEtreDansLaPiece, so every later call
		/// returns IntPtr.Zero.
		/// </summary>
		private bool m_bPositionAppareil3DTestee;

		/// <summary>
		/// True only while virtualModificationCommande rewrites the controls; the CheckedChanged
		/// and TextChanged handlers test it so that a programmatic refresh does not send actions or
		/// overwrite the name slot.
		/// </summary>
		bool m_bInMAJModificationCommande;

		private Label labelAction;
		private Button btnUndo;
		private Button btnAnnulerTout;
		private Button btnValider;
		private HelpProvider helpProvider1;
		private GroupBox groupBox1;
		private ButtonWithStyle btnValiderProfil;
		private CheckBox checkBoxFermer;
		private Label label1;
		private ButtonWithStyle btnPlanProj;
		private ContextMenuStrip contextMenuPlanProj;
		private ToolStripMenuItem horizontalToolStripMenuItem;
		private ToolStripMenuItem vertPerpenToolStripMenuItem;
		private ToolStripMenuItem vertParalleleToolStripMenuItem;
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ToolStripMenuItem aucunToolStripMenuItem;
		private ToolStripMenuItem vertquelconquetoolStripMenuItem;
		private ToolStripMenuItem quelconquetoolStripMenuItem;
		private GroupBox groupBox2;
		private RadioButton radioLinéaire;
		private RadioButton radioSurface;
		private RadioButton radioVolume;
		/// <summary>
		/// Designer text of radioSurface, kept so the label can be restored after the int slot 3 ==
		/// 1 case has replaced it.
		/// </summary>
		string m_strSurface;
		private Label label2;
		private TextBox textBoxNom;

		#region Méthodes de Com_Generic à reécrire

		/// <summary>
		/// Constructeur
		/// </summary>
		public Com_Objet3D(nint dataPiece)
		{
			InitializeComponent();
			m_dataPiece = dataPiece;

			m_bInMAJModificationCommande = false;
			// Must be read before any refresh changes radioSurface.Text, or the original label
			// would be lost.
			m_strSurface = radioSurface.Text;

			// On rend transparentes certaines images
			if (btnUndo.Image is Bitmap bButtonUndo)
				bButtonUndo.MakeTransparent(Color.Magenta);
			if (btnValider.Image is Bitmap bButtonValider)
				bButtonValider.MakeTransparent(Color.Magenta);
			if (btnAnnulerTout.Image is Bitmap bButtonAnnulerTout)
				bButtonAnnulerTout.MakeTransparent(Color.Magenta);
			if (btnPlanProj.Image is Bitmap bButtonUndo2)
				bButtonUndo2.MakeTransparent(Color.Magenta);

			// On met à jour les commandes
			MAJModificationCommande(false);


			// On s'occupe du layout pour qu'il s'adapte la taille du texte
			int iSize = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);

			// Menu icons grow with the text size: the default size of 8 gives 17 x 17 pixels.
			Size sizeIconeMenu = new Size(2*iSize + 1, 2*iSize + 1);

			ChangerTailleMenus(iSize, sizeIconeMenu);


			// On positionne Valider et Annuler pour que ça soit pas trop dégueu,
			// ie que ces boutons soient au milieu, peut importe que la fenetre soit collée à droite ou non.


			int deltaXValiderAnnuler = this.Width - (btnValider.Width + btnAnnulerTout.Width);

			// Passes half the spare width, negated, for each button: if the width were 214, the
			// spare would be 214 - (96 + 96) = 22, giving -11.
			AddCtrlDynamicWidth(btnValider, 0.5, -0.5 * deltaXValiderAnnuler);
			AddCtrlDynamicWidth(btnAnnulerTout, 0.5, -0.5 * deltaXValiderAnnuler);

			SetLabelForTooltips(labelAction);
		}

		public override bool FermerAussiLaVue()
		{
			return FormPrincipale.THIS.CommandeSuperposeeEncours();
		}

		public override void ChangerTailleMenus(int iTexte, System.Drawing.Size sizeIconeMenu)
		{
			contextMenuPlanProj.Font = new System.Drawing.Font(contextMenuPlanProj.Font.Name, iTexte);
			contextMenuPlanProj.ImageScalingSize = sizeIconeMenu;
		}

		/// <summary>
		/// Utilisé à la fin de la commande. Permet à la fount d'enregistrer en mémoire certaines donnée dont elle a besoin pour la prochaine commande similaire.
		/// </summary>
		public override short FinDialog(bool bValider)
		{
			if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALIDE_OUVERT) > 0)
			{
				if (!FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALIDE_OUVERT))
					return -1;
			}

			return 1;
		}

		public override void RetourCommandeSuperposee()
		{
			Com_Generic_SizeChanged(null, null);
		}

		/// <summary>
		/// Indique que la modification de la commande en cours, le plus souvent suite à un MouseMove ou un click, est en cours.
		/// Dans le cas de déroulement de la commande par boite de dialogue, accepte le paramètre pour standardisation.
		/// </summary>
		/// <param name="bClicDansVue">Vrai en cas de click dans la vue, faux sinon (bastons, touches, ...)</param>
		/// <returns>Retourne si une modification on a bien eu lieu (si false, la vue ne sera pas redessinée)</returns>
		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			// Stops re-entry when a control change made here raises an event that leads back into
			// a refresh.
			if (m_bInMAJModificationCommande)
				return false;

			m_bInMAJModificationCommande = true;

			MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);

			MiseAJourImagePlanProj();

			EnableAndCheck(checkBoxFermer, enumAction.VALIDE_FERME);
			EnableAndCheck(btnValiderProfil, enumAction.VALIDE_OUVERT);

			EnableAndCheck(textBoxNom, enumAction.VALIDE_OUVERT);
			// Assigning Text raises TextChanged, which the flag set above keeps from writing back
			// to string slot 1.
			textBoxNom.Text = FormPrincipale.PontTalteNex.GetStringCommande(1);

			EnableAndCheck(radioLinéaire, enumAction.LIGNE);

			int iType = FormPrincipale.PontTalteNex.GetIntCommande(3);

			// When int slot 3 is 1, radioSurface takes over the VOLUME action with a different
			// label and radioVolume is hidden; any other value, 0 or negative included, gives the
			// normal surface/volume pair.
			if (iType > 0)
			{
				if (iType == 1)
				{
					EnableAndCheck(radioSurface, enumAction.VOLUME);
					radioVolume.Visible = false;
					radioSurface.Text = ResourceLoader.LoadString("IDS_SURFACE_PAR_EXTRUSION");
				}
				else
				{
					EnableAndCheck(radioSurface, enumAction.PLAN);
					EnableAndCheck(radioVolume, enumAction.VOLUME);
					radioVolume.Visible = true;
					radioSurface.Text = m_strSurface;			// Surface
				}

			}
			else
			{
				EnableAndCheck(radioSurface, enumAction.PLAN);
				EnableAndCheck(radioVolume, enumAction.VOLUME);
				radioVolume.Visible = true;
				radioSurface.Text = m_strSurface;			// Surface
			}

			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;

			// Cleared only on this path; an exception above would leave it set and mute every
			// event handler.
			m_bInMAJModificationCommande = false;

			return true;
		}

		public override ContextMenuStrip ObtenirLeMenuContextuel()
		{
			// A new strip is built on each call, with the configured text size (default 8).
			ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
			int iSize = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
			contextMenuStrip.Font = new System.Drawing.Font(contextMenuStrip.Font.Name, iSize);

			// The strip is returned only when RemplirMenuContextuel reports at least one item;
			// otherwise null.
			if(RemplirMenuContextuel(ref contextMenuStrip,
										ResourceLoader.LoadString("IDS_SUPPRIMER"),
										ResourceLoader.LoadString("IDS_BTN_SUPPRIMER_SELECT"),
										new onclick_delegate(btnSupprimer_Click),
										enumAction.SUPPRIMER) > 0)
				return contextMenuStrip;

            return null;
		}
		#endregion

		#region Evenements
		private void all_MouseLeave(object sender, System.EventArgs e)
		{
			labelAction.Text = m_strAction;
		}


		private void checkBoxFermer_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_BTN_FERMER_PROFIL");
		}

		private void btnValiderProfil_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_BTN_VALIDER_PROFIL");
		}

		private void textBoxNom_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_NOM_OBJET");
		}

		private void btnPlanProj_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_BTN_PLAN_PROFIL");
		}

		private void radioLinéaire_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_RADIO_OBJ3D_LINEAIRE");
		}

		private void radioSurface_MouseEnter(object sender, System.EventArgs e)
		{
			// Uses the same int slot 3 test as the refresh, so the hint matches the role the
			// button currently has.
			if (FormPrincipale.PontTalteNex.GetIntCommande(3) == 1)			
				labelAction.Text = ResourceLoader.LoadString("IDS_RADIO_OBJ3D_SURFACE_EXTRUDEE");
			else
				labelAction.Text = ResourceLoader.LoadString("IDS_RADIO_OBJ3D_SURFACE");
		}

		private void radioVolume_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_RADIO_OBJ3D_VOLUME");
		}

		public override bool EstUneCommandePourAppareil3D()
		{
			return true;
		}

		public override bool EnableMesureAppareil3D()
		{
			// True only when VALEUR_3D is allowed, that is, when ActionAutorisee returns more than
			// 0.
			if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALEUR_3D) > 0)
				return true;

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
			// A null argument only re-arms a measurement request; nothing is written to the
			// command.
			if (infosLeica3D == null)
				InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
			else
			{
				// Both the horizontal and the vertical parts must be valid; otherwise the user
				// sees an error and no coordinates are stored.
				if (infosLeica3D.XyCibleValide && infosLeica3D.ZCibleValide)
				{
					// On met à jour les coordonnées du point désiré
					
					InfosLeica3D.PasserCoordLeicaEnCoordonneesTalteNex(infosLeica3D.XCible, infosLeica3D.YCible, infosLeica3D.ZCible, 
														   out double xTalteNex, out double yTalteNex, out double zTalteNex);

					// The converted coordinates go into double slots 10, 11 and 12 before
					// VALEUR_3D is set, so they are in place when that action runs.
					FormPrincipale.PontTalteNex.SetDoubleCommande(10, xTalteNex);
					FormPrincipale.PontTalteNex.SetDoubleCommande(11, yTalteNex);
					FormPrincipale.PontTalteNex.SetDoubleCommande(12, zTalteNex);

					FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALEUR_3D);
				}
				else
					FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ERREUR_MESURE_DISTO"));
				
				// Re-armed after both a valid and an invalid reading, so the next measurement is
				// requested either way.
				InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
			}
		}

		public override nint PositionAppareil3DDoitEtreDansLaPiece()
		{
			// Only the first call returns the handle: for example, the first call gives
			// m_dataPiece and the second gives zero.
			if (!m_bPositionAppareil3DTestee)
			{
				m_bPositionAppareil3DTestee = true;
				return m_dataPiece;
			}

			return IntPtr.Zero;
		}
		#endregion

		#region Méthodes de Com_Objet3D
		protected void MiseAJourImagePlanProj()
		{
			int iPlanProj = FormPrincipale.PontTalteNex.GetIntCommande(1);

			// A value of 0 or below disables the plane button and leaves its image unchanged.
			if (iPlanProj < 1)
			{
				btnPlanProj.Enabled = false;
				return;
			}

			btnPlanProj.Enabled = true;

			switch (iPlanProj)
			{
				case 2:
					btnPlanProj.Image = AddDropDownImage("PlanHorizontal.bmp", false);
					break;

				case 3:
					btnPlanProj.Image = AddDropDownImage("PlanVerticalPerpMur.bmp", false);
					break;

				case 4:
					btnPlanProj.Image = AddDropDownImage("PlanVerticalSurMur.bmp", false);
					break;

				case 5:
					btnPlanProj.Image = AddDropDownImage("PlanVerticalPar2Pts.bmp", false);
					break;

				case 6:
					btnPlanProj.Image = AddDropDownImage("PlanQuelconque.bmp", false);
					break;

				// Value 1 and any value above 6 both show the "Aucun" image.
				case 1:
				default:
					btnPlanProj.Image = AddDropDownImage("Aucun.bmp", false);
					break;
			}
		}
		#endregion

		#region Evenements
		private void btnPlanProj_Click(object sender, System.EventArgs e)
		{
			// Opens the menu just below the button, at its left edge.
			Point point = new Point(0, btnPlanProj.Height);
			contextMenuPlanProj.Show(btnPlanProj, point);
		}

		private void contextMenuPlanProj_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			int iPlanProj = FormPrincipale.PontTalteNex.GetIntCommande(1);

			aucunToolStripMenuItem.Checked = (iPlanProj == 1);
			horizontalToolStripMenuItem.Checked = (iPlanProj == 2);

			// When int slot 2 is 0, the two wall-based vertical choices are disabled, but their
			// check marks are still set from slot 1 below.
			if (FormPrincipale.PontTalteNex.GetIntCommande(2) == 0)
			{
				vertPerpenToolStripMenuItem.Enabled = false;
				vertParalleleToolStripMenuItem.Enabled = false;
			}
			else
			{
				vertPerpenToolStripMenuItem.Enabled = true;
				vertParalleleToolStripMenuItem.Enabled = true;
			}

			vertPerpenToolStripMenuItem.Checked = (iPlanProj == 3);
			vertParalleleToolStripMenuItem.Checked = (iPlanProj == 4);
			vertquelconquetoolStripMenuItem.Checked = (iPlanProj == 5);
			quelconquetoolStripMenuItem.Checked = (iPlanProj == 6);
		}

		private void aucunToolStripMenuItem_Click_1(object sender, System.EventArgs e)
		{
			// Each menu item stores its plan number (1 to 6) in int slot 1 and then asks for a
			// refresh, which updates the button image.
			FormPrincipale.PontTalteNex.SetIntCommande(1, 1);
			MAJModificationCommande(false);
		}

		private void horizontalToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetIntCommande(1, 2);
			MAJModificationCommande(false);
		}

		private void vertPerpenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetIntCommande(1, 3);
			MAJModificationCommande(false);
		}

		private void vertParalleleToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetIntCommande(1, 4);
			MAJModificationCommande(false);
		}

		private void vertquelconquetoolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetIntCommande(1, 5);
			MAJModificationCommande(false);
		}

		private void quelconquetoolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetIntCommande(1, 6);
			MAJModificationCommande(false);
		}

        private void Com_Objet3D_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Delete))
            {
				// Delete goes to the same handler as the context-menu item, but only when
				// SUPPRIMER is currently enabled.
				GetEnableAndCheck(enumAction.SUPPRIMER, out bool bEnable, out bool _);

				if (bEnable)
					btnSupprimer_Click(sender, e);
			}
        }

        private void btnSupprimer_Click(object sender, System.EventArgs e)
        {
            FormPrincipale.PontTalteNex.SetActionCommande(enumAction.SUPPRIMER);
        }

		private void checkBoxFermer_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_bInMAJModificationCommande)
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALIDE_FERME);
		}

		private void textBoxNom_TextChanged(object sender, EventArgs e)
		{
			// The typed name goes to string slot 1 at once, so the refreshes, which read it back
			// from that slot, keep it.
			if (!m_bInMAJModificationCommande)
				FormPrincipale.PontTalteNex.SetStringCommande(1, textBoxNom.Text);
		}

		private void btnValiderProfil_Click(object sender, EventArgs e)
		{
			// Writes the name again just before validating, so the action uses the text currently
			// in the box.
			FormPrincipale.PontTalteNex.SetStringCommande(1, textBoxNom.Text);
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALIDE_OUVERT);
		}

		private void radioLinéaire_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged fires for both the button losing the check and the one gaining it;
			// only the newly checked one sends an action.
			if (!m_bInMAJModificationCommande && (sender as RadioButton).Checked)
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.LIGNE);
		}

		private void radioSurface_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_bInMAJModificationCommande && (sender as RadioButton).Checked)
			{
				// Mirrors the refresh: when int slot 3 is 1, the surface button sends VOLUME, not
				// PLAN.
				if (FormPrincipale.PontTalteNex.GetIntCommande(3) == 1)
					FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VOLUME);
				else
					FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLAN);
			}
		}

		private void radioVolume_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_bInMAJModificationCommande && (sender as RadioButton).Checked)
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VOLUME);
		}
		#endregion
		// ******************* Boutons communs au toutes les commandes : annuler, tout annuler, valider *****************

		#region Evenements
		// Bouton "Annuler"
		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
		}

		// Bouton "Tout annuler"
		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
			// Hands the undo handler and the undo button's label to the base class routine.
			this.FinCommandeOuUndo(new EventHandler(btnUndo_Click), btnUndo.Text);
		}

		// Bouton de validation de la commande et fermeture de la fenetre.
		private void btnValider_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.THIS.FinCommande(true, false);
		}
		#endregion ******

		#region Windows Form Designer generated code
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_Objet3D));
			this.labelAction = new System.Windows.Forms.Label();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnAnnulerTout = new System.Windows.Forms.Button();
			this.btnValider = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxNom = new System.Windows.Forms.TextBox();
			this.btnPlanProj = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.label1 = new System.Windows.Forms.Label();
			this.checkBoxFermer = new System.Windows.Forms.CheckBox();
			this.btnValiderProfil = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.contextMenuPlanProj = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.aucunToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.horizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.vertPerpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.vertParalleleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.vertquelconquetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.quelconquetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.radioSurface = new System.Windows.Forms.RadioButton();
			this.radioVolume = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radioLinéaire = new System.Windows.Forms.RadioButton();
			this.groupBox1.SuspendLayout();
			this.contextMenuPlanProj.SuspendLayout();
			this.groupBox2.SuspendLayout();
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
			this.labelAction.Location = new System.Drawing.Point(6, 227);
			this.labelAction.Name = "labelAction";
			this.helpProvider1.SetShowHelp(this.labelAction, false);
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 3;
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnUndo.Location = new System.Drawing.Point(6, 277);
			this.btnUndo.Name = "btnUndo";
			this.helpProvider1.SetShowHelp(this.btnUndo, false);
			this.btnUndo.Size = new System.Drawing.Size(200, 32);
			this.btnUndo.TabIndex = 6;
			this.btnUndo.Text = "Annuler dernière action";
			this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnAnnulerTout
			// 
			this.btnAnnulerTout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
			this.btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAnnulerTout.Location = new System.Drawing.Point(110, 316);
			this.btnAnnulerTout.Name = "btnAnnulerTout";
			this.helpProvider1.SetShowHelp(this.btnAnnulerTout, false);
			this.btnAnnulerTout.Size = new System.Drawing.Size(96, 32);
			this.btnAnnulerTout.TabIndex = 5;
			this.btnAnnulerTout.Text = "   Annuler";
			this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
			// 
			// btnValider
			// 
			this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
			this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnValider.Location = new System.Drawing.Point(6, 316);
			this.btnValider.Name = "btnValider";
			this.helpProvider1.SetShowHelp(this.btnValider, false);
			this.btnValider.Size = new System.Drawing.Size(96, 32);
			this.btnValider.TabIndex = 4;
			this.btnValider.Text = "   Valider";
			this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.textBoxNom);
			this.groupBox1.Controls.Add(this.btnPlanProj);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.checkBoxFermer);
			this.groupBox1.Controls.Add(this.btnValiderProfil);
			this.groupBox1.Location = new System.Drawing.Point(6, 0);
			this.groupBox1.Name = "groupBox1";
			this.helpProvider1.SetShowHelp(this.groupBox1, false);
			this.groupBox1.Size = new System.Drawing.Size(200, 135);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Profil 3D ";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(15, 75);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(47, 17);
			this.label2.TabIndex = 6;
			this.label2.Text = "Nom :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxNom
			// 
			this.textBoxNom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxNom.Location = new System.Drawing.Point(65, 72);
			this.textBoxNom.Name = "textBoxNom";
			this.textBoxNom.Size = new System.Drawing.Size(120, 20);
			this.textBoxNom.TabIndex = 5;
			this.textBoxNom.MouseEnter += new System.EventHandler(this.textBoxNom_MouseEnter);
			this.textBoxNom.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			this.textBoxNom.TextChanged += new System.EventHandler(this.textBoxNom_TextChanged);
			// 
			// btnPlanProj
			// 
			this.btnPlanProj.Image = ((System.Drawing.Image)(resources.GetObject("btnPlanProj.Image")));
			this.btnPlanProj.Location = new System.Drawing.Point(16, 15);
			this.btnPlanProj.Name = "btnPlanProj";
			this.btnPlanProj.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnPlanProj, true);
			this.btnPlanProj.Size = new System.Drawing.Size(42, 32);
			this.btnPlanProj.TabIndex = 4;
			this.btnPlanProj.Click += new System.EventHandler(this.btnPlanProj_Click);
			this.btnPlanProj.MouseEnter += new System.EventHandler(this.btnPlanProj_MouseEnter);
			this.btnPlanProj.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(60, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(134, 15);
			this.label1.TabIndex = 3;
			this.label1.Text = " = Plan de projection";
			// 
			// checkBoxFermer
			// 
			this.checkBoxFermer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxFermer.Location = new System.Drawing.Point(16, 51);
			this.checkBoxFermer.Name = "checkBoxFermer";
			this.checkBoxFermer.Size = new System.Drawing.Size(169, 17);
			this.checkBoxFermer.TabIndex = 2;
			this.checkBoxFermer.Text = "Fermer ce profil";
			this.checkBoxFermer.UseVisualStyleBackColor = true;
			this.checkBoxFermer.CheckedChanged += new System.EventHandler(this.checkBoxFermer_CheckedChanged);
			this.checkBoxFermer.MouseEnter += new System.EventHandler(this.checkBoxFermer_MouseEnter);
			this.checkBoxFermer.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// btnValiderProfil
			// 
			this.btnValiderProfil.AlwaysDrawBorder = true;
			this.btnValiderProfil.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnValiderProfil.Location = new System.Drawing.Point(16, 98);
			this.btnValiderProfil.Name = "btnValiderProfil";
			this.btnValiderProfil.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnValiderProfil, false);
			this.btnValiderProfil.Size = new System.Drawing.Size(169, 27);
			this.btnValiderProfil.TabIndex = 1;
			this.btnValiderProfil.Text = "Valider le profil";
			this.btnValiderProfil.Click += new System.EventHandler(this.btnValiderProfil_Click);
			this.btnValiderProfil.MouseEnter += new System.EventHandler(this.btnValiderProfil_MouseEnter);
			this.btnValiderProfil.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// contextMenuPlanProj
			// 
			this.contextMenuPlanProj.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aucunToolStripMenuItem,
            this.horizontalToolStripMenuItem,
            this.vertPerpenToolStripMenuItem,
            this.vertParalleleToolStripMenuItem,
            this.vertquelconquetoolStripMenuItem,
            this.quelconquetoolStripMenuItem});
			this.contextMenuPlanProj.Name = "contextMenuForme";
			this.helpProvider1.SetShowHelp(this.contextMenuPlanProj, true);
			this.contextMenuPlanProj.Size = new System.Drawing.Size(263, 136);
			this.contextMenuPlanProj.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuPlanProj_Opening);
			// 
			// aucunToolStripMenuItem
			// 
			this.aucunToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aucunToolStripMenuItem.Image")));
			this.aucunToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.aucunToolStripMenuItem.Name = "aucunToolStripMenuItem";
			this.aucunToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
			this.aucunToolStripMenuItem.Text = "Aucun";
			this.aucunToolStripMenuItem.Click += new System.EventHandler(this.aucunToolStripMenuItem_Click_1);
			// 
			// horizontalToolStripMenuItem
			// 
			this.horizontalToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("horizontalToolStripMenuItem.Image")));
			this.horizontalToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.horizontalToolStripMenuItem.Name = "horizontalToolStripMenuItem";
			this.horizontalToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
			this.horizontalToolStripMenuItem.Text = "Plan horizontal";
			this.horizontalToolStripMenuItem.Click += new System.EventHandler(this.horizontalToolStripMenuItem_Click);
			// 
			// vertPerpenToolStripMenuItem
			// 
			this.vertPerpenToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("vertPerpenToolStripMenuItem.Image")));
			this.vertPerpenToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.vertPerpenToolStripMenuItem.Name = "vertPerpenToolStripMenuItem";
			this.vertPerpenToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
			this.vertPerpenToolStripMenuItem.Text = "Vertical, perpendiculaire à une paroi";
			this.vertPerpenToolStripMenuItem.Click += new System.EventHandler(this.vertPerpenToolStripMenuItem_Click);
			// 
			// vertParalleleToolStripMenuItem
			// 
			this.vertParalleleToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("vertParalleleToolStripMenuItem.Image")));
			this.vertParalleleToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.vertParalleleToolStripMenuItem.Name = "vertParalleleToolStripMenuItem";
			this.vertParalleleToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
			this.vertParalleleToolStripMenuItem.Text = "Vertical, parallèle à une paroi";
			this.vertParalleleToolStripMenuItem.Click += new System.EventHandler(this.vertParalleleToolStripMenuItem_Click);
			// 
			// vertquelconquetoolStripMenuItem
			// 
			this.vertquelconquetoolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("vertquelconquetoolStripMenuItem.Image")));
			this.vertquelconquetoolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.vertquelconquetoolStripMenuItem.Name = "vertquelconquetoolStripMenuItem";
			this.vertquelconquetoolStripMenuItem.Size = new System.Drawing.Size(262, 22);
			this.vertquelconquetoolStripMenuItem.Text = "Vertical, passant par 2 points";
			this.vertquelconquetoolStripMenuItem.Click += new System.EventHandler(this.vertquelconquetoolStripMenuItem_Click);
			// 
			// quelconquetoolStripMenuItem
			// 
			this.quelconquetoolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("quelconquetoolStripMenuItem.Image")));
			this.quelconquetoolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.quelconquetoolStripMenuItem.Name = "quelconquetoolStripMenuItem";
			this.quelconquetoolStripMenuItem.Size = new System.Drawing.Size(262, 22);
			this.quelconquetoolStripMenuItem.Text = "Quelconque, passant par 3 points";
			this.quelconquetoolStripMenuItem.Click += new System.EventHandler(this.quelconquetoolStripMenuItem_Click);
			// 
			// radioSurface
			// 
			this.radioSurface.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.radioSurface.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioSurface.Location = new System.Drawing.Point(16, 37);
			this.radioSurface.Name = "radioSurface";
			this.helpProvider1.SetShowHelp(this.radioSurface, true);
			this.radioSurface.Size = new System.Drawing.Size(178, 17);
			this.radioSurface.TabIndex = 1;
			this.radioSurface.TabStop = true;
			this.radioSurface.Text = "Surface";
			this.radioSurface.UseVisualStyleBackColor = true;
			this.radioSurface.CheckedChanged += new System.EventHandler(this.radioSurface_CheckedChanged);
			this.radioSurface.MouseEnter += new System.EventHandler(this.radioSurface_MouseEnter);
			this.radioSurface.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// radioVolume
			// 
			this.radioVolume.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.radioVolume.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioVolume.Location = new System.Drawing.Point(16, 57);
			this.radioVolume.Name = "radioVolume";
			this.helpProvider1.SetShowHelp(this.radioVolume, true);
			this.radioVolume.Size = new System.Drawing.Size(178, 17);
			this.radioVolume.TabIndex = 2;
			this.radioVolume.TabStop = true;
			this.radioVolume.Text = "Volume par extrusion";
			this.radioVolume.UseVisualStyleBackColor = true;
			this.radioVolume.CheckedChanged += new System.EventHandler(this.radioVolume_CheckedChanged);
			this.radioVolume.MouseEnter += new System.EventHandler(this.radioVolume_MouseEnter);
			this.radioVolume.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.radioVolume);
			this.groupBox2.Controls.Add(this.radioSurface);
			this.groupBox2.Controls.Add(this.radioLinéaire);
			this.groupBox2.Location = new System.Drawing.Point(6, 138);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(200, 82);
			this.groupBox2.TabIndex = 8;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Type d\'objet ";
			// 
			// radioLinéaire
			// 
			this.radioLinéaire.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.radioLinéaire.Location = new System.Drawing.Point(16, 17);
			this.radioLinéaire.Name = "radioLinéaire";
			this.radioLinéaire.Size = new System.Drawing.Size(178, 17);
			this.radioLinéaire.TabIndex = 0;
			this.radioLinéaire.TabStop = true;
			this.radioLinéaire.Text = "Linéaire";
			this.radioLinéaire.UseVisualStyleBackColor = true;
			this.radioLinéaire.CheckedChanged += new System.EventHandler(this.radioLinéaire_CheckedChanged);
			this.radioLinéaire.MouseEnter += new System.EventHandler(this.radioLinéaire_MouseEnter);
			this.radioLinéaire.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// Com_Objet3D
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 540);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnAnnulerTout);
			this.Controls.Add(this.btnValider);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.helpProvider1.SetHelpKeyword(this, "Web_Objets3D.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_Objet3D";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Les objets 3D";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Com_Objet3D_KeyDown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.contextMenuPlanProj.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// Only managed designer components are released here, and only when disposing.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
