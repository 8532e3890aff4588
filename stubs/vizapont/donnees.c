/* Stand-in for vizapont.dll: the project on disk, as the converter (012 Convertisseur) reads and
 * writes it. The .rel's first non-empty line (ISO-8859-1) names the project's data folder beside
 * it. The folder holds the stand-in's own model (Modele.txt), Projet.xml (the tree: project, site,
 * building, level and room nodes with their numbers, and the canvases) and one N<number>.xml per
 * level (its outer contour), which the converter completes; it may add C<number>.xml canvases and
 * Z<number>.xml rooms. A tiny tolerant XML reader takes back what it wrote. */
#include "vizapont.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <dirent.h>
#include <unistd.h>
#include <sys/stat.h>

char g_donnees[1024];
static const char *s_modele = "Modele.txt";

/* ---- Paths: the callers write Windows separators. */
void chemin_local(char *dest, int iTaille, const char *src)
{
	copier_chaine(dest, iTaille, src);
	for (char *c = dest; *c; c++) if (*c == '\\') *c = '/';
}

static int est_dossier(const char *chemin) { struct stat st; return stat(chemin, &st) == 0 && S_ISDIR(st.st_mode); }

static int creer_dossier(const char *dossier)
{
	char c[1024];
	copier_chaine(c, sizeof c, dossier);
	for (char *p = c + 1; *p; p++)
		if (*p == '/') { *p = 0; mkdir(c, 0777); *p = '/'; }
	mkdir(c, 0777);
	return est_dossier(c) ? 0 : 6;
}

void copier_fichier(const char *src, const char *dst)
{
	char tampon[8192];
	size_t n;
	FILE *e = fopen(src, "rb"), *s = e ? fopen(dst, "wb") : NULL;
	while (s && (n = fread(tampon, 1, sizeof tampon, e)) > 0) fwrite(tampon, 1, n, s);
	if (e) fclose(e);
	if (s) fclose(s);
}

/* Copies a folder's content into another (a project saved under a new name keeps its files). */
static void copier_dossier(const char *src, const char *dst)
{
	DIR *d = opendir(src);
	struct dirent *e;
	while (d && (e = readdir(d))) {
		char a[2048], b[2048];
		if (strcmp(e->d_name, ".") == 0 || strcmp(e->d_name, "..") == 0) continue;
		snprintf(a, sizeof a, "%s/%s", src, e->d_name);
		snprintf(b, sizeof b, "%s/%s", dst, e->d_name);
		if (strcmp(a, dst) == 0) continue;
		if (est_dossier(a)) { mkdir(b, 0777); copier_dossier(a, b); }
		else copier_fichier(a, b);
	}
	if (d) closedir(d);
}

static void supprimer_dossier(const char *dossier)
{
	DIR *d = opendir(dossier);
	struct dirent *e;
	while (d && (e = readdir(d))) {
		char a[2048];
		if (strcmp(e->d_name, ".") == 0 || strcmp(e->d_name, "..") == 0) continue;
		snprintf(a, sizeof a, "%s/%s", dossier, e->d_name);
		if (est_dossier(a)) supprimer_dossier(a); else remove(a);
	}
	if (d) closedir(d);
	rmdir(dossier);
}

/* ---- ISO-8859-1 on disk, UTF-8 in the model (the callers' strings). */
static void latin1_vers_utf8(const char *src, char *dest, int iTaille)
{
	int n = 0;
	for (const unsigned char *c = (const unsigned char *)src; *c && n < iTaille - 2; c++)
		if (*c < 0x80) dest[n++] = *c;
		else { dest[n++] = 0xC0 | (*c >> 6); dest[n++] = 0x80 | (*c & 0x3F); }
	dest[n] = 0;
}

static void utf8_vers_latin1(const char *src, char *dest, int iTaille)
{
	int n = 0;
	for (const unsigned char *c = (const unsigned char *)src; *c && n < iTaille - 1; c++) {
		if (*c < 0x80) dest[n++] = *c;
		else if ((*c & 0xE0) == 0xC0 && (c[1] & 0xC0) == 0x80) { unsigned u = ((*c & 0x1F) << 6) | (c[1] & 0x3F); dest[n++] = u < 0x100 ? (char)u : '?'; c++; }
		else if ((*c & 0xC0) != 0x80) dest[n++] = '?';
	}
	dest[n] = 0;
}

/* ---- The .rel: its first non-empty line is the data folder's name, relative to the .rel's folder. */
static void dossier_de(const char *fichier, char *dossier, int iTaille)
{
	copier_chaine(dossier, iTaille, fichier);
	char *fin = strrchr(dossier, '/');
	if (fin) *fin = 0; else copier_chaine(dossier, iTaille, ".");
}

static int lire_rel(const char *rel, char *donnees, int iTaille)
{
	char ligne[1024], nom[1024] = "", dossier[1024];
	FILE *f = fopen(rel, "r");
	if (!f) return 0;
	while (fgets(ligne, sizeof ligne, f)) {
		ligne[strcspn(ligne, "\r\n")] = 0;
		if (*ligne) { latin1_vers_utf8(ligne, nom, sizeof nom); break; }
	}
	fclose(f);
	if (!*nom || strcmp(nom, ".") == 0 || strcmp(nom, "..") == 0 || strpbrk(nom, "/\\")) return 0;
	dossier_de(rel, dossier, sizeof dossier);
	snprintf(donnees, iTaille, "%s/%s", dossier, nom);
	return 1;
}

/* ---- Numbers: every project, site, building, level, room and canvas has one, unique in the
 * project (the converter names the files N<number>.xml, Z..., C... after them). */
static int numerote(int type) { return (type >= T_PROJET && type <= T_PIECE) || type == T_CANEVAS; }

static int numero_suivant(void)
{
	int n = (int)pd(g_racine, "NUMERO_SUIVANT", 1), modifie = g_modifie;
	for (int i = 1; i < nb_items(); i++)
		if (item(i) && a_prop(i, "NUMERO") && pd(i, "NUMERO", 0) >= n) n = (int)pd(i, "NUMERO", 0) + 1;
	set_d(g_racine, "NUMERO_SUIVANT", n + 1);
	g_modifie = modifie;
	return n;
}

/* 0 for the kinds that have no number. */
int numero_data(int id)
{
	if (!numerote(type_de(id))) return 0;
	if (!a_prop(id, "NUMERO")) { int modifie = g_modifie; set_d(id, "NUMERO", numero_suivant()); g_modifie = modifie; }
	return (int)pd(id, "NUMERO", 0);
}

/* ---- Writing Projet.xml and the level files the way the converter writes them. */
void xml_ecrire_attr(FILE *f, const char *cle, const char *valeur)
{
	fprintf(f, " %s=\"", cle);
	for (const char *c = valeur; *c; c++)
		if (*c == '&') fputs("&amp;", f);
		else if (*c == '<') fputs("&lt;", f);
		else if (*c == '>') fputs("&gt;", f);
		else if (*c == '"') fputs("&quot;", f);
		else fputc(*c, f);
	fputc('"', f);
}
static void ecrire_attr(FILE *f, const char *cle, const char *valeur)
{
	char l1[2048];
	utf8_vers_latin1(valeur ? valeur : "", l1, sizeof l1);
	xml_ecrire_attr(f, cle, l1);
}

static void ecrire_noeud(FILE *f, int id)
{
	static const char *balises[] = { "Projet", "Site", "Batiment", "Niveau", "Piece" };
	int type = type_de(id), fils = 0;
	fprintf(f, "<%s", balises[type]);
	ecrire_attr(f, "Nom", item(id)->nom);
	fprintf(f, " Numero=\"%d\" Type=\"%d\"", numero_data(id), type);
	for (int e = fils_suivant(id, T_ALL, 0); e; e = fils_suivant(id, T_ALL, e))
		if (type_de(e) > type && type_de(e) <= T_PIECE) {
			if (!fils++) fputs(">\n", f);
			ecrire_noeud(f, e);
		}
	if (fils) fprintf(f, "</%s>\n", balises[type]); else fputs("/>\n", f);
}

/* The outer contour closed as the converter writes it: Marqueur 1 on the first point, 0 on the
 * others, then a segment back to point 1 with Marqueur 2. */
static void ecrire_niveau(const char *dossier, int niveau)
{
	extern int _GetNoEmpilementNiveau(int);
	extern double _GetHauteurPlafondDefautNiveau(int);
	char fichier[1100];
	Item *n = item(niveau);
	snprintf(fichier, sizeof fichier, "%s/N%d.xml", dossier, numero_data(niveau));
	FILE *f = fopen(fichier, "w");
	if (!f) return;
	fputs("<?xml version='1.0' encoding='ISO-8859-1'?>\n<Niveau Magic=\"7\"", f);
	ecrire_attr(f, "Nom", n->nom);
	fprintf(f, " NoEmpilement=\"%d\" AltitudeZ0=\"%.3f\" HauteurDefaut=\"%.3f\">\n", _GetNoEmpilementNiveau(niveau), pd(niveau, "ALTITUDE", 0), _GetHauteurPlafondDefautNiveau(niveau));
	if (n->nPts >= 3) {
		fputs("<LesPoints>\n", f);
		for (int k = 0; k < n->nPts; k++)
			fprintf(f, "<Point Numero=\"%d\" X=\"%.3f\" Y=\"%.3f\" Z=\"0.000\" Hauteur=\"-1.000\" Calcul=\"1\" Caractere=\"2\"/>\n", k + 1, n->pts[2 * k], n->pts[2 * k + 1]);
		fputs("</LesPoints>\n<LesSegments>\n", f);
		for (int k = 0; k <= n->nPts; k++)
			fprintf(f, "<Segment Numero=\"%d\" NumPt=\"%d\" Marqueur=\"%d\" Valeur=\"0.000\" Calcul=\"1\" Caractere=\"0\"/>\n", k + 1, k < n->nPts ? k + 1 : 1, k == 0 ? 1 : k < n->nPts ? 0 : 2);
		fputs("</LesSegments>\n", f);
	}
	fputs("</Niveau>\n", f);
	fclose(f);
}

static short ecrire_projet_xml(const char *dossier)
{
	char fichier[1100];
	int premier = fils_suivant(g_racine, T_ALL, 0);
	snprintf(fichier, sizeof fichier, "%s/Projet.xml", dossier);
	FILE *f = fopen(fichier, "w");
	if (!f) return 6;
	/* TypeProjet: 1 site and building, 2 building without site, 3 neither */
	fprintf(f, "<?xml version='1.0' encoding='ISO-8859-1'?>\n<TalteNex Magic=\"7\" TypeProjet=\"%d\"",
		type_de(premier) == T_BATIMENT ? 2 : type_de(premier) == T_NIVEAU ? 3 : 1);
	ecrire_attr(f, "Description", ps(g_racine, "DESCRIPTION", ""));
	fputs(">\n", f);
	ecrire_noeud(f, g_racine);
	if (desc_suivant(0, T_CANEVAS, 0)) {
		fputs("<All_CanevasProjet>\n", f);
		for (int c = desc_suivant(0, T_CANEVAS, 0); c; c = desc_suivant(0, T_CANEVAS, c)) {
			fputs("<Canevas", f);
			ecrire_attr(f, "Nom", item(c)->nom);
			fprintf(f, " Numero=\"%d\"/>\n", numero_data(c));
		}
		fputs("</All_CanevasProjet>\n", f);
	}
	fputs("</TalteNex>\n", f);
	for (int n = desc_suivant(g_racine, T_NIVEAU, 0); n; n = desc_suivant(g_racine, T_NIVEAU, n)) ecrire_niveau(dossier, n);
	return fclose(f) == 0 ? 0 : 6;
}

/* A new .rel's data folder: its own name without the extension, then 1, 2... while a folder of
 * that name exists, as the converter does. */
static void dossier_neuf(const char *rel, char *donnees, int iTaille)
{
	char base[1024];
	copier_chaine(base, sizeof base, rel);
	char *point = strrchr(base, '.');
	if (point && (!strrchr(base, '/') || point > strrchr(base, '/'))) *point = 0;
	copier_chaine(donnees, iTaille, base);
	for (int i = 1; est_dossier(donnees); i++) snprintf(donnees, iTaille, "%s%d", base, i);
}

static short ecrire_rel(const char *rel, const char *donnees)
{
	FILE *f = fopen(rel, "w");
	if (!f) return 6;
	char nom[1024];
	utf8_vers_latin1(strrchr(donnees, '/') ? strrchr(donnees, '/') + 1 : donnees, nom, sizeof nom);
	fprintf(f, "%s\r\n", nom);
	return fclose(f) ? 6 : 0;
}

/* Saves the project at the .rel: the folder it names, or a new one. */
short rel_enregistrer(const char *strFichier)
{
	char rel[1024], donnees[1024], modele[1100];
	chemin_local(rel, sizeof rel, strFichier);
	if (!lire_rel(rel, donnees, sizeof donnees)) dossier_neuf(rel, donnees, sizeof donnees);
	if (creer_dossier(donnees) || ecrire_rel(rel, donnees)) return 6;
	if (*g_donnees && strcmp(g_donnees, donnees) != 0) copier_dossier(g_donnees, donnees);
	copier_chaine(g_donnees, sizeof g_donnees, donnees);
	for (int i = 1; i < nb_items(); i++) numero_data(i);   /* the model keeps the numbers Projet.xml shows */
	snprintf(modele, sizeof modele, "%s/%s", donnees, s_modele);
	short erreur = projet_enregistrer(modele);
	return erreur ? erreur : ecrire_projet_xml(donnees);
}

/* A project whose .rel was renamed to rel: its data folder takes the new name, as a save under
 * that name gives it, and the .rel names it. */
short rel_renommer(const char *rel)
{
	char donnees[1024], dossier[1024];
	if (!lire_rel(rel, donnees, sizeof donnees)) return 0;
	dossier_neuf(rel, dossier, sizeof dossier);
	if (rename(donnees, dossier) != 0 || ecrire_rel(rel, dossier)) return 6;
	if (strcmp(g_donnees, donnees) == 0) copier_chaine(g_donnees, sizeof g_donnees, dossier);
	return 0;
}

short rel_supprimer(const char *strFichier)
{
	char rel[1024], donnees[1024];
	chemin_local(rel, sizeof rel, strFichier);
	int bDonnees = lire_rel(rel, donnees, sizeof donnees);
	if (remove(rel) != 0) return 5;
	if (bDonnees) supprimer_dossier(donnees);
	return 0;
}

/* ---- A tiny XML reader: elements with their attributes and parents, in document order (the
 * text between tags is skipped). The files are ISO-8859-1 when they say so, else UTF-8. */
static char *decoder(char *s)
{
	static const char *entites[][2] = { { "&amp;", "&" }, { "&lt;", "<" }, { "&gt;", ">" }, { "&quot;", "\"" }, { "&apos;", "'" } };
	char *d = s, *r = s;
	while (*s) {
		int fait = 0;
		for (int i = 0; *s == '&' && i < 5 && !fait; i++)
			if (strncmp(s, entites[i][0], strlen(entites[i][0])) == 0) { *d++ = entites[i][1][0]; s += strlen(entites[i][0]); fait = 1; }
		if (!fait && s[0] == '&' && s[1] == '#' && strchr(s, ';')) {
			unsigned u = s[2] == 'x' ? strtoul(s + 3, NULL, 16) : strtoul(s + 2, NULL, 10);
			if (u < 0x80) *d++ = u;
			else if (u < 0x800) { *d++ = 0xC0 | (u >> 6); *d++ = 0x80 | (u & 0x3F); }
			else { *d++ = 0xE0 | (u >> 12); *d++ = 0x80 | ((u >> 6) & 0x3F); *d++ = 0x80 | (u & 0x3F); }
			s = strchr(s, ';') + 1; fait = 1;
		}
		if (!fait) *d++ = *s++;
	}
	*d = 0;
	return r;
}

void xml_liberer(Xml *x)
{
	for (int i = 0; i < x->nb; i++) free(x->n[i].attr);
	free(x->n); free(x->texte);
	memset(x, 0, sizeof *x);
}

/* The whole file, ending with a NUL (its length in *pn), or NULL when it can't be opened. */
char *lire_fichier(const char *fichier, long *pn)
{
	FILE *f = fopen(fichier, "rb");
	if (!f) return NULL;
	fseek(f, 0, SEEK_END);
	long n = ftell(f);
	rewind(f);
	char *t = malloc(n + 1);
	n = fread(t, 1, n, f);
	t[n] = 0;
	fclose(f);
	if (pn) *pn = n;
	return t;
}

int xml_charger(const char *fichier, Xml *x)
{
	memset(x, 0, sizeof *x);
	long n;
	char *brut = lire_fichier(fichier, &n);
	if (!brut) return 0;
	char entete[128];
	copier_chaine(entete, sizeof entete, brut);
	for (char *c = entete; *c; c++) if (*c >= 'a' && *c <= 'z') *c -= 32;
	if (strstr(entete, "8859-1")) { x->texte = malloc(2 * n + 1); latin1_vers_utf8(brut, x->texte, 2 * n + 1); }
	else x->texte = strdup(strncmp(brut, "\xEF\xBB\xBF", 3) == 0 ? brut + 3 : brut);
	free(brut);
	int pile[64], haut = 0, cap = 0;
	for (char *p = x->texte; (p = strchr(p, '<')); ) {
		if (strncmp(p, "<!--", 4) == 0) { if (!(p = strstr(p, "-->"))) break; continue; }
		if (p[1] == '?' || p[1] == '!' || p[1] == '/') {
			if (p[1] == '/' && haut) haut--;
			if (!(p = strchr(p, '>'))) break;
			continue;
		}
		if (x->nb >= cap) { cap = cap ? cap * 2 : 64; x->n = realloc(x->n, cap * sizeof(Noeud)); }
		Noeud *e = &x->n[x->nb];
		memset(e, 0, sizeof *e);
		e->nom = ++p;
		e->parent = haut ? pile[haut - 1] : -1;
		p += strcspn(p, " \t\r\n/>");
		int ferme = *p == '/', fin = *p == '>' || ferme;
		if (*p) *p++ = 0;
		while (!fin && *p) {
			p += strspn(p, " \t\r\n");
			if (*p == '/' || *p == '>') { ferme = *p == '/'; break; }
			char *cle = p;
			p += strcspn(p, " \t\r\n=");
			if (!*p) break;
			*p++ = 0;
			p += strspn(p, " \t\r\n=");
			char q = *p, *val = p + 1, *v = (q == '"' || q == '\'') ? strchr(val, q) : NULL;
			if (!v) break;
			*v = 0; p = v + 1;
			e->attr = realloc(e->attr, (e->nAttr + 1) * 2 * sizeof(char *));
			e->attr[2 * e->nAttr] = cle; e->attr[2 * e->nAttr + 1] = decoder(val); e->nAttr++;
		}
		if (!ferme && haut < 64) pile[haut++] = x->nb;
		x->nb++;
	}
	return x->nb > 0;
}

const char *xml_attr(Xml *x, int e, const char *cle, const char *defaut)
{
	for (int i = 0; e >= 0 && i < x->n[e].nAttr; i++) if (strcmp(x->n[e].attr[2 * i], cle) == 0) return x->n[e].attr[2 * i + 1];
	return defaut;
}
static double xml_d(Xml *x, int e, const char *cle) { return atof(xml_attr(x, e, cle, "0")); }
static int xml_i(Xml *x, int e, const char *cle) { return atoi(xml_attr(x, e, cle, "0")); }

/* The next child of parent after the node apres (-1: the first), of that name (NULL: any); -1 at the end. */
int xml_fils(Xml *x, int parent, const char *nom, int apres)
{
	for (int i = apres + 1; parent >= 0 && i < x->nb; i++)
		if (x->n[i].parent == parent && (!nom || strcmp(x->n[i].nom, nom) == 0)) return i;
	return -1;
}

/* ---- Taking back the converter's files. */

/* Gives id the points of the chain under e (LesPoints / LesSegments) in segment order. A main
 * contour ends at its closing segment (Marqueur 2, back to point 1) and needs three points; a
 * canvas keeps every segment's point. Isolated points (Marqueur 3) are left out. */
static int lire_contour(Xml *x, int e, int id, int bPrincipal)
{
	int lp = xml_fils(x, e, "LesPoints", -1), ls = xml_fils(x, e, "LesSegments", -1), n = 0;
	double *pts = NULL;
	for (int s = xml_fils(x, ls, "Segment", -1); lp >= 0 && s >= 0; s = xml_fils(x, ls, "Segment", s)) {
		int m = xml_i(x, s, "Marqueur"), num = xml_i(x, s, "NumPt");
		if (bPrincipal && m == 2) break;
		for (int p = xml_fils(x, lp, "Point", -1); m != 3 && p >= 0; p = xml_fils(x, lp, "Point", p))
			if (xml_i(x, p, "Numero") == num) {
				pts = realloc(pts, (n + 1) * 2 * sizeof(double));
				pts[2 * n] = xml_d(x, p, "X"); pts[2 * n + 1] = xml_d(x, p, "Y"); n++;
				break;
			}
	}
	if (n < (bPrincipal ? 3 : 1)) n = 0;
	for (int k = 0; k < n; k++) pt_ajouter(id, pts[2 * k], pts[2 * k + 1]);
	free(pts);
	return n;
}

/* A level's N file: its outer contour when it has none yet, and with bHauteurs its heights. */
static void lire_niveau(const char *dossier, int niveau, int numero, int bHauteurs)
{
	char fichier[1100];
	Xml x;
	snprintf(fichier, sizeof fichier, "%s/N%d.xml", dossier, numero);
	if (!xml_charger(fichier, &x)) return;
	if (bHauteurs) {
		set_d(niveau, "ALTITUDE", xml_d(&x, 0, "AltitudeZ0"));
		if (xml_attr(&x, 0, "HauteurDefaut", NULL)) set_d(niveau, "HAUTEUR_PLAFOND", xml_d(&x, 0, "HauteurDefaut"));
		if (xml_i(&x, 0, "NoEmpilement") > 0) set_d(niveau, "EMPILEMENT", xml_i(&x, 0, "NoEmpilement"));
	}
	if (item(niveau)->nPts == 0) lire_contour(&x, 0, niveau, 1);
	xml_liberer(&x);
}

/* A canvas file C<number>.xml: a new canvas under parent with every chain's points. */
static int lire_canevas(const char *dossier, int numero, int parent, const char *nom)
{
	char fichier[1100];
	Xml x;
	snprintf(fichier, sizeof fichier, "%s/C%d.xml", dossier, numero);
	if (!xml_charger(fichier, &x)) return 0;
	int c = item_nouveau(T_CANEVAS, parent, nom ? nom : xml_attr(&x, 0, "Nom", ""));
	set_d(c, "NUMERO", numero);
	lire_contour(&x, 0, c, 0);
	xml_liberer(&x);
	return c;
}

/* A node of Projet.xml with what it holds; a level or a room reads its own file. */
static int importer_noeud(Xml *x, int e, int parent, const char *dossier)
{
	int type = atoi(xml_attr(x, e, "Type", "-1")), numero = xml_i(x, e, "Numero");
	if (type < T_PROJET || type > T_PIECE) return 0;
	int id = item_nouveau(type, parent, xml_attr(x, e, "Nom", ""));
	if (numero > 0) set_d(id, "NUMERO", numero);
	if (type == T_NIVEAU) lire_niveau(dossier, id, numero, 1);
	if (type == T_PIECE) {
		char fichier[1100];
		Xml z;
		snprintf(fichier, sizeof fichier, "%s/Z%d.xml", dossier, numero);
		if (xml_charger(fichier, &z)) {
			if (xml_attr(&z, 0, "HauteurPlafondPlat", NULL)) set_d(id, "HAUTEUR_PLAFOND", xml_d(&z, 0, "HauteurPlafondPlat"));
			lire_contour(&z, 0, id, 1);
			xml_liberer(&z);
		}
	}
	for (int f = xml_fils(x, e, NULL, -1); f >= 0; f = xml_fils(x, e, NULL, f)) importer_noeud(x, f, id, dossier);
	return id;
}

/* A project the converter wrote (no model of the stand-in): its tree, contours and canvases. With
 * greffe, only the nodes one level below greffe's kind, under greffe. */
static short lire_projet_xml(const char *dossier, int greffe)
{
	char fichier[1100];
	Xml x;
	snprintf(fichier, sizeof fichier, "%s/Projet.xml", dossier);
	if (!xml_charger(fichier, &x)) return 5;
	int projet = xml_fils(&x, 0, "Projet", -1), canevas = xml_fils(&x, 0, "All_CanevasProjet", -1);
	if (projet < 0) { xml_liberer(&x); return 5; }
	if (!greffe) {
		vider_modele(1);
		int racine = importer_noeud(&x, projet, 0, dossier);
		set_s(racine, "DESCRIPTION", xml_attr(&x, 0, "Description", ""));
		for (int c = xml_fils(&x, canevas, "Canevas", -1); c >= 0; c = xml_fils(&x, canevas, "Canevas", c))
			lire_canevas(dossier, xml_i(&x, c, "Numero"), racine, xml_attr(&x, c, "Nom", NULL));
	} else
		for (int e = projet + 1; e < x.nb; e++) {
			int p = x.n[e].parent;
			while (p > projet) p = x.n[p].parent;
			if (p == projet && atoi(xml_attr(&x, e, "Type", "-1")) == type_de(greffe) + 1) importer_noeud(&x, e, greffe, dossier);
		}
	xml_liberer(&x);
	return 0;
}

/* The model's item of that number, 0 when none. */
static int item_numero(int numero)
{
	for (int i = 1; numero > 0 && i < nb_items(); i++)
		if (item(i) && numerote(type_de(i)) && a_prop(i, "NUMERO") && (int)pd(i, "NUMERO", 0) == numero) return i;
	return 0;
}

/* What the converter added to Projet.xml beside the stand-in's model (a level of an existing
 * project, canvases): each node whose number the model lacks joins the item of its parent's
 * number, each such canvas the project. */
static void lire_ajouts(const char *dossier)
{
	char fichier[1100];
	Xml x;
	int racine = desc_suivant(0, T_PROJET, 0);
	snprintf(fichier, sizeof fichier, "%s/Projet.xml", dossier);
	if (!racine || !xml_charger(fichier, &x)) return;
	int projet = xml_fils(&x, 0, "Projet", -1), canevas = xml_fils(&x, 0, "All_CanevasProjet", -1);
	for (int e = projet + 1; projet >= 0 && e < x.nb; e++) {
		int numero = xml_i(&x, e, "Numero"), pere = item_numero(xml_i(&x, x.n[e].parent, "Numero"));
		if (numero > 0 && !item_numero(numero) && pere && atoi(xml_attr(&x, e, "Type", "-1")) > type_de(pere)) importer_noeud(&x, e, pere, dossier);
	}
	for (int c = xml_fils(&x, canevas, "Canevas", -1); c >= 0; c = xml_fils(&x, canevas, "Canevas", c))
		if (xml_i(&x, c, "Numero") > 0 && !item_numero(xml_i(&x, c, "Numero"))) lire_canevas(dossier, xml_i(&x, c, "Numero"), racine, xml_attr(&x, c, "Nom", NULL));
	xml_liberer(&x);
}

/* Reads the project of a .rel: the stand-in's model in its data folder with what the converter
 * added, else the converter's Projet.xml. With greffe, what the file holds one level below greffe's kind joins greffe, with
 * new numbers. */
short rel_lire(const char *strFichier, int greffe)
{
	char rel[1024], donnees[1024], modele[1100];
	chemin_local(rel, sizeof rel, strFichier);
	if (!lire_rel(rel, donnees, sizeof donnees)) return 5;
	snprintf(modele, sizeof modele, "%s/%s", donnees, s_modele);
	int premier = nb_items();
	int bModele = access(modele, R_OK) == 0;
	short erreur = bModele ? projet_lire(modele, greffe) : lire_projet_xml(donnees, greffe);
	if (erreur) return erreur;
	if (bModele && !greffe) lire_ajouts(donnees);
	if (!greffe) copier_chaine(g_donnees, sizeof g_donnees, donnees);
	for (int i = premier; greffe && i < nb_items(); i++)
		if (item(i) && numerote(type_de(i))) set_d(i, "NUMERO", numero_suivant());
	return 0;
}

/* ---- After the converter ran on the open project (008 starts it on the saved .rel). */

/* Code N > 0: it wrote the outer contour of level N into N<N>.xml. */
EXPORT void _VerifierAjoutContourExterieur(int niveau)
{
	if (type_de(niveau) == T_NIVEAU && *g_donnees) lire_niveau(g_donnees, niveau, numero_data(niveau), 0);
}

/* Code 0: it added canvases to Projet.xml, each in its C<number>.xml. */
EXPORT void _VerifierAjoutCanevas(void) { if (g_racine && *g_donnees) lire_ajouts(g_donnees); }
