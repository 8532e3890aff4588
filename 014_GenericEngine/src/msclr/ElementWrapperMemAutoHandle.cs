/*
 * Owns one BaseElementWrapperMem and disposes it when Dispose is called. There is no finalizer, so
 * the wrapper is released only by an explicit Dispose; get and op_MemberSelection return the same
 * reference without handing over ownership.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using GenericEngine;

namespace msclr
{
    internal class ElementWrapperMemAutoHandle : IDisposable
    {
        public ElementWrapperMemAutoHandle(BaseElementWrapperMem _ptr)
        {
            m_handle = _ptr;
        }

        #region Finalisation

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            // With disposing false nothing happens; the held wrapper has its own finalizer.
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

        #region Membres publiques

        public BaseElementWrapperMem @get()
        {
            return m_handle;
        }

        #region Résultat

        public BaseElementWrapperMem op_MemberSelection()
        {
            return m_handle;
        }

        #endregion

        #endregion

        #region Membres privés

        void DisposeHandle()
        {
            // The reference stays in m_handle after disposal, so get() still returns the now
            // disposed wrapper.
            BaseElementWrapperMem mem = m_handle;
            if (mem != null)
            {
                mem.Dispose();
            }
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.I1)]
        bool valid()
        {
            return m_handle != null;
        }

        #region Membres privés protégés

        private BaseElementWrapperMem m_handle;

        #endregion

        #endregion
    }
}
