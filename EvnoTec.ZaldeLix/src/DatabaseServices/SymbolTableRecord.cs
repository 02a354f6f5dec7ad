/*
 * Abstract wrapper for native symbol table records that exposes dependent and resolved flags, each
 * read live from the native object.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System;
    using EvnoTec.ZaldeLix.Runtime;

    [Wrapper("ZcDbSymbolTableRecord")]
    public abstract class SymbolTableRecord : DBObject
    {
        protected internal SymbolTableRecord(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        unsafe internal ZcDbSymbolTableRecord* GetUnmanagedObject()
        {
            // Casts the pointer returned by the base accessor, instead of reading UnmanagedObject
            // as the sibling wrappers do.
            return (ZcDbSymbolTableRecord*)base.GetUnmanagedObject();
        }

        public unsafe bool IsDependent
        {
          get
          {
            return GetUnmanagedObject()->isDependent();
          }
        }

        public unsafe bool IsResolved
        {
          get
          {
            return GetUnmanagedObject()->isResolved();
          }
        }
    }
}
