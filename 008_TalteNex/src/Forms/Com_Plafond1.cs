/*
 * Panel for the first step of a ceiling command, where the user creates or deletes cuts between
 * ceiling sections and picks a cut type. Each button or radio choice is sent as an action to
 * FormPrincipale.PontTalteNex. On each refresh, virtualModificationCommande passes the buttons to
 * the shared helpers with their actions and reloads the status text from that bridge. Hover
 * handlers show a tip in labelAction, and leaving restores the text saved in m_strAction. The Next
 * button asks the bridge whether the command can be validated, then ends it or moves to step 2 or
 * 3.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


using Crownwood.DotNetMagic.Controls;
using static VizaLien.VizaPont;
using Commun;

namespace TalteNex.Forms
{
	public class Com_Plafond1 : Com_Generic
	{
		/// <summary>
		/// Handle given by the caller; PositionAppareil3DDoitEtreDansLaPiece returns it on the
		/// first call only.
		/// </summary>
		private IntPtr m_dataPiece;
		/// <summary>
		/// Set by the first call to PositionAppareil3DDoitEtreDansLaPiece; nothing in this class
		/// clears it, so later calls return IntPtr.Zero.
		/// </summary>
		private bool m_bPositionAppareil3DTestee;

		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnAnnulerTout;
		private System.Windows.Forms.RadioButton radioCreation;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioSupp;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btnSuivant;

		// VUE : CREATION & MODIFICATION
		private ButtonWithStyle btnVerticale;
		private ButtonWithStyle btnIntersection;
		private System.Windows.Forms.Button btnPrecedent;		
		private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.HelpProvider helpProvider1;

        private System.ComponentModel.Container components = null;

		//-----------------------------------------------------------
		//
		//		METHODES 
		//
		//-----------------------------------------------------------
		//---------------- constructeur ------------------
		public Com_Plafond1(IntPtr dataPiece) 
		{			
			InitializeComponent();

 			m_dataPiece				= dataPiece;

			// Only Bitmap images are handled, and a null from the cast skips that button; magenta
			// pixels become transparent.
			Bitmap b = btnUndo.Image as Bitmap;
			if (b!=null)
				b.MakeTransparent(Color.Magenta);

			b = btnAnnulerTout.Image as Bitmap;
			if (b != null)
				b.MakeTransparent(Color.Magenta);

			b = btnSuivant.Image as Bitmap;
			if (b != null)
				b.MakeTransparent(Color.Magenta);

			b = btnPrecedent.Image as Bitmap;
			if (b != null)
				b.MakeTransparent(Color.Magenta);

			b = btnVerticale.Image as Bitmap;
			if (b != null)
				b.MakeTransparent(Color.Magenta);

			b = btnIntersection.Image as Bitmap;
			if (b != null)
				b.MakeTransparent(Color.Magenta);

			// Handlers are already attached by InitializeComponent, so this raises
			// radio_CheckedChanged and sends MODE_CREATION to the bridge.
			radioCreation.Checked = true;

			MAJModificationCommande(false);

			// With the designer sizes, 214 - (96 + 96) = 22, so both navigation buttons get an
			// offset of -11 with the 0.5 factor.
			int difBtnNavigation = this.Width - (btnSuivant.Width + btnPrecedent.Width);
			AddCtrlDynamicWidth(btnSuivant, 0.5, -0.5 * difBtnNavigation);
			AddCtrlDynamicWidth(btnPrecedent, 0.5, -0.5 * difBtnNavigation);

			SetLabelForTooltips(labelAction);

		}

		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			MAJBoutonsCommuns(null, btnAnnulerTout, btnUndo);

			// boutons centraux du plafond
			EnableAndCheck(btnIntersection, enumAction.MODE_INTERS);
			EnableAndCheck(btnVerticale, enumAction.MODE_VERT);

			// boutons de navigation
			EnableAndCheck(btnPrecedent, enumAction.PRECEDENT);
			EnableAndCheck(btnSuivant, enumAction.SUIVANT);
			
			// Kept so all_MouseLeave can restore it after a hover tip replaced the label text.
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;

			return true;
		}

		private void all_MouseLeave(object sender, System.EventArgs e)
		{
			labelAction.Text = m_strAction;
		}

		private void btnIntersection_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text	= ResourceLoader.LoadString("IDS_BTN_COUPURE_INTERS");
		}

		private void btnVerticale_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text	= ResourceLoader.LoadString("IDS_BTN_COUPURE_VERT");
		}

		private void btnIntersection_Click(object sender, EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MODE_INTERS);
		}

		private void btnVerticale_Click(object sender, EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MODE_VERT);
		}		

		private void radio_CheckedChanged(object sender, System.EventArgs e)
		{
			RadioButton rbtn = sender as RadioButton;
			// CheckedChanged fires for the radio losing the check and for the one gaining it, so
			// only the checked one sends an action, once per switch.
			if (rbtn.Checked )
			{
				if (rbtn == radioCreation)
					FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MODE_CREATION);
				else
					FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MODE_SUPP);
			}
		}

		public override bool EstUneCommandePourAppareil3D()
		{ 
			return true; 
		}

		public override bool EnableMesureAppareil3D()
		{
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


		/// <summary>
		/// Returns the piece handle once, then IntPtr.Zero on every later call.
		/// </summary>
		public override IntPtr PositionAppareil3DDoitEtreDansLaPiece()
		{
			if (m_bPositionAppareil3DTestee)
				return IntPtr.Zero;
			m_bPositionAppareil3DTestee = true;
			return m_dataPiece;
		}
		
		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
		}		

		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
			// Short-circuit: a result below 2 ends the command at once; otherwise a Yes/No prompt,
			// defaulting to No, ends it only on Yes.
			if(FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.UNDO_ACTION )<2 ||
				FormPrincipale.ShowMessage( ResourceLoader.LoadString( "IDS_PLAF_NON_DEF"), 
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)==DialogResult.Yes)
				FormPrincipale.THIS.FinCommande(false, false);
		}
		
		private void btnSuivant_Click(object sender, System.EventArgs e)
		{
			// SUIVANT goes first, then VALIDE_COMMANDE is queried. For 2 the command finishes; for
			// 1 step 2 opens, told whether a 3D device is active and connected; for 3 step 3
			// opens. Any other value leaves this panel shown.
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.SUIVANT);
			short ret = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALIDE_COMMANDE);
			switch(ret)
			{
				case 2 : // fin creation plafond
					FormPrincipale.THIS.FinCommande(true, false);
					break;
			
				case 1 : // creation param placement
				{
					if( FormPrincipale.THIS.UnAppareil3DEstActifEtConnecte(0))
						FormPrincipale.THIS.ChangerEtapePlafond(2, true);
					else
						FormPrincipale.THIS.ChangerEtapePlafond(2, false);
					break;
				}
				case 3 : // creation param transparence
					FormPrincipale.THIS.ChangerEtapePlafond(3, false);
					break;
			}
		}

		private void btnPrecedent_Click(object sender, System.EventArgs e)
		{
		
		}
		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_Plafond1));
			this.labelAction = new System.Windows.Forms.Label();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnAnnulerTout = new System.Windows.Forms.Button();
			this.btnPrecedent = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnVerticale = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.btnIntersection = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioSupp = new System.Windows.Forms.RadioButton();
			this.radioCreation = new System.Windows.Forms.RadioButton();
			this.btnSuivant = new System.Windows.Forms.Button();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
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
			this.labelAction.Location = new System.Drawing.Point(6, 180);
			this.labelAction.Name = "labelAction";
			this.helpProvider1.SetShowHelp(this.labelAction, false);
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 2;
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnUndo.Location = new System.Drawing.Point(6, 228);
			this.btnUndo.Name = "btnUndo";
			this.helpProvider1.SetShowHelp(this.btnUndo, false);
			this.btnUndo.Size = new System.Drawing.Size(200, 32);
			this.btnUndo.TabIndex = 3;
			this.btnUndo.Text = "Annuler dernière action";
			this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnAnnulerTout
			// 
			this.btnAnnulerTout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
			this.btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAnnulerTout.Location = new System.Drawing.Point(6, 306);
			this.btnAnnulerTout.Name = "btnAnnulerTout";
			this.helpProvider1.SetShowHelp(this.btnAnnulerTout, false);
			this.btnAnnulerTout.Size = new System.Drawing.Size(200, 32);
			this.btnAnnulerTout.TabIndex = 6;
			this.btnAnnulerTout.Text = "   Abandonner";
			this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
			// 
			// btnPrecedent
			// 
			this.btnPrecedent.Image = ((System.Drawing.Image)(resources.GetObject("btnPrecedent.Image")));
			this.btnPrecedent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnPrecedent.Location = new System.Drawing.Point(6, 267);
			this.btnPrecedent.Name = "btnPrecedent";
			this.helpProvider1.SetShowHelp(this.btnPrecedent, false);
			this.btnPrecedent.Size = new System.Drawing.Size(96, 32);
			this.btnPrecedent.TabIndex = 4;
			this.btnPrecedent.Text = "  Précédent";
			this.btnPrecedent.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnPrecedent.Click += new System.EventHandler(this.btnPrecedent_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.btnVerticale);
			this.groupBox2.Controls.Add(this.btnIntersection);
			this.groupBox2.Location = new System.Drawing.Point(6, 90);
			this.groupBox2.Name = "groupBox2";
			this.helpProvider1.SetShowHelp(this.groupBox2, false);
			this.groupBox2.Size = new System.Drawing.Size(200, 84);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Type de coupure";
			// 
			// btnVerticale
			// 
			this.btnVerticale.AlwaysDrawBorder = true;
			this.btnVerticale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnVerticale.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Toolbar;
			this.btnVerticale.Image = ((System.Drawing.Image)(resources.GetObject("btnVerticale.Image")));
			this.btnVerticale.Location = new System.Drawing.Point(16, 48);
			this.btnVerticale.Name = "btnVerticale";
			this.btnVerticale.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnVerticale, false);
			this.btnVerticale.Size = new System.Drawing.Size(169, 27);
			this.btnVerticale.TabIndex = 1;
			this.btnVerticale.Text = "Avec décroché";
			this.btnVerticale.TextEdge = Crownwood.DotNetMagic.Common.TextEdge.Bottom;
			this.btnVerticale.Click += new EventHandler(this.btnVerticale_Click);
			this.btnVerticale.MouseEnter += new System.EventHandler(this.btnVerticale_MouseEnter);
			this.btnVerticale.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// btnIntersection
			// 
			this.btnIntersection.AlwaysDrawBorder = true;
			this.btnIntersection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnIntersection.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Toolbar;
			this.btnIntersection.Image = ((System.Drawing.Image)(resources.GetObject("btnIntersection.Image")));
			this.btnIntersection.Location = new System.Drawing.Point(16, 16);
			this.btnIntersection.Name = "btnIntersection";
			this.btnIntersection.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnIntersection, false);
			this.btnIntersection.Size = new System.Drawing.Size(169, 27);
			this.btnIntersection.TabIndex = 0;
			this.btnIntersection.Text = "Sans décroché";
			this.btnIntersection.TextEdge = Crownwood.DotNetMagic.Common.TextEdge.Bottom;
			this.btnIntersection.Click += new EventHandler(this.btnIntersection_Click);
			this.btnIntersection.MouseEnter += new System.EventHandler(this.btnIntersection_MouseEnter);
			this.btnIntersection.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.radioSupp);
			this.groupBox1.Controls.Add(this.radioCreation);
			this.groupBox1.Location = new System.Drawing.Point(6, 30);
			this.groupBox1.Name = "groupBox1";
			this.helpProvider1.SetShowHelp(this.groupBox1, false);
			this.groupBox1.Size = new System.Drawing.Size(200, 60);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Coupures entre pans";
			// 
			// radioSupp
			// 
			this.radioSupp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.radioSupp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioSupp.Location = new System.Drawing.Point(18, 36);
			this.radioSupp.Name = "radioSupp";
			this.helpProvider1.SetShowHelp(this.radioSupp, false);
			this.radioSupp.Size = new System.Drawing.Size(174, 18);
			this.radioSupp.TabIndex = 1;
			this.radioSupp.Text = "Supprimer une coupure";
			this.radioSupp.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			// 
			// radioCreation
			// 
			this.radioCreation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.radioCreation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioCreation.Location = new System.Drawing.Point(18, 18);
			this.radioCreation.Name = "radioCreation";
			this.helpProvider1.SetShowHelp(this.radioCreation, false);
			this.radioCreation.Size = new System.Drawing.Size(174, 18);
			this.radioCreation.TabIndex = 0;
			this.radioCreation.Text = "Créer un nouvelle coupure";
			this.radioCreation.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			// 
			// btnSuivant
			// 
			this.btnSuivant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSuivant.Image = ((System.Drawing.Image)(resources.GetObject("btnSuivant.Image")));
			this.btnSuivant.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnSuivant.Location = new System.Drawing.Point(110, 267);
			this.btnSuivant.Name = "btnSuivant";
			this.helpProvider1.SetShowHelp(this.btnSuivant, false);
			this.btnSuivant.Size = new System.Drawing.Size(96, 32);
			this.btnSuivant.TabIndex = 5;
			this.btnSuivant.Text = "     Suivant";
			this.btnSuivant.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnSuivant.Click += new System.EventHandler(this.btnSuivant_Click);
			// 
			// textBox2
			// 
			this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBox2.Location = new System.Drawing.Point(6, 6);
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.textBox2, false);
			this.textBox2.Size = new System.Drawing.Size(200, 20);
			this.textBox2.TabIndex = 7;
			this.textBox2.Text = "Etape 1 : Les pans du plafond";
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// Com_Plafond1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 540);
			this.ControlBox = false;
			this.Controls.Add(this.btnSuivant);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnAnnulerTout);
			this.Controls.Add(this.btnPrecedent);
			this.Controls.Add(this.textBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.helpProvider1.SetHelpKeyword(this, "Web_Plafond.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_Plafond1";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Définition d\'un plafond";
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Nettoyage des ressources

        /// <summary>
        /// Only the designer container is released here, and only on explicit disposal;
        /// base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

		#endregion
	}
}
