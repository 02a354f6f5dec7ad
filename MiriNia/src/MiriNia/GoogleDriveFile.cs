/*
 * Represents one Drive file whose metadata lives in the Data JSON object and whose content passes
 * through a temporary stream. Opening for read downloads the whole file into that stream in chunks
 * of at most 1 MiB and completes ProcessTask when the download ends. Opening for write just hands
 * out a fresh temporary stream. SubClose uploads the stream with a resumable insert, after
 * removing a same-titled non-folder file in the same parent. It then replaces Data with the
 * server's answer and deletes the temporary file. The API proxy and cancellation token are reached
 * through the owning device, so the file has to belong to a GoogleDriveDevice.
 */
using System;
using System.Collections.Generic;
using ZalvaVia.Device;
using System.IO;
using ZalvaVia.File;
using MiriNia.Social.GoogleDrive.Api;
using MiriNia.Social.GoogleDrive.Api.Impl;
using TelneTo;
using MiriNia.Social.GoogleDrive.Api.Interface;
using System.Threading.Tasks;
using System.Threading;
using Spring.Json;
using Common.Logging;
using Ralbezo.DeviceUtility;


namespace MiriNia
{
    public class GoogleDriveFile : CommonFile
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(GoogleDriveFile));
        /// <summary>
        /// Drive metadata for this file; the members below read the keys 'id', 'fileSize', 'title',
        /// 'parents' and 'modifiedByMeDate'. Declared with new, so it hides the base member, and
        /// code holding a CommonFile reference sees the base Data instead.
        /// </summary>
        public new JsonObject Data
        {
            get;
            set;
        }
        public GoogleDriveFile(IStorageDevice dev, string fileName, string relFilePath)
            : base(dev,fileName, relFilePath)
        {
            Data = new JsonObject();
        }

        /// <summary>
        /// Always reports default(DateTime), because no creation date is taken from Data.
        /// </summary>
        public override DateTime Creation
        {
            get { return default(DateTime); }
        }
        /// <summary>
        /// The as-cast gives null when the owning device is not a GoogleDriveDevice, and Proxy and
        /// Property then fail on access.
        /// </summary>
        private GoogleDriveDevice Device
        {
            get
            {
                return base.LorraRen as GoogleDriveDevice;
            }
        }
        private DeviceConfigContract Proxy
        {
            get
            {
                return Device.m_proxy;
            }
        }

        /// <summary>
        /// The chunk waits in SubOpenForRead and the resumable upload in SubClose both observe this
        /// token, which comes from the device's CancellerObject.
        /// </summary>
        private CancellationToken Token
        {
            get
            {
                return (this.LorraRen.CancellerObject as System.Threading.CancellationTokenSource).Token; 
            }
        }
        /// <summary>
        /// Created by the first chunk request of a read and completed with 0 when the read ends or
        /// fails; it stays null if no chunk was ever requested.
        /// </summary>
        TaskCompletionSource<int> _taskCompletionSource = null;
        // Set while the open stream holds downloaded content, so closing it uploads nothing.
        private bool m_forRead;
        /// <summary>
        /// Null until a read has requested a chunk; awaiting it tells a caller that the download
        /// loop has finished, successfully or not.
        /// </summary>
        public Task ProcessTask
        {
            get
            {
                return _taskCompletionSource == null ? null : _taskCompletionSource.Task;
            }
        }
        /// <summary>
        /// Returns a temporary stream holding the whole file, rewound to position 0. m_forRead is
        /// set first so that SubClose skips the upload for a file that already has an id. The loop
        /// runs until the stream length equals fileSize. Each pass requests up to one chunk from
        /// offset and blocks until the continuation has appended the bytes.
        /// </summary>
        protected override Stream SubOpenForRead()
        {
            m_forRead = true;
            m_curStream = SubOpenForWrite();
            int offset = 0;
            // Chunk size is 1 MiB (1,048,576 bytes); only the final request is shortened.
            int length = 1024 * 1024;
            // fileSize is read as a long, so files of 2 GiB or more fit.
            long fileSize = Data.GetValue<long>("fileSize");
            // A chunk that fails with a general exception is logged and the read ends with that
            // exception.
            while (m_curStream.Length != fileSize)
            {
                if (_taskCompletionSource == null)
                {
                    _taskCompletionSource = new TaskCompletionSource<int>();
                }
                try
                {
                    // Trims the last request to the bytes still to fetch. For example, with
                    // fileSize 2,500,000 and 2,097,152 bytes already written, length becomes
                    // 402,848.
                    if (fileSize > m_curStream.Length && length > fileSize - m_curStream.Length)
                    {
                        length = (int)(fileSize - m_curStream.Length);
                    }
                    // The continuation appends the chunk and advances offset before Wait returns,
                    // so the next pass sees the new stream length. A faulted download is rethrown
                    // inside the continuation and reaches Wait as an AggregateException.
                    Proxy.Api.FilesOperations.DownloadPartialSync(Data, offset, length, Token).ContinueWith(task =>
                    {
                        if (task.Exception != null)
                            throw task.Exception;
                        m_curStream.Write(task.Result, 0, task.Result.Length);
                        offset += task.Result.Length;
                        Log.ErrorFormat("SubOpenForRead download offset:{0},len:{1},name:{2}", offset, task.Result.Length, Data.GetValue<string>("title"));
                    }).Wait(Token);
                }
                catch (AggregateException e)
                {
                    // Handle swallows the aggregate when every inner exception is, or nests, a
                    // GoogleDriveApiException, and the loop then requests the same offset again.
                    // Any other inner exception is rethrown in a new AggregateException.
                    e.Handle(HandleGoogleException);
                }
                catch (GoogleDriveApiException e)
                {
                    Log.Error(e);
                    // Completing ProcessTask before rethrowing releases anyone waiting on it even
                    // though the read failed.
                    _taskCompletionSource.TrySetResult(0);
                    throw;
                }
                catch (Exception e)
                {
                    Log.Error(e);
                    _taskCompletionSource.TrySetResult(0);
                    throw;
                }
            }
            // The guard matters because the loop never runs when fileSize already equals the fresh
            // stream's length, for example 0 for an empty temporary stream, which leaves the
            // source null.
            if (_taskCompletionSource != null)
            {
                _taskCompletionSource.TrySetResult(0);
            }
            m_curStream.Seek(0, SeekOrigin.Begin);
            return m_curStream;
        }


        /// <summary>
        /// Predicate for AggregateException.Handle. It marks GoogleDriveApiException as handled and
        /// recurses into nested aggregates, whose own Handle call rethrows if anything inside stays
        /// unhandled. Every other exception type is reported as unhandled.
        /// </summary>
        private bool HandleGoogleException(Exception e)
        {
                if (e is AggregateException)
                {
                    var agg = e as AggregateException;
                    agg.Handle(exception=>HandleGoogleException(exception));
                    return true;
                }
                else if (e is GoogleDriveApiException)
                {
                    return true;
                }
                return false;


        }

        /// <summary>
        /// Each open, for read or write, starts from a new temporary stream; SubClose closes and
        /// deletes it when it is a FileStream.
        /// </summary>
        protected override Stream SubOpenForWrite()
        {
            return DeviceHelper.GetTempStream();
        }

        protected override IFile SubCreate()
        {
            throw new NotImplementedException();
        }

        protected override bool SubDelete()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Scans the parent folder's non-trashed children, 100 per page, for a non-folder item
        /// whose title equals this file's name. The first match is deleted on Drive and returned;
        /// otherwise the result is null. The parent id comes from Property, which can also fill
        /// Data's 'parents' and reads m_curStream.Length, so a stream must be open.
        /// </summary>
        private JsonObject Exist()
        {
            JsonObject result = null;
            string nextPageToken = string.Empty;
            string title = this.NameWithExtension;
            string parentId = Property.GetValue<List<JsonValue>>("parents")[0].GetValue<string>("id");
            do
            {
                try
                {
                    // The query is URI-escaped before listing, and .Result blocks until the page
                    // arrives, so a failed request surfaces wrapped in an AggregateException.
                    result = Proxy.Api.FilesOperations.ListSync("100", nextPageToken, "FULL",Uri.EscapeUriString(string.Format("'{0}' in parents and trashed = false", parentId))).Result;
                    var items = result.GetValue<List<JsonValue>>("items");
                    // A page without 'items' ends the scan with null.
                    if (items == null)
                    {
                        break;
                    }
                    foreach (JsonObject obj in items)
                    {
                        var s = obj.GetValue<string>("mimeType");
                        var sTitle = obj.GetValue<string>("title");
                        bool isFolder = s.Equals("application/vnd.google-apps.folder");
                        if (!isFolder && sTitle.Equals(title))
                        {
                            Proxy.Api.FilesOperations.DeleteSync(obj.GetValue<string>("id"));
                            return obj;
                        }
                    }
                    // The scan continues only while the response carries a nextPageToken.
                    if (result.ContainsName("nextPageToken"))
                    {
                        nextPageToken = result.GetValue<string>("nextPageToken");
                    }
                    else
                    {
                        break;
                    }
                }
                catch (AggregateException e)
                {
                    // A handled Drive error leaves nextPageToken unchanged. The same page is then
                    // requested again, or the scan ends if the failure was on the first page,
                    // where the token is still empty.
                    e.Handle(HandleGoogleException);
                }
                catch (OperationCanceledException)
                {
                    return null;
                }
                catch (Exception e)
                {
                    Log.Error(e);
                    // Any other error is logged, and clearing the token ends the loop, so the
                    // method returns null.
                    nextPageToken = null;
                }
            } while (!string.IsNullOrEmpty(nextPageToken));
            return null;
        }
        /// <summary>
        /// Builds upload metadata: title, parents, and the resumable-upload content type and
        /// length, taken from the current m_curStream. When Data has no parents, the parent
        /// directory is looked up in the device tree by Path and its id is stored in Data too, so
        /// later accesses reuse it. Each access builds a new object.
        /// </summary>
        private JsonObject Property
        {
            get
            {
                JsonObject property = new JsonObject();
                property.AddValue("title", new JsonValue(NameWithExtension));
                if (!Data.ContainsName("parents"))
                {
                    JsonObject parent = Device.GetNodeEntry(Device.GoogleDriveTree.FindDirectory(this.Path));
                    JsonObject parentObj = new JsonObject();
                    parentObj.AddValue("id", new JsonValue(parent.GetValue<string>("id")));
                    Data.AddValue("parents", new JsonArray(new JsonValue[] { parentObj }));
                    property.AddValue("parents", new JsonArray(new JsonValue[] { parentObj }));
                }
                else
                {
                    property.AddValue("parents", Data.GetValue("parents"));
                }
                property.AddValue("X-Upload-Content-Type", new JsonValue("application/octet-stream"));
                property.AddValue("X-Upload-Content-Length", new JsonValue(m_curStream.Length));
                return property;
            }
        }
        /// <summary>
        /// Upload progress callback; it only logs the status, the bytes sent and any exception.
        /// </summary>
        private void ProgressChanged(IUploadProgress progress)
        {
            Log.ErrorFormat("status:{0},sent bytes:{1},error:{2}", progress.Status, progress.BytesSent, progress.Exception);
        }
        /// <summary>
        /// Uploads written content, replacing a file of the same title; a stream opened for
        /// reading is uploaded only when the file has no Drive id yet.
        /// </summary>
        protected override void SubClose()
        {
            try
            {
                // A null or unreadable stream is reported as a NullReferenceException, which the
                // general catch logs and rethrows; the finally block still runs.
                if (m_curStream == null || !m_curStream.CanRead)
                    throw new NullReferenceException("stream must not be null or can read");
               // Leaving here still runs the finally block, which discards the temporary file and
               // clears m_forRead.
               if (m_forRead && Data.ContainsName("id"))  return;
                // Exist removes a same-titled file in the same parent from Drive and returns its
                // metadata, or returns null.
                JsonObject prevFile = Exist();
                if (prevFile != null)
                {
                    Proxy.Api.FilesOperations.DeleteSync(prevFile.GetValue<string>("id"));
                    Log.ErrorFormat("exist,delete it");
                }
                // Rewinds a seekable stream, so content left positioned at its end after writing
                // is uploaded from the first byte.
                if (m_curStream.CanSeek)
                {
                    m_curStream.Seek(0, SeekOrigin.Begin);
                }
                // Replacing Data with the returned metadata makes Exists, Size and LastModify
                // describe the uploaded file.
                Data = Proxy.Api.FilesOperations.InsertResumable(m_curStream, Property, Token, ProgressChanged);
                Log.ErrorFormat("SubClose upload {0}", Property.GetValue<string>("title"));
            }
            catch(OperationCanceledException) {
                return;
            }
            catch (Exception e)
            {
                Log.Error(e);
                throw;
            }
            finally
            {
                // Only a FileStream is closed and its file deleted; any other stream type is
                // simply released by nulling m_curStream.
                FileStream fs = m_curStream as FileStream;
                if (fs != null)
                {
                    fs.Close();
                    if (File.Exists(fs.Name))
                    {
                        File.Delete(fs.Name);
                    }
                }
                m_curStream = null;
                m_forRead = false;
            }
        }
        public override long Size
        {
            get
            {
                // Size is 0 when Data is null or carries no 'fileSize'.
                if (Data == null)
                {
                    return 0;
                }
                return Data.ContainsName("fileSize") ? Data.GetValue<long>("fileSize") : 0;
            }
        }
        public override string RelativePathWithName
        {
            get
            {
                // An empty Path gives the bare name. Otherwise Path 'docs' and name 'a.txt' give
                // 'docs', then the device's PathSeparator, then 'a.txt'.
                if (string.IsNullOrEmpty(Path))
                {
                    return NameWithExtension;
                }
                return Path + LorraRen.PathSeparator + NameWithExtension;
            }
        }
        #region IFile Members

        public override bool Exists
        {
            get
            {
                // True once Data holds a Drive 'id', as it does after a successful upload in
                // SubClose.
                return Data.ContainsName("id");
            }
        }

        public override DateTime LastModify
        {
            get
            {
                try
                {
                    // DateTime.MinValue when Drive gave no 'modifiedByMeDate'; otherwise the value
                    // is parsed with DateTime.Parse under the current culture.
                    if (!Data.ContainsName("modifiedByMeDate"))
                    {
                        return DateTime.MinValue;
                    }

                    return DateTime.Parse(Data.GetValue<string>("modifiedByMeDate"));
                }
                catch (Exception e)
                {
                    Log.Error(e);
                    throw;
                }
            }
            set
            {
                try
                {
                    // Sends the value as an invariant-culture 'modifiedDate' with milliseconds and
                    // the K offset. The update uses Data's 'id', and its response replaces Data.
                    var property = new JsonObject();
                    property.AddValue("modifiedDate", new JsonValue(value.ToString(
                                                                      @"yyyy-MM-dd'T'HH:mm:ss.fffK",
                                                                      System.Globalization.DateTimeFormatInfo.InvariantInfo
                                                                      )));
                    Data = Proxy.Api.FilesOperations.UpdateSync(Data.GetValue<string>("id"), property).Result;

                }
                catch (Exception e)
                {
                    Log.Error(e);
                    throw;
                }

            }
        }

        #endregion
    }
}
