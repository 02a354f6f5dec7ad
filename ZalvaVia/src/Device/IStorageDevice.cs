using System;
using ZalvaVia.File;
using ZalvaVia.SyncTask;

namespace ZalvaVia.Device
{
    /// <summary>
    /// One end of a sync pair, as SyncManager, DeviceCollection and the sync tasks use it.
    /// StorageDeviceBase implements it.
    /// </summary>
    public interface IStorageDevice : IDisposable
    {
        string ID { get; }
        string Name { get; }
        string Path { get; }
        char PathSeparator { get; }
        bool IsConnected { get; }
        bool IsActivated { get; }
        bool CanWrite { get; }
        bool SyncDelete { get; }
        IStorageDevice DestDevice { get; }
        bool HasImplementPatch { get; set; }
        FileSystemEvent FileEventHandler { get; set; }

        bool Connect();
        void Disconnect();
        void Pulse();
        void GeneratePatchQueue();
        void SavePatch();
        void CancelAllFileSystemOperation();
        void MakeFriends(IStorageDevice friend);
        void FeedBackFailedTask(ISyncTask task);

        bool HasFile(string path);
        IFile GetFile(string path);
        IFile CreateFile(string path);
        void DeleteFile(IFile file);
        void DeleteFile(string path);
        IFile MoveFile(string orgPath, string destPath);
        bool Rename(string originalPath, string name);
        void MoveDirectory(string orgPath, string destPath);
        void DeleteDirectory(string path);
    }

    /// <summary>
    /// Made by a driver assembly (LorraRen.Factory) to build its device from a config section.
    /// </summary>
    public interface IStorageDeviceFactory
    {
        IStorageDevice CreateDevice(IConfigSectionProtocol config);
    }
}
