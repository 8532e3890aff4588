/*
 * Shows a dialog listing configuration names and reports the chosen position in Index. The entries
 * "Ext_", "PC_" and "Tablet_" (exact match, any case) are shown under readable names, and any
 * other entry is shown as given. Items are added in input order, so Index points back into the
 * collection passed in.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Drawing;

namespace Convertisseur.Forms.TalteNex
{
	/// <summary>
	/// Allows the selection of a config amongst a list
	/// </summary>
	public class ChoixConfig : System.Windows.Forms.Form
	{
		/// <summary>
		/// Get the index of the choice
		/// </summary>
		public int Index;

		#region Composants d'interface utilisateur Windows

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox listBoxConfig;
		/// <summary>
		/// Constructor
		/// </summary>
		public ChoixConfig(StringCollection list)
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
			// Each string adds exactly one item, which keeps list positions aligned with the
			// collection.
			foreach(string str in list)
			{
				if(string.Compare(str, "Ext_", StringComparison.OrdinalIgnoreCase)==0)
				{
					listBoxConfig.Items.Add("Extenzo");
				}
				else if(string.Compare(str, "PC_", StringComparison.OrdinalIgnoreCase)==0)
				{
					listBoxConfig.Items.Add("PC");
				}
				else if (string.Compare(str, "Tablet_", StringComparison.OrdinalIgnoreCase) == 0)
				{ listBoxConfig.Items.Add("TabletPC"); }
				else
				{
					listBoxConfig.Items.Add(str);
				}
			}
			if (listBoxConfig.Items.Count > 0)
			{
				// Preselects the first item so that pressing OK straight away yields 0.
				listBoxConfig.SelectedIndex = 0;
			}
		}

		private void listBoxConfig_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// IndexFromPoint gives -1 below the last item. Such double-clicks are ignored, and a
			// hit on an item closes the dialog with OK.
			int index = listBoxConfig.IndexFromPoint(e.Location);
			if(index > -1)
			{
				listBoxConfig.SelectedIndex = index;
				Index = index;
				DialogResult=DialogResult.OK;
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			Index = listBoxConfig.SelectedIndex;
			// If nothing is selected, Index falls back to 0.
			if(Index < 0)
			{
				Index = 0;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btnOK = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.listBoxConfig = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(213, 73);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(3, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(306, 43);
			this.label1.TabIndex = 1;
			this.label1.Text = "Pour la langue courante, plusieurs configurations de Viz'All ont été trouvées. Choisissez celle à utiliser :";
			// 
			// listBoxConfig
			// 
			this.listBoxConfig.FormattingEnabled = true;
			this.listBoxConfig.Location = new System.Drawing.Point(6, 55);
			this.listBoxConfig.Name = "listBoxConfig";
			this.listBoxConfig.Size = new System.Drawing.Size(181, 69);
			this.listBoxConfig.TabIndex = 2;
			this.listBoxConfig.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxConfig_MouseDoubleClick);
			// 
			// ChoixConfig
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(321, 136);
			this.ControlBox = false;
			this.Controls.Add(this.listBoxConfig);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChoixConfig";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Choix d'une configuration";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
