using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public partial class RevolveOptions
    {
        /// <summary>
        /// New native revolve options with their defaults, owned by the wrapper.
        /// </summary>
        public unsafe RevolveOptions() : this((IntPtr)Module1.RevolveOptionsNew(), true)
        {
        }

        /// <summary>
        /// A native copy of the other options, owned by the wrapper.
        /// </summary>
        public unsafe RevolveOptions(RevolveOptions other) : this((IntPtr)Module1.RevolveOptionsNewCopy(other.GetUnmanagedObject()), true)
        {
        }

        public unsafe bool CloseToAxis
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return Module1.RevolveOptionsCloseToAxis(GetUnmanagedObject()); }
        }

        public unsafe double DraftAngle
        {
            get { return Module1.RevolveOptionsDraftAngle(GetUnmanagedObject()); }
        }

        public unsafe double TwistAngle
        {
            get { return Module1.RevolveOptionsTwistAngle(GetUnmanagedObject()); }
        }
    }
}
