using System;
using System.Linq;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// TableContent is the interface class for a TableTemplate. A TableTemplate
    /// defined from a Table object can overwrite a existing Table object with
    /// its Content. This interface class provides inquire and set functions to
    /// Table.
    /// </summary>
    [Wrapper("ZcDbTableContent")]
    public class TableContent : FormattedTableData
    {
        internal unsafe ZcDbTableContent* GetUnmanagedObject()
        {
            // A null this cannot happen through an ordinary instance call, so the cast branch is
            // the one that runs.
            if (null == this)
                return null;
            else
                return (ZcDbTableContent*)this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Internal constructor for the TableContent class.
        /// </summary>
        protected internal TableContent(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
