using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Specialized;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;
using Commun;
using Commun.Various;
using Commun.XD2Components.Graphic;
using VizaLien;
using TalteNex.Forms;
using Telerik.WinControls.UI;
using static VizaLien.VizaPont;
using TabPage = Crownwood.DotNetMagic.Controls.TabPage;

namespace TalteNex
{
    /// <summary>
    /// Formulaire principal de TalteNex
    /// </summary>
    public partial class FormPrincipale : RadRibbonForm
    {
        // Méthodes générales du formulaire

        public static FormPrincipale THIS = null;

        // Objet pont
        public static VizaPont PontTalteNex = new VizaPont();

        // Langue configurée
        public static short M_siLangue = 0;

        public static Telemetre AncienTelemetre = null;            // Pointeur sur l'ancien type de télémètre
        public static Disto3D LeDisto3D = null;                    // Le Disto 3D actuel
        public static Telemetre3D LeTelemetre3D = null;            // Le Télémetre3D actuel

        /// <summary>
        /// Termine une commande en cours en retirant le form du panneau,
        /// </summary>
        /// <param name="bValider">
        /// TRUE pour valider la commande en cours, FALSE pour l'annuler
        /// </param>
        /// <param name="bFermetureAppli">TRUE si demandee par la fermeture de l'application</param>
        /// <returns>1 si ok, < 1 sinon </returns>
        public short FinCommande(bool bValider, bool bFermetureAppli = false)
        {
            bool bCommandeSuperposee;

            // Ending a command requires both a command in progress and its panel. Otherwise only
            // the bridge and the old rangefinder are reset.
            if ((m_enumCommande != enumCommande.AUCUNE) && (m_contentCommande != null))
            {
                PanelView2D.AfficherImageMenuContext = false;

                Com_Generic commande = m_contentCommande.Control as Com_Generic;
                if (commande != null)
                {
                    bCommandeSuperposee = CommandeSuperposeeEncours();
                    // For an overlapping command, control goes back to the first command and the
                    // method returns early. None of the clean-up below runs: no Com_All, no tree
                    // refresh, no command reset.
                    if (bCommandeSuperposee && m_refVueCommandeSauvegarde != IntPtr.Zero)
                    {
                        // Dans le cas d'une commande superposée
                        // On repasse sur la commande précédente
                        short siRes = RevenirPremiereCommande(bValider);

                        VueApresAppelElement3D(m_enumCommande);

                        return siRes;
                    }
                    else
                    {
                        // Desactive le declenchement de tous les delegates
                        m_bAutoriseLesDelegate = false;

                        // Arrete la commande qui est en cours 
                        short siRet = commande.FinDialog(bValider);
                        // Delegates stay off during FinDialog so cbModifCommande cannot re-enter
                        // the closing command. If FinDialog refuses with a result below 1, the
                        // command stays open and delegates are turned back on before returning.
                        if (siRet < 1)
                            {
                                // Reactive le declenchement de tous les delegates
                                m_bAutoriseLesDelegate = true;
                            return siRet;
                            }

                        // Termine les parametrage Après la commande
                        TerminerParametresApresCommande();

                        // Reactive le declenchement de tous les delegates
                        m_bAutoriseLesDelegate = true;
                    }
                }

                // Annule les réception stockées éventuelles de l'ancien telemetre
                if (AncienTelemetre != null)
                    AncienTelemetre.AnnuleToutesReceptions();

                // The facade pointer must be read before the command control is replaced by
                // Com_All below. After the replacement the facade command can no longer be
                // reached.
                IntPtr ptrFacadeDejaExistante = IntPtr.Zero;
                if (m_enumCommande == enumCommande.CREER_FACADE)
                {
                    Com_CreerFacade comCreerFacade = m_contentCommande.Control as Com_CreerFacade;
                    if (comCreerFacade != null)
                        ptrFacadeDejaExistante = comCreerFacade.ObtenirFacade();
                }

                // Remplace par le formulaire de la commande-impossible
                Com_All com = new Com_All();

                m_contentCommande.Control = com;
                m_contentCommande.FullTitle = com.Text;

                // Enlève les couleurs des vues
                clientView.SetAllPagesTextBackColor(Color.Empty, Color.Empty, Color.Empty);

                // m_enumCommande still holds the command being ended, and it is only reset further
                // down. Every branch here therefore reads the ending command.
                if (m_enumCommande != enumCommande.AUCUNE)
                {
                    // Termine la commande puis les mises à jour suivanteet
                    PontTalteNex.TerminerCommande(bValider);

                    // AUCUNE is passed so the default branch restores and closes any view created
                    // for an insertion command.
                    VueApresAppelElement3D(enumCommande.AUCUNE);

                    // Précède les mises a jour en tenant compte de la commande
                    if (m_enumCommande == enumCommande.MIXER_SURFACES ||
                        m_enumCommande == enumCommande.ORIENTER_PIECE ||
                        m_enumCommande == enumCommande.PLACER_LEICA3D_DS_PIECE)
                    {
                        IntPtr refVueActive = clientView.GetRefVueActive();
                        if (!IntPtr.Zero.Equals(refVueActive))
                        {
                            // Vue est rafraichie si elle utilisé pour la commande
                            PontTalteNex.ZoomTout(refVueActive);
                        }

                        // Légendes plafond, création de plafond, ou création de zones
                        // appliquées à tous les niveaux
                        PontTalteNex.MAJLegendesZones();
                    }
                    else if (
                        m_enumCommande == enumCommande.MODIFIER_MURS ||
                        m_enumCommande == enumCommande.POSITIONNER_PIECES ||
                        m_enumCommande == enumCommande.CONTOUR_EXT_AUTO ||
                        m_enumCommande == enumCommande.MESURE_DISTANCE ||
                        m_enumCommande == enumCommande.CONTOUR_EXT_AUTO ||
                        m_enumCommande == enumCommande.CONTOUR_EXT_MANU ||
                        m_enumCommande == enumCommande.DECOUPER_SURFACES)
                    {
                        PontTalteNex.MAJLegendesZones();
                    }
                    else if (m_enumCommande == enumCommande.PLAFOND_COMPLEXE)
                    {
                        PanelView panelView = clientView.GetPanelActive();
                        // A default ceiling height of 2.5 is set only when the active data view
                        // has no complex ceiling defined.
                        if (panelView != null && panelView.EstVueDataItem())
                            if (!PontTalteNex.PlafondComplexeEstDefini(panelView.DataItem))
                                PontTalteNex.SetHauteurPlafond(panelView.DataItem, 2.5);

                        IntPtr refVueActive = clientView.GetRefVueActive();
                        if (!IntPtr.Zero.Equals(refVueActive))
                        {
                            // Vue est rafraichie si elle utilisé pour la commande
                            PontTalteNex.ZoomTout(refVueActive);
                        }
                    }
                    else if (!IntPtr.Zero.Equals(ptrFacadeDejaExistante) && bValider == false)
                    {
                        // La facade existante n'est plus valable si l'utilisateur Abandonne
                        TreeProjet treProjet = GetTreeProjet();
                        // This is reached only when a facade command that already had a facade is
                        // cancelled. The first tree node of that facade is then removed.
                        if (treProjet != null)
                        {
                            Node nodeTrouve = treProjet.RechercheFirstFacade(ptrFacadeDejaExistante);
                            if (!IntPtr.Zero.Equals(ptrFacadeDejaExistante))
                                treProjet.SupprimerLeNoeud(nodeTrouve, false);
                        }
                    }

                    // A full reload takes precedence over the partial one. For
                    // PLACER_LEICA3D_DS_PIECE, the first command of the chain also decides
                    // which refresh applies.
                    if (DoitOnRechargerTotalementTree(m_enumCommande) ||
                        (m_enumCommande == enumCommande.PLACER_LEICA3D_DS_PIECE &&
                        DoitOnRechargerTotalementTree(m_enumPremiereCommande)))
                    {
                        // On rafraichi totalement le treeview
                        TreeProjet treProjet = GetTreeProjet();
                        if (treProjet != null)
                            treProjet.MajTreeCtrl();
                    }
                    else if (DoitOnRechargerTree(m_enumCommande) ||
                        (m_enumCommande == enumCommande.PLACER_LEICA3D_DS_PIECE &&
                        DoitOnRechargerTree(m_enumPremiereCommande)))
                    {
                        // On rafraichi dans le treeview ce qui concerne
                        // le niveau/la façade visualisé(e) par la fenêtre
                        TreeProjet treProjet = GetTreeProjet();
                        if (treProjet != null)
                        {
                            treProjet.MajTreeCtrl((short)TreeProjet.enumSiTypeMajCtrl.NIVEAU);
                            treProjet.MajTreeCtrl((short)TreeProjet.enumSiTypeMajCtrl.FACADE);
                        }
                    }
                }

                // Aucune commande en cours
                m_enumCommande = enumCommande.AUCUNE;
                // Both the current and the first command are cleared, so a later chain does not
                // inherit the old first command.
                m_enumPremiereCommande = enumCommande.AUCUNE;

                // Titre de l'appli
                MajTitreAppli();

                MajFormCommande();

                // The object panel refresh is skipped when closing the application.
                if (!bFermetureAppli)
                {
                    // Modifie panneau objet maj check controls
                    cbModifProprietesObjet();
                }
            }
            else
            {
                // With no command panel to clear, the bridge is still told to end its command, and
                // the stored receptions of the old rangefinder are dropped as in the main path.
                PontTalteNex.TerminerCommande(bValider);

                // Annule les réception stockées éventuelles de l'ancien telemetre
                if (AncienTelemetre != null)
                    AncienTelemetre.AnnuleToutesReceptions();
            }

            // 1 is returned on every path that does not return early.
            return 1;
        }


        /// <summary>
        /// Réarrange les vues pour que celle sur lequelle la commande va sur une vue 3D prenne
        /// tout l'écran avec l'objet en cours d'édition au centre
        /// </summary>
        /// <param name="eNouvelleCommande">Nouvelle commande lancée</param>
        /// <param name="refVue">Vue concernée par la commande</param>
        /// <returns></returns>
        private IntPtr VueAvantAppelElement3D(enumCommande eNouvelleCommande, IntPtr refVue)
        {
            // Views are rearranged only when the Vue3D/DirectX setting is 1 (the default) and only
            // for the two 3D element commands (3D objects, beams). Otherwise refVue comes back unchanged.
            if (M_iniParam.GetValue("Vue3D", "DirectX", 1) == 1)
            {
                // Est-on sur une fenetre de construction d'element 3D ?
                if (enumCommande.OBJETS_3D == eNouvelleCommande
                    || enumCommande.POUTRE == eNouvelleCommande)
                {
                    if (!IntPtr.Zero.Equals(refVue))
                    {
                        // Place dans la même vue autant que possible
                        TabPage tpVueActive = clientView.RetrouverPage(refVue);
                        if (tpVueActive != null)
                        {
                            IntPtr iptrVue3D = (IntPtr)tpVueActive.Tag;

                            // The lookup gives two slots for the pages showing the same item, and
                            // either one may be null.
                            TabPage[] TabPages = clientView.RechercheVueParTag(iptrVue3D);
                            if (TabPages[0] != null && TabPages[1] != null)
                            {
                                TabGroupLeaf leaf1 = clientView.GetLeaf(TabPages[0]);
                                TabGroupLeaf leaf2 = clientView.GetLeaf(TabPages[1]);
                                // Two pages in one group would hide each other, so the second is
                                // closed and recreated beside the first. Pages in separate groups
                                // are only brought forward.
                                if (leaf1 == leaf2)
                                {
                                    // Crée une vue a cote
                                    clientView.CloseView(TabPages[1].Handle);
                                    // The created view is remembered so that
                                    // VueApresAppelElement3D can close it when the command ends.
                                    m_refVueCreePourCommande = clientView.CreerUneVueParData(iptrVue3D, false, TreeProjet.DonneImageItem(iptrVue3D), TabPages[0]);
                                }
                                else
                                {
                                    // Replace juste dans la page où est déjà la vue 3D
                                    clientView.ActiverPage(TabPages[1]);
                                }

                                // The returned reference is replaced by the activated view, so the
                                // command runs on that view.
                                PanelView regionOrigineActive = clientView.ActiverPage(TabPages[0]);
                                if (regionOrigineActive != null)
                                    refVue = regionOrigineActive.RefVue;
                            }
                            else
                            {
                                if (TabPages[0] == tpVueActive)
                                {
                                    m_refVueCreePourCommande = clientView.CreerUneVueParData(iptrVue3D, false, TreeProjet.DonneImageItem(iptrVue3D), tpVueActive);

                                    PanelView regionOrigineActive = clientView.ActiverPage(TabPages[0]);
                                    if (regionOrigineActive != null)
                                        refVue = regionOrigineActive.RefVue;
                                }
                                else if (TabPages[1] == tpVueActive)
                                {
                                    // Prend tout l'écran
                                    m_refVueCreePourCommande = clientView.CreerUneVueParData(iptrVue3D, true, TreeProjet.DonneImageItem(iptrVue3D), tpVueActive);
                                    // Here the new full-screen view itself becomes the command
                                    // view.
                                    refVue = m_refVueCreePourCommande;
                                }
                            }
                        }
                    }
                }
            }

            return refVue;
        }


        /// <summary>
        /// Prend en compte la commande qui va suivre donc permet de restaurer indeniablement
        /// une fois que l'on quitte la commande une vue 3D, qui eventuellement a déjà changé de place
        /// </summary>
        /// <param name="eCommandeEnCours">Commande en cours</param>
        private void VueApresAppelElement3D(enumCommande eCommandeEnCours)
        {
            switch (eCommandeEnCours)
            {
                // While still inside an insertion command, the rearranged views are left in place.
                case enumCommande.OBJETS_3D:
                case enumCommande.POUTRE:
                    // Nous sommes encore dans la commande supérieure, on ne touche pas encore aux vues
                    break;

                default:
                    // Peut importe la commande qui suit, on restore les vues qui ont changé de place pour la commande précédente
                    if (!IntPtr.Zero.Equals(m_refVueCreePourCommande))
                    {
                        // A view that is also the saved view of the overlapping command is kept
                        // open.
                        if (m_refVueCreePourCommande != m_refVueCommandeSauvegarde)
                        {
                            // On Ferme la vue qui a été ouverte pour la commande
                            TabPage tpVueACS = clientView.RetrouverPage(m_refVueCreePourCommande);
                            // The view is closed only when it sits alone in its group and other
                            // groups remain, so the layout never loses its last group.
                            if (tpVueACS != null && clientView.GetLeafCount() > 1)
                            {
                                TabGroupLeaf groupLeaf = clientView.GetLeaf(tpVueACS);
                                if (groupLeaf != null && groupLeaf.TabPages.Count == 1)
                                {
                                    TabPage tpActive = clientView.GetActiveView();

                                    bool bNouvelleSOntVuesCoupes = false;
                                    PanelView panelView = tpVueACS.Control as PanelView;
                                    if (panelView is not null)
                                        bNouvelleSOntVuesCoupes = panelView.EstUneVue2D();

                                    IntPtr iptrItemSource = (IntPtr)tpVueACS.Tag;

                                    TabPage[] TabPages = clientView.RechercheVueParTag(iptrItemSource);
                                    // Another page of the same item is activated before the close,
                                    // so focus stays on that item.
                                    if (TabPages[0] != null && TabPages[0] != tpVueACS)
                                        clientView.ActiverPage(TabPages[0]);
                                    else if (TabPages[1] != null && TabPages[1] != tpVueACS)
                                        clientView.ActiverPage(TabPages[1]);

                                    // Supprime la vue
                                    clientView.CloseView(tpVueACS.Handle);

                                    // Recrée la vue normale avec le même parant created pour garder la page active
                                    clientView.CreerUneVueParData(iptrItemSource, bNouvelleSOntVuesCoupes, TreeProjet.DonneImageItem(iptrItemSource));
                                    // The page that was active before the close gets focus back
                                    // after the view is recreated.
                                    if (tpActive != null)
                                        clientView.ActiverPage(tpActive);
                                }
                            }
                        }
                        // This is cleared even when no view was closed, so the restore runs only
                        // once per command.
                        m_refVueCreePourCommande = IntPtr.Zero;
                    }

                    break;
            }
        }

        /// <summary>
        /// Modif de la commande en cours
        /// </summary>
        private void cbModifCommande(bool bClicDansVue)
        {
            // m_bAutoriseLesDelegate : Permet d'eviter une re-entrance dans le cas d'une sortie de commande
            if (m_contentCommande != null && m_bAutoriseLesDelegate)
            {
                Com_Generic commande = m_contentCommande.Control as Com_Generic;
                if (commande != null)
                {
                    commande.MAJModificationCommande(bClicDansVue);
                }
            }
        }

        /// <summary>
        /// Commande avec spécification de type
        /// </summary>
        /// <param name="siRaison">
        /// 0 = Selection répertoire des projets
        /// 1 = Le viseur d'objet 3D dans une vue 3D vient de changer
        /// </param>
        /// <returns>1 si autre commande à lancer</returns>
        private int cbGeneric(short siRaison)
        {
            // 1 is returned only for reason 2 when a 3D device is active and connected. Any other
            // reason, including an unknown one, returns 0.
            switch (siRaison)
            {
                case 0:
                    // Choisi un répertoire projet par défaut
                    RepertoireDesProjets(false);
                    break;

                case 1:
                    // Supprime l'indicateur sol plafond dans PanelView2D
                    // Le viseur d'objet dans une vue 3D vient de changer
                    PanelView2D.AfficherImageMenuContext = false;
                    break;

                case 2:
                    // TalteNex veut travailler avec le 3D et doit se positionner pour ça
                    if (UnAppareil3DEstActifEtConnecte(0))
                        return 1;
                    break;

                case 3:
                    // Choisit le répertoire d'installation du logiciel Leica 3D Disto
                    try
                    {
                        using (FolderBrowserDialog folderBrowser = new FolderBrowserDialog())
                        {
                            string strRepInstall = M_iniParam.GetValue("Disto3D", "Rep Installation", "C:\\Program Files\\Leica Geosystems\\3D Disto");
                            // An empty saved path falls back to the common program files folder.
                            if (strRepInstall == "")
                                folderBrowser.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
                            else
                                folderBrowser.SelectedPath = strRepInstall;
                            folderBrowser.ShowNewFolderButton = false;
                            folderBrowser.Description = ResourceLoader.LoadString("IDS_REP_INSTALL_LEICA");
                            DialogResult dlgResult = folderBrowser.ShowDialog();
                            if (dlgResult == DialogResult.OK)
                            {
                                // The chosen folder is saved only on OK; cancelling keeps the
                                // stored setting.
                                strRepInstall = folderBrowser.SelectedPath;

                                // Enregistre le chemin d'installation du logiciel
                                M_iniParam.SetValue("Disto3D", "Rep Installation", strRepInstall);
                            }
                        }
                    }
                    catch (Exception ex) { GererException(ex); }
                    break;

                case 4:
                    // Simuler la réception de données reçu par un acquisition par le logiciel constructeur à partir d'un Leica 3D Disto
                    Com_Generic commande = m_contentCommande.Control as Com_Generic;
                    if (commande != null)
                    {
                        commande.SimulationReceptionLeica3D();
                    }
                    break;
            }

            return 0;
        }


        /// <summary>
        /// La commande sépcifie t'elle qu'il faut recharger tout le treeview ?
        /// </summary>
        private bool DoitOnRechargerTotalementTree(enumCommande enumCommande)
        {
            // Only the heating values command requires a full tree reload.
            if (enumCommande == enumCommande.PLACER_LEICA3D_DS_BLOC)
                return true;

            return false;
        }


        /// <summary>
        /// La commande sépcifie t'elle qu'il faut recharger les fonctionnalites dans une treeview ?
        /// </summary>
        private bool DoitOnRechargerTree(enumCommande enumCommande)
        {
            switch (enumCommande)
            {
                case enumCommande.INTEGRER_PIECE:
                case enumCommande.CREER_PIECE_NIVEAU:
                case enumCommande.CHOIX_OUVERTURES:
                case enumCommande.POSITIONNER_PIECES:
                case enumCommande.MODIFIER_MURS:
                case enumCommande.DESSIN_OUVERTURES_FACADE:
                case enumCommande.CONTOUR_EXT_AUTO:
                case enumCommande.CONTOUR_EXT_MANU:
                case enumCommande.ORIENTER_PIECE:
                case enumCommande.DECOUPER_SURFACES:
                case enumCommande.CREER_PIECE_LEICA3D:
                    return true;
            }

            return false;
        }


        /// <summary>
        /// MAJ des boutons de la fenêtre de commandes
        /// </summary>
        private void MajFormCommande()
        {
            // The command panel lists actions only while no command is running and the panel holds
            // Com_All. A 3D view, an unrecognised 2D view or no view at all gets the NOTHING set.
            if (m_contentCommande?.Control != null && m_enumCommande == enumCommande.AUCUNE)
            {
                Com_All com = m_contentCommande.Control as Com_All;
                if (com != null)
                {
                    PanelView panelView = clientView.GetPanelActive();
                    if (panelView == null)
                    {
                        // Aucune vue
                        com.AddNodes(enumTypeObjet.NOTHING);
                    }
                    else
                    {
                        if (panelView.EstUneVue2D())
                        {
                            if (clientView.VueActiveEstUnePiece())
                                com.AddNodes(enumTypeObjet.PIECE);
                            else if (clientView.VueActiveEstUnNiveau())
                                com.AddNodes(enumTypeObjet.NIVEAU);
                            else if (clientView.VueActiveEstUneFacade())
                                com.AddNodes(enumTypeObjet.FACADE);
                            else
                                com.AddNodes(enumTypeObjet.NOTHING);
                        }
                        else
                            com.AddNodes(enumTypeObjet.NOTHING);
                    }
                }
            }
        }



        /// <summary>
        /// Filtre sur update et click des menus et des boutons radribbon pour la Menu CONTEXTE
        /// </summary>
        public class UpdateAndClick
        {
            public ToolStripMenuItem menuItemOrigine;
            public RadButtonElement radButtonOrigine;
            public RadMenuItem radMenuOrigine;

            public UpdateAndClick()
            {
            }
            public onclick_delegate onclick;
            public onupdate_delegate onupdate;

            public bool ActionAutorisee()
            {
                using (ToolStripMenuItem toolItem = new()) 
                    {
                    if (onupdate != null)
                    {
                        // The update handler runs against a throwaway menu item and its Enabled
                        // state is read back. A new ToolStripMenuItem starts enabled, so a handler
                        // that never sets Enabled allows the action. With no handler, the action
                        // is not allowed.
                        onupdate(toolItem);
                        if (toolItem.Enabled == true)
                            return true;
                    }
                }
                return false;
            }
        }


        /// <summary>
        /// Imprime la vue active
        /// </summary>
        private void menuImprimer_Click(object sender, EventArgs e)
        {
            try
            {
                PanelView panelView = clientView.GetPanelActive();
                // 3D views are not printed. The view is applied to the 2D objects before the print
                // settings dialog reads them.
                if (panelView != null)
                    if (!clientView.VueActiveEst3D())
                        {
                        // Application de la vue aux objets 2D maquette
                        PontTalteNex.PreparerImpression(panelView.RefVue);

                        Point pointOrigine = PositionerOrigineClientView(null);

                        // Appel du long dialog de paramètres d'impression (pour prendre en compte le cadre)
                        if (PontTalteNex.DialogueParametresImpression(pointOrigine.X, pointOrigine.Y))
                        {
                            // Impression
                            PrintDocument printDoc = InitDocumentImpression();

                            using PrintDialog printDialog = new PrintDialog();
                            // On redonne notre document à windows
                            printDialog.Document = printDoc;

                            // Affichage de la boite de dialogue
                            printDialog.UseEXDialog = true;
                            if (printDialog.ShowDialog() == DialogResult.Cancel)
                                return;

                            // Impression à partir du document et du dialogue
                            printDoc.Print();
                        }
                    }
            }
            catch (Exception ex) { GererException(ex); }
        }


        /// <summary>
        /// Aperçu avant impression de la vue active
        /// </summary>
        private void menuApercuAvantImpression_Click(object sender, EventArgs e)
        {
            try
            {
                PanelView panelView = clientView.GetPanelActive();
                if (panelView != null)
                    if (!clientView.VueActiveEst3D())
                        {
                        // Application de la vue aux objets 2D maquette
                        PontTalteNex.PreparerImpression(panelView.RefVue);

                        PrintDocument printDoc = InitDocumentImpression();

                        // Affichage de la boite de dialogue
                        string strTitre;
                        if (panelView.EstVueDataItem())
                        {
                            // Vue d'un facade, d'un niveau ou d'une pièce
                            strTitre = TreeProjet.DonneTexteItem(panelView.DataItem, false);
                        }
                        else if (panelView.EstVueSansZone())
                        {
                            // Vue d'un facade, d'un niveau ou d'une pièce sans zone
                            strTitre = ResourceLoader.LoadString("IDS_AUCUNE_ZONE") + "-" + TreeProjet.DonneTexteItem(panelView.DataItem, false);
                        }
                        else if (panelView.EstVueZone())
                        {
                            // Vue d'une zone
                            strTitre = TreeProjet.DonneTexteZone(panelView.Zone, false);
                        }
                        else if (panelView.EstVueParoiElevation())
                        {
                            // Vue d'une paroi en élevation
                            strTitre = clientView.DonneTexteVueParoiElevation(panelView);
                        }
                        else if (panelView.EstVueCanevas())
                        {
                            // Vue d'un objet canevas
                            strTitre = TreeProjet.DonneTexteCanevas(panelView.Canevas, false);
                        }
                        else
                        {
                            // Vue d'une facade
                            strTitre = TreeProjet.DonneTexteFacade(panelView.Facade, false);
                        }

                        using (PrintPreview printPreview = new PrintPreview(strTitre, printDoc))
                        {
                            // Active la fenêtre et donne le document à prévisualiser
                            printPreview.Owner = this;
                            // The preview is placed over the client area. X skips half of the
                            // horizontal border and Y skips the whole non-client height less 4.
                            // For example, a width of 1000 with a client width of 984 gives an X
                            // offset of 8.
                            printPreview.Location = new Point(Location.X + (Width - ClientSize.Width) / 2, Location.Y + Height - ClientSize.Height - 4);
                            printPreview.Size = new Size(ClientSize.Width, ClientSize.Height);
                            printPreview.ShowDialog();
                        }
                    }
            }
            catch (Exception ex) { GererException(ex); }
        }


        /// <summary>
        /// Update du menu imprimer
        /// </summary>
        private void menuImprimer_Update(object sender)
        {
            if (PontTalteNex.ProjetEstOuvert())
            {
                UpdateItem.Visible(sender, true);

                PanelView panelView = clientView.GetPanelActive();
                // Printing is enabled only for a 2D active view with no command running.
                UpdateItem.Enable(sender, panelView != null && !clientView.VueActiveEst3D() && m_enumCommande == enumCommande.AUCUNE);
            }
            else
            {
                UpdateItem.Visible(sender, false);
                UpdateItem.Enable(sender, false);
            }
        }


        /// <summary>
        /// Initialisation d'un document d'impression
        /// </summary>
        /// <returns></returns>
        private PrintDocument InitDocumentImpression()
        {
            // Margins are in hundredths of an inch, so the default of 39 is about 1 cm.
            PrintDocument printDoc = new PrintDocument();
            printDoc.PrintPage += new PrintPageEventHandler(FormPrincipale_Imprimer);

            // Envoi de la taille des marges à l'objet PrintDocument
            printDoc.DefaultPageSettings.Margins.Left = M_iniParam.GetValue("Print", "MargeGauche", 39);
            printDoc.DefaultPageSettings.Margins.Top = M_iniParam.GetValue("Print", "MargeHaute", 39);
            printDoc.DefaultPageSettings.Margins.Right = M_iniParam.GetValue("Print", "MargeDroite", 39);
            printDoc.DefaultPageSettings.Margins.Bottom = M_iniParam.GetValue("Print", "MargeBasse", 39);

            // Mode Portrait/Paysage
            printDoc.DefaultPageSettings.Landscape = M_iniParam.GetValue("Print", "Paysage", false);

            // Imprimante : reprend l'imprimante par défaut si celle enregistrée n'est pas valide
            string defaultPrinter = printDoc.DefaultPageSettings.PrinterSettings.PrinterName;
            // The default printer name is read before being overwritten. It can then be restored
            // when the saved name is not a valid printer.
            printDoc.DefaultPageSettings.PrinterSettings.PrinterName = M_iniParam.GetValue("Print", "Imprimante", "");
            if (!printDoc.DefaultPageSettings.PrinterSettings.IsValid)
                printDoc.DefaultPageSettings.PrinterSettings.PrinterName = defaultPrinter;

            return printDoc;
        }


        /// <summary>
        /// Affichage du dialogue de configuration du document
        /// </summary>
        /// <param name="printDoc"></param>
        /// <returns></returns>
        public bool DialogueConfiguration(PrintDocument printDoc)
        {
            using (PageSetupDialog docProperties = new PageSetupDialog())
            {
                // On affiche les marges en cm
                docProperties.Document = printDoc;
                // PageSettings here is the DefaultPageSettings of printDoc. In metric regions the
                // margins are multiplied by 2.54 before the dialog opens, so 39 becomes 99.
                // Cancelling divides them back: 99 / 2.54 rounds to 39.
                if (RegionInfo.CurrentRegion.IsMetric)
                {
                    docProperties.PageSettings.Margins.Top = (int)Math.Round(docProperties.PageSettings.Margins.Top * 2.54);
                    docProperties.PageSettings.Margins.Bottom = (int)Math.Round(docProperties.PageSettings.Margins.Bottom * 2.54);
                    docProperties.PageSettings.Margins.Left = (int)Math.Round(docProperties.PageSettings.Margins.Left * 2.54);
                    docProperties.PageSettings.Margins.Right = (int)Math.Round(docProperties.PageSettings.Margins.Right * 2.54);
                }

                // On OK, the margins, orientation and printer are saved as the dialog leaves them.
                if (docProperties.ShowDialog() == DialogResult.OK)
                {
                    // Envoi des modifications des marges sur the PrintDocument
                    M_iniParam.SetValue("Print", "MargeGauche", docProperties.PageSettings.Margins.Left);
                    M_iniParam.SetValue("Print", "MargeHaute", docProperties.PageSettings.Margins.Top);
                    M_iniParam.SetValue("Print", "MargeDroite", docProperties.PageSettings.Margins.Right);
                    M_iniParam.SetValue("Print", "MargeBasse", docProperties.PageSettings.Margins.Bottom);

                    // Sens de la page
                    M_iniParam.SetValue("Print", "Paysage", docProperties.PageSettings.Landscape);

                    // Changer le nom de l'imprimante par défaut si l'utilisateur en â séléctionné une autre
                    M_iniParam.SetValue("Print", "Imprimante", docProperties.PageSettings.PrinterSettings.PrinterName);

                    docProperties.Dispose();

                    return true;
                }
                else
                {
                    // On remet les marges dans leur unité d'origine
                    if (RegionInfo.CurrentRegion.IsMetric)
                    {
                        docProperties.PageSettings.Margins.Top = (int)Math.Round(docProperties.PageSettings.Margins.Top / 2.54);
                        docProperties.PageSettings.Margins.Bottom = (int)Math.Round(docProperties.PageSettings.Margins.Bottom / 2.54);
                        docProperties.PageSettings.Margins.Left = (int)Math.Round(docProperties.PageSettings.Margins.Left / 2.54);
                        docProperties.PageSettings.Margins.Right = (int)Math.Round(docProperties.PageSettings.Margins.Right / 2.54);
                    }
                }

                return false;
            }
        }


        /// <summary>
        ///  Classe pour calculer le facteur pour les unités physiques de l'urtilisateur
        /// </summary>
        public class RapportPixelParDeviceUnits
        {
            //constantes
            const int PHYSICALWIDTH = 110;
            const int PHYSICALHEIGHT = 111;

            //attributs
            public readonly SizeF m_sizeRapport;

            // Import GDI
            [DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps")]
            private static extern int GetDeviceCaps(IntPtr hdc, int capindex);

            public RapportPixelParDeviceUnits(PrintPageEventArgs ev)
            {
                // The ratio stays at 1 when there is no event or graphics.
                m_sizeRapport.Width = 1;
                m_sizeRapport.Height = 1;
                if (ev != null && ev.Graphics != null)
                {
                    // calcul d'un facteur permettant de passer la taille physique de l'imprimante
                    // exprimée en pixels vers la taille physique d'impression exprimée en unité utilisateurs
                    // Read before the HDC is taken: the Graphics object is busy until it is released.
                    float fDpiX = ev.Graphics.DpiX, fDpiY = ev.Graphics.DpiY;
                    IntPtr hdc = ev.Graphics.GetHdc();
                    // This computes the ratio of device pixels to PageBounds units. A physical
                    // width of 4800 pixels against a PageBounds width of 800 gives 6.
                    int w, h;
                    try
                    {
                        w = GetDeviceCaps(hdc, PHYSICALWIDTH);
                        h = GetDeviceCaps(hdc, PHYSICALHEIGHT);
                    }
                    catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
                    {
                        // No GetDeviceCaps under Mono: the page in device pixels from the resolution
                        // (PageBounds are in hundredths of an inch).
                        w = (int)(ev.PageBounds.Width * fDpiX / 100);
                        h = (int)(ev.PageBounds.Height * fDpiY / 100);
                    }
                    // The HDC is released before the Graphics object is used again.
                    ev.Graphics.ReleaseHdc(hdc);
                    m_sizeRapport.Width = (float)w / (float)ev.PageBounds.Width;
                    m_sizeRapport.Height = (float)h / (float)ev.PageBounds.Height;
                }
            }
        }


        /// <summary>
        /// Evenement d'impression
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
        private void FormPrincipale_Imprimer(object sender, PrintPageEventArgs ev)
        {
            // This prints whichever view is active when the page is printed, and nothing for a 3D
            // view.
            IntPtr iptrRefVue = clientView.GetRefVueActive();
            if (!IntPtr.Zero.Equals(iptrRefVue))
            {
                if (!clientView.VueActiveEst3D())
                {
                    PrintDocument printDoc = sender as PrintDocument;
                    if (printDoc != null)
                    {
                        try
                        {
                            // calcul d'un facteur permettant de passer la taille physique de l'imprimante
                            // exprimée en pixels vers la taille physique d'impression exprimée en unité utilisateurs
                            RapportPixelParDeviceUnits rapportfacteur = new RapportPixelParDeviceUnits(ev);

                            // Affichage dans le tampon implictement précisé par la référence a Grahic dans ev
                            IntPtr tamponEcran = ev.Graphics.GetHdc();

                            // The margin bounds are scaled by the ratio into device pixels for the
                            // print call.
                            PontTalteNex.Imprimer(iptrRefVue, tamponEcran,
                                          (int)(rapportfacteur.m_sizeRapport.Width * ev.MarginBounds.X),
                                          (int)(rapportfacteur.m_sizeRapport.Height * ev.MarginBounds.Y),
                                          (int)(rapportfacteur.m_sizeRapport.Width * ev.MarginBounds.Width),
                                          (int)(rapportfacteur.m_sizeRapport.Height * ev.MarginBounds.Height),
                                          printDoc.PrintController.IsPreview);

                            ev.Graphics.ReleaseHdc(tamponEcran);
                        }
                        catch (Exception ex) { GererException(ex); }
                        // Only one page is ever printed.
                        ev.HasMorePages = false;
                    }
                }
            }
        }


        /// <summary>
        /// Met à jour la couleur des onglets des vues utilisées par la commande
        /// </summary>
        private void MajCouleursVuesCommande()
        {
            // Remet la vue principale en noir et la secondaire en gris clair
            clientView.SetAllPagesTextBackColor(Color.Empty, Color.Empty, Color.Gainsboro);

            // Remet la couleur de la vue de commande
            IntPtr iptrVueCommande = PontTalteNex.GetVueCommande();
            if(iptrVueCommande != IntPtr.Zero)
                clientView.SetPageTextBackColor(Color.LightGray, SystemColors.ActiveCaptionText, iptrVueCommande);

            // Inscrit la couleur de la vue si initiee par la commande et qui reste active apres une fin de commande
            Com_Generic commande = m_contentCommande.Control as Com_Generic;
            if (commande != null)
            {
                IntPtr iptrVueSecondaire = commande.ObtenirVueSecondaire(out bool bVueAvecCouleurApresFin);
                // The secondary view keeps its colour only if the command asks for it after it
                // ends.
                if(iptrVueSecondaire!= IntPtr.Zero & bVueAvecCouleurApresFin)
                    clientView.SetPageTextBackColor(Color.LightGray, SystemColors.ActiveCaptionText, iptrVueSecondaire);
            }
        }



        /// <summary>
        /// Empile un fichier d'un élément lié supprimé
        /// </summary>
        /// <param name="strNom">Nom de l'élément source (CPiscineV2, etc)</param>
        /// <param name="strFichier">Fichier lié supprimé (.vfw, .lan, etc)</param>
        public void FichiersLiesSupprimes(string strNom, string strFichier)
        {
            // An empty name or file is ignored. The list is created on first use.
            if (strNom != "" && strFichier != "")
            {
                if (m_colstrFichiersLiesSupp == null)
                    m_colstrFichiersLiesSupp = new StringCollection();

                // The collection stores flat pairs: the source name at even indices and the file
                // at odd ones. Only odd indices are compared, case-insensitively, so a file
                // already listed is not added again and keeps its first source name.
                for (int i = 1; i < m_colstrFichiersLiesSupp.Count; i += 2)
                {
                    if (CompareNoCase(m_colstrFichiersLiesSupp[i], strFichier))
                        return;
                }

                m_colstrFichiersLiesSupp.Add(strNom);
                m_colstrFichiersLiesSupp.Add(strFichier);
            }
        }

        /// <summary>
        /// Dépile un fichier d'un élément lié supprimé
        /// </summary>
        /// <param name="strFichier">Fichier lié supprimé (.vfw, .lan, etc)</param>
        public void FichiersLiesAjoutees(string strFichier)
        {
            // A null list means nothing was ever recorded, so there is nothing to remove.
            if (m_colstrFichiersLiesSupp != null)
            {
                for (int i = 1; i < m_colstrFichiersLiesSupp.Count; i += 2)
                {
                    if (CompareNoCase(m_colstrFichiersLiesSupp[i], strFichier))
                    {
                        // The file is removed before its name so that index i - 1 still points at
                        // that name. Only the first match is removed, and since duplicates are
                        // never stored, it is the only one.
                        m_colstrFichiersLiesSupp.RemoveAt(i);
                        m_colstrFichiersLiesSupp.RemoveAt(i - 1);
                        return;
                    }
                }
            }
        }
    }

    public class InfosLeica3D
    {
        public enum EnumMethodeReleve
        {
            Disto3D,
            Dst360Bt
        }

        public enum EnumDemandeMesure
        {
            Mesure,
            Laser,
            Inclinaison
        }

        /// <summary>
        /// These static members hold device-wide state shared by every InfosLeica3D instance.
        /// </summary>
        public static EnumDemandeMesure MesureDemandee { get; set; }

        /// <summary>
        /// Récupère l'unite de longueur du le Disto3D (Retour mesure Leica inclus)
        /// </summary>
        public static VizaPont.enumUnite UniteDistance { get; set; }

        /// <summary>
        /// Récupère l'unite d'angle du le Disto3D (Retour mesure Leica inclus)
        /// </summary>
        public static VizaPont.enumUnite UniteAngle { get; set; }

        public static bool LaserAllume { get; set; }

        /// <summary>
        /// Capteur d'inclinaison en mode Auto ou Manuel
        /// </summary>
        public static int CapteurInclinaison { get; set; }


        public EnumMethodeReleve MethodeReleve { get; set; }

        // Ces variables sont utilisées dans le cas d'une méthode de relevés 3D fonction de Taltenex
        public string NomDuPoint { get; set; } = "";
        /// <summary>
        /// -1 marks a value not yet received. Since 0 is a valid reading, the Valide properties
        /// test &gt;= 0 rather than comparing against 0.
        /// </summary>
        public double AngleHorizontal { get; set; } = -1.0;
        public double DistanceDirecte { get; set; } = -1.0;

        /// <summary>
        /// Permet de savoir si la valeur pour l'angle horizontal a été recue. Attention : la valeur pour l'angle horizontal peut etre égal à 0 !
        /// </summary>
        public bool AngleHorizontalValide => AngleHorizontal >= 0.0;

        /// <summary>
        /// Permet de savoir si la valeur de la distance directe a été recue. Attention : la valeur de la distance directe peut etre égal à 0 !
        /// </summary>
        public bool DistanceDirecteValide => DistanceDirecte >= 0.0;

        // Ces variables sont utilisées dans le cas d'une méthode de relevés 3D fonction du logiciel Leica
        public bool XyCibleValide { get; set; } = false;
        public double XCible { get; set; } = 0.0;
        public double YCible { get; set; } = 0.0;
        public bool ZCibleValide { get; set; } = false;
        public double ZCible { get; set; } = 0.0;



           
        /// <summary>
        /// Passe les coordonnées XYZ retournées par Leica non orentée dans le repère de la maquette dans le repère de TalteNex
        /// </summary>
        /// <param name="dXCoordLeica">Coordonnée X retournée par le logiciel constructeur</param>
        /// <param name="dYCoordLeica">Coordonnée Y retournée par le logiciel constructeur</param>
        /// <param name="dZCoordLeica">Coordonnée Z retournée par le logiciel constructeur</param>
        /// <param name="dX">Coordonnée X point de la maquette correspondant au point saisi par Leica</param>
        /// <param name="dY">Coordonnée Y point de la maquette correspondant au point saisi par Leica</param>
        /// <param name="dZ">Coordonnée Z point de la maquette correspondant au point saisi par Leica</param>
        public static void PasserCoordLeicaEnCoordonneesTalteNex(double dXCoordLeica, double dYCoordLeica, double dZCoordLeica, out double dX, out double dY, out double dZ)
        {
            //dXCoordLeica' = dXCoordLeica * cos(theta) + dYCoordLeica * sin(theta)
            //dYCoordLeica' = dYCoordLeica * cos(theta) - dXCoordLeica * sin(theta)
            //dZCoordLeica' = dZCoordLeica

            //dX = dXCoordLeica' + dXStationMaquette
            //dY = dYCoordLeica' + dYStationMaquette
            //dZ = dZCoordLeica' + dZStationMaquette

            //Récupère la position et l'orientation de la station = Origine du repère Leica
            double dXStation = 0.0;
            double dYStation = 0.0;
            double dZStation = 0.0;
            double dOrientationStation = 0.0;
            // This uses the calculated station pose, not the real position used by the vertical
            // angle helper.
            FormPrincipale.PontTalteNex.GetPositionStation3D_Calculee(ref dXStation, ref dYStation, ref dZStation, ref dOrientationStation);

            // The reading is rotated by the station orientation in degrees, then shifted by the
            // station position; Z is only shifted. Orientation 90 turns reading (1, 0) into (0,
            // -1) before the station offset is added.
            double dXCoordLeicaPrime = dXCoordLeica * Math.Cos(dOrientationStation * Math.PI / 180.0) + dYCoordLeica * Math.Sin(dOrientationStation * Math.PI / 180.0);
            double dYCoordLeicaPrime = dYCoordLeica * Math.Cos(dOrientationStation * Math.PI / 180.0) - dXCoordLeica * Math.Sin(dOrientationStation * Math.PI / 180.0);
            double dZCoordLeicaPrime = dZCoordLeica;

            dX = dXCoordLeicaPrime + dXStation;
            dY = dYCoordLeicaPrime + dYStation;
            dZ = dZCoordLeicaPrime + dZStation;
        }

        /// <summary>
        /// Constructeur par défaut de la classe InfosLeica3D
        /// </summary>
        /// <param name="methodeReleve">Méthode de relevés 3D (Disto3D ou Dst360Bt)</param>
        public InfosLeica3D(EnumMethodeReleve methodeReleve)
        {
            MethodeReleve = methodeReleve;
        }

        /// <summary>
        /// Constructeur par recopie de la classe InfosLeica3D
        /// </summary>
        /// <param name="i">Objet de la classe InfosLeica3D à copier</param>
        public InfosLeica3D(InfosLeica3D i)
        {
            // Only instance values are copied; the static settings are shared by all instances and
            // are not part of the copy.
            MethodeReleve = i.MethodeReleve;
            NomDuPoint = i.NomDuPoint;
            AngleHorizontal = i.AngleHorizontal;
            DistanceDirecte = i.DistanceDirecte;
            XyCibleValide = i.XyCibleValide;
            XCible = i.XCible;
            YCible = i.YCible;
            ZCibleValide = i.ZCibleValide;
            ZCible = i.ZCible;
        }


        /// <summary>
        /// Calcul l'angle vertical à prendre pour être à la hauteur souhaitée par rapport à la position d'un point en XY
        /// </summary>
        /// <param name="dX">Coordonnées X du point</param>
        /// <param name="dY">Coordonnées Y du point</param>
        /// <param name="dHauteurDesiree">Hauteur souhaitée</param>
        /// <param name="dAngleVert">Angle à prendre pour être à la hauteur souhaitée</param>
        /// <returns>Retourne TRUE si le calcul a pu être effectué, FALSE sinon</returns>
        public static bool CalculerAngleVerticalPourAtteindrePoint_Disto3D(double dX, double dY, double dHauteurDesiree, out double dAngleVert)
        {
            //Récupère la position de la station = Origine du repère Leica
            double dXStation = 0.0;
            double dYStation = 0.0;
            double dZStation = 0.0;
            // Only the real station position is needed here; the orientation plays no part in the
            // vertical angle.
            FormPrincipale.PontTalteNex.GetPositionStation3D_Reelle(ref dXStation, ref dYStation, ref dZStation);

            double dDistancePositions = Math.Sqrt((dX - dXStation) * (dX - dXStation) + (dY - dYStation) * (dY - dYStation));

            // 90 means level. The angle counts from straight up, so a target above the station
            // gives less than 90 and one below gives more. Within 1 mm of horizontal distance,
            // false is returned and this 90 stays in degrees, unconverted.
            dAngleVert = 90.0;
            if (dDistancePositions >= 0.001)
            {
                // Example: station height 1, target height 4 and horizontal distance 3 give
                // atan(3/3) = 45, so the angle is 90 - 45 = 45 before unit conversion.
                double dAnglePre = Math.Atan(Math.Abs(dHauteurDesiree - dZStation) / dDistancePositions) * 180.0 / Math.PI;
                dAnglePre = Math.Abs(dAnglePre);

                if (dHauteurDesiree >= dZStation)
                    dAngleVert = 90.0 - dAnglePre;
                else
                    dAngleVert = 90.0 + dAnglePre;

                //Modif unité
                dAngleVert = Unites.Convertir(dAngleVert, VizaPont.enumTypeUnite.ANGLE, VizaPont.enumUnite.DEGRE, UniteAngle);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Calcul l'angle horizontal à prendre pour viser une position 2D d'un point en XY
        /// </summary>
        /// <param name="dX">Coordonnées X du point</param>
        /// <param name="dY">Coordonnées Y du point</param>
        /// <param name="dAngleHoriz">Angle horizontal à prendre pour être dans la direction de la position 2D</param>
        public static void CalculerAngleHorizontalSuivantPosition2D_Disto3D(double dX, double dY, out double dAngleHoriz)
        {
            // The result is in UniteAngle. Before conversion it is brought into [0, 360) after
            // subtracting the orientation: bearing 30 with orientation 50 gives -20, which wraps
            // to 340.
            dAngleHoriz = 0.0;

            //Récupère la position et l'orientation de la station = Origine du repère Leica
            double dXStation = 0.0;
            double dYStation = 0.0;
            double dZStation = 0.0;
            double dOrientationStation = 0.0;
            // The orientation comes from the calculated station pose, while the offset below is
            // taken from the real station position.
            FormPrincipale.PontTalteNex.GetPositionStation3D_Calculee(ref dXStation, ref dYStation, ref dZStation, ref dOrientationStation);

            double dXRes = 0.0;
            double dYRes = 0.0;
            double dZRes = 0.0;
            FormPrincipale.PontTalteNex.GetPositionStation3D_Reelle(ref dXRes, ref dYRes, ref dZRes);

            // Bearing runs clockwise from +Y toward +X, in degrees. Offsets (1,1) give 45, (1,-1)
            // give 135, (-1,-1) give 225 and (-1,1) give 315. Atan covers only one quadrant, so
            // the sign tests below pick the right one.
            double dXTrans = dX - dXRes;
            double dYTrans = dY - dYRes;
            // Under 1 mm of Y offset the atan division is skipped. The point then lies at 90
            // (positive X) or 270 (negative X), and a point within 1 mm on both axes gives 0.
            if (Math.Abs(dYTrans) < 0.001)
            {
                if (Math.Abs(dXTrans) < 0.001)
                    dAngleHoriz = 0.0;
                else if (dXTrans > 0.0)
                    dAngleHoriz = 90.0;
                else
                    dAngleHoriz = 270.0;
            }
            else
            {
                dAngleHoriz = Math.Atan(dXTrans / dYTrans) * 180.0 / Math.PI;
                dAngleHoriz = Math.Abs(dAngleHoriz);

                if (dYTrans > 0.0)
                {
                    if (dXTrans < 0.0)
                        dAngleHoriz = 360.0 - dAngleHoriz;
                }
                else
                {
                    if (dXTrans < 0.0)
                        dAngleHoriz = 180.0 + dAngleHoriz;
                    else
                        dAngleHoriz = 180.0 - dAngleHoriz;
                }
            }

            //on tient compte de l'orientation de la station
            dAngleHoriz = dAngleHoriz - dOrientationStation;

            //on se ramène dans l'intervalle 0-360
            dAngleHoriz = dAngleHoriz - 360.0 * Math.Floor(dAngleHoriz / 360.0);

            //Modif unité
            dAngleHoriz = Unites.Convertir(dAngleHoriz, VizaPont.enumTypeUnite.ANGLE, VizaPont.enumUnite.DEGRE, UniteAngle);
        }

    }
}
