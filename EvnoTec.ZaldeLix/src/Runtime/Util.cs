/*
 * Holds internal helpers behind a private constructor; ToManagedFullSubentPath wraps the native
 * path pointer and has Marshaler copy it into a managed value.
 */
using System;

namespace EvnoTec.ZaldeLix.Runtime
{
	internal sealed partial class Util
	{
		private Util()
		{
		}

		internal static unsafe ValueType ToManagedFullSubentPath(ZcDbFullSubentPath* path)
		{
			IntPtr pointer = new IntPtr(path);
			return Marshaler.CopyToManagedFullSubentityPath(pointer);
		}
	}
}
