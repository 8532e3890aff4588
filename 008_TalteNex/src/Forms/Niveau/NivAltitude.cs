using System;
using System.Drawing;
using System.Windows.Forms;
using VizaLien;
using Commun.XD2Components.Controls;

namespace TalteNex.Forms.Niveau
{
	/// <summary>
	/// Formulaire permettant de saisir l'altitude des niveaux d'un même parent (bâtiment, site ou
	/// projet). The altitudes are shown and typed in the current length unit and kept in metres.
	/// </summary>
	public partial class NivAltitude : Form {
		private bool m_bAuMoinsUnChangement = false;

		//-------------------------------------------------------------------
		public NivAltitude( IntPtr hParent, IntPtr[] tabNiv ) {
			InitializeComponent();
			this.Text += TreeProjet.DonneTexteItem( hParent, true );
			foreach ( IntPtr hNiv in tabNiv ) {
				// The caller sizes the array to every child node, so untagged ones stay zero.
				if ( hNiv == IntPtr.Zero ) {
					continue;
				}
				ListViewItem item = new ListViewItem();
				item.Text = FormPrincipale.PontTalteNex.GetTexte( hNiv );
				double dAltitude = FormPrincipale.PontTalteNex.GetAltitudeNiveau( hNiv );
				ListViewItem.ListViewSubItem subItem = item.SubItems.Add( Unites.GetNombreFormate( dAltitude, VizaPont.enumTypeUnite.LONGUEUR, false ) + " " + Unites.GetSymboleUnite( VizaPont.enumTypeUnite.LONGUEUR ) );
				// The altitude in metres is kept on the sub-item, the handle on the item, for OK.
				subItem.Tag = dAltitude;
				item.Tag = hNiv;
				listView.Items.Add( item );
			}
			tbAltitude.SetInputType( NumericEdit.NumericEditType.Double );
			tbAltitude.SetIntervalValue( NumericEdit.IntervalEditType.All );
			tbAltitude.SetChiffresApresVirgule( Unites.GetNombreChiffreApresVirgule( VizaPont.enumTypeUnite.LONGUEUR, false ) );
		}
		//-------------------------------------------------------------------
		// gestion des événements du formulaire
		//-------------------------------------------------------------------
		private void NivAltitude_Load( object sender, EventArgs e ) {
			listView.Columns[0].Width = 2 * listView.Width / 3;
			// A width of -2 lets the last column fill the space that remains.
			listView.Columns[1].Width = -2;
			if ( listView.Items.Count > 0 ) {
				listView.Items[0].Selected = true;
			}
			listView.Focus();
			tbAltitude.Hide();
		}
		//-------------------------------------------------------------------
		private void listView_SelectedIndexChanged( object sender, EventArgs e ) {
			btnModifier.Enabled = ( listView.SelectedIndices.Count > 0 );
		}
		//-------------------------------------------------------------------
		private void btnModifier_Click( object sender, EventArgs e ) {
			EditerAltitude();
		}
		//-------------------------------------------------------------------
		private void listView_ItemActivate( object sender, EventArgs e ) {
			EditerAltitude();
		}
		//-------------------------------------------------------------------
		// The editor is laid over the altitude cell of the selected level.
		private void EditerAltitude() {
			if ( listView.SelectedIndices.Count == 0 ) {
				return;
			}
			ListViewItem item = listView.Items[listView.SelectedIndices[0]];
			Rectangle r = this.RectangleToClient( listView.RectangleToScreen( listView.GetItemRect( item.Index ) ) );
			tbAltitude.Location = new Point( listView.Location.X + columnHeaderNiv.Width, r.Y );
			tbAltitude.Size = new Size( Math.Max( 20, Math.Min( columnHeaderAlt.Width, listView.Width - columnHeaderNiv.Width ) ), r.Height );
			tbAltitude.Text = Unites.GetNombreFormate( (double)item.SubItems[1].Tag, VizaPont.enumTypeUnite.LONGUEUR, false );
			tbAltitude.Show();
			tbAltitude.Focus();
		}
		//-------------------------------------------------------------------
		private void tbAltitude_Leave( object sender, EventArgs e ) {
			if ( listView.SelectedIndices.Count > 0 ) {
				ListViewItem item = listView.Items[listView.SelectedIndices[0]];
				double dValeur;
				// Text that does not read as a number leaves the altitude as it was.
				if ( tbAltitude.GetValue( out dValeur ) ) {
					double dAltitude = Unites.UniteCouranteVersDefaut( dValeur, VizaPont.enumTypeUnite.LONGUEUR );
					item.SubItems[1].Tag = dAltitude;
					item.SubItems[1].Text = Unites.GetNombreFormate( dAltitude, VizaPont.enumTypeUnite.LONGUEUR, false ) + " " + Unites.GetSymboleUnite( VizaPont.enumTypeUnite.LONGUEUR );
					m_bAuMoinsUnChangement = true;
				}
			}
			listView.Focus();
			tbAltitude.Hide();
		}
		//-------------------------------------------------------------------
		private void btnOk_Click( object sender, EventArgs e ) {
			// Nothing is written back unless an altitude was typed.
			if ( m_bAuMoinsUnChangement ) {
				foreach ( ListViewItem item in listView.Items ) {
					FormPrincipale.PontTalteNex.SetAltitudeNiveau( (IntPtr)item.Tag, (double)item.SubItems[1].Tag );
				}
			}
			this.DialogResult = DialogResult.OK;
		}
	} // Fin de la classe NivAltitude
} // Fin du namespace TalteNex.Forms.Niveau
