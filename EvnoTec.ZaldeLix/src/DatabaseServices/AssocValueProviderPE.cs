/*
 * Abstract wrapper for a native value-provider extension. Each subclass implements GetValue, which
 * returns a ResultBuffer for a named value of a database object.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [EvnoTec.ZaldeLix.Runtime.Wrapper("AcDbAssocValueProviderPE")]
    public abstract class AssocValueProviderPE : EvnoTec.ZaldeLix.Runtime.RXObject
    {
        private bool mbImpObjIsRCW;

        internal unsafe EvnoTec.ZaldeLix.ZcDbAssocValueProviderPE* GetUnmanagedObject()
        {
            return (EvnoTec.ZaldeLix.ZcDbAssocValueProviderPE*)UnmanagedObject.ToPointer();
        }

        public abstract EvnoTec.ZaldeLix.DatabaseServices.ResultBuffer GetValue(EvnoTec.ZaldeLix.DatabaseServices.DBObject dbObj, string valueName);
    }
}
