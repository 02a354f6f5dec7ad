using System;
using ZwBase;
namespace WelroVex
{
    /// <summary>
    /// Exception indicates that ZALDELIX's custom setting sync switch is off
    /// </summary>
    public class ZCSSyncSwitchIsOffException : ZwException
    {
        /// <summary>
        /// Raised by CheckRegistrySwitch when the sync key, or either switch value, is missing or
        /// zero.
        /// </summary>
        public ZCSSyncSwitchIsOffException()
            :base(string.Empty, string.Empty, "Custom setting sync is off now", FaultLevel.Error)
        {

        }
    }
}
