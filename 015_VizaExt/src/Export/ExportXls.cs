/*
 * Fills an Excel workbook (.xlsx or .xlsm) with values computed through the Main.PontTalteNex
 * bridge and saves the result to a new file. Exporter imports the workbook, detects its decimal
 * separator and opens a calculation-parameter handle. Sheet by sheet, it reads row numbers from
 * the note on A1 and expands each listed row into one row per data item or object, through
 * RechercherMarqueurLigne, then TraiterTableauObjet or TraiterTableauData, then
 * CalculerTableauCellule and LancerAnalyse. Finally it replaces the #TAG# cells anywhere else on
 * the sheet. The handle and the separator fields are set inside Exporter, and every helper reads
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Security.Principal;

using VizaLien;

using Telerik.Windows.Documents.Spreadsheet.Core;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.PropertySystem;
using Telerik.Windows.Documents.Spreadsheet.Model.Styles;
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Telerik.Windows.Documents.Spreadsheet.Expressions.Functions;
using Telerik.Windows.Documents.Spreadsheet.Expressions;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsm;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace VizaExt.Export
{
    public class ExportXls
    {
        // filtres d'export
        private readonly bool m_bPiecesLiees;
        /// <summary>
        /// Forwarded to InitCalculParam only when m_siTypeData is 0. It is always forwarded to the
        /// two GetListe… calls.
        /// </summary>
        private readonly bool m_bAvecExterieur;
        /// <summary>
        /// When true, TraiterTableauData skips PIECE items whose GetNomPieceCible is not empty in
        /// tables of type PIECE. No row is computed for such items.
        /// </summary>
        private readonly bool m_bSuppLignesPiecesCorresDim;
        /// <summary>
        /// Contour label given to InitCalculParam. When m_siTypeData is non-zero, an empty string
        /// is passed instead.
        /// </summary>
        private readonly string m_strLibelleContour;
        /// <summary>
        /// Sorting flag forwarded unchanged to GetListeExcelDecompositionObjets and
        /// GetListeExcelPortionsPiece.
        /// </summary>
        private readonly bool m_bTrierParZone;
        /// <summary>
        /// Root handle that, together with m_siTypeData, selects which items the table lists are
        /// built from.
        /// </summary>
        private nint m_dataItemOuZone;
        private short m_siTypeData; // TYPE_DATA ou TYPE_ZONE
        /// <summary>
        /// Handle returned by InitCalculParam in Exporter. Every CalculParam… call uses it, so no
        /// helper may run before Exporter has set it.
        /// </summary>
        private nint m_intptrParametes;
        /// <summary>
        /// Separator written into numeric results. The code assumes the bridge returns numbers with
        /// '.', and each numeric result has '.' replaced by this character. It starts as ',' and
        /// Exporter overwrites it by probing the first sheet.
        /// </summary>
        private char m_charSepDec;
        /// <summary>
        /// Progress callback. Exporter passes it the same step value on every call, not a running
        /// total.
        /// </summary>
        private VizaLien.VizaPont.CallBackDelegate3 m_delegateProgressBar;



        /// <summary>
        /// Only stores the settings. Nothing is read from the workbook or the bridge until Exporter
        /// is called.
        /// </summary>
        public ExportXls(nint dataItemOuZone, short siTypeData, bool bPiecesLiees, bool bAvecExterieur, string strLibelleContour, bool bTrieZone, bool bSuppLgnRegroup, VizaPont.CallBackDelegate3 delegateProgressBar)
        {
            m_bPiecesLiees = bPiecesLiees;
            m_bAvecExterieur = bAvecExterieur;
            m_bSuppLignesPiecesCorresDim = bSuppLgnRegroup;
            m_strLibelleContour = strLibelleContour;
            m_bTrierParZone = bTrieZone;

            m_dataItemOuZone = dataItemOuZone;
            m_siTypeData = siTypeData;

            // Kept as ',' when the workbook has no worksheet, because the separator probe in
            // Exporter is then skipped.
            m_charSepDec = ',';
            m_delegateProgressBar = delegateProgressBar;
        }


        /// <summary>
        /// Returns true once the output file is written. It returns false after showing a message
        /// box in three cases: a model extension other than .xlsx or .xlsm, a failure to delete an
        /// existing output file, or any exception during processing. bOuvrir makes it hand the
        /// saved path to Process.Start after saving.
        /// </summary>
        public bool Exporter(string strOpenModele, string strTheFile, bool bOuvrir)
        {
            // The extension is lower-cased, so ".XLSM" or ".Xlsx" are accepted and select the same
            // provider as their lower-case forms.
            string str = Path.GetExtension(strOpenModele).ToLower();
            if (str != ".xlsx" && str != ".xlsm")
                {
                System.Windows.Forms.MessageBox.Show("Format du modèle incorrect", "Viz'All error (Export ExportXls)");
                return false;
            }

            try
            {
                // Any previous output is removed first. If the delete fails, the method stops
                // before the model is even opened.
                if (File.Exists(strTheFile))
                {
                    File.Delete(strTheFile);
                }
            }
            catch (Exception exceptionDel)
            {
                System.Windows.Forms.MessageBox.Show("Delete file error\n\n" + exceptionDel.Message, "Viz'All exception (Export ExportXls)");
                return false;
            }
            
            // Création du stream à partir du fichier modèle
            try
            {
                // The model stream stays open until the export, the optional launch and the return
                // are done, because the using block encloses all of them.
                using (Stream stream = new FileStream(strOpenModele, FileMode.Open))
                {

                    IWorkbookFormatProvider provider;
                    // The same provider object is used for the import and the export, so a
                    // macro-enabled model is saved in the macro-enabled format.
                    if (str == ".xlsm")
                    {
                        provider = new XlsmFormatProvider();
                    } 
                    else
                    {
                        provider = new XlsxFormatProvider();
                    }
                        
                    Workbook workbook = provider.Import(stream);
                    // Importer en empêchant le recaclcul et l'ajout to undo history
                    using (new UpdateScope(new Action(workbook.SuspendLayoutUpdate), new Action(workbook.ResumeLayoutUpdate)))
                    {
                        // Layout updates are suspended and undo history is disabled for all the
                        // edits and for the export. Each UpdateScope restores its setting when
                        // disposed, including when an exception leaves the block.
                        using (new UpdateScope(() => workbook.History.IsEnabled = false, () => workbook.History.IsEnabled = true))
                        {
                            // There are three progress calls per sheet and three fixed calls, so
                            // each call carries 100 / (3 × sheets + 3). With 2 sheets, 100 / 9 ≈
                            // 11.1, cast to the short 11.
                            double dFacteurProgression = (double)100 / (3 * workbook.Worksheets.Count() + 3);
                            m_delegateProgressBar((short)dFacteurProgression);
                            // Rechercher le séparateur décimal en fonction des options régionales
                            Worksheet sheetInit = workbook.Worksheets.FirstOrDefault();
                            if (sheetInit != null)
                            {
                                // Probes the decimal separator at row index 98, column index 25 of
                                // the first sheet. It writes 1.5, reads it back as displayed text
                                // using that cell's format, then puts the previous value back.
                                // "1,5" yields ',' and "1.5" yields '.'. A format that shows a
                                // single character, such as "2", falls back to ','.
                                CellSelection firstSelection = sheetInit.Cells[98, 25];
                                ICellValue cellValueOld = firstSelection.GetValue().Value;
                                firstSelection.SetValue(1.5);

                                CellValueFormat formatVal = firstSelection.GetFormat().Value;
                                string strVal1_5 = firstSelection.GetValue().Value.GetValueAsString(formatVal);
                                firstSelection.SetValue(cellValueOld);
                                if (strVal1_5.Length > 1)
                                {
                                    m_charSepDec = strVal1_5[1];
                                } 
                                else
                                {
                                    m_charSepDec = ','; 
                                }
                            }
                            // A non-zero data type disables the exterior option and passes an
                            // empty contour label. A zero type uses the constructor's exterior and
                            // label settings.
                            if (m_siTypeData != 0)
                            {
                                m_intptrParametes = Main.PontTalteNex.InitCalculParam(true, m_bPiecesLiees, false, "", true);
                            } 
                            else
                            {
                                m_intptrParametes = Main.PontTalteNex.InitCalculParam(true, m_bPiecesLiees, m_bAvecExterieur, m_strLibelleContour, true);
                            }
                            m_delegateProgressBar((short)dFacteurProgression);

                            // Lister les porteurs de repères de chaque feuille
                            foreach (Worksheet sheet in workbook.Worksheets)
                            {
                                // Commentaire de la cellule A1
                                CellIndex A1CellIndex = new CellIndex(0, 0);
                                // SingleOrDefault throws if A1 carries more than one note. The
                                // outer catch then reports it as a generic error and the export
                                // returns false.
                                SpreadsheetNote A1Note = sheet.Notes.SingleOrDefault(c => c.RelatedCellIndex == A1CellIndex);
                                List<int> intArrayIDSuppl = new List<int>();
                                if (A1Note != null)
                                {
                                    // Each note line must look like KEY(numbers), with numbers
                                    // separated by commas or semicolons; the key is matched
                                    // case-insensitively. For example, "PIECE(5;12)" adds the
                                    // pairs (PIECE, 5) and (PIECE, 12). Keys missing from
                                    // TypeMapping, lines that do not match, and numbers that fail
                                    // to parse or are not positive are all ignored.
                                    string[] afterSplit = A1Note.Text.Split('\n');
                                    foreach (string line in afterSplit)
                                    {
                                        if (string.IsNullOrWhiteSpace(line)) continue;

                                        var match = System.Text.RegularExpressions.Regex.Match(line, @"^\s*([A-Z]+)\s*\(([\d,;\s]+)\)\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                                        if (match.Success)
                                        {
                                            string key = match.Groups[1].Value.Trim();
                                            string values = match.Groups[2].Value;
                                            if (TypeMapping.TryGetValue(key, out var iType))
                                            {
                                                var validNumbers = values
                                                    .Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                                                    .Select(n => long.TryParse(n.Trim(), out long parsed) ? parsed : -1)
                                                    .Where(num => num > 0);

                                                foreach (long number in validNumbers)
                                                {
                                                    // The list is flat and alternates type and row:
                                                    // [type, row, type, row, …]. The loop below consumes
                                                    // it two entries at a time.
                                                    intArrayIDSuppl.Add((int)iType);
                                                    intArrayIDSuppl.Add((int)number);
                                                }
                                            }
                                        }

                                    }
                                }
                                

                                m_delegateProgressBar((short)dFacteurProgression);
                                
                                // Traiter les tags de lignes
                                if (intArrayIDSuppl.Count > 0)
                                {
                                    // The A1 note is removed only when at least one valid pair was
                                    // read. A note with no usable line stays in the saved file.
                                    sheet.Notes.Remove(A1Note);      // On supprime le commentaire A1 bidon
                                    // Pairs are handled in note order. Each row number is 1-based,
                                    // and the -1 passed below turns it into the 0-based index used
                                    // by the sheet.
                                    while (intArrayIDSuppl.Count > 1)
                                    {
                                        // On a un tableau de tags à remplir à partir d'une ligne de la feuille courante
                                        int iType = intArrayIDSuppl[0];
                                        int iValeur = intArrayIDSuppl[1];
                                        
                                        List<StructUnTag> tagsLigne = new List<StructUnTag>();
                                        List<StructFiltre> marqueursFiltres = new List<StructFiltre>();
                                        List<StructRegroupement> marqueursGroupes = new List<StructRegroupement>();
                                        // Collects the tags of that row. It also collects the
                                        // filters and groupings declared in the notes of its
                                        // tagged cells; RechercherMarqueurLigne removes each note
                                        // it recognises.
                                        RechercherMarqueurLigne(sheet, iValeur - 1, tagsLigne, marqueursFiltres, marqueursGroupes);
                                        int iNbLigneInserees = 0;
                                        // A listed row without any #TAG# longer than two
                                        // characters is left untouched and inserts nothing.
                                        if (tagsLigne.Count > 0)
                                        {
                                            switch (iType)
                                            {
                                                // POINT, OUVERTURE and MUR rows are expanded one row
                                                // per object of each data item. Every other type is
                                                // expanded one row per item or portion.
                                                case (int)VizaPont.enumTypeObjet.POINT:
                                                case (int)VizaPont.enumTypeObjet.OUVERTURE:
                                                case (int)VizaPont.enumTypeObjet.MUR:
                                                    iNbLigneInserees = TraiterTableauObjet(sheet, iType, iValeur - 1, tagsLigne, marqueursFiltres, marqueursGroupes);
                                                    break;
                                                default:
                                                    iNbLigneInserees = TraiterTableauData(sheet, iType, iValeur - 1, tagsLigne, marqueursFiltres, marqueursGroupes);
                                                    break;
                                            }
                                        }
                                        // The handled pair is removed before the shift below, so
                                        // that only the rows still pending are adjusted.
                                        intArrayIDSuppl.RemoveAt(1);
                                        intArrayIDSuppl.RemoveAt(0);
                                        // The extra ++i makes the loop visit only the odd
                                        // positions, which hold the row numbers (i goes 0→1, then
                                        // 2→3, and so on). Only rows below the handled one move.
                                        // Example: pairs for rows 5 and 12 where the table at row
                                        // 5 inserted 3 rows leave row 12 as 15. A net count of
                                        // zero or less shifts nothing.
                                        if (iNbLigneInserees > 0)
                                        {
                                            for (int i = 0; i < intArrayIDSuppl.Count; i++)
                                            {
                                                ++i;
                                                if (i >= intArrayIDSuppl.Count) break;

                                                int iAutreIndex = intArrayIDSuppl[i];
                                                if (iAutreIndex <= iValeur) continue;

                                                intArrayIDSuppl[i] = iAutreIndex + iNbLigneInserees;
                                            }
                                        }
                                    }
                                }
                                
                                m_delegateProgressBar((short)dFacteurProgression);
                                
                                
                                // traiter les tags éventuels hors tableau pour les informations générales: initialiser les tags d'abord
                                List<StructUnTag> tagsFeuille = new List<StructUnTag>();
                                // The sheet-wide scan runs after all tables of this sheet are
                                // expanded. It therefore reads table rows that have already been
                                // substituted or cleared.
                                RechercherMarqueurFeuille(sheet, tagsFeuille);
                                // les calculer ensuite
                                for (int i = 0; i < tagsFeuille.Count; i++)
                                {
                                    StructUnTag structTag = tagsFeuille[i];
                                    CellSelection selection = sheet.Cells[structTag.m_iIndexLigne, structTag.m_iIndexColonne];
                                    CellValueFormat celValFormat = selection.GetFormat().Value;
                                    string strString = selection.GetValue().Value.GetValueAsString(celValFormat);
                                    bool bChampIsolee = false;
                                    // An isolated field is a cell whose whole text is "#TAG#",
                                    // compared ignoring case. The computed value then replaces the
                                    // cell, instead of being spliced into surrounding text.
                                    if (structTag.m_strListTag.Count() == 1 && string.Compare("#" + structTag.m_strListTag.First() + "#", structTag.m_strChampOrigine, true) == 0)
                                    {
                                        // Un champ est isolé dans la cellule
                                        bChampIsolee = true;
                                        // A null data-item handle asks for a value that does not
                                        // depend on any item. A null result leaves the cell as it
                                        // was.
                                        string strVal = Main.PontTalteNex.CalculParamData(m_intptrParametes, (nint)0, false, structTag.m_strListTag.First());
                                        if (strVal != null)
                                        {
                                            // The separator is swapped only when the cell
                                            // currently holds a Number. Any other cell type
                                            // receives the bridge string unchanged.
                                            if (selection.GetValue().Value.ValueType == CellValueType.Number) //Double
                                            {
                                                strVal = strVal.Replace('.', m_charSepDec);  // domage qu'on ne puisse pas calculer le format en fonction du style origine...
                                            }
                                            selection.SetValue(strVal);
                                        }
                                    }
                                    if (!bChampIsolee)
                                    {
                                        // For mixed text, each tag is replaced inside the cell
                                        // text. The type check reads CalculParamGetType right
                                        // after CalculParamData, so it describes the tag just
                                        // computed. A tag whose value is null stays in the text as
                                        // "#TAG#".
                                        if (structTag.m_strListTag.Count() > 0)
                                        {
                                            foreach (string strTagCelCourante in structTag.m_strListTag)
                                            {
                                                string strValCel = Main.PontTalteNex.CalculParamData(m_intptrParametes, (nint)0, false, strTagCelCourante);
                                                if (strValCel != null)
                                                {
                                                    VizaPont.enumTypeParam eTypeVrai = Main.PontTalteNex.CalculParamGetType(m_intptrParametes);
                                                    if (eTypeVrai == VizaPont.enumTypeParam.ENTIER || eTypeVrai == VizaPont.enumTypeParam.DECIMAL)
                                                    {
                                                        // Type numérique ou surface ou volume
                                                        strValCel = strValCel.Replace('.', m_charSepDec);  // domage qu'on ne puisse pas calculer le format en fonction du style origine...
                                                    }
                                                    string strSearchTag = "#" + strTagCelCourante + "#";
                                                    strString = strString.Replace(strSearchTag, strValCel);
                                                }
                                            }
                                            selection.SetValue(strString);
                                        }
                                    }
                                    // Traitement des valeurs selon une liste d'ID spéciaux
                                    AnalyseIDSpeciaux(structTag, selection);
                                }

                                m_delegateProgressBar((short)dFacteurProgression);
                            }
                            // Enregistrer le workbook dans le nouveau fichier
                            using (Stream stream1 = new FileStream(strTheFile, FileMode.Create))
                            {
                                provider.Export(workbook, stream1);
                            }


                            m_delegateProgressBar((short)dFacteurProgression);
                        }
                    }
                    
                    if (bOuvrir)
                    {
                        System.Diagnostics.Process.Start(strTheFile);
                    }
                    return true;
                }
            }
            catch (Exception exceptGen)
            {
                System.Windows.Forms.MessageBox.Show("Generic Error\n\n" + exceptGen.Message, "Viz'All exception (Export ExportXls)");
            }
            return false;
        }

        /// <summary>
        /// Scans every cell of the sheet, row by row, for a '#'. For each cell it builds one
        /// StructUnTag listing the distinct names found between pairs of '#'. Only names longer
        /// than two characters count: in "x #NOM# - #ID#" only NOM is kept. Two adjacent '#' end
        /// the parsing of that cell. Any exception is swallowed, and the tags gathered before it
        /// remain in arrayTag.
        /// </summary>
        private void RechercherMarqueurFeuille(Worksheet sheet, List<StructUnTag> arrayTag)
        {
            try
            { 
                FindOptions findOptions = new FindOptions()
                {
                    StartCell = new WorksheetCellIndex(sheet, 0, 0),// Rechercher sur toute la feuille
                    FindBy = FindBy.Rows,
                    FindIn = FindInContentType.Values, 
                    FindWhat = "#",
                    FindWithin = FindWithin.Sheet,
                };
                IEnumerable<FindResult> resultsIterator = sheet.FindAll(findOptions);

                foreach (var find in resultsIterator)
                {
                    int iLigne = find.FoundCell.CellIndex.RowIndex;
                    int iColonne = find.FoundCell.CellIndex.ColumnIndex;
                    if (iColonne > -1 && iLigne > -1)
                    {
                        string strVal = find.ResultValue;
                        StructUnTag? curTag = null;
                        int indexDeb = strVal.IndexOf('#');
                        while (indexDeb > -1)
                        {
                            int indexFin = strVal.IndexOf('#', indexDeb + 1);
                            if (indexFin > indexDeb + 1)
                            {
                                string strCurTag = strVal.Substring(indexDeb + 1, indexFin - indexDeb - 1);
                                if (strCurTag.Length > 2)
                                {
                                    if (curTag == null)
                                    {
                                        curTag = new StructUnTag();
                                        curTag.m_iIndexLigne = iLigne;
                                        curTag.m_iIndexColonne = iColonne;
                                        // -1 marks an ordinary tag. A recognised "vide"/"empty"
                                        // note line changes it to 0 further down.
                                        curTag.m_siTypeIDSpecial = -1;
                                        curTag.m_strChampOrigine = strVal;
                                        arrayTag.Add(curTag);
                                    }
                                    if (curTag.m_strListTag.IndexOf(strCurTag) < 0)
                                    {
                                        curTag.m_strListTag.Add(strCurTag);
                                    }
                                }
                                // Parsing continues after the closing '#'. That '#' is therefore
                                // never reused as the opening of the next tag.
                                strVal = strVal.Substring(indexFin + 1);
                                indexDeb = strVal.IndexOf('#');
                            }
                            else
                            {
                                indexDeb = -1;
                            }
                        }
                        // The cell's note is read line by line with no filter or grouping list, so
                        // only "vide"/"empty" lines are recognised here. The note is removed only
                        // when such a line exists, and that line also flags the tag as special.
                        if (curTag != null)
                        {
                            // Traiter les marqueurs de la celule Note propriétaire
                            SpreadsheetNote curCel = sheet.Notes.SingleOrDefault(c => c.RelatedCellIndex == find.FoundCell.CellIndex);
                            if (curCel != null)
                            {
                                string strNote = curCel.Text;
                                bool bRemoveCurCell = false;
                                indexDeb = strNote.IndexOf("\n");
                                List<int> intArrayIDSuppl = new List<int>();
                                while (indexDeb > -1)
                                {
                                    if (AnalyseNoteCellule(iColonne, strNote.Substring(0, indexDeb), null, null, intArrayIDSuppl))
                                    {
                                        bRemoveCurCell = true;
                                    }
                                    strNote = strNote.Substring(indexDeb + 1);
                                    indexDeb = strNote.IndexOf("\n");
                                }
                                if (!string.IsNullOrEmpty(strNote))
                                {
                                    if (AnalyseNoteCellule(iColonne, strNote, null, null, intArrayIDSuppl))
                                    {
                                        bRemoveCurCell = true;
                                    }
                                }
                                if (bRemoveCurCell)
                                {
                                    sheet.Notes.Remove(curCel);
                                }

                                if (intArrayIDSuppl.Count > 0)
                                {
                                    curTag.m_siTypeIDSpecial = 0;
                                }
                            }
                        }
                    }
                }
                
            } 
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Interprets one note line and returns true when it recognises it. The line is trimmed
        /// first. Filters are tried first, when a filter list is given: '=' gives type 0, '&gt;'
        /// type 1, "&lt;&gt;" type 3, and any other '&lt;' type 2. The operand is the rest of the
        /// line: "&gt;10" gives type 1 with "10", and "&lt;&gt;BOIS" gives type 3 with "BOIS".
        /// Whole-line grouping keywords come next, ignoring case, and "vide"/"empty" is tried last.
        /// </summary>
        private bool AnalyseNoteCellule(int colIndex, string strTexte, List<StructFiltre>? filtres, List<StructRegroupement>? groupes, List<int> intArrayIDSuppl)
        {
            if (!string.IsNullOrEmpty(strTexte))
            {
                strTexte = strTexte.Trim();
                if (strTexte.Length > 0)
                {
                    if (filtres != null)
                    {
                        // With a filter list present, a line starting with '=', '>' or '<' always
                        // becomes a filter, so it can never reach the grouping or "vide" checks.
                        char ch = strTexte[0];
                        if (ch == '=')
                        {
                            StructFiltre struFiltre = new StructFiltre();
                            struFiltre.m_iIndexColonne = colIndex;
                            struFiltre.m_siType = 0;
                            struFiltre.m_strVal = strTexte.Substring(1);
                            filtres.Add(struFiltre);
                            return true;
                        } 
                        else if (ch == '>')
                        {
                            StructFiltre struFiltre = new StructFiltre();
                            struFiltre.m_iIndexColonne = colIndex;
                            struFiltre.m_siType = 1;
                            struFiltre.m_strVal = strTexte.Substring(1);
                            filtres.Add(struFiltre);
                            return true;
                        }
                        else if (ch == '<')
                        {
                            // "<>" must be tested before plain '<', otherwise "<>X" would become a
                            // less-than filter with the operand ">X".
                            if (strTexte.Length > 1 && strTexte[1] == '>')
                            {
                                StructFiltre struFiltre = new StructFiltre();
                                struFiltre.m_iIndexColonne = colIndex;
                                struFiltre.m_siType = 3;
                                struFiltre.m_strVal = strTexte.Substring(2);
                                filtres.Add(struFiltre);
                                return true;
                            }
                            else
                            {
                                StructFiltre struFiltre = new StructFiltre();
                                struFiltre.m_iIndexColonne = colIndex;
                                struFiltre.m_siType = 2;
                                struFiltre.m_strVal = strTexte.Substring(1);
                                filtres.Add(struFiltre);
                                return true;
                            }
                        }
                    }
                    if (groupes != null)
                    {
                        // Grouping codes are 0 for som/sum, 1 for max, 2 for min, 3 for moy/ave
                        // and 4 for list/liste. Each one is attached to the column of the tagged
                        // cell.
                        if (string.Compare("som", strTexte, true) == 0 || string.Compare("sum", strTexte, true) == 0)
                        {
                            StructRegroupement structRegroup = new StructRegroupement();
                            structRegroup.m_iIndexColonne = colIndex;
                            structRegroup.m_siType = 0;
                            groupes.Add(structRegroup);
                            return true;
                        }
                        else if (string.Compare("max", strTexte, true) == 0)
                        {
                            StructRegroupement structRegroup = new StructRegroupement();
                            structRegroup.m_iIndexColonne = colIndex;
                            structRegroup.m_siType = 1;
                            groupes.Add(structRegroup);
                            return true;
                        }
                        else if (string.Compare("min", strTexte, true) == 0)
                        {
                            StructRegroupement structRegroup = new StructRegroupement();
                            structRegroup.m_iIndexColonne = colIndex;
                            structRegroup.m_siType = 2;
                            groupes.Add(structRegroup);
                            return true;
                        }
                        else if (string.Compare("moy", strTexte, true) == 0 || string.Compare("ave", strTexte, true) == 0)
                        {
                            StructRegroupement structRegroup = new StructRegroupement();
                            structRegroup.m_iIndexColonne = colIndex;
                            structRegroup.m_siType = 3;
                            groupes.Add(structRegroup);
                            return true;
                        }
                        else if (string.Compare("list", strTexte, true) == 0 || string.Compare("liste", strTexte, true) == 0)
                        {
                            StructRegroupement structRegroup = new StructRegroupement();
                            structRegroup.m_iIndexColonne = colIndex;
                            structRegroup.m_siType = 4;
                            groupes.Add(structRegroup);
                            return true;
                        }
                    }
                    if (intArrayIDSuppl != null)
                    {
                        if (string.Compare("vide", strTexte, true) == 0 || string.Compare("empty", strTexte, true) == 0)
                        {
                            // Callers only test whether this list is non-empty, so the value added
                            // here just records that a "vide"/"empty" line was seen.
                            intArrayIDSuppl.Add((int)0);
                            return true;
                        }
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Applies only to tags flagged by a "vide"/"empty" note. It removes every "#TAG#" from the
        /// original text to get the literal remainder, then clears the cell when its current text
        /// equals that remainder, ignoring case. Example: with original "#LONGUEUR# m", the
        /// remainder is " m". A computed cell showing " m" is cleared, while "3,2 m" stays.
        /// </summary>
        private void AnalyseIDSpeciaux(StructUnTag tag, CellSelection selection)
        {
            if (tag.m_siTypeIDSpecial == 0)
            {
                string strVal = tag.m_strChampOrigine;
                foreach (string dTag in tag.m_strListTag)
                {
                    string strSearchTag = "#" + dTag + "#";
                    strVal = strVal.Replace(strSearchTag, "");
                }
                // Vérifier si le résultat est vide
                CellValueFormat curCellFormat = selection.GetFormat().Value;
                string strCellVal = selection.GetValue().Value.GetValueAsString(curCellFormat);
                if (!string.IsNullOrEmpty(strCellVal)  && string.Compare(strCellVal, strVal, true) == 0)
                {
                    selection.SetValue("");
                }
            }
        }

        
        /// <summary>
        /// Searches from column 0 of the given row and keeps only the results that fall on that
        /// row. It builds one StructUnTag per tagged cell. The row index stays -1 here, because
        /// CalculerTableauCellule sets the row each line is written to. Notes are read only when
        /// the first tag of a cell is found. Filters and groupings are attached to the cell's
        /// column, and recognised notes are removed.
        /// </summary>
        private void RechercherMarqueurLigne(Worksheet worksheet, int iIndexLigne, List<StructUnTag> tags, List<StructFiltre>? filtres, List<StructRegroupement>? groupes)
        {
            try
            {
                CellIndex rowOriginIndex = new CellIndex(iIndexLigne, 0);

                FindOptions findOptions = new FindOptions()
                {
                    StartCell = new WorksheetCellIndex(worksheet, rowOriginIndex),
                    FindBy = FindBy.Rows,
                    FindIn = FindInContentType.Values,
                    FindWhat = "#",
                    FindWithin = FindWithin.Sheet,
                };
                IEnumerable<FindResult> resultsIterator = worksheet.FindAll(findOptions);

                foreach (var find in resultsIterator)
                {
                    int iLigne = find.FoundCell.CellIndex.RowIndex;
                    int iColonne = find.FoundCell.CellIndex.ColumnIndex;
                    if (iColonne > -1 && iLigne == iIndexLigne)
                    {
                        CellSelection currCell = worksheet.Cells[find.FoundCell.CellIndex];
                        CellValueFormat currFormat = currCell.GetFormat().Value;
                        // The value is read through the cell's format, whereas the sheet-wide scan
                        // uses the find result text directly.
                        string strVal = currCell.GetValue().Value.GetValueAsString(currFormat);
                        StructUnTag? curTag = null;
                        int indexDeb = strVal.IndexOf('#');
                        while (indexDeb > -1)
                        {
                            int indexFin = strVal.IndexOf('#', indexDeb + 1);
                            if (indexFin > indexDeb + 1)
                            {
                                string strCurTag = strVal.Substring(indexDeb + 1, indexFin - indexDeb - 1);
                                if (strCurTag.Length > 2)
                                {
                                    if (curTag == null)
                                    {
                                        curTag = new StructUnTag();
                                        curTag.m_iIndexLigne = -1;
                                        curTag.m_iIndexColonne = iColonne;
                                        curTag.m_siTypeIDSpecial = -1;
                                        curTag.m_strChampOrigine = strVal;
                                        tags.Add(curTag);
                                        curTag.m_strListTag.Add(strCurTag);

                                        // Traiter les marqueurs de la celule Note propriétaire
                                        List<int> intArrayIDSuppl = new List<int>();
                                        SpreadsheetNote curCel = worksheet.Notes.SingleOrDefault(c => c.RelatedCellIndex == find.FoundCell.CellIndex);
                                        // A cell without a note is read as empty text, so no line
                                        // is parsed and no note removal is attempted.
                                        string strNote = (curCel != null) ? curCel.Text : "";
                                        bool bRemoveCurCell = false;
                                        // When the first tag of the cell is QUANTITE or QUANTITY,
                                        // its note is parsed without the filter list, so only
                                        // grouping and "vide" lines apply to that column.
                                        if (string.Compare("QUANTITE", strCurTag, true) != 0 && string.Compare("QUANTITY", strCurTag, true) != 0)
                                        {
                                            indexDeb = strNote.IndexOf("\n");
                                            while (indexDeb > -1)
                                            {
                                                if (AnalyseNoteCellule(iColonne, strNote.Substring(0, indexDeb), filtres, groupes, intArrayIDSuppl))
                                                {
                                                    bRemoveCurCell = true;
                                                }
                                                strNote = strNote.Substring(indexDeb + 1);
                                                indexDeb = strNote.IndexOf("\n");
                                            }
                                            // The last line has no trailing newline and is parsed
                                            // separately, so that a note consisting of one line is
                                            // still read.
                                            if (!string.IsNullOrEmpty(strNote) && AnalyseNoteCellule(iColonne, strNote, filtres, groupes, intArrayIDSuppl))
                                            {
                                                bRemoveCurCell = true;
                                            }
                                        }
                                        else
                                        {
                                            // on retire les suites de "="
                                            indexDeb = strNote.IndexOf("\n");
                                            while (indexDeb > -1)
                                            {
                                                if (AnalyseNoteCellule(iColonne, strNote.Substring(0, indexDeb), null, groupes, intArrayIDSuppl))
                                                {
                                                    bRemoveCurCell = true;
                                                }
                                                strNote = strNote.Substring(indexDeb + 1);
                                                indexDeb = strNote.IndexOf("\n");
                                            }
                                            if (!string.IsNullOrEmpty(strNote))
                                            {
                                                if (AnalyseNoteCellule(iColonne, strNote, null, groupes, intArrayIDSuppl))
                                                {
                                                    bRemoveCurCell = true;
                                                }
                                            }
                                        }

                                        if (bRemoveCurCell)
                                        {
                                            worksheet.Notes.Remove(curCel);
                                        }
                                        if (intArrayIDSuppl.Count > 0)
                                        {
                                            // Any "vide"/"empty" line marks the tag. LancerAnalyse
                                            // later passes that mark to AnalyseIDSpeciaux.
                                            curTag.m_siTypeIDSpecial = 0;
                                        }
                                    } 
                                    else if (curTag.m_strListTag.IndexOf(strCurTag) < 0)
                                    {
                                        curTag.m_strListTag.Add(strCurTag);
                                    }
                                }
                                strVal = strVal.Substring(indexFin + 1);
                                indexDeb = strVal.IndexOf('#');
                            } else
                            {
                                indexDeb = -1;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes one row per object of each data item returned by
        /// GetListeExcelDecompositionObjets. Row handling depends on the result of each line: a
        /// valid line keeps its row and a copy is inserted below while objects remain. A rejected
        /// or merged line leaves its row to be overwritten by the next one, and a rejected last
        /// line deletes that trailing copy. Returns the net number of inserted rows, which the
        /// caller uses to shift later tables. Example: three valid objects give rows r, r+1 and
        /// r+2, and the method returns 2.
        /// </summary>
        private int TraiterTableauObjet(Worksheet sheet, int iType, int iIndexligne, List<StructUnTag> tags, List<StructFiltre>? filtres, List<StructRegroupement>? groupes)
        {
            /* => Retourner le nombre de lignes insérées 
             * iType: VizaPont.enumTypeObjet
             */
            int iNbLignesInserees = 0;
            int iNbLignesValides = 0;
            VizaLien.DataAndObjets[] structDataAndObjets = Main.PontTalteNex.GetListeExcelDecompositionObjets(m_dataItemOuZone, m_siTypeData, iType, m_bPiecesLiees, m_bAvecExterieur, m_bTrierParZone);
            if (structDataAndObjets != null) {
                bool bLigneVidePrecedente = false;
                for (int i = 0; i < structDataAndObjets.Length; i++)
                {
                    VizaLien.DataAndObjets curDataAndObj = structDataAndObjets[i];
                    // Traiter le cas de boundary vide
                    if (curDataAndObj.lesObjets.Count() == 0 && (i >= structDataAndObjets.Length - 1) && bLigneVidePrecedente)
                    {
                        SupprimerLigne(sheet, iIndexligne + iNbLignesInserees);
                        iNbLignesInserees--;
                    }
                    for (int j = 0; j < curDataAndObj.lesObjets.Length; j++)
                    {
                        bool bStoreyOPrIsTarget = false;
                        // In MUR tables, walls whose data item is not a PIECE are computed with
                        // bNiveauCommePiece set.
                        if (iType == (int)VizaPont.enumTypeObjet.MUR)
                        {
                            if (Main.PontTalteNex.GetTypeDataItem(curDataAndObj.dataItem) != VizaPont.enumTypeObjet.PIECE)
                            {
                                bStoreyOPrIsTarget = true;
                            }
                        }
                        
                        // Calculer un descripteur pour chaque ligne
                        bLigneVidePrecedente = false;
                        bool bValideLigne = false;
                        List<StructNewCellule> arrayCellules = new List<StructNewCellule>();
                        // Each candidate is written at the current last row of the table,
                        // iIndexligne + iNbLignesInserees. That row is either the original
                        // template row or the last copy inserted.
                        int iColonneQuantite = CalculerTableauCellule(curDataAndObj.dataItem, (nint)0, curDataAndObj.lesObjets[j], iType, bStoreyOPrIsTarget, sheet, iIndexligne + iNbLignesInserees, tags, filtres, arrayCellules);

                        if (iColonneQuantite != -1)
                        {
                            // Construction descripteur non vide
                            // Rechercher d'éventuels doublons après le calcul des cellules
                            bValideLigne = LancerAnalyse(arrayCellules, iColonneQuantite, sheet, iIndexligne, iNbLignesInserees, tags, filtres, groupes);
                        }
                        if (bValideLigne)
                        {
                            iNbLignesValides++;
                            // When CalculerTableauCellule has removed every tag, no further object
                            // can fill a row. The break only leaves the objects of the current
                            // data item; the next data item still runs.
                            if (tags.Count() == 0)
                                break;  // La ligne avec les infos est validée
                            // Insérer une nouvelle ligne
                            if (j < curDataAndObj.lesObjets.Length - 1 || i < structDataAndObjets.Length - 1)
                            {
                                InsererLigneParCopiePrecedente(sheet, iIndexligne + iNbLignesInserees + 1);
                                iNbLignesInserees++;
                                bLigneVidePrecedente = true;
                            }
                        } 
                        else
                        {
                            // Only the final candidate deletes its row. Earlier rejected rows are
                            // simply overwritten by the next candidate.
                            if (j >= curDataAndObj.lesObjets.Length - 1 && i >= structDataAndObjets.Length - 1 && iNbLignesInserees > 0)
                            {
                                SupprimerLigne(sheet, iIndexligne + iNbLignesInserees);
                                iNbLignesInserees--;
                            }
                        }
                        
                    }
                }
            }
            // With no valid line, the tagged cells of the template row are blanked instead of
            // keeping raw tags. Otherwise, averaged columns are rounded once all merges are done.
            if (iNbLignesValides == 0)
            {
                EffacerTagLigne(sheet, iIndexligne, tags);
                return 0;
            } else
            {
                PrecisionPourMoyenne(sheet, iIndexligne, iNbLignesInserees, tags, groupes);
            }
            return iNbLignesInserees;
        }

        /// <summary>
        /// Same row expansion as TraiterTableauObjet, but over the items and portions from
        /// GetListeExcelPortionsPiece. A non-null portion is computed through CalculParamDecoupe.
        /// An item with a null portion is computed through CalculParamData, apart from two
        /// PIECE-table cases below. No row is inserted before a valid line and none is deleted
        /// while the count is 0, so the method returns 0 when no line is valid.
        /// </summary>
        private int TraiterTableauData(Worksheet sheet, int iType, int iIndexligne, List<StructUnTag> tags, List<StructFiltre>? filtres, List<StructRegroupement>? groupes)
        {
            /* => Retourner le nombre de lignes insérées 
             */
            int iNbLignesInserees = 0;
            int iNbLignesValides = 0;
            VizaLien.DataAndDecoup[] structDataAndDecoup = Main.PontTalteNex.GetListeExcelPortionsPiece(m_dataItemOuZone, m_siTypeData, iType, m_bPiecesLiees, m_bAvecExterieur, m_bTrierParZone);
            if (structDataAndDecoup != null)
            {
                for (int i = 0; i < structDataAndDecoup.Length; i++)
                {
                    VizaLien.DataAndDecoup curDataAndDecoup = structDataAndDecoup[i];
                    if (curDataAndDecoup.decoupe != (nint)0)
                    {
                        // Calculer un descripteur pour chaque ligne
                        bool bValideLigne = false;
                        List<StructNewCellule> arrayCellules = new List<StructNewCellule>();
                        int iColonneQuantite = CalculerTableauCellule(curDataAndDecoup.dataItem, curDataAndDecoup.decoupe, (nint)0, iType, false, sheet, iIndexligne + iNbLignesInserees, tags, filtres, arrayCellules);
                        if (iColonneQuantite != -1)
                        {
                            // Construction descripteur non vide
                            // Rechercher d'éventuels doublons après le calcul des cellules
                            bValideLigne = LancerAnalyse(arrayCellules, iColonneQuantite, sheet, iIndexligne, iNbLignesInserees, tags, filtres, groupes);
                        }
                        if (bValideLigne)
                        {
                            iNbLignesValides++;
                            // Insérer une nouvelle ligne
                            if (i < structDataAndDecoup.Length - 1)
                            {
                                InsererLigneParCopiePrecedente(sheet, iIndexligne + iNbLignesInserees + 1);
                                iNbLignesInserees++;
                            }
                        }
                        else
                        {
                            if (i >= structDataAndDecoup.Length - 1 && iNbLignesInserees > 0)
                            {
                                SupprimerLigne(sheet, iIndexligne + iNbLignesInserees);
                                iNbLignesInserees--;
                            }
                        }
                    } else {
                        bool bSupprimerlaLigneSansCalcul = false;
                        bool bStoreyProfilIDEtNouvmodele = false;
                        // In PIECE tables, a NIVEAU item is computed as a piece. A PIECE item with
                        // a target name is skipped when m_bSuppLignesPiecesCorresDim is set.
                        if (iType == (int)VizaPont.enumTypeObjet.PIECE)
                        {
                            if (Main.PontTalteNex.GetTypeDataItem(curDataAndDecoup.dataItem) == VizaPont.enumTypeObjet.NIVEAU)
                            {
                                bStoreyProfilIDEtNouvmodele = true;
                            }
                            else if (Main.PontTalteNex.GetTypeDataItem(curDataAndDecoup.dataItem) == VizaPont.enumTypeObjet.PIECE && !string.IsNullOrEmpty(Main.PontTalteNex.GetNomPieceCible(curDataAndDecoup.dataItem)) && m_bSuppLignesPiecesCorresDim)
                            {
                                bSupprimerlaLigneSansCalcul = true;
                            }
                        }
                        // A skipped item writes nothing. When it is the last one, the trailing
                        // copy inserted for it is deleted.
                        if (bSupprimerlaLigneSansCalcul)
                        {
                            if (i >= structDataAndDecoup.Length - 1 && iNbLignesInserees > 0)
                            {
                                SupprimerLigne(sheet, iIndexligne + iNbLignesInserees);
                                iNbLignesInserees--;
                            }
                        } else
                        {
                            // Calculer un descripteur pour chaque ligne
                            bool bValideLigne = false;
                            List<StructNewCellule> arrayCellules = new List<StructNewCellule>();
                            int iColonneQuantite = CalculerTableauCellule(curDataAndDecoup.dataItem, curDataAndDecoup.decoupe, (nint)0, iType, bStoreyProfilIDEtNouvmodele, sheet, iIndexligne + iNbLignesInserees, tags, filtres, arrayCellules);
                            if (iColonneQuantite != -1)
                            {
                                // Construction descripteur non vide
                                // Rechercher d'éventuels doublons après le calcul des cellules
                                bValideLigne = LancerAnalyse(arrayCellules, iColonneQuantite, sheet, iIndexligne, iNbLignesInserees, tags, filtres, groupes);
                            }
                            if (bValideLigne)
                            {
                                iNbLignesValides++;
                                // Unlike the object version, this break leaves the whole loop over
                                // items, so the remaining items are not processed.
                                if (tags.Count() == 0)
                                    break;  // La ligne avec les infos est validée
                                // Insérer une nouvelle ligne
                                if (i < structDataAndDecoup.Length - 1)
                                {
                                    InsererLigneParCopiePrecedente(sheet, iIndexligne + iNbLignesInserees + 1);
                                    iNbLignesInserees++;
                                }
                            }
                            else
                            {
                                if (i >= structDataAndDecoup.Length - 1 && iNbLignesInserees > 0)
                                {
                                    SupprimerLigne(sheet, iIndexligne + iNbLignesInserees);
                                    iNbLignesInserees--;
                                }
                            }
                        }
                        
                    }
                }
            }
            if (iNbLignesValides == 0)
            {
                EffacerTagLigne(sheet, iIndexligne, tags);
            } 
            else
            {
                PrecisionPourMoyenne(sheet, iIndexligne, iNbLignesInserees, tags, groupes);
            }
            return iNbLignesInserees;
        }

        /// <summary>
        /// Writes one computed line into row iIndexLigne + iNbLigneInserees. It returns true when
        /// the line keeps its own row and false when it is merged into an earlier row of the same
        /// table. The row may be a copy of the previous computed row, so each tagged cell is first
        /// reset to its original tag text. The tags are then substituted, at most one entry is kept
        /// per column, and "vide" blanking is applied. Only then are earlier rows searched for a
        /// duplicate.
        /// </summary>
        private bool LancerAnalyse(List<StructNewCellule> arrayCellules, int iColonneQuantite, Worksheet sheet, int iIndexLigne, int iNbLigneInserees, List<StructUnTag> tags, List<StructFiltre>? filtres, List<StructRegroupement>? groupes)
        {
            int iLineInsert = iIndexLigne + iNbLigneInserees;
            // Rajouter les cellules de texte

            foreach (StructNewCellule cel in arrayCellules)
            {
                sheet.Cells[iLineInsert, cel.m_structTag.m_iIndexColonne].SetValue(cel.m_structTag.m_strChampOrigine);
            }

            foreach (StructNewCellule cel in arrayCellules)
            {
                CellSelection curCell = sheet.Cells[iLineInsert, cel.m_structTag.m_iIndexColonne];
                string strSearchTag = "#" + cel.m_strTagCellule + "#";
                // An isolated QUANTITE or QUANTITY is written as the number 1, which merges can
                // later raise. Any other isolated tag is written as its computed string, with '.'
                // replaced by m_charSepDec for ENTIER and DECIMAL.
                if (string.Compare(strSearchTag, cel.m_structTag.m_strChampOrigine, true) == 0)
                {
                    // Un champ est isolé dans la cellule
                    if (string.Compare(cel.m_strTagCellule, "QUANTITE", true) == 0 || string.Compare(cel.m_strTagCellule, "QUANTITY", true) == 0)
                    {
                        curCell.SetValue(1);
                    } else
                    {
                        string strVal = cel.m_strResult;
                        if (cel.m_TypeVrai == VizaPont.enumTypeParam.ENTIER || cel.m_TypeVrai == VizaPont.enumTypeParam.DECIMAL)
                        {
                            // Type numérique ou surface ou volume
                            strVal = strVal.Replace('.', m_charSepDec);  // domage qu'on ne puisse pas calculer le format en fonction du style origine...
                        }
                        curCell.SetValue(strVal);
                    }
                }
                else
                {
                    // A cell with several tags receives one entry per tag. Each entry rereads the
                    // cell text already partly substituted by the previous entries, so the
                    // replacements accumulate, for example "#NOM# (#ID#)" → "Salon (#ID#)" →
                    // "Salon (12)".
                    CellValueFormat currentFormat = curCell.GetFormat().Value;
                    string strCellValue = curCell.GetValue().Value.GetValueAsString(currentFormat);
                    string str = cel.m_strResult;
                    if (cel.m_TypeVrai == VizaPont.enumTypeParam.ENTIER || cel.m_TypeVrai == VizaPont.enumTypeParam.DECIMAL)
                    {
                        // Type numérique ou surface ou volume
                        str = str.Replace('.', m_charSepDec);  // domage qu'on ne puisse pas calculer le format en fonction du style origine...
                    }
                    strCellValue = strCellValue.Replace(strSearchTag, str);
                    curCell.SetValue(strCellValue);
                }
            }
            // Afterwards each column keeps at most one entry, for the merge comparison. When a
            // later entry of the same column is QUANTITE or QUANTITY, the earlier entry is removed
            // instead and the same index is examined again.
            for (int i = 0; i < arrayCellules.Count(); i++)
            {
                StructNewCellule cel = arrayCellules[i];
                for (int j = i + 1; j < arrayCellules.Count(); j++)
                {
                    StructNewCellule curCel = arrayCellules[j];
                    if (cel.m_structTag.m_iIndexColonne == curCel.m_structTag.m_iIndexColonne)
                    {
                        if (string.Compare(curCel.m_strTagCellule, "QUANTITE", true) != 0 && string.Compare(curCel.m_strTagCellule, "QUANTITY", true) != 0)
                        {
                            arrayCellules.RemoveAt(j);
                            j--;
                        } else
                        {
                            arrayCellules.RemoveAt(i);
                            i--;
                            break;
                        }
                    }
                }
            }
            foreach (StructNewCellule cel in arrayCellules)
            {
                CellSelection curCell = sheet.Cells[iLineInsert, cel.m_structTag.m_iIndexColonne];
                AnalyseIDSpeciaux(cel.m_structTag, curCell);
            }
            //=> Tester l'existence d'un doublon de structure sur les lignes précédentes
            if (groupes != null && groupes.Count() > 0 && iNbLigneInserees > 0)
            {
                int iNbOptionsRegroup = groupes.Count();
                for (int iNumLig = iIndexLigne; iNumLig < iLineInsert; iNumLig++)
                {
                    bool bMeme = true;
                    for (int i = arrayCellules.Count() - 1; i >= 0; i--)
                    {
                        StructNewCellule cel = arrayCellules[i];
                        bool bFound = false;
                        for (int j = 0; j < iNbOptionsRegroup; j++)
                        {
                            if (groupes[j].m_iIndexColonne == cel.m_structTag.m_iIndexColonne)
                            {
                                bFound = true;
                                break;
                            }
                        }
                        if (!bFound)
                        {
                            if (!(string.Compare(cel.m_strTagCellule, "QUANTITE", true) != 0 && string.Compare(cel.m_strTagCellule, "QUANTITY", true) != 0))
                            {
                                continue;
                            }
                            CellSelection currCell = sheet.Cells[iNumLig, cel.m_structTag.m_iIndexColonne];
                            CellValueFormat currentFormat = currCell.GetFormat().Value;
                            string strAnterieur = currCell.GetValue().Value.GetValueAsString(currentFormat);
                            CellSelection nouvCell = sheet.Cells[iLineInsert, cel.m_structTag.m_iIndexColonne];
                            currentFormat = nouvCell.GetFormat().Value;
                            string strNouveau = nouvCell.GetValue().Value.GetValueAsString(currentFormat);
                            if (string.Compare(strAnterieur, strNouveau, true) != 0)
                            {
                                bMeme = false;
                                break;
                            }
                        }
                    }
                    // Only the first matching earlier row receives the merge. For each grouped
                    // column, that row's cell is combined with the new value.
                    if (bMeme)
                    {
                        // on fusionne: Interpréter les valeurs de la ligne ajoutée pour y rajouter le résultat nouveau.
                        foreach (StructNewCellule cel in arrayCellules)
                        {
                            for (int i = 0; i < iNbOptionsRegroup; i++)
                            {
                                StructRegroupement groupe = groupes[i];
                                if (groupe.m_iIndexColonne == cel.m_structTag.m_iIndexColonne)
                                {
                                    int iNbInstance;
                                    // The entry for iNumLig counts the lines merged into that
                                    // earlier row. A missing entry is taken as 1, so the first
                                    // merge stores 2. The entry for key 0 counts values left out
                                    // of the average, namely booleans and values written into
                                    // empty cells.
                                    if (!groupe.m_mapNbGroupeParLigne.TryGetValue(iNumLig, out iNbInstance) || (iNbInstance < 1))
                                    {
                                        iNbInstance = 1;
                                    }
                                    groupe.m_mapNbGroupeParLigne[iNumLig] = iNbInstance + 1;
                                    int iLigneAbs;
                                    if (!groupe.m_mapNbGroupeParLigne.TryGetValue(0, out iLigneAbs) || (iLigneAbs < 0))
                                    {
                                        iLigneAbs = 0;
                                    }
                                    CellSelection curCell = sheet.Cells[iNumLig, groupe.m_iIndexColonne];
                                    CellValueFormat currentFormat = curCell.GetFormat().Value;
                                    string strAnterieur = curCell.GetValue().Value.GetValueAsString(currentFormat);
                                    // Text, error, string, date or empty-type values turn this
                                    // grouping into a list for every later merge, and this cell's
                                    // type is then treated as a string.
                                    if (curCell.GetValue().Value.ValueType == CellValueType.Text || cel.m_TypeVrai == VizaPont.enumTypeParam.CHAINE || cel.m_TypeVrai == VizaPont.enumTypeParam.DATE || curCell.GetValue().Value.ValueType == CellValueType.Error || cel.m_TypeVrai == VizaPont.enumTypeParam.VIDE)
                                    {
                                        groupe.m_siType = 4; // LIST
                                        cel.m_TypeVrai = VizaPont.enumTypeParam.CHAINE;
                                    }
                                    string strFinal;
                                    switch (curCell.GetValue().Value.ValueType)
                                    {
                                        case CellValueType.Number:
                                            // Booleans under sum, max or min leave the earlier
                                            // cell unchanged.
                                            if (cel.m_TypeVrai == VizaPont.enumTypeParam.BOOLEEN && groupe.m_siType < 3)
                                            {
                                                break;
                                            }
                                            double doubleVal, doubleNouv;
                                            switch (groupe.m_siType)
                                            {
                                                case 0:
                                                    // The new value is parsed with the invariant
                                                    // culture, as returned by the bridge. The earlier
                                                    // cell text is parsed with the current culture,
                                                    // because it is displayed text. If either parse
                                                    // fails, the cell is left unchanged.
                                                    if (double.TryParse(cel.m_strResult, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out doubleVal) && double.TryParse(strAnterieur, out doubleNouv))
                                                    {
                                                        curCell.SetValue(doubleVal + doubleNouv);
                                                    }
                                                    break;
                                                case 1:
                                                    if (double.TryParse(cel.m_strResult, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out doubleVal) && double.TryParse(strAnterieur, out doubleNouv))
                                                    {
                                                        if (doubleVal < doubleNouv)
                                                        {
                                                            curCell.SetValue(doubleNouv);
                                                        }
                                                        else
                                                        {
                                                            curCell.SetValue(doubleVal);
                                                        }
                                                    }
                                                    break;
                                                case 2:
                                                    if (double.TryParse(cel.m_strResult, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out doubleVal) && double.TryParse(strAnterieur, out doubleNouv))
                                                    {
                                                        if (doubleVal > doubleNouv)
                                                        {
                                                            curCell.SetValue(doubleNouv);
                                                        }
                                                        else
                                                        {
                                                            curCell.SetValue(doubleVal);
                                                        }
                                                    }
                                                    break;
                                                case 3:
                                                    if (cel.m_TypeVrai == VizaPont.enumTypeParam.BOOLEEN)
                                                    {
                                                        groupe.m_mapNbGroupeParLigne[0] = iLigneAbs + 1;
                                                    }
                                                    else if (double.TryParse(cel.m_strResult, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out doubleVal) && double.TryParse(strAnterieur, out doubleNouv))
                                                    {
                                                        // Running average weighted by the count before this
                                                        // merge, minus the excluded values. Example: the
                                                        // earlier cell shows 4 and the new value is 6, so
                                                        // (4×1 + 6) / 2 = 5. A third line with 8 then gives
                                                        // (5×2 + 8) / 3 = 6.
                                                        doubleNouv *= iNbInstance - iLigneAbs;
                                                        doubleVal += doubleNouv;
                                                        doubleVal /= (double)(iNbInstance - iLigneAbs + 1);
                                                        curCell.SetValue(doubleVal);
                                                    }
                                                    break;
                                                case 4:
                                                    if (cel.m_TypeVrai == VizaPont.enumTypeParam.BOOLEEN)
                                                    {
                                                        strFinal = cel.m_strResult + " / ";
                                                    }
                                                    else
                                                    {
                                                        // A list puts the new value first, then " / ", then
                                                        // the earlier text.
                                                        strFinal = cel.m_strResult + " / " + strAnterieur;
                                                    }
                                                    curCell.SetValue(strFinal);
                                                    break;
                                            }
                                            break;
                                        case CellValueType.Error:
                                            if (cel.m_TypeVrai == VizaPont.enumTypeParam.VIDE)
                                            {
                                                strFinal = strAnterieur + " / " + cel.m_strResult;
                                            }
                                            else
                                            {
                                                strFinal = strAnterieur + " / ";
                                            }
                                            curCell.SetValue(strFinal);
                                            break;
                                        case CellValueType.Text:
                                            // nombre ou texte: fusionner les deux valeurs
                                            string strUnique = strAnterieur + " / ";
                                            if (cel.m_TypeVrai == VizaPont.enumTypeParam.DATE)
                                            {
                                                // Toujours afficher la date en français pour l'export
                                                bool bEnglishDate = Main.PontTalteNex.CalculParamGetEnglishDate(m_intptrParametes);
                                                Main.PontTalteNex.CalculParamSetEnglishDate(m_intptrParametes, false);
                                                string strDateFr = Main.PontTalteNex.CalculParamData(m_intptrParametes, (nint)0, false, cel.m_strTagCellule);
                                                Main.PontTalteNex.CalculParamSetEnglishDate(m_intptrParametes, bEnglishDate);
                                                strUnique += strDateFr;
                                            } 
                                            else
                                            {
                                                // For text other than dates, the new row's displayed
                                                // text in that column is appended after the earlier
                                                // text.
                                                CellSelection possibleFormat = sheet.Cells[iLineInsert, groupe.m_iIndexColonne];
                                                CellValueFormat currentHghtFormat = possibleFormat.GetFormat().Value;
                                                string strHghAnterieur = possibleFormat.GetValue().Value.GetValueAsString(currentFormat);
                                                strUnique = strAnterieur + " / " + strHghAnterieur;
                                            }

                                            curCell.SetValue(strUnique);
                                            break;
                                        case CellValueType.Empty:
                                            if (groupe.m_siType == 4)
                                            {
                                                CellSelection nouvelleCell = sheet.Cells[iLineInsert, groupe.m_iIndexColonne];
                                                string strNouvelle = nouvelleCell.GetValue().Value.GetValueAsString(currentFormat);
                                                strFinal = strAnterieur + " / " + strNouvelle;
                                                curCell.SetValue(strFinal);
                                            }
                                            else if (groupe.m_siType == 3)
                                            {
                                                groupe.m_mapNbGroupeParLigne[0] = iLigneAbs + 1;
                                                curCell.SetValue(cel.m_strResult);
                                            }
                                            else
                                            {
                                                curCell.SetValue(cel.m_strResult);
                                            }
                                            break;
                                        default:
                                            curCell.SetValue(cel.m_strResult);
                                            break;
                                    }
                                    break;
                                }
                            }
                        }
                        // Once merged, the earlier row's quantity cell is set to the merge count
                        // stored by the first grouping. For example, three identical lines leave
                        // the number 3.
                        if (iColonneQuantite > 0 && iNbOptionsRegroup > 0 && groupes[0].m_mapNbGroupeParLigne.TryGetValue(iNumLig, out int iNumIteration))
                        {
                            // changer la valeur de quantité
                            sheet.Cells[iNumLig, iColonneQuantite].SetValue(iNumIteration);
                        }
                        // Returning false tells the caller that this row holds nothing of its own,
                        // so the next line may overwrite it or the row may be deleted.
                        return false;
                    }
                }
            }
            
            return true;
        }

        /// <summary>
        /// Computes every tag name of every tag for one line. The bridge call depends on the
        /// context: an object (OUVERTURE uses the piece of the opening), a portion, or a data item.
        /// It builds one StructNewCellule per value and applies the filters of that value's column.
        /// It returns -1 as soon as a filter rejects the line; otherwise it returns the quantity
        /// column, or 0 when there is none. Tags that produced no value are removed from the shared
        /// list, which affects every later line of the same table.
        /// </summary>
        private int CalculerTableauCellule(nint dataItem, nint dataDecoupe, nint dataObjetContour, int iType, bool bNiveauCommePiece, Worksheet sheet, int iIndexLigneInsert, List<StructUnTag> tags, List<StructFiltre>? filtres, List<StructNewCellule> cellules)
        {
            List<StructUnTag> tagsAEnlever = new List<StructUnTag>();
            int iIndexColonneQuantite = 0;
            foreach (StructUnTag leTag in tags)
            {
                // The shared tag object takes the row this line is written to. The copy made for
                // each cell below carries that row.
                leTag.m_iIndexLigne = iIndexLigneInsert;
                int iNbValeurs = 0;
                foreach (string strTagValue in leTag.m_strListTag)
                {
                    string strValeur;
                    if (dataObjetContour != (nint)0)
                    {
                        if (iType == (int)VizaPont.enumTypeObjet.OUVERTURE)
                        {
                            nint pieceIDOpening = Main.PontTalteNex.GetDataPieceOuverture(dataObjetContour, true);
                            // ID ouverture
                            strValeur = Main.PontTalteNex.CalculParamObjet(m_intptrParametes, pieceIDOpening, dataObjetContour, bNiveauCommePiece, strTagValue);
                        }
                        else
                        {
                            strValeur = Main.PontTalteNex.CalculParamObjet(m_intptrParametes, dataItem, dataObjetContour, bNiveauCommePiece, strTagValue);
                        }
                    } else if (dataDecoupe != (nint)0) {
                        strValeur = Main.PontTalteNex.CalculParamDecoupe(m_intptrParametes, dataItem, dataDecoupe, strTagValue);
                    } else {
                        strValeur = Main.PontTalteNex.CalculParamData(m_intptrParametes, dataItem, bNiveauCommePiece, strTagValue);
                    }
                    // A null per-item result is retried as a value that does not depend on any
                    // item. If that is also null, QUANTITE or QUANTITY gets 1 written straight
                    // into the cell and no cell entry is created.
                    if (strValeur == null)
                    {
                        // Le paramètre désigne une valeur commune à tous les objets ou bloc décomposé de la données
                        strValeur = Main.PontTalteNex.CalculParamData(m_intptrParametes, (nint)0, false, strTagValue);
                        if (strValeur == null)
                        {
                            if (string.Compare("QUANTITE", strTagValue, true) == 0 || string.Compare("QUANTITY", strTagValue, true) == 0)
                            {
                                sheet.Cells[iIndexLigneInsert, leTag.m_iIndexColonne].SetValue(1);
                                iIndexColonneQuantite = leTag.m_iIndexColonne;
                                strValeur = null;
                            }
                        }
                    }
                    if (strValeur != null)
                    {
                        // Construction d'une cellule possible
                        StructNewCellule cellule = new StructNewCellule();
                        cellule.m_structTag.m_iIndexColonne = leTag.m_iIndexColonne;
                        cellule.m_structTag.m_strChampOrigine = leTag.m_strChampOrigine;
                        cellule.m_structTag.m_iIndexLigne = leTag.m_iIndexLigne;
                        cellule.m_structTag.m_siTypeIDSpecial = leTag.m_siTypeIDSpecial;
                        // Each cell entry gets its own copy of the tag. Removing entries in
                        // LancerAnalyse therefore leaves the shared tag list intact.
                        cellule.m_structTag.m_strListTag.AddRange(leTag.m_strListTag);
                        cellule.m_strTagCellule = strTagValue;
                        cellule.m_strResult = strValeur;
                        // The type and unit are read right after the bridge computation that
                        // produced strValeur, so they describe that value, including the case
                        // where the item-independent retry produced it.
                        cellule.m_TypeVrai = Main.PontTalteNex.CalculParamGetType(m_intptrParametes);
                        cellule.m_siUnite = Main.PontTalteNex.CalculParamGetUnite(m_intptrParametes);
                        cellules.Add(cellule);
                        ++iNbValeurs;
                        
                        // Recherche si la valeur est conforme aux éventuels filtres
                        if (filtres != null)
                        {
                            foreach (StructFiltre filtre in filtres)
                            {
                                if (filtre.m_iIndexColonne == cellule.m_structTag.m_iIndexColonne)
                                {
                                    bool keep = true;
                                    // An empty operand on '>' or '<' rejects any numeric line. For
                                    // '=' and "<>", an empty operand falls through to the
                                    // comparisons below.
                                    if (string.IsNullOrEmpty(filtre.m_strVal) && (cellule.m_TypeVrai == VizaPont.enumTypeParam.ENTIER || cellule.m_TypeVrai == VizaPont.enumTypeParam.DECIMAL))
                                    {
                                        if (filtre.m_siType == 1 || filtre.m_siType == 2)
                                        {
                                            return -1;
                                        }
                                    }
                                    string strFiltreVal;
                                    // Strings, dates, empty values and booleans are compared as
                                    // text. '=' and "<>" ignore case; '>' and '<' use CompareTo,
                                    // which is case-sensitive and culture-aware. Dates are
                                    // compared in their French form, obtained by temporarily
                                    // switching off English dates.
                                    if (cellule.m_TypeVrai == VizaPont.enumTypeParam.CHAINE || cellule.m_TypeVrai == VizaPont.enumTypeParam.DATE || cellule.m_TypeVrai == VizaPont.enumTypeParam.VIDE || cellule.m_TypeVrai == VizaPont.enumTypeParam.BOOLEEN)
                                    {
                                        if (cellule.m_TypeVrai == VizaPont.enumTypeParam.DATE)
                                        {
                                            // Toujours afficher la date en français pour l'export
                                            bool bEnglishDate = Main.PontTalteNex.CalculParamGetEnglishDate(m_intptrParametes);
                                            Main.PontTalteNex.CalculParamSetEnglishDate(m_intptrParametes, false);
                                            string strDateFr = Main.PontTalteNex.CalculParamData(m_intptrParametes, (nint)0, false, strTagValue);
                                            Main.PontTalteNex.CalculParamSetEnglishDate(m_intptrParametes, bEnglishDate);
                                            strFiltreVal = strDateFr;
                                        }
                                        else
                                        {
                                            strFiltreVal = cellule.m_strResult;
                                        }
                                        switch (filtre.m_siType)
                                        {
                                            case 0:
                                                if (string.Compare(strFiltreVal, filtre.m_strVal, true) != 0)
                                                {
                                                    keep = false;
                                                }
                                                else
                                                {
                                                    keep = true;
                                                }
                                                break;
                                            case 1:
                                                if (strFiltreVal.CompareTo(filtre.m_strVal) <= 0)
                                                {
                                                    keep = false;
                                                }
                                                else
                                                {
                                                    keep = true;
                                                }
                                                break;
                                            case 2:
                                                if (strFiltreVal.CompareTo(filtre.m_strVal) >= 0)
                                                {
                                                    keep = false;
                                                }
                                                else
                                                {
                                                    keep = true;
                                                }
                                                break;
                                            case 3:
                                                if (string.Compare(strFiltreVal, filtre.m_strVal, true) != 0)
                                                {
                                                    keep = true;
                                                } else
                                                {
                                                    keep = false;
                                                }
                                                break;
                                        }
                                    } 
                                    else
                                    {
                                        // A ',' in the operand becomes '.', so "2,5" and "2.5"
                                        // both parse with the invariant culture. If either number
                                        // fails to parse, keep stays true and the line is kept.
                                        string strFiltreCalc = filtre.m_strVal;
                                        strFiltreCalc = strFiltreCalc.Replace(',', '.');
                                        double doubleVal, doubleReel;
                                        if (double.TryParse(cellule.m_strResult, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out doubleVal) && double.TryParse(strFiltreCalc, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out doubleReel))
                                        {
                                            switch (filtre.m_siType)
                                            {
                                                case 0:
                                                    // Equality uses a tolerance of 0.0001, so a computed
                                                    // 2.00004 matches "=2".
                                                    if (Math.Abs(Math.Abs(doubleVal) - Math.Abs(doubleReel)) < 0.0001)
                                                    {
                                                        keep = true;
                                                        break;
                                                    } else
                                                    {
                                                        keep = false;
                                                        break;
                                                    }
                                                case 1:
                                                    if (doubleVal <= doubleReel)
                                                    {
                                                        keep = false;
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        keep = true;
                                                        break;
                                                    }
                                                case 2:
                                                    if (doubleVal >= doubleReel)
                                                    {
                                                        keep = false;
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        keep = true;
                                                        break;
                                                    }
                                                case 3:
                                                    if (Math.Abs(Math.Abs(doubleVal) - Math.Abs(doubleReel)) < 0.0001)
                                                    {
                                                        keep = false;
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        keep = true;
                                                        break;
                                                    }
                                            }
                                        }
                                    }
                                    if (!keep)
                                    {
                                        return -1;
                                    }
                                }
                            }
                        }
                    }
                }
                // A tag that produced no value for this line is dropped for the rest of the table.
                if (iNbValeurs < 1)
                {
                    tagsAEnlever.Add(leTag);
                }
            }
            
            foreach(StructUnTag tag in tagsAEnlever) {
                tags.Remove(tag);
            }
            return iIndexColonneQuantite;
        }

        private void SupprimerLigne(Worksheet sheet, int iIndexLigneSupp)
        {
            // A negative index is ignored. Removing a row moves every row below it up by one.
            if (iIndexLigneSupp > -1)
            {
                sheet.Rows[iIndexLigneSupp].Remove();
            }
        }
        /// <summary>
        /// Inserts a row at the given index and fills it with a copy of the row above, including
        /// values and formatting. The copy is taken before the insertion, while the source row is
        /// still at iIndexLigneInsert - 1. Nothing happens when the index is negative or the sheet
        /// cannot take another row.
        /// </summary>
        private void InsererLigneParCopiePrecedente(Worksheet sheet, int iIndexLigneInsert)
        {
            if (iIndexLigneInsert > -1 && sheet.Rows.CanInsert(iIndexLigneInsert, 1))
            {
                // Il faut 2 temps pour découper l'insertion: Copie et insertion
                CellRange cellRangeFirstLine = CellRange.FromRowRange(iIndexLigneInsert - 1, iIndexLigneInsert - 1);
                // Effectuez la copie
                WorksheetFragment copiedFragment = sheet.Cells[cellRangeFirstLine].Copy();
                // Créer une nouvelle ligne
                if (sheet.Rows[iIndexLigneInsert].Insert())
                {
                    // Coller la copie dans la nouvelle ligne
                    CellRange pasteRange = CellRange.FromRowRange(iIndexLigneInsert, iIndexLigneInsert);
                    // The paste is attempted only when CanPaste reports success. Otherwise the
                    // inserted row stays empty, but its borders are still processed below.
                    if (sheet.Cells[pasteRange].CanPaste(copiedFragment).Success)
                    {
                        PasteOptions options = new PasteOptions(PasteType.All, false);
                        sheet.Cells[pasteRange].Paste(copiedFragment, options);
                    }

                    // Effacer les bordures haut et bas seulement
                    CellRange clearPasteRange = sheet.GetUsedCellRange(new IPropertyDefinition[] { CellPropertyDefinitions.ValueProperty });
                    // Borders are reset from column 0 up to the last column holding a value
                    // anywhere on the sheet. Only the top and bottom edges are cleared; the left
                    // and right edges copied from the row above are kept.
                    int iMaxCol = clearPasteRange.GetLastColumn().ToIndex.ColumnIndex;
                    for (int i = 0; i <= iMaxCol; i++)
                    {
                        // Mettre null l'attribut BorderTop et BorderBottom
                        CellBorders border = sheet.Cells[iIndexLigneInsert, i].GetBorders();
                        border.Top = new CellBorder(CellBorderStyle.None, null);
                        border.Bottom = new CellBorder(CellBorderStyle.None, null);
                        sheet.Cells[iIndexLigneInsert, i].SetBorders(border);
                    }
                }
            }
        }
        /// <summary>
        /// Blanks the template row in every column that still has a tag in the list, when a table
        /// produced no valid line.
        /// </summary>
        private void EffacerTagLigne(Worksheet sheet, int iIndexligne, List<StructUnTag> tags)
        {
            foreach (StructUnTag tag in tags)
            {
                CellSelection selCel = sheet.Cells[iIndexligne, tag.m_iIndexColonne];
                ICellValue curVal = selCel.GetValue().Value;
                selCel.SetValue("");
            }
        }


        /// <summary>
        /// For each average grouping, rounds every numeric cell of the table rows, from iIndexligne
        /// to iIndexligne + iNbLigneInserees. The decimal count comes from the unit set for that
        /// column. The unit is taken from the column's single-name tag: a name starting with
        /// SURFACE means surface, VOLUME_ means volume, and anything else means length. Example:
        /// with SURFACE_NETTE in centimetres (1 digit), 12.345 becomes 12.3.
        /// </summary>
        private void PrecisionPourMoyenne(Worksheet sheet, int iIndexligne, int iNbLigneInserees, List<StructUnTag> tags, List<StructRegroupement>? groupes)
        {
            if (groupes != null)
            {
                foreach (StructRegroupement groupe in groupes)
                {
                    if (groupe.m_siType == 3)
                    {
                        // Colonne regroupée en moyenne
                        string strUnique = "";
                        foreach (StructUnTag tag in tags)
                        {
                            if (tag.m_strListTag.Count() == 1)
                            {
                                string strPrincipal = tag.m_strListTag.First();
                                if (tag.m_iIndexColonne == groupe.m_iIndexColonne)
                                {
                                    // Colonne du même type que le tag votant
                                    strUnique = strPrincipal;
                                    break;
                                }
                            }
                        }
                        for(int i = iIndexligne; i < iIndexligne + iNbLigneInserees + 1; i++)
                        {
                            CellSelection curCell = sheet.Cells[i, groupe.m_iIndexColonne];
                            ICellValue valCourante = curCell.GetValue().Value;
                            if (valCourante.ValueType == CellValueType.Number && valCourante is NumberCellValue valNombre) //Double
                            {
                                // on effectue la conversion
                                VizaPont.enumTypeUnite siUnite = VizaPont.enumTypeUnite.LONGUEUR;
                                if (strUnique.Count() > 6)
                                {
                                    if (string.Compare(strUnique.Substring(0, 7), "SURFACE", true) == 0)
                                    {
                                        siUnite = VizaPont.enumTypeUnite.SURFACE;
                                    } else if (string.Compare(strUnique.Substring(0, 7), "VOLUME_", true) == 0)
                                    {
                                        siUnite = VizaPont.enumTypeUnite.VOLUME;
                                    }
                                }

                                string strValNum = Conversion(valNombre.Value, siUnite);
                                double valNum;
                                // The rounded text is formatted and parsed with the current
                                // culture, so it converts back to a number. If the parse fails,
                                // the cell keeps its unrounded value.
                                if (double.TryParse(strValNum, out valNum))
                                {
                                    curCell.SetValue(valNum);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Formats with the number of decimals for the unit in normal precision. Three or more
        /// decimals all use three, so "F3" covers every other count.
        /// </summary>
        private string Conversion(double dVal, VizaPont.enumTypeUnite siUnite)
        {
            string frUS = GetNombreChiffreApresVirgule(siUnite, false) switch
            {
                0 => dVal.ToString("F0"),
                1 => dVal.ToString("F1"),
                2 => dVal.ToString("F2"),
                _ => dVal.ToString("F3"),
            };
            return frUS;
        }


        /// <summary>
        /// Decimal counts: temperature always gets 2. Length gets 0 for metres; 0 or 1 for
        /// decimetres; 1 or 2 for centimetres; 2 or 3 for feet and any other unit, the higher value
        /// when PrecisionEnMM or bPrecisionMax is true. Surface and every other type get 0 for
        /// metres and decimetres, 1 for centimetres and 2 otherwise.
        /// </summary>
        private short GetNombreChiffreApresVirgule(VizaPont.enumTypeUnite eType, bool bPrecisionMax)
        {
            if (eType == VizaPont.enumTypeUnite.TEMPERATURE)
            {
                return 2;
            }
            VizaPont.enumUnite eUnit = Main.PontTalteNex.UniteCourante(eType);
            if (eType == VizaPont.enumTypeUnite.LONGUEUR)
            {
                if (eUnit == VizaPont.enumUnite.METRE)
                {
                    return 0;
                }
                if (eUnit == VizaPont.enumUnite.DECIMETRE)
                {
                    if (Main.PontTalteNex.PrecisionEnMM() | bPrecisionMax)
                    {
                        return 1;
                    }
                    return 0;
                }
                if (eUnit == VizaPont.enumUnite.CENTIMETRE)
                {
                    if (Main.PontTalteNex.PrecisionEnMM() | bPrecisionMax)
                    {
                        return 2;
                    }
                    return 1;
                }
                if (eUnit == VizaPont.enumUnite.PIED)
                {
                    if (Main.PontTalteNex.PrecisionEnMM() | bPrecisionMax)
                    {
                        return 3;
                    }
                    return 2;
                }
                if (Main.PontTalteNex.PrecisionEnMM() | bPrecisionMax)
                {
                    return 3;
                }
                return 2;
            }
            if (eType == VizaPont.enumTypeUnite.SURFACE)
            {
                if (eUnit == VizaPont.enumUnite.METRE)
                {
                    return 0;
                }
                if (eUnit == VizaPont.enumUnite.DECIMETRE)
                {
                    return 0;
                }
                if (eUnit == VizaPont.enumUnite.CENTIMETRE)
                {
                    return 1;
                }
                return 2;
            }
            if (eUnit == VizaPont.enumUnite.METRE)
            {
                return 0;
            }
            if (eUnit == VizaPont.enumUnite.DECIMETRE)
            {
                return 0;
            }
            if (eUnit == VizaPont.enumUnite.CENTIMETRE)
            {
                return 1;
            }
            return 2;
        }

        /// <summary>
        /// Maps the keys of the A1 note to object types, ignoring case. PAROI maps to MUR, which
        /// sends it through the object expansion.
        /// </summary>
        private static readonly Dictionary<string, VizaPont.enumTypeObjet> TypeMapping = new Dictionary<string, VizaPont.enumTypeObjet>(StringComparer.OrdinalIgnoreCase)
        {
            { "SITE", VizaPont.enumTypeObjet.SITE },
            { "BATIMENT", VizaPont.enumTypeObjet.BATIMENT },
            { "NIVEAU", VizaPont.enumTypeObjet.NIVEAU },
            { "PIECE", VizaPont.enumTypeObjet.PIECE },
            { "PAROI", VizaPont.enumTypeObjet.MUR },
            { "OUVERTURE", VizaPont.enumTypeObjet.OUVERTURE },
            { "POINT", VizaPont.enumTypeObjet.POINT },
        };
       
        /// <summary>
        /// One filter per recognised note line, applied to the values of its column in
        /// CalculerTableauCellule. A failing filter rejects the whole line.
        /// </summary>
        private class StructFiltre
        {
            public int m_iIndexColonne = 0;
            public short m_siType = 0; // Valeur Egale 0, Sup 1, inf 2, diff 3
            public string m_strVal = "";

            public StructFiltre() { }
        };
        /// <summary>
        /// One grouping per recognised keyword, applied by LancerAnalyse when a new line duplicates
        /// an earlier one. m_siType can switch to 4 during merges. m_mapNbGroupeParLigne maps an
        /// earlier row index to the number of lines merged into it. Key 0 also holds the count of
        /// values left out of the average.
        /// </summary>
        private class StructRegroupement
        {
            public int m_iIndexColonne = 0;
            public short m_siType = 0; // Somme 0, Max 1, Min 2, Moyenne 3, 4 Liste
            public Dictionary<int, int> m_mapNbGroupeParLigne = new Dictionary<int, int>();

            public StructRegroupement() { }
        };
        /// <summary>
        /// One entry per tagged cell. m_strChampOrigine keeps the cell's full original text, so
        /// copied rows can be reset and "vide" remainders computed. m_strListTag keeps the distinct
        /// tag names, in order of appearance. m_siTypeIDSpecial is -1 normally and 0 when a
        /// "vide"/"empty" note was seen.
        /// </summary>
        private class StructUnTag
        {
            public int m_iIndexColonne = 0;
            public int m_iIndexLigne = 0;
            public short m_siTypeIDSpecial; // les types de ID spéciaux (VIDE)
            public List<string> m_strListTag = new List<string>();
            public string m_strChampOrigine = "";

            public StructUnTag() { }
        }
        /// <summary>
        /// One computed value for one tag name in one cell. It keeps the result string, the type
        /// and unit reported by the bridge right after computing it, and its own copy of the cell's
        /// tag.
        /// </summary>
        private class StructNewCellule
        {
            public string m_strResult;
            public VizaPont.enumTypeParam m_TypeVrai;
            public VizaPont.enumUnite m_siUnite;
            public StructUnTag m_structTag = new StructUnTag();
            public string m_strTagCellule = "";

            public StructNewCellule(){}
        }

    }
}
