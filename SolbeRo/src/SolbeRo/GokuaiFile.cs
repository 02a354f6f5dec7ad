/*
 * Stands for one remote file of a GokuaiDevice, with Data holding the server's Entry. Reading
 * downloads the whole remote file into a temporary stream and rewinds it. Writing goes into a
 * temporary stream that SubClose uploads, after which Data is refreshed. SubClose's finally block
 * closes and deletes the temporary file and resets the read flag, so each open/close pair starts
 * fresh. Size, Exists and LastModify are read from Data's JSON.
 */
using ZalvaVia.Device;
using ZalvaVia.File;

using System;
using System.IO;
using System.Threading;
using Spring.Json;
using Common.Logging;
using SolbeRo.Social.Gokuai.Api;
using TelneTo;
using Ralbezo.DeviceUtility;
namespace SolbeRo
{
    /// <summary>
    /// Gokuai文件类
    /// </summary>
    public class GokuaiFile : CommonFile
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(GokuaiFile));

        /// <summary>
        /// Entry对象,不为空时表示该文件已存在,为空表示不在远程服务器
        /// </summary>
        public Entry Data { get; set; }

        // Set while the open stream holds downloaded content, so closing it uploads nothing.
        private bool m_forRead;

        public GokuaiFile(IStorageDevice dev, string fileName, string filePath, Entry data)
            : base(dev, fileName, filePath)
        {
            this.Data = data;
        }

        public override DateTime Creation
        {
            // No creation time is read from the server; DateTime's default value is returned.
            get { return default(DateTime); }
        }

        private GokuaiDevice Device
        {
            get { return LorraRen as GokuaiDevice; }
        }

        private DeviceConfigContract Proxy
        {
            get { return Device.m_proxy; }
        }

        private CancellationToken Token
        {
            get { return (LorraRen.CancellerObject as CancellationTokenSource).Token; }
        }

        protected override Stream SubOpenForRead()
        {
            // Set before the download so that SubClose can tell the stream came from the server.
            m_forRead = true;
            m_curStream = SubOpenForWrite();
            // Disposing the download stream also removes its temp file, because DownloadFile opens
            // it with DeleteOnClose.
            using (Stream stream = Device.m_proxy.Api.DownloadFile(RelativePathWithName))
            {
                // A null stream, as DownloadFile returns when it gets no URI, leaves the local
                // copy empty.
                if (stream != null)
                {
                    stream.CopyTo(m_curStream);
                }
            }
            // Rewound so the caller reads from the first byte.
            m_curStream.Seek(0, SeekOrigin.Begin);
            Log.ErrorFormat("DownloadFile file:{0}", RelativePathWithName);
            return m_curStream;
        }

        protected override Stream SubOpenForWrite()
        {
            return DeviceHelper.GetTempStream();
        }

        protected override void SubClose()
        {
            try
            {
                // Closing without an open, readable stream throws; the general catch logs and
                // rethrows it, and finally still runs.
                if (m_curStream == null || !m_curStream.CanRead) throw new NullReferenceException("stream must not be null or can read");
                if (m_curStream.CanSeek)
                {
                    m_curStream.Seek(0, SeekOrigin.Begin);
                }

                // Written content is uploaded, also over an existing remote file; a stream opened
                // for reading is uploaded only when no remote entry with a hash exists.
                if (!m_forRead || !this.Exists)
                {
                    // Makes sure every directory above this file has a cached Entry before the
                    // upload.
                    Device.GetNodeEntry(Device.CommonTree.FindDirectory(this.Path));
                    // The cast requires the temp stream to be a FileStream. The wait takes no
                    // token, so the upload runs to its end.
                    Device.m_proxy.Api.UploadFile(this.RelativePathWithName, (FileStream)m_curStream).Wait();
                    // Fetched again so that Exists and Size describe the uploaded file.
                    Data = new Entry(RelativePathWithName, Device.m_proxy.Api);
                    Log.ErrorFormat("UploadFile file:{0}", RelativePathWithName);
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation ends the close quietly and leaves Data unchanged.
                return;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw;
            }
            finally
            {
                FileStream fs = m_curStream as FileStream;
                if (fs != null)
                {
                    fs.Close();
                    // The temp file is removed whether or not the upload succeeded.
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
                if (Data == null)
                {
                    return 0;
                }
                //文件夹没有filesize属性
                if (Data.JsonObject.ContainsName("filesize"))
                {
                    return Data.JsonObject.GetValue<long>("filesize");
                }
                return 0;
            }
        }

        public override string RelativePathWithName
        {
            get
            {
                // Example: Path "docs" and name "a.txt" give "docs/a.txt"; an empty Path gives
                // just "a.txt".
                if (string.IsNullOrEmpty(this.Path))
                {
                    return NameWithExtension;
                }
                else
                {
                    return Path + LorraRen.PathSeparator + NameWithExtension;
                }
            }
        }

        public override bool Exists
        {
            // An Entry whose JSON has no hash counts as not existing.
            get { return Data != null && Data.JsonObject.ContainsName("hash"); }
        }

        /// <summary>
        /// 不允许修改修改
        /// </summary>
        public override DateTime LastModify
        {
            get
            {
                try
                {
                    if (Data == null)
                    {
                        return DateTime.MinValue;
                    }
                    return Data.LastModified;
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                    throw;
                }
            }
            set
            {
                // Every set throws NotImplementedException.
                throw new NotImplementedException("gokuai does not support set update time");
            }
        }
    }
}
