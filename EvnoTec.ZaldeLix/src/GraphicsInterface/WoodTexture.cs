/*
 * Wraps a native wood texture. Clone and Set both go through Module1.tnd, and the equality
 * operators defer to Equals.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("ZcGiWoodTexture")]
	public sealed partial class WoodTexture : ProceduralTexture, ICloneable
	{
		internal unsafe ZcGiWoodTexture* GetUnmanagedObject()
		{
			if ((object)this == null)
			{
				return null;
			}
			IntPtr intPtr = base.UnmanagedObject;
			return (ZcGiWoodTexture*)((void*)intPtr);
		}

		protected internal WoodTexture(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
		{
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		public unsafe WoodTexture Clone()
		{
			WoodTexture woodTexture = new WoodTexture();
			// The new texture is passed first and this one second, the same order Set uses with
			// this first and value second.
			Module1.tnd((void*)woodTexture.GetUnmanagedObject(), (void*)this.GetUnmanagedObject());
			return woodTexture;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static bool operator ==(WoodTexture a, WoodTexture b)
		{
			bool result;
			// Two null references compare equal, while a null left side against a non-null right
			// side is unequal.
			if ((object)a != null)
			{
				result = a.Equals((object)b);
			}
			else
			{
				result = ((object)b == null);
			}
			return result;
		}

		public static bool operator !=(WoodTexture a, WoodTexture b)
		{
			return !(a == b);
		}

		public unsafe void Set(WoodTexture value)
		{
			// A null value throws NullReferenceException when its pointer is fetched.
			Module1.tnd((void*)this.GetUnmanagedObject(), (void*)value.GetUnmanagedObject());
		}
	}
}
