/*
 * Wraps a native GIS layer as a DBObject, which GISMapLayer extends; the constructor forwards the
 * pointer and autoDelete flag to the base, and GetUnmanagedObject retypes the stored pointer as
 * ZcDbGISLayer*.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbGISLayer")]
	public class GISLayer : DBObject
	{
		protected internal GISLayer(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}

		internal unsafe ZcDbGISLayer* GetUnmanagedObject()
		{
			IntPtr unmanagedObject = UnmanagedObject;
			return (ZcDbGISLayer*)(void*)unmanagedObject;
		}
	}
}
