/*
 * Drives the application's drawing commands end to end through xUnit facts. Each fact opens the
 * main form on the project that OuvrirProjet loads, starts a command from its menu or ribbon
 * handler, and feeds the command panel with points, typed fields and button handlers. It then
 * checks the result twice: through the VizaPont bridge (item lists, wall and post values) and
 * through the rows the property pane shows. Rooms are built by Construire in the level's view, and
 * the active view is reopened whenever a later step needs the room's or the level's view. Every
 * fact ends with Fermer.
 */
using System;
using System.IO;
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
		/// <summary>
		/// Read again from FormPrincipale on each use, so the bridge is the one of the form
		/// currently open.
		/// </summary>
		private static VizaPont Pont => FormPrincipale.PontTalteNex;

		/// <summary>The value the property pane shows under that name, for the object selected in the active view.</summary>
		private static string Propriete(FormPrincipale form, VizaPont.enumTypeObjet eType, IntPtr objet, string strNom)
		{
			// Selection is made in whichever view is active, so callers open the view that holds
			// the object first.
			IntPtr vue = form.clientView.GetRefVueActive();
			// Rooms and facades are selected as owners, and every other type is selected as an
			// object of its type.
			if (eType == VizaPont.enumTypeObjet.PIECE || eType == VizaPont.enumTypeObjet.FACADE)
				Pont.SelectionnerUnProprietaire(vue, objet);
			else
				Pont.SelectionnerUnObjet(vue, eType, objet);
			// Lets the pending messages run so the property grid refreshes for the new selection
			// before it is read.
			Application.DoEvents();
			RadPropertyStore store = Champ<RadPropertyGrid>(Volet(form, "contentProprietes"), "radPropertyGrid").SelectedObject as RadPropertyStore;
			// Row names are compared trimmed. The result is null when the grid holds no store, no
			// row of that name, or no value, which lets a fact assert that a row is absent.
			return store?.FirstOrDefault(p => p.PropertyName.Trim() == strNom)?.Value?.ToString();
		}

		/// <summary>
		/// The cast throws when the docked command pane is not a Com_Generic, so a panel of another
		/// kind fails the fact here.
		/// </summary>
		private static Com_Generic Panneau(FormPrincipale form) => (Com_Generic)Volet(form, "m_contentCommande");

		/// <summary>Types the value in the panel's field and leaves it, as the user does.</summary>
		private static void Saisir(Com_Generic panneau, string strChamp, string strValeur)
		{
			// Setting Text does not raise Leave, so the panel's own Leave handler is called
			// directly, with a null sender, to make it take the value.
			Champ<Control>(panneau, strChamp).Text = strValeur;
			Appeler(panneau, strChamp + "_Leave", null, EventArgs.Empty);
		}

		private static FormPrincipale OuvrirVue(bool bPiece)
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			// Opens the room's view when bPiece is true and the level's view otherwise. The
			// returned form has that view active.
			form.clientView.CreerUneVueParData(bPiece ? Piece() : Niveau(), true, 0);
			return form;
		}

		/// <summary>The room's outline x0..x1 by y0..y1, built as the tree's new room starts it (Com_ConstructPiece) in the level's view; the room's view it opens stays active.</summary>
		private static void Construire(FormPrincipale form, IntPtr piece, double x0, double x1, double y0, double y1)
		{
			// Starts the level's room construction on the given room, so the points that follow
			// become its outline.
			form.DebutCommande(VizaPont.enumCommande.CREER_PIECE_NIVEAU, piece);
			Com_Generic panneau = Assert.IsType<Com_ConstructPiece>(Panneau(form));
			// The four corners go in order (x0,y0), (x1,y0), (x1,y1), (x0,y1). For example, 0, 4,
			// 0, 3 gives a 4 by 3 rectangle.
			foreach (var p in new[] { (x0, y0), (x1, y0), (x1, y1), (x0, y1) })
				Pointer(p.Item1, p.Item2);
			// Runs the panel's parUnSegment menu handler before validation. The facts then expect
			// a closed main contour with four segments.
			Clic(panneau, "parUnSegmentToolStripMenuItem_Click");
			Clic(panneau, "btnValider_Click");
			// Ends whatever command validation leaves running, so the next step starts with no
			// command.
			form.FinCommande(false);
		}

		/// <summary>The room Cuisine, 4 x 3, with its walls, its view active.</summary>
		private static FormPrincipale OuvrirCuisine()
		{
			FormPrincipale form = OuvrirVue(false);
			Construire(form, Piece(), 0, 4, 0, 3);
			// Construction leaves another view active, so the room's view is opened again for the
			// drawing commands that follow.
			form.clientView.CreerUneVueParData(Piece(), true, 0);
			return form;
		}

		/// <summary>
		/// A null list from the bridge becomes an empty array, so Length, Single and Empty can be
		/// used on it without a null check.
		/// </summary>
		private static IntPtr[] Items(VizaPont.enumTypeObjet eType, IntPtr pere) => Pont.GetListeItems(eType, pere) ?? new IntPtr[0];

		[Fact]
		public void DessinMurs_LesPointsFontLesParoisDeLaPiece()
		{
			FormPrincipale form = OuvrirVue(true);
			Appeler(form, "menuDessinMurs_Click", null, EventArgs.Empty);
			Com_DessinMurs panneau = Assert.IsType<Com_DessinMurs>(Panneau(form));
			// Five points, the last repeating the first, close the 4 by 3 outline. Four segments
			// result, one per side.
			foreach (var p in new[] { (0.0, 0.0), (4.0, 0.0), (4.0, 3.0), (0.0, 3.0), (0.0, 0.0) })
				Pointer(p.Item1, p.Item2);
			Clic(panneau, "btnValider_Click");

			// the measures to complete follow on the walls just drawn
			Assert.Equal(VizaPont.enumCommande.COMPLETER_MESURES, form.Commande);
			form.FinCommande(false);
			Assert.Equal(4, Items(VizaPont.enumTypeObjet.SEGMENT, Piece()).Length);
			// The drawn sides are room segments. No level walls are created by this command.
			Assert.Empty(Items(VizaPont.enumTypeObjet.MUR, Piece()));
			// The perimeter is 2 × (4 + 3) = 14 and the floor area is 4 × 3 = 12.
			Assert.Equal("14.00 m", Propriete(form, VizaPont.enumTypeObjet.PIECE, Piece(), "Périmètre"));
			Assert.Equal("12.00 m2", Propriete(form, VizaPont.enumTypeObjet.PIECE, Piece(), "Surface au sol"));
			Fermer(form);
		}

		[Fact]
		public void ConstructPiece_LeContourFermeDonneSesParoisEtSaSurface()
		{
			FormPrincipale form = OuvrirVue(false);
			// A 5 by 2 rectangle, so the floor area checked below is 5 × 2 = 10.
			Construire(form, Piece(), 0, 5, 0, 2);

			Assert.Equal(4, Items(VizaPont.enumTypeObjet.SEGMENT, Piece()).Length);
			// A closed outline gives the room its main contour. The open-outline fact checks the
			// opposite case.
			Assert.True(Pont.PieceAContourPrincipal(Piece()));
			Assert.Equal("10.00 m2", Propriete(form, VizaPont.enumTypeObjet.PIECE, Piece(), "Surface au sol"));
			Fermer(form);
		}

		[Fact]
		public void ContourExterieur_ManuelModifieEtSesMursModifiesMontesPuisSupprimes()
		{
			FormPrincipale form = OuvrirVue(false);
			IntPtr vue = form.clientView.GetRefVueActive();
			// Draws the level's outer contour by hand as a 6 by 4 rectangle, closed by its own
			// button before validation.
			Appeler(form, "menuCreerContourManu_Click", null, EventArgs.Empty);
			Com_Generic panneau = Assert.IsType<Com_ContourManu>(Panneau(form));
			foreach (var p in new[] { (0.0, 0.0), (6.0, 0.0), (6.0, 4.0), (0.0, 4.0) })
				Pointer(p.Item1, p.Item2);
			Clic(panneau, "btnFermeContour_Click");
			Clic(panneau, "btnValider_Click");
			Assert.True(Pont.ContourExiste(Niveau()));

			// the corner (6, 0) moved to (7, 0) from the view's menu; the side y = 4 picked, its menu
			// adds a point on it; the side x = 0 picked, its menu gives it a thickness of 0.4
			Appeler(form, "menuModifContour_Click", null, EventArgs.Empty);
			panneau = Assert.IsType<Com_ContourModif>(Panneau(form));
			Pointer(6, 0);
			// A right click at form point (10, 10) opens the view's menu, and the entry is then
			// chosen by its resource id.
			Cliquer(form, new System.Drawing.Point(10, 10), MouseButtons.Right);
			ChoisirDansLeMenu("IDS_DEPLACE_PT");
			Pointer(7, 0);
			// The point (2, 4) picks the side y = 4. The inserted point at (3, 4.5) gives the
			// contour a fifth side.
			Pointer(2, 4);
			Cliquer(form, new System.Drawing.Point(10, 10), MouseButtons.Right);
			ChoisirDansLeMenu("IDS_INSERER_PAROI_DROIT");
			Pointer(3, 4.5);
			Pointer(0, 2);
			Cliquer(form, new System.Drawing.Point(10, 10), MouseButtons.Right);
			ChoisirDansLeMenu("IDS_CHANGER_EP");
			// Sets the picked side x = 0 to a thickness of 0.4.
			Saisir(panneau, "tbEpaisseur", "0.4");
			Clic(panneau, "btnValider_Click");

			Appeler(form, "créerMursToolStripMenuItem_Click", null, EventArgs.Empty);
			IntPtr[] murs = Items(VizaPont.enumTypeObjet.MUR, Niveau());
			// Five sides give five walls. The four untouched ones keep 0.3, and the wall on x = 0
			// comes last with 0.4, as the ordered comparison shows.
			Assert.Equal(5, murs.Length);
			Assert.Equal(new[] { 0.3, 0.3, 0.3, 0.3, 0.4 }, murs.Select(m => Math.Round(Pont.GetEpaisseurMur(m), 6)));
			Assert.True(Pont.MursExistent(vue));

			// the wall along y = 0: the field the panel opens on shows its thickness, made 0.45; from
			// the view's menu its length, 7, made 8, then it is cut in two at x = 2
			Appeler(form, "modifierMursToolStripMenuItem_Click", null, EventArgs.Empty);
			panneau = Assert.IsType<Com_MursModif>(Panneau(form));
			// Commas are turned into dots so the field parses under the invariant culture whatever
			// separator the panel writes.
			Func<double> champ = () => double.Parse(Champ<Control>(panneau, "tbDimension").Text.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
			// Picks the wall along y = 0, just inside it. After the corner moved from (6, 0) to
			// (7, 0), its length is 7.
			Pointer(3, 0.1);
			Assert.Equal(0.3, champ(), 6);
			Saisir(panneau, "tbDimension", "0.45");
			Cliquer(form, new System.Drawing.Point(10, 10), MouseButtons.Right);
			ChoisirDansLeMenu("IDS_CHANGER_LONGUEUR");
			Assert.Equal(7, champ(), 6);
			Saisir(panneau, "tbDimension", "8");
			Cliquer(form, new System.Drawing.Point(10, 10), MouseButtons.Right);
			ChoisirDansLeMenu("IDS_COUPER_EN_2");
			// Cutting at x = 2 splits the 8 m wall into 2 and 6. The first wall keeps the 2 m
			// part, and a new wall takes the rest.
			Pointer(2, 0);
			// Ends with true, unlike the other commands here.
			form.FinCommande(true);
			Assert.Equal(0.45, Pont.GetEpaisseurMur(murs[0]), 6);
			double dHauteur = 0, dLongueur = 0;
			bool bFixe = false;
			Pont.GetValeursMur(Niveau(), murs[0], ref dHauteur, ref bFixe, ref dLongueur);
			Assert.Equal(2, dLongueur, 6);
			// The only wall absent from the list taken before the cut is the piece that was cut
			// off.
			IntPtr suite = Items(VizaPont.enumTypeObjet.MUR, Niveau()).Except(murs).Single();
			Pont.GetValeursMur(Niveau(), suite, ref dHauteur, ref bFixe, ref dLongueur);
			Assert.Equal(6, dLongueur, 6);
			// The cut-off piece carries the 0.45 thickness given to the original wall.
			Assert.Equal(0.45, Pont.GetEpaisseurMur(suite), 6);

			// saved, closed and opened again, then saved: the wall cut off still names the one it was cut from
			string strFichier = Pont.NomFichier();
			Clic(form, "menuSave_Click");
			Clic(form, "menuFermer_Click");
			// Reopens the saved file by answering the open dialog with OK and the file's name.
			Repondre(DialogResult.OK, () => Clic(form, "menuOuvrir_Click"), null, strFichier);
			Clic(form, "menuSave_Click");
			murs = Items(VizaPont.enumTypeObjet.MUR, Niveau());
			// The saved model text must hold a tab-separated record naming the last wall as COUPE
			// from the first, using the handles read after reopening.
			Assert.Contains($"P\t{murs.Last()}\tCOUPE\t{murs[0]}\t", File.ReadAllText(Path.Combine(Pont.RepertoireDonnees(), "Modele.txt")));
			// The view handle taken before closing belongs to the old session, so a new level view
			// is opened and used.
			vue = form.clientView.CreerUneVueParData(Niveau(), true, 0);

			Appeler(form, "monterJusquàLadalleSupérieureToolStripMenuItem_Click", null, EventArgs.Empty);
			// After the raise command, the bridge reports the walls of this view reaching up to
			// the slab.
			Assert.True(Pont.LesMursMontentIlsJusqua(vue, true));
			Appeler(form, "supprimerMursToolStripMenuItem_Click", null, EventArgs.Empty);
			Assert.False(Pont.MursExistent(vue));
			Fermer(form);
		}

		[Fact]
		public void ContourExterieur_AutoAutourDesPiecesCopieDUnNiveauPuisSupprime()
		{
			FormPrincipale form = OuvrirVue(false);
			// A 4 by 3 room on the level, around which the automatic contour is built.
			Construire(form, Piece(), 0, 4, 0, 3);
			form.clientView.CreerUneVueParData(Niveau(), true, 0);
			Appeler(form, "menuCreerContourAuto_Click", null, EventArgs.Empty);
			Com_Generic panneau = Assert.IsType<Com_ContourAuto>(Panneau(form));
			// The automatic contour's thickness becomes the thickness of the walls created from
			// it.
			Saisir(panneau, "tbEpaisseur", "0.5");
			Clic(panneau, "btnValider_Click");
			Appeler(form, "créerMursToolStripMenuItem_Click", null, EventArgs.Empty);
			// the contour's walls are the level's, the room keeps its own
			Assert.Equal(4, Items(VizaPont.enumTypeObjet.MUR, Niveau()).Length);
			Assert.Equal(4, Items(VizaPont.enumTypeObjet.SEGMENT, Piece()).Length);
			Assert.Equal(0.5, Pont.GetEpaisseurMur(Items(VizaPont.enumTypeObjet.MUR, Niveau())[0]), 6);

			// Adds a second level named Etage to the first building and opens its view, so the
			// contour copy has a target.
			IntPtr etage = Pont.AjouterElement(Pont.GetListeItems(VizaPont.enumTypeObjet.BATIMENT, IntPtr.Zero)[0], "Etage", VizaPont.enumPiecePredefinie.RECTANGLE, 1.0, 0.0);
			form.clientView.CreerUneVueParData(etage, true, 0);
			string strVus = Repondre(DialogResult.OK, () => Appeler(form, "menuCopieContour_Click", null, EventArgs.Empty),
				d => { if (d is TalteNex.GenericForms.ChoixItem) { TreeView arbre = Champ<TreeView>(d, "treeView"); arbre.SelectedNode = arbre.Nodes[0]; } });
			// The text collected while answering shows that the level-choice dialog appeared.
			Assert.StartsWith("Choix du niveau", strVus);
			Assert.True(Pont.ContourExiste(etage));

			Appeler(form, "menuSuppContour_Click", null, EventArgs.Empty);
			// Deleting acts on the active level only: Etage loses its contour and the first level
			// keeps its own.
			Assert.False(Pont.ContourExiste(etage));
			Assert.True(Pont.ContourExiste(Niveau()));
			Fermer(form);
		}
	
		/// <summary>Cuisine, then Salon beside it (x 4 to 8), the level's view active.</summary>
		private static IntPtr AjouterSalon(FormPrincipale form)
		{
			// Salon is built from x = 4 to x = 8, sharing the side x = 4 with Cuisine (0 to 4).
			// The shared sides are what the link and the shared opening rely on.
			IntPtr salon = Pont.AjouterElement(Niveau(), "Salon", VizaPont.enumPiecePredefinie.RECTANGLE, 1.0, 0.0);
			form.clientView.CreerUneVueParData(Niveau(), true, 0);
			Construire(form, salon, 4, 8, 0, 3);
			return salon;
		}

		[Fact]
		public void LiaisonParoi_LaParoiCliqueeEstLieeALaPieceChoisie()
		{
			FormPrincipale form = OuvrirCuisine();
			IntPtr salon = AjouterSalon(form);
			// The link command runs from Cuisine's view, so the side clicked is Cuisine's.
			form.clientView.CreerUneVueParData(Piece(), true, 0);
			Appeler(form, "liaisonsEntrePiècesToolStripMenuItem_Click", null, EventArgs.Empty);
			Com_Generic panneau = Assert.IsType<Com_LiaisonParoi>(Panneau(form));
			// The point (4, 1.5) lies on the side x = 4 that Cuisine shares with Salon.
			Pointer(4, 1.5);
			Champ<Control>(panneau, "cbEpaisseur").Text = "0.2";
			Clic(panneau, "btnCreer_Click");
			Clic(panneau, "btnValider_Click");

			// Exactly one link must exist. Single fails on none or on more than one.
			IntPtr liaison = Assert.Single(Items(VizaPont.enumTypeObjet.LIAISON_PAROI, Piece()));
			Assert.Equal(0.2, Pont.GetEpaisseurMurLiaison(liaison), 6);
			Assert.Equal("Liaison en prolongement", Propriete(form, VizaPont.enumTypeObjet.LIAISON_PAROI, liaison, "Type"));
			Fermer(form);
		}

		[Fact]
		public void Ouvertures_SimpleAvecEmbrasurePartageeEtDeplacee()
		{
			FormPrincipale form = OuvrirCuisine();
			Appeler(form, "menuDessinOuverturesSimples_Click", null, EventArgs.Empty);
			Com_Generic panneau = Assert.IsType<Com_DessinOuverture>(Panneau(form));
			Saisir(panneau, "tbLargeur", "0.9");
			Saisir(panneau, "tbHauteur", "2.1");
			// Places the 0.9 by 2.1 opening on the wall y = 0 at x = 2.
			Pointer(2, 0);
			Clic(panneau, "btnValider_Click");
			IntPtr porte = Assert.Single(Items(VizaPont.enumTypeObjet.OUVERTURE, Piece()));
			Assert.Equal("0.90 m", Propriete(form, VizaPont.enumTypeObjet.OUVERTURE, porte, "Largeur"));
			Assert.Equal("2.10 m", Propriete(form, VizaPont.enumTypeObjet.OUVERTURE, porte, "Hauteur"));

			Appeler(form, "menuDessinOuverturesComplexes_Click", null, EventArgs.Empty);
			panneau = Assert.IsType<Com_DessinOuvertureEmbrasure>(Panneau(form));
			Saisir(panneau, "cbLargeur", "1.2");
			Saisir(panneau, "cbLargeurTrou", "1.4");
			Pointer(0, 1.5);
			Clic(panneau, "btnValider_Click");
			// The second opening is found as the one that is not the door.
			IntPtr fenetre = Items(VizaPont.enumTypeObjet.OUVERTURE, Piece()).Single(o => o != porte);
			Assert.Equal("1.20 m", Propriete(form, VizaPont.enumTypeObjet.OUVERTURE, fenetre, "Largeur"));

			// the door opens onto Salon
			AjouterSalon(form);
			form.clientView.CreerUneVueParData(Piece(), true, 0);
			Appeler(form, "menuChoixOuvertures_Click", null, EventArgs.Empty);
			panneau = Assert.IsType<Com_ChoixOuverture>(Panneau(form));
			Pointer(2, 0);
			Champ<RadioButton>(panneau, "radioPieceHorsNiveau").Checked = true;
			// Setting the index to -1 and then to 0 makes the combo box raise its change event
			// even if 0 was already selected.
			Champ<ComboBox>(panneau, "comboBoxPieces").SelectedIndex = -1;
			Champ<ComboBox>(panneau, "comboBoxPieces").SelectedIndex = 0;
			// the windows' box toggled keeps the room chosen
			Champ<CheckBox>(panneau, "checkBoxFenetres").Checked ^= true;
			Assert.Equal(0, Champ<ComboBox>(panneau, "comboBoxPieces").SelectedIndex);
			Clic(panneau, "btnValider_Click");
			// The pane names both rooms, Cuisine then Salon.
			Assert.Equal("Cuisine / Salon", Propriete(form, VizaPont.enumTypeObjet.OUVERTURE, porte, "Entre"));

			Appeler(form, "menuDeplacerOuv_Click", null, EventArgs.Empty);
			panneau = Assert.IsType<Com_OuvertureDeplacer>(Panneau(form));
			Pointer(2, 0);
			// A distance of 0.5 moves the door so that its near edge lies 0.5 from the wall's end.
			Saisir(panneau, "tbDistance", "0.5");
			Clic(panneau, "btnValider_Click");
			// picked again where it now lies, its distance from the wall's end comes back
			Appeler(form, "menuDeplacerOuv_Click", null, EventArgs.Empty);
			// With half the 0.9 width being 0.45, the door's middle is now at 0.5 + 0.45 = 0.95,
			// where it is picked again.
			Pointer(0.95, 0);
			Assert.Equal(0.5, Pont.GetDoubleCommande(1), 6);
			// from the end B, moved by a click: B stays chosen and the distance is from it
			panneau = Assert.IsType<Com_OuvertureDeplacer>(Panneau(form));
			Clic(panneau, "radioFixeB_Click");
			Clic(panneau, "btnDeplacer_Click");
			Pointer(3, 0);
			Assert.True(Champ<RadioButton>(panneau, "radioFixeB").Checked);
			// From end B, a wall of 4 with the middle clicked at 3 leaves 4 − 3 − 0.45 = 0.55 to
			// the door's edge.
			Assert.Equal(4 - 3 - 0.45, Pont.GetDoubleCommande(1), 6);
			form.FinCommande(false);
			Fermer(form);
		}

		[Fact]
		public void PointsAnglesEtParalleles_SurLesParoisDeLaPiece()
		{
			FormPrincipale form = OuvrirCuisine();
			Appeler(form, "menuDessinPoints_Click", null, EventArgs.Empty);
			Com_Generic panneau = Assert.IsType<Com_DessinPoints>(Panneau(form));
			// "Non mesuré" switched on, then off: the box follows
			Clic(panneau, "checkBoxPositionAuto_Click");
			Assert.True(Champ<CheckBox>(panneau, "checkBoxPositionAuto").Checked);
			Clic(panneau, "checkBoxPositionAuto_Click");
			Assert.False(Champ<CheckBox>(panneau, "checkBoxPositionAuto").Checked);
			// The third value is the point's height, shown later as 0.50 m.
			Pointer(1, 2, 0.5);
			Clic(panneau, "btnValider_Click");
			IntPtr point = Assert.Single(Items(VizaPont.enumTypeObjet.POINT, Piece()));
			// a click on it in the view, once the measures to complete are left, picks it
			form.FinCommande(false);
			System.Drawing.Rectangle piece = Emplacement(form, Piece());
			// In screen terms, a quarter across and two thirds up the room's 4 by 3 rectangle is
			// the model point (1, 2), where the point was placed.
			Cliquer(form, new System.Drawing.Point(piece.X + piece.Width / 4, piece.Bottom - piece.Height * 2 / 3));
			Assert.Equal(VizaPont.enumTypeObjet.POINT, Pont.GetTypeSelection(form.clientView.GetRefVueActive(), true));
			Assert.Equal("0.50 m", Propriete(form, VizaPont.enumTypeObjet.POINT, point, "Hauteur"));

			Appeler(form, "menuDessinAngles_Click", null, EventArgs.Empty);
			panneau = Assert.IsType<Com_DessinAngles>(Panneau(form));
			Pointer(2, 0);
			// Picks the wall y = 0 and the wall x = 4, which meet at a right angle.
			Pointer(4, 1.5);
			Clic(panneau, "btnValider_Click");
			IntPtr angle = Assert.Single(Items(VizaPont.enumTypeObjet.ANGLE, Piece()));
			Assert.Equal("90.00 °", Propriete(form, VizaPont.enumTypeObjet.ANGLE, angle, "Angle"));

			Appeler(form, "menuDessinParalleles_Click", null, EventArgs.Empty);
			panneau = Assert.IsType<Com_DessinParalleles>(Panneau(form));
			Pointer(2, 0);
			// Picks the walls y = 0 and y = 3. The pane then shows 0.00 ° and no Ecart angle row.
			Pointer(2, 3);
			Clic(panneau, "btnValider_Click");
			IntPtr parallele = Assert.Single(Items(VizaPont.enumTypeObjet.PARALLELE, Piece()));
			// the room's opposite walls run either way: parallel within the tolerance
			Assert.Equal("0.00 °", Propriete(form, VizaPont.enumTypeObjet.PARALLELE, parallele, "Angle"));
			Assert.Null(Propriete(form, VizaPont.enumTypeObjet.PARALLELE, parallele, "Ecart angle"));
			Fermer(form);
		}

		[Fact]
		public void PoteauxPoutresEtObjets3D_PosesDansLaPiece()
		{
			FormPrincipale form = OuvrirCuisine();
			Appeler(form, "menuDessinPoteaux_Click", null, EventArgs.Empty);
			Com_Generic panneau = Assert.IsType<Com_DessinPoteaux>(Panneau(form));
			// A 0.2 post gives an area of 0.2 × 0.2 = 0.04 and a perimeter of 4 × 0.2 = 0.8, as
			// asserted below.
			Saisir(panneau, "tbValeur1", "0.2");
			Pointer(1, 1);
			Clic(panneau, "btnValider_Click");
			IntPtr poteau = Assert.Single(Items(VizaPont.enumTypeObjet.POTEAU_OSS, Piece()));
			double dHauteur = 0, dPerimetre = 0, dSurface = 0;
			Pont.GetValeursPoteau(Piece(), poteau, ref dHauteur, ref dPerimetre, ref dSurface);
			Assert.Equal(0.04, dSurface, 6);
			Assert.Equal("0.80 m", Propriete(form, VizaPont.enumTypeObjet.POTEAU_OSS, poteau, "Périmètre"));    // its pane, as a wall of post kind

			Appeler(form, "poutresToolStripMenuItem_Click", null, EventArgs.Empty);
			panneau = Assert.IsType<Com_Poutre>(Panneau(form));
			Pointer(0, 1);
			// A beam from (0, 1) to (4, 1) has length 4.
			Pointer(4, 1);
			Clic(panneau, "btnValider_Click");
			IntPtr poutre = Assert.Single(Items(VizaPont.enumTypeObjet.POUTRE, Piece()));
			double dLongueur = 0, dEpaisseur = 0;
			Pont.GetValeursPoutre(Piece(), poutre, ref dLongueur, ref dEpaisseur, ref dHauteur);
			Assert.Equal(4, dLongueur, 6);
			Assert.Equal("Poutre", Propriete(form, VizaPont.enumTypeObjet.POUTRE, poutre, "Elément"));

			Appeler(form, "objets3DToolStripMenuItem_Click", null, EventArgs.Empty);
			panneau = Assert.IsType<Com_Objet3D>(Panneau(form));
			// the name typed before the points is kept by the panel's refreshes and names the object
			Champ<TextBox>(panneau, "textBoxNom").Text = "Etagère";
			// A profile from (1,1) to (2,1) to (2,2) has two sides of 1, matching the value 2 that
			// is read in length units.
			foreach (var p in new[] { (1.0, 1.0), (2.0, 1.0), (2.0, 2.0) })
				Pointer(p.Item1, p.Item2);
			Assert.Equal("Etagère", Champ<TextBox>(panneau, "textBoxNom").Text);
			Clic(panneau, "btnValiderProfil_Click");
			Clic(panneau, "btnValider_Click");
			IntPtr objet = Assert.Single(Items(VizaPont.enumTypeObjet.OBJET_3D, Piece()));
			VizaPont.enumTypeUnite eMesure = VizaPont.enumTypeUnite.LONGUEUR;
			Assert.Equal(2, Pont.GetValeursObjet3D(objet, ref eMesure), 6);
			Assert.Equal("Etagère", Pont.DonneNomObjet3D(objet));
			Fermer(form);
		}

		[Fact]
		public void Equipements_PoseDimensionneEtApercu()
		{
			FormPrincipale form = OuvrirCuisine();
			Appeler(form, "menuDessinEquipements_Click", null, EventArgs.Empty);
			Com_Generic panneau = Assert.IsType<Com_DessinEquipements>(Panneau(form));
			// Places an equipment at (1, 1). Its dimensions dialog is then opened from the view's
			// menu while the placement is pending.
			Pointer(1, 1);
			// the dialog opens on the size of the equipment placed, in Taille
			string strOuvert = null;
			string strVus = Repondre(DialogResult.OK, () => { Cliquer(form, new System.Drawing.Point(10, 10), MouseButtons.Right); ChoisirDansLeMenu("IDS_CHANGER_DIM"); }, d =>
			{
				// Records what the dialog opens on before changing it. The values are compared
				// below as "1 1 True".
				strOuvert = Champ<Control>(d, "tbSelonX").Text + " " + Champ<Control>(d, "tbSelonY").Text + " " + Champ<RadioButton>(d, "radioTaille").Checked;
				Champ<Control>(d, "tbSelonX").Text = "0.6";
				Champ<Control>(d, "tbSelonY").Text = "0.8";
				Clic(d, "btnOk_Click");
			});
			Assert.StartsWith("Dimensions:", strVus);
			Assert.Equal("1 1 True", strOuvert);
			// The preview's displayed text must name the equipment, Prise.
			string strApercu = Repondre(DialogResult.OK, () => Clic(panneau, "buttonApercu_Click"));
			Assert.Contains("Prise", strApercu);
			Clic(panneau, "btnValider_Click");
			IntPtr equipement = Assert.Single(Items(VizaPont.enumTypeObjet.EQUIPEMENT, Piece()));
			Assert.Equal("Prise", Propriete(form, VizaPont.enumTypeObjet.EQUIPEMENT, equipement, "Nom"));
			Assert.Equal("0.60 m", Propriete(form, VizaPont.enumTypeObjet.EQUIPEMENT, equipement, "Largeur"));
			Assert.Equal("0.80 m", Propriete(form, VizaPont.enumTypeObjet.EQUIPEMENT, equipement, "Profondeur"));

			// picked, each OK stores its own surfaces; the dialog reopens on the last ones (> 1.80: Retirer 0.9,
			// transfer 0.25, < 1.80: Ajouter 0.35) and the room's habitable surface loses 0.9 + 0.25
			Appeler(form, "menuDessinEquipements_Click", null, EventArgs.Empty);
			// Switches to modify or delete, so the click at (1.2, 1) picks the placed equipment
			// instead of adding one.
			Champ<RadioButton>(Panneau(form), "radioSupp").Checked = true;
			Pointer(1.2, 1);
			Action dimensions = () => { Cliquer(form, new System.Drawing.Point(10, 10), MouseButtons.Right); ChoisirDansLeMenu("IDS_CHANGER_DIM"); };
			string[] surfaces = { "tbSurfSup180", "radioRetirerSurfSup180", "tbSurfTansfert", "tbSurfInf180", "radioRetirerSurfInf180" };
			// Two OK passes with different values. The dialog must reopen on the second set, which
			// shows that each OK stores its own values.
			foreach (string[] s in new[] { new[] { "1.1", "False", "0.15", "0.45", "True" }, new[] { "0.9", "True", "0.25", "0.35", "False" } })
				Repondre(DialogResult.OK, dimensions, d =>
				{
					for (int i = 0; i < 5; i++)
						if (Champ<Control>(d, surfaces[i]) is RadioButton) Champ<RadioButton>(d, s[i] == "True" ? surfaces[i] : surfaces[i].Replace("Retirer", "Ajouter")).Checked = true;
						else Champ<Control>(d, surfaces[i]).Text = s[i];
					Clic(d, "btnOk_Click");
				});
			// Answering with Cancel reads the fields back without storing anything.
			Repondre(DialogResult.Cancel, dimensions, d => strOuvert = string.Join(" ", surfaces.Select(n => Champ<Control>(d, n) is RadioButton r ? r.Checked.ToString() : Champ<Control>(d, n).Text)));
			Assert.Equal("0.9 True 0.25 0.35 False", strOuvert);
			Clic(Panneau(form), "btnValider_Click");
			// The habitable surface is 12 − 0.9 − 0.25 = 10.85.
			Assert.Equal("10.85 m2", Propriete(form, VizaPont.enumTypeObjet.PIECE, Piece(), "Surface hab."));

			// in Modifier ou supprimer a click picks it: the dialog opens on its size, Supprimer deletes it
			Appeler(form, "menuDessinEquipements_Click", null, EventArgs.Empty);
			panneau = Panneau(form);
			Champ<RadioButton>(panneau, "radioSupp").Checked = true;
			Pointer(1.2, 1);
			// Still one equipment, so the click picked it and did not add another.
			Assert.Single(Items(VizaPont.enumTypeObjet.EQUIPEMENT, Piece()));
			Repondre(DialogResult.Cancel, () => { Cliquer(form, new System.Drawing.Point(10, 10), MouseButtons.Right); ChoisirDansLeMenu("IDS_CHANGER_DIM"); },
				d => strOuvert = Champ<Control>(d, "tbSelonX").Text + " " + Champ<Control>(d, "tbSelonY").Text + " " + Champ<RadioButton>(d, "radioTaille").Checked);
			Assert.Equal("0.6 0.8 True", strOuvert);
			Repondre(DialogResult.OK, () => { Cliquer(form, new System.Drawing.Point(10, 10), MouseButtons.Right); ChoisirDansLeMenu("IDS_CHANGER_DIM"); },
				d => { Champ<Control>(d, "tbSelonY").Text = "2"; Clic(d, "btnOk_Click"); });
			Cliquer(form, new System.Drawing.Point(10, 10), MouseButtons.Right);
			ChoisirDansLeMenu("IDS_SUPPRIMER");
			// Deleting removes it from the room's list straight away, before the command ends.
			Assert.Empty(Items(VizaPont.enumTypeObjet.EQUIPEMENT, Piece()));
			// Annuler takes back what the command did: the same equipment is back, of its size before
			Clic(panneau, "btnAnnulerTout_Click");
			// Undoing the whole command restores the same handle with the depth it had before the
			// change to 2.
			Assert.Equal(equipement, Assert.Single(Items(VizaPont.enumTypeObjet.EQUIPEMENT, Piece())));
			Assert.Equal("0.80 m", Propriete(form, VizaPont.enumTypeObjet.EQUIPEMENT, equipement, "Profondeur"));

			// with no command, a click in an equipment's box, off its middle, selects it: the pane shows its rows
			Appeler(form, "menuDessinEquipements_Click", null, EventArgs.Empty);
			Pointer(2.5, 1.5);
			Clic(Panneau(form), "btnValider_Click");
			form.FinCommande(false);
			System.Drawing.Rectangle rPiece = Emplacement(form, Piece());
			// In screen terms, 285/400 across and 18/30 up is the model point (2.85, 1.8). That
			// lies inside the 1 by 1 box of the equipment placed at (2.5, 1.5) but off its middle.
			Cliquer(form, new System.Drawing.Point(rPiece.X + rPiece.Width * 285 / 400, rPiece.Bottom - rPiece.Height * 18 / 30));
			Assert.Equal(VizaPont.enumTypeObjet.EQUIPEMENT, Pont.GetTypeSelection(form.clientView.GetRefVueActive(), true));
			RadPropertyStore store = Champ<RadPropertyGrid>(Volet(form, "contentProprietes"), "radPropertyGrid").SelectedObject as RadPropertyStore;
			Assert.Equal(new[] { "Equipement", "Prise", "1.00 m" }, new[] { "Elément", "Nom", "Largeur" }.Select(n => store?.FirstOrDefault(p => p.PropertyName.Trim() == n)?.Value?.ToString()));
			Fermer(form);
		}
	
		[Fact]
		public void Facade_AjoutReserveALEditionCompleteEtSonContourAvecUneOuverture()
		{
			FormPrincipale form = OuvrirVue(false);
			// the tree's "add a facade" is for the full edition: nothing is made here
			Appeler(Volet(form, "contentTree"), "ajouterUnefaçade_Click", null, EventArgs.Empty);
			// The tree's add handler creates no facade in this edition.
			Assert.Empty(Items(VizaPont.enumTypeObjet.FACADE, IntPtr.Zero));

			// a facade the project holds, drawn as the tree's command draws it once made
			IntPtr facade = Pont.CreerFacade("Nord", Pont.GetListeItems(VizaPont.enumTypeObjet.BATIMENT, IntPtr.Zero)[0]);
			form.clientView.CreerUneVueParFacade(facade, true, 0);
			form.DebutCommande(VizaPont.enumCommande.CREER_FACADE, IntPtr.Zero, 1);
			Com_Generic panneau = Assert.IsType<Com_CreerFacade>(Panneau(form));
			foreach (var p in new[] { (0.0, 0.0), (10.0, 0.0), (10.0, 6.0), (0.0, 6.0) })
				Pointer(p.Item1, p.Item2);
			Clic(panneau, "btnFermerContour_Click");
			Clic(panneau, "btnValider_Click");
			// Unlike room drawing, validating the facade contour leaves no command running.
			Assert.Equal(VizaPont.enumCommande.AUCUNE, form.Commande);
			// A 10 by 6 outline: perimeter 2 × (10 + 6) = 32 and surface 60.
			Assert.Equal("32.00 m", Propriete(form, VizaPont.enumTypeObjet.FACADE, facade, "Périmètre"));
			Assert.Equal("60.00 m2", Propriete(form, VizaPont.enumTypeObjet.FACADE, facade, "Surface"));

			Appeler(form, "menuDessinOuverturesSimples_Click", null, EventArgs.Empty);
			panneau = Assert.IsType<Com_DessinOuvertureFacade>(Panneau(form));
			Pointer(2, 1);
			// Two corners, (2, 1) and (3.2, 2.5), give a width of 1.2 and a height of 1.5.
			Pointer(3.2, 2.5);
			Clic(panneau, "btnValider_Click");
			IntPtr fenetre = Assert.Single(Items(VizaPont.enumTypeObjet.OUVERTURE_FACADE, facade));
			Assert.Equal("1.20 m", Propriete(form, VizaPont.enumTypeObjet.OUVERTURE_FACADE, fenetre, "Largeur"));
			Assert.Equal("1.50 m", Propriete(form, VizaPont.enumTypeObjet.OUVERTURE_FACADE, fenetre, "Hauteur"));
			Fermer(form);
		}
	
		[Fact]
		public void LiaisonEtOuverturePartagee_SansAutrePiece_NeDemarrentPasEtLeDisent()
		{
			FormPrincipale form = OuvrirCuisine();
			// With only Cuisine in the project, each command shows a message and does not start.
			// The texts shown by both are concatenated.
			string strVus = Repondre(DialogResult.OK, () => Appeler(form, "liaisonsEntrePiècesToolStripMenuItem_Click", null, EventArgs.Empty));
			strVus += Repondre(DialogResult.OK, () => Appeler(form, "menuChoixOuvertures_Click", null, EventArgs.Empty));

			Assert.Contains(Commun.ResourceLoader.LoadString("IDS_LIAISON_PAROI_IMPOSSIBLE"), strVus);
			Assert.Contains(Commun.ResourceLoader.LoadString("IDS_PAS_OUV_LIBRE"), strVus);
			Assert.Equal(VizaPont.enumCommande.AUCUNE, form.Commande);
			// The command pane falls back to the general panel, Com_All.
			Assert.IsType<Com_All>(Volet(form, "m_contentCommande"));
			Fermer(form);
		}

		[Fact]
		public void ConstructPiece_ContourOuvert_EstRefuseEtLaCommandeReprend()
		{
			FormPrincipale form = OuvrirVue(false);
			form.DebutCommande(VizaPont.enumCommande.CREER_PIECE_NIVEAU, Piece());
			Com_Generic panneau = Panneau(form);
			Pointer(0, 0);
			Pointer(3, 0);
			// Two points make an open outline, so validation shows the contour-must-be-closed
			// message.
			string strVus = Repondre(DialogResult.OK, () => Clic(panneau, "btnValider_Click"));

			Assert.Contains(Commun.ResourceLoader.LoadString("IDS_CONTOUR_PRINC_FERMER"), strVus);
			// The construction command is still running after the refusal, and the room has no
			// main contour.
			Assert.Equal(VizaPont.enumCommande.CREER_PIECE_NIVEAU, form.Commande);
			Assert.False(Pont.PieceAContourPrincipal(Piece()));
			// Ends the construction command that the refusal left running.
			form.FinCommande(false);
			Fermer(form);
		}
	}
}
