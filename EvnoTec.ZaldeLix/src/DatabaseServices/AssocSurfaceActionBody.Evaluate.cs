namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public partial class AssocSurfaceActionBody
	{
		/// <summary>
		/// The native surface action body evaluates itself.
		/// </summary>
		public override unsafe void EvaluateOverride()
		{
			Module1.AssocActionBodyEvaluateOverride(GetUnmanagedObject());
		}
	}
}
