using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    // The filer members of ImpDwgFiler (ImpDwgFiler.cs) and ImpDxfFiler (Geometry/Class1.cs), each
    // forwarded to the native filer; a failing status becomes the API's exception.
    partial class ImpDwgFiler
    {
        /// <summary>
        /// Every read starts from a zero value. If the native read fails, Check throws and that
        /// value is never returned.
        /// </summary>
        public override unsafe bool ReadBoolean()
        {
            bool value = false;
            Interop.Check((int)GetUnmanagedObject()->readBoolean(&value));
            return value;
        }

        /// <summary>
        /// Every write forwards the value unchanged, and a failing status throws.
        /// </summary>
        public override unsafe void WriteBoolean(bool value) => Interop.Check((int)GetUnmanagedObject()->writeBoolean(value));

        public override unsafe byte ReadByte()
        {
            byte value = 0;
            Interop.Check((int)GetUnmanagedObject()->readByte(&value));
            return value;
        }

        public override unsafe void WriteByte(byte value) => Interop.Check((int)GetUnmanagedObject()->writeByte(value));

        public override unsafe double ReadDouble()
        {
            double value = 0;
            Interop.Check((int)GetUnmanagedObject()->readDouble(&value));
            return value;
        }

        public override unsafe void WriteDouble(double value) => Interop.Check((int)GetUnmanagedObject()->writeDouble(value));

        public override unsafe short ReadInt16()
        {
            short value = 0;
            Interop.Check((int)GetUnmanagedObject()->readInt16(&value));
            return value;
        }

        public override unsafe void WriteInt16(short value) => Interop.Check((int)GetUnmanagedObject()->writeInt16(value));

        public override unsafe int ReadInt32()
        {
            int value = 0;
            Interop.Check((int)GetUnmanagedObject()->readInt32(&value));
            return value;
        }

        public override unsafe void WriteInt32(int value) => Interop.Check((int)GetUnmanagedObject()->writeInt32(value));

        public override unsafe long ReadInt64()
        {
            long value = 0;
            Interop.Check((int)GetUnmanagedObject()->readInt64(&value));
            return value;
        }

        public override unsafe void WriteInt64(long value) => Interop.Check((int)GetUnmanagedObject()->writeInt64(value));

        public override unsafe ushort ReadUInt16()
        {
            ushort value = 0;
            Interop.Check((int)GetUnmanagedObject()->readUInt16(&value));
            return value;
        }

        public override unsafe void WriteUInt16(ushort value) => Interop.Check((int)GetUnmanagedObject()->writeUInt16(value));

        public override unsafe uint ReadUInt32()
        {
            uint value = 0;
            Interop.Check((int)GetUnmanagedObject()->readUInt32(&value));
            return value;
        }

        public override unsafe void WriteUInt32(uint value) => Interop.Check((int)GetUnmanagedObject()->writeUInt32(value));

        public override unsafe ulong ReadUInt64()
        {
            ulong value = 0;
            Interop.Check((int)GetUnmanagedObject()->readUInt64(&value));
            return value;
        }

        public override unsafe void WriteUInt64(ulong value) => Interop.Check((int)GetUnmanagedObject()->writeUInt64(value));

        /// <summary>
        /// The geometry values are handed over by reinterpreting their address as the native type,
        /// so each managed struct must match its native layout field for field.
        /// </summary>
        public override unsafe Point2d ReadPoint2d()
        {
            Point2d value = default;
            Interop.Check((int)GetUnmanagedObject()->readPoint2d((ZcGePoint2d*)&value));
            return value;
        }

        /// <summary>
        /// value is the parameter's own stack copy, so its address stays put for the call and the
        /// caller's value is never touched.
        /// </summary>
        public override unsafe void WritePoint2d(Point2d value) => Interop.Check((int)GetUnmanagedObject()->writePoint2d((ZcGePoint2d*)&value));

        public override unsafe Point3d ReadPoint3d()
        {
            Point3d value = default;
            Interop.Check((int)GetUnmanagedObject()->readPoint3d((ZcGePoint3d*)&value));
            return value;
        }

        public override unsafe void WritePoint3d(Point3d value) => Interop.Check((int)GetUnmanagedObject()->writePoint3d((ZcGePoint3d*)&value));

        public override unsafe Vector2d ReadVector2d()
        {
            Vector2d value = default;
            Interop.Check((int)GetUnmanagedObject()->readVector2d((ZcGeVector2d*)&value));
            return value;
        }

        public override unsafe void WriteVector2d(Vector2d value) => Interop.Check((int)GetUnmanagedObject()->writeVector2d((ZcGeVector2d*)&value));

        public override unsafe Vector3d ReadVector3d()
        {
            Vector3d value = default;
            Interop.Check((int)GetUnmanagedObject()->readVector3d((ZcGeVector3d*)&value));
            return value;
        }

        public override unsafe void WriteVector3d(Vector3d value) => Interop.Check((int)GetUnmanagedObject()->writeVector3d((ZcGeVector3d*)&value));

        public override unsafe Scale3d ReadScale3d()
        {
            Scale3d value = default;
            Interop.Check((int)GetUnmanagedObject()->readScale3d((ZcGeScale3d*)&value));
            return value;
        }

        public override unsafe void WriteScale3d(Scale3d value) => Interop.Check((int)GetUnmanagedObject()->writeScale3d((ZcGeScale3d*)&value));

        /// <summary>
        /// Handle is reinterpreted the same way and must share the native handle's layout.
        /// </summary>
        public override unsafe Handle ReadHandle()
        {
            Handle value = default;
            Interop.Check((int)GetUnmanagedObject()->readHandle((ZcDbHandle*)&value));
            return value;
        }

        public override unsafe void WriteHandle(Handle value) => Interop.Check((int)GetUnmanagedObject()->writeHandle((ZcDbHandle*)&value));

        /// <summary>
        /// The four id kinds differ only in the native call. Each read builds a new ObjectId from
        /// the id the filer filled.
        /// </summary>
        public override unsafe ObjectId ReadHardOwnershipId()
        {
            ZcDbObjectId id = new ZcDbObjectId();
            Interop.Check((int)GetUnmanagedObject()->readHardOwnershipId(&id));
            return new ObjectId(&id);
        }

        /// <summary>
        /// Only the raw id value is passed, in a local that lives for the call.
        /// </summary>
        public override unsafe void WriteHardOwnershipId(ObjectId value)
        {
            ZcDbObjectId id = new ZcDbObjectId { m_val = value.m_id };
            Interop.Check((int)GetUnmanagedObject()->writeHardOwnershipId(&id));
        }

        public override unsafe ObjectId ReadHardPointerId()
        {
            ZcDbObjectId id = new ZcDbObjectId();
            Interop.Check((int)GetUnmanagedObject()->readHardPointerId(&id));
            return new ObjectId(&id);
        }

        public override unsafe void WriteHardPointerId(ObjectId value)
        {
            ZcDbObjectId id = new ZcDbObjectId { m_val = value.m_id };
            Interop.Check((int)GetUnmanagedObject()->writeHardPointerId(&id));
        }

        public override unsafe ObjectId ReadSoftOwnershipId()
        {
            ZcDbObjectId id = new ZcDbObjectId();
            Interop.Check((int)GetUnmanagedObject()->readSoftOwnershipId(&id));
            return new ObjectId(&id);
        }

        public override unsafe void WriteSoftOwnershipId(ObjectId value)
        {
            ZcDbObjectId id = new ZcDbObjectId { m_val = value.m_id };
            Interop.Check((int)GetUnmanagedObject()->writeSoftOwnershipId(&id));
        }

        public override unsafe ObjectId ReadSoftPointerId()
        {
            ZcDbObjectId id = new ZcDbObjectId();
            Interop.Check((int)GetUnmanagedObject()->readSoftPointerId(&id));
            return new ObjectId(&id);
        }

        public override unsafe void WriteSoftPointerId(ObjectId value)
        {
            ZcDbObjectId id = new ZcDbObjectId { m_val = value.m_id };
            Interop.Check((int)GetUnmanagedObject()->writeSoftPointerId(&id));
        }

        /// <summary>
        /// The address is returned as read, with no check that it points anywhere valid.
        /// </summary>
        public override unsafe IntPtr ReadAddress()
        {
            void* value = null;
            Interop.Check((int)GetUnmanagedObject()->readAddress(&value));
            return (IntPtr)value;
        }
        public override unsafe void WriteAddress(IntPtr value) => Interop.Check((int)GetUnmanagedObject()->writeAddress((void*)value));
        /// <summary>
        /// The chunk as written; the native copy is freed here.
        /// </summary>
        public override unsafe byte[] ReadBinaryChunk()
        {
            byte* data = null;
            int length = 0;
            Interop.Check((int)GetUnmanagedObject()->readBinaryChunk(&data, &length));
            // A length of zero gives an empty array and skips the copy.
            byte[] chunk = new byte[length];
            if (length > 0)
            {
                Marshal.Copy((IntPtr)data, chunk, 0, length);
            }
            // The native buffer is freed once the bytes are copied, including when the length is
            // zero.
            Module1.zcdbFree(data);
            return chunk;
        }
        public override unsafe void WriteBinaryChunk(byte[] chunk)
        {
            // An empty array pins as a null pointer with a length of zero.
            fixed (byte* data = chunk)
            {
                Interop.Check((int)GetUnmanagedObject()->writeBinaryChunk(data, chunk.Length));
            }
        }
        /// <summary>
        /// The array's length sets how many bytes are read, and the array is filled in place.
        /// </summary>
        public override unsafe void ReadBytes(byte[] value)
        {
            fixed (byte* data = value)
            {
                Interop.Check((int)GetUnmanagedObject()->readBytes(data, value.Length));
            }
        }
        public override unsafe void WriteBytes(byte[] value)
        {
            fixed (byte* data = value)
            {
                Interop.Check((int)GetUnmanagedObject()->writeBytes(data, value.Length));
            }
        }
        /// <summary>
        /// The native copy of the string is freed here.
        /// </summary>
        public override unsafe string ReadString()
        {
            char* value = null;
            Interop.Check((int)GetUnmanagedObject()->readString(&value));
            // A null native string gives null, not an empty string.
            string result = value == null ? null : new string(value);
            // Freed after the managed copy is made, so the result never points into native memory.
            Module1.zcutDelString(value);
            return result;
        }
        public override unsafe void WriteString(string value)
        {
            fixed (char* text = value)
            {
                Interop.Check((int)GetUnmanagedObject()->writeString(text));
            }
        }
        /// <summary>
        /// The status is reset without Check, so this never throws.
        /// </summary>
        public override unsafe void ResetFilerStatus() => GetUnmanagedObject()->resetFilerStatus();
        /// <summary>
        /// The int offset widens to long, so both overloads seek alike. method is passed through
        /// unchanged.
        /// </summary>
        public override unsafe void Seek(int offset, int method) => Interop.Check((int)GetUnmanagedObject()->seek((long)offset, method));
        public override unsafe void Seek(long offset, int method) => Interop.Check((int)GetUnmanagedObject()->seek(offset, method));
        public override unsafe ErrorStatus FilerStatus
        {
            get => (ErrorStatus)GetUnmanagedObject()->filerStatus();
            // The status is set without Check, so setting an error value does not throw here.
            set => GetUnmanagedObject()->setFilerStatus((int)value);
        }
        public override unsafe FilerType FilerType => (FilerType)GetUnmanagedObject()->filerType();
        public override unsafe long Position => GetUnmanagedObject()->tell();
    }

}
