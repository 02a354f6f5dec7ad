/*
 * Wrapper for the native UCS table that can be constructed only from inside the assembly.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[EvnoTec.ZaldeLix.Runtime.Wrapper("ZcDbUcsTable")]
	public class UcsTable : SymbolTable
	{
		internal UcsTable(nint unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
