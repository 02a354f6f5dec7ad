using System;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public sealed partial class PhotographicExposureParameters
    {
        /// <summary>
        /// A new native PhotographicExposureParameters of its own, owned by the wrapper.
        /// </summary>
        public unsafe PhotographicExposureParameters() : this((nint)Module1.PhotographicExposureParametersNew(), true)
        {
        }
    }
}
