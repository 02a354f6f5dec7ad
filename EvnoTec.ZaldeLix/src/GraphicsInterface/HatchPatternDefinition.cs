/*
 * Wraps a native hatch pattern definition as a sealed disposable wrapper. It exposes the pattern's
 * angle, base point and offset as read-only values fetched from native code on each access, and it
 * releases the native object in DeleteUnmanagedObject.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("ZcGiHatchPatternDefinition")]
	public sealed class HatchPatternDefinition : DisposableWrapper
	{
		/// <summary>
		/// Null pointer when this is null, else UnmanagedObject cast to the native hatch pattern
		/// type.
		/// </summary>
		internal unsafe ZcGiHatchPatternDefinition* GetUnmanagedObject()
		{
			bool flag = null == this;
			ZcGiHatchPatternDefinition* result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = (ZcGiHatchPatternDefinition*)this.UnmanagedObject.ToPointer();
			}
			return result;
		}

		protected internal HatchPatternDefinition(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
		{
		}

		/// <summary>
		/// Runs two native release calls in sequence, first the delete call and then the operator
		/// delete call, and only when the pointer is non-null, so a wrapper holding a null native
		/// pointer makes no native call.
		/// </summary>
		protected sealed override unsafe void DeleteUnmanagedObject()
		{
			ZcGiHatchPatternDefinition* unmanagedObject = this.GetUnmanagedObject();
			bool flag = unmanagedObject != null;
			if (flag)
			{
				ZwDatabaseMgdPINVOKE.delete_HatchPatternDefinition(unmanagedObject);
				ZwDatabaseMgdPINVOKE.CXX11_HatchPatternDefinition_operator_delete(unmanagedObject);
			}
		}

		public unsafe double OffsetY
		{
			get
			{
				return ZwDatabaseMgdPINVOKE.HatchPatternDefinition_OffsetY_get(this.GetUnmanagedObject());
			}
		}

		public unsafe double OffsetX
		{
			get
			{
				return ZwDatabaseMgdPINVOKE.HatchPatternDefinition_OffsetX_get(this.GetUnmanagedObject());
			}
		}

		public unsafe double BaseY
		{
			get
			{
				return ZwDatabaseMgdPINVOKE.HatchPatternDefinition_BaseY_get(this.GetUnmanagedObject());
			}
		}

		public unsafe double BaseX
		{
			get
			{
				return ZwDatabaseMgdPINVOKE.HatchPatternDefinition_BaseX_get(this.GetUnmanagedObject());
			}
		}

		public unsafe double Angle
		{
			get
			{
				return ZwDatabaseMgdPINVOKE.HatchPatternDefinition_Angle_get(this.GetUnmanagedObject());
			}
		}
	}
}
