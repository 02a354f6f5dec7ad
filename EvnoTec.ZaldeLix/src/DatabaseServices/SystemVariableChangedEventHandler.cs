/*
 * Declares the handler signature for system variable changed events, taking
 * SystemVariableChangedEventArgs.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public delegate void SystemVariableChangedEventHandler(object sender, SystemVariableChangedEventArgs e);

}
