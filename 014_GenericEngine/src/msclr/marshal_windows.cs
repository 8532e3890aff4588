/*
 * Scoped owners for GDI+ objects: each holder takes a Metafile or a Graphics at construction and
 * disposes it on Dispose, skipping a null one. Neither holder has a finalizer, so nothing is freed
 * unless Dispose is called. Only MetafileAutoHandle can give up ownership, through release.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using SDI = System.Drawing.Imaging;


namespace msclr
{
    internal class MetafileAutoHandle : IDisposable
    {
        public MetafileAutoHandle(System.Drawing.Imaging.Metafile _ptr)
        {
            m_handle = _ptr;
        }

        #region Finalisation

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            // With disposing false nothing happens, so the Metafile is released only through the
            // explicit path.
            if (disposing)
            {
                this.DisposeHandle();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion

        #region Methodes publiques

        public System.Drawing.Imaging.Metafile @get()
        {
            return m_handle;
        }

        /// Renvoi une référence sur l'objet détenu par l'instance. Cette
        /// dernière n'est plus responsable du cicle de vie de l'objet détenu.
        public System.Drawing.Imaging.Metafile release()
        {
            // Clearing the field hands ownership to the caller. If release is called and then
            // Dispose, release returns the metafile and Dispose finds null and frees nothing.
            System.Drawing.Imaging.Metafile result =m_handle;
            m_handle = null;
            return result;
        }

        #endregion

        #region Methodes privees

        void DisposeHandle() {
            System.Drawing.Imaging.Metafile mf = m_handle;
            if (mf != null)
            {
                mf.Dispose();
            }

            // Keeps the holder reachable until the Metafile's Dispose has returned.
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.I1)]
        bool valid()
        {
            return m_handle != null;
        }

        #region Membres privés protégés

        private System.Drawing.Imaging.Metafile m_handle;

        #endregion

        #endregion
    }

    internal class GraphicsAutoHandle : IDisposable
    {
        public GraphicsAutoHandle(System.Drawing.Graphics _ptr)
        {
            m_handle = _ptr;
        }

        #region Finalisation

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            if (disposing)
            {
               this.DisposeHandle();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion

        #region Methodes publiques

        public System.Drawing.Graphics @get()
        {
            return m_handle;
        }
        #endregion

        #region Methodes privees

        void DisposeHandle()
        {
            // There is no release counterpart in this class, so a non-null Graphics given to this
            // holder is always disposed by its Dispose.
            System.Drawing.Graphics g = m_handle;
            if (g != null)
            {
                g.Dispose();
            }
            GC.KeepAlive(this);
        }
        [return: MarshalAs(UnmanagedType.I1)]
        bool valid()
        {
            return m_handle != null;
        }
        #region Membres privés protégés

        private System.Drawing.Graphics m_handle;

        #endregion
        #endregion
    }
}
