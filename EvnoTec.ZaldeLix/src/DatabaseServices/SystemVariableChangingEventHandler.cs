/*
 * Declares the handler signature for system variable changing events, taking
 * SystemVariableChangingEventArgs.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public delegate void SystemVariableChangingEventHandler(object sender, SystemVariableChangingEventArgs e);
}
