/*
 * Wraps a native unique string; the constructor always passes autoDelete true to the base, while
 * the DeleteUnmanagedObject override is empty.
 */
using System;

using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix
{
	[Wrapper("ZcUniqueString")]
	public class UniqueString : DisposableWrapper
	{
		internal unsafe ZcUniqueString* GetUnmanagedObject()
		{
			return (ZcUniqueString*)UnmanagedObject.ToPointer();
		}

		internal UniqueString(IntPtr unmanagedPointer)
			: base(unmanagedPointer, autoDelete: true)
		{
		}

		protected override void DeleteUnmanagedObject()
		{
		}
	}
}
