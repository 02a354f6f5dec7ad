namespace DropClient
{
    using Spring.Social.Dropbox.Api;

    /// <summary>
    /// Watches the progress of a download.
    /// </summary>
    public interface IDownloadProcWatcher
    {
        /// <summary>
        /// Reports the state of the file being downloaded.
        /// </summary>
        /// <param name="fileName">File name.</param>
        /// <param name="fileSize">Filesize</param>
        /// <param name="downloaded">Number of downloaded bytes.</param>
        /// <param name="averageSpeed">Download speed in averaged value.</param>
        void CurrentState(string fileName, long fileSize, long downloaded, int averageSpeed);
    }

    /// <summary>
    /// Callback for task complete event.
    /// </summary>
    /// <param name="bIsSucceed">true, if the task succeeded.</param>
    /// <param name="entry">Metadata of the remote entry.</param>
    /// <param name="userState">State object.</param>
    public delegate void TaskCompleteCallback(bool bIsSucceed, Entry entry, object userState);

    /// <summary>
    /// Callback for delta check complete event.
    /// </summary>
    /// <param name="bIsSucceed">true, if the delta check succeeded.</param>
    /// <param name="dp">Page of delta metadata.</param>
    /// <param name="userState">State object.</param>
    public delegate void DeltaCheckCompleteCallback(bool bIsSucceed, DeltaPage dp, object userState);
}
