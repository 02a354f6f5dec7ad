namespace EvnoTec.ZaldeLix.Runtime
{
    /// <summary>
    /// The arguments of the file operation events below.
    /// </summary>
    public class FileOperationsEventArgs : System.EventArgs
    {
    }

    /// <summary>
    /// A delegate declaring the signature of the event handler for
    /// File Open Aborted event.
    /// </summary>
    public delegate void FileOpenAbortedEventHandler(FileOperationsEventArgs e);

    /// <summary>
    /// A delegate declaring the signature of the event handler for
    /// File Has Closed eventr.
    /// </summary>
    public delegate void FileHasClosedEventHandler(FileOperationsEventArgs e);

    /// <summary>
    /// A delegate declaring the signature of the event handler for
    /// File Will Open event.
    /// </summary>
    public delegate void FileWillOpenEventHandler(FileOperationsEventArgs e);
}
