/*
 * Mirrors a three-integer unmanaged record in a sequential-layout struct. It rebuilds an ObjectId
 * from data1 and a Handle from data2 on every read.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.LayerManager;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Windows;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[StructLayout(LayoutKind.Sequential)]
	public struct XrefObjectId
	{
        internal int data1;
        internal int data2;
        internal int data3;
		public ObjectId ObjectId
		{
			get
			{
				// The int is widened into an IntPtr, so the ObjectId is built from a 32-bit value.
				return new ObjectId(new IntPtr(this.data1));
			}
		}

		public Handle Handle
		{
			get
			{
				return new Handle(new IntPtr(this.data2));
			}
		}
	}
}
