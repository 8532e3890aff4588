/*
 * Holds the engine's process-wide setup together with small helper types. MyAssembly.Initialize
 * starts GDI+ and opens the Ttrans and Tconfig modules, recording in a bit set each module that
 * opened. Terminate closes the recorded modules and then shuts GDI+ down, so the two calls must
 * alternate. PenAttributes holds a pen's color, width and dash style with value equality,
 * SaveParams carries save options, and Tools swaps the library and project folders in a path for
 * their variable names and back.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using System.ComponentModel;


namespace GenericEngine
{
    public sealed class MyAssembly
    {
        #region Initialisation

        /// <summary>
        /// Starts GDI+ for the engine and opens the Ttrans and Tconfig modules on the configuration
        /// path; its folder becomes the MIAO library path. A second call throws until Terminate.
        /// </summary>
        static public void Initialize(string configPath)
        {
            // A non-zero GDI+ token marks the engine as initialized; Terminate resets it to 0,
            // which allows Initialize to run again.
            if (M_Token != 0)
                throw new InvalidOperationException("GenericEngine est déjà initialisé");

            uint token;
            // GdiplusStartup returns 0 on success; on failure nothing has been stored yet, so the
            // engine stays uninitialized.
            if (Module1.GdiplusStartup(out token) != 0)
                throw new InvalidOperationException("Echec de GdiplusStartup()");
            M_Token = token;

            // configPath is stored as given, and the same string is passed to both module openers.
            DefaultSettings.MIAOLibraryPath = configPath;
            // A module that fails to open, meaning a non-zero result, raises no error. It is only
            // left out of M_InitializedModules, so CloseEngine will not close it.
            if (Module1.Ttransopen(configPath) == 0)
                M_InitializedModules |= EngineModules.Ttrans;
            if (Module1.Tconfigopen(configPath) == 0)
                M_InitializedModules |= EngineModules.Tconfig;
        }

        static public void Terminate()
        {
            if (M_Token == 0)
                throw new InvalidOperationException("GenericEngine n'a pas été initialisé");

            // Terminate.
            MyAssembly.CloseEngine();
            // CloseEngine leaves M_Token alone, so the token checked at the top is still the one
            // to hand to GdiplusShutdown.
            Commun.Various.Traceur.Assert(M_Token != 0);
            Module1.GdiplusShutdown(M_Token);
            M_Token = 0;
        }
        #endregion


        #region Membres privés
        /// <summary>
        /// Each close runs only if its bit was recorded, and the bit is cleared at the same time,
        /// so a second pass closes nothing.
        /// </summary>
        private static void CloseEngine()
        {

            // Pour des considérations historiques, la fonction amiofermer ferme
            // les modules Tconfig, Ttransdlg et Ttrans dans cet ordre.
            if (TryFindAndRemove(EngineModules.Tconfig))
                Module1.Tconfigclose();

            if (TryFindAndRemove(EngineModules.Ttransdlg))
                Module1.Ttransclosedlg();

            if (TryFindAndRemove(EngineModules.Ttrans))
                Module1.Ttransclose();
        }

        private static bool TryFindAndRemove(EngineModules module)
        {
            bool found = false;
            // Requires every bit of module to be set, then clears those bits. For example, with
            // Ttrans | Tconfig recorded, asking for Tconfig returns true and leaves only Ttrans.
            if ((M_InitializedModules & module) == module)
            {
                // Remove the module.
                M_InitializedModules = M_InitializedModules & (~module);
                found = true;
            }
            return found;
        }
        #endregion


        #region Membres privés

        // Stores the initialized modules.
        static private EngineModules M_InitializedModules = EngineModules.None;

        // Token resulting from the GDI+ initialization.
        static private uint M_Token = 0;
        #endregion
    }


    // Classes outil pour représenter les attributs d'un crayon.
    public sealed class PenAttributes
    {
        public PenAttributes(System.Drawing.Pen pen)
        {
            m_PenColor = System.Drawing.Color.Black;
            m_PenWidth = DefaultSettings.DefaultLineWidth;
            m_DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            // The defaults above are overwritten by the pen's values; a null pen throws here, and
            // the float width is widened to double.
            m_PenColor = pen.Color;
            m_PenWidth = ((double)(pen.Width));
            m_DashStyle = pen.DashStyle;
        }

        public PenAttributes()
        {
            m_PenColor = System.Drawing.Color.Black;
            m_PenWidth = DefaultSettings.DefaultLineWidth;
            m_DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
        }

        public System.Drawing.Color PenColor
        {
            get
            {
                return m_PenColor;
            }

            set
            {
                m_PenColor = value;
            }

        }
        private System.Drawing.Color m_PenColor;

        public double PenWidth
        {
            get
            {
                return m_PenWidth;
            }
            set
            {
                m_PenWidth = value;
            }
        }
        private double m_PenWidth;

        public System.Drawing.Drawing2D.DashStyle PenStyle
        {
            set
            {
                m_DashStyle = value;
            }
            get
            {
                return m_DashStyle;
            }
        }
        private System.Drawing.Drawing2D.DashStyle m_DashStyle;

        [return: MarshalAsAttribute(UnmanagedType.I1)]
        public sealed override bool Equals(object obj)
        {
            // Identical references short-circuit to true. Otherwise obj must be a PenAttributes
            // whose color and dash style match exactly and whose width matches through
            // Commun.MyMath.Utils.GmIsEqual.
            bool equals = this == obj;
            if (!equals)
            {
                PenAttributes @params = (obj as PenAttributes);
                if ((@params != null)
                    && ((m_PenColor == @params.m_PenColor)
                    && (Commun.MyMath.Utils.GmIsEqual(m_PenWidth, @params.m_PenWidth)
                    && (m_DashStyle == @params.m_DashStyle))))
                {
                    equals = true;
                }
            }
            return equals;
        }

        public void CopyTo(PenAttributes @params)
        {
            @params.m_PenColor = m_PenColor;
            @params.m_PenWidth = m_PenWidth;
            @params.m_DashStyle = m_DashStyle;
        }
    }

    /// Save parameters class.
    public class SaveParams
    {
        public SaveParams(string software, string description)
        {
            this.Software = software;
            this.Description = description;
            this.ClippingPolygon = null;
            // Both constructors start with Scale 1.0 and no clipping polygon.
            this.Scale = 1.0;
        }

        public SaveParams()
        {
            this.Software = null;
            this.Description = null;
            this.ClippingPolygon = null;
            this.Scale = 1.0;
        }

        // Contrairement à la classe CGenEngFileSaveParams, il n'y a plus de
        // propriétés pour la largeur et la hauteur de la feuille. Ces
        // informations sont maintenant accessibles via l'enveloppe du fichier
        // des dessins à sauvegarder. 


        public Commun.MyMath.Vect2DCollection ClippingPolygon;
        public string Software;
        public string Description;
        public double Scale;
    }


    /// Classe utilitaire
    public sealed class Tools
    {
        /// Unexpanded the specified path.
        /// Remplace le chemin complet par les noms des variables d'environnement.
        static public string UnexpandMIOAPath(string path)
        {
            string NewPath = path;
            // String.Compare orders null before String.Empty, so this holds only for a non-null,
            // non-empty path; a null or empty path is returned unchanged.
            if (String.Compare(String.Empty, path)<0)
            {
                // An empty or null folder is skipped because String.Replace throws when the text
                // to find is empty or null. The library folder is replaced first: with
                // MIAOLibraryPath C:\lib, the path C:\lib\a becomes $ + MIAOLibraryEnv + \a.
                if (String.Compare(DefaultSettings.MIAOLibraryPath, String.Empty) > 0)
                {
                    NewPath = path.Replace(DefaultSettings.MIAOLibraryPath, "$" + DefaultSettings.MIAOLibraryEnv);
                }
                if (String.Compare(DefaultSettings.MIAOProjectPath, String.Empty) > 0)
                {
                    NewPath = NewPath.Replace(DefaultSettings.MIAOProjectPath, "$" + DefaultSettings.MIAOProjectEnv);
                }
            }
            return NewPath;
        }

        /// Expands the environment variable names of the path into the library and project paths.
        static public string ExpandPath(string path)
        {
            string NewPath = path;
            if (String.Compare(String.Empty, path) < 0)
            {
                // No emptiness check is needed here, since the names always carry a $ prefix and
                // so the text to find is never empty; a null folder path removes the name instead.
                NewPath = NewPath.Replace("$" + DefaultSettings.MIAOLibraryEnv, DefaultSettings.MIAOLibraryPath);
                NewPath = NewPath.Replace("$" + DefaultSettings.MIAOProjectEnv, DefaultSettings.MIAOProjectPath);
            }
            return NewPath;
        }

    }
}
