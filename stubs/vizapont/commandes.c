/* Stand-in for vizapont.dll: the options, the current command with its slots, the views (by
 * window handle; nothing is drawn), the selection, labels and exports. */
#include "vizapont.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <math.h>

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
EXPORT void _DialogueFindDescriptions(int x, int y) { (void)x; (void)y; }
EXPORT bool _DialogueParametresImpression(int x, int y) { (void)x; (void)y; return false; }
EXPORT bool _DialogueParametresCartouche(const char *s, int x, int y) { (void)s; (void)x; (void)y; return false; }
/* Colours (COLORREF) by object type; the defaults when asked, or when none was set. */
static unsigned couleur_defaut(short t) { return t == T_MUR ? 0x404040 : t == T_PIECE ? 0xF0F0F0 : t == T_POINT ? 0x0000FF : 0x000000; }
EXPORT unsigned _GetLaCouleur(short siType, bool bSansDefaut) { return bSansDefaut ? couleur_defaut(siType) : (unsigned)opt_d(cle_n("COULEUR", siType), couleur_defaut(siType)); }
EXPORT void _SetLaCouleur(short siType, unsigned uiColor) { set_opt(cle_n("COULEUR", siType), uiColor); }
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
#define NB_SLOTS 32
static struct {
	int vue, actif; unsigned commande, action;
	int i[NB_SLOTS]; double d[NB_SLOTS]; char *s[NB_SLOTS];
	int crees[256], nCrees;      /* items made by the command, for undo */
	int precedente; unsigned commandePrecedente;
} c;
enum { UNDO = 32774, AJOUTER = 32908, DESSIN_MURS = 32870, DESSIN_POINTS = 32872, DESSIN_EQUIPEMENTS = 32883,
	DESSIN_OUVERTURES_SIMPLES = 32857, MESURE_HAUTEUR = 32859 };
static void cb_commande(bool bClic) { if (g_cbCommande) g_cbCommande(bClic); }

EXPORT bool _InitialisationModifCallBack(int refVue, void *cb) { (void)refVue; g_cbCommande = (void (*)(bool))cb; return true; }
EXPORT bool _InitialisationCommande(int ptrDataVue, unsigned uiCommande, int ptrvalue)
{
	if (type_de(ptrDataVue) != T_VUE) return false;
	for (int k = 0; k < NB_SLOTS; k++) { free(c.s[k]); c.s[k] = NULL; c.i[k] = 0; c.d[k] = 0; }
	c.vue = ptrDataVue; c.actif = 1; c.commande = uiCommande; c.action = 0; c.nCrees = 0;
	c.i[0] = ptrvalue;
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
	if (uiAction == UNDO) return c.nCrees > 0;
	return uiAction == c.action ? 2 : 1;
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
			if (p && p->nPts) p->nPts--;
			item_supprimer(id);
		}
		return;
	}
	if (a != AJOUTER || c.nCrees >= 256) return;
	if (c.commande == DESSIN_MURS && type_de(data) == T_PIECE) {
		Item *p = item(data);
		if (!p->nPts) pt_ajouter(data, 0, 0);
		p = item(data);
		double x1 = p->pts[2 * p->nPts - 2], y1 = p->pts[2 * p->nPts - 1], r = c.d[2] * M_PI / 180;
		double x2 = x1 + c.d[1] * cos(r), y2 = y1 + c.d[1] * sin(r);
		double x0 = p->pts[0], y0 = p->pts[1];
		int m = item_nouveau(T_MUR, data, "");
		set_d(m, "X1", x1); set_d(m, "Y1", y1); set_d(m, "X2", x2); set_d(m, "Y2", y2);
		set_d(m, "EPAISSEUR", pd(g_racine, "EP_MUR_EXT_ISOLE", 0.30));
		/* the outline closes on its first point rather than repeating it */
		if (hypot(x2 - x0, y2 - y0) > 1e-9) { pt_ajouter(data, x2, y2); set_d(m, "POINT_AJOUTE", 1); }
		c.crees[c.nCrees++] = m;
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
}
EXPORT bool _SetActionCommande(unsigned uiAction)
{
	if (!c.actif) return false;
	c.action = uiAction;
	executer(uiAction);
	cb_commande(false);
	return true;
}
EXPORT void _TerminerCommande(bool bValide)
{
	if (!c.actif) return;
	if (!bValide) while (c.nCrees) executer(UNDO);
	c.precedente = c.vue; c.commandePrecedente = c.commande;
	c.actif = 0; c.nCrees = 0;
	g_cbCommande = NULL;
}
EXPORT void _TerminerCommandePrecedente(void) { c.precedente = 0; }
EXPORT double _GetDoubleCommande(int n) { return n >= 0 && n < NB_SLOTS ? c.d[n] : 0; }
EXPORT void _SetDoubleCommande(int n, double d) { if (n >= 0 && n < NB_SLOTS) c.d[n] = d; }
EXPORT int _GetIntCommande(int n) { return n >= 0 && n < NB_SLOTS ? c.i[n] : 0; }
EXPORT void _SetIntCommande(int n, int v) { if (n >= 0 && n < NB_SLOTS) c.i[n] = v; }
EXPORT const char *_GetStringCommande(int n) { return chaine(n >= 0 && n < NB_SLOTS && c.s[n] ? c.s[n] : ""); }
EXPORT void _SetStringCommande(int n, const char *s) { if (n >= 0 && n < NB_SLOTS) { free(c.s[n]); c.s[n] = strdup(s ? s : ""); } }
/* The command's shared lists (iTab): the rooms of the view's level (0) and the canvases (1). */
EXPORT const char *_GetTabStringCommande(int iTab, int iNum)
{
	int racine = iTab == 0 ? vue_item(c.vue) : 0, type = iTab == 0 ? T_PIECE : T_CANEVAS, k = 0;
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
/* 1 = camera, 2 = object: a drag moves the camera. */
EXPORT int _MouvementSouris(int v, int px, int py) { (void)v; (void)px; (void)py; return 1; }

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
EXPORT bool _ToucheSouris(int v, bool bGauche, short siDown, int px, int py)
{
	if (type_de(v) != T_VUE) return false;
	if (c.actif && c.vue == v) { cb_commande(true); return true; }
	if (bGauche && siDown == 0) {
		int p = (int)(long)_GetDataPieceSousPosition(v, px, py);
		if (p) selectionner(v, T_PIECE, p, 0);
		else if (fils_suivant(v, T_SELECTION, 0)) { vider_selection(v); signaler_selection(); }
		return true;
	}
	return false;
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
		liste_ajouter(obj ? obj : (int)pd(s, "DATA", 0));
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
EXPORT bool _SelectionAUneParoiExterieure(int v) { int o = premier_selectionne(v); return type_de(o) == T_MUR && pd(o, "EXTERIEUR", 1) != 0; }
EXPORT bool _SelectionAUneParoiSecondaire(int v) { return pd(premier_selectionne(v), "SECONDAIRE", 0) != 0; }
EXPORT bool _SelectionAUnCercle(int v) { return pd(premier_selectionne(v), "CERCLE", 0) != 0; }
EXPORT bool _SelectionAUnPointExterieur(int v) { int o = premier_selectionne(v); return type_de(o) == T_POINT && pd(o, "EXTERIEUR", 0) != 0; }
EXPORT bool _SelectionEstUneLiaisonParProlongement(int v) { return pd(premier_selectionne(v), "PROLONGEMENT", 0) != 0; }
EXPORT short _GetPosTexteObjetSelectionne(int v) { return (short)pd(premier_selectionne(v), "POS_TEXTE", 1); }
EXPORT bool _SetPosTexteObjetSelectionne(int v, short p) { int o = premier_selectionne(v); if (!o) return false; set_d(o, "POS_TEXTE", p); return true; }
EXPORT short _GetEspacemObjetSelectionne(int v) { return (short)pd(premier_selectionne(v), "ESPACEMENT", 0); }
EXPORT bool _SetEspacemObjetSelectionne(int v, short e) { int o = premier_selectionne(v); if (!o) return false; set_d(o, "ESPACEMENT", e); return true; }
EXPORT void _CentrerTextePiecesSelectionnees(int v) { (void)v; }
EXPORT void _AnnulerParametreAffichage(int v, short siType) { (void)v; (void)siType; }
EXPORT void _SetNumeroDansEtiquette(int v, bool forPts) { set_d(v, "NUMERO_ETQ", forPts); }

/* ---- Labels: ETIQUETTE children of the labelled object. */
EXPORT void _CreerEtq(int v, const char *strTexte)
{
	int o = premier_selectionne(v);
	if (item(o)) { int e = item_nouveau(T_ETIQUETTE, o, strTexte); signaler_selection(); (void)e; }
}
EXPORT void _CreerOuConfigEtq(int v, short eType, int px, int py, const char *strTexte)
{
	double x, y;
	int o = premier_selectionne(v);
	if (!item(o)) o = vue_item(v);
	if (!item(o)) return;
	vers_modele(v, px, py, &x, &y);
	int e = item_nouveau(T_ETIQUETTE, o, strTexte);
	set_d(e, "TYPE_ETQ", eType); set_d(e, "X", x); set_d(e, "Y", y);
}
EXPORT bool _AddEtq(int data) { return item(data) && item_nouveau(T_ETIQUETTE, data, ""); }
EXPORT bool _PeutOnCreerNouvelleEtiquette(int data, short siType) { (void)siType; return item(data) != NULL; }
EXPORT void _SupprimerEtq(int v, short siType)
{
	int o = premier_selectionne(v);
	for (int e = fils_suivant(o, T_ETIQUETTE, 0); e; e = fils_suivant(o, T_ETIQUETTE, e))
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
	int n = 0;
	for (int e = desc_suivant(data, T_ETIQUETTE, 0); e; e = desc_suivant(data, T_ETIQUETTE, e)) {
		char t[32];
		snprintf(t, sizeof t, iFormat == 1 ? "%c" : "%d", iFormat == 1 ? 'A' + n % 26 : n + 1);
		item_renommer(e, t);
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
EXPORT void _VerifierAjoutContourExterieur(int niveau) { (void)niveau; }
EXPORT void _CreerLesMurs(int v) { set_d(vue_item(v), "MURS", 1); }
EXPORT void _SupprimerLesMurs(int v) { int n = vue_item(v); set_d(n, "MURS", 0); for (int m; (m = desc_suivant(n, T_MUR, 0)); ) item_supprimer(m); }
EXPORT void _MonterLesMursJusqua(int v, bool bDalleSup) { set_d(vue_item(v), bDalleSup ? "MURS_DALLE_SUP" : "MURS_PLAFOND", 1); }
EXPORT bool _LesMursMontentIlsJusqua(int v, bool bDalleSup) { return pd(vue_item(v), bDalleSup ? "MURS_DALLE_SUP" : "MURS_PLAFOND", 0) != 0; }
EXPORT bool _MursExistent(int v) { return desc_suivant(vue_item(v), T_MUR, 0) != 0; }

/* ---- Printing and exports: no printer, no Excel, no IFC writer here. */
EXPORT void _PreparerImpression(int v) { (void)v; }
EXPORT void _Imprimer(int v, int hDC, int x, int y, int w, int h, bool b) { (void)v; (void)hDC; (void)x; (void)y; (void)w; (void)h; (void)b; }
EXPORT void _ExportGraphique(int v, short t) { (void)v; (void)t; }
EXPORT void _ExportEnTableur(int data) { (void)data; }
EXPORT void _ExportZoneEnTableur(int data) { (void)data; }
EXPORT bool _ExportIFC(int data, unsigned obj, const char *f, bool a, bool b, bool d) { (void)data; (void)obj; (void)f; (void)a; (void)b; (void)d; return false; }
EXPORT bool _ExportMIAO(const char *f, int data) { (void)f; (void)data; return false; }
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
/* Excel is driven through its local install, which this machine has not: the progress runs over
 * the items and the export reports failure. */
EXPORT bool _ExportVersExcel(int data, short siTypeData, const char *modele, const char *fichier, bool liees, bool ext, const char *libelle, bool trier, bool supp, bool ouvrir, void *cbProgress)
{
	(void)modele; (void)fichier; (void)libelle; (void)supp; (void)ouvrir;
	g_cbProgress = (int (*)(short))cbProgress;
	int *liste = _GetListeExcelItems(data, siTypeData, T_PIECE, liees, ext, trier), n = liste[0];
	for (int i = 0; g_cbProgress && i <= n; i++) g_cbProgress((short)(n ? i * 100 / n : 100));
	return false;
}

/* ---- Views of a wall or a facade drawn into a device context: kept, not drawn. */
EXPORT void *_InitVueParoiDeFace(int data, int paroi, int w, int h) { int v = item_nouveau(T_VUE_FACE, 0, ""); set_d(v, "ITEM", data); set_d(v, "PAROI", paroi); set_d(v, "DX", w); set_d(v, "DY", h); return (void *)(long)v; }
EXPORT void _DessinerParoiDeFace(int hDC, int v, int w, int h) { (void)hDC; set_d(v, "DX", w); set_d(v, "DY", h); }
EXPORT void _FinVueParoiDeFace(int v) { if (type_de(v) == T_VUE_FACE) item_supprimer(v); }
EXPORT void *_InitVueDessusDeFacade(int facade, int w, int h) { return _InitVueParoiDeFace(facade, 0, w, h); }
EXPORT void _DessinerFacadeDeDessus(int hDC, int v, int w, int h) { _DessinerParoiDeFace(hDC, v, w, h); }
EXPORT void _FinVueFacadeDeDessus(int v) { _FinVueParoiDeFace(v); }
