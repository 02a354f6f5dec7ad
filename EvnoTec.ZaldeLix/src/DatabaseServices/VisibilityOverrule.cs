/*
 * Abstract base for overrules over a native visibility overrule, whose id filter goes straight to
 * native code.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbVisibilityOverrule")]
	public abstract class VisibilityOverrule : Overrule
	{
		/// <summary>
		/// Typed view of the native overrule; null when this wrapper reference is null.
		/// </summary>
		internal unsafe ZcDbVisibilityOverrule* GetUnmanagedObject()
		{
			ZcDbVisibilityOverrule* result = ((DisposableWrapper)null != (DisposableWrapper)(object)this) ? ((ZcDbVisibilityOverrule*)(void*)base.UnmanagedObject) : ((ZcDbVisibilityOverrule*)0L);
			return result;
		}

		/// <summary>
		/// autoDelete decides whether disposing this wrapper frees the native overrule.
		/// </summary>
		internal VisibilityOverrule(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		/// <summary>
		/// Sealed so derived overrules cannot change how the id filter reaches native code.
		/// </summary>
		public override unsafe sealed void SetIdFilter(ObjectId[] ids)
		{
			// Casts the typed pointer to the native parameter type and passes the managed id array
			// on as given.
			Module1.jgk((mk*)(void*)GetUnmanagedObject(), ids);
		}
	}
}
