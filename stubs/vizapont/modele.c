/* Stand-in for vizapont.dll: the item table, properties, lists, returned strings, outline
 * geometry and the project file (a text format of its own). */
#include "vizapont.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdarg.h>
#include <math.h>

static Item *s_items;           /* id 0 is never used */
static int s_nItems = 1, s_cap;

static char *dup(const char *s) { return s ? strdup(s) : strdup(""); }

int item_nouveau(int type, int parent, const char *nom)
{
	if (s_nItems >= s_cap) {
		s_cap = s_cap ? s_cap * 2 : 256;
		s_items = realloc(s_items, s_cap * sizeof(Item));
	}
	Item *p = &s_items[s_nItems];
	memset(p, 0, sizeof(Item));
	p->type = type; p->parent = parent; p->vivant = 1; p->nom = dup(nom);
	if (type < T_INTERNE) g_modifie = 1;
	return s_nItems++;
}

Item *item(int id) { return (id > 0 && id < s_nItems && s_items[id].vivant) ? &s_items[id] : NULL; }
int type_de(int id) { Item *p = item(id); return p ? p->type : T_NOTHING; }
int nb_items(void) { return s_nItems; }

static void liberer(Item *p)
{
	for (int i = 0; i < p->nProps; i++) { free(p->props[i].cle); free(p->props[i].s); }
	free(p->props); free(p->pts); free(p->liens); free(p->nom);
	memset(p, 0, sizeof(Item));
}

void item_supprimer(int id)
{
	Item *p = item(id);
	if (!p) return;
	for (int f = 1; f < s_nItems; f++)
		if (s_items[f].vivant && s_items[f].parent == id) item_supprimer(f);
	for (int f = 1; f < s_nItems; f++)
		if (s_items[f].vivant) lien_retirer(f, id);
	if (p->type < T_INTERNE) g_modifie = 1;
	liberer(p);
}

void item_renommer(int id, const char *nom)
{
	Item *p = item(id);
	if (!p) return;
	free(p->nom); p->nom = dup(nom);
	if (p->type < T_INTERNE) g_modifie = 1;
}

/* Empties the project; the views, calculations and editor items stay when asked. */
void vider_modele(int bGarderInternes)
{
	cliche_rendre(0);
	for (int i = 1; i < s_nItems; i++)
		if (s_items[i].vivant && (!bGarderInternes || s_items[i].type < T_INTERNE)) liberer(&s_items[i]);
	if (!bGarderInternes) s_nItems = 1;
}

/* ---- The project as the current command found it (deep copies of the project's items by id):
 * put back when the command is cancelled, the same ids again and the items it made gone (the
 * views, selections and other internal items stay); dropped when it is validated. */
static Item *s_cliche;
static int s_nCliche, s_modifieCliche;

void cliche_prendre(void)
{
	cliche_rendre(0);
	s_cliche = calloc(s_nItems, sizeof(Item)); s_nCliche = s_nItems; s_modifieCliche = g_modifie;
	for (int i = 1; i < s_nItems; i++) {
		Item *p = &s_items[i], *d = &s_cliche[i];
		if (!p->vivant || p->type >= T_INTERNE) continue;
		*d = *p; d->nom = dup(p->nom);
		d->props = malloc((p->nProps + 1) * sizeof(Prop));
		for (int k = 0; k < p->nProps; k++) { d->props[k].cle = dup(p->props[k].cle); d->props[k].d = p->props[k].d; d->props[k].s = p->props[k].s ? dup(p->props[k].s) : NULL; }
		d->pts = malloc((p->nPts + 1) * 2 * sizeof(double)); memcpy(d->pts, p->pts, p->nPts * 2 * sizeof(double));
		d->liens = malloc((p->nLiens + 1) * sizeof(int)); memcpy(d->liens, p->liens, p->nLiens * sizeof(int));
	}
}

void cliche_rendre(int bRemettre)
{
	for (int i = 1; bRemettre && s_cliche && i < s_nItems; i++) {
		if (s_items[i].vivant && s_items[i].type < T_INTERNE) liberer(&s_items[i]);
		if (i < s_nCliche && s_cliche[i].vivant) { s_items[i] = s_cliche[i]; memset(&s_cliche[i], 0, sizeof(Item)); }
	}
	/* a selection of what is gone goes with it */
	for (int i = 1; bRemettre && s_cliche && i < s_nItems; i++)
		if (s_items[i].vivant && s_items[i].type == T_SELECTION && ((pd(i, "OBJ", 0) && !item((int)pd(i, "OBJ", 0))) || (pd(i, "DATA", 0) && !item((int)pd(i, "DATA", 0))))) liberer(&s_items[i]);
	if (bRemettre && s_cliche) g_modifie = s_modifieCliche;
	for (int i = 1; i < s_nCliche; i++) if (s_cliche[i].vivant) liberer(&s_cliche[i]);
	free(s_cliche); s_cliche = NULL; s_nCliche = 0;
}

static Prop *prop(int id, const char *cle, int creer)
{
	Item *p = item(id);
	if (!p) return NULL;
	for (int i = 0; i < p->nProps; i++)
		if (strcmp(p->props[i].cle, cle) == 0) return &p->props[i];
	if (!creer) return NULL;
	p->props = realloc(p->props, (p->nProps + 1) * sizeof(Prop));
	Prop *r = &p->props[p->nProps++];
	r->cle = strdup(cle); r->d = 0; r->s = NULL;
	return r;
}

double pd(int id, const char *cle, double defaut) { Prop *r = prop(id, cle, 0); return r ? r->d : defaut; }
const char *ps(int id, const char *cle, const char *defaut) { Prop *r = prop(id, cle, 0); return (r && r->s) ? r->s : defaut; }
int a_prop(int id, const char *cle) { return prop(id, cle, 0) != NULL; }

void set_d(int id, const char *cle, double d)
{
	Prop *r = prop(id, cle, 1);
	if (!r) return;
	r->d = d;
	if (type_de(id) < T_INTERNE) g_modifie = 1;
}

void set_s(int id, const char *cle, const char *s)
{
	Prop *r = prop(id, cle, 1);
	if (!r) return;
	free(r->s); r->s = dup(s);
	if (type_de(id) < T_INTERNE) g_modifie = 1;
}

void prop_retirer(int id, const char *cle)
{
	Prop *r = prop(id, cle, 0);
	Item *p = item(id);
	if (!r) return;
	free(r->cle); free(r->s);
	*r = p->props[--p->nProps];
	if (p->type < T_INTERNE) g_modifie = 1;
}

void pt_ajouter(int id, double x, double y)
{
	Item *p = item(id);
	if (!p) return;
	p->pts = realloc(p->pts, (p->nPts + 1) * 2 * sizeof(double));
	p->pts[2 * p->nPts] = x; p->pts[2 * p->nPts + 1] = y; p->nPts++;
	if (p->type < T_INTERNE) g_modifie = 1;
}

int a_lien(int id, int lien)
{
	Item *p = item(id);
	if (!p) return 0;
	for (int i = 0; i < p->nLiens; i++) if (p->liens[i] == lien) return 1;
	return 0;
}

void lien_ajouter(int id, int lien)
{
	Item *p = item(id);
	if (!p || a_lien(id, lien)) return;
	p->liens = realloc(p->liens, (p->nLiens + 1) * sizeof(int));
	p->liens[p->nLiens++] = lien;
	if (p->type < T_INTERNE) g_modifie = 1;
}

void lien_retirer(int id, int lien)
{
	Item *p = item(id);
	if (!p) return;
	for (int i = 0; i < p->nLiens; i++)
		if (p->liens[i] == lien) { p->liens[i] = p->liens[--p->nLiens]; i--; g_modifie |= p->type < T_INTERNE; }
}

int fils_suivant(int parent, int type, int apres)
{
	for (int i = apres + 1; i < s_nItems; i++)
		if (s_items[i].vivant && s_items[i].parent == parent && (type == T_ALL || s_items[i].type == type)) return i;
	return 0;
}

int est_descendant(int id, int racine)
{
	for (Item *p = item(id); p; p = item(p->parent))
		if (p->parent == racine) return 1;
	return 0;
}

int desc_suivant(int racine, int type, int apres)
{
	for (int i = apres + 1; i < s_nItems; i++)
		if (s_items[i].vivant && (type == T_ALL || s_items[i].type == type) && (racine == 0 || est_descendant(i, racine))) return i;
	return 0;
}

int chercher_nom(int parent, int type, const char *nom)
{
	for (int i = 1; i < s_nItems; i++)
		if (s_items[i].vivant && s_items[i].type == type && (parent < 0 || s_items[i].parent == parent)
		    && strcmp(s_items[i].nom, nom ? nom : "") == 0) return i;
	return 0;
}

/* Lists handed back as {int n; int ids[n]}, valid until the next list. */
static int *s_liste, s_capListe, s_nListe;
void liste_debut(void) { s_nListe = 0; }
void liste_ajouter(int id)
{
	if (s_nListe + 2 > s_capListe) { s_capListe = s_capListe ? s_capListe * 2 : 64; s_liste = realloc(s_liste, s_capListe * sizeof(int)); }
	s_liste[1 + s_nListe++] = id;
}
void *liste_fin(void)
{
	if (!s_liste) liste_ajouter(0), s_nListe = 0;
	s_liste[0] = s_nListe;
	return s_liste;
}

/* Strings handed back, valid until a few string calls later. */
static char *s_chaines[8];
static int s_iChaine;
const char *chaine(const char *s)
{
	s_iChaine = (s_iChaine + 1) % 8;
	free(s_chaines[s_iChaine]);
	s_chaines[s_iChaine] = dup(s);
	return s_chaines[s_iChaine];
}
const char *chaine_fmt(const char *fmt, ...)
{
	char tampon[4096];
	va_list va; va_start(va, fmt); vsnprintf(tampon, sizeof tampon, fmt, va); va_end(va);
	return chaine(tampon);
}
void copier_chaine(char *dest, int iTaille, const char *src)
{
	if (dest && iTaille > 0) { strncpy(dest, src ? src : "", iTaille - 1); dest[iTaille - 1] = 0; }
}

double surface_contour(int id)
{
	Item *p = item(id);
	double s = 0;
	if (!p) return 0;
	for (int i = 0; i < p->nPts; i++) {
		int j = (i + 1) % p->nPts;
		s += p->pts[2 * i] * p->pts[2 * j + 1] - p->pts[2 * j] * p->pts[2 * i + 1];
	}
	return fabs(s) / 2;
}

double perimetre_contour(int id)
{
	Item *p = item(id);
	double l = 0;
	if (!p || p->nPts < 2) return 0;
	for (int i = 0; i < p->nPts; i++) {
		int j = (i + 1) % p->nPts;
		l += hypot(p->pts[2 * j] - p->pts[2 * i], p->pts[2 * j + 1] - p->pts[2 * i + 1]);
	}
	return l;
}

int point_dans_contour(int id, double x, double y)
{
	Item *p = item(id);
	int dedans = 0;
	if (!p) return 0;
	for (int i = 0, j = p->nPts - 1; i < p->nPts; j = i++) {
		double xi = p->pts[2 * i], yi = p->pts[2 * i + 1], xj = p->pts[2 * j], yj = p->pts[2 * j + 1];
		if ((yi > y) != (yj > y) && x < (xj - xi) * (y - yi) / (yj - yi) + xi) dedans = !dedans;
	}
	return dedans;
}

/* ---- Project file: one line per record, tab-separated, strings escaped.
 * VIZAPONT-STANDIN 1 | I id type parent name | P id key double string | T id x y | L id link */
static void ecrire_chaine(FILE *f, const char *s)
{
	for (; s && *s; s++) {
		if (*s == '\t') fputs("\\t", f);
		else if (*s == '\n') fputs("\\n", f);
		else if (*s == '\\') fputs("\\\\", f);
		else fputc(*s, f);
	}
}

static char *lire_chaine(char *s)
{
	char *d = s, *r = s;
	for (; *s; s++) {
		if (*s == '\\' && s[1]) { s++; *d++ = *s == 't' ? '\t' : *s == 'n' ? '\n' : *s; }
		else *d++ = *s;
	}
	*d = 0;
	return r;
}

int projet_enregistrer(const char *fichier)
{
	FILE *f = fopen(fichier, "w");
	if (!f) return 6;
	fputs("VIZAPONT-STANDIN\t1\n", f);
	for (int i = 1; i < s_nItems; i++) {
		Item *p = &s_items[i];
		if (!p->vivant || p->type >= T_INTERNE) continue;
		fprintf(f, "I\t%d\t%d\t%d\t", i, p->type, p->parent); ecrire_chaine(f, p->nom); fputc('\n', f);
		for (int k = 0; k < p->nProps; k++) {
			fprintf(f, "P\t%d\t", i); ecrire_chaine(f, p->props[k].cle);
			fprintf(f, "\t%.17g\t%d\t", p->props[k].d, p->props[k].s != NULL); ecrire_chaine(f, p->props[k].s); fputc('\n', f);
		}
		for (int k = 0; k < p->nPts; k++) fprintf(f, "T\t%d\t%.17g\t%.17g\n", i, p->pts[2 * k], p->pts[2 * k + 1]);
		for (int k = 0; k < p->nLiens; k++) fprintf(f, "L\t%d\t%d\n", i, p->liens[k]);
	}
	return fclose(f) == 0 ? 0 : 6;
}

/* Reads a project file into new ids (the file's ids map to them). With greffe = 0 the project is
 * replaced; otherwise the file's items one level below the type of greffe are moved under greffe
 * and the rest of the file is dropped. Returns 0, or 5 when the file is not a project. */
int projet_lire(const char *fichier, int greffe)
{
	FILE *f = fopen(fichier, "r");
	char ligne[8192];
	if (!f) return 5;
	if (!fgets(ligne, sizeof ligne, f) || strncmp(ligne, "VIZAPONT-STANDIN\t", 17) != 0) { fclose(f); return 5; }
	int nMax = 0, *map = NULL, premier, typeGreffe = type_de(greffe);
	if (!greffe) vider_modele(1);
	premier = s_nItems;
	while (fgets(ligne, sizeof ligne, f)) {
		ligne[strcspn(ligne, "\r\n")] = 0;
		char *champs[8]; int n = 0;
		for (char *c = ligne; n < 8; ) { champs[n++] = c; c = strchr(c, '\t'); if (!c) break; *c++ = 0; }
		int id = n > 1 ? atoi(champs[1]) : 0;
		if (id <= 0) continue;
		if (id >= nMax) { int m = id * 2 + 16; map = realloc(map, m * sizeof(int)); memset(map + nMax, 0, (m - nMax) * sizeof(int)); nMax = m; }
		if (champs[0][0] == 'I' && n >= 5)
			map[id] = item_nouveau(atoi(champs[2]), atoi(champs[3]), lire_chaine(champs[4]));
		else if (map[id] && champs[0][0] == 'P' && n >= 6) {
			set_d(map[id], lire_chaine(champs[2]), atof(champs[3]));
			if (atoi(champs[4])) set_s(map[id], champs[2], lire_chaine(champs[5]));
		} else if (map[id] && champs[0][0] == 'T' && n >= 4) pt_ajouter(map[id], atof(champs[2]), atof(champs[3]));
		else if (map[id] && champs[0][0] == 'L' && n >= 3) lien_ajouter(map[id], atoi(champs[2]));
	}
	fclose(f);
	/* the file's ids, kept in parent, links and the properties that name an item (an opening's
	 * or a link's wall and other room, a constraint's walls, a measure's wall, a grouping's
	 * target room, a label's linked file, the wall a wall was cut from), become the new ones */
	static const char *refs[] = { "PAROI", "PAROI1", "PAROI2", "PIECE2", "MUR", "CIBLE", "IMAGE_ETQ", "COUPE" };
#define NOUVEL_ID(v) ((v) > 0 && (v) < nMax ? map[(int)(v)] : 0)
	for (int i = premier; i < s_nItems; i++) {
		Item *p = &s_items[i];
		p->parent = NOUVEL_ID(p->parent);
		for (int k = 0; k < p->nLiens; k++) p->liens[k] = NOUVEL_ID(p->liens[k]);
		for (int k = 0; k < p->nProps; k++)
			for (int r = 0; r < (int)(sizeof refs / sizeof *refs); r++) if (strcmp(p->props[k].cle, refs[r]) == 0) p->props[k].d = NOUVEL_ID(p->props[k].d);
	}
#undef NOUVEL_ID
	if (greffe) {
		int fin = s_nItems;
		for (int i = premier; i < fin; i++)
			if (s_items[i].vivant && s_items[i].type == typeGreffe + 1 && type_de(s_items[i].parent) == typeGreffe) s_items[i].parent = greffe;
		for (int i = premier; i < fin; i++)
			if (s_items[i].vivant && s_items[i].parent != greffe && !est_descendant(i, greffe)) item_supprimer(i);
	}
	free(map);
	return 0;
}
