using System;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using VizaLien;

namespace TalteNex.Forms
{
	/// <summary>
	/// Default content of the "Commandes" pane while no command runs: the commands allowed in the
	/// active view, as a tree filled by FormPrincipale.InsererItems. Selecting a command runs the
	/// click handler of its ribbon item.
	/// </summary>
	public class Com_All : Form
	{
		private TreeControl treeCommandes;

		public Com_All()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Replaces the tree with the commands of the given type of active view.
		/// </summary>
		public void AddNodes(VizaPont.enumTypeObjet enumTypeVue)
		{
			treeCommandes.BeginUpdate();
			treeCommandes.Nodes.Clear();
			if (FormPrincipale.THIS != null)
				FormPrincipale.THIS.InsererItems(enumTypeVue, treeCommandes.Nodes);
			treeCommandes.ExpandAll();
			treeCommandes.EndUpdate();
		}

		private void treeCommandes_AfterSelect(TreeControl tc, NodeEventArgs e)
		{
			FormPrincipale.UpdateAndClick commande = e.Node?.Tag as FormPrincipale.UpdateAndClick;
			if (commande != null && commande.onclick != null && commande.ActionAutorisee())
			{
				object source = commande.menuItemOrigine;
				if (source == null)
					source = commande.radButtonOrigine;
				if (source == null)
					source = commande.radMenuOrigine;
				commande.onclick(source, EventArgs.Empty);
			}
		}

		private void InitializeComponent()
		{
			this.treeCommandes = new Crownwood.DotNetMagic.Controls.TreeControl();
			this.SuspendLayout();
			// 
			// treeCommandes
			// 
			this.treeCommandes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeCommandes.Name = "treeCommandes";
			this.treeCommandes.AfterSelect += new Crownwood.DotNetMagic.Controls.NodeEventHandler(this.treeCommandes_AfterSelect);
			// 
			// Com_All
			// 
			this.ClientSize = new System.Drawing.Size(250, 550);
			this.Controls.Add(this.treeCommandes);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Com_All";
			this.Text = "Commandes";
			this.ResumeLayout(false);
		}
	}
}
