using System;
using System.Collections;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  // The enumeration of the sections of a drawing (SectionManager.cs) over the native iterator, which
  // starts on the first section.
  public partial class SectionManager
  {
    public unsafe IEnumerator GetEnumerator()
    {
      return new SectionManagerIterator((IntPtr)Module1.SectionManagerNewIterator(GetUnmanagedObject()), true);
    }
  }

  sealed internal partial class SectionManagerIterator
  {
    public unsafe bool MoveNext()
    {
      if (m_bBeforeFirst)
      {
        m_bBeforeFirst = false;
      }
      else
      {
        Module1.SectionManagerIteratorStep(GetUnmanagedObject());
      }
      return !Module1.SectionManagerIteratorDone(GetUnmanagedObject());
    }

    public unsafe void Reset()
    {
      m_bBeforeFirst = true;
      Module1.SectionManagerIteratorStart(GetUnmanagedObject());
    }

    /// <summary>
    /// The id of the section the iterator sits on.
    /// </summary>
    public unsafe object Current
    {
      get
      {
        ZcDbObjectId id = new ZcDbObjectId();
        Module1.SectionManagerIteratorObjectId(GetUnmanagedObject(), &id);
        return new ObjectId(&id);
      }
    }
  }
}
