using System;
using System.Windows.Forms;

namespace TalteNex.Forms
{
	/// <summary>
	/// Asks for the name of a new facade and the number of pieces it is drawn in. The tree
	/// creates the facade with the name and starts the facade command with the number of pieces.
	/// </summary>
	public partial class AddFacade : Form
	{
		public AddFacade(string strNom)
		{
			InitializeComponent();

			tbNom.Text = strNom;
			nudMorceaux.Value = 1;
		}

		public string GetNom()
		{
			return tbNom.Text.Trim();
		}

		public int GetNbMorceaux()
		{
			return (int)nudMorceaux.Value;
		}

		private void tbNom_TextChanged(object sender, EventArgs e)
		{
			// A facade needs a name.
			btnOk.Enabled = GetNom().Length > 0;
		}
	}
}
