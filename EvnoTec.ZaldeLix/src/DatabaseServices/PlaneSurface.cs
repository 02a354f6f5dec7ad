/*
 * Managed wrapper for a native plane surface that stores its pointer through the Surface base and
 * reads it back as a typed ZcDbPlaneSurface pointer.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDbPlaneSurface")]
	public class PlaneSurface : Surface
	{
		#region Constants
		#endregion
		#region Properties
		
		#endregion
		#region Methods
		#endregion

		#region Overriden methods
		#endregion

		#region Wrapper framework code != referenced outside wrapper framework
		internal unsafe ZcDbPlaneSurface* GetUnmanagedObject()
		{
			if (null == this)
				return null;

			IntPtr ptr = UnmanagedObject;
			return (ZcDbPlaneSurface*)ptr.ToPointer();
		}

		internal PlaneSurface(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{}
		#endregion
	}
}
