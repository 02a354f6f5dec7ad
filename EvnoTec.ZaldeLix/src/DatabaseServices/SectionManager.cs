/*
 * Wraps the native section manager and its iterator. SectionManager is built around an existing
 * native pointer, either through Create or through its constructor. The iterator is a disposable
 * wrapper that sets a flag when it is constructed. If its constructor body fails, it disposes
 * itself so the native pointer is not left without an owner.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Runtime = EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Support class for Section
  /// </summary>
  [Runtime.Wrapper("ZcDbSectionManager")]
  public partial class SectionManager : DBObject, IEnumerable
  {
    internal unsafe ZcDbSectionManager* GetUnmanagedObject()
    {
      if (this == null)
      {
        return (null);
      }
      IntPtr h = this.UnmanagedObject;
      return ((ZcDbSectionManager*)h.ToPointer());
    }

    /// <summary>
    /// Factory for code that turns raw pointers into wrappers; it only forwards to the constructor.
    /// </summary>
    internal static SectionManager Create(IntPtr unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bAutoDelete)
    {
      return new SectionManager(unmanagedPointer, bAutoDelete);
    }
    protected internal SectionManager(IntPtr unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }

  /// <summary>
  /// Summary description for SectionManagerIterator.  
  /// </summary>
  /// 
  [Runtime.Wrapper("ZcDbSectionManagerIterator")]
  sealed internal partial class SectionManagerIterator : Runtime.DisposableWrapper, IEnumerator
  {
    /// <summary>
    /// Set to true by the constructor.
    /// </summary>
    private bool m_bBeforeFirst;
    internal unsafe ZcDbSectionManagerIterator* GetUnmanagedObject()
    {
      if (this == null)
      {
        return (null);
      }
      IntPtr h = this.UnmanagedObject;
      return ((ZcDbSectionManagerIterator*)h.ToPointer());
    }
    /// <summary>
    /// EvnoTec.ZaldeLix.DatabaseServices.SectionManagerIterator is used as a return type.Convert a returned pointer of System.IntPtr 
    /// into a
    /// EvnoTec.ZaldeLix.DatabaseServices.SectionManagerIterator
    /// </summary>
    internal SectionManagerIterator(IntPtr unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
      // bSucceeded is set only after all setup has run. If anything before it throws, the finally
      // block disposes the wrapper and the exception still propagates.
      bool bSucceeded = false;
      try
      {
        m_bBeforeFirst = true;
        bSucceeded = true;
      }
      finally
      {
        if (bSucceeded==false)
        {
          this.Dispose(true);
        }
      }
    }
  }
}
