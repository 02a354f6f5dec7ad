using System;

namespace EvnoTec.ZaldeLix.Runtime
{
    /// <summary>
    /// Turns the native engine's status codes into the API's exceptions. The native entry points
    /// reached through Interop come from the engine.
    /// </summary>
    public partial class Interop
    {
        public static void Check(int returnValue)
        {
            if (returnValue != (int)ErrorStatus.OK)
            {
                throw new Exception((ErrorStatus)returnValue);
            }
        }
    }
}
