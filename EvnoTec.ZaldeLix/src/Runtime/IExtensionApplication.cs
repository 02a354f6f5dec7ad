namespace EvnoTec.ZaldeLix.Runtime
{
    /// <summary>
    /// The host calls Initialize when the add-in starts and Terminate when it shuts down.
    /// Implementations should not assume that Terminate runs before the add-in is unloaded.
    /// </summary>
    public interface IExtensionApplication
    {
        #region Methods

        /// <summary>
        /// This runs at add-in start-up, before any other call the host makes on this object.
        /// </summary>
        void Initialize();

        //
        // Summary:
        //     This method is called by Zaldelix when it is about to terminate, this can be before
        //     zaldelix addin is unloaded  but it can be after Zaldelix is started to terminate
        void Terminate();
        #endregion
    }
}
