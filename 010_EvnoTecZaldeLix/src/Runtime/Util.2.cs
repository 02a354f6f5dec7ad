using System;

namespace EvnoTec.ZaldeLix.Runtime
{
	internal sealed partial class Util
	{
		/// <summary>
		/// The native objects of the wrappers, in order.
		/// </summary>
		internal static IntPtr[] GetArrayOfUnmanaged(DisposableWrapper[] items)
		{
			IntPtr[] pointers = new IntPtr[items.Length];
			for (int i = 0; i < items.Length; i++)
			{
				pointers[i] = items[i].UnmanagedObject;
			}
			return pointers;
		}
	}
}
