#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;

namespace VizaLien
{
    /// <summary>
    /// Head of a list owned by vizapont.dll: the count, followed in memory by that many 32-bit
    /// handles. The engine keeps the block until its next list call, so the handles must be
    /// copied out at once (TransformePtrListEnManagedArray).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CPtrList
    {
        public int m_nCount;
    }

    /// <summary>
    /// Same layout as CPtrList; the engine returns its selection lists under this name.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CObList
    {
        public int m_nCount;
    }

    public static partial class Module1
    {
        /// <summary>
        /// Copies the handles of a native list into a managed array. Each 32-bit handle becomes an
        /// IntPtr, the form every VizaPont method takes back.
        /// </summary>
        public static unsafe IntPtr[] TransformePtrListEnManagedArray(CPtrList* pListe)
        {
            int* pHandles = &pListe->m_nCount + 1;
            IntPtr[] tabResultat = new IntPtr[pListe->m_nCount];
            for (int i = 0; i < tabResultat.Length; i++)
                tabResultat[i] = new IntPtr(pHandles[i]);
            return tabResultat;
        }

        /// <summary>
        /// Wraps a list returned as void*: null gives null, as for the CObList results.
        /// </summary>
        public static unsafe IntPtr[] TransformeListe(void* pListe)
        {
            if (pListe == null)
                return null;
            return TransformePtrListEnManagedArray((CPtrList*)pListe);
        }

        /// <summary>
        /// Narrows handles to the 32-bit ints the engine takes. Null gives null.
        /// </summary>
        public static int[] TransformeTableauEnHandles(IntPtr[] tabHandles)
        {
            if (tabHandles == null)
                return null;
            int[] tabResultat = new int[tabHandles.Length];
            for (int i = 0; i < tabHandles.Length; i++)
                tabResultat[i] = tabHandles[i].ToInt32();
            return tabResultat;
        }

        /// <summary>
        /// Copies a string owned by the engine (valid until its next string call). Null gives "".
        /// </summary>
        public static string TransformeChaine(IntPtr pChaine)
        {
            if (pChaine == IntPtr.Zero)
                return "";
            return Marshal.PtrToStringAnsi(pChaine);
        }

        /// <summary>
        /// Splits a list of strings that the engine returns as one string, one item a line.
        /// Null gives null; an empty string gives an empty array.
        /// </summary>
        public static string[] TransformeChaineEnTableau(IntPtr pChaine)
        {
            if (pChaine == IntPtr.Zero)
                return null;
            string strListe = Marshal.PtrToStringAnsi(pChaine);
            if (strListe.Length == 0)
                return new string[0];
            return strListe.Split('\n');
        }
    }
}
