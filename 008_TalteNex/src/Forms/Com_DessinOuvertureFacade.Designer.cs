namespace TalteNex.Forms
{
  partial class Com_DessinOuvertureFacade
  {
    #region Code généré par le Concepteur Windows Form
    /// <summary>
    /// Designer part of the facade openings panel: the fields and Dispose are in
    /// Com_DessinOuvertureFacade.cs.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_DessinOuvertureFacade));
      this.labelAction = new System.Windows.Forms.Label();
      this.groupBoxType = new System.Windows.Forms.GroupBox();
      this.radSwitchPorteFen = new Telerik.WinControls.UI.RadToggleSwitch();
      this.btnForme = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
      this.comboBoxOuvrant = new System.Windows.Forms.ComboBox();
      this.btnUndo = new System.Windows.Forms.Button();
      this.btnAnnulerTout = new System.Windows.Forms.Button();
      this.btnValider = new System.Windows.Forms.Button();
      this.contextMenuForme = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.rectangulaireToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.trapèzoïdaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.triangulaireToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.cintréeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ovaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.helpProvider1 = new System.Windows.Forms.HelpProvider();
      this.groupBoxType.SuspendLayout();
      this.contextMenuForme.SuspendLayout();
      this.SuspendLayout();
      // 
      // labelAction
      // 
      this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
      this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.labelAction.ForeColor = System.Drawing.Color.White;
      this.labelAction.Location = new System.Drawing.Point(6, 9);
      this.labelAction.Name = "labelAction";
      this.helpProvider1.SetShowHelp(this.labelAction, false);
      this.labelAction.Size = new System.Drawing.Size(200, 42);
      this.labelAction.TabIndex = 0;
      // 
      // groupBoxType
      // 
      this.groupBoxType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBoxType.Controls.Add(this.radSwitchPorteFen);
      this.groupBoxType.Controls.Add(this.btnForme);
      this.groupBoxType.Controls.Add(this.comboBoxOuvrant);
      this.groupBoxType.Location = new System.Drawing.Point(6, 57);
      this.groupBoxType.Name = "groupBoxType";
      this.helpProvider1.SetShowHelp(this.groupBoxType, false);
      this.groupBoxType.Size = new System.Drawing.Size(200, 84);
      this.groupBoxType.TabIndex = 1;
      this.groupBoxType.TabStop = false;
      this.groupBoxType.Text = "Type d\'ouverture";
      // 
      // radSwitchPorteFen
      // 
      this.radSwitchPorteFen.Location = new System.Drawing.Point(10, 19);
      this.radSwitchPorteFen.Name = "radSwitchPorteFen";
      this.radSwitchPorteFen.Size = new System.Drawing.Size(100, 24);
      this.radSwitchPorteFen.TabIndex = 0;
      this.radSwitchPorteFen.ValueChanged += new System.EventHandler(this.radSwitchPorteFen_ValueChanged);
      this.radSwitchPorteFen.MouseEnter += new System.EventHandler(this.radSwitchPorteFen_MouseEnter);
      this.radSwitchPorteFen.MouseLeave += new System.EventHandler(this.all_MouseLeave);
      // 
      // btnForme
      // 
      this.btnForme.Location = new System.Drawing.Point(120, 15);
      this.btnForme.Name = "btnForme";
      this.btnForme.Selectable = false;
      this.btnForme.Size = new System.Drawing.Size(42, 32);
      this.btnForme.TabIndex = 1;
      this.btnForme.Click += new System.EventHandler(this.btnForme_Click);
      this.btnForme.MouseEnter += new System.EventHandler(this.btnForme_MouseEnter);
      this.btnForme.MouseLeave += new System.EventHandler(this.all_MouseLeave);
      // 
      // comboBoxOuvrant
      // 
      this.comboBoxOuvrant.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.comboBoxOuvrant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxOuvrant.Location = new System.Drawing.Point(10, 53);
      this.comboBoxOuvrant.Name = "comboBoxOuvrant";
      this.comboBoxOuvrant.Size = new System.Drawing.Size(180, 21);
      this.comboBoxOuvrant.TabIndex = 2;
      this.comboBoxOuvrant.SelectedIndexChanged += new System.EventHandler(this.comboBoxOuvrant_SelectedIndexChanged);
      this.comboBoxOuvrant.MouseEnter += new System.EventHandler(this.comboBoxOuvrant_MouseEnter);
      this.comboBoxOuvrant.MouseLeave += new System.EventHandler(this.all_MouseLeave);
      // 
      // btnUndo
      // 
      this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
      this.btnUndo.Location = new System.Drawing.Point(6, 147);
      this.btnUndo.Name = "btnUndo";
      this.helpProvider1.SetShowHelp(this.btnUndo, false);
      this.btnUndo.Size = new System.Drawing.Size(200, 32);
      this.btnUndo.TabIndex = 2;
      this.btnUndo.Text = "Annuler dernière action";
      this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
      // 
      // btnAnnulerTout
      // 
      this.btnAnnulerTout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
      this.btnAnnulerTout.Location = new System.Drawing.Point(110, 183);
      this.btnAnnulerTout.Name = "btnAnnulerTout";
      this.helpProvider1.SetShowHelp(this.btnAnnulerTout, false);
      this.btnAnnulerTout.Size = new System.Drawing.Size(96, 32);
      this.btnAnnulerTout.TabIndex = 4;
      this.btnAnnulerTout.Text = "   Annuler";
      this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
      // 
      // btnValider
      // 
      this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
      this.btnValider.Location = new System.Drawing.Point(6, 183);
      this.btnValider.Name = "btnValider";
      this.helpProvider1.SetShowHelp(this.btnValider, false);
      this.btnValider.Size = new System.Drawing.Size(96, 32);
      this.btnValider.TabIndex = 3;
      this.btnValider.Text = "   Valider";
      this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
      // 
      // contextMenuForme
      // 
      this.contextMenuForme.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rectangulaireToolStripMenuItem,
            this.trapèzoïdaleToolStripMenuItem,
            this.triangulaireToolStripMenuItem,
            this.cintréeToolStripMenuItem,
            this.ovaleToolStripMenuItem});
      this.contextMenuForme.Name = "contextMenuForme";
      this.contextMenuForme.Size = new System.Drawing.Size(147, 114);
      this.contextMenuForme.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuForme_Opening);
      // 
      // rectangulaireToolStripMenuItem
      // 
      this.rectangulaireToolStripMenuItem.Name = "rectangulaireToolStripMenuItem";
      this.rectangulaireToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
      this.rectangulaireToolStripMenuItem.Text = "Rectangulaire";
      this.rectangulaireToolStripMenuItem.Click += new System.EventHandler(this.rectangulaireToolStripMenuItem_Click);
      // 
      // trapèzoïdaleToolStripMenuItem
      // 
      this.trapèzoïdaleToolStripMenuItem.Name = "trapèzoïdaleToolStripMenuItem";
      this.trapèzoïdaleToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
      this.trapèzoïdaleToolStripMenuItem.Text = "Trapézoïdale";
      this.trapèzoïdaleToolStripMenuItem.Click += new System.EventHandler(this.trapèzoïdaleToolStripMenuItem_Click);
      // 
      // triangulaireToolStripMenuItem
      // 
      this.triangulaireToolStripMenuItem.Name = "triangulaireToolStripMenuItem";
      this.triangulaireToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
      this.triangulaireToolStripMenuItem.Text = "Triangulaire";
      this.triangulaireToolStripMenuItem.Click += new System.EventHandler(this.triangulaireToolStripMenuItem_Click);
      // 
      // cintréeToolStripMenuItem
      // 
      this.cintréeToolStripMenuItem.Name = "cintréeToolStripMenuItem";
      this.cintréeToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
      this.cintréeToolStripMenuItem.Text = "Cintrée";
      this.cintréeToolStripMenuItem.Click += new System.EventHandler(this.cintréeToolStripMenuItem_Click);
      // 
      // ovaleToolStripMenuItem
      // 
      this.ovaleToolStripMenuItem.Name = "ovaleToolStripMenuItem";
      this.ovaleToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
      this.ovaleToolStripMenuItem.Text = "Ovale";
      this.ovaleToolStripMenuItem.Click += new System.EventHandler(this.ovaleToolStripMenuItem_Click);
      // 
      // helpProvider1
      // 
      this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
      // 
      // Com_DessinOuvertureFacade
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(214, 540);
      this.ControlBox = false;
      this.Controls.Add(this.labelAction);
      this.Controls.Add(this.groupBoxType);
      this.Controls.Add(this.btnUndo);
      this.Controls.Add(this.btnAnnulerTout);
      this.Controls.Add(this.btnValider);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.helpProvider1.SetHelpKeyword(this, "Web_OuverturesFacade.htm");
      this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Com_DessinOuvertureFacade";
      this.helpProvider1.SetShowHelp(this, true);
      this.ShowInTaskbar = false;
      this.Text = "Les ouvertures de la façade";
      this.SizeChanged += new System.EventHandler(this.Com_DessinOuvertureFacade_SizeChanged);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Com_DessinOuvertureFacade_KeyDown);
      this.groupBoxType.ResumeLayout(false);
      this.contextMenuForme.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
