/*
 * Tests of the main window's own behaviour: startup with a project argument, views opened from the
 * project tree, the active view's toolbar, layout kept across a quit, and the About box. Private
 * handlers and fields are reached by reflection through Pilote's Clic, Appeler and Champ.
 * Application.DoEvents or UpdateOnIdle is run wherever the window only updates itself on idle.
 * ProjetSurDisque writes a project through the engine alone. Noeuds walks every node of the tree
 * control, and Selectionner uses it to select an item as a click would.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using TalteNex.Forms;
using VizaLien;
using Xunit;
using static TalteNex.Tests.Pilote;

namespace TalteNex.Tests
{
	/// <summary>The main window's own jobs: start, views, layout kept from one start to the next, About.</summary>
	[Collection("TalteNex")]
	public class FenetreTests
	{
		[Fact]
		public void Demarrage_UnProjetEnArgumentEstOuvertEtLaVeilleMontreSesOnglets()
		{
			FormPrincipale form = Ouvrir();
			// The idle pass sets ribbon visibility. With no project open, the Mesure tab is hidden
			// and the project data button is collapsed.
			form.UpdateOnIdle();
			Assert.Equal(ElementVisibility.Hidden, Champ<RibbonTab>(form, "ribbonTabMesure").Visibility);
			Assert.Equal(ElementVisibility.Collapsed, Champ<RadButtonElement>(form, "radButtonElementDonneesProjet").Visibility);
			// The status bar tells the licence state the engine gave at start.
			Assert.NotEmpty(Champ<ToolStripStatusLabel>(form, "statusLabelProtection").Text);
			// Made and closed by the engine while the first window still exists, so the second
			// window finds it only on disk.
			string strFichier = ProjetSurDisque("Argument");
			Fermer(form);

			// What Main does with args[0].
			form = new FormPrincipale(strFichier);
			form.Show();
			Application.DoEvents();
			Assert.Equal(strFichier, FormPrincipale.PontTalteNex.NomFichier());
			Assert.Contains(Noeuds(form), n => n.Text.Contains("Cuisine"));
			form.UpdateOnIdle();
			Assert.Equal(ElementVisibility.Visible, Champ<RibbonTab>(form, "ribbonTabMesure").Visibility);
			Assert.Equal(ElementVisibility.Visible, Champ<RadButtonElement>(form, "radButtonElementDonneesProjet").Visibility);
			Fermer(form);
		}

		[Fact]
		public void Vues_LArbreOuvreLesOngletsEtLaBarreAffichageAgitSurLaVueActive()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			TreeProjet arbre = form.GetTreeProjet();
			// Adds a north facade to the first building; the tree is then rebuilt so the facade
			// has a node Selectionner can find.
			IntPtr facade = FormPrincipale.PontTalteNex.CreerFacade("Nord", FormPrincipale.PontTalteNex.GetListeItems(VizaPont.enumTypeObjet.BATIMENT, IntPtr.Zero)[0]);
			arbre.MajTreeCtrl(4);

			Selectionner(form, Niveau());
			Clic(arbre, "menuVisualiser2D_Click");
			PanelView2D vue2D = Assert.IsType<PanelView2D>(form.clientView.GetPanelActive());
			Assert.True(vue2D.EstTypeObjet(VizaPont.enumTypeObjet.NIVEAU));
			Selectionner(form, Piece());
			Clic(arbre, "MenuVisualiser3DClick");
			Assert.True(form.clientView.VueActiveEst3D() && form.clientView.VueActiveEstUnePiece());
			// The tab title of a 3D view is prefixed with "[3D]".
			Assert.StartsWith("[3D]", form.clientView.RetrouverPage(form.clientView.GetRefVueActive()).Title);
			Selectionner(form, facade);
			Clic(arbre, "menuVisualiser2D_Click");
			Assert.True(form.clientView.VueActiveEstUneFacade());
			Selectionner(form, Piece());
			Clic(arbre, "visualiserAvecPiecesLieesToolStripMenuItem_Click");
			Assert.True(FormPrincipale.PontTalteNex.EstUneVueAvecPiecesLiees(form.clientView.GetRefVueActive()));

			// A layer toggle of the display toolbar: the engine hides the walls, the idle pass unchecks the button.
			Clic(form, "menuVoirParoi_Click");
			Assert.False(FormPrincipale.PontTalteNex.EstVisible((uint)VizaPont.enumShowObjet.PAROIS));
			form.UpdateOnIdle();
			Assert.False(Champ<ToolStripButton>(form, "toolStripBtnParois").Checked);
			Clic(form, "menuVoirParoi_Click");
			Assert.True(FormPrincipale.PontTalteNex.EstVisible((uint)VizaPont.enumShowObjet.PAROIS));

			// The tab's close button: the page goes and the engine's view with it.
			PanelView panel = form.clientView.GetPanelActive();
			Crownwood.DotNetMagic.Controls.TabControl onglets = form.clientView.GetLeaf(form.clientView.RetrouverPage(panel.RefVue)).TabControl;
			// Closing the tab clears the panel's RefVue and makes another panel the active one.
			Appeler(onglets, "OnClosePressed", EventArgs.Empty);
			Assert.Equal(IntPtr.Zero, panel.RefVue);
			Assert.NotSame(panel, form.clientView.GetPanelActive());
			Fermer(form);
		}

		[Fact]
		public void Vue2D_LeMenuContextuelDuNiveauLanceLePositionnement()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			form.clientView.CreerUneVueParData(Niveau(), true, 0);
			PanelView2D vue = (PanelView2D)form.clientView.GetPanelActive();

			// With true, a level view yields contextMenu_Niveau. The menu is never shown, so its
			// Opening handler is raised by hand to prepare its items.
			ContextMenuStrip menu = vue.ObtenirMenuContextuelCourant(true);
			Assert.Equal("contextMenu_Niveau", menu.Name);
			Appeler(vue, "contextMenu_Niveau_Opening", menu, new System.ComponentModel.CancelEventArgs());
			menu.Items.Cast<ToolStripItem>().First(i => i.Name == "positionNiveautoolStripMenuItem").PerformClick();
			Assert.Equal(VizaPont.enumCommande.CHANGER_REPERE, form.Commande);
			// The positioning command is ended without keeping anything before the window closes.
			form.FinCommande(false);
			Fermer(form);
		}

		[Fact]
		public void VueElevation_LEtiquetteDUneParoiOuvreSaVueDansUnOnglet()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			IntPtr vue = form.clientView.CreerUneVueParData(Piece(), true, 0);
			// The first wall returned is the one whose elevation view is expected at the end.
			IntPtr paroi = DessinerLesMurs(form)[0];
			// the wall along y = 0 (the room's lower side in the view) clicked a quarter along, then
			// its label, in its middle
			System.Drawing.Rectangle piece = Emplacement(form, Piece());
			// Emplacement gives the room's screen rectangle, and its bottom edge is the y = 0
			// side.
			Cliquer(form, new System.Drawing.Point(piece.X + piece.Width / 4, piece.Bottom));
			Clic(form, "menuCreerEtqSeg_Click");
			Cliquer(form, new System.Drawing.Point(Milieu(piece).X, piece.Bottom));
			Assert.Equal(VizaPont.enumTypeObjet.ETIQUETTE, FormPrincipale.PontTalteNex.GetTypeSelection(vue, true));

			// Opens the elevation of the selected label's wall in a new tab, distinct from the
			// room view; RechercheVueParTag on the wall finds that panel.
			Clic(form, "radButtonElementParoiElevation_Click");
			PanelView2D elevation = Assert.IsType<PanelView2D>(form.clientView.GetPanelActive());
			Assert.NotEqual(vue, elevation.RefVue);
			Assert.Same(elevation, form.clientView.RechercheVueParTag(paroi)[0].Control);
			Fermer(form);
		}

		[Fact]
		public void Sortie_LaDispositionEnregistreeEstRepriseAuDemarrageSuivant()
		{
			FormPrincipale form = Ouvrir();
			// The toolbar moved to the top and the properties pane hidden are saved when the
			// window quits; the second Ouvrir must read them back.
			Clic(form, "menuBarreVisuEnHaut_Click");
			Champ<DockingManager>(form, "dockingManager").HideContent(Champ<Content>(form, "contentProprietes"));
			Clic(form, "menuQuitter_Click");
			Assert.False(form.Visible);
			Fermer(form);

			form = Ouvrir();
			try
			{
				Assert.Equal(DockStyle.Top, Champ<ToolStrip>(form, "toolStripAffichage").Dock);
				Assert.False(Champ<Content>(form, "contentProprietes").Visible);
				Assert.True(Champ<Content>(form, "contentTree").Visible);
				// Affichage > Les propriétés brings the closed pane back.
				Clic(form, "boiteDeProprToolStripMenuItem_Click");
				Assert.True(Champ<Content>(form, "contentProprietes").Visible);
			}
			finally
			{
				// The next starts get the first layout back.
				Clic(form, "menuBarreVisuADroite_Click");
				Champ<DockingManager>(form, "dockingManager").ShowContent(Champ<Content>(form, "contentProprietes"));
				Fermer(form);
			}
		}

		[Fact]
		public void APropos_MontreLEditionDEvaluation()
		{
			FormPrincipale form = Ouvrir();
			// The text of the About box is expected to show the office edition in evaluation mode.
			string strVus = Repondre(DialogResult.OK, () => Clic(form, "menuAPropos_Click"));
			Assert.Contains("Edition bureau", strVus);
			Assert.Contains("Version d'évaluation", strVus);
			Assert.DoesNotContain("Edition complète", strVus);
			Fermer(form);
		}

		/// <summary>A project file made and closed by the engine, as another session left it.</summary>
		private static string ProjetSurDisque(string strNom)
		{
			string strFichier = Path.Combine(Programme.Projets, strNom + ".rel");
			VizaPont pont = FormPrincipale.PontTalteNex;
			// Creates the project and its one rectangular room "Cuisine", then saves and closes it
			// so the engine holds no open project.
			pont.NouveauProjet(strFichier, "Relevé", "RDC", "Bâtiment A", "Site");
			pont.AjouterElement(Niveau(), "Cuisine", VizaPont.enumPiecePredefinie.RECTANGLE, 1.0, 0.0);
			pont.EnregistrerProjet(null);
			pont.FermerProjet(true);
			return strFichier;
		}

		private static IEnumerable<Node> Noeuds(FormPrincipale form)
		{
			// The stack starts with the top nodes; each popped node is yielded and its children
			// pushed, so every node comes out exactly once, depth-first.
			Stack<Node> pile = new Stack<Node>(Champ<TreeControl>(form.GetTreeProjet(), "treeCtrlProjet").Nodes.Cast<Node>());
			while (pile.Count > 0)
			{
				Node n = pile.Pop();
				yield return n;
				foreach (Node f in n.Nodes)
					pile.Push(f);
			}
		}

		/// <summary>Selects the tree node of the item, as a click on it does.</summary>
		private static void Selectionner(FormPrincipale form, IntPtr item)
		{
			// First throws InvalidOperationException when no node is tagged with the item;
			// DoEvents lets the selection handlers run.
			Champ<TreeControl>(form.GetTreeProjet(), "treeCtrlProjet").SelectedNode = Noeuds(form).First(n => n.Tag is IntPtr p && p == item);
			Application.DoEvents();
		}
	}
}
