/*
 * Wraps the vizapont.dll imports of Module1 in instance methods that callers use with managed
 * types. Each method narrows IntPtr handles with ToInt32 and enums to short or uint, makes one
 * import call, and converts the result back. Results become enums declared here, IntPtr from raw
 * pointers, bools from the ints and doubles some exports return, and strings or arrays through the
 * Module1 Transforme helpers. The calls that open, create, save, complete, delete, rename or close
 * a project turn a nonzero engine status into a VizaException. The class keeps no instance data;
 * its static delegate fields hold the callbacks given to the engine so they stay reachable.
 */
#pragma warning disable 1591

namespace VizaLien
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Any instance behaves like any other, since no method reads or writes instance data. Where
    /// GC.KeepAlive(this) appears, it only keeps the current instance reachable until the native
    /// call has returned.
    /// </summary>
    public class VizaPont
    {
        /// <summary>
        /// The parameterless callback that InitDelegateProprietesObjet hands to the engine. There
        /// is no UnmanagedFunctionPointer attribute, so the function pointer made from it uses the
        /// platform default convention, which is stdcall on 32-bit Windows.
        /// </summary>
        public delegate void CallBackDelegate();
        /// <summary>
        /// Holds the delegate last passed to InitDelegateProprietesObjet. A delegate marshaled to
        /// native code can be collected once nothing managed refers to it, after which the engine's
        /// function pointer would be invalid; this field is that managed reference.
        /// </summary>
        public static CallBackDelegate M_pDelegateProprietesObjet = null;

        /// <summary>
        /// Command-action codes that SetActionCommande and ActionAutorisee send as uint and
        /// GetActionCommande reads back. The cast back does not check membership, so an engine code
        /// missing from this list becomes an unnamed enumAction whose ToString is just the number.
        /// </summary>
        public enum enumAction : int
        {
            UNDO_ACTION = 32774,
            VALIDE_COMMANDE = 32861,
            ANNULE_COMMANDE = 32810,
            PLACE_EDIT1 = 32805,
            PLACE_EDIT2 = 32806,
            PLACE_EDIT3 = 32807,
            PLACE_EDIT4 = 32808,
            PLACE_EDIT5 = 32809,
            /// <summary>
            /// PLACE_EDIT1 to PLACE_EDIT5 run from 32805 to 32809. Then 32810 is ANNULE_COMMANDE,
            /// PLACE_EDIT6 is 32811, and PLACE_EDIT7 to PLACE_EDIT12 restart at 32918. The nth edit
            /// code therefore cannot be computed as PLACE_EDIT1 plus an offset.
            /// </summary>
            PLACE_EDIT6 = 32811,
            PLACE_EDIT7 = 32918,
            PLACE_EDIT8 = 32919,
            PLACE_EDIT9 = 32920,
            PLACE_EDIT10 = 32921,
            PLACE_EDIT11 = 32922,
            PLACE_EDIT12 = 32923,
            MODE_CREATION = 32812,
            MODE_INSER = 32803,
            MODE_MODIF = 32813,
            MODE_SUPP = 32814,
            MODE_CONTROLE = 32025,
            INVERSER_SENS = 32821,
            DIR_PERPEN = 32892,
            DIR_PARAL = 32893,
            ORIENTER = 32866,
            SUPPRIMER = 32856,
            SUPPRIMER_TOUT = 32912,
            DEPLACER = 32832,
            AJOUTER = 32908,
            INIT = 32034,
            PRECEDENT = 32899,
            SUIVANT = 32900,
            MODIFIER = 32033,
            VALIDE_FERME = 32877,
            VALIDE_FERME_INTERS = 32909,
            VALIDE_OUVERT = 32878,
            VOIR_PIECES_APPUI = 32852,
            VOIR_CANEVAS_APPUI = 32018,
            CHANGE_EPAISSEUR = 32828,
            CHANGE_LONGUEUR = 32911,
            CHANGE_HAUTEUR = 32826,
            CHANGE_TYPE = 32036,
            SUR_1 = 32839,
            SUR_2 = 32840,
            SOL = 32020,
            PLAFOND = 32022,
            OUVERTURE = 32023,
            LIGNE = 32888,
            PLAN = 32019,
            VOLUME = 32039,
            MUR_COIN = 32028,
            MUR_COIN_CACHE = 32026,
            MUR_ARC = 32027,
            INVERSER_LIAISON = 32035,
            FIN_MUR = 32848,
            PROLONGEMENT_PAROI = 32879,
            PAROI_MITOYENNE = 32880,
            PAROI_REELLE = 32021,
            MODE_INTERS = 32901,
            MODE_VERT = 32902,
            VALEUR_3D = 32031,
            ACTIVE_3D = 32032,
            COTE_GENERALE = 32864,
            COTE_PRINCIPALE = 32860,
            COTE_PAROI_COUPEE = 32854,
            COTE_OUVERTURES = 32844,
            COTE_AXE_OUV = 32845,
            COTE_2POINTS = 32833,
            ADD_POINT_LIGNE = 32853,
            ADD_POINT_ARC = 32858,
            ALIGNE_MUREXT = 32829,
            FIXATION_MUR = 32775,
            CHANGE_AXE_X = 32800,
            CHANGE_AXE_Y = 32801,
            CHANGE_ORIGINE = 32779,
            SUPERPOSER_NIV_SUP = 32851,
            SUPERPOSER_NIV_INF = 32850,
            ALIGNER_ENCORE = 32818,
            MODIF_OUV_FIXEA = 32823,
            MODIF_OUV_FIXEB = 32822,
            OUV_SUR_CONTOUR_EXT = 32855,
            MESURE_2_PT = 32867,
            MESURE_2_SEG = 32868,
            MESURE_PT_SEG = 32815,
            MESURE_EPAISSEUR = 32773,
            LIGNE_QUELCONQUE = 32873,
            LIGNE_QUELCONQUE_90 = 32875,
            HORZ_VERT = 32874,
            HORZ_VERT_90 = 32913,
            COURBE_DISCRETE = 32916,
            ARC_3PTS = 32876,
            INSERER_RECT_SEGMENT = 32881,
            INSERER_RECT_SEGMENT_90 = 32914,
            INSERER_RECT_ANGLE = 32882,
            INSERER_RECT_ANGLE_90 = 32915,
            TAILLE = 32862,
            ECHELLE = 32863,
            PORTE = 32890,
            FENETRE = 32891,
            DEJA_MESURE = 32889,
            CATALOGUE = 32924,
            VOIR_AUTRES_PIECES = 32804,
            MEME_NIVEAU = 32895,
            PLUS_HAUT = 32896,
            PLUS_BAS = 32897,
            EFFACER_1 = 32041,
            EFFACER_2 = 32042,
            PLAT = 32903,
            RAMPANT = 32904,
            FORTE_PENTE = 32905,
            CALCUL_TOUT = 32014,
            FIGER_TOUT = 32015,
            CALCUL_NEW = 32016,
            FERMER_VUE_SPECIALE = 32929,
            VALIDER_LES_2C = 32930,
            PAS_VALIDER_LES_2C = 32931,
            POINT_NON_MESURABLE = 32043
        };

        public enum enumBoucleContour : int
        {
            OUVERT = 0,
            FERME = 1,
            PSEUDOFERME_SANS_PT = 2,
            PSEUDOFERME_AVEC_PT = 3
        };

        /// <summary>
        /// Commands started by InitialisationCommande, sent as uint. Only PLACER_LEICA3D_DS_BLOC,
        /// POSITIONNER_PIECES, CREER_PIECE_LEICA3D, INTEGRER_PIECE and CREER_PIECE_NIVEAU have the
        /// extra value forwarded there; for any other member the engine receives 0 in its place.
        /// </summary>
        public enum enumCommande : int
        {
            INTEGRER_PIECE = 32771,
            MODIFIER_OUVERTURE = 32820,
            CHANGER_REPERE = 32777,
            ALIGNER_PIECE = 32817,
            ROTATION_PIECE = 32819,
            DECALER_PIECE = 32776,
            POSITIONNER_PIECES = 32017,
            ORIENTER_PIECE = 32802,
            CALCUL_DISTANCE = 32772,
            COTATION = 32865,
            CONTOUR_EXT_AUTO = 32836,
            CONTOUR_EXT_MANU = 32827,
            MODIFIER_CONTOUR = 32843,
            MESURE_DISTANCE = 32842,
            MESURE_HAUTEUR = 32859,
            LANCER_CALCUL = 32869,
            PLAFOND_COMPLEXE = 32898,
            COMPLETER_MESURES = 32029,
            DESSIN_MURS = 32870,
            CREER_PIECE_NIVEAU = 32906,
            DESSIN_POTEAUX = 32871,
            DESSIN_POINTS = 32872,
            DESSIN_POINTS_FACADE = 32928,
            DESSIN_EQUIPEMENTS = 32883,
            DESSIN_ANGLES = 32884,
            DESSIN_PARALLELES = 32907,
            DESSIN_OUVERTURES_SIMPLES = 32857,
            DESSIN_OUVERTURES_COMPLEXES = 32917,
            CHOIX_OUVERTURES = 32894,
            MODIFIER_MURS = 32830,
            ADD_LIAISONS_PAROIS = 32816,
            OBJETS_3D = 32038,
            POUTRE = 32040,
            CREER_FACADE = 32925,
            DESSIN_OUVERTURES_FACADE = 32926,
            MIXER_SURFACES = 32825,
            DECOUPER_SURFACES = 32910,
            PLACER_LEICA3D_DS_PIECE = 32030,
            PLACER_LEICA3D_DS_BLOC = 32037,
            PLACER_LEICA3D_DS_FACADE = 32927,
            CREER_PIECE_LEICA3D = 32024,
            /// <summary>
            /// AUCUNE is the only member outside the block of five-digit codes, and
            /// InitialisationCommande would send it as 0.
            /// </summary>
            AUCUNE = 0
        }

        /// <summary>
        /// Read from OuvertureCoteOuvrant. 0 is the undefined case, and DROITE and GAUCHE are 1 and
        /// 2.
        /// </summary>
        public enum enumCoteOuvrant : int
        {
            INDEFINIE = 0,
            DROITE = 1,
            GAUCHE = 2
        }

        /// <summary>
        /// Cast from the short of ParoiGetDebutContour. The named values are -1, 0, 1, 5 and 7, so
        /// a returned 2, 3, 4 or 6 becomes an unnamed value that no switch on these names will
        /// match.
        /// </summary>
        public enum enumDebutContourParoi : int
        {
            NO_DEFINI = -1,
            INTERMEDIAIRE_DROIT = 0,
            DEBUT_CONTOUR_PRINCIPAL = 1,
            DEBUT_CONTOUR_SECONDAIRE = 5,
            CERCLE = 7
        }

        /// <summary>
        /// Narrowed to short by MAJToutesVues; the three values are 0, 1 and 2.
        /// </summary>
        public enum enumModeMajVues : int
        {
            UPDATE = 0,
            UPDATE_WITH_NOSELECT = 1,
            UPDATE_WITH_MODIF = 2
        }

        /// <summary>
        /// Narrowed to short and sent as siDown by ToucheSouris, so the down, up, double-click and
        /// cancelled-up cases reach the engine as 0 to 3.
        /// </summary>
        public enum enumMouseButton : int
        {
            DOWN = 0,
            UP = 1,
            UP_DOUBLE_CLICK = 2,
            ANNULE_UP = 3
        }

        /// <summary>
        /// Sent as a short by AjouterElement. AUCUN is 0, and the named shapes run from 1 to 10
        /// without gaps.
        /// </summary>
        public enum enumPiecePredefinie : int
        {
            AUCUN = 0,
            RECTANGLE = 1,
            COUPE = 2,
            EN_L = 3,
            BIAIS = 4,
            TRAPEZE = 5,
            LOSANGE = 6,
            MAISON = 7,
            POLYGONE = 8,
            ELLIPSE = 9,
            PLANCHER = 10
        }

        /// <summary>
        /// Read and written as a short from 0 to 2 by GetPosTexteObjetSelectionne and
        /// SetPosTexteObjetSelectionne.
        /// </summary>
        public enum enumPositionTexte : int
        {
            SUR_DEBUT = 0,
            AU_MILIEU = 1,
            SUR_FIN = 2
        }

        /// <summary>
        /// Read from OuvertureSensOuvrant. 0 is undefined, and TIRANTE and POUSSANTE are 1 and 2.
        /// </summary>
        public enum enumSensOuvrant : int
        {
            INDEFINIE = 0,
            TIRANTE = 1,
            POUSSANTE = 2
        }

        public enum enumSensRotation : int
        {
            INDEFINIE = 0,
            SENS_TRIGO = 1,
            SENS_MONTRE = 2
        }

        /// <summary>
        /// Each member is a single bit, and together they cover bits 0 to 22 once each, though not
        /// in declaration order: ZONES (0x20), POUTRES (0x40) and LIMITE_HAB (0x80) sit between
        /// CONTRAINTES_ANGLE_ET_PARAL and NOMS_PIECES. The uint parameters of EstVisible,
        /// RendreVisible and ExportIFC can carry such a value once cast. The enum has no Flags
        /// attribute, so an OR of members prints as a number.
        /// </summary>
        public enum enumShowObjet : int
        {
            OUVERTURES = 0x00000001,
            DIM_MENUISERIE_OUV = 0x00000002,
            CONTRAINTES_DISTANCE = 0x00000004,
            SEUIL_PORTE_OUV = 0x00000008,
            CONTRAINTES_ANGLE_ET_PARAL = 0x00000010,
            NOMS_PIECES = 0x00000100,
            POUTRES = 0x00000040,
            PAROIS = 0x00000200,
            OBJETS3D = 0x00000400,
            POINTS = 0x00000800,
            PLAFOND = 0x00001000,
            MURS = 0x00002000,
            REPERE = 0x00004000,
            NIVEAU_INF = 0x00008000,
            NIVEAU_SUP = 0x00010000,
            DALLE = 0x00020000,
            EPAISSEURS = 0x00040000,
            COTES = 0x00080000,
            EQUIPEMENTS = 0x00100000,
            ETIQUETTES = 0x00200000,
            ZONES = 0x00000020,
            LIMITE_HAB = 0x00000080,
            REVETEMENTS = 0x00400000
        }

        /// <summary>
        /// Hatching styles 0 to 10. SetHachureZone and SetUneZone send them as short, and
        /// GetHachureZone reads them back.
        /// </summary>
        public enum enumStyleHachure : int
        {
            AUCUNE = 0,
            DIAG_DOWN = 1,
            DIAG_UP = 2,
            DIAG_CROSS = 3,
            DIAG_DOWN_THIN = 4,
            DIAG_UP_THIN = 5,
            DIAG_CROSS_THIN = 6,
            POINT = 7,
            POINT_LARGE = 8,
            TIRET_HORZ = 9,
            WAVE = 10
        }

        /// <summary>
        /// Spacing codes 0 to 3 used by GetEspacemObjetSelectionne and SetEspacemObjetSelectionne.
        /// </summary>
        public enum enumTexteTrait : int
        {
            COURT_NOR = 0,
            COURT_INV = 1,
            LONG_NOR = 2,
            LONG_INV = 3
        }

        /// <summary>
        /// Description kinds sent as short by the description calls. The values run 0 to 4 and then
        /// jump to 6 for DESCR_SUR_FACADE, so 5 has no name.
        /// </summary>
        public enum enumTypeDescr : int
        {
            DESCR_SUR_POINT = 0,
            DESCR_SUR_SEGMENT = 1,
            DESCR_SUR_PIECE = 2,
            DESCR_SUR_PORTE = 3,
            DESCR_SUR_FENETRE = 4,
            DESCR_SUR_FACADE = 6
        }

        /// <summary>
        /// Values 0 to 3 cast from the short of OuvertureTypeEmbrasure, with AUCUNE as 0.
        /// </summary>
        public enum enumTypeEmbrasure : int
        {
            AUCUNE = 0,
            SIMPLE_DROITE = 1,
            COMPLEXE_DROITE = 2,
            COMPLEXE_INCLINEE = 3
        }

        /// <summary>
        /// Object type codes exchanged as shorts. Declaration order is not numeric order, yet the
        /// values cover -2 to 53 exactly once each. ALL (-1) is what the one-argument
        /// GetDecoupesPiece sends, and a code above 53 from the engine would come back unnamed.
        /// </summary>
        public enum enumTypeObjet : int
        {
            NOTHING = -2,
            ALL = -1,
            PROJET = 0,
            SITE = 1,
            BATIMENT = 2,
            NIVEAU = 3,
            PIECE = 4,
            INFORMATION = 5,
            DESCRIPTION = 6,
            DIVERS_SELECT = 7,
            POINT = 8,
            OUVERTURE = 9,
            SEGMENT = 10,
            MESURE = 11,
            /// <summary>
            /// ANGLE and PARALLELE are 17 and 18 even though they are declared before ETIQUETTE
            /// (12). Looking up a member by value has to go by number, not by its position in this
            /// list.
            /// </summary>
            ANGLE = 17,
            PARALLELE = 18,
            ETIQUETTE = 12,
            COTE = 13,
            EQUIPEMENT = 14,
            MUR = 15,
            POTEAU_OSS = 16,
            ZONE = 19,
            SEG_CONFONDUS = 20,
            LIAISON_PAROI = 22,
            CANEVAS = 23,
            OBJET_3D = 21,
            POUTRE = 24,
            LEGENDE = 25,
            DECOUPE = 26,
            REPERE = 35,
            SEGMENT_ELEVATION = 27,
            TEXTE_ELEVATION = 36,
            OUV_ELEVATION = 37,
            FOND_ELEVATION = 38,
            TEXTE_PIECE = 28,
            FOND_CONTOUR_EXT = 29,
            NIVEAU_INF = 30,
            NIVEAU_SUP = 31,
            VERT_PLAFOND = 32,
            INTERSECT_PLAFOND = 33,
            LIMITE_HABITABLE = 34,
            FOND_ETIQUETTE = 39,
            FOND_LEGENDE = 41,
            SOL_VUE3D = 42,
            PAROI_INT_VUE3D = 43,
            PAROI_EXT_VUE3D = 44,
            FOND_VUE3D = 46,
            PLAFOND_VUE3D = 47,
            POINT_VUE3D = 48,
            POUTRE_BOIS_VUE3D = 49,
            POUTE_BETACI_VUE3D = 50,
            OBJET3D_VUE3D = 40,
            OUV_VUE3D = 45,
            FACADE = 51,
            OUVERTURE_FACADE = 52,
            BIBLIOTHEQUE = 53
        }

        /// <summary>
        /// Parameter kinds 0 to 5 cast from CalculParamGetType, with VIDE as 0.
        /// </summary>
        public enum enumTypeParam : int
        {
            VIDE = 0,
            CHAINE = 1,
            BOOLEEN = 2,
            ENTIER = 3,
            DECIMAL = 4,
            DATE = 5
        }

        /// <summary>
        /// Wall-face kinds 0 to 2 cast from ParoiGetType.
        /// </summary>
        public enum enumTypeParoi : int
        {
            DROITE = 0,
            ARC = 1,
            CERCLE = 2
        }

        /// <summary>
        /// Unit kinds 0 to 4. UniteCourante sends one as a short, and GetValeursObjet3D receives
        /// one through a ref short.
        /// </summary>
        public enum enumTypeUnite : int
        {
            LONGUEUR = 0,
            SURFACE = 1,
            VOLUME = 2,
            ANGLE = 3,
            TEMPERATURE = 4
        }

        /// <summary>
        /// Length units take 0 to 5 and angle units reuse 0 to 2, so DEGRE equals METRE, RADIAN
        /// equals CENTIMETRE and GRADE equals MILLIMETRE. Comparisons and switches cannot tell
        /// these pairs apart; which family a value belongs to comes only from the call that
        /// produced it.
        /// </summary>
        public enum enumUnite : int
        {
            METRE = 0,
            CENTIMETRE = 1,
            MILLIMETRE = 2,
            PIED = 3,
            POUCE = 4,
            DECIMETRE = 5,
            DEGRE = 0,
            RADIAN = 1,
            GRADE = 2
        }

        /// <summary>
        /// Callback for the command-modification hook. The I1 attribute makes the engine's argument
        /// a single byte, read as true when it is nonzero.
        /// </summary>
        public delegate void CallBackDelegate2([MarshalAs(UnmanagedType.I1)] bool A_0);
        /// <summary>
        /// Holds the delegate of the current InitialisationModifCallBack. TerminerCommande sets it
        /// back to null once the engine has ended the command.
        /// </summary>
        public static CallBackDelegate2 M_pDelegateCommande = null;

        /// <summary>
        /// Callback taking a short and returning an int. It serves as the generic callback of
        /// SetInitialisation and the progress callback of ExportVersExcel.
        /// </summary>
        public delegate int CallBackDelegate3(short A_0);
        /// <summary>
        /// Set by SetInitialisation to the generic callback just before the engine receives it,
        /// replacing any earlier one.
        /// </summary>
        public static CallBackDelegate3 M_pDelegateCourant = null;
        /// <summary>
        /// Set by ExportVersExcel to the progress callback before the export starts.
        /// ExportVersExcel does not reset it after the export returns.
        /// </summary>
        public static CallBackDelegate3 M_pDelegateProgress = null;

        /// <summary>
        /// Nothing to set up: the engine is reached through static imports, and every stored value
        /// is static.
        /// </summary>
        public VizaPont()
        {
        }

        /// <summary>
        /// The flag returned by _VerifierMemoire is not passed on, so callers get no result from
        /// this method.
        /// </summary>
        public void VerifierMemoire()
        {
            Module1._VerifierMemoire();
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool EstVersionComplete()
        {
            bool result = Module1._EstVersionComplete();

            // Keeps this instance reachable until the native call above has returned. Most methods
            // that return a value end the same way, while those returning nothing skip it.
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool EstEvaluation()
        {
            bool result = Module1._EstEvaluation();

            GC.KeepAlive(this);
            return result;
        }

        public void MAJOption3D()
        {
            Module1._MAJOption3D();
        }

        public void FinChargementAppli()
        {
            Module1._FinChargementAppli();
        }

        public void Terminer()
        {
            Module1._Terminer();
        }

        public void UpdateAfterOptions([MarshalAs(UnmanagedType.I1)] bool bTalteNex, double dOldLargeurPts3D)
        {
            Module1._UpdateAfterOptions(bTalteNex, dOldLargeurPts3D);
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool GetAffichageNiveauCroissant()
        {
            bool result = Module1._GetAffichageNiveauCroissant();

            GC.KeepAlive(this);
            return result;
        }

        public void SetAffichageNiveauCroissant([MarshalAs(UnmanagedType.I1)] bool bOrdreCroissant)
        {
            Module1._SetAffichageNiveauCroissant(bOrdreCroissant);
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool PrecisionEnMM()
        {
            bool result = Module1._PrecisionEnMM();

            GC.KeepAlive(this);
            return result;
        }

        public double GetHauteurLimite()
        {
            double result = Module1._GetHauteurLimite();

            GC.KeepAlive(this);
            return result;
        }

        public void SetHauteurLimite(double dHauteurLimite)
        {
            Module1._SetHauteurLimite(dHauteurLimite);
        }

        public enumUnite UniteCourante(enumTypeUnite eType)
        {
            // For example, eType ANGLE sends 3. If the engine returns 1, the cast gives the value
            // shared by CENTIMETRE and RADIAN, and printing it may show either name even though
            // the caller asked about angles.
            short result = Module1._UniteCourante((short)eType);

            GC.KeepAlive(this);
            return ((enumUnite)(result));
        }

        public void SetUniteCourante(enumUnite eUniteDist, enumUnite eUniteAngle, [MarshalAs(UnmanagedType.I1)] bool bPrecisionEnMM)
        {
            // No check pairs each argument with its kind. SetUniteCourante(DEGRE, METRE, false)
            // compiles and sends 0 and 0, exactly the same as SetUniteCourante(METRE, DEGRE,
            // false).
            Module1._SetUnitesCourantes((short)(eUniteDist), (short)(eUniteAngle), bPrecisionEnMM);
        }

        public void DialogueDonnees([MarshalAs(UnmanagedType.I1)] bool bGenerales, int iX, int iY, [MarshalAs(UnmanagedType.I1)] bool bToutRenseigner)
        {
            // Forwards all four arguments unchanged. bGenerales is the same kind of flag that
            // GetNbDonnees takes.
            Module1._DialogueDonnees(bGenerales, iX, iY, bToutRenseigner);
        }

        public short GetNbDonnees([MarshalAs(UnmanagedType.I1)] bool bGenerales)
        {
            // The count stays a short on the managed side too, so callers get the engine's value
            // without widening.
            short result = Module1._GetNbDonnees(bGenerales);

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool GetCalculAuto()
        {
            bool result = Module1._GetCalculAuto();

            GC.KeepAlive(this);
            return result;
        }

        public void SetCalculAuto([MarshalAs(UnmanagedType.I1)] bool bAuto)
        {
            Module1._SetCalculAuto(bAuto);
        }

        public double GetToleranceDistance()
        {
            double result = Module1._GetToleranceDistance();

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool GetToleranceDistanceEstPourcentage()
        {
            bool result = Module1._GetToleranceDistanceEstPourcentage();

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool FixerToleranceDistance(double dTolDistance, [MarshalAs(UnmanagedType.I1)] bool bPourcentage)
        {
            // The value and the percentage flag go in one call. A false result is returned rather
            // than thrown, so the caller decides what a rejected tolerance means.
            bool result = Module1._FixerToleranceDistance(dTolDistance, bPourcentage);

            GC.KeepAlive(this);
            return result;
        }

        public double GetToleranceAngle()
        {
            double result = Module1._GetToleranceAngle();

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool FixerToleranceAngle(double dTolAngle)
        {
            // As for the distance tolerance, a rejected value comes back as false, with no
            // exception.
            bool result = Module1._FixerToleranceAngle(dTolAngle);

            GC.KeepAlive(this);
            return result;
        }

        public int GetEpaisseurTraitImpression()
        {
            int result = Module1._GetEpaisseurTraitImpression();

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool SetEpaisseurTraitImpression(int iTrait)
        {
            bool result = Module1._SetEpaisseurTraitImpression(iTrait);

            GC.KeepAlive(this);
            return result;
        }

        public void SetOptionsCotation([MarshalAs(UnmanagedType.I1)] bool bCoterOuvertures, [MarshalAs(UnmanagedType.I1)] bool bCoterCentimetre, [MarshalAs(UnmanagedType.I1)] bool bCoterPoutresHorz, double dEcartMaxPoutreHorz)
        {
            // The options are written here as single bytes and read back by GetOptionsCotation
            // through ints that it converts to bool.
            Module1._SetOptionsCotation(bCoterOuvertures, bCoterCentimetre, bCoterPoutresHorz, dEcartMaxPoutreHorz);
        }

        public void SetOptionsContraintes([MarshalAs(UnmanagedType.I1)] bool bEcartHorsTol, [MarshalAs(UnmanagedType.I1)] bool bAffPosition, [MarshalAs(UnmanagedType.I1)] bool bAffTexteAngleDroit, int iFateurTaillePos)
        {
            // Written as bytes plus an int factor; GetOptionsContraintes reads the same four
            // values back through ints.
            Module1._SetOptionsContraintes(bEcartHorsTol, bAffPosition, bAffTexteAngleDroit, iFateurTaillePos);
        }

        public double GetLongueurAxeRepere()
        {
            double result = Module1._GetLongueurAxeRepere();

            GC.KeepAlive(this);
            return result;
        }

        public void SetLongueurAxeRepere(double dLongueur)
        {
            Module1._SetLongueurAxeRepere(dLongueur);
        }

        public short GetTailleTexte(short siType)
        {
            // siType is forwarded unchanged, since no enum in this class constrains it.
            short result = Module1._GetTailleTexte(siType);

            GC.KeepAlive(this);
            return result;
        }

        public void SetTailleTexte(short siType, short siTaille)
        {
            Module1._SetTailleTexte(siType, siTaille);
        }

        public void SetFondBlancTextes([MarshalAs(UnmanagedType.I1)] bool bNomsPieces, [MarshalAs(UnmanagedType.I1)] bool bContraintes, [MarshalAs(UnmanagedType.I1)] bool bDimOuvertures, [MarshalAs(UnmanagedType.I1)] bool bVuesElevation)
        {
            Module1._SetFondBlancTextes(bNomsPieces, bContraintes, bDimOuvertures, bVuesElevation);
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool ProjetEstOuvert()
        {
            bool result = Module1._ProjetEstOuvert();

            GC.KeepAlive(this);
            return result;
        }

        public void ProjetModifie([MarshalAs(UnmanagedType.I1)] bool bModif)
        {
            Module1._ProjetModifie(bModif);
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool ProjetEstModifie()
        {
            bool result = Module1._ProjetEstModifie();

            GC.KeepAlive(this);
            return result;
        }

        public short FermerProjet([MarshalAs(UnmanagedType.I1)] bool bSansSauver)
        {
            // FermerProjet is the only project call here that returns a value, and that value is
            // always 0. Any other status, for example 2, throws a VizaException built from it
            // instead of being returned.
            short retour = Module1._FermerProjet(bSansSauver);

            if (retour != 0)
            {
                throw new VizaException(retour);
            }

            return (0);
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool AncienFormatProjet()
        {
            bool result = Module1._AncienFormatProjet();

            GC.KeepAlive(this);
            return result;
        }

        public enumTypeObjet TypeProjet()
        {
            // The short is cast with no membership check; for example, 1 gives SITE and 2 gives
            // BATIMENT.
            short result = Module1._TypeProjet();

            GC.KeepAlive(this);
            return ((enumTypeObjet)(result));
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool SetEpaisseurMurDuProjet(double dEpaisseurMurExtIsole, double dEpaisseurMurExtNonIsole, double dEpaisseurMurIntPorteur, double dEpaisseurCloisonIsolee, double dEpaisseurCloisonPhonique, double dEpaisseurCloisonSimple, double dEpaisseurDalle, double dEpaisseurCadrePorte, double dEpaisseurCadreFenetre)
        {
            bool result = Module1._SetEpaisseurMurDuProjet(dEpaisseurMurExtIsole, dEpaisseurMurExtNonIsole, dEpaisseurMurIntPorteur, dEpaisseurCloisonIsolee, dEpaisseurCloisonPhonique, dEpaisseurCloisonSimple, dEpaisseurDalle, dEpaisseurCadrePorte, dEpaisseurCadreFenetre);

            GC.KeepAlive(this);
            return result;
        }

        public IntPtr GetNoeudRoot()
        {
            // The IntPtr starts at zero and is replaced by the engine's pointer. A null pointer
            // from the engine therefore comes back as IntPtr.Zero rather than as an exception.
            IntPtr result = new IntPtr();
            unsafe
            {
                result = ((IntPtr)(Module1._GetNoeudRoot()));
            }

            GC.KeepAlive(this);
            return result;
        }

        public int GetNumeroData(IntPtr dataItem)
        {
            int result;
            unsafe
            {
                // ToInt32 narrows the handle for the int parameter. In a 64-bit process it throws
                // OverflowException for a value outside the int range, before the engine is
                // called. Every handle this class sends goes through the same narrowing.
                result = Module1._GetNumeroData(dataItem.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public enumTypeObjet GetTypeDataItem(IntPtr dataItem)
        {
            short result;
            unsafe
            {
                // The short is cast without a check: 8 gives POINT, 15 gives MUR, and a value
                // above 53 gives an unnamed enumTypeObjet.
                result = Module1._GetTypeDataItem(dataItem.ToInt32());
            }

            GC.KeepAlive(this);
            return ((enumTypeObjet)(result));
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool SupprimerItem(IntPtr dataItem)
        {
            bool result;
            unsafe
            {
                // The one-byte answer is passed on. Nothing here invalidates the handle after a
                // deletion, so the caller's IntPtr still holds its old value.
                result = Module1._SupprimerItem(dataItem.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// This overload sends four handles and siAfter and returns the native bool. The two
        /// overloads below call the same export with 0 for the handles they lack and return nothing.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        public bool RecopierItem(IntPtr zone, IntPtr dataNiveau, IntPtr dataNiveauPere, IntPtr zonePourNewPiece, short siAfter)
        {
            bool result;
            unsafe
            {
                result = Module1._RecopierItem(zone.ToInt32(), dataNiveau.ToInt32(), dataNiveauPere.ToInt32(), zonePourNewPiece.ToInt32(), siAfter);
            }

            GC.KeepAlive(this);
            return result;
        }

        public void RecopierItem(IntPtr dataItemFils, IntPtr dataItemPere, IntPtr zonePourNewPiece, short siAfter)
        {
            unsafe
            {
                // Goes through Module1's four-argument overload, which puts dataItemFils,
                // dataItemPere and zonePourNewPiece in the first three slots of the export and 0
                // in the fourth. Nothing is returned.
                Module1._RecopierItem(dataItemFils.ToInt32(), dataItemPere.ToInt32(), zonePourNewPiece.ToInt32(), siAfter);
            }
        }

        public void RecopierItem(IntPtr dataItemFils, IntPtr dataItemPere, short siAfter)
        {
            unsafe
            {
                // Goes through Module1's three-argument overload, which fills the export's third
                // and fourth slots with 0. This call therefore sends the two handles, two zeros
                // and siAfter.
                Module1._RecopierItem(dataItemFils.ToInt32(), dataItemPere.ToInt32(), siAfter);
            }
        }

        public int GetNombreItem(enumTypeObjet enumTypeItem)
        {
            // enumTypeItem is narrowed to short, for example PIECE to 4 and MUR to 15, and the
            // count comes back as an int.
            int result = Module1._GetNombreItem((short)enumTypeItem);

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool OuvertureEstUnePorte(IntPtr dataObjOuv)
        {
            bool result;
            unsafe
            {
                result = Module1._OuvertureEstUnePorte(dataObjOuv.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool OuvertureFacadeEstUnePorte(IntPtr dataObjOuv)
        {
            bool result;
            unsafe
            {
                // Calls the same export as OuvertureEstUnePorte with the same handle conversion,
                // so both methods answer alike for a given handle.
                result = Module1._OuvertureEstUnePorte(dataObjOuv.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public enumTypeEmbrasure OuvertureTypeEmbrasure(IntPtr dataObjOuv)
        {
            short result;
            unsafe
            {
                // Cast to enumTypeEmbrasure, where 0 is AUCUNE and 3 is COMPLEXE_INCLINEE.
                result = Module1._OuvertureTypeEmbrasure(dataObjOuv.ToInt32());
            }

            GC.KeepAlive(this);
            return ((enumTypeEmbrasure)(result));
        }

        public enumSensOuvrant OuvertureSensOuvrant(IntPtr dataObjOuv)
        {
            short result;
            unsafe
            {
                result = Module1._OuvertureSensOuvrant(dataObjOuv.ToInt32());
            }

            GC.KeepAlive(this);
            return ((enumSensOuvrant)(result));
        }

        public enumCoteOuvrant OuvertureCoteOuvrant(IntPtr dataObjOuv)
        {
            short result;
            unsafe
            {
                result = Module1._OuvertureCoteOuvrant(dataObjOuv.ToInt32());
            }

            GC.KeepAlive(this);
            return ((enumCoteOuvrant)(result));
        }

        public IntPtr GetDataPieceOuverture(IntPtr dataObjOuv, [MarshalAs(UnmanagedType.I1)] bool bPiece1)
        {
            IntPtr result = new IntPtr();
            unsafe
            {
                // bPiece1 is forwarded as one byte, and a null pointer from the engine becomes
                // IntPtr.Zero.
                result = ((IntPtr)(Module1._GetDataPieceOuverture(dataObjOuv.ToInt32(), bPiece1)));
            }

            GC.KeepAlive(this);
            return result;
        }

        public IntPtr GetParoiOuverture(IntPtr dataObjOuv, [MarshalAs(UnmanagedType.I1)] bool bDansPiece1)
        {
            IntPtr result = new IntPtr();
            unsafe
            {
                result = ((IntPtr)(Module1._GetParoiOuverture(dataObjOuv.ToInt32(), bDansPiece1)));
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool OuvEmbrasure_DormantMoinsLargeQueTrou(IntPtr dataObjOuv)
        {
            bool result;
            unsafe
            {
                result = Module1._OuvEmbrasure_DormantMoinsLargeQueTrou(dataObjOuv.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public double GetEpaisseurMur(IntPtr objMur)
        {
            double result;
            unsafe
            {
                result = Module1._GetEpaisseurMur(objMur.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool MurEstExterieur(IntPtr objMur)
        {
            bool result;
            unsafe
            {
                result = Module1._MurEstExterieur(objMur.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public int DonneNumeroUniqueMur(IntPtr objMur, IntPtr dataParent)
        {
            int result;
            unsafe
            {
                // The object handle comes first and the parent second, as in the import. Both are
                // IntPtr, so swapping them would still compile.
                result = Module1._DonneNumeroUniqueMur(objMur.ToInt32(), dataParent.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public int DonneNumeroUniquePoteau(IntPtr objPoteau, IntPtr dataParent)
        {
            int result;
            unsafe
            {
                result = Module1._DonneNumeroUniquePoteau(objPoteau.ToInt32(), dataParent.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public int DonneNumeroUniqueObjet3D(IntPtr objet3D, IntPtr dataParent)
        {
            int result;
            unsafe
            {
                result = Module1._DonneNumeroUniqueObjet3D(objet3D.ToInt32(), dataParent.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public int DonneNumeroUniquePoutre(IntPtr objPoutre, IntPtr dataParent)
        {
            int result;
            unsafe
            {
                result = Module1._DonneNumeroUniquePoutre(objPoutre.ToInt32(), dataParent.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool DonneEstHorizontalePoutre(IntPtr dataPiece, IntPtr dataPoutre)
        {
            bool result;
            unsafe
            {
                // Here the room handle goes first and the beam second. Both are IntPtr, so the
                // compiler cannot catch them swapped.
                result = Module1._DonneEstHorizontalePoutre(dataPiece.ToInt32(), dataPoutre.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public double DonneHauteurDepuisSolPoutre(IntPtr dataPiece, IntPtr dataPoutre)
        {
            double result;
            unsafe
            {
                result = Module1._DonneHauteurDepuisSolPoutre(dataPiece.ToInt32(), dataPoutre.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public enumTypeParoi ParoiGetType(IntPtr dataObjParoi)
        {
            short result;
            unsafe
            {
                // 0 gives DROITE, 1 gives ARC and 2 gives CERCLE; any other value passes through
                // unnamed.
                result = Module1._ParoiGetType(dataObjParoi.ToInt32());
            }

            GC.KeepAlive(this);
            return ((enumTypeParoi)(result));
        }

        public enumDebutContourParoi ParoiGetDebutContour(IntPtr dataPieceOuNiveau, IntPtr dataObjParoi)
        {
            short result;
            unsafe
            {
                // For example, a returned 5 becomes DEBUT_CONTOUR_SECONDAIRE and -1 becomes
                // NO_DEFINI. The -1 survives the short-to-enum cast because the enum's base type
                // is int.
                result = Module1._ParoiGetDebutContour(dataPieceOuNiveau.ToInt32(), dataObjParoi.ToInt32());
            }

            GC.KeepAlive(this);
            return ((enumDebutContourParoi)(result));
        }

        public double GetAngleVersExterieurPiece(IntPtr dataPiece, IntPtr dataObjParoi)
        {
            double result;
            unsafe
            {
                result = Module1._GetAngleVersExterieurPiece(dataPiece.ToInt32(), dataObjParoi.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool PointEstExterieurPiece(double dX, double dY, IntPtr dataPiece)
        {
            bool result;
            unsafe
            {
                // The coordinates are sent before the handle, as the import orders them, as
                // doubles with no conversion.
                result = Module1._PointEstExterieurPiece(dX, dY, dataPiece.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public void InitialiserLesFichiersLies()
        {
            // The managed name speaks of linked files, while the export is _InitialiserLesInfos.
            // The call takes nothing and returns nothing.
            Module1._InitialiserLesInfos();
        }

        public void OuvrirFichiersLies(IntPtr dataFichierLie)
        {
            unsafe
            {
                // Forwards the linked-file handle to _OuvrirInfos.
                Module1._OuvrirInfos(dataFichierLie.ToInt32());
            }
        }

        public void InitialiserLesDescr()
        {
            Module1._InitialiserLesDescr();
        }

        public int GetGroupeDescription(IntPtr dataDescript)
        {
            int result;
            unsafe
            {
                result = Module1._GetGroupeDescription(dataDescript.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public void SupprimerToutesDescriptions(IntPtr dataItemOuFacadeOuSelect, [MarshalAs(UnmanagedType.I1)] bool bDataItemOuFacade, enumTypeDescr eType, int liGroupe)
        {
            unsafe
            {
                // eType is narrowed to short, so DESCR_SUR_FACADE goes as 6. The handle, flag and
                // group are forwarded unchanged.
                Module1._SupprimerToutesDescriptions(dataItemOuFacadeOuSelect.ToInt32(), bDataItemOuFacade, (short)eType, liGroupe);
            }
        }

        public double GetTaillePoints3D()
        {
            double result = Module1._GetTaillePoints3D();

            GC.KeepAlive(this);
            return result;
        }

        public void SetTaillePoints3D(double dTaille)
        {
            Module1._SetTaillePoints3D(dTaille);
        }

        public void SetParametresLumieres3D(double dLumiereAmbiante, double dLumiereDirectionnelle, double dLumiereSpeculaire)
        {
            Module1._SetParametresLumieres3D(dLumiereAmbiante, dLumiereDirectionnelle, dLumiereSpeculaire);
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool ProprietaireEstDataItem(IntPtr dataProprietaire)
        {
            bool result;
            unsafe
            {
                // The two owner tests and the two owner getters below all take the same owner
                // handle; these tests tell which getter fits.
                result = Module1._ProprietaireEstDataItem(dataProprietaire.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool ProprietaireEstFacade(IntPtr dataProprietaire)
        {
            bool result;
            unsafe
            {
                result = Module1._ProprietaireEstFacade(dataProprietaire.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public IntPtr GetDataItemProprietaire(IntPtr dataProprietaire)
        {
            IntPtr result = new IntPtr();
            unsafe
            {
                result = ((IntPtr)(Module1._GetDataItemProprietaire(dataProprietaire.ToInt32())));
            }

            GC.KeepAlive(this);
            return result;
        }

        public IntPtr GetFacadeProprietaire(IntPtr dataProprietaire)
        {
            IntPtr result = new IntPtr();
            unsafe
            {
                result = ((IntPtr)(Module1._GetFacadeProprietaire(dataProprietaire.ToInt32())));
            }

            GC.KeepAlive(this);
            return result;
        }

        public IntPtr[] GetSelectionProprio(IntPtr dataProprietaire)
        {
            IntPtr[] result;
            unsafe
            {
                // TransformePtrListEnManagedArray reads the engine's CObList pointer as a CPtrList
                // pointer.
                CObList* lstPtr = Module1._GetSelectionProprio(dataProprietaire.ToInt32());
                // A null list yields a null array, not an empty one, so callers have to test for
                // null before reading Length.
                if (lstPtr != null)
                    result = Module1.TransformePtrListEnManagedArray((CPtrList*)lstPtr);
                else
                    result = null;
            }

            GC.KeepAlive(this);
            return result;
        }

        public void DetruireDataProprietaire(IntPtr dataProprietaire)
        {
            unsafe
            {
                Module1._DetruireDataProprietaire(dataProprietaire.ToInt32());
            }
        }

        public IntPtr GetFichiersLiesDuProprietaire(IntPtr dataProprietaire)
        {
            IntPtr result = new IntPtr();
            unsafe
            {
                // Calls _GetInfosDuProprietaire, even though the managed name refers to linked
                // files.
                result = ((IntPtr)(Module1._GetInfosDuProprietaire(dataProprietaire.ToInt32())));
            }

            GC.KeepAlive(this);
            return result;
        }

        public void ChangerProprietes(IntPtr data, short siType)
        {
            unsafe
            {
                // The pointer the export returns is dropped; only the change inside the engine
                // remains.
                Module1._ChangerProprietes(data.ToInt32(), siType);
            }
        }

        public void ExportGraphique(IntPtr refVue, short siType)
        {
            unsafe
            {
                // siType is forwarded as a raw short, and refVue is narrowed like every other
                // handle.
                Module1._ExportGraphique(refVue.ToInt32(), siType);
            }
        }

        public void ExportEnTableur(IntPtr dataItem)
        {
            unsafe
            {
                Module1._ExportEnTableur(dataItem.ToInt32());
            }
        }

        public void ExportZoneEnTableur(IntPtr dataItemOuZone, [MarshalAs(UnmanagedType.I1)] bool bData)
        {
            if (bData)
                unsafe
                {
                    Module1._ExportZoneEnTableur(dataItemOuZone.ToInt32());
                }
            else
                unsafe
                {
                    Module1._ExportZoneEnTableur(dataItemOuZone.ToInt32());
                }
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool AddEtq(IntPtr dataProprietaire)
        {
            bool result;
            unsafe
            {
                result = Module1._AddEtq(dataProprietaire.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool PeutOnCreerNouvelleEtiquette(IntPtr dataObj, enumTypeObjet enumType)
        {
            bool result;
            unsafe
            {
                // enumType is narrowed to short, for example ETIQUETTE to 12 or ZONE to 19, and
                // the one-byte answer is returned.
                result = Module1._PeutOnCreerNouvelleEtiquette(dataObj.ToInt32(), (short)enumType);
            }

            GC.KeepAlive(this);
            return result;
        }

        public void SupprimerEtq(IntPtr refVue, enumTypeObjet enumType)
        {
            unsafe
            {
                Module1._SupprimerEtq(refVue.ToInt32(), (short)enumType);
            }
        }

        public void SupprimerEtqVides()
        {
            Module1._SupprimerEtqVides();
        }

        public void EtqNumeroterAuto(IntPtr data, [MarshalAs(UnmanagedType.I1)] bool isDataPiece, IntPtr dataSegment, int iFormat, [MarshalAs(UnmanagedType.I1)] bool bSensHoraire, [MarshalAs(UnmanagedType.I1)] bool bPositionExterne, [MarshalAs(UnmanagedType.I1)] bool bToujoursRepositionner)
        {
            if (isDataPiece)
                unsafe
                {
                    Module1._EtqNumeroterAuto(data.ToInt32(), dataSegment.ToInt32(), iFormat, bSensHoraire, bPositionExterne, bToujoursRepositionner);
                }
            else
                unsafe
                {
                    Module1._EtqNumeroterAuto(data.ToInt32(), dataSegment.ToInt32(), iFormat, bSensHoraire, bPositionExterne, bToujoursRepositionner);
                }
        }

        public void CancelEtiquetteValues(IntPtr dataEtq)
        {
            unsafe
            {
                Module1._CancelEtiquetteValues(dataEtq.ToInt32());
            }
        }

        public void InitPositionLienSelectEtiquette(IntPtr refVue)
        {
            unsafe
            {
                Module1._InitPositionLienSelectEtiquette(refVue.ToInt32());
            }
        }

        public void SetImageNewEtiquette(IntPtr dataObj, enumTypeObjet enumType, IntPtr dataPiece, IntPtr dataFichierLie)
        {
            unsafe
            {
                // Four arguments by position: the object, its type as a short, the room, and the
                // linked file.
                Module1._SetImageNewEtiquette(dataObj.ToInt32(), (short)enumType, dataPiece.ToInt32(), dataFichierLie.ToInt32());
            }
        }

        public void SetImageNewEtiquetteFacade(IntPtr dataObj, enumTypeObjet enumType, IntPtr dataFacade, IntPtr dataFichierLie)
        {
            unsafe
            {
                // The facade variant puts the facade handle where SetImageNewEtiquette puts the
                // room.
                Module1._SetImageNewEtiquetteFacade(dataObj.ToInt32(), (short)enumType, dataFacade.ToInt32(), dataFichierLie.ToInt32());
            }
        }

        public void SetImageSelectEtiquette(IntPtr refVue, IntPtr dataFichierLie)
        {
            unsafe
            {
                Module1._SetImageSelectEtiquette(refVue.ToInt32(), dataFichierLie.ToInt32());
            }
        }

        public void UpdateImageAllEtiquettes()
        {
            Module1._UpdateImageAllEtiquettes();
        }

        public void SupprimerToutesZones()
        {
            Module1._SupprimerToutesZones();
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool SupprimerZone(IntPtr zone)
        {
            bool result;
            unsafe
            {
                result = Module1._SupprimerZone(zone.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public uint GetCouleurZone(IntPtr zone)
        {
            uint result;
            unsafe
            {
                // The colour is returned as the engine's unsigned 32-bit value, with no conversion
                // to a managed colour type.
                result = Module1._GetCouleurZone(zone.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public void SetCouleurZone(IntPtr zone, uint color)
        {
            unsafe
            {
                Module1._SetCouleurZone(zone.ToInt32(), color);
            }
        }

        public enumStyleHachure GetHachureZone(IntPtr zone)
        {
            short result;
            unsafe
            {
                // Cast to enumStyleHachure, where 0 is AUCUNE and 10 is WAVE.
                result = Module1._GetHachureZone(zone.ToInt32());
            }

            GC.KeepAlive(this);
            return ((enumStyleHachure)(result));
        }

        public void SetHachureZone(IntPtr zone, enumStyleHachure enumStyleHachure)
        {
            unsafe
            {
                // The parameter shares the enum's name; the cast applies to the argument,
                // narrowing it to short.
                Module1._SetHachureZone(zone.ToInt32(), (short)enumStyleHachure);
            }
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool ExisteZoneInView(IntPtr refVue)
        {
            bool result;
            unsafe
            {
                result = Module1._ExisteZoneInView(refVue.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public void InverserLegendeZones(IntPtr refVue)
        {
            unsafe
            {
                Module1._InverserLegendeZones(refVue.ToInt32());
            }
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool LegendeZonesExiste(IntPtr refVue)
        {
            bool result;
            unsafe
            {
                result = Module1._LegendeZonesExiste(refVue.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public void CancelLegendeValues(IntPtr refVue)
        {
            unsafe
            {
                Module1._CancelLegendeValues(refVue.ToInt32());
            }
        }

        public void MAJLegendesZones()
        {
            Module1._MAJLegendesZones();
        }

        public int NombreDeRevetementsSurDescriptionsPieces()
        {
            int result = Module1._NombreDeRevetementsSurDescriptionsPieces();

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool InitialisationCommande(IntPtr refVue, enumCommande eCommande, IntPtr value)
        {
            unsafe
            {
                // valuePtr stays null unless one of the cases below sees a non-zero value, so the
                // engine receives 0 for every other command.
                void* valuePtr = null;
                switch (eCommande)
                {
                    // Both groups of cases behave the same way: they forward value only when it is
                    // not IntPtr.Zero and otherwise leave the null pointer.
                    case enumCommande.PLACER_LEICA3D_DS_BLOC:
                    case enumCommande.POSITIONNER_PIECES:
                        if ((value != IntPtr.Zero))
                        {
                            valuePtr = ((void*)(value.ToInt32()));
                        }
                        break;
                    case enumCommande.CREER_PIECE_LEICA3D:
                    case enumCommande.INTEGRER_PIECE:
                    case enumCommande.CREER_PIECE_NIVEAU:

                        if ((value != IntPtr.Zero))
                        {
                            valuePtr = (void*)value.ToInt32() ;
                        }
                        break;
                }

                // The command goes as its uint code, for example INTEGRER_PIECE as 32771, and the
                // pointer goes back to int. A COTATION call with a non-zero value still sends 0 as
                // its third argument, because COTATION has no case above.
                bool result = Module1._InitialisationCommande(refVue.ToInt32(), (uint)eCommande, (int)valuePtr);

                GC.KeepAlive(this);
                return result;
            }
        }

        public IntPtr GetVueCommande()
        {
            IntPtr result = new IntPtr();
            unsafe
            {
                result = ((IntPtr)(Module1._GetVueCommande()));
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool SetActionCommande(enumAction eAction)
        {
            // eAction is sent as its uint code, for example VALIDE_COMMANDE as 32861, and the
            // one-byte answer is returned.
            bool result =  Module1._SetActionCommande((uint)eAction);

            GC.KeepAlive(this);
            return result;
        }

        public enumAction GetActionCommande()
        {
            uint result = Module1._GetActionCommande();

            GC.KeepAlive(this);
            // Cast back without a check: 32861 gives VALIDE_COMMANDE, and a code absent from
            // enumAction gives an unnamed value.
            return ((enumAction)(result));
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool SortieAutoCommandeEnCours()
        {
            bool result = Module1._SortieAutoCommandeEnCours();

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool EntreeMesureCommandeEnCours()
        {
            bool result = Module1._EntreeMesureCommandeEnCours();

            GC.KeepAlive(this);
            return result;
        }

        public short ActionAutorisee(enumAction eAction)
        {
            // The short is returned as it is rather than as a bool, so callers compare the number.
            short result = Module1._ActionAutorisee((uint)eAction);

            GC.KeepAlive(this);
            return result;
        }

        public void TerminerCommande([MarshalAs(UnmanagedType.I1)] bool bValide)
        {
            Module1._TerminerCommande(bValide);
            // Cleared only after the engine has ended the command, so the callback registered by
            // InitialisationModifCallBack stays reachable for the whole _TerminerCommande call.
            M_pDelegateCommande = null;
        }

        public void TerminerCommandePrecedente()
        {
            Module1._TerminerCommandePrecedente();
        }

        public double GetDoubleCommande(int iNum)
        {
            // iNum selects a numbered double slot of the running command, with no range check
            // here.
            double result = Module1._GetDoubleCommande(iNum);

            GC.KeepAlive(this);
            return result;
        }

        public void SetDoubleCommande(int iNum, double dValeur)
        {
            Module1._SetDoubleCommande(iNum, dValeur);
        }

        public int GetIntCommande(int iNum)
        {
            int result = Module1._GetIntCommande(iNum);
            GC.KeepAlive(this);
            return result;
        }

        public void SetIntCommande(int iNum, int iValeur)
        {
            Module1._SetIntCommande(iNum, iValeur);
        }

        public void CopieContourNiveau(IntPtr refVue, IntPtr dataItemNiveauACopier)
        {
            unsafe
            {
                // refVue fills the import's hwndView parameter, and the second handle names the
                // level whose outline is copied.
                Module1._CopieContourNiveau(refVue.ToInt32(), dataItemNiveauACopier.ToInt32());
            }
        }

        public void SupprimerContour(IntPtr refVue)
        {
            unsafe
            {
                Module1._SupprimerContour(refVue.ToInt32());
            }
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool ContourExiste(IntPtr dataItemNiveau)
        {
            bool result;
            unsafe
            {
                result = Module1._ContourExiste(dataItemNiveau.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool AuMoinsUnContourExiste()
        {
            bool result = Module1._AuMoinsUnContourExiste();

            GC.KeepAlive(this);
            return result;
        }

        public void VerifierAjoutContourExterieur(IntPtr dataItemNiveau)
        {
            unsafe
            {
                Module1._VerifierAjoutContourExterieur(dataItemNiveau.ToInt32());
            }
        }

        public void CreerLesMurs(IntPtr refVue)
        {
            unsafe
            {
                // refVue is sent in the hwndView slot, as it is for the other outline and wall
                // exports.
                Module1._CreerLesMurs(refVue.ToInt32());
            }
        }

        public void SupprimerLesMurs(IntPtr refVue)
        {
            unsafe
            {
                Module1._SupprimerLesMurs(refVue.ToInt32());
            }
        }

        public void MonterLesMursJusqua(IntPtr refVue, [MarshalAs(UnmanagedType.I1)] bool bDalleSup)
        {
            unsafe
            {
                // bDalleSup is forwarded as one byte, the same kind of flag that
                // LesMursMontentIlsJusqua takes.
                Module1._MonterLesMursJusqua(refVue.ToInt32(), bDalleSup);
            }
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool LesMursMontentIlsJusqua(IntPtr refVue, [MarshalAs(UnmanagedType.I1)] bool bDalleSup)
        {
            bool result;
            unsafe
            {
                result = Module1._LesMursMontentIlsJusqua(refVue.ToInt32(), bDalleSup);
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool MursExistent(IntPtr refVue)
        {
            bool result;
            unsafe
            {
                result = Module1._MursExistent(refVue.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool AuMoinsUnMurExiste()
        {
            bool result = Module1._AuMoinsUnMurExiste();

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool MursDuNiveauExistent(IntPtr dataNiveau)
        {
            bool result;
            unsafe
            {
                result = Module1._MursDuNiveauExistent(dataNiveau.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool PositionToujoursCalculee(IntPtr lePoint)
        {
            bool result;
            unsafe
            {
                result = Module1._PositionToujoursCalculee(lePoint.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool EstPointIdentifiable(IntPtr lePoint, IntPtr dataPiece)
        {
            bool result;
            unsafe
            {
                result = Module1._EstPointIdentifiable(lePoint.ToInt32(), dataPiece.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public uint GetLaCouleur(enumTypeObjet enumType, [MarshalAs(UnmanagedType.I1)] bool bParDefaut)
        {
            // bParDefaut is forwarded unchanged into the export's bSansDefaut slot.
            uint result = Module1._GetLaCouleur((short)enumType, bParDefaut);

            GC.KeepAlive(this);
            return result;
        }

        public void SetLaCouleur(enumTypeObjet enumType, uint color)
        {
            // color is the engine's unsigned 32-bit value, written for the whole type rather than
            // for given objects.
            Module1._SetLaCouleur((short)enumType, color);
        }

        /// <summary>
        /// The colour of the given objects themselves (the first one's), else the colour of enumType.
        /// </summary>
        public uint GetLaCouleur(IntPtr[] objets, enumTypeObjet enumType)
        {
            // The count sent is the array's Length, or 0 for a null array; for three objects it is
            // 3.
            uint result = Module1._GetLaCouleurObjets(Module1.TransformeTableauEnHandles(objets), objets == null ? 0 : objets.Length, (short)enumType);

            GC.KeepAlive(this);
            return result;
        }

        public void SetLaCouleur(IntPtr[] objets, enumTypeObjet enumType, uint color)
        {
            // As with the getter, the count comes from objets itself, so the handles and the count
            // describe the same array.
            Module1._SetLaCouleurObjets(Module1.TransformeTableauEnHandles(objets), objets == null ? 0 : objets.Length, (short)enumType, color);
        }

        public void AnnulerParametreAffichage(IntPtr refVue, enumTypeObjet enumType)
        {
            unsafe
            {
                Module1._AnnulerParametreAffichage(refVue.ToInt32(), (short)enumType);
            }
        }

        public int GetHachuresFondContourExterieur()
        {
            int result = Module1._GetHachuresFondContourExterieur();

            GC.KeepAlive(this);
            return result;
        }

        public void SetHachuresFondContourExterieur(int iType)
        {
            // The argument is an int rather than enumStyleHachure, and it is sent unchanged.
            Module1._SetHachuresFondContourExterieur(iType);
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool EstLiaisonParProlongement(IntPtr laParoi)
        {
            bool result;
            unsafe
            {
                result = Module1._EstLiaisonParProlongement(laParoi.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public double GetEpaisseurMurLiaison(IntPtr laParoi)
        {
            double result;
            unsafe
            {
                result = Module1._GetEpaisseurMurLiaison(laParoi.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool SupprimerLesContraintes(IntPtr dataPiece, enumTypeObjet enumTypeContrainte, [MarshalAs(UnmanagedType.I1)] bool bHorsMesureOuverture)
        {
            bool result;
            unsafe
            {
                // bHorsMesureOuverture fills the import's bHorsDelimitationOuverture slot, and
                // enumTypeContrainte goes as a short, for example ANGLE as 17.
                result = Module1._SupprimerLesContraintes(dataPiece.ToInt32(), (short)enumTypeContrainte, bHorsMesureOuverture);
            }

            GC.KeepAlive(this);
            return result;
        }

        public int GetNoEmpilementNiveau(IntPtr dataItem)
        {
            int result;
            unsafe
            {
                result = Module1._GetNoEmpilementNiveau(dataItem.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public void SetNoEmpilementNiveau(IntPtr dataItem, int liEmpilement)
        {
            unsafe
            {
                // liEmpilement is forwarded unchanged as a 32-bit int.
                Module1._SetNoEmpilementNiveau(dataItem.ToInt32(), liEmpilement);
            }
        }

        public void InitAltitudeZ0DesNiveaux(IntPtr dataItemBat)
        {
            unsafe
            {
                Module1._InitAltitudeZ0DesNiveaux(dataItemBat.ToInt32());
            }
        }

        public double GetAltitudeNiveau(IntPtr dataItem)
        {
            double result;
            unsafe
            {
                result = Module1._GetAltitudeNiveau(dataItem.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public void SetAltitudeNiveau(IntPtr dataItem, double dAltitude)
        {
            unsafe
            {
                Module1._SetAltitudeNiveau(dataItem.ToInt32(), dAltitude);
            }
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool ChangerPosition(IntPtr dataNiveau, [MarshalAs(UnmanagedType.I1)] bool bMonter)
        {
            bool result;
            unsafe
            {
                // bMonter goes as one byte, and the one-byte result is returned as a bool.
                result = Module1._ChangerPosition(dataNiveau.ToInt32(), bMonter);
            }

            GC.KeepAlive(this);
            return result;
        }

        public void DialogueFindDescriptions(int iX, int iY)
        {
            Module1._DialogueFindDescriptions(iX, iY);
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool PieceEstLieeAuNiveau(IntPtr dataItemPiece)
        {
            bool result;
            unsafe
            {
                result = Module1._PieceEstLieeAuNiveau(dataItemPiece.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool PieceEstMiseAEchelle(IntPtr dataPiece)
        {
            bool result;
            unsafe
            {
                result = Module1._PieceEstMiseAEchelle(dataPiece.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool PieceEstLieeAvecDautresPieces(IntPtr dataPiece, [MarshalAs(UnmanagedType.I1)] bool bAutresPiecesMiseAEchelle)
        {
            bool result;
            unsafe
            {
                // bAutresPiecesMiseAEchelle fills the import's bAvecPiecesMiseAEchelle slot
                // unchanged.
                result = Module1._PieceEstLieeAvecDautresPieces(dataPiece.ToInt32(), bAutresPiecesMiseAEchelle);
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool PieceAContraintesNonCalculees(IntPtr dataPiece)
        {
            bool result;
            unsafe
            {
                result = Module1._PieceAContraintesNonCalculees(dataPiece.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool PieceResteNonCalcule(IntPtr dataPiece)
        {
            bool result;
            unsafe
            {
                result = Module1._PieceResteNonCalcule(dataPiece.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool PieceAContourPrincipal(IntPtr dataPiece)
        {
            bool result;
            unsafe
            {
                result = Module1._PieceAContourPrincipal(dataPiece.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool PieceAUnPointSeul(IntPtr dataPiece)
        {
            bool result;
            unsafe
            {
                result = Module1._PieceAUnPointSeul(dataPiece.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool PieceAuMoinsUneContrainte(IntPtr dataPiece, enumTypeObjet enumTypeContrainte, [MarshalAs(UnmanagedType.I1)] bool bHorsMesureOuverture)
        {
            bool result;
            unsafe
            {
                // The constraint type is narrowed to short, for example PARALLELE as 18, and the
                // flag goes into the import's bHorsDelimitationOuverture slot.
                result = Module1._PieceAuMoinsUneContrainte(dataPiece.ToInt32(), (short)(enumTypeContrainte), bHorsMesureOuverture);
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool PieceAuMoinsUneLiaisonParoiForte(IntPtr dataPiece)
        {
            bool result;
            unsafe
            {
                result = Module1._PieceAuMoinsUneLiaisonParoiForte(dataPiece.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool PieceTousLesPtsEnAppareil3D(IntPtr dataPiece)
        {
            bool result;
            unsafe
            {
                result = Module1._PieceTousLesPtsEnAppareil3D(dataPiece.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public double GetHauteurPlafond(IntPtr dataPiece)
        {
            double result;
            unsafe
            {
                result = Module1._GetHauteurPlafond(dataPiece.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public void SetHauteurPlafond(IntPtr dataPiece, double dHauteur)
        {
            unsafe
            {
                // dHauteur is forwarded without any check on its sign or unit.
                Module1._SetHauteurPlafond(dataPiece.ToInt32(), dHauteur);
            }
        }

        public double GetHauteurPlafondDefautNiveau(IntPtr dataNiveau)
        {
            double result;
            unsafe
            {
                result = Module1._GetHauteurPlafondDefautNiveau(dataNiveau.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public void SetHauteurPlafondDefautNiveau(IntPtr dataNiveau, double dHauteur)
        {
            unsafe
            {
                Module1._SetHauteurPlafondDefautNiveau(dataNiveau.ToInt32(), dHauteur);
            }
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool PlafondEstDefini(IntPtr dataPiece)
        {
            bool result;
            unsafe
            {
                result = Module1._PlafondEstDefini(dataPiece.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool PlafondComplexeEstDefini(IntPtr dataPiece)
        {
            bool result;
            unsafe
            {
                result = Module1._PlafondComplexeEstDefini(dataPiece.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public double GetNiveauBase(IntPtr dataPiece)
        {
            double result;
            unsafe
            {
                result = Module1._GetNiveauBase(dataPiece.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public void SetNiveauBase(IntPtr dataPiece, double dNiveauBase)
        {
            unsafe
            {
                Module1._SetNiveauBase(dataPiece.ToInt32(), dNiveauBase);
            }
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool PieceEstCibleDunRegroupement(IntPtr dataPiece)
        {
            bool result;
            unsafe
            {
                result = Module1._PieceEstCibleDunRegroupement(dataPiece.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool DecoupesSontDefinies(IntPtr dataPiece)
        {
            bool result;
            unsafe
            {
                result = Module1._DecoupesSontDefinies(dataPiece.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public IntPtr GetDataPieceDuneDecoupe(IntPtr decoupe)
        {
            IntPtr result = new IntPtr();
            unsafe
            {
                result = ((IntPtr)(Module1._GetDataPieceDuneDecoupe(decoupe.ToInt32())));
            }

            GC.KeepAlive(this);
            return result;
        }

        public void DessinerEquipement(IntPtr handleView, int iWidth, int iHeight)
        {
            unsafe
            {
                Module1._DessinerEquipement(handleView.ToInt32(), iWidth, iHeight);
            }
        }

        public void SupprimerFacade(IntPtr facade)
        {
            unsafe
            {
                Module1._SupprimerFacade(facade.ToInt32());
            }
        }

        public IntPtr CreerCanevasParCopieContourExt(IntPtr dataItemNiveauACopier)
        {
            IntPtr result = new IntPtr();
            unsafe
            {
                result = ((IntPtr)(Module1._CreerCanevasParCopieContourExt(dataItemNiveauACopier.ToInt32())));
            }

            GC.KeepAlive(this);
            return result;
        }

        public void SupprimerCanevas(IntPtr canevas)
        {
            unsafe
            {
                Module1._SupprimerCanevas(canevas.ToInt32());
            }
        }

        public void VerifierAjoutCanevas()
        {
            Module1._VerifierAjoutCanevas();
        }

        public enumTypeParam CalculParamGetType(IntPtr parametre)
        {
            short result;
            unsafe
            {
                // Cast to enumTypeParam: 0 VIDE, 1 CHAINE, 2 BOOLEEN, 3 ENTIER, 4 DECIMAL, 5 DATE.
                result = Module1._CalculParamGetType(parametre.ToInt32());
            }

            GC.KeepAlive(this);
            return ((enumTypeParam)(result));
        }

        public enumUnite CalculParamGetUnite(IntPtr parametre)
        {
            short result;
            unsafe
            {
                // Cast to enumUnite, so a returned 0 is both METRE and DEGRE. Whether it is a
                // length or an angle follows from the parameter's kind.
                result = Module1._CalculParamGetUnite(parametre.ToInt32());
            }

            GC.KeepAlive(this);
            return ((enumUnite)(result));
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool CalculParamGetEnglishDate(IntPtr parametre)
        {
            bool result;
            unsafe
            {
                result = Module1._CalculParamGetEnglishDate(parametre.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public void CalculParamSetEnglishDate(IntPtr parametre, [MarshalAs(UnmanagedType.I1)] bool bEnglishDate)
        {
            unsafe
            {
                Module1._CalculParamSetEnglishDate(parametre.ToInt32(), bEnglishDate);
            }
        }

        public void FinCalculParam(IntPtr parametre)
        {
            unsafe
            {
                // Takes the same kind of parametre handle as the other CalculParam calls.
                Module1._FinCalculParam(parametre.ToInt32());
            }
        }

        public IntPtr NouvelleDataVue(IntPtr handle, IntPtr dataItem, [MarshalAs(UnmanagedType.I1)] bool bVue2D)
        {
            IntPtr result = new IntPtr();
            unsafe
            {
                // handle and dataItem are both narrowed, and bVue2D goes as one byte. The view
                // comes back as IntPtr, IntPtr.Zero when the engine returns null.
                result = ((IntPtr)(Module1._NouvelleDataVue(handle.ToInt32(), dataItem.ToInt32(), bVue2D)));
            }

            GC.KeepAlive(this);
            return result;
        }

        public IntPtr NouvelleZoneVue(IntPtr handle, IntPtr zone)
        {
            IntPtr result = new IntPtr();
            unsafe
            {
                result = ((IntPtr)(Module1._NouvelleZoneVue(handle.ToInt32(), zone.ToInt32())));
            }

            GC.KeepAlive(this);
            return result;
        }

        public IntPtr NouvelleSansZoneVue(IntPtr handle, IntPtr dataItem)
        {
            IntPtr result = new IntPtr();
            unsafe
            {
                result = ((IntPtr)(Module1._NouvelleSansZoneVue(handle.ToInt32(), dataItem.ToInt32())));
            }

            GC.KeepAlive(this);
            return result;
        }

        public IntPtr NouvelleParoiElevationVue(IntPtr handle, IntPtr dataItem, IntPtr objSegment)
        {
            IntPtr result = new IntPtr();
            unsafe
            {
                result = ((IntPtr)(Module1._NouvelleParoiElevationVue(handle.ToInt32(), dataItem.ToInt32(), objSegment.ToInt32())));
            }

            GC.KeepAlive(this);
            return result;
        }

        public IntPtr NouvelleCanevasVue(IntPtr handle, IntPtr canevas)
        {
            IntPtr result = new IntPtr();
            unsafe
            {
                result = ((IntPtr)(Module1._NouvelleCanevasVue(handle.ToInt32(), canevas.ToInt32())));
            }

            GC.KeepAlive(this);
            return result;
        }

        public IntPtr NouvelleFacadeVue(IntPtr handle, IntPtr facade, [MarshalAs(UnmanagedType.I1)] bool bVue2D)
        {
            IntPtr result = new IntPtr();
            unsafe
            {
                result = ((IntPtr)(Module1._NouvelleFacadeVue(handle.ToInt32(), facade.ToInt32(), bVue2D)));
            }

            GC.KeepAlive(this);
            return result;
        }

        public void SelectionLimitee(IntPtr refVue, short siOnlyTypeSelect)
        {
            unsafe
            {
                // siOnlyTypeSelect is forwarded exactly as the caller gives it, with no enum
                // applied here.
                Module1._SelectionLimitee(refVue.ToInt32(), siOnlyTypeSelect);
            }
        }

        public void ChangerDataVue(IntPtr refVue, IntPtr dataItem)
        {
            unsafe
            {
                Module1._ChangerDataVue(refVue.ToInt32(), dataItem.ToInt32());
            }
        }

        public void ChangerZoneVue(IntPtr refVue, IntPtr zone)
        {
            unsafe
            {
                Module1._ChangerZoneVue(refVue.ToInt32(), zone.ToInt32());
            }
        }

        public void ChangerSansZoneVue(IntPtr refVue, IntPtr dataItem)
        {
            unsafe
            {
                Module1._ChangerSansZoneVue(refVue.ToInt32(), dataItem.ToInt32());
            }
        }

        public void ChangerCanevasVue(IntPtr refVue, IntPtr canevas)
        {
            unsafe
            {
                Module1._ChangerCanevasVue(refVue.ToInt32(), canevas.ToInt32());
            }
        }

        public void ActiverVue(IntPtr refVue)
        {
            unsafe
            {
                Module1._ActiverVue(refVue.ToInt32());
            }
        }

        public void DetruireVue(IntPtr refVue)
        {
            unsafe
            {
                Module1._DetruireVue(refVue.ToInt32());
            }
        }

        public void Dessiner(IntPtr refVue)
        {
            unsafe
            {
                Module1._Dessiner(refVue.ToInt32());
            }
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool Dimensionner(IntPtr refVue, int liDx, int liDy, [MarshalAs(UnmanagedType.I1)] bool bOnResize)
        {
            bool result;
            unsafe
            {
                // liDx and liDy are forwarded as ints, and bOnResize as one byte.
                result = Module1._Dimensionner(refVue.ToInt32(), liDx, liDy, bOnResize);
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool ToucheClavier(IntPtr refVue, int liChar)
        {
            bool result;
            unsafe
            {
                result = Module1._ToucheClavier(refVue.ToInt32(), liChar);
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool ToucheSouris(IntPtr refVue, [MarshalAs(UnmanagedType.I1)] bool bGauche, enumMouseButton enumMouseButton, int liX, int liY)
        {
            bool result;
            unsafe
            {
                // enumMouseButton is narrowed to short: DOWN 0, UP 1, UP_DOUBLE_CLICK 2, ANNULE_UP
                // 3.
                result = Module1._ToucheSouris(refVue.ToInt32(), bGauche, (short)enumMouseButton, liX, liY);
            }

            GC.KeepAlive(this);
            return result;
        }

        public int MouvementSouris(IntPtr refVue, int liX, int liY)
        {
            int result;
            unsafe
            {
                // The int result is returned just as the engine gives it.
                result = Module1._MouvementSouris(refVue.ToInt32(), liX, liY);
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool RouletteSouris(IntPtr refVue, int liDelta, int liX, int liY)
        {
            bool result;
            unsafe
            {
                // liDelta is forwarded without scaling, followed by the position.
                result = Module1._RouletteSouris(refVue.ToInt32(), liDelta, liX, liY);
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool ZoomTout(IntPtr refVue)
        {
            bool result;
            unsafe
            {
                result = Module1._ZoomTout(refVue.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public void MAJVue(IntPtr refVue, [MarshalAs(UnmanagedType.I1)] bool bNoSelection)
        {
            unsafe
            {
                Module1._MAJVue(refVue.ToInt32(), bNoSelection);
            }
        }

        public void MAJToutesVues(enumModeMajVues enumMajVues)
        {
            // Each mode goes as its short value; for example, UPDATE_WITH_MODIF is sent as 2.
            Module1._MAJToutesVues((short)enumMajVues);
        }

        public void SetModeSouris(short siMode)
        {
            Module1._SetModeSouris(siMode);
        }

        public short GetModeSouris()
        {
            short result = Module1._GetModeSouris();
            GC.KeepAlive(this);
            return result;
        }

        public void VueFacade(IntPtr refVue)
        {
            unsafe
            {
                Module1._VueFacade(refVue.ToInt32());
            }
        }

        public void VueIso(IntPtr refVue)
        {
            unsafe
            {
                Module1._VueIso(refVue.ToInt32());
            }
        }

        public void VueDessus(IntPtr refVue)
        {
            unsafe
            {
                Module1._VueDessus(refVue.ToInt32());
            }
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool RotationEstBloquee()
        {
            bool result = Module1._RotationEstBloquee();
            GC.KeepAlive(this);
            return result;
        }

        public void BloquerRotation([MarshalAs(UnmanagedType.I1)] bool bBloquer)
        {
            Module1._BloquerRotation(bBloquer);
        }

        public void VueSpecialeCommande(IntPtr refVue)
        {
            unsafe
            {
                Module1._VueSpecialeCommande(refVue.ToInt32());
            }
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool EstVisible(uint uiType)
        {
            // uiType is forwarded as received. A single enumShowObjet bit such as MURS is 0x2000
            // once cast to uint.
            bool result = Module1._EstVisible(uiType);
            GC.KeepAlive(this);
            return result;
        }

        public void RendreVisible(uint uiType, [MarshalAs(UnmanagedType.I1)] bool bVisible)
        {
            Module1._RendreVisible(uiType, bVisible);
        }

        public void VueAvecPiecesLiees(IntPtr refVue, [MarshalAs(UnmanagedType.I1)] bool bPiecesLiees)
        {
            unsafe
            {
                Module1._VueAvecPiecesLiees(refVue.ToInt32(), bPiecesLiees);
            }
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool EstUneVueAvecPiecesLiees(IntPtr refVue)
        {
            bool result;
            unsafe
            {
                result = Module1._EstUneVueAvecPiecesLiees(refVue.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public int GetNombrePiecesVisibles(IntPtr refVue)
        {
            int result;
            unsafe
            {
                result = Module1._GetNombrePiecesVisibles(refVue.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public void ActiverSelectionMultiple([MarshalAs(UnmanagedType.I1)] bool bActiver)
        {
            Module1._ActiverSelectionMultiple(bActiver);
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool SelectionMultipleActivee()
        {
            bool result = Module1._SelectionMultipleActivee();
            GC.KeepAlive(this);
            return result;
        }

        public enumTypeObjet GetTypeSelection(IntPtr refVueOuDataSelection, [MarshalAs(UnmanagedType.I1)] bool bRefVue)
        {
            if (bRefVue)
            {
                short result = Module1._GetTypeSelection(refVueOuDataSelection.ToInt32());
                GC.KeepAlive(this);
                return ((enumTypeObjet)(result));
            }
            else
            {
                short result = Module1._GetTypeSelection(refVueOuDataSelection.ToInt32());
                GC.KeepAlive(this);
                return ((enumTypeObjet)(result));
            }
        }

        public IntPtr[] GetLesSelections(IntPtr refVue)
        {
            IntPtr[] result;
            unsafe
            {

                // Same null rule as GetSelectionProprio: when there is no selection list, the
                // result is a null array.
                CObList* lstPtr = Module1._GetLesSelections(refVue.ToInt32());
                if (lstPtr != null)
                    result = Module1.TransformePtrListEnManagedArray((CPtrList*)lstPtr);
                else
                    result = null;
            }
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool SelectionMultiple(IntPtr refVue)
        {
            bool result;
            unsafe
            {
                result = Module1._SelectionMultiple(refVue.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public IntPtr GetObjetSelection(IntPtr dataSelectionObj)
        {
            IntPtr result = new IntPtr();
            unsafe
            {
                // These four getters take a selection-object handle, not a view handle.
                result = ((IntPtr)Module1._GetObjetSelection(dataSelectionObj.ToInt32()));
            }

            GC.KeepAlive(this);
            return result;
        }

        public IntPtr GetDataSelection(IntPtr dataSelectionObj)
        {
            IntPtr result = new IntPtr();
            unsafe
            {
                result = ((IntPtr)(Module1._GetDataSelection(dataSelectionObj.ToInt32())));
            }

            GC.KeepAlive(this);
            return result;
        }

        public IntPtr GetCanevasSelection(IntPtr dataSelectionObj)
        {
            IntPtr result = new IntPtr();
            unsafe
            {
                result = ((IntPtr)(Module1._GetCanevasSelection(dataSelectionObj.ToInt32())));
            }

            GC.KeepAlive(this);
            return result;
        }

        public IntPtr GetFacadeSelection(IntPtr dataSelectionObj)
        {
            IntPtr result = new IntPtr();
            unsafe
            {
                result =((IntPtr)(Module1._GetFacadeSelection(dataSelectionObj.ToInt32())));
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool SelectionEstUnPointIdentifiable(IntPtr refVue)
        {
            bool result;
            unsafe
            {
                result = Module1._SelectionEstUnPointIdentifiable(refVue.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool SelectionEstMurDeTypePoteau(IntPtr refVue)
        {
            bool result;
            unsafe
            {
                result = Module1._SelectionEstMurDeTypePoteau(refVue.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool SelectionAUneParoiExterieure(IntPtr refVue)
        {
            bool result;
            unsafe
            {
                result = Module1._SelectionAUneParoiExterieure(refVue.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool SelectionAUneParoiSecondaire(IntPtr refVue)
        {
            bool result;
            unsafe
            {
                result = Module1._SelectionAUneParoiSecondaire(refVue.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool SelectionAUnCercle(IntPtr refVue)
        {
            bool result;
            unsafe
            {
                result = Module1._SelectionAUnCercle(refVue.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool SelectionAUnPointExterieur(IntPtr refVue)
        {
            bool result;
            unsafe
            {
                result = Module1._SelectionAUnPointExterieur(refVue.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool SelectionEstUneLiaisonParProlongement(IntPtr refVue)
        {
            bool result;
            unsafe
            {
                result = Module1._SelectionEstUneLiaisonParProlongement(refVue.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public void SelectionnerUnProprietaire(IntPtr refVue, IntPtr dataProprietaire)
        {
            unsafe
            {
                Module1._SelectionnerUnProprietaire(refVue.ToInt32(), dataProprietaire.ToInt32());
            }
        }

        public void SelectionnerUnObjet(IntPtr refVue, enumTypeObjet enumTypeObject, IntPtr theObject)
        {
            unsafe
            {
                Module1._SelectionnerUnObjet(refVue.ToInt32(), (short)enumTypeObject, theObject.ToInt32());
            }
        }

        public void SelectionnerObjetEtq(IntPtr refVue)
        {
            unsafe
            {
                Module1._SelectionnerObjetEtq(refVue.ToInt32());
            }
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool SupprimerObjetsSelectionnes(IntPtr refVue)
        {
            bool result;
            unsafe
            {
                result = Module1._SupprimerObjetsSelectionnes(refVue.ToInt32());
            }

            GC.KeepAlive(this);
            return result;
        }

        public enumPositionTexte GetPosTexteObjetSelectionne(IntPtr refVue)
        {
            short result;
            unsafe
            {
                // Cast to enumPositionTexte: 0 SUR_DEBUT, 1 AU_MILIEU, 2 SUR_FIN.
                result = Module1._GetPosTexteObjetSelectionne(refVue.ToInt32());
            }

            GC.KeepAlive(this);
            return ((enumPositionTexte)(result));
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool SetPosTexteObjetSelectionne(IntPtr refVue, enumPositionTexte ePos)
        {
            bool result;
            unsafe
            {
                // ePos is narrowed to short, and a false result is returned rather than thrown.
                result = Module1._SetPosTexteObjetSelectionne(refVue.ToInt32(), (short)ePos);
            }

            GC.KeepAlive(this);
            return result;
        }

        public enumTexteTrait GetEspacemObjetSelectionne(IntPtr refVue)
        {
            short result;
            unsafe
            {
                // Cast to enumTexteTrait, whose values run 0 to 3.
                result = Module1._GetEspacemObjetSelectionne(refVue.ToInt32());
            }

            GC.KeepAlive(this);
            return ((enumTexteTrait)(result));
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool SetEspacemObjetSelectionne(IntPtr refVue, enumTexteTrait eEspacem)
        {
            bool result;
            unsafe
            {
                result = Module1._SetEspacemObjetSelectionne(refVue.ToInt32(), (short)eEspacem);
            }

            GC.KeepAlive(this);
            return result;
        }

        public void CentrerTextePiecesSelectionnees(IntPtr refVue)
        {
            unsafe
            {
                Module1._CentrerTextePiecesSelectionnees(refVue.ToInt32());
            }
        }

        public IntPtr GetDataPieceSousPosition(IntPtr refVue, int iX, int iY)
        {
            IntPtr result = new IntPtr();
            unsafe
            {
                // iX and iY are passed as given, and a null pointer from the engine comes back as
                // IntPtr.Zero.
                result = ((IntPtr)Module1._GetDataPieceSousPosition(refVue.ToInt32(), iX, iY));
            }

            GC.KeepAlive(this);
            return result;
        }

        public void PreparerImpression(IntPtr refVue)
        {
            unsafe
            {
                Module1._PreparerImpression(refVue.ToInt32());
            }
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool DialogueParametresImpression(int iX, int iY)
        {
            bool result = Module1._DialogueParametresImpression(iX, iY);
            GC.KeepAlive(this);
            return result;
        }

        public void Imprimer(IntPtr refVue, IntPtr handleDC, int iX, int iY, int iWidth, int iHeight, [MarshalAs(UnmanagedType.I1)] bool bPreview)
        {
            unsafe
            {
                // handleDC is narrowed like the other handles, and the rectangle and preview flag
                // follow unchanged.
                Module1._Imprimer(refVue.ToInt32(), handleDC.ToInt32(), iX, iY, iWidth, iHeight, bPreview);
            }
        }

        public void InitPositionStation3D()
        {
            Module1._InitPositionStation3D();
        }

        public void SetNouvellePositionStation3D(double dX, double dY, double dZ)
        {
            Module1._SetNouvellePositionStation3D(dX, dY, dZ);
        }

        public IntPtr InitVueParoiDeFace(IntPtr dataPieceOuNiveau, IntPtr objSegment, int iWidth, int iHeight)
        {
            IntPtr result = new IntPtr();
            unsafe
            {
                // Returns a view pointer of the kind that DessinerParoiDeFace and
                // FinVueParoiDeFace take as LaVue.
                result = ((IntPtr)(Module1._InitVueParoiDeFace(dataPieceOuNiveau.ToInt32(), objSegment.ToInt32(), iWidth, iHeight)));
            }

            GC.KeepAlive(this);
            return result;
        }

        public void DessinerParoiDeFace(IntPtr handle, IntPtr LaVue, int iWidth, int iHeight)
        {
            unsafe
            {
                // The device-context handle comes first and the view second. Both are IntPtr, so
                // the compiler does not check their order.
                Module1._DessinerParoiDeFace(handle.ToInt32(), LaVue.ToInt32(), iWidth, iHeight);
            }
        }

        public void FinVueParoiDeFace(IntPtr LaVue)
        {
            unsafe
            {
                Module1._FinVueParoiDeFace(LaVue.ToInt32());
            }
        }

        public IntPtr InitVueDessusDeFacade(IntPtr dataFacade, int iWidth, int iHeight)
        {
            IntPtr result = new IntPtr();
            unsafe
            {
                // Returns a view pointer of the kind that DessinerFacadeDeDessus and
                // FinVueFacadeDeDessus take as LaVue.
                result = ((IntPtr)(Module1._InitVueDessusDeFacade(dataFacade.ToInt32(), iWidth, iHeight)));
            }

            GC.KeepAlive(this);
            return result;
        }

        public void DessinerFacadeDeDessus(IntPtr handle, IntPtr LaVue, int iWidth, int iHeight)
        {
            unsafe
            {
                Module1._DessinerFacadeDeDessus(handle.ToInt32(), LaVue.ToInt32(), iWidth, iHeight);
            }
        }

        public void FinVueFacadeDeDessus(IntPtr LaVue)
        {
            unsafe
            {
                Module1._FinVueFacadeDeDessus(LaVue.ToInt32());
            }
        }

        public void SetNumeroDansEtiquette(IntPtr refVue, [MarshalAs(UnmanagedType.I1)] bool forPts)
        {
            unsafe
            {
                Module1._SetNumeroDansEtiquette(refVue.ToInt32(), forPts);
            }
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool GetVoirNumeroDansVues()
        {
            bool result;
            // The export returns a double, and any value other than 0.0 counts as true. So 1.0
            // gives true, 0.0 and -0.0 give false, and NaN gives true because NaN != 0.0 holds.
            double ldValeur = Module1._GetVoirNumeroDansVues();
            if (ldValeur != 0.0)
                result = true;
            else
                result = false;

            GC.KeepAlive(this);
            return result;
        }

        public void SetVoirNumeroDansVues([MarshalAs(UnmanagedType.I1)] bool bVoir)
        {
            Module1._SetVoirNumeroDansVues(bVoir);
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool GetVoirLiaisonsOssature()
        {
            bool result;
            // Same double-to-bool rule as GetVoirNumeroDansVues.
            double ldValeur = Module1._GetVoirLiaisonsOssature();
            if (ldValeur != 0.0)
                result = true;
            else
                result = false;

            GC.KeepAlive(this);
            return result;
        }

        public void SetVoirLiaisonsOssature([MarshalAs(UnmanagedType.I1)] bool bVoir)
        {
            Module1._SetVoirLiaisonsOssature(bVoir);
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool GetVoirOssatureSurSegSelect()
        {
            bool result;
            // Same double-to-bool rule: only 0.0 and -0.0 read as false.
            double ldValeur = Module1._GetVoirOssatureSurSegSelect();
            if (ldValeur != 0.0)
                result = true;
            else
                result = false;

            GC.KeepAlive(this);
            return result;
        }

        public void SetVoirOssatureSurSegSelect([MarshalAs(UnmanagedType.I1)] bool bVoir)
        {
            Module1._SetVoirOssatureSurSegSelect(bVoir);
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool GetModeClick3D()
        {
            bool result;
            // Same double-to-bool rule as the three view options above.
            double ldValeur = Module1._GetModeClick3D();
            if (ldValeur != 0.0)
                result = true;
            else
                result = false;

            GC.KeepAlive(this);
            return result;
        }

        public void SetModeClick3D([MarshalAs(UnmanagedType.I1)] bool bOui)
        {
            Module1._SetModeClick3D(bOui);
        }

        // ---- Project, texts, lists, calculations and callbacks: the calls that pass strings,
        // ---- lists and delegates.

        public void OuvrirProjet(string strFichier)
        {
            // 0 means success. Any other status throws a VizaException, and otherwise the method
            // returns normally with nothing to report.
            short retour = Module1._OuvrirProjet(strFichier);
            if (retour != 0)
            {
                throw new VizaException(retour);
            }
        }

        public void NouveauProjet(string strFichier, string strDescription, string strNiveau, string strBatiment, string strSite)
        {
            // All five strings are converted to Ansi for the call, and a null string goes as a
            // null pointer.
            short retour = Module1._NouveauProjet(strFichier, strDescription, strNiveau, strBatiment, strSite);
            if (retour != 0)
            {
                throw new VizaException(retour);
            }
        }

        public void EnregistrerProjet(string strFichier)
        {
            short retour = Module1._EnregistrerProjet(strFichier);
            if (retour != 0)
            {
                throw new VizaException(retour);
            }
        }

        public void CompleterLeProjet(IntPtr dataItem, string strFichier)
        {
            // The data handle is narrowed before the file string is sent, and the status rule is
            // that of the other project calls.
            short retour = Module1._CompleterLeProjet(dataItem.ToInt32(), strFichier);
            if (retour != 0)
            {
                throw new VizaException(retour);
            }
        }

        public void SupprimerProjet(string strFichier)
        {
            short retour = Module1._SupprimerProjet(strFichier);
            if (retour != 0)
            {
                throw new VizaException(retour);
            }
        }

        public void RenommerProjet(string strFichier, string strNouveauNom)
        {
            short retour = Module1._RenommerProjet(strFichier, strNouveauNom);
            if (retour != 0)
            {
                throw new VizaException(retour);
            }
        }

        public string NomFichier()
        {
            // The engine pointer becomes a managed string before GC.KeepAlive and the return.
            string result = Module1.TransformeChaine(Module1._NomFichier());

            GC.KeepAlive(this);
            return result;
        }

        public string NomProjet()
        {
            string result = Module1.TransformeChaine(Module1._NomProjet());

            GC.KeepAlive(this);
            return result;
        }

        public string RepertoireDonnees()
        {
            string result = Module1.TransformeChaine(Module1._RepertoireDonnees());

            GC.KeepAlive(this);
            return result;
        }

        public string GetDescriptionProjet()
        {
            string result = Module1.TransformeChaine(Module1._GetDescriptionProjet());

            GC.KeepAlive(this);
            return result;
        }

        public void SetDescriptionProjet(string strDescription)
        {
            Module1._SetDescriptionProjet(strDescription);
        }

        public void GetEpaisseurMurDuProjet(ref double dEpaisseurMurExtIsole, ref double dEpaisseurMurExtNonIsole, ref double dEpaisseurMurIntPorteur, ref double dEpaisseurCloisonIsolee, ref double dEpaisseurCloisonPhonique, ref double dEpaisseurCloisonSimple, ref double dEpaisseurDalle, ref double dEpaisseurCadrePorte, ref double dEpaisseurCadreFenetre)
        {
            // The nine ref doubles are handed straight to the import in the same order, so the
            // engine reads and writes the caller's variables directly.
            Module1._GetEpaisseurMurDuProjet(ref dEpaisseurMurExtIsole, ref dEpaisseurMurExtNonIsole, ref dEpaisseurMurIntPorteur, ref dEpaisseurCloisonIsolee, ref dEpaisseurCloisonPhonique, ref dEpaisseurCloisonSimple, ref dEpaisseurDalle, ref dEpaisseurCadrePorte, ref dEpaisseurCadreFenetre);
        }

        public IntPtr AjouterElement(IntPtr dataItemPere, string strNom, enumPiecePredefinie ePiecePredefinie, double dAngleDroit, double dHauteur)
        {
            unsafe
            {
                // ePiecePredefinie is narrowed to short, for example RECTANGLE as 1 and PLANCHER
                // as 10, and the new element comes back as IntPtr.
                IntPtr result = ((IntPtr)(Module1._AjouterElement(dataItemPere.ToInt32(), strNom, (short)ePiecePredefinie, dAngleDroit, dHauteur)));

                GC.KeepAlive(this);
                return result;
            }
        }

        public string GetTexte(IntPtr dataItem)
        {
            string result = Module1.TransformeChaine(Module1._GetTexte(dataItem.ToInt32()));

            GC.KeepAlive(this);
            return result;
        }

        public void SetTexte(IntPtr dataItem, string strTexte)
        {
            Module1._SetTexte(dataItem.ToInt32(), strTexte);
        }

        public string GetTexteCommande()
        {
            string result = Module1.TransformeChaine(Module1._GetTexteCommande());

            GC.KeepAlive(this);
            return result;
        }

        public string GetStringCommande(int iNum)
        {
            string result = Module1.TransformeChaine(Module1._GetStringCommande(iNum));

            GC.KeepAlive(this);
            return result;
        }

        public void SetStringCommande(int iNum, string strValeur)
        {
            Module1._SetStringCommande(iNum, strValeur);
        }

        public string GetTabStringCommande(int iTab, int iNum)
        {
            string result = Module1.TransformeChaine(Module1._GetTabStringCommande(iTab, iNum));

            GC.KeepAlive(this);
            return result;
        }

        public string GetNomFacade(IntPtr facade)
        {
            string result = Module1.TransformeChaine(Module1._GetNomFacade(facade.ToInt32()));

            GC.KeepAlive(this);
            return result;
        }

        public void SetNomFacade(IntPtr facade, string strNom)
        {
            Module1._SetNomFacade(facade.ToInt32(), strNom);
        }

        public string GetNomCanevas(IntPtr canevas)
        {
            string result = Module1.TransformeChaine(Module1._GetNomCanevas(canevas.ToInt32()));

            GC.KeepAlive(this);
            return result;
        }

        public void SetNomCanevas(IntPtr canevas, string strNom)
        {
            Module1._SetNomCanevas(canevas.ToInt32(), strNom);
        }

        public string GetTexteZone(IntPtr zone)
        {
            string result = Module1.TransformeChaine(Module1._GetTexteZone(zone.ToInt32()));

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool RenommerZone(IntPtr zone, string strNom)
        {
            // strNom goes as Ansi, and the one-byte answer is returned.
            bool result = Module1._RenommerZone(zone.ToInt32(), strNom);

            GC.KeepAlive(this);
            return result;
        }

        public string GetTexteDecoupe(IntPtr decoupe)
        {
            string result = Module1.TransformeChaine(Module1._GetTexteDecoupe(decoupe.ToInt32()));

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool RenommerDecoupe(IntPtr decoupe, string strNom)
        {
            bool result = Module1._RenommerDecoupe(decoupe.ToInt32(), strNom);

            GC.KeepAlive(this);
            return result;
        }

        public string GetNomPieceCible(IntPtr dataPiece)
        {
            string result = Module1.TransformeChaine(Module1._GetNomPieceCible(dataPiece.ToInt32()));

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// bTexteSeul asks for the description's text alone; the engine keeps no other form.
        /// </summary>
        public string GetTexteDescription(IntPtr dataDescript, [MarshalAs(UnmanagedType.I1)] bool bTexteSeul)
        {
            string result = Module1.TransformeChaine(Module1._GetTexteDescription(dataDescript.ToInt32(), bTexteSeul));

            GC.KeepAlive(this);
            return result;
        }

        public string GetTexteDescription(IntPtr dataDescript)
        {
            // The one-argument form always asks with bTexteSeul set to false.
            return GetTexteDescription(dataDescript, false);
        }

        public string GetTexteGroupeDescription(int liGroupe)
        {
            string result = Module1.TransformeChaine(Module1._GetTexteGroupeDescription(liGroupe));

            GC.KeepAlive(this);
            return result;
        }

        public string GetTexteFichiersLies(IntPtr dataFichierLie)
        {
            string result = Module1.TransformeChaine(Module1._GetTexteFichiersLies(dataFichierLie.ToInt32()));

            GC.KeepAlive(this);
            return result;
        }

        public string GetFichierFichiersLies(IntPtr dataFichierLie)
        {
            string result = Module1.TransformeChaine(Module1._GetFichierFichiersLies(dataFichierLie.ToInt32()));

            GC.KeepAlive(this);
            return result;
        }

        public string GetExtensionFichiersLies(IntPtr dataFichierLie)
        {
            string result = Module1.TransformeChaine(Module1._GetExtensionFichiersLies(dataFichierLie.ToInt32()));

            GC.KeepAlive(this);
            return result;
        }

        public string GetTexteContrainte(IntPtr dataPiece, IntPtr objContrainte)
        {
            string result = Module1.TransformeChaine(Module1._GetTexteContrainte(dataPiece.ToInt32(), objContrainte.ToInt32()));

            GC.KeepAlive(this);
            return result;
        }

        public string GetTexteLiaisonParoi(IntPtr dataPiece, IntPtr objLiaison)
        {
            string result = Module1.TransformeChaine(Module1._GetTexteLiaisonParoi(dataPiece.ToInt32(), objLiaison.ToInt32()));

            GC.KeepAlive(this);
            return result;
        }

        public string GetGoupePoint(IntPtr objPoint)
        {
            string result = Module1.TransformeChaine(Module1._GetGoupePoint(objPoint.ToInt32()));

            GC.KeepAlive(this);
            return result;
        }

        public string DonneMateriauPoutre(IntPtr objPoutre)
        {
            string result = Module1.TransformeChaine(Module1._DonneMateriauPoutre(objPoutre.ToInt32()));

            GC.KeepAlive(this);
            return result;
        }

        public string DonneNomCote1Liaison(IntPtr objLiaison)
        {
            string result = Module1.TransformeChaine(Module1._DonneNomCote1Liaison(objLiaison.ToInt32()));

            GC.KeepAlive(this);
            return result;
        }

        public string DonneNomCote2Liaison(IntPtr objLiaison)
        {
            string result = Module1.TransformeChaine(Module1._DonneNomCote2Liaison(objLiaison.ToInt32()));

            GC.KeepAlive(this);
            return result;
        }

        public string DonneNomObjet3D(IntPtr objet3D)
        {
            string result = Module1.TransformeChaine(Module1._DonneNomObjet3D(objet3D.ToInt32()));

            GC.KeepAlive(this);
            return result;
        }

        public string DonneTypeErreurPoutre(IntPtr objPoutre)
        {
            string result = Module1.TransformeChaine(Module1._DonneTypeErreurPoutre(objPoutre.ToInt32()));

            GC.KeepAlive(this);
            return result;
        }

        public string DonneTypeObjet3D(IntPtr objet3D)
        {
            string result = Module1.TransformeChaine(Module1._DonneTypeObjet3D(objet3D.ToInt32()));

            GC.KeepAlive(this);
            return result;
        }

        public string GetTypeMur(IntPtr objMur)
        {
            string result = Module1.TransformeChaine(Module1._GetTypeMur(objMur.ToInt32()));

            GC.KeepAlive(this);
            return result;
        }

        public string GetRevetementsSurDescriptionPiece(string strDescription)
        {
            string result = Module1.TransformeChaine(Module1._GetRevetementsSurDescriptionPiece(strDescription));

            GC.KeepAlive(this);
            return result;
        }

        public string GetImageSelectEtiquette(IntPtr refVue)
        {
            string result = Module1.TransformeChaine(Module1._GetImageSelectEtiquette(refVue.ToInt32()));

            GC.KeepAlive(this);
            return result;
        }

        public void SetFontName(short siType, string strFont)
        {
            Module1._SetFontName(siType, strFont);
        }

        public IntPtr[] GetListeItems(enumTypeObjet enumTypeItem, IntPtr dataItemPere)
        {
            unsafe
            {
                // enumTypeItem is narrowed to short and dataItemPere to int, and the engine list
                // becomes an IntPtr[].
                IntPtr[] result = Module1.TransformeListe(Module1._GetListeItems((short)enumTypeItem, dataItemPere.ToInt32()));

                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// The items of the same type as dataItem under the same parent (the other levels of its
        /// building, the other rooms of its level), dataItem itself only when bAvecItem is true.
        /// </summary>
        public IntPtr[] GetListeItems(IntPtr dataItem, bool bAvecItem)
        {
            unsafe
            {
                // bAvecItem reaches the export as one byte through the import's I1 attribute.
                IntPtr[] result = Module1.TransformeListe(Module1._GetListeItemsFreres(dataItem.ToInt32(), bAvecItem));

                GC.KeepAlive(this);
                return result;
            }
        }

        public IntPtr[] GetFilsNoeud(IntPtr dataItem)
        {
            unsafe
            {
                IntPtr[] result = Module1.TransformeListe(Module1._GetFilsNoeud(dataItem.ToInt32()));

                GC.KeepAlive(this);
                return result;
            }
        }

        public IntPtr[] GetLesZones()
        {
            unsafe
            {
                IntPtr[] result = Module1.TransformeListe(Module1._GetLesZones());

                GC.KeepAlive(this);
                return result;
            }
        }

        public IntPtr[] GetLesZonesPiece(IntPtr dataPiece)
        {
            unsafe
            {
                IntPtr[] result = Module1.TransformeListe(Module1._GetLesZonesPiece(dataPiece.ToInt32()));

                GC.KeepAlive(this);
                return result;
            }
        }

        public IntPtr[] GetLesZonesDecoupe(IntPtr decoupe)
        {
            unsafe
            {
                IntPtr[] result = Module1.TransformeListe(Module1._GetLesZonesDecoupe(decoupe.ToInt32()));

                GC.KeepAlive(this);
                return result;
            }
        }

        public IntPtr[] GetPiecesZone(IntPtr zone)
        {
            unsafe
            {
                IntPtr[] result = Module1.TransformeListe(Module1._GetPiecesZone(zone.ToInt32()));

                GC.KeepAlive(this);
                return result;
            }
        }

        public IntPtr[] GetDecoupesZone(IntPtr zone)
        {
            unsafe
            {
                IntPtr[] result = Module1.TransformeListe(Module1._GetDecoupesZone(zone.ToInt32()));

                GC.KeepAlive(this);
                return result;
            }
        }

        public IntPtr GetZone(string strNom)
        {
            unsafe
            {
                // strNom goes as an Ansi char*, and the zone comes back as IntPtr, IntPtr.Zero
                // when the engine returns null.
                IntPtr result = ((IntPtr)(Module1._GetZone(strNom)));

                GC.KeepAlive(this);
                return result;
            }
        }

        public IntPtr SetUneZone(string strNom, IntPtr[] tabPieces, IntPtr[] tabObjets, uint uiCouleur, enumStyleHachure eHachure)
        {
            unsafe
            {
                // Each array is converted to handles and sent with its own Length, or 0 when it is
                // null; two rooms and no objects send counts of 2 and 0. The colour is forwarded,
                // and the hatching is narrowed to short.
                IntPtr result = ((IntPtr)(Module1._SetUneZone(strNom, Module1.TransformeTableauEnHandles(tabPieces), tabPieces == null ? 0 : tabPieces.Length, Module1.TransformeTableauEnHandles(tabObjets), tabObjets == null ? 0 : tabObjets.Length, uiCouleur, (short)eHachure)));

                GC.KeepAlive(this);
                return result;
            }
        }

        public IntPtr[] GetLesFacades(IntPtr dataBatiment)
        {
            unsafe
            {
                IntPtr[] result = Module1.TransformeListe(Module1._GetLesFacades(dataBatiment.ToInt32()));

                GC.KeepAlive(this);
                return result;
            }
        }

        public IntPtr[] GetLesCanevas()
        {
            unsafe
            {
                IntPtr[] result = Module1.TransformeListe(Module1._GetLesCanevas());

                GC.KeepAlive(this);
                return result;
            }
        }

        public IntPtr CreerFacade(string strNom, IntPtr dataProprietaire)
        {
            unsafe
            {
                IntPtr result = ((IntPtr)(Module1._CreerFacade(strNom, dataProprietaire.ToInt32())));

                GC.KeepAlive(this);
                return result;
            }
        }

        public IntPtr[] GetLesDescriptions(enumTypeDescr eType, IntPtr dataItemOuFacadeOuSelect, [MarshalAs(UnmanagedType.I1)] bool bDataItemOuFacade, short siForme)
        {
            unsafe
            {
                IntPtr[] result = Module1.TransformeListe(Module1._GetLesDescriptions((short)eType, dataItemOuFacadeOuSelect.ToInt32(), bDataItemOuFacade, siForme));

                GC.KeepAlive(this);
                return result;
            }
        }

        public void AjouterDescription(IntPtr dataItemOuFacadeOuSelect, [MarshalAs(UnmanagedType.I1)] bool bDataItemOuFacade, enumTypeDescr eType, int liGroupe, string strNomGroupe, string strDescription)
        {
            Module1._AjouterDescription(dataItemOuFacadeOuSelect.ToInt32(), bDataItemOuFacade, (short)eType, liGroupe, strNomGroupe, strDescription);
        }

        public void SupprimerDescription(IntPtr dataItemOuFacadeOuSelect, [MarshalAs(UnmanagedType.I1)] bool bDataItemOuFacade, enumTypeDescr eType, int liGroupe, string strDescription)
        {
            Module1._SupprimerDescription(dataItemOuFacadeOuSelect.ToInt32(), bDataItemOuFacade, (short)eType, liGroupe, strDescription);
        }

        public void SetDescription(IntPtr dataItemOuFacadeOuSelect, [MarshalAs(UnmanagedType.I1)] bool bDataItemOuFacade, enumTypeDescr eType, int liGroupe, string strAncienne, string strNouvelle)
        {
            Module1._SetDescription(dataItemOuFacadeOuSelect.ToInt32(), bDataItemOuFacade, (short)eType, liGroupe, strAncienne, strNouvelle);
        }

        public int[] GetGroupeDescriptionSuivantType(enumTypeDescr eType)
        {
            unsafe
            {
                // The list is converted twice, to IntPtr[] by TransformeListe and then to int[] by
                // TransformeTableauEnHandles, because group numbers are ints.
                int[] result = Module1.TransformeTableauEnHandles(Module1.TransformeListe(Module1._GetGroupeDescriptionSuivantType((short)eType)));

                GC.KeepAlive(this);
                return result;
            }
        }

        public IntPtr[] GetProprietaireGroupeDescription(enumTypeDescr eType, int liGroupe)
        {
            unsafe
            {
                IntPtr[] result = Module1.TransformeListe(Module1._GetProprietaireGroupeDescription((short)eType, liGroupe));

                GC.KeepAlive(this);
                return result;
            }
        }

        public IntPtr[] GetLesFichiersLies()
        {
            unsafe
            {
                // The parameterless form sends 0 as the owner and -1 as the type.
                IntPtr[] result = Module1.TransformeListe(Module1._GetLesFichiersLies(0, -1));

                GC.KeepAlive(this);
                return result;
            }
        }

        public IntPtr[] GetLesFichiersLies(IntPtr dataProprietaire, int iType)
        {
            unsafe
            {
                IntPtr[] result = Module1.TransformeListe(Module1._GetLesFichiersLies(dataProprietaire.ToInt32(), iType));

                GC.KeepAlive(this);
                return result;
            }
        }

        public IntPtr AjouterFichiersLies(string strFichier, string strNom, IntPtr dataProprietaire, int iType)
        {
            unsafe
            {
                IntPtr result = ((IntPtr)(Module1._AjouterFichiersLies(strFichier, strNom, dataProprietaire.ToInt32(), iType)));

                GC.KeepAlive(this);
                return result;
            }
        }

        public void RetirerFichiersLies(string strFichier, IntPtr dataProprietaire, int iType)
        {
            Module1._RetirerFichiersLies(strFichier, dataProprietaire.ToInt32(), iType);
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool FichiersLiesEstUtilisee(string strFichier)
        {
            bool result = Module1._FichiersLiesEstUtilisee(strFichier);

            GC.KeepAlive(this);
            return result;
        }

        public IntPtr[] GetProprietaireFichiersLies(IntPtr dataFichierLie)
        {
            unsafe
            {
                IntPtr[] result = Module1.TransformeListe(Module1._GetProprietaireFichiersLies(dataFichierLie.ToInt32()));

                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// All the cuts of the room, whatever their type.
        /// </summary>
        public IntPtr[] GetDecoupesPiece(IntPtr dataPiece)
        {
            // enumTypeObjet.ALL is -1, sent as a short.
            return GetDecoupesPiece(dataPiece, (short)enumTypeObjet.ALL);
        }

        public IntPtr[] GetDecoupesPiece(IntPtr dataPiece, short siType)
        {
            unsafe
            {
                // siType is a raw short here, and the one-argument overload supplies -1 for it.
                IntPtr[] result = Module1.TransformeListe(Module1._GetDecoupesPiece(dataPiece.ToInt32(), siType));

                GC.KeepAlive(this);
                return result;
            }
        }

        public string[] GetListeModelesXls()
        {
            // The IntPtr is turned into a string[] by TransformeChaineEnTableau rather than into
            // one string.
            string[] result = Module1.TransformeChaineEnTableau(Module1._GetListeModelesXls());

            GC.KeepAlive(this);
            return result;
        }

        public IntPtr[] GetTypeObjetProprietes(ref enumTypeObjet eTypeObjet)
        {
            unsafe
            {
                // The enum is copied into a short for the ref call, and the engine's value is
                // copied back. For example, PIECE goes in as 4, and a returned 9 makes eTypeObjet
                // OUVERTURE.
                short siTypeObjet = (short)eTypeObjet;
                IntPtr[] result = Module1.TransformeListe(Module1._GetTypeObjetProprietes(ref siTypeObjet));
                eTypeObjet = (enumTypeObjet)siTypeObjet;

                GC.KeepAlive(this);
                return result;
            }
        }

        public IntPtr GetObjetSelectionEtiquette(IntPtr dataSelectionObj, ref enumTypeObjet eTypeObjet)
        {
            unsafe
            {
                short siTypeObjet = (short)eTypeObjet;
                // Same in-and-out short as GetTypeObjetProprietes, with the selection handle
                // narrowed first.
                IntPtr result = ((IntPtr)(Module1._GetObjetSelectionEtiquette(dataSelectionObj.ToInt32(), ref siTypeObjet)));
                eTypeObjet = (enumTypeObjet)siTypeObjet;

                GC.KeepAlive(this);
                return result;
            }
        }

        public IntPtr InitCalculParam([MarshalAs(UnmanagedType.I1)] bool bExport, [MarshalAs(UnmanagedType.I1)] bool bPiecesLiees, [MarshalAs(UnmanagedType.I1)] bool bAvecContourExterieur, string strLibelleContour, [MarshalAs(UnmanagedType.I1)] bool bAvecUnites)
        {
            unsafe
            {
                // The four flags go as single bytes and strLibelleContour as Ansi, and the context
                // comes back as IntPtr.
                IntPtr result = ((IntPtr)(Module1._InitCalculParam(bExport, bPiecesLiees, bAvecContourExterieur, strLibelleContour, bAvecUnites)));

                GC.KeepAlive(this);
                return result;
            }
        }

        public string CalculParamObjet(IntPtr parametre, IntPtr dataItem, IntPtr objet, [MarshalAs(UnmanagedType.I1)] bool bObjetSelection, string strCle)
        {
            // parametre, dataItem and objet are narrowed, bObjetSelection goes as one byte, and
            // strCle goes as Ansi. The engine's text is copied into a string.
            string result = Module1.TransformeChaine(Module1._CalculParamObjet(parametre.ToInt32(), dataItem.ToInt32(), objet.ToInt32(), bObjetSelection, strCle));

            GC.KeepAlive(this);
            return result;
        }

        public string CalculParamData(IntPtr parametre, IntPtr dataItem, [MarshalAs(UnmanagedType.I1)] bool bZone, string strCle)
        {
            string result = Module1.TransformeChaine(Module1._CalculParamData(parametre.ToInt32(), dataItem.ToInt32(), bZone, strCle));

            GC.KeepAlive(this);
            return result;
        }

        public string CalculParamDecoupe(IntPtr parametre, IntPtr dataPiece, IntPtr decoupe, string strCle)
        {
            string result = Module1.TransformeChaine(Module1._CalculParamDecoupe(parametre.ToInt32(), dataPiece.ToInt32(), decoupe.ToInt32(), strCle));

            GC.KeepAlive(this);
            return result;
        }

        public string CalculParamEquipement(IntPtr parametre, IntPtr dataItem, IntPtr objet, string strCle)
        {
            string result = Module1.TransformeChaine(Module1._CalculParamEquipement(parametre.ToInt32(), dataItem.ToInt32(), objet.ToInt32(), strCle));

            GC.KeepAlive(this);
            return result;
        }

        public string CalculParamFacade(IntPtr parametre, IntPtr facade, string strCle)
        {
            string result = Module1.TransformeChaine(Module1._CalculParamFacade(parametre.ToInt32(), facade.ToInt32(), strCle));

            GC.KeepAlive(this);
            return result;
        }

        public string CalculParamObjetFacade(IntPtr parametre, IntPtr facade, IntPtr objet, string strCle)
        {
            string result = Module1.TransformeChaine(Module1._CalculParamObjetFacade(parametre.ToInt32(), facade.ToInt32(), objet.ToInt32(), strCle));

            GC.KeepAlive(this);
            return result;
        }

        public string CalculParamObjetCanevas(IntPtr parametre, IntPtr canevas, IntPtr objet, string strCle)
        {
            string result = Module1.TransformeChaine(Module1._CalculParamObjetCanevas(parametre.ToInt32(), canevas.ToInt32(), objet.ToInt32(), strCle));

            GC.KeepAlive(this);
            return result;
        }

        public string CalculParamZone(IntPtr parametre, IntPtr zone, string strCle)
        {
            string result = Module1.TransformeChaine(Module1._CalculParamZone(parametre.ToInt32(), zone.ToInt32(), strCle));

            GC.KeepAlive(this);
            return result;
        }

        public void GetValeursContrainte(IntPtr dataItem, IntPtr objet, ref double dValeurMesuree, ref double dValeurCalculee, ref double dEcartDistance, ref double dEcartAngle)
        {
            Module1._GetValeursContrainte(dataItem.ToInt32(), objet.ToInt32(), ref dValeurMesuree, ref dValeurCalculee, ref dEcartDistance, ref dEcartAngle);
        }

        public void GetValeursLiaison(IntPtr dataItem, IntPtr objet, ref double dValeurMesuree, ref double dValeurCalculee, ref double dEcartDistance, ref double dEcartAngle)
        {
            Module1._GetValeursLiaison(dataItem.ToInt32(), objet.ToInt32(), ref dValeurMesuree, ref dValeurCalculee, ref dEcartDistance, ref dEcartAngle);
        }

        public void GetValeursEquipement(IntPtr dataItem, IntPtr objet, ref double dSurfaceHautPiece, ref double dSurfaceBasPiece, ref double dTransfertBasPiece)
        {
            Module1._GetValeursEquipement(dataItem.ToInt32(), objet.ToInt32(), ref dSurfaceHautPiece, ref dSurfaceBasPiece, ref dTransfertBasPiece);
        }

        public void GetValeursMur(IntPtr dataItem, IntPtr objet, ref double dHauteur, ref bool bHauteurFixe, ref double dLongueur)
        {
            // The import takes a four-byte int, so the bool is copied into a local as 1 for true
            // or 0 for false before the call. It is read back afterwards, with any nonzero int
            // giving true.
            int iHauteurFixe = bHauteurFixe ? 1 : 0;
            Module1._GetValeursMur(dataItem.ToInt32(), objet.ToInt32(), ref dHauteur, ref iHauteurFixe, ref dLongueur);
            bHauteurFixe = iHauteurFixe != 0;
        }

        public void GetValeursPoteau(IntPtr dataItem, IntPtr objet, ref double dHauteur, ref double dPerimetre, ref double dSurface)
        {
            Module1._GetValeursPoteau(dataItem.ToInt32(), objet.ToInt32(), ref dHauteur, ref dPerimetre, ref dSurface);
        }

        public void GetValeursPoutre(IntPtr dataItem, IntPtr objet, ref double dLongueur, ref double dEpaisseur, ref double dHauteur)
        {
            Module1._GetValeursPoutre(dataItem.ToInt32(), objet.ToInt32(), ref dLongueur, ref dEpaisseur, ref dHauteur);
        }

        public double GetValeursObjet3D(IntPtr objet3D, ref enumTypeUnite eTypeMesure)
        {
            short siTypeMesure = (short)eTypeMesure;
            // The measure kind travels as a short in both directions and is cast to enumTypeUnite
            // after the call; for example, a returned 1 gives SURFACE.
            double result = Module1._GetValeursObjet3D(objet3D.ToInt32(), ref siTypeMesure);
            eTypeMesure = (enumTypeUnite)siTypeMesure;

            GC.KeepAlive(this);
            return result;
        }

        public void GetValeurs2Parois(IntPtr dataItem1, IntPtr objParoi1, short siType1, IntPtr dataItem2, IntPtr objParoi2, short siType2, ref double dAngle, ref double dDistance)
        {
            Module1._GetValeurs2Parois(dataItem1.ToInt32(), objParoi1.ToInt32(), siType1, dataItem2.ToInt32(), objParoi2.ToInt32(), siType2, ref dAngle, ref dDistance);
        }

        public void NombrePiecesSpeciales(IntPtr dataItem, ref int iNb, ref int iNbNonLiees, ref int iNbNonCalculees, ref int iNbNonMiseAEchelle)
        {
            // The four ref ints go straight to the import, so the engine writes the caller's
            // variables directly.
            Module1._NombrePiecesSpeciales(dataItem.ToInt32(), ref iNb, ref iNbNonLiees, ref iNbNonCalculees, ref iNbNonMiseAEchelle);
        }

        public void GetOptionsContraintes(ref bool bEcartHorsTol, ref bool bAffPosition, ref bool bAffTexteAngleDroit, ref int iFacteurTaillePos)
        {
            // Each flag is seeded from the caller's bool as 1 or 0 and read back with nonzero
            // meaning true. iFacteurTaillePos needs no conversion and passes by ref.
            int iEcartHorsTol = bEcartHorsTol ? 1 : 0;
            int iAffPosition = bAffPosition ? 1 : 0;
            int iAffTexteAngleDroit = bAffTexteAngleDroit ? 1 : 0;
            Module1._GetOptionsContraintes(ref iEcartHorsTol, ref iAffPosition, ref iAffTexteAngleDroit, ref iFacteurTaillePos);
            bEcartHorsTol = iEcartHorsTol != 0;
            bAffPosition = iAffPosition != 0;
            bAffTexteAngleDroit = iAffTexteAngleDroit != 0;
        }

        public void GetOptionsCotation(ref bool bCoterOuvertures, ref bool bCoterCentimetre, ref bool bCoterPoutresHorz, ref double dEcartMaxPoutreHorz)
        {
            // The three flags get the same conversion as in GetOptionsContraintes, and
            // dEcartMaxPoutreHorz passes by ref unchanged.
            int iCoterOuvertures = bCoterOuvertures ? 1 : 0;
            int iCoterCentimetre = bCoterCentimetre ? 1 : 0;
            int iCoterPoutresHorz = bCoterPoutresHorz ? 1 : 0;
            Module1._GetOptionsCotation(ref iCoterOuvertures, ref iCoterCentimetre, ref iCoterPoutresHorz, ref dEcartMaxPoutreHorz);
            bCoterOuvertures = iCoterOuvertures != 0;
            bCoterCentimetre = iCoterCentimetre != 0;
            bCoterPoutresHorz = iCoterPoutresHorz != 0;
        }

        public void GetParametresLumieres3D(ref double dLumiereAmbiante, ref double dLumiereDirectionnelle, ref double dLumiereSpeculaire)
        {
            Module1._GetParametresLumieres3D(ref dLumiereAmbiante, ref dLumiereDirectionnelle, ref dLumiereSpeculaire);
        }

        public void GetPositionStation3D_Calculee(ref double dX, ref double dY, ref double dZ, ref double dOrientation)
        {
            Module1._GetPositionStation3D_Calculee(ref dX, ref dY, ref dZ, ref dOrientation);
        }

        public void GetPositionStation3D_Reelle(ref double dX, ref double dY, ref double dZ)
        {
            Module1._GetPositionStation3D_Reelle(ref dX, ref dY, ref dZ);
        }

        public void CreerEtq(IntPtr refVue, string strTexte)
        {
            Module1._CreerEtq(refVue.ToInt32(), strTexte);
        }

        public void CreerOuConfigEtq(IntPtr refVue, enumTypeObjet eTypeObjet, int iX, int iY, string strTexte)
        {
            Module1._CreerOuConfigEtq(refVue.ToInt32(), (short)eTypeObjet, iX, iY, strTexte);
        }

        public void GetEtiquetteValues(IntPtr dataEtq, ref uint uiCouleurFond, ref uint uiCouleurCadre, ref bool bTransparence, ref string strFonte, ref int iTaille, ref bool bAvecLien, ref bool bAvecCadre)
        {
            int iTransparence = bTransparence ? 1 : 0;
            // A 256-character buffer. The font name the caller passed in strFonte is not sent; it
            // is only overwritten with the engine's text.
            StringBuilder sbFonte = new StringBuilder(256);
            int iAvecLien = bAvecLien ? 1 : 0;
            int iAvecCadre = bAvecCadre ? 1 : 0;
            // The buffer's Capacity, 256 here, tells the engine how much room the font name has.
            Module1._GetEtiquetteValues(dataEtq.ToInt32(), ref uiCouleurFond, ref uiCouleurCadre, ref iTransparence, sbFonte, sbFonte.Capacity, ref iTaille, ref iAvecLien, ref iAvecCadre);
            bTransparence = iTransparence != 0;
            strFonte = sbFonte.ToString();
            bAvecLien = iAvecLien != 0;
            bAvecCadre = iAvecCadre != 0;
        }

        public void SetEtiquetteValues(IntPtr dataEtq, uint uiCouleurFond, uint uiCouleurCadre, [MarshalAs(UnmanagedType.I1)] bool bTransparence, string strFonte, int iTaille, [MarshalAs(UnmanagedType.I1)] bool bAvecLien, [MarshalAs(UnmanagedType.I1)] bool bAvecCadre)
        {
            Module1._SetEtiquetteValues(dataEtq.ToInt32(), uiCouleurFond, uiCouleurCadre, bTransparence, strFonte, iTaille, bAvecLien, bAvecCadre);
        }

        public void GetLegendeValues(IntPtr refVue, ref uint uiCouleurFond, ref uint uiCouleurCadre, ref bool bTransparence, ref string strFonte, ref int iTaille, ref bool bAvecCadre)
        {
            int iTransparence = bTransparence ? 1 : 0;
            // Same buffer size and flag handling as GetEtiquetteValues, without the link flag.
            StringBuilder sbFonte = new StringBuilder(256);
            int iAvecCadre = bAvecCadre ? 1 : 0;
            Module1._GetLegendeValues(refVue.ToInt32(), ref uiCouleurFond, ref uiCouleurCadre, ref iTransparence, sbFonte, sbFonte.Capacity, ref iTaille, ref iAvecCadre);
            bTransparence = iTransparence != 0;
            strFonte = sbFonte.ToString();
            bAvecCadre = iAvecCadre != 0;
        }

        public void SetLegendeValues(IntPtr refVue, uint uiCouleurFond, uint uiCouleurCadre, [MarshalAs(UnmanagedType.I1)] bool bTransparence, string strFonte, int iTaille, [MarshalAs(UnmanagedType.I1)] bool bAvecCadre)
        {
            Module1._SetLegendeValues(refVue.ToInt32(), uiCouleurFond, uiCouleurCadre, bTransparence, strFonte, iTaille, bAvecCadre);
        }

        public void SetInitialisation(IntPtr handle, short siLangue, string strFichierIni, string strVersion, CallBackDelegate3 cbGeneric)
        {
            // The static slot keeps the delegate reachable while the engine holds it.
            M_pDelegateCourant = cbGeneric;
            // The call comes after the slot is set, so the delegate is referenced before the
            // engine receives its pointer.
            Module1._SetInitialisation(handle.ToInt32(), siLangue, strFichierIni, strVersion, cbGeneric);
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool InitialisationModifCallBack(IntPtr refVue, CallBackDelegate2 cbModifCommande)
        {
            // Stored before the engine registers it; TerminerCommande later sets this slot back to
            // null.
            M_pDelegateCommande = cbModifCommande;
            bool result = Module1._InitialisationModifCallBack(refVue.ToInt32(), cbModifCommande);

            GC.KeepAlive(this);
            return result;
        }

        public int InitDelegateProprietesObjet(CallBackDelegate cbProprietesObjet, ref string strTexte)
        {
            // Kept in its static slot so the delegate stays referenced while the engine holds its
            // pointer.
            M_pDelegateProprietesObjet = cbProprietesObjet;
            // The engine's text is written into a 256-character buffer and copied into strTexte,
            // replacing whatever the caller passed.
            StringBuilder sbTexte = new StringBuilder(256);
            int result = Module1._InitDelegateProprietesObjet(cbProprietesObjet, sbTexte, sbTexte.Capacity);
            strTexte = sbTexte.ToString();

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool GetClient(ref string strModule, ref string strCode, ref string strSerie)
        {
            // Three separate 256-character buffers. Each output string replaces the caller's value
            // whatever the result.
            StringBuilder sbModule = new StringBuilder(256);
            StringBuilder sbCode = new StringBuilder(256);
            StringBuilder sbSerie = new StringBuilder(256);
            bool result = Module1._GetClient(sbModule, sbModule.Capacity, sbCode, sbCode.Capacity, sbSerie, sbSerie.Capacity);
            strModule = sbModule.ToString();
            strCode = sbCode.ToString();
            strSerie = sbSerie.ToString();

            GC.KeepAlive(this);
            return result;
        }

        public int GestionProtect(ref string strMessage)
        {
            // One 256-character buffer. strMessage is overwritten with its contents, and the int
            // result is returned as it is.
            StringBuilder sbMessage = new StringBuilder(256);
            int result = Module1._GestionProtect(sbMessage, sbMessage.Capacity);
            strMessage = sbMessage.ToString();

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool ExportIFC(IntPtr dataItem, uint uiObjets, string strFichier, [MarshalAs(UnmanagedType.I1)] bool bNumeroterPieces, [MarshalAs(UnmanagedType.I1)] bool bPasDeLiaison, [MarshalAs(UnmanagedType.I1)] bool bOuvrantParFace)
        {
            // uiObjets is forwarded as an unsigned value, the file path goes as Ansi, and the
            // three flags go as single bytes.
            bool result = Module1._ExportIFC(dataItem.ToInt32(), uiObjets, strFichier, bNumeroterPieces, bPasDeLiaison, bOuvrantParFace);

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool ExportMIAO(string strFichier, IntPtr dataItem)
        {
            bool result = Module1._ExportMIAO(strFichier, dataItem.ToInt32());

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool ExportVersExcel(IntPtr dataItemOuZone, short siTypeData, string strFichierModele, string strFichier, [MarshalAs(UnmanagedType.I1)] bool bPiecesLiees, [MarshalAs(UnmanagedType.I1)] bool bAvecExterieur, string strLibelleContour, [MarshalAs(UnmanagedType.I1)] bool bTrierParZone, [MarshalAs(UnmanagedType.I1)] bool bSuppLignesRegroup, [MarshalAs(UnmanagedType.I1)] bool bOuvrir, CallBackDelegate3 cbProgress)
        {
            // Set before the call so the progress callback stays referenced while the export runs;
            // it is not cleared afterwards.
            M_pDelegateProgress = cbProgress;
            bool result = Module1._ExportVersExcel(dataItemOuZone.ToInt32(), siTypeData, strFichierModele, strFichier, bPiecesLiees, bAvecExterieur, strLibelleContour, bTrierParZone, bSuppLignesRegroup, bOuvrir, cbProgress);

            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public bool DialogueParametresCartouche(string strCartouche, int iX, int iY)
        {
            bool result = Module1._DialogueParametresCartouche(strCartouche, iX, iY);

            GC.KeepAlive(this);
            return result;
        }

        public int GetCouchesMur(IntPtr objMur, double[] tabEpaisseurs, short[] tabComposants)
        {
            // The arrays are the caller's own. Whatever the engine writes into them is visible on
            // return, and this method allocates nothing.
            int result = Module1._GetCouchesMur(objMur.ToInt32(), tabEpaisseurs, tabComposants);

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Rooms of the export (the item, or the zone, and what they hold, as for ExportVersExcel)
        /// with, for each, its objects of type iType.
        /// </summary>
        public DataAndObjets[] GetListeExcelDecompositionObjets(IntPtr dataItemOuZone, short siTypeData, int iType, [MarshalAs(UnmanagedType.I1)] bool bPiecesLiees, [MarshalAs(UnmanagedType.I1)] bool bAvecExterieur, [MarshalAs(UnmanagedType.I1)] bool bTrierParZone)
        {
            DataAndObjets[] result = null;
            unsafe
            {
                // The item list is always requested with PIECE as its type; iType applies only to
                // each room's objects below.
                IntPtr[] tabItems = Module1.TransformeListe(Module1._GetListeExcelItems(dataItemOuZone.ToInt32(), siTypeData, (short)enumTypeObjet.PIECE, bPiecesLiees, bAvecExterieur, bTrierParZone));
                // A null item list leaves result null rather than an empty array.
                if (tabItems != null)
                {
                    result = new DataAndObjets[tabItems.Length];
                    for (int i = 0; i < tabItems.Length; i++)
                    {
                        result[i].dataItem = tabItems[i];
                        // A null object list becomes an empty array, so each entry's lesObjets can
                        // be enumerated without a null check. For room A with objects x and y and
                        // room B with none, the result is {A,[x,y]} and {B,[]}.
                        result[i].lesObjets = Module1.TransformeListe(Module1._GetListeExcelObjets(tabItems[i].ToInt32(), (short)iType)) ?? new IntPtr[0];
                    }
                }
            }

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Items of type iType of the export, each once per cut, or once with IntPtr.Zero when it
        /// has none.
        /// </summary>
        public DataAndDecoup[] GetListeExcelPortionsPiece(IntPtr dataItemOuZone, short siTypeData, int iType, [MarshalAs(UnmanagedType.I1)] bool bPiecesLiees, [MarshalAs(UnmanagedType.I1)] bool bAvecExterieur, [MarshalAs(UnmanagedType.I1)] bool bTrierParZone)
        {
            System.Collections.Generic.List<DataAndDecoup> lstPortions = null;
            unsafe
            {
                // Here iType selects the items themselves, unlike
                // GetListeExcelDecompositionObjets, which fixes them to PIECE.
                IntPtr[] tabItems = Module1.TransformeListe(Module1._GetListeExcelItems(dataItemOuZone.ToInt32(), siTypeData, (short)iType, bPiecesLiees, bAvecExterieur, bTrierParZone));
                if (tabItems != null)
                {
                    lstPortions = new System.Collections.Generic.List<DataAndDecoup>();
                    foreach (IntPtr dataItem in tabItems)
                    {
                        // Cuts are fetched with the ALL type, so every cut of the item is counted.
                        IntPtr[] tabDecoupes = GetDecoupesPiece(dataItem);
                        // An item with no cut still yields one entry, with IntPtr.Zero as its cut.
                        // Items A with cuts c1 and c2 and B with none give (A,c1), (A,c2) and
                        // (B,Zero).
                        if (tabDecoupes == null || tabDecoupes.Length == 0)
                            tabDecoupes = new IntPtr[] { IntPtr.Zero };
                        foreach (IntPtr decoupe in tabDecoupes)
                            lstPortions.Add(new DataAndDecoup { dataItem = dataItem, decoupe = decoupe });
                    }
                }
            }

            GC.KeepAlive(this);
            // Null when the engine returned no item list; otherwise an array, which may be empty.
            return lstPortions == null ? null : lstPortions.ToArray();
        }
    }
}

#pragma warning restore 1591
