/*
 * Hosts one drawing file in a WinForms panel: the file is loaded when the window handle is
 * created, drawn through a Display, and overlaid with a second in-memory draft file that holds the
 * selection highlights. Every redraw and every pixel/user conversion builds a UserZoom from the
 * client rectangle and the current view box m_BoiteCourante. Mouse, wheel and keyboard input pan
 * and zoom by changing that box and invalidating. A click picks the elements near the cursor,
 * offers a context menu when several candidates or parents qualify, and keeps the selection in
 * m_lstEltsActifs, asking Program.FormPrincipale to approve each change.
 * InitialiserLesSelectionnes then rebuilds the draft from that list and from the menu preview,
 * while hover picking snaps to curve ends, midpoints or intersections and stores the marker that
 * OnPaint draws.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;

using D2Engine;
using GenericEngine;
using Commun;
using Commun.MyMath;
using Commun.MyDrawing;
using Commun.Various.AppSettings.Profile;
using Commun.GLDrawing;

using Convertisseur.Main;
using Convertisseur.Forms;

namespace Convertisseur.Composants
{
	//Cette classe permet d'encadrer les vues et d'intéragir avec elles
	public class PanelView :  Panel
    {
        //Constante
        private const double EPSILON = 1e-9;
        /// <summary>
        /// Pixel distance used in two ways: the dead zone a drag must leave before it counts as pan
        /// or zoom, and the movement needed before a hover pick is redone. It is also the default
        /// click tolerance in IsOnClickOf and IsSame.
        /// </summary>
        private const int ECART_PIXEL = 8;
        /// <summary>
        /// Win32 message codes. ProcessCmdKey reacts only to key-down and system-key-down messages,
        /// so key-up messages never pan or zoom.
        /// </summary>
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        //Static
        private static MvtDynamique m_MvtDynamique;

        //Membres classes
        private   string            m_strFile;
		/// <summary>
		/// Maps a layer index to a generated display name for non-empty layers that have no name of
		/// their own. It stays null when every non-empty layer is named.
		/// </summary>
		private   Hashtable			m_hashLayerSsNom;
        /// <summary>
        /// The loaded drawing. It stays null until PanelView_HandleCreated runs and becomes null
        /// again if loading fails or after DetruireVue, which is why most members check it first.
        /// </summary>
        private   D2File			m_File;
        /// <summary>
        /// Renderer bound to this panel. When it is null, OnPaint draws nothing.
        /// </summary>
        private   Display			m_Display;

        /// <summary>
        /// View box in user coordinates that maps onto the client area. Pan, Zoom, the zoom
        /// rectangle and ZoomTout all change this box, and every conversion reads it.
        /// </summary>
        private   UserRectF			m_BoiteCourante;
		/// <summary>
		/// Bounding box of the whole file, enlarged by 5 percent, restored by ZoomTout and used by
		/// Zoom to limit zooming out.
		/// </summary>
		private   UserRectF         m_BoiteInit;
		/// <summary>
		/// Layer indices reported as non-empty when the file was loaded. Only these layers receive
		/// generated names.
		/// </summary>
		private   List<int>         m_listeCalquesNonVides;
		/// <summary>
		/// Named layer indices reported at load time.
		/// </summary>
		private   List<int>			m_listeCalquesNommes;

        /// <summary>
        /// Scratch file drawn over m_File. It is cleared and refilled with highlighted copies of
        /// the selected structures and of the menu preview.
        /// </summary>
        private   D2File			m_Draft;
        /// <summary>
        /// Elements selected in this view. EstSelectionne also asks the main form, so this list is
        /// not the only source of the selected state.
        /// </summary>
        private   List<ElementRef>	m_lstEltsActifs;
        /// <summary>
        /// Element currently previewed while the pointer is over a context-menu item. It is drawn
        /// with the menu colour on top of the ordinary selection.
        /// </summary>
        private   ElementRef		m_eltSelectMenu;
        /// <summary>
        /// Records every polygon that has been split into line elements, together with the labels
        /// of those lines, so that each polygon is split once and RetirerLinesPolygones can remove
        /// the lines.
        /// </summary>
        private   List<LinesPoly>	m_lstLinesPolygones;

        /// <summary>
        /// Shape of the hover marker chosen by GetD2ElementEtPointDuPick: a cross for an
        /// intersection, a triangle for a midpoint, and a square for an end.
        /// </summary>
        private TypeDessinPoint     m_enumTypeDessinPoint;
        /// <summary>
        /// User-space point the hover marker is drawn at.
        /// </summary>
        private Vect2D              m_vectSurvol;
		/// <summary>
		/// Curve currently under the hover marker, or null when nothing is near the pointer.
		/// </summary>
		private ElementRef          m_EltOnSurvol;
        
        //Gestion de la souris
		private bool                m_bAutoriserSurvolPts;
        /// <summary>
        /// Set by any button press and cleared on MouseUp. MouseMove treats motion as a drag only
        /// while it is set.
        /// </summary>
        private bool                m_bOnDown;
        /// <summary>
        /// Becomes true once a left drag has passed the ECART_PIXEL dead zone. MouseUp then
        /// finishes a drag instead of handling a click.
        /// </summary>
        private bool		        m_bOnMvtDyn;
        /// <summary>
        /// Drag anchor in client pixels. Pan and drag-zoom move it forward on each step, while the
        /// zoom rectangle keeps it as the fixed corner.
        /// </summary>
        private Point               m_LastPosition;
        /// <summary>
        /// Moving corner of the zoom rectangle, updated on each drag move.
        /// </summary>
        private Point               m_PositionCourante;

        /// <summary>
        /// Cursors loaded on first use by MouseMove and then reused.
        /// </summary>
        private Cursor              m_CursorPan;
        private Cursor              m_CursorZoom;
        private Cursor              m_CursorZoomRect;

        /// <summary>
        /// Designer container. Dispose releases the context menu through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Menu that lists the candidate elements when a click hits more than one of them.
        /// </summary>
        private ContextMenuStrip    contextMenuSelection;

        //Propriétés
        public static MvtDynamique TypeMvtDynamique { get { return m_MvtDynamique; } }
        /// <summary>
        /// Path passed to the constructor, which PanelView_HandleCreated opens.
        /// </summary>
        public string     FileName      { get { return m_strFile; } }
        /// <summary>
        /// Null until the handle is created, and null after a load failure or DetruireVue.
        /// </summary>
        public D2File		D2EngineFile  { get { return m_File; } }
		/// <summary>
		/// Returns the enlarged whole-file box, not the current view.
		/// </summary>
		public Commun.MyDrawing.UserRectF BoiteFichier { get { return m_BoiteInit; } }
		public List<int>	ListeCalquesNonVides { get { return m_listeCalquesNonVides; } }
		public List<int>	ListeCalquesNommes { get { return m_listeCalquesNommes; } }
		/// <summary>
		/// Setting this clears the hovered element, so the marker disappears at the next repaint.
		/// The setter does not invalidate the panel itself.
		/// </summary>
		public bool			AutoriserSurvolPts { get { return m_bAutoriserSurvolPts; } set { m_bAutoriserSurvolPts = value; m_EltOnSurvol = null; } }

        //Constructeurs et destructeur
        public PanelView(string strFile)
        {
            //Mort être appelé en 1er
            InitializeComponent();

            // Only the path is stored here. The file is opened later, in PanelView_HandleCreated.
            m_strFile = strFile;
            
            //Initialisation de toutes les propriétés
            InternalConstruct();
        }

        /// <summary>
        /// Same as the one-argument constructor, but also registers the panel in the given
        /// container so that it is disposed with it.
        /// </summary>
        public PanelView(string strFile, System.ComponentModel.IContainer container) 
        {
            //Mort être appelé en 1er
            container.Add(this);
            // Builds the context menu and wires the mouse and resize handlers.
            InitializeComponent();

            m_strFile = strFile;
            
            //Initialisation de toutes les propriétés
            InternalConstruct();
        }

        /// <summary>
        /// Puts every field into its idle state and attaches the wheel and handle-created handlers,
        /// which the designer code does not wire.
        /// </summary>
        private void InternalConstruct()
        {
            MouseWheel               += new MouseEventHandler   (PanelView_MouseWheel);
            // Loading is tied to handle creation, so the file, display and draft do not exist
            // until the control gets a window handle.
            HandleCreated            += new EventHandler        (PanelView_HandleCreated);
            m_Display                  = null;
            m_CursorPan                = null;
            m_CursorZoom               = null;
            m_CursorZoomRect           = null;
            m_bOnDown                  = false;
            m_bOnMvtDyn                = false;
			m_hashLayerSsNom				= null;
            m_lstEltsActifs            = new List<ElementRef>();
            m_eltSelectMenu            = null;
			m_listeCalquesNonVides		= null;
			m_listeCalquesNommes			= null;
			m_lstLinesPolygones			= null;
			m_EltOnSurvol               = null;
            m_bAutoriserSurvolPts       = false;
            m_enumTypeDessinPoint       = TypeDessinPoint.CARRE;
        }
        
        /// <summary>
        /// Opens the file, computes the initial view box, moves stray elements to layer 0, names
        /// unnamed layers, shows the layers and tells the main form that this view exists. The
        /// display and draft are created in a finally block, so they are still attempted when the
        /// layer processing throws.
        /// </summary>
        private void PanelView_HandleCreated(object sender, System.EventArgs e) 
        {
            // Any exception from opening the file, or from the display creation in the finally
            // block, ends here. All three resources are then reset to null and the error is passed
            // to Program.GererException.
            try
            {
                //Création des D2File
                m_File = new D2File(m_strFile);
                
                // The try/finally makes the Display and draft creation run even when the
                // bounding-box code throws.
                try
                {
                    //Récupération de la boite englobante du fichier
                    m_BoiteInit = m_File.GetProjectedBoundingBox();
                    if (Math.Abs(m_BoiteInit.Width) < EPSILON || Math.Abs(m_BoiteInit.Height) < EPSILON)
                    {
                        m_BoiteInit.Width = 1;
                        m_BoiteInit.Height = 1;
                    }
                    // Adds 5 percent of the width and height as a margin: a 200 by 100 box
                    // receives amounts of 10 and 5.
                    m_BoiteInit.Inflate(0.05f * m_BoiteInit.Width, 0.05f * m_BoiteInit.Height);

                    // The view starts on the whole file.
                    m_BoiteCourante = m_BoiteInit;

                    //Contrôle qu'il n'y a pas de sous-élément sur un élément avec prneur label (ce serait interdit dans du D2D)
                    try
                    {
                        //Récupération des calques
                        List<ElementRef> listEltFichier = m_File.GetLayerElements(-1);
                        // The elements returned for layer -1 are scanned. Those whose parent is
                        // missing or is not a polygon are moved to layer 0, so that they fall in a
                        // real layer and can be shown.
                        if (listEltFichier.Count > 0)
                        {
                            List<ElementRef> listEltPourLayer0 = new List<ElementRef>();

                            foreach (ElementRef elt in listEltFichier)
                            {
                                //Si il y a prneur label (le parent)
                                ElementRef eltParent = m_File.GetElementParent(elt);
                                // Children of a polygon are left in place. GetElementLayer later
                                // gives them the polygon's layer instead.
                                if (eltParent == null || m_File.GetElementType(eltParent) != D2ElementType.Polygon)
                                {
                                    listEltPourLayer0.Add(elt);
                                }
                            }

                            if (listEltPourLayer0.Count > 0)
                            {
                                // GetLayerName returns "" both for a missing name and for a null
                                // one, so this check covers both cases before layer 0 is enabled
                                // under the name "0".
                                if (GetLayerName(0) == "")
                                {
                                    m_File.EnableLayer(0, "0");
                                }
                                foreach (ElementRef elt in listEltPourLayer0)
                                {
                                    m_File.SetElementLayer(elt, 0);
                                }

                                // Afficher un message pour bien spécifier que l'afichage qui va être fait ne sera pas représentatif du fichier de base (à cause d'éléments disposant d'un prneur label qui n'est pas autorisé dans du D2D)
                                MessageBox.Show(ResourceLoader.LoadString("IDS_TRANSFERT_ELT"));
                            }
                        }
                        
                        // Both lists are read after the move to layer 0, so layer 0 appears in
                        // them when elements were moved there.
                        m_listeCalquesNommes = m_File.GetNamedLayers();
						m_listeCalquesNonVides = m_File.GetNonEmptyLayers();

						// Counter for generated names. With unnamed layers 3 and 7, for example,
						// they get the resource text followed by " 1" and " 2", in list order.
						int iNumCalqueSansNom = 0;
						foreach (int i in m_listeCalquesNonVides)
						{
							string strLayerName = GetLayerName(i);
							//Pour les calques sans nom on leur attribue un nom personnalisé
							if (strLayerName == null || strLayerName.Length == 0)
							{
								if (m_hashLayerSsNom == null)
								{
									m_hashLayerSsNom = new System.Collections.Hashtable();
								}
								iNumCalqueSansNom += 1;//Pour avoir si il y a plusieurs calques sans noms
								// Hashtable.Add throws on a duplicate key. Any throw lands in the
								// empty catch below, which also skips ShowLayer and
								// VueActiveChange.
								string strLayerSsNom = ResourceLoader.LoadString("IDS_CALQUE_SANS_NON") + " " + iNumCalqueSansNom.ToString();
								m_hashLayerSsNom.Add(i, strLayerSsNom);
							}
						}

                        //Utilisation de la liste pour ne pas grouper les appels et que seul le premier soit propagé (pour faire un refresh)
                        foreach (int i in m_listeCalquesNonVides)
                        {
                            // Named layers are shown in a second pass, so a named but empty layer
                            // is also made visible.
                            ShowLayer(i);
                        }
                        //Utilisation de la liste pour ne pas grouper les appels et que seul le premier soit propagé (pour faire un refresh)
                        foreach (int i in m_listeCalquesNommes)
                        {
                            ShowLayer(i);
                        }

                        //Cette vue vient d'etre créée il faut le signaler à la classe FormularPrincipale
                        Program.FormPrincipale.VueActiveChange(this);
                    }
                    catch 
                    {}
                }
                finally
                {
                    // Runs whether or not the block above threw, provided the file itself was
                    // opened.
                    try
                    {
                        //Création de l'affichage
                        m_Display = new Display(this);
                        // Needs m_Display, so it must follow the Display creation.
                        MAJBackground();
              
                        // An empty in-memory file that InitialiserLesSelectionnes fills with
                        // highlight copies.
                        m_Draft = new D2File();
                    }
                    catch (Exception exc)
                    {
                        // On failure both are set to null, so OnPaint and the selection code skip
                        // them.
                        m_Display = null;
                        m_Draft   = null;
                        Program.GererException(exc);
                    }
                }
            }
            catch (Exception exc)
            {
                // The file is also dropped, so the view stays blank and its public methods do
                // nothing.
                m_File    = null;
                m_Display = null;
                m_Draft   = null;
                Program.GererException(exc);
            }
        }
        
        //Méthodes
        //Méthode de construction
        public void DetruireVue()
        {
            // Resources are released in the order display, draft, then file, and each field is set
            // to null so that later calls are guarded. The main form is then told to close the
            // view, and finally the window handle is destroyed.
            if (m_Display != null)
            {
                m_Display.Dispose();
                m_Display = null;
            }
            if (m_Draft != null)
            {
                m_Draft.Dispose();
                m_Draft = null;
            }
            if (m_File != null)
            {
                m_File.Dispose();
                m_File = null;
            }
            
            //Signalage à l'application que cette vue doit être fermée
            Program.FormPrincipale.FinCommande(false, this);
            //Car previously created in the HandlerCreated
            this.DestroyHandle();
        }

        /// <summary>
        /// Exports only when the file is loaded and the target ends in ".d2d", compared without
        /// regard to case. Any other name does nothing and reports nothing.
        /// </summary>
        public void EnregistrerEnD2D(string strFileName)
        {
            if (m_File != null && strFileName != null && string.Compare(System.IO.Path.GetExtension(strFileName), ".d2d", true) == 0)
            {
                m_File.Export(strFileName);                
            }
        }

        /// <summary>
        /// Reads Couleur/Fond from the ini as an ARGB integer, defaulting to white. It does nothing
        /// until the display exists.
        /// </summary>
        public void MAJBackground()
        {
            if (m_Display != null)
            {
				m_Display.BackgroundColor = Color.FromArgb(Program.IniParam.GetValue("Couleur", "Fond", Color.White.ToArgb()));
            }
        }

        //Méthodes pour gérer OnPaint
        protected override void OnPaintBackground(PaintEventArgs pevent) {}

		/// <summary>
		/// Draws in layers: the main file, then the draft highlights, then the hover marker, then
		/// whatever the main form draws, then the zoom rectangle. Each overlay has its own try, so
		/// one failing does not stop the next, and EndRendering runs in the finally block.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pevent) 
        {   
            base.OnPaint(pevent);
            // The background is erased by BeginRendering with ClearBackground, not by
            // OnPaintBackground, which is left empty.
            if (m_Display != null && m_File != null)
            {
                //Calcul du zoom à utiliser pour
                UserZoom zoom = new UserZoom(ClientRectangle, m_BoiteCourante, true);
                try
                {
                    // Every path after this call reaches EndRendering through the finally block.
                    m_Display.BeginRendering(pevent.Graphics, RenderingMode.ClearBackground);

                    m_Display.RenderFile(m_File, zoom);

                    // The draft is drawn after the file, so the highlighted copies cover the
                    // original strokes.
                    if (m_Draft != null)
                    {
                        m_Display.RenderFile(m_Draft, zoom);
                    }

                    //Une fois l'image du D2 dessinée on dessine les flèches
                    try
                    {
                        // The marker is drawn only while hover is enabled and a curve was found.
                        // Its position and shape come from GetD2ElementEtPointDuPick.
                        if (m_EltOnSurvol != null && m_bAutoriserSurvolPts)
                        {
                            using (Pen pen = new Pen(Color.FromArgb(Program.IniParam.GetValue("Couleur", "Selection", Color.Red.ToArgb())), 1))
                            {
                                // Converts the snapped user point to pixels with the same zoom
                                // used to render, so the marker lands on the drawing.
                                Point point = zoom.UserToClient((float)m_vectSurvol.X, (float)m_vectSurvol.Y);
                                IGraphics graphics = ToolBox.CreateGraphics(ClientRectangle);

                                // Cross: two 10-pixel diagonals through the point. Triangle: a top
                                // edge from x-5 to x+5 at y-4, with its apex at y+6. Otherwise a
                                // square: a 10 by 10 box starting at (x-5, y-6).
                                if (m_enumTypeDessinPoint == TypeDessinPoint.CROIX)
                                {
                                    graphics.DrawLine(pen, new PointF((float)(point.X - 5), (float)(point.Y - 5)), new PointF((float)(point.X + 5), (float)(point.Y + 5)));
                                    graphics.DrawLine(pen, new PointF((float)(point.X + 5), (float)(point.Y - 5)), new PointF((float)(point.X - 5), (float)(point.Y + 5)));
                                }
                                else if (m_enumTypeDessinPoint == TypeDessinPoint.TRIANGLE)
                                {
                                    graphics.DrawLine(pen, new PointF((float)(point.X - 5), (float)(point.Y - 4)), new PointF((float)(point.X + 5), (float)(point.Y - 4)));
                                    graphics.DrawLine(pen, new PointF((float)(point.X + 5), (float)(point.Y - 4)), new PointF((float)(point.X), (float)(point.Y + 6)));
                                    graphics.DrawLine(pen, new PointF((float)(point.X), (float)(point.Y + 6)), new PointF((float)(point.X - 5), (float)(point.Y - 4)));
                                }
                                else
                                {
                                    graphics.DrawRectangle(pen, new RectangleF((float)(point.X - 5), (float)(point.Y - 6), 10f, 10f));
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {}

                    // The main form draws on top of the rendered file here, while rendering is
                    // still open.
                    try
                    {
                        //Si on est en train d'editer il faut déclencher l'évènement La Dessin
                        Program.FormPrincipale.Dessiner(this);
                    }
                    catch(Exception)
                    {}
                
                    //Dessin si il y a MVtDynamique==ZoomRectangle
                    try
                    {
                        // The rectangle is drawn only in rectangle mode and while the
                        // zoom-rectangle cursor is shown. MouseMove sets that cursor once the drag
                        // starts, and MouseUp resets it.
                        if (m_MvtDynamique == MvtDynamique.ZoomRectangle && Cursor == m_CursorZoomRect)
                        {
                            using (Pen pen = new Pen(Color.FromArgb(Program.IniParam.GetValue("Couleur", "Selection", Color.Red.ToArgb())), 1))
                            {
                                IGraphics graphics = ToolBox.CreateGraphics(ClientRectangle);
                                // The box spans from the anchor to the current corner, offset by
                                // one pixel. With anchor X 100 and current X 150, for example,
                                // left = min(100, 149) = 100 and width = |100 - 150 - 1| = 51.
                                RectangleF rect = new RectangleF(Math.Min(m_LastPosition.X, m_PositionCourante.X - 1), Math.Min(m_LastPosition.Y, m_PositionCourante.Y - 1), Math.Abs(m_LastPosition.X - m_PositionCourante.X - 1), Math.Abs(m_LastPosition.Y - m_PositionCourante.Y - 1));
                                graphics.DrawRectangle(pen, rect);
                            }
                        }
                    }
                    catch (Exception) { }
                }
                finally
                {
                    m_Display.EndRendering();
                }
            }
		}
        
        /// <summary>
        /// A resize changes the client rectangle and therefore the zoom, so the view is redrawn.
        /// </summary>
        private void PanelView_Resize(object sender, EventArgs e) 
        {
            if (m_Display != null && m_File != null)
            {
                Invalidate();
            }
        }
        
        /// cette fonction permet de Convertir un point User en un point Client
        public Point ConvertUserToClient(Vect2D vect)
        {
            // Each conversion builds a new UserZoom from the current client size and view box, so
            // the result follows the latest pan or zoom.
            UserZoom zoom = new UserZoom(ClientRectangle, m_BoiteCourante, true);

            return zoom.UserToClient((float)vect.X, (float)vect.Y);
        }

        /// cette fonction permet de Convertir une taille User en une taille Client
        public double ConvertUserToClient(double d)
        {
            // Converts a length. Only the width of the SizeF is read, and the 10 used as the
            // height is a filler.
            UserZoom zoom = new UserZoom(ClientRectangle, m_BoiteCourante, true);

            return zoom.UserToClient(new SizeF((float)d, 10)).Width;
        }

        ///Cette fonction permet de Convertir un point Client en une coordonnée User
        public Vect2D ConvertClientToUser(Point pt)
        {
            // Inverse of the point conversion above, used for mouse positions.
            UserZoom zoom = new UserZoom(ClientRectangle, m_BoiteCourante, true);

            return new Vect2D(zoom.ClientToUser(pt.X, pt.Y));
        }

        /// cette fonction permet de Convertier une taille Client en une taille User
        public double ConvertClientToUser(double d)
        {
            // Same filler height as the other length conversion.
            UserZoom zoom = new UserZoom(ClientRectangle, m_BoiteCourante, true);

            return zoom.ClientToUser(new SizeF((float)d, 10)).Width;
        }
        
        ///cette fonction permet de faire un Zoom global sur tout le fichiers
        public void ZoomTout()
        {
            //Protection
            if (m_File != null)
            {
                // Restores the enlarged whole-file box computed at load time.
                m_BoiteCourante = m_BoiteInit;
                this.Invalidate();
            }
        }
        
        // Ces méthodes permettent de sélectionner quel mode dynamique de souris on ultilise
        public void MvtDynTranslation() { m_MvtDynamique = MvtDynamique.Translation; }
        /// <summary>
        /// These three methods write a static field, so the drag mode is shared by every PanelView
        /// instance. Any value other than Zoom or ZoomRectangle makes a left drag pan.
        /// </summary>
        public void MvtDynTranslationZoom() { m_MvtDynamique = MvtDynamique.Zoom; }
        public void MvtDynTranslationZoomRect() { m_MvtDynamique = MvtDynamique.ZoomRectangle; }

        //Méthode de TRansation dynamique permet de bouger l'image affichée
        private void Pan(Point p1, Point p2)
        {
            // Converts the pixel offset p1 - p2 into user units. X is added and Y subtracted, so a
            // pixel move on the vertical axis turns into a box move of the opposite sign in user
            // Y.
            SizeF diffInUser = (new UserZoom(ClientRectangle, m_BoiteCourante, true)).ClientToUser(new SizeF(p1.X - p2.X, p1.Y - p2.Y));

            m_BoiteCourante.X += diffInUser.Width;
            m_BoiteCourante.Y -= diffInUser.Height;
            
            // Pan and Zoom only change the box; the new view appears on the next paint.
            this.Invalidate();
        }

        //Méthode de Zoom Dynamique permet de zoomer l'image affichée
        private void Zoom(double dVal)
        {
            //Permet de savoir si l'on doit zoomer ou dézoomer
            if (dVal < 0)
            {
                //Permet de savoir à quel point on va dezoomer
                dVal = dVal / (1.0 + Math.Abs(dVal));
                //éviter la division par 0
                if (Math.Abs(m_BoiteCourante.Width) < EPSILON || Math.Abs(m_BoiteCourante.Height) < EPSILON)
                {
                    // Zoom-in branch: a negative value is damped to value / (1 + |value|), so it
                    // stays between -1 and 0, and the method stops when the box is already flat.
                    return;
                }
            }
            else
            {
                // Zoom-out branch: the whole-file box is converted to pixels at the current zoom,
                // and zooming stops once that box would be under 1 pixel wide or tall.
                SizeF sizeInClient = (new UserZoom(ClientRectangle, m_BoiteCourante, true)).UserToClient(new SizeF(m_BoiteInit.Width, m_BoiteInit.Height));
                if (sizeInClient.Width < 1 || sizeInClient.Height < 1)
                {
                    return;
                }
            }

            //Zoom divisé par 2
            dVal /= (2.0);
            // The value is halved before Inflate. For example, -0.3 becomes -0.3/1.3, about
            // -0.231, then about -0.115 of the width and height, which shrinks the box and
            // enlarges the drawing, while +0.3 becomes 0.15, which grows the box.
            m_BoiteCourante.Inflate((float)dVal * m_BoiteCourante.Width , (float)dVal * m_BoiteCourante.Height );
            
            this.Invalidate();
        }

        //Méthodes des évènements des souris dans cette vue
        ///Cette méthode un structe les coordonnées de la sourie sur l'écran
        private void PanelView_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button sets the drag anchor. Any button sets m_bOnDown, which MouseUp
            // needs for the right-button hover pick.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                m_LastPosition.X = e.X;
                m_LastPosition.Y = e.Y;
                m_PositionCourante = m_LastPosition;
            }

            // Set for every button and cleared in MouseUp.
            m_bOnDown = true;
        }
        
        ///Lors du Mouvement de la souris (MVTDyn) on effectue le traitement zoom ou pan
        ///Modifie la position de la sourie pour l'afficher en permanence dans le StatutsBar
        private void PanelView_MouseMove(object sender, MouseEventArgs e)
        {
            // Every exception here is swallowed, so a pick or conversion error never breaks mouse
            // tracking.
            try
            {
                //Permet de récupérer les coordonnées de la sourie et de les exprimer dans le repère user
                UserZoom zoom = new UserZoom(ClientRectangle, m_BoiteCourante, true);
                // The pointer position in user coordinates feeds the status bar, with three
                // decimals, and the hover pick.
                PointF pos = zoom.ClientToUser(e.X, e.Y);

                //Changement des coordoonées souris
                Program.FormPrincipale.MajCoordonneesStatusBar(string.Format("{0:F3}", pos.X), string.Format("{0:F3}", pos.Y));

                // A left-button drag. Moves that stay within ECART_PIXEL of the anchor on both
                // axes are ignored, so a slightly shaky click is still treated as a click.
                if (m_bOnDown && (e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    Point Position = new Point(e.X, e.Y);
                    // Si on n'a pas bougé assez de pixels, on ne fait rien
                    // Ceci permet d'éviter de passer en mode "Drag" pour un simple click.
                    // Ce qui peut arriver trés souvent en fait, à cause de la petitesse de l'écran
                    if ((Math.Abs(m_LastPosition.X - Position.X) < ECART_PIXEL) && (Math.Abs(m_LastPosition.Y - Position.Y) < ECART_PIXEL))
                    {
                        return;
                    }

                    // From here on MouseUp treats the gesture as a drag, even if the mode below
                    // ends up doing nothing.
                    m_bOnMvtDyn = true;

                        
                    // Drag zoom reacts only to vertical motion of more than ECART_PIXEL since the
                    // last step.
                    if (m_MvtDynamique == MvtDynamique.Zoom)
                    {
                        if (Math.Abs(m_LastPosition.Y - e.Y) > ECART_PIXEL)
                        {
                            if (m_CursorZoom == null)
                            {
                                m_CursorZoom = ImageProvider.GetCursor("Resource_Files.Curseurs.Zoom.cur", Assembly.GetExecutingAssembly());
                            }
                            Cursor = m_CursorZoom;

                            // Moving up zooms in and moving down zooms out. A 20-pixel step gives
                            // Zoom(±0.1 * 20 / 5) = Zoom(±0.4).
                            if (m_LastPosition.Y > e.Y)
                            {
                                Zoom(-0.1 * Math.Abs(m_LastPosition.Y - e.Y) / 5.0);
                            }
                            else
                            {
                                Zoom(0.1 * Math.Abs(m_LastPosition.Y - e.Y) / 5.0);
                            }
                            // The anchor moves with each step, so the zoom follows the incremental
                            // motion rather than the total distance from the press.
                            m_LastPosition = Position;
                        }
                    }
                    else if (m_MvtDynamique == MvtDynamique.ZoomRectangle)
                    {
                        // The anchor stays fixed in this mode. Only the moving corner is updated,
                        // and the repaint draws the rectangle.
                        if(m_CursorZoomRect == null)
                        {
                            m_CursorZoomRect = ImageProvider.GetCursor("Resource_Files.Curseurs.ZoomRect.cur", Assembly.GetExecutingAssembly());
                        }
                        Cursor = m_CursorZoomRect;
                        
                        m_PositionCourante = Position;

                        this.Invalidate();
                    }
                    else
                    {
                        // Any other mode pans, once the move since the last step is more than
                        // ECART_PIXEL on either axis.
                        if (Math.Abs(m_LastPosition.X - e.X) > ECART_PIXEL || Math.Abs(m_LastPosition.Y - e.Y) > ECART_PIXEL)
                        {
                            if (m_CursorPan == null)
                            {
                                m_CursorPan = ImageProvider.GetCursor("Resource_Files.Curseurs.Pan.cur", Assembly.GetExecutingAssembly());
                            }
                            Cursor = m_CursorPan;

                            // Pan(last, current) moves the box by the pixel difference, and the
                            // anchor then advances to the current point.
                            Pan(m_LastPosition, Position);
                            m_LastPosition = Position;
                        }
                    }
				}
                else if (!m_bOnDown && m_bAutoriserSurvolPts)
                {
                    // Hover picking while no button is held. It is redone only after the pointer
                    // has moved more than ECART_PIXEL from the last sampled position, which limits
                    // how often picks run.
                    if (Math.Abs(m_LastPosition.X - e.X) > ECART_PIXEL || Math.Abs(m_LastPosition.Y - e.Y) > ECART_PIXEL)
                    {
                        m_LastPosition.X = e.X;
                        m_LastPosition.Y = e.Y;

                        // The click tolerance in pixels (ini General/ToleranceClic, default 8) is
                        // converted to user units at the current zoom. Only the width of the
                        // converted size is used.
                        decimal iTolerance = Program.IniParam.GetValue("General", "ToleranceClic", 8);
                        SizeF tol = zoom.ClientToUser(new SizeF((float)(float)iTolerance, 10));

                        // Also updates m_vectSurvol and the marker shape as side effects.
                        ElementRef eltPick = GetD2ElementEtPointDuPick(new Vect2D(pos), tol.Width);

                        // The panel is repainted only when a different curve, or none, is now
                        // under the pointer.
                        if (m_EltOnSurvol != eltPick)
                        {
                            m_EltOnSurvol = eltPick;
                            Invalidate();
                        }
                    }
                }
            }
            catch (Exception)
            { }
		}
        
        ///permet de sélectionner les élements (sous-elements) présent sur le fichier
        //Permet aussi de savoir que l'ont n'est plus en mode Drag
        ///idem que pour la méthdoe MouseMove pour MouseUp on récupère les coordonnées
        ///puis on sélectionne les éléments (sous-elements) présent sur le fichier
        private void PanelView_MouseUp(object sender, MouseEventArgs e)
        {
            // Every exception is swallowed, and the drag state is reset after the try in every
            // case.
            try
            {
                // Ignores a release whose press was not seen by this panel.
                if (m_bOnDown)
                {
                    if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                    {
                        if (m_bOnMvtDyn)
                        {
                            // A completed drag other than a zoom rectangle needs nothing more,
                            // because pan and drag zoom already applied their changes during the
                            // moves.
                            if (m_MvtDynamique == MvtDynamique.ZoomRectangle)
                            {
                                // Height holds the horizontal span and Width the vertical span.
                                // They are passed to SizeF in that order, so the SizeF's width is
                                // the horizontal span.
                                int Height = Math.Abs(m_LastPosition.X - e.X);
                                int Width = Math.Abs(m_LastPosition.Y - e.Y);

                                // The zoom applies only if either span is more than 5 pixels. Each
                                // span is then raised to at least 10, so a 7 by 3 drag zooms to a
                                // 10 by 10 pixel area.
                                if (Height > 5 || Width > 5)
                                {
                                    if (Height < 10)
                                    {
                                        Height = 10;
                                    }
                                    if (Width < 10)
                                    {
                                        Width = 10;
                                    }

                                    UserZoom zoom = new UserZoom(ClientRectangle, m_BoiteCourante, true);

                                    // The corner is the smaller of the anchor and the last tracked
                                    // corner, minus one pixel, matching the rectangle drawn in
                                    // OnPaint.
                                    PointF P1 = zoom.ClientToUser(Math.Min(m_LastPosition.X, m_PositionCourante.X - 1), Math.Min(m_LastPosition.Y, m_PositionCourante.Y - 1));
                                    SizeF Size = zoom.ClientToUser(new SizeF(Height, Width));

                                    // The selected pixel area becomes the new view box, converted
                                    // to user coordinates.
                                    m_BoiteCourante = new UserRectF(P1.X, P1.Y, Size.Width, Size.Height);

                                    this.Invalidate();
                                }
                            }
                        }
                        else
                        {
                            //Supression si keycontrol ou keyshift sont pas cliqués
                            if (!Program.FormPrincipale.EstModeMultiSelection(this))
                            {
                                // Without the main form's multi-selection mode, a click first
                                // clears the current selection.
                                DeselectionerTout();
                            }

                            // Stores the click point. ModifierLeDraft reads it later to tell the
                            // main form where the selection was made.
                            m_LastPosition.X = e.X;
                            m_LastPosition.Y = e.Y;

                            UserZoom zoom = new UserZoom(ClientRectangle, m_BoiteCourante, true);
                            PointF P = zoom.ClientToUser(m_LastPosition);

                            //Cas ou la touche Ctrl est pressée on va forcer point sélectionné même si pas de calque
                            if ((Control.ModifierKeys & Keys.Control) == Keys.Control) //Control
                            {
                                // Ctrl-click selects the point itself, even when no element is
                                // under it, and then rebuilds the highlights if the main form
                                // accepted it.
                                if (Program.FormPrincipale.SelectionPoint(this, new Vect2D(P)))
                                {
                                    InitialiserLesSelectionnes();
                                }
                            }
                            else
                            {
                                // Same pixel-to-user tolerance as the hover pick.
                                decimal iTolerance = Program.IniParam.GetValue("General", "ToleranceClic", 8);
                                SizeF tol = zoom.ClientToUser(new SizeF((float)(float)iTolerance, 10));

                                List<ElementRef> lstEltsClick = GetD2ElementsPick(new Vect2D(P), tol.Width);

                                // Each hit element, and each of its parents, is offered to the
                                // main form. Accepted ones become menu items, and the number of
                                // items decides what happens next.
                                if (lstEltsClick != null && lstEltsClick.Count > 0)
                                {
                                    //Mort cratéer un menu pour le choix
                                    contextMenuSelection.Items.Clear();
                                    contextMenuSelection.AllowTransparency = true;
                                    // Menu opacity is (10 - ini General/Transparence) / 10,
                                    // limited to 0.1–1. The default 2 gives 0.8, 10 gives 0 and is
                                    // raised to 0.1, and -5 gives 1.5 and is lowered to 1.
                                    float iTransparence = ((float)(10 - Program.IniParam.GetValue("General", "Transparence", 2))) / 10;
                                    if (iTransparence < 0.1)
                                    {iTransparence = 0.1f;}
                                    else if(iTransparence>1)
                                    {
                                        iTransparence = 1;
                                    }
                                    contextMenuSelection.Opacity = iTransparence;
                                    
                                    // An exception for one element only skips that element and its
                                    // parents.
                                    for (int i = 0; i < lstEltsClick.Count; i++)
                                    {
                                        try
                                        {
											// The element's current selected state is passed
											// along, so the main form can judge a deselection as
											// well as a selection.
											if (Program.FormPrincipale.SelectionAutorisee(this, lstEltsClick[i], new Vect2D(P), EstSelectionne(lstEltsClick[i])))
											{
												AjouterAuMenu(lstEltsClick[i]);
											}

											if (m_File != null)
											{
												// Walks up the parent chain to the root.
												// AjouterAuMenu skips duplicates, so parents shared
												// by several hits are listed once.
												ElementRef parenti = m_File.GetElementParent(lstEltsClick[i]);
												while (parenti != null)
												{
													if (Program.FormPrincipale.SelectionAutorisee(this, parenti, new Vect2D(P), EstSelectionne(parenti)))
													{
														AjouterAuMenu(parenti);
													}
													parenti = m_File.GetElementParent(parenti);
												}
											}
                                        }
                                        catch (Exception )
                                        {
                                            
                                        }
                                    }

                                    // With several candidates the user chooses from the menu.
                                    // Hovering an item previews it, and the method returns early
                                    // with the same reset done at the end.
                                    if (contextMenuSelection.Items.Count > 1)
                                    {
                                        // Shown 10 pixels below and to the right of the click, so
                                        // the menu does not sit under the pointer.
                                        Point PP = new Point(e.X + 10, e.Y + 10);
                                        contextMenuSelection.Show(PointToScreen(PP));

                                        m_bOnDown    = false;
                                        m_bOnMvtDyn  = false;
                                        Cursor = Cursors.Default;
                                        
                                        return;
                                    }
                                    else if (contextMenuSelection.Items.Count == 1)
                                    {
                                        //On sait qu'il y a que un: soit on le prend, soit il fait partie de ceux cochés qu'il faut annuler
                                        ElementRef elt = contextMenuSelection.Items[0].Tag as ElementRef;
                                        // A single candidate is toggled straight away. It is added
                                        // when unselected, or removed when it was already
                                        // selected.
                                        if (elt != null && Program.FormPrincipale.SelectionAutorisee(this, elt, new Vect2D(P), EstSelectionne(elt)))
                                        {
                                            // false means a real selection change, not a menu
                                            // preview.
                                            ModifierLeDraft(elt, false);
                                        }
                                    }
                                    else
                                    {
                                        //Forcer le calque (et les entités sous-jacentes) sélectionnés si il n'yena aps...
                                        if (Program.FormPrincipale.ToujoursObtenirLeClick(this) && Program.FormPrincipale.SelectionPoint(this, new Vect2D(P)))
                                        {
                                            InitialiserLesSelectionnes();
                                        }
                                    }
                                }
                                else
                                {
                                    //Forcer le calque (et les entités sous-jacentes) sélectionnés si il n'yena aps...
                                    if (Program.FormPrincipale.ToujoursObtenirLeClick(this) && Program.FormPrincipale.SelectionPoint(this, new Vect2D(P)))
                                    {
                                        InitialiserLesSelectionnes();
                                    }
                                }
                            }
                        }
					}
                    else if( (e.Button & MouseButtons.Right) == MouseButtons.Right)
                    {
                        // A right click with a hovered curve selects the snapped marker point, not
                        // the raw click position.
                        if (m_EltOnSurvol != null && m_bAutoriserSurvolPts)
                        {
                            if (Program.FormPrincipale.SelectionPoint(this, m_vectSurvol))
                            {
                                InitialiserLesSelectionnes();
                            }
                        }
                    }
				}
            }
            catch (Exception)
            {}
            
            // Clearing these ends any drag, so the next move starts fresh and the next release is
            // not taken for a drag.
            m_bOnDown    = false;
            m_bOnMvtDyn  = false;
            Cursor = Cursors.Default;
		}
        
        /// <summary>
        /// Blanks the status-bar coordinates once the pointer leaves the view.
        /// </summary>
        private void PanelView_MouseLeave(object sender, System.EventArgs e)
        {
            //Changement des coordoonées souris
            Program.FormPrincipale.MajCoordonneesStatusBar("", "");
        }
      
        /// <summary>
        /// Adds a menu item tagged with the element, labelled with its text and its layer name in
        /// parentheses when one exists. It returns true both when an item is added and when the
        /// element is already listed.
        /// </summary>
        private bool AjouterAuMenu(ElementRef elt)
        {
            if (elt != null && m_File != null && contextMenuSelection != null)
            {
                // On vérifie que cet item n'a pas déjà été inséré.
                for (int i = 0; i < contextMenuSelection.Items.Count; i++)
                {
                    // Duplicate check by Equals on each existing item's tag.
                    if ((contextMenuSelection.Items[i].Tag as ElementRef).Equals(elt))
                    {
                        return true; // C'est le cas. On quitte
                    }
                }

                // Uses the real or generated layer name. An element with no layer gets "", and its
                // label then has no parentheses.
                string strLayerSsNom = GetAllwaysLayerName(GetElementLayer(elt));
                
                ToolStripItem item = null;
                if (strLayerSsNom != null && strLayerSsNom.Length > 0)
                {
                    item = contextMenuSelection.Items.Add(Program.GetTextElement(m_File, elt) + " (" + strLayerSsNom + ")");
                }
                else
                {
                    item = contextMenuSelection.Items.Add(Program.GetTextElement(m_File, elt));
                }

                if (item != null)
                {
                    item.Tag = elt;
                    // Hovering an item previews that element in the menu colour.
                    item.MouseMove += new MouseEventHandler(itemMenuSelection_MouseMove);
                    return true;
                }
            }
            return false;
        }
        
        //Intercepte les mouvements de molettes
        private void PanelView_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e) 
        {
            // Shift+wheel zooms around the pointer. The plain wheel first pans the pointer
            // position to the centre, zooms, then moves the cursor to the centre.
            Point mouseClientPos = new Point(e.X, e.Y);
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                UserZoom zoom = new UserZoom(ClientRectangle, m_BoiteCourante, true);
                
                // The user point under the cursor is remembered before zooming.
                PointF pt = zoom.ClientToUser(e.X, e.Y);
            
                if (e.Delta > 0)
                {
                    // Wheel forward zooms in and wheel back zooms out, by the same ±0.3 as the
                    // keyboard.
                    Zoom(-0.3);
                }
                else
                {
                    Zoom(0.3);
                }
                // After the zoom the same user point has moved on screen. Its new pixel position
                // is found, and the pan moves it back under the cursor.
                zoom = new UserZoom(ClientRectangle, m_BoiteCourante, true);
                Point pt1 = zoom.UserToClient(pt);

                Pan(pt1, mouseClientPos);
            }
            else
            {
                // Centre of the client area, in pixels.
                Point centerPointClient = new Point((int)(0.5 * ClientRectangle.Width), (int)(0.5 * ClientRectangle.Height));
                Pan(mouseClientPos, centerPointClient);

                if (e.Delta > 0)
                {
                    Zoom(-0.3);
                }
                else
                {
                    Zoom(0.3);
                }
                // The cursor is moved onto the point that has just been centred, so the user keeps
                // pointing at the same spot.
                Cursor.Position = PointToScreen(centerPointClient);
            }    
        }
        
        //Capte les touches du clavier
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) 
        {
            // The keys below pan or zoom, but the base call still runs afterwards, so these keys
            // are not marked as handled here.
            if (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
            {
                switch (keyData)
                {
                    // Numeric-pad plus and the main-keyboard plus zoom in, and the two minus keys
                    // zoom out.
                    case Keys.Add:
                    case Keys.Oemplus:
                        {
                            Zoom(-0.3);
                            break;
                        }
                    case Keys.OemMinus:
                    case Keys.Subtract:
                        {
                            Zoom(0.3);
                            break;
                        }
                    // Home returns to the whole-file view.
                    case Keys.Home:
                        {
                            ZoomTout();
                            break;
                        }
                    case Keys.Up:
                        {
                            // Arrow keys pan by the user length of 5 pixels, with the signs chosen
                            // per direction through Pan's (p1 - p2) difference.
                            Pan(new Point(0, 5), new Point(0, 0));
                            break;
                        }
                    case Keys.Down:
                        {
                            Pan(new Point(0, -5), new Point(0, 0));
                            break;
                        }
                    case Keys.Right:
                        {
                            Pan(new Point(-5, 0), new Point(0, 0));
                            break;
                        }
                    case Keys.Left:
                        {
                            Pan(new Point(5, 0), new Point(0, 0));
                            break;
                        }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

		/// <summary>
		/// Tests in pixels whether a click falls in a square of side 2 × tolerance centred on the
		/// reference point. With the default 8, that is a 16 by 16 box, and Rectangle.Contains
		/// excludes its right and bottom edges.
		/// </summary>
		public bool IsOnClickOf(Vect2D clic, Vect2D pref)
		{
			// The tolerance is read from ini General/ToleranceClic, with ECART_PIXEL as the
			// default.
			int i = Program.IniParam.GetValue("General", "ToleranceClic", ECART_PIXEL);
			UserZoom zoom = new UserZoom(ClientRectangle, m_BoiteCourante, true);

			Point ptClic = zoom.UserToClient((float)clic.X, (float)clic.Y);
			Point ptRefc = zoom.UserToClient((float)pref.X, (float)pref.Y);

			Rectangle r = new Rectangle(ptRefc.X - i, ptRefc.Y - i, 2 * i, 2 * i);

			return r.Contains(ptClic);
		}

		/// <summary>
		/// Same pixel tolerance, converted to user units, passed as the distance limit to the
		/// segment test.
		/// </summary>
		public bool IsOnClickOf(Vect2D clic, Vect2D ref1, Vect2D ref2)
		{
			int i = Program.IniParam.GetValue("General", "ToleranceClic", ECART_PIXEL);
			double d = ConvertClientToUser(i);

			return Geom2D.IsPointOnSegment(clic, ref1, ref2, d);
		}

        /// <summary>
        /// Compares two user-space values with the click tolerance converted to user units, so the
        /// accepted gap shrinks as the user zooms in.
        /// </summary>
        public bool IsSame(double d1, double d2)
        {
			int i = Program.IniParam.GetValue("General", "ToleranceClic", ECART_PIXEL);
			double d = ConvertClientToUser(i);

            return Math.Abs(d2 - d1) < d;
        }
        
		/// <summary>
		/// Returns the layer's own name, else the name generated at load time, else "". A negative
		/// index returns "".
		/// </summary>
		public string GetAllwaysLayerName(int iLayer)
		{
			if (iLayer > -1)
			{
				string strName = GetLayerName(iLayer);
				if (strName != null && strName.Length > 0)
				{
					return strName;
				}
				else if (m_hashLayerSsNom != null)
				{
					// Linear scan of the hashtable. It finds a generated name only for layers that
					// were non-empty and unnamed at load.
					foreach (DictionaryEntry de in m_hashLayerSsNom)
					{
						if ((int)de.Key == iLayer)
						{
							return de.Value as string;
						}
					}
				}
			}
			return "";
		}

		//Caclul
		///Main mise à jour des fonctions des couches

		///cette fonction permet d'afficher la coucherl'aide de son numero
		public void ShowLayer(int iLayer)
		{
			//Protection
			if (m_File != null && iLayer > -1)
			{
				m_File.ShowLayer(iLayer);
			}
		}

		///cette fonction permet de cacherle calque à l'aide de son numero
		public void HideLayer(int iLayer)
		{
			//Protection
			if (m_File != null && iLayer > -1)
			{
				m_File.HideLayer(iLayer);
			}
		}

		/// Verifie si la couche donnée (en paramettre) est bien visible
		public bool IsLayerVisible(int iLayer)
		{
			//Protection
			if (m_File != null && iLayer > -1)
			{
				return m_File.IsLayerVisible(iLayer);
			}
			return false;
		}

		///Methode qui permet de générée un effet de fondu lors de deplacement.
		public void BlendLayer(int iLayer)
		{
			if (m_File != null && iLayer > -1)
			{
				m_File.BlendLayer(iLayer);
			}
		}

		/// Cette fonction permet de vericfier si le calque possede un etat fondu
		public bool IsLayerBlended(int iLayer)
		{
			//Protection
			if (m_File != null && iLayer > -1)
			{
				return m_File.IsLayerBlended(iLayer);
			}
			return false;
		}

		///Cette fonction permet de recupérer le nom du calque a affiche l'aine du numero.
		public string GetLayerName(int iLayer)
		{
			// Never returns null: a missing file, a negative index or a null name all give "".
			if (m_File != null && iLayer > -1)
			{
				string strName = m_File.GetLayerName(iLayer);
				if (strName != null) return strName;
			}
			return "";
		}

		/// <summary>
		/// Returns the element's layer. An element without a layer (-1) whose parent is a polygon
		/// gets the polygon's layer, which matches the load step that left such children out of
		/// layer 0.
		/// </summary>
		public int GetElementLayer(ElementRef elt)
		{
			if (m_File != null && elt != null)
			{
				int iCalque = m_File.GetElementLayer(elt);
				// Only the direct parent is checked, and only when it is a polygon. In every other
				// case -1 is returned unchanged.
				if (iCalque == -1)
				{
					ElementRef parentRef = m_File.GetElementParent(elt);
					if (parentRef != null && m_File.GetElementType(parentRef) == D2ElementType.Polygon)
					{
						return m_File.GetElementLayer(parentRef);
					}
				}
				return iCalque;
			}
			return -1;
		}

		///Cette fonction permet de changer la couleur du calque
		public void ChangeCouleurElementsLayer(int iLayer, Color clr)
		{
			// Unlike the other layer methods, -1 is accepted here, so the same element set read at
			// load time can be recoloured.
			if ((this.m_File != null) && (iLayer > -2))
			{
				List<ElementRef> list = this.m_File.GetLayerElements(iLayer);
				foreach (ElementRef ref1 in list)
				{
					this.m_File.SetElementColor(ref1, clr);
				}
			}

		}

		///permet de recupérer la sélection des élements en fonction des coordonnées qui sont dans d2defile
		public List<ElementRef> GetD2ElementsPick(Vect2D point, double dTolerance)
		{
            // Returns the elements with valid labels picked within dTolerance user units of the
            // point, sorted by ElementRef's own ordering. It returns an empty list, never null.
            List<ElementRef> lstEltsPicked = new List<ElementRef>();

			if (m_File != null)
			{
				List<ElementRef> list = m_File.Pick(point, dTolerance);
				if (list != null && list.Count > 0)
				{
					for (int i = 0; i < list.Count; i++)
					{
						if (m_File.IsValidLabel(list[i].Label))
						{
							// When a polygon has just been split into lines, the pick restarts so
							// those new lines can be hit as well. The restart ends because that
							// polygon is then recorded in m_lstLinesPolygones and is not split
							// again.
							if (DecomposerPolygone(list[i]) == true)
							{
								list = null;
								return GetD2ElementsPick(point, dTolerance);
							}
							lstEltsPicked.Add(list[i]);
						}
					}
				}
			}

            // On sort la liste des éléments trouvés en ordre de zIndex descendants
            // comme ça le 1er element de la liste sera le + grand d'apres son index spatial
			if(lstEltsPicked.Count> 0)
			{
                lstEltsPicked.Sort();
            }

            return lstEltsPicked;
		}

        /// <summary>
        /// Finds the curve nearest the pointer and snaps the marker to an intersection with another
        /// picked curve, or to the start, middle or end of the curve. It sets m_vectSurvol and
        /// m_enumTypeDessinPoint as side effects, and returns null when no curve qualifies.
        /// </summary>
        public ElementRef GetD2ElementEtPointDuPick(Vect2D point, double dTolerance)
        {
            // Resets the shape first, so a miss leaves the square as the default.
            m_enumTypeDessinPoint = TypeDessinPoint.CARRE;
            if (m_File != null)
            {
                List<ElementRef> lstEltsPicked = new List<ElementRef>();

                List<ElementRef> list = m_File.Pick(point, dTolerance);
                if (list != null && list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (m_File.IsValidLabel(list[i].Label))
                        {
                            // Same split-and-restart rule as GetD2ElementsPick.
                            if (DecomposerPolygone(list[i]) == true)
                            {
                                list = null;
                                return GetD2ElementEtPointDuPick(point, dTolerance);
                            }
                            lstEltsPicked.Add(list[i]);
                        }
                    }
                }

                //On ne prend que les courbes, on enlève les surfaces
                int i1 = 0;
                // Removes every element whose parameters are not a curve. The index advances only
                // when nothing was removed, so no element is skipped.
                while (i1 < lstEltsPicked.Count)
                {
                    D2CurveStruct curve = m_File.GetElementParams(lstEltsPicked[i1]) as D2CurveStruct;
                    if (curve == null)
                    {
                        lstEltsPicked.RemoveAt(i1);
                        continue;
                    }
                    else
                    {
                        i1 += 1;
                    }
                }

                // On sort la liste des éléments trouvés en ordre de zIndex descendants
                // comme ça le 1er element de la liste sera le + grand d'apres son index spatial
                if (lstEltsPicked.Count > 0)
                {
                    ElementRef eltRef = null;

                    // Sorted the same way as GetD2ElementsPick, so ties in the distance test below
                    // go to the first element in that order.
                    lstEltsPicked.Sort();
                    //Maintenant que l'on a l'élément au dessus on calcul le point mais en calculant les intersections en premier
                    {
                        // For each curve, the parameter of the pointer on it is compared with
                        // candidate snap parameters, and the nearest candidate wins.
                        for (int iElt1 = 0; iElt1 < lstEltsPicked.Count; iElt1++)
                        {
                            // -2 is the "no candidate yet" value, which the < -1 tests below
                            // detect.
                            double dParam = -2;
                            TypeDessinPoint type = TypeDessinPoint.CARRE;

                            D2CurveStruct curve1 = (D2CurveStruct)(m_File.GetElementParams(lstEltsPicked[iElt1]));
                            // Parameter of the pointer's projection on this curve, the reference
                            // for every distance comparison.
                            double dParam1 = curve1.ParameterPoint(point);

                            // On commence par tester les intersections
                            for (int iElt = iElt1 + 1; iElt < lstEltsPicked.Count; iElt++)
                            {
                                D2CurveStruct curve = ((D2CurveStruct)(m_File.GetElementParams(lstEltsPicked[iElt])));
                                
                                List<double> p1LstInt = new List<double>();
                                List<double> p2LstInt = new List<double>();
                                List<Vect2D> PtLstInt = new List<Vect2D>();
                                // Intersections are tested only against curves later in the list,
                                // and counted only when the call returns true and both parameter
                                // lists are non-empty and of equal length.
                                if (D2Engine.D2CurveStruct.Intersections(curve1, curve, p1LstInt, p2LstInt, PtLstInt) == true && p1LstInt.Count > 0 && p1LstInt.Count == p2LstInt.Count)
                                {
                                    foreach (double dPar in p1LstInt)
                                    {
                                        // Keeps the intersection parameter on this curve closest
                                        // to the pointer's parameter, marked with a cross.
                                        if (dParam < -1 || (Math.Abs(dParam1 - dPar) < Math.Abs(dParam1 - dParam)))
                                        {
                                            dParam = dPar;
                                            type = TypeDessinPoint.CROIX;
                                        }
                                    }
                                }
                            }   

                            // For example, a pointer at 0.6 gives the middle candidate 0.5, at
                            // distance 0.1. An intersection at 0.55, at distance 0.05, is kept as
                            // a cross, while one at 0.8, at distance 0.2, is replaced by the
                            // midpoint with a triangle.
                            double dParamExt;
                            // The 0.25 and 0.75 thresholds split the parameter into start, middle
                            // and end zones, with candidates 0, 0.5 and 1 respectively.
                            if (dParam1 < 0.25)
                            {
                                dParamExt = 0;
                            }
                            else if(dParam1 > 0.75)
                            {
                                dParamExt = 1;
                            }
                            else
                            {
                                dParamExt = 0.5;
                            }
                            //Maintenant on test le min entre les points extrémité et le point d'intersection
                            if (dParam < -1 || (Math.Abs(dParam1 - dParamExt) < Math.Abs(dParam1 - dParam)))
                            { 
                                dParam = dParamExt;
                                if (dParam1 < 0.25)
                                {
                                    type = TypeDessinPoint.CARRE;
                                }
                                else if(dParam1 > 0.75)
                                {
                                    type = TypeDessinPoint.CARRE;
                                }
                                else
                                {
                                    type = TypeDessinPoint.TRIANGLE;
                                }
                            }
                            
                            // Turns the winning parameter into a point on the curve.
                            Vect2D pSurvol = m_File.ParameterPointElement(lstEltsPicked[iElt1], dParam);
                            // Across curves, the one whose snapped point lies closest to the
                            // pointer wins. The first curve is taken unconditionally because
                            // eltRef starts null.
                            if (eltRef == null || m_vectSurvol.Distance(point) > pSurvol.Distance(point))
                            {
                                eltRef = lstEltsPicked[iElt1];
                                m_vectSurvol = pSurvol;
                                m_enumTypeDessinPoint = type;
                            }
                        }
                    }

                    return eltRef;
                }
            }

            return null;
        }

        ///Cette fonction permet de savoir si l'élement est bien sélectionné
        public bool EstSelectionne(ElementRef elt)
        {
			if (elt != null)
			{
				// The local selection is checked first. Otherwise the main form decides, so
				// elements it selected itself also count as selected.
				if (m_lstEltsActifs.IndexOf(elt) > -1)
				{
					return true;
				}
                return Program.FormPrincipale.EstSelectionne(this, elt);
			}
			return false;
		}

		/// Cette fonction permet d'initialisé toutes les sélections à vide (null)
		public void DeselectionerTout()
		{
			// Clears the local list and tells the main form with a null element, then drops the
			// menu preview and rebuilds the now-empty highlights.
			if (m_lstEltsActifs.Count > 0)
			{
				m_lstEltsActifs.RemoveRange(0, m_lstEltsActifs.Count);
			}
			Program.FormPrincipale.SelectionAChangee(this, null, false, null);
			m_eltSelectMenu = null;


			InitialiserLesSelectionnes();
			Invalidate();
		}

        /// <summary>
        /// Clears the selection, then selects every label that has element parameters, notifying
        /// the main form once per element. The main form's return value is not checked here.
        /// </summary>
        public void SelectionerTout()
        {
            //Déselectionner au cas où a voisir ce que je fais plus bas
		    DeselectionerTout();
            
            foreach (int label in m_File.Labels)
            {
                ElementRef eltRef = new ElementRef(label);
                // Labels without parameters are skipped.
                if (m_File.GetElementParams(eltRef) != null)
                {
                    m_lstEltsActifs.Add(eltRef);
                    Program.FormPrincipale.SelectionAChangee(this, eltRef, true, null);
                }
            }

  		    m_eltSelectMenu = null;
		    InitialiserLesSelectionnes();
            Invalidate();
        }
		
        ///Cette fonction permet de retirer un élément sélectionné et de vider tous les sous- elements
        private bool RetirerUnElement(ElementRef elt)
        {
            // Removes an element from the highlights and returns whether anything changed. The
            // menu preview is dropped without asking the main form, while a real selection is
            // removed only if the main form accepts the change.
            try
            {
                // Does nothing while the display or the draft is missing.
                if (elt != null && m_Display != null && m_Draft != null)
                {
                    // Etes vous le suite passé par la ? (Idem dans ajouter un element)
                    if (m_eltSelectMenu == elt)
                    {
                        // The draft is cleared before being rebuilt without the preview.
                        m_Draft.Clear();
                        m_eltSelectMenu = null;
                        InitialiserLesSelectionnes();
                        return true;
                    }
                    if (EstSelectionne(elt) == true)
                    {
                        // When the main form refuses, the element stays selected and false is
                        // returned.
                        if (Program.FormPrincipale.SelectionAChangee(this, elt, false, null) == true)
                        {
                            m_lstEltsActifs.Remove(elt);
                            InitialiserLesSelectionnes();
                            return true;
                        }
                    }
                }
            }
            catch (Exception)
            {}
            return false;
        }
        
        ///Cette fonction permet d'initialiser les recalculer les sélections
        public void InitialiserLesSelectionnes()
        {
            // Rebuilds the draft from scratch: first the structures supplied by the main form,
            // then each selected element in the selection colour, then the menu preview in the
            // menu colour, added last so it is drawn on top.
            if (m_Display != null && m_File != null && m_Draft != null)
            {
                m_Draft.Clear();

                List<D2ElementStruct> listeElementRefAInserer = new List<D2ElementStruct>();
                // The main form fills this list with extra structures to show, which are added as
                // they are.
                Program.FormPrincipale.ElementsAjoutes(this, ref listeElementRefAInserer);
                foreach (D2ElementStruct elt in listeElementRefAInserer)
                {
                    try
                    {
                        m_Draft.AddElement(elt);
                    }
                    catch (Exception)
                    {}
                }
                // Each structure is restyled with its own pen width before being added. A failure
                // affects only that element.
                foreach (ElementRef elt in m_lstEltsActifs)
                {
                    D2ElementStruct s = (D2ElementStruct)m_File.GetElementParams(elt);
                    if (s != null)
                    {
                        try
                        {
                            MAJAttributStructEltSelect(s, false, DonnerEpaisseur(s));
                            m_Draft.AddElement(s);
                        }
                        catch (Exception)
                        { }
                    }
                }
                // The preview is added after the selection, so when an element is both, its menu
                // colour covers the selection colour.
                if (m_eltSelectMenu != null)
                {
                    D2ElementStruct s = (D2ElementStruct)m_File.GetElementParams(m_eltSelectMenu);
                    if (s != null)
                    {
                        try
                        {
                            MAJAttributStructEltSelect(s, true, DonnerEpaisseur(s));
                            m_Draft.AddElement(s);
                        }
                        catch (Exception)
                        {}
                    }
                }

                Invalidate();
            }
        }
		
        ///Cette fonction permet de donner de l'épaisseur à un élément D2 (il faut être sur une courbe sinon -1)
        private double DonnerEpaisseur(D2ElementStruct elt)
        {
            // Returns the pen width of a curve or text, or for a set the width of its first direct
            // curve child, falling back to its first element. Any other type, or an empty set,
            // gives -1.
            switch (elt.Type)
            {
                case D2ElementType.Line:
                case D2ElementType.Circle:
                case D2ElementType.Ellipse:
                case D2ElementType.Polygon:
                case D2ElementType.BSpline:
                case D2ElementType.CompCurve:
                case D2ElementType.Nurbs:
                    {
                        return ((D2CurveStruct)elt).PenWidth;
                    }
                case D2ElementType.Set:
                    {
                        D2SetStruct set = (D2SetStruct)elt;
                        // For a set holding a text and then a line, for example, the line's width
                        // is returned, because curves are looked for before the first element.
                        foreach (D2ElementStruct ss_elt in set.Elements)
                        {
                            if (ss_elt is D2CurveStruct)
                            {
                                return ((D2CurveStruct)ss_elt).PenWidth;   
                            }
                        }
                        // No direct curve child: the first element is used, which recurses through
                        // nested sets.
                        if (set.Elements.Count > 0)
                        {
                            return DonnerEpaisseur(set.Elements[0]);
                        }
                        break;
                    }
                case D2ElementType.Text:
                    {
                        return ((D2TextStruct)elt).PenWidth;
                    }
            }
            return -1;
        }

        ///Cette fonction permet de mettre à jour la structure élément de la sélection
        public void MAJAttributStructEltSelect(D2ElementStruct s, bool bSelection)
        {
            // Uses -1 as the width, which MAJAttributStructElt writes into curves and texts.
            MAJAttributStructEltSelect(s, bSelection, -1);
        }
       
        ///Cette fonction permet de mettre à jour la structure élément de la sélection au niveau de l'épaisseure on augmente le trait
        public void MAJAttributStructEltSelect(D2ElementStruct s, bool bSelection, double dEpaisseur)
        {
            if (s != null)
            {
				Color clrPenSelect;

				// Preview highlights use ini Couleur/SelectionMenu (default chartreuse). Selection
				// highlights use Couleur/Selection (default red), the same colour as the hover
				// marker and the zoom rectangle.
				if (bSelection == true)
                {
					clrPenSelect = Color.FromArgb(Program.IniParam.GetValue("Couleur", "SelectionMenu", Color.Chartreuse.ToArgb()));
                }
				else
                {
					clrPenSelect = Color.FromArgb(Program.IniParam.GetValue("Couleur", "Selection", Color.Red.ToArgb()));
                }

                // Selection highlights always pass bPlusGros as true, so they are thickened
                // whenever the ini allows it.
                MAJAttributStructElt(s, clrPenSelect, true, dEpaisseur);
            }
        }
        
        ///Cette fonction permet de mettre à jour la structure élément couleur de la structure élément classique
        public void MAJAttributStructElt(D2ElementStruct s, Color clr, bool bPlusGros)
        {
            // Passes -1 as the width.
            MAJAttributStructElt(s, clr, bPlusGros, -1);
        }
        
        ///Cette fonction permet de mettre à jour la structure élément couleur de la structure élément classique
        public void MAJAttributStructElt(D2ElementStruct s, Color clr, bool bPlusGros, double dEpaisseur)
        {
            if (s != null)
            {
                // Images keep their appearance.
                if (s.Type == D2ElementType.Image)
                {
                    return;
                }
                // Both pen and fill take the colour, so filled shapes are highlighted completely.
                BaseElementStruct.SetPenColor(s, clr);
                BaseElementStruct.SetFillColor(s, clr);

				switch (s.Type)
				{
					case D2ElementType.CompCurve:
					case D2ElementType.Nurbs:
					case D2ElementType.Polygon:
					case D2ElementType.BSpline:
					case D2ElementType.Circle:
					case D2ElementType.Ellipse:
					case D2ElementType.Line:
						{
							D2CurveStruct curveStruct = (D2CurveStruct)s;
							// The width is replaced by dEpaisseur, including -1 from the overloads
							// without a width, and may then be raised by IncreaseWidth when the
							// ini General/TraitEpais flag (default true) is set.
							curveStruct.PenWidth = dEpaisseur;
							if (bPlusGros && Program.IniParam.GetValue("General", "TraitEpais", true))
							{
								curveStruct.IncreaseWidth();
							}
						}
						break;

					case D2ElementType.Set:
						{
							// Only direct curve children of a set are restyled. Texts and nested
							// sets inside it are left as they are.
							foreach (D2ElementStruct  ss_elt in ((D2SetStruct)s).Elements)
							{
								if (ss_elt is D2CurveStruct)
								{
									MAJAttributStructElt(ss_elt, clr, bPlusGros, dEpaisseur);
								}
							}
						}
						break;

					case D2ElementType.Text:
						{
							D2TextStruct textStruct = (D2TextStruct)s;
							textStruct.PenWidth = dEpaisseur;
							if (bPlusGros && Program.IniParam.GetValue("General", "TraitEpais", true))
							{
								textStruct.IncreaseWidth();
							}
						}
						break;
                }
            }
        }
		
        ///Cette fonction permet de modifier le D2FILE avec La sélection
        private void ModifierLeDraft(ElementRef elt, bool bEltSelectMenu)
		{
			// Errors go to Program.GererException instead of being swallowed.
			try
			{
				// Elements without parameters in the file are ignored.
				if (elt != null && m_File != null && m_File.GetElementParams(elt) != null)
				{
					// Preview mode replaces the previous preview with this element. Otherwise the
					// element is toggled: removed if selected, added if the main form accepts it.
					if (bEltSelectMenu)
					{
						if (m_eltSelectMenu != null)
						{
							// The old preview is removed first, so only one preview exists at a
							// time.
							RetirerUnElement(m_eltSelectMenu);
						}

						m_eltSelectMenu = elt;
						InitialiserLesSelectionnes();
					}
					else
					{
						if (EstSelectionne(elt))
						{
							if (RetirerUnElement(elt))
							{
								this.Invalidate();
							}
						}
						else
						{
							// The main form receives the last click position in user coordinates
							// as the selection point.
							UserZoom zoom = new UserZoom(ClientRectangle, m_BoiteCourante, true);
							PointF pt = zoom.ClientToUser((PointF)m_LastPosition);
							if (Program.FormPrincipale.SelectionAChangee(this, elt, true, new Vect2D(pt)))
							{
								m_lstEltsActifs.Add(elt);
								InitialiserLesSelectionnes();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Program.GererException(ex);
			}
		}

		///Main mise à jour menu
        /// Ce menu gère le menu contestuel
        private void contextMenuSelection_MouseLeave(object sender, System.EventArgs e)
        {
            // When the pointer leaves the menu, the preview is dropped. If the menu is no longer
            // visible at that moment, the last previewed element is toggled as a real selection.
            // While the menu is still open, leaving only clears the preview.
            if (m_eltSelectMenu != null)
            {
                ElementRef elt = m_eltSelectMenu;
                RetirerUnElement(m_eltSelectMenu);
                m_eltSelectMenu = null;
                // Checked after the preview field has been cleared, so ModifierLeDraft takes the
                // normal toggle path.
                if (!contextMenuSelection.Visible)
                {
                    ModifierLeDraft(elt, false);

                }
                Invalidate();
            }
        }

        /// Ce menu permet de gérer les Item du menu contestuel
        private void itemMenuSelection_MouseMove(object sender, MouseEventArgs e)
        {
            // Moving over an item previews its element. Moving over a sender that has no element
            // clears the preview.
            ToolStripItem item = sender as ToolStripItem;
            if (item != null)
            {
                ElementRef elt = item.Tag as ElementRef;
                //Si on passe deux fois rien faire
                if (elt == m_eltSelectMenu)
                    return;

                // Repeated moves over the same item are ignored by the check above, so the draft
                // is not rebuilt on every pixel.
                if (elt != null)
                {
                    ModifierLeDraft(elt, true);
                    Invalidate();
                }
                else if (m_eltSelectMenu != null)
                {
                    RetirerUnElement(m_eltSelectMenu);
                    m_eltSelectMenu = null;
                    Invalidate();
                }
            }
            else if (m_eltSelectMenu != null)
            {
                RetirerUnElement(m_eltSelectMenu);
                m_eltSelectMenu = null;
                Invalidate();
            }
        }

        ///Cette fonction permet de décomposer un polygone (et de le remplacer) pour la suite (polyligne ... éventuellement un ajout pour arc ...)
        private bool DecomposerPolygone(ElementRef eltRef)
        {
            // Only in the main form's polygon-decomposition mode, this replaces nothing and only
            // adds: each edge of a polygon becomes a line element on the polygon's layer. It
            // returns true only when new lines were added.
            if (eltRef != null)
            {
                if (Program.FormPrincipale.EstModeDecompositionPolygones(this))
                {
                    D2ElementStruct eltStruct = m_File.GetElementParams(eltRef);
                    if (eltStruct is D2PolygonStruct)
                    {
                        D2PolygonStruct polySratuct = (D2PolygonStruct)eltStruct;
                        // A polygon without points yields no lines.
                        if(polySratuct.Points.Count == 0)
                        {
                            return false;
                        }
                        if (m_lstLinesPolygones != null)
                        {
                            // A polygon already split is not split again, which also ends the pick
                            // restarts.
                            foreach (LinesPoly eltLines in m_lstLinesPolygones)
                            {
                                if (eltLines.eltPoly.Equals(eltRef))
                                {
                                    return false;
                                }
                            }
                        }
                        if (m_lstLinesPolygones == null)
                        {
                            m_lstLinesPolygones = new List<LinesPoly>();
                        }
                        LinesPoly lp = new LinesPoly();
                        lp.eltPoly = eltRef;
                        lp.lstLabelLines = new System.Collections.Generic.List<int>();

                        // The lines take the polygon's layer, which may come from its parent
                        // through GetElementLayer.
                        int iLayer = GetElementLayer(eltRef);
                        Vect2D ptDebut = polySratuct.Points[0];
                        // One line per pair of consecutive points, so a 4-point polygon gives 3
                        // lines. No segment joins the last point back to the first.
                        for (int i = 1; i < polySratuct.Points.Count; i++)
                        {
                            D2LineStruct lineStruct = new D2LineStruct();
                            BaseElementStruct.SetPenColor(lineStruct, polySratuct.PenColor);
                            lineStruct.PenStyle = polySratuct.PenStyle;
                            lineStruct.PenWidth = polySratuct.PenWidth;
                            lineStruct.Begin = ptDebut;
                            lineStruct.End = polySratuct.Points[i];
                            // The label returned for each new line is kept so
                            // RetirerLinesPolygones can delete it.
                            lp.lstLabelLines.Add(m_File.AddElement(lineStruct, iLayer));
                            ptDebut = polySratuct.Points[i];
                        }
                        m_lstLinesPolygones.Add(lp);
                        return true;
                    }
                }
            }
            return false;
        }
        
        ///retirer la décomposition des lignes d'un polygone pour ne plus les afficher .
        public bool RetirerLinesPolygones()
        {
            // Deletes every line added by DecomposerPolygone and forgets all splits, so the
            // polygons can be split again. It returns false when nothing was ever split or no file
            // is loaded.
            if (m_File != null && m_lstLinesPolygones != null)
            {
                foreach (LinesPoly lp in m_lstLinesPolygones)
                {
                    if (lp.lstLabelLines != null)
                    {
                        foreach (int iLabel in lp.lstLabelLines)
                        {
                            // Only non-negative labels are removed.
                            if (iLabel > -1)
                            {
                                m_File.RemoveLabel(iLabel);
                            }
                        }
                        lp.lstLabelLines = null;
                    }
                }
                m_lstLinesPolygones = null;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Releases the designer container, including the context menu. The display, draft and file
        /// are released by DetruireVue, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the context menu and wires the mouse and resize handlers. The constructors call
        /// it first, before anything else uses those members.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuSelection = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // contextMenuSelection
            // 
            this.contextMenuSelection.Name = "contextMenuSelection";
            this.contextMenuSelection.Size = new System.Drawing.Size(61, 4);
            this.contextMenuSelection.MouseLeave += new System.EventHandler(this.contextMenuSelection_MouseLeave);
            // 
            // PanelView
            // 
            this.MouseLeave += new System.EventHandler(this.PanelView_MouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelView_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PanelView_MouseMove);
            this.Resize += new System.EventHandler(this.PanelView_Resize);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PanelView_MouseUp);
            this.ResumeLayout(false);
        }
		
        //Classe Privée LinesPoly permetant la gestion des Polygones
        private class LinesPoly
        {
            /// <summary>
            /// The polygon that was split.
            /// </summary>
            public ElementRef eltPoly;
            /// <summary>
            /// Labels of the lines created from it.
            /// </summary>
            public List<int> lstLabelLines;
        }
        
        /// <summary>
        /// Hover marker shapes: CARRE is the square for curve ends and the default, TRIANGLE marks
        /// a midpoint and CROIX an intersection.
        /// </summary>
        public enum TypeDessinPoint
        {
            CARRE,TRIANGLE,CROIX
        }
        
    }
}
