/* Stand-in for vizapont.dll, its Viz'Edit half (VizEditNatif): views of a title block or of an
 * equipment symbol holding graphic elements drawn with the mouse, the selection and its style,
 * and the editor's configuration items (categories, symbols, placement modes, data groups and
 * data), kept in memory. A title block view is saved at its file in a text format of its own. */
#include "vizapont.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <math.h>

/* VizEditPont.enumElementGraphique */
enum { E_AUCUN = 0, E_SEGMENT, E_ARC, E_RECT, E_CERCLE, E_ELLIPSE, E_IMAGE, E_TEXTE, E_CADRE_PAGE, E_CADRE_VUE, E_MULTI_SEGMENT, E_MULTI_ARC };
static int (*s_cbGeneric)(short, const char *, const char *);
static int s_racineConfig;

EXPORT void _VE_SetInitialisation(int hwndAppli, void *cbGeneric) { (void)hwndAppli; s_cbGeneric = (int (*)(short, const char *, const char *))cbGeneric; }

/* ---- Views and their elements */
static int vue(int v) { return type_de(v) == T_VE_VUE ? v : 0; }
static int element_nouveau(int v, int type, double x1, double y1, double x2, double y2)
{
	int e = item_nouveau(T_VE_ELEMENT, v, "");
	set_d(e, "TYPE", type); set_d(e, "X1", x1); set_d(e, "Y1", y1); set_d(e, "X2", x2); set_d(e, "Y2", y2);
	set_d(e, "COULEUR", pd(v, "COULEUR", 0)); set_d(e, "EPAISSEUR", pd(v, "EPAISSEUR", 1));
	set_d(e, "HAUTEUR_TEXTE", pd(v, "HAUTEUR_TEXTE", 3.5)); set_s(e, "FONTE", ps(v, "FONTE", "Arial"));
	return e;
}
/* the file of a title block view is a path; an equipment view names "SYMBOLES.TXT cat/symb" */
static int est_fichier(int v) { return pd(v, "CARTOUCHE", 0) != 0 && *ps(v, "FICHIER", ""); }
static void chemin(int v, char *f, int taille)
{
	copier_chaine(f, taille, ps(v, "FICHIER", ""));
	for (char *c = f; *c; c++) if (*c == '\\') *c = '/';
}
static const char *s_cles[] = { "TYPE", "X1", "Y1", "X2", "Y2", "COULEUR", "EPAISSEUR", "STYLE", "REMPLISSAGE", "HAUTEUR_TEXTE", "GRAS", "ITALIQUE", "ALIGN" };
#define NB_CLES ((int)(sizeof s_cles / sizeof s_cles[0]))
static void charger(int v)
{
	char f[1024], ligne[4096];
	chemin(v, f, sizeof f);
	FILE *fi = fopen(f, "r");
	if (!fi) return;
	if (fgets(ligne, sizeof ligne, fi) && strncmp(ligne, "VIZEDIT-STANDIN", 15) == 0)
		while (fgets(ligne, sizeof ligne, fi)) {
			ligne[strcspn(ligne, "\r\n")] = 0;
			int e = item_nouveau(T_VE_ELEMENT, v, "");
			char *c = ligne;
			for (int k = 0; k < NB_CLES && c; k++) { set_d(e, s_cles[k], atof(c)); c = strchr(c, '\t'); if (c) c++; }
			for (const char *n = "FONTE"; c; n = n[0] == 'F' ? "TEXTE" : "PARAM") {
				char *fin = strchr(c, '\t');
				if (fin) *fin = 0;
				set_s(e, n, c);
				c = fin ? fin + 1 : NULL;
				if (n[0] == 'P') break;
			}
		}
	fclose(fi);
}
EXPORT int _VE_NouvelleVue(bool bCartouche, int hwnd, const char *strFichier)
{
	int v = item_nouveau(T_VE_VUE, 0, "");
	set_d(v, "CARTOUCHE", bCartouche); set_d(v, "HWND", hwnd); set_s(v, "FICHIER", strFichier);
	set_d(v, "ECHELLE", 2); set_d(v, "TRANSFO", -1);
	if (est_fichier(v)) charger(v);
	return v;
}
EXPORT bool _VE_EnregistrerVue(int v)
{
	if (!vue(v)) return false;
	if (est_fichier(v)) {
		char f[1024];
		chemin(v, f, sizeof f);
		FILE *fo = fopen(f, "w");
		if (!fo) return false;
		fputs("VIZEDIT-STANDIN\t1\n", fo);
		for (int e = fils_suivant(v, T_VE_ELEMENT, 0); e; e = fils_suivant(v, T_VE_ELEMENT, e)) {
			for (int k = 0; k < NB_CLES; k++) fprintf(fo, "%.17g\t", pd(e, s_cles[k], 0));
			fprintf(fo, "%s\t%s\t%s\n", ps(e, "FONTE", ""), ps(e, "TEXTE", ""), ps(e, "PARAM", ""));
		}
		if (fclose(fo) != 0) return false;
	}
	set_d(v, "MODIFIEE", 0);
	return true;
}
EXPORT bool _VE_VueEstModifiee(int v) { return pd(v, "MODIFIEE", 0) != 0; }
EXPORT void _VE_ActiverVue(int v) { (void)v; }
EXPORT void _VE_DetruireVue(int v) { if (vue(v)) item_supprimer(v); }
EXPORT void _VE_Dessiner(int v) { (void)v; }
EXPORT void _VE_MAJVue(int v, bool b) { (void)v; (void)b; }
EXPORT void _VE_MAJToutesVues(short si) { (void)si; }
EXPORT bool _VE_Dimensionner(int v, int dx, int dy, bool b) { (void)b; if (!vue(v)) return false; set_d(v, "DX", dx); set_d(v, "DY", dy); return true; }
/* screen to drawing: mm from the bottom left corner of the window at ECHELLE pixels a mm */
EXPORT void _VE_ConvertCoodinates(int v, int px, int py, double *x, double *y)
{
	double e = pd(v, "ECHELLE", 2);
	*x = (px - pd(v, "OX", 0)) / e; *y = (pd(v, "DY", 0) - py - pd(v, "OY", 0)) / e;
}
EXPORT bool _VE_ZoomTout(int v)
{
	double xmax = 0, ymax = 0;
	for (int e = fils_suivant(v, T_VE_ELEMENT, 0); e; e = fils_suivant(v, T_VE_ELEMENT, e)) {
		xmax = fmax(xmax, fmax(pd(e, "X1", 0), pd(e, "X2", 0))); ymax = fmax(ymax, fmax(pd(e, "Y1", 0), pd(e, "Y2", 0)));
	}
	if (!vue(v) || xmax <= 0 || ymax <= 0 || pd(v, "DX", 0) <= 0) return false;
	set_d(v, "ECHELLE", 0.9 * fmin(pd(v, "DX", 0) / xmax, pd(v, "DY", 0) / ymax)); set_d(v, "OX", 0); set_d(v, "OY", 0);
	return true;
}
EXPORT bool _VE_RouletteSouris(int v, int delta, int px, int py) { (void)px; (void)py; set_d(v, "ECHELLE", pd(v, "ECHELLE", 2) * (delta > 0 ? 1.25 : 0.8)); return true; }
EXPORT bool _VE_ToucheClavier(int v, int ch, bool bDown)
{
	extern bool _VE_SupprimerSelection(int);
	return bDown && ch == 46 /* Suppr */ ? _VE_SupprimerSelection(v) : false;
}
EXPORT int _VE_EstSurPointChaud(int v, int px, int py) { (void)v; (void)px; (void)py; return 0; }

/* ---- Selection: the elements marked SELECTION; the first gives the values read. */
static int premier(int v) { for (int e = fils_suivant(v, T_VE_ELEMENT, 0); e; e = fils_suivant(v, T_VE_ELEMENT, e)) if (pd(e, "SELECTION", 0)) return e; return 0; }
static void deselectionner(int v) { for (int e = fils_suivant(v, T_VE_ELEMENT, 0); e; e = fils_suivant(v, T_VE_ELEMENT, e)) set_d(e, "SELECTION", 0); }
static int dans(int e, double x, double y)
{
	double x1 = fmin(pd(e, "X1", 0), pd(e, "X2", 0)) - 1, x2 = fmax(pd(e, "X1", 0), pd(e, "X2", 0)) + 1;
	double y1 = fmin(pd(e, "Y1", 0), pd(e, "Y2", 0)) - 1, y2 = fmax(pd(e, "Y1", 0), pd(e, "Y2", 0)) + 1;
	return x >= x1 && x <= x2 && y >= y1 && y <= y2;
}
/* A press starts an element of the current kind, the release ends it and selects it; with no
 * kind, a press selects the element under the cursor. */
EXPORT bool _VE_ToucheSouris(int v, bool bGauche, short siBouton, int px, int py)
{
	double x, y;
	if (!vue(v) || !bGauche) return false;
	_VE_ConvertCoodinates(v, px, py, &x, &y);
	int mode = (int)pd(v, "MODE_GRAPHIQUE", E_AUCUN);
	if (siBouton == 0) {
		set_d(v, "X_APPUI", x); set_d(v, "Y_APPUI", y); set_d(v, "APPUI", 1);
		if (mode == E_AUCUN) {
			deselectionner(v);
			for (int e = fils_suivant(v, T_VE_ELEMENT, 0); e; e = fils_suivant(v, T_VE_ELEMENT, e)) if (dans(e, x, y)) { set_d(e, "SELECTION", 1); break; }
		}
		return true;
	}
	if (siBouton == 1 && pd(v, "APPUI", 0) && mode != E_AUCUN) {
		deselectionner(v);
		int e = element_nouveau(v, mode, pd(v, "X_APPUI", 0), pd(v, "Y_APPUI", 0), x, y);
		set_d(e, "SELECTION", 1);
		set_d(v, "MODIFIEE", 1);
	}
	set_d(v, "APPUI", 0);
	return true;
}
EXPORT bool _VE_MouvementSouris(int v, int px, int py) { (void)px; (void)py; return pd(v, "APPUI", 0) != 0; }
EXPORT bool _VE_SupprimerSelection(int v)
{
	bool fait = false;
	for (int e; (e = premier(v)); fait = true) item_supprimer(e);
	if (fait) set_d(v, "MODIFIEE", 1);
	return fait;
}
EXPORT short _VE_ElementSelectionne(int v) { return (short)pd(premier(v), "TYPE", E_AUCUN); }
EXPORT short _VE_ModeModifGraphiqueCourant(int v) { return (short)pd(v, "MODE_GRAPHIQUE", E_AUCUN); }
EXPORT void _VE_ChangerModeModifGraphique(int v, short mode) { set_d(v, "MODE_GRAPHIQUE", mode); }
EXPORT const char *_VE_TexteModifGraphiqueCourant(int v)
{
	static const char *textes[] = { "Sélection : cliquer sur un élément", "Segment", "Arc", "Rectangle", "Cercle", "Ellipse", "Image",
		"Texte", "Cadre de page", "Cadre de vue", "Segments en série", "Arcs en série" };
	int mode = (int)pd(v, "MODE_GRAPHIQUE", E_AUCUN);
	if (mode <= E_AUCUN || mode > E_MULTI_ARC) return chaine(textes[0]);
	return chaine_fmt("%s : appuyer au premier point, relâcher au second", textes[mode]);
}
EXPORT bool _VE_CadrePageEstDessine(int v)
{
	for (int e = fils_suivant(v, T_VE_ELEMENT, 0); e; e = fils_suivant(v, T_VE_ELEMENT, e)) if (pd(e, "TYPE", 0) == E_CADRE_PAGE) return true;
	return false;
}
/* style of the selection: set on every selected element, and kept for the next ones */
static void appliquer(int v, const char *cle, double d)
{
	set_d(v, cle, d);
	for (int e = fils_suivant(v, T_VE_ELEMENT, 0); e; e = fils_suivant(v, T_VE_ELEMENT, e))
		if (pd(e, "SELECTION", 0)) { set_d(e, cle, d); set_d(v, "MODIFIEE", 1); }
}
static void appliquer_s(int v, const char *cle, const char *s)
{
	set_s(v, cle, s);
	for (int e = fils_suivant(v, T_VE_ELEMENT, 0); e; e = fils_suivant(v, T_VE_ELEMENT, e))
		if (pd(e, "SELECTION", 0)) { set_s(e, cle, s); set_d(v, "MODIFIEE", 1); }
}
static double lire(int v, const char *cle, double def) { int e = premier(v); return e ? pd(e, cle, def) : pd(v, cle, def); }
EXPORT unsigned _VE_GetSelectionColor(int v) { return (unsigned)lire(v, "COULEUR", 0); }
EXPORT void _VE_SetSelectionColor(int v, unsigned c) { appliquer(v, "COULEUR", c); }
EXPORT int _VE_GetSelectionThicknessLine(int v) { return (int)lire(v, "EPAISSEUR", 1); }
EXPORT void _VE_SetSelectionThicknessLine(int v, int i) { appliquer(v, "EPAISSEUR", i); }
EXPORT int _VE_GetSelectionStyleLine(int v) { return (int)lire(v, "STYLE", 0); }
EXPORT void _VE_SetSelectionStyleLine(int v, int i) { appliquer(v, "STYLE", i); }
EXPORT double _VE_GetSelectionTextHeight(int v) { return lire(v, "HAUTEUR_TEXTE", 3.5); }
EXPORT void _VE_SetSelectionTextHeight(int v, double d) { appliquer(v, "HAUTEUR_TEXTE", d); }
EXPORT int _VE_GetSelectionRemplissage(int v) { return (int)lire(v, "REMPLISSAGE", 0); }
EXPORT void _VE_SetSelectionRemplissage(int v, int i) { appliquer(v, "REMPLISSAGE", i); }
EXPORT bool _VE_GetSelectionBold(int v) { return lire(v, "GRAS", 0) != 0; }
EXPORT void _VE_InverseSelectionBold(int v) { appliquer(v, "GRAS", !_VE_GetSelectionBold(v)); }
EXPORT bool _VE_GetSelectionItalic(int v) { return lire(v, "ITALIQUE", 0) != 0; }
EXPORT void _VE_InverseSelectionItalic(int v) { appliquer(v, "ITALIQUE", !_VE_GetSelectionItalic(v)); }
EXPORT int _VE_GetSelectionAlign(int v) { return (int)lire(v, "ALIGN", 0); }
EXPORT void _VE_SetSelectionAlign(int v, int i) { appliquer(v, "ALIGN", i); }
EXPORT const char *_VE_GetSelectionFont(int v) { int e = premier(v); return chaine(ps(e ? e : v, "FONTE", "Arial")); }
EXPORT void _VE_SetSelectionFont(int v, const char *s) { appliquer_s(v, "FONTE", s); }
EXPORT const char *_VE_GetSelectionText(int v) { return chaine(ps(premier(v), "TEXTE", "")); }
EXPORT void _VE_SetSelectionText(int v, const char *s)
{
	for (int e = fils_suivant(v, T_VE_ELEMENT, 0); e; e = fils_suivant(v, T_VE_ELEMENT, e))
		if (pd(e, "SELECTION", 0) && pd(e, "TYPE", 0) == E_TEXTE) { set_s(e, "TEXTE", s); set_d(v, "MODIFIEE", 1); }
}
EXPORT const char *_VE_GetSelectionTexteParam(int v) { return chaine(ps(premier(v), "PARAM", "")); }
/* The engine lists the data to insert in a menu at (x, y): no menu here, nothing is inserted. */
EXPORT void _VE_ChangeSelectionTexteParam(int v, int x, int y, const char **champs, int nc, const char **valeurs, int nv, bool a, bool b)
{ (void)v; (void)x; (void)y; (void)champs; (void)nc; (void)valeurs; (void)nv; (void)a; (void)b; }
EXPORT void _VE_GetSelectionGraphiqueDim(int v, double *dx, double *dy)
{
	int e = premier(v);
	*dx = fabs(pd(e, "X2", 0) - pd(e, "X1", 0)); *dy = fabs(pd(e, "Y2", 0) - pd(e, "Y1", 0));
}
/* -1 leaves that dimension as it is */
EXPORT void _VE_SetSelectionGraphiqueDim(int v, double dx, double dy)
{
	int e = premier(v), n = 0;
	for (int f = fils_suivant(v, T_VE_ELEMENT, 0); f; f = fils_suivant(v, T_VE_ELEMENT, f)) n += pd(f, "SELECTION", 0) != 0;
	if (n != 1) return;
	if (dx >= 0) set_d(e, "X2", pd(e, "X1", 0) + (pd(e, "X2", 0) >= pd(e, "X1", 0) ? dx : -dx));
	if (dy >= 0) set_d(e, "Y2", pd(e, "Y1", 0) + (pd(e, "Y2", 0) >= pd(e, "Y1", 0) ? dy : -dy));
	set_d(v, "MODIFIEE", 1);
}
EXPORT void _VE_ChangerImageSelection(int v) { (void)v; }
/* Mirror of the selection (of the whole drawing when nothing is selected) about its centre. */
EXPORT void _VE_Symetrie(int v, bool bSelonX)
{
	const char *a = bSelonX ? "X1" : "Y1", *b = bSelonX ? "X2" : "Y2";
	int tout = !premier(v);
	double mn = 1e300, mx = -1e300;
	for (int pass = 0; pass < 2; pass++)
		for (int e = fils_suivant(v, T_VE_ELEMENT, 0); e; e = fils_suivant(v, T_VE_ELEMENT, e)) {
			if (!tout && !pd(e, "SELECTION", 0)) continue;
			if (!pass) { mn = fmin(mn, fmin(pd(e, a, 0), pd(e, b, 0))); mx = fmax(mx, fmax(pd(e, a, 0), pd(e, b, 0))); }
			else { set_d(e, a, mn + mx - pd(e, a, 0)); set_d(e, b, mn + mx - pd(e, b, 0)); set_d(v, "MODIFIEE", 1); }
		}
}
EXPORT short _VE_ModeTransformationCourant(int v) { return (short)pd(v, "TRANSFO", -1); }
EXPORT void _VE_ChangerModeTransformation(int v, short t) { set_d(v, "TRANSFO", t); }
EXPORT bool _VE_ModePaysageEstActif(int v) { return pd(v, "PAYSAGE", 0) != 0; }
EXPORT void _VE_ActiverModePaysage(int v, bool b) { set_d(v, "PAYSAGE", b); }
EXPORT bool _VE_ModeA3EstActif(int v) { return pd(v, "A3", 0) != 0; }
EXPORT void _VE_ActiverModeA3(int v, bool b) { set_d(v, "A3", b); }
EXPORT void _VE_SetModeSouris(short si) { set_opt("VE_MODE_SOURIS", si); }
EXPORT short _VE_GetModeSouris(void) { return (short)opt_d("VE_MODE_SOURIS", 0); }
EXPORT bool _VE_TrameMagnetiqueEstActive(void) { return opt_d("VE_TRAME", 0) != 0; }
EXPORT void _VE_ActiverTrameMagnetique(bool b) { set_opt("VE_TRAME", b); }
EXPORT void _VE_DialogDescriptions(void) {}
EXPORT void _VE_DialogNomsPiecesNiveaux(void) {}
EXPORT void _VE_DialogCatalogueOuvertures(void) {}
EXPORT void _VE_PrevisulaliserLesDonnees(bool b) { (void)b; }

/* ---- Configuration: categories > symbols > placement modes, and data groups > data (general
 * data under 0, project data under 1). An item named by a call that is not known yet is taken
 * as existing: the editor reads its lists from the configuration files itself. */
static int racine(void) { if (!item(s_racineConfig)) s_racineConfig = item_nouveau(T_VE_CATEGORIE - 100, 0, "config"); return s_racineConfig; }
static int trouver(int parent, int type, const char *nom, int creer)
{
	int id = chercher_nom(parent, type, nom);
	return id || !creer || !nom || !*nom ? id : item_nouveau(type, parent, nom);
}
static int categorie(const char *c, int creer) { return trouver(racine(), T_VE_CATEGORIE, c, creer); }
static int symbole(const char *c, const char *s, int creer) { int k = categorie(c, creer); return k ? trouver(k, T_VE_SYMBOLE, s, creer) : 0; }
static int donnees(bool bProjet) { int r = racine(); int d = trouver(r, T_VE_GROUPE, bProjet ? "#projet" : "#generales", 1); return d; }
static bool renommer(int id, int type, const char *nom)
{
	if (!id || !nom || !*nom || (chercher_nom(item(id)->parent, type, nom) && strcmp(item(id)->nom, nom) != 0)) return false;
	item_renommer(id, nom);
	return true;
}
/* Renames a category, or moves strSymbole from strAncienne to strNouvelle. */
EXPORT bool _VE_ChangeNomCategorie(const char *strAncienne, const char *strNouvelle, const char *strSymbole)
{
	if (!strSymbole || !*strSymbole) return renommer(categorie(strAncienne, 1), T_VE_CATEGORIE, strNouvelle);
	int s = symbole(strAncienne && *strAncienne ? strAncienne : "#sans", strSymbole, 1), k = categorie(strNouvelle, 1);
	if (!s || !k || chercher_nom(k, T_VE_SYMBOLE, strSymbole)) return false;
	item(s)->parent = k;
	return true;
}
EXPORT bool _VE_ChangeNomSymbole(const char *c, const char *a, const char *n) { return renommer(symbole(c, a, 1), T_VE_SYMBOLE, n); }
EXPORT bool _VE_ChangeNomModeImplantation(const char *c, const char *s, const char *a, const char *n) { int k = symbole(c, s, 1); return renommer(trouver(k, T_VE_MODE, a, 1), T_VE_MODE, n); }
EXPORT bool _VE_NouveauEquipement(const char *c, const char *s) { if (!s || !*s || symbole(c, s, 0)) return false; return symbole(c, s, 1) != 0; }
EXPORT bool _VE_NouveauModeImplantation(const char *c, const char *s, const char *m)
{
	int k = symbole(c, s, 1);
	if (!k || !m || !*m || chercher_nom(k, T_VE_MODE, m)) return false;
	return item_nouveau(T_VE_MODE, k, m) != 0;
}
EXPORT bool _VE_ModifierModeImplantation(const char *c, const char *s, const char *m) { return trouver(symbole(c, s, 1), T_VE_MODE, m, 1) != 0; }
EXPORT bool _VE_SupprimerModeImplantation(const char *c, const char *s, const char *m)
{
	int k = symbole(c, s, 0), md = k ? chercher_nom(k, T_VE_MODE, m) : 0;
	if (md) item_supprimer(md);
	return true;
}
EXPORT bool _VE_SupprimerSymbole(const char *c, const char *s) { int k = symbole(c, s, 0); if (k) item_supprimer(k); return true; }
EXPORT bool _VE_ConfigParDefaut(bool bEquipements, bool bGenerales, bool bProjet, bool bDescr, bool bCartouches, bool bExcel, bool bMiao)
{
	(void)bDescr; (void)bCartouches; (void)bExcel; (void)bMiao;
	for (int f = fils_suivant(racine(), T_ALL, 0); f; f = fils_suivant(racine(), T_ALL, f)) {
		int type = type_de(f);
		const char *n = item(f)->nom;
		if ((type == T_VE_CATEGORIE && bEquipements) || (type == T_VE_GROUPE && ((bGenerales && strcmp(n, "#generales") == 0) || (bProjet && strcmp(n, "#projet") == 0))))
			item_supprimer(f);
	}
	return true;
}
/* A name "<base> n" absent from tabNoms and from the items of parent. */
static const char *nom_libre(const char *base, const char **tabNoms, int nb, int parent, int type)
{
	for (int n = 1; ; n++) {
		const char *nom = chaine_fmt("%s %d", base, n);
		int pris = chercher_nom(parent, type, nom) != 0;
		for (int i = 0; i < nb && !pris; i++) pris = tabNoms[i] && strcmp(tabNoms[i], nom) == 0;
		if (!pris) return nom;
	}
}
EXPORT bool _VE_NouvelleGroupeDonnees(bool bProjet, const char **tabNoms, int nb, char *strGroupe, char *strDonnee, int taille)
{
	int d = donnees(bProjet);
	char groupe[256];
	copier_chaine(groupe, sizeof groupe, nom_libre("Groupe", tabNoms, nb, d, T_VE_GROUPE));
	int g = item_nouveau(T_VE_GROUPE, d, groupe);
	const char *donnee = nom_libre("Donnée", tabNoms, nb, -1, T_VE_DONNEE);
	item_nouveau(T_VE_DONNEE, g, donnee);
	copier_chaine(strGroupe, taille, groupe); copier_chaine(strDonnee, taille, donnee);
	return true;
}
EXPORT const char *_VE_NouvelleDonneesDepuisGroupe(bool bProjet, const char *strGroupe, const char **tabNoms, int nb, const char *gs, const char *ds)
{
	(void)gs; (void)ds;
	int g = trouver(donnees(bProjet), T_VE_GROUPE, strGroupe, 1);
	const char *nom = nom_libre("Donnée", tabNoms, nb, -1, T_VE_DONNEE);
	item_nouveau(T_VE_DONNEE, g, nom);
	return nom;
}
EXPORT const char *_VE_NouvelleDonneesDepuisRoot(bool bProjet, const char **tabNoms, int nb)
{
	const char *nom = nom_libre("Donnée", tabNoms, nb, -1, T_VE_DONNEE);
	item_nouveau(T_VE_DONNEE, donnees(bProjet), nom);
	return nom;
}
EXPORT bool _VE_RenommeGroupeDonnees(bool bProjet, const char *a, const char *n, const char **tabDonnees, int nb)
{
	int g = trouver(donnees(bProjet), T_VE_GROUPE, a, 1);
	for (int i = 0; i < nb; i++) trouver(g, T_VE_DONNEE, tabDonnees[i], 1);
	return renommer(g, T_VE_GROUPE, n);
}
static int donnee(bool bProjet, const char *d, const char *g)
{
	int p = g && *g ? trouver(donnees(bProjet), T_VE_GROUPE, g, 1) : donnees(bProjet);
	return trouver(p, T_VE_DONNEE, d, 1);
}
/* Moves a data item one place down (or up) among its siblings; the order is the id order. */
EXPORT bool _VE_DecalerDonnees(bool bProjet, const char *d, const char *g, bool bVersLeBas)
{
	int id = donnee(bProjet, d, g), voisin = 0, parent = item(id) ? item(id)->parent : 0;
	for (int f = fils_suivant(parent, T_VE_DONNEE, 0); f; f = fils_suivant(parent, T_VE_DONNEE, f)) {
		if (bVersLeBas && f > id) { voisin = f; break; }
		if (!bVersLeBas && f < id) voisin = f;
	}
	if (!voisin) return false;
	char *n = strdup(item(id)->nom);
	item_renommer(id, item(voisin)->nom); item_renommer(voisin, n);
	free(n);
	return true;
}
/* The engine edits the data in a dialog: no dialog here, nothing changes. */
EXPORT const char *_VE_ModifierDonnees(bool bProjet, const char *d, const char *g) { donnee(bProjet, d, g); return chaine(""); }
EXPORT bool _VE_SupprimerDonnees(bool bProjet, const char *d, const char *g) { item_supprimer(donnee(bProjet, d, g)); return true; }
/* Excel is driven through its local install, which this machine has not. */
EXPORT const char *_VE_NouveauModele_AvecExcelLocal(const char *f) { (void)f; return chaine(""); }
EXPORT void _VE_OuvrirModele_AvecExcelLocal(const char *f, const char **g, int ng, const char **p, int np) { (void)f; (void)g; (void)ng; (void)p; (void)np; }
