/* Stand-in for vizapont.dll, its Viz'Edit half (VizEditNatif): views of a title block or of an
 * equipment symbol holding graphic elements drawn with the mouse, the selection and its style, and
 * the editor's configuration, kept in the files of the shared Config folder that the editor's tree
 * reads (SYMBOLES.TXT, Equipements.xml, DataTalteNex.xml, DataProjet.xml). A title block view is
 * saved at its file in a text format of its own, a symbol view in its block of SYMBOLES.TXT. */
#define _GNU_SOURCE
#include "vizapont.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <math.h>
#include <dirent.h>
#include <dlfcn.h>

/* VizEditPont.enumElementGraphique */
enum { E_AUCUN = 0, E_SEGMENT, E_ARC, E_RECT, E_CERCLE, E_ELLIPSE, E_IMAGE, E_TEXTE, E_CADRE_PAGE, E_CADRE_VUE, E_MULTI_SEGMENT, E_MULTI_ARC };
static int (*s_cbGeneric)(short, const char *, const char *);

EXPORT void _VE_SetInitialisation(int hwndAppli, void *cbGeneric) { (void)hwndAppli; s_cbGeneric = (int (*)(short, const char *, const char *))cbGeneric; }

/* ---- The configuration files. The engine finds the Config folder where the editor does
 * (VizEditForm.GetAllUsersPath): the common application data (Mono's is /usr/share), the company
 * and "Viz'All_fr". */
static const char *s_config = "/usr/share/All Systems/Viz'All_fr/Config/";
static void rogner(char *s)
{
	char *d = s + strspn(s, " \t");
	memmove(s, d, strlen(d) + 1);
	for (char *f = s + strlen(s); f > s && (f[-1] == ' ' || f[-1] == '\t'); ) *--f = 0;
}
/* "category/symbol" split as TreeForm splits it: at the first '/' when a symbol follows, both
 * trimmed; otherwise the whole name is the symbol's, with no category (256 bytes each). */
static void separer(const char *nom, char *cat, char *sym)
{
	const char *b = strchr(nom, '/');
	copier_chaine(sym, 256, b ? b + 1 : "");
	rogner(sym);
	if (!b || !*sym) { cat[0] = 0; copier_chaine(sym, 256, nom); return; }
	copier_chaine(cat, b - nom + 1 < 256 ? (int)(b - nom) + 1 : 256, nom);
	rogner(cat);
}

/* SYMBOLES.TXT as TreeForm reads it: a line "#category/symbol#" (CRLF) opens each symbol's drawing.
 * A block whose symbol is emptied is dropped when the file is written back. */
typedef struct { char cat[256], sym[256]; const char *corps; } Bloc;
typedef struct { char f[1100], *texte; Bloc *b; int n; } Symboles;
static void symboles_ajouter(Symboles *s, const char *cat, const char *sym, const char *corps)
{
	s->b = realloc(s->b, (s->n + 1) * sizeof(Bloc));
	copier_chaine(s->b[s->n].cat, 256, cat); copier_chaine(s->b[s->n].sym, 256, sym);
	s->b[s->n++].corps = corps;
}
static void symboles_lire(Symboles *s, const char *f)
{
	memset(s, 0, sizeof *s);
	if (f) copier_chaine(s->f, sizeof s->f, f); else snprintf(s->f, sizeof s->f, "%sSYMBOLES.TXT", s_config);
	if (!(s->texte = lire_fichier(s->f, NULL))) s->texte = calloc(1, 1);
	for (char *l = s->texte, *fin; *l; l = fin) {
		size_t n = strcspn(l, "\r\n");
		fin = l + strcspn(l, "\n");
		if (*fin) fin++;
		if (n < 2 || l[0] != '#' || l[n - 1] != '#') continue;
		char cat[256], sym[256];
		l[n - 1] = 0;
		separer(l + 1, cat, sym);
		symboles_ajouter(s, cat, sym, fin);
		*l = 0;    /* ends the text before */
	}
}
/* The next block of cat/sym (sym NULL: of any symbol of cat) after apres, -1 at the end. */
static int symboles_trouver(Symboles *s, const char *cat, const char *sym, int apres)
{
	for (int i = apres + 1; i < s->n; i++)
		if (s->b[i].sym[0] && strcmp(s->b[i].cat, cat) == 0 && (!sym || strcmp(s->b[i].sym, sym) == 0)) return i;
	return -1;
}
/* Writes the file back (bEcrire) and frees. */
static bool symboles_fin(Symboles *s, bool bEcrire)
{
	FILE *f = bEcrire ? fopen(s->f, "wb") : NULL;
	const char *avant = s->texte;
	if (f) fputs(s->texte, f);
	for (int i = 0; f && i < s->n; i++) {
		if (!s->b[i].sym[0]) continue;
		if (*avant && avant[strlen(avant) - 1] != '\n') fputs("\r\n", f);
		fprintf(f, "#%s%s%s#\r\n%s", s->b[i].cat, *s->b[i].cat ? "/" : "", s->b[i].sym, s->b[i].corps);
		avant = s->b[i].corps;
	}
	bool ok = !bEcrire || (f && fclose(f) == 0);
	free(s->texte); free(s->b);
	return ok;
}

/* An XML file of the Config folder read with the tiny reader: the elements under its root in the
 * order they are written back, and the strings made for it, kept until then. */
typedef struct { char f[1100]; Xml x; int *ordre, n; char **pris; int nPris; } Config;
static int noeud(Xml *x, const char *nom, int parent)
{
	x->n = realloc(x->n, (x->nb + 1) * sizeof(Noeud));
	memset(&x->n[x->nb], 0, sizeof(Noeud));
	x->n[x->nb].nom = (char *)nom; x->n[x->nb].parent = parent;
	return x->nb++;
}
static void attr(Xml *x, int e, const char *cle, const char *valeur)
{
	Noeud *n = &x->n[e];
	int i = 0;
	while (i < n->nAttr && strcmp(n->attr[2 * i], cle) != 0) i++;
	if (i == n->nAttr) { n->attr = realloc(n->attr, ++n->nAttr * 2 * sizeof(char *)); n->attr[2 * i] = (char *)cle; }
	n->attr[2 * i + 1] = (char *)valeur;
}
static const char *garder(Config *l, const char *s)
{
	l->pris = realloc(l->pris, (l->nPris + 1) * sizeof(char *));
	return l->pris[l->nPris++] = strdup(s);
}
static void config_lire(Config *l, const char *nom, const char *racine)
{
	memset(l, 0, sizeof *l);
	snprintf(l->f, sizeof l->f, "%s%s", s_config, nom);
	if (!xml_charger(l->f, &l->x)) { xml_liberer(&l->x); noeud(&l->x, racine, -1); }
	l->ordre = malloc((l->x.nb + 1) * sizeof(int));
	for (int e = xml_fils(&l->x, 0, NULL, -1); e >= 0; e = xml_fils(&l->x, 0, NULL, e)) l->ordre[l->n++] = e;
}
static void balise(FILE *f, Xml *x, int e, int niveau)
{
	fprintf(f, "%*s<%s", 2 * niveau, "", x->n[e].nom);
	for (int i = 0; i < x->n[e].nAttr; i++) xml_ecrire_attr(f, x->n[e].attr[2 * i], x->n[e].attr[2 * i + 1]);
}
static void ecrire_element(FILE *f, Xml *x, int e, int niveau)
{
	int k = xml_fils(x, e, NULL, -1);
	balise(f, x, e, niveau);
	fputs(k < 0 ? " />\n" : ">\n", f);
	for (; k >= 0; k = xml_fils(x, e, NULL, k)) ecrire_element(f, x, k, niveau + 1);
	if (xml_fils(x, e, NULL, -1) >= 0) fprintf(f, "%*s</%s>\n", 2 * niveau, "", x->n[e].nom);
}
/* Writes the file back (bEcrire) in UTF-8, as the shipped ones are, and frees. */
static bool config_fin(Config *l, bool bEcrire)
{
	FILE *f = bEcrire ? fopen(l->f, "w") : NULL;
	if (f) {
		fputs("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n", f);
		balise(f, &l->x, 0, 0);
		fputs(">\n", f);
		for (int i = 0; i < l->n; i++) ecrire_element(f, &l->x, l->ordre[i], 1);
		fprintf(f, "</%s>\n", l->x.n[0].nom);
	}
	bool ok = !bEcrire || (f && fclose(f) == 0);
	xml_liberer(&l->x); free(l->ordre);
	for (int i = 0; i < l->nPris; i++) free(l->pris[i]);
	free(l->pris);
	return ok;
}
static void retirer(Config *l, int i, int n) { memmove(&l->ordre[i], &l->ordre[i + n], (l->n - i - n) * sizeof(int)); l->n -= n; }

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
/* An equipment view names "<SYMBOLES.TXT's path> category/symbol": its drawing is that symbol's
 * block, written as 012 Convertisseur writes an equipment, in metres (the view's mm / MM). */
#define MM 1000.0
static bool symbole_de(int v, char *f, int taille, char *cat, char *sym)
{
	chemin(v, f, taille);
	char *b = pd(v, "CARTOUCHE", 0) ? NULL : strstr(f, ".TXT ");
	if (!b) return false;
	b[4] = 0;
	separer(b + 5, cat, sym);
	return true;
}
static void charger_symbole(int v)
{
	char f[1024], cat[256], sym[256], fonte[128] = "Arial";
	Symboles s;
	if (!symbole_de(v, f, sizeof f, cat, sym)) return;
	symboles_lire(&s, f);
	int i = symboles_trouver(&s, cat, sym, -1), r = 0, g = 0, b = 0, ep = 1, st = 0, ital = 0, al = 0;
	double x = 0, y = 0, p[2], h = 0.0035;
	unsigned coul = 0, coulTexte = 0;
	for (const char *l = i >= 0 ? s.b[i].corps : ""; *l; l += strcspn(l, "\n"), l += *l == '\n') {
		int e = 0;
		if (sscanf(l, "PLUME(%d,%d,%d,%d,%d", &r, &g, &b, &ep, &st) == 5) coul = r | g << 8 | b << 16;
		else if (sscanf(l, "COULEUR_TEXTE(%d,%d,%d", &r, &g, &b) == 3) coulTexte = r | g << 8 | b << 16;
		else if (sscanf(l, "DEPLACE(%*d,%lf,%lf", &p[0], &p[1]) == 2) { x = p[0] * MM; y = p[1] * MM; }
		else if (sscanf(l, "LIGNE(%*d,%lf,%lf", &p[0], &p[1]) == 2) e = element_nouveau(v, E_SEGMENT, x, y, p[0] * MM, p[1] * MM);
		else if (sscanf(l, "ARC(%*d,%lf,%lf", &p[0], &p[1]) == 2) e = element_nouveau(v, E_ARC, x, y, p[0] * MM, p[1] * MM);
		else if (sscanf(l, "CERCLE(%lf", &p[0]) == 1) e = element_nouveau(v, E_CERCLE, x - p[0] * MM, y - p[0] * MM, x + p[0] * MM, y + p[0] * MM);
		else if (sscanf(l, "ELLIPSE(%lf,%lf", &p[0], &p[1]) == 2) e = element_nouveau(v, E_ELLIPSE, x - p[0] * MM, y - p[1] * MM, x + p[0] * MM, y + p[1] * MM);
		else if (sscanf(l, "POLICE(%lf,%d", &h, &ital) == 2 || sscanf(l, "FONTE(%127[^)\r\n]", fonte) == 1) continue;
		else if (strncmp(l, "ECRIT(", 6) == 0) {
			/* ECRIT(text,0,x,y,alignment): the text runs to the fourth comma from the end */
			const char *c = l + strcspn(l, "\r\n");
			int n = 0;
			while (c > l + 6 && n < 4) n += *--c == ',';
			if (n < 4 || sscanf(c, ",%*d,%lf,%lf,%d", &p[0], &p[1], &al) != 3) continue;
			e = element_nouveau(v, E_TEXTE, x, y, p[0] * MM, p[1] * MM);
			set_s(e, "TEXTE", chaine_fmt("%.*s", (int)(c - l - 6), l + 6)); set_s(e, "FONTE", fonte);
			set_d(e, "HAUTEUR_TEXTE", h * MM); set_d(e, "ITALIQUE", ital); set_d(e, "ALIGN", al);
		}
		if (!e) continue;
		set_d(e, "COULEUR", pd(e, "TYPE", 0) == E_TEXTE ? coulTexte : coul); set_d(e, "EPAISSEUR", ep); set_d(e, "STYLE", st);
		if (pd(e, "TYPE", 0) != E_CERCLE && pd(e, "TYPE", 0) != E_ELLIPSE) { x = pd(e, "X2", 0); y = pd(e, "Y2", 0); }
	}
	symboles_fin(&s, false);
}
static char *corps_symbole(int v)
{
	char *t = NULL;
	size_t n = 0;
	FILE *f = open_memstream(&t, &n);
	for (int e = fils_suivant(v, T_VE_ELEMENT, 0); e; e = fils_suivant(v, T_VE_ELEMENT, e)) {
		int type = (int)pd(e, "TYPE", 0);
		unsigned c = (unsigned)pd(e, "COULEUR", 0), r = c & 255, g = c >> 8 & 255, b = c >> 16 & 255;
		double x1 = pd(e, "X1", 0) / MM, y1 = pd(e, "Y1", 0) / MM, x2 = pd(e, "X2", 0) / MM, y2 = pd(e, "Y2", 0) / MM;
		int rond = type == E_CERCLE || type == E_ELLIPSE;
		fprintf(f, "DEPLACE(0,%.3f,%.3f)\r\n", rond ? (x1 + x2) / 2 : x1, rond ? (y1 + y2) / 2 : y1);
		if (type == E_TEXTE) {
			fprintf(f, "POLICE(%g,%d,0)\r\nFONTE(%s)\r\nCOULEUR_TEXTE(%u,%u,%u)\r\nECRIT(%s,0,%.3f,%.3f,%d)\r\n", pd(e, "HAUTEUR_TEXTE", 3.5) / MM,
				(int)pd(e, "ITALIQUE", 0), ps(e, "FONTE", "Arial"), r, g, b, ps(e, "TEXTE", ""), x2, y2, (int)pd(e, "ALIGN", 0));
			continue;
		}
		fprintf(f, "PLUME(%u,%u,%u,%d,%d)\r\n", r, g, b, (int)fmax(1, pd(e, "EPAISSEUR", 1)), (int)pd(e, "STYLE", 0));
		if (type == E_SEGMENT || type == E_MULTI_SEGMENT) fprintf(f, "LIGNE(0,%.3f,%.3f)\r\n", x2, y2);
		/* an arc: the half circle on its chord, its middle point on the left */
		else if (type == E_ARC || type == E_MULTI_ARC) fprintf(f, "ARC(0,%.3f,%.3f,%.3f,%.3f,0)\r\n", x2, y2, (x1 + x2 - y2 + y1) / 2, (y1 + y2 + x2 - x1) / 2);
		else if (type == E_CERCLE) fprintf(f, "CERCLE(%.3f,0)\r\n", fmin(fabs(x2 - x1), fabs(y2 - y1)) / 2);
		else if (type == E_ELLIPSE) fprintf(f, "ELLIPSE(%.3f,%.3f,0)\r\n", fabs(x2 - x1) / 2, fabs(y2 - y1) / 2);
		/* a rectangle, an image or a frame: its outline */
		else fprintf(f, "LIGNE(0,%.3f,%.3f)\r\nLIGNE(0,%.3f,%.3f)\r\nLIGNE(0,%.3f,%.3f)\r\nLIGNE(0,%.3f,%.3f)\r\n", x2, y1, x2, y2, x1, y2, x1, y1);
	}
	fclose(f);
	return t;
}
EXPORT int _VE_NouvelleVue(bool bCartouche, int hwnd, const char *strFichier)
{
	int v = item_nouveau(T_VE_VUE, 0, "");
	set_d(v, "CARTOUCHE", bCartouche); set_d(v, "HWND", hwnd); set_s(v, "FICHIER", strFichier);
	set_d(v, "ECHELLE", 2); set_d(v, "TRANSFO", -1);
	if (est_fichier(v)) charger(v); else charger_symbole(v);
	return v;
}
EXPORT bool _VE_EnregistrerVue(int v)
{
	char f[1024], cat[256], sym[256];
	if (!vue(v)) return false;
	if (est_fichier(v)) {
		chemin(v, f, sizeof f);
		FILE *fo = fopen(f, "w");
		if (!fo) return false;
		fputs("VIZEDIT-STANDIN\t1\n", fo);
		for (int e = fils_suivant(v, T_VE_ELEMENT, 0); e; e = fils_suivant(v, T_VE_ELEMENT, e)) {
			for (int k = 0; k < NB_CLES; k++) fprintf(fo, "%.17g\t", pd(e, s_cles[k], 0));
			fprintf(fo, "%s\t%s\t%s\n", ps(e, "FONTE", ""), ps(e, "TEXTE", ""), ps(e, "PARAM", ""));
		}
		if (fclose(fo) != 0) return false;
	} else if (symbole_de(v, f, sizeof f, cat, sym)) {
		Symboles s;
		char *corps = corps_symbole(v);
		symboles_lire(&s, f);
		int i = symboles_trouver(&s, cat, sym, -1);
		if (i >= 0) s.b[i].corps = corps; else symboles_ajouter(&s, cat, sym, corps);
		bool ok = symboles_fin(&s, true);
		free(corps);
		if (!ok) return false;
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
/* On a resize what was shown stays shown: the same middle, the scale following the window (the
 * view is made at the panel's first size, before its layout, and zoomed to all at that size). */
EXPORT bool _VE_Dimensionner(int v, int dx, int dy, bool bOnResize)
{
	double ax = pd(v, "DX", 0), ay = pd(v, "DY", 0), k = ax > 0 && ay > 0 ? fmin(dx / ax, dy / ay) : 0;
	if (!vue(v)) return false;
	if (bOnResize && k > 0) {
		set_d(v, "ECHELLE", k * pd(v, "ECHELLE", 2));
		set_d(v, "OX", dx / 2.0 - k * (ax / 2 - pd(v, "OX", 0))); set_d(v, "OY", dy / 2.0 - k * (ay / 2 - pd(v, "OY", 0)));
	}
	set_d(v, "DX", dx); set_d(v, "DY", dy); return true;
}
/* screen to drawing: mm at ECHELLE pixels a mm, the origin OX, OY pixels from the window's bottom left corner */
EXPORT void _VE_ConvertCoodinates(int v, int px, int py, double *x, double *y)
{
	double e = pd(v, "ECHELLE", 2);
	*x = (px - pd(v, "OX", 0)) / e; *y = (pd(v, "DY", 0) - py - pd(v, "OY", 0)) / e;
}
EXPORT bool _VE_ZoomTout(int v)
{
	double xmin = 1e300, ymin = 1e300, xmax = -1e300, ymax = -1e300, dx = pd(v, "DX", 0), dy = pd(v, "DY", 0);
	for (int e = fils_suivant(v, T_VE_ELEMENT, 0); e; e = fils_suivant(v, T_VE_ELEMENT, e)) {
		xmin = fmin(xmin, fmin(pd(e, "X1", 0), pd(e, "X2", 0))); ymin = fmin(ymin, fmin(pd(e, "Y1", 0), pd(e, "Y2", 0)));
		xmax = fmax(xmax, fmax(pd(e, "X1", 0), pd(e, "X2", 0))); ymax = fmax(ymax, fmax(pd(e, "Y1", 0), pd(e, "Y2", 0)));
	}
	if (!vue(v) || xmax - xmin + ymax - ymin <= 0 || dx <= 0) return false;
	/* all the elements, centred */
	double e = 0.9 * fmin(dx / (xmax - xmin), dy / (ymax - ymin));
	set_d(v, "ECHELLE", e); set_d(v, "OX", dx / 2 - e * (xmin + xmax) / 2); set_d(v, "OY", dy / 2 - e * (ymin + ymax) / 2);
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
/* How far (x, y) is from what an element draws: a segment or an arc by its chord, a circle or an
 * ellipse by its curve, the others 0 (their box). */
static double distance_trait(int e, double x, double y)
{
	int type = (int)pd(e, "TYPE", 0);
	double x1 = pd(e, "X1", 0), y1 = pd(e, "Y1", 0), x2 = pd(e, "X2", 0), y2 = pd(e, "Y2", 0), a = fabs(x2 - x1) / 2, b = fabs(y2 - y1) / 2;
	if (type == E_SEGMENT || type == E_ARC || type == E_MULTI_SEGMENT || type == E_MULTI_ARC) return dist_seg(x, y, x1, y1, x2, y2, NULL);
	if ((type == E_CERCLE || type == E_ELLIPSE) && a > 0 && b > 0) return fabs(hypot((x - (x1 + x2) / 2) / a, (y - (y1 + y2) / 2) / b) - 1) * fmin(a, b);
	return 0;
}
/* A press starts an element of the current kind, the release ends it and selects it; with no
 * kind, a press selects, of the elements whose box holds the cursor, the one drawn nearest. */
EXPORT bool _VE_ToucheSouris(int v, bool bGauche, short siBouton, int px, int py)
{
	double x, y;
	if (!vue(v) || !bGauche) return false;
	_VE_ConvertCoodinates(v, px, py, &x, &y);
	int mode = (int)pd(v, "MODE_GRAPHIQUE", E_AUCUN);
	if (siBouton == 0) {
		set_d(v, "X_APPUI", x); set_d(v, "Y_APPUI", y); set_d(v, "APPUI", 1);
		if (mode == E_AUCUN) {
			int choisi = 0; double d, dmin = 1e300;
			deselectionner(v);
			for (int e = fils_suivant(v, T_VE_ELEMENT, 0); e; e = fils_suivant(v, T_VE_ELEMENT, e)) if (dans(e, x, y) && (d = distance_trait(e, x, y)) < dmin) { dmin = d; choisi = e; }
			if (choisi) set_d(choisi, "SELECTION", 1);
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
/* the box's width and height; a circle's radius (as it is saved), an ellipse's two radii; a segment's length */
EXPORT void _VE_GetSelectionGraphiqueDim(int v, double *dx, double *dy)
{
	int e = premier(v), type = (int)pd(e, "TYPE", 0), k = type == E_CERCLE || type == E_ELLIPSE ? 2 : 1;
	*dx = fabs(pd(e, "X2", 0) - pd(e, "X1", 0)) / k; *dy = fabs(pd(e, "Y2", 0) - pd(e, "Y1", 0)) / k;
	if (type == E_CERCLE) *dx = *dy = fmin(*dx, *dy);
	if (type == E_SEGMENT || type == E_MULTI_SEGMENT) *dx = hypot(*dx, *dy);
}
/* The side a-b of e made d long (d < 0: left as it is), from a or about its middle. Its sense is
 * kept in e, so a side that the emptied box makes 0 long keeps it. */
static void longueur(int e, const char *a, const char *b, double d, int milieu)
{
	double u = pd(e, a, 0), w = pd(e, b, 0);
	const char *sens = chaine_fmt("SENS_%s", a);
	if (w != u) set_d(e, sens, w < u ? -1 : 1);
	if (d < 0) return;
	d *= pd(e, sens, 1);
	if (milieu) set_d(e, a, u = (u + w - d) / 2);
	set_d(e, b, u + d);
}
/* A segment made d long along its direction from its first point (d < 0: left as it is); its
 * direction is kept in e, so a segment that the emptied box makes 0 long keeps it. */
static void longueur_segment(int e, double d)
{
	double x = pd(e, "X1", 0), y = pd(e, "Y1", 0), ux = pd(e, "X2", 0) - x, uy = pd(e, "Y2", 0) - y, l = hypot(ux, uy);
	if (l > 0) { set_d(e, "UX", ux / l); set_d(e, "UY", uy / l); }
	if (d < 0) return;
	set_d(e, "X2", x + d * pd(e, "UX", 1)); set_d(e, "Y2", y + d * pd(e, "UY", 0));
}
/* -1 leaves that dimension as it is; a circle's radius sets both; a circle or an ellipse keeps its
 * centre; a segment has only its length */
EXPORT void _VE_SetSelectionGraphiqueDim(int v, double dx, double dy)
{
	int e = premier(v), n = 0, type = (int)pd(e, "TYPE", 0), k = type == E_CERCLE || type == E_ELLIPSE ? 2 : 1;
	for (int f = fils_suivant(v, T_VE_ELEMENT, 0); f; f = fils_suivant(v, T_VE_ELEMENT, f)) n += pd(f, "SELECTION", 0) != 0;
	if (n != 1) return;
	if (type == E_SEGMENT || type == E_MULTI_SEGMENT) { longueur_segment(e, dx); set_d(v, "MODIFIEE", 1); return; }
	if (type == E_CERCLE) dy = dx;
	longueur(e, "X1", "X2", dx * k, k == 2); longueur(e, "Y1", "Y2", dy * k, k == 2);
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

/* ---- Configuration: categories > symbols (SYMBOLES.TXT) > placement modes (the EQUIPEMENT of
 * Equipements.xml, NOM the mode, SYMBOLE "category/symbol"), and the general and project data
 * (the INFORMATION of DataTalteNex.xml and DataProjet.xml). Each call writes its file at once. */

/* Renames the symbols of cat a (sa NULL: all of them) to cat n, and to symbol sn (NULL: the same),
 * in SYMBOLES.TXT and in the SYMBOLE of their modes. Returns how many were found. */
static int renommer_symboles(const char *a, const char *sa, const char *n, const char *sn)
{
	Symboles s;
	Config l;
	char c[256], sy[256];
	int nb = 0, nx = 0;
	symboles_lire(&s, NULL);
	for (int i = -1; (i = symboles_trouver(&s, a, sa, i)) >= 0; nb++) {
		copier_chaine(s.b[i].cat, 256, n);
		if (sn) copier_chaine(s.b[i].sym, 256, sn);
	}
	symboles_fin(&s, nb > 0);
	config_lire(&l, "Equipements.xml", "EQUIPEMENTS_TALTENEX");
	for (int i = 0; i < l.n; i++) {
		separer(xml_attr(&l.x, l.ordre[i], "SYMBOLE", ""), c, sy);
		if (strcmp(l.x.n[l.ordre[i]].nom, "EQUIPEMENT") == 0 && strcmp(c, a) == 0 && (!sa || strcmp(sy, sa) == 0))
			attr(&l.x, l.ordre[i], "SYMBOLE", garder(&l, chaine_fmt("%s/%s", n, sn ? sn : sy))), nx++;
	}
	config_fin(&l, nx > 0);
	return nb + nx;
}
/* The place in l of the mode m (of cat/sym, or of any symbol when cat is NULL), -1 if none. */
static int mode(Config *l, const char *cat, const char *sym, const char *m)
{
	char c[256], s[256];
	for (int i = 0; i < l->n; i++) {
		separer(xml_attr(&l->x, l->ordre[i], "SYMBOLE", ""), c, s);
		if (strcmp(l->x.n[l->ordre[i]].nom, "EQUIPEMENT") == 0 && (!m || strcmp(xml_attr(&l->x, l->ordre[i], "NOM", ""), m) == 0)
				&& (!cat || (strcmp(c, cat) == 0 && strcmp(s, sym) == 0))) return i;
	}
	return -1;
}
/* Renames a category, or moves strSymbole from strAncienne to strNouvelle. The mode's NOM, its
 * code, stays. */
EXPORT bool _VE_ChangeNomCategorie(const char *strAncienne, const char *strNouvelle, const char *strSymbole)
{
	if (!strNouvelle || !*strNouvelle) return false;
	bool bTous = !strSymbole || !*strSymbole;
	return renommer_symboles(strAncienne ? strAncienne : "", bTous ? NULL : strSymbole, strNouvelle, NULL) > 0 || bTous;
}
EXPORT bool _VE_ChangeNomSymbole(const char *c, const char *a, const char *n) { return n && *n && renommer_symboles(c, a, c, n) > 0; }
EXPORT bool _VE_ChangeNomModeImplantation(const char *c, const char *s, const char *a, const char *n)
{
	Config l;
	config_lire(&l, "Equipements.xml", "EQUIPEMENTS_TALTENEX");
	int i = n && *n ? mode(&l, c, s, a) : -1;
	if (i >= 0) attr(&l.x, l.ordre[i], "NOM", n);
	return config_fin(&l, i >= 0) && i >= 0;
}
/* A new symbol: its line in SYMBOLES.TXT, with no drawing yet. */
EXPORT bool _VE_NouveauEquipement(const char *c, const char *s)
{
	Symboles b;
	symboles_lire(&b, NULL);
	bool nouveau = s && *s && symboles_trouver(&b, c, s, -1) < 0;
	if (nouveau) symboles_ajouter(&b, c, s, "");
	return symboles_fin(&b, nouveau) && nouveau;
}
/* A new mode: an EQUIPEMENT with the values 012 Convertisseur gives a new equipment. Its NOM is
 * unique in the file. */
EXPORT bool _VE_NouveauModeImplantation(const char *c, const char *s, const char *m)
{
	static const char *equipement[] = { "EchelleX", "1.000", "EchelleY", "1.000", "AutoriserRedimX", "1", "AutoriserRedimY", "1",
		"TypeDim", "0", "PositionAuto", "1", "IMPLANTATION", "1", NULL };
	static const char *miao[] = { "CodeMIAO", " ", "Rotation", "0.000", "TranslationX", "0.000", "TranslationY", "0.000", NULL };
	Config l;
	config_lire(&l, "Equipements.xml", "EQUIPEMENTS_TALTENEX");
	bool nouveau = m && *m && mode(&l, NULL, NULL, m) < 0;
	if (nouveau) {
		int e = noeud(&l.x, "EQUIPEMENT", 0), k = noeud(&l.x, "MIAO", e);
		attr(&l.x, e, "NOM", m); attr(&l.x, e, "SYMBOLE", garder(&l, chaine_fmt("%s/%s", c, s)));
		for (int i = 0; equipement[i]; i += 2) attr(&l.x, e, equipement[i], equipement[i + 1]);
		for (int i = 0; miao[i]; i += 2) attr(&l.x, k, miao[i], miao[i + 1]);
		l.ordre[l.n++] = e;
	}
	return config_fin(&l, nouveau) && nouveau;
}
/* The engine edits a mode in a dialog: no dialog here, nothing changes. */
EXPORT bool _VE_ModifierModeImplantation(const char *c, const char *s, const char *m) { (void)c; (void)s; (void)m; return true; }
EXPORT bool _VE_SupprimerModeImplantation(const char *c, const char *s, const char *m)
{
	Config l;
	config_lire(&l, "Equipements.xml", "EQUIPEMENTS_TALTENEX");
	int i = mode(&l, c, s, m);
	if (i >= 0) retirer(&l, i, 1);
	return config_fin(&l, i >= 0) && i >= 0;
}
/* The symbol's drawing, and the modes left to it. */
EXPORT bool _VE_SupprimerSymbole(const char *c, const char *s)
{
	Symboles b;
	Config l;
	int i, n = 0;
	symboles_lire(&b, NULL);
	for (i = -1; (i = symboles_trouver(&b, c, s, i)) >= 0; n++) b.b[i].sym[0] = 0;
	bool ok = symboles_fin(&b, n > 0);
	config_lire(&l, "Equipements.xml", "EQUIPEMENTS_TALTENEX");
	for (n = 0; (i = mode(&l, c, s, NULL)) >= 0; n++) retirer(&l, i, 1);
	return config_fin(&l, n > 0) && ok;
}
/* Copies the chosen parts of the shipped configuration (fr/LesConfig/Defaut beside the programs and
 * this library) into the Config folder. No file of it is known to hold the MIAO export's settings. */
EXPORT bool _VE_ConfigParDefaut(bool bEquipements, bool bGenerales, bool bProjet, bool bDescr, bool bCartouches, bool bExcel, bool bMiao)
{
	Dl_info info;
	char src[1100], a[1400], b[1400];
	(void)bMiao;
	if (!dladdr((void *)_VE_ConfigParDefaut, &info) || !info.dli_fname) return false;
	copier_chaine(src, sizeof src - 32, info.dli_fname);
	strcpy(strrchr(src, '/') ? strrchr(src, '/') + 1 : src, "fr/LesConfig/Defaut");
	DIR *d = opendir(src);
	for (struct dirent *e; d && (e = readdir(d)); ) {
		const char *n = e->d_name, *ext = strrchr(n, '.') ? strrchr(n, '.') : "";
		if ((bEquipements && (!strcasecmp(n, "Equipements.xml") || !strcasecmp(n, "SYMBOLES.TXT"))) || (bGenerales && !strcasecmp(n, "DataTalteNex.xml"))
				|| (bProjet && !strcasecmp(n, "DataProjet.xml")) || (bDescr && !strcasecmp(n, "Viza.xml")) || (bCartouches && !strcasecmp(ext, ".car"))
				|| (bExcel && !strncasecmp(ext, ".xls", 4))) {
			snprintf(a, sizeof a, "%s/%s", src, n); snprintf(b, sizeof b, "%s%s", s_config, n);
			copier_fichier(a, b);
		}
	}
	if (d) closedir(d);
	return d != NULL;
}

/* The data of a Data*.xml: consecutive INFORMATION of one NOM (any case) make one node of the
 * tree, a group when their LISTE1 name a data before a ';', else a data of the root. */
static void donnees_lire(Config *l, bool bProjet)
{
	config_lire(l, bProjet ? "DataProjet.xml" : "DataTalteNex.xml", bProjet ? "COMPLEMENTS_PROJET" : "COMPLEMENTS_TALTENEX");
}
static const char *nom_de(Config *l, int i) { return xml_attr(&l->x, l->ordre[i], "NOM", ""); }
static const char *donnee_de(Config *l, int i, char *d, int taille)
{
	copier_chaine(d, taille, xml_attr(&l->x, l->ordre[i], "LISTE1", ""));
	char *p = strchr(d, ';');
	if (p) *p = 0; else *d = 0;
	return d;
}
/* After the node of the tree at i (bRacine: a node of the root; else one data of a group). */
static int suivant(Config *l, int i, bool bRacine)
{
	int j = i + 1;
	while (bRacine && j < l->n && strcasecmp(nom_de(l, j), nom_de(l, i)) == 0) j++;
	return j;
}
static int groupe(Config *l, const char *g)
{
	for (int i = 0; i < l->n; i = suivant(l, i, true)) if (strcmp(nom_de(l, i), g) == 0) return i;
	return -1;
}
/* The data d of group g, or the node d of the root when g is empty; -1 if none. */
static int donnee(Config *l, const char *d, const char *g)
{
	char t[256];
	if (!g || !*g) return groupe(l, d);
	for (int i = groupe(l, g), fin = i < 0 ? i : suivant(l, i, true); i >= 0 && i < fin; i++) if (strcmp(donnee_de(l, i, t, sizeof t), d) == 0) return i;
	return -1;
}
static void information(Config *l, int i, const char *nom, const char *liste)
{
	int e = noeud(&l->x, "INFORMATION", 0);
	attr(&l->x, e, "NOM", nom); attr(&l->x, e, "LISTE1", liste);
	memmove(&l->ordre[i + 1], &l->ordre[i], (l->n++ - i) * sizeof(int));
	l->ordre[i] = e;
}
/* A name "<base> n" absent from tabNoms and from the file's names and data. */
static const char *nom_libre(const char *base, const char **tabNoms, int nb, Config *l)
{
	char t[256];
	for (int n = 1; ; n++) {
		const char *nom = chaine_fmt("%s %d", base, n);
		int pris = 0;
		for (int i = 0; i < nb && !pris; i++) pris = tabNoms[i] && strcmp(tabNoms[i], nom) == 0;
		for (int i = 0; i < l->n && !pris; i++) pris = strcmp(nom_de(l, i), nom) == 0 || strcmp(donnee_de(l, i, t, sizeof t), nom) == 0;
		if (!pris) return garder(l, nom);
	}
}
EXPORT bool _VE_NouvelleGroupeDonnees(bool bProjet, const char **tabNoms, int nb, char *strGroupe, char *strDonnee, int taille)
{
	Config l;
	donnees_lire(&l, bProjet);
	const char *g = nom_libre("Groupe", tabNoms, nb, &l), *d = nom_libre("Donnée", tabNoms, nb, &l);
	information(&l, l.n, g, garder(&l, chaine_fmt("%s;", d)));
	copier_chaine(strGroupe, taille, g); copier_chaine(strDonnee, taille, d);
	return config_fin(&l, true);
}
/* The new data goes after the group's last one, before the next group (gs, ds). */
EXPORT const char *_VE_NouvelleDonneesDepuisGroupe(bool bProjet, const char *strGroupe, const char **tabNoms, int nb, const char *gs, const char *ds)
{
	Config l;
	(void)gs; (void)ds;
	donnees_lire(&l, bProjet);
	int i = groupe(&l, strGroupe);
	const char *d = nom_libre("Donnée", tabNoms, nb, &l);
	information(&l, i < 0 ? l.n : suivant(&l, i, true), strGroupe, garder(&l, chaine_fmt("%s;", d)));
	d = chaine(d);
	return config_fin(&l, true) ? d : chaine("");
}
EXPORT const char *_VE_NouvelleDonneesDepuisRoot(bool bProjet, const char **tabNoms, int nb)
{
	Config l;
	donnees_lire(&l, bProjet);
	const char *d = nom_libre("Donnée", tabNoms, nb, &l);
	information(&l, l.n, d, "");
	d = chaine(d);
	return config_fin(&l, true) ? d : chaine("");
}
EXPORT bool _VE_RenommeGroupeDonnees(bool bProjet, const char *a, const char *n, const char **tabDonnees, int nb)
{
	Config l;
	(void)tabDonnees; (void)nb;
	donnees_lire(&l, bProjet);
	int i = n && *n ? groupe(&l, a) : -1;
	for (int j = i, fin = i < 0 ? i : suivant(&l, i, true); j >= 0 && j < fin; j++) attr(&l.x, l.ordre[j], "NOM", n);
	return config_fin(&l, i >= 0) && i >= 0;
}
/* Moves a node of the root (g empty) or a data of its group one place down (or up). */
EXPORT bool _VE_DecalerDonnees(bool bProjet, const char *d, const char *g, bool bVersLeBas)
{
	Config l;
	bool bRacine = !g || !*g;
	int a = -1, b = -1, c = -1;
	donnees_lire(&l, bProjet);
	int i = donnee(&l, d, g), debut = bRacine ? 0 : groupe(&l, g), fin = bRacine ? l.n : debut < 0 ? -1 : suivant(&l, debut, true);
	if (i >= 0 && bVersLeBas && suivant(&l, i, bRacine) < fin) { a = i; b = suivant(&l, i, bRacine); c = suivant(&l, b, bRacine); }
	if (i > debut && !bVersLeBas) {
		for (a = debut; suivant(&l, a, bRacine) < i; a = suivant(&l, a, bRacine)) ;
		b = i; c = suivant(&l, i, bRacine);
	}
	if (a >= 0) {
		/* [a, b) and [b, c) change places */
		int *t = malloc((c - a) * sizeof(int));
		memcpy(t, &l.ordre[b], (c - b) * sizeof(int)); memcpy(t + c - b, &l.ordre[a], (b - a) * sizeof(int));
		memcpy(&l.ordre[a], t, (c - a) * sizeof(int));
		free(t);
	}
	return config_fin(&l, a >= 0) && a >= 0;
}
/* The engine edits the data in a dialog: no dialog here, nothing changes. */
EXPORT const char *_VE_ModifierDonnees(bool bProjet, const char *d, const char *g) { (void)bProjet; (void)d; (void)g; return chaine(""); }
EXPORT bool _VE_SupprimerDonnees(bool bProjet, const char *d, const char *g)
{
	Config l;
	donnees_lire(&l, bProjet);
	int i = donnee(&l, d, g);
	if (i >= 0) retirer(&l, i, !g || !*g ? suivant(&l, i, true) - i : 1);
	return config_fin(&l, i >= 0) && i >= 0;
}
/* Excel is driven through its local install, which this machine has not. */
EXPORT const char *_VE_NouveauModele_AvecExcelLocal(const char *f) { (void)f; return chaine(""); }
EXPORT void _VE_OuvrirModele_AvecExcelLocal(const char *f, const char **g, int ng, const char **p, int np) { (void)f; (void)g; (void)ng; (void)p; (void)np; }
