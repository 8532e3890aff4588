// Stand-in for CellBorders, CellBorder and CellBorderStyle of Telerik.Windows.Documents.Spreadsheet.Model.Styles
// (Telerik Document Processing): the four borders of a cell, mapped to NPOI's border styles.
using System.Drawing;
using NPOI.SS.UserModel;

namespace Telerik.Windows.Documents.Spreadsheet.Model.Styles
{
    /// <summary>Line styles of a border, those Excel (and NPOI) know.</summary>
    public enum CellBorderStyle
    {
        None = BorderStyle.None,
        Thin = BorderStyle.Thin,
        Medium = BorderStyle.Medium,
        Dashed = BorderStyle.Dashed,
        Dotted = BorderStyle.Dotted,
        Thick = BorderStyle.Thick,
        Double = BorderStyle.Double,
        Hair = BorderStyle.Hair,
        MediumDashed = BorderStyle.MediumDashed,
        DashDot = BorderStyle.DashDot,
        MediumDashDot = BorderStyle.MediumDashDot,
        DashDotDot = BorderStyle.DashDotDot,
        MediumDashDotDot = BorderStyle.MediumDashDotDot,
        SlantedDashDot = BorderStyle.SlantedDashDot,
    }

    /// <summary>
    /// One border. Its colour is null where the cell's own colour is kept: the façade writes the style
    /// only.
    /// </summary>
    public class CellBorder
    {
        public CellBorder(CellBorderStyle style, Color? color)
        {
            Style = style;
            Color = color;
        }

        public CellBorderStyle Style { get; }

        public Color? Color { get; }
    }

    public class CellBorders
    {
        internal CellBorders(CellBorder left, CellBorder top, CellBorder right, CellBorder bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public CellBorder Left { get; set; }

        public CellBorder Top { get; set; }

        public CellBorder Right { get; set; }

        public CellBorder Bottom { get; set; }
    }
}
