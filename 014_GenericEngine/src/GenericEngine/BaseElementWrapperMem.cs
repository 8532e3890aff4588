/*
 * Base for wrappers that expose a BaseElementWrapper through the virtual Element property, which
 * returns null here, so a subclass has to override it. The constructor refuses any instance whose
 * Element is null. Disposal, whether from Dispose or from the finalizer, goes through
 * InternalDispose, and on the disposing path that method checks that Element has gone back to
 * null.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace GenericEngine
{
    public class BaseElementWrapperMem : IDisposable
    {
        /// <summary>
        /// Element is virtual, so this reads the subclass override before the subclass constructor
        /// body has run; the override must already return non-null at this point or construction
        /// throws.
        /// </summary>
        protected BaseElementWrapperMem()
        {
            Commun.Various.Traceur.Assert(this.Element != null);

            if (Element == null)
                throw new InvalidOperationException();
        }

        #region Finalisation

        ~BaseElementWrapperMem()
        {
            this.InternalDispose(false);
        }


        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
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
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }


        #endregion

        #region Implicitation

        virtual public BaseElementWrapper Element
        {
            get
            {
                return null;
            }
        }

        #region Résultat

        public BaseElementWrapper op_MemberSelection()
        {
            return this.Element;
        }

        /// <summary>
        /// Returns Element unchanged, like op_MemberSelection, so both give null unless a subclass
        /// overrides Element.
        /// </summary>
        public BaseElementWrapper op_Implicit()
        {
            return this.Element;
        }

        #endregion

        #endregion

        #region Membres privés

        [HandleProcessCorruptedStateExceptions]
        protected virtual void InternalDispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            Commun.Various.Traceur.Assert(disposing);

            // On teste l'élément afin d'assurer la bonne synchronisation entre
            // les deux éléments de la classe qui la constitue.
            if (disposing)
                Commun.Various.Traceur.Assert(this.Element == null);
        }

        #endregion
    }
}
