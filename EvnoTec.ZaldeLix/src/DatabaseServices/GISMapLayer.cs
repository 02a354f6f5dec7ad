/*
 * Wraps a native GIS map layer, extending GISLayer. Every property and method resolves the native
 * pointer afresh and forwards one call, so no value is cached on the managed side; MapType
 * converts the native code by a numeric enum cast.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbGISMapLayer")]
	public class GISMapLayer : GISLayer
	{
		protected internal GISMapLayer(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}

		internal unsafe ZcDbGISMapLayer* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr unmanagedObject = UnmanagedObject;
			return (ZcDbGISMapLayer*)(void*)unmanagedObject;
		}

		public unsafe bool IsReverseYAxis
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				ZcDbGISMapLayer* unmanagedObject = GetUnmanagedObject();
				return NativeMethods.IsReverseYAxis(unmanagedObject);
			}
		}

		public unsafe MapLayerType MapType => (MapLayerType)NativeMethods.GetMapType(GetUnmanagedObject());

		public unsafe bool WithAnnotation
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				ZcDbGISMapLayer* unmanagedObject = GetUnmanagedObject();
				return NativeMethods.IsWithAnnotation(unmanagedObject);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// The value is passed straight through; the getter reads it back from the native
				// object, not from any managed field.
				ZcDbGISMapLayer* unmanagedObject = GetUnmanagedObject();
				bool bWithAnnotation = value;
				NativeMethods.SetWithAnnotation(unmanagedObject, bWithAnnotation);
			}
		}

		/// <summary>
		/// Both levels are forwarded as given; nothing here checks that minLevel is not above
		/// maxLevel, and no status is returned.
		/// </summary>
		public unsafe void SetMinMaxLevel(int minLevel, int maxLevel)
		{
			ZcDbGISMapLayer* unmanagedObject = GetUnmanagedObject();
			NativeMethods.SetMinMaxLevel(unmanagedObject, minLevel, maxLevel);
		}
	}
}
