namespace EvnoTec.ZaldeLix.DatabaseServices;

public partial class LoftOptions
{
	/// <summary>
	/// New native loft options with their defaults, owned by the wrapper.
	/// </summary>
	public unsafe LoftOptions() : this((nint)Module1.LoftOptionsNew(), true)
	{
	}
}
