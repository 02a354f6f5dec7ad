namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public sealed partial class SymbolUtilityServices
    {
        /// <summary>
        /// The registered application name of the CAD application itself, as the engine gives it.
        /// </summary>
        public static unsafe string RegAppZcadName => new string(Module1.SymbolUtilityServicesRegAppZcadName());
    }
}
