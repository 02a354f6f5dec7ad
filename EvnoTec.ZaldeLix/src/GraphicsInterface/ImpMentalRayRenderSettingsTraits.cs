/*
 * Gives MentalRayRenderSettingsTraits a concrete internal subclass that only forwards a native
 * pointer and its auto-delete flag to the base.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	internal class ImpMentalRayRenderSettingsTraits : MentalRayRenderSettingsTraits
	{
		#region Constructors

		public ImpMentalRayRenderSettingsTraits(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		#endregion
	}
}
