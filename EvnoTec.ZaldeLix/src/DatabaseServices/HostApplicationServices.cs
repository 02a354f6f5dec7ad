/*
 * Abstract wrapper over the native host application services, with derived types supplying
 * FindFile. Current and WorkingDatabase fetch the native services object through
 * Module1.zcdbHostApplicationServices on each access and wrap what they get with autoDelete false.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;
    using System;
    using System.Runtime.InteropServices;
    using Microsoft.VisualBasic;
    using System.Windows;

    [Wrapper("ZcDbHostApplicationServices")]
    public abstract class HostApplicationServices : RXObject
    {
        public abstract string FindFile(string fileName, Database database, FindFileHint hint);

        internal unsafe ZcDbHostApplicationServices* GetUnmanagedObject() => 
            (ZcDbHostApplicationServices*) base.GetUnmanagedObject();

        private protected HostApplicationServices(IntPtr unmanagedObject, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObject, autoDelete)
        {
        }

        /// <summary>
        /// Each read produces a new wrapper; the cast throws InvalidCastException if
        /// RXObject.Create returns a type not derived from HostApplicationServices.
        /// </summary>
        public static unsafe HostApplicationServices Current =>
            (HostApplicationServices)RXObject.Create((IntPtr) Module1.zcdbHostApplicationServices(), false);

        public static unsafe Database WorkingDatabase
        {
            get => Database.Create((IntPtr)Module1.ptu(Module1.zcdbHostApplicationServices()), false);
            set
            {
                ZcDbDatabase* dbPtr;
                // A null database is passed on as a null native pointer rather than rejected.
                if ((object) value != null)
                {
                    dbPtr = value.GetUnmanagedObject();
                }
                else
                {
                    dbPtr = null;
                }
                Module1.ptv(Module1.zcdbHostApplicationServices(), dbPtr);
            }
        }
    }
}
