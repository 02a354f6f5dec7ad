/*
 * Wraps a native dictionary iterator as an IDictionaryEnumerator. Reset always throws, so an
 * enumeration cannot be restarted. Entry builds a new DictionaryEntry from the current Key and
 * Value on every read.
 */
using System.Collections;

namespace EvnoTec.ZaldeLix.Runtime;

[Wrapper("ZcRxDictionaryIterator")]
public partial class DictionaryIterator : RXObject, IDictionaryEnumerator
{
    internal unsafe ZcRxDictionaryIterator* GetUnmanagedObject()
    {
        return (ZcRxDictionaryIterator*)UnmanagedObject.ToPointer();
    }

    internal DictionaryIterator(nint unmanagedPointer, bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }

    private bool m_bBeforeFirst = true;

    public virtual void Reset()
    {
        throw new System.InvalidOperationException();
    }

    public virtual DictionaryEntry Entry
    {
        get
        {
            DictionaryEntry de = new DictionaryEntry(this.Key, this.Value);
            return de;
        }
    }
}
