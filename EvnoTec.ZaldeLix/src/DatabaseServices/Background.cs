/*
 * Wraps a native background object as a DBObject, adding only a typed native-pointer accessor and
 * a constructor that passes through to the base class.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Runtime.Wrapper("ZcDbBackground")]
	public class Background : DBObject
	{
		internal unsafe ZcDbBackground* GetUnmanagedObject()
		{
			return (ZcDbBackground*)((this == null) ? IntPtr.Zero : UnmanagedObject).ToPointer();
		}

		protected internal Background(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
	}
}
