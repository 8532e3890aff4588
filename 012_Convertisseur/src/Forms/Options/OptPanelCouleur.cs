/*
 * Edits three display colours: selection, selection in the menu, and background. Each colour is
 * held as the BackColor of its own button. The constructor loads them as ARGB integers from the
 * Couleur section of the profile, Color_Click changes one through a colour dialog, and Defaut
 * restores the built-in colours. Close writes the three button colours back, and nothing is saved
 * before Close runs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Commun;
using Commun.Various;
using Commun.Various.AppSettings.Profile;
using Convertisseur.Main;

namespace Convertisseur.Forms.Options
{
	/// <summary>
	/// Description résumée de OptPanelCouleur.
	/// </summary>
	public class OptPanelCouleur : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label2;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ColorDialog colorDialog;
		/// <summary>
		/// The BackColor of these three buttons is the panel's only state and is exactly what Close
		/// saves.
		/// </summary>
		private System.Windows.Forms.Button btnElementSelect;
		private System.Windows.Forms.Button btnFond;
		private Label label1;
		private Button btnElementSelectMenu;
		private Label label3;
		
		public OptPanelCouleur()
		{
			// Requis pour la prise en charge du Concepteur Windows Forms
			InitializeComponent();
			// Colours are stored as 32-bit ARGB integers, and the defaults match Defaut. For
			// example, Color.Red.ToArgb() is 0xFFFF0000, which is stored as -65536.
			int couleur = ((Profile)Program.IniParam).GetValue("Couleur", "Selection", Color.Red.ToArgb());
			btnElementSelect.BackColor = Color.FromArgb(couleur);
			couleur = ((Profile)Program.IniParam).GetValue("Couleur", "SelectionMenu", Color.Chartreuse.ToArgb());
			btnElementSelectMenu.BackColor = Color.FromArgb(couleur);
			couleur = ((Profile)Program.IniParam).GetValue("Couleur", "Fond", Color.White.ToArgb());
			btnFond.BackColor = Color.FromArgb(couleur);
		}
		public void Defaut()
		{
			btnElementSelect.BackColor = Color.Red;
			btnElementSelectMenu.BackColor = Color.Chartreuse;
			btnFond.BackColor = Color.White;
		}
		public void Close()
		{
			((Profile)Program.IniParam).SetValue("Couleur", "Selection", btnElementSelect.BackColor.ToArgb());
			((Profile)Program.IniParam).SetValue("Couleur", "SelectionMenu", btnElementSelectMenu.BackColor.ToArgb());
			((Profile)Program.IniParam).SetValue("Couleur", "Fond", btnFond.BackColor.ToArgb());
		}

		/// <summary>
		/// Shared by all three buttons. The dialog opens on the button's current colour, and only
		/// OK replaces it, so Cancel leaves the colour unchanged.
		/// </summary>
		private void Color_Click(object sender, System.EventArgs e)
		{
			Button but = sender as Button;
			if(but != null)
			{
				colorDialog.Color = but.BackColor;
				if(colorDialog.ShowDialog(this) == DialogResult.OK)
				{
					but.BackColor = colorDialog.Color;
				}
			}
		}
		
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
            {
                if ( components != null )
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur de composants
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.label2 = new System.Windows.Forms.Label();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.btnElementSelect = new System.Windows.Forms.Button();
			this.btnFond = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.btnElementSelectMenu = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(225, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Les éléments sélectionnés :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btnElementSelect
			// 
			this.btnElementSelect.BackColor = System.Drawing.Color.Red;
			this.btnElementSelect.Location = new System.Drawing.Point(255, 14);
			this.btnElementSelect.Name = "btnElementSelect";
			this.btnElementSelect.Size = new System.Drawing.Size(69, 25);
			this.btnElementSelect.TabIndex = 0;
			this.btnElementSelect.UseVisualStyleBackColor = false;
			this.btnElementSelect.Click += new System.EventHandler(this.Color_Click);
			// 
			// btnFond
			// 
			this.btnFond.BackColor = System.Drawing.Color.White;
			this.btnFond.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnFond.Location = new System.Drawing.Point(255, 76);
			this.btnFond.Name = "btnFond";
			this.btnFond.Size = new System.Drawing.Size(69, 25);
			this.btnFond.TabIndex = 2;
			this.btnFond.UseVisualStyleBackColor = false;
			this.btnFond.Click += new System.EventHandler(this.Color_Click);
			// 
			// label1
			// 
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(24, 82);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(225, 13);
			this.label1.TabIndex = 5;
			this.label1.Text = "Le fond :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btnElementSelectMenu
			// 
			this.btnElementSelectMenu.BackColor = System.Drawing.Color.Chartreuse;
			this.btnElementSelectMenu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnElementSelectMenu.Location = new System.Drawing.Point(255, 45);
			this.btnElementSelectMenu.Name = "btnElementSelectMenu";
			this.btnElementSelectMenu.Size = new System.Drawing.Size(69, 25);
			this.btnElementSelectMenu.TabIndex = 1;
			this.btnElementSelectMenu.UseVisualStyleBackColor = false;
			this.btnElementSelectMenu.Click += new System.EventHandler(this.Color_Click);
			// 
			// label3
			// 
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point(24, 51);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(225, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "L\'élément sélectionné dans le menu :";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// OptPanelCouleur
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnElementSelectMenu);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btnFond);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnElementSelect);
			this.Controls.Add(this.label2);
			this.Name = "OptPanelCouleur";
			this.Size = new System.Drawing.Size(441, 258);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
