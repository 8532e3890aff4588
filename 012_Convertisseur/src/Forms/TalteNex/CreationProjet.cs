/*
 * Collects the project name, description, site, building, level and length unit for a new project,
 * then builds the project data from them. The name, description, site, building and level fields
 * record themselves as the last-entered box when they gain focus. When the user clicks a text on
 * this view's plan, AutoriserSelection and ChangementSelection use ControleCible to copy that
 * string into the last-entered box, but only if that box is still empty and enabled. Suivant trims
 * and checks the fields, sets the unit on LesDonnees, and then calls InitialiserNouveauProjet.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Commun;
using Convertisseur.Composants;
using Convertisseur.Main;
using D2Engine;
using GenericEngine;
using Commun.MyMath;

namespace Convertisseur.Forms.TalteNex
{
	/// <summary>
	/// First step of a new project: the user types, or picks as texts on the plan, the project
	/// name, its description, the site, the building and the level, and chooses the unit. Suivant
	/// initialises the data (Donnees.InitialiserNouveauProjet) and the chain goes on with the room
	/// step. An empty site and building give a project of type 3, a building alone type 2, both
	/// type 1.
	/// </summary>
	public class CreationProjet : CommandeTalteNex
	{
		/// <summary>
		/// Set by controlWithText_Enter and never cleared, so it keeps pointing at the last field
		/// entered even after focus moves to a button or to the plan.
		/// </summary>
		private Control m_lastControlFocus;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonAnnuler;
		private System.Windows.Forms.Button buttonSuivant;
		private System.Windows.Forms.Label labelNom;
		private System.Windows.Forms.TextBox textBoxNom;
		private System.Windows.Forms.Label labelDesc;
		private System.Windows.Forms.TextBox textBoxDesc;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox tbSite;
		private System.Windows.Forms.TextBox tbBat;
		private System.Windows.Forms.ComboBox comboNiv;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ComboBox comboBoxUnite;

		/// <summary>
		/// The base receives null data; LesDonnees is given a fresh Donnees two lines below.
		/// </summary>
		public CreationProjet(PanelView laView) : base(laView, (Donnees)null)
		{
			InitializeComponent();

			this.LesDonnees = new Donnees();

			// comboNiv keeps the default editable style, so the user can type a level that is not
			// in the filled list.
			Donnees.RemplirParXml(this.comboNiv, false);

			// Index 0 is "m", so Metre is the default; the list is DropDownList, so the index
			// cannot go back to -1 by typing.
			comboBoxUnite.SelectedIndex = 0;

			// The project takes the drawing's name until the user types or picks another one.
			if (laView != null && !string.IsNullOrEmpty(laView.FileName))
				this.textBoxNom.Text = Path.GetFileNameWithoutExtension(laView.FileName);

			Program.FormPrincipale.MajTexteAideTooTips(null, null, GetTexteAideSelection(CommandeTalteNex.EnumTypeSelection.QueTexte));

			// Same layout rule as the other steps: two 100-wide buttons share the panel width.
			int iDiffCote = this.Width - (this.buttonSuivant.Width + this.buttonAnnuler.Width);
			// With the designer sizes, 250 − (100 + 100) gives iDiffCote 50, so each button is
			// registered with factor 0.5 and offset −25.
			this.AddCtrlDynamicWidth(this.buttonSuivant, 0.5, -(0.5 * iDiffCote));
			this.AddCtrlDynamicWidth(this.buttonAnnuler, 0.5, -(0.5 * iDiffCote));
		}

		/// <summary>
		/// On validation, this returns false only when ChangerEtape to the room step succeeds; a
		/// cancel, or a refused step change, returns true.
		/// </summary>
		public override bool FinDialog(bool bValider)
		{
			if (bValider)
			{
				if (Program.FormPrincipale.ChangerEtape(Principale.TypeCommande.TaltenexCreationpiece))
					return false;
			}
			return true;
		}

		public override bool AutoriserSelection(PanelView currentView, ElementRef elt, Vect2D click, bool bDejaSelectionne)
		{
			// An element that is already selected is refused, so clicking the same text twice
			// copies it only once.
			if (bDejaSelectionne)
				return false;

			// Clicks in another view, or on empty space, are not filtered here.
			if ((currentView != null) && (currentView == this.View) && (elt != null))
			{
				D2ElementType eType = currentView.D2EngineFile.GetElementType(elt);
				// Only a text can be picked, and only when the box last entered can take it.
				if ((eType == D2ElementType.Text) || (eType == D2ElementType.TrueType))
					return ControleCible() != null;
				return false;
			}
			return true;
		}

		public override bool ChangementSelection(PanelView currentView, ElementRef elt, bool bAdd, Vect2D? ptClick)
		{
			// Only additions on this view with a loaded engine file are handled; removals are
			// ignored.
			if ((currentView != null) && (currentView == this.View) && (elt != null) && (currentView.D2EngineFile != null) && bAdd)
			{
				D2ElementType eType = currentView.D2EngineFile.GetElementType(elt);
				Control ctrl = ControleCible();
				// Text and TrueType elements carry their string in different parameter structs, so
				// each type is read through its own struct.
				if (ctrl != null && eType == D2ElementType.Text)
					ctrl.Text = (currentView.D2EngineFile.GetElementParams(elt) as D2TextStruct).Text;
				else if (ctrl != null && eType == D2ElementType.TrueType)
					ctrl.Text = (currentView.D2EngineFile.GetElementParams(elt) as D2TrueTypeStruct).Text;
			}
			// The text is copied, never kept selected.
			return false;
		}

		/// <summary>
		/// The box the user last entered, when it is enabled and still empty; otherwise null.
		/// </summary>
		private Control ControleCible()
		{
			// Because only an empty box is returned, a pick never overwrites what the user has
			// typed, and a disabled box is skipped.
			if ((m_lastControlFocus != null) && (m_lastControlFocus.Text == "") && m_lastControlFocus.Enabled)
				return m_lastControlFocus;
			return null;
		}

		private void controlWithText_Enter(object sender, EventArgs e)
		{
			if (sender is Control)
				m_lastControlFocus = sender as Control;
		}

		private void buttonAnnuler_Click(object sender, EventArgs e)
		{
			// Ends the command with false; LesDonnees is left uninitialised.
			Program.FormPrincipale.FinCommande(false, null);
		}

		private void buttonSuivant_Click(object sender, EventArgs e)
		{
			// The name is trimmed in the box itself, so the user sees the trimmed value and the
			// same value is passed to InitialiserNouveauProjet.
			this.textBoxNom.Text = this.textBoxNom.Text.Trim();
			if (this.textBoxNom.Text == "")
			{
				MessageBox.Show(ResourceLoader.LoadString("IDS_NOM_PROJET_VIDE"));
				this.textBoxNom.Focus();
				return;
			}
			// The level is trimmed in the combo in the same way; site and building are trimmed
			// only when they are checked and passed, not in their boxes.
			this.comboNiv.Text = this.comboNiv.Text.Trim();
			if (this.comboNiv.Text == "")
			{
				MessageBox.Show(ResourceLoader.LoadString("IDS_NOM_NIVEAU_VIDE"));
				this.comboNiv.Focus();
				return;
			}
			// A site is always written with a building under it.
			if ((this.tbSite.Text.Trim() != "") && (this.tbBat.Text.Trim() == ""))
			{
				MessageBox.Show(ResourceLoader.LoadString("IDS_NOM_BAT_VIDE"));
				this.tbBat.Focus();
				return;
			}

			// Any exception raised while setting the unit or initialising the project goes to
			// Program.GererException, and the step stays open.
			try
			{
				// Indexes follow the list m, cm, mm, pied, pouce, as in ProjetExistant.
				if (this.comboBoxUnite.SelectedIndex == 1)
					LesDonnees.ModifierUnitesLongueur(Main.EnumUnite.Centimetre);
				else if (this.comboBoxUnite.SelectedIndex == 2)
					LesDonnees.ModifierUnitesLongueur(Main.EnumUnite.Millimetre);
				else if (this.comboBoxUnite.SelectedIndex == 3)
					LesDonnees.ModifierUnitesLongueur(Main.EnumUnite.Pied);
				else if (this.comboBoxUnite.SelectedIndex == 4)
					LesDonnees.ModifierUnitesLongueur(Main.EnumUnite.Pouce);
				else
					LesDonnees.ModifierUnitesLongueur(Main.EnumUnite.Metre);

				// The description, site and building go in trimmed; on a false return no message
				// is shown and the panel stays as it is.
				if (LesDonnees.InitialiserNouveauProjet(this.textBoxNom.Text, this.textBoxDesc.Text.Trim(), this.tbSite.Text.Trim(), this.tbBat.Text.Trim(), this.comboNiv.Text))
					Program.FormPrincipale.FinCommande(true, null);
			}
			catch (Exception ex)
			{
				Program.GererException(ex);
			}
		}

		/// <summary>
		/// AcceptButton and CancelButton make the Enter and Escape keys run Suivant and Annuler.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.buttonAnnuler = new System.Windows.Forms.Button();
			this.buttonSuivant = new System.Windows.Forms.Button();
			this.labelNom = new System.Windows.Forms.Label();
			this.textBoxNom = new System.Windows.Forms.TextBox();
			this.labelDesc = new System.Windows.Forms.Label();
			this.textBoxDesc = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.tbSite = new System.Windows.Forms.TextBox();
			this.tbBat = new System.Windows.Forms.TextBox();
			this.comboNiv = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.comboBoxUnite = new System.Windows.Forms.ComboBox();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.Location = new System.Drawing.Point(6, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(237, 18);
			this.label1.TabIndex = 7;
			this.label1.Text = "Nouveau projet";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelNom
			// 
			this.labelNom.Location = new System.Drawing.Point(6, 33);
			this.labelNom.Name = "labelNom";
			this.labelNom.Size = new System.Drawing.Size(82, 13);
			this.labelNom.TabIndex = 8;
			this.labelNom.Text = "Nom projet :";
			this.labelNom.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxNom
			// 
			this.textBoxNom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxNom.Location = new System.Drawing.Point(94, 30);
			this.textBoxNom.Name = "textBoxNom";
			this.textBoxNom.Size = new System.Drawing.Size(144, 20);
			this.textBoxNom.TabIndex = 0;
			this.textBoxNom.Enter += new System.EventHandler(this.controlWithText_Enter);
			// 
			// labelDesc
			// 
			this.labelDesc.Location = new System.Drawing.Point(6, 59);
			this.labelDesc.Name = "labelDesc";
			this.labelDesc.Size = new System.Drawing.Size(82, 13);
			this.labelDesc.TabIndex = 9;
			this.labelDesc.Text = "Description :";
			this.labelDesc.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxDesc
			// 
			this.textBoxDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxDesc.Location = new System.Drawing.Point(94, 56);
			this.textBoxDesc.Name = "textBoxDesc";
			this.textBoxDesc.Size = new System.Drawing.Size(144, 20);
			this.textBoxDesc.TabIndex = 1;
			this.textBoxDesc.Enter += new System.EventHandler(this.controlWithText_Enter);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.tbSite);
			this.groupBox2.Controls.Add(this.tbBat);
			this.groupBox2.Controls.Add(this.comboNiv);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Location = new System.Drawing.Point(9, 84);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(229, 100);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Eléments initiaux";
			// 
			// tbSite
			// 
			this.tbSite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tbSite.Location = new System.Drawing.Point(85, 19);
			this.tbSite.Name = "tbSite";
			this.tbSite.Size = new System.Drawing.Size(131, 20);
			this.tbSite.TabIndex = 0;
			this.tbSite.Enter += new System.EventHandler(this.controlWithText_Enter);
			// 
			// tbBat
			// 
			this.tbBat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tbBat.Location = new System.Drawing.Point(85, 42);
			this.tbBat.Name = "tbBat";
			this.tbBat.Size = new System.Drawing.Size(131, 20);
			this.tbBat.TabIndex = 1;
			this.tbBat.Enter += new System.EventHandler(this.controlWithText_Enter);
			// 
			// comboNiv
			// 
			this.comboNiv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.comboNiv.FormattingEnabled = true;
			this.comboNiv.Location = new System.Drawing.Point(85, 65);
			this.comboNiv.Name = "comboNiv";
			this.comboNiv.Size = new System.Drawing.Size(131, 21);
			this.comboNiv.TabIndex = 2;
			this.comboNiv.Enter += new System.EventHandler(this.controlWithText_Enter);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(6, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(76, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Site :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(6, 45);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(76, 16);
			this.label3.TabIndex = 4;
			this.label3.Text = "Bâtiment :";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(6, 68);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(76, 16);
			this.label4.TabIndex = 5;
			this.label4.Text = "Niveau :";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.comboBoxUnite);
			this.groupBox3.Location = new System.Drawing.Point(9, 190);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(229, 43);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Unité";
			// 
			// comboBoxUnite
			// 
			this.comboBoxUnite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxUnite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUnite.FormattingEnabled = true;
			this.comboBoxUnite.Items.AddRange(new object[] {
            "m",
            "cm",
            "mm",
            "pied",
            "pouce"});
			this.comboBoxUnite.Location = new System.Drawing.Point(85, 15);
			this.comboBoxUnite.Name = "comboBoxUnite";
			this.comboBoxUnite.Size = new System.Drawing.Size(131, 21);
			this.comboBoxUnite.TabIndex = 0;
			// 
			// buttonAnnuler
			// 
			this.buttonAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonAnnuler.Location = new System.Drawing.Point(16, 247);
			this.buttonAnnuler.Name = "buttonAnnuler";
			this.buttonAnnuler.Size = new System.Drawing.Size(100, 37);
			this.buttonAnnuler.TabIndex = 5;
			this.buttonAnnuler.Text = " Annuler";
			this.buttonAnnuler.UseVisualStyleBackColor = true;
			this.buttonAnnuler.Click += new System.EventHandler(this.buttonAnnuler_Click);
			// 
			// buttonSuivant
			// 
			this.buttonSuivant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSuivant.Location = new System.Drawing.Point(132, 247);
			this.buttonSuivant.Name = "buttonSuivant";
			this.buttonSuivant.Size = new System.Drawing.Size(100, 37);
			this.buttonSuivant.TabIndex = 4;
			this.buttonSuivant.Text = " Suivant";
			this.buttonSuivant.UseVisualStyleBackColor = true;
			this.buttonSuivant.Click += new System.EventHandler(this.buttonSuivant_Click);
			// 
			// CreationProjet
			// 
			this.AcceptButton = this.buttonSuivant;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonAnnuler;
			this.ClientSize = new System.Drawing.Size(250, 500);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.labelNom);
			this.Controls.Add(this.textBoxNom);
			this.Controls.Add(this.labelDesc);
			this.Controls.Add(this.textBoxDesc);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.buttonSuivant);
			this.Controls.Add(this.buttonAnnuler);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreationProjet";
			this.ShowInTaskbar = false;
			this.Text = "Projet Viz\'All";
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
