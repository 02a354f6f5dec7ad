using System;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    // ShadowParameters (DatabaseServices/EvtaRen.DatabaseObjects.cs) as ShadowParameters2 reaches it.
    public partial class ShadowParameters
    {
        /// <summary>
        /// No native object backs a wrapper made this way.
        /// </summary>
        protected ShadowParameters()
        {
        }

        internal unsafe ZcGiShadowParameters* GetImpObj() => GetUnmanagedObject();
    }
}
