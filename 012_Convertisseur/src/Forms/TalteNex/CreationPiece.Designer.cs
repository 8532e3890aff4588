namespace Convertisseur.Forms.TalteNex
{
    partial class CreationPiece
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreationPiece));
            this.label1 = new System.Windows.Forms.Label();
            this.buttonAnnuler = new System.Windows.Forms.Button();
            this.buttonSuivant = new System.Windows.Forms.Button();
            this.comboPiece = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBoxPiece = new System.Windows.Forms.GroupBox();
            this.btnDescriptionPiece = new System.Windows.Forms.Button();
            this.numEditHauteur = new Commun.XD2Components.Controls.NumericEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnFermerContour = new System.Windows.Forms.Button();
            this.labelContour = new System.Windows.Forms.Label();
            this.btnDeselect = new System.Windows.Forms.Button();
            this.groupBoxPiece.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            this.label1.TabIndex = 5;
            this.label1.Text = "Création d\'une pièce";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonAnnuler
            // 
            this.buttonAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnnuler.Image = ((System.Drawing.Image)(resources.GetObject("buttonAnnuler.Image")));
            this.buttonAnnuler.Location = new System.Drawing.Point(16, 269);
            this.buttonAnnuler.Name = "buttonAnnuler";
            this.buttonAnnuler.Size = new System.Drawing.Size(100, 37);
            this.buttonAnnuler.TabIndex = 3;
            this.buttonAnnuler.Text = " Annuler";
            this.buttonAnnuler.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAnnuler.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonAnnuler.UseVisualStyleBackColor = true;
            this.buttonAnnuler.Click += new System.EventHandler(this.buttonAnnuler_Click);
            // 
            // buttonSuivant
            // 
            this.buttonSuivant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSuivant.Image = ((System.Drawing.Image)(resources.GetObject("buttonSuivant.Image")));
            this.buttonSuivant.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonSuivant.Location = new System.Drawing.Point(132, 269);
            this.buttonSuivant.Name = "buttonSuivant";
            this.buttonSuivant.Size = new System.Drawing.Size(100, 37);
            this.buttonSuivant.TabIndex = 4;
            this.buttonSuivant.Text = " Valider";
            this.buttonSuivant.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSuivant.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSuivant.UseVisualStyleBackColor = true;
            this.buttonSuivant.Click += new System.EventHandler(this.buttonSuivant_Click);
            // 
            // comboPiece
            // 
            this.comboPiece.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboPiece.FormattingEnabled = true;
            this.comboPiece.Location = new System.Drawing.Point(101, 34);
            this.comboPiece.Name = "comboPiece";
            this.comboPiece.Size = new System.Drawing.Size(131, 21);
            this.comboPiece.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(6, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "Pièce :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBoxPiece
            // 
            this.groupBoxPiece.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPiece.Controls.Add(this.btnDescriptionPiece);
            this.groupBoxPiece.Controls.Add(this.numEditHauteur);
            this.groupBoxPiece.Controls.Add(this.label5);
            this.groupBoxPiece.Location = new System.Drawing.Point(9, 61);
            this.groupBoxPiece.Name = "groupBoxPiece";
            this.groupBoxPiece.Size = new System.Drawing.Size(229, 80);
            this.groupBoxPiece.TabIndex = 1;
            this.groupBoxPiece.TabStop = false;
            this.groupBoxPiece.Text = "La pièce ";
            // 
            // btnDescriptionPiece
            // 
            this.btnDescriptionPiece.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDescriptionPiece.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDescriptionPiece.Location = new System.Drawing.Point(9, 42);
            this.btnDescriptionPiece.Name = "btnDescriptionPiece";
            this.btnDescriptionPiece.Size = new System.Drawing.Size(210, 29);
            this.btnDescriptionPiece.TabIndex = 3;
            this.btnDescriptionPiece.Text = "Ajouter une description   >>";
            this.btnDescriptionPiece.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDescriptionPiece.UseVisualStyleBackColor = true;
            this.btnDescriptionPiece.Click += new System.EventHandler(this.btnDescriptionPiece_Click);
            // 
            // numEditHauteur
            // 
            this.numEditHauteur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.numEditHauteur.Location = new System.Drawing.Point(150, 16);
            this.numEditHauteur.Name = "numEditHauteur";
            this.numEditHauteur.Size = new System.Drawing.Size(60, 20);
            this.numEditHauteur.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(12, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(132, 16);
            this.label5.TabIndex = 1;
            this.label5.Text = "Hauteur plafond :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnFermerContour);
            this.groupBox1.Controls.Add(this.labelContour);
            this.groupBox1.Controls.Add(this.btnDeselect);
            this.groupBox1.Location = new System.Drawing.Point(9, 147);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(229, 110);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Contour pièce";
            // 
            // btnFermerContour
            // 
            this.btnFermerContour.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFermerContour.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFermerContour.Location = new System.Drawing.Point(9, 72);
            this.btnFermerContour.Name = "btnFermerContour";
            this.btnFermerContour.Size = new System.Drawing.Size(210, 29);
            this.btnFermerContour.TabIndex = 2;
            this.btnFermerContour.Text = "Fermer le contour";
            this.btnFermerContour.UseVisualStyleBackColor = true;
            this.btnFermerContour.Click += new System.EventHandler(this.btnFermerContour_Click);
            // 
            // labelContour
            // 
            this.labelContour.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelContour.Location = new System.Drawing.Point(6, 17);
            this.labelContour.Name = "labelContour";
            this.labelContour.Size = new System.Drawing.Size(210, 17);
            this.labelContour.TabIndex = 0;
            this.labelContour.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnDeselect
            // 
            this.btnDeselect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeselect.Image = ((System.Drawing.Image)(resources.GetObject("btnDeselect.Image")));
            this.btnDeselect.Location = new System.Drawing.Point(9, 37);
            this.btnDeselect.Name = "btnDeselect";
            this.btnDeselect.Size = new System.Drawing.Size(210, 29);
            this.btnDeselect.TabIndex = 1;
            this.btnDeselect.Text = "  Annuler sélection";
            this.btnDeselect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeselect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDeselect.UseVisualStyleBackColor = true;
            this.btnDeselect.Click += new System.EventHandler(this.btnDeselect_Click);
            // 
            // CreationPiece
            // 
            this.AcceptButton = this.buttonSuivant;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAnnuler;
            this.ClientSize = new System.Drawing.Size(250, 500);
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxPiece);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.comboPiece);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonSuivant);
            this.Controls.Add(this.buttonAnnuler);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreationPiece";
            this.ShowInTaskbar = false;
            this.Text = "Projet Viz\'All";
            this.groupBoxPiece.ResumeLayout(false);
            this.groupBoxPiece.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonAnnuler;
        private System.Windows.Forms.Button buttonSuivant;
        private System.Windows.Forms.ComboBox comboPiece;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBoxPiece;
        private Commun.XD2Components.Controls.NumericEdit numEditHauteur;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnDeselect;
        private System.Windows.Forms.Label labelContour;
        private System.Windows.Forms.Button btnFermerContour;
        private System.Windows.Forms.Button btnDescriptionPiece;
    }
}
