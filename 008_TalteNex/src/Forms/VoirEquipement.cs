using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalteNex.Forms
{
	/// <summary>
	/// Preview of the equipment chosen in the equipment command (Com_DessinEquipements, button
	/// "Aperçu"). The engine draws the command's current equipment into the panel; the caller sets
	/// the size and place, and keeps the size the user leaves.
	/// </summary>
	public class VoirEquipement : Form
	{
		private Panel panelApercu;
		private Button btnFermer;

		public VoirEquipement(string strNomEquipement)
		{
			InitializeComponent();
			// The title names the equipment; an empty name keeps the generic title.
			if (strNomEquipement != null && strNomEquipement.Length > 0)
				Text = Text + " : " + strNomEquipement;
		}

		/// <summary>
		/// The engine paints the equipment at the panel's current size.
		/// </summary>
		private void panelApercu_Paint(object sender, PaintEventArgs e)
		{
			FormPrincipale.PontTalteNex.DessinerEquipement(panelApercu.Handle, panelApercu.ClientSize.Width, panelApercu.ClientSize.Height);
		}

		private void panelApercu_Resize(object sender, EventArgs e)
		{
			panelApercu.Invalidate();
		}

		#region Code généré par le Concepteur Windows Form
		private void InitializeComponent()
		{
			this.panelApercu = new System.Windows.Forms.Panel();
			this.btnFermer = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// panelApercu
			// 
			this.panelApercu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.panelApercu.BackColor = System.Drawing.Color.White;
			this.panelApercu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelApercu.Location = new System.Drawing.Point(8, 8);
			this.panelApercu.Name = "panelApercu";
			this.panelApercu.Size = new System.Drawing.Size(441, 340);
			this.panelApercu.TabIndex = 0;
			this.panelApercu.Paint += new System.Windows.Forms.PaintEventHandler(this.panelApercu_Paint);
			this.panelApercu.Resize += new System.EventHandler(this.panelApercu_Resize);
			// 
			// btnFermer
			// 
			this.btnFermer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFermer.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnFermer.Location = new System.Drawing.Point(369, 356);
			this.btnFermer.Name = "btnFermer";
			this.btnFermer.Size = new System.Drawing.Size(80, 26);
			this.btnFermer.TabIndex = 1;
			this.btnFermer.Text = "Fermer";
			// 
			// VoirEquipement
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnFermer;
			this.ClientSize = new System.Drawing.Size(457, 391);
			this.Controls.Add(this.panelApercu);
			this.Controls.Add(this.btnFermer);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VoirEquipement";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Aperçu de l\'équipement";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
