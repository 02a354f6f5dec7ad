/*
 * An abstract base for data adapter providers. Subclasses map an adapter id to a DataAdapter. The
 * native pointer exposed here is what DataAdapterManager passes when registering or unregistering
 * a provider.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System;
    using EvnoTec.ZaldeLix.Runtime;

    [Wrapper("ZcDbDataAdapterProvider")]
    public abstract class DataAdapterProvider : RXObject
    {
        internal unsafe ZcDbDataAdapterProvider* GetUnmanagedObject() =>
            ((ZcDbDataAdapterProvider*) base.GetUnmanagedObject());

        protected internal DataAdapterProvider(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }

        public abstract DataAdapter GetDataAdapter(string adapterId);
    }
}
