/*
 * Wraps native runtime objects for managed callers: system variables, the variable dictionary,
 * variable change event data, overrules, and the string marshalling helpers used for interop. Each
 * wrapper keeps a native pointer in its DisposableWrapper base, casts it back in
 * GetUnmanagedObject, and passes it to Module1 functions; calls that return a status go through
 * Interop.Check. SystemObjects builds one shared Variables instance the first time it is asked
 * for. Enumerating that instance takes a snapshot of the variable names and looks each Variable up
 * by name. Event args hold a native pointer that Dispose only clears, and marshal_context disposes
 * the nodes it has collected.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Windows.Interop;
using AdWindows = System.Windows;
using System.Reflection;
using System.Collections.Generic;
using msclr.interop;
namespace EvnoTec.ZaldeLix.Runtime
{
	public sealed partial class RuntimeSystem
	{
		private static unsafe std.acy* ms_map;
		private static string ms_ism;
		private static string ms_modelDocObj;
		private static string ms_objectdbx;
		private static string ms_sceneOE;
		private static string ms_pointClouddbx;
		private static string ms_geoObj;
		private static unsafe ZcGsGraphicsKernel* ms_pZcGsGraphicsKernel;
		private static unsafe HINSTANCE__* hZcDrawBridge;
		/// <summary>
		/// Ignores its argument and always returns 1.
		/// </summary>
		public static int Main(string pwzArgument)
		{
			return 1;
		}
		/// <summary>
		/// Order matters here: the modeler is ended only if it reports started, and the worker is
		/// torn down only while gsv is set. Clearing gsv before cleanup means a second Terminate
		/// call skips TerminateWorker.
		/// </summary>
		public static void Terminate()
		{
			if (Module1.zcdbIsModelerStarted())
				Module1.zcdbModelerEnd();
			if (Module1.gsv)
				TerminateWorker();
			Module1.gsv = false;
			Module1.zcdbCleanUp();
		}
		/// <summary>
		/// Starts every cached path string as empty and every native pointer and function pointer
		/// as null. Code that later fills them can test for empty or null to tell whether they are
		/// set.
		/// </summary>
		static unsafe RuntimeSystem()
		{
			ms_ism = "";
			ms_modelDocObj = "";
			ms_objectdbx = "";
			ms_sceneOE = "";
			ms_pointClouddbx = "";
			ms_geoObj = "";
			ms_pZcGsGraphicsKernel = (ZcGsGraphicsKernel*)0;
			getGraphicsKernelFunc = (void*)null;
			releaseGraphicsKernelFunc = (void*)null;
			getGraphicsConfigFunc = (void*)null;
			hZcDrawBridge = (HINSTANCE__*)0;
		}
	}
	public sealed class SystemObjects
	{
		private static DynamicLinker m_dynamicLinker;
		private static Variables m_variables;
		/// <summary>
		/// Built lazily on first access from the pointer Module1.tzh returns. Later reads return
		/// the same wrapper, so handlers attached to its events persist across reads.
		/// </summary>
		public static unsafe Variables Variables
		{
			get
			{
				if (null == m_variables)
					m_variables = new Variables(Module1.tzh());
				return m_variables;
			}
		}
		/// <summary>
		/// The private constructor means the class is used only through its static members.
		/// </summary>
		private SystemObjects()
		{
		}
		static SystemObjects()
		{
			m_dynamicLinker = null;
			m_variables = null;
		}
	}
	/// <summary>
	/// Applied at most once per assembly and not inherited. The attribute only stores the four
	/// strings it is given and returns them unchanged through its properties.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
	public sealed class SecuredApplicationAttribute : Attribute
	{
		private string license_;
		private string ourSig_;
		private string clientSig_;
		private string clientPublicKey_;
		public SecuredApplicationAttribute(string license, string ourSignature, string clientSignature, string clientPublicKey)
		{
			license_ = license;
			ourSig_ = ourSignature;
			clientSig_ = clientSignature;
			clientPublicKey_ = clientPublicKey;
		}
		public string ClientPublicKey
		{
			get
			{
				return clientPublicKey_;
			}
		}
		public string License
		{
			get
			{
				return license_;
			}
		}
		public string OurSignature
		{
			get
			{
				return ourSig_;
			}
		}
		public string ClientSignature
		{
			get
			{
				return clientSig_;
			}
		}
	}
}
namespace EvnoTec.ZaldeLix.Runtime
{
	public class Variable : DisposableWrapper
	{
		public sealed class RangeInfo : DisposableWrapper
		{
			/// <summary>
			/// Reinterprets the IntPtr held by the DisposableWrapper base as the native range type.
			/// </summary>
			internal unsafe ZcRxVariable.Range* GetUnmanagedObject()
			{
				IntPtr unmanagedPointer = UnmanagedObject;
				return (ZcRxVariable.Range*)unmanagedPointer.ToPointer();
			}
			internal RangeInfo(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
				: base(unmanagedPointer, autoDelete)
			{
			}
			/// <summary>
			/// Unlike Variable, whose override is empty, this wrapper frees its native range
			/// through Module1.delete.
			/// </summary>
			protected sealed override unsafe void DeleteUnmanagedObject()
			{
				Module1.delete(GetUnmanagedObject(), 8uL);
			}
			public unsafe int LowerBound
			{
				get
				{
					return GetUnmanagedObject()->lowerBound;
				}
				set
				{
					GetUnmanagedObject()->lowerBound = value;
				}
			}
		}
		/// <summary>
		/// Bit flags that can be combined. For example, SpacesAllowed | NoUndo gives 5, which can
		/// be tested against the short returned by TypeFlags.
		/// </summary>
		public enum TypeFlagsInfo
		{
			None = 0,
			SpacesAllowed = 1,
			DotMeansEmpty = 2,
			NoUndo = 4,
			Chatty = 8
		}
		public enum StorageType
		{
			PerSession,
			PerUser,
			PerProfile,
			PerDatabase,
			/// <summary>
			/// PerViewport is pinned to 4 so that all five members match the native storage values
			/// by number. Variables.Reset depends on this when it casts the managed filter straight
			/// to the native enum.
			/// </summary>
			PerViewport = 4
		}
		public enum SecondaryTypeInfo
		{
			None = 0,
			Boolean = 1,
			SymbolName = 2,
			Area = 3,
			Distance = 4,
			Angle = 5,
			UnitlessReal = 6,
			/// <summary>
			/// Last is an alias of UnitlessReal (both 6), so a switch cannot list both.
			/// </summary>
			Last = 6
		}
		private VariableChangedEventHandler m_changedEvent;
		private VariableChangingEventHandler m_changingEvent;
		private unsafe adp* m_pReactor;
		/// <summary>
		/// Reinterprets the stored base pointer as the native variable, without any copy.
		/// </summary>
		internal unsafe ZcRxVariable* GetUnmanagedObject()
		{
			if (null == this)
				return default(ZcRxVariable*);
			IntPtr unmanagedPointer = UnmanagedObject;
			return (ZcRxVariable*)unmanagedPointer.ToPointer();
		}
		public event VariableChangedEventHandler Changed
		{
			add
			{
				// Delegate.Combine appends the handler, so handlers run in the order they were
				// added. Delegate.Remove ignores a handler that was never added.
				m_changedEvent = (VariableChangedEventHandler)Delegate.Combine(m_changedEvent, value);
			}
			remove
			{
				m_changedEvent = (VariableChangedEventHandler)Delegate.Remove(m_changedEvent, value);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void raise_Changed(object o, VariableChangedEventArgs args)
		{
			m_changedEvent(o, args);
		}
		public event VariableChangingEventHandler Changing
		{
			add
			{
				m_changingEvent = (VariableChangingEventHandler)Delegate.Combine(m_changingEvent, value);
			}
			remove
			{
				m_changingEvent = (VariableChangingEventHandler)Delegate.Remove(m_changingEvent, value);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void raise_Changing(object o, VariableChangingEventArgs args)
		{
			m_changingEvent(o, args);
		}
		public Variable(nint pImp, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(pImp, autoDelete)
		{
		}
		/// <summary>
		/// Left empty, so disposing a Variable never frees the native variable itself.
		/// </summary>
		protected override void DeleteUnmanagedObject()
		{
		}
		/// <summary>
		/// Throws through Interop.Check when the native reset reports a failure status.
		/// </summary>
		public unsafe void Reset()
		{
			Interop.Check(Module1.tzu(GetUnmanagedObject()));
		}
		public unsafe short TypeFlags
		{
			get
			{
				return Module1.tzs((ZcRxVariable*)GetUnmanagedObject());
			}
		}
		public unsafe StorageType Storage
		{
			get
			{
				ZcRxVariable.StorageType eStorageType = Module1.tzr((ZcRxVariable*)GetUnmanagedObject());
				// Any native value other than the four listed, including the viewport kind, maps
				// to PerViewport.
				switch (eStorageType)
				{
				case ZcRxVariable.StorageType.kPerSession:
					return StorageType.PerSession;
				case ZcRxVariable.StorageType.kPerUser:
					return StorageType.PerUser;
				case ZcRxVariable.StorageType.kPerProfile:
					return StorageType.PerProfile;
				case ZcRxVariable.StorageType.kPerDatabase:
					return StorageType.PerDatabase;
				default:
					return StorageType.PerViewport;
				}
			}
		}
		public unsafe SecondaryTypeInfo SecondaryType
		{
			get
			{
				// Each native secondary type maps to the managed member of the same meaning. An
				// unrecognised value falls back to None instead of throwing.
				switch (Module1.tzq((ZcRxVariable*)GetUnmanagedObject()))
				{
				case ZcRxVariable.SecondaryType.kNoExtraType:
					return SecondaryTypeInfo.None;
				case ZcRxVariable.SecondaryType.kBoolean:
					return SecondaryTypeInfo.Boolean;
				case ZcRxVariable.SecondaryType.kSymbolName:
					return SecondaryTypeInfo.SymbolName;
				case ZcRxVariable.SecondaryType.kArea:
					return SecondaryTypeInfo.Area;
				case ZcRxVariable.SecondaryType.kDistance:
					return SecondaryTypeInfo.Distance;
				case ZcRxVariable.SecondaryType.kAngle:
					return SecondaryTypeInfo.Angle;
				case ZcRxVariable.SecondaryType.kUnitlessReal:
					return SecondaryTypeInfo.UnitlessReal;
				default:
					return SecondaryTypeInfo.None;
				}
			}
		}
		public unsafe short PrimaryType
		{
			get
			{
				return Module1.tzp((ZcRxVariable*)GetUnmanagedObject());
			}
		}
		public unsafe string Name
		{
			get
			{
				// new string(char*) copies the native characters up to the terminating null, so
				// the result does not depend on the native buffer later.
				return new string(Module1.tzo((ZcRxVariable*)GetUnmanagedObject()));
			}
		}
		public unsafe bool IsLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// The native boolean is marshalled as a single byte, as set by the U1 return
				// attribute.
				return Module1.tzn(GetUnmanagedObject());
			}
		}
		public unsafe bool IsReadOnly
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.tzm(GetUnmanagedObject(), 0);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// Passes the requested read-only value and the calling assembly to getAppId.
				// GetCallingAssembly depends on the stack, so inlining or moving this into a
				// helper changes which assembly is reported.
				void* appId = Module1.getAppId(value, Assembly.GetCallingAssembly());
				// The status from the native call goes through Interop.Check, so a rejected change
				// throws instead of being ignored.
				Interop.Check(Module1.tzl(GetUnmanagedObject(), value, appId, 0));
			}
		}
	}
	public partial class Variables : DisposableWrapper, IEnumerable<Variable>
	{
		private VariableChangedEventHandler m_changedEvent;
		private VariableChangingEventHandler m_changingEvent;
		private unsafe adq* m_pReactor;
		private Dictionary<string, Variable> m_dict;
		private unsafe ZcRxVariablesDictionary* GetUnmanagedObject()
		{
			if (null == this)
				return default(ZcRxVariablesDictionary*);
			IntPtr unmanagedPointer = UnmanagedObject;
			return (ZcRxVariablesDictionary*)unmanagedPointer.ToPointer();
		}
		public event VariableChangedEventHandler Changed
		{
			add
			{
				m_changedEvent = (VariableChangedEventHandler)Delegate.Combine(m_changedEvent, value);
			}
			remove
			{
				m_changedEvent = (VariableChangedEventHandler)Delegate.Remove(m_changedEvent, value);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void raise_Changed(object o, VariableChangedEventArgs args)
		{
			m_changedEvent(o, args);
		}
		public event VariableChangingEventHandler Changing
		{
			add
			{
				m_changingEvent = (VariableChangingEventHandler)Delegate.Combine(m_changingEvent, value);
			}
			remove
			{
				m_changingEvent = (VariableChangingEventHandler)Delegate.Remove(m_changingEvent, value);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void raise_Changing(object o, VariableChangingEventArgs args)
		{
			m_changingEvent(o, args);
		}
		protected override void DeleteUnmanagedObject()
		{
		}
		/// <summary>
		/// The non-generic form forwards to the generic enumerator, so both paths yield the same
		/// sequence.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
		public virtual IEnumerator<Variable> GetEnumerator()
		{
			return new VariablesEnumerator(this);
		}
		/// <summary>
		/// The filter is cast by numeric value to the native storage type, which relies on the
		/// matching enum numbers in Variable.StorageType.
		/// </summary>
		public unsafe void Reset(Variable.StorageType filter)
		{
			Interop.Check(Module1.uad(GetUnmanagedObject(), (ZcRxVariable.StorageType)filter));
		}
	}
}
/// <summary>
/// Walks a copy of the names taken at construction. Variables added or removed later do not change
/// the sequence, and each Current read fetches the Variable by name through the dictionary indexer.
/// </summary>
internal class VariablesEnumerator : IEnumerator<EvnoTec.ZaldeLix.Runtime.Variable>
{
	private EvnoTec.ZaldeLix.Runtime.Variables m_dict;
	private string[] m_names;
	private int m_current;
	object IEnumerator.Current
	{
		get
		{
			return Current;
		}
	}
	public virtual EvnoTec.ZaldeLix.Runtime.Variable Current
	{
		get
		{
			int current = m_current;
			int num = current;
			// A negative index means MoveNext has not yet been called, or Reset has just run, so
			// there is no current item.
			if (num < 0)
				throw new InvalidOperationException();
			return m_dict[m_names[num]];
		}
	}
	internal VariablesEnumerator(EvnoTec.ZaldeLix.Runtime.Variables dict)
	{
		m_dict = dict;
		// With no variables the array is empty, and the first MoveNext returns false.
		m_names = dict.GetAllNames();
		m_current = -1;
	}
	private void ReleaseResources()
	{
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool MoveNext()
	{
		// Advances first and then compares. With three names, the calls give indices 0, 1 and 2
		// (true) and then 3 (false).
		int current = ++m_current;
		int num = current;
		return num < m_names.Length;
	}
	/// <summary>
	/// Going back to -1 makes the next MoveNext start again at the first name of the same snapshot,
	/// not a fresh one.
	/// </summary>
	public virtual void Reset()
	{
		m_current = -1;
	}
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseResources();
		}
	}
	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
}
namespace EvnoTec.ZaldeLix.Runtime
{
	public class Utilities
	{
		/// <summary>
		/// The managed status is cast by numeric value to the native enum, and the native text is
		/// copied into a new managed string.
		/// </summary>
		public static unsafe string GetErrorStatus(ErrorStatus eStatus)
		{
			return new string(Module1.zcadErrorStatusText((Zcad.ErrorStatus)eStatus));
		}
	}
	public class VariableChangedEventArgs : EventArgs, IDisposable
	{
		private unsafe ZcRxVariableChangedEventArgs* m_pImp;
		public unsafe object NewValue
		{
			get
			{
				// Each read fetches the native result buffer and converts it again through
				// Marshaler.ResbufToObject, so two reads give two separately converted objects.
				IntPtr unmanagedPointer = new IntPtr(Module1.tzy(m_pImp));
				return Marshaler.ResbufToObject(unmanagedPointer);
			}
		}
		public unsafe object OldValue
		{
			get
			{
				IntPtr unmanagedPointer = new IntPtr(Module1.tzx(m_pImp));
				return Marshaler.ResbufToObject(unmanagedPointer);
			}
		}
		internal unsafe VariableChangedEventArgs(ZcRxVariableChangedEventArgs* pImp)
		{
			m_pImp = pImp;
		}
		/// <summary>
		/// Only clears the pointer and frees nothing, so the native event data stays with whoever
		/// created it.
		/// </summary>
		private unsafe void ReleaseImplementation()
		{
			m_pImp = default(ZcRxVariableChangedEventArgs*);
		}
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseImplementation();
			}
		}
		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
	public class VariableChangingEventArgs : EventArgs, IDisposable
	{
		private unsafe ZcRxVariableChangingEventArgs* m_pImp;
		public unsafe bool IsResetting
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.uaa(m_pImp);
			}
		}
		public unsafe object NewValue
		{
			get
			{
				// The native changing-args pointer is cast to the changed-args type so that the
				// same tzy and tzx accessors can read the new and old values.
				IntPtr unmanagedPointer = new IntPtr(Module1.tzy((ZcRxVariableChangedEventArgs*)m_pImp));
				return Marshaler.ResbufToObject(unmanagedPointer);
			}
		}
		public unsafe object OldValue
		{
			get
			{
				IntPtr unmanagedPointer = new IntPtr(Module1.tzx((ZcRxVariableChangedEventArgs*)m_pImp));
				return Marshaler.ResbufToObject(unmanagedPointer);
			}
		}
		internal unsafe VariableChangingEventArgs(ZcRxVariableChangingEventArgs* pImp)
		{
			m_pImp = pImp;
		}
		private unsafe void ReleaseImplementation()
		{
			m_pImp = default(ZcRxVariableChangingEventArgs*);
		}
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseImplementation();
			}
		}
		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
namespace msclr.interop
{
	internal class context_node_base
	{
		public static bool _Needs_Context = true;
		public context_node_base()
		{
		}
	}
	internal class marshal_context : IDisposable
	{
		/// <summary>
		/// Holds objects registered for cleanup. When disposed, each one that implements
		/// IDisposable is disposed in insertion order, and other entries are skipped.
		/// </summary>
		internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();
		private void CleanUpObjects()
		{
			// The list is not cleared afterwards, so disposing the context twice disposes each
			// entry twice.
			LinkedList<object>.Enumerator enumerator = _clean_up_list.GetEnumerator();
			if (enumerator.MoveNext())
			{
				do
				{
					if (enumerator.Current is IDisposable disposable)
						disposable.Dispose();
				}
				while (enumerator.MoveNext());
			}
		}
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				CleanUpObjects();
			}
		}
		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
	internal class AnsiStringContextNode : context_node_base, IDisposable
	{
		private unsafe sbyte* _ptr;
		private unsafe void FreePointer()
		{
			Module1.nso(_ptr);
		}
		private unsafe void FreePointerOnFinalize()
		{
			Module1.nso(_ptr);
		}
		/// <summary>
		/// Both paths release the same buffer through Module1.nso. The flag only chooses between
		/// FreePointer and FreePointerOnFinalize.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				FreePointer();
			}
			else
			{
				FreePointerOnFinalize();
			}
		}
		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
	internal class WideStringContextNode : context_node_base, IDisposable
	{
		private IntPtr _ip;
		/// <summary>
		/// Allocates a native UTF-16 copy of the string and writes its address into the caller's
		/// slot. That address stays valid until this node is disposed. A null string yields a zero
		/// pointer, which FreeString then skips.
		/// </summary>
		public unsafe WideStringContextNode(char** _to_object, string _from_object)
		{
			_ip = Marshal.StringToHGlobalUni(_from_object);
			*_to_object = (char*)_ip.ToPointer();
		}
		private void Release()
		{
			FreeString();
		}
		private void FreeString()
		{
			if (_ip != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(_ip);
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Disposal and finalization free the buffer the same way, since unmanaged global
			// memory needs no managed objects to release.
			if (disposing)
				FreeString();
			else
				FreeString();
		}
		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
namespace EvnoTec.ZaldeLix.DatabaseServices
{
	using EvnoTec.ZaldeLix.Runtime;
	/// <summary>
	/// Each overrule wrapper casts its stored pointer to its own native type, and its SetIdFilter
	/// is sealed, so subclasses cannot change how the ID filter reaches native code.
	/// </summary>
	[Wrapper("ZcDbGeometryOverrule")]
	public abstract class GeometryOverrule : Overrule
	{
		internal unsafe ZcDbGeometryOverrule* GetUnmanagedObject()
		{
			if (null == this)
				return default(ZcDbGeometryOverrule*);
			IntPtr unmanagedPointer = UnmanagedObject;
			return (ZcDbGeometryOverrule*)unmanagedPointer.ToPointer();
		}
		internal GeometryOverrule(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
		public sealed override unsafe void SetIdFilter(ObjectId[] ids)
		{
			// The pointer is cast to the type that Module1.mkb expects, and the managed ObjectId
			// array is passed through unchanged.
			Module1.mkb((aee*)GetUnmanagedObject(), ids);
		}
	}
	[Wrapper("ZcDbHighlightOverrule")]
	public abstract class HighlightOverrule : Overrule
	{
		internal unsafe ZcDbHighlightOverrule* GetUnmanagedObject()
		{
			if (null == this)
				return default(ZcDbHighlightOverrule*);
			IntPtr unmanagedPointer = UnmanagedObject;
			return (ZcDbHighlightOverrule*)unmanagedPointer.ToPointer();
		}
		internal HighlightOverrule(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
		public sealed override unsafe void SetIdFilter(ObjectId[] ids)
		{
			Module1.mma((aei*)GetUnmanagedObject(), ids);
		}
	}
	[Wrapper("ZcDbObjectOverrule")]
	public abstract class ObjectOverrule : Overrule
	{
		internal unsafe ZcDbObjectOverrule* GetUnmanagedObject()
		{
			if (null == this)
				return default(ZcDbObjectOverrule*);
			IntPtr unmanagedPointer = UnmanagedObject;
			return (ZcDbObjectOverrule*)unmanagedPointer.ToPointer();
		}
		internal ObjectOverrule(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
		/// <summary>
		/// Gets the native pointer of the database object and asks the native overrule to cancel
		/// it. A failure status from the call is raised as an exception by Interop.Check.
		/// </summary>
		public virtual unsafe void Cancel(DBObject dbObject)
		{
			ZcDbObject* pDbObject = dbObject.GetUnmanagedObject();
			Interop.Check(Module1.ucc(GetUnmanagedObject(), pDbObject));
		}
		public sealed override unsafe void SetIdFilter(ObjectId[] ids)
		{
			Module1.mnd((aen*)GetUnmanagedObject(), ids);
		}
	}
}
