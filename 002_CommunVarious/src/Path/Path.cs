/*
 * Makes a string usable as a file name, or checks whether it already is one. Both methods test the
 * platform's invalid file-name characters and then the four path separator characters.
 */
using System;
using System.IO;

namespace Commun.Various.Path
{
    public class Path
    {
        public Path ()
        {
        }
        public static string GetValidFileName(string strPath)
        {
            // Uses '_' as the replacement, so "a/b" becomes "a_b".
            return GetValidFileName(strPath, '_');
        }
        public static string GetValidFileName(string strPath, char cSeparator)
        {
            char[] arTableaChars = System.IO.Path.GetInvalidFileNameChars();

            for (int iIndex = 0; iIndex < arTableaChars.Length; iIndex++)
                strPath = strPath.Replace(arTableaChars[iIndex], cSeparator);

            // The separators are replaced after the invalid set because some of them, such as
            // PathSeparator, may not be in that set; replacing one twice does no harm.
            strPath = strPath.Replace(System.IO.Path.AltDirectorySeparatorChar, cSeparator);
            strPath = strPath.Replace(System.IO.Path.DirectorySeparatorChar, cSeparator);
            strPath = strPath.Replace(System.IO.Path.PathSeparator, cSeparator);
            strPath = strPath.Replace(System.IO.Path.VolumeSeparatorChar, cSeparator);
            return strPath;
        }
        /// <summary>
        /// Returns false at the first forbidden character found. An empty string returns true, and
        /// null throws on IndexOf.
        /// </summary>
        public static bool IsValidFileName(string strPath)
        {
            char[] arTableaChars = System.IO.Path.GetInvalidFileNameChars();

            for (int iIndex = 0; iIndex < arTableaChars.Length; iIndex++)
                if (strPath.IndexOf(arTableaChars[iIndex]) >= 0)
                    return false;
            if (strPath.IndexOf(System.IO.Path.AltDirectorySeparatorChar) >= 0)
                return false;
            if (strPath.IndexOf(System.IO.Path.DirectorySeparatorChar) >= 0)
                return false;
            if (strPath.IndexOf(System.IO.Path.PathSeparator) >= 0)
                return false;
            if (strPath.IndexOf(System.IO.Path.VolumeSeparatorChar) >= 0)
                return false;
            return true;
        }
    } // class Path
} // NameSpace Commun.Various.Path
