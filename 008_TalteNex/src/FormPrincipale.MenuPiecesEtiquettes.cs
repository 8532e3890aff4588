/*
 * Handles the main form's ribbon commands for projects, rooms and labels, and the sequence the
 * form runs when it closes. Click handlers act in one of three ways: through the project tree from
 * GetTreeProjet, by calling PontTalteNex directly, or by starting a modal command with
 * DebutCommande. The matching _Update handlers set visibility, enabling and check state through
 * UpdateItem. Many command Update handlers share one rule: when m_enumCommande is AUCUNE the item
 * is enabled from the active view and its selection, and while a command runs it is disabled and
 * checked only if it owns that command. M_iniParam holds the projects folder, the MRU list and the
 * layout mode. Closing saves these settings, then releases the devices and ends PontTalteNex last.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.TaskDialog;

using Telerik.WinControls.UI;
using Microsoft.Win32;

using ResourceLoader = Commun.ResourceLoader;
using Commun.Various.AppSettings.Profile;
using Commun.XD2Components.Graphic;
using TalteNex.Forms;
using TalteNex.Forms.Piece;
using VizaLien;
using VizaExt;

namespace TalteNex
{
   public partial class FormPrincipale : RadRibbonForm
   {
      /// <summary>
      /// Replaces the open project with a new one. The current project must close first, then the
      /// user names the project in ProjetNouveau. That dialog is seeded from
      /// RepertoireDesProjets(true), which asks for a folder only when none is stored. On OK the
      /// project is created, added to the MRU list and activated. On cancel only the tree is
      /// refreshed. On any exception a message is shown and the method falls through to the final
      /// cleanup.
      /// </summary>
      private void menuNouveau_Click( object sender, EventArgs e )
      {
         // Clic forcé avant de demander une fermeture de projet
         RibbonTab tab = radRibbonBar.SelectedCommandTab;
         // The selected tab is read before FermerProjetCourant runs, and that same tab is later
         // passed to VientOuvrirOuFermerProjet on both the success and failure paths; false is
         // passed here, whereas FormPrincipale_Closing passes true.
         if( !FermerProjetCourant( false ) )
         {
            // Ne rien faire
            return;
         }

         TreeProjet form = GetTreeProjet();
         if( form != null )
         {
            // The tree is reset with MajTreeCtrl(0) once the old project is closed, before any
            // dialog opens.
            form.MajTreeCtrl( 0 );
         }

         try
         {
            // Demande le nom du projet à créer
            ProjetNouveau dlg = new	ProjetNouveau(RepertoireDesProjets(true));
            if( dlg.ShowDialog() == DialogResult.OK )
            {
               // Creation du projet
               PontTalteNex.NouveauProjet(dlg.FileWithPath, dlg.tbDescriptif.Text, dlg.comboNiv.Text, dlg.tbBat.Text, dlg.tbSite.Text);

               // Ouvrir le projet
               m_bProjetSave = true;

               // MRU
               AjouterUnMru( dlg.FileWithPath );

               // Activer le projet
               VientOuvrirOuFermerProjet( true, tab );
            }
            dlg.Dispose();

            if( form != null )
            {
               form.MajTreeCtrl( 0 );
               // contentTree is brought to the front so the refreshed project tree is visible
               // after the dialog.
               PasserEnPremierPlan( contentTree, true );
            }
            // Returning here keeps the final cleanup, which deactivates the project, for the
            // exception paths only; a cancelled dialog just refreshes the tree.
            return;
         }
         catch( VizaException ex )
         {
            // Gestion des exceptions en fonction de l'erreur
            switch( ex.GetErreur() )
            {
               // Type projet incorrect
               case Erreurs.ERREUR_LECTURE_ARCHIVE:
                  // Known bridge error codes map to localized messages: ERREUR_LECTURE_ARCHIVE to
                  // IDS_LECTURE_ARCHIVE and ERREUR_LECTURE_CONFIG to IDS_VIZA_CONFIG_XML. Any
                  // other VizaException code is reported as the exception itself.
                  GererException( ResourceLoader.LoadString( "IDS_LECTURE_ARCHIVE" ) );
                  break;

               // Erreur de configuration des niveaux
               case Erreurs.ERREUR_LECTURE_CONFIG:
                  GererException( ResourceLoader.LoadString( "IDS_VIZA_CONFIG_XML" ) );
                  break;

               // Autre
               default:
                  GererException( ex );
                  break;
            }
         }
         catch( Exception ex )
         {
            // Gestion des exceptions autres
            GererException( ex );
         }

         // Fermeture du projet
         if( form != null )
         {
            form.MajTreeCtrl( 0 );
         }
         // Reached only after an exception. The project is deactivated with the tab saved at the
         // start of the method.
         VientOuvrirOuFermerProjet( false, tab );
      }

      /// <summary>
      /// Returns the folder where projects are created, stored in M_iniParam under section
      /// Repertoire, key Destination REL. With bQueSiVide false the user is always asked to confirm
      /// or change it. With true the dialog appears only while the stored value is empty. For
      /// example, true with a stored folder returns that folder at once, and true with nothing
      /// stored opens the browser at the Personal special folder. Cancelling returns the stored
      /// value unchanged, which may be an empty string. Any exception is reported and an empty
      /// string is returned.
      /// </summary>
      public string RepertoireDesProjets( bool bQueSiVide )
      {
         // Renvoie le repertoire de travail en cours (ou par défaut)
         try
         {
            // Repertoire de travail en cours (ou par défaut)
            string repProjet = M_iniParam.GetValue( "Repertoire", "Destination REL", "" );
            if( !bQueSiVide || repProjet == "" )
            {
               using( System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog() )
               {
                  if( repProjet == "" )
                  {
                     dlg.SelectedPath    = System.Environment.GetFolderPath( System.Environment.SpecialFolder.Personal );
                  }
                  else
                  {
                     dlg.SelectedPath    = repProjet;
                  }

                  dlg.ShowNewFolderButton = true;
                  dlg.Description = ResourceLoader.LoadString("IDS_REP_DEFAULT_PROJ");

                  if( dlg.ShowDialog() == DialogResult.OK )
                  {
                     // Nouveau repertoire de sauvegarde des projets
                     repProjet = dlg.SelectedPath;
                     // Only a confirmed choice is persisted, so it becomes the default that later
                     // calls with bQueSiVide true return without asking.
                     M_iniParam.SetValue( "Repertoire", "Destination REL", repProjet );
                  }
               }
            }
            return repProjet;
         }
         catch( Exception ex )
         {
            GererException( ex );
         }
         return "";
      }

      /// <summary>
      /// Runs when the main form is closing. The current project is closed first with
      /// FermerProjetCourant(true); if that refuses, e.Cancel stops the shutdown. Otherwise the
      /// following steps run in order: the 3D view is closed, the display settings handler is
      /// removed, and the MRU list and interface layout are saved. Then delegate reception is
      /// turned off, the devices are disconnected and dropped, and PontTalteNex.Terminer is called
      /// last.
      /// </summary>
      private void FormPrincipale_Closing( object sender, System.ComponentModel.CancelEventArgs e )
      {
         // Indique que l'on est en train de fermer l'application
         m_bIsOnClose = true;

         // Fermeture du projet en cours
         if( !FermerProjetCourant( true ) )
         {
            // Ne pas fermer l'application
            e.Cancel = true;
            // m_bIsOnClose remains true when the close is cancelled here, since it was set before
            // the project close was attempted.
            return;
         }

         //*-----------------------------*//
         // Fermeture de l'application
         //*-----------------------------*//
         try
         {
            // Fermer la vue 3D
            clientView.FermerVueDisto3D();
         }
         catch
         {
            // RAS
         }

         // Desabonner du changement d'affichage
         Microsoft.Win32.SystemEvents.DisplaySettingsChanged -= new EventHandler(SystemEvents_DisplaySettingsChanged);

         // Enregistrer la liste des fichiers Mru
         if( radRibbonBar?.StartMenuRightColumnItems != null )
         {
            // Errors while saving the MRU entries are reported, but the shutdown still continues
            // with the layout and device steps.
            try
            {
                Telerik.WinControls.RadItemCollection items = radRibbonBar.StartMenuRightColumnItems;

                // The two loops store the items into keys MRU1 to MRU8 of section MenuMRU, with
                // the item at index i going to MRU(i+1). With 3 items, the first loop clears MRU8
                // down to MRU4, then the second writes items[2] to MRU3, items[1] to MRU2 and
                // items[0] to MRU1. With no items all eight keys are cleared. With more than eight
                // items nothing is cleared, and keys past MRU8 are written.
                int elementsCount = items.Count;

                // Initialize MRUs
                for (int start = 8; start > elementsCount; start--)
                {
                    M_iniParam.SetValue("MenuMRU", string.Format("MRU{0}", start), "");
                }

                // Save MRUs
                for (int index = elementsCount - 1; index >= 0; index--)
                {
                    // Each entry is saved from the item's ToolTipText, not from its displayed
                    // text.
                    string itemValue = items[index].ToolTipText;

                    M_iniParam.SetValue("MenuMRU", string.Format("MRU{0}", elementsCount), itemValue);
                    // elementsCount is reused as the key number and decreases in step with index,
                    // so at each write it equals index + 1.
                    elementsCount = elementsCount - 1;
                }
            }
            catch( Exception ex )
            {
               GererException( ex );
            }
         }

         // Enregistre la configuration de l'application
         try
         {
            // The orientation is saved as 1 or 0 under section Interface, key Portait as spelled.
            // The docking layout goes to the file that GetConfigXmlName gives for that
            // orientation, so portrait and landscape layouts are kept apart. Any failure in this
            // block is swallowed.
            bool bModePortrait	= ModePortrait();
            M_iniParam.SetValue( "Interface", "Portait", bModePortrait? 1: 0 );

            // Enregistre pour chaque mode
            SaveConfigDockDialog(GetConfigXmlName(bModePortrait));
         }
         catch
         {
            // Rien a faire
         }

         // Annule le droit de recevoir les messages
         m_bAutoriseLesDelegate = false;

         //*---------------------------*//
         // Relachement des appareils
         //*---------------------------*//
         if( AncienTelemetre != null )
         {
            // Delegate reception is switched off before the devices are released. AncienTelemetre
            // ends its connection and then cancels its receptions; LeDisto3D follows the same
            // order, while LeTelemetre3D only cancels its receptions.
            AncienTelemetre.TerminerConnexion();
            AncienTelemetre.AnnuleToutesReceptions();
         }
         // The references and their reception delegates are set to null even when the device
         // object was already null.
         AncienTelemetre   = null;
         m_delegateReceptionTelemetre	= null;

         if( LeTelemetre3D != null )
         {
            LeTelemetre3D.AnnuleToutesReceptions();
         }
         LeTelemetre3D		= null;

         if( LeDisto3D != null )
         {
            LeDisto3D.TerminerConnexion();
            LeDisto3D.AnnuleToutesReceptions();
         }
         LeDisto3D		   = null;
         m_delegateReceptionAppareil3D = null;

         // Fermeture VizaPont
         PontTalteNex.Terminer();
      }

      /// <summary>
      /// Delegates level reorganisation to the project tree with a null argument; nothing happens
      /// when no tree is available.
      /// </summary>
      private void menuReorganiserNiv_Click( object sender, EventArgs e )
      {
         // Récupère Projet en cours
         TreeProjet form = GetTreeProjet();
         if( form != null )
         {
            // Arbre des projets
            form.ReorganisationNiveau( null );
         }
      }

      /// <summary>
      /// Same pattern as menuReorganiserNiv_Click, calling AltitudeNiveau with null.
      /// </summary>
      private void menuAltitudeNiv_Click( object sender, EventArgs e )
      {
         // Récupère Projet en cours
         TreeProjet form = GetTreeProjet();
         if( form != null )
         {
            // Arbre des projets
            form.AltitudeNiveau( null );
         }
      }

      //*----------------------------------------------------------------------------*/
      // Commandes projets
      //*----------------------------------------------------------------------------*/
      public void menuIntegrerPiece_Click( object sender, EventArgs e )
      {
         // Starts INTEGRER_PIECE for the room selected in the project tree. Nothing happens unless
         // the tree selection is a data item of type PIECE that PieceEstLieeAuNiveau reports as
         // not yet linked. CreerUneVueParData is then asked for a view of the room's level, using
         // the image index from TreeProjet.DonneImageItem. Only when that view is non-zero does
         // DebutCommande start, with the room as target.
         TreeProjet form = GetTreeProjet();
         if( form != null )
         {
            // Selection
            IntPtr refDataSelect = form.SelectionEstDataItem();
            if( refDataSelect != IntPtr.Zero )
            {
               VizaPont.enumTypeObjet type = PontTalteNex.GetTypeDataItem(refDataSelect);
               if (type == VizaPont.enumTypeObjet.PIECE && !PontTalteNex.PieceEstLieeAuNiveau(refDataSelect))
               {
                  // Recherche Référence Vue
                  // Niveau
                  IntPtr[] refMereDataArray = PontTalteNex.GetListeItems( VizaPont.enumTypeObjet.NIVEAU, refDataSelect );
                  if( refMereDataArray != null )
                  {
                     // Only the first NIVEAU item returned for the room is used as its level.
                     IntPtr refMereData = refMereDataArray[0];
                     if( refMereData != IntPtr.Zero )
                     {
                        if( clientView.CreerUneVueParData( refMereData, true, (int)TreeProjet.DonneImageItem( refMereData ) ) != IntPtr.Zero )
                        {
                           DebutCommande( VizaPont.enumCommande.INTEGRER_PIECE, refDataSelect, 0 );
                        }
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// With no command running, enabled only for a selected room that is scaled and not linked to
      /// its level. While any command runs it is disabled, and checked only when that command is
      /// INTEGRER_PIECE. The item is always visible.
      /// </summary>
      public void menuIntegrerPiece_Update( object sender )
      {
         UpdateItem.Visible( sender, true );
         if( m_enumCommande == VizaPont.enumCommande.AUCUNE )
         {
            bool bOk = false;

            TreeProjet form = GetTreeProjet();
            if( form != null )
            {
               // Selection
               IntPtr refDataSelect = form.SelectionEstDataItem();
               if( refDataSelect != IntPtr.Zero )
               {
                  if (PontTalteNex.GetTypeDataItem(refDataSelect) == VizaPont.enumTypeObjet.PIECE)
                  {
                     // Both conditions are needed: a room that is not scaled, or one already
                     // linked to its level, leaves the item disabled.
                     bOk = PontTalteNex.PieceEstMiseAEchelle(refDataSelect) && !PontTalteNex.PieceEstLieeAuNiveau(refDataSelect);
                  }
               }
            }
            UpdateItem.Enable( sender, bOk );
            UpdateItem.Check( sender, false );
         }
         else
         {
            UpdateItem.Enable( sender, false );
            UpdateItem.Check( sender, m_enumCommande == VizaPont.enumCommande.INTEGRER_PIECE );
         }
      }

      /// <summary>
      /// Starts CHANGER_REPERE without a target object; the result of DebutCommande is not used.
      /// </summary>
      public void menuPositionnerNiveau_Click( object sender, EventArgs e )
      {
         DebutCommande( VizaPont.enumCommande.CHANGER_REPERE, IntPtr.Zero, 0 );
      }

      /// <summary>
      /// Shown only while the active view is a level. With no command running, it is enabled when
      /// GetActiveView returns a view that is not 3D. While any command runs it is disabled, and
      /// checked only for CHANGER_REPERE. Outside level views it is hidden and disabled.
      /// </summary>
      public void menuPositionnerNiveau_Update( object sender )
      {
         // Niveau
         if( clientView.VueActiveEstUnNiveau() )
         {
            UpdateItem.Visible( sender, true );
            if( m_enumCommande == VizaPont.enumCommande.AUCUNE )
            {
               UpdateItem.Enable( sender, clientView.GetActiveView() != null && !clientView.VueActiveEst3D() ); 
               UpdateItem.Check( sender, false );
            }
            else
            {
               UpdateItem.Enable( sender, false );
               UpdateItem.Check( sender, m_enumCommande == VizaPont.enumCommande.CHANGER_REPERE );
            }
         }
         else
         {
            UpdateItem.Visible( sender, false );
            UpdateItem.Enable( sender, false );
         }
      }

      /// <summary>
      /// Starts MODIFIER_OUVERTURE without a target object.
      /// </summary>
      public void menuDeplacerOuv_Click( object sender, EventArgs e )
      {
         DebutCommande( VizaPont.enumCommande.MODIFIER_OUVERTURE, IntPtr.Zero, 0 );
      }

      /// <summary>
      /// Same level-view and command-state rule as menuPositionnerNiveau_Update, but it tests for
      /// an active view through GetRefVueActive rather than GetActiveView, and it is checked while
      /// MODIFIER_OUVERTURE runs.
      /// </summary>
      public void menuDeplacerOuv_Update( object sender )
      {
         // Niveau
         if( clientView.VueActiveEstUnNiveau() )
         {
            UpdateItem.Visible( sender, true );
            if( m_enumCommande == VizaPont.enumCommande.AUCUNE )
            {
               bool bOk = false;
               if( clientView.GetRefVueActive() != IntPtr.Zero && !clientView.VueActiveEst3D() )
               {
                  bOk = true;
               }
               UpdateItem.Enable( sender, bOk );
               UpdateItem.Check( sender, false );
            }
            else
            {
               UpdateItem.Enable( sender, false );
               UpdateItem.Check( sender, m_enumCommande == VizaPont.enumCommande.MODIFIER_OUVERTURE );
            }
         }
         else
         {
            UpdateItem.Visible( sender, false );
            UpdateItem.Enable( sender, false );
         }
      }

      /// <summary>
      /// A room is passed as target only when the active view's selection is of type PIECE and
      /// holds exactly one entry; GetObjetSelection turns that entry into the object reference.
      /// With no view, another type or several selections, IntPtr.Zero is passed and
      /// POSITIONNER_PIECES starts without a target.
      /// </summary>
      private void   positionDesPiècesToolStripMenuItem_Click(object sender, EventArgs e)
      {
         IntPtr refObjet = IntPtr.Zero;

         // S'assurer de la selection unique d'une piece dans la vue
         IntPtr refVue = clientView.GetRefVueActive();
         if( refVue != IntPtr.Zero && PontTalteNex.GetTypeSelection( refVue, true ) == VizaPont.enumTypeObjet.PIECE )
         {
            IntPtr[] listeSelect = PontTalteNex.GetLesSelections( refVue );
            if( listeSelect != null && listeSelect.Length == 1 )
            {
               refObjet = PontTalteNex.GetObjetSelection(listeSelect[0]);
            }
         }

         // Editer la position des pièces
         DebutCommande( VizaPont.enumCommande.POSITIONNER_PIECES, refObjet, 0 );
      }

      /// <summary>
      /// With no command running, it is enabled only when the active panel has a data item and a
      /// view, is not 3D, and that data item lists more than one PIECE item. For example, two rooms
      /// enable it, while one room or none leaves it disabled.
      /// </summary>
      public void positionDesPiècesToolStripMenuItem_Update( object sender )
      {
         // Niveau
         if( clientView.VueActiveEstUnNiveau() )
         {
            UpdateItem.Visible( sender, true );
            if( m_enumCommande == VizaPont.enumCommande.AUCUNE )
            {
               bool bOk = false;

               // Pièces du niveau
               PanelView PanelView = clientView.GetPanelActive();
               if( PanelView != null && PanelView.DataItem != IntPtr.Zero && 
                     PanelView.RefVue != IntPtr.Zero && !clientView.VueActiveEst3D() )
               {
                  IntPtr[] listeQuestPiece = PontTalteNex.GetListeItems( VizaPont.enumTypeObjet.PIECE, PanelView.DataItem );
                  if( listeQuestPiece != null && listeQuestPiece.Length > 1 )
                  {
                     bOk = true;
                  }
               }

               UpdateItem.Enable( sender, bOk );
               UpdateItem.Check( sender, false );
            }
            else
            {
               UpdateItem.Enable( sender, false );
               UpdateItem.Check( sender, m_enumCommande == VizaPont.enumCommande.POSITIONNER_PIECES );
            }
         }
         else
         {
            UpdateItem.Visible( sender, false );
            UpdateItem.Enable( sender, false );
         }
      }

      /// <summary>
      /// Starts DECALER_PIECE without passing the selection; the Update handler enables it only
      /// when the active view's selection is of type PIECE.
      /// </summary>
      public void menuDecalerPiece_Click( object sender, EventArgs e )
      {
         DebutCommande( VizaPont.enumCommande.DECALER_PIECE, IntPtr.Zero, 0 );
      }

      /// <summary>
      /// Same level-view rule as menuPositionnerNiveau_Update. It is enabled when a non-3D view is
      /// active and GetTypeSelection reports PIECE for it, and checked while DECALER_PIECE runs.
      /// </summary>
      public void menuDecalerPiece_Update( object sender )
      {
         // Niveau
         if( clientView.VueActiveEstUnNiveau() )
         {
            UpdateItem.Visible( sender, true );
            if( m_enumCommande == VizaPont.enumCommande.AUCUNE )
            {
               bool bOk = false;

               // S'assurer de la selection unique d'une piece dans la vue
               IntPtr refVue = clientView.GetRefVueActive();
               if( refVue != IntPtr.Zero && !clientView.VueActiveEst3D() && PontTalteNex.GetTypeSelection( refVue, true ) == VizaPont.enumTypeObjet.PIECE )
               {
                  bOk = true;
               }

               UpdateItem.Enable( sender, bOk );
               UpdateItem.Check( sender, false );
            }
            else
            {
               UpdateItem.Enable( sender, false );
               UpdateItem.Check( sender, m_enumCommande == VizaPont.enumCommande.DECALER_PIECE );
            }
         }
         else
         {
            UpdateItem.Visible( sender, false );
            UpdateItem.Enable( sender, false );
         }
      }

      /// <summary>
      /// Starts ALIGNER_PIECE without a target object.
      /// </summary>
      public void menuAlignerPiece_Click( object sender, EventArgs e )
      {
         DebutCommande( VizaPont.enumCommande.ALIGNER_PIECE, IntPtr.Zero, 0 );
      }

      /// <summary>
      /// Enabled for a PIECE selection, or for a SEGMENT selection when
      /// SelectionAUneParoiExterieure is false. A segment selection that includes an exterior wall
      /// therefore keeps it disabled.
      /// </summary>
      public void menuAlignerPiece_Update( object sender )
      {
         // Niveau
         if( clientView.VueActiveEstUnNiveau() )
         {
            UpdateItem.Visible( sender, true );
            if( m_enumCommande == VizaPont.enumCommande.AUCUNE )
            {
               bool bOk = false;

               // S'assurer de la selection unique d'une piece ou d'une cloison dans la vue
               IntPtr refVue = clientView.GetRefVueActive();
               if( refVue != IntPtr.Zero && !clientView.VueActiveEst3D() )
               {
                  if( PontTalteNex.GetTypeSelection( refVue, true ) == VizaPont.enumTypeObjet.PIECE )
                  {
                     bOk = true;
                  }
                  else if( PontTalteNex.GetTypeSelection( refVue, true ) == VizaPont.enumTypeObjet.SEGMENT && 
                     !PontTalteNex.SelectionAUneParoiExterieure( refVue ) )
                  {
                     bOk = true;
                  }
               }

               UpdateItem.Enable( sender, bOk );
               UpdateItem.Check( sender, false );
            }
            else
            {
               UpdateItem.Enable( sender, false );
               UpdateItem.Check( sender, m_enumCommande == VizaPont.enumCommande.ALIGNER_PIECE );
            }
         }
         else
         {
            UpdateItem.Visible( sender, false );
            UpdateItem.Enable( sender, false );
         }
      }

      /// <summary>
      /// Starts ROTATION_PIECE without a target object.
      /// </summary>
      public void menuRotationPiece_Click( object sender, EventArgs e )
      {
         DebutCommande( VizaPont.enumCommande.ROTATION_PIECE, IntPtr.Zero, 0 );
      }

      /// <summary>
      /// Same rule as menuDecalerPiece_Update, checked while ROTATION_PIECE runs.
      /// </summary>
      public void menuRotationPiece_Update( object sender )
      {
         // Niveau
         if( clientView.VueActiveEstUnNiveau() )
         {
            UpdateItem.Visible( sender, true );
            if( m_enumCommande == VizaPont.enumCommande.AUCUNE )
            {
               bool bOk = false;

               // S'assurer de la selection unique d'une piece dans la vue
               IntPtr refVue = clientView.GetRefVueActive();
               if( refVue != IntPtr.Zero && 
                  !clientView.VueActiveEst3D() && 
                  PontTalteNex.GetTypeSelection( refVue, true ) == VizaPont.enumTypeObjet.PIECE )
               {
                  bOk = true;
               }

               UpdateItem.Enable( sender, bOk );
               UpdateItem.Check( sender, false );
            }
            else
            {
               UpdateItem.Enable( sender, false );
               UpdateItem.Check( sender, m_enumCommande == VizaPont.enumCommande.ROTATION_PIECE );
            }
         }
         else
         {
            UpdateItem.Visible( sender, false );
            UpdateItem.Enable( sender, false );
         }
      }

      //*----------------------------------------------------------------------------*/
      // Commandes objets schéma 
      //*----------------------------------------------------------------------------*/
      private void   menuCreerOuConfigEtq_Click(object sender, EventArgs e)
      {
         // One menu entry either edits or creates a label. A selection of type ETIQUETTE goes to
         // ConfigurerUneEtiquette; otherwise a PanelView2D starts creating a text label at
         // Point(1, 1). Nothing happens without an active view, or when the active panel is not a
         // PanelView2D.
         IntPtr refVue = clientView.GetRefVueActive();
         if( refVue != IntPtr.Zero )
         {
            if( PontTalteNex.GetTypeSelection( refVue, true ) == VizaPont.enumTypeObjet.ETIQUETTE )
            {
               // Configurer
               ConfigurerUneEtiquette( refVue );
            }
            else
            {
               PanelView panelView = clientView.GetPanelActive();
               if( panelView != null && panelView.EstUneVue2D() )
               {
                  PanelView2D panelView2D = panelView as PanelView2D;
                  if (panelView2D != null)
                  {
                     // Commande pour le PanelView actif
                     panelView2D.LancerCreationEtiquetteParTexte( new Point( 1, 1 ) );
                  }
               }
            }
         }
      }

      /// <summary>
      /// Opens label configuration through CreerOuConfigEtq only when the view has exactly one
      /// selected object and its selection type is ETIQUETTE. The X and Y from
      /// THIS.PositionerOrigineClientView(null) are passed as the position, with an empty string as
      /// the last argument. A zero view reference does nothing.
      /// </summary>
      public void ConfigurerUneEtiquette( IntPtr refVue )
      {
         if (refVue != IntPtr.Zero)
         {
            // Configure l'étiquette sélectionnée
            // Il doit y avoir une seule sélection unique
            IntPtr[] listeSelect = PontTalteNex.GetLesSelections(refVue);
            if (listeSelect != null && listeSelect.Length == 1 && PontTalteNex.
                                                                        GetTypeSelection(refVue, true) == VizaPont.enumTypeObjet.ETIQUETTE)
            {
               // Boite de dialog
               Point ptPos = THIS.PositionerOrigineClientView( null );
               PontTalteNex.CreerOuConfigEtq( refVue, VizaPont.enumTypeObjet.ETIQUETTE, ptPos.X, ptPos.Y, "" );
            }
         }
      }

      /// <summary>
      /// Each label creation handler passes three things to CreerOuConfigEtq: the active view
      /// reference, a fixed object type and the point from THIS.PositionerOrigineClientView(null).
      /// This one uses POINT. None of them checks the view reference first.
      /// </summary>
      private void   menuCreerEtqPts_Click(object sender, EventArgs e)
      {
         VizaPont.enumTypeObjet e_ObjetEtq = VizaPont.enumTypeObjet.POINT;

         // Boite de dialog
         Point ptPos = THIS.PositionerOrigineClientView( null );
         PontTalteNex.CreerOuConfigEtq( clientView.GetRefVueActive(), e_ObjetEtq, ptPos.X, ptPos.Y, "" );
      }

      /// <summary>
      /// SEGMENT variant of menuCreerEtqPts_Click.
      /// </summary>
      private void   menuCreerEtqSeg_Click(object sender, EventArgs e)
      {
         VizaPont.enumTypeObjet e_ObjetEtq = VizaPont.enumTypeObjet.SEGMENT;

         // Boite de dialog
         Point ptPos = THIS.PositionerOrigineClientView( null );
         PontTalteNex.CreerOuConfigEtq( clientView.GetRefVueActive(), e_ObjetEtq, ptPos.X, ptPos.Y, "" );
      }

      /// <summary>
      /// The opening type depends on the active view: OUVERTURE_FACADE in a facade view, OUVERTURE
      /// otherwise.
      /// </summary>
      private void   menuCreerEtqOuv_Click(object sender, EventArgs e)
      {
         VizaPont.enumTypeObjet e_ObjetEtq = clientView.VueActiveEstUneFacade() ? VizaPont.enumTypeObjet.OUVERTURE_FACADE : 
                                                                                    VizaPont.enumTypeObjet.OUVERTURE;

         // Boite de dialog
         Point ptPos = THIS.PositionerOrigineClientView( null );
         PontTalteNex.CreerOuConfigEtq( clientView.GetRefVueActive(), e_ObjetEtq, ptPos.X, ptPos.Y, "" );
      }

      /// <summary>
      /// PIECE variant; unlike the opening handler, it does not switch to a facade type.
      /// </summary>
      private void   menuCreerEtqPiece_Click(object sender, EventArgs e)
      {
         VizaPont.enumTypeObjet e_ObjetEtq = VizaPont.enumTypeObjet.PIECE;

         // Boite de dialog
         Point ptPos = THIS.PositionerOrigineClientView( null );
         PontTalteNex.CreerOuConfigEtq( clientView.GetRefVueActive(), e_ObjetEtq, ptPos.X, ptPos.Y, "" );
      }

      /// <summary>
      /// OBJET_3D variant of menuCreerEtqPts_Click.
      /// </summary>
      private void   menuCreerEtqObj3D_Click(object sender, EventArgs e)
      {
         VizaPont.enumTypeObjet e_ObjetEtq = VizaPont.enumTypeObjet.OBJET_3D;

         // Boite de dialog
         Point ptPos = THIS.PositionerOrigineClientView( null );
         PontTalteNex.CreerOuConfigEtq( clientView.GetRefVueActive(), e_ObjetEtq, ptPos.X, ptPos.Y, "" );
      }

      /// <summary>
      /// The (Node)null cast selects the CreerLesEtiquettes overload that takes a Node, not the
      /// bool overload used by the two handlers below. All views are redrawn only when the tree
      /// returns true.
      /// </summary>
      private void menuCreerEtqDescFichierLieSelect_Click(object sender, EventArgs e)
      {
         // Demande à l'arbre
         TreeProjet form = GetTreeProjet();
         if( form != null )
         {
            if( form.CreerLesEtiquettes( (Node)null ) == true )
            {
               // Redessiner toutes les vues
               clientView.DessinerToutesVues();
            }
         }
      }

      /// <summary>
      /// Enabled from the tree's own CreerEtiquettesPossible test, and disabled when there is no
      /// tree. The running command is not considered.
      /// </summary>
      private void menuCreerEtqDescFichierLieSelect_Update(object sender)
      {
         // Demande à l'arbre
         TreeProjet form = GetTreeProjet();
         UpdateItem.Enable( sender, form != null && form.CreerEtiquettesPossible() );
      }

      /// <summary>
      /// Calls the bool overload with true, while menuCreerEtqDesc_Click passes false; views are
      /// redrawn only on a true result.
      /// </summary>
      private void menuCreerEtqFichiersLies_Click(object sender, EventArgs e)
      {
         // Demande à l'arbre
         TreeProjet form = GetTreeProjet();
         if( form != null )
         {
            if( form.CreerLesEtiquettes( true ) == true )
            {
               // Redessiner toutes les vues
               clientView.DessinerToutesVues();
            }
         }
      }

      /// <summary>
      /// Enabled when the tree exists and AuMoinsUnFichierLie returns true.
      /// </summary>
      private void menuAuMoinsUnFichierLie_Update(object sender)
      {
         // Demande à l'arbre
         TreeProjet form = GetTreeProjet();
         UpdateItem.Enable( sender, form != null && form.AuMoinsUnFichierLie() );
      }

      private void menuCreerEtqDesc_Click(object sender, EventArgs e)
      {
         // Demande à l'arbre
         TreeProjet form = GetTreeProjet();
         if( form != null )
         {
            if( form.CreerLesEtiquettes( false ) == true )
            {
               // Redessiner toutes les vues
               clientView.DessinerToutesVues();
            }
         }
      }

      /// <summary>
      /// Same as menuAuMoinsUnFichierLie_Update, using AuMoinsUneDescription.
      /// </summary>
      private void menuAuMoinsUneDescription_Update(object sender)
      {
         // Demande à l'arbre
         TreeProjet form = GetTreeProjet();
         UpdateItem.Enable( sender, form != null && form.AuMoinsUneDescription() );
      }

      /// <summary>
      /// Repeats the view and selection tests of menuObjSelectEtq_Update, without the selection
      /// count and no-command checks, then calls SelectionnerObjetEtq for the view.
      /// </summary>
      private void menuObjSelectEtq_Click(object sender, EventArgs e)
      {
         IntPtr refVue = clientView.GetRefVueActive();
         if( refVue != IntPtr.Zero && !clientView.VueActiveEst3D() && !clientView.VueActiveEstUnCanevas() && !clientView.VueActiveEstUneParoiElevation() &&
            PontTalteNex.GetTypeSelection( refVue, true ) == VizaPont.enumTypeObjet.ETIQUETTE  )
         {
            PontTalteNex.SelectionnerObjetEtq( refVue );
         }
      }

      /// <summary>
      /// Enabled only when all of these hold: no command is running, the active view is not 3D, a
      /// canvas or a wall elevation, the selection is of type ETIQUETTE, and exactly one object is
      /// selected. The check state is never changed.
      /// </summary>
      private void menuObjSelectEtq_Update(object sender)
      {
         bool bOk = false;
         if( m_enumCommande == VizaPont.enumCommande.AUCUNE )
         {
            IntPtr refVue = clientView.GetRefVueActive();
            if( refVue != IntPtr.Zero && !clientView.VueActiveEst3D() && !clientView.VueActiveEstUnCanevas() && !clientView.VueActiveEstUneParoiElevation() &&
               PontTalteNex.GetTypeSelection( refVue, true ) == VizaPont.enumTypeObjet.ETIQUETTE  )
            {
               IntPtr[] listeSelections = PontTalteNex.GetLesSelections(refVue);
               bOk = listeSelections != null && listeSelections.Length == 1;
            }
         }
         UpdateItem.Enable( sender, bOk );
      }

      /// <summary>
      /// Same tests as menuObjSelectEtq_Update without the count, so any number of selected labels
      /// enables it.
      /// </summary>
      private void menuSupEtq_Update(object sender)
      {
         bool bOk = false;
         if( m_enumCommande == VizaPont.enumCommande.AUCUNE )
         {
            IntPtr refVue = clientView.GetRefVueActive();
            if( refVue != IntPtr.Zero && !clientView.VueActiveEst3D() && !clientView.VueActiveEstUnCanevas() && !clientView.VueActiveEstUneParoiElevation() &&
               PontTalteNex.GetTypeSelection( refVue, true ) == VizaPont.enumTypeObjet.ETIQUETTE  )
            {
               bOk = true;
            }
         }
         UpdateItem.Enable( sender, bOk );
      }

      /// <summary>
      /// Deletes type ETIQUETTE in the active view. The handlers below use other types, and those
      /// named InProject pass IntPtr.Zero in place of the view.
      /// </summary>
      private void menuSupEtq_Click(object sender, EventArgs e)
      {
         PontTalteNex.SupprimerEtq( clientView.GetRefVueActive(), VizaPont.enumTypeObjet.ETIQUETTE );
      }

      private void radMenuItemEtqSuppAllInView_Click(object sender, EventArgs e)
      {
         PontTalteNex.SupprimerEtq( clientView.GetRefVueActive(), VizaPont.enumTypeObjet.ALL );
      }

      /// <summary>
      /// Facade views map openings to OUVERTURE_FACADE, as in menuCreerEtqOuv_Click.
      /// </summary>
      private void radMenuItemEtqSuppOuvertureInView_Click(object sender, EventArgs e)
      {
         PontTalteNex.SupprimerEtq( clientView.GetRefVueActive(), clientView.VueActiveEstUneFacade() ? VizaPont.enumTypeObjet.OUVERTURE_FACADE : VizaPont.enumTypeObjet.OUVERTURE );
      }

      private void radMenuItemEtqSuppParoiInView_Click(object sender, EventArgs e)
      {
         PontTalteNex.SupprimerEtq( clientView.GetRefVueActive(), VizaPont.enumTypeObjet.SEGMENT );
      }

      /// <summary>
      /// Room labels map to FACADE in a facade view and to PIECE otherwise.
      /// </summary>
      private void radMenuItemEtqSuppPieceInView_Click(object sender, EventArgs e)
      {
         PontTalteNex.SupprimerEtq( clientView.GetRefVueActive(), clientView.VueActiveEstUneFacade() ? VizaPont.enumTypeObjet.FACADE : VizaPont.enumTypeObjet.PIECE );
      }

      private void radMenuItemEtqSuppPointInView_Click(object sender, EventArgs e)
      {
         PontTalteNex.SupprimerEtq( clientView.GetRefVueActive(), VizaPont.enumTypeObjet.POINT );
      }

      private void radMenuItemEtqSuppObjet3DInView_Click(object sender, EventArgs e)
      {
         PontTalteNex.SupprimerEtq( clientView.GetRefVueActive(), VizaPont.enumTypeObjet.OBJET_3D );
      }

      private void radMenuItemEtqSuppAllInProject_Click(object sender, EventArgs e)
      {
         PontTalteNex.SupprimerEtq( IntPtr.Zero, VizaPont.enumTypeObjet.ALL );
      }

      private void radMenuItemEtqSuppOuvertureInProject_Click(object sender, EventArgs e)
      {
         // No view is passed here, yet the facade test still reads the active view to choose the
         // type.
         PontTalteNex.SupprimerEtq( IntPtr.Zero, clientView.VueActiveEstUneFacade() ? VizaPont.enumTypeObjet.OUVERTURE_FACADE : VizaPont.enumTypeObjet.OUVERTURE );
      }

      private void radMenuItemEtqSuppParoiInProject_Click(object sender, EventArgs e)
      {
         PontTalteNex.SupprimerEtq( IntPtr.Zero, VizaPont.enumTypeObjet.SEGMENT );
      }

      private void radMenuItemEtqSuppPieceInProject_Click(object sender, EventArgs e)
      {
         // Same active-view facade test as menuCreerEtqOuv_Click, choosing FACADE or PIECE with no
         // view passed.
         PontTalteNex.SupprimerEtq( IntPtr.Zero, clientView.VueActiveEstUneFacade() ? VizaPont.enumTypeObjet.FACADE : VizaPont.enumTypeObjet.PIECE );
      }

      private void radMenuItemEtqSuppPointInProject_Click(object sender, EventArgs e)
      {
         PontTalteNex.SupprimerEtq( IntPtr.Zero, VizaPont.enumTypeObjet.POINT );
      }

      private void radMenuItemEtqSuppObjet3DInProject_Click(object sender, EventArgs e)
      {
         PontTalteNex.SupprimerEtq( IntPtr.Zero, VizaPont.enumTypeObjet.OBJET_3D );
      }

      //*----------------------------------------------------------------------------*/
      // Commandes objets schéma - Paroi
      //*----------------------------------------------------------------------------*/
      public void menuEtqNumeroterAuto_Update( object sender )
      {
         // Enabled with no running command and an active view that is not 3D, a canvas or a wall
         // elevation. The selection must be exactly one object of type SEGMENT.
         // SelectionAUneParoiExterieure and SelectionAUneParoiSecondaire must both be false.
         bool bOk = false;
         if( m_enumCommande == VizaPont.enumCommande.AUCUNE )
         {
            IntPtr refVue = clientView.GetRefVueActive();
            if( refVue != IntPtr.Zero && !clientView.VueActiveEst3D() && !clientView.VueActiveEstUnCanevas() && !clientView.VueActiveEstUneParoiElevation() &&
               PontTalteNex.GetTypeSelection( refVue, true ) == VizaPont.enumTypeObjet.SEGMENT  )
            {
               IntPtr[] listeSelections = PontTalteNex.GetLesSelections(refVue);
               if( listeSelections != null && listeSelections.Length == 1 )
               {
                  bOk =	!PontTalteNex.SelectionAUneParoiExterieure( refVue ) && !PontTalteNex.SelectionAUneParoiSecondaire( refVue );
               }
            }
         }
         UpdateItem.Enable( sender, bOk );
      }

      /// <summary>
      /// Numbers walls from the single selected object, using the options from NumerotationParois.
      /// The selection is read only after the dialog is confirmed. GetObjetSelection gives the view
      /// reference passed to EtqNumeroterAuto. The data reference from GetDataSelection is tried
      /// first with true; when it is zero, GetFacadeSelection is tried with false. Each successful
      /// call marks the project modified and updates all views. Cancelling, a missing selection or
      /// zero references change nothing.
      /// </summary>
      public void NumeroterAuto_Click( object sender, EventArgs e )
      {
         IntPtr refVue = clientView.GetRefVueActive();
         if( refVue != IntPtr.Zero )
         {
            // Changer les options de la numérotation
            NumerotationParois dlgNumParois = new NumerotationParois();
            // The dialog is passed to PositionerOrigineClientView before ShowDialog, whereas the
            // label handlers pass null and use only the returned point.
            PositionerOrigineClientView( dlgNumParois );
            if( dlgNumParois.ShowDialog() == DialogResult.OK )
            {
               // Un seul objet peut être sélectionné
               IntPtr[] listeSelect = PontTalteNex.GetLesSelections(refVue);
               if( listeSelect != null && listeSelect.Length == 1 )
               {
                  IntPtr refVueOrig = PontTalteNex.GetObjetSelection(listeSelect[0]);
                  if( refVueOrig != IntPtr.Zero )
                  {
                     IntPtr refData = PontTalteNex.GetDataSelection(listeSelect[0]);
                     if( refData != IntPtr.Zero )
                     {
                        // Numeroter les paroi associées à l'étiquette
                        PontTalteNex.EtqNumeroterAuto( refData, true, refVueOrig, dlgNumParois.Format, dlgNumParois.SensHoraire, 
                                                         dlgNumParois.PositionExterne, dlgNumParois.ToujoursRepositionner );
                        PontTalteNex.ProjetModifie( true );

                        // Mise à jour générale
                        PontTalteNex.MAJToutesVues( VizaPont.enumModeMajVues.UPDATE );
                     }
                     else
                     {
                        refData = PontTalteNex.GetFacadeSelection(listeSelect[0]);
                        if( refData != IntPtr.Zero )
                        {
                           // Numeroter les paroi associées à l'étiquette
                           PontTalteNex.EtqNumeroterAuto( refData, false, refVueOrig, dlgNumParois.Format, dlgNumParois.SensHoraire, 
                              dlgNumParois.PositionExterne, dlgNumParois.ToujoursRepositionner );
                           PontTalteNex.ProjetModifie( true );

                           // Mise à jour générale
                           PontTalteNex.MAJToutesVues( VizaPont.enumModeMajVues.UPDATE );
                        }
                     }
                  }
               }
            }
            // Disposed on every path that reaches here, whether the dialog was confirmed or
            // cancelled.
            dlgNumParois.Dispose();
         }
      }

      //*----------------------------------------------------------------------------*/
      // Commandes objets schéma 
      //*----------------------------------------------------------------------------*/
      public void menuNewModifCote_Click( object sender, EventArgs e )
      {
         // Starts COTATION without a target; menuDeplaceCote_Click starts the same command and
         // then sets the move action.
         DebutCommande( VizaPont.enumCommande.COTATION, IntPtr.Zero, 0 );
      }

      /// <summary>
      /// With no running command, it is enabled in an active view that is not 3D, a canvas or a
      /// wall elevation. The exception is a room view whose data item is not scaled. For example, a
      /// view of an unscaled room stays disabled, while a level view passes because
      /// VueActiveEstUnePiece is false. While a command runs it is disabled, and checked only for
      /// COTATION.
      /// </summary>
      public void menuModifCote_Update( object sender )
      {
         if( m_enumCommande == VizaPont.enumCommande.AUCUNE )
         {
            bool bEnable = false;
            if( clientView.GetRefVueActive() != IntPtr.Zero && !clientView.VueActiveEst3D() && !clientView.VueActiveEstUnCanevas() && 
               !clientView.VueActiveEstUneParoiElevation())
            {
               bEnable = true;

               // Pièce non mise à l'échelle
               if( clientView.VueActiveEstUnePiece() )
               {
                  PanelView panelView = clientView.GetPanelActive();
                  if( panelView != null && panelView.EstVueDataItem() && panelView.DataItem != IntPtr.Zero && 
                     !PontTalteNex.PieceEstMiseAEchelle( panelView.DataItem ) )
                  {
                     bEnable = false;
                  }
               }
            }
            UpdateItem.Enable( sender, bEnable );
            UpdateItem.Check( sender, false );
         }
         else
         {
            UpdateItem.Enable( sender, false );
            UpdateItem.Check( sender, m_enumCommande == VizaPont.enumCommande.COTATION );
         }
      }

      public void menuDeplaceCote_Click( object sender, EventArgs e )
      {
         // The DEPLACER action is set only if DebutCommande reports that the command started;
         // otherwise the action is left untouched.
         if( DebutCommande( VizaPont.enumCommande.COTATION, IntPtr.Zero, 0 ) )
         {
            PontTalteNex.SetActionCommande( VizaPont.enumAction.DEPLACER );
         }
      }

      /// <summary>
      /// Enabled only with no running command and a view that is not 3D, a canvas or a wall
      /// elevation. The selection must be of type COTE, and SelectionMultiple must be false. The
      /// check state is not changed.
      /// </summary>
      public void menuDeplaceCote_Update( object sender )
      {
         bool bEnable = false;
         IntPtr refVue = clientView.GetRefVueActive();
         if( m_enumCommande == VizaPont.enumCommande.AUCUNE && refVue != IntPtr.Zero && !clientView.VueActiveEst3D() && !clientView.VueActiveEstUnCanevas() &&
            !clientView.VueActiveEstUneParoiElevation() && PontTalteNex.GetTypeSelection( refVue, true ) == VizaPont.enumTypeObjet.COTE  )
         {
            bEnable = !PontTalteNex.SelectionMultiple( refVue );
         }
         UpdateItem.Enable( sender, bEnable );
      }

      /// <summary>
      /// Runs the same view tests as the dimension items, then asks for confirmation with No as the
      /// default button. On Yes, it deletes every selected object in the view through
      /// SupprimerObjetsSelectionnes. This handler itself does not check the selection type.
      /// </summary>
      public void menuSupCote_Click( object sender, EventArgs e )
      {
         IntPtr refVue = clientView.GetRefVueActive();
         if( refVue != IntPtr.Zero && !clientView.VueActiveEst3D() && !clientView.VueActiveEstUnCanevas() && !clientView.VueActiveEstUneParoiElevation())
         {
            if( ShowMessage(ResourceLoader.LoadString("IDS_CONFIRME_SUPP_OBJET"),
                  MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
               // On veut supprimer le(les) objet(s) sélectionné(s)
               PontTalteNex.SupprimerObjetsSelectionnes( refVue );
            }
         }
      }
   }
}
