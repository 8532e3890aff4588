/*
 * Declares the P/Invoke entry points that let managed code drive the Viz'Edit part of the native
 * engine: creating, sizing, drawing, saving and destroying views; page and grid switches;
 * forwarding mouse, wheel and keyboard input; reading and changing the formatting, text and size
 * of the current selection; adding, renaming and removing catalogue entries by category, symbol
 * and mode; and managing data groups and Excel-backed models. The class holds no state, so each
 * method is a direct call into vizapont.dll. _VE_SetInitialisation hands the engine a window
 * handle and a callback. _VE_NouvelleVue returns an Int32, the same type as the ptrVue argument
 * that most calls take.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace VizaLien
{
    /// <summary>
    /// Raw imports of the Viz'Edit half of vizapont.dll, called by VizEditPont. As in Module1,
    /// bools go as one byte, views as 32-bit ints, strings as Ansi char* and string lists as
    /// arrays of char*; a returned string is engine memory, copied at once with
    /// Module1.TransformeChaine.
    /// </summary>
    public static class VizEditNatif
    {
        /// <summary>
        /// ExactSpelling = true stops the marshaller from also trying A- or W-suffixed names. Each
        /// EntryPoint, leading underscore included, must therefore match the export exactly, or the
        /// first call throws EntryPointNotFoundException. The A3 state set here is read back with
        /// _VE_ModeA3EstActif, and the landscape state with _VE_ModePaysageEstActif.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_ActiverModeA3", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_ActiverModeA3(Int32 ptrVue, [MarshalAs(UnmanagedType.I1)] bool bA3);

        [DllImport("vizapont.dll", EntryPoint = "_VE_ActiverModePaysage", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_ActiverModePaysage(Int32 ptrVue, [MarshalAs(UnmanagedType.I1)] bool bPaysage);

        /// <summary>
        /// Takes no view handle. The same is true of _VE_TrameMagnetiqueEstActive, the mouse-mode
        /// pair, _VE_MAJToutesVues, the three dialogs, _VE_ConfigParDefaut,
        /// _VE_PrevisulaliserLesDonnees, and all the catalogue, data-group and model calls.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_ActiverTrameMagnetique", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_ActiverTrameMagnetique([MarshalAs(UnmanagedType.I1)] bool bActive);

        [DllImport("vizapont.dll", EntryPoint = "_VE_ActiverVue", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_ActiverVue(Int32 ptrVue);

        /// <summary>
        /// A bool return needs the [return: MarshalAs(UnmanagedType.I1)] line. Without it the
        /// marshaller reads a 4-byte Win32 BOOL, and bits above the first byte that the engine does
        /// not set could turn a false into true. The same holds for every bool-returning import
        /// below.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_CadrePageEstDessine", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_CadrePageEstDessine(Int32 ptrVue);

        [DllImport("vizapont.dll", EntryPoint = "_VE_ChangerImageSelection", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_ChangerImageSelection(Int32 ptrVue);

        /// <summary>
        /// The Int16 mode codes pass through unchanged. _VE_ModeModifGraphiqueCourant and
        /// _VE_ModeTransformationCourant return the same 16-bit type, so a value read from one can
        /// be handed back to the matching setter without conversion.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_ChangerModeModifGraphique", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_ChangerModeModifGraphique(Int32 ptrVue, Int16 siModifGraphique);

        [DllImport("vizapont.dll", EntryPoint = "_VE_ChangerModeTransformation", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_ChangerModeTransformation(Int32 ptrVue, Int16 siTransfo);

        /// <summary>
        /// The seven flags are all one-byte bools told apart only by position. Swapping two
        /// arguments still compiles but changes what the engine receives, so callers must keep the
        /// declared order, bEquipements through bExportMiao.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_ConfigParDefaut", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_ConfigParDefaut([MarshalAs(UnmanagedType.I1)] bool bEquipements, [MarshalAs(UnmanagedType.I1)] bool bDonneesGenerales, [MarshalAs(UnmanagedType.I1)] bool bDonneesProjet, [MarshalAs(UnmanagedType.I1)] bool bDescriptions, [MarshalAs(UnmanagedType.I1)] bool bCartouches, [MarshalAs(UnmanagedType.I1)] bool bExcel, [MarshalAs(UnmanagedType.I1)] bool bExportMiao);

        [DllImport("vizapont.dll", EntryPoint = "_VE_Dessiner", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_Dessiner(Int32 ptrVue);

        [DllImport("vizapont.dll", EntryPoint = "_VE_DetruireVue", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_DetruireVue(Int32 ptrVue);

        [DllImport("vizapont.dll", EntryPoint = "_VE_DialogCatalogueOuvertures", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_DialogCatalogueOuvertures();

        [DllImport("vizapont.dll", EntryPoint = "_VE_DialogDescriptions", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_DialogDescriptions();

        [DllImport("vizapont.dll", EntryPoint = "_VE_DialogNomsPiecesNiveaux", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_DialogNomsPiecesNiveaux();

        [DllImport("vizapont.dll", EntryPoint = "_VE_Dimensionner", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_Dimensionner(Int32 ptrVue, Int32 liDx, Int32 liDy, [MarshalAs(UnmanagedType.I1)] bool bOnResize);

        [DllImport("vizapont.dll", EntryPoint = "_VE_ElementSelectionne", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern Int16 _VE_ElementSelectionne(Int32 ptrVue);

        [DllImport("vizapont.dll", EntryPoint = "_VE_EnregistrerVue", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_EnregistrerVue(Int32 ptrVue);

        /// <summary>
        /// Returns an Int32 rather than a bool, so the result can carry more than a yes or no. liX
        /// and liY are the same 32-bit integer coordinates the mouse calls take.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_EstSurPointChaud", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern Int32 _VE_EstSurPointChaud(Int32 ptrVue, Int32 liX, Int32 liY);

        /// <summary>
        /// The mouse mode is read here and written by _VE_SetModeSouris. Both calls use Int16 and
        /// neither takes a view handle.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_GetModeSouris", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern Int16 _VE_GetModeSouris();

        [DllImport("vizapont.dll", EntryPoint = "_VE_GetSelectionAlign", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern Int32 _VE_GetSelectionAlign(Int32 ptrVue);

        [DllImport("vizapont.dll", EntryPoint = "_VE_GetSelectionBold", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_GetSelectionBold(Int32 ptrVue);

        /// <summary>
        /// Read and write of the colour both use UInt32, so a value read here can go to
        /// _VE_SetSelectionColor unchanged. With Int32 on one side, a value with the top bit set
        /// would need an unchecked cast.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_GetSelectionColor", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern UInt32 _VE_GetSelectionColor(Int32 ptrVue);

        [DllImport("vizapont.dll", EntryPoint = "_VE_GetSelectionItalic", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_GetSelectionItalic(Int32 ptrVue);

        [DllImport("vizapont.dll", EntryPoint = "_VE_GetSelectionRemplissage", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern Int32 _VE_GetSelectionRemplissage(Int32 ptrVue);

        [DllImport("vizapont.dll", EntryPoint = "_VE_GetSelectionStyleLine", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern Int32 _VE_GetSelectionStyleLine(Int32 ptrVue);

        /// <summary>
        /// A double return is blittable and needs no MarshalAs. Its setter,
        /// _VE_SetSelectionTextHeight, passes the height by value in the same way.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_GetSelectionTextHeight", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern double _VE_GetSelectionTextHeight(Int32 ptrVue);

        [DllImport("vizapont.dll", EntryPoint = "_VE_GetSelectionThicknessLine", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern Int32 _VE_GetSelectionThicknessLine(Int32 ptrVue);

        /// <summary>
        /// The two Inverse calls flip bold or italic without taking a target value. To reach a
        /// known state, read _VE_GetSelectionBold or _VE_GetSelectionItalic first and invert only
        /// when it differs.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_InverseSelectionBold", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_InverseSelectionBold(Int32 ptrVue);

        [DllImport("vizapont.dll", EntryPoint = "_VE_InverseSelectionItalic", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_InverseSelectionItalic(Int32 ptrVue);

        /// <summary>
        /// Takes one Int16 and no view handle. _VE_MAJVue instead acts through a single handle and
        /// a one-byte flag.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_MAJToutesVues", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_MAJToutesVues(Int16 siMAJ);

        [DllImport("vizapont.dll", EntryPoint = "_VE_MAJVue", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_MAJVue(Int32 ptrVue, [MarshalAs(UnmanagedType.I1)] bool bNoSelection);

        [DllImport("vizapont.dll", EntryPoint = "_VE_ModeA3EstActif", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_ModeA3EstActif(Int32 ptrVue);

        [DllImport("vizapont.dll", EntryPoint = "_VE_ModeModifGraphiqueCourant", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern Int16 _VE_ModeModifGraphiqueCourant(Int32 ptrVue);

        [DllImport("vizapont.dll", EntryPoint = "_VE_ModePaysageEstActif", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_ModePaysageEstActif(Int32 ptrVue);

        [DllImport("vizapont.dll", EntryPoint = "_VE_ModeTransformationCourant", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern Int16 _VE_ModeTransformationCourant(Int32 ptrVue);

        /// <summary>
        /// The move, wheel, key and button calls each return a one-byte bool and take integer
        /// coordinates. _VE_RouletteSouris puts the wheel delta before the position, so its
        /// argument order is delta, x, y.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_MouvementSouris", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_MouvementSouris(Int32 ptrVue, Int32 liX, Int32 liY);

        [DllImport("vizapont.dll", EntryPoint = "_VE_PrevisulaliserLesDonnees", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_PrevisulaliserLesDonnees([MarshalAs(UnmanagedType.I1)] bool bDonneesProjet);

        [DllImport("vizapont.dll", EntryPoint = "_VE_RouletteSouris", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_RouletteSouris(Int32 ptrVue, Int32 liDelta, Int32 liX, Int32 liY);

        [DllImport("vizapont.dll", EntryPoint = "_VE_SetModeSouris", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_SetModeSouris(Int16 siMode);

        [DllImport("vizapont.dll", EntryPoint = "_VE_SetSelectionAlign", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_SetSelectionAlign(Int32 ptrVue, Int32 iPos);

        [DllImport("vizapont.dll", EntryPoint = "_VE_SetSelectionColor", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_SetSelectionColor(Int32 ptrVue, UInt32 uiColor);

        /// <summary>
        /// The setter takes both dimensions as doubles by value. _VE_GetSelectionGraphiqueDim
        /// returns them through ref doubles.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_SetSelectionGraphiqueDim", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_SetSelectionGraphiqueDim(Int32 ptrVue, double dDimX, double dDimY);

        [DllImport("vizapont.dll", EntryPoint = "_VE_SetSelectionRemplissage", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_SetSelectionRemplissage(Int32 ptrVue, Int32 iMode);

        [DllImport("vizapont.dll", EntryPoint = "_VE_SetSelectionStyleLine", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_SetSelectionStyleLine(Int32 ptrVue, Int32 iStyle);

        [DllImport("vizapont.dll", EntryPoint = "_VE_SetSelectionTextHeight", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_SetSelectionTextHeight(Int32 ptrVue, double dHeight);

        [DllImport("vizapont.dll", EntryPoint = "_VE_SetSelectionThicknessLine", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_SetSelectionThicknessLine(Int32 ptrVue, Int32 iThick);

        [DllImport("vizapont.dll", EntryPoint = "_VE_SupprimerSelection", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_SupprimerSelection(Int32 ptrVue);

        [DllImport("vizapont.dll", EntryPoint = "_VE_Symetrie", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_Symetrie(Int32 ptrVue, [MarshalAs(UnmanagedType.I1)] bool bSelonX);

        /// <summary>
        /// liChar travels as a 32-bit int and bDown as one byte. The same import serves both states
        /// of a key, depending on bDown.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_ToucheClavier", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_ToucheClavier(Int32 ptrVue, Int32 liChar, [MarshalAs(UnmanagedType.I1)] bool bDown);

        [DllImport("vizapont.dll", EntryPoint = "_VE_ToucheSouris", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_ToucheSouris(Int32 ptrVue, [MarshalAs(UnmanagedType.I1)] bool bGauche, Int16 siEnumMouseButton, Int32 liX, Int32 liY);

        [DllImport("vizapont.dll", EntryPoint = "_VE_TrameMagnetiqueEstActive", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_TrameMagnetiqueEstActive();

        [DllImport("vizapont.dll", EntryPoint = "_VE_VueEstModifiee", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_VueEstModifiee(Int32 ptrVue);

        [DllImport("vizapont.dll", EntryPoint = "_VE_ZoomTout", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_ZoomTout(Int32 ptrVue);

        /// <summary>
        /// The marshaller turns cbGeneric into a native function pointer but does not keep the
        /// delegate alive after this call returns. The caller must hold a reference for as long as
        /// the engine may call back. Otherwise the garbage collector can reclaim the delegate, and
        /// a later callback would crash the process.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_SetInitialisation", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_SetInitialisation(Int32 hwndAppli, VizEditPont.CallBackDelegateShortAndString cbGeneric);

        /// <summary>
        /// strFichier is passed as an ANSI copy made for the call and freed when it returns, so
        /// characters outside the system code page do not reach the engine intact. The Int32 result
        /// has the type the view calls take as ptrVue.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_NouvelleVue", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern Int32 _VE_NouvelleVue([MarshalAs(UnmanagedType.I1)] bool bCartouche, Int32 hwnd, string strFichier);

        /// <summary>
        /// Integer coordinates go in by value, and the converted values come back through the two
        /// ref doubles. Because ref also sends the caller's current values in, C# requires both to
        /// be assigned before the call.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_ConvertCoodinates", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_ConvertCoodinates(Int32 ptrVue, Int32 liX, Int32 liY, ref double dX, ref double dY);

        /// <summary>
        /// The result is declared IntPtr, not string. With a string return, the marshaller would
        /// free the pointer with CoTaskMemFree after copying it, releasing memory that belongs to
        /// the engine. The same reason applies to each IntPtr-returning call below.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_TexteModifGraphiqueCourant", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _VE_TexteModifGraphiqueCourant(Int32 ptrVue);

        [DllImport("vizapont.dll", EntryPoint = "_VE_GetSelectionFont", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _VE_GetSelectionFont(Int32 ptrVue);

        /// <summary>
        /// The font name here, and the text at _VE_SetSelectionText, are temporary ANSI copies
        /// freed when the call returns. The engine sees those pointers only during the call.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_SetSelectionFont", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_SetSelectionFont(Int32 ptrVue, string strFont);

        [DllImport("vizapont.dll", EntryPoint = "_VE_GetSelectionText", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _VE_GetSelectionText(Int32 ptrVue);

        [DllImport("vizapont.dll", EntryPoint = "_VE_SetSelectionText", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_SetSelectionText(Int32 ptrVue, string strTexte);

        [DllImport("vizapont.dll", EntryPoint = "_VE_GetSelectionGraphiqueDim", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_GetSelectionGraphiqueDim(Int32 ptrVue, ref double dDimX, ref double dDimY);

        [DllImport("vizapont.dll", EntryPoint = "_VE_GetSelectionTexteParam", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _VE_GetSelectionTexteParam(Int32 ptrVue);

        /// <summary>
        /// Each string array becomes a native array of ANSI char* built for the call and freed
        /// after it. The engine sees only the pointer, so iNbChamps and iNbValeurs must not exceed
        /// the lengths of tabChamps and tabValeurs, or it reads past the arrays. Example: three
        /// fields and three values go as (champs, 3, valeurs, 3).
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_ChangeSelectionTexteParam", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_ChangeSelectionTexteParam(Int32 ptrVue, Int32 liX, Int32 liY, string[] tabChamps, Int32 iNbChamps, string[] tabValeurs, Int32 iNbValeurs, [MarshalAs(UnmanagedType.I1)] bool bAvecOuvertures, [MarshalAs(UnmanagedType.I1)] bool bAvecPoteaux);

        /// <summary>
        /// The catalogue calls address entries by names alone and each returns a one-byte bool. The
        /// argument order differs from call to call: _VE_ChangeNomCategorie puts the symbol last,
        /// while _VE_ChangeNomSymbole puts the category first.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_ChangeNomCategorie", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_ChangeNomCategorie(string strAncienne, string strNouvelle, string strSymbole);

        [DllImport("vizapont.dll", EntryPoint = "_VE_ChangeNomSymbole", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_ChangeNomSymbole(string strCategorie, string strAncien, string strNouveau);

        [DllImport("vizapont.dll", EntryPoint = "_VE_ChangeNomModeImplantation", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_ChangeNomModeImplantation(string strCategorie, string strSymbole, string strAncien, string strNouveau);

        [DllImport("vizapont.dll", EntryPoint = "_VE_NouveauEquipement", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_NouveauEquipement(string strCategorie, string strSymbole);

        [DllImport("vizapont.dll", EntryPoint = "_VE_NouveauModeImplantation", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_NouveauModeImplantation(string strCategorie, string strSymbole, string strMode);

        [DllImport("vizapont.dll", EntryPoint = "_VE_ModifierModeImplantation", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_ModifierModeImplantation(string strCategorie, string strSymbole, string strMode);

        [DllImport("vizapont.dll", EntryPoint = "_VE_SupprimerModeImplantation", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_SupprimerModeImplantation(string strCategorie, string strSymbole, string strMode);

        [DllImport("vizapont.dll", EntryPoint = "_VE_SupprimerSymbole", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_SupprimerSymbole(string strCategorie, string strSymbole);

        /// <summary>
        /// Every data-group call in this block takes bDonneesProjet first. strGroupe and
        /// strPremiereDonnee are output buffers: the marshaller allocates native buffers from each
        /// StringBuilder's capacity, lets the engine write, then copies the text back.
        /// iTailleBuffers tells the engine their size, so each StringBuilder needs at least that
        /// capacity, for example new StringBuilder(256) passed with 256.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_NouvelleGroupeDonnees", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_NouvelleGroupeDonnees([MarshalAs(UnmanagedType.I1)] bool bDonneesProjet, string[] tabNoms, Int32 iNbNoms, StringBuilder strGroupe, StringBuilder strPremiereDonnee, Int32 iTailleBuffers);

        /// <summary>
        /// tabNoms and iNbNoms follow the same count rule as _VE_ChangeSelectionTexteParam. The
        /// group names and the following-entry name are ANSI copies valid only during the call.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_NouvelleDonneesDepuisGroupe", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _VE_NouvelleDonneesDepuisGroupe([MarshalAs(UnmanagedType.I1)] bool bDonneesProjet, string strGroupe, string[] tabNoms, Int32 iNbNoms, string strGroupeSuivant, string strDonneeSuivante);

        [DllImport("vizapont.dll", EntryPoint = "_VE_NouvelleDonneesDepuisRoot", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _VE_NouvelleDonneesDepuisRoot([MarshalAs(UnmanagedType.I1)] bool bDonneesProjet, string[] tabNoms, Int32 iNbNoms);

        /// <summary>
        /// iNbDonnees must not exceed the length of tabDonnees, for the same reason as the other
        /// array-and-count pairs.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_RenommeGroupeDonnees", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_RenommeGroupeDonnees([MarshalAs(UnmanagedType.I1)] bool bDonneesProjet, string strAncien, string strNouveau, string[] tabDonnees, Int32 iNbDonnees);

        /// <summary>
        /// bVersLeBas selects the direction of the shift and is sent as one byte, like
        /// bDonneesProjet.
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_DecalerDonnees", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_DecalerDonnees([MarshalAs(UnmanagedType.I1)] bool bDonneesProjet, string strDonnee, string strGroupe, [MarshalAs(UnmanagedType.I1)] bool bVersLeBas);

        [DllImport("vizapont.dll", EntryPoint = "_VE_ModifierDonnees", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _VE_ModifierDonnees([MarshalAs(UnmanagedType.I1)] bool bDonneesProjet, string strDonnee, string strGroupe);

        [DllImport("vizapont.dll", EntryPoint = "_VE_SupprimerDonnees", ExactSpelling = true, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool _VE_SupprimerDonnees([MarshalAs(UnmanagedType.I1)] bool bDonneesProjet, string strDonnee, string strGroupe);

        [DllImport("vizapont.dll", EntryPoint = "_VE_NouveauModele_AvecExcelLocal", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr _VE_NouveauModele_AvecExcelLocal(string strFichier);

        /// <summary>
        /// Two independent array-and-count pairs follow the file name, and each count must match
        /// its own array, for example (generales, generales.Length, projet, projet.Length).
        /// </summary>
        [DllImport("vizapont.dll", EntryPoint = "_VE_OuvrirModele_AvecExcelLocal", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern void _VE_OuvrirModele_AvecExcelLocal(string strFichier, string[] tabDonneesGenerales, Int32 iNbGenerales, string[] tabDonneesProjet, Int32 iNbProjet);
    }
}
