/*
 * Describes a folder move as a Move event on a Folder item and turns it into a
 * DirectoryMoveSyncTask for a given device. Because its item type is Folder, FileSystemEventQueue
 * appends it without merging it with other events.
 */
#region Using Derivatives
using System;
using ZalvaVia.Device;
using ZalvaVia.SyncTask;
#endregion

namespace ZalvaVia.File
{  
    public class DirMoveEventArg : FileSystemEventArg
    {
        public DirMoveEventArg(string originalPath, string newPath)
            : base(FileSystemEventType.Move, FileSystemItemType.Folder)
        {
            OriginalPath = originalPath;
            NewPath = newPath;
        }
        public override ISyncTask GetTask(IStorageDevice device)
        {
            // Both paths are required; a null or empty one throws instead of yielding a task.
            if (string.IsNullOrEmpty(OriginalPath) || string.IsNullOrEmpty(NewPath))
                throw new ArgumentNullException("");

            return new DirectoryMoveSyncTask(device, this.OriginalPath, this.NewPath);
        }

        #region 属性定义
        public string OriginalPath { get; set; }

        public string NewPath { get; set; }
        #endregion	
        public IFile File { get; set; }
    }
}
