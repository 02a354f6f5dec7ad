using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	//
	// Summary:
	//     This class is the base class to all ZaldeLix database resident objects.
	[Wrapper("ZcDbObject")]
	public abstract partial class DBObject : Drawable
	{
		/// <summary>
		/// One registry shared by every wrapper of the same database object, keyed by ObjectId, so
		/// two wrappers for one Id reach the same event extender. Values are weak references, so
		/// the map does not keep an extender alive once nothing else refers to it.
		/// </summary>
		private static Dictionary<ObjectId, WeakReference> s_map = new Dictionary<ObjectId, WeakReference>();

		/// <summary>
		/// Returns the native pointer held by the base wrapper, cast to the database object type;
		/// the pointer is valid only while the wrapper holds it.
		/// </summary>
		internal unsafe ZcDbObject* GetUnmanagedObject()
		{
			if (this == null)
            {
				return null;
            }
			IntPtr wrapperObject = base.UnmanagedObject;
			return (ZcDbObject*)wrapperObject.ToPointer();
		}

		private void _ShadowDtor1()
		{
		}

		internal unsafe static Type GetTypeInfo()
		{
			return typeof(DBObject);
		}

		private void _ShadowDtor()
		{
		}

		private EventHandler m_pCancelledEvent;

		private ObjectEventHandler m_pCopiedEvent;

		private ObjectErasedEventHandler m_pErasedEvent;

		private EventHandler m_pGoodbyeEvent;

		private EventHandler m_pModifiedEvent;

		private EventHandler m_pModifiedXDataEvent;

		private EventHandler m_pModifyUndoneEvent;

		private ObjectClosedEventHandler m_pObjectClosedEvent;

		private EventHandler m_pOpenForModifyEvent;

		private EventHandler m_pReappendedEvent;

		private ObjectEventHandler m_pSubObjectModifiedEvent;

		private EventHandler m_pUnappendedEvent;

		/// <summary>
		/// autoDelete is passed through to the base wrapper and decides whether disposing this
		/// wrapper also deletes the native object.
		/// </summary>
		protected internal DBObject(IntPtr unmanagedObjPtr, bool autoDelete) 
			: base(unmanagedObjPtr, autoDelete)
		{
		}

		[Obsolete("Use Transaction instead")]
		//
		// Summary:
		//     Cancels edits to this object.
		//
		// Remarks:
		//     This method should be called only if the application wishes to back out changes
		//     that have been made to an object opened for WriteDwgWriteDwg. Note that this
		//     method is not implemented for certain objects, and calling it upon such an object
		//     will result in an eNotImplemented return value. Before an Cancel operation can
		//     be executed, this object must have been opened for write using either the Open()
		//     method or the ObjectId.Open(Autodesk.AutoCAD.DatabaseServices.OpenMode,System.Boolean,System.Boolean)
		//     method.
		//
		// Return values:
		//     eOk.
		//
		//     eNotOpenForWrite.
		//
		//     eNotImplemented.
		//
		//     eOutOfMemory.
		//
		//     eWasOpenForNotify.
		//
		//     eWasOpenForRead.
		//
		//     eWasOpenForUndo.
		public unsafe void Cancel()
		{
			// The native status code goes through Interop.Check, so a non-success result of the
			// cancel call is surfaced by Interop.Check rather than returned here.
			Interop.Check((int)Module1.DbObjectCancel(GetUnmanagedObject()));
		}

		[Obsolete("Use Transaction instead")]
		//
		// Summary:
		//     Called to close this DBObject.
		//
		// Remarks:
		//     This method should be called to notify ZCDB that programmatic access to this
		//     object is complete. It is mandatory for all objects opened for read or write.
		//     This method may cause paging to occur if the reference-count drops to zero. Note
		//     that any pointers to the internal data of this object that were obtained through
		//     this object become invalid after this method is called.
		//
		// Return values:
		//     eOk.
		public unsafe void Close()
		{
			// After this call the native object may be paged out, so pointers obtained through
			// this wrapper must not be reused.
			Interop.Check((int)Module1.DbObjectClose(GetUnmanagedObject()));
		}

		[Obsolete("Use Transaction instead")]
		//
		// Summary:
		//     Closes this DBObject and requests that ZCDB should immediately page it out.
		//
		// Remarks:
		//     This method calls the Close() and provides a hint to ZCDB that it may wish to
		//     page out the physical open copy of the object, resulting in this pointer becoming
		//     invalid.
		//
		// Return values:
		//     eOk.
		public unsafe void CloseAndPage([MarshalAs(UnmanagedType.U1)] bool onlyWhenClean)
		{
			// onlyWhenClean is marshalled as a single byte and passed unchanged to the native
			// call.
			Interop.Check((int)Module1.DbObjectCloseAndPage(GetUnmanagedObject(), onlyWhenClean));
		}

		//
		// Summary:
		//     Downgrades and open on this DBObject to notify.
		//
		// Parameters:
		//   wasWritable:
		//     If true, indicates that the object was originally open for write, false otherwise.
		//
		// Remarks:
		//     This method may be called to request that the ZCDB system reduce the level of
		//     access to a given ZCDB object. This should always be called after a call to the
		//     Autodesk.AutoCAD.DatabaseServices.DBObject.DowngradeToNotify(System.Boolean)
		//     method to restore the object to its original access level.
		//
		// Return values:
		//     eOk.
		public unsafe void DowngradeToNotify([MarshalAs(UnmanagedType.U1)] bool wasWritable)
		{
			// Call this only while the object is open; wasWritable tells the native side which
			// access level to restore later.
			Interop.Check((int)Module1.DbObjectDowngradeToNotify(this.GetUnmanagedObject(), wasWritable));
		}

		//
		// Summary:
		//     Gets, from storage, the object Id of the Autodesk.AutoCAD.DatabaseServices.Field
		//     object associated with this DBObject.
		//
		// Return values:
		//     The object Id of the Autodesk.AutoCAD.DatabaseServices.Field that links to this
		//     DBObject.
		public ObjectId GetField()
		{
			// Uses the fixed key "TEXT", so this overload and RemoveField() and SetField(Field)
			// all address the same field slot.
			return GetField("TEXT");
		}

		//
		// Summary:
		//     Returns the desired IParameter interface for this object.
		//
		// Parameters:
		//   name:
		//     IParameter interface name.
		//
		//   runtimeInterface:
		//     If true, finds the Runtime Parameter interface else finds the Stored Parameter
		//     interface for this object.
		//
		// Returns:
		//     Returns the desired IParameter interface for this object.
		//
		// Remarks:
		//     If you call the GetParameterInterface with a null name, i.e. "", then it returns
		//     an empty IParameter object. The empty IParameter object can be used as a parameter
		//     of an Autodesk.SharedCore.IValue.SetObject method to unset the parameter currently
		//     associated with the object.
		public IParameter GetParameterInterface(string name, [MarshalAs(UnmanagedType.U1)] bool runtimeInterface)
		{
			return null;
		}

		//
		// Summary:
		//     Returns the list of reactors associated with this object.
		//
		// Returns:
		//     The list of reactors associated with this object.
		[Obsolete("Use GetTransientReactors() instead.")]
		public List<RXObject> GetReactors()
		{
			// Kept only so older callers compile; it returns exactly what GetTransientReactors
			// returns.
			return GetTransientReactors();
		}

		//
		// Summary:
		//     Removes, from storage, the association between the ObjectId, if any, present
		//     in the extension dictionary, associated with the "TEXT" key, and this DBObject
		//     instance, and erases the Field object if its index count becomes zero.
		//
		// Return values:
		//     The resultObjId The object Id of the Autodesk.AutoCAD.DatabaseServices.Field
		//     which was disassocited.
		public ObjectId RemoveField()
		{
			// Same "TEXT" key as GetField(), so a field stored by SetField(Field) is the one
			// removed here.
			return RemoveField("TEXT");
		}

		//
		// Summary:
		//     Stores, and associates with this DBObject, the object Id of the Autodesk.AutoCAD.DatabaseServices.Field
		//     object, under the "TEXT" key. This method increments the index count of the
		//     specified Field object. Any reclamation is taking care of . There is no necessity
		//     to explicitly remove the object even if you remove the DBObject.
		//
		// Parameters:
		//   field:
		//     The Field object.
		//
		// Returns:
		//     The object Id of the Field that links to this DBObject.
		public ObjectId SetField(Field field)
		{
			// Same "TEXT" key as GetField() and RemoveField(), so a later call on this object
			// replaces the field stored under that key.
			return SetField("TEXT", field);
		}

		//
		// Summary:
		//     Gets whether edits to this object are being cancelled.
		public unsafe bool IsCancelling
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// The native result is compared with false so the managed getter always yields a
				// strict true or false.
				return Module1.DbObjectIsCancelling(GetUnmanagedObject()) != false;
			}
		}

		//
		// Summary:
		//     Gets whether this object is resident in a transaction.
		public unsafe bool IsTransactionResident
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// The native result is compared with false so the managed getter always yields a
				// strict true or false.
				return Module1.DbObjectIsTransactionResident(GetUnmanagedObject()) != false;
			}
		}

		//
		// Summary:
		//     Provides notification of the cancellation of a cloning operation.
		public event EventHandler Cancelled
		{
			// Every event below follows the same pattern: adding creates the shared extender on
			// demand and registers this wrapper with OnAdd before the handler is attached.
			add
			{
				// Passing true guarantees a non-null extender, so the handler can always be
				// attached.
				DBObjectEventExtender dBObjectEventExtender = GetEventExtender(true);
				dBObjectEventExtender.OnAdd(this);
				dBObjectEventExtender.Cancelled += value;
			}
			remove
			{
				// Passing false means removing a handler never creates an extender; if none is
				// alive there is nothing to detach and the call does nothing.
				DBObjectEventExtender eventExtender = GetEventExtender(false);
				if (eventExtender != null)
				{
					eventExtender.Cancelled -= value;
					// OnRemove runs after the handler is detached, so the extender sees the
					// handler list as it is after removal.
					eventExtender.OnRemove(this);
				}
			}
		}

		//
		// Summary:
		//     Provides notification of a cloning operation, as well as information peculiar
		//     to this particular event notification.
		public event ObjectEventHandler Copied
		{
			add
			{
				DBObjectEventExtender dBObjectEventExtender = GetEventExtender(true);
				dBObjectEventExtender.OnAdd(this);
				dBObjectEventExtender.Copied += value;
			}
			remove
			{
				DBObjectEventExtender eventExtender = GetEventExtender(false);
				if (eventExtender != null)
				{
					eventExtender.Copied -= value;
					eventExtender.OnRemove(this);
				}
			}
		}

		//
		// Summary:
		//     Provides notification when an object is erased, as well as information peculiar
		//     to this particular event notification.
		public event ObjectErasedEventHandler Erased
		{
			add
			{
				DBObjectEventExtender dBObjectEventExtender = GetEventExtender(true);
				dBObjectEventExtender.OnAdd(this);
				dBObjectEventExtender.Erased += value;
			}
			remove
			{
				DBObjectEventExtender eventExtender = GetEventExtender(false);
				if (eventExtender != null)
				{
					eventExtender.Erased -= value;
					eventExtender.OnRemove(this);
				}
			}
		}

		//
		// Summary:
		//     Provides notification when this object is killed off while it is still referenced.
		public event EventHandler Goodbye
		{
			add
			{
				DBObjectEventExtender dBObjectEventExtender = GetEventExtender(true);
				dBObjectEventExtender.OnAdd(this);
				dBObjectEventExtender.Goodbye += value;
			}
			remove
			{
				DBObjectEventExtender eventExtender = GetEventExtender(false);
				if (eventExtender != null)
				{
					eventExtender.Goodbye -= value;
					eventExtender.OnRemove(this);
				}
			}
		}

		//
		// Summary:
		//     Provides notification when the value of properties for this object have been
		//     changed.
		public event EventHandler Modified
		{
			add
			{
				DBObjectEventExtender dBObjectEventExtender = GetEventExtender(true);
				dBObjectEventExtender.OnAdd(this);
				dBObjectEventExtender.Modified += value;
			}
			remove
			{
				DBObjectEventExtender eventExtender = GetEventExtender(false);
				if (eventExtender != null)
				{
					eventExtender.Modified -= value;
					eventExtender.OnRemove(this);
				}
			}
		}

		//
		// Summary:
		//     Provides notification when the XData for this object have been changed.
		public event EventHandler ModifiedXData
		{
			add
			{
				DBObjectEventExtender dBObjectEventExtender = GetEventExtender(true);
				dBObjectEventExtender.OnAdd(this);
				dBObjectEventExtender.ModifiedXData += value;
			}
			remove
			{
				DBObjectEventExtender eventExtender = GetEventExtender(false);
				if (eventExtender != null)
				{
					eventExtender.ModifiedXData -= value;
					eventExtender.OnRemove(this);
				}
			}
		}

		//
		// Summary:
		//     Provides notification when changes to an object have been undone.
		public event EventHandler ModifyUndone
		{
			add
			{
				DBObjectEventExtender dBObjectEventExtender = GetEventExtender(true);
				dBObjectEventExtender.OnAdd(this);
				dBObjectEventExtender.ModifyUndone += value;
			}
			remove
			{
				DBObjectEventExtender eventExtender = GetEventExtender(false);
				if (eventExtender != null)
				{
					eventExtender.ModifyUndone -= value;
					eventExtender.OnRemove(this);
				}
			}
		}

		//
		//     Provides notification when an object is closed.
		public event ObjectClosedEventHandler ObjectClosed
		{
			add
			{
				DBObjectEventExtender dBObjectEventExtender = GetEventExtender(true);
				dBObjectEventExtender.OnAdd(this);
				dBObjectEventExtender.ObjectClosed += value;
			}
			remove
			{
				DBObjectEventExtender eventExtender = GetEventExtender(false);
				if (eventExtender != null)
				{
					eventExtender.ObjectClosed -= value;
					eventExtender.OnRemove(this);
				}
			}
		}

		//
		// Summary:
		//     Provides notification when an object is opened for modify.
		public event EventHandler OpenedForModify
		{
			add
			{
				DBObjectEventExtender dBObjectEventExtender = GetEventExtender(true);
				dBObjectEventExtender.OnAdd(this);
				dBObjectEventExtender.OpenedForModify += value;
			}
			remove
			{
				DBObjectEventExtender eventExtender = GetEventExtender(false);
				if (eventExtender != null)
				{
					eventExtender.OpenedForModify -= value;
					eventExtender.OnRemove(this);
				}
			}
		}

		//
		// Summary:
		//     Provides notification when an object is re-appended to a database.
		public event EventHandler Reappended
		{
			add
			{
				DBObjectEventExtender dBObjectEventExtender = GetEventExtender(true);
				dBObjectEventExtender.OnAdd(this);
				dBObjectEventExtender.Reappended += value;
			}
			remove
			{
				DBObjectEventExtender eventExtender = GetEventExtender(false);
				if (eventExtender != null)
				{
					eventExtender.Reappended -= value;
					eventExtender.OnRemove(this);
				}
			}
		}

		//
		// Summary:
		//     Provides notification when a sub-object of this object is modified.
		public event ObjectEventHandler SubObjectModified
		{
			add
			{
				DBObjectEventExtender dBObjectEventExtender = GetEventExtender(true);
				dBObjectEventExtender.OnAdd(this);
				dBObjectEventExtender.SubObjectModified += value;
			}
			remove
			{
				DBObjectEventExtender eventExtender = GetEventExtender(false);
				if (eventExtender != null)
				{
					eventExtender.SubObjectModified -= value;
					eventExtender.OnRemove(this);
				}
			}
		}

		//
		// Summary:
		//     Provides notification when an object is un-appended from its database.
		public event EventHandler Unappended
		{
			add
			{
				DBObjectEventExtender dBObjectEventExtender = GetEventExtender(true);
				dBObjectEventExtender.OnAdd(this);
				dBObjectEventExtender.Unappended += value;
			}
			remove
			{
				DBObjectEventExtender eventExtender = GetEventExtender(false);
				if (eventExtender != null)
				{
					eventExtender.Unappended -= value;
					eventExtender.OnRemove(this);
				}
			}
		}

		//
		// Summary:
		//     Retrieves the Autodesk.AutoCAD.DatabaseServices.DBObjectEventExtender associated
		//     with this object.
		//
		// Parameters:
		//   create:
		//     Set to true to create one if missing from this RXObject.
		//
		// Returns:
		//     The Autodesk.AutoCAD.DatabaseServices.DBObjectEventExtender associated with this
		//     object.
		public DBObjectEventExtender GetEventExtender([MarshalAs(UnmanagedType.U1)] bool create)
		{
			// Lookup is by Id, not by wrapper instance, so any wrapper of the same database object
			// gets the same live extender.
			DBObjectEventExtender dBObjectEventExtender;
			WeakReference weakReference = null;
			// An entry can exist whose target has been collected; IsAlive filters those out so a
			// dead extender is never returned.
			if (DBObject.s_map.TryGetValue(Id, out weakReference) && weakReference.IsAlive)
			{
				return (DBObjectEventExtender)weakReference.Target;
			}
			else
			{
				// With create false and no live extender, the result is null, and callers must
				// check for it.
				dBObjectEventExtender = null;
				if (create)
				{
					dBObjectEventExtender = new DBObjectEventExtender();
					// Assigning through the indexer overwrites a dead entry for the same Id
					// instead of failing on a duplicate key.
					DBObject.s_map[Id] = new WeakReference(dBObjectEventExtender);
				}
				return dBObjectEventExtender;
			}
		}

		/// <summary>
		/// This attribute lets the try/finally blocks below run even when the shadow destructor
		/// raises a corrupted-state exception, so the base disposal is still reached.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// True means an explicit Dispose call; false means the finalizer path, where other
			// managed objects may already be gone.
			if (disposing)
			{
				try
				{
					_ShadowDtor1();
				}
				finally
				{
					// In finally so the base wrapper releases its native object even if the shadow
					// destructor throws.
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					_ShadowDtor();
				}
				finally
				{
					// In finally so the finalizer path also always reaches the base disposal.
					base.Dispose(false);
				}
			}
		}
	}

	/// <summary>
	/// Concrete type that lets a native database object be wrapped when no more specific managed
	/// class is used.
	/// </summary>
	internal sealed class ImpDBObject : DBObject
	{
		protected internal ImpDBObject(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
		{
		}
	}
}
