/*
 * Base for custom dependency bodies. It wraps a native dependency body, passes status and query
 * calls through to native code, and declares overridable hooks named after dependency
 * notifications. Subclasses must implement EvaluateOverride. The other hooks have defaults that
 * either throw a runtime Exception with NotImplementedYet or, for the four filer methods, return
 * NotImplementedYet as a status. SetStatus and the non-virtual properties go straight to native
 * code through local Cdecl imports on the pointer from GetUnmanagedObject.
 */
using System;
using System.Runtime.InteropServices;

using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("AcDbAssocDependencyBody")]
	public abstract class AssocDependencyBody : DBObject
	{
		#region Internals

		#region Unmanaged code

		internal unsafe ZcDbAssocDependencyBody* GetUnmanagedObject()
		{
			return (ZcDbAssocDependencyBody*)UnmanagedObject.ToPointer();
		}

		#endregion

		#endregion

		#region Internal and protected constructors

		protected internal AssocDependencyBody(
			IntPtr unmanagedObjPtr, 
			bool autoDelete
		)
			: base(unmanagedObjPtr, autoDelete)
		{}

		#endregion

		#region Unmanaged callback methods

		/// <summary>
		/// Throws unless overridden; any caller reaching this default gets a runtime Exception
		/// carrying NotImplementedYet.
		/// </summary>
		public virtual void ClonedOverride(
			DBObject dbObj, 
			DBObject newObj
			)
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Unlike the notification hooks, the four filer hooks report the missing implementation as
		/// a returned status rather than throwing, so callers must inspect the result.
		/// </summary>
		public virtual EvnoTec.ZaldeLix.Runtime.ErrorStatus DwgInFields(
			/* [In] */DwgFiler filer
			)
		{
			return EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet;
		}

		public virtual EvnoTec.ZaldeLix.Runtime.ErrorStatus DwgOutFields(
			/* [In] */DwgFiler filer
			)
		{
			return EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet;
		}

		public virtual EvnoTec.ZaldeLix.Runtime.ErrorStatus DxfInFields(
			/* [In] */DxfFiler filer
			)
		{
			return EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet;
		}

		public virtual EvnoTec.ZaldeLix.Runtime.ErrorStatus DxfOutFields(
			/* [In] */DxfFiler filer
			)
		{
			return EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet;
		}

		public virtual void ErasedOverride(
			DBObject dbObj, 
			[MarshalAs(UnmanagedType.U1)] bool IsErasing
			)
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// This is the only abstract hook, so every concrete subclass must supply the evaluation
		/// logic.
		/// </summary>
		public abstract void EvaluateOverride();

		/// <summary>
		/// IsDependentOnTheSameThingAsOverride and IsEqualToOverride both take an AssocDependency
		/// and throw by default; overriding one does not change the other.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsDependentOnTheSameThingAsOverride(
			AssocDependency otherDependency
			)
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsEqualToOverride(
			AssocDependency otherDependency
			)
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}

		public virtual void ModifiedOverride(
			DBObject dbObj
			)
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}

		public virtual void UpdateDependentOnObjectOverride() 
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}
		#endregion
		#region Unmanaged wrapper methods

		/// <summary>
		/// The enum is cast to int on the way in and the native result comes back as int, so the
		/// numeric AssocStatus value crosses the boundary as is. The result is handed to
		/// Interop.Check, and SetStatus itself returns nothing.
		/// </summary>
		public unsafe void SetStatus(/* ZcDbAssocStatus */AssocStatus newStatus, [MarshalAs(UnmanagedType.U1)] bool notifyOwningAction)
		{
			#region Unmanaged code
			[DllImport("acdbmgd.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?setStatus@AssocDependencyBody@@QAA?AW4AssocStatus@@W42@_N@Z")]
			unsafe extern static /* ZcDbAssocStatus */int setStatus (ZcDbAssocDependencyBody* pThis, /* ZcDbAssocStatus */ int newStatus, [MarshalAs(UnmanagedType.U1)] bool notifyOwningAction);
			#endregion
			#region Call unmanaged code
			unsafe
			{
				Interop.Check((int) setStatus (GetUnmanagedObject (), (int) newStatus, notifyOwningAction));
			}
			#endregion
		}

		/// <summary>
		/// Like the other override hooks, these two properties throw NotImplementedYet unless a
		/// subclass overrides them.
		/// </summary>
		public virtual bool IsRelevantChangeOverride
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
                throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		public virtual bool HasCachedValueOverride
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
                throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		public unsafe bool IsActionEvaluationInProgress
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				#region Unmanaged code
				// U1 marshals the native return as a single byte, matching a one-byte native bool
				// instead of the four-byte default.
				[DllImport("acdbmgd.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?isActionEvaluationInProgress@AssocDependencyBody@@QBA_NXZ")]
				[return: MarshalAs(UnmanagedType.U1)]
				unsafe extern static bool isActionEvaluationInProgress (ZcDbAssocDependencyBody* pThis);
				#endregion
				#region Call unmanaged code
				unsafe
				{
					return isActionEvaluationInProgress (GetUnmanagedObject ());
				}
				#endregion
			}
		}

		public unsafe bool IsAttachedToObject
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				#region Unmanaged code
				[DllImport("acdbmgd.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?isAttachedToObject@AssocDependencyBody@@QBA_NXZ")]
				[return: MarshalAs(UnmanagedType.U1)]
				unsafe extern static bool isAttachedToObject (ZcDbAssocDependencyBody* pThis);
				#endregion
				#region Call unmanaged code
				unsafe
				{
					return isAttachedToObject (GetUnmanagedObject ());
				}
				#endregion
			}
		}

		/// <summary>
		/// The native int is cast straight to AssocStatus, without checking that it names a defined
		/// member.
		/// </summary>
		public unsafe AssocStatus Status
		{
			get
			{
				#region Unmanaged code
				[DllImport("acdbmgd.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?status@AssocDependencyBody@@QBA?AW4AssocStatus@@XZ")]
				/* ZcDbAssocStatus */unsafe extern static int status (ZcDbAssocDependencyBody* pThis);
				#endregion
				#region Call unmanaged code
				unsafe
				{
					return (/* ZcDbAssocStatus */AssocStatus)status (GetUnmanagedObject ());
				}
				#endregion
			}
		}

		#endregion

	}
}
