/*
 * Declares the entry points of the native engine vizapont.dll, each as a static extern that
 * VizaPont calls after narrowing its arguments to the types listed here. Engine objects such as
 * items, rooms, walls, views, zones and lists go in as 32-bit int handles. They come back as
 * void*, CObList* or IntPtr, which VizaPont turns into IntPtr values, strings or arrays. Flags
 * travel as single bytes wherever UnmanagedType.I1 is set, and several getters return their
 * results through ref parameters the engine fills. Callbacks go as VizaPont delegate types,
 * marshaled as function pointers that stay valid only while the managed delegate object is
 * reachable.
 */
#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace VizaLien
{
    public static partial class Module1
    {
        /// <summary>
        /// Raw imports from vizapont.dll. No CallingConvention is set, so DllImport uses Winapi,
        /// which is stdcall on x86, and each export must follow that convention. ExactSpelling
        /// makes the runtime look up the EntryPoint string exactly, leading underscore included,
        /// without trying A or W suffixes. Only the imports at the end of the class take strings;
        /// for them CharSet.Ansi passes each string as a char*.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VerifierMemoire", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VerifierMemoire();

        /// <summary>
        /// The I1 return marshaling reads a single byte: zero gives false and any other value gives
        /// true. VizaPont.EstVersionComplete and EstEvaluation pass that bool on unchanged. Nothing
        /// on the managed side caches it, so each call asks the engine again and sees its current
        /// answer.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_EstVersionComplete", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _EstVersionComplete();

        [DllImport("vizapont.dll", EntryPoint = "_EstEvaluation", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _EstEvaluation();

        [DllImport("vizapont.dll", EntryPoint = "_MAJOption3D", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _MAJOption3D();

        [DllImport("vizapont.dll", EntryPoint = "_FinChargementAppli", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _FinChargementAppli();

        [DllImport("vizapont.dll", EntryPoint = "_Terminer", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _Terminer();

        /// <summary>
        /// Arguments are matched to the export by position alone: here a one-byte flag, then an
        /// eight-byte double. Reordering, adding or retyping a parameter in this declaration shifts
        /// what the engine reads for every argument after it, and no error is raised at the call.
        /// The same holds for every declaration in this class, which is why each managed signature
        /// has to mirror its export exactly.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_UpdateAfterOptions", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _UpdateAfterOptions([MarshalAs(UnmanagedType.I1)] bool bTalteNex, double dOldLargeurPts3D);

        /// <summary>
        /// VizaPont exposes this getter and _SetAffichageNiveauCroissant as a pair with no managed
        /// copy of the flag in between. Every read is answered by the engine, and the setter's
        /// one-byte argument is the caller's bool as given.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetAffichageNiveauCroissant", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _GetAffichageNiveauCroissant();

        [DllImport("vizapont.dll", EntryPoint = "_SetAffichageNiveauCroissant", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _SetAffichageNiveauCroissant([MarshalAs(UnmanagedType.I1)] bool bOrdreCroissant);

        /// <summary>
        /// The precision flag read here is written only together with the units. It is the third
        /// argument of _SetUnitesCourantes, and no other import in this class takes a precision
        /// flag, so changing the precision alone means sending the current distance and angle units
        /// again.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_PrecisionEnMM", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _PrecisionEnMM();

        /// <summary>
        /// The limit height is a plain double in both directions. Doubles are blittable, so no
        /// MarshalAs is needed, and neither VizaPont.GetHauteurLimite nor SetHauteurLimite checks
        /// the sign or range of the value on its way through.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetHauteurLimite", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern double _GetHauteurLimite();

        [DllImport("vizapont.dll", EntryPoint = "_SetHauteurLimite", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _SetHauteurLimite(double dHauteurLimite);

        /// <summary>
        /// iType carries an enumTypeUnite value, and VizaPont.UniteCourante reads the returned
        /// short as enumUnite. Because enumUnite reuses 0, 1 and 2 for both length and angle units,
        /// the same returned short names a length unit when iType was LONGUEUR (0) and an angle
        /// unit when it was ANGLE (3). The call that produced a value is the only record of which
        /// family it belongs to.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_UniteCourante", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short _UniteCourante(short iType);

        /// <summary>
        /// VizaPont.SetUniteCourante narrows both enumUnite values to short without checking their
        /// kind. Passing DEGRE as the distance unit therefore sends 0, exactly as METRE would, and
        /// the engine cannot tell the two apart. The third argument is the one-byte precision flag
        /// that _PrecisionEnMM reads back.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_SetUnitesCourantes", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _SetUnitesCourantes(short iUnitDist, short iUnitAngle, [MarshalAs(UnmanagedType.I1)] bool bPrecisionEnMM);

        /// <summary>
        /// bGenerales is a single byte here, as it is in _GetNbDonnees. iX and iY are handed over
        /// exactly as the caller of VizaPont.DialogueDonnees gave them, with no conversion or
        /// clamping on the managed side.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_DialogueDonnees", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _DialogueDonnees([MarshalAs(UnmanagedType.I1)] bool bGenerales, int iX, int iY, [MarshalAs(UnmanagedType.I1)] bool bToutRenseigner);

        /// <summary>
        /// Returns a short count that VizaPont.GetNbDonnees passes on as a short, without widening
        /// it to int.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetNbDonnees", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short _GetNbDonnees([MarshalAs(UnmanagedType.I1)] bool bGenerales);

        /// <summary>
        /// _GetCalculAuto and _SetCalculAuto form a one-byte get/set pair. VizaPont keeps no copy
        /// of the setting between calls, so the getter always reports what the engine holds.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetCalculAuto", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _GetCalculAuto();

        [DllImport("vizapont.dll", EntryPoint = "_SetCalculAuto", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _SetCalculAuto([MarshalAs(UnmanagedType.I1)] bool bAuto);

        /// <summary>
        /// The distance tolerance is read through two exports, its value here and its percentage
        /// flag from _GetToleranceDistanceEstPourcentage. It is written through
        /// _FixerToleranceDistance as one value-and-flag pair, so restoring a saved setting needs
        /// both reads first.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetToleranceDistance", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern double _GetToleranceDistance();

        [DllImport("vizapont.dll", EntryPoint = "_GetToleranceDistanceEstPourcentage", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _GetToleranceDistanceEstPourcentage();

        /// <summary>
        /// Returns a one-byte success flag that VizaPont.FixerToleranceDistance returns unchanged.
        /// A false result raises nothing on the managed side, so it is the caller's check alone
        /// that notices a rejected tolerance.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_FixerToleranceDistance", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _FixerToleranceDistance(double dTolDistance, [MarshalAs(UnmanagedType.I1)] bool bPourcentage);

        [DllImport("vizapont.dll", EntryPoint = "_GetToleranceAngle", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern double _GetToleranceAngle();

        /// <summary>
        /// Unlike the distance tolerance, the angle tolerance has no percentage form. One double
        /// goes in, and a one-byte success flag comes back that VizaPont returns as it is.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_FixerToleranceAngle", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _FixerToleranceAngle(double dTolAngle);

        /// <summary>
        /// The print line thickness is a 32-bit int in both directions. The setter answers with a
        /// one-byte flag that VizaPont.SetEpaisseurTraitImpression returns, again without an
        /// exception when it is false.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetEpaisseurTraitImpression", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern int _GetEpaisseurTraitImpression();

        [DllImport("vizapont.dll", EntryPoint = "_SetEpaisseurTraitImpression", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _SetEpaisseurTraitImpression(int iTrait);

        /// <summary>
        /// The dimensioning options are written as three one-byte flags and a double.
        /// _GetOptionsCotation reads the same three flags back as four-byte ints through ref
        /// parameters, so the two directions use different flag widths at the boundary.
        /// VizaPont.GetOptionsCotation bridges this by converting each int to a bool.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_SetOptionsCotation", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _SetOptionsCotation([MarshalAs(UnmanagedType.I1)] bool bCoterOuvertures, [MarshalAs(UnmanagedType.I1)] bool bCoterCentimetre, [MarshalAs(UnmanagedType.I1)] bool bCoterPoutresHorz, double dEcartMaxPoutreHorz);

        /// <summary>
        /// The constraint options follow the same split as the dimensioning options. Three flags go
        /// in as single bytes here, while _GetOptionsContraintes returns them as ref ints. The size
        /// factor is an int in both directions and needs no conversion.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_SetOptionsContraintes", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _SetOptionsContraintes([MarshalAs(UnmanagedType.I1)] bool bEcartHorsTol, [MarshalAs(UnmanagedType.I1)] bool bAffPosition, [MarshalAs(UnmanagedType.I1)] bool bAffTexteAngleDroit, int iFateurTaillePos);

        /// <summary>
        /// The axis length of the reference frame is a plain double, read here and written by
        /// _SetLongueurAxeRepere. VizaPont exposes the pair without checking the value.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetLongueurAxeRepere", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern double _GetLongueurAxeRepere();

        [DllImport("vizapont.dll", EntryPoint = "_SetLongueurAxeRepere", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _SetLongueurAxeRepere(double dLongueur);

        /// <summary>
        /// siType is a raw short rather than one of the VizaPont enums, and VizaPont.GetTailleTexte
        /// and SetTailleTexte pass it through as received. _SetFontName further down also takes a
        /// raw short siType as its first argument.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetTailleTexte", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short _GetTailleTexte(short siType);

        [DllImport("vizapont.dll", EntryPoint = "_SetTailleTexte", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _SetTailleTexte(short siType, short siTaille);

        /// <summary>
        /// Four one-byte flags taken strictly by position. VizaPont.SetFondBlancTextes keeps the
        /// order of names, constraints, opening dimensions and elevation views, and since all four
        /// are bools a swap would compile unnoticed.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_SetFondBlancTextes", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _SetFondBlancTextes([MarshalAs(UnmanagedType.I1)] bool bNomsPieces, [MarshalAs(UnmanagedType.I1)] bool bContraintes, [MarshalAs(UnmanagedType.I1)] bool bDimOuvertures, [MarshalAs(UnmanagedType.I1)] bool bVuesElevation);

        /// <summary>
        /// _ProjetEstOuvert, _ProjetModifie and _ProjetEstModifie are exposed by VizaPont
        /// one-to-one, each flag a single byte. No managed field records whether a project is open
        /// or modified, so the engine is asked every time.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_ProjetEstOuvert", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _ProjetEstOuvert();

        [DllImport("vizapont.dll", EntryPoint = "_ProjetModifie", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _ProjetModifie([MarshalAs(UnmanagedType.I1)] bool bModif);

        [DllImport("vizapont.dll", EntryPoint = "_ProjetEstModifie", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _ProjetEstModifie();

        /// <summary>
        /// Returns a short status that VizaPont.FermerProjet treats as success only when it is 0.
        /// Any other value is thrown as a VizaException and never reaches the caller as a return
        /// value. bSansSauver goes as one byte.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_FermerProjet", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short _FermerProjet([MarshalAs(UnmanagedType.I1)] bool bSansSauver);

        [DllImport("vizapont.dll", EntryPoint = "_AncienFormatProjet", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _AncienFormatProjet();

        /// <summary>
        /// Returns a short that VizaPont.TypeProjet casts to enumTypeObjet without checking that it
        /// names a member. For example, 1 reads as SITE and 2 as BATIMENT.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_TypeProjet", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short _TypeProjet();

        /// <summary>
        /// Nine thicknesses in a fixed order, which _GetEpaisseurMurDuProjet uses for its nine ref
        /// parameters too. Since every argument is a double, swapping two positions compiles and
        /// runs but stores each thickness in the other slot, so both declarations must keep this
        /// order.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_SetEpaisseurMurDuProjet", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _SetEpaisseurMurDuProjet(double dEpaisseurMurExtIsole, double dEpaisseurMurExtNonIsole, double dEpaisseurMurIntPorteur, double dEpaisseurCloisonIsolee, double dEpaisseurCloisonPhonique, double dEpaisseurCloisonSimple, double dEpaisseurDalle, double dEpaisseurCadrePorte, double dEpaisseurCadreFenetre);

        /// <summary>
        /// Returns a raw pointer, which is why the declaration is unsafe. VizaPont.GetNoeudRoot
        /// casts it to IntPtr, so a null pointer becomes IntPtr.Zero. Narrowed back to int, such a
        /// value is the kind of handle that _GetNumeroData and _GetFilsNoeud take.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetNoeudRoot", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static unsafe extern void* _GetNoeudRoot();

        /// <summary>
        /// Handles go in as int, so VizaPont narrows each IntPtr with ToInt32 before the call. In a
        /// 64-bit process, ToInt32 throws OverflowException for any value outside the int range,
        /// and the engine is then never reached.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetNumeroData", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern int _GetNumeroData(int ptrDataItem);

        /// <summary>
        /// The short type code is cast by VizaPont.GetTypeDataItem to enumTypeObjet. For example, 3
        /// reads as NIVEAU and 4 as PIECE, and a code the enum does not name comes through as a
        /// bare number.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetTypeDataItem", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short _GetTypeDataItem(int ptrDataItem);

        /// <summary>
        /// Returns a one-byte flag that VizaPont.SupprimerItem passes on. The managed side keeps no
        /// record of the handle, so nothing marks the caller's IntPtr as stale after a deletion.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_SupprimerItem", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _SupprimerItem(int ptrData);

        /// <summary>
        /// The export _RecopierItem takes five arguments. The four- and three-argument forms below
        /// call this import with the missing ints as 0. Only this five-argument form returns the
        /// native bool.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_RecopierItem", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _RecopierItem(int ptrZone, int ptrDataNiveau, int ptrDataNiveauPere, int ptrZonePourNewPiece, short siAfter);

        /// <summary>
        /// Same export as above, with 0 as its fourth argument.
        /// </summary>
        public static void _RecopierItem(int ptrDataItemFils, int ptrDataItemPere, int ptrZonePourNewPiece, short siAfter)
        {
            // The handles shift by position: ptrDataItemFils fills ptrZone, ptrDataItemPere fills
            // ptrDataNiveau, and ptrZonePourNewPiece fills ptrDataNiveauPere. The slot decides
            // what the export does with each handle, whatever the parameter names say.
            _RecopierItem(ptrDataItemFils, ptrDataItemPere, ptrZonePourNewPiece, 0, siAfter);
        }

        /// <summary>
        /// Same export as above, with 0 as its third and fourth arguments.
        /// </summary>
        public static void _RecopierItem(int ptrDataItemFils, int ptrDataItemPere, short siAfter)
        {
            // Here the two handles fill ptrZone and ptrDataNiveau. siAfter still lands last, so
            // all three overloads send the same short in the same slot.
            _RecopierItem(ptrDataItemFils, ptrDataItemPere, 0, 0, siAfter);
        }

        /// <summary>
        /// siTypeObjet is an enumTypeObjet narrowed to short by VizaPont.GetNombreItem; for
        /// example, PIECE sends 4 and MUR sends 15. The count comes back as a 32-bit int.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetNombreItem", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern int _GetNombreItem(short siTypeObjet);

        /// <summary>
        /// Both VizaPont.OuvertureEstUnePorte and OuvertureFacadeEstUnePorte call this export with
        /// the same handle conversion. The two wrappers therefore give the same answer for the same
        /// handle.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_OuvertureEstUnePorte", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _OuvertureEstUnePorte(int ptrObjOuv);


        /// <summary>
        /// This export and the two after it return short codes that VizaPont casts to
        /// enumTypeEmbrasure (named 0 to 3), enumSensOuvrant (0 to 2) and enumCoteOuvrant (0 to 2).
        /// A code outside those ranges still converts, as an unnamed enum value.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_OuvertureTypeEmbrasure", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short _OuvertureTypeEmbrasure(int ptrObjOuv);

        [DllImport("vizapont.dll", EntryPoint = "_OuvertureSensOuvrant", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short _OuvertureSensOuvrant(int ptrObjOuv);

        [DllImport("vizapont.dll", EntryPoint = "_OuvertureCoteOuvrant", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short _OuvertureCoteOuvrant(int ptrObjOuv);

        /// <summary>
        /// Takes the opening handle and a one-byte flag and returns a raw pointer. VizaPont
        /// converts it to IntPtr, which is IntPtr.Zero when the engine returns null.
        /// _GetParoiOuverture has the same shape and the same conversion.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetDataPieceOuverture", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetDataPieceOuverture(int ptrObjOuv, [MarshalAs(UnmanagedType.I1)] bool bPiece1);

        [DllImport("vizapont.dll", EntryPoint = "_GetParoiOuverture", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetParoiOuverture(int ptrObjOuv, [MarshalAs(UnmanagedType.I1)] bool bDansPiece1);

        [DllImport("vizapont.dll", EntryPoint = "_OuvEmbrasure_DormantMoinsLargeQueTrou", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _OuvEmbrasure_DormantMoinsLargeQueTrou(int ptrObjOuv);

        /// <summary>
        /// The wall queries take only the wall object handle. The numbering exports after them take
        /// the object handle first and a parent handle second.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetEpaisseurMur", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern double _GetEpaisseurMur(int ptrObjMur);

        [DllImport("vizapont.dll", EntryPoint = "_MurEstExterieur", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _MurEstExterieur(int ptrObjMur);

        /// <summary>
        /// Returns an int number for a wall given together with its parent. The same two-handle
        /// form is used for pillars, 3D objects and beams, and VizaPont keeps the
        /// object-then-parent order in each wrapper, with no type check to catch a swap.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_DonneNumeroUniqueMur", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern int _DonneNumeroUniqueMur(int ptrObjMur, int ptrParent);

        [DllImport("vizapont.dll", EntryPoint = "_DonneNumeroUniquePoteau", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern int _DonneNumeroUniquePoteau(int ptrObjPoteau, int ptrParent);

        [DllImport("vizapont.dll", EntryPoint = "_DonneNumeroUniqueObjet3D", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern int _DonneNumeroUniqueObjet3D(int ptrObj3D, int ptrParent);

        [DllImport("vizapont.dll", EntryPoint = "_DonneNumeroUniquePoutre", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern int _DonneNumeroUniquePoutre(int ptrObjPoutre, int ptrParent);

        /// <summary>
        /// The two beam queries take the room handle first and the beam handle second. This is the
        /// reverse of the object-then-parent order of the numbering exports just above, and both
        /// arrive as plain ints.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_DonneEstHorizontalePoutre", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _DonneEstHorizontalePoutre(int ptrObjPiece, int ptrObjPoutre);

        [DllImport("vizapont.dll", EntryPoint = "_DonneHauteurDepuisSolPoutre", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern double _DonneHauteurDepuisSolPoutre(int ptrObjPiece, int ptrObjPoutre);

        /// <summary>
        /// Returns the wall-face kind as a short that VizaPont.ParoiGetType casts to enumTypeParoi:
        /// 0 DROITE, 1 ARC, 2 CERCLE.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_ParoiGetType", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short _ParoiGetType(int ptrObjParoi);

        /// <summary>
        /// Returns a short that VizaPont.ParoiGetDebutContour casts to enumDebutContourParoi, whose
        /// named values are -1, 0, 1, 5 and 7. A returned 2, for instance, would come through as an
        /// unnamed value.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_ParoiGetDebutContour", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short _ParoiGetDebutContour(int ptrObjPieceOuNiveau, int ptrObjParoi);

        /// <summary>
        /// Takes the room handle and then the wall-face handle, and returns a double angle.
        /// VizaPont passes the angle on with no unit conversion.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetAngleVersExterieurPiece", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern double _GetAngleVersExterieurPiece(int ptrObjPiece, int ptrObjParoi);

        /// <summary>
        /// Coordinates go first as two doubles and the handle last. VizaPont.PointEstExterieurPiece
        /// keeps that order and returns the one-byte answer as a bool.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_PointEstExterieurPiece", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _PointEstExterieurPiece(double dX, double dY, int ptrObjInfo);

        /// <summary>
        /// VizaPont exposes this export as InitialiserLesFichiersLies, and _OuvrirInfos below as
        /// OuvrirFichiersLies. For the linked-file calls the managed and native names therefore
        /// differ, and searching for one will not find the other.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_InitialiserLesInfos", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _InitialiserLesInfos();

        [DllImport("vizapont.dll", EntryPoint = "_OuvrirInfos", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _OuvrirInfos(int ptrDataInfo);

        [DllImport("vizapont.dll", EntryPoint = "_InitialiserLesDescr", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _InitialiserLesDescr();

        /// <summary>
        /// Returns the int group number of a description. The group arguments of
        /// _SupprimerToutesDescriptions, _AjouterDescription, _SupprimerDescription,
        /// _SetDescription and _GetTexteGroupeDescription are ints of the same width.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetGroupeDescription", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern int _GetGroupeDescription(int ptrDataDescript);

        /// <summary>
        /// The handle is read together with the one-byte flag bDataItemOuFacade, the enumTypeDescr
        /// code narrowed to short and the int group. The same four-part form recurs in the
        /// description calls further down.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_SupprimerToutesDescriptions", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _SupprimerToutesDescriptions(int ptrDataOuData, [MarshalAs(UnmanagedType.I1)] bool bDataItemOuFacade, short siType, int liGroupe);

        [DllImport("vizapont.dll", EntryPoint = "_GetTaillePoints3D", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern double _GetTaillePoints3D();

        [DllImport("vizapont.dll", EntryPoint = "_SetTaillePoints3D", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _SetTaillePoints3D(double dTaille);

        /// <summary>
        /// Three lighting doubles in ambient, directional, specular order. _GetParametresLumieres3D
        /// reads them back through ref parameters in the same order.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_SetParametresLumieres3D", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _SetParametresLumieres3D(double dLumiereAmbiante, double dLumiereDirectionnelle, double dLumiereSpeculaire);

        /// <summary>
        /// The two owner tests and the two owner getters after them all take the same int handle.
        /// VizaPont passes each through independently, so choosing between _GetDataItemProprietaire
        /// and _GetFacadeProprietaire is left to the caller, by way of these tests.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_ProprietaireEstDataItem", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _ProprietaireEstDataItem(int ptrDataProprietaire);

        [DllImport("vizapont.dll", EntryPoint = "_ProprietaireEstFacade", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _ProprietaireEstFacade(int ptrDataProprietaire);

        [DllImport("vizapont.dll", EntryPoint = "_GetDataItemProprietaire", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetDataItemProprietaire(int ptrDataProprietaire);

        [DllImport("vizapont.dll", EntryPoint = "_GetFacadeProprietaire", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetFacadeProprietaire(int ptrDataProprietaire);

        /// <summary>
        /// Returns a CObList pointer that VizaPont.GetSelectionProprio reinterprets as CPtrList*
        /// before converting it to IntPtr[]. A null pointer gives a null array rather than an empty
        /// one. _GetLesSelections below returns the same pointer type and is handled the same way.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetSelectionProprio", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe CObList* _GetSelectionProprio(int ptrDataProprietaire);

        [DllImport("vizapont.dll", EntryPoint = "_DetruireDataProprietaire", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _DetruireDataProprietaire(int ptrDataProprietaire);

        /// <summary>
        /// Exposed by VizaPont as GetFichiersLiesDuProprietaire. It returns a raw pointer that
        /// becomes IntPtr.Zero when null.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetInfosDuProprietaire", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetInfosDuProprietaire(int ptrDataProprietaire);

        /// <summary>
        /// Returns a raw pointer that VizaPont.ChangerProprietes does not keep, so only the call's
        /// effect inside the engine remains.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_ChangerProprietes", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _ChangerProprietes(int ptrData, short siType);

        [DllImport("vizapont.dll", EntryPoint = "_ExportGraphique", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _ExportGraphique(int hVue, short siType);

        /// <summary>
        /// _ExportEnTableur and _ExportZoneEnTableur each take a single int handle.
        /// VizaPont.ExportEnTableur calls the first, and ExportZoneEnTableur the second.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_ExportEnTableur", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _ExportEnTableur(int ptrDataItem);

        [DllImport("vizapont.dll", EntryPoint = "_ExportZoneEnTableur", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _ExportZoneEnTableur(int ptrDataItem);

        /// <summary>
        /// The label exports from here to _UpdateImageAllEtiquettes take data, view or object
        /// handles as ints, with enumTypeObjet codes narrowed to short where a type is given. Only
        /// _AddEtq and _PeutOnCreerNouvelleEtiquette answer with a flag.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_AddEtq", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _AddEtq(int ptrData);

        [DllImport("vizapont.dll", EntryPoint = "_PeutOnCreerNouvelleEtiquette", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _PeutOnCreerNouvelleEtiquette(int ptrDataItem, short siType);

        [DllImport("vizapont.dll", EntryPoint = "_SupprimerEtq", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _SupprimerEtq(int ptrDataVue, short siType);

        [DllImport("vizapont.dll", EntryPoint = "_SupprimerEtqVides", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _SupprimerEtqVides();

        [DllImport("vizapont.dll", EntryPoint = "_EtqNumeroterAuto", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _EtqNumeroterAuto(int ptrData, int ptrSegment, int iFormat, bool bSensHoraire, bool bPositionExterne, bool bToujoursRepositionner);

        [DllImport("vizapont.dll", EntryPoint = "_CancelEtiquetteValues", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _CancelEtiquetteValues(int ptrDataEtq);

        [DllImport("vizapont.dll", EntryPoint = "_InitPositionLienSelectEtiquette", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _InitPositionLienSelectEtiquette(int ptrDataVue);

        /// <summary>
        /// The room and facade variants differ only in what the third handle refers to. Both take
        /// the object handle, its short type and a linked-file handle in the same positions.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_SetImageNewEtiquette", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _SetImageNewEtiquette(int ptrDataItem, short siType, int ptrDataPiece, int ptrDataFichierLie);

        [DllImport("vizapont.dll", EntryPoint = "_SetImageNewEtiquetteFacade", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _SetImageNewEtiquetteFacade(int ptrDataItem, short siType, int ptrDataFacade, int ptrDataFichierLie);

        [DllImport("vizapont.dll", EntryPoint = "_SetImageSelectEtiquette", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _SetImageSelectEtiquette(int ptrDataVue, int ptrDataFichierLie);

        [DllImport("vizapont.dll", EntryPoint = "_UpdateImageAllEtiquettes", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _UpdateImageAllEtiquettes();

        [DllImport("vizapont.dll", EntryPoint = "_SupprimerToutesZones", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _SupprimerToutesZones();

        [DllImport("vizapont.dll", EntryPoint = "_SupprimerZone", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _SupprimerZone(int ptrDataZone);

        /// <summary>
        /// Zone colours travel as a 32-bit unsigned value in both directions. VizaPont neither
        /// splits them into components nor converts them to a managed colour type.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetCouleurZone", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern uint _GetCouleurZone(int ptrDataZone);

        [DllImport("vizapont.dll", EntryPoint = "_SetCouleurZone", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _SetCouleurZone(int ptrDataZone, uint lrgbColor);

        /// <summary>
        /// Hatching is a short here and in _SetHachureZone, cast by VizaPont to and from
        /// enumStyleHachure (0 to 10). The exterior-outline hatching exports further down use an
        /// int instead.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetHachureZone", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe short _GetHachureZone(int ptrDataZone);

        [DllImport("vizapont.dll", EntryPoint = "_SetHachureZone", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _SetHachureZone(int ptrDataZone, short siHachure);

        /// <summary>
        /// The zone-in-view and legend queries take the view handle and answer with single bytes.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_ExisteZoneInView", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _ExisteZoneInView(int ptrDataVue);

        [DllImport("vizapont.dll", EntryPoint = "_InverserLegendeZones", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _InverserLegendeZones(int ptrDataVue);

        [DllImport("vizapont.dll", EntryPoint = "_LegendeZonesExiste", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _LegendeZonesExiste(int ptrDataVue);

        [DllImport("vizapont.dll", EntryPoint = "_CancelLegendeValues", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _CancelLegendeValues(int ptrDataVue);

        [DllImport("vizapont.dll", EntryPoint = "_MAJLegendesZones", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _MAJLegendesZones();

        [DllImport("vizapont.dll", EntryPoint = "_NombreDeRevetementsSurDescriptionsPieces", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern int _NombreDeRevetementsSurDescriptionsPieces();

        /// <summary>
        /// uiCommande is an enumCommande value sent as unsigned. ptrvalue is an int that
        /// VizaPont.InitialisationCommande sets to 0 for all but five commands. The one-byte result
        /// is returned unchanged by VizaPont.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_InitialisationCommande", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _InitialisationCommande(int ptrDataVue, uint uiCommande, int ptrvalue);

        [DllImport("vizapont.dll", EntryPoint = "_GetVueCommande", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetVueCommande();

        /// <summary>
        /// Actions are unsigned codes from enumAction. _SetActionCommande answers with a one-byte
        /// flag, and _GetActionCommande returns the current code, which VizaPont casts back without
        /// validation.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_SetActionCommande", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _SetActionCommande(uint uiAction);

        [DllImport("vizapont.dll", EntryPoint = "_GetActionCommande", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern uint _GetActionCommande();

        [DllImport("vizapont.dll", EntryPoint = "_SortieAutoCommandeEnCours", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _SortieAutoCommandeEnCours();

        [DllImport("vizapont.dll", EntryPoint = "_EntreeMesureCommandeEnCours", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _EntreeMesureCommandeEnCours();

        /// <summary>
        /// Returns a short that VizaPont.ActionAutorisee passes on raw rather than as a bool.
        /// Callers therefore compare the number itself instead of a true/false.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_ActionAutorisee", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short _ActionAutorisee(uint uiAction);

        /// <summary>
        /// Ends the command with a one-byte validation flag. VizaPont.TerminerCommande clears its
        /// stored command callback only after this returns.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_TerminerCommande", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _TerminerCommande([MarshalAs(UnmanagedType.I1)] bool bValide);

        [DllImport("vizapont.dll", EntryPoint = "_TerminerCommandePrecedente", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _TerminerCommandePrecedente();

        /// <summary>
        /// The running command's numbered slots come in three kinds, double, int and string, each
        /// read and written by the same kind of iNum index. VizaPont passes iNum through without
        /// any range check.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetDoubleCommande", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern double _GetDoubleCommande(int iNum);

        [DllImport("vizapont.dll", EntryPoint = "_SetDoubleCommande", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _SetDoubleCommande(int iNum, double dValeur);

        [DllImport("vizapont.dll", EntryPoint = "_GetIntCommande", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern int _GetIntCommande(int iNum);

        [DllImport("vizapont.dll", EntryPoint = "_SetIntCommande", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _SetIntCommande(int iNum, int iValeur);

        /// <summary>
        /// The first int is named hwndView, but VizaPont passes its refVue handle into it. The same
        /// holds for _SupprimerContour, _CreerLesMurs, _SupprimerLesMurs, _MonterLesMursJusqua,
        /// _LesMursMontentIlsJusqua, _MursExistent, _VueAvecPiecesLiees and
        /// _EstUneVueAvecPiecesLiees.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_CopieContourNiveau", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _CopieContourNiveau(int hwndView, int ptrNiveauDuContourACopier);

        [DllImport("vizapont.dll", EntryPoint = "_SupprimerContour", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _SupprimerContour(int hwndView);

        /// <summary>
        /// _ContourExiste and _MursDuNiveauExistent take a level handle, while
        /// _AuMoinsUnContourExiste and _AuMoinsUnMurExiste take nothing. All four answer with one
        /// byte.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_ContourExiste", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _ContourExiste(int dataNiveau);

        [DllImport("vizapont.dll", EntryPoint = "_AuMoinsUnContourExiste", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _AuMoinsUnContourExiste();

        [DllImport("vizapont.dll", EntryPoint = "_VerifierAjoutContourExterieur", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _VerifierAjoutContourExterieur(int dataItemNiveau);

        [DllImport("vizapont.dll", EntryPoint = "_CreerLesMurs", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _CreerLesMurs(int hwndView);

        [DllImport("vizapont.dll", EntryPoint = "_SupprimerLesMurs", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _SupprimerLesMurs(int hwndView);

        [DllImport("vizapont.dll", EntryPoint = "_MonterLesMursJusqua", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _MonterLesMursJusqua(int hwndViewN, [MarshalAs(UnmanagedType.I1)] bool bDalleSup);

        [DllImport("vizapont.dll", EntryPoint = "_LesMursMontentIlsJusqua", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _LesMursMontentIlsJusqua(int hwndViewN, [MarshalAs(UnmanagedType.I1)] bool bDalleSup);

        [DllImport("vizapont.dll", EntryPoint = "_MursExistent", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _MursExistent(int hwndViewN);

        [DllImport("vizapont.dll", EntryPoint = "_AuMoinsUnMurExiste", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _AuMoinsUnMurExiste();

        [DllImport("vizapont.dll", EntryPoint = "_MursDuNiveauExistent", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _MursDuNiveauExistent(int dataNiveau);

        [DllImport("vizapont.dll", EntryPoint = "_PositionToujoursCalculee", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _PositionToujoursCalculee(int ptrPoint);

        [DllImport("vizapont.dll", EntryPoint = "_EstPointIdentifiable", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _EstPointIdentifiable(int ptrPoint, int ptrDataPiece);

        /// <summary>
        /// bSansDefaut is a single byte. VizaPont.GetLaCouleur calls its own argument bParDefaut
        /// and forwards it unchanged into this slot, so the export's meaning for true is what
        /// applies.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetLaCouleur", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern uint _GetLaCouleur(short siType, [MarshalAs(UnmanagedType.I1)] bool bSansDefaut);

        [DllImport("vizapont.dll", EntryPoint = "_SetLaCouleur", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _SetLaCouleur(short siType, uint uiColor);

        [DllImport("vizapont.dll", EntryPoint = "_AnnulerParametreAffichage", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _AnnulerParametreAffichage(int ptrDataVue, short siType);

        /// <summary>
        /// The exterior-outline background hatching is a 32-bit int both ways, not a short as for
        /// zones. VizaPont does not map it to enumStyleHachure.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetHachuresFondContourExterieur", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern int _GetHachuresFondContourExterieur();

        [DllImport("vizapont.dll", EntryPoint = "_SetHachuresFondContourExterieur", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _SetHachuresFondContourExterieur(int hachuresToi);

        [DllImport("vizapont.dll", EntryPoint = "_EstLiaisonParProlongement", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _EstLiaisonParProlongement(int ptrObjLiaisonParoi);

        [DllImport("vizapont.dll", EntryPoint = "_GetEpaisseurMurLiaison", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe double _GetEpaisseurMurLiaison(int ptrObjLiaisonParoi);

        [DllImport("vizapont.dll", EntryPoint = "_SupprimerLesContraintes", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _SupprimerLesContraintes(int ptrDataPiece, short siType, [MarshalAs(UnmanagedType.I1)] bool bHorsDelimitationOuverture);

        /// <summary>
        /// The level stacking number is an int each way. _InitAltitudeZ0DesNiveaux takes the
        /// dataItemBat handle, while the altitude getter and setter take a level's data handle.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetNoEmpilementNiveau", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe int _GetNoEmpilementNiveau(int ptrDataItem);

        [DllImport("vizapont.dll", EntryPoint = "_SetNoEmpilementNiveau", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _SetNoEmpilementNiveau(int ptrDataItem, Int32 liEmpilement);

        [DllImport("vizapont.dll", EntryPoint = "_InitAltitudeZ0DesNiveaux", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _InitAltitudeZ0DesNiveaux(int ptrDataItemBat);

        [DllImport("vizapont.dll", EntryPoint = "_GetAltitudeNiveau", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe double _GetAltitudeNiveau(int ptrDataItem);

        [DllImport("vizapont.dll", EntryPoint = "_SetAltitudeNiveau", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _SetAltitudeNiveau(int ptrDataItem, double dAltitude);

        /// <summary>
        /// Takes a level handle and a one-byte direction flag, and returns a one-byte result that
        /// VizaPont.ChangerPosition passes on.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_ChangerPosition", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _ChangerPosition(int ptrDataNiveau, [MarshalAs(UnmanagedType.I1)] bool bMonter);

        [DllImport("vizapont.dll", EntryPoint = "_DialogueFindDescriptions", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _DialogueFindDescriptions(int iX, int iY);

        /// <summary>
        /// The room tests from here to _PieceTousLesPtsEnAppareil3D each take a room handle and
        /// return one byte. Only _PieceEstLieeAvecDautresPieces and _PieceAuMoinsUneContrainte take
        /// further arguments.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_PieceEstLieeAuNiveau", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _PieceEstLieeAuNiveau(int ptrDataItemPiece);

        [DllImport("vizapont.dll", EntryPoint = "_PieceEstMiseAEchelle", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _PieceEstMiseAEchelle(int ptrDataPiece);

        [DllImport("vizapont.dll", EntryPoint = "_PieceEstLieeAvecDautresPieces", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _PieceEstLieeAvecDautresPieces(int ptrDataPiece, [MarshalAs(UnmanagedType.I1)] bool bAvecPiecesMiseAEchelle);

        [DllImport("vizapont.dll", EntryPoint = "_PieceAContraintesNonCalculees", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _PieceAContraintesNonCalculees(int ptrDataPiece);

        [DllImport("vizapont.dll", EntryPoint = "_PieceResteNonCalcule", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _PieceResteNonCalcule(int ptrDataPiece);

        [DllImport("vizapont.dll", EntryPoint = "_PieceAContourPrincipal", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _PieceAContourPrincipal(int ptrDataPiece);

        [DllImport("vizapont.dll", EntryPoint = "_PieceAUnPointSeul", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _PieceAUnPointSeul(int ptrDataPiece);

        /// <summary>
        /// siType is an enumTypeObjet constraint type narrowed to short. The flag after it is named
        /// bHorsDelimitationOuverture here and bHorsMesureOuverture in VizaPont.
        /// _SupprimerLesContraintes takes the same three arguments in the same order.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_PieceAuMoinsUneContrainte", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _PieceAuMoinsUneContrainte(int ptrDataPiece, short siType, [MarshalAs(UnmanagedType.I1)] bool bHorsDelimitationOuverture);

        [DllImport("vizapont.dll", EntryPoint = "_PieceAuMoinsUneLiaisonParoiForte", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _PieceAuMoinsUneLiaisonParoiForte(int ptrDataPiece);

        [DllImport("vizapont.dll", EntryPoint = "_PieceTousLesPtsEnAppareil3D", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _PieceTousLesPtsEnAppareil3D(int ptrDataPiece);

        /// <summary>
        /// The ceiling height is read and written per room here, and per level as a default in the
        /// two exports after. All four values are plain doubles.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetHauteurPlafond", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe double _GetHauteurPlafond(int ptrDataPiece);

        [DllImport("vizapont.dll", EntryPoint = "_SetHauteurPlafond", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _SetHauteurPlafond(int ptrDataPiece, double dHauteur);

        [DllImport("vizapont.dll", EntryPoint = "_GetHauteurPlafondDefautNiveau", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe double _GetHauteurPlafondDefautNiveau(int ptrDataNiveau);

        [DllImport("vizapont.dll", EntryPoint = "_SetHauteurPlafondDefautNiveau", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _SetHauteurPlafondDefautNiveau(int ptrDataNiveau, double dHauteur);

        [DllImport("vizapont.dll", EntryPoint = "_PlafondEstDefini", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _PlafondEstDefini(int ptrDataPiece);

        [DllImport("vizapont.dll", EntryPoint = "_PlafondComplexeEstDefini", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _PlafondComplexeEstDefini(int ptrDataPiece);

        /// <summary>
        /// The base level of a room is a double keyed by the room handle. It is separate from the
        /// level altitude of _GetAltitudeNiveau, which is keyed by a level handle.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetNiveauBase", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe double _GetNiveauBase(int ptrDataPiece);

        [DllImport("vizapont.dll", EntryPoint = "_SetNiveauBase", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _SetNiveauBase(int ptrDataPiece, double dNiveauBase);

        [DllImport("vizapont.dll", EntryPoint = "_PieceEstCibleDunRegroupement", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _PieceEstCibleDunRegroupement(int ptrDataPiece);

        [DllImport("vizapont.dll", EntryPoint = "_DecoupesSontDefinies", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _DecoupesSontDefinies(int ptrDataPiece);

        /// <summary>
        /// Returns the room that owns a cut as a raw pointer. VizaPont.GetDataPieceDuneDecoupe
        /// converts it to IntPtr, which is IntPtr.Zero for null.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetDataPieceDuneDecoupe", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetDataPieceDuneDecoupe(int ptrDataDecoupe);

        [DllImport("vizapont.dll", EntryPoint = "_DessinerEquipement", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _DessinerEquipement(int hwndView, int iWidth, int iHeight);

        [DllImport("vizapont.dll", EntryPoint = "_SupprimerFacade", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _SupprimerFacade(int ptrFacade);

        /// <summary>
        /// Returns the new canvas as a raw pointer. _SupprimerCanevas takes a canvas handle of that
        /// kind as an int.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_CreerCanevasParCopieContourExt", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _CreerCanevasParCopieContourExt(int ptrDataNiveau);

        [DllImport("vizapont.dll", EntryPoint = "_SupprimerCanevas", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _SupprimerCanevas(int ptrCanevas);

        [DllImport("vizapont.dll", EntryPoint = "_VerifierAjoutCanevas", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VerifierAjoutCanevas();

        /// <summary>
        /// The calculation-parameter exports take the int handle that _InitCalculParam hands out.
        /// VizaPont casts the type and unit shorts to enumTypeParam and enumUnite. The English-date
        /// setting is a one-byte flag both ways.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_CalculParamGetType", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe short _CalculParamGetType(int ptrCalDialogueParam);

    [DllImport("vizapont.dll", EntryPoint = "_CalculParamGetUnite", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe short _CalculParamGetUnite(int ptrCalDialogueParam);

    [DllImport("vizapont.dll", EntryPoint = "_CalculParamGetEnglishDate", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
    public static extern unsafe bool _CalculParamGetEnglishDate(int ptrCalDialogueParam);

        [DllImport("vizapont.dll", EntryPoint = "_CalculParamSetEnglishDate", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _CalculParamSetEnglishDate(int ptrCalDialogueParam, [MarshalAs(UnmanagedType.I1)] bool bEnglishDate);

        [DllImport("vizapont.dll", EntryPoint = "_FinCalculParam", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _FinCalculParam(int ptrCalDialogueParam);

        /// <summary>
        /// Each view constructor takes an int handle first and returns the view as a raw pointer,
        /// which VizaPont converts to IntPtr. bVue2D is a single byte.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_NouvelleDataVue", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _NouvelleDataVue(int handle, int ptrDataitem, [MarshalAs(UnmanagedType.I1)] bool bVue2D);

        [DllImport("vizapont.dll", EntryPoint = "_NouvelleZoneVue", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _NouvelleZoneVue(int handle, int ptrZone);

        [DllImport("vizapont.dll", EntryPoint = "_NouvelleSansZoneVue", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _NouvelleSansZoneVue(int handle, int ptrDataitem);

        [DllImport("vizapont.dll", EntryPoint = "_NouvelleParoiElevationVue", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _NouvelleParoiElevationVue(int handle, int ptrDataitem, int ptrSegment);

        [DllImport("vizapont.dll", EntryPoint = "_NouvelleCanevasVue", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _NouvelleCanevasVue(int handle, int ptrCanevas);

        [DllImport("vizapont.dll", EntryPoint = "_NouvelleFacadeVue", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _NouvelleFacadeVue(int handle, int ptrFacade, [MarshalAs(UnmanagedType.I1)] bool bVue2D);

        [DllImport("vizapont.dll", EntryPoint = "_SelectionLimitee", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _SelectionLimitee(int ptrDataVue, short siOnlyTypeSelect);

        /// <summary>
        /// The four view-change exports take the view handle first and the new data item, zone or
        /// canvas second.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_ChangerDataVue", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _ChangerDataVue(int ptrDataVue, int ptrDataitem);

        [DllImport("vizapont.dll", EntryPoint = "_ChangerZoneVue", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _ChangerZoneVue(int ptrDataVue, int ptrZone);

        [DllImport("vizapont.dll", EntryPoint = "_ChangerSansZoneVue", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _ChangerSansZoneVue(int ptrDataVue, int ptrDataitem);

        [DllImport("vizapont.dll", EntryPoint = "_ChangerCanevasVue", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _ChangerCanevasVue(int ptrDataVue, int ptrCanevas);

        [DllImport("vizapont.dll", EntryPoint = "_ActiverVue", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _ActiverVue(int ptrDataVue);

        [DllImport("vizapont.dll", EntryPoint = "_DetruireVue", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _DetruireVue(int ptrDataVue);

        [DllImport("vizapont.dll", EntryPoint = "_Dessiner", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _Dessiner(int ptrDataVue);

        /// <summary>
        /// liDx and liDy are ints passed through as they are. bOnResize is one byte, and the
        /// one-byte result is returned by VizaPont.Dimensionner.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_Dimensionner", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _Dimensionner(int ptrDataVue, int liDx, int liDy, [MarshalAs(UnmanagedType.I1)] bool bOnResize);

        [DllImport("vizapont.dll", EntryPoint = "_ToucheClavier", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _ToucheClavier(int ptrDataVue, int liChar);

        /// <summary>
        /// siDown is an enumMouseButton narrowed to short by VizaPont.ToucheSouris: 0 DOWN, 1 UP, 2
        /// UP_DOUBLE_CLICK, 3 ANNULE_UP. bGauche is a single byte, and the coordinates are ints.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_ToucheSouris", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _ToucheSouris(int ptrDataVue, [MarshalAs(UnmanagedType.I1)] bool bGauche, short siDown, int liX, int liY);

        /// <summary>
        /// Returns an int rather than a flag, which VizaPont.MouvementSouris passes on without
        /// interpretation.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_MouvementSouris", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe int _MouvementSouris(int ptrDataVue, int liX, int liY);

        [DllImport("vizapont.dll", EntryPoint = "_RouletteSouris", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _RouletteSouris(int ptrDataVue, int liDelta, int liX, int liY);

        [DllImport("vizapont.dll", EntryPoint = "_ZoomTout", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _ZoomTout(int ptrDataVue);

        [DllImport("vizapont.dll", EntryPoint = "_MAJVue", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _MAJVue(int ptrDataVue, [MarshalAs(UnmanagedType.I1)] bool bNoSelection);

        /// <summary>
        /// siMAJ is an enumModeMajVues narrowed to short: 0 UPDATE, 1 UPDATE_WITH_NOSELECT, 2
        /// UPDATE_WITH_MODIF.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_MAJToutesVues", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _MAJToutesVues(short siMAJ);

        /// <summary>
        /// The mouse mode is a raw short both ways, and VizaPont has no enum for it.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_SetModeSouris", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _SetModeSouris(short siMode);

        [DllImport("vizapont.dll", EntryPoint = "_GetModeSouris", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short _GetModeSouris();

        [DllImport("vizapont.dll", EntryPoint = "_VueFacade", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _VueFacade(int ptrDataVue);

        [DllImport("vizapont.dll", EntryPoint = "_VueIso", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _VueIso(int ptrDataVue);

        [DllImport("vizapont.dll", EntryPoint = "_VueDessus", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _VueDessus(int ptrDataVue);

        [DllImport("vizapont.dll", EntryPoint = "_RotationEstBloquee", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _RotationEstBloquee();

        [DllImport("vizapont.dll", EntryPoint = "_BloquerRotation", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _BloquerRotation(bool bBloquer);

        [DllImport("vizapont.dll", EntryPoint = "_VueSpecialeCommande", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _VueSpecialeCommande(int ptrDataVue);

        /// <summary>
        /// uiType is an unsigned code that VizaPont.EstVisible and RendreVisible pass straight
        /// through. enumShowObjet's single-bit values fit this parameter once cast to uint.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_EstVisible", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _EstVisible(uint uiType);

        [DllImport("vizapont.dll", EntryPoint = "_RendreVisible", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _RendreVisible(uint uiType, [MarshalAs(UnmanagedType.I1)] bool bVisible);

        [DllImport("vizapont.dll", EntryPoint = "_VueAvecPiecesLiees", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _VueAvecPiecesLiees(int hwndView, [MarshalAs(UnmanagedType.I1)] bool bPiecesLiees);

        [DllImport("vizapont.dll", EntryPoint = "_EstUneVueAvecPiecesLiees", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _EstUneVueAvecPiecesLiees(int  hwndView);

        [DllImport("vizapont.dll", EntryPoint = "_GetNombrePiecesVisibles", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe int _GetNombrePiecesVisibles(int ptrDataVue);

        /// <summary>
        /// Multiple selection is switched with one byte and read back with one byte, both without a
        /// view handle. _SelectionMultiple, by contrast, is asked per view.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_ActiverSelectionMultiple", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _ActiverSelectionMultiple([MarshalAs(UnmanagedType.I1)] bool bActiver);

        [DllImport("vizapont.dll", EntryPoint = "_SelectionMultipleActivee", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _SelectionMultipleActivee();

        /// <summary>
        /// Takes either a view handle or a selection-object handle as one int. The short returned
        /// is cast by VizaPont to enumTypeObjet.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetTypeSelection", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short _GetTypeSelection(int ptrDataVueOuSelectionObj);

        [DllImport("vizapont.dll", EntryPoint = "_GetLesSelections", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe CObList* _GetLesSelections(int ptrDataVue);

        [DllImport("vizapont.dll", EntryPoint = "_SelectionMultiple", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _SelectionMultiple(int ptrDataVue);

        /// <summary>
        /// These four getters each take a selection-object handle and return a raw pointer: the
        /// object, its data item, its canvas or its facade. VizaPont converts each one to IntPtr.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetObjetSelection", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetObjetSelection(int ptrDataSelectionObj);

        [DllImport("vizapont.dll", EntryPoint = "_GetDataSelection", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetDataSelection(int ptrDataSelectionObj);

        [DllImport("vizapont.dll", EntryPoint = "_GetCanevasSelection", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetCanevasSelection(int ptrDataSelectionObj);

        [DllImport("vizapont.dll", EntryPoint = "_GetFacadeSelection", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetFacadeSelection(int ptrDataSelectionObj);

        [DllImport("vizapont.dll", EntryPoint = "_SelectionEstUnPointIdentifiable", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _SelectionEstUnPointIdentifiable(int ptrDataVue);

        [DllImport("vizapont.dll", EntryPoint = "_SelectionEstMurDeTypePoteau", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _SelectionEstMurDeTypePoteau(int ptrDataVue);

        [DllImport("vizapont.dll", EntryPoint = "_SelectionAUneParoiExterieure", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _SelectionAUneParoiExterieure(int ptrDataVue);

        [DllImport("vizapont.dll", EntryPoint = "_SelectionAUneParoiSecondaire", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _SelectionAUneParoiSecondaire(int ptrDataVue);

        [DllImport("vizapont.dll", EntryPoint = "_SelectionAUnCercle", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _SelectionAUnCercle(int ptrDataVue);

        [DllImport("vizapont.dll", EntryPoint = "_SelectionAUnPointExterieur", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _SelectionAUnPointExterieur(int ptrDataVue);

        [DllImport("vizapont.dll", EntryPoint = "_SelectionEstUneLiaisonParProlongement", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _SelectionEstUneLiaisonParProlongement(int ptrDataVue);

        [DllImport("vizapont.dll", EntryPoint = "_SelectionnerUnProprietaire", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _SelectionnerUnProprietaire(int ptrDataVue, int ptrDataProprietaire);

        [DllImport("vizapont.dll", EntryPoint = "_SelectionnerUnObjet", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _SelectionnerUnObjet(int ptrDataVue, short siType, int ptrObject);

        [DllImport("vizapont.dll", EntryPoint = "_SelectionnerObjetEtq", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _SelectionnerObjetEtq(int ptrDataVue);

        [DllImport("vizapont.dll", EntryPoint = "_SupprimerObjetsSelectionnes", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _SupprimerObjetsSelectionnes(int ptrDataVue);

        /// <summary>
        /// The text position and spacing of the selected object are shorts that VizaPont maps to
        /// enumPositionTexte (0 to 2) and enumTexteTrait (0 to 3). Both setters answer with one
        /// byte.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetPosTexteObjetSelectionne", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe short _GetPosTexteObjetSelectionne(int ptrDataVue);

        [DllImport("vizapont.dll", EntryPoint = "_SetPosTexteObjetSelectionne", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _SetPosTexteObjetSelectionne(int ptrDataVue, short siPos);

        [DllImport("vizapont.dll", EntryPoint = "_GetEspacemObjetSelectionne", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe short _GetEspacemObjetSelectionne(int ptrDataVue);

        [DllImport("vizapont.dll", EntryPoint = "_SetEspacemObjetSelectionne", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe bool _SetEspacemObjetSelectionne(int ptrDataVue, short siEspacem);

        [DllImport("vizapont.dll", EntryPoint = "_CentrerTextePiecesSelectionnees", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _CentrerTextePiecesSelectionnees(int ptrDataVue);

        /// <summary>
        /// Returns the room under the given int coordinates of a view as a raw pointer. VizaPont
        /// turns a null pointer into IntPtr.Zero.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetDataPieceSousPosition", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetDataPieceSousPosition(int ptrDataVue, int liX, int liY);

        [DllImport("vizapont.dll", EntryPoint = "_PreparerImpression", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _PreparerImpression(int ptrDataVue);

        [DllImport("vizapont.dll", EntryPoint = "_DialogueParametresImpression", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _DialogueParametresImpression(int iX, int iY);

        /// <summary>
        /// hDC is a device-context handle that VizaPont.Imprimer narrows to int. It is followed by
        /// the drawing rectangle as four ints and a one-byte preview flag.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_Imprimer", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern unsafe void _Imprimer(int ptrDataVue, int hDC, int iX, int iY, int iWidth, int iHeight, [MarshalAs(UnmanagedType.I1)] bool bPreview);

        [DllImport("vizapont.dll", EntryPoint = "_InitPositionStation3D", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _InitPositionStation3D();

        /// <summary>
        /// The station position is set as three doubles. The getters further down read it back
        /// either as computed, with a fourth orientation double, or as real, with three doubles.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_SetNouvellePositionStation3D", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _SetNouvellePositionStation3D(double dX, double dY, double dZ);

        /// <summary>
        /// _InitVueParoiDeFace and _InitVueDessusDeFacade return a raw view pointer. The matching
        /// draw and end exports take a pointer of that kind as ptrVue; the draw calls take it after
        /// a device-context handle and before the width and height.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_InitVueParoiDeFace", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _InitVueParoiDeFace(int ptrDataPieceOuNiveau, int ptrParoi, int iWidth, int iHeight);

        [DllImport("vizapont.dll", EntryPoint = "_DessinerParoiDeFace", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _DessinerParoiDeFace(int hDC, int ptrVue, int iWidth, int iHeight);

        [DllImport("vizapont.dll", EntryPoint = "_FinVueParoiDeFace", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _FinVueParoiDeFace(int ptrVue);

        [DllImport("vizapont.dll", EntryPoint = "_InitVueDessusDeFacade", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _InitVueDessusDeFacade(int ptrDataFacade, int iWidth, int iHeight);

        [DllImport("vizapont.dll", EntryPoint = "_DessinerFacadeDeDessus", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _DessinerFacadeDeDessus(int hDC, int ptrVue, int iWidth, int iHeight);

        [DllImport("vizapont.dll", EntryPoint = "_FinVueFacadeDeDessus", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _FinVueFacadeDeDessus(int ptrVue);

        [DllImport("vizapont.dll", EntryPoint = "_SetNumeroDansEtiquette", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void _SetNumeroDansEtiquette(int ptrDataVue, [MarshalAs(UnmanagedType.I1)] bool forPts);

        /// <summary>
        /// The four view-option getters return a double, not a byte, while their setters take a
        /// one-byte flag. VizaPont converts each returned double to bool by comparing it with 0.0.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetVoirNumeroDansVues", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern double _GetVoirNumeroDansVues();

        [DllImport("vizapont.dll", EntryPoint = "_SetVoirNumeroDansVues", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _SetVoirNumeroDansVues([MarshalAs(UnmanagedType.I1)] bool bVoir);

        [DllImport("vizapont.dll", EntryPoint = "_GetVoirLiaisonsOssature", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern double _GetVoirLiaisonsOssature();

        [DllImport("vizapont.dll", EntryPoint = "_SetVoirLiaisonsOssature", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _SetVoirLiaisonsOssature([MarshalAs(UnmanagedType.I1)] bool bVoir);

        [DllImport("vizapont.dll", EntryPoint = "_GetVoirOssatureSurSegSelect", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern double _GetVoirOssatureSurSegSelect();

        [DllImport("vizapont.dll", EntryPoint = "_SetVoirOssatureSurSegSelect", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _SetVoirOssatureSurSegSelect([MarshalAs(UnmanagedType.I1)] bool bVoir);

        [DllImport("vizapont.dll", EntryPoint = "_GetModeClick3D", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern double _GetModeClick3D();

        [DllImport("vizapont.dll", EntryPoint = "_SetModeClick3D", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void _SetModeClick3D([MarshalAs(UnmanagedType.I1)] bool bOui);

        // The imports below pass strings, lists and callbacks. A string argument goes as an Ansi
        // char*; a returned string (IntPtr) and a returned list (void*, a CPtrList) are engine
        // memory, valid until the next such call, and are copied at once by TransformeChaine and
        // TransformeListe. A list argument goes as an int[] of handles with its count, a string
        // to fill as a StringBuilder with its capacity, a callback as its delegate, which the
        // caller keeps reachable in a VizaPont static slot.

        [DllImport("vizapont.dll", EntryPoint = "_OuvrirProjet", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short _OuvrirProjet(string strFichier);

        /// <summary>
        /// Each string is converted from .NET's UTF-16 using the current ANSI code page, so
        /// characters outside that page reach the engine altered. VizaPont.NouveauProjet checks the
        /// short status and throws a VizaException on anything but 0.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_NouveauProjet", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short _NouveauProjet(string strFichier, string strDescription, string strNiveau, string strBatiment, string strSite);

        [DllImport("vizapont.dll", EntryPoint = "_EnregistrerProjet", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short _EnregistrerProjet(string strFichier);

        [DllImport("vizapont.dll", EntryPoint = "_CompleterLeProjet", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short _CompleterLeProjet(int dataItem, string strFichier);

        [DllImport("vizapont.dll", EntryPoint = "_SupprimerProjet", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short _SupprimerProjet(string strFichier);

        [DllImport("vizapont.dll", EntryPoint = "_RenommerProjet", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern short _RenommerProjet(string strFichier, string strNouveauNom);

        [DllImport("vizapont.dll", EntryPoint = "_NomFichier", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _NomFichier();

        [DllImport("vizapont.dll", EntryPoint = "_NomProjet", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _NomProjet();

        [DllImport("vizapont.dll", EntryPoint = "_RepertoireDonnees", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _RepertoireDonnees();

        [DllImport("vizapont.dll", EntryPoint = "_GetDescriptionProjet", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _GetDescriptionProjet();

        [DllImport("vizapont.dll", EntryPoint = "_SetDescriptionProjet", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _SetDescriptionProjet(string strDescription);

        /// <summary>
        /// Fills nine doubles through ref pointers, in the order of _SetEpaisseurMurDuProjet.
        /// Because ref passes in both directions, whatever the caller's variables held on entry is
        /// visible to the engine.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetEpaisseurMurDuProjet", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _GetEpaisseurMurDuProjet(ref double dEpaisseurMurExtIsole, ref double dEpaisseurMurExtNonIsole, ref double dEpaisseurMurIntPorteur, ref double dEpaisseurCloisonIsolee, ref double dEpaisseurCloisonPhonique, ref double dEpaisseurCloisonSimple, ref double dEpaisseurDalle, ref double dEpaisseurCadrePorte, ref double dEpaisseurCadreFenetre);

        /// <summary>
        /// Creates an element under the parent handle and returns it as a raw pointer.
        /// ePiecePredefinie is an enumPiecePredefinie narrowed to short; for example, EN_L is sent
        /// as 3.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_AjouterElement", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _AjouterElement(int dataItemPere, string strNom, short ePiecePredefinie, double dAngleDroit, double dHauteur);

        /// <summary>
        /// The text getters from here to _GetImageSelectEtiquette take zero, one or two ints, or
        /// one string, and return an IntPtr. VizaPont wraps every one of these results in
        /// TransformeChaine before returning.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetTexte", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _GetTexte(int dataItem);

        [DllImport("vizapont.dll", EntryPoint = "_SetTexte", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _SetTexte(int dataItem, string strTexte);

        [DllImport("vizapont.dll", EntryPoint = "_GetTexteCommande", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _GetTexteCommande();

        [DllImport("vizapont.dll", EntryPoint = "_GetStringCommande", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _GetStringCommande(int iNum);

        [DllImport("vizapont.dll", EntryPoint = "_SetStringCommande", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _SetStringCommande(int iNum, string strValeur);

        /// <summary>
        /// Reads a command string by two ints, iTab then iNum. VizaPont.GetTabStringCommande passes
        /// both through unchanged.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetTabStringCommande", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _GetTabStringCommande(int iTab, int iNum);

        [DllImport("vizapont.dll", EntryPoint = "_GetNomFacade", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _GetNomFacade(int facade);

        [DllImport("vizapont.dll", EntryPoint = "_SetNomFacade", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _SetNomFacade(int facade, string strNom);

        [DllImport("vizapont.dll", EntryPoint = "_GetNomCanevas", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _GetNomCanevas(int canevas);

        [DllImport("vizapont.dll", EntryPoint = "_SetNomCanevas", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _SetNomCanevas(int canevas, string strNom);

        [DllImport("vizapont.dll", EntryPoint = "_GetTexteZone", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _GetTexteZone(int zone);

        /// <summary>
        /// Renaming a zone or a cut answers with one byte, which VizaPont returns unchanged. The
        /// name travels as an Ansi char*.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_RenommerZone", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _RenommerZone(int zone, string strNom);

        [DllImport("vizapont.dll", EntryPoint = "_GetTexteDecoupe", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _GetTexteDecoupe(int decoupe);

        [DllImport("vizapont.dll", EntryPoint = "_RenommerDecoupe", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _RenommerDecoupe(int decoupe, string strNom);

        [DllImport("vizapont.dll", EntryPoint = "_GetNomPieceCible", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _GetNomPieceCible(int dataPiece);

        /// <summary>
        /// bTexteSeul is one byte. The one-argument overload of VizaPont's GetTexteDescription
        /// always sends false here.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetTexteDescription", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _GetTexteDescription(int dataDescript, [MarshalAs(UnmanagedType.I1)] bool bTexteSeul);

        [DllImport("vizapont.dll", EntryPoint = "_GetTexteGroupeDescription", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _GetTexteGroupeDescription(int liGroupe);

        [DllImport("vizapont.dll", EntryPoint = "_GetTexteFichiersLies", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _GetTexteFichiersLies(int dataFichierLie);

        [DllImport("vizapont.dll", EntryPoint = "_GetFichierFichiersLies", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _GetFichierFichiersLies(int dataFichierLie);

        [DllImport("vizapont.dll", EntryPoint = "_GetExtensionFichiersLies", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _GetExtensionFichiersLies(int dataFichierLie);

        [DllImport("vizapont.dll", EntryPoint = "_GetTexteContrainte", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _GetTexteContrainte(int dataPiece, int objContrainte);

        [DllImport("vizapont.dll", EntryPoint = "_GetTexteLiaisonParoi", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _GetTexteLiaisonParoi(int dataPiece, int objLiaison);

        [DllImport("vizapont.dll", EntryPoint = "_GetGoupePoint", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _GetGoupePoint(int objPoint);

        [DllImport("vizapont.dll", EntryPoint = "_DonneMateriauPoutre", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _DonneMateriauPoutre(int objPoutre);

        [DllImport("vizapont.dll", EntryPoint = "_DonneNomCote1Liaison", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _DonneNomCote1Liaison(int objLiaison);

        [DllImport("vizapont.dll", EntryPoint = "_DonneNomCote2Liaison", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _DonneNomCote2Liaison(int objLiaison);

        [DllImport("vizapont.dll", EntryPoint = "_DonneNomObjet3D", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _DonneNomObjet3D(int objet3D);

        [DllImport("vizapont.dll", EntryPoint = "_DonneTypeErreurPoutre", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _DonneTypeErreurPoutre(int objPoutre);

        [DllImport("vizapont.dll", EntryPoint = "_DonneTypeObjet3D", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _DonneTypeObjet3D(int objet3D);

        [DllImport("vizapont.dll", EntryPoint = "_GetTypeMur", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _GetTypeMur(int objMur);

        [DllImport("vizapont.dll", EntryPoint = "_GetRevetementsSurDescriptionPiece", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _GetRevetementsSurDescriptionPiece(string strDescription);

        [DllImport("vizapont.dll", EntryPoint = "_GetImageSelectEtiquette", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _GetImageSelectEtiquette(int refVue);

        [DllImport("vizapont.dll", EntryPoint = "_SetFontName", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _SetFontName(short siType, string strFont);

        /// <summary>
        /// enumTypeItem is an enumTypeObjet narrowed to short, and dataItemPere the parent handle
        /// as int. The list pointer that comes back is what VizaPont hands to TransformeListe.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetListeItems", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetListeItems(short enumTypeItem, int dataItemPere);

        [DllImport("vizapont.dll", EntryPoint = "_GetListeItemsFreres", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetListeItemsFreres(int dataItem, [MarshalAs(UnmanagedType.I1)] bool bAvecItem);

        /// <summary>
        /// The objects go as an int[] of handles followed by their count. A blittable int array is
        /// pinned for the call, and a null array goes as a null pointer. The colour is an unsigned
        /// 32-bit value in both directions.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetLaCouleurObjets", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern uint _GetLaCouleurObjets(int[] tabObjets, int iNbObjets, short siType);

        [DllImport("vizapont.dll", EntryPoint = "_SetLaCouleurObjets", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _SetLaCouleurObjets(int[] tabObjets, int iNbObjets, short siType, uint uiColor);

        [DllImport("vizapont.dll", EntryPoint = "_GetFilsNoeud", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetFilsNoeud(int dataItem);

        [DllImport("vizapont.dll", EntryPoint = "_GetLesZones", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetLesZones();

        [DllImport("vizapont.dll", EntryPoint = "_GetLesZonesPiece", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetLesZonesPiece(int dataPiece);

        [DllImport("vizapont.dll", EntryPoint = "_GetLesZonesDecoupe", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetLesZonesDecoupe(int decoupe);

        [DllImport("vizapont.dll", EntryPoint = "_GetPiecesZone", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetPiecesZone(int zone);

        [DllImport("vizapont.dll", EntryPoint = "_GetDecoupesZone", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetDecoupesZone(int zone);

        [DllImport("vizapont.dll", EntryPoint = "_GetZone", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetZone(string strNom);

        /// <summary>
        /// Takes two handle arrays, rooms and other objects, each followed by its own count, then
        /// the colour and the hatching as a short. The zone comes back as a raw pointer.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_SetUneZone", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _SetUneZone(string strNom, int[] tabPieces, int iNbPieces, int[] tabObjets, int iNbObjets, uint uiCouleur, short eHachure);

        [DllImport("vizapont.dll", EntryPoint = "_GetLesFacades", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetLesFacades(int dataBatiment);

        [DllImport("vizapont.dll", EntryPoint = "_GetLesCanevas", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetLesCanevas();

        [DllImport("vizapont.dll", EntryPoint = "_CreerFacade", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _CreerFacade(string strNom, int dataProprietaire);

        /// <summary>
        /// Reads the descriptions of a data item, facade or selection handle, using the same flag
        /// form as the description edits below. siForme is a raw short that VizaPont passes
        /// through.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetLesDescriptions", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetLesDescriptions(short eType, int dataItemOuFacadeOuSelect, [MarshalAs(UnmanagedType.I1)] bool bDataItemOuFacade, short siForme);

        [DllImport("vizapont.dll", EntryPoint = "_AjouterDescription", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _AjouterDescription(int dataItemOuFacadeOuSelect, [MarshalAs(UnmanagedType.I1)] bool bDataItemOuFacade, short eType, int liGroupe, string strNomGroupe, string strDescription);

        [DllImport("vizapont.dll", EntryPoint = "_SupprimerDescription", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _SupprimerDescription(int dataItemOuFacadeOuSelect, [MarshalAs(UnmanagedType.I1)] bool bDataItemOuFacade, short eType, int liGroupe, string strDescription);

        [DllImport("vizapont.dll", EntryPoint = "_SetDescription", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _SetDescription(int dataItemOuFacadeOuSelect, [MarshalAs(UnmanagedType.I1)] bool bDataItemOuFacade, short eType, int liGroupe, string strAncienne, string strNouvelle);

        /// <summary>
        /// Returns a list of group numbers, which VizaPont converts first to IntPtr[] and then to
        /// int[].
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetGroupeDescriptionSuivantType", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetGroupeDescriptionSuivantType(short eType);

        [DllImport("vizapont.dll", EntryPoint = "_GetProprietaireGroupeDescription", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetProprietaireGroupeDescription(short eType, int liGroupe);

        /// <summary>
        /// dataProprietaire and iType are ints. VizaPont's parameterless GetLesFichiersLies sends 0
        /// and -1 for them.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetLesFichiersLies", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetLesFichiersLies(int dataProprietaire, int iType);

        /// <summary>
        /// Adds a linked file given by path and name strings to an owner and returns its handle as
        /// a raw pointer. _RetirerFichiersLies removes one by path string, owner and type.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_AjouterFichiersLies", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _AjouterFichiersLies(string strFichier, string strNom, int dataProprietaire, int iType);

        [DllImport("vizapont.dll", EntryPoint = "_RetirerFichiersLies", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _RetirerFichiersLies(string strFichier, int dataProprietaire, int iType);

        [DllImport("vizapont.dll", EntryPoint = "_FichiersLiesEstUtilisee", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _FichiersLiesEstUtilisee(string strFichier);

        [DllImport("vizapont.dll", EntryPoint = "_GetProprietaireFichiersLies", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetProprietaireFichiersLies(int dataFichierLie);

        [DllImport("vizapont.dll", EntryPoint = "_GetDecoupesPiece", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetDecoupesPiece(int dataPiece, short siType);

        /// <summary>
        /// Returns an IntPtr that VizaPont passes to Module1.TransformeChaineEnTableau, which gives
        /// a string[] rather than a single string.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetListeModelesXls", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _GetListeModelesXls();

        /// <summary>
        /// eTypeObjet is a ref short: the engine reads the value the caller put in and can write
        /// another back. VizaPont copies that value into the caller's enumTypeObjet after the call.
        /// _GetObjetSelectionEtiquette uses the same in-and-out short.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetTypeObjetProprietes", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetTypeObjetProprietes(ref short eTypeObjet);

        [DllImport("vizapont.dll", EntryPoint = "_GetObjetSelectionEtiquette", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetObjetSelectionEtiquette(int dataSelectionObj, ref short eTypeObjet);

        /// <summary>
        /// Starts a calculation-parameter context and returns it as a raw pointer. Four one-byte
        /// flags surround the contour label string, in the order VizaPont.InitCalculParam keeps.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_InitCalculParam", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _InitCalculParam([MarshalAs(UnmanagedType.I1)] bool bExport, [MarshalAs(UnmanagedType.I1)] bool bPiecesLiees, [MarshalAs(UnmanagedType.I1)] bool bAvecContourExterieur, string strLibelleContour, [MarshalAs(UnmanagedType.I1)] bool bAvecUnites);

        /// <summary>
        /// The _CalculParam exports take the parameter handle first, then the object handles of
        /// each kind, and strCle last as an Ansi string. Each returns an IntPtr text that VizaPont
        /// converts with TransformeChaine.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_CalculParamObjet", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _CalculParamObjet(int parametre, int dataItem, int objet, [MarshalAs(UnmanagedType.I1)] bool bObjetSelection, string strCle);

        [DllImport("vizapont.dll", EntryPoint = "_CalculParamData", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _CalculParamData(int parametre, int dataItem, [MarshalAs(UnmanagedType.I1)] bool bZone, string strCle);

        [DllImport("vizapont.dll", EntryPoint = "_CalculParamDecoupe", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _CalculParamDecoupe(int parametre, int dataPiece, int decoupe, string strCle);

        [DllImport("vizapont.dll", EntryPoint = "_CalculParamEquipement", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _CalculParamEquipement(int parametre, int dataItem, int objet, string strCle);

        [DllImport("vizapont.dll", EntryPoint = "_CalculParamFacade", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _CalculParamFacade(int parametre, int facade, string strCle);

        [DllImport("vizapont.dll", EntryPoint = "_CalculParamObjetFacade", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _CalculParamObjetFacade(int parametre, int facade, int objet, string strCle);

        [DllImport("vizapont.dll", EntryPoint = "_CalculParamObjetCanevas", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _CalculParamObjetCanevas(int parametre, int canevas, int objet, string strCle);

        [DllImport("vizapont.dll", EntryPoint = "_CalculParamZone", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _CalculParamZone(int parametre, int zone, string strCle);

        /// <summary>
        /// Fills four doubles through ref pointers. As with every ref double in this class, the
        /// engine both reads and writes the caller's variables at their addresses.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetValeursContrainte", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _GetValeursContrainte(int dataItem, int objet, ref double dValeurMesuree, ref double dValeurCalculee, ref double dEcartDistance, ref double dEcartAngle);

        [DllImport("vizapont.dll", EntryPoint = "_GetValeursLiaison", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _GetValeursLiaison(int dataItem, int objet, ref double dValeurMesuree, ref double dValeurCalculee, ref double dEcartDistance, ref double dEcartAngle);

        [DllImport("vizapont.dll", EntryPoint = "_GetValeursEquipement", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _GetValeursEquipement(int dataItem, int objet, ref double dSurfaceHautPiece, ref double dSurfaceBasPiece, ref double dTransfertBasPiece);

        /// <summary>
        /// bHauteurFixe is a ref int of four bytes, even though VizaPont.GetValeursMur presents it
        /// as a ref bool. The wrapper copies it through a local int on the way in and on the way
        /// out.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetValeursMur", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _GetValeursMur(int dataItem, int objet, ref double dHauteur, ref int bHauteurFixe, ref double dLongueur);

        [DllImport("vizapont.dll", EntryPoint = "_GetValeursPoteau", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _GetValeursPoteau(int dataItem, int objet, ref double dHauteur, ref double dPerimetre, ref double dSurface);

        [DllImport("vizapont.dll", EntryPoint = "_GetValeursPoutre", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _GetValeursPoutre(int dataItem, int objet, ref double dLongueur, ref double dEpaisseur, ref double dHauteur);

        /// <summary>
        /// Returns a double and writes the measure kind through a ref short, which VizaPont maps to
        /// enumTypeUnite. The number and the kind of quantity it measures arrive together.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetValeursObjet3D", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern double _GetValeursObjet3D(int objet3D, ref short eTypeMesure);

        /// <summary>
        /// Takes two wall faces, each given as a data handle, an object handle and a short type, in
        /// that order. The angle and distance between them come back through ref doubles.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetValeurs2Parois", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _GetValeurs2Parois(int dataItem1, int objParoi1, short siType1, int dataItem2, int objParoi2, short siType2, ref double dAngle, ref double dDistance);

        /// <summary>
        /// Four ref ints are filled with counts for the given data item.
        /// VizaPont.NombrePiecesSpeciales passes the caller's variables straight through.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_NombrePiecesSpeciales", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _NombrePiecesSpeciales(int dataItem, ref int iNb, ref int iNbNonLiees, ref int iNbNonCalculees, ref int iNbNonMiseAEchelle);

        [DllImport("vizapont.dll", EntryPoint = "_GetOptionsContraintes", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _GetOptionsContraintes(ref int bEcartHorsTol, ref int bAffPosition, ref int bAffTexteAngleDroit, ref int iFacteurTaillePos);

        [DllImport("vizapont.dll", EntryPoint = "_GetOptionsCotation", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _GetOptionsCotation(ref int bCoterOuvertures, ref int bCoterCentimetre, ref int bCoterPoutresHorz, ref double dEcartMaxPoutreHorz);

        [DllImport("vizapont.dll", EntryPoint = "_GetParametresLumieres3D", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _GetParametresLumieres3D(ref double dLumiereAmbiante, ref double dLumiereDirectionnelle, ref double dLumiereSpeculaire);

        [DllImport("vizapont.dll", EntryPoint = "_GetPositionStation3D_Calculee", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _GetPositionStation3D_Calculee(ref double dX, ref double dY, ref double dZ, ref double dOrientation);

        [DllImport("vizapont.dll", EntryPoint = "_GetPositionStation3D_Reelle", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _GetPositionStation3D_Reelle(ref double dX, ref double dY, ref double dZ);

        [DllImport("vizapont.dll", EntryPoint = "_CreerEtq", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _CreerEtq(int refVue, string strTexte);

        [DllImport("vizapont.dll", EntryPoint = "_CreerOuConfigEtq", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _CreerOuConfigEtq(int refVue, short eTypeObjet, int iX, int iY, string strTexte);

        /// <summary>
        /// strFonte is a StringBuilder followed by its capacity. The marshaler gives the engine a
        /// buffer of that many Ansi characters and copies back what is written, so the engine must
        /// stay within iTailleFonte. The three flags come back as ref ints.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetEtiquetteValues", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _GetEtiquetteValues(int dataEtq, ref uint uiCouleurFond, ref uint uiCouleurCadre, ref int bTransparence, StringBuilder strFonte, int iTailleFonte, ref int iTaille, ref int bAvecLien, ref int bAvecCadre);

        [DllImport("vizapont.dll", EntryPoint = "_SetEtiquetteValues", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _SetEtiquetteValues(int dataEtq, uint uiCouleurFond, uint uiCouleurCadre, [MarshalAs(UnmanagedType.I1)] bool bTransparence, string strFonte, int iTaille, [MarshalAs(UnmanagedType.I1)] bool bAvecLien, [MarshalAs(UnmanagedType.I1)] bool bAvecCadre);

        [DllImport("vizapont.dll", EntryPoint = "_GetLegendeValues", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _GetLegendeValues(int refVue, ref uint uiCouleurFond, ref uint uiCouleurCadre, ref int bTransparence, StringBuilder strFonte, int iTailleFonte, ref int iTaille, ref int bAvecCadre);

        [DllImport("vizapont.dll", EntryPoint = "_SetLegendeValues", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _SetLegendeValues(int refVue, uint uiCouleurFond, uint uiCouleurCadre, [MarshalAs(UnmanagedType.I1)] bool bTransparence, string strFonte, int iTaille, [MarshalAs(UnmanagedType.I1)] bool bAvecCadre);

        /// <summary>
        /// cbGeneric is marshaled as a function pointer to a CallBackDelegate3, which takes a short
        /// and returns an int. That pointer works only as long as the managed delegate object is
        /// not collected.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_SetInitialisation", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _SetInitialisation(int handle, short siLangue, string strFichierIni, string strVersion, VizaPont.CallBackDelegate3 cbGeneric);

        /// <summary>
        /// cbModifCommande is marshaled as a function pointer to a CallBackDelegate2. Because of
        /// the delegate's I1 attribute, the engine has to pass its single bool argument as one
        /// byte.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_InitialisationModifCallBack", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _InitialisationModifCallBack(int refVue, VizaPont.CallBackDelegate2 cbModifCommande);

        /// <summary>
        /// Registers a parameterless CallBackDelegate and fills a text buffer of iTailleTexte Ansi
        /// characters. VizaPont.InitDelegateProprietesObjet returns the int result as it is.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_InitDelegateProprietesObjet", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern int _InitDelegateProprietesObjet(VizaPont.CallBackDelegate cbProprietesObjet, StringBuilder strTexte, int iTailleTexte);

        /// <summary>
        /// Three StringBuilder buffers, each followed by its capacity, are filled by the engine.
        /// VizaPont.GetClient returns the one-byte result unchanged together with the three
        /// strings.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetClient", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _GetClient(StringBuilder strModule, int iTailleModule, StringBuilder strCode, int iTailleCode, StringBuilder strSerie, int iTailleSerie);

        /// <summary>
        /// Fills one message buffer of iTailleMessage Ansi characters and returns an int, which
        /// VizaPont.GestionProtect passes on without reading it.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GestionProtect", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern int _GestionProtect(StringBuilder strMessage, int iTailleMessage);

        /// <summary>
        /// uiObjets is an unsigned value that VizaPont.ExportIFC passes straight through. The file
        /// path goes as an Ansi string, and three one-byte options follow.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_ExportIFC", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _ExportIFC(int dataItem, uint uiObjets, string strFichier, [MarshalAs(UnmanagedType.I1)] bool bNumeroterPieces, [MarshalAs(UnmanagedType.I1)] bool bPasDeLiaison, [MarshalAs(UnmanagedType.I1)] bool bOuvrantParFace);

        [DllImport("vizapont.dll", EntryPoint = "_ExportMIAO", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _ExportMIAO(string strFichier, int dataItem);

        /// <summary>
        /// Eleven arguments by position: the item or zone handle, its short kind, two path strings,
        /// two flags, the contour label, three more flags, and a CallBackDelegate3 for progress.
        /// VizaPont stores that delegate in a static field before the call.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_ExportVersExcel", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _ExportVersExcel(int dataItemOuZone, short siTypeData, string strFichierModele, string strFichier, [MarshalAs(UnmanagedType.I1)] bool bPiecesLiees, [MarshalAs(UnmanagedType.I1)] bool bAvecExterieur, string strLibelleContour, [MarshalAs(UnmanagedType.I1)] bool bTrierParZone, [MarshalAs(UnmanagedType.I1)] bool bSuppLignesRegroup, [MarshalAs(UnmanagedType.I1)] bool bOuvrir, VizaPont.CallBackDelegate3 cbProgress);

        [DllImport("vizapont.dll", EntryPoint = "_DialogueParametresCartouche", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _DialogueParametresCartouche(string strCartouche, int iX, int iY);

        /// <summary>
        /// Both arrays are blittable and pinned for the call, so whatever the engine writes into
        /// them is seen in the caller's own double[] and short[]. Their size is the caller's
        /// choice, and VizaPont.GetCouchesMur passes the returned int on.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetCouchesMur", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern int _GetCouchesMur(int objMur, double[] tabEpaisseurs, short[] tabComposants);

        /// <summary>
        /// Lists the items of an export, given the same handle, kind and flags as _ExportVersExcel
        /// plus siTypeItem. VizaPont calls it either with PIECE or with a type chosen by its
        /// caller.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetListeExcelItems", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetListeExcelItems(int dataItemOuZone, short siTypeData, short siTypeItem, [MarshalAs(UnmanagedType.I1)] bool bPiecesLiees, [MarshalAs(UnmanagedType.I1)] bool bAvecExterieur, [MarshalAs(UnmanagedType.I1)] bool bTrierParZone);

        /// <summary>
        /// Lists the objects of type siType held by one item.
        /// VizaPont.GetListeExcelDecompositionObjets calls it once per item of the export.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_GetListeExcelObjets", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern unsafe void* _GetListeExcelObjets(int dataItem, short siType);
    }
}

#pragma warning restore 1591
