/*
 * Defines the abstract contract for a binary drawing-file filer that wraps a native filer object.
 * Subclasses provide Read and Write operations for primitives, geometry values, handles and object
 * ids, along with seeking, a position and an error status. Most Read methods have a Write
 * counterpart of the same type. The base class holds no state beyond what RXObject keeps from the
 * constructor.
 */
#nullable disable
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("ZcDbDwgFiler")]
  public abstract class DwgFiler : RXObject
  {
    /// <summary>
    /// Both arguments go unchanged to RXObject, which keeps the native pointer that
    /// GetUnmanagedObject later casts.
    /// </summary>
    protected DwgFiler(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// The cast is unchecked, so it relies on the constructor having received a pointer to a native
    /// filer.
    /// </summary>
    internal unsafe ZcDbDwgFiler* GetUnmanagedObject()
    {
      if (null == this)
        return null;
      return (ZcDbDwgFiler*)(UnmanagedObject).ToPointer();
    }

    public abstract System.IntPtr ReadAddress();

    public abstract byte[] ReadBinaryChunk();

    public abstract bool ReadBoolean();

    public abstract byte ReadByte();

    /// <summary>
    /// Unlike ReadBinaryChunk, which returns its own array, ReadBytes fills an array that the
    /// caller supplies.
    /// </summary>
    public abstract void ReadBytes(byte[] value);

    public abstract double ReadDouble();

    public abstract Handle ReadHandle();

    /// <summary>
    /// Ids go through four separate reader and writer pairs, hard or soft and ownership or pointer,
    /// and each kind has its own matching counterpart.
    /// </summary>
    public abstract ObjectId ReadHardOwnershipId();

    public abstract ObjectId ReadHardPointerId();

    public abstract System.Int16 ReadInt16();

    public abstract System.Int32 ReadInt32();

    public abstract System.Int64 ReadInt64();

    public abstract Point2d ReadPoint2d();

    public abstract Point3d ReadPoint3d();

    public abstract Scale3d ReadScale3d();

    public abstract ObjectId ReadSoftOwnershipId();

    public abstract ObjectId ReadSoftPointerId();

    public abstract string ReadString();

    public abstract System.UInt16 ReadUInt16();

    public abstract System.UInt32 ReadUInt32();

    public abstract System.UInt64 ReadUInt64();

    public abstract Vector2d ReadVector2d();

    public abstract Vector3d ReadVector3d();

    public abstract void ResetFilerStatus();

    /// <summary>
    /// Two Seek overloads take an int or a long offset. The method argument is a plain int whose
    /// meaning is left to the subclass.
    /// </summary>
    public abstract void Seek(int offset, int method);

    public abstract void Seek(long offset, int method);

    public abstract void WriteAddress(global::System.IntPtr value);

    public abstract void WriteBinaryChunk(byte[] chunk);

    public abstract void WriteBoolean(bool value);

    public abstract void WriteByte(byte value);

    public abstract void WriteBytes(byte[] value);

    public abstract void WriteDouble(double value);

    public abstract void WriteHandle(Handle handle);

    public abstract void WriteHardOwnershipId(ObjectId value);

    public abstract void WriteHardPointerId(ObjectId value);

    public abstract void WriteInt16(System.Int16 value);

    public abstract void WriteInt32(System.Int32 value);

    public abstract void WriteInt64(System.Int64 value);

    public abstract void WritePoint2d(Point2d value);

    public abstract void WritePoint3d(Point3d value);

    public abstract void WriteScale3d(Scale3d value);

    public abstract void WriteSoftOwnershipId(ObjectId value);

    public abstract void WriteSoftPointerId(ObjectId value);

    public abstract void WriteString(string value);

    public abstract void WriteUInt16(System.UInt16 value);

    public abstract void WriteUInt32(System.UInt32 value);

    public abstract void WriteUInt64(System.UInt64 value);

    public abstract void WriteVector2d(Vector2d value);

    public abstract void WriteVector3d(Vector3d value);

    /// <summary>
    /// FilerStatus can be both read and assigned. ResetFilerStatus is a separate abstract operation
    /// on the same status.
    /// </summary>
    public abstract ErrorStatus FilerStatus { get; set; }

    public abstract FilerType FilerType { get; }

    /// <summary>
    /// Position is read-only here. Seek moves it, and Seek's long overload matches this property's
    /// type.
    /// </summary>
    public abstract long Position { get; }
  }
}
