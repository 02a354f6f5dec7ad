/*
 * Wraps an unmanaged gradient background as a Background subclass. It adds only a constructor that
 * passes the pointer and autoDelete straight to the base, and an accessor that casts the inherited
 * UnmanagedObject handle to the typed pointer.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbGradientBackground")]
	public class GradientBackground : Background
	{
		internal unsafe ZcDbGradientBackground* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr intPtr = base.UnmanagedObject;
			return (ZcDbGradientBackground*)((void*)intPtr);
		}

		protected internal GradientBackground(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
	}
}
