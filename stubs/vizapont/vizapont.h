/* Stand-in for vizapont.dll, the native 3D building engine and renderer of Viz'All (007 VizaLien:
 * Module1 and VizEditNatif import it). Plain C, built by gcc into libvizapont.so beside the
 * programs. It keeps the building model the programs hand it in a table of items with small
 * integer ids (never pointers: the callers narrow handles to int), writes and reads its own text
 * project file, computes the values its callers ask for and draws nothing. */
#ifndef VIZAPONT_H
#define VIZAPONT_H

#include <stdbool.h>
#include <stdio.h>

#define EXPORT __attribute__((visibility("default")))

/* Item types: the values of VizaPont.enumTypeObjet, then the engine's own objects. */
enum {
	T_PROJET = 0, T_SITE = 1, T_BATIMENT = 2, T_NIVEAU = 3, T_PIECE = 4, T_INFORMATION = 5,
	T_DESCRIPTION = 6, T_POINT = 8, T_OUVERTURE = 9, T_SEGMENT = 10, T_ETIQUETTE = 12,
	T_EQUIPEMENT = 14, T_MUR = 15, T_POTEAU = 16, T_ZONE = 19, T_OBJET_3D = 21,
	T_LIAISON_PAROI = 22, T_CANEVAS = 23, T_POUTRE = 24, T_LEGENDE = 25, T_DECOUPE = 26,
	T_FACADE = 51, T_OUVERTURE_FACADE = 52,
	T_GROUPE_DESCR = 60,            /* saved with the project: types below T_INTERNE */
	T_INTERNE = 1000,
	T_VUE = 1000, T_CALCUL = 1001, T_SELECTION = 1002, T_VUE_FACE = 1003,
	T_VE_VUE = 1100, T_VE_ELEMENT = 1101
};
#define T_NOTHING (-2)
#define T_ALL (-1)

typedef struct { char *cle; double d; char *s; } Prop;
typedef struct {
	int type, parent, vivant;
	char *nom;
	Prop *props; int nProps;
	double *pts; int nPts;          /* outline, x y pairs */
	int *liens; int nLiens;         /* linked items (zone members, file owners...) */
} Item;

/* modele.c */
int    item_nouveau(int type, int parent, const char *nom);
Item  *item(int id);
int    type_de(int id);
void   item_supprimer(int id);
void   item_renommer(int id, const char *nom);
void   vider_modele(int bGarderInternes);
int    nb_items(void);
double pd(int id, const char *cle, double defaut);
void   set_d(int id, const char *cle, double d);
const char *ps(int id, const char *cle, const char *defaut);
void   set_s(int id, const char *cle, const char *s);
int    a_prop(int id, const char *cle);
void   prop_retirer(int id, const char *cle);
void   pt_ajouter(int id, double x, double y);
void   lien_ajouter(int id, int lien);
void   lien_retirer(int id, int lien);
int    a_lien(int id, int lien);
int    fils_suivant(int parent, int type, int apres);   /* next child (type -1: any) */
int    desc_suivant(int racine, int type, int apres);   /* next descendant in id order */
int    est_descendant(int id, int racine);
int    chercher_nom(int parent, int type, const char *nom);
void   liste_debut(void);
void   liste_ajouter(int id);
void  *liste_fin(void);
const char *chaine(const char *s);
const char *chaine_fmt(const char *fmt, ...);
void   copier_chaine(char *dest, int iTaille, const char *src);
double surface_contour(int id);
double perimetre_contour(int id);
int    point_dans_contour(int id, double x, double y);
double dist_seg(double x, double y, double x1, double y1, double x2, double y2, double *t);   /* commandes.c; t: where along */
int    projet_enregistrer(const char *fichier);
int    projet_lire(const char *fichier, int greffe);
void   cliche_prendre(void);           /* the project as a command starts */
void   cliche_rendre(int bRemettre);   /* put back (the command cancelled) or dropped */

/* shared state (vizapont.c) */
extern int  g_racine;
extern int  g_modifie;
extern char g_fichier[1024];
extern char g_repertoire[1024];
extern int (*g_cbCourant)(short);
extern void (*g_cbCommande)(bool);
extern void (*g_cbProprietes)(void);
extern int (*g_cbProgress)(short);
double opt_d(const char *cle, double defaut);
void   set_opt(const char *cle, double d);
const char *opt_s(const char *cle, const char *defaut);
void   set_opt_s(const char *cle, const char *s);
void   signaler_selection(void);
int    vue_item(int vue);
int    objet_sous(int v, double x, double y);   /* what a click there picks in the view, 0 if nothing */

/* mesures.c: the measuring and building commands, handed their actions first by commandes.c */
void   mesures_debut(unsigned cmd);
short  mesures_autorisee(unsigned cmd, unsigned a);   /* -1: not one of them */
int    mesures_action(unsigned cmd, unsigned a);      /* 0: not one of them */
void   mesures_fin(int bValide);
void   mesures_clic(double x, double y);
void   plafond_complexe_retirer(int piece);   /* its panes, ceiling cut-outs and flag */
int    piece_cible(int piece);   /* projet.c: the room a grouping of surfaces reports it to, 0 if none */

/* donnees.c: the project on disk. The .rel's first line names the data folder beside it, which
 * holds the model (Modele.txt), Projet.xml and the level files N<number>.xml of the converter (012). */
extern char g_donnees[1024];
void   chemin_local(char *dest, int iTaille, const char *src);   /* '\\' -> '/' */
int    numero_data(int id);                                     /* 0 for kinds without a number */
short  rel_enregistrer(const char *fichier);
short  rel_lire(const char *fichier, int greffe);
short  rel_supprimer(const char *fichier);
short  rel_renommer(const char *rel);                          /* its .rel renamed to rel */
void   copier_fichier(const char *src, const char *dst);
char  *lire_fichier(const char *fichier, long *pn);               /* NULL when it can't be opened */
/* its tiny XML reader: the elements with their attributes (UTF-8, decoded) and parents, in document order */
typedef struct { char *nom; int parent, nAttr; char **attr; } Noeud;
typedef struct { Noeud *n; int nb; char *texte; } Xml;
int    xml_charger(const char *fichier, Xml *x);
void   xml_liberer(Xml *x);
const char *xml_attr(Xml *x, int e, const char *cle, const char *defaut);
int    xml_fils(Xml *x, int parent, const char *nom, int apres);      /* -1: the first, and at the end */
void   xml_ecrire_attr(FILE *f, const char *cle, const char *valeur); /* escaped, as it is given */

/* projet.c, commandes.c: the items and colours that 008 (TalteNex) asks of the selected objects */
EXPORT void *_GetListeItemsFreres(int dataItem, bool bAvecItem);
EXPORT unsigned _GetLaCouleurObjets(const int *tabObjets, int iNbObjets, short siType);
EXPORT void _SetLaCouleurObjets(const int *tabObjets, int iNbObjets, short siType, unsigned uiColor);

#endif
