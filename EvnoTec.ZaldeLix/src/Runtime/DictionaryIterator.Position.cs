namespace EvnoTec.ZaldeLix.Runtime;

// The position of DictionaryIterator (DictionaryIterator.cs) over the native iterator: the native
// iterator starts on the first entry, so the first MoveNext only leaves the start.
public partial class DictionaryIterator
{
    public virtual unsafe object Key => new string(Module1.RxDictionaryIteratorKey(GetUnmanagedObject()));

    public virtual unsafe object Value => RXObject.Create((System.IntPtr)Module1.RxDictionaryIteratorObject(GetUnmanagedObject()), false);

    public virtual object Current => Entry;

    public virtual unsafe bool MoveNext()
    {
        if (m_bBeforeFirst)
        {
            m_bBeforeFirst = false;
        }
        else
        {
            Module1.RxDictionaryIteratorNext(GetUnmanagedObject());
        }
        return !Module1.RxDictionaryIteratorDone(GetUnmanagedObject());
    }
}
