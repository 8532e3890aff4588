namespace TalteNex.Forms.Zones
{
	using System;
	using System.Windows.Forms;
	using System.Xml;
	using VizaLien;

	/// <summary>
	/// Combo box of the usual names of a kind of object (the zone dictionary of the Zones dialog).
	/// The names come from the configuration file Viza.xml, the one Descriptions reads: every
	/// PARAMETRES/DICTIONNAIRE/ITEM whose TYPE is the enumTypeObjet name (e.g. TYPE="ZONE"). With
	/// no such entry the list stays empty and the user types the name.
	/// </summary>
	public class DicoComboBox : ComboBox
	{
		public void Remplir(VizaPont.enumTypeObjet eType)
		{
			string strFichier = null;
			if(FormPrincipale.PontTalteNex.ProjetEstOuvert())
			{
				strFichier = System.IO.Path.Combine(FormPrincipale.PontTalteNex.RepertoireDonnees(), "XML\\Viza.xml");
				if(!System.IO.File.Exists(strFichier))
					strFichier = null;
			}
			if(strFichier == null)
				strFichier = FormPrincipale.GetAllUsersPath(true) + "\\Config\\Viza.xml";
			if(!System.IO.File.Exists(strFichier))
				return;
			try
			{
				XmlDocument dom = new XmlDocument();
				dom.Load(strFichier);
				XmlNodeList items = dom.SelectNodes("PARAMETRES/DICTIONNAIRE/ITEM");
				foreach(XmlNode item in items)
				{
					XmlAttribute type = item.Attributes["TYPE"], nom = item.Attributes["NOM"];
					if(type != null && nom != null && type.Value == eType.ToString() && this.FindStringExact(nom.Value) < 0)
						this.Items.Add(nom.Value);
				}
			}
			catch(Exception ex)
			{
				FormPrincipale.GererException(ex);
			}
		}
	}
}
