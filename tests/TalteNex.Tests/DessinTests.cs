using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using TalteNex.Forms;
using VizaLien;
using Xunit;
using static TalteNex.Tests.Pilote;

namespace TalteNex.Tests
{
	/// <summary>The drawing command panels, each started from its ribbon button on the project of OuvrirProjet.</summary>
	[Collection("TalteNex")]
	public class DessinTests
	{
		private static VizaPont Pont => FormPrincipale.PontTalteNex;

		/// <summary>A point measured in the command's view, as the 3D device hands it to the engine.</summary>
		private static void Pointer(double x, double y, double z = 0)
		{
			Pont.SetDoubleCommande(10, x);
			Pont.SetDoubleCommande(11, y);
			Pont.SetDoubleCommande(12, z);
			Pont.SetActionCommande(VizaPont.enumAction.VALEUR_3D);
			Application.DoEvents();
		}

		/// <summary>The value the property pane shows under that name, for the object selected in the active view.</summary>
		private static string Propriete(FormPrincipale form, VizaPont.enumTypeObjet eType, IntPtr objet, string strNom)
		{
			IntPtr vue = form.clientView.GetRefVueActive();
			if (eType == VizaPont.enumTypeObjet.PIECE || eType == VizaPont.enumTypeObjet.NIVEAU)
				Pont.SelectionnerUnProprietaire(vue, objet);
			else
				Pont.SelectionnerUnObjet(vue, eType, objet);
			Application.DoEvents();
			RadPropertyStore store = Champ<RadPropertyGrid>(Volet(form, "contentProprietes"), "radPropertyGrid").SelectedObject as RadPropertyStore;
			return store?.FirstOrDefault(p => p.PropertyName.Trim() == strNom)?.Value?.ToString();
		}

		private static Com_Generic Panneau(FormPrincipale form) => (Com_Generic)Volet(form, "m_contentCommande");

		/// <summary>Types the value in the panel's field and leaves it, as the user does.</summary>
		private static void Saisir(Com_Generic panneau, string strChamp, string strValeur)
		{
			Champ<Control>(panneau, strChamp).Text = strValeur;
			Appeler(panneau, strChamp + "_Leave", null, EventArgs.Empty);
		}

		private static FormPrincipale OuvrirVue(bool bPiece)
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			form.clientView.CreerUneVueParData(bPiece ? Piece() : Niveau(), true, 0);
			return form;
		}

		/// <summary>The room's outline x0..x1 by y0..y1, built as the tree's new room starts it (Com_ConstructPiece) in the level's view; the room's view it opens stays active.</summary>
		private static void Construire(FormPrincipale form, IntPtr piece, double x0, double x1, double y0, double y1)
		{
			form.DebutCommande(VizaPont.enumCommande.CREER_PIECE_NIVEAU, piece);
			Com_Generic panneau = Assert.IsType<Com_ConstructPiece>(Panneau(form));
			foreach (var p in new[] { (x0, y0), (x1, y0), (x1, y1), (x0, y1) })
				Pointer(p.Item1, p.Item2);
			Clic(panneau, "parUnSegmentToolStripMenuItem_Click");
			Clic(panneau, "btnValider_Click");
			form.FinCommande(false);
		}

		/// <summary>The room Cuisine, 4 x 3, with its walls, its view active.</summary>
		private static FormPrincipale OuvrirCuisine()
		{
			FormPrincipale form = OuvrirVue(false);
			Construire(form, Piece(), 0, 4, 0, 3);
			form.clientView.CreerUneVueParData(Piece(), true, 0);
			return form;
		}

		private static IntPtr[] Items(VizaPont.enumTypeObjet eType, IntPtr pere) => Pont.GetListeItems(eType, pere) ?? new IntPtr[0];

		[Fact]
		public void DessinMurs_LesPointsFontLesParoisDeLaPiece()
		{
			FormPrincipale form = OuvrirVue(true);
			Appeler(form, "menuDessinMurs_Click", null, EventArgs.Empty);
			Com_DessinMurs panneau = Assert.IsType<Com_DessinMurs>(Panneau(form));
			foreach (var p in new[] { (0.0, 0.0), (4.0, 0.0), (4.0, 3.0), (0.0, 3.0), (0.0, 0.0) })
				Pointer(p.Item1, p.Item2);
			Clic(panneau, "btnValider_Click");

			// the measures to complete follow on the walls just drawn
			Assert.Equal(VizaPont.enumCommande.COMPLETER_MESURES, form.Commande);
			form.FinCommande(false);
			Assert.Equal(4, Items(VizaPont.enumTypeObjet.SEGMENT, Piece()).Length);
			Assert.Empty(Items(VizaPont.enumTypeObjet.MUR, Piece()));
			Assert.Equal("14.00 m", Propriete(form, VizaPont.enumTypeObjet.PIECE, Piece(), "Périmètre"));
			Assert.Equal("12.00 m2", Propriete(form, VizaPont.enumTypeObjet.PIECE, Piece(), "Surface au sol"));
			Fermer(form);
		}

		[Fact]
		public void ConstructPiece_LeContourFermeDonneSesParoisEtSaSurface()
		{
			FormPrincipale form = OuvrirVue(false);
			Construire(form, Piece(), 0, 5, 0, 2);

			Assert.Equal(4, Items(VizaPont.enumTypeObjet.SEGMENT, Piece()).Length);
			Assert.True(Pont.PieceAContourPrincipal(Piece()));
			Assert.Equal("10.00 m2", Propriete(form, VizaPont.enumTypeObjet.PIECE, Piece(), "Surface au sol"));
			Fermer(form);
		}

		[Fact]
		public void ContourExterieur_ManuelModifieEtSesMursModifiesMontesPuisSupprimes()
		{
			FormPrincipale form = OuvrirVue(false);
			IntPtr vue = form.clientView.GetRefVueActive();
			Appeler(form, "menuCreerContourManu_Click", null, EventArgs.Empty);
			Com_Generic panneau = Assert.IsType<Com_ContourManu>(Panneau(form));
			foreach (var p in new[] { (0.0, 0.0), (6.0, 0.0), (6.0, 4.0), (0.0, 4.0) })
				Pointer(p.Item1, p.Item2);
			Clic(panneau, "btnFermeContour_Click");
			Clic(panneau, "btnValider_Click");
			Assert.True(Pont.ContourExiste(Niveau()));

			// a point added on the side y = 4
			Appeler(form, "menuModifContour_Click", null, EventArgs.Empty);
			panneau = Assert.IsType<Com_ContourModif>(Panneau(form));
			Clic(panneau, "btnMurDroit_Click");
			Pointer(3, 4.5);
			Clic(panneau, "btnValider_Click");

			Appeler(form, "créerMursToolStripMenuItem_Click", null, EventArgs.Empty);
			IntPtr[] murs = Items(VizaPont.enumTypeObjet.MUR, Niveau());
			Assert.Equal(5, murs.Length);
			Assert.True(Pont.MursExistent(vue));

			// the wall along y = 0 made 0.45 thick
			Appeler(form, "modifierMursToolStripMenuItem_Click", null, EventArgs.Empty);
			panneau = Assert.IsType<Com_MursModif>(Panneau(form));
			Pointer(3, 0.1);
			Clic(panneau, "btnEpaisseur_Click");
			Saisir(panneau, "tbDimension", "0.45");
			form.FinCommande(true);
			Assert.Equal(0.45, Pont.GetEpaisseurMur(murs[0]), 6);

			Appeler(form, "monterJusquàLadalleSupérieureToolStripMenuItem_Click", null, EventArgs.Empty);
			Assert.True(Pont.LesMursMontentIlsJusqua(vue, true));
			Appeler(form, "supprimerMursToolStripMenuItem_Click", null, EventArgs.Empty);
			Assert.False(Pont.MursExistent(vue));
			Fermer(form);
		}

		[Fact]
		public void ContourExterieur_AutoAutourDesPiecesCopieDUnNiveauPuisSupprime()
		{
			FormPrincipale form = OuvrirVue(false);
			Construire(form, Piece(), 0, 4, 0, 3);
			form.clientView.CreerUneVueParData(Niveau(), true, 0);
			Appeler(form, "menuCreerContourAuto_Click", null, EventArgs.Empty);
			Com_Generic panneau = Assert.IsType<Com_ContourAuto>(Panneau(form));
			Saisir(panneau, "tbEpaisseur", "0.5");
			Clic(panneau, "btnValider_Click");
			Appeler(form, "créerMursToolStripMenuItem_Click", null, EventArgs.Empty);
			// the contour's walls are the level's, the room keeps its own
			Assert.Equal(4, Items(VizaPont.enumTypeObjet.MUR, Niveau()).Length);
			Assert.Equal(4, Items(VizaPont.enumTypeObjet.SEGMENT, Piece()).Length);
			Assert.Equal(0.5, Pont.GetEpaisseurMur(Items(VizaPont.enumTypeObjet.MUR, Niveau())[0]), 6);

			IntPtr etage = Pont.AjouterElement(Pont.GetListeItems(VizaPont.enumTypeObjet.BATIMENT, IntPtr.Zero)[0], "Etage", VizaPont.enumPiecePredefinie.RECTANGLE, 1.0, 0.0);
			form.clientView.CreerUneVueParData(etage, true, 0);
			string strVus = Repondre(DialogResult.OK, () => Appeler(form, "menuCopieContour_Click", null, EventArgs.Empty),
				d => { if (d is TalteNex.GenericForms.ChoixItem) { TreeView arbre = Champ<TreeView>(d, "treeView"); arbre.SelectedNode = arbre.Nodes[0]; } });
			Assert.StartsWith("Choix du niveau", strVus);
			Assert.True(Pont.ContourExiste(etage));

			Appeler(form, "menuSuppContour_Click", null, EventArgs.Empty);
			Assert.False(Pont.ContourExiste(etage));
			Assert.True(Pont.ContourExiste(Niveau()));
			Fermer(form);
		}
	}
}
