using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  // The conversions between typed values and native result buffer items that ResultBuffer
  // (ResultBuffer.cs), its enumerator, the filers and the xrecord enumerator use. The group code
  // says how the value is stored: LISP type codes (5000 and up) and DXF group code ranges.
  public sealed partial class ResultBuffer
  {
    /// <summary>
    /// None is for codes that carry no value; such items hold only the code.
    /// </summary>
    private enum ValueKind { Text, Real, Point2d, Point3d, Int16, Int32, Int64, ObjectId, Binary, None }

    private static ValueKind KindOf(short code)
    {
      switch (code)
      {
        // The LISP type codes are matched first, because any other code from 5000 up falls to None
        // below.
        case (short)LispDataType.Double: case (short)LispDataType.Angle: case (short)LispDataType.Orientation: return ValueKind.Real;
        case (short)LispDataType.Point2d: return ValueKind.Point2d;
        case (short)LispDataType.Point3d: return ValueKind.Point3d;
        case (short)LispDataType.Int16: return ValueKind.Int16;
        case (short)LispDataType.Int32: return ValueKind.Int32;
        case (short)LispDataType.Text: return ValueKind.Text;
        case (short)LispDataType.ObjectId: case (short)LispDataType.SelectionSet: return ValueKind.ObjectId;
        case -1: case -2: return ValueKind.ObjectId;
      }
      if (code >= 5000) return ValueKind.None;
      // The ranges are tested in this order. Codes below 10 other than -1 and -2, such as 0 or -3,
      // are text, and any code left unmatched, such as 70 or 280, is Int16.
      if (code < 10 || (code >= 100 && code <= 109) || (code >= 300 && code <= 309) || (code >= 410 && code <= 419) || (code >= 430 && code <= 439) || (code >= 470 && code <= 479) || code == 999 || (code >= 1000 && code <= 1009)) return ValueKind.Text;
      if ((code >= 10 && code <= 39) || (code >= 110 && code <= 139) || (code >= 210 && code <= 239) || (code >= 1010 && code <= 1039)) return ValueKind.Point3d;
      if ((code >= 40 && code <= 59) || (code >= 140 && code <= 149) || (code >= 460 && code <= 469) || (code >= 1040 && code <= 1059)) return ValueKind.Real;
      if ((code >= 90 && code <= 99) || (code >= 420 && code <= 429) || (code >= 440 && code <= 449) || code == 1071) return ValueKind.Int32;
      if ((code >= 160 && code <= 169) || (code >= 450 && code <= 459)) return ValueKind.Int64;
      if ((code >= 310 && code <= 319) || code == 1004) return ValueKind.Binary;
      if ((code >= 330 && code <= 369) || (code >= 390 && code <= 399)) return ValueKind.ObjectId;
      return ValueKind.Int16;
    }

    /// <summary>
    /// A new native item holding the value; the caller owns it (zcutRelRb).
    /// </summary>
    internal static unsafe resbuf* TypedValueToResbuf(TypedValue value)
    {
      // The item gets the typed value's code first, and that code then decides which resval field
      // is set.
      resbuf* item = Module1.zcutNewRb(value.m_typeCode);
      object v = value.m_value;
      switch (KindOf(value.m_typeCode))
      {
        case ValueKind.Text:
          // A null text value is stored as an empty string, not as a null pointer.
          item->resval.rstring = (char*)Marshal.StringToHGlobalUni(v == null ? "" : v.ToString());
          break;
        case ValueKind.Real:
          // A null value converts to 0, and a value that is not numeric throws.
          item->resval.rreal = Convert.ToDouble(v);
          break;
        case ValueKind.Point2d:
          // The value must be a boxed Point2d or Point3d; null or any other type throws when
          // unboxed.
          Point2d p2 = (Point2d)v;
          item->resval.rpoint[0] = p2.x;
          item->resval.rpoint[1] = p2.y;
          break;
        case ValueKind.Point3d:
          Point3d p3 = (Point3d)v;
          item->resval.rpoint[0] = p3.x;
          item->resval.rpoint[1] = p3.y;
          item->resval.rpoint[2] = p3.z;
          break;
        case ValueKind.Int16:
          // A number out of range throws OverflowException, for example 40000 under an Int16 code.
          item->resval.rint = Convert.ToInt16(v);
          break;
        case ValueKind.Int32:
          item->resval.rlong = Convert.ToInt32(v);
          break;
        case ValueKind.Int64:
          item->resval.mnInt64 = Convert.ToInt64(v);
          break;
        case ValueKind.ObjectId:
          // Only the first rlname slot is set, from the ObjectId's id.
          item->resval.rlname[0] = ((ObjectId)v).m_id;
          break;
        case ValueKind.Binary:
          byte[] chunk = (byte[])v;
          item->resval.rbinary.clen = (short)chunk.Length;
          // The bytes are copied into new unmanaged memory, so later changes to the array do not
          // reach the item.
          item->resval.rbinary.buf = (byte*)Marshal.AllocHGlobal(chunk.Length);
          Marshal.Copy(chunk, 0, (IntPtr)item->resval.rbinary.buf, chunk.Length);
          break;
      }
      return item;
    }

    /// <summary>
    /// A native chain of the values, in order; null for none.
    /// </summary>
    internal static unsafe resbuf* TypedValuesToResbuf(TypedValue[] values)
    {
      // tail tracks the last item, so each append is one step and the chain keeps the array's
      // order. A null array gives null, the same as an empty one.
      resbuf* head = null;
      resbuf* tail = null;
      foreach (TypedValue value in values ?? new TypedValue[0])
      {
        resbuf* item = TypedValueToResbuf(value);
        if (head == null)
        {
          head = item;
        }
        else
        {
          tail->next = item;
        }
        tail = item;
      }
      return head;
    }

    /// <summary>
    /// The item must not be null. Its code picks the resval field through the same KindOf the
    /// writer uses.
    /// </summary>
    internal static unsafe TypedValue ResbufToTypedValue(resbuf* item)
    {
      short code = item->restype;
      switch (KindOf(code))
      {
        // A null text pointer reads back as a null value. The writer stores null as an empty
        // string, so a round trip gives back an empty string, not null.
        case ValueKind.Text: return new TypedValue(code, item->resval.rstring == null ? null : new string(item->resval.rstring));
        case ValueKind.Real: return new TypedValue(code, item->resval.rreal);
        case ValueKind.Point2d: return new TypedValue(code, new Point2d(item->resval.rpoint[0], item->resval.rpoint[1]));
        case ValueKind.Point3d: return new TypedValue(code, new Point3d(item->resval.rpoint[0], item->resval.rpoint[1], item->resval.rpoint[2]));
        case ValueKind.Int16: return new TypedValue(code, item->resval.rint);
        case ValueKind.Int32: return new TypedValue(code, item->resval.rlong);
        case ValueKind.Int64: return new TypedValue(code, item->resval.mnInt64);
        // The id is rebuilt from the first rlname slot, the only one the writer sets.
        case ValueKind.ObjectId: return new TypedValue(code, new ObjectId(new IntPtr(item->resval.rlname[0])));
        case ValueKind.Binary:
          byte[] chunk = new byte[item->resval.rbinary.clen];
          Marshal.Copy((IntPtr)item->resval.rbinary.buf, chunk, 0, chunk.Length);
          return new TypedValue(code, chunk);
      }
      // Kind None gives a TypedValue with only the code.
      return new TypedValue(code);
    }

    /// <summary>
    /// The value of the first item; null for none.
    /// </summary>
    internal static unsafe object ResbufToObject(resbuf* item)
    {
      // Only the first item is read; the rest of the chain is ignored.
      return item == null ? null : ResbufToTypedValue(item).m_value;
    }

    /// <summary>
    /// Two buffers are equal when they hold the same values in the same order.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator ==(ResultBuffer a, ResultBuffer b)
    {
      // Two nulls are equal and a single null is not. The casts to object keep this operator from
      // calling itself.
      if ((object)a == null || (object)b == null)
      {
        return (object)a == (object)b;
      }
      // Both buffers are copied out to arrays before the values are compared pairwise.
      TypedValue[] x = a.AsArray();
      TypedValue[] y = b.AsArray();
      if (x.Length != y.Length)
      {
        return false;
      }
      for (int i = 0; i < x.Length; i++)
      {
        if (x[i] != y[i])
        {
          return false;
        }
      }
      return true;
    }
  }

  public sealed partial class ResultBufferEnumerator
  {
    /// <summary>
    /// The first call moves to the first item, each later one to the next.
    /// </summary>
    public unsafe bool MoveNext()
    {
      // A null m_cur means not started, so a call after the end starts again at the first item.
      m_cur = m_cur == null ? m_start.GetUnmanagedObject() : m_cur->next;
      return m_cur != null;
    }
  }
}
