/*
 * Edits the general selection settings: click tolerance, selection-menu transparency, thick
 * selection lines, the help balloon and the selection technique. The constructor reads them from
 * the General section of the profile, except the technique, which comes from
 * DefaultSettings.selectionTechnique. Close clamps the values, writes them back and also updates
 * DefaultSettings. Defaut only changes the controls, so its values take effect when Close runs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Commun;
using Convertisseur.Main;
using GenericEngine;

namespace Convertisseur.Forms.Options
{
	/// <summary>
	/// Description résumée de OptPanelGeneral.
	/// </summary>
	public class OptPanelGeneral : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox groupBoxSelect;
		private System.Windows.Forms.NumericUpDown numericUpDownTolClic;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TrackBar trackBarTransp;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox checkBoxEpais;
		private System.Windows.Forms.CheckBox checkBoxAffAide;
		private System.Windows.Forms.RadioButton radioButtonSelectBuffer;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.RadioButton radioButtonSelectOpenGL;

		public OptPanelGeneral()
		{
			// Requis pour la prise en charge du Concepteur Windows Forms
			InitializeComponent();

			// The stored value is clamped to the control's range of 1 to 50, because
			// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum. A
			// stored 80 becomes 50, and a stored 0 becomes 1.
			decimal tol = ((Commun.Various.AppSettings.Profile.Profile)Program.IniParam).GetValue("General", 
				"ToleranceClic", 8);
			if(tol < 1)
				tol = 1;
			else if(tol > 50)
				tol = 50;
			numericUpDownTolClic.Value = tol;
			// The same guard applies to the track bar, whose range is 0 to 9 (Maximum set to 9,
			// Minimum left at 0). A stored 12 becomes 9, and a stored -1 becomes 0.
			int transp = ((Commun.Various.AppSettings.Profile.Profile)Program.IniParam).GetValue("General", 
				"Transparence", 2);
			if(transp < 0)
				transp = 0;
			else if(transp > 9)
				transp = 9;
			trackBarTransp.Value = transp;
			checkBoxEpais.Checked = ((Commun.Various.AppSettings.Profile.Profile)Program.IniParam).GetValue("General", 
				"TraitEpais", true);

			checkBoxAffAide.Checked = ((Commun.Various.AppSettings.Profile.Profile)Program.IniParam).GetValue("General", 
				"AffAide", true);

			// The mode shown comes from DefaultSettings, not from the SelectionOpenGL key that
			// Close writes. Any technique other than OpenGL_Select shows as Buffer.
			bool opengl = DefaultSettings.selectionTechnique == SelectionTechnique.OpenGL_Select;
			radioButtonSelectOpenGL.Checked = opengl;
			radioButtonSelectBuffer.Checked = !opengl;
		}
		/// <summary>
		/// Resets tolerance, transparency and selection mode only; the two check boxes keep their
		/// current state.
		/// </summary>
		public void Defaut()
		{
			numericUpDownTolClic.Value = 8;
			trackBarTransp.Value = 2;
			radioButtonSelectOpenGL.Checked = false;
			radioButtonSelectBuffer.Checked = true;
		}
		public void Close()
		{
			decimal tol = numericUpDownTolClic.Value;
			if(tol < 1)
				tol = 1;
			else if(tol > 50)
				tol = 50;
			((Commun.Various.AppSettings.Profile.Profile)Program.IniParam).SetValue("General", 
				"ToleranceClic", tol);
			int transp = trackBarTransp.Value;
			if(transp < 0)
				transp = 0;
			else if(transp > 9)
				transp = 9;
			((Commun.Various.AppSettings.Profile.Profile)Program.IniParam).SetValue("General", "Transparence", 
				transp);
			((Commun.Various.AppSettings.Profile.Profile)Program.IniParam).SetValue("General", "TraitEpais", 
				checkBoxEpais.Checked);

			((Commun.Various.AppSettings.Profile.Profile)Program.IniParam).SetValue("General", "AffAide", 
				checkBoxAffAide.Checked);
			// Only two techniques are ever written: OpenGL_Select when the OpenGL button is
			// checked, otherwise FBO_Buffer. The choice goes into DefaultSettings at once and is
			// also saved in the profile as a boolean.
			if(radioButtonSelectOpenGL.Checked)
				DefaultSettings.selectionTechnique = SelectionTechnique.OpenGL_Select;
			else
				DefaultSettings.selectionTechnique = SelectionTechnique.FBO_Buffer;

			((Commun.Various.AppSettings.Profile.Profile)Program.IniParam).SetValue("General", "SelectionOpenGL", 
				radioButtonSelectOpenGL.Checked);
		}
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.groupBoxSelect = new System.Windows.Forms.GroupBox();
			this.radioButtonSelectOpenGL = new System.Windows.Forms.RadioButton();
			this.radioButtonSelectBuffer = new System.Windows.Forms.RadioButton();
			this.label5 = new System.Windows.Forms.Label();
			this.checkBoxAffAide = new System.Windows.Forms.CheckBox();
			this.checkBoxEpais = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.trackBarTransp = new System.Windows.Forms.TrackBar();
			this.numericUpDownTolClic = new System.Windows.Forms.NumericUpDown();
			this.groupBoxSelect.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarTransp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTolClic)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 47);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(177, 13);
			this.label1.TabIndex = 7;
			this.label1.Text = "Tolérance du clique : ";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// groupBoxSelect
			// 
			this.groupBoxSelect.Controls.Add(this.radioButtonSelectOpenGL);
			this.groupBoxSelect.Controls.Add(this.radioButtonSelectBuffer);
			this.groupBoxSelect.Controls.Add(this.label5);
			this.groupBoxSelect.Controls.Add(this.checkBoxAffAide);
			this.groupBoxSelect.Controls.Add(this.checkBoxEpais);
			this.groupBoxSelect.Controls.Add(this.label4);
			this.groupBoxSelect.Controls.Add(this.label3);
			this.groupBoxSelect.Controls.Add(this.label2);
			this.groupBoxSelect.Controls.Add(this.trackBarTransp);
			this.groupBoxSelect.Controls.Add(this.numericUpDownTolClic);
			this.groupBoxSelect.Controls.Add(this.label1);
			this.groupBoxSelect.Location = new System.Drawing.Point(13, 3);
			this.groupBoxSelect.Name = "groupBoxSelect";
			this.groupBoxSelect.Size = new System.Drawing.Size(416, 172);
			this.groupBoxSelect.TabIndex = 0;
			this.groupBoxSelect.TabStop = false;
			this.groupBoxSelect.Text = "Sélection d\'un élément";
			// 
			// radioButtonSelectOpenGL
			// 
			this.radioButtonSelectOpenGL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioButtonSelectOpenGL.Location = new System.Drawing.Point(280, 20);
			this.radioButtonSelectOpenGL.Name = "radioButtonSelectOpenGL";
			this.radioButtonSelectOpenGL.Size = new System.Drawing.Size(73, 18);
			this.radioButtonSelectOpenGL.TabIndex = 1;
			this.radioButtonSelectOpenGL.Text = "OpenGL";
			this.radioButtonSelectOpenGL.UseVisualStyleBackColor = true;
			// 
			// radioButtonSelectBuffer
			// 
			this.radioButtonSelectBuffer.Checked = true;
			this.radioButtonSelectBuffer.Location = new System.Drawing.Point(201, 20);
			this.radioButtonSelectBuffer.Name = "radioButtonSelectBuffer";
			this.radioButtonSelectBuffer.Size = new System.Drawing.Size(73, 18);
			this.radioButtonSelectBuffer.TabIndex = 0;
			this.radioButtonSelectBuffer.TabStop = true;
			this.radioButtonSelectBuffer.Text = "Buffer";
			this.radioButtonSelectBuffer.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(13, 20);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(180, 16);
			this.label5.TabIndex = 6;
			this.label5.Text = "Mode de sélection :";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// checkBoxAffAide
			// 
			this.checkBoxAffAide.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxAffAide.Location = new System.Drawing.Point(13, 141);
			this.checkBoxAffAide.Name = "checkBoxAffAide";
			this.checkBoxAffAide.Size = new System.Drawing.Size(397, 24);
			this.checkBoxAffAide.TabIndex = 5;
			this.checkBoxAffAide.Text = "Afficher la bulle d\'aide à chaque changement de contexte";
			this.checkBoxAffAide.UseVisualStyleBackColor = true;
			// 
			// checkBoxEpais
			// 
			this.checkBoxEpais.Location = new System.Drawing.Point(13, 121);
			this.checkBoxEpais.Name = "checkBoxEpais";
			this.checkBoxEpais.Size = new System.Drawing.Size(397, 20);
			this.checkBoxEpais.TabIndex = 4;
			this.checkBoxEpais.Text = "Dessiner la sélection en trait plus épais";
			this.checkBoxEpais.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label4.Location = new System.Drawing.Point(346, 97);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 13);
			this.label4.TabIndex = 10;
			this.label4.Text = "Transparent";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(183, 97);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(45, 13);
			this.label3.TabIndex = 9;
			this.label3.Text = "Opaque";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 74);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(183, 13);
			this.label2.TabIndex = 8;
			this.label2.Text = "Transparence du menu de sélection :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// trackBarTransp
			// 
			this.trackBarTransp.Location = new System.Drawing.Point(191, 70);
			this.trackBarTransp.Maximum = 9;
			this.trackBarTransp.Name = "trackBarTransp";
			this.trackBarTransp.Size = new System.Drawing.Size(219, 45);
			this.trackBarTransp.TabIndex = 3;
			this.trackBarTransp.TickStyle = System.Windows.Forms.TickStyle.None;
			// 
			// numericUpDownTolClic
			// 
			this.numericUpDownTolClic.Location = new System.Drawing.Point(199, 45);
			this.numericUpDownTolClic.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.numericUpDownTolClic.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownTolClic.Name = "numericUpDownTolClic";
			this.numericUpDownTolClic.Size = new System.Drawing.Size(53, 20);
			this.numericUpDownTolClic.TabIndex = 2;
			this.numericUpDownTolClic.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// OptPanelGeneral
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxSelect);
			this.Name = "OptPanelGeneral";
			this.Size = new System.Drawing.Size(441, 258);
			this.groupBoxSelect.ResumeLayout(false);
			this.groupBoxSelect.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarTransp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTolClic)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
