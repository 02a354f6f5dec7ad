namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// Takes XrefVetoableSubCommandEventArgs, unlike the end and abort handlers.
    /// </summary>
    public delegate void XrefSubCommandStartEventHandler(object sender, XrefVetoableSubCommandEventArgs e);
}
