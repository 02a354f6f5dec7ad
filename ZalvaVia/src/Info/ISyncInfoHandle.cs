using System;

namespace ZalvaVia.Info
{
    /// <summary>
    /// Receives sync information; SyncHandleHelper dispatches to the handles registered for a type.
    /// </summary>
    public interface ISyncInfoHandle
    {
        void Handle(object data);
    }

    /// <summary>
    /// Shows formatted sync information to the user.
    /// </summary>
    public interface ISyncCoreInfoPresenter
    {
    }

    /// <summary>
    /// Turns one type of information object into what the presenter shows.
    /// </summary>
    public interface ISyncCoreInfoFormatter
    {
        Type InfoType { get; }
        bool DisplayOnlyOnce { get; }
        void FormatInfo(ISyncCoreInfoPresenter presenter, object info);
    }

    public enum EventID
    {
        Display,
    }
}
