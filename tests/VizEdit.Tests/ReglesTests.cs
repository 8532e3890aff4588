/*
 * Checks the rules that VizEdit's configuration editing relies on. These cover the shared folder,
 * how SYMBOLES.TXT and the data XML files become tree nodes, and how the nodes are sorted. They
 * also cover what a rename, a delete, an import or a missing Config folder leads to. Each test may
 * overwrite files in Config before Ouvrir reads them. It then acts through Selectionner, Clic,
 * Appeler and Repondre and checks two things: the text of the modal windows Repondre answered, and
 * what remains in the tree or on disk.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using VizaLien;
using VizEdit.Forms;
using Xunit;
using static VizEdit.Tests.Pilote;

namespace VizEdit.Tests
{
	/// <summary>The rules the jobs rest on: where the configuration is, how it is read into the tree, what a rename, a delete or an import refuses.</summary>
	[Collection("VizEdit")]
	public class ReglesTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so Config is reinstalled from the shipped
		/// copy before every test, undoing files a previous test wrote or deleted.
		/// </summary>
		public ReglesTests()
		{
			Programme.InstallerConfig();
		}

		private static string Fichier(string strNom) => Path.Combine(Programme.Config, strNom);

		[Fact]
		public void DossierCommun_EstCeluiDeVizAllSousMono()
		{
			// With true, the path ends in the "_fr" folder Programme uses; with false, it ends in
			// "Viz'All" alone.
			string strDossier = VizEditForm.GetAllUsersPath(true).Replace('\\', '/');
			Assert.Equal(Programme.Dossier, strDossier);
			Assert.EndsWith("/All Systems/Viz'All", VizEditForm.GetAllUsersPath(false).Replace('\\', '/'));
		}

		[Fact]
		public void Lecture_SymbolesSansCategorieVontDansDiversEtDonneesConsecutivesFontUnGroupe()
		{
			// "#Lampe#" has no category, so it goes to Divers; "#Eclairage/Spot#" adds the
			// Eclairage category. In the XML, the two consecutive Adresse entries become one group
			// holding Rue and Ville, while Tel stays a single data node.
			File.WriteAllText(Fichier("SYMBOLES.TXT"), "#Lampe#\r\nLIGNE(0,0,0)\r\n#Eclairage/Spot#\r\n", Encoding.Default);
			File.WriteAllText(Fichier("DataTalteNex.xml"), "<COMPLEMENTS_TALTENEX><INFORMATION NOM=\"Adresse\" LISTE1=\"Rue;\" /><INFORMATION NOM=\"Adresse\" LISTE1=\"Ville;\" /><INFORMATION NOM=\"Tel\" LISTE1=\"\" /></COMPLEMENTS_TALTENEX>");
			VizEditForm form = Ouvrir();
			Assert.Equal(new[] { "Divers", "Eclairage" }, Textes(Selectionner(form, "Equipements")));
			Assert.Equal(new[] { "Lampe" }, Textes(Selectionner(form, "Equipements", "Divers")));
			Assert.Equal(new[] { "Rue", "Ville" }, Textes(Selectionner(form, "Informations générales", "Adresse")));
			Assert.Equal(VizEditPont.enumTypeObjetTreeVizEdit.TREE_GROUPE_DONNEES, ((DataTree)Selectionner(form, "Informations générales", "Adresse").Tag).Type);
			Assert.Equal(VizEditPont.enumTypeObjetTreeVizEdit.TREE_DONNEES, ((DataTree)Selectionner(form, "Informations générales", "Tel").Tag).Type);
			// GetDonnees(true) writes a group as its name followed by its items, joined with ';'.
			Assert.Equal(new[] { "Adresse;Rue;Ville", "Tel" }, form.TreeViewForm.GetDonnees(true));
			Fermer(form);
		}

		[Fact]
		public void Tri_CategoriesTrieesDonneesDansLOrdreDuFichier()
		{
			// The nodes are built by hand, so the comparer is tested without a window.
			RadTreeNode categorie = new RadTreeNode("Eclairage") { Tag = new DataTree(VizEditPont.enumTypeObjetTreeVizEdit.TREE_CATEGORIE_EQUIPEMENT) };
			categorie.Nodes.Add(new RadTreeNode("Spot"));
			categorie.Nodes.Add(new RadTreeNode("Applique"));
			RadTreeNode groupe = new RadTreeNode("Adresse") { Tag = new DataTree(VizEditPont.enumTypeObjetTreeVizEdit.TREE_GROUPE_DONNEES) };
			groupe.Nodes.Add(new RadTreeNode("Rue"));
			groupe.Nodes.Add(new RadTreeNode("Code"));
			TreeViewComparer comparateur = new TreeViewComparer();
			// Under a category, "Spot" sorts after "Applique" by text. Under a data group, two
			// nodes compare equal, so the file order can stay. Two nodes under different parents
			// also give 0.
			Assert.True(comparateur.Compare(categorie.Nodes[0], categorie.Nodes[1]) > 0);
			Assert.Equal(0, comparateur.Compare(groupe.Nodes[0], groupe.Nodes[1]));
			Assert.Equal(0, comparateur.Compare(categorie.Nodes[0], groupe.Nodes[1]));
		}

		[Fact]
		public void Renommer_RefuseLePointEtUnSymboleDejaPris()
		{
			File.WriteAllText(Fichier("SYMBOLES.TXT"), "#Divers/Prise#\r\n#Eclairage/Lampe#\r\n", Encoding.Default);
			VizEditForm form = Ouvrir();
			Selectionner(form, "Equipements", "Divers");
			Clic(form.TreeViewForm, "radMenuItemCategorieEquipRename_Click");
			// "Div.ers" is refused with a message naming the point, and the category keeps its
			// name.
			Assert.Contains("point", Repondre(DialogResult.OK, () => Renommer(form, "Div.ers")));
			Assert.Equal(new[] { "Divers", "Eclairage" }, Textes(Selectionner(form, "Equipements")));

			Selectionner(form, "Equipements", "Eclairage", "Lampe");
			Clic(form.TreeViewForm, "radMenuItemSymboleRename_Click");
			// "prise" is refused because "Prise" already exists in Divers, even though it sits in
			// another category and differs in case.
			Assert.Contains("existe déjà", Repondre(DialogResult.OK, () => Renommer(form, "prise")));
			Assert.Equal(new[] { "Lampe" }, Textes(Selectionner(form, "Equipements", "Eclairage")));
			Fermer(form);
		}

		[Fact]
		public void Supprimer_CategorieNonVideRefusee()
		{
			VizEditForm form = Ouvrir();
			Selectionner(form, "Equipements", "Divers");
			// The shipped configuration's Divers category has content, so deleting it is refused
			// and it stays in the tree.
			Assert.Contains("pas vide", Repondre(DialogResult.OK, () => Clic(form.TreeViewForm, "radMenuItemCategorieEquipSupp_Click")));
			Assert.Equal(new[] { "Divers" }, Textes(Selectionner(form, "Equipements")));
			Fermer(form);
		}

		[Fact]
		public void Importer_RefuseUnZipSansLesQuatreFichiers()
		{
			// The archive holds SYMBOLES.TXT alone, and Repondre types its path into the open-file
			// dialog.
			string strZip = Path.Combine(Path.GetTempPath(), "VizEdit.Tests.incomplet.zip");
			File.Delete(strZip);
			using (ZipArchive zip = ZipFile.Open(strZip, ZipArchiveMode.Create))
				zip.CreateEntryFromFile(Fichier("SYMBOLES.TXT"), "SYMBOLES.TXT");
			VizEditForm form = Ouvrir();
			Assert.Contains("pas une archive valide", Repondre(DialogResult.OK, () => Clic(form, "radMenuItemImporterConfigRep_Click"), null, strZip));
			// The refused import leaves the existing configuration files in place.
			Assert.True(File.Exists(Fichier("DataProjet.xml")));
			Fermer(form);
			File.Delete(strZip);
		}

		[Fact]
		public void SansRepertoireConfig_ArbreVideEtMessage()
		{
			// With Config gone, Load shows its error while Repondre answers it. form is assigned
			// inside the action because Ouvrir runs under Repondre.
			Directory.Delete(Programme.Config, true);
			VizEditForm form = null;
			Assert.Contains("Impossible de lire la configuration", Repondre(DialogResult.OK, () => form = Ouvrir()));
			Assert.Empty(Arbre(form).Nodes);
			Fermer(form);
		}

		[Fact]
		public void Clavier_F2RenommeUnGroupeSupprRefuseUnCartoucheOuvert()
		{
			File.WriteAllText(Fichier("DataProjet.xml"), "<COMPLEMENTS_PROJET><INFORMATION NOM=\"Adresse\" LISTE1=\"Rue;\" /></COMPLEMENTS_PROJET>");
			File.WriteAllText(Fichier("Plan.car"), "AXE(0)");
			VizEditForm form = Ouvrir();
			Selectionner(form, "Informations du projet", "Adresse");
			// F2 on a data group opens exactly one in-place editor, and Escape closes it without
			// renaming.
			Appeler(form.TreeViewForm, "radTreeView_KeyUp", null, new KeyEventArgs(Keys.F2));
			Assert.Single(Arbre(form).Controls.OfType<TextBox>());
			Appeler(Arbre(form).Controls.OfType<TextBox>().Single(), "OnKeyDown", new KeyEventArgs(Keys.Escape));

			Selectionner(form, "Cartouches", "Plan");
			Clic(form.TreeViewForm, "radMenuItemCartoucheOuvrir_Click");
			// While the cartouche is open, its delete is refused and Plan.car stays on disk.
			Assert.Contains("ouvert", Repondre(DialogResult.OK, () => Clic(form.TreeViewForm, "radMenuItemCartoucheSupp_Click")));
			Assert.True(File.Exists(Fichier("Plan.car")));
			Fermer(form);
		}
	}
}
