/*
 * Wraps a native gradient fill and forwards each property read and write straight to a matching
 * native getter or setter in the interop class, using the pointer from GetUnmanagedObject. No
 * value is cached on the managed side, so every access reflects the native object's current state.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("ZcGiGradientFill")]
	public class GradientFill : Fill
	{
		/// <summary>
		/// Null pointer when this is null, otherwise UnmanagedObject cast to the native gradient
		/// fill type; every property below passes this pointer on.
		/// </summary>
		internal unsafe ZcGiGradientFill* GetUnmanagedObject()
		{
			bool flag = null == this;
			ZcGiGradientFill* result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = (ZcGiGradientFill*)this.UnmanagedObject.ToPointer();
			}
			return result;
		}

		protected internal GradientFill(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
		{
		}

		public unsafe GradientType Type
		{
			get
			{
				// The native enum is cast to the managed GradientType by its underlying value, and
				// the setter casts back the same way, so the two enums must keep matching numeric
				// values.
				ZcGiGradientFill.GradientType gradientType = ZwDatabaseMgdPINVOKE.GradientFill_Type_get(this.GetUnmanagedObject());
				return (GradientType)gradientType;
			}
			set
			{
				ZwDatabaseMgdPINVOKE.GradientFill_Type_set(this.GetUnmanagedObject(), (ZcGiGradientFill.GradientType)value);
			}
		}

		public unsafe bool IsAdjustAspect
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return ZwDatabaseMgdPINVOKE.GradientFill_IsAdjustAspect_get(this.GetUnmanagedObject());
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				ZwDatabaseMgdPINVOKE.GradientFill_IsAdjustAspect_set(this.GetUnmanagedObject(), value);
			}
		}

		public unsafe double GradientShift
		{
			get
			{
				return ZwDatabaseMgdPINVOKE.GradientFill_GradientShift_get(this.GetUnmanagedObject());
			}
			set
			{
				ZwDatabaseMgdPINVOKE.GradientFill_GradientShift_set(this.GetUnmanagedObject(), value);
			}
		}

		public unsafe double GradientAngle
		{
			get
			{
				return ZwDatabaseMgdPINVOKE.GradientFill_GradientAngle_get(this.GetUnmanagedObject());
			}
			set
			{
				ZwDatabaseMgdPINVOKE.GradientFill_GradientAngle_set(this.GetUnmanagedObject(), value);
			}
		}
	}
}
