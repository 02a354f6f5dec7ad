using System;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public sealed partial class XrecordEnumerator
    {
        /// <summary>
        /// Owns the native iterator it is given.
        /// </summary>
        internal unsafe XrecordEnumerator(ZcDbXrecordIterator* iterator) : base((IntPtr)iterator, true)
        {
        }
    }
}
