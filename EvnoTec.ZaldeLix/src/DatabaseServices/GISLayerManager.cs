/*
 * Abstract base for GIS layer managers, derived from DisposableWrapper, with only a public
 * parameterless constructor.
 */
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public abstract class GISLayerManager : DisposableWrapper
	{
		public GISLayerManager()
		{
		}
	}
}
