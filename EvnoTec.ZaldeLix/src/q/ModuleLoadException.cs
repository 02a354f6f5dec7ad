/*
 * Supports module load and unload handling. ModuleLoadException carries a message, an optional
 * inner exception and serialization support. ModuleUninitializer is a process-wide stack of
 * cleanup handlers. AddHandler pushes a handler under a shared lock, and when the domain unloads
 * or the process exits, the singleton runs every handler under that same lock.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
using System.Threading;

namespace q
{
    [Serializable]
    internal class ModuleLoadException : Exception
    {
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        protected ModuleLoadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public ModuleLoadException(String message, Exception innerException)
            : base(message, innerException)
        {
        }

        public ModuleLoadException(String message)
            : base(message)
        {
        }
    }

    internal class ModuleUninitializer : Stack
    {
        /// <summary>
        /// Guards the handler stack for both AddHandler and SingletonDomainUnload.
        /// </summary>
        private static object @lock;
        internal static ModuleUninitializer _ModuleUninitializer;

        [SecurityCritical]
        static ModuleUninitializer()
        {
            // The lock is created before the singleton, so it already exists by the time any
            // caller can reach the instance.
            @lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            // One delegate serves both events, so cleanup runs whether the domain unloads or the
            // process exits.
            EventHandler unmanagedCleanupHandler = new EventHandler(SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += unmanagedCleanupHandler;
            AppDomain.CurrentDomain.ProcessExit += unmanagedCleanupHandler;
        }

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);
                // Prepares the handler in advance so the unload path can call it inside a
                // constrained execution region.
                RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            }
            finally
            {
                // The lock is released only if Enter actually acquired it.
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }

        [SecurityCritical]
        [PrePrepareMethod]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);
                // A Stack enumerates newest first, so handlers run in reverse order of
                // registration. A handler that throws stops the ones after it, while finally still
                // releases the lock.
                foreach (EventHandler eventHandler in this)
                {
                    eventHandler(source, arguments);
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }
    }
}
