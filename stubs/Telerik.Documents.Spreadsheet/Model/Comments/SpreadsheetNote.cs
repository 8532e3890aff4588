// Stand-in for Telerik.Windows.Documents.Spreadsheet.Model.Comments.SpreadsheetNote and the worksheet's note
// collection (Telerik Document Processing): the notes (Excel comments) of a sheet, read from NPOI.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Telerik.Windows.Documents.Spreadsheet.Model.Comments
{
    public class SpreadsheetNote
    {
        private readonly IComment m_commentaire;

        internal SpreadsheetNote(IComment commentaire)
        {
            m_commentaire = commentaire;
        }

        internal IComment Commentaire => m_commentaire;

        /// <summary>The cell the note belongs to, where it is now (rows move it).</summary>
        public CellIndex RelatedCellIndex => new CellIndex(m_commentaire.Row, m_commentaire.Column);

        /// <summary>The whole text, lines separated by '\n'.</summary>
        public string Text => m_commentaire.String?.String ?? "";
    }

    /// <summary>
    /// Worksheet.Notes, read anew from the sheet at each enumeration, in row then column order.
    /// </summary>
    public class SpreadsheetNoteCollection : IEnumerable<SpreadsheetNote>
    {
        private readonly Worksheet m_feuille;

        internal SpreadsheetNoteCollection(Worksheet feuille)
        {
            m_feuille = feuille;
        }

        /// <summary>Removes the note and its shape from the sheet.</summary>
        public void Remove(SpreadsheetNote note)
        {
            if (note == null)
            {
                return;
            }
            CellIndex index = note.RelatedCellIndex;
            XSSFCell cellule = (XSSFCell)m_feuille.GetCellule(index.RowIndex, index.ColumnIndex, true);
            cellule.RemoveCellComment();
            m_feuille.NettoyerCellule(cellule);
        }

        public IEnumerator<SpreadsheetNote> GetEnumerator()
        {
            return m_feuille.FeuilleXssf.GetCellComments()
                .OrderBy(kv => kv.Key.Row).ThenBy(kv => kv.Key.Column)
                .Select(kv => new SpreadsheetNote(kv.Value))
                .ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
