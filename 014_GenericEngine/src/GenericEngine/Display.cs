/*
 * Binds the engine's BaseView to a Windows Forms control and draws DisplayableFile objects onto
 * it. A caller starts with BeginRendering and a Graphics, then calls RenderFile any number of
 * times, then calls EndRendering; m_RenderingGraphics is set by the first call and cleared by the
 * last, and the methods throw when called out of that order. The members that touch the view start
 * with Prolog, which throws once the instance is disposed. Most of them end with GC.KeepAlive so
 * that the finalizer cannot run while the view is still in use.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using Commun.Various;
using Commun.MyMath;
using Commun.MyDrawing;

namespace GenericEngine
{

    public sealed class Display : IDisposable
    {
        public Display(System.Windows.Forms.Control hostControl)
        {
            // Every field gets a known value before any check can throw, because the finalizer
            // still runs on an instance whose constructor failed and reads m_IsDisposed and
            // m_View.
            m_IsDisposed = false;
            m_View = null;
            m_HostControl = hostControl;
            m_RenderingGraphics = null;

            if (hostControl == null)
                throw new ArgumentNullException();

            // Vérifier que le contrôle hôte est opérationnel.
            if (hostControl.Handle == IntPtr.Zero)
                throw new ArgumentException();

            // The view is built only after the handle check, because reading Control.Handle above
            // forces the control's window to be created.
            m_View = new BaseView(hostControl);
            if (m_View == null)
                throw new InvalidOperationException();
        }
// * Le destructeur *
        #region Finalisation

        ~Display()
        {
            // Runs with disposing false, so InternalDispose drops the view reference without
            // calling BaseView.Dispose.
            this.InternalDispose(false);
        }

        
        [HandleProcessCorruptedStateExceptions]
        protected void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            if (disposing)
            {
                GC.SuppressFinalize(this);
                this.InternalDispose(true);
            }
            else
            {
                this.InternalDispose(false);
            }
        }
        public void Dispose()
        {
            // Dispose(true) suppresses finalization and disposes the view; KeepAlive keeps this
            // instance reachable until both steps are done.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion

// * Accesseurs *
        #region Propriétés

        /// Indique si l'instance actuelle a été 'disposed'.
        public bool IsDisposed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_IsDisposed;
            }
        }

        /// Accessors.
        public System.Windows.Forms.Control HostControl
        {
            get
            {
                return m_HostControl;
            }
        }


        /// Indique si le rendu en cours s'effectue sur l'afficheur.
        unsafe public bool IsActive
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                Prolog();

                // Compares this display's native view pointer with the value from Module1.nh().
                // The pointer is read through m_View, which is why GC.KeepAlive(this) follows the
                // comparison.
                CMIAOView *v = m_View.GetView();
                bool isActive = Module1.nh() == v;

                GC.KeepAlive(this);

                return isActive;
            }
        }

        /// L'accesseur en écriture de la couleur de fond du document.
        public System.Drawing.Color BackgroundColor
        {
            set
            {
                Prolog();

                m_View.SetBackgroundColor(value);

                GC.KeepAlive(this);
            }
        }


        /// Property accessor.
        public bool IsRendering
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // True from BeginRendering until EndRendering. This getter skips Prolog, so it can
                // still be read after disposal.
                return m_RenderingGraphics != null;
            }
        }

        #endregion


// * Fonction publiques *
        #region Fonctions de rendu

        /// Starts rendering.
        public void BeginRendering(Graphics graphics, RenderingMode mode)
        {
            if (m_RenderingGraphics != null)
                throw new InvalidOperationException();  // Already rendering...

            if (graphics == null)
                throw new ArgumentNullException();      // invalid argument.

            Prolog();

            // The Graphics is only borrowed: Display keeps it for RenderFile and never disposes
            // it, so the caller keeps ownership.
            m_RenderingGraphics = graphics;

            // Only RenderingMode.ClearBackground passes true; every other mode passes false.
            m_View.GLBeginRendering(mode == RenderingMode.ClearBackground);

            GC.KeepAlive(this);
        }

        /// Stops rendering.
        public void EndRendering()
        {
            if (m_RenderingGraphics == null)
                throw new InvalidOperationException(); // Not rendering...

            Prolog();

            m_View.GLEndRendering();

            // Clearing the stored Graphics is what lets the next BeginRendering pass its first
            // check.
            m_RenderingGraphics = null;
        }

        /// Renders the file.
        public void RenderFile(
            DisplayableFile file,
            UserZoom zoom,
            Vect2DCollection[] clippingPolygons)
        {
            if (m_RenderingGraphics == null)
                throw new InvalidOperationException();  // Not rendering...

            if (file == null)
                throw new ArgumentNullException();      // Invalid argument.

            if (!file.IsValid)
                throw new ArgumentException();          // Invalid file.

            // A file that is not yet attached gets attached to this display on its first render; a
            // file that already reports IsAttached is rendered without reattaching.
            Prolog();

            // Attache le fichier, au besoin.
            if (!file.IsAttached)
                file.AttachTo(this);

            // Rendu.
            file.Render(m_View, m_RenderingGraphics, zoom, clippingPolygons);

            GC.KeepAlive(this);
        }

        public void RenderFile(DisplayableFile file, UserZoom zoom)
        {
            // Delegates with a null polygon array, which the main overload passes straight to
            // DisplayableFile.Render.
            this.RenderFile(file, zoom, ((Vect2DCollection [])null));
        
        }
        #endregion


// * Fonctions privees/protegees *
        #region Membres privés protégés

        /// Property accessor.
        internal BaseView View
        {
            get
            {
                return m_View;
            }
        }

        protected void InternalDispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            // Disposal is expected once and from Dispose only. The asserts flag a second call or a
            // finalizer run, and the m_IsDisposed test below makes any repeat a no-op.
            Traceur.Assert(m_IsDisposed == false);

            if (!m_IsDisposed)
            {
                Traceur.Assert(disposing);

                // The view is disposed only on the explicit path; from the finalizer it may
                // already have been finalized itself, so it is only dropped.
                if (disposing)
                {
                    if (m_View != null)
                        m_View.Dispose();
                }

                m_View = null;
                m_HostControl = null;

                m_IsDisposed = true;
            }
        }

        protected void ThrowIfDisposed()
        {
            if (m_IsDisposed)
                throw new InvalidOperationException(
                    "L'instance de la classe Display a été 'disposed'.");
        }

        /// <summary>
        /// Same check as ThrowIfDisposed; the public members call this one before they use m_View.
        /// </summary>
        protected void Prolog()
        {
            if (m_IsDisposed)
                throw new InvalidOperationException(
                    "L'instance de la classe Display a été 'disposed'.");
        }
        #endregion


        #region Membres privés

        private void Activate()
        {
        }
        #endregion


// * Membres privés *
        #region Membres privés

        private bool m_IsDisposed;
        private BaseView m_View;

        private Control m_HostControl;
        private Graphics m_RenderingGraphics;
        #endregion
    }
}
