/*
 * Wraps a native arc dimension as a Dimension subclass, adding only a typed native-pointer
 * accessor and a pass-through constructor.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Runtime.Wrapper("ZcDbArcDimension")]
	[TypeDescriptionProvider(typeof(EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider<ArcDimension>))] 
	public class ArcDimension : Dimension
	{
		internal unsafe ZcDbArcDimension* GetUnmanagedObject()
		{
			// Casts the UnmanagedObject handle to the typed native pointer that native calls take.
			return (ZcDbArcDimension*)((this == null) ? IntPtr.Zero : UnmanagedObject).ToPointer();
		}
		protected internal ArcDimension(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
		{
		}
	}
}
