using System.Collections;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    // The enumeration members of IdMappingEnumerator (Geometry/Class1.cs) over the native iterator.
    internal sealed partial class IdMappingEnumerator
    {
        public unsafe bool MoveNext()
        {
            // The first call does not advance, because the iterator already stands on the first
            // pair, so it is checked and not skipped.
            if (m_bBeforeFirst)
            {
                m_bBeforeFirst = false;
            }
            else
            {
                Module1.IdMappingIterNext(GetUnmanagedObject());
            }
            return !Module1.IdMappingIterDone(GetUnmanagedObject());
        }

        public unsafe void Reset()
        {
            // Setting the flag along with restarting keeps the next MoveNext from stepping past
            // the first pair.
            m_bBeforeFirst = true;
            Module1.IdMappingIterStart(GetUnmanagedObject());
        }

        public unsafe IdPair Current
        {
            get
            {
                // Each read asks the iterator again and builds a new IdPair from the ids and flags
                // it fills.
                ZcDbObjectId key = new ZcDbObjectId(), value = new ZcDbObjectId();
                bool cloned = false, primary = false, ownerXlated = false;
                Module1.IdMappingIterGetMap(GetUnmanagedObject(), &key, &value, &cloned, &primary, &ownerXlated);
                IdPair pair = new IdPair();
                pair.m_Key = new ObjectId(&key);
                pair.m_Value = new ObjectId(&value);
                pair.m_IsCloned = cloned;
                pair.m_IsPrimary = primary;
                pair.m_IsOwnerXlated = ownerXlated;
                return pair;
            }
        }

        object IEnumerator.Current => Current;
    }
}
