/*
 * Wraps the native dynamic linker and exposes its module load and unload notifications as six
 * events, each carrying a DynamicLinkerEventArgs with the file name. Each event keeps its own
 * delegate field. The add accessor calls addEvent with that event's code before storing the first
 * handler, and the remove accessor calls removeEvent once the list becomes empty, so native
 * registration tracks whether any handler is attached. The internal Fire methods raise the events
 * with this linker as sender, and the query members return fixed values.
 */
using System;

using EvnoTec.ZaldeLix.Internal;


namespace EvnoTec.ZaldeLix.Runtime
{
	public class DynamicLinkerEventArgs : EventArgs
	{
		private string m_fileName;

		public string FileName => m_fileName;

		public DynamicLinkerEventArgs(string fileName)
		{
			m_fileName = fileName;
		}
	}

	[Wrapper("ZcRxDynamicLinker")]
	public sealed partial class DynamicLinker : RXObject
	{
		private unsafe ZcMgDynamicLinkerReactor* m_reactor;

		private ModuleLoadAbortedEventHandler m_pModuleLoadAborted;

		private ModuleLoadedEventHandler m_pModuleLoaded;

		private ModuleLoadingEventHandler m_pModuleLoading;

		private ModuleUnloadAbortedEventHandler m_pModuleUnloadAborted;

		private ModuleUnloadedEventHandler m_pModuleUnloaded;

		private ModuleUnloadingEventHandler m_pModuleUnloading;

		public event ModuleLoadAbortedEventHandler ModuleLoadAborted
		{
			add
			{
				// addEvent runs before the combine, and only when no handler is stored. Adding a
				// null handler to an empty list leaves the field null, so the next add calls
				// addEvent again.
				if (m_pModuleLoadAborted == null)
				{
					addEvent(2);
				}
				m_pModuleLoadAborted = (ModuleLoadAbortedEventHandler)Delegate.Combine(m_pModuleLoadAborted, value);
			}
			remove
			{
				// Assigning and testing in one expression checks the list left after removal. With
				// handlers A and B, removing A keeps B and skips removeEvent(2); removing B leaves
				// null and calls it. Removing a handler from an empty list also yields null, so
				// removeEvent(2) runs again.
				ModuleLoadAbortedEventHandler moduleLoadAbortedEventHandler = (m_pModuleLoadAborted = (ModuleLoadAbortedEventHandler)Delegate.Remove(m_pModuleLoadAborted, value));
				if (moduleLoadAbortedEventHandler == null)
				{
					removeEvent(2);
				}
			}
		}

		/// <summary>
		/// Same first-add and last-remove pattern with code 1; the six events use six different
		/// powers of two.
		/// </summary>
		public event ModuleLoadedEventHandler ModuleLoaded
		{
			add
			{
				if (m_pModuleLoaded == null)
				{
					addEvent(1);
				}
				m_pModuleLoaded = (ModuleLoadedEventHandler)Delegate.Combine(m_pModuleLoaded, value);
			}
			remove
			{
				ModuleLoadedEventHandler moduleLoadedEventHandler = (m_pModuleLoaded = (ModuleLoadedEventHandler)Delegate.Remove(m_pModuleLoaded, value));
				if (moduleLoadedEventHandler == null)
				{
					removeEvent(1);
				}
			}
		}

		public event ModuleLoadingEventHandler ModuleLoading
		{
			add
			{
				if (m_pModuleLoading == null)
				{
					addEvent(4);
				}
				m_pModuleLoading = (ModuleLoadingEventHandler)Delegate.Combine(m_pModuleLoading, value);
			}
			remove
			{
				ModuleLoadingEventHandler moduleLoadingEventHandler = (m_pModuleLoading = (ModuleLoadingEventHandler)Delegate.Remove(m_pModuleLoading, value));
				if (moduleLoadingEventHandler == null)
				{
					removeEvent(4);
				}
			}
		}

		public event ModuleUnloadAbortedEventHandler ModuleUnloadAborted
		{
			add
			{
				if (m_pModuleUnloadAborted == null)
				{
					addEvent(8);
				}
				m_pModuleUnloadAborted = (ModuleUnloadAbortedEventHandler)Delegate.Combine(m_pModuleUnloadAborted, value);
			}
			remove
			{
				ModuleUnloadAbortedEventHandler moduleUnloadAbortedEventHandler = (m_pModuleUnloadAborted = (ModuleUnloadAbortedEventHandler)Delegate.Remove(m_pModuleUnloadAborted, value));
				if (moduleUnloadAbortedEventHandler == null)
				{
					removeEvent(8);
				}
			}
		}

		public event ModuleUnloadedEventHandler ModuleUnloaded
		{
			add
			{
				if (m_pModuleUnloaded == null)
				{
					addEvent(16);
				}
				m_pModuleUnloaded = (ModuleUnloadedEventHandler)Delegate.Combine(m_pModuleUnloaded, value);
			}
			remove
			{
				ModuleUnloadedEventHandler moduleUnloadedEventHandler = (m_pModuleUnloaded = (ModuleUnloadedEventHandler)Delegate.Remove(m_pModuleUnloaded, value));
				if (moduleUnloadedEventHandler == null)
				{
					removeEvent(16);
				}
			}
		}

		public event ModuleUnloadingEventHandler ModuleUnloading
		{
			add
			{
				if (m_pModuleUnloading == null)
				{
					addEvent(32);
				}
				m_pModuleUnloading = (ModuleUnloadingEventHandler)Delegate.Combine(m_pModuleUnloading, value);
			}
			remove
			{
				ModuleUnloadingEventHandler moduleUnloadingEventHandler = (m_pModuleUnloading = (ModuleUnloadingEventHandler)Delegate.Remove(m_pModuleUnloading, value));
				if (moduleUnloadingEventHandler == null)
				{
					removeEvent(32);
				}
			}
		}

		internal DynamicLinker(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		internal unsafe ZcRxDynamicLinker* GetUnmanagedObject()
		{
			return (ZcRxDynamicLinker*)UnmanagedObject.ToPointer();
		}

		/// <summary>
		/// The null-conditional call reads the field once, so with no handlers nothing runs and no
		/// exception is thrown.
		/// </summary>
		internal void FireModuleLoadAborted(DynamicLinkerEventArgs e)
		{
			m_pModuleLoadAborted?.Invoke(this, e);
		}

		internal void FireModuleLoaded(DynamicLinkerEventArgs e)
		{
			m_pModuleLoaded?.Invoke(this, e);
		}

		internal void FireModuleLoading(DynamicLinkerEventArgs e)
		{
			m_pModuleLoading?.Invoke(this, e);
		}

		internal void FireModuleUnloadAborted(DynamicLinkerEventArgs e)
		{
			m_pModuleUnloadAborted?.Invoke(this, e);
		}

		internal void FireModuleUnloaded(DynamicLinkerEventArgs e)
		{
			m_pModuleUnloaded?.Invoke(this, e);
		}

		internal void FireModuleUnloading(DynamicLinkerEventArgs e)
		{
			m_pModuleUnloading?.Invoke(this, e);
		}

		/// <summary>
		/// Returns false for any module name, null included.
		/// </summary>
		public bool IsAppBusy(string moduleName)
		{
			return false;
		}

		public bool IsApplicationLocked(string moduleName)
		{
			return false;
		}

		public bool IsAppMdiAware(string moduleName)
		{
			return false;
		}

		/// <summary>
		/// Always 0.
		/// </summary>
		public int ProductLcid => 0;
	}
}
