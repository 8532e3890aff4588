using System.IO;
using VizaLien;
using Xunit;

namespace VizaLien.Tests
{
    public class VizaPontTests
    {
        // No program test opens a file the engine can't read: the engine's error code must come
        // back as the VizaException whose Erreurs value FormPrincipale.OuvrirFichier switches on.
        [Fact]
        public void OuvrirProjet_UnknownFile_ThrowsVizaException()
        {
            VizaPont pont = new VizaPont();
            VizaException ex = Assert.Throws<VizaException>(() => pont.OuvrirProjet(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "Absent.rel")));

            Assert.Equal(Erreurs.ERREUR_LECTURE_ARCHIVE, ex.GetErreur());
            Assert.False(pont.ProjetEstOuvert());
        }
    }
}
