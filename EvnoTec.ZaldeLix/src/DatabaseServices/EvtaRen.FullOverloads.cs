using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;
using Interop = EvnoTec.ZaldeLix.Runtime.Interop;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    // Members of ObjectId, Color and Transparency (EvtaRen.cs) that their own overloads and
    // constructors call.
    public partial struct ObjectId
    {
        /// <summary>
        /// Opens the object through the transaction manager of the database that holds it.
        /// </summary>
        public unsafe DBObject GetObject(OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErased, [MarshalAs(UnmanagedType.U1)] bool forceOpenOnLockedLayer)
        {
            ZcDbObjectId id = new ZcDbObjectId { m_val = m_id };
            Database database = Database.Create((IntPtr)ZcDbObjectId.database(&id), false);
            return database.TransactionManager.GetObject(this, mode, openErased, forceOpenOnLockedLayer);
        }

        /// <summary>
        /// Opens the object outside any transaction; the caller closes it.
        /// </summary>
        [Obsolete("For advanced use only. Use GetObject instead")]
        public unsafe DBObject Open(OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErased, [MarshalAs(UnmanagedType.U1)] bool forceOpenOnLockedLayer)
        {
            ZcDbObject* pObj = null;
            ZcDbObjectId id = new ZcDbObjectId { m_val = m_id };
            Interop.Check((int)Module1.zcdbOpenObject(&pObj, id, (ZcDb.OpenMode)mode, openErased));
            return (DBObject)RXObject.Create((IntPtr)pObj, false);
        }
    }

}

namespace EvnoTec.ZaldeLix.Colors
{
    public sealed partial class Color
    {
        /// <summary>
        /// A new native color of its own (by layer), freed with the wrapper.
        /// </summary>
        internal unsafe Color() : this((IntPtr)Module1.nqd((ZcCmColor*)Module1.@new(64)), true)
        {
        }

        public object Clone()
        {
            return CopyFromUnmanagedObject(UnmanagedObject);
        }

        public unsafe string ToString(IFormatProvider provider)
        {
            return new string(Module1.mxf(GetUnmanagedObject()));
        }

        /// <summary>
        /// The color named colorName in the color book bookName.
        /// </summary>
        public static unsafe Color FromNames(string colorName, string bookName)
        {
            Color color = new Color();
            fixed (char* pColor = colorName, pBook = bookName)
            {
                Interop.Check((int)Module1.mxe(color.GetUnmanagedObject(), pColor, pBook));
            }
            return color;
        }
    }

    public partial struct Transparency
    {
        /// <summary>
        /// Reads the packed value of a native transparency.
        /// </summary>
        internal unsafe Transparency(IntPtr unmanagedObject)
        {
            mWhole = (int)Module1.mxm((ZcCmTransparency*)unmanagedObject.ToPointer());
        }
    }
}
