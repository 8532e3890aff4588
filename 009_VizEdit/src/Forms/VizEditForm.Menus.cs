/*
 * Handles the menus, toolbar buttons and status bar of the main ribbon form. It manages the
 * configuration folder (reset to defaults, open in the shell, export to a zip, import from a zip),
 * docks the display toolbar, sets mouse and zoom modes, and drives the drawing-element ribbon
 * controls that read and edit the selection of the active view. Most view actions follow one path:
 * fetch the active PanelView with GetActivePanelView(false), require a non-zero RefVue handle,
 * call PontVizEdit with that handle, and often Invalidate the panel so it repaints. The m_bOnEdit
 * field is shared state: UpdateContenuElementGraphiqueControles sets it while filling the
 * controls, and the change handlers that test it skip writing those values back to the selection.
 * Check marks in the drop-down menus are not kept in sync on every change; they are recomputed
 * from the current state each time a menu opens.
 */
namespace VizEdit.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using Commun;
    using Commun.XD2Components.Graphic;
    using Telerik.WinControls;
    using Telerik.WinControls.Localization;
    using Telerik.WinControls.UI;
    using Telerik.WinControls.UI.Data;
    using Telerik.WinControls.Zip;
    using Telerik.WinControls.Zip.Extensions;
    using VizaLien;
    using VizEdit.Graphic;

    /// <summary>
    /// Formulaire principal de l'application.
    /// </summary>
    public partial class VizEditForm : RadRibbonForm
    {
        /// <summary>
        /// Evénement clic sur le menu Configuration/Rétablir les valeurs initiales...
        /// </summary>
        private void radMenuItemConfigDefaut_Click(object sender, EventArgs e)
        {
            // Boite de dialogue
            ConfigDefault dialog = new ConfigDefault();
            // Only an OK result applies the reset; the seven Copy flags chosen in the dialog are
            // passed in this order to PontVizEdit.ConfigParDefaut.
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // Configurer
                if (PontVizEdit.ConfigParDefaut(dialog.CopyEquipements,
                    dialog.CopyDonneesGenerales,
                    dialog.CopyDonneesProjet,
                    dialog.CopyDescriptions,
                    dialog.CopyCartouches,
                    dialog.CopyModelesExcel,
                    dialog.CopyExportMIAO))
                {
                    // The tree is refilled only when ConfigParDefaut returns true; on a false
                    // result the displayed tree is left as it was.
                    TreeViewForm.RemplissageTreeView();
                }
            }
        }

        /// <summary>
        /// Evénement clic sur le menu Configuration/Configuration répertoire/Ouvrir le répertoire...
        /// </summary>
        private void radMenuItemOpenConfigRep_Click(object sender, EventArgs e)
        {
            // Process.Start given a folder path opens that folder in the shell's file browser. The
            // path is GetAllUsersPath(true) with "\\Config" appended. Any exception, for example a
            // missing folder, goes to GererException instead of leaving the event handler.
            try
            {
                // Explorer le répertoire de config
                System.Diagnostics.Process.Start(GetAllUsersPath(true) + "\\Config");
            }
            catch (Exception ex)
            {
                GererException(ex);
            }
        }

        /// <summary>
        /// Evénement clic sur le menu Configuration/Configuration répertoire/Exporter le répertoire...
        /// </summary>
        private void radMenuItemExporterConfigRep_Click(object sender, EventArgs e)
        {
            // Sélection
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                // The starting folder is the "Destination REL" key of the "Repertoire" section of
                // M_iniParam, with an empty string when the key is absent. An empty
                // InitialDirectory leaves the choice of folder to the dialog.
                dlg.InitialDirectory = M_iniParam.GetValue(
                    "Repertoire",
                    "Destination REL",
                    string.Empty);
                dlg.Filter = "Fichiers ZIP (*.zip)|*.zip";
                dlg.Title = ResourceLoader.LoadString("IDS_TITLE_ARCHIVE_ZIP");
                dlg.FileName = string.Empty;
                // RestoreDirectory puts the process current directory back after the dialog
                // closes, so browsing here does not change how relative paths resolve elsewhere.
                dlg.RestoreDirectory = true;
                dlg.AddExtension = true;
                // OverwritePrompt makes the dialog ask for confirmation when the chosen file
                // already exists, before the delete further down runs.
                dlg.OverwritePrompt = true;
                dlg.DefaultExt = "*.zip";
                dlg.CheckPathExists = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string strFilenameZip = dlg.FileName;
                    try
                    {
                        // ChangeExtension forces a .zip extension whatever was typed. For example,
                        // "C:\out\conf.bak" becomes "C:\out\conf.zip", and "conf" becomes
                        // "conf.zip".
                        strFilenameZip = Path.ChangeExtension(strFilenameZip, "zip");

                        // Fichier exite déjà ?
                        if (File.Exists(strFilenameZip))
                        {
                            // Le supprimer
                            File.Delete(strFilenameZip);
                        }

                        // CreateFromDirectory throws an IOException when the destination file
                        // exists, which is why any existing file is deleted first. The last
                        // argument, false, stores entries relative to Config itself with no
                        // top-level "Config" folder. That matches the import below, which looks
                        // for its four required files at the archive root.
                        System.IO.Compression.ZipFile.CreateFromDirectory(
                            GetAllUsersPath(true) + "\\Config",
                            strFilenameZip,
                            System.IO.Compression.CompressionLevel.Fastest,
                            false);
                    }
                    catch (Exception ex)
                    {
                        // Failures from the delete, from compressing, or from a missing Config
                        // folder are reported through GererException instead of propagating out of
                        // the click handler.
                        GererException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Evénement clic sur le menu Configuration/Configuration répertoire/Importer le répertoire...
        /// </summary>
        private void radMenuItemImporterConfigRep_Click(object sender, EventArgs e)
        {
            // Import de l'option de configuration
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Fichiers ZIP (*.zip)|*.zip";
                dlg.FilterIndex = 0;
                dlg.RestoreDirectory = true;
                dlg.Multiselect = false;
                // The dialog allows a single file only; Cancel leaves the configuration untouched.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string strFilenameZip = dlg.FileName;
                    try
                    {
                        // Import de l'option de configuration
                        using (ZipArchive archive = global::Telerik.WinControls.Zip.Extensions.ZipFile.Open(strFilenameZip, ZipArchiveMode.Read))
                        {
                            // The four flags record whether the archive holds each required file
                            // at its root. FullName is compared case-insensitively, so
                            // "equipements.XML" counts, but an entry such as "Sub/Equipements.xml"
                            // inside a folder does not.
                            bool bVizDataAll = false;
                            bool bDataProjet = false;
                            bool bEquipements = false;
                            bool bSymbTxt = false;
                            foreach (ZipArchiveEntry zippedEntry in archive.Entries)
                            {
                                // The comparison uses the whole FullName, so only root-level
                                // entries with exactly this name set the flag.
                                if (string.Compare(zippedEntry.FullName, "DataTalteNex.xml", StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    bVizDataAll = true;
                                }
                                else if (string.Compare(zippedEntry.FullName, "DataProjet.xml", StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    bDataProjet = true;
                                }
                                else if (string.Compare(zippedEntry.FullName, "Equipements.xml", StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    bEquipements = true;
                                }
                                else if (string.Compare(zippedEntry.FullName, "SYMBOLES.txt", StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    bSymbTxt = true;
                                }
                            }

                            // All four files must be present. If any one is missing,
                            // IDS_ZIP_NON_VALIDE is shown and nothing on disk changes. Extra
                            // entries do not invalidate the archive; they are extracted along with
                            // the rest.
                            if (!bVizDataAll || !bDataProjet || !bEquipements || !bSymbTxt)
                            {
                                // Archive invalide
                                ShowMessage(ResourceLoader.LoadString("IDS_ZIP_NON_VALIDE"));
                            }
                            else
                            {
                                // Remplacer les valeurs ?
                                if (ShowMessage(ResourceLoader.LoadString("IDS_REMPLACE_CONFIG"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                {
                                    // The confirmation defaults to No (Button2), so only an
                                    // explicit Yes reaches this point. The archive stays open
                                    // while the folder is rewritten, and its entries are read a
                                    // second time below.
                                    string path = GetAllUsersPath(true) + "\\Config";

                                    // Effacer tous les fichiers de configuration.
                                    DirectoryInfo dir = new DirectoryInfo(path);
                                    // EnumerateFiles lists only the files directly inside Config.
                                    // Subfolders and their contents are kept, and archive entries
                                    // for those paths overwrite matching files because
                                    // ExtractToFile is called with overwrite set to true.
                                    foreach (FileInfo file in dir.EnumerateFiles())
                                    {
                                        // If a file is locked, Delete throws and the catch below
                                        // reports it. The folder then keeps the files not yet
                                        // deleted, and nothing is extracted.
                                        file.Delete();
                                    }

                                    // Extraite les fichiers du zip vers répertoire de config.
                                    foreach (ZipArchiveEntry zippedEntry in archive.Entries)
                                    {
                                        // The entry's FullName is kept, so the folder structure
                                        // inside the archive is recreated under the config folder.
                                        // Folder entries only create their folder.
                                        string strTarget = Path.Combine(path, zippedEntry.FullName);
                                        // For a root entry such as "Equipements.xml",
                                        // GetDirectoryName returns the Config path itself, which
                                        // already exists, so nothing is created. For
                                        // "Images/logo.png" it creates Config\Images before
                                        // extraction.
                                        Directory.CreateDirectory(Path.GetDirectoryName(strTarget));
                                        // A folder entry has an empty Name because its FullName
                                        // ends with a separator, so only its folder is created and
                                        // no file is written.
                                        if (!string.IsNullOrEmpty(zippedEntry.Name))
                                            zippedEntry.ExtractToFile(strTarget, true);
                                    }

                                    // Recharger les données
                                    TreeViewForm.RemplissageTreeView();
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception while opening, scanning, deleting or extracting lands
                        // here. In that case the tree view is not reloaded.
                        GererException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Evénement clic sur le menu Configuration/Noms pièces...
        /// </summary>
        private void radMenuItemNomsPieces_Click(object sender, EventArgs e)
        {
            // The whole dialog is handled by PontVizEdit; nothing on this form is refreshed
            // afterwards.
            PontVizEdit.DialogNomsPiecesNiveaux();
        }

        /// <summary>
        /// Evénement clic sur le menu Configuration/Descriptions personalisées...
        /// </summary>
        private void radMenuItemDescriptions_Click(object sender, EventArgs e)
        {
            PontVizEdit.DialogDescriptions();
        }

        /// <summary>
        /// Evénement clic sur le menu Configuration/Fichier des ouvertures.
        /// </summary>
        private void radMenuItemCatalogueOuverture_Click(object sender, EventArgs e)
        {
            PontVizEdit.DialogCatalogueOuvertures();
        }

        /// <summary>
        /// Affiche le menu contextuel.
        /// </summary>
        private void contextMenuSurToolbarAffichage_Opening(object sender, CancelEventArgs e)
        {
            // The four placement items are re-checked each time the menu opens, so at most one
            // shows a check mark: the one matching the current toolStripAffichage.Dock. With Fill
            // or None, none is checked.
            this.menuBarreVisuEnHaut_Update(this.enhautToolStripMenuItem);
            this.menuBarreVisuEnBas_Update(this.enbasToolStripMenuItem);
            this.menuBarreVisuAGauche_Update(this.agaucheToolStripMenuItem);
            this.menuBarreVisuADroite_Update(this.adroiteToolStripMenuItem);
        }

        /// <summary>
        /// Evénement clic sur le menu 'En haut'
        /// </summary>
        private void menuBarreVisuEnHaut_Click(object sender, EventArgs e)
        {
            // Clicking only changes Dock; the check marks are recomputed on the next Opening event
            // instead of being updated here.
            this.toolStripAffichage.Dock = DockStyle.Top;
        }

        /// <summary>
        ///	Mettre à jour la coche pour le menu
        /// </summary>
        private void menuBarreVisuEnHaut_Update(object sender)
        {
            // UpdateItem.Check receives the menu item as an object, so one update method serves
            // whatever item is passed in by the Opening handler.
            UpdateItem.Check(sender, this.toolStripAffichage.Dock == DockStyle.Top);
        }

        /// <summary>
        /// Evénement clic sur le menu 'En bas'
        /// </summary>
        private void menuBarreVisuEnBas_Click(object sender, EventArgs e)
        {
            this.toolStripAffichage.Dock = DockStyle.Bottom;
        }

        /// <summary>
        ///	Mettre à jour la coche pour le menu
        /// </summary>
        private void menuBarreVisuEnBas_Update(object sender)
        {
            UpdateItem.Check(sender, this.toolStripAffichage.Dock == DockStyle.Bottom);
        }

        /// <summary>
        /// Evénement clic sur le menu 'A gauche'
        /// </summary>
        private void menuBarreVisuAGauche_Click(object sender, EventArgs e)
        {
            this.toolStripAffichage.Dock = DockStyle.Left;
        }

        /// <summary>
        ///	Mettre à jour la coche pour le menu
        /// </summary>
        private void menuBarreVisuAGauche_Update(object sender)
        {
            UpdateItem.Check(sender, this.toolStripAffichage.Dock == DockStyle.Left);
        }

        /// <summary>
        /// Evénement clic sur le menu 'A droite'
        /// </summary>
        private void menuBarreVisuADroite_Click(object sender, EventArgs e)
        {
            this.toolStripAffichage.Dock = DockStyle.Right;
        }

        /// <summary>
        ///	Mettre à jour la coche pour le menu
        /// </summary>
        private void menuBarreVisuADroite_Update(object sender)
        {
            UpdateItem.Check(sender, this.toolStripAffichage.Dock == DockStyle.Right);
        }

        /// <summary>
        /// Evénement utilisateur clic sur la barre d'affichage.
        /// </summary>
        private void toolStripAffichage_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a right-button release opens the placement menu; other buttons are left to the
            // toolbar items themselves.
            if (e.Button == MouseButtons.Right)
            {
                // Cursor.Position is in screen coordinates, which Show(int, int) on a context menu
                // expects. The menu appears 60 pixels left of the pointer at the same height.
                this.contextMenuSurToolbarAffichage.Show(Cursor.Position.X - 60, Cursor.Position.Y);
            }
        }

        /// <summary>
        /// Evénement utilisateur ouverture du menu de zoom.
        /// </summary>
        private void toolStripDropDownZoom_DropDownOpening(object sender, EventArgs e)
        {
            // Each time the zoom drop-down opens, its three mode items are re-checked from the
            // mouse mode currently held by PontVizEdit.
            this.menuTranslation_Update(this.toolStripBtnTrans);
            this.menuZoom_Update(this.toolStripBtnZoom);
            this.menuZoomRectangle_Update(this.toolStripBtnZoomRect);
        }

        /// <summary>
        /// Evénement utilisateur pour le mode translation.
        /// </summary>
        private void menuTranslation_Click(object sender, EventArgs e)
        {
            // The mouse mode is stored by PontVizEdit as a short and takes no view handle, so it
            // is one mode for all views. The enum is cast on the way in, and GetModeSouris is
            // compared against the same cast in the update methods.
            PontVizEdit.SetModeSouris((short)EnumModeSouris.MouseTranslate);
        }

        /// <summary>
        ///	Mettre à jour la coche pour le menu
        /// </summary>
        private void menuTranslation_Update(object sender)
        {
            // Of the three items, at most one ends up checked: the one whose cast value equals
            // GetModeSouris.
            UpdateItem.Check(sender, PontVizEdit.GetModeSouris() == (short)EnumModeSouris.MouseTranslate);
        }

        /// <summary>
        /// Evénement utilisateur pour le mode de zoom.
        /// </summary>
        private void menuZoom_Click(object sender, EventArgs e)
        {
            PontVizEdit.SetModeSouris((short)EnumModeSouris.MouseZoom);
        }

        /// <summary>
        ///	Mettre à jour la coche pour le menu
        /// </summary>
        private void menuZoom_Update(object sender)
        {
            UpdateItem.Check(sender, PontVizEdit.GetModeSouris() == (short)EnumModeSouris.MouseZoom);
        }

        /// <summary>
        /// Evénement utilisateur pour le mode de zoom rectangle.
        /// </summary>
        private void menuZoomRectangle_Click(object sender, EventArgs e)
        {
            PontVizEdit.SetModeSouris((short)EnumModeSouris.MouseZoomRectangle);
        }

        /// <summary>
        ///	Mettre à jour la coche pour le menu
        /// </summary>
        private void menuZoomRectangle_Update(object sender)
        {
            UpdateItem.Check(sender, PontVizEdit.GetModeSouris() == (short)EnumModeSouris.MouseZoomRectangle);
        }

        /// <summary>
        /// Evénement utilisateur zoom plein écran.
        /// </summary>
        private void menuZoomTout_Click(object sender, EventArgs e)
        {
            // Récupère la vue active.
            VizEdit.Controls.PanelView viewActive = this.GetActivePanelView(false);
            // Every view action first needs an active panel with a non-zero RefVue; IntPtr.Zero
            // marks a panel with no view handle, and such panels are skipped.
            if ((viewActive != null) && (viewActive.RefVue != IntPtr.Zero))
            {
                // PontVizEdit changes only the view state; the Invalidate that follows makes the
                // panel repaint with the new extent.
                PontVizEdit.ZoomTout(viewActive.RefVue);
                viewActive.Invalidate();
            }
        }

        /// <summary>
        /// Evénement utilisateur active / désactive le magnétisme.
        /// </summary>
        private void toolStripBtnMagnetisme_Click(object sender, EventArgs e)
        {
            // This toggles by reading the current state and writing its negation. No view handle
            // is involved, so the magnetic grid setting is not per view.
            PontVizEdit.ActiverTrameMagnetique(!PontVizEdit.TrameMagnetiqueEstActive());
        }

        /// <summary>
        /// Evénement utilisateur active / désactive l'orientation paysage.
        /// </summary>
        private void toolStripBtnPaysage_Click(object sender, EventArgs e)
        {
            // Récupère la vue active.
            VizEdit.Controls.PanelView viewActive = this.GetActivePanelView(false);
            // Landscape mode applies only to cartouche views; on other views the click does
            // nothing.
            if ((viewActive != null) && (viewActive.RefVue != IntPtr.Zero) && viewActive.EstVueCartouche())
            {
                // Landscape state is held per view handle and toggled by negating its current
                // value, then the panel is repainted.
                PontVizEdit.ActiverModePaysage(viewActive.RefVue, !PontVizEdit.ModePaysageEstActif(viewActive.RefVue));
                viewActive.Invalidate();
            }
        }

        /// <summary>
        /// Evénement utilisateur active / désactive le format A3.
        /// </summary>
        private void toolStripBtnA3_Click(object sender, EventArgs e)
        {
            // Récupère la vue active.
            VizEdit.Controls.PanelView viewActive = this.GetActivePanelView(false);
            if ((viewActive != null) && (viewActive.RefVue != IntPtr.Zero) && viewActive.EstVueCartouche())
            {
                // A3 format follows the same per-view toggle as landscape: read the state, negate
                // it, repaint.
                PontVizEdit.ActiverModeA3(viewActive.RefVue, !PontVizEdit.ModeA3EstActif(viewActive.RefVue));
                viewActive.Invalidate();
            }
        }

        /// <summary>
        /// Mise à jour de la barre d'état.
        /// </summary>
        public void UpdateStatusBarTexte(string strText)
        {
            // This method is public so code holding the form can write status text;
            // AnnulerCreationGraphique clears the text by passing an empty string.
            this.radLabelElementText.Text = strText;
        }

        /// <summary>
        /// Mise à jour de la barre d'état.
        /// </summary>
        public void UpdateStatusBarCoordinates(string strX, string strY)
        {
            // The coordinates arrive as already-formatted strings; no number formatting happens
            // here.
            this.radLabelElementX.Text = strX;
            this.radLabelElementY.Text = strY;
        }

        /// <summary>
        /// Evénement utilisateur enregistrer la vue active.
        /// </summary>
        private void radButtonElementSave_Click(object sender, EventArgs e)
        {
            // Récupère la vue active.
            VizEdit.Controls.PanelView viewActive = this.GetActivePanelView(false);
            // Saving is delegated to PontVizEdit with the view handle; the panel is not repainted.
            if ((viewActive != null) && (viewActive.RefVue != IntPtr.Zero))
            {
                // Enregistrer la vue.
                PontVizEdit.EnregistrerVue(viewActive.RefVue);
            }
        }

        /// <summary>
        /// Evénement utilisateur fermer la vue active.
        /// </summary>
        private void radButtonElementFermer_Click(object sender, EventArgs e)
        {
            // Récupère la vue active.
            VizEdit.Controls.PanelView viewActive = this.GetActivePanelView(false);
            // Closing goes through CloseView with the panel itself, not just its handle.
            if ((viewActive != null) && (viewActive.RefVue != IntPtr.Zero))
            {
                // Fermer la vue.
                this.CloseView(viewActive);
            }
        }

        /// <summary>
        /// Mise à jour du contenu des éléments graphiques.
        /// </summary>
        public void UpdateContenuElementGraphiqueControles(VizEdit.Controls.PanelView panel, bool onMouseMove)
        {
            // With a null panel the controls keep whatever values they already show.
            if (panel != null)
            {
                // Two states are read. creationGraphique is the drawing tool armed in the view,
                // and elementGraphique is the element currently selected. The controls are filled
                // when either is not AUCUN; with no tool and no selection they keep their previous
                // values.
                VizEditPont.enumElementGraphique creationGraphique = PontVizEdit.ModeModifGraphiqueCourant(panel.RefVue);
                VizEditPont.enumElementGraphique elementGraphique = PontVizEdit.ElementSelectionne(panel.RefVue);
                if ((creationGraphique != VizEditPont.enumElementGraphique.AUCUN) ||
                    (elementGraphique != VizEditPont.enumElementGraphique.AUCUN))
                {
                    // Eviter les propagations.
                    this.m_bOnEdit = true;

                    // Informations dimension.
                    double dWidth = 0;
                    // Both dimensions start at 0 and are filled by reference by
                    // GetSelectionGraphiqueDim.
                    double dHeight = 0;
                    PontVizEdit.GetSelectionGraphiqueDim(panel.RefVue, ref dWidth, ref dHeight);
                    // "F3" always shows three decimals with the current culture's separator. For
                    // example, 12.5 shows as "12,500" under a French culture. The Longueur and
                    // Hauteur TextChanged handlers accept either '.' or ',' when reading the value
                    // back.
                    this.radTextBoxElementLongueur.Text = dWidth.ToString("F3", CultureInfo.CurrentCulture);
                    this.radTextBoxElementHauteur.Text = dHeight.ToString("F3", CultureInfo.CurrentCulture);

                    // On mouse moves only the two dimensions are refreshed. Font, size, line, text
                    // and fill, including the fill-list rebuild, are updated only on other calls.
                    if (onMouseMove == false)
                    {
                        // If the font list is null, the font step is skipped and the rest still
                        // runs.
                        if (this.FontListElementGraphique != null)
                        {
                            // Informations sur la police.
                            string strFontFace = PontVizEdit.GetSelectionFont(panel.RefVue);
                            // An empty or null face name falls back to "Arial", so the font list
                            // always receives a name.
                            if (string.IsNullOrEmpty(strFontFace))
                                strFontFace = "Arial";
                            this.FontListElementGraphique.SelectedFont = strFontFace;
                        }

                        // Informations sur la taille du texte.
                        if (panel.EstVueCartouche())
                        {
                            // Cartouche views show the size as an integer in a drop-down; the cast
                            // truncates, so 10.8 shows as "10". Other views show three decimals in
                            // a text box.
                            int iTaille = (int)PontVizEdit.GetSelectionTextHeight(panel.RefVue);
                            this.radDropDownListTaille.Text = iTaille.ToString();
                        }
                        else
                        {
                            double dTaille = PontVizEdit.GetSelectionTextHeight(panel.RefVue);
                            this.radTextBoxElementTaille.Text = dTaille.ToString("F3", CultureInfo.CurrentCulture);
                        }

                        // Informations trait.
                        this.radDropDownListStyleTrait.SelectedIndex = PontVizEdit.GetSelectionStyleLine(panel.RefVue);
                        // PontVizEdit numbers thickness from 1 while the list index starts at 0,
                        // so thickness 1 selects the first item. The Epaisseur handler adds 1 back
                        // when writing.
                        this.radDropDownListEpaisseur.SelectedIndex = PontVizEdit.GetSelectionThicknessLine(panel.RefVue) - 1;

                        // Informations texte.
                        this.radTextBoxElementTexte.Text = PontVizEdit.GetSelectionText(panel.RefVue);
                        this.radButtonElementTexteGras.IsChecked = PontVizEdit.GetSelectionBold(panel.RefVue);
                        this.radButtonElementTexteItalic.IsChecked = PontVizEdit.GetSelectionItalic(panel.RefVue);
                        // Alignment codes are read as 1 for left, 0 for centre and 2 for right.
                        // Any other value leaves all three buttons unchecked.
                        int align = PontVizEdit.GetSelectionAlign(panel.RefVue);
                        this.radButtonElementTexteGauche.IsChecked = (align == 1);
                        this.radButtonElementTexteCentre.IsChecked = (align == 0);
                        this.radButtonElementTexteDroite.IsChecked = (align == 2);

                        // Informations sur le remplissage.
                        if ((creationGraphique == VizEditPont.enumElementGraphique.ARC) || (elementGraphique == VizEditPont.enumElementGraphique.ARC) ||
                            (creationGraphique == VizEditPont.enumElementGraphique.MULTI_ARC) || (elementGraphique == VizEditPont.enumElementGraphique.MULTI_ARC))
                        {
                            // Arcs and multi-arcs use a five-option fill list, and everything else
                            // uses a two-option list. The item count identifies which set is
                            // loaded, so the list is rebuilt only when it does not already hold
                            // the needed number of items.
                            if (this.radDropDownListRemplir.Items.Count != 5)
                            {
                                // RemoveAt(0) is repeated until the list is empty, before the new
                                // options are added in index order.
                                while (this.radDropDownListRemplir.Items.Count > 0)
                                    this.radDropDownListRemplir.Items.RemoveAt(0);
                                this.radDropDownListRemplir.Items.Add(ResourceLoader.LoadString("IDS_REMPLISSAGE_CONTOURSEUL"));
                                this.radDropDownListRemplir.Items.Add(ResourceLoader.LoadString("IDS_REMPLISSAGE_CONTOURCORDE"));
                                this.radDropDownListRemplir.Items.Add(ResourceLoader.LoadString("IDS_REMPLISSAGE_CONTOURPLEIN"));
                                this.radDropDownListRemplir.Items.Add(ResourceLoader.LoadString("IDS_REMPLISSAGE_ARCFERME"));
                                this.radDropDownListRemplir.Items.Add(ResourceLoader.LoadString("IDS_REMPLISSAGE_ARCFERMEPLEIN"));
                            }
                        }
                        else
                        {
                            // Any count other than 2 triggers a rebuild, including an empty list
                            // on the first call.
                            if (this.radDropDownListRemplir.Items.Count != 2)
                            {
                                while (this.radDropDownListRemplir.Items.Count > 0)
                                    this.radDropDownListRemplir.Items.RemoveAt(0);
                                this.radDropDownListRemplir.Items.Add(ResourceLoader.LoadString("IDS_REMPLISSAGE_CONTOUR"));
                                this.radDropDownListRemplir.Items.Add(ResourceLoader.LoadString("IDS_REMPLISSAGE_PLEIN"));
                            }
                        }
                        // The fill index from PontVizEdit is applied to whichever list is loaded,
                        // so its meaning depends on the element type: 0 or 1 in the two-item list,
                        // 0 to 4 in the arc list.
                        this.radDropDownListRemplir.SelectedIndex = PontVizEdit.GetSelectionRemplissage(panel.RefVue);
                    }

                    // Fin de l'édition.
                    this.m_bOnEdit = false;
                }
            }
        }

        /// <summary>
        /// Menu déroulant concernant les éléments graphiques.
        /// </summary>
        private void radDropDownButtonElementGraph_DropDownOpening(object sender, CancelEventArgs e)
        {
            // Récupère la vue active.
            VizEdit.Controls.PanelView viewActive = this.GetActivePanelView(false);
            // The drawing menu is rebuilt from the view's state each time it opens; without an
            // active view the items keep their previous marks.
            if ((viewActive != null) && (viewActive.RefVue != IntPtr.Zero))
            {
                // Informations du menu actif
                VizaLien.VizEditPont.enumElementGraphique modeGraphique = PontVizEdit.ModeModifGraphiqueCourant(viewActive.RefVue);
                // Exactly one drawing item is checked, the one matching the view's current mode.
                // AUCUN checks the selection item.
                UpdateItem.Check(this.radMenuItemGraphSelection, modeGraphique == VizaLien.VizEditPont.enumElementGraphique.AUCUN);
                UpdateItem.Check(this.radMenuItemGraphLigne, modeGraphique == VizaLien.VizEditPont.enumElementGraphique.SEGMENT);
                UpdateItem.Check(this.radMenuItemGraphArc, modeGraphique == VizaLien.VizEditPont.enumElementGraphique.ARC);
                UpdateItem.Check(this.radMenuItemGraphLigneMulti, modeGraphique == VizaLien.VizEditPont.enumElementGraphique.MULTI_SEGMENT);
                UpdateItem.Check(this.radMenuItemGraphArcMulti, modeGraphique == VizaLien.VizEditPont.enumElementGraphique.MULTI_ARC);
                UpdateItem.Check(this.radMenuItemGraphRectangle, modeGraphique == VizaLien.VizEditPont.enumElementGraphique.RECT);
                UpdateItem.Check(this.radMenuItemGraphCercle, modeGraphique == VizaLien.VizEditPont.enumElementGraphique.CERCLE);
                UpdateItem.Check(this.radMenuItemGraphEllipse, modeGraphique == VizaLien.VizEditPont.enumElementGraphique.ELLIPSE);
                UpdateItem.Check(this.radMenuItemGraphText, modeGraphique == VizaLien.VizEditPont.enumElementGraphique.TEXTE);
                // The view frame, image and page frame items, with their two separators, are shown
                // only for cartouche views and hidden otherwise.
                if (viewActive.EstVueCartouche())
                {
                    UpdateItem.Visible(this.radMenuSeparatorItem3, true);
                    UpdateItem.Visible(this.radMenuItemGraphCadreVue, true);
                    UpdateItem.Visible(this.radMenuItemGraphImage, true);
                    UpdateItem.Visible(this.radMenuSeparatorItem5, true);
                    UpdateItem.Visible(this.radMenuItemGraphCadrePage, true);
                    UpdateItem.Check(this.radMenuItemGraphCadreVue, modeGraphique == VizaLien.VizEditPont.enumElementGraphique.CADRE_VUE);
                    UpdateItem.Check(this.radMenuItemGraphImage, modeGraphique == VizaLien.VizEditPont.enumElementGraphique.IMAGE);
                    // The page-frame item is checked from CadrePageEstDessine, not from the
                    // current mode, because its click handler resets the button right after
                    // setting the CADRE_PAGE mode.
                    UpdateItem.Check(this.radMenuItemGraphCadrePage, PontVizEdit.CadrePageEstDessine(viewActive.RefVue));
                }
                else
                {
                    UpdateItem.Visible(this.radMenuSeparatorItem3, false);
                    UpdateItem.Visible(this.radMenuItemGraphCadreVue, false);
                    UpdateItem.Visible(this.radMenuItemGraphImage, false);
                    UpdateItem.Visible(this.radMenuSeparatorItem5, false);
                    UpdateItem.Visible(this.radMenuItemGraphCadrePage, false);
                }
            }
        }

        /// <summary>
        /// Annuler un élément de création graphique.
        /// </summary>
        private void AnnulerCreationGraphique()
        {
            // Nettoyer.
            this.radDropDownButtonElementGraph.Image = null;
            // The drop-down button goes back to the selection item's caption and tooltip with no
            // image. This does not change the view's mode, so callers set the mode with
            // ChangerModeModifGraphique first.
            this.radDropDownButtonElementGraph.Text = this.radMenuItemGraphSelection.Text;
            this.radDropDownButtonElementGraph.ToolTipText = this.radMenuItemGraphSelection.ToolTipText;
            this.UpdateStatusBarTexte(string.Empty);
        }

        /// <summary>
        /// Menu sélection.
        /// </summary>
        private void radMenuItemGraphSelection_Click(object sender, EventArgs e)
        {
            // Récupère la vue active.
            VizEdit.Controls.PanelView viewActive = this.GetActivePanelView(false);
            // Choosing selection sets the view's mode to AUCUN and then resets the button and the
            // status text.
            if ((viewActive != null) && (viewActive.RefVue != IntPtr.Zero))
            {
                // Action click menu.
                PontVizEdit.ChangerModeModifGraphique(viewActive.RefVue, VizEditPont.enumElementGraphique.AUCUN);
                this.AnnulerCreationGraphique();
            }
        }

        /// <summary>
        /// Menu ligne.
        /// </summary>
        private void radMenuItemGraphLigne_Click(object sender, EventArgs e)
        {
            // The eight general tools go through LancerElementGraphique with bOnlyCartouche set to
            // false; the view-frame and image tools pass true.
            this.LancerElementGraphique(this.radMenuItemGraphLigne, VizEditPont.enumElementGraphique.SEGMENT, false);
        }

        /// <summary>
        /// Menu arc.
        /// </summary>
        private void radMenuItemGraphArc_Click(object sender, EventArgs e)
        {
            this.LancerElementGraphique(this.radMenuItemGraphArc, VizEditPont.enumElementGraphique.ARC, false);
        }

        /// <summary>
        /// Menu arc multi.
        /// </summary>
        private void radMenuItemGraphArcMulti_Click(object sender, EventArgs e)
        {
            this.LancerElementGraphique(this.radMenuItemGraphArcMulti, VizEditPont.enumElementGraphique.MULTI_ARC, false);
        }

        /// <summary>
        /// Menu ligne multi.
        /// </summary>
        private void radMenuItemGraphLigneMulti_Click(object sender, EventArgs e)
        {
            this.LancerElementGraphique(this.radMenuItemGraphLigneMulti, VizEditPont.enumElementGraphique.MULTI_SEGMENT, false);
        }

        /// <summary>
        /// Menu rectangle.
        /// </summary>
        private void radMenuItemGraphRectangle_Click(object sender, EventArgs e)
        {
            this.LancerElementGraphique(this.radMenuItemGraphRectangle, VizEditPont.enumElementGraphique.RECT, false);
        }

        /// <summary>
        /// Menu cercle.
        /// </summary>
        private void radMenuItemGraphCercle_Click(object sender, EventArgs e)
        {
            this.LancerElementGraphique(this.radMenuItemGraphCercle, VizEditPont.enumElementGraphique.CERCLE, false);
        }

        /// <summary>
        /// Menu ellipse.
        /// </summary>
        private void radMenuItemGraphEllipse_Click(object sender, EventArgs e)
        {
            this.LancerElementGraphique(this.radMenuItemGraphEllipse, VizEditPont.enumElementGraphique.ELLIPSE, false);
        }

        /// <summary>
        /// Menu texte.
        /// </summary>
        private void radMenuItemGraphText_Click(object sender, EventArgs e)
        {
            this.LancerElementGraphique(this.radMenuItemGraphText, VizEditPont.enumElementGraphique.TEXTE, false);
        }

        /// <summary>
        /// Menu cadre vue.
        /// </summary>
        private void radMenuItemGraphCadreVue_Click(object sender, EventArgs e)
        {
            // Passing true makes the click do nothing unless the active view is a cartouche view.
            this.LancerElementGraphique(this.radMenuItemGraphCadreVue, VizEditPont.enumElementGraphique.CADRE_VUE, true);
        }

        /// <summary>
        /// Menu cadre image.
        /// </summary>
        private void radMenuItemGraphImage_Click(object sender, EventArgs e)
        {
            this.LancerElementGraphique(this.radMenuItemGraphImage, VizEditPont.enumElementGraphique.IMAGE, true);
        }

        /// <summary>
        /// Lancer un élément graphique
        /// </summary>
        private void LancerElementGraphique(RadMenuItem menu, VizEditPont.enumElementGraphique elem, bool bOnlyCartouche)
        {
            // Récupère la vue active.
            VizEdit.Controls.PanelView viewActive = this.GetActivePanelView(false);
            // A null menu item, a missing panel or a zero handle all make the call do nothing.
            if ((menu != null) && (viewActive != null) && (viewActive.RefVue != IntPtr.Zero))
            {
                // Champs de dessin.
                if (!bOnlyCartouche || viewActive.EstVueCartouche())
                {
                    // Clicking the tool that is already armed turns it off. For example, with
                    // SEGMENT armed, clicking Ligne again sets AUCUN and resets the button, while
                    // clicking Arc switches the mode to ARC.
                    if (PontVizEdit.ModeModifGraphiqueCourant(viewActive.RefVue) != elem)
                    {
                        // Gérer les images.
                        this.radDropDownButtonElementGraph.Image = menu.Image;
                        // The drop-down button takes the clicked item's image, caption and tooltip
                        // so it shows the armed tool.
                        this.radDropDownButtonElementGraph.Text = menu.Text;
                        this.radDropDownButtonElementGraph.ToolTipText = menu.ToolTipText;

                        // Action click menu.
                        PontVizEdit.ChangerModeModifGraphique(viewActive.RefVue, elem);
                        // The controls are refreshed with onMouseMove set to false, so the fill
                        // list switches between the arc set and the two-item set for the new tool.
                        this.UpdateContenuElementGraphiqueControles(viewActive, false);
                        // The status bar shows the text PontVizEdit gives for the mode just set.
                        this.UpdateStatusBarTexte(PontVizEdit.TexteModifGraphiqueCourant(viewActive.RefVue));
                    }
                    else
                    {
                        // Action click menu.
                        PontVizEdit.ChangerModeModifGraphique(viewActive.RefVue, VizEditPont.enumElementGraphique.AUCUN);
                        this.AnnulerCreationGraphique();
                    }
                }
            }
        }

        /// <summary>
        /// Menu cadre page.
        /// </summary>
        private void radMenuItemGraphCadrePage_Click(object sender, EventArgs e)
        {
            // Récupère la vue active.
            VizEdit.Controls.PanelView viewActive = this.GetActivePanelView(false);
            // The page frame is handled in one step: set the CADRE_PAGE mode, write its status
            // text, then call AnnulerCreationGraphique, which resets the button and sets the
            // status bar to an empty string.
            if ((viewActive != null) && (viewActive.RefVue != IntPtr.Zero) && viewActive.EstVueCartouche())
            {
                // Champs de dessin.
                PontVizEdit.ChangerModeModifGraphique(viewActive.RefVue, VizEditPont.enumElementGraphique.CADRE_PAGE);

                // Message d'infos
                this.UpdateStatusBarTexte(PontVizEdit.TexteModifGraphiqueCourant(viewActive.RefVue));

                this.AnnulerCreationGraphique();
            }
        }

        /// <summary>
        /// Vérifier si le texte est un nombre positif.
        /// </summary>
        private bool IsNumber(string text)
        {
            // Null or empty text counts as valid, so the box can be cleared. Both '.' and ',' are
            // mapped to the current decimal separator, so "2.5" and "2,5" both parse as 2.5. A
            // negative value returns false, and any text that does not parse throws and is caught
            // as false.
            bool bIsNumber = true;
            try
            {
                if (!string.IsNullOrEmpty(text))
                {
                    // double.Parse uses its default number styles here. A lone "-" throws and is
                    // rejected, while "-3" parses and is then rejected by the sign test.
                    if (double.Parse(text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), CultureInfo.CurrentCulture) < 0)
                    {
                        bIsNumber = false;
                    }
                }
            }
            catch
            {
                bIsNumber = false;
            }

            return bIsNumber;
        }

        /// <summary>
        /// TextBox : Event TextChanging
        /// </summary>
        private void radTextBoxElementLongueur_TextChanging(object sender, TextChangingEventArgs e)
        {
            // While m_bOnEdit is true, the values written by
            // UpdateContenuElementGraphiqueControles are not validated; user typing that IsNumber
            // rejects is cancelled.
            if (this.m_bOnEdit == false)
                e.Cancel = !this.IsNumber(e.NewValue);
        }

        /// <summary>
        /// TextBox : Event TextChanged
        /// </summary>
        private void radTextBoxElementLongueur_TextChanged(object sender, EventArgs e)
        {
            if (this.m_bOnEdit == false)
            {
                // Récupère la vue active.
                VizEdit.Controls.PanelView viewActive = this.GetActivePanelView(false);
                if ((viewActive != null) && (viewActive.RefVue != IntPtr.Zero))
                {
                    // Gestion d'erreur.
                    double newVal = 0;
                    try
                    {
                        // Empty text leaves newVal at 0, and a parse failure is swallowed with the
                        // same result, so 0 is sent in both cases.
                        if (!string.IsNullOrEmpty(this.radTextBoxElementLongueur.Text))
                            newVal = double.Parse(this.radTextBoxElementLongueur.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), CultureInfo.CurrentCulture);
                    }
                    catch
                    {
                    }
                    // The width is pushed to the selection on every accepted change of the text,
                    // not only when editing ends.
                    PontVizEdit.SetSelectionGraphiqueDimX(viewActive.RefVue, newVal);
                }
            }
        }

        /// <summary>
        /// TextBox : Event TextChanging
        /// </summary>
        private void radTextBoxElementHauteur_TextChanging(object sender, TextChangingEventArgs e)
        {
            // Height uses the same rule as width: non-negative numbers or empty text only, and no
            // check while m_bOnEdit is set.
            if (this.m_bOnEdit == false)
                e.Cancel = !this.IsNumber(e.NewValue);
        }

        /// <summary>
        /// TextBox : Event TextChanged
        /// </summary>
        private void radTextBoxElementHauteur_TextChanged(object sender, EventArgs e)
        {
            if (this.m_bOnEdit == false)
            {
                // Récupère la vue active.
                VizEdit.Controls.PanelView viewActive = this.GetActivePanelView(false);
                if ((viewActive != null) && (viewActive.RefVue != IntPtr.Zero))
                {
                    // Gestion d'erreur.
                    double newVal = 0;
                    try
                    {
                        if (!string.IsNullOrEmpty(this.radTextBoxElementHauteur.Text))
                            newVal = double.Parse(this.radTextBoxElementHauteur.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), CultureInfo.CurrentCulture);
                    }
                    catch
                    {
                    }
                    // As with the width, an empty or unparsable text sends 0 as the new height.
                    PontVizEdit.SetSelectionGraphiqueDimY(viewActive.RefVue, newVal);
                }
            }
        }

        /// <summary>
        /// Evénement sur changement du style du trait.
        /// </summary>
        private void radDropDownListStyleTrait_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // Récupère la vue active.
            VizEdit.Controls.PanelView viewActive = this.GetActivePanelView(false);
            // Programmatic index changes made while m_bOnEdit is true are not written back to the
            // selection.
            if ((viewActive != null) && (viewActive.RefVue != IntPtr.Zero) && (this.m_bOnEdit == false))
            {
                // Style de ligne sélectionnée.
                PontVizEdit.SetSelectionStyleLine(viewActive.RefVue, this.radDropDownListStyleTrait.SelectedIndex);
                // For any style other than index 0, the thickness list is re-read so it shows the
                // thickness PontVizEdit holds after the style change. If that moves the index, the
                // Epaisseur handler fires and writes the value back.
                if (this.radDropDownListStyleTrait.SelectedIndex > 0)
                {
                    // Epaisseur de la ligne sélectionnée.
                    this.radDropDownListEpaisseur.SelectedIndex = PontVizEdit.GetSelectionThicknessLine(viewActive.RefVue) - 1;
                }

                // Repaint
                viewActive.Invalidate();
            }
        }

        /// <summary>
        /// Evénement sur changement de l'épaisseur de la ligne.
        /// </summary>
        private void radDropDownListEpaisseur_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // Récupère la vue active.
            VizEdit.Controls.PanelView viewActive = this.GetActivePanelView(false);
            if ((viewActive != null) && (viewActive.RefVue != IntPtr.Zero) && (this.m_bOnEdit == false))
            {
                // Epaisseur de la ligne sélectionnée.
                PontVizEdit.SetSelectionThicknessLine(viewActive.RefVue, this.radDropDownListEpaisseur.SelectedIndex + 1);

                // Repaint
                viewActive.Invalidate();
            }
        }

        /// <summary>
        /// Evénement utilisateur changer la couleur de l'élément graphique.
        /// </summary>
        private void radButtonElementCouleur_Click(object sender, EventArgs e)
        {
            // Récupère la vue active.
            VizEdit.Controls.PanelView viewActive = this.GetActivePanelView(false);
            // The color dialog is opened only when an active view with a handle exists.
            if ((viewActive != null) && (viewActive.RefVue != IntPtr.Zero))
            {
                // Changer de couleur la sélection active.
                this.ChangeColorSelection(viewActive.RefVue);
            }
        }

        /// <summary>
        /// Changement de la couleur de la sélection active.
        /// </summary>
        private void ChangeColorSelection(IntPtr refVue)
        {
            // A zero handle opens no dialog.
            if (refVue != IntPtr.Zero)
            {
                // Couleur.Transforme is used in both directions: here to build a
                // System.Drawing.Color from PontVizEdit's value, and after OK to convert the
                // chosen color back.
                Color colorSelect = Couleur.Transforme(PontVizEdit.GetSelectionColor(refVue));
                using (RadColorDialog colorDlg = new RadColorDialog())
                {
                    // LocalizationProvider<ColorDialogLocalizationProvider>.CurrentProvider is a
                    // static setting, so this assignment also applies to any color dialog shown
                    // later.
                    LocalizationProvider<ColorDialogLocalizationProvider>.CurrentProvider = new VizEdit.Localization.FrenchColorDlgLocalizationProvider();
                    // The dialog shows the hex value and hides screen picking, custom colors and
                    // the professional palette, and it opens on the selection's current color.
                    colorDlg.ColorDialogForm.ShowHEXColorValue = true;
                    colorDlg.ColorDialogForm.AllowColorPickFromScreen = false;
                    colorDlg.ColorDialogForm.ShowCustomColors = false;
                    colorDlg.ColorDialogForm.ShowProfessionalColors = false;
                    colorDlg.ColorDialogForm.SelectedColor = colorSelect;

                    // Boite de dialogue
                    if (colorDlg.ShowDialog() == DialogResult.OK)
                    {
                        // Only OK writes the color back; Cancel leaves the selection's color
                        // unchanged.
                        PontVizEdit.SetSelectionColor(refVue, Couleur.Transforme(colorDlg.SelectedColor));
                    }
                }
            }
        }

        /// <summary>
        /// Evénement utilisateur changer l'image de l'élément graphique.
        /// </summary>
        private void radButtonElementGraphImage_Click(object sender, EventArgs e)
        {
            // Récupère la vue active.
            VizEdit.Controls.PanelView viewActive = this.GetActivePanelView(false);
            // Images exist only in cartouche views, so the click does nothing elsewhere.
            if ((viewActive != null) && (viewActive.RefVue != IntPtr.Zero) && viewActive.EstVueCartouche())
            {
                // Changer l'image en fonction de sa sélection.
                PontVizEdit.ChangerImageSelection(viewActive.RefVue);
            }
        }

        /// <summary>
        /// TextBox : Event TextChanged
        /// </summary>
        private void radTextBoxElementTexte_TextChanged(object sender, EventArgs e)
        {
            if (this.m_bOnEdit == false)
            {
                // Récupère la vue active.
                VizEdit.Controls.PanelView viewActive = this.GetActivePanelView(false);
                if ((viewActive != null) && (viewActive.RefVue != IntPtr.Zero))
                {
                    // The text is pushed to the selection on every change, and is skipped while
                    // the form itself is filling the box.
                    PontVizEdit.SetSelectionText(viewActive.RefVue, this.radTextBoxElementTexte.Text);
                }
            }
        }
    }
}
