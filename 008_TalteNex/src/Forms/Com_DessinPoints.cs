/*
 * Shows the command panel for drawing points on either a piece or a facade, and drives a command
 * held by FormPrincipale.PontTalteNex through numbered get/set slots and enumAction values. The
 * constructor chooses the mode from bFacade, fills the group list from slot 2 and runs a first
 * refresh. virtualModificationCommande then updates the buttons, group label and action text after
 * each change. Group edits write slot 2 and reload the list. 3D device callbacks put measured
 * coordinates into double slots 10 to 12 before sending VALEUR_3D, and validation ends the command
 * and refreshes the piece images in the project tree.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Schema;
using VizaLien;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Common;
using L = Commun.ResourceLoader;

namespace TalteNex.Forms {
	/// <summary>
	///	Commande de dessin des points
	/// </summary>
	public class Com_DessinPoints : Com_Generic {
		#region Variables
		/// <summary>
		/// Handle of the edited piece, set to zero in facade mode; the constructor fills exactly
		/// one of m_dataPiece and m_dataFacade from the same argument.
		/// </summary>
		nint	m_dataPiece;
		nint	m_dataFacade;
		/// <summary>
		/// Set by the first call to PositionAppareil3DDoitEtreDansLaPiece, so only that first call
		/// returns a handle.
		/// </summary>
		bool	m_bPositionAppareil3DTestee = false;
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnAnnulerTout;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.GroupBox groupBoxGroupe;
		private System.Windows.Forms.Label labelGroupe;
		private System.Windows.Forms.Label label1;
		private ButtonWithStyle btnAucunGroupe;
		private System.Windows.Forms.ComboBox comboBoxGroupe;
		private System.ComponentModel.Container components = null;
		private GroupBox groupBoxPoint;
		private CheckBox checkBoxPositionAuto;
		#endregion Variables


		#region Constructeurs

		///<summary>
		/// Constructeurs
		///</summary>
		public Com_DessinPoints (nint dataPieceOrFacade, bool bFacade) {
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
			// Facade mode hides the point box and moves the group box into its place, then shifts
			// the lower controls up by the same amount. With the designer values, Dy = 42 - 0 =
			// 42, so btnValider moves from Y 242 to 200.
			if( bFacade ) {
				m_dataPiece = System.IntPtr.Zero;
				m_dataFacade = dataPieceOrFacade;
				groupBoxPoint.Visible = false;
				int Dy = groupBoxGroupe.Location.Y - groupBoxPoint.Location.Y;
				groupBoxGroupe.Location = new Point(groupBoxPoint.Location.X, groupBoxPoint.Location.Y);
				btnValider.Location = new Point(btnValider.Location.X, btnValider.Location.Y-Dy);
				btnAnnulerTout.Location = new Point(btnAnnulerTout.Location.X, btnAnnulerTout.Location.Y-Dy);
				btnUndo.Location = new Point(btnUndo.Location.X, btnUndo.Location.Y-Dy);
				labelAction.Location = new Point(labelAction.Location.X, labelAction.Location.Y-Dy);
			}else{
				m_dataPiece = dataPieceOrFacade;
				m_dataFacade = System.IntPtr.Zero;
				groupBoxPoint.Visible = true;
			}

       
		 // Magenta pixels in each button image become transparent; the as cast skips any image
		 // that is not a Bitmap.
		 Bitmap tmpBmp;
      tmpBmp = btnUndo.Image as Bitmap;
      if( tmpBmp != null)
         tmpBmp.MakeTransparent(Color.Magenta);
      tmpBmp = btnValider.Image as Bitmap;
      if( tmpBmp != null)
         tmpBmp.MakeTransparent(Color.Magenta);
      tmpBmp = btnAnnulerTout.Image as Bitmap;
      if( tmpBmp != null)
         tmpBmp.MakeTransparent(Color.Magenta);
      
      //---- Chargement des groupes
      int nbGroupes = FormPrincipale.PontTalteNex.GetIntCommande(2);
      // Integer slot 2 gives the group count, and each name is then read by index from the string
      // table of slot 2.
      for( int i=0 ; i < nbGroupes ; i++) {
        string strGroupe = FormPrincipale.PontTalteNex.GetTabStringCommande(2, i);
        comboBoxGroupe.Items.Add(strGroupe);
      }

      // A first refresh with false, as for a change not caused by a click in the view, so the
      // group label keeps its designer text.
      MAJModificationCommande(false);
      
      //---- Repositionnement des contrôles pour qu'ils soient centrés
      int deltaLargeur = Width - (btnValider.Width + btnAnnulerTout.Width);
      // The offset is half the free width. With the designer width of 214, 214 - (96 + 96) = 22,
      // so each button gets -11.
      AddCtrlDynamicWidth(btnValider, 0.5, -0.5 * deltaLargeur);
      AddCtrlDynamicWidth(btnAnnulerTout, 0.5, -0.5 * deltaLargeur);

      // Same centring for the two labels: 214 - (58 + 125) = 31 gives an offset of -15.5.
      deltaLargeur = Width - (label1.Width + labelGroupe.Width);
      AddCtrlDynamicWidth(label1, 0.5, -0.5 * deltaLargeur);
      AddCtrlDynamicWidth(labelGroupe, 0.5, -0.5 * deltaLargeur);

      SetLabelForTooltips(labelAction);
    }
		#endregion Constructeurs

    /// <summary>
    /// Permet de valider la commande après la fin de la commande superposée éventuelle
    /// </summary>
    public override short FinDialog(bool bValider)
    {
      // Chaining to measurement completion is considered only on validation and when no overlaid
      // command is running.
      if(bValider && (FormPrincipale.THIS.CommandeSuperposeeEncours() == false) )
      {
        bool bAppareilEnAttenteMesure = FormPrincipale.PontTalteNex.EntreeMesureCommandeEnCours();
        int iAuto = 1;
        // The ini key overrides the initial 1; when the key is absent the default is 1, and 0
        // turns automatic chaining off.
        iAuto = FormPrincipale.M_iniParam.GetValue("General","EntreeAutoMesure",1);
        if( bAppareilEnAttenteMesure && (iAuto!=0) )
        {
          // Starts COMPLETER_MESURES and returns 0 instead of the usual 1.
          FormPrincipale.THIS.DebutCommande(VizaPont.enumCommande.COMPLETER_MESURES, System.IntPtr.Zero, 0);
          return 0;
        }
      }
      return 1;
    }
    public override void RetourCommandeSuperposee() {
      // Re-runs the size handler with null arguments so the layout is recomputed after an overlaid
      // command ends.
      Com_Generic_SizeChanged(null, null);
    }
    public override bool FermerAussiLaVue() {
      return FormPrincipale.THIS.CommandeSuperposeeEncours();
    }

		#region Komande

		#region Dialog FinCommande

		#endregion Dialog FinCommande

		#region Commande
    /// <summary>
    /// Met à jour les boutons activés par la commande
    /// </summary>
    protected override bool virtualModificationCommande(bool bClicDansVue)
    {

      MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);

      // The group box follows the enabled and checked state of the MODIFIER action.
      EnableAndCheck(groupBoxGroupe, VizaPont.enumAction.MODIFIER);
      if( bClicDansVue ) {
				// Integer slot 3 is the clicked point number. Below -1 marks an error and clears
				// both texts, -1 shows the "none" text, and any other value shows the group name
				// from string slot 3. The combo text is cleared in every case.
				int numPoint = FormPrincipale.PontTalteNex.GetIntCommande(3);
				if ( numPoint < -1 ) {
					// marque d'erreur
					labelGroupe.Text = "";
					comboBoxGroupe.Text = "";
				}else if ( numPoint == -1 ) {
					labelGroupe.Text = L.LoadString("IDS_AUCUN");
				  comboBoxGroupe.Text = "";
				}else {
					labelGroupe.Text = FormPrincipale.PontTalteNex.GetStringCommande(3);
				  comboBoxGroupe.Text = "";
				}
			}
	  
		// The checkbox state is synced only in piece mode, because the constructor hides it for
		// facades.
		if(m_dataFacade == System.IntPtr.Zero) {
			EnableAndCheck(checkBoxPositionAuto, VizaPont.enumAction.POINT_NON_MESURABLE);
		}
		
		// m_strAction is kept so all_MouseLeave can restore the label after a hover hint.
		m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
		labelAction.Text = m_strAction;


      return true;
    }
    public override ContextMenuStrip ObtenirLeMenuContextuel() {
      ContextMenuStrip menu = new ContextMenuStrip();
      int fontSize = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
      menu.Font = new Font(menu.Font.Name, fontSize);
      // Sums what RemplirMenuContextuel returns, and the menu is returned only when that total is
      // positive, otherwise null.
      int compter = 0;
      compter += RemplirMenuContextuel(ref menu, L.LoadString("IDS_DEPLACER"), L.LoadString("IDS_BTN_DEPLACER"), new onclick_delegate(this.btnDeplacer_Click), VizaPont.enumAction.DEPLACER);
      menu.Items.Add(new ToolStripSeparator());
      compter += RemplirMenuContextuel(ref menu, L.LoadString("IDS_SUPPRIMER"), L.LoadString("IDS_BTN_SUPP_OBJET"), new onclick_delegate(this.btnSupprimer_Click), VizaPont.enumAction.SUPPRIMER);
      return (compter > 0)? menu : null;
    }
		#endregion Commande

		#endregion Komande

		#region Méthodes
		/// <summary>
		/// The MouseEnter handlers below put a hint in labelAction, and this handler restores the
		/// current command text.
		/// </summary>
		private void all_MouseLeave(object sender, System.EventArgs e)
		{
		labelAction.Text = m_strAction;	
		}

		private void checkBoxPositionAuto_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = L.LoadString("IDS_POINT_NON_MESURE");	
		}

		private void btnAucunGroupe_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = L.LoadString("IDS_BTN_AUCUN_GROUPE");	
		}

		private void comboBoxGroupe_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = L.LoadString("IDS_COMBO_GROUPE");	
		}
		/// Indique si la commande associée possède des actions accessibles avec l'appareil 3D
		public override bool EstUneCommandePourAppareil3D()
		{
			return true;
		}
		/// Indique si cette commande peut utiliser la distancemètre de l'appareil 3D
		public override bool EnableMesureAppareil3D()
		{ 
		  // True only when ActionAutorisee returns a positive value.
		  if( FormPrincipale.PontTalteNex.ActionAutorisee(VizaPont.enumAction.VALEUR_3D)>0)
			return true;
		  else
		    return false;
		}
		/// Indique si cette commande peut utiliser l'action déplacer de l'appareil 3D
		public override bool EnableDeplaceAppareil3D()
		{ 
			return true;
		}
		/// Envoi dans la commande contenu dans la vue, l'activation de l'action en cours
		public override void ActivationAppareil3D()
		{
      FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.ACTIVE_3D);
		}
		/// Envoi dans la commande contenu dans la vue, l'activation de l'action en cours
		public override void ReceptionLeica3D(TalteNex.InfosLeica3D infosLeica3D)
		{
			// A null result only resets the request state to Mesure and sends nothing.
			if(infosLeica3D == null ) {
				TalteNex.InfosLeica3D.MesureDemandee = TalteNex.InfosLeica3D.EnumDemandeMesure.Mesure;
				return;
			}
			// on teste la validité des coordonnées mesurées
			if (infosLeica3D.XyCibleValide && infosLeica3D.ZCibleValide)
			{
				double X, Y, Z;
				TalteNex.InfosLeica3D.PasserCoordLeicaEnCoordonneesTalteNex(infosLeica3D.XCible, infosLeica3D.YCible, infosLeica3D.ZCible, out X, out Y, out Z);

				// X, Y and Z are stored before the action is sent so the command can read them
				// when it handles VALEUR_3D.
				FormPrincipale.PontTalteNex.SetDoubleCommande(10, X);
				FormPrincipale.PontTalteNex.SetDoubleCommande(11, Y);
				FormPrincipale.PontTalteNex.SetDoubleCommande(12, Z);
				FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.VALEUR_3D); 
			}else { 
				// mesure impossible
				FormPrincipale.ShowMessage(L.LoadString("IDS_ERREUR_MESURE_DISTO"));
			}
			// The request state is reset after both a valid measure and the error message.
			TalteNex.InfosLeica3D.MesureDemandee = TalteNex.InfosLeica3D.EnumDemandeMesure.Mesure;		 
		}
		public override nint PositionAppareil3DDoitEtreDansLaPiece() {
			// The first call returns the piece handle, or the facade handle when the piece handle
			// is zero; every later call returns zero.
			if( m_bPositionAppareil3DTestee == false ) {
				m_bPositionAppareil3DTestee = true;
				return ( m_dataPiece == System.IntPtr.Zero ) ? m_dataFacade : m_dataPiece;
			}else
				return System.IntPtr.Zero;
		}

	private void checkBoxPositionAuto_Click(object sender, System.EventArgs e)
	{
			// POINT_NON_MESURABLE is sent only in piece mode.
			if( m_dataFacade == System.IntPtr.Zero ) {
				FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.POINT_NON_MESURABLE);
			}
	
	}

	private void btnDeplacer_Click(object sender, System.EventArgs e)
	{
      FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.DEPLACER);
	}

		private void Com_DessinPoints_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Delete acts only when SUPPRIMER is enabled, the same gate the context menu uses for
			// deletion.
			if( e.KeyCode == System.Windows.Forms.Keys.Delete ) {
				bool bEnable, bChecked;
				GetEnableAndCheck(VizaPont.enumAction.SUPPRIMER, out bEnable, out bChecked);
				if( bEnable )
					this.btnSupprimer_Click(sender, e);
			}

		}
	

		private void btnSupprimer_Click(object sender, System.EventArgs e)
		{
	  FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.SUPPRIMER);
		}

		private void btnAucunGroupe_Click(object sender, System.EventArgs e)
		{
      //---- On supprime l'affectation d'un groupe
      FormPrincipale.PontTalteNex.SetStringCommande(2, "");
      // An empty string in slot 2 removes the group, so the label shows the "none" text.
      labelGroupe.Text = L.LoadString("IDS_AUCUN");
      comboBoxGroupe.Text = "";
      MAJModificationCommande(false);
		}

		private void comboBoxGroupe_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Moving focus off the combo, to Valider or else to Annuler, lets
			// comboBoxGroupe_Validated commit the chosen name.
			if( btnValider.Enabled ) 
				btnValider.Select();
			else
				btnAnnulerTout.Select();
		}

		private void comboBoxGroupe_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		  // Return is turned into Tab so focus leaves the combo, which also raises Validated.
		  if( e.KeyChar == System.Convert.ToChar(System.Windows.Forms.Keys.Return) ) {
			System.Windows.Forms.SendKeys.Send("{TAB}");
		  }
		}
	
		/// <summary>
		/// Perte de focus de la liste déroulante.
		/// Création d'un nouveau groupe si son nom est différent de ceux existants
		/// </summary>
		private void comboBoxGroupe_Validated(object sender, System.EventArgs e)
		{
		  //---- On saisit le groupe
				FormPrincipale.PontTalteNex.SetStringCommande(2, comboBoxGroupe.Text); 
			
		  //---- MAJ du texte du groupe
		  labelGroupe.Text = comboBoxGroupe.Text;

		  //---- Mise à jour de la liste déroulante (nouveau groupe créé)
		  comboBoxGroupe.Items.Clear();
		  // The list is reloaded because a new name may have created a group, and the combo text
		  // is then restored from labelGroupe.
		  int nbGroupes = FormPrincipale.PontTalteNex.GetIntCommande(2);
		  for( int i=0 ; i < nbGroupes ; i++) {
			string strGroupe = FormPrincipale.PontTalteNex.GetTabStringCommande(2, i);
			comboBoxGroupe.Items.Add(strGroupe);
		  }
		  comboBoxGroupe.Text = labelGroupe.Text;

		  MAJModificationCommande(false);
		}

		private void btnUndo_Click(object sender, System.EventArgs e)
		{
	  FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.UNDO_ACTION);
		}

		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
      // Passes the undo handler and the undo button text to FinCommandeOuUndo.
      FinCommandeOuUndo(new EventHandler(this.btnUndo_Click), this.btnUndo.Text);
		}

		private void btnValider_Click(object sender, System.EventArgs e)
		{
			// The tree images are refreshed only when FinCommande returns more than -1, in piece
			// mode, and when a project tree exists.
			if( FormPrincipale.THIS.FinCommande(true, false) > -1 ) {
				if( m_dataPiece != System.IntPtr.Zero ) {
					TreeProjet treeProjet = FormPrincipale.THIS.GetTreeProjet();
					if( treeProjet != null )
						treeProjet.MajImagesPieces(m_dataPiece);
				}
			}
		}
		#endregion Méthodes
    
    #region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_DessinPoints));
            this.labelAction = new System.Windows.Forms.Label();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnAnnulerTout = new System.Windows.Forms.Button();
            this.btnValider = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.labelGroupe = new System.Windows.Forms.Label();
            this.btnAucunGroupe = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.checkBoxPositionAuto = new System.Windows.Forms.CheckBox();
            this.groupBoxGroupe = new System.Windows.Forms.GroupBox();
            this.comboBoxGroupe = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxPoint = new System.Windows.Forms.GroupBox();
            this.groupBoxGroupe.SuspendLayout();
            this.groupBoxPoint.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelAction
            // 
            this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelAction.ForeColor = System.Drawing.Color.White;
            this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAction.Location = new System.Drawing.Point(6, 155);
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
            this.btnUndo.Location = new System.Drawing.Point(6, 203);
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
            this.btnAnnulerTout.Location = new System.Drawing.Point(110, 242);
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
            this.btnValider.Location = new System.Drawing.Point(6, 242);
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
            // labelGroupe
            // 
            this.labelGroupe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelGroupe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelGroupe.Location = new System.Drawing.Point(69, 18);
            this.labelGroupe.Name = "labelGroupe";
            this.helpProvider1.SetShowHelp(this.labelGroupe, true);
            this.labelGroupe.Size = new System.Drawing.Size(125, 17);
            this.labelGroupe.TabIndex = 1;
            this.labelGroupe.Text = "Aucun";
            // 
            // btnAucunGroupe
            // 
            this.btnAucunGroupe.AlwaysDrawBorder = true;
            this.btnAucunGroupe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAucunGroupe.Location = new System.Drawing.Point(16, 39);
            this.btnAucunGroupe.Name = "btnAucunGroupe";
            this.btnAucunGroupe.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnAucunGroupe, false);
            this.btnAucunGroupe.Size = new System.Drawing.Size(169, 27);
            this.btnAucunGroupe.TabIndex = 2;
            this.btnAucunGroupe.Text = "Aucun groupe";
            this.btnAucunGroupe.Click += new System.EventHandler(this.btnAucunGroupe_Click);
            this.btnAucunGroupe.MouseEnter += new System.EventHandler(this.btnAucunGroupe_MouseEnter);
            this.btnAucunGroupe.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // checkBoxPositionAuto
            // 
            this.checkBoxPositionAuto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxPositionAuto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxPositionAuto.Location = new System.Drawing.Point(33, 17);
            this.checkBoxPositionAuto.Name = "checkBoxPositionAuto";
            this.helpProvider1.SetShowHelp(this.checkBoxPositionAuto, false);
            this.checkBoxPositionAuto.Size = new System.Drawing.Size(152, 18);
            this.checkBoxPositionAuto.TabIndex = 2;
            this.checkBoxPositionAuto.Text = "Non mesuré";
            this.checkBoxPositionAuto.Click += new System.EventHandler(this.checkBoxPositionAuto_Click);
            this.checkBoxPositionAuto.MouseEnter += new System.EventHandler(this.checkBoxPositionAuto_MouseEnter);
            this.checkBoxPositionAuto.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // groupBoxGroupe
            // 
            this.groupBoxGroupe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxGroupe.Controls.Add(this.comboBoxGroupe);
            this.groupBoxGroupe.Controls.Add(this.btnAucunGroupe);
            this.groupBoxGroupe.Controls.Add(this.labelGroupe);
            this.groupBoxGroupe.Controls.Add(this.label1);
            this.groupBoxGroupe.Location = new System.Drawing.Point(6, 42);
            this.groupBoxGroupe.Name = "groupBoxGroupe";
            this.groupBoxGroupe.Size = new System.Drawing.Size(200, 103);
            this.groupBoxGroupe.TabIndex = 7;
            this.groupBoxGroupe.TabStop = false;
            this.groupBoxGroupe.Text = "Groupe de points";
            // 
            // comboBoxGroupe
            // 
            this.comboBoxGroupe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxGroupe.FormattingEnabled = true;
            this.comboBoxGroupe.Location = new System.Drawing.Point(16, 73);
            this.comboBoxGroupe.Name = "comboBoxGroupe";
            this.comboBoxGroupe.Size = new System.Drawing.Size(169, 21);
            this.comboBoxGroupe.TabIndex = 3;
            this.comboBoxGroupe.SelectedIndexChanged += new System.EventHandler(this.comboBoxGroupe_SelectedIndexChanged);
            this.comboBoxGroupe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxGroupe_KeyPress);
            this.comboBoxGroupe.MouseEnter += new System.EventHandler(this.comboBoxGroupe_MouseEnter);
            this.comboBoxGroupe.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            this.comboBoxGroupe.Validated += new System.EventHandler(this.comboBoxGroupe_Validated);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Groupe :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBoxPoint
            // 
            this.groupBoxPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPoint.Controls.Add(this.checkBoxPositionAuto);
            this.groupBoxPoint.Location = new System.Drawing.Point(6, 0);
            this.groupBoxPoint.Name = "groupBoxPoint";
            this.groupBoxPoint.Size = new System.Drawing.Size(199, 41);
            this.groupBoxPoint.TabIndex = 8;
            this.groupBoxPoint.TabStop = false;
            this.groupBoxPoint.Text = "Point";
            // 
            // Com_DessinPoints
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(214, 540);
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxPoint);
            this.Controls.Add(this.groupBoxGroupe);
            this.Controls.Add(this.labelAction);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnAnnulerTout);
            this.Controls.Add(this.btnValider);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.helpProvider1.SetHelpKeyword(this, "Web_Points.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Com_DessinPoints";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.Text = "Les points";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Com_DessinPoints_KeyDown);
            this.groupBoxGroupe.ResumeLayout(false);
            this.groupBoxPoint.ResumeLayout(false);
            this.ResumeLayout(false);

      }

		/// <summary>
		/// Elimination des ressources utilisées
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Designer components are released only on an explicit Dispose, not from a finalizer.
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
	}
}
