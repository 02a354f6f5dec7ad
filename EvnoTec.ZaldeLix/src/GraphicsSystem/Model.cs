/*
 * Wraps a native graphics model. Its constructor is protected internal, so code outside the
 * assembly builds instances through the two Create factories.
 */
using System;

using EvnoTec.ZaldeLix.Internal;
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.GraphicsSystem
{
	[Wrapper("ZcGsModel")]
	public class Model : DisposableWrapper
	{
		internal unsafe ZcGsModel* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			return (ZcGsModel*)UnmanagedObject.ToPointer();
		}

		protected internal Model(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		/// <summary>
		/// graphicsKernelPointer is not used, so this overload builds the same wrapper as the
		/// two-argument form.
		/// </summary>
		public static Model Create(IntPtr unmanagedPointer, bool autoDelete, IntPtr graphicsKernelPointer)
		{
			return new Model(unmanagedPointer, autoDelete);
		}

		public static Model Create(IntPtr unmanagedPointer, bool autoDelete)
		{
			return new Model(unmanagedPointer, autoDelete);
		}
	}
}
