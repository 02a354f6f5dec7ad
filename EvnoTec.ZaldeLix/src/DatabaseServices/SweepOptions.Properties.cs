using System;
using System.Runtime.InteropServices;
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

        /// <summary>
        /// A native copy of the other options, owned by the wrapper.
        /// </summary>
        public unsafe SweepOptions(SweepOptions other) : this((IntPtr)Module1.SweepOptionsNewCopy(other.GetUnmanagedObject()), true)
        {
        }

        /// <summary>
        /// Each getter reads the native options every time. The enum is the native value cast, with
        /// no check that it is defined.
        /// </summary>
        public unsafe SweepOptionsAlignOption Align
        {
            get { return (SweepOptionsAlignOption)Module1.SweepOptionsAlign(GetUnmanagedObject()); }
        }

        /// <summary>
        /// The angles, distances and scale are the native doubles, with no unit conversion.
        /// </summary>
        public unsafe double AlignAngle
        {
            get { return Module1.SweepOptionsAlignAngle(GetUnmanagedObject()); }
        }

        public unsafe bool AlignStart
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return Module1.SweepOptionsAlignStart(GetUnmanagedObject()); }
        }

        public unsafe bool Bank
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return Module1.SweepOptionsBank(GetUnmanagedObject()); }
        }

        public unsafe bool CheckIntersections
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return Module1.SweepOptionsCheckIntersections(GetUnmanagedObject()); }
        }

        public unsafe double DraftAngle
        {
            get { return Module1.SweepOptionsDraftAngle(GetUnmanagedObject()); }
        }

        public unsafe double EndDraftDist
        {
            get { return Module1.SweepOptionsEndDraftDist(GetUnmanagedObject()); }
        }

        public unsafe double ScaleFactor
        {
            get { return Module1.SweepOptionsScaleFactor(GetUnmanagedObject()); }
        }

        public unsafe double StartDraftDist
        {
            get { return Module1.SweepOptionsStartDraftDist(GetUnmanagedObject()); }
        }

        public unsafe double TwistAngle
        {
            get { return Module1.SweepOptionsTwistAngle(GetUnmanagedObject()); }
        }

        public unsafe Point3d BasePoint
        {
            // The native call writes into the local, so Point3d must keep the native point layout
            // for the pointer cast.
            get { Point3d value; Module1.SweepOptionsBasePoint(GetUnmanagedObject(), (ZcGePoint3d*)&value); return value; }
        }

        public unsafe Matrix3d PathEntityTransform
        {
            // The matrices are filled the same way, so Matrix3d must match the native matrix
            // layout.
            get { Matrix3d value; Module1.SweepOptionsPathEntityTransform(GetUnmanagedObject(), (ZcGeMatrix3d*)&value); return value; }
        }

        public unsafe Matrix3d SweepEntityTransform
        {
            get { Matrix3d value; Module1.SweepOptionsSweepEntityTransform(GetUnmanagedObject(), (ZcGeMatrix3d*)&value); return value; }
        }
    }

}
