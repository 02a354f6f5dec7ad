/*
 * Declares the handler for redirected xref events, taking XrefRedirectedEventArgs.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public delegate void XrefRedirectedEventHandler(object sender, XrefRedirectedEventArgs e);
}
