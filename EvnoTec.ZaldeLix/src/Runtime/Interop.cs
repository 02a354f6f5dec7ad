using System;

namespace EvnoTec.ZaldeLix.Runtime
{
    /// <summary>
    /// Turns the native engine's status codes into the API's exceptions. The native entry points
    /// reached through Interop come from the engine.
    /// </summary>
    public partial class Interop
    {
        /// <summary>Throws the API's exception for any status but OK.</summary>
        public static void Check(int returnValue)
        {
            if (returnValue != (int)ErrorStatus.OK)
            {
                ThrowExceptionForErrorStatus(returnValue);
            }
        }

        /// <summary>Throws NullPtr for a null native pointer.</summary>
        public static void CheckNull(IntPtr value)
        {
            if (value == IntPtr.Zero)
            {
                ThrowExceptionForErrorStatus((int)ErrorStatus.NullPtr);
            }
        }

        public static void ThrowExceptionForErrorStatus(int errorStatus)
        {
            throw new Exception((ErrorStatus)errorStatus);
        }
    }
}
