/*
 * Holds the current unit for each kind of quantity (angle, length, surface, volume) and converts,
 * rounds and formats values between those units and the default ones: degrees for angles, and
 * metres, square metres or cubic metres otherwise. GetUniteCourante and SetUniteCourante are the
 * only access to that state. Every symbol, conversion, precision and formatting method reads the
 * current unit through GetUniteCourante, so changing a unit changes all later output. Angle units
 * reuse EnumUnite members: Centimetre means radians, Millimetre means grades, and any other member
 * means degrees.
 */
using System;
using Commun.MyMath;
using System.Windows.Forms;
using System.Globalization;

namespace Convertisseur.Main
{
    public class Unites
    {
        /// <summary>
        /// Centimetre here means radians, so angles start out in radians. The other three fields
        /// start at the enum's default value.
        /// </summary>
        private EnumUnite m_uniteAngleCourante = EnumUnite.Centimetre;
        private EnumUnite m_uniteLongueurCourante;
        private EnumUnite m_uniteSurfaceCourante;
        private EnumUnite m_uniteVolumeCourante;

        // gestion des unités
        public short NbChiffresApresVirgule(ref double dValeur)
        {
            // The precision always comes from the length unit, whatever kind of value is passed
            // in.
            short iNbChiffreAfficher = GetNombreChiffreApresVirgule(EnumTypeUnite.Longueur);

            // Builds 10 to the power of the digit count. Counts are at most 3, so 1000 fits in a
            // short.
            short iPow10 = 1;
            for (int i = 0; i < iNbChiffreAfficher; i++)
            {
                iPow10 = (short)(iPow10 * 10);
            }

            // Truncates the scaled magnitude; the remainder decides whether to round. Example with
            // one digit: 2.36 scales to 23.6, lTemp is 23, the remainder is about 0.6, so the
            // value becomes 24 / 10 = 2.4; likewise -2.36 becomes -2.4.
            long lTemp = (long)(System.Math.Abs(dValeur) * iPow10);
            // When the remainder is below 0.5 the value is left untouched, not truncated. For
            // example 2.34 stays 2.34, and the caller's fixed-point format does the rounding down.
            if (System.Math.Abs(dValeur) * iPow10 - lTemp >= 0.5)
            {
                // The sign is restored after rounding the magnitude, so halves round away from
                // zero.
                if (dValeur > 0.0)
                {
                    dValeur = (double)(lTemp + 1) / (iPow10);
                }
                else
                {
                    dValeur = -(double)(lTemp + 1) / (iPow10);
                }
            }

            // The caller gets the digit count as the return value and the rounded value through
            // ref.
            return iNbChiffreAfficher;
        }

        public string ChiffreSuivantUnite(double dVal)
        {
            // Rounds dVal in place before formatting. The invariant culture gives a dot as the
            // decimal separator whatever the user's settings. Any count other than 0, 1 or 2 falls
            // through to three decimals.
            short iNbChiffreAfficher = NbChiffresApresVirgule(ref dVal);

            if (iNbChiffreAfficher == 0)
            {
                return string.Format(NumberFormatInfo.InvariantInfo, "{0:F0}", dVal);
            }
            else if (iNbChiffreAfficher == 1)
            {
                return string.Format(NumberFormatInfo.InvariantInfo, "{0:F1}", dVal);
            }
            else if (iNbChiffreAfficher == 2)
            {
                return string.Format(NumberFormatInfo.InvariantInfo, "{0:F2}", dVal);
            }
            return string.Format(NumberFormatInfo.InvariantInfo, "{0:F3}", dVal);
        }

        /// <summary>
        /// Each returned value is one millimetre expressed in the current length unit: 1 mm, 0.1
        /// cm, 1/25.4 in, about 0.00328 ft, and 0.001 m for any other unit.
        /// </summary>
        public double ToleranceLongueurSelonUnite()
        {
            EnumUnite eUnite = GetUniteCourante(EnumTypeUnite.Longueur);
            if (eUnite == EnumUnite.Millimetre)
            {
                return 1.0;
            }
            if (eUnite == EnumUnite.Centimetre)
            {
                return 0.1;
            }
            if (eUnite == EnumUnite.Pouce)
            {
                return 0.0393700787;
            }
            if (eUnite == EnumUnite.Pied)
            {
                return 0.0032808399;
            }
            return 0.001;
        }

        /// <summary>
        /// Any type other than angle, length or surface is treated as volume.
        /// </summary>
        public EnumUnite GetUniteCourante(EnumTypeUnite eType)
        {
            if (eType == EnumTypeUnite.Angle)
            {
                return m_uniteAngleCourante;
            }
            if (eType == EnumTypeUnite.Longueur)
            {
                return m_uniteLongueurCourante;
            }
            if (eType == EnumTypeUnite.Surface)
            {
                return m_uniteSurfaceCourante;
            }
            return m_uniteVolumeCourante;
        }

        /// <summary>
        /// Mirrors GetUniteCourante: any type other than angle, length or surface writes the volume
        /// unit.
        /// </summary>
        public void SetUniteCourante(EnumTypeUnite eType, EnumUnite eU)
        {
            if (eType == EnumTypeUnite.Angle)
            {
                m_uniteAngleCourante = eU;
            }
            else if (eType == EnumTypeUnite.Longueur)
            {
                m_uniteLongueurCourante = eU;
            }
            else if (eType == EnumTypeUnite.Surface)
            {
                m_uniteSurfaceCourante = eU;
            }
            else
            {
                m_uniteVolumeCourante = eU;
            }
        }

        public string GetSymboleUnite(EnumTypeUnite eType)
        {
            var eUnite = GetUniteCourante(eType);
            // Angle symbols follow the reused members: Centimetre gives radians, Millimetre gives
            // grades, and anything else gives degrees.
            if (eType == EnumTypeUnite.Angle)
            {
                if (eUnite == EnumUnite.Centimetre)
                {
                    return "rad";
                }
                else
                if (eUnite == EnumUnite.Millimetre)
                {
                    return "gr";
                }
                return "°";
            }
            else
                if (eType == EnumTypeUnite.Longueur)
            {
                // Length, surface and volume follow one pattern: millimetre, centimetre, inch and
                // foot, with metre for any other unit.
                if (eUnite == EnumUnite.Millimetre)
                {
                    return "mm";
                }
                if (eUnite == EnumUnite.Centimetre)
                {
                    return "cm";
                }
                if (eUnite == EnumUnite.Pouce)
                {
                    return "in";
                }
                if (eUnite == EnumUnite.Pied)
                {
                    return "ft";
                }
                return "m";

            }
            else
                if (eType == EnumTypeUnite.Surface)
            {
                if (eUnite == EnumUnite.Millimetre)
                {
                    return "mm2";
                }
                if (eUnite == EnumUnite.Centimetre)
                {
                    return "cm2";
                }
                if (eUnite == EnumUnite.Pouce)
                {
                    return "sq in";
                }
                if (eUnite == EnumUnite.Pied)
                {
                    return "sq ft";
                }
                return "m2";
            }
            else
            {
                if (eUnite == EnumUnite.Millimetre)
                {
                    return "mm3";
                }
                if (eUnite == EnumUnite.Centimetre)
                {
                    return "cm3";
                }
                if (eUnite == EnumUnite.Pouce)
                {
                    return "cu in";
                }
                if (eUnite == EnumUnite.Pied)
                {
                    return "cu ft";
                }
                return "m3";
            }
        }

        // conversion depuis le systeme d'unité courant
        public double UniteCouranteVersDefaut(double dValeur, EnumTypeUnite eType)
        {
            // Converts a value in the current unit into degrees or metre-based units. It is the
            // inverse of UniteDefautVersCourante, up to the rounding of the constants.
            var eUnite = GetUniteCourante(eType);
            // Angles are handled first because their unit members carry non-length meanings.
            // Radians times 57.2957795131 give degrees, and grades times 0.9 give degrees.
            if (eType == EnumTypeUnite.Angle)
            {
                // radian en degré
                if (eUnite == EnumUnite.Centimetre)
                {
                    return dValeur * 57.2957795131;
                }
                //grade en degré
                else
                    if (eUnite == EnumUnite.Millimetre)
                {
                    return dValeur * 0.9;
                }
                return dValeur;
            }
            // Metre needs no factor for length, surface or volume.
            if (eUnite == EnumUnite.Metre)
            {
                return dValeur;
            }
            if (eType == EnumTypeUnite.Longueur)
            {
                // millimetre en metre
                if (eUnite == EnumUnite.Millimetre)
                {
                    return dValeur / 1000.0;
                }
                else
                    if (eUnite == EnumUnite.Pouce)
                {
                    // pouce en metre
                    return dValeur / 39.3700787;
                }
                else
                    if (eUnite == EnumUnite.Pied)
                {
                    // pied en metre
                    return dValeur / 3.2808399;
                }

                // centimetre en metre
                else
                {
                    // Any unit not matched above is treated as centimetres. Example: 250 cm gives
                    // 2.5 m.
                    return dValeur / 100.0;
                }
            }
            else
                if (eType == EnumTypeUnite.Surface)
            {
                if (eUnite == EnumUnite.Millimetre)
                {
                    return dValeur / (1000.0 * 1000.0);
                }
                else
                    if (eUnite == EnumUnite.Pouce)
                {
                    // A square metre holds 1550 square inches or 10.7639 square feet, so dividing
                    // converts back to square metres.
                    return dValeur / 1550.00;
                }
                else
                    if (eUnite == EnumUnite.Pied)
                {
                    return dValeur / 10.7639;
                }

                // centimetre en metre
                else
                {
                    return dValeur / (100.0 * 100.0);
                }

            }
            else
            {
                if (eUnite == EnumUnite.Millimetre)
                {
                    return dValeur / (1000.0 * 1000.0 * 1000.0);
                }
                else
                    if (eUnite == EnumUnite.Pouce)
                {
                    // A cubic metre holds 61023.7 cubic inches or 35.314 cubic feet.
                    return dValeur / 61023.7;
                }
                else
                    if (eUnite == EnumUnite.Pied)
                {
                    return dValeur / 35.314;
                }

                // centimetre en metre
                else
                {
                    return dValeur / (100.0 * 100.0 * 100.0);
                }

            }
        }

        /// <summary>
        /// Multiplies by the same factors that UniteCouranteVersDefaut divides by. Example: 2.5 m
        /// with inches current gives 2.5 × 39.3700787 ≈ 98.43.
        /// </summary>
        public double UniteDefautVersCourante(double dValeur, EnumTypeUnite eType)
        {
            var eUnite = GetUniteCourante(eType);
            if (eType == EnumTypeUnite.Angle)
            {
                // degré en radian
                if (eUnite == EnumUnite.Centimetre)
                {
                    // Degrees to radians uses 0.01745329252, and degrees to grades uses
                    // 1.11111111111; an angle in any other unit stays in degrees.
                    return dValeur * 0.01745329252;
                }
                //degré en grade
                else
                    if (eUnite == EnumUnite.Millimetre)
                {
                    return dValeur * 1.11111111111;
                }
                return dValeur;
            }
            if (eUnite == EnumUnite.Metre)
            {
                return dValeur;
            }
            if (eType == EnumTypeUnite.Longueur)
            {
                // metre en millimetre
                if (eUnite == EnumUnite.Millimetre)
                {
                    return dValeur * 1000.0;
                }
                else
                    if (eUnite == EnumUnite.Pouce)
                {
                    // metre en pouce
                    return dValeur * 39.3700787;
                }
                else
                    if (eUnite == EnumUnite.Pied)
                {
                    // metre en pied
                    return dValeur * 3.2808399;
                }

                // metre en centimetre
                else
                {
                    // Any unit not matched above is treated as centimetres, as in the reverse
                    // conversion.
                    return dValeur * 100.0;
                }
            }
            else
                if (eType == EnumTypeUnite.Surface)
            {
                if (eUnite == EnumUnite.Millimetre)
                {
                    return dValeur * (1000.0 * 1000.0);
                }
                else
                    if (eUnite == EnumUnite.Pouce)
                {
                    return dValeur * 1550.00;
                }
                else
                    if (eUnite == EnumUnite.Pied)
                {
                    return dValeur * 10.7639;
                }

                // metre en centimetre
                else
                {
                    return dValeur * (100.0 * 100.0);
                }

            }
            else
            {
                if (eUnite == EnumUnite.Millimetre)
                {
                    return dValeur * (1000.0 * 1000.0 * 1000.0);
                }
                else
                    if (eUnite == EnumUnite.Pouce)
                {
                    return dValeur * 61023.7;
                }
                else
                    if (eUnite == EnumUnite.Pied)
                {
                    return dValeur * 35.314;
                }

                // metre en centimetre
                else
                {
                    return dValeur * (100.0 * 100.0 * 100.0);
                }

            }
        }

        // fonction de gestion des nb apres la virgule
        public short GetNombreChiffreApresVirgule(EnumTypeUnite eType)
        {
            // Angles always show two decimals, whatever angle unit is current.
            if (eType == EnumTypeUnite.Angle)
            {
                return 2;
            }
            var eUnite = GetUniteCourante(eType);
            // Finer units get fewer decimals: 0 for millimetres, 1 for centimetres, 2 for inches,
            // and 3 for feet or any other unit.
            if (eType == EnumTypeUnite.Longueur)
            {
                if (eUnite == EnumUnite.Millimetre)
                {
                    return 0;
                }
                if (eUnite == EnumUnite.Centimetre)
                {
                    return 1;
                }
                if (eUnite == EnumUnite.Pouce)
                {
                    return 2;
                }
                return 3;
            }
            else
                if (eType == EnumTypeUnite.Surface)
            {
                // Surface and volume share one table: 0 decimals for millimetres and centimetres,
                // 1 for inches, and 2 for feet or any other unit.
                if (eUnite == EnumUnite.Millimetre)
                {
                    return 0;
                }
                if (eUnite == EnumUnite.Centimetre)
                {
                    return 0;
                }
                if (eUnite == EnumUnite.Pouce)
                {
                    return 1;
                }
                return 2;
            }
            else
            {
                if (eUnite == EnumUnite.Millimetre)
                {
                    return 0;
                }
                if (eUnite == EnumUnite.Centimetre)
                {
                    return 0;
                }
                if (eUnite == EnumUnite.Pouce)
                {
                    return 1;
                }
                return 2;
            }
        }

        /// <summary>
        /// Converts a metre-based value to the current unit and formats it with the same precisions
        /// as GetNombreChiffreApresVirgule. Those precisions are written out again here, so the two
        /// methods must be changed together. Formatting uses the current culture, unlike
        /// ChiffreSuivantUnite. Any type other than length or surface takes the volume branch.
        /// </summary>
        public string GetNombreFormate(double dValeurEnMetre, EnumTypeUnite eType)
        {
            string sFormat;
            var eUnite = GetUniteCourante(eType);
            if (eType == EnumTypeUnite.Longueur)
            {
                if (eUnite == EnumUnite.Millimetre)
                {
                    // Example: 0.0254 m gives "25" in millimetres and, in inches, 0.0254 ×
                    // 39.3700787 gives "1.00".
                    sFormat = (dValeurEnMetre * 1000).ToString("F0");
                }
                else
                    if (eUnite == EnumUnite.Centimetre)
                {
                    sFormat = (dValeurEnMetre * 100).ToString("F1");
                }
                else
                        if (eUnite == EnumUnite.Pouce)
                {
                    sFormat = (dValeurEnMetre * 39.3700787).ToString("F2");
                }
                else
                            if (eUnite == EnumUnite.Pied)
                {
                    sFormat = (dValeurEnMetre * 3.2808399).ToString("F3");
                }
                else
                                sFormat = dValeurEnMetre.ToString("F3");
            }
            else
                if (eType == EnumTypeUnite.Surface)
            {
                if (eUnite == EnumUnite.Millimetre)
                {
                    // Square metres times 1e6 give square millimetres, and times 1e4 give square
                    // centimetres.
                    sFormat = (dValeurEnMetre * 1000000).ToString("F0");
                }
                else
                    if (eUnite == EnumUnite.Centimetre)
                {
                    sFormat = (dValeurEnMetre * 10000).ToString("F0");
                }
                else
                        if (eUnite == EnumUnite.Pouce)
                {
                    sFormat = (dValeurEnMetre * 1550.0).ToString("F1");
                }
                else
                            if (eUnite == EnumUnite.Pied)
                {
                    sFormat = (dValeurEnMetre * 10.7639).ToString("F2");
                }
                else
                                sFormat = dValeurEnMetre.ToString("F2");
            }
            else
            {
                if (eUnite == EnumUnite.Millimetre)
                {
                    // Cubic metres times 1e9 give cubic millimetres, and times 1e6 give cubic
                    // centimetres.
                    sFormat = (dValeurEnMetre * 1000000000).ToString("F0");
                }
                else
                    if (eUnite == EnumUnite.Centimetre)
                {
                    sFormat = (dValeurEnMetre * 1000000).ToString("F0");
                }
                else
                        if (eUnite == EnumUnite.Pouce)
                {
                    sFormat = (dValeurEnMetre * 61023.7).ToString("F1");
                }
                else
                            if (eUnite == EnumUnite.Pied)
                {
                    sFormat = (dValeurEnMetre * 35.314).ToString("F2");
                }
                else
                                sFormat = dValeurEnMetre.ToString("F2");
            }
            return sFormat;
        }

        /// <summary>
        /// Uses the same precision table as GetNombreFormate but applies no conversion, so the
        /// value must already be in the current unit.
        /// </summary>
        public string GetNombreFormateSansConversion(double dValeur, EnumTypeUnite eType)
        {
            string sFormat;
            var eUnite = GetUniteCourante(eType);
            if (eType == EnumTypeUnite.Longueur)
            {
                if (eUnite == EnumUnite.Millimetre)
                {
                    // Example: 12.6 with millimetres current gives "13".
                    sFormat = (dValeur).ToString("F0");
                }
                else
                    if (eUnite == EnumUnite.Centimetre)
                {
                    sFormat = (dValeur).ToString("F1");
                }
                else
                        if (eUnite == EnumUnite.Pouce)
                {
                    sFormat = (dValeur).ToString("F2");
                }
                else
                            if (eUnite == EnumUnite.Pied)
                {
                    sFormat = (dValeur).ToString("F3");
                }
                else
                                sFormat = dValeur.ToString("F3");
            }
            else
                if (eType == EnumTypeUnite.Surface)
            {
                if (eUnite == EnumUnite.Millimetre)
                {
                    // Surface and volume in millimetres or centimetres show no decimals.
                    sFormat = (dValeur).ToString("F0");
                }
                else
                    if (eUnite == EnumUnite.Centimetre)
                {
                    sFormat = (dValeur).ToString("F0");
                }
                else
                        if (eUnite == EnumUnite.Pouce)
                {
                    sFormat = (dValeur).ToString("F1");
                }
                else
                            if (eUnite == EnumUnite.Pied)
                {
                    sFormat = (dValeur).ToString("F2");
                }
                else
                                sFormat = dValeur.ToString("F2");
            }
            else
            {
                if (eUnite == EnumUnite.Millimetre)
                {
                    sFormat = (dValeur).ToString("F0");
                }
                else
                    if (eUnite == EnumUnite.Centimetre)
                {
                    sFormat = (dValeur).ToString("F0");
                }
                else
                        if (eUnite == EnumUnite.Pouce)
                {
                    sFormat = (dValeur).ToString("F1");
                }
                else
                            if (eUnite == EnumUnite.Pied)
                {
                    sFormat = (dValeur).ToString("F2");
                }
                else
                                sFormat = dValeur.ToString("F2");
            }
            return sFormat;
        }
    }
}
