namespace EvnoTec.ZaldeLix.Runtime
{
    /// <summary>
    /// A delegate declaring the signature of the event handler for
    /// Module Loaded event.
    /// </summary>
    public delegate void ModuleLoadedEventHandler(object sender, DynamicLinkerEventArgs e);

    /// <summary>
    /// A delegate declaring the signature of the event handler for
    /// Module Loading event.
    /// </summary>
    public delegate void ModuleLoadingEventHandler(object sender, DynamicLinkerEventArgs e);

    /// <summary>
    /// A delegate declaring the signature of the event handler for
    /// Module Load Aborted event.
    /// </summary>
    public delegate void ModuleLoadAbortedEventHandler(object sender, DynamicLinkerEventArgs e);

    /// <summary>
    /// A delegate declaring the signature of the event handler for
    /// Module Unloaded event.
    /// </summary>
    public delegate void ModuleUnloadedEventHandler(object sender, DynamicLinkerEventArgs e);

    /// <summary>
    /// A delegate declaring the signature of the event handler for
    /// Module Unloading event.
    /// </summary>
    public delegate void ModuleUnloadingEventHandler(object sender, DynamicLinkerEventArgs e);

    /// <summary>
    /// A delegate declaring the signature of the event handler for
    /// Module Unload Aborted event.
    /// </summary>
    public delegate void ModuleUnloadAbortedEventHandler(object sender, DynamicLinkerEventArgs e);
}
