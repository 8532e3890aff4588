/*
 * Side panel form for the Cotation command. It offers six toolbar buttons for the type of cote,
 * two buttons for its direction, and buttons to undo, validate and cancel, plus a label showing
 * the current instruction. Each click sends an enumAction code to
 * FormPrincipale.PontTalteNex.SetActionCommande. virtualModificationCommande then reads that
 * shared bridge state back through EnableAndCheck to enable and check each button. It also takes
 * the command text from GetTexteCommande. That text is kept in m_strAction, so the label can be
 * restored after hover texts overwrite it. The context menu and the Delete key route through the
 * same SUPPRIMER and DEPLACER actions.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace TalteNex.Forms
{
	/// <summary>
	/// Summary description for ComCotation.
	/// </summary>
	/// 
	using Commun;

	public class Com_Cotation : Com_Generic
	{
		private System.Windows.Forms.ToolStripButton	btncomPrincipale;
		private System.Windows.Forms.ToolStripButton	btncomOuv;
		private System.Windows.Forms.ToolStripButton	btncomAxeOuv;
		private System.Windows.Forms.ToolStripButton	btncomCoupe;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnPerpendiculaire;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnParallele;
		private System.Windows.Forms.Button btnAnnulerTout;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.ToolStrip toolControlType;
		private System.Windows.Forms.ToolStripButton btncomGeneral;
		private System.Windows.Forms.ToolStripButton btncomPoints;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.ComponentModel.IContainer components;

		public Com_Cotation()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The foreach casts every toolbar item to ToolStripButton, which holds because all six
			// items added in InitializeComponent are buttons. Each image is changed in place so
			// that its magenta pixels become transparent.
			foreach (ToolStripButton btn in toolControlType.Items)
				if (btn.Image is Bitmap bmp)
					bmp.MakeTransparent(Color.Magenta);
			if (btnUndo.Image is Bitmap bmpUndo)
				bmpUndo.MakeTransparent(Color.Magenta);
			if (btnValider.Image is Bitmap bmpValider)
				bmpValider.MakeTransparent(Color.Magenta);
			if (btnAnnulerTout.Image is Bitmap bmpAnnulerTout)
				bmpAnnulerTout.MakeTransparent(Color.Magenta);

			// initialisations boutons d'actions communes
			MAJModificationCommande(false);

			// At designer size, the gap beside the two 96-pixel buttons is 214 - (96 + 96) = 22.
			// Each button therefore gets 0.5 and an offset of -11.
			int ecart = Width - (btnValider.Width + btnAnnulerTout.Width);
			AddCtrlDynamicWidth(btnValider, 0.5, -0.5 * ecart);
			AddCtrlDynamicWidth(btnAnnulerTout, 0.5, -0.5 * ecart);

			SetLabelForTooltips(labelAction);
		}

		private void Com_Cotation_Load(object sender, System.EventArgs e)
		{
			// Couleur de fond de la toolbar " Quelle noeud cot"
			toolControlType.BackColor = System.Drawing.Color.FromArgb(255, (int)(216), (int)(228), (int)(248));
			// These are the designer size and position, set again at load.
			// toolControlType_MouseMove divides this width by the item count, giving 169 / 6 = 28
			// pixels per button slot.
			toolControlType.Width = 169;
			toolControlType.Location = new System.Drawing.Point(16, 19);
		}

		/// <summary>
		/// Mise à jour des boutons après un nouveau clic dans la vue ttop active
		/// </summary>
		/// <param name="bClicDansVue"></param>
		/// <returns></returns>
		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			// boutons
			MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);

			//États liés à l'interaction avec l'utilisateur
			// MAJ des boutons, rien de modifi si dsactiv
			EnableAndCheck(btnParallele, VizaLien.VizaPont.enumAction.DIR_PARAL);
			// Each direction and cote-type button is enabled and checked from the bridge state of
			// its own action, instead of relying on CheckOnClick.
			EnableAndCheck(btnPerpendiculaire, VizaLien.VizaPont.enumAction.DIR_PERPEN);

			EnableAndCheck(btncomGeneral, VizaLien.VizaPont.enumAction.COTE_GENERALE);
			EnableAndCheck(btncomPrincipale, VizaLien.VizaPont.enumAction.COTE_PRINCIPALE);
			EnableAndCheck(btncomCoupe, VizaLien.VizaPont.enumAction.COTE_PAROI_COUPEE);
			EnableAndCheck(btncomOuv, VizaLien.VizaPont.enumAction.COTE_OUVERTURES);
			EnableAndCheck(btncomAxeOuv, VizaLien.VizaPont.enumAction.COTE_AXE_OUV);
			EnableAndCheck(btncomPoints, VizaLien.VizaPont.enumAction.COTE_2POINTS);

			// label d'action
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;
			return true;
		}

		private void all_MouseLeave(object sender, System.EventArgs e)
		{
			labelAction.Text = m_strAction;
		}
		private void toolControlType_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The hovered item is found by splitting the strip into equal slots rather than from
			// item bounds. With 169 pixels and 6 items, each slot is 28 pixels wide, so X = 60
			// gives slot 2 (btncomCoupe). X = 168 would give 6, which the clamp lowers to 5.
			int largeur = toolControlType.Width/(toolControlType.Items.Count);
			int x = toolControlType.PointToClient(Cursor.Position).X/largeur;
			if (x < 0) x = 0;
			else if (x > toolControlType.Items.Count-1)  x = toolControlType.Items.Count-1;
			labelAction.Text = toolControlType.Items[x].ToolTipText;
		}

		private void btnParallele_MouseEnter(object sender, System.EventArgs e)
		{
			// affichage dans la barre d'envoi du texte explicatif
			labelAction.Text = Commun.ResourceLoader.LoadString("IDS_BTN_DIR_PARAL");
		}
		private void btnPerpendiculaire_MouseEnter(object sender, System.EventArgs e)
		{
			// affichage dans la barre d'envoi du texte explicatif
			labelAction.Text = Commun.ResourceLoader.LoadString("IDS_BTN_DIR_PERP");
		}

		/// <summary>
		/// These toolbar handlers only set the action. Unlike the direction, move and undo
		/// handlers, they do not refresh labelAction themselves.
		/// </summary>
		private void btncomGeneral_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.COTE_GENERALE);
		}
		private void btncomPrincipale_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.COTE_PRINCIPALE);
		}
		private void btncomCoupe_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.COTE_PAROI_COUPEE);
		}
		private void btncomOuv_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.COTE_OUVERTURES);
		}
		private void btncomAxeOuv_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.COTE_AXE_OUV);
		}
		private void btncomPoints_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.COTE_2POINTS);
		}

		private void btnParallele_Click(object sender, System.EventArgs e)
		{
			// The action is set first, so that GetTexteCommande returns the text of the new
			// command rather than the old one.
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.DIR_PARAL);
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;
		}

		private void btnPerpendiculaire_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.DIR_PERPEN);
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;
		}
		public override ContextMenuStrip ObtenirLeMenuContextuel()
		{
			// The menu font size comes from the Interface/TailleTexte setting, with 8 used when it
			// is absent.
			int iTailleTexte = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);

			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Font = new System.Drawing.Font(menu.Font.Name, iTailleTexte);
			// iNb adds up the values returned for the move and delete entries. The separator is
			// added unconditionally, but the menu is returned only if that sum is above zero;
			// otherwise the method returns null.
			int iNb = RemplirMenuContextuel(
				ref menu,
				Commun.ResourceLoader.LoadString("IDS_DEPLACER"),
				Commun.ResourceLoader.LoadString("IDS_BTN_DEPLACER"),
				new onclick_delegate(btnDeplacer_Click),
				VizaLien.VizaPont.enumAction.DEPLACER);
			menu.Items.Add( new ToolStripSeparator());
			iNb += RemplirMenuContextuel(
				ref menu,
				Commun.ResourceLoader.LoadString("IDS_SUPPRIMER"),
				Commun.ResourceLoader.LoadString("IDS_BTN_SUPP_OBJET"),
				new onclick_delegate(btnSupprimer_Click),
				VizaLien.VizaPont.enumAction.SUPPRIMER);
			if (iNb > 0)
				return menu;
			else
				return null;
		}
		private void Com_Cotation_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Delete runs the deletion only when the SUPPRIMER action is reported as enabled. Its
			// checked state is read but not used.
			if (e.KeyCode == Keys.Delete)
			{
				bool bEnabled, bChecked;
				GetEnableAndCheck ( VizaLien.VizaPont.enumAction.SUPPRIMER, out bEnabled, out bChecked );
				if (bEnabled)
					btnSupprimer_Click(sender, e);
			}
		}
		/// <summary>
		/// This handler is shared by the context menu entry and the Delete key. It forwards
		/// SUPPRIMER and leaves the label unchanged.
		/// </summary>
		private void btnSupprimer_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande ( VizaLien.VizaPont.enumAction.SUPPRIMER );
		}
		private void btnDeplacer_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.DEPLACER);
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;
		}

		/// <summary>
		/// Undo is sent as an action like the others. The label is then refreshed from the command
		/// text that follows it.
		/// </summary>
		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.UNDO_ACTION);
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;
		}

		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
			// Cancel hands the undo handler and the undo button's caption to FinCommandeOuUndo,
			// which decides how to end or undo.
			FinCommandeOuUndo(btnUndo_Click, btnUndo.Text);
		}

		private void btnValider_Click(object sender, System.EventArgs e)
		{
			// Validation ends the command through the main form instance, with the arguments true
			// and false.
			FormPrincipale.THIS.FinCommande(true, false);
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_Cotation));
			this.btnValider = new System.Windows.Forms.Button();
			this.btncomGeneral = new System.Windows.Forms.ToolStripButton();
			this.btncomPrincipale = new System.Windows.Forms.ToolStripButton();
			this.btncomCoupe = new System.Windows.Forms.ToolStripButton();
			this.btncomOuv = new System.Windows.Forms.ToolStripButton();
			this.btncomAxeOuv = new System.Windows.Forms.ToolStripButton();
			this.btncomPoints = new System.Windows.Forms.ToolStripButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.toolControlType = new System.Windows.Forms.ToolStrip();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnPerpendiculaire = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.btnParallele = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.btnAnnulerTout = new System.Windows.Forms.Button();
			this.btnUndo = new System.Windows.Forms.Button();
			this.labelAction = new System.Windows.Forms.Label();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.toolControlType.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnValider
			// 
			this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
			this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnValider.Location = new System.Drawing.Point(6, 239);
			this.btnValider.Name = "btnValider";
			this.helpProvider1.SetShowHelp(this.btnValider, false);
			this.btnValider.Size = new System.Drawing.Size(96, 32);
			this.btnValider.TabIndex = 4;
			this.btnValider.Text = "   Valider";
			this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
			// 
			// btncomGeneral
			// 
			this.btncomGeneral.Checked = true;
			this.btncomGeneral.CheckOnClick = true;
			this.btncomGeneral.CheckState = System.Windows.Forms.CheckState.Checked;
			this.btncomGeneral.Image = ((System.Drawing.Image)(resources.GetObject("btncomGeneral.Image")));
			this.btncomGeneral.Name = "btncomGeneral";
			this.btncomGeneral.Size = new System.Drawing.Size(24, 25);
			this.btncomGeneral.ToolTipText = "Cote générale";
			this.btncomGeneral.Click += new System.EventHandler(this.btncomGeneral_Click);
			// 
			// btncomPrincipale
			// 
			this.btncomPrincipale.CheckOnClick = true;
			this.btncomPrincipale.Image = ((System.Drawing.Image)(resources.GetObject("btncomPrincipale.Image")));
			this.btncomPrincipale.Name = "btncomPrincipale";
			this.btncomPrincipale.Size = new System.Drawing.Size(24, 25);
			this.btncomPrincipale.ToolTipText = "Cote des parois principales";
			this.btncomPrincipale.Click += new System.EventHandler(this.btncomPrincipale_Click);
			// 
			// btncomCoupe
			// 
			this.btncomCoupe.CheckOnClick = true;
			this.btncomCoupe.Image = ((System.Drawing.Image)(resources.GetObject("btncomCoupe.Image")));
			this.btncomCoupe.Name = "btncomCoupe";
			this.btncomCoupe.Size = new System.Drawing.Size(24, 25);
			this.btncomCoupe.ToolTipText = "Cote des parois coupées perpendiculairement";
			this.btncomCoupe.Click += new System.EventHandler(this.btncomCoupe_Click);
			// 
			// btncomOuv
			// 
			this.btncomOuv.CheckOnClick = true;
			this.btncomOuv.Image = ((System.Drawing.Image)(resources.GetObject("btncomOuv.Image")));
			this.btncomOuv.Name = "btncomOuv";
			this.btncomOuv.Size = new System.Drawing.Size(24, 25);
			this.btncomOuv.ToolTipText = "Cote des parois principales et des ouvertures";
			this.btncomOuv.Click += new System.EventHandler(this.btncomOuv_Click);
			// 
			// btncomAxeOuv
			// 
			this.btncomAxeOuv.CheckOnClick = true;
			this.btncomAxeOuv.Image = ((System.Drawing.Image)(resources.GetObject("btncomAxeOuv.Image")));
			this.btncomAxeOuv.Name = "btncomAxeOuv";
			this.btncomAxeOuv.Size = new System.Drawing.Size(24, 25);
			this.btncomAxeOuv.ToolTipText = "Cote des parois principales et des axes des ouvertures";
			this.btncomAxeOuv.Click += new System.EventHandler(this.btncomAxeOuv_Click);
			// 
			// btncomPoints
			// 
			this.btncomPoints.CheckOnClick = true;
			this.btncomPoints.Image = ((System.Drawing.Image)(resources.GetObject("btncomPoints.Image")));
			this.btncomPoints.Name = "btncomPoints";
			this.btncomPoints.Size = new System.Drawing.Size(24, 25);
			this.btncomPoints.ToolTipText = "Cote entre 2 points";
			this.btncomPoints.Click += new System.EventHandler(this.btncomPoints_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.toolControlType);
			this.groupBox1.Location = new System.Drawing.Point(6, 0);
			this.groupBox1.Name = "groupBox1";
			this.helpProvider1.SetShowHelp(this.groupBox1, false);
			this.groupBox1.Size = new System.Drawing.Size(200, 58);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Type de cote";
			// 
			// toolControlType
			// 
			this.toolControlType.AutoSize = false;
			this.toolControlType.Dock = System.Windows.Forms.DockStyle.None;
			this.toolControlType.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolControlType.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.toolControlType.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btncomGeneral,
            this.btncomPrincipale,
            this.btncomCoupe,
            this.btncomOuv,
            this.btncomAxeOuv,
            this.btncomPoints});
			this.toolControlType.Location = new System.Drawing.Point(16, 19);
			this.toolControlType.Name = "toolControlType";
			this.helpProvider1.SetShowHelp(this.toolControlType, false);
			this.toolControlType.Size = new System.Drawing.Size(169, 28);
			this.toolControlType.TabIndex = 8;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.btnPerpendiculaire);
			this.groupBox2.Controls.Add(this.btnParallele);
			this.groupBox2.Location = new System.Drawing.Point(6, 60);
			this.groupBox2.Name = "groupBox2";
			this.helpProvider1.SetShowHelp(this.groupBox2, false);
			this.groupBox2.Size = new System.Drawing.Size(200, 84);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Direction de la cote";
			// 
			// btnPerpendiculaire
			// 
			this.btnPerpendiculaire.AlwaysDrawBorder = true;
			this.btnPerpendiculaire.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPerpendiculaire.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Flat;
			this.btnPerpendiculaire.Location = new System.Drawing.Point(16, 48);
			this.btnPerpendiculaire.Name = "btnPerpendiculaire";
			this.btnPerpendiculaire.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnPerpendiculaire, false);
			this.btnPerpendiculaire.Size = new System.Drawing.Size(169, 27);
			this.btnPerpendiculaire.TabIndex = 1;
			this.btnPerpendiculaire.Text = "Perpendiculaire à un mur";
			this.btnPerpendiculaire.Click += new System.EventHandler(this.btnPerpendiculaire_Click);
			this.btnPerpendiculaire.MouseEnter += new System.EventHandler(this.btnPerpendiculaire_MouseEnter);
			this.btnPerpendiculaire.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// btnParallele
			// 
			this.btnParallele.AlwaysDrawBorder = true;
			this.btnParallele.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnParallele.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Flat;
			this.btnParallele.Location = new System.Drawing.Point(16, 16);
			this.btnParallele.Name = "btnParallele";
			this.btnParallele.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnParallele, false);
			this.btnParallele.Size = new System.Drawing.Size(169, 27);
			this.btnParallele.TabIndex = 0;
			this.btnParallele.Text = "Parallèle à un mur";
			this.btnParallele.Click += new System.EventHandler(this.btnParallele_Click);
			this.btnParallele.MouseEnter += new System.EventHandler(this.btnParallele_MouseEnter);
			this.btnParallele.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// btnAnnulerTout
			// 
			this.btnAnnulerTout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
			this.btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAnnulerTout.Location = new System.Drawing.Point(110, 239);
			this.btnAnnulerTout.Name = "btnAnnulerTout";
			this.helpProvider1.SetShowHelp(this.btnAnnulerTout, false);
			this.btnAnnulerTout.Size = new System.Drawing.Size(96, 32);
			this.btnAnnulerTout.TabIndex = 5;
			this.btnAnnulerTout.Text = "   Annuler";
			this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnUndo.Location = new System.Drawing.Point(6, 200);
			this.btnUndo.Name = "btnUndo";
			this.helpProvider1.SetShowHelp(this.btnUndo, false);
			this.btnUndo.Size = new System.Drawing.Size(200, 32);
			this.btnUndo.TabIndex = 6;
			this.btnUndo.Text = "Annuler dernière action";
			this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// labelAction
			// 
			this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAction.Location = new System.Drawing.Point(6, 152);
			this.labelAction.Name = "labelAction";
			this.helpProvider1.SetShowHelp(this.labelAction, false);
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 3;
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// Com_Cotation
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 540);
			this.ControlBox = false;
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnAnnulerTout);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnValider);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.helpProvider1.SetHelpKeyword(this, "Web_Cotation.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_Cotation";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Cotation";
			this.Load += new System.EventHandler(this.Com_Cotation_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Com_Cotation_KeyDown);
			this.groupBox1.ResumeLayout(false);
			this.toolControlType.ResumeLayout(false);
			this.toolControlType.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region IDisposable Membres

		/// <summary>
		/// The designer container is disposed only on an explicit dispose and when it was created.
		/// The base form is disposed in every case.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
