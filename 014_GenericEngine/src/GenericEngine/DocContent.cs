using System;
using System.Xml.Serialization;

using GenericEngine.Proxies;

namespace GenericEngine
{
    // Description globale des enregistrements associées au dessins (fichiers '.vec').

    public enum DocColorFormat
    {
        /// <summary>
        /// Explicit values keep the numbering fixed even if members are reordered.
        /// </summary>
        Palette = 0,
        True24  = 1,	// Couleur vraie
    }

    public enum DocLineWidthFormat
    {
        Predefined = 0,
        FixedPrecision1000 = 1
    }

    [Flags]
    public enum DocRenderingFlags
    {
        /// <summary>
        /// Values are powers of two so flags can be combined. A value of 3 sets both flags.
        /// </summary>
        None = 0,
        DimensTextIsTrueType    = 1,
        D2DEnableAlphaAtt       = 2
    }
}
