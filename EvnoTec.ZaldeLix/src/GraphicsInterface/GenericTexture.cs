/*
 * Wraps an unmanaged generic texture and gives it value-style copying and comparison. Clone
 * creates an empty texture and copies this one into it through Set, which hands both unmanaged
 * pointers to pmv. The == and != operators decide equality through Equals.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Windows;
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("ZcGiGenericTexture")]
	public sealed partial class GenericTexture : ProceduralTexture, ICloneable
	{
		internal unsafe ZcGiGenericTexture* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr intPtr = base.UnmanagedObject;
			return (ZcGiGenericTexture*)((void*)intPtr);
		}

		protected internal GenericTexture(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
		{
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		public unsafe GenericTexture Clone()
		{
			GenericTexture texture = new GenericTexture();
			texture.Set(this);
			return texture;
		}

		public override sealed int GetHashCode()
		{
			return base.GetHashCode();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator ==(GenericTexture a, GenericTexture b)
		{
			bool result;
			// Casting to object avoids calling this operator again. Two nulls compare equal, a
			// null and a non-null compare unequal, and otherwise a.Equals(b) decides.
			if ((object)a != null)
			{
				result = a.Equals(b);
			}
			else
			{
				result = ((object)b == null);
			}
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator !=(GenericTexture a, GenericTexture b)
		{
			return !(a == b);
		}

		public unsafe void Set(GenericTexture value)
		{
			// Passing null sends a null source pointer to pmv.
			Module1.pmv(this.GetUnmanagedObject(), (value == null) ? null : value.GetUnmanagedObject());
		}
	}
}
