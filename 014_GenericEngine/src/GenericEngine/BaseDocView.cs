/*
 * Managed wrappers around a native document, a native view with its device context and GL helper,
 * and a print session. A BaseDoc reaches its native CBaseDoc only through the abstract
 * GetCBaseDoc. The base constructor runs Initialize, which either creates an empty document or
 * opens a file, and disposes the document itself if that fails. Public members pass through
 * Prolog, which rejects a disposed wrapper or a zero native pointer. BaseView creates its native
 * window, device context and GL helper in that order in its constructor, and InternalDispose
 * releases them from the context to the window. PrintSession holds the page event arguments and a
 * positive virtual paper size.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging; // Attention, n'utiliser qu'un seul namespace GDI+ (System.Drawing)
using System.IO;
using System.Windows.Forms;
using System.Drawing.Printing;
using VariousCpp;
using Commun.Various;
using Commun.MyMath;
using MyMath;
using static Module1;

namespace GenericEngine
{
    public abstract partial class BaseDoc : IDisposable // Classe managée de documents (homologue de BaseDocument)
    {
        /// <summary>
        /// Set once by InternalDispose and read by Prolog, ThrowIfDisposed and IsDisposed.
        /// </summary>
        private bool m_IsDisposed;

        // Constructeurs
        protected BaseDoc(string pathname)
        {
            m_IsDisposed = false;

            // Initialize runs inside the base constructor and calls the abstract members, so the
            // derived GetCBaseDoc must already return a non-zero pointer before the derived
            // constructor body runs; only derived field initializers have run by then.
            Initialize(pathname);
        }

        protected BaseDoc()
        {
            m_IsDisposed = false;

            Initialize(null);
        }

        /// <summary>
        /// The finalizer path reaches InternalDispose with disposing false.
        /// </summary>
        ~BaseDoc()
        {
            Dispose(false);
        }

        /// <summary>
        /// IntPtr.Zero means there is no native document; Initialize and Prolog both throw on it.
        /// </summary>
        public abstract IntPtr GetCBaseDoc();

        protected abstract void DeleteCBaseDoc();

        protected abstract void CreateVisu();

        protected abstract void DeleteVisu();

        protected abstract void SetActiveView(BaseView view);

        protected abstract BaseView GetActiveView();

        protected abstract int CreateEltAsIs(BaseElementWrapper element, ref int label);

        protected abstract void CreateList(int label);

        protected abstract void DeleteList(int label);

        protected abstract void ResetElementList();
        /// <summary>
        /// Both the plot and draw paths receive boxes in project coordinates and a viewport;
        /// plotting also receives the paper box and a rotation flag.
        /// </summary>
        protected abstract void PlotProject(Box2D projectWindow, Box2D viewPort, Box2D printerPaper, bool rotate);

        protected abstract void DrawProject(Box2D projectWindow, Box2D viewPort);

        public bool IsDisposed { get { return m_IsDisposed; } }

        public unsafe string Pathname
        {
            get
            {
                Prolog();

                // GetStringPathName reads the string held by the native document, so the getter
                // reflects whatever SetPathname last stored.
                return GetStringPathName(pDocument);
            }
            set
            {
                SetPathname(value);
            }
        }

        // Destructeur logique
        protected virtual void InternalDispose(bool disposing)
        {
            // Teardown order matters: CloseDocument runs while the native document still exists,
            // then DeleteCBaseDoc, which must leave GetCBaseDoc returning zero for the following
            // assertion to hold.
            Traceur.Assert(!m_IsDisposed);

            if (!m_IsDisposed)
            {
                Traceur.Assert(disposing);

                CloseDocument();

                DeleteCBaseDoc();

                Traceur.Assert(GetCBaseDoc() == IntPtr.Zero);

                m_IsDisposed = true;
            }
        }

        // Teste si l'instance courante est disposée
        protected void ThrowIfDisposed()
        {
            if (m_IsDisposed)
            {
                throw new InvalidOperationException("L'instance de la classe BaseDoc a été 'disposed'.");
            }
        }

        // Protocole de prologue commun à toutes les méthodes publiques
        protected virtual void Prolog()
        {
            // A disposed wrapper gets the message; a live wrapper with no native document gets an
            // InvalidOperationException without a message.
            if (m_IsDisposed)
            {
                throw new InvalidOperationException("L'instance de la classe BaseDoc a été 'disposed'.");
            }

            if (GetCBaseDoc() == IntPtr.Zero)
            {
                throw new InvalidOperationException();
            }
        }

        internal BaseView ActiveView
        {
            get
            {
                return GetActiveView();
            }
            set
            {
                SetActiveView(value);
            }
        }

        internal void Serialize()
        {
            SaveDocument();
        }

        internal int CreateElement(BaseElementWrapper element, ref int label)
        {
            return CreateEltAsIs(element, ref label);
        }

        internal void Clear()
        {
            ResetElementList();
        }

        /// <summary>
        /// The pointer is only valid while GetCBaseDoc is non-zero, so callers go through Prolog
        /// first, as Pathname does.
        /// </summary>
        internal unsafe CBaseDoc* pDocument
        {
            get
            {
                return (CBaseDoc*)GetCBaseDoc();
            }
        }

        internal void InitalizeRendering()
        {
            CreateVisu();
        }

        internal void CloseRendering()
        {
            DeleteVisu();
        }

        void Initialize(string pathname)
        {
            Traceur.Assert(!m_IsDisposed);

            // This is checked first, so a derived class that has not created its native document
            // fails before any file is touched.
            if (GetCBaseDoc() == IntPtr.Zero)
            {
                Traceur.Error("Impossible d'instancier un document");
                throw new InvalidOperationException();
            }

            // Vérifie que le fichier existe s'il n'est pas null
            if (pathname != null && !File.Exists(pathname))
            {
                // A missing file throws ArgumentException here without calling InternalDispose,
                // because nothing has been opened yet.
                Traceur.Error(String.Format("Fichier '{0}' introuvable", pathname));
                throw new ArgumentException();
            }

            // Crée le document à partir d'un fichier ou d'un vide
            // ouvre un fichier null pour un nouveau doc
            Boolean result = false;
            // Every exception from NewDocument, the Pathname setter or OpenDocument is swallowed,
            // so all failures end up at the same result check below.
            try
            {
                if (pathname == null)
                {
                    NewDocument();
                    result = true;
                }
                else
                {
                    // The path is stored in the native document before OpenDocument is called.
                    Pathname = pathname;
                    result = OpenDocument();
                }

            }
            catch
            {
                // le bloc attrape toutes les exceptions pour 
                // pouvoir générer le message d'erreur ci-dessous
            }

            if (!result)
            {
                Traceur.Error(String.Format("Erreur au chargement du fichier {0}", pathname));
                // For example, an existing file that OpenDocument refuses arrives here: the
                // document is closed and its native side deleted before the constructor throws, so
                // the caller never gets a half-built instance.
                InternalDispose(true);
                throw new InvalidOperationException();
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                GC.SuppressFinalize(this);
                InternalDispose(true);
            }
            else
            {
                InternalDispose(false);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public sealed partial class BaseView : IDisposable
    {
        // Constructeur
        internal unsafe BaseView(Control hostControl)
        {
            m_IsDisposed = false;
            m_pView = null;
            m_pDC = null;
            m_pMIAOWinOpenGL = null;

            // Reading Handle creates the host window's handle if it does not exist yet; a null
            // pointer is rejected before any native object is allocated.
            var hWnd = (HWND__*)hostControl.Handle.ToPointer();

            if (hWnd == null)
            {
                throw new ArgumentNullException();
            }

            // From here on, the catch block undoes each step that succeeded: it releases the DC,
            // closes the window, destroys the view and rethrows. The GL helper is assigned last,
            // so there is nothing to free for it.
            m_pView = CMIAOView.New();

            try
            {
                // A freshly created view must not own a window yet; Create attaches it to the host
                // handle.
                Traceur.Assert(m_pView->GetSafeHandle() == null);

                m_pView->Create(hWnd);

                m_pDC = m_pView->GetDC();

                Traceur.Assert(m_pDC != null);

                // The assertion only traces, so this test still stops construction when no DC is
                // returned.
                if (m_pDC == null)
                {
                    throw new InvalidOperationException();
                }

                m_pMIAOWinOpenGL = CMIAOWinOpenGL.New(m_pDC);
            }
            catch
            {
                if (m_pDC != null)
                {
                    m_pView->ReleaseDC(m_pDC);
                    m_pDC = null;
                }

                m_pView->CloseWindow();
                CMIAOView.Destroy(m_pView);
                m_pView = null;

                throw;
            }
        }

        // Destructeur
        ~BaseView()
        {
            Dispose(false);
        }

        public bool IsDisposed { get { return m_IsDisposed; } }

        /// <summary>
        /// KeepAlive keeps the wrapper from being finalized before the pointer is read; finalizing
        /// it would destroy the native view.
        /// </summary>
        public unsafe IntPtr GetCBaseView()
        {
            var ptr = new IntPtr(m_pView);

            GC.KeepAlive(this);

            return ptr;
        }

        public unsafe void Activate()
        {
            Traceur.Assert(this != null);

            // The view is activated before its GL helper; the helper is optional, because a view
            // whose construction failed never receives one.
            m_pView->Activate();

            CMIAOWinOpenGL* ptr = m_pMIAOWinOpenGL;

            if (ptr != null)
            {
                ptr->Activate();
            }

            GC.KeepAlive(this);
        }

        internal unsafe CMIAOView* GetView()
        {
            return m_pView;
        }

        internal unsafe void SetBackgroundColor(Color color)
        {
            Activate();

            // Activate runs first so that the clear colour applies to this view's context.
            m_pMIAOWinOpenGL->glClearColor(color);

            GC.KeepAlive(this);
        }

        internal unsafe void GLBeginRendering(bool clear_background)
        {
            Activate();
            // GLBeginRendering activates the view first; GLEndRendering does not, so it is meant
            // to close a rendering opened by GLBeginRendering on the same view.
            m_pMIAOWinOpenGL->glBeginRendering(clear_background);

            GC.KeepAlive(this);
        }

        internal unsafe void GLEndRendering()
        {
            m_pMIAOWinOpenGL->glEndRendering();

            GC.KeepAlive(this);
        }

        // Destructeur logique
        protected unsafe void InternalDispose(bool disposing)
        {
            Traceur.Assert(!m_IsDisposed);

            if (!m_IsDisposed)
            {
                Traceur.Assert(disposing);

                // The DC was obtained from the view, so it is released through the view before the
                // GL helper and the view are destroyed.
                if (m_pDC != null)
                {
                    m_pView->ReleaseDC(m_pDC);
                    m_pDC = null;
                }

                CMIAOWinOpenGL* pMIAOWinOpenGL = m_pMIAOWinOpenGL;

                if (pMIAOWinOpenGL != null)
                {
                    // The GL helper is disposed before it is destroyed, and each pointer is set to
                    // null so that a later access sees nothing rather than freed memory.
                    pMIAOWinOpenGL->Dispose();
                    CMIAOWinOpenGL.Destroy(pMIAOWinOpenGL);
                    m_pMIAOWinOpenGL = null;
                }

                CMIAOView* pView = m_pView;

                if (pView != null)
                {
                    pView->CloseWindow();
                    CMIAOView.Destroy(m_pView);
                    m_pView = null;
                }

                m_IsDisposed = true;
            }
        }

        // Teste si l'instance courante est disposée
        protected void ThrowIfDisposed()
        {
            if (m_IsDisposed)
            {
                throw new InvalidOperationException("L'instance de la classe BaseView a été 'disposed'.");
            }
        }

        // Protocole de prologue commun à toutes les méthodes publiques
        protected unsafe void Prolog()
        {
            // Same guard as BaseDoc.Prolog, but the native check is on the view pointer.
            if (m_IsDisposed)
            {
                throw new InvalidOperationException("L'instance de la classe BaseView a été 'disposed'.");
            }

            if (m_pView == null)
            {
                throw new InvalidOperationException();
            }
        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                GC.SuppressFinalize(this);
                InternalDispose(true);
            }
            else
            {
                InternalDispose(false);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The three native pointers are null until the constructor succeeds, and again after
        /// InternalDispose.
        /// </summary>
        private bool m_IsDisposed;
        private unsafe CMIAOView* m_pView;
        private unsafe CDC* m_pDC;
        private unsafe CMIAOWinOpenGL* m_pMIAOWinOpenGL;
    }

    public partial class PrintSession : IDisposable
    {
        // Constructeur
        public unsafe PrintSession(System.Drawing.Printing.PrintPageEventArgs e, System.Drawing.SizeF virtualPaperSize)
        {
            // The fields are assigned before the argument checks; a null event or a width or
            // height of zero or less makes the constructor throw.
            m_PrintPageEventArgs = e;
            m_VirtualPaperSize = virtualPaperSize;
            m_pMetaFileDC = null;

            if (e == null)
            {
                throw new ArgumentNullException();
            }

            if (virtualPaperSize.Width <= 0 || virtualPaperSize.Height <= 0)
            {
                throw new ArgumentException();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                GC.SuppressFinalize(this);

                Traceur.Assert(m_pMetaFileDC == null);

                if (m_pMetaFileDC != null)
                {
                    CloseMetafile();
                }
            }
        }

        public PrintPageEventArgs PrintPageEventArgs
        {
            get
            {
                return m_PrintPageEventArgs;
            }
        }

        public SizeF VirtualPaperSize
        {
            get
            {
                return m_VirtualPaperSize;
            }
        }

        /// <summary>
        /// The constructor sets the metafile DC to null, so this returns false unless m_pMetaFileDC
        /// is assigned elsewhere.
        /// </summary>
        public unsafe bool UseMetafile
        {
            get
            {
                return (m_pMetaFileDC != null);
            }
        }

        internal unsafe CMetaFileDC* pMetaFileDC
        {
            get
            {
                return m_pMetaFileDC;
            }
        }

        private System.Drawing.Printing.PrintPageEventArgs m_PrintPageEventArgs;
        private System.Drawing.SizeF m_VirtualPaperSize;
        private unsafe CMetaFileDC* m_pMetaFileDC;
        private static int M_TOPAECMachineNumber = -1;
    }
}
