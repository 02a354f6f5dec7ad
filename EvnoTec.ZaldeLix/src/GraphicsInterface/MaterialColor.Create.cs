namespace EvnoTec.ZaldeLix.GraphicsInterface;

public sealed partial class MaterialColor
{
	/// <summary>
	/// Wraps a copy of the native color, owned by the wrapper; null for none.
	/// </summary>
	internal static unsafe MaterialColor Create(ZcGiMaterialColor* color)
	{
		return color == null ? null : new MaterialColor((nint)Module1.MaterialColorCopy(color), true);
	}
}
