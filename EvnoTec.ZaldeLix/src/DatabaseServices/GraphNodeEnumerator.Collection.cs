namespace EvnoTec.ZaldeLix.DatabaseServices
{
	internal partial class GraphNodeEnumerator
	{
		/// <summary>
		/// The graph node collection this enumerator holds.
		/// </summary>
		private GraphNodeCollection m_col;
	}
}
