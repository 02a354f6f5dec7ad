using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// This class is the wrapper class for ZcDbTableStyle
    /// </summary>
    [Wrapper("ZcDbTableStyle")]
    public class TableStyle : DBObject
    {
        /// <summary>
        /// Gives derived and interop code the typed native pointer; it is valid only while the
        /// wrapper is alive.
        /// </summary>
        internal unsafe ZcDbTableStyle* GetUnmanagedObject()
        {
            if (null == this)
                return null;
            else
                return (ZcDbTableStyle*)this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Internal constructor for the TableStyle class.
        /// </summary>
        protected internal TableStyle(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)]bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
