/*
 * Wraps a native image entity as an Entity subclass that RasterImage builds on; GetUnmanagedObject
 * retypes the stored pointer as ZcDbImage*.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbImage")]
	public class Image : Entity
	{
		internal unsafe ZcDbImage* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr unmanagedObject = UnmanagedObject;
			return (ZcDbImage*)(void*)unmanagedObject;
		}

		protected internal Image(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}
	}
}
