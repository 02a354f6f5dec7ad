/*
 * Declares the handler for xref pre-lock-file events, taking XrefPreXrefLockFileEventArgs.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    public delegate void XrefPreXrefLockFileEventHandler(object sender, XrefPreXrefLockFileEventArgs e);
}
