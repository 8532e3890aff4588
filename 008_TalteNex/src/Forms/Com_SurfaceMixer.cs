/*
 * Panel for either grouping pieces or deleting an existing grouping, driven by the command reached
 * through FormPrincipale.PontTalteNex. The two radio buttons set the command's action and swap two
 * group boxes that share one spot; the delete list is filled from the command's count and strings.
 * virtualModificationCommande copies the command state back into the controls, guarded against
 * nested entry, and Valider or Annuler ends the command through FormPrincipale.THIS.FinCommande.
 */
using System.Drawing;
using System.Windows.Forms;
using VizaLien;

namespace TalteNex.Forms
{
	public class Com_SurfaceMixer : Com_Generic
	{
		/// <summary>
		/// While true, a nested call to virtualModificationCommande returns false without touching
		/// any control; the list selection changes made inside that method raise
		/// listBoxSupp_SelectedIndexChanged, which calls MAJModificationCommande again.
		/// </summary>
		private bool m_bInMajModificationCommande;
		private readonly string m_strTexteSuivant;
		private readonly string m_strTextePrecedent;
		private readonly string m_strLabelSource;
		private readonly string m_strLabelCible;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.GroupBox groupBoxAdd;
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnAnnulerTout;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButtonAdd;
		private System.Windows.Forms.RadioButton radioButtonSupp;
		private System.Windows.Forms.GroupBox groupBoxSupp;
		private System.Windows.Forms.Label labelSelection;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnSupp;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnEtape;
		private System.Windows.Forms.ListBox listBoxSupp;

		public Com_SurfaceMixer()
		{
			InitializeComponent();

			m_bInMajModificationCommande = false;

            Bitmap bmpValider = btnValider.Image as Bitmap;
			if (bmpValider != null)
            {
                bmpValider.MakeTransparent(Color.Magenta);
            }

            Bitmap bmp = btnAnnulerTout.Image as Bitmap;
            if (bmp != null)
            {
                bmp.MakeTransparent(Color.Magenta);
            }

			// The designer texts are captured before anything overwrites them, so
			// virtualModificationCommande can switch between the two button texts and the two
			// label texts.
			m_strTextePrecedent = btnEtape.Text;
			m_strTexteSuivant = Commun.ResourceLoader.LoadString("IDS_SUIVANT") + " >>";
			m_strLabelSource = labelSelection.Text;
			m_strLabelCible = Commun.ResourceLoader.LoadString("IDS_LABEL_CIBLE_MIXER");

			groupBoxAdd.Visible = true;
			groupBoxSupp.Visible = false;
			// groupBoxSupp is moved onto groupBoxAdd's position (the designer puts it lower, at y
			// 290), so the two boxes take turns in the same place.
			groupBoxSupp.Location = new System.Drawing.Point(groupBoxAdd.Location.X, groupBoxAdd.Location.Y);

			MAJModificationCommande(false);

			// With a 214-pixel width and two 96-pixel buttons, decalage is 214 - 192 = 22, so each
			// button is passed 0.5 and -11.
			int decalage = this.Width - (btnValider.Width + btnAnnulerTout.Width);
			AddCtrlDynamicWidth(btnValider, 0.5, -0.5 * decalage);
			AddCtrlDynamicWidth(btnAnnulerTout, 0.5, -0.5 * decalage);
            SetLabelForTooltips(labelAction);
		}

		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			if (!m_bInMajModificationCommande)
			{
				m_bInMajModificationCommande = true;
                
                MAJBoutonsCommuns(btnValider, btnAnnulerTout, null);

				EnableAndCheck(radioButtonAdd, VizaPont.enumAction.AJOUTER);
				EnableAndCheck(radioButtonSupp, VizaPont.enumAction.MODE_SUPP);
				EnableAndCheck(btnEtape, VizaPont.enumAction.SUIVANT);
				EnableAndCheck(btnSupp, VizaPont.enumAction.SUPPRIMER);

				// In delete mode, command integer 2 holds the selected grouping; the index is only
				// assigned when it differs, so no further SelectedIndexChanged is raised for an
				// unchanged value.
				if (radioButtonSupp.Checked)
				{
					int iSelect = FormPrincipale.PontTalteNex.GetIntCommande(2);

					if (iSelect > -1)
					{
						if (listBoxSupp.SelectedIndex != iSelect)
						{
							listBoxSupp.SelectedIndex = iSelect;
						}
					}
					else
					{
						if (listBoxSupp.SelectedIndex != -1)
						{
							listBoxSupp.SelectedIndex = -1;
						}
					}
				}
				else
				{
					// In grouping mode, command integer 3 picks the step: 0 shows the "next" text
					// with the source label, any other value shows the button's original text with
					// the target label.
					if (FormPrincipale.PontTalteNex.GetIntCommande(3) == 0)
					{
						btnEtape.Text = m_strTexteSuivant;
						labelSelection.Text = m_strLabelSource;
					}
					else
					{
						btnEtape.Text = m_strTextePrecedent;
						labelSelection.Text = m_strLabelCible;
					}
				}

				m_bInMajModificationCommande = false;
      
				// The action text is refreshed on every successful pass, after the guard is
				// cleared.
				m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
				labelAction.Text = m_strAction;

				return true;
			}
		
			return false;
		}

		private void RemplirListRegroupemement()
		{
			listBoxSupp.Items.Clear();

			// Command integer 1 gives the count; strings 0 to count - 1 become the items, and a
			// count of 0 or less leaves the list empty.
			int iNumClass = FormPrincipale.PontTalteNex.GetIntCommande(1);

			for (int i=0; i<iNumClass; i++)
			{
				listBoxSupp.Items.Add(FormPrincipale.PontTalteNex.GetStringCommande(i));
			}

			// Clearing the selection can raise SelectedIndexChanged, which writes -1 into command
			// integer 2.
			listBoxSupp.SelectedIndex = -1;
		}

		private void radioButtonAdd_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonAdd.Checked)
			{
			    FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.AJOUTER);
				groupBoxAdd.Visible = true;
				groupBoxSupp.Visible = false;
			}
		}

		private void radioButtonSupp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonSupp.Checked)
			{
			    FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.MODE_SUPP);
				RemplirListRegroupemement();
				groupBoxAdd.Visible = false;
				groupBoxSupp.Visible = true;
			}
		}

		private void btnEtape_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.SUIVANT);
		}

		private void listBoxSupp_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ListBox list = sender as ListBox;
			if (list != null)
			{
			    // Writes to the same slot that virtualModificationCommande reads back in delete
			    // mode.
			    FormPrincipale.PontTalteNex.SetIntCommande(2, list.SelectedIndex);
			}
			MAJModificationCommande(false);
		}

		private void btnSupp_Click(object sender, System.EventArgs e)
		{
			// Nothing happens without a selection.
			if (listBoxSupp.SelectedIndex > -1)
			{
			    FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.SUPPRIMER);

				RemplirListRegroupemement();

				// Once the last grouping is gone, the panel falls back to grouping mode; checking
				// radioButtonAdd sets AJOUTER and shows groupBoxAdd through its handler.
				if (listBoxSupp.Items.Count == 0)
				{
					radioButtonSupp.Checked = false;
					radioButtonAdd.Checked = true;
				}

				MAJModificationCommande(false);
			}
		}

		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
            // Ends the command with false as the first argument, where Valider passes true.
            FormPrincipale.THIS.FinCommande(false, false);
		}

		private void btnValider_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.THIS.FinCommande(true, false);
		}

		#region Code généré par le Concepteur Windows Form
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
		#region Code généré par le Concepteur de composants

		/// <summary> 
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
        private void InitializeComponent()
        {
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_SurfaceMixer));
		    this.helpProvider1 = new System.Windows.Forms.HelpProvider();
		    this.groupBoxAdd = new System.Windows.Forms.GroupBox();
		    this.labelSelection = new System.Windows.Forms.Label();
		    this.btnEtape = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
		    this.labelAction = new System.Windows.Forms.Label();
		    this.btnAnnulerTout = new System.Windows.Forms.Button();
		    this.btnValider = new System.Windows.Forms.Button();
		    this.groupBox1 = new System.Windows.Forms.GroupBox();
		    this.radioButtonAdd = new System.Windows.Forms.RadioButton();
		    this.radioButtonSupp = new System.Windows.Forms.RadioButton();
		    this.groupBoxSupp = new System.Windows.Forms.GroupBox();
		    this.listBoxSupp = new System.Windows.Forms.ListBox();
		    this.btnSupp = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
		    this.groupBoxAdd.SuspendLayout();
		    this.groupBox1.SuspendLayout();
		    this.groupBoxSupp.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // helpProvider1
		    // 
		    this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
		    // 
		    // groupBoxAdd
		    // 
		    this.groupBoxAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		            | System.Windows.Forms.AnchorStyles.Right)));
		    this.groupBoxAdd.Controls.Add(this.labelSelection);
		    this.groupBoxAdd.Controls.Add(this.btnEtape);
		    this.groupBoxAdd.Location = new System.Drawing.Point(6, 60);
		    this.groupBoxAdd.Name = "groupBoxAdd";
		    this.helpProvider1.SetShowHelp(this.groupBoxAdd, false);
		    this.groupBoxAdd.Size = new System.Drawing.Size(200, 128);
		    this.groupBoxAdd.TabIndex = 1;
		    this.groupBoxAdd.TabStop = false;
		    this.groupBoxAdd.Text = "Regrouper";
		    // 
		    // labelSelection
		    // 
		    this.labelSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		            | System.Windows.Forms.AnchorStyles.Right)));
		    this.labelSelection.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		    this.labelSelection.Location = new System.Drawing.Point(15, 19);
		    this.labelSelection.Name = "labelSelection";
		    this.labelSelection.Size = new System.Drawing.Size(170, 38);
		    this.labelSelection.TabIndex = 3;
		    this.labelSelection.Text = "Sélectionner la ou les pièces sources";
		    this.labelSelection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		    // 
		    // btnEtape
		    // 
		    this.btnEtape.AlwaysDrawBorder = true;
		    this.btnEtape.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		            | System.Windows.Forms.AnchorStyles.Right)));
		    this.btnEtape.Location = new System.Drawing.Point(15, 68);
		    this.btnEtape.Name = "btnEtape";
		    this.btnEtape.Selectable = false;
		    this.helpProvider1.SetShowHelp(this.btnEtape, false);
		    this.btnEtape.Size = new System.Drawing.Size(170, 27);
		    this.btnEtape.TabIndex = 2;
		    this.btnEtape.Text = "<< Précédent";
		    this.btnEtape.Click += new System.EventHandler(this.btnEtape_Click);
		    // 
		    // labelAction
		    // 
		    this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		            | System.Windows.Forms.AnchorStyles.Right)));
		    this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
		    this.labelAction.ForeColor = System.Drawing.Color.White;
		    this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		    this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		    this.labelAction.Location = new System.Drawing.Point(6, 196);
		    this.labelAction.Name = "labelAction";
		    this.helpProvider1.SetShowHelp(this.labelAction, false);
		    this.labelAction.Size = new System.Drawing.Size(200, 42);
		    this.labelAction.TabIndex = 5;
		    // 
		    // btnAnnulerTout
		    // 
		    this.btnAnnulerTout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		    this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
		    this.btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		    this.btnAnnulerTout.Location = new System.Drawing.Point(110, 248);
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
		    this.btnValider.Location = new System.Drawing.Point(6, 248);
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
		    this.groupBox1.Controls.Add(this.radioButtonAdd);
		    this.groupBox1.Controls.Add(this.radioButtonSupp);
		    this.groupBox1.Location = new System.Drawing.Point(6, 0);
		    this.groupBox1.Name = "groupBox1";
		    this.helpProvider1.SetShowHelp(this.groupBox1, false);
		    this.groupBox1.Size = new System.Drawing.Size(200, 56);
		    this.groupBox1.TabIndex = 0;
		    this.groupBox1.TabStop = false;
		    this.groupBox1.Text = "Mode";
		    // 
		    // radioButtonAdd
		    // 
		    this.radioButtonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		            | System.Windows.Forms.AnchorStyles.Right)));
		    this.radioButtonAdd.Checked = true;
		    this.radioButtonAdd.Cursor = System.Windows.Forms.Cursors.Default;
		    this.radioButtonAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		    this.radioButtonAdd.Location = new System.Drawing.Point(16, 14);
		    this.radioButtonAdd.Name = "radioButtonAdd";
		    this.helpProvider1.SetShowHelp(this.radioButtonAdd, true);
		    this.radioButtonAdd.Size = new System.Drawing.Size(178, 20);
		    this.radioButtonAdd.TabIndex = 0;
		    this.radioButtonAdd.TabStop = true;
		    this.radioButtonAdd.Text = "Regrouper des pièces";
		    this.radioButtonAdd.UseVisualStyleBackColor = true;
		    this.radioButtonAdd.CheckedChanged += new System.EventHandler(this.radioButtonAdd_CheckedChanged);
		    // 
		    // radioButtonSupp
		    // 
		    this.radioButtonSupp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		            | System.Windows.Forms.AnchorStyles.Right)));
		    this.radioButtonSupp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		    this.radioButtonSupp.Location = new System.Drawing.Point(16, 32);
		    this.radioButtonSupp.Name = "radioButtonSupp";
		    this.helpProvider1.SetShowHelp(this.radioButtonSupp, true);
		    this.radioButtonSupp.Size = new System.Drawing.Size(178, 20);
		    this.radioButtonSupp.TabIndex = 1;
		    this.radioButtonSupp.Text = "Supprimer un regroupement";
		    this.radioButtonSupp.UseVisualStyleBackColor = true;
		    this.radioButtonSupp.CheckedChanged += new System.EventHandler(this.radioButtonSupp_CheckedChanged);
		    // 
		    // groupBoxSupp
		    // 
		    this.groupBoxSupp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		            | System.Windows.Forms.AnchorStyles.Right)));
		    this.groupBoxSupp.Controls.Add(this.listBoxSupp);
		    this.groupBoxSupp.Controls.Add(this.btnSupp);
		    this.groupBoxSupp.Location = new System.Drawing.Point(7, 290);
		    this.groupBoxSupp.Name = "groupBoxSupp";
		    this.helpProvider1.SetShowHelp(this.groupBoxSupp, false);
		    this.groupBoxSupp.Size = new System.Drawing.Size(200, 128);
		    this.groupBoxSupp.TabIndex = 2;
		    this.groupBoxSupp.TabStop = false;
		    this.groupBoxSupp.Text = "Supprimer";
		    // 
		    // listBoxSupp
		    // 
		    this.listBoxSupp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		            | System.Windows.Forms.AnchorStyles.Right)));
		    this.listBoxSupp.FormattingEnabled = true;
		    this.listBoxSupp.Location = new System.Drawing.Point(15, 18);
		    this.listBoxSupp.Name = "listBoxSupp";
		    this.listBoxSupp.Size = new System.Drawing.Size(169, 69);
		    this.listBoxSupp.TabIndex = 0;
		    this.listBoxSupp.SelectedIndexChanged += new System.EventHandler(this.listBoxSupp_SelectedIndexChanged);
		    // 
		    // btnSupp
		    // 
		    this.btnSupp.AlwaysDrawBorder = true;
		    this.btnSupp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		            | System.Windows.Forms.AnchorStyles.Right)));
		    this.btnSupp.Location = new System.Drawing.Point(15, 92);
		    this.btnSupp.Name = "btnSupp";
		    this.btnSupp.Selectable = false;
		    this.helpProvider1.SetShowHelp(this.btnSupp, false);
		    this.btnSupp.Size = new System.Drawing.Size(169, 27);
		    this.btnSupp.TabIndex = 1;
		    this.btnSupp.Text = "Supprimer";
		    this.btnSupp.Click += new System.EventHandler(this.btnSupp_Click);
		    // 
		    // Com_SurfaceMixer
		    // 
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
		    this.AutoScroll = true;
		    this.ClientSize = new System.Drawing.Size(214, 527);
		    this.ControlBox = false;
		    this.Controls.Add(this.groupBoxSupp);
		    this.Controls.Add(this.groupBox1);
		    this.Controls.Add(this.groupBoxAdd);
		    this.Controls.Add(this.labelAction);
		    this.Controls.Add(this.btnAnnulerTout);
		    this.Controls.Add(this.btnValider);
		    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		    this.helpProvider1.SetHelpKeyword(this, "Web_SurfaceMixer.htm");
		    this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
		    this.MaximizeBox = false;
		    this.MinimizeBox = false;
		    this.Name = "Com_SurfaceMixer";
		    this.helpProvider1.SetShowHelp(this, true);
		    this.ShowInTaskbar = false;
		    this.Text = "Regrouper des surfaces";
		    this.groupBoxAdd.ResumeLayout(false);
		    this.groupBox1.ResumeLayout(false);
		    this.groupBoxSupp.ResumeLayout(false);
		    this.ResumeLayout(false);

        }

		#endregion
		#endregion
	}
}
