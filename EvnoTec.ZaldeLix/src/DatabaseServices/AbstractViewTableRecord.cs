/*
 * Gives the abstract view table record wrapper a typed accessor to its native object, building on
 * SymbolTableRecord for storage and construction.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System;
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.GraphicsInterface;
    using EvnoTec.ZaldeLix.Runtime;

    [Wrapper("ZcDbAbstractViewTableRecord")]
    public abstract class AbstractViewTableRecord : SymbolTableRecord
    {
        /// <summary>
        /// Reinterprets the address held in UnmanagedObject as the native record type, so native
        /// members can be called directly.
        /// </summary>
        unsafe internal ZcDbAbstractViewTableRecord* GetUnmanagedObject()
        {
            if (null == this) {
                return (ZcDbAbstractViewTableRecord*)0;
            }

            return (ZcDbAbstractViewTableRecord*)UnmanagedObject.ToPointer();
        }

        protected internal AbstractViewTableRecord(IntPtr obj, bool autoDelete)
            : base(obj, autoDelete)
        {
        }
    }
}
