/* Stand-in for vizapont.dll: the options, the current command with its slots, the drawing
 * commands, the views (by window handle; nothing is drawn), the selection, labels and exports. */
#include "vizapont.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <math.h>

extern double _GetHauteurPlafond(int);

/* ---- Options: one table of values by name, kept for the session. */
static int s_options;
static int options(void) { if (!item(s_options)) s_options = item_nouveau(T_INTERNE + 99, 0, "options"); return s_options; }
double opt_d(const char *cle, double defaut) { return pd(options(), cle, defaut); }
void set_opt(const char *cle, double d) { set_d(options(), cle, d); }
const char *opt_s(const char *cle, const char *defaut) { return ps(options(), cle, defaut); }
void set_opt_s(const char *cle, const char *s) { set_s(options(), cle, s); }
static char *cle_n(const char *nom, int n) { static char t[64]; snprintf(t, sizeof t, "%s_%d", nom, n); return t; }

#define OPT_BOOL(get, set, cle, def) \
	EXPORT bool get(void) { return opt_d(cle, def) != 0; } \
	EXPORT void set(bool b) { set_opt(cle, b); }
#define OPT_DOUBLE(get, set, cle, def) \
	EXPORT double get(void) { return opt_d(cle, def); } \
	EXPORT void set(double d) { set_opt(cle, d); }
/* shown as a double flag by the callers */
#define OPT_VOIR(get, set, cle, def) \
	EXPORT double get(void) { return opt_d(cle, def); } \
	EXPORT void set(bool b) { set_opt(cle, b); }
OPT_BOOL(_GetAffichageNiveauCroissant, _SetAffichageNiveauCroissant, "NIVEAU_CROISSANT", 1)
OPT_BOOL(_GetCalculAuto, _SetCalculAuto, "CALCUL_AUTO", 1)
OPT_BOOL(_SelectionMultipleActivee, _ActiverSelectionMultiple, "SELECTION_MULTIPLE", 0)
OPT_DOUBLE(_GetHauteurLimite, _SetHauteurLimite, "HAUTEUR_LIMITE", 1.80)
OPT_DOUBLE(_GetLongueurAxeRepere, _SetLongueurAxeRepere, "AXE_REPERE", 1.0)
OPT_DOUBLE(_GetTaillePoints3D, _SetTaillePoints3D, "TAILLE_POINTS_3D", 0.05)
OPT_VOIR(_GetVoirNumeroDansVues, _SetVoirNumeroDansVues, "VOIR_NUMEROS", 0)
OPT_VOIR(_GetVoirLiaisonsOssature, _SetVoirLiaisonsOssature, "VOIR_LIAISONS", 0)
OPT_VOIR(_GetVoirOssatureSurSegSelect, _SetVoirOssatureSurSegSelect, "VOIR_OSSATURE", 0)
OPT_VOIR(_GetModeClick3D, _SetModeClick3D, "MODE_CLICK_3D", 0)
/* the one BOOL passed as four bytes */
EXPORT void _BloquerRotation(int bBloquer) { set_opt("ROTATION_BLOQUEE", bBloquer != 0); }
EXPORT bool _RotationEstBloquee(void) { return opt_d("ROTATION_BLOQUEE", 0) != 0; }
EXPORT bool _PrecisionEnMM(void) { return opt_d("PRECISION_MM", 0) != 0; }
EXPORT short _UniteCourante(short iType) { return (short)opt_d(cle_n("UNITE", iType), 0); }
EXPORT void _SetUnitesCourantes(short iUnitDist, short iUnitAngle, bool bPrecisionEnMM)
{
	/* enumTypeUnite: LONGUEUR 0, SURFACE 1, VOLUME 2, ANGLE 3; surfaces and volumes follow lengths */
	set_opt(cle_n("UNITE", 0), iUnitDist); set_opt(cle_n("UNITE", 1), iUnitDist); set_opt(cle_n("UNITE", 2), iUnitDist);
	set_opt(cle_n("UNITE", 3), iUnitAngle); set_opt("PRECISION_MM", bPrecisionEnMM);
}
EXPORT double _GetToleranceDistance(void) { return opt_d("TOL_DISTANCE", 0.02); }
EXPORT bool _GetToleranceDistanceEstPourcentage(void) { return opt_d("TOL_POURCENTAGE", 0) != 0; }
EXPORT bool _FixerToleranceDistance(double d, bool bPourcentage)
{
	if (d < 0) return false;
	set_opt("TOL_DISTANCE", d); set_opt("TOL_POURCENTAGE", bPourcentage);
	return true;
}
EXPORT double _GetToleranceAngle(void) { return opt_d("TOL_ANGLE", 1.0); }
EXPORT bool _FixerToleranceAngle(double d) { if (d < 0) return false; set_opt("TOL_ANGLE", d); return true; }
EXPORT int _GetEpaisseurTraitImpression(void) { return (int)opt_d("TRAIT_IMPRESSION", 1); }
EXPORT bool _SetEpaisseurTraitImpression(int iTrait) { if (iTrait <= 0) return false; set_opt("TRAIT_IMPRESSION", iTrait); return true; }
EXPORT void _SetOptionsCotation(bool a, bool b, bool c, double d) { set_opt("COT_OUV", a); set_opt("COT_CM", b); set_opt("COT_POUTRES", c); set_opt("COT_ECART", d); }
EXPORT void _GetOptionsCotation(int *a, int *b, int *c, double *d) { *a = opt_d("COT_OUV", 1) != 0; *b = opt_d("COT_CM", 0) != 0; *c = opt_d("COT_POUTRES", 0) != 0; *d = opt_d("COT_ECART", 0.10); }
EXPORT void _SetOptionsContraintes(bool a, bool b, bool c, int d) { set_opt("CTR_ECART", a); set_opt("CTR_POS", b); set_opt("CTR_ANGLE", c); set_opt("CTR_TAILLE", d); }
EXPORT void _GetOptionsContraintes(int *a, int *b, int *c, int *d) { *a = opt_d("CTR_ECART", 1) != 0; *b = opt_d("CTR_POS", 0) != 0; *c = opt_d("CTR_ANGLE", 0) != 0; *d = (int)opt_d("CTR_TAILLE", 1); }
EXPORT void _SetParametresLumieres3D(double a, double b, double c) { set_opt("LUM_AMB", a); set_opt("LUM_DIR", b); set_opt("LUM_SPEC", c); }
EXPORT void _GetParametresLumieres3D(double *a, double *b, double *c) { *a = opt_d("LUM_AMB", 0.3); *b = opt_d("LUM_DIR", 0.7); *c = opt_d("LUM_SPEC", 0.2); }
EXPORT short _GetTailleTexte(short siType) { return (short)opt_d(cle_n("TAILLE_TEXTE", siType), 10); }
EXPORT void _SetTailleTexte(short siType, short siTaille) { set_opt(cle_n("TAILLE_TEXTE", siType), siTaille); }
EXPORT void _SetFontName(short siType, const char *strFont) { set_opt_s(cle_n("FONTE", siType), strFont); }
EXPORT void _SetFondBlancTextes(bool a, bool b, bool c, bool d) { set_opt("FOND_NOMS", a); set_opt("FOND_CONTRAINTES", b); set_opt("FOND_OUV", c); set_opt("FOND_ELEV", d); }
EXPORT void _UpdateAfterOptions(bool bTalteNex, double dOld) { (void)bTalteNex; (void)dOld; }
EXPORT void _MAJOption3D(void) {}
EXPORT void _DialogueDonnees(bool a, int x, int y, bool b) { (void)a; (void)x; (void)y; (void)b; }
EXPORT short _GetNbDonnees(bool bGenerales) { return (short)opt_d(bGenerales ? "NB_DONNEES_GENERALES" : "NB_DONNEES_PROJET", 0); }
/* The engine's print settings dialog is not rebuilt: it answers accepted, with the settings as they are. */
EXPORT bool _DialogueParametresImpression(int x, int y) { (void)x; (void)y; return true; }
EXPORT bool _DialogueParametresCartouche(const char *s, int x, int y) { (void)s; (void)x; (void)y; return false; }
/* Colours (COLORREF) by object type; the defaults when asked, or when none was set. */
static unsigned couleur_defaut(short t) { return t == T_MUR ? 0x404040 : t == T_PIECE ? 0xF0F0F0 : t == T_POINT ? 0x0000FF : 0x000000; }
EXPORT unsigned _GetLaCouleur(short siType, bool bSansDefaut) { return bSansDefaut ? couleur_defaut(siType) : (unsigned)opt_d(cle_n("COULEUR", siType), couleur_defaut(siType)); }
EXPORT void _SetLaCouleur(short siType, unsigned uiColor) { set_opt(cle_n("COULEUR", siType), uiColor); }
/* The colour of objects themselves (COULEUR on the item, the first one's), else their type's. */
EXPORT unsigned _GetLaCouleurObjets(const int *tabObjets, int iNbObjets, short siType)
{
	for (int k = 0; k < iNbObjets; k++)
		if (item(tabObjets[k])) return (unsigned)pd(tabObjets[k], "COULEUR", _GetLaCouleur(siType, false));
	return _GetLaCouleur(siType, false);
}
EXPORT void _SetLaCouleurObjets(const int *tabObjets, int iNbObjets, short siType, unsigned uiColor)
{
	(void)siType;
	for (int k = 0; k < iNbObjets; k++)
		if (item(tabObjets[k])) set_d(tabObjets[k], "COULEUR", uiColor);
}
EXPORT int _GetHachuresFondContourExterieur(void) { return (int)opt_d("HACHURES_CONTOUR", 0); }
EXPORT void _SetHachuresFondContourExterieur(int h) { set_opt("HACHURES_CONTOUR", h); }
/* enumShowObjet bits */
EXPORT bool _EstVisible(unsigned uiType) { return ((unsigned)opt_d("CACHES", 0) & uiType) == 0; }
EXPORT void _RendreVisible(unsigned uiType, bool bVisible)
{
	unsigned caches = (unsigned)opt_d("CACHES", 0);
	set_opt("CACHES", bVisible ? (caches & ~uiType) : (caches | uiType));
}
EXPORT void _SetModeSouris(short siMode) { set_opt("MODE_SOURIS", siMode); }
EXPORT short _GetModeSouris(void) { return (short)opt_d("MODE_SOURIS", 0); }
/* Leica 3D station */
EXPORT void _InitPositionStation3D(void) { set_opt("STATION_X", 0); set_opt("STATION_Y", 0); set_opt("STATION_Z", 0); }
EXPORT void _SetNouvellePositionStation3D(double x, double y, double z) { set_opt("STATION_X", x); set_opt("STATION_Y", y); set_opt("STATION_Z", z); }
EXPORT void _GetPositionStation3D_Reelle(double *x, double *y, double *z) { *x = opt_d("STATION_X", 0); *y = opt_d("STATION_Y", 0); *z = opt_d("STATION_Z", 0); }
EXPORT void _GetPositionStation3D_Calculee(double *x, double *y, double *z, double *o) { _GetPositionStation3D_Reelle(x, y, z); *o = opt_d("STATION_ORIENTATION", 0); }

/* ---- The current command: its view, action and numbered int, double and string slots. */
#define NB_SLOTS 64
static struct {
	int vue, actif; unsigned commande, action;
	int i[NB_SLOTS]; double d[NB_SLOTS]; char *s[NB_SLOTS];
	int crees[256], nCrees;      /* items made by the command, for undo */
	int precedente; unsigned commandePrecedente;
} c;
enum { UNDO = 32774, AJOUTER = 32908, DESSIN_MURS = 32870, DESSIN_POINTS = 32872, DESSIN_EQUIPEMENTS = 32883,
	DESSIN_OUVERTURES_SIMPLES = 32857, MESURE_HAUTEUR = 32859 };
static void cb_commande(bool bClic) { if (g_cbCommande) g_cbCommande(bClic); }
/* the drawing commands (below, after the views) */
static void dessin_init(int ptrvalue);
static void dessin_action(unsigned a);
static void dessin_fin(int bValide);
static int dessin_etat(unsigned a);
static int mur_jusqua(int piece, double x2, double y2);
static int piece_autre(int k);
static const char *groupe_points(int k, int *n);
static void surface_equipement(int n);

EXPORT bool _InitialisationModifCallBack(int refVue, void *cb) { (void)refVue; g_cbCommande = (void (*)(bool))cb; return true; }
EXPORT bool _InitialisationCommande(int ptrDataVue, unsigned uiCommande, int ptrvalue)
{
	if (type_de(ptrDataVue) != T_VUE) return false;
	for (int k = 0; k < NB_SLOTS; k++) { free(c.s[k]); c.s[k] = NULL; c.i[k] = 0; c.d[k] = 0; }
	c.vue = ptrDataVue; c.actif = 1; c.commande = uiCommande; c.action = 0; c.nCrees = 0;
	c.i[0] = ptrvalue;
	/* the project as the command finds it, for its Annuler (the selection mode, AUCUNE 0, has none:
	 * the program ends it cancelled before saving) */
	if (uiCommande) cliche_prendre(); else cliche_rendre(0);
	dessin_init(ptrvalue);
	mesures_debut(uiCommande);
	/* the Leica 3D commands ask the application to get its 3D device ready (reason 2) */
	if ((uiCommande == 32030 || uiCommande == 32037 || uiCommande == 32927 || uiCommande == 32024) && g_cbCourant)
		g_cbCourant(2);
	cb_commande(false);
	return true;
}
EXPORT void *_GetVueCommande(void) { return c.actif ? (void *)(long)c.vue : NULL; }
EXPORT unsigned _GetActionCommande(void) { return c.actif ? c.action : 0; }
EXPORT bool _SortieAutoCommandeEnCours(void) { return false; }
EXPORT bool _EntreeMesureCommandeEnCours(void) { return c.actif && c.nCrees > 0; }
/* 0: not allowed; 1: allowed; 2: allowed and current. */
EXPORT short _ActionAutorisee(unsigned uiAction)
{
	if (!c.actif) return 0;
	short r = mesures_autorisee(c.commande, uiAction);
	if (r >= 0) return r;
	if (uiAction == UNDO) return c.nCrees > 0;
	int e = dessin_etat(uiAction);    /* -1: not allowed */
	return e < 0 ? 0 : e ? 2 : 1;
}

/* AJOUTER adds to the item of the command's view, from the slots (string slot 1: the name):
 * DESSIN_MURS a wall laid from the room's last outline point, double slot 1 the length, 2 the
 * direction in degrees; DESSIN_POINTS a point at slots 1 to 3 (string slot 2: its group);
 * DESSIN_OUVERTURES_SIMPLES an opening of width 1, height 2 and sill 3 (int slot 1: a door);
 * DESSIN_EQUIPEMENTS an equipment at 1, 2 of size 3 x 4; MESURE_HAUTEUR sets the ceiling at 1. */
static void executer(unsigned a)
{
	int data = vue_item(c.vue);
	if (a == UNDO) {
		if (c.nCrees) {
			int id = c.crees[--c.nCrees];
			Item *p = item(pd(id, "POINT_AJOUTE", 0) ? item(id)->parent : 0);
			int coupe = (int)pd(id, "COUPE", 0);
			if (p && p->nPts) p->nPts--;
			if (item(coupe)) { set_d(coupe, "X2", pd(id, "X2", 0)); set_d(coupe, "Y2", pd(id, "Y2", 0)); }
			item_supprimer(id);
		}
		return;
	}
	if (a != AJOUTER || c.nCrees >= 256) { dessin_action(a); return; }
	if (c.commande == DESSIN_MURS && type_de(data) == T_PIECE) {
		Item *p = item(data);
		if (!p->nPts) pt_ajouter(data, 0, 0);
		p = item(data);
		double x1 = p->pts[2 * p->nPts - 2], y1 = p->pts[2 * p->nPts - 1], r = c.d[2] * M_PI / 180;
		mur_jusqua(data, x1 + c.d[1] * cos(r), y1 + c.d[1] * sin(r));
	} else if (c.commande == DESSIN_POINTS && item(data)) {
		int pt = item_nouveau(T_POINT, data, c.s[1] ? c.s[1] : "");
		set_d(pt, "X", c.d[1]); set_d(pt, "Y", c.d[2]); set_d(pt, "Z", c.d[3]);
		if (c.s[2]) set_s(pt, "GROUPE", c.s[2]);
		c.crees[c.nCrees++] = pt;
	} else if (c.commande == DESSIN_OUVERTURES_SIMPLES && type_de(data) == T_PIECE) {
		int o = item_nouveau(T_OUVERTURE, data, c.s[1] ? c.s[1] : "");
		set_d(o, "LARGEUR", c.d[1]); set_d(o, "HAUTEUR", c.d[2]); set_d(o, "ALLEGE", c.d[3]); set_d(o, "PORTE", c.i[1] != 0);
		c.crees[c.nCrees++] = o;
	} else if (c.commande == DESSIN_EQUIPEMENTS && item(data)) {
		int e = item_nouveau(T_EQUIPEMENT, data, c.s[1] ? c.s[1] : "");
		set_d(e, "X", c.d[1]); set_d(e, "Y", c.d[2]); set_d(e, "EQUIPEMENT_TAILLE_X", c.d[3]); set_d(e, "EQUIPEMENT_TAILLE_Y", c.d[4]);
		c.crees[c.nCrees++] = e;
	} else if (c.commande == MESURE_HAUTEUR && type_de(data) == T_PIECE && c.d[1] > 0)
		set_d(data, "HAUTEUR_PLAFOND", c.d[1]);
	else
		dessin_action(a);
}
EXPORT bool _SetActionCommande(unsigned uiAction)
{
	if (!c.actif) return false;
	/* a point the 3D device measured (VALEUR_3D) is placed as a click, the current action stays */
	if (uiAction != 32031) c.action = uiAction;
	if (!mesures_action(c.commande, uiAction))
		executer(uiAction);
	cb_commande(false);
	return true;
}
EXPORT void _TerminerCommande(bool bValide)
{
	if (!c.actif) return;
	dessin_fin(bValide);
	mesures_fin(bValide);
	cliche_rendre(!bValide);      /* cancelled: the project as the command found it */
	c.precedente = c.vue; c.commandePrecedente = c.commande;
	c.actif = 0; c.nCrees = 0;
	g_cbCommande = NULL;
}
EXPORT void _TerminerCommandePrecedente(void) { c.precedente = 0; }
EXPORT double _GetDoubleCommande(int n) { return n >= 0 && n < NB_SLOTS ? c.d[n] : 0; }
EXPORT void _SetDoubleCommande(int n, double d)
{
	if (n >= 0 && n < NB_SLOTS) c.d[n] = d;
	/* the equipment's surfaces, which the panel writes after MODIFIER */
	if (c.commande == DESSIN_EQUIPEMENTS && c.action == 32033 /* MODIFIER */ && n >= 5 && n <= 7) surface_equipement(n);
}
EXPORT int _GetIntCommande(int n) { return n >= 0 && n < NB_SLOTS ? c.i[n] : 0; }
EXPORT void _SetIntCommande(int n, int v)
{
	if (n >= 0 && n < NB_SLOTS) c.i[n] = v;
	/* the wall link: the room chosen gives the handle of the room shown beside */
	if (c.commande == 32816 && n == 2) c.i[1] = piece_autre(v) ? piece_autre(v) : -1;
}
EXPORT const char *_GetStringCommande(int n) { return chaine(n >= 0 && n < NB_SLOTS && c.s[n] ? c.s[n] : ""); }
EXPORT void _SetStringCommande(int n, const char *s) { if (n >= 0 && n < NB_SLOTS) { free(c.s[n]); c.s[n] = strdup(s ? s : ""); } }
/* The command's shared lists (iTab): the rooms of the view's level (0), the canvases (1) and
 * the point groups (2). */
EXPORT const char *_GetTabStringCommande(int iTab, int iNum)
{
	int racine = iTab == 0 ? vue_item(c.vue) : 0, type = iTab == 0 ? T_PIECE : T_CANEVAS, k = 0;
	/* from a room: the other rooms of its level */
	if (iTab == 0 && type_de(racine) == T_PIECE) return chaine(item(piece_autre(iNum)) ? item(piece_autre(iNum))->nom : "");
	if (iTab == 2) return chaine(groupe_points(iNum, NULL));
	for (int f = desc_suivant(racine, type, 0); f; f = desc_suivant(racine, type, f))
		if (k++ == iNum) return chaine(item(f)->nom);
	return chaine("");
}
EXPORT const char *_GetTexteCommande(void)
{
	if (!c.actif) return chaine("");
	switch (c.commande) {
	case DESSIN_MURS: return chaine("Saisir la longueur et la direction du mur suivant");
	case DESSIN_POINTS: return chaine("Saisir les coordonnées du point");
	default: return chaine("Cliquer dans la vue ou saisir les valeurs");
	}
}

/* ---- Views: window handle, item shown, size and a zoom that fits the item. */
int vue_item(int vue) { return (int)pd(vue, "ITEM", 0); }
static int s_vueActive;
static void *nouvelle_vue(int hwnd, int data, int genre)
{
	int v = item_nouveau(T_VUE, 0, "");
	set_d(v, "HWND", hwnd); set_d(v, "ITEM", data); set_d(v, "GENRE", genre);
	set_d(v, "ECHELLE", 50);
	return (void *)(long)v;
}
EXPORT void *_NouvelleDataVue(int h, int data, bool b2D) { return nouvelle_vue(h, data, b2D ? 0 : 1); }
EXPORT void *_NouvelleZoneVue(int h, int zone) { return nouvelle_vue(h, zone, 2); }
EXPORT void *_NouvelleSansZoneVue(int h, int data) { return nouvelle_vue(h, data, 3); }
EXPORT void *_NouvelleParoiElevationVue(int h, int data, int seg) { void *v = nouvelle_vue(h, data, 4); set_d((int)(long)v, "SEGMENT", seg); return v; }
EXPORT void *_NouvelleCanevasVue(int h, int canevas) { return nouvelle_vue(h, canevas, 5); }
EXPORT void *_NouvelleFacadeVue(int h, int facade, bool b2D) { return nouvelle_vue(h, facade, b2D ? 6 : 7); }
EXPORT void _ChangerDataVue(int v, int data) { set_d(v, "ITEM", data); }
EXPORT void _ChangerZoneVue(int v, int zone) { set_d(v, "ITEM", zone); }
EXPORT void _ChangerSansZoneVue(int v, int data) { set_d(v, "ITEM", data); }
EXPORT void _ChangerCanevasVue(int v, int canevas) { set_d(v, "ITEM", canevas); }
EXPORT void _SelectionLimitee(int v, short siType) { set_d(v, "SELECTION_LIMITEE", siType); }
EXPORT void _ActiverVue(int v) { if (type_de(v) == T_VUE) s_vueActive = v; }
EXPORT void _DetruireVue(int v)
{
	if (type_de(v) != T_VUE) return;
	if (c.actif && c.vue == v) _TerminerCommande(false);
	if (s_vueActive == v) s_vueActive = 0;
	item_supprimer(v);
}
EXPORT void _Dessiner(int v) { (void)v; }
EXPORT void _MAJVue(int v, bool b) { (void)v; (void)b; }
EXPORT void _MAJToutesVues(short si) { (void)si; }
EXPORT void _VueFacade(int v) { set_d(v, "ORIENTATION", 1); }
EXPORT void _VueIso(int v) { set_d(v, "ORIENTATION", 2); }
EXPORT void _VueDessus(int v) { set_d(v, "ORIENTATION", 0); }
EXPORT void _VueSpecialeCommande(int v) { (void)v; }
EXPORT void _VueAvecPiecesLiees(int v, bool b) { set_d(v, "PIECES_LIEES", b); }
EXPORT bool _EstUneVueAvecPiecesLiees(int v) { return pd(v, "PIECES_LIEES", 0) != 0; }
EXPORT bool _Dimensionner(int v, int dx, int dy, bool bOnResize)
{
	(void)bOnResize;
	if (type_de(v) != T_VUE) return false;
	set_d(v, "DX", dx); set_d(v, "DY", dy);
	return true;
}
/* Screen to model: x = (px - OX) / ECHELLE, y = (OY - py) / ECHELLE (y up). */
static void vers_modele(int v, int px, int py, double *x, double *y)
{
	double e = pd(v, "ECHELLE", 50);
	*x = (px - pd(v, "OX", 0)) / e; *y = (pd(v, "OY", pd(v, "DY", 0)) - py) / e;
}
/* Fits the outlines of the rooms shown (or of the item itself) in the window. */
EXPORT bool _ZoomTout(int v)
{
	int data = vue_item(v), n = 0;
	double xmin = 1e300, ymin = 1e300, xmax = -1e300, ymax = -1e300;
	for (int p = data; p; p = desc_suivant(data, T_ALL, p)) {
		Item *q = item(p);
		for (int k = 0; q && k < q->nPts; k++, n++) {
			xmin = fmin(xmin, q->pts[2 * k]); xmax = fmax(xmax, q->pts[2 * k]);
			ymin = fmin(ymin, q->pts[2 * k + 1]); ymax = fmax(ymax, q->pts[2 * k + 1]);
		}
	}
	double dx = pd(v, "DX", 0), dy = pd(v, "DY", 0);
	if (!n || dx <= 0 || dy <= 0) return false;
	double e = fmin(dx / fmax(xmax - xmin, 1e-3), dy / fmax(ymax - ymin, 1e-3)) * 0.9;
	set_d(v, "ECHELLE", e);
	set_d(v, "OX", dx / 2 - e * (xmin + xmax) / 2); set_d(v, "OY", dy / 2 + e * (ymin + ymax) / 2);
	return true;
}
EXPORT bool _RouletteSouris(int v, int delta, int px, int py)
{
	double x, y, e = pd(v, "ECHELLE", 50) * (delta > 0 ? 1.25 : 0.8);
	vers_modele(v, px, py, &x, &y);
	set_d(v, "ECHELLE", e); set_d(v, "OX", px - x * e); set_d(v, "OY", py + y * e);
	return true;
}
EXPORT void *_GetDataPieceSousPosition(int v, int px, int py)
{
	double x, y;
	int data = vue_item(v);
	vers_modele(v, px, py, &x, &y);
	for (int p = type_de(data) == T_PIECE ? data : desc_suivant(data, T_PIECE, 0); p; p = desc_suivant(data, T_PIECE, p))
		if (point_dans_contour(p, x, y)) return (void *)(long)p;
	return NULL;
}
EXPORT int _GetNombrePiecesVisibles(int v)
{
	int data = vue_item(v), n = type_de(data) == T_PIECE;
	for (int p = desc_suivant(data, T_PIECE, 0); p; p = desc_suivant(data, T_PIECE, p)) n++;
	return n;
}
EXPORT bool _ToucheClavier(int v, int ch) { (void)v; (void)ch; return false; }
/* The button pressed in a view (enumMouseButton: DOWN 0, UP 1, UP_DOUBLE_CLICK 2, ANNULE_UP 3)
 * and where; a drag with it pressed pans the camera, and its release then places nothing. */
static struct { int appui, px, py, glisse; } s_souris;
/* 1 = camera, 2 = object, 0 = nothing moves (the mouse moved with no button pressed). */
EXPORT int _MouvementSouris(int v, int px, int py)
{
	if (!s_souris.appui || (px == s_souris.px && py == s_souris.py)) return 0;
	set_d(v, "OX", pd(v, "OX", 0) + px - s_souris.px); set_d(v, "OY", pd(v, "OY", pd(v, "DY", 0)) + py - s_souris.py);
	s_souris.px = px; s_souris.py = py; s_souris.glisse = 1;
	return 1;
}

/* ---- The drawing commands. A left click in the command's view, or a point measured with the 3D
 * device (double slots 10 to 12, action VALEUR_3D), places what the command draws, with the sizes
 * its panel put in the slots; the panels' fields reach the model through PLACE_EDIT1..12 and the
 * mode actions. When the command is cancelled the project goes back to how it found it (modele.c).
 *   DESSIN_MURS         walls point by point: the first click starts the room outline, each next
 *                       click lays a wall to it (as AJOUTER does from a length and a direction);
 *                       CHANGE_LONGUEUR gives the last wall the length of double slot 1
 *   CREER_PIECE_NIVEAU  the outline of the room given at the start (int slot 0); VALIDE_FERME(_INTERS)
 *                       lays its walls
 *   CONTOUR_EXT_MANU    the level's outer contour, point by point; CREER_FACADE the facade's outline
 *   CONTOUR_EXT_AUTO    the contour round the rooms (convex hull pushed out by the wall thickness,
 *                       double slot 1), drawn at the start and again on PLACE_EDIT1
 *   MODIFIER_CONTOUR    a click (the right one too) picks the point near it, else the side:
 *                       DEPLACER (a point picked, then click its new place), SUPPRIMER (the picked
 *                       point); ADD_POINT_LIGNE/ARC (the next click puts a point on the side picked,
 *                       else the nearest), CHANGE_EPAISSEUR then PLACE_EDIT1 (thickness, double slot
 *                       1), ORIENTER and ALIGNE_MUREXT act on the side picked (the thickness, else
 *                       the contour's)
 *   ADD_LIAISONS_PAROIS a click picks the wall; AJOUTER links it to the room chosen in the list of
 *                       the level's other rooms (int slot 2, from 0), thickness double slot 1,
 *                       PROLONGEMENT_PAROI or PAROI_MITOYENNE
 *   DESSIN_OUVERTURES_SIMPLES / _COMPLEXES  an opening on the nearest wall: width 1, height 2 and
 *                       sill 3 (simple; int slot 1 a door) or width 1, height 3, sill 4, frame 5,
 *                       hole width 7, height 13, sill 14, depth 16 (with reveal; PORTE / FENETRE)
 *   CHOIX_OUVERTURES    a click picks an opening of the room; on validation it opens onto the room
 *                       chosen (int slot 1, from 1; the names in string slots 1.., their count in
 *                       int slot 2) or onto the outside (OUV_SUR_CONTOUR_EXT), level gap double 1
 *   MODIFIER_OUVERTURE  a click picks an opening of the level; DEPLACER then a click slides it along
 *                       its wall; PLACE_EDIT1 sets its distance (double 1) from end A or B
 *   DESSIN_OUVERTURES_FACADE  two clicks on the facade: the opposite corners of an opening (its
 *                       left side X, its sill, width and height; PORTE / FENETRE, shape int slot 2)
 *   DESSIN_POINTS(_FACADE) a point (Z double slot 3, name string slot 1, group string slot 2);
 *                       POINT_NON_MESURABLE switches "not measured" (CALCULEE) for the next ones
 *   DESSIN_ANGLES / DESSIN_PARALLELES  two clicks pick two walls: a right-angle or parallel
 *                       constraint holding the angle or the distance measured between them
 *   DESSIN_POTEAUX      a post of shape int slot 1 (0 square of side 1, 1 rectangle 1 x 2, 2 round
 *                       of diameter 1); MODE_SUPP: a click removes the nearest post
 *   POUTRE              two clicks: a beam between them, height double slot 1
 *   OBJETS_3D           clicks lay the profile of an object named string slot 1; VALIDE_OUVERT or
 *                       VALIDE_FERME ends it (value: length, or area when closed)
 *   DESSIN_EQUIPEMENTS  the equipment of int slot 1 (names from Config/Equipements.xml in string
 *                       slots, their count in int slot 3) of the size of double slots 1 x 2; in
 *                       MODE_SUPP a click (the right one too) picks the nearest instead. On the last
 *                       one placed or picked: DimEquipement opens on its size (1, 2; scales of it in
 *                       ECHELLE) and surfaces (3 to 5), MODIFIER sets its size, then the surfaces
 *                       written (5 to 7) go onto it, DEPLACER then a click moves
 *                       it, INVERSER_SENS turns it round (SENS_INVERSE), SUPPRIMER deletes it
 *   MODIFIER_MURS       a click picks a wall (in ADD_POINT_LIGNE: cuts it in two there); double 1
 *                       shows and PLACE_EDIT1 sets its length or height after CHANGE_LONGUEUR or
 *                       CHANGE_HAUTEUR, else its thickness. */
enum {
	CMD_CREER_PIECE = 32906, CMD_CONTOUR_MANU = 32827, CMD_CONTOUR_AUTO = 32836, CMD_MODIF_CONTOUR = 32843,
	CMD_LIAISONS = 32816, CMD_OUV_COMPLEXES = 32917, CMD_CHOIX_OUV = 32894, CMD_MODIF_OUV = 32820,
	CMD_FACADE = 32925, CMD_OUV_FACADE = 32926, CMD_POINTS_FACADE = 32928, CMD_ANGLES = 32884, CMD_PARALLELES = 32907,
	CMD_POTEAUX = 32871, CMD_POUTRE = 32040, CMD_OBJETS_3D = 32038, CMD_MODIF_MURS = 32830,
	A_SUPPRIMER = 32856, A_VALIDE_FERME = 32877, A_VALIDE_FERME_INTERS = 32909, A_VALIDE_OUVERT = 32878,
	A_PORTE = 32890, A_FENETRE = 32891, A_EDIT1 = 32805, A_VALEUR_3D = 32031, A_FIXEA = 32823, A_FIXEB = 32822,
	A_DEPLACER = 32832, A_MODE_SUPP = 32814, A_MODE_CREATION = 32812, A_ADD_LIGNE = 32853, A_ADD_ARC = 32858,
	A_CHANGE_EP = 32828, A_CHANGE_LONG = 32911, A_CHANGE_HAUT = 32826, A_PROLONGEMENT = 32879, A_MITOYENNE = 32880,
	A_OUV_EXT = 32855, A_MODIFIER = 32033, A_TAILLE = 32862, A_ECHELLE = 32863, A_NON_MESURE = 32043,
	A_ORIENTER = 32866, A_ALIGNER = 32829, A_INVERSER = 32821,
	T_POINT_CONTOUR = T_INTERNE + 50      /* marks an outline point laid by the command, for undo */
};
static struct {
	int mode, porte, niveau, bascules, sel, depart, objet3D, cote; double x0, y0;
} s_d;

/* A mode stays current while field actions come and go; PORTE / FENETRE is its own state, so is
 * the level (MEME_NIVEAU by default). The panels' check boxes, NON_MESURE (bit 0), VOIR_PIECES_APPUI,
 * VOIR_CANEVAS_APPUI and LIGNE, switch on and off; their radio pairs, DIR_PERPEN / DIR_PARAL,
 * SUR_1 / SUR_2, PLAN / VOLUME, HORZ_VERT / MODE_VERT, the opening's fixed end MODIF_OUV_FIXEA /
 * FIXEB (bit 13) and the equipment's size mode TAILLE / ECHELLE, each keep the one chosen (bits 4 to 15). */
static const unsigned s_bascules[] = { A_NON_MESURE, 32852, 32018, 32888, 32892, 32893, 32839, 32840, 32019, 32039, 32874, 32902, A_FIXEA, A_FIXEB, A_TAILLE, A_ECHELLE };
static int bascule(unsigned a) { for (int k = 0; k < 16; k++) if (s_bascules[k] == a) return k; return -1; }
#define FIXE_B (s_d.bascules >> 13 & 1)
static int est_mode(unsigned a)
{
	static const unsigned modes[] = { 32812, 32803, 32813, 32814, A_DEPLACER, A_CHANGE_EP, A_CHANGE_LONG, A_CHANGE_HAUT,
		A_PROLONGEMENT, A_MITOYENNE, A_ADD_LIGNE, A_ADD_ARC, A_OUV_EXT, 32804 };
	for (unsigned k = 0; k < sizeof modes / sizeof *modes; k++) if (modes[k] == a) return 1;
	return 0;
}
static int dessin_etat(unsigned a)
{
	if (c.commande == CMD_MODIF_CONTOUR && a == A_DEPLACER && s_d.sel < 0) return -1;    /* no point picked */
	if (c.commande == DESSIN_EQUIPEMENTS && (a == A_DEPLACER || a == A_INVERSER)) return a == A_DEPLACER ? s_d.depart : pd(s_d.sel, "SENS_INVERSE", 0) != 0;
	if (bascule(a) >= 0) return s_d.bascules >> bascule(a) & 1;
	if (a >= 32895 && a <= 32897) return a == (s_d.niveau ? (unsigned)s_d.niveau : 32895);
	if (a == A_PORTE) return s_d.porte;
	if (a == A_FENETRE) return !s_d.porte;
	return s_d.mode && a == (unsigned)s_d.mode;
}
static void garder(int id) { if (id && c.nCrees < 256) c.crees[c.nCrees++] = id; }
static void point_contour(int id, double x, double y)
{
	pt_ajouter(id, x, y);
	int m = item_nouveau(T_POINT_CONTOUR, id, "");
	set_d(m, "POINT_AJOUTE", 1);
	garder(m);
}
double dist_seg(double x, double y, double x1, double y1, double x2, double y2, double *t)
{
	double dx = x2 - x1, dy = y2 - y1, l2 = dx * dx + dy * dy, u = l2 > 0 ? ((x - x1) * dx + (y - y1) * dy) / l2 : 0;
	u = u < 0 ? 0 : u > 1 ? 1 : u;
	if (t) *t = u;
	return hypot(x - x1 - u * dx, y - y1 - u * dy);
}
static double longueur_mur(int m) { return hypot(pd(m, "X2", 0) - pd(m, "X1", 0), pd(m, "Y2", 0) - pd(m, "Y1", 0)); }
/* How far an object is from (x, y): walls by their ends, an opening by its place on its wall, a
 * label with no place of its own by the middle of what it labels, the rest by X, Y or outline. */
static double distance_objet(int o, double x, double y)
{
	int q = type_de(o) == T_ETIQUETTE ? item(o)->parent : 0;
	if (a_prop(q, "X1") && !a_prop(o, "X")) return hypot(x - (pd(q, "X1", 0) + pd(q, "X2", 0)) / 2, y - (pd(q, "Y1", 0) + pd(q, "Y2", 0)) / 2);
	if (a_prop(o, "X1")) return dist_seg(x, y, pd(o, "X1", 0), pd(o, "Y1", 0), pd(o, "X2", 0), pd(o, "Y2", 0), NULL);
	if (a_prop(o, "X")) return hypot(x - pd(o, "X", 0), y - pd(o, "Y", 0));
	if (q) return distance_objet(q, x, y);
	if (type_de(o) == T_OUVERTURE) {
		int mur = (int)pd(o, "PAROI", 0); double l = longueur_mur(mur), t = l > 0 ? pd(o, "POSITION", 0) / l : 0;
		return hypot(x - (pd(mur, "X1", 0) + t * (pd(mur, "X2", 0) - pd(mur, "X1", 0))), y - (pd(mur, "Y1", 0) + t * (pd(mur, "Y2", 0) - pd(mur, "Y1", 0))));
	}
	Item *p = item(o); double sx = 0, sy = 0;
	for (int k = 0; k < p->nPts; k++) { sx += p->pts[2 * k]; sy += p->pts[2 * k + 1]; }
	return p->nPts ? hypot(x - sx / p->nPts, y - sy / p->nPts) : 1e300;
}
/* How far (x, y) is from what an object covers: an equipment's box around X, Y, a post's or a
 * 3D object's outline (0 inside when closed); the rest by distance_objet. */
static double distance_emprise(int o, double x, double y)
{
	Item *p = item(o); int ferme = type_de(o) == T_POTEAU || pd(o, "FERME", 0); double d = 1e300;
	if (type_de(o) == T_EQUIPEMENT)
		return hypot(fmax(fabs(x - pd(o, "X", 0)) - pd(o, "EQUIPEMENT_TAILLE_X", 1) / 2, 0), fmax(fabs(y - pd(o, "Y", 0)) - pd(o, "EQUIPEMENT_TAILLE_Y", 1) / 2, 0));
	if ((type_de(o) != T_POTEAU && type_de(o) != T_OBJET_3D) || p->nPts < 2) return distance_objet(o, x, y);
	if (ferme && point_dans_contour(o, x, y)) return 0;
	for (int k = 0, j; k < p->nPts - !ferme; k++)
		j = (k + 1) % p->nPts, d = fmin(d, dist_seg(x, y, p->pts[2 * k], p->pts[2 * k + 1], p->pts[2 * j], p->pts[2 * j + 1], NULL));
	return d;
}
/* The nearest object of a type under an item. */
static int plus_proche(int racine, int type, double x, double y)
{
	int best = 0; double dmin = 1e300;
	for (int o = desc_suivant(racine, type, 0); o; o = desc_suivant(racine, type, o)) {
		double d = distance_emprise(o, x, y);
		if (d < dmin) { dmin = d; best = o; }
	}
	return best;
}
/* A room's walls are SEGMENT, the outer contour's MUR: the nearest of either kind. */
static int est_mur(int id) { return type_de(id) == T_SEGMENT || type_de(id) == T_MUR; }
static int mur_proche(int racine, double x, double y)
{
	int s = plus_proche(racine, T_SEGMENT, x, y), m = plus_proche(racine, T_MUR, x, y);
	return !m || (s && distance_objet(s, x, y) <= distance_objet(m, x, y)) ? s : m;
}
/* A wall from the room's last outline point; the outline closes on its first point rather than
 * repeating it. */
static int mur_jusqua(int piece, double x2, double y2)
{
	Item *p = item(piece);
	double x1 = p->pts[2 * p->nPts - 2], y1 = p->pts[2 * p->nPts - 1], x0 = p->pts[0], y0 = p->pts[1];
	int m = item_nouveau(T_SEGMENT, piece, "");
	set_d(m, "X1", x1); set_d(m, "Y1", y1); set_d(m, "X2", x2); set_d(m, "Y2", y2);
	set_d(m, "EPAISSEUR", pd(g_racine, "EP_MUR_EXT_ISOLE", 0.30));
	if (hypot(x2 - x0, y2 - y0) > 1e-9) { pt_ajouter(piece, x2, y2); set_d(m, "POINT_AJOUTE", 1); }
	garder(m);
	return m;
}
/* The rooms of the level of the command's room, less that room; k from 0. */
static int piece_autre(int k)
{
	int data = vue_item(c.vue), niveau = type_de(data) == T_PIECE ? item(data)->parent : data, n = 0;
	for (int p = desc_suivant(niveau, T_PIECE, 0); p; p = desc_suivant(niveau, T_PIECE, p))
		if (p != data && n++ == k) return p;
	return 0;
}
static int nb_pieces_autres(void) { int n = 0; while (piece_autre(n)) n++; return n; }
/* The point groups of the command's item, k from 0 (-1: their count). */
static const char *groupe_points(int k, int *n)
{
	int data = vue_item(c.vue), compte = 0;
	for (int p = desc_suivant(data, T_POINT, 0); p; p = desc_suivant(data, T_POINT, p)) {
		const char *g = ps(p, "GROUPE", "");
		int vu = !*g;
		for (int q = desc_suivant(data, T_POINT, 0); !vu && q != p; q = desc_suivant(data, T_POINT, q)) vu = strcmp(ps(q, "GROUPE", ""), g) == 0;
		if (!vu && compte++ == k) return g;
	}
	if (n) *n = compte;
	return "";
}
/* Outer contour round the rooms of a level: their convex hull, each side pushed out by the wall
 * thickness and joined to the next at the intersection. */
static void contour_auto(int niveau, double ep)
{
	double *q = NULL, *h; int n = 0, m = 0;
	for (int p = desc_suivant(niveau, T_PIECE, 0); p; p = desc_suivant(niveau, T_PIECE, p)) {
		Item *r = item(p);
		q = realloc(q, (n + r->nPts) * 2 * sizeof(double));
		memcpy(q + 2 * n, r->pts, r->nPts * 2 * sizeof(double)); n += r->nPts;
	}
	item(niveau)->nPts = 0;
	if (n < 3) { free(q); return; }
	/* sort by x then y, then the monotone chain (counterclockwise) */
	for (int i = 1; i < n; i++) for (int j = i; j > 0 && (q[2*j-2] > q[2*j] || (q[2*j-2] == q[2*j] && q[2*j-1] > q[2*j+1])); j--) {
		double tx = q[2*j], ty = q[2*j+1]; q[2*j] = q[2*j-2]; q[2*j+1] = q[2*j-1]; q[2*j-2] = tx; q[2*j-1] = ty;
	}
	h = malloc((2 * n + 1) * 2 * sizeof(double));
#define CROIX(a, b, o) ((h[2*(a)] - h[2*(o)]) * (q[2*(b)+1] - h[2*(o)+1]) - (h[2*(a)+1] - h[2*(o)+1]) * (q[2*(b)] - h[2*(o)]))
	for (int i = 0; i < n; i++) { while (m >= 2 && CROIX(m - 1, i, m - 2) <= 1e-12) m--; h[2*m] = q[2*i]; h[2*m+1] = q[2*i+1]; m++; }
	for (int i = n - 2, t = m + 1; i >= 0; i--) { while (m >= t && CROIX(m - 1, i, m - 2) <= 1e-12) m--; h[2*m] = q[2*i]; h[2*m+1] = q[2*i+1]; m++; }
#undef CROIX
	m--;
	for (int i = 0; i < m && m >= 3; i++) {
		/* sides i-1 and i pushed out (to the right of a counterclockwise outline) and intersected */
		int a = (i + m - 1) % m, b = (i + 1) % m;
		double ux = h[2*i] - h[2*a], uy = h[2*i+1] - h[2*a+1], vx = h[2*b] - h[2*i], vy = h[2*b+1] - h[2*i+1];
		double lu = hypot(ux, uy), lv = hypot(vx, vy);
		double nux = uy / lu, nuy = -ux / lu, nvx = vy / lv, nvy = -vx / lv, k = 1 + nux * nvx + nuy * nvy;
		pt_ajouter(niveau, h[2*i] + ep * (nux + nvx) / k, h[2*i+1] + ep * (nuy + nvy) / k);
	}
	set_d(niveau, "EP_CONTOUR", ep);
	free(q); free(h);
}
/* An opening on the wall of the room nearest to (x, y). */
static void ouverture(int piece, double x, double y)
{
	int mur = plus_proche(piece, T_SEGMENT, x, y);
	double t = 0;
	if (!mur) return;
	dist_seg(x, y, pd(mur, "X1", 0), pd(mur, "Y1", 0), pd(mur, "X2", 0), pd(mur, "Y2", 0), &t);
	int o = item_nouveau(T_OUVERTURE, piece, c.s[1] ? c.s[1] : "");
	set_d(o, "PAROI", mur); set_d(o, "POSITION", t * longueur_mur(mur)); set_d(o, "LARGEUR", c.d[1]);
	if (c.commande == DESSIN_OUVERTURES_SIMPLES) {
		set_d(o, "HAUTEUR", c.d[2]); set_d(o, "ALLEGE", c.d[3]); set_d(o, "PORTE", c.i[1] != 0);
	} else {
		set_d(o, "HAUTEUR", c.d[3]); set_d(o, "ALLEGE", c.d[4]); set_d(o, "PORTE", s_d.porte);
		set_d(o, "EP_CADRE", c.d[5]); set_d(o, "EMBRASURE", c.i[9] > 0 ? c.i[9] : 1);
		set_d(o, "LARGEUR_TROU", c.d[7]); set_d(o, "HAUTEUR_TROU", c.d[13]); set_d(o, "ALLEGE_TROU", c.d[14]); set_d(o, "PROFONDEUR_TROU", c.d[16]);
	}
	set_d(o, "COTE_OUVRANT", c.i[2] == 1 ? 1 : 2);
	s_d.sel = o;
	garder(o);
}
/* The picked opening's distance from its fixed end A or B. */
static double distance_ouverture(int o)
{
	double pos = pd(o, "POSITION", 0), l = pd(o, "LARGEUR", 0) / 2;
	return FIXE_B ? longueur_mur((int)pd(o, "PAROI", 0)) - pos - l : pos - l;
}
/* A right-angle (17) or parallel (18) constraint between two walls, with the value measured. */
static void contrainte(int data, int m1, int m2)
{
	double ax = pd(m1, "X2", 0) - pd(m1, "X1", 0), ay = pd(m1, "Y2", 0) - pd(m1, "Y1", 0);
	double bx = pd(m2, "X2", 0) - pd(m2, "X1", 0), by = pd(m2, "Y2", 0) - pd(m2, "Y1", 0);
	int k = item_nouveau(c.commande == CMD_ANGLES ? 17 : 18, data, "");
	set_d(k, "PAROI1", m1); set_d(k, "PAROI2", m2);
	if (c.commande == CMD_ANGLES) {
		double ang = fabs(atan2(ax * by - ay * bx, ax * bx + ay * by)) * 180 / M_PI;
		set_d(k, "VALEUR_MESUREE", ang); set_d(k, "VALEUR_CALCULEE", 90); set_d(k, "ECART_ANGLE", fabs(ang - 90));
	} else {
		double d = dist_seg(pd(m2, "X1", 0), pd(m2, "Y1", 0), pd(m1, "X1", 0) - 1e6 * ax, pd(m1, "Y1", 0) - 1e6 * ay, pd(m1, "X1", 0) + 1e6 * ax, pd(m1, "Y1", 0) + 1e6 * ay, NULL);
		/* the distance between them; the angle they make, 0 when they run either way */
		double ang = fabs(atan2(ax * by - ay * bx, ax * bx + ay * by)) * 180 / M_PI;
		set_d(k, "VALEUR_MESUREE", d); set_d(k, "VALEUR_CALCULEE", 0); set_d(k, "ECART_ANGLE", fmin(ang, 180 - ang));
	}
	s_d.sel = k;
	garder(k);
}
static void poteau(int data, double x, double y)
{
	int forme = c.i[1] < 0 ? -c.i[1] - 1 : c.i[1];
	double a = c.d[1], b = forme == 1 ? c.d[2] : a;
	if (a <= 0 || b <= 0) return;
	int p = item_nouveau(T_POTEAU, data, "");
	if (forme == 2) for (int k = 0; k < 24; k++) pt_ajouter(p, x + a / 2 * cos(k * M_PI / 12), y + a / 2 * sin(k * M_PI / 12));
	else { pt_ajouter(p, x - a / 2, y - b / 2); pt_ajouter(p, x + a / 2, y - b / 2); pt_ajouter(p, x + a / 2, y + b / 2); pt_ajouter(p, x - a / 2, y + b / 2); }
	set_d(p, "X", x); set_d(p, "Y", y); set_d(p, "FORME", forme);
	s_d.sel = p;
	garder(p);
}
static void fin_objet3D(int bFerme)
{
	Item *o = item(s_d.objet3D);
	double l = 0;
	if (!o) return;
	for (int k = 1; k < o->nPts; k++) l += hypot(o->pts[2 * k] - o->pts[2 * k - 2], o->pts[2 * k + 1] - o->pts[2 * k - 1]);
	set_d(s_d.objet3D, "FERME", bFerme); set_d(s_d.objet3D, "TYPE_MESURE", c.i[3]);
	set_d(s_d.objet3D, "VALEUR", bFerme && o->nPts >= 3 ? surface_contour(s_d.objet3D) : l);
	s_d.objet3D = 0;
}

/* The value of the picked wall that the field of MODIFIER_MURS shows: its length or height in
 * those modes, else its thickness. */
static double valeur_mur(int m)
{
	if (!est_mur(m)) return 0;
	if (s_d.mode == A_CHANGE_LONG) return longueur_mur(m);
	return s_d.mode == A_CHANGE_HAUT ? (a_prop(m, "HAUTEUR") ? pd(m, "HAUTEUR", 0) : _GetHauteurPlafond(item(m)->parent)) : pd(m, "EPAISSEUR", 0);
}
/* A wall cut in two at the point of it nearest (x, y): the part after it is a new wall (COUPE: the
 * wall it was cut from, which gets its end back on undo). */
static void couper_mur(int m, double x, double y)
{
	double t = 0, x1 = pd(m, "X1", 0), y1 = pd(m, "Y1", 0);
	dist_seg(x, y, x1, y1, pd(m, "X2", 0), pd(m, "Y2", 0), &t);
	if (t <= 0 || t >= 1) return;
	double xc = x1 + t * (pd(m, "X2", 0) - x1), yc = y1 + t * (pd(m, "Y2", 0) - y1);
	int n = item_nouveau(type_de(m), item(m)->parent, "");
	set_d(n, "X1", xc); set_d(n, "Y1", yc); set_d(n, "X2", pd(m, "X2", 0)); set_d(n, "Y2", pd(m, "Y2", 0));
	set_d(n, "EPAISSEUR", pd(m, "EPAISSEUR", 0)); set_d(n, "EXTERIEUR", pd(m, "EXTERIEUR", 0)); set_d(n, "COUPE", m);
	set_d(m, "X2", xc); set_d(m, "Y2", yc);
	garder(n);
}

/* A side of an outline keeps its own thickness, orientation and alignment on the outline's item
 * (EP_COTE_<k>, ORIENTE_COTE_<k>, ALIGNE_COTE_<k>: the side from point k): side de's onto side vers. */
static void copier_cote(int id, int de, int vers)
{
	static const char *cles[] = { "EP_COTE", "ORIENTE_COTE", "ALIGNE_COTE" };
	for (int i = 0; i < 3; i++) {
		char cle[32];
		snprintf(cle, sizeof cle, "%s_%d", cles[i], de);
		if (a_prop(id, cle)) set_d(id, cle_n(cles[i], vers), pd(id, cle, 0)); else prop_retirer(id, cle_n(cles[i], vers));
	}
}
/* A click (left, or right for the menu) picks the outline's point within 8 pixels of it, else its
 * side; the pick stays when neither is there. */
static void choisir_contour(int id, double x, double y)
{
	Item *p = item(id);
	double tol = 8 / pd(c.vue, "ECHELLE", 50);
	for (int k = 0; p && k < p->nPts; k++)
		if (hypot(x - p->pts[2 * k], y - p->pts[2 * k + 1]) < tol) { s_d.sel = k; s_d.cote = -1; return; }
	for (int k = 0, j; p && k < p->nPts; k++)
		if (j = (k + 1) % p->nPts, dist_seg(x, y, p->pts[2 * k], p->pts[2 * k + 1], p->pts[2 * j], p->pts[2 * j + 1], NULL) < tol) { s_d.sel = -1; s_d.cote = k; return; }
}

/* The equipment the panel acts on: the one placed last, or picked by a click (the right one too)
 * in MODE_SUPP; DimEquipement opens on its size, in TAILLE, and on its surfaces above and below
 * the limit (signed) and transferred below it (double slots 3 to 5). */
static const char *s_surfaces[] = { "SURFACE_HAUT", "SURFACE_BAS", "TRANSFERT_BAS" };
static void choisir_equipement(int o)
{
	s_d.sel = o; s_d.depart = 0;
	if (type_de(o) != T_EQUIPEMENT) return;
	dessin_action(A_TAILLE); c.d[1] = pd(o, "EQUIPEMENT_TAILLE_X", 1); c.d[2] = pd(o, "EQUIPEMENT_TAILLE_Y", 1);
	for (int k = 0; k < 3; k++) c.d[3 + k] = pd(o, s_surfaces[k], 0);
}
/* The surfaces of DimEquipement's OK, written after MODIFIER in double slots 5 to 7 (above, below,
 * transferred): each goes onto the equipment; after the last, the dialog opens on them. */
static void surface_equipement(int n)
{
	if (type_de(s_d.sel) != T_EQUIPEMENT) return;
	set_d(s_d.sel, s_surfaces[n - 5], c.d[n]);
	if (n == 7) choisir_equipement(s_d.sel);
}

/* A point placed by a click or a measure. */
static void placer(double x, double y, double z)
{
	int data = vue_item(c.vue), o;
	switch (c.commande) {
	default: mesures_clic(x, y); break;          /* the measuring and building commands */
	case DESSIN_MURS:
		if (type_de(data) != T_PIECE) break;
		if (!item(data)->nPts) point_contour(data, x, y); else mur_jusqua(data, x, y);
		break;
	case CMD_CREER_PIECE: { int p = type_de(c.i[0]) == T_PIECE ? c.i[0] : data; if (type_de(p) == T_PIECE) point_contour(p, x, y); break; }
	case CMD_CONTOUR_MANU: case CMD_FACADE: if (item(data)) point_contour(data, x, y); break;
	case CMD_MODIF_CONTOUR: {
		Item *p = item(data); int k, best = -1; double dmin = 1e300;
		if (!p) break;
		if (s_d.mode == A_ADD_LIGNE || s_d.mode == A_ADD_ARC) {
			/* on the side picked, else the nearest */
			for (k = 0; k < p->nPts; k++) { int j = (k + 1) % p->nPts; double d = dist_seg(x, y, p->pts[2*k], p->pts[2*k+1], p->pts[2*j], p->pts[2*j+1], NULL); if (d < dmin) { dmin = d; best = k; } }
			if (s_d.cote >= 0 && s_d.cote < p->nPts) best = s_d.cote;
			if (best < 0) break;
			for (k = p->nPts; k > best; k--) copier_cote(data, k - 1, k);
			s_d.cote = -1; s_d.mode = 0;    /* one point: the next click picks */
			pt_ajouter(data, 0, 0); p = item(data);
			memmove(p->pts + 2 * best + 4, p->pts + 2 * best + 2, (p->nPts - best - 2) * 2 * sizeof(double));
			p->pts[2 * best + 2] = x; p->pts[2 * best + 3] = y;
			break;
		}
		if (s_d.mode == A_DEPLACER && s_d.sel >= 0 && s_d.sel < p->nPts) { p->pts[2 * s_d.sel] = x; p->pts[2 * s_d.sel + 1] = y; s_d.sel = -1; break; }
		choisir_contour(data, x, y);
		break;
	}
	case CMD_LIAISONS: s_d.sel = plus_proche(data, T_SEGMENT, x, y); break;
	case DESSIN_OUVERTURES_SIMPLES: case CMD_OUV_COMPLEXES: if (type_de(data) == T_PIECE) ouverture(data, x, y); break;
	case CMD_CHOIX_OUV: s_d.sel = plus_proche(data, T_OUVERTURE, x, y); break;
	case CMD_MODIF_OUV:
		o = s_d.sel;
		if (s_d.mode == A_DEPLACER && type_de(o) == T_OUVERTURE) {
			int mur = (int)pd(o, "PAROI", 0); double t = 0;
			dist_seg(x, y, pd(mur, "X1", 0), pd(mur, "Y1", 0), pd(mur, "X2", 0), pd(mur, "Y2", 0), &t);
			set_d(o, "POSITION", t * longueur_mur(mur));
		} else
			s_d.sel = plus_proche(data, T_OUVERTURE, x, y);
		if (s_d.sel) c.d[1] = distance_ouverture(s_d.sel);
		break;
	case CMD_OUV_FACADE:
		if (type_de(data) != T_FACADE) break;
		if (!s_d.depart) { s_d.depart = 1; s_d.x0 = x; s_d.y0 = y; break; }
		s_d.depart = 0;
		o = item_nouveau(T_OUVERTURE_FACADE, data, "");
		set_d(o, "X", fmin(x, s_d.x0)); set_d(o, "ALLEGE", fmin(y, s_d.y0));
		set_d(o, "LARGEUR", fabs(x - s_d.x0)); set_d(o, "HAUTEUR", fabs(y - s_d.y0));
		set_d(o, "PORTE", s_d.porte); set_d(o, "FORME", c.i[2]);
		s_d.sel = o; garder(o);
		break;
	case DESSIN_POINTS: case CMD_POINTS_FACADE:
		if (!item(data)) break;
		o = item_nouveau(T_POINT, data, c.s[1] ? c.s[1] : "");
		set_d(o, "X", x); set_d(o, "Y", y); set_d(o, "Z", z); set_d(o, "CALCULEE", s_d.bascules & 1);
		if (c.s[2] && *c.s[2]) set_s(o, "GROUPE", c.s[2]);
		s_d.sel = o; garder(o);
		break;
	case CMD_ANGLES: case CMD_PARALLELES:
		o = mur_proche(data, x, y);
		if (!o) break;
		if (s_d.sel && est_mur(s_d.sel) && s_d.sel != o) { contrainte(data, s_d.sel, o); s_d.sel = 0; }
		else s_d.sel = o;
		break;
	case CMD_POTEAUX:
		if (s_d.mode == A_MODE_SUPP) { o = plus_proche(data, T_POTEAU, x, y); if (o) item_supprimer(o); }
		else poteau(data, x, y);
		break;
	case CMD_POUTRE:
		if (!s_d.depart) { s_d.depart = 1; s_d.x0 = x; s_d.y0 = y; break; }
		s_d.depart = 0;
		o = item_nouveau(T_POUTRE, data, "");
		set_d(o, "X1", s_d.x0); set_d(o, "Y1", s_d.y0); set_d(o, "X2", x); set_d(o, "Y2", y);
		set_d(o, "LONGUEUR", hypot(x - s_d.x0, y - s_d.y0));
		if (c.d[1] > 0) set_d(o, "HAUTEUR", c.d[1]);
		s_d.sel = o; garder(o);
		break;
	case CMD_OBJETS_3D:
		if (!item(s_d.objet3D)) { s_d.objet3D = item_nouveau(T_OBJET_3D, data, c.s[1] ? c.s[1] : ""); garder(s_d.objet3D); }
		pt_ajouter(s_d.objet3D, x, y);
		break;
	case DESSIN_EQUIPEMENTS:
		if (s_d.depart && type_de(s_d.sel) == T_EQUIPEMENT) { set_d(s_d.sel, "X", x); set_d(s_d.sel, "Y", y); s_d.depart = 0; break; }
		if (!item(data)) break;
		if (s_d.mode == A_MODE_SUPP) { choisir_equipement(plus_proche(data, T_EQUIPEMENT, x, y)); break; }
		{
			/* the leaf of "group/name" */
			const char *nom = c.i[1] + 1 < NB_SLOTS && c.s[c.i[1] + 1] ? c.s[c.i[1] + 1] : "", *f = strrchr(nom, '/');
			o = item_nouveau(T_EQUIPEMENT, data, f ? f + 1 : nom);
		}
		set_d(o, "X", x); set_d(o, "Y", y); set_d(o, "CALCULEE", s_d.bascules & 1);
		set_d(o, "EQUIPEMENT_TAILLE_X", c.d[1] > 0 ? c.d[1] : 1); set_d(o, "EQUIPEMENT_TAILLE_Y", c.d[2] > 0 ? c.d[2] : 1);
		garder(o); choisir_equipement(o);
		break;
	case CMD_MODIF_MURS:
		s_d.sel = mur_proche(data, x, y);
		if (s_d.mode == A_ADD_LIGNE && s_d.sel) couper_mur(s_d.sel, x, y);
		c.d[1] = valeur_mur(s_d.sel);
		break;
	}
}

/* Config/Equipements.xml beside the settings: SYMBOLE="group/name" of each EQUIPEMENT. */
static void lire_equipements(void)
{
	char f[1200], ligne[4096];
	snprintf(f, sizeof f, "%sConfig/Equipements.xml", g_repertoire);
	for (char *k = f; *k; k++) if (*k == '\\') *k = '/';
	FILE *fp = fopen(f, "r");
	int n = 0;
	while (fp && fgets(ligne, sizeof ligne, fp) && n + 1 < NB_SLOTS) {
		char *e = strstr(ligne, "<EQUIPEMENT "), *s = e ? strstr(e, "SYMBOLE=\"") : NULL, *fin;
		if (!s || !(fin = strchr(s + 9, '"'))) continue;
		*fin = 0;
		_SetStringCommande(++n, s + 9);
	}
	if (fp) fclose(fp);
	c.i[3] = n;
}

static void dessin_init(int ptrvalue)
{
	int data = vue_item(c.vue);
	(void)ptrvalue;
	s_d.mode = 0; s_d.porte = 0; s_d.niveau = 0; s_d.bascules = 0; s_d.sel = 0; s_d.depart = 0; s_d.objet3D = 0; s_d.cote = -1;
	switch (c.commande) {
	/* curved walls: 8 segments (int slot 1; the panels take 1 to 100) */
	case DESSIN_MURS: c.i[1] = 8; break;
	case CMD_CREER_PIECE: c.i[1] = 8; break;
	/* the thickness of the contour's walls, at both ends for the manual one (double slots 1, 2) */
	case CMD_CONTOUR_MANU: case CMD_MODIF_CONTOUR:
		s_d.sel = -1;
		c.d[1] = c.d[2] = pd(data, "EP_CONTOUR", pd(g_racine, "EP_MUR_EXT_ISOLE", 0.30));
		break;
	case CMD_CONTOUR_AUTO:
		c.d[1] = pd(g_racine, "EP_MUR_EXT_ISOLE", 0.30); c.i[1] = 1;
		if (type_de(data) == T_NIVEAU) contour_auto(data, c.d[1]);
		break;
	case CMD_LIAISONS:
		/* the other rooms (tab 0, their count int slot 3, the one shown int slot 2 from 0, its
		 * handle int slot 1), the canvases (tab 1, count int slot 5, the one shown int slot 4);
		 * nothing to link to: int slots 1 and 4 at -1 */
		c.i[3] = nb_pieces_autres(); c.i[2] = 0;
		for (int k = desc_suivant(0, T_CANEVAS, 0); k; k = desc_suivant(0, T_CANEVAS, k)) c.i[5]++;
		c.i[1] = c.i[3] ? piece_autre(0) : -1; c.i[4] = c.i[5] ? 0 : -1;
		c.d[1] = pd(g_racine, "EP_MUR_EXT_ISOLE", 0.30); s_d.mode = A_PROLONGEMENT;
		/* the kinds of wall the link may take (string slot 1, ';' between; the one chosen int slot 6) */
		_SetStringCommande(1, "Mur extérieur isolé;Mur extérieur non isolé;Mur intérieur porteur;Cloison isolée;Cloison phonique;Cloison simple");
		break;
	case CMD_CHOIX_OUV:
		c.i[2] = nb_pieces_autres();
		for (int k = 0; k < c.i[2] && k + 3 < NB_SLOTS; k++) { _SetStringCommande(k + 1, item(piece_autre(k))->nom); c.i[k + 3] = piece_autre(k); }
		s_d.sel = fils_suivant(data, T_OUVERTURE, 0);
		break;
	case CMD_MODIF_OUV: s_d.bascules = 1u << bascule(A_FIXEA); break;
	case DESSIN_EQUIPEMENTS: lire_equipements(); s_d.mode = A_MODE_CREATION; s_d.bascules = 1u << bascule(A_TAILLE); break;
	case CMD_POTEAUX: case CMD_POUTRE: s_d.mode = A_MODE_CREATION; break;
	case DESSIN_POINTS: case CMD_POINTS_FACADE: groupe_points(-1, &c.i[2]); break;
	}
}

static void dessin_action(unsigned a)
{
	int data = vue_item(c.vue);
	if (est_mode(a) && !(c.commande == DESSIN_EQUIPEMENTS && a == A_DEPLACER)) s_d.mode = (int)a;
	if (a == 32895 || a == 32896 || a == 32897) s_d.niveau = (int)a;    /* same level, higher, lower */
	/* the picked equipment's sizes (double slots 1, 2) become scales of them in ECHELLE, and back */
	for (int k = 1; k <= 2 && (a == A_TAILLE || a == A_ECHELLE) && !dessin_etat(a) && type_de(s_d.sel) == T_EQUIPEMENT; k++) {
		double t = pd(s_d.sel, k == 1 ? "EQUIPEMENT_TAILLE_X" : "EQUIPEMENT_TAILLE_Y", 1);
		c.d[k] = a == A_TAILLE ? c.d[k] * t : c.d[k] / t;
	}
	int b = bascule(a);
	if (b >= 0) s_d.bascules = b < 4 ? s_d.bascules ^ 1u << b : (s_d.bascules & ~(3u << (b & ~1))) | 1u << b;
	if (a == A_PORTE || a == A_FENETRE) { s_d.porte = a == A_PORTE; if (c.commande == DESSIN_OUVERTURES_SIMPLES) c.i[1] = s_d.porte; }
	if (a == A_VALEUR_3D) { placer(c.d[10], c.d[11], c.d[12]); return; }
	switch (c.commande) {
	case DESSIN_MURS:
		/* the length of the last wall (double slot 1): its end moves along it, with its outline point */
		for (int k = c.nCrees - 1; a == A_CHANGE_LONG && c.d[1] > 0 && k >= 0; k--) {
			int m = c.crees[k]; double l = longueur_mur(m), x1 = pd(m, "X1", 0), y1 = pd(m, "Y1", 0);
			if (type_de(m) != T_SEGMENT || l <= 0) continue;
			double x2 = x1 + (pd(m, "X2", 0) - x1) * c.d[1] / l, y2 = y1 + (pd(m, "Y2", 0) - y1) * c.d[1] / l;
			Item *p = item(data);
			if (pd(m, "POINT_AJOUTE", 0) && p->nPts) { p->pts[2 * p->nPts - 2] = x2; p->pts[2 * p->nPts - 1] = y2; }
			set_d(m, "X2", x2); set_d(m, "Y2", y2);
			break;
		}
		break;
	case CMD_CREER_PIECE:
		if (a == A_VALIDE_FERME || a == A_VALIDE_FERME_INTERS) {
			int p = type_de(c.i[0]) == T_PIECE ? c.i[0] : data;
			Item *r = item(p); int n = r ? r->nPts : 0;
			/* one wall per side, the last one back to the first point */
			for (int k = 0; k < n && type_de(p) == T_PIECE; k++) {
				int m = item_nouveau(T_SEGMENT, p, ""); r = item(p);
				set_d(m, "X1", r->pts[2*k]); set_d(m, "Y1", r->pts[2*k+1]); set_d(m, "X2", r->pts[2*((k+1)%n)]); set_d(m, "Y2", r->pts[2*((k+1)%n)+1]);
				set_d(m, "EPAISSEUR", pd(g_racine, "EP_MUR_EXT_ISOLE", 0.30));
				garder(m);
			}
		}
		break;
	case CMD_CONTOUR_AUTO: if (a == A_EDIT1 && c.d[1] > 0 && type_de(data) == T_NIVEAU) contour_auto(data, c.d[1]); break;
	case CMD_MODIF_CONTOUR: case CMD_CONTOUR_MANU:
		/* the thickness, orientation and alignment of the side picked, else the contour's thickness */
		if (a == A_CHANGE_EP && s_d.cote >= 0) c.d[1] = pd(data, cle_n("EP_COTE", s_d.cote), pd(data, "EP_CONTOUR", pd(g_racine, "EP_MUR_EXT_ISOLE", 0.30)));
		if (a == A_EDIT1 && c.d[1] > 0) set_d(data, s_d.cote >= 0 ? cle_n("EP_COTE", s_d.cote) : "EP_CONTOUR", c.d[1]);
		if ((a == A_ORIENTER || a == A_ALIGNER) && s_d.cote >= 0) {
			const char *cle = cle_n(a == A_ORIENTER ? "ORIENTE_COTE" : "ALIGNE_COTE", s_d.cote);
			set_d(data, cle, !pd(data, cle, 0));
		}
		if (a == A_SUPPRIMER && item(data) && s_d.sel >= 0 && s_d.sel < item(data)->nPts) {
			Item *p = item(data);
			for (int k = s_d.sel; k < p->nPts; k++) copier_cote(data, k + 1, k);
			memmove(p->pts + 2 * s_d.sel, p->pts + 2 * s_d.sel + 2, (p->nPts - s_d.sel - 1) * 2 * sizeof(double));
			p->nPts--; s_d.sel = -1;
		}
		break;
	case CMD_LIAISONS:
		if (a == AJOUTER && type_de(s_d.sel) == T_SEGMENT) {
			int l = item_nouveau(T_LIAISON_PAROI, data, "");
			set_d(l, "PAROI", s_d.sel); set_d(l, "PIECE2", piece_autre(c.i[2]));
			set_d(l, "EPAISSEUR", c.d[1] > 0 ? c.d[1] : 0); set_d(l, "PROLONGEMENT", s_d.mode != A_MITOYENNE);
			set_d(l, "TYPE_MUR", c.i[6]);
			garder(l);
		}
		break;
	case CMD_MODIF_OUV:
		if (a == A_EDIT1 && type_de(s_d.sel) == T_OUVERTURE && c.d[1] >= 0) {
			int o = s_d.sel; double l = pd(o, "LARGEUR", 0) / 2;
			set_d(o, "POSITION", FIXE_B ? longueur_mur((int)pd(o, "PAROI", 0)) - c.d[1] - l : c.d[1] + l);
		}
		break;
	case CMD_OBJETS_3D: if ((a == A_VALIDE_OUVERT || a == A_VALIDE_FERME) && item(s_d.objet3D)) fin_objet3D(a == A_VALIDE_FERME); break;
	case DESSIN_EQUIPEMENTS:
		/* the dialog ends (MODIFIER, or VALIDER_LES_2C / PAS_VALIDER_LES_2C when cancelled) in TAILLE */
		if ((a == A_MODIFIER || a == 32930 || a == 32931) && dessin_etat(A_ECHELLE)) dessin_action(A_TAILLE);
		if (a == A_DEPLACER) s_d.depart = type_de(s_d.sel) == T_EQUIPEMENT;
		if (a == A_INVERSER && type_de(s_d.sel) == T_EQUIPEMENT) set_d(s_d.sel, "SENS_INVERSE", !pd(s_d.sel, "SENS_INVERSE", 0));
		if (a == A_MODIFIER && type_de(s_d.sel) == T_EQUIPEMENT) {
			if (c.d[1] > 0) set_d(s_d.sel, "EQUIPEMENT_TAILLE_X", c.d[1]);
			if (c.d[2] > 0) set_d(s_d.sel, "EQUIPEMENT_TAILLE_Y", c.d[2]);
		}
		break;
	case CMD_MODIF_MURS:
		if (a == A_EDIT1 && est_mur(s_d.sel) && c.d[1] > 0) {
			int m = s_d.sel;
			if (s_d.mode == A_CHANGE_HAUT) set_d(m, "HAUTEUR", c.d[1]);
			else if (s_d.mode == A_CHANGE_LONG) {
				double l = longueur_mur(m), x1 = pd(m, "X1", 0), y1 = pd(m, "Y1", 0);
				if (l > 0) { set_d(m, "X2", x1 + (pd(m, "X2", 0) - x1) * c.d[1] / l); set_d(m, "Y2", y1 + (pd(m, "Y2", 0) - y1) * c.d[1] / l); }
			} else set_d(m, "EPAISSEUR", c.d[1]);    /* the thickness, the field the panel opens on */
		}
		if (est_mode(a)) c.d[1] = valeur_mur(s_d.sel);
		break;
	}
	/* the picked object goes */
	if (a == A_SUPPRIMER && c.commande != CMD_MODIF_CONTOUR && c.commande != CMD_CONTOUR_MANU && s_d.sel > 0 && !est_mur(s_d.sel) && item(s_d.sel)) {
		for (int k = 0; k < c.nCrees; k++) if (c.crees[k] == s_d.sel) c.crees[k] = c.crees[--c.nCrees];
		item_supprimer(s_d.sel); s_d.sel = 0;
	}
}

static void dessin_fin(int bValide)
{
	if (bValide && c.commande == CMD_CHOIX_OUV && type_de(s_d.sel) == T_OUVERTURE) {
		/* onto the outside, or onto the room chosen, with the level gap */
		if (s_d.mode == A_OUV_EXT) { set_d(s_d.sel, "PIECE2", 0); set_d(s_d.sel, "EXTERIEUR", 1); }
		else if (c.i[1] >= 1 && c.i[1] + 2 < NB_SLOTS) set_d(s_d.sel, "PIECE2", c.i[c.i[1] + 2]);
		set_d(s_d.sel, "DIFF_NIVEAU", s_d.niveau == 32897 ? -c.d[1] : s_d.niveau == 32896 ? c.d[1] : 0);
	}
	if (bValide && c.commande == CMD_OBJETS_3D && item(s_d.objet3D)) fin_objet3D(0);
	/* the undo marks of the outline points */
	for (int k = 0; k < c.nCrees; k++) if (type_de(c.crees[k]) == T_POINT_CONTOUR) item_supprimer(c.crees[k]);
}

/* ---- Selection: SELECTION children of the view, each {TYPE, DATA, OBJ}. */
void signaler_selection(void) { if (g_cbProprietes) g_cbProprietes(); }
static void vider_selection(int v) { for (int s; (s = fils_suivant(v, T_SELECTION, 0)); ) item_supprimer(s); }
static void selectionner(int v, int type, int data, int obj)
{
	if (type_de(v) != T_VUE) return;
	if (!opt_d("SELECTION_MULTIPLE", 0)) vider_selection(v);
	int s = item_nouveau(T_SELECTION, v, "");
	set_d(s, "TYPE", type); set_d(s, "DATA", data); set_d(s, "OBJ", obj);
	signaler_selection();
}
/* The nearest label, else dimension, point, opening, wall, beam, post, equipment, 3D object within
 * 8 pixels of (x, y) (drawn over one another in that order). */
int objet_sous(int v, double x, double y)
{
	static const int types[] = { T_ETIQUETTE, 13 /* T_COTE */, T_POINT, T_OUVERTURE, T_SEGMENT, T_MUR, T_POUTRE, T_POTEAU, T_EQUIPEMENT, T_OBJET_3D };
	for (int k = 0, o; k < 10; k++)
		if ((o = plus_proche(vue_item(v), types[k], x, y)) && distance_emprise(o, x, y) < 8 / pd(v, "ECHELLE", 50)) return o;
	return 0;
}
/* A left click (on its release, unless the press dragged the camera) places what the command
 * draws, or selects what is under it; during a command a right click leaves the view to open
 * the command's menu (false: nothing to redraw). */
EXPORT bool _ToucheSouris(int v, bool bGauche, short siDown, int px, int py)
{
	if (type_de(v) != T_VUE) return false;
	int clic = bGauche && siDown == 1 && !s_souris.glisse;
	double x, y;
	vers_modele(v, px, py, &x, &y);
	if (siDown == 0) { s_souris.appui = 1; s_souris.px = px; s_souris.py = py; s_souris.glisse = 0; }
	else s_souris.appui = 0;
	if (c.actif && c.vue == v) {
		if (!bGauche && c.commande == CMD_MODIF_CONTOUR) choisir_contour(vue_item(v), x, y);
		if (!bGauche && c.commande == DESSIN_EQUIPEMENTS && s_d.mode == A_MODE_SUPP) choisir_equipement(plus_proche(vue_item(v), T_EQUIPEMENT, x, y));
		if (!bGauche) return false;
		if (clic) placer(x, y, c.d[3]);
		cb_commande(true);
		return true;
	}
	if (clic) {
		int o = objet_sous(v, x, y), p = (int)(long)_GetDataPieceSousPosition(v, px, py);
		if (o) selectionner(v, type_de(o), item(o)->parent, o);
		else if (p) selectionner(v, T_PIECE, p, 0);
		else if (fils_suivant(v, T_SELECTION, 0)) { vider_selection(v); signaler_selection(); }
	}
	return bGauche;
}
EXPORT void _SelectionnerUnProprietaire(int v, int data) { selectionner(v, type_de(data), data, 0); }
EXPORT void _SelectionnerUnObjet(int v, short siType, int obj) { selectionner(v, siType, item(obj) ? item(obj)->parent : 0, obj); }
EXPORT void _SelectionnerObjetEtq(int v) { (void)v; }
EXPORT void *_GetLesSelections(int v)
{
	liste_debut();
	for (int s = fils_suivant(v, T_SELECTION, 0); s; s = fils_suivant(v, T_SELECTION, s)) liste_ajouter(s);
	return liste_fin();
}
EXPORT bool _SelectionMultiple(int v) { int s = fils_suivant(v, T_SELECTION, 0); return s && fils_suivant(v, T_SELECTION, s); }
EXPORT short _GetTypeSelection(int h)
{
	if (type_de(h) == T_VUE) h = fils_suivant(h, T_SELECTION, 0);
	return type_de(h) == T_SELECTION ? (short)pd(h, "TYPE", T_NOTHING) : T_NOTHING;
}
EXPORT void *_GetObjetSelection(int s) { return (void *)(long)(int)pd(s, "OBJ", 0); }
EXPORT void *_GetDataSelection(int s) { return (void *)(long)(int)pd(s, "DATA", 0); }
EXPORT void *_GetCanevasSelection(int s) { int d = (int)pd(s, "DATA", 0); return type_de(d) == T_CANEVAS ? (void *)(long)d : NULL; }
EXPORT void *_GetFacadeSelection(int s) { int d = (int)pd(s, "DATA", 0); return type_de(d) == T_FACADE ? (void *)(long)d : NULL; }
/* What the properties panel shows: the selection of the active view, one type for all. */
EXPORT void *_GetTypeObjetProprietes(short *eTypeObjet)
{
	*eTypeObjet = T_NOTHING;
	liste_debut();
	for (int s = fils_suivant(s_vueActive, T_SELECTION, 0); s; s = fils_suivant(s_vueActive, T_SELECTION, s)) {
		int obj = (int)pd(s, "OBJ", 0);
		*eTypeObjet = (short)pd(s, "TYPE", T_NOTHING);
		if (*eTypeObjet == T_POTEAU) *eTypeObjet = T_MUR;    /* a post is a wall of post kind (SelectionEstMurDeTypePoteau) */
		/* an object by its selection, an item (room, level...) by itself */
		liste_ajouter(obj ? s : (int)pd(s, "DATA", 0));
	}
	return liste_fin();
}
EXPORT void *_GetObjetSelectionEtiquette(int s, short *eTypeObjet)
{
	int obj = (int)pd(s, "OBJ", 0);
	if (type_de(obj) != T_ETIQUETTE) return NULL;
	*eTypeObjet = type_de(item(obj)->parent);
	return (void *)(long)item(obj)->parent;
}
/* The engine's search by description, without its window: every object of the active view
 * that carries a description becomes the view's selection. */
EXPORT void _DialogueFindDescriptions(int x, int y)
{
	(void)x; (void)y;
	int v = s_vueActive, racine = vue_item(v);
	if (type_de(v) != T_VUE || !item(racine)) return;
	vider_selection(v);
	for (int d = desc_suivant(0, T_DESCRIPTION, 0); d; d = desc_suivant(0, T_DESCRIPTION, d)) {
		int o = item(d)->parent, t = type_de(o), s;
		if (o != racine && !est_descendant(o, racine)) continue;
		for (s = fils_suivant(v, T_SELECTION, 0); s; s = fils_suivant(v, T_SELECTION, s))
			if ((int)pd(s, "OBJ", 0) == o || ((int)pd(s, "DATA", 0) == o && !pd(s, "OBJ", 0))) break;
		if (s) continue;
		s = item_nouveau(T_SELECTION, v, "");
		set_d(s, "TYPE", t);
		set_d(s, "DATA", t <= T_PIECE || t == T_FACADE ? o : item(o)->parent);
		set_d(s, "OBJ", t <= T_PIECE || t == T_FACADE ? 0 : o);
	}
	signaler_selection();
}
static int premier_selectionne(int v) { int s = fils_suivant(v, T_SELECTION, 0); int o = (int)pd(s, "OBJ", 0); return o ? o : (int)pd(s, "DATA", 0); }
EXPORT bool _SupprimerObjetsSelectionnes(int v)
{
	int fait = 0;
	for (int s; (s = fils_suivant(v, T_SELECTION, 0)); fait = 1) {
		int o = premier_selectionne(v);
		item_supprimer(s);
		if (o && o != g_racine && type_de(o) < T_INTERNE) item_supprimer(o);
	}
	if (fait) signaler_selection();
	return fait;
}
EXPORT bool _SelectionEstUnPointIdentifiable(int v) { return type_de(premier_selectionne(v)) == T_POINT; }
EXPORT bool _SelectionEstMurDeTypePoteau(int v) { return type_de(premier_selectionne(v)) == T_POTEAU; }
/* a wall of the outer contour (a room's wall only when marked so) */
EXPORT bool _SelectionAUneParoiExterieure(int v) { int o = premier_selectionne(v); return est_mur(o) && pd(o, "EXTERIEUR", type_de(o) == T_MUR) != 0; }
EXPORT bool _SelectionAUneParoiSecondaire(int v) { return pd(premier_selectionne(v), "SECONDAIRE", 0) != 0; }
EXPORT bool _SelectionAUnCercle(int v) { return pd(premier_selectionne(v), "CERCLE", 0) != 0; }
EXPORT bool _SelectionAUnPointExterieur(int v) { int o = premier_selectionne(v); return type_de(o) == T_POINT && pd(o, "EXTERIEUR", 0) != 0; }
EXPORT bool _SelectionEstUneLiaisonParProlongement(int v) { return pd(premier_selectionne(v), "PROLONGEMENT", 0) != 0; }
EXPORT short _GetPosTexteObjetSelectionne(int v) { return (short)pd(premier_selectionne(v), "POS_TEXTE", 1); }
EXPORT bool _SetPosTexteObjetSelectionne(int v, short p) { int o = premier_selectionne(v); if (!o) return false; set_d(o, "POS_TEXTE", p); return true; }
EXPORT short _GetEspacemObjetSelectionne(int v) { return (short)pd(premier_selectionne(v), "ESPACEMENT", 0); }
EXPORT bool _SetEspacemObjetSelectionne(int v, short e) { int o = premier_selectionne(v); if (!o) return false; set_d(o, "ESPACEMENT", e); return true; }
EXPORT void _CentrerTextePiecesSelectionnees(int v) { (void)v; }
/* The display colour of the objects of a kind goes, in what the view shows or in the whole project (no view). */
EXPORT void _AnnulerParametreAffichage(int v, short siType)
{
	int racine = v ? vue_item(v) : 0;
	if (v && !item(racine)) return;
	if (type_de(racine) == siType) prop_retirer(racine, "COULEUR");
	for (int o = desc_suivant(racine, siType, 0); o; o = desc_suivant(racine, siType, o)) prop_retirer(o, "COULEUR");
}
EXPORT void _SetNumeroDansEtiquette(int v, bool forPts) { set_d(v, "NUMERO_ETQ", forPts); }

/* ---- Labels: ETIQUETTE children of the labelled object. */
EXPORT void _CreerEtq(int v, const char *strTexte)
{
	int o = premier_selectionne(v);
	if (item(o)) { int e = item_nouveau(T_ETIQUETTE, o, strTexte); signaler_selection(); (void)e; }
}
/* (px, py): where the engine's label dialog would open on the screen; a label sits on its object.
 * A kind labels the selected objects of that kind, else each one in the object selected (or the
 * view's item); NOTHING labels that object. ETIQUETTE configures the selected label through that
 * dialog, not rebuilt: nothing is made. */
static void etiqueter(int o, short eType, const char *strTexte) { set_d(item_nouveau(T_ETIQUETTE, o, strTexte), "TYPE_ETQ", eType); }
EXPORT void _CreerOuConfigEtq(int v, short eType, int px, int py, const char *strTexte)
{
	(void)px; (void)py;
	int o = premier_selectionne(v), n = 0;
	if (!item(o)) o = vue_item(v);
	if (!item(o) || eType == T_ETIQUETTE) return;
	if (eType == T_NOTHING) { etiqueter(o, eType, strTexte); return; }
	for (int s = fils_suivant(v, T_SELECTION, 0), q; s; s = fils_suivant(v, T_SELECTION, s))
		if (type_de(q = pd(s, "OBJ", 0) ? (int)pd(s, "OBJ", 0) : (int)pd(s, "DATA", 0)) == eType) { etiqueter(q, eType, strTexte); n++; }
	for (int q = type_de(o) == eType ? o : desc_suivant(o, eType, 0); !n && q; q = desc_suivant(o, eType, q)) etiqueter(q, eType, strTexte);
}
EXPORT bool _AddEtq(int data) { return item(data) && item_nouveau(T_ETIQUETTE, data, ""); }
EXPORT bool _PeutOnCreerNouvelleEtiquette(int data, short siType) { (void)siType; return item(data) != NULL; }
/* ETIQUETTE: the labels selected in the view; another kind (or ALL): the labels of that kind in
 * what the view shows, or in the whole project when there is no view. */
EXPORT void _SupprimerEtq(int v, short siType)
{
	if (siType == T_ETIQUETTE) {
		for (int s = fils_suivant(v, T_SELECTION, 0), o; s; s = fils_suivant(v, T_SELECTION, s))
			if (type_de(o = (int)pd(s, "OBJ", 0)) == T_ETIQUETTE) item_supprimer(o);
		return;
	}
	int racine = v ? vue_item(v) : 0;
	if (v && !item(racine)) return;
	for (int e = desc_suivant(racine, T_ETIQUETTE, 0); e; e = desc_suivant(racine, T_ETIQUETTE, e))
		if (siType == T_ALL || pd(e, "TYPE_ETQ", T_ALL) == siType) item_supprimer(e);
}
EXPORT void _SupprimerEtqVides(void)
{
	for (int e = desc_suivant(0, T_ETIQUETTE, 0); e; e = desc_suivant(0, T_ETIQUETTE, e))
		if (!*item(e)->nom) item_supprimer(e);
}
EXPORT void _EtqNumeroterAuto(int data, int seg, int iFormat, int bSensHoraire, int bPositionExterne, int bToujours)
{
	(void)seg; (void)bSensHoraire; (void)bPositionExterne; (void)bToujours;
	/* the labels of the walls; iFormat (NumerotationParois): letters 0 upper, 1 lower; Roman 2 upper, 3 lower; 4 digits */
	static const char *romains[] = { "i", "ii", "iii", "iv", "v", "vi", "vii", "viii", "ix", "x", "xi", "xii" };
	int n = 0;
	for (int e = desc_suivant(data, T_ETIQUETTE, 0); e; e = desc_suivant(data, T_ETIQUETTE, e)) {
		if (!est_mur(item(e)->parent)) continue;
		char s[32];
		if (iFormat == 0 || iFormat == 1) snprintf(s, sizeof s, "%c", (iFormat == 0 ? 'A' : 'a') + n % 26);
		else if ((iFormat == 2 || iFormat == 3) && n < 12) snprintf(s, sizeof s, "%s", romains[n]);
		else snprintf(s, sizeof s, "%d", n + 1);
		if (iFormat == 2 && n < 12) for (char *c = s; *c; c++) *c = (char)(*c - 'a' + 'A');
		item_renommer(e, s);
		n++;
	}
}
EXPORT void _InitPositionLienSelectEtiquette(int v) { (void)v; }
EXPORT void _SetImageNewEtiquette(int data, short t, int piece, int fichier) { (void)t; (void)piece; set_d(data, "IMAGE_ETQ", fichier); }
EXPORT void _SetImageNewEtiquetteFacade(int data, short t, int facade, int fichier) { (void)t; (void)facade; set_d(data, "IMAGE_ETQ", fichier); }
EXPORT void _SetImageSelectEtiquette(int v, int fichier) { int o = premier_selectionne(v); if (o) set_d(o, "IMAGE_ETQ", fichier); }
EXPORT const char *_GetImageSelectEtiquette(int v) { extern const char *_GetFichierFichiersLies(int); return _GetFichierFichiersLies((int)pd(premier_selectionne(v), "IMAGE_ETQ", 0)); }
EXPORT void _UpdateImageAllEtiquettes(void) {}
EXPORT bool _ExisteZoneInView(int v) { return type_de(vue_item(v)) == T_ZONE; }
EXPORT void _InverserLegendeZones(int v) { set_d(v, "LEGENDE", pd(v, "LEGENDE", 0) == 0); }
EXPORT bool _LegendeZonesExiste(int v) { return pd(v, "LEGENDE", 0) != 0; }
EXPORT void _CancelLegendeValues(int v) { (void)v; }
EXPORT void _MAJLegendesZones(void) {}

/* ---- Contours, walls and the rest of the level tools */
EXPORT void _CopieContourNiveau(int v, int niveauSource)
{
	int n = vue_item(v);
	Item *s = item(niveauSource);
	if (!item(n) || !s) return;
	item(n)->nPts = 0;
	for (int k = 0; k < item(niveauSource)->nPts; k++) pt_ajouter(n, item(niveauSource)->pts[2 * k], item(niveauSource)->pts[2 * k + 1]);
}
EXPORT void _SupprimerContour(int v) { Item *n = item(vue_item(v)); if (n) { n->nPts = 0; g_modifie = 1; } }
/* The walls of the outer contour: one per side, children of the level (the rooms keep theirs). */
EXPORT void _CreerLesMurs(int v)
{
	int n = vue_item(v);
	if (!item(n)) return;
	set_d(n, "MURS", 1);
	for (int m; (m = fils_suivant(n, T_MUR, 0)); ) item_supprimer(m);
	for (int k = 0, nb = item(n)->nPts; k < nb && nb >= 3; k++) {
		int m = item_nouveau(T_MUR, n, "");
		Item *p = item(n);
		set_d(m, "X1", p->pts[2 * k]); set_d(m, "Y1", p->pts[2 * k + 1]);
		set_d(m, "X2", p->pts[2 * ((k + 1) % nb)]); set_d(m, "Y2", p->pts[2 * ((k + 1) % nb) + 1]);
		set_d(m, "EPAISSEUR", pd(n, cle_n("EP_COTE", k), pd(n, "EP_CONTOUR", pd(g_racine, "EP_MUR_EXT_ISOLE", 0.30)))); set_d(m, "EXTERIEUR", 1);
	}
	g_modifie = 1;
}
EXPORT void _SupprimerLesMurs(int v) { int n = vue_item(v); set_d(n, "MURS", 0); for (int m; (m = fils_suivant(n, T_MUR, 0)); ) item_supprimer(m); }
EXPORT void _MonterLesMursJusqua(int v, bool bDalleSup) { set_d(vue_item(v), bDalleSup ? "MURS_DALLE_SUP" : "MURS_PLAFOND", 1); }
EXPORT bool _LesMursMontentIlsJusqua(int v, bool bDalleSup) { return pd(vue_item(v), bDalleSup ? "MURS_DALLE_SUP" : "MURS_PLAFOND", 0) != 0; }
EXPORT bool _MursExistent(int v) { return desc_suivant(vue_item(v), T_MUR, 0) != 0; }

/* ---- Printing and exports: no printer here (the Excel, IFC, MIAO and graphic exports: exports.c). */
EXPORT void _PreparerImpression(int v) { (void)v; }
EXPORT void _Imprimer(int v, int hDC, int x, int y, int w, int h, bool b) { (void)v; (void)hDC; (void)x; (void)y; (void)w; (void)h; (void)b; }
/* The items of type siTypeItem of an export: in the item, or in the members of a zone (the
 * member itself when it has that type). */
EXPORT void *_GetListeExcelItems(int data, short siTypeData, short siTypeItem, bool liees, bool ext, bool trier)
{
	(void)siTypeData; (void)liees; (void)ext; (void)trier;
	static int tampon[65536];
	int n = 0;
	Item *z = item(data);
	int nRacines = type_de(data) == T_ZONE ? z->nLiens : 1;
	for (int i = 0; i < nRacines && n < 65535; i++) {
		int racine = type_de(data) == T_ZONE ? z->liens[i] : data;
		if (type_de(racine) == siTypeItem) tampon[n++] = racine;
		for (int p = desc_suivant(racine, siTypeItem, 0); p && n < 65535; p = desc_suivant(racine, siTypeItem, p)) tampon[n++] = p;
	}
	liste_debut();
	for (int i = 0; i < n; i++) liste_ajouter(tampon[i]);
	return liste_fin();
}
EXPORT void *_GetListeExcelObjets(int data, short siType)
{
	liste_debut();
	for (int o = desc_suivant(data, siType, 0); o; o = desc_suivant(data, siType, o)) liste_ajouter(o);
	return liste_fin();
}
/* ---- Views of a wall or a facade drawn into a device context: kept, not drawn. */
EXPORT void *_InitVueParoiDeFace(int data, int paroi, int w, int h) { int v = item_nouveau(T_VUE_FACE, 0, ""); set_d(v, "ITEM", data); set_d(v, "PAROI", paroi); set_d(v, "DX", w); set_d(v, "DY", h); return (void *)(long)v; }
EXPORT void _DessinerParoiDeFace(int hDC, int v, int w, int h) { (void)hDC; set_d(v, "DX", w); set_d(v, "DY", h); }
EXPORT void _FinVueParoiDeFace(int v) { if (type_de(v) == T_VUE_FACE) item_supprimer(v); }
EXPORT void *_InitVueDessusDeFacade(int facade, int w, int h) { return _InitVueParoiDeFace(facade, 0, w, h); }
EXPORT void _DessinerFacadeDeDessus(int hDC, int v, int w, int h) { _DessinerParoiDeFace(hDC, v, w, h); }
EXPORT void _FinVueFacadeDeDessus(int v) { _FinVueParoiDeFace(v); }
