/*
 * Drives the editor end to end through its main form, as a user would. Each test opens the form
 * with Ouvrir, then fires menu and mouse handlers by name through Clic and Appeler, and answers
 * dialogs through Repondre, whose returned text the assertions search. Results are checked in the
 * tree, through the engine bridge VizEditForm.PontVizEdit, or in the files under Programme.Config
 * and Programme.Dossier. Closing with Fermer and reopening shows what each change wrote to disk.
 * The Collection attribute stops these tests from running in parallel with any class that shares
 * the "VizEdit" collection.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Commun.Various.AppSettings.Profile;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using VizaLien;
using VizEdit.Controls;
using VizEdit.Forms;
using Xunit;
using static VizEdit.Tests.Pilote;

namespace VizEdit.Tests
{
	/// <summary>One test per job of the editor, driven from its main window as a user drives it.</summary>
	[Collection("VizEdit")]
	public class VizEditTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so Programme.InstallerConfig runs before
		/// every test. The tests then assume the starting content it leaves, such as the Prise
		/// symbol under Divers with one mode of the same name.
		/// </summary>
		public VizEditTests()
		{
			Programme.InstallerConfig();
		}

		/// <summary>
		/// Turns a bare file name into its path in the configuration folder that the export,
		/// import, title block and symbol tests read and write, e.g. Fichier("Plan.car").
		/// </summary>
		private static string Fichier(string strNom) => Path.Combine(Programme.Config, strNom);

		/// <summary>
		/// Covers startup and shutdown: the five root nodes, the ribbon, the toolbar position saved
		/// to the ini file, the dock layout in Dock.xml, and a close whose layout write fails.
		/// </summary>
		[Fact]
		public void Demarrage_RemplitArbreRestaureEtSauveDispositionEtParametres()
		{
			// With no saved layout at the first open, the File.Exists check after closing proves
			// that the close itself wrote Dock.xml.
			File.Delete(Path.Combine(Programme.Dossier, "Dock.xml"));
			VizEditForm form = Ouvrir();
			Assert.Equal(new[] { "Equipements", "Informations générales", "Informations du projet", "Cartouches", "Modèles Excel" }, Arbre(form).Nodes.Select(n => n.Text).ToArray());
			// Selectionner returns the node reached by the given path, and Textes lists its
			// children's texts, so Prise holds one mode named like itself.
			Assert.Equal(new[] { "Prise" }, Textes(Selectionner(form, "Equipements", "Divers", "Prise")));
			Assert.Equal(new[] { "Technicien" }, Textes(Selectionner(form, "Informations générales")));
			Assert.Equal(3, Champ<RadRibbonBar>(form, "radRibbonBar").CommandTabs.Count);
			// Docks the display toolbar on top; the choice must reach the VizEdit section of
			// TalteNex_Param.ini as "Top" when the form closes.
			Clic(form, "menuBarreVisuEnHaut_Click");
			Fermer(form);

			Assert.True(File.Exists(Path.Combine(Programme.Dossier, "Dock.xml")));
			Ini ini = new Ini { Name = Path.Combine(Programme.Dossier, "TalteNex_Param.ini") };
			Assert.Equal("Top", ini.GetValue("VizEdit", "Tb_Affichage_Dock", ""));
			// The toolbar docked on top squeezes the dock: the tree's window still opens.
			form = Ouvrir();
			Assert.Equal(DockStyle.Top, Champ<ToolStrip>(form, "toolStripAffichage").Dock);
			Assert.True(form.TreeViewForm.Visible);
			Assert.Equal(5, Arbre(form).Nodes.Count);
			// Moves the toolbar off the top before closing, so the next open does not start with
			// the squeezed layout.
			Clic(form, "menuBarreVisuADroite_Click");
			Fermer(form);

			// A layout that can't be written (a folder named Dock.xml): the close says so, and still closes.
			form = Ouvrir();
			// Replacing the Dock.xml file with a folder of the same name makes the layout write
			// fail during Close.
			string strDock = Path.Combine(Programme.Dossier, "Dock.xml");
			File.Delete(strDock);
			Directory.CreateDirectory(strDock);
			try
			{
				// OK dismisses the error message raised inside Close. Its text must carry the
				// exception prefix, and IsDisposed shows the form finished closing anyway.
				Assert.Contains("Viz'Edit Exception:", Repondre(DialogResult.OK, () => form.Close()));
				Assert.True(form.IsDisposed);
			}
			finally
			{
				// The finally block deletes the folder so later opens can write Dock.xml again,
				// and clears the static VizEditForm.This so no later test starts holding this
				// disposed form.
				Directory.Delete(strDock);
				VizEditForm.This = null;
			}
		}

		/// <summary>
		/// Empties the equipment (Prise deleted) and changes the data root, then restores defaults
		/// for the checked part only. Equipment comes back, while the unchecked data keeps its
		/// change.
		/// </summary>
		[Fact]
		public void ConfigParDefaut_RemetLesPartiesCocheesEtRechargeLArbre()
		{
			VizEditForm form = Ouvrir();
			Selectionner(form, "Equipements", "Divers", "Prise");
			Repondre(DialogResult.Yes, () => Clic(form.TreeViewForm, "radMenuItemSymboleSupp_Click"));
			Selectionner(form, "Informations générales");
			Clic(form.TreeViewForm, "radMenuItemDataNewFromRoot_Click");
			// With Prise deleted, the Divers category has no children left.
			Assert.Empty(Textes(Selectionner(form, "Equipements", "Divers")));

			// Only the equipment is checked (the dialog's first box).
			Repondre(DialogResult.OK, () => Clic(form, "radMenuItemConfigDefaut_Click"), f => f.Controls.OfType<CheckBox>().First().Checked = true);
			Assert.Equal(new[] { "Prise" }, Textes(Selectionner(form, "Equipements", "Divers", "Prise")));
			// The data part was not checked, so it keeps two children: Technicien and the datum
			// added above.
			Assert.Equal(2, Selectionner(form, "Informations générales").Nodes.Count);
			Fermer(form);
		}

		/// <summary>
		/// Exports the configuration folder to a zip and imports it back. The import must replace
		/// the folder's content and keep root files apart from same-named files in subfolders.
		/// </summary>
		[Fact]
		public void RepertoireConfig_ExporteEtImporteUnZip()
		{
			string strZip = Path.Combine(Path.GetTempPath(), "VizEdit.Tests.config.zip");
			// Deleting any zip left by an earlier run makes the entry check below see only this
			// export.
			File.Delete(strZip);
			VizEditForm form = Ouvrir();
			// Repondre's last argument is the zip path used by the export.
			Repondre(DialogResult.OK, () => Clic(form, "radMenuItemExporterConfigRep_Click"), null, strZip);
			// Names are sorted ordinally, so the check does not depend on the order of entries in
			// the archive. At this point no subfolder exists, so only the four root files appear.
			using (ZipArchive zip = ZipFile.OpenRead(strZip))
				Assert.Equal(new[] { "DataProjet.xml", "DataTalteNex.xml", "Equipements.xml", "SYMBOLES.TXT" }, zip.Entries.Select(e => e.FullName).OrderBy(n => n, StringComparer.Ordinal).ToArray());

			// Removing one file and adding a foreign one shows the import replaces the folder as a
			// whole: DataProjet.xml returns and Plan.car is gone.
			File.Delete(Fichier("DataProjet.xml"));
			File.WriteAllText(Fichier("Plan.car"), "AXE(0)");
			string strVus = Repondre(DialogResult.Yes, () => Clic(form, "radMenuItemImporterConfigRep_Click"), null, strZip);
			// The confirmation shown before import must warn that files will be replaced
			// ("remplacer").
			Assert.Contains("remplacer", strVus);
			Assert.True(File.Exists(Fichier("DataProjet.xml")));
			Assert.False(File.Exists(Fichier("Plan.car")));

			// A subfolder holding a file named as one at the root: its archive comes back whole.
			Directory.CreateDirectory(Fichier("Anciens"));
			// An empty SYMBOLES.TXT in a subfolder shares its name with the root file. The length
			// check below fails if the import writes the empty copy over the root one.
			File.WriteAllText(Path.Combine(Fichier("Anciens"), "SYMBOLES.TXT"), "");
			File.Delete(strZip);
			Repondre(DialogResult.OK, () => Clic(form, "radMenuItemExporterConfigRep_Click"), null, strZip);
			Assert.DoesNotContain("Exception", Repondre(DialogResult.Yes, () => Clic(form, "radMenuItemImporterConfigRep_Click"), null, strZip));
			Assert.True(File.Exists(Fichier("DataProjet.xml")) && new FileInfo(Fichier("SYMBOLES.TXT")).Length > 0);
			Fermer(form);
			// Removes the temporary zip so a later run starts without it.
			File.Delete(strZip);
		}

		/// <summary>
		/// Builds a category, a symbol and its modes, then renames, moves and deletes them,
		/// reopening the form after each stage so every change is read back from the configuration
		/// files.
		/// </summary>
		[Fact]
		public void Equipements_CategorieSymboleModes()
		{
			VizEditForm form = Ouvrir();
			Selectionner(form, "Equipements");
			// Each creation is followed at once by Renommer, which names the node just added.
			Clic(form.TreeViewForm, "radMenuItemCategorieEquipNew_Click");
			Renommer(form, "Eclairage");
			Clic(form.TreeViewForm, "radMenuItemDessinEquipNew_Click");
			Renommer(form, "Lampe");
			// A new symbol starts with one mode bearing its own name.
			Assert.Equal(new[] { "Lampe" }, Textes(Selectionner(form, "Equipements", "Eclairage", "Lampe")));

			Clic(form.TreeViewForm, "radMenuItemSymboleOuvrir_Click");
			// The false argument looks up a symbol view; the title block tests pass true.
			PanelView vue = form.VueOuverte(false, "Lampe");
			Assert.NotNull(vue);
			form.CloseView(vue);

			// Adds a second mode to Lampe and names it Mural.
			Clic(form.TreeViewForm, "radMenuItemSymboleAjouterMode_Click");
			Renommer(form, "Mural");
			// A restart reads them back from the Config files.
			Fermer(form);
			form = Ouvrir();
			Assert.Equal(new[] { "Lampe", "Mural" }, Textes(Selectionner(form, "Equipements", "Eclairage", "Lampe")));
			Selectionner(form, "Equipements", "Eclairage");
			Clic(form.TreeViewForm, "radMenuItemCategorieEquipRename_Click");
			Renommer(form, "Lumière");
			Selectionner(form, "Equipements", "Lumière", "Lampe", "Mural");
			// The mode is opened for change before its rename to Plafond.
			Clic(form.TreeViewForm, "radMenuItemModeImplantationModif_Click");
			Clic(form.TreeViewForm, "radMenuItemModeImplantationRename_Click");
			Renommer(form, "Plafond");
			Selectionner(form, "Equipements", "Lumière", "Lampe", "Lampe");
			// Yes confirms deleting the Lampe mode, leaving Plafond as the only one.
			Repondre(DialogResult.Yes, () => Clic(form.TreeViewForm, "radMenuItemModeImplantationSupp_Click"));
			Assert.Equal(new[] { "Plafond" }, Textes(Selectionner(form, "Equipements", "Lumière", "Lampe")));

			Clic(form.TreeViewForm, "radMenuItemSymboleRename_Click");
			Renommer(form, "Spot");
			Selectionner(form, "Equipements", "Lumière", "Spot");
			// The dialog's public NewCategorie field is set by reflection before OK, standing for
			// the user's choice of Divers.
			Repondre(DialogResult.OK, () => Clic(form.TreeViewForm, "radMenuItemSymboleChangerCateg_Click"), f => f.GetType().GetField("NewCategorie").SetValue(f, "Divers"));
			// The moved symbol now sits after Prise in Divers.
			Assert.Equal(new[] { "Prise", "Spot" }, Textes(Selectionner(form, "Equipements", "Divers")));
			Selectionner(form, "Equipements", "Lumière");
			// Deletes Lumière, now empty; after the restart only Divers remains.
			Clic(form.TreeViewForm, "radMenuItemCategorieEquipSupp_Click");
			Fermer(form);
			form = Ouvrir();
			Assert.Equal(new[] { "Divers" }, Textes(Selectionner(form, "Equipements")));
			Assert.Equal(new[] { "Plafond" }, Textes(Selectionner(form, "Equipements", "Divers", "Spot")));
			// Yes confirms deleting Spot, so the next open finds Prise alone.
			Repondre(DialogResult.Yes, () => Clic(form.TreeViewForm, "radMenuItemSymboleSupp_Click"));
			Fermer(form);
			form = Ouvrir();
			Assert.Equal(new[] { "Prise" }, Textes(Selectionner(form, "Equipements", "Divers")));
			Fermer(form);
		}

		/// <summary>
		/// Creates, renames, reorders, changes and deletes data and groups under Informations
		/// générales, then checks that GetDonnees returns the same list after a restart.
		/// </summary>
		[Fact]
		public void Donnees_GroupeDonneesDeplacementSuppression()
		{
			VizEditForm form = Ouvrir();
			RadTreeNode racine = Selectionner(form, "Informations générales");
			// A new group is added as the root's last child; it is renamed Adresse and given a
			// second datum.
			Clic(form.TreeViewForm, "radMenuItemDataGroupNew_Click");
			RadTreeNode groupe = racine.Nodes.Last();
			Arbre(form).SelectedNode = groupe;
			Clic(form.TreeViewForm, "radMenuItemDataGroupRename_Click");
			Renommer(form, "Adresse");
			Clic(form.TreeViewForm, "radMenuItemDataNewFromGroup_Click");
			// avant keeps the two data in their first order so the swap can be checked.
			string[] avant = Textes(groupe).ToArray();
			Assert.Equal(2, avant.Length);
			Arbre(form).SelectedNode = groupe.Nodes[1];
			// Moving the second datum up swaps the pair, and the restart must keep that order.
			Clic(form.TreeViewForm, "radMenuItemDataVersHaut_Click");
			Assert.Equal(new[] { avant[1], avant[0] }, Textes(groupe));
			// A restart reads them back from DataTalteNex.xml.
			Fermer(form);
			form = Ouvrir();
			racine = Selectionner(form, "Informations générales");
			groupe = Selectionner(form, "Informations générales", "Adresse");
			Assert.Equal(new[] { avant[1], avant[0] }, Textes(groupe));
			Arbre(form).SelectedNode = groupe.Nodes[0];
			Clic(form.TreeViewForm, "radMenuItemDataChange_Click");
			// Yes confirms deleting the first datum, leaving one in the group.
			Repondre(DialogResult.Yes, () => Clic(form.TreeViewForm, "radMenuItemDataSupp_Click"));
			Assert.Single(groupe.Nodes);

			Selectionner(form, "Informations générales");
			Clic(form.TreeViewForm, "radMenuItemDataNewFromRoot_Click");
			Clic(form.TreeViewForm, "radMenuItemDataRootPrevisualiser_Click");
			// The root now holds Technicien, Adresse and the datum just added, in that order.
			Assert.Equal(new[] { "Technicien", "Adresse" }, Textes(racine).Take(2).ToArray());
			Assert.Equal(3, racine.Nodes.Count);
			// Entry 1 of GetDonnees(true) is the group's name and its datum joined by a semicolon,
			// e.g. "Adresse;" followed by the remaining datum's text.
			Assert.Equal("Adresse;" + groupe.Nodes[0].Text, form.TreeViewForm.GetDonnees(true)[1]);
			string[] donnees = form.TreeViewForm.GetDonnees(true);
			Fermer(form);
			form = Ouvrir();
			Assert.Equal(donnees, form.TreeViewForm.GetDonnees(true));
			Fermer(form);
		}

		/// <summary>
		/// Creates, renames, opens and deletes a title block file, then creates an Excel model and
		/// opens it.
		/// </summary>
		[Fact]
		public void CartouchesEtModelesExcel_CreesRenommesOuvertsSupprimes()
		{
			// ExcelLocal is set to 0 in the ini before the form opens.
			new Ini { Name = Path.Combine(Programme.Dossier, "TalteNex_Param.ini") }.SetValue("General", "ExcelLocal", 0);
			VizEditForm form = Ouvrir();
			Selectionner(form, "Cartouches");
			Clic(form.TreeViewForm, "radMenuItemCartoucheNew_Click");
			// A new title block is written as Nouveau.car and starts with AXE(0); renaming it
			// renames the file.
			Assert.StartsWith("AXE(0)", File.ReadAllText(Fichier("Nouveau.car")));
			Renommer(form, "Plan");
			Assert.True(File.Exists(Fichier("Plan.car")));
			Clic(form.TreeViewForm, "radMenuItemCartoucheOuvrir_Click");
			Assert.NotNull(form.VueOuverte(true, "Plan"));
			form.CloseView(form.VueOuverte(true, "Plan"));
			Selectionner(form, "Cartouches", "Plan");
			// Yes confirms deletion, which must remove Plan.car from disk.
			Repondre(DialogResult.Yes, () => Clic(form.TreeViewForm, "radMenuItemCartoucheSupp_Click"));
			Assert.False(File.Exists(Fichier("Plan.car")));

			Selectionner(form, "Modèles Excel");
			Clic(form.TreeViewForm, "radMenuItemExcelNew_Click");
			Renommer(form, "Devis");
			// The new Excel model's node shows the .xlsm extension, and its file is not empty.
			Assert.Equal(new[] { "Devis.xlsm" }, Textes(Selectionner(form, "Modèles Excel")));
			Assert.True(new FileInfo(Fichier("Devis.xlsm")).Length > 0);
			Selectionner(form, "Modèles Excel", "Devis.xlsm");
			// OK answers the message shown when the model is opened.
			Repondre(DialogResult.OK, () => Clic(form.TreeViewForm, "radMenuItemExcelOuvrir_Click"));
			Fermer(form);
		}

		/// <summary>A rectangle drawn with the mouse in a title block view.</summary>
		private static PanelView Dessiner(VizEditForm form, string strCartouche)
		{
			Selectionner(form, "Cartouches");
			Clic(form.TreeViewForm, "radMenuItemCartoucheNew_Click");
			Renommer(form, strCartouche);
			Clic(form.TreeViewForm, "radMenuItemCartoucheOuvrir_Click");
			PanelView vue = form.VueOuverte(true, strCartouche);
			// Pending window messages are processed so the view is laid out before mouse events
			// reach it.
			Application.DoEvents();
			Clic(form, "radMenuItemGraphRectangle_Click");
			// Appeler calls the view's handler by name, passing the view as sender.
			Appeler(vue, "PanelView_MouseDown", vue, new MouseEventArgs(MouseButtons.Left, 1, 10, 100, 0));
			Appeler(vue, "PanelView_MouseUp", vue, new MouseEventArgs(MouseButtons.Left, 1, 60, 50, 0));
			return vue;
		}

		/// <summary>
		/// Draws, sizes, adds and deletes elements in a title block, saves it, then closes it with
		/// unsaved changes.
		/// </summary>
		[Fact]
		public void Dessin_OutilsProprietesSuppressionEnregistrementFermeture()
		{
			VizEditForm form = Ouvrir();
			PanelView vue = Dessiner(form, "Plan");
			Assert.NotEqual(IntPtr.Zero, vue.RefVue);
			// RefVue is the engine's handle for the view; after drawing, the engine reports the
			// rectangle as selected.
			Assert.Equal(VizEditPont.enumElementGraphique.RECT, VizEditForm.PontVizEdit.ElementSelectionne(vue.RefVue));
			// The idle pass shows the dimension group because a rectangle is selected.
			form.UpdateOnIdle();
			Assert.True(Champ<RadRibbonBarButtonGroup>(form, "radRibbonBarButtonGroupDim").Visibility == Telerik.WinControls.ElementVisibility.Visible);
			Clic(form, "radMenuItemGraphSelection_Click");
			form.UpdateContenuElementGraphiqueControles(vue, false);
			// Typing 40 in the length box must reach the engine as the selection's X dimension.
			Champ<RadTextBoxElement>(form, "radTextBoxElementLongueur").Text = "40";
			double dX = 0, dY = 0;
			VizEditForm.PontVizEdit.GetSelectionGraphiqueDim(vue.RefVue, ref dX, ref dY);
			Assert.Equal(40, dX);

			Clic(form, "radButtonElementAddTexte_Click");
			Clic(form, "radButtonElementGraphImage_Click");
			// After text and image are added, deleting leaves nothing selected.
			Clic(form, "radButtonElementGraphSupp_Click");
			Assert.Equal(VizEditPont.enumElementGraphique.AUCUN, VizEditForm.PontVizEdit.ElementSelectionne(vue.RefVue));
			Clic(form, "radMenuItemGraphText_Click");
			Appeler(vue, "PanelView_MouseDown", vue, new MouseEventArgs(MouseButtons.Left, 1, 10, 100, 0));
			Appeler(vue, "PanelView_MouseUp", vue, new MouseEventArgs(MouseButtons.Left, 1, 60, 80, 0));
			Clic(form, "radButtonElementSave_Click");
			// Save writes Plan.car, checked only by its first characters.
			Assert.StartsWith("VIZEDIT-STANDIN", File.ReadAllText(Fichier("Plan.car")));

			Clic(form, "radMenuItemGraphRectangle_Click");
			Appeler(vue, "PanelView_MouseDown", vue, new MouseEventArgs(MouseButtons.Left, 1, 10, 100, 0));
			Appeler(vue, "PanelView_MouseUp", vue, new MouseEventArgs(MouseButtons.Left, 1, 60, 50, 0));
			// Yes answers the save prompt for the modified view, whose text names Plan. The view
			// then closes, and the file holds three lines.
			string strVus = Repondre(DialogResult.Yes, () => Clic(form, "radButtonElementFermer_Click"));
			Assert.Contains("Plan", strVus);
			Assert.Null(form.VueOuverte(true, "Plan"));
			Assert.Equal(3, File.ReadAllLines(Fichier("Plan.car")).Length);
			Fermer(form);
		}

		/// <summary>
		/// Flips a line, sets its length and a circle's radius, and checks what is saved in
		/// SYMBOLES.TXT. It then cycles the transformation modes and picks elements by click in two
		/// more symbols.
		/// </summary>
		[Fact]
		public void Symbole_SymetrieEtModesDeTransformation()
		{
			// Biais, first in the file: a vertical line of 150 mm inside the box of a slanted one of 250.
			// After Prise, Coin as Convertisseur saves it, its origin at its top right: every coordinate is negative.
			File.WriteAllText(Fichier("SYMBOLES.TXT"), "#Divers/Biais#\r\nPLUME(0,0,0,1,0)\r\nDEPLACE(0,0.000,0.000)\r\nLIGNE(0,0.150,0.200)\r\nDEPLACE(0,0.000,0.000)\r\nLIGNE(0,0.000,0.150)\r\n"
				+ File.ReadAllText(Fichier("SYMBOLES.TXT")) + "#Divers/Coin#\r\nPLUME(0,0,0,1,0)\r\nDEPLACE(0,-0.100,-0.100)\r\nCERCLE(0.050,0)\r\n");
			VizEditForm form = Ouvrir();
			Selectionner(form, "Equipements", "Divers", "Prise");
			Clic(form.TreeViewForm, "radMenuItemSymboleOuvrir_Click");
			PanelView vue = form.VueOuverte(false, "Prise");
			Application.DoEvents();
			Clic(form, "radMenuItemGraphLigne_Click");
			Appeler(vue, "PanelView_MouseDown", vue, new MouseEventArgs(MouseButtons.Left, 1, 10, 100, 0));
			Appeler(vue, "PanelView_MouseUp", vue, new MouseEventArgs(MouseButtons.Left, 1, 60, 50, 0));
			Clic(form, "radMenuItemGraphSelection_Click");
			// Flipping the drawn line marks the view modified.
			Clic(form, "radButtonElementFlipHorizontal_Click");
			Assert.True(VizEditForm.PontVizEdit.VueEstModifiee(vue.RefVue));
			// the line, now running left and up, shows its length; emptied (0) then 100, it keeps its direction
			double x1 = 0, y1 = 0, x2 = 0, y2 = 0;
			// Converting the same pixels used for the drag gives the line's ends. With ends
			// differing by (30,40), the box would show "50.000".
			VizEditForm.PontVizEdit.ConvertCoodinates(vue.RefVue, 10, 100, ref x1, ref y1);
			VizEditForm.PontVizEdit.ConvertCoodinates(vue.RefVue, 60, 50, ref x2, ref y2);
			form.UpdateContenuElementGraphiqueControles(vue, false);
			RadTextBoxElement longueur = Champ<RadTextBoxElement>(form, "radTextBoxElementLongueur");
			Assert.Equal(Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1)).ToString("F3"), longueur.Text);
			longueur.Text = "";
			longueur.Text = "100";
			// a circle: the ribbon shows the radius it is saved with
			Clic(form, "radMenuItemGraphCercle_Click");
			Appeler(vue, "PanelView_MouseDown", vue, new MouseEventArgs(MouseButtons.Left, 1, 10, 150, 0));
			Appeler(vue, "PanelView_MouseUp", vue, new MouseEventArgs(MouseButtons.Left, 1, 110, 50, 0));
			Clic(form, "radMenuItemGraphSelection_Click");
			form.UpdateContenuElementGraphiqueControles(vue, false);
			// The ribbon shows millimetres and the file stores values one thousand times smaller,
			// e.g. 30 becomes 0.030, as checked for Coin below.
			double dRayon = double.Parse(Champ<RadTextBoxElement>(form, "radTextBoxElementLongueur").Text) / 1000;
			// Saved in its block of SYMBOLES.TXT: the shipped drawing's four lines, the new one and the circle.
			Clic(form, "radButtonElementSave_Click");
			// Keeps the text after the Prise header, which starts with Prise's own block.
			string strBloc = File.ReadAllText(Fichier("SYMBOLES.TXT")).Split(new[] { "#Divers/Prise#\r\n" }, StringSplitOptions.None)[1];
			Assert.Equal(5, strBloc.Split('\n').Count(l => l.StartsWith("LIGNE(0,")));
			Assert.Contains("CERCLE(" + dRayon.ToString("0.000", System.Globalization.CultureInfo.InvariantCulture) + ",", strBloc);
			// Takes the fifth line with the prefix (index 4). It splits on parentheses and commas,
			// skips the command word and its first 0, and keeps two numbers:
			// "LIGNE(0,-0.050,0.050)" gives -0.050 and 0.050.
			double[] Point(string strDebut) => strBloc.Split('\n').Where(l => l.StartsWith(strDebut)).ElementAt(4).Split('(', ',', ')').Skip(2).Take(2).Select(t => double.Parse(t, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
			double[] a = Point("DEPLACE(0,"), b = Point("LIGNE(0,");
			// A length of 100 in the ribbon is 0.100 in the file, within 0.0015.
			Assert.InRange(Math.Sqrt((b[0] - a[0]) * (b[0] - a[0]) + (b[1] - a[1]) * (b[1] - a[1])), 0.0985, 0.1015);
			// A negative x step with x plus y near zero means the flipped line runs left and up at
			// the same slope. For example, a=(0,0) and b=(-0.0707,0.0707) pass both checks.
			Assert.True(b[0] - a[0] < 0 && Math.Abs(b[0] - a[0] + b[1] - a[1]) < 0.0015, strBloc);

			// Each menu sets the view's transformation mode. A second click on AugmDim returns to
			// AUCUN.
			Clic(form, "radMenuItemTransfoTourner_Click");
			Assert.Equal(VizEditPont.enumTransformationEquipement.ROTATION, VizEditForm.PontVizEdit.ModeTransformationCourant(vue.RefVue));
			Clic(form, "radMenuItemTransfoAugmDim_Click");
			Assert.Equal(VizEditPont.enumTransformationEquipement.HOMOTHETIE_PROPORTIONNELLE, VizEditForm.PontVizEdit.ModeTransformationCourant(vue.RefVue));
			Clic(form, "radMenuItemTransfoAugmDim_Click");
			Assert.Equal(VizEditPont.enumTransformationEquipement.AUCUN, VizEditForm.PontVizEdit.ModeTransformationCourant(vue.RefVue));
			// No refuses saving, so SYMBOLES.TXT keeps what was saved above.
			Repondre(DialogResult.No, () => form.CloseView(vue));

			// opened, it is shown whole: a click in the view's middle picks the circle; a new radius keeps its centre.
			Selectionner(form, "Equipements", "Divers", "Coin");
			Clic(form.TreeViewForm, "radMenuItemSymboleOuvrir_Click");
			vue = form.VueOuverte(false, "Coin");
			Application.DoEvents();
			// A press and release at the view's centre hit the circle, since the opened symbol is
			// shown whole.
			Appeler(vue, "PanelView_MouseDown", vue, new MouseEventArgs(MouseButtons.Left, 1, vue.Width / 2, vue.Height / 2, 0));
			Appeler(vue, "PanelView_MouseUp", vue, new MouseEventArgs(MouseButtons.Left, 1, vue.Width / 2, vue.Height / 2, 0));
			Assert.Equal(VizEditPont.enumElementGraphique.CERCLE, VizEditForm.PontVizEdit.ElementSelectionne(vue.RefVue));
			Champ<RadTextBoxElement>(form, "radTextBoxElementLongueur").Text = "30";
			Clic(form, "radButtonElementSave_Click");
			strBloc = File.ReadAllText(Fichier("SYMBOLES.TXT")).Split(new[] { "#Divers/Coin#\r\n" }, StringSplitOptions.None)[1];
			// The new radius 0.030 is written after the unchanged move to the centre at
			// -0.100,-0.100.
			Assert.Contains("DEPLACE(0,-0.100,-0.100)\r\nPLUME(0,0,0,1,0)\r\nCERCLE(0.030,0)", strBloc);

			// Biais: a click on either line picks it.
			Selectionner(form, "Equipements", "Divers", "Biais");
			Clic(form.TreeViewForm, "radMenuItemSymboleOuvrir_Click");
			vue = form.VueOuverte(false, "Biais");
			Application.DoEvents();
			// Converting pixels (0,0) and (100,100) gives the view's origin and scale along each
			// axis.
			double dX0 = 0, dY0 = 0, dX100 = 0, dY100 = 0;
			VizEditForm.PontVizEdit.ConvertCoodinates(vue.RefVue, 0, 0, ref dX0, ref dY0);
			VizEditForm.PontVizEdit.ConvertCoodinates(vue.RefVue, 100, 100, ref dX100, ref dY100);
			// Each entry is a line's midpoint and its length: (0,75) on the vertical line of 150,
			// and (75,100) on the slanted one from (0,0) to (150,200), whose length is 250.
			foreach (double[] p in new[] { new[] { 0, 75, 150.0 }, new[] { 75, 100, 250.0 } })
			{
				// Inverts the linear pixel mapping. If dX0 is -10 and dX100 is 40, x=0 gives
				// round(100*10/50)=20 pixels.
				MouseEventArgs clic = new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(100 * (p[0] - dX0) / (dX100 - dX0)), (int)Math.Round(100 * (p[1] - dY0) / (dY100 - dY0)), 0);
				Appeler(vue, "PanelView_MouseDown", vue, clic);
				Appeler(vue, "PanelView_MouseUp", vue, clic);
				Assert.Equal(VizEditPont.enumElementGraphique.SEGMENT, VizEditForm.PontVizEdit.ElementSelectionne(vue.RefVue));
				// A precision of 1 compares the shown length with the expected one rounded to one
				// decimal.
				Assert.Equal(p[2], double.Parse(Champ<RadTextBoxElement>(form, "radTextBoxElementLongueur").Text), 1);
			}
			Fermer(form);
		}

		/// <summary>
		/// A symbol with a one-letter name, closed while modified, must still be named in the save
		/// prompt.
		/// </summary>
		[Fact]
		public void Symbole_NomPlusCourtQueLaMarqueDeModification()
		{
			File.AppendAllText(Fichier("SYMBOLES.TXT"), "#Divers/X#\r\nPLUME(0,0,0,1,0)\r\nDEPLACE(0,0.000,0.000)\r\nLIGNE(0,0.100,0.000)\r\n");
			VizEditForm form = Ouvrir();
			Selectionner(form, "Equipements", "Divers", "X");
			Clic(form.TreeViewForm, "radMenuItemSymboleOuvrir_Click");
			PanelView vue = form.VueOuverte(false, "X");
			form.UpdateOnIdle();
			// Unmodified after an idle pass, the dock window's title is just the name.
			Assert.Equal("X", form.GetDockWindow(vue).Text);
			// modified, then closed before an idle pass marks its title: the prompt names it
			Clic(form, "radMenuItemGraphLigne_Click");
			Appeler(vue, "PanelView_MouseDown", vue, new MouseEventArgs(MouseButtons.Left, 1, 10, 100, 0));
			Appeler(vue, "PanelView_MouseUp", vue, new MouseEventArgs(MouseButtons.Left, 1, 60, 50, 0));
			// The line is drawn and the view closed without an idle pass in between; No refuses
			// saving.
			Assert.Contains("symbole X n'est", Repondre(DialogResult.No, () => form.CloseView(vue)));
			Fermer(form);
		}

		/// <summary>
		/// Runs the display commands: toggles, zooms, mouse mode, magnetic grid, paper format, the
		/// tree window, help and the about box.
		/// </summary>
		[Fact]
		public void Affichage_ZoomsTrameCartoucheArbreAideAPropos()
		{
			VizEditForm form = Ouvrir();
			Clic(form, "radMenuItemDescriptions_Click");
			Clic(form, "radMenuItemNomsPieces_Click");
			Clic(form, "radMenuItemCatalogueOuverture_Click");
			PanelView vue = Dessiner(form, "A4");
			Clic(form, "menuZoomTout_Click");
			Clic(form, "menuZoomRectangle_Click");
			// Calling the drop-down's opening handler refreshes the check marks, so the rectangle
			// zoom shows as checked.
			Clic(form, "toolStripDropDownZoom_DropDownOpening");
			Assert.True(Champ<ToolStripMenuItem>(form, "toolStripBtnZoomRect").Checked);
			Clic(form, "menuTranslation_Click");
			// The mouse mode is read back as a short and compared with the translation value.
			Assert.Equal((short)EnumModeSouris.MouseTranslate, VizEditForm.PontVizEdit.GetModeSouris());
			bool bTrame = VizEditForm.PontVizEdit.TrameMagnetiqueEstActive();
			Clic(form, "toolStripBtnMagnetisme_Click");
			// The magnet button inverts the grid's state, whatever it was before.
			Assert.NotEqual(bTrame, VizEditForm.PontVizEdit.TrameMagnetiqueEstActive());
			Clic(form, "toolStripBtnPaysage_Click");
			Clic(form, "toolStripBtnA3_Click");
			// Landscape and A3 both apply to the same view at once.
			Assert.True(VizEditForm.PontVizEdit.ModePaysageEstActif(vue.RefVue) && VizEditForm.PontVizEdit.ModeA3EstActif(vue.RefVue));

			// The first click hides the tree's dock window, and the second brings it back.
			Clic(form, "radButtonElementVoirArborescence_Click");
			Assert.Equal(DockState.Hidden, form.DockTree.DockState);
			Clic(form, "radButtonElementVoirArborescence_Click");
			Assert.NotEqual(DockState.Hidden, form.DockTree.DockState);

			// Help cannot find its file, and the resulting message is answered with OK.
			Assert.Contains("Impossible de trouver", Repondre(DialogResult.OK, () => Clic(form, "radButtonElementAideSommaire_Click")));
			Assert.Contains("7.1", Repondre(DialogResult.OK, () => Clic(form, "radButtonElementAPropos_Click")));
			Fermer(form);
		}
	}
}
