namespace EvnoTec.ZaldeLix.DatabaseServices
{
    internal partial class FieldEvaluatorLoaderImp
    {
        /// <summary>
        /// Wraps a loader of the field engine, which keeps owning it.
        /// </summary>
        internal unsafe FieldEvaluatorLoaderImp(ZcFdFieldEvaluatorLoader* loader) : base((nint)loader, false)
        {
        }
    }
}
