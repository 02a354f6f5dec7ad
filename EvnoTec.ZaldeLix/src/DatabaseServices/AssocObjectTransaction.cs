/*
 * Disposable scope tied to one association object under evaluation. Each of the four constructors
 * stores that object, typed only as DBObject, and starts an empty pointer list. Dispose() calls
 * Dispose(true), which runs zme, and then suppresses finalization. Use it in a using block so that
 * Dispose runs even when evaluation throws.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public partial class AssocObjectTransaction : System.IDisposable
    {
        /// <summary>
        /// Every constructor creates this list empty, and the constructors never add to it.
        /// </summary>
        private System.Collections.Generic.List<System.IntPtr> m_IntPtrs;
        /// <summary>
        /// All four constructor argument types are stored here as DBObject, so each type must
        /// derive from DBObject for these assignments to compile.
        /// </summary>
        private EvnoTec.ZaldeLix.DatabaseServices.DBObject m_ObjectBeingEvaluated;

        public AssocObjectTransaction(
            EvnoTec.ZaldeLix.DatabaseServices.AssocDependencyBody dependencyBodyBeingEvaluated)
        {
            m_IntPtrs = new System.Collections.Generic.List<System.IntPtr>();
            m_ObjectBeingEvaluated = dependencyBodyBeingEvaluated;
        }


        public AssocObjectTransaction(
            EvnoTec.ZaldeLix.DatabaseServices.AssocDependency dependencyBeingEvaluated)
        {
            m_IntPtrs = new System.Collections.Generic.List<System.IntPtr>();
            m_ObjectBeingEvaluated = dependencyBeingEvaluated;
        }

        public AssocObjectTransaction(
            EvnoTec.ZaldeLix.DatabaseServices.AssocActionBody actionBodyBeingEvaluated)
        {
            m_IntPtrs = new System.Collections.Generic.List<System.IntPtr>();
            m_ObjectBeingEvaluated = actionBodyBeingEvaluated;
        }

        public AssocObjectTransaction(
            EvnoTec.ZaldeLix.DatabaseServices.AssocAction actionBeingEvaluated)
        {
            m_IntPtrs = new System.Collections.Generic.List<System.IntPtr>();
            m_ObjectBeingEvaluated = actionBeingEvaluated;
        }

        /// <summary>
        /// zme runs only when disposing is true, that is, when the call comes from Dispose(); with
        /// false nothing happens.
        /// </summary>
        protected virtual void Dispose(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.zme();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Called after Dispose(true), so the garbage collector will not run a finalizer on an
            // object that is already disposed.
            System.GC.SuppressFinalize(this);
        }
    }
}
