/*
 * Converts and formats numbers between a default unit and the unit the user has chosen for each
 * kind of quantity (angle, length, surface, volume). Every conversion goes through the default
 * unit: the metre family (m, m2, m3) for lengths, surfaces and volumes, and the degree for angles.
 * UniteDonneeVersDefaut and UniteDefautVersDonnee hold the factors, and Convertir chains them. The
 * "courante" wrappers and the formatting methods read the current unit from
 * FormPrincipale.PontTalteNex at each call, so the class keeps no state. Any type other than
 * ANGLE, LONGUEUR or SURFACE is handled as a volume.
 */
using System;
using VizaLien;

namespace TalteNex
{
    /// <summary>
    /// Classe de conversion des différentes unités
    /// </summary>
    public class Unites
    {
        /// <summary>
        /// Donne le symbole de l'unité
        /// </summary>
        /// <param name="eType">Type</param>
        /// <returns>Symbole</returns>
        static public string GetSymboleUnite(VizaPont.enumTypeUnite eType)
        {
            // The current unit is read from FormPrincipale.PontTalteNex on every call, so the symbol
            // follows the user's setting at the moment of the call.
            return GetSymboleUnite(eType, FormPrincipale.PontTalteNex.UniteCourante(eType));
        }
        /// <summary>
        /// Donne le symbole de l'unité
        /// </summary>
        /// <param name="eType">Type</param>
        /// <param name="eUnite">Unité</param>
        /// <returns>Symbole</returns>
        static public string GetSymboleUnite(VizaPont.enumTypeUnite eType, VizaPont.enumUnite eUnite)
        {
            // Any type other than ANGLE, LONGUEUR or SURFACE takes the volume branch. Any unit not
            // listed in a branch gets that branch's default symbol, so ANGLE with PIED
            // yields "°".
            if (eType == VizaPont.enumTypeUnite.ANGLE)
            {
                if (eUnite == VizaPont.enumUnite.RADIAN) return "rad";
                if (eUnite == VizaPont.enumUnite.GRADE) return "gr";
                else return "°";
            }
            else if (eType == VizaPont.enumTypeUnite.LONGUEUR)
            {
                // Lengths test four units explicitly; METRE and any other unit fall through to
                // "m".
                if (eUnite == VizaPont.enumUnite.MILLIMETRE) return "mm";
                if (eUnite == VizaPont.enumUnite.CENTIMETRE) return "cm";
                if (eUnite == VizaPont.enumUnite.POUCE) return "in";
                if (eUnite == VizaPont.enumUnite.PIED) return "ft";
                else return "m";
            }
            else if (eType == VizaPont.enumTypeUnite.SURFACE)
            {
                // Surfaces reuse the length members of the unit enum to mean squared units, so
                // CENTIMETRE gives "cm2".
                if (eUnite == VizaPont.enumUnite.MILLIMETRE) return "mm2";
                if (eUnite == VizaPont.enumUnite.CENTIMETRE) return "cm2";
                if (eUnite == VizaPont.enumUnite.POUCE) return "sq in";
                if (eUnite == VizaPont.enumUnite.PIED) return "sq ft";
                else return "m2";
            }
            else
            {
                // Volumes reuse the same length members to mean cubed units, so POUCE gives "cu
                // in".
                if (eUnite == VizaPont.enumUnite.MILLIMETRE) return "mm3";
                if (eUnite == VizaPont.enumUnite.CENTIMETRE) return "cm3";
                if (eUnite == VizaPont.enumUnite.POUCE) return "cu in";
                if (eUnite == VizaPont.enumUnite.PIED) return "cu ft";
                else return "m3";
            }
        }
        /// <summary>
        /// Convertit une valeur dans l'unité courante en valeur dans l'unité par défaut
        /// </summary>
        /// <param name="dValeur">Valeur</param>
        /// <param name="eType">Type</param>
        static public double UniteCouranteVersDefaut(double dValeur, VizaPont.enumTypeUnite eType)
        {
            // Delegates with the unit currently selected. For example, with MILLIMETRE as the
            // current length unit, 2500 becomes 2.5.
            return UniteDonneeVersDefaut(dValeur, eType, FormPrincipale.PontTalteNex.UniteCourante(eType));
        }
        /// <summary>
        /// Convertit une valeur de l'unité passée en paramètre en valeur dans l'unité par défaut
        /// </summary>
        /// <param name="dValeur">Valeur</param>
        /// <param name="eType">Type</param>
        static public double UniteDonneeVersDefaut(double dValeur, VizaPont.enumTypeUnite eType, VizaPont.enumUnite eUniteSource)
        {
            // Each branch divides by the number of source units in one default unit, or for angles
            // multiplies by the degrees in one source unit. A unit not listed for the type returns
            // the value unchanged.
            if (eType == VizaPont.enumTypeUnite.ANGLE)
            {
                // 57.2957795131 is 180/π, the number of degrees in a radian, so π/2 rad gives
                // about 90.
                if (eUniteSource == VizaPont.enumUnite.RADIAN) return dValeur * 57.2957795131; // Radian
                // A full turn is 400 grades or 360 degrees, so one grade is 0.9 degree and 100 gr
                // gives 90.
                if (eUniteSource == VizaPont.enumUnite.GRADE) return dValeur * 0.9; // Grade
                return dValeur; // Degré
            }
            else if (eType == VizaPont.enumTypeUnite.LONGUEUR)
            {
                if (eUniteSource == VizaPont.enumUnite.MILLIMETRE) return dValeur / 1000.0; // Millimètre
                if (eUniteSource == VizaPont.enumUnite.CENTIMETRE) return dValeur / 100.0; // Centimètre
                // 39.3700787 inches make a metre, so 12 in gives about 0.3048 m.
                if (eUniteSource == VizaPont.enumUnite.POUCE) return dValeur / 39.3700787; // Inch
                // 3.2808399 feet make a metre, so 1 ft gives about 0.3048 m.
                if (eUniteSource == VizaPont.enumUnite.PIED) return dValeur / 3.2808399; // Foot
                return dValeur; // Mètre
            }
            else if (eType == VizaPont.enumTypeUnite.SURFACE)
            {
                if (eUniteSource == VizaPont.enumUnite.MILLIMETRE) return dValeur / 1000000.0; // Millimètre
                if (eUniteSource == VizaPont.enumUnite.CENTIMETRE) return dValeur / 10000.0; // Centimètre
                // These are the squares of the length factors: about 1550 square inches or 10.7639
                // square feet make a square metre.
                if (eUniteSource == VizaPont.enumUnite.POUCE) return dValeur / 1550.0; // Inch
                if (eUniteSource == VizaPont.enumUnite.PIED) return dValeur / 10.7639; // Foot
                return dValeur; // Mètre
            }
            else
            {
                // 1000 mm cubed gives 1e9 mm3 per m3. 61023.7 and 35.314 are the cubes of the inch
                // and foot factors, rounded.
                if (eUniteSource == VizaPont.enumUnite.MILLIMETRE) return dValeur / 1000000000.0; // Millimètre
                if (eUniteSource == VizaPont.enumUnite.CENTIMETRE) return dValeur / 1000000.0; // Centimètre
                if (eUniteSource == VizaPont.enumUnite.POUCE) return dValeur / 61023.7; // Inch
                if (eUniteSource == VizaPont.enumUnite.PIED) return dValeur / 35.314; // Foot
                return dValeur; // Mètre
            }
        }
        /// <summary>
        /// Convertit une valeur dans l'unité par défaut en valeur dans l'unité courante
        /// </summary>
        /// <param name="dValeur">Valeur</param>
        /// <param name="eType">Type</param>
        static public double UniteDefautVersCourante(double dValeur, VizaPont.enumTypeUnite eType)
        {
            // Mirror of UniteCouranteVersDefaut. For example, 2.5 m shown in MILLIMETRE becomes
            // 2500.
            return UniteDefautVersDonnee(dValeur, eType, FormPrincipale.PontTalteNex.UniteCourante(eType));
        }
        /// <summary>
        /// Convertit une valeur dans l'unité par défaut en valeur dans l'unité passée en paramètre
        /// </summary>
        /// <param name="dValeur">Valeur</param>
        /// <param name="eType">Type</param>
        static public double UniteDefautVersDonnee(double dValeur, VizaPont.enumTypeUnite eType, VizaPont.enumUnite eUniteCible)
        {
            // Uses the reciprocals of the UniteDonneeVersDefaut factors, multiplying where that
            // method divides. Length, surface and volume share the same constants, so a round trip
            // returns the value up to floating-point rounding. For angles the two constant pairs
            // are rounded separately, so a round trip is close but not bit-exact.
            if (eType == VizaPont.enumTypeUnite.ANGLE)
            {
                // 0.01745329252 is π/180, so 90° gives about 1.5708 rad.
                if (eUniteCible == VizaPont.enumUnite.RADIAN) return dValeur * 0.01745329252; // Radian
                // 1.11111111111 is 1/0.9, so 90° gives about 100 gr.
                if (eUniteCible == VizaPont.enumUnite.GRADE) return dValeur * 1.11111111111; // Grade
                return dValeur; // Degré
            }
            else if (eType == VizaPont.enumTypeUnite.LONGUEUR)
            {
                if (eUniteCible == VizaPont.enumUnite.MILLIMETRE) return dValeur * 1000.0; // Millimètre
                if (eUniteCible == VizaPont.enumUnite.CENTIMETRE) return dValeur * 100.0; // Centimètre
                // For example, 0.3048 m gives about 12.0 in.
                if (eUniteCible == VizaPont.enumUnite.POUCE) return dValeur * 39.3700787; // Inch
                if (eUniteCible == VizaPont.enumUnite.PIED) return dValeur * 3.2808399; // Foot
                return dValeur; // Mètre
            }
            else if (eType == VizaPont.enumTypeUnite.SURFACE)
            {
                if (eUniteCible == VizaPont.enumUnite.MILLIMETRE) return dValeur * 1000000.0; // Millimètre
                if (eUniteCible == VizaPont.enumUnite.CENTIMETRE) return dValeur * 10000.0; // Centimètre
                // For example, 2 m2 gives 3100 sq in or about 21.53 sq ft.
                if (eUniteCible == VizaPont.enumUnite.POUCE) return dValeur * 1550.0; // Inch
                if (eUniteCible == VizaPont.enumUnite.PIED) return dValeur * 10.7639; // Foot
                return dValeur; // Mètre
            }
            else
            {
                if (eUniteCible == VizaPont.enumUnite.MILLIMETRE) return dValeur * 1000000000.0; // Millimètre
                if (eUniteCible == VizaPont.enumUnite.CENTIMETRE) return dValeur * 1000000.0; // Centimètre
                // For example, 0.001 m3 gives about 61.02 cu in.
                if (eUniteCible == VizaPont.enumUnite.POUCE) return dValeur * 61023.7; // Inch
                if (eUniteCible == VizaPont.enumUnite.PIED) return dValeur * 35.314; // Foot
                return dValeur; // Mètre
            }
        }
        /// <summary>
        /// Convertit une valeur dans une autre unité
        /// </summary>
        /// <param name="dValeur">Valeur</param>
        /// <param name="eType">Type</param>
        /// <param name="eUniteSource">Unité source</param>
        /// <param name="eUniteCible">Unité cible</param>
        static public double Convertir(double dValeur, VizaPont.enumTypeUnite eType, VizaPont.enumUnite eUniteSource, VizaPont.enumUnite eUniteCible)
        {
            // Equal units return the input untouched, which skips the rounding of the two-step
            // path. The type is not consulted in this case.
            if (eUniteSource == eUniteCible) return dValeur;
            // The value goes out to the default unit and then back to the target. For example, 12
            // in converted to PIED gives 12 / 39.3700787 = 0.3048 m, then 0.3048 × 3.2808399 ≈ 1.0
            // ft.
            return UniteDefautVersDonnee(UniteDonneeVersDefaut(dValeur, eType, eUniteSource), eType, eUniteCible);
        }
        /// <summary>
        /// Donne le nombre de chiffre après la virgule
        /// </summary>
        /// <param name="eType">Type</param>
        /// <param name="bPrecisionMax">Indique si on doit donner la précision maximale</param>
        /// <returns>Nombre de chiffres après la virgule</returns>
        static public short GetNombreChiffreApresVirgule(VizaPont.enumTypeUnite eType, bool bPrecisionMax)
        {
            // The result is the number of decimals that GetNombreFormate and
            // GetNombreFormateSansConversion use for the same type and unit, so both must be
            // changed together.
            short shNombre = 0;

            if (eType == VizaPont.enumTypeUnite.ANGLE)
            {
                // Angles always get 2 decimals, whatever the unit or flag, and the current unit is
                // not even read.
                shNombre = 2;
            }
            else
            {
                VizaPont.enumUnite eUnite = FormPrincipale.PontTalteNex.UniteCourante(eType);
                if (eType == VizaPont.enumTypeUnite.LONGUEUR)
                {
                    // Millimetres always get 0 decimals, even with bPrecisionMax.
                    if (eUnite == VizaPont.enumUnite.MILLIMETRE) shNombre = 0;
                    else if (eUnite == VizaPont.enumUnite.CENTIMETRE)
                    {
                        // PrecisionEnMM or bPrecisionMax adds one decimal so that the last digit
                        // is about a millimetre or finer: 0.1 cm = 1 mm, 0.01 in ≈ 0.25 mm, 0.001
                        // ft ≈ 0.30 mm, 0.001 m = 1 mm.
                        if (FormPrincipale.PontTalteNex.PrecisionEnMM() || bPrecisionMax) shNombre = 1;
                        else shNombre = 0;
                    }
                    else if (eUnite == VizaPont.enumUnite.POUCE)
                    {
                        if (FormPrincipale.PontTalteNex.PrecisionEnMM() || bPrecisionMax) shNombre = 2;
                        else shNombre = 1;
                    }
                    else if (eUnite == VizaPont.enumUnite.PIED)
                    {
                        if (FormPrincipale.PontTalteNex.PrecisionEnMM() || bPrecisionMax) shNombre = 3;
                        else shNombre = 2;
                    }
                    else
                    {
                        // METRE and any unlisted length unit share this branch: 3 decimals with
                        // the flag, 2 without.
                        if (FormPrincipale.PontTalteNex.PrecisionEnMM() || bPrecisionMax) shNombre = 3;
                        else shNombre = 2;
                    }
                }
                else if (eType == VizaPont.enumTypeUnite.SURFACE)
                {
                    // Surface and volume precision depends only on the unit. Neither PrecisionEnMM
                    // nor bPrecisionMax has any effect here.
                    if (eUnite == VizaPont.enumUnite.MILLIMETRE) shNombre = 0;
                    else if (eUnite == VizaPont.enumUnite.CENTIMETRE) shNombre = 0;
                    else if (eUnite == VizaPont.enumUnite.POUCE) shNombre = 1;
                    else shNombre = 2;
                }
                else
                {
                    if (eUnite == VizaPont.enumUnite.MILLIMETRE) shNombre = 0;
                    else if (eUnite == VizaPont.enumUnite.CENTIMETRE) shNombre = 0;
                    else if (eUnite == VizaPont.enumUnite.POUCE) shNombre = 1;
                    else shNombre = 2;
                }
            }

            // The result is always between 0 and 3.
            return shNombre;
        }
        /// <summary>
        /// Donne le nombre formaté
        /// </summary>
        /// <param name="dValeurUniteDefaut">Valeur double à convertir sous forme de string, l'unité de la valeur est l'unité par défaut</param>
        /// <param name="eType">Type</param>
        /// <param name="bPrecisionMax">Indique si on doit donner la précision maximale</param>
        /// <returns>Valeur double de l'objet en string</returns>
        static public string GetNombreFormate(double dValeurUniteDefaut, VizaPont.enumTypeUnite eType, bool bPrecisionMax)
        {
            // The input must already be in the default unit. It is multiplied by the same factors
            // as UniteDefautVersDonnee and printed with the decimals that
            // GetNombreChiffreApresVirgule gives. ToString with an "F" format uses the current
            // culture, so the decimal separator follows the user's locale. No unit symbol is
            // appended; GetSymboleUnite gives it.
            string strNombre;

            VizaPont.enumUnite eUnite = FormPrincipale.PontTalteNex.UniteCourante(eType);
            if (eType == VizaPont.enumTypeUnite.LONGUEUR)
            {
                // For example, 0.0123 m shown in MILLIMETRE gives 12.3, printed as "12".
                if (eUnite == VizaPont.enumUnite.MILLIMETRE) strNombre = (dValeurUniteDefaut * 1000.0).ToString("F0");
                else if (eUnite == VizaPont.enumUnite.CENTIMETRE)
                {
                    // For example, 1.23456 m shown in CENTIMETRE gives 123.456: "123.5" with
                    // PrecisionEnMM or bPrecisionMax, "123" without.
                    if (FormPrincipale.PontTalteNex.PrecisionEnMM() || bPrecisionMax) strNombre = (dValeurUniteDefaut * 100.0).ToString("F1");
                    else strNombre = (dValeurUniteDefaut * 100.0).ToString("F0");
                }
                else if (eUnite == VizaPont.enumUnite.POUCE)
                {
                    if (FormPrincipale.PontTalteNex.PrecisionEnMM() || bPrecisionMax) strNombre = (dValeurUniteDefaut * 39.3700787).ToString("F2");
                    else strNombre = (dValeurUniteDefaut * 39.3700787).ToString("F1");
                }
                else if (eUnite == VizaPont.enumUnite.PIED)
                {
                    if (FormPrincipale.PontTalteNex.PrecisionEnMM() || bPrecisionMax) strNombre = (dValeurUniteDefaut * 3.2808399).ToString("F3");
                    else strNombre = (dValeurUniteDefaut * 3.2808399).ToString("F2");
                }
                else
                {
                    // METRE and unlisted units print the default value unchanged. For example,
                    // 1.23456 gives "1.235" or "1.23".
                    if (FormPrincipale.PontTalteNex.PrecisionEnMM() || bPrecisionMax) strNombre = dValeurUniteDefaut.ToString("F3");
                    else strNombre = dValeurUniteDefaut.ToString("F2");
                }
            }
            else if (eType == VizaPont.enumTypeUnite.ANGLE)
            {
                // Angles use 2 decimals in every unit and ignore both precision flags. Degrees and
                // unlisted units print the value as it is.
                if (eUnite == VizaPont.enumUnite.GRADE) strNombre = (dValeurUniteDefaut * 1.11111111111).ToString("F2");
                else if (eUnite == VizaPont.enumUnite.RADIAN) strNombre = (dValeurUniteDefaut * 0.01745329252).ToString("F2");
                else strNombre = dValeurUniteDefaut.ToString("F2");
            }
            else if (eType == VizaPont.enumTypeUnite.SURFACE)
            {
                // Surface and volume factors match UniteDefautVersDonnee. For example, 0.5 m2
                // shown in PIED gives 5.38195, printed as "5.38".
                if (eUnite == VizaPont.enumUnite.MILLIMETRE) strNombre = (dValeurUniteDefaut * 1000000.0).ToString("F0");
                else if (eUnite == VizaPont.enumUnite.CENTIMETRE) strNombre = (dValeurUniteDefaut * 10000.0).ToString("F0");
                else if (eUnite == VizaPont.enumUnite.POUCE) strNombre = (dValeurUniteDefaut * 1550.0).ToString("F1");
                else if (eUnite == VizaPont.enumUnite.PIED) strNombre = (dValeurUniteDefaut * 10.7639).ToString("F2");
                else strNombre = dValeurUniteDefaut.ToString("F2");
            }
            else
            {
                // For example, 0.001 m3 shown in CENTIMETRE gives 1000, printed as "1000".
                if (eUnite == VizaPont.enumUnite.MILLIMETRE) strNombre = (dValeurUniteDefaut * 1000000000.0).ToString("F0");
                else if (eUnite == VizaPont.enumUnite.CENTIMETRE) strNombre = (dValeurUniteDefaut * 1000000.0).ToString("F0");
                else if (eUnite == VizaPont.enumUnite.POUCE) strNombre = (dValeurUniteDefaut * 61023.7).ToString("F1");
                else if (eUnite == VizaPont.enumUnite.PIED) strNombre = (dValeurUniteDefaut * 35.314).ToString("F2");
                else strNombre = dValeurUniteDefaut.ToString("F2");
            }

            return strNombre;
        }
        /// <summary>
        /// Donne le nombre formaté sans conversion
        /// </summary>
        /// <param name="dValeur">Valeur</param>
        /// <param name="eType">Type</param>
        /// <param name="bPrecisionMax">Indique si on doit donner la précision maximum</param>
        /// <returns>Valeur double de l'objet en string</returns>
        static public string GetNombreFormateSansConversion(double dValeur, VizaPont.enumTypeUnite eType, bool bPrecisionMax)
        {
            // Same choice of decimals as GetNombreFormate, but the input is taken to be already in
            // the current unit and is printed without any factor. For example, 12.345 with POUCE
            // and no flags gives "12.3".
            string strNombre;

            VizaPont.enumUnite eUnite = FormPrincipale.PontTalteNex.UniteCourante(eType);
            if (eType == VizaPont.enumTypeUnite.LONGUEUR)
            {
                if (eUnite == VizaPont.enumUnite.MILLIMETRE) strNombre = dValeur.ToString("F0");
                else if (eUnite == VizaPont.enumUnite.CENTIMETRE)
                {
                    if (FormPrincipale.PontTalteNex.PrecisionEnMM() || bPrecisionMax) strNombre = dValeur.ToString("F1");
                    else strNombre = dValeur.ToString("F0");
                }
                else if (eUnite == VizaPont.enumUnite.POUCE)
                {
                    if (FormPrincipale.PontTalteNex.PrecisionEnMM() || bPrecisionMax) strNombre = dValeur.ToString("F2");
                    else strNombre = dValeur.ToString("F1");
                }
                else if (eUnite == VizaPont.enumUnite.PIED)
                {
                    if (FormPrincipale.PontTalteNex.PrecisionEnMM() || bPrecisionMax) strNombre = dValeur.ToString("F3");
                    else strNombre = dValeur.ToString("F2");
                }
                else
                {
                    if (FormPrincipale.PontTalteNex.PrecisionEnMM() || bPrecisionMax) strNombre = dValeur.ToString("F3");
                    else strNombre = dValeur.ToString("F2");
                }
            }
            else if (eType == VizaPont.enumTypeUnite.ANGLE)
            {
                // All three angle cases print 2 decimals, so the unit makes no difference here.
                if (eUnite == VizaPont.enumUnite.RADIAN) strNombre = dValeur.ToString("F2");
                else if (eUnite == VizaPont.enumUnite.GRADE) strNombre = dValeur.ToString("F2");
                else strNombre = dValeur.ToString("F2");
            }
            else if (eType == VizaPont.enumTypeUnite.SURFACE)
            {
                // Surface and volume again ignore both precision flags: 0 decimals for mm and cm,
                // 1 for inches, 2 otherwise.
                if (eUnite == VizaPont.enumUnite.MILLIMETRE) strNombre = dValeur.ToString("F0");
                else if (eUnite == VizaPont.enumUnite.CENTIMETRE) strNombre = dValeur.ToString("F0");
                else if (eUnite == VizaPont.enumUnite.POUCE) strNombre = dValeur.ToString("F1");
                else if (eUnite == VizaPont.enumUnite.PIED) strNombre = dValeur.ToString("F2");
                else strNombre = dValeur.ToString("F2");
            }
            else
            {
                if (eUnite == VizaPont.enumUnite.MILLIMETRE) strNombre = dValeur.ToString("F0");
                else if (eUnite == VizaPont.enumUnite.CENTIMETRE) strNombre = dValeur.ToString("F0");
                else if (eUnite == VizaPont.enumUnite.POUCE) strNombre = dValeur.ToString("F1");
                else if (eUnite == VizaPont.enumUnite.PIED) strNombre = dValeur.ToString("F2");
                else strNombre = dValeur.ToString("F2");
            }

            // Every branch assigns strNombre, so a string is always returned.
            return strNombre;
        }
    }
}
