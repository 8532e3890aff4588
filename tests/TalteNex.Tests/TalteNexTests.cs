/*
 * Drives the TalteNex main window through its own fields, handlers and public methods. It checks
 * which panels fill the three docked panes at start, which views clientView creates or finds again
 * for a level in 2D and a room in 3D, and how a command's panel replaces Com_All and is put back.
 * Most tests follow the same order: Ouvrir, OuvrirProjet, a view created when the command needs
 * one, then Fermer.
 */
using System;
using System.IO;
using System.Linq;
using Crownwood.DotNetMagic.Controls;
using TalteNex.Forms;
using VizaLien;
using Xunit;
using static TalteNex.Tests.Pilote;

namespace TalteNex.Tests
{
	[Collection("TalteNex")]
	public class TalteNexTests
	{
		[Fact]
		public void Demarrage_DockeLesTroisVoletsEtLitSesReglagesDansLeDossierCommun()
		{
			// The ini name has its backslashes turned into slashes and doubled slashes collapsed,
			// so a name built with Windows separators can equal the Path.Combine result under
			// Mono.
			Assert.Equal(Path.Combine(Programme.Dossier, "TalteNex_Param.ini"), FormPrincipale.M_iniParam.Name.Replace('\\', '/').Replace("//", "/"));
			Assert.True(File.Exists(Path.Combine(Programme.Dossier, "Config", "Viza.xml")));

			FormPrincipale form = Ouvrir();
			Assert.IsType<TreeProjet>(Volet(form, "contentTree"));
			Assert.IsType<Com_All>(Volet(form, "m_contentCommande"));
			Assert.IsType<Proprietes>(Volet(form, "contentProprietes"));
			Fermer(form);
		}

		[Fact]
		public void Vues_UnNiveauEn2DEtUnePieceEn3D_SontRetrouveesSansDoublon()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);

			IntPtr vue2D = form.clientView.CreerUneVueParData(Niveau(), true, 0);
			Assert.NotEqual(IntPtr.Zero, vue2D);
			Assert.True(form.clientView.VueActiveEst2D() && form.clientView.VueActiveEstUnNiveau());
			Assert.IsType<PanelView2D>(form.clientView.GetPanelActive());

			IntPtr vue3D = form.clientView.CreerUneVueParData(Piece(), false, 0);
			Assert.True(form.clientView.VueActiveEst3D());
			Assert.IsType<PanelView3D>(form.clientView.RetrouverPanel(vue3D));
			// Asking again for a 2D view of the same level gives back the handle of the first
			// view, not a new one.
			Assert.Equal(vue2D, form.clientView.CreerUneVueParData(Niveau(), true, 0));
			Fermer(form);
		}

		[Fact]
		public void Commande_LeBoutonChargeSonVoletEtLaFinRemetLesCommandes()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			form.clientView.CreerUneVueParData(Niveau(), true, 0);

			// Called as the menu calls it: null sender and EventArgs.Empty.
			Appeler(form, "menuNewModifCote_Click", null, EventArgs.Empty);
			Assert.IsType<Com_Cotation>(Volet(form, "m_contentCommande"));
			Assert.Equal(VizaPont.enumCommande.COTATION, form.Commande);

			// Ending the command puts Com_All back in the command pane and sets Commande to
			// AUCUNE.
			form.FinCommande(false);
			Assert.IsType<Com_All>(Volet(form, "m_contentCommande"));
			Assert.Equal(VizaPont.enumCommande.AUCUNE, form.Commande);
			Fermer(form);
		}

		[Fact]
		public void Commande_SansVueActive_NeDemarrePas()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);

			// IntPtr.Zero is passed and no view has been created since OuvrirProjet, so the
			// command is refused and the pane keeps Com_All.
			form.DebutCommande(VizaPont.enumCommande.COTATION, IntPtr.Zero);
			Assert.Equal(VizaPont.enumCommande.AUCUNE, form.Commande);
			Assert.IsType<Com_All>(Volet(form, "m_contentCommande"));
			Fermer(form);
		}

		[Fact]
		public void ComAll_ChoisirUneCommandeDeLaVueLaLance()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			form.clientView.CreerUneVueParData(Niveau(), true, 0);

			TreeControl arbre = Champ<TreeControl>(Volet(form, "m_contentCommande"), "treeCommandes");
			// Only the children of the root nodes are searched, for the node whose Tag holds the
			// delegate bound to menuCreerContourManu_Click.
			Node contour = arbre.Nodes.Cast<Node>().SelectMany(n => n.Nodes.Cast<Node>()).FirstOrDefault(n => n.Tag is FormPrincipale.UpdateAndClick c && c.onclick.Method.Name == "menuCreerContourManu_Click");
			Assert.NotNull(contour);
			// Setting SelectedNode is what starts the command here, as a click on the node would.
			arbre.SelectedNode = contour;
			Assert.IsType<Com_ContourManu>(Volet(form, "m_contentCommande"));
			Assert.Equal(VizaPont.enumCommande.CONTOUR_EXT_MANU, form.Commande);
			// The command is ended before the window is closed.
			form.FinCommande(false);
			Fermer(form);
		}
	}
}
