/*
 * Defines the abstract contract for a DXF filer that wraps a native filer object. Every writer
 * except WriteResultBuffer takes a DxfCode group code with its value, and the floating-point
 * geometry writers also take a precision. Reading goes through ReadResultBuffer, with state
 * queries such as end of object or extended data. SetError is the only concrete behaviour, and
 * unless a subclass overrides it, both overloads end in a NotImplementedYet exception.
 */
#nullable disable
using System;

using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  [Wrapper("ZcDbDxfFiler")]
  public abstract class DxfFiler : RXObject
  {
    /// <summary>
    /// Code within this assembly and subclasses can call this constructor. Its arguments go
    /// unchanged to RXObject.
    /// </summary>
    protected internal DxfFiler(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// The cast is unchecked, so it relies on the constructor having received a pointer to a native
    /// DXF filer.
    /// </summary>
    internal unsafe ZcDbDxfFiler* GetUnmanagedObject()
    {
      if (null == this)
        return null;
      return (ZcDbDxfFiler*)(UnmanagedObject).ToPointer();
    }

    /// <summary>
    /// Throws every time and ignores all three arguments. Subclasses may override it.
    /// </summary>
    public virtual void SetError(ErrorStatus value, string format, string[] values)
    {
      throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet, "Unsupported method!");
    }

    /// <summary>
    /// Supplies BadDxfSequence as the status and delegates to the three-argument overload. Unless
    /// that overload is overridden, this one throws too.
    /// </summary>
    public virtual void SetError(string format, string[] values)
    {
      SetError(ErrorStatus.BadDxfSequence, format, values);
    }

    public abstract bool AtSubclassData(string value);

    /// <summary>
    /// 向后退一步
    /// </summary>
    public abstract void PushBackItem();

    public abstract ResultBuffer ReadResultBuffer();

    public abstract void ResetFilerStatus();

    public abstract void WriteBoolean(DxfCode opCode, bool value);

    public abstract void WriteByte(DxfCode opCode, byte value);

    public abstract void WriteBytes(DxfCode opCode, byte[] chunk);

    /// <summary>
    /// The precision argument applies to this one call and is separate from the Precision property.
    /// </summary>
    public abstract void WriteDouble(DxfCode opCode, double value, int precision);

    public abstract void WriteHandle(DxfCode opCode, Handle value);

    public abstract void WriteInt16(DxfCode opCode, System.Int16 value);

    public abstract void WriteInt32(DxfCode opCode, System.Int32 value);

    public abstract void WriteInt64(DxfCode opCode, System.Int64 value);

    public abstract void WriteObjectId(DxfCode opCode, ObjectId value);

    public abstract void WritePoint2d(DxfCode opCode, Point2d value, int precision);

    public abstract void WritePoint3d(DxfCode opCode, Point3d value, int precision);

    /// <summary>
    /// Pairs with ReadResultBuffer and is the only writer without a separate DxfCode argument.
    /// </summary>
    public abstract void WriteResultBuffer(ResultBuffer buffer);

    public abstract void WriteScale3d(DxfCode opCode, Scale3d value, int precision);

    public abstract void WriteString(DxfCode opCode, string value);

    public abstract void WriteUInt16(DxfCode opCode, System.UInt16 value);

    public abstract void WriteUInt32(DxfCode opCode, System.UInt32 value);

    public abstract void WriteUInt64(DxfCode opCode, System.UInt64 value);

    public abstract void WriteVector2d(DxfCode opCode, Vector2d value, int precision);

    public abstract void WriteVector3d(DxfCode opCode, Vector3d value, int precision);

    /// <summary>
    /// 是否在文件的最后
    /// </summary>
    public abstract bool AtEndOfFile { get; }

    /// <summary>
    /// 是否读到扩展数据
    /// </summary>
    public abstract bool AtExtendedData { get; }

    /// <summary>
    /// 是否读到对象结束
    /// </summary>
    public abstract bool AtEndOfObject { get; }

    /// <summary>
    /// Dxf输出转文本的精度
    /// </summary>
    public abstract int Precision { get; set; }

    /// <summary>
    /// 读写器类型
    /// </summary>
    public abstract FilerType FilerType { get; }

    /// <summary>
    /// 读写的当前位置
    /// </summary>
    public abstract long Position { get; }
  }
}
