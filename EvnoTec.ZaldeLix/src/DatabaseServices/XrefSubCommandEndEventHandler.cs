/*
 * Handler for ended xref subcommands, taking XrefSubCommandEventArgs.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public delegate void XrefSubCommandEndEventHandler(object sender, XrefSubCommandEventArgs e);
}
