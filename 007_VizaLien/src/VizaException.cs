#pragma warning disable 1591

using System;

namespace VizaLien
{
    /// <summary>
    /// Error codes returned by the project calls of vizapont.dll (open, save, close, delete).
    /// </summary>
    public enum Erreurs : short
    {
        AUCUNE = 0,
        ERREUR_LECTURE_ARCHIVE = 5,
        ERREUR_ECRITURE__FICHIER = 6,
        ERREUR_LECTURE_CONFIG = 7
    }

    /// <summary>
    /// Thrown by VizaPont when a vizapont.dll call returns a non-zero error code.
    /// </summary>
    public class VizaException : Exception
    {
        private short m_siErreur;

        public VizaException(short siErreur)
            : base("Erreur vizapont " + siErreur.ToString())
        {
            m_siErreur = siErreur;
        }

        public Erreurs GetErreur()
        {
            return (Erreurs)m_siErreur;
        }
    }

    /// <summary>
    /// One item of an Excel export with the objects of the requested type that it holds.
    /// </summary>
    public struct DataAndObjets
    {
        public IntPtr dataItem;
        public IntPtr[] lesObjets;
    }

    /// <summary>
    /// One item of an Excel export with one of its cuts (IntPtr.Zero when it has none).
    /// </summary>
    public struct DataAndDecoup
    {
        public IntPtr dataItem;
        public IntPtr decoupe;
    }
}
