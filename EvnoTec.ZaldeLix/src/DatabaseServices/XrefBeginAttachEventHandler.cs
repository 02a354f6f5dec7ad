/*
 * Declares the handler for xref begin-operation events, taking XrefBeginOperationEventArgs.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public delegate void XrefBeginOperationEventHandler(object sender, XrefBeginOperationEventArgs e);
}
