/*
 * Runs registered cleanup handlers when the application domain unloads or the process exits, and
 * defines the exceptions used when a module fails to load. A single ModuleUninitializer, created
 * by the static constructor, subscribes itself to both AppDomain events. AddHandler pushes
 * handlers onto it and SingletonDomainUnload invokes them, both under one static lock.
 * ModuleLoadExceptionHandlerException carries a nested exception next to the inner one and keeps
 * it through serialization and ToString.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security;
using System.Threading;

using System.Security.Permissions;
using System.Security.Policy;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization;

[assembly: SecurityRules(SecurityRuleSet.Level2)]

namespace ModuleSupport
{
    internal class ModuleUninitializer : Stack
    {
        internal static ModuleUninitializer _ModuleUninitializer;
        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            // locked records whether Monitor.Enter took the lock, so the finally releases it only
            // when it was actually acquired.
            bool locked = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref locked);

                // Prepares the handler's code ahead of time, so that invoking it during unload
                // does not have to compile it at that point.
                RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            }
            finally
            {
                if (locked)
                    Monitor.Exit(@lock);
            }
        }
        /// <summary>
        /// Static, so every caller shares one lock; its initializer runs before the static
        /// constructor body that creates the singleton.
        /// </summary>
        static readonly Object  @lock = new Object();


        [SecurityCritical]
        static ModuleUninitializer()
        {
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            EventHandler singletonHandler =  new EventHandler(SingletonDomainUnload);
            // Both events go to the same handler, so registered handlers run on either event, and
            // run again if both events are raised.
            AppDomain.CurrentDomain.DomainUnload += singletonHandler;
            AppDomain.CurrentDomain.ProcessExit += singletonHandler;
        }

        [SecurityCritical]
        [PrePrepareMethod]
        private void SingletonDomainUnload(Object source, EventArgs arguments)
        {
            bool locked = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref locked);
                // Call through all the delegates
                foreach (EventHandler target in this)
                {
                    // A Stack enumerates from the top, so handlers run in reverse order of
                    // registration: if A then B are added, B runs before A. Handlers are never
                    // popped, and an exception from one handler skips the rest and leaves through
                    // the finally.
                    target.Invoke(source, arguments);
                }
            }
            finally
            {
                if (locked)
                    Monitor.Exit(@lock);
            }
        }
    }

    #region class ModuleLoadException

    [Serializable]
    class ModuleLoadException : Exception
    {
        /// <summary>
        /// Text for a load failure in which a second exception occurred while the first was being
        /// handled.
        /// </summary>
        public const string Nested = "A nested exception occurred after the "
           + "primary exception that caused the C++ module to fail to load.\n";

        protected ModuleLoadException(
           System.Runtime.Serialization.SerializationInfo info,
           System.Runtime.Serialization.StreamingContext context)
            : base(info, context) {}

        public ModuleLoadException(string message, Exception innerException)
            : base(message, innerException) { }

        public ModuleLoadException(string message)
            : base(message) { }
    };


    #endregion


    #region class ModuleLoadExceptionHandlerException

    [Serializable]
    class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        private const string formatString =
           "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n"
           + "--- End of primary exception ---\n\n"
           + "--- Start of nested exception ---\n{3}"
           + "\n--- End of nested exception ---\n";

        private Exception _NestedException;

        protected ModuleLoadExceptionHandlerException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // Reads the value that GetObjectData stores under the same NestedException key; both
            // sides must use the same name for the value to survive serialization.
            this._NestedException = (Exception)info.GetValue(
                "NestedException", typeof(Exception));
        }


        public ModuleLoadExceptionHandlerException(string message,
            Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
            this._NestedException = nestedException;
        }



        public Exception NestedException
        {
            get
            {
                return _NestedException;
            }

            set
            {
                _NestedException = value; 
            }
        }


        public override string ToString()
        {
            // Fills formatString with the type, the message or an empty string, the inner
            // exception text and the nested exception text. A null inner or nested exception
            // leaves its section empty but keeps the markers around it.
            return String.Format(formatString, this.GetType(),
                Message ?? String.Empty,
                InnerException != null ? InnerException.ToString()
                    : String.Empty,
                NestedException != null ? NestedException.ToString()
                    : String.Empty);
        }


        [SecurityCritical]
        public override void GetObjectData(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(
                "NestedException", NestedException, typeof(Exception));
        }
    }
    #endregion
}
