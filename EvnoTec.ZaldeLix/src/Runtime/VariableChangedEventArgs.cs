namespace EvnoTec.ZaldeLix.Runtime
{
    /// <summary>
    /// A delegate declaring the signature for the event handler for
    /// a system variable changing.
    /// </summary>
    public delegate void VariableChangingEventHandler(
        object sender, 
        VariableChangingEventArgs e);

    /// <summary>
    /// A delegate declaring the signature for the event handler for
    /// a system variable having been changed.
    /// </summary>
    public delegate void VariableChangedEventHandler(
        object sender,
        VariableChangedEventArgs e);
}
