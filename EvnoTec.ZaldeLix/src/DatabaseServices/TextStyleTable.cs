/*
 * Sealed wrapper for the native text style table that only code inside the assembly can construct.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbTextStyleTable")]
	public sealed class TextStyleTable : SymbolTable
	{
		internal TextStyleTable(nint unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
