/*
 * A static front to the native data adapter manager. Each member fetches the manager pointer again
 * through zcdbGetDataAdapterManager and then registers, unregisters or counts providers. Register
 * and unregister pass the provider's native pointer and hand the native status to Interop.Check.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System;
    using EvnoTec.ZaldeLix.Runtime;

    [Wrapper("ZcDbDataAdapterManager")]
    public sealed class DataAdapterManager : RXObject
    {
        internal static unsafe ZcDbDataAdapterManager* GetUnmanagedObject() =>
            ((ZcDbDataAdapterManager*) Module1.zcdbGetDataAdapterManager());

        protected internal DataAdapterManager(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }

        public static DataAdapterProvider GetAdapterProvider(int index)
        {
            throw new EvnoTec.ZaldeLix.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public static unsafe void RegisterAdapterProvider(DataAdapterProvider provider)
        {
            // provider is dereferenced before the native call, so a null provider throws here on
            // the managed side.
            Interop.Check(Module1.oka(GetUnmanagedObject(), provider.GetUnmanagedObject()));
        }

        public static unsafe void UnregisterAdapterProvider(DataAdapterProvider provider)
        {
            Interop.Check(Module1.ojz(GetUnmanagedObject(), provider.GetUnmanagedObject()));
        }

        public static unsafe int AdapterProviderCount =>
            ((int) Module1.ojy(GetUnmanagedObject()));
    }
}
