/*
 * Declares the handler for xref comandeered events, taking XrefComandeeredEventArgs.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public delegate void XrefComandeeredEventHandler(object sender, XrefComandeeredEventArgs e);
}
