/*
 * Tests of the two profile stores, Ini and Xml: each test writes values into a temporary file,
 * reads them back through the same or a fresh instance, and sometimes checks the raw file text.
 * NewFile hands out the paths and records them in a list that Dispose empties onto disk deletion;
 * xUnit builds a new instance for every test, so each list holds only that test's files.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using Commun.Various.AppSettings.Profile;
using Xunit;

namespace Commun.Tests
{
    public class ProfileTests : System.IDisposable
    {
        /// <summary>
        /// Every path handed out by NewFile, kept so Dispose can delete it after the test.
        /// </summary>
        private readonly System.Collections.Generic.List<string> m_fichiers = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Only builds a random name with the given extension in the temp folder; nothing is
        /// created on disk here.
        /// </summary>
        private string NewFile(string ext)
        {
            m_fichiers.Add(System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ext));
            return m_fichiers[m_fichiers.Count - 1];
        }

        public void Dispose()
        {
            // File.Delete does nothing for a path that does not exist, so a test whose store never
            // wrote its file still disposes without error.
            m_fichiers.ForEach(File.Delete);
        }

        [Fact]
        public void Ini_RoundTripsTypedValues_AndKeepsOtherEntries()
        {
            Ini ini = new Ini { Name = NewFile(".ini") };
            ini.SetValue("General", "AppareilMesure", 3);
            ini.SetValue("General", "TraitEpais", true);
            ini.SetValue("Repertoire", "Destination REL", @"C:\Projets");
            // Same key written a second time; the last assertion checks it replaced the first line
            // instead of adding one.
            ini.SetValue("General", "AppareilMesure", 2);

            // A second instance on the same path, held as the base Profile, so the reads go
            // through the generic overloads whose type is taken from the default value.
            Profile profile = new Ini { Name = ini.Name };
            Assert.Equal(2, profile.GetValue("General", "AppareilMesure", 1));
            Assert.True(profile.GetValue("General", "TraitEpais", false));
            Assert.Equal(@"C:\Projets", profile.GetValue("Repertoire", "Destination REL", ""));
            // Section and key in lower case must still find the value written with capitals.
            Assert.Equal(2, profile.GetValue<int>("general", "appareilmesure", 1));
            Assert.Single(File.ReadAllLines(ini.Name), l => l.StartsWith("AppareilMesure="));
        }

        [Fact]
        public void Ini_AbsentEntry_GivesDefaultOrNull()
        {
            Ini ini = new Ini { Name = NewFile(".ini") };
            // The overload without a default gives null for a missing entry, even before the file
            // has been written.
            Assert.Null(ini.GetValue("General", "ToleranceAngleDroit"));
            Assert.False(ini.HasEntry("General", "ToleranceAngleDroit"));
            ini.SetValue("General", "Autre", "x");
            Assert.Equal(500, ini.GetValue("Disto3D", "Attente COM", 500));
            Assert.Equal("Left", ini.GetValue("General", "Dock", "Left"));
            Assert.True(ini.HasEntry("General", "Autre"));
        }

        [Fact]
        public void DoubleWrittenUnderFrenchCulture_ReadsBackEqual()
        {
            CultureInfo previous = Thread.CurrentThread.CurrentCulture;
            // fr-FR writes decimals with a comma, so this checks that each store reads 0.005 back
            // unchanged whatever the thread's culture; the culture is restored in finally so later
            // tests are unaffected.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            try
            {
                foreach (Profile profile in new Profile[] { new Ini { Name = NewFile(".ini") }, new Xml { Name = NewFile(".xml") } })
                {
                    profile.SetValue("General", "ToleranceAngleDroit", 0.005);
                    Assert.Equal(0.005, profile.GetValue("General", "ToleranceAngleDroit", 1.0));
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = previous;
            }
        }

        [Fact]
        public void Xml_KeepsTheOtherContentOfItsFile()
        {
            string strFile = NewFile(".xml");
            // Content the profile did not write, which must survive its update.
            File.WriteAllText(strFile, "<DockingConfig><Content Name=\"Tree\" /></DockingConfig>");
            Xml xml = new Xml { Name = strFile };
            xml.SetValue("Tb_Affichage", "Dock", "Top");

            Assert.Equal("Top", new Xml { Name = strFile }.GetValue("Tb_Affichage", "Dock", "Left"));
            Assert.Contains("<Content Name=\"Tree\" />", File.ReadAllText(strFile));
        }
    }
}
