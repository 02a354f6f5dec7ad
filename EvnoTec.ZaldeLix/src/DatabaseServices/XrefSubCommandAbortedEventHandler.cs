/*
 * Handler for aborted xref subcommands; it shares XrefSubCommandEventArgs with the end event.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public delegate void XrefSubCommandAbortedEventHandler(object sender, XrefSubCommandEventArgs e);
}
