/*
 * Wraps a native light attenuation object. It provides a factory that builds a wrapper around a
 * given pointer, and it defines equality by native identity rather than by managed reference.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	[Wrapper("ZcGiLightAttenuation")]
	public sealed class LightAttenuation : RXObject
	{
		protected internal LightAttenuation(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}

		internal static LightAttenuation Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool bAutoDelete)
		{
			return new LightAttenuation(unmanagedPointer, bAutoDelete);
		}

		internal unsafe ZcGiLightAttenuation* GetUnmanagedObject()
		{
			bool flag = null == this;
			ZcGiLightAttenuation* result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = (ZcGiLightAttenuation*)this.UnmanagedObject.ToPointer();
			}
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public sealed override unsafe bool Equals(object obj)
		{
			LightAttenuation lightAttenuation = obj as LightAttenuation;
			bool flag = lightAttenuation == null;
			bool result;
			if (flag)
			{
				result = false;
			}
			else
			{
				// Two wrappers are equal when they point at the same native object, so calling
				// Create twice with one pointer gives two distinct wrappers that compare equal. A
				// null argument, or one that is not a LightAttenuation, gives false.
				result = (this.GetUnmanagedObject() == lightAttenuation.GetUnmanagedObject());
			}
			return result;
		}

		public sealed override int GetHashCode()
		{
			// Hashes the same address that Equals compares, so equal wrappers share a hash code.
			return this.UnmanagedObject.GetHashCode();
		}
	}
}
