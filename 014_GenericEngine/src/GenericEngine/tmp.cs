/*
 * Holds document-wide configuration: attribute formats (colour and line width), rendering flags,
 * and process-wide defaults and limits. DocSettings instances are built either by cloning the
 * static default, whose values are filled in by DefaultSettings' static constructor, or by reading
 * an unmanaged ProjectSettings block. DefaultSettings also keeps the library and project
 * directories, which are set from file paths and looked up by their environment-variable names
 * through GetMIAOEnv.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging; // Attention, n'utiliser qu'un seul namespace GDI+ (System.Drawing)
using System.IO;
using System.Windows.Forms;
using System.Drawing.Printing;
using Commun.Various;
using Commun.MyMath;

namespace GenericEngine
{
    static class Constants
    {
        public const int HO_MAX_DOC_LAYERS = 1292;
        public const int HO_MAX_TOP_FONTS = 32;
    }

    public struct DocAttributesFormat
    {
        public DocColorFormat Color;
        public DocLineWidthFormat LineWidth;

        // Egalité
        public static bool operator ==(DocAttributesFormat left, DocAttributesFormat right)
        {
            // Relies on the struct's default Equals, which compares both enum fields by value.
            return left.Equals(right);
        }

        // Différence
        public static bool operator !=(DocAttributesFormat left, DocAttributesFormat right)
        {
            return !left.Equals(right);
        }

        internal static unsafe DocAttributesFormat CreateFromAttributesFormat(AttributesFormat* attributesFormat)
        {
            DocAttributesFormat result;
            // Each native field is cast directly to the matching managed enum, so values map by
            // their numeric value.
            result.Color = (DocColorFormat)attributesFormat->Color;
            result.LineWidth = (DocLineWidthFormat)attributesFormat->LineWidth;
            return result;
        }
    }

    public class DocSettings : ICloneable
    {
        public DocAttributesFormat AttributesFormat;
        public DocRenderingFlags RenderingOptions;

        public DocSettings()
        {
        }

        // Retourne un clone (copie) de l'instance courante
        // C'est une copie "valeur" avec les valeurs de chaque champ (pas une copie "référence" sur les champs)
        public DocSettings Clone()
        {
            var newDocSettings = new DocSettings();
            newDocSettings.AttributesFormat = AttributesFormat;
            newDocSettings.RenderingOptions = RenderingOptions;

            return newDocSettings;
        }

        // Retourne true si l'objet spécifié est égal à l'instance courante, sinon false
        public override bool Equals(Object obj)
        {
            var docSettings = obj as DocSettings;

            // True for the same reference, or for another DocSettings whose attribute format and
            // rendering flags both match; null or any other type gives false.
            return ReferenceEquals(this, obj) || (docSettings != null && AttributesFormat == docSettings.AttributesFormat && RenderingOptions == docSettings.RenderingOptions);
        }

        // Retourne une instance avec des paramètres par défaut
        public static DocSettings CreateDefault()
        {
            // Cloning keeps callers from mutating the shared default instance.
            return DefaultSettings.DefaultDocSettings.Clone();
        }

        internal static unsafe DocSettings CreateFromProjectSettings(ProjectSettings* settings)
        {
            var newDocSettings = new DocSettings();
            // Reads the start of the ProjectSettings block as an AttributesFormat, so that
            // structure must begin with the attribute fields.
            newDocSettings.AttributesFormat = DocAttributesFormat.CreateFromAttributesFormat((AttributesFormat*)settings);
            newDocSettings.RenderingOptions = (DocRenderingFlags)settings->RenderingOptions;

            return newDocSettings;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    public sealed class DefaultSettings
    {
        public static readonly double D2Utolerance = 0.01;
        /// <summary>
        /// 1 &lt;&lt; 16 is 65536.
        /// </summary>
        public static readonly int UserTexturesStartIndex = 1 << 16;

        public static readonly double MinimumDistance = 0.0001;
        public static double MaximumDistance = 100000.0;
        public static readonly double MinimumTextHeight = 0.0001;
        public static readonly double DefaultLineWidth = 0.5;

        public static SelectionTechnique selectionTechnique = SelectionTechnique.FBO_Buffer;
        public static double BlendedLayersAlpha = 0.1;
        /// <summary>
        /// Created with blank fields; the static constructor below fills them in before any member
        /// of this class is used.
        /// </summary>
        public static readonly DocSettings DefaultDocSettings = new DocSettings();
        public static PrintEffects PrintMode = PrintEffects.Legacy;

        internal static readonly String MIAOLibraryEnv = "MIAOLIBRARY";
        internal static readonly String MIAOProjectEnv = "MIAOPROJECT";

        static DefaultSettings()
        {
            DefaultDocSettings.AttributesFormat.Color = DocColorFormat.True24;
            DefaultDocSettings.AttributesFormat.LineWidth = DocLineWidthFormat.FixedPrecision1000;
            DefaultDocSettings.RenderingOptions = DocRenderingFlags.DimensTextIsTrueType | DocRenderingFlags.D2DEnableAlphaAtt;
        }

        // Constantes
        public static int MaximumTopFontIndex
        {
            // With 32 top fonts this yields 31, since indices are zero-based.
            get { return Constants.HO_MAX_TOP_FONTS - 1; }
        }

        public static int MaximumLayerIndex
        {
            // With 1292 layers the highest index is 1291.
            get { return Constants.HO_MAX_DOC_LAYERS - 1; }
        }

        /// <summary>
        /// Evaluates to 27 (31 minus 4) when the class initializes.
        /// </summary>
        private static int M_DimensionTextDefaultFontNumber = MaximumTopFontIndex - 4;
        private static FontFamily M_DefaultFontFamily = FontFamily.GenericSansSerif;

        public static string MIAOLibraryPath
        {
            internal get
            {
                return M_MIAOLibraryPath;
            }
            set
            {
                // Only the directory part is kept, so a value such as "a\b\lib.dat" is stored as
                // "a\b".
                M_MIAOLibraryPath = Path.GetDirectoryName(value);
            }
        }

        public static string MIAOProjectPath
        {
            internal get
            {
                return M_MIAOProjectPath;
            }
            set
            {
                M_MIAOProjectPath = Path.GetDirectoryName(value);
            }
        }

        /// <summary>
        /// These stay empty until the setters run, so GetMIAOEnv returns empty strings before then.
        /// </summary>
        private static string M_MIAOLibraryPath = String.Empty;
        private static string M_MIAOProjectPath = String.Empty;

        public static String GetMIAOEnv(String envVar)
        {
            String path = String.Empty;

            // Names are compared by ordinal string equality, and any name other than the two known
            // variables yields an empty string.
            if (MIAOLibraryEnv == envVar)
            {
                path = M_MIAOLibraryPath;
            }
            else if (MIAOProjectEnv == envVar)
            {
                path = M_MIAOProjectPath;
            }
            return path;
        }
    }

}
