namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public abstract partial class FieldResult
    {
        /// <summary>
        /// For a result that holds no native one of its own.
        /// </summary>
        protected FieldResult()
        {
        }
    }
}
