/*
 * Drives the Convertisseur main window, Principale, the way a user would, with the Pilote helpers:
 * handlers are called by reflection, fields read by name and modal windows answered by a timer.
 * Each test opens a window, loads plan.dxf in a view, steps through the command panels and checks
 * the views, the settings or the project files written under its own temp folder. The helpers
 * CommencerProjet, Piece, Action and Terminer chain the project steps in order: creation, room,
 * actions, altitudes and back to the Commande panel. All tests share the Programme fixture through
 * the collection, so xUnit never runs them in parallel.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Commun;
using Commun.MyMath;
using Convertisseur.Composants;
using Convertisseur.Forms;
using Convertisseur.Forms.TalteNex;
using Convertisseur.Main;
using GenericEngine;
using Xunit;
using static Convertisseur.Tests.Pilote;

namespace Convertisseur.Tests
{
	/// <summary>
	/// The jobs of Convertisseur on plan.dxf: two rooms (labels 1 and 2), the outer contour (3), a
	/// wall line (4), a post (5), a door arc (6) and the texts "Salon" (7) and "Cuisine" (8).
	/// </summary>
	[Collection("Convertisseur")]
	public class ConvertisseurTests : IDisposable
	{
		/// <summary>
		/// A folder unique to each test instance, made by the constructor and removed with its
		/// content by Dispose.
		/// </summary>
		private readonly string m_strDossier = Path.Combine(Path.GetTempPath(), "Convertisseur.Tests." + Guid.NewGuid().ToString("N"));

		public ConvertisseurTests()
		{
			Directory.CreateDirectory(m_strDossier);
		}

		public void Dispose()
		{
			Directory.Delete(m_strDossier, true);
		}

		/// <summary>
		/// GetListPanel fills an out list with the open views, so its count is the number of tabs.
		/// </summary>
		private static int NombreDeVues(Principale form)
		{
			ArrayList vues;
			form.ZoneDesVues.GetListPanel(out vues);
			return vues.Count;
		}

		/// <summary>A new project on the active view up to its first step, the room.</summary>
		private static void CommencerProjet(Principale form, string strBat = "Maison", string strNiv = "RDC")
		{
			// Clic calls the handler with a null sender and default event arguments, as a control
			// would.
			Clic(form, "projetTalteNexToolStripMenuItem_Click");
			Control p = Panneau(form);
			Assert.IsType<CreationProjet>(p);
			Champ<TextBox>(p, "tbBat").Text = strBat;
			Champ<ComboBox>(p, "comboNiv").Text = strNiv;
			Clic(p, "buttonSuivant_Click");
		}

		/// <summary>The room step: its name text and its outline polygon picked, then Suivant.</summary>
		private static void Piece(Principale form, PanelView vue, int iTexte, double xTexte, int iContour, double xContour)
		{
			Control p = Panneau(form);
			Assert.IsType<CreationPiece>(p);
			// The last argument is the y coordinate: the room's text label picked at (xTexte, 2),
			// then its polygon at (xContour, 0).
			Choisir(vue, iTexte, xTexte, 2);
			Choisir(vue, iContour, xContour, 0);
			// The room outline must be a closed contour before Suivant is pressed.
			Assert.Equal(ListeMurs.enumContour.FERME, Champ<ListeMurs>(p, "m_lstMursPiece").TypeContour);
			Clic(p, "buttonSuivant_Click");
		}

		/// <summary>From the actions step, the chosen action's radio button and Suivant.</summary>
		private static Control Action(Principale form, string strRadio)
		{
			Control p = Panneau(form);
			Assert.IsType<Actions>(p);
			Champ<RadioButton>(p, strRadio).Checked = true;
			Clic(p, "buttonSuivant_Click");
			// The panel that replaced Actions, so the caller can check its type and fill it.
			return Panneau(form);
		}

		/// <summary>Finish from the actions step, then from the altitudes step (after saisie filled it), saving the project as strRel.</summary>
		private static void Terminer(Principale form, string strRel, Action<Altitudes> saisie = null)
		{
			// Fin on Actions leads to Altitudes; the second Fin opens the save dialog, which
			// Fichier fills with strRel while any other message box is answered Yes.
			Clic(Panneau(form), "buttonFin_Click");
			saisie?.Invoke(Assert.IsType<Altitudes>(Panneau(form)));
			Repondre(DialogResult.Yes, () => Clic(Panneau(form), "buttonFin_Click"), Fichier(strRel));
			Assert.IsType<Commande>(Panneau(form));
		}

		/// <summary>The project "maison": the room Salon alone, written as strRel.</summary>
		private static void CreerProjet(Principale form, PanelView vue, string strRel)
		{
			CommencerProjet(form);
			// Salon: text label 7 at (1, 2) and polygon 1 at (2.5, 0).
			Piece(form, vue, 7, 1, 1, 2.5);
			Terminer(form, strRel);
		}

		[Fact]
		public void Ouvrir_PlansEnOngletsEtFormatsRefuses()
		{
			Principale form = Ouvrir();
			// The Open menu, its file dialog answered with the plan's path.
			Repondre(DialogResult.OK, () => Clic(form, "ouvrirToolStripMenuItem_Click"), Fichier(Programme.Plan));
			Assert.Equal(Programme.Plan, form.ZoneDesVues.GetPanelActive().FileName);
			Assert.Equal(8, form.ZoneDesVues.GetPanelActive().D2EngineFile.Labels.Count());

			string strPlan2 = Path.Combine(m_strDossier, "plan2.dxf");
			// A copy of the plan under another name opens a second tab, which becomes the active
			// one.
			File.Copy(Programme.Plan, strPlan2);
			OuvrirPlan(form, strPlan2);
			Assert.Equal(2, NombreDeVues(form));
			Assert.Equal(strPlan2, form.ZoneDesVues.GetPanelActive().FileName);

			string strTexte = Path.Combine(m_strDossier, "plan.txt");
			File.WriteAllText(strTexte, "");
			// The .txt file is refused with the bad-format message and adds no view.
			string strVus = Repondre(DialogResult.OK, () => Clic(form, "ouvrirToolStripMenuItem_Click"), Fichier(strTexte));
			Assert.Contains(ResourceLoader.LoadString("IDS_BAD_FORMAT"), strVus);

			// A .dwg passes the extension test but the engine cannot read it: the view stays empty.
			string strDwg = Path.Combine(m_strDossier, "plan.dwg");
			File.Copy(Programme.Plan, strDwg);
			strVus = Repondre(DialogResult.OK, () => OuvrirPlan(form, strDwg));
			Assert.Contains("Exception Convertisseur", strVus);
			Assert.Null(form.ZoneDesVues.GetPanelActive().D2EngineFile);
			// Two plans plus the empty .dwg view: the refused .txt counted for nothing.
			Assert.Equal(3, NombreDeVues(form));
			Fermer(form);
		}

		[Fact]
		public void Affichage_PanZoomBarreEtCoordonnees()
		{
			Principale form = Ouvrir();
			PanelView vue = OuvrirPlan(form, Programme.Plan);
			// The initial view box, read by field name so the zoom can be compared with it.
			Commun.MyDrawing.UserRectF boiteInit = Champ<Commun.MyDrawing.UserRectF>(vue, "m_BoiteCourante");

			Clic(form, "menuTranslation_Click");
			// TypeMvtDynamique is read on the PanelView type, so the menu sets the mode for every
			// view at once.
			Assert.Equal(MvtDynamique.Translation, PanelView.TypeMvtDynamique);
			Clic(form, "menuZoomRectangle_Click");
			Assert.Equal(MvtDynamique.ZoomRectangle, PanelView.TypeMvtDynamique);
			// A drag from the room's corner to its middle zooms on that rectangle.
			System.Drawing.Point a = vue.ConvertUserToClient(new Vect2D(0, 4)), b = vue.ConvertUserToClient(new Vect2D(2.5, 2));
			// A drag in zoom-rectangle mode from (0, 4) to (2.5, 2), a box 2.5 units wide, which
			// must leave less than half of the initial width.
			Appeler(vue, "PanelView_MouseDown", vue, new MouseEventArgs(MouseButtons.Left, 1, a.X, a.Y, 0));
			Appeler(vue, "PanelView_MouseMove", vue, new MouseEventArgs(MouseButtons.Left, 1, b.X, b.Y, 0));
			Appeler(vue, "PanelView_MouseUp", vue, new MouseEventArgs(MouseButtons.Left, 1, b.X, b.Y, 0));
			Assert.True(Champ<Commun.MyDrawing.UserRectF>(vue, "m_BoiteCourante").Width < boiteInit.Width / 2);
			Clic(form, "menuZoomTout_Click");
			// Zoom all gives back exactly the initial width.
			Assert.Equal(boiteInit.Width, Champ<Commun.MyDrawing.UserRectF>(vue, "m_BoiteCourante").Width);

			// The cursor position in drawing units in the status bar.
			Appeler(vue, "PanelView_MouseMove", vue, new MouseEventArgs(MouseButtons.None, 0, b.X, b.Y, 0));
			// The X shown in the status bar, parsed with the current culture, must equal 2.5 after
			// rounding to one decimal.
			Assert.Equal(2.5, double.Parse(Champ<ToolStripItem>(form, "toolStripStatusValX").Text), 1);

			System.Windows.Forms.ToolStrip barre = Champ<System.Windows.Forms.ToolStrip>(form, "toolStripAffichage");
			foreach (var cote in new[] { ("Haut", DockStyle.Top), ("Bas", DockStyle.Bottom), ("AGauche", DockStyle.Left), ("ADroite", DockStyle.Right) })
			{
				// Haut and Bas map to the EnHaut and EnBas handlers, the others keep their name,
				// as in menuBarreVisuAGauche_Click.
				Clic(form, "menuBarreVisu" + (cote.Item1 == "Haut" ? "EnHaut" : cote.Item1 == "Bas" ? "EnBas" : cote.Item1) + "_Click");
				Assert.Equal(cote.Item2, barre.Dock);
			}
			Fermer(form);
		}

		[Fact]
		public void Calques_PanneauMasquerGriserCouleur()
		{
			Principale form = Ouvrir();
			PanelView vue = OuvrirPlan(form, Programme.Plan);
			Clic(form, "toolStripButtonLayer_Click");
			// The layer list is reached through a non-public method of the form, called by name.
			ListLayers calques = (ListLayers)Appeler(form, "GetLesLayersForm");
			Crownwood.DotNetMagic.Docking.Content panneau = Champ<Crownwood.DotNetMagic.Docking.Content>(form, "m_contentLayer");
			Assert.True(panneau.Visible);
			// The plan has five layers holding at least one element.
			Assert.Equal(5, vue.ListeCalquesNonVides.Count);

			// The layer menu on the TEXTES node: hidden, then greyed, then all shown.
			int iCalque = vue.ListeCalquesNonVides.First(i => vue.GetLayerName(i) == "TEXTES");
			Crownwood.DotNetMagic.Controls.TreeControl arbre = Champ<Crownwood.DotNetMagic.Controls.TreeControl>(calques, "treeControlCalques");
			arbre.SelectedNode = arbre.Nodes.Cast<Crownwood.DotNetMagic.Controls.Node>().First(n => n.Text == "TEXTES");
			Clic(calques, "cacherToolStripMenuItem_Click");
			Assert.False(vue.IsLayerVisible(iCalque));
			// Nothing can be picked within 0.2 of (1.1, 2.1), next to the Salon text at (1, 2),
			// once its layer is hidden.
			Assert.Empty(vue.GetD2ElementsPick(new Vect2D(1.1, 2.1), 0.2));
			Clic(calques, "griserToolStripMenuItem_Click");
			Assert.True(vue.IsLayerBlended(iCalque));
			Clic(calques, "buttonAfficher_Click");
			// Afficher both shows the layer again and clears its greying.
			Assert.True(vue.IsLayerVisible(iCalque) && !vue.IsLayerBlended(iCalque));
			vue.ChangeCouleurElementsLayer(iCalque, System.Drawing.Color.Red);
			// Label 7 is the text Salon, on the TEXTES layer; the layer colour change must reach
			// its pen.
			Assert.Equal(System.Drawing.Color.Red.ToArgb(), ((D2Engine.D2TextStruct)vue.D2EngineFile.GetElementParams(new ElementRef(7))).PenColor.ToArgb());
			Clic(form, "toolStripButtonLayer_Click");
			// A second click on the same button hides the layer panel again.
			Assert.False(panneau.Visible);
			Fermer(form);
		}

		[Fact]
		public void DocumentD2D_EnregistreEtRelu()
		{
			Principale form = Ouvrir();
			OuvrirPlan(form, Programme.Plan);
			string strD2d = Path.Combine(m_strDossier, "plan.d2d");
			// The menu saves the active drawing in the engine's own format, the save dialog
			// answered with the .d2d path.
			Repondre(DialogResult.OK, () => Clic(form, "documentTopAEC2DToolStripMenuItem_Click"), Fichier(strD2d));
			Assert.True(File.Exists(strD2d));

			PanelView relu = OuvrirPlan(form, strD2d);
			// The reopened file keeps the eight labels and five non-empty layers of the plan.
			Assert.Equal(8, relu.D2EngineFile.Labels.Count());
			Assert.Equal(5, relu.ListeCalquesNonVides.Count);
			Fermer(form);
		}

		[Fact]
		public void NouveauProjet_EtapesJusquAuxFichiers()
		{
			Principale form = Ouvrir();
			PanelView vue = OuvrirPlan(form, Programme.Plan);
			CommencerProjet(form);
			Piece(form, vue, 7, 1, 1, 2.5);
			Action(form, "radioPiece");
			// Cuisine: text label 8 at (6, 2) and polygon 2 at (7, 0).
			Piece(form, vue, 8, 6, 2, 7);

			Control p = Action(form, "radioContourExt");
			Assert.IsType<CreationContourExt>(p);
			// The outer contour, label 3, picked just below its bottom edge at (5, -0.2).
			Choisir(vue, 3, 5, -0.2);
			Clic(p, "buttonSuivant_Click");

			// In Salon (the first room of the combo): the post, then a free point (a Ctrl+click),
			// kept when the next pick asks, and a point taken on the door arc's end, which lies on
			// Salon's wall x = 5.
			p = Action(form, "radioPoteau");
			Assert.IsType<CreationPoteaux>(p);
			// The post, label 5, picked at (2.6, 2).
			Choisir(vue, 5, 2.6, 2);
			Clic(p, "buttonSuivant_Click");
			p = Action(form, "radioPoints");
			Assert.IsType<CreationPoints>(p);
			form.SelectionPoint(vue, new Vect2D(2.006, 1.003));
			Repondre(DialogResult.Yes, () => Choisir(vue, 6, 5, 1.8));
			Repondre(DialogResult.Yes, () => Clic(p, "buttonSuivant_Click"));

			// The canvas "Seuil": the wall line between the rooms.
			p = Action(form, "radioCanevas");
			Assert.IsType<CreationCanevas>(p);
			Champ<TextBox>(p, "textBoxNom").Text = "Seuil";
			// The wall line, label 4, picked at (5.1, 0).
			Choisir(vue, 4, 5.1, 0);
			Clic(p, "buttonSuivant_Click");

			// An opening between Salon and Cuisine, on the axis clicked on the shared wall, as a window.
			Control actions = Panneau(form);
			Champ<RadioButton>(actions, "radioOuverture").Checked = true;
			// Index 0 and 1 follow the order the rooms were made: Salon, then Cuisine.
			Champ<ComboBox>(actions, "comboPiece1").SelectedIndex = 0;
			Champ<ComboBox>(actions, "comboPiece2").SelectedIndex = 1;
			Clic(actions, "buttonSuivant_Click");
			p = Panneau(form);
			Assert.IsType<CreationOuvertures>(p);
			Champ<RadioButton>(p, "radioButton2pts").Checked = true;
			((Com_Generic)p).SelectionPoint(vue, new Vect2D(5.1, 1));
			((Com_Generic)p).SelectionPoint(vue, new Vect2D(5.1, 1.9));
			// The second point keeps its Y of 1.9, to three decimals.
			Assert.Equal(1.9, ((CreationOuvertures)p).VectBSur1.Y, 3);
			Clic(p, "buttonSuivant_Click");
			p = Panneau(form);
			Assert.IsType<CreationAttribOuv>(p);
			Champ<RadioButton>(p, "radioButtonFenetre").Checked = true;
			Champ<ComboBox>(p, "comboType").SelectedIndex = 1;
			Clic(p, "buttonSuivant_Click");
			Assert.IsType<Actions>(Panneau(form));

			string strRel = Path.Combine(m_strDossier, "maison.rel");
			// The level at 1.2 m, and Salon, chosen by a click inside it, 0.5 m above it.
			Terminer(form, strRel, a =>
			{
				Champ<Control>(a, "numEditHauteurZo").Text = "1.2";
				a.SelectionPoint(vue, new Vect2D(1, 1));
				Champ<Control>(a, "numericEditHauteurPieces").Text = "0.5";
				Clic(a, "btnValiderHauteurCur_Click");
			});

			// The .rel file holds only the project name, read as ISO-8859-1; the project files go
			// in a folder of that name beside it.
			Assert.Equal("maison", File.ReadAllText(strRel, System.Text.Encoding.GetEncoding("ISO-8859-1")).Trim());
			string strProjet = File.ReadAllText(Path.Combine(m_strDossier, "maison", "Projet.xml"));
			// With no site, the building gets number 2 and the rooms 4 and 5, the canvas 7; the
			// level's file N3, the canvas's C7 and Salon's Z4 are named from these numbers.
			Assert.Contains("<Batiment Nom=\"Maison\" Numero=\"2\"", strProjet);
			Assert.Contains("<Piece Nom=\"Salon\" Numero=\"4\"", strProjet);
			Assert.Contains("<Piece Nom=\"Cuisine\" Numero=\"5\"", strProjet);
			Assert.Contains("<Canevas Nom=\"Seuil\" Numero=\"7\"/>", strProjet);
			System.Xml.XmlDocument canevas = new System.Xml.XmlDocument();
			canevas.Load(Path.Combine(m_strDossier, "maison", "C7.xml"));
			// The canvas keeps its two points in order, X written with three decimals.
			Assert.Equal(new[] { "5.000", "5.200" }, canevas.SelectNodes("/Canevas/LesPoints/Point/@X").Cast<System.Xml.XmlNode>().Select(n => n.Value));
			string strNiveau = File.ReadAllText(Path.Combine(m_strDossier, "maison", "N3.xml"));
			Assert.Contains("AltitudeZ0=\"1.200\"", strNiveau);
			// The opening is tied to rooms 4 and 5, Salon and Cuisine.
			Assert.Contains("NumPiece1=\"4\" NumPiece2=\"5\" TypeOuverture=\"12\"", strNiveau);
			Assert.Contains("X=\"10.200\" Y=\"4.200\"", strNiveau);
			// Salon at 0.5 m: the round post (its centre, then a segment with its radius), and the
			// point on the wall x = 5, tied to that wall's segment 3.
			string strSalon = File.ReadAllText(Path.Combine(m_strDossier, "maison", "Z4.xml"));
			// The post's centre, (2.5, 2), lifted to Salon's 0.5 m.
			Assert.Contains("<Point Numero=\"7\" X=\"2.500\" Y=\"2.000\" Z=\"0.500\"", strSalon);
			Assert.Contains("NumPt=\"7\" Marqueur=\"7\" Valeur=\"0.100\"", strSalon);
			Assert.Contains("<Point Numero=\"8\" X=\"2.006\" Y=\"1.003\"", strSalon);
			Assert.Contains("<Point Numero=\"9\" X=\"5.000\"", strSalon);
			Assert.Contains("NumPt=\"9\" Marqueur=\"3\"", strSalon);
			Assert.Contains("Num1=\"9\" Num2=\"3\"", strSalon);
			Fermer(form);
		}

		[Fact]
		public void NouveauProjet_NomsAvecCaracteresXmlEtPoint()
		{
			// A building and a level named with characters that XML escapes, in a project whose
			// name holds a dot: the .rel names the whole folder, and the files read back.
			Principale form = Ouvrir();
			PanelView vue = OuvrirPlan(form, Programme.Plan);
			CommencerProjet(form, "Dupont & Fils", "RDC <1>");
			Piece(form, vue, 7, 1, 1, 2.5);
			string strRel = Path.Combine(m_strDossier, "maison.v2.rel");
			Terminer(form, strRel);

			// The dot does not cut the name: the whole "maison.v2" is written and names the
			// folder.
			Assert.Equal("maison.v2", File.ReadAllText(strRel, System.Text.Encoding.GetEncoding("ISO-8859-1")).Trim());
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.Load(Path.Combine(m_strDossier, "maison.v2", "Projet.xml"));
			// XmlDocument undoes the escaping, so the value read must equal the typed text
			// exactly.
			Assert.Equal("Dupont & Fils", doc.SelectSingleNode("//Batiment/@Nom").Value);
			doc.Load(Path.Combine(m_strDossier, "maison.v2", "N3.xml"));
			Assert.Equal("RDC <1>", doc.DocumentElement.GetAttribute("Nom"));
			Fermer(form);
		}

		[Fact]
		public void ProjetExistant_AjouteUnNiveau()
		{
			Principale form = Ouvrir();
			PanelView vue = OuvrirPlan(form, Programme.Plan);
			string strRel = Path.Combine(m_strDossier, "maison.rel");
			CreerProjet(form, vue, strRel);

			// The existing-project menu, its dialog answered with the .rel just written.
			Repondre(DialogResult.OK, () => Clic(form, "projetTalteNexExistantToolStripMenuItem_Click"), Fichier(strRel));
			ProjetExistant p = Assert.IsType<ProjetExistant>(Panneau(form));
			Assert.True(p.AnalyseCorrecte);
			TreeView arbre = Champ<TreeView>(p, "treeViewProjet");
			// The first child of the root is the building; selecting it fills tbBat, as the next
			// assertion checks.
			arbre.SelectedNode = arbre.Nodes[0].Nodes[0];
			Assert.Equal("Maison", Champ<TextBox>(p, "tbBat").Text);
			Champ<ComboBox>(p, "comboNiv").Text = "Etage";
			Clic(p, "buttonSuivant_Click");
			Piece(form, vue, 8, 6, 2, 7);
			Terminer(form, strRel);

			string strProjet = File.ReadAllText(Path.Combine(m_strDossier, "maison", "Projet.xml"));
			// The new level takes number 5 after building 2, level 3 and Salon 4, and its room
			// Cuisine takes 6.
			Assert.Contains("<Niveau Nom=\"Etage\" Type=\"3\" Numero=\"5\">", strProjet);
			Assert.Contains("<Piece Nom=\"Cuisine\" Type=\"4\" Numero=\"6\" />", strProjet);
			Fermer(form);
		}

		[Fact]
		public void ModesUniques_CanevasEtContourExterieur()
		{
			Principale form = Ouvrir();
			string strRel = Path.Combine(m_strDossier, "maison.rel");
			CreerProjet(form, OuvrirPlan(form, Programme.Plan), strRel);
			// The first window is closed and disposed before the windows built with arguments.
			Fermer(form);

			// "0 maison.rel": a drawing is asked for, then only the canvas step runs.
			form = new Principale(strRel);
			// Set as Ouvrir does, before Show, since the helpers read the form from there.
			Program.FormPrincipale = form;
			// Show runs the form's start-up, which asks for a drawing; the file dialog gets the
			// plan.
			Repondre(DialogResult.OK, () => { form.Show(); Application.DoEvents(); }, Fichier(Programme.Plan));
			Assert.IsType<CreationCanevas>(Panneau(form));
			Fermer(form);

			// "3 maison.rel": the outer contour of level 3 is written again and the window closes.
			form = new Principale(strRel, 3);
			Program.FormPrincipale = form;
			Repondre(DialogResult.OK, () => { form.Show(); Application.DoEvents(); }, Fichier(Programme.Plan));
			Control p = Assert.IsType<CreationContourExt>(Panneau(form));
			// Polygon 1 picked at (2.5, 0) as the new contour.
			Choisir(form.ZoneDesVues.GetPanelActive(), 1, 2.5, 0);
			Repondre(DialogResult.Yes, () => Clic(p, "buttonSuivant_Click"));
			// No Fermer here: after Suivant the window is expected to be disposed or hidden
			// already.
			Assert.True(form.IsDisposed || !form.Visible);
			Assert.Contains("X=\"5.000\" Y=\"4.000\"", File.ReadAllText(Path.Combine(m_strDossier, "maison", "N3.xml")));
		}

		[Fact]
		public void Equipement_SymboleDesElementsChoisis()
		{
			// The configuration shared with TalteNex, installed from the shipped one when absent,
			// and put back as it was at the end.
			string strConfig = Path.Combine(Donnees.RepertoireConfigTalteNex(), "Config");
			// The shipped defaults, four folders up from the test assembly, then
			// out/fr/LesConfig/Defaut.
			string strLivree = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(Programme).Assembly.Location), "..", "..", "..", "..", "out", "fr", "LesConfig", "Defaut"));
			Directory.CreateDirectory(strConfig);
			// Only the missing files are copied; an existing configuration is left as found.
			foreach (string f in new[] { "Equipements.xml", "SYMBOLES.TXT" })
				if (!File.Exists(Path.Combine(strConfig, f)))
					File.Copy(Path.Combine(strLivree, f), Path.Combine(strConfig, f));
			// The current contents are kept so finally can write them back even when an assertion
			// fails.
			string strEquipements = File.ReadAllText(Path.Combine(strConfig, "Equipements.xml"));
			string strSymboles = File.ReadAllText(Path.Combine(strConfig, "SYMBOLES.TXT"));
			try
			{
				Principale form = Ouvrir();
				PanelView vue = OuvrirPlan(form, Programme.Plan);
				Clic(form, "equipementTalteNexToolStripMenuItem_Click");
				Control p = Assert.IsType<CreationEquipement>(Panneau(form));
				// The post, label 5, as the element of the symbol.
				Choisir(vue, 5, 2.6, 2);
				Champ<TextBox>(p, "textBoxNom").Text = "Poteau rond";
				Champ<ComboBox>(p, "comboBoxCategories").Text = "Essais";
				// The text "Salon" at (1, 2), placed from the post's centre, the symbol's origin.
				Choisir(vue, 7, 1, 2);
				Repondre(DialogResult.Yes, () => Clic(p, "buttonTerminer_Click"));
				Assert.IsType<Commande>(Panneau(form));
				Assert.Contains("Essais/Poteau rond", File.ReadAllText(Path.Combine(strConfig, "Equipements.xml")));
				// SYMBOLES.TXT keeps its "\r\n" line ending, which VizEdit's tree looks for.
				Assert.DoesNotMatch("[^\r]\n", File.ReadAllText(Path.Combine(strConfig, "SYMBOLES.TXT")));
				// The text at (1, 2) is placed from the post's centre (2.5, 2): 1 - 2.5 = -1.5 and
				// 2 - 2 = 0, hence DEPLACE(0,-1.500,0.000).
				Assert.Contains("DEPLACE(0,-1.500,0.000)\r\nPOLICE(0.3,", File.ReadAllText(Path.Combine(strConfig, "SYMBOLES.TXT")));
				Fermer(form);
			}
			finally
			{
				File.WriteAllText(Path.Combine(strConfig, "Equipements.xml"), strEquipements);
				File.WriteAllText(Path.Combine(strConfig, "SYMBOLES.TXT"), strSymboles);
			}
		}

		[Fact]
		public void OptionsAProposAideQuitter()
		{
			Principale form = Ouvrir();
			// The options dialog gets its defaults button pressed by the reglage before it is
			// answered OK.
			string strVus = Repondre(DialogResult.OK, () => Clic(form, "toolStripButtonOptions_Click"), f => Champ<Button>(f, "buttonDefaut").PerformClick());
			Assert.Contains("Options", strVus);
			// The defaults are applied to DefaultSettings and written to the ini file in the
			// General section.
			Assert.Equal(SelectionTechnique.FBO_Buffer, DefaultSettings.selectionTechnique);
			Assert.Equal("False", Program.IniParam.GetValue("General", "SelectionOpenGL", ""));
			Assert.Equal("0.005", Program.IniParam.GetValue("General", "ToleranceAngleDroit", ""));

			// The about box has no msgbox_text field, so its type name is what the helper records.
			Assert.Contains("AboutBox", Repondre(DialogResult.OK, () => Clic(form, "toolStripButtonAbout_Click")));
			// The help contents command reports a missing file.
			Assert.Contains(ResourceLoader.LoadString("IDS_FICHIER_INTROUVABLE"), Repondre(DialogResult.OK, () => Clic(form, "radButtonElementAideSommaire_Click")));

			Clic(form, "toolStripButtonQuit_Click");
			// Quit is checked by the window being hidden; Fermer is not called.
			Assert.False(form.Visible);
		}

		[Fact]
		public void TexteElement_SelonLeType()
		{
			Principale form = Ouvrir();
			D2Engine.D2File fichier = OuvrirPlan(form, Programme.Plan).D2EngineFile;
			// Each label of the plan gives the string of its element type; a null reference gives
			// an empty string.
			Assert.Equal(ResourceLoader.LoadString("IDS_POLYGON"), Program.GetTextElement(fichier, new ElementRef(1)));
			Assert.Equal(ResourceLoader.LoadString("IDS_LINE"), Program.GetTextElement(fichier, new ElementRef(4)));
			Assert.Equal(ResourceLoader.LoadString("IDS_CIRCLE"), Program.GetTextElement(fichier, new ElementRef(5)));
			Assert.Equal(ResourceLoader.LoadString("IDS_ARC_CERCLE"), Program.GetTextElement(fichier, new ElementRef(6)));
			Assert.Equal(ResourceLoader.LoadString("IDS_TEXT"), Program.GetTextElement(fichier, new ElementRef(7)));
			Assert.Equal("", Program.GetTextElement(fichier, null));
			Fermer(form);
		}

		[Fact]
		public void CreationProjet_NomsRequisEtTypeDuProjet()
		{
			Principale form = Ouvrir();
			OuvrirPlan(form, Programme.Plan);
			Clic(form, "projetTalteNexToolStripMenuItem_Click");
			CreationProjet p = Assert.IsType<CreationProjet>(Panneau(form));
			// Required fields are filled one at a time; each Suivant shows the message for the
			// next empty one and the panel stays in place.
			Champ<TextBox>(p, "textBoxNom").Text = "";
			Assert.Contains(ResourceLoader.LoadString("IDS_NOM_PROJET_VIDE"), Repondre(DialogResult.OK, () => Clic(p, "buttonSuivant_Click")));
			Champ<TextBox>(p, "textBoxNom").Text = "maison";
			Assert.Contains(ResourceLoader.LoadString("IDS_NOM_NIVEAU_VIDE"), Repondre(DialogResult.OK, () => Clic(p, "buttonSuivant_Click")));
			Champ<ComboBox>(p, "comboNiv").Text = "RDC";
			Champ<TextBox>(p, "tbSite").Text = "Site";
			Assert.Contains(ResourceLoader.LoadString("IDS_NOM_BAT_VIDE"), Repondre(DialogResult.OK, () => Clic(p, "buttonSuivant_Click")));
			Assert.Same(p, Panneau(form));

			// Site and building: site 2, building 3, level 4.
			Champ<TextBox>(p, "tbBat").Text = "Maison";
			Clic(p, "buttonSuivant_Click");
			Donnees donnees = ((CommandeTalteNex)Panneau(form)).TheData;
			// With a site filled, the project type is 1 and the level gets number 4.
			Assert.Equal(1, Champ<short>(donnees, "m_siTypeProjet"));
			Assert.Equal(4, donnees.InfosDuNiveau.m_iNumeroNiveau);
			Fermer(form);
		}
	}
}
