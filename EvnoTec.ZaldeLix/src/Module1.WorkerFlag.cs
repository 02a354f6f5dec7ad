internal partial class Module1
{
	/// <summary>
	/// Set while the runtime's worker runs; RuntimeSystem.Terminate tears the worker down only
	/// while it is set, and clears it.
	/// </summary>
	internal static bool gsv;
}
