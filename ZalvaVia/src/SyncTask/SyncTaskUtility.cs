/*
 * Helpers for sync tasks: copying a file from its own device onto another device, rewriting path
 * separators between devices, and running a task from a packed parameter object while recording
 * its state. Errors during the copy or while closing are logged and rethrown as a task failure,
 * but a failed timestamp copy is absorbed.
 */
using System;
using ZalvaVia.Device;
using ZalvaVia.SybleException;
using ZalvaVia.FailTask;
using ZalvaVia.File;
using System.Reflection;
using Common.Logging;

namespace ZalvaVia.SyncTask {
	public static class SyncTaskUtility {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Quietly does nothing when the target can't be written or the source is missing; only
		/// errors after the copy starts become a FailTaskException.
		/// </summary>
		public static void CreateFileOnDevice(ISyncTask task, IFile srcFile, IStorageDevice dev, byte[] cache, int offset, int length) {
			if (dev == null || !dev.CanWrite || srcFile == null) {
				return;
			}

			IStorageDevice srcDev = srcFile.LorraRen;
			if (srcDev == null) {
				return;
			}
			if (!srcFile.Exists) {
				return;
			}
			// Captured before copying so the timestamp fallback can tell whether the source
			// changed meanwhile.
			DateTime srcLastModify = srcFile.LastModify;
			bool bFinallyError = false;
			IFile destFile = null;
			try {
				System.IO.Stream src = srcFile.OpenForRead();
				if (src == null) {
					return;
				}
				// Caps each read at the stream length: a 64 KB cache with a 10 KB source reads at
				// most 10 KB per call, and an empty source returns before any destination is
				// created.
				int need = length;
				if (need > src.Length) {
					need = (int)src.Length;
				}
				if (need <= 0) {
					return;
				}
				destFile = dev.CreateFile(PathTranslate(srcDev, dev, srcFile.RelativePathWithName));
				if (destFile == null) {
					throw new Exception("SyncTaskUtility host device create file error");
				}
				System.IO.Stream dest = destFile.OpenForWrite();
				if (dest == null) {
					throw new Exception("SyncTaskUtility dest device OpenForWrite error");
				}
				if (src.CanSeek) {
					src.Seek(0, System.IO.SeekOrigin.Begin);
				}
				if (dest.CanSeek) {
					dest.Seek(0, System.IO.SeekOrigin.Begin);
				}
				int ret = 0;
				// Loops until Read returns 0, so the last write has zero bytes.
				do {
					ret = src.Read(cache, offset, need);
					dest.Write(cache, offset, ret);
				} while (ret > 0);
				if (src.CanSeek) {
					src.Seek(0, System.IO.SeekOrigin.Begin);
				}
				if (dest.CanSeek) {
					dest.Seek(0, System.IO.SeekOrigin.Begin);
				}
			} catch (Exception e) {
				Log.Error("CreateFileOnDevice catch", e);
				bFinallyError = true;
			} finally {
				// Both files are closed whether or not the copy succeeded, and a close failure
				// also fails the task.
				try {
					srcFile.Close();
					if (destFile != null) {
						destFile.Close();
					}
				} catch (Exception e) {
					Log.Error("CreateFileOnDevice finally", e);
					bFinallyError = true;
				}
			}
			if (bFinallyError) {
                throw new FailTaskException(task, "task fail");
			}
			if (destFile != null && srcFile != null) {
				// 这里可能会抛出异常，外界捕获不会knowdevice错误
				try {
					destFile.LastModify = srcFile.LastModify;
				} catch (Exception) {
					// 出错可能是设备的问题 反正不影响同步
					DateTime srcLastModifyCAfterSet = srcFile.LastModify;
					// Copies the destination's time back onto the source only if the source was
					// untouched during the copy, so both sides still match.
					if(srcLastModify ==  srcLastModifyCAfterSet) {
						srcFile.LastModify = destFile.LastModify;
					}
				}
			}
		}

		public static string PathTranslate(IStorageDevice pathFrom, IStorageDevice pathTo, string path) {
			if (pathFrom == null || pathTo == null || string.IsNullOrEmpty(path)) {
				return path;
			}
			if (pathFrom.PathSeparator == pathTo.PathSeparator) {
				return path;
			}
			// "a/b/c" going from a '/' device to a '\' device becomes "a\b\c".
			return path.Replace(pathFrom.PathSeparator, pathTo.PathSeparator);
		}

        /// <summary>
        /// Untyped parameter and result; anything other than a ParamObject yields null.
        /// </summary>
        public static object ExecuteSyncTask(object param) {
            ParamObject pObj = param as ParamObject;
            if (pObj == null) {
                return pObj;
            }
            ISyncTask task = pObj.Task;
            byte[] oCache;
            oCache = pObj.Cache;
            try {
                task.State = SyncTaskState.Deciding;
                task.Execute(oCache, 0, oCache.Length);
            } catch (Exception e) {
                Log.Error(string.Format("ExecuteSyncTask error,path:{0},type:{1}", task.Path, task.TaskType), e);

                task.State = SyncTaskState.Error;
                // Only the stack trace is kept as the failure message.
                task.SyncException = new FailTaskException(task, e.StackTrace);
                FailTaskHandle.HandleFailTask(task.SyncException);
                return pObj;
            }
            // Finish time and Done state are set only when Execute returned normally.
            task.Finish = DateTime.Now;
            task.State = SyncTaskState.Done;

            return pObj;
        }
    }//End class
}
