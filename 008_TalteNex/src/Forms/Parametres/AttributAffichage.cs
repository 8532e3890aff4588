using System;
using System.Drawing;
using System.Windows.Forms;
using TalteNex.Graphic;

namespace TalteNex.Forms.Parametres
{
	/// <summary>
	/// Display attributes of the selected labels, or of the zone legend of a view: colour of the
	/// object, background colour of the texts, transparency, font and size, frame, link (labels)
	/// or title (legend). FormPrincipale reads the controls back after OK.
	/// </summary>
	public class AttributAffichage : System.Windows.Forms.Form
	{
		public BoutonCouleur radColorBoxObjet;
		public BoutonCouleur radColorBoxFondTextes;
		public System.Windows.Forms.CheckBox checkBoxTransparent;
		public Telerik.WinControls.UI.RadFontDropDownList radFontDropDownList;
		public System.Windows.Forms.NumericUpDown numericUpDownTaille;
		public System.Windows.Forms.CheckBox checkBoxDessinLien;
		public System.Windows.Forms.CheckBox checkBoxDessinCadre;
		public System.Windows.Forms.TextBox textBoxTexte;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label labelTexte;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// Labels. bFondDessine is the engine's background flag: the transparent box shows its
		/// opposite, and the caller sends the opposite back.
		/// </summary>
		public AttributAffichage( Color couleurObjet, Color couleurFondTextes, bool bFondDessine, string strFonte, int iTaille, bool bAvecLien, bool bAvecCadre )
		{
			InitializeComponent();
			Initialiser( couleurObjet, couleurFondTextes, bFondDessine, strFonte, iTaille, bAvecCadre );
			this.checkBoxDessinLien.Checked = bAvecLien;
			this.labelTexte.Visible = false;
			this.textBoxTexte.Visible = false;
		}

		/// <summary>
		/// Legends: no link, but a text (the legend title) under strLibelleTexte.
		/// </summary>
		public AttributAffichage( Color couleurObjet, Color couleurFondTextes, bool bFondDessine, string strFonte, int iTaille, bool bAvecCadre, string strLibelleTexte, string strTexte )
		{
			InitializeComponent();
			Initialiser( couleurObjet, couleurFondTextes, bFondDessine, strFonte, iTaille, bAvecCadre );
			this.checkBoxDessinLien.Visible = false;
			this.labelTexte.Text = strLibelleTexte;
			this.textBoxTexte.Text = strTexte;
		}

		private void Initialiser( Color couleurObjet, Color couleurFondTextes, bool bFondDessine, string strFonte, int iTaille, bool bAvecCadre )
		{
			this.radColorBoxObjet.Value = couleurObjet;
			this.radColorBoxFondTextes.Value = couleurFondTextes;
			this.checkBoxTransparent.Checked = !bFondDessine;
			this.radColorBoxFondTextes.Enabled = bFondDessine;
			this.radFontDropDownList.SelectedFont = strFonte;
			if( string.IsNullOrEmpty( this.radFontDropDownList.SelectedFont ) )
				this.radFontDropDownList.SelectedFont = "Arial";
			this.numericUpDownTaille.Value = Math.Max( this.numericUpDownTaille.Minimum, Math.Min( this.numericUpDownTaille.Maximum, iTaille ) );
			this.checkBoxDessinCadre.Checked = bAvecCadre;
		}

		private void checkBoxTransparent_CheckedChanged( object sender, EventArgs e )
		{
			this.radColorBoxFondTextes.Enabled = !this.checkBoxTransparent.Checked;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.radColorBoxObjet = new TalteNex.Forms.Parametres.BoutonCouleur();
			this.label2 = new System.Windows.Forms.Label();
			this.radColorBoxFondTextes = new TalteNex.Forms.Parametres.BoutonCouleur();
			this.checkBoxTransparent = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.radFontDropDownList = new Telerik.WinControls.UI.RadFontDropDownList();
			this.label4 = new System.Windows.Forms.Label();
			this.numericUpDownTaille = new System.Windows.Forms.NumericUpDown();
			this.checkBoxDessinCadre = new System.Windows.Forms.CheckBox();
			this.checkBoxDessinLien = new System.Windows.Forms.CheckBox();
			this.labelTexte = new System.Windows.Forms.Label();
			this.textBoxTexte = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTaille)).BeginInit();
			this.SuspendLayout();
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 18);
			this.label1.Name = "label1";
			this.label1.Text = "Couleur de l'objet :";
			//
			// radColorBoxObjet
			//
			this.radColorBoxObjet.Location = new System.Drawing.Point(170, 14);
			this.radColorBoxObjet.Name = "radColorBoxObjet";
			this.radColorBoxObjet.Size = new System.Drawing.Size(60, 22);
			this.radColorBoxObjet.TabIndex = 0;
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 48);
			this.label2.Name = "label2";
			this.label2.Text = "Couleur du fond des textes :";
			//
			// radColorBoxFondTextes
			//
			this.radColorBoxFondTextes.Location = new System.Drawing.Point(170, 44);
			this.radColorBoxFondTextes.Name = "radColorBoxFondTextes";
			this.radColorBoxFondTextes.Size = new System.Drawing.Size(60, 22);
			this.radColorBoxFondTextes.TabIndex = 1;
			//
			// checkBoxTransparent
			//
			this.checkBoxTransparent.AutoSize = true;
			this.checkBoxTransparent.Location = new System.Drawing.Point(245, 47);
			this.checkBoxTransparent.Name = "checkBoxTransparent";
			this.checkBoxTransparent.TabIndex = 2;
			this.checkBoxTransparent.Text = "Transparent";
			this.checkBoxTransparent.UseVisualStyleBackColor = true;
			this.checkBoxTransparent.CheckedChanged += new System.EventHandler(this.checkBoxTransparent_CheckedChanged);
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 80);
			this.label3.Name = "label3";
			this.label3.Text = "Police :";
			//
			// radFontDropDownList
			//
			this.radFontDropDownList.Location = new System.Drawing.Point(170, 76);
			this.radFontDropDownList.Name = "radFontDropDownList";
			this.radFontDropDownList.Size = new System.Drawing.Size(180, 21);
			this.radFontDropDownList.TabIndex = 3;
			//
			// label4
			//
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 110);
			this.label4.Name = "label4";
			this.label4.Text = "Taille :";
			//
			// numericUpDownTaille
			//
			this.numericUpDownTaille.Location = new System.Drawing.Point(170, 107);
			this.numericUpDownTaille.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
			this.numericUpDownTaille.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownTaille.Name = "numericUpDownTaille";
			this.numericUpDownTaille.Size = new System.Drawing.Size(60, 20);
			this.numericUpDownTaille.TabIndex = 4;
			this.numericUpDownTaille.Value = new decimal(new int[] { 12, 0, 0, 0 });
			//
			// checkBoxDessinCadre
			//
			this.checkBoxDessinCadre.AutoSize = true;
			this.checkBoxDessinCadre.Location = new System.Drawing.Point(15, 140);
			this.checkBoxDessinCadre.Name = "checkBoxDessinCadre";
			this.checkBoxDessinCadre.TabIndex = 5;
			this.checkBoxDessinCadre.Text = "Dessiner un cadre";
			this.checkBoxDessinCadre.UseVisualStyleBackColor = true;
			//
			// checkBoxDessinLien
			//
			this.checkBoxDessinLien.AutoSize = true;
			this.checkBoxDessinLien.Location = new System.Drawing.Point(180, 140);
			this.checkBoxDessinLien.Name = "checkBoxDessinLien";
			this.checkBoxDessinLien.TabIndex = 6;
			this.checkBoxDessinLien.Text = "Dessiner le lien vers l'objet";
			this.checkBoxDessinLien.UseVisualStyleBackColor = true;
			//
			// labelTexte
			//
			this.labelTexte.AutoSize = true;
			this.labelTexte.Location = new System.Drawing.Point(12, 172);
			this.labelTexte.Name = "labelTexte";
			//
			// textBoxTexte
			//
			this.textBoxTexte.Location = new System.Drawing.Point(170, 169);
			this.textBoxTexte.Name = "textBoxTexte";
			this.textBoxTexte.Size = new System.Drawing.Size(180, 20);
			this.textBoxTexte.TabIndex = 7;
			//
			// btnOk
			//
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(90, 206);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(85, 25);
			this.btnOk.TabIndex = 8;
			this.btnOk.Text = "OK";
			//
			// btnCancel
			//
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(195, 206);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(85, 25);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Annuler";
			//
			// AttributAffichage
			//
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(370, 244);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.radColorBoxObjet);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.radColorBoxFondTextes);
			this.Controls.Add(this.checkBoxTransparent);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.radFontDropDownList);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.numericUpDownTaille);
			this.Controls.Add(this.checkBoxDessinCadre);
			this.Controls.Add(this.checkBoxDessinLien);
			this.Controls.Add(this.labelTexte);
			this.Controls.Add(this.textBoxTexte);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AttributAffichage";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Attributs d'affichage";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTaille)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}

	/// <summary>
	/// A button that shows a colour and opens the colour picker (Couleur.DialogChooseColor) when
	/// clicked; Value is the colour.
	/// </summary>
	public class BoutonCouleur : System.Windows.Forms.Button
	{
		public Color Value
		{
			get { return this.BackColor; }
			set { this.BackColor = value; }
		}

		protected override void OnClick( EventArgs e )
		{
			base.OnClick( e );
			Color? c = Couleur.DialogChooseColor( false, this.Value );
			if( c != null )
				this.Value = c.Value;
		}
	}
}
