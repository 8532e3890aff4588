/*
 * Builds the folder paths the application reads and writes, shows errors and status texts, and
 * handles the file menu: open, close, save, save as, complete, delete, rename and the various
 * exports. The path helpers start from the WinForms user or common application-data path, trim
 * trailing segments and may add a language suffix; GetPathLanguage instead looks under the startup
 * folder and falls back from the current language to en and then fr. The save handlers share
 * m_bProjetSave and m_colstrFichiersLiesSupp: save falls back to save as until the project has
 * been saved once, and both call FinCommande before writing through PontTalteNex. Before the
 * exports open their dialog, the chosen node is narrowed down the project tree by the
 * ItemPourListe... helpers, which read children with GetFilsNoeud and ask the user through a
 * ChoixItem tree dialog when there is more than one candidate.
 */
using System.Management;
using TalteNex.Forms;
using VizaLien;
using System.IO;
using Commun.Various;
using System.Security.Principal;
using System.Security.AccessControl;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Windows.Forms;
using System;
using System.Drawing;

namespace TalteNex
{
    public partial class FormPrincipale : RadRibbonForm
    {
        #region "Chemins des différents fichiers utilisés"
        /// <summary>
        /// Drops the last segment of UserAppDataPath, appends "_" and the language text, and
        /// creates the folder if needed. For a path A\Co\Prod\1.0 and language fr, the result is
        /// A\Co\Prod_fr.
        /// </summary>
        public static string GetUserPath()
        {
            // Both separators are split on: Mono writes the user data path with '/'.
            string[] strList = Application.UserAppDataPath.Split('\\', '/');
            // Rejoins every segment except the last one with '\', so a '/'-separated path comes
            // back with backslashes.
            string strPathUser = (string.Join("\\", strList, 0, strList.Length - 1));
            // The language suffix gives each interface language its own per-user folder.
            strPathUser = strPathUser + "_" + GetTexteLangue();

            // The folder is created on first use, so callers can write into the returned path at
            // once; Directory.CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(strPathUser))
                Directory.CreateDirectory(strPathUser);

            return strPathUser;
        }

        /// <summary>
        /// Goes up two segments from the common data path, which removes the last two segments.
        /// A\Co\Prod\1.0 gives A\Co. No language suffix is added.
        /// </summary>
        public static string GetAllSystemsPath()
        {
            // Both separators are split on: Mono writes the common data path with '/'.
            string[] strList = Application.CommonAppDataPath.Split('\\', '/');
            // Length - 2 drops the final two segments, where the other path helpers drop only one.
            string strPathAll = (string.Join("\\", strList, 0, strList.Length - 2));

            if (!Directory.Exists(strPathAll))
                Directory.CreateDirectory(strPathAll);

            return strPathAll;
        }

        /// <summary>
        /// Drops the last segment of CommonAppDataPath, so A\Co\Prod\1.0 gives A\Co\Prod, or
        /// A\Co\Prod_fr when bAvecLangue is true and the language is fr. The folder is created if
        /// it is missing.
        /// </summary>
        public static string GetAllUsersPath(bool bAvecLangue)
        {
            string[] strList = Application.CommonAppDataPath.Split('\\', '/');
            string strPathAll = (string.Join("\\", strList, 0, strList.Length - 1));
            string strPath;

            // With bAvecLangue false, every language shares the same all-users folder.
            if (bAvecLangue)
                strPath = strPathAll + "_" + GetTexteLangue();
            else
                strPath = strPathAll;

            if (!Directory.Exists(strPath))
                Directory.CreateDirectory(strPath);

            return strPath;
        }

        /// <summary>
        /// Builds a folder name beside the all-users path, with "_Tablet_" or "_PC_" in front of
        /// the language: A\Co\Prod\1.0 with fr and true gives A\Co\Prod_Tablet_fr.
        /// </summary>
        public static string GetOldVersionAllUsersPath(bool bVersionComplete)
        {
            string[] strList = Application.CommonAppDataPath.Split('\\', '/');
            string strPathAll = (string.Join("\\", strList, 0, strList.Length - 1));
            string strVersionOld;

            if (bVersionComplete)
                strVersionOld = strPathAll + "_Tablet_" + GetTexteLangue();
            else
                strVersionOld = strPathAll + "_PC_" + GetTexteLangue();

            // Unlike the other helpers, this one neither checks nor creates the folder, so the
            // caller must test whether it exists.
            return strVersionOld;
        }

        /// <summary>
        /// Resolves StartupPath\&lt;language&gt;\strPath\strFile, testing for a folder when strFile
        /// is empty and for a file otherwise. For language de the order is de, en, fr. For en it is
        /// en, fr. For fr it is fr, en, then fr again, because strLangue is already en when the fr
        /// test is reached.
        /// </summary>
        public static string GetPathLanguage(string strPath, string strFile)
        {
            // A null argument gives an empty string and nothing is looked up. Empty strings are
            // accepted and mean "no sub-path" or "folder lookup".
            if (strPath == null || strFile == null)
                return "";

            string strLangue = GetTexteLangue();
            string strPathLang = GetTheCorrectDirectoryName(strLangue, strPath, strFile);

            // An empty strFile turns the lookup into a folder check on the combined path.
            if (strFile.Equals(""))
            {
                if (Directory.Exists(strPathLang) == true)
                    return strPathLang;
            }
            else
            {
                if (File.Exists(strPathLang) == true)
                    return strPathLang;
            }

            // strLangue is overwritten here, so the fr test below compares against "en" when this
            // branch has run, not against the original language.
            if (!strLangue.Equals("en"))
            {
                strLangue = "en";

                strPathLang = GetTheCorrectDirectoryName(strLangue, strPath, strFile);
                if (strFile.Equals(""))
                {
                    if (Directory.Exists(strPathLang) == true)
                        return strPathLang;
                }
                else
                {
                    if (File.Exists(strPathLang) == true)
                        return strPathLang;
                }
            }

            // This branch is skipped only when the original language was fr and no en fallback was
            // tried, which cannot happen. In practice fr is always tried last.
            if (!strLangue.Equals("fr"))
            {
                strLangue = "fr";

                strPathLang = GetTheCorrectDirectoryName(strLangue, strPath, strFile);
                if (strFile.Equals(""))
                {
                    if (Directory.Exists(strPathLang) == true)
                        return strPathLang;
                }
                else
                {
                    if (File.Exists(strPathLang) == true)
                        return strPathLang;
                }
            }
            // When nothing exists in any language, the path for the current language is still
            // returned. Callers therefore get a path that may not exist, never an empty string.
            return GetTheCorrectDirectoryName(GetTexteLangue(), strPath, strFile);
        }

        /// <summary>
        /// Joins StartupPath, the language and whichever of strPath and strFile are non-empty with
        /// '\', so empty parts add no doubled separators. For fr, "Docs" and "a.txt" the result is
        /// StartupPath\fr\Docs\a.txt. Both arguments must be non-null; GetPathLanguage makes sure
        /// of this.
        /// </summary>
        static string GetTheCorrectDirectoryName(string strLangue, string strPath, string strFile)
        {
            // The four branches cover each combination of empty and non-empty arguments; the last
            // one uses both.
            if (strPath.Equals("") && strFile.Equals(""))
                return Application.StartupPath + "\\" + strLangue;
            else if (strFile.Equals(""))
                return Application.StartupPath + "\\" + strLangue + "\\" + strPath;
            else if (strPath.Equals(""))
                return Application.StartupPath + "\\" + strLangue + "\\" + strFile;
            else
                return Application.StartupPath + "\\" + strLangue + "\\" + strPath + "\\" + strFile;
        }
        #endregion

        // Méthodes génériques de l'application
        #region "Méthodes génériques de l'application"
        public static void GererException(Exception excep, string strTitre)
        {
            // A null exception shows nothing. Otherwise only its Message is shown, under the given
            // title.
            if (excep != null)
                MessageBox.Show(excep.Message, strTitre);
        }

        /// <summary>
        /// Same as the overload above, with the fixed "Viz'All Exception" title.
        /// </summary>
        public static void GererException(Exception excep)
        {
            if (excep != null)
                MessageBox.Show(excep.Message, "Viz'All Exception");
        }

        /// <summary>
        /// Shows the text as is. This overload has no null check, unlike the two exception
        /// overloads.
        /// </summary>
        public static void GererException(string strTexte)
        {
            MessageBox.Show(strTexte, "Viz'All Exception");
        }

        /// <summary>
        /// A null or empty text restores the default status text held in m_strStatusTexte instead
        /// of blanking the label.
        /// </summary>
        public void SetTextStatusBar(string strText)
        {
            if (string.IsNullOrEmpty(strText))
                statusLabelMenu.Text = m_strStatusTexte;
            else
                statusLabelMenu.Text = strText;
        }

        /// <summary>
        /// Fills the protection label only when the General/AffDansStatus setting is non-zero, iRes
        /// is positive and the text is not null. In every other case the label is cleared.
        /// </summary>
        public void SetTextStatusBar2(string strTextStatus, int iRes)
        {
            if ((M_iniParam.GetValue("General", "AffDansStatus", 1) != 0) && (iRes > 0) && (strTextStatus != null))
            {
                statusLabelProtection.Text = strTextStatus;
                // The colour follows iRes: 3 gives red, 2 gives tomato, and any other positive
                // value, such as 1 or 5, gives black.
                if (iRes == 3)
                    statusLabelProtection.ForeColor = Color.Red;
                else if (iRes == 2)
                    statusLabelProtection.ForeColor = Color.Tomato;
                else
                    statusLabelProtection.ForeColor = Color.Black;
                // Returning here keeps the clearing line below from wiping the text that was just
                // set.
                return;
            }
            // Reached when the setting is 0, iRes is 0 or negative, or the text is null.
            statusLabelProtection.Text = "";
        }
        #endregion

        // Méthodes de gestion du menu
        #region "Méthodes de gestion du menu"
        private void menuOuvrir_Click(Object sender, EventArgs e)
        {
            // Asks for one project file in the projects folder and opens it. Any exception from
            // OuvrirFichier is shown in a message box instead of ending the handler.
            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                // RepertoireDesProjets(true) supplies the starting folder; the same call feeds the
                // delete and rename dialogs.
                openFileDialog1.InitialDirectory = RepertoireDesProjets(true);
                openFileDialog1.Filter = Commun.ResourceLoader.LoadString("IDS_FILTRE_OPEN");
                openFileDialog1.FilterIndex = 0;
                // RestoreDirectory puts the process current directory back after the dialog
                // closes, so relative paths elsewhere keep working.
                openFileDialog1.RestoreDirectory = true;
                openFileDialog1.Multiselect = false;

                // Cancelling the dialog opens nothing and changes nothing.
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        OuvrirFichier(openFileDialog1.FileName);
                    }
                    catch (Exception ex)
                    {
                        GererException(ex);
                    }
                }
            }
        }

        private void menuQuitter_Click(Object sender, EventArgs e)
        {
            // Close goes through the form's normal closing sequence rather than ending the process
            // directly.
            Close();
        }

        private void menuFermer_Click(Object sender, EventArgs e)
        {
            // When FermerProjetCourant reports false, the handler stops and the tree is not
            // refreshed.
            if (FermerProjetCourant(false) == false)
                return;

            TreeProjet TreeView = GetTreeProjet();
            if (TreeView != null)
            {
                // Refreshes the project tree so that it no longer shows the closed project.
                TreeView.MajTreeCtrl(0);
            }
        }

        private void menuSaveAs_Click(Object bidon1, EventArgs bidon2)
        {
            // Saves the current project under a new name as a .rel file, records it in the
            // recent-file list and marks it as saved. This is the path menuSave takes until the
            // project has been saved once.
            using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
            {
                // The starting folder comes from the Repertoire/Destination REL setting; an empty
                // value lets the dialog choose its own.
                saveFileDialog1.InitialDirectory = M_iniParam.GetValue("Repertoire", "Destination REL", "");
                saveFileDialog1.Filter = Commun.ResourceLoader.LoadString("IDS_FILTRE_SAVE");
                string strTmp = System.IO.Path.GetFileName(PontTalteNex.NomFichier());
                // A .vza name is offered as .rel, so plan.vza is proposed as plan.rel. Any other
                // extension is proposed unchanged.
                if (CompareNoCase(System.IO.Path.GetExtension(strTmp), ".vza"))
                    strTmp = System.IO.Path.ChangeExtension(strTmp, "rel");
                saveFileDialog1.FileName = strTmp;
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.AddExtension = true;
                saveFileDialog1.OverwritePrompt = true;
                // AddExtension with this DefaultExt adds the extension when the user types none.
                // The line below forces .rel in every case anyway.
                saveFileDialog1.DefaultExt = "*.rel";
                saveFileDialog1.CheckPathExists = true;

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string strFichier = saveFileDialog1.FileName;
                    try
                    {
                        // Whatever the user typed, the saved file ends in .rel: plan.txt becomes
                        // plan.rel.
                        strFichier = System.IO.Path.ChangeExtension(strFichier, "rel");
                        // FinCommande runs before writing, so the state that is saved does not
                        // include a command still in progress.
                        FinCommande(false, false);
                        // Save as drops the queued linked-file deletions without asking. menuSave
                        // asks about each of them instead.
                        if (m_colstrFichiersLiesSupp != null)
                            m_colstrFichiersLiesSupp.Clear();

                        // If EnregistrerProjet throws, the recent-file entry, the saved flag and
                        // the tree rename below are all skipped.
                        PontTalteNex.EnregistrerProjet(strFichier);
                        // The recent-file list gets the forced .rel path, not the name that was
                        // typed.
                        AjouterUnMru(strFichier);
                        // From now on menuSave writes straight to this file instead of opening
                        // save as.
                        m_bProjetSave = true;

                        // The root node of the tree is told about the change so that it shows the
                        // new file name.
                        TreeProjet TreeView = GetTreeProjet();
                        if (TreeView != null)
                            TreeView.ReporterChangementNomDataItem(PontTalteNex.GetNoeudRoot());
                    }
                    catch (VizaLien.VizaException excep)
                    {
                        // Known VizaException codes show a localised text; any other code shows
                        // the exception message itself.
                        switch (excep.GetErreur())
                        {
                            case Erreurs.ERREUR_LECTURE_ARCHIVE:
                                GererException(Commun.ResourceLoader.LoadString("IDS_SAVE_ARCHIVE"));
                                break;

                            case Erreurs.ERREUR_LECTURE_CONFIG:
                                GererException(Commun.ResourceLoader.LoadString("IDS_VIZA_CONFIG_XML"));
                                break;

                            default:
                                GererException(excep);
                                break;
                        }
                    }
                    catch (Exception excep)
                    {
                        GererException(excep);
                    }

                    // ResetProprietes runs whether the save succeeded or an error was shown, but
                    // not when the dialog was cancelled.
                    THIS.ResetProprietes();
                }
            }
        }

        private void menuSave_Click(Object bidon1, EventArgs bidon2)
        {
            // A project that has never been saved, or was opened without being saved, goes through
            // save as so that a file name is chosen first.
            if (m_bProjetSave == false)
            {
                menuSaveAs_Click(null, null);
                return;
            }

            try
            {
                // As in save as, FinCommande runs before anything is written.
                FinCommande(false, false);
                if (m_colstrFichiersLiesSupp != null)
                {
                    // m_colstrFichiersLiesSupp holds pairs, and the file to delete is the second
                    // entry of each pair. The loop steps by 2 and stops at Count - 1, so i + 1 is
                    // always valid. With 4 entries, i takes the values 0 and 2; with 5 entries the
                    // fifth one is ignored.
                    for (int i = 0; i < m_colstrFichiersLiesSupp.Count - 1; i += 2)
                    {
                        // Each deletion needs a Yes, and the default button is No. Both entries of
                        // the pair fill the confirmation text.
                        if (ShowMessage(String.Format(Commun.ResourceLoader.LoadString("IDS_CONFIRME_SUPP_FICHIERS_LIES"), m_colstrFichiersLiesSupp[i], m_colstrFichiersLiesSupp[i + 1]), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            File.Delete(m_colstrFichiersLiesSupp[i + 1]);
                    }
                    // The list is emptied after the loop whatever the answers were, so files the
                    // user declined are not offered again.
                    m_colstrFichiersLiesSupp.Clear();
                }

                // Passing null saves to the project's current file. An exception from File.Delete
                // above lands in the general catch and skips this save.
                PontTalteNex.EnregistrerProjet(null);
            }
            catch (VizaLien.VizaException excep)
            {
                switch (excep.GetErreur())
                {
                    case Erreurs.ERREUR_LECTURE_ARCHIVE:
                        GererException(Commun.ResourceLoader.LoadString("IDS_SAVE_ARCHIVE"));
                        break;

                    case Erreurs.ERREUR_LECTURE_CONFIG:
                        GererException(Commun.ResourceLoader.LoadString("IDS_VIZA_CONFIG_XML"));
                        break;

                    default:
                        GererException(excep);
                        break;
                }
            }
            catch (Exception excep)
            {
                GererException(excep);
            }

            // Runs after a successful save and after a shown error alike.
            THIS.ResetProprietes();
        }

        void menuCompleterLocal_Click(Object sender, EventArgs e)
        {
            // Completing needs a tree and a project that has already been saved. Otherwise the
            // click does nothing, which matches the enabled state set by
            // menuCompleterProjet_Update.
            if ((GetTreeProjet() != null) && (m_bProjetSave == true))
                CompleterLeProjet(IntPtr.Zero);
        }

        /// <summary>
        /// intptrSelect is passed on unchanged, and the menu passes IntPtr.Zero. Nothing is caught
        /// here, so errors from PontTalteNex.CompleterLeProjet reach the caller. Cancelling the
        /// dialog changes nothing.
        /// </summary>
        public void CompleterLeProjet(IntPtr intptrSelect)
        {
            // Lets the user pick a file from the Destination REL folder and merges it into the
            // open project through PontTalteNex. The tree is then redrawn from its root.
            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                openFileDialog1.InitialDirectory = M_iniParam.GetValue("Repertoire", "Destination REL", "");
                openFileDialog1.Filter = Commun.ResourceLoader.LoadString("IDS_FILTRE_OPEN");
                openFileDialog1.FilterIndex = 0;
                openFileDialog1.RestoreDirectory = true;
                openFileDialog1.Multiselect = false;

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string strFichier = openFileDialog1.FileName;

                    // Any exception from this call skips the tree refresh below and reaches the
                    // caller.
                    PontTalteNex.CompleterLeProjet(intptrSelect, strFichier);

                    TreeProjet TreeView = GetTreeProjet();
                    // Without a tree the merge still happens, but nothing is redrawn.
                    if (TreeView == null)
                        return;

                    TreeView.MajTreeCtrl(0);
                }
            }
        }

        /// <summary>
        /// The command is visible only while a project is open, and enabled only when that project
        /// has also been saved, as menuCompleterLocal_Click requires.
        /// </summary>
        public void menuCompleterProjet_Update(object sender)
        {
            if (PontTalteNex.ProjetEstOuvert())
            {
                Commun.XD2Components.Graphic.UpdateItem.Visible(sender, true);
                Commun.XD2Components.Graphic.UpdateItem.Enable(sender, m_bProjetSave);
            }
            else
            {
                Commun.XD2Components.Graphic.UpdateItem.Visible(sender, false);
                Commun.XD2Components.Graphic.UpdateItem.Enable(sender, false);
            }
        }

        private void menuSupprimerProj_Click(Object sender, EventArgs e)
        {
            // The second constructor argument is false here and true for the rename dialog below.
            SelectionProjet selectionProjetDlg = new SelectionProjet(RepertoireDesProjets(true), false);

            if (selectionProjetDlg.ShowDialog() == DialogResult.OK)
            {
                // Deletion needs a Yes; the default button is No.
                if (ShowMessage(String.Format(Commun.ResourceLoader.LoadString("IDS_CONFIRME_SUPP_PROJET"), selectionProjetDlg.NomProjetSel), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        // Only VizaException is caught in this handler. Any other exception leaves
                        // the handler with the project possibly still in the recent-file list.
                        PontTalteNex.SupprimerProjet(selectionProjetDlg.NomProjetSel);
                        // The recent-file entry is removed only after SupprimerProjet returned
                        // without an exception.
                        RetirerUnMru(selectionProjetDlg.NomProjetSel);
                    }
                    catch (VizaLien.VizaException excep)
                    {
                        // An archive read error shows its own text; every other code shows the
                        // exception message.
                        if (excep.GetErreur() == Erreurs.ERREUR_LECTURE_ARCHIVE)
                        {
                            GererException(Commun.ResourceLoader.LoadString("IDS_LECTURE_ARCHIVE"));
                        }
                        else
                            GererException(excep);
                    }
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void menuRenommerProj_Click(Object sender, EventArgs e)
        {
            SelectionProjet selectionProjetDlg = new SelectionProjet(RepertoireDesProjets(true), true);

            if (selectionProjetDlg.ShowDialog() == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    // Renames the project through the bridge, then updates the matching
                    // recent-file entry in the start menu so that it points at the new file.
                    PontTalteNex.RenommerProjet(selectionProjetDlg.NomProjetSel, selectionProjetDlg.NewName);

                    // Recent-file items keep the full path in ToolTipText. That path is what is
                    // matched, ignoring case, against the old project name.
                    if (radRibbonBar != null && radRibbonBar.StartMenuRightColumnItems != null)
                    {
                        foreach (RadItem item in radRibbonBar.StartMenuRightColumnItems)
                        {
                            if (string.Compare(item.ToolTipText, selectionProjetDlg.NomProjetSel, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                // The new path stays in the old folder. Renaming C:\P\a.rel to b
                                // gives C:\P\b, and then C:\P\b.rel below; a new name b.vza also
                                // ends up as C:\P\b.rel.
                                string strDir = Path.GetDirectoryName(selectionProjetDlg.NomProjetSel);
                                // If the old name has no folder part, this entry is left unchanged
                                // and the search goes on with the next item.
                                if (!string.IsNullOrEmpty(strDir))
                                {
                                    string newFull = Path.Combine(strDir, selectionProjetDlg.NewName);
                                    // Mettre l'extension attendue pour le MRU
                                    newFull = Path.ChangeExtension(newFull, "rel");

                                    // Only the first matching entry is updated, because the loop
                                    // stops right after it.
                                    item.Text = GetMruText(newFull);
                                    item.ToolTipText = newFull;
                                    break;
                                }
                            }
                        }
                    }

                }
                catch (VizaLien.VizaException err)
                {
                    // A write error gets its own disk-access text here, in addition to the archive
                    // read error handled the same way as in delete.
                    switch (err.GetErreur())
                    {
                        case Erreurs.ERREUR_LECTURE_ARCHIVE:
                            GererException(Commun.ResourceLoader.LoadString("IDS_LECTURE_ARCHIVE"));
                            break;
                        case Erreurs.ERREUR_ECRITURE__FICHIER:
                            GererException(Commun.ResourceLoader.LoadString("IDS_ACCES_DISQUE"));
                            break;
                        default:
                            GererException(err);
                            break;
                    }
                }
                Cursor.Current = Cursors.Default;
            }
        }

        private void menuExportTableur_Click(Object sender, EventArgs e)
        {
            // A zero root means no project is loaded, and the click does nothing.
            IntPtr iNoeud = PontTalteNex.GetNoeudRoot();
            if (iNoeud != IntPtr.Zero)
                ExportVersTableur(iNoeud, 0);
        }

        /// <summary>
        /// Exports a node to a spreadsheet. It needs at least one xls template; Ctrl held down
        /// exports straight away, otherwise the export dialog opens.
        /// </summary>
        public void ExportVersTableur(IntPtr dataItemOuZone, short siTypeData)
        {
            // With no template at all, a message is shown and neither the direct export nor the
            // dialog runs.
            string[] strs = PontTalteNex.GetListeModelesXls();
            if (strs == null || strs.Length == 0)
            {
                ShowMessage(Commun.ResourceLoader.LoadString("IDS_PAS_MODELE_XLS"));
                return;
            }
            // The modifier keys are read when this method runs, so Ctrl must still be held at that
            // moment.
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                // siTypeData 2 and 1 both export a zone, with true and false as the second
                // argument. Any other value, such as the 0 passed by the menu, exports the whole
                // node.
                if (siTypeData == 2)
                    PontTalteNex.ExportZoneEnTableur(dataItemOuZone, true);
                else if (siTypeData == 1)
                    PontTalteNex.ExportZoneEnTableur(dataItemOuZone, false);
                else
                    PontTalteNex.ExportEnTableur(dataItemOuZone);
            }
            else
            {
                // The dialog gets the same node and type and is disposed once it closes.
                TalteNex.Forms.Export.ExportExcel exportExcelDlg = new TalteNex.Forms.Export.ExportExcel(dataItemOuZone, siTypeData);
                exportExcelDlg.ShowDialog();
                exportExcelDlg.Dispose();
            }

        }

        private void menuExportZip_Click(Object sender, EventArgs e)
        {
            // ZIP export needs a project that is not in the old format and has no unsaved changes.
            // In every other case only the save-first message appears.
            if ((PontTalteNex.AncienFormatProjet() == false) && (PontTalteNex.ProjetEstModifie() == false))
            {
                Forms.Export.ExportZip exZip = new TalteNex.Forms.Export.ExportZip();
                exZip.ShowDialog();
                exZip.Dispose();
            }
            else
                ShowMessage(Commun.ResourceLoader.LoadString("IDS_SAVE_PROJET_AVANT"));   // Il faut que le projet soit a jour avant d'exporter ZIP
        }

        private void exportMIAOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts from the root node and lets ExporterVersMiao narrow it down.
            ExporterVersMiao(PontTalteNex.GetNoeudRoot());
        }

        public void ExporterVersMiao(IntPtr dataItem)
        {
            // ItemPourListeDeBatiments narrows the node to a single item, asking the user when
            // needed. Zero means there is nothing to export, or the choice was cancelled, and the
            // method returns without a further message.
            IntPtr iNiveau = ItemPourListeDeBatiments(dataItem);
            if (iNiveau != IntPtr.Zero)
            {
                // Lists the NIVEAU items under the chosen node. An empty or null list shows the
                // no-walls message.
                IntPtr[] pTabItems = PontTalteNex.GetListeItems(VizaPont.enumTypeObjet.NIVEAU, iNiveau);
                if (pTabItems != null && pTabItems.Length != 0)
                {
                    bool bMurs = false;
                    // The export needs at least one of these items with walls; the search stops at
                    // the first one found.
                    foreach (IntPtr item in pTabItems)
                    {
                        if (PontTalteNex.MursDuNiveauExistent(item) == true)
                        {
                            bMurs = true;
                            break;
                        }
                    }
                    // When not one item has walls, the message is shown and the export dialog is
                    // not opened.
                    if (bMurs == false)
                    {
                        ShowMessage(Commun.ResourceLoader.LoadString("IDS_PAS_DE_MURS"));    // ====> PAS DE MURS
                        return;
                    }
                    Forms.Export.ExportMIAO dlg = new TalteNex.Forms.Export.ExportMIAO(iNiveau);
                    dlg.ShowDialog();
                }
                else
                    ShowMessage(Commun.ResourceLoader.LoadString("IDS_PAS_DE_MURS"));   // ====> PAS DE MURS
            }
        }

        private void PerformanceénergétiqueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts from the root node and lets ExporterVersBbsBridavio narrow it down.
            ExporterVersBbsBridavio(PontTalteNex.GetNoeudRoot());
        }

        public void ExporterVersBbsBridavio(IntPtr dataItem)
        {
            // Same checks as the MIAO export, but the node is narrowed by ItemPourListeDeNiveaux,
            // which goes one step further down the tree before the NIVEAU items are listed.
            IntPtr iNiveau = ItemPourListeDeNiveaux(dataItem);
            if (iNiveau != IntPtr.Zero)
            {
                // An empty or null list, or a list with no walls anywhere, shows the no-walls
                // message instead of the dialog.
                IntPtr[] pTabItems = PontTalteNex.GetListeItems(VizaPont.enumTypeObjet.NIVEAU, iNiveau);
                if (pTabItems != null && pTabItems.Length != 0)
                {
                    bool bMurs = false;
                    foreach (IntPtr item in pTabItems)
                    {
                        if (PontTalteNex.MursDuNiveauExistent(item) == true)
                        {
                            bMurs = true;
                            break;
                        }
                    }
                    if (bMurs == false)
                    {
                        ShowMessage(Commun.ResourceLoader.LoadString("IDS_PAS_DE_MURS"));    // ====> PAS DE MURS
                        return;
                    }
                    Forms.Export.ExportBBS dlg = new TalteNex.Forms.Export.ExportBBS(iNiveau);
                    dlg.ShowDialog();
                }
                else
                    ShowMessage(Commun.ResourceLoader.LoadString("IDS_PAS_DE_MURS"));   // ====> PAS DE MURS
            }
        }

        public IntPtr ItemPourListeDePieces(IntPtr dataItem)
        {
            // Walks down from dataItem in up to three stages and returns the node the user ends up
            // with. Each stage either descends through a single child or shows a ChoixItem tree of
            // candidates. Zero is returned on cancel, or when no stage finds anything to offer.
            IntPtr iPiece = IntPtr.Zero;
            // A zero input shows the no-building message and returns zero.
            if (dataItem != IntPtr.Zero)
            {
                VizaPont.enumTypeObjet tpDataItem = PontTalteNex.GetTypeDataItem(dataItem);
                VizaPont.enumTypeObjet tpProjet = PontTalteNex.TypeProjet();

                // Stage one applies only to the project node of a SITE-type project.
                if (tpDataItem == VizaPont.enumTypeObjet.PROJET && tpProjet == VizaPont.enumTypeObjet.SITE)
                {
                    IntPtr[] pTabNoeuds = PontTalteNex.GetFilsNoeud(dataItem);
                    if (pTabNoeuds != null && pTabNoeuds.Length != 0)
                    {
                        // With exactly one child, the method descends without asking. Relabelling
                        // the type lets stage two run on that child.
                        if (pTabNoeuds.Length == 1)
                        {
                            dataItem = pTabNoeuds[0];
                            // Example: a SITE project whose root has one child with three children
                            // of its own. Stage one descends here, and stage two then shows a
                            // dialog for those three children.
                            tpDataItem = VizaPont.enumTypeObjet.SITE;
                        }
                        else
                        {
                            string strTitre = Commun.ResourceLoader.LoadString("IDS_CHOIX_NIVEAU");
                            string strDescription = Commun.ResourceLoader.LoadString("IDS_CHOISIR_NIV_EXPORT");
                            // With several children, a three-level tree is built: top nodes
                            // untagged, then their children and grandchildren tagged with their
                            // own pointers, so either tagged level can be chosen.
                            GenericForms.ChoixItem itemDlg = new TalteNex.GenericForms.ChoixItem(0, strTitre, strDescription);
                            bool bItemTrouve = false;

                            // A child without children of its own is left out. A middle node is
                            // added only when it has children in turn.
                            foreach (IntPtr item in pTabNoeuds)
                            {
                                IntPtr[] pTabNiveaux = PontTalteNex.GetFilsNoeud(item);
                                if (pTabNiveaux != null && pTabNiveaux.Length != 0)
                                {
                                    TreeNode batNode = itemDlg.AddItemInTreeView(null, TreeProjet.DonneTexteItem(item, false), IntPtr.Zero);
                                    if (batNode != null)
                                    {
                                        foreach (IntPtr niv in pTabNiveaux)
                                        {
                                            IntPtr[] pTabZones = PontTalteNex.GetFilsNoeud(niv);

                                            if (pTabZones != null && pTabZones.Length != 0)
                                            {
                                                TreeNode nivNode = itemDlg.AddItemInTreeView(batNode, TreeProjet.DonneTexteItem(niv, false), niv);

                                                if (nivNode != null)
                                                {
                                                    foreach (IntPtr zone in pTabZones)
                                                    {
                                                        itemDlg.AddItemInTreeView(nivNode, TreeProjet.DonneTexteItem(zone, false), zone);
                                                        bItemTrouve = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // When no grandchild was added, no dialog is shown and zero is
                            // returned. dataItem is still the project node, so the later stages do
                            // not match either.
                            if (bItemTrouve == true)
                            {
                                PositionerOrigineClientView(itemDlg);
                                // A selection keeps tpDataItem as PROJET, so the later stages are
                                // skipped and the chosen node is returned. Cancelling, or choosing
                                // an untagged top node, returns zero.
                                if (itemDlg.ShowDialog() == DialogResult.OK && itemDlg.TagSelectedInTreeView() != IntPtr.Zero)
                                {
                                    iPiece = itemDlg.TagSelectedInTreeView();
                                    itemDlg.Dispose();
                                }
                                else
                                {
                                    itemDlg.Dispose();
                                    return IntPtr.Zero;
                                }
                            }
                        }
                    }
                }
                // Stage two handles a SITE node, or the project node of a BATIMENT-type project,
                // in the same way one level lower.
                if (tpDataItem == VizaPont.enumTypeObjet.SITE || (tpDataItem == VizaPont.enumTypeObjet.PROJET && tpProjet == VizaPont.enumTypeObjet.BATIMENT))
                {
                    IntPtr[] pTabNoeuds = PontTalteNex.GetFilsNoeud(dataItem);
                    if (pTabNoeuds != null && pTabNoeuds.Length != 0)
                    {
                        // Exactly one child: descend and relabel it as BATIMENT so that stage
                        // three continues from it.
                        if (pTabNoeuds.Length == 1)
                        {
                            dataItem = pTabNoeuds[0];
                            // Example: a single site child with two children of its own leads to
                            // the stage-three dialog listing those two.
                            tpDataItem = VizaPont.enumTypeObjet.BATIMENT;
                        }
                        else
                        {
                            string strTitre = Commun.ResourceLoader.LoadString("IDS_CHOIX_NIVEAU");
                            string strDescription = Commun.ResourceLoader.LoadString("IDS_CHOISIR_NIV_EXPORT");
                            GenericForms.ChoixItem itemDlg = new GenericForms.ChoixItem(0, strTitre, strDescription);
                            bool bItemTrouve = false;

                            TreeNode batNode = itemDlg.AddItemInTreeView(null, TreeProjet.DonneTexteItem(dataItem, false), IntPtr.Zero);
                            if (batNode != null)
                            {
                                foreach (IntPtr item in pTabNoeuds)
                                {
                                    IntPtr[] pTabNiveaux = PontTalteNex.GetFilsNoeud(item);

                                    if (pTabNiveaux != null && pTabNiveaux.Length != 0)
                                    {
                                        TreeNode nivNode = itemDlg.AddItemInTreeView(batNode, TreeProjet.DonneTexteItem(item, false), item);

                                        if (nivNode != null)
                                        {
                                            foreach (IntPtr niv in pTabNiveaux)
                                            {
                                                itemDlg.AddItemInTreeView(nivNode, TreeProjet.DonneTexteItem(niv, false), niv);
                                                bItemTrouve = true;
                                            }
                                        }
                                    }
                                }
                            }

                            if (bItemTrouve == true)
                            {
                                PositionerOrigineClientView(itemDlg);
                                if (itemDlg.ShowDialog() == DialogResult.OK && itemDlg.TagSelectedInTreeView() != IntPtr.Zero)
                                {
                                    iPiece = itemDlg.TagSelectedInTreeView();
                                    itemDlg.Dispose();
                                }
                                else
                                {
                                    itemDlg.Dispose();
                                    return IntPtr.Zero;
                                }
                            }
                        }
                    }
                }
                // Stage three handles a BATIMENT node, or the project node of a NIVEAU-type
                // project. A single child is returned directly; several are offered as a flat list
                // under the current node.
                if (tpDataItem == VizaPont.enumTypeObjet.BATIMENT || (tpDataItem == VizaPont.enumTypeObjet.PROJET && tpProjet == VizaPont.enumTypeObjet.NIVEAU))
                {
                    IntPtr[] pTabNoeuds = PontTalteNex.GetFilsNoeud(dataItem);
                    if (pTabNoeuds != null && pTabNoeuds.Length != 0)
                    {
                        // With one child, iPiece is set and tpDataItem stays as it was, so the
                        // NIVEAU test below does not overwrite it.
                        if (pTabNoeuds.Length == 1)
                            iPiece = pTabNoeuds[0];
                        else
                        {
                            string strTitre = Commun.ResourceLoader.LoadString("IDS_CHOIX_NIVEAU");
                            string strDescription = Commun.ResourceLoader.LoadString("IDS_CHOISIR_NIV_EXPORT");
                            GenericForms.ChoixItem itemDlg = new GenericForms.ChoixItem(0, strTitre, strDescription);
                            // Unlike the first two stages, this dialog does not check that
                            // anything was added before it is shown.
                            TreeNode batNode = itemDlg.AddItemInTreeView(null, TreeProjet.DonneTexteItem(dataItem, false), IntPtr.Zero);
                            if (batNode != null)
                            {
                                foreach (IntPtr item in pTabNoeuds)
                                {
                                    itemDlg.AddItemInTreeView(batNode, TreeProjet.DonneTexteItem(item, false), item);
                                }
                                PositionerOrigineClientView(itemDlg);
                                if (itemDlg.ShowDialog() == DialogResult.OK && itemDlg.TagSelectedInTreeView() != IntPtr.Zero)
                                {
                                    iPiece = itemDlg.TagSelectedInTreeView();
                                    itemDlg.Dispose();
                                }
                                else
                                {
                                    itemDlg.Dispose();
                                    return IntPtr.Zero;
                                }
                            }
                        }
                    }
                }
                // A NIVEAU node given directly is returned as is. A node that no stage handles,
                // and whose children are all empty, gives zero with no message.
                if (tpDataItem == VizaPont.enumTypeObjet.NIVEAU)
                    iPiece = dataItem;
            }
            else
                ShowMessage(Commun.ResourceLoader.LoadString("IDS_NO_BATIMENT"));

            // Zero means no input, a cancelled choice, or nothing to offer.
            return iPiece;
        }

        /// <summary>
        /// Same descent as ItemPourListeDePieces, but with only two stages and the building-choice
        /// texts, so the result stops one tree level higher.
        /// </summary>
        private IntPtr ItemPourListeDeNiveaux(IntPtr dataItem)
        {
            IntPtr iNiveau = IntPtr.Zero;
            if (dataItem != IntPtr.Zero)
            {
                VizaPont.enumTypeObjet tpDataItem = PontTalteNex.GetTypeDataItem(dataItem);
                VizaPont.enumTypeObjet tpProjet = PontTalteNex.TypeProjet();

                // Stage one: the project node of a SITE project. One child means descending
                // without asking; several mean a two-level dialog.
                if (tpDataItem == VizaPont.enumTypeObjet.PROJET && tpProjet == VizaPont.enumTypeObjet.SITE)
                {
                    IntPtr[] pTabNoeuds = PontTalteNex.GetFilsNoeud(dataItem);
                    if (pTabNoeuds != null && pTabNoeuds.Length != 0)
                    {
                        // Relabelling the single child as SITE lets stage two below pick among its
                        // own children.
                        if (pTabNoeuds.Length == 1)
                        {
                            dataItem = pTabNoeuds[0];
                            // Example: one site child with four children leads to a stage-two
                            // dialog listing those four.
                            tpDataItem = VizaPont.enumTypeObjet.SITE;
                        }
                        else
                        {
                            string strTitre = Commun.ResourceLoader.LoadString("IDS_CHOIX_BATIMENT");
                            string strDescription = Commun.ResourceLoader.LoadString("IDS_CHOISIR_BAT_EXPORT");
                            GenericForms.ChoixItem itemDlg = new GenericForms.ChoixItem(0, strTitre, strDescription);
                            bool bItemTrouve = false;

                            foreach (IntPtr item in pTabNoeuds)
                            {
                                IntPtr[] pTabNiveaux = PontTalteNex.GetFilsNoeud(item);
                                // Children without children of their own are left out of the
                                // dialog. Only the second-level entries carry a tag and can be
                                // returned.
                                if (pTabNiveaux != null && pTabNiveaux.Length != 0)
                                {
                                    TreeNode batNode = itemDlg.AddItemInTreeView(null, TreeProjet.DonneTexteItem(item, false), IntPtr.Zero);
                                    if (batNode != null)
                                    {
                                        foreach (IntPtr niv in pTabNiveaux)
                                        {
                                            itemDlg.AddItemInTreeView(batNode, TreeProjet.DonneTexteItem(niv, false), niv);
                                            bItemTrouve = true;
                                        }
                                    }
                                }
                            }

                            // When no child had children, no dialog is shown and zero is returned.
                            // dataItem is still the project node, so neither branch below matches.
                            if (bItemTrouve == true)
                            {
                                PositionerOrigineClientView(itemDlg);

                                if (itemDlg.ShowDialog() == DialogResult.OK && itemDlg.TagSelectedInTreeView() != IntPtr.Zero)
                                {
                                    iNiveau = itemDlg.TagSelectedInTreeView();
                                    itemDlg.Dispose();
                                }
                                else
                                {
                                    itemDlg.Dispose();
                                    return IntPtr.Zero;
                                }
                            }
                        }
                    }
                }
                // Stage two: one child is returned directly; several are offered as a flat list
                // under the current node. The else-if below belongs to this test, so a node
                // handled here is not also returned as is.
                if (tpDataItem == VizaPont.enumTypeObjet.SITE || (tpDataItem == VizaPont.enumTypeObjet.PROJET && tpProjet == VizaPont.enumTypeObjet.BATIMENT))
                {
                    IntPtr[] pTabNoeuds = PontTalteNex.GetFilsNoeud(dataItem);
                    if (pTabNoeuds != null && pTabNoeuds.Length != 0)
                    {
                        // Zero children leave iNiveau at zero, with no message.
                        if (pTabNoeuds.Length == 1)
                            iNiveau = pTabNoeuds[0];
                        else
                        {
                            string strTitre = Commun.ResourceLoader.LoadString("IDS_CHOIX_BATIMENT");
                            string strDescription = Commun.ResourceLoader.LoadString("IDS_CHOISIR_BAT_EXPORT");
                            GenericForms.ChoixItem itemDlg = new GenericForms.ChoixItem(0, strTitre, strDescription);
                            // The dialog opens as soon as its root node exists; there is no check
                            // that children were added.
                            TreeNode batNode = itemDlg.AddItemInTreeView(null, TreeProjet.DonneTexteItem(dataItem, false), IntPtr.Zero);
                            if (batNode != null)
                            {
                                foreach (IntPtr item in pTabNoeuds)
                                {
                                    itemDlg.AddItemInTreeView(batNode, TreeProjet.DonneTexteItem(item, false), item);
                                }
                                PositionerOrigineClientView(itemDlg);
                                if (itemDlg.ShowDialog() == DialogResult.OK && itemDlg.TagSelectedInTreeView() != IntPtr.Zero)
                                {
                                    iNiveau = itemDlg.TagSelectedInTreeView();
                                    itemDlg.Dispose();
                                }
                                else
                                {
                                    itemDlg.Dispose();
                                    return IntPtr.Zero;
                                }
                            }
                        }
                    }
                }

                else if (tpDataItem == VizaPont.enumTypeObjet.BATIMENT || (tpDataItem == VizaPont.enumTypeObjet.PROJET && tpProjet == VizaPont.enumTypeObjet.NIVEAU))
                {
                    // An BATIMENT item, or the project node of a level-type project, is returned
                    // as is. Any other type, including a level, gives IntPtr.Zero with no message.
                    iNiveau = dataItem;
                }
            }
            else
                ShowMessage(Commun.ResourceLoader.LoadString("IDS_NO_BATIMENT"));

            return iNiveau;
        }

        /// <summary>
        /// For a SITE-type project node, returns its only child, or the child the user picks. Any
        /// other node, or any node in a project of another type, is returned unchanged.
        /// </summary>
        private IntPtr ItemPourListeDeBatiments(IntPtr dataItem)
        {
            IntPtr iBatiment = IntPtr.Zero;
            if (dataItem != IntPtr.Zero)
            {
                // The project type is read first because the node type matters only for SITE
                // projects.
                VizaPont.enumTypeObjet tpProjet = PontTalteNex.TypeProjet();
                VizaPont.enumTypeObjet tpDataItem = PontTalteNex.GetTypeDataItem(dataItem);
                // In a project of any other type the node is used as it is, whatever its own type.
                if (tpProjet == VizaPont.enumTypeObjet.SITE)
                {
                    if (tpDataItem == VizaPont.enumTypeObjet.PROJET)
                    {
                        IntPtr[] pTabNoeuds = PontTalteNex.GetFilsNoeud(dataItem);
                        if (pTabNoeuds != null && pTabNoeuds.Length != 0)
                        {
                            // One child is taken without asking. None at all shows the no-building
                            // message further down.
                            if (pTabNoeuds.Length == 1)
                                iBatiment = pTabNoeuds[0];
                            else
                            {
                                string strTitre = Commun.ResourceLoader.LoadString("IDS_CHOIX_SITE");
                                string strDescription = Commun.ResourceLoader.LoadString("IDS_CHOISIR_SITE_EXPORT");
                                GenericForms.ChoixItem itemDlg = new GenericForms.ChoixItem(0, strTitre, strDescription);
                                // The dialog lists the children under an untagged entry for the
                                // project node, so choosing that top entry counts as no choice.
                                TreeNode siteNode = itemDlg.AddItemInTreeView(null, TreeProjet.DonneTexteItem(dataItem, false), IntPtr.Zero);
                                if (siteNode != null)
                                {
                                    foreach (IntPtr item in pTabNoeuds)
                                    {
                                        itemDlg.AddItemInTreeView(siteNode, TreeProjet.DonneTexteItem(item, false), item);
                                    }
                                }
                                PositionerOrigineClientView(itemDlg);
                                // Cancelling, or choosing an untagged node, leaves iBatiment at
                                // zero. The dialog is disposed on both paths.
                                if (itemDlg.ShowDialog() == DialogResult.OK && itemDlg.TagSelectedInTreeView() != IntPtr.Zero)
                                {
                                    iBatiment = itemDlg.TagSelectedInTreeView();
                                    itemDlg.Dispose();
                                }
                                else
                                    itemDlg.Dispose();
                            }
                        }
                        else
                            ShowMessage(Commun.ResourceLoader.LoadString("IDS_NO_BATIMENT"));
                    }
                    else
                        iBatiment = dataItem;
                }
                else    // Projet = Batiment
                    iBatiment = dataItem;
            }
            else
                ShowMessage(Commun.ResourceLoader.LoadString("IDS_NO_BATIMENT"));

            // Zero means no input, no child, or a cancelled choice.
            return iBatiment;
        }

        private void menuExportDXF_Click(object sender, EventArgs e)
        {
            // Exports the active view, passing 0 as the second argument. Nothing happens when
            // there is no active view or when it is 3D.
            IntPtr pRefVue = clientView.GetRefVueActive();
            // The 3D test runs only when a view reference exists, because the && stops at the
            // first false operand.
            if (pRefVue != IntPtr.Zero && clientView.VueActiveEst3D() == false)
                PontTalteNex.ExportGraphique(pRefVue, 0);
        }
        #endregion
    }
}
