/*
 * Hosts the general and colour option panels as two tabs and saves both when the dialog closes.
 * Enter and Escape both trigger the single Fermer button, whose result is OK. FormClosing then
 * calls each panel's Close to store its values before disposing the panel, so every way of closing
 * the dialog saves. The default-values button only resets the panels' controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Commun;

namespace Convertisseur.Forms.Options
{
	#region Class Options
	/// <summary>
	/// Description résumée de Options.
	/// </summary>
	public class Options : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonFermer;
		private OptPanelGeneral		m_panelGeneral;
		private OptPanelCouleur		m_panelCouleur;
		private Crownwood.DotNetMagic.Controls.TabControl tabControl;
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonDefaut;
		/// <summary>
		/// Constructeur
		/// </summary>
		public Options()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();

			// The panels are created in code after InitializeComponent. Each is wrapped in a
			// DotNetMagic tab page titled from resources, with an icon taken from the assembly's
			// embedded bitmaps.
			m_panelGeneral = new OptPanelGeneral();
			Crownwood.DotNetMagic.Controls.TabPage page = new Crownwood.DotNetMagic.Controls.TabPage
				(ResourceLoader.LoadString("IDS_GENERAL"), m_panelGeneral, Commun.ImageProvider.GetBitmap("Resource_Files.Bitmaps.General.png", System.Reflection.Assembly.GetExecutingAssembly())
				);
			tabControl.TabPages.Add(page);

			m_panelCouleur = new OptPanelCouleur();
			page = new Crownwood.DotNetMagic.Controls.TabPage
				(ResourceLoader.LoadString("IDS_COULEURS"), m_panelCouleur, Commun.ImageProvider.GetBitmap("Resource_Files.Bitmaps.Color.png", System.Reflection.Assembly.GetExecutingAssembly())
				);
			tabControl.TabPages.Add(page);
		}
		private void Options_Load(object sender, System.EventArgs e)
		{
			m_panelGeneral.Font = this.Font;
			m_panelCouleur.Font = this.Font;
		}
		private void Options_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Close must run before Dispose, because Close reads the panel's controls to write
			// their values to the profile. There is no path that discards changes.
			m_panelGeneral.Close();
			m_panelGeneral.Dispose();
			m_panelCouleur.Close();
			m_panelCouleur.Dispose();
		}
		private void buttonDefaut_Click(object sender, System.EventArgs e)
		{
			m_panelGeneral.Defaut();
			m_panelCouleur.Defaut();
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
			this.buttonFermer = new System.Windows.Forms.Button();
			this.tabControl = new Crownwood.DotNetMagic.Controls.TabControl();
			this.buttonDefaut = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonFermer
			// 
			this.buttonFermer.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonFermer.Location = new System.Drawing.Point(354, 266);
			this.buttonFermer.Name = "buttonFermer";
			this.buttonFermer.Size = new System.Drawing.Size(75, 27);
			this.buttonFermer.TabIndex = 0;
			this.buttonFermer.Text = "Fermer";
			this.buttonFermer.UseVisualStyleBackColor = true;
			// 
			// tabControl
			// 
			this.tabControl.AllowDragReorder = false;
			this.tabControl.AllowDrop = false;
			this.tabControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.OfficeDockSides = false;
			this.tabControl.OfficeHeaderBorder = true;
			this.tabControl.PositionTop = true;
			this.tabControl.ShowDropSelect = false;
			this.tabControl.Size = new System.Drawing.Size(437, 258);
			this.tabControl.TabIndex = 2;
			this.tabControl.TextTips = true;
			// 
			// buttonDefaut
			// 
			this.buttonDefaut.Location = new System.Drawing.Point(12, 266);
			this.buttonDefaut.Name = "buttonDefaut";
			this.buttonDefaut.Size = new System.Drawing.Size(166, 27);
			this.buttonDefaut.TabIndex = 1;
			this.buttonDefaut.Text = "Valeurs par défaut";
			this.buttonDefaut.UseVisualStyleBackColor = true;
			this.buttonDefaut.Click += new System.EventHandler(this.buttonDefaut_Click);
			// 
			// Options
			// 
			this.AcceptButton = this.buttonFermer;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonFermer;
			this.ClientSize = new System.Drawing.Size(437, 299);
			this.ControlBox = false;
			this.Controls.Add(this.buttonDefaut);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.buttonFermer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "Options";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Options_FormClosing);
			this.Load += new System.EventHandler(this.Options_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
	#endregion
}
