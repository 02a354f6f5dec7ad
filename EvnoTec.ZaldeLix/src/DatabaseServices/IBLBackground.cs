/*
 * Wraps a native ZcDbIBLBackground object as a Background subclass, adding only a forwarding
 * constructor and a getter that retypes the stored pointer to that native type.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbIBLBackground")]
	public class IBLBackground : Background
	{
		protected internal IBLBackground(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		internal unsafe ZcDbIBLBackground* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr unmanagedObject = UnmanagedObject;
			return (ZcDbIBLBackground*)(void*)unmanagedObject;
		}
	}
}
