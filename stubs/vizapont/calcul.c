/* Stand-in for vizapont.dll: the calculation keys (measures of the stored model given back as
 * text), the values of the properties panel, descriptions, linked files and labels. */
#include "vizapont.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <math.h>

/* enumTypeParam and enumUnite of VizaPont */
enum { P_VIDE = 0, P_CHAINE = 1, P_ENTIER = 3, P_DECIMAL = 4, P_DATE = 5 };

EXPORT void *_InitCalculParam(bool bExport, bool bPiecesLiees, bool bAvecContourExterieur, const char *strLibelleContour, bool bAvecUnites)
{
	int h = item_nouveau(T_CALCUL, 0, strLibelleContour);
	set_d(h, "EXPORT", bExport); set_d(h, "PIECES_LIEES", bPiecesLiees);
	set_d(h, "CONTOUR_EXT", bAvecContourExterieur); set_d(h, "UNITES", bAvecUnites);
	return (void *)(long)h;
}
EXPORT void _FinCalculParam(int h) { if (type_de(h) == T_CALCUL) item_supprimer(h); }
EXPORT short _CalculParamGetType(int h) { return (short)pd(h, "TYPE", P_VIDE); }
EXPORT short _CalculParamGetUnite(int h) { return (short)pd(h, "UNITE", 0); }
EXPORT bool _CalculParamGetEnglishDate(int h) { return pd(h, "DATE_ANGLAISE", 0) != 0; }
EXPORT void _CalculParamSetEnglishDate(int h, bool b) { set_d(h, "DATE_ANGLAISE", b); }

static const char *resultat(int h, int type, int unite, const char *s)
{
	set_d(h, "TYPE", type); set_d(h, "UNITE", unite);
	return chaine(s);
}
static const char *nombre(int h, int unite, double d, int decimales)
{
	char t[64];
	snprintf(t, sizeof t, "%.*f", decimales, d);
	return resultat(h, P_DECIMAL, unite, t);
}
static const char *entier(int h, int n) { char t[32]; snprintf(t, sizeof t, "%d", n); return resultat(h, P_ENTIER, 0, t); }
static int commence(const char *cle, const char *prefixe) { return strncmp(cle, prefixe, strlen(prefixe)) == 0; }

static int rang(int obj, int parent);
EXPORT const char *_CalculParamFacade(int h, int facade, const char *strCle);
extern int _GetNumeroData(int);

static double hauteur(int id)
{
	extern double _GetHauteurPlafond(int);
	return _GetHauteurPlafond(id);
}

/* Sums a room measure over the rooms of an item (itself when it is a room), of a zone's rooms
 * when bZone. Habitable floor counts only rooms at least 1.80 m high, with their equipment's
 * surfaces. */
static double somme_pieces(int id, int bZone, const char *mesure, int sansOuv)
{
	double s = 0;
	Item *z = item(id);
	int n = bZone ? (z ? z->nLiens : 0) : 1;
	for (int i = 0; i < n; i++) {
		int racine = bZone ? z->liens[i] : id;
		int premier = type_de(racine) == T_PIECE ? racine : desc_suivant(racine, T_PIECE, 0);
		for (int p = premier; p; p = (p == racine) ? 0 : desc_suivant(racine, T_PIECE, p)) {
			double sol = surface_contour(p), h = hauteur(p), portes = 0, baies = 0;
			/* a grouping reports the floor of its source rooms to its target room */
			if (piece_cible(p)) sol = 0;
			for (int q = desc_suivant(g_racine, T_PIECE, 0); q; q = desc_suivant(g_racine, T_PIECE, q))
				if (piece_cible(q) == p) sol += surface_contour(q);
			/* _SANSOUV: the door widths leave the perimeter, the openings leave the walls */
			for (int o = fils_suivant(p, T_OUVERTURE, 0); sansOuv && o; o = fils_suivant(p, T_OUVERTURE, o)) {
				portes += pd(o, "PORTE", 0) ? pd(o, "LARGEUR", 0) : 0;
				baies += pd(o, "LARGEUR", 0) * pd(o, "HAUTEUR", 0);
			}
			if (strcmp(mesure, "SOL") == 0) s += sol;
			else if (strcmp(mesure, "HABITABLE") == 0) {
				/* its equipment add their surface above the limit (removed when negative) and
				 * transfer theirs below it */
				double e = 0;
				for (int q = fils_suivant(p, T_EQUIPEMENT, 0); q; q = fils_suivant(p, T_EQUIPEMENT, q))
					e += pd(q, "SURFACE_HAUT", 0) - pd(q, "TRANSFERT_BAS", 0);
				s += fmax(0, (h >= 1.80 ? sol : 0) + e);
			}
			else if (strcmp(mesure, "PERIMETRE") == 0) s += perimetre_contour(p) - portes;
			else if (strcmp(mesure, "MUR") == 0) s += perimetre_contour(p) * h - baies;
			else if (strcmp(mesure, "VOLUME") == 0) s += sol * h;
		}
	}
	return s;
}

static int compter(int racine, int bZone, int type)
{
	int n = 0;
	if (bZone) { Item *z = item(racine); for (int i = 0; z && i < z->nLiens; i++) n += type_de(z->liens[i]) == type; return n; }
	for (int f = desc_suivant(racine, type, 0); f; f = desc_suivant(racine, type, f)) n++;
	return n;
}

static const struct { const char *cle; int type; } s_numeros[] = {
	{ "NUMERO_SITES", T_SITE }, { "NUMERO_BATIMENTS", T_BATIMENT }, { "NUMERO_NIVEAUX", T_NIVEAU },
	{ "NUMERO_PIECES", T_PIECE }, { "NUMERO_ZONES", T_ZONE }, { "NUMERO_POINTS", T_POINT },
	{ "NUMERO_PAROIS", T_SEGMENT }, { "NUMERO_OUVERTURES", T_OUVERTURE }, { "NUMERO_FACADE", T_FACADE },
	{ "NUMERO_CANEVAS", T_CANEVAS } };

/* The keys of an item (or of a zone when bZone); anything else is the item's stored value. */
static const char *calcul_item(int h, int id, int bZone, const char *cle)
{
	if (cle && strcmp(cle, "DATE_RELEVE") == 0) return resultat(h, P_DATE, 0, ps(g_racine, "DATE_RELEVE", ""));
	if (!item(id) || !cle) return resultat(h, P_VIDE, 0, "");
	if (strcmp(cle, "NOM") == 0) return resultat(h, P_CHAINE, 0, item(id)->nom);
	if (commence(cle, "NOM_PIECES")) {
		char noms[4096] = "";
		Item *z = item(id);
		for (int i = 0, n = bZone ? z->nLiens : 1; i < n; i++) {
			int racine = bZone ? z->liens[i] : id;
			int premier = type_de(racine) == T_PIECE ? racine : desc_suivant(racine, T_PIECE, 0);
			for (int p = premier; p; p = (p == racine) ? 0 : desc_suivant(racine, T_PIECE, p))
				if (strlen(noms) + strlen(item(p)->nom) + 3 < sizeof noms) { if (*noms) strcat(noms, ", "); strcat(noms, item(p)->nom); }
		}
		return resultat(h, P_CHAINE, 0, noms);
	}
	for (unsigned i = 0; i < sizeof s_numeros / sizeof s_numeros[0]; i++)
		if (strcmp(cle, s_numeros[i].cle) == 0) /* an item's own number, or how many a container holds */
			return entier(h, type_de(id) == s_numeros[i].type ? _GetNumeroData(id) : compter(id, bZone, s_numeros[i].type));
	if (commence(cle, "PERIMETRE")) return nombre(h, 0, somme_pieces(id, bZone, "PERIMETRE", strstr(cle, "_SANSOUV") != NULL), 3);
	if (commence(cle, "SURFACE_SOL")) return nombre(h, 0, somme_pieces(id, bZone, "SOL", strstr(cle, "_SANSOUV") != NULL), 2);
	/* the ceilings are flat: the flat part is the floor, there is no sloped or vertical part */
	if (commence(cle, "SURFACE_PLAF_PLAT")) return nombre(h, 0, somme_pieces(id, bZone, "SOL", 0), 2);
	if (commence(cle, "SURFACE_PLAF_")) return nombre(h, 0, 0, 2);
	if (commence(cle, "SURFACE_HABITABLE")) return nombre(h, 0, somme_pieces(id, bZone, "HABITABLE", strstr(cle, "_SANSOUV") != NULL), 2);
	if (commence(cle, "SURFACE_MUR")) return nombre(h, 0, somme_pieces(id, bZone, "MUR", strstr(cle, "_SANSOUV") != NULL), 2);
	if (commence(cle, "VOLUME")) return nombre(h, 0, somme_pieces(id, bZone, "VOLUME", strstr(cle, "_SANSOUV") != NULL), 2);
	if (strcmp(cle, "HAUTEUR_PLAFOND") == 0 && type_de(id) == T_PIECE) return nombre(h, 0, hauteur(id), 3);
	if (strcmp(cle, "HAUTEUR_NIVEAU") == 0 && type_de(id) == T_NIVEAU) return nombre(h, 0, pd(id, "HAUTEUR_PLAFOND", 2.50), 3);
	if (a_prop(id, cle)) {
		const char *s = ps(id, cle, NULL);
		return s ? resultat(h, P_CHAINE, 0, s) : nombre(h, 0, pd(id, cle, 0), 3);
	}
	return resultat(h, P_VIDE, 0, "");
}

/* The keys of an object: coordinates, dimensions, name; anything else is its stored value. */
static const char *calcul_objet(int h, int data, int obj, const char *cle)
{
	Item *o = item(obj);
	if (!o || !cle) return resultat(h, P_VIDE, 0, "");
	if (strcmp(cle, "COORD_X") == 0) return nombre(h, 0, pd(obj, "X", 0), 3);
	if (strcmp(cle, "COORD_Y") == 0) return nombre(h, 0, pd(obj, "Y", 0), 3);
	if (strcmp(cle, "COORD_Z") == 0 || strcmp(cle, "HAUTEUR_POINT") == 0) return nombre(h, 0, pd(obj, "Z", 0), 3);
	if (strcmp(cle, "HAUTEUR_PLAFOND_POINT") == 0) return nombre(h, 0, hauteur(data), 3);
	if (strcmp(cle, "NOM") == 0) return resultat(h, P_CHAINE, 0, o->nom);
	/* an opening lies in its room and may open onto a second one (PIECE2, 0 for none) */
	int piece2 = (int)pd(obj, "PIECE2", 0);
	if (strcmp(cle, "NOM_PIECES") == 0) return resultat(h, P_CHAINE, 0, item(o->parent) ? item(o->parent)->nom : "");
	if (strcmp(cle, "NOM_PIECES_2") == 0) return resultat(h, P_CHAINE, 0, item(piece2) ? item(piece2)->nom : "");
	if (strcmp(cle, "NUMERO_PIECES_2") == 0) return entier(h, item(piece2) ? _GetNumeroData(piece2) : 0);
	if (commence(cle, "NUMERO_")) return entier(h, rang(obj, o->parent));
	/* a wall: its length and surface, less (_SANSOUV) the doors and openings set on it */
	if ((o->type == T_MUR || o->type == T_SEGMENT) && (commence(cle, "LINEAIRE_") || commence(cle, "SURFACE_"))) {
		double l = hypot(pd(obj, "X2", 0) - pd(obj, "X1", 0), pd(obj, "Y2", 0) - pd(obj, "Y1", 0));
		double hm = a_prop(obj, "HAUTEUR") ? pd(obj, "HAUTEUR", 0) : hauteur(data), portes = 0, baies = 0;
		for (int b = fils_suivant(data, T_OUVERTURE, 0); strstr(cle, "_SANSOUV") && b; b = fils_suivant(data, T_OUVERTURE, b))
			if ((int)pd(b, "PAROI", 0) == obj) { portes += pd(b, "PORTE", 0) ? pd(b, "LARGEUR", 0) : 0; baies += pd(b, "LARGEUR", 0) * pd(b, "HAUTEUR", 0); }
		return commence(cle, "LINEAIRE_") ? nombre(h, 0, l - portes, 3) : nombre(h, 0, l * hm - baies, 2);
	}
	if (strcmp(cle, "LONGUEUR") == 0 && (o->type == T_MUR || o->type == T_SEGMENT))
		return nombre(h, 0, hypot(pd(obj, "X2", 0) - pd(obj, "X1", 0), pd(obj, "Y2", 0) - pd(obj, "Y1", 0)), 3);
	if (commence(cle, "ALLEGE") && o->type == T_OUVERTURE) return nombre(h, 0, pd(obj, "ALLEGE", 0), 3);
	if (commence(cle, "LINTEAU") && o->type == T_OUVERTURE) return nombre(h, 0, pd(obj, "ALLEGE", 0) + pd(obj, "HAUTEUR", 0), 3);
	if (strcmp(cle, "HAUTEUR_PAROI") == 0) return nombre(h, 0, a_prop(obj, "HAUTEUR") ? pd(obj, "HAUTEUR", 0) : hauteur(data), 3);
	if (a_prop(obj, cle)) {
		const char *s = ps(obj, cle, NULL);
		return s ? resultat(h, P_CHAINE, 0, s) : nombre(h, 0, pd(obj, cle, 0), 3);
	}
	return resultat(h, P_VIDE, 0, "");
}

/* Data item 0 asks for the general values: those of the project. */
EXPORT const char *_CalculParamData(int h, int dataItem, bool bZone, const char *strCle)
{
	if (!dataItem) dataItem = g_racine;
	return calcul_item(h, dataItem, bZone || type_de(dataItem) == T_ZONE, strCle);
}
EXPORT const char *_CalculParamZone(int h, int zone, const char *strCle) { return calcul_item(h, zone, 1, strCle); }
EXPORT const char *_CalculParamObjet(int h, int dataItem, int objet, bool b, const char *strCle) { (void)b; return calcul_objet(h, dataItem, objet, strCle); }
EXPORT const char *_CalculParamEquipement(int h, int dataItem, int objet, const char *strCle) { return calcul_objet(h, dataItem, objet, strCle); }
/* Object 0 asks for the facade or the canvas itself. */
EXPORT const char *_CalculParamObjetFacade(int h, int facade, int objet, const char *strCle) { return objet ? calcul_objet(h, facade, objet, strCle) : _CalculParamFacade(h, facade, strCle); }
EXPORT const char *_CalculParamObjetCanevas(int h, int canevas, int objet, const char *strCle) { return objet ? calcul_objet(h, canevas, objet, strCle) : calcul_item(h, canevas, 0, strCle); }
EXPORT const char *_CalculParamDecoupe(int h, int dataPiece, int decoupe, const char *strCle)
{
	if (strcmp(strCle, "HAUTEUR_PLAFOND") == 0 && !a_prop(decoupe, "HAUTEUR_PLAFOND")) return nombre(h, 0, hauteur(dataPiece), 3);
	double hp = a_prop(decoupe, "HAUTEUR_PLAFOND") ? pd(decoupe, "HAUTEUR_PLAFOND", 0) : hauteur(dataPiece);
	if (commence(strCle, "PERIMETRE")) return nombre(h, 0, perimetre_contour(decoupe), 3);
	if (commence(strCle, "SURFACE_MUR")) return nombre(h, 0, perimetre_contour(decoupe) * hp, 2);
	if (commence(strCle, "SURFACE_PLAF_") && !commence(strCle, "SURFACE_PLAF_PLAT")) return nombre(h, 0, 0, 2);
	if (commence(strCle, "SURFACE")) return nombre(h, 0, surface_contour(decoupe), 2);
	if (commence(strCle, "VOLUME")) return nombre(h, 0, surface_contour(decoupe) * hp, 2);
	return calcul_objet(h, dataPiece, decoupe, strCle);
}
EXPORT const char *_CalculParamFacade(int h, int facade, const char *strCle)
{
	if (strcmp(strCle, "PERIMETRE_FACADE") == 0) return nombre(h, 0, perimetre_contour(facade), 3);
	if (commence(strCle, "SURFACE_FACADE")) {
		double baies = 0;   /* _SANSOUV: less the facade's openings */
		for (int o = fils_suivant(facade, T_OUVERTURE_FACADE, 0); strstr(strCle, "_SANSOUV") && o; o = fils_suivant(facade, T_OUVERTURE_FACADE, o))
			baies += pd(o, "LARGEUR", 0) * pd(o, "HAUTEUR", 0);
		return nombre(h, 0, surface_contour(facade) - baies, 2);
	}
	/* the sides are the facade's other planes */
	if (strcmp(strCle, "SURFACE_COTES_FACADE") == 0) {
		double s = 0;
		for (int p = fils_suivant(facade, T_FACADE, 0); p; p = fils_suivant(facade, T_FACADE, p)) s += surface_contour(p);
		return nombre(h, 0, s, 2);
	}
	if (strcmp(strCle, "HAUTEUR_FACADE") == 0) {
		Item *f = item(facade);
		double bas = 0, haut = 0;
		for (int i = 0; f && i < f->nPts; i++) {
			double y = f->pts[2 * i + 1];
			if (i == 0 || y < bas) bas = y;
			if (i == 0 || y > haut) haut = y;
		}
		return nombre(h, 0, haut - bas, 3);
	}
	if (strcmp(strCle, "NB_PLAN_FACADE") == 0) return entier(h, 1 + compter(facade, 0, T_FACADE));
	return calcul_item(h, facade, 0, strCle);
}

/* ---- Values of the properties panel */
EXPORT void _GetValeursContrainte(int dataItem, int objet, double *dMes, double *dCalc, double *dEcartDist, double *dEcartAngle)
{
	(void)dataItem;
	*dMes = pd(objet, "VALEUR_MESUREE", 0); *dCalc = pd(objet, "VALEUR_CALCULEE", *dMes);
	*dEcartDist = fabs(*dCalc - *dMes); *dEcartAngle = pd(objet, "ECART_ANGLE", 0);
}
EXPORT void _GetValeursLiaison(int dataItem, int objet, double *a, double *b, double *c, double *d) { _GetValeursContrainte(dataItem, objet, a, b, c, d); }
EXPORT void _GetValeursEquipement(int dataItem, int objet, double *dHaut, double *dBas, double *dTransfert)
{
	(void)dataItem;
	*dHaut = pd(objet, "SURFACE_HAUT", 0); *dBas = pd(objet, "SURFACE_BAS", 0); *dTransfert = pd(objet, "TRANSFERT_BAS", 0);
}
EXPORT void _GetValeursMur(int dataItem, int objet, double *dHauteur, int *bHauteurFixe, double *dLongueur)
{
	*bHauteurFixe = !a_prop(objet, "HAUTEUR_MOYENNE");
	*dHauteur = a_prop(objet, "HAUTEUR") ? pd(objet, "HAUTEUR", 0) : hauteur(dataItem);
	*dLongueur = hypot(pd(objet, "X2", 0) - pd(objet, "X1", 0), pd(objet, "Y2", 0) - pd(objet, "Y1", 0));
}
EXPORT void _GetValeursPoteau(int dataItem, int objet, double *dHauteur, double *dPerimetre, double *dSurface)
{
	*dHauteur = a_prop(objet, "HAUTEUR") ? pd(objet, "HAUTEUR", 0) : hauteur(dataItem);
	*dPerimetre = perimetre_contour(objet); *dSurface = surface_contour(objet);
}
EXPORT void _GetValeursPoutre(int dataItem, int objet, double *dLongueur, double *dEpaisseur, double *dHauteur)
{
	(void)dataItem;
	*dLongueur = pd(objet, "LONGUEUR", 0); *dEpaisseur = pd(objet, "EPAISSEUR", 0); *dHauteur = pd(objet, "HAUTEUR", 0);
}
EXPORT double _GetValeursObjet3D(int objet3D, short *eTypeMesure) { *eTypeMesure = (short)pd(objet3D, "TYPE_MESURE", 0); return pd(objet3D, "VALEUR", 0); }
/* Angle between two walls (degrees) and, when they are parallel, the distance between them. */
EXPORT void _GetValeurs2Parois(int d1, int p1, short t1, int d2, int p2, short t2, double *dAngle, double *dDistance)
{
	(void)d1; (void)d2; (void)t1; (void)t2;
	double ux = pd(p1, "X2", 0) - pd(p1, "X1", 0), uy = pd(p1, "Y2", 0) - pd(p1, "Y1", 0);
	double vx = pd(p2, "X2", 0) - pd(p2, "X1", 0), vy = pd(p2, "Y2", 0) - pd(p2, "Y1", 0);
	double lu = hypot(ux, uy), lv = hypot(vx, vy);
	*dAngle = *dDistance = 0;
	if (lu == 0 || lv == 0) return;
	*dAngle = fabs(atan2(ux * vy - uy * vx, ux * vx + uy * vy)) * 180 / M_PI;
	if (*dAngle < 1e-6 || fabs(*dAngle - 180) < 1e-6)
		*dDistance = fabs((pd(p2, "X1", 0) - pd(p1, "X1", 0)) * uy - (pd(p2, "Y1", 0) - pd(p1, "Y1", 0)) * ux) / lu;
}
EXPORT int _GetCouchesMur(int objMur, double *tabEpaisseurs, short *tabComposants)
{
	tabEpaisseurs[0] = pd(objMur, "EPAISSEUR", pd(g_racine, "EP_MUR_EXT_ISOLE", 0.30));
	tabComposants[0] = 0;
	return item(objMur) ? 1 : 0;
}
EXPORT double _GetEpaisseurMur(int ptrObjMur) { return pd(ptrObjMur, "EPAISSEUR", pd(g_racine, "EP_MUR_EXT_ISOLE", 0.30)); }
EXPORT bool _MurEstExterieur(int ptrObjMur) { return pd(ptrObjMur, "EXTERIEUR", 1) != 0; }

/* ---- Descriptions: DESCRIPTION children of their owner, in numbered groups. */
static int proprietaire(int h, bool bDataItemOuFacade)
{
	if (bDataItemOuFacade || type_de(h) != T_SELECTION) return h;
	int o = (int)pd(h, "OBJ", 0);
	return o ? o : (int)pd(h, "DATA", 0);
}
/* Groups are numbered by the ID of Viza.xml's TITRE; one named without a number takes its item's id. */
static int groupe_item(int liGroupe)
{
	for (int g = desc_suivant(0, T_GROUPE_DESCR, 0); g; g = desc_suivant(0, T_GROUPE_DESCR, g))
		if (pd(g, "ID", g) == liGroupe) return g;
	return 0;
}
static int groupe(int liGroupe, const char *strNomGroupe)
{
	int g = liGroupe ? groupe_item(liGroupe) : (strNomGroupe && *strNomGroupe ? chercher_nom(-1, T_GROUPE_DESCR, strNomGroupe) : 0);
	if (!g && strNomGroupe && *strNomGroupe) {
		g = item_nouveau(T_GROUPE_DESCR, g_racine, strNomGroupe);
		set_d(g, "ID", liGroupe ? liGroupe : g);
	}
	return g ? (int)pd(g, "ID", g) : liGroupe;
}
EXPORT void _InitialiserLesDescr(void) {}
EXPORT void _AjouterDescription(int h, bool b, short eType, int liGroupe, const char *strNomGroupe, const char *strDescription)
{
	int d = item_nouveau(T_DESCRIPTION, proprietaire(h, b), strDescription);
	set_d(d, "TYPE_DESCR", eType);
	set_d(d, "GROUPE", groupe(liGroupe, strNomGroupe));
}
static int description(int h, bool b, short eType, int liGroupe, const char *nom)
{
	int o = proprietaire(h, b);
	for (int d = fils_suivant(o, T_DESCRIPTION, 0); d; d = fils_suivant(o, T_DESCRIPTION, d))
		if (pd(d, "TYPE_DESCR", -1) == eType && (!liGroupe || pd(d, "GROUPE", 0) == liGroupe) && (!nom || strcmp(item(d)->nom, nom) == 0)) return d;
	return 0;
}
EXPORT void _SupprimerDescription(int h, bool b, short eType, int liGroupe, const char *strDescription) { item_supprimer(description(h, b, eType, liGroupe, strDescription)); }
EXPORT void _SetDescription(int h, bool b, short eType, int liGroupe, const char *strAncienne, const char *strNouvelle) { item_renommer(description(h, b, eType, liGroupe, strAncienne), strNouvelle); }
EXPORT void _SupprimerToutesDescriptions(int h, bool b, short siType, int liGroupe)
{
	for (int d; (d = description(h, b, siType, liGroupe, NULL)); ) item_supprimer(d);
}
/* siForme 2: the descriptions the object inherits, those of its nearest parent that has some of
 * that type (a room's for its walls); else its own. */
EXPORT void *_GetLesDescriptions(short eType, int h, bool b, short siForme)
{
	int o = proprietaire(h, b), n = 0;
	liste_debut();
	while (!n && (o = siForme == 2 ? (item(o) ? item(o)->parent : 0) : o)) {
		for (int d = fils_suivant(o, T_DESCRIPTION, 0); d; d = fils_suivant(o, T_DESCRIPTION, d))
			if (pd(d, "TYPE_DESCR", -1) == eType) liste_ajouter(d), n++;
		if (siForme != 2) break;
	}
	return liste_fin();
}
EXPORT const char *_GetTexteDescription(int d, bool bTexteSeul) { (void)bTexteSeul; return chaine(item(d) ? item(d)->nom : ""); }
EXPORT int _GetGroupeDescription(int d) { return (int)pd(d, "GROUPE", 0); }
EXPORT const char *_GetTexteGroupeDescription(int liGroupe) { int g = groupe_item(liGroupe); return chaine(g ? item(g)->nom : ""); }
EXPORT void *_GetGroupeDescriptionSuivantType(short eType)
{
	int groupes[4096], n = 0;
	for (int d = desc_suivant(0, T_DESCRIPTION, 0); d; d = desc_suivant(0, T_DESCRIPTION, d)) {
		int g = (int)pd(d, "GROUPE", 0), k;
		if (pd(d, "TYPE_DESCR", -1) != eType) continue;
		for (k = 0; k < n && groupes[k] != g; k++) {}
		if (k == n && n < 4096) groupes[n++] = g;
	}
	/* no list when that kind has no description (the tree adds its kinds only for a list) */
	if (!n) return NULL;
	liste_debut();
	for (int k = 0; k < n; k++) liste_ajouter(groupes[k]);
	return liste_fin();
}
EXPORT void *_GetProprietaireGroupeDescription(short eType, int liGroupe)
{
	liste_debut();
	for (int d = desc_suivant(0, T_DESCRIPTION, 0); d; d = desc_suivant(0, T_DESCRIPTION, d))
		if (pd(d, "TYPE_DESCR", -1) == eType && pd(d, "GROUPE", 0) == liGroupe) liste_ajouter(d);
	return liste_fin();
}
EXPORT const char *_GetRevetementsSurDescriptionPiece(const char *strDescription) { return chaine(opt_s(strDescription, "")); }
EXPORT int _NombreDeRevetementsSurDescriptionsPieces(void) { return 0; }
/* Owner of a description or a linked file, seen as a data item or as a facade; a linked file's
 * owners (_GetProprietaireFichiersLies) are the objects themselves. */
static int pere(int id)
{
	int t = type_de(id);
	if (t == T_INFORMATION) return item(id)->nLiens ? item(id)->liens[0] : 0;
	if ((t >= T_PROJET && t <= T_PIECE) || t == T_FACADE) return id;
	return item(id) ? item(id)->parent : 0;
}
EXPORT bool _ProprietaireEstDataItem(int p) { int o = pere(p); return type_de(o) >= T_PROJET && type_de(o) <= T_PIECE; }
EXPORT bool _ProprietaireEstFacade(int p) { return type_de(pere(p)) == T_FACADE; }
EXPORT void *_GetDataItemProprietaire(int p) { return _ProprietaireEstDataItem(p) ? (void *)(long)pere(p) : NULL; }
EXPORT void *_GetFacadeProprietaire(int p) { return _ProprietaireEstFacade(p) ? (void *)(long)pere(p) : NULL; }
EXPORT void *_GetSelectionProprio(int p) { liste_debut(); if (pere(p)) liste_ajouter(pere(p)); return liste_fin(); }
EXPORT void _DetruireDataProprietaire(int p) { (void)p; }

/* ---- Linked files: INFORMATION items with the file, a name and their owners. */
EXPORT void _InitialiserLesInfos(void) {}
EXPORT void _OuvrirInfos(int ptrDataInfo) { (void)ptrDataInfo; }
static int info(const char *fichier)
{
	for (int i = desc_suivant(0, T_INFORMATION, 0); i; i = desc_suivant(0, T_INFORMATION, i))
		if (strcasecmp(ps(i, "FICHIER", ""), fichier ? fichier : "") == 0) return i;
	return 0;
}
EXPORT void *_AjouterFichiersLies(const char *strFichier, const char *strNom, int dataProprietaire, int iType)
{
	int i = info(strFichier);
	if (!i) { i = item_nouveau(T_INFORMATION, g_racine, strNom); set_s(i, "FICHIER", strFichier); }
	if (item(dataProprietaire)) { lien_ajouter(i, dataProprietaire); set_d(dataProprietaire, "TYPE_FICHIER_LIE", iType); }
	return (void *)(long)i;
}
EXPORT void _RetirerFichiersLies(const char *strFichier, int dataProprietaire, int iType) { (void)iType; lien_retirer(info(strFichier), dataProprietaire); }
EXPORT bool _FichiersLiesEstUtilisee(const char *strFichier) { int i = info(strFichier); return i && item(i)->nLiens > 0; }
/* All the files (owner 0), or those of an owner. */
EXPORT void *_GetLesFichiersLies(int dataProprietaire, int iType)
{
	(void)iType;
	liste_debut();
	for (int i = desc_suivant(0, T_INFORMATION, 0); i; i = desc_suivant(0, T_INFORMATION, i))
		if (!dataProprietaire || a_lien(i, dataProprietaire)) liste_ajouter(i);
	return liste_fin();
}
EXPORT void *_GetInfosDuProprietaire(int p)
{
	for (int i = desc_suivant(0, T_INFORMATION, 0); i; i = desc_suivant(0, T_INFORMATION, i)) if (a_lien(i, p)) return (void *)(long)i;
	return NULL;
}
EXPORT void *_GetProprietaireFichiersLies(int i) { extern void *liens_de(int); return liens_de(i); }
void *liens_de(int id) { liste_debut(); Item *p = item(id); for (int k = 0; p && k < p->nLiens; k++) liste_ajouter(p->liens[k]); return liste_fin(); }
EXPORT const char *_GetTexteFichiersLies(int i) { return chaine(item(i) ? item(i)->nom : ""); }
EXPORT const char *_GetFichierFichiersLies(int i) { return chaine(ps(i, "FICHIER", "")); }
EXPORT const char *_GetExtensionFichiersLies(int i)
{
	const char *f = ps(i, "FICHIER", ""), *point = strrchr(f, '.');
	return chaine(point && !strpbrk(point, "/\\") ? point + 1 : "");
}

/* ---- Labels and legends: values per label or per view; handle 0 holds the defaults. */
static int porteur(int id, const char *prefixe, char *cle, const char *nom)
{
	sprintf(cle, "%s_%s", prefixe, nom);
	return id;
}
#define VAL_GET(id, pre, nom, def) (porteur(id, pre, cle, nom), item(id) ? pd(id, cle, opt_d(cle, def)) : opt_d(cle, def))
#define VAL_SET(id, pre, nom, v) do { porteur(id, pre, cle, nom); if (item(id)) set_d(id, cle, v); else set_opt(cle, v); } while (0)
static void get_valeurs(int id, const char *pre, unsigned *fond, unsigned *cadre, int *transp, char *fonte, int iTaille, int *taille, int *lien, int *avecCadre)
{
	char cle[64];
	*fond = (unsigned)VAL_GET(id, pre, "FOND", 0xFFFFFF); *cadre = (unsigned)VAL_GET(id, pre, "CADRE", 0);
	*transp = VAL_GET(id, pre, "TRANSPARENT", 1) != 0; *taille = (int)VAL_GET(id, pre, "TAILLE", 10);
	if (lien) *lien = VAL_GET(id, pre, "LIEN", 1) != 0;
	*avecCadre = VAL_GET(id, pre, "AVEC_CADRE", 1) != 0;
	sprintf(cle, "%s_FONTE", pre);
	copier_chaine(fonte, iTaille, item(id) ? ps(id, cle, opt_s(cle, "Arial")) : opt_s(cle, "Arial"));
}
static void set_valeurs(int id, const char *pre, unsigned fond, unsigned cadre, bool transp, const char *fonte, int taille, int lien, bool avecCadre)
{
	char cle[64];
	VAL_SET(id, pre, "FOND", fond); VAL_SET(id, pre, "CADRE", cadre); VAL_SET(id, pre, "TRANSPARENT", transp);
	VAL_SET(id, pre, "TAILLE", taille); VAL_SET(id, pre, "AVEC_CADRE", avecCadre);
	if (lien >= 0) VAL_SET(id, pre, "LIEN", lien);
	sprintf(cle, "%s_FONTE", pre);
	if (item(id)) set_s(id, cle, fonte); else set_opt_s(cle, fonte);
}
EXPORT void _GetEtiquetteValues(int dataEtq, unsigned *fond, unsigned *cadre, int *transp, char *fonte, int iTailleFonte, int *taille, int *lien, int *avecCadre)
{ get_valeurs(dataEtq, "ETQ", fond, cadre, transp, fonte, iTailleFonte, taille, lien, avecCadre); }
EXPORT void _SetEtiquetteValues(int dataEtq, unsigned fond, unsigned cadre, bool transp, const char *fonte, int taille, bool lien, bool avecCadre)
{ set_valeurs(dataEtq, "ETQ", fond, cadre, transp, fonte, taille, lien, avecCadre); }
EXPORT void _GetLegendeValues(int refVue, unsigned *fond, unsigned *cadre, int *transp, char *fonte, int iTailleFonte, int *taille, int *avecCadre)
{ get_valeurs(refVue, "LEGENDE", fond, cadre, transp, fonte, iTailleFonte, taille, NULL, avecCadre); }
EXPORT void _SetLegendeValues(int refVue, unsigned fond, unsigned cadre, bool transp, const char *fonte, int taille, bool avecCadre)
{ set_valeurs(refVue, "LEGENDE", fond, cadre, transp, fonte, taille, -1, avecCadre); }
EXPORT void _CancelEtiquetteValues(int ptrDataEtq)
{
	static const char *noms[] = { "ETQ_FOND", "ETQ_CADRE", "ETQ_TRANSPARENT", "ETQ_TAILLE", "ETQ_AVEC_CADRE", "ETQ_LIEN", "ETQ_FONTE" };
	Item *p = item(ptrDataEtq);
	for (unsigned k = 0; p && k < sizeof noms / sizeof noms[0]; k++)
		for (int i = 0; i < p->nProps; i++)
			if (strcmp(p->props[i].cle, noms[k]) == 0) { free(p->props[i].cle); free(p->props[i].s); p->props[i] = p->props[--p->nProps]; break; }
}

/* ---- Openings, walls, posts, beams: what the stored objects say, by their properties. */
EXPORT bool _OuvertureEstUnePorte(int o) { return pd(o, "PORTE", 0) != 0; }
EXPORT short _OuvertureTypeEmbrasure(int o) { return (short)pd(o, "EMBRASURE", 0); }
EXPORT short _OuvertureSensOuvrant(int o) { return (short)pd(o, "SENS_OUVRANT", 0); }
EXPORT short _OuvertureCoteOuvrant(int o) { return (short)pd(o, "COTE_OUVRANT", 0); }
EXPORT bool _OuvEmbrasure_DormantMoinsLargeQueTrou(int o) { return pd(o, "DORMANT_MOINS_LARGE", 0) != 0; }
/* an opening lies in its room (1) and may open onto a second one (PIECE2) */
EXPORT void *_GetDataPieceOuverture(int o, bool bPiece1) { return (void *)(long)(bPiece1 ? (item(o) ? item(o)->parent : 0) : (int)pd(o, "PIECE2", 0)); }
EXPORT void *_GetParoiOuverture(int o, bool bDansPiece1) { return (void *)(long)(int)pd(o, bDansPiece1 ? "PAROI" : "PAROI2", 0); }
/* numbers are the ranks among the parent's objects of the same type, from 1 */
static int rang(int obj, int parent)
{
	int n = 0, type = type_de(obj);
	for (int f = fils_suivant(parent, type, 0); f; f = fils_suivant(parent, type, f)) { n++; if (f == obj) return n; }
	return 0;
}
EXPORT int _DonneNumeroUniqueMur(int obj, int parent) { return rang(obj, parent); }
EXPORT int _DonneNumeroUniquePoteau(int obj, int parent) { return rang(obj, parent); }
EXPORT int _DonneNumeroUniqueObjet3D(int obj, int parent) { return rang(obj, parent); }
EXPORT int _DonneNumeroUniquePoutre(int obj, int parent) { return rang(obj, parent); }
EXPORT bool _DonneEstHorizontalePoutre(int piece, int poutre) { (void)piece; return pd(poutre, "INCLINAISON", 0) == 0; }
EXPORT double _DonneHauteurDepuisSolPoutre(int piece, int poutre) { (void)piece; return pd(poutre, "HAUTEUR_SOL", 0); }
EXPORT short _ParoiGetType(int paroi) { return (short)pd(paroi, "TYPE_PAROI", 0); }
/* the first wall of a room begins its main outline; the others are intermediate */
EXPORT short _ParoiGetDebutContour(int piece, int paroi) { return item(paroi) ? (fils_suivant(piece, T_SEGMENT, 0) == paroi ? 1 : 0) : -1; }
/* Direction (degrees) of the outward normal of a wall of a counter-clockwise outline. */
EXPORT double _GetAngleVersExterieurPiece(int piece, int paroi)
{
	double a = atan2(pd(paroi, "Y2", 0) - pd(paroi, "Y1", 0), pd(paroi, "X2", 0) - pd(paroi, "X1", 0)) * 180 / M_PI;
	double s = 0;
	Item *p = item(piece);
	for (int i = 0; p && i < p->nPts; i++) { int j = (i + 1) % p->nPts; s += p->pts[2 * i] * p->pts[2 * j + 1] - p->pts[2 * j] * p->pts[2 * i + 1]; }
	return fmod(a + (s >= 0 ? -90 : 90) + 360, 360);
}
EXPORT bool _EstLiaisonParProlongement(int l) { return pd(l, "PROLONGEMENT", 0) != 0; }
EXPORT double _GetEpaisseurMurLiaison(int l) { return pd(l, "EPAISSEUR", 0); }
EXPORT bool _PositionToujoursCalculee(int pt) { return pd(pt, "CALCULEE", 1) != 0; }
EXPORT bool _EstPointIdentifiable(int pt, int piece) { (void)piece; return type_de(pt) == T_POINT && a_prop(pt, "X"); }
/* constraints are the measures (MESURE, ANGLE, PARALLELE) held by the room */
static int est_contrainte(int f, short siType) { int t = type_de(f); return (t == 11 || t == 17 || t == 18) && (siType == T_ALL || t == siType); }
EXPORT bool _PieceAuMoinsUneContrainte(int piece, short siType, bool b)
{
	(void)b;
	for (int f = fils_suivant(piece, T_ALL, 0); f; f = fils_suivant(piece, T_ALL, f)) if (est_contrainte(f, siType)) return true;
	return false;
}
EXPORT bool _SupprimerLesContraintes(int piece, short siType, bool b)
{
	bool fait = false;
	(void)b;
	for (int f = fils_suivant(piece, T_ALL, 0); f; f = fils_suivant(piece, T_ALL, f)) if (est_contrainte(f, siType)) { item_supprimer(f); fait = true; }
	return fait;
}
EXPORT bool _PieceAuMoinsUneLiaisonParoiForte(int piece) { return fils_suivant(piece, T_LIAISON_PAROI, 0) != 0; }
/* properties dialogs of the engine: nothing to show here */
EXPORT void *_ChangerProprietes(int data, short siType) { (void)siType; return (void *)(long)data; }
EXPORT void _DessinerEquipement(int hwnd, int w, int h) { (void)hwnd; (void)w; (void)h; }
