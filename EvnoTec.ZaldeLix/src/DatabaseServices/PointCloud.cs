/*
 * Declares a point cloud entity registered with a generic TypeDescriptionProvider, so
 * component-model tools describe it through that provider.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.ComponentModel;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.Runtime;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[TypeDescriptionProvider(typeof(TypeDescriptionProvider<PointCloud>)), Wrapper("ZcDbPointCloud")]
	public class PointCloud : Entity
	{
		protected internal PointCloud(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
		{
			// Any exception inside the try leaves flag false, so the finally block disposes the
			// base wrapper before the exception escapes the constructor.
			bool flag = false;
			try
			{
                throw new NotSupportedException();
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		internal unsafe ZcDbPointCloud* GetUnmanagedObject()
		{
			throw new NotSupportedException();
		}

		public static void RegenPointClouds()
		{
			throw new NotSupportedException();
		}
	}
}
