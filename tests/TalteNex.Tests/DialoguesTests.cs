/*
 * Drives the main window's dialogs end to end: each test opens the window, usually a project,
 * calls a menu handler by name, fills the dialog that appears in a callback given to Repondre, and
 * then checks the outcome through the engine bridge or the settings file. Dialogs opened from
 * inside a dialog are answered by nested Repondre calls. The bridge and FormPrincipale.M_iniParam
 * are static and shared by every test in the collection, which is why some tests set units or
 * sizes back before closing. The two helpers at the end flatten tree nodes and fill a description
 * text.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Commun.XD2Components.Controls;
using Crownwood.DotNetMagic.Controls;
using TalteNex.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using VizaLien;
using Xunit;
using static TalteNex.Tests.Pilote;

namespace TalteNex.Tests
{
	/// <summary>The dialogs of the main window: preferences, devices, descriptions, linked files, zones, labels, search, printing.</summary>
	[Collection("TalteNex")]
	public class DialoguesTests
	{
		/// <summary>
		/// Static bridge to the engine, read after each dialog closes; what a test changes through
		/// it outlasts that test unless it is set back.
		/// </summary>
		private static VizaPont Pont => FormPrincipale.PontTalteNex;

		/// <summary>
		/// Visits every page of both page views in the program preferences, then sets the height
		/// limit, the length unit and the icon size and validates with OK.
		/// </summary>
		[Fact]
		public void PreferencesProgramme_ChaquePageSOuvreEtLesReglagesValidesSontAppliques()
		{
			FormPrincipale form = Ouvrir();
			// Counts page switches across both views; the expected 7 + 8 is the theme view's pages
			// plus the texts view's pages.
			int iPages = 0;
			Repondre(DialogResult.OK, () => Clic(form, "menuPreferencesTalteNex_Click"), d =>
			{
				RadPageView pages = Champ<RadPageView>(d, "radPageViewTheme");
				// The pages are copied into a list before each one is selected in turn.
				foreach (RadPageViewPage page in pages.Pages.Cast<RadPageViewPage>().ToList())
				{
					pages.SelectedPage = page;
					iPages++;
				}
				RadPageView textes = Champ<RadPageView>(d, "radPageViewTextes");
				foreach (RadPageViewPage page in textes.Pages.Cast<RadPageViewPage>().ToList())
				{
					textes.SelectedPage = page;
					iPages++;
				}
				pages.SelectedPage = Champ<RadPageViewPage>(d, "radCalculPageView");
				Champ<NumericEdit>(d, "numericEditHauteurLimite").Text = "2";
				// Setting Text raises no focus event, so the Leave handler is called by name to
				// have the typed value taken as if the field had lost focus.
				Clic(d, "numericEditHauteurLimite_Leave");
				// Index 1 of the length list is the choice the later assertion expects as
				// centimetres.
				Champ<RadDropDownList>(d, "radDropDownListLongueur").SelectedIndex = 1;
				Champ<NumericEdit>(d, "numericEditTailleIcones").Text = "48";
				Clic(d, "btnOK_Click");
			});
			Assert.Equal(7 + 8, iPages);
			Assert.Equal(2.0, Pont.GetHauteurLimite(), 6);
			Assert.Equal(VizaPont.enumUnite.CENTIMETRE, Pont.UniteCourante(VizaPont.enumTypeUnite.LONGUEUR));
			// The 32 is only the fallback GetValue returns when the key is missing; after OK the
			// file must hold 48.
			Assert.Equal(48, FormPrincipale.M_iniParam.GetValue("Interface", "TailleBarreIcone", 32));
			Assert.Equal(new System.Drawing.Size(48, 48), Champ<ToolStrip>(form, "toolStripAffichage").ImageScalingSize);
			Assert.Equal(2, FormPrincipale.M_iniParam.GetValue("Options", "Onglet", 0));

			// The project preferences show the buildings page alone and give the thicknesses to the project.
			OuvrirProjet(form);
			// The project preferences show a single page; the slab thickness typed there goes to
			// the project on OK.
			Repondre(DialogResult.OK, () => Clic(form, "menuPreferencesProjet_Click"), d =>
			{
				Assert.Single(Champ<RadPageView>(d, "radPageViewTheme").Pages.Cast<RadPageViewPage>());
				// Typed while the length unit is centimetres, so 25 comes back from the engine as
				// 0.25.
				Champ<NumericEdit>(d, "numericEditDalle").Text = "25";
				Clic(d, "numericEditDalle_Leave");
				Clic(d, "btnOK_Click");
			});
			// GetEpaisseurMurDuProjet fills nine thicknesses by ref; slot 6 is the one the slab
			// field feeds, as the assertion below shows.
			double[] ep = new double[9];
			Pont.GetEpaisseurMurDuProjet(ref ep[0], ref ep[1], ref ep[2], ref ep[3], ref ep[4], ref ep[5], ref ep[6], ref ep[7], ref ep[8]);
			Assert.Equal(0.25, ep[6], 6);
			// Metres and a 32 icon bar are put back so the next tests in the shared collection
			// start from them.
			Pont.SetUniteCourante(VizaPont.enumUnite.METRE, VizaPont.enumUnite.DEGRE, false);
			FormPrincipale.M_iniParam.SetValue("Interface", "TailleBarreIcone", 32);
			Fermer(form);
		}

		/// <summary>
		/// Checks that the menu opens nothing in this edition, walks the device wizard to the Leica
		/// 3D Disto, saves each device page's beep option, then switches device through the
		/// ribbon's quick choice.
		/// </summary>
		[Fact]
		public void Appareil_LeMenuEstReserveALaVersionCompleteLAssistantEtLeChoixRapideChangentDAppareil()
		{
			FormPrincipale form = Ouvrir();
			// The evaluation edition opens no wizard from the menu.
			Assert.Equal("", Repondre(DialogResult.OK, () => Clic(form, "menuAppareilDeMesure_Click")));

			// The wizard: points 3D with the second model is the Leica 3D Disto, whose options page it opens.
			ConfigAppareil3D assistant = new ConfigAppareil3D();
			// The wizard is built here rather than through the menu, which opens nothing in this
			// edition.
			RadWizard wizard = Champ<RadWizard>(assistant, "radWizard");
			Repondre(DialogResult.OK, () => assistant.ShowDialog(), d =>
			{
				// The first Next leaves the opening page; the radio buttons are set on the page it
				// reaches, then two Next clicks and Finish end the walk.
				wizard.NextButton.PerformClick();
				Champ<RadioButton>(d, "radioButtonPoints3D").Checked = true;
				Champ<RadioButton>(d, "radioButtonTelemetre2").Checked = true;
				wizard.NextButton.PerformClick();
				wizard.NextButton.PerformClick();
				wizard.FinishButton.PerformClick();
			});
			// After Finish the wizard stays on its completion page, where the second configure
			// button opens the chosen device's options.
			Assert.Same(Champ<WizardCompletionPage>(assistant, "wizardCompletionPage1"), wizard.SelectedPage);
			string strVus = Repondre(DialogResult.OK, () => Clic(assistant, "radButtonConfigurer2_Click"), d =>
			{
				Champ<CheckBox>(d, "checkBoxBeepFor3D").Checked = false;
				Clic(d, "btnOK_Click");
			});
			Assert.Contains("Leica", strVus);
			// Choosing points 3D with the second model stores device 3; the quick choices below
			// store 2 and 1 for the other devices.
			Assert.Equal(3, FormPrincipale.M_iniParam.GetValue("General", "AppareilMesure", 1));
			Assert.Equal(0, FormPrincipale.M_iniParam.GetValue("Disto3D", "Beep COM", 1));

			// Each other device's page keeps its settings (the two Bluetooth pages share theirs).
			foreach ((int i, string strSection) in new[] { (0, "General"), (2, "Appareil3D"), (1, "General") })
			{
				Repondre(DialogResult.OK, () => Appeler(assistant, "LancerConfig", i), d =>
				{
					Champ<CheckBox>(d, "checkBoxBeep").Checked = i == 1;
					Clic(d, "btnOK_Click");
				});
				Assert.Equal(i == 1 ? 1 : 0, FormPrincipale.M_iniParam.GetValue(strSection, "Beep COM", 1));
			}
			// The wizard was created by the test, so the test disposes of it.
			assistant.Dispose();

			// The ribbon's quick choice sets the device and makes its 3D object.
			Clic(form, "radMenuItemSelectionRapideTelemetre3D_Click");
			// The 3D rangefinder quick choice stores 2, creates its object and leaves no 3D Disto;
			// the Smart choice then stores 1 and drops the 3D rangefinder.
			Assert.Equal(2, FormPrincipale.M_iniParam.GetValue("General", "AppareilMesure", 1));
			Assert.NotNull(FormPrincipale.LeTelemetre3D);
			Assert.Null(FormPrincipale.LeDisto3D);
			Clic(form, "radMenuItemSelectionRapideTelemetreSmart_Click");
			Assert.Equal(1, FormPrincipale.M_iniParam.GetValue("General", "AppareilMesure", 1));
			Assert.Null(FormPrincipale.LeTelemetre3D);
			Fermer(form);
		}

		/// <summary>
		/// Ticks a listed description and a free text on the room, renames the free text, removes
		/// the listed one, then searches the view for described objects.
		/// </summary>
		[Fact]
		public void Descriptions_AjouterModifierSupprimerPuisChercherLaPieceDecrite()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			form.clientView.CreerUneVueParData(Piece(), true, 0);
			// The project's own list adds a group with no items: a text of one's own goes there.
			string strXml = System.IO.File.ReadAllText(System.IO.Path.Combine(Programme.Dossier, "Config", "Viza.xml"));
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Pont.RepertoireDonnees(), "XML"));
			System.IO.File.WriteAllText(System.IO.Path.Combine(Pont.RepertoireDonnees(), "XML", "Viza.xml"), strXml.Replace("</DESCRIPTION_OBJETS>", "<TITRE NOM=\"Sol\" MULTIPLE=\"0\" ID=\"2\" PIECE=\"1\" /></DESCRIPTION_OBJETS>"));
			// Keeps the text of the listed description ticked first, so it can be found and
			// removed later in the same dialog.
			string strChoisie = null;
			// The search by description waits for a description in the project.
			ToolStripMenuItem chercher = new ToolStripMenuItem();
			// The update handler is given a fresh menu item only to read the Enabled state it
			// sets; with no description yet it stays disabled.
			Appeler(form, "menuFindDescrip_Update", chercher);
			Assert.False(chercher.Enabled);
			Repondre(DialogResult.OK, () => Clic(form, "menuLesDescriptions_Click"), d =>
			{
				TreeControl toutes = Champ<TreeControl>(d, "treeToutesDescr");
				// The first child of the first group that has children is the description ticked.
				Node choisie = toutes.Nodes.Cast<Node>().First(n => n.Nodes.Count > 0).Nodes[0];
				strChoisie = choisie.Text;
				choisie.Checked = true;
				// A group with no list takes a text of one's own (DescrModif), renamed afterwards.
				Node libre = toutes.Nodes.Cast<Node>().First(n => n.Nodes.Count == 0);
				// Ticking the group with no items opens the free-text dialog, answered by Texte.
				Repondre(DialogResult.None, () => libre.Checked = true, Texte("Carrelage bleu"));
				TreeControl objets = Champ<TreeControl>(d, "treeDescrObjets");
				objets.SelectedNode = Noeuds(objets).First(n => n.Text == "Carrelage bleu");
				// the room inherits no description from its level: it is offered for removal, not to be replaced by itself
				Assert.Null(objets.SelectedNode.Tag);
				// Double-clicking the free text reopens the same text dialog, which renames it.
				Repondre(DialogResult.None, () => Clic(d, "treeDescrObjets_DoubleClick"), Texte("Carrelage vert"));
				// The chosen one removed again.
				objets.SelectedNode = Noeuds(objets).First(n => n.Text == strChoisie);
				Clic(d, "menuItemSupp_Click");
				Clic(d, "btnOk_Click");
			});
			// After OK only the renamed free text remains on the room: the listed one was removed
			// and the free text replaced.
			string[] textes = Pont.GetLesDescriptions(VizaPont.enumTypeDescr.DESCR_SUR_PIECE, Piece(), true, 0).Select(t => Pont.GetTexteDescription(t, true)).ToArray();
			Assert.Equal(new[] { "Carrelage vert" }, textes);
			// The remaining description belongs to the "Sol" group added to the copied XML.
			Assert.Equal("Sol", Pont.GetTexteGroupeDescription(Pont.GetGroupeDescription(Pont.GetLesDescriptions(VizaPont.enumTypeDescr.DESCR_SUR_PIECE, Piece(), true, 0)[0])));
			Appeler(form, "menuFindDescrip_Update", chercher);
			Assert.True(chercher.Enabled);
			// The search selects in the view the objects that carry a description.
			IntPtr vue = form.clientView.GetRefVueActive();
			// The level is selected first, so the check below shows that the search replaced the
			// selection with the described room.
			Pont.SelectionnerUnProprietaire(vue, Niveau());
			Assert.Equal("", Repondre(DialogResult.OK, () => Clic(form, "menuFindDescrip_Click")));
			Assert.Equal(new[] { Piece() }, Pont.GetLesSelections(vue).Select(Pont.GetDataSelection));
			Fermer(form);
		}

		/// <summary>
		/// Links an image and a plan (the plan in a new group), edits the image, then unticks and
		/// deletes linked files.
		/// </summary>
		[Fact]
		public void FichiersLies_LierUneImageEtUnPlanDansUnNouveauGroupeRetoucherLImagePuisDelier()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			form.clientView.CreerUneVueParData(Piece(), true, 0);
			string strImage = System.IO.Path.Combine(Programme.Projets, "facade.png");
			// A 2 by 1 image, so an edit that swaps width and height shows in the saved copy as 1
			// by 2.
			new System.Drawing.Bitmap(2, 1).Save(strImage, System.Drawing.Imaging.ImageFormat.Png);
			string strPlan = System.IO.Path.Combine(Programme.Projets, "plan.dwg");
			// The plan's content does not matter to the test; it only has to exist with a .dwg
			// name.
			System.IO.File.WriteAllText(strPlan, "plan");
			Repondre(DialogResult.OK, () => Clic(form, "menuLesFichiersLies_Click"), d =>
			{
				Repondre(DialogResult.None, () => Clic(d, "btnAddExistFile_Click"), null, strImage);
				// No group takes .dwg files: GroupeNew makes one.
				Repondre(DialogResult.None, () => Clic(d, "btnAddExistFile_Click"), g =>
				{
					Champ<RadioButton>(g, "radioButtonNouveau").Checked = true;
					Champ<TextBox>(g, "textBoxGroupe").Text = "Plans";
					Clic(g, "btnOk_Click");
				}, strPlan);
				TreeControl arbre = Champ<TreeControl>(d, "treeViewFichiersLies");
				// Tree nodes read "name (extension)"; the plan's node has to sit under the new
				// "Plans" group.
				Assert.Equal("Plans", Noeuds(arbre).First(n => n.Text == "plan (dwg)").Parent.Text);
				arbre.SelectedNode = Noeuds(arbre).First(n => n.Text == "facade (png)");
				Repondre(DialogResult.None, () => Clic(d, "btnEditerImage_Click"), e =>
				{
					RadImageEditor editeur = Champ<RadImageEditor>(e, "radImageEditor");
					// Clicks the first menu item of the editor's command stack and then OK; the
					// size check on the copy expects the image turned.
					editeur.ImageEditorElement.CommandsElement.CommandsStackElement.Children.OfType<RadMenuItem>().First().PerformClick();
					Clic(e, "buttonOK_Click");
				});
				Clic(d, "btnOk_Click");
			});
			// Paths are brought to forward slashes so that GetFileName and the folder prefix test
			// work whatever separator the engine returns.
			string[] fichiers = Pont.GetLesFichiersLies(Piece(), -1).Select(f => Pont.GetFichierFichiersLies(f).Replace('\\', '/')).ToArray();
			Assert.Equal(new[] { "facade.png", "plan.dwg" }, fichiers.Select(f => System.IO.Path.GetFileName(f)).OrderBy(f => f));
			string strCopie = fichiers.First(f => f.EndsWith("facade.png"));
			// The linked image is a copy inside the project's data folder, not the original
			// written under Projets.
			Assert.StartsWith(Pont.RepertoireDonnees().Replace('\\', '/').TrimEnd('/'), strCopie);
			using (System.Drawing.Image image = System.Drawing.Image.FromFile(strCopie))
				Assert.Equal(new System.Drawing.Size(1, 2), image.Size);

			// Unticked, the plan is no longer linked; no longer used, its copy can be deleted.
			string strPlanCopie = fichiers.First(f => f.EndsWith("plan.dwg"));
			Repondre(DialogResult.OK, () => Clic(form, "menuLesFichiersLies_Click"), d =>
			{
				Noeuds(Champ<TreeControl>(d, "treeViewFichiersLies")).First(n => n.Text == "plan (dwg)").Checked = false;
				Clic(d, "btnOk_Click");
			});
			// Unticking only unlinks: one file stays linked and the plan's copy is still on disk.
			Assert.Single(Pont.GetLesFichiersLies(Piece(), -1));
			Assert.True(System.IO.File.Exists(strPlanCopie));
			Repondre(DialogResult.OK, () => Clic(form, "menuLesFichiersLies_Click"), d =>
			{
				TreeControl arbre = Champ<TreeControl>(d, "treeViewFichiersLies");
				arbre.SelectedNode = Noeuds(arbre).First(n => n.Text == "plan (dwg)");
				// Deleting asks a confirmation, answered Yes; the copy is gone once the dialog is
				// validated.
				Repondre(DialogResult.None, () => Clic(d, "btnSuppFichier_Click"), m => m.DialogResult = DialogResult.Yes);
				Assert.DoesNotContain(Noeuds(arbre), n => n.Text == "plan (dwg)");
				// A file added, so ticked, then deleted is not linked on OK.
				Repondre(DialogResult.None, () => Clic(d, "btnAddExistFile_Click"), null, strImage);
				// The image added again shows as facade_1, since a facade.png copy already exists
				// in the data folder.
				arbre.SelectedNode = Noeuds(arbre).First(n => n.Text == "facade_1 (png)");
				Repondre(DialogResult.None, () => Clic(d, "btnSuppFichier_Click"), m => m.DialogResult = DialogResult.Yes);
				Clic(d, "btnOk_Click");
			});
			Assert.False(System.IO.File.Exists(strPlanCopie));
			Assert.Single(Pont.GetLesFichiersLies(Piece(), -1));
			Fermer(form);
		}

		/// <summary>
		/// Creates the zone "Jour", puts the room in it through the context-menu handler, colours
		/// it, then deletes it with confirmation.
		/// </summary>
		[Fact]
		public void Zones_CreerYMettreLaPieceLaColorerPuisLaSupprimer()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			Repondre(DialogResult.OK, () => Clic(form, "zonesToolStripMenuItem_Click"), d =>
			{
				Champ<TalteNex.Forms.Zones.DicoComboBox>(d, "dicoComboBoxZone").Text = "Jour";
				Clic(d, "btnAddZone_Click");
				TreeControl projet = Champ<TreeControl>(d, "treeControlProjet");
				// The project tree node whose Tag is the room's pointer is the one selected.
				projet.SelectedNode = Noeuds(projet).First(n => n.Tag is IntPtr p && p == Piece());
				// The handler is called directly with an item whose text names the target zone.
				Appeler(d, "MenuOnClickItemAddToZone", new ToolStripMenuItem("Jour"), EventArgs.Empty);
				TreeControl zones = Champ<TreeControl>(d, "treeControlZones");
				zones.SelectedNode = zones.Nodes.Cast<Node>().First(n => n.Text == "Jour");
				Repondre(DialogResult.None, () => Clic(d, "btnCouleur_Click"), c =>
				{
					((RadColorDialogForm)c).SelectedColor = System.Drawing.Color.FromArgb(0, 128, 128);
					// The colour dialog is answered by setting its colour and closing it with OK.
					c.DialogResult = DialogResult.OK;
				});
			});
			IntPtr zone = Pont.GetZone("Jour");
			Assert.Equal(new[] { Piece() }, Pont.GetPiecesZone(zone));
			// Couleur.Transforme turns the engine's colour value into a Color, compared with the
			// chosen one as ARGB.
			Assert.Equal(System.Drawing.Color.FromArgb(0, 128, 128).ToArgb(), TalteNex.Graphic.Couleur.Transforme(Pont.GetCouleurZone(zone)).ToArgb());

			// A zone holding rooms goes after a confirmation.
			string strVus = Repondre(DialogResult.OK, () => Clic(form, "zonesToolStripMenuItem_Click"), d =>
			{
				TreeControl zones = Champ<TreeControl>(d, "treeControlZones");
				zones.SelectedNode = zones.Nodes.Cast<Node>().First(n => n.Text == "Jour");
				Repondre(DialogResult.None, () => Clic(d, "btnSuppZone_Click"), m => m.DialogResult = DialogResult.Yes);
			});
			Assert.Equal(IntPtr.Zero, Pont.GetZone("Jour"));
			// GetLesZones may return null, which counts here as no zone.
			Assert.Empty(Pont.GetLesZones() ?? new IntPtr[0]);
			Fermer(form);
		}

		/// <summary>
		/// Creates labels on the walls and on the room, numbers the wall labels in upper-case Roman
		/// numbers, then removes labels by kind.
		/// </summary>
		[Fact]
		public void Etiquettes_CreerNumeroterLesParoisEnChiffresRomainsPuisSupprimerParGenre()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			IntPtr vue = form.clientView.CreerUneVueParData(Piece(), true, 0);
			// The four walls, as the four numbers expected further on show.
			IntPtr[] murs = DessinerLesMurs(form);
			// "Sur les parois" with the room selected labels each of its walls, "Sur les pièces" the room.
			Pont.SelectionnerUnObjet(vue, VizaPont.enumTypeObjet.PIECE, Piece());
			Clic(form, "menuCreerEtqSeg_Click");
			Assert.All(murs, m => Assert.Single(Pont.GetListeItems(VizaPont.enumTypeObjet.ETIQUETTE, m)));
			Clic(form, "menuCreerEtqPiece_Click");
			// Five labels under the room: one per wall plus the room's own.
			Assert.Equal(5, Pont.GetListeItems(VizaPont.enumTypeObjet.ETIQUETTE, Piece()).Length);
			// Configurer on a selected label makes none.
			Pont.SelectionnerUnObjet(vue, VizaPont.enumTypeObjet.ETIQUETTE, Pont.GetListeItems(VizaPont.enumTypeObjet.ETIQUETTE, murs[0])[0]);
			Clic(form, "menuCreerOuConfigEtq_Click");
			// Still five: configuring with a label selected creates none.
			Assert.Equal(5, Pont.GetListeItems(VizaPont.enumTypeObjet.ETIQUETTE, Piece()).Length);

			// Upper-case Roman numbers on the walls' labels, the wall along y = 0 (the room's lower
			// side in the view) clicked a quarter along, away from its label.
			System.Drawing.Rectangle piece = Emplacement(form, Piece());
			// Clicks the lower edge a quarter of the width along, away from the label, to select
			// that wall.
			Cliquer(form, new System.Drawing.Point(piece.X + piece.Width / 4, piece.Bottom));
			RadButtonElement numeroter = Champ<RadButtonElement>(form, "radButtonElementNumeroterAuto");
			Appeler(form, "menuEtqNumeroterAuto_Update", numeroter);
			// The update handler enables numbering once a wall is selected.
			Assert.True(numeroter.Enabled);
			Repondre(DialogResult.OK, () => Clic(form, "NumeroterAuto_Click"), d =>
			{
				Champ<RadRadioButton>(d, "radRadioButtonRomain").IsChecked = true;
				Champ<RadToggleSwitch>(d, "radToggleSwitchMaj").Value = true;
				Clic(d, "btnOk_Click");
			});
			// Each wall's first label gets the next Roman number in the order the walls are
			// returned.
			Assert.Equal(new[] { "I", "II", "III", "IV" }, murs.Select(m => Pont.GetTexte(Pont.GetListeItems(VizaPont.enumTypeObjet.ETIQUETTE, m)[0])));

			// The walls' labels in the view, then every label of the project.
			Clic(form, "radMenuItemEtqSuppParoiInView_Click");
			// Removing wall labels in the view leaves only the room's label; removing all in the
			// project leaves none.
			Assert.Single(Pont.GetListeItems(VizaPont.enumTypeObjet.ETIQUETTE, Piece()));
			Clic(form, "radMenuItemEtqSuppAllInProject_Click");
			Assert.Empty(Pont.GetListeItems(VizaPont.enumTypeObjet.ETIQUETTE, Piece()));
			Fermer(form);
		}

		/// <summary>
		/// Opens a room's view from its number, sets a label's display attributes, then colours a
		/// wall and removes wall colours in the view and in the project.
		/// </summary>
		[Fact]
		public void NumeroEtCouleurs_LeNumeroOuvreLaVueDeLaPieceLesAttributsVontALEtiquette()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			// An unknown number is told and the dialog stays; the room's number opens its view.
			string strVus = "";
			Repondre(DialogResult.OK, () => Clic(form, "rechercheDobjetParNuméroToolStripMenuItem_Click"), d =>
			{
				// An unknown number shows a message; the dialog keeps DialogResult None and stays
				// open for a second try.
				Champ<NumericEdit>(d, "numericEditNumero").Text = "99";
				Repondre(DialogResult.None, () => Clic(d, "btnOk_Click"), m => { strVus = m.Text; m.DialogResult = DialogResult.OK; });
				Assert.Equal(DialogResult.None, d.DialogResult);
				Champ<NumericEdit>(d, "numericEditNumero").Text = Pont.GetNumeroData(Piece()).ToString();
				Clic(d, "btnOk_Click");
			});
			Assert.NotEqual("", strVus);
			// The room's number made its view the active panel.
			Assert.Equal(Piece(), form.clientView.GetPanelActive().DataItem);

			// The display attributes of the selected label.
			IntPtr vue = form.clientView.GetRefVueActive();
			Pont.SelectionnerUnObjet(vue, VizaPont.enumTypeObjet.PIECE, Piece());
			Clic(form, "menuCreerEtqPiece_Click");
			IntPtr etiquette = Pont.GetListeItems(VizaPont.enumTypeObjet.ETIQUETTE, Piece())[0];
			Pont.SelectionnerUnObjet(vue, VizaPont.enumTypeObjet.ETIQUETTE, etiquette);
			Repondre(DialogResult.OK, () => Clic(form, "couleurObjetSelect_Click"), d =>
			{
				TalteNex.Forms.Parametres.AttributAffichage att = (TalteNex.Forms.Parametres.AttributAffichage)d;
				att.radColorBoxObjet.Value = System.Drawing.Color.FromArgb(200, 0, 0);
				att.numericUpDownTaille.Value = 20;
			});
			// GetEtiquetteValues returns each attribute through ref; fond holds the colour set in
			// the dialog.
			uint fond = 0, cadre = 0;
			bool bTransparent = false, bLien = false, bCadre = false;
			string strFonte = "";
			int iTaille = 0;
			Pont.GetEtiquetteValues(etiquette, ref fond, ref cadre, ref bTransparent, ref strFonte, ref iTaille, ref bLien, ref bCadre);
			Assert.Equal(20, iTaille);
			Assert.Equal(System.Drawing.Color.FromArgb(200, 0, 0).ToArgb(), TalteNex.Graphic.Couleur.Transforme(fond).ToArgb());

			// A wall's colour, then the walls' colours removed in the view, then in the project.
			IntPtr[] murs = DessinerLesMurs(form);
			// Runs twice: each time a wall is coloured green, then the removal in the view, then
			// in the project, brings it back to the default wall colour.
			foreach (string strSupprimer in new[] { "radMenuItemSupprimerCouleurInView_Click", "radMenuItemSupprimerCouleurInProject_Click" })
			{
				Pont.SelectionnerUnObjet(vue, VizaPont.enumTypeObjet.SEGMENT, murs[0]);
				Repondre(DialogResult.None, () => Clic(form, "couleurObjetSelect_Click"), c =>
				{
					((RadColorDialogForm)c).SelectedColor = System.Drawing.Color.FromArgb(0, 128, 0);
					c.DialogResult = DialogResult.OK;
				});
				Assert.Equal(System.Drawing.Color.FromArgb(0, 128, 0).ToArgb(), TalteNex.Graphic.Couleur.Transforme(Pont.GetLaCouleur(murs, VizaPont.enumTypeObjet.SEGMENT)).ToArgb());
				Clic(form, strSupprimer);
				// GetLaCouleur with the type alone gives the default colour the walls must return
				// to.
				Assert.Equal(Pont.GetLaCouleur(VizaPont.enumTypeObjet.SEGMENT, false), Pont.GetLaCouleur(murs, VizaPont.enumTypeObjet.SEGMENT));
			}
			Fermer(form);
		}

		/// <summary>
		/// Prints a level's view to the PDF printer and checks the file, then sets scale and title
		/// block in the preview and checks they are stored.
		/// </summary>
		[Fact]
		public void Impression_LaPageDeLaVueSeDessineEtLApercuGardeEchelleEtCartouche()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			form.clientView.CreerUneVueParData(Niveau(), true, 0);
			// Imprimer goes through the print dialog (answered OK on the PDF printer, the one installed) to
			// the printer, which writes the page as a PDF into ~/PDF: one page, no error shown.
			DateTime debut = DateTime.Now.AddSeconds(-1);
			string strVus = Repondre(DialogResult.OK, () => Clic(form, "menuImprimer_Click"));
			// Only the print dialog is seen, and it is the one showing Copies.
			Assert.Contains("Copies", Assert.Single(strVus.Trim().Split('\n')));
			string strDossierPdf = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
			string strPdf = null;
			// Polls up to 120 times every 500 ms, about a minute, for a PDF newer than the start
			// that ends with %%EOF, so a file still being written is not taken.
			for (int i = 0; i < 120 && strPdf == null; i++, System.Threading.Thread.Sleep(500))
				if (System.IO.Directory.Exists(strDossierPdf))
					strPdf = System.IO.Directory.GetFiles(strDossierPdf, "*.pdf").FirstOrDefault(f => System.IO.File.GetLastWriteTime(f) >= debut && System.IO.File.ReadAllText(f).Contains("%%EOF"));
			Assert.NotNull(strPdf);
			// In a PDF the page tree's /Count gives the number of pages, here one.
			Assert.Contains("/Count 1", System.IO.File.ReadAllText(strPdf));
			System.IO.File.Delete(strPdf);

			// Aperçu opens the preview of the view with its scale list; the scale and title block chosen
			// there are kept for the next print.
			System.IO.File.WriteAllText(System.IO.Path.Combine(Programme.Dossier, "Config", "A4.car"), "");
			int iEchelles = 0;
			bool bParametres = false;
			strVus = Repondre(DialogResult.OK, () => Clic(form, "menuApercuAvantImpression_Click"), apercu =>
			{
				iEchelles = Champ<ComboBox>(apercu, "comboEchelle").Items.Count;
				Champ<ComboBox>(apercu, "comboEchelle").SelectedIndex = 1;
				Champ<CheckBox>(apercu, "checkEchelle").Checked = true;
				Champ<ComboBox>(apercu, "comboCartouche").SelectedIndex = 0;
				Champ<CheckBox>(apercu, "checkCartouche").Checked = true;
				bParametres = Champ<Button>(apercu, "btnParametres").Enabled;
			});
			Assert.StartsWith("Aperçu avant impression de ", strVus);
			Assert.Equal(4, iEchelles);
			Assert.True(bParametres);
			// The scale at index 1 is stored as 50.
			Assert.Equal(50, FormPrincipale.M_iniParam.GetValue("Print", "Echelle", 0));
			Assert.EndsWith("A4.car", FormPrincipale.M_iniParam.GetValue("Print", "Cartouche", ""));
			System.IO.File.Delete(System.IO.Path.Combine(Programme.Dossier, "Config", "A4.car"));
			Fermer(form);
		}

		/// <summary>
		/// Adds a second site, then checks that the MIAO export asks which site, follows the
		/// choice, and stops when cancelled.
		/// </summary>
		[Fact]
		public void ChoixItem_LExportMiaoDemandeLeSiteEtSuitLeChoix()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			Pont.AjouterElement(Pont.GetNoeudRoot(), "Site B", VizaPont.enumPiecePredefinie.RECTANGLE, 1.0, 0.0);
			// Two sites: the picker lists them under the project; site B, with no level, has no walls to export.
			string strVus = Repondre(DialogResult.OK, () => Clic(form, "exportMIAOToolStripMenuItem_Click"), d =>
			{
				// The callback sees every dialog shown, so only the site picker is filled; the
				// other dialogs take the default OK.
				if (d is TalteNex.GenericForms.ChoixItem)
				{
					TreeView arbre = Champ<TreeView>(d, "treeView");
					Assert.Equal(new[] { "Site : Site", "Site : Site B" }, arbre.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
					arbre.SelectedNode = arbre.Nodes[0].Nodes[1];
					Clic(d, "btnOk_Click");
				}
			});
			// Two dialogs are seen: the picker, then the message that site B has no walls.
			Assert.Equal(2, strVus.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length);
			Assert.Contains(Commun.ResourceLoader.LoadString("IDS_PAS_DE_MURS"), strVus);

			// Cancelled, nothing follows.
			strVus = Repondre(DialogResult.Cancel, () => Clic(form, "exportMIAOToolStripMenuItem_Click"));
			// Cancelling the picker shows nothing after it.
			Assert.Single(strVus.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
			Fermer(form);
		}

		private static System.Collections.Generic.IEnumerable<Node> Noeuds(TreeControl arbre) => Noeuds(arbre.Nodes.Cast<Node>());
		/// <summary>
		/// Flattens the tree depth first, each node before its children, so a search sees every
		/// level.
		/// </summary>
		private static System.Collections.Generic.IEnumerable<Node> Noeuds(System.Collections.Generic.IEnumerable<Node> noeuds) => noeuds.SelectMany(n => new[] { n }.Concat(Noeuds(n.Nodes.Cast<Node>())));

		/// <summary>
		/// Builds a callback for the description text dialog that types the text and clicks OK.
		/// </summary>
		private static Action<Form> Texte(string strTexte) => dlg =>
		{
			Champ<TextBox>(dlg, "textBoxDescr").Text = strTexte;
			Clic(dlg, "btnOk_Click");
		};
	}
}
