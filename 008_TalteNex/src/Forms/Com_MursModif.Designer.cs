using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using TalteNex;
using static VizaLien.VizaPont;


namespace TalteNex.Forms
{
	public class Com_MursModif : Com_Generic
	{
		private Label labelAction;
		private Button btnUndo;
		private Button btnAnnulerTout;
		private Button btnValider;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelDimension;
        private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnCreerNouveauMur;
        private Commun.XD2Components.Controls.ValidatedNumericEdit tbDimension;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.RadioButton radioButtonL;
        private System.Windows.Forms.RadioButton radioButtonT;
        private System.Windows.Forms.RadioButton radioButtonAT;
        private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnCreerNouveauPoteau;
        private System.Windows.Forms.RadioButton radioButtonSuppLiaison;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label labelType;
        private Crownwood.DotNetMagic.Controls.ButtonWithStyle buttonChangeType;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTypeMur;
        private System.Windows.Forms.ComboBox comboBoxHauteur;
        private System.Windows.Forms.Label labelHauteur;
        private Commun.XD2Components.Controls.ValidatedNumericEdit tbDimension2;
        private System.Windows.Forms.Label labelDimension2;
        private System.ComponentModel.IContainer components;

        private bool m_bInMAJModificationCommande;

        #region Code généré par le Concepteur Windows Form

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_MursModif));
            this.labelAction = new System.Windows.Forms.Label();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnAnnulerTout = new System.Windows.Forms.Button();
            this.btnValider = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCreerNouveauPoteau = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.btnCreerNouveauMur = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.labelDimension = new System.Windows.Forms.Label();
            this.tbDimension = new Commun.XD2Components.Controls.ValidatedNumericEdit();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.radioButtonT = new System.Windows.Forms.RadioButton();
            this.radioButtonAT = new System.Windows.Forms.RadioButton();
            this.radioButtonSuppLiaison = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelDimension2 = new System.Windows.Forms.Label();
            this.tbDimension2 = new Commun.XD2Components.Controls.ValidatedNumericEdit();
            this.labelHauteur = new System.Windows.Forms.Label();
            this.comboBoxHauteur = new System.Windows.Forms.ComboBox();
            this.radioButtonL = new System.Windows.Forms.RadioButton();
            this.buttonChangeType = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.labelType = new System.Windows.Forms.Label();
            this.contextMenuStripTypeMur = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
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
            this.labelAction.Location = new System.Drawing.Point(6, 217);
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
            this.btnUndo.Location = new System.Drawing.Point(6, 265);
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
            this.btnAnnulerTout.Location = new System.Drawing.Point(110, 304);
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
            this.btnValider.Location = new System.Drawing.Point(6, 304);
            this.btnValider.Name = "btnValider";
            this.helpProvider1.SetShowHelp(this.btnValider, false);
            this.btnValider.Size = new System.Drawing.Size(96, 32);
            this.btnValider.TabIndex = 3;
            this.btnValider.Text = "   Valider";
            this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnCreerNouveauPoteau);
            this.groupBox1.Controls.Add(this.btnCreerNouveauMur);
            this.groupBox1.Location = new System.Drawing.Point(6, 0);
            this.groupBox1.Name = "groupBox1";
            this.helpProvider1.SetShowHelp(this.groupBox1, false);
            this.groupBox1.Size = new System.Drawing.Size(200, 82);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Actions";
            // 
            // btnCreerNouveauPoteau
            // 
            this.btnCreerNouveauPoteau.AlwaysDrawBorder = true;
            this.btnCreerNouveauPoteau.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreerNouveauPoteau.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.ToggleButton;
            this.btnCreerNouveauPoteau.Location = new System.Drawing.Point(16, 48);
            this.btnCreerNouveauPoteau.Name = "btnCreerNouveauPoteau";
            this.btnCreerNouveauPoteau.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnCreerNouveauPoteau, false);
            this.btnCreerNouveauPoteau.Size = new System.Drawing.Size(169, 27);
            this.btnCreerNouveauPoteau.TabIndex = 1;
            this.btnCreerNouveauPoteau.Text = "Créer un poteau";
            this.btnCreerNouveauPoteau.Click += new System.EventHandler(this.btnCreerNouveauPoteau_Click);
            this.btnCreerNouveauPoteau.MouseEnter += new System.EventHandler(this.btnCreerNouveauPoteau_MouseEnter);
            this.btnCreerNouveauPoteau.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // btnCreerNouveauMur
            // 
            this.btnCreerNouveauMur.AlwaysDrawBorder = true;
            this.btnCreerNouveauMur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreerNouveauMur.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.ToggleButton;
            this.btnCreerNouveauMur.Location = new System.Drawing.Point(16, 16);
            this.btnCreerNouveauMur.Name = "btnCreerNouveauMur";
            this.btnCreerNouveauMur.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnCreerNouveauMur, false);
            this.btnCreerNouveauMur.Size = new System.Drawing.Size(169, 27);
            this.btnCreerNouveauMur.TabIndex = 0;
            this.btnCreerNouveauMur.Text = "Créer un mur";
            this.btnCreerNouveauMur.Click += new System.EventHandler(this.btnCreerNouveauMur_Click);
            this.btnCreerNouveauMur.MouseEnter += new System.EventHandler(this.btnCreerNouveauMur_MouseEnter);
            this.btnCreerNouveauMur.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // labelDimension
            // 
            this.labelDimension.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDimension.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDimension.Location = new System.Drawing.Point(6, 79);
            this.labelDimension.Name = "labelDimension";
            this.helpProvider1.SetShowHelp(this.labelDimension, false);
            this.labelDimension.Size = new System.Drawing.Size(104, 17);
            this.labelDimension.TabIndex = 11;
            this.labelDimension.Text = "Epaisseur :";
            this.labelDimension.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbDimension
            // 
            this.tbDimension.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDimension.Location = new System.Drawing.Point(116, 76);
            this.tbDimension.Name = "tbDimension";
            this.helpProvider1.SetShowHelp(this.tbDimension, false);
            this.tbDimension.Size = new System.Drawing.Size(52, 20);
            this.tbDimension.TabIndex = 6;
            this.tbDimension.Leave += new System.EventHandler(this.tbDimension_Leave);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
            // 
            // radioButtonT
            // 
            this.radioButtonT.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonT.Image")));
            this.radioButtonT.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonT.Location = new System.Drawing.Point(54, 77);
            this.radioButtonT.Name = "radioButtonT";
            this.helpProvider1.SetShowHelp(this.radioButtonT, true);
            this.radioButtonT.Size = new System.Drawing.Size(42, 33);
            this.radioButtonT.TabIndex = 3;
            this.radioButtonT.UseVisualStyleBackColor = true;
            this.radioButtonT.CheckedChanged += new System.EventHandler(this.radioButtonT_CheckedChanged);
            this.radioButtonT.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // radioButtonAT
            // 
            this.radioButtonAT.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonAT.Image")));
            this.radioButtonAT.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonAT.Location = new System.Drawing.Point(101, 77);
            this.radioButtonAT.Name = "radioButtonAT";
            this.helpProvider1.SetShowHelp(this.radioButtonAT, true);
            this.radioButtonAT.Size = new System.Drawing.Size(42, 33);
            this.radioButtonAT.TabIndex = 4;
            this.radioButtonAT.UseVisualStyleBackColor = true;
            this.radioButtonAT.CheckedChanged += new System.EventHandler(this.radioButtonAT_CheckedChanged);
            this.radioButtonAT.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // radioButtonSuppLiaison
            // 
            this.radioButtonSuppLiaison.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonSuppLiaison.Image")));
            this.radioButtonSuppLiaison.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonSuppLiaison.Location = new System.Drawing.Point(147, 77);
            this.radioButtonSuppLiaison.Name = "radioButtonSuppLiaison";
            this.helpProvider1.SetShowHelp(this.radioButtonSuppLiaison, true);
            this.radioButtonSuppLiaison.Size = new System.Drawing.Size(42, 33);
            this.radioButtonSuppLiaison.TabIndex = 5;
            this.radioButtonSuppLiaison.UseVisualStyleBackColor = true;
            this.radioButtonSuppLiaison.CheckedChanged += new System.EventHandler(this.radioButtonSuppLiaison_CheckedChanged);
            this.radioButtonSuppLiaison.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.labelDimension2);
            this.groupBox3.Controls.Add(this.tbDimension2);
            this.groupBox3.Controls.Add(this.radioButtonSuppLiaison);
            this.groupBox3.Controls.Add(this.labelHauteur);
            this.groupBox3.Controls.Add(this.radioButtonAT);
            this.groupBox3.Controls.Add(this.comboBoxHauteur);
            this.groupBox3.Controls.Add(this.radioButtonT);
            this.groupBox3.Controls.Add(this.radioButtonL);
            this.groupBox3.Controls.Add(this.buttonChangeType);
            this.groupBox3.Controls.Add(this.tbDimension);
            this.groupBox3.Controls.Add(this.labelType);
            this.groupBox3.Controls.Add(this.labelDimension);
            this.groupBox3.Location = new System.Drawing.Point(6, 85);
            this.groupBox3.Name = "groupBox3";
            this.helpProvider1.SetShowHelp(this.groupBox3, true);
            this.groupBox3.Size = new System.Drawing.Size(200, 126);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Paramètres";
            // 
            // labelDimension2
            // 
            this.labelDimension2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDimension2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDimension2.Location = new System.Drawing.Point(6, 103);
            this.labelDimension2.Name = "labelDimension2";
            this.helpProvider1.SetShowHelp(this.labelDimension2, false);
            this.labelDimension2.Size = new System.Drawing.Size(104, 17);
            this.labelDimension2.TabIndex = 12;
            this.labelDimension2.Text = "Hauteur B :";
            this.labelDimension2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbDimension2
            // 
            this.tbDimension2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDimension2.Location = new System.Drawing.Point(116, 100);
            this.tbDimension2.Name = "tbDimension2";
            this.helpProvider1.SetShowHelp(this.tbDimension2, false);
            this.tbDimension2.Size = new System.Drawing.Size(52, 20);
            this.tbDimension2.TabIndex = 7;
            this.tbDimension2.Leave += new System.EventHandler(this.tbDimension2_Leave);
            // 
            // labelHauteur
            // 
            this.labelHauteur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHauteur.Location = new System.Drawing.Point(6, 53);
            this.labelHauteur.Name = "labelHauteur";
            this.labelHauteur.Size = new System.Drawing.Size(66, 17);
            this.labelHauteur.TabIndex = 10;
            this.labelHauteur.Text = "Hauteur :";
            this.labelHauteur.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxHauteur
            // 
            this.comboBoxHauteur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxHauteur.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHauteur.FormattingEnabled = true;
            this.comboBoxHauteur.Items.AddRange(new object[] {
            "Dalle supérieure",
            "Plafond (côté haut)",
            "Plafond (autre côté)",
            "Manuelle - Plat",
            "Manuelle - Oblique"});
            this.comboBoxHauteur.Location = new System.Drawing.Point(75, 50);
            this.comboBoxHauteur.Name = "comboBoxHauteur";
            this.comboBoxHauteur.Size = new System.Drawing.Size(112, 21);
            this.comboBoxHauteur.TabIndex = 1;
            this.comboBoxHauteur.SelectedIndexChanged += new System.EventHandler(this.comboBoxHauteur_SelectedIndexChanged);
            // 
            // radioButtonL
            // 
            this.radioButtonL.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonL.Image")));
            this.radioButtonL.Location = new System.Drawing.Point(7, 77);
            this.radioButtonL.Name = "radioButtonL";
            this.radioButtonL.Size = new System.Drawing.Size(42, 33);
            this.radioButtonL.TabIndex = 2;
            this.radioButtonL.UseVisualStyleBackColor = true;
            this.radioButtonL.CheckedChanged += new System.EventHandler(this.radioButtonL_CheckedChanged);
            this.radioButtonL.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // buttonChangeType
            // 
            this.buttonChangeType.AlwaysDrawBorder = true;
            this.buttonChangeType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonChangeType.Location = new System.Drawing.Point(127, 17);
            this.buttonChangeType.Name = "buttonChangeType";
            this.buttonChangeType.Selectable = false;
            this.helpProvider1.SetShowHelp(this.buttonChangeType, false);
            this.buttonChangeType.Size = new System.Drawing.Size(58, 27);
            this.buttonChangeType.TabIndex = 0;
            this.buttonChangeType.Text = "Changer";
            this.buttonChangeType.Click += new System.EventHandler(this.buttonChangeType_Click);
            this.buttonChangeType.MouseEnter += new System.EventHandler(this.buttonWithStyleChange_MouseEnter);
            this.buttonChangeType.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // labelType
            // 
            this.labelType.Location = new System.Drawing.Point(6, 16);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(115, 29);
            this.labelType.TabIndex = 9;
            this.labelType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // contextMenuStripTypeMur
            // 
            this.contextMenuStripTypeMur.Name = "contextMenuStripTypeMur";
            this.contextMenuStripTypeMur.Size = new System.Drawing.Size(61, 4);
            // 
            // Com_MursModif
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(214, 540);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnValider);
            this.Controls.Add(this.labelAction);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnAnnulerTout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.helpProvider1.SetHelpKeyword(this, "Web_Ossature.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Com_MursModif";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.Text = "Modification des murs";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Com_MursModif_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Constructeur

        public Com_MursModif()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
            m_bInMAJModificationCommande = false;

            Bitmap bitmap1 = this.btnUndo.Image as Bitmap;
            if (bitmap1 != null)
            {
                bitmap1.MakeTransparent(Color.Magenta);
            }
            Bitmap bitmap2 = this.btnValider.Image as Bitmap;
            if (bitmap2 != null)
            {
                bitmap2.MakeTransparent(Color.Magenta);
            }
            Bitmap bitmap3 = this.btnAnnulerTout.Image as Bitmap;
            if (bitmap3 != null)
            {
                bitmap3.MakeTransparent(Color.Magenta);
            }

            Bitmap bitmap7 = this.radioButtonL.Image as Bitmap;
            if (bitmap7 != null)
            {
                bitmap7.MakeTransparent(Color.Magenta);
            }
            Bitmap bitmap8 = this.radioButtonT.Image as Bitmap;
            if (bitmap8 != null)
            {
                bitmap8.MakeTransparent(Color.Magenta);
            }
            Bitmap bitmap5 = this.radioButtonAT.Image as Bitmap;
            if (bitmap5 != null)
            {
                bitmap5.MakeTransparent(Color.Magenta);
            }

            Bitmap bitmap9 = this.radioButtonSuppLiaison.Image as Bitmap;
            if (bitmap9 != null)
            {
                bitmap9.MakeTransparent(Color.Magenta);
            }

            bool bNumericKeyboard = FormPrincipale.M_iniParam.GetValue("Interface", "AfficherClavierNumerique", 0) != 0;
            this.tbDimension.SetChiffresApresVirgule(3);
            this.tbDimension.SetInputType(Commun.XD2Components.Controls.NumericEdit.NumericEditType.Double);
            this.tbDimension.SetIntervalValue(Commun.XD2Components.Controls.NumericEdit.IntervalEditType.PositiveOrNull);
            this.tbDimension.SetNumericKeyboard(bNumericKeyboard);
            Com_Generic.SetNumeric(this.tbDimension, enumTypeUnite.LONGUEUR, 0.0);
            this.tbDimension2.SetChiffresApresVirgule(3);
            this.tbDimension2.SetInputType(Commun.XD2Components.Controls.NumericEdit.NumericEditType.Double);
            this.tbDimension2.SetIntervalValue(Commun.XD2Components.Controls.NumericEdit.IntervalEditType.PositiveOrNull);
            this.tbDimension2.SetNumericKeyboard(bNumericKeyboard);
            Com_Generic.SetNumeric(this.tbDimension2, enumTypeUnite.LONGUEUR, 0.0);

            // Création du menu contextuel des types de mur
            {
                int iNbType = FormPrincipale.PontTalteNex.GetIntCommande(5);
                for (int i = 0; i < iNbType; i++)
                {
                    ToolStripMenuItem menuItemType = new ToolStripMenuItem(FormPrincipale.PontTalteNex.GetStringCommande(i));
                    menuItemType.Click += new EventHandler(menuChangeType_Click);
                    menuItemType.Tag = i;
                    this.contextMenuStripTypeMur.Items.Add(menuItemType);
                }
            }

			MAJModificationCommande(false);
            m_bInMAJModificationCommande = true;

            this.radioButtonL.Hide();
            this.radioButtonT.Hide();
            this.radioButtonAT.Hide();
            this.radioButtonSuppLiaison.Hide();
            ChangerMode(enumAction.MODE_MODIF);
            m_bInMAJModificationCommande = false;

            // contrôle la répartition de l'espace vide entre les deux boutons
            int iTailleToolBar = this.Width - (this.btnValider.Width + this.btnAnnulerTout.Width);
            this.AddCtrlDynamicWidth(this.btnValider, 0.5, -1.0 * iTailleToolBar / 2);
            this.AddCtrlDynamicWidth(this.btnAnnulerTout, 0.5, -1.0 * iTailleToolBar / 2);

            // Taille menu
            int iSize = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
            Size sizeIconeMenu = new Size(2 * iSize + 1, 2 * iSize + 1);
            this.ChangerTailleMenus(iSize, sizeIconeMenu);
            this.SetLabelForTooltips(this.labelAction);
        }

        public override void ChangerTailleMenus(int iTexte, Size sizeIconeMenu)
        {
            if (this.contextMenuStripTypeMur != null)
            {
                this.contextMenuStripTypeMur.Font = new System.Drawing.Font(contextMenuStripTypeMur.Font.Name, iTexte);
                this.contextMenuStripTypeMur.ImageScalingSize = sizeIconeMenu;
            }
        }

		#endregion

		#region Methode Generic

        protected override bool virtualModificationCommande(bool bClicDansVue)
        {
            if (m_bInMAJModificationCommande)
            {
                return false;
            }
            m_bInMAJModificationCommande = true;

            MAJBoutonsCommuns(this.btnValider, this.btnAnnulerTout, this.btnUndo);

            // Mise à jour des boutons
            EnableAndCheck(this.buttonChangeType, enumAction.CHANGE_TYPE);
            EnableAndCheck(this.comboBoxHauteur, enumAction.CHANGE_TYPE);
            this.labelHauteur.Text = Commun.ResourceLoader.LoadString("IDS_MODE_HAUTEUR");
            if (this.comboBoxHauteur.Enabled)
            {
                this.comboBoxHauteur.SelectedIndex = FormPrincipale.PontTalteNex.GetIntCommande(4);
                if (this.comboBoxHauteur.SelectedIndex == 3)
                {
                    double dValeurA = FormPrincipale.PontTalteNex.GetDoubleCommande(3);
                    if (dValeurA > 0.0)
                    {
                        this.labelHauteur.Text = Commun.ResourceLoader.LoadString("IDS_HAUTEUR") + " (" + Unites.GetNombreFormate(dValeurA, enumTypeUnite.LONGUEUR, false) + ")";
                    }
                }
                else if (this.comboBoxHauteur.SelectedIndex == 4)
                {
                    double dValeurA = FormPrincipale.PontTalteNex.GetDoubleCommande(3);
                    double dValeurB = FormPrincipale.PontTalteNex.GetDoubleCommande(4);
                    if (dValeurA > 0.0 || dValeurB > 0.0)
                    {
                        this.labelHauteur.Text = Commun.ResourceLoader.LoadString("IDS_HAUTEUR") + " (";

                        if (dValeurA > 0.0)
                        {
                            this.labelHauteur.Text += Unites.GetNombreFormate(dValeurA, enumTypeUnite.LONGUEUR, false);
                        }

                        if (dValeurB > 0.0)
                        {
                            if (dValeurA > 0.0)
                            {
                                this.labelHauteur.Text += '/';
                            }

                            this.labelHauteur.Text += Unites.GetNombreFormate(dValeurB, enumTypeUnite.LONGUEUR, false);
                        }
                        
                        this.labelHauteur.Text += ")";
                    }
                }
            }
            else
            {
                this.comboBoxHauteur.SelectedIndex = -1;
            }
            this.labelHauteur.Text += FormPrincipale.Langue_Ajouter2Points("");

            switch (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.MODE_CREATION))
            {
                case -1: // En cours
                    if (FormPrincipale.PontTalteNex.GetIntCommande(2) == 0)
                    {
                        EnableAndCheck(this.btnCreerNouveauMur, false, true);
                        EnableAndCheck(this.btnCreerNouveauPoteau, false, false);
                    }
                    else
                    {
                        EnableAndCheck(this.btnCreerNouveauMur, false, false);
                        EnableAndCheck(this.btnCreerNouveauPoteau, false, true);
                    }
                    break;
                case 1: // Autorisée
                    EnableAndCheck(this.btnCreerNouveauMur, true, false);
                    EnableAndCheck(this.btnCreerNouveauPoteau, true, false);
                    break;
                case 2: // En cours
                    if (FormPrincipale.PontTalteNex.GetIntCommande(2) == 0)
                    {
                        EnableAndCheck(this.btnCreerNouveauMur, true, true);
                        EnableAndCheck(this.btnCreerNouveauPoteau, true, false);
                    }
                    else
                    {
                        EnableAndCheck(this.btnCreerNouveauMur, true, false);
                        EnableAndCheck(this.btnCreerNouveauPoteau, true, true);
                    }
                    break;
                default: // Interdite
                    EnableAndCheck(this.btnCreerNouveauMur, false, false);
                    EnableAndCheck(this.btnCreerNouveauPoteau, false, false);
                    break;
            }

            enumAction actionCom = FormPrincipale.PontTalteNex.GetActionCommande();
            if (actionCom == enumAction.MODE_MODIF)
            {
                this.ChangerMode(enumAction.MODE_MODIF);
            }
            else if (actionCom == enumAction.FIXATION_MUR)
            {
                this.radioButtonSuppLiaison.Enabled = FormPrincipale.PontTalteNex.GetIntCommande(1) > -1;
                this.EnableAndCheck(this.tbDimension, enumAction.PLACE_EDIT1);
                this.EnableAndCheck(this.tbDimension2, enumAction.PLACE_EDIT2);
            }
            else
            {
                this.EnableAndCheck(this.tbDimension, enumAction.PLACE_EDIT1);
                this.EnableAndCheck(this.tbDimension2, enumAction.PLACE_EDIT2);
            }

            this.m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
            this.labelAction.Text = this.m_strAction;
         
            m_bInMAJModificationCommande = false;

            return true;
        }

        private void InitTypeLiaison()
        {
            this.radioButtonL.Checked = false;
            this.radioButtonT.Checked = false;
            this.radioButtonAT.Checked = false;
            this.radioButtonSuppLiaison.Checked = false;
        }

        private void ChangerMode(enumAction enumAct)
        {
            FormPrincipale.PontTalteNex.SetActionCommande(enumAct);
            if (enumAct == enumAction.CHANGE_EPAISSEUR)
            {
                double dValeur;
                this.radioButtonL.Hide();
                this.radioButtonT.Hide();
                this.radioButtonAT.Hide();
                this.radioButtonSuppLiaison.Hide();
                this.labelDimension.Text = Commun.ResourceLoader.LoadString("IDS_EPAISSEUR");
                this.labelDimension.Show();
                this.tbDimension.Show();
                dValeur = FormPrincipale.PontTalteNex.GetDoubleCommande(1);
                Com_Generic.SetNumeric(this.tbDimension, enumTypeUnite.LONGUEUR, dValeur);
                this.labelDimension2.Hide();
                this.tbDimension2.Hide();
            }
            else if (enumAct == enumAction.CHANGE_LONGUEUR)
            {
                double dValeur;
                this.radioButtonL.Hide();
                this.radioButtonT.Hide();
                this.radioButtonAT.Hide();
                this.radioButtonSuppLiaison.Hide();
                this.labelDimension.Text = Commun.ResourceLoader.LoadString("IDS_LONGUEUR");
                this.labelDimension.Show();
                this.tbDimension.Show();
                dValeur = FormPrincipale.PontTalteNex.GetDoubleCommande(1);
                Com_Generic.SetNumeric(this.tbDimension, enumTypeUnite.LONGUEUR, dValeur);
                this.labelDimension2.Hide();
                this.tbDimension2.Hide();
            }
            else if (enumAct == enumAction.CHANGE_HAUTEUR)
            {
                double dValeur;
                this.radioButtonL.Hide();
                this.radioButtonT.Hide();
                this.radioButtonAT.Hide();
                this.radioButtonSuppLiaison.Hide();
                this.labelDimension.Show();
                this.tbDimension.Show();
                dValeur = FormPrincipale.PontTalteNex.GetDoubleCommande(1);
                Com_Generic.SetNumeric(this.tbDimension, enumTypeUnite.LONGUEUR, dValeur);
                this.labelDimension.Text = Commun.ResourceLoader.LoadString("IDS_HAUTEUR");
                if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.PLAT) > 1)
                {
                    this.labelDimension.Text += FormPrincipale.Langue_Ajouter2Points("");              
                    this.labelDimension2.Hide();
                    this.tbDimension2.Hide();
                }
                else
                {
                    this.labelDimension.Text += FormPrincipale.Langue_Ajouter2Points(" A");
                    this.labelDimension2.Show();
                    this.tbDimension2.Show();
                    dValeur = FormPrincipale.PontTalteNex.GetDoubleCommande(2);
                    Com_Generic.SetNumeric(this.tbDimension2, enumTypeUnite.LONGUEUR, dValeur);
                }
            }
            else if (enumAct == enumAction.FIXATION_MUR)
            {
                this.InitTypeLiaison();
                this.labelDimension.Hide();
                this.tbDimension.Hide();
                this.labelDimension2.Hide();
                this.tbDimension2.Hide();
                
                this.radioButtonL.Enabled = true;
                this.radioButtonL.Show();
                this.radioButtonT.Enabled = true;
                this.radioButtonT.Show();
                this.radioButtonAT.Enabled = true;
                this.radioButtonAT.Show();
                this.radioButtonSuppLiaison.Enabled = (FormPrincipale.PontTalteNex.GetIntCommande(1) > -1);
                this.radioButtonSuppLiaison.Show();
            }
            else if (enumAct == enumAction.MODE_CREATION && FormPrincipale.PontTalteNex.GetIntCommande(2) == 0)
            {
                double dValeur;
                this.radioButtonL.Hide();
                this.radioButtonT.Hide();
                this.radioButtonAT.Hide();
                this.radioButtonSuppLiaison.Hide();
                this.labelDimension.Text = Commun.ResourceLoader.LoadString("IDS_EPAISSEUR");
                this.labelDimension.Show();
                this.tbDimension.Show();
                dValeur = FormPrincipale.PontTalteNex.GetDoubleCommande(1);
                Com_Generic.SetNumeric(this.tbDimension, enumTypeUnite.LONGUEUR, dValeur);
                this.labelDimension2.Hide();
                this.tbDimension2.Hide();
            }
            else
            {
                double dValeur;
                this.radioButtonL.Hide();
                this.radioButtonT.Hide();
                this.radioButtonAT.Hide();
                this.radioButtonSuppLiaison.Hide();
                this.labelDimension.Text = Commun.ResourceLoader.LoadString("IDS_EPAISSEUR");
                this.labelDimension.Show();
                this.tbDimension.Show();
                dValeur = FormPrincipale.PontTalteNex.GetDoubleCommande(1);
                Com_Generic.SetNumeric(this.tbDimension, enumTypeUnite.LONGUEUR, dValeur);
                this.labelDimension2.Hide();
                this.tbDimension2.Hide();

                this.radioButtonL.Enabled = false;
                this.radioButtonT.Enabled = false;
                this.radioButtonAT.Enabled = false;
                this.radioButtonSuppLiaison.Enabled = false;
            }

            // Mise à jour des boutons
            this.EnableAndCheck(this.tbDimension, enumAction.PLACE_EDIT1);
            this.EnableAndCheck(this.tbDimension2, enumAction.PLACE_EDIT2);

            this.ModifTypeMur();
        }

        private void ModifTypeMur()
        {
            this.labelType.Text = "";
            if (FormPrincipale.PontTalteNex.GetIntCommande(3) == 1) // Mode édition ?
            {
                int iTypeActif = FormPrincipale.PontTalteNex.GetIntCommande(6);
                if (iTypeActif > -1)
                {
                    ToolStripMenuItem menuItemType = this.contextMenuStripTypeMur.Items[iTypeActif] as ToolStripMenuItem;
                    if (menuItemType != null)
                    {
                        this.labelType.Text = menuItemType.Text;
                    }
                }
                else if (iTypeActif == -1)
                {
                    this.labelType.Text = Commun.ResourceLoader.LoadString("IDS_INDEFINI");
                }
                this.buttonChangeType.Enabled = true;
            }
            else
            {
                this.buttonChangeType.Enabled = false;
            }
        }

		public override void ReceptionMesure(double dValeur)
        {
            if (this.tbDimension.Enabled && this.tbDimension2.Enabled)
            {
                switch (AffecterValeur(dValeur, enumTypeUnite.LONGUEUR, this.tbDimension, this.tbDimension2))
                {
                    case 1:
                        this.tbDimension_Leave(null, null);
                        break;
                    case 2:
                        this.tbDimension2_Leave(null, null);
                        break;
                }
            }
            else if (this.tbDimension.Enabled)
            {
                if (this.AffecterValeur(dValeur, enumTypeUnite.LONGUEUR, this.tbDimension) > 0)
                {
                    this.tbDimension_Leave(null, null);
                }
            }
        }

        public override void ConvertirUnite(enumTypeUnite eType, enumUnite eOldUnite, enumUnite eUnite)
        {
            if (this.tbDimension.Enabled)
            {
                if (eType == enumTypeUnite.LONGUEUR)
                {
                    Com_Generic.Convertir(this.tbDimension, eType, eOldUnite, eUnite);
                }
            }
            if (this.tbDimension2.Enabled)
            {
                if (eType == enumTypeUnite.LONGUEUR)
                {
                    Com_Generic.Convertir(this.tbDimension2, eType, eOldUnite, eUnite);
                }
            }
        }

        #endregion

        #region Gestion du changement des textes dans labelAction

        private void all_MouseLeave(object sender, EventArgs e)
        {
            this.labelAction.Text = this.m_strAction;
        }

        private void btnCreerNouveauMur_MouseEnter(object sender, EventArgs e)
        {
            this.labelAction.Text = Commun.ResourceLoader.LoadString("IDS_BTN_CREER_MUR");
        }

        private void btnCreerNouveauPoteau_MouseEnter(object sender, EventArgs e)
        {
            this.labelAction.Text = Commun.ResourceLoader.LoadString("IDS_BTN_CREER_POTEAU");
        }

        private void buttonWithStyleChange_MouseEnter(object sender, EventArgs e)
        {
            this.labelAction.Text = Commun.ResourceLoader.LoadString("IDS_BTN_CHANGER_TYPE_MUR");
        }

        #endregion
        
        #region Gestion du menu contextuel

        public override ContextMenuStrip ObtenirLeMenuContextuel()
        {
            ContextMenuStrip contexteMenu = new ContextMenuStrip();

            int iSize = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
            contexteMenu.Font = new System.Drawing.Font(contexteMenu.Font.Name, iSize);

            int iCountEntrees = RemplirMenuContextuel(ref contexteMenu, Commun.ResourceLoader.LoadString("IDS_CHANGER_LIAISON"), Commun.ResourceLoader.LoadString("IDS_BTN_LIAISON_MUR"), new onclick_delegate(btnChangerLiaison_Click), enumAction.FIXATION_MUR);

            contexteMenu.Items.Add(new ToolStripSeparator());

            iCountEntrees += RemplirMenuContextuel(ref contexteMenu, Commun.ResourceLoader.LoadString("IDS_CHANGER_EP"), Commun.ResourceLoader.LoadString("IDS_BTN_EP_SELECT"), new onclick_delegate(btnEpaisseur_Click), enumAction.CHANGE_EPAISSEUR);
            iCountEntrees += RemplirMenuContextuel(ref contexteMenu, Commun.ResourceLoader.LoadString("IDS_CHANGER_LONGUEUR"), Commun.ResourceLoader.LoadString("IDS_BTN_LONG_SELECT"), new onclick_delegate(btnLongueur_Click), enumAction.CHANGE_LONGUEUR);
            iCountEntrees += RemplirMenuContextuel(ref contexteMenu, Commun.ResourceLoader.LoadString("IDS_RENDRE_PERPEND"), Commun.ResourceLoader.LoadString("IDS_BTN_RENDRE_PERPEND"), new onclick_delegate(rendrePerpendiculaire_Click), enumAction.DIR_PERPEN);
            iCountEntrees += RemplirMenuContextuel(ref contexteMenu, Commun.ResourceLoader.LoadString("IDS_RENDRE_PARAL"), Commun.ResourceLoader.LoadString("IDS_BTN_RENDRE_PARAL"), new onclick_delegate(rendreParallele_Click), enumAction.DIR_PARAL);

            contexteMenu.Items.Add(new ToolStripSeparator());

            iCountEntrees += RemplirMenuContextuel(ref contexteMenu, Commun.ResourceLoader.LoadString("IDS_COUPER_EN_2"), Commun.ResourceLoader.LoadString("IDS_BTN_COUPER_MUR"), new onclick_delegate(btnCouper_Click), enumAction.ADD_POINT_LIGNE);

            contexteMenu.Items.Add(new ToolStripSeparator());

            iCountEntrees += RemplirMenuContextuel(ref contexteMenu, Commun.ResourceLoader.LoadString("IDS_SUPPRIMER"), Commun.ResourceLoader.LoadString("IDS_BTN_SUPP_OBJET"), new onclick_delegate(btnSupprimer_Click), enumAction.SUPPRIMER);

            if (iCountEntrees <= 0)
            {
                return null;
            }

            return contexteMenu;
        }

        private void btnEpaisseur_Click(object sender, EventArgs e)
        {
            if (FormPrincipale.PontTalteNex.GetActionCommande() == enumAction.CHANGE_EPAISSEUR)
            {
                this.ChangerMode(enumAction.MODE_MODIF);
            }
            else
            {
                this.ChangerMode(enumAction.CHANGE_EPAISSEUR);
                Com_Generic.SetNumeric(this.tbDimension, enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(1));
                this.tbDimension.Focus();
            }
        }

        private void btnLongueur_Click(object sender, EventArgs e)
        {
            if (FormPrincipale.PontTalteNex.GetActionCommande() == enumAction.CHANGE_LONGUEUR)
            {
                this.ChangerMode(enumAction.MODE_MODIF);
            }
            else
            {
                this.ChangerMode(enumAction.CHANGE_LONGUEUR);
                Com_Generic.SetNumeric(this.tbDimension, enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(1));
                this.tbDimension.Focus();
            }
        }

        private void tbDimension_Leave(Object bidon1, System.EventArgs bidon2)
        {
            double dTemp;
            if (this.tbDimension.GetValue(out dTemp))
            {						
				dTemp = Unites.UniteCouranteVersDefaut(dTemp, enumTypeUnite.LONGUEUR);

                FormPrincipale.PontTalteNex.SetDoubleCommande(1, dTemp);
                FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT1);
                if (FormPrincipale.PontTalteNex.GetActionCommande() == enumAction.MODE_CREATION)
                {
                    this.m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
                    this.labelAction.Text = this.m_strAction;
                }
            }
        }

        private void tbDimension2_Leave(object sender, EventArgs e)
        {
            double dTemp;
            if (this.tbDimension2.GetValue(out dTemp))
            {
                dTemp = Unites.UniteCouranteVersDefaut(dTemp, enumTypeUnite.LONGUEUR);
                
                FormPrincipale.PontTalteNex.SetDoubleCommande(2, dTemp);
                FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT2);
            }
        }

        private void rendrePerpendiculaire_Click(object sender, EventArgs e)
        {
            if (FormPrincipale.PontTalteNex.GetActionCommande() == enumAction.DIR_PERPEN)
            {
                this.ChangerMode(enumAction.MODE_MODIF);
            }
            else
            {
                this.ChangerMode(enumAction.DIR_PERPEN);
            }
        }

        private void rendreParallele_Click(object sender, EventArgs e)
        {
            if (FormPrincipale.PontTalteNex.GetActionCommande() == enumAction.DIR_PARAL)
            {
                this.ChangerMode(enumAction.MODE_MODIF);
            }
            else
            {
                this.ChangerMode(enumAction.DIR_PARAL);
            }
        }

        private void btnCreerNouveauMur_Click(object sender, EventArgs e)
        {
            if (FormPrincipale.PontTalteNex.GetActionCommande() == enumAction.MODE_CREATION)
            {
                if (FormPrincipale.PontTalteNex.GetIntCommande(2) == 0)
                {
                    this.ChangerMode(enumAction.MODE_MODIF);
                }
                else
                {
                    FormPrincipale.PontTalteNex.SetIntCommande(2, 0); // 0=mur, 1=poteau
                    this.MAJModificationCommande(false);
                }
            }
            else
            {
                FormPrincipale.PontTalteNex.SetIntCommande(2, 0); // 0=mur, 1=poteau
                this.ChangerMode(enumAction.MODE_CREATION);
                Com_Generic.SetNumeric(this.tbDimension, enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(1));
                this.tbDimension.Focus();
            }
        }

        private void btnCreerNouveauPoteau_Click(object sender, EventArgs e)
        {
            if (FormPrincipale.PontTalteNex.GetActionCommande() == enumAction.MODE_CREATION)
            {
                if (FormPrincipale.PontTalteNex.GetIntCommande(2) == 1)
                {
                    this.ChangerMode(enumAction.MODE_MODIF);
                }
                else
                {
                    FormPrincipale.PontTalteNex.SetIntCommande(2, 1); // 0=mur, 1=poteau
                    this.MAJModificationCommande(false);
                }
            }
            else
            {
                FormPrincipale.PontTalteNex.SetIntCommande(2, 1); // 0=mur, 1=poteau
                this.ChangerMode(enumAction.MODE_CREATION);
            }
        }

        private void btnChangerLiaison_Click(object sender, EventArgs e)
        {
            if (FormPrincipale.PontTalteNex.GetActionCommande() == enumAction.FIXATION_MUR)
            {
                this.ChangerMode(enumAction.MODE_MODIF);
            }
            else
            {
                this.ChangerMode(enumAction.FIXATION_MUR);
            }
        }
   
        private void radioButtonL_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bInMAJModificationCommande)
            {
                return;
            }
            RadioButton radio = sender as RadioButton;
            if (radio.Checked)
            {
                FormPrincipale.PontTalteNex.SetIntCommande(1, 0);
                this.m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
                this.labelAction.Text = this.m_strAction;
            }
        }

        private void radioButtonT_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bInMAJModificationCommande)
            {
                return;
            }
            RadioButton radio = sender as RadioButton;
            if (radio.Checked)
            {
                FormPrincipale.PontTalteNex.SetIntCommande(1, 1);
                this.m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
                this.labelAction.Text = this.m_strAction;
            }
        }

        private void radioButtonAT_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bInMAJModificationCommande)
            {
                return;
            }
            RadioButton radio = sender as RadioButton;
            if (radio.Checked)
            {
                FormPrincipale.PontTalteNex.SetIntCommande(1, 2);
                this.m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
                this.labelAction.Text = this.m_strAction;
            }
        }
        
        private void radioButtonSuppLiaison_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bInMAJModificationCommande)
            {
                return;
            }
            RadioButton radio = sender as RadioButton;
            if (radio.Checked)
            {
                FormPrincipale.PontTalteNex.SetIntCommande(1, 3);
                this.InitTypeLiaison();
                this.MAJModificationCommande(false);
            }
        }

        private void Com_MursModif_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                bool bEnable, bCheck;
                this.GetEnableAndCheck(enumAction.SUPPRIMER, out bEnable, out bCheck);
                if (bEnable)
                {
                    this.btnSupprimer_Click(sender, e);
                }
            }
        }
  
        private void btnSupprimer_Click(Object bidon1, System.EventArgs bidon2)
        {
            FormPrincipale.PontTalteNex.SetActionCommande(enumAction.SUPPRIMER);
        }

        private void comboBoxHauteur_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.m_bInMAJModificationCommande)
            {
                if (this.comboBoxHauteur.SelectedIndex == 3)
                {
                    FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLAT);
                    ChangerMode(enumAction.CHANGE_HAUTEUR);
                    this.tbDimension.Focus();
                }
                else if (this.comboBoxHauteur.SelectedIndex == 4)
                {
                    FormPrincipale.PontTalteNex.SetActionCommande(enumAction.RAMPANT);
                    ChangerMode(enumAction.CHANGE_HAUTEUR);
                    this.tbDimension.Focus();
                }
                else
                {
                    FormPrincipale.PontTalteNex.SetIntCommande(4, this.comboBoxHauteur.SelectedIndex);

			        MAJBoutonsCommuns(this.btnValider, this.btnAnnulerTout, this.btnUndo);
                }
            }
        }

        private void buttonChangeType_Click(object sender, EventArgs e)
        {
            int iNbType = FormPrincipale.PontTalteNex.GetIntCommande(5);
            int iTypeActif = FormPrincipale.PontTalteNex.GetIntCommande(6);
            for (int i = 0; i < iNbType; i++)
            {
                ToolStripMenuItem menuItemType = this.contextMenuStripTypeMur.Items[i] as ToolStripMenuItem;
                if (i == iTypeActif)
                {
                    menuItemType.Checked = true;
                }
                else
                {
                    menuItemType.Checked = false;
                }
            }
            this.contextMenuStripTypeMur.Show(this.buttonChangeType, new Point(this.buttonChangeType.Width, 0));
        }

        private void menuChangeType_Click(Object sender, System.EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null)
            {
                int iType = (int)item.Tag;
                FormPrincipale.PontTalteNex.SetIntCommande(6, iType);

                this.ModifTypeMur();
                MAJBoutonsCommuns(this.btnValider, this.btnAnnulerTout, this.btnUndo);
            }
        }

        #endregion

		private void btnCouper_Click(object sender, EventArgs e)
		{
			if (FormPrincipale.PontTalteNex.GetActionCommande() == enumAction.ADD_POINT_LIGNE)
			{
				this.ChangerMode(enumAction.MODE_MODIF);
			}
			else
			{
				this.ChangerMode(enumAction.ADD_POINT_LIGNE);
			}
		}

        private void btnUndo_Click(object sender, EventArgs e)
        {
            FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
        }

        private void btnAnnulerTout_Click(object sender, EventArgs e)
        {
            FinCommandeOuUndo(new EventHandler(this.btnUndo_Click), this.btnUndo.Text);
        }

        private void btnValider_Click(object sender, EventArgs e)
        {
            FormPrincipale.THIS.FinCommande(true, false);
        }
	}
}
