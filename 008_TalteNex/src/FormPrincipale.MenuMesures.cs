/*
 * Ribbon handlers for the measuring, walls, rooms and selection-colour menus of the main form. A
 * click handler does one of three things: it starts a modal command by passing a command value to
 * DebutCommande, it shows a dialog and refreshes every view through MAJToutesVues, or it calls
 * PontTalteNex directly on the active view's reference. The matching _Update handlers set each
 * item's enabled, checked or visible state through UpdateItem. They read the shared field
 * m_enumCommande, where AUCUNE means no command is running, and ask clientView about the kind of
 * view that is active. The usual rule is that a running command disables an item, and the item is
 * checked only when the running command is the one it starts.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TalteNex
{
    public partial class FormPrincipale : Telerik.WinControls.UI.RadRibbonForm
    {
        /// <summary>
        /// Returns true only when every gate passes. The active command panel must be a Com_Generic
        /// that targets a 3D device placed in a room, a 3D device must be active and connected, no
        /// overlaid command may be running, the command must name a non-zero room, and the real
        /// station position must lie outside that room. Any failed gate gives false.
        /// </summary>
        private bool TesterPositionInitAppareil3D()
        {
            TalteNex.Forms.Com_Generic comFenetre = m_contentCommande.Control as TalteNex.Forms.Com_Generic;
            // The && chain short-circuits, so the null test on comFenetre keeps the later member
            // calls from running on a null reference.
            if (comFenetre != null && comFenetre.EstUneCommandePourAppareil3D() && comFenetre.EstUneCommandeAppareil3DPositionneDansUnePiece() && UnAppareil3DEstActifEtConnecte() && !CommandeSuperposeeEncours())
            {
                IntPtr refPiece = comFenetre.PositionAppareil3DDoitEtreDansLaPiece();
                // A zero room reference means there is no room to test against, so the method
                // falls through to false.
                if (refPiece != IntPtr.Zero)
                {
                    // récupération de la position Station3DReelle pour savoir si c'est elle qui doit être à exterieur de la piece
                    double positionXStation3D = 0;
                    double positionYStation3D = 0;
                    double riStation3D = 0.0f;
                    // The three locals are filled through ref. Only X and Y take part in the room
                    // test; riStation3D is read but not used afterwards.
                    PontTalteNex.GetPositionStation3D_Reelle(ref positionXStation3D, ref positionYStation3D, ref riStation3D);
                    // For example, a station found outside the room gives true, and a station
                    // inside it gives false at the end of the method.
                    if (PontTalteNex.PointEstExterieurPiece(positionXStation3D, positionYStation3D, refPiece))
                        return true;
                }
            }
            return false;
        }

        #region MENU TELEMETRE =====================================================================================
        // Onglet Telemetre
        public void menuBluetooth_Click(object bidon1, EventArgs bidon2)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The wait cursor is shown only for the duration of the InverserConnexion call, then
            // the default cursor is put back.
            AncienTelemetre.InverserConnexion();
            Cursor.Current = Cursors.Default;
            // After the connection change, the panel of the running command is asked to refresh
            // through MAJTelemetre. This happens only when a content panel exists and its control
            // is a Com_Generic; otherwise nothing else happens.
            if (m_contentCommande != null)
            {
                TalteNex.Forms.Com_Generic comForm = m_contentCommande.Control as TalteNex.Forms.Com_Generic;
                if (comForm != null)
                {
                    comForm.MAJTelemetre();
                }
            }
        }
        #endregion
        #region MENU POINTS ==========================================================================================
        // Onglet Points
        public void menuMesureDistance_Click(object sender, EventArgs e)
        {
            // Starts the distance-measure command. A zero pointer and a zero are passed as
            // DebutCommande's two remaining arguments.
            DebutCommande(VizaLien.VizaPont.enumCommande.MESURE_DISTANCE, (IntPtr)0, 0);
        }

        /// <summary>
        /// Only a room view can enable this item. With no command running, it is enabled when a
        /// panel is active and the view is not 3D, and it is never checked. While a command runs,
        /// it is disabled and checked only if that command is MESURE_DISTANCE. Outside a room view
        /// it is disabled and unchecked, even when MESURE_DISTANCE is running.
        /// </summary>
        public void menuMesureDistance_Update(object sender)
        {
            if (clientView.VueActiveEstUnePiece())
            {
                if (m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE)
                {
                    Commun.XD2Components.Graphic.UpdateItem.Enable(sender, (clientView.GetPanelActive() != null) && !clientView.VueActiveEst3D());
                    Commun.XD2Components.Graphic.UpdateItem.Check(sender, false);
                }
                else
                {
                    Commun.XD2Components.Graphic.UpdateItem.Enable(sender, false);
                    // The two enum values are compared through their int values. The result is the
                    // checked state, so a different running command leaves the item unchecked.
                    Commun.XD2Components.Graphic.UpdateItem.Check(sender, (int)m_enumCommande == (int)VizaLien.VizaPont.enumCommande.MESURE_DISTANCE);
                }
            }
            else
            {
                Commun.XD2Components.Graphic.UpdateItem.Enable(sender, false);
                Commun.XD2Components.Graphic.UpdateItem.Check(sender, false);
            }
        }


        public void menuHauteurPoint_Click(object sender, EventArgs e)
        {
            DebutCommande(VizaLien.VizaPont.enumCommande.MESURE_HAUTEUR, (IntPtr)0, 0);
        }

        /// <summary>
        /// Enabled only when no command runs, a tab is active, and the view is a 2D room for which
        /// PieceAUnPointSeul is true. Each of these cases returns early with the item unchecked.
        /// </summary>
        public void menuHauteurPoint_Update(object sender)
        {
            if (m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE)
            {
                // The active tab's Tag is unboxed as an IntPtr. That value is the reference handed
                // to PontTalteNex for the room shown in the tab.
                Crownwood.DotNetMagic.Controls.TabPage activeView = clientView.GetActiveView();
                if ((activeView != null) && !clientView.VueActiveEst3D() && clientView.VueActiveEstUnePiece())
                    if (PontTalteNex.PieceAUnPointSeul((IntPtr)activeView.Tag))
                    {
                        Commun.XD2Components.Graphic.UpdateItem.Enable(sender, true);
                        Commun.XD2Components.Graphic.UpdateItem.Check(sender, false);
                        return;
                    }
            }
            // Reached both while a command runs and when the view does not qualify. In the second
            // case m_enumCommande is AUCUNE, so the item ends up unchecked.
            Commun.XD2Components.Graphic.UpdateItem.Enable(sender, false);
            Commun.XD2Components.Graphic.UpdateItem.Check(sender, (int)m_enumCommande == (int)VizaLien.VizaPont.enumCommande.MESURE_HAUTEUR);
        }

        /// <summary>
        /// Opens the level-difference dialog modally for the active room, together with the list of
        /// items returned for it. Views are refreshed only when the dialog returns OK, and the
        /// dialog is disposed on both outcomes.
        /// </summary>
        public void menuDiffNiveau_Click(object sender, EventArgs e)
        {
            Crownwood.DotNetMagic.Controls.TabPage activeView = clientView.GetActiveView();
            if ((activeView != null) && clientView.VueActiveEstUnePiece() && (GetTreeProjet() != null))
            {
                IntPtr[] lesPieces = PontTalteNex.GetListeItems((IntPtr)activeView.Tag, false);
                // A null or empty list ends the handler without a message. menuDiffNiveau_Update
                // applies the same non-empty test, so the item is normally disabled in that case.
                if ((lesPieces != null) && (lesPieces.Length != 0))
                {
                    TalteNex.Forms.Piece.PieceDiffNiveau f = new TalteNex.Forms.Piece.PieceDiffNiveau((IntPtr)activeView.Tag, lesPieces);
                    // The dialog is placed relative to the client view before it is shown.
                    PositionerOrigineClientView(f);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        PontTalteNex.MAJToutesVues(VizaLien.VizaPont.enumModeMajVues.UPDATE_WITH_MODIF);
                    }
                    f.Dispose();
                }
            }
        }

        /// <summary>
        /// Uses the same conditions as the click handler, and also requires that no command runs,
        /// that the view is not 3D, and that PieceAContourPrincipal holds for the room. Only the
        /// enabled state is set; the checked state is never touched.
        /// </summary>
        public void menuDiffNiveau_Update(object sender)
        {
            if (m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE)
            {
                Crownwood.DotNetMagic.Controls.TabPage activeView = clientView.GetActiveView();
                if ((activeView != null) && !clientView.VueActiveEst3D() && clientView.VueActiveEstUnePiece() && PontTalteNex.PieceAContourPrincipal((IntPtr)activeView.Tag) && (GetTreeProjet() != null))
                {
                    IntPtr[] lesPieces = PontTalteNex.GetListeItems((IntPtr)activeView.Tag, false);
                    if ((lesPieces != null) && (lesPieces.Length != 0))
                    {
                        Commun.XD2Components.Graphic.UpdateItem.Enable(sender, true);
                        return;
                    }
                }
            }
            Commun.XD2Components.Graphic.UpdateItem.Enable(sender, false);
        }

        /// <summary>
        /// Shows the ceiling-height dialog for the active room and the first entry of the NIVEAU
        /// list fetched for that room. On OK, the dialog's m_bDefinirPlafComplexe flag picks the
        /// next step: either the complex-ceiling command starts, or every view is refreshed.
        /// </summary>
        public void menuHauteurPlafond_Click(object sender, EventArgs e)
        {
            Crownwood.DotNetMagic.Controls.TabPage activeView = clientView.GetActiveView();
            if ((activeView != null) && clientView.VueActiveEstUnePiece())
            {
                IntPtr[] lesLevels = PontTalteNex.GetListeItems(VizaLien.VizaPont.enumTypeObjet.NIVEAU, (IntPtr)activeView.Tag);
                TalteNex.Forms.HauteurPlafond f = new TalteNex.Forms.HauteurPlafond((IntPtr)activeView.Tag, lesLevels[0]);
                PositionerOrigineClientView(f);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // When the flag is set, the views are not refreshed here. The PLAFOND_COMPLEXE
                    // command is started instead, and menuHauteurPlafond_Update then shows this
                    // item as checked.
                    if (f.m_bDefinirPlafComplexe)
                        DebutCommande(VizaLien.VizaPont.enumCommande.PLAFOND_COMPLEXE, (IntPtr)0, 0);
                    else
                        PontTalteNex.MAJToutesVues(VizaLien.VizaPont.enumModeMajVues.UPDATE_WITH_MODIF);
                }
                // The dialog is disposed only after its flag has been read, on both the OK and the
                // cancel path.
                f.Dispose();
            }
        }
        /// <summary>
        /// With no command running, the item is enabled for 2D room views and left unchecked. This
        /// check does not test clientView.GetPanelActive, unlike the distance item.
        /// </summary>
        protected void menuHauteurPlafond_Update(object sender)
        {
            if (m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE)
            {
                Commun.XD2Components.Graphic.UpdateItem.Enable(sender, !clientView.VueActiveEst3D() && clientView.VueActiveEstUnePiece());
                Commun.XD2Components.Graphic.UpdateItem.Check(sender, false);
            }
            else
            {
                Commun.XD2Components.Graphic.UpdateItem.Enable(sender, false);
                Commun.XD2Components.Graphic.UpdateItem.Check(sender, (int)m_enumCommande == (int)VizaLien.VizaPont.enumCommande.PLAFOND_COMPLEXE);
            }
        }

        /// <summary>
        /// Starts the LANCER_CALCUL command. Nothing is passed besides the command value, a zero
        /// pointer and a zero.
        /// </summary>
        protected void menuCalculer_Click(object sender, EventArgs e)
        {
            DebutCommande(VizaLien.VizaPont.enumCommande.LANCER_CALCUL, (IntPtr)0, 0);
        }

        /// <summary>
        /// Enabled only when no command runs on a 2D room view that has at least one MESURE
        /// constraint or at least one strong wall link. MESURE is queried with false, unlike the
        /// constraint-deletion menu, which queries MESURE with true.
        /// </summary>
        protected void menuCalculer_Update(object sender)
        {
            if (m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE)
            {
                Crownwood.DotNetMagic.Controls.TabPage activeView = clientView.GetActiveView();
                if ((activeView != null) && !clientView.VueActiveEst3D() && clientView.VueActiveEstUnePiece()
                    && (PontTalteNex.PieceAuMoinsUneContrainte((IntPtr)activeView.Tag, VizaLien.VizaPont.enumTypeObjet.MESURE, false)
                        || PontTalteNex.PieceAuMoinsUneLiaisonParoiForte((IntPtr)activeView.Tag)))
                {
                    Commun.XD2Components.Graphic.UpdateItem.Enable(sender, true);
                    Commun.XD2Components.Graphic.UpdateItem.Check(sender, false);
                }
                else
                {
                    Commun.XD2Components.Graphic.UpdateItem.Enable(sender, false);
                    Commun.XD2Components.Graphic.UpdateItem.Check(sender, false);
                }
            }
            else
            {
                Commun.XD2Components.Graphic.UpdateItem.Enable(sender, false);
                Commun.XD2Components.Graphic.UpdateItem.Check(sender, (int)m_enumCommande == (int)VizaLien.VizaPont.enumCommande.LANCER_CALCUL);
            }
        }

        protected void menuBloquerCalcul_Click(object sender, EventArgs e)
        {
            // Reads the automatic-calculation flag and writes back its negation, so each click
            // toggles it. This handler does not refresh any view.
            PontTalteNex.SetCalculAuto(!PontTalteNex.GetCalculAuto());
        }

        private void completerLesMesuresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts the COMPLETER_MESURES command.
            DebutCommande(VizaLien.VizaPont.enumCommande.COMPLETER_MESURES, (IntPtr)0, 0);
        }

        protected void menuCompleterMesures_Update(object sender)
        {
            // The if statements are not braced. The first else pairs with the inner view test, and
            // the second else pairs with the outer AUCUNE test. This means the "command running"
            // branch is the last block.
            if (m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE)
                if (!clientView.VueActiveEst3D() && clientView.VueActiveEstUnePiece())
                {
                    Commun.XD2Components.Graphic.UpdateItem.Enable(sender, true);
                    Commun.XD2Components.Graphic.UpdateItem.Check(sender, false);
                }
                else
                {
                    Commun.XD2Components.Graphic.UpdateItem.Enable(sender, false);
                    Commun.XD2Components.Graphic.UpdateItem.Check(sender, false);
                }
            else
            {
                Commun.XD2Components.Graphic.UpdateItem.Enable(sender, false);
                Commun.XD2Components.Graphic.UpdateItem.Check(sender, (int)m_enumCommande == (int)VizaLien.VizaPont.enumCommande.COMPLETER_MESURES);
            }
        }

        /// <summary>
        /// The three flags start false, so a running command, a missing tab, a 3D view or a
        /// non-room view leaves all three deletion items disabled. Each flag is turned on by its
        /// own constraint query, independently of the other two.
        /// </summary>
        private void radDropDownButtonElementSupprimerContraintes_DropDownOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool toutesMesures = false;
            bool tousAngles = false;
            bool tousParal = false;

            if (m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE)
            {
                Crownwood.DotNetMagic.Controls.TabPage activeView = clientView.GetActiveView();
                if ((activeView != null) && !clientView.VueActiveEst3D() && clientView.VueActiveEstUnePiece())
                {
                    // MESURE is queried with true, and ANGLE and PARALLELE with false. These are
                    // the same flags the matching SupprimerLesContraintes calls use, so an item is
                    // enabled exactly when its deletion would find something to remove.
                    if (PontTalteNex.PieceAuMoinsUneContrainte((IntPtr)activeView.Tag, VizaLien.VizaPont.enumTypeObjet.MESURE, true))
                    {
                        toutesMesures = true;
                    }
                    if (PontTalteNex.PieceAuMoinsUneContrainte((IntPtr)activeView.Tag, VizaLien.VizaPont.enumTypeObjet.ANGLE, false))
                    {
                        tousAngles = true;
                    }
                    if (PontTalteNex.PieceAuMoinsUneContrainte((IntPtr)activeView.Tag, VizaLien.VizaPont.enumTypeObjet.PARALLELE, false))
                    {
                        tousParal = true;
                    }
                }
               
            }

            radMenuItemSuppToutesMesures.Enabled = toutesMesures;
            radMenuItemSuppTousAnglesDroits.Enabled = tousAngles;
            radMenuItemSuppTousParalleles.Enabled = tousParal;
        }

        /// <summary>
        /// The user must confirm in a Yes/No box whose default button is No. Only Yes deletes.
        /// Without an active panel, no question is asked.
        /// </summary>
        private void toutesLesmesuresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TalteNex.PanelView panelView = clientView.GetPanelActive();
            if (panelView != null)
            {
                if(ShowMessage(Commun.ResourceLoader.LoadString("IDS_CONFIRME_SUPP_OBJET"),MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)==DialogResult.Yes)
                {
                    // Before deleting, the view's selection is reset by passing a zero owner. The
                    // MESURE constraints of the panel's data item are then deleted with the true
                    // flag, and all views are redrawn.
                    PontTalteNex.SelectionnerUnProprietaire(panelView.RefVue, (IntPtr)0);
                    PontTalteNex.SupprimerLesContraintes(panelView.DataItem, VizaLien.VizaPont.enumTypeObjet.MESURE, true);
                    clientView.DessinerToutesVues();
                }
            }
        }

        /// <summary>
        /// Same confirm, deselect, delete and redraw sequence as for measures, applied to ANGLE
        /// constraints with the false flag.
        /// </summary>
        private void tousLesAnglesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TalteNex.PanelView panelView = clientView.GetPanelActive();
            if (panelView != null)
            {
            if(ShowMessage(Commun.ResourceLoader.LoadString("IDS_CONFIRME_SUPP_OBJET"),MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)==DialogResult.Yes)
                {
                    PontTalteNex.SelectionnerUnProprietaire(panelView.RefVue, (IntPtr)0);
                    PontTalteNex.SupprimerLesContraintes(panelView.DataItem, VizaLien.VizaPont.enumTypeObjet.ANGLE, false);
                    clientView.DessinerToutesVues();
                }
            }
        }

        /// <summary>
        /// Same sequence again for PARALLELE constraints with the false flag.
        /// </summary>
        private void tousLesParallelismesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TalteNex.PanelView panelView = clientView.GetPanelActive();
            if(panelView != null)
            {
                if(ShowMessage(Commun.ResourceLoader.LoadString("IDS_CONFIRME_SUPP_OBJET"),MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)==DialogResult.Yes)
                {
                    PontTalteNex.SelectionnerUnProprietaire(panelView.RefVue, (IntPtr)0);
                    PontTalteNex.SupprimerLesContraintes(panelView.DataItem, VizaLien.VizaPont.enumTypeObjet.PARALLELE, false);
                    clientView.DessinerToutesVues();
                }
            }
        }

        #endregion MENU POINTS
        #region MENU MURS ==============================================================================================
        // Onglet Murs
        private void créerMursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A zero active-view reference means there is no view, and the walls are not created.
            IntPtr refVue = clientView.GetRefVueActive();
            if (refVue != (IntPtr)0)
                PontTalteNex.CreerLesMurs(refVue);
        }

        public void modifierMursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts the MODIFIER_MURS command.
            DebutCommande(VizaLien.VizaPont.enumCommande.MODIFIER_MURS, (IntPtr)0, 0);
        }

        private void monterJusquàLadalleSupérieureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes true to MonterLesMursJusqua. The ceiling item below passes false, and the two
            // items differ only in this flag.
            IntPtr refVue = clientView.GetRefVueActive();
            if (refVue != (IntPtr)0)
                PontTalteNex.MonterLesMursJusqua(refVue, true);
        }

        private void monterJusquauplafondToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IntPtr refVue = clientView.GetRefVueActive();
            if (refVue != (IntPtr)0)
                PontTalteNex.MonterLesMursJusqua(refVue, false);           
        }

        /// <summary>
        /// Visible only while the active view is a level. It is enabled when a panel has a non-zero
        /// data item, no command runs, the view is not 3D, a contour exists and the view has no
        /// walls yet. Once walls exist, the item turns off. This method reads the Commande property
        /// where other handlers read m_enumCommande.
        /// </summary>
        public void créerMursToolStripMenuItem_Update(object sender)
        {
            if (clientView.VueActiveEstUnNiveau())
            {
                Commun.XD2Components.Graphic.UpdateItem.Visible(sender, true);
                bool isEnabled = false;
                PanelView panelView = clientView.GetPanelActive();
                if (panelView != null && panelView.DataItem != (IntPtr)0 && Commande == VizaLien.VizaPont.enumCommande.AUCUNE && !clientView.VueActiveEst3D())
                    isEnabled = PontTalteNex.ContourExiste(panelView.DataItem) && !PontTalteNex.MursExistent(panelView.RefVue);
                Commun.XD2Components.Graphic.UpdateItem.Enable(sender, isEnabled);
            }              
            else
            {
                // Outside a level view the item is hidden and disabled. Its checked state is left
                // as it was.
                Commun.XD2Components.Graphic.UpdateItem.Visible(sender, false);
                Commun.XD2Components.Graphic.UpdateItem.Enable(sender, false);
            }

        }

        private void supprimerMursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Walls are deleted for the active view only when its reference is non-zero.
            IntPtr refVue = clientView.GetRefVueActive();
            if (refVue != (IntPtr)0)
                PontTalteNex.SupprimerLesMurs(refVue);
        }


        /// <summary>
        /// Visible only for level views and enabled only when walls exist with no command running.
        /// A running command forces isEnabled to false, so the checked state reduces to
        /// "MODIFIER_MURS is the running command".
        /// </summary>
        public void modifierMursOssature_Update(object sender)
        {
            if (clientView.VueActiveEstUnNiveau())
            {
                Commun.XD2Components.Graphic.UpdateItem.Visible(sender, true);
                bool isEnabled = false;
                IntPtr refVue = clientView.GetRefVueActive();
                if (refVue != (IntPtr)0 && Commande == VizaLien.VizaPont.enumCommande.AUCUNE && !clientView.VueActiveEst3D())
                    isEnabled = PontTalteNex.MursExistent(refVue);
                Commun.XD2Components.Graphic.UpdateItem.Enable(sender, isEnabled);
                Commun.XD2Components.Graphic.UpdateItem.Check(sender, !isEnabled && (int)m_enumCommande == (int)VizaLien.VizaPont.enumCommande.MODIFIER_MURS);
            }
            else
            {
                Commun.XD2Components.Graphic.UpdateItem.Visible(sender, false);
                Commun.XD2Components.Graphic.UpdateItem.Enable(sender, false);
            }

        }

        /// <summary>
        /// Same visibility and enable rule as the wall-modification item, but this item never sets
        /// a checked state.
        /// </summary>
        public void supprimerMursOssature_Update(object sender)
        {
            if (clientView.VueActiveEstUnNiveau())
            {
                Commun.XD2Components.Graphic.UpdateItem.Visible(sender, true);
                bool isEnabled = false;
                IntPtr refVue = clientView.GetRefVueActive();
                if (refVue != (IntPtr)0 && Commande == VizaLien.VizaPont.enumCommande.AUCUNE && !clientView.VueActiveEst3D())
                    isEnabled = PontTalteNex.MursExistent(refVue);
                Commun.XD2Components.Graphic.UpdateItem.Enable(sender, isEnabled);
            }
            else
            {
                Commun.XD2Components.Graphic.UpdateItem.Visible(sender, false);
                Commun.XD2Components.Graphic.UpdateItem.Enable(sender, false);
            }

        }


        #endregion MENU MURS
        #region MENU PIECES ============================================================================================
        // Onglet Pieces
        private void menuOrienterPiece_Click(object sender, EventArgs e)
        {
            // Prévenir que l'appareil 3D se déplace
            if (UnAppareil3DEstActifEtConnecte())
                ShowMessage(Commun.ResourceLoader.LoadString("IDS_APPAREIL_A_DEPLACER"));

            // The warning about the 3D device is only informational. The ORIENTER_PIECE command
            // starts whatever the user answers.
            DebutCommande(VizaLien.VizaPont.enumCommande.ORIENTER_PIECE, (IntPtr)0, 0);
        }

        /// <summary>
        /// Needs an open project, an active panel, a non-3D view and a room view. The unbraced if
        /// on the view conditions governs the command test below it. A failed view condition
        /// therefore falls through to the disabled, unchecked tail.
        /// </summary>
        private void menuOrienterPiece_Update(object sender)
        {
            if(PontTalteNex.ProjetEstOuvert())
            {
                PanelView panelView = clientView.GetPanelActive();
                if (panelView != null && !clientView.VueActiveEst3D() && clientView.VueActiveEstUnePiece())
                    if (m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE)
                    {
                        // A room that is not linked to the level can always be oriented, so the
                        // item is enabled straight away.
                        if (!PontTalteNex.PieceEstLieeAuNiveau(panelView.DataItem))
                        {
                            Commun.XD2Components.Graphic.UpdateItem.Enable(sender, true);
                            Commun.XD2Components.Graphic.UpdateItem.Check(sender, false);
                            return;
                        }
                        else
                        {
                            // On a une pièce liée au niveau ; si toutes les pieces sont liees au niveau, on ne peut pas puisqu'une seule piece peut être libre 
                            IntPtr[] lesLevels = PontTalteNex.GetListeItems(VizaLien.VizaPont.enumTypeObjet.NIVEAU, panelView.DataItem);
                            // A null level list or a zero first level skips the scan, and the item
                            // ends up enabled.
                            if (lesLevels != null && lesLevels[0] != (IntPtr)0)
                            {
                                IntPtr[] lesPieces = PontTalteNex.GetListeItems(VizaLien.VizaPont.enumTypeObjet.PIECE, lesLevels[0]);
                                if (lesPieces != null)
                                {
                                    foreach (IntPtr refPiece in lesPieces)
                                    {
                                        // The active room itself is skipped, so only another
                                        // linked room disables the item.
                                        if (refPiece != panelView.DataItem && PontTalteNex.PieceEstLieeAuNiveau(refPiece))
                                        {
                                            Commun.XD2Components.Graphic.UpdateItem.Enable(sender, false);
                                            Commun.XD2Components.Graphic.UpdateItem.Check(sender, false);
                                            return;
                                        }
                                    }
                                }
                            }
                            Commun.XD2Components.Graphic.UpdateItem.Enable(sender, true);
                            Commun.XD2Components.Graphic.UpdateItem.Check(sender, false);
                            return;
                        }
                    }
                    else
                    {
                        // While any command runs the item is disabled. It shows checked only
                        // during ORIENTER_PIECE.
                        Commun.XD2Components.Graphic.UpdateItem.Enable(sender, false);
                        Commun.XD2Components.Graphic.UpdateItem.Check(sender, (int)m_enumCommande == (int)VizaLien.VizaPont.enumCommande.ORIENTER_PIECE);
                        return;
                    }
            }
            
            Commun.XD2Components.Graphic.UpdateItem.Enable(sender, false);
            Commun.XD2Components.Graphic.UpdateItem.Check(sender, false);
        }

        private void regrouperDesSurfacesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts the MIXER_SURFACES command.
            DebutCommande(VizaLien.VizaPont.enumCommande.MIXER_SURFACES, (IntPtr)0, 0);
        }

        private void decouperUnePieceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Verifier que la pièce selectionnée peut etre coupée
            PanelView panelView = clientView.GetPanelActive();
            // Without an active panel or with a zero data item, the handler does nothing and shows
            // no message.
            if (panelView != null && panelView.DataItem != (IntPtr)0)
            {
                // Only a room that is the target of a grouping can be cut. Any other room gets the
                // IDS_PIECE_CIBLE_GROUPE message instead of a command.
                if (PontTalteNex.PieceEstCibleDunRegroupement(panelView.DataItem))
                {
                    // Test si il y a des découpes existantes
                    if (PontTalteNex.DecoupesSontDefinies(panelView.DataItem))
                        if (ShowMessage(Commun.ResourceLoader.LoadString("IDS_SUPP_DECOUPES"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            return;

                    // Reached either when no cuts are defined or when the user answered Yes to the
                    // IDS_SUPP_DECOUPES question, whose default button is No.
                    DebutCommande(VizaLien.VizaPont.enumCommande.DECOUPER_SURFACES, (IntPtr)0, 0);
                }
                else
                {
                    ShowMessage(Commun.ResourceLoader.LoadString("IDS_PIECE_CIBLE_GROUPE"));
                }
            }
        }
        #endregion MENU PIECES
        #region PARAMETRES couleurObjetSelect ===================================================================
        /// <summary>
        /// Enabled only when no command runs and a non-zero active view is not 3D, not a canvas and
        /// not a wall elevation. The selection type must also be one of nine types: the seven
        /// simple types handled by couleurObjetSelect_Click, plus ETIQUETTE and LEGENDE.
        /// </summary>
        public void couleurObjetSelect_Update(object sender)
        {
            bool isEnabled = false;
            if (m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE)
            {
                IntPtr refVue = clientView.GetRefVueActive();
                if (refVue != (IntPtr)0 && !clientView.VueActiveEst3D() && !clientView.VueActiveEstUnCanevas() && !clientView.VueActiveEstUneParoiElevation())
                {
                    VizaLien.VizaPont.enumTypeObjet typeSel = PontTalteNex.GetTypeSelection(refVue, true);
                    if (typeSel == VizaLien.VizaPont.enumTypeObjet.POINT ||
                        typeSel == VizaLien.VizaPont.enumTypeObjet.SEGMENT ||
                        typeSel == VizaLien.VizaPont.enumTypeObjet.OUVERTURE || typeSel == VizaLien.VizaPont.enumTypeObjet.MUR ||
                        typeSel == VizaLien.VizaPont.enumTypeObjet.POTEAU_OSS || typeSel == VizaLien.VizaPont.enumTypeObjet.OUV_ELEVATION ||
                        typeSel == VizaLien.VizaPont.enumTypeObjet.EQUIPEMENT || typeSel == VizaLien.VizaPont.enumTypeObjet.ETIQUETTE ||
                        typeSel == VizaLien.VizaPont.enumTypeObjet.LEGENDE)
                        isEnabled = true;
                }
            }
            Commun.XD2Components.Graphic.UpdateItem.Enable(sender, isEnabled);
        }

        private void radDropDownButtonElementSupprimeCouleur_DropDownOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {          
            // With a zero view reference, the item's visibility and text are left as they were.
            IntPtr refVue = clientView.GetRefVueActive();
            if (refVue != (IntPtr)0)
            {
                VizaLien.VizaPont.enumTypeObjet typeSel = PontTalteNex.GetTypeSelection(refVue, true);

                // A legend selection hides the "all of this type" item. Every other type shows it.
                if (typeSel == VizaLien.VizaPont.enumTypeObjet.LEGENDE)
                {
                    radMenuItemSupprimerCouleurAllType.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                }
                else
                {
                    radMenuItemSupprimerCouleurAllType.Visibility = Telerik.WinControls.ElementVisibility.Visible;
                    // The text is chosen by selection type. Types outside this chain, for example
                    // no selection at all, keep whatever text the item had from the previous
                    // opening.
                    if (typeSel == VizaLien.VizaPont.enumTypeObjet.POINT)
                    {
                        radMenuItemSupprimerCouleurAllType.Text = Commun.ResourceLoader.LoadString("IDS_POUR_POINTS");
                    }                        
                    else if (typeSel == VizaLien.VizaPont.enumTypeObjet.SEGMENT)
                    {
                        radMenuItemSupprimerCouleurAllType.Text = Commun.ResourceLoader.LoadString("IDS_POUR_PAROIS");
                    }                        
                    else if (typeSel == VizaLien.VizaPont.enumTypeObjet.OUVERTURE || typeSel == VizaLien.VizaPont.enumTypeObjet.OUV_ELEVATION)
                    {
                        radMenuItemSupprimerCouleurAllType.Text = Commun.ResourceLoader.LoadString("IDS_POUR_OUV");
                    }                        
                    else if (typeSel == VizaLien.VizaPont.enumTypeObjet.MUR || typeSel == VizaLien.VizaPont.enumTypeObjet.POTEAU_OSS)
                    {
                        radMenuItemSupprimerCouleurAllType.Text = Commun.ResourceLoader.LoadString("IDS_POUR_OSSATURE");
                    }
                    else if (typeSel == VizaLien.VizaPont.enumTypeObjet.EQUIPEMENT)
                    {
                        radMenuItemSupprimerCouleurAllType.Text = Commun.ResourceLoader.LoadString("IDS_POUR_EQUIPEMENT");
                    }
                    else if (typeSel == VizaLien.VizaPont.enumTypeObjet.ETIQUETTE)
                    {
                        radMenuItemSupprimerCouleurAllType.Text = Commun.ResourceLoader.LoadString("IDS_POUR_ETIQUETTE");
                    }                        
                }
            }
        }

        /// <summary>
        /// Has three branches. The seven simple types share one colour picker, ETIQUETTE opens the
        /// display-attribute dialog for all selected labels, and LEGENDE is handled only when
        /// exactly one object is selected. Any other type does nothing.
        /// </summary>
        public void couleurObjetSelect_Click(object sender, EventArgs e)
        {
            IntPtr refVue = clientView.GetRefVueActive();
            if (refVue != (IntPtr)0)
            {
                VizaLien.VizaPont.enumTypeObjet typeSel = PontTalteNex.GetTypeSelection(refVue, true);
                if (typeSel == VizaLien.VizaPont.enumTypeObjet.POINT ||
                    typeSel == VizaLien.VizaPont.enumTypeObjet.SEGMENT ||
                    typeSel == VizaLien.VizaPont.enumTypeObjet.OUVERTURE || typeSel == VizaLien.VizaPont.enumTypeObjet.MUR ||
                    typeSel == VizaLien.VizaPont.enumTypeObjet.POTEAU_OSS || typeSel == VizaLien.VizaPont.enumTypeObjet.OUV_ELEVATION ||
                    typeSel == VizaLien.VizaPont.enumTypeObjet.EQUIPEMENT)
                {
                    // A null selection list ends the simple-type branch silently. An empty list
                    // still reaches the colour dialog with an empty owner array.
                    IntPtr[] lesSelections = PontTalteNex.GetLesSelections(refVue);
                    if (lesSelections != null)
                    {
                        // lesProprio runs parallel to lesSelections: entry i holds the object
                        // behind selection i. This array is what GetLaCouleur reads and
                        // SetLaCouleur writes.
                        IntPtr[] lesProprio = new IntPtr[lesSelections.Length];
                        for (int i = 0; i < lesSelections.Length; i++)
                        {
                            lesProprio[i] = PontTalteNex.GetObjetSelection(lesSelections[i]);
                        }
                        // The stored UInt32 colour of the owners is converted to a nullable Color.
                        // A null oldColor means no current colour to compare against, so any
                        // picked colour will be applied.
                        Color? oldColor = TalteNex.Graphic.Couleur.Transforme(PontTalteNex.GetLaCouleur(lesProprio, typeSel));
                        Color? nouvCol = TalteNex.Graphic.Couleur.DialogChooseColor(false, oldColor);
                        // A null result from the colour dialog returns without any change.
                        if (nouvCol == null)
                            return;
                        UInt32 rgb = TalteNex.Graphic.Couleur.Transforme((Color)nouvCol);
                        // A colour equal to the one returned for DIVERS_SELECT is refused with a
                        // message. This check comes before the unchanged-colour test, so it also
                        // fires when that colour was already set.
                        if (PontTalteNex.GetLaCouleur(VizaLien.VizaPont.enumTypeObjet.DIVERS_SELECT, false) == rgb)
                        {
                            ShowMessage(Commun.ResourceLoader.LoadString("IDS_COULEUR_SELECTION"));
                            return;
                        }                            
                        // Picking the current colour returns before SetLaCouleur. The project is
                        // then not marked modified and the views are not refreshed.
                        if (oldColor != null && nouvCol.Value == oldColor.Value)
                            return;

                        // The new colour is written for every owner with the same selection type.
                        // The project is then flagged modified and all views are refreshed.
                        PontTalteNex.SetLaCouleur(lesProprio, typeSel, rgb);

                        PontTalteNex.ProjetModifie(true);
                        PontTalteNex.MAJToutesVues(VizaLien.VizaPont.enumModeMajVues.UPDATE_WITH_MODIF);
                    }
                }
                else if (typeSel == VizaLien.VizaPont.enumTypeObjet.ETIQUETTE)
                {
                    IntPtr[] lesSelections = PontTalteNex.GetLesSelections(refVue);
                    if (lesSelections != null && lesSelections.Length != 0)
                    {
                        // With exactly one selected label its own values are read. With several
                        // selections IntPtr.Zero is passed in their place.
                        IntPtr ref1 = (lesSelections.Length == 1) ? PontTalteNex.GetObjetSelection(lesSelections[0]) : IntPtr.Zero;

                        // These locals hold starting values and are passed by ref to
                        // GetEtiquetteValues. Whatever they contain afterwards seeds the dialog.
                        UInt32 backgroundColor = 0;
                        UInt32 frameColor = 0;
                        bool transparence = true;
                        string fonte = "Arial";
                        int taille = 12;
                        bool hasLink = true;
                        bool hasBackground = true;

                        PontTalteNex.GetEtiquetteValues(ref1, ref backgroundColor, ref frameColor, ref transparence, ref fonte, ref taille, ref hasLink, ref hasBackground);

                        TalteNex.Forms.Parametres.AttributAffichage att = new TalteNex.Forms.Parametres.AttributAffichage(TalteNex.Graphic.Couleur.Transforme(backgroundColor), TalteNex.Graphic.Couleur.Transforme(frameColor), transparence, fonte, taille, hasLink, hasBackground);
                        if (att.ShowDialog() == DialogResult.OK)
                        {
                            // On OK, the dialog's values are written to every selected label, not
                            // only to the one that seeded the dialog.
                            for (int i = 0; i < lesSelections.Length; i++)
                            {
                                IntPtr refSel = PontTalteNex.GetObjetSelection(lesSelections[i]);
                                // The colour boxes are converted back to UInt32 by Transforme. The
                                // transparency argument is the negation of checkBoxTransparent.
                                // The link flag comes from checkBoxDessinLien and the background
                                // flag from checkBoxDessinCadre.
                                PontTalteNex.SetEtiquetteValues(refSel, TalteNex.Graphic.Couleur.Transforme(att.radColorBoxObjet.Value), TalteNex.Graphic.Couleur.Transforme(att.radColorBoxFondTextes.Value), !att.checkBoxTransparent.Checked, att.radFontDropDownList.SelectedFont, (int)att.numericUpDownTaille.Value, att.checkBoxDessinLien.Checked, att.checkBoxDessinCadre.Checked);
                            }
                            PontTalteNex.ProjetModifie(true);
                            PontTalteNex.MAJToutesVues(VizaLien.VizaPont.enumModeMajVues.UPDATE_WITH_MODIF);
                        }
                    }
                }
                else if (typeSel == VizaLien.VizaPont.enumTypeObjet.LEGENDE)
                {
                    IntPtr[] lesSelections = PontTalteNex.GetLesSelections(refVue);
                    // Legend attributes are read and written against refVue, not against the
                    // selected object. This is why only a single selection is accepted here.
                    if (lesSelections != null && lesSelections.Length == 1)
                    {
                        UInt32 backgroundColor = 0;
                        UInt32 frameColor = 0;
                        bool transparence = true;
                        string fonte = "Arial";
                        int taille = 12;
                        bool hasBackground = true;

                        PontTalteNex.GetLegendeValues(refVue, ref backgroundColor, ref frameColor, ref transparence, ref fonte, ref taille, ref hasBackground);

                        // The legend title comes from the Legendes/TitreZones entry of M_iniParam,
                        // with the localized IDS_LEGENDE text as the default when the entry is
                        // absent.
                        string titreLegende = M_iniParam.GetValue("Legendes", "TitreZones", Commun.ResourceLoader.LoadString("IDS_LEGENDE"));

                        TalteNex.Forms.Parametres.AttributAffichage att = new TalteNex.Forms.Parametres.AttributAffichage(TalteNex.Graphic.Couleur.Transforme(backgroundColor), TalteNex.Graphic.Couleur.Transforme(frameColor), transparence, fonte, taille, hasBackground, Commun.ResourceLoader.LoadString("IDS_TITRE_LEGENDE"), titreLegende);
                        if (att.ShowDialog() == DialogResult.OK)
                        {
                            // Legend colours, transparency, font, size and frame flag are applied
                            // to the view. The transparency argument is the negation of
                            // checkBoxTransparent, as for labels.
                            PontTalteNex.SetLegendeValues(refVue, TalteNex.Graphic.Couleur.Transforme(att.radColorBoxObjet.Value), TalteNex.Graphic.Couleur.Transforme(att.radColorBoxFondTextes.Value), !att.checkBoxTransparent.Checked, att.radFontDropDownList.SelectedFont, (int)att.numericUpDownTaille.Value, att.checkBoxDessinCadre.Checked);
                            // The title is saved only when the text box is non-empty, so clearing
                            // the box keeps the previously stored title.
                            if (att.textBoxTexte.Text.Length > 0)
                                M_iniParam.SetValue("Legendes", "TitreZones", att.textBoxTexte.Text);

                            // After OK the project is marked modified and every view is refreshed,
                            // as in the other two branches.
                            PontTalteNex.ProjetModifie(true);
                            PontTalteNex.MAJToutesVues(VizaLien.VizaPont.enumModeMajVues.UPDATE_WITH_MODIF);
                        }
                    }
                }
            }
        }
        #endregion PARAMETRES
    }
}
