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

		/// <summary>
		/// The value a native variant holds, as the managed value of its type; null for none or a
		/// table.
		/// </summary>
		internal static unsafe object valueToObject(ZcGiVariant* value)
		{
			if (value == null)
			{
				return null;
			}
			switch ((GraphicsInterface.VariantType)Module1.GiVariantType(value))
			{
				case GraphicsInterface.VariantType.Boolean:
					return Module1.GiVariantAsBoolean(value);
				case GraphicsInterface.VariantType.Int:
					return Module1.GiVariantAsInt(value);
				case GraphicsInterface.VariantType.Double:
					return Module1.GiVariantAsDouble(value);
				case GraphicsInterface.VariantType.Color:
					return new Colors.EntityColor { m_whole = Module1.GiVariantAsColor(value) };
				case GraphicsInterface.VariantType.String:
					return new string(Module1.GiVariantAsString(value));
			}
			return null;
		}
	}
}
