// Stand-in for the cell values of Telerik.Windows.Documents.Spreadsheet.Model (Telerik Document Processing):
// ICellValue and its kinds, CellValueType, CellValueFormat and RangePropertyValue, read from and written to
// NPOI cells.
using System;
using System.Globalization;
using System.Threading;
using NPOI.SS.UserModel;

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    public enum CellValueType
    {
        Empty,
        Boolean,
        Number,
        Text,
        Formula,
        Error,
    }

    public interface ICellValue
    {
        CellValueType ValueType { get; }

        /// <summary>The value as the cell shows it with the given number format, in the current culture.</summary>
        string GetValueAsString(CellValueFormat format);
    }

    public sealed class EmptyCellValue : ICellValue
    {
        public static readonly EmptyCellValue EmptyValue = new EmptyCellValue();

        private EmptyCellValue() { }

        public CellValueType ValueType => CellValueType.Empty;

        public string GetValueAsString(CellValueFormat format) => "";
    }

    public sealed class NumberCellValue : ICellValue
    {
        public NumberCellValue(double value) { Value = value; }

        public double Value { get; }

        public CellValueType ValueType => CellValueType.Number;

        // One formatter per thread, made again when the culture changes.
        [ThreadStatic] private static DataFormatter s_formateur;
        [ThreadStatic] private static CultureInfo s_cultureFormateur;

        public string GetValueAsString(CellValueFormat format)
        {
            CellValueFormat formatUtilise = format ?? CellValueFormat.GeneralFormat;
            CultureInfo culture = CultureInfo.CurrentCulture;
            // NPOI's formatter reads back a number it wrote itself with the thread's culture, which fails
            // where the decimal separator is not '.': it runs under the invariant culture and formats in
            // the caller's.
            Thread threadCourant = Thread.CurrentThread;
            try
            {
                threadCourant.CurrentCulture = CultureInfo.InvariantCulture;
                if (s_formateur == null || !Equals(s_cultureFormateur, culture))
                {
                    s_formateur = new DataFormatter(culture);
                    s_cultureFormateur = culture;
                }
                return s_formateur.FormatRawCellContents(Value, formatUtilise.m_iIndex, formatUtilise.FormatString);
            }
            finally
            {
                threadCourant.CurrentCulture = culture;
            }
        }
    }

    public sealed class TextCellValue : ICellValue
    {
        public TextCellValue(string value) { Value = value ?? ""; }

        public string Value { get; }

        public CellValueType ValueType => CellValueType.Text;

        public string GetValueAsString(CellValueFormat format) => Value;
    }

    public sealed class BooleanCellValue : ICellValue
    {
        public BooleanCellValue(bool value) { Value = value; }

        public bool Value { get; }

        public CellValueType ValueType => CellValueType.Boolean;

        public string GetValueAsString(CellValueFormat format) => Value ? "TRUE" : "FALSE";
    }

    public sealed class ErrorCellValue : ICellValue
    {
        public ErrorCellValue(string value) { Value = value ?? ""; }

        /// <summary>The error text, e.g. "#N/A".</summary>
        public string Value { get; }

        public CellValueType ValueType => CellValueType.Error;

        public string GetValueAsString(CellValueFormat format) => Value;
    }

    public sealed class FormulaCellValue : ICellValue
    {
        internal FormulaCellValue(string strFormule, ICellValue valeurResultat)
        {
            Value = strFormule;
            m_valeurResultat = valeurResultat ?? EmptyCellValue.EmptyValue;
        }

        internal readonly ICellValue m_valeurResultat;

        /// <summary>The formula without its leading '='.</summary>
        public string Value { get; }

        public CellValueType ValueType => CellValueType.Formula;

        /// <summary>The formula as typed, with its '='.</summary>
        public string GetValueAsString(CellValueFormat format) => "=" + Value;
    }

    /// <summary>
    /// A number format, as Excel writes it ("General", "0.00", "dd/mm/yyyy"...).
    /// </summary>
    public sealed class CellValueFormat
    {
        public static readonly CellValueFormat GeneralFormat = new CellValueFormat("General");

        // Built-in format number, or -1 for a format of the workbook's own.
        internal readonly int m_iIndex;

        public CellValueFormat(string formatString)
        {
            FormatString = string.IsNullOrEmpty(formatString) ? "General" : formatString;
            m_iIndex = BuiltinFormats.GetBuiltinFormat(FormatString);
        }

        internal CellValueFormat(int iIndex, string formatString)
        {
            FormatString = string.IsNullOrEmpty(formatString) ? "General" : formatString;
            m_iIndex = iIndex;
        }

        public string FormatString { get; }

        internal bool EstTexte => FormatString == "@";
    }

    /// <summary>
    /// A property read from a selection: the value of its first cell.
    /// </summary>
    public sealed class RangePropertyValue<T>
    {
        internal RangePropertyValue(T value) { Value = value; }

        public T Value { get; }
    }

    /// <summary>
    /// Reads and writes ICellValue from and to NPOI cells.
    /// </summary>
    internal static class ConvertisseurValeur
    {
        internal static ICellValue Lire(ICell cellule)
        {
            if (cellule == null)
            {
                return EmptyCellValue.EmptyValue;
            }
            if (cellule.CellType == CellType.Formula)
            {
                return new FormulaCellValue(cellule.CellFormula, LireSimple(cellule, cellule.CachedFormulaResultType));
            }
            return LireSimple(cellule, cellule.CellType);
        }

        private static ICellValue LireSimple(ICell cellule, CellType type)
        {
            switch (type)
            {
                case CellType.Numeric:
                    return new NumberCellValue(cellule.NumericCellValue);
                case CellType.String:
                    string str = cellule.StringCellValue;
                    return string.IsNullOrEmpty(str) ? (ICellValue)EmptyCellValue.EmptyValue : new TextCellValue(str);
                case CellType.Boolean:
                    return new BooleanCellValue(cellule.BooleanCellValue);
                case CellType.Error:
                    return new ErrorCellValue(FormulaError.ForInt(cellule.ErrorCellValue).String);
                default:
                    return EmptyCellValue.EmptyValue;
            }
        }

        /// <summary>
        /// Reads text as a user typing it would: empty clears the cell, "=..." is a formula, a number in
        /// the current culture is a number (unless the cell's format is text "@"), anything else is text.
        /// </summary>
        internal static ICellValue Analyser(string strTexte, CellValueFormat format)
        {
            if (string.IsNullOrEmpty(strTexte))
            {
                return EmptyCellValue.EmptyValue;
            }
            if (format != null && format.EstTexte)
            {
                return new TextCellValue(strTexte);
            }
            if (strTexte.Length > 1 && strTexte[0] == '=')
            {
                return new FormulaCellValue(strTexte.Substring(1), null);
            }
            double dValeur;
            if (double.TryParse(strTexte, NumberStyles.Float, CultureInfo.CurrentCulture, out dValeur) && !double.IsNaN(dValeur) && !double.IsInfinity(dValeur))
            {
                return new NumberCellValue(dValeur);
            }
            return new TextCellValue(strTexte);
        }

        internal static void Ecrire(ICell cellule, ICellValue valeur)
        {
            // A formula cell keeps its formula when NPOI is only given a value: clear it first.
            if (cellule.CellType == CellType.Formula || valeur.ValueType == CellValueType.Empty)
            {
                cellule.SetBlank();
            }
            switch (valeur)
            {
                case NumberCellValue nombre:
                    cellule.SetCellValue(nombre.Value);
                    break;
                case TextCellValue texte:
                    cellule.SetCellValue(texte.Value);
                    break;
                case BooleanCellValue booleen:
                    cellule.SetCellValue(booleen.Value);
                    break;
                case ErrorCellValue erreur:
                    cellule.SetCellErrorValue(FormulaError.ForString(erreur.Value).Code);
                    break;
                case FormulaCellValue formule:
                    try
                    {
                        cellule.SetCellFormula(formule.Value);
                    }
                    catch (Exception)
                    {
                        // Text that only looks like a formula is kept as text.
                        cellule.SetCellValue("=" + formule.Value);
                    }
                    break;
            }
        }
    }
}
