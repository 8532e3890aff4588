/*
 * Static helpers shared by the program: accent stripping, conversion of a value from the current
 * unit into the default unit, and lenient parsing and clamping of text into strings, integers,
 * doubles and decimals. Unit conversion asks the static PontTalteNex bridge for the current unit,
 * so that field must be assigned before UniteCouranteVersDefaut is called. The numeric parsers
 * first turn every '.' and ',' into the current culture's decimal separator. On null or unparsable
 * text they fall back to zero or to a default supplied by the caller instead of throwing.
 * FormatterDate builds a DateTime from a slash-separated date and an optional colon-separated
 * time.
 */
using System;
using VizaLien;

namespace VizaExt
{
    public class Main
    {
        /// <summary>
        /// Shared bridge object; it stays null until assigned elsewhere, and
        /// UniteCouranteVersDefaut calls it without a null check.
        /// </summary>
        static public VizaPont PontTalteNex = null;

        /// <summary>
        /// Retirer accent d'une chaine
        /// </summary>
        /// <param name="strChaine"></param>
        /// <returns></returns>
        public static string RetirerAccent(string strChaine)
        {
            // Only lowercase accented letters are mapped, so uppercase ones such as "É" pass
            // through unchanged. "æ" becomes two letters, so the result can be longer than the
            // input. A null string throws.
            strChaine = strChaine.Replace("à", "a");
            strChaine = strChaine.Replace("á", "a");
            strChaine = strChaine.Replace("â", "a");
            strChaine = strChaine.Replace("ã", "a");
            strChaine = strChaine.Replace("ä", "a");
            strChaine = strChaine.Replace("å", "a");
            strChaine = strChaine.Replace("ð", "a");
            strChaine = strChaine.Replace("æ", "ae");
            strChaine = strChaine.Replace("ç", "c");
            strChaine = strChaine.Replace("è", "e");
            strChaine = strChaine.Replace("é", "e");
            strChaine = strChaine.Replace("ê", "e");
            strChaine = strChaine.Replace("ë", "e");
            strChaine = strChaine.Replace("ì", "i");
            strChaine = strChaine.Replace("í", "i");
            strChaine = strChaine.Replace("î", "i");
            strChaine = strChaine.Replace("ï", "i");
            strChaine = strChaine.Replace("ñ", "n");
            strChaine = strChaine.Replace("ò", "o");
            strChaine = strChaine.Replace("ó", "o");
            strChaine = strChaine.Replace("ô", "o");
            strChaine = strChaine.Replace("õ", "o");
            strChaine = strChaine.Replace("ö", "o");
            strChaine = strChaine.Replace("ø", "o");
            strChaine = strChaine.Replace("ù", "u");
            strChaine = strChaine.Replace("ú", "u");
            strChaine = strChaine.Replace("û", "u");
            strChaine = strChaine.Replace("ü", "u");
            strChaine = strChaine.Replace("ý", "y");
            strChaine = strChaine.Replace("ÿ", "y");
            return strChaine;
        }

        #region Tools
        public static double UniteCouranteVersDefaut(double dValeur, VizaPont.enumTypeUnite eType)
        {
            // The current unit is asked from the bridge on each call, so a change of unit takes
            // effect at once.
            VizaPont.enumUnite eUnite = PontTalteNex.UniteCourante(eType);
            if (eType == VizaPont.enumTypeUnite.ANGLE)
            {
                // Angles end in degrees, as in TalteNex.Unites: radians and grades are converted.
                if (eUnite == VizaPont.enumUnite.RADIAN)
                {
                    // 57.2957795131 is 180/π, so 1.5 radians gives about 85.94 degrees.
                    return dValeur * 57.2957795131;
                }
                else if (eUnite == VizaPont.enumUnite.GRADE)
                {
                    // A full turn is 400 grades, so one grade is 0.9 degree and 100 grades give
                    // 90.
                    return dValeur * 0.9;
                }
                else
                {
                    return dValeur;
                }
            }
            else if (eType == VizaPont.enumTypeUnite.LONGUEUR)
            {
                // Lengths end in metres: 250 cm gives 2.5, 12 inches about 0.3048 and 10 feet
                // about 3.048.
                if (eUnite == VizaPont.enumUnite.CENTIMETRE)
                {
                    return dValeur / 100;
                }
                else if (eUnite == VizaPont.enumUnite.MILLIMETRE)
                {
                    return dValeur / 1000;
                }
                else if (eUnite == VizaPont.enumUnite.POUCE)
                {
                    return dValeur / 39.3700787;
                }
                else if (eUnite == VizaPont.enumUnite.PIED)
                {
                    return dValeur / 3.2808399;
                }
                else
                {
                    return dValeur;
                }
            }
            else if (eType == VizaPont.enumTypeUnite.SURFACE)
            {
                // Surfaces reuse the length unit values and divide by the squared factor: 10000
                // cm², 1550 in² or 10.7639 ft² per square metre, so 5000 cm² gives 0.5.
                if (eUnite == VizaPont.enumUnite.CENTIMETRE)
                {
                    return dValeur / 10000;
                }
                else if (eUnite == VizaPont.enumUnite.MILLIMETRE)
                {
                    return dValeur / 1000000;
                }
                else if (eUnite == VizaPont.enumUnite.POUCE)
                {
                    return dValeur / 1550;
                }
                else if (eUnite == VizaPont.enumUnite.PIED)
                {
                    return dValeur / 10.7639;
                }
                else
                {
                    return dValeur;
                }
            }

            // Any other type lands here and is treated as a volume, divided by the cubed factor:
            // 1e6 cm³ or about 35.314 ft³ per cubic metre, so 2000000 cm³ gives 2.
            if (eUnite == VizaPont.enumUnite.CENTIMETRE)
            {
                return dValeur / 1e6;
            }
            else if (eUnite == VizaPont.enumUnite.MILLIMETRE)
            {
                return dValeur / 1e9;
            }
            else if (eUnite == VizaPont.enumUnite.POUCE)
            {
                return dValeur / 61023.7;
            }
            else if (eUnite == VizaPont.enumUnite.PIED)
            {
                return dValeur / 35.314;
            }
            else
            {
                return dValeur;
            }
        }

        /// <summary>
        /// Limiter la longueur (utilisé par rapport approche)
        /// </summary>
        /// <param name="strChaine"></param>
        /// <param name="iLength"></param>
        /// <returns></returns>
        public static string LimiterString(string strChaine, int iLength, bool bOptionnel)
        {
            // A null string comes back null when the field is optional and as "" otherwise, so a
            // required field is never returned null.
            if (strChaine == null)
            {
                if (bOptionnel)
                {
                    return strChaine;
                }
                else
                {
                    return "";
                }
            }
            else if (strChaine.Length > iLength)
            {
                // A longer string keeps its first iLength characters, so "ABCDEF" with 4 gives
                // "ABCD"; shorter or equal strings come back unchanged.
                return strChaine.Substring(0, iLength);
            }
            else
            {
                return strChaine;
            }
        }

        /// <summary>
        /// Limiter la valeur d'un entier (utilisé par rapport approche)
        /// </summary>
        /// <param name="strChaine"></param>
        /// <param name="iInf"></param>
        /// <param name="siTypeInf"></param>
        /// <param name="iSup"></param>
        /// <param name="siTypeSup"></param>
        /// <param name="strDefault"></param>
        /// <returns></returns>
        public static string LimiterInteger(string strChaine, int iInf, Int16 siTypeInf, int iSup, Int16 siTypeSup, string strDefault)
        {
            if (strChaine != null)
            {
                try
                {
                    int value;
                    int.TryParse(strChaine, out value);
                    // Bound kinds are 0 for no bound, 1 for inclusive and 2 for exclusive, and any
                    // other kind fails the test. Text that does not parse is tested as 0. For
                    // example, "15" with lower 0 kind 1 and upper 10 kind 2 fails 15 < 10 and
                    // returns strDefault.
                    if (siTypeInf == 0 || (siTypeInf == 1 && value >= iInf) || (siTypeInf == 2 && value > iInf))
                    {
                        if (siTypeSup == 0 || (siTypeSup == 1 && value <= iSup) || (siTypeSup == 2 && value < iSup))
                        {
                            // The input text itself is returned, not a reformatted number, so
                            // "007" stays "007".
                            return strChaine;
                        }
                    }
                }
                catch (Exception) { }
            }
            return strDefault;
        }

        /// <summary>
        /// Donner une valeur double à partir d'une chaine (utilisé par rapport approche)
        /// </summary>
        /// <param name="strChaine"></param>
        /// <returns></returns>
        public static double DonnerDouble(string strChaine)
        {
            if (strChaine != null)
            {
                try
                {
                    string strComma = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                    // Both '.' and ',' become the current separator, so "3.5" and "3,5" both give
                    // 3.5. A string holding both marks, such as "1,234.5", then has two separators
                    // and yields 0.
                    strChaine = strChaine.Replace(".", strComma);
                    strChaine = strChaine.Replace(",", strComma);
                    double value;
                    double.TryParse(strChaine, out value);
                    // When TryParse fails it leaves value at 0, so unparsable text gives the same
                    // 0 as a null input.
                    return value;
                }
                catch (Exception) { }
            }
            return 0;
        }

        /// <summary>
        /// Donner une valeur décimal à partir d'une chaine (utilisé par rapport approche)
        /// </summary>
        /// <param name="strChaine"></param>
        /// <returns></returns>
        public static decimal DonnerDecimal(string strChaine)
        {
            if (strChaine != null)
            {
                try
                {
                    // Same normalization as DonnerDouble; text that does not parse gives 0m.
                    string strComma = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                    strChaine = strChaine.Replace(".", strComma);
                    strChaine = strChaine.Replace(",", strComma);
                    decimal value;
                    decimal.TryParse(strChaine, out value);
                    return value;
                }
                catch (Exception) { }
            }
            return 0;
        }


        /// <summary>
        /// Limiter la valeur d'un decimal (utilisé par rapport approche)
        /// </summary>
        /// <param name="strChaine"></param>
        /// <param name="dInf"></param>
        /// <param name="siTypeInf"></param>
        /// <param name="dSup"></param>
        /// <param name="siTypeSup"></param>
        /// <param name="iFractionDigit"></param>
        /// <param name="iTotalDigit"></param>
        /// <param name="decDefault"></param>
        /// <returns></returns>
        public static decimal LimiterDecimal(string strChaine, double dInf, Int16 siTypeInf, double dSup, Int16 siTypeSup, int iFractionDigit, int iTotalDigit, decimal decDefault)
        {
            if (strChaine != null)
            {
                try
                {
                    string strComma = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                    strChaine = strChaine.Replace(".", strComma);
                    strChaine = strChaine.Replace(",", strComma);
                    double value;
                    // The range is checked on this double value, while the returned result is
                    // parsed again from the truncated text further down.
                    double.TryParse(strChaine, out value);

                    // Same bound kinds as LimiterInteger (0 none, 1 inclusive, 2 exclusive); a
                    // value outside the range returns decDefault.
                    if (siTypeInf == 0 || (siTypeInf == 1 && value >= dInf) || (siTypeInf == 2 && value > dInf))
                    {
                        if (siTypeSup == 0 || (siTypeSup == 1 && value <= dSup) || (siTypeSup == 2 && value < dSup))
                        {
                            if (iFractionDigit > -1)
                            {
                                // Digits after the separator are cut to iFractionDigit, not
                                // rounded: "3.14159" with 2 keeps "3.14" with the culture's
                                // separator. With 0 the separator stays at the end, and that text
                                // still parses.
                                int iPos = strChaine.LastIndexOf(strComma);
                                if (iPos > -1 && strChaine.Length - iPos > iFractionDigit + 1)
                                {
                                    strChaine = strChaine.Substring(0, iPos + iFractionDigit + 1);
                                }
                            }

                            if (iTotalDigit > 0)
                            {
                                int iPos = strChaine.LastIndexOf(strComma);
                                // While a separator remains, the last character is dropped until
                                // the length without the separator is at most iTotalDigit:
                                // "123.456" with 4 becomes "123.45" and then "123.4". A minus sign
                                // counts as one of the characters.
                                while (iPos > -1 && strChaine.Length - 1 > iTotalDigit)
                                {
                                    strChaine = strChaine.Substring(0, strChaine.Length - 1);
                                    iPos = strChaine.LastIndexOf(strComma);
                                }

                                // Once no separator is left, the leftmost characters are dropped
                                // instead. "12345.6" with 3 loses "6", then ".", and "12345" is
                                // cut to its last three characters, "345".
                                if (iPos == -1 && strChaine.Length > iTotalDigit)
                                {
                                    strChaine = strChaine.Substring(strChaine.Length - iTotalDigit);
                                }
                            }

                            try
                            {
                                decimal decValue;
                                decimal.TryParse(strChaine, out decValue);
                                // A truncated string that fails to parse yields 0, not decDefault.
                                return decValue;
                            }
                            catch (Exception) { }
                        }
                    }
                }
                catch (Exception) { }
            }
            return decDefault;
        }

        /// <summary>
        /// Limiter la valeur d'un double (utilisé par rapport approche)
        /// </summary>
        /// <param name="strChaine"></param>
        /// <param name="dInf"></param>
        /// <param name="siTypeInf"></param>
        /// <param name="dSup"></param>
        /// <param name="siTypeSup"></param>
        /// <param name="iFractionDigit"></param>
        /// <param name="iTotalDigit"></param>
        /// <param name="dDefault"></param>
        /// <returns></returns>
        public static double LimiterDouble(string strChaine, double dInf, Int16 siTypeInf, double dSup, Int16 siTypeSup, int iFractionDigit, int iTotalDigit, double dDefault)
        {
            // Follows LimiterDecimal step for step, with the same bound kinds and fraction and
            // total digit rules, but returns a double.
            if (strChaine != null)
            {
                try
                {
                    string strComma = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                    strChaine = strChaine.Replace(".", strComma);
                    strChaine = strChaine.Replace(",", strComma);
                    double value;
                    double.TryParse(strChaine, out value);

                    if (siTypeInf == 0 || (siTypeInf == 1 && value >= dInf) || (siTypeInf == 2 && value > dInf))
                    {
                        if (siTypeSup == 0 || (siTypeSup == 1 && value <= dSup) || (siTypeSup == 2 && value < dSup))
                        {
                            if (iFractionDigit > -1)
                            {
                                int iPos = strChaine.LastIndexOf(strComma);
                                if (iPos > -1 && strChaine.Length - iPos > iFractionDigit + 1)
                                {
                                    strChaine = strChaine.Substring(0, iPos + iFractionDigit + 1);
                                }
                            }

                            if (iTotalDigit > 0)
                            {
                                int iPos = strChaine.LastIndexOf(strComma);
                                while (iPos > -1 && strChaine.Length - 1 > iTotalDigit)
                                {
                                    strChaine = strChaine.Substring(0, strChaine.Length - 1);
                                    iPos = strChaine.LastIndexOf(strComma);
                                }

                                if (iPos == -1 && strChaine.Length > iTotalDigit)
                                {
                                    strChaine = strChaine.Substring(strChaine.Length - iTotalDigit);
                                }
                            }

                            try
                            {
                                // value is parsed again from the truncated text, so "3.14159" with
                                // 2 fraction digits returns 3.14 rather than the value that was
                                // range-checked; a failed parse gives 0.
                                double.TryParse(strChaine, out value);
                                return value;
                            }
                            catch (Exception) { }
                        }
                    }
                }
                catch (Exception) { }
            }
            return dDefault;
        }

        /// <summary>
        /// Valide les chaînes de date et heure passées en argument.
        /// Retourne une date valide en cas de succès (true), date vide sinon (false).
        /// Comme pour les TryParse, le compilateur ne râle pas si la date out est utilisée sans pré-allocation.
        /// </summary>
        /// <param name="strDate"></param>
        /// <param name="strHeure"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public static bool FormatterDate(string strDate, string strHeure, out DateTime date)
        {
            try
            {
                // Test de la longueur de chacune des chaînes passées en arguments (utilisation de DatePicker.SelectedDateFormat = DatePickerFormat.Short)
                if (strDate != null && strDate.Length == 10)
                {
                    // The parts are read as month, day and year (part 0, 1 and 2). Because the
                    // whole string must be 10 characters long, a one-digit month or day without a
                    // leading zero fails the length test and returns false.
                    string[] jmatab = strDate.Split('/');

                    if (jmatab != null && jmatab.Length == 3)
                    {
                        // A time that is null, not 8 characters long or not in three parts is
                        // ignored, and the date is built at midnight instead.
                        if (strHeure != null && strHeure.Length == 8)
                        {
                            string[] hmstab = strHeure.Split(':');

                            if (hmstab != null && hmstab.Length == 3)
                            {
                                int an, mois, jour, heure, minute, seconde;

                                // OK, just in case qu'il y aurait une patouille dans la date et/ou l'heure...
                                int.TryParse(jmatab[2], out an);
                                int.TryParse(jmatab[0], out mois);
                                int.TryParse(jmatab[1], out jour);
                                int.TryParse(hmstab[0], out heure);
                                int.TryParse(hmstab[1], out minute);
                                int.TryParse(hmstab[2], out seconde);
                                // Out-of-range parts, including any part that failed to parse and
                                // became 0, make the DateTime constructor throw. The catch then
                                // returns false with a default date, without retrying the date
                                // alone.
                                date = new DateTime(an, mois, jour, heure, minute, seconde);

                                return true;
                            }
                        }

                        int an2, mois2, jour2;
                        int.TryParse(jmatab[2], out an2);
                        int.TryParse(jmatab[0], out mois2);
                        int.TryParse(jmatab[1], out jour2);
                        date = new DateTime(an2, mois2, jour2);

                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }

            // date is assigned on every failure path because an out parameter must be set before
            // returning; new DateTime() equals DateTime.MinValue.
            date = new DateTime();
            return false;
        }

        #endregion
    }
}
