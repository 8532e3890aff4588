using System;
using System.Windows.Forms;

namespace VizaLien
{
    // -----------

    /// <summary>
    /// La couche .NET de VizEdit
    /// Définit des types utilisés par les dlls managées .NET 
    /// pour piloter des dlls C++ non gérées classiques.
    /// </summary>
    public class VizEditPont
    {
        #region ====== DECLARATIONS ======

        /// <summary>
        /// Contexte applicatif pour le code retour - correspond au te_ModuleVizaObject_Context
        /// </summary>
        public enum enumUnite:Int32
        {
            /// <summary>
            /// Length units take 0 to 4 in declaration order.
            /// </summary>
            METRE = 0,
            CENTIMETRE,
            MILLIMETRE,
            PIED,
            POUCE,
            /// <summary>
            /// Angle units restart at 0, so DEGRE equals METRE, RADIAN equals CENTIMETRE and GRADE
            /// equals MILLIMETRE. A value names a unit only together with its enumTypeUnite. A
            /// switch cannot list both METRE and DEGRE as case labels because they are the same
            /// constant, and ToString on such a value may return either name.
            /// </summary>
            DEGRE = 0,
            RADIAN,
            GRADE   // = GON
        };

        public enum enumTypeUnite:Int32
        {
            /// <summary>
            /// Implicit values 0 to 3 by position.
            /// </summary>
            LONGUEUR = 0,
            SURFACE,
            VOLUME,
            ANGLE
        };

        /// <summary>
        /// types d'alertes en retour qui peuvent être remontées par la dll VizEdit grace à CallBackVizEdit
        /// Indispensable que les types VIZEDIT_ALERTE_xxx correspondent à ^l'enum VizEdit enumAlerte de la dll
        /// </summary>
        public enum enumAlerteGeneric:Int32
        {
            /// <summary>
            /// Values start at 1, so 0 is not a member. Later names take their value by position,
            /// so a new alert must be appended to stay aligned with the native enumAlerte.
            /// </summary>
            CARTOUCHE_OUVERT = 1,
            EQUIP_OUVERT,
            MAJ_ELEM_GRAPH_TEXTE                    // obsolete
        };

        /// <summary>
        /// Description textuelle d'un bouton de la souris.
        /// </summary>
        public enum enumMouseButton:Int32
        {
            /// <summary>
            /// Values 0 to 3 by position, narrowed to Int16 by ToucheSouris.
            /// </summary>
            DOWN = 0,
            UP,
            UP_DOUBLE_CLICK,
            ANNULE_UP
        };

        /// <summary>
        /// Identifie les tyoes des elements graphiques positionnable en mode souris
        /// Attention : doit correspondre à l'enum VizEdit::enumElementGraphique de VizEdit
        /// </summary>
        public enum enumElementGraphique:Int32
        {
            /// <summary>
            /// Codes follow declaration order from AUCUN = 0 to MULTI_ARC = 11. Inserting a member
            /// shifts every later code away from VizEdit::enumElementGraphique.
            /// </summary>
            AUCUN = 0,
            SEGMENT,
            ARC,
            RECT,
            CERCLE,
            ELLIPSE,
            IMAGE,
            TEXTE,
            CADRE_PAGE,
            CADRE_VUE,
            MULTI_SEGMENT,
            MULTI_ARC
        };

        // index operations de transfo des equipements - attention a garder cohérent avec VizEdit::enumTransformationEquipement
        public enum enumTransformationEquipement:Int32 
        {
            /// <summary>
            /// Explicit values, with AUCUN as the only negative code.
            /// </summary>
            AUCUN = -1,
            TRANSLATION = 0,
            ROTATION = 1,
            HOMOTHETIE = 2,
            HOMOTHETIE_PROPORTIONNELLE = 3
        };


        public enum enumModeMajVues:Int32
        {
            /// <summary>
            /// Explicit values 0 to 2, sent to the native side as Int16 by MAJToutesVues.
            /// </summary>
            UPDATE = 0,
            UPDATE_WITH_NOSELECT = 1,
            UPDATE_WITH_MODIF = 2
        }

        /// <summary>
        /// Type de tree utilisé pour la tree vizedit de .NET - index Bitmaps
        /// </summary>
        // Si c'est modifié, mettre à jour Viza-Dévelopeur/GererCartouches : VizEditVolantTree.BITMAP_xxx et... VizaModuleCartouche.__CFACT_CLASSE
        // et fichier Volant.bmp + déclarations c++ ...
        public enum enumTypeObjetTreeVizEdit:Int32
        {
            /// <summary>
            /// Each value is a bitmap index assigned by position, from 0 for TREE_ROOT_CARTOUCHE to
            /// 10 for TREE_CATEGORIE_EQUIPEMENT. Reordering changes which image each node type
            /// shows.
            /// </summary>
            TREE_ROOT_CARTOUCHE = 0,
            TREE_CARTOUCHE,
            TREE_ROOT_EQUIPEMENT,
            TREE_MODE_IMPLANTATION_EQUIP,
            TREE_EQUIPEMENT,
            TREE_ROOT_DONNEES,
            TREE_GROUPE_DONNEES,
            TREE_DONNEES,
            TREE_ROOT_EXCEL,
            TREE_MODELE_EXCEL,
            TREE_CATEGORIE_EQUIPEMENT
        }


        // fonction callBack de VizEdit pour communiquer avec l'appli .Net
        public delegate Int32 CallBackDelegateShortAndString(Int16 A_0, String A_1, String A_2);
        /// <summary>
        /// Static, so one callback is shared by every VizEditPont instance and each assignment
        /// replaces the previous one. It stays null until the application sets it, and the static
        /// field keeps the assigned delegate reachable.
        /// </summary>
        public static CallBackDelegateShortAndString M_VE_pDelegateCourant = null;

        #endregion

        #region ====== INITIALISATION ======

        /// <summary>
            /// retourne la couleur de fond à utiliser pour afficher des Vues (fond blanc, ou cartouche gris)
            /// </summary>
            /// <param name="bCartouche"></param>
            /// <returns></returns>
        public uint GetBackgroundColor(bool bCartouche)
        {
            // Both colours have equal red, green and blue bytes (FF or AA) and a zero top byte.
            // They therefore read the same whether the receiver packs them as 0xRRGGBB or as
            // 0xBBGGRR.
            if (bCartouche == false)                        return 0xFFFFFF;  // blanc
            else                                            return 0xAAAAAA;  // cartouche, gris clair
        }

        // Toutes les infos sont stockées sur toutes les vues via un poiteur vers une structure globale unique
        // Le nombre de vues simultanées n'est pas prévu d'être limité

        #endregion

        #region ======== DIALOGS USER

        // On passe cette méthode par ici, c'est plus pratique que de devoir exposer une dll de plus aux applis non natives
        public void DialogDescriptions()
        {
            // Static native call with no view reference; it uses no state of this VizEditPont
            // instance.
            VizEditNatif._VE_DialogDescriptions();
        }

        public void DialogNomsPiecesNiveaux()
        {
            VizEditNatif._VE_DialogNomsPiecesNiveaux();
        }

        public void DialogCatalogueOuvertures()
        {
            VizEditNatif._VE_DialogCatalogueOuvertures();
        }

        #endregion

        // -----------------------------------------------------------------

        #region ======== CARTOUCHES ======

        #region parametrage du layout et du cartouche

        /// <summary>
        /// Restaure les parametres standards dans le module cartouche
        /// </summary>
        /// <param name="bEquipements"></param>
        /// <param name="bDonneesGenerales"></param>
        /// <param name="bDonneesProjet"></param>
        /// <param name="bDescriptions"></param>
        /// <param name="bCartouches"></param>
        /// <param name="bExcel"></param>
        /// <param name="bExportMiao"></param>
        /// <returns></returns>
        public bool ConfigParDefaut(bool bEquipements, bool bDonneesGenerales, bool bDonneesProjet, bool bDescriptions, bool bCartouches, bool bExcel, bool bExportMiao)
        {
            bool bOut;
            bOut = VizEditNatif._VE_ConfigParDefaut(bEquipements, bDonneesGenerales, bDonneesProjet, bDescriptions, bCartouches, bExcel, bExportMiao);
            // GC.KeepAlive keeps this instance reachable until the native call has returned. The
            // result is stored first, so the call has completed before KeepAlive runs.
            GC.KeepAlive(this);
            return bOut;
        }

        /// <summary>
        /// Remplit le cartouche courant avec des valeurs prises au hasard dans le plan, afin de pouvoir imprimer quelque chose pour visualiser ce qui sera pris en compte par de vraies instructions FACT. 
        /// Cette fonction met aussi à jour la vue cartouche courante (double "appel")
        /// </summary>
        /// <param name="bDonneesProjet"></param>
        public void PrevisulaliserLesDonnees(bool bDonneesProjet)
        {
            VizEditNatif._VE_PrevisulaliserLesDonnees(bDonneesProjet);
        }

        #endregion

        // -----------------------------------------------------------------

        #region gestion des vues (création/destruction)

        /// <summary>
        /// Enregistre la vue (update des listings, expression FACT si besoin)
        /// Retourne si l'opération a bien validée (si le texte FACT est conforme aux règles syntaxiques)
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <returns></returns>
        public bool EnregistrerVue(IntPtr refVueVizEdit)
        {
            bool bOut;
            // IntPtr.ToInt32 throws OverflowException when the pointer does not fit in 32 bits,
            // which can happen in a 64-bit process. The native side receives a view only as this
            // 32-bit value, and every view method below converts it the same way.
            bOut = VizEditNatif._VE_EnregistrerVue(refVueVizEdit.ToInt32());
            GC.KeepAlive(this);
            return bOut;
        }

        /// <summary>
        /// Retourne si la vue a été modifiée (undo pas encore fait)
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <returns></returns>
        public bool VueEstModifiee(IntPtr refVueVizEdit)
        {
            bool bOut;
            bOut = VizEditNatif._VE_VueEstModifiee(refVueVizEdit.ToInt32());
            GC.KeepAlive(this);
            return bOut;
        }

        /// <summary>
        /// Utilise par défaut l'entree refVue de VizaEquipState pour determiner si la vue passée en parametre doit être rafraichie, et quelle vue devra être mise à jour (si les "numériques" sont liés)
        /// Il faut mettre à jour le structState avec SaveCurrentState (à utiliser à la sortie de chaque fonction qui a du effectuer le traitement d'un evenement GUI)
        /// Ne retourne pas de code Erreur pour le moment
        /// </summary>
        /// <param name="refVue"></param>
        public void ActiverVue(IntPtr refVue)
        {
            // No result comes back, so a failed activation is not reported to the caller.
            VizEditNatif._VE_ActiverVue(refVue.ToInt32());
        }

        // ----

        /// <summary>
        /// Détruit la vue en mémoire
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        public void DetruireVue(IntPtr refVueVizEdit)
        {
            VizEditNatif._VE_DetruireVue(refVueVizEdit.ToInt32());
        }

        #endregion

        #region fonctionnement directe de VizEdit (pas Win32)

        /// <summary>
        /// Déclenche une mise à jour de la vue spécifiée
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        public void Dessiner(IntPtr refVueVizEdit)
        {
            VizEditNatif._VE_Dessiner(refVueVizEdit.ToInt32());
        }

        /// <summary>
        /// Indique à VizEdit que la taille de la surface de dessin a changé
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <param name="liDx"></param>
        /// <param name="liDy"></param>
        /// <param name="bOnResize"></param>
        /// <returns></returns>
        public bool Dimensionner(IntPtr refVueVizEdit, Int32 liDx, Int32 liDy, bool bOnResize)
        {
            bool bOut;
            // liDx and liDy go to the native side unchanged, with no check here for zero or
            // negative sizes.
            bOut = VizEditNatif._VE_Dimensionner(refVueVizEdit.ToInt32(), liDx, liDy, bOnResize);
            GC.KeepAlive(this);
            return bOut;
        }

        /// <summary>
        /// Indique à VizEdit qu'une touche de clavier a été pressée
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <param name="liChar"></param>
        /// <param name="bDown"></param>
        /// <returns></returns>
        public bool ToucheClavier(IntPtr refVueVizEdit, Int32 liChar, bool bDown)
        {
            bool bOut;
            // liChar is forwarded as received; bDown distinguishes a key press from a key release
            // in the same call.
            bOut = VizEditNatif._VE_ToucheClavier(refVueVizEdit.ToInt32(), liChar, bDown);
            GC.KeepAlive(this);
            return bOut;
        }

        /// <summary>
        /// Indique à VizEdit qu'une touche de la souris a été pressée (bouton up ou down)
        /// Si la touche fonctionnelle est junction (ajout d'un point), VizEdit fait différent :
        ///		* si le bouton pressé est le bouton 'UP', on crée un nouveau point qqpart (à l'endroit ou le curseur est)
        ///	    * si le bouton pressé est le bouton DOWN on crée une jonction qui sera creee aux coordonnees du point precedent entree
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <param name="bGauche"></param>
        /// <param name="enumMouseButton"></param>
        /// <param name="liX"></param>
        /// <param name="liY"></param>
        /// <returns></returns>
        public bool ToucheSouris(IntPtr refVueVizEdit, bool bGauche, enumMouseButton enumMouseButton, Int32 liX, Int32 liY)
        {
            bool bOut;
            // The enum is narrowed to Int16 for the native call. DOWN to ANNULE_UP are 0 to 3, so
            // the narrowing loses nothing.
            bOut = VizEditNatif._VE_ToucheSouris(refVueVizEdit.ToInt32(), bGauche, (Int16)enumMouseButton, liX, liY);
            GC.KeepAlive(this);
            return bOut;
        }

        /// <summary>
        /// Indique à VizEdit que la souris a changé de position (curseur draggé)
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <param name="liX"></param>
        /// <param name="liY"></param>
        /// <returns></returns>
        public bool MouvementSouris(IntPtr refVueVizEdit, Int32 liX, Int32 liY)
        {
            bool bOut;
            // Coordinates are forwarded as received, in the same Int32 form as ToucheSouris.
            bOut = VizEditNatif._VE_MouvementSouris(refVueVizEdit.ToInt32(), liX, liY);
            GC.KeepAlive(this);
            return bOut;
        }

        /// <summary>
        /// Indique à VizEdit que la roulette de la souris a fait x crans (sens positif ou negatif avec signe du delta)
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <param name="liDelta"></param>
        /// <param name="liX"></param>
        /// <param name="liY"></param>
        /// <returns></returns>
        public bool RouletteSouris(IntPtr refVueVizEdit, Int32 liDelta, Int32 liX, Int32 liY)
        {
            bool bOut;
            // The sign of liDelta carries the wheel direction and is passed through untouched.
            bOut = VizEditNatif._VE_RouletteSouris(refVueVizEdit.ToInt32(), liDelta, liX, liY);
            GC.KeepAlive(this);
            return bOut;
        }

        /// <summary>
        /// Zoom de la vue demandée pour voir tout le graphique (bZoomAll dans le state courant)
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <returns></returns>
        public bool ZoomTout(IntPtr refVueVizEdit)
        {
            bool bOut;
            bOut = VizEditNatif._VE_ZoomTout(refVueVizEdit.ToInt32());
            GC.KeepAlive(this);
            return bOut;
        }

        /// <summary>
        /// Retourne le code du point chaud sous les coordonnees specifiees ou 0 si aucun
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <param name="liX"></param>
        /// <param name="liY"></param>
        /// <returns></returns>
        public int EstSurPointChaud(IntPtr refVueVizEdit, Int32 liX, Int32 liY)
        {
            int iOut;
            iOut = VizEditNatif._VE_EstSurPointChaud(refVueVizEdit.ToInt32(), liX, liY);
            GC.KeepAlive(this);
            return iOut;
        }

        /// <summary>
        /// Force la mise à jour de la vue à traiter dans son structState correspondant (utile si un evenement a été traité avec un struct 'local' à la fonction explicite traitant l'event
        /// D'ou l'intéret de passer le param bNoSelection à TRUE si on a changé localement le modeSouris_state, sinon propager entre vues en place.
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <param name="bNoSelection"></param>
        public void MAJVue(IntPtr refVueVizEdit, bool bNoSelection)
        {
            VizEditNatif._VE_MAJVue(refVueVizEdit.ToInt32(), bNoSelection);
        }

        // Fonction de mise a jour des vues VizEdit
        public void MAJToutesVues(enumModeMajVues enumMajVues)
        {
            // Narrowed to Int16; the defined modes are 0, 1 and 2.
            VizEditNatif._VE_MAJToutesVues((Int16)enumMajVues);
        }

        #endregion

        #region souris/editeurs

        /// <summary>
        /// modifie le mode souris pour les vues editées par la SEULE appli (en mono thread donc)
        /// Evidemment les modes ont le même sens pour toutes les vues
        /// </summary>
        /// <param name="siMode"></param>
        public void SetModeSouris(Int16 siMode)
        {
            // Takes a raw Int16 rather than an enum, and no view reference is passed, so the mode
            // applies to all views at once.
            VizEditNatif._VE_SetModeSouris(siMode);
        }

        /// <summary>
        /// Retourne le dernier mode souris sauvegardé pour étre restauré à l'ineterrogation suivante de l'appli 
        /// </summary>
        /// <returns></returns>
        public Int16 GetModeSouris()
        {
            Int16 iOut;
            // Returns the raw Int16 mode code unchanged, in the same form SetModeSouris accepts.
            iOut = VizEditNatif._VE_GetModeSouris();
            GC.KeepAlive(this);
            return iOut;
        }

        /// <summary>
        /// Retourne le type d'element actuellement selectionné pour les contextes graphique boutons visu ou hand/flux
        /// Sert aussi à déterminer vue l'elt dessiné en cours de fabrication
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <returns></returns>
        public enumElementGraphique ElementSelectionne(IntPtr refVueVizEdit)
        {
            Int16 iOut;
            iOut = VizEditNatif._VE_ElementSelectionne(refVueVizEdit.ToInt32());
            GC.KeepAlive(this);
            // The Int16 from the native side is cast without a range check, so a code outside 0 to
            // 11 becomes an unnamed enumElementGraphique value rather than an error.
            return (enumElementGraphique)iOut;
        }

        /// <summary>
        /// retourne si la trame magnetique est active
        /// </summary>
        /// <returns></returns>
        public bool TrameMagnetiqueEstActive()
        {
            bool bOut;
            bOut = VizEditNatif._VE_TrameMagnetiqueEstActive();
            GC.KeepAlive(this);
            return bOut;
        }

        /// <summary>
        /// active ou desactive le mode magnétique
        /// </summary>
        /// <param name="bActive"></param>
        public void ActiverTrameMagnetique(bool bActive)
        {
            VizEditNatif._VE_ActiverTrameMagnetique(bActive);
        }

        #endregion

        #region graphique

        // Retourne le mode de la vue (utile dans l'appli pour savoir si on est en mode selection ou pas
        // Deplacé dans VizEquip
        public enumElementGraphique ModeModifGraphiqueCourant(IntPtr refVueVizEdit)
        {
            Int16 iOut;
            iOut = VizEditNatif._VE_ModeModifGraphiqueCourant(refVueVizEdit.ToInt32());
            GC.KeepAlive(this);
            // Same unchecked cast as ElementSelectionne: an unknown code becomes an unnamed enum
            // value.
            return (enumElementGraphique)iOut;
        }

        /// <summary>
        /// Changement explicite du mode de creation de nouveaux elements graphiques
        /// Déplacé dans VizEquip
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <param name="enumModifGraphiqueEquipement"></param>
        public void ChangerModeModifGraphique(IntPtr refVueVizEdit, enumElementGraphique enumModifGraphiqueEquipement)
        {
            // Narrowed to Int16; the defined codes 0 to 11 fit without loss.
            VizEditNatif._VE_ChangerModeModifGraphique(refVueVizEdit.ToInt32(), (Int16)enumModifGraphiqueEquipement);
        }

        /// <summary>
        /// Delete all items in current selection for specified view
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        public bool SupprimerSelection(IntPtr refVueVizEdit)
        {
            bool bDo;
            // The native result is returned as is; the caller decides what to do when nothing was
            // deleted.
            bDo = VizEditNatif._VE_SupprimerSelection(refVueVizEdit.ToInt32());
            GC.KeepAlive(this);
            return bDo;
        }

        /// <summary>
        /// méthode provisoire pour pouvoir contraindre le dessin à la main avec une dimension connue
        /// Rien si la sélection ne comprend pas 1 seul elt dessinable de type rect, Segment ou image ...
        /// 
        /// V=1.02c; attention d'appeler d'abord refVue.MAJStateViewFromVizEditState() si on vient juste de dessiner un truc et pas rafraichi depuis (la présence d'une selection après ne change pas MAJDirtyFlag de la view, sinon ça le ferait)
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <param name="dDimX"></param>
        public void SetSelectionGraphiqueDimX(IntPtr refVueVizEdit, double dDimX)
        {
            // One native call carries both axes. -1 fills the Y slot here, so only the X dimension
            // is supplied.
            VizEditNatif._VE_SetSelectionGraphiqueDim(refVueVizEdit.ToInt32(), dDimX, -1);
        }

        /// <summary>
        /// méthode provisoire pour pouvoir contraindre le dessin à la main avec une dimension connue
        /// Rien si la sélection ne comprend pas 1 seul elt dessinable de type rect, Segment ou image ...
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <param name="dDimY"></param>
        public void SetSelectionGraphiqueDimY(IntPtr refVueVizEdit, double dDimY)
        {
            // Mirror of SetSelectionGraphiqueDimX: -1 fills the X slot, so only the Y dimension is
            // supplied.
            VizEditNatif._VE_SetSelectionGraphiqueDim(refVueVizEdit.ToInt32(), -1, dDimY);
        }

        /// <summary>
        /// Récupère la couleur utilisée dans la selection
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <returns></returns>
        public UInt32 GetSelectionColor(IntPtr refVueVizEdit)
        {
            UInt32 iOut;
            iOut = VizEditNatif._VE_GetSelectionColor(refVueVizEdit.ToInt32());
            GC.KeepAlive(this);
            return iOut;
        }

        /// <summary>
        /// modifie la couleur des elts de la selection
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <param name="color"></param>
        public void SetSelectionColor(IntPtr refVueVizEdit, UInt32 color)
        {
            // The colour is passed as a raw UInt32 with no conversion, in the same form
            // GetSelectionColor returns.
            VizEditNatif._VE_SetSelectionColor(refVueVizEdit.ToInt32(), color);
        }

        /// <summary>
        /// Récupère l'épaisseur utilisée par le premier elt de la selection
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <returns></returns>
        public Int32 GetSelectionThicknessLine(IntPtr refVueVizEdit)
        {
            Int32 iOut;
            iOut = VizEditNatif._VE_GetSelectionThicknessLine(refVueVizEdit.ToInt32());
            GC.KeepAlive(this);
            return iOut;
        }

        /// <summary>
        /// modifie l'épaisseur utilisée dans la selection
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <param name="iThick"></param>
        public void SetSelectionThicknessLine(IntPtr refVueVizEdit, Int32 iThick)
        {
            VizEditNatif._VE_SetSelectionThicknessLine(refVueVizEdit.ToInt32(), iThick);
        }

        /// <summary>
        /// Récupère le style de ligne utilisé dans la selection
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <returns></returns>
        public Int32 GetSelectionStyleLine(IntPtr refVueVizEdit)
        {
            Int32 iOut;
            iOut = VizEditNatif._VE_GetSelectionStyleLine(refVueVizEdit.ToInt32());
            GC.KeepAlive(this);
            return iOut;
        }

        /// <summary>
        /// modifie le style de ligne de la selection
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <param name="iStyle"></param>
        public void SetSelectionStyleLine(IntPtr refVueVizEdit, Int32 iStyle)
        {
            VizEditNatif._VE_SetSelectionStyleLine(refVueVizEdit.ToInt32(), iStyle);
        }

        /// <summary>
        /// Récupère la hauteur du texte sélectionné
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <returns></returns>
        public double GetSelectionTextHeight(IntPtr refVueVizEdit)
        {
            double dOut;
            dOut = VizEditNatif._VE_GetSelectionTextHeight(refVueVizEdit.ToInt32());
            GC.KeepAlive(this);
            return dOut;
        }
        /// <summary>
        /// modifie la hauteur du texte de la selection
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <param name="dHeight"></param>
        public void SetSelectionTextHeight(IntPtr refVueVizEdit, double dHeight)
        {
            VizEditNatif._VE_SetSelectionTextHeight(refVueVizEdit.ToInt32(), dHeight);
        }

        /// <summary>
        /// Récupère le mode de remplissage (surface pleine ou pas) utilisé dans la selection
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <returns></returns>
        public Int32 GetSelectionRemplissage(IntPtr refVueVizEdit)
        {
            Int32 iOut;
            iOut = VizEditNatif._VE_GetSelectionRemplissage(refVueVizEdit.ToInt32());
            GC.KeepAlive(this);
            return iOut;
        }

        /// <summary>
        /// Modifie le mode remplissage de la selection
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <param name="iMode"></param>
        public void SetSelectionRemplissage(IntPtr refVueVizEdit, Int32 iMode)
        {
            VizEditNatif._VE_SetSelectionRemplissage(refVueVizEdit.ToInt32(), iMode);
        }

        // ---- textes

        /// <summary>
        /// retourne si la selection comprend du texte qui est en gras
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <returns></returns>
        public bool GetSelectionBold(IntPtr refVueVizEdit)
        {
            bool bOut;
            bOut = VizEditNatif._VE_GetSelectionBold(refVueVizEdit.ToInt32());
            GC.KeepAlive(this);
            return bOut;
        }

        /// <summary>
        /// Inverse le mode bold de tout le texte de la selection
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        public void InverseSelectionBold(IntPtr refVueVizEdit)
        {
            // Toggles rather than sets. Calling it twice restores the previous bold state, so
            // callers wanting a fixed state should check GetSelectionBold first.
            VizEditNatif._VE_InverseSelectionBold(refVueVizEdit.ToInt32());
        }

        /// <summary>
        /// retourne si la selection comprend du texte en italique
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <returns></returns>
        public bool GetSelectionItalic(IntPtr refVueVizEdit)
        {
            bool bOut;
            bOut = VizEditNatif._VE_GetSelectionItalic(refVueVizEdit.ToInt32());
            GC.KeepAlive(this);
            return bOut;
        }

        /// <summary>
        /// Inverse le mode italic de tout le texte de la selection
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        public void InverseSelectionItalic(IntPtr refVueVizEdit)
        {
            // Toggles like InverseSelectionBold. Two calls restore the previous italic state.
            VizEditNatif._VE_InverseSelectionItalic(refVueVizEdit.ToInt32());
        }

        /// <summary>
        /// retourne le type d'alignement horizontal du premier text element selectionné
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <returns></returns>
        public Int32 GetSelectionAlign(IntPtr refVueVizEdit)
        {
            Int32 iOut;
            iOut = VizEditNatif._VE_GetSelectionAlign(refVueVizEdit.ToInt32());
            GC.KeepAlive(this);
            return iOut;
        }

        /// <summary>
        /// changement du type d'alignement horizontal de tout le texte de la selection
        /// </summary>
        /// <param name="refVueVizEdit"></param>
        /// <param name="iPos"></param>
        public void SetSelectionAlign(IntPtr refVueVizEdit, Int32 iPos)
        {
            VizEditNatif._VE_SetSelectionAlign(refVueVizEdit.ToInt32(), iPos);
        }

        #endregion

        #region cartouche
        /// <summary>
        /// Retourne si le mode paysage est actif
        /// </summary>
        /// <param name="refVueCartoucheVizEdit"></param>
        /// <returns></returns>
        public bool ModePaysageEstActif(IntPtr refVueCartoucheVizEdit)
        {
            bool bOut;
            bOut = VizEditNatif._VE_ModePaysageEstActif(refVueCartoucheVizEdit.ToInt32());
            GC.KeepAlive(this);
            return bOut;
        }

        /// <summary>
        /// Déclenche le basculement ou non en mode paysage si le contenu de la Toplevel courante est un cartouche.
        /// </summary>
        /// <param name="refVueCartoucheVizEdit"></param>
        /// <param name="bPaysage"></param>
        public void ActiverModePaysage(IntPtr refVueCartoucheVizEdit, bool bPaysage)
        {
            // The requested orientation is passed as a flag; the method does not compare it with
            // ModePaysageEstActif first.
            VizEditNatif._VE_ActiverModePaysage(refVueCartoucheVizEdit.ToInt32(), bPaysage);
        }

        /// <summary>
        /// Retourne si le mode A3 est actif
        /// </summary>
        /// <param name="refVueCartoucheVizEdit"></param>
        /// <returns></returns>
        public bool ModeA3EstActif(IntPtr refVueCartoucheVizEdit)
        {
            bool bOut;
            bOut = VizEditNatif._VE_ModeA3EstActif(refVueCartoucheVizEdit.ToInt32());
            GC.KeepAlive(this);
            return bOut;
        }

        /// <summary>
        /// Activation du mode A3 pour le cartouche.
        /// </summary>
        /// <param name="refVueCartoucheVizEdit"></param>
        /// <param name="bA3"></param>
        public void ActiverModeA3(IntPtr refVueCartoucheVizEdit, bool bA3)
        {
            // Passed as a flag like ActiverModePaysage, with no comparison against ModeA3EstActif.
            VizEditNatif._VE_ActiverModeA3(refVueCartoucheVizEdit.ToInt32(), bA3);
        }

        /// <summary>
        /// Retourne si le cadre de page du cartouche courant est dessiné.
        /// </summary>
        /// <param name="refVueCartoucheVizEdit"></param>
        public bool CadrePageEstDessine(IntPtr refVueCartoucheVizEdit)
        {
            bool bOut;
            bOut = VizEditNatif._VE_CadrePageEstDessine(refVueCartoucheVizEdit.ToInt32());
            GC.KeepAlive(this);
            return bOut;
        }

        // ---

        // remplace une par une les images référencées par les images de la sélection
        public void ChangerImageSelection(IntPtr refVueCartoucheVizEdit)
        {
            VizEditNatif._VE_ChangerImageSelection(refVueCartoucheVizEdit.ToInt32());
        }

        #endregion

        #region equipements

        // ----- fonctionnalités équipement ------------

        /// <summary>
        /// Symétrie de l'équipement selon X ou Y
        /// Déplacé dans VizEquip
        /// </summary>
        /// <param name="refVueEquipementVizEdit"></param>
        /// <param name="bSelonX"></param>
        public void Symetrie(IntPtr refVueEquipementVizEdit, bool bSelonX)
        {
            // bSelonX picks the axis. The same call with false mirrors along Y.
            VizEditNatif._VE_Symetrie(refVueEquipementVizEdit.ToInt32(), bSelonX);
        }

        /// <summary>
        /// Radio bouton jaune
        /// Déplacé dans VizEquip
        /// </summary>
        /// <param name="refVueEquipementVizEdit"></param>
        /// <returns></returns>
        public enumTransformationEquipement ModeTransformationCourant(IntPtr refVueEquipementVizEdit)
        {
            Int16 iOut;
            iOut = VizEditNatif._VE_ModeTransformationCourant(refVueEquipementVizEdit.ToInt32());
            GC.KeepAlive(this);
            // -1 from the native side becomes AUCUN. Other codes outside -1 to 3 are kept as
            // unnamed values with no check.
            return (enumTransformationEquipement)iOut;
        }

        /// <summary>
        /// radio bouton jaune
        /// </summary>
        /// <param name="refVueEquipementVizEdit"></param>
        /// <param name="enumTransfoEquipement"></param>
        public void ChangerModeTransformation(IntPtr refVueEquipementVizEdit, enumTransformationEquipement enumTransfoEquipement)
        {
            // The cast to Int16 keeps -1 for AUCUN, so the native side receives the same negative
            // code.
            VizEditNatif._VE_ChangerModeTransformation(refVueEquipementVizEdit.ToInt32(), (Int16)enumTransfoEquipement);
        }

        #endregion

        #endregion

        #region ====== INITIALISATION, VUES ET CONFIGURATION ======

        /// <summary>
        /// Enregistre la fenêtre de l'appli et la callback générique de VizEdit
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="cbGeneric"></param>
        public void SetInitialisation(IntPtr handle, CallBackDelegateShortAndString cbGeneric)
        {
            // The static slot keeps the delegate reachable while the native side holds it.
            M_VE_pDelegateCourant = cbGeneric;
            VizEditNatif._VE_SetInitialisation(handle.ToInt32(), cbGeneric);
        }

        /// <summary>
        /// Crée une vue cartouche ou équipement sur la fenêtre, pour le fichier donné
        /// </summary>
        public IntPtr NouvelleVue(bool bCartouche, IntPtr handle, string strFichier)
        {
            IntPtr refVue = new IntPtr(VizEditNatif._VE_NouvelleVue(bCartouche, handle.ToInt32(), strFichier));
            GC.KeepAlive(this);
            return refVue;
        }

        /// <summary>
        /// Convertit des coordonnées écran de la vue en coordonnées du dessin
        /// </summary>
        public void ConvertCoodinates(IntPtr refVueVizEdit, Int32 liX, Int32 liY, ref double dX, ref double dY)
        {
            VizEditNatif._VE_ConvertCoodinates(refVueVizEdit.ToInt32(), liX, liY, ref dX, ref dY);
        }

        /// <summary>
        /// Texte d'aide du mode de création graphique courant (barre de statut)
        /// </summary>
        public string TexteModifGraphiqueCourant(IntPtr refVueVizEdit)
        {
            string strOut = Module1.TransformeChaine(VizEditNatif._VE_TexteModifGraphiqueCourant(refVueVizEdit.ToInt32()));
            GC.KeepAlive(this);
            return strOut;
        }

        public string GetSelectionFont(IntPtr refVueVizEdit)
        {
            string strOut = Module1.TransformeChaine(VizEditNatif._VE_GetSelectionFont(refVueVizEdit.ToInt32()));
            GC.KeepAlive(this);
            return strOut;
        }

        public void SetSelectionFont(IntPtr refVueVizEdit, string strFont)
        {
            VizEditNatif._VE_SetSelectionFont(refVueVizEdit.ToInt32(), strFont);
        }

        public string GetSelectionText(IntPtr refVueVizEdit)
        {
            string strOut = Module1.TransformeChaine(VizEditNatif._VE_GetSelectionText(refVueVizEdit.ToInt32()));
            GC.KeepAlive(this);
            return strOut;
        }

        public void SetSelectionText(IntPtr refVueVizEdit, string strTexte)
        {
            VizEditNatif._VE_SetSelectionText(refVueVizEdit.ToInt32(), strTexte);
        }

        /// <summary>
        /// Dimensions de l'élément graphique sélectionné
        /// </summary>
        public void GetSelectionGraphiqueDim(IntPtr refVueVizEdit, ref double dDimX, ref double dDimY)
        {
            VizEditNatif._VE_GetSelectionGraphiqueDim(refVueVizEdit.ToInt32(), ref dDimX, ref dDimY);
        }

        /// <summary>
        /// Référence du paramètre (donnée) du texte sélectionné, vide si aucun
        /// </summary>
        public string GetSelectionTexteParam(IntPtr refVueVizEdit)
        {
            string strOut = Module1.TransformeChaine(VizEditNatif._VE_GetSelectionTexteParam(refVueVizEdit.ToInt32()));
            GC.KeepAlive(this);
            return strOut;
        }

        /// <summary>
        /// Propose les données (générales et projet) à insérer dans le texte sélectionné du cartouche
        /// </summary>
        public void ChangeSelectionTexteParam(IntPtr refVueVizEdit, Int32 liX, Int32 liY, string[] tabChamps, string[] tabValeurs, bool bAvecOuvertures, bool bAvecPoteaux)
        {
            VizEditNatif._VE_ChangeSelectionTexteParam(refVueVizEdit.ToInt32(), liX, liY, tabChamps, tabChamps == null ? 0 : tabChamps.Length,
                tabValeurs, tabValeurs == null ? 0 : tabValeurs.Length, bAvecOuvertures, bAvecPoteaux);
        }

        /// <summary>
        /// Renomme une catégorie d'équipements, ou, si strSymbole est renseigné, déplace ce symbole
        /// de la catégorie strAncienne vers strNouvelle
        /// </summary>
        public bool ChangeNomCategorie(string strAncienne, string strNouvelle, string strSymbole)
        {
            bool bOut = VizEditNatif._VE_ChangeNomCategorie(strAncienne, strNouvelle, strSymbole);
            GC.KeepAlive(this);
            return bOut;
        }

        public bool ChangeNomSymbole(string strCategorie, string strAncien, string strNouveau)
        {
            bool bOut = VizEditNatif._VE_ChangeNomSymbole(strCategorie, strAncien, strNouveau);
            GC.KeepAlive(this);
            return bOut;
        }

        public bool ChangeNomModeImplantation(string strCategorie, string strSymbole, string strAncien, string strNouveau)
        {
            bool bOut = VizEditNatif._VE_ChangeNomModeImplantation(strCategorie, strSymbole, strAncien, strNouveau);
            GC.KeepAlive(this);
            return bOut;
        }

        public bool NouveauEquipement(string strCategorie, string strSymbole)
        {
            bool bOut = VizEditNatif._VE_NouveauEquipement(strCategorie, strSymbole);
            GC.KeepAlive(this);
            return bOut;
        }

        public bool NouveauModeImplantation(string strCategorie, string strSymbole, string strMode)
        {
            bool bOut = VizEditNatif._VE_NouveauModeImplantation(strCategorie, strSymbole, strMode);
            GC.KeepAlive(this);
            return bOut;
        }

        public bool ModifierModeImplantation(string strCategorie, string strSymbole, string strMode)
        {
            bool bOut = VizEditNatif._VE_ModifierModeImplantation(strCategorie, strSymbole, strMode);
            GC.KeepAlive(this);
            return bOut;
        }

        public bool SupprimerModeImplantation(string strCategorie, string strSymbole, string strMode)
        {
            bool bOut = VizEditNatif._VE_SupprimerModeImplantation(strCategorie, strSymbole, strMode);
            GC.KeepAlive(this);
            return bOut;
        }

        public bool SupprimerSymbole(string strCategorie, string strSymbole)
        {
            bool bOut = VizEditNatif._VE_SupprimerSymbole(strCategorie, strSymbole);
            GC.KeepAlive(this);
            return bOut;
        }

        /// <summary>
        /// Crée un groupe de données avec une première donnée; leurs noms reviennent par référence
        /// </summary>
        public bool NouvelleGroupeDonnees(bool bDonneesProjet, string[] tabNoms, ref string strGroupe, ref string strPremiereDonnee)
        {
            System.Text.StringBuilder sbGroupe = new System.Text.StringBuilder(256);
            System.Text.StringBuilder sbDonnee = new System.Text.StringBuilder(256);
            bool bOut = VizEditNatif._VE_NouvelleGroupeDonnees(bDonneesProjet, tabNoms, tabNoms == null ? 0 : tabNoms.Length, sbGroupe, sbDonnee, 256);
            strGroupe = sbGroupe.ToString();
            strPremiereDonnee = sbDonnee.ToString();
            GC.KeepAlive(this);
            return bOut;
        }

        public string NouvelleDonneesDepuisGroupe(bool bDonneesProjet, string strGroupe, string[] tabNoms, string strGroupeSuivant, string strDonneeSuivante)
        {
            string strOut = Module1.TransformeChaine(VizEditNatif._VE_NouvelleDonneesDepuisGroupe(bDonneesProjet, strGroupe, tabNoms, tabNoms == null ? 0 : tabNoms.Length, strGroupeSuivant, strDonneeSuivante));
            GC.KeepAlive(this);
            return strOut;
        }

        public string NouvelleDonneesDepuisRoot(bool bDonneesProjet, string[] tabNoms)
        {
            string strOut = Module1.TransformeChaine(VizEditNatif._VE_NouvelleDonneesDepuisRoot(bDonneesProjet, tabNoms, tabNoms == null ? 0 : tabNoms.Length));
            GC.KeepAlive(this);
            return strOut;
        }

        public bool RenommeGroupeDonnees(bool bDonneesProjet, string strAncien, string strNouveau, string[] tabDonnees)
        {
            bool bOut = VizEditNatif._VE_RenommeGroupeDonnees(bDonneesProjet, strAncien, strNouveau, tabDonnees, tabDonnees == null ? 0 : tabDonnees.Length);
            GC.KeepAlive(this);
            return bOut;
        }

        public bool DecalerDonnees(bool bDonneesProjet, string strDonnee, string strGroupe, bool bVersLeBas)
        {
            bool bOut = VizEditNatif._VE_DecalerDonnees(bDonneesProjet, strDonnee, strGroupe, bVersLeBas);
            GC.KeepAlive(this);
            return bOut;
        }

        /// <summary>
        /// Modifie une donnée; retourne son nouveau nom, vide si rien n'a changé
        /// </summary>
        public string ModifierDonnees(bool bDonneesProjet, string strDonnee, string strGroupe)
        {
            string strOut = Module1.TransformeChaine(VizEditNatif._VE_ModifierDonnees(bDonneesProjet, strDonnee, strGroupe));
            GC.KeepAlive(this);
            return strOut;
        }

        public bool SupprimerDonnees(bool bDonneesProjet, string strDonnee, string strGroupe)
        {
            bool bOut = VizEditNatif._VE_SupprimerDonnees(bDonneesProjet, strDonnee, strGroupe);
            GC.KeepAlive(this);
            return bOut;
        }

        /// <summary>
        /// Crée un modèle Excel avec l'Excel installé sur le poste; retourne son chemin, vide en cas d'échec
        /// </summary>
        public string NouveauModele_AvecExcelLocal(string strFichier)
        {
            string strOut = Module1.TransformeChaine(VizEditNatif._VE_NouveauModele_AvecExcelLocal(strFichier));
            GC.KeepAlive(this);
            return strOut;
        }

        public void OuvrirModele_AvecExcelLocal(string strFichier, string[] tabDonneesGenerales, string[] tabDonneesProjet)
        {
            VizEditNatif._VE_OuvrirModele_AvecExcelLocal(strFichier, tabDonneesGenerales, tabDonneesGenerales == null ? 0 : tabDonneesGenerales.Length,
                tabDonneesProjet, tabDonneesProjet == null ? 0 : tabDonneesProjet.Length);
        }

        #endregion
    }
}
