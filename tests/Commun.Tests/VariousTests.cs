/*
 * Checks a few Commun.Various helpers: the quick sorts, the static trace writer and the
 * string-table loader, each fed a small input and compared with its expected result.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Commun.Various;
using Commun.Various.Tri;
using Xunit;

namespace Commun.Tests
{
    public class VariousTests
    {
        [Fact]
        public void QuickSort_SortsIntsAndStrings()
        {
            // Duplicates and a negative value are kept in place in the sorted output.
            Assert.Equal(new List<int> { -4, 0, 1, 1, 3, 9 }, new QuickSortInt(new List<int> { 3, 1, 9, -4, 1, 0 }).Sort());
            Assert.Equal(new List<string> { "a", "b", "c" }, new QuickSortString(new List<string> { "c", "a", "b" }).Sort());
        }

        [Fact]
        public void QuickSort2Tab_MovesTheSecondListWithTheFirst()
        {
            // Two parallel lists: sorting the keys must carry each string along with its key.
            var sort = new QuickSort2TabInt<string>(new List<int> { 3, 1, 2 }, new List<string> { "trois", "un", "deux" });
            sort.Sort();
            Assert.Equal(new List<string> { "un", "deux", "trois" }, sort.GetSecondListSorted());
        }

        [Fact]
        public void Traceur_WritesItsFile()
        {
            string strDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
            Directory.CreateDirectory(strDir);
            // Traceur is static, so its folder and file name are set before any message;
            // SauveFichier then writes the collected lines to that path.
            Traceur.Path = strDir;
            Traceur.FileName = "Traceur.rtf";
            Traceur.Info("message du test");
            Traceur.Warning("avertissement du test");
            Traceur.SauveFichier(false);

            string strFile = System.IO.Path.Combine(strDir, "Traceur.rtf");
            Assert.True(File.Exists(strFile));
            Assert.Contains("message du test", File.ReadAllText(strFile));
            // The trace is expected to record the calling class and method as well as the message.
            Assert.Contains("VariousTests::Traceur_WritesItsFile", File.ReadAllText(strFile));
            Directory.Delete(strDir, true);
        }

        [Fact]
        public void ResourceLoader_FindsAStringInTheAssemblyTable()
        {
            Assembly assembly = typeof(VariousTests).Assembly;
            // The argument "Marie" is put into the table string; the NoAssert form gives an empty
            // string for an unknown id.
            Assert.Equal("Bonjour Marie", ResourceLoader.LoadString(assembly, "IDS_TEST_BONJOUR", "Marie"));
            Assert.Equal(string.Empty, ResourceLoader.LoadStringNoAssert(assembly, "IDS_ABSENT"));
        }
    }
}
