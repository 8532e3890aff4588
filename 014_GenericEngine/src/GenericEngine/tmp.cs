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

namespace GenericEngine
{
    static class Constants
    {
        /// <summary>
        /// Layer count; the highest valid layer index is one less (1291, see MaximumLayerIndex).
        /// </summary>
        public const int HO_MAX_DOC_LAYERS = 1292;
        /// <summary>
        /// Font count; the highest valid top-font index is one less (31, see MaximumTopFontIndex).
        /// </summary>
        public const int HO_MAX_TOP_FONTS = 32;
    }

    public struct DocAttributesFormat
    {
        public DocColorFormat Color;
        public DocLineWidthFormat LineWidth;

        // Egalité
        public static bool operator ==(DocAttributesFormat left, DocAttributesFormat right)
        {
            return left.Equals(right);
        }

        // Différence
        public static bool operator !=(DocAttributesFormat left, DocAttributesFormat right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Copies the native enum values into the managed enums by cast, with no range check.
        /// </summary>
        internal static unsafe DocAttributesFormat CreateFromAttributesFormat(AttributesFormat* attributesFormat)
        {
            DocAttributesFormat result;
            result.Color = (DocColorFormat)attributesFormat->Color;
            result.LineWidth = (DocLineWidthFormat)attributesFormat->LineWidth;
            return result;
        }
    }

    public class DocSettings : ICloneable
    {
        public DocAttributesFormat AttributesFormat;
        public DocRenderingFlags RenderingOptions;

        public DocSettings()
        {
        }

        // Retourne un clone (copie) de l'instance courante
        // C'est une copie "valeur" avec les valeurs de chaque champ (pas une copie "référence" sur les champs)
        public DocSettings Clone()
        {
            var newDocSettings = new DocSettings();
            newDocSettings.AttributesFormat = AttributesFormat;
            newDocSettings.RenderingOptions = RenderingOptions;

            return newDocSettings;
        }

        // Retourne true si l'objet spécifié est égal à l'instance courante, sinon false
        public override bool Equals(Object obj)
        {
            var docSettings = obj as DocSettings;

            // Only another DocSettings can be equal. Derived types match when both fields are
            // equal.
            return ReferenceEquals(this, obj) || (docSettings != null && AttributesFormat == docSettings.AttributesFormat && RenderingOptions == docSettings.RenderingOptions);
        }

        // Retourne une instance avec des paramètres par défaut
        public static DocSettings CreateDefault()
        {
            // Returns a copy so that callers cannot change the shared defaults. Since
            // AttributesFormat is a struct, the copy has no link back to it.
            return DefaultSettings.DefaultDocSettings.Clone();
        }

        /// <summary>
        /// The pointer must be non-null and point to a live native ProjectSettings; only its values
        /// are copied, so it can be freed after the call.
        /// </summary>
        internal static unsafe DocSettings CreateFromProjectSettings(ProjectSettings* settings)
        {
            var newDocSettings = new DocSettings();
            // Reads the start of ProjectSettings as an AttributesFormat, so the native layout must
            // begin with the Color and LineWidth fields in that order.
            newDocSettings.AttributesFormat = DocAttributesFormat.CreateFromAttributesFormat((AttributesFormat*)settings);
            newDocSettings.RenderingOptions = (DocRenderingFlags)settings->RenderingOptions;

            return newDocSettings;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    public sealed class DefaultSettings
    {
        public static readonly double D2Utolerance = 0.01;
        /// <summary>
        /// 1 &lt;&lt; 16 = 65536.
        /// </summary>
        public static readonly int UserTexturesStartIndex = 1 << 16;

        public static readonly double MinimumDistance = 0.0001;
        public static double MaximumDistance = 100000.0;
        public static readonly double MinimumTextHeight = 0.0001;
        public static readonly double DefaultLineWidth = 0.5;

        public static SelectionTechnique selectionTechnique = SelectionTechnique.FBO_Buffer;
        public static double BlendedLayersAlpha = 0.1;
        public static readonly DocSettings DefaultDocSettings = new DocSettings();
        public static PrintEffects PrintMode = PrintEffects.Legacy;

        internal static readonly String MIAOLibraryEnv = "MIAOLIBRARY";
        internal static readonly String MIAOProjectEnv = "MIAOPROJECT";

        /// <summary>
        /// Field initializers run before this constructor, so DefaultDocSettings already exists
        /// here and only needs its values filled in.
        /// </summary>
        static DefaultSettings()
        {
            DefaultDocSettings.AttributesFormat.Color = DocColorFormat.True24;
            DefaultDocSettings.AttributesFormat.LineWidth = DocLineWidthFormat.FixedPrecision1000;
            DefaultDocSettings.RenderingOptions = DocRenderingFlags.DimensTextIsTrueType | DocRenderingFlags.D2DEnableAlphaAtt;
        }

        // Constantes
        public static int MaximumTopFontIndex
        {
            get { return Constants.HO_MAX_TOP_FONTS - 1; }
        }

        public static int MaximumLayerIndex
        {
            get { return Constants.HO_MAX_DOC_LAYERS - 1; }
        }

        /// <summary>
        /// 32 - 1 - 4 = 27.
        /// </summary>
        private static int M_DimensionTextDefaultFontNumber = MaximumTopFontIndex - 4;
        private static FontFamily M_DefaultFontFamily = FontFamily.GenericSansSerif;

        public static string MIAOLibraryPath
        {
            internal get
            {
                return M_MIAOLibraryPath;
            }
            // Stores only the directory part of the given path. For example, "C:\a\b\lib.dll"
            // gives "C:\a\b", and "C:\a\b\" gives "C:\a\b". A root path or null gives null.
            set
            {
                M_MIAOLibraryPath = Path.GetDirectoryName(value);
            }
        }

        public static string MIAOProjectPath
        {
            internal get
            {
                return M_MIAOProjectPath;
            }
            set
            {
                M_MIAOProjectPath = Path.GetDirectoryName(value);
            }
        }

        private static string M_MIAOLibraryPath = String.Empty;
        private static string M_MIAOProjectPath = String.Empty;

        /// <summary>
        /// Names are compared ordinally and are case-sensitive. Any other name returns
        /// String.Empty.
        /// </summary>
        public static String GetMIAOEnv(String envVar)
        {
            String path = String.Empty;

            if (MIAOLibraryEnv == envVar)
            {
                path = M_MIAOLibraryPath;
            }
            else if (MIAOProjectEnv == envVar)
            {
                path = M_MIAOProjectPath;
            }
            return path;
        }
    }

    public abstract partial class BaseDoc : IDisposable // Classe managée de documents (homologue de BaseDocument)
    {
        private bool m_IsDisposed;

        // Constructeurs
        protected BaseDoc(string pathname)
        {
            m_IsDisposed = false;

            Initialize(pathname);
        }

        protected BaseDoc()
        {
            m_IsDisposed = false;

            Initialize(null);
        }

        /// <summary>
        /// The finalizer only reaches InternalDispose(false). Native teardown happens through
        /// InternalDispose(true), which the public Dispose calls.
        /// </summary>
        ~BaseDoc()
        {
            Dispose(false);
        }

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
        protected abstract void PlotProject(Box2D projectWindow, Box2D viewPort, Box2D printerPaper, bool rotate);

        protected abstract void DrawProject(Box2D projectWindow, Box2D viewPort);

        public bool IsDisposed { get { return m_IsDisposed; } }

        public unsafe string Pathname
        {
            // Goes through Prolog, so reading it after disposal throws.
            get
            {
                Prolog();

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

        /// <summary>
        /// This is reached from the base constructor, before any derived constructor body has run.
        /// GetCBaseDoc must therefore already return the native document at this point.
        /// </summary>
        void Initialize(string pathname)
        {
            Traceur.Assert(!m_IsDisposed);

            if (GetCBaseDoc() == IntPtr.Zero)
            {
                Traceur.Error("Impossible d'instancier un document");
                throw new InvalidOperationException();
            }

            // Vérifie que le fichier existe s'il n'est pas null
            if (pathname != null && !File.Exists(pathname))
            {
                Traceur.Error(String.Format("Fichier '{0}' introuvable", pathname));
                throw new ArgumentException();
            }

            // Crée le document à partir d'un fichier ou d'un vide
            // ouvre un fichier null pour un nouveau doc
            Boolean result = false;
            try
            {
                if (pathname == null)
                {
                    NewDocument();
                    result = true;
                }
                else
                {
                    // Assigning Pathname before OpenDocument tells the native document which file
                    // to read.
                    Pathname = pathname;
                    result = OpenDocument();
                }

            }
            catch
            {
                // le bloc attrape toutes les exceptions pour 
                // pouvoir générer le message d'erreur ci-dessous
            }

            // Any exception thrown while loading ends up here as result == false. The native
            // document is then released, the instance is left disposed, and the caller sees only
            // InvalidOperationException.
            if (!result)
            {
                Traceur.Error(String.Format("Erreur au chargement du fichier {0}", pathname));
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

    public sealed class BaseView : IDisposable
    {
        // Constructeur
        internal unsafe BaseView(Control hostControl)
        {
            m_IsDisposed = false;
            m_pView = null;
            m_pDC = null;
            m_pMIAOWinOpenGL = null;

            // Reading Handle creates the control's window if it does not exist yet. A null
            // hostControl throws NullReferenceException here.
            var hWnd = (HWND__*)hostControl.Handle.ToPointer();

            if (hWnd == null)
            {
                throw new ArgumentNullException();
            }

            m_pView = CMIAOView.New();

            // If any step fails, the partly built native view is torn down before rethrowing: the
            // DC is released first, then the window is closed and destroyed. The GL wrapper is
            // created last, so it never needs cleanup here.
            try
            {
                Traceur.Assert(m_pView->GetSafeHandle() == null);

                m_pView->Create(hWnd);

                m_pDC = m_pView->GetDC();

                Traceur.Assert(m_pDC != null);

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
        /// The returned pointer stays valid only until this view is disposed.
        /// </summary>
        public unsafe IntPtr GetCBaseView()
        {
            var ptr = new IntPtr(m_pView);

            // Keeps this instance from being finalized, and the native view from being destroyed,
            // until the pointer has been read.
            GC.KeepAlive(this);

            return ptr;
        }

        /// <summary>
        /// Makes this view, and its GL context if one exists, current. The GL calls below rely on
        /// this to target this window.
        /// </summary>
        public unsafe void Activate()
        {
            Traceur.Assert(this != null);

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

            m_pMIAOWinOpenGL->glClearColor(color);

            GC.KeepAlive(this);
        }

        internal unsafe void GLBeginRendering(bool clear_background)
        {
            Activate();
            m_pMIAOWinOpenGL->glBeginRendering(clear_background);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Does not activate the view itself, so it must follow GLBeginRendering on the same view
        /// with no other view activated in between.
        /// </summary>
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

                if (m_pDC != null)
                {
                    m_pView->ReleaseDC(m_pDC);
                    m_pDC = null;
                }

                CMIAOWinOpenGL* pMIAOWinOpenGL = m_pMIAOWinOpenGL;

                if (pMIAOWinOpenGL != null)
                {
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
            // Both fields are stored before validation. The checks below throw on a null e or on a
            // width or height of zero or less.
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

        /// <summary>
        /// A metafile that is still open is closed here, so UseMetafile is false after disposal.
        /// Nothing is released on the finalizer path.
        /// </summary>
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
        /// True only while a metafile DC is open.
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
