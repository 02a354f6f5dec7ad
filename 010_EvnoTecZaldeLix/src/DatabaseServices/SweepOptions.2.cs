using System;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public partial class SweepOptions
    {
        /// <summary>
        /// New native sweep options with their defaults, owned by the wrapper.
        /// </summary>
        public unsafe SweepOptions() : this((IntPtr)Module1.SweepOptionsNew(), true)
        {
        }
    }

}
