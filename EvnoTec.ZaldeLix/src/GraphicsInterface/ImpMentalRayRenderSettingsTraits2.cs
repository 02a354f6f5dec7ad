/*
 * Gives MentalRayRenderSettingsTraits2 a concrete internal subclass that only forwards a native
 * pointer and its auto-delete flag to the base constructor.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using System.Security.Permissions;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
	internal class ImpMentalRayRenderSettingsTraits2 : MentalRayRenderSettingsTraits2
	{
		#region Constructors

		public ImpMentalRayRenderSettingsTraits2(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		#endregion
	}
}
