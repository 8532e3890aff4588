/*
 * Handles the ribbon commands of the main editing form for text, formatting, transformations, help
 * and the tree panel. Most handlers first fetch the active panel view and act only when it exists
 * and its RefVue handle is non-zero. They then pass that handle to the PontVizEdit bridge, which
 * applies the change to the current selection. The title-block view (EstVueCartouche) has its own
 * path for text insertion and is excluded from flips and transformations. The four transformation
 * menu items share one toggle scheme: they read the mode back from the view, switch to a different
 * mode while updating the button and status bar, and switch the same mode off through
 * AnnulerTransformation.
 */
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.IO;
using Commun.XD2Components.Graphic;
using VizEdit.Controls;
using VizaLien;
using System.Windows.Forms;

namespace VizEdit.Forms
{
    public partial class VizEditForm : RadRibbonForm
    {
        #region Evènements

        /// <summary>
        /// Ajoute un element texte
        /// </summary>
        private void radButtonElementAddTexte_Click(object sender, EventArgs e)
        {
            // GetActivePanelView(false) may return null, and a view can exist with a zero handle;
            // both checks guard the bridge call, and the same pair recurs in nearly every handler
            // below.
            var panView = GetActivePanelView(false);
            if (panView != null && panView.RefVue != IntPtr.Zero)
            {
                // Si c'est la planche titre qu'elle est activée, alors la sélection est différente
                if (panView.EstVueCartouche())
                {
                    // In the title-block view, nothing is inserted into the text box. Instead, the
                    // field names (GetDonnees(true)) and their values (GetDonnees(false)) from the
                    // tree form are handed to the bridge as two separate arrays.
                    string[] vChamps = TreeViewForm.GetDonnees(true);
                    string[] vValeurs = TreeViewForm.GetDonnees(false);
                    // The screen point is computed from the text box's Location, and the width and
                    // height are then added, so the bridge receives the point at the box's
                    // lower-right offset.
                    var pointScreen = radTextBoxElementTexte.PointToScreen(radTextBoxElementTexte.Location);
                    // Both flags are read from the VizEdit section of the ini parameters; the
                    // third argument of each GetValue call is the default used for that key (true
                    // for Avec Ouvertures, false for Avec Poteaux).
                    PontVizEdit.ChangeSelectionTexteParam(
                        panView.RefVue, pointScreen.X + radTextBoxElementTexte.Size.Width,
                        pointScreen.Y + radTextBoxElementTexte.Size.Height, vChamps, vValeurs,
                        M_iniParam.GetValue("VizEdit", "Avec Ouvertures", true),
                        M_iniParam.GetValue("VizEdit", "Avec Poteaux", false));
                    // Returning here keeps the title-block view away from the text box update in
                    // the other branch.
                    return;
                }
                else
                {
                    // For any other view, the bridge returns a reference string for the selected
                    // text; a null or empty result leaves the box untouched.
                    string strReference = PontVizEdit.GetSelectionTexteParam(panView.RefVue);
                    if (!string.IsNullOrEmpty(strReference))
                    {
                        // Assigning SelectedText replaces only the highlighted part of the box, or
                        // inserts at the caret when nothing is highlighted, so surrounding text is
                        // kept.
                        radTextBoxElementTexte.TextBoxItem.SelectedText = strReference;
                    }
                }
            }
        }

        /// <summary>
        /// Police de la sélection
        /// </summary>
        private void FontDropDowList_SelectedFontChanged(object sender, EventArgs e)
        {
            // FontListElementGraphique is checked for null before its SelectedFont is read and
            // sent to the selection of the active view.
            if (FontListElementGraphique != null)
            {
                var panView = GetActivePanelView(false);
                if (panView != null && panView.RefVue != IntPtr.Zero)
                {
                    PontVizEdit.SetSelectionFont(panView.RefVue, FontListElementGraphique.SelectedFont);
                }
            }
        }

        /// <summary>
        /// N'accepte que des nombres pour la taille
        /// </summary>
        private void radTextBoxElementTaille_TextChanging(object sender, TextChangingEventArgs e)
        {
            if (!m_bOnEdit)
            {
                // Cancelling TextChanging rejects the new value, so the box keeps its previous
                // text whenever IsNumber returns false; while m_bOnEdit is set, every value is
                // accepted.
                e.Cancel = !IsNumber(e.NewValue);
            }
        }

        /// <summary>
        /// Modifie la taille des éléments graphiques à partir de sa valeur en string
        /// </summary>
        private void ChangeTailleElementGraphique(string strTaille)
        {
            // Both the size text box and the size drop-down list call this method, so this
            // m_bOnEdit check covers both sources; when the flag is set, nothing reaches the view.
            if (!m_bOnEdit)
            {
                var panView = GetActivePanelView(false);
                if (panView != null && panView.RefVue != IntPtr.Zero)
                {
                    // dTaille starts at 0 and stays 0 for an empty string or one that fails to
                    // parse, and that 0 is still sent to the view below.
                    double dTaille = 0;
                    try
                    {
                        if (!string.IsNullOrEmpty(strTaille))
                        {
                            // Both '.' and ',' are rewritten to the current culture's decimal
                            // separator before parsing, so either is read as the decimal mark. For
                            // example, "12.5" under a culture using ',' becomes "12,5" and parses
                            // to 12.5.
                            dTaille = double.Parse(strTaille.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).
                                Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                                , CultureInfo.CurrentCulture);
                        }
                    }
                    catch { }
                    // The height is sent whether or not parsing succeeded, so the selection always
                    // receives a value after a size change.
                    PontVizEdit.SetSelectionTextHeight(panView.RefVue, dTaille);
                }
            }
        }

        /// <summary>
        /// Modifie la taille des ele sur l'événement texte modifié
        /// </summary>
        private void radTextBoxElementTaille_TextChanged(object sender, EventArgs e)
        {
            // This runs on each accepted change, so the selection is resized while the user types,
            // one call per keystroke.
            ChangeTailleElementGraphique(radTextBoxElementTaille.Text);
        }

        /// <summary>
        /// Modifie la taille des ele sur l'événement texte sélection changée
        /// </summary>
        private void radDropDownListTaille_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // The list's Text is used rather than the selected item, so the value follows the same
            // parsing path as typed input.
            ChangeTailleElementGraphique(radDropDownListTaille.Text);
        }

        /// <summary>
        /// Bold is toggled by the bridge rather than set, so the result depends on the selection's
        /// current state.
        /// </summary>
        private void radButtonElementTexteGras_Click(object sender, EventArgs e)
        {
            var panView = GetActivePanelView(false);
            if (panView != null && panView.RefVue != IntPtr.Zero)
            {
                PontVizEdit.InverseSelectionBold(panView.RefVue);
            }
        }

        /// <summary>
        /// Italic is toggled in the same way as bold: a second click reverses the first.
        /// </summary>
        private void radButtonElementTexteItalic_Click(object sender, EventArgs e)
        {
            var panView = GetActivePanelView(false);
            if (panView != null && panView.RefVue != IntPtr.Zero)
            {
                PontVizEdit.InverseSelectionItalic(panView.RefVue);
            }
        }

        /// <summary>
        /// Texte à gauche
        /// </summary>
        private void radButtonElementTexteGauche_Click(object sender, EventArgs e)
        {
            var panView = GetActivePanelView(false);
            if (panView != null && panView.RefVue != IntPtr.Zero)
            {
                // The three alignment handlers pass 1 for left, 0 for centre and 2 for right. Each
                // handler unchecks the other two buttons so that only one alignment button stays
                // checked; the clicked button's own state is left to the control.
                PontVizEdit.SetSelectionAlign(panView.RefVue, 1);
                radButtonElementTexteCentre.IsChecked = false;
                radButtonElementTexteDroite.IsChecked = false;
            }
        }

        /// <summary>
        /// Texte au centre
        /// </summary>
        private void radButtonElementTexteCentre_Click(object sender, EventArgs e)
        {
            var panView = GetActivePanelView(false);
            if (panView != null && panView.RefVue != IntPtr.Zero)
            {
                // Centre uses code 0, between the left and right codes of the neighbouring
                // handlers.
                PontVizEdit.SetSelectionAlign(panView.RefVue, 0);
                radButtonElementTexteGauche.IsChecked = false;
                radButtonElementTexteDroite.IsChecked = false;
            }
        }

        /// <summary>
        /// Texte à droit
        /// </summary>
        private void radButtonElementTexteDroite_Click(object sender, EventArgs e)
        {
            var panView = GetActivePanelView(false);
            if (panView != null && panView.RefVue != IntPtr.Zero)
            {
                // Right uses code 2; as in the other two handlers, the sibling buttons are
                // unchecked only when a valid view is present.
                PontVizEdit.SetSelectionAlign(panView.RefVue, 2);
                radButtonElementTexteGauche.IsChecked = false;
                radButtonElementTexteCentre.IsChecked = false;
            }
        }

        private void radButtonElementCouleurPolice_Click(object sender, EventArgs e)
        {
            var panView = GetActivePanelView(false);
            if (panView != null && panView.RefVue != IntPtr.Zero)
            {
                // ChangeColorSelection receives only the view handle; choosing and applying the
                // colour happens there.
                ChangeColorSelection(panView.RefVue);
            }
        }

        /// <summary>
        /// Remplissage de la sélection
        /// </summary>
        private void radDropDownListRemplir_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            var panView = GetActivePanelView(false);
            // This handler also skips its work while m_bOnEdit is set, like the size handlers, and
            // unlike the other selection handlers in this file.
            if (panView != null && panView.RefVue != IntPtr.Zero && !m_bOnEdit)
            {
                // SelectedIndex is passed directly as the fill code, so the order of items in
                // radDropDownListRemplir must follow the codes the bridge expects. The panel is
                // then invalidated so that the new fill is repainted.
                PontVizEdit.SetSelectionRemplissage(panView.RefVue, radDropDownListRemplir.SelectedIndex);
                panView.Invalidate();
            }
        }

        /// <summary>
        /// Supprime la sélection
        /// </summary>
        private void radButtonElementGraphSupp_Click(object sender, EventArgs e)
        {
            var panView = GetActivePanelView(false);
            if (panView != null && panView.RefVue != IntPtr.Zero)
            {
                // The selection is deleted directly through the bridge, with no confirmation step
                // here.
                PontVizEdit.SupprimerSelection(panView.RefVue);
            }
        }

        private void radButtonElementFlipHorizontal_Click(object sender, EventArgs e)
        {
            var panView = GetActivePanelView(false);
            // Flips are ignored in the title-block view. true requests the horizontal symmetry and
            // false the vertical one, and each flip is followed by a repaint of the panel.
            if (panView != null && panView.RefVue != IntPtr.Zero && !panView.EstVueCartouche())
            {
                PontVizEdit.Symetrie(panView.RefVue, true);
                panView.Invalidate();
            }
        }

        private void radButtonElementFlipVertical_Click(object sender, EventArgs e)
        {
            var panView = GetActivePanelView(false);
            if (panView != null && panView.RefVue != IntPtr.Zero && !panView.EstVueCartouche())
            {
                PontVizEdit.Symetrie(panView.RefVue, false);
                panView.Invalidate();
            }
        }

        /// <summary>
        /// Ouverture du menu pour l'élément transfo
        /// </summary>
        private void radDropDownButtonElementTransfo_DropDownOpening(object sender, CancelEventArgs e)
        {
            // The menu state is rebuilt from the view each time it opens, so it also follows mode
            // changes made elsewhere. The cancel item shows only outside AUCUN.
            var panView = GetActivePanelView(false);
            // The menu items are left unchanged when there is no usable view or when the
            // title-block view is active.
            if (panView != null && panView.RefVue != IntPtr.Zero && !panView.EstVueCartouche())
            {
                // The view's current mode drives every item below: at most one of the four mode
                // items ends up checked, and in AUCUN none of them is.
                var enumTypeTransformation = PontVizEdit.ModeTransformationCourant(panView.RefVue);
                // En cours
                UpdateItem.Visible(radMenuItemTransfoAnnuler, enumTypeTransformation != VizEditPont.enumTransformationEquipement.AUCUN);
                UpdateItem.Check(radMenuItemTransfoDeplacer, enumTypeTransformation == VizEditPont.enumTransformationEquipement.TRANSLATION);
                UpdateItem.Check(radMenuItemTransfoTourner, enumTypeTransformation == VizEditPont.enumTransformationEquipement.ROTATION);
                // AugmDim maps to HOMOTHETIE_PROPORTIONNELLE and AugmDimAvecDeformation maps to HOMOTHETIE.
                UpdateItem.Check(radMenuItemTransfoAugmDim, enumTypeTransformation == VizEditPont.enumTransformationEquipement.HOMOTHETIE_PROPORTIONNELLE);
                UpdateItem.Check(radMenuItemTransfoAugmDimAvecDeformation, enumTypeTransformation == VizEditPont.enumTransformationEquipement.HOMOTHETIE);
            }
        }

        /// <summary>
        /// Annule toutes les transformations
        /// </summary>
        private void AnnulerTransformation()
        {
            // This only resets the button and the status bar. Callers must set the view to AUCUN
            // themselves first, as the menu handlers do.
            radDropDownButtonElementTransfo.Image = null;
            // The button text is restored from the IDS_TRANSFORMATION resource and the status bar
            // text is cleared, which undoes what the mode handlers set when a mode is entered.
            radDropDownButtonElementTransfo.Text = Commun.ResourceLoader.LoadString("IDS_TRANSFORMATION");
            UpdateStatusBarTexte("");
        }

        private void radMenuItemTransfoAnnuler_Click(object sender, EventArgs e)
        {
            var panView = GetActivePanelView(false);
            if (panView != null && panView.RefVue != IntPtr.Zero && !panView.EstVueCartouche())
            {
                // The view is set to AUCUN before the button is reset, which is the order
                // AnnulerTransformation relies on.
                PontVizEdit.ChangerModeTransformation(panView.RefVue, VizEditPont.enumTransformationEquipement.AUCUN);
                AnnulerTransformation();
            }
        }

        private void radMenuItemTransfoDeplacer_Click(object sender, EventArgs e)
        {
            var panView = GetActivePanelView(false);
            if (panView != null && panView.RefVue != IntPtr.Zero && !panView.EstVueCartouche())
            {
                // Clicking the mode that is already active returns to AUCUN. Choosing another mode
                // switches straight to it, and the button and status bar are updated before the
                // view changes.
                var enumTypeTransformation = PontVizEdit.ModeTransformationCourant(panView.RefVue);
                // Example: if the view is in ROTATION and Déplacer is clicked, the mode goes
                // straight to TRANSLATION; if it is already in TRANSLATION, the same click returns
                // it to AUCUN.
                if (enumTypeTransformation != VizEditPont.enumTransformationEquipement.TRANSLATION)
                {
                    radDropDownButtonElementTransfo.Image = radMenuItemTransfoDeplacer.Image;
                    radDropDownButtonElementTransfo.Text = Commun.ResourceLoader.LoadString("IDS_EN_COURS");
                    // The status bar shows the menu item's tooltip text for as long as the mode
                    // stays active.
                    UpdateStatusBarTexte(radMenuItemTransfoDeplacer.ToolTipText);
                    PontVizEdit.ChangerModeTransformation(panView.RefVue, VizEditPont.enumTransformationEquipement.TRANSLATION);
                }
                else
                {
                    PontVizEdit.ChangerModeTransformation(panView.RefVue, VizEditPont.enumTransformationEquipement.AUCUN);
                    AnnulerTransformation();
                }
            }
        }

        private void radMenuItemTransfoTourner_Click(object sender, EventArgs e)
        {
            var panView = GetActivePanelView(false);
            if (panView != null && panView.RefVue != IntPtr.Zero && !panView.EstVueCartouche())
            {
                var enumTypeTransformation = PontVizEdit.ModeTransformationCourant(panView.RefVue);
                // Same toggle scheme as Déplacer: ROTATION is entered unless it is already the
                // current mode, in which case the view returns to AUCUN.
                if (enumTypeTransformation != VizEditPont.enumTransformationEquipement.ROTATION)
                {
                    radDropDownButtonElementTransfo.Image = radMenuItemTransfoTourner.Image;
                    radDropDownButtonElementTransfo.Text = Commun.ResourceLoader.LoadString("IDS_EN_COURS");
                    UpdateStatusBarTexte(radMenuItemTransfoTourner.ToolTipText);
                    PontVizEdit.ChangerModeTransformation(panView.RefVue, VizEditPont.enumTransformationEquipement.ROTATION);
                }
                else
                {
                    PontVizEdit.ChangerModeTransformation(panView.RefVue, VizEditPont.enumTransformationEquipement.AUCUN);
                    AnnulerTransformation();
                }
            }
        }

        private void radMenuItemTransfoAugmDim_Click(object sender, EventArgs e)
        {
            var panView = GetActivePanelView(false);
            if (panView != null && panView.RefVue != IntPtr.Zero && !panView.EstVueCartouche())
            {
                var enumTypeTransformation = PontVizEdit.ModeTransformationCourant(panView.RefVue);
                // AugmDim toggles HOMOTHETIE_PROPORTIONNELLE with the same scheme used by the
                // other transformation items.
                if (enumTypeTransformation != VizEditPont.enumTransformationEquipement.HOMOTHETIE_PROPORTIONNELLE)
                {
                    radDropDownButtonElementTransfo.Image = radMenuItemTransfoAugmDim.Image;
                    radDropDownButtonElementTransfo.Text = Commun.ResourceLoader.LoadString("IDS_EN_COURS");
                    UpdateStatusBarTexte(radMenuItemTransfoAugmDim.ToolTipText);
                    PontVizEdit.ChangerModeTransformation(panView.RefVue, VizEditPont.enumTransformationEquipement.HOMOTHETIE_PROPORTIONNELLE);
                }
                else
                {
                    PontVizEdit.ChangerModeTransformation(panView.RefVue, VizEditPont.enumTransformationEquipement.AUCUN);
                    AnnulerTransformation();
                }
            }
        }

        private void radMenuItemTransfoAugmDimAvecDeformation_Click(object sender, EventArgs e)
        {
            var panView = GetActivePanelView(false);
            if (panView != null && panView.RefVue != IntPtr.Zero && !panView.EstVueCartouche())
            {
                var enumTypeTransformation = PontVizEdit.ModeTransformationCourant(panView.RefVue);
                // AugmDimAvecDeformation toggles the plain HOMOTHETIE mode, not the proportional
                // one.
                if (enumTypeTransformation != VizEditPont.enumTransformationEquipement.HOMOTHETIE)
                {
                    radDropDownButtonElementTransfo.Image = radMenuItemTransfoAugmDimAvecDeformation.Image;
                    radDropDownButtonElementTransfo.Text = Commun.ResourceLoader.LoadString("IDS_EN_COURS");
                    UpdateStatusBarTexte(radMenuItemTransfoAugmDimAvecDeformation.ToolTipText);
                    PontVizEdit.ChangerModeTransformation(panView.RefVue, VizEditPont.enumTransformationEquipement.HOMOTHETIE);
                }
                else
                {
                    PontVizEdit.ChangerModeTransformation(panView.RefVue, VizEditPont.enumTransformationEquipement.AUCUN);
                    AnnulerTransformation();
                }
            }
        }

        private void radButtonElementAideSommaire_Click(object sender, EventArgs e)
        {
            string strFile = "\\TalteNex_fr.chm";
            // The help file path is built from the application's startup folder plus a fixed file
            // name, whose leading backslash supplies the separator. If the file is missing, the
            // IDS_FICHIER_INTROUVABLE message is shown instead.
            string strFileName = Application.StartupPath + strFile;
            if (System.IO.File.Exists(strFileName))
            {
                // Affiche une aide à partir des fichiers CHM déjà compilés
                System.Windows.Forms.Help.ShowHelp(this, strFileName, @"/Web_VizEdit.htm");
            }
            else
            {
                ShowMessage(Commun.ResourceLoader.LoadString("IDS_FICHIER_INTROUVABLE"));
            }
        }

        private void radButtonElementAideSiteWeb_Click(object sender, EventArgs e)
        {
            // Process.Start with a web address hands it to the system's default handler for that
            // kind of address.
            Process.Start("http://www.editeur-logiciel.example/");
        }

        private void radButtonElementAPropos_Click(object sender, EventArgs e)
        {
            // ShowDialog(this) shows the about box modally, with this form as its owner.
            var frm = new AboutBox();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Afficher l'arborescence
        /// </summary>
        private void radButtonElementVoirArborescence_Click(object sender, EventArgs e)
        {
            // The button toggles the tree panel: a hidden panel is brought up, and a panel in any
            // other state is hidden.
            if (DockTree.DockState == DockState.Hidden)
            {
                //When holding down CTRL - Dock;
                if ((ModifierKeys & Keys.Control) == Keys.Control)
                {
                    // With Ctrl held, the panel is put in the Docked state directly; without Ctrl,
                    // Show() is used instead.
                    DockTree.DockState = DockState.Docked;
                }
                else
                {
                    DockTree.Show();
                }
            }
            else
            {
                DockTree.Hide();
            }
        }

        #endregion

        #region Surcharges

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true, that is, when Dispose
            // is called explicitly rather than during finalization; the base form is disposed in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
