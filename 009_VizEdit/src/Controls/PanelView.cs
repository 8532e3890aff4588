/*
 * Hosts one native visualisation view inside a WinForms control and passes painting, sizing,
 * keyboard, mouse and wheel input to it through the shared bridge VizEditForm.PontVizEdit. The
 * view is created once the window handle exists, and its reference is kept in RefVue; every
 * handler does nothing while that reference is zero. Each input call to the bridge returns whether
 * the graphic changed. When it did, the control invalidates itself and shows the bridge's text for
 * the current edit in the main form's status bar. InitializeView should run before the handle is
 * created, so that the stored name reaches view creation. Mouse moves also choose a cursor from
 * hot-point and transformation state and report converted coordinates.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using DockStyle = System.Windows.Forms.DockStyle;
using VizaLien;
using VizEdit.Graphic;
using VizEdit.Forms;
using Control = System.Windows.Forms.Control;
using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;

namespace VizEdit.Controls
{
    public class PanelView : UserControl
    {
        /// <summary>
        /// Reference to the native view returned by NouvelleVue. IntPtr.Zero means there is no
        /// view: before the handle exists, after DetruireVue, or when creation returned zero.
        /// </summary>
        public IntPtr RefVue { get; private set; } = IntPtr.Zero;

        /// <summary>
        /// Fixed at construction. It selects the background colour and the kind of view created,
        /// and it turns off the equipment-transformation cursors in MouseMove.
        /// </summary>
        private readonly bool m_bCartouche;
        /// <summary>
        /// Set by InitializeView and handed to NouvelleVue when the handle is created; it stays
        /// null if InitializeView has not run by then.
        /// </summary>
        private string m_strCompleteName;
        /// <summary>
        /// Set by DoubleClick so that the next left-button release is sent to the view as
        /// UP_DOUBLE_CLICK instead of UP. Every MouseUp clears it.
        /// </summary>
        private bool m_bFireDoubleClick;
        /// <summary>
        /// Set when a mouse move changed the graphic, and cleared on every MouseUp.
        /// </summary>
        private bool m_bFireMouseMove;

        /// <summary>
        /// The cursors are loaded from embedded resources the first time MouseMove needs them and
        /// are reused afterwards; null means not loaded yet.
        /// </summary>
        private Cursor m_cursorPan = null;
        private Cursor m_cursorZoom = null;
        private Cursor m_cursorZoomRect = null;
        private Cursor m_cursorEquipTranslation = null;
        private Cursor m_cursorEquipRotation = null;
        private Cursor m_cursorEquipHomothetie = null;
        private Cursor m_cursorHot = null;
        private Cursor m_cursorHot2 = null;

        /// <summary>
        /// Returns the flag given to the constructor.
        /// </summary>
        public bool EstVueCartouche()
        {
            return m_bCartouche;
        }

        // CONSTRUCTION, INITIALISATION, TERMINAISON

        public PanelView(bool bCartouhe)
        {
            // InitializeComponent attaches the paint, double-click, mouse button, move and resize
            // handlers. The wheel, key-up and handle-created handlers are attached here.
            InitializeComponent();
            HandleCreated           += PanelView_HandleCreated;
            MouseWheel              += PanelView_MouseWheel;
            KeyUp                   += PanelView_KeyUp;
            m_bCartouche            = bCartouhe; // Cartouche ?
        }

        /// <summary>
        /// Stores the name used for view creation and makes the control fill its parent with the
        /// bridge's background colour for this kind of view.
        /// </summary>
        public void InitializeView(string strCompleteName)
        {  
            m_strCompleteName = strCompleteName;
            this.Dock          = DockStyle.Fill;
            // Initialize border
            this.BorderStyle   = BorderStyle.None;
            this.BackColor     = Graphic.Couleur.Transforme(VizEditForm.PontVizEdit.GetBackgroundColor(m_bCartouche));
        }

        /// <summary>
        /// Runs once the Win32 window exists, because the native view is bound to this control's
        /// Handle. If creation succeeds, the view is sized to the current client area, activated
        /// and zoomed to show all its content. Invalidate then triggers the first Dessiner through
        /// the Paint handler.
        /// </summary>
        private void PanelView_HandleCreated(object sender, System.EventArgs e)
        {  
            // créer vue virtuelle de visualisation
            RefVue = VizEditForm.PontVizEdit.NouvelleVue(m_bCartouche, Handle, m_strCompleteName);
          
            if (RefVue.Equals((IntPtr) 0) == false)
            {
                VizEditForm.PontVizEdit.Dimensionner(RefVue, Width, Height, false);             // dimensionner cellule
                VizEditForm.PontVizEdit.ActiverVue(RefVue);                                     // activer vue
                VizEditForm.PontVizEdit.ZoomTout(RefVue);                                       // afficher tout le contenu
            }

            Invalidate();
        }

        /// <summary>
        /// Releases the native view, then the window handle. A second call does nothing because
        /// RefVue is reset to zero, and all later events are ignored by the zero checks.
        /// </summary>
        public void DetruireVue()
        {
            // détruire vue virtuelle de viualisation
            if (RefVue.Equals((IntPtr) 0) == false)
            {
                VizEditForm.PontVizEdit.DetruireVue(RefVue);                           // détruire référence dans nos structures
                RefVue = IntPtr.Zero;
                DestroyHandle();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Key-down messages, including system keys, are forwarded here; key releases arrive
            // through KeyUp. The last argument tells the view whether the key went down.
            if (msg.Msg == 0x0100 || msg.Msg == 0x0104 || msg.Msg == 0x0101 || msg.Msg == 0x0105)   // WM_KEYDOWN || WM_SYSKEYDOWN || WM_KEYUP || WM_SYSKEYUP
            {
                // With a view present, the message counts as handled even when the view made no
                // change, so WinForms does no further key processing. Without a view, the key goes
                // to the base handling.
                if (RefVue.Equals((IntPtr) 0) == false)
                {
                    // convertir en format MFC
                    if (VizEditForm.PontVizEdit.ToucheClavier(RefVue, (int)keyData, msg.Msg == 0x0100 || msg.Msg == 0x0104))
                    {
                        // The view is redrawn and the edit text refreshed only when the key
                        // changed the graphic.
                        Invalidate();
                         VizEditForm.This.UpdateStatusBarTexte(VizEditForm.PontVizEdit.TexteModifGraphiqueCourant(RefVue));
                    }
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Key releases that reach the KeyUp event are also sent to the view, with the down flag
        /// false. They are marked handled only when a view exists.
        /// </summary>
        private void PanelView_KeyUp(object sender, KeyEventArgs e)
        {
            if (RefVue.Equals((IntPtr) 0) == false)
            {
                if (VizEditForm.PontVizEdit.ToucheClavier(RefVue, (int)e.KeyData, false))
                {
                    Invalidate();
                    VizEditForm.This.UpdateStatusBarTexte(VizEditForm.PontVizEdit.TexteModifGraphiqueCourant(RefVue));
                }
                e.Handled = true;
            }
        }

        // Handlers

        private void PanelView_Paint(object sender, PaintEventArgs e)
        {
            // All drawing is done by the native view on this control's window; e.Graphics is not
            // used.
            if (RefVue.Equals((IntPtr) 0) == false)
            {
                VizEditForm.PontVizEdit.Dessiner(RefVue);
            }
        }

        private void PanelView_Resize(object sender, System.EventArgs e)
        {
            if (RefVue.Equals((IntPtr) 0) == false)
            {
                // The new client size is passed on with true as the last argument, whereas the
                // first sizing at handle creation passes false.
                if (sender is Control pnl)
                {
                    VizEditForm.PontVizEdit.Dimensionner(RefVue, pnl.Size.Width, pnl.Size.Height, true);
                    Invalidate();                                       // redessiner
                }
            }
        }

        /// <summary>
        /// Only left and right presses reach the view, and the boolean says which of the two it
        /// was; other buttons are ignored. A change also refreshes the main form's element
        /// controls, with false as the second argument.
        /// </summary>
        private void PanelView_MouseDown(object sender, MouseEventArgs e)
        {
            if (RefVue.Equals((IntPtr) 0) == false)
            {
                // convertir en format MFC
                if (e.Button == MouseButtons.Left)
                {
                    if (VizEditForm.PontVizEdit.ToucheSouris(RefVue, true, VizEditPont.enumMouseButton.DOWN, e.X, e.Y))          // TRUE si modification graphique
                    {
                        Invalidate();
                        VizEditForm.This.UpdateStatusBarTexte(VizEditForm.PontVizEdit.TexteModifGraphiqueCourant(RefVue));
                        VizEditForm.This.UpdateContenuElementGraphiqueControles(this, false);
                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    if (VizEditForm.PontVizEdit.ToucheSouris(RefVue, false, VizEditPont.enumMouseButton.DOWN, e.X, e.Y))          // TRUE si modification graphique
                    {
                        Invalidate();
                        VizEditForm.This.UpdateStatusBarTexte(VizEditForm.PontVizEdit.TexteModifGraphiqueCourant(RefVue));
                        VizEditForm.This.UpdateContenuElementGraphiqueControles(this, false);
                    }
                }
            }
        }

        private void PanelView_MouseMove(object sender, MouseEventArgs e)
        {
            if (RefVue.Equals((IntPtr) 0) == false)
            {

                // The view sees the move first. Cursor choice, element controls and coordinates
                // are updated after it, on every move, whether or not the graphic changed.
                if (VizEditForm.PontVizEdit.MouvementSouris(RefVue, e.X, e.Y))
                {
                    Invalidate();
                    m_bFireMouseMove = true;
                    VizEditForm.This.UpdateStatusBarTexte(VizEditForm.PontVizEdit.TexteModifGraphiqueCourant(RefVue));
                }

                // Gestion du curseur
                Cursor c = null;
                // A result of zero selects the reference hot-point cursor. A positive result
                // selects the selectable hot-point cursor. A negative result falls through to the
                // transformation and mouse-mode checks.
                int snapState = VizEditForm.PontVizEdit.EstSurPointChaud(RefVue, e.X, e.Y);
                if (snapState == 0) // Chaud de référence
                {
                    if (m_cursorHot2 == null)
                        m_cursorHot2 = VizEditForm.LoadCursor("VizEdit.Resource_Files.Curseurs.CursorHot2.cur");
                    c = m_cursorHot2;
                }
                else if (snapState > 0) // Chaud sélectionnable
                {
                    if (m_cursorHot == null)
                        m_cursorHot = VizEditForm.LoadCursor("VizEdit.Resource_Files.Curseurs.CursorHot.cur");
                    c = m_cursorHot;
                }
                else
                {
                    if (!m_bCartouche) // Cartouche ?
                    {
                        // For a non-cartouche view, the current transformation mode selects the
                        // translation, rotation or scaling cursor. Proportional and plain
                        // homothety share the scaling cursor, and any other mode leaves no cursor
                        // chosen.
                        VizEditPont.enumTransformationEquipement transformEquipement = VizEditForm.PontVizEdit.ModeTransformationCourant(RefVue);
                        if (transformEquipement == VizEditPont.enumTransformationEquipement.TRANSLATION)
                        {
                            if (m_cursorEquipTranslation == null)
                                m_cursorEquipTranslation = VizEditForm.LoadCursor("VizEdit.Resource_Files.Curseurs.CursorEquipTrans.cur");
                            c = m_cursorEquipTranslation;
                        }
                        else if (transformEquipement == VizEditPont.enumTransformationEquipement.ROTATION)
                        {
                            if (m_cursorEquipRotation == null)
                                m_cursorEquipRotation = VizEditForm.LoadCursor("VizEdit.Resource_Files.Curseurs.CursorEquipRot.cur");
                            c = m_cursorEquipRotation;
                        }
                        else if (transformEquipement == VizEditPont.enumTransformationEquipement.HOMOTHETIE_PROPORTIONNELLE || transformEquipement == VizEditPont.enumTransformationEquipement.HOMOTHETIE)
                        {
                            if (m_cursorEquipHomothetie == null)
                                m_cursorEquipHomothetie = VizEditForm.LoadCursor("VizEdit.Resource_Files.Curseurs.CursorEquipHomot.cur");
                            c = m_cursorEquipHomothetie;
                        }
                    }
                    // Only if no cursor has been chosen yet and the left button is held does the
                    // global mouse mode pick the pan, zoom or zoom-rectangle cursor. For example,
                    // mode 2 while dragging gives the zoom-rectangle cursor.
                    if (c == null && e.Button == MouseButtons.Left)
                    {
                        short mode = VizEditForm.PontVizEdit.GetModeSouris();
                        if (mode == 0) // Pan
                        {
                            if (m_cursorPan == null)
                                m_cursorPan = VizEditForm.LoadCursor("VizEdit.Resource_Files.Curseurs.Pan.cur");
                            c = m_cursorPan;
                        }
                        if (mode == 1) // Zoom lin
                        {
                            if (m_cursorZoom == null)
                                m_cursorZoom = VizEditForm.LoadCursor("VizEdit.Resource_Files.Curseurs.Zoom.cur");
                            c = m_cursorZoom;
                        }
                        else if (mode == 2) // Zoom rectangle
                        {
                            if (m_cursorZoomRect == null)
                                m_cursorZoomRect = VizEditForm.LoadCursor("VizEdit.Resource_Files.Curseurs.ZoomRect.cur");
                            c = m_cursorZoomRect;
                        }
                    }
                }
                // Any case that chose nothing, such as a plain move with no button pressed,
                // returns to the default arrow.
                if (c != null)
                    Cursor = c;
                else
                    Cursor = Cursors.Default;

                // ajuster texte d'aide
                // mettre à jour le texte des caractéristiques de l'objet en cours de modification
                VizEditForm.This.UpdateContenuElementGraphiqueControles(this, true);

                // convertir en format MFC
                double dX = 0;
                double dY = 0;
                // The pixel position is converted to view coordinates and shown with three
                // decimals, so 12.5 is displayed as "12.500" using the current culture's
                // separator.
                VizEditForm.PontVizEdit.ConvertCoodinates(RefVue, e.X, e.Y, ref dX, ref dY);
                VizEditForm.This.UpdateStatusBarCoordinates(dX.ToString("F3"), dY.ToString("F3"));
            }
        }
       
        /// <summary>
        /// In WinForms, DoubleClick is raised before the MouseUp of the second click, so the flag
        /// set there is consumed here. A left release is sent as UP_DOUBLE_CLICK or as UP, and a
        /// right release as UP with the right-button flag. Both flags are cleared at the end for
        /// any button, even with no view, so a double-click mark never outlives one release.
        /// </summary>
        private void PanelView_MouseUp(object sender, MouseEventArgs e)
        {
            if (RefVue.Equals((IntPtr) 0) == false)
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (m_bFireDoubleClick)
                    {
                        m_bFireDoubleClick = false;

                        if (VizEditForm.PontVizEdit.ToucheSouris(RefVue, true, VizEditPont.enumMouseButton.UP_DOUBLE_CLICK, e.X, e.Y))          // TRUE si modification graphique
                        {
                            Invalidate();
                            VizEditForm.This.UpdateStatusBarTexte(VizEditForm.PontVizEdit.TexteModifGraphiqueCourant(RefVue));
                            VizEditForm.This.UpdateContenuElementGraphiqueControles(this, false);
                        }
                    }
                    else
                    {
                        if (VizEditForm.PontVizEdit.ToucheSouris(RefVue, true, VizEditPont.enumMouseButton.UP, e.X, e.Y))            // TRUE si modification graphique
                        {
                            Invalidate();
                            VizEditForm.This.UpdateStatusBarTexte(VizEditForm.PontVizEdit.TexteModifGraphiqueCourant(RefVue));
                            VizEditForm.This.UpdateContenuElementGraphiqueControles(this, false);
                        }

                        if (m_bFireMouseMove)
                        {
                            m_bFireMouseMove = false;
                        }
                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    m_bFireDoubleClick = false;
                    m_bFireMouseMove = false;

                    if (VizEditForm.PontVizEdit.ToucheSouris(RefVue, false, VizEditPont.enumMouseButton.UP, e.X, e.Y))          // TRUE si modification graphique
                    {
                        Invalidate();
                        VizEditForm.This.UpdateStatusBarTexte(VizEditForm.PontVizEdit.TexteModifGraphiqueCourant(RefVue));
                        VizEditForm.This.UpdateContenuElementGraphiqueControles(this, false);
                    }
                }
            }
            m_bFireDoubleClick = false;
            m_bFireMouseMove = false;
        }

        /// <summary>
        /// Only marks the double-click; the view receives it at the following MouseUp.
        /// </summary>
        private void PanelView_DoubleClick(object sender, EventArgs e)
        {
            m_bFireDoubleClick = true;

            // ajuster texte d'aide
            VizEditForm.This.UpdateStatusBarTexte(VizEditForm.PontVizEdit.TexteModifGraphiqueCourant(RefVue));
        }

        /// <summary>
        /// The wheel delta, positive when rolled away from the user and usually 120 per notch, is
        /// passed with the pointer position; the view decides what it does.
        /// </summary>
        private void PanelView_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (RefVue.Equals((IntPtr) 0) == false)
            {
                // convertir en format MFC
                if (VizEditForm.PontVizEdit.RouletteSouris(RefVue, e.Delta, e.Location.X, e.Location.Y))
                {
                    Invalidate();
                    VizEditForm.This.UpdateStatusBarTexte(VizEditForm.PontVizEdit.TexteModifGraphiqueCourant(RefVue));
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // PanelView
            // 
            Name = "PanelView";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PanelView_Paint);
            this.DoubleClick += new System.EventHandler(this.PanelView_DoubleClick);
            this.MouseDown += new MouseEventHandler(this.PanelView_MouseDown);
            this.MouseMove += new MouseEventHandler(this.PanelView_MouseMove);
            this.MouseUp += new MouseEventHandler(this.PanelView_MouseUp);
            this.Resize += new EventHandler(this.PanelView_Resize);
            ResumeLayout(false);
        }
        #endregion

    }
}
