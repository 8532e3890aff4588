namespace TalteNex.Forms
{
partial class Com_DessinOuvertureEmbrasure
{
	#region Code généré par le Concepteur Windows Form
	/// <summary>
	/// Designer part of the openings-with-reveals panel: the fields and Dispose are in
	/// Com_DessinOuvertureEmbrasure.cs. Tab 0 is the hole in the wall (reveal), tab 1 the opening,
	/// tab 2 the openings already entered.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_DessinOuvertureEmbrasure));
		this.labelAction = new System.Windows.Forms.Label();
		this.labelAction2 = new System.Windows.Forms.Label();
		this.tabControlOuv = new System.Windows.Forms.TabControl();
		this.tabPageEmbrasure = new System.Windows.Forms.TabPage();
		this.tabPageOuv = new System.Windows.Forms.TabPage();
		this.tabPageDejaSaisie = new System.Windows.Forms.TabPage();
		this.groupBoxEmbrasure = new System.Windows.Forms.GroupBox();
		this.groupBoxMur = new System.Windows.Forms.GroupBox();
		this.groupBoxType = new System.Windows.Forms.GroupBox();
		this.groupBoxDim = new System.Windows.Forms.GroupBox();
		this.groupBoxDormant = new System.Windows.Forms.GroupBox();
		this.radSwitchEmbrasureAngleDroite = new Telerik.WinControls.UI.RadToggleSwitch();
		this.radSwitchEmbrasureDroiteGauche = new Telerik.WinControls.UI.RadToggleSwitch();
		this.radSwitchPorteFen = new Telerik.WinControls.UI.RadToggleSwitch();
		this.btnFormeTrou = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
		this.btnEffacerTrou = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
		this.btnForme = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
		this.btnInitDim = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
		this.labelLargeur = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.label10 = new System.Windows.Forms.Label();
		this.label7 = new System.Windows.Forms.Label();
		this.label8 = new System.Windows.Forms.Label();
		this.label9 = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.label1 = new System.Windows.Forms.Label();
		this.label6 = new System.Windows.Forms.Label();
		this.labelCadre = new System.Windows.Forms.Label();
		this.label4 = new System.Windows.Forms.Label();
		this.cbLargeurTrou = new Commun.XD2Components.Controls.ValidatedNumericComboBox();
		this.cbLargeurTrouAutreCote = new Commun.XD2Components.Controls.ValidatedNumericComboBox();
		this.cbProfondeurTrou = new Commun.XD2Components.Controls.ValidatedNumericComboBox();
		this.cbHauteurTrou = new Commun.XD2Components.Controls.ValidatedNumericComboBox();
		this.cbAllegeTrou = new Commun.XD2Components.Controls.ValidatedNumericComboBox();
		this.comboTexteFlecheTrou = new System.Windows.Forms.ComboBox();
		this.cbFlecheTrou = new Commun.XD2Components.Controls.ValidatedNumericComboBox();
		this.cbEpaisseur = new Commun.XD2Components.Controls.ValidatedNumericComboBox();
		this.comboBoxOuvrant = new System.Windows.Forms.ComboBox();
		this.cbLargeur = new Commun.XD2Components.Controls.ValidatedNumericComboBox();
		this.comboTexteFleche = new System.Windows.Forms.ComboBox();
		this.cbFleche = new Commun.XD2Components.Controls.ValidatedNumericComboBox();
		this.cbHauteur1 = new Commun.XD2Components.Controls.ValidatedNumericComboBox();
		this.cbHauteur2 = new Commun.XD2Components.Controls.ValidatedNumericComboBox();
		this.checkBoxDormantInt = new System.Windows.Forms.CheckBox();
		this.cbEpCadre = new Commun.XD2Components.Controls.ValidatedNumericComboBox();
		this.treeViewDejaSaisies = new System.Windows.Forms.TreeView();
		this.btnUndo = new System.Windows.Forms.Button();
		this.btnAnnulerTout = new System.Windows.Forms.Button();
		this.btnValider = new System.Windows.Forms.Button();
		this.btnUndo2 = new System.Windows.Forms.Button();
		this.btnAnnulerTout2 = new System.Windows.Forms.Button();
		this.btnValider2 = new System.Windows.Forms.Button();
		this.contextMenuForme = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.rectangulaireToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.trapèzoïdaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.triangulaireToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.cintréeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.ovaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.helpProvider1 = new System.Windows.Forms.HelpProvider();
		this.tabControlOuv.SuspendLayout();
		this.tabPageEmbrasure.SuspendLayout();
		this.tabPageOuv.SuspendLayout();
		this.tabPageDejaSaisie.SuspendLayout();
		this.groupBoxEmbrasure.SuspendLayout();
		this.groupBoxMur.SuspendLayout();
		this.groupBoxType.SuspendLayout();
		this.groupBoxDim.SuspendLayout();
		this.groupBoxDormant.SuspendLayout();
		this.contextMenuForme.SuspendLayout();
		this.SuspendLayout();
		// 
		// tabControlOuv
		// 
		this.tabControlOuv.Location = new System.Drawing.Point(0, 0);
		this.tabControlOuv.Name = "tabControlOuv";
		this.tabControlOuv.Size = new System.Drawing.Size(214, 540);
		this.tabControlOuv.TabIndex = 0;
		this.tabControlOuv.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tabControlOuv.SelectedIndex = 0;
		this.tabControlOuv.Controls.Add(this.tabPageEmbrasure);
		this.tabControlOuv.Controls.Add(this.tabPageOuv);
		this.tabControlOuv.Controls.Add(this.tabPageDejaSaisie);
		this.tabControlOuv.SelectedIndexChanged += new System.EventHandler(this.tabControlOuv_SelectedIndexChanged);
		// 
		// tabPageEmbrasure
		// 
		this.tabPageEmbrasure.Location = new System.Drawing.Point(4, 22);
		this.tabPageEmbrasure.Name = "tabPageEmbrasure";
		this.tabPageEmbrasure.Size = new System.Drawing.Size(206, 514);
		this.tabPageEmbrasure.TabIndex = 1;
		this.tabPageEmbrasure.Text = "Embrasure";
		this.tabPageEmbrasure.Controls.Add(this.labelAction2);
		this.tabPageEmbrasure.Controls.Add(this.groupBoxEmbrasure);
		this.tabPageEmbrasure.Controls.Add(this.groupBoxMur);
		this.tabPageEmbrasure.Controls.Add(this.btnUndo2);
		this.tabPageEmbrasure.Controls.Add(this.btnValider2);
		this.tabPageEmbrasure.Controls.Add(this.btnAnnulerTout2);
		// 
		// labelAction2
		// 
		this.labelAction2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.labelAction2.BackColor = System.Drawing.Color.DodgerBlue;
		this.labelAction2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.labelAction2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.labelAction2.ForeColor = System.Drawing.Color.White;
		this.labelAction2.Location = new System.Drawing.Point(3, 6);
		this.labelAction2.Name = "labelAction2";
		this.helpProvider1.SetShowHelp(this.labelAction2, false);
		this.labelAction2.Size = new System.Drawing.Size(192, 42);
		this.labelAction2.TabIndex = 2;
		// 
		// groupBoxEmbrasure
		// 
		this.groupBoxEmbrasure.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.groupBoxEmbrasure.Location = new System.Drawing.Point(3, 54);
		this.groupBoxEmbrasure.Name = "groupBoxEmbrasure";
		this.groupBoxEmbrasure.Size = new System.Drawing.Size(192, 250);
		this.groupBoxEmbrasure.TabIndex = 3;
		this.groupBoxEmbrasure.Text = "Trou dans le mur";
		this.groupBoxEmbrasure.Controls.Add(this.radSwitchEmbrasureAngleDroite);
		this.groupBoxEmbrasure.Controls.Add(this.radSwitchEmbrasureDroiteGauche);
		this.groupBoxEmbrasure.Controls.Add(this.btnFormeTrou);
		this.groupBoxEmbrasure.Controls.Add(this.btnEffacerTrou);
		this.groupBoxEmbrasure.Controls.Add(this.labelLargeur);
		this.groupBoxEmbrasure.Controls.Add(this.cbLargeurTrou);
		this.groupBoxEmbrasure.Controls.Add(this.label2);
		this.groupBoxEmbrasure.Controls.Add(this.cbLargeurTrouAutreCote);
		this.groupBoxEmbrasure.Controls.Add(this.label10);
		this.groupBoxEmbrasure.Controls.Add(this.cbProfondeurTrou);
		this.groupBoxEmbrasure.Controls.Add(this.label7);
		this.groupBoxEmbrasure.Controls.Add(this.cbHauteurTrou);
		this.groupBoxEmbrasure.Controls.Add(this.label8);
		this.groupBoxEmbrasure.Controls.Add(this.cbAllegeTrou);
		this.groupBoxEmbrasure.Controls.Add(this.comboTexteFlecheTrou);
		this.groupBoxEmbrasure.Controls.Add(this.cbFlecheTrou);
		// 
		// radSwitchEmbrasureAngleDroite
		// 
		this.radSwitchEmbrasureAngleDroite.Location = new System.Drawing.Point(6, 19);
		this.radSwitchEmbrasureAngleDroite.Name = "radSwitchEmbrasureAngleDroite";
		this.radSwitchEmbrasureAngleDroite.Size = new System.Drawing.Size(86, 24);
		this.radSwitchEmbrasureAngleDroite.TabIndex = 4;
		this.radSwitchEmbrasureAngleDroite.ValueChanged += new System.EventHandler(this.radSwitchEmbrasureAngleDroite_ValueChanged);
		this.radSwitchEmbrasureAngleDroite.MouseEnter += new System.EventHandler(this.radSwitchEmbrasureAngleDroite_MouseEnter);
		this.radSwitchEmbrasureAngleDroite.MouseLeave += new System.EventHandler(this.all_MouseLeave);
		// 
		// radSwitchEmbrasureDroiteGauche
		// 
		this.radSwitchEmbrasureDroiteGauche.Location = new System.Drawing.Point(98, 19);
		this.radSwitchEmbrasureDroiteGauche.Name = "radSwitchEmbrasureDroiteGauche";
		this.radSwitchEmbrasureDroiteGauche.Size = new System.Drawing.Size(86, 24);
		this.radSwitchEmbrasureDroiteGauche.TabIndex = 5;
		this.radSwitchEmbrasureDroiteGauche.ValueChanged += new System.EventHandler(this.radSwitchEmbrasureDroiteGauche_ValueChanged);
		this.radSwitchEmbrasureDroiteGauche.MouseEnter += new System.EventHandler(this.radSwitchEmbrasureDroiteGauche_MouseEnter);
		this.radSwitchEmbrasureDroiteGauche.MouseLeave += new System.EventHandler(this.all_MouseLeave);
		// 
		// btnFormeTrou
		// 
		this.btnFormeTrou.Location = new System.Drawing.Point(6, 47);
		this.btnFormeTrou.Name = "btnFormeTrou";
		this.btnFormeTrou.Size = new System.Drawing.Size(42, 32);
		this.btnFormeTrou.TabIndex = 6;
		this.btnFormeTrou.Selectable = false;
		this.btnFormeTrou.Click += new System.EventHandler(this.btnFormeTrou_Click);
		this.btnFormeTrou.MouseEnter += new System.EventHandler(this.btnFormeTrou_MouseEnter);
		this.btnFormeTrou.MouseLeave += new System.EventHandler(this.all_MouseLeave);
		// 
		// btnEffacerTrou
		// 
		this.btnEffacerTrou.Location = new System.Drawing.Point(142, 47);
		this.btnEffacerTrou.Name = "btnEffacerTrou";
		this.btnEffacerTrou.Size = new System.Drawing.Size(42, 32);
		this.btnEffacerTrou.TabIndex = 7;
		this.btnEffacerTrou.Selectable = false;
		this.btnEffacerTrou.Click += new System.EventHandler(this.btnEffacerTrou_Click);
		this.btnEffacerTrou.MouseEnter += new System.EventHandler(this.btnEffacerTrou_MouseEnter);
		this.btnEffacerTrou.MouseLeave += new System.EventHandler(this.all_MouseLeave);
		// 
		// labelLargeur
		// 
		this.labelLargeur.Location = new System.Drawing.Point(6, 85);
		this.labelLargeur.Name = "labelLargeur";
		this.labelLargeur.Size = new System.Drawing.Size(100, 20);
		this.labelLargeur.TabIndex = 8;
		this.labelLargeur.Text = "Largeur :";
		this.labelLargeur.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// cbLargeurTrou
		// 
		this.cbLargeurTrou.Location = new System.Drawing.Point(106, 85);
		this.cbLargeurTrou.Name = "cbLargeurTrou";
		this.cbLargeurTrou.Size = new System.Drawing.Size(80, 21);
		this.cbLargeurTrou.TabIndex = 9;
		this.cbLargeurTrou.DropDown += new System.EventHandler(this.cbLargeurTrou_DropDown);
		this.cbLargeurTrou.Leave += new System.EventHandler(this.cbLargeurTrou_Leave);
		this.cbLargeurTrou.MouseEnter += new System.EventHandler(this.cbLargeurTrou_MouseEnter);
		this.cbLargeurTrou.MouseLeave += new System.EventHandler(this.all_MouseLeave);
		// 
		// label2
		// 
		this.label2.Location = new System.Drawing.Point(6, 112);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(100, 20);
		this.label2.TabIndex = 10;
		this.label2.Text = "Largeur autre côté :";
		this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// cbLargeurTrouAutreCote
		// 
		this.cbLargeurTrouAutreCote.Location = new System.Drawing.Point(106, 112);
		this.cbLargeurTrouAutreCote.Name = "cbLargeurTrouAutreCote";
		this.cbLargeurTrouAutreCote.Size = new System.Drawing.Size(80, 21);
		this.cbLargeurTrouAutreCote.TabIndex = 11;
		this.cbLargeurTrouAutreCote.DropDown += new System.EventHandler(this.cbLargeurTrouAutreCote_DropDown);
		this.cbLargeurTrouAutreCote.Leave += new System.EventHandler(this.cbLargeurTrouAutreCote_Leave);
		this.cbLargeurTrouAutreCote.MouseEnter += new System.EventHandler(this.cbLargeurTrouAutreCote_MouseEnter);
		this.cbLargeurTrouAutreCote.MouseLeave += new System.EventHandler(this.all_MouseLeave);
		// 
		// label10
		// 
		this.label10.Location = new System.Drawing.Point(6, 139);
		this.label10.Name = "label10";
		this.label10.Size = new System.Drawing.Size(100, 20);
		this.label10.TabIndex = 12;
		this.label10.Text = "Profondeur :";
		this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// cbProfondeurTrou
		// 
		this.cbProfondeurTrou.Location = new System.Drawing.Point(106, 139);
		this.cbProfondeurTrou.Name = "cbProfondeurTrou";
		this.cbProfondeurTrou.Size = new System.Drawing.Size(80, 21);
		this.cbProfondeurTrou.TabIndex = 13;
		this.cbProfondeurTrou.DropDown += new System.EventHandler(this.cbProfondeurTrou_DropDown);
		this.cbProfondeurTrou.Leave += new System.EventHandler(this.cbProfondeurTrou_Leave);
		this.cbProfondeurTrou.MouseEnter += new System.EventHandler(this.cbProfondeurTrou_MouseEnter);
		this.cbProfondeurTrou.MouseLeave += new System.EventHandler(this.all_MouseLeave);
		// 
		// label7
		// 
		this.label7.Location = new System.Drawing.Point(6, 166);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(100, 20);
		this.label7.TabIndex = 14;
		this.label7.Text = "Hauteur :";
		this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// cbHauteurTrou
		// 
		this.cbHauteurTrou.Location = new System.Drawing.Point(106, 166);
		this.cbHauteurTrou.Name = "cbHauteurTrou";
		this.cbHauteurTrou.Size = new System.Drawing.Size(80, 21);
		this.cbHauteurTrou.TabIndex = 15;
		this.cbHauteurTrou.DropDown += new System.EventHandler(this.cbHauteurTrou_DropDown);
		this.cbHauteurTrou.Leave += new System.EventHandler(this.cbHauteurTrou_Leave);
		this.cbHauteurTrou.MouseEnter += new System.EventHandler(this.cbHauteurTrou_MouseEnter);
		this.cbHauteurTrou.MouseLeave += new System.EventHandler(this.all_MouseLeave);
		// 
		// label8
		// 
		this.label8.Location = new System.Drawing.Point(6, 193);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(100, 20);
		this.label8.TabIndex = 16;
		this.label8.Text = "Allège :";
		this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// cbAllegeTrou
		// 
		this.cbAllegeTrou.Location = new System.Drawing.Point(106, 193);
		this.cbAllegeTrou.Name = "cbAllegeTrou";
		this.cbAllegeTrou.Size = new System.Drawing.Size(80, 21);
		this.cbAllegeTrou.TabIndex = 17;
		this.cbAllegeTrou.DropDown += new System.EventHandler(this.cbAllegeTrou_DropDown);
		this.cbAllegeTrou.Leave += new System.EventHandler(this.cbAllegeTrou_Leave);
		this.cbAllegeTrou.MouseEnter += new System.EventHandler(this.cbAllegeTrou_MouseEnter);
		this.cbAllegeTrou.MouseLeave += new System.EventHandler(this.all_MouseLeave);
		// 
		// comboTexteFlecheTrou
		// 
		this.comboTexteFlecheTrou.Location = new System.Drawing.Point(6, 220);
		this.comboTexteFlecheTrou.Name = "comboTexteFlecheTrou";
		this.comboTexteFlecheTrou.Size = new System.Drawing.Size(96, 21);
		this.comboTexteFlecheTrou.TabIndex = 18;
		this.comboTexteFlecheTrou.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboTexteFlecheTrou.SelectedIndexChanged += new System.EventHandler(this.comboTexteFlecheTrou_SelectedIndexChanged);
		this.comboTexteFlecheTrou.MouseEnter += new System.EventHandler(this.comboTexteFlecheTrou_MouseEnter);
		this.comboTexteFlecheTrou.MouseLeave += new System.EventHandler(this.all_MouseLeave);
		// 
		// cbFlecheTrou
		// 
		this.cbFlecheTrou.Location = new System.Drawing.Point(106, 220);
		this.cbFlecheTrou.Name = "cbFlecheTrou";
		this.cbFlecheTrou.Size = new System.Drawing.Size(80, 21);
		this.cbFlecheTrou.TabIndex = 19;
		this.cbFlecheTrou.DropDown += new System.EventHandler(this.cbFlecheTrou_DropDown);
		this.cbFlecheTrou.Leave += new System.EventHandler(this.cbFlecheTrou_Leave);
		this.cbFlecheTrou.MouseEnter += new System.EventHandler(this.cbFlecheTrou_MouseEnter);
		this.cbFlecheTrou.MouseLeave += new System.EventHandler(this.all_MouseLeave);
		// 
		// groupBoxMur
		// 
		this.groupBoxMur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.groupBoxMur.Location = new System.Drawing.Point(3, 308);
		this.groupBoxMur.Name = "groupBoxMur";
		this.groupBoxMur.Size = new System.Drawing.Size(192, 50);
		this.groupBoxMur.TabIndex = 20;
		this.groupBoxMur.Text = "Mur";
		this.groupBoxMur.Controls.Add(this.label3);
		this.groupBoxMur.Controls.Add(this.cbEpaisseur);
		// 
		// label3
		// 
		this.label3.Location = new System.Drawing.Point(6, 19);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(100, 20);
		this.label3.TabIndex = 21;
		this.label3.Text = "Epaisseur :";
		this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// cbEpaisseur
		// 
		this.cbEpaisseur.Location = new System.Drawing.Point(106, 19);
		this.cbEpaisseur.Name = "cbEpaisseur";
		this.cbEpaisseur.Size = new System.Drawing.Size(80, 21);
		this.cbEpaisseur.TabIndex = 22;
		this.cbEpaisseur.DropDown += new System.EventHandler(this.cbEpaisseur_DropDown);
		this.cbEpaisseur.Leave += new System.EventHandler(this.cbEpaisseur_Leave);
		this.cbEpaisseur.MouseEnter += new System.EventHandler(this.cbEpaisseur_MouseEnter);
		this.cbEpaisseur.MouseLeave += new System.EventHandler(this.all_MouseLeave);
		// 
		// btnUndo2
		// 
		this.btnUndo2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.btnUndo2.Location = new System.Drawing.Point(3, 364);
		this.btnUndo2.Name = "btnUndo2";
		this.btnUndo2.Size = new System.Drawing.Size(192, 32);
		this.btnUndo2.TabIndex = 23;
		this.btnUndo2.Text = "Annuler dernière action";
		this.btnUndo2.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo2.Image")));
		this.btnUndo2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.btnUndo2.Click += new System.EventHandler(this.btnUndo_Click);
		// 
		// btnValider2
		// 
		this.btnValider2.Location = new System.Drawing.Point(3, 400);
		this.btnValider2.Name = "btnValider2";
		this.btnValider2.Size = new System.Drawing.Size(94, 32);
		this.btnValider2.TabIndex = 24;
		this.btnValider2.Text = "   Valider";
		this.btnValider2.Image = ((System.Drawing.Image)(resources.GetObject("btnValider2.Image")));
		this.btnValider2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.btnValider2.Click += new System.EventHandler(this.btnValider_Click);
		// 
		// btnAnnulerTout2
		// 
		this.btnAnnulerTout2.Location = new System.Drawing.Point(101, 400);
		this.btnAnnulerTout2.Name = "btnAnnulerTout2";
		this.btnAnnulerTout2.Size = new System.Drawing.Size(94, 32);
		this.btnAnnulerTout2.TabIndex = 25;
		this.btnAnnulerTout2.Text = "   Annuler";
		this.btnAnnulerTout2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.btnAnnulerTout2.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout2.Image")));
		this.btnAnnulerTout2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.btnAnnulerTout2.Click += new System.EventHandler(this.btnAnnulerTout_Click);
		// 
		// tabPageOuv
		// 
		this.tabPageOuv.Location = new System.Drawing.Point(4, 22);
		this.tabPageOuv.Name = "tabPageOuv";
		this.tabPageOuv.Size = new System.Drawing.Size(206, 514);
		this.tabPageOuv.TabIndex = 26;
		this.tabPageOuv.Text = "Ouverture";
		this.tabPageOuv.Controls.Add(this.labelAction);
		this.tabPageOuv.Controls.Add(this.groupBoxType);
		this.tabPageOuv.Controls.Add(this.groupBoxDim);
		this.tabPageOuv.Controls.Add(this.groupBoxDormant);
		this.tabPageOuv.Controls.Add(this.btnUndo);
		this.tabPageOuv.Controls.Add(this.btnValider);
		this.tabPageOuv.Controls.Add(this.btnAnnulerTout);
		// 
		// labelAction
		// 
		this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
		this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.labelAction.ForeColor = System.Drawing.Color.White;
		this.labelAction.Location = new System.Drawing.Point(3, 6);
		this.labelAction.Name = "labelAction";
		this.helpProvider1.SetShowHelp(this.labelAction, false);
		this.labelAction.Size = new System.Drawing.Size(192, 42);
		this.labelAction.TabIndex = 27;
		// 
		// groupBoxType
		// 
		this.groupBoxType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.groupBoxType.Location = new System.Drawing.Point(3, 54);
		this.groupBoxType.Name = "groupBoxType";
		this.groupBoxType.Size = new System.Drawing.Size(192, 84);
		this.groupBoxType.TabIndex = 28;
		this.groupBoxType.Text = "Type d'ouverture";
		this.groupBoxType.Controls.Add(this.radSwitchPorteFen);
		this.groupBoxType.Controls.Add(this.btnForme);
		this.groupBoxType.Controls.Add(this.label1);
		this.groupBoxType.Controls.Add(this.comboBoxOuvrant);
		// 
		// radSwitchPorteFen
		// 
		this.radSwitchPorteFen.Location = new System.Drawing.Point(6, 19);
		this.radSwitchPorteFen.Name = "radSwitchPorteFen";
		this.radSwitchPorteFen.Size = new System.Drawing.Size(100, 24);
		this.radSwitchPorteFen.TabIndex = 29;
		this.radSwitchPorteFen.ValueChanged += new System.EventHandler(this.radSwitchPorteFen_ValueChanged);
		// 
		// btnForme
		// 
		this.btnForme.Location = new System.Drawing.Point(142, 15);
		this.btnForme.Name = "btnForme";
		this.btnForme.Size = new System.Drawing.Size(42, 32);
		this.btnForme.TabIndex = 30;
		this.btnForme.Selectable = false;
		this.btnForme.Click += new System.EventHandler(this.btnForme_Click);
		this.btnForme.MouseEnter += new System.EventHandler(this.btnForme_MouseEnter);
		this.btnForme.MouseLeave += new System.EventHandler(this.all_MouseLeave);
		// 
		// label1
		// 
		this.label1.Location = new System.Drawing.Point(6, 53);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(60, 20);
		this.label1.TabIndex = 31;
		this.label1.Text = "Ouvrant :";
		this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// comboBoxOuvrant
		// 
		this.comboBoxOuvrant.Location = new System.Drawing.Point(66, 53);
		this.comboBoxOuvrant.Name = "comboBoxOuvrant";
		this.comboBoxOuvrant.Size = new System.Drawing.Size(118, 21);
		this.comboBoxOuvrant.TabIndex = 32;
		this.comboBoxOuvrant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBoxOuvrant.SelectedIndexChanged += new System.EventHandler(this.comboBoxOuvrant_SelectedIndexChanged);
		this.comboBoxOuvrant.MouseEnter += new System.EventHandler(this.comboBoxOuvrant_MouseEnter);
		this.comboBoxOuvrant.MouseLeave += new System.EventHandler(this.all_MouseLeave);
		// 
		// groupBoxDim
		// 
		this.groupBoxDim.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.groupBoxDim.Location = new System.Drawing.Point(3, 142);
		this.groupBoxDim.Name = "groupBoxDim";
		this.groupBoxDim.Size = new System.Drawing.Size(192, 140);
		this.groupBoxDim.TabIndex = 33;
		this.groupBoxDim.Text = "Dimensions";
		this.groupBoxDim.Controls.Add(this.btnInitDim);
		this.groupBoxDim.Controls.Add(this.label6);
		this.groupBoxDim.Controls.Add(this.cbLargeur);
		this.groupBoxDim.Controls.Add(this.comboTexteFleche);
		this.groupBoxDim.Controls.Add(this.cbFleche);
		this.groupBoxDim.Controls.Add(this.label9);
		this.groupBoxDim.Controls.Add(this.cbHauteur1);
		this.groupBoxDim.Controls.Add(this.cbHauteur2);
		// 
		// btnInitDim
		// 
		this.btnInitDim.Location = new System.Drawing.Point(142, 15);
		this.btnInitDim.Name = "btnInitDim";
		this.btnInitDim.Size = new System.Drawing.Size(42, 26);
		this.btnInitDim.TabIndex = 34;
		this.btnInitDim.Selectable = false;
		this.btnInitDim.Click += new System.EventHandler(this.btnInitDim_Click);
		this.btnInitDim.MouseEnter += new System.EventHandler(this.btnInitDim_MouseEnter);
		this.btnInitDim.MouseLeave += new System.EventHandler(this.all_MouseLeave);
		// 
		// label6
		// 
		this.label6.Location = new System.Drawing.Point(6, 45);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(100, 20);
		this.label6.TabIndex = 35;
		this.label6.Text = "Largeur :";
		this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// cbLargeur
		// 
		this.cbLargeur.Location = new System.Drawing.Point(106, 45);
		this.cbLargeur.Name = "cbLargeur";
		this.cbLargeur.Size = new System.Drawing.Size(80, 21);
		this.cbLargeur.TabIndex = 36;
		this.cbLargeur.DropDown += new System.EventHandler(this.cbLargeur_DropDown);
		this.cbLargeur.Leave += new System.EventHandler(this.cbLargeur_Leave);
		this.cbLargeur.MouseEnter += new System.EventHandler(this.cbLargeur_MouseEnter);
		this.cbLargeur.MouseLeave += new System.EventHandler(this.all_MouseLeave);
		// 
		// comboTexteFleche
		// 
		this.comboTexteFleche.Location = new System.Drawing.Point(6, 72);
		this.comboTexteFleche.Name = "comboTexteFleche";
		this.comboTexteFleche.Size = new System.Drawing.Size(96, 21);
		this.comboTexteFleche.TabIndex = 37;
		this.comboTexteFleche.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboTexteFleche.SelectedIndexChanged += new System.EventHandler(this.comboTexteFleche_SelectedIndexChanged);
		this.comboTexteFleche.MouseEnter += new System.EventHandler(this.comboTexteFleche_MouseEnter);
		this.comboTexteFleche.MouseLeave += new System.EventHandler(this.all_MouseLeave);
		// 
		// cbFleche
		// 
		this.cbFleche.Location = new System.Drawing.Point(106, 72);
		this.cbFleche.Name = "cbFleche";
		this.cbFleche.Size = new System.Drawing.Size(80, 21);
		this.cbFleche.TabIndex = 38;
		this.cbFleche.DropDown += new System.EventHandler(this.cbFleche_DropDown);
		this.cbFleche.Leave += new System.EventHandler(this.cbFleche_Leave);
		this.cbFleche.MouseEnter += new System.EventHandler(this.cbFleche_MouseEnter);
		this.cbFleche.MouseLeave += new System.EventHandler(this.all_MouseLeave);
		// 
		// label9
		// 
		this.label9.Location = new System.Drawing.Point(6, 99);
		this.label9.Name = "label9";
		this.label9.Size = new System.Drawing.Size(100, 20);
		this.label9.TabIndex = 39;
		this.label9.Text = "Hauteur / allège :";
		this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// cbHauteur1
		// 
		this.cbHauteur1.Location = new System.Drawing.Point(106, 99);
		this.cbHauteur1.Name = "cbHauteur1";
		this.cbHauteur1.Size = new System.Drawing.Size(80, 21);
		this.cbHauteur1.TabIndex = 40;
		this.cbHauteur1.DropDown += new System.EventHandler(this.cbHauteur1_DropDown);
		this.cbHauteur1.Leave += new System.EventHandler(this.cbHauteur1_Leave);
		this.cbHauteur1.MouseEnter += new System.EventHandler(this.cbHauteur1_MouseEnter);
		this.cbHauteur1.MouseLeave += new System.EventHandler(this.all_MouseLeave);
		// 
		// cbHauteur2
		// 
		this.cbHauteur2.Location = new System.Drawing.Point(106, 120);
		this.cbHauteur2.Name = "cbHauteur2";
		this.cbHauteur2.Size = new System.Drawing.Size(80, 21);
		this.cbHauteur2.TabIndex = 41;
		this.cbHauteur2.DropDown += new System.EventHandler(this.cbHauteur2_DropDown);
		this.cbHauteur2.Leave += new System.EventHandler(this.cbHauteur2_Leave);
		this.cbHauteur2.MouseEnter += new System.EventHandler(this.cbHauteur2_MouseEnter);
		this.cbHauteur2.MouseLeave += new System.EventHandler(this.all_MouseLeave);
		// 
		// groupBoxDormant
		// 
		this.groupBoxDormant.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.groupBoxDormant.Location = new System.Drawing.Point(3, 286);
		this.groupBoxDormant.Name = "groupBoxDormant";
		this.groupBoxDormant.Size = new System.Drawing.Size(192, 70);
		this.groupBoxDormant.TabIndex = 42;
		this.groupBoxDormant.Text = "Dormant";
		this.groupBoxDormant.Controls.Add(this.checkBoxDormantInt);
		this.groupBoxDormant.Controls.Add(this.labelCadre);
		this.groupBoxDormant.Controls.Add(this.cbEpCadre);
		// 
		// checkBoxDormantInt
		// 
		this.checkBoxDormantInt.Location = new System.Drawing.Point(6, 19);
		this.checkBoxDormantInt.Name = "checkBoxDormantInt";
		this.checkBoxDormantInt.Size = new System.Drawing.Size(180, 20);
		this.checkBoxDormantInt.TabIndex = 43;
		this.checkBoxDormantInt.Text = "Dormant intérieur";
		this.checkBoxDormantInt.CheckedChanged += new System.EventHandler(this.checkBoxDormantInt_CheckedChanged);
		this.checkBoxDormantInt.MouseEnter += new System.EventHandler(this.checkBoxDormantInt_MouseEnter);
		this.checkBoxDormantInt.MouseLeave += new System.EventHandler(this.all_MouseLeave);
		// 
		// labelCadre
		// 
		this.labelCadre.Location = new System.Drawing.Point(6, 43);
		this.labelCadre.Name = "labelCadre";
		this.labelCadre.Size = new System.Drawing.Size(100, 20);
		this.labelCadre.TabIndex = 44;
		this.labelCadre.Text = "Epaisseur :";
		this.labelCadre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// cbEpCadre
		// 
		this.cbEpCadre.Location = new System.Drawing.Point(106, 43);
		this.cbEpCadre.Name = "cbEpCadre";
		this.cbEpCadre.Size = new System.Drawing.Size(80, 21);
		this.cbEpCadre.TabIndex = 45;
		this.cbEpCadre.DropDown += new System.EventHandler(this.cbEpCadre_DropDown);
		this.cbEpCadre.Leave += new System.EventHandler(this.cbEpCadre_Leave);
		this.cbEpCadre.MouseEnter += new System.EventHandler(this.cbEpCadre_MouseEnter);
		this.cbEpCadre.MouseLeave += new System.EventHandler(this.all_MouseLeave);
		// 
		// btnUndo
		// 
		this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.btnUndo.Location = new System.Drawing.Point(3, 362);
		this.btnUndo.Name = "btnUndo";
		this.btnUndo.Size = new System.Drawing.Size(192, 32);
		this.btnUndo.TabIndex = 46;
		this.btnUndo.Text = "Annuler dernière action";
		this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
		this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
		// 
		// btnValider
		// 
		this.btnValider.Location = new System.Drawing.Point(3, 398);
		this.btnValider.Name = "btnValider";
		this.btnValider.Size = new System.Drawing.Size(94, 32);
		this.btnValider.TabIndex = 47;
		this.btnValider.Text = "   Valider";
		this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
		this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
		// 
		// btnAnnulerTout
		// 
		this.btnAnnulerTout.Location = new System.Drawing.Point(101, 398);
		this.btnAnnulerTout.Name = "btnAnnulerTout";
		this.btnAnnulerTout.Size = new System.Drawing.Size(94, 32);
		this.btnAnnulerTout.TabIndex = 48;
		this.btnAnnulerTout.Text = "   Annuler";
		this.btnAnnulerTout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
		this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
		// 
		// tabPageDejaSaisie
		// 
		this.tabPageDejaSaisie.Location = new System.Drawing.Point(4, 22);
		this.tabPageDejaSaisie.Name = "tabPageDejaSaisie";
		this.tabPageDejaSaisie.Size = new System.Drawing.Size(206, 514);
		this.tabPageDejaSaisie.TabIndex = 49;
		this.tabPageDejaSaisie.Text = "Déjà saisies";
		this.tabPageDejaSaisie.Controls.Add(this.label4);
		this.tabPageDejaSaisie.Controls.Add(this.treeViewDejaSaisies);
		// 
		// label4
		// 
		this.label4.Location = new System.Drawing.Point(3, 6);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(192, 20);
		this.label4.TabIndex = 50;
		this.label4.Text = "Ouvertures déjà saisies :";
		this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// treeViewDejaSaisies
		// 
		this.treeViewDejaSaisies.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.treeViewDejaSaisies.Location = new System.Drawing.Point(3, 30);
		this.treeViewDejaSaisies.Name = "treeViewDejaSaisies";
		this.treeViewDejaSaisies.Size = new System.Drawing.Size(192, 300);
		this.treeViewDejaSaisies.TabIndex = 51;
		this.treeViewDejaSaisies.HideSelection = false;
		this.treeViewDejaSaisies.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeViewDejaSaisies_KeyDown);
		this.treeViewDejaSaisies.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeViewDejaSaisies_MouseDoubleClick);
		// 
		// contextMenuForme
		// 
		this.contextMenuForme.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.rectangulaireToolStripMenuItem, this.trapèzoïdaleToolStripMenuItem, this.triangulaireToolStripMenuItem, this.cintréeToolStripMenuItem, this.ovaleToolStripMenuItem});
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
		// Com_DessinOuvertureEmbrasure
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.AutoScroll = true;
		this.ClientSize = new System.Drawing.Size(214, 540);
		this.ControlBox = false;
		this.Controls.Add(this.tabControlOuv);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.helpProvider1.SetHelpKeyword(this, "Web_OuverturesEmbrasure.htm");
		this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "Com_DessinOuvertureEmbrasure";
		this.helpProvider1.SetShowHelp(this, true);
		this.ShowInTaskbar = false;
		this.Text = "Les ouvertures avec embrasure";
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Com_DessinOuverture_KeyDown);
		this.tabControlOuv.ResumeLayout(false);
		this.tabPageEmbrasure.ResumeLayout(false);
		this.tabPageOuv.ResumeLayout(false);
		this.tabPageDejaSaisie.ResumeLayout(false);
		this.groupBoxEmbrasure.ResumeLayout(false);
		this.groupBoxMur.ResumeLayout(false);
		this.groupBoxType.ResumeLayout(false);
		this.groupBoxDim.ResumeLayout(false);
		this.groupBoxDormant.ResumeLayout(false);
		this.contextMenuForme.ResumeLayout(false);
		this.ResumeLayout(false);
	}
	#endregion
}
}
