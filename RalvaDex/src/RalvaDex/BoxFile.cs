/*
 * Represents one file on the Box device and moves its content through a local temporary stream.
 * The Data JSON object holds the file's Box metadata. Its "id" field decides whether the file
 * exists remotely and is the key for downloads and metadata refreshes. A read fetches fresh
 * metadata by id, downloads the whole content into a temp stream and rewinds it. A write fills a
 * temp stream, which SubClose uploads to the parent folder taken from the device's directory tree
 * when the file has no id yet. SubClose's finally block closes and deletes a temp FileStream and
 * clears m_curStream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Common.Logging;
using RalvaDex.Social.Box.Api.Impl;
using RalvaDex.Social.Box.Connect;
using ZalvaVia.Device;
using ZalvaVia.File;
using TelneTo;
using Ralbezo.DeviceUtility;
using Spring.Json;

namespace RalvaDex
{
    public partial class BoxFile : CommonFile
    {
        private static readonly ILog Log = LogManager.GetLogger<BoxFile>();
        /// <summary>
        /// Box metadata for this file. The constructor sets it to an empty object, so Exists stays
        /// false until an "id" is put in, either by the caller or by a successful upload in
        /// SubClose.
        /// </summary>
        public JsonObject Data { get; set; }

        public BoxFile(IStorageDevice dev, string fileName, string filePath) :
            base(dev, fileName, filePath)
        {
            Data = new JsonObject();
        }

        public override DateTime Creation
        {
            // No creation time is read from Data; this is always DateTime.MinValue.
            get { return DateTime.MinValue; }
        }

        BoxDevice Device
        {
            get
            {
                // The as-cast gives null when the base device is not a BoxDevice, and Proxy and
                // the upload path then throw NullReferenceException.
                return (base.LorraRen as BoxDevice);
            }
        }
        DeviceConfigContract Proxy
        {
            get
            {
                return Device.m_proxy;
            }
        }

        /// <summary>
        /// Expects CancellerObject to be a CancellationTokenSource. Any other type makes the cast
        /// null and reading Token throws. It is used to cancel the wait on the download.
        /// </summary>
        CancellationToken Token { get { return (this.LorraRen.CancellerObject as CancellationTokenSource).Token; } }

        protected override System.IO.Stream SubOpenForRead()
        {
            // The temp stream is opened before the metadata call so the same stream can receive
            // the downloaded bytes and later be removed by SubClose.
            m_curStream = SubOpenForWrite();
            try
            {
                // Blocks on the task and replaces Data with the server's current metadata, so Size
                // and LastModify reflect the remote file after a read. Any failure here, including
                // the PathNotFound error that a 404 becomes, makes the method return null.
                Data =Proxy.Api.FileOperation.GetInfo(Data.GetValue<string>("id")).Result;
            }
            catch (Exception)
            {
                return null;
            }

            // The whole content arrives as one byte array in memory and is copied into the temp
            // stream inside the continuation. Wait(Token) throws OperationCanceledException if the
            // device is cancelled first.
            Device.m_proxy.Api.FileOperation.Download(Data.GetValue<string>("id")).ContinueWith(task =>
            {
                if (task.Exception != null)
                {
                    // Handle rethrows an AggregateException holding every inner error other than
                    // PathNotFound. When all of them are PathNotFound, the next line still
                    // rethrows the original, so a failed download always surfaces from Wait as an
                    // exception.
                    task.Exception.Flatten().Handle(ex =>
                    {
                        if (ex is Social.Box.Api.Impl.BoxApiException && (ex as Social.Box.Api.Impl.BoxApiException).Error == Social.Box.Api.Impl.BoxApiError.PathNotFound)
                            return true;
                        return false;
                    });
                    throw task.Exception;
                }
                m_curStream.Write(task.Result, 0, task.Result.Length);

            }).Wait(Token);
            // Rewinds so the caller reads the downloaded content from its first byte.
            m_curStream.Seek(0, SeekOrigin.Begin);
            Log.ErrorFormat("DownloadFile file:{0}", RelativePathWithName);
            return m_curStream;
        }

        protected override System.IO.Stream SubOpenForWrite()
        {
            // Each open gets a fresh temp stream. SubClose needs it to be a FileStream both for
            // the upload and for deleting the file afterwards.
            return DeviceHelper.GetTempStream();
        }

        protected override void SubClose()
        {
            try
            {
                // A null or unreadable stream is reported as NullReferenceException, which the
                // generic catch logs and rethrows; the finally block still runs.
                if (null == m_curStream||!m_curStream.CanRead)
                {
                    throw new NullReferenceException("stream must not be null or can read");
                }
                if (m_curStream.CanSeek)
                {
                    // Rewinds the written stream so the upload sends it from the start.
                    m_curStream.Seek(0, SeekOrigin.Begin);
                }

                // A file that already has an id is not uploaded, and the finally block still
                // deletes the temp file.
                if (Data.ContainsName("id"))
                    return;

                // Finds the directory node for this file's Path. If its Box metadata was not
                // loaded yet, GetNodeEntry is called on it so that the next line can read the
                // folder "id".
                var tree = Device.GoogleDriveTree.FindDirectory(this.Path);
                if (null == tree.DirectoryObject)
                {
                    Device.GetNodeEntry(tree);
                }
                var parentid = (tree.DirectoryObject as JsonObject).GetValue<string>("id");
                // The cast throws InvalidCastException for any stream that is not a FileStream.
                // The call blocks on .Result until the upload finishes.
                var resPara = Device.m_proxy.Api.FileOperation.Upload(this.Name, parentid, (FileStream)m_curStream).Result;
                var entriesList=resPara.GetValue<List<JsonValue>>("entries");
                // The upload response carries an "entries" array. Data becomes the entry whose
                // name equals this.Name, the last one if several match, and it stays unchanged if
                // none match.
                foreach (JsonObject js in entriesList)
                {
                    if (js.GetValue<string>("name").Equals(this.Name))
                    {
                        Data = js;
                    }
                }
                Log.ErrorFormat("UploadFile file:{0}", RelativePathWithName);
            }
            catch (OperationCanceledException)
            {
                // On cancellation the close ends without an exception and Data keeps no new id.
                // Any other error is logged and rethrown.
                return;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw;
            }
            finally
            {
                // Whether the upload succeeded, was skipped or failed, the temp FileStream is
                // closed and its file on disk is deleted.
                var fs = m_curStream as FileStream;
                if (fs != null)
                {
                    fs.Close();
                    if (System.IO.File.Exists(fs.Name))
                    {
                        System.IO.File.Delete(fs.Name);
                    }
                }
                m_curStream = null;
            }
        }

        public override long Size
        {
            get
            {
                // Returns 0 when there is no metadata or no "size" field, as with a new file
                // before it is uploaded.
                if (Data == null ||!Data.ContainsName("size"))
                    return 0;
                return Data.GetValue<long>("size");
            }
        }

        public override string RelativePathWithName
        {
            get
            {
                if (string.IsNullOrEmpty(Path))
                {
                    return NameWithExtension;
                }
                // For example, Path "docs/2024" and NameWithExtension "a.txt" give
                // "docs/2024/a.txt" when the separator is '/'. A file at the root, with an empty
                // Path, gives just "a.txt".
                return Path+LorraRen.PathSeparator+NameWithExtension;
            }
        }

        public override bool Exists
        {
            get
            {
                // Only checks the local metadata for an id; no server call is made.
                return Data.ContainsName("id");
            }
        }

        public override DateTime LastModify
        {
            get
            {
                try
                {
                    // Fetches the metadata by id when "modified_at" is missing and replaces Data
                    // with it. A file with no id, or a failed fetch, gives DateTime.MinValue.
                    if (!Data.ContainsName("modified_at"))
                    {
                        try
                        {
                            if (!Data.ContainsName("id"))
                                return DateTime.MinValue;
                            Data = Device.m_proxy.Api.FileOperation.GetInfo(Data.GetValue<string>("id")).Result;
                        }
                        catch (Exception ex)
                        {
                            Log.Error(ex);
                            return DateTime.MinValue;
                        }
                    }

                    // Parsing errors are not caught by the inner block; the outer catch logs and
                    // rethrows them.
                    return DateTime.Parse(Data.GetValue<string>("modified_at"));
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                    throw;
                }
            }
            set
            {
                throw new NotImplementedException("Box does not support set update time");
            }
        }
    }
}
