using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// EvnoTec.ZaldeLix.DatabaseServices.TableTemplate is the wrapper class for
    /// ZcDbTableTemplate. A template is the general strategy of a grid. It does not
    /// have style information of a grid and cannot be created separately in an
    /// AutoCAD database. An AutoCAD user usually applies templates to tables instead
    /// of directly adding TableTemplate to an AutoCAD database.
    /// A template does not have content information of a grid. It is designed as
    /// subclass of EvnoTec.ZaldeLix.DatabaseServices.TableContent. However, its only feature is
    /// the ability to copy its content to an EvnoTec.ZaldeLix.DatabaseServices.Table by calling
    /// Capture.
    /// </summary>
    [Wrapper("ZcDbTableTemplate")]
    public class TableTemplate : TableContent
    {
        /// <summary>
        /// Hides the base TableContent method with the same name so callers get the more specific
        /// native type.
        /// </summary>
        internal unsafe ZcDbTableTemplate* GetUnmanagedObject()
        {
            if (null == this)
                return null;
            else
                return (ZcDbTableTemplate*)this.UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Internal constructor for the TableTemplate class.
        /// </summary>
        protected internal TableTemplate(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// This method imports content of a table into the template. It is usually
        /// invoked when a user is trying to save the appearance and structure of a
        /// grid. This method does not change the content of the table.
        /// </summary>
        public void Capture(Table table, TableCopyOptions copyOption)
        {
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet, "Unsupported class!");
        }
        /// <summary>
        /// Creates an EvnoTec.ZaldeLix.DatabaseServices.Table object based on cell contents of 
        /// the TableTemplate.
        /// </summary>
        public Table CreateTable(TableCopyOptions copyOption)
        {
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet, "Unsupported class!");
        }
    }
}
