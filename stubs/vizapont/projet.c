/* Stand-in for vizapont.dll: licence answers, initialisation and callbacks, the project (new,
 * open, save, close), the item tree and the names and lists of the building model. */
#include "vizapont.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <dirent.h>
#include <unistd.h>

int  g_racine;
int  g_modifie;
char g_fichier[1024];
char g_repertoire[1024];
int (*g_cbCourant)(short);
void (*g_cbCommande)(bool);
void (*g_cbProprietes)(void);
int (*g_cbProgress)(short);
static char s_description[1024];
static const char *s_licence = "Version d'évaluation : aucune licence";

/* ---- Licence: nothing passes it. */
EXPORT bool _EstVersionComplete(void) { return false; }
EXPORT bool _EstEvaluation(void) { return true; }
EXPORT bool _VerifierMemoire(void) { return true; }
EXPORT bool _GetClient(char *strModule, int iTailleModule, char *strCode, int iTailleCode, char *strSerie, int iTailleSerie)
{
	copier_chaine(strModule, iTailleModule, ""); copier_chaine(strCode, iTailleCode, ""); copier_chaine(strSerie, iTailleSerie, "");
	return false;
}
/* 3: no licence (the caller shows it in red). */
EXPORT int _GestionProtect(char *strMessage, int iTailleMessage) { copier_chaine(strMessage, iTailleMessage, s_licence); return 3; }

/* ---- Initialisation and callbacks */
static void repertoire_de(const char *fichier, char *rep, int taille)
{
	copier_chaine(rep, taille, fichier);
	char *a = strrchr(rep, '/'), *b = strrchr(rep, '\\');
	char *fin = a > b ? a : b;
	if (fin) fin[1] = 0; else rep[0] = 0;
}

EXPORT void _SetInitialisation(int handle, short siLangue, const char *strFichierIni, const char *strVersion, void *cbGeneric)
{
	set_opt("LANGUE", siLangue);
	set_opt_s("VERSION", strVersion);
	repertoire_de(strFichierIni ? strFichierIni : "", g_repertoire, sizeof g_repertoire);
	g_cbCourant = (int (*)(short))cbGeneric;
}
EXPORT int _InitDelegateProprietesObjet(void *cbProprietesObjet, char *strTexte, int iTailleTexte)
{
	g_cbProprietes = (void (*)(void))cbProprietesObjet;
	return _GestionProtect(strTexte, iTailleTexte);
}
EXPORT void _FinChargementAppli(void) {}
EXPORT void _Terminer(void) { g_cbCourant = NULL; g_cbCommande = NULL; g_cbProprietes = NULL; g_cbProgress = NULL; }
/* The open project's data folder, beside its .rel, without a trailing separator ("" with none open). */
EXPORT const char *_RepertoireDonnees(void) { return chaine(g_donnees); }

/* ---- Project */
static void fermer(void)
{
	vider_modele(1);
	g_racine = 0; g_fichier[0] = 0; g_donnees[0] = 0; s_description[0] = 0; g_modifie = 0;
}

static const char *nom_de_fichier(const char *fichier, char *nom, int taille)
{
	const char *a = strrchr(fichier, '/'), *b = strrchr(fichier, '\\');
	const char *debut = a > b ? a + 1 : b ? b + 1 : fichier;
	copier_chaine(nom, taille, debut);
	char *point = strrchr(nom, '.');
	if (point) *point = 0;
	return nom;
}

EXPORT short _NouveauProjet(const char *strFichier, const char *strDescription, const char *strNiveau, const char *strBatiment, const char *strSite)
{
	char nom[256];
	fermer();
	g_racine = item_nouveau(T_PROJET, 0, nom_de_fichier(strFichier, nom, sizeof nom));
	int site = item_nouveau(T_SITE, g_racine, strSite);
	int bat = item_nouveau(T_BATIMENT, site, strBatiment);
	item_nouveau(T_NIVEAU, bat, strNiveau);
	copier_chaine(s_description, sizeof s_description, strDescription);
	set_s(g_racine, "DESCRIPTION", strDescription);
	copier_chaine(g_fichier, sizeof g_fichier, strFichier);
	short erreur = rel_enregistrer(g_fichier);
	g_modifie = 0;
	return erreur;
}

EXPORT short _OuvrirProjet(const char *strFichier)
{
	char rel[1024];
	chemin_local(rel, sizeof rel, strFichier);
	FILE *f = fopen(rel, "r");
	if (!f) return 5;
	fclose(f);
	fermer();
	short erreur = rel_lire(strFichier, 0);
	if (erreur) return erreur;
	g_racine = desc_suivant(0, T_PROJET, 0);
	if (!g_racine) { fermer(); return 5; }
	char nom[256];
	item_renommer(g_racine, nom_de_fichier(strFichier, nom, sizeof nom));   /* named after its file, as a new or saved-as project is (a renamed one too) */
	copier_chaine(g_fichier, sizeof g_fichier, strFichier);
	copier_chaine(s_description, sizeof s_description, ps(g_racine, "DESCRIPTION", ""));
	g_modifie = 0;
	return 0;
}

/* Saves at strFichier, or where the project was opened when it is null. */
EXPORT short _EnregistrerProjet(const char *strFichier)
{
	if (!g_racine) return 6;
	if (strFichier && *strFichier) {
		char nom[256];
		copier_chaine(g_fichier, sizeof g_fichier, strFichier);
		item_renommer(g_racine, nom_de_fichier(strFichier, nom, sizeof nom));
	}
	if (!g_fichier[0]) return 6;
	short erreur = rel_enregistrer(g_fichier);
	if (!erreur) g_modifie = 0;
	return erreur;
}

EXPORT short _FermerProjet(bool bSansSauver)
{
	if (g_racine && !bSansSauver && g_modifie && g_fichier[0]) {
		short erreur = rel_enregistrer(g_fichier);
		if (erreur) return erreur;
	}
	fermer();
	return 0;
}

/* Item 0: under the project. */
EXPORT short _CompleterLeProjet(int dataItem, const char *strFichier)
{
	if (!dataItem) dataItem = g_racine;
	if (!item(dataItem)) return 5;
	return rel_lire(strFichier, dataItem);
}
EXPORT short _SupprimerProjet(const char *strFichier) { return rel_supprimer(strFichier); }
EXPORT short _RenommerProjet(const char *strFichier, const char *strNouveauNom)
{
	char nouveau[1024], rep[1024], ancien[1024];
	chemin_local(ancien, sizeof ancien, strFichier);
	repertoire_de(ancien, rep, sizeof rep);
	snprintf(nouveau, sizeof nouveau, "%s%s%s", rep, strNouveauNom, strrchr(strNouveauNom, '.') ? "" : ".rel");
	/* as on Windows, an existing project is not replaced */
	if (access(nouveau, F_OK) == 0 || rename(ancien, nouveau) != 0) return 6;
	if (strcmp(strFichier, g_fichier) == 0) copier_chaine(g_fichier, sizeof g_fichier, nouveau);
	return rel_renommer(nouveau);
}
EXPORT bool _ProjetEstOuvert(void) { return g_racine != 0; }
EXPORT void _ProjetModifie(bool bModif) { g_modifie = bModif; }
EXPORT bool _ProjetEstModifie(void) { return g_racine && g_modifie; }
EXPORT bool _AncienFormatProjet(void) { return false; }
EXPORT short _TypeProjet(void) { return g_racine ? T_SITE : T_NOTHING; } /* the kind of project: a site, with its buildings and levels */
EXPORT const char *_NomFichier(void) { return chaine(g_fichier); }
EXPORT const char *_NomProjet(void) { return chaine(item(g_racine) ? item(g_racine)->nom : ""); }
EXPORT const char *_GetDescriptionProjet(void) { return chaine(s_description); }
EXPORT void _SetDescriptionProjet(const char *strDescription)
{
	copier_chaine(s_description, sizeof s_description, strDescription);
	set_s(g_racine, "DESCRIPTION", strDescription);
}

static const char *s_epaisseurs[9] = { "EP_MUR_EXT_ISOLE", "EP_MUR_EXT_NON_ISOLE", "EP_MUR_INT_PORTEUR", "EP_CLOISON_ISOLEE",
	"EP_CLOISON_PHONIQUE", "EP_CLOISON_SIMPLE", "EP_DALLE", "EP_CADRE_PORTE", "EP_CADRE_FENETRE" };
static const double s_epDefaut[9] = { 0.30, 0.20, 0.20, 0.10, 0.10, 0.07, 0.20, 0.05, 0.05 };
EXPORT bool _SetEpaisseurMurDuProjet(double d0, double d1, double d2, double d3, double d4, double d5, double d6, double d7, double d8)
{
	double d[9] = { d0, d1, d2, d3, d4, d5, d6, d7, d8 };
	if (!g_racine) return false;
	for (int i = 0; i < 9; i++) set_d(g_racine, s_epaisseurs[i], d[i]);
	return true;
}
EXPORT void _GetEpaisseurMurDuProjet(double *d0, double *d1, double *d2, double *d3, double *d4, double *d5, double *d6, double *d7, double *d8)
{
	double *d[9] = { d0, d1, d2, d3, d4, d5, d6, d7, d8 };
	for (int i = 0; i < 9; i++) *d[i] = pd(g_racine, s_epaisseurs[i], s_epDefaut[i]);
}

/* ---- Tree */
EXPORT void *_GetNoeudRoot(void) { return (void *)(long)g_racine; }
EXPORT short _GetTypeDataItem(int ptrDataItem) { return type_de(ptrDataItem); }
/* Rank of the item among the children of its parent of the same type, from 1. */
static int rang_data(int ptrDataItem)
{
	Item *p = item(ptrDataItem);
	int n = 0;
	if (!p) return 0;
	for (int f = fils_suivant(p->parent, p->type, 0); f; f = fils_suivant(p->parent, p->type, f)) { n++; if (f == ptrDataItem) break; }
	return n;
}
/* The project's own number for its tree items and canvases (Projet.xml, the converter's files),
 * the rank for the other kinds. */
EXPORT int _GetNumeroData(int ptrDataItem) { return numero_data(ptrDataItem) ? numero_data(ptrDataItem) : rang_data(ptrDataItem); }
EXPORT void *_GetFilsNoeud(int dataItem)
{
	liste_debut();
	for (int f = fils_suivant(dataItem, T_ALL, 0); f; f = fils_suivant(dataItem, T_ALL, f))
		if (type_de(f) <= T_PIECE) liste_ajouter(f);
	return liste_fin();
}
/* The item itself when it is of that type, its ancestor of that type (a room's level) when it
 * has one, else its descendants of that type (all of them under no item). */
EXPORT void *_GetListeItems(short enumTypeItem, int dataItemPere)
{
	liste_debut();
	if (dataItemPere && type_de(dataItemPere) == enumTypeItem) { liste_ajouter(dataItemPere); return liste_fin(); }
	for (Item *p = item(dataItemPere); p; p = item(p->parent))
		if (type_de(p->parent) == enumTypeItem) { liste_ajouter(p->parent); return liste_fin(); }
	for (int f = desc_suivant(dataItemPere, enumTypeItem, 0); f; f = desc_suivant(dataItemPere, enumTypeItem, f))
		if (type_de(f) < T_INTERNE) liste_ajouter(f);
	return liste_fin();
}
/* The items of the same type under the same parent, the item itself only when asked. */
EXPORT void *_GetListeItemsFreres(int dataItem, bool bAvecItem)
{
	Item *p = item(dataItem);
	int parent = p ? p->parent : 0, type = p ? p->type : T_NOTHING;
	liste_debut();
	for (int f = p ? fils_suivant(parent, type, 0) : 0; f; f = fils_suivant(parent, type, f))
		if (f != dataItem || bAvecItem) liste_ajouter(f);
	return liste_fin();
}
EXPORT int _GetNombreItem(short siTypeObjet)
{
	int n = 0;
	for (int f = desc_suivant(g_racine, siTypeObjet, 0); f; f = desc_suivant(g_racine, siTypeObjet, f)) n += type_de(f) < T_INTERNE;
	return n;
}
EXPORT bool _SupprimerItem(int ptrData)
{
	if (!item(ptrData) || ptrData == g_racine) return false;
	item_supprimer(ptrData);
	return true;
}
/* A new child one level below its parent (site, building, level, room). */
EXPORT void *_AjouterElement(int dataItemPere, const char *strNom, short ePiecePredefinie, double dAngleDroit, double dHauteur)
{
	int type = type_de(dataItemPere);
	if (type < T_PROJET || type >= T_PIECE) return NULL;
	int id = item_nouveau(type + 1, dataItemPere, strNom);
	if (type + 1 == T_PIECE) {
		set_d(id, "FORME", ePiecePredefinie);
		set_d(id, "ANGLE_DROIT", dAngleDroit);
		if (dHauteur > 0) set_d(id, "HAUTEUR_PLAFOND", dHauteur);
	}
	return (void *)(long)id;
}
/* Copies an item and what it holds under a new parent. */
static int copier(int id, int parent)
{
	int copie = item_nouveau(item(id)->type, parent, item(id)->nom);
	Item *p = item(id);
	for (int k = 0; k < p->nProps; k++) {
		if (strcmp(p->props[k].cle, "NUMERO") == 0) continue;   /* the copy takes its own */
		set_d(copie, p->props[k].cle, p->props[k].d);
		if (p->props[k].s) set_s(copie, p->props[k].cle, p->props[k].s);
	}
	for (int k = 0; k < p->nPts; k++) pt_ajouter(copie, item(id)->pts[2 * k], item(id)->pts[2 * k + 1]);
	for (int f = fils_suivant(id, T_ALL, 0); f && f < copie; f = fils_suivant(id, T_ALL, f)) copier(f, copie);
	return copie;
}
EXPORT bool _RecopierItem(int ptrFils, int ptrPere, int ptrZoneOuAutre, int iAutre, short siAfter)
{
	(void)ptrZoneOuAutre; (void)iAutre; (void)siAfter;
	if (!item(ptrFils) || !item(ptrPere)) return false;
	copier(ptrFils, ptrPere);
	return true;
}

/* ---- Names */
EXPORT const char *_GetTexte(int dataItem) { return chaine(item(dataItem) ? item(dataItem)->nom : ""); }
EXPORT void _SetTexte(int dataItem, const char *strTexte) { item_renommer(dataItem, strTexte); }
EXPORT const char *_GetNomFacade(int facade) { return _GetTexte(facade); }
EXPORT void _SetNomFacade(int facade, const char *strNom) { item_renommer(facade, strNom); }
EXPORT const char *_GetNomCanevas(int canevas) { return _GetTexte(canevas); }
EXPORT void _SetNomCanevas(int canevas, const char *strNom) { item_renommer(canevas, strNom); }
EXPORT const char *_GetTexteZone(int zone) { return _GetTexte(zone); }
EXPORT const char *_GetTexteDecoupe(int decoupe) { return _GetTexte(decoupe); }
static bool renommer_unique(int id, int type, const char *nom)
{
	int autre = chercher_nom(-1, type, nom);
	if (!item(id) || !nom || !*nom || (autre && autre != id)) return false;
	item_renommer(id, nom);
	return true;
}
EXPORT bool _RenommerZone(int zone, const char *strNom) { return renommer_unique(zone, T_ZONE, strNom); }
EXPORT bool _RenommerDecoupe(int decoupe, const char *strNom) { return item(decoupe) && (item_renommer(decoupe, strNom), true); }
/* A grouping of surfaces: the source room keeps its target room in CIBLE (mesures.c). */
int piece_cible(int piece) { int c = (int)pd(piece, "CIBLE", 0); return type_de(c) == T_PIECE ? c : 0; }
EXPORT const char *_GetNomPieceCible(int dataPiece) { int c = piece_cible(dataPiece); return chaine(c ? item(c)->nom : ""); }
EXPORT bool _PieceEstCibleDunRegroupement(int ptrDataPiece)
{
	for (int p = desc_suivant(g_racine, T_PIECE, 0); p; p = desc_suivant(g_racine, T_PIECE, p))
		if (item(ptrDataPiece) && piece_cible(p) == ptrDataPiece) return true;
	return false;
}
EXPORT const char *_GetGoupePoint(int objPoint) { return chaine(ps(objPoint, "GROUPE", "")); }
EXPORT const char *_DonneMateriauPoutre(int objPoutre) { return chaine(ps(objPoutre, "MATERIAU", "")); }
EXPORT const char *_DonneNomCote1Liaison(int objLiaison) { return chaine(ps(objLiaison, "COTE1", "")); }
EXPORT const char *_DonneNomCote2Liaison(int objLiaison) { return chaine(ps(objLiaison, "COTE2", "")); }
EXPORT const char *_DonneNomObjet3D(int objet3D) { return _GetTexte(objet3D); }
EXPORT const char *_DonneTypeErreurPoutre(int objPoutre) { return chaine(ps(objPoutre, "ERREUR", "")); }
EXPORT const char *_DonneTypeObjet3D(int objet3D) { return chaine(ps(objet3D, "TYPE", "")); }
EXPORT const char *_GetTypeMur(int objMur) { return chaine(ps(objMur, "TYPE", "")); }
EXPORT const char *_GetTexteContrainte(int dataPiece, int objContrainte) { (void)dataPiece; return _GetTexte(objContrainte); }
EXPORT const char *_GetTexteLiaisonParoi(int dataPiece, int objLiaison) { (void)dataPiece; return _GetTexte(objLiaison); }

/* ---- Levels */
EXPORT int _GetNoEmpilementNiveau(int ptrDataItem) { return (int)pd(ptrDataItem, "EMPILEMENT", rang_data(ptrDataItem)); }
EXPORT void _SetNoEmpilementNiveau(int ptrDataItem, int liEmpilement) { set_d(ptrDataItem, "EMPILEMENT", liEmpilement); }
EXPORT double _GetAltitudeNiveau(int ptrDataItem) { return pd(ptrDataItem, "ALTITUDE", 0); }
EXPORT void _SetAltitudeNiveau(int ptrDataItem, double dAltitude) { set_d(ptrDataItem, "ALTITUDE", dAltitude); }
EXPORT double _GetHauteurPlafondDefautNiveau(int ptrDataNiveau) { return pd(ptrDataNiveau, "HAUTEUR_PLAFOND", 2.50); }
EXPORT void _SetHauteurPlafondDefautNiveau(int ptrDataNiveau, double dHauteur) { set_d(ptrDataNiveau, "HAUTEUR_PLAFOND", dHauteur); }
/* Stacks the levels of a building from z = 0 in the order of their stacking numbers, each on
 * the ones below; with no building (the program's other parents), those of each building and
 * site of the project. */
EXPORT void _InitAltitudeZ0DesNiveaux(int ptrDataItemBat)
{
	for (int b = desc_suivant(g_racine, T_ALL, 0); !ptrDataItemBat && b; b = desc_suivant(g_racine, T_ALL, b))
		if (type_de(b) == T_BATIMENT || type_de(b) == T_SITE) _InitAltitudeZ0DesNiveaux(b);
	for (int n = fils_suivant(ptrDataItemBat, T_NIVEAU, 0); n; n = fils_suivant(ptrDataItemBat, T_NIVEAU, n)) {
		double z = 0;
		for (int b = fils_suivant(ptrDataItemBat, T_NIVEAU, 0); b; b = fils_suivant(ptrDataItemBat, T_NIVEAU, b))
			if (_GetNoEmpilementNiveau(b) < _GetNoEmpilementNiveau(n)) z += _GetHauteurPlafondDefautNiveau(b) + pd(g_racine, "EP_DALLE", 0.20);
		set_d(n, "ALTITUDE", z);
	}
}
/* Moves a level one place up or down among its siblings by swapping their stacking numbers. */
EXPORT bool _ChangerPosition(int ptrDataNiveau, bool bMonter)
{
	Item *p = item(ptrDataNiveau);
	if (!p) return false;
	int no = _GetNoEmpilementNiveau(ptrDataNiveau), cible = no + (bMonter ? 1 : -1);
	for (int n = fils_suivant(p->parent, T_NIVEAU, 0); n; n = fils_suivant(p->parent, T_NIVEAU, n))
		if (n != ptrDataNiveau && _GetNoEmpilementNiveau(n) == cible) {
			_SetNoEmpilementNiveau(n, no); _SetNoEmpilementNiveau(ptrDataNiveau, cible);
			return true;
		}
	return false;
}

/* ---- Rooms */
static int piece_de(int id) { while (item(id) && type_de(id) != T_PIECE) id = item(id)->parent; return item(id) ? id : 0; }
static int niveau_de(int id) { while (item(id) && type_de(id) != T_NIVEAU) id = item(id)->parent; return item(id) ? id : 0; }
EXPORT double _GetHauteurPlafond(int ptrDataPiece)
{
	return a_prop(ptrDataPiece, "HAUTEUR_PLAFOND") ? pd(ptrDataPiece, "HAUTEUR_PLAFOND", 0) : _GetHauteurPlafondDefautNiveau(niveau_de(ptrDataPiece));
}
EXPORT void _SetHauteurPlafond(int ptrDataPiece, double dHauteur) { if (dHauteur >= 0) plafond_complexe_retirer(ptrDataPiece); set_d(ptrDataPiece, "HAUTEUR_PLAFOND", dHauteur); }
EXPORT bool _PlafondEstDefini(int ptrDataPiece) { return a_prop(ptrDataPiece, "HAUTEUR_PLAFOND"); }
EXPORT bool _PlafondComplexeEstDefini(int ptrDataPiece) { return pd(ptrDataPiece, "PLAFOND_COMPLEXE", 0) != 0; } /* set when the ceiling command is validated */
EXPORT double _GetNiveauBase(int ptrDataPiece) { return pd(ptrDataPiece, "NIVEAU_BASE", 0); }
EXPORT void _SetNiveauBase(int ptrDataPiece, double dNiveauBase) { set_d(ptrDataPiece, "NIVEAU_BASE", dNiveauBase); }
EXPORT bool _PieceAContourPrincipal(int ptrDataPiece) { return item(ptrDataPiece) && item(ptrDataPiece)->nPts >= 3; }
EXPORT bool _PieceAUnPointSeul(int ptrDataPiece) { return item(ptrDataPiece) && item(ptrDataPiece)->nPts == 1; }
EXPORT bool _PieceEstLieeAuNiveau(int ptrDataItemPiece) { return pd(ptrDataItemPiece, "NON_LIEE", 0) == 0; }
EXPORT bool _PieceEstMiseAEchelle(int ptrDataPiece) { return pd(ptrDataPiece, "NON_MISE_A_ECHELLE", 0) == 0; }
EXPORT bool _PieceResteNonCalcule(int ptrDataPiece) { return pd(ptrDataPiece, "NON_CALCULEE", 0) != 0; }
EXPORT bool _PieceAContraintesNonCalculees(int ptrDataPiece) { return _PieceResteNonCalcule(ptrDataPiece); }
EXPORT bool _PieceEstLieeAvecDautresPieces(int ptrDataPiece, bool b) { (void)b; return _PieceEstLieeAuNiveau(ptrDataPiece); }
EXPORT bool _PieceTousLesPtsEnAppareil3D(int ptrDataPiece) { return pd(ptrDataPiece, "APPAREIL_3D", 0) != 0; }
EXPORT bool _PointEstExterieurPiece(double dX, double dY, int ptrObjInfo) { return !point_dans_contour(ptrObjInfo, dX, dY); }
EXPORT void _NombrePiecesSpeciales(int dataItem, int *iNb, int *iNbNonLiees, int *iNbNonCalculees, int *iNbNonMiseAEchelle)
{
	*iNb = *iNbNonLiees = *iNbNonCalculees = *iNbNonMiseAEchelle = 0;
	for (int p = desc_suivant(dataItem, T_PIECE, 0); p; p = desc_suivant(dataItem, T_PIECE, p)) {
		(*iNb)++;
		*iNbNonLiees += !_PieceEstLieeAuNiveau(p);
		*iNbNonCalculees += _PieceResteNonCalcule(p);
		*iNbNonMiseAEchelle += !_PieceEstMiseAEchelle(p);
	}
}
EXPORT bool _ContourExiste(int dataNiveau) { return item(dataNiveau) && item(dataNiveau)->nPts >= 3; }
EXPORT bool _AuMoinsUnContourExiste(void)
{
	for (int n = desc_suivant(g_racine, T_NIVEAU, 0); n; n = desc_suivant(g_racine, T_NIVEAU, n)) if (_ContourExiste(n)) return true;
	return false;
}
EXPORT bool _MursDuNiveauExistent(int dataNiveau) { return desc_suivant(dataNiveau, T_MUR, 0) != 0; }
EXPORT bool _AuMoinsUnMurExiste(void) { return desc_suivant(g_racine, T_MUR, 0) != 0; }
EXPORT bool _DecoupesSontDefinies(int ptrDataPiece) { return fils_suivant(ptrDataPiece, T_DECOUPE, 0) != 0; }
EXPORT void *_GetDataPieceDuneDecoupe(int ptrDataDecoupe) { return (void *)(long)piece_de(ptrDataDecoupe); }
EXPORT void *_GetDecoupesPiece(int dataPiece, short siType)
{
	liste_debut();
	for (int d = fils_suivant(dataPiece, T_DECOUPE, 0); d; d = fils_suivant(dataPiece, T_DECOUPE, d))
		if (siType == T_ALL || pd(d, "TYPE", 0) == siType) liste_ajouter(d);
	return liste_fin();
}

/* ---- Zones: a named set of rooms and objects with a colour and hatching. */
EXPORT void *_GetLesZones(void)
{
	liste_debut();
	for (int z = desc_suivant(0, T_ZONE, 0); z; z = desc_suivant(0, T_ZONE, z)) liste_ajouter(z);
	return liste_fin();
}
EXPORT void *_GetZone(const char *strNom) { return (void *)(long)chercher_nom(-1, T_ZONE, strNom); }
EXPORT void *_SetUneZone(const char *strNom, const int *tabPieces, int iNbPieces, const int *tabObjets, int iNbObjets, unsigned uiCouleur, short eHachure)
{
	int z = chercher_nom(-1, T_ZONE, strNom);
	if (!z) z = item_nouveau(T_ZONE, g_racine, strNom);
	while (item(z)->nLiens) lien_retirer(z, item(z)->liens[0]);
	for (int i = 0; i < iNbPieces; i++) lien_ajouter(z, tabPieces[i]);
	for (int i = 0; i < iNbObjets; i++) lien_ajouter(z, tabObjets[i]);
	set_d(z, "COULEUR", uiCouleur);
	set_d(z, "HACHURE", eHachure);
	return (void *)(long)z;
}
EXPORT bool _SupprimerZone(int ptrDataZone) { if (type_de(ptrDataZone) != T_ZONE) return false; item_supprimer(ptrDataZone); return true; }
EXPORT void _SupprimerToutesZones(void) { for (int z = desc_suivant(0, T_ZONE, 0); z; z = desc_suivant(0, T_ZONE, z)) item_supprimer(z); }
EXPORT unsigned _GetCouleurZone(int ptrDataZone) { return (unsigned)pd(ptrDataZone, "COULEUR", 0xC0C0C0); }
EXPORT void _SetCouleurZone(int ptrDataZone, unsigned lrgbColor) { set_d(ptrDataZone, "COULEUR", lrgbColor); }
EXPORT short _GetHachureZone(int ptrDataZone) { return (short)pd(ptrDataZone, "HACHURE", 0); }
EXPORT void _SetHachureZone(int ptrDataZone, short siHachure) { set_d(ptrDataZone, "HACHURE", siHachure); }
static void *liens_de_type(int id, int type)
{
	liste_debut();
	Item *p = item(id);
	for (int i = 0; p && i < p->nLiens; i++) if (type == T_ALL || type_de(p->liens[i]) == type) liste_ajouter(p->liens[i]);
	return liste_fin();
}
static void *qui_lie(int type, int lien)
{
	liste_debut();
	for (int z = desc_suivant(0, type, 0); z; z = desc_suivant(0, type, z)) if (a_lien(z, lien)) liste_ajouter(z);
	return liste_fin();
}
EXPORT void *_GetPiecesZone(int zone) { return liens_de_type(zone, T_PIECE); }
EXPORT void *_GetDecoupesZone(int zone) { return liens_de_type(zone, T_DECOUPE); }
EXPORT void *_GetLesZonesPiece(int dataPiece) { return qui_lie(T_ZONE, dataPiece); }
EXPORT void *_GetLesZonesDecoupe(int decoupe) { return qui_lie(T_ZONE, decoupe); }

/* ---- Facades and canvases */
EXPORT void *_GetLesFacades(int dataBatiment)
{
	liste_debut();
	for (int f = desc_suivant(dataBatiment, T_FACADE, 0); f; f = desc_suivant(dataBatiment, T_FACADE, f)) liste_ajouter(f);
	return liste_fin();
}
EXPORT void *_CreerFacade(const char *strNom, int dataProprietaire)
{
	return (void *)(long)item_nouveau(T_FACADE, item(dataProprietaire) ? dataProprietaire : g_racine, strNom);
}
EXPORT void _SupprimerFacade(int ptrFacade) { if (type_de(ptrFacade) == T_FACADE) item_supprimer(ptrFacade); }
EXPORT void *_GetLesCanevas(void)
{
	liste_debut();
	for (int c = desc_suivant(0, T_CANEVAS, 0); c; c = desc_suivant(0, T_CANEVAS, c)) liste_ajouter(c);
	return liste_fin();
}
EXPORT void *_CreerCanevasParCopieContourExt(int ptrDataNiveau)
{
	Item *n = item(ptrDataNiveau);
	if (!n) return NULL;
	char nom[300];
	snprintf(nom, sizeof nom, "Canevas %s", n->nom);
	int c = item_nouveau(T_CANEVAS, ptrDataNiveau, nom);
	for (int k = 0; k < item(ptrDataNiveau)->nPts; k++) pt_ajouter(c, item(ptrDataNiveau)->pts[2 * k], item(ptrDataNiveau)->pts[2 * k + 1]);
	return (void *)(long)c;
}
EXPORT void _SupprimerCanevas(int ptrCanevas) { if (type_de(ptrCanevas) == T_CANEVAS) item_supprimer(ptrCanevas); }

/* ---- Excel templates: the workbooks of the Config folder beside the settings file, full paths. */
EXPORT const char *_GetListeModelesXls(void)
{
	char rep[1200], liste[32768] = "";
	snprintf(rep, sizeof rep, "%sConfig", g_repertoire);
	for (char *c = rep; *c; c++) if (*c == '\\') *c = '/';
	DIR *d = opendir(rep);
	struct dirent *e;
	while (d && (e = readdir(d))) {
		const char *ext = strrchr(e->d_name, '.');
		if (ext && strncasecmp(ext, ".xls", 4) == 0 && strlen(liste) + strlen(rep) + strlen(e->d_name) + 3 < sizeof liste) {
			if (*liste) strcat(liste, "\n");
			strcat(strcat(strcat(liste, rep), "/"), e->d_name);
		}
	}
	if (d) closedir(d);
	return chaine(liste);
}
