/*
 * Tests for the folder sync engine: pairing folder devices, a full heartbeat run by the
 * SyncManager through an InlineScheduler, single sync tasks run directly through SyncTaskUtility,
 * the merging of file events in a device's queue, and lookups and moves in a FileTree. The
 * constructor creates the folders a (holding sub) and b and one device over each. Dispose releases
 * the manager held by SyncManager and deletes the folders, so each test starts without a manager
 * or leftover files. Devices must be paired with MakeFriends before files are copied between them.
 */
using System;
using System.IO;
using CyneTia;
using Xunit;
using ZalvaVia;
using ZalvaVia.File;
using ZalvaVia.SyncTask;
using ZwBase;

namespace Tests.ZalvaViaEngine
{
    public class SyncEngineTests : IDisposable
    {
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "ZalvaViaTests");
        /// <summary>
        /// Typed as Folder so that tests can read how many failed tasks were fed back to it.
        /// </summary>
        readonly Folder m_a;
        readonly FolderDevice m_b;

        // The agent's folder device, with the count of the tasks fed back to it.
        class Folder : FolderDevice
        {
            public Folder(string id, string root) : base(id, root) { }
            /// <summary>
            /// Counts the tasks in the base class's list of failed tasks.
            /// </summary>
            public int FailedCount { get { return m_failedTasks.Count; } }
        }

        public SyncEngineTests()
        {
            Directory.CreateDirectory(Path.Combine(m_dir, "a", "sub"));
            Directory.CreateDirectory(Path.Combine(m_dir, "b"));
            m_a = new Folder("local", Path.Combine(m_dir, "a"));
            m_b = new FolderDevice("cloud", Path.Combine(m_dir, "b"));
        }

        public void Dispose()
        {
            SyncManager.ReleaseSyncManager();
            Directory.Delete(m_dir, true);
        }

        void Write(FolderDevice dev, string path, string text, DateTime time)
        {
            File.WriteAllText(dev.Disk(path), text);
            // The write time is set after the text is written, because writing the text would
            // change it, and the heartbeat compares these times.
            File.SetLastWriteTime(dev.Disk(path), time);
        }

        [Fact]
        public void HeartbeatCopiesEachSideToTheOtherAndTheNewerCopyWins()
        {
            Write(m_a, @"sub\plan.dwg", "drawing", new DateTime(2024, 1, 1));
            Write(m_a, "old.txt", "old", new DateTime(2024, 1, 1));
            Write(m_b, "old.txt", "newer", new DateTime(2024, 6, 1));
            var scheduler = new InlineScheduler();
            SyncManager mgr = SyncManager.CreateSyncManager(scheduler, 1, true, false, false, AwareLevel.Slight, SyncManager.sDefaultMaxSingleFileSize);
            mgr.AddNewDevice(m_a);
            mgr.AddNewDevice(m_b);
            m_a.MakeFriends(m_b);

            mgr.StartSynchronize();
            // Waits up to ten seconds for one full cycle to finish.
            Assert.True(scheduler.CycleDone.Wait(10000));
            mgr.StopSynchronize();

            Assert.Null(scheduler.Error);
            string b = Path.Combine(m_dir, "b");
            Assert.Equal("drawing", File.ReadAllText(Path.Combine(b, "sub", "plan.dwg")));
            // The copy keeps the source file's write time.
            Assert.Equal(new DateTime(2024, 1, 1), File.GetLastWriteTime(Path.Combine(b, "sub", "plan.dwg")));
            // b's copy of old.txt is dated June and a's is dated January, so b's text wins on both
            // sides.
            Assert.Equal("newer", File.ReadAllText(Path.Combine(b, "old.txt")));
            Assert.Equal("newer", File.ReadAllText(Path.Combine(m_dir, "a", "old.txt")));
            // Stopping the run leaves the manager with no devices.
            Assert.Equal(0, mgr.DeviceCount);
        }

        [Fact]
        public void PairingIsMutualAndExclusiveAndKeysIgnoreCase()
        {
            var mgr = SyncManager.CreateSyncManager(new InlineScheduler(), 1, true, false, false, AwareLevel.Slight, 1);
            m_a.MakeFriends(m_b);
            // Pairing is mutual: b's destination becomes a.
            Assert.Same(m_a, m_b.DestDevice);
            var third = new FolderDevice("third", m_dir);
            // A device that is already paired cannot be paired with a third one.
            Assert.Throws<ArgumentException>(() => third.MakeFriends(m_a));

            Assert.Same(m_a, mgr.AddNewDevice(m_a));
            // An ID and a path that differ only in case count as the same device, so nothing is
            // added and null comes back.
            Assert.Null(mgr.AddNewDevice(new FolderDevice("LOCAL", m_a.Path.ToUpper())));
            Assert.Same(m_a, mgr.FindDevice("Local", m_a.Path));
            Assert.Same(m_a, mgr.GetDeviceByName("LOCAL"));
        }

        [Fact]
        public void FailedCopyIsFedBackToTheSourceDevice()
        {
            m_a.MakeFriends(m_b);
            Write(m_a, "x.txt", "x", DateTime.Now);
            m_a.GeneratePatchQueue();
            // A folder sits where the file should go, so copying x.txt to b must fail.
            Directory.CreateDirectory(m_b.Disk("x.txt")); // the destination holds a folder where the file goes
            Write(m_b, @"x.txt\in.txt", "in", DateTime.Now);
            m_b.GeneratePatchQueue();
            ISyncTask task = new FileCreateSyncTask(m_a, m_a.GetFile("x.txt"));

            SyncTaskUtility.ExecuteSyncTask(new ParamObject(task, new byte[16]));

            // The failed task ends in Error, is fed back to the source device, and leaves the
            // source file closed.
            Assert.Equal(SyncTaskState.Error, task.State);
            Assert.Equal(1, m_a.FailedCount);
            Assert.False(((FileBase)m_a.GetFile("x.txt")).IsOpen);
        }

        [Fact]
        public void DeleteReachesTheOtherSideOnlyWhereItSyncsDeletes()
        {
            // Same folder as m_b, but this device does not sync deletes.
            var keep = new FolderDevice("keep", Path.Combine(m_dir, "b"), syncDelete: false);
            foreach (FolderDevice dest in new[] { m_b, keep })
            {
                var src = new FolderDevice("src" + dest.ID, Path.Combine(m_dir, "a"));
                src.MakeFriends(dest);
                Write(dest, "gone.txt", "x", DateTime.Now);
                dest.GeneratePatchQueue();
                ISyncTask task = new FileDeleteEventArg("gone.txt").GetTask(src);
                SyncTaskUtility.ExecuteSyncTask(new ParamObject(task, new byte[16]));
                Assert.Equal(SyncTaskState.Done, task.State);
                // The file is removed from m_b but survives on keep.
                Assert.Equal(dest == keep, File.Exists(dest.Disk("gone.txt")));
            }
        }

        [Fact]
        public void EventQueueMergesEventsOnTheSameFile()
        {
            m_a.MakeFriends(m_b);
            Write(m_a, "f.txt", "f", DateTime.Now);
            m_a.GeneratePatchQueue();
            IFile f = m_a.GetFile("f.txt");
            FileSystemEventQueue q = m_a.EventQueue;

            q.RecordEventFileModify(f);
            q.RecordEventDirDelete("sub");
            // Only two events remain and the first is a Create, so the Modify on f did not add an
            // event of its own.
            Assert.Equal(new[] { FileSystemEventType.Create, FileSystemEventType.Delete }, Array.ConvertAll(System.Linq.Enumerable.ToArray(q.Events), e => e.EventType));
            // Deleting f keeps the count at two; f's event now comes after the directory delete
            // and yields a file-delete task.
            q.RecordEventFileDelete(f);
            FileSystemEventArg[] events = System.Linq.Enumerable.ToArray(q.Events);
            Assert.Equal(2, events.Length);
            Assert.IsType<DirDeleteEventArg>(events[0]);
            Assert.IsType<FileDeleteSyncTask>(events[1].GetTask(m_a));
            Assert.Throws<ArgumentNullException>(() => new DirCreateEventArg("sub").GetTask(m_a));
        }

        [Fact]
        public void FileTreeLooksUpIgnoringCaseAndRefusesClashes()
        {
            var tree = new FileTree(new DirectoryNode(null, "root"));
            DirectoryNode sub = tree.CreateDirectory(@"Docs\Sub");
            tree.CreateFile(new FolderFile(m_a, "A.txt", @"docs\sub"));
            tree.CreateFile(new FolderFile(m_a, "b.txt", @"docs\sub"));
            // Lookups ignore case at every level of the path.
            Assert.Equal(NodeType.File, tree.GetNodeType(@"DOCS\SUB\a.TXT"));
            // The node path keeps the case used when the directory was created.
            Assert.Equal(@"Docs\Sub", sub.GetNodePath('\\'));
            // A directory cannot be created beneath a file, so null comes back.
            Assert.Null(tree.CreateDirectory(@"docs\sub\a.txt\deeper"));
            // Renaming to a name that differs from a sibling's only in case is refused.
            Assert.False(tree.FindNode(@"docs\sub\b.txt").Rename("a.TXT"));
            Assert.Throws<LogicalException>(() => sub.AddSubNode(new DirectoryNode(sub, "a.TXT")));
            // Deleting returns the removed node, and the path is then no longer found.
            Assert.NotNull(tree.DeleteFile(@"docs\sub\a.txt"));
            Assert.Equal(NodeType.NotFound, tree.GetNodeType(@"docs\sub\a.txt"));
        }

        [Fact]
        public void FileTreeMovedNodeTakesItsNewParent()
        {
            var tree = new FileTree(new DirectoryNode(null, "root"));
            // The file is created under directory one, given as the third argument.
            FileNode file = tree.CreateFile(new FolderFile(m_a, "a.txt", "one"));
            tree.MoveNode(file, tree.CreateDirectory("two"));
            // After the move the file's path runs through its new parent.
            Assert.Equal(@"two\a.txt", file.GetNodePath('\\'));
            Assert.True(file.Rename("b.txt"));
            Assert.Equal(NodeType.File, tree.GetNodeType(@"two\b.txt"));
            // Neither the old directory nor the old name still finds the file.
            Assert.Equal(NodeType.NotFound, tree.GetNodeType(@"one\a.txt"));
        }
    }
}
