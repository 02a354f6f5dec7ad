namespace EvnoTec.ZaldeLix.GraphicsInterface;

public sealed partial class MaterialMap
{
	/// <summary>
	/// Wraps a copy of the native map, owned by the wrapper, so it outlives the component it was
	/// read from.
	/// </summary>
	private static unsafe MaterialMap CreateWrapper(ZcGiMaterialMap* map)
	{
		return new MaterialMap((nint)Module1.MaterialMapCopy(map), true);
	}
}
