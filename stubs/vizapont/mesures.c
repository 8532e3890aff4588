/* Stand-in for vizapont.dll: the measuring and building commands of TalteNex (the panels
 * Com_Mesure, Com_HauteurPt, Com_Calculer, Com_CompleterMesures, Com_OrienterPiece,
 * Com_SurfaceDecouper, Com_PieceIntegrer, Com_PieceDecaler, Com_PieceAligner, Com_PieceRotation,
 * Com_PiecesPosition, Com_NiveauPosition, Com_SurfaceMixer, Com_Plafond1..5, Com_Cotation,
 * Com_OutilsDistance and the 3D Disto panels). commandes.c hands each of their actions here
 * first; the values of the slots go into the model, each change kept for undo. */
#include "vizapont.h"
#include <stdlib.h>
#include <string.h>
#include <math.h>

extern double _GetDoubleCommande(int n);
extern void   _SetDoubleCommande(int n, double d);
extern int    _GetIntCommande(int n);
extern void   _SetIntCommande(int n, int v);
extern void   _SetStringCommande(int n, const char *s);
extern void  *_GetVueCommande(void);
extern void   _SelectionnerUnProprietaire(int v, int data);
extern void   _SelectionnerUnObjet(int v, short siType, int obj);
extern void   _GetEpaisseurMurDuProjet(double *, double *, double *, double *, double *, double *, double *, double *, double *);

/* enumCommande */
enum { M_INTEGRER = 32771, M_CALCUL_DISTANCE = 32772, M_DECALER = 32776, M_REPERE = 32777, M_ORIENTER = 32802,
	M_ALIGNER = 32817, M_ROTATION = 32819, M_POSITIONNER = 32017, M_COTATION = 32865, M_MESURE = 32842,
	M_HAUTEUR = 32859, M_CALCUL = 32869, M_PLAFOND = 32898, M_COMPLETER = 32029, M_MIXER = 32825,
	M_DECOUPER = 32910, M_L3D_PIECE = 32030, M_L3D_BLOC = 32037, M_L3D_FACADE = 32927, M_L3D_CREER = 32024 };
/* enumAction */
enum { X_UNDO = 32774, X_VALIDE = 32861, X_EDIT1 = 32805, X_EDIT2 = 32806, X_EDIT3 = 32807, X_CREATION = 32812,
	X_SUPP_MODE = 32814, X_INVERSER = 32821, X_PERPEN = 32892, X_PARAL = 32893, X_ORIENTER = 32866, X_SUPPRIMER = 32856,
	X_DEPLACER = 32832, X_AJOUTER = 32908, X_PRECEDENT = 32899, X_SUIVANT = 32900, X_FERME = 32877,
	X_VOIR_PIECES = 32852, X_VOIR_CANEVAS = 32018, X_EPAISSEUR = 32828, X_LONGUEUR = 32911, X_TYPE = 32036,
	X_PLAFOND = 32022, X_OUVERTURE = 32023, X_LIGNE = 32888, X_FIN_MUR = 32848, X_PROLONGEMENT = 32879,
	X_MITOYENNE = 32880, X_REELLE = 32021, X_INV_LIAISON = 32035, X_INTERS = 32901, X_VERT = 32902,
	X_VALEUR_3D = 32031, X_ACTIVE_3D = 32032, X_COTE_GENERALE = 32864, X_COTE_PRINCIPALE = 32860,
	X_COTE_COUPEE = 32854, X_COTE_OUV = 32844, X_COTE_AXE = 32845, X_COTE_2PT = 32833, X_ALIGNE = 32829,
	X_FIXATION = 32775, X_AXE_X = 32800, X_AXE_Y = 32801, X_ORIGINE = 32779, X_NIV_SUP = 32851, X_NIV_INF = 32850,
	X_ALIGNER_ENCORE = 32818, X_2PT = 32867, X_2SEG = 32868, X_PT_SEG = 32815, X_MESURE_EP = 32773,
	X_HORZ_VERT = 32874, X_PLAT = 32903, X_RAMPANT = 32904, X_CALCUL_TOUT = 32014, X_FIGER = 32015,
	X_CALCUL_NEW = 32016, X_NON_MESURE = 32043, X_MUR_COIN = 32028, X_MUR_CACHE = 32026, X_MUR_ARC = 32027 };
enum { T_MESURE = 11, T_COTE = 13 };

/* ---- Undo: what each action changed, newest last. */
typedef struct { int groupe, genre, id; char cle[40]; double ancien; int avait; double *pts; int nPts; } Retour;
static Retour s_retours[256];
static int s_nRetours, s_groupe;     /* the changes of one action share a group */
static struct { unsigned commande; int mode, etape, suite, proposition, nonMesure, alignement, source, objets[2]; double sol[2]; } m;

static void garder_item(int id) { if (id && s_nRetours < 256) { Retour *r = &s_retours[s_nRetours++]; memset(r, 0, sizeof *r); r->groupe = s_groupe; r->genre = 0; r->id = id; } }
static void changer(int id, const char *cle, double d)
{
	if (!item(id)) return;
	if (s_nRetours < 256) {
		Retour *r = &s_retours[s_nRetours++];
		memset(r, 0, sizeof *r);
		r->groupe = s_groupe; r->genre = 1; r->id = id; strncpy(r->cle, cle, sizeof r->cle - 1);
		r->avait = a_prop(id, cle); r->ancien = pd(id, cle, 0);
	}
	set_d(id, cle, d);
}
static void garder_contour(int id)
{
	Item *p = item(id);
	if (!p || s_nRetours >= 256) return;
	Retour *r = &s_retours[s_nRetours++];
	memset(r, 0, sizeof *r);
	r->groupe = s_groupe; r->genre = 2; r->id = id; r->nPts = p->nPts;
	r->pts = malloc((p->nPts ? p->nPts : 1) * 2 * sizeof(double));
	memcpy(r->pts, p->pts, p->nPts * 2 * sizeof(double));
}
static void defaire_un(void)
{
	Retour *r = &s_retours[--s_nRetours];
	if (r->genre == 0) item_supprimer(r->id);
	else if (r->genre == 1 && item(r->id)) { if (r->avait) set_d(r->id, r->cle, r->ancien); else prop_retirer(r->id, r->cle); }
	else if (r->genre == 2 && item(r->id)) {
		Item *p = item(r->id);
		p->nPts = 0;
		for (int k = 0; k < r->nPts; k++) pt_ajouter(r->id, r->pts[2 * k], r->pts[2 * k + 1]);
		g_modifie = 1;
	}
	free(r->pts); r->pts = NULL;
}
static void defaire(void)
{
	int groupe = s_nRetours ? s_retours[s_nRetours - 1].groupe : 0;
	while (s_nRetours && s_retours[s_nRetours - 1].groupe == groupe) defaire_un();
}
static void oublier(void) { while (s_nRetours) { free(s_retours[--s_nRetours].pts); s_retours[s_nRetours].pts = NULL; } }

static int mienne(unsigned cmd)
{
	static const unsigned t[] = { M_INTEGRER, M_CALCUL_DISTANCE, M_DECALER, M_REPERE, M_ORIENTER, M_ALIGNER, M_ROTATION,
		M_POSITIONNER, M_COTATION, M_MESURE, M_HAUTEUR, M_CALCUL, M_PLAFOND, M_COMPLETER, M_MIXER, M_DECOUPER,
		M_L3D_PIECE, M_L3D_BLOC, M_L3D_FACADE, M_L3D_CREER };
	for (unsigned k = 0; k < sizeof t / sizeof *t; k++) if (t[k] == cmd) return 1;
	return 0;
}
static int donnee(void) { return vue_item((int)(long)_GetVueCommande()); }
static int point_choisi(void) { int s = fils_suivant((int)(long)_GetVueCommande(), T_SELECTION, 0); int o = (int)pd(s, "OBJ", 0); return o ? o : (int)pd(s, "DATA", 0); }
/* the room the command works on: its value when a room was given, else the room selected in a
 * level's view, else the item of the view */
static int piece(void)
{
	int p = _GetIntCommande(0);
	if (type_de(p) == T_PIECE) return p;
	return type_de(donnee()) == T_NIVEAU && type_de(point_choisi()) == T_PIECE ? point_choisi() : donnee();
}
static int compter(int parent, int type) { int n = 0; for (int f = fils_suivant(parent, type, 0); f; f = fils_suivant(parent, type, f)) n++; return n; }
static int nb_canevas(void) { int n = 0; for (int f = desc_suivant(0, T_CANEVAS, 0); f; f = desc_suivant(0, T_CANEVAS, f)) n++; return n; }
static double longueur_mur(int mur) { return hypot(pd(mur, "X2", 0) - pd(mur, "X1", 0), pd(mur, "Y2", 0) - pd(mur, "Y1", 0)); }

/* Moves (dx, dy) then turns by a degrees about (cx, cy) a room and what lies in it: the outlines
 * (its own, its poles', 3D objects', cut-outs') and the places X Y, X1 Y1, X2 Y2 (walls, points,
 * equipment, beams...). */
static void deplacer_piece(int p, double dx, double dy, double a, double cx, double cy)
{
	double c = cos(a * M_PI / 180), s = sin(a * M_PI / 180);
	for (int f = p; item(f); f = desc_suivant(p, T_ALL, f == p ? 0 : f)) {
		Item *q = item(f);
		if (q->nPts) garder_contour(f);
		q = item(f);
		for (int k = 0; k < q->nPts; k++) {
			double x = q->pts[2 * k] - cx, y = q->pts[2 * k + 1] - cy;
			q->pts[2 * k] = cx + x * c - y * s + dx; q->pts[2 * k + 1] = cy + x * s + y * c + dy;
		}
		for (int e = 0; e <= 2; e++) {
			char kx[4] = { 'X', (char)(e ? '0' + e : 0), 0 }, ky[4] = { 'Y', (char)(e ? '0' + e : 0), 0 };
			if (!a_prop(f, kx)) continue;
			double x = pd(f, kx, 0) - cx, y = pd(f, ky, 0) - cy;
			changer(f, kx, cx + x * c - y * s + dx); changer(f, ky, cy + x * s + y * c + dy);
		}
	}
	g_modifie = 1;
}

/* A wall from the last outline point to (x, y), of the thickness given, the point added. */
static void mur_vers(int p, double x, double y, double ep)
{
	Item *q = item(p);
	if (!q) return;
	garder_contour(p);
	if (q->nPts) {
		double x1 = q->pts[2 * q->nPts - 2], y1 = q->pts[2 * q->nPts - 1];
		int w = item_nouveau(T_SEGMENT, p, "");
		set_d(w, "X1", x1); set_d(w, "Y1", y1); set_d(w, "X2", x); set_d(w, "Y2", y);
		if (ep > 0) set_d(w, "EPAISSEUR", ep);
		garder_item(w);
	}
	pt_ajouter(p, x, y);
}

/* The proposals of COMPLETER_MESURES: the walls of the room without a measured length. */
static int a_completer(int p, int k, int *n)
{
	int trouve = 0; *n = 0;
	for (int w = fils_suivant(p, T_SEGMENT, 0); w; w = fils_suivant(p, T_SEGMENT, w))
		if (!a_prop(w, "LONGUEUR_MESUREE") && !pd(w, "NON_MESURABLE", 0)) { if (*n == k) trouve = w; (*n)++; }
	return trouve;
}
static void completer_slots(void)
{
	int n, w = a_completer(piece(), m.proposition, &n);
	if (m.proposition >= n) m.proposition = n ? n - 1 : 0, w = a_completer(piece(), m.proposition, &n);
	_SetIntCommande(1, n); _SetIntCommande(2, n ? m.proposition + 1 : 0);
	_SetDoubleCommande(1, pd(w, "LONGUEUR_MESUREE", 0));    /* the wall proposed is not measured yet: the field stays blank */
}

/* The distance tool: between the two objects clicked in the view during the command, of the
 * kinds of its mode (two points, two walls, a point then a wall; points by X, Y, walls by their
 * ends). */
static double dist_pt_seg(double x, double y, int w)
{
	double x1 = pd(w, "X1", 0), y1 = pd(w, "Y1", 0), dx = pd(w, "X2", 0) - x1, dy = pd(w, "Y2", 0) - y1, l2 = dx * dx + dy * dy;
	double u = l2 > 0 ? ((x - x1) * dx + (y - y1) * dy) / l2 : 0;
	u = u < 0 ? 0 : u > 1 ? 1 : u;
	return hypot(x - x1 - u * dx, y - y1 - u * dy);
}
static void distance_slots(void)
{
	int *o = m.objets;
	_SetIntCommande(1, 0);
	if (m.etape < 2) return;
	double d;
	int t0 = type_de(o[0]), t1 = type_de(o[1]);
	/* a room's walls (SEGMENT) measure as the contour's (MUR) */
	if (t0 == T_SEGMENT) t0 = T_MUR;
	if (t1 == T_SEGMENT) t1 = T_MUR;
	if (t0 == T_MUR && t1 == T_MUR)
		d = fmin(dist_pt_seg(pd(o[0], "X1", 0), pd(o[0], "Y1", 0), o[1]), dist_pt_seg(pd(o[0], "X2", 0), pd(o[0], "Y2", 0), o[1]));
	else if (t0 == T_MUR || t1 == T_MUR) { int pt = t0 == T_MUR ? o[1] : o[0], w = t0 == T_MUR ? o[0] : o[1]; d = dist_pt_seg(pd(pt, "X", 0), pd(pt, "Y", 0), w); }
	else d = hypot(pd(o[0], "X", 0) - pd(o[1], "X", 0), pd(o[0], "Y", 0) - pd(o[1], "Y", 0));
	_SetIntCommande(1, 1); _SetDoubleCommande(1, d);
}
/* A click picks the nearest object of the kind it is for; after a pair, a new pair begins. */
static void distance_clic(double x, double y)
{
	int mur = m.mode == X_2SEG || (m.mode == X_PT_SEG && m.etape == 1), o = 0, d = donnee();
	double e, emin = 1e300;
	if (m.etape == 2) m.etape = 0;
	for (int f = desc_suivant(d, T_ALL, 0); f; f = desc_suivant(d, T_ALL, f))
		if ((mur ? type_de(f) == T_SEGMENT || type_de(f) == T_MUR : type_de(f) == T_POINT)
			&& (e = mur ? dist_pt_seg(x, y, f) : hypot(x - pd(f, "X", 0), y - pd(f, "Y", 0))) < emin) emin = e, o = f;
	if (o) m.objets[m.etape++] = o;
	distance_slots();
}

/* The groupings of surfaces (MIXER_SURFACES): a room whose dimensions go to a target room
 * (CIBLE, read through piece_cible). The k-th grouping of the level of the view (from 0; -1: their count);
 * string slots 0..n-1 "source > target", int slot 1 n. */
static int niveau_vue(void) { int d = donnee(); return type_de(d) == T_PIECE ? item(d)->parent : d; }
static int regroupement(int k)
{
	int n = 0;
	for (int f = desc_suivant(niveau_vue(), T_PIECE, 0); f; f = desc_suivant(niveau_vue(), T_PIECE, f))
		if (piece_cible(f) && n++ == k) return f;
	return k < 0 ? n : 0;
}
static void regroupements_slots(void)
{
	int n = regroupement(-1);
	_SetIntCommande(1, n);
	for (int k = 0; k < n; k++) _SetStringCommande(k, chaine_fmt("%s > %s", item(regroupement(k))->nom, item(piece_cible(regroupement(k)))->nom));
}

/* The ceiling panes: one for the room and one for each cut-out (Com_Plafond2, int slot 1 their
 * number, string slots 1..n their names, int slot 2 the current one). */
static void pans_slots(void)
{
	int p = piece(), n = 1 + compter(p, T_DECOUPE);
	_SetIntCommande(1, n);
	for (int k = 1; k <= n; k++) _SetStringCommande(k, chaine_fmt("Pan %d", k));
	int pan = _GetIntCommande(2);
	if (pan < 1 || pan > n) _SetIntCommande(2, pan = 1);
	_SetDoubleCommande(1, pd(p, chaine_fmt("PAN_%d_VALEUR", pan), 0));
}

/* The room's complex ceiling goes, when a new one is defined or a flat height replaces it: its
 * panes, its ceiling cut-outs and its flag. */
void plafond_complexe_retirer(int p)
{
	for (int i = item(p) ? item(p)->nProps : 0; i-- > 0; )
		if (strncmp(item(p)->props[i].cle, "PAN_", 4) == 0) prop_retirer(p, item(p)->props[i].cle);
	for (int k = fils_suivant(p, T_DECOUPE, 0); k; k = fils_suivant(p, T_DECOUPE, k))
		if (pd(k, "TYPE", 0) == 1) item_supprimer(k);
	prop_retirer(p, "PLAFOND_COMPLEXE");
}

/* A sloping pane whose slope was not given (0: none) is sized through a cut (steps 4 and 5): its
 * distance to the edge (double slot 1), then the distance along it and the height of its points
 * A and B (double slots 1 and 2, blank below 0; int slot 1 the point), int slot 2 the pane. */
static int pan_sans_pente(int p)
{
	for (int k = 1; k <= 1 + compter(p, T_DECOUPE); k++)
		if (pd(p, chaine_fmt("PAN_%d_RAMPANT", k), 0) && !pd(p, chaine_fmt("PAN_%d_VALEUR", k), 0)) return k;
	return 0;
}
static void coupe_slots(int p, int etape)
{
	int k = pan_sans_pente(p);
	m.etape = etape;
	_SetIntCommande(1, etape == 5); _SetIntCommande(2, k);
	_SetDoubleCommande(1, etape == 4 ? pd(p, chaine_fmt("PAN_%d_COUPE", k), 0) : -1); _SetDoubleCommande(2, -1);
	_SetStringCommande(1, chaine_fmt(" (Pan %d)", k));
}

/* The wall thicknesses of the project (walls and partitions), as the lists of the panels show
 * them: "0.30;0.20;...". */
static const char *epaisseurs(void)
{
	double e[9];
	_GetEpaisseurMurDuProjet(&e[0], &e[1], &e[2], &e[3], &e[4], &e[5], &e[6], &e[7], &e[8]);
	return chaine_fmt("%.2f;%.2f;%.2f;%.2f;%.2f;%.2f", e[0], e[1], e[2], e[3], e[4], e[5]);
}

static void initialiser(unsigned cmd)
{
	int p = piece(), d = donnee();
	m.commande = cmd;
	switch (cmd) {
	case M_MESURE: m.mode = X_2PT; _SetIntCommande(3, 0); _SetIntCommande(4, 0); _SetStringCommande(7, epaisseurs()); break;
	case M_HAUTEUR: _SetDoubleCommande(1, a_prop(p, "ALTITUDE_REF") ? pd(p, "ALTITUDE_REF", 0) : -1); break;
	case M_COMPLETER: completer_slots(); break;
	case M_INTEGRER:
		_SetDoubleCommande(1, pd(p, "EP_LIAISON", pd(g_racine, "EP_MUR_EXT_ISOLE", 0.30)));
		_SetDoubleCommande(2, pd(p, "DISTANCE_A", 0)); _SetDoubleCommande(3, pd(p, "DISTANCE_B", 0));
		break;
	case M_DECALER: _SetDoubleCommande(1, pd(p, "DECALAGE_X", 0)); _SetDoubleCommande(2, pd(p, "DECALAGE_Y", 0)); break;
	case M_ROTATION: _SetDoubleCommande(1, pd(p, "ROTATION", 0)); break;
	case M_MIXER: m.mode = X_AJOUTER; regroupements_slots(); _SetIntCommande(2, -1); break;
	case M_PLAFOND: m.etape = 1; plafond_complexe_retirer(p); pans_slots(); break;
	case M_L3D_BLOC: {
		/* the blocks of rooms, as GetTabStringCommande(0, k) names them: the other rooms of the
		 * level of a room's view, or the rooms of a level's view */
		int niv = type_de(d) == T_PIECE ? item(d)->parent : d, n = 0;
		for (int f = desc_suivant(niv, T_PIECE, 0); f; f = desc_suivant(niv, T_PIECE, f)) n += f != d;
		_SetIntCommande(2, n); _SetIntCommande(1, 0);
		_SetIntCommande(5, nb_canevas());
		_SetDoubleCommande(3, pd(g_racine, "EP_MUR_EXT_ISOLE", 0.30));
		_SetStringCommande(1, epaisseurs());
		break;
	}
	case M_L3D_CREER:
		_SetDoubleCommande(3, pd(g_racine, "EP_MUR_EXT_ISOLE", 0.30)); _SetIntCommande(5, item(p) && item(p)->nPts > 0);
		_SetIntCommande(3, nb_canevas()); _SetStringCommande(1, epaisseurs());
		break;
	default: break;
	}
	(void)d;
}

/* A ceiling cut-out (step 1 of PLAFOND_COMPLEXE), at a point clicked or measured: in creation
 * mode a 1 m square round it, in deletion mode the cut-out under it goes. */
static void decoupe_plafond(double x, double y)
{
	int p = piece(), k;
	if (m.mode == X_SUPP_MODE) {
		for (k = fils_suivant(p, T_DECOUPE, 0); k && !point_dans_contour(k, x, y); k = fils_suivant(p, T_DECOUPE, k)) ;
		if (k) item_supprimer(k);
	} else if (m.mode == X_CREATION) {
		k = item_nouveau(T_DECOUPE, p, chaine_fmt("Découpe plafond %d", compter(p, T_DECOUPE) + 1));
		set_d(k, "TYPE", 1);
		pt_ajouter(k, x - 0.5, y - 0.5); pt_ajouter(k, x + 0.5, y - 0.5); pt_ajouter(k, x + 0.5, y + 0.5); pt_ajouter(k, x - 0.5, y + 0.5);
		garder_item(k);
	}
	g_modifie = 1;
}

/* A left click in the view of one of these commands (commandes.c hands on what it doesn't place).
 * A grouping's rooms are picked in the view: the room under the click is selected, and at the
 * target step it makes the grouping. So are the distance tool's objects. */
void mesures_clic(double x, double y)
{
	/* a dimension clicked is chosen; in DEPLACER the one chosen moves across to the click, once */
	int v = (int)(long)_GetVueCommande(), k = point_choisi(), o;
	double dx = pd(k, "X2", 0) - pd(k, "X1", 0), dy = pd(k, "Y2", 0) - pd(k, "Y1", 0), l = hypot(dx, dy);
	if (m.commande == M_COTATION && m.mode == X_DEPLACER && type_de(k) == T_COTE && l > 0) {
		double h = ((y - pd(k, "Y1", 0)) * dx - (x - pd(k, "X1", 0)) * dy) / (l * l);
		s_groupe++; changer(k, "X1", pd(k, "X1", 0) - h * dy); changer(k, "Y1", pd(k, "Y1", 0) + h * dx); changer(k, "X2", pd(k, "X2", 0) - h * dy); changer(k, "Y2", pd(k, "Y2", 0) + h * dx);
		m.mode = 0; g_modifie = 1;
	} else if (m.commande == M_COTATION && type_de(o = objet_sous(v, x, y)) == T_COTE) _SelectionnerUnObjet(v, T_COTE, o);
	if (m.commande == M_PLAFOND && m.etape <= 1) decoupe_plafond(x, y);
	if (m.commande == M_CALCUL_DISTANCE) distance_clic(x, y);
	for (int f = desc_suivant(niveau_vue(), T_PIECE, 0); m.commande == M_MIXER && f; f = desc_suivant(niveau_vue(), T_PIECE, f))
		if (point_dans_contour(f, x, y)) {
			_SelectionnerUnProprietaire((int)(long)_GetVueCommande(), f);
			if (_GetIntCommande(3) == 1 && f != m.source) { s_groupe++; _SetIntCommande(3, 0); changer(m.source, "CIBLE", f); regroupements_slots(); g_modifie = 1; }
			break;
		}
}

/* Called when a command starts, its view and value set: the slots get the values of the model. */
void mesures_debut(unsigned cmd)
{
	oublier();
	memset(&m, 0, sizeof m);
	if (mienne(cmd)) initialiser(cmd);
}

/* -1: not this file's; else the state of the action (0 not allowed, 1 allowed, 2 current; the
 * ceiling steps read VALIDE_COMMANDE as the step that follows: 2 the end, 1 the next, 3 the one
 * after). */
short mesures_autorisee(unsigned cmd, unsigned a)
{
	if (!mienne(cmd)) return -1;
	if (m.commande != cmd) initialiser(cmd);
	int p = piece();
	if (a == X_UNDO) return s_nRetours > 0;
	switch (cmd) {
	case M_MESURE:
		if (a == X_MESURE_EP || a == X_2PT || a == X_2SEG || a == X_PT_SEG) return m.mode == (int)a ? 2 : 1;
		if (a == X_NON_MESURE) return m.nonMesure ? 2 : 1;
		if (a == X_SUPPRIMER) return compter(p, T_MESURE) > 0;
		break;
	case M_HAUTEUR: if (a == X_SUPPRIMER) return type_de(point_choisi()) == T_POINT || pd(p, "ALTITUDE_REF", -1) >= 0; break;
	case M_COMPLETER: { int n; a_completer(p, 0, &n); if (a == X_PRECEDENT) return m.proposition > 0; if (a == X_SUIVANT) return m.proposition + 1 < n; if (a == X_EDIT1 || a == X_NON_MESURE) return n > 0; break; }
	case M_CALCUL: if (a == X_FIGER) return !pd(p, "NON_CALCULEE", 0); break;
	case M_DECOUPER: if (a == X_SUPPRIMER) return fils_suivant(p, T_DECOUPE, 0) != 0; if (a == X_LIGNE || a == X_HORZ_VERT) return m.mode == (int)a ? 2 : 1; break;
	case M_ORIENTER: if (a == X_AXE_X) return pd(p, "AXE", 0) == 0 ? 2 : 1; if (a == X_AXE_Y) return pd(p, "AXE", 0) == 1 ? 2 : 1; if (a == X_INVERSER) return pd(p, "AXE_INVERSE", 0) ? 2 : 1; break;
	case M_REPERE: if (a == X_AXE_X) return pd(p, "REPERE_AXE", 0) == 0 ? 2 : 1; if (a == X_AXE_Y) return pd(p, "REPERE_AXE", 0) == 1 ? 2 : 1; if (a == X_INVERSER) return pd(p, "REPERE_INVERSE", 0) ? 2 : 1; break;
	case M_MIXER: if (a == X_AJOUTER || a == X_SUPP_MODE) return m.mode == (int)a ? 2 : 1; if (a == X_SUPPRIMER) return regroupement(_GetIntCommande(2)) != 0; break;
	case M_COTATION: if ((a == X_SUPPRIMER || a == X_DEPLACER) && type_de(point_choisi()) != T_COTE) return 0; if (a == X_PARAL || a == X_PERPEN) return m.etape == (int)a ? 2 : 1; break;
	case M_CALCUL_DISTANCE: if (a == X_2PT || a == X_2SEG || a == X_PT_SEG) return m.mode == (int)a || (!m.mode && a == X_2PT) ? 2 : 1; break;
	case M_PLAFOND:
		if (a == X_VALIDE) return (short)m.suite;            /* set by the last SUIVANT */
		if (a == X_CREATION || a == X_SUPP_MODE || a == X_INTERS || a == X_VERT) return m.mode == (int)a ? 2 : 1;
		if (a == X_PLAT) return pd(p, chaine_fmt("PAN_%d_RAMPANT", _GetIntCommande(2)), 0) ? 1 : 2;
		if (a == X_RAMPANT) return pd(p, chaine_fmt("PAN_%d_RAMPANT", _GetIntCommande(2)), 0) ? 2 : 1;
		if (a == X_PRECEDENT) return m.etape > 1;
		break;
	/* The 3D Disto: the tripod is moved once no move is under way; the new position is
	 * calculated once the points are measured again. */
	case M_L3D_PIECE: case M_L3D_FACADE:
		if (a == X_DEPLACER) return m.etape == 0 || (cmd == M_L3D_PIECE && m.etape == 4);
		if (a == X_CALCUL_NEW) return m.suite && m.etape == (cmd == M_L3D_PIECE ? 3 : 4);
		break;
	case M_L3D_BLOC:
		if (a == X_DEPLACER) return compter(p, T_SEGMENT) >= 2;
		if (a == X_ORIENTER) return pd(p, "STATION_ESTIMEE", 0) != 0;
		if (a == X_VOIR_PIECES || a == X_VOIR_CANEVAS) return pd(p, a == X_VOIR_PIECES ? "VOIR_PIECES_APPUI" : "VOIR_CANEVAS_APPUI", 0) ? 2 : 1;
		break;
	case M_L3D_CREER:
		if (a == X_FERME) return item(p) && item(p)->nPts >= 3;
		if (a == X_OUVERTURE) return item(p) && item(p)->nPts >= 3 && compter(p, T_SEGMENT) >= 3;
		if (a == X_VOIR_PIECES || a == X_VOIR_CANEVAS) return pd(p, a == X_VOIR_PIECES ? "VOIR_PIECES_APPUI" : "VOIR_CANEVAS_APPUI", 0) ? 2 : 1;
		if (a == X_DEPLACER) return compter(p, T_SEGMENT) >= 3;
		break;
	}
	return a == (unsigned)m.mode ? 2 : 1;
}

/* 0: not this file's (commandes.c goes on with it); 1: done. */
int mesures_action(unsigned cmd, unsigned a)
{
	if (!mienne(cmd)) return 0;
	if (m.commande != cmd) initialiser(cmd);
	int p = piece(), d = donnee();
	s_groupe++;
	double d1 = _GetDoubleCommande(1), d2 = _GetDoubleCommande(2), d3 = _GetDoubleCommande(3);
	if (a == X_UNDO) { defaire(); if (cmd == M_COMPLETER) completer_slots(); if (cmd == M_MIXER) regroupements_slots(); return 1; }
	switch (cmd) {
	case M_MESURE:
		if (a == X_MESURE_EP || a == X_2PT || a == X_2SEG || a == X_PT_SEG) m.mode = (int)a;
		else if (a == X_NON_MESURE) m.nonMesure = !m.nonMesure;
		else if (a == X_EDIT1 && d1 > 0 && type_de(p) == T_PIECE) {
			/* a distance measure of the room, of the kind chosen */
			int k = item_nouveau(T_MESURE, p, "");
			set_d(k, "VALEUR_MESUREE", d1); set_d(k, "TYPE_MESURE", m.mode); set_d(k, "CALCULEE", m.nonMesure);
			if (m.mode == X_MESURE_EP) set_d(k, "EPAISSEUR", _GetIntCommande(7));
			garder_item(k);
			changer(p, "NON_CALCULEE", 1);
		} else if (a == X_SUPPRIMER) { int k = 0; for (int f = fils_suivant(p, T_MESURE, 0); f; f = fils_suivant(p, T_MESURE, f)) k = f; if (k) item_supprimer(k); }
		else if (a == X_SUIVANT || a == X_PRECEDENT) break;
		break;
	case M_HAUTEUR: {
		/* the height of the point selected in the view, else the reference height of the room
		 * (-1: none) */
		int pt = point_choisi();
		if (a == X_EDIT1 && d1 >= 0) changer(type_de(pt) == T_POINT ? pt : p, type_de(pt) == T_POINT ? "Z" : "ALTITUDE_REF", d1);
		else if (a == X_SUPPRIMER) { changer(type_de(pt) == T_POINT ? pt : p, type_de(pt) == T_POINT ? "Z" : "ALTITUDE_REF", type_de(pt) == T_POINT ? 0 : -1); _SetDoubleCommande(1, -1); }
		else if (a != X_EDIT1) return 0;                   /* AJOUTER: the ceiling, in commandes.c */
		break;
	}
	case M_CALCUL:
		/* the measures of the room are taken as calculated: the values computed are the measured ones */
		if (a == X_CALCUL_TOUT || a == X_CALCUL_NEW) {
			for (int k = fils_suivant(p, T_MESURE, 0); k; k = fils_suivant(p, T_MESURE, k)) changer(k, "VALEUR_CALCULEE", pd(k, "VALEUR_MESUREE", 0));
			changer(p, "NON_CALCULEE", 0);
		} else if (a == X_FIGER) changer(p, "FIGEE", 1);
		break;
	case M_COMPLETER: {
		int n, w = a_completer(p, m.proposition, &n);
		if (a == X_SUIVANT && m.proposition + 1 < n) m.proposition++;
		else if (a == X_PRECEDENT && m.proposition > 0) m.proposition--;
		else if (a == X_EDIT1 && w && d1 > 0) {
			changer(w, "LONGUEUR_MESUREE", d1);
			int k = item_nouveau(T_MESURE, p, ""); set_d(k, "VALEUR_MESUREE", d1); set_d(k, "MUR", w); garder_item(k);
		} else if (a == X_NON_MESURE && w) changer(w, "NON_MESURABLE", 1);
		completer_slots();
		break;
	}
	case M_ORIENTER:
		if (a == X_AXE_X) changer(p, "AXE", 0);
		else if (a == X_AXE_Y) changer(p, "AXE", 1);
		else if (a == X_INVERSER) changer(p, "AXE_INVERSE", !pd(p, "AXE_INVERSE", 0));
		break;
	case M_DECOUPER:
		if (a == X_LIGNE || a == X_HORZ_VERT) {
			m.mode = (int)a;
			int k = item_nouveau(T_DECOUPE, p, chaine_fmt("Découpe %d", compter(p, T_DECOUPE) + 1));
			set_d(k, "HORZ_VERT", a == X_HORZ_VERT); set_d(k, "TYPE", 2); garder_item(k);
		} else if (a == X_SUPPRIMER) { int k = 0; for (int f = fils_suivant(p, T_DECOUPE, 0); f; f = fils_suivant(p, T_DECOUPE, f)) k = f; if (k) item_supprimer(k); }
		break;
	case M_INTEGRER:
		/* the room joins the level of the view, linked by a wall of the thickness given */
		if (a == X_EDIT1 && d1 > 0) changer(p, "EP_LIAISON", d1);
		else if (a == X_EDIT2) changer(p, "DISTANCE_A", d2);
		else if (a == X_EDIT3) changer(p, "DISTANCE_B", d3);
		else if (a == X_FIXATION) { int n = compter(p, T_SEGMENT); changer(p, "MUR_LIAISON", n ? ((int)pd(p, "MUR_LIAISON", -1) + 1) % n : 0); }
		else if (a == X_INVERSER) changer(p, "COTE_INVERSE", !pd(p, "COTE_INVERSE", 0));
		break;
	case M_DECALER:
		if ((a == X_EDIT1 || a == X_EDIT2) && type_de(p) == T_PIECE) {
			double dx = a == X_EDIT1 ? d1 - pd(p, "DECALAGE_X", 0) : 0, dy = a == X_EDIT2 ? d2 - pd(p, "DECALAGE_Y", 0) : 0;
			deplacer_piece(p, dx, dy, 0, 0, 0);
			changer(p, a == X_EDIT1 ? "DECALAGE_X" : "DECALAGE_Y", a == X_EDIT1 ? d1 : d2);
		}
		break;
	case M_ROTATION:
		if (a == X_EDIT1 && type_de(p) == T_PIECE && item(p)->nPts) {
			double cx = item(p)->pts[0], cy = item(p)->pts[1];
			deplacer_piece(p, 0, 0, d1 - pd(p, "ROTATION", 0), cx, cy);
			changer(p, "ROTATION", d1);
		}
		break;
	case M_ALIGNER:
		/* the first side of the room turns parallel to a side of its level's outline (the next one
		 * each time again), or to the X axis when the level has none */
		if ((a == X_ALIGNE || a == X_ALIGNER_ENCORE) && type_de(p) == T_PIECE && item(p)->nPts >= 2) {
			Item *q = item(p), *n = item(q->parent);
			double cible = 0;
			if (a == X_ALIGNER_ENCORE) m.alignement++; else m.alignement = 0;
			if (n && n->nPts >= 2) { int k = m.alignement % n->nPts, j = (k + 1) % n->nPts; cible = atan2(n->pts[2*j+1] - n->pts[2*k+1], n->pts[2*j] - n->pts[2*k]) * 180 / M_PI; }
			double actuel = atan2(q->pts[3] - q->pts[1], q->pts[2] - q->pts[0]) * 180 / M_PI;
			deplacer_piece(p, 0, 0, cible - actuel, q->pts[0], q->pts[1]);
		}
		break;
	case M_POSITIONNER:
		if (a == X_CALCUL_TOUT)
			for (int f = desc_suivant(d, T_PIECE, 0); f; f = desc_suivant(d, T_PIECE, f)) changer(f, "POSITION_CALCULEE", 1);
		break;
	case M_REPERE: {
		Item *n = item(d);
		if (a == X_ORIGINE && n && n->nPts) { changer(d, "ORIGINE_X", n->pts[0]); changer(d, "ORIGINE_Y", n->pts[1]); }
		else if (a == X_AXE_X) changer(d, "REPERE_AXE", 0);
		else if (a == X_AXE_Y) changer(d, "REPERE_AXE", 1);
		else if (a == X_INVERSER) changer(d, "REPERE_INVERSE", !pd(d, "REPERE_INVERSE", 0));
		else if (a == X_NIV_SUP || a == X_NIV_INF) changer(d, "SUPERPOSE", a == X_NIV_SUP ? 1 : -1);
		break;
	}
	case M_MIXER:
		if (a == X_AJOUTER || a == X_SUPP_MODE) { m.mode = (int)a; _SetIntCommande(3, 0); }
		else if (a == X_SUIVANT) {
			/* the room selected in the view is the source; the target is then clicked (mesures_clic),
			 * or the step goes back to the source */
			if (_GetIntCommande(3) == 0 && type_de(point_choisi()) == T_PIECE) { m.source = point_choisi(); _SetIntCommande(3, 1); }
			else _SetIntCommande(3, 0);
		} else if (a == X_SUPPRIMER && regroupement(_GetIntCommande(2))) {
			changer(regroupement(_GetIntCommande(2)), "CIBLE", 0);
			_SetIntCommande(2, -1);
		}
		regroupements_slots();
		break;
	case M_COTATION:
		if (a == X_COTE_GENERALE || a == X_COTE_PRINCIPALE || a == X_COTE_COUPEE || a == X_COTE_OUV || a == X_COTE_AXE || a == X_COTE_2PT) {
			/* a dimension line of the kind chosen, on the item of the view, under the box of its
			 * rooms, each one the dimensions' gap further down */
			double x1 = 1e300, x2 = -1e300, y = 1e300, e = opt_d("COT_ECART", 0.10);
			for (int q = d; q; q = desc_suivant(d, T_PIECE, q))
				for (int j = 0; j < item(q)->nPts; j++) { x1 = fmin(x1, item(q)->pts[2 * j]); x2 = fmax(x2, item(q)->pts[2 * j]); y = fmin(y, item(q)->pts[2 * j + 1]); }
			m.mode = (int)a;
			int k = item_nouveau(T_COTE, d, ""); set_d(k, "TYPE_COTE", a); set_d(k, "DIRECTION", m.etape); garder_item(k);
			if (x1 <= x2) { y -= e * compter(d, T_COTE); set_d(k, "X1", x1); set_d(k, "Y1", y); set_d(k, "X2", x2); set_d(k, "Y2", y); }
		} else if (a == X_PARAL || a == X_PERPEN) m.etape = (int)a;
		else if (a == X_DEPLACER) m.mode = (int)a;
		else if (a == X_SUPPRIMER && type_de(point_choisi()) == T_COTE) item_supprimer(point_choisi());     /* the one chosen */
		break;
	case M_CALCUL_DISTANCE:
		if (a == X_2PT || a == X_2SEG || a == X_PT_SEG) m.mode = (int)a, m.etape = 0;
		distance_slots();
		break;
	case M_PLAFOND: {
		/* the steps of Com_Plafond1..5: 1 the cut-outs, 2 the panes, 3 the heights of the points,
		 * 4 and 5 the cut line and its measure. After SUIVANT, VALIDE_COMMANDE tells the panel
		 * where to go: 2 the end, 1 the next step (the panes after the cut-outs, the heights
		 * after sloping panes, the measure after the cut, the next cut after a measure), 3 from
		 * the panes the cut of a sloping pane whose slope was not given, from the heights its
		 * measure when its cut is defined; 0 stay (the next pane, point B after point A). */
		int pan = _GetIntCommande(2), n = 1 + compter(p, T_DECOUPE), rampant = 0;
		m.suite = 0;
		if (a == X_CREATION || a == X_SUPP_MODE || a == X_INTERS || a == X_VERT) m.mode = (int)a;
		if (m.etape <= 1 && a == X_VALEUR_3D) decoupe_plafond(_GetDoubleCommande(10), _GetDoubleCommande(11));
		else if (m.etape <= 1 && a == X_SUPPRIMER) { int k = 0; for (int f = fils_suivant(p, T_DECOUPE, 0); f; f = fils_suivant(p, T_DECOUPE, f)) k = f; if (k) item_supprimer(k); }
		else if (a == X_PLAT || a == X_RAMPANT) changer(p, chaine_fmt("PAN_%d_RAMPANT", pan), a == X_RAMPANT);
		else if (m.etape == 2 && a == X_EDIT1 && d1 != 0) changer(p, chaine_fmt("PAN_%d_VALEUR", pan), d1);
		else if (m.etape == 2 && a == X_VALEUR_3D) changer(p, chaine_fmt("PAN_%d_VALEUR", pan), _GetDoubleCommande(12));
		else if (m.etape == 3 && a == X_EDIT1 && d1 > 0) changer(p, "HAUTEUR_PLAFOND", d1);
		else if (a == X_SUIVANT) {
			for (int k = 1; k <= n; k++) rampant |= pd(p, chaine_fmt("PAN_%d_RAMPANT", k), 0) != 0;
			if (m.etape <= 1) { m.etape = 2; m.suite = 1; _SetIntCommande(2, 1); }
			else if (m.etape == 2 && pan < n) { _SetIntCommande(2, pan + 1); m.suite = 0; }
			else if (m.etape == 2 && pan_sans_pente(p)) coupe_slots(p, 4), m.suite = 3;
			else if (m.etape == 2 && rampant) { m.etape = 3; m.suite = 1; }
			else if (m.etape == 3 && pan_sans_pente(p)) m.suite = a_prop(p, chaine_fmt("PAN_%d_COUPE", pan_sans_pente(p))) ? 3 : 1, coupe_slots(p, m.suite == 3 ? 5 : 4);
			else if (m.etape == 4) { changer(p, chaine_fmt("PAN_%d_COUPE", pan), d1); coupe_slots(p, 5); m.suite = 1; }
			else if (m.etape == 5 && _GetIntCommande(1) == 1) { m.sol[0] = d1; m.sol[1] = d2; coupe_slots(p, 5); _SetIntCommande(1, 2); }
			else if (m.etape == 5) {
				/* the slope from point A to point B */
				changer(p, chaine_fmt("PAN_%d_VALEUR", pan), atan2(d2 - m.sol[1], d1 - m.sol[0]) * 180 / M_PI);
				if (pan_sans_pente(p)) coupe_slots(p, 4), m.suite = 1; else m.suite = 2;
			} else m.suite = 2;
		} else if (a == X_PRECEDENT && m.etape == 5) coupe_slots(p, 4);
		else if (a == X_PRECEDENT && m.etape > 1) m.etape--;
		if (m.etape == 2) pans_slots();
		break;
	}
	case M_L3D_PIECE: case M_L3D_FACADE: {
		/* the tripod moves, then points are measured again (in a room: the floor, the first and
		 * the second wall; before a facade: two reference points, then the facade plane), then
		 * the new position is calculated: the station stands over the floor point */
		/* int slot 1, the state the panel shows: in a room 1 the floor, 2 and 3 the walls, 4 the
		 * floor measured again; before a facade 2 and 3 the reference points, 4 the plane */
		int premier = cmd == M_L3D_PIECE ? 1 : 2, dernier = cmd == M_L3D_PIECE ? 3 : 4;
		if (a == X_DEPLACER) { m.etape = premier; m.suite = 0; m.sol[0] = _GetDoubleCommande(10); m.sol[1] = _GetDoubleCommande(11); }
		else if (a == X_VALEUR_3D && m.etape == premier) { m.sol[0] = _GetDoubleCommande(10); m.sol[1] = _GetDoubleCommande(11); m.etape++; }
		else if (a == X_VALEUR_3D && m.etape > premier && m.etape < dernier) m.etape++;
		else if (a == X_VALEUR_3D && m.etape == dernier) m.suite = 1;
		else if (a == X_VALEUR_3D && m.etape == 4) m.etape = 0;     /* the floor measured again */
		else if (a == X_CALCUL_NEW && m.suite && m.etape == dernier) {
			set_opt("STATION_X", m.sol[0]); set_opt("STATION_Y", m.sol[1]);
			m.etape = cmd == M_L3D_PIECE ? 4 : 0; m.suite = 0;
		}
		_SetIntCommande(1, m.etape);
		break;
	}
	case M_L3D_BLOC: case M_L3D_CREER:
		/* what the next laser point aims at: the ceiling, a corner, a hidden corner, an arc wall */
		if (a == X_PLAFOND || a == X_MUR_COIN || a == X_MUR_CACHE || a == X_MUR_ARC) m.mode = m.mode == (int)a ? 0 : (int)a;
		else if (a == X_VALEUR_3D && type_de(p) == T_PIECE && m.mode == X_PLAFOND) changer(p, "HAUTEUR_PLAFOND", _GetDoubleCommande(12));
		else if (a == X_VALEUR_3D && type_de(p) == T_PIECE) {
			mur_vers(p, _GetDoubleCommande(10), _GetDoubleCommande(11), d3);
			_SetIntCommande(5, 1);
		} else if (a == X_EPAISSEUR) changer(p, "EP_MURS", d3);
		else if (a == X_LONGUEUR && d1 > 0) {
			/* the last wall takes the length typed, its end moving along it */
			int w = 0; for (int f = fils_suivant(p, T_SEGMENT, 0); f; f = fils_suivant(p, T_SEGMENT, f)) w = f;
			double l = w ? longueur_mur(w) : 0;
			if (l > 0) {
				double x1 = pd(w, "X1", 0), y1 = pd(w, "Y1", 0), x2 = x1 + (pd(w, "X2", 0) - x1) * d1 / l, y2 = y1 + (pd(w, "Y2", 0) - y1) * d1 / l;
				garder_contour(p);
				Item *q = item(p); q->pts[2 * q->nPts - 2] = x2; q->pts[2 * q->nPts - 1] = y2;
				changer(w, "X2", x2); changer(w, "Y2", y2);
			}
		} else if (a == X_VOIR_PIECES || a == X_VOIR_CANEVAS) { const char *k = a == X_VOIR_PIECES ? "VOIR_PIECES_APPUI" : "VOIR_CANEVAS_APPUI"; changer(p, k, !pd(p, k, 0)); }
		else if (a == X_PROLONGEMENT || a == X_MITOYENNE || a == X_REELLE) changer(p, "APPUI", a);
		else if (a == X_INV_LIAISON) changer(p, "LIAISON_INVERSEE", !pd(p, "LIAISON_INVERSEE", 0));
		else if (a == X_ACTIVE_3D) changer(p, "STATION_ESTIMEE", 1);
		else if (a == X_FERME && item(p) && item(p)->nPts >= 3) { Item *q = item(p); mur_vers(p, q->pts[0], q->pts[1], d3); item(p)->nPts--; }
		else if (a == X_TYPE) changer(p, "TYPE_MURS", _GetIntCommande(6));
		else if (a == X_DEPLACER && cmd == M_L3D_BLOC) changer(p, "STATION_ESTIMEE", 1);
		break;
	}
	g_modifie = 1;
	return 1;
}

/* Called when the command ends: cancelled, its changes are forgotten (modele.c puts the project
 * back); validated, the room given is integrated in its level, or the ceiling drawn is the room's. */
void mesures_fin(int bValide)
{
	if (!bValide) { /* modele.c puts the project back; the changes are forgotten below */ }
	/* a room oriented on its own axes leaves its level until it is integrated again */
	else if (m.commande == M_INTEGRER && type_de(piece()) == T_PIECE) set_d(piece(), "NON_LIEE", 0);
	else if (m.commande == M_ORIENTER && type_de(piece()) == T_PIECE) set_d(piece(), "NON_LIEE", 1);
	else if (m.commande == M_PLAFOND && type_de(piece()) == T_PIECE) set_d(piece(), "PLAFOND_COMPLEXE", 1);
	oublier();
	memset(&m, 0, sizeof m);
}
