/*
 * Exposes the settings of a native lookup column descriptor as managed properties. Every getter
 * and setter fetches the typed pointer from GetUnmanagedObject and calls the matching native
 * accessor. Nothing is cached, so each read reflects the native object's current state.
 */
using System;

using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;
using static global::Module1;

namespace EvnoTec.ZaldeLix.Internal.DatabaseServices {
    [Wrapper("ZcDbTagLookupColumnDesc")]
    public partial class TagLookupColumnDescriptor : RXObject
    {
        internal TagLookupColumnDescriptor(System.IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete) {}

        internal unsafe ZcDbTagLookupColumnDesc* GetUnmanagedObject() {
            return (ZcDbTagLookupColumnDesc*)UnmanagedObject.ToPointer();
        }

        public unsafe uint ConnectableId {
            get { return ZcDbTagLookupColumnDesc_getConnectableId(GetUnmanagedObject()); }
            set { ZcDbTagLookupColumnDesc_setConnectableId(GetUnmanagedObject(), value); }
        }

        public unsafe bool IsInvertible {
            get { return ZcDbTagLookupColumnDesc_isInvertible(GetUnmanagedObject()); }
            set { ZcDbTagLookupColumnDesc_setIsInvertible(GetUnmanagedObject(), value); }
        }

        public unsafe bool IsOutputColumn {
            get { return ZcDbTagLookupColumnDesc_isOutputColumn(GetUnmanagedObject()); }
            set { ZcDbTagLookupColumnDesc_setIsOutputColumn(GetUnmanagedObject(), value); }
        }

        public unsafe short PropertyType {
            // The native result is cast to short on read, while writes pass the short straight
            // through.
            get { return (short) ZcDbTagLookupColumnDesc_getPropType(GetUnmanagedObject()); }
            set { ZcDbTagLookupColumnDesc_setPropType(GetUnmanagedObject(), value); }
        }

        public unsafe TagUnitsType PropertyUnits {
            // Units convert between TagUnitsType and the native UnitsType by a plain enum cast,
            // which keeps the integer and checks nothing, so TagUnitsType.Area (3) reaches native
            // code as 3.
            get { return (TagUnitsType) ZcDbTagLookupColumnDesc_getPropUnits(GetUnmanagedObject()); }
            set { ZcDbTagLookupColumnDesc_setPropUnits(GetUnmanagedObject(), (ZcDbBlockTagPropertyDescriptor.UnitsType) value); }
        }
    }
} // namespace EvnoTec.ZaldeLix.Internal.DatabaseServices
