using System;
using System.Text;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;
using ZcDbObjectIdAPI;
using ZcDbObjectId = System.IntPtr; //IntegralAPI.ZdbObjectId
using static global::Module1;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// The unmanaged equivalent to this class is the resbuf structur
  /// </summary>
  ///  <remarks>
  /// The xdata array is simply described by the resbuf structure, which contains 
  /// a flag that indicates the value type of associated data and three variables 
  /// to hold the data. To store this information, the array is quite complex and 
  /// implied some difficulties to use it. The TypedValue is intended to simplify 
  /// this. instead of three variables in the resbuf structure, the retType member 
  /// is introduced to designate the value type and the end_data member contains the value
  /// </remarks>
  [Wrapper("resbuf")]
  public sealed partial class ResultBuffer : DisposableWrapper, IEnumerable, IFormattable
  {
    internal unsafe resbuf* GetUnmanagedObject()
    {
      // Gives a null pointer while nothing is attached, which is the state of an empty buffer.
      return (resbuf*)this.UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Builds one native linked list from the values. An empty or null array leaves the buffer
    /// unattached.
    /// </summary>
    public unsafe ResultBuffer(params TypedValue[] values)
    {
      // The flag stays true only if conversion or attaching throws. In that case the wrapper is
      // disposed, so no partial list is kept.
      bool createFailed = true;
      try
      {

        resbuf* root = TypedValuesToResbuf(values);
        if (null != (IntPtr)root)
        {
          Attach(new IntPtr(root), true);
          createFailed = false;
        }
        else
        {
          createFailed = false;
        }
      }
      finally
      {
        if (createFailed)
        {
          base.Dispose(true);
        }
      }
    }

    public ResultBuffer()
    {
    }

    internal ResultBuffer(IntPtr buffer, [MarshalAs(UnmanagedType.U1)]bool autoDelete)
      : base(buffer, autoDelete)
    {
    }

    /// <summary>
    /// Creates the result buffer.
    /// </summary>
    /// <param name="buffer">The buffer.</param>
    /// <param name="autoDelete">If true, the resultbuffer will be automatically deleted on disposal.</param>
    /// <returns>The result buffer, which may be null if the buffer was null.</returns>
    public static ResultBuffer Create(IntPtr buffer, [MarshalAs(UnmanagedType.U1)]bool autoDelete)
    {
      // A zero pointer gives null rather than an empty wrapper.
      if (buffer == IntPtr.Zero)
        return null;
      return new ResultBuffer(buffer, autoDelete);
    }

    #region Public Members
                    
    /// <summary>
    /// Adds the specified TypedValue to this instance.
    /// </summary>
    /// <param name="value">The value.</param>
    public unsafe void Add(TypedValue value)
    {
      resbuf* start = this.GetUnmanagedObject();
      // The first value becomes the head of the list, and this wrapper then owns it.
      if (null == start)
      {
        IntPtr value1 = new IntPtr((void *)TypedValueToResbuf(value));
        this.Attach(value1, true);
      }
      else
      {
        // Walks to the tail, so each append costs time in proportion to the current length.
        while (null != start->next)
          start = start->next;

        start->next = TypedValueToResbuf(value);
      }
    }

    public void Add(object value)
    {
      // Unboxing throws if value is not a TypedValue.
      Add((TypedValue)value);
    }
    
    [return:MarshalAs(UnmanagedType.U1)]
    public sealed override bool Equals(object obj)
    {
      ResultBuffer that = obj as ResultBuffer;
      if (that == null)
        return false;
      return this == that;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator != (ResultBuffer a, ResultBuffer b)
    {
      return !(a == b);
    }

    public sealed override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public ResultBufferEnumerator GetEnumerator()
    {
      return new ResultBufferEnumerator(this);
    }

    public string ToString(string format, IFormatProvider provider)
    {
      StringBuilder sb = new StringBuilder();
      sb.Append("(");

      // The whole list is copied out before formatting, for example "((1,abc)(70,5))".
      TypedValue[] values = AsArray();
      object[] args = new object[2];
      for (int i = 0; i < values.Length; i++)
      {
        //Notice theType can be format, and values could be formatted, if they derrive from IFormattable
        //and if this method was called with a format.
        args[0] = values[i].m_typeCode.ToString(format, provider);
        IFormattable iface = values[i].m_value as IFormattable;
        if (iface != null)
          args[1] = iface.ToString(format, provider);
        else
          args[1] = values[i].m_value;

        sb.AppendFormat("({0},{1})", args);
      }
      sb.Append(")");
      return sb.ToString();
    }

    public string ToString(IFormatProvider provider)
    {
      return ToString(null, provider);
    }

    public sealed override string ToString()
    {
      return ToString(null, null);
    }

    public unsafe TypedValue[] AsArray()
    {
      return ResbufToTypedValues(GetUnmanagedObject());
    }

    #endregion  

    #region IEnumerable Members

    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    #endregion

    protected sealed override unsafe void DeleteUnmanagedObject()
    {
      // Frees the whole native chain through the native release routine.
      zcutRelRb(this.GetUnmanagedObject());
    }

    internal unsafe static TypedValue[] ResbufToTypedValues(resbuf* item)
    {
      resbuf* ptr = item;
      int len = 0;
      if (item != null)
      {
        // The first pass counts the nodes so the array can be sized exactly. For example, three
        // linked nodes give len 3.
        do
        {
          ptr = ptr->next;
          len++;
        } while (null != ptr);
      }
      // A null head gives an empty array.
      TypedValue[] arr = new TypedValue[len];
      resbuf* current = item;
      for (int i = 0; i != len; i++)
      {
        arr[i] = ResbufToTypedValue(current);
        current = current->next;
      }
      return arr;
    }
  }


  public sealed partial class ResultBufferEnumerator : IEnumerator
  {
    ResultBuffer m_start;
    unsafe resbuf* m_cur;

    public unsafe void Reset()
    {
      // A null cursor means the enumerator is before the first element.
      m_cur = null;
    }

    internal unsafe ResultBufferEnumerator(ResultBuffer start)
    {
      Reset();
      m_start = start;
    }

    public unsafe TypedValue Current
    {
      get
      {
        resbuf* current = m_cur;
        // Reading before the first move, or after Reset, throws InvalidOperationException.
        if (current == null)
          throw new InvalidOperationException();
        return ResultBuffer.ResbufToTypedValue(current);
      }
    }

    object IEnumerator.Current
    {
      get { return Current; }
    }
  }
}
