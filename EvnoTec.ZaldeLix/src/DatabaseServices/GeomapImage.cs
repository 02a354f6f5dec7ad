/*
 * Wraps a native geographic map image, extending RasterImage. Getters forward to a native call on
 * each access; the two enum setters and GetImageVertices pass a status code to Interop.Check,
 * while other calls return the native value directly. Enums cross by numeric cast, so managed and
 * native members must share values.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbGeoMap")]
	public class GeomapImage : RasterImage
	{
		internal unsafe ZcDbGeoMap* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr unmanagedObject = UnmanagedObject;
			return (ZcDbGeoMap*)(void*)unmanagedObject;
		}

		protected internal GeomapImage(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}

		public virtual unsafe Point3dCollection GetImageVertices()
		{
			// A fresh collection is created so the native call can fill it through its native
			// pointer; the filled collection is returned after the status check.
			Point3dCollection point3dCollection = new Point3dCollection();
			ZcDbGeoMap* unmanagedObject = GetUnmanagedObject();
			int num = (int)NativeMethods.GetImageVertices(unmanagedObject, point3dCollection.GetUnmanagedObject());
			Interop.Check(num);
			return point3dCollection;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool UpdateMapImage([MarshalAs(UnmanagedType.U1)] bool Reset)
		{
			ZcDbGeoMap* unmanagedObject = GetUnmanagedObject();
			bool isExpire = Reset;
			// Reset is forwarded as the native expire flag, and the native boolean result is
			// returned as is.
			return NativeMethods.UpdateMapImageBits(unmanagedObject, isExpire);
		}

		public unsafe bool IsOutOfDate
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				ZcDbGeoMap* unmanagedObject = GetUnmanagedObject();
				return NativeMethods.IsOutOfDate(unmanagedObject);
			}
		}

		public unsafe GeomapType MapType
		{
			get
			{
				return (GeomapType)NativeMethods.GetMapType(GetUnmanagedObject());
			}
			set
			{
				ZcDbGeoMap* unmanagedObject = GetUnmanagedObject();
				ZcGeoMapType type = (ZcGeoMapType)value;
				// Unlike the getter, the setter's status is checked, so a rejected type surfaces
				// through Interop.Check.
				int num = (int)NativeMethods.SetMapType(unmanagedObject, type);
				Interop.Check(num);
			}
		}

		public unsafe uint LOD => NativeMethods.GetLOD(GetUnmanagedObject());

		public unsafe GeomapResolution Resolution
		{
			get
			{
				return (GeomapResolution)NativeMethods.GetActiveResolution(GetUnmanagedObject());
			}
			set
			{
				ZcDbGeoMap* unmanagedObject = GetUnmanagedObject();
				ZcGeoMapResolution activeResolution = (ZcGeoMapResolution)value;
				int num = (int)NativeMethods.SetResolution(unmanagedObject, activeResolution);
				Interop.Check(num);
			}
		}

		/// <summary>
		/// ImageWidth and ImageHeight come from different native getters than Width and Height;
		/// this class does not relate the two pairs.
		/// </summary>
		public unsafe double ImageWidth => NativeMethods.GetImageWidth(GetUnmanagedObject());

		public unsafe double ImageHeight => NativeMethods.GetImageHeight(GetUnmanagedObject());

		public unsafe double Width => NativeMethods.GetWidth(GetUnmanagedObject());

		public unsafe double Height => NativeMethods.GetHeight(GetUnmanagedObject());
	}
}
