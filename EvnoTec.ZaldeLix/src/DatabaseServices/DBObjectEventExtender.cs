/*
 * Holds one delegate field per object event and a raise_ method for each that calls whatever
 * handlers are stored there. Each raise_ method copies its field into a local before the null
 * check, so the check and the call use the same delegate. A native reactor pointer is also kept;
 * it is null after construction. Both disposal paths end in uwr.
 */
using System;
using static CEXApp.ThisCadInstance;
using EvnoTec.ZaldeLix.Runtime;
using System.Runtime.ExceptionServices;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public partial class DBObjectEventExtender : IDisposable
	{

		/// <summary>
		/// Null after construction.
		/// </summary>
		unsafe OdMgObjectReactor* m_pReactor;

		/// <summary>
		/// These handler fields start as null. A null field means the matching raise_ method does
		/// nothing.
		/// </summary>
		System.EventHandler m_pCancelledEvent= null;
		ObjectEventHandler m_pCopiedEvent= null;
		ObjectErasedEventHandler m_pErasedEvent= null;
		System.EventHandler m_pGoodbyeEvent= null;
		System.EventHandler m_pModifiedEvent= null;
		System.EventHandler m_pModifiedXDataEvent= null;
		System.EventHandler m_pModifyUndoneEvent= null;
		ObjectClosedEventHandler m_pObjectClosedEvent= null;
		System.EventHandler m_pOpenedForModifyEvent= null;
		System.EventHandler m_pReappendedEvent= null;
		ObjectEventHandler m_pSubObjectModifiedEvent= null;
		System.EventHandler m_pUnappendedEvent= null;

		unsafe public DBObjectEventExtender()
		{
			m_pReactor = null;
		}
		/// <summary>
		/// Only calls uwr, so both branches of Dispose(bool) do the same work.
		/// </summary>
		private void ReleaseManaged()
		{
			uwr();
		}
		/// <summary>
		/// SpecialName marks this as an event raise accessor by convention. The same pattern
		/// repeats for every event below.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public void raise_Cancelled(object sender, EventArgs e)
		{
			EventHandler receivers = m_pCancelledEvent;
			if (((Delegate)receivers) != null)
			{
				receivers(sender, e);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void raise_Copied(object sender, ObjectEventArgs e)
		{
			ObjectEventHandler receivers = m_pCopiedEvent;
			if (((Delegate)receivers) != null)
			{
				receivers(sender, e);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void raise_Erased(object sender, ObjectErasedEventArgs e)
		{
			ObjectErasedEventHandler receivers = m_pErasedEvent;
			if (((Delegate)receivers) != null)
			{
				receivers(sender, e);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void raise_Goodbye(object sender, EventArgs e)
		{
			EventHandler receivers = m_pGoodbyeEvent;
			if (((Delegate)receivers) != null)
			{
				receivers(sender, e);
			}
		}


		[System.Runtime.CompilerServices.SpecialName]
		public void raise_Modified(object sender, EventArgs e)
		{
			EventHandler receivers = m_pModifiedEvent;
			if (((Delegate)receivers) != null)
			{
				receivers(sender, e);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void raise_ModifiedXData(object sender, EventArgs e)
		{
			EventHandler receivers = m_pModifiedXDataEvent;
			if (((Delegate)receivers) != null)
			{
				receivers(sender, e);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void raise_ModifyUndone(object sender, EventArgs e)
		{
			EventHandler receivers = m_pModifyUndoneEvent;
			if (((Delegate)receivers) != null)
			{
				receivers(sender, e);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void raise_ObjectClosed(object sender, ObjectClosedEventArgs e)
		{
			ObjectClosedEventHandler receivers = m_pObjectClosedEvent;
			if (((Delegate)receivers) != null)
			{
				receivers(sender, e);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void raise_OpenedForModify(object sender, EventArgs e)
		{
			EventHandler receivers = m_pOpenedForModifyEvent;
			if (((Delegate)receivers) != null)
			{
				receivers(sender, e);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void raise_Reappended(object sender, EventArgs e)
		{
			EventHandler receivers = m_pReappendedEvent;
			if (((Delegate)receivers) != null)
			{
				receivers(sender, e);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void raise_SubObjectModified(object sender, ObjectEventArgs e)
		{
			ObjectEventHandler receivers = m_pSubObjectModifiedEvent;
			if (((Delegate)receivers) != null)
			{
				receivers(sender, e);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void raise_Unappended(object sender, EventArgs e)
		{
			EventHandler receivers = m_pUnappendedEvent;
			if (((Delegate)receivers) != null)
			{
				receivers(sender, e);
			}
		}
		/// <summary>
		/// With disposing set to true it goes through ReleaseManaged; with false it calls uwr
		/// directly.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ReleaseManaged();
			}
			else
			{
				uwr();
			}
		}
		/// <summary>
		/// Releases resources first, then tells the GC not to run a finalizer for this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
