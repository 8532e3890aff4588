using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using VizaLien;
using Xunit;

// The engine behind VizaPont is one native state: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VizaLien.Tests
{
    public class VizaPontTests : IDisposable
    {
        private readonly VizaPont m_pont = new VizaPont();
        private readonly string m_strDossier = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public VizaPontTests()
        {
            Directory.CreateDirectory(m_strDossier);
        }

        public void Dispose()
        {
            m_pont.FermerProjet(true);
            Directory.Delete(m_strDossier, true);
        }

        private string NouveauProjet()
        {
            string strFichier = Path.Combine(m_strDossier, "Maison.rel");
            m_pont.NouveauProjet(strFichier, "Relevé de la maison", "RDC", "Bâtiment A", "Site du Lac");
            return strFichier;
        }

        // Names of the tree below an item, one level a line, as TreeProjet builds it.
        private string Arbre(IntPtr dataItem)
        {
            return m_pont.GetTypeDataItem(dataItem) + ":" + m_pont.GetTexte(dataItem)
                + string.Concat(m_pont.GetFilsNoeud(dataItem).Select(f => "(" + Arbre(f) + ")"));
        }

        [Fact]
        public void NouveauProjet_GivesTheTreeWithItsNames()
        {
            NouveauProjet();

            IntPtr root = m_pont.GetNoeudRoot();
            Assert.Equal("Maison", m_pont.NomProjet());
            Assert.Equal("PROJET:Maison(SITE:Site du Lac(BATIMENT:Bâtiment A(NIVEAU:RDC)))", Arbre(root));
            Assert.Equal("Relevé de la maison", m_pont.GetDescriptionProjet());
        }

        [Fact]
        public void EnregistrerPuisOuvrirProjet_KeepsTheTree()
        {
            string strFichier = NouveauProjet();
            IntPtr niveau = m_pont.GetListeItems(VizaPont.enumTypeObjet.NIVEAU, IntPtr.Zero)[0];
            m_pont.AjouterElement(niveau, "Cuisine", VizaPont.enumPiecePredefinie.RECTANGLE, 1.0, 0.0);
            m_pont.SetHauteurPlafond(m_pont.AjouterElement(niveau, "Séjour", VizaPont.enumPiecePredefinie.AUCUN, 1.0, 0.0), 2.7);
            string strAvant = Arbre(m_pont.GetNoeudRoot());
            m_pont.EnregistrerProjet(null);
            m_pont.FermerProjet(true);

            m_pont.OuvrirProjet(strFichier);

            Assert.Equal(strAvant, Arbre(m_pont.GetNoeudRoot()));
            IntPtr sejour = m_pont.GetListeItems(VizaPont.enumTypeObjet.PIECE, IntPtr.Zero)[1];
            Assert.Equal(2.7, m_pont.GetHauteurPlafond(sejour));
            Assert.False(m_pont.ProjetEstModifie());
        }

        [Fact]
        public void EnregistrerProjet_TheRelNamesItsDataFolder()
        {
            string strFichier = NouveauProjet();

            Assert.Equal("Maison", File.ReadAllLines(strFichier, Encoding.GetEncoding("ISO-8859-1"))[0]);
            Assert.Equal(Path.Combine(m_strDossier, "Maison"), m_pont.RepertoireDonnees());
            Assert.True(File.Exists(Path.Combine(m_pont.RepertoireDonnees(), "Projet.xml")));
            // Saved under another name, the project gets a folder of its own.
            m_pont.EnregistrerProjet(Path.Combine(m_strDossier, "Copie.rel"));
            Assert.Equal(Path.Combine(m_strDossier, "Copie"), m_pont.RepertoireDonnees());
        }

        [Fact]
        public void VerifierAjoutContourExterieur_TakesTheContourTheConverterWrote()
        {
            string strFichier = NouveauProjet();
            IntPtr niveau = m_pont.GetListeItems(VizaPont.enumTypeObjet.NIVEAU, IntPtr.Zero)[0];
            // "Convertisseur.exe <level number> Maison.rel" completes the level's N file in the
            // folder the .rel names, as Donnees.EcrireContourExterieurDuNiveau does: a 6 x 4 outline.
            Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
            string strN = Path.Combine(m_strDossier, File.ReadAllLines(strFichier, latin1)[0], "N" + m_pont.GetNumeroData(niveau) + ".xml");
            string strTxt = File.ReadAllText(strN, latin1);
            StringBuilder points = new StringBuilder("<LesPoints>\n"), segments = new StringBuilder("<LesSegments>\n");
            double[,] pts = { { 0, 0 }, { 6, 0 }, { 6, 4 }, { 0, 4 } };
            for (int i = 0; i < 4; i++)
            {
                points.AppendFormat(CultureInfo.InvariantCulture, "<Point Numero=\"{0}\" X=\"{1:F3}\" Y=\"{2:F3}\" Z=\"0.000\" Hauteur=\"-1.000\" Calcul=\"1\" Caractere=\"2\"/>\n", i + 1, pts[i, 0], pts[i, 1]);
                segments.AppendFormat("<Segment Numero=\"{0}\" NumPt=\"{0}\" Marqueur=\"{1}\" Valeur=\"0.000\" Calcul=\"1\" Caractere=\"0\"/>\n", i + 1, i == 0 ? 1 : 0);
            }
            segments.Append("<Segment Numero=\"5\" NumPt=\"1\" Marqueur=\"2\" Valeur=\"0.000\" Calcul=\"1\" Caractere=\"0\"/>\n");
            File.WriteAllText(strN, strTxt.Substring(0, strTxt.LastIndexOf("</Niveau>")) + points + "</LesPoints>\n" + segments + "</LesSegments>\n</Niveau>\n", latin1);
            Assert.False(m_pont.ContourExiste(niveau));

            m_pont.VerifierAjoutContourExterieur(niveau);

            Assert.True(m_pont.ContourExiste(niveau));
            m_pont.CreerLesMurs(m_pont.NouvelleDataVue(new IntPtr(0x200012), niveau, true));
            IntPtr calcul = m_pont.InitCalculParam(false, false, true, "Contour extérieur", false);
            Assert.Equal(new[] { "6.000", "4.000", "6.000", "4.000" },
                m_pont.GetListeItems(VizaPont.enumTypeObjet.MUR, niveau).Select(m => m_pont.CalculParamObjet(calcul, niveau, m, true, "LONGUEUR")));
            m_pont.FinCalculParam(calcul);
        }

        [Fact]
        public void OuvrirProjet_UnknownFile_ThrowsVizaException()
        {
            VizaException ex = Assert.Throws<VizaException>(() => m_pont.OuvrirProjet(Path.Combine(m_strDossier, "Absent.rel")));

            Assert.Equal(Erreurs.ERREUR_LECTURE_ARCHIVE, ex.GetErreur());
            Assert.False(m_pont.ProjetEstOuvert());
        }

        [Fact]
        public void DessinMurs_RoomSurfaceIsTheAreaOfItsOutline()
        {
            NouveauProjet();
            IntPtr niveau = m_pont.GetListeItems(VizaPont.enumTypeObjet.NIVEAU, IntPtr.Zero)[0];
            IntPtr piece = m_pont.AjouterElement(niveau, "Chambre", VizaPont.enumPiecePredefinie.AUCUN, 1.0, 0.0);
            IntPtr refVue = m_pont.NouvelleDataVue(new IntPtr(0x200012), piece, true);
            Assert.True(m_pont.InitialisationCommande(refVue, VizaPont.enumCommande.DESSIN_MURS, IntPtr.Zero));
            // An L-shaped room: 5 x 4 less a 2 x 1.5 corner.
            double[,] murs = { { 5, 0 }, { 2.5, 90 }, { 2, 180 }, { 1.5, 90 }, { 3, 180 }, { 4, 270 } };
            for (int i = 0; i < murs.GetLength(0); i++)
            {
                m_pont.SetDoubleCommande(1, murs[i, 0]);
                m_pont.SetDoubleCommande(2, murs[i, 1]);
                m_pont.SetActionCommande(VizaPont.enumAction.AJOUTER);
            }
            m_pont.TerminerCommande(true);

            IntPtr calcul = m_pont.InitCalculParam(false, false, true, "Contour extérieur", false);
            Assert.Equal("17.00", m_pont.CalculParamData(calcul, piece, false, "SURFACE_SOL_SANSINT"));
            Assert.Equal("18.000", m_pont.CalculParamData(calcul, piece, false, "PERIMETRE_SANSINT_AVECOUV"));
            Assert.Equal(VizaPont.enumTypeParam.DECIMAL, m_pont.CalculParamGetType(calcul));
            Assert.Equal("Chambre", m_pont.CalculParamData(calcul, piece, false, "NOM"));
            m_pont.FinCalculParam(calcul);
            Assert.Equal(6, m_pont.GetListeItems(VizaPont.enumTypeObjet.SEGMENT, piece).Length);
        }

        [Fact]
        public void Commande_SlotsAndActionsAnswerFromTheCurrentCommand()
        {
            NouveauProjet();
            IntPtr refVue = m_pont.NouvelleDataVue(new IntPtr(0x200012), m_pont.GetNoeudRoot(), true);
            bool? bClic = null;
            VizaPont.CallBackDelegate2 cb = b => bClic = b;
            Assert.Equal(0, m_pont.ActionAutorisee(VizaPont.enumAction.MODE_CREATION));

            m_pont.InitialisationModifCallBack(refVue, cb);
            m_pont.InitialisationCommande(refVue, VizaPont.enumCommande.DESSIN_POINTS, IntPtr.Zero);
            m_pont.SetIntCommande(3, 7);
            m_pont.SetDoubleCommande(4, 2.5);
            m_pont.SetStringCommande(1, "Groupe A");
            m_pont.SetActionCommande(VizaPont.enumAction.MODE_CREATION);

            Assert.Equal(7, m_pont.GetIntCommande(3));
            Assert.Equal(2.5, m_pont.GetDoubleCommande(4));
            Assert.Equal("Groupe A", m_pont.GetStringCommande(1));
            Assert.Equal(2, m_pont.ActionAutorisee(VizaPont.enumAction.MODE_CREATION));
            Assert.Equal(1, m_pont.ActionAutorisee(VizaPont.enumAction.MODE_MODIF));
            Assert.False(bClic);
            m_pont.TerminerCommande(true);
            Assert.Null(VizaPont.M_pDelegateCommande);
            Assert.Equal(0, m_pont.ActionAutorisee(VizaPont.enumAction.MODE_CREATION));
        }

        [Fact]
        public void Licence_NothingPassesIt()
        {
            string strMod = null, strCod = null, strSer = null, strMessage = null;

            Assert.False(m_pont.EstVersionComplete());
            Assert.True(m_pont.EstEvaluation());
            Assert.False(m_pont.GetClient(ref strMod, ref strCod, ref strSer));
            Assert.Equal("", strSer);
            Assert.Equal(3, m_pont.GestionProtect(ref strMessage));
            Assert.NotEmpty(strMessage);
        }
    }
}
