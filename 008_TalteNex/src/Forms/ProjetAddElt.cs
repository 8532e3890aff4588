using System;
using System.Windows.Forms;
using VizaLien;
using ResourceLoader = Commun.ResourceLoader;

namespace TalteNex.Forms
{
	/// <summary>
	/// Asks for the element the tree adds under the selected item: its name and, for a room, its
	/// predefined shape, whether its angles are right angles and the zone it joins.
	/// </summary>
	public partial class ProjetAddElt : Form
	{
		#region Fields (1) 

		private VizaPont.enumTypeObjet m_enumType;

		#endregion Fields 

		#region Constructors (1) 

		public ProjetAddElt(VizaPont.enumTypeObjet enumType, string strZone = "")
		{
			InitializeComponent();

			m_enumType = enumType;
			string strType;
			switch (enumType)
			{
				case VizaPont.enumTypeObjet.SITE:
					strType = ResourceLoader.LoadString("IDS_SITE");
					break;
				case VizaPont.enumTypeObjet.BATIMENT:
					strType = ResourceLoader.LoadString("IDS_BATIMENT");
					break;
				case VizaPont.enumTypeObjet.NIVEAU:
					strType = ResourceLoader.LoadString("IDS_NIVEAU");
					break;
				case VizaPont.enumTypeObjet.PIECE:
					strType = ResourceLoader.LoadString("IDS_PIECE");
					break;
				default:
					strType = ResourceLoader.LoadString("IDS_PROJET");
					break;
			}
			this.Text += strType;

			// Levels and rooms offer the words of their dictionary.
			if (enumType == VizaPont.enumTypeObjet.NIVEAU || enumType == VizaPont.enumTypeObjet.PIECE)
			{
				ProjetNouveau.RemplirParXml(comboNom, enumType == VizaPont.enumTypeObjet.PIECE);
			}
			comboNom.Text = strType;

			if (enumType == VizaPont.enumTypeObjet.PIECE)
			{
				// The shapes in the order of enumPiecePredefinie, none first.
				comboForme.Items.AddRange(new object[] { "Aucune", "Rectangle", "Coupée", "En L", "Biaise", "Trapèze", "Losange", "Maison", "Polygone", "Ellipse" });
				comboForme.SelectedIndex = (int)VizaPont.enumPiecePredefinie.AUCUN;

				IntPtr[] zones = FormPrincipale.PontTalteNex.GetLesZones();
				if (zones != null)
				{
					foreach (IntPtr zone in zones)
					{
						comboZone.Items.Add(FormPrincipale.PontTalteNex.GetTexteZone(zone));
					}
				}
				comboZone.Text = strZone ?? "";
			}
			else
			{
				// Only a room has a shape, angles and a zone.
				labelForme.Visible = false;
				comboForme.Visible = false;
				checkAngleDroit.Visible = false;
				labelZone.Visible = false;
				comboZone.Visible = false;
			}
		}

		#endregion Constructors 

		#region Methods (5) 

		public string GetNom()
		{
			return comboNom.Text.Trim();
		}

		public VizaPont.enumPiecePredefinie GetFormePredefinie()
		{
			return comboForme.SelectedIndex < 0 ? VizaPont.enumPiecePredefinie.AUCUN : (VizaPont.enumPiecePredefinie)comboForme.SelectedIndex;
		}

		public bool GetAngleDroit()
		{
			return checkAngleDroit.Checked;
		}

		/// <summary>
		/// The zone the new room joins; empty for none.
		/// </summary>
		public string GetZone()
		{
			return m_enumType == VizaPont.enumTypeObjet.PIECE ? comboZone.Text.Trim() : "";
		}

		private void comboNom_TextChanged(object sender, EventArgs e)
		{
			// An element needs a name.
			btnOk.Enabled = GetNom().Length > 0;
		}

		#endregion Methods 
	}
}
