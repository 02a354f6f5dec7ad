using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    partial class ImpDxfFiler
    {
        /// <summary>
        /// Every write passes the group code as its integer value ahead of the value, and a failing
        /// status throws.
        /// </summary>
        public override unsafe void WriteBoolean(DxfCode opCode, bool value) => Interop.Check((int)GetUnmanagedObject()->writeBoolean((int)opCode, value));

        public override unsafe void WriteByte(DxfCode opCode, byte value) => Interop.Check((int)GetUnmanagedObject()->writeByte((int)opCode, value));

        public override unsafe void WriteInt16(DxfCode opCode, short value) => Interop.Check((int)GetUnmanagedObject()->writeInt16((int)opCode, value));

        public override unsafe void WriteInt32(DxfCode opCode, int value) => Interop.Check((int)GetUnmanagedObject()->writeInt32((int)opCode, value));

        public override unsafe void WriteInt64(DxfCode opCode, long value) => Interop.Check((int)GetUnmanagedObject()->writeInt64((int)opCode, value));

        public override unsafe void WriteUInt16(DxfCode opCode, ushort value) => Interop.Check((int)GetUnmanagedObject()->writeUInt16((int)opCode, value));

        public override unsafe void WriteUInt32(DxfCode opCode, uint value) => Interop.Check((int)GetUnmanagedObject()->writeUInt32((int)opCode, value));

        public override unsafe void WriteUInt64(DxfCode opCode, ulong value) => Interop.Check((int)GetUnmanagedObject()->writeUInt64((int)opCode, value));

        /// <summary>
        /// precision goes to the native writer together with the value.
        /// </summary>
        public override unsafe void WriteDouble(DxfCode opCode, double value, int precision) => Interop.Check((int)GetUnmanagedObject()->writeDouble((int)opCode, value, precision));

        /// <summary>
        /// The geometry and handle values are reinterpreted by address as the native types, so
        /// their layouts must match. Each is the parameter's own stack copy.
        /// </summary>
        public override unsafe void WritePoint2d(DxfCode opCode, Point2d value, int precision) => Interop.Check((int)GetUnmanagedObject()->writePoint2d((int)opCode, (ZcGePoint2d*)&value, precision));

        public override unsafe void WritePoint3d(DxfCode opCode, Point3d value, int precision) => Interop.Check((int)GetUnmanagedObject()->writePoint3d((int)opCode, (ZcGePoint3d*)&value, precision));

        public override unsafe void WriteVector2d(DxfCode opCode, Vector2d value, int precision) => Interop.Check((int)GetUnmanagedObject()->writeVector2d((int)opCode, (ZcGeVector2d*)&value, precision));

        public override unsafe void WriteVector3d(DxfCode opCode, Vector3d value, int precision) => Interop.Check((int)GetUnmanagedObject()->writeVector3d((int)opCode, (ZcGeVector3d*)&value, precision));

        public override unsafe void WriteScale3d(DxfCode opCode, Scale3d value, int precision) => Interop.Check((int)GetUnmanagedObject()->writeScale3d((int)opCode, (ZcGeScale3d*)&value, precision));

        public override unsafe void WriteHandle(DxfCode opCode, Handle value) => Interop.Check((int)GetUnmanagedObject()->writeHandle((int)opCode, (ZcDbHandle*)&value));

        public override unsafe void WriteObjectId(DxfCode opCode, ObjectId value)
        {
            // Only the raw id value is passed, in a local that lives for the call.
            ZcDbObjectId id = new ZcDbObjectId { m_val = value.m_id };
            Interop.Check((int)GetUnmanagedObject()->writeObjectId((int)opCode, &id));
        }
        public override unsafe void WriteBytes(DxfCode opCode, byte[] chunk)
        {
            // An empty chunk pins as a null pointer with a length of zero.
            fixed (byte* data = chunk)
            {
                Interop.Check((int)GetUnmanagedObject()->writeBytes((int)opCode, data, chunk.Length));
            }
        }
        public override unsafe void WriteString(DxfCode opCode, string value)
        {
            // A null string is passed as a null pointer.
            fixed (char* text = value)
            {
                Interop.Check((int)GetUnmanagedObject()->writeString((int)opCode, text));
            }
        }
        /// <summary>
        /// The next group as a result buffer of its own.
        /// </summary>
        public override unsafe ResultBuffer ReadResultBuffer()
        {
            // A new result buffer is made first, because the native read fills the buffer it is
            // given.
            resbuf* item = Module1.zcutNewRb(0);
            Interop.Check((int)GetUnmanagedObject()->readResBuf(item));
            // Reached only when the read succeeded, so the wrapped buffer holds the group just
            // read.
            return ResultBuffer.Create((IntPtr)item, true);
        }
        public override unsafe void WriteResultBuffer(ResultBuffer buffer) => Interop.Check((int)GetUnmanagedObject()->writeResBuf(buffer.GetUnmanagedObject()));
        public override unsafe bool AtSubclassData(string value)
        {
            fixed (char* name = value)
            {
                // The name stays pinned while the native filer compares it, and the result is
                // returned from inside the pinned block.
                return GetUnmanagedObject()->atSubclassData(name);
            }
        }
        public override unsafe void PushBackItem() => GetUnmanagedObject()->pushBackItem();
        /// <summary>
        /// The status is reset without Check, so this never throws.
        /// </summary>
        public override unsafe void ResetFilerStatus() => GetUnmanagedObject()->resetFilerStatus();
        public override unsafe bool AtEndOfFile => GetUnmanagedObject()->atEOF();
        public override unsafe bool AtExtendedData => GetUnmanagedObject()->atExtendedData();
        public override unsafe bool AtEndOfObject => GetUnmanagedObject()->atEndOfObject();
        /// <summary>
        /// Both get and set go straight to the native filer with no range check here.
        /// </summary>
        public override unsafe int Precision
        {
            get => GetUnmanagedObject()->precision();
            set => GetUnmanagedObject()->setPrecision(value);
        }
        public override unsafe FilerType FilerType => (FilerType)GetUnmanagedObject()->filerType();
        public override unsafe long Position => GetUnmanagedObject()->tell();
    }
}
