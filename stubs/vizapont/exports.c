/* Stand-in for vizapont.dll: the Excel, IFC, MIAO and graphic exports. The engine fills an Excel
 * template through Excel, writes an IFC file, a MIAO project folder and the DXF of a view; here
 * each is a plain text file of the items asked for, one tab-separated line per item (the DXF is
 * an ASCII DXF of the outlines and walls). */
#include "vizapont.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <math.h>

extern double _GetHauteurPlafond(int);

/* The callers build Windows paths: backslashes become slashes. */
static FILE *ouvrir(const char *fichier, const char *ajout)
{
	char f[1200];
	snprintf(f, sizeof f, "%s%s", fichier ? fichier : "", ajout ? ajout : "");
	for (char *c = f; *c; c++) if (*c == '\\') *c = '/';
	return *f ? fopen(f, "w") : NULL;
}

/* A name on one line; with bSansAccent the Latin-1 letters of its UTF-8 become plain ones. */
static void ecrire_nom(FILE *f, const char *s, int bSansAccent)
{
	static const char sansAccent[] = "AAAAAAACEEEEIIIIDNOOOOOxOUUUUYTsaaaaaaaceeeeiiiidnooooo/ouuuuyty";
	for (; s && *s; s++) {
		if (*s == '\t' || *s == '\n' || *s == '\r') fputc(' ', f);
		else if (bSansAccent && (unsigned char)s[0] == 0xC3 && (unsigned char)s[1] >= 0x80 && (unsigned char)s[1] < 0xC0) { fputc(sansAccent[(unsigned char)s[1] - 0x80], f); s++; }
		else fputc(*s, f);
	}
}

static double longueur_mur(int m) { return hypot(pd(m, "X2", 0) - pd(m, "X1", 0), pd(m, "Y2", 0) - pd(m, "Y1", 0)); }

/* One item: its kind, id, parent, name, then its measures (lengths in metres). */
static void ecrire_item(FILE *f, const char *genre, int id, int bSansAccent)
{
	Item *p = item(id);
	fprintf(f, "%s\t%d\t%d\t", genre, id, p->parent);
	ecrire_nom(f, p->nom, bSansAccent);
	switch (p->type) {
	case T_NIVEAU: fprintf(f, "\t%.3f\t%.3f", pd(id, "ALTITUDE", 0), surface_contour(id)); break;
	case T_PIECE: fprintf(f, "\t%.3f\t%.3f", surface_contour(id), _GetHauteurPlafond(id)); break;
	case T_MUR: case T_SEGMENT:
		fprintf(f, "\t%.3f\t%.3f\t%.3f\t%d", longueur_mur(id), a_prop(id, "HAUTEUR") ? pd(id, "HAUTEUR", 0) : _GetHauteurPlafond(p->parent),
			pd(id, "EPAISSEUR", pd(g_racine, "EP_MUR_EXT_ISOLE", 0.30)), pd(id, "EXTERIEUR", 1) != 0);
		break;
	case T_OUVERTURE:
		fprintf(f, "\t%.3f\t%.3f\t%.3f\t%d", pd(id, "LARGEUR", 0), pd(id, "HAUTEUR", 0), pd(id, "ALLEGE", 0), pd(id, "PORTE", 0) != 0);
		break;
	case T_POUTRE: fprintf(f, "\t%.3f\t%.3f\t%.3f", pd(id, "LONGUEUR", 0), pd(id, "EPAISSEUR", 0), pd(id, "HAUTEUR", 0)); break;
	case T_OBJET_3D: fprintf(f, "\t%.3f", pd(id, "VALEUR", 0)); break;
	}
	fputc('\n', f);
}

/* Every item of a type under the root, the root itself included. */
static void ecrire_type(FILE *f, int racine, int type, const char *genre, int bSansAccent)
{
	if (type_de(racine) == type) ecrire_item(f, genre, racine, bSansAccent);
	for (int id = desc_suivant(racine, type, 0); id; id = desc_suivant(racine, type, id)) ecrire_item(f, genre, id, bSansAccent);
}

/* uiObjets, the bits of ExportIFC: 1 openings, 64 beams, 256 names without accents, 512 rooms,
 * 1024 3D objects, 4096 ceilings, 8192 walls, 131072 slabs (level outlines), 262144 doors and
 * windows. Room numbers follow the rooms when bNumeroterPieces. dataItem 0: the whole project. */
EXPORT bool _ExportIFC(int dataItem, unsigned uiObjets, const char *strFichier, bool bNumeroterPieces, bool bPasDeLiaison, bool bOuvrantParFace)
{
	int racine = dataItem ? dataItem : g_racine, a = (uiObjets & 256u) != 0;
	if (!item(racine)) return false;
	FILE *f = ouvrir(strFichier, NULL);
	if (!f) return false;
	fprintf(f, "VIZAPONT-IFC\t1\t%u\t%d\t%d\t%d\n", uiObjets, bNumeroterPieces, bPasDeLiaison, bOuvrantParFace);
	ecrire_item(f, "PROJET", racine, a);
	if (uiObjets & 131072u) ecrire_type(f, racine, T_NIVEAU, "DALLE", a);
	if (uiObjets & 512u) {
		int n = 0;
		for (int p = type_de(racine) == T_PIECE ? racine : desc_suivant(racine, T_PIECE, 0); p; p = p == racine ? 0 : desc_suivant(racine, T_PIECE, p)) {
			if (bNumeroterPieces) fprintf(f, "NUMERO\t%d\t%d\n", p, ++n);
			ecrire_item(f, "PIECE", p, a);
		}
	}
	if (uiObjets & 4096u) ecrire_type(f, racine, T_PIECE, "PLAFOND", a);
	if (uiObjets & 8192u) { ecrire_type(f, racine, T_MUR, "MUR", a); ecrire_type(f, racine, T_SEGMENT, "MUR", a); }
	if (uiObjets & 1u) ecrire_type(f, racine, T_OUVERTURE, "OUVERTURE", a);
	if (uiObjets & 262144u) ecrire_type(f, racine, T_OUVERTURE, "MENUISERIE", a);
	if (uiObjets & 1024u) ecrire_type(f, racine, T_OBJET_3D, "OBJET_3D", a);
	if (uiObjets & 64u) ecrire_type(f, racine, T_POUTRE, "POUTRE", a);
	return fclose(f) == 0;
}

extern void *_GetListeExcelItems(int data, short siTypeData, short siTypeItem, bool liees, bool ext, bool trier);

/* The engine fills the template through the local Excel, which this machine has not: strFichier
 * gets the rooms of the export (the item, or the zone), the progress running over them. The
 * template is only named; the file is not opened afterwards. */
EXPORT bool _ExportVersExcel(int data, short siTypeData, const char *modele, const char *fichier, bool liees, bool ext, const char *libelle, bool trier, bool supp, bool bOuvrir, void *cbProgress)
{
	(void)supp; (void)bOuvrir;
	g_cbProgress = (int (*)(short))cbProgress;
	int *liste = _GetListeExcelItems(data, siTypeData, T_PIECE, liees, ext, trier), n = liste[0];
	int *pieces = malloc((n + 1) * sizeof(int));
	memcpy(pieces, liste, (n + 1) * sizeof(int));
	FILE *f = ouvrir(fichier, NULL);
	if (f) {
		fputs("VIZAPONT-EXCEL\t1\t", f);
		ecrire_nom(f, modele, 0);
		fputc('\t', f);
		ecrire_nom(f, ext ? libelle : "", 0);
		fputc('\n', f);
		for (int i = 1; i <= n; i++) {
			ecrire_item(f, "PIECE", pieces[i], 0);
			if (g_cbProgress) g_cbProgress((short)(100 / n));
		}
	}
	free(pieces);
	return f && fclose(f) == 0;
}

/* With Ctrl held the program skips the export dialog: the table of the item, the zone or the level
 * zone by zone goes, with the first template, where the dialog proposes it by default, the
 * project's data folder, as <name>_<template>. */
extern const char *_GetListeModelesXls(void);
static void export_direct(int data, short siTypeData)
{
	char modele[1200], fichier[2400];
	copier_chaine(modele, sizeof modele, _GetListeModelesXls());
	modele[strcspn(modele, "\n")] = 0;
	if (!item(data) || !*modele) return;
	snprintf(fichier, sizeof fichier, "%s/%s_%s", g_donnees, item(data)->nom, strrchr(modele, '/') + 1);
	_ExportVersExcel(data, siTypeData, modele, fichier, false, false, "", false, false, false, (void *)g_cbProgress);
}
EXPORT void _ExportEnTableur(int data) { export_direct(data, 0); }
EXPORT void _ExportZoneEnTableur(int data) { export_direct(data, type_de(data) == T_ZONE ? 1 : 2); }

/* strFichier: the MIAO project folder (made by the caller, ending with a separator); the building
 * (or site) dataItem goes into its file Projet.miao: levels, rooms, walls and openings. */
EXPORT bool _ExportMIAO(const char *strFichier, int dataItem)
{
	if (!item(dataItem)) return false;
	FILE *f = ouvrir(strFichier, "Projet.miao");
	if (!f) return false;
	fputs("VIZAPONT-MIAO\t1\n", f);
	ecrire_item(f, "BATIMENT", dataItem, 0);
	ecrire_type(f, dataItem, T_NIVEAU, "NIVEAU", 0);
	ecrire_type(f, dataItem, T_PIECE, "PIECE", 0);
	ecrire_type(f, dataItem, T_MUR, "MUR", 0);
	ecrire_type(f, dataItem, T_SEGMENT, "MUR", 0);
	ecrire_type(f, dataItem, T_OUVERTURE, "OUVERTURE", 0);
	return fclose(f) == 0;
}

/* ---- The graphic export of a 2D view: siType 0 writes <item>.dxf beside the project file, an
 * ASCII DXF of the outlines (LWPOLYLINE), the walls (LINE) and the room names (TEXT) of the view's
 * item. The image export (siType 2) renders the view, which this stand-in does not draw: no file. */
static void dxf_contour(FILE *f, int id, const char *calque)
{
	Item *p = item(id);
	if (!p || p->nPts < 2) return;
	fprintf(f, "0\nLWPOLYLINE\n8\n%s\n90\n%d\n70\n1\n", calque, p->nPts);
	for (int k = 0; k < p->nPts; k++) fprintf(f, "10\n%.4f\n20\n%.4f\n", p->pts[2 * k], p->pts[2 * k + 1]);
}
static void dxf_murs(FILE *f, int racine, int type)
{
	for (int m = desc_suivant(racine, type, 0); m; m = desc_suivant(racine, type, m))
		fprintf(f, "0\nLINE\n8\nMURS\n10\n%.4f\n20\n%.4f\n11\n%.4f\n21\n%.4f\n",
			pd(m, "X1", 0), pd(m, "Y1", 0), pd(m, "X2", 0), pd(m, "Y2", 0));
}
EXPORT void _ExportGraphique(int hVue, short siType)
{
	int racine = vue_item(hVue);
	if (siType != 0 || !item(racine)) return;
	/* beside the project file, else in the data folder */
	char fichier[1200], rep[1024];
	copier_chaine(rep, sizeof rep, g_fichier[0] ? g_fichier : g_repertoire);
	char *a = strrchr(rep, '/'), *b = strrchr(rep, '\\'), *fin = a > b ? a : b;
	if (fin) fin[1] = 0; else rep[0] = 0;
	snprintf(fichier, sizeof fichier, "%s%s.dxf", rep, item(racine)->nom);
	FILE *f = ouvrir(fichier, NULL);
	if (!f) return;
	fputs("0\nSECTION\n2\nENTITIES\n", f);
	dxf_contour(f, racine, "CONTOUR");
	for (int p = desc_suivant(racine, T_PIECE, 0); p; p = desc_suivant(racine, T_PIECE, p)) {
		dxf_contour(f, p, "PIECES");
		if (item(p)->nom && *item(p)->nom) {
			double x = 0, y = 0;
			for (int k = 0; k < item(p)->nPts; k++) { x += item(p)->pts[2 * k] / item(p)->nPts; y += item(p)->pts[2 * k + 1] / item(p)->nPts; }
			fprintf(f, "0\nTEXT\n8\nNOMS\n10\n%.4f\n20\n%.4f\n40\n0.2\n1\n", x, y);
			ecrire_nom(f, item(p)->nom, 0);
			fputc('\n', f);
		}
	}
	dxf_murs(f, racine, T_MUR);
	dxf_murs(f, racine, T_SEGMENT);
	fputs("0\nENDSEC\n0\nEOF\n", f);
	fclose(f);
}
