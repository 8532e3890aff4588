namespace TalteNex.Forms {
	partial class Com_ChoixOuverture {
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_ChoixOuverture));
			this.labelAction = new System.Windows.Forms.Label();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnAnnulerTout = new System.Windows.Forms.Button();
			this.btnValider = new System.Windows.Forms.Button();
			this.groupBoxDiffNiveau = new System.Windows.Forms.GroupBox();
			this.radioBasse = new System.Windows.Forms.RadioButton();
			this.radioIdem = new System.Windows.Forms.RadioButton();
			this.labelPieceSelect = new System.Windows.Forms.Label();
			this.labelParRapport = new System.Windows.Forms.Label();
			this.radioHaute = new System.Windows.Forms.RadioButton();
			this.labelDe = new System.Windows.Forms.Label();
			this.tbDiffNiv = new Commun.XD2Components.Controls.ValidatedNumericEdit();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioPieceHorsNiveau = new System.Windows.Forms.RadioButton();
			this.radioPieceDansNiveau = new System.Windows.Forms.RadioButton();
			this.checkBoxFenetres = new System.Windows.Forms.CheckBox();
			this.comboBoxPieces = new System.Windows.Forms.ComboBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBoxDiffNiveau.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelAction
			// 
			this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAction.Location = new System.Drawing.Point(6, 249);
			this.labelAction.Name = "labelAction";
			this.helpProvider1.SetShowHelp(this.labelAction, false);
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 2;
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
			this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnUndo.Location = new System.Drawing.Point(6, 297);
			this.btnUndo.Name = "btnUndo";
			this.helpProvider1.SetShowHelp(this.btnUndo, false);
			this.btnUndo.Size = new System.Drawing.Size(200, 32);
			this.btnUndo.TabIndex = 5;
			this.btnUndo.Text = "Annuler dernière action";
			this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnAnnulerTout
			// 
			this.btnAnnulerTout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
			this.btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAnnulerTout.Location = new System.Drawing.Point(110, 336);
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
			this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnValider.Location = new System.Drawing.Point(6, 336);
			this.btnValider.Name = "btnValider";
			this.helpProvider1.SetShowHelp(this.btnValider, false);
			this.btnValider.Size = new System.Drawing.Size(96, 32);
			this.btnValider.TabIndex = 3;
			this.btnValider.Text = "   Valider";
			this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
			// 
			// groupBoxDiffNiveau
			// 
			this.groupBoxDiffNiveau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.groupBoxDiffNiveau.Controls.Add(this.radioBasse);
			this.groupBoxDiffNiveau.Controls.Add(this.radioIdem);
			this.groupBoxDiffNiveau.Controls.Add(this.labelPieceSelect);
			this.groupBoxDiffNiveau.Controls.Add(this.labelParRapport);
			this.groupBoxDiffNiveau.Controls.Add(this.radioHaute);
			this.groupBoxDiffNiveau.Controls.Add(this.labelDe);
			this.groupBoxDiffNiveau.Controls.Add(this.tbDiffNiv);
			this.groupBoxDiffNiveau.Location = new System.Drawing.Point(6, 105);
			this.groupBoxDiffNiveau.Name = "groupBoxDiffNiveau";
			this.helpProvider1.SetShowHelp(this.groupBoxDiffNiveau, false);
			this.groupBoxDiffNiveau.Size = new System.Drawing.Size(200, 138);
			this.groupBoxDiffNiveau.TabIndex = 1;
			this.groupBoxDiffNiveau.TabStop = false;
			this.groupBoxDiffNiveau.Text = "Différence de niveau";
			// 
			// radioBasse
			// 
			this.radioBasse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
			this.radioBasse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioBasse.Location = new System.Drawing.Point(36, 90);
			this.radioBasse.Name = "radioBasse";
			this.helpProvider1.SetShowHelp(this.radioBasse, false);
			this.radioBasse.Size = new System.Drawing.Size(150, 18);
			this.radioBasse.TabIndex = 2;
			this.radioBasse.Text = "plus basse";
			this.radioBasse.CheckedChanged += new System.EventHandler(this.radioBasse_CheckedChanged);
			this.radioBasse.MouseEnter += new System.EventHandler(this.radioBasse_MouseEnter);
			this.radioBasse.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// radioIdem
			// 
			this.radioIdem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
			this.radioIdem.Checked = true;
			this.radioIdem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioIdem.Location = new System.Drawing.Point(36, 54);
			this.radioIdem.Name = "radioIdem";
			this.helpProvider1.SetShowHelp(this.radioIdem, false);
			this.radioIdem.Size = new System.Drawing.Size(150, 18);
			this.radioIdem.TabIndex = 0;
			this.radioIdem.TabStop = true;
			this.radioIdem.Text = "au même niveau";
			this.radioIdem.CheckedChanged += new System.EventHandler(this.radioIdem_CheckedChanged);
			this.radioIdem.MouseEnter += new System.EventHandler(this.radioIdem_MouseEnter);
			this.radioIdem.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// labelPieceSelect
			// 
			this.labelPieceSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
			this.labelPieceSelect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelPieceSelect.Location = new System.Drawing.Point(12, 36);
			this.labelPieceSelect.Name = "labelPieceSelect";
			this.helpProvider1.SetShowHelp(this.labelPieceSelect, false);
			this.labelPieceSelect.Size = new System.Drawing.Size(174, 12);
			this.labelPieceSelect.TabIndex = 5;
			this.labelPieceSelect.Text = "label";
			// 
			// labelParRapport
			// 
			this.labelParRapport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
			this.labelParRapport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelParRapport.Location = new System.Drawing.Point(12, 18);
			this.labelParRapport.Name = "labelParRapport";
			this.helpProvider1.SetShowHelp(this.labelParRapport, false);
			this.labelParRapport.Size = new System.Drawing.Size(174, 12);
			this.labelParRapport.TabIndex = 4;
			this.labelParRapport.Text = "Par rapport à";
			// 
			// radioHaute
			// 
			this.radioHaute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
			this.radioHaute.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioHaute.Location = new System.Drawing.Point(36, 72);
			this.radioHaute.Name = "radioHaute";
			this.helpProvider1.SetShowHelp(this.radioHaute, false);
			this.radioHaute.Size = new System.Drawing.Size(150, 18);
			this.radioHaute.TabIndex = 1;
			this.radioHaute.Text = "plus haute";
			this.radioHaute.CheckedChanged += new System.EventHandler(this.radioHaute_CheckedChanged);
			this.radioHaute.MouseEnter += new System.EventHandler(this.radioHaute_MouseEnter);
			this.radioHaute.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// labelDe
			// 
			this.labelDe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelDe.Location = new System.Drawing.Point(30, 113);
			this.labelDe.Name = "labelDe";
			this.helpProvider1.SetShowHelp(this.labelDe, false);
			this.labelDe.Size = new System.Drawing.Size(54, 15);
			this.labelDe.TabIndex = 6;
			this.labelDe.Text = "de";
			this.labelDe.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tbDiffNiv
			// 
			this.tbDiffNiv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
			this.tbDiffNiv.Location = new System.Drawing.Point(90, 110);
			this.tbDiffNiv.Name = "tbDiffNiv";
			this.helpProvider1.SetShowHelp(this.tbDiffNiv, false);
			this.tbDiffNiv.Size = new System.Drawing.Size(60, 20);
			this.tbDiffNiv.TabIndex = 3;
			this.tbDiffNiv.Leave += new System.EventHandler(this.tbDiffNiv_Leave);
			this.tbDiffNiv.MouseEnter += new System.EventHandler(this.tbDiffNiv_MouseEnter);
			this.tbDiffNiv.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.groupBox1.Controls.Add(this.radioPieceHorsNiveau);
			this.groupBox1.Controls.Add(this.radioPieceDansNiveau);
			this.groupBox1.Controls.Add(this.checkBoxFenetres);
			this.groupBox1.Controls.Add(this.comboBoxPieces);
			this.groupBox1.Location = new System.Drawing.Point(6, 0);
			this.groupBox1.Name = "groupBox1";
			this.helpProvider1.SetShowHelp(this.groupBox1, false);
			this.groupBox1.Size = new System.Drawing.Size(200, 102);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Ouverture dans pièce";
			// 
			// radioPieceHorsNiveau
			// 
			this.radioPieceHorsNiveau.AutoSize = true;
			this.radioPieceHorsNiveau.Checked = true;
			this.radioPieceHorsNiveau.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioPieceHorsNiveau.Location = new System.Drawing.Point(16, 37);
			this.radioPieceHorsNiveau.Name = "radioPieceHorsNiveau";
			this.helpProvider1.SetShowHelp(this.radioPieceHorsNiveau, true);
			this.radioPieceHorsNiveau.Size = new System.Drawing.Size(79, 17);
			this.radioPieceHorsNiveau.TabIndex = 1;
			this.radioPieceHorsNiveau.TabStop = true;
			this.radioPieceHorsNiveau.Text = "Autre pièce";
			this.radioPieceHorsNiveau.UseVisualStyleBackColor = true;
			this.radioPieceHorsNiveau.CheckedChanged += new System.EventHandler(this.radioPieceHorsNiveau_CheckedChanged);
			// 
			// radioPieceDansNiveau
			// 
			this.radioPieceDansNiveau.AutoSize = true;
			this.radioPieceDansNiveau.Location = new System.Drawing.Point(15, 17);
			this.radioPieceDansNiveau.Name = "radioPieceDansNiveau";
			this.radioPieceDansNiveau.Size = new System.Drawing.Size(114, 17);
			this.radioPieceDansNiveau.TabIndex = 0;
			this.radioPieceDansNiveau.Text = "Intégrée au niveau";
			this.radioPieceDansNiveau.UseVisualStyleBackColor = true;
			this.radioPieceDansNiveau.CheckedChanged += new System.EventHandler(this.radioPieceDansNiveau_CheckedChanged);
			// 
			// checkBoxFenetres
			// 
			this.checkBoxFenetres.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
			this.checkBoxFenetres.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxFenetres.Location = new System.Drawing.Point(9, 81);
			this.checkBoxFenetres.Name = "checkBoxFenetres";
			this.helpProvider1.SetShowHelp(this.checkBoxFenetres, false);
			this.checkBoxFenetres.Size = new System.Drawing.Size(177, 18);
			this.checkBoxFenetres.TabIndex = 3;
			this.checkBoxFenetres.Text = "Avec les fenêtres";
			this.checkBoxFenetres.CheckedChanged += new System.EventHandler(this.checkBoxFenetres_CheckedChanged);
			this.checkBoxFenetres.MouseEnter += new System.EventHandler(this.checkBoxFenetres_MouseEnter);
			this.checkBoxFenetres.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// comboBoxPieces
			// 
			this.comboBoxPieces.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.comboBoxPieces.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPieces.ItemHeight = 13;
			this.comboBoxPieces.Location = new System.Drawing.Point(35, 56);
			this.comboBoxPieces.MaxDropDownItems = 11;
			this.comboBoxPieces.Name = "comboBoxPieces";
			this.helpProvider1.SetShowHelp(this.comboBoxPieces, false);
			this.comboBoxPieces.Size = new System.Drawing.Size(151, 21);
			this.comboBoxPieces.TabIndex = 2;
			this.comboBoxPieces.SelectedIndexChanged += new System.EventHandler(this.comboBoxPieces_SelectedIndexChanged);
			this.comboBoxPieces.Click += new System.EventHandler(this.comboBoxPieces_Click);
			this.comboBoxPieces.MouseEnter += new System.EventHandler(this.comboBoxPieces_MouseEnter);
			this.comboBoxPieces.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// Com_ChoixOuverture
			// 
            this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 540);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnAnnulerTout);
			this.Controls.Add(this.btnValider);
			this.Controls.Add(this.groupBoxDiffNiveau);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.helpProvider1.SetHelpKeyword(this, "Web_OuvAutre.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_ChoixOuverture";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Ouverture autre pièce";
			this.groupBoxDiffNiveau.ResumeLayout(false);
			this.groupBoxDiffNiveau.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		private System.Windows.Forms.Label				labelAction;
		private System.Windows.Forms.Button				btnUndo;
		private System.Windows.Forms.Button				btnAnnulerTout;
		private System.Windows.Forms.Button				btnValider;
		private System.Windows.Forms.GroupBox			groupBox1;
		private System.Windows.Forms.CheckBox			checkBoxFenetres;
		private System.Windows.Forms.ComboBox			comboBoxPieces;
		private System.Windows.Forms.GroupBox			groupBoxDiffNiveau;
		private System.Windows.Forms.RadioButton			radioBasse;
		private System.Windows.Forms.RadioButton			radioIdem;
		private System.Windows.Forms.Label				labelParRapport;
		private System.Windows.Forms.RadioButton			radioHaute;
		private System.Windows.Forms.Label				labelDe;
		private System.Windows.Forms.Label				labelPieceSelect;
		private Commun.XD2Components.Controls.ValidatedNumericEdit tbDiffNiv;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.RadioButton radioPieceDansNiveau;
		private System.Windows.Forms.RadioButton radioPieceHorsNiveau;

		#region Code généré par le Concepteur d'interfaces
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
